/*
 * A Windows Forms screen for registering natural and legal persons. It loads people from
 * PessoaGerenciador into dgvPessoas and shows the chosen row in the edit fields. Grid saves write
 * edits back to that in-memory list, and btnSalvar then asks the manager to persist it. The
 * person-type radio buttons switch between the CPF and CNPJ boxes and turn off the fields that
 * apply only to natural persons. Each person carries a condemnation list edited through
 * cmbCondenacao, txtDscCondenacao and gridCondenacao, whose rows are mirrors rebuilt from
 * _lstCondenacoes, and validators mark controls through ProvedorErro and throw literal keys that
 * handlers translate.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Globalization;
   using System.Linq;
   using System.Windows.Forms;
   using Torvazo.Formularios.Apresentacao.Controles;
   using Torvazo.Formularios.Apresentacao.Interface;
   using Torvazo.Formularios.Entidades;
   using Torvazo.Formularios.Excecoes;
   using Torvazo.Formularios.Gerenciador;
   using Torvazo.Formularios.Utilidades;

   /// <summary>
   /// FormularioCadastroPessoa class.
   /// </summary>
   public class FormularioCadastroPessoa : FormularioBase, IFormulario
   {
      #region Variaveis
      // Número da Pessoa
      private int _numeroPessoa = 0;
      /// <summary>
      /// Row of dgvPessoas that the edit fields belong to, with -1 meaning a new person. It is set
      /// on load, by a cell click and by a grid save, and Limpar resets it.
      /// </summary>
      private int _linhaSelecionada;
      /// <summary>
      /// Index into _lstCondenacoes of the condemnation shown in the inputs, or -1 when the inputs
      /// hold a new one. At -1, gridCondenacaoBotaoExcluirClick falls back to index 0.
      /// </summary>
      private int _linhaSelecionadaCondenacao;
      private TipoPessoa _tipoPessoa;
      /// <summary>
      /// Name and identification of the last search. btnPesquisar_Click compares them with the
      /// current inputs to decide whether to continue from _pesquisaIndice or start again at -1.
      /// </summary>
      private string _pesquisaNome;
      private string _pesquisaIdentificacao;
      private int _pesquisaIndice;
      private PessoaGerenciador _pessoaGerenciador = new PessoaGerenciador();
      public bool _HouveAlteracao = false;
      /// <summary>
      /// Used only to fetch the condemnation types for cmbCondenacao.
      /// </summary>
      private MembroComiteNovoGerenciador _gerenciador = new MembroComiteNovoGerenciador();

      /// <summary>
      /// Bound to dgvPessoas. PopularGrid replaces it with a BindingList built over the manager's
      /// list. BindingList wraps a list it is given rather than copying it, so adds and edits made
      /// here reach that list.
      /// </summary>
      private BindingList<Pessoa> _pessoas = new BindingList<Pessoa>();
      /// <summary>
      /// Working list behind gridCondenacao. ApresentarPessoaTela and the autocomplete point it at
      /// the shown person's own ListaCondenacao, so adding or removing a condemnation edits that
      /// person in place. Limpar gives it a fresh empty list for a new entry.
      /// </summary>
      private List<Condenacao> _lstCondenacoes = new List<Condenacao>();

      private System.ComponentModel.IContainer components = null;
      private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf mtxtCpf;
      private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj mtxtCnpj;
      private MetroFramework.Controls.MetroLabel lblNome;
      private MetroFramework.Controls.MetroLabel lblIdentificacao;
      private System.Windows.Forms.GroupBox grpTipoPessoa;
      private MetroFramework.Controls.MetroRadioButton rdbPessoaJuridica;
      private MetroFramework.Controls.MetroRadioButton rdbPessoaFisica;
      private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
      private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnPesquisar;
      private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSelecionar;
      private Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData mtxtDtNascimento;
      private MetroFramework.Controls.MetroLabel mlblDtNascimento;
      private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtProfissao;
      private MetroFramework.Controls.MetroLabel mlblProfissao;
      private System.Windows.Forms.GroupBox grpCv;
      private Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao txtExperienciaProfissional;
      private System.Windows.Forms.GroupBox groupBox1;
      private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado gridCondenacao;
      private System.Windows.Forms.TextBox txtDscCondenacao;
      private System.Windows.Forms.Label lblDescricaoCondenacao;
      private Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao cmbCondenacao;
      private System.Windows.Forms.Label lblTipoCondenacao;
      private Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado dgvPessoas;
      private System.Windows.Forms.Panel panelNomeCpfCnpj;
      private Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado txtNome;
      #endregion
      #region Propriedades
      /// <summary>
      /// When set above zero before the form loads, PopularGrid looks this person up, selects the
      /// row and shows it.
      /// </summary>
      public int NumeroPessoa
      {
         get { return _numeroPessoa; }
         set { _numeroPessoa = value; }
      }
      /// <summary>
      /// Filters the load in PopularGrid; TipoPessoa.Nenhum loads every person.
      /// </summary>
      public TipoPessoa TipoPessoa
      {
         get { return _tipoPessoa; }
         set { _tipoPessoa = value; }
      }

      bool IFormulario.HouveAlteracao
      {
         // Exposes the public _HouveAlteracao field. It is set by adding, editing, deleting and by
         // adding or removing a condemnation. It is cleared on load and after btnSalvar succeeds.
         get { return _HouveAlteracao; }
      }

      #endregion

      #region Eventos

      /// <summary>
      /// PessoaSelecionada event.
      /// </summary>
      public event System.EventHandler PessoaSelecionada;

      #endregion

      #region Construtor

      public FormularioCadastroPessoa()
      {
         InitializeComponent();
      }

      #endregion

      #region Eventos do Formulario

      /// <summary>
      /// Ao Carregar o Formulario
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void FormularioCadastroPessoa_Load(object sender, EventArgs e)
      {
         _linhaSelecionada = -1;
         dgvPessoas.EstaCarregando = true;
         _HouveAlteracao = false;
         // Search and select start hidden, and nothing in this class shows them again.
         btnPesquisar.Hide();
         btnSelecionar.Hide();
         // ConfigurarGrid binds the list, names the columns and attaches the grid handlers before
         // PopularGrid swaps in the loaded data.
         ConfigurarApresentacao();
         ConfigurarGrid();
         // CarregarListaMembros runs before PopularGrid: each Pessoas() call replaces the manager's
         // list, and Salvar saves the last one loaded, which must be the one the grid edits.
         CarregarListaMembros();
         PopularGrid();
         // The condemnation types are in the combo before any person is shown, so
         // RetornaItemEspelho can find matching items.
         PopularCondenacao();
         ConfigurarGridCondenacoes();
         AtualizaGridCondenacao();              
         // Shows the first row if there is one. With an empty list, ApresentarPessoaTela only
         // clears markers. _linhaSelecionada stays -1 until a cell click or a grid save sets it.
         ApresentarPessoaTela(0);
      }

      /// <summary>
      /// Ao Mostrar o forumário
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void FormularioCadastroPessoa_Shown(object sender, EventArgs e)
      {
         dgvPessoas.EstaCarregando = false;

      }

      #endregion

      #region Eventos da Interface

      /// <summary>
      /// Troca o Idioma
      /// </summary>
      private void LiteralGerenciador_IdiomaAlterado()
      {
         // Relabels controls only. The grid column headers named in ConfigurarGrid keep the
         // language they had at load.
         ConfigurarApresentacao();
      }

      #endregion

      #region Métodos

      #region Métodos de Inicialização e Configuração dos Componentes

      /// <summary>
      /// Configura os conrolers da tela
      /// </summary>
      private void ConfigurarApresentacao()
      {
         // Tooltips take DescricaoCompletaLiteral. A failure on any key stops the assignments
         // after it, and a single error dialog is shown.
         try
         {
            this.Text = this.LiteralTraduzida("CADASTRO_PESSOAS").DescricaoLiteral;

            grpTipoPessoa.Text = LiteralTraduzida("TIPO_PESSOA").DescricaoLiteral;
            this.rdbPessoaFisica.Text = LiteralTraduzida("PESSOA_FISICA").DescricaoLiteral;
            this.rdbPessoaJuridica.Text = LiteralTraduzida("PESSOA_JURIDICA").DescricaoLiteral;

            lblNome.Text = LiteralTraduzida("NOME").DescricaoLiteral;
            ControleToolTip.SetToolTip(this.txtNome, LiteralTraduzida("NOME").DescricaoCompletaLiteral);

            lblIdentificacao.Text = LiteralTraduzida("IDENTIFICACAO").DescricaoLiteral;
            ControleToolTip.SetToolTip(this.mtxtCpf, LiteralTraduzida("IDENTIFICACAO").DescricaoCompletaLiteral);
            ControleToolTip.SetToolTip(this.mtxtCnpj, LiteralTraduzida("IDENTIFICACAO").DescricaoCompletaLiteral);

            mlblDtNascimento.Text = LiteralTraduzida("Data de nascimento").DescricaoCompletaLiteral;
            ControleToolTip.SetToolTip(this.mtxtDtNascimento, LiteralTraduzida("Data de nascimento").DescricaoCompletaLiteral);

            mlblProfissao.Text = LiteralTraduzida("PROFISSAO_MEMBRO").DescricaoLiteral;
            ControleToolTip.SetToolTip(this.txtProfissao, LiteralTraduzida("PROFISSAO_MEMBRO").DescricaoCompletaLiteral);

            grpCv.Text = LiteralTraduzida("Experiência profissional / Critérios de Independência").DescricaoLiteral;
            ControleToolTip.SetToolTip(this.grpCv, LiteralTraduzida("Experiência profissional / Critérios de Independência").DescricaoCompletaLiteral);

            btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;
            ControleToolTip.SetToolTip(btnSalvar, LiteralTraduzida("SALVAR").DescricaoCompletaLiteral);

            btnPesquisar.Text = LiteralTraduzida("PESQUISAR").DescricaoLiteral;
            ControleToolTip.SetToolTip(btnPesquisar, LiteralTraduzida("PESQUISAR").DescricaoCompletaLiteral);

            btnSelecionar.Text = LiteralTraduzida("SELECIONAR").DescricaoLiteral;
            ControleToolTip.SetToolTip(btnSelecionar, LiteralTraduzida("SELECIONAR").DescricaoCompletaLiteral);
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida("ERRO_RECUPERAR_LITERAIS").DescricaoLiteral, ex);
         }
      }

      /// <summary>
      /// Configura o Grid
      /// </summary>
      private void ConfigurarGrid()
      {
         try
         {

            this.dgvPessoas.DataGridDataSource = _pessoas;

            // Esconde a coluna Id
            Dictionary<string, bool> ajusteVisibilidadeColunas = new Dictionary<string, bool>();
            // The dictionary keys are Pessoa property names used as column names.
            ajusteVisibilidadeColunas.Add("NumeroPessoa", false);
            this.dgvPessoas.AjustarVisibilidadeColunas(ajusteVisibilidadeColunas);

            // Nomear as Colunas
            Dictionary<string, string> nomesColunas = new Dictionary<string, string>();
            nomesColunas.Add("NomePessoa", LiteralTraduzida("NOME").DescricaoLiteral);
            nomesColunas.Add("IdentificacaoPessoa", LiteralTraduzida("IDENTIFICACAO").DescricaoLiteral);
            nomesColunas.Add("TipoPessoa", LiteralTraduzida("TIPO_PESSOA").DescricaoLiteral);
            nomesColunas.Add("DataNascimento", LiteralTraduzida("Data de nascimento").DescricaoLiteral);
            nomesColunas.Add("Profissao", LiteralTraduzida("PROFISSAO_MEMBRO").DescricaoLiteral);
            nomesColunas.Add("ExperienciaProfissional", LiteralTraduzida("Experiência profissional / Critérios de Independência").DescricaoLiteral);
            this.dgvPessoas.NomearColunas(nomesColunas);

            // This handler and the four grid handlers below are attached each time ConfigurarGrid
            // runs, so a second call would fire each handler twice. Dispose detaches only the
            // language handler.
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);


            this.dgvPessoas.BotaoIncluirClick += new EventHandler(dgvPessoas_BotaoIncluirClick);
            this.dgvPessoas.BotaoExcluirClick += new EventHandler(dgvPessoas_BotaoExcluirClick);
            this.dgvPessoas.BotaoSalvarClick += new EventHandler(dgvPessoas_BotaoSalvarClick);
            this.dgvPessoas.DataGridCellClick += new DataGridViewCellEventHandler(dgvPessoas_DataGridCellClick);
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida("ERRO_CONFIGURAR_GRID").DescricaoLiteral, ex);
         }
      }

      /// <summary>
      /// Cria as colunas e busca as configurações necessárias para o componente GridViewCustomizado
      /// </summary>
      private void ConfigurarGridCondenacoes()
      {
         // Column headers come from the current label texts, not from translated literals, so they
         // keep whatever text the labels hold when the load runs.
         Dictionary<string, bool> dicionarioAjuste = new Dictionary<string, bool>();
         Dictionary<string, string> dicionarioColunas = new Dictionary<string, string>();
         string txtTipoCondenacao = this.lblTipoCondenacao.Text;
         string txtDescricaoTipoCondenacao = this.lblTipoCondenacao.Text;
         string txtDescricaoCondenacao = this.lblDescricaoCondenacao.Text;

         // EstaCarregando brackets the setup. The numeric TipoCondenacao column is hidden and the
         // two description columns are shown.
         this.gridCondenacao.EstaCarregando = true;
         dicionarioAjuste.Add("TipoCondenacao", false);
         dicionarioAjuste.Add("DescricaoTipoCondenacao", true);
         dicionarioAjuste.Add("DescricaoCondenacao", true);

         dicionarioColunas.Add("TipoCondenacao", txtTipoCondenacao);
         dicionarioColunas.Add("DescricaoTipoCondenacao", txtDescricaoTipoCondenacao);
         dicionarioColunas.Add("DescricaoCondenacao", txtDescricaoCondenacao);

         // An empty mirror list is bound only when nothing is bound yet. The real rows come from
         // AtualizaGridCondenacao, which the load calls right after this.
         if (this.gridCondenacao.DataGridDataSource == null || _lstCondenacoes == null)
            this.gridCondenacao.DataGridDataSource = new BindingList<GridEspelhoCondenacao>();

         this.gridCondenacao.AjustarVisibilidadeColunas(dicionarioAjuste);
         this.gridCondenacao.NomearColunas(dicionarioColunas);
         this.gridCondenacao.BotaoSalvarClick += new EventHandler(gridCondenacaoBotaoSalvarClick);
         this.gridCondenacao.BotaoIncluirClick += new EventHandler(gridCondenacaoBotaoIncluirClick);
         this.gridCondenacao.BotaoExcluirClick += new EventHandler(gridCondenacaoBotaoExcluirClick);
         this.gridCondenacao.DataGridRowSelected += new DataGridViewRowStateChangedEventHandler(gridCondenacaoDataGridRowSelected);

         this.gridCondenacao.EstaCarregando = false;
      }

      /// <summary>
      /// Classe que espelha os atributos necessários para visualização na grid
      /// </summary>
      private class GridEspelhoCondenacao
      {
       
          /// <summary>
          /// A display-only copy of a Condenacao, with TipoCondenacao holding the numeric code as
          /// text. AtualizaGridCondenacao builds new mirrors from _lstCondenacoes on every call, so
          /// nothing typed into these objects flows back.
          /// </summary>
          private string _tipoCondenacao = string.Empty;
          public string TipoCondenacao
          {
              get { return _tipoCondenacao; }
              set { _tipoCondenacao = value; }
          }


          private string _descricaoTipoCondenacao = string.Empty;
          public string DescricaoTipoCondenacao
          {
              get { return _descricaoTipoCondenacao; }
              set { _descricaoTipoCondenacao = value; }
          }

          private string _descricaoCondenacao = string.Empty;
          public string DescricaoCondenacao
          {
              get { return _descricaoCondenacao; }
              set { _descricaoCondenacao = value; }
          }


         /// <summary>
         /// Construtor de GridEspelhoCondenacao
         /// </summary>
         /// <param name="tipoCondenacao">tipo condenacao</param>
         /// <param name="descricaoTipoCondenacao">Descrição do tipo da condenação</param>
         /// <param name="descricaoCondenacao">Descrição da condenacao</param>
         public GridEspelhoCondenacao(string tipoCondenacao, string descricaoTipoCondenacao, string descricaoCondenacao)
         {
            this.TipoCondenacao = tipoCondenacao;
            this.DescricaoTipoCondenacao = descricaoTipoCondenacao;
            this.DescricaoCondenacao = descricaoCondenacao;
         }
      }
      #endregion

      #region Métodos Popular o Grid

      /// <summary>
      /// Popula o grig
      /// </summary>
      private void PopularGrid()
      {
         try
         {
            if (this._tipoPessoa != TipoPessoa.Nenhum)
            {
               // Each call builds a new BindingList, so dgvPessoas is rebound below and the
               // earlier list object is dropped.
               this._pessoas = new BindingList<Pessoa>(this._pessoaGerenciador.Pessoas(this._tipoPessoa));
            }
            else
            {
               this._pessoas = new BindingList<Pessoa>(this._pessoaGerenciador.Pessoas());
            }

            this.dgvPessoas.DataGridDataSource = this._pessoas;

            //Carregar a Pessoa caso tenha sido inforamado o numero de identificação
            if (_numeroPessoa > 0)
            {
               // Searches by number alone, with empty text filters and a start index of -1. The
               // returned index serves as both the grid row and the _pessoas index.
               int indice = _pessoaGerenciador.Pesquisar(_numeroPessoa, string.Empty, string.Empty, -1);
               dgvPessoas.SelecionarItem(indice);
               ApresentarPessoaTela(indice);
            }
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida("ERRO_POPULAR_GRID").DescricaoLiteral, ex);
         }
      }


      private void PopularCondenacao()
      {
         // Types are sorted by Dominio.CodigoOpcao and displayed by DescricaoOpcaoDominio.
         // SelectedIndex -1 leaves the combo blank, so the add handler refuses to add until the
         // user picks a type.
         cmbCondenacao.DataSource = _gerenciador.ListarCondenacao(true).OrderBy(p => p.Dominio.CodigoOpcao).ToList();
         cmbCondenacao.DisplayMember = "DescricaoOpcaoDominio";
         cmbCondenacao.SelectedIndex = -1;
      }
      /// <summary>
      /// Atualiza a grid Condenacao com a lista correspondente
      /// </summary>
      private void AtualizaGridCondenacao()
      {
         //Cria a lista BindingList
         BindingList<GridEspelhoCondenacao> boundGridData = null;

         //verifica a lista nova
         if (this._lstCondenacoes != null)
         {

            // The mirror list is rebuilt from scratch on each call; a null list leaves the earlier
            // source bound. Example: condemnations with codes 1 and 4 give two rows whose
            // TipoCondenacao reads "1" and "4".
            boundGridData = new BindingList<GridEspelhoCondenacao>();
            foreach (Condenacao condenacao in this._lstCondenacoes)
            {
               boundGridData.Add(new GridEspelhoCondenacao(condenacao.TipoCondenacao.ToString(), condenacao.DescTipoCondenacao, condenacao.DescricaoCondenacao));
            }

            this.gridCondenacao.DataGridDataSource = boundGridData;
         }

      }
      #endregion

      #region Eventos apresentação
      /// <summary>
      /// Seta o evento de salvar na Condenacao
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void gridCondenacaoBotaoSalvarClick(object sender, EventArgs e)
      {
         // Appends a new Condenacao built from the selected DetalheDominio and the description
         // text, which may be empty.
         if (cmbCondenacao.SelectedIndex > -1)
         {
            Condenacao condenacao = new Condenacao();
            condenacao.TipoCondenacao = ((DetalheDominio)cmbCondenacao.SelectedItem).Dominio.CodigoOpcao;
            condenacao.DescTipoCondenacao = ((DetalheDominio)cmbCondenacao.SelectedItem).DescricaoOpcaoDominio;
            condenacao.DescricaoCondenacao = txtDscCondenacao.Text;

            // While a person is shown, this list is that person's ListaCondenacao, so the entry
            // reaches _pessoas before any grid save.
            _lstCondenacoes.Add(condenacao);
            this._HouveAlteracao = true;
            this.AtualizaGridCondenacao();
            // Reuses the include handler to blank the inputs and set _linhaSelecionadaCondenacao
            // to -1 for the next entry.
            this.gridCondenacaoBotaoIncluirClick(this.gridCondenacao, new DataGridViewCellEventArgs(0, -1));
            //Limpa os erros
            ProvedorErro.SetError(cmbCondenacao, string.Empty);
            ProvedorErro.SetError(this.gridCondenacao, string.Empty);
            ProvedorErro.SetError(txtDscCondenacao, string.Empty);
         }
         else
         {
            // With no type chosen, nothing is added and only the combo is marked.
            ProvedorErro.SetError(this.cmbCondenacao, String.Format("Necessário selecionar pelo menos uma Condenação."));
         }
      }
      /// <summary>
      /// Seta o evento da linha selecionada do Grid Condenacao
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void gridCondenacaoDataGridRowSelected(object sender,
        DataGridViewRowStateChangedEventArgs e)
      {
         try
         {
            //Limpa os erros
            ProvedorErro.SetError(txtDscCondenacao, string.Empty);
            ProvedorErro.SetError(this.cmbCondenacao, string.Empty);
            ProvedorErro.SetError(this.gridCondenacao, string.Empty);
            //dispara os eventos correspondentes
            this.cmbCondenacao.SelectedIndex = -1;
            this.txtDscCondenacao.Text = string.Empty;
            _linhaSelecionadaCondenacao = e.Row.Index;
            if (_linhaSelecionadaCondenacao != -1)
            {
               if (_lstCondenacoes != null && _lstCondenacoes.Count > _linhaSelecionadaCondenacao)
               {
                  cmbCondenacao.SelectedItem = RetornaItemEspelho(_lstCondenacoes[this.gridCondenacao.LinhaSelecionada].TipoCondenacao, cmbCondenacao);
                  txtDscCondenacao.Text = _lstCondenacoes[this.gridCondenacao.LinhaSelecionada].DescricaoCondenacao;
                  // A blank description is flagged only for types other than
                  // DominioCondenacao.Outros. This sets a marker and blocks nothing.
                  if (_lstCondenacoes[this.gridCondenacao.LinhaSelecionada].TipoCondenacao != (int)DominioCondenacao.Outros && txtDscCondenacao.Text == String.Empty)
                     ProvedorErro.SetError(this.txtDscCondenacao, String.Format("Campo não pode ser Branco"));
               }
               else
               {
                  // Reached when the row index is at or past the list's count, for example with an
                  // empty list.
                  ProvedorErro.SetError(cmbCondenacao, String.Format("Necessário selecionar pelo menos uma Condenação."));
                  ProvedorErro.SetError(this.gridCondenacao, String.Format("Necessário selecionar pelo menos uma Condenação."));
               }
            }
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
         }
      }
      /// <summary>
      /// Retorna o Item dobox corespondente ao  código passado por parametro
      /// </summary>
      /// <param name="numero">código que se deseja o item </param>
      /// <param name="combo">combo de pesquisa </param>
      /// <returns>combo selecionado</returns>
      private DetalheDominio RetornaItemEspelho(int numero, ComboBox combo)
      {
         // When no item has the code, a new empty DetalheDominio is returned, which matches none
         // of the combo items. Every item is cast to DetalheDominio, so an item of another type
         // throws InvalidCastException.
         DetalheDominio retornoDetelhe = new DetalheDominio();

         if (combo.Items != null)
         {
            foreach (object item in combo.Items)
            {
               if (((DetalheDominio)item).Dominio.CodigoOpcao == numero)
               {
                  retornoDetelhe = (DetalheDominio)item;
                  break;
               }
            }
         }
         return retornoDetelhe;
      }
      /// <summary>
      /// Ao clicar no botao incluir da Grid Condenacao
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void gridCondenacaoBotaoIncluirClick(object sender, EventArgs e)
      {
         //Limpa a tela para a alteração/inserção de uma nova condenacao
         this.cmbCondenacao.SelectedIndex = -1;
         this.txtDscCondenacao.Text = string.Empty;
         // -1 marks the inputs as a new entry, which makes a later delete fall back to the first
         // condemnation.
         this._linhaSelecionadaCondenacao = -1;
      }
      /// <summary>
      /// Ao clicar no botao excluir da grid condenacao
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void gridCondenacaoBotaoExcluirClick(object sender, EventArgs e)
      {
         // With nothing selected, delete removes the first entry. Example: two condemnations and
         // an index of -1 set the index to 0, so the first is removed and one remains.
         if (_lstCondenacoes.Count > 0 && _linhaSelecionadaCondenacao == -1)
            _linhaSelecionadaCondenacao = 0;

         _lstCondenacoes.RemoveAt(_linhaSelecionadaCondenacao);
         this._HouveAlteracao = true;
         // After the last entry is gone, the index returns to -1.
         if (_lstCondenacoes.Count == 0)
         {
            _linhaSelecionadaCondenacao = -1;
         }

         //Caso tenha uma linha selecionada na grid
         if (this.gridCondenacao.LinhaSelecionada >= 0)
         {
            if (_lstCondenacoes.Count > 0)
            {
               if (_linhaSelecionadaCondenacao != -1)
               {
                  cmbCondenacao.SelectedItem = RetornaItemEspelho(_lstCondenacoes[this.gridCondenacao.LinhaSelecionada].TipoCondenacao, cmbCondenacao);
                  txtDscCondenacao.Text = _lstCondenacoes[this.gridCondenacao.LinhaSelecionada].DescricaoCondenacao;
               }
            }
            else
            {
               this.gridCondenacaoDataGridRowSelected(this.gridCondenacao, new DataGridViewRowStateChangedEventArgs(this.gridCondenacao.DataGridView.Rows[this.gridCondenacao.LinhaSelecionada], DataGridViewElementStates.Selected));
            }
         }
         else
         {
            this.cmbCondenacao.SelectedIndex = -1;
            this.txtDscCondenacao.Text = string.Empty;
         }
      }

      #endregion

      #region Eventos do Grid

      /// <summary>
      /// Inserção de um novo item na grid
      /// </summary>
      /// <param name="sender">Objeto que disparou o evento</param>
      /// <param name="e">os argumentos de evento</param>
      private void dgvPessoas_BotaoIncluirClick(object sender, EventArgs e)
      {
         try
         {
            // Seta os valores padrões, para esta operação
            this.Limpar();
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida("ERRO_INCLUIR_ITEM").DescricaoLiteral, ex);
         }
      }
      /// <summary>
      /// Ao Excluir um items do Grid
      /// </summary>
      /// <param name="sender">Objeto que disparou o evento</param>
      /// <param name="e">os argumentos de evento</param>
      private void dgvPessoas_BotaoExcluirClick(object sender, EventArgs e)
      {
         try
         {
            // The manager removes the item at the grid's LinhaAlteracao, and the fields are then
            // refilled from whatever row the grid now selects.
            this._pessoaGerenciador.RemoverItem(this.dgvPessoas.LinhaAlteracao);
            ApresentarPessoaTela(this.dgvPessoas.LinhaSelecionada);
            this._HouveAlteracao = true;
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida("ERRO_EXCLUIR_ITEM").DescricaoLiteral, ex);
         }
      }

      /// <summary>
      /// Ao clicar no salvar
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dgvPessoas_BotaoSalvarClick(object sender, EventArgs e)
      {
         try
         {
            // ValidarCampos throws on a bad name, a bad date for a natural person or a duplicate
            // identification, ending the save before any field is read. Most of its messages are
            // literal keys, which the catch below translates.
            ValidarCampos();
            _linhaSelecionada = dgvPessoas.LinhaSelecionada;
            string nome = txtNome.Text;
            TipoPessoa tipoPessoa = new TipoPessoa();
            string identificacao = string.Empty;
            DateTime dataNascimento = DateTime.MinValue;

            // A date box with no digits entered counts as no date and leaves DateTime.MinValue,
            // which ConfiguraData later turns back into an empty field. Convert.ToDateTime parses
            // with the current thread culture.
            if (mtxtDtNascimento.Text != "  /  /")
            {
               dataNascimento = Convert.ToDateTime(mtxtDtNascimento.Text);
            }
            string profissao = txtProfissao.Text;
            string experienciaProfissional = txtExperienciaProfissional.Text;

            // The list is passed by reference, so after saving the person and _lstCondenacoes
            // share one list object.
            List<Condenacao> lstCondenacao = _lstCondenacoes;


            // Only the identification box that matches the checked type is read.
            if (rdbPessoaJuridica.Checked)
            {
               tipoPessoa = TipoPessoa.Juridica;
               identificacao = mtxtCnpj.Text;
            }
            else
            {
               tipoPessoa = TipoPessoa.Fisica;
               identificacao = mtxtCpf.Text;                
            }

            // An empty list always adds. Otherwise a selected row within range is overwritten in
            // place, a row of -1 adds, and a row at or past the count changes nothing. Example:
            // with three people, row 1 edits _pessoas[1] and row -1 appends at index 3.
            if (_pessoas.Count == 0)
            {
               AdicionarPessoa(nome, tipoPessoa, identificacao, dataNascimento, profissao, experienciaProfissional, lstCondenacao);
            }
            else
            {
               if (this._linhaSelecionada > -1)
               {
                  if (_pessoas.Count > 0 && _pessoas.Count > _linhaSelecionada)
                  {
                     _pessoas[_linhaSelecionada].NomePessoa = nome;
                     _pessoas[_linhaSelecionada].TipoPessoa = tipoPessoa;
                     _pessoas[_linhaSelecionada].IdentificacaoPessoa = identificacao;
                     _pessoas[_linhaSelecionada].DataNascimento = dataNascimento;
                     _pessoas[_linhaSelecionada].Profissao = profissao;
                     _pessoas[_linhaSelecionada].ExperienciaProfissional = experienciaProfissional;
                     _pessoas[_linhaSelecionada].ListaCondenacao = lstCondenacao;
                     this._HouveAlteracao = true;

                  }
               }
               else
               {
                 AdicionarPessoa(nome, tipoPessoa, identificacao, dataNascimento, profissao, experienciaProfissional, lstCondenacao);
               }
            }
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
         }
      }

      #endregion

      #region Eventos dos controles

      /// <summary>
      /// Carrega a lista de pessoas para o autocompletar do nome
      /// </summary>
      private void CarregarListaMembros()
      {
         // The autocomplete gets its own BindingList over an unfiltered Pessoas() call, so it
         // ignores _tipoPessoa.
         this.txtNome.DataSourceAutoComplete = new BindingList<Pessoa>(this._pessoaGerenciador.Pessoas());
         this.txtNome.IndexAutoComplete = 2; txtNome.ColunasAutoComplete = new int[] { 0, 1,3 };
         this.txtNome.ExibeCabecalhoAutoComplete = false;
      }

      private void txtNome_AutoCompleteSelecionado(object sender, EventArgs e)
      {
         try
         {
            // The chosen Pessoa arrives as sender. The radio button is set before any field: a
            // type change runs the CheckedChanged handlers, and their Limpar call would wipe
            // anything filled earlier.
            Pessoa _pessoa = (Pessoa)sender;

            if (_pessoa.TipoPessoa == TipoPessoa.Fisica)
            {
               rdbPessoaFisica.Checked = true;
            }
            else
            {
               rdbPessoaJuridica.Checked = true;
            }

            txtNome.Text = _pessoa.NomePessoa;
            if (_pessoa.TipoPessoa == TipoPessoa.Fisica)
            {
               this.mtxtCpf.Text = _pessoa.IdentificacaoPessoa;
            }
            else
            {
               this.mtxtCnpj.Text = _pessoa.IdentificacaoPessoa;
            }
            this.txtExperienciaProfissional.Text = _pessoa.ExperienciaProfissional;
            this.mtxtDtNascimento.Text = ConfiguraData(_pessoa.DataNascimento.ToString());
            this.txtProfissao.Text = _pessoa.Profissao;
            this.txtExperienciaProfissional.Text = _pessoa.ExperienciaProfissional;
            // Points the working list at the chosen person's own list, so later condemnation edits
            // change that object.
            _lstCondenacoes =_pessoa.ListaCondenacao;
            AtualizaGridCondenacao();
         }
         catch (Exception ex)
         {
            // Any failure, including a sender that is not a Pessoa, becomes a marker on the name
            // box instead of a dialog.
            ProvedorErro.SetError(this.txtNome, ex.Message);
         }
      }
      #endregion

      #region Métodos apresentação

      /// <summary>
      /// Valida os campos da tela
      /// </summary>
      private void ValidarCampos()
      {
         // Checks run in this order: identification, then birth date for a natural person only,
         // then name, then duplicates. ValidarCpf and ValidarCnpj only set markers; the date, name
         // and duplicate checks throw.
         if (rdbPessoaJuridica.Checked)
         {
            ValidarCnpj();
         }
         else
         {
            ValidarCpf();

            if(!ValidarTextBoxDataNascimento()) throw new Exception("DATA_INVALIDA");
         }
         ValidarNome();
         VerificarDuplicidade();
      }

      /// <summary>
      /// Valida o campo Data
      /// </summary>
      private bool ValidarTextBoxDataNascimento()
      {
         // Clears the old marker, then lets the control's Validar throw. The marker text is a
         // translated key for ValorInvalidoExcecao and TamanhoInvalidoExcecao and the raw message
         // otherwise, and any exception makes the method return false.
         ProvedorErro.SetError(this.mtxtDtNascimento, string.Empty);
         bool dataValida = false;

         try
         {
            this.mtxtDtNascimento.Validar(false, true);
            dataValida = true;

         }
         catch (ValorInvalidoExcecao vie)
         {
            ProvedorErro.SetError(this.mtxtDtNascimento, this.LiteralTraduzida(vie.Message).DescricaoLiteral);
         }
         catch (TamanhoInvalidoExcecao vte)
         {
            ProvedorErro.SetError(this.mtxtDtNascimento, this.LiteralTraduzida(vte.Message).DescricaoLiteral);
         }
         catch (Exception ex)
         {
            ProvedorErro.SetError(this.mtxtDtNascimento, ex.Message);
         }
         return dataValida;

      }
 
      /// <summary>
      /// Verifica duplicidade
      /// </summary>
      private void VerificarDuplicidade()
      {
         Pessoa _pessoa = null;
         // The masks exclude prompts and literals, so the lookup receives only the digits of the
         // box that matches the checked type.
         _pessoa = this._pessoaGerenciador.SelecionarPessoa(rdbPessoaJuridica.Checked ? this.mtxtCnpj.Text : this.mtxtCpf.Text);
         // Only a new entry, with no grid row selected, is checked, so editing an existing person
         // never reaches the throw. A match counts only if it has a positive NumeroPessoa and a
         // non-blank identification.
         if (this.dgvPessoas.LinhaSelecionada == -1)
         {
            if (_pessoa != null && _pessoa.NumeroPessoa > 0 && !String.IsNullOrEmpty(_pessoa.IdentificacaoPessoa.Trim()))
            {
               throw new Exception(this.LiteralTraduzida("PESSOA_JA_CADASTRADA").DescricaoLiteral);
            }
         }

      }

      /// <summary>
      /// Valida o Nome
      /// </summary>
      private void ValidarNome()
      {
         // Validar a Descrição
         ProvedorErro.SetError(this.txtNome, string.Empty);
         // Each failure sets the translated marker and throws the untranslated key. The grid save
         // handler translates that key for its dialog, and txtNome_Leave discards it.
         if (string.IsNullOrEmpty(this.txtNome.Text))
         {
            ProvedorErro.SetError(this.txtNome, LiteralTraduzida("CAMPO_OBRIGATORIO").DescricaoLiteral);
            throw new Exception("CAMPO_OBRIGATORIO");
         }
         if (!Utilidades.Funcoes.ValidarNomes(this.txtNome.Text))
         {
            ProvedorErro.SetError(this.txtNome, LiteralTraduzida("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS").DescricaoLiteral);
            throw new Exception("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
         }
      }

      /// <summary>
      /// Vlaida o cpf
      /// </summary>
      private void ValidarCpf()
      {
         // An empty box or a failing Utilidades.Funcoes.ValidarCpf only sets the marker. Nothing
         // is thrown, so callers carry on.
         ProvedorErro.SetError(this.mtxtCpf, string.Empty);
         if (string.IsNullOrEmpty(mtxtCpf.Text))
         {
            ProvedorErro.SetError(this.mtxtCpf, LiteralTraduzida("IDENTIFICACAO_VAZIO").DescricaoLiteral);

         }
         else
         {
            if (!Utilidades.Funcoes.ValidarCpf(mtxtCpf.Text))
            {
               ProvedorErro.SetError(this.mtxtCpf, LiteralTraduzida("CPF_INVALIDO").DescricaoLiteral);
            }
         }
      }
      /// <summary>
      /// vlaida o cnpj
      /// </summary>
      private void ValidarCnpj()
      {
         // Follows the ValidarCpf pattern, but for the CNPJ box and
         // Utilidades.Funcoes.ValidarCnpj.
         ProvedorErro.SetError(this.mtxtCnpj, string.Empty);
         if (string.IsNullOrEmpty(mtxtCnpj.Text))
         {
            ProvedorErro.SetError(this.mtxtCnpj, LiteralTraduzida("IDENTIFICACAO_VAZIO").DescricaoLiteral);

         }
         else
         {
            if (!Utilidades.Funcoes.ValidarCnpj(mtxtCnpj.Text))
            {
               ProvedorErro.SetError(this.mtxtCnpj, LiteralTraduzida("CNPJ_INVALIDO").DescricaoLiteral);
            }
         }
      }

      /// <summary>
      /// Adiciona uma nova Pessoa
      /// </summary>
      private int AdicionarPessoa(string nome, TipoPessoa tipoPessoa, string identificacao, DateTime dataNascimento, string profissao, string experienciaProfissional, List<Condenacao> lstCondenacao)
      {
         // The new person keeps the default NumeroPessoa and holds the caller's list object. The
         // return value is the appended index, e.g. 3 when the list held three people, and
         // dgvPessoas_BotaoSalvarClick ignores it.
         Pessoa pessoa = new Pessoa();
         pessoa.NomePessoa = nome;
         pessoa.TipoPessoa = tipoPessoa;
         pessoa.IdentificacaoPessoa = identificacao;
         pessoa.DataNascimento = dataNascimento;
         pessoa.Profissao = profissao;
         pessoa.ExperienciaProfissional = experienciaProfissional;
         pessoa.ListaCondenacao = lstCondenacao;
         this._pessoas.Add(pessoa);
         this._HouveAlteracao = true;
         return this._pessoas.Count - 1;
      }
   
      /// <summary>
      /// Ao mudar a linha selecionada
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dgvPessoas_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            // The row is stored after ApresentarPessoaTela because a type switch inside that
            // method calls Limpar, which sets _linhaSelecionada to -1. Storing the row afterwards
            // keeps the clicked one.
            this.ApresentarPessoaTela(this.dgvPessoas.LinhaSelecionada);
            _linhaSelecionada = dgvPessoas.LinhaSelecionada;
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
         }
      }

      /// <summary>
      /// Disparar o evento aonde a pessoa é selecionada
      /// </summary>
      private void btnSelecionar_Click(object sender, EventArgs e)
      {
         // With no row selected, nothing happens. With a row, the form closes even when the
         // manager returns null for that index, in which case no event is raised.
         if (this.dgvPessoas.LinhaSelecionada > -1)
         {
            // Recuperar o item selecionado na grid
            Pessoa pessoa = this._pessoaGerenciador.RetornarPessoa(this.dgvPessoas.LinhaSelecionada);

            if (pessoa != null)
            {
               DispararPessoaSelecionada(pessoa);
            }

            this.Close();
         }
      }

      #region Eventos dos botões

      /// <summary>
      /// Metodo do botao pesquisar
      /// </summary>
      private void btnPesquisar_Click(object sender, EventArgs e)
      {
         string nome = txtNome.Text;
         string identificacao = string.Empty;
         if (this.rdbPessoaJuridica.Checked)
         {
            identificacao = mtxtCnpj.Text;

         }
         else
         {
            identificacao = mtxtCpf.Text;
         }

         // Repeating a search with the same name and identification passes the last hit as the
         // start index; changing either input resets it. Example: a hit at row 4 stores 4, the
         // next identical click passes 4, and a miss resets to -1 and shows a message.
         if (nome != _pesquisaNome || identificacao != _pesquisaIdentificacao)
         {
            _pesquisaIndice = -1;
            _pesquisaNome = nome;
            _pesquisaIdentificacao = identificacao;
         }

         int indice = this._pessoaGerenciador.Pesquisar(0,nome, identificacao, _pesquisaIndice);
         if (indice > -1)
         {
            _pesquisaIndice = indice;
            dgvPessoas.SelecionarItem(indice);
            ApresentarPessoaTela(indice);

         }
         else
         {
            _pesquisaIndice = -1;
            ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("PESSOA_NAO_ENCONTRADA").DescricaoLiteral, this.LiteralTraduzida("PESSOA_NAO_ENCONTRADA_COM_FILTRO").DescricaoLiteral); 
         }
      }
      /// <summary>
      /// Salva as informações no banco de dados.
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void btnSalvar_Click(object sender, EventArgs e)
      {
         try
         {
            // Order: persist through the manager, report success, empty the bound list, reload
            // from the manager, then clear the change flag. A failure at any step skips the rest
            // and leaves _HouveAlteracao set.
            this._pessoaGerenciador.Salvar();
            ExibirMensagens.Informacao(this.MdiParent, this.LiteralTraduzida("SUCESSO").DescricaoLiteral, this.LiteralTraduzida("CADASTRO_PESSOAS").DescricaoLiteral + " " + this.LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
            this._pessoas.Clear();
            PopularGrid();
            this._HouveAlteracao = false;
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
         }
      }


      /// <summary>
      /// Dispara o evento aonde a pessoa é selecionada
      /// </summary>
      /// <param name="pessoa">Pessoa selecionada</param>
      private void DispararPessoaSelecionada(Pessoa pessoa)
      {
         // The null check covers the case where no handler is attached. The Pessoa is passed as
         // the sender, with empty event args.
         if (PessoaSelecionada != null)
         {
            PessoaSelecionada(pessoa, EventArgs.Empty);
         }

      }
      #endregion

      /// <summary>
      /// Limpa os controles na tela
      /// </summary>
      private void Limpar()
      {
         txtNome.Text = string.Empty;
         mtxtCpf.Text = string.Empty;
         mtxtCnpj.Text = string.Empty;
         mtxtDtNascimento.Text = string.Empty;
         txtProfissao.Text = string.Empty;
         txtExperienciaProfissional.Text = string.Empty;
         // A new list is created rather than the old one cleared, so the previously shown person's
         // ListaCondenacao keeps its entries.
         _lstCondenacoes = new List<Condenacao>();
         AtualizaGridCondenacao(); 
         // -1 tells dgvPessoas_BotaoSalvarClick to add a new person instead of editing a row.
         _linhaSelecionada = -1;
         LimparErros();
      }
      /// <summary>
      /// Limpa as mensagens de erro da tela
      /// </summary>
      private void LimparErros()
      {
         ProvedorErro.SetError(this.txtNome, string.Empty);
         ProvedorErro.SetError(this.mtxtCpf, string.Empty);
         ProvedorErro.SetError(this.mtxtCnpj, string.Empty);
         ProvedorErro.SetError(this.mtxtDtNascimento, string.Empty);
         ProvedorErro.SetError(this.txtProfissao, string.Empty);
         ProvedorErro.SetError(this.cmbCondenacao, string.Empty);
         ProvedorErro.SetError(this.gridCondenacao, string.Empty);
      }

      /// <summary>
      /// Apresenta a pessoa na tela.
      /// </summary>
      /// <param name="indice">indice da pessoa na lista</param>
      private void ApresentarPessoaTela(int indice)
      {
         // A negative index does nothing. An index past the end only clears markers and refreshes,
         // leaving the fields as they were.
         if (indice > -1)
         {
            if (_pessoas.Count > indice)
            {
               // Each branch sets the radio button before filling fields, because a type change
               // runs Limpar and would erase values written earlier. The name is filled last,
               // after either branch.
               if (_pessoas[indice].TipoPessoa == TipoPessoa.Juridica)
               {
                  //Pessoa Juridica
                  rdbPessoaJuridica.Checked = true;
                  mtxtCpf.Visible = false;
                  mtxtCpf.Text = string.Empty;
                  mtxtCnpj.Visible = true;
                  mtxtCnpj.Text = _pessoas[indice].IdentificacaoPessoa;
                  mtxtDtNascimento.Text = ConfiguraData(_pessoas[indice].DataNascimento.ToString());
                  txtProfissao.Text = _pessoas[indice].Profissao;
                  txtExperienciaProfissional.Text = _pessoas[indice].ExperienciaProfissional;
                  // Shares the person's list rather than copying it, so condemnation edits go
                  // straight into this person.
                  _lstCondenacoes = _pessoas[indice].ListaCondenacao;
                  AtualizaGridCondenacao();
               }
               else
               {
                  //Pessoa Fisica                  
                  rdbPessoaFisica.Checked = true;
                  mtxtCpf.Visible = true;
                  mtxtCpf.Text = _pessoas[indice].IdentificacaoPessoa;
                  mtxtCnpj.Visible = false;
                  mtxtCnpj.Text = string.Empty;
                  mtxtDtNascimento.Text = ConfiguraData(_pessoas[indice].DataNascimento.ToString());
                  txtProfissao.Text = _pessoas[indice].Profissao;
                  txtExperienciaProfissional.Text = _pessoas[indice].ExperienciaProfissional;
                  _lstCondenacoes = _pessoas[indice].ListaCondenacao;
                  AtualizaGridCondenacao();
               }
               txtNome.Text = _pessoas[indice].NomePessoa;

            }
            LimparErros();
            this.Refresh();
         }
      }

      /// <summary>
      /// Metodo chamado ao trocar de Tipo da Pessoa como Fisíca 
      /// </summary>
      private void rdbPessoaFisica_CheckedChanged(object sender, EventArgs e)
      {

         // Neither type handler tests Checked, so both run whenever the selection moves between
         // the two buttons, and each calls Limpar. This one shows the CPF box and re-enables the
         // fields for a natural person.
         Limpar();
         mtxtCnpj.Text = string.Empty;
         mtxtCnpj.Visible = false;
         mtxtCpf.Text = string.Empty;
         mtxtDtNascimento.Text = string.Empty;
         mtxtDtNascimento.Enabled = true;
         txtProfissao.Enabled = true;
         cmbCondenacao.Enabled = true;
         txtDscCondenacao.Enabled = true;
         txtExperienciaProfissional.Enabled = true;
         mtxtCpf.Visible = true;
         gridCondenacao.Enabled = true;
         ProvedorErro.SetError(mtxtCpf, string.Empty);
      }

      /// <summary>
      /// Metodo chamado ao trocar de Tipo da Pessoa como Jurídica 
      /// </summary>
      private void rdbPessoaJuridica_CheckedChanged(object sender, EventArgs e)
      {
         // Shows the CNPJ box and disables birth date, profession, experience and the condemnation
         // inputs, which apply only to a natural person. Their text is cleared first.
         Limpar();
         mtxtCnpj.Text = string.Empty;
         mtxtCnpj.Visible = true;
         mtxtDtNascimento.Text = string.Empty;
         txtExperienciaProfissional.Enabled = false;
         txtProfissao.Text = string.Empty;
         cmbCondenacao.Text = string.Empty;
         txtDscCondenacao.Text = string.Empty;
         txtProfissao.Enabled = false;
         cmbCondenacao.Enabled = false;
         txtDscCondenacao.Enabled = false;
         gridCondenacao.Enabled = false;
         mtxtDtNascimento.Enabled = false;
         ProvedorErro.SetError(mtxtCnpj, string.Empty);
         mtxtCpf.Text = string.Empty;
         mtxtCpf.Visible = false;
         this.Refresh();
      }

      /// <summary>
      /// Evento do Leave do Nome
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void txtNome_Leave(object sender, EventArgs e)
      {
         try
         {
            // Exceptions are swallowed here. The marker ValidarNome sets before throwing is the
            // only feedback when leaving the box.
            ValidarNome();
         }
         catch (Exception)
         {
        
         }
      }

      /// <summary>
      /// Evento do Leave do Cpf
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void mtxtCpf_Leave(object sender, EventArgs e)
      {
        
            // No try block is needed because ValidarCpf reports through the marker and does not
            // throw.
            ValidarCpf();
         
      }
      /// <summary>
      /// Evento do Leave do Cnpj
      /// </summary>
      /// <param name="sender">sender</param>
      /// <param name="e">e</param>
      private void mtxtCnpj_Leave(object sender, EventArgs e)
      {
         
            ValidarCnpj();
        
      }
      

      #endregion

      #endregion
      #region Metodos privados
      private string ConfiguraData(string data)
      {
         // Round-trips the text of a stored DateTime through Idioma.Cultura. A failed parse leaves
         // d at DateTime.MinValue, so unreadable text and the MinValue stored for a blank date
         // both give an empty string. Any other date is formatted by Funcoes.FormatarMascaraData.
         DateTime d;
         DateTime.TryParse(data,
             Idioma.Cultura,
                                 DateTimeStyles.AdjustToUniversal, out d);

         if (d == DateTime.MinValue)
         {
            data = string.Empty;
         }
         else
         {
            data = Funcoes.FormatarMascaraData(d.ToString(Idioma.Cultura), Idioma.Cultura);
         }

         return data;
      }
      #endregion

      /// <summary>
      /// Método Salvar do IFormulario
      /// </summary>
      public void Salvar()
      {
         try
         {
            // Same sequence as btnSalvar_Click, except that _HouveAlteracao is not touched.
            this._pessoaGerenciador.Salvar();
            ExibirMensagens.Informacao(this.MdiParent, this.LiteralTraduzida("SUCESSO").DescricaoLiteral, this.LiteralTraduzida("CADASTRO_PESSOAS").DescricaoLiteral  + " " + this.LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
            this._pessoas.Clear();
            PopularGrid();
         }
         catch (Exception ex)
         {
            ExibirMensagens.Erro(this.MdiParent, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
         }
      }

      public void Excluir()
      {
      }

      public void Validar()
      {
      }

      void IFormulario.Limpar()
      {
         // Routes the interface call to the private Limpar, which blanks the fields and starts a
         // fresh condemnation list.
         this.Limpar();
      }

      #region Código do Designer

      /// <summary>
      /// Libera os recursos utilizados.
      /// </summary>
      /// <param name="disposing">true se os recursos gerenciados devem ser liberados</param>
      protected override void Dispose(bool disposing)
      {
         // Detaches the language-change handler added in ConfigurarGrid before the base dispose,
         // so that event no longer calls ConfigurarApresentacao on this form.
         LiteralGerenciador.IdiomaAlterado -= LiteralGerenciador_IdiomaAlterado;
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout: mtxtCpf and mtxtCnpj share one position, and only one is visible at a
      /// time. Both use ExcludePromptAndLiterals, so their Text holds digits only, and that is what
      /// the validators and lookups receive. rdbPessoaFisica is checked before its CheckedChanged
      /// handler is attached, so construction runs neither type handler.
      /// </summary>
      private void InitializeComponent()
      {
         this.mtxtCpf = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCpf();
         this.mtxtCnpj = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxCnpj();
         this.lblNome = new MetroFramework.Controls.MetroLabel();
         this.lblIdentificacao = new MetroFramework.Controls.MetroLabel();
         this.grpTipoPessoa = new System.Windows.Forms.GroupBox();
         this.rdbPessoaJuridica = new MetroFramework.Controls.MetroRadioButton();
         this.rdbPessoaFisica = new MetroFramework.Controls.MetroRadioButton();
         this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
         this.btnPesquisar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
         this.btnSelecionar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
         this.mtxtDtNascimento = new Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData();
         this.mlblDtNascimento = new MetroFramework.Controls.MetroLabel();
         this.txtProfissao = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
         this.mlblProfissao = new MetroFramework.Controls.MetroLabel();
         this.grpCv = new System.Windows.Forms.GroupBox();
         this.txtExperienciaProfissional = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.gridCondenacao = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
         this.txtDscCondenacao = new System.Windows.Forms.TextBox();
         this.lblDescricaoCondenacao = new System.Windows.Forms.Label();
         this.cmbCondenacao = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
         this.lblTipoCondenacao = new System.Windows.Forms.Label();
         this.dgvPessoas = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
         this.panelNomeCpfCnpj = new System.Windows.Forms.Panel();
         this.txtNome = new Torvazo.Formularios.Apresentacao.Controles.TextBoxCustomizado();
         ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
         this.grpTipoPessoa.SuspendLayout();
         this.grpCv.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.panelNomeCpfCnpj.SuspendLayout();
         this.SuspendLayout();
         // 
         // mtxtCpf
         // 
         this.mtxtCpf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mtxtCpf.Culture = new System.Globalization.CultureInfo("");
         this.mtxtCpf.Location = new System.Drawing.Point(409, 22);
         this.mtxtCpf.Mask = "000.000.000-00";
         this.mtxtCpf.Name = "mtxtCpf";
         this.mtxtCpf.Size = new System.Drawing.Size(90, 22);
         this.mtxtCpf.TabIndex = 3;
         this.mtxtCpf.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
         this.mtxtCpf.Leave += new System.EventHandler(this.mtxtCpf_Leave);
         // 
         // mtxtCnpj
         // 
         this.mtxtCnpj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mtxtCnpj.Culture = new System.Globalization.CultureInfo("");
         this.mtxtCnpj.Location = new System.Drawing.Point(409, 22);
         this.mtxtCnpj.Mask = "00.000.000/0000-00";
         this.mtxtCnpj.Name = "mtxtCnpj";
         this.mtxtCnpj.Size = new System.Drawing.Size(107, 22);
         this.mtxtCnpj.TabIndex = 1;
         this.mtxtCnpj.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
         this.mtxtCnpj.Visible = false;
         this.mtxtCnpj.Leave += new System.EventHandler(this.mtxtCnpj_Leave);
         // 
         // lblNome
         // 
         this.lblNome.AutoSize = true;
         this.lblNome.Location = new System.Drawing.Point(0, 6);
         this.lblNome.Name = "lblNome";
         this.lblNome.Size = new System.Drawing.Size(41, 15);
         this.lblNome.TabIndex = 0;
         this.lblNome.Text = "NOME";
         // 
         // lblIdentificacao
         // 
         this.lblIdentificacao.AutoSize = true;
         this.lblIdentificacao.Location = new System.Drawing.Point(405, 4);
         this.lblIdentificacao.Name = "lblIdentificacao";
         this.lblIdentificacao.Size = new System.Drawing.Size(90, 15);
         this.lblIdentificacao.TabIndex = 12;
         this.lblIdentificacao.Text = "IDENTIFICACAO";
         // 
         // grpTipoPessoa
         // 
         this.grpTipoPessoa.Controls.Add(this.rdbPessoaJuridica);
         this.grpTipoPessoa.Controls.Add(this.rdbPessoaFisica);
         this.grpTipoPessoa.Location = new System.Drawing.Point(25, 33);
         this.grpTipoPessoa.Name = "grpTipoPessoa";
         this.grpTipoPessoa.Size = new System.Drawing.Size(515, 45);
         this.grpTipoPessoa.TabIndex = 0;
         this.grpTipoPessoa.TabStop = false;
         this.grpTipoPessoa.Text = "TIPO_PESSOA";
         // 
         // rdbPessoaJuridica
         // 
         this.rdbPessoaJuridica.AutoSize = true;
         this.rdbPessoaJuridica.Location = new System.Drawing.Point(277, 21);
         this.rdbPessoaJuridica.Name = "rdbPessoaJuridica";
         this.rdbPessoaJuridica.Size = new System.Drawing.Size(119, 15);
         this.rdbPessoaJuridica.TabIndex = 1;
         this.rdbPessoaJuridica.Text = "PESSOA_JURIDICA";
         this.rdbPessoaJuridica.UseSelectable = true;
         this.rdbPessoaJuridica.CheckedChanged += new System.EventHandler(this.rdbPessoaJuridica_CheckedChanged);
         // 
         // rdbPessoaFisica
         // 
         this.rdbPessoaFisica.AutoSize = true;
         this.rdbPessoaFisica.Checked = true;
         this.rdbPessoaFisica.Location = new System.Drawing.Point(9, 21);
         this.rdbPessoaFisica.Name = "rdbPessoaFisica";
         this.rdbPessoaFisica.Size = new System.Drawing.Size(104, 15);
         this.rdbPessoaFisica.TabIndex = 0;
         this.rdbPessoaFisica.TabStop = true;
         this.rdbPessoaFisica.Text = "PESSOA_FISICA";
         this.rdbPessoaFisica.UseSelectable = true;
         this.rdbPessoaFisica.CheckedChanged += new System.EventHandler(this.rdbPessoaFisica_CheckedChanged);
         // 
         // btnSalvar
         // 
         this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
         this.btnSalvar.ForeColor = System.Drawing.Color.White;
         this.btnSalvar.Location = new System.Drawing.Point(22, 714);
         this.btnSalvar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 4);
         this.btnSalvar.Name = "btnSalvar";
         this.btnSalvar.Size = new System.Drawing.Size(105, 23);
         this.btnSalvar.TabIndex = 8;
         this.btnSalvar.Text = "SALVAR";
         this.btnSalvar.UseCustomBackColor = true;
         this.btnSalvar.UseCustomForeColor = true;
         this.btnSalvar.UseSelectable = true;
         this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
         // 
         // btnPesquisar
         // 
         this.btnPesquisar.BackColor = System.Drawing.Color.SteelBlue;
         this.btnPesquisar.ForeColor = System.Drawing.Color.White;
         this.btnPesquisar.Location = new System.Drawing.Point(191, 714);
         this.btnPesquisar.Name = "btnPesquisar";
         this.btnPesquisar.Size = new System.Drawing.Size(105, 23);
         this.btnPesquisar.TabIndex = 10;
         this.btnPesquisar.Text = "PESQUISAR";
         this.btnPesquisar.UseCustomBackColor = true;
         this.btnPesquisar.UseCustomForeColor = true;
         this.btnPesquisar.UseSelectable = true;
         this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
         // 
         // btnSelecionar
         // 
         this.btnSelecionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnSelecionar.BackColor = System.Drawing.Color.SteelBlue;
         this.btnSelecionar.ForeColor = System.Drawing.Color.White;
         this.btnSelecionar.Location = new System.Drawing.Point(360, 1563);
         this.btnSelecionar.Name = "btnSelecionar";
         this.btnSelecionar.Size = new System.Drawing.Size(105, 23);
         this.btnSelecionar.TabIndex = 11;
         this.btnSelecionar.Text = "SELECIONAR";
         this.btnSelecionar.UseCustomBackColor = true;
         this.btnSelecionar.UseCustomForeColor = true;
         this.btnSelecionar.UseSelectable = true;
         this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
         // 
         // mtxtDtNascimento
         // 
         this.mtxtDtNascimento.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mtxtDtNascimento.Location = new System.Drawing.Point(25, 161);
         this.mtxtDtNascimento.Mask = "00/00/0000";
         this.mtxtDtNascimento.Name = "mtxtDtNascimento";
         this.mtxtDtNascimento.Size = new System.Drawing.Size(90, 22);
         this.mtxtDtNascimento.TabIndex = 2;
         this.mtxtDtNascimento.ValidatingType = typeof(System.DateTime);
         // 
         // mlblDtNascimento
         // 
         this.mlblDtNascimento.AutoSize = true;
         this.mlblDtNascimento.Location = new System.Drawing.Point(25, 143);
         this.mlblDtNascimento.Name = "mlblDtNascimento";
         this.mlblDtNascimento.Size = new System.Drawing.Size(112, 15);
         this.mlblDtNascimento.TabIndex = 7;
         this.mlblDtNascimento.Text = "DATA_NASCIMENTO";
         // 
         // txtProfissao
         // 
         this.txtProfissao.CustomButton.Image = null;
         this.txtProfissao.CustomButton.Location = new System.Drawing.Point(355, 2);
         this.txtProfissao.CustomButton.Name = "";
         this.txtProfissao.CustomButton.Size = new System.Drawing.Size(15, 15);
         this.txtProfissao.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
         this.txtProfissao.CustomButton.TabIndex = 1;
         this.txtProfissao.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
         this.txtProfissao.CustomButton.UseSelectable = true;
         this.txtProfissao.CustomButton.Visible = false;
         this.txtProfissao.Lines = new string[0];
         this.txtProfissao.Location = new System.Drawing.Point(168, 161);
         this.txtProfissao.MaxLength = 32767;
         this.txtProfissao.Name = "txtProfissao";
         this.txtProfissao.PasswordChar = '\0';
         this.txtProfissao.ScrollBars = System.Windows.Forms.ScrollBars.None;
         this.txtProfissao.SelectedText = "";
         this.txtProfissao.SelectionLength = 0;
         this.txtProfissao.SelectionStart = 0;
         this.txtProfissao.ShortcutsEnabled = true;
         this.txtProfissao.Size = new System.Drawing.Size(373, 20);
         this.txtProfissao.TabIndex = 3;
         this.txtProfissao.UseSelectable = true;
         this.txtProfissao.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
         this.txtProfissao.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
         // 
         // mlblProfissao
         // 
         this.mlblProfissao.AutoSize = true;
         this.mlblProfissao.Location = new System.Drawing.Point(168, 143);
         this.mlblProfissao.Name = "mlblProfissao";
         this.mlblProfissao.Size = new System.Drawing.Size(68, 15);
         this.mlblProfissao.TabIndex = 8;
         this.mlblProfissao.Text = "PROFISSAO";
         // 
         // grpCv
         // 
         this.grpCv.Controls.Add(this.txtExperienciaProfissional);
         this.grpCv.Location = new System.Drawing.Point(25, 189);
         this.grpCv.Name = "grpCv";
         this.grpCv.Size = new System.Drawing.Size(515, 70);
         this.grpCv.TabIndex = 4;
         this.grpCv.TabStop = false;
         this.grpCv.Tag = "17";
         this.grpCv.Text = "CURRICULO_MEMBRO";
         // 
         // txtExperienciaProfissional
         // 
         this.txtExperienciaProfissional.CustomButton.Image = null;
         this.txtExperienciaProfissional.CustomButton.Location = new System.Drawing.Point(455, 1);
         this.txtExperienciaProfissional.CustomButton.Name = "";
         this.txtExperienciaProfissional.CustomButton.Size = new System.Drawing.Size(47, 47);
         this.txtExperienciaProfissional.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
         this.txtExperienciaProfissional.CustomButton.TabIndex = 1;
         this.txtExperienciaProfissional.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
         this.txtExperienciaProfissional.CustomButton.UseSelectable = true;
         this.txtExperienciaProfissional.CustomButton.Visible = false;
         this.txtExperienciaProfissional.Lines = new string[0];
         this.txtExperienciaProfissional.Location = new System.Drawing.Point(6, 15);
         this.txtExperienciaProfissional.MaxLength = 4000;
         this.txtExperienciaProfissional.Multiline = true;
         this.txtExperienciaProfissional.Name = "txtExperienciaProfissional";
         this.txtExperienciaProfissional.PasswordChar = '\0';
         this.txtExperienciaProfissional.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.txtExperienciaProfissional.SelectedText = "";
         this.txtExperienciaProfissional.SelectionLength = 0;
         this.txtExperienciaProfissional.SelectionStart = 0;
         this.txtExperienciaProfissional.ShortcutsEnabled = true;
         this.txtExperienciaProfissional.Size = new System.Drawing.Size(503, 49);
         this.txtExperienciaProfissional.TabIndex = 0;
         this.txtExperienciaProfissional.UseSelectable = true;
         this.txtExperienciaProfissional.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
         this.txtExperienciaProfissional.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.gridCondenacao);
         this.groupBox1.Controls.Add(this.txtDscCondenacao);
         this.groupBox1.Controls.Add(this.lblDescricaoCondenacao);
         this.groupBox1.Controls.Add(this.cmbCondenacao);
         this.groupBox1.Controls.Add(this.lblTipoCondenacao);
         this.groupBox1.Location = new System.Drawing.Point(25, 265);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(516, 256);
         this.groupBox1.TabIndex = 5;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Eventuais Condenações";
         // 
         // gridCondenacao
         // 
         this.gridCondenacao.BackColor = System.Drawing.Color.Transparent;
         this.gridCondenacao.DataGridDataSource = null;
         this.gridCondenacao.EstaCarregando = false;
         this.gridCondenacao.Location = new System.Drawing.Point(7, 94);
         this.gridCondenacao.MensagemErro = "CERTEZA_EXCLUIR";
         this.gridCondenacao.Name = "gridCondenacao";
         this.gridCondenacao.Size = new System.Drawing.Size(503, 156);
         this.gridCondenacao.TabIndex = 4;
         this.gridCondenacao.TituloMensagemErro = "EXCLUIR_ITEM";
         this.gridCondenacao.UseSelectable = true;
         // 
         // txtDscCondenacao
         // 
         this.txtDscCondenacao.Location = new System.Drawing.Point(218, 63);
         this.txtDscCondenacao.MaxLength = 1000;
         this.txtDscCondenacao.Multiline = true;
         this.txtDscCondenacao.Name = "txtDscCondenacao";
         this.txtDscCondenacao.Size = new System.Drawing.Size(291, 25);
         this.txtDscCondenacao.TabIndex = 1;
         // 
         // lblDescricaoCondenacao
         // 
         this.lblDescricaoCondenacao.AutoSize = true;
         this.lblDescricaoCondenacao.Location = new System.Drawing.Point(219, 47);
         this.lblDescricaoCondenacao.Name = "lblDescricaoCondenacao";
         this.lblDescricaoCondenacao.Size = new System.Drawing.Size(140, 13);
         this.lblDescricaoCondenacao.TabIndex = 2;
         this.lblDescricaoCondenacao.Text = "Descrição da Condenação";
         // 
         // cmbCondenacao
         // 
         this.cmbCondenacao.FormattingEnabled = true;
         this.cmbCondenacao.ItemHeight = 19;
         this.cmbCondenacao.Location = new System.Drawing.Point(6, 63);
         this.cmbCondenacao.Name = "cmbCondenacao";
         this.cmbCondenacao.Size = new System.Drawing.Size(196, 25);
         this.cmbCondenacao.TabIndex = 0;
         this.cmbCondenacao.UseSelectable = true;
         // 
         // lblTipoCondenacao
         // 
         this.lblTipoCondenacao.AutoSize = true;
         this.lblTipoCondenacao.Location = new System.Drawing.Point(6, 47);
         this.lblTipoCondenacao.Name = "lblTipoCondenacao";
         this.lblTipoCondenacao.Size = new System.Drawing.Size(113, 13);
         this.lblTipoCondenacao.TabIndex = 0;
         this.lblTipoCondenacao.Text = "Tipo de Condenação";
         // 
         // dgvPessoas
         // 
         this.dgvPessoas.BackColor = System.Drawing.Color.Transparent;
         this.dgvPessoas.DataGridDataSource = null;
         this.dgvPessoas.EstaCarregando = false;
         this.dgvPessoas.Location = new System.Drawing.Point(25, 527);
         this.dgvPessoas.MaximumSize = new System.Drawing.Size(602, 0);
         this.dgvPessoas.MensagemErro = "CERTEZA_EXCLUIR";
         this.dgvPessoas.MinimumSize = new System.Drawing.Size(602, 0);
         this.dgvPessoas.Name = "dgvPessoas";
         this.dgvPessoas.Size = new System.Drawing.Size(602, 181);
         this.dgvPessoas.TabIndex = 0;
         this.dgvPessoas.TituloMensagemErro = "EXCLUIR_ITEM";
         this.dgvPessoas.UseSelectable = true;
         // 
         // panelNomeCpfCnpj
         // 
         this.panelNomeCpfCnpj.Controls.Add(this.txtNome);
         this.panelNomeCpfCnpj.Controls.Add(this.lblIdentificacao);
         this.panelNomeCpfCnpj.Controls.Add(this.mtxtCnpj);
         this.panelNomeCpfCnpj.Controls.Add(this.mtxtCpf);
         this.panelNomeCpfCnpj.Controls.Add(this.lblNome);
         this.panelNomeCpfCnpj.Location = new System.Drawing.Point(22, 84);
         this.panelNomeCpfCnpj.Name = "panelNomeCpfCnpj";
         this.panelNomeCpfCnpj.Size = new System.Drawing.Size(519, 47);
         this.panelNomeCpfCnpj.TabIndex = 1;
         // 
         // txtNome
         // 
         this.txtNome.BackColor = System.Drawing.Color.Transparent;
         this.txtNome.ColunasAutoComplete = null;
         this.txtNome.ConfiguracaoColunasAutoComplete = null;
         this.txtNome.DataSourceAutoComplete = null;
         this.txtNome.ExibeCabecalhoAutoComplete = true;
         this.txtNome.IndexAutoComplete = 0;
         this.txtNome.Location = new System.Drawing.Point(3, 24);
         this.txtNome.MaxLength = 100;
         this.txtNome.Name = "txtNome";
         this.txtNome.Size = new System.Drawing.Size(301, 20);
         this.txtNome.TabIndex = 0;
         this.txtNome.TamanhoMaximoAutoComplete = 100;
         this.txtNome.TitulosCabecalhoAutoComplete = null;
         this.txtNome.AutoCompleteSelecionado += new System.EventHandler(this.txtNome_AutoCompleteSelecionado);
         this.txtNome.Leave += new System.EventHandler(this.txtNome_Leave);
         // 
         // FormularioCadastroPessoa
         // 
         this.Caption = "CADASTRO_PESSOA";
         this.ClientSize = new System.Drawing.Size(644, 715);
         this.Controls.Add(this.panelNomeCpfCnpj);
         this.Controls.Add(this.btnSalvar);
         this.Controls.Add(this.btnPesquisar);
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this.btnSelecionar);
         this.Controls.Add(this.dgvPessoas);
         this.Controls.Add(this.grpCv);
         this.Controls.Add(this.mlblProfissao);
         this.Controls.Add(this.txtProfissao);
         this.Controls.Add(this.mlblDtNascimento);
         this.Controls.Add(this.mtxtDtNascimento);
         this.Controls.Add(this.grpTipoPessoa);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormularioCadastroPessoa";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Load += new System.EventHandler(this.FormularioCadastroPessoa_Load);
         this.Shown += new System.EventHandler(this.FormularioCadastroPessoa_Shown);
         ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
         this.grpTipoPessoa.ResumeLayout(false);
         this.grpTipoPessoa.PerformLayout();
         this.grpCv.ResumeLayout(false);
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.panelNomeCpfCnpj.ResumeLayout(false);
         this.panelNomeCpfCnpj.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
