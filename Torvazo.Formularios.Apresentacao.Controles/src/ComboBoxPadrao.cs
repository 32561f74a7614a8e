using MetroFramework.Controls;
using System.Windows.Forms;
namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Small drop-down that only allows picking from its items.
    /// </summary>
    public class ComboBoxPadrao : MetroComboBox
    {
        /// <summary>
        /// Construtor do controle.
        /// </summary>
        public ComboBoxPadrao()
            : base()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Método que inicializa atribuições de propriedades.
        /// </summary>
        private void InitializeComponent()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FontSize = MetroFramework.MetroComboBoxSize.Small;
        }
    }
}
