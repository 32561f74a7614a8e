/*
 * Extends the Windows Forms TreeNode with a set of plain fields. Each field is exposed through a
 * get/set property that stores and returns the value with no checks. Code that builds the tree can
 * attach identifiers, version numbers, texts and issue objects to a node and read them back later.
 * The nested Tipo enumeration, held through TipoItem, classifies the node. Clone lets the base
 * class copy what TreeNode defines, then assigns every field of this class onto the copy.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// A tree node that carries document, version, group and securities-issue data, so the handler
    /// for a selected node can read it directly.
    /// </summary>
    [Serializable]
    public class TreeNodeGrupoQuadroCampoSubCampo : TreeNode
    {
        /// <summary>
        /// Until a setter runs, each numeric field holds 0, each string field null and the DateTime
        /// field DateTime.MinValue, since the constructor assigns none of them.
        /// </summary>
        private int _codigoGrupoQuadroCampo;
        private long _numeroSequencialDocumento;
        private int _codigoTipoDocumento;
        private int _numeroVersaoDocumento;
        private short _numeroVersaoLiteral;
        private int _numeroVersaoGrupoQuadroCampo;
        private string _titulo;
        private string _descricaoCompleta;
        private string _formularioAbrir;
        private bool _itemMenu;
        private bool _textoLivre;
        private int _identificadorAjuda;
        private string _codigosPais;
        private int _numeroSequencialRegistroNorrovio;
        private DateTime _dataReferenciaDocumento;
        private string _codigoNorrovio;
        private string _denominacaoComercial;

        /// <summary>
        /// Says what kind of entry the node represents in the navigation tree.
        /// </summary>
        public enum Tipo
        {
            Nenhum,
            Empresa,
            NovoDocumento,
            TipoDocumento,
            Referencia,
            Versao,
            Documento,
            /// <summary>
            /// Assigning the value of Referencia gives DataReferencia the same underlying number,
            /// 4, so a comparison cannot tell the two names apart, and implicit numbering resumes
            /// from 4.
            /// </summary>
            DataReferencia = Referencia,
            /// <summary>
            /// Because it follows DataReferencia, this member is 5, the same as Versao, and Ano is
            /// 6, the same as Documento; a node whose TipoItem is Versao therefore also equals
            /// Tipo.DataDocumento, and the later members run from CompanhiaAberta at 7 to
            /// EditorTexto at 11.
            /// </summary>
            DataDocumento,
            Ano,
            CompanhiaAberta,
            GRUPO,
            Limite,
            Mutacao,
            EditorTexto
        }

        /// <summary>
        /// Starts as Tipo.Nenhum, the member whose value is 0, until TipoItem is set.
        /// </summary>
        private Tipo _tipo;

        private int _ordemRelatorio;
        private string _dataControle;

        private int _codigoClassificacao;

        /// <summary>
        /// Null until assigned through its property, so code reading it from a node has to allow
        /// for null.
        /// </summary>
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;

        private EmissaoValorMobiliario _emissaoValorMobiliario;

        private SerieEmissaoValorMobiliario _serieEmissaoValorMobiliario;

        /// <summary>
        /// Clone passes this reference to the copy, so a cloned node refers to the same tree object
        /// as its source.
        /// </summary>
        private ArvoreGrupoQuadroCampoSubCampo _arvore;

        private int _numeroOrdem;

        private string _numerosOrdem;

        #region Construtores

        /// <summary>
        /// Builds a node with the base class's empty text and no children; every field keeps its
        /// default until set through the properties.
        /// </summary>
        public TreeNodeGrupoQuadroCampoSubCampo()
            : base()
        { }

        #endregion //Construtores

        #region Propriedades

        /// <summary>
        /// Like every property below, the setter stores the value as given, null included, and
        /// raises no event, so setting a property does not change the Text the tree shows.
        /// </summary>
        public ValorMobiliarioSecuritizadora ValorMobiliarioSecuritizadora
        {
            get { return _valorMobiliarioSecuritizadora; }
            set { _valorMobiliarioSecuritizadora = value; }
        }

        public EmissaoValorMobiliario EmissaoValorMobiliario
        {
            get { return _emissaoValorMobiliario; }
            set { _emissaoValorMobiliario = value; }
        }

        public SerieEmissaoValorMobiliario SerieEmissaoValorMobiliario
        {
            get { return _serieEmissaoValorMobiliario; }
            set { _serieEmissaoValorMobiliario = value; }
        }

        public ArvoreGrupoQuadroCampoSubCampo Arvore
        {
            get { return _arvore; }
            set { _arvore = value; }
        }

        public int CodigoGrupoQuadroCampo
        {
            get { return _codigoGrupoQuadroCampo; }
            set { _codigoGrupoQuadroCampo = value; }
        }

        public int NumeroOrdem
        {
            get { return _numeroOrdem; }
            set { _numeroOrdem = value; }
        }

        /// <summary>
        /// A separate string field from NumeroOrdem; setting one leaves the other unchanged.
        /// </summary>
        public string NumerosOrdem
        {
            get { return _numerosOrdem; }
            set { _numerosOrdem = value; }
        }

        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        public int CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        public int NumeroVersaoDocumento
        {
            get { return _numeroVersaoDocumento; }
            set { _numeroVersaoDocumento = value; }
        }

        /// <summary>
        /// The property is typed short, so a caller holding an int must narrow it to the range
        /// -32768 to 32767 before assigning.
        /// </summary>
        public short NumeroVersaoLiteral
        {
            get { return _numeroVersaoLiteral; }
            set { _numeroVersaoLiteral = value; }
        }

        public int NumeroVersaoGrupoQuadroCampo
        {
            get { return _numeroVersaoGrupoQuadroCampo; }
            set { _numeroVersaoGrupoQuadroCampo = value; }
        }

        public string Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public string DescricaoCompleta
        {
            get { return _descricaoCompleta; }
            set { _descricaoCompleta = value; }
        }

        public string FormularioAbrir
        {
            get { return _formularioAbrir; }
            set { _formularioAbrir = value; }
        }

        public bool ItemMenu
        {
            get { return _itemMenu; }
            set { _itemMenu = value; }
        }

        public bool TextoLivre
        {
            get { return _textoLivre; }
            set { _textoLivre = value; }
        }

        public int IdentificadorAjuda
        {
            get { return _identificadorAjuda; }
            set { _identificadorAjuda = value; }
        }

        public string CodigosPais
        {
            get { return _codigosPais; }
            set { _codigosPais = value; }
        }

        public int NumeroSequencialRegistroNorrovio
        {
            get { return _numeroSequencialRegistroNorrovio; }
            set { _numeroSequencialRegistroNorrovio = value; }
        }

        public DateTime DataReferenciaDocumento
        {
            get { return _dataReferenciaDocumento; }
            set { _dataReferenciaDocumento = value; }
        }

        public string CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }

        public string DenominacaoComercial
        {
            get { return _denominacaoComercial; }
            set { _denominacaoComercial = value; }
        }

        /// <summary>
        /// Named TipoItem while the field is _tipo; the setter accepts any Tipo value, including a
        /// number cast to Tipo that matches no member.
        /// </summary>
        public Tipo TipoItem
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public int OrdemRelatorio
        {
            get { return _ordemRelatorio; }
            set { _ordemRelatorio = value; }
        }

        public string DataControle
        {
            get { return _dataControle; }
            set { _dataControle = value; }
        }

        public int CodigoClassificacao
        {
            get { return _codigoClassificacao; }
            set { _codigoClassificacao = value; }
        }

        /// <summary>
        /// Returns a node of this type that carries the same document, version, group and issue
        /// data as this one.
        /// </summary>
        public override object Clone()
        {
            #region Clone dos nós filhos

            TreeNodeGrupoQuadroCampoSubCampo node = new TreeNodeGrupoQuadroCampoSubCampo();

            if (Nodes.Count > 0)
                foreach (TreeNodeGrupoQuadroCampoSubCampo n in Nodes)
                    node.Nodes.Add((TreeNodeGrupoQuadroCampoSubCampo)n.Clone());

            #endregion

            #region Clone das propriedades do nó atual

            // The base TreeNode.Clone creates the copy with the runtime type of this node, so the
            // cast holds. It copies only what TreeNode defines, such as the text, images, Tag and
            // child nodes. Every field declared in this class therefore has to be assigned after
            // this call, because a value set on the copy before this line would be lost when the
            // variable is reassigned. A field added to this class is not carried over by cloning
            // unless a line for it is added below.
            node = (TreeNodeGrupoQuadroCampoSubCampo)base.Clone();

            // The values are copied one by one; the strings are shared, but .NET strings are
            // immutable, so neither node can alter the other's text through them.
            node.CodigoGrupoQuadroCampo = _codigoGrupoQuadroCampo;
            node.NumeroSequencialDocumento = _numeroSequencialDocumento;
            node.CodigoTipoDocumento = _codigoTipoDocumento;
            node.NumeroVersaoDocumento = _numeroVersaoDocumento;
            node.NumeroVersaoLiteral = _numeroVersaoLiteral;
            node.NumeroVersaoGrupoQuadroCampo = _numeroVersaoGrupoQuadroCampo;
            node.Titulo = _titulo;
            node.DescricaoCompleta = _descricaoCompleta;
            node.FormularioAbrir = _formularioAbrir;
            node.ItemMenu = _itemMenu;
            node.TextoLivre = _textoLivre;
            node.IdentificadorAjuda = _identificadorAjuda;
            node.CodigosPais = _codigosPais;
            node.NumeroSequencialRegistroNorrovio = _numeroSequencialRegistroNorrovio;
            // DateTime is a value type, so the copy gets its own value.
            node.DataReferenciaDocumento = _dataReferenciaDocumento;
            node.CodigoNorrovio = _codigoNorrovio;
            node.DenominacaoComercial = _denominacaoComercial;
            node.OrdemRelatorio = _ordemRelatorio;
            // Copying _tipo keeps the copy classified like its source, so code that branches on
            // TipoItem treats both alike.
            node.TipoItem = _tipo;
            node.DataControle = _dataControle;
            node.CodigoClassificacao = _codigoClassificacao;
            // These assignments copy the references, so the copy and the original point to the
            // same issue objects rather than to separate copies.
            node.ValorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadora;
            node.EmissaoValorMobiliario = _emissaoValorMobiliario;
            node.SerieEmissaoValorMobiliario = _serieEmissaoValorMobiliario;
            // This reads the Arvore property, which returns _arvore, so the copy receives the same
            // reference.
            node.Arvore = Arvore;
            node.NumeroOrdem = _numeroOrdem;
            node.NumerosOrdem = _numerosOrdem;

            #endregion

            // The result is typed object, as TreeNode.Clone declares, so callers cast it back to
            // TreeNodeGrupoQuadroCampoSubCampo to reach these properties.
            return node;
        }

        #endregion //Propriedades
    }
}
