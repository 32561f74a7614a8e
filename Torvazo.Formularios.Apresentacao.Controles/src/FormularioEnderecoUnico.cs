using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Editor de um endereço: sub-tipo (abas), logradouro, complemento, bairro, CEP, caixa postal,
    /// país, UF, município, telefone, fax, e-mail e contato. Cada campo é validado ao sair dele
    /// pelas regras do EnderecoGerenciador, com o erro ao lado do campo. O endereço editado é um
    /// objeto do mesmo tipo de ObjetoRetorno (EnderecoSede, EnderecoDepartamentoAcionista...).
    /// </summary>
    public partial class FormularioEnderecoUnico : UserControlBase
    {
        #region Atributos

        /// <summary>
        /// Código do Brasil na tabela de países; só endereços no Brasil têm CEP, UF e município
        /// obrigatórios.
        /// </summary>
        private const int CODIGO_PAIS_BRASIL = 31;

        private Endereco _endereco;
        private bool _houveAlteracao;
        private bool _exibeCampoContato = true;

        /// <summary>
        /// Ligado enquanto o controle preenche os campos, para que isso não conte como alteração.
        /// </summary>
        private bool _carregando;

        private IList<DetalheDominio> _subTipos = new List<DetalheDominio>();
        private DetalheDominio _tipoEnderecoDominio;

        private EnderecoGerenciador _enderecoGerenciador = new EnderecoGerenciador();

        #endregion

        #region Construtor

        public FormularioEnderecoUnico()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Disparado quando o usuário altera o endereço; o sender é o valor de isHouveAlteracao
        /// (bool).
        /// </summary>
        public event EventHandler HouveAlteracao;

        /// <summary>
        /// Pedido de fechamento da tela que hospeda o controle.
        /// </summary>
        public event EventHandler FecharFormulario;

        #endregion

        #region Propriedades

        /// <summary>
        /// Endereço em edição.
        /// </summary>
        public Endereco Endereco
        {
            get { return _endereco; }
            set { AtribuirEndereco(value); }
        }

        public string Idioma { get; set; }

        public short VersaoDominio { get; set; }

        public short VersaoDominioRecursivo { get; set; }

        /// <summary>
        /// Código do tipo de endereço (domínio TipoEndereco); seus sub-tipos são as abas.
        /// </summary>
        public short TipoEndereco { get; set; }

        /// <summary>
        /// Número sequencial do documento.
        /// </summary>
        public long Documento { get; set; }

        /// <summary>
        /// Um objeto do tipo de endereço que o controle deve devolver; os endereços novos são
        /// criados desse tipo.
        /// </summary>
        public object ObjetoRetorno { get; set; }

        /// <summary>
        /// Exibe o campo Contato.
        /// </summary>
        public bool ExibeCampoContato
        {
            get { return _exibeCampoContato; }
            set
            {
                _exibeCampoContato = value;
                txtContato.Visible = value;
                lblContato.Visible = value;
            }
        }

        public int TipoDocumento { get; set; }

        public int VersaoLiteral { get; set; }

        public int VersaoGrupoQuadroCampo { get; set; }

        /// <summary>
        /// Indica se o usuário alterou o endereço desde o último carregamento.
        /// </summary>
        public bool isHouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #region Títulos

        // Cada título é a ordem do campo no quadro (a tag da sua literal); fica no Tag do rótulo
        // ou botão correspondente.

        public string TituloTipoEndereco { get { return LerTag(lblTipoEndereco); } set { lblTipoEndereco.Tag = value; } }
        public string TituloLogradouro { get { return LerTag(lblLogradouro); } set { lblLogradouro.Tag = value; } }
        public string TituloComplemento { get { return LerTag(lblComplemento); } set { lblComplemento.Tag = value; } }
        public string TituloBairro { get { return LerTag(lblBairro); } set { lblBairro.Tag = value; } }
        public string TituloCEP { get { return LerTag(lblCep); } set { lblCep.Tag = value; } }
        public string TituloCaixaPostal { get { return LerTag(lblCaixaPostal); } set { lblCaixaPostal.Tag = value; } }
        public string TituloPais { get { return LerTag(lblPais); } set { lblPais.Tag = value; } }
        public string TituloUF { get { return LerTag(lblUF); } set { lblUF.Tag = value; } }
        public string TituloMunicipio { get { return LerTag(lblMunicipio); } set { lblMunicipio.Tag = value; } }
        public string TituloDDDTelefone { get { return LerTag(lblDDDTelefone); } set { lblDDDTelefone.Tag = value; } }
        public string TituloTelefone { get { return LerTag(lblTelefone); } set { lblTelefone.Tag = value; } }
        public string TituloDDDFax { get { return LerTag(lblDDDFax); } set { lblDDDFax.Tag = value; } }
        public string TituloFax { get { return LerTag(lblFax); } set { lblFax.Tag = value; } }
        public string TituloEmail { get { return LerTag(lblEmail); } set { lblEmail.Tag = value; } }
        public string TituloContato { get { return LerTag(lblContato); } set { lblContato.Tag = value; } }
        public string TituloIncluir { get; set; }
        public string TituloAlterar { get; set; }
        public string TituloExcluir { get; set; }
        public string TituloLimpar { get; set; }
        public string TituloEnderecos { get; set; }
        public string TituloEnderecosCadastrados { get; set; }

        private static string LerTag(Control controle)
        {
            return controle.Tag == null ? null : controle.Tag.ToString();
        }

        #endregion

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Carrega as listas (sub-tipos, países) e mostra o endereço atual. Chamar depois de
        /// atribuir as propriedades.
        /// </summary>
        public virtual void CarregarInformacoes()
        {
            _carregando = true;
            try
            {
                _tipoEnderecoDominio = null;
                foreach (DetalheDominio tipo in _enderecoGerenciador.ListarDominios(VersaoDominio, VersaoDominioRecursivo, TipoEndereco))
                {
                    if (_tipoEnderecoDominio == null || tipo.Dominio.CodigoOpcao == TipoEndereco)
                    {
                        _tipoEnderecoDominio = tipo;
                    }
                }

                _subTipos = _enderecoGerenciador.ListarSubDominios(VersaoDominio, VersaoDominioRecursivo, TipoEndereco);
                tabSubTipoEndereco.TabPages.Clear();
                foreach (DetalheDominio subTipo in _subTipos)
                {
                    tabSubTipoEndereco.TabPages.Add(new TabPage(subTipo.DescricaoOpcaoDominio));
                }
                tabSubTipoEndereco.Visible = _subTipos.Count > 0;
                lblTipoEndereco.Visible = _subTipos.Count > 0;

                cboPais.DataSource = new PaisGerenciador().ListaPais();
                cboPais.DisplayMember = "NomePais";

                // TipoDocumento 1: os títulos são campos do quadro de endereço do FCA, que as telas do FCA não traduzem
                // e para os quais o script não tem linhas. Uma tela de outro documento que passa esse tipo (o auditor
                // do FRE) traduz pela Tag os rótulos dos seus próprios campos: os do endereço ficam sem Tag e com as
                // suas legendas, como nos quadros de endereço do FCA.
                if (TipoDocumento == (int)Entidades.TipoDocumento.FormularioCadastral)
                {
                    foreach (Control controle in Controls)
                    {
                        if (controle is Label || controle is Button)
                        {
                            controle.Tag = null;
                        }
                    }
                }
            }
            finally
            {
                _carregando = false;
            }

            if (_endereco == null)
            {
                _endereco = NovoEndereco();
            }
            ExibirEndereco(_endereco);
        }

        /// <summary>
        /// Mostra o endereço informado nos campos; null começa um endereço novo.
        /// </summary>
        public void AtribuirEndereco(Endereco endereco)
        {
            _endereco = endereco ?? NovoEndereco();
            ExibirEndereco(_endereco);
        }

        /// <summary>
        /// Passa os campos para o endereço em edição, que passa a ser do tipo de ObjetoRetorno.
        /// </summary>
        public void IncluindoEndereco()
        {
            _endereco = LerCampos(_endereco);
        }

        /// <summary>
        /// Retorna o endereço em edição.
        /// </summary>
        public Endereco RetornarEndereco()
        {
            return _endereco;
        }

        /// <summary>
        /// Começa um endereço novo, com os campos vazios.
        /// </summary>
        public virtual void LimpaEnderecos()
        {
            _endereco = NovoEndereco();
            LimparCampos();
        }

        /// <summary>
        /// Esvazia os campos e tira as marcas de erro.
        /// </summary>
        public void LimparCampos()
        {
            ExibirEndereco(NovoEndereco());
        }

        public virtual void Limpar()
        {
            LimparCampos();
        }

        /// <summary>
        /// Descarta o endereço em edição.
        /// </summary>
        public virtual void Excluir()
        {
            _endereco = NovoEndereco();
            LimparCampos();
            MarcarAlteracao();
        }

        /// <summary>
        /// Valida todos os campos, quando algum foi preenchido (a tela vazia, como ao fechá-la sem
        /// digitar, não tem erro); lança a exceção do primeiro campo inválido, deixando a marca de
        /// erro em cada campo inválido.
        /// </summary>
        public virtual void Validar()
        {
            if (!CamposPreenchidos())
            {
                return;
            }
            Exception primeiroErro = null;
            foreach (Control campo in CamposValidados())
            {
                Exception erro = ValidarCampo(campo);
                if (primeiroErro == null)
                {
                    primeiroErro = erro;
                }
            }
            if (primeiroErro != null)
            {
                throw primeiroErro;
            }
        }

        #endregion

        #region Métodos protegidos

        /// <summary>
        /// Cria um endereço vazio do tipo de ObjetoRetorno.
        /// </summary>
        protected Endereco NovoEndereco()
        {
            if (ObjetoRetorno is Endereco)
            {
                return (Endereco)Activator.CreateInstance(ObjetoRetorno.GetType());
            }
            return new Endereco();
        }

        /// <summary>
        /// Indica se algum campo de texto foi preenchido.
        /// </summary>
        protected bool CamposPreenchidos()
        {
            foreach (Control campo in new Control[] { txtLogradouro, txtComplemento, txtBairro, mtxtCep, txtCaixaPostal,
                mtxtDDDTelefone, mtxtTelefone, mtxtDDDFax, mtxtFax, txtEmail, txtContato })
            {
                if (campo.Text.Trim().Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copia os campos para um endereço do tipo de ObjetoRetorno. O próprio endereço de origem
        /// é preenchido quando já é desse tipo; senão é criado outro, com o mesmo número sequencial.
        /// </summary>
        protected Endereco LerCampos(Endereco origem)
        {
            Endereco destino = origem;
            if (destino == null || (ObjetoRetorno != null && destino.GetType() != ObjetoRetorno.GetType()))
            {
                destino = NovoEndereco();
                if (origem != null)
                {
                    destino.NumeroSequencialEndereco = origem.NumeroSequencialEndereco;
                }
            }

            if (_tipoEnderecoDominio != null)
            {
                destino.TipoEndereco = _tipoEnderecoDominio;
            }
            if (tabSubTipoEndereco.SelectedIndex >= 0 && tabSubTipoEndereco.SelectedIndex < _subTipos.Count)
            {
                destino.SubTipoEndereco = _subTipos[tabSubTipoEndereco.SelectedIndex];
            }
            destino.NomeLogradouro = txtLogradouro.Text.Trim();
            destino.TextoComplementoEndereco = txtComplemento.Text.Trim();
            destino.NomeBairro = txtBairro.Text.Trim();
            destino.CodigoCep = mtxtCep.Text.Trim();
            destino.NumeroCaixaPostal = txtCaixaPostal.Text.Trim();
            destino.CodigoPais = cboPais.SelectedItem as Pais ?? new Pais();
            destino.SiglaUnidadeFederativa = cboUF.SelectedItem as Estado ?? new Estado();
            destino.CodigoCidade = cboMunicipio.SelectedItem as Municipio ?? new Municipio();
            destino.NumeroDddTelefone = mtxtDDDTelefone.Text.Trim();
            destino.NumeroTelefone = mtxtTelefone.Text.Trim();
            destino.NumeroDddFax = mtxtDDDFax.Text.Trim();
            destino.NumeroFax = mtxtFax.Text.Trim();
            destino.TextoEnderecoEmail = txtEmail.Text.Trim();
            destino.Contato = txtContato.Text.Trim();
            return destino;
        }

        /// <summary>
        /// Mostra um endereço nos campos, sem contar como alteração.
        /// </summary>
        protected void ExibirEndereco(Endereco endereco)
        {
            _carregando = true;
            try
            {
                for (int i = 0; i < _subTipos.Count; i++)
                {
                    if (endereco.SubTipoEndereco != null && endereco.SubTipoEndereco.Dominio != null
                        && _subTipos[i].Dominio.CodigoOpcao == endereco.SubTipoEndereco.Dominio.CodigoOpcao)
                    {
                        tabSubTipoEndereco.SelectedIndex = i;
                    }
                }
                txtLogradouro.Text = endereco.NomeLogradouro;
                txtComplemento.Text = endereco.TextoComplementoEndereco;
                txtBairro.Text = endereco.NomeBairro;
                mtxtCep.Text = endereco.CodigoCep;
                txtCaixaPostal.Text = endereco.NumeroCaixaPostal;
                SelecionarItem(cboPais, endereco.CodigoPais == null ? 0 : endereco.CodigoPais.CodigoPais, "CodigoPais");
                CarregarEstados();
                SelecionarItem(cboUF, endereco.SiglaUnidadeFederativa == null ? 0 : endereco.SiglaUnidadeFederativa.CodigoEstado, "CodigoEstado");
                CarregarMunicipios();
                SelecionarItem(cboMunicipio, endereco.CodigoCidade == null ? 0 : endereco.CodigoCidade.CodigoMunicipio, "CodigoMunicipio");
                mtxtDDDTelefone.Text = endereco.NumeroDddTelefone;
                mtxtTelefone.Text = endereco.NumeroTelefone;
                mtxtDDDFax.Text = endereco.NumeroDddFax;
                mtxtFax.Text = endereco.NumeroFax;
                txtEmail.Text = endereco.TextoEnderecoEmail;
                txtContato.Text = endereco.Contato;

                foreach (Control campo in CamposValidados())
                {
                    ProvedorErro.SetError(campo, string.Empty);
                }
            }
            finally
            {
                _carregando = false;
            }
        }

        /// <summary>
        /// Marca que o usuário alterou o endereço (false: que o endereço foi salvo) e avisa quem
        /// hospeda o controle.
        /// </summary>
        protected void MarcarAlteracao(bool houveAlteracao = true)
        {
            _houveAlteracao = houveAlteracao;
            if (HouveAlteracao != null)
            {
                HouveAlteracao(_houveAlteracao, EventArgs.Empty);
            }
        }

        #endregion

        #region Métodos privados

        private bool EnderecoNoBrasil
        {
            get
            {
                Pais pais = cboPais.SelectedItem as Pais;
                return pais != null && pais.CodigoPais == CODIGO_PAIS_BRASIL;
            }
        }

        private Control[] CamposValidados()
        {
            return new Control[] { txtLogradouro, txtComplemento, txtBairro, mtxtCep, txtCaixaPostal, cboPais, cboUF, cboMunicipio,
                mtxtDDDTelefone, mtxtTelefone, mtxtDDDFax, mtxtFax, txtEmail };
        }

        /// <summary>
        /// Valida um campo pelo EnderecoGerenciador e marca (ou desmarca) o erro ao lado dele.
        /// Complemento, caixa postal e fax só são validados quando preenchidos; CEP, UF e
        /// município só são exigidos para endereço no Brasil.
        /// </summary>
        private Exception ValidarCampo(Control campo)
        {
            ProvedorErro.SetError(campo, string.Empty);
            try
            {
                bool exterior = !EnderecoNoBrasil;
                if (campo == txtLogradouro) _enderecoGerenciador.AtribuirLogradouro(txtLogradouro.Text);
                else if (campo == txtBairro) _enderecoGerenciador.AtribuirBairro(txtBairro.Text);
                else if (campo == txtEmail) _enderecoGerenciador.AtribuirEmail(txtEmail.Text);
                else if (campo == mtxtDDDTelefone) _enderecoGerenciador.AtribuirDDDTelefone(mtxtDDDTelefone.Text);
                else if (campo == mtxtTelefone) _enderecoGerenciador.AtribuirTelefone(mtxtTelefone.Text);
                else if (campo == txtComplemento && txtComplemento.Text.Trim().Length > 0) _enderecoGerenciador.AtribuirComplemento(txtComplemento.Text);
                else if (campo == txtCaixaPostal && txtCaixaPostal.Text.Trim().Length > 0) _enderecoGerenciador.AtribuirCaixaPostal(txtCaixaPostal.Text);
                else if (campo == mtxtDDDFax && mtxtDDDFax.Text.Trim().Length > 0) _enderecoGerenciador.AtribuirDDDFax(mtxtDDDFax.Text);
                else if (campo == mtxtFax && mtxtFax.Text.Trim().Length > 0) _enderecoGerenciador.AtribuirFax(mtxtFax.Text);
                else if (campo == mtxtCep && !exterior) _enderecoGerenciador.AtribuirCEP(mtxtCep.Text);
                else if (campo == cboPais) _enderecoGerenciador.AtribuirPais(cboPais.SelectedItem as Pais ?? new Pais());
                else if (campo == cboUF) _enderecoGerenciador.AtribuirUF(cboUF.SelectedItem as Estado ?? new Estado(), exterior);
                else if (campo == cboMunicipio) _enderecoGerenciador.AtribuirMunicipio(cboMunicipio.SelectedItem as Municipio ?? new Municipio(), exterior);
                return null;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(campo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                return ex;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(campo, ex.Message);
                return ex;
            }
        }

        private static void SelecionarItem(ComboBox combo, int codigo, string propriedade)
        {
            combo.SelectedIndex = -1;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                object item = combo.Items[i];
                if (Convert.ToInt32(item.GetType().GetProperty(propriedade).GetValue(item, null)) == codigo)
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Lista as UFs do país escolhido (vazia para os países sem UFs cadastradas).
        /// </summary>
        private void CarregarEstados()
        {
            Pais pais = cboPais.SelectedItem as Pais;
            cboUF.DataSource = pais == null ? new List<Estado>() : new EstadoGerenciador().ListaEstadoDominio((short)pais.CodigoPais, VersaoDominioRecursivo);
            cboUF.DisplayMember = "SiglaEstado";
            cboUF.SelectedIndex = -1;
        }

        /// <summary>
        /// Lista os municípios da UF escolhida.
        /// </summary>
        private void CarregarMunicipios()
        {
            Estado estado = cboUF.SelectedItem as Estado;
            cboMunicipio.DataSource = estado == null ? new List<Municipio>() : new MunicipioGerenciador().ListaMunicipioDominio((short)estado.CodigoEstado, VersaoDominioRecursivo);
            cboMunicipio.DisplayMember = "NomeMunicipio";
            cboMunicipio.SelectedIndex = -1;
        }

        #endregion

        #region Eventos dos campos

        private void Campo_TextChanged(object sender, EventArgs e)
        {
            if (!_carregando)
            {
                MarcarAlteracao();
            }
        }

        private void Campo_Leave(object sender, EventArgs e)
        {
            ValidarCampo((Control)sender);
        }

        private void cboPais_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_carregando)
            {
                CarregarEstados();
                CarregarMunicipios();
                MarcarAlteracao();
            }
        }

        private void cboUF_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_carregando)
            {
                CarregarMunicipios();
                MarcarAlteracao();
            }
        }

        private void tabSubTipoEndereco_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_carregando)
            {
                MarcarAlteracao();
            }
        }

        #endregion
    }
}
