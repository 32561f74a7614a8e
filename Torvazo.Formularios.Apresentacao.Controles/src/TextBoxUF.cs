using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Apresentacao.Controles
{
    public partial class TextBoxUF : UserControl, ITextBoxCustomizado
    {

        #region Atributos

        private List<Estado> _listaEstados;
        private bool _cadastramentoHabilitado = false;

        #endregion

        #region Propriedades

        /// <summary>
        /// This is hidden from the designer grid and is set from code at run time.
        /// </summary>
        [Browsable(false)]
        public List<Estado> ListaEstados
        {
            get { return _listaEstados; }
            set { _listaEstados = value; }
        }

        [Browsable(false)]
        public bool CadastramentoHabilitado
        {
            get { return _cadastramentoHabilitado; }
            set { _cadastramentoHabilitado = value; }
        }

        private Estado _valor;

        [Browsable(false)]
        public Estado Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        private bool _novoEstado = false;

        /// <summary>
        /// This is set only by txtUF_Leave.
        /// </summary>
        public bool NovoEstado
        {
            get { return _novoEstado; }

        }

        [Category("Text")]
        public string LiteralUF
        {
            set { lblUF.Text = value; }
            get { return lblUF.Text; }
        }


        [Category("Text")]
        public string LiteralNomeUF
        {
            set { lblOutroUf.Text = value; }
            get { return lblOutroUf.Text; }
        }
        #endregion

        #region Eventos

        public event System.EventHandler OnEstadoNaoEncontrado;
        public event System.EventHandler OnNovoEstadoCadastrado;

        #endregion

        #region Construtor

        public TextBoxUF()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos


        /// <param name="estado"></param>
        public void SetValor(Estado estado)
        {
            // A null argument is ignored, leaving Valor and the text as they were.
            if (estado != null)
            {
                this.Valor = estado;
                txtUF.Text = estado.SiglaEstado;
            }
        }

        public void Limpar()
        {
            txtUF.Text = string.Empty;
            txtOutroUf.Text = string.Empty;
            Valor = null;
        }

        private void MostrarPainelNomeEstado()
        {
            // A fresh registration starts with an empty name box.
            MostrarPainelNomeEstado(string.Empty);
        }


        /// <param name="nomeEstado"></param>
        private void MostrarPainelNomeEstado(string nomeEstado)
        {
            pnlOutroEstado.Visible = true;
            txtOutroUf.Text = nomeEstado;
            txtOutroUf.Focus();
        }

        private void EsconderPainelNomeEstado()
        {
            pnlOutroEstado.Visible = false;
        }

        #endregion


        /// <summary>
        /// Evento LostFocus que executado ao perder o foco do controle TextBoxUF.
        /// Este evento será responsável por encontrar qual estado corresponde a sigla informada. 
        /// Caso não seja encontrado, o evento OnEstadoNaoEncontrado será disparado, e em seu retorno 
        /// haverá a possibilidade de exibir algum alert informando que a sigla deve ser corrigida.
        /// Caso a propriedade CadastramentoHabilitado esteja true o evento OnEstadoNaoEncontrado será 
        /// chamado porém em seu retorno a classe tentará cadastrar o novo estado caso ele não exista. 
        /// Ao retornar do evento OnEstadoNaoEncontrado caso o estado cadastrado seja um novo estado 
        /// será disparado o evento OnNovoEstadoCadastrado onde haverá a possibilidade da apresentação 
        /// do nome do novo estado cadastrado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUF_Leave(object sender, System.EventArgs e)
        {
            // Lookup runs only with a list and non-blank text. Otherwise Valor keeps whatever it
            // held before.
            if (ListaEstados != null && !string.IsNullOrEmpty(txtUF.Text.Trim()))
            {

                //Busca estado
                this.Valor = this.ListaEstados.Find(item => item.SiglaEstado.ToUpper() == txtUF.Text.ToUpper());
                
                // Se não encontrou o estado dispara o evento de estado não encontrado

                if (this.Valor == null)
                {
                    // dispara o evento
                    if (this.OnEstadoNaoEncontrado != null)
                    {
                        // This is raised before any registration, so handlers see Valor as null
                        // and NovoEstado unchanged.
                        this.OnEstadoNaoEncontrado(this, EventArgs.Empty);
                    }

                    // Se habilitou o cadastramento do estado cadastra
                    if (CadastramentoHabilitado)
                    {
                        _novoEstado = true;
                        this.Valor = new Estado();
                        // A new state gets a negative code so it is told apart from registered
                        // ones, which the else branch below treats as codes above zero. For
                        // example, a list of 27 states gives -28. Because the state is then added,
                        // the next new one gets -29.
                        this.Valor.CodigoEstado = (this.ListaEstados.Count + 1) * -1;
                        this.Valor.IndicadorUtilizacaoTabelaAuxiliar = true;
                        // The code is upper-cased before it is copied, so the stored code and the
                        // shown text match.
                        txtUF.Text = txtUF.Text.ToUpper();
                        this.Valor.SiglaEstado = txtUF.Text;
                        // The state is added to the list the caller supplied. On a later Leave
                        // with the same code, Find returns it and the else branch reopens the
                        // panel with its saved name.
                        this.ListaEstados.Add(this.Valor);

                        if (this.OnNovoEstadoCadastrado != null)
                            this.OnNovoEstadoCadastrado(this, EventArgs.Empty);

                        // The panel opens after OnNovoEstadoCadastrado, and focus moves to the
                        // name box.
                        this.MostrarPainelNomeEstado();
                    }
                }
                else
                {
                    // Verifica se o estado nao é novo... como a verificao de novos estados retorna uma lista nova com os estados, 
                    // atualiza o texto do combo pra mais cima (pra ter certeza que esta com todos os estados)
                    if (this.Valor.CodigoEstado > 0)
                    {
                        // Only registered states have their text normalised and NovoEstado
                        // cleared. For a state added here, NovoEstado stays true.
                        txtUF.Text = Valor.SiglaEstado.ToUpper();
                        _novoEstado = false;
                    }
                    else
                    {
                        // A state added earlier reopens the panel showing the name typed for it.
                        this.MostrarPainelNomeEstado(this.Valor.NomeEstado);
                    }

                }
            }

        }

        private void txtUF_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The panel is shown only after Valor holds a state, and this copies the typed name into
        /// it.
        /// </summary>
        private void txtOutroUf_Leave(object sender, EventArgs e)
        {
            // Preenche o valor da combo com o nome do estado 
            this.Valor.NomeEstado = txtOutroUf.Text;

            this.EsconderPainelNomeEstado();
        }

        private void TextBoxUF_Enter(object sender, EventArgs e)
        {
            try
            {
                // Foca no textbox de UF
                txtUF.Focus();
            }
            catch { }
        }

        private void txtOutroUf_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape only hide the panel; the name is copied in txtOutroUf_Leave.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                this.EsconderPainelNomeEstado();
            }

        }

        #region ITextBoxCustomizado Members

        public event EventHandler AutoCompleteSelecionado;

        public int[] ColunasAutoComplete
        {
            get { return txtUF.ColunasAutoComplete; }
            set { txtUF.ColunasAutoComplete = value; }
        }

        public Dictionary<string, string> ConfiguracaoColunasAutoComplete
        {
            get { return txtUF.ConfiguracaoColunasAutoComplete; }
            set { txtUF.ConfiguracaoColunasAutoComplete = value; }
        }

        public object DataSourceAutoComplete
        {
            get { return txtUF.DataSourceAutoComplete; }
            set { txtUF.DataSourceAutoComplete = value; }
        }

        public bool ExibeCabecalhoAutoComplete
        {
            get { return txtUF.ExibeCabecalhoAutoComplete; }
            set { txtUF.ExibeCabecalhoAutoComplete = value; }
        }

        public int IndexAutoComplete
        {
            get { return txtUF.IndexAutoComplete; }
            set { txtUF.IndexAutoComplete = value; }
        }

        public new event EventHandler KeyUp;

        public int MaxLength
        {
            get { return txtUF.MaxLength; }
            set { txtUF.MaxLength = value; }
        }

        public int TamanhoMaximoAutoComplete
        {
            get { return txtUF.TamanhoMaximoAutoComplete; }
            set { txtUF.TamanhoMaximoAutoComplete = value; }
        }

        public string[] TitulosCabecalhoAutoComplete
        {
            get { return txtUF.TitulosCabecalhoAutoComplete; }
            set { txtUF.TitulosCabecalhoAutoComplete = value; }
        }

        /// <summary>
        /// This hides UserControl.Text; the value lives in txtUF.
        /// </summary>
        public new string Text
        {
            get { return txtUF.Text; }
            set { txtUF.Text = value; }
        }

        event EventHandler ITextBoxCustomizado.TextChanged
        {
            add
            {
                // Handlers attach to txtUF's TextChanged, where the text is typed.
                txtUF.TextChanged += value;
            }
            remove
            {
                txtUF.TextChanged -= value;
            }
        }

        #endregion
    }
}
