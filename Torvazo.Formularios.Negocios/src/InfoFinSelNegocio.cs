/*
 * Loads, saves, imports, exports and validates a document's selected financial records, each tied
 * to a social exercise numbered 1 to 4, together with their share species/class entries. The
 * constructors load the full document, and the domain, listing, validation and save paths all read
 * it. Screens fill DicionarioInfo and ExclusaoInfosAcao, then call Salvar(), which writes records,
 * then class entries, then deletions, and finally marks the document's pending state.
 * VerificarErros rebuilds DicionarioInfo from the database before checking dates, dividend totals
 * and which exercises have data. XML import filters records by the target document's existing
 * exercises, removes duplicate class entries and inserts everything as new rows.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.ComponentModel;
using System.Data.OleDb;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    public class InfoFinSelNegocio : NegociosBase
    {
        #region Variáveis Locais

        /// <summary>
        /// Signature passed to the domain-version data access object; the other two are passed the
        /// same way to the exercise and record data access objects.
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        private const string ASSINATURA_EXERCICIO_SOCIAL = "63010CB8-6AAE-4139-8679-9C562268810D";
        private const string ASSINATURA_INFO_FIN_SEL = "60C08BA5-A8B1-45eb-849A-6E30A789DFA4";

        /// <summary>
        /// File name appended to a folder path by ExportarXml and, when the given path has no
        /// ".xml", by ImportarXml.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "InformacoesFinanceirasSelecionadas.xml";   
        
        #endregion
        
        #region Atributos

        /// <summary>
        /// Class-entry business object bound to the constructor's document; Salvar(List, long)
        /// replaces it with one bound to the target document.
        /// </summary>
        private InfoFinSelEspeClasAcaoNegocios _infoFinSelEspeClasAcaoNegocios;

        /// <summary>
        /// Document reloaded through DocumentoNegocios from the given number rather than the
        /// instance passed in, so its domain controls and type code come from storage.
        /// </summary>
        Torvazo.Formularios.Entidades.Documento _documento;

        /// <summary>
        /// Class entries the user removed; Salvar() strips them from each record's Classes and then
        /// deletes each one by id.
        /// </summary>
        public IList<InfoFinSelEspeClasAcao> ExclusaoInfosAcao;

        /// <summary>
        /// Maps each record to the editable list of its class entries; Salvar() reads it as input,
        /// and CarregarDicionario replaces it with fresh data.
        /// </summary>
        public Dictionary<InfoFinSel, BindingList<InfoFinSelEspeClasAcao>> DicionarioInfo;
        
        #endregion

        #region Construtor

        /// <summary>
        /// Creates the class-entry helper for the given document and loads that document in full
        /// from its sequence number.
        /// </summary>
        public InfoFinSelNegocio(Torvazo.Formularios.Entidades.Documento documento)
        {
            this._infoFinSelEspeClasAcaoNegocios = new InfoFinSelEspeClasAcaoNegocios(documento);

            DocumentoNegocios documentoNegocios = new DocumentoNegocios(documento.NumeroSequencialDocumento);
            this._documento = documentoNegocios.RetornarDocumento();
        }

        /// <summary>
        /// Same as the one-argument constructor, but passes onlyEnet through to DocumentoNegocios
        /// when loading the document.
        /// </summary>
        public InfoFinSelNegocio(Torvazo.Formularios.Entidades.Documento documento, bool onlyEnet)
        {
            this._infoFinSelEspeClasAcaoNegocios = new InfoFinSelEspeClasAcaoNegocios(documento);

            DocumentoNegocios documentoNegocios = new DocumentoNegocios(documento.NumeroSequencialDocumento, onlyEnet);
            this._documento = documentoNegocios.RetornarDocumento();
        }

        /// <summary>
        /// Leaves _documento unset, so methods that read it (listing, domains, Salvar(),
        /// VerificarErros, ReaproveitarFormularioReferencia) need one of the other constructors.
        /// </summary>
        public InfoFinSelNegocio()
        {
            this._infoFinSelEspeClasAcaoNegocios = new InfoFinSelEspeClasAcaoNegocios();
        }
        
        #endregion

        #region Métodos

        /// <summary>
        /// Share species list, filtered by the share class domain; recursive version 0 makes
        /// ListarDominios use the species domain's own version.
        /// </summary>
        public IList<DetalheDominio> ListarEspecieAcao()
        {
            return ListarDominios(TipoDominio.EspecieAcoesFormularioTodo, TipoDominio.ClasseAcoesFormTodo, 0, 1);
        }

        /// <summary>
        /// Share classes for a chosen species: the caller passes the species domain version and
        /// option used to narrow the list.
        /// </summary>
        public IList<DetalheDominio> ListarClassificacaoAcao(int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            return ListarDominios(TipoDominio.ClasseAcoesFormularioTodo, TipoDominio.EspecieAcoesFormularioTodo, versaoDominioRecursivo, opcaoDominioRecursivo);
        }

        public IList<DetalheDominio> ListarDividendoDistribuido()
        {
            return ListarDominios(TipoDominio.TipoDividendoDistribuido);
        }

        /// <summary>
        /// Exercise 1 is kept only when its last accounting information has a start date; its start
        /// and end dates are then overwritten from that source. Every other exercise is added
        /// unchanged.
        /// </summary>
        public IList<ExercicioSocial> ListarExercicios()
        {
            IList<ExercicioSocial> list = new List<ExercicioSocial>();

            using (ExercicioSocialDados da = new ExercicioSocialDados(Database, ASSINATURA_EXERCICIO_SOCIAL))
            {
                foreach (var item in da.Listar(_documento.NumeroSequencialDocumento))
                {
                    if (item.NumeroSequencialExercicioSocial == 1)
                    {
                        DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento), item.NumeroSequencialExercicioSocial);

                        // DateTime.MinValue stands for "no date", so exercise 1 is dropped when no
                        // last-accounting start date exists.
                        if (dataUltimaInformacaoContabilNegocios.RetornarDataInicio() != DateTime.MinValue)
                        {
                            item.DataInicioExercicioSocial = dataUltimaInformacaoContabilNegocios.RetornarDataInicio();
                            item.DataFimExercicioSocial = dataUltimaInformacaoContabilNegocios.RetornarDataFim();
                            list.Add(item);
                        }
                    }
                    else
                    {
                        list.Add(item);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Each record's Classes is filled with the entries of its exercise. Each ExercicioSocial
        /// is then swapped for the matching full object from ExercicioSocialNegocios, matched by
        /// sequence number, so the dates come from there.
        /// </summary>
        public IList<InfoFinSel> Listar()
        {
            IList<InfoFinSel> infoFinSelList = new List<InfoFinSel>();
            
            InfoFinSelEspeClasAcaoNegocios infoFinSelEspeClasAcaoNegocios = new InfoFinSelEspeClasAcaoNegocios(_documento);

            using (InfoFinSelDados da = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
            {
                infoFinSelList = da.Listar(_documento.NumeroSequencialDocumento);

                foreach (var item in infoFinSelList)
                {
                    item.Classes.AddRange(infoFinSelEspeClasAcaoNegocios.Listar(item.ExercicioSocial.NumeroSequencialExercicioSocial));
                }

                ExercicioSocialNegocios exercicioSocialNegocios = new ExercicioSocialNegocios(_documento);
                List<ExercicioSocial> exercicioSocialList = new List<ExercicioSocial>();
                exercicioSocialList.AddRange(exercicioSocialNegocios.ListarExercicios());

                for (int listaInfoFinSelCount = 0; listaInfoFinSelCount < infoFinSelList.Count; listaInfoFinSelCount++)
                {
                    foreach (ExercicioSocial exercicioSocial in exercicioSocialList)
                    {
                        // A record with no matching exercise keeps the ExercicioSocial that the
                        // data layer loaded.
                        if (infoFinSelList[listaInfoFinSelCount].ExercicioSocial.NumeroSequencialExercicioSocial == exercicioSocial.NumeroSequencialExercicioSocial)
                        {
                            infoFinSelList[listaInfoFinSelCount].ExercicioSocial = exercicioSocial;
                        }
                    }
                }
            }

            return infoFinSelList;
        }
                
        /// <summary>
        /// Delegates to the helper bound to the constructor's document, so the entries are filtered
        /// by that document and the given exercise number.
        /// </summary>
        public IList<InfoFinSelEspeClasAcao> ListarInfoFinSelEspeClasAcao(int numeroExercicioSocial)
        {
            return _infoFinSelEspeClasAcaoNegocios.Listar(numeroExercicioSocial);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            return ListarDominios(tipoDominio, TipoDominio.Todos, 0, 0);
        }

        /// <summary>
        /// Picks the domain version pinned in the document's ControlesDominio for this domain code,
        /// or the latest stored version when none is pinned. That version is then passed to
        /// DominioNegocios in the configured language.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            int numeroVersaoDominio = 0;

            ControleDominio controleDominio = null;

            // Domain codes are compared as ints against the enum value.
            controleDominio = _documento.ControlesDominio.Find(delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                }
            );

            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();

                using (VersaoDominioDados versaoDominioDados = new VersaoDominioDados(base.Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
                }
                numeroVersaoDominio = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                numeroVersaoDominio = controleDominio.NumeroVersaoDominio;
            }

            // 0 means "same version as the main domain". For example, ListarEspecieAcao passes 0,
            // so if the document pins version 5, both versions sent to DominioNegocios are 5.
            if (versaoDominioRecursivo == 0)
            {
                versaoDominioRecursivo = numeroVersaoDominio;
            }

            DominioNegocios dominioNegocios = new DominioNegocios();

            IList<DetalheDominio> detalheDominioList = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo);

            return detalheDominioList;
        }

        /// <summary>
        /// Deletes the record for one document and exercise pair through the data layer.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (InfoFinSelDados da = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
            {
                da.Excluir(numeroSequencialDocumento, numeroExercicioSocial);
            }
        }
        /// <summary>
        /// Persists the in-memory edits. DicionarioInfo must be set beforehand, since its Keys are
        /// read with no null check. The keys are copied to an array before the loop. For each
        /// record it looks up the stored row, removes deleted classes, then deletes, inserts or
        /// updates the record before writing its class list.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (DicionarioInfo.Keys.Count > 0)
                {
                    InfoFinSel[] nm = new InfoFinSel[DicionarioInfo.Keys.Count];
                    DicionarioInfo.Keys.CopyTo(nm, 0);

                    foreach (InfoFinSel k in nm)
                    {
                        if (VerificarInfoFinSel(k))
                        {
                            continue;
                        }
                        else
                        {
                            using (InfoFinSelDados da = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
                            {
                                // A null result means the record is not stored yet, which later
                                // picks insert over update.
                                InfoFinSel infofinsel = da.Selecionar(k.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento, k.ExercicioSocial.NumeroSequencialExercicioSocial);

                                #region Remove Classe de ação do objeto k caso a mesma tenha sido removida

                                // Removes from k.Classes each entry whose id appears in
                                // ExclusaoInfosAcao. For example, with Classes ids [5, 7, 9] and
                                // an exclusion with id 7, the inner loop stops at j = 1 and index
                                // 1 is removed, leaving [5, 9].
                                if (k.Classes.Count > 0 && ExclusaoInfosAcao != null && ExclusaoInfosAcao.Count > 0)
                                {
                                    int j = -1;

                                    foreach (InfoFinSelEspeClasAcao info in ExclusaoInfosAcao)
                                    {
                                        // j counts the position reached in k.Classes; when a match
                                        // is found it holds that entry's index.
                                        j = 0;
                                        bool remove = false;

                                        foreach (InfoFinSelEspeClasAcao item in k.Classes)
                                        {
                                            if (item.IdInfoFinSelEspeClasAcao == info.IdInfoFinSelEspeClasAcao)
                                            {
                                                remove = true;
                                                break;
                                            }
                                            j++;
                                        }

                                        if (remove)
                                        {
                                            if (j < k.Classes.Count)
                                                k.Classes.RemoveAt(j);
                                        }
                                    }
                                }

                                #endregion

                                // A record with no classes, no approval date, zero amounts and
                                // rates, and an empty binding list counts as blank and is deleted.
                                // Because the binding list must be empty here, the class loop
                                // below writes nothing for a deleted record.
                                if (k.Classes.Count == 0 && k.DataAprovacaoRetencao == DateTime.MinValue && k.DividendoDistribuido == 0M && k.LucroLiquido == 0M &&
                                    k.LucroLiquidoRetido == 0M && k.PercentualDividendoDistribuido == 0 && k.TaxaRetorno == 0 && DicionarioInfo[k].Count == 0)
                                {
                                    da.Excluir(k);
                                }

                                else if (infofinsel == null)
                                {
                                    da.Salvar(k);
                                }
                                else
                                {
                                    da.Atualizar(k);
                                }
                            }

                            // Ids below 1 mark entries not yet stored: they are inserted and get
                            // their generated id back. Others are updated in place.
                            foreach (InfoFinSelEspeClasAcao item in DicionarioInfo[k])
                            {
                                if (item.IdInfoFinSelEspeClasAcao < 1)
                                {
                                    item.IdInfoFinSelEspeClasAcao = _infoFinSelEspeClasAcaoNegocios.Salvar(item);
                                }
                                else
                                {
                                    _infoFinSelEspeClasAcaoNegocios.Atualizar(item);
                                }
                            }
                        }
                    }
                }

                // Deletions run after all inserts and updates, for every excluded id, whether or
                // not it was found in a record's Classes.
                if (ExclusaoInfosAcao != null && ExclusaoInfosAcao.Count > 0)
                {
                    foreach (InfoFinSelEspeClasAcao item in ExclusaoInfosAcao)
                    {
                        _infoFinSelEspeClasAcaoNegocios.Excluir(item.IdInfoFinSelEspeClasAcao);
                    }
                }

                // Runs only when every write above has succeeded, since any exception propagates
                // first.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts every record in infoList as new under the target document, with no update or
        /// delete. Each record gets that document's FormularioReferencia, and each class entry is
        /// saved with its id reset to 0 so a new id is generated and written back.
        /// </summary>
        public void Salvar(List<InfoFinSel> infoList, long numeroSequencialDocumento)
        {
            try
            {
                int count = 0;

                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios();
                FormularioReferencia formularioReferencia = new FormularioReferencia();
                // Loaded once and shared by reference among all records and their class entries.
                formularioReferencia = formularioReferenciaNegocios.Selecionar(numeroSequencialDocumento);

                if (infoList.Count > 0)
                {
                    foreach (InfoFinSel item in infoList)
                    {
                        if (VerificarInfoFinSel(item))
                        {
                            continue;
                        }
                        else
                        {
                            using (InfoFinSelDados infoFinSelDados = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
                            {

                                item.ExercicioSocial.FormularioReferencia = formularioReferencia;
                                infoFinSelDados.Salvar(item);
                            }

                            // infoList[count] addresses the current item because count advances
                            // once per processed record.
                            foreach (var item2 in infoList[count].Classes)
                            {
                                // Rebinds the shared field to the target document, so later calls
                                // through _infoFinSelEspeClasAcaoNegocios on this instance use
                                // that document.
                                _infoFinSelEspeClasAcaoNegocios = new InfoFinSelEspeClasAcaoNegocios(new Torvazo.Formularios.Entidades.Documento(numeroSequencialDocumento));

                                // Each entry's InfoFinSel must be set, since its exercise's
                                // FormularioReferencia is written without a null check.
                                item2.InfoFinSel.ExercicioSocial.FormularioReferencia = formularioReferencia;
                                item2.IdInfoFinSelEspeClasAcao = 0;
                                item2.IdInfoFinSelEspeClasAcao = _infoFinSelEspeClasAcaoNegocios.Salvar(item2);
                            }
                            count++;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A date left at DateTime.MinValue is treated as empty and passes. Any other date before
        /// the exercise start throws ValorInvalidoExcecao with the message key, which
        /// VerificarErros catches.
        /// </summary>
        public void ValidarData(DateTime data, DateTime dataInicioExercicioSocial, DateTime dataFimExercicioSocial)
        {
            if (data != DateTime.MinValue && data < dataInicioExercicioSocial)
            {
                throw new ValorInvalidoExcecao("DATA_MENOR_DATA_INICIO_EXERCICIO_SOCIAL");
            }
        }

        /// <summary>
        /// Applies the same start-date rule to dividend payment dates.
        /// </summary>
        public void ValidarDataPagamentoDividendo(DateTime data, DateTime dataInicioExercicioSocial, DateTime dataFimExercicioSocial)
        {
            if (data != DateTime.MinValue && data < dataInicioExercicioSocial)
            {
                throw new ValorInvalidoExcecao("DATA_MENOR_DATA_INICIO_EXERCICIO_SOCIAL");
            }
        }

        private bool VerificarInfoFinSel(InfoFinSel info)
        {
            if (DicionarioInfo == null)
            {
                return false;
            }

            return false;
        }

        #endregion

        #region Exportar e Importar Xml

        /// <summary>
        /// Serializes the result of Listar(), with classes and full exercise data, to the fixed
        /// file name inside the given folder.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            List<InfoFinSel> auditorInfo = (List<InfoFinSel>)this.Listar();
            if (auditorInfo != null)
            {
                Serializador.SerializarXml(auditorInfo, caminhoArquivo);
            }
        }

        /// <summary>
        /// Copies the old document's records and class entries into the new document, inserting
        /// them through the data layer and the new document's class-entry helper.
        /// VerificarExercicioSocial runs first because the ExisteExecicioSocial flags are read
        /// below.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {            
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (InfoFinSelDados infoFinSelDados = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
            {
                List<InfoFinSel> list = new List<InfoFinSel>();
                Torvazo.Formularios.Entidades.Documento documentoAntigo = new Torvazo.Formularios.Entidades.Documento();

                // busca o documento passado por parametro
                DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                documentoAntigo = documentoNegocios.Selecionar(numeroSequencialDocumentoAntigo);

                InfoFinSelEspeClasAcaoNegocios negocioDocumentoNovo = new InfoFinSelEspeClasAcaoNegocios(_documento);
                InfoFinSelEspeClasAcaoNegocios negocioDocumentoAntigo = new InfoFinSelEspeClasAcaoNegocios(documentoAntigo);

                #region ALTERADO 5238 - PEX

                list.AddRange(infoFinSelDados.Listar(numeroSequencialDocumentoAntigo));

                // When VerificarNovaVersaoFRE returns false, the exercises roll forward: old
                // exercise 2 becomes 3 when the new document has exercise 3, and old 3 becomes 4
                // when it has 4. Exercises 1 and 4, and rows whose target exercise is absent, are
                // not copied. Otherwise every record is copied with its number unchanged.
                if (!VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (InfoFinSel item in list)
                    {
                        if (item.ExercicioSocial.NumeroSequencialExercicioSocial == 2 && ExisteExecicioSocial3)
                        {
                            List<InfoFinSelEspeClasAcao> auxiliar = new List<InfoFinSelEspeClasAcao>();
                            // Class entries are read with the old exercise number before the
                            // increment below changes it.
                            auxiliar.AddRange(negocioDocumentoAntigo.Listar(item.ExercicioSocial.NumeroSequencialExercicioSocial));

                            // Mutates the loaded object, so the insert and the attached class
                            // entries use the shifted number; for example, exercise 2 is saved as
                            // 3.
                            item.ExercicioSocial.NumeroSequencialExercicioSocial++;

                            // This sets the number on the Documento object the loaded record
                            // points to, so the insert targets the new document.
                            item.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            infoFinSelDados.Salvar(item);

                            foreach (InfoFinSelEspeClasAcao itemAuxiliar in auxiliar)
                            {
                                // Zeroed so the class-entry helper stores a new row instead of
                                // reusing the old document's id.
                                itemAuxiliar.IdInfoFinSelEspeClasAcao = 0;
                                itemAuxiliar.InfoFinSel = item;
                                itemAuxiliar.InfoFinSel.ExercicioSocial.FormularioReferencia.Documento = _documento;
                                negocioDocumentoNovo.Salvar(itemAuxiliar);
                            }
                        }
                        else if (item.ExercicioSocial.NumeroSequencialExercicioSocial == 3 && ExisteExecicioSocial4)
                        {
                            List<InfoFinSelEspeClasAcao> auxiliar = new List<InfoFinSelEspeClasAcao>();
                            auxiliar.AddRange(negocioDocumentoAntigo.Listar(item.ExercicioSocial.NumeroSequencialExercicioSocial));

                            item.ExercicioSocial.NumeroSequencialExercicioSocial++;

                            item.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            infoFinSelDados.Salvar(item);

                            foreach (InfoFinSelEspeClasAcao itemAuxiliar in auxiliar)
                            {
                                itemAuxiliar.IdInfoFinSelEspeClasAcao = 0;
                                itemAuxiliar.InfoFinSel = item;
                                itemAuxiliar.InfoFinSel.ExercicioSocial.FormularioReferencia.Documento = _documento;
                                negocioDocumentoNovo.Salvar(itemAuxiliar);
                            }
                        }
                    }
                }
                else
                {
                    foreach (InfoFinSel item in list)
                    {
                        // Same copy without renumbering: each record keeps its exercise number
                        // under the new document.
                        item.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        infoFinSelDados.Salvar(item);

                        List<InfoFinSelEspeClasAcao> auxiliar = new List<InfoFinSelEspeClasAcao>();
                        auxiliar.AddRange(negocioDocumentoAntigo.Listar(item.ExercicioSocial.NumeroSequencialExercicioSocial));

                        foreach (InfoFinSelEspeClasAcao itemAuxiliar in auxiliar)
                        {
                            itemAuxiliar.IdInfoFinSelEspeClasAcao = 0;
                            itemAuxiliar.InfoFinSel.ExercicioSocial.FormularioReferencia.Documento = _documento;
                            negocioDocumentoNovo.Salvar(itemAuxiliar);
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Accepts any string that DateTime.Parse reads under the configured culture; any parse
        /// failure becomes ValorInvalidoExcecao with DATA_INVALIDA.
        /// </summary>
        public void VerificarDataValida(string data)
        {
            try
            {
                DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }

        /// <summary>
        /// parametros[0] must hold the target document number; it is converted through ToString to
        /// long, and to int for the last-accounting lookup. Records pass only if the target has
        /// their exercise. Exercise 1 also needs a last-accounting record. Classes are
        /// deduplicated, then Salvar(list, doc) inserts everything. Always returns null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path without ".xml" is taken as a folder, and the default file name is appended.
            if (!(caminhoArquivo.Contains(".xml")))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            List<InfoFinSel> list = new List<InfoFinSel>();
            List<InfoFinSel> listImportada = new List<InfoFinSel>();

            DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios();

            try
            {
                listImportada = Serializador.DeserializarXml<List<InfoFinSel>>(caminhoArquivo);

                // Called before the filter so the ExisteExecicioSocial flags checked below relate
                // to the target document.
                VerificarExercicioSocial(Convert.ToInt64(parametros[0].ToString()));

                if (listImportada != null)
                {
                    foreach (var item in listImportada)
                    {
                        if (
                             ((item.ExercicioSocial.NumeroSequencialExercicioSocial == 1 && ExisteExecicioSocial1 && dataUltimaInformacaoContabilNegocios.Selecionar(Convert.ToInt32(parametros[0].ToString()), item.ExercicioSocial.NumeroSequencialExercicioSocial) != null) ||
                             (item.ExercicioSocial.NumeroSequencialExercicioSocial == 2 && ExisteExecicioSocial2) ||
                             (item.ExercicioSocial.NumeroSequencialExercicioSocial == 3 && ExisteExecicioSocial3) ||
                             (item.ExercicioSocial.NumeroSequencialExercicioSocial == 4 && ExisteExecicioSocial4))
                        )
                        {
                            #region REMOVE REPETIDO
                            // Keeps the first of any class entries equal on all compared fields;
                            // the id is not compared. For example, two imported entries that
                            // differ only in id collapse into one.
                            List<InfoFinSelEspeClasAcao> listAux = new List<InfoFinSelEspeClasAcao>();

                            foreach (var item2 in item.Classes)
                            {
                                bool achou = false;
                                foreach (var item3 in listAux)
                                {
                                    if (item2.ClassificacaoAcao == item3.ClassificacaoAcao && item2.CodigoClassificacaoAcao == item3.CodigoClassificacaoAcao &&
                                        item2.CodigoDividendoDistribuido == item3.CodigoDividendoDistribuido && item2.CodigoEspecieAcao == item3.CodigoEspecieAcao &&
                                        item2.DataPagamentoDividendo == item3.DataPagamentoDividendo && item2.DescricaoDataPgtoDividendo == item3.DescricaoDataPgtoDividendo &&
                                        item2.DividendoDistribuido == item3.DividendoDistribuido && item2.EspecieAcao == item3.EspecieAcao &&
                                        item2.Montante == item3.Montante)
                                    {
                                        achou = true;
                                        break;
                                    }
                                }
                                if (!achou)
                                {
                                    listAux.Add(item2);
                                }
                            } 
                            #endregion

                            item.Classes.Clear();
                            item.Classes.AddRange(listAux);

                            list.Add(item);
                        }
                    }

                    // Runs only after every record has been filtered, so nothing is saved when
                    // deserialization or the exercise check throws.
                    Salvar(list, Convert.ToInt64(parametros[0].ToString()));
                }
                else
                {
                    // A file that deserializes to null is reported with this key.
                    throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        /// <summary>
        /// Replace-style import: deletes all records of the document first, then imports, so the
        /// file's contents replace what was stored.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (InfoFinSelDados da = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
            {
                da.Excluir(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Valida Sipef

        /// <summary>
        /// Reloads DicionarioInfo from the database, so unsaved edits in it are discarded. Returns
        /// one Validador per problem: no records, a date before the exercise start, a dividend
        /// total that differs from the class amounts, and exercises without data. Tags are built
        /// from the form's group code plus a field suffix.
        /// </summary>
        public override IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            List<Torvazo.Formularios.Entidades.Validador> validadorList = new List<Torvazo.Formularios.Entidades.Validador>();
            Torvazo.Formularios.Entidades.Validador validador = null;

            String codigoDadosGrupoQuadro = String.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            codigoDadosGrupoQuadro = arvoreGrupoQuadroCampoSubCampoNegocio.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioInformacoesFinanceirasSelecionadas");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(codigoDadosGrupoQuadro, _documento.NumeroSequencialDocumento);

            CarregarDicionario();

            InfoFinSel[] impactosList = new InfoFinSel[DicionarioInfo.Keys.Count];
            DicionarioInfo.Keys.CopyTo(impactosList, 0);

            // Each check throws and catches its exception immediately so that erro.Message
            // supplies the text stored in the entry.
            if (impactosList.Length == 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception erro)
                {
                    validador = new Torvazo.Formularios.Entidades.Validador();
                    validador.MensagemExcecao = erro.Message;
                    validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                    validador.TagCampo = codigoDadosGrupoQuadro;
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaCampo);
                    validadorList.Add(validador);
                }
            }

            #region INÍCIO - Verifica Datas

            DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            List<DatasExerciciosSociais> datasExerciciosSociaisList = datasExerciciosSociaisNegocios.Listar();

            // excSocialN: the document has exercise N; exercise 1 also requires a last-accounting
            // record. registroExcSocialN: a saved record exists for exercise N.
            bool excSocial1 = false;
            bool excSocial2 = false;
            bool excSocial3 = false;
            bool excSocial4 = false;

            bool registroExcSocial1 = false;
            bool registroExcSocial2 = false;
            bool registroExcSocial3 = false;
            bool registroExcSocial4 = false;

            foreach (DatasExerciciosSociais item in datasExerciciosSociaisList)
            {
                if (item.NumeroExercicioSocial == 1)
                {
                    DataUltimaInformacaoContabilNegocios neg = new DataUltimaInformacaoContabilNegocios();
                    if (neg.Selecionar(Convert.ToInt32(_documento.NumeroSequencialDocumento), item.NumeroExercicioSocial) != null)
                    {
                        excSocial1 = true;
                    }
                }
                else if (item.NumeroExercicioSocial == 2)
                {
                    excSocial2 = true;
                }
                else if (item.NumeroExercicioSocial == 3)
                {
                    excSocial3 = true;
                }
                else if (item.NumeroExercicioSocial == 4)
                {
                    excSocial4 = true;
                }
            }

            foreach (InfoFinSel infoFinSel in impactosList)
            {
                if (infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 1)
                {
                    registroExcSocial1 = true;
                }
                else if (infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 2)
                {
                    registroExcSocial2 = true;
                }
                else if (infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 3)
                {
                    registroExcSocial3 = true;
                }
                else if (infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 4)
                {
                    registroExcSocial4 = true;
                }

                // Sum of the class amounts for this record, compared below with its
                // DividendoDistribuido.
                decimal totalMontante = 0;

                try
                {
                    ValidarData(infoFinSel.DataAprovacaoRetencao, infoFinSel.ExercicioSocial.DataInicioExercicioSocial, infoFinSel.ExercicioSocial.DataFimExercicioSocial);
                }
                catch (Exception erro)
                {
                    validador = new Torvazo.Formularios.Entidades.Validador();
                    validador.MensagemExcecao = erro.Message;
                    validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                    // Suffix "7" tags the approval date field, "13" the dividend payment date and
                    // "5" the distributed dividend.
                    validador.TagCampo = codigoDadosGrupoQuadro + "7";
                    if (infoFinSel.DataAprovacaoRetencao == DateTime.MinValue)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaCampo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoSemFormatacao);
                    }
                    validadorList.Add(validador);
                }

                foreach (InfoFinSelEspeClasAcao infoFinSelEspeClasAcao in DicionarioInfo[infoFinSel])
                {
                    try
                    {
                        ValidarData(infoFinSelEspeClasAcao.DataPagamentoDividendo, infoFinSel.ExercicioSocial.DataInicioExercicioSocial, infoFinSel.ExercicioSocial.DataFimExercicioSocial);
                    }
                    catch (Exception erro)
                    {
                        validador = new Torvazo.Formularios.Entidades.Validador();
                        validador.MensagemExcecao = erro.Message;
                        validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                        validador.TagCampo = codigoDadosGrupoQuadro + "13";

                        if (infoFinSelEspeClasAcao.DataPagamentoDividendo == DateTime.MinValue)
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaCampo);
                        }
                        else
                        {
                            validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoSemFormatacao);
                        }
                        validadorList.Add(validador);
                    }

                    totalMontante += infoFinSelEspeClasAcao.Montante;
                }

                try
                {
                    // Requires exact decimal equality: for example, a dividend of 100.00 with
                    // class amounts 60.00 and 39.99 gives a total of 99.99, which throws.
                    ValidarDividendoDistribuidoTotal(infoFinSel.DividendoDistribuido, totalMontante);
                }
                catch (Exception erro)
                {
                    validador = new Torvazo.Formularios.Entidades.Validador();
                    DateTime dataFimExercSocialReal = DateTime.MinValue;
                    dataFimExercSocialReal = infoFinSel.ExercicioSocial.DataFimExercicioSocial;

                    if (infoFinSel.ExercicioSocial.NumeroSequencialExercicioSocial == 1)
                    {
                        using (DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento), 1))
                        {
                            // For exercise 1, the date shown in the message comes from the last
                            // accounting information instead of the exercise's own end date.
                            dataFimExercSocialReal = dataUltimaInformacaoContabilNegocios.RetornarDataFim();
                        }
                    }
                    // The message key is translated before the exercise end date is appended in
                    // dd/MM/yyyy form.
                    validador.MensagemExcecao = string.Format("{0} - Ex. Social: {1}", LiteralTraduzida(erro.Message).DescricaoLiteral, dataFimExercSocialReal.ToString("dd/MM/yyyy"));
                    validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                    validador.TagCampo = codigoDadosGrupoQuadro + "5";
                    if (infoFinSel.DividendoDistribuido == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaCampo);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoSemFormatacao);
                    }
                    validadorList.Add(validador);
                }
            }

            // Exercises the document does not have count as filled, so they never trigger the
            // missing-data checks below.
            if (!excSocial1)
            {
                registroExcSocial1 = true;
            }
            if (!excSocial2)
            {
                registroExcSocial2 = true;
            }
            if (!excSocial3)
            {
                registroExcSocial3 = true;
            }
            if (!excSocial4)
            {
                registroExcSocial4 = true;
            }
            

            // When exercise 1 exists, its missing data is reported with the type from
            // RetornaExcecao; gaps in 2 to 4 become warnings. Without exercise 1, exercise 2 takes
            // that role and gaps in 3 or 4 are warnings. For example, with exercises 1 to 3 and
            // records only for 1 and 2, a single warning is added.
            if (excSocial1)
            {
                if (!registroExcSocial1)
                {
                    try
                    {
                        throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                    }
                    catch (Exception erro)
                    {
                        validador = new Torvazo.Formularios.Entidades.Validador();
                        validador.TagCampo = codigoDadosGrupoQuadro;
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaCampo);
                        validador.MensagemExcecao = erro.Message;
                        validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                        validadorList.Add(validador);
                    }
                }
                else
                {
                    if (!registroExcSocial2 || !registroExcSocial3 || !registroExcSocial4)
                    {
                        try
                        {
                            throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                        }
                        catch (Exception erro)
                        {
                            validador = new Torvazo.Formularios.Entidades.Validador();
                            validador.TagCampo = codigoDadosGrupoQuadro;
                            validador.TipoExcecao = TipodeExcecao.Aviso;
                            validador.MensagemExcecao = erro.Message;
                            validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                            validadorList.Add(validador);
                        }
                    }
                }
            }
            else
            {
                if (!registroExcSocial2)
                {
                    try
                    {
                        throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                    }
                    catch (Exception erro)
                    {
                        validador = new Torvazo.Formularios.Entidades.Validador();
                        validador.TagCampo = codigoDadosGrupoQuadro;
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.AusenciaCampo);
                        validador.MensagemExcecao = erro.Message;
                        validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                        validadorList.Add(validador);
                    }
                }
                else
                {
                    if (!registroExcSocial3 || !registroExcSocial4)
                    {
                        try
                        {
                            throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                        }
                        catch (Exception erro)
                        {
                            validador = new Torvazo.Formularios.Entidades.Validador();
                            validador.TagCampo = codigoDadosGrupoQuadro;
                            validador.TipoExcecao = TipodeExcecao.Aviso;
                            validador.MensagemExcecao = erro.Message;
                            validador.OrigemExcecao = "Informações Financeiras Selecionadas";
                            validadorList.Add(validador);
                        }
                    }
                }
            }

            #endregion

            return validadorList;
        }

        #endregion

        /// <summary>
        /// Passes through to the data layer; the using block disposes the data object after the
        /// count returns.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (InfoFinSelDados da = new InfoFinSelDados(Database, ASSINATURA_INFO_FIN_SEL))
                {
                    return da.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Exact comparison; any difference, including between two zero-like values that are not
        /// equal, raises MONTANTE_DIFERENTE_TOTAL_DIVIDENDO_DISTRIBUIDO.
        /// </summary>
        private void ValidarDividendoDistribuidoTotal(decimal dividendoDistribuidoTotal, decimal totalMontante)
        {
            if(dividendoDistribuidoTotal != totalMontante)
            {
                throw new ValorInvalidoExcecao("MONTANTE_DIFERENTE_TOTAL_DIVIDENDO_DISTRIBUIDO");
            }
        }

        /// <summary>
        /// Starts from a new empty dictionary and adds one key per record returned by Listar().
        /// </summary>
        private void CarregarDicionario()
        {
            DicionarioInfo = new Dictionary<InfoFinSel, BindingList<InfoFinSelEspeClasAcao>>();

            IList<InfoFinSel> infoset = Listar();

            foreach (InfoFinSel item in infoset)
            {
                this.PopularDicionario(item);
            }
        }

        /// <summary>
        /// Dictionary.Add throws if an equal key is already present.
        /// </summary>
        private void PopularDicionario(InfoFinSel info)
        {
            DicionarioInfo.Add(info, new BindingList<InfoFinSelEspeClasAcao>());

            PopularBindingList(info);
        }

        /// <summary>
        /// Fills the binding list through the constructor-bound helper, using the record's exercise
        /// number. This is a separate collection from the record's own Classes list filled by
        /// Listar().
        /// </summary>
        private void PopularBindingList(Torvazo.Formularios.Entidades.InfoFinSel info)
        {
            if (DicionarioInfo[info] == null)
            {
                DicionarioInfo[info] = new BindingList<InfoFinSelEspeClasAcao>();
            }

            IList<InfoFinSelEspeClasAcao> InfoFinSelEspeClasAcaoList = ListarInfoFinSelEspeClasAcao(info.ExercicioSocial.NumeroSequencialExercicioSocial); ;

            if (InfoFinSelEspeClasAcaoList.Count > 0)
            {
                foreach (InfoFinSelEspeClasAcao item in InfoFinSelEspeClasAcaoList)
                {
                    DicionarioInfo[info].Add(item);
                }
            }
        }
    }
}
