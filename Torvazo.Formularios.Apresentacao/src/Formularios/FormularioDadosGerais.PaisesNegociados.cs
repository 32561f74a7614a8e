using System;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe reponsável pelos dados gerais da empresa.
    /// </summary>
    public partial class FormularioDadosGerais : FormularioBase, IFormulario
    {
        #region Métodos

        /// <summary>
        /// Trata o evento Btn Salvar no mdi
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private new void btnSalvar_Click(object sender, EventArgs e)
        {
            // Without changes, nothing is saved and no message is shown.
            if (!HouveAlteracao)
                return;
            
            bool houveError = false;
            try
            {
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                //Salva o Formulário.
                Salvar();

                //Informa que o formulário foi salvo com sucesso.
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Three progress steps are taken: one before saving, one after saving, and one
                // after the success message. The status strip is switched back in both the success
                // and the failure path.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                           Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception erro)
            {
                houveError = true;
                // The exception message is used as a key for the translated text.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                                     LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }

        /// <summary>
        /// Trata o evento Shown do Form.
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void FormularioDadosGerais_Shown(object sender, EventArgs e)
        {
            // These loading flags stay true until the form is first shown.
            _formularioCadastralGerenciador.CarregamentoInicial = false;
            dtgCustomizadoJornaisEmssorDivulgaInformacoes.EstaCarregando = false;
            gdvPaisesNegociados.EstaCarregando = false;
        }

        /// <summary>
        /// Trata o evento de Leave para o CampoData Registro Atuacao Categoria Emissor Norrovio.
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void mtxtDataRegistroAtualCategoria_Leave(object sender, EventArgs e)
        {
            //Limpa o Controle erro de qualquer mensagem de erro que possa existir.
            var maskedTextBoxData = (MaskedTextBoxData)sender;
            // The previous error is cleared first, so an old message does not remain once the
            // value is accepted.
            ProvedorErro.SetError(maskedTextBoxData, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirDataRegistroAtuacaoCategoriaEmissorNorrovio(maskedTextBoxData.Text);
                maskedTextBoxData.Validar(true, false);
            }
                //Caso a entidade lance a exceção ValorInvalido.
                //Mostra o erro.
                //caso não seja possível converter o valor do texto do maskedTextBox para uma DateTime,
                // o maskedTextBox será esvaziado.
            catch (ValorInvalidoExcecao erro)
            {
                try
                {
                    // The parse is only a test. A text that parses as a date stays in the field so
                    // the user can correct it, and one that does not parse is cleared before the
                    // error is shown.
                    Convert.ToDateTime(maskedTextBoxData.Text);
                }
                catch (Exception ignored)
                {
                    maskedTextBoxData.Text = string.Empty;
                }

                ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
                //Caso a entidade lance a exceção TamanhoInválido.
                //Mostra o erro.
            catch (TamanhoInvalidoExcecao erro)
            {
                // Unlike a bad value, a wrong length keeps the text in the field.
                ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
                //Caso a entidade lance uma exceção normal
                //Mostra o erro.
            catch (Exception erro)
            {
                // A general exception shows its message untranslated.
                ProvedorErro.SetError(maskedTextBoxData, erro.Message);
            }
        }

        /// <summary>
        /// Trata o evento de Leave para o campo txtPaisNegociado
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void txtPaisNegociado_Leave(object sender, EventArgs e)
        {
            //Limpa o Controle erro de qualquer mensagem de erro que possa existir.
            var textBoxCustomizado = (TextBoxCustomizado)sender;
            ProvedorErro.SetError(textBoxCustomizado, string.Empty);

            //Tenta atribuir o pais a entidade através do Gerenciador.
            try
            {
                _formularioCadastralGerenciador.AtribuirPaisNegociado(textBoxCustomizado.Text);
            }
            //Caso o gerenciador lance a exceção ValorInválido.
            //Informa através da prov. de erros que o campo não está preenchido
            //setta o campo de validação do país com false
            catch (ValorInvalidoExcecao erro)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(erro.Message).DescricaoLiteral);
                // The flag is only read by ValidarGridPaises, which blocks the grid save when it
                // is false.
                _validarPaisNegociado = false;
            }
                //Caso o gerenciador lance a exceção TamanhoInválido.
                //Informa através da prov. de erros que o campo não está preenchido.
                //setta o campo de validação do país com false
            catch (TamanhoInvalidoExcecao erro)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(erro.Message).DescricaoLiteral);
                _validarPaisNegociado = false;
            }
                //Caso o gerenciador lance uma exceção normal.
                //Informa através da prov. de erros que o campo não está preenchido.
                //setta o campo de validação do país com false
            catch (Exception erro)
            {
                ProvedorErro.SetError(textBoxCustomizado, erro.Message);
                _validarPaisNegociado = false;
            }
        }

        /// <summary>
        /// Trata o evento Leave para o campo de data Admissão no grid.
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void mtxtDataAdmissao_Leave(object sender, EventArgs e)
        {
            //Limpa o Controle erro de qualquer mensagem de erro que possa existir.
            var maskedTextBoxData = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(maskedTextBoxData, string.Empty);

            try
            {
                try
                {
                    //formata a data para o padrão dd/MM/yyyy caso não seja possível
                    //faz nada
                    if (!string.IsNullOrEmpty(maskedTextBoxData.Text))
                        maskedTextBoxData.Text = Convert.ToDateTime(maskedTextBoxData.Text).ToString("dd/MM/yyyy");
                }
                catch (Exception ignore)
                {
                }

                // The manager receives the reformatted text whenever the parse succeeded.
                _formularioCadastralGerenciador.AtribuirDataAdmissao(maskedTextBoxData.Text);
                maskedTextBoxData.Validar(true, false);
            }
                //Caso a entidade lance a exceção ValorInválido.
                //Mostra o erro.
                //caso não seja possível converter o valor do texto do maskedTextBox para uma DateTime,
                // o maskedTextBox será esvaziado.
            catch (ValorInvalidoExcecao erro)
            {
                try
                {
                    Convert.ToDateTime(maskedTextBoxData.Text);
                    // Every failure path marks the grid entry as invalid, whether or not the text
                    // was kept.
                    _validarPaisNegociado = false;
                }
                catch (Exception ignored)
                {
                    maskedTextBoxData.Text = string.Empty;
                    _validarPaisNegociado = false;
                }
                ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(erro.Message).DescricaoLiteral);
                _validarPaisNegociado = false;
            }
                //Caso a entidade lance a exceção TamanhoInválido.
                //Mostra o erro.
            catch (TamanhoInvalidoExcecao erro)
            {
                ProvedorErro.SetError(maskedTextBoxData, LiteralTraduzida(erro.Message).DescricaoLiteral);
                _validarPaisNegociado = false;
            }
                //Caso a entidade lance uma exceção normal
                //Mostra o erro.
            catch (Exception erro)
            {
                ProvedorErro.SetError(maskedTextBoxData, erro.Message);
                _validarPaisNegociado = false;
            }
        }

        /// <summary>
        /// Trata o evento de clique do botão excluir.
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void gdvPaisesNegociados_BotaoExcluirClick(object sender, EventArgs e)
        {
            // The item is removed first, and only then is the grid's selected row read. That row
            // may be -1 after the removal, in which case the fields are cleared.
            _formularioCadastralGerenciador.RemoverItemPaisNegociado();
            _linhaSelecionadaPaisNegociado = gdvPaisesNegociados.LinhaSelecionada;
            _formularioCadastralGerenciador.AtribuirLinhaSelecionadaPaisNegociado(_linhaSelecionadaPaisNegociado);
            CarregarLinhaSelecionadaGridPaises();
        }

        /// <summary>
        /// Trata o evento de clique do botão incluir
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void gdvPaisesNegociados_BotaoIncluirClick(object sender, EventArgs e)
        {
            // -1 marks the fields as a new entry rather than an edit of an existing row.
            _linhaSelecionadaPaisNegociado = -1;
            _formularioCadastralGerenciador.AtribuirLinhaSelecionadaPaisNegociado(_linhaSelecionadaPaisNegociado);
            mtxtDataAdmissao.Text = string.Empty;
            txtPaisNegociado.Text = string.Empty;
        }

        /// <summary>
        /// Trata o evento de salvar no grid
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void gdvPaisesNegociados_BotaoSalvarClick(object sender, EventArgs e)
        {
            if (!ValidarGridPaises())
                return;

            //Tenta incluir o país na Entidade e na grid
            _formularioCadastralGerenciador.IncluirItemPaisNegociado();
            // IncluirItemGrid uses the current selected row. With -1 it appends a new entry, and
            // with a valid index it replaces that row, so this same button both adds and edits.
            IncluirItemGrid();
            _linhaSelecionadaPaisNegociado = gdvPaisesNegociados.LinhaSelecionada;
            _formularioCadastralGerenciador.AtribuirLinhaSelecionadaPaisNegociado(_linhaSelecionadaPaisNegociado);
            CarregarLinhaSelecionadaGridPaises();
        }

        /// <summary>
        /// Trata o evento de Celula clicada.
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void gdvPaisesNegociados_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The fields are loaded before the manager gets the row. Afterwards the fields are
            // disabled again if the document already has a delivery protocol.
            _linhaSelecionadaPaisNegociado = gdvPaisesNegociados.LinhaSelecionada;
            CarregarLinhaSelecionadaGridPaises();
            _formularioCadastralGerenciador.AtribuirLinhaSelecionadaPaisNegociado(_linhaSelecionadaPaisNegociado);
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Trata o evento de Seleção da AutoComplete.
        /// </summary>
        /// <param name="sender">Objeto chamado no evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void txtPaisNegociado_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            // The sender here is the chosen Pais, not the text box.
            txtPaisNegociado.Text = ((Pais)sender).NomePais;
        }

        /// <summary>
        /// Método responsável por validar os campos do Grid de Paises.
        /// </summary>
        /// <returns></returns>
        private bool ValidarGridPaises()
        {
            // The flag must be reset to true before the handlers run, otherwise a failure from an
            // earlier attempt would block every later save.
            _validarPaisNegociado = true;

            // Both handlers always run, date first and then country, so the user sees the errors
            // for both fields at once. Each handler can only turn the flag false, never back to
            // true.
            mtxtDataAdmissao_Leave(mtxtDataAdmissao, EventArgs.Empty);
            txtPaisNegociado_Leave(txtPaisNegociado, EventArgs.Empty);

            return _validarPaisNegociado;
        }

        /// <summary>
        /// Método responsável por carregar os dados da linha selecionada do grid.
        /// </summary>
        private void CarregarLinhaSelecionadaGridPaises()
        {
            //Carrega os campos do grid de países se a linha do grid for > -1
            if (_linhaSelecionadaPaisNegociado > -1)
            {
                // The selected row is used directly as an index into the mirror list, so the list
                // must stay in the same order as the grid rows.
                mtxtDataAdmissao.Text =
                    _entidadeEspelhoOutrosPaisesNegociadosList[
                        _linhaSelecionadaPaisNegociado].DataAdmissao;
                txtPaisNegociado.Text = _entidadeEspelhoOutrosPaisesNegociadosList[_linhaSelecionadaPaisNegociado
                    ].Pais;
            }
            else
            {
                //Caso não haja linha selecionada no grid, limpa os campos da tela
                gdvPaisesNegociados_BotaoIncluirClick(gdvPaisesNegociados, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Método que adiciona um novo item no grid para representação visual do Grid.
        /// </summary>
        private void IncluirItemGrid()
        {
            //Caso a linha do grid seja maior que -1
            if (_linhaSelecionadaPaisNegociado > -1)
            {
                //Cria uma tempEntidadeEspelho, atribui os valores dos campos da tela a entidadeEspelho
                var tempEntidadeEspelho = new EntidadeEspelhoOutrosPaisesNegociados();
                // The entry stores the field texts exactly as shown, next to the entity the
                // manager has filled in.
                tempEntidadeEspelho.DataAdmissao = mtxtDataAdmissao.Text;
                tempEntidadeEspelho.Pais = txtPaisNegociado.Text;
                tempEntidadeEspelho.EntidadeOutroPaisEstrangeiroValorMobiliarioNegociado =
                    _formularioCadastralGerenciador.
                        RetornarEntidadePreenchidaOutroPaisEstrangeiroValorMobiliarioNegociado();

                //substitui a entidade na lista que está como source da grid de países.
                _entidadeEspelhoOutrosPaisesNegociadosList[_linhaSelecionadaPaisNegociado] = tempEntidadeEspelho;
            }
            else
            {
                //Cria uma tempEntidadeEspelho, atribui os valores dos campos da tela a entidadeEspelho
                var tempEntidadeEspelho = new EntidadeEspelhoOutrosPaisesNegociados();
                tempEntidadeEspelho.DataAdmissao = mtxtDataAdmissao.Text;
                tempEntidadeEspelho.Pais = txtPaisNegociado.Text;
                tempEntidadeEspelho.EntidadeOutroPaisEstrangeiroValorMobiliarioNegociado =
                    _formularioCadastralGerenciador.
                        RetornarEntidadePreenchidaOutroPaisEstrangeiroValorMobiliarioNegociado();

                //adiciona a entidade a lista que está como source da grid de países.
                _entidadeEspelhoOutrosPaisesNegociadosList.Add(tempEntidadeEspelho);
            }
        }

		/// <summary>
		/// Evento que atribui o texto da mascara na textbox no caso do teclado numerico
        /// que não está sendo atribuído automaticamento
		/// </summary>
		private void maskedTextBoxDataInicioNomeEmpresarial_Enter(object sender, EventArgs e)
		{
			// Assigning Text to itself is not a no-op to remove: per the summary above, it makes
			// the mask text appear when the field is entered with the numeric keypad.
			this.maskedTextBoxDataInicioNomeEmpresarial.Text = this.maskedTextBoxDataInicioNomeEmpresarial.Text;
		}

		#region Métodos privados para o correto funcionamento do designer

        /// <summary>
        /// Libera os recursos que estão em uso.
        /// </summary>
        /// <param name="disposing">True se deve liberar o recursos do managed; Caso contrário false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
