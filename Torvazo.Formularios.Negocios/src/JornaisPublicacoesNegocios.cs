/*
 * Keeps an editable in-memory list of newspaper publication records for one document and saves it
 * through the data layer. One record at a time is loaded into a working instance, filled through
 * the Atribuir* setters, and written back into the list with AdicionarNaLista. Each setter
 * validates its value and throws an exception carrying a message key. Rows removed with
 * RemoverNaLista are queued separately, so Salvar deletes them before inserting or updating the
 * remaining rows. ExportarXml serializes the same list, ImportarXml replaces and saves it, and
 * VerificarErros replays every row through the setters to collect messages.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Dados;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class JornaisPublicacoesNegocios : NegociosBase
    {
        /// <summary>
        /// File name appended after a backslash to the folder path given to ExportarXml and, when
        /// the path has no ".xml", to ImportarXml.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "JornaisPublicacoes.xml";
        /// <summary>
        /// Passed unchanged to every JornaisPublicacoesDados created in this class.
        /// </summary>
        private const string ASSINATURA = "B3797F6D-CFF5-4f06-ABE4-049D0FD53C9A";

        #region ATRIBUTOS
        /// <summary>
        /// Working record that the setters change. AdicionarNaLista stores this same reference in
        /// the list, so later setter calls also change that list item until
        /// AtribuirLinhaSelecionada assigns another instance.
        /// </summary>
        private JornaisPublicacoes _jornaisPublicacoes;

        /// <summary>
        /// Rows that Salvar inserts or updates. RetornarLista hands out this live list rather than
        /// a copy.
        /// </summary>
        private List<JornaisPublicacoes> _jornaisPublicacoesList = new List<JornaisPublicacoes>();
        /// <summary>
        /// Rows taken out by RemoverNaLista. Salvar deletes them before it writes the remaining
        /// rows.
        /// </summary>
        private List<JornaisPublicacoes> _jornaisPublicacoesExclusaoList = new List<JornaisPublicacoes>();

        private bool _houveAlteracao = false;

        /// <summary>
        /// While true, AtribuirDataPublicacao does not raise HouveAlteracao, so loading existing
        /// data into a screen is not counted as an edit.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        private bool _carregamentoInicial = false;

        public bool HouveAlteracao
        {
            get
            {
                return this._houveAlteracao;
            }
        }

        /// <summary>
        /// Document number kept as int and used by every lookup and save here. The long constructor
        /// converts with Convert.ToInt32, which throws OverflowException above int.MaxValue.
        /// </summary>
        private int _numeroSequencialDocumento;

        /// <summary>
        /// Index of the row being edited, or -1 for a new row. It starts at 0, so AdicionarNaLista
        /// replaces row 0 unless AtribuirLinhaSelecionada(-1) ran first; on an empty list that
        /// replacement throws ArgumentOutOfRangeException.
        /// </summary>
        private int _linhaSelecionada;
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Builds a blank working record whose sub-objects exist, so the setters can dereference
        /// them. CodigoJornal -1 and DataPublicacao MinValue mark it as unfilled. It then loads the
        /// existing rows of the document.
        /// </summary>
        public JornaisPublicacoesNegocios(long numeroSequencialDocumento)
        {
            _jornaisPublicacoes = new JornaisPublicacoes();
            _jornaisPublicacoes.Documento = new Documento();
            _jornaisPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
            _jornaisPublicacoes.TipoPublicacao = new DetalheDominio();
            _jornaisPublicacoes.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _jornaisPublicacoes.CodigoJornal = -1;
            _jornaisPublicacoes.DataPublicacao = DateTime.MinValue;
            _jornaisPublicacoes.Jornal = new Entidades.Jornal();

            _numeroSequencialDocumento = Convert.ToInt32(numeroSequencialDocumento);

            // Must run after _numeroSequencialDocumento is assigned, because Listar queries by
            // that field.
            CarregarLista();
        }

        /// <summary>
        /// Leaves the working record null, so setters throw NullReferenceException until
        /// AtribuirLinhaSelecionada or ImportarXml supplies data.
        /// </summary>
        public JornaisPublicacoesNegocios()
        { }


        /// <summary>
        /// Loads one stored record by its full key and does not fill the list. The data layer takes
        /// the journal sequence before the publication code, which is the reverse of this
        /// constructor's parameter order.
        /// </summary>
        public JornaisPublicacoesNegocios(int numeroSequencialDocumento, int numeroExercicioSocial, int codigoPublicacao, int numeroSequencialJornal)
        {
            using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
            {
                _jornaisPublicacoes = dados.Selecionar(numeroSequencialDocumento, numeroExercicioSocial,
                                                       numeroSequencialJornal, codigoPublicacao);
            }

            //Se não retornar nenhum registro, atribui valores BRANCO.
            if (_jornaisPublicacoes == null)
            {
                _jornaisPublicacoes = new JornaisPublicacoes();
                _jornaisPublicacoes.Documento = new Documento();
                _jornaisPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
                _jornaisPublicacoes.TipoPublicacao = new DetalheDominio();
                _jornaisPublicacoes.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                _jornaisPublicacoes.CodigoJornal = -1;
                _jornaisPublicacoes.DataPublicacao = DateTime.MinValue;
                _jornaisPublicacoes.Jornal = new Jornal();
                _jornaisPublicacoes.TipoPublicacao = new DetalheDominio();
                _numeroSequencialDocumento = numeroSequencialDocumento;
            }

            _numeroSequencialDocumento = numeroSequencialDocumento;
        }


        #endregion




        /// <summary>
        /// Rejects a null exercise or an exercise number of zero or less with CAMPO_OBRIGATORIO. In
        /// both cases it first resets the working exercise to a blank instance, so the previous
        /// value does not survive a failed assignment. A change is flagged whenever the !=
        /// comparison between the current and incoming objects holds.
        /// </summary>
        public void AtribuirNumeroExercicioSocial(DatasExerciciosSociais datasExerciciosSociais)
        {
            try
            {
                if (datasExerciciosSociais == null)
                {
                    _jornaisPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                if (datasExerciciosSociais.NumeroExercicioSocial <= 0)
                {
                    _jornaisPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                if (_jornaisPublicacoes.DatasExerciciosSociais != datasExerciciosSociais)
                {
                    _houveAlteracao = true;
                }
                _jornaisPublicacoes.DatasExerciciosSociais = datasExerciciosSociais;

            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// The only check is that the selected option code is positive. A null argument or a null
        /// Dominio raises NullReferenceException instead of CAMPO_OBRIGATORIO.
        /// </summary>
        public void AtribuirCodigoTipoPublicacao(DetalheDominio codigoTipoPublicacao)
        {
            try
            {
                if (codigoTipoPublicacao.Dominio.CodigoOpcao <= 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

                _jornaisPublicacoes.TipoPublicacao = codigoTipoPublicacao;

            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Requires a positive CodigoJornal. The current journal's NumeroSequencialJornal is copied
        /// onto the incoming object, which is changed in place, so an edited row keeps its stored
        /// journal key even when another newspaper is chosen.
        /// </summary>
        public void AtribuirJornal(Jornal jornal)
        {
            try
            {
                int numeroSequencialJornal = 0;

                if (jornal.CodigoJornal <= 0)
                {
                    throw new ValorInvalidoExcecao("JORNAL_OBRIGATORIO");
                }

                numeroSequencialJornal = this._jornaisPublicacoes.Jornal.NumeroSequencialJornal;
                jornal.NumeroSequencialJornal = numeroSequencialJornal;
                _jornaisPublicacoes.Jornal = jornal;

            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// The state is stored on the journal before it is validated, so a rejected state still
        /// stays on the working record. ESTADO_ENDERECO_INVALIDO is thrown when there is neither a
        /// code nor an acronym, or when the name is blank while the auxiliary table is used.
        /// Example: CodigoEstado 0 with SiglaEstado "" fails the first test. A null SiglaEstado or
        /// NomeEstado throws on Trim.
        /// </summary>
        public void AtribuirEstado(Estado uf)
        {
            try
            {
                if (this._jornaisPublicacoes.Jornal.Estado != uf)
                {
                    this._houveAlteracao = true;
                }

                this._jornaisPublicacoes.Jornal.Estado = uf;

                if ((uf.CodigoEstado < 1 && string.IsNullOrEmpty(uf.SiglaEstado.Trim())) || 
                    (string.IsNullOrEmpty(uf.NomeEstado.Trim()) && uf.IndicadorUtilizacaoTabelaAuxiliar))                    
                {
                    throw new ValorInvalidoExcecao("ESTADO_ENDERECO_INVALIDO");
                }                
                
                // Reached only for a state with a name: using the auxiliary table without a code
                // is reported with its own key.
                if (uf.CodigoEstado < 1 && uf.IndicadorUtilizacaoTabelaAuxiliar)
                {
                    throw new ValorInvalidoExcecao("ESTADO_ENDERECO_OUTRO");
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Input that is empty after removing slashes and spaces is ignored, and the previous date
        /// is kept. Otherwise the text is parsed with Idioma.Cultura and the full record of the
        /// selected exercise is resolved. The date must then not be earlier than that exercise's
        /// end date. Example: end 31/12/2020 with publication 15/12/2020 throws
        /// DATA_MENOR_TERM_EXSO, while a publication on 31/12/2020 passes because the test is
        /// strict. The date is stored before these checks, so a rejected date remains on the
        /// record.
        /// </summary>
        public void AtribuirDataPublicacao(string data)
        {
            bool dataValida = false;

            try
            {
                if (data.Replace("/", "").Trim() != "")
                {
                    DateTime dtPublicacao;
                    try
                    {
						dtPublicacao = DateTime.Parse(data, Idioma.Cultura);
                    }
                    catch (Exception)
                    {
                        throw new Exception("DATA_INVALIDA");
                    }

                    // Kept to decide afterwards whether the date really changed.
                    DateTime dataPublicacaoAnterior = _jornaisPublicacoes.DataPublicacao;
                    _jornaisPublicacoes.DataPublicacao = dtPublicacao;

                    DatasExerciciosSociaisNegocios negocios = new DatasExerciciosSociaisNegocios(_numeroSequencialDocumento);
                    List<DatasExerciciosSociais> datasExercicios = negocios.Listar();

                    // Exercise 1 takes its start and end from
                    // DataUltimaInformacaoContabilNegocios, and other exercises take the listed
                    // record with the same number. The exercise-1 branch ignores the loop item,
                    // and with an empty list neither branch runs, which keeps the current exercise
                    // object.
                    foreach (DatasExerciciosSociais datasExScl in datasExercicios)
                    {
                        if (_jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial == 1)
                        {
                            DataUltimaInformacaoContabilNegocios negociosData = new DataUltimaInformacaoContabilNegocios(_numeroSequencialDocumento, 1);

                            // A MinValue start means no dates were found, and the exercise object
                            // is then left unchanged.
                            if (negociosData.RetornarDataInicio() != DateTime.MinValue)
                            {
                                DatasExerciciosSociais datasExerciciosTmp = new Entidades.DatasExerciciosSociais(negociosData.RetornarDataInicio(), negociosData.RetornarDataFim());

                                datasExerciciosTmp.NumeroExercicioSocial = 1;
                                _jornaisPublicacoes.DatasExerciciosSociais = datasExerciciosTmp;

                                break;
                            }
                        }
                        else if (datasExScl.NumeroExercicioSocial == _jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial)
                        {
                            _jornaisPublicacoes.DatasExerciciosSociais = datasExScl;

                            break;
                        }
                    }

                    // The parsed date is formatted as dd/MM/yyyy and checked again by the shared
                    // form validator.
                    dataValida = Validacoes.ValidacaoFormularioBase.ValidarDataValida(Funcoes.FormatarDataDDMMAAAA(dtPublicacao));

                    if (dataValida)
                    {
                        // A MinValue end date means the exercise end is unknown, so the ordering
                        // check is skipped.
                        if (this._jornaisPublicacoes.DatasExerciciosSociais.DtFimExercicio != DateTime.MinValue)
                        {
                            if (dtPublicacao < this._jornaisPublicacoes.DatasExerciciosSociais.DtFimExercicio)
                            {
                                dataValida = false;
                            }
                        }
                    }

                    if (!dataValida)
                    {
                        throw new Exception("DATA_MENOR_TERM_EXSO");
                    }

                    if (!_carregamentoInicial)
                    {
                        if (dataPublicacaoAnterior != dtPublicacao)
                        {
                            this._houveAlteracao = true;
                        }
                    }

                    // Only a parsed value equal to DateTime.MinValue that passed the checks above
                    // reaches this throw.
                    if (dtPublicacao == default(DateTime))
                    {
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }
            }
            catch (Exception erro)
            {
                throw erro;
            }
            
        }

        public DetalheDominio RetornarCodigoTipoPublicacao()
        {
            return _jornaisPublicacoes.TipoPublicacao;
        }

        public int RetornarNumeroExercicioSocial()
        {
            return _jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial;
        }

        public DateTime RetornarDataPublicacao()
        {
            return _jornaisPublicacoes.DataPublicacao;
        }

        /// <summary>
        /// Deletes the queued rows first and then looks up each remaining row by document,
        /// exercise, journal sequence and publication code. A row that is not found is inserted
        /// after its state is saved and its newspaper is resolved by name. A row that is found is
        /// updated, and its newspaper and state are saved again only when they differ from the
        /// stored ones. Any exception ends the run, and the document pending flag is updated only
        /// after every row is written.
        /// </summary>
        public void Salvar()
        {
            try
            {
                EstadoNegocios estadoNegocios = new EstadoNegocios();

                using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
                {
                    foreach (JornaisPublicacoes jornais in _jornaisPublicacoesExclusaoList)
                    {
                        dados.Excluir(jornais);
                    }

                    foreach (JornaisPublicacoes jornais in _jornaisPublicacoesList)
                    {
                        JornaisPublicacoes jornaisPublicacoes = new JornaisPublicacoes();
                        // The lookup uses the class document number, not the row's own Documento.
                        jornaisPublicacoes = dados.Selecionar(_numeroSequencialDocumento, jornais.DatasExerciciosSociais.NumeroExercicioSocial,
                                                              jornais.Jornal.NumeroSequencialJornal, jornais.TipoPublicacao.Dominio.CodigoOpcao);

                        if (jornaisPublicacoes == null)
                        {                            
                            jornais.Jornal.Estado = estadoNegocios.Salvar(jornais.Jornal.Estado);
                            // ValidarNomeJornal returns a different Jornal object, so the saved
                            // state is held here and put back afterwards.
                            Estado estadoTmp = jornais.Jornal.Estado;

                            using (JornalNegocios jornalNegocios = new JornalNegocios())
                            {
                                jornais.Jornal = jornalNegocios.ValidarNomeJornal(jornais.Jornal.NomeJornal, jornais.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                            }
                            
                            jornais.Jornal.Estado = estadoTmp;

                            dados.Salvar(jornais);
                        }
                        else
                        {
                            Estado estadoNovo;
                            int numeroSequencialJornal = 0;
                            numeroSequencialJornal = jornais.Jornal.NumeroSequencialJornal;
                            estadoNovo = jornais.Jornal.Estado;

                            if (jornais.Jornal.CodigoJornal != jornaisPublicacoes.Jornal.CodigoJornal)
                            {
                                using (JornalNegocios jornalNegocios = new JornalNegocios())
                                {
                                    jornais.Jornal = jornalNegocios.ValidarNomeJornal(jornais.Jornal.NomeJornal, jornais.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                                    // The stored journal sequence is restored so that Atualizar
                                    // still targets the existing row after the newspaper is
                                    // replaced.
                                    jornais.Jornal.NumeroSequencialJornal = numeroSequencialJornal;
                                }
                            }

                            // The state is saved again only when its code or its auxiliary-table
                            // indicator differs from the stored one; otherwise the incoming object
                            // is written as is.
                            if (estadoNovo.CodigoEstado != jornaisPublicacoes.Jornal.Estado.CodigoEstado ||
                                estadoNovo.IndicadorUtilizacaoTabelaAuxiliar != jornaisPublicacoes.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                estadoNovo = estadoNegocios.Salvar(estadoNovo);
                            }

                            jornais.Jornal.Estado = estadoNovo;

                            dados.Atualizar(jornais);
                        }
                    }
                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #region Seleção

        /// <summary>
        /// Parameters are reordered for the data layer, which takes the journal sequence before the
        /// publication code.
        /// </summary>
        public JornaisPublicacoes Selecionar(int numeroExercicioSocial, int codPublicacao, int numeroSequencialJornal)
        {
            try
            {
                using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
                {
                    return dados.Selecionar(_numeroSequencialDocumento, numeroExercicioSocial, numeroSequencialJornal, codPublicacao);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the row list only. The exclusion queue and the selected index stay as they
        /// were, so an old index may now point at a different row.
        /// </summary>
        public void CarregarLista()
        {
            this._jornaisPublicacoesList = this.Listar();
        }

        public List<JornaisPublicacoes> Listar()
        {
            try
            {
                DominioNegocios _dominioNegocios = new DominioNegocios();
                // The version comes from the document's current domain of the
                // DominioJornaisPublicacoes type. It is converted through a string to Int16, which
                // throws if the value is outside the short range.
                Int16 versao = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)TipoDominio.DominioJornaisPublicacoes).NumeroVersaoDominio.ToString());

                using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
                {
                    return dados.Listar(_numeroSequencialDocumento, versao);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion

        #region ADICIONAR/RETORNAR LISTAS
        /// <summary>
        /// Fills in the document when its number is zero or less, then replaces the selected row or
        /// appends when the index is -1. The working record is stored by reference, not copied.
        /// </summary>
        public void AdicionarNaLista()
        {
            try
            {

                if (_jornaisPublicacoes.Documento.NumeroSequencialDocumento <= 0)
                {
                    _jornaisPublicacoes.Documento = new Documento();
                    _jornaisPublicacoes.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                }

                if (_linhaSelecionada > -1)
                {
                    this._jornaisPublicacoesList[this._linhaSelecionada] = _jornaisPublicacoes;
                }
                else
                {
                    this._jornaisPublicacoesList.Add(this._jornaisPublicacoes);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// A non-negative index makes that list row the working record, and an index beyond the
        /// list throws before the index is stored. -1 creates a bare JornaisPublicacoes without the
        /// Documento, Jornal and other sub-objects that the constructors set up.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            if (linhaSelecionada > -1)
            {
                this._jornaisPublicacoes = _jornaisPublicacoesList[linhaSelecionada];
            }
            else 
            {
                this._jornaisPublicacoes = new JornaisPublicacoes();
            }

            this._linhaSelecionada = linhaSelecionada;
        }

        /// <summary>
        /// Moves the row to the deletion queue. Rows after it shift down by one, so a previously
        /// selected index can now name another row.
        /// </summary>
        public void RemoverNaLista(int linhaSelecionada)
        {
            try
            {
                this._jornaisPublicacoesExclusaoList.Add(_jornaisPublicacoesList[linhaSelecionada]);
                this._jornaisPublicacoesList.RemoveAt(linhaSelecionada);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public List<JornaisPublicacoes> RetornarLista()
        {
            return this._jornaisPublicacoesList;
        }
        #endregion

        public JornaisPublicacoes RetornarJornaisPublicacoesPreenchida()
        {
            return this._jornaisPublicacoes;
        }

        /// <summary>
        /// Reports a duplicate when another row matches on publication date, exercise number,
        /// publication type and newspaper code. The selected row is skipped so that a row being
        /// edited does not match itself. Example: with three rows and row 1 selected, only rows 0
        /// and 2 are compared; with -1 every row is compared.
        /// </summary>
        public bool VerificaExistenciaRegistro()
        {
            bool existeRegistro = false;

            for (int i = 0; i < _jornaisPublicacoesList.Count; i++)
            {
                if (i != this._linhaSelecionada)
                {
                    if (this._jornaisPublicacoes.DataPublicacao == _jornaisPublicacoesList[i].DataPublicacao &&
                        this._jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial == _jornaisPublicacoesList[i].DatasExerciciosSociais.NumeroExercicioSocial &&
                        this._jornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao == _jornaisPublicacoesList[i].TipoPublicacao.Dominio.CodigoOpcao &&
                        this._jornaisPublicacoes.Jornal.CodigoJornal == _jornaisPublicacoesList[i].Jornal.CodigoJornal)
                    {
                        existeRegistro = true;                        
                        break;
                    } 
                }
            }

            return existeRegistro;
        }

        public IList<DetalheDominio> ListarDominioTipoPublicacao()
        {
            return ListarDominios(TipoDominio.DominioTipoPublicacao);
        }        

        #region Carregar Dominio

        /// <summary>
        /// Holds the result of the last domain query; each call overwrites it.
        /// </summary>
        private IList<DetalheDominio> _dominios;

        private IList<DetalheDominio> ListarDominios(Torvazo.Formularios.Entidades.TipoDominio tipoDominio)
        {
                return ListarDominios(tipoDominio, TipoDominio.DominiosGenericos, 0);
        }

        /// <summary>
        /// The document's current version for the requested domain type is passed as both version
        /// arguments of ListarDominios, together with the language configured in Idioma.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(Torvazo.Formularios.Entidades.TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios _dominioNegocios = new DominioNegocios();
            Int16 _versao = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            _dominios = _dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, _versao, _versao, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
            return _dominios;
        }

        #endregion

        /// <summary>
        /// Copies the journal rows of an old document into a new one. When VerificarNovaVersaoFRE
        /// holds, every row is saved unchanged under the new document number. Otherwise only
        /// exercise 2 moves to 3 when ExisteExecicioSocial3 is set, and exercise 3 moves to 4 when
        /// ExisteExecicioSocial4 is set; all other rows are not copied. Example: a row of exercise
        /// 2 is saved as exercise 3 of the new document.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Runs for the new document before the ExisteExecicioSocial3 and ExisteExecicioSocial4
            // flags are read below.
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
            {
                List<JornaisPublicacoes> jornais = new List<JornaisPublicacoes>();

                jornais = dados.Listar((int)numeroSequencialDocumentoAntigo, 1);

                if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (JornaisPublicacoes jp in jornais)
                    {
                        jp.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        dados.Salvar(jp); 
                    }
                }
                else
                {
                    foreach (JornaisPublicacoes jp in jornais)
                    {
                        if (jp.DatasExerciciosSociais.NumeroExercicioSocial == 2 && ExisteExecicioSocial3)
                        {
                            jp.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                            jp.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            dados.Salvar(jp);
                        }
                        else if (jp.DatasExerciciosSociais.NumeroExercicioSocial == 3 && ExisteExecicioSocial4)
                        {
                            jp.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                            jp.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            dados.Salvar(jp);
                        }
                    }
                }
            }
        }

        #region Metodos Abstratos
        /// <summary>
        /// Gera o arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo a ser gerado</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a folder, and the fixed file name is appended to it.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // The list is what gets written, but the guard only tests the working record, so an
            // instance built without one exports nothing.
            if (_jornaisPublicacoes != null)
            {
                Serializador.SerializarXml<List<JornaisPublicacoes>>(_jornaisPublicacoesList, caminhoArquivo);
            }
        }
        /// <summary>
        /// Carrega as informações do xml e salva na base
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo xml</param>
        /// <param name="parametros">Parametros extras necessários para a importação</param>
        /// <returns>Retorna sempre nulo</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" is used as the file itself; otherwise the fixed file name
            // is appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // The first extra parameter is the target document number. It is parsed from its
            // string form with Idioma.Cultura, which throws when it is missing, not numeric or
            // above int range.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            List<JornaisPublicacoes> _jornaisPublicacoeslst = null;

            try
            {
                _jornaisPublicacoeslst = Serializador.DeserializarXml<List<JornaisPublicacoes>>(caminhoArquivo);

                if (_jornaisPublicacoeslst != null)
                {
                    // The imported rows replace the whole list. Each row is then pointed at the
                    // target document, and the class field is set so that Salvar looks them up
                    // under that document.
                    _jornaisPublicacoesList = _jornaisPublicacoeslst;

                    foreach (JornaisPublicacoes pb in _jornaisPublicacoesList)
                    {
                        _numeroSequencialDocumento = numeroSequencialDocumento;
                        pb.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    }

                    Salvar();
                }
                else
                {
                    // A file that deserializes to null is reported with this key instead of being
                    // saved as an empty list.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The value returned is always null; the caller observes the import only through the
            // saved data.
            return null;
        }

        /// <summary>
        /// All existing rows of the target document are deleted before the file is imported into
        /// it.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
            {
                dados.ExcluirTodos(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Collects validation messages instead of stopping at the first one. An empty list gives
        /// NENHUM_REGISTRO_CADASTRADO. Each row is then replayed through the setters on a blank
        /// working record, and every exception message is recorded with a group code suffix: 1 for
        /// exercise, 2 for type, 5 for date and 3 for newspaper. The last row's values stay in the
        /// working record, the selected index ends at -1, and HouveAlteracao may be set.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            List<Validador> erros = new List<Validador>();

            string CodigosGruposQuadros = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();

            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            // The group and frame codes of this form for the document's type prefix every error
            // location added below.
            CodigosGruposQuadros = arvoreNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioJornaisPublicacoes");
            GrupoQuadroCampoNegocios grupoQuadroNegocios = new GrupoQuadroCampoNegocios(CodigosGruposQuadros, _numeroSequencialDocumento);

            try
            {
                if (this._jornaisPublicacoesList.Count <= 0)
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
            }
            catch (Exception ex)
            {
                erros.Add(new Validador(ex.Message, grupoQuadroNegocios.RetornaExcecao(CodigosGruposQuadros, TipoVerificacaoErro.NaoContemCamposObrigatorios), "DatasJornaisPublicacoes", CodigosGruposQuadros));
            }

            foreach (JornaisPublicacoes jornalPublicacao in this._jornaisPublicacoesList)
            {
                // Starting from a blank record keeps each row's checks from seeing values left by
                // the previous row.
                AtribuirLinhaSelecionada(-1);

                try
                {
                    // This runs before the date check because AtribuirDataPublicacao resolves the
                    // exercise number set here.
                    AtribuirNumeroExercicioSocial(jornalPublicacao.DatasExerciciosSociais);
                }
                catch (Exception e1)
                {
                    erros.Add(new Validador(e1.Message, grupoQuadroNegocios.RetornaExcecao(CodigosGruposQuadros + "1", TipoVerificacaoErro.NaoContemCamposObrigatorios), "DatasJornaisPublicacoes", CodigosGruposQuadros + "4"));
                }

                try
                {
                    AtribuirCodigoTipoPublicacao(jornalPublicacao.TipoPublicacao);
                }
                catch (Exception e2)
                {
                    erros.Add(new Validador(e2.Message, grupoQuadroNegocios.RetornaExcecao(CodigosGruposQuadros + "2", TipoVerificacaoErro.NaoContemCamposObrigatorios), "DatasJornaisPublicacoes", CodigosGruposQuadros + "4"));
                }

                try
                {
                    AtribuirDataPublicacao(jornalPublicacao.DataPublicacao.ToShortDateString());
                }
                catch (Exception e5)
                {
                    erros.Add(new Validador(e5.Message, grupoQuadroNegocios.RetornaExcecao(CodigosGruposQuadros + "5", TipoVerificacaoErro.NaoContemCamposObrigatorios), "DatasJornaisPublicacoes", CodigosGruposQuadros + "4"));
                }
                try
                {
                    // The bare record from AtribuirLinhaSelecionada(-1) has no Jornal, and
                    // AtribuirJornal reads the current journal's sequence number, so the row's own
                    // journal is put in place first.
                    _jornaisPublicacoes.Jornal = jornalPublicacao.Jornal;
                    AtribuirJornal(jornalPublicacao.Jornal);
                }
                catch (Exception e3)
                {
                    erros.Add(new Validador(e3.Message, grupoQuadroNegocios.RetornaExcecao(CodigosGruposQuadros + "3", TipoVerificacaoErro.NaoContemCamposObrigatorios), "DatasJornaisPublicacoes", CodigosGruposQuadros + "4"));
                }
            }
            // An empty list means that every row passed every check.
            return erros;
        }

        #endregion



        /// <summary>
        /// Counts the rows of the document passed in, not the document this instance holds.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (JornaisPublicacoesDados dados = new JornaisPublicacoesDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
