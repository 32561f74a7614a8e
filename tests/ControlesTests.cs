using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The custom controls on a form (under Xvfb), typed into key by key as WinForms does it: each key goes through the
    /// control's own OnKeyPress, and a key it does not refuse lands at the caret; leaving the field runs its OnLeave.
    /// The language is the default one (PT-BR: "," for decimals, "." for thousands).
    /// </summary>
    public class ControlesTests
    {
        private static void Digitar(TextBoxBase caixa, string teclas)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char tecla in teclas)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(tecla);
                onKeyPress.Invoke(caixa, new object[] { e });
                if (!e.Handled)
                {
                    caixa.SelectedText = tecla.ToString();
                }
            }
        }

        private static void Sair(Control campo)
        {
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(campo, new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void ValorDigitado_EFormatadoAoSair_EAnoDaADataDeReferencia()
        {
            using (Form form = new Form())
            {
                TextBoxValor valor = new TextBoxValor();
                valor.CasasDecimais = 2;
                MaskedTextBoxAno ano = new MaskedTextBoxAno();
                form.Controls.Add(valor);
                form.Controls.Add(ano);
                form.Show();

                // The letter and the third decimal are refused.
                Digitar(valor, "1234x,567");
                Assert.Equal("1234,56", valor.Text);

                Sair(valor);
                Assert.Equal("1234,56", valor.Text);
                Assert.Equal(1234.56m, decimal.Parse(valor.Text, Idioma.Cultura));
                valor.Validar(false);

                ano.Text = "2021";
                Assert.Equal("2021", ano.Text);
                Assert.Equal("01/01/2021", ano.Data);
            }
        }

        [Fact]
        public void CaixasComMascara_DaoOTextoComoONet()
        {
            using (Form form = new Form())
            {
                // The CPF/CNPJ box as FormularioControleAcionarioFRE2016 sets it (pt-BR, digits only), its mask switched
                // by the screen's person type; the end date of Departamento de Acionistas.
                MaskedTextBoxCnpj documento = new MaskedTextBoxCnpj();
                documento.Culture = new System.Globalization.CultureInfo("pt-BR");
                documento.Mask = "000.000.000-00";
                documento.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                MaskedTextBoxData dataFim = new MaskedTextBoxData();
                form.Controls.Add(documento);
                form.Controls.Add(dataFim);
                form.Show();

                documento.Mask = "00.000.000/0000-00";
                documento.Text = "11444777000161";
                Assert.Equal("11444777000161", documento.Text);
                documento.Validar(false);
                documento.Text = "11444777000162";
                Assert.Throws<ValorInvalidoExcecao>(() => documento.Validar(false));
                documento.Mask = "000.000.000-00";
                documento.Text = "52998224725";
                Assert.Equal("52998224725", documento.Text);

                // Typed key by key, the date is shown whole (Mono's box kept "31/12/201_" on show).
                Digitar(dataFim, "31122015");
                dataFim.SelectAll();
                Assert.Equal("31/12/2015", dataFim.SelectedText);
                dataFim.Text = null;
                Assert.Equal("", dataFim.Text.Replace("/", "").Trim());
            }
        }

        [Fact]
        public void ValorAcimaDoMaximo_RecusadoAoDigitar_ENaValidacao()
        {
            using (Form form = new Form())
            {
                TextBoxValor valor = new TextBoxValor();
                valor.CasasDecimais = 2;
                valor.ValorMaximo = 100;
                form.Controls.Add(valor);
                form.Show();

                // "1000" would pass 100, so the last zero is refused; a minus is refused outside AceitarNegativos.
                Digitar(valor, "-1000");
                Assert.Equal("100", valor.Text);

                // A value set by code is not held by the keys, and Validar rejects it.
                valor.Text = "150,00";
                Assert.Throws<TamanhoInvalidoExcecao>(() => valor.Validar(true));
                valor.Text = "abc";
                Assert.Throws<ValorInvalidoExcecao>(() => valor.Validar(true));
                valor.Text = string.Empty;
                Assert.Throws<ValorInvalidoExcecao>(() => valor.Validar(false));
            }
        }
    }
}
