/*
 * Loads, validates, stores and moves to and from XML the start and end dates of a document's last
 * accounting information, keyed by document sequence number and fiscal year number. A constructor
 * either loads the stored entity through Selecionar or builds a new one, and the Atribuir methods
 * then parse culture-formatted date strings. They check each date against a current period, either
 * read through DatasExerciciosSociaisNegocios or passed in as strings, and write it to both the
 * private fields and the entity. Salvar saves the entity, or deletes its row when the start date
 * is unset, and then refreshes the document's pending status. The document number must be set
 * before the dates, and the start date before the end date, because those checks read the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class DataUltimaInformacaoContabilNegocios : NegociosBase
    {
        /// <summary>
        /// Passed to every DataUltimaInformacaoContabilDados this class creates.
        /// </summary>
        private const string ASSINATURA = "228B5971-54E4-4dcd-9F67-4FAF9A34716E";
        /// <summary>
        /// File name joined to a folder path by ExportarXml and by ImportarXml when the path has no
        /// ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DataUltimaInformacaoContabil.xml";

        /// <summary>
        /// Entity that Salvar writes and ExportarXml serializes. Both constructors assign it, and
        /// ImportarXml replaces it with the deserialized object.
        /// </summary>
        private DataUltimaInformacaoContabil _dataUltimaInformacaoContabil;
        /// <summary>
        /// Key values used by the data objects in Salvar and by the period lookups in the
        /// single-argument date setters.
        /// </summary>
        private int _numeroSequencialDocumento;
        private int _numeroExercicioSocial;

        /// <summary>
        /// Copies of the entity dates read by RetornarDataInicio/RetornarDataFim. They stay at
        /// DateTime.MinValue until loaded or assigned, and the end-date setters compare against
        /// _dataInicio.
        /// </summary>
        private DateTime _dataInicio;
        private DateTime _dataFim;

        private bool _houveAlteracao = false;
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        private bool _carregamentoInicial = false;
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Takes the key as long but converts it with Convert.ToInt32 for the data object, so a
        /// value above int.MaxValue throws OverflowException before anything is deleted.
        /// </summary>
        public void DeletarInformacaoContabil(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (DataUltimaInformacaoContabilDados dados = new DataUltimaInformacaoContabilDados(this.Database, ASSINATURA, Convert.ToInt32(numeroSequencialDocumento), numeroExercicioSocial))
            {
                dados.DeletarInformacaoContabil(numeroSequencialDocumento, numeroExercicioSocial);
            }
            // Runs after the using block has disposed the data object, and passes the same flags
            // as Salvar, so deleting and saving refresh the document's pending status in the same
            // way.
            AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
        }

        /// <summary>
        /// Construtor. Carregar os dados da entidade ou criar uma nova, caso não exista
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroExercicioSocial"></param>
        public DataUltimaInformacaoContabilNegocios(int numeroSequencialDocumento, int numeroExercicioSocial)
        {
            //Base de dados da empresa
            DataUltimaInformacaoContabilDados dados = new DataUltimaInformacaoContabilDados(this.Database, ASSINATURA, numeroSequencialDocumento, numeroExercicioSocial);

            // The keys are stored before anything else so that later setters and Salvar use them
            // even if Selecionar finds no row.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroExercicioSocial = numeroExercicioSocial;

            // Selecionar opens and disposes its own data object. A null result is treated here as
            // no stored row for this key pair.
            _dataUltimaInformacaoContabil = Selecionar(numeroSequencialDocumento, numeroExercicioSocial);

            // A new entity gets only the two keys. Its dates remain unset, so calling Salvar
            // without assigning a start date deletes instead of saving.
            if (_dataUltimaInformacaoContabil == null)
            {
                //cria a entidade com o NSD passado
                _dataUltimaInformacaoContabil = new DataUltimaInformacaoContabil();
                _dataUltimaInformacaoContabil.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                _dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial = numeroExercicioSocial;
            }
            else
            {
                // Copies the stored dates into the fields so the getters and the end-after-start
                // check in AtribuirDataFim see the loaded values.
                _dataFim = _dataUltimaInformacaoContabil.DataFim;
                _dataInicio = _dataUltimaInformacaoContabil.DataInicio;
            }
        }

        /// <summary>
        /// Construtor 2. Cria uma nova entidade
        /// </summary>		
        public DataUltimaInformacaoContabilNegocios()
        {
            // Keys start at zero, so AtribuirNumeroSequencialDocumento and
            // AtribuirNumeroExercicioSocial must run before any date setter or Salvar, which read
            // those fields.
            DataUltimaInformacaoContabilDados dados = new DataUltimaInformacaoContabilDados(this.Database, ASSINATURA, 0,0);
            _dataUltimaInformacaoContabil = new DataUltimaInformacaoContabil();
        }

        #region Métodos de Validação dos dados e Atribuição dos dados
        /// <summary>
        /// Atribuir o numero_sequencial_documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void AtribuirNumeroSequencialDocumento(int numeroSequencialDocumento)
        {
            try
            {
                // The field and the entity's Documento are updated together. The date setters look
                // up the period by the field, and Salvar keys the data object by it.
                _numeroSequencialDocumento = numeroSequencialDocumento;
                _dataUltimaInformacaoContabil.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribuir o numero_exercicio_social
        /// </summary>
        /// <param name="numeroExercicioSocial"></param>
        public void AtribuirNumeroExercicioSocial(int numeroExercicioSocial)
        {
            try
            {
                // Kept in step with the entity because Salvar keys its data object by the field
                // while saving the entity's own value.
                _numeroExercicioSocial = numeroExercicioSocial;
                _dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial = _numeroExercicioSocial;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribuir a data_inicio
        /// </summary>
        /// <param name="_data"></param>
        public void AtribuirDataInicio(String _data)
        {
            try
            {
                // The document's reference form decides whether the start date is handled at all.
                // Only when it reports a public distribution record does the date get parsed and
                // stored.
                FormularioReferenciaNegocios fr = new FormularioReferenciaNegocios((long)_numeroSequencialDocumento);

                // Input that is blank after removing slashes and trimming, for example "  /  /
                // ", or equal to DateTime.MinValue's short date string, is ignored. The method
                // then returns without error and keeps the previous start date.
                if (
                    fr.RetornarIndicadorExistenciaRegistroDistribuicaoPublica()
                    &&
                    (!string.IsNullOrEmpty(_data.Replace("/", "").Trim())) && _data != DateTime.MinValue.ToShortDateString())
                {
                    DateTime data = new DateTime();

                    if (!string.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                    {
                        try
                        {
                            // Parsing uses Idioma.Cultura, so day/month order follows that
                            // culture. Any parse failure becomes a ValorInvalidoExcecao with the
                            // invalid-start message key.
                            data = DateTime.Parse(_data, Idioma.Cultura);
                        }
                        catch (Exception)
                        {
                            throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_INVALIDA");
                        }

                        // The start date is stored only after the period check passes.

                        DatasExerciciosSociaisNegocios datasEx = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_numeroSequencialDocumento));
                        // ListarDatas has to run before the in-progress bounds are read, since
                        // those getters return values it loads.
                        datasEx.ListarDatas();
                        // If either bound comes back as DateTime.MinValue, no period is known and
                        // the date is accepted without a range check.
                        if (datasEx.RetornarDataInicioEmCurso() != DateTime.MinValue && datasEx.RetornarDataTerminoEmCurso() != DateTime.MinValue)
                        {
                            // The range is inclusive. With a period 01/01 to 31/12, 31/12 is
                            // accepted and 01/01 of the next year is rejected by the second test.
                            if (data < datasEx.RetornarDataInicioEmCurso())
                            {
                                throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                            }
                            if (data > datasEx.RetornarDataTerminoEmCurso())
                            {
                                throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                            }
                        }
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_OBRIGATORIA");
                    }

                    // Reached only when parsing and the range check both succeed. The field and
                    // the entity then change together.
                    _dataInicio = data;
                    _dataUltimaInformacaoContabil.DataInicio = _dataInicio;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribuir a data_fim
        /// </summary>
        /// <param name="_data"></param>
        public void AtribuirDataFim(String _data)
        {
            try
            {
                // Unlike the single-argument start setter, the end setter does not depend on the
                // reference form's answer. Every non-blank date is processed.
                FormularioReferenciaNegocios fr = new FormularioReferenciaNegocios((long)_numeroSequencialDocumento);
                
                // Blank or MinValue-string input is ignored in the same way as for the start date,
                // and the end date stays unchanged.
                if (
                    !string.IsNullOrEmpty(_data.Replace("/", "").Trim())
                    &&
                    _data != DateTime.MinValue.ToShortDateString())
                {
                    DateTime data = new DateTime();

                    if (!string.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                    {
                        try
                        {
                            try
                            {
                                // Parsing follows Idioma.Cultura. A failure is reported with the
                                // invalid-end message key.
                                data = DateTime.Parse(_data, Idioma.Cultura);
                            }
                            catch (Exception)
                            {
                                throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_INVALIDA");
                            }

                            // The parsed date is written to the field and the entity before the
                            // period check. If the checks below throw, both already hold this
                            // date.
                            _dataFim = data;
                            _dataUltimaInformacaoContabil.DataFim = _dataFim;

                            DatasExerciciosSociaisNegocios datasEx = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_numeroSequencialDocumento));
                            datasEx.ListarDatas();
                            // Same inclusive rule as the start date. The check is skipped when
                            // either in-progress bound is DateTime.MinValue.
                            if (datasEx.RetornarDataInicioEmCurso() != DateTime.MinValue && datasEx.RetornarDataTerminoEmCurso() != DateTime.MinValue)
                            {
                                if (data < datasEx.RetornarDataInicioEmCurso())
                                {
                                    throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }
                                if (data > datasEx.RetornarDataTerminoEmCurso())
                                {
                                    throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_OBRIGATORIA");
                    }

                    _dataFim = data;
                    _dataUltimaInformacaoContabil.DataFim = _dataFim;

                    // The end date must be strictly later than the start date. Start 10/03 with
                    // end 10/03 is rejected, as is any earlier end. When no start date was ever
                    // set, _dataInicio is MinValue and any parsed end passes.
                    if (_dataFim != DateTime.MinValue)
                    {
                        if (_dataFim <= _dataInicio)
                        {
                            throw new ValorInvalidoExcecao("DATA_FINAL_ULTIMA_INFORMACAO_CONTABIL_MENOR_DATA_INICIAL");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Atribuir a data_inicio, validando-a contra o intervalo em curso informado
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="_dataInicioEmCurso"></param>
        /// <param name="_dataFimEmCurso"></param>
        public void AtribuirDataInicio(String _data, String _dataInicioEmCurso, String _dataFimEmCurso)
        {
            // Variant in which the caller supplies the current period as strings instead of it
            // being read from DatasExerciciosSociaisNegocios. It applies no reference-form
            // condition and no MinValue-string skip.
            try
            {
                FormularioReferenciaNegocios fr = new FormularioReferenciaNegocios((long)_numeroSequencialDocumento);
                
                
                // Only a blank value, after removing slashes and trimming, is ignored. In that
                // case the start date is left as it was.
                if (
                    !string.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    DateTime data = new DateTime();

                    DateTime dataInicioEmCurso = new DateTime();
                    DateTime dataFimEmCurso = new DateTime();

                    if (!string.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                    {
                        try
                        {
                            data = DateTime.Parse(_data, Idioma.Cultura);
                            // The start date is stored right after parsing, before the period
                            // checks. A later range failure leaves it in the field and the entity.
                            _dataInicio = data;
                            _dataUltimaInformacaoContabil.DataInicio = _dataInicio;
                            
                        }
                        catch (Exception)
                        {
                            throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_INVALIDA");
                        }

                        // Both bounds are required here. If either is blank, the date is rejected
                        // as out of the current period, not silently accepted.
                        if (!string.IsNullOrEmpty(_dataInicioEmCurso.Replace("/", "").Trim()) && !string.IsNullOrEmpty(_dataFimEmCurso.Replace("/", "").Trim()))
                        {
                            try
                            {
                                // A bound that fails to parse is also reported with the
                                // out-of-period key, not the invalid-date key, so callers see one
                                // message for any period problem.
                                dataInicioEmCurso = DateTime.Parse(_dataInicioEmCurso, Idioma.Cultura);
                                dataFimEmCurso = DateTime.Parse(_dataFimEmCurso, Idioma.Cultura);
                            }
                            catch (Exception)
                            {
                                throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                            }

                            // A bound that parses to DateTime.MinValue, such as 01/01/0001, turns
                            // the range check off. Otherwise the limits are inclusive, as in the
                            // single-argument version.
                            if (dataInicioEmCurso != DateTime.MinValue && dataFimEmCurso != DateTime.MinValue)
                            {
                                if (data < dataInicioEmCurso)
                                {
                                    throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }
                                if (data > dataFimEmCurso)
                                {
                                    throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }
                            }
                        }
                        else
                        {
                            throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                        }
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("DATA_INCIO_ULTIMA_INFORMACAO_CONTABIL_OBRIGATORIA");
                    }
                    
                    // Repeats the assignment made after parsing, so the field and the entity end
                    // holding the same validated date.
                    _dataInicio = data;
                    _dataUltimaInformacaoContabil.DataInicio = _dataInicio;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribuir a data_fim, validando-a contra o intervalo em curso informado
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="_dataInicioEmCurso"></param>
        /// <param name="_dataFimEmCurso"></param>
        public void AtribuirDataFim(String _data, String _dataInicioEmCurso, String _dataFimEmCurso)
        {
            // End-date counterpart of the three-argument start setter. The caller provides the
            // period bounds, and the final end-after-start rule is the same as in the
            // single-argument version.
            try
            {
                FormularioReferenciaNegocios fr = new FormularioReferenciaNegocios((long)_numeroSequencialDocumento);
                
                // A blank value is ignored and leaves the previous end date in place.
                if (
                    !string.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                {
                    DateTime data = new DateTime();

                    DateTime dataInicioTrimestreAtual = new DateTime();
                    DateTime dataFimTrimestreAtual = new DateTime();

                    if (!string.IsNullOrEmpty(_data.Replace("/", "").Trim()))
                    {
                        try
                        {
                            try
                            {
                                // Stored immediately after parsing. If a later check throws, the
                                // field and the entity keep this end date.
                                data = DateTime.Parse(_data, Idioma.Cultura);
                                _dataFim = data;
                                _dataUltimaInformacaoContabil.DataFim = _dataFim;
                            }
                            catch (Exception )
                            {
                                throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_INVALIDA");
                            }

                            // Missing either bound rejects the date with the out-of-period key. A
                            // bound that fails to parse is reported with the same key.
                            if (
                                !string.IsNullOrEmpty(_dataInicioEmCurso.Replace("/", "").Trim())
                                &&
                                !string.IsNullOrEmpty(_dataFimEmCurso.Replace("/", "").Trim()))
                            {
                                try
                                {
                                    dataInicioTrimestreAtual = DateTime.Parse(_dataInicioEmCurso, Idioma.Cultura);
                                    dataFimTrimestreAtual = DateTime.Parse(_dataFimEmCurso, Idioma.Cultura);
                                }
                                catch (Exception)
                                {
                                    throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }

                                // Inclusive limits. For a quarter 01/04 to 30/06, 30/06 passes and
                                // 01/07 throws.
                                if (dataInicioTrimestreAtual != DateTime.MinValue && dataFimTrimestreAtual != DateTime.MinValue)
                                {
                                    if (data < dataInicioTrimestreAtual)
                                    {
                                        throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                    }
                                    if (data > dataFimTrimestreAtual)
                                    {
                                        throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                    }
                                }
                            }
                            else
                            {
                                throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                            }
                            if (dataInicioTrimestreAtual != DateTime.MinValue && dataFimTrimestreAtual != DateTime.MinValue)
                            {
                                if (data < dataInicioTrimestreAtual)
                                {
                                    throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }
                                if (data > dataFimTrimestreAtual)
                                {
                                    throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_FORA_DO_INTERVALO_EM_CURSO");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("DATA_FIM_ULTIMA_INFORMACAO_CONTABIL_OBRIGATORIA");
                    }

                    _dataFim = data;
                    _dataUltimaInformacaoContabil.DataFim = _dataFim;

                    // The end must come after _dataInicio, so the start date should be assigned
                    // first. Equal dates throw the end-before-start key.
                    if (_dataFim != DateTime.MinValue)
                    {
                        if (_dataFim <= _dataInicio)
                        {
                            throw new ValorInvalidoExcecao("DATA_FINAL_ULTIMA_INFORMACAO_CONTABIL_MENOR_DATA_INICIAL");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Métodos de Recuperarção dos dados
        /// <summary>
        /// Recuperar a data_inicio
        /// </summary>
        /// <returns> DateTime </returns>
        public DateTime RetornarDataInicio()
        {
            // Returns DateTime.MinValue until a date is loaded by the constructor or assigned by a
            // setter. ImportarXml does not update this field.
            return _dataInicio;
        }

        /// <summary>
        /// Recuperar a data_fim
        /// </summary>
        /// <returns> DateTime </returns>
        public DateTime RetornarDataFim()
        {
            // Same as RetornarDataInicio: MinValue until loaded or assigned, and not refreshed by
            // ImportarXml.
            return _dataFim;
        }

        /// <summary>
        /// Recuperar o numero_sequencial_documento
        /// </summary>
        /// <returns> int </returns>
        public int RetornarNumeroSequencialDocumento()
        {
            return _numeroSequencialDocumento;
        }

        /// <summary>
        /// Recuperar o numero_exercicio_social
        /// </summary>
        /// <returns> int </returns>
        public int RetornarNumeroExercicioSocial()
        {
            return _numeroExercicioSocial;
        }

        /// <summary>
        /// Retornar o objeto da entidade preenchido
        /// </summary>
        /// <returns> Object </returns>
        public DataUltimaInformacaoContabil RetornarObjetoPreenchido()
        {
            // Returns the entity held by this object, including dates a setter stored before it
            // threw.
            return this._dataUltimaInformacaoContabil;
        }
        /// <summary>
        /// Pesquisar e retornar um objeto DataUltimaInformacaoContabil pela chave primária
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroExercicioSocial"></param>
        /// <returns>DataUltimaInformacaoContabil</returns>
        public DataUltimaInformacaoContabil Selecionar(int numeroSequencialDocumento, int numeroExercicioSocial)
        {
            try
            {
                // Each call opens its own data object keyed by the arguments and disposes it after
                // the query, so the result does not depend on this object's fields.
                using (DataUltimaInformacaoContabilDados dadosUltimaInformacaoContabil = new DataUltimaInformacaoContabilDados(this.Database, ASSINATURA, numeroSequencialDocumento, numeroExercicioSocial))
                {
                    return dadosUltimaInformacaoContabil.Selecionar(numeroSequencialDocumento, numeroExercicioSocial);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Métodos de Manipulação dos dados
        /// <summary>
        /// Salvar os dados, ou excluí-los se a data de início não foi informada
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (DataUltimaInformacaoContabilDados dados = new DataUltimaInformacaoContabilDados(this.Database, ASSINATURA, _numeroSequencialDocumento, _numeroExercicioSocial))
                {
                    // The decision reads the entity's DataInicio, not _dataInicio. An entity with
                    // no start date means its row for these keys is deleted instead of saved.
                    if (_dataUltimaInformacaoContabil.DataInicio != DateTime.MinValue)
                    {
                        dados.Salvar(_dataUltimaInformacaoContabil);
                    }
                    else
                    {
                        dados.DeletarInformacaoContabil(_numeroSequencialDocumento, _numeroExercicioSocial);
                    }
                }

                // Runs after the data object is disposed, for both the save and the delete path.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            // Appends a backslash and the fixed file name, so the caller passes a folder path.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // Nothing is written when there is no entity.
            if (_dataUltimaInformacaoContabil != null)
                Serializador.SerializarXml<DataUltimaInformacaoContabil>(_dataUltimaInformacaoContabil, caminhoArquivo);
        }

        public override Object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" anywhere is used as given. Any other path is treated as a
            // folder and gets the fixed file name.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // parametros[0] is required and holds the target document number. It is parsed as an
            // int, so a long above int.MaxValue throws before the file is read.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            
            DataUltimaInformacaoContabil entidade = null;

            try
            {
                entidade = Serializador.DeserializarXml<DataUltimaInformacaoContabil>(caminhoArquivo);
                if (entidade != null)
                {
                    // The document number in the file is replaced by the target document, while
                    // the fiscal year number is kept from the file. An import therefore attaches
                    // the record to the document being loaded.
                    entidade.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    _dataUltimaInformacaoContabil = entidade;
                    _numeroSequencialDocumento = numeroSequencialDocumento;
                    _numeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;


                    // Salvar keys the save by the fields set just above. If the imported entity
                    // has no start date, the row is deleted instead, and the pending status is
                    // refreshed either way.
                    this.Salvar();
                }
                else
                {
                    // A file that deserializes to null is reported as an empty object, and nothing
                    // is saved.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            // A successful import returns null; the result lives in this object's entity and in
            // the database.
            return null;
        }

        public override Object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Removes the stored information for the whole document before importing, so the
            // file's record replaces rather than adds to it. The long document number then travels
            // as parametros[0].
            new DataUltimaInformacaoContabilDados(this.Database, ASSINATURA).ExcluirInformacaoContabil(numeroSequencialDocto);
            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }


        public override Object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Returns a new empty list, so this class reports no validation errors.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            return new List<Validador>();
        }

        #endregion
    }
}
