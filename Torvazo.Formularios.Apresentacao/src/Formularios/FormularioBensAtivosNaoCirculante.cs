/*
 * Edits the list of non-current asset items of the document selected in the MDI parent, holding
 * the pending items in a BensAtivosNaoCirculanteGerenciador. On Load it takes the document, builds
 * the manager for its sequence number, loads countries and items into a BindingList bound to the
 * grid, and fills the fields from the manager's current index. Field Leave and Validated handlers
 * pass values through Atribuir* wrappers, which show manager exceptions beside the field and set
 * _erro. The grid's save button commits the edited item only when _erro stays false, and Salvar
 * persists all items, rebuilds the manager and reloads. Country, state and municipality
 * autocompletes cascade, and each list is reloaded only when the code of the parent selection
 * changes.
 */
#region Using

using System;
using System.Windows.Forms;
using System.Collections.Generic;


using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using System.ComponentModel;

#endregion Using

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulário dos Bens do Ativo Não Circulante.
    /// </summary>    
	public partial class FormularioBensAtivosNaoCirculante : FormularioBase, IFormulario
    {
        #region Propriedades

        /// <summary>
        /// Gerenciador dos bens do ativo não circulante.
        /// </summary>
        private BensAtivosNaoCirculanteGerenciador _bensGerenciador;

        /// <summary>
        /// Gerenciador dos país.
        /// </summary>
        private PaisGerenciador _paisGerenciador;

        /// <summary>
        /// Gerenciador dos estado.
        /// </summary>
        private EstadoGerenciador _estadoGerenciador;

        /// <summary>
        /// Gerenciador dos municipio.
        /// </summary>
        private MunicipioGerenciador _municipioGerenciador;

        /// <summary>
        /// Classe espelho dos bens do ativo não circulante.
        /// </summary>
        private BindingList<BensAtivosNaoCirculantesEspelho> _bensEspelho;

        /// <summary>
        /// País selecionado.
        /// </summary>
        private Pais _paisSelecionado;

        /// <summary>
        /// Estado selecionado.
        /// </summary>
        private Estado _estadoSelecionado;

        /// <summary>
        /// Município selecionado.
        /// </summary>
        private Municipio _municipioSelecionado;

        /// <summary>
        /// Documento.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Linha selecionada na grid.
        /// </summary>
        private int _linhaSelecionada;

        /// <summary>
        /// Informa se ocorreu erro na validação dos campos.
        /// </summary>
        private bool _erro = false;

        /// <summary>
        /// Informa se o formulário esta sendo carregado.
        /// </summary>
        private bool _carregando = true;

        /// <summary>
        /// Consulta a base de paises cadastradas no banco.
        /// </summary>
        private List<Pais> listaPais = null;

        /// <summary>
        /// Informa se houve alteração no formulário.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Verifica se mudou o país na lista;
        /// </summary>
        private int paisAtual = -1;

        /// <summary>
        /// Verifica se mudou o estado na lista;
        /// </summary>
        private int estadoAtual = -1;

        #endregion

        #region Construtores

        /// <summary>
        /// Inicializa o formulário.
        /// </summary>
        public FormularioBensAtivosNaoCirculante()
        {
            // InitializeComponent must run first because the field assignments below and every
            // handler use the designer controls. _bensGerenciador is not created here, since it
            // needs the document number, which only the MDI parent supplies at Load.
            InitializeComponent();

            _paisGerenciador = new PaisGerenciador();
            _estadoGerenciador = new EstadoGerenciador();
            _municipioGerenciador = new MunicipioGerenciador();
            // A BindingList is used so that Add and indexer replacement in AdicionarBens are
            // reflected by the grid bound to it in CarregandoApresentacao.
            _bensEspelho = new BindingList<BensAtivosNaoCirculantesEspelho>();

            // Empty instances rather than null, so Leave handlers that read CodigoPais,
            // CodigoEstado or SiglaEstado work before the user picks anything.
            _paisSelecionado = new Pais();
            _estadoSelecionado = new Estado();
            _municipioSelecionado = new Municipio();
        }

        #endregion Construtores

        #region IFormulario

        #region Métodos

        /// <summary>
        /// Quando o formulário for carregado.
        /// </summary>
        private void FormularioBensAtivosNaoCirculante_Load(object sender, EventArgs e)
        {
            // While _carregando is true the description Leave handler ignores changes; only the
            // form's Validated event sets it back to false.
            _carregando = true;
            // -1 stands for "no row selected", which AdicionarBens reads as "append a new row"
            // rather than "replace a row".
            _linhaSelecionada = -1;
            // Grid and autocomplete events are wired here with +=, so each Load adds another
            // subscription.
            AssinarEventos();            

            _documento = new Documento();
            // The new Documento above is replaced at once by the parent's selection; MdiParent
            // must be a FormularioMdi or this cast throws.
            _documento = ((FormularioMdi)(this.MdiParent)).DocumentoSelecionado;
            // The manager is bound to this document's sequence number and then given the whole
            // document.
            _bensGerenciador = new BensAtivosNaoCirculanteGerenciador(_documento.NumeroSequencialDocumento);
            _bensGerenciador.AtribuirNumeroSequencialDocumento(_documento);

            // Data is loaded and bound first, then labels, tooltips and grid column titles are
            // applied, and finally the delivery protocol is passed to the base form's
            // DesabilitarCamposDocumentoEntregue.
            CarregandoApresentacao();
            ConfigurarApresentacao();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Atualiza o documento selecionado.
        /// </summary>
        /// <param name="nomeformulario"></param>
        public override void AtualizarDocumentoSelecionado(string nomeformulario)
        {
            // Only _documento is refreshed; _bensGerenciador and the grid keep the document they
            // were built with until Salvar or the next Load recreates the manager.
            _documento = new Documento();
            _documento = ((FormularioMdi)(this.MdiParent)).DocumentoSelecionado;
        }

        /// <summary>
        /// Faz as regras de obrigatoriedade para quando for carregar a tela.
        /// </summary>
        private void CarregandoApresentacao()
        {
            // Items are loaded before the grid is bound, and the manager index is then synced to
            // the grid's selected row so PreencherCampos shows that item (or nothing when the
            // index is negative).
            CarregarPaises();
            CarregarBens();
            CarregarComboTipoPropriedade();
            
            grwBens.DataGridDataSource = _bensEspelho;
            _bensGerenciador.AtribuirIndex(grwBens.LinhaSelecionada);
            PreencherCampos();
        }

        /// <summary>
        /// Carrega o combo do tipo de propriedade.
        /// </summary>
        private void CarregarComboTipoPropriedade()
        {
            // A blank DetalheDominio is placed at index 0 as the "no choice" entry; LimparCampos
            // resets the combo by selecting index 0.
            ComboTipoPropriedade.Items.Clear();
            List<DetalheDominio> listaTipoPropriedade = new List<DetalheDominio>();
            listaTipoPropriedade.Add(new DetalheDominio());
            listaTipoPropriedade.AddRange(_bensGerenciador.ListarTipoPropriedade());
            ComboTipoPropriedade.Items.AddRange(listaTipoPropriedade.ToArray());

            // Preselects the option whose code matches the manager's current item before
            // DisplayMember makes DescricaoOpcaoDominio the visible text.
            SelecionarItemCombo(ComboTipoPropriedade, _bensGerenciador.RetornarCodigoTipoPropriedade());

            ComboTipoPropriedade.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Carrega a lista de bens.
        /// </summary>
        private void CarregarBens()
        {
            // Rebuilds the grid mirror from the manager's items; the Clear keeps rows from piling
            // up when Salvar calls this again.
            _bensEspelho.Clear();

            foreach (BensAtivosNaoCirculante bensAtivosNaoCirculante in _bensGerenciador.RetornarBens())
            {
                // Missing country, state or municipality objects are replaced by empty instances
                // on the item itself, so the mirror can read NomePais, SiglaEstado and
                // NomeMunicipio.
                if (bensAtivosNaoCirculante.PaisBemAtivo == null)
                {
                    bensAtivosNaoCirculante.PaisBemAtivo = new Pais();
                }
                if (bensAtivosNaoCirculante.EstadoBemAtivo == null)
                {
                    bensAtivosNaoCirculante.EstadoBemAtivo = new Estado();
                }
                if (bensAtivosNaoCirculante.MunicipioBemAtivo == null)
                {
                    bensAtivosNaoCirculante.MunicipioBemAtivo = new Municipio();
                }

                // The mirror keeps both the translated type description, shown in the grid, and
                // the raw type code, hidden in ConfigurarApresentacao.
                _bensEspelho.Add(new BensAtivosNaoCirculantesEspelho(bensAtivosNaoCirculante.DescricaoBemAtivo,
                                                                     bensAtivosNaoCirculante.PaisBemAtivo.NomePais,
                                                                     bensAtivosNaoCirculante.EstadoBemAtivo.SiglaEstado,
                                                                     bensAtivosNaoCirculante.MunicipioBemAtivo.NomeMunicipio,
                                                                     TraduzirDescricaoTipoPropriedade(bensAtivosNaoCirculante.CodigoTipoPropriedade),
                                                                     bensAtivosNaoCirculante.CodigoTipoPropriedade));
            }

            // After a reload the first row counts as selected if there is one; for an empty list
            // the -1 makes the next grid save append.
            if (_bensEspelho.Count > 0)
            {
                _linhaSelecionada = 0;
            }
            else
            {
                _linhaSelecionada = -1;
            }
        }

        /// <summary>
        /// Adiciona os bens na lista.
        /// </summary>
        private void AdicionarBens()
        {
            // The entity built here is replaced at once by the manager's current item, which
            // IncluirItem has just committed.
            BensAtivosNaoCirculante bemAtivoNaoCirculante = new BensAtivosNaoCirculante();
            bemAtivoNaoCirculante = _bensGerenciador.RetornarBem();

            // -1 (set by the grid's include button or by an empty list) appends a row; any other
            // value replaces that row, and the BindingList indexer raises a change so the grid
            // redraws it. State and municipality may be null here, so empty strings are shown for
            // them.
            if (_linhaSelecionada == -1)
            {
                _bensEspelho.Add(new BensAtivosNaoCirculantesEspelho(bemAtivoNaoCirculante.DescricaoBemAtivo,
                                                                     bemAtivoNaoCirculante.PaisBemAtivo.NomePais,
                                                                     (bemAtivoNaoCirculante.EstadoBemAtivo != null ? bemAtivoNaoCirculante.EstadoBemAtivo.SiglaEstado : string.Empty),
                                                                     (bemAtivoNaoCirculante.MunicipioBemAtivo != null ? bemAtivoNaoCirculante.MunicipioBemAtivo.NomeMunicipio : string.Empty),
                                                                     TraduzirDescricaoTipoPropriedade(bemAtivoNaoCirculante.CodigoTipoPropriedade),
                                                                     bemAtivoNaoCirculante.CodigoTipoPropriedade));
            }
            else
            {
                _bensEspelho[_linhaSelecionada] = new BensAtivosNaoCirculantesEspelho(bemAtivoNaoCirculante.DescricaoBemAtivo,
                                                                                      bemAtivoNaoCirculante.PaisBemAtivo.NomePais,
                                                                                      (bemAtivoNaoCirculante.EstadoBemAtivo != null ? bemAtivoNaoCirculante.EstadoBemAtivo.SiglaEstado : string.Empty),
                                                                                      (bemAtivoNaoCirculante.MunicipioBemAtivo != null ? bemAtivoNaoCirculante.MunicipioBemAtivo.NomeMunicipio : string.Empty),
                                                                                      TraduzirDescricaoTipoPropriedade(bemAtivoNaoCirculante.CodigoTipoPropriedade),
                                                                                      bemAtivoNaoCirculante.CodigoTipoPropriedade); 
            }
        }

        /// <summary>
        /// Traduz a descrição da propriedade.
        /// </summary>
        /// <param name="codigo">Código</param>
        private string TraduzirDescricaoTipoPropriedade(int codigo)
        {
            // Copies the type list from the manager on every call, once per row during
            // CarregarBens, and looks up the option whose Dominio.CodigoOpcao equals codigo. For
            // example, if the list has an option with code 2, codigo 2 yields that option's
            // DescricaoOpcaoDominio.
            List<DetalheDominio> listaTipoSociedade = new List<DetalheDominio>();
            foreach (DetalheDominio tipo in _bensGerenciador.ListarTipoPropriedade()) listaTipoSociedade.Add(tipo);

            DetalheDominio tipoSociedade = listaTipoSociedade.Find(delegate(DetalheDominio d)
            {
                return d.Dominio.CodigoOpcao == codigo;
            });

            // An unknown code falls back to a new empty DetalheDominio, so the grid shows that
            // object's default description instead of throwing.
            if (tipoSociedade == null)
            {
                tipoSociedade = new DetalheDominio();
            }

            return tipoSociedade.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Carregar os país cadastrados.
        /// </summary>
        private void CarregarPaises()
        {
            // Countries are fetched once per form instance and cached in listaPais; later calls,
            // such as on Salvar reloads, reuse the same autocomplete source.
            if (listaPais == null)
            {
                listaPais = _paisGerenciador.ListaPais();
                txtPaisBensAtivosNaoCirculante.DataSourceAutoComplete = listaPais;
                txtPaisBensAtivosNaoCirculante.ColunasAutoComplete = new int[] { 0, 2 };
                txtPaisBensAtivosNaoCirculante.IndexAutoComplete = 1;
                txtPaisBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = false;
            }
        }

        /// <summary>
        /// Carrega os estados de acordo com o país.
        /// </summary>
        private void CarregarEstados()
        {
            // States are queried only on the first call (paisAtual still -1) or when the selected
            // country code differs from the one last loaded. For example, with paisAtual 10,
            // reselecting code 10 skips the query, while code 20 reloads and stores 20.
            if (paisAtual == -1 || (_paisSelecionado != null && paisAtual != this._paisSelecionado.CodigoPais))
            {
                paisAtual = _paisSelecionado.CodigoPais;
                txtUFBensAtivosNaoCirculante.DataSourceAutoComplete = _estadoGerenciador.ListaEstadoDominioOutros((short)_paisSelecionado.CodigoPais, Convert.ToInt16(1));
                txtUFBensAtivosNaoCirculante.ColunasAutoComplete = new int[] { 0, 2, 3, 4, 5 };
                txtUFBensAtivosNaoCirculante.IndexAutoComplete = 1;
                txtUFBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = false;
            }
        }

        /// <summary>
        /// Carrega os municipios de acordo com o estado.
        /// </summary>
        private void CarregarMuncipios()
        {
            // Same caching as CarregarEstados, keyed on estadoAtual and the selected state's code,
            // so repeated Leave and TextChanged calls reuse the loaded municipality list.
            if (estadoAtual == -1 || (_estadoSelecionado != null && estadoAtual != this._estadoSelecionado.CodigoEstado))
            {
                estadoAtual = _estadoSelecionado.CodigoEstado;
                txtMunicipioBemAtivoNaoCirculante.DataSourceAutoComplete = _municipioGerenciador.ListaMunicioDominioOutros((short)_estadoSelecionado.CodigoEstado, Convert.ToInt16(1));
                txtMunicipioBemAtivoNaoCirculante.ColunasAutoComplete = new int[] { 0, 2, 3, 4 };
                txtMunicipioBemAtivoNaoCirculante.IndexAutoComplete = 1;
                txtMunicipioBemAtivoNaoCirculante.ExibeCabecalhoAutoComplete = false;
            }
        }       

        /// <summary>
        /// Verifica se o pais digitado é válido.
        /// </summary>
        private Pais VerificaPais()
        {
            // Resolves the typed country by a trimmed, case-insensitive match on NomePais against
            // the autocomplete source; a typed " abc " matches a stored "ABC".
            Pais paisExistente = null;
            // The data source must be a List<Pais> or null for this cast, which CarregarPaises
            // guarantees.
            List<Pais> listaPaises = (List<Pais>)txtPaisBensAtivosNaoCirculante.DataSourceAutoComplete;
            if (listaPaises != null)
            {
                paisExistente = listaPaises.Find(delegate(Pais p)
                    {
                        return p.NomePais.Trim().ToUpper().Equals(txtPaisBensAtivosNaoCirculante.Text.Trim().ToUpper());
                    });

            }
            // On no match the selection becomes an empty Pais, yet null is returned, so
            // AtribuirPais hands null to the manager and the manager decides whether that is an
            // error.
            if (paisExistente != null)
                _paisSelecionado = paisExistente;
            else
                _paisSelecionado = new Pais();

            return paisExistente;
        }

        /// <summary>
        /// Verifica se o estado digitado é válido.
        /// </summary>
        private Estado VerificaEstado()
        {
            // Matches the typed text against SiglaEstado in the loaded state list, trimmed and
            // case-insensitive. Unlike VerificaPais, it always returns an object: the matched
            // state or an empty Estado.
            Estado estadoExistente = null;

            List<Estado> listaEstados = (List<Estado>)txtUFBensAtivosNaoCirculante.DataSourceAutoComplete;

            if (listaEstados != null)
            {
                estadoExistente = listaEstados.Find(delegate(Estado p)
                {
                    return p.SiglaEstado.Trim().ToUpper().Equals(txtUFBensAtivosNaoCirculante.Text.Trim().ToUpper());

                });
                if (estadoExistente == null)
                {
                    estadoExistente = listaEstados.Find(delegate(Estado p)
                    {
                        return p.SiglaEstado.Trim().ToUpper().Equals(txtUFBensAtivosNaoCirculante.Text.Trim().ToUpper());

                    });
                }
            }

            if (estadoExistente != null)
                _estadoSelecionado = estadoExistente;
            else
            {
                _estadoSelecionado = new Estado();
            }

            // Links the current country into the returned state, which for a match is the object
            // held in the autocomplete list.
            if (_paisSelecionado != null)
                _estadoSelecionado.Pais = _paisSelecionado;

            return _estadoSelecionado;
        }

        /// <summary>
        /// Verifica se o municipio digitado é valido.
        /// </summary>
        private Municipio VerificaMunicipio()
        {
            // Matches NomeMunicipio, trimmed and case-insensitive; on no match an empty Municipio
            // is returned, never null.
            Municipio municipioExistente = null;
            List<Municipio> listaMunicipios = (List<Municipio>)txtMunicipioBemAtivoNaoCirculante.DataSourceAutoComplete;

            if (listaMunicipios != null)
            {
                municipioExistente = listaMunicipios.Find(delegate(Municipio p)
                {
                    return p.NomeMunicipio.Trim().ToUpper().Equals(txtMunicipioBemAtivoNaoCirculante.Text.Trim().ToUpper());
                });

            }
            if (municipioExistente != null)
                _municipioSelecionado = municipioExistente;
            else
            {
                _municipioSelecionado = new Municipio();
            }

            return _municipioSelecionado;
        }
        
        /// <summary>
        /// Assina os eventos necessário.
        /// </summary>
        private void AssinarEventos()
        {
            // The grid's include, delete and save buttons drive the item editing; both cell clicks
            // and row state changes select an item.
            grwBens.BotaoIncluirClick += new EventHandler(grwBens_BotaoIncluirClick);
            grwBens.BotaoExcluirClick += new EventHandler(grwBens_BotaoExcluirClick);
            grwBens.BotaoSalvarClick += new EventHandler(grwBens_BotaoSalvarClick);
            grwBens.DataGridCellClick += new DataGridViewCellEventHandler(grwBens_DataGridCellClick);
            grwBens.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(grwBens_DataGridRowSelected);

            // Country and state also get TextChanged handlers that clear the dependent fields; the
            // municipality field has none, since nothing depends on it.
            txtPaisBensAtivosNaoCirculante.AutoCompleteSelecionado += new EventHandler(txtPaisBensAtivosNaoCirculante_AutoCompleteSelecionado);
            txtPaisBensAtivosNaoCirculante.TextChanged += new EventHandler(txtPaisBensAtivosNaoCirculante_TextChanged);
            txtPaisBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 100;

            txtUFBensAtivosNaoCirculante.AutoCompleteSelecionado += new EventHandler(txtUFBensAtivosNaoCirculante_AutoCompleteSelecionado);
            txtUFBensAtivosNaoCirculante.TextChanged += new EventHandler(txtUFBensAtivosNaoCirculante_TextChanged);
            txtUFBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 2;

            txtMunicipioBemAtivoNaoCirculante.AutoCompleteSelecionado += new EventHandler(txtMunicipioBemAtivoNaoCirculante_AutoCompleteSelecionado);
            txtMunicipioBemAtivoNaoCirculante.TamanhoMaximoAutoComplete = 100;
        }

        /// <summary>
        /// Limpa os campos na tela.
        /// </summary>
        private void LimparCampos()
        {
            // When the text actually changes, clearing the country and state texts also raises
            // their TextChanged handlers, which clear the dependent fields and reload lists.
            txtDescricaoBensAtivosNaoCirculante.Text = string.Empty;
            txtMunicipioBemAtivoNaoCirculante.Text = string.Empty;
            txtPaisBensAtivosNaoCirculante.Text = string.Empty;            
            txtUFBensAtivosNaoCirculante.Text = string.Empty;

            ComboTipoPropriedade.SelectedIndex = 0;

            _paisSelecionado = new Pais();
            _municipioSelecionado = new Municipio();
            _estadoSelecionado = new Estado();
            _erro = false;

            // Detaches the manager from any item so a later PreencherCampos fills nothing until
            // AtribuirIndex points it at a row again.
            _bensGerenciador.AtribuirIndex(-1);
            // Error icons are cleared for the four text fields; the tipo propriedade combo's error
            // is cleared by its own Leave handler.
            ProvedorErro.SetError(txtDescricaoBensAtivosNaoCirculante, string.Empty);
            ProvedorErro.SetError(txtPaisBensAtivosNaoCirculante, string.Empty);
            ProvedorErro.SetError(txtUFBensAtivosNaoCirculante, string.Empty);
            ProvedorErro.SetError(txtMunicipioBemAtivoNaoCirculante, string.Empty);
        }

        /// <summary>
        /// Atribuir o documento na classe de acesso aos dados
        /// </summary>
        /// <param name="documento">Documento</param>
        private void AtribuirNumeroSequencialDocumento(Documento documento)
        {
            // Gives the manager the document its item operations belong to.
            _bensGerenciador.AtribuirNumeroSequencialDocumento(documento);
        }

        #endregion Métodos

        #region Tratamento

        /// <summary> 
        /// Atribuir o município para o gerenciador e trata os erros.
        /// </summary>
        /// <param name="municipio">Municipio</param>
        public void AtribuirMunicipio(Municipio municipio)
        {
            // The manager validates on assignment and throws on invalid values; the exception
            // message is a literal key translated by LiteralTraduzida and shown beside the field.
            // A failure sets _erro, which makes the grid save skip IncluirItem, and success clears
            // that field's icon.
            try
            {
                _bensGerenciador.AtribuirMunicipio(municipio);
                ProvedorErro.SetError(txtMunicipioBemAtivoNaoCirculante, string.Empty);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtMunicipioBemAtivoNaoCirculante, LiteralTraduzida(e.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Atribuir o tipo de propriedade para o gerenciador e trata os erros.
        /// </summary>
        /// <param name="codigo">Código do tipo de propriedade</param>
        public void AtribuirTipoPropriedade(int codigo)
        {
            // Unlike the other wrappers, a failure here only shows the error icon and does not set
            // _erro.
            try
            {
                _bensGerenciador.AtribuirTipoPropriedade(codigo);
                ProvedorErro.SetError(ComboTipoPropriedade, string.Empty);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(ComboTipoPropriedade, LiteralTraduzida(e.Message).DescricaoLiteral);
            }      
        }

        /// <summary>
        /// Atribuir o estado para o gerenciador e trata os erros.
        /// </summary>
        /// <param name="uf">Estado</param>
        public void AtribuirEstado(Estado uf)
        {
            try
            {
                _bensGerenciador.AtribuirEstado(uf);
                ProvedorErro.SetError(txtUFBensAtivosNaoCirculante, string.Empty);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtUFBensAtivosNaoCirculante, LiteralTraduzida(e.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Atribuir o país para o gerenciador e trata os erros.
        /// </summary>
        /// <param name="pais">País</param>
        public void AtribuirPais(Pais pais)
        {
            try
            {
                _bensGerenciador.AtribuirPais(pais);
                ProvedorErro.SetError(txtPaisBensAtivosNaoCirculante, string.Empty);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtPaisBensAtivosNaoCirculante, LiteralTraduzida(e.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Atribuir a descrição para o gerenciador e trata os erros.
        /// </summary>
        /// <param name="descricao">Descrição</param>
        private void AtribuirDescricao(string descricao)
        {
            try
            {
                _bensGerenciador.AtribuirDescricao(descricao);
                ProvedorErro.SetError(txtDescricaoBensAtivosNaoCirculante, string.Empty);
            }
            catch (Exception e)
            {
                ProvedorErro.SetError(txtDescricaoBensAtivosNaoCirculante, LiteralTraduzida(e.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        #endregion Tratamento

        #region Eventos

        #region Eventos botões da grid        

        /// <summary>
        /// Salva o item se as informações necessárias estiverem digitadas.
        /// </summary>
        void grwBens_BotaoSalvarClick(object sender, EventArgs e)
        {
            // VerificarErros resets _erro and reassigns every field, so the item is committed only
            // if all assignments succeed. AdicionarBens runs before PreencherCampos because it
            // still needs the old _linhaSelecionada (-1 for a new item) to choose append versus
            // replace; PreencherCampos then takes the index from the manager.
            VerificarErros();
            if (!_erro)
            {
                _bensGerenciador.IncluirItem();
                AdicionarBens();
                PreencherCampos();
                grwBens.SelecionarItem(_bensGerenciador.RetornarIndex());
                _houveAlteracao = true;
                // Any committed item marks the form as changed and enables the main save button,
                // which Salvar disables again after persisting.
                btnSalvar.Enabled = _houveAlteracao;

            }
        }

        /// <summary>
        /// Exclui o item selecionado.
        /// </summary>
        void grwBens_BotaoExcluirClick(object sender, EventArgs e)
        {            
            // The manager removes its current item, then the fields are cleared and the manager is
            // pointed at whatever row the grid now reports as selected before the fields are
            // refilled.
            _bensGerenciador.ExcluirItem();
            LimparCampos();
            _bensGerenciador.AtribuirIndex(grwBens.LinhaSelecionada);
            PreencherCampos();
            _houveAlteracao = true;
            btnSalvar.Enabled = _houveAlteracao;
        }       

        /// <summary>
        /// Adicionar uma nova linha na grid.
        /// </summary>
        void grwBens_BotaoIncluirClick(object sender, EventArgs e)
        {
            // -1 makes the next grid save append a row instead of overwriting the previously
            // selected one.
            _linhaSelecionada = -1;
            _bensGerenciador.NovoItem();
            LimparCampos();
        }

        #endregion Eventos da Grid

        #region Eventos Controls de Campos

        /// <summary>
        /// Quando o foco sair do campo Descrição
        /// </summary>
        private void txtDescricaoBensAtivosNaoCirculante_Leave(object sender, EventArgs e)
        {
            // This handler is also wired to the Validated event, so it runs twice per focus
            // change; the comparison with the manager's description makes the second run a no-op
            // after a successful assignment.
            if (!_carregando)
            {
                if (!_bensGerenciador.RetornarDescricao().Equals(txtDescricaoBensAtivosNaoCirculante.Text))
                {
                    AtribuirDescricao(txtDescricaoBensAtivosNaoCirculante.Text);
                }
            }
        }  

        /// <summary>
        /// Evento ao sair o foco do textbox País.
        /// </summary>
        private void txtPaisBensAtivosNaoCirculante_Leave(object sender, EventArgs e)
        {
            // If the manager's stored country differs in code or name from the current selection,
            // the state list is reloaded before the typed text is resolved; after resolving, a
            // nonzero code reloads again, which CarregarEstados skips when the code is unchanged.
            Pais paisAntigo = _bensGerenciador.RetornarPais();
            if (paisAntigo != null)
            {
                if (!paisAntigo.CodigoPais.Equals(_paisSelecionado.CodigoPais) ||
                    !paisAntigo.NomePais.Equals(_paisSelecionado.NomePais))
                {
                    CarregarEstados();
                }
            }
            // A country picked in the autocomplete has already updated _paisSelecionado, but its
            // TextChanged ran with the previous selection, so the reload after this assignment is
            // what loads the states of the new country.
            AtribuirPais(VerificaPais());
            if (_paisSelecionado != null && _paisSelecionado.CodigoPais != 0)
            {
                CarregarEstados();
            }
        }

        /// <summary>
        /// Evento ao sair o foco do textbox Estado.
        /// </summary>
        private void txtUFBensAtivosNaoCirculante_Leave(object sender, EventArgs e)
        {
            // Same sequence as the country handler, one level down: states decide which
            // municipality list is loaded.
            Estado estadoAntigo = _bensGerenciador.RetornarEstado();
            if (estadoAntigo != null)
            {
                if (!estadoAntigo.CodigoEstado.Equals(_estadoSelecionado.CodigoEstado) ||
                    !estadoAntigo.SiglaEstado.Equals(_estadoSelecionado.SiglaEstado))
                {
                    CarregarMuncipios();
                }
            }
            AtribuirEstado(VerificaEstado());
            if (_estadoSelecionado != null && _estadoSelecionado.CodigoEstado != 0)
            {
                CarregarMuncipios();
            }
        }

        /// <summary>
        /// Evento ao sair o foco do textbox Município.
        /// </summary>
        private void txtMunicipioBemAtivoNaoCirculante_Leave(object sender, EventArgs e)
        {
            // Resolves the typed municipality and assigns it; any error is shown beside the field
            // and sets _erro.
            Municipio municipioAntigo = _bensGerenciador.RetornarMunicipio();
            AtribuirMunicipio(VerificaMunicipio());
        }

        

        #endregion Eventos dos Controles

        #region Eventos Controls de Seleção na Grid

        /// <summary>
        /// Celula clicada no grid.
        /// </summary>
        private void grwBens_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only when a different row is clicked, so clicking the current row keeps unsaved
            // edits in the fields. The fields are cleared, the manager is moved to the row, the
            // fields are refilled and the row is recorded.
            if (e.RowIndex != _linhaSelecionada)
            {
                LimparCampos();
                _bensGerenciador.AtribuirIndex(e.RowIndex);
                PreencherCampos();
                _linhaSelecionada = e.RowIndex;
            }
        }

        /// <summary>
        /// Linha modificar o seu estado.
        /// </summary>
        private void grwBens_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row state changes are routed through the cell click logic with column 0, so keyboard
            // or programmatic selection loads the item just as a click does.
            grwBens_DataGridCellClick(grwBens, new DataGridViewCellEventArgs(0, e.Row.Index));
        }

        /// <summary>
        /// Preenche os campos com base na informações do gerenciador.
        /// </summary>
        private void PreencherCampos()
        {
            // Does nothing when the manager has no current item. Otherwise country, states, state,
            // municipalities and municipality are filled in that order, so each autocomplete list
            // matches its parent before its text is set.
            if (_bensGerenciador.RetornarIndex() >= 0)
            {
                _linhaSelecionada = _bensGerenciador.RetornarIndex();
                txtDescricaoBensAtivosNaoCirculante.Text = _bensGerenciador.RetornarDescricao();
                SelecionarItemCombo(ComboTipoPropriedade, _bensGerenciador.RetornarCodigoTipoPropriedade());

                _paisSelecionado = _bensGerenciador.RetornarPais();
                if (_paisSelecionado != null && !string.IsNullOrEmpty(_paisSelecionado.NomePais.Trim()))
                {
                    // Setting the country text raises TextChanged, which clears state and
                    // municipality; they are written afterwards and so survive.
                    txtPaisBensAtivosNaoCirculante.Text = _paisSelecionado.NomePais;
                }

                CarregarEstados();
                _estadoSelecionado = _bensGerenciador.RetornarEstado();
                if (_estadoSelecionado != null && !string.IsNullOrEmpty(_estadoSelecionado.SiglaEstado.Trim()))
                {
                    txtUFBensAtivosNaoCirculante.Text = _estadoSelecionado.SiglaEstado;
                }

                CarregarMuncipios();
                _municipioSelecionado = _bensGerenciador.RetornarMunicipio();
                if (_municipioSelecionado != null && !string.IsNullOrEmpty(_municipioSelecionado.NomeMunicipio.Trim()))
                {
                    txtMunicipioBemAtivoNaoCirculante.Text = _municipioSelecionado.NomeMunicipio;
                }
            }
        }

        #region AutoCompletes

        /// <summary>
        /// Quando o texto do estado é alterado
        /// </summary>
        private void txtUFBensAtivosNaoCirculante_TextChanged(object sender, EventArgs e)
        {
            // Clears the municipality, because it belongs to the previous state. The reload uses
            // _estadoSelecionado as it is now, which the Leave handler updates later.
            this.txtMunicipioBemAtivoNaoCirculante.Text = string.Empty;
            this._municipioSelecionado = new Municipio();
            CarregarMuncipios();
        }

        /// <summary>
        /// Quando o texto do país é alterado
        /// </summary>
        private void txtPaisBensAtivosNaoCirculante_TextChanged(object sender, EventArgs e)
        {
            // The chained assignment sets both texts to empty, and clearing the state text also
            // raises its own TextChanged handler. Selections are reset so stale state and
            // municipality objects are not reused.
            this.txtMunicipioBemAtivoNaoCirculante.Text = this.txtUFBensAtivosNaoCirculante.Text = string.Empty;
            this._estadoSelecionado = new Estado();
            CarregarEstados();
            this._municipioSelecionado = new Municipio();
            CarregarMuncipios();
        }

        /// <summary>
        /// Quando um município é selecionado no autocomplete
        /// </summary>
        void txtMunicipioBemAtivoNaoCirculante_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // The autocomplete control passes the chosen entity as sender, so it is cast directly
            // to the list's element type.
            txtMunicipioBemAtivoNaoCirculante.Text = ((Municipio)sender).NomeMunicipio;
            _municipioSelecionado = (Municipio)sender;
        }

        /// <summary>
        /// Quando um estado é selecionado no autocomplete
        /// </summary>
        void txtUFBensAtivosNaoCirculante_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // Setting the text first raises TextChanged, which clears the municipality while the
            // old state is still selected; the new state's municipalities load on Leave.
            txtUFBensAtivosNaoCirculante.Text = ((Estado)sender).SiglaEstado;
            _estadoSelecionado = (Estado)sender;
        }

        /// <summary>
        /// Quando um país é selecionado no autocomplete
        /// </summary>
        void txtPaisBensAtivosNaoCirculante_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // As with the state, TextChanged runs before _paisSelecionado changes, so the
            // dependent fields are cleared but the new state list is loaded by the Leave handler.
            txtPaisBensAtivosNaoCirculante.Text = ((Pais)sender).NomePais;
            _paisSelecionado = (Pais)sender;
        }

        #endregion


        #endregion Eventos dos Controles de Seleção na Grid

        /// <summary>
        /// Devolve o foco ao campo Estado quando ele estiver vazio
        /// </summary>
        private void txtOutroUfBensAtivosNaoCirculante_Leave(object sender, EventArgs e)
        {
            // Sends focus back to the state field when it is empty or contains only spaces.
            if (string.IsNullOrEmpty(txtUFBensAtivosNaoCirculante.Text.Trim()))
            {
                txtUFBensAtivosNaoCirculante.Focus();
            }
        }

        /// <summary>
        /// Verifica se algum erro ocorreu antes de salvar os dados.
        /// </summary>
        private void VerificarErros()
        {
            // Starts clean so only failures from this pass block the save. Description and country
            // are always reassigned; state and municipality only when their text is non-empty,
            // otherwise the manager keeps whatever value it already holds.
            _erro = false;

            AtribuirDescricao(txtDescricaoBensAtivosNaoCirculante.Text);

            AtribuirPais(VerificaPais());
            if (!string.IsNullOrEmpty(txtUFBensAtivosNaoCirculante.Text))
                AtribuirEstado(VerificaEstado());
            if (!string.IsNullOrEmpty(txtMunicipioBemAtivoNaoCirculante.Text))
                AtribuirMunicipio(VerificaMunicipio());

            
        }

        /// <summary>
        /// Executa as configurações de apresentação.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // For each label, a tag is built from the document type, the MDI tree's group and
            // quadro order and the control's designer Tag, and the matching resource supplies the
            // short text for the label and the full text for its tooltip. ListarResources must run
            // first to load the resources for this document's versions.
            TituloGrupoQuadroCampo configuracoes = null;
            Dictionary<string, string> nomesColunas = new Dictionary<string, string>();

            // Pega as versões do layout
            ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral,
                                      _documento.NumeroVersaoGrupoQuadroCampo);

            configuracoes = new TituloGrupoQuadroCampo();
            configuracoes = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                                                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                                                lblDescricaoBensAtivosNaoCirculante.Tag.ToString()));
            lblDescricaoBensAtivosNaoCirculante.Text = configuracoes.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoBensAtivosNaoCirculante, configuracoes.TituloLiteral.DescricaoCompletaLiteral);
            // The short titles are also collected under the grid's column names, so the column
            // headers match the labels.
            nomesColunas.Add("Descricao", configuracoes.TituloLiteral.DescricaoLiteral);

            configuracoes = new TituloGrupoQuadroCampo();
            configuracoes = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                                                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                                                lblPaisBensAtivosNaoCirculante.Tag.ToString()));
            lblPaisBensAtivosNaoCirculante.Text = configuracoes.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPaisBensAtivosNaoCirculante, configuracoes.TituloLiteral.DescricaoCompletaLiteral);
            nomesColunas.Add("Pais", configuracoes.TituloLiteral.DescricaoLiteral);

            configuracoes = new TituloGrupoQuadroCampo();
            configuracoes = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                                                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                                                lblUFBensAtivosNaoCirculante.Tag.ToString()));
            lblUFBensAtivosNaoCirculante.Text = configuracoes.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblUFBensAtivosNaoCirculante, configuracoes.TituloLiteral.DescricaoCompletaLiteral);
            nomesColunas.Add("Estado", configuracoes.TituloLiteral.DescricaoLiteral);

            configuracoes = new TituloGrupoQuadroCampo();
            configuracoes = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                                                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                                                lblMunicipioBemAtivoNaoCirculante.Tag.ToString()));
            lblMunicipioBemAtivoNaoCirculante.Text = configuracoes.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblMunicipioBemAtivoNaoCirculante, configuracoes.TituloLiteral.DescricaoCompletaLiteral);
            nomesColunas.Add("Municipio", configuracoes.TituloLiteral.DescricaoLiteral);

            configuracoes = new TituloGrupoQuadroCampo();
            configuracoes = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                                                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                                                LabelTipoPropriedade.Tag.ToString()));
            LabelTipoPropriedade.Text = configuracoes.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(LabelTipoPropriedade, configuracoes.TituloLiteral.DescricaoCompletaLiteral);
            nomesColunas.Add("DescricaoTipoSociedade", configuracoes.TituloLiteral.DescricaoLiteral);

            configuracoes = new TituloGrupoQuadroCampo();
            configuracoes = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                                                                                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                                                                                FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                                                                                btnSalvar.Tag.ToString()));
            // The main save button gets its caption and tooltip the same way but adds no grid
            // column.
            btnSalvar.Text = configuracoes.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnSalvar, configuracoes.TituloLiteral.DescricaoCompletaLiteral);

            grwBens.NomearColunas(nomesColunas);

            Dictionary<string, bool> visibleColunas = new Dictionary<string, bool>();
            // Hides the column that holds the raw type code, leaving only its translated
            // description visible.
            visibleColunas.Add("CodigoTipoSociedade", false);
            grwBens.AjustarVisibilidadeColunas(visibleColunas);

        }

        #endregion Eventos

        /// <summary>
        /// Descarrega o estado de carregamento
        /// </summary>
        private void FormularioBensAtivosNaoCirculante_Validated(object sender, EventArgs e)
        {
            // Only the form's Validated event ends the loading state, so the description Leave
            // handler stays inactive until then.
            _carregando = false;
        }
        /// <summary>
        /// Valida a alteração do combo box do Tipo Propriedade
        /// </summary>
        private void ComboTipoPropriedade_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            // Delegates to the Leave handler only when an item is selected, the text is non-empty
            // and the code differs from the manager's, so an unchanged choice is not reassigned.
            if (combo.SelectedIndex > -1 && !string.IsNullOrEmpty(combo.Text))
            {
                if (((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao != _bensGerenciador.RetornarCodigoTipoPropriedade())
                {
                    ComboTipoPropriedade_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Sai do combo do tipo de propriedade.
        /// </summary>       
        private void ComboTipoPropriedade_Leave(object sender, EventArgs e)
        {
            // Clears any previous error before trying again. ValorInvalidoExcecao messages are
            // literal keys and are translated; any other exception, including a null selection
            // failing at the cast, is shown with its raw message.
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                int codigoValor = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                _bensGerenciador.AtribuirTipoPropriedade(codigoValor);
            }
            catch (ValorInvalidoExcecao exc)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(exc.Message).DescricaoLiteral);
                return;
            }
            catch (Exception exc)
            {
                ProvedorErro.SetError(combo, exc.Message);
                return;
            }
        }

        #endregion IFormulario

        #region IManutencao        

        /// <summary>
        /// Salva os dados.
        /// </summary>
        public void Salvar()
        {
            // When all four text fields are filled, the item being edited is first committed
            // through the grid save path, which may set _erro. Otherwise _erro may still carry a
            // failure from an earlier field assignment.
            if (!string.IsNullOrEmpty(txtDescricaoBensAtivosNaoCirculante.Text) && !string.IsNullOrEmpty(txtPaisBensAtivosNaoCirculante.Text) &&
                !string.IsNullOrEmpty(txtUFBensAtivosNaoCirculante.Text) && !string.IsNullOrEmpty(txtMunicipioBemAtivoNaoCirculante.Text))
            {
                grwBens_BotaoSalvarClick(new Object(), new EventArgs());                
            }

            if (!_erro)
            {
                // After persisting, the manager is rebuilt for the same document, and the grid
                // mirror, the index and the fields are reloaded from it; _houveAlteracao becomes
                // false and the save button is disabled.
                _bensGerenciador.Salvar();
                _bensGerenciador = new BensAtivosNaoCirculanteGerenciador(_documento.NumeroSequencialDocumento);
                _bensGerenciador.AtribuirNumeroSequencialDocumento(_documento);

                CarregarBens();
                _bensGerenciador.AtribuirIndex(grwBens.LinhaSelecionada);
                PreencherCampos();
                _houveAlteracao = false;
                btnSalvar.Enabled = _houveAlteracao;
            }
        }

        /// <summary>
        /// Limpa os dados da tela.
        /// </summary>
        public void Limpar()
        {
            LimparCampos();
        }

        /// <summary>
        /// Valida os dados de apresentação.
        /// </summary>
        public new void Validar()
        {
            // Form.Validate raises the validation events of the control losing focus, and the
            // Validated handlers above repeat their Leave logic.
            this.Validate();
        }

        /// <summary>
        /// Exclui os dados da tela.
        /// </summary>
        public void Excluir()
        {
        }

        /// <summary>
        /// Informa se houve alterações.
        /// </summary>
        /// <returns></returns>
        public Boolean HouveAlteracao
        {
            get
            {
                // Set by the grid's save and delete buttons and cleared after a successful Salvar.
                return _houveAlteracao;
            }
        }
        

        #endregion IManutencao

        #region Eventos - Designer

        /// <summary>
        /// Botão salvar dos dados.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            // Runs only when something has changed. The MDI progress bar is reset and stepped
            // around Salvar, and the success message is shown only if Salvar left _erro false.
            if (_houveAlteracao)
            {
                try
                {
                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)(this.MdiParent)).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    this.Salvar();

                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    if (!_erro)
                        ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)(this.MdiParent)).HabilitarDesabilitarControlesStatusStrip(false);
                }
                catch (Exception ex)
                {
                    ((FormularioMdi)(this.MdiParent)).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)(this.MdiParent)).HabilitarDesabilitarControlesStatusStrip(false);
                    // Exceptions from Salvar or the parent still advance the progress bar and
                    // release the status strip, then the translated message is shown with the
                    // exception.
                    ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                }
            }
        }

        #endregion Eventos - Designer
    }
}
