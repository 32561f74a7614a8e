/*
 * Has the same shape as RetornoRotinaValidacaoInformacao: a field group, a company and two integer
 * validation codes, one for unsatisfactory and one for missing information. Neither class derives
 * from the other, so a value of one cannot be assigned to a variable of the other, and converting
 * means copying the four properties. The parameterless constructor creates new GrupoQuadroCampo
 * and CompanhiaAberta objects and zeroes both codes, so a fresh instance reads 0 for each.
 */
namespace Torvazo.Formularios.Entidades
{
    public class RetornoRotinaValidacaoInformacaoTipoParticipante
    {
        private GrupoQuadroCampo _grupoQuadroCampo;
        private CompanhiaAberta _companhiaAberta;
        private int _codigoValidacaoInformacaoNaoSatisfatoria;
        private int _codigoValidacaoInformacaoNaoPreenchida;

        public RetornoRotinaValidacaoInformacaoTipoParticipante()
        {
            _grupoQuadroCampo = new GrupoQuadroCampo();
            _companhiaAberta = new CompanhiaAberta();
            _codigoValidacaoInformacaoNaoSatisfatoria = 0;
            _codigoValidacaoInformacaoNaoPreenchida = 0;
        }

        /// <summary>
        /// Stores its arguments as given. Null references for the group or the company are not
        /// rejected.
        /// </summary>
        public RetornoRotinaValidacaoInformacaoTipoParticipante(GrupoQuadroCampo grupoQuadroCampo, CompanhiaAberta companhiaAberta, int codigoValidacaoInformacaoNaoSatisfatoria, int codigoValidacaoInformacaoNaoPreenchida)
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

        /// <summary>
        /// A plain passthrough: any int, including a negative one, is stored.
        /// </summary>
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
