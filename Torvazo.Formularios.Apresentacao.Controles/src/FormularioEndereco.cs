using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Lista de endereços com o editor de endereço: o grid mostra os endereços de ListaEnderecos,
    /// um clique leva o endereço para os campos, e os botões Incluir, Alterar, Excluir e Limpar
    /// alteram a lista. Salvar grava no endereço em edição o que foi digitado e entrega a lista
    /// pelo evento RecuperarEnderecos.
    /// </summary>
    public partial class FormularioEndereco : FormularioEnderecoUnico
    {
        #region Atributos

        private IList<Endereco> _listaEnderecos = new List<Endereco>();

        /// <summary>
        /// Posição na lista do endereço que está nos campos; -1 é um endereço novo.
        /// </summary>
        private int _indiceEdicao = -1;

        #endregion

        #region Construtor

        public FormularioEndereco()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Disparado por Salvar; o sender é a lista de endereços (List&lt;Endereco&gt;).
        /// </summary>
        public event EventHandler RecuperarEnderecos;

        #endregion

        #region Propriedades

        /// <summary>
        /// Endereços exibidos e alterados pelo controle.
        /// </summary>
        public IList<Endereco> ListaEnderecos
        {
            get { return _listaEnderecos; }
            set { _listaEnderecos = value ?? new List<Endereco>(); }
        }

        #endregion

        #region Métodos públicos

        public override void CarregarInformacoes()
        {
            // As Tags dos botões antes do carregamento, que as tira com as dos rótulos conforme o TipoDocumento.
            btnIncluir.Tag = TituloIncluir;
            btnAlterar.Tag = TituloAlterar;
            btnExcluir.Tag = TituloExcluir;
            btnLimpar.Tag = TituloLimpar;
            base.CarregarInformacoes();
            ReceberEnderecos();
        }

        /// <summary>
        /// Mostra no grid os endereços de ListaEnderecos e leva o primeiro para os campos.
        /// </summary>
        public void ReceberEnderecos()
        {
            AtualizarGrid();
            if (_listaEnderecos.Count > 0)
            {
                _indiceEdicao = 0;
                AtribuirEndereco(_listaEnderecos[0]);
            }
            else
            {
                _indiceEdicao = -1;
                AtribuirEndereco(null);
            }
        }

        public void CarregarEnderecos()
        {
            ReceberEnderecos();
        }

        /// <summary>
        /// Retorna uma cópia da lista de endereços.
        /// </summary>
        public List<Endereco> RetornarListaEnderecos()
        {
            return new List<Endereco>(_listaEnderecos);
        }

        /// <summary>
        /// Grava na lista o endereço digitado (quando há algum campo preenchido) e entrega a lista
        /// em RecuperarEnderecos; depois disso não há alteração a salvar. Um campo inválido
        /// interrompe com a sua exceção.
        /// </summary>
        public void Salvar()
        {
            if (CamposPreenchidos())
            {
                Validar();
                GravarCampos();
            }

            if (RecuperarEnderecos != null)
            {
                RecuperarEnderecos(RetornarListaEnderecos(), EventArgs.Empty);
            }
            MarcarAlteracao(false);
        }

        /// <summary>
        /// Só valida quando há um endereço sendo digitado.
        /// </summary>
        public override void Validar()
        {
            if (CamposPreenchidos())
            {
                base.Validar();
            }
        }

        /// <summary>
        /// Retira da lista o endereço que está nos campos.
        /// </summary>
        public override void Excluir()
        {
            if (_indiceEdicao >= 0 && _indiceEdicao < _listaEnderecos.Count)
            {
                _listaEnderecos.RemoveAt(_indiceEdicao);
                _indiceEdicao = -1;
                AtualizarGrid();
                base.Excluir();
            }
        }

        /// <summary>
        /// Esvazia a lista e os campos.
        /// </summary>
        public override void LimpaEnderecos()
        {
            _listaEnderecos.Clear();
            _indiceEdicao = -1;
            AtualizarGrid();
            base.LimpaEnderecos();
        }

        /// <summary>
        /// Começa uma lista nova, com os campos vazios: o próximo endereço digitado é um endereço
        /// novo, e os da lista anterior ficam como estavam.
        /// </summary>
        public override void Limpar()
        {
            _listaEnderecos = new List<Endereco>();
            _indiceEdicao = -1;
            AtualizarGrid();
            base.Limpar();
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Passa os campos para o endereço em edição, ou para um novo no fim da lista.
        /// </summary>
        private void GravarCampos()
        {
            bool existente = _indiceEdicao >= 0 && _indiceEdicao < _listaEnderecos.Count;
            Endereco endereco = LerCampos(existente ? _listaEnderecos[_indiceEdicao] : null);
            if (existente)
            {
                _listaEnderecos[_indiceEdicao] = endereco;
            }
            else
            {
                _listaEnderecos.Add(endereco);
                _indiceEdicao = _listaEnderecos.Count - 1;
            }
            AtribuirEndereco(endereco);
            AtualizarGrid();
            MarcarAlteracao();
        }

        private void AtualizarGrid()
        {
            List<ExibeEnderecoEspelho> linhas = new List<ExibeEnderecoEspelho>();
            foreach (Endereco endereco in _listaEnderecos)
            {
                ExibeEnderecoEspelho linha = new ExibeEnderecoEspelho();
                linha.Logradouro = endereco.NomeLogradouro;
                linha.Complemento = endereco.TextoComplementoEndereco;
                linha.Cep = endereco.CodigoCep;
                linha.UF = endereco.SiglaUnidadeFederativa == null ? string.Empty : endereco.SiglaUnidadeFederativa.SiglaEstado;
                linha.Municipio = endereco.CodigoCidade == null ? string.Empty : endereco.CodigoCidade.NomeMunicipio;
                linha.Entidade = endereco;
                linhas.Add(linha);
            }
            dgvEnderecos.DataSource = linhas;
            if (dgvEnderecos.Columns["Entidade"] != null)
            {
                dgvEnderecos.Columns["Entidade"].Visible = false;
            }
        }

        #endregion

        #region Eventos dos botões

        /// <summary>
        /// Acrescenta à lista o endereço digitado, se todos os campos forem válidos (os inválidos
        /// ficam marcados).
        /// </summary>
        private void btnIncluir_Click(object sender, EventArgs e)
        {
            if (CamposValidos())
            {
                _indiceEdicao = -1;
                GravarCampos();
            }
        }

        /// <summary>
        /// Grava os campos no endereço escolhido no grid.
        /// </summary>
        private void btnAlterar_Click(object sender, EventArgs e)
        {
            if (_indiceEdicao >= 0 && CamposValidos())
            {
                GravarCampos();
            }
        }

        private bool CamposValidos()
        {
            try
            {
                base.Validar();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            if (_indiceEdicao >= 0
                && ExibirMensagens.PerguntaSimNao(this.ParentForm, LiteralTraduzida("EXCLUIR_ITEM").DescricaoLiteral, LiteralTraduzida("EXCLUIR_ENDERECO").DescricaoLiteral, false) == DialogResult.Yes)
            {
                Excluir();
            }
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            _indiceEdicao = -1;
            LimparCampos();
        }

        private void dgvEnderecos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _listaEnderecos.Count)
            {
                _indiceEdicao = e.RowIndex;
                AtribuirEndereco(_listaEnderecos[e.RowIndex]);
            }
        }

        #endregion
    }
}
