/*
 * A masked text box for a 14-digit CNPJ with a fixed invariant culture. Validar checks whether the
 * box is empty, how many digits it has and its check digits through Funcoes.ValidarCnpj, and
 * throws ValorInvalidoExcecao with the key "CNPJ_INVALIDO" on any failure.
 */
using System;
using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de cnpj.Mascara o campo do tipo cnpj, segundo o formato definido no idioma padrao do usuario logado.
    /// </summary>
    public class MaskedTextBoxCnpj : MaskedTextBoxBase
    {
        public MaskedTextBoxCnpj()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// ExcludePromptAndLiterals makes Text return only the typed digits, so
        /// "12.345.678/0001-95" reads as "12345678000195".
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Culture = new System.Globalization.CultureInfo("");
            Mask = "00.000.000/0000-00";                        
            this.Size = new System.Drawing.Size(107, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Validar(bool PermiteVazio)
        {
            try
            {
                if ((!PermiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Trim())))
                {                    
                    throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                }
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "").Trim()))
                {
                    // A partly filled box gives fewer digits, for example 7, and fails here before
                    // the check-digit test runs.
                    if ((this.Text.Replace("/", "").Length < 14))
                    {                        
                        throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                    }
                    if (!Funcoes.ValidarCnpj(this.Text.Trim()))
                    {                        
                        throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                    }
                   
                }        
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
