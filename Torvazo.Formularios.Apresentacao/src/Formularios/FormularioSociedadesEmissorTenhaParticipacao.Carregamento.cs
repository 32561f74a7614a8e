/*
 * Loads and fills the form for companies in which the issuer holds a participation: it wires
 * control events, fills combos and autocompletes, rebuilds the grid's list from the records held
 * by `_soemGerenciador`, and copies the chosen record into the edit controls. `CarregarLista`
 * rebuilds `_listaSoemTemporario` and picks a row. It then calls `AtribuirSelecaoGrid`, which
 * moves the manager to that index so that every `Retornar*` call reads the same record. The fields
 * `_linhaSelecionada`, `_listaSoemTemporario` and the grid's `EstaCarregando` flag tie these steps
 * together. The state and municipality lists depend on `_paisSelecionado` and `_estadoSelecionado`
 * being set before `CarregarEstados` and `CarregarMuncipios` run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioSociedadesEmissorTenhaParticipacao : FormularioBase, IFormulario
    {
        #region [Métodos]

        /// <summary>
        /// Subscribes every form, text box, combo and grid handler. Each `+=` adds a further
        /// subscription, so running this more than once would make each handler fire once per call.
        /// </summary>
        private void AtribuirEventos()
        {
            Load += FormularioSociedadesEmissorTenhaParticipacao_Load;
            Shown += FormularioSociedadesEmissorTenhaParticipacao_Shown;
            btnSalvar.Click += btnSalvar_Click;
            // Autocomplete boxes get three handlers: selection, `Leave` and `TextChanged`. Plain
            // inputs get a `Leave` and `Validated` pair.
            txtRazaoSocial.AutoCompleteSelecionado += txtRazaoSocial_AutoCompleteSelecionado;
            txtRazaoSocial.Leave += txtRazaoSocial_Leave;
            txtRazaoSocial.TextChanged += txtRazaoSocial_TextChanged;
            txtRazaoSocial.Validated += txtRazaoSocial_Validated;
            mtxtCpf.Leave += mtxtCpf_Leave;
            mtxtCpf.Validated += mtxtCpf_Validated;
            txtPaisBensAtivosNaoCirculante.AutoCompleteSelecionado += txtPaisBensAtivosNaoCirculante_AutoCompleteSelecionado;
            txtPaisBensAtivosNaoCirculante.Leave += txtPaisBensAtivosNaoCirculante_Leave;
            txtPaisBensAtivosNaoCirculante.TextChanged += txtPaisBensAtivosNaoCirculante_TextChanged;
            txtUFBensAtivosNaoCirculante.AutoCompleteSelecionado += txtUFBensAtivosNaoCirculante_AutoCompleteSelecionado;
            txtUFBensAtivosNaoCirculante.Leave += txtUFBensAtivosNaoCirculante_Leave;
            txtUFBensAtivosNaoCirculante.TextChanged += txtUFBensAtivosNaoCirculante_TextChanged;
            txtMunicipioBemAtivoNaoCirculante.AutoCompleteSelecionado += txtMunicipioBemAtivoNaoCirculante_AutoCompleteSelecionado;
            txtMunicipioBemAtivoNaoCirculante.Leave += txtMunicipioBemAtivoNaoCirculante_Leave;
            txtMunicipioBemAtivoNaoCirculante.TextChanged += txtMunicipioBemAtivoNaoCirculante_TextChanged;
            mtbValorMerdadoData.Leave += mtbValorMerdadoData_Leave;
            mtbValorMerdadoData.Validated += mtbValorMerdadoData_Validated;
            txbValorMercado.Leave += txbValorMercado_Leave;
            txbValorMercado.Validated += txbValorMercado_Validated;
            mtxtDataValorContabil.Leave += mtxtDataValorContabil_Leave;
            mtxtDataValorContabil.Validated += mtxtDataValorContabil_Validated;
            mtxtValorContabil.Leave += mtxtValorContabil_Leave;
            mtxtValorContabil.Validated += mtxtValorContabil_Validated;
            txtDescricaoAtividadeDesenvolvida.Leave += txtDescricaoAtividadeDesenvolvida_Leave;
            txtDescricaoAtividadeDesenvolvida.Validated += txtDescricaoAtividadeDesenvolvida_Validated;
            txtPercentualParticipacaoEmissor.Leave += txtPercentualParticipacaoEmissor_Leave;
            txtPercentualParticipacaoEmissor.Validated += txtPercentualParticipacaoEmissor_Validated;
            cmbTipoSociedade.SelectedIndexChanged += cmbTipoSociedade_SelectedIndexChanged;
            cmbTipoSociedade.Validated += cmbTipoSociedade_Validated;
            cmbPossuiRegistroNORROVIO.SelectedIndexChanged += cmbPossuiRegistroNORROVIO_SelectedIndexChanged;
            cmbPossuiRegistroNORROVIO.Validated += cmbPossuiRegistroNORROVIO_Validated;
            mtxtCodigoNorrovioAuditor.Leave += mtxtCodigoNorrovioAuditor_Leave;
            mtxtCodigoNorrovioAuditor.Validated += mtxtCodigoNorrovioAuditor_Validated;
            txtRazoesAquisicao.Leave += txtRazoesAquisicao_Leave;
            txtRazoesAquisicao.Validated += txtRazoesAquisicao_Validated;
            // Suffixes _0 to _3 are the four columns of the valorização block; every column has
            // the same `Leave` and `Validated` pair for each of its three value boxes.
            txbValorContabilVariacao_0.Leave += txbValorContabilVariacao_0_Leave;
            txbValorContabilVariacao_0.Validated += txbValorContabilVariacao_0_Validated;
            txbValorContabilVariacao_1.Leave += txbValorContabilVariacao_1_Leave;
            txbValorContabilVariacao_1.Validated += txbValorContabilVariacao_1_Validated;
            txbValorContabilVariacao_2.Leave += txbValorContabilVariacao_2_Leave;
            txbValorContabilVariacao_2.Validated += txbValorContabilVariacao_2_Validated;
            txbValorContabilVariacao_3.Leave += txbValorContabilVariacao_3_Leave;
            txbValorContabilVariacao_3.Validated += txbValorContabilVariacao_3_Validated;
            txbValorMercadoVariacao_0.Leave += txbValorMercadoVariacao_0_Leave;
            txbValorMercadoVariacao_0.Validated += txbValorMercadoVariacao_0_Validated;
            txbValorMercadoVariacao_1.Leave += txbValorMercadoVariacao_1_Leave;
            txbValorMercadoVariacao_1.Validated += txbValorMercadoVariacao_1_Validated;
            txbValorMercadoVariacao_2.Leave += txbValorMercadoVariacao_2_Leave;
            txbValorMercadoVariacao_2.Validated += txbValorMercadoVariacao_2_Validated;
            txbValorMercadoVariacao_3.Leave += txbValorMercadoVariacao_3_Leave;
            txbValorMercadoVariacao_3.Validated += txbValorMercadoVariacao_3_Validated;
            txbMontanteDividendosRecebidos_0.Leave += txbMontanteDividendosRecebidos_0_Leave;
            txbMontanteDividendosRecebidos_0.Validated += txbMontanteDividendosRecebidos_0_Validated;
            txbMontanteDividendosRecebidos_1.Leave += txbMontanteDividendosRecebidos_1_Leave;
            txbMontanteDividendosRecebidos_1.Validated += txbMontanteDividendosRecebidos_1_Validated;
            txbMontanteDividendosRecebidos_2.Leave += txbMontanteDividendosRecebidos_2_Leave;
            txbMontanteDividendosRecebidos_2.Validated += txbMontanteDividendosRecebidos_2_Validated;
            txbMontanteDividendosRecebidos_3.Leave += txbMontanteDividendosRecebidos_3_Leave;
            txbMontanteDividendosRecebidos_3.Validated += txbMontanteDividendosRecebidos_3_Validated;
            // Delete, include and save actions come from the grid control's own buttons, not from
            // form buttons.
            gridViewSociedades.BotaoExcluirClick += gridViewSociedades_BotaoExcluirClick;
            gridViewSociedades.BotaoIncluirClick += gridViewSociedades_BotaoIncluirClick;
            gridViewSociedades.BotaoSalvarClick += gridViewSociedades_BotaoSalvarClick;
        }

        /// <summary>
        /// Shows one record in the edit controls. The manager index is set first, because each
        /// later `Retornar*` call reads whichever record that index points at. The index is also
        /// kept in `_linhaSelecionada` so that `CarregarLista` can select the same row again after
        /// the list is rebuilt.
        /// </summary>
        private void AtribuirSelecaoGrid(int indice)
        {
            _soemGerenciador.AtribuirIndiceLista(indice);
            _linhaSelecionada = indice;
            txtRazaoSocial.Text = _soemGerenciador.RetornarRazaoSocial();
            mtxtCpf.Text = _soemGerenciador.RetornarCnpj();
            txtDescricaoAtividadeDesenvolvida.Text = _soemGerenciador.RetornarAtividadeDesenvolvida();
            // The percentage is turned into text with the default `ToString`, so the decimal
            // separator follows the current culture.
            txtPercentualParticipacaoEmissor.Text = _soemGerenciador.RetornarPercentualParticipacaoEmissor().ToString();
            // The combos are positioned by the code the record holds, through
            // `SelecionarItemCombo`, and not by list position.
            SelecionarItemCombo(cmbTipoSociedade, _soemGerenciador.RetornarTipoSociedade());
            SelecionarItemCombo(cmbPossuiRegistroNORROVIO, _soemGerenciador.RetornarPossuiRegistroNORROVIO());
            mtxtCodigoNorrovioAuditor.Text = _soemGerenciador.RetornarCodigoNorrovioAuditor();
            txtRazoesAquisicao.Text = _soemGerenciador.RetornarRazoesAquisicao();

            // State and municipality may be absent on a record. Their names start empty and are
            // only replaced when the manager returns an entity.
            String nomeUF = "";
            String nomeMunicipio = "";
            if (_soemGerenciador.RetornarMunicipio() != null) nomeMunicipio = _soemGerenciador.RetornarMunicipio().NomeMunicipio;
            if (_soemGerenciador.RetornarEstado() != null) nomeUF = _soemGerenciador.RetornarEstado().SiglaEstado;

            
            // Unlike state and municipality, the country name is read without a null check, so
            // this expects the current record to carry a country.
            txtPaisBensAtivosNaoCirculante.Text = _soemGerenciador.RetornarPais().NomePais;
            txtUFBensAtivosNaoCirculante.Text = nomeUF;
            txtMunicipioBemAtivoNaoCirculante.Text = nomeMunicipio;
            // The returned date is compared with `DateTime.MinValue` to choose between an empty
            // box and the returned text; the same pattern is used for every date below.
            mtbValorMerdadoData.Text = DateTime.MinValue.Equals(_soemGerenciador.RetornarDataValorMercado()) ? String.Empty : _soemGerenciador.RetornarDataValorMercado();
            txbValorMercado.Text = _soemGerenciador.RetornarValorMercado();
            mtxtDataValorContabil.Text = DateTime.MinValue.Equals(_soemGerenciador.RetornarDataValorContabil()) ? String.Empty : _soemGerenciador.RetornarDataValorContabil();
            mtxtValorContabil.Text = _soemGerenciador.RetornarValorContabil();

            
            // Column 0 of the valorização block, followed by columns 1, 2 and 3 with the same four
            // fields each.
            txbDataEncerramento_0.Text = DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_0()) ? String.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_0();
            txbValorContabilVariacao_0.Text = _soemGerenciador.RetornarValorContabilVariacao_0();
            txbValorMercadoVariacao_0.Text = _soemGerenciador.RetornarValorMercadoVariacao_0();
            txbMontanteDividendosRecebidos_0.Text = _soemGerenciador.RetornarMontanteDividendosRecebidos_0();

            
            txbDataEncerramento_1.Text = DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_1()) ? String.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_1();
            txbValorContabilVariacao_1.Text = _soemGerenciador.RetornarValorContabilVariacao_1();
            txbValorMercadoVariacao_1.Text = _soemGerenciador.RetornarValorMercadoVariacao_1();
            txbMontanteDividendosRecebidos_1.Text = _soemGerenciador.RetornarMontanteDividendosRecebidos_1();

            
            txbDataEncerramento_2.Text = DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_2()) ? String.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_2();
            txbValorContabilVariacao_2.Text = _soemGerenciador.RetornarValorContabilVariacao_2();
            txbValorMercadoVariacao_2.Text = _soemGerenciador.RetornarValorMercadoVariacao_2();
            txbMontanteDividendosRecebidos_2.Text = _soemGerenciador.RetornarMontanteDividendosRecebidos_2();

            
            txbDataEncerramento_3.Text = DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_3()) ? String.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_3();
            txbValorContabilVariacao_3.Text = _soemGerenciador.RetornarValorContabilVariacao_3();
            txbValorMercadoVariacao_3.Text = _soemGerenciador.RetornarValorMercadoVariacao_3();
            txbMontanteDividendosRecebidos_3.Text = _soemGerenciador.RetornarMontanteDividendosRecebidos_3();

            // Each column's variation boxes are enabled only when the manager says that column
            // applies. The dividends box also needs that column's closing date to be filled. For
            // example, with the column flag true but `txbDataEncerramento_0` empty, both variation
            // boxes are enabled and the dividends box stays disabled. The non-short-circuit `&`
            // gives the same result as `&&` for these bools.
            bool exibirColunaEmCursoExercicioSocial = _soemGerenciador.ExibirColunaEmCursoExercicioSocial();
            txbValorContabilVariacao_0.Enabled = exibirColunaEmCursoExercicioSocial;
            txbValorMercadoVariacao_0.Enabled = exibirColunaEmCursoExercicioSocial;
            txbMontanteDividendosRecebidos_0.Enabled = !string.IsNullOrEmpty(txbDataEncerramento_0.DataFormatoUniversal) & exibirColunaEmCursoExercicioSocial;

            // The same rule as column 0, using the last-fiscal-year flag for column 1.
            bool exibirColunaUltimoExercicioSocial = _soemGerenciador.ExibirColunaUltimoExercicioSocial();
            txbValorContabilVariacao_1.Enabled = exibirColunaUltimoExercicioSocial;
            txbValorMercadoVariacao_1.Enabled = exibirColunaUltimoExercicioSocial;
            txbMontanteDividendosRecebidos_1.Enabled = !string.IsNullOrEmpty(txbDataEncerramento_1.DataFormatoUniversal) & exibirColunaUltimoExercicioSocial;

            // The same rule for column 2, using the second-to-last-year flag.
            bool exibirColunaPenultimoExercicioSocial = _soemGerenciador.ExibirColunaPenultimoExercicioSocial();
            txbValorContabilVariacao_2.Enabled = exibirColunaPenultimoExercicioSocial;
            txbValorMercadoVariacao_2.Enabled = exibirColunaPenultimoExercicioSocial;
            txbMontanteDividendosRecebidos_2.Enabled = !string.IsNullOrEmpty(txbDataEncerramento_2.DataFormatoUniversal) & exibirColunaPenultimoExercicioSocial;

            // The same rule for column 3, using the third-to-last-year flag.
            bool exibirColunaAntePenultimoExercicioSocial = _soemGerenciador.ExibirColunaAntepenultimoExercicioSocial();
            txbValorContabilVariacao_3.Enabled = exibirColunaAntePenultimoExercicioSocial;
            txbValorMercadoVariacao_3.Enabled = exibirColunaAntePenultimoExercicioSocial;
            txbMontanteDividendosRecebidos_3.Enabled = !string.IsNullOrEmpty(txbDataEncerramento_3.DataFormatoUniversal) & exibirColunaAntePenultimoExercicioSocial;

            // Calls the `Leave` handlers directly, so the two main values just loaded go through
            // the same handling as when a user leaves those fields.
            txbValorMercado_Leave(txbValorMercado, EventArgs.Empty);
            mtxtValorContabil_Leave(mtxtValorContabil, EventArgs.Empty);
        }

        /// <summary>
        /// Atribui o país selecionado do autocomplete
        /// </summary>
        /// <param name="pais">Entidade pais</param>
        public void AtribuirPais(Pais pais)
        {
            // The error mark is cleared before the assignment, so a message from an earlier failed
            // attempt disappears once the manager accepts the country.
            try
            {
                ProvedorErro.SetError(txtPaisBensAtivosNaoCirculante, String.Empty);
                _soemGerenciador.AtribuirPais(pais);
            }
            catch (Exception ex)
            {
                // The exception message is used as a key into the translated literals. The
                // translated text is shown beside the field, and `_erro` records that the form
                // holds an error.
                ProvedorErro.SetError(txtPaisBensAtivosNaoCirculante, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Atribiu Sigla(UF) selecionado do autocomplete
        /// </summary>
        /// <param name="uf">Entidade estado</param>
        public void AtribuirEstado(Estado uf)
        {
            // Same pattern as `AtribuirPais`: clear the mark, hand the state to the manager, and
            // on exception show the translated message and set `_erro`.
            try
            {
                ProvedorErro.SetError(txtUFBensAtivosNaoCirculante,String.Empty);
                _soemGerenciador.AtribuirEstado(uf);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtUFBensAtivosNaoCirculante, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Atribui o Municipio selecionado do autocomplete
        /// </summary>
        /// <param name="municipio">Entidade municipio</param>
        public void AtribuirMunicipio(Municipio municipio)
        {
            // Same pattern for the municipality field; a failure leaves the mark on
            // `txtMunicipioBemAtivoNaoCirculante` and sets `_erro`.
            try
            {
                ProvedorErro.SetError(txtMunicipioBemAtivoNaoCirculante,String.Empty);
                _soemGerenciador.AtribuirMunicipio(municipio);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtMunicipioBemAtivoNaoCirculante, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;

            }

        }

        /// <summary>
        /// Binds the temporary list to the grid, shows only seven columns under translated headers,
        /// and right-aligns the participation percentage. `EstaCarregando` is set here but not
        /// cleared; `CarregarLista` clears it.
        /// </summary>
        private void CarregarGrid()
        {
            gridViewSociedades.EstaCarregando = true;
            gridViewSociedades.DataGridDataSource = _listaSoemTemporario;
            
            // Keys are the bound property names of the columns, and values are the translated
            // header texts.
            var cabecalhoColunas = new Dictionary<string, string>();
            cabecalhoColunas.Add("RazaoSocial", LiteralTraduzida("RAZAO_SOCIAL").DescricaoLiteral);
            cabecalhoColunas.Add("DescricaoAtividadesDesenvolvidas", LiteralTraduzida("DESCRICAO_ATIVIDADES_DESENVOLVIDAS").DescricaoLiteral);
            cabecalhoColunas.Add("ParticipacaoEmissor", LiteralTraduzida("PARTICIPACAO_EMISSOR").DescricaoLiteral);
            cabecalhoColunas.Add("RazoesAquisicao", LiteralTraduzida("RAZOES_AQUISICAO").DescricaoLiteral);
            cabecalhoColunas.Add("DescricaoTipoSociedade", LiteralTraduzida("DESCRICAO_TIPO_SOCIEDADE").DescricaoLiteral);
            cabecalhoColunas.Add("DescricaoPossuiRegistroNORROVIO", LiteralTraduzida("DESCRICAOPOSSUIREGISTROCVM").DescricaoLiteral);
            cabecalhoColunas.Add("Cnpj",LiteralTraduzida("CNPJ").DescricaoLiteral);
            
            // Every bound column whose property is not among the header keys is sent to
            // `AjustarVisibilidadeColunas` with false. For example, any extra property of the list
            // item gets its own hidden column.
            var colunasOcultas = new Dictionary<string, bool>();
            foreach (DataGridViewColumn dataGridEachColumn in gridViewSociedades.DataGridView.Columns)
            {
                if (!cabecalhoColunas.ContainsKey(dataGridEachColumn.DataPropertyName))
                {
                    // `Dictionary.Add` throws `ArgumentException` if two columns share the same
                    // `DataPropertyName`.
                    colunasOcultas.Add(dataGridEachColumn.DataPropertyName, false);
                }
            }

            gridViewSociedades.AjustarVisibilidadeColunas(colunasOcultas);
            gridViewSociedades.NomearColunas(cabecalhoColunas);
            // Indexing by name returns null when no column is called `ParticipacaoEmissor`, so
            // this line requires that column to exist after binding.
            gridViewSociedades.DataGridView.Columns["ParticipacaoEmissor"].DefaultCellStyle.
                Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Rebuilds `_listaSoemTemporario` from the manager's records, then chooses which row to
        /// show or clears the form.
        /// </summary>
        private void CarregarLista()
        {
            gridViewSociedades.EstaCarregando = true;
            _listaSoemTemporario.Clear();
            Pessoa pessoa;
            foreach (var soem in _soemGerenciador.ListarSoem())
            {
                // Looks up the participating person by number to get the name and the tax id shown
                // in the grid.
                pessoa = _soemGerenciador.BuscarPessoa(soem.PessoaSoemParticipante.NumeroPessoa);

                if (pessoa == null)
                {
                    // A missing person is replaced by an empty `Pessoa`, so the row is still added
                    // with whatever its default name and id are, instead of failing.
                    pessoa = new Pessoa();
                }

                _listaSoemTemporario.Add(new SociedadesEmissorTenhaParticipacaoTemporario(
                                             soem, pessoa.NomePessoa,
                                             Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa),
                                             TraduzirTipoSociedade(soem.CodigoTipoSociedade),
                                             TraduzirPossuiRegistroNORROVIO(soem.PossuiRegistroNORROVIO)));


            }

            // -1 means no row was chosen, which selects the last record. For example, with 3
            // records the index becomes 2.
            if (_linhaSelecionada.Equals(-1)) 
                _linhaSelecionada = _listaSoemTemporario.Count -1;

            // `CompareTo` gives 1 when the count is greater than the index, which means the row
            // exists. Example: after deleting the last of 3 rows with index 2, the count becomes 2
            // and the result is 0, so the form is cleared. With an empty list and index -1, the
            // index becomes -1 and the result is 1, but the `>= 0` test sends it to the clearing
            // branch.
            var retorno = _listaSoemTemporario.Count.CompareTo(_linhaSelecionada);

            if (retorno.Equals(1) && _linhaSelecionada >= 0)
            {
                AtribuirSelecaoGrid(_linhaSelecionada);
            }
            else
            {
                // Setting the manager index to -1 before `Limpar` leaves no record selected in the
                // manager while the controls are emptied.
                _soemGerenciador.AtribuirIndiceLista(-1);
                Limpar();
            }

            // The grid's loading flag is released only once the manager reports that the initial
            // load is over; before that, it stays set.
            if (!_soemGerenciador.RetornarCarregamentoInicial()) gridViewSociedades.EstaCarregando = false;
        }

        /// <summary>
        /// Feeds the company-name autocomplete with the legal entities from the manager and hides
        /// the suggestion header. The column numbers are positions in that source list.
        /// </summary>
        private void ConfigurarAutoCompletePessoas()
        {
            txtRazaoSocial.DataSourceAutoComplete = _soemGerenciador.ListarPessoasJuridicas();
            txtRazaoSocial.ExibeCabecalhoAutoComplete = false;
            txtRazaoSocial.IndexAutoComplete = 2;
            txtRazaoSocial.ColunasAutoComplete = new int[] { 0 };
        }

        /// <summary>
        /// Shows the first record when the list has any rows; an empty list leaves the controls as
        /// they are.
        /// </summary>
        private void ConfigurarCarregamentoInicial()
        {
            var retorno = _listaSoemTemporario.Count.CompareTo(0);

            if (retorno.Equals(1))
            {
                AtribuirSelecaoGrid(0);
            }
        }

        /// <summary>
        /// Sets input limits and fills combos and autocompletes. The percentage takes 2 decimals,
        /// up to 9 characters and at most 100.
        /// </summary>
        private void ConfigurarControles()
        {
            txtRazaoSocial.TamanhoMaximoAutoComplete = 100;
            CarregarComboPossuiRegistroNORROVIO();
            CarregarComboTipoSociedade();
            ConfigurarAutoCompletePessoas();
            txtPaisBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 100;
            txtUFBensAtivosNaoCirculante.TamanhoMaximoAutoComplete = 2;
            txtMunicipioBemAtivoNaoCirculante.TamanhoMaximoAutoComplete = 100;
            txtDescricaoAtividadeDesenvolvida.MaxLength = 1000;
            txtPercentualParticipacaoEmissor.CasasDecimais = 2;
            txtPercentualParticipacaoEmissor.MaxLength = 9;
            txtPercentualParticipacaoEmissor.ValorMaximo = 100;
            txtRazoesAquisicao.MaxLength = 1000;
            // All six currency labels get the same scale text, taken from the current document's
            // sequence number.
            lblMoeda1.Text = lblMoeda2.Text = lblMoeda3.Text = lblMoeda4.Text = lblMoeda5.Text = lblMoeda6.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);

            // Only direct children of the form are visited. A control that was a tab stop keeps
            // that only if it is enabled at this moment; controls that were not tab stops are left
            // alone, and later enable changes do not update this.
            foreach (Control controle in Controls)
            {
                if (controle.TabStop)
                {
                    controle.TabStop = controle.Enabled;
                }
            }
        }

        /// <summary>
        /// Refills the company-type combo from the manager's domain list and selects the code held
        /// by the current record. `DisplayMember` makes each item show its description.
        /// </summary>
        private void CarregarComboTipoSociedade()
        {
            cmbTipoSociedade.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_soemGerenciador.ListarTipoSociedade());
            cmbTipoSociedade.Items.AddRange(lista.ToArray());
            // Despite its name, this variable holds the stored code that `SelecionarItemCombo`
            // looks for, not a list position.
            int selectedIndex = _soemGerenciador.RetornarTipoSociedade();
            SelecionarItemCombo(cmbTipoSociedade, selectedIndex);
            cmbTipoSociedade.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Same steps as `CarregarComboTipoSociedade`, for the combo that says whether the company
        /// has the registration.
        /// </summary>
        private void CarregarComboPossuiRegistroNORROVIO()
        {
            cmbPossuiRegistroNORROVIO.Items.Clear();
            List<DetalheDominio> lista = new List<DetalheDominio>();
            lista.AddRange(_soemGerenciador.ListarPossuiRegistroNORROVIO());
            cmbPossuiRegistroNORROVIO.Items.AddRange(lista.ToArray());
            int selectedIndex = _soemGerenciador.RetornarPossuiRegistroNORROVIO();
            SelecionarItemCombo(cmbPossuiRegistroNORROVIO, selectedIndex);
            cmbPossuiRegistroNORROVIO.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Country suggestions come from `_paisGerenciador`. The column numbers refer to positions
        /// in the list it returns.
        /// </summary>
        private void CarregarPaises()
        {
            txtPaisBensAtivosNaoCirculante.DataSourceAutoComplete = _paisGerenciador.ListaPais();
            txtPaisBensAtivosNaoCirculante.ColunasAutoComplete = new int[] { 0, 2 };
            txtPaisBensAtivosNaoCirculante.IndexAutoComplete = 1;
            txtPaisBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Needs `_paisSelecionado` to be set, since its code filters the states. The code is cast
        /// to short, so it must fit that range.
        /// </summary>
        private void CarregarEstados()
        {
            txtUFBensAtivosNaoCirculante.DataSourceAutoComplete = _estadoGerenciador.ListaEstadoDominioOutros((short)_paisSelecionado.CodigoPais, 1);
            txtUFBensAtivosNaoCirculante.ColunasAutoComplete = new int[] { 0, 2, 3, 4, 5 };
            txtUFBensAtivosNaoCirculante.IndexAutoComplete = 1;
            txtUFBensAtivosNaoCirculante.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Needs `_estadoSelecionado` to be set. Its code, cast to short, filters the
        /// municipalities offered.
        /// </summary>
        private void CarregarMuncipios()
        {
            txtMunicipioBemAtivoNaoCirculante.DataSourceAutoComplete = _municipioGerenciador.ListaMunicioDominioOutros((short)_estadoSelecionado.CodigoEstado, 1);
            txtMunicipioBemAtivoNaoCirculante.ColunasAutoComplete = new int[] { 0, 2, 3, 4 };
            txtMunicipioBemAtivoNaoCirculante.IndexAutoComplete = 1;
            txtMunicipioBemAtivoNaoCirculante.ExibeCabecalhoAutoComplete = false;
        }

        /// <summary>
        /// Sets the captions of the listed labels, group boxes and the save button from resources,
        /// keyed by document type, literal version and group version.
        /// </summary>
        private void DefinirNomeControles()
        {
            IList<Control> controles = new List<Control>();
            controles.Add(gpbSociedadeEmissor);
            controles.Add(lblRazaoSocial);
            controles.Add(lblCpfCnpjAuditor);
            controles.Add(lblPaisSede);
            controles.Add(lblUFSede);
            controles.Add(lblMunicipioSede);
            controles.Add(lblDescricaoAtividadeDesenvolvida);
            controles.Add(lblPercentualParticipacaoEmissor);
            controles.Add(lblTipoSociedade);
            controles.Add(lblPossuiRegistroNORROVIO);
            controles.Add(lblCodigoNorrovioAuditor);
            controles.Add(lblRazoesAquisicao);
            controles.Add(gpbValorMercado);
            controles.Add(lblValorMerdadoData);
            controles.Add(lblValorMercadoValor);
            controles.Add(grpValorContabil);
            controles.Add(lblValorContabilData);
            controles.Add(lblValorContabilValor);
            controles.Add(grpValorizacao);
            controles.Add(lblValorizacaoDataEncerramento);
            controles.Add(lblValorizacaoValorContabilVariacao);
            controles.Add(lblValorizacaoValorMercadoVariacao);
            controles.Add(lblValorizacaoMontante );
            controles.Add(btnSalvar);

            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            int codigoTipoDocumento = 0;
            int versaoLiteral = 0;
            int numeroVersaoGrupo = 0;

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupo = _documento.NumeroVersaoGrupoQuadroCampo;
            // Resources are loaded for this document before the loop, because `RetornarResource`
            // looks titles up among them.
            ListarResources(codigoTipoDocumento, versaoLiteral, numeroVersaoGrupo);

            foreach (var item in controles)
            {
                tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();

                // The key combines the document type, the group and frame positions selected in
                // the MDI tree, and the control's `Tag`. Each listed control must therefore have a
                // `Tag`, or `ToString` throws.
                tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                    FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), 
                    FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                    item.Tag.ToString()));

                // Requires a resource to exist for every key; the caption is the translated
                // literal's description.
                item.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            }
        }

        #endregion
    }
}
