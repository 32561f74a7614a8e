/*
 * Business-layer listings of the financial information rows in one document's financial statement,
 * scoped by the document number held in _numeroSequencialDocumento. Each listing method picks the
 * data language from the configured culture, opens a data-access object on Database with its own
 * signature constant, and returns the entities it loads. ListarBasico and ListarBasicoTop first
 * resolve a chart-of-accounts version number when none is held yet, and they store it in class
 * members that later calls reuse. ListarBasico then adds to each row its value columns, the full
 * period records of those columns and a pipe-joined string of validation formulas, and it rebuilds
 * the column list through ConverterEntidade. ListarExportacao instead appends each row's columns
 * for export.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe de Informação financeira demontração financeira negocios.
    /// </summary>
    /// <returns> Seus metodos neste caso são usados para listagem de informações financeiras </returns>
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        /// <summary>
        /// Listar Básico.
        ///</summary>
        /// <returns> Retorna uma consulta de um  número de sequência da informação financeira na demonstração financeira. </returns>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código Tipo Demonstração Financeira </param>
        /// <param name="codigoTipoInformacaoFinanceira">Código Tipo Informação Financeira.</param>
        /// <param name="numeroIdentificacaoPeriodo">Número Identificação Período.</param>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarBasico(int codigoTipoDemonstracaoFinanceira,
                                              int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                IList<InformacaoFinanceiraDemonstracaoFinanceira> informacoes = null;
                // The language code defaults to English and switches to Portuguese only when
                // IdiomaConfigurado is exactly "PT-BR". The == comparison is ordinal and
                // case-sensitive, so "pt-BR" still yields English.
                int idioma = (int)Idiomas.Ingles;
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)Idiomas.Portugues;

                // The form entity is loaded first because its document's company type and document
                // type code are passed to the base data query below.
                var negocioFormularioDemonstracao = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                var formularioDemonstracao = negocioFormularioDemonstracao.RetornarEntidadePreenchida();

                // numeroVersaoPlanoConta and versaoPConNew are class members, not locals. Once a
                // nonzero version is stored, later calls on the same instance skip this lookup,
                // even when they pass other statement or information type codes. Zero means no
                // version is known yet.
                if (numeroVersaoPlanoConta == 0)
                {
                    var negocioDocumento = new DocumentoNegocios(_numeroSequencialDocumento);
                    // inicializa os dados
                    using (var dados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        // The version filter is built from the document type, company type,
                        // statement type and information type, all as strings, with an empty
                        // string for the version number itself and false for the last argument.
                        versaoPConNew = dados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(negocioDocumento.RetornarTipoDocumento().ToString(), negocioFormularioDemonstracao.RetornarTipoEmpresa().ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), string.Empty,false));
                    }

                    // If no control record is found, or its version number is empty, the version
                    // stays 0 and the query below runs with 0. Convert.ToInt32 throws
                    // FormatException for non-numeric text, and the catch rethrows it.
                    if (versaoPConNew != null)
                        if (!string.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                            numeroVersaoPlanoConta = Convert.ToInt32 (versaoPConNew.NumeroVersaoPlanoConta);
                }

                using (var dados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    // Loads the base rows for this document, period and version. A null result
                    // skips all of the steps below and is returned as it is.
                    informacoes = dados.ListarBasico(Convert.ToInt64(_numeroSequencialDocumento), codigoTipoDemonstracaoFinanceira,
                                                     codigoTipoInformacaoFinanceira, idioma, numeroIdentificacaoPeriodo, numeroVersaoPlanoConta, formularioDemonstracao.Documento.CompanhiaAberta.TipoEmpresa, formularioDemonstracao.Documento.CodigoTipoDocumento);
                }  

                //Caso a listagem acima retorne resultado, realiza a chamada do método da classe de dados para
                //buscar lista de colunas das Informações Financeiras.
                if (informacoes != null)
                {
                   // The loop uses an index because each row is updated in place and the same list
                   // instance is returned to the caller.
                   for(int i = 0; i < informacoes.Count;i++) 
                    {    
                        IList<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunas = null;
                        // A new column data object is opened for each row and disposed before the
                        // period and validation lookups run.
                        using (var dados = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
                        {
                            // This entity serves only as a query key. Its nested property chains
                            // are assigned straight after construction, so the code relies on the
                            // constructor to create those nested objects. The key combines the
                            // document number with the row's company type, document type, version,
                            // information type, statement type, account number and row identifier.
                            var _colunasInformacaoFinanceiraDemonstracaoFinanceira = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = informacoes[i].FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = informacoes[i].FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = informacoes[i].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = informacoes[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = informacoes[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.NumeroConta = informacoes[i].PlanoConta.NumeroConta;
                            _colunasInformacaoFinanceiraDemonstracaoFinanceira.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = informacoes[i].NumeroIdentificadorInfoFinaDFin;
                            
                            
                            colunas = dados.Listar(_colunasInformacaoFinanceiraDemonstracaoFinanceira, numeroIdentificacaoPeriodo);
                        }

                        // Rows whose column lookup returns null or an empty list keep their
                        // existing columns and formulas untouched.
                        if (colunas != null && colunas.Count > 0)
                        {
                            using (var _periodo = new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                            {
                                foreach (var coluna in colunas)
                                {
                                    // Each column carries only a period identifier from the column
                                    // query. It is replaced by the full period record selected for
                                    // this document and that identifier.
                                    coluna.PeriodoDemonstracaoFinanceira = _periodo.Selecionar(_numeroSequencialDocumento, coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                                }
                            }

                            //Validação da conta
                            string formulas = string.Empty;
                            using (var dados = new ValidacaoPlanoContaDados(Database, ASSINATURA_VALIDACAO_DADOS))
                            {
                                IList<ValidacaoPlanoConta> validacoes = null;
                                // Validations are selected by company type, document type,
                                // statement type, version and information type, so rows that share
                                // those values repeat the same query. The three string codes go
                                // through Convert.ToInt32 and must be numeric.
                                validacoes = dados.Listar(informacoes[i].FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa, informacoes[i].FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento, Convert.ToInt32(informacoes[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira), Convert.ToInt32(informacoes[i].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta), Convert.ToInt32(informacoes[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira));

                                if (validacoes != null && validacoes.Count > 0)
                                {
                                    foreach (var _validacaoPlanoConta in validacoes)
                                    {
                                        // Each formula text is followed by a pipe. For example,
                                        // formulas A and B give "A|B|".
                                        formulas = formulas + _validacaoPlanoConta.TextoFormulaValidacao + "|";
                                    }
                                    // Drops the trailing pipe, so "A|B|" becomes "A|B". This runs
                                    // only when at least one validation exists, so the string has
                                    // at least one character. With no validations, formulas stays
                                    // empty.
                                    formulas = formulas.Substring(0, formulas.Length - 1);
                                }
                            }

                            informacoes[i].ColunasInformacaoFinanceiraDemonstracaoFinanceira = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
                            // The column list is rebuilt through ConverterEntidade, which copies
                            // five properties of each column into a new instance.
                            informacoes[i].ColunasInformacaoFinanceiraDemonstracaoFinanceira = ConverterEntidade (colunas);
                            // Formulas are set only on rows that had columns.
                            informacoes[i].PlanoConta.Formulas = formulas;
                        }
                       
                    }

                }

                return informacoes;
            }
            catch (Exception)
            {
                // The catch only rethrows with throw;, so the original exception and its stack
                // trace reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Listar Básico top N.
        ///</summary>
        /// <returns> Retorna uma consulta de um  número de sequência da informação financeira na demonstração financeira utilizando o "Top N". </returns>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código Tipo Demonstração Financeira </param>
        /// <param name="codigoTipoInformacaoFinanceira">Código Tipo Informação Financeira.</param>
        /// <param name="numeroIdentificacaoPeriodo">Número Identificação Período.</param>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarBasicoTop(int codigoTipoDemonstracaoFinanceira,
                                              int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // Follows the same steps as ListarBasico up to the base query, including the shared
            // version lookup. It then calls the data layer's ListarBasicoTop and returns the rows
            // without columns, periods or formulas.
            try
            {
                IList<InformacaoFinanceiraDemonstracaoFinanceira> informacoes = null;
                int idioma = (int)Idiomas.Ingles;
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)Idiomas.Portugues;

                var negocioFormularioDemonstracao = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                var formularioDemonstracao = negocioFormularioDemonstracao.RetornarEntidadePreenchida();

                // Shares the version members with ListarBasico, so a version resolved by either
                // method is reused by the other.
                if (numeroVersaoPlanoConta == 0)
                {
                    var negocioDocumento = new DocumentoNegocios(_numeroSequencialDocumento);
                    // inicializa os dados
                    using (var dados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        versaoPConNew = dados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(negocioDocumento.RetornarTipoDocumento().ToString(), negocioFormularioDemonstracao.RetornarTipoEmpresa().ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), string.Empty, false));
                    }

                    if (versaoPConNew != null)
                        if (!string.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                            numeroVersaoPlanoConta = Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                }

                using (var dados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    informacoes = dados.ListarBasicoTop(Convert.ToInt64(_numeroSequencialDocumento), codigoTipoDemonstracaoFinanceira,
                                                 codigoTipoInformacaoFinanceira, idioma, numeroIdentificacaoPeriodo, numeroVersaoPlanoConta, formularioDemonstracao.Documento.CompanhiaAberta.TipoEmpresa, formularioDemonstracao.Documento.CodigoTipoDocumento);
                }  
                return informacoes;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Listar.
        ///</summary>
        /// <returns>Retorna todas as informações financeiras da demonstração financeira passada como parâmetro</returns>
        /// <param name="numeroSequencialDocumento">Número Sequencial da Demonstração Financeira</param>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> Listar(long numeroSequencialDocumento)
        {
            try
            {
                // Unlike the other listings, this one uses the document number passed in rather
                // than _numeroSequencialDocumento, and it does no version lookup.
                IList<InformacaoFinanceiraDemonstracaoFinanceira> informacoes = null;
                int idioma = (int)Idiomas.Ingles;
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)Idiomas.Portugues;


                using (var dados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    informacoes = dados.Listar(numeroSequencialDocumento, idioma);
                }
                return informacoes;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Converter Entidade.
        ///</summary>
        /// <returns> Uma lista das Informações Financeiras que são passadas como parâmetro</returns>
        /// <param name="colunasIn">Listas das Colunas das Informações Financeiras</param>
        public List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> ConverterEntidade (IList<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunasIn)
        {
            // Builds a new list of the same length and order as colunasIn. Only the identifier,
            // grid description, owning information row, period and value are copied, so any other
            // property of the new items holds whatever a fresh instance holds. A null colunasIn
            // makes the foreach throw; ListarBasico calls this method only with a non-empty list.
            List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> retorno = new List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();

            foreach (ColunasInformacaoFinanceiraDemonstracaoFinanceira item in colunasIn)
            {
                ColunasInformacaoFinanceiraDemonstracaoFinanceira c = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                c.NumeroIdentificacaoColuna = item.NumeroIdentificacaoColuna;
                c.DescricaoColunaGrid = item.DescricaoColunaGrid;
                c.InformacaoFinanceiraDemonstracaoFinanceira = item.InformacaoFinanceiraDemonstracaoFinanceira;
                c.PeriodoDemonstracaoFinanceira = item.PeriodoDemonstracaoFinanceira;
                c.ValorConta = item.ValorConta;
                retorno.Add(c);
            }
            return retorno;
        }

        /// <summary>
        /// Listar Exportação
        ///</summary>
        /// <returns>Retorna a lista de informações financeiras do documento, com suas colunas, para exportação</returns>
        public IList<InformacaoFinanceiraDemonstracaoFinanceira> ListarExportacao()
        {
            try 
	        {
                IList<InformacaoFinanceiraDemonstracaoFinanceira> informacoes = null;
                int idioma = (int)Idiomas.Ingles;
                if (Idioma.IdiomaConfigurado == "PT-BR")
                    idioma = (int)Idiomas.Portugues;

                using (var dados = new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                {
                    // Both data objects stay open for the whole loop, so each row's column query
                    // reuses the same object.
                    using (var dados2 = new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
                    {
                        informacoes = dados.ListarExportacao(Convert.ToInt64(_numeroSequencialDocumento), idioma);
                        foreach (InformacaoFinanceiraDemonstracaoFinanceira item in informacoes)
                        {
                            // Appends to the column list each row already has from
                            // ListarExportacao, so that list must not be null. The columns are
                            // selected by document number and row identifier.
                            item.ColunasInformacaoFinanceiraDemonstracaoFinanceira.AddRange(dados2.Listar(_numeroSequencialDocumento, item.NumeroIdentificadorInfoFinaDFin));
                        }
                    }
                }
                return informacoes;
	        }
	        catch (Exception)
	        {		
		        // Rethrowing with throw; keeps the original stack trace for the caller.
		        throw;
	        }
        }



    }
}
