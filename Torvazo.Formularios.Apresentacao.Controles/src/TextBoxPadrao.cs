/*
 * On validation, trims the text and collapses each run of spaces to one before running the base
 * validation.
 */
using System;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    public class TextBoxPadrao : MetroTextBox
    {

        public TextBoxPadrao()

        {
        }

        protected override void OnValidated(EventArgs e)
        {
            #region Testes
            Text = Text.Trim();
            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] == ' ')
                {
                    // Trimming leaves no trailing space, so i + 1 stays in range; i-- rechecks the
                    // same spot, turning "a   b" into "a b".
                    if (Text[i + 1] == ' ')
                    {
                        Text = Text.Remove(i + 1, 1);
                        i--;
                    }
                }
            }
            #endregion
            base.OnValidated(e);
        }
    }
}
