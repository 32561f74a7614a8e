/*
 * Builds, for one node of a company document tree, a '$'-separated path string and a depth count
 * from the company, document and group data it receives. Both parameterized constructors store
 * their arguments and then call BuildFullPath once, which fills _fullPath and _level together;
 * FullPath and Level have no setters. BuildFullPath walks a fixed order of fields and stops at the
 * first empty, null or zero one, so the path covers a leading run of that order. Setting
 * properties later does not rebuild the path.
 */
using System;
using System.Text;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Entidade utilizada para compor uma arvore de campos e grupos de um documento
    /// de uma companhia aberta
    /// </summary>
    [Serializable]
    public class ArvoreGrupoQuadroCampoSubCampo
    {
        #region Atributos
        private CompanhiaAberta _companhiaAberta;
        private Documento _documento;
        private VersaoGrupoQuadroCampo _versaoGrupoQuadroCampo;
        private GrupoQuadroCampo _grupoQuadroCampo;
        private TituloGrupoQuadroCampo _tituloGrupoQuadroCampo;
        /// <summary>
        /// Written only by BuildFullPath during construction; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private string _fullPath;
        /// <summary>
        /// Starts at 0 on each new instance and rises by one per field BuildFullPath appends, so it
        /// is 0 when the first field is already missing.
        /// </summary>
        private int _level;
        #endregion

        #region Construtores
        /// <summary>
        /// No path is built here: FullPath stays null and Level 0, unlike the other constructors,
        /// whose shortest path is "$".
        /// </summary>
        public ArvoreGrupoQuadroCampoSubCampo()
        {
            _companhiaAberta = new CompanhiaAberta();
            _documento = new Documento();
            _versaoGrupoQuadroCampo = new VersaoGrupoQuadroCampo();
            _grupoQuadroCampo = new GrupoQuadroCampo();
            _tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
        }

        /// <summary>
        /// Construtor que monta o FullPath a partir da chave de orderBy (Ou C para ordernar por Codigo,
        /// ou D para ordenar por Denominacao)
        /// </summary>
        /// <param name="companhiaAberta"></param>
        /// <param name="documento"></param>
        /// <param name="versaoGrupoQuadroCampo"></param>
        /// <param name="grupoQuadroCampo"></param>
        /// <param name="tituloGrupoQuadroCampo"></param>
        /// <param name="orderBy"></param>
        public ArvoreGrupoQuadroCampoSubCampo(CompanhiaAberta companhiaAberta,
                                              Documento documento,
                                              VersaoGrupoQuadroCampo versaoGrupoQuadroCampo,
                                              GrupoQuadroCampo grupoQuadroCampo,
                                              TituloGrupoQuadroCampo tituloGrupoQuadroCampo,
                                              string orderBy)
        {
            // These assignments must precede BuildFullPath, which reads the values back through
            // the properties; a null CompanhiaAberta or Documento throws NullReferenceException
            // there, as does a null GrupoQuadroCampo once the path reaches the group fields. The
            // version and title objects are never read by BuildFullPath.
            _companhiaAberta = companhiaAberta;
            _documento = documento;
            _versaoGrupoQuadroCampo = versaoGrupoQuadroCampo;
            _grupoQuadroCampo = grupoQuadroCampo;
            _tituloGrupoQuadroCampo = tituloGrupoQuadroCampo;
            _fullPath = BuildFullPath(orderBy);
        }

        /// <summary>
        /// Version, group and title are fresh objects, so any group segments come from a default
        /// GrupoQuadroCampo, not from caller data.
        /// </summary>
        public ArvoreGrupoQuadroCampoSubCampo(CompanhiaAberta companhiaAberta,
                                              Documento documento,
                                              string orderBy)
        {
            _companhiaAberta = companhiaAberta;
            _documento = documento;
            _versaoGrupoQuadroCampo = new VersaoGrupoQuadroCampo();
            _grupoQuadroCampo = new GrupoQuadroCampo();
            _tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            _fullPath = BuildFullPath(orderBy);
        }
        #endregion

        #region Propriedades
        public CompanhiaAberta CompanhiaAberta
        {
            get { return _companhiaAberta; }
            set { _companhiaAberta = value; }
        }

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public VersaoGrupoQuadroCampo VersaoGrupoQuadroCampo
        {
            get { return _versaoGrupoQuadroCampo; }
            set { _versaoGrupoQuadroCampo = value; }
        }

        public GrupoQuadroCampo GrupoQuadroCampo
        {
            get { return _grupoQuadroCampo; }
            set { _grupoQuadroCampo = value; }
        }

        public TituloGrupoQuadroCampo TituloGrupoQuadroCampo
        {
            get { return _tituloGrupoQuadroCampo; }
            set { _tituloGrupoQuadroCampo = value; }
        }

        public string FullPath
        {
            get { return _fullPath; }
        }

        public int Level
        {
            get { return _level; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Constroi o caminho da arvore a partir dos itens informados
        /// </summary>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        private string BuildFullPath(string orderBy)
        {
            // The path starts with this character and every segment after the company part is
            // preceded by it.
            char preFix = '$';
            StringBuilder sb = new StringBuilder();
            sb.Append(preFix);
            // Exact, case-sensitive match, so any other value, null included, orders by name.
            // Under "C" a missing CodigoNorrovio ends at "$" with Level 0. Code and name are joined
            // with no '$' between them, e.g. code 123 and name X give "$123X".
            if (orderBy == "C")
            {
                if (string.IsNullOrEmpty(this.CompanhiaAberta.CodigoNorrovio))
                    return sb.ToString();
                _level++;
                sb.Append(this.CompanhiaAberta.CodigoNorrovio);
            }
            if (string.IsNullOrEmpty(this.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta))
                return sb.ToString();
            _level++;
            sb.Append(this.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
            // Each following check tests the next field for zero, empty or the DateTime default;
            // the first failure returns the path so far, so later fields are dropped even when
            // set. Example with orderBy "D": name X, document number 5, type 0 gives "$X$5" and
            // Level 2.
            if (this.Documento.NumeroSequencialDocumento == 0)
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            sb.Append(this.Documento.NumeroSequencialDocumento);
            if (this.Documento.CodigoTipoDocumento == 0)
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            sb.Append(this.Documento.CodigoTipoDocumento);
            if (string.IsNullOrEmpty(this.Documento.DescricaoTipoDocumento))
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            sb.Append(this.Documento.DescricaoTipoDocumento);
            if (this.Documento.DataReferenciaDocumento == new DateTime())
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            // The custom pattern fixes a year-month-day layout with literal hyphens, whatever
            // culture Idioma.Cultura supplies.
            sb.Append(this.Documento.DataReferenciaDocumento.ToString("yyyy-MM-dd", Idioma.Cultura));
            if (this.Documento.NumeroVersaoDocumento == 0)
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            sb.Append(this.Documento.NumeroVersaoDocumento);
            if (String.IsNullOrEmpty(this.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo))
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            sb.Append(this.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo);
            if (this.GrupoQuadroCampo.NumeroOrdemControle == 0)
                return sb.ToString();
            _level++;
            sb.Append(preFix);
            // Last possible segment: a fully filled node reaches Level 9 under "C" and Level 8
            // under any other orderBy.
            sb.Append(this.GrupoQuadroCampo.NumeroOrdemControle);
            return sb.ToString();
        }
        #endregion
    }
}
