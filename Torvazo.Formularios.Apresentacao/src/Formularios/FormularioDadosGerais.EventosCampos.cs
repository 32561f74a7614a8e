using System;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Interface;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDadosGerais : FormularioBase, IFormulario
    {
        #region Private Methods

        /// <summary>
        /// Evento acionado quando se muda a data no campo Data Início Situação
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDataInicioSituacao_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;

            // The error icon is reset before each attempt, so a value that now passes leaves no
            // stale message behind.
            ProvedorErro.SetError(maskedTextBox, string.Empty);

            try
            {
                //atribui valor à propriedade através do gerenciador
                _formularioCadastralGerenciador.AtribuirDataInicioSituacaoEmissor(maskedTextBox.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                try
                {
                    // Only a text that does not parse as a date is cleared; a well-formed date the
                    // manager rejects stays in the box so the user can see and correct it next to
                    // the error.
                    Convert.ToDateTime(maskedTextBox.Text);
                }
                catch (Exception)
                {
                    // Clearing here means the box never keeps unparseable date text after focus
                    // leaves, while the error icon still explains why.
                    maskedTextBox.Text = string.Empty;
                }
                
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                // Exceptions of any other type show their raw message, since only the validation
                // exceptions carry a key for LiteralTraduzida.
                ProvedorErro.SetError(maskedTextBox, excecao.Message);
            }
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo Data Início Situacao, e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDataInicioSituacao_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;

            // Validated runs after Leave; comparing with the value held by the manager calls Leave
            // again only when the text differs from what was stored, so an already stored value is
            // not assigned twice.
            if (maskedTextBoxDataInicioSituacao.Text != _formularioCadastralGerenciador.RetornarDataInicioSituacaoEmissor())
                maskedTextBoxDataInicioSituacao_Leave(sender, e);
        }

        /// <summary>
        /// O Evento acionado quando se altera o item selecionado no componente combobox
        /// Popula no XML
        /// </summary>
        private void cmbEspecieControleAcionario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBox = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(comboBox, string.Empty);

            try
            {
                // Index zero is taken as the empty choice, so the stored code is cleared and no
                // domain item is read from the list.
                if (comboBox.SelectedIndex == 0)
                {
                    _formularioCadastralGerenciador.AtribuirCodigoEspecieControleAcionario(string.Empty);
                    return;
                }

                // The option code is stored only when it differs from the one the manager already
                // holds, so reselecting the same item does not assign it again.
                if (((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao.ToString() != _formularioCadastralGerenciador.RetornarCodigoEspecieControleAcionario())
                    _formularioCadastralGerenciador.AtribuirCodigoEspecieControleAcionario(((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao.ToString());
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(comboBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(comboBox, excecao.Message);
            }
        }

        /// <summary>
        /// O Evento acionado quando o componente cmbEspecieControleAcionario perde o foco
        /// Popula no XML
        /// </summary>
        private void cmbEspecieControleAcionario_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBox = (ComboBoxPadrao)sender;

            // A selected index of -1 or empty text means nothing is chosen, and reading
            // SelectedItem as a DetalheDominio would fail, so the comparison is skipped.
            if ((comboBox.SelectedIndex > -1) && (!string.IsNullOrEmpty(comboBox.Text)))
            {
                if (((DetalheDominio)comboBox.SelectedItem).Dominio.CodigoOpcao.ToString() != _formularioCadastralGerenciador.RetornarCodigoEspecieControleAcionario())
                    cmbEspecieControleAcionario_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Evento acionado quando a propriedade text do campo maskedTextBoxDataUltimaAlteracaoControleAcionario é alterada e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDataUltimaAlteracaoControleAcionario_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(maskedTextBox, string.Empty);

            try
            {
                //atribui valor à propriedade através do gerenciador
                _formularioCadastralGerenciador.AtribuirDataUltimaAlteracaoControleAcionario(maskedTextBox.Text);
                // Validar runs only after the manager accepts the value; if the assignment throws,
                // the box is not validated and the catch below sets the error instead.
                maskedTextBox.Validar(true, false);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                try
                {
                    // Same rule as the start date: only text that fails to parse as a date is
                    // cleared.
                    Convert.ToDateTime(maskedTextBox.Text);
                }
                catch (Exception)
                {
                    maskedTextBox.Text = string.Empty;
                }
                
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(maskedTextBox, excecao.Message);
            }
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo maskedTextBoxUltimaAlteracaoControleAcionario, e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDataUltimaAlteracaoControleAcionario_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;

            if (maskedTextBoxDataUltimaAlteracaoControleAcionario.Text != _formularioCadastralGerenciador.RetornarDataUltimaAlteracaoControleAcionario())
                maskedTextBoxDataUltimaAlteracaoControleAcionario_Leave(sender, e);
        }

        /// <summary>
        /// Evento acionado quando a propriedade text do campo maskedTextBoxDataUltimaAlteracaoExercicioSocial é alterada e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDataUltimaAlteracaoExercicioSocial_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;

            ProvedorErro.SetError(maskedTextBox, string.Empty);

            try
            {
                //atribui valor à propriedade através do gerenciador
                _formularioCadastralGerenciador.AtribuirDataUltimaAlteracaoExercicioSocial(maskedTextBox.Text);
                // Runs only once the manager has accepted the date, as in the shareholder control
                // date above.
                maskedTextBox.Validar(true, false);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                try
                {
                    // Only unparseable text is cleared; a parseable date that was rejected stays
                    // visible beside its error.
                    Convert.ToDateTime(maskedTextBox.Text);
                }
                catch (Exception)
                {
                    maskedTextBox.Text = string.Empty;
                }

                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(maskedTextBox, excecao.Message);
            }
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo maskedTextBoxDataUltimaAlteracaoExercicioSocial, e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDataUltimaAlteracaoExercicioSocial_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = (MaskedTextBoxData)sender;

            // This field is compared with RetornarDataEvento, not with a getter named after the
            // fiscal year change date, so Leave runs again whenever the text differs from that
            // value.
            if (maskedTextBoxDataUltimaAlteracaoExercicioSocial.Text != _formularioCadastralGerenciador.RetornarDataEvento())
                maskedTextBoxDataUltimaAlteracaoExercicioSocial_Leave(sender, e);
        }

        /// <summary>
        /// Evento acionado quando a propriedade text do campo maskedTextBoxDia é alterada e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDia_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxDia maskedTextBox = (MaskedTextBoxDia)sender;

            ProvedorErro.SetError(maskedTextBox, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirEncerramentoExercicioSocialDia(maskedTextBox.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(maskedTextBox, excecao.Message);
            }
        }

        /// <summary>
        /// Evento acionado quando a propriedade text do campo maskedTextBoxDia é alterada e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxDia_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxDia maskedTextBox = (MaskedTextBoxDia)sender;

            // Leave runs again only when the day text differs from the stored day, so focus
            // changes over an unchanged value do not resubmit it.
            if (maskedTextBox.Text != _formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialDia())
                maskedTextBoxDia_Leave(sender, e);
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo Mes
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxMes_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxMes maskedTextBox = (MaskedTextBoxMes)sender;

            ProvedorErro.SetError(maskedTextBox, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirEncerramentoExercicioSocialMes(maskedTextBox.Text);
                // The day field is checked again after the month is stored, because a day that was
                // valid for the previous month may not be valid for the new one, and its error
                // icon must show that.
                maskedTextBoxDia_Leave(maskedTextBoxDia, null);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(maskedTextBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(maskedTextBox, excecao.Message);
            }
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo maskedTextBoxMes, e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void maskedTextBoxMes_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxMes maskedTextBox = (MaskedTextBoxMes)sender;

            // Leave runs again only when the month text differs from the stored month; a real
            // change there also rechecks the day.
            if (maskedTextBox.Text != _formularioCadastralGerenciador.RetornarEncerramentoExercicioSocialMes())
                maskedTextBoxMes_Leave(sender, e);
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo paginaEmissorRedeMundialComputadores
        /// e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void txtPaginaEmissorRedeMundialComputadores_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;

            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                //Atribuir a string tudo em minúsculo
                textBoxPadrao.Text = textBoxPadrao.Text.ToLower();
                
                //atribui valor à propriedade através do gerenciador
                _formularioCadastralGerenciador.AtribuirNomePaginaWeb(textBoxPadrao.Text);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBoxPadrao, excecao.Message);
            }
        }

        /// <summary>
        /// Evento acionado quando se altera a propriedade text do campo txtPaginaEmissorRedeMundialComputadores, e o campo perde o foco
        /// Popula no XML
        /// </summary>
        private void txtPaginaEmissorRedeMundialComputadores_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBoxPadrao = (TextBoxPadrao)sender;

            // The lowercased text is what gets stored, so a second Leave runs only when the text
            // differs from that stored value.
            if (txtPaginaEmissorRedeMundialComputadores.Text != _formularioCadastralGerenciador.RetornarNomePaginaWeb())
                txtPaginaEmissorRedeMundialComputadores_Leave(sender, e);
        }

        /// <summary>
        /// Builds the document from the parent MDI form and creates the manager for its document
        /// number and company registration number. It must run before any handler above, since they
        /// all use _formularioCadastralGerenciador.
        /// </summary>
        private void PopulaObjetos()
        {
            _documento = new Documento();

            //populando objeto documento com informações da MDI
            _documento = ((FormularioMdi)MdiParent).ConversorDocumento();

            // The cast to RegistroNorrovio expects the document's CompanhiaAberta to be of that type.
            _formularioCadastralGerenciador = new FormularioCadastralGerenciador(_documento.NumeroSequencialDocumento, ((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
        }

        #endregion
    }
}
