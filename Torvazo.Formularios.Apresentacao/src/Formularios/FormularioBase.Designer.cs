using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Collections;
using System.Collections.Generic;
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Drawing;
using MetroFramework.Fonts;
using MetroFramework.Native;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public class FormularioBase : System.Windows.Forms.Form
	{
        #region: variaveis
        private static Torvazo.Formularios.Entidades.VersaoLiteral _versaoLiteralAtual; 
        private System.ComponentModel.IContainer components;
        #endregion
        #region: construtores
        public FormularioBase()
        {
            InitializeComponent();
        }
        #endregion
        #region: propriedades
        public string Caption { get; set; }
        /// <summary>
        /// Responsável por guardar o código NORROVIO da Empresa do Documento selecionado.
        /// </summary>
        public string CodigoNORROVIO { get; set; }
        public static Torvazo.Formularios.Entidades.VersaoLiteral VersaoLiteralAtual
        {
            get
            {
                Torvazo.Formularios.Gerenciador.LiteralGerenciador literalGerenciador = new Gerenciador.LiteralGerenciador();
                Torvazo.Formularios.Entidades.VersaoLiteral versaoLiteral = new Torvazo.Formularios.Entidades.VersaoLiteral();
                if (FormularioBase.DocumentoSelecionadoBase == null || FormularioBase.DocumentoSelecionadoBase.NumeroSequencialDocumento == 0)
                {
                    versaoLiteral = literalGerenciador.RetornarVersaoLiteralAtual();
                    if (versaoLiteral == null)
                    {
                        FormularioBase._versaoLiteralAtual = new Entidades.VersaoLiteral();
                    }
                    else
                    {
                        FormularioBase._versaoLiteralAtual = versaoLiteral;
                    }
                }
                else
                {
                    FormularioBase._versaoLiteralAtual = FormularioBase.DocumentoSelecionadoBase.VersaoLiteral;
                }
                return FormularioBase._versaoLiteralAtual;
            }
        }
        #endregion
        #region Eventos
        public void FormularioBase_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Função Responsável por exibir o Formulario.
        /// </summary>
        public void FormularioBase_Shown(object sender, EventArgs e)
        {
            if (this.MdiParent != null)
            {
                ((Torvazo.Formularios.Apresentacao.Formularios.FormularioMdi)this.MdiParent).VerificarToolStripProgressBar();
            }
            // Chama a funcao somente pra fechar os formularios
            else
            {
                if (FecharFormulario == true)
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Ao clicar em um item do menu, é executada esta função para atualizar o documento selecionado, caso necessário.
        /// </summary>
        public virtual void AtualizarDocumentoSelecionado(string nomeformulario)
        {
        }

        /// <summary>
        /// Mono's Form calls this when it closes and so raises Validated on every child, hidden ones too, which marks a
        /// screen just saved as changed (Windows does not); the program itself never calls it.
        /// </summary>
        public override bool ValidateChildren()
        {
            return true;
        }
        #endregion
        #region: métodos
        /// <summary>
        /// Método que Verifica se a aplicação está conectada ao banco de dados.
        /// </summary>
        /// <returns>retorna true caso esteja conectado e false caso ocorra algum erro.</returns>
        public static bool TestarConexao()
        {

            //cria novo objeto de negócios para teste de conexão
            Torvazo.Formularios.Negocios.TesteConexaoNegocios testeNegocios = new Negocios.TesteConexaoNegocios();
            //executa teste de conexão
            string erroConexao = testeNegocios.TestarConexao();
            while (!erroConexao.Trim().Equals(""))
            {
                // se ocorreu erro, exibe tela de configuração de conexão para que o usuário redefina o banco
                if (System.Windows.Forms.MessageBox.Show("Erro ao Conectar ao banco. Selecione outro Banco", "EmpresasNet", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (CarregarFormularioConfiguracao())
                    {
                        erroConexao = testeNegocios.TestarConexao();
                    }
                }
                // se o usuário cancelar a tela de configuração, retorna falso e não permite o acesso ao formulário principal da aplicação
                else
                {
                    return false;
                }

            }
            // conectou ao banco... retorna true
            return true;

        }
        /// <summary>
        /// Método responsável por carregar a tela de configuração quando o usuário deseja trocar o banco
        /// </summary>
        /// <returns>retorna verdadeiro caso o usuário deseje tentar conexão após trocar as configurações e falso caso deseje cancelar a operação</returns>
        private static bool CarregarFormularioConfiguracao()
        {

            //cria uma instância do formulário de configurações
            string mensagem = string.Empty;
            Torvazo.Formularios.Apresentacao.Formularios.FormularioConfiguracoes formularioConfiguracao = new FormularioConfiguracoes();
            // Carrega o formulário de configuração para que o usuário edite as configurações de acesso ao banco

            if (formularioConfiguracao.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Busca a moeda definida no documento de acordo com seu número sequencial e retorna concatenada à escala definida.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <returns>Descrição da Moeda e sua Escala concatenados.</returns>
        public string EscalaMoeda(long numeroSequencialDocumento)
        {
            return EscalaMoeda(_documentoGerenciador.Selecionar(numeroSequencialDocumento));

        }
        /// <summary>
        /// Obtém a escala de moeda associada a um documento.
        /// </summary>
        /// <param name="documento">Documento para verificar o código da moeda e da escala.</param>
        /// <returns>Descrição/Plural da moeda concatenado com a escala.</returns>
        public string EscalaMoeda(Torvazo.Formularios.Entidades.Documento documento)
        {

            string escala = "";
            List<Torvazo.Formularios.Entidades.DetalheDominio> CollectionDetalheDominio = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
            CollectionDetalheDominio.AddRange(_documentoGerenciador.ListarMoedas());

            foreach (Torvazo.Formularios.Entidades.DetalheDominio detalheDominio in CollectionDetalheDominio)
            {
                // Busca o plural da moeda definida no campo Moeda do documento;
                if (documento.CodigoMoeda == detalheDominio.Dominio.CodigoOpcao)
                {
                    escala += detalheDominio.DescricaoPluralOpcaoDominio;
                }
            }


            if (escala.Trim().Length > 0)
            {
                CollectionDetalheDominio = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
                CollectionDetalheDominio.AddRange(_documentoGerenciador.ListarEscalasMoeda());

                foreach (Torvazo.Formularios.Entidades.DetalheDominio detalheDominio in CollectionDetalheDominio)
                {
                    // Busca a descrição da escala definida no campo Escala do documento;
                    if (documento.CodigoEscalaMoeda == detalheDominio.Dominio.CodigoOpcao && documento.CodigoEscalaMoeda != 1) //em reais nao exibe a escala
                    {
                        escala += " " + detalheDominio.DescricaoOpcaoDominio;
                    }
                }
            }

            // Verifica se possui algum descrição da moeda e escala;
            if (!String.IsNullOrEmpty(escala))
            {
                return "(" + escala.Trim() + ")";
            }

            return String.Empty;
        }
        /// <summary>
        /// Busca o tipo de quantidade definida no documento de acordo com seu número sequencial e retorna concatenada à escala definida.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <returns>Descrição/Plural de quantidade.</returns>
        public string EscalaQuantidade(long numeroSequencialDocumento)
        {
            return EscalaQuantidade(_documentoGerenciador.Selecionar(numeroSequencialDocumento));
        }
        /// <summary>
        /// Obtém a escala de quantidade associada a um documento.
        /// </summary>
        /// <param name="documento">Documento para verificar o código da quantidade.</param>
        /// <returns>Descrição/Plural da quantidade.</returns>
        public string EscalaQuantidade(Torvazo.Formularios.Entidades.Documento documento)
        {

            string escala = "";
            List<Torvazo.Formularios.Entidades.DetalheDominio> CollectionDetalheDominio = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
            CollectionDetalheDominio.AddRange(_documentoGerenciador.ListarEscalasQuantidade());

            foreach (Torvazo.Formularios.Entidades.DetalheDominio detalheDominio in CollectionDetalheDominio)
            {
                // Busca o plural da escala de quantidade definida no documento;
                if (documento.CodigoEscalaQuantidade == detalheDominio.Dominio.CodigoOpcao)
                {
                    escala = detalheDominio.DescricaoPluralOpcaoDominio;
                    break;
                }
            }

            // Verifica se possui alguma descrição da escala de quantidade;
            if (!String.IsNullOrEmpty(escala))
            {
                return "(" + escala.Trim() + ")";
            }

            return String.Empty;
        }

        /// <summary>
        /// Usado para recuperar o dado literal na linguagem cadastrada no sistema
        /// </summary>
        /// <param name="nomeLiteral">Nome da literal a ser traduzida</param>
        public Torvazo.Formularios.Entidades.Literal LiteralTraduzida(string nomeLiteral)
        {
            short numeroVersaoLiteral = VersaoLiteralAtual.NumeroVersaoLiteral;
            return this.LiteralTraduzida(nomeLiteral, numeroVersaoLiteral);
            

        }
        /// <summary>
        /// Usado para recuperar o dado literal na linguagem cadastrada no sistema
        /// </summary>
        /// <param name="nomeLiteral">Nome da literal a ser traduzida</param>
        public Torvazo.Formularios.Entidades.Literal LiteralTraduzida(string nomeLiteral, short numeroVersaoLiteral)
        {
            return _literalGerenciador.RetornarLiteral(Entidades.Idioma.IdiomaConfigurado, nomeLiteral, numeroVersaoLiteral);
        }


        /// <summary>
        /// Retorna uma List com as literais passadas como parâmetro
        /// </summary>
        public List<ControlePorLiteral> RetornarLiterais(List<ControlePorLiteral> literais)
        {
            short numeroVersaoLiteral = VersaoLiteralAtual.NumeroVersaoLiteral;

            return _literalGerenciador.RetornarLiterais(Entidades.Idioma.IdiomaConfigurado, literais, numeroVersaoLiteral);

        }


        #endregion
        #region: Métodos Específicos
        /// <summary>
        /// Método Responsável por Listar todos os TituloGrupoQuadroCampo com seus respectivos Literais e Campos com seus respectivos Literais na linguagem
        /// cadastrada no sistema
        /// </summary>
        /// <param name="codigoTipoDocumento">Tipo do Documento</param>
        /// <param name="numeroVersaoLiteral">Númerode Versão Literal</param>
        /// <param name="numeroVersaoGrupoQuadroCampo">Número de Versão GrupoQuadroCampo</param>
        public void ListarResources(int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo)
        {
            Torvazo.Formularios.Gerenciador.GrupoQuadroCampoGerenciador geregrupo = new Gerenciador.GrupoQuadroCampoGerenciador();
            this._listGrupoQuadroCampo = geregrupo.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, Entidades.Idioma.IdiomaConfigurado);
        }
        /// <summary>
        /// Listar o Conteudo de _listGrupoQuadroCampo para ser utilizado por outros formularios
        /// </summary>
        public void ListarResourcesAuxiliar(int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo)
        {
            Torvazo.Formularios.Gerenciador.GrupoQuadroCampoGerenciador geregrupo = new Gerenciador.GrupoQuadroCampoGerenciador();
            this._listGrupoQuadroCampoAuxiliar = geregrupo.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, Entidades.Idioma.IdiomaConfigurado);
        }
        /// <summary>
        /// Listar o Conteudo de _listGrupoQuadroCampo para ser utilizado por outros formularios
        /// </summary>
        public IList<Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo> RetornarListaAuxiliar()
        {
            return this._listGrupoQuadroCampoAuxiliar;
        } 

        /// <summary>
        /// Busca a entidade Resource de acordo com o Tag passado
        /// </summary>
        /// <param name="tagControle">tag para buscar um determinado grupo quadro campo</param>
        /// <returns>retorna o grupo quadro campo selecionado</returns>
        public Entidades.TituloGrupoQuadroCampo RetornarResource(string tagControle)
        {
            //verifica se a tag está de acordo com o padrão (não deve conter _ no final)
            if (tagControle.Substring(tagControle.Length - 1, 1) == "_")
            {
                tagControle = tagControle.Substring(0, tagControle.Length - 1);
            }

            Entidades.TituloGrupoQuadroCampo resource = new Gerenciador.GrupoQuadroCampoGerenciador().SelecionaResource(tagControle, this._listGrupoQuadroCampo);
            
            return resource;
        }
        /// <summary>
        /// Busca a entidade Resource de acordo com o Tag passado
        /// </summary>
        /// <param name="tagControle">tag para buscar um determinado grupo quadro campo</param>
        /// <returns>retorna o grupo quadro campo selecionado</returns>
        public Entidades.TituloGrupoQuadroCampo RetornarResourceAuxiliar(string tagControle)
        {
            Entidades.TituloGrupoQuadroCampo resource = new Gerenciador.GrupoQuadroCampoGerenciador().SelecionaResource(tagControle, this._listGrupoQuadroCampoAuxiliar);
            return resource;
        }

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormularioBase));
			this.ProvedorErro = new System.Windows.Forms.ErrorProvider(this.components);
			this.ControleToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.metroStyleManager1 = new MetroFramework.Components.MetroStyleManager(this.components);
			this.metroStyleExtender1 = new MetroFramework.Components.MetroStyleExtender(this.components);
			this.metroToolTip1 = new MetroFramework.Components.MetroToolTip();
			((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ProvedorErro
			// 
			// BlinkRate is left at its default: Mono's ErrorProvider.SetError hands it to a Timer, which refuses 0; NeverBlink keeps the icon still.
			this.ProvedorErro.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.ProvedorErro.ContainerControl = this;
			// 
			// metroStyleManager1
			// 
			this.metroStyleManager1.Owner = null;
			// 
			// metroToolTip1
			// 
			this.metroToolTip1.Style = MetroFramework.MetroColorStyle.Blue;
			this.metroToolTip1.StyleManager = null;
			this.metroToolTip1.Theme = MetroFramework.MetroThemeStyle.Light;
			// 
			// metroStyleExtender1
			// 
			this.metroStyleExtender1.SetApplyMetroTheme(this, true);
			// 
			// FormularioBase
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (Icon)(resources.GetObject("$this.Icon"));
			this.Name = "FormularioBase";
			this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
			this.Load += new System.EventHandler(this.FormularioBase_Load);
			this.Shown += new System.EventHandler(this.FormularioBase_Shown);
			((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.metroStyleManager1)).EndInit();
			this.ResumeLayout(false);

		}

	    public System.Windows.Forms.ErrorProvider ProvedorErro;
	    public System.Windows.Forms.ToolTip ControleToolTip;
        
        #endregion

        #region: variáveis


        private System.Collections.Generic.IList<Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo> _listGrupoQuadroCampo;
        private Torvazo.Formularios.Gerenciador.LiteralGerenciador _literalGerenciador = new Gerenciador.LiteralGerenciador();
        private Torvazo.Formularios.Gerenciador.DocumentoGerenciador _documentoGerenciador = new Gerenciador.DocumentoGerenciador();
        private System.Collections.Generic.IList<Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo> _listGrupoQuadroCampoAuxiliar;
        private MetroFramework.Components.MetroStyleManager metroStyleManager1;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender1;


        /// <summary>
        /// Variavel estática responsàvel por armazenar o documento selecionado na execução da aplicação.
        /// </summary>
        public static Torvazo.Formularios.Entidades.Documento DocumentoSelecionadoBase;

        public bool FecharFormulario = false; // variavel para fechar automaticamente o formulário depois de abrir.
        private MetroFramework.Components.MetroToolTip metroToolTip1;
        #endregion

        #region: métodos
         internal  void PosicionarScroll()
        {
            base.AutoScrollPosition = new Point(0, 0);
        }

        internal  void PosicionarScroll(int x, int y)
        {
            base.AutoScrollPosition = new Point(x, y);
        }
        /// <summary>
        /// Faz a busca da literal no Resource de cada controle específico que é passado, literalizando-os.
        /// </summary>
        /// <param name="controle">Controle a ser traduzido.</param>
        internal void AtualizarLiteral(Control controle, bool toolTip, IList<Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo> lista, int codigoTipoDocumento)
        {
            //cria uma nova propriedade literal para realizar a busca do resource do controle atual
          Torvazo.Formularios.Gerenciador.GrupoQuadroCampoGerenciador gerencia = new Gerenciador.GrupoQuadroCampoGerenciador();
          Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo grupoQuadroCampo = new Torvazo.Formularios.Entidades.TituloGrupoQuadroCampo();
  
          if (controle.Tag != null && !String.IsNullOrEmpty(controle.Tag.ToString()))
          {             
              grupoQuadroCampo = gerencia.SelecionaResource(Torvazo.Formularios.Utilidades.Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);
              controle.Text = grupoQuadroCampo.TituloLiteral.DescricaoLiteral;
              if (toolTip)
              {
                  ControleToolTip.SetToolTip(controle, grupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
              }
          }
        }

        /// <summary>
        /// Seleciona item da combo baseado no código passado
        /// </summary>
        /// <param name="combo">Combo a ser setada</param>
        /// <param name="codigoOpcao">código da opção</param>
        /// <returns>void</returns>
        internal void SelecionarItemCombo(Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao combo, int codigoOpcao)
        {

            // buscando os itens que serão trabalhados na combo
            List<Torvazo.Formularios.Entidades.DetalheDominio> itensCombo = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                // ignora caso tenha alguma string dentro da combo (ex:linha com existenciatabelarelacionada=false
                if (!(combo.Items[i] is string))
                    itensCombo.Add((Torvazo.Formularios.Entidades.DetalheDominio)combo.Items[i]);
            }

            try
            {
                // deve existir itens que valem a pena pesquisar
                if (itensCombo.Count > 0)
                {
                    // código menor que 1 é a opção vazia conforme padrão
                    if (codigoOpcao < 1)
                    {
                        // seleciona o primeiro item da combo que será sempre ("")
                        combo.SelectedIndex = 0;
                    }
                    else
                    // se o código for valido, então procura na combo
                    {
                        // buscando item case sensitive nos itens da combo
                        Torvazo.Formularios.Entidades.DetalheDominio itemSelecionado = itensCombo.Find(delegate(Torvazo.Formularios.Entidades.DetalheDominio d) { return d.Dominio.CodigoOpcao == codigoOpcao; });

                        // se não for acha na combo o item passado, seleciona o primeiro da combo que será ("")
                        if (itemSelecionado == null)
                        {
                            combo.SelectedIndex = 0;
                        }
                        // se foi encontrado o item na combo, então seta na combo o item selecionado
                        else
                        {
                            combo.SelectedItem = itemSelecionado;
                        }
                    }
                }
            }
            // ocorre em algum momento onde não consegue selecionar
            // pelo menos seleciono o primeiro :)
            catch (Exception)
            {
                // se tiver itens na combo, seta o primeiro
                if (itensCombo.Count > 0)
                {
                    combo.SelectedIndex = 0;
                }
            }

        }
     
        /// <summary>
        /// Seleciona item da combo baseado no código passado
        /// </summary>
        /// <param name="combo">Combo a ser setada</param>
        /// <param name="codigoOpcao">código da opção</param>
        internal void SelecionarItemCombo(System.Windows.Forms.ComboBox combo, int codigoOpcao)
        {

            // buscando os itens que serão trabalhados na combo
            List<Torvazo.Formularios.Entidades.DetalheDominio> itensCombo = new List<Torvazo.Formularios.Entidades.DetalheDominio>();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                itensCombo.Add((Torvazo.Formularios.Entidades.DetalheDominio)combo.Items[i]);
            }
            try
            {
                // código menor que 1 é a opção vazia conforme padrão
                if (codigoOpcao < 1)
                {
                    // seleciona o primeiro item da combo que será sempre ("")
                    if (combo.Items.Count > 0)
                        combo.SelectedIndex = 0;
                }
                else
                // se o código for valido, então procura na combo
                {
                    // buscando item case sensitive nos itens da combo
                    Torvazo.Formularios.Entidades.DetalheDominio itemSelecionado = itensCombo.Find(delegate(Torvazo.Formularios.Entidades.DetalheDominio d) { return d.Dominio.CodigoOpcao == codigoOpcao; });

                    // se não for acha na combo o item passado, seleciona o primeiro da combo que será ("")
                    if (itemSelecionado == null)
                    {
                        combo.SelectedIndex = 0;
                    }
                    // se foi encontrado o item na combo, então seta na combo o item selecionado
                    else
                    {
                        combo.SelectedItem = itemSelecionado;
                    }
                }
            }
            // ocorre em algum momento onde não consegue selecionar
            // pelo menos seleciono o primeiro :)
            catch (Exception)
            {
                // se tiver itens na combo, seta o primeiro
                if (combo.Items.Count > 0)
                    combo.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Solicita ao usuario salvametos de dados e retona o resultado a interface do utilizado (formulário filho)
        /// </summary>
        /// <returns>True indicando o usuario deseja salvar, False indicando o usuario não deseja salvar</returns>
        internal bool SalvarDadosCamposForaGrid()
        {
            DialogResult escolha = Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.PerguntaSimNao(this, "CAMPOS_NAO_SALVOS", "DADOS_CAMPOS_NAO_SALVOS", false);
            if (escolha == DialogResult.Yes)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Limpa os itens da combo
        /// </summary>
        /// <param name="combo">combo para ser limpa</param>
        internal void LimparCamposCombo(System.Windows.Forms.ComboBox combo)
        {
            combo.Items.Clear();
        }

        /// <summary>
        /// Limpa os itens da combo
        /// </summary>
        /// <param name="combo">combo para ser limpa</param>
        internal void LimparCamposCombo(Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao combo)
        {
            combo.Items.Clear();
        }

        /// <summary>
        /// Habilita ou Desabilita o Controle passado
        /// </summary>
        /// <param name="controle">controle para ser alterado</param>
        /// <param name="status">Indica o status (True Habilita / False Desabilita)</param>
        /// <returns>void</returns>
        internal void HabilitarControle(System.Windows.Forms.Control controle, bool status)
        {
            controle.Enabled = status;

        }
        /// <summary>
        /// Função Responsável por tratar Caso o campo numerico fique branco.
        /// </summary>
        /// <param name="txt">Componente TextBox</param>
        /// <param name="numero">Número Inteiro</param>
        internal  void RemoverNuloCampoNumerico(Torvazo.Formularios.Apresentacao.Controles.TextBoxNumerico txt, int numero)
        {
            if (string.IsNullOrEmpty(txt.Text))
                txt.Text = numero.ToString();
        }
        

        /// <summary>
        /// Função Responsável por tratar Caso o Campo Decimal fique branco
        /// </summary>
        /// <param name="txt">Componente TextBox</param>
        /// <param name="numero">Número Decimal</param>
        internal  void RemoverNuloCampoDecimal(Torvazo.Formularios.Apresentacao.Controles.TextBoxValor txt, double numero)
        {
            if (string.IsNullOrEmpty(txt.Text))
                txt.Text = numero.ToString();
        }
              

        /// <summary>
        /// Método responsável por desabilitar todos os campos depois da entrega do documento
        /// </summary>
        internal void DesabilitarCamposDocumentoEntregue(string NumeroProtocolo)
        {

            if (!string.IsNullOrEmpty(NumeroProtocolo))
            {
                // percorre cada controle da tela 
                foreach (System.Windows.Forms.Control controle in this.Controls)
                {
                    // para cada controle existente na tela passa novamente para a verficiação
                    DesabilitarCampos(controle);
                }
            }

        }


        /// <summary>
        /// Método responsável por desabilitar todos os campos depois da entrega do documento
        /// verifica se o controle é um grid, groupbox, splitcontainer ou panel e chamar novamente para desabilitar todos os campos dentro deles
        /// </summary>
        /// <param name="controle">passado um controle por vez para desabilitar os campos que possam estar dentro</param>
        internal void DesabilitarCampos(System.Windows.Forms.Control controle)
        {

            if (controle is Controles.GridViewCustomizado)
            {
                ((Controles.GridViewCustomizado)controle).DesabilitarBotoes(true);
            }
            else if (controle is GroupBox || controle is SplitContainer || controle is Panel || controle is TabControl || controle is Controles.FormularioEndereco)
            {
                // percorre cada controle da tela 
                foreach (System.Windows.Forms.Control outroControle in controle.Controls)
                {
                    // para cada controle existente na tela passa novamente para a verficiação
                    DesabilitarCampos(outroControle);
                }
            }
            else if (controle is TreeView)
            {
                //não desativa o treeview
            }
            else
            {
                // desabilitar controle
                controle.Enabled = false;
            }
        }

        internal void ControlScrollBar(bool sta)
        {
        }
        
        #endregion
	}
}
