/*
 * Holds the start and end dates of up to four consecutive periods of one document, numbered 1 for
 * the latest through 4 for the earliest, and moves them between text input, the data layer and an
 * XML file. The numbered constructor, ListarDatas and ImportarXml fill eight date fields from
 * DatasExerciciosSociais records by their NumeroExercicioSocial. The Atribuir methods parse user
 * text and check each period against its neighbour, and Salvar writes the fields back through
 * DatasExerciciosSociaisDados. A field at DateTime.MinValue means the date is not set, and that
 * value decides both the checks and which rows are saved or deleted. Each call that reaches
 * DatasExerciciosSociaisDados creates its own instance with the document number and disposes it
 * before returning.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// The class is serializable and keeps its edited dates in fields between calls. Dates typed
    /// through the Atribuir methods live only in those fields until Salvar writes them.
    /// </summary>
    [Serializable]
    public class DatasExerciciosSociaisNegocios : NegociosBase
    {
        /// <summary>
        /// Passed unchanged, together with Database and the document number, to every
        /// DatasExerciciosSociaisDados constructor in this class.
        /// </summary>
        private const string ASSINATURA = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// ExportarXml and ImportarXml both join this name to the given folder with a single
        /// backslash, so a folder "saida" becomes "saida\DatasExerciciosSociais.xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DatasExerciciosSociais.xml";

        /// <summary>
        /// Document number for every data-layer call that takes no explicit number. ImportarXml
        /// overwrites it with the number in its first parameter.
        /// </summary>
        private int _numeroSequencialDocumento;
        private bool _houveAlteracao = false;
        /// <summary>
        /// While true, every Atribuir method returns at once, without parsing, validating or
        /// storing anything.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Records as returned by Listar, or as appended by ImportarXml. Salvar reads
        /// ObservacaoDividas from this list by position, and ExportarXml serializes it.
        /// </summary>
        private List<DatasExerciciosSociais> _datasExercicioSociais;
        /// <summary>
        /// One start/end pair for each period number from 1 to 4. A field left at its default,
        /// DateTime.MinValue, counts as not set wherever Salvar and the Atribuir checks test it.
        /// </summary>
        private DateTime _dataInicioEmCurso;
        private DateTime _dataFimEmCurso;
        private DateTime _dataInicioUltimo;
        private DateTime _dataFimUltimo;
        private DateTime _dataInicioPenultimo;
        private DateTime _dataFimPenultimo;
        private DateTime _dataInicioAntepenultimo;
        private DateTime _dataFimAntepenultimo;

        #region Construtor

        /// <summary>
        /// Copies each saved record's dates into the pair for its NumeroExercicioSocial. A record
        /// numbered outside 1 to 4 stays in the list but fills no field. If a number appears twice,
        /// the later record's dates win.
        /// </summary>
        public DatasExerciciosSociaisNegocios(int numeroSequencialDocumento)
        {
            // This assignment must come before Listar, because Listar builds its data object from
            // NumeroSequencialDocumento.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _datasExercicioSociais = Listar();
            foreach (DatasExerciciosSociais data in _datasExercicioSociais)
            {
                switch (data.NumeroExercicioSocial)
                {
                    case 1:
                        _dataInicioEmCurso = data.DtInicioExercicio;
                        _dataFimEmCurso = data.DtFimExercicio;
                        break;
                    case 2:
                        _dataInicioUltimo = data.DtInicioExercicio;
                        _dataFimUltimo = data.DtFimExercicio;
                        break;
                    case 3:
                        _dataInicioPenultimo = data.DtInicioExercicio;
                        _dataFimPenultimo = data.DtFimExercicio;
                        break;
                    case 4:
                        _dataInicioAntepenultimo = data.DtInicioExercicio;
                        _dataFimAntepenultimo = data.DtFimExercicio;
                        break;
                }
            }
        }

        /// <summary>
        /// Starts with an empty list and all dates at MinValue. ImportarXml appends to this list,
        /// so the list must not be null.
        /// </summary>
        public DatasExerciciosSociaisNegocios()
        {
            _datasExercicioSociais = new List<DatasExerciciosSociais>();
        }

        #endregion

        #region Propriedades

        public int NumeroSequencialDocumento
        {
            set { _numeroSequencialDocumento = value; }
            get { return _numeroSequencialDocumento; }
        }

        /// <summary>
        /// Only stored and exposed here; no method of this class reads or sets it.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Hands the whole dictionary to the data layer with true as the first argument.
        /// AtualizarDatasExerciciosSociais makes the same call with false and, unlike this method,
        /// then calls AtualizarPendenciaDocumento.
        /// </summary>
        public void SalvaDatasExerciciosSociais(Dictionary<int, DatasExerciciosSociais> lstDtsExerciciosSociais)
        {
            using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
            {
                datasExerciciosSociaisDados.SalvaDatasExerciciosSociais(true, lstDtsExerciciosSociais);
            }
        }

        /// <summary>
        /// Método salvar às informações do exercício sociais no banco de dados.
        /// </summary>
        /// <param name="datas">Entidade do exercício social.</param>   
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>   
        public void Salvar(DatasExerciciosSociais datas, long numeroSequencialDocumento)
        {
            // The data object is built with the instance's NumeroSequencialDocumento. The saved
            // row and the AtualizarPendenciaDocumento call that follows use the
            // numeroSequencialDocumento argument instead, and the two numbers can differ.
            using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
            {
                datasExerciciosSociaisDados.Salvar(datas, numeroSequencialDocumento);
            }

            AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
        }

        /// <summary>
        /// Deletes one period row and then runs the same pending update as the save methods. It has
        /// the same split as Salvar(datas, numero): the instance number builds the data object,
        /// while the argument picks the row and the update.
        /// </summary>
        public void DeletarExSocial(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
            {
                datasExerciciosSociaisDados.DeletarExSocial(numeroSequencialDocumento, numeroExercicioSocial);
            }

            AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
        }

        /// <summary>
        /// Método salvar às informações do exercício sociais no banco de dados.       
        /// </summary>
        public void Salvar()
        {
            // Writes the fields as a chain: period 1 only when its start is set, then 2 only after
            // 1, 3 only after 2 and 4 only after 3. A set start in a later period is therefore
            // ignored when an earlier one is MinValue. Only start dates are tested, so an end of
            // MinValue is saved as it is.
            try
            {
                using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
                {
                    // These flags are decided inside the chain and acted on after it, so any
                    // deletes run only after all saves on the same data object have finished.
                    bool deletarExSocPenul = false;
                    bool deletarExSocAntePenul = false;

                    datasExerciciosSociaisDados.NumeroSequencialDocumento = NumeroSequencialDocumento;

                    {
                        if (_dataInicioEmCurso != DateTime.MinValue)
                        {
                            // Each period entity is built from the fields with its fixed number,
                            // from 1 to 4.
                            DatasExerciciosSociais dataExercicio = new DatasExerciciosSociais(1, _dataInicioEmCurso, _dataFimEmCurso);

                            if (_datasExercicioSociais != null)
                            {
                                // The debt note comes from the list entry at the same position
                                // (index 0 for period 1, up to index 3 for period 4), not from a
                                // lookup by NumeroExercicioSocial. When the list is shorter, the
                                // note stays as the new entity sets it.
                                if (_datasExercicioSociais.Count >= 1)
                                    dataExercicio.ObservacaoDividas = _datasExercicioSociais[0].ObservacaoDividas;
                            }

                            datasExerciciosSociaisDados.DataExercicioSocial = dataExercicio;
                            datasExerciciosSociaisDados.Salvar();

                            if (_dataInicioUltimo != DateTime.MinValue)
                            {
                                dataExercicio = new DatasExerciciosSociais(2, _dataInicioUltimo, _dataFimUltimo);

                                if (_datasExercicioSociais != null)
                                {
                                    if (_datasExercicioSociais.Count >= 2)
                                        dataExercicio.ObservacaoDividas = _datasExercicioSociais[1].ObservacaoDividas;
                                }

                                datasExerciciosSociaisDados.DataExercicioSocial = dataExercicio;
                                datasExerciciosSociaisDados.Salvar();

                                if (_dataInicioPenultimo != DateTime.MinValue)
                                {
                                    dataExercicio = new DatasExerciciosSociais(3, _dataInicioPenultimo, _dataFimPenultimo);

                                    if (_datasExercicioSociais != null)
                                    {
                                        if (_datasExercicioSociais.Count >= 3)
                                            dataExercicio.ObservacaoDividas = _datasExercicioSociais[2].ObservacaoDividas;
                                    }

                                    datasExerciciosSociaisDados.DataExercicioSocial = dataExercicio;
                                    datasExerciciosSociaisDados.Salvar();

                                    // If period 3 is set but period 4 has no start, row 4 is
                                    // marked for deletion.
                                    if (_dataInicioAntepenultimo != DateTime.MinValue)
                                    {
                                        dataExercicio = new DatasExerciciosSociais(4, _dataInicioAntepenultimo, _dataFimAntepenultimo);

                                        if (_datasExercicioSociais != null)
                                        {
                                            if (_datasExercicioSociais.Count >= 4)
                                                dataExercicio.ObservacaoDividas = _datasExercicioSociais[3].ObservacaoDividas;
                                        }

                                        datasExerciciosSociaisDados.DataExercicioSocial = dataExercicio;
                                        datasExerciciosSociaisDados.Salvar();
                                    }
                                    else
                                        deletarExSocAntePenul = true;
                                }
                                else
                                {
                                    // If period 3 has no start, row 3 is deleted, and row 4 is
                                    // deleted too when its start is also unset. A set period 4
                                    // behind an unset period 3 is neither saved nor deleted.
                                    deletarExSocPenul = true;

                                    if (_dataInicioAntepenultimo == DateTime.MinValue)
                                        deletarExSocAntePenul = true;
                                }
                            }
                        }
                    }

                    // Deletes use the instance number. When period 1 or period 2 is unset, neither
                    // flag gets set, so no row is deleted.
                    if (deletarExSocPenul)
                        datasExerciciosSociaisDados.DeletarExSocial(NumeroSequencialDocumento, 3);

                    if (deletarExSocAntePenul)
                        datasExerciciosSociaisDados.DeletarExSocial(NumeroSequencialDocumento, 4);
                }

                // Runs after the data object is disposed, even when no period was written at all.
                AtualizarPendenciaDocumento(true, false, NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Passes the entity and the Documento straight to the data layer. ImportarXml calls this
        /// once for each record in the list, after Salvar.
        /// </summary>
        public void AtualizarObservacaoDividas(DatasExerciciosSociais data, Documento doc)
        {
            try
            {
                using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
                {
                    datasExerciciosSociaisDados.AtualizarObservacaoDividas(data, doc);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Método listar as datas de exercício social.
        /// </summary>
        public void ListarDatasExerciciosSociais()
        {
            // The data layer's result, if any, is not kept, and no field of this object changes.
            using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
            {
                datasExerciciosSociaisDados.ListarExerciciosSociais();
            }
        }

        /// <summary>
        /// Reads all period records for NumeroSequencialDocumento. The constructor, ListarDatas and
        /// RetornarObservacaoExercicioSocial each call it, so each of them queries the data layer
        /// again.
        /// </summary>
        public List<DatasExerciciosSociais> Listar()
        {
            using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
            {
                return datasExerciciosSociaisDados.Listar();
            }
        }

        /// <summary>
        /// Refreshes the date fields from a new Listar call using the constructor's mapping, but
        /// leaves _datasExercicioSociais as it was. A period with no record keeps its earlier field
        /// values rather than being reset to MinValue.
        /// </summary>
        public void ListarDatas()
        {
            foreach (DatasExerciciosSociais datasExerciciosSociais in Listar())
            {
                if (datasExerciciosSociais.NumeroExercicioSocial == 1)
                {
                    _dataInicioEmCurso = datasExerciciosSociais.DtInicioExercicio;
                    _dataFimEmCurso = datasExerciciosSociais.DtFimExercicio;
                }

                if (datasExerciciosSociais.NumeroExercicioSocial == 2)
                {
                    _dataInicioUltimo = datasExerciciosSociais.DtInicioExercicio;
                    _dataFimUltimo = datasExerciciosSociais.DtFimExercicio;
                }

                if (datasExerciciosSociais.NumeroExercicioSocial == 3)
                {
                    _dataInicioPenultimo = datasExerciciosSociais.DtInicioExercicio;
                    _dataFimPenultimo = datasExerciciosSociais.DtFimExercicio;
                }

                if (datasExerciciosSociais.NumeroExercicioSocial == 4)
                {
                    _dataInicioAntepenultimo = datasExerciciosSociais.DtInicioExercicio;
                    _dataFimAntepenultimo = datasExerciciosSociais.DtFimExercicio;
                }
            }
        }

        public void AtualizarDatasExerciciosSociais(Dictionary<int, DatasExerciciosSociais> lstDtsExerciciosSociais)
        {
            using (DatasExerciciosSociaisDados datasExerciciosSociaisDados = new DatasExerciciosSociaisDados(Database, ASSINATURA, NumeroSequencialDocumento))
            {
                datasExerciciosSociaisDados.SalvaDatasExerciciosSociais(false, lstDtsExerciciosSociais);
            }

            AtualizarPendenciaDocumento(true, false, NumeroSequencialDocumento);
        }

        /// <summary>
        /// Checks only the first three entries, in the order the Keys collection yields them, and
        /// treats them as periods 1, 2 and 3 whatever the key values are. A fourth entry is not
        /// compared. It returns false with numSequenciaInvalido set to the first failed rule (1 to
        /// 6), or true when all six rules hold.
        /// </summary>
        public bool VerificaDatasExerciciosSociais(Dictionary<int, DatasExerciciosSociais> lstDatasExerciciosSociais, DateTime dataDocumento, out int numSequenciaInvalido)
        {
            bool isDtValida = true;
            int[] chavesExSoc = null;
            numSequenciaInvalido = 0;

            // With fewer than three keys the result is false and numSequenciaInvalido stays 0.
            if (lstDatasExerciciosSociais.Keys.Count >= 3)
            {
                chavesExSoc = new int[lstDatasExerciciosSociais.Keys.Count];

                lstDatasExerciciosSociais.Keys.CopyTo(chavesExSoc, 0);

                //Data início do exercício corrente
                {
                    // Example with a first entry of 01/01/2023 to 31/12/2023: a document dated
                    // 15/03/2024 passes rules 1 and 2. A document dated 31/12/2023 fails rule 2
                    // with code 2, because the end must be strictly earlier than the document
                    // date.
                    if (!(lstDatasExerciciosSociais[chavesExSoc[0]].DtInicioExercicio < dataDocumento))
                    {
                        numSequenciaInvalido = 1;
                        return false;
                    }
                }

                //Data fim do exercício corrente
                {
                    // Rule 2 also needs the end to be strictly after the start, so a period
                    // starting and ending on the same day fails with code 2.
                    if (!(lstDatasExerciciosSociais[chavesExSoc[0]].DtFimExercicio < dataDocumento) ||
                        !(lstDatasExerciciosSociais[chavesExSoc[0]].DtFimExercicio > lstDatasExerciciosSociais[chavesExSoc[0]].DtInicioExercicio))
                    {
                        numSequenciaInvalido = 2;
                        return false;
                    }
                }

                //Data início do último exercício social
                {
                    // Rule 3 compares the second entry's start with the first entry's end date.
                    // For example, a second entry of 01/01/2022 to 31/12/2022 against a first
                    // period ending 31/12/2023 passes rules 3 and 4.
                    if (!(lstDatasExerciciosSociais[chavesExSoc[1]].DtInicioExercicio < lstDatasExerciciosSociais[chavesExSoc[0]].DtFimExercicio))
                    {
                        numSequenciaInvalido = 3;
                        return false;
                    }
                }

                //Data fim do último exercício social
                {
                    // Rule 4 needs the second end to be strictly before the first end and strictly
                    // after its own start. Equal start and end dates fail with code 4.
                    if (!(lstDatasExerciciosSociais[chavesExSoc[1]].DtFimExercicio < lstDatasExerciciosSociais[chavesExSoc[0]].DtFimExercicio) ||
                        !(lstDatasExerciciosSociais[chavesExSoc[1]].DtFimExercicio > lstDatasExerciciosSociais[chavesExSoc[1]].DtInicioExercicio))
                    {
                        numSequenciaInvalido = 4;
                        return false;
                    }
                }

                //Data início do penúltimo exercício social
                {
                    // Rules 5 and 6 repeat the pattern one step back, comparing the third entry
                    // with the second entry's end date.
                    if (!(lstDatasExerciciosSociais[chavesExSoc[2]].DtInicioExercicio < lstDatasExerciciosSociais[chavesExSoc[1]].DtFimExercicio))
                    {
                        numSequenciaInvalido = 5;
                        return false;
                    }
                }

                //Data fim do penúltimo exercício social
                {
                    if (!(lstDatasExerciciosSociais[chavesExSoc[2]].DtFimExercicio < lstDatasExerciciosSociais[chavesExSoc[1]].DtFimExercicio) ||
                        !(lstDatasExerciciosSociais[chavesExSoc[2]].DtFimExercicio > lstDatasExerciciosSociais[chavesExSoc[2]].DtInicioExercicio))
                    {
                        numSequenciaInvalido = 6;
                        return false;
                    }
                }
            }
            else
            {
                isDtValida = false;
            }

            // Reached as true only when at least three entries passed all six rules; every failure
            // returns earlier.
            return isDtValida;
        }

        /// <summary>
        /// Método atribui a data início.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataInicioEmCurso(string _data)
        {
            // The start of period 1 is required. It is not compared with any other field, and the
            // field changes only when parsing succeeds; a rejected value leaves the old date in
            // place.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                // Slashes are removed before the emptiness test, so a masked empty input such as "
                // /  /    " throws the OBRIGATORIA key. Any other text must parse under
                // Idioma.Cultura, or the INVALIDA key is thrown. A null argument throws
                // NullReferenceException at Replace.
                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_INICIO_EM_CURSO_INVALIDA");
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_EM_CURSO_OBRIGATORIA");
                }

                _dataInicioEmCurso = data;
            }
        }

        /// <summary>
        /// Método atribui a data fim.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataFimEmCurso(string _data)
        {
            // The end of period 1 is required and only needs to parse. It is compared later, when
            // AtribuirDataInicioUltimo and AtribuirDataFimUltimo run.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_EM_CURSO_INVALIDA");
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_FIM_EM_CURSO_OBRIGATORIA");
                }

                _dataFimEmCurso = data;
            }
        }

        /// <summary>
        /// Método atribui a data início.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataInicioUltimo(string _data)
        {
            // The start of period 2 is required and must be strictly before period 1's current
            // end. While _dataFimEmCurso is still MinValue, every parsed date fails here, so
            // period 1's end has to be assigned first.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_INICIO_ULTIMO_INVALIDA");
                    }

                    if (data >= _dataFimEmCurso)
                        throw new ValorInvalidoExcecao("DATA_ULTIMO_MAIOR_INTERVALO_EM_CURSO");
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_ULTIMO_OBRIGATORIA");
                }

                _dataInicioUltimo = data;

                // Also publishes the value to a static field of DocumentoNegocios, so code using
                // that class sees it, not only this instance.
                DocumentoNegocios._dtIniUltExSocial = data;
            }
        }

        /// <summary>
        /// Método atribui a data fim.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataFimUltimo(string _data)
        {
            // The end of period 2 is required. Unlike the start, it is stored and published before
            // any check runs, so a value that later fails remains in _dataFimUltimo and in
            // DocumentoNegocios._dtFimUltExSocial.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_ULTIMO_INVALIDA");
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("DATA_FIM_ULTIMO_OBRIGATORIA");
                }

                _dataFimUltimo = data;

                DocumentoNegocios._dtFimUltExSocial = data;

                // Derives period 1's start as the following day, so an end of 31/12/2023 gives
                // 01/01/2024. It formats that date with ToShortDateString and parses it back
                // through AtribuirDataInicioEmCurso. This overwrites any start already typed for
                // period 1.
                AtribuirDataInicioEmCurso(data.AddDays(1).ToShortDateString());

                /* Realiza verificação das datas se for desconhecida */
                if (_dataFimUltimo != DateTime.MinValue)
                {
                    // A start equal to the end is accepted only while periods 3 and 4 have no
                    // start. Otherwise it throws DATA_FIM_ULTIMO_INVALIDA.
                    if (_dataFimUltimo == _dataInicioUltimo)
                    {
                        if (_dataInicioPenultimo != DateTime.MinValue || _dataInicioAntepenultimo != DateTime.MinValue)
                            throw new ValorInvalidoExcecao("DATA_FIM_ULTIMO_INVALIDA");
                    }
                    else
                    {
                        // Otherwise the end must be strictly after period 2's start, and strictly
                        // before both period 1's end and its newly derived start.
                        if (_dataFimUltimo <= _dataInicioUltimo)
                            throw new ValorInvalidoExcecao("DATA_FINAL_ULTIMO_MENOR_DATA_INICIAL");

                        if (_dataFimUltimo >= _dataFimEmCurso || _dataFimUltimo >= _dataInicioEmCurso)
                            throw new ValorInvalidoExcecao("DATA_ULTIMO_MAIOR_INTERVALO_EM_CURSO");
                    }
                }
            }
        }

        /// <summary>
        /// Método atribui a data início.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataInicioPenultimo(string _data)
        {
            // Periods 3 and 4 are optional. Empty or masked-empty input skips every check and
            // clears the field to MinValue.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                        // The field is set before the ordering check, so a date that then fails
                        // the check stays stored. A parse failure leaves the earlier value.
                        _dataInicioPenultimo = data;
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_INICIO_PENULTIMO_INVALIDA");
                    }

                    // Ordering applies once period 2 has any date: the start must be before both
                    // period 2's end and its start. With period 2 from 01/01/2022 to 31/12/2022,
                    // 01/01/2022 is rejected and 01/01/2021 is accepted. If period 2 has only an
                    // end, its MinValue start makes every date fail.
                    if (_dataFimUltimo != DateTime.MinValue || _dataInicioUltimo != DateTime.MinValue)
                    {
                        if (_dataInicioPenultimo >= _dataFimUltimo || _dataInicioPenultimo >= _dataInicioUltimo)
                            throw new ValorInvalidoExcecao("DATA_PENULTIMO_MAIOR_INTERVALO_ULTIMO");
                    }
                }

                _dataInicioPenultimo = data;
            }
        }

        /// <summary>
        /// Método atribui a data fim.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataFimPenultimo(string _data)
        {
            // Empty input stores MinValue and skips the start/end comparison. The field is
            // assigned before the checks, so a rejected end stays stored.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_PENULTIMO_INVALIDA");
                    }
                }

                _dataFimPenultimo = data;

                if (_dataFimPenultimo != DateTime.MinValue)
                {
                    // A set end must be strictly after period 3's start. While that start is
                    // MinValue, any set end passes this check.
                    if (_dataFimPenultimo <= _dataInicioPenultimo)
                        throw new ValorInvalidoExcecao("DATA_FINAL_PENULTIMO_MENOR_DATA_INICIAL");
                }

                // The end must also be before period 2's start, so periods 3 and 2 cannot share a
                // day. If period 2 starts on 01/01/2022, 31/12/2021 is accepted and 01/01/2022 is
                // rejected.
                if (_dataFimUltimo != DateTime.MinValue || _dataInicioUltimo != DateTime.MinValue)
                {
                    if (_dataFimPenultimo >= _dataFimUltimo || _dataFimPenultimo >= _dataInicioUltimo)
                        throw new ValorInvalidoExcecao("DATA_PENULTIMO_MAIOR_INTERVALO_ULTIMO");
                }
            }
        }

        /// <summary>
        /// Método atribui a data início.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataInicioAntepenultimo(string _data)
        {
            // Empty input stores MinValue. Otherwise the parsed date is stored before the check,
            // so a rejected start remains in the field.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_INICIO_ANTEPENULTIMO_INVALIDA");
                    }
                }

                _dataInicioAntepenultimo = data;

                // Compared with period 3 the same way period 3's start is compared with period 2.
                // If period 3 has only one of its dates set, the MinValue in the other makes every
                // date fail.
                if (_dataFimPenultimo != DateTime.MinValue || _dataInicioPenultimo != DateTime.MinValue)
                {
                    if (_dataInicioAntepenultimo >= _dataFimPenultimo || _dataInicioAntepenultimo >= _dataInicioPenultimo)
                        throw new ValorInvalidoExcecao("DATA_ANTEPENULTIMO_MAIOR_INTERVALO_PENULTIMO");
                }
            }
        }

        /// <summary>
        /// Método atribui a data fim.
        /// </summary>
        /// <param name="_data">Data informada.</param> 
        public void AtribuirDataFimAntepenultimo(string _data)
        {
            // Empty input stores MinValue. A rejected end stays stored, because assignment comes
            // before the checks.
            if (!_carregamentoInicial)
            {
                DateTime data = new DateTime();

                if (!String.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    try
                    {
                        data = DateTime.Parse(_data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_ANTEPENULTIMO_INVALIDA");
                    }
                }

                _dataFimAntepenultimo = data;

                if (_dataFimAntepenultimo != DateTime.MinValue)
                {
                    if (_dataFimAntepenultimo <= _dataInicioAntepenultimo)
                        throw new ValorInvalidoExcecao("DATA_FINAL_ANTEPENULTIMO_MENOR_DATA_INICIAL");
                }

                // The end must fall strictly before period 3's start, so periods 4 and 3 cannot
                // share a day.
                if (_dataFimPenultimo != DateTime.MinValue || _dataInicioPenultimo != DateTime.MinValue)
                {
                    if (_dataFimAntepenultimo >= _dataFimPenultimo || _dataFimAntepenultimo >= _dataInicioPenultimo)
                        throw new ValorInvalidoExcecao("DATA_ANTEPENULTIMO_MAIOR_INTERVALO_PENULTIMO");
                }
            }
        }

        /// <summary>
        /// Método retornar a data sob formação em curso.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataInicioEmCurso()
        {
            // Returns the stored field as it is; DateTime.MinValue means the date was never set or
            // was cleared.
            return _dataInicioEmCurso;
        }

        /// <summary>
        /// Método retornar a data sob formação em curso.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataTerminoEmCurso()
        {
            return _dataFimEmCurso;
        }

        /// <summary>
        /// Método retornar a data do último exercício social.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataInicioUltimoExSo()
        {
            return _dataInicioUltimo;
        }

        /// <summary>
        /// Método retornar a data do último exercício social.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataTerminoUltimoExSo()
        {
            return _dataFimUltimo;
        }

        /// <summary>
        /// Método retornar a data do penúltimo exercício social.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataInicioPenultimoExSo()
        {
            return _dataInicioPenultimo;
        }

        /// <summary>
        /// Método retornar a data do penúltimo exercício social.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataTerminoPenultimoExSo()
        {
            return _dataFimPenultimo;
        }

        /// <summary>
        /// Método retornar a data do antepenúltimo exercício social.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataInicioAntePenultimoExSo()
        {
            return _dataInicioAntepenultimo;
        }

        /// <summary>
        /// Método retornar a data do antepenúltimo exercício social.
        /// </summary>
        /// <returns>Retorna uma DateTime.</returns>
        public DateTime RetornarDataTerminoAntePenultimoExSo()
        {
            return _dataFimAntepenultimo;
        }

        public int RetornarNumeroExercicioSocialEmCurso()
        {
            // Always 1, the number under which period 1's dates are mapped throughout this class.
            int retorno = 1;

            return retorno;
        }

        /// <summary>
        /// Searches a fresh Listar result, not _datasExercicioSociais, and returns the note of the
        /// first record with the given number. If none matches, it returns an empty string.
        /// </summary>
        public string RetornarObservacaoExercicioSocial(int cod)
        {
            string retorno = String.Empty;

            foreach (DatasExerciciosSociais datasExerciciosSociais in Listar())
            {
                if (datasExerciciosSociais.NumeroExercicioSocial == cod)
                {
                    retorno = datasExerciciosSociais.ObservacaoDividas;
                    break;
                }
            }

            return retorno;
        }
        #endregion

        #region IExportacaoImportacao Members

        /// <summary>
        /// Serializes a copy of the loaded records; when _datasExercicioSociais is null, no file is
        /// written. The date fields are not exported, so dates changed through the Atribuir methods
        /// appear in the file only after they are saved and reloaded.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            if (_datasExercicioSociais != null)
            {
                List<DatasExerciciosSociais> listaExerciciosSociaisExportar = new List<DatasExerciciosSociais>();

                foreach (DatasExerciciosSociais datasExerciciosSociais in _datasExercicioSociais)
                {
                    listaExerciciosSociaisExportar.Add(datasExerciciosSociais);
                }

                Serializador.SerializarXml(listaExerciciosSociaisExportar, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            // parametros[0] must hold the document number as text convertible to int, or the
            // method throws before the file is read. This local shadows the
            // NumeroSequencialDocumento property inside the method.
            int NumeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            Documento documentoBD = new Documento();
            DocumentoNegocios DocN = new DocumentoNegocios();

            // carregar documento com referente ao número sequencial
            documentoBD = DocN.Selecionar(System.Convert.ToInt64(NumeroSequencialDocumento));
            // When the file does not exist, the method returns null without changing any field.
            // The Documento lookup above has already run by then.
            List<DatasExerciciosSociais> listaDatasExerciciosSociaisPP = null;

            try
            {

                if (File.Exists(caminhoArquivo))
                {
                    // A null result throws OBJETO_DESERIALIZADO_VAZIO. An empty list is not null,
                    // so it goes straight to Salvar with the fields as they are.
                    listaDatasExerciciosSociaisPP = Serializador.DeserializarXml<List<DatasExerciciosSociais>>(caminhoArquivo);

                    if (listaDatasExerciciosSociaisPP != null)
                    {
                        foreach (DatasExerciciosSociais datasExerciciosSociaisPP in listaDatasExerciciosSociaisPP)
                        {
                            // Set inside the loop so that Salvar below, which reads
                            // NumeroSequencialDocumento, writes to the imported document. With an
                            // empty list, the field keeps its earlier value.
                            _numeroSequencialDocumento = NumeroSequencialDocumento;

                            // Records are appended to whatever the list already held. Since Salvar
                            // takes ObservacaoDividas by position, the file order decides which
                            // note goes to which period.
                            _datasExercicioSociais.Add(datasExerciciosSociaisPP);

                            switch (datasExerciciosSociaisPP.NumeroExercicioSocial)
                            {
                                case 1:
                                    _dataInicioEmCurso = datasExerciciosSociaisPP.DtInicioExercicio;
                                    _dataFimEmCurso = datasExerciciosSociaisPP.DtFimExercicio;
                                    break;
                                case 2:
                                    _dataInicioUltimo = datasExerciciosSociaisPP.DtInicioExercicio;
                                    _dataFimUltimo = datasExerciciosSociaisPP.DtFimExercicio;
                                    break;
                                case 3:
                                    _dataInicioPenultimo = datasExerciciosSociaisPP.DtInicioExercicio;
                                    _dataFimPenultimo = datasExerciciosSociaisPP.DtFimExercicio;
                                    break;
                                case 4:
                                    _dataInicioAntepenultimo = datasExerciciosSociaisPP.DtInicioExercicio;
                                    _dataFimAntepenultimo = datasExerciciosSociaisPP.DtFimExercicio;
                                    break;
                            }
                        }

                        // Must follow the loop, because it saves the fields just filled. It also
                        // deletes rows 3 or 4 when their start field is still unset.
                        Salvar();

                        // Afterwards, the debt note of every record in the list, including any
                        // held before the import, is written using the Documento loaded at the
                        // start.
                        foreach (DatasExerciciosSociais datasExerciciosSociaisPP in _datasExercicioSociais)
                        {
                            this.AtualizarObservacaoDividas(datasExerciciosSociaisPP, documentoBD);
                        }
                    }
                    else
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Always returns null; success shows only as the absence of an exception.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region IValidacao Members

        /// <summary>
        /// This override yields null, not an empty list.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            return null;
        }

        #endregion


    }
}
