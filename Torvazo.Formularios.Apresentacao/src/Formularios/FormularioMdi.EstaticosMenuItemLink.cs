/*
 * Declares static state shared by the form's partial class: tree-view ordering codes, a selected
 * form name, a message flag, tree-node fields and a document type code. It also defines a menu
 * item type that carries a link string alongside its text, image and click handler. Because every
 * field here is static, all instances of the form read and write the same values.
 */
using System;
using System.Drawing;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Office.Interop.Excel;
using ToolTip = System.Windows.Forms.ToolTip;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        public static int CodigoOrdemGrupoTreeView,
                          CodigoOrdemQuadroTreeView;

        public static string CodigosGrupoQuadroCampo = "";

        public static string NomeFormularioSelecionado = "";

        public static bool _exibirMensagem = true;

        /// <summary>
        /// Twenty-one codes running from 1 to 61 in steps of 3; the array is public and writable,
        /// so any caller can change its contents.
        /// </summary>
        public static int[] _codigosBalcaoNaoOrganizado = new int[] { 1, 4, 7, 10, 13, 16, 19, 22, 25, 28, 31, 34, 37, 40, 43, 46, 49, 52, 55, 58, 61 };

        /// <summary>
        /// These eight static node fields all start null and are shared across every form instance.
        /// </summary>
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeFCA = null;
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeITR = null;
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeFRE = null;
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeDFP = null; 
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeSEC = null;
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeNovoFRE = null;
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeNovoFRE2018 = null;
        private static Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeNovoFRE2019 = null;

        private static int _codigoTipoDocumento = 0;

        private class MenuItemLink : ToolStripMenuItem
        {
            /// <summary>
            /// Backing field for Link; it stays null when the parameterless constructor is used.
            /// </summary>
            private string _link;
            public string Link
            {
                get { return this._link; }
                set { this._link = value; }
            }

            public MenuItemLink() : base() { }
            /// <summary>
            /// Sub-items are added to DropDownItems in array order; items may be empty but not
            /// null, since the foreach would throw on null.
            /// </summary>
            public MenuItemLink(string text, string link, System.Drawing.Image image, EventHandler clickEvent, MenuItemLink[] items)
            {
                this.Text = text;
                this.Link = link;
                this.Image = image;
                // Uses += so the handler is added to the item's Click event; passing a null
                // clickEvent leaves the item with no handler.
                this.Click += clickEvent;
                foreach (MenuItemLink t in items)
                {
                    this.DropDownItems.Add(t);
                }
            }
            public MenuItemLink(string text, string link, System.Drawing.Image image, EventHandler clickEvent)
            {
                this.Text = text;
                this.Link = link;
                this.Image = image;
                this.Click += clickEvent;
            }
        }

    }
}
