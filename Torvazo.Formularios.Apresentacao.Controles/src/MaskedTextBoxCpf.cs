/*
 * A masked text box for an 11-digit CPF with an invariant culture. Validar throws
 * ValorInvalidoExcecao when the box is empty and empty is not allowed, or when Funcoes.ValidarCpf
 * rejects the text. The message is the translated literal for "CPF_INVALIDO" rather than the key
 * itself.
 */
using System;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public class MaskedTextBoxCpf : MaskedTextBoxBase
    {

        #region Construtor

        public MaskedTextBoxCpf()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos

        private void InitializeComponent()
        {
            this.SuspendLayout();           
            Culture = new System.Globalization.CultureInfo("");
            Mask = "000.000.000-00";
            this.Size = new System.Drawing.Size(90, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
        }

        public void Validar(bool PermiteVazio)
        {
            try
            {
                // Text excludes literals, so the box holds digits only and an untouched box reads
                // as empty.
                if ((!PermiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Trim())))                    
                {
                
                    throw new ValorInvalidoExcecao(LiteralTraduzida("CPF_INVALIDO").DescricaoLiteral.Trim());
                }
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "").Trim()))
                {
                    if (!Funcoes.ValidarCpf(this.Text.Trim()))
                    {                        
                        throw new ValorInvalidoExcecao(LiteralTraduzida("CPF_INVALIDO").DescricaoLiteral.Trim());
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }
}
