/*
 * TreeNodeRelatorio extends the TreeNodeGrupoQuadroCampoSubCampo tree node with an order number,
 * the report type and report part it stands for, and a value-propagation flag. It can be built
 * empty or from an existing base node, whose readable and writable public properties are copied
 * across through reflection.
 */
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using System.Reflection;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public class TreeNodeRelatorio : TreeNodeGrupoQuadroCampoSubCampo
    {
        private int _ordem;

        public int Ordem {
            get { return _ordem; }
            set { _ordem = value; }
        }

        private TipoRelatorio _tipoRelatorio;

        public TipoRelatorio TipoRelatorio {
            get { return _tipoRelatorio; }
            set { _tipoRelatorio = value; }
        }

        private RelatorioParte _parteRelatorio;

        public RelatorioParte RelatorioParte {
            get { return _parteRelatorio; }
            set { _parteRelatorio = value; }
        }

        private bool _propagarValor;

        public bool PropagarValor {
            get { return _propagarValor; }
            set { _propagarValor = value; }
        }

        /// <summary>
        /// Leaves every added field at its default: Ordem 0, no report type or part, and
        /// PropagarValor false.
        /// </summary>
        public TreeNodeRelatorio()
        {
        }

        public TreeNodeRelatorio(TreeNodeGrupoQuadroCampoSubCampo treeNodeGrupoQuadroCampoSubCampo)
        {
            // The property list comes from the argument's runtime type. A null argument throws
            // here before anything is copied.
            foreach (PropertyInfo pi in treeNodeGrupoQuadroCampoSubCampo.GetType().GetProperties())
            {
                if (pi.CanRead && pi.CanWrite)
                {
                    // Each getter's result is assigned to this node as it is, with no cloning
                    // here, and the properties added by this class are left at their defaults.
                    pi.SetValue(this, pi.GetValue(treeNodeGrupoQuadroCampoSubCampo, null), null);
                }
            }
        }
    }



}
