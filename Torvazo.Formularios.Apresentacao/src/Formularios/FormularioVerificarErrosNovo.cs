/*
 * Shows the error-check results for one document as a tree. The constructor stores the document,
 * creates a VerificarErrosNovoGerenciador from its sequence number, sets translated tooltips and
 * then calls Carregar. Carregar loads the node icons from files beside the executable, works out a
 * reference period from the document type, creates a root node with the company name, period and
 * version, and attaches the check results from the gerenciador below it. IPE documents use a
 * separate check. The top buttons expand the whole tree, collapse it back to the first level, or
 * hand the tree to Imprimir.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioVerificarErrosNovo : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Created once in the constructor from the document's sequence number. Carregar asks it
        /// for the result nodes.
        /// </summary>
        private VerificarErrosNovoGerenciador _verificarErrosNovoGerenciador;
        private Documento _documento;
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;

        /// <summary>
        /// Passes null for the securitizadora, so both constructors share one setup path.
        /// </summary>
        public FormularioVerificarErrosNovo(Documento documento)
            : this(documento, null)
        {
        }

        public FormularioVerificarErrosNovo(Documento documento, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            // Must run first, because metroToolTip and the other controls only exist once the
            // designer code has created them.
            InitializeComponent();
            // Sets the tooltip style again after the designer does, then adds the colours that the
            // designer code does not set.
            metroToolTip.Style = (MetroFramework.MetroColorStyle)15;
            metroToolTip.StyleManager = null;
            metroToolTip.BackColor = System.Drawing.Color.FromArgb(0, 178, 234);
            metroToolTip.ForeColor = System.Drawing.Color.White;

            _documento = documento;
            _valorMobiliarioSecuritizadora = valorMobiliarioSecuritizadora;
            // Reads NumeroSequencialDocumento, so a null document throws here, before any tree is
            // built.
            _verificarErrosNovoGerenciador = new VerificarErrosNovoGerenciador(_documento.NumeroSequencialDocumento);

            // Tooltip texts come from the LiteralTraduzida lookup by key and are trimmed of
            // padding.
            metroToolTip.SetToolTip(btnExpandir, LiteralTraduzida("EXPANDIR").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnRecolher, LiteralTraduzida("RECOLHER").DescricaoLiteral.Trim());
            metroToolTip.SetToolTip(btnImprimir, LiteralTraduzida("IMPRIMIR").DescricaoLiteral.Trim());

            lblAviso.Visible = false;

            // Runs after the fields are set, because Carregar reads _documento and the
            // gerenciador.
            this.CarregaAvisoCompanhia();
            this.Carregar();
        }

        void CarregaAvisoCompanhia()
        {
        }

        void Carregar()
        {
            // A fresh ImageList whose string keys ("Erro", "Atencao", "Informacao", "Sucesso",
            // "Versao") are what nodes use in ImageKey. Any node that names a key not added here
            // shows no icon.
            tvVerificacao.ImageList = new ImageList();

            // Builds the folder by upper-casing the full executable path and removing
            // "EMPRESASNET.EXE", so it relies on the executable having that name. For example,
            // C:\App\EmpresasNet.exe gives C:\APP\Imagens\Icones\IC_VAL_ERROR.png. Windows paths
            // ignore case, so the upper-casing does no harm. Image.FromFile throws if an icon file
            // is missing. Path.GetFullPath hands the native image loader the path with the system's
            // separators.
            tvVerificacao.ImageList.Images.Add("Erro", System.Drawing.Image.FromFile(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_ERROR.png")));
            // Same path pattern as the line above, for the warning icon.
            tvVerificacao.ImageList.Images.Add("Atencao", System.Drawing.Image.FromFile(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_WARNING.png")));
            tvVerificacao.ImageList.Images.Add("Informacao", System.Drawing.Image.FromFile(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_INFO.png")));
            tvVerificacao.ImageList.Images.Add("Sucesso", System.Drawing.Image.FromFile(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_CHECK.png")));
            // "Versao" is the key the root node uses below.
            tvVerificacao.ImageList.Images.Add("Versao", System.Drawing.Image.FromFile(System.IO.Path.GetFullPath(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"Imagens\Icones\IC_VAL_VERSION.png")));

            // Stays empty for no type, because every branch below assigns it.
            string periodoReferencia = string.Empty;

            //recuperando o ano informado no doc. variável de texto para controlar doc. em que o
            //ano seja exibido como range consecutivo.
            if (_documento.CodigoTipoDocumento == TipoDocumentos.FormularioCadastral.GetHashCode())
            {
                // A cadastral form shows only the year of its reference date, e.g. 2023.
                periodoReferencia = _documento.DataReferenciaDocumento.Year.ToString();
            }
            else if ((_documento.CodigoTipoDocumento == TipoDocumentos.Itr.GetHashCode()) ||
                (_documento.CodigoTipoDocumento == TipoDocumentos.Dfp.GetHashCode()))
            {
                // ITR, DFP, securitizadora and IPE all show the full reference date through
                // FormatarDataDDMMAAAA.
                periodoReferencia = Funcoes.FormatarDataDDMMAAAA(_documento.DataReferenciaDocumento);
            }
            else if (_documento.CodigoTipoDocumento == TipoDocumentos.Seculritizadora.GetHashCode())
            {
                periodoReferencia = Funcoes.FormatarDataDDMMAAAA(_documento.DataReferenciaDocumento);
            }
            else if (_documento.CodigoTipoDocumento == TipoDocumentos.Ipe.GetHashCode())
            {
                periodoReferencia = Funcoes.FormatarDataDDMMAAAA(_documento.DataReferenciaDocumento);
            }
            else
            {
                // Any other type takes its period from the current fiscal year's start and end
                // dates. The using block disposes the gerenciador after both dates are read.
                using (var datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador((int)_documento.NumeroSequencialDocumento))
                {
                    int anoInicio = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year;
                    int anoFim = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year;

                    // A fiscal year that starts and ends in 2023 gives "2023".
                    if (anoInicio == anoFim)
                    {
                        periodoReferencia = anoInicio.ToString();
                    }
                    else
                    {
                        // A year from 2022 to 2023 gives "2022/2023".
                        periodoReferencia = anoInicio.ToString() + "/" + anoFim.ToString();
                    }
                }
            }
            //-----------------------------------------------------------------------------------------------------------------

            TreeNode _node;

            if (_documento.CodigoTipoDocumento == TipoDocumentos.FormularioCadastral.GetHashCode())
            {
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "FCA" + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());
            }
            else if ((_documento.CodigoTipoDocumento == TipoDocumentos.FormularioReferencia.GetHashCode())
                || (_documento.CodigoTipoDocumento == TipoDocumentos.FormularioReferenciaFundo.GetHashCode()))
            {
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "FRE" + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());
            }
            else if (_documento.CodigoTipoDocumento == TipoDocumentos.Itr.GetHashCode())
            {
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "ITR" + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());
            }
            else if (_documento.CodigoTipoDocumento == TipoDocumentos.Dfp.GetHashCode())
            {
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "DFP" + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());
            }
            else if (_documento.CodigoTipoDocumento == TipoDocumentos.Seculritizadora.GetHashCode())
            {
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "SEC" + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());
            }
            else if (_documento.CodigoTipoDocumento == TipoDocumentos.Ipe.GetHashCode())
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + "IPE" + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());

            else
            {
                _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());
            }

            _node = new TreeNode(_documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() + " - " + periodoReferencia + " - V" + _documento.NumeroVersaoDocumento.ToString());

            // Both keys are set so the root keeps the same icon when selected. Without
            // SelectedImageKey the tree would show its default image on selection.
            _node.ImageKey = "Versao";
            _node.SelectedImageKey = "Versao";

            // AddRange takes the result nodes as an array, so each returned node, with any
            // children it carries, becomes a direct child of the root.
            if (_documento.CodigoTipoDocumento == TipoDocumentos.Ipe.GetHashCode())
                _node.Nodes.AddRange(_verificarErrosNovoGerenciador.VerificarIPE());
            else
                _node.Nodes.AddRange(_verificarErrosNovoGerenciador.Verificar());

            // The root is the only top-level node, which is why the buttons below address it as
            // Nodes[0].
            tvVerificacao.Nodes.Add(_node);
            // Expanding only the root leaves the first level of results visible while deeper
            // levels stay closed.
            tvVerificacao.Nodes[0].Expand();
        }

        private void btnExpandir_Click(object sender, EventArgs e)
        {
            // Opens every level, then selects the root.
            tvVerificacao.ExpandAll();
            // Clearing the selection first makes the root's selection a real change even when the
            // root was already selected.
            tvVerificacao.SelectedNode = null;
            tvVerificacao.SelectedNode = tvVerificacao.Nodes[0];
        }

        private void btnRecolher_Click(object sender, EventArgs e)
        {
            // Collapsing everything and then reopening the root restores the same view Carregar
            // leaves on load.
            tvVerificacao.CollapseAll();
            tvVerificacao.Nodes[0].Expand();
            tvVerificacao.SelectedNode = null;
            tvVerificacao.SelectedNode = tvVerificacao.Nodes[0];
        }
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Imprimir gets the tree and its font. The using block disposes it as soon as the
            // constructor returns, so all of its work happens during construction.
            using (Imprimir objImprimir = new Imprimir(tvVerificacao, tvVerificacao.Font))
            { }
        }

        #region IFormulario Members

        public void Salvar()
        {
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
        }

        public bool HouveAlteracao
        {
            get
            {
                // Returns false on every call, so the form never reports a change.
                return false;
            }
        }

        #endregion
    }
}
