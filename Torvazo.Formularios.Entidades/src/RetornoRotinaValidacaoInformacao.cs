/*
 * Carries the result of a validation routine: a field group, a company and two integer codes, one
 * for information judged unsatisfactory and one for information not filled in. Both codes start at
 * 0 in the parameterless constructor and are never set by the class itself, so their meaning comes
 * entirely from whatever fills them. The members are the same as
 * RetornoRotinaValidacaoInformacaoTipoParticipante, but the two types share no base, so code
 * handling both must treat them separately.
 */
namespace Torvazo.Formularios.Entidades
{
    public class RetornoRotinaValidacaoInformacao
    {
        private GrupoQuadroCampo _grupoQuadroCampo;
        private CompanhiaAberta _companhiaAberta;
        private int _codigoValidacaoInformacaoNaoSatisfatoria;
        private int _codigoValidacaoInformacaoNaoPreenchida;

        public RetornoRotinaValidacaoInformacao()
        {
            _grupoQuadroCampo = new GrupoQuadroCampo();
            _companhiaAberta = new CompanhiaAberta();
            _codigoValidacaoInformacaoNaoSatisfatoria = 0;
            _codigoValidacaoInformacaoNaoPreenchida = 0;
        }

        /// <summary>
        /// Assigns all four values without checks. Both codes may be non-zero at once, and null
        /// references are accepted.
        /// </summary>
        public RetornoRotinaValidacaoInformacao(GrupoQuadroCampo grupoQuadroCampo, CompanhiaAberta companhiaAberta, int codigoValidacaoInformacaoNaoSatisfatoria, int codigoValidacaoInformacaoNaoPreenchida)
        {
            _grupoQuadroCampo = grupoQuadroCampo;
            _companhiaAberta = companhiaAberta;
            _codigoValidacaoInformacaoNaoSatisfatoria = codigoValidacaoInformacaoNaoSatisfatoria;
            _codigoValidacaoInformacaoNaoPreenchida = codigoValidacaoInformacaoNaoPreenchida;
        }

        public GrupoQuadroCampo GrupoQuadroCampo
        {
            get
            {
                return _grupoQuadroCampo;
            }
            set
            {
                _grupoQuadroCampo = value;
            }
        }

        public CompanhiaAberta CompanhiaAberta
        {
            get
            {
                return _companhiaAberta;
            }
            set
            {
                _companhiaAberta = value;
            }
        }

        public int CodigoValidacaoInformacaoNaoSatisfatoria
        {
            get
            {
                return _codigoValidacaoInformacaoNaoSatisfatoria;
            }
            set
            {
                _codigoValidacaoInformacaoNaoSatisfatoria = value;
            }
        }

        public int CodigoValidacaoInformacaoNaoPreenchida
        {
            get
            {
                return _codigoValidacaoInformacaoNaoPreenchida;
            }
            set
            {
                _codigoValidacaoInformacaoNaoPreenchida = value;
            }
        }
    }
}
