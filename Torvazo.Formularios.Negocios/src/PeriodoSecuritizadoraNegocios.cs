/*
 * Keeps the ExercicioSocialInformacao, TrimestreInformacao and AcumuladoInformacao periods of one
 * document's form. It loads the stored rows into a list and six date fields, and lets callers set
 * each date from a string with range checks. It then writes the result back through
 * PeriodoSecuritizadoraDados. The date fields are the edited state: Salvar turns each set start
 * date into a new list entry, walks the whole list in order to insert, update or delete each row,
 * and then updates the document's pending status. XML export writes the list to a fixed file name
 * in a folder; import reads it back, assigns every entry to a target document and saves. The
 * private and public domain helpers at the end look up domain versions tied to the held document.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using DocumentoEntity = Torvazo.Formularios.Entidades.Documento;

#endregion

namespace Torvazo.Formularios.Negocios
{
   /// <summary>
   /// Business object for the period rows of one document. Every data access call here passes
   /// Database on. The class is marked serializable, so an instance holding edited dates can be
   /// serialized as a whole.
   /// </summary>
   [Serializable]
    public class PeriodoSecuritizadoraNegocios : NegociosBase
    {
        /// <summary>
        /// Form loaded by the document constructor. Its Documento becomes _documento, and each
        /// loaded entry is pointed back at this form.
        /// </summary>
        private FormularioSecuritizadora _formularioSecuritizadora;
        /// <summary>
        /// Document whose NumeroSequencialDocumento keys every lookup, the pending-status update in
        /// Salvar and the domain version queries. It stays null after the parameterless constructor
        /// until AtribuirNumeroSequencialDocumento or ImportarXml sets it.
        /// </summary>
        private DocumentoEntity _documento;
        /// <summary>
        /// Start of the first of six edited dates, one start and one end per period.
        /// DateTime.MinValue, which equals new DateTime(), means unset. Salvar only builds an entry
        /// for a period whose start is not MinValue, and the setters store MinValue when given an
        /// empty string.
        /// </summary>
        private DateTime _dataInicioExercicioSocialInformacao;
        private DateTime _dataTerminoExercicioSocialInformacao;
        private DateTime _dataInicioTrimestreInformacao;
        private DateTime _dataTerminoTrimestreInformacao;
        private DateTime _dataInicioAcumuladoInformacao;
        private DateTime _dataTerminoAcumuladoInformacao;
        /// <summary>
        /// Identifier handed to PeriodoSecuritizadoraDados in Salvar, Selecionar and Listar.
        /// </summary>
        private const string ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// Identifier handed to DocumentoDados in Salvar.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// File name that ExportarXml always joins to the folder path, and that ImportarXml joins
        /// only when the path has no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "PeriodoSecuritizadora.xml";        
        /// <summary>
        /// Holds period entries as loaded or imported, plus the entries Salvar appends from the
        /// date fields. Salvar persists them in list order, so a later entry for the same period
        /// overwrites an earlier one.
        /// </summary>
        private List<PeriodoSecuritizadora> _periodosFSE = null;
        /// <summary>
        /// Set to true when a setter changes or clears a date, and reset to false at the end of a
        /// successful Salvar.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Loads the form and the stored periods of the given document, then copies each period's
        /// dates into the matching field pair. Entries whose NumeroIdentificacaoPeriodo matches no
        /// known period stay in the list but fill no field. When two entries share a period, the
        /// later one's dates win.
        /// </summary>
        public PeriodoSecuritizadoraNegocios(long numeroSequencialDocumento)
        {
            _periodosFSE = new List<PeriodoSecuritizadora>();

            FormularioSecuritizadoraNegocios formulario = new FormularioSecuritizadoraNegocios();
            _formularioSecuritizadora = formulario.Selecionar(numeroSequencialDocumento);

            // Listar opens its own data scope. A null result is replaced by an empty list so the
            // loop below and later calls can iterate it.
            _periodosFSE = Listar(numeroSequencialDocumento);

            if (_periodosFSE == null)
                _periodosFSE = new List<PeriodoSecuritizadora>();

            // With no stored form, a freshly constructed one is used, so _documento comes from
            // that new form.
            if (_formularioSecuritizadora == null)
                _formularioSecuritizadora = new FormularioSecuritizadora();

            _documento = _formularioSecuritizadora.Documento;

            foreach (PeriodoSecuritizadora item in _periodosFSE)
            {
                // Points every loaded entry at the same form instance that supplies _documento.
                item.FormularioSecuritizadora = _formularioSecuritizadora;

                if (item.NumeroIdentificacaoPeriodo == (int)PeriodosFSE.ExercicioSocialInformacao)
                {
                    _dataInicioExercicioSocialInformacao = item.DataInicio;
                    _dataTerminoExercicioSocialInformacao = item.DataTermino;
                }
                else if (item.NumeroIdentificacaoPeriodo == (int)PeriodosFSE.TrimestreInformacao)
                {
                    _dataInicioTrimestreInformacao = item.DataInicio;
                    _dataTerminoTrimestreInformacao = item.DataTermino;
                }
                else if (item.NumeroIdentificacaoPeriodo == (int)PeriodosFSE.AcumuladoInformacao)
                {
                    _dataInicioAcumuladoInformacao = item.DataInicio;
                    _dataTerminoAcumuladoInformacao = item.DataTermino;
                }
            }
        }

        /// <summary>
        /// Starts with an empty list and no document. Call AtribuirNumeroSequencialDocumento before
        /// Salvar or Listar(), because both read _documento.NumeroSequencialDocumento.
        /// </summary>
        public PeriodoSecuritizadoraNegocios()
        {
            _periodosFSE = new List<PeriodoSecuritizadora>();
        }

        /// <summary>
        /// Treats the argument as a folder, so a folder path F becomes F\PeriodoSecuritizadora.xml.
        /// Only the list is written, not the six date fields, so dates that were set but not yet
        /// saved are left out.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_periodosFSE != null)
            {
                Serializador.SerializarXml(_periodosFSE, caminhoArquivo);
            }
        }

        /// <summary>
        /// Reads an exported list back for the document whose number is parametros[0], assigns that
        /// number to every entry and saves. It returns null on success.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" anywhere is taken as the file itself. Any other path is
            // treated as a folder and gets the fixed file name.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (!File.Exists(caminhoArquivo))
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");

            // parametros[0] must exist, and its string form must parse as an int in
            // Idioma.Cultura. A number outside the int range raises OverflowException before
            // anything is loaded.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // Sets _documento, which Salvar then uses for the entries it builds and for the
            // pending-status update.
            _documento = documentoNegocios.Selecionar(Convert.ToInt64(numeroSequencialDocumento));

            List<PeriodoSecuritizadora> periodosSecuritizadora = null;

            try
            {               
                // The existence check is repeated inside the try; the throw above already handles
                // a missing file.
                if (File.Exists(caminhoArquivo))
                {
                    // A deserialized list with zero entries is not null, so it is still saved.
                    // Salvar then writes only the entries it builds from the date fields.
                    periodosSecuritizadora = Serializador.DeserializarXml<List<PeriodoSecuritizadora>>(caminhoArquivo);

                    if (periodosSecuritizadora != null)
                    {
                        _periodosFSE = periodosSecuritizadora;

                        // Each entry must come back with a FormularioSecuritizadora and a
                        // Documento, otherwise this assignment throws NullReferenceException. The
                        // new number makes Salvar look up and write rows under the target
                        // document.
                        foreach (PeriodoSecuritizadora item in _periodosFSE)
                        {
                            item.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        }

                        // Salvar also appends entries built from the six date fields. On an
                        // instance built with the document constructor, these hold the previously
                        // stored dates. They are written after the imported entries and overwrite
                        // them for the same period.
                        Salvar();
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Creates a blank document when none is held, then sets its number, which Salvar, Listar()
        /// and the domain lookups use.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long value)
        {
            if (_documento == null)
            {
                _documento = new DocumentoEntity();
            }

            _documento.NumeroSequencialDocumento = value;
        }

        /// <summary>
        /// Persists the periods in two passes. First it appends a new entry for each period whose
        /// start field is set. Then, for every list entry in order, it fetches the stored row by
        /// document number and period id and inserts, updates or deletes it.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Each new entry carries both field dates and _documento. An unset end date stays
                // MinValue, which the loop below treats as incomplete.
                if (_dataInicioExercicioSocialInformacao != DateTime.MinValue)
                {
                    PeriodoSecuritizadora periodoExercicioSocial = new PeriodoSecuritizadora();
                    periodoExercicioSocial.DataInicio = _dataInicioExercicioSocialInformacao;
                    periodoExercicioSocial.DataTermino = _dataTerminoExercicioSocialInformacao;
                    periodoExercicioSocial.NumeroIdentificacaoPeriodo = (int)PeriodosFSE.ExercicioSocialInformacao;
                    periodoExercicioSocial.FormularioSecuritizadora.Documento = _documento;

                    _periodosFSE.Add(periodoExercicioSocial);
                }

                if (_dataInicioTrimestreInformacao != DateTime.MinValue)
                {
                    PeriodoSecuritizadora periodoUltimoTrimestre = new PeriodoSecuritizadora();
                    periodoUltimoTrimestre.DataInicio = _dataInicioTrimestreInformacao;
                    periodoUltimoTrimestre.DataTermino = _dataTerminoTrimestreInformacao;
                    periodoUltimoTrimestre.NumeroIdentificacaoPeriodo = (int)PeriodosFSE.TrimestreInformacao;
                    periodoUltimoTrimestre.FormularioSecuritizadora.Documento = _documento;

                    _periodosFSE.Add(periodoUltimoTrimestre);
                }

                if (_dataInicioAcumuladoInformacao != DateTime.MinValue)
                {
                    PeriodoSecuritizadora periodoAcumulado = new PeriodoSecuritizadora();
                    periodoAcumulado.DataInicio = _dataInicioAcumuladoInformacao;
                    periodoAcumulado.DataTermino = _dataTerminoAcumuladoInformacao;
                    periodoAcumulado.NumeroIdentificacaoPeriodo = (int)PeriodosFSE.AcumuladoInformacao;
                    periodoAcumulado.FormularioSecuritizadora.Documento = _documento;

                    _periodosFSE.Add(periodoAcumulado);
                }

                // Example: a stored ExercicioSocialInformacao row whose start was changed. The
                // loaded entry still holds the old dates and updates the row first; the appended
                // entry with the new dates then updates the same row again, so the new dates stay.
                // If the start was cleared instead, no entry is appended and LimparInicioPeriodo
                // has already blanked the loaded entry's start, so the row is deleted.
                using (PeriodoSecuritizadoraDados dados = new PeriodoSecuritizadoraDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {                    
                    foreach (PeriodoSecuritizadora item in _periodosFSE)
                    {
                        PeriodoSecuritizadora periodoSecuritizadora = new PeriodoSecuritizadora();

                        periodoSecuritizadora = dados.Selecionar(item.FormularioSecuritizadora.Documento.NumeroSequencialDocumento, item.NumeroIdentificacaoPeriodo);

                        // No stored row: insert only when both dates are set. An incomplete entry
                        // is skipped without any write.
                        if (periodoSecuritizadora == null)
                        {
                            if (item.DataInicio != DateTime.MinValue && item.DataTermino != DateTime.MinValue)
                            {
                                dados.Salvar(item);
                            }
                        }
                        else
                        {
                            // A stored row exists: update it when both dates are set, otherwise
                            // delete it. Example: clearing only the end keeps the start field set.
                            // The loaded entry updates the row with the old dates, then the
                            // appended entry, whose end is MinValue, deletes it.
                            if (item.DataInicio != DateTime.MinValue && item.DataTermino != DateTime.MinValue)
                            {
                                dados.Atualizar(item);                            
                            }
                            else
                            {
                                dados.Excluir(item);
                            }
                        }
                    }
                }

                // Runs after every period has been written, and needs _documento to be set. The
                // two flag arguments are passed as given.
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }

                // Reached only when every write succeeded; an exception leaves the flag unchanged.
                // The entries appended above stay in the list, so each further Salvar call appends
                // another set after them.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return null;
        }

        /// <summary>
        /// Returns the stored row for one document and period id from a short-lived data scope.
        /// Salvar treats a null result as no stored row.
        /// </summary>
        public PeriodoSecuritizadora Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo)
        {
            try
            {
                using (PeriodoSecuritizadoraDados dados = new PeriodoSecuritizadoraDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    return dados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoPeriodo);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads all stored period rows for a document in a short-lived data scope. The document
        /// constructor turns a null result into an empty list.
        /// </summary>
        public List<PeriodoSecuritizadora> Listar(long numeroSequencialDocumento)
        {
            try
            {
                using (PeriodoSecuritizadoraDados dados = new PeriodoSecuritizadoraDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    return dados.Listar(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the held document's number, so _documento must be set first.
        /// </summary>
        public List<PeriodoSecuritizadora> Listar()
        {
            return Listar(_documento.NumeroSequencialDocumento);            
        }

        /// <summary>
        /// Returns the list itself, not a copy, so changes made by the caller are what ExportarXml
        /// and Salvar see.
        /// </summary>
        public List<PeriodoSecuritizadora> RetornarPeriodos()
        {
            return _periodosFSE;
        }

        /// <summary>
        /// Replaces the list with the caller's list. The six date fields are not refreshed from it,
        /// so Salvar still appends entries built from the current fields. A null list makes
        /// ExportarXml skip writing and makes Salvar throw NullReferenceException at its loop.
        /// </summary>
        public void AtribuirPeriodos(List<PeriodoSecuritizadora> periodos)
        {
            _periodosFSE = periodos;
        }

        /// <summary>
        /// Start setter for the ExercicioSocialInformacao pair; the trimester and accumulated start
        /// setters follow the same steps. Removing "/" and spaces detects an empty masked input
        /// such as "  /  /    ", which clears the start. Any other input must parse in
        /// Idioma.Cultura, or DATA_INVALIDA is thrown.
        /// </summary>
        public void AtribuirDataInicioExercicioInformacao(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime dataInicioInformacao = new DateTime();

                try
                {
                    dataInicioInformacao = DateTime.Parse(data, Idioma.Cultura);                    
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                // Compares before storing, so _houveAlteracao only turns true on a real change.
                if (_dataInicioExercicioSocialInformacao != dataInicioInformacao)
                {
                    _houveAlteracao = true;
                }

                // Stored before the ordering check, so when the exception below is thrown the new
                // start is already kept.
                _dataInicioExercicioSocialInformacao = dataInicioInformacao;

                // Ordering is checked only once an end exists. Equal start and end dates are
                // accepted.
                if (_dataTerminoExercicioSocialInformacao != DateTime.MinValue)
                {
                    if (_dataInicioExercicioSocialInformacao > _dataTerminoExercicioSocialInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
                    }
                }
            }
            else
            {
                // Clearing a start that was set also blanks the start on the loaded list entries
                // for this period. Salvar then deletes the stored row instead of rewriting it with
                // the old dates.
                if (_dataInicioExercicioSocialInformacao != new DateTime())
                {
                    _houveAlteracao = true;
                    LimparInicioPeriodo((int)PeriodosFSE.ExercicioSocialInformacao);
                }

                _dataInicioExercicioSocialInformacao = new DateTime();
            }
        }

        /// <summary>
        /// End setter: the new end is stored first, then it must not be earlier than the start, and
        /// a start must already be set. An empty input clears the end but still throws
        /// PREENCHER_DATAS_PERIODO, so callers get an exception even though the field was cleared.
        /// </summary>
        public void AtribuirDataTerminoExercicioInformacao(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime dataTerminoInformacao = new DateTime();

                try
                {
                    dataTerminoInformacao = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (_dataTerminoExercicioSocialInformacao != dataTerminoInformacao)
                {
                    _houveAlteracao = true;
                }

                _dataTerminoExercicioSocialInformacao = dataTerminoInformacao;

                if (_dataInicioExercicioSocialInformacao != DateTime.MinValue)
                {
                    if (_dataTerminoExercicioSocialInformacao < _dataInicioExercicioSocialInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
                    }
                }
                else
                {
                    // Setting an end before its start keeps the end but reports the missing start.
                    throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
                }
            }
            else
            {
                if (_dataTerminoExercicioSocialInformacao != new DateTime())
                {
                    _houveAlteracao = true;
                }

                _dataTerminoExercicioSocialInformacao = new DateTime();

                throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
            }
        }

        /// <summary>
        /// Same steps as the exercise start setter, applied to the TrimestreInformacao pair.
        /// </summary>
        public void AtribuirDataInicioTrimestreInformacao(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime dataInicioTrimestreInformacao = new DateTime();

                try
                {
                    dataInicioTrimestreInformacao = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (_dataInicioTrimestreInformacao != dataInicioTrimestreInformacao)
                {
                    _houveAlteracao = true;
                }

                _dataInicioTrimestreInformacao = dataInicioTrimestreInformacao;

                if (_dataTerminoTrimestreInformacao != DateTime.MinValue)
                {
                    if (_dataInicioTrimestreInformacao > _dataTerminoTrimestreInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
                    }
                }
            }
            else
            {
                if (_dataInicioTrimestreInformacao != new DateTime())
                {
                    _houveAlteracao = true;
                    LimparInicioPeriodo((int)PeriodosFSE.TrimestreInformacao);
                }

                _dataInicioTrimestreInformacao = new DateTime();
            }
        }

        /// <summary>
        /// Besides the usual end checks, the trimester must lie inside the exercise period, so the
        /// exercise dates have to be set first.
        /// </summary>
        public void AtribuirDataTerminoTrimestreInformacao(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime dataTerminoTrimestreInformacao = new DateTime();

                try
                {
                    dataTerminoTrimestreInformacao = DateTime.Parse(data, Idioma.Cultura);                    
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (_dataTerminoTrimestreInformacao != dataTerminoTrimestreInformacao)
                {
                    _houveAlteracao = true;
                }

                _dataTerminoTrimestreInformacao = dataTerminoTrimestreInformacao;

                if (_dataInicioTrimestreInformacao != DateTime.MinValue)
                {
                    if (_dataTerminoTrimestreInformacao < _dataInicioTrimestreInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
                }

                // Checked after the field is stored. An unset exercise end is MinValue, so any
                // trimester end is greater and this throws. Example: with the exercise running
                // from month 1 to month 12 of a year, a trimester from month 7 to month 9 passes,
                // while one ending in month 1 of the next year fails.
                if (_dataTerminoTrimestreInformacao > _dataTerminoExercicioSocialInformacao || _dataInicioTrimestreInformacao < _dataInicioExercicioSocialInformacao)
                {
                    throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_ESTAR_ENTRE_O_PERIDO_EXERCICIO_SOCIAL_EM_CURSO");
                }
            }
            else
            {
                if (_dataTerminoTrimestreInformacao != new DateTime())
                {
                    _houveAlteracao = true;
                }

                _dataTerminoTrimestreInformacao = new DateTime();

                throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
            }
        }

        /// <summary>
        /// Same steps as the exercise start setter, applied to the AcumuladoInformacao pair.
        /// </summary>
        public void AtribuirDataInicioAcumuladoInformacao(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime dataInicioAcumuladoInformacao = new DateTime();

                try
                {
                    dataInicioAcumuladoInformacao = DateTime.Parse(data, Idioma.Cultura);                    
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (_dataInicioAcumuladoInformacao != dataInicioAcumuladoInformacao)
                {
                    _houveAlteracao = true;
                }

                _dataInicioAcumuladoInformacao = dataInicioAcumuladoInformacao;

                if (_dataTerminoAcumuladoInformacao != DateTime.MinValue)
                {
                    if (_dataInicioAcumuladoInformacao > _dataTerminoAcumuladoInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
                    }
                }
            }
            else
            {
                if (_dataInicioAcumuladoInformacao != new DateTime())
                {
                    _houveAlteracao = true;
                    LimparInicioPeriodo((int)PeriodosFSE.AcumuladoInformacao);
                }

                _dataInicioAcumuladoInformacao = new DateTime();
            }
        }

        /// <summary>
        /// End setter for the AcumuladoInformacao pair that also ties its end to the exercise end,
        /// according to codigoTipoPeriodoFormulario.
        /// </summary>
        public void AtribuirDataTerminoAcumuladoInformacao(string data, int codigoTipoPeriodoFormulario)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime dataTerminoAcumuladoInformacao = new DateTime();

                try
                {
                    dataTerminoAcumuladoInformacao = DateTime.Parse(data, Idioma.Cultura);                 
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (_dataTerminoAcumuladoInformacao != dataTerminoAcumuladoInformacao)
                {
                    _houveAlteracao = true;
                }

                _dataTerminoAcumuladoInformacao = dataTerminoAcumuladoInformacao;

                if (_dataInicioAcumuladoInformacao != DateTime.MinValue)
                {
                    if (_dataTerminoAcumuladoInformacao < _dataInicioAcumuladoInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
                }

                // AnualPadrao requires the accumulated end to equal the exercise end,
                // TrimestralPadrao requires it to differ, and any other code is rejected; every
                // branch runs after the field is stored. Example: with the exercise ending in
                // month 12, an accumulated end in month 9 passes only under TrimestralPadrao.
                if (codigoTipoPeriodoFormulario == (int)TipoPeriodoSecuritizadora.AnualPadrao)
                {
                    if (_dataTerminoExercicioSocialInformacao != _dataTerminoAcumuladoInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_TRIMESTRE_DEVE_SER_IGUAL_DATA_TERMINO_EX_PERIODO_ANUAL");
                    }
                }
                else if (codigoTipoPeriodoFormulario == (int)TipoPeriodoSecuritizadora.TrimestralPadrao)
                {
                    if (_dataTerminoExercicioSocialInformacao == _dataTerminoAcumuladoInformacao)
                    {
                        throw new ValorInvalidoExcecao("DATA_TERMINO_TRIMESTRE_DEVE_SER_DIFERENTE_DATA_TERMINO_EX_PERIODO_TRIMESTRE");
                    }
                }
                else
                {
                    throw new ValorInvalidoExcecao("PREENCHER_TIPO_PERIODO_FORMULARIO_SECURITIZADORA");
                }
            }
            else
            {
                if (_dataTerminoAcumuladoInformacao != new DateTime())
                {
                    _houveAlteracao = true;
                }

                _dataTerminoAcumuladoInformacao = new DateTime();

                throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
            }
        }

        /// <summary>
        /// Clears the start date of list entries for the given period, so Salvar deletes the
        /// stored row instead of updating it with the old dates.
        /// </summary>
        private void LimparInicioPeriodo(int numeroIdentificacaoPeriodo)
        {
            // The constructors always create a list, so the list is null only after
            // AtribuirPeriodos(null).
            if (_periodosFSE == null)
                return;

            foreach (PeriodoSecuritizadora item in _periodosFSE)
            {
                // Every entry with this period id is blanked, including entries appended by an
                // earlier Salvar.
                if (item.NumeroIdentificacaoPeriodo == numeroIdentificacaoPeriodo)
                {
                    item.DataInicio = new DateTime();
                }
            }
        }

        /// <summary>
        /// Each getter returns the raw field, which is DateTime.MinValue when the date is unset or
        /// was cleared.
        /// </summary>
        public DateTime RetornarDataInicioExercicioInformacao()
        {
            return _dataInicioExercicioSocialInformacao;
        }

        public DateTime RetornarDataTerminoExercicioInformacao()
        {
            return _dataTerminoExercicioSocialInformacao;
        }

        public DateTime RetornarDataInicioTrimestreInformacao()
        {
            return _dataInicioTrimestreInformacao;
        }

        public DateTime RetornarDataTerminoTrimestreInformacao()
        {
            return _dataTerminoTrimestreInformacao;
        }

        public DateTime RetornarDataInicioAcumuladoInformacao()
        {
            return _dataInicioAcumuladoInformacao;
        }

        public DateTime RetornarDataTerminoAcumuladoInformacao()
        {
            return _dataTerminoAcumuladoInformacao;
        }

        public void ReaproveitarPeriodoSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            return;
        }

        /// <summary>
        /// Gets the document's current domain version and uses it as both the main and the
        /// recursive version of the listing. The version goes through its string form into a short,
        /// so a value above 32767 throws OverflowException.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo,
                                                    short codigoSelecionado)
        {
            IList<DetalheDominio> listaDominio;
            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoDominioAtual =
                Convert.ToInt16(
                    dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).
                        NumeroVersaoDominio.ToString());

            listaDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioAtual,
                                                          versaoDominioAtual, tipoDominio, tipoDominioRecursivo,
                                                          codigoSelecionado);

            return listaDominio;
        }

        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio,
                                                    TipoDominio tipoDominioRecursivo,
                                                    short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoDominio = 0;

            // With no form, or a document number of zero or less, the active version of the domain
            // type is used instead of the document's current one. Whenever the form exists,
            // _documento must also be non-null, because its number is read here.
            if (_formularioSecuritizadora == null  || _documento.NumeroSequencialDocumento <= 0)
            {
                versaoDominio =
                    Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(tipoDominio).NumeroVersaoDominio.ToString());
            }
            else
            {
                versaoDominio =
                    Convert.ToInt16(
                        dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString
                            ());
            }

            // Here the recursive version comes from the caller, unlike in the other overload.
            IList<DetalheDominio> listaDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)versaoDominio, (int)versaoDominioRecursivo,
                                                                                tipoDominio, tipoDominioRecursivo,
                                                                                 opcaoDominio);

            // The cast requires the returned IList to be a List<DetalheDominio>; otherwise
            // InvalidCastException is thrown.
            return (List<DetalheDominio>)listaDominio;
        }

        /// <summary>
        /// Looks up one domain option under the document's current version of that table, passed as
        /// a string. It returns an empty DetalheDominio instead of null when nothing matches.
        /// </summary>
        public DetalheDominio SelecionarSiglas(TipoDominio codigoTabelaDominio, int codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            var versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)codigoTabelaDominio).NumeroVersaoDominio.ToString());

            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominio.ToString(), codigoTabelaDominio, codigoOpcaoDominio, string.Empty, string.Empty);

            if (detalheDominio == null)
            {
                return new DetalheDominio();
            }

            return detalheDominio;
        }
    }
}
