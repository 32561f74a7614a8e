/*
 * Reads financial statement rows for the current document through the data layer, and writes the
 * rows most recently loaded by Listar to two XML files, a newer format and an older one. Listar
 * resolves the chart of accounts version, keeps it in shared fields for later calls, and stores
 * its result in the export list; ExportarXml and ExportarXmlAntigo read only that stored list, so
 * Listar must run first or no file is written. Excluir deletes a statement's rows and its version
 * record and clears the cached version, so the next Listar looks it up again. The other list and
 * select methods pass their arguments straight to the data layer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        #region [ InfoFinaDFin ]

        // Statement and information types the cached chart of accounts version belongs to.
        private int? _codigoTipoDemonstracaoVersaoCache;
        private int? _codigoTipoInformacaoVersaoCache;

        #region [ Listar ]
        public IList<InfoFinaDFin> Listar(int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            try
            {
                IList<InfoFinaDFin> lista = null;
                // Both helpers are built for the same document: one supplies the document type and
                // the other the company type used in the version lookup and the listing.
                DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento);
                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);

                // Language code sent to the data layer: 1 when the configured language is exactly
                // "PT-BR", otherwise 2.
                int codigoIdioma = 2;
                if (Idioma.IdiomaConfigurado == "PT-BR")
                {
                    codigoIdioma = 1;
                }

                // The chart of accounts version is cached in a field across calls. It is looked up
                // by document type, company type, statement type and information type. Later calls
                // for the same statement and information types reuse it until Excluir clears it;
                // a different pair resolves the version again.
                if (_codigoTipoDemonstracaoVersaoCache.HasValue &&
                    (_codigoTipoDemonstracaoVersaoCache.Value != codigoTipoDemonstracaoFinanceira || _codigoTipoInformacaoVersaoCache.Value != codigoTipoInformacaoFinanceira))
                {
                    // Example: the cache holds statement 3 and information type 1, and this call
                    // asks for 3 and 2, so the version is zeroed here and reloaded below. On the
                    // first call both cache fields are null, so this reset is skipped and whatever
                    // version is already in the field is kept.
                    numeroVersaoPlanoConta = 0;
                }
                // The pair is recorded before the lookup, so the next call compares against this
                // request even if no version is found.
                _codigoTipoDemonstracaoVersaoCache = codigoTipoDemonstracaoFinanceira;
                _codigoTipoInformacaoVersaoCache = codigoTipoInformacaoFinanceira;

                if (numeroVersaoPlanoConta == 0)
                {
                    // Any key part left at zero or null forces a lookup; the data object is
                    // disposed before its result is used.
                    using (ControleVersaoPlanoContaDados versaoPlanoContaDados = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        versaoPConNew = versaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, new VersaoPlanoConta(documentoNegocios.RetornarTipoDocumento().ToString(), formularioDemonstracaoFinanceiraNegocios.RetornarTipoEmpresa().ToString(), codigoTipoDemonstracaoFinanceira.ToString(), codigoTipoInformacaoFinanceira.ToString(), String.Empty, false));
                    }

                    // With no version record, or an empty version number, the field stays zero:
                    // ListarCompleto is then called with version 0 and the next call tries the
                    // lookup again. A non-numeric version string makes Convert.ToInt32 throw a
                    // FormatException.
                    if (versaoPConNew != null)
                    {
                        if (!String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                        {
                            numeroVersaoPlanoConta = System.Convert.ToInt32(versaoPConNew.NumeroVersaoPlanoConta);
                        }
                    }
                }

                using (InfoFinaDFinDados infoFinaDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // The listing is filtered by document, statement type, information type,
                    // language, period and the resolved version, plus the company type and the
                    // document type code of the filled form entity.
                    lista = infoFinaDFinDados.ListarCompleto(Convert.ToInt64(_numeroSequencialDocumento), codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira,
                        codigoIdioma, numeroIdentificacaoPeriodo, numeroVersaoPlanoConta, formularioDemonstracaoFinanceiraNegocios.RetornarTipoEmpresa(), 
                        formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida().Documento.CodigoTipoDocumento);
                }

                // The stored list is what ExportarXml serializes. The cast succeeds only when the
                // data layer returns a List<InfoFinaDFin> or null; any other IList implementation
                // throws InvalidCastException here.
                _informacaoFinanceiraDemonstracaoFinanceiraListExportacao = (List<InfoFinaDFin>)lista;
                return lista;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region [ ListarAllPlanoContasNovo ]
        /// <summary>
        /// Passes every argument unchanged to the data layer; unlike Listar, it neither resolves
        /// the version nor changes the stored export list.
        /// </summary>
        public IList<InfoFinaDFin> ListarAllPlanoContasNovo(long numeroSequencialDocumento, int _codigoTipoEmpresa, int _codigoTipoDocumento, int _numeroVersaoPlanoContas, int _idioma)
        {
            try
            {
                IList<InfoFinaDFin> lista = null;                

                using (InfoFinaDFinDados infoFinaDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    lista = infoFinaDFinDados.ListarAllPlanoContasNovo(numeroSequencialDocumento, _codigoTipoEmpresa, _codigoTipoDocumento, _numeroVersaoPlanoContas, _idioma);
                }                

                return lista;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region [ Listar Todos ]
        /// <summary>
        /// Listar todos os resultados para a exportação do XML
        /// </summary>
        /// <returns></returns>
        public IList<InfoFinaDFin> ListarAll()
        {
            // Uses the document number this object was built with.
            return ListarAll(_numeroSequencialDocumento);
        }
        /// <summary>
        /// Calls the data layer with the flag set to false; ListarExportacao makes the same call
        /// with true, which is the only difference between them.
        /// </summary>
        public IList<InfoFinaDFin> ListarAll(long numeroSequencialDocumento)
        {
            try
            {
                IList<InfoFinaDFin> lista = null;

                using (InfoFinaDFinDados infoFinaDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    lista = infoFinaDFinDados.ListarAll(numeroSequencialDocumento, false);
                }

                return lista;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Neither this method nor ListarAll fills the list that ExportarXml writes; only Listar
        /// does.
        /// </summary>
        public IList<InfoFinaDFin> ListarExportacao()
        {
            try
            {
                IList<InfoFinaDFin> lista = null;

                using (InfoFinaDFinDados infoFinaDFinDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    lista = infoFinaDFinDados.ListarAll(_numeroSequencialDocumento, true);
                }

                return lista;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region [ Metodos uteis | técnicos ]

        /// <summary>
        /// Returns true only when a period numbered 2 has the same start and end dates as the first
        /// period numbered 4 in the list, or a period numbered 5 matches the first period numbered
        /// 6. Any other period number gives false. Example: period 2 running over the same dates as
        /// period 4 gives true, and a different end date gives false.
        /// </summary>
        private bool VerificaTrimestreDreDra(PeriodoDemonstracaoFinanceira periodo, IList<PeriodoDemonstracaoFinanceira> periodos)
        {
            bool existe = false;
            // If no partner period is found, the comparison runs against the dates of this freshly
            // built object.
            PeriodoDemonstracaoFinanceira p = new PeriodoDemonstracaoFinanceira();

            if (periodo.NumeroIdentificacaoPeriodo == 2)
            {
                foreach (PeriodoDemonstracaoFinanceira periodoTemp in periodos)
                {
                    if (periodoTemp.NumeroIdentificacaoPeriodo == 4)
                    {
                        p = periodoTemp;
                        break;
                    }
                }

                if ((periodo.DataInicioPeriodo == p.DataInicioPeriodo) && (periodo.DataFimPeriodo == p.DataFimPeriodo))
                {
                    existe = true;
                }
            }
            else if (periodo.NumeroIdentificacaoPeriodo == 5)
            {
                foreach (PeriodoDemonstracaoFinanceira periodoTemp in periodos)
                {
                    if (periodoTemp.NumeroIdentificacaoPeriodo == 6)
                    {
                        p = periodoTemp;
                        break;
                    }
                }

                if ((periodo.DataInicioPeriodo == p.DataInicioPeriodo) && (periodo.DataFimPeriodo == p.DataFimPeriodo))
                {
                    existe = true;
                }
            }

            return existe;
        }

        #endregion

        #region Selecionar
        public InfoFinaDFin Selecionar(long numeroSequencialDocumento, int codigoTipoEmpresa, int codigoTipoDocumento,
            string codigoTipoDemonstracaoFinanceira, string numeroVersaoPlanoConta, string numeroConta, string codigoTipoInformacaoFinanceira,
            string numeroIdentificacaoPeriodo, long codigoIdioma)
        {
            try
            {
                // The language code is taken from the configured language as in Listar, 1 for
                // "PT-BR" and 2 otherwise, then widened to long for the data layer.
                int codigoIdiomaTemp= 2;
                if (Idioma.IdiomaConfigurado == "PT-BR")
                {
                    codigoIdiomaTemp = 1;
                }
                
                using (InfoFinaDFinDados dados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    return dados.Selecionar(numeroSequencialDocumento, codigoTipoEmpresa, codigoTipoDocumento,
                        codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, 
                        numeroConta, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo, Convert.ToInt64(codigoIdiomaTemp));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This overload takes every key as a string and passes them on in the same order; it does
        /// not compute a language code.
        /// </summary>
        public InfoFinaDFin Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo,
            string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta,
            string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroConta)
        {
            try
            {
                using (InfoFinaDFinDados dados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    return dados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, 
                        codigoTipoEmpresa, codigoTipoDocumento, numeroVersaoPlanoConta, 
                        codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira, numeroConta);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Excluir
        /// <summary>
        /// The rows are deleted first, then the chart of accounts version record for the same
        /// document, document type, company type, statement and information type.
        /// </summary>
        public void Excluir(long NumeroSequencialDocumento, int CodigoTipoInformacaoFinanceira, int CodigoTipoDemonstracaoFinanceira, int codigoTipoDocumento, int codigoTipoEmpresa)
        {
            try
            {
                using (InfoFinaDFinDados dados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                {
                    // The row delete receives only the document number and the two statement keys,
                    // turned into strings.
                    dados.Excluir(NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira.ToString(), CodigoTipoDemonstracaoFinanceira.ToString());
                }                

                using (ControleVersaoPlanoContaDados dadosVersaoPlanoConta = new ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    dadosVersaoPlanoConta.Excluir(NumeroSequencialDocumento, codigoTipoDocumento, codigoTipoEmpresa, CodigoTipoDemonstracaoFinanceira, CodigoTipoInformacaoFinanceira);
                    // Zeroing the version makes the next Listar look it up again instead of
                    // reusing the version just removed. If either delete throws, this line is not
                    // reached and the old version stays in the field.
                    numeroVersaoPlanoConta = 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #endregion

        #region [ Exportar Xml ]
        /// <summary>
        /// The given path is treated as a folder: each file name is added after a backslash, so a
        /// path that already ends in a separator gets a doubled one.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {

            // Primeira parte do XML antigo 
            string caminhoArquivoAntigo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // Segunda parte do XML novo  
             caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XMLNovo;

            // XML novo
            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
            {
                // The newer format is written only when Listar has already filled the export list.
                Serializador.SerializarXml(_informacaoFinanceiraDemonstracaoFinanceiraListExportacao, caminhoArquivo);
            }

            // XML antigo mais abaixo. 

             if (_onlyEnet)             
                ExportarXmlAntigo(caminhoArquivoAntigo,_onlyEnet);
             else 
                 ExportarXmlAntigo(caminhoArquivoAntigo);
        }

        /// <summary>
        /// Sets the shared flag before exporting so that ExportarXml picks the older-format
        /// overload that takes it.
        /// </summary>
        public void ExportarXmlV7(string caminhoArquivo, bool onlyEnet)
        {
            _onlyEnet = onlyEnet;
            ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Writes the older format: it marks which period numbers the document has, converts every
        /// stored row, and serializes the converted rows.
        /// </summary>
        public void ExportarXmlAntigo(string caminhoArquivoAntigo)
        {
            List<InformacaoFinanceiraDemonstracaoFinanceira> informacaoFinanceiraDemonstracaoFinanceiraList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();

            // With no stored list nothing is written, not even an empty file.
            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
            {
                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                List<PeriodoDemonstracaoFinanceira> periodos = new List<PeriodoDemonstracaoFinanceira>();
                periodos.AddRange(periodoDemonstracaoFinanceiraNegocios.Listar());

                // Each period number from 1 to 12 sets its matching existe field; other numbers
                // are ignored. The fields are only ever set to true here, so a number marked in an
                // earlier export stays marked.
                foreach (PeriodoDemonstracaoFinanceira periodo in periodos )
                {
                    switch (periodo.NumeroIdentificacaoPeriodo)
                    {
                        case 1:
                            existe1 = true;
                            break;
                        case 2:
                            existe2 = true;
                            break;
                        case 3:
                            existe3 = true;
                            break;
                        case 4:
                            existe4 = true;
                            break;
                        case 5:
                            existe5 = true;
                            break;
                        case 6:
                            existe6 = true;
                            break;
                        case 7:
                            existe7 = true;
                            break;
                        case 8:
                            existe8 = true;
                            break;
                        case 9:
                            existe9 = true;
                            break;
                        case 10:
                            existe10 = true;
                            break;
                        case 11:
                            existe11 = true;
                            break;
                        case 12:
                            existe12 = true;
                            break;
                    }
                }

                foreach (InfoFinaDFin infoFinaDFin in _informacaoFinanceiraDemonstracaoFinanceiraListExportacao)
                {
                    informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
                    informacaoFinanceiraDemonstracaoFinanceira = ConverterEntidade(infoFinaDFin);

                    // Rows whose conversion produced no columns are left out; if every row is left
                    // out, an empty list is still serialized.
                    if (informacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira.Count > 0)
                    {
                        informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }

                Serializador.SerializarXml(informacaoFinanceiraDemonstracaoFinanceiraList, caminhoArquivoAntigo);
            }
        }

        /// <summary>
        /// Same steps as the one-argument overload, except the period list is loaded by a business
        /// object built with the onlyEnet flag as well.
        /// </summary>
        public void ExportarXmlAntigo(string caminhoArquivoAntigo,bool onlyEnet)
        {
            List<InformacaoFinanceiraDemonstracaoFinanceira> informacaoFinanceiraDemonstracaoFinanceiraList = new List<InformacaoFinanceiraDemonstracaoFinanceira>();
            InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();

            if (_informacaoFinanceiraDemonstracaoFinanceiraListExportacao != null)
            {
                // Only this constructor call differs from the one-argument overload; the flag
                // marking and conversion steps are the same.
                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, onlyEnet);
                List<PeriodoDemonstracaoFinanceira> periodos = new List<PeriodoDemonstracaoFinanceira>();
                periodos.AddRange(periodoDemonstracaoFinanceiraNegocios.Listar());

                foreach (PeriodoDemonstracaoFinanceira periodo in periodos)
                {
                    switch (periodo.NumeroIdentificacaoPeriodo)
                    {
                        case 1:
                            existe1 = true;
                            break;
                        case 2:
                            existe2 = true;
                            break;
                        case 3:
                            existe3 = true;
                            break;
                        case 4:
                            existe4 = true;
                            break;
                        case 5:
                            existe5 = true;
                            break;
                        case 6:
                            existe6 = true;
                            break;
                        case 7:
                            existe7 = true;
                            break;
                        case 8:
                            existe8 = true;
                            break;
                        case 9:
                            existe9 = true;
                            break;
                        case 10:
                            existe10 = true;
                            break;
                        case 11:
                            existe11 = true;
                            break;
                        case 12:
                            existe12 = true;
                            break;
                    }
                }

                foreach (InfoFinaDFin infoFinaDFin in _informacaoFinanceiraDemonstracaoFinanceiraListExportacao)
                {
                    informacaoFinanceiraDemonstracaoFinanceira = new InformacaoFinanceiraDemonstracaoFinanceira();
                    informacaoFinanceiraDemonstracaoFinanceira = ConverterEntidade(infoFinaDFin);

                    // A row is kept only when at least one column came out of its conversion.
                    if (informacaoFinanceiraDemonstracaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira.Count > 0)
                    {
                        informacaoFinanceiraDemonstracaoFinanceiraList.Add(informacaoFinanceiraDemonstracaoFinanceira);
                    }
                }

                Serializador.SerializarXml(informacaoFinanceiraDemonstracaoFinanceiraList, caminhoArquivoAntigo);
            }
        }

        /// <summary>
        /// Builds the older-format entity from one row: columns and descriptions are built by
        /// helper methods, while the form, identifier and chart of accounts are copied over. The
        /// row's period must be set, because the form is read through it.
        /// </summary>
        private InformacaoFinanceiraDemonstracaoFinanceira ConverterEntidade(InfoFinaDFin infoIn)
        {
            InformacaoFinanceiraDemonstracaoFinanceira infoOut = new InformacaoFinanceiraDemonstracaoFinanceira();            

            infoOut.ColunasInformacaoFinanceiraDemonstracaoFinanceira = RetornarColunas(infoIn);

            infoOut.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira = RetonarDescricoes(infoIn);

            infoOut.FormularioDemonstracaoFinanceira = infoIn.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira;

            infoOut.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;

            infoOut.PlanoConta = infoIn.PlanoConta;

            return infoOut;
        }

        /// <summary>
        /// Turns up to three description fields into description entries, giving DescricaoConta1, 2
        /// and 3 the language codes 1, 2 and 3. Null or empty fields are skipped. Example: text in
        /// fields 1 and 3 and an empty field 2 gives two entries, with language codes 1 and 3.
        /// </summary>
        private List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira> RetonarDescricoes(InfoFinaDFin infoIn)
        {
            List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira> lista = new List<DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira>();
            DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira desc;

            if (!String.IsNullOrEmpty(infoIn.DescricaoConta1))
            {
                desc = new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira();
                desc.DescricaoConta = infoIn.DescricaoConta1;
                desc.Idioma = new Idioma(1, "", "");
                // Writing through the nested object requires a newly built description to already
                // hold it; each entry is linked to the row by its identifier.
                desc.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                lista.Add(desc);
            }

            if (!String.IsNullOrEmpty(infoIn.DescricaoConta2))
            {
                desc = new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira();
                desc.DescricaoConta = infoIn.DescricaoConta2;
                // The language object is built with only its code; both text arguments are empty.
                desc.Idioma = new Idioma(2, "", "");
                desc.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                lista.Add(desc);
            }

            if (!String.IsNullOrEmpty(infoIn.DescricaoConta3))
            {
                desc = new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira();
                desc.DescricaoConta = infoIn.DescricaoConta3;
                desc.Idioma = new Idioma(3, "", "");
                desc.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoIn.NumeroIdentificadorInfoFinaDFin;
                lista.Add(desc);
            }

            // The list is empty, never null, when all three descriptions are missing.
            return lista;
        }

        #endregion
    }
}
