using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe Gerenciadora - Classe responsável por fornecer serviços de IAumentoCapitalEmissorNegocios 
    /// </summary>
    public class AumentoCapitalEmissorGerenciador : GerenciadorBase, IAumentoCapitalEmissorNegocios
    {
        /// <summary>
        /// The business object holds the form's working state between calls. Every getter and
        /// setter below reads or changes that one instance, so values set in one call stay visible
        /// to later calls and to Salvar.
        /// </summary>
        private AumentoCapitalEmissorNegocios _aumentoCapitalEmissorNegocios;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public AumentoCapitalEmissorGerenciador()
        {
            // The business object is built inside a database context because its constructor may
            // need to reach the database. The context is disposed as soon as construction ends, so
            // the instance must not keep relying on it afterwards.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios();
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        public AumentoCapitalEmissorGerenciador(long numeroSequencialDocumento)
        {
            // Same as the default constructor, but the object is bound to the document with this
            // sequence number. Later listing, saving and validation calls then work on that
            // document's data.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios(numeroSequencialDocumento);
        }
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="documento">Documento.</param>
        public AumentoCapitalEmissorGerenciador(Documento documento)
        {
            // Only the sequence number of the document is passed on. The other fields of the
            // Documento are not used here, and a null documento throws before any context is
            // opened.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Adiciona Na Lista AumentoDo Capital Do Emissor
        /// </summary>
        /// <param name="tipoAcaoRealizada"></param>
        public void AdicionarNaListaAumentoDoCapitalDoEmissor(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Each wrapper opens its own short-lived context around a single business call.
            // Business code that needs the database therefore finds an open context, and the
            // context is released even if the call throws. Keep this pattern when adding members.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AdicionarNaListaAumentoDoCapitalDoEmissor(tipoAcaoRealizada);
        }

        /// <summary>
        /// Adiciona Na Lista Capital Social Por Classe Acoes
        /// </summary>
        /// <param name="tipoAcaoRealizada"></param>
        public void AdicionarNaListaCapitalSocialPorClasseAcoes(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // The action type tells the business layer how the share-class entry should be treated
            // when it is added to its list.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AdicionarNaListaCapitalSocialPorClasseAcoes(tipoAcaoRealizada);
        }

        /// <summary>
        /// Atribui Aumento Do Capital Do Emissor Para Exclusao
        /// </summary>
        public void AtribuirAumentoDoCapitalDoEmissorParaExclusao()
        {
            // This marks the current capital-increase entry for exclusion; the data is not removed
            // here. Any database change happens only when Salvar runs.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirAumentoDoCapitalDoEmissorParaExclusao();
        }

        /// <summary>
        /// Atribui Codigo ClasseAcaoPreferencial
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial"></param>
        public void AtribuirCodigoClasseAcaoPreferencial(int codigoClasseAcaoPreferencial)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirCodigoClasseAcaoPreferencial(codigoClasseAcaoPreferencial);
        }

        /// <summary>
        /// Atribui Codigo TipoD Subscricao
        /// </summary>
        /// <param name="codigoTipoSubscricao"></param>
        public void AtribuirCodigoTipoSubscricao(int codigoTipoSubscricao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirCodigoTipoSubscricao(codigoTipoSubscricao);
        }

        /// <summary>
        /// Atribui DataDe Liberacao
        /// </summary>
        /// <param name="dataDeliberacao"></param>
        public void AtribuirDataDeLiberacao(DateTime dataDeliberacao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirDataDeLiberacao(dataDeliberacao);
        }

        /// <summary>
        /// Atribui Data Emissao
        /// </summary>
        /// <param name="dataEmissao"></param>
        public void AtribuirDataEmissao(DateTime dataEmissao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirDataEmissao(dataEmissao);
        }

        /// <summary>
        /// Atribui Descricao Criterio Definicao Preco Emissao
        /// </summary>
        /// <param name="descricaoCriterioDefinicaoPrecoEmissao"></param>
        public void AtribuirDescricaoCriterioDefinicaoPrecoEmissao(string descricaoCriterioDefinicaoPrecoEmissao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirDescricaoCriterioDefinicaoPrecoEmissao(descricaoCriterioDefinicaoPrecoEmissao);
        }

        /// <summary>
        /// Atribui Forma Integralizacao
        /// </summary>
        /// <param name="formaIntegralizacao"></param>
        public void AtribuirFormaIntegralizacao(string formaIntegralizacao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirFormaIntegralizacao(formaIntegralizacao);
        }

        /// <summary>
        /// Atribui Historico Acrescimo Capital Emissor
        /// </summary>
        /// <param name="numeroIdentificacao"></param>
        public void AtribuirHistoricoAcrescimoCapitalEmissor(long numeroIdentificacao)
        {
            // This loads or selects the capital-increase history entry with this identification
            // number. The Atribuir setters that follow then act on that entry.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirHistoricoAcrescimoCapitalEmissor(numeroIdentificacao);
        }

        /// <summary>
        /// Atribui Historico Acrescimo Capital Emissor Classe
        /// </summary>
        /// <param name="numeroIdentificacaoAcrescimoCapitalEmissor"></param>
        public void AtribuirHistoricoAcrescimoCapitalEmissorClasse(int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            // This is the per-class counterpart of AtribuirHistoricoAcrescimoCapitalEmissor. Note
            // that the identifier here is an int, while the parent entry uses a long.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirHistoricoAcrescimoCapitalEmissorClasse(numeroIdentificacaoAcrescimoCapitalEmissor);
        }

        /// <summary>
        /// Atribui Nome Orgao Deliberacao Acrescimo
        /// </summary>
        /// <param name="nomeOrgaoDeliberacaoAcrescimo"></param>
        public void AtribuirNomeOrgaoDeliberacaoAcrescimo(string nomeOrgaoDeliberacaoAcrescimo)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirNomeOrgaoDeliberacaoAcrescimo(nomeOrgaoDeliberacaoAcrescimo);
        }

        /// <summary>
        /// Atribui Numero Identificacao
        /// </summary>
        /// <param name="numeroIdentificacao"></param>
        public void AtribuirNumeroIdentificacao(long numeroIdentificacao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirNumeroIdentificacao(numeroIdentificacao);
        }

        /// <summary>
        /// Atribui Numero Identificacao Acrescimo Capital Emissor Classe
        /// </summary>
        /// <param name="numeroIdentificacaoAcrescimoCapitalEmissor"></param>
        public void AtribuirNumeroIdentificacaoAcrescimoCapitalEmissorClasse(int numeroIdentificacaoAcrescimoCapitalEmissor)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirNumeroIdentificacaoAcrescimoCapitalEmissorClasse(numeroIdentificacaoAcrescimoCapitalEmissor);
        }

        /// <summary>
        /// Atribui Numero Sequencial Documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
        }

        /// <summary>
        /// Atribui Percentual Subscricao Relacao Capital Anterior
        /// </summary>
        /// <param name="percentualSubscricaoRelacaoCapitalAnterior"></param>
        public void AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal percentualSubscricaoRelacaoCapitalAnterior)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(percentualSubscricaoRelacaoCapitalAnterior);
        }

        /// <summary>
        /// Atribui Quantidade Acao Ordinaria
        /// </summary>
        /// <param name="quantidadeAcaoOrdinaria"></param>
        public void AtribuirQuantidadeAcaoOrdinaria(decimal quantidadeAcaoOrdinaria)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirQuantidadeAcaoOrdinaria(quantidadeAcaoOrdinaria);
        }

        /// <summary>
        /// Atribui Quantidade Acao Por Classe
        /// </summary>
        /// <param name="quantidadeAcao"></param>
        public void AtribuirQuantidadeAcaoPorClasse(decimal quantidadeAcao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirQuantidadeAcaoPorClasse(quantidadeAcao);
        }

        /// <summary>
        /// Atribui Quantidade Acao Preferencial
        /// </summary>
        /// <param name="quantidadeAcaoPreferencial"></param>
        /// <param name="validarComLista"></param>
        public void AtribuirQuantidadeAcaoPreferencial(decimal quantidadeAcaoPreferencial, bool validarComLista)
        {
            // validarComLista is passed straight through. Whether the quantity is checked against
            // the entries already in the list is decided entirely by the business layer.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirQuantidadeAcaoPreferencial(quantidadeAcaoPreferencial, validarComLista);
        }

        /// <summary>
        /// Atribui Quantidade Total de acoes
        /// </summary>
        /// <param name="quantidadeTotalAcao"></param>
        public void AtribuirQuantidadeTotalAcao(decimal quantidadeTotalAcao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirQuantidadeTotalAcao(quantidadeTotalAcao);
        }

        /// <summary>
        /// Atribui  Codigo EscalaCotacao
        /// </summary>
        /// <param name="codigoEscalaCotacao"></param>
        public void AtribuirCodigoEscalaCotacao(int codigoEscalaCotacao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirCodigoEscalaCotacao(codigoEscalaCotacao);
        }

        /// <summary>
        /// Atribui ValorPrecoEmissao
        /// </summary>
        /// <param name="valorPrecoEmissao"></param>
        public void AtribuirValorPrecoEmissao(decimal valorPrecoEmissao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirValorPrecoEmissao(valorPrecoEmissao);
        }

        /// <summary>
        /// Atribui Valor Total Emissao
        /// </summary>
        /// <param name="valorTotalEmissao"></param>
        public void AtribuirValorTotalEmissao(decimal valorTotalEmissao)
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.AtribuirValorTotalEmissao(valorTotalEmissao);
        }

        /// <summary>
        /// Limpa Historico Capital Emissao
        /// </summary>
        public void LimparHistoricoAcrescimoCapitalEmissor()
        {
            // This clears the business object's current history entry. Unsaved edits to that entry
            // are lost unless Salvar has already been called.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.LimparHistoricoAcrescimoCapitalEmissor();
        }

        /// <summary>
        /// Limpa Historico Capital Emissao Classe
        /// </summary>
        public void LimparHistoricoAcrescimoCapitalEmissorClasse()
        {
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.LimparHistoricoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// Listar Dados Completos de AumentoCapitalEmissor
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public IList<HistoricoAcrescimoCapitalEmissor> ListarDadosCompletosAumentoCapitalEmissor(long numeroSequencialDocumento)
        {
            // This overload lists data for the sequence number passed in, not necessarily the
            // document this manager was built with.
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.ListarDadosCompletosAumentoCapitalEmissor(numeroSequencialDocumento);
        }
        /// <summary>
        /// Método responsável pelo retorno de detalhe dominios
        /// </summary>
        public IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo,
                                                                TipoDominio tipoDominio,
                                                                TipoDominio tipoDominioRecursivo,
                                                                short opcaoDominio)
        {
            // The four domain arguments are forwarded unchanged. Their meaning and valid
            // combinations are defined by the business layer.
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.ListarDetalheDomino(versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
        }

        /// <summary>
        /// Listar Dados Completos de AumentoCapitalEmissor
        /// </summary>
        public IList<HistoricoAcrescimoCapitalEmissor> ListarDadosCompletosAumentoCapitalEmissor()
        {
            // This overload takes no argument and relies on the document that the business object
            // already holds.
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.ListarDadosCompletosAumentoCapitalEmissor();
        }

        /// <summary>
        /// Retorna o Codigo Da ClasseAcao Preferencial
        /// </summary>
        /// <returns>numero</returns>
        public int RetornarCodigoClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarCodigoClasseAcaoPreferencial();
        }

        /// <summary>
        /// Retorna o Codigo do Tipo Subscricao
        /// </summary>
        /// <returns>Codigo do TipoDTipoSubscricao</returns>
        public int RetornarCodigoTipoSubscricao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarCodigoTipoSubscricao();
        }

        /// <summary>
        /// Retorna DataDe Liberacao
        /// </summary>
        /// <returns>datain</returns>
        public DateTime RetornarDataDeLiberacao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarDataDeLiberacao();
        }

        /// <summary>
        /// Retorna Data Emissao
        /// </summary>
        /// <returns>datain</returns>
        public DateTime RetornarDataEmissao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarDataEmissao();
        }

        /// <summary>
        /// Retorna Descricao Criterio Definicao Preco Emissao
        /// </summary>
        /// <returns>descricao</returns>
        public string RetornarDescricaoCriterioDefinicaoPrecoEmissao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarDescricaoCriterioDefinicaoPrecoEmissao();
        }

        /// <summary>
        /// Retorna descricao Forma Integralizacao
        /// </summary>
        /// <returns>descricao</returns>
        public string RetornarFormaIntegralizacao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarFormaIntegralizacao();
        }

        /// <summary>
        /// Retorna Historico AcrescimoCapital Emissorm
        /// </summary>
        /// <returns>HistoricoAcrescimoDoCapitalDoEmissor</returns>
        public HistoricoAcrescimoCapitalEmissor RetornarHistoricoAcrescimoCapitalEmissor()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarHistoricoAcrescimoCapitalEmissor();
        }

        /// <summary>
        /// Retorna Historico Acrescimo Capital Emissor Classe
        /// </summary>
        /// <returns>HistoricoAcrescimoCapitalEmissorClasse</returns>
        public HistoricoAcrescimoCapitalEmissorClasse RetornarHistoricoAcrescimoCapitalEmissorClasse()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarHistoricoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// Retorna Error Informando que o campo
        /// de Quantidade Acao Preferencial nao foi prenchido
        /// quando o tipo de realizacao eh um numero superior a 1.
        /// </summary>		
        public void VerificarQuantidadeAcoesPreferenciais()
        {
            // This returns nothing. Judging by the summary, a missing preferred-share quantity is
            // reported by the business layer, probably as an exception, so callers should be ready
            // to handle a throw here.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.VerificarQuantidadeAcoesPreferenciais();
        }

        /// <summary>
        /// Retorna Nome Orgao Deliberacao Acrescimo
        /// </summary>
        /// <returns>descricao</returns>
        public string RetornarNomeOrgaoDeliberacaoAcrescimo()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarNomeOrgaoDeliberacaoAcrescimo();
        }

        /// <summary>
        /// Retorna Numero Identificacao
        /// </summary>
        /// <returns>numeroIdentificao</returns>
        public long RetornarNumeroIdentificacao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarNumeroIdentificacao();
        }

        /// <summary>
        /// Retorna Numero Identificacao Acrescimo Capital Emissor Classe
        /// </summary>
        /// <returns>numeroIdentificao</returns>
        public int RetornarNumeroIdentificacaoAcrescimoCapitalEmissorClasse()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarNumeroIdentificacaoAcrescimoCapitalEmissorClasse();
        }

        /// <summary>
        /// Retorna PercentualSubscricaoRelacaoCapitalAnterior
        /// </summary>
        /// <returns>percentual</returns>
        public decimal RetornarPercentualSubscricaoRelacaoCapitalAnterior()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarPercentualSubscricaoRelacaoCapitalAnterior();
        }

        /// <summary>
        /// Retorna Quantidade Acao Ordinaria
        /// </summary>
        /// <returns>decimalin</returns>
        public decimal RetornarQuantidadeAcaoOrdinaria()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarQuantidadeAcaoOrdinaria();
        }

        /// <summary>
        /// Retorna Quantidade Acao Por Classe
        /// </summary>
        /// <returns>decimalin</returns>
        public decimal RetornarQuantidadeAcaoPorClasse()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarQuantidadeAcaoPorClasse();
        }

        /// <summary>
        /// Retorna Quantidade Acao Preferencial
        /// </summary>
        /// <returns>decimalin</returns>
        public decimal RetornarQuantidadeAcaoPreferencial()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarQuantidadeAcaoPreferencial();
        }

        /// <summary>
        /// Retorna Quantidade TotalAcao
        /// </summary>
        /// <returns>decimalin</returns>
        public decimal RetornarQuantidadeTotalAcao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarQuantidadeTotalAcao();
        }

        /// <summary>
        /// Retorna TipoD Acao Realizada
        /// </summary>
        /// <returns>TipoD Aumento Do Capital Do Emissor</returns>
        public TipoAcaoRealizada RetornarTipoAcaoRealizada()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarTipoAcaoRealizada();
        }

        /// <summary>
        /// Retorna TipoD Acao Realizada Classe
        /// </summary>
        /// <returns>TipoD Aumento Do Capital Do Emissor</returns>
        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasse()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarTipoAcaoRealizadaClasse();
        }

        /// <summary>
        /// Retorna codigo da Escala De Cotacao
        /// </summary>
        /// <returns>codigo</returns>
        public int RetornarCodigoEscalaCotacao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarCodigoEscalaCotacao();
        }
        /// <summary>
        /// Retorna ValorPrecoEmissao
        /// </summary>
        /// <returns>decimalin</returns>
        public decimal RetornarValorPrecoEmissao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarValorPrecoEmissao();
        }
        /// <summary>
        /// Retorna ValorTotalEmissao
        /// </summary>
        /// <returns>decimalin</returns>
        public decimal RetornarValorTotalEmissao()
        {
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.RetornarValorTotalEmissao();
        }

        /// <summary>
        /// Salva no repositório
        /// </summary>
        public void Salvar()
        {
            // The context is opened outside the transaction scope. It therefore stays alive until
            // the scope has been disposed, meaning committed or rolled back.
            using (new GerenciadorBD())
            {
                // Required joins an ambient transaction if there is one, otherwise it starts a new
                // one. When this method is called inside an outer scope, nothing is committed
                // until that outer scope also completes.
                using (var escopo = new TransactionScope(TransactionScopeOption.Required))
                {
                    _aumentoCapitalEmissorNegocios.Salvar();

                    // Complete is reached only if Salvar did not throw. If it is skipped,
                    // disposing the scope rolls back every change made by the save, so the save is
                    // all or nothing.
                    escopo.Complete();
                }
            }
        }


        /// <summary>
        /// Exporta Informação para XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho destino do arquivo.</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Export reads through the business object inside a context. No transaction is opened,
            // because nothing is written to the database.
            using (new GerenciadorBD())
                _aumentoCapitalEmissorNegocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Importa Informação de XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The extra parameters are forwarded unchanged. Their expected types and order are set
            // by the business layer's ImportarXml.
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        /// <summary>
        /// Importa Informação de XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // This imports the file into the document identified by numeroSequencialDocto. That
            // document can differ from the one this manager was built with.
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Importa Informação do XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar se contém erros de validação
        /// </summary>
        /// <returns>Lista com os campos coma a validação.</returns>
        public override IList<Validador> VerificarErros()
        {
            // This returns the list of validation results instead of throwing, so callers must
            // check the list before saving.
            using (new GerenciadorBD())
                return _aumentoCapitalEmissorNegocios.VerificarErros();
        }


    }
}
