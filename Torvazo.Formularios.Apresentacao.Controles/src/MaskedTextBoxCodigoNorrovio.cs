/*
 * A masked text box for a six-digit code shown as "00000-0". Three methods check the text and
 * throw ValorInvalidoExcecao. The one-argument Validar checks only the check digit. The typed
 * Validar also runs a per-type check and skips the digit test for three enumerated types.
 * ValidarNorrovioDispensada rejects a code whose check digit is valid. After validation, the text
 * is left-padded with zeros.
 */
using System;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public class MaskedTextBoxCodigoNorrovio : MaskedTextBoxBase
    {
        #region Construtor
        public MaskedTextBoxCodigoNorrovio()
        {
            InitializeComponent();
        }
        #endregion

        #region Metodos

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Mask = "00000-0";
            this.Size = new System.Drawing.Size(51, 20);
            TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With empty allowed, an empty box passes without calling
        /// Funcoes.ValidarDigitoCodigoNorrovio.
        /// </summary>
        public void Validar(bool PermiteVazio)
        {
            try
            {
                if ((!PermiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("-","").Trim())))                    
                {                  
                        throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                }
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("-", "").Trim()))
                {
                    if (!Funcoes.ValidarDigitoCodigoNorrovio(this.Text.Trim()))
                    {
                        throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The tipoCodigoNORROVIO check runs after the empty check and is called even when the text is
        /// empty.
        /// </summary>
        public void Validar(bool PermiteVazio, int tipoCodigoNORROVIO)
        {
            try
            {
                if ((!PermiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("-", "").Trim())))
                {
                    throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                }
                // The text is stripped of "/" and "-" and trimmed before it is passed with the
                // type code.
                if (!Funcoes.ValidarCodigoNorrovio(tipoCodigoNORROVIO, this.Text.Replace("/", "").Replace("-", "").Trim()))
                {
                    throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                }
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("-", "").Trim()))
                {
                    // These three types get no check-digit test. Every other type must also pass
                    // Funcoes.ValidarDigitoCodigoNorrovio.
                    if ((tipoCodigoNORROVIO != (int)ContratoEnumeradores.TipoValorNorrovio.cia_sem_registro) 
                        && (tipoCodigoNORROVIO != (int)ContratoEnumeradores.TipoValorNorrovio.cia_com_registro_sem_negociacao) 
                        && (tipoCodigoNORROVIO != (int)ContratoEnumeradores.TipoValorNorrovio.cia_abe_registro))
                    {
                        if (!Funcoes.ValidarDigitoCodigoNorrovio(this.Text.Trim()))
                        {
                            throw new ValorInvalidoExcecao("CODIGO_NORROVIO_INVALIDO");
                        }
                    }                
                }
            }
            catch (Exception)
            {
                throw;
            }
        
        }

        /// <summary>
        /// Uses the same steps as the typed Validar, but the digit test is reversed and the message
        /// is a fixed literal rather than a key.
        /// </summary>
        public void ValidarNorrovioDispensada(bool PermiteVazio, int tipoCodigoNORROVIO)
        {
            try
            {
                if ((!PermiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("-", "").Trim())))
                {
                    throw new ValorInvalidoExcecao("Código NORROVIO inválido para Companhia Dispensada de Registro");
                }
                if (!Funcoes.ValidarCodigoNorrovio(tipoCodigoNORROVIO, this.Text.Replace("/", "").Replace("-", "").Trim()))
                {
                    throw new ValorInvalidoExcecao("Código NORROVIO inválido para Companhia Dispensada de Registro");
                }
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("-", "").Trim()))
                {                    
                    // A code that passes the check-digit test is rejected here, so only codes with
                    // a failing check digit get through.
                    if (Funcoes.ValidarDigitoCodigoNorrovio(this.Text.Trim()))
                    {
                        throw new ValorInvalidoExcecao("Código NORROVIO inválido para Companhia Dispensada de Registro");
                    }
                    
                }
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Runs after validation, so a short entry is normalised once the check is done.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.Text))
            {                
                // The text holds only digits, so "123" becomes "000123" and shows as "00012-3",
                // filling all six mask positions.
                this.Text = this.Text.PadLeft(6, '0');
            }
            base.OnValidated(e);
        }
            #endregion
    }
}
