/*
 * Business rules for the debts (Dividas) form of one document. Debts are loaded at construction
 * and split by fiscal year: SelecionarPorExercicioSocial moves the chosen year's rows out of
 * _listaDividas into _listaDividasPorExercicioSocial, and the screen edits them one row at a time
 * through _divida and _linhaSelecionada. Salvar merges the two lists again, replaces every stored
 * debt of the document and writes each year's observation. VerificarErros replays every row
 * through the same setters the screen uses, in a validation mode that changes the duplicate check.
 * XML import rebuilds the lists from a file, filters them by year and saves at once.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Text;
using System.ComponentModel;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Concentra as regras de negócios de Dividas
    /// </summary>
    public class DividasNegocios : NegociosBase
    {
        #region Atributos

        /// <summary>
        /// When true, AtribuirCodigoTipoDivida accepts a type whose option code is zero or
        /// negative, and IndicarAlteracaoValor reports no change.
        /// </summary>
        private bool _carregamentoInicial;
        /// <summary>
        /// Holds every debt of the document except those of the currently selected year, which live
        /// in _listaDividasPorExercicioSocial until PrepararListaParaSalvar or the next selection
        /// merges them back. With this split, each debt sits in exactly one of the two lists.
        /// </summary>
        private List<Divida> _listaDividas;
        /// <summary>
        /// Working rows of the selected year. _linhaSelecionada indexes into this list, and the
        /// duplicate-type rule is checked only against it.
        /// </summary>
        private List<Divida> _listaDividasPorExercicioSocial;
        /// <summary>
        /// Built by ListarDatasExerciciosSociais. SelecionarPorExercicioSocial writes the selected
        /// year back into it, and Salvar persists the observation of each entry.
        /// </summary>
        private List<DatasExerciciosSociais> _datasExercicio;
        /// <summary>
        /// Cache of debt-type domain entries, filled by ListarTipoDivida. ListarTodasDividas uses
        /// it to swap each loaded type for the full entry.
        /// </summary>
        private List<DetalheDominio> _listaTipoDivida;
        private Documento _documento = new Documento();
        /// <summary>
        /// Starts as an empty instance, so the observation getter and setter have an object before
        /// any year is chosen.
        /// </summary>
        private DatasExerciciosSociais _ExercicioSocialSelecionado = new DatasExerciciosSociais();
        private const string NOME_ARQUIVO_XML = "Dividas.xml";
        /// <summary>
        /// Each ASSINATURA constant is passed as given to the constructor of the data-access class
        /// for its own table.
        /// </summary>
        private const string ASSINATURA = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_DATAS_EXERCICIOS_SOCIAIS = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_DATA_ULT_INFO_CONTABIL = "228B5971-54E4-4dcd-9F67-4FAF9A34716E";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        /// <summary>
        /// Set by any setter whose value differs, by removing a row, by adding a row and by
        /// starting a new row. Cleared only at the end of a Salvar that throws nothing.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// The row being edited. Divida is a class, so when a row is selected this is the same
        /// object as the list entry, and the setters change the list directly.
        /// </summary>
        private Divida _divida;
        private DatasExerciciosSociaisNegocios _datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
        /// <summary>
        /// True only while VerificarErros runs. SelecionarPorExercicioSocial then skips its
        /// write-back, and AtribuirCodigoTipoDivida counts matches instead of skipping the selected
        /// row.
        /// </summary>
        private bool _estaValidando = false;
        /// <summary>
        /// A value of -1 means no existing row is selected, so the editor works on a new debt.
        /// </summary>
        private int _linhaSelecionada = -1;

        #endregion

        #region Propriedades

        public bool HouveAlteracao
        {
          get { return _houveAlteracao; }
         
        }

        /// <summary>
        /// Set by the caller while fields are being filled from stored data, so that the
        /// mandatory-type rule is not enforced during that load.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe DividasNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do Documento</param>
        public DividasNegocios(long numeroSequencialDocumento)
        {
          // The document must be loaded first, because ListarTodasDividas filters by
          // _documento.NumeroSequencialDocumento.
          _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
          _listaDividas = new List<Divida>();
          _listaDividas.AddRange(ListarTodasDividas());
          // An empty debt lets the getters work before any row is selected.
          _divida= new Divida();
        }

        /// <summary>
        /// Inicializa uma nova instância da classe DividasNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do Documento</param>
        public DividasNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Same sequence as the other loading constructor, with onlyEnet passed on to
            // DocumentoNegocios.
            _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            _listaDividas = new List<Divida>();
            _listaDividas.AddRange(ListarTodasDividas());
            _divida = new Divida();
        }

        /// <summary>
        /// Inicializa uma nova instância da classe DividasNegocios
        /// </summary>
        public DividasNegocios()
        {
            // Only the document is created here. _listaDividas stays null, so ListarDividas,
            // SelecionarPorExercicioSocial and VerificarErros need ImportarXml to run first,
            // because it creates the lists.
            _documento = new Documento();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Recuperar a escala selecionada na tela de Dados Gerais
        /// </summary>
        public string RecuperarEscalaMoeda()
        {
          // Loads the EscalaMoeda domain in the version tied to this document, then takes the
          // description of the option whose code equals the document's CodigoEscalaMoeda.
          List<DetalheDominio> dominio = new List<DetalheDominio>(ListarDominios(TipoDominio.EscalaMoeda));
          DetalheDominio escala = dominio.Find(d => d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda);
          return escala.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Salva as dívidas na base usando o reaproveitamento.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Documento sequencial do novo registro.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Documento sequencial do registro antigo.</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);
            using (DividaDados dados = new DividaDados(Database, ASSINATURA))
            {
                List<Entidades.Divida> listaDividas = new List<Entidades.Divida>();
                // Reads the stored debts of the old document. An otherwise empty Divida carrying
                // only the number is the criterion.
                listaDividas.AddRange(dados.Listar(new Divida(numeroSequencialDocumentoAntigo)));

                // Copying happens only when VerificarNovaVersaoFRE returns true for this old/new
                // pair. Otherwise the method writes nothing.
                if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (Entidades.Divida divida in listaDividas)
                    {
                        // Each loaded debt is re-pointed to the new document before it is saved,
                        // so every save targets the new number.
                        divida.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        dados.Salvar(divida);
                    }

                    // Convert.ToInt32 throws OverflowException for sequence numbers beyond the int
                    // range.
                    DatasExerciciosSociaisNegocios datasAntigas = new DatasExerciciosSociaisNegocios(Convert.ToInt32(numeroSequencialDocumentoAntigo));
                    DatasExerciciosSociaisNegocios datasNovas = new DatasExerciciosSociaisNegocios(Convert.ToInt32(numeroSequencialDocumentoNovo));
                    foreach (DatasExerciciosSociais data in datasAntigas.Listar())
                    {
                        // Each observation of an old year is written through the business object
                        // of the new document.
                        datasNovas.AtualizarObservacaoDividas(data, _documento);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo para retornar o total de registros.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequencial do documento</param>
        /// <returns>Retorna o total de registro com o numero sequencial informado.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (DividaDados dividaDados = new DividaDados(Database, ASSINATURA))
                {
                    // The count comes from the data layer for the given number, not from the
                    // in-memory lists, so unsaved edits are not counted.
                    return dividaDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Switches the working year. Example: the master list holds A (year 1), B and C (year 2).
        /// Selecting year 2 leaves working [B, C] and master [A]. Selecting year 1 next first
        /// merges back to [A, B, C], then gives working [A] and master [B, C].
        /// </summary>
        public void SelecionarPorExercicioSocial(DatasExerciciosSociais ExercicioSocial)
        {
            if (!_estaValidando)
            {
                // Outside validation, the previously selected year object replaces its entry in
                // _datasExercicio, so observation edits reach Salvar. This needs
                // ListarDatasExerciciosSociais to have run once a year with a positive number was
                // selected.
                if (_ExercicioSocialSelecionado != null)
                {
                    if (_ExercicioSocialSelecionado.NumeroExercicioSocial > 0)
                    {
                        for (int i = 0; i < _datasExercicio.Count; i++)
                        {
                            if (_datasExercicio[i].NumeroExercicioSocial == _ExercicioSocialSelecionado.NumeroExercicioSocial)
                            {
                                _datasExercicio[i] = _ExercicioSocialSelecionado;
                                break;
                            }
                        }
                    }
                }
            }

            if (_listaDividasPorExercicioSocial == null)
            {
                _listaDividasPorExercicioSocial = new List<Divida>();
            }

            // The previous year's rows are merged back before clearing. Without the merge they
            // would be dropped from both lists.
            if (_listaDividasPorExercicioSocial.Count > 0)
            {
                foreach (Divida d in _listaDividasPorExercicioSocial)
                {
                    _listaDividas.Add(d);
                }
                _listaDividasPorExercicioSocial.Clear();
            }
            foreach (Divida d in _listaDividas)
            {
                if (d.ExercicioSocial.NumeroExercicioSocial == ExercicioSocial.NumeroExercicioSocial)
                {
                    _listaDividasPorExercicioSocial.Add(d);
                }
            }

            // Rows are removed while iterating over a copy, because removing from a List being
            // enumerated throws InvalidOperationException.
            List<Divida> rascunho = new List<Divida>();
            rascunho.AddRange(_listaDividas);
            foreach (Divida d in rascunho)
            {
                if (d.ExercicioSocial.NumeroExercicioSocial == ExercicioSocial.NumeroExercicioSocial)
                {
                    _listaDividas.Remove(d);
                }
            }
            // New rows created by AtribuirLinhaSelecionada(-1) and the observation accessors use
            // this year from now on.
            _ExercicioSocialSelecionado = ExercicioSocial;
        }

        /// <summary>
        /// Moves all working rows back into the master list. The working list is replaced rather
        /// than cleared, so a list returned earlier by RetornarListaPorExercicioSocialSelecionado
        /// keeps its rows, and the year must be selected again before further editing.
        /// </summary>
        public void PrepararListaParaSalvar()
        {
            if (_listaDividasPorExercicioSocial == null)
            {
                _listaDividasPorExercicioSocial = new List<Divida>();
            }

            foreach (Entidades.Divida d in _listaDividasPorExercicioSocial)
            {
                _listaDividas.Add(d);
            }
            _listaDividasPorExercicioSocial = new List<Divida>();
        }

        public List<Divida> RetornarListaPorExercicioSocialSelecionado()
        {
            // Returns the live list, not a copy, so changes made by the caller alter this object's
            // state.
            return _listaDividasPorExercicioSocial;
        }

        public void ExcluirDividaSelecionadaListaPorExercicioSocial()
        {
            // Needs _linhaSelecionada to be a valid index. At -1, RemoveAt throws
            // ArgumentOutOfRangeException.
            _listaDividasPorExercicioSocial.RemoveAt(_linhaSelecionada);
            _houveAlteracao = true;
        }

        public void AdicionarDividaListaPorExercicioSocial()
        {
            // With a row selected, that slot gets _divida, which is usually the same object
            // already there. At -1, the new debt built by AtribuirLinhaSelecionada is appended.
            if (_linhaSelecionada >= 0)
            {
                _listaDividasPorExercicioSocial[_linhaSelecionada] = _divida;
            }
            else
            {
                _listaDividasPorExercicioSocial.Add(_divida);
            }
            _houveAlteracao = true;

        }

        /// <summary>
        /// A non-negative index loads that row as the edited debt. If the list is empty, the method
        /// calls itself with -1. At -1, a fresh debt tied to the selected year and the document is
        /// started.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _linhaSelecionada = linha;
            if (_linhaSelecionada >= 0)
            {
                if (_listaDividasPorExercicioSocial.Count > 0)
                {
                    _divida = _listaDividasPorExercicioSocial[_linhaSelecionada];
                }
                else
                {
                    AtribuirLinhaSelecionada(-1);
                }
            }
            else
            {
                _divida = new Divida();
                _divida.ExercicioSocial = _ExercicioSocialSelecionado;
                _divida.Documento = _documento;
                // Starting a new row counts as a change even before any field is typed.
                _houveAlteracao = true;
            }
        }

        public Documento RetornarNumeroSequencial()
        {
            // Returns the document object held by this instance.
            return _documento;
        }

        /// <summary>
        /// Enforces one row per debt type within the selected year. Outside validation, any other
        /// row with the same code throws. During validation _divida is itself in the list, so
        /// matches are counted and the second one throws. Example: types [5, 7, 5] make row 0 hit
        /// count 2 at index 2.
        /// </summary>
        public void AtribuirCodigoTipoDivida(DetalheDominio valor)
        {
            // An option code of zero or below means no type was chosen. It is accepted only while
            // CarregamentoInicial is true.
            if (!CarregamentoInicial && (valor.Dominio.CodigoOpcao <= 0)) throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            int NumeroOcorrenciaTipoDivida = 0;
            for (int i = 0; i < _listaDividasPorExercicioSocial.Count; i++)
            {
                if (!_estaValidando)
                {
                    if (i != _linhaSelecionada) 
                    {
                        if (valor.Dominio.CodigoOpcao == (int)_listaDividasPorExercicioSocial[i].CodigoTipoDivida.Dominio.CodigoOpcao)
                        {
                            throw new ValorInvalidoExcecao("TIPO_DIVIDA_JA_CADASTRADO");
                        }
                    }

                }
                else
                {
                    if (valor.Dominio.CodigoOpcao == (int)_listaDividasPorExercicioSocial[i].CodigoTipoDivida.Dominio.CodigoOpcao)
                    {
                        NumeroOcorrenciaTipoDivida++;

                        if (NumeroOcorrenciaTipoDivida > 1)
                        {
                            throw new ValorInvalidoExcecao("TIPO_DIVIDA_JA_CADASTRADO");
                        }
                    }
                }
                
            }
            // Assigned only after every check passes, so a rejected type leaves _divida unchanged.
            // Unlike the value setters, this one does not set _houveAlteracao.
            _divida.CodigoTipoDivida = valor;
        }

        public DetalheDominio RetornarCodigoTipoDivida()
        {
            return _divida.CodigoTipoDivida;
        }

        /// <summary>
        /// Convert.ToDecimal parses with the current culture. A null string becomes 0, and text
        /// that cannot be parsed, including an empty string, becomes VALOR_INVALIDO.
        /// </summary>
        public void AtribuirValorDividaInferiorAUmAno(string valorDivida)
        {
            try
            {
                decimal valor;
                try
                {
                    valor = Convert.ToDecimal(valorDivida);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                // Assigning an equal value leaves the change flag as it was.
                if (_divida.ValorDividaInferiorAUmAno != valor)
                {
                    _houveAlteracao = true;
                }

                _divida.ValorDividaInferiorAUmAno = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string RetornarValorDividaInferiorAUmAno()
        {
            // The decimal is turned into text with the current culture before the thousands
            // formatting helper runs.
            return Funcoes.FormatarMilharesCampoNumerico(_divida.ValorDividaInferiorAUmAno.ToString());
        }

        /// <summary>
        /// Same parse-and-flag rule as AtribuirValorDividaInferiorAUmAno, applied to the
        /// one-to-three-year column.
        /// </summary>
        public void AtribuirValorDividaUmATresAnos(string valorDivida)
        {
            try
            {
                decimal valor;
                try
                {
                    valor = Convert.ToDecimal(valorDivida);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                
                if (_divida.ValorDividaUmATresAnos != valor)
                {
                    _houveAlteracao = true;
                }

                _divida.ValorDividaUmATresAnos = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The observation belongs to the selected year, not to a debt, so every row of that year
        /// shares it.
        /// </summary>
        public void AtribuirObservacaoDivida(string valor)
        {
            try
            {
                if (_ExercicioSocialSelecionado.ObservacaoDividas != valor)
                {
                    _houveAlteracao = true;
                }

                _ExercicioSocialSelecionado.ObservacaoDividas = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string RetornarObservacaoDivida()
        {
            return _ExercicioSocialSelecionado.ObservacaoDividas;
        }

        public string RetornarValorDividaUmATresAnos()
        {
            return Funcoes.FormatarMilharesCampoNumerico(_divida.ValorDividaUmATresAnos.ToString());
        }

        /// <summary>
        /// Same parse-and-flag rule, applied to the three-to-five-year column.
        /// </summary>
        public void AtribuirValorDividaTresACincoAnos(string valorDivida)
        {
            try
            {
                decimal valor;
                try
                {
                    valor = Convert.ToDecimal(valorDivida);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_divida.ValorDividaTresACincoAnos != valor)
                {
                    _houveAlteracao = true;
                }

                _divida.ValorDividaTresACincoAnos = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string RetornarValorDividaTresACincoAnos()
        {
            return Funcoes.FormatarMilharesCampoNumerico(_divida.ValorDividaTresACincoAnos.ToString());
        }

        /// <summary>
        /// Same parse-and-flag rule, applied to the column over five years.
        /// </summary>
        public void AtribuirValorDividaSuperiorACincoAnos(string valorDivida)
        {
            try
            {
                decimal valor;
                try
                {
                    valor = Convert.ToDecimal(valorDivida);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                
                if (_divida.ValorDividaSuperiorACincoAnos != valor)
                {
                    _houveAlteracao = true;
                }

                _divida.ValorDividaSuperiorACincoAnos = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string RetornarValorDividaSuperiorACincoAnos()
        {
            return Funcoes.FormatarMilharesCampoNumerico(_divida.ValorDividaSuperiorACincoAnos.ToString());
        }

        public DatasExerciciosSociais RetornarExercicioSocial()
        {
            return _divida.ExercicioSocial;
        }

        public List<DetalheDominio> ListarTipoDivida()
        {
            // The cache and the returned list are separate lists holding the same entries, so a
            // caller changing the returned list does not alter the cache.
            _listaTipoDivida = new List<DetalheDominio>();
            List<DetalheDominio> listaTipoDivida = new List<DetalheDominio>();

            foreach (DetalheDominio codigoTipoDivida in ListarDominios(TipoDominio.FRE_TipoDivida))
                listaTipoDivida.Add(codigoTipoDivida);
            
            _listaTipoDivida.AddRange(listaTipoDivida);
            return listaTipoDivida;
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int versao = 0;
            //pegar a última versão do dominio desse documento, caso não exista pegar a última versão disponível
            ControleDominio controleDominio = null;
            // Prefers the domain version recorded in the document's ControlesDominio. Only when
            // none is recorded is the latest version read from the database.
            controleDominio = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (int)tipoDominio);
            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (VersaoDominioDados dados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = dados.SelecionarUltimaVersao(tipoDominio);
                }
                versao = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                versao = controleDominio.NumeroVersaoDominio;
            }

            DominioNegocios dominioNegocios = new DominioNegocios();

            IList<DetalheDominio> dominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versao, 0, tipoDominio, TipoDominio.DocumentoTodos, 0);

            return dominio;
        }

        private bool IndicarAlteracaoValor(object valorPersistido, object valorNovo)
        {
            // True only outside initial loading, while no change has yet been recorded, and when
            // the values differ. A null valorNovo throws NullReferenceException.
            return !_carregamentoInicial && !_houveAlteracao && !valorNovo.Equals(valorPersistido);
        }

        /// <summary>
        /// Lista os dividas
        /// </summary>
        /// <returns>Lista de dividas</returns>
        public IList<Divida> ListarDividas()
        {
            // Copies only the master list, so the rows of the currently selected year are missing
            // unless they have been merged back.
            IList<Divida> listaDividas = new List<Divida>();
            foreach (Divida divida in _listaDividas)
            {
                listaDividas.Add(divida);
            }
            return listaDividas;
        }

        /// <summary>
        /// Listar dividas
        /// </summary>
        /// <returns>Retorna Lista de dividas.</returns>
        public List<Divida> ListarTodasDividas()
        {
            List<Divida> listaDividas;
            using (DividaDados dividaDados = new DividaDados(Database, ASSINATURA))
            {
                Divida divida = new Divida();
                divida.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                listaDividas = new List<Divida>(dividaDados.Listar(divida));

                // The type cache is filled once per instance and then reused.
                if (_listaTipoDivida == null)
                {
                    ListarTipoDivida();
                }

                foreach (Divida d in listaDividas)
                {
                    // Each loaded type is replaced by the cached entry with the same option code.
                    // The loop does not break, so the last match wins, and a code with no match
                    // keeps the loaded object.
                    foreach (DetalheDominio tpDivida in _listaTipoDivida)
                    {
                        if (d.CodigoTipoDivida.Dominio.CodigoOpcao == tpDivida.Dominio.CodigoOpcao)
                        {
                            d.CodigoTipoDivida = tpDivida;
                        }
                    }
                }
            }
            return listaDividas;
        }

        /// <summary>
        /// Listar Datas Exercicios Sociais
        /// </summary>
        public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
        {
            // Builds at most two years. One is the latest from DataUltimaInformacaoContabil, and
            // the other is the year numbered 2 from DatasExerciciosSociais. Either one is kept
            // only when its start date is set.
            BindingList<DatasExerciciosSociais> resultado = new BindingList<DatasExerciciosSociais>();

            _datasExercicio = new List<DatasExerciciosSociais>();

            int numeroSequencialDocumento = (int) _documento.NumeroSequencialDocumento;
            
            int numeroUltimoExercicio = 0;

            // Recuperando da tabela DataUltimaInformacaoContabil o 'Exercício Corrente' e suas datas
            using (DataUltimaInformacaoContabilDados dadosDataUltimaInformacaoContabil =
                new DataUltimaInformacaoContabilDados(Database, ASSINATURA_DATA_ULT_INFO_CONTABIL,
                                                      numeroSequencialDocumento, numeroUltimoExercicio))
            {
                StringBuilder sbIntervalos = new StringBuilder();


                DataUltimaInformacaoContabil dataUltimaInformacaoContabil = dadosDataUltimaInformacaoContabil.SelecionarUltima(numeroSequencialDocumento);

                DatasExerciciosSociais exercicioSocialAtual;
                if (dataUltimaInformacaoContabil != null)
                {
                    exercicioSocialAtual = new DatasExerciciosSociais(
                        dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial,
                        dataUltimaInformacaoContabil.DataInicio, dataUltimaInformacaoContabil.DataFim);

                    // A start date equal to DateTime.MinValue leaves the text empty, so the year
                    // is skipped at the length check. An unset end date shows "Atual". Otherwise
                    // the end date shows as dd/MM/yyyy.
                    if (!DateTime.MinValue.Equals(exercicioSocialAtual.DtInicioExercicio))
                    {
                        if (DateTime.MinValue.Equals(exercicioSocialAtual.DtFimExercicio))
                            sbIntervalos.Append("Atual");
                        else
                            sbIntervalos.Append(exercicioSocialAtual.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                    }

                    if (!0.Equals(sbIntervalos.Length))
                    {
                        exercicioSocialAtual.Intervalos = sbIntervalos.ToString();
                        _datasExercicio.Add(exercicioSocialAtual);
                    }
                }

            }

            using (DatasExerciciosSociaisDados dadosDatasExerciciosSociais = new DatasExerciciosSociaisDados(Database, ASSINATURA_DATAS_EXERCICIOS_SOCIAIS, numeroSequencialDocumento))
            {
               
                StringBuilder sb = new StringBuilder();
                
                List<DatasExerciciosSociais> exercicios = dadosDatasExerciciosSociais.Listar();
                if (exercicios != null)
                {

                    // Only the year numbered 2 is taken from this table.
                    DatasExerciciosSociais exercicioSocialCorrente =
                        exercicios.Find(delegate(DatasExerciciosSociais member) { return member.NumeroExercicioSocial == 2; });

                    if (exercicioSocialCorrente != null)
                    {
                        if (!DateTime.MinValue.Equals(exercicioSocialCorrente.DtInicioExercicio))
                        {
                            if (DateTime.MinValue.Equals(exercicioSocialCorrente.DtFimExercicio))
                                sb.Append("Atual");
                            else
                                sb.Append(exercicioSocialCorrente.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                        }

                        if (!0.Equals(sb.Length))
                        {
                            exercicioSocialCorrente.Intervalos = sb.ToString();
                            _datasExercicio.Add(exercicioSocialCorrente);
                        }

                        numeroUltimoExercicio = exercicioSocialCorrente.NumeroExercicioSocial;
                    }

                    // Each listed year takes its debt observation from the stored year with the
                    // same number, including the year that came from the last-information table.
                    for (int i = 0; i < _datasExercicio.Count; i++)
                    {
                        for (int j = 0; j < exercicios.Count; j++)
                        {
                            if (_datasExercicio[i].NumeroExercicioSocial == exercicios[j].NumeroExercicioSocial)
                            {
                                _datasExercicio[i].ObservacaoDividas = exercicios[j].ObservacaoDividas;
                                break;
                            }
                        }
                    }
                }
            }

            // BindingList wraps _datasExercicio without copying it, so edits made through the grid
            // reach the list that Salvar writes.
            resultado = new BindingList<DatasExerciciosSociais>(_datasExercicio);
            return resultado;
        }

        public void Salvar()
        {
            try
            {
                // The merge must come first. Otherwise the selected year's rows would be missing
                // from the reinsert below.
                PrepararListaParaSalvar();
                using (DividaDados dados = new DividaDados(Database, ASSINATURA))
                {
                    Divida dvd = new Divida();
                    dvd.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    // The stored debts are removed with the document number as the only criterion,
                    // and the in-memory list is then inserted again, so a row removed from the
                    // lists also disappears from the database.
                    dados.Excluir(dvd);

                    foreach (Divida divida in _listaDividas)
                        dados.Salvar(divida);
                }

                if (_datasExercicio != null)
                {
                    foreach (DatasExerciciosSociais data in _datasExercicio)
                    {
                        // Each year's observation is persisted through the
                        // DatasExerciciosSociaisNegocios created without a document number.
                        _datasExerciciosSociaisNegocios.AtualizarObservacaoDividas(data, _documento);
                    }
                }

                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when nothing above threw. The working list is empty now, so the year
            // must be selected again before further editing.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Aqui será invocado o método do respectivo Divida 
        /// </summary>
        /// <param name="caminhoArquivo">Caminho da pasta onde será exportado o Divida</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is a folder. A backslash and the fixed file name are appended.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_listaDividas != null)
            {
                // Serializes the master list as it stands. With a null list, no file is written.
                Serializador.SerializarXml(_listaDividas, caminhoArquivo);
            }
        }

        /// <summary>
        /// Aqui será invocado o método de importação do respectivo Divida através do método LER da chamadora.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo importação.</param>
        /// <param name="parametros">
        /// [0] - Sequencial do Documento.
        /// </param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                // The check is case-sensitive. A path such as "x.XML" is treated as a folder, and
                // the file name is appended to it.
                if (caminhoArquivo.Contains(".xml") == false) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

                List<Divida> listaDividas = new List<Divida>();

                listaDividas = Serializador.DeserializarXml<List<Divida>>(caminhoArquivo);
                // Both lists are reset before filtering, so the imported data replaces all
                // previous state.
                _listaDividas = new List<Divida>();
                _listaDividasPorExercicioSocial = new List<Divida>();

                if (listaDividas != null)
                {
                    // parametros[0] must hold the target document number. It also becomes this
                    // instance's document number.
                    _documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0].ToString());
                    DataUltimaInformacaoContabilNegocios negocioDataUltimaInfoContabil = new DataUltimaInformacaoContabilNegocios();

                    foreach (Entidades.Divida divida in listaDividas)
                    {
                        // A year 2 debt is always kept. A year 1 debt is kept only when a
                        // last-information record exists for this document and year 1. Debts of
                        // any other year are dropped.
                        if ((divida.ExercicioSocial.NumeroExercicioSocial == 1 &&
                             negocioDataUltimaInfoContabil.Selecionar(Convert.ToInt32(_documento.NumeroSequencialDocumento), divida.ExercicioSocial.NumeroExercicioSocial) != null) ||
                            divida.ExercicioSocial.NumeroExercicioSocial == 2)
                        {
                            divida.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                            _listaDividas.Add(divida);
                        }
                    }

                    // The import is persisted at once, replacing the stored debts of the document.
                    Salvar();
                }
                else
                {
                    // A file that deserializes to null is reported with this error code.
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
        /// Importa o XML de Dividas, como nos outros formulários PR, nestes do FRE, o campo NumeroSequencia é o _documento.NumeroSequencial
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Wraps the number in the parameter array that ImportarXml reads at index 0.
            return ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Metodos Overriden da Classe Abstrata

        /// <summary>
        /// Verifica se há erro nas dívidas cadastradas
        /// </summary>
        /// <returns>Retorna lista de Validador</returns>
        public override IList<Validador> VerificarErros()
        {
            // Validation mode makes AtribuirCodigoTipoDivida count the row itself, and it stops
            // SelecionarPorExercicioSocial from writing years back.
            _estaValidando = true;
            Validador erro = null;
            List<Validador> listaErros = new List<Validador>();
            string tagFormulario = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios controleNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Resolves the form tag, which serves as the base of every error's TagCampo. The fixed
            // key identifies this form.
            tagFormulario = controleNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioDividasNovo");
            GrupoQuadroCampoNegocios negociosGrupoQC = new GrupoQuadroCampoNegocios(tagFormulario, _documento.NumeroSequencialDocumento);

            // An empty set, counting the merged list and the per-year list, is reported as a
            // global error.
            if (!(_listaDividas.Count + (_listaDividasPorExercicioSocial == null ? 0 : _listaDividasPorExercicioSocial.Count) > 0))
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Divida";
                    erro.TagCampo = tagFormulario;
                    erro.TipoExcecao = negociosGrupoQC.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Globais);
                    listaErros.Add(erro);
                }               
            }

            // A snapshot is needed because SelecionarPorExercicioSocial moves rows between the two
            // lists during the loop.
            List<Divida> copiaLista = new List<Divida>();
            copiaLista.AddRange(_listaDividas);
            if (_listaDividasPorExercicioSocial != null)
            {
                copiaLista.AddRange(_listaDividasPorExercicioSocial);
            }
            Divida dividaEditada = _divida;

            for (int i = 0; i < copiaLista.Count; i++)
            {
                Divida divida = copiaLista[i];
                _divida = divida;

                // Switching to the row's year ensures the duplicate check compares against the
                // rows of that same year. The selected year is not restored afterwards.
                if (_ExercicioSocialSelecionado.NumeroExercicioSocial != divida.ExercicioSocial.NumeroExercicioSocial)
                {
                    SelecionarPorExercicioSocial(divida.ExercicioSocial);
                }

                try
                {
                    // Every row that shares a type with another row in its year reports an error.
                    // Example: two year 2 rows with type 5 produce two entries with suffix "2".
                    AtribuirCodigoTipoDivida(divida.CodigoTipoDivida);
                }
                catch (Exception ex1)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex1.Message;
                    erro.OrigemExcecao = "Divida";
                    erro.TagCampo = tagFormulario + "2";
                    erro.TipoExcecao = negociosGrupoQC.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Globais);
                    listaErros.Add(erro);
                }

                try
                {
                    // Suffixes 3_2 to 3_5 identify the four maturity columns. Unlike the other
                    // entries, these leave TipoExcecao unset.
                    AtribuirValorDividaInferiorAUmAno(divida.ValorDividaInferiorAUmAno.ToString());
                }
                catch (Exception ex1)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex1.Message;
                    erro.OrigemExcecao = "Divida";
                    erro.TagCampo = tagFormulario + "3_2";
                    listaErros.Add(erro);
                }

                try
                {
                    AtribuirValorDividaUmATresAnos(divida.ValorDividaUmATresAnos.ToString());
                }
                catch (Exception ex1)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex1.Message;
                    erro.OrigemExcecao = "Divida";
                    erro.TagCampo = tagFormulario + "3_3";
                    listaErros.Add(erro);
                }

                try
                {
                    AtribuirValorDividaTresACincoAnos(divida.ValorDividaTresACincoAnos.ToString());
                }
                catch (Exception ex1)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex1.Message;
                    erro.OrigemExcecao = "Divida";
                    erro.TagCampo = tagFormulario + "3_4";
                    listaErros.Add(erro);
                }

                try
                {
                    AtribuirValorDividaSuperiorACincoAnos(divida.ValorDividaSuperiorACincoAnos.ToString());
                }
                catch (Exception ex1)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex1.Message;
                    erro.OrigemExcecao = "Divida";
                    erro.TagCampo = tagFormulario + "3_5";
                    listaErros.Add(erro);
                }
            }

            // The edited row and the normal mode are restored, so the screen resumes with its own
            // _divida.
            _divida = dividaEditada;
            _estaValidando = false;
            return listaErros;
        }

        #endregion
    }
}
