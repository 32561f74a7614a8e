/*
 * Imports a saved financial-statement XML file (a list of InfoFinaDFin records) into the current
 * document and persists it. ImportarXmlQuadro and ImportarXmlQuadroITRDFP first delete the stored
 * rows and plan-version controls for the target document, then call ImportarXml. ImportarXml
 * records the document sequence number in a class field, deserializes the file into another field,
 * and passes the list through VerificarDuplicidadesContasLivres before SalvarAll writes it.
 * SalvarAll depends on that sequence-number field already being set, because it loads the document
 * and stamps every record with it. RetornarColunas2 separately turns one record's twelve
 * ValorConta fields into column/period entries, skipping zero values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;

using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        #region Métodos

        /// <summary>
        /// Atribui valores as colunas em relacao ao objeto do tipo informacao financeira
        /// </summary>
        /// <param name="infoIn">Entidade do tipo InformacaoFinanceiraDemonstracaoFinanceira</param>
        /// <returns>Uma coleção de ColunasInformacaoFinanceiraDemonstracaoFinanceira</returns>
        private System.Collections.Generic.List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> RetornarColunas2(InfoFinaDFin infoIn)
        {
            // The result starts empty and gains one entry per non-zero ValorConta field, so a
            // record whose twelve values are all zero yields an empty list.
            System.Collections.Generic.List<ColunasInformacaoFinanceiraDemonstracaoFinanceira> colunas = new System.Collections.Generic.List<ColunasInformacaoFinanceiraDemonstracaoFinanceira>();
            ColunasInformacaoFinanceiraDemonstracaoFinanceira coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
            // The plan's demonstration-type code is a string, so it is compared with the DVA enum
            // member's integer value rendered as text. Every type except DVA takes the first
            // branch.
            if (infoIn.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != ((Int32)(TipoDemonstracaoFinanceira.DVA)).ToString())
            {
                // Outside DVA, each value keeps column 1 and takes its period number from the
                // field index. For example, ValorConta3 = 500 becomes column 1, period 3, value
                // 500, and ValorConta4 = 0 adds nothing.
                if (infoIn.ValorConta1 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    // Column stays 1 in this branch, so two entries from the same record differ
                    // only by period number.
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 1;
                    coluna.ValorConta = infoIn.ValorConta1;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta2 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 2;
                    coluna.ValorConta = infoIn.ValorConta2;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta3 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 3;
                    coluna.ValorConta = infoIn.ValorConta3;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta4 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 4;
                    coluna.ValorConta = infoIn.ValorConta4;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta5 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 5;
                    coluna.ValorConta = infoIn.ValorConta5;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta6 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 6;
                    coluna.ValorConta = infoIn.ValorConta6;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta7 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 7;
                    coluna.ValorConta = infoIn.ValorConta7;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta8 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 8;
                    coluna.ValorConta = infoIn.ValorConta8;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta9 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 9;
                    coluna.ValorConta = infoIn.ValorConta9;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta10 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 10;
                    coluna.ValorConta = infoIn.ValorConta10;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta11 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 11;
                    coluna.ValorConta = infoIn.ValorConta11;
                    colunas.Add(coluna);
                }

                if (infoIn.ValorConta12 != 0)
                {
                    coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                    coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                    coluna.NumeroIdentificacaoColuna = 1;
                    coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 12;
                    coluna.ValorConta = infoIn.ValorConta12;
                    colunas.Add(coluna);
                }
            }
            else
            {
                    // In the DVA branch the roles swap: the field index becomes the column number,
                    // and the period comes from the record itself. For example, ValorConta5 = 80
                    // becomes column 5 with the record's own period.
                    if (infoIn.ValorConta1 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 1;
                        // The record's period object is assigned by reference rather than rebuilt,
                        // so each entry created this way points at the same period instance as
                        // infoIn.
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta1;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta2 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 2;
                        coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroIdentificacaoPeriodo;
                        coluna.ValorConta = infoIn.ValorConta2;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta3 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 3;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta3;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta4 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 4;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta4;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta5 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 5;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta5;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta6 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 6;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta6;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta7 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 7;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta7;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta8 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 8;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta8;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta9 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 9;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta9;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta10 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 10;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta10;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta11 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 11;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta11;
                        colunas.Add(coluna);
                    }
                    if (infoIn.ValorConta12 != 0)
                    {
                        coluna = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                        coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                        coluna.NumeroIdentificacaoColuna = 12;
                        coluna.PeriodoDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira;
                        coluna.ValorConta = infoIn.ValorConta12;
                        colunas.Add(coluna);
                    }
            }
            // Entries come out in ascending field order, 1 to 12, because the checks run in that
            // order.
            return colunas;
        }

        /// <summary>
        /// Importa os arquivos do tipo InfoFinaDFin.xml
        /// </summary>
        /// <param name="caminhoArquivo">String com o caminho do arquivo (já com seu nome).</param>
        /// <param name="parametros">0 - Número sequencial do documento</param>
        /// <returns>Retorna um objeto do tipo Void.</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path without ".xml" is treated as a folder, and the fixed file name is appended
            // with a backslash separator. A path that already names an .xml file is used as given.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XMLNovo;

            //Validar se o arquivo existe no caminho informado pelo usuário.
            if (File.Exists(caminhoArquivo))
            {
                // When the file does not exist, the method skips all loading and returns null, so
                // no error tells the caller that nothing was imported.
                try
                {
                    //Carregar os dados no formulário de acordo com o arquivo importado.
                    Int64 numeroSequencial = Int64.Parse(parametros[0].ToString());
                    // SalvarAll reads this field to find the document and to stamp each record, so
                    // it must be set before the save below.
                    _numeroSequencialDocumento = numeroSequencial;

                    // The deserialized list is kept in a class field as well as being saved. An
                    // empty or null result leaves the stored data unchanged by this call.
                    this._informacaoFinanceiraDemonstracaoFinanceiraList = Serializador.DeserializarXml<System.Collections.Generic.List<InfoFinaDFin>>(caminhoArquivo);
                    
                    if (this._informacaoFinanceiraDemonstracaoFinanceiraList != null
                        && this._informacaoFinanceiraDemonstracaoFinanceiraList.Count > 0)
                    {
                        // Duplicates are merged before saving, so each account, version, type and
                        // period key is written only once.
                        this.SalvarAll(this.VerificarDuplicidadesContasLivres(this._informacaoFinanceiraDemonstracaoFinanceiraList));
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // The return value is always null, on success and when the file is missing. Failures
            // surface only as exceptions.
            return null;
        }

        /// <summary>
        ///  Importa um único Quadro do tipo InfoFinaDFin.xml
        /// </summary>
        /// <param name="caminhoArquivo">String com o caminho do arquivo (já com seu nome).</param>
        /// <param name="numeroSequencialDocto">Inteiro de 64 bits do número sequencial do documento.</param>
        /// <returns>Retorna um objeto do tipo Void.</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            //Excluir Dados do Quadro.
            using (InfoFinaDFinDados infoFinaDao = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
            {
                // The quadro's existing rows are removed with zero codes before the re-import.
                // This delete and the one below stay in effect even if ImportarXml later finds no
                // file.
                infoFinaDao.Excluir(numeroSequencialDocto, "0", "0");
            }

            using (ControleVersaoPlanoContaDados controleVersaoDao = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                // The matching plan-version control rows are cleared the same way, so SalvarAll
                // can create them again from the imported file.
                controleVersaoDao.Excluir(numeroSequencialDocto, 0, 0, 0, 0);
            }

            // The actual load and save run through ImportarXml, which re-reads the file from
            // caminhoArquivo.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Replaces a single quadro chosen in the UI. The selection string is checked against the
        /// file's first record, the rows for that record's information and demonstration type are
        /// deleted, and the whole file is then imported through ImportarXml.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            //Formulario aberto ou dropdown selecionado
            string[] formularioAberto = null;
            // These codes stay 0 unless the selection maps to the InfoFinaDFin manager. With 0,
            // the comparison below is against "0".
            int codigoInformacaoFinanceira = 0;
            int codigoDemonstracaoFinanceira = 0;
            int codigoGrupo = 0;

            //Desmembrar informações do combo box / formulário aberto
            if (Funcoes.DeParaFormGerenciador(FormularioAbrir) == "InfoFinaDFinGerenciador")
            {
                // The selection is pipe-separated. Positions 1, 2 and 3 hold the information type,
                // demonstration type and group. For example, "X|3|2|1" gives information 3,
                // demonstration 2 and group 1, and Convert.ToInt32 throws if any of these is not
                // numeric.
                formularioAberto = FormularioAbrir.Split('|');
                codigoInformacaoFinanceira = Convert.ToInt32(formularioAberto[1]);
                codigoDemonstracaoFinanceira = Convert.ToInt32(formularioAberto[2]);
                codigoGrupo = Convert.ToInt32(formularioAberto[3]);
            }

            System.Collections.Generic.List<InfoFinaDFin> infoFinaDFin = null;

            // The file is deserialized here only to validate the selection and scope the deletes.
            // ImportarXml deserializes it again to import it.
            infoFinaDFin = Serializador.DeserializarXml<System.Collections.Generic.List<InfoFinaDFin>>(caminhoArquivo);
            if (infoFinaDFin != null)
            {
                //Arquivo do tipo DFP / ITR
                //Quando for um único quadro, validar se o tipo de demonstração financeira é a mesma do tipo de arquivo,
                //para que não haja problemas/erros no momento da importação.
                if (infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira
                    != codigoDemonstracaoFinanceira.ToString()
                    || infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira
                    != codigoInformacaoFinanceira.ToString())
                {
                    if(!(codigoDemonstracaoFinanceira == 99
                        || (infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == "6"
                        && infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == "7"))
                        || (infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira != codigoInformacaoFinanceira.ToString()))
                    {
                         // This exception is thrown before any delete runs, so a rejected file
                         // leaves the stored quadro untouched.
                         throw (new System.Exception("Não foi possível importar o quadro. Por favor, verifique se o quadro selecionado corresponde ao arquivo importado."));
                    }
                }
            }

            //Excluir Dados do Quadro.
            using (InfoFinaDFinDados infoFinaDao = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
            {
                //ITR
                infoFinaDao.Excluir(numeroSequencialDocto, infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                   infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira);
            }

            // The deletes are scoped by the first record's codes. Note the argument order: this
            // data class takes demonstration type before information type, while
            // InfoFinaDFinDados.Excluir above takes information type first. Both codes go through
            // Convert.ToInt32, so they must be numeric strings.
            using (ControleVersaoPlanoContaDados controleVersaoDao = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                //ITR
                controleVersaoDao.Excluir(numeroSequencialDocto, 0, 0, Convert.ToInt32(infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira),
                    Convert.ToInt32(infoFinaDFin[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira));
            }

            // The file is imported in full, so records whose types differ from the first record
            // are also saved, even though only the first record's types were deleted.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        
        /// <summary>
        /// Verifica se há na lista objetos com NumeroConta e NumeroIdentificacaoPeriodo iguais para as contas livres.
        ///  Caso haja, comparam-se NumeroIdentificadorInfoFinaDFin e joga na lista apenas o que tiver NumeroIdentificadorInfoFinaDFin maior
        /// </summary>
        /// <param name="informacoes"></param>
        public List<InfoFinaDFin> VerificarDuplicidadesContasLivres(List<InfoFinaDFin> informacoes)
        {
            // This is a local list with the same name as the class field. It shadows the field, so
            // the field is not modified here and the caller receives a new list.
            System.Collections.Generic.List<InfoFinaDFin> _informacaoFinanceiraDemonstracaoFinanceiraList = new System.Collections.Generic.List<InfoFinaDFin>();

            // Merging is a nested scan, quadratic in the number of records, and keeps the first
            // occurrence of each key at its original position. Input order therefore decides which
            // object survives.
            foreach (InfoFinaDFin informacao in informacoes)
            {
                bool encontrou = false;
                for (int i = 0; i < _informacaoFinanceiraDemonstracaoFinanceiraList.Count; i++)
                {
                    // Two records count as the same only when all five parts match: account
                    // number, plan version number, demonstration type, information type and period
                    // number.
                    if (informacao.PlanoConta.NumeroConta == _informacaoFinanceiraDemonstracaoFinanceiraList[i].PlanoConta.NumeroConta &&
                       informacao.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta == _informacaoFinanceiraDemonstracaoFinanceiraList[i].PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta &&
                       informacao.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == _informacaoFinanceiraDemonstracaoFinanceiraList[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira &&
                       informacao.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == _informacaoFinanceiraDemonstracaoFinanceiraList[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira &&
                       informacao.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _informacaoFinanceiraDemonstracaoFinanceiraList[i].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo)
                    {
                        encontrou = true;
                        // A later duplicate overwrites only when its identifier is strictly
                        // greater. Ties and smaller identifiers leave the kept record as it is.
                        if (_informacaoFinanceiraDemonstracaoFinanceiraList[i].NumeroIdentificadorInfoFinaDFin < informacao.NumeroIdentificadorInfoFinaDFin)
                        {
                            // Values are copied into the record already kept, not swapped for the
                            // newer object, so the kept record keeps its own
                            // NumeroIdentificadorInfoFinaDFin. For example, with ids 5 then 9, the
                            // survivor carries id 5 but id 9's descriptions and values.
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].DescricaoConta1 = informacao.DescricaoConta1;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].DescricaoConta2 = informacao.DescricaoConta2;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].DescricaoConta3 = informacao.DescricaoConta3;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].PeriodoDemonstracaoFinanceira = informacao.PeriodoDemonstracaoFinanceira;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].PlanoConta = informacao.PlanoConta;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta1 = informacao.ValorConta1;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta2 = informacao.ValorConta2;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta3 = informacao.ValorConta3;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta4 = informacao.ValorConta4;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta5 = informacao.ValorConta5;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta6 = informacao.ValorConta6;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta7 = informacao.ValorConta7;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta8 = informacao.ValorConta8;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta9 = informacao.ValorConta9;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta10 = informacao.ValorConta10;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta11 = informacao.ValorConta11;
                            _informacaoFinanceiraDemonstracaoFinanceiraList[i].ValorConta12 = informacao.ValorConta12;
                        }
                        // Only the first matching kept record is considered, so the scan stops
                        // here.
                        break;
                    }
                }

                if (!encontrou)
                {
                    // Records with no match are added by reference, so later merges change the
                    // same objects that were in the input list.
                    _informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacao);
                }
            }

            return _informacaoFinanceiraDemonstracaoFinanceiraList;
        }

        /// <summary>
        /// Faz a persistência das informações financeiras de demonstração financeira.
        /// </summary>
        /// <param name="informacoes"></param>
        public void SalvarAll(System.Collections.Generic.List<InfoFinaDFin> informacoes)
        {
            // The counter goes up once per saved record but does not affect any result.
            int cont = 0;
            try
            {
                //Atualizar documento para validação do quadro individual:
                DocumentoNegocios negDocumento = new DocumentoNegocios();
                // Depends on _numeroSequencialDocumento having been set by ImportarXml, or by
                // another path, before this public method is called.
                Documento documento = negDocumento.Selecionar(this._numeroSequencialDocumento);

                //Ajustar contas do DVA para que não houve divergência de valores.
                if (string.IsNullOrEmpty(documento.ProtocoloEntrega))
                {
                    // The list is passed by ref, so the adjustment may replace the list the loop
                    // below iterates over.
                    this.AjustarValoresContasFixas(ref informacoes);
                }

                // Both data objects stay open for the whole loop, so every record is written
                // through the same two instances.
                using (ControleVersaoPlanoContaDados controleVersaoPlanoContaDao = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    using (InfoFinaDFinDados infoFinaDao = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                    {
                        foreach (var informacao in informacoes)
                        {
                            cont++;

                            // versaoPConNew is a class-level field. After the loop it holds the
                            // lookup result for the last record processed. The key is built from
                            // the document type, the company type reached through the record's
                            // period, and the record's plan-version codes and active flag.
                            versaoPConNew = controleVersaoPlanoContaDao.Selecionar(this._numeroSequencialDocumento,
                                new VersaoPlanoConta(
                                            documento.CodigoTipoDocumento.ToString(),
                                            informacao.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString(),
                                            informacao.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                            informacao.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                            informacao.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                            informacao.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva));

                            // A plan-version control row is created only when none exists for this
                            // key. Later records with the same version reuse that row instead of
                            // inserting another.
                            if (versaoPConNew == null)
                            {
                                controleVersaoPlanoContaDao.Salvar(this._numeroSequencialDocumento,
                                    new VersaoPlanoConta(
                                            documento.CodigoTipoDocumento.ToString(),
                                            informacao.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString(),
                                            informacao.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                            informacao.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                            informacao.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                            informacao.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva));
                            }

                            // Every record is re-pointed to the target document, whatever document
                            // number the XML carried.
                            informacao.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = this._numeroSequencialDocumento;

                            // NumeroConta must be non-empty here, or Substring throws. Only one
                            // leading zero is removed: "01.02" becomes "1.02", and "001" becomes
                            // "01".
                            if (informacao.PlanoConta.NumeroConta.Substring(0, 1) == "0")
                            {
                                informacao.PlanoConta.NumeroConta = informacao.PlanoConta.NumeroConta.Substring(1);
                            }

                            // Commas become dots after the zero trim. For example, "1,02" becomes
                            // "1.02".
                            informacao.PlanoConta.NumeroConta = informacao.PlanoConta.NumeroConta.Replace(",", ".");

                            // The identifier returned by the save is written back onto the
                            // in-memory record, so the caller's list reflects the stored keys.
                            informacao.NumeroIdentificadorInfoFinaDFin = infoFinaDao.Salvar(informacao);
                        }
                    }
                }

                // The pending status is refreshed only after every record saves. An exception
                // partway through skips this step, and the records already written stay in place.
                this.AtualizarPendenciaDocumento(true, false, this._numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion Métodos
    }
}
