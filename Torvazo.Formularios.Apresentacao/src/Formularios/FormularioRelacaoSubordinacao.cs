/*
 * Edits a document's list of relationship and subordination records. Each record links a fiscal
 * year, an administrator (name, CPF, role) and a related individual or legal entity, with a
 * relation type, a subordination, a role and a note. _historicoGerenciador holds the record being
 * edited and the record list. Each field's Leave handler pushes its value into it, and each
 * Validated handler reruns Leave when the control differs from the stored value. The grid shows
 * _bindingListHistoricoEspelho, flat mirror rows whose index i matches the manager's item i. The
 * grid's save button gathers the fields, checks for duplicates and adds or replaces a row; the
 * Salvar button persists through the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using System.ComponentModel;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Interface;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulário de Relações/Subordinação
    /// </summary>
    public partial class FormularioRelacaoSubordinacao : FormularioBase, IFormulario
    {
        #region Atributos

        /// <summary>
        /// Armazena o campo que deve receber o foco após uma exceção.
        /// </summary>
        private TextBoxCustomizado textBoxSetarFoco;

        /// <summary>
        /// Armazena a entidade Documento.
        /// </summary>
        private Documento _documento = null;

        /// <summary>
        /// Armazena o gerenciador da entidade Documento.
        /// </summary>
        private DocumentoGerenciador _documentoGerenciador = null;

        /// <summary>
        /// Armazena o gerenciador da entidade Historico
        /// </summary>
        private HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador _historicoGerenciador = null;

        /// <summary>
        /// Armazena os valores de histórico de relação e subordinação
        /// </summary>
        private BindingList<HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho>
            _bindingListHistoricoEspelho = new BindingList<HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho>();

        /// <summary>
        /// Armazena o índice da linha selecionada no Grid.
        /// </summary>
        private int _linhaSelecionada = -1;

        /// <summary>
        /// Armazena o índice da linha selecionada antes do botão "Incluir " ser clicado.
        /// </summary>
        private int _linhaSelecionadaAntesIncluir = -1;

        /// <summary>
        /// Seta se está adicionando registro ou não.
        /// </summary>
        private bool _adicionaRegistro = false;

        /// <summary>
        /// Guarda se houve ou não exceção.
        /// </summary>
        private bool _houveExcecao = false;

        /// <summary>
        /// Controla se a mensagem será exibida
        /// </summary>
        private bool _exibeMensagem = true;

        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public FormularioRelacaoSubordinacao()
        {
            // Only builds the controls and wires the designer's handlers. No data is read here;
            // PopularObjetos, called from Load, reads the document from the MDI parent.
            InitializeComponent();
        }

        /// <summary>
        /// Evento load da classe.
        /// Popula os combos do formulário e chama o método para carregar o formulário.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormularioRelacaoSubordinacao_Load(object sender, EventArgs e)
        {
            // Stays true through the whole Load; Shown sets it back to false.
            dtgRelacaoSubordinacao.EstaCarregando = true;
            // Must run first: it fills _documento and creates _historicoGerenciador, which the
            // next lines and every combo populator use.
            PopularObjetos();
            _historicoGerenciador.AtribuirPrimeiroAcesso(true);
            // True while the combos and grid are filled. It is set back to false at the end of the
            // successful path below, and again in Shown, which also covers the path where no
            // fiscal year exists.
            _historicoGerenciador.CarregamentoInicial = true;

            // A false result means no fiscal year is left after filtering. The rest of Load is
            // then skipped: the other combos, the grid and the autocomplete lists stay empty, and
            // btnSalvar keeps the disabled state ConfigurarControles gave it.
            if (PopulaComboExercicioSocial())
            {
                //Popular combo de tipo de relação
                PopulaComboTipoRelacao();

                //Popular combo de subordinação
                PopulaComboSubordinacao();

                // The direct call runs the handler whether or not setting Checked raised
                // CheckedChanged. The CPF box and label are then shown, the CNPJ box is cleared
                // and hidden, and the manager's related-person type is Fisica before any row is
                // displayed.
                rdbPessoaFisica.Checked = true;
                rdbPessoaFisica_CheckedChanged(rdbPessoaFisica, null);

                // Appends one mirror row per manager record, then binds the list and sets the
                // columns.
                CarregarGrid();

                if (_bindingListHistoricoEspelho.Count > 0)
                {
                    // With rows present, the first one becomes the grid's selection. With none,
                    // LinhaSelecionada stays -1 and the next block is skipped, so the fields keep
                    // their defaults.
                    dtgRelacaoSubordinacao.SelecionarItem(0);
                }

                if (dtgRelacaoSubordinacao.LinhaSelecionada > -1)
                {
                    // Copies the selected mirror row into the controls and tells the manager which
                    // list item is current.
                    ApresentarHistoricoSelecionado(dtgRelacaoSubordinacao.LinhaSelecionada);
                }

                // The autocomplete sources are loaded after the first row is shown, so filling the
                // boxes above does not involve the suggestion lists.
                this.PopulaListaTextBoxCustomizadoAdministrador();
                PopulaListaTextBoxCustomizadoPessoaSubordinada();

                //Habilita o botão somente se houver itens no grid
                if (_bindingListHistoricoEspelho.Count > 0)
                {
                    btnSalvar.Enabled = true;
                }
                else
                {
                    btnSalvar.Enabled = false;
                }
                // Kept so that delete and row-selection code know which row was last shown.
                _linhaSelecionada = dtgRelacaoSubordinacao.LinhaSelecionada;
                _historicoGerenciador.CarregamentoInicial = false;
                // Runs last, after every control has been filled, with the delivery protocol read
                // in PopularObjetos.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        /// <summary>
        /// Popula os objetos referentes a classe
        /// </summary>
        private void PopularObjetos()
        {
            // Recupera o documento para este numero Seqüencial
            _documento = new Documento();
            // The parent must be a FormularioMdi with a selected document. The cast fails if the
            // form is not opened as a child of that MDI form.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;

            // The document manager is keyed by the document's sequence number and gets this form
            // as its second argument.
            _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            // The type and the two version numbers are needed by ConfigurarControles to load the
            // titles. The delivery protocol is used by Load and by row selection to disable
            // fields.
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();
            // Runs before _historicoGerenciador is created, so title setup must not touch the
            // manager. At this point _bindingListHistoricoEspelho is still empty, so btnSalvar
            // starts disabled.
            ConfigurarControles();

            //Gerenciador da classe
            _historicoGerenciador = new HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Popula o combo de exercício social.
        /// </summary>
        private bool PopulaComboExercicioSocial()
        {
            // Stays true unless the no-fiscal-year exception is caught below. Any other exception
            // is rethrown to the caller.
            bool exercicioSocial = true;
            try
            {
                // Asks the manager for every fiscal year of this document.
                IList<DatasExerciciosSociais> listaExercicios = _historicoGerenciador.ListarExerciciosSociais(_documento.NumeroSequencialDocumento);
                cmbExercicioSocial.Items.Clear();

                for (int i = 0; i < listaExercicios.Count; i++)
                {
                    // Years numbered 1 are left out of the combo. For example, with years 1, 2 and
                    // 3, the combo lists only 2 and 3, and index 0 is year 2.
                    if (listaExercicios[i].NumeroExercicioSocial != 1)
                    {
                        cmbExercicioSocial.Items.Add(listaExercicios[i]);
                    }
                }
                // The combo shows each year's Intervalos text and reads its NumeroExercicioSocial
                // as the value.
                cmbExercicioSocial.DisplayMember = "Intervalos";
                cmbExercicioSocial.ValueMember = "NumeroExercicioSocial";

                // Needs at least one item left after the filter. With none, the notice for a
                // document without fiscal years is shown and Load stops. Setting the index raises
                // SelectedIndexChanged, which stores this year in the manager.
                if (cmbExercicioSocial.Items.Count == 0)
                    throw new ValorInvalidoExcecao("CADASTRAR_EXERCICIOS_SOCIAIS_RELACAO_SUBORDINACAO");
                cmbExercicioSocial.SelectedIndex = 0;
            }
            catch (ValorInvalidoExcecao e)
            {
                // Load checks this false result and stops filling the form.
                exercicioSocial = false;
                // The exception message is a literal key, so it is translated before it is shown.
                ExibirMensagens.Exclamacao(MdiParent, "INFORMACAO", LiteralTraduzida(e.Message).DescricaoLiteral);
            }
            catch (Exception) { throw; }
            return exercicioSocial;
        }

        /// <summary>
        /// Popular o combo de Subordinação.
        /// </summary>
        private void PopulaComboSubordinacao()
        {
            try
            {
                // The subordination options come from the manager as domain details.
                IList<DetalheDominio> dominioAcao = _historicoGerenciador.ListarSubordinacao();
                cmbSubordinacao.Items.Clear();

                for (int i = 0; i < dominioAcao.Count; i++)
                {
                    cmbSubordinacao.Items.Add(dominioAcao[i]);
                }
                // Each option shows its DescricaoOpcaoDominio, and CodigoOpcao is its value.
                cmbSubordinacao.DisplayMember = "DescricaoOpcaoDominio";
                cmbSubordinacao.ValueMember = "CodigoOpcao";

               
                // The empty entry at index 0 is the no-choice option. The handlers turn index 0 or
                // -1 into code 0, and the Selecionar methods skip it because its ToString is
                // empty.
                cmbSubordinacao.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Popular o combo de Tipo de Relação.
        /// </summary>
        private void PopulaComboTipoRelacao()
        {
            try
            {
                // Built the same way as the subordination combo, from the manager's relation-type
                // domain.
                IList<DetalheDominio> dominioAcao = _historicoGerenciador.ListarTipoRelacao();
                cmbTipoRelacao.Items.Clear();

                for (int i = 0; i < dominioAcao.Count; i++)
                {
                    cmbTipoRelacao.Items.Add(dominioAcao[i]);
                }
                cmbTipoRelacao.DisplayMember = "DescricaoOpcaoDominio";
                cmbTipoRelacao.ValueMember = "CodigoOpcao";

               
                // Index 0 is the blank no-choice entry. cmbTipoRelacao_Leave and
                // SelectedIndexChanged store code 0 for it.
                cmbTipoRelacao.Items.Insert(0, string.Empty);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Carrega o Grid.
        /// </summary>
        private void CarregarGrid()
        {
            // Mirror rows must exist before ConfigurarGrid binds the list.
            // CarregarEntidadesEspelho appends without clearing, so each call adds the manager's
            // rows again.
            this.CarregarEntidadesEspelho();
            this.ConfigurarGrid();
        }

        /// <summary>
        /// Configura o Grid.
        /// </summary>
        private void ConfigurarGrid()
        {
            // Binding the BindingList itself means later Add calls and indexer replacements raise
            // ListChanged, and the grid refreshes without being rebound.
            dtgRelacaoSubordinacao.DataGridDataSource = _bindingListHistoricoEspelho;

            // colunas maps each mirror property to its visibility, and titulosColunas maps it to a
            // header text taken from a translated literal key.
            Dictionary<string, bool> colunas = new Dictionary<string, bool>();
            Dictionary<string, string> titulosColunas = new Dictionary<string, string>();

            //Código Sequencial do Exercício
            colunas.Add("NumeroExercicioSocial", false);
            // Hidden columns get the empty key; their title is never shown.
            titulosColunas.Add("NumeroExercicioSocial", LiteralTraduzida("").DescricaoLiteral);

            //Código Literal do Exercício
            colunas.Add("DescricaoExercicioSocial", true);
            titulosColunas.Add("DescricaoExercicioSocial", LiteralTraduzida("D02G13Q11C01S00").DescricaoLiteral);

            //Número Identificação da Relação e Subordinação
            colunas.Add("NumeroIdentificacaoRelacaoSubordinacao", false);
            titulosColunas.Add("NumeroIdentificacaoRelacaoSubordinacao", LiteralTraduzida("").DescricaoLiteral);

            //Número do Administrador
            colunas.Add("AdministradorNumeroPessoa", false);
            titulosColunas.Add("AdministradorNumeroPessoa", LiteralTraduzida("").DescricaoLiteral);

            //Descrição Nome do Administrador
            colunas.Add("AdministradorNomePessoa", true);
            titulosColunas.Add("AdministradorNomePessoa", LiteralTraduzida("D02G13Q11C02S01").DescricaoLiteral);

            //Descrição CPF Administrador
            colunas.Add("AdministradorIdentificacaoPessoa", true);
            titulosColunas.Add("AdministradorIdentificacaoPessoa", LiteralTraduzida("D02G13Q11C02S02").DescricaoLiteral);

            //Número da Empresa do Administrador
            colunas.Add("EmpresaAdministradorNumeroPessoa", false);
            titulosColunas.Add("EmpresaAdministradorNumeroPessoa", LiteralTraduzida("").DescricaoLiteral);

            //Nome da Empresa do Administrador
            colunas.Add("EmpresaAdministradorNomePessoa", false);
            titulosColunas.Add("EmpresaAdministradorNomePessoa", LiteralTraduzida("D02G13Q11C02S03").DescricaoLiteral);

            //CNPJ da Empresa do Administrador
            colunas.Add("EmpresaAdministradorIdentificacaoPessoa", false);
            titulosColunas.Add("EmpresaAdministradorIdentificacaoPessoa", LiteralTraduzida("D02G13Q11C02S04").DescricaoLiteral);

            //Descrição Identificação Pessoa
            colunas.Add("PessoaSubordinadaIdentificacaoPessoa", true);
            titulosColunas.Add("PessoaSubordinadaIdentificacaoPessoa", LiteralTraduzida("D02G13Q11C03S05").DescricaoLiteral);

            //Descrição do Cargo/Função do Administrador
            colunas.Add("DescricaoCargoFuncaoAdministrador", true);
            titulosColunas.Add("DescricaoCargoFuncaoAdministrador", LiteralTraduzida("D02G13Q11C02S05").DescricaoLiteral);

            //Numéro de identificação da Pessoa SubordinadaPessoa
            colunas.Add("PessoaSubordinadaNumeroPessoa", false);
            titulosColunas.Add("PessoaSubordinadaNumeroPessoa", LiteralTraduzida("").DescricaoLiteral);

            //Descricao de identifcação da Pessoa Subordinada
            colunas.Add("PessoaSubordinadaNomePessoa", true);
            titulosColunas.Add("PessoaSubordinadaNomePessoa", LiteralTraduzida("D02G13Q11C03S01").DescricaoLiteral);

             //Numéro de identificação da Empresa
            colunas.Add("EmpresaNumeroPessoa", false);
            titulosColunas.Add("EmpresaNumeroPessoa", LiteralTraduzida("").DescricaoLiteral);

             //Nome da Empresa
            colunas.Add("EmpresaNomePessoa", false);
            titulosColunas.Add("EmpresaNomePessoa", LiteralTraduzida("D02G13Q11C03S04").DescricaoLiteral);

            //Código Tipo Pessoa Subordinada
            colunas.Add("PessoaSubordinadaCodigoTipoPessoa", false);
            titulosColunas.Add("PessoaSubordinadaCodigoTipoPessoa", LiteralTraduzida("").DescricaoLiteral);

            //Descrição Tipo da Pessoa Subordinada
            colunas.Add("PessoaSubordinadaDescTipoPessoa", true);
            titulosColunas.Add("PessoaSubordinadaDescTipoPessoa", LiteralTraduzida("D02G13Q11C03S09").DescricaoLiteral);

            //CNPJ da Empresa
            colunas.Add("EmpresaIdentificacaoPessoa", false);
            titulosColunas.Add("EmpresaIdentificacaoPessoa", LiteralTraduzida("D02G13Q11C03S05").DescricaoLiteral);

            //Descrição do Cargo/Função da Pessoa Subordinada
            colunas.Add("DescricaoCargoFuncaoPessoaSubordinada", true);
            titulosColunas.Add("DescricaoCargoFuncaoPessoaSubordinada", LiteralTraduzida("D02G13Q11C03S06").DescricaoLiteral);

            //Código Tipo de Relação
            colunas.Add("CodigoTipoRelacao", false);
            titulosColunas.Add("CodigoTipoRelacao", LiteralTraduzida("").DescricaoLiteral);

            //Descrição Tipo de Relação
            colunas.Add("DescricaoTipoRelacao", true);
            titulosColunas.Add("DescricaoTipoRelacao", LiteralTraduzida("D02G13Q11C03S08").DescricaoLiteral);

           //Código Subordinação
            colunas.Add("CodigoSubordinacao", false);
            titulosColunas.Add("CodigoSubordinacao", LiteralTraduzida("").DescricaoLiteral);

            //Descrição Subordinação
            colunas.Add("DescricaoSubordinacao", true);
            titulosColunas.Add("DescricaoSubordinacao", LiteralTraduzida("D02G13Q11C03S03").DescricaoLiteral);

            //Descrição do Observação
            colunas.Add("DescricaoObservacao", true);
            titulosColunas.Add("DescricaoObservacao", LiteralTraduzida("D02G13Q11C03S07").DescricaoLiteral);

            //TipoAcaoRealizada   
            colunas.Add("TipoAcaoRealizada", false);
            titulosColunas.Add("TipoAcaoRealizada", LiteralTraduzida("").DescricaoLiteral);

            // Headers are applied before visibility, with both keyed by the same property names.
            dtgRelacaoSubordinacao.NomearColunas(titulosColunas);
            dtgRelacaoSubordinacao.AjustarVisibilidadeColunas(colunas);
            // Shows all three grid buttons (include, delete and save), whose clicks reach the
            // BotaoIncluirClick, BotaoExcluirClick and BotaoSalvarClick handlers.
            dtgRelacaoSubordinacao.AjustarVisibilidadeBotoes(true, true, true);
            
        }

        /// <summary>
        /// Preenche as entidades espelho para exibição no grid. Nao faz acesso a banco.
        /// </summary>
        private void CarregarEntidadesEspelho()
        {
            // A null list leaves the grid empty.
            IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> listaHistorico = _historicoGerenciador.RetornarLista();

            if (listaHistorico != null)
            {
                HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho entidadeEspelho = null;
                foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor entidade in listaHistorico)
                {
                    // Rows are added in the manager's order. Grid row i and manager item i
                    // therefore describe the same record, which AtribuirIndex, IncluirItem and
                    // btnSalvar_Click depend on.
                    entidadeEspelho = PreparaEntidadeEspelho(entidade);
                    _bindingListHistoricoEspelho.Add(entidadeEspelho);
                }
            }
        }

        /// <summary>
        /// Prepara a entidadeEspelho para ser exibida no grid.
        /// </summary>
        /// <param name="historico"></param>
        /// <returns></returns>
        private HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho PreparaEntidadeEspelho(HistoricoRelacaoSubordinacaoAdministradorEmissor historico)
        {
            // Flattens the nested person objects into plain properties, formats the
            // identifications for display and looks up the description texts for the coded values.
            HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho entidadeEspelho = new HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho();

            entidadeEspelho.NumeroExercicioSocial = historico.ExercicioSocial.NumeroExercicioSocial;

            // A description is looked up only when it is still empty and the number is non-zero. A
            // year number of 0 leaves it empty.
            if (string.IsNullOrEmpty(entidadeEspelho.DescricaoExercicioSocial))
            {
                if (entidadeEspelho.NumeroExercicioSocial != 0)
                {
                // The number is converted to int through its text with Idioma.Cultura; for
                // example, 3 becomes "3" and then 3.
                entidadeEspelho.DescricaoExercicioSocial
                        = _historicoGerenciador.SelecionarDescricaoExercicioSocial(int.Parse(entidadeEspelho.NumeroExercicioSocial.ToString(), Idioma.Cultura));
                }
            }
            entidadeEspelho.NumeroIdentificacaoRelacaoSubordinacao = historico.NumeroIdentificacaoRelacaoSubordinacao;
            entidadeEspelho.AdministradorNumeroPessoa = historico.AdministradorCadastroPessoa.NumeroPessoa;
            entidadeEspelho.AdministradorNomePessoa = historico.AdministradorCadastroPessoa.NomePessoa;
            // Stored in display format. ExisteRepeticao strips the punctuation again before it
            // compares rows against the manager's values.
            entidadeEspelho.AdministradorIdentificacaoPessoa = Funcoes.FormataCpfCnpj( historico.AdministradorCadastroPessoa.IdentificacaoPessoa);
            entidadeEspelho.DescricaoCargoFuncaoAdministrador = historico.DescricaoCargoFuncaoAdministrador;

            entidadeEspelho.PessoaSubordinadaNumeroPessoa = historico.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa;
            entidadeEspelho.PessoaSubordinadaNomePessoa = historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa;
            // The type code is kept so that ApresentarHistoricoSelecionado and PreehcherCampos can
            // pick the CPF or the CNPJ box.
            entidadeEspelho.PessoaSubordinadaCodigoTipoPessoa = historico.PessoaSubordinadaAdministradorCadastroPessoa.TipoPessoa;
            // Any type other than Fisica is shown as a legal entity. These texts are fixed,
            // not translated literals.
            if (historico.PessoaSubordinadaAdministradorCadastroPessoa.TipoPessoa == TipoPessoa.Fisica)
            {
                entidadeEspelho.PessoaSubordinadaDescTipoPessoa = "Pessoa Física";
            }
            else
            {
                entidadeEspelho.PessoaSubordinadaDescTipoPessoa = "Pessoa Jurídica";
            }

            entidadeEspelho.PessoaSubordinadaIdentificacaoPessoa = Funcoes.FormataCpfCnpj(historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa);

           

             // Same pattern as the year: the relation-type description is looked up only for a
             // non-zero code.
             entidadeEspelho.CodigoTipoRelacao = historico.CodigoTipoRelacao;
             if (string.IsNullOrEmpty(entidadeEspelho.DescricaoTipoRelacao))
             {
                 if (entidadeEspelho.CodigoTipoRelacao != 0)
                 {
                    entidadeEspelho.DescricaoTipoRelacao = _historicoGerenciador.SelecionarTipoRelacao(int.Parse(entidadeEspelho.CodigoTipoRelacao.ToString(), Idioma.Cultura));
                 }
             }

             // Same lookup for subordination. Code 0, the blank combo entry, leaves the
             // description empty.
             entidadeEspelho.CodigoSubordinacao = historico.CodigoSubordinacao;
             if (string.IsNullOrEmpty(entidadeEspelho.DescricaoSubordinacao))
             {
                 if (entidadeEspelho.CodigoSubordinacao != 0)
                 {
                    entidadeEspelho.DescricaoSubordinacao = _historicoGerenciador.SelecionarSubordinacao(int.Parse(entidadeEspelho.CodigoSubordinacao.ToString(), Idioma.Cultura));
                 }
             }
             entidadeEspelho.DescricaoCargoFuncaoPessoaSubordinada = historico.DescricaoCargoFuncaoPessoaSubordinada;
            
            entidadeEspelho.DescricaoObservacao = historico.DescricaoObservacao;

            // Copied into a hidden column, so the grid row carries the record's action type.
            entidadeEspelho.TipoAcaoRealizada = historico.TipoAcaoRealizada;
            return entidadeEspelho;
        }

        /// <summary>
        /// Configura os títulos e dicas dos controles do formulário.
        /// </summary>
        private void ConfigurarControles()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            // The three values come from _documento, filled by PopularObjetos just before this
            // call.
            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Loads the titles for this document type and versions. It must come before
            // AtribuirTituloControle, which reads them through RetornarResource.
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            // The last argument decides whether a tooltip is set. The two group boxes get a title
            // only.
            AtribuirTituloControle(codigoTipoDocumento, lblExercicioSocial, true);
            AtribuirTituloControle(codigoTipoDocumento, grpAdministrador, false);
            AtribuirTituloControle(codigoTipoDocumento, lblNomeAdministrador, true);
            AtribuirTituloControle(codigoTipoDocumento, lblCpfdministrador, true);
            AtribuirTituloControle(codigoTipoDocumento, grpPessoaSubordinada, false);
            AtribuirTituloControle(codigoTipoDocumento, lblNomePessoaRelacionada, true);
            AtribuirTituloControle(codigoTipoDocumento, rdbPessoaFisica, true);
            AtribuirTituloControle(codigoTipoDocumento, rdbPessoaJuridica, true);
            AtribuirTituloControle(codigoTipoDocumento, gbxTipoPessoa, true);
            AtribuirTituloControle(codigoTipoDocumento, lblSubordinacao, true);
            AtribuirTituloControle(codigoTipoDocumento, lblTipoRelacao, true);
            AtribuirTituloControle(codigoTipoDocumento, lblCPF, true);
            AtribuirTituloControle(codigoTipoDocumento, lblCnpj, true);
            AtribuirTituloControle(codigoTipoDocumento, lblCargoFuncao, true);
            AtribuirTituloControle(codigoTipoDocumento, lblObservacao, true);
            AtribuirTituloControle(codigoTipoDocumento, btnSalvar, true);
            AtribuirTituloControle(codigoTipoDocumento, lblCargoFuncaoAdministrador, true);

            // When called from PopularObjetos the list has not been filled yet, so the button
            // starts disabled; Load enables it later if rows exist.
            if (_bindingListHistoricoEspelho.Count > 0)
            {
                btnSalvar.Enabled = true;
            }
            else
            {
                btnSalvar.Enabled = false;
            }
        }

        /// <summary>
        /// Atribui ao controle o título cadastrado para a sua tag e, se pedido, a dica com a descrição completa.
        /// </summary>
        /// <param name="codigoTipoDocumento">Código do tipo de documento.</param>
        /// <param name="controle">Controle a ser configurado.</param>
        /// <param name="atribuiToolTip">Indica se a dica deve ser atribuída.</param>
        private void AtribuirTituloControle(int codigoTipoDocumento, Control controle, bool atribuiToolTip)
        {
            // The lookup key combines the document type, the MDI form's current group and quadro
            // order, and the control's designer Tag, such as "3_5" for lblCPF. Every control
            // passed here needs a Tag, or ToString throws.
            TituloGrupoQuadroCampo titulo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()));
            // Replaces the placeholder text set in the designer with the translated short title.
            controle.Text = titulo.TituloLiteral.DescricaoLiteral;
            if (atribuiToolTip)
            {
                // The tooltip carries the literal's complete description rather than the short
                // title.
                ControleToolTip.SetToolTip(controle, titulo.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Apresenta historico selecionado
        /// </summary>
        /// <param name="indice"></param>
        private void ApresentarHistoricoSelecionado(int indice)
        {
            // Resets every control first, so a field the row leaves empty does not keep the
            // previous row's value. Setting the combo indexes raises SelectedIndexChanged, which
            // writes into the manager while _adicionaRegistro is false. Plain Text assignments do
            // not raise Leave.
            LimpaCampos();

            // Selecting a year raises SelectedIndexChanged, which stores that year in the
            // manager's current record. A year that is not in the combo leaves index 0 from
            // LimpaCampos.
            SelecionarComboExercicioSocial(_bindingListHistoricoEspelho[indice].NumeroExercicioSocial);
            txtNomeAdministrador.Text = _bindingListHistoricoEspelho[indice].AdministradorNomePessoa;
            mtxtCpfAdministrador.Text = _bindingListHistoricoEspelho[indice].AdministradorIdentificacaoPessoa;
            txtCargoFuncaoAdministrador.Text = _bindingListHistoricoEspelho[indice].DescricaoCargoFuncaoAdministrador;
            txtNomePessoaRelacionada.Text = _bindingListHistoricoEspelho[indice].PessoaSubordinadaNomePessoa;
            // The radio handlers do not look at Checked, so either radio's event can clear or hide
            // a box. The text and visibility are set after the Checked changes so that they hold.
            if (_bindingListHistoricoEspelho[indice].PessoaSubordinadaCodigoTipoPessoa == TipoPessoa.Fisica)
            {
                rdbPessoaFisica.Checked = true;
                rdbPessoaJuridica.Checked = false;
                mtxtCpf.Text = _bindingListHistoricoEspelho[indice].PessoaSubordinadaIdentificacaoPessoa;
                mtxtCpf.Visible = true;
                mtxtCnpj.Visible = false;
            }
            else
            {
                rdbPessoaJuridica.Checked = true;
                rdbPessoaFisica.Checked = false;
                mtxtCnpj.Text = _bindingListHistoricoEspelho[indice].PessoaSubordinadaIdentificacaoPessoa;
                mtxtCpf.Visible = false;
                mtxtCnpj.Visible = true;
            }

            // Both lookups match the stored code against CodigoOpcao; the blank entry is skipped.
            SelecionarComboTipoRelacao(_bindingListHistoricoEspelho[indice].CodigoTipoRelacao);
            SelecionarComboSubordinacao(_bindingListHistoricoEspelho[indice].CodigoSubordinacao);
            txtCargoFuncao.Text = _bindingListHistoricoEspelho[indice].DescricaoCargoFuncaoPessoaSubordinada;
            txtObservacao.Text = _bindingListHistoricoEspelho[indice].DescricaoObservacao;
            // Tells the manager which list index the controls now show.
            _historicoGerenciador.SelecionarHistoricoLista(indice);
        }

        /// <summary>
        /// Seleciona o valor do combo de exercÍcio social. 
        /// </summary>
        /// <param name="codigo">Código a ser pesquisado.</param>
        private void SelecionarComboExercicioSocial(long codigo)
        {
            // A year number of 0 leaves the combo as it is.
            if (codigo != 0L)
            {
                for (int i = 0; i < cmbExercicioSocial.Items.Count; i++)
                {
                    // Skips items whose text is empty before casting, so only
                    // DatasExerciciosSociais items are cast.
                    if(!string.IsNullOrEmpty(cmbExercicioSocial.Items[i].ToString()))
                    {
                    if (((DatasExerciciosSociais)cmbExercicioSocial.Items[i]).NumeroExercicioSocial == codigo)
                    {
                            // Setting SelectedItem raises SelectedIndexChanged, which pushes the
                            // year into the manager unless a record is being added.
                            cmbExercicioSocial.SelectedItem = (DatasExerciciosSociais)cmbExercicioSocial.Items[i];
                        break;
                    }
                    }
                }
            }
        }

        /// <summary>
        /// Seleciona o valor do combo de Subordinação. 
        /// </summary>
        /// <param name="codigo">Código a ser pesquisado.</param>
        private void SelecionarComboSubordinacao(long codigo)
        {
            // Searches by the domain option code. The blank entry at index 0 has an empty
            // ToString, so the DetalheDominio cast only sees real options.
            if (codigo != 0L)
            {
                for (int i = 0; i < cmbSubordinacao.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cmbSubordinacao.Items[i].ToString()))
                    {
                        if (((DetalheDominio)cmbSubordinacao.Items[i]).Dominio.CodigoOpcao == codigo)
                        {
                            // The match raises SelectedIndexChanged, which stores this code in the
                            // manager; break stops at the first match.
                            cmbSubordinacao.SelectedItem = (DetalheDominio)cmbSubordinacao.Items[i];
                            break;
                        }
                    }
                }
            }
            else
            { cmbSubordinacao.SelectedItem = 0; }
        }

        /// <summary>
        /// Seleciona o valor do combo de Tipo de Relação. 
        /// </summary>
        /// <param name="codigo">Código a ser pesquisado.</param>
        private void SelecionarComboTipoRelacao(long codigo)
        {
            // Same search as SelectedComboSubordinacao, applied to the relation-type options.
            if (codigo != 0L)
            {
                for (int i = 0; i < cmbTipoRelacao.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cmbTipoRelacao.Items[i].ToString()))
                    {
                        if (((DetalheDominio)cmbTipoRelacao.Items[i]).Dominio.CodigoOpcao == codigo)
                        {
                            // Selecting the match raises cmbTipoRelacao_SelectedIndexChanged,
                            // which stores the code in the manager.
                            cmbTipoRelacao.SelectedItem = (DetalheDominio)cmbTipoRelacao.Items[i];
                            break;
                        }
                    }
                }
            }
            else
            { cmbTipoRelacao.SelectedItem = 0; }
        }

        /// <summary>
        /// Limpa os campos da aba
        /// </summary>
        private void LimpaCampos()
        {
            // Index 0 is the first listed year, as this combo has no blank entry. This throws if
            // the combo is empty, which Load prevents by stopping when no year is left.
            cmbExercicioSocial.SelectedIndex = 0;
            txtNomeAdministrador.Text = string.Empty;
            mtxtCpfAdministrador.Text = string.Empty;
            txtCargoFuncaoAdministrador.Text = string.Empty;
            txtNomePessoaRelacionada.Text = string.Empty;
            // -1 clears the selection. Its SelectedIndexChanged stores subordination 0 unless
            // _adicionaRegistro is true.
            cmbSubordinacao.SelectedIndex = -1;
            mtxtCnpj.Text = string.Empty;
            mtxtCpf.Text = string.Empty;
            txtCargoFuncao.Text = string.Empty;
            txtObservacao.Text = string.Empty;
            // The form returns to an individual with the CPF box, as at load.
            rdbPessoaFisica.Checked = true;
            rdbPessoaJuridica.Checked = false;
            // Like subordination, -1 makes the handler store relation type 0 unless a record is
            // being added.
            cmbTipoRelacao.SelectedIndex = -1;
        }

        /// <summary>
        /// Evento Shown da classe. Executado após a carga do formulario.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormularioRelacaoSubordinacao_Shown(object sender, EventArgs e)
        {
            // Runs after the first display, also when Load stopped early for lack of fiscal years,
            // so both loading flags end up false.
            _historicoGerenciador.CarregamentoInicial = false;
            dtgRelacaoSubordinacao.EstaCarregando = false;
        }

        /// <summary>
        /// Popula as textbox coom nomes de administradores.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoAdministrador()
        {
            try
            {
                // The administrator list holds individuals only.
                PessoaGerenciador cpg = new PessoaGerenciador();
                IList<Pessoa> lista = cpg.Pessoas(TipoPessoa.Fisica);
                foreach (Pessoa pessoa in lista)
                {
                    // The identification is formatted in place, so the suggestion list shows it
                    // formatted, and selecting a person copies the formatted value into the CPF
                    // box.
                    pessoa.IdentificacaoPessoa = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa);
                }
                this.txtNomeAdministrador.DataSourceAutoComplete = lista;
                this.txtNomeAdministrador.IndexAutoComplete = 2;
                this.txtNomeAdministrador.ColunasAutoComplete = new int[] { 0 };
                txtNomeAdministrador.AutoCompleteSelecionado += new EventHandler(txtNomeAdministrador_AutoCompleteSelecionado);
                txtNomeAdministrador.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Evento de seleção de Autocomplete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomeAdministrador_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // The sender is the chosen Pessoa, not the text box. Name and CPF only reach the
            // manager when Leave or Validated runs for these boxes.
            txtNomeAdministrador.Text = ((Pessoa)sender).NomePessoa;
            mtxtCpfAdministrador.Text = ((Pessoa)sender).IdentificacaoPessoa;
        }

        /// <summary>
        /// Popula as textbox com nomes de pessoa Relacionada.
        /// </summary>
        private void PopulaListaTextBoxCustomizadoPessoaSubordinada()
        {
            try
            {
                PessoaGerenciador cpg = new PessoaGerenciador();
                // No type filter: related persons may be individuals or legal entities.
                IList<Pessoa> lista = cpg.Pessoas();
                foreach (Pessoa pessoa in lista)
                {
                    // Formatted the same way as the administrator list before it is handed to the
                    // text box.
                    pessoa.IdentificacaoPessoa = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa);
                }
                this.txtNomePessoaRelacionada.DataSourceAutoComplete = lista;
                this.txtNomePessoaRelacionada.IndexAutoComplete = 2;
                this.txtNomePessoaRelacionada.ColunasAutoComplete = new int[] { 0 };
                txtNomePessoaRelacionada.AutoCompleteSelecionado += new EventHandler(txtNomePessoaRelacionada_AutoCompleteSelecionado);
                txtNomePessoaRelacionada.ExibeCabecalhoAutoComplete = false;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Evento de seleção de Autocomplete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomePessoaRelacionada_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // The chosen person's type decides which box gets the identification and which radio
            // is checked.
            txtNomePessoaRelacionada.Text = ((Pessoa)sender).NomePessoa;

            // As in ApresentarHistoricoSelecionado, the text and visibility are set after Checked,
            // because either radio handler may clear or hide the boxes.
            if (((Pessoa)sender).TipoPessoa == TipoPessoa.Fisica)
            {
                rdbPessoaFisica.Checked = true;
                rdbPessoaJuridica.Checked = false;
                mtxtCpf.Text = ((Pessoa)sender).IdentificacaoPessoa;
                mtxtCpf.Visible = true;
                mtxtCnpj.Visible = false;
            }
            else
            {
                rdbPessoaJuridica.Checked = true;
                rdbPessoaFisica.Checked = false;
                mtxtCnpj.Text = ((Pessoa)sender).IdentificacaoPessoa;
                mtxtCpf.Visible = false;
                mtxtCnpj.Visible = true;
            }
        }

        #region Metodos dos Campos.
        /// <summary>
        /// Evento SelectedIndexChanged do combo de exercício social.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the combo's previous error. Then, unless a record is being added, it writes
            // the year into the manager only when the year differs from the stored one. Rejected
            // values show their translated message beside the combo.
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // With no selection, SelectedItem is null and reading its number throws
                    // NullReferenceException. The general catch below shows that message beside
                    // the combo.
                    if (((DatasExerciciosSociais)cb.SelectedItem).NumeroExercicioSocial != _historicoGerenciador.RetornarNumeroExercicioSocial())
                    {
                        _historicoGerenciador.AtribuirNumeroExercicioSocial(((DatasExerciciosSociais)cb.SelectedItem).NumeroExercicioSocial);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // ValorInvalidoExcecao carries a literal key, so it is translated; other
                // exceptions show their raw message.
                ProvedorErro.SetError(cb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do combo de exercício social.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExercicioSocial_Leave(object sender, EventArgs e)
        {
            // Same logic as SelectedIndexChanged. PreencheObjeto calls it directly with a null
            // EventArgs to push the current year.
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (((DatasExerciciosSociais)cb.SelectedItem).NumeroExercicioSocial != _historicoGerenciador.RetornarNumeroExercicioSocial())
                    {
                        _historicoGerenciador.AtribuirNumeroExercicioSocial(((DatasExerciciosSociais)cb.SelectedItem).NumeroExercicioSocial);
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do combo de exercício social.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbExercicioSocial_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;

            // The index and text check avoids casting a null item. Leave runs only when the shown
            // year differs from the manager's.
            if ((cb.SelectedIndex > -1) && (!string.IsNullOrEmpty(cb.Text)))
            {
                if (((DatasExerciciosSociais)cb.SelectedItem).NumeroExercicioSocial != _historicoGerenciador.RetornarNumeroExercicioSocial())
                {
                    cmbExercicioSocial_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Evento Leave do campo nome do administrador.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomeAdministrador_Leave(object sender, EventArgs e)
        {
            // Writes the administrator name into the manager unless a record is being added.
            TextBoxCustomizado tb = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(tb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {                    
                        _historicoGerenciador.AtribuirAdminstradorNomePessoa(tb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Only the rule that a CPF needs a name sets _houveExcecao, which makes the grid
                // save stop. Other validation errors only show an icon.
                if (ex.Message == "CASO_CPF_ADMINISTRADOR_ESTIVER_PRENCHIDO_CAMPO_NOME_OBRIGATORIAMENTE_DEVE_ESTAR_PREENCHIDO")
                {
                    _houveExcecao = true;
                    // Keeps the first field that failed; a later failure does not replace it.
                    if (textBoxSetarFoco == null)
                    {
                        textBoxSetarFoco = txtNomeAdministrador;
                    }
                }
                // The translated message is shown beside the name box.
                ProvedorErro.SetError(tb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(tb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo nome do administrador.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomeAdministrador_Validated(object sender, EventArgs e)
        {
            TextBoxCustomizado tb = (TextBoxCustomizado)sender;
            // Reruns Leave only when the box differs from the name the manager holds.
            if (txtNomeAdministrador.Text != _historicoGerenciador.RetornarAdminstradorNomePessoa())
            {
                txtNomeAdministrador_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do campo Cargo/Funcao do administrador.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCargoFuncaoAdministrador_Leave(object sender, EventArgs e)
        {
            // Writes the administrator's role text into the manager unless a record is being
            // added.
            TextBoxPadrao tb = (TextBoxPadrao)sender;
            ProvedorErro.SetError(tb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirDescricaoCargoFuncaoAdministrador(tb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(tb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(tb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo Cargo/Funcao do administrador.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCargoFuncaoAdministrador_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao tb = (TextBoxPadrao)sender;
            // Reruns Leave only when the text differs from the stored role.
            if (txtCargoFuncaoAdministrador.Text != _historicoGerenciador.RetornarDescricaoCargoFuncaoAdministrador())
            {
                txtCargoFuncaoAdministrador_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do campo cpf do administrador
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCpfAdministrador_Leave(object sender, EventArgs e)
        {
            // The box uses ExcludePromptAndLiterals, so Text holds digits only; for example, a
            // typed 123.456.789-09 is read as 12345678909.
            MaskedTextBox mtb = (MaskedTextBox)sender;
            ProvedorErro.SetError(mtb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirAdministradorIdentificacaoPessoa(mtb.Text);
                    // Reruns the name handler, so the rule that a CPF needs a name is checked
                    // again against the new CPF, and any error appears beside the name box.
                    txtNomeAdministrador_Leave(txtNomeAdministrador, null);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Same handling as the name box: the CPF-without-name rule flags the form and
                // marks the name box for focus.
                if (ex.Message == "CASO_CPF_ADMINISTRADOR_ESTIVER_PRENCHIDO_CAMPO_NOME_OBRIGATORIAMENTE_DEVE_ESTAR_PREENCHIDO")
                {
                    _houveExcecao = true;
                    if (textBoxSetarFoco == null)
                    {
                        textBoxSetarFoco = txtNomeAdministrador;
                    }
                }
                ProvedorErro.SetError(mtb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                // The name handler also runs after a rejected CPF, so the name box's error state
                // is refreshed in both paths.
                txtNomeAdministrador_Leave(txtNomeAdministrador, null);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo CPF Administrador.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCpfAdministrador_Validated(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            // Compares the digit-only text with the stored identification before rerunning Leave.
            if (mtxtCpfAdministrador.Text != _historicoGerenciador.RetornarAdministradorIdentificacaoPessoa())
            {
                mtxtCpfAdministrador_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do campo nome da Pessoa Relacionada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomePessoaRelacionada_Leave(object sender, EventArgs e)
        {
            // Writes the related person's name into the manager unless a record is being added.
            TextBoxCustomizado tb = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(tb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirPessoaSubordinadaNomePessoa(tb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // The related-person counterpart of the CPF-without-name rule. It blocks the grid
                // save through _houveExcecao and marks this box for focus.
                if (ex.Message == "CASO_CPF_PESSOA_ESTIVER_PRENCHIDO_CAMPO_NOME_OBRIGATORIAMENTE_DEVE_ESTAR_PREENCHIDO")
                {
                    _houveExcecao = true;
                    if (textBoxSetarFoco == null)
                    {
                        textBoxSetarFoco = txtNomePessoaRelacionada;
                    }
                }
                ProvedorErro.SetError(tb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(tb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo nome da Pessoa Relacionada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNomePessoaRelacionada_Validated(object sender, EventArgs e)
        {
            TextBoxCustomizado tb = (TextBoxCustomizado)sender;
            if (txtNomePessoaRelacionada.Text != _historicoGerenciador.RetornarPessoaSubordinadaIdentificacaoPessoa())
            {
                txtNomePessoaRelacionada_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do campo CPF Pessoa Relacionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCpfPessoaRelacionada_Leave(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            ProvedorErro.SetError(mtb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirPessoaSubordinadaIdentificacaoPessoa(mtb.Text);
                    txtNomePessoaRelacionada_Leave(txtNomePessoaRelacionada, null);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                if (ex.Message == "CASO_CPF_PESSOA_ESTIVER_PRENCHIDO_CAMPO_NOME_OBRIGATORIAMENTE_DEVE_ESTAR_PREENCHIDO")
                {
                    _houveExcecao = true;
                    textBoxSetarFoco = txtNomePessoaRelacionada;
                }
                ProvedorErro.SetError(mtb, LiteralTraduzida(ex.Message).DescricaoLiteral);
                txtNomePessoaRelacionada_Leave(txtNomePessoaRelacionada, null);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtb, ex.Message);
            }
        }

        /// <summary>
        /// Evento SelectedIndexChanged do combo de Subordinação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSubordinacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (blank), -1 or a null item all store code 0. Otherwise, the selected
            // CodigoOpcao is written only when its text differs from the stored code. For example,
            // option 2 against a stored 0 compares "2" with "0" and stores 2.
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (((cb.SelectedIndex == -1) || (cb.SelectedIndex == 0)) || (cb.SelectedItem == null))
                    {
                        _historicoGerenciador.AtribuirCodigoSubordinacao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString() != _historicoGerenciador.RetornarCodigoSubordinacao().ToString())
                        {
                            // The code reaches the manager as a long parsed from its text with
                            // Idioma.Cultura.
                            _historicoGerenciador.AtribuirCodigoSubordinacao(long.Parse(((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Leave do combo de Subordinação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSubordinacao_Leave(object sender, EventArgs e)
        {
            // Same rules as SelectedIndexChanged. PreencheObjeto calls it directly to push the
            // subordination before a save.
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (((cb.SelectedIndex == -1) || (cb.SelectedIndex == 0)) || (cb.SelectedItem == null))
                    {
                        _historicoGerenciador.AtribuirCodigoSubordinacao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString() != _historicoGerenciador.RetornarCodigoSubordinacao().ToString())
                        {
                            _historicoGerenciador.AtribuirCodigoSubordinacao(long.Parse(((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do combo de Subordinação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSubordinacao_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;

            // The blank entry has empty text, so the DetalheDominio cast is reached only for real
            // options.
            if ((cb.SelectedIndex > -1) && (!string.IsNullOrEmpty(cb.Text)))
            {
                if (((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString() != _historicoGerenciador.RetornarCodigoSubordinacao().ToString())
                {
                    cmbSubordinacao_Leave(sender, e);
                }
            }
        }

        /// <summary>
        /// Evento Leave do campo CNPJ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCnpj_Leave(object sender, EventArgs e)
        {
            // The CNPJ and CPF boxes both write the related person's identification.
            // PreencheObjeto calls only the one matching the checked radio.
            MaskedTextBox mtb = (MaskedTextBox)sender;
            ProvedorErro.SetError(mtb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirPessoaSubordinadaIdentificacaoPessoa(mtb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo CNPJ.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCnpj_Validated(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            // Compares the digit-only CNPJ text with the stored identification.
            if (mtxtCnpj.Text != _historicoGerenciador.RetornarPessoaSubordinadaIdentificacaoPessoa())
            {
                mtxtCnpj_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do campo Cargo/Funcao
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCargoFuncao_Leave(object sender, EventArgs e)
        {
            // Writes the related person's role text into the manager unless a record is being
            // added.
            TextBoxPadrao tb = (TextBoxPadrao)sender;
            ProvedorErro.SetError(tb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirDescricaoCargoFuncao(tb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(tb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(tb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo Cargo/Funcao.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCargoFuncao_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao tb = (TextBoxPadrao)sender;
            // Reruns Leave only when the text differs from the stored role.
            if (txtCargoFuncao.Text != _historicoGerenciador.RetornarDescricaoCargoFuncao())
            {
                txtCargoFuncao_Leave(sender, e);
            }
        }

        /// <summary>
        /// Evento Leave do campo Observação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtObservacao_Leave(object sender, EventArgs e)
        {
            // Writes the note into the manager unless a record is being added.
            TextBoxPadrao tb = (TextBoxPadrao)sender;
            ProvedorErro.SetError(tb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirDescricaoObservacao(tb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(tb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(tb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo Observação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtObservacao_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao tb = (TextBoxPadrao)sender;
            // Reruns Leave only when the note differs from the stored one.
            if (txtObservacao.Text != _historicoGerenciador.RetornarDescricaoObservacao())
            {
                txtObservacao_Leave(sender, e);
            }
        }

        /// <summary>
        /// Set true by btnSalvar_Click. While it is true, Salvar sets AlterarAntesFechar to false
        /// and skips the check that the two persons differ.
        /// </summary>
        private bool _isBotaoSalvar = false;

        /// <summary>
        /// True only while btnSalvar_Click runs. It sends Salvar straight to the manager's save,
        /// without PreencheObjeto and the duplicate check, which the grid's save already ran for
        /// each row.
        /// </summary>
        private bool _botaoSalvar = false;

        /// <summary>
        /// Evento Click do botão Salvar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved, and no message is shown, when the manager reports no change.
                if (!this.HouveAlteracao) { return; }
                _isBotaoSalvar = true;
                _botaoSalvar = true;
                // Persists through the manager. An exception from it is shown by Salvar and stops
                // this handler before the ids and the message below.
                this.Salvar();
                // The ids the save gave the new rows are read back into the grid's list, which a row click copies to the manager.
                for (int i = 0; i < _bindingListHistoricoEspelho.Count; i++)
                    _bindingListHistoricoEspelho[i].NumeroIdentificacaoRelacaoSubordinacao = _historicoGerenciador.RetornarLista()[i].NumeroIdentificacaoRelacaoSubordinacao;

                // The suggestion lists are reloaded, so persons saved just now appear in them.
                this.PopulaListaTextBoxCustomizadoAdministrador();
                this.PopulaListaTextBoxCustomizadoPessoaSubordinada();

                // Salvar sets this false when it stops on an error, which suppresses the success
                // message.
                if (_exibeMensagem)
                {
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral
                                                        , this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral); 
                }

                _botaoSalvar = false;
            }
            catch { }
        }

        /// <summary>
        /// Evento clique do botão incluir do grid mais.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgRelacaoSubordinacao_BotaoIncluirClick(object sender, EventArgs e)
        {
            try
            {
                // Clears the error icons left by the previous row or save.
                this.RetiraImagemErro();
                // While this is true, the handlers fired by LimpaCampos leave the manager's
                // current record alone, so clearing the form does not overwrite a stored row.
                this._adicionaRegistro = true;
                this.LimpaCampos();
                // Remembers the row shown before the include. The row-selection handler goes back
                // to it when the grid reports no selection.
                if (this._linhaSelecionada!=-1)
                {
                    this._linhaSelecionadaAntesIncluir = this._linhaSelecionada;
                }
                this._linhaSelecionada = -1;
                // AtribuirIndex(-1) points the manager at no existing list item.
                _historicoGerenciador.AtribuirIndex(_linhaSelecionada);
                // Turned off again, so the values typed for the new record reach the manager
                // through Leave.
                _adicionaRegistro = false;
                // Cleared in the include, delete and grid-save handlers. Salvar sets it from
                // _isBotaoSalvar.
                _historicoGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Retira a imagem de erro pintada após operação de salvar um novo item
        /// </summary>
        private void RetiraImagemErro()
        {
            ProvedorErro.SetError(cmbExercicioSocial, string.Empty);
            ProvedorErro.SetError(txtNomeAdministrador, string.Empty);
            ProvedorErro.SetError(mtxtCpfAdministrador, string.Empty);
            ProvedorErro.SetError(rdbPessoaFisica, string.Empty);
            ProvedorErro.SetError(rdbPessoaFisica, string.Empty);
            ProvedorErro.SetError(txtCargoFuncaoAdministrador, string.Empty);
            ProvedorErro.SetError(txtNomePessoaRelacionada, string.Empty);
            ProvedorErro.SetError(cmbTipoRelacao, string.Empty);
            ProvedorErro.SetError(cmbSubordinacao, string.Empty);
            ProvedorErro.SetError(cmbTipoRelacao, string.Empty);
            ProvedorErro.SetError(mtxtCnpj, string.Empty);
            ProvedorErro.SetError(txtCargoFuncao, string.Empty);
            ProvedorErro.SetError(txtObservacao, string.Empty);
        }

        /// <summary>
        /// Evento clique do botão excluir do grid menos.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgRelacaoSubordinacao_BotaoExcluirClick(object sender, EventArgs e)
        {
            try
            {
                // With no remembered row, -1 becomes 0, so the first record is the one deleted.
                // For example, right after an include, the delete removes row 0.
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = 0;
                }
                RetiraImagemErro();
                _historicoGerenciador.AtribuirIndex(_linhaSelecionada);
                // The manager gets the document number before ExcluirItem runs on the index set
                // just above.
                _historicoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                _historicoGerenciador.ExcluirItem();

                if (_bindingListHistoricoEspelho.Count > 0)
                {
                    // After the delete, the first row is selected and shown, and the remembered
                    // row follows the grid.
                    dtgRelacaoSubordinacao.SelecionarItem(0);
                }

                if (dtgRelacaoSubordinacao.LinhaSelecionada > -1)
                {
                    ApresentarHistoricoSelecionado(dtgRelacaoSubordinacao.LinhaSelecionada);
                }

                _linhaSelecionada = dtgRelacaoSubordinacao.LinhaSelecionada;
                _historicoGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Verifica se existe algum registro de alteração/inclusão de duplicidados de informações no grid
        /// </summary>
        /// <returns></returns>
        private bool ExisteRepeticao()
        {
            // Compares the manager's current record with every grid row except the one being
            // edited, and reports whether any row matches.
            bool existeRepeticao = false;
            int linhaPesquisada = -1;
            // The row to exclude is the one being changed, or else the selected one. At -1 nothing
            // is excluded, as for a new record.
            if ((this.dtgRelacaoSubordinacao.LinhaAlteracao > -1) || (this.dtgRelacaoSubordinacao.LinhaSelecionada > -1))
            {
                if (this.dtgRelacaoSubordinacao.LinhaAlteracao > -1)
                {
                    linhaPesquisada = this.dtgRelacaoSubordinacao.LinhaAlteracao;
                }
                else
                {
                    linhaPesquisada = this.dtgRelacaoSubordinacao.LinhaSelecionada;
                }
            }

            // Both masked boxes return digits only, so equal text means the same CPF. Blank CPFs,
            // as for a legal entity, whose CPF box is cleared, do not count. When both are filled
            // and equal, the duplicate check is skipped and false is returned.
            if (!string.IsNullOrEmpty(this.mtxtCpfAdministrador.Text.Trim()) && this.mtxtCpfAdministrador.Text.Trim() == this.mtxtCpf.Text.Trim())
                return false;

            // A copy is filtered, so removing the edited row does not touch the bound list or the
            // grid.
            BindingList<HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho> listaMembroConselho = new BindingList<HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho>();

            foreach (HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho membroConselho in this._bindingListHistoricoEspelho)
            {
                listaMembroConselho.Add(membroConselho);
            }

            if (listaMembroConselho != null)
            {
                // The row is removed only when its index lies inside the list.
                if ((listaMembroConselho.Count > 0) && (listaMembroConselho.Count > linhaPesquisada) &&
                     linhaPesquisada > -1)
                {
                    listaMembroConselho.RemoveAt(linhaPesquisada);
                }

                foreach (HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho membro in listaMembroConselho)
                {
                    // A row is a duplicate when it has the same year, administrator, related
                    // person, relation type and subordination. The rows' identifications are
                    // stripped of dots, commas, slashes and dashes to match the manager's
                    // digit-only values; for example, 123.456.789-09 becomes 12345678909.
                    if (membro.NumeroExercicioSocial == _historicoGerenciador.Historico.ExercicioSocial.NumeroExercicioSocial
                      && (ConferirPessoasIguais(
                         membro.AdministradorNomePessoa, _historicoGerenciador.Historico.AdministradorCadastroPessoa.NomePessoa,
                         membro.AdministradorIdentificacaoPessoa.Trim().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", ""),
                         _historicoGerenciador.Historico.AdministradorCadastroPessoa.IdentificacaoPessoa)
                     && ConferirPessoasIguais(
                         membro.PessoaSubordinadaNomePessoa, _historicoGerenciador.Historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa,
                         membro.PessoaSubordinadaIdentificacaoPessoa.Trim().Replace(".", "").Replace(",", "").Replace("/", "").Replace("-", ""),
                         _historicoGerenciador.Historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa))
                      && (membro.CodigoTipoRelacao == _historicoGerenciador.Historico.CodigoTipoRelacao)
                      && (membro.CodigoSubordinacao == _historicoGerenciador.Historico.CodigoSubordinacao)
                      )
                    {
                        // The loop has no break, but any match leaves the result true.
                        existeRepeticao = true;
                    }
                }
            }
            return existeRepeticao;
        }

        /// <summary>
        /// When both identifications are blank, trimmed names decide. Otherwise only the
        /// identifications are compared and names are ignored. For example, names "A" and "B" with
        /// identifications "111" and "111" count as equal, but with both identifications blank they
        /// do not. Null arguments throw on Trim.
        /// </summary>
        private static bool ConferirPessoasIguais(string nomePessoa, string nomePessoaAux, string identificacaoPessoa, string identificacaoPessoaAux)
        {

            if ((string.IsNullOrEmpty(identificacaoPessoa.Trim())) && (string.IsNullOrEmpty(identificacaoPessoaAux.Trim())))
            {
                if (nomePessoa.Trim() == nomePessoaAux.Trim())
                {
                    return true;
                }
            }
            else
            {
                if (identificacaoPessoa.Trim() == identificacaoPessoaAux.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Evento clique do botão salvar do grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgRelacaoSubordinacao_BotaoSalvarClick(object sender, EventArgs e)
        {
            // Runs the grid save in order: clear icons, validate the focused control, push every
            // field into the manager, reject duplicates, reject an empty form, then replace or add
            // the mirror row and hand its index to IncluirItem.
            try
            {
                this.RetiraImagemErro();
                // Validate raises the focused control's Validated handler, so a value still being
                // typed is taken before PreencheObjeto pushes the rest.
                this.Validar();
                this.PreencheObjeto();
                // The duplicate check uses the values PreencheObjeto has just written into the
                // manager.
                if (this.ExisteRepeticao())
                {
                    ExibirMensagens.Erro(MdiParent, "Erro", LiteralTraduzida("REGISTRO_DUPLICADO").DescricaoLiteral , new  Exception());
                    return;
                }

                // The form counts as empty only when every condition holds; a single filled field
                // lets the save continue.
                if (
                    (cmbExercicioSocial.SelectedIndex == -1)
                    && (string.IsNullOrEmpty(txtNomeAdministrador.Text))
                    && (string.IsNullOrEmpty(mtxtCpfAdministrador.Text))
                    && (string.IsNullOrEmpty(txtCargoFuncaoAdministrador.Text))
                    && (string.IsNullOrEmpty(txtNomePessoaRelacionada.Text))
                    && ((cmbTipoRelacao.SelectedIndex == 0) || (cmbTipoRelacao.SelectedIndex == -1))
                    && ((cmbSubordinacao.SelectedIndex == 0) || (cmbSubordinacao.SelectedIndex == -1))
                    && ((string.IsNullOrEmpty(mtxtCnpj.Text)) && (string.IsNullOrEmpty(txtCargoFuncao.Text)))
                    && (string.IsNullOrEmpty(txtObservacao.Text)))
                {
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("FAVOR_PREENCHER_PELO_MENOS_UM_CAMPO").DescricaoLiteral, new Exception());
                    return;
                }

                _historicoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                // Edit when the grid reports a row being changed or selected; add when it reports
                // neither.
                if ((this.dtgRelacaoSubordinacao.LinhaAlteracao > -1) || (this.dtgRelacaoSubordinacao.LinhaSelecionada > -1))
                {
                    if (this.dtgRelacaoSubordinacao.LinhaAlteracao > -1)
                    {
                        _linhaSelecionada = this.dtgRelacaoSubordinacao.LinhaAlteracao;
                    }
                    else
                    {
                        _linhaSelecionada = this.dtgRelacaoSubordinacao.LinhaSelecionada;
                    }

                    if (_bindingListHistoricoEspelho.Count > 0)
                    {
                        // _houveExcecao is set by the CPF-without-name rules during
                        // PreencheObjeto. The save stops without a message, since the errors are
                        // already shown beside the fields.
                        if ((_houveExcecao))
                        {
                            return;
                        }

                        HistoricoRelacaoSubordinacaoAdministradorEmissor entidadeSalvar = _historicoGerenciador.RetornarEntidadePreenchida();

                        _historicoGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.ALTERACAO);
                        // Keeps the row's existing id, so the edit applies to the same record.
                        _historicoGerenciador.AtribuirNumeroIdentificacaoRelacaoSubordinacao(_bindingListHistoricoEspelho[_linhaSelecionada].NumeroIdentificacaoRelacaoSubordinacao);

                        // The administrator is always stored as an individual.
                        _historicoGerenciador.AtribuirAdministradorTipoPessoa(TipoPessoa.Fisica);

                        // Replacing the item through the indexer raises ListChanged, so only this
                        // grid row is redrawn.
                        _bindingListHistoricoEspelho[_linhaSelecionada] = PreparaEntidadeEspelho(entidadeSalvar);
                    }
                }
                else
                {
                    if ((_houveExcecao))
                    {
                        return;
                    }

                    HistoricoRelacaoSubordinacaoAdministradorEmissor entidadeSalvar = _historicoGerenciador.RetornarEntidadePreenchida();
                    _historicoGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.INCLUSAO);
                    _historicoGerenciador.AtribuirAdministradorTipoPessoa(TipoPessoa.Fisica);
                    _bindingListHistoricoEspelho.Add(PreparaEntidadeEspelho(entidadeSalvar));
                    // The new row is the last one; its index goes to IncluirItem and is selected
                    // below.
                    _linhaSelecionada = _bindingListHistoricoEspelho.Count - 1;
                }

                // Passes the row index, so the manager's list stays aligned with the grid's rows.
                _historicoGerenciador.IncluirItem(_linhaSelecionada);

                

                _historicoGerenciador.AlterarAntesFechar = false;

                if (_linhaSelecionada != -1)
                {
                    // Reselecting raises DataGridRowSelected, which fills the controls from the
                    // saved row.
                    dtgRelacaoSubordinacao.SelecionarItem(_linhaSelecionada);
                }

                // The save button becomes available once the grid holds at least one record.
                if (_bindingListHistoricoEspelho.Count > 0)
                {
                    btnSalvar.Enabled = true;
                }
                else
                {
                    btnSalvar.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Preenche o objeto de acordo com os dados preenchidos na aba.
        /// </summary>
        private void PreencheObjeto()
        {
            try
            {
                // Reset first, so only errors from this pass can block the save.
                _houveExcecao = false;
                // Each handler is called directly with a null EventArgs, in form order. The admin
                // CPF step also reruns the name step, so the name rule is checked with both values
                // present.
                cmbExercicioSocial_Leave(cmbExercicioSocial, null);
                txtNomeAdministrador_Leave(txtNomeAdministrador, null);
                mtxtCpfAdministrador_Leave(mtxtCpfAdministrador, null);
                txtCargoFuncaoAdministrador_Leave(txtCargoFuncaoAdministrador, null);
                txtNomePessoaRelacionada_Leave(txtNomePessoaRelacionada, null);
                cmbTipoRelacao_Leave(cmbTipoRelacao, null);
                cmbSubordinacao_Leave(cmbSubordinacao, null);
                // Only the identification box matching the checked radio is pushed. Its radio
                // handler first sets the person type and clears the other box.
                if (rdbPessoaFisica.Checked)
                {
                    rdbPessoaFisica_CheckedChanged(rdbPessoaFisica, null);
                    mtxtCpf_Leave(mtxtCpf, null);
                }
                else
                {
                    rdbPessoaJuridica_CheckedChanged(rdbPessoaJuridica, null);
                    mtxtCnpj_Leave(mtxtCnpj, null);
                }
                txtCargoFuncao_Leave(txtCargoFuncao, null);
                txtObservacao_Leave(txtObservacao, null);
            }
            catch (ValorInvalidoExcecao e)
            {
                // The field handlers catch their own validation errors. This catch covers the
                // radio handlers, which have no catch of their own.
                ExibirMensagens.Exclamacao(MdiParent, "EXCLAMACAO", LiteralTraduzida(e.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Preenche os campos da aba
        /// </summary>
        private void PreehcherCampos()
        {
            // With no remembered row, the first row is used when the grid has any rows.
            if (_linhaSelecionada == -1)
            {
                if (_bindingListHistoricoEspelho.Count > 0)
                {
                    _linhaSelecionada = 0;
                }
            }
            if (_linhaSelecionada > -1)
            {
                // The manager index is set before the controls are filled, so the combo events
                // raised below write into that row's record.
                _historicoGerenciador.AtribuirIndex(_linhaSelecionada);
                this.LimpaCampos();
                SelecionarComboExercicioSocial(_bindingListHistoricoEspelho[_linhaSelecionada].NumeroExercicioSocial);
                txtNomeAdministrador.Text = _bindingListHistoricoEspelho[_linhaSelecionada].AdministradorNomePessoa;
                mtxtCpfAdministrador.Text = _bindingListHistoricoEspelho[_linhaSelecionada].AdministradorIdentificacaoPessoa;
                mtxtCpfAdministrador.Text = _bindingListHistoricoEspelho[_linhaSelecionada].AdministradorIdentificacaoPessoa;
                // As elsewhere, the text and visibility follow the Checked changes, because either
                // radio handler may clear or hide the boxes.
                if (_bindingListHistoricoEspelho[_linhaSelecionada].PessoaSubordinadaCodigoTipoPessoa == TipoPessoa.Fisica)
                {
                    rdbPessoaFisica.Checked = true;
                    rdbPessoaJuridica.Checked = false;
                    mtxtCpf.Text = _bindingListHistoricoEspelho[_linhaSelecionada].PessoaSubordinadaIdentificacaoPessoa;
                    mtxtCpf.Visible = true;
                    mtxtCnpj.Visible = false;
                }
                else
                {
                    rdbPessoaJuridica.Checked = true;
                    rdbPessoaFisica.Checked = false;
                    mtxtCnpj.Text = _bindingListHistoricoEspelho[_linhaSelecionada].PessoaSubordinadaIdentificacaoPessoa;
                    mtxtCpf.Visible = false;
                    mtxtCnpj.Visible = true;
                }
                txtCargoFuncaoAdministrador.Text = _bindingListHistoricoEspelho[_linhaSelecionada].DescricaoCargoFuncaoAdministrador;
                txtNomePessoaRelacionada.Text = _bindingListHistoricoEspelho[_linhaSelecionada].PessoaSubordinadaNomePessoa;
                SelecionarComboTipoRelacao(_bindingListHistoricoEspelho[_linhaSelecionada].CodigoTipoRelacao);
                SelecionarComboSubordinacao(_bindingListHistoricoEspelho[_linhaSelecionada].CodigoSubordinacao);
                txtCargoFuncao.Text = _bindingListHistoricoEspelho[_linhaSelecionada].DescricaoCargoFuncaoPessoaSubordinada;
                txtObservacao.Text = _bindingListHistoricoEspelho[_linhaSelecionada].DescricaoObservacao;
                // Filling the controls may leave error icons from the handlers; they are cleared
                // last.
                RetiraImagemErro();

            }
        }

        /// <summary>
        /// Atualiza as informações referente a classe para banco de dados.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // A save from btnSalvar turns AlterarAntesFechar off. Any other call turns it on
                // and applies the check that the administrator and the related person differ.
                if (!_isBotaoSalvar)
                {
                    _historicoGerenciador.AlterarAntesFechar = true;
                }
                else
                {
                    _historicoGerenciador.AlterarAntesFechar = false;
                }

                if (_historicoGerenciador.AlterarAntesFechar)
                {
                    // Names are compared trimmed and without regard to case, and CPFs by their
                    // digit text. For example, "abc " and "ABC" with the same CPF digits are
                    // refused.
                    if (txtNomeAdministrador.Text.ToUpper().Trim() == txtNomePessoaRelacionada.Text.ToUpper().Trim()
                        && this.mtxtCpfAdministrador.Text.Trim() == this.mtxtCpf.Text.Trim())
                    {
                        // Both message flags go false, and the form's success message is
                        // suppressed before the error is shown.
                        FormularioMdi._exibirMensagem = false;
                        _exibeMensagem = false;
                        ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                        LiteralTraduzida("PESSOAS_RELACIONADAS_NAO_PODEM_SER_IGUAIS").DescricaoLiteral, new Exception());
                        return;
                    }
                }
                
                // A call made outside the button first pushes the fields and runs the duplicate
                // check, then saves through the manager.
                if (!_botaoSalvar)
                {
                    PreencheObjeto();
                    if (ExisteRepeticao())
                    {
                        ExibirMensagens.Erro(MdiParent, "Erro", LiteralTraduzida("REGISTRO_DUPLICADO").DescricaoLiteral, new Exception());
                        FormularioMdi._exibirMensagem = false;
                        _exibeMensagem = false;
                        return;

                    }
                    _historicoGerenciador.Salvar();
                    return;
                }
                else
                {
                    // From btnSalvar the rows were already gathered and checked by the grid's
                    // save, so the manager saves directly.
                    _historicoGerenciador.Salvar();
                }
            }
            catch (Exception ex)
            {
                // The exception message is treated as a literal key and translated. It is
                // rethrown, so the caller sees the failure after the dialog.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                throw;
            }
        }

        /// <summary>
        /// Exclui as informações referente a classe do banco de dados.
        /// </summary>
        public void Excluir()
        {

        }

        /// <summary>
        /// Limpa as informações referente a classe. Apenas metodo, não usado.
        /// </summary>
        public void Limpar()
        {

        }

        /// <summary>
        /// Chama o evento validate dos campos para preenchimento de informações.
        /// </summary>
        public void Validar()
        {
            // ContainerControl.Validate validates the control that has focus, so its Validated
            // handler pushes its value into the manager.
            this.Validate();
        }

        /// <summary>
        /// Retorna se houve alteração no formulario para exibicao de mensagem ao fechar a tela.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // Change tracking lives in the manager; the form only exposes its flag.
                return _historicoGerenciador.HouveAlteracao;
            }
        }

        /// <summary>
        /// Evento Click do botão Tipo Pessoa Física.
        /// Altera o tipo de pessoa atribuindo ao objeto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbPessoaFisica_CheckedChanged(object sender, EventArgs e)
        {
            // Does not look at Checked, so it acts the same whether it fires for checking or
            // unchecking. It shows the CPF box and label, clears and hides the CNPJ box, clears
            // both error icons and, unless a record is being added, sets the related person as an
            // individual.
            mtxtCpf.Visible = true;

            // Clearing the CNPJ text keeps a legal entity's number from staying in the form after
            // the switch.
            mtxtCnpj.Text = string.Empty;
            mtxtCnpj.Visible = false;

            lblCPF.Visible = true;
            lblCnpj.Visible = false;

            ProvedorErro.SetError(mtxtCpf, string.Empty);
            ProvedorErro.SetError(mtxtCnpj, string.Empty);

            if (!_adicionaRegistro)
            {
                _historicoGerenciador.AtribuirPessoaSubordinadaTipoPessoa(TipoPessoa.Fisica);
            }
            
        }

        /// <summary>
        /// Evento Click do botão Tipo Pessoa Jurídica.
        /// Altera o tipo de pessoa atribuindo ao objeto
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbPessoaJuridica_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the individual handler: it shows the CNPJ box and label, clears and hides
            // the CPF box, and sets the related person as a legal entity unless a record is being
            // added.
            mtxtCnpj.Visible = true;

            // Clearing the CPF leaves it blank. ExisteRepeticao and Salvar treat a blank CPF as no
            // match for the administrator.
            mtxtCpf.Text = string.Empty;
            mtxtCpf.Visible = false;

            lblCPF.Visible = false;
            lblCnpj.Visible = true;

            ProvedorErro.SetError(mtxtCpf, string.Empty);
            ProvedorErro.SetError(mtxtCnpj, string.Empty);
            
            if (!_adicionaRegistro)
            {
                _historicoGerenciador.AtribuirPessoaSubordinadaTipoPessoa(TipoPessoa.Juridica);
            }
        }

        #endregion

        private void grpPessoaSubordinada_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Evento Leave do campo CPF Pessoa Relacionada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCpf_Leave(object sender, EventArgs e)
        {
            // Writes the related individual's digit-only CPF into the manager unless a record is
            // being added. It shares the stored identification with the CNPJ box.
            MaskedTextBox mtb = (MaskedTextBox)sender;
            ProvedorErro.SetError(mtb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    _historicoGerenciador.AtribuirPessoaSubordinadaIdentificacaoPessoa(mtb.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtb, ex.Message);
            }
        }

        /// <summary>
        /// Evento Validated do campo CPF.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mtxtCpf_Validated(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;
            // Reruns Leave only when the digits differ from the stored identification.
            if (mtxtCpf.Text != _historicoGerenciador.RetornarPessoaSubordinadaIdentificacaoPessoa())
            {
                mtxtCpf_Leave(sender, e);
            }
        }

        private void cmbTipoRelacao_Leave(object sender, EventArgs e)
        {
            // Index 0 (blank), -1 or a null item store relation type 0. Otherwise, the option code
            // is written when its text differs from the stored one, parsed to long with
            // Idioma.Cultura.
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (((cb.SelectedIndex == -1) || (cb.SelectedIndex == 0)) || (cb.SelectedItem == null))
                    {
                        _historicoGerenciador.AtribuirCodigoTipoRelacao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString() != _historicoGerenciador.RetornarCodigoTipoRelacao().ToString())
                        {
                            _historicoGerenciador.AtribuirCodigoTipoRelacao(long.Parse(((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cb, ex.Message);
            }
        }

        private void cmbTipoRelacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same logic as Leave, run on each selection change, including those made by
            // LimpaCampos and SelecionarComboTipoRelacao.
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cb, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (((cb.SelectedIndex == -1) || (cb.SelectedIndex == 0)) || (cb.SelectedItem == null))
                    {
                        _historicoGerenciador.AtribuirCodigoTipoRelacao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString() != _historicoGerenciador.RetornarCodigoTipoRelacao().ToString())
                        {
                            _historicoGerenciador.AtribuirCodigoTipoRelacao(long.Parse(((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cb, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cb, ex.Message);
            }
        }

        private void cmbTipoRelacao_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cb = (ComboBoxPadrao)sender;

            // Skips the blank entry and no selection before casting, then reruns Leave only when
            // the code differs from the stored one.
            if ((cb.SelectedIndex > -1) && (!string.IsNullOrEmpty(cb.Text)))
            {
                if (((DetalheDominio)cb.SelectedItem).Dominio.CodigoOpcao.ToString() != _historicoGerenciador.RetornarCodigoTipoRelacao().ToString())
                {
                    cmbTipoRelacao_Leave(sender, e);
                }
            }
        }

        private void dtgRelacaoSubordinacao_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            
            // The manager's index follows the grid's selection before the remembered row is
            // updated.
            _historicoGerenciador.AtribuirIndex(dtgRelacaoSubordinacao.LinhaSelecionada);
            
            // A selection of -1 goes back to the row remembered before the include.
            if (dtgRelacaoSubordinacao.LinhaSelecionada == -1)
            {
                dtgRelacaoSubordinacao.SelecionarItem(_linhaSelecionadaAntesIncluir);
                _linhaSelecionada = _linhaSelecionadaAntesIncluir;
            }
            else
            {
                _linhaSelecionada = dtgRelacaoSubordinacao.LinhaSelecionada;
            }
            // The manager gets the document number before the row's id is set.
            _historicoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

            HistoricoRelacaoSubordinacaoAdministradorEmissor entidadeSalvar = _historicoGerenciador.RetornarEntidadePreenchida();

            // Copies the row's id into the manager, so later edits and saves refer to this record.
            _historicoGerenciador.AtribuirNumeroIdentificacaoRelacaoSubordinacao(_bindingListHistoricoEspelho[_linhaSelecionada].NumeroIdentificacaoRelacaoSubordinacao);

            // Fills every control from the selected mirror row and clears the error icons.
            PreehcherCampos();
            // Applied again after the controls are refilled, with the protocol read at load.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }
    }
}
