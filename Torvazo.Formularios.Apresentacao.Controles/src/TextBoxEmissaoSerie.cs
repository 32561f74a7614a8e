using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Caixa da emissão ou das séries de um valor mobiliário. Uma caixa de série (Serie) recebe
    /// os nomes das séries separados por vírgula; uma caixa de emissão recebe um único nome e
    /// recusa a vírgula.
    /// </summary>
    public class TextBoxEmissaoSerie : TextBoxPadrao
    {
        private bool _serie;

        public TextBoxEmissaoSerie()
        {
        }

        /// <summary>
        /// Indica que a caixa guarda séries (lista separada por vírgula) e não a emissão.
        /// </summary>
        public bool Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!_serie && e.KeyChar == ',')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Ao sair de uma caixa de série, tira os espaços em volta de cada nome e as entradas
        /// vazias: " A , B,,C" vira "A,B,C".
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (_serie)
            {
                List<string> series = new List<string>();
                foreach (string serie in this.Text.Split(','))
                {
                    if (serie.Trim().Length > 0)
                    {
                        series.Add(serie.Trim());
                    }
                }
                this.Text = string.Join(",", series.ToArray());
            }
            base.OnLeave(e);
        }
    }
}
