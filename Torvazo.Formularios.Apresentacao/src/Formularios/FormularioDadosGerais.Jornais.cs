/*
 * Manages the list of newspapers in which the issuer publishes information, along with the lookup
 * combos, the foreign-country grid and the auto-complete text boxes for countries, states and
 * newspapers. Journals loaded for the current document fill two parallel binding lists: one holds
 * the Jornal entities and the other holds mirror rows, which are the lists shown in the custom
 * grid. Add and Remove edit these lists and the form-level manager, and each removed journal is
 * also kept in _jornalExcluir. Salvar turns pending deletions and inclusions into journals built
 * by JornalGerenciador, hands them to _formularioCadastralGerenciador, saves, resets the action
 * flags and reloads the grid and auto-complete sources. State abbreviations are checked through
 * EstadoGerenciador, and its exceptions are shown on the error provider beside the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SqlClient;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDadosGerais : FormularioBase, IFormulario
    {
        /// <summary>
        /// Selects the business-sector item whose Dominio.CodigoOpcao equals the given code. Items
        /// whose text is empty are skipped, and every other item is cast to DetalheDominio. The
        /// scan stops at the first match, and no match leaves the selection unchanged. For example,
        /// "3" selects the item whose option code is 3. A code that Convert.ToInt32 cannot parse
        /// with Idioma.Cultura throws a FormatException out of this method. A null or empty code
        /// falls back to the company's stored sector when that value is positive.
        /// </summary>
        private void SelecionarComboSetorAtividade(string codigoSetorAtividade)
        {
            if (!string.IsNullOrEmpty(codigoSetorAtividade))
            {
                for (int i = 0; i < this.cmbSetorAtividade.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(this.cmbSetorAtividade.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = (DetalheDominio)this.cmbSetorAtividade.Items[i];
                        // The string is converted on every non-blank item it is compared against,
                        // so the parse cost and any parse failure come up on the first such item.
                        if (detalhe.Dominio.CodigoOpcao == Convert.ToInt32(codigoSetorAtividade, Idioma.Cultura))
                        {
                            this.cmbSetorAtividade.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (_documento.CompanhiaAberta.CodigoSetorAtividadeEmpresa > 0)
                {
                    SelecionarItemCombo(this.cmbSetorAtividade, _documento.CompanhiaAberta.CodigoSetorAtividadeEmpresa);
                }
                else
                {
                    this.cmbSetorAtividade.SelectedItem = 0;
                }
            }
        }

        /// <summary>
        /// Loads the issuer-situation domain list into _listSituacaoEmissor, which is the list that
        /// SelecionarSituacaoEmissor searches. This method must therefore run before a nonzero code
        /// is looked up there.
        /// </summary>
        private void PopulaListaSituacaoEmissor()
        {
            try
            {
                 _listSituacaoEmissor = _formularioCadastralGerenciador.ListaSituacaoEmissor();

            }
            catch (Exception)
            {                
                throw;
            }
        }

        /// <summary>
        /// Returns the description of the first situation entry whose option code equals the
        /// argument. A code of 0 skips the search, and a code with no matching entry also returns
        /// the empty string. For example, code 2 returns the DescricaoOpcaoDominio of the entry
        /// whose CodigoOpcao is 2.
        /// </summary>
        private string SelecionarSituacaoEmissor(int codigoSituacaoEmissor)
        {
            string descricaoSituacaoEmissor = string.Empty;
            if (codigoSituacaoEmissor != 0)
            {
                foreach (DetalheDominio detalhesDominioSituacaoEmissor in _listSituacaoEmissor)
                {
                    if (codigoSituacaoEmissor == detalhesDominioSituacaoEmissor.Dominio.CodigoOpcao)
                    {
                        descricaoSituacaoEmissor = detalhesDominioSituacaoEmissor.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }

            return descricaoSituacaoEmissor;
        } 

        /// <summary>
        /// Fills the control-type combo with the domain entries in the order the manager returns
        /// them, then places a blank entry at the top.
        /// </summary>
        private void PopulaComboEspecieContrleAcionario()
        {
            try
            {
               IList<DetalheDominio> _listEspecieContrleAcionario = _formularioCadastralGerenciador.ListaEspecieControleAcionario();

               for (int i = 0; i < _listEspecieContrleAcionario.Count; i++)
               {
                   this.cmbEspecieControleAcionario.Items.Add(_listEspecieContrleAcionario[i]);
               }

               // DisplayMember and ValueMember name properties of the items, so renaming those
               // properties silently breaks what the combo shows.
               this.cmbEspecieControleAcionario.DisplayMember = "DescricaoOpcaoDominio";
               this.cmbEspecieControleAcionario.ValueMember = "CodigoOpcao";
               // The empty string inserted at position 0 is the blank choice, and
               // SelecionarComboEspecieControleAcionario skips it through its IsNullOrEmpty check
               // before casting items to DetalheDominio.
               this.cmbEspecieControleAcionario.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {                
                throw;
            }
        }

        /// <summary>
        /// Works like the sector selection. A non-empty code picks the first DetalheDominio whose
        /// option code matches after parsing with Idioma.Cultura. An empty code falls back to the
        /// company's stored control type when that value is positive.
        /// </summary>
        private void SelecionarComboEspecieControleAcionario(string codigoEspecieControleAcionario)
        {
            if (!string.IsNullOrEmpty(codigoEspecieControleAcionario))
            {
                for (int i = 0; i < this.cmbEspecieControleAcionario.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(this.cmbEspecieControleAcionario.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = (DetalheDominio)this.cmbEspecieControleAcionario.Items[i];
                        if (detalhe.Dominio.CodigoOpcao == Convert.ToInt32(codigoEspecieControleAcionario, Idioma.Cultura))
                        {
                            this.cmbEspecieControleAcionario.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (_documento.CompanhiaAberta.CodigoEspecieControleAcionario > 0)
                {
                    SelecionarItemCombo(this.cmbEspecieControleAcionario, _documento.CompanhiaAberta.CodigoEspecieControleAcionario);
                }
                else
                {
                    this.cmbEspecieControleAcionario.SelectedItem = 0;
                }
            }
        }

        /// <summary>
        /// Reloads the document's journals from JornalGerenciador and builds one mirror row per
        /// journal, holding the name, the state abbreviation and a reference back to the entity.
        /// Both lists are wrapped in binding lists, but only the mirror list is bound to the grid,
        /// and its columns are then shown, hidden and named. Right after this call, position i in
        /// both binding lists refers to the same journal.
        /// </summary>
        private void PopulaGridJornaisEmssorDivulgaInformacoes()
        {
            try
            {
                // Pending deletions are discarded because the list is being rebuilt from what is
                // stored for the document.
                _jornalExcluir = new List<Jornal>();
                IList<Jornal> jornalList = new List<Jornal>();
                IList<EntidadeEspelhoJornal> entidadeEspelhoJornalList = new List<EntidadeEspelhoJornal>();
                // _jornalGerenciador must already hold an instance here, for example one created
                // by PopulaListaTextBoxCustomizadoJornal.
                jornalList = _jornalGerenciador.Listar(_documento.NumeroSequencialDocumento);

                foreach (Jornal _jornal in jornalList)
                {
                    EntidadeEspelhoJornal entidadeEspelhoJornal = new EntidadeEspelhoJornal();
                    entidadeEspelhoJornal.NomeJornal = _jornal.NomeJornal;
                    // Every listed journal is expected to carry an Estado, since its abbreviation
                    // is read without a check.
                    entidadeEspelhoJornal.SiglaUF = _jornal.Estado.SiglaEstado;
                    entidadeEspelhoJornal.JornalEntidade = _jornal;
                    entidadeEspelhoJornalList.Add(entidadeEspelhoJornal);
                }

                _bindingListJornalAdicionar = new BindingList<Jornal>(jornalList);
                _bindingListEntidadeEspelhoJornalAdicionar = new BindingList<EntidadeEspelhoJornal>(entidadeEspelhoJornalList);

                Dictionary<string, bool> camposPesquisaExibir = new Dictionary<string, bool>();
                Dictionary<string, string> dicionarioCamposPesquisa = new Dictionary<string, string>();

                // Column headers come from translated literals looked up by key, so they follow
                // the current language.
                string nomeJornal = LiteralTraduzida("D01G01Q01C19S02").DescricaoLiteral;
                string siglaUf = LiteralTraduzida("D01G01Q01C19S03").DescricaoLiteral;

                // The keys must match the mirror row's property names. JornalEntidade is hidden
                // and gets no header, so the entity travels with the row without being displayed.
                camposPesquisaExibir.Add("NomeJornal", true);
                dicionarioCamposPesquisa.Add("NomeJornal", nomeJornal);
                camposPesquisaExibir.Add("SiglaUF", true);
                dicionarioCamposPesquisa.Add("SiglaUF", siglaUf);
                camposPesquisaExibir.Add("JornalEntidade", false);


                this.dtgCustomizadoJornaisEmssorDivulgaInformacoes.DataGridDataSource = _bindingListEntidadeEspelhoJornalAdicionar;
                dtgCustomizadoJornaisEmssorDivulgaInformacoes.AjustarVisibilidadeColunas(camposPesquisaExibir);
                dtgCustomizadoJornaisEmssorDivulgaInformacoes.NomearColunas(dicionarioCamposPesquisa);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the grid of foreign countries where securities are traded. Each row shows the
        /// admission date and the country name and keeps a reference to its source entity. Then the
        /// grid is bound, its columns are set up, and a selected row is chosen and shared with the
        /// form manager before that row is loaded.
        /// </summary>
        private void PopulaGridPaises()
        {
            try
            {

                PaisGerenciador _paisGerenciador = new PaisGerenciador();

                _entidadeEspelhoOutrosPaisesNegociadosList = new BindingList<EntidadeEspelhoOutrosPaisesNegociados>();

                foreach (OutroPaisEstrangeiroValorMobiliarioNegociado _outroPaisEstrangeiroValorMobiliarioNegociado in _formularioCadastralGerenciador.RetornarListaOutrosPaisesEstrangeirosValorMobiliarioNegociado())
                {
                    EntidadeEspelhoOutrosPaisesNegociados entidadeEspelhoOutrosPaisesNegociados = new EntidadeEspelhoOutrosPaisesNegociados();
                    // In this custom pattern, "/" stands for the date separator of the current
                    // culture, so the output is day, month and four-digit year.
                    entidadeEspelhoOutrosPaisesNegociados.DataAdmissao = _outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro.ToString("dd/MM/yyyy");

                    // The indicator decides which table the country code refers to: the auxiliary
                    // country table gives NomePais, and the domain table gives
                    // DescricaoOpcaoDominio.
                    if (_outroPaisEstrangeiroValorMobiliarioNegociado.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado)
                    {
                        // The auxiliary lookup runs twice with the same code, once to test for
                        // null and once to read the name. A code that is not found there yields an
                        // empty country name.
                        if (_paisGerenciador.SelecionarTabelaAuxiliar(_outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais.CodigoPais, "") != null)
                        {
                            entidadeEspelhoOutrosPaisesNegociados.Pais = _paisGerenciador.SelecionarTabelaAuxiliar(_outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais.CodigoPais, "").NomePais;
                        }
                        else
                        {
                            entidadeEspelhoOutrosPaisesNegociados.Pais = "";
                        }
                    }
                    else
                    {
                        entidadeEspelhoOutrosPaisesNegociados.Pais = _paisGerenciador.SelecionarTabelaDominio(_outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais.CodigoPais, "").DescricaoOpcaoDominio;
                    }
                    entidadeEspelhoOutrosPaisesNegociados.EntidadeOutroPaisEstrangeiroValorMobiliarioNegociado = _outroPaisEstrangeiroValorMobiliarioNegociado;
                    _entidadeEspelhoOutrosPaisesNegociadosList.Add(entidadeEspelhoOutrosPaisesNegociados);
                }

                Dictionary<string, bool> camposPesquisaExibir = new Dictionary<string, bool>();
                Dictionary<string, string> dicionarioCamposPesquisa = new Dictionary<string, string>();

                // Headers are taken from the labels' current text, so they match whatever those
                // labels display when this runs.
                string dataAdmissao = this.lblDataAdmissao.Text;
                string pais = this.lblPaisNegociacao.Text;

                camposPesquisaExibir.Add("DataAdmissao", true);
                dicionarioCamposPesquisa.Add("DataAdmissao", dataAdmissao);
                camposPesquisaExibir.Add("Pais", true);
                dicionarioCamposPesquisa.Add("Pais", pais);
                camposPesquisaExibir.Add("EntidadeOutroPaisEstrangeiroValorMobiliarioNegociado", false);

                this.gdvPaisesNegociados.DataGridDataSource = _entidadeEspelhoOutrosPaisesNegociadosList;
                gdvPaisesNegociados.AjustarVisibilidadeColunas(camposPesquisaExibir);
                gdvPaisesNegociados.NomearColunas(dicionarioCamposPesquisa);

                // Index 0 selects the first row when there is at least one, and -1 means no row.
                // For example, two countries give 0 and none give -1. The value is kept in the
                // field and handed to the manager before CarregarLinhaSelecionadaGridPaises is
                // called.
                if (_entidadeEspelhoOutrosPaisesNegociadosList.Count > 0)
                {
                    _linhaSelecionadaPaisNegociado = 0;
                }
                else
                {
                    _linhaSelecionadaPaisNegociado = -1;
                }
                _formularioCadastralGerenciador.AtribuirLinhaSelecionadaPaisNegociado(_linhaSelecionadaPaisNegociado);
                CarregarLinhaSelecionadaGridPaises();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void dtgJornaisEmssorDivulgaInformacoes_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

           }

        /// <summary>
        /// Points both the country-of-origin box and the traded-country box at one country list
        /// from PaisGerenciador, with the same auto-complete index and visible columns. It also
        /// subscribes each box's selection event. Salvar calls this again, so each call adds
        /// another subscription; the handlers only assign text, so extra runs set the same value.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoPaisOrigem()
        {
            try
            {
                _paisGerenciador = new PaisGerenciador();

                List<Pais> listPais = _paisGerenciador.ListaPais();

                this.txtCustomizadoPaisOrigem.DataSourceAutoComplete = listPais;
                this.txtCustomizadoPaisOrigem.IndexAutoComplete = 1;

                int[] _arrayColunasDisponiveis = { 0, 2 };
                this.txtCustomizadoPaisOrigem.ColunasAutoComplete = _arrayColunasDisponiveis;
                this.txtCustomizadoPaisOrigem.AutoCompleteSelecionado += txtCustomizadoPaisOrigem_AutoCompleteSelecionado;
                this.txtCustomizadoPaisOrigem.ExibeCabecalhoAutoComplete = false;

                //este código foi duplicado para que a gestão dos países negociados utilize o
                //txtPaisNegociado e seu evento de Leave Validar Campo

                this.txtPaisNegociado.DataSourceAutoComplete = listPais;
                this.txtPaisNegociado.IndexAutoComplete = 1;

                int[] _arrayColunasDisponiveisPaisNegociado = { 0, 2 };
                this.txtPaisNegociado.ColunasAutoComplete = _arrayColunasDisponiveisPaisNegociado;
                this.txtPaisNegociado.AutoCompleteSelecionado += txtPaisNegociado_AutoCompleteSelecionado;
                this.txtPaisNegociado.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {

                throw;
            }
        }


        /// <summary>
        /// The event's sender is the selected Pais object, not the text box, which is why it is
        /// cast to Pais to read the name.
        /// </summary>
        void txtCustomizadoPaisOrigem_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            txtCustomizadoPaisOrigem.Text = ((Pais)sender).NomePais;
        }

        /// <summary>
        /// Sets up auto-complete for the country where securities are held in custody. It uses a
        /// fresh country list and the same index and column settings as the origin box.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoPaisValoresMobiliariosCustodiados()
        {
            try
            {
                _paisGerenciador = new PaisGerenciador();

                List<Pais> listPais = _paisGerenciador.ListaPais();

                this.txtCustomizadoPaisValoresMobiliariosCustodiados.DataSourceAutoComplete = listPais;
                this.txtCustomizadoPaisValoresMobiliariosCustodiados.IndexAutoComplete = 1;

                int[] _arrayColunasDisponiveis = { 0, 2 };
                this.txtCustomizadoPaisValoresMobiliariosCustodiados.ColunasAutoComplete = _arrayColunasDisponiveis;
                this.txtCustomizadoPaisValoresMobiliariosCustodiados.AutoCompleteSelecionado += txtCustomizadoPaisValoresMobiliariosCustodiados_AutoCompleteSelecionado;
                this.txtCustomizadoPaisValoresMobiliariosCustodiados.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// The sender is the chosen Pais, and its name becomes the box text.
        /// </summary>
        void txtCustomizadoPaisValoresMobiliariosCustodiados_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            txtCustomizadoPaisValoresMobiliariosCustodiados.Text = ((Pais)sender).NomePais;
        }

        /// <summary>
        /// Replaces _jornalGerenciador with a new instance and offers the newspapers it lists as
        /// auto-complete entries for the name box. The same field is later used by the grid loading
        /// and saving code.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoJornal()
        {
            try
            {
                _jornalGerenciador = new JornalGerenciador();

                List<Jornal> listJornal = _jornalGerenciador.ListaJornalDominioOutros();

                this.txtCustomizadoNomeJornal.DataSourceAutoComplete = listJornal;
                this.txtCustomizadoNomeJornal.IndexAutoComplete = 3;

                int[] _arrayColunasDisponiveis = { 0, 1, 2, 4, 5, 6, 7 };
                this.txtCustomizadoNomeJornal.ColunasAutoComplete = _arrayColunasDisponiveis;
                this.txtCustomizadoNomeJornal.AutoCompleteSelecionado += txtCustomizadoNomeJornal_AutoCompleteSelecionado;
                this.txtCustomizadoNomeJornal.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The sender is the selected Jornal, and only its name is copied into the box, not its
        /// state.
        /// </summary>
        void txtCustomizadoNomeJornal_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            this.txtCustomizadoNomeJornal.Text = ((Jornal)sender).NomeJornal;
        }

        /// <summary>
        /// Creates a new state manager, takes the list of states it returns for the shown
        /// arguments, and uses that list as the auto-complete source of the state box.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoUf()
        {
            try
            {
                _estadoGerenciador = new EstadoGerenciador();

                //entidade , isPaisBrasil, isEstadoTabelaAuxiliar            
                List<Estado> listEstado = _estadoGerenciador.ListaEstadoDominio(31, 1, true);

                this.txtCustomizadoSiglaUf.DataSourceAutoComplete = listEstado;
                this.txtCustomizadoSiglaUf.IndexAutoComplete = 1; //5 ; trocaramos o index de auto complete de 5 para 1
                //de tal forma que o usuario tenha um campo de autoconl amigavel nessa
                // caso a sigla tbm serve para o completionlist
                int[] _arrayColunasDisponiveis = { 0, 2, 3, 4, 5 };
                this.txtCustomizadoSiglaUf.ColunasAutoComplete = _arrayColunasDisponiveis;
                this.txtCustomizadoSiglaUf.AutoCompleteSelecionado += txtCustomizadoSiglaUf_AutoCompleteSelecionado;
                this.txtCustomizadoSiglaUf.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The box receives the state's abbreviation rather than its name, because the abbreviation
        /// is what btnAdicionar validates.
        /// </summary>
        void txtCustomizadoSiglaUf_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            txtCustomizadoSiglaUf.Text = ((Estado)sender).SiglaEstado;
        }

        /// <summary>
        /// Reports whether a journal with the same name and state is already in the entity list.
        /// Names are compared after trimming and upper-casing, and the state must match on both
        /// CodigoEstado and the auxiliary-table indicator. For example, " Diario " and "DIARIO"
        /// with equal state fields count as a duplicate, while the same name under another state
        /// code does not. A null list is replaced by an empty one, so the method then returns false
        /// and btnAdicionar has a list to add to.
        /// </summary>
        private bool VerificaRegistroJaExisteDataGrid(Jornal jornalAdicionar)
        {
            bool itemJaExiste = false;

            if (_bindingListJornalAdicionar == null)
            {
                _bindingListJornalAdicionar = new BindingList<Jornal>();
            }

            // enumerar com foreach os itens para ver se ja estao no grid, e pesquisa pelo DataSource 
            // e não mais pelo DataGridView
            foreach (Jornal _jornal in _bindingListJornalAdicionar)
            {
                if (((_jornal.NomeJornal.ToUpper().Trim() == jornalAdicionar.NomeJornal.ToUpper().Trim())) &&
                   (_jornal.Estado.CodigoEstado == jornalAdicionar.Estado.CodigoEstado) &&
                   (_jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar == jornalAdicionar.Estado.IndicadorUtilizacaoTabelaAuxiliar))
                {

                    itemJaExiste = true;
                    break;
                }
            }

            return itemJaExiste;
        }
        /// <summary>
        /// Formata a data de acordo com a mascara de data utilizada
        /// </summary>
        private string ConfiguraData(string data)
        {
            // TryParse uses Idioma.Cultura. On failure it leaves DateTime.MinValue in the out
            // variable, which is why an unparsable or empty input is detected by comparing with
            // MinValue.
            DateTime dataFormatada;
            DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal, out dataFormatada);

            // An input that parses to MinValue itself is also returned as empty.
            if (dataFormatada == DateTime.MinValue)
            {
                data = string.Empty;
            }
            else
            {
                // The parsed date is rendered with Idioma.Cultura and then passed through
                // FormatarMascaraData, so the output follows the mask rather than the input's
                // layout.
                data = Funcoes.FormatarMascaraData(dataFormatada.ToString(Idioma.Cultura), Idioma.Cultura);
            }
            return data;
        }
        /// <summary>
        /// Método de validação do DataGrid Jornais onde será divulgada as informações do emissor
        /// </summary>
        private void dtgJornaisEmssorDivulgaInformacoes_Leave(object sender, EventArgs e)
        {
            // The sender is cast to DataGridView, so this handler can only be attached to a grid.
            DataGridView dtg = (DataGridView)sender;

            // The old error is cleared first, so a list that now passes shows no stale message.
            ProvedorErro.SetError(dtg, string.Empty);

            try
            {
                // The check runs on the manager's journal list, not on the grid rows. A
                // ValorInvalidoExcecao carries a literal key that is translated for display, and
                // any other exception shows its raw message.
                _formularioCadastralGerenciador.VerificarListaJornais();
            }
            catch (ValorInvalidoExcecao _excecao)
            {
                ProvedorErro.SetError(dtg, LiteralTraduzida(_excecao.Message).DescricaoLiteral);
            }
            catch (Exception _excecao)
            {
                ProvedorErro.SetError(dtg, _excecao.Message);
            }
        }

        /// <summary>
        /// Copies the clicked journal's name and state abbreviation into the edit boxes. This
        /// assumes the grid's DataSource is a BindingList of Jornal. A header click gives RowIndex
        /// -1, which stores -1 as the selection and skips the copy. The delivered-document check
        /// then runs on every click, including header clicks.
        /// </summary>
        private void dtgJornaisEmssorDivulgaInformacoes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                _linhaSelecionada = e.RowIndex;

                if (_linhaSelecionada != -1)
                {

                    Jornal jornal = new Jornal();
                    jornal = ((BindingList<Jornal>)((DataGridView)sender).DataSource)[_linhaSelecionada];

                    this.txtCustomizadoNomeJornal.Text = jornal.NomeJornal;
                    this.txtCustomizadoSiglaUf.Text = jornal.Estado.SiglaEstado;
                }

                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Refreshes the edit boxes from the mirror row at _linhaSelecionada. It treats -1 as the
        /// first row whenever rows exist. For example, with three rows and -1 selected, row 0 is
        /// shown and 0 is stored. The index must be below the row count, otherwise the list indexer
        /// throws. With no rows it stores -1 and clears both boxes.
        /// </summary>
        private void CarregarItemGrid()
        {
            if (_bindingListEntidadeEspelhoJornalAdicionar.Count > 0)
            {
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = 0;
                }

                Jornal jornal = new Jornal();

                jornal = _bindingListEntidadeEspelhoJornalAdicionar[_linhaSelecionada].JornalEntidade;

                this.txtCustomizadoNomeJornal.Text = jornal.NomeJornal;
                this.txtCustomizadoSiglaUf.Text = jornal.Estado.SiglaEstado;
            }
            else
            {
                _linhaSelecionada = -1;
                this.txtCustomizadoNomeJornal.Text = string.Empty;
                this.txtCustomizadoSiglaUf.Text = string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other cell-click handler, this one reads the mirror list bound to the custom
        /// grid and leaves the selection unchanged on header clicks.
        /// </summary>
        private void dtgCustomizadoJornaisEmssorDivulgaInformacoes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    _linhaSelecionada = e.RowIndex;

                    EntidadeEspelhoJornal entidadeEspelhoJornal = new EntidadeEspelhoJornal();
                    entidadeEspelhoJornal = ((BindingList<EntidadeEspelhoJornal>)((DataGridView)sender).DataSource)[e.RowIndex];

                    txtCustomizadoNomeJornal.Text = entidadeEspelhoJornal.NomeJornal;
                    txtCustomizadoSiglaUf.Text = entidadeEspelhoJornal.SiglaUF;
                }
            }
            catch (Exception)
            {

                throw;
            }

        }

        /// <summary>
        /// Removes the journal at the grid's LinhaAlteracao position from the entity list. The
        /// removed journal is flagged for deletion, kept in _jornalExcluir and dropped from the
        /// manager's list. The selection is then read back from the grid and the edit boxes are
        /// refreshed. Nothing happens while _linhaSelecionada is -1, and any exception is shown in
        /// an error box instead of propagating.
        /// </summary>
        private void btnRemover_Click(object sender, EventArgs e)
        {
            try
            {
                if (_linhaSelecionada > -1)
                {
                    if (_jornalExcluir == null)
                    {
                        _jornalExcluir = new List<Jornal>();
                    }

                    // The row index comes from the grid control, not from _linhaSelecionada, and
                    // it is used as a position in _bindingListJornalAdicionar.
                    int indiceLinhaSelecionada = this.dtgCustomizadoJornaisEmssorDivulgaInformacoes.LinhaAlteracao;

                    Jornal jornalremover = _bindingListJornalAdicionar[indiceLinhaSelecionada];

                    // This flag is what PreparaJornaisEmssorDivulgaInformacoes looks for when it
                    // builds the deletions sent on save.
                    jornalremover.TipoAcaoRealizada = TipoAcaoRealizada.Exclusao;

                    _jornalExcluir.Add(jornalremover);

                    _formularioCadastralGerenciador.RemoverListaJornal(jornalremover);

                    _bindingListJornalAdicionar.Remove(jornalremover);

                    _linhaSelecionada = dtgCustomizadoJornaisEmssorDivulgaInformacoes.LinhaSelecionada;

                    CarregarItemGrid();
                }
            }
            catch (Exception _excecao)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", _excecao.Message, _excecao);
            }
        }

        /// <summary>
        /// Validates the typed abbreviation by asking a new EstadoGerenciador to assign it. The
        /// returned state is not kept. Invalid-value and invalid-length exceptions carry literal
        /// keys that are translated, and other exceptions show their raw message.
        /// </summary>
        private void txtCustomizadoSiglaUf_Leave(object sender, EventArgs e)
        {
            //sender representa o controle que esta sendo validado
            TextBoxCustomizado txtCustSiglaUf = (TextBoxCustomizado)sender;

            // limpa a mensagem de erro --  coloque sempre na linha de cima do bloco try de qq validação
            ProvedorErro.SetError(txtCustSiglaUf, string.Empty);

            try
            {
                _estadoGerenciador = new EstadoGerenciador();
                _estadoGerenciador.AtribuirSiglaEstado(txtCustSiglaUf.Text, false);
            }
            catch (ValorInvalidoExcecao _excecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(_excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao _excecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(_excecao.Message).DescricaoLiteral);
            }
            catch (Exception _excecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, _excecao.Message);
            }
        }

        /// <summary>
        /// When the name is filled and the state is empty, or the other way round, the empty box is
        /// marked as required and nothing is added. When both are empty, nothing happens. When both
        /// are filled, the state is validated, a new journal and its mirror row are built,
        /// duplicates are rejected, and the journal is checked by name. The journal then goes into
        /// both binding lists and the manager, and the grid is rebound.
        /// </summary>
        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            ProvedorErro.SetError(this.txtCustomizadoNomeJornal, string.Empty);
            ProvedorErro.SetError(this.txtCustomizadoSiglaUf, string.Empty);

            if (!string.IsNullOrEmpty(this.txtCustomizadoNomeJornal.Text) && string.IsNullOrEmpty(this.txtCustomizadoSiglaUf.Text))
            {
                ProvedorErro.SetError(this.txtCustomizadoSiglaUf, "Campo Obrigatório!");
            }
            else if (string.IsNullOrEmpty(this.txtCustomizadoNomeJornal.Text) && !string.IsNullOrEmpty(this.txtCustomizadoSiglaUf.Text))
            {
                ProvedorErro.SetError(this.txtCustomizadoNomeJornal, "Campo Obrigatório!");
            }
            else if (!string.IsNullOrEmpty(this.txtCustomizadoNomeJornal.Text) && !string.IsNullOrEmpty(this.txtCustomizadoSiglaUf.Text))
            {
                try
                {
                    //UF
                    bool ufValido = true;
                    // ValidarSiglaEstado also stores the looked-up state in _estado, which the
                    // steps below read.
                    ufValido = this.ValidarSiglaEstado(this.txtCustomizadoSiglaUf);

                    if (ufValido)
                    {
                        Jornal jornal = new Jornal();
                        EntidadeEspelhoJornal entidadeEspelhoJornal = new EntidadeEspelhoJornal();

                        // _estado keeps whatever ValidarSiglaEstado last assigned. If that lookup
                        // threw without returning false, the field still holds the state from an
                        // earlier call.
                        if (_estado != null)
                        {
                            // The new journal's Documento and Estado are written to directly, so a
                            // new Jornal must come with both objects already created.
                            jornal.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                            jornal.NomeJornal = this.txtCustomizadoNomeJornal.Text;

                            jornal.Estado.CodigoEstado = _estado.CodigoEstado;
                            jornal.Estado.SiglaEstado = _estado.SiglaEstado;
                            jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = _estado.IndicadorUtilizacaoTabelaAuxiliar;
                            // Marking the journal as an inclusion is what makes the save
                            // preparation send it to be inserted.
                            jornal.TipoAcaoRealizada = TipoAcaoRealizada.Inclusao;

                            //Popular EntidadeEspelhoJornal
                            entidadeEspelhoJornal.NomeJornal = txtCustomizadoNomeJornal.Text;
                            entidadeEspelhoJornal.SiglaUF = _estado.SiglaEstado;
                            entidadeEspelhoJornal.JornalEntidade = jornal;

                            if (!VerificaRegistroJaExisteDataGrid(jornal))
                            {

                                _jornalGerenciador = new JornalGerenciador();

                                //atribuimos false a para registros da tabela de auxiliar(dominio fixo)
                                Jornal _jornalValido = _jornalGerenciador.ValidarNomeJornal(jornal.NomeJornal, false);

                                // When the name check returns a journal with the auxiliary-table
                                // indicator set and CodigoJornal 0, the user must confirm the
                                // insertion, and answering No leaves both lists and the manager
                                // unchanged.
                                if (_jornalValido.IndicadorUtilizacaoTabelaAuxiliarJornal == true &&
                                    _jornalValido.CodigoJornal == 0)
                                {
                                    DialogResult deletarRegistro = ExibirMensagens.PerguntaSimNao(MdiParent, "Informação", this.LiteralTraduzida("MSG_CERTEZA_INSERIR_CANAL").DescricaoLiteral, false);

                                    if (deletarRegistro == DialogResult.No)
                                    {
                                        return;
                                    }
                                }

                                // Popular Lista temporária para jornais
                                // adicionar item ao DataSource e não mais no DataGridView
                                _bindingListJornalAdicionar.Add(jornal);
                                _bindingListEntidadeEspelhoJornalAdicionar.Add(entidadeEspelhoJornal);
                                _formularioCadastralGerenciador.AtribuirListaJornal(jornal);
                               
                                //Popular o grid com a lista temporária
                                //atribuimos o novo Datasource = _bindingListEntidadeEspelhoJornalAdicionar
                                this.dtgCustomizadoJornaisEmssorDivulgaInformacoes.DataGridDataSource = _bindingListEntidadeEspelhoJornalAdicionar; // tambem pode-se setar .Datasource

                            }
                            else
                            {
                                // For a duplicate, the built journal is dropped and no message is
                                // shown.
                                jornal = new Jornal();
                            }

                            // The selection moves to the last row whether or not a row was added.
                            // For example, three rows plus one added gives index 3, and a rejected
                            // duplicate gives 2.
                            _linhaSelecionada = _bindingListEntidadeEspelhoJornalAdicionar.Count - 1;
                        }
                    }
                }
                catch (Exception _excecao)
                {
                    ExibirMensagens.Erro(MdiParent, "Erro", _excecao.Message, _excecao);
                }
            }
        }

        /// <summary>
        /// Clears the edit boxes and the selection, so Remover does nothing until a row is chosen
        /// again.
        /// </summary>
        private void btnNovo_Click(object sender, EventArgs e)
        {
            this.txtCustomizadoNomeJornal.Text = string.Empty;
            this.txtCustomizadoSiglaUf.Text = string.Empty;

            _linhaSelecionada = -1;
        }

        /// <summary>
        /// Returns false only for invalid-value and invalid-length exceptions, showing the
        /// translated message next to the box. Any other exception shows its raw message but still
        /// returns true. The state found by a successful lookup is kept in _estado for
        /// btnAdicionar.
        /// </summary>
        private bool ValidarSiglaEstado(TextBoxCustomizado txtCustSiglaUf)
        {
            bool ufValido = true;
            try
            {
                _estadoGerenciador = new EstadoGerenciador();

                _estado = _estadoGerenciador.AtribuirSiglaEstado(txtCustSiglaUf.Text, false);
            }
            catch (ValorInvalidoExcecao _excecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(_excecao.Message).DescricaoLiteral);
                ufValido = false;
            }
            catch (TamanhoInvalidoExcecao _excecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, LiteralTraduzida(_excecao.Message).DescricaoLiteral);
                ufValido = false;
            }
            catch (Exception _excecao)
            {
                ProvedorErro.SetError(txtCustSiglaUf, _excecao.Message);
            }

            return ufValido;
        }

        /// <summary>
        /// Converts pending edits into journals for the form manager, sending deletions first and
        /// inclusions second. Each pending journal gets its own JornalGerenciador, which is filled
        /// through its Atribuir methods and then asked for the resulting journal. That journal is
        /// appended to the manager's list, and the source flag is reset to NenhumaAcaoRealizada so
        /// a second call sends nothing twice. A removed journal is no longer in the entity list, so
        /// it cannot also be sent as an inclusion.
        /// </summary>
        private void PreparaJornaisEmssorDivulgaInformacoes()
        {

            // preparar os itens que necessitam serem excluidos
            if (_jornalExcluir != null)
            {
                foreach (Jornal _jornal in _jornalExcluir)
                {
                    if (_jornal.TipoAcaoRealizada == TipoAcaoRealizada.Exclusao)
                    {
                        _jornalGerenciador = new JornalGerenciador();

                        // A deletion is identified by the document number together with the
                        // journal's own sequence number, which is why the grid is reloaded after
                        // saving.
                        _jornalGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                        _jornalGerenciador.AtribuirNumeroSequencialJornal(_jornal.NumeroSequencialJornal);
                        _jornalGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Exclusao);

                        Jornal _jornalRemover = _jornalGerenciador.RetornarListaJornal();
                        _formularioCadastralGerenciador.AtribuirListaJornal(_jornalRemover);

                        _jornal.TipoAcaoRealizada = TipoAcaoRealizada.NenhumaAcaoRealizada;
                    }
                }
            }

            // preparar os itens que serao inseridos
            if (_bindingListJornalAdicionar != null)
            {
                // Only journals still flagged as Inclusao are sent; journals loaded from storage
                // carry no such flag here.
                foreach (Jornal _jornal in _bindingListJornalAdicionar)
                {
                    if (_jornal.TipoAcaoRealizada == TipoAcaoRealizada.Inclusao)
                    {

                        _jornalGerenciador = new JornalGerenciador();

                        _jornalGerenciador.AtribuirNomeJornal(_jornal.NomeJornal);
                        _jornalGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                        // The state is passed as its code, its abbreviation and its
                        // auxiliary-table indicator, the same three fields used to detect
                        // duplicates.
                        _jornalGerenciador.AtribuirCodigoUnidadeFederativa(_jornal.Estado.CodigoEstado);
                        _jornalGerenciador.AtribuirSiglaUnidadeFederativa(_jornal.Estado.SiglaEstado);
                        _jornalGerenciador.AtribuirIndicadorUtilizaTabelaAuxiliarUf(_jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);

                        _jornalGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Inclusao);

                        Jornal _jornalInserir = _jornalGerenciador.RetornarListaJornal();
                        _formularioCadastralGerenciador.AtribuirListaJornal(_jornalInserir);

                        _jornal.TipoAcaoRealizada = TipoAcaoRealizada.NenhumaAcaoRealizada;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the whole form: it runs validation, sets the document number on the manager,
        /// prepares the journal changes and calls the manager's Salvar. It then resets the action
        /// flags on the saved journals, reloads the journal grid and the auto-complete sources, and
        /// clears the country errors. On failure the error is shown and rethrown, so the caller
        /// still sees the exception.
        /// </summary>
        public void  Salvar()
        {
            try
            {
                Validate();

                _formularioCadastralGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                // Preparation must come after the document number is set and before the manager
                // saves, or the queued journals would not be part of the save.
                PreparaJornaisEmssorDivulgaInformacoes();
                _formularioCadastralGerenciador.Salvar();

                FormularioCadastral formularioCadastral = _formularioCadastralGerenciador.RetornarFormularioCadastral();

                // The manager's copies of the journals are reset too, so the next save does not
                // send these inclusions or deletions again.
                foreach (Jornal jornal in formularioCadastral.Jornais)
                {
                    jornal.TipoAcaoRealizada = TipoAcaoRealizada.NenhumaAcaoRealizada;
                }
                _formularioCadastralGerenciador.AtribuirFormularioCadastral(formularioCadastral);
                // The journals are read back with the ids the save gave them, so that a journal deleted afterwards is deleted by its own id.
                PopulaGridJornaisEmssorDivulgaInformacoes();

                this.PopulaListaTextBoxCustomizadoPaisOrigem();
                this.PopulaListaTextBoxCustomizadoPaisValoresMobiliariosCustodiados();
                this.PopulaListaTextBoxCustomizadoJornal();
                this.PopulaListaTextBoxCustomizadoUf();

                //limpar erro
                ProvedorErro.SetError(this.txtCustomizadoPaisOrigem, string.Empty);
                ProvedorErro.SetError(this.txtCustomizadoPaisValoresMobiliariosCustodiados, string.Empty);
            }
            catch (Exception _excecao)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", _excecao.Message, _excecao);
                throw;

            }
        }

        public void Limpar() { }

        public void Excluir() { }

        /// <summary>
        /// Runs the form's own validation, which raises the Validating events of its controls.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// The change flag lives only in the form manager, and this property reads and writes it
        /// there.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _formularioCadastralGerenciador.HouveAlteracao;
            }
            set
            {
                _formularioCadastralGerenciador.HouveAlteracao = value;
            }
        }
    }
}
