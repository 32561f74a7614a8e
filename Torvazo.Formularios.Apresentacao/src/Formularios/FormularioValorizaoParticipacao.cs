/*
 * Form whose company selector, valuation date, percentage and amount fields, grid and save button
 * are built by the designer half.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using System;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioValorizaoParticipacao : FormularioBase
    {
        public FormularioValorizaoParticipacao()
        {
            // Creates and places every designer-declared control; those fields stay null until
            // this runs.
            InitializeComponent();
        }

        private void lblDataValorizacao_Click(object sender, EventArgs e)
        {

        }
    }
}
