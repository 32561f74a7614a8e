using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    /// <summary>
    /// Classe Formulario de Dados da Composição do Capital ITR e DFP: quantidades de ações ordinárias e preferenciais do
    /// capital integralizado e em tesouraria do período atual (o trimestre atual no ITR, o último exercício social na DFP),
    /// com os totais calculados pelas regras de negócio.
    /// </summary>
    public partial class FormularioDadosComposicaoCapitalITR : FormularioBase, IFormulario
    {
        /// <summary>
        /// Objeto para armazenar Documento
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Objeto para gerenciar os Dados da Composição do Capital
        /// </summary>
        private ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador _composicaoCapitalGerenciador;

        /// <summary>
        /// Flag para mostrar se algum campo foi alterado
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Flag para verificar se esta carregando
        /// </summary>
        private bool _carregando;

        /// <summary>
        /// Construtor da Classe FormularioDadosComposicaoCapitalITR
        /// </summary>
        public FormularioDadosComposicaoCapitalITR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método para salvar os dados
        /// </summary>
        public void Salvar()
        {
            _composicaoCapitalGerenciador.Salvar();
        }

        /// <summary>
        /// Método para excluir os dados
        /// </summary>
        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método para limpar os campos
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Método para validar os campos
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Propriedade para indicar se houve alteração
        /// </summary>
        public bool HouveAlteracao
        {
            set
            {
                if (!_carregando || !value)
                {
                    _houveAlteracao = value;
                }
            }
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Método para popular os objetos
        /// </summary>
        private void PopularObjetos()
        {
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            _composicaoCapitalGerenciador = new ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Configuração de Apresentação
        /// </summary>
        private void ConfigurarApresentacao()
        {
            GrupoQuadroCampoGerenciador _grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();

            IList<TituloGrupoQuadroCampo> lista = _grupoQuadroCampoGerenciador.ListarResources(_documento.CodigoTipoDocumento, (int)_documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            foreach (Control controle in Controls)
            {
                AtualizarTodasLiterais(controle, false, lista);
            }
        }

        /// <summary>
        /// Metodo para Atualizar Literais
        /// Atualiza a literal do controle do formulario de acordo com o idioma
        /// </summary>
        /// <param name="controle">Controle a ser atualizado</param>
        /// <param name="toolTip">Mudar tooltip?</param>
        /// <param name="lista">Lista com os campos e literais ja carregados</param>
        private void AtualizarTodasLiterais(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            //So atualiza os campos com tag
            if (controle.Tag != null)
            {
                if (!string.IsNullOrEmpty(controle.Tag.ToString()))
                    AtualizarLiteral(controle, toolTip, lista);
            }

            //Adiciona recursividade.
            if (controle.Controls.Count > 0)
            {
                foreach (Control subControle in controle.Controls)
                {
                    AtualizarTodasLiterais(subControle, toolTip, lista);
                }
            }
        }

        /// <summary>
        /// Metodo para atualizar literais
        /// </summary>
        /// <param name="controle">Controle a ser atualizado</param>
        /// <param name="toolTip">Mudar tooltip?</param>
        /// <param name="lista">Lista com os campos e literais ja carregados</param>
        private void AtualizarLiteral(Control controle, bool toolTip, IList<TituloGrupoQuadroCampo> lista)
        {
            GrupoQuadroCampoGerenciador _gQdManager = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloLiteral = new TituloGrupoQuadroCampo();

            if (controle.Tag != null)
            {
                tituloLiteral = _gQdManager.SelecionaResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), controle.Tag.ToString()), lista);

                controle.Text = tituloLiteral.TituloLiteral.DescricaoLiteral;

                if (toolTip)
                    ControleToolTip.SetToolTip(controle, tituloLiteral.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// Método que preenche os campos com as quantidades do período atual
        /// </summary>
        private void PreencherCampos()
        {
            txtOrdinariasCapitalIntegralizado.Text = _composicaoCapitalGerenciador.RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoUm().ToString();
            txtPreferenciaisCapitalIntegralizado.Text = _composicaoCapitalGerenciador.RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm().ToString();
            txtTotalCapitalIntegralizado.Text = _composicaoCapitalGerenciador.RetornarQuantidadeTotalAcoesCapitalIntegralizadoUm().ToString();
            txtOrdinariasTesouraria.Text = _composicaoCapitalGerenciador.RetornarQuantidadeAcoesOrdinariasTesourariaUm().ToString();
            txtPreferenciaisTesouraria.Text = _composicaoCapitalGerenciador.RetornarQuantidadeAcoesPreferenciaisTesourariaUm().ToString();
            txtTotalTesouraria.Text = _composicaoCapitalGerenciador.RetornarQuantidadeTotalAcoesTesourariaUm().ToString();
        }

        /// <summary>
        /// Calcula os totais pelas regras de negócio, mostra-os e atribui-os
        /// </summary>
        private void AtualizarTotais()
        {
            long totalCapital = _composicaoCapitalGerenciador.CalcularTotalCapitalUm();
            txtTotalCapitalIntegralizado.Text = totalCapital.ToString();
            _composicaoCapitalGerenciador.AtribuirQuantidadeTotalAcoesCapitalIntegralizadoUm(totalCapital);

            long totalTesouraria = _composicaoCapitalGerenciador.CalcularTotalTesourariaUm();
            txtTotalTesouraria.Text = totalTesouraria.ToString();
            ProvedorErro.SetError(txtTotalTesouraria, string.Empty);
            try
            {
                _composicaoCapitalGerenciador.AtribuirQuantidadeTotalAcoesTesourariaUm(totalTesouraria);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtTotalTesouraria, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        #region Eventos

        /// <summary>
        /// Metodo que ativa quando o formulario de FormularioDadosComposicaoCapitalITR e carregado
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void FormularioDadosComposicaoCapitalITR_Load(object sender, EventArgs e)
        {
            _carregando = true;
            PopularObjetos();
            ConfigurarApresentacao();

            lblEscalaQuantidade.Text = EscalaQuantidade(_documento);
            // A coluna do período atual: o trimestre atual (período 2) no ITR, o último exercício social (período 1) na DFP.
            foreach (PeriodoDemonstracaoFinanceira periodo in new PeriodoDemonstracaoFinanceiraGerenciador(_documento.NumeroSequencialDocumento).Listar())
            {
                if (periodo.NumeroIdentificacaoPeriodo == (_documento.CodigoTipoDocumento == (int)TipoDocumento.ITR ? 2 : 1))
                    lblPeriodo.Text += " " + periodo.DataFimPeriodo.ToString("dd/MM/yyyy");
            }

            PreencherCampos();

            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                foreach (Control controle in panel1.Controls)
                    controle.Enabled = false;
            }
        }

        /// <summary>
        /// Evento para quando o formulario for exibido
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void FormularioDadosComposicaoCapitalITR_Shown(object sender, EventArgs e)
        {
            _carregando = false;
        }

        /// <summary>
        /// Evento Leave das quantidades: atribui a quantidade digitada e recalcula os totais
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void txtQuantidade_Leave(object sender, EventArgs e)
        {
            var txtQuantidade = (TextBoxNumerico)sender;

            ProvedorErro.SetError(txtQuantidade, string.Empty);
            try
            {
                long valor = string.IsNullOrEmpty(txtQuantidade.Text) ? 0 : Convert.ToInt64(txtQuantidade.Text);

                if (txtQuantidade == txtOrdinariasCapitalIntegralizado)
                    _composicaoCapitalGerenciador.AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoUm(valor);
                else if (txtQuantidade == txtPreferenciaisCapitalIntegralizado)
                    _composicaoCapitalGerenciador.AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm(valor);
                else if (txtQuantidade == txtOrdinariasTesouraria)
                    _composicaoCapitalGerenciador.AtribuirQuantidadeAcoesOrdinariasTesourariaUm(valor);
                else
                    _composicaoCapitalGerenciador.AtribuirQuantidadeAcoesPreferenciaisTesourariaUm(valor);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtQuantidade, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            AtualizarTotais();
            HouveAlteracao = true;
        }

        /// <summary>
        /// Método para realizar o Salvamento da Composição do Capital
        /// </summary>
        /// <param name="sender">Represeta o Objeto</param>
        /// <param name="e">Evento</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (!HouveAlteracao)
            {
                ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                return;
            }
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Salvar();

                HouveAlteracao = false;
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        #endregion
    }
}
