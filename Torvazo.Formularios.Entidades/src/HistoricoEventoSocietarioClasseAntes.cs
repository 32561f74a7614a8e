/*
 * Holds one share-class row recorded against a corporate-event history entry, with its class code,
 * share quantity, a domain detail and an action flag, and no logic beyond field access. An
 * instance is built either empty or from a full set of values, and every property then reads and
 * writes its backing field directly.
 */
namespace Torvazo.Formularios.Entidades
{
    public class HistoricoEventoSocietarioClasseAntes
    {        
        private HistoricoEventoSocietario _historicoEventoSocietario;
        private int _numeroIdentificacaoEventoSocietarioClasse;
        private int _codigoClasseAcaoPreferencial;        
        private decimal _quantidadeAcao;
        private DetalheDominio _detalheDominio;
        private TipoAcaoRealizada _tipoAcaoRealizada;

        #region Construtores

        /// <summary>
        /// Starts each reference field on a fresh object and the action flag on SemAlteracao, so a
        /// row made this way can be read without null checks until a caller assigns null.
        /// </summary>
        public HistoricoEventoSocietarioClasseAntes()
        {
            _historicoEventoSocietario = new HistoricoEventoSocietario();
            _numeroIdentificacaoEventoSocietarioClasse = 0;
            _codigoClasseAcaoPreferencial = 0;
            _quantidadeAcao = 0;
            _detalheDominio = new DetalheDominio();
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Stores each argument exactly as given, with no null, range or consistency checks, so a
        /// null parent or domain detail passed here stays null.
        /// </summary>
        public HistoricoEventoSocietarioClasseAntes(HistoricoEventoSocietario historicoEventoSocietario, int numeroIdentificacaoEventoSocietarioClasse, int codigoClasseAcaoPreferencial, decimal quantidadeAcao, DetalheDominio detalheDominio, TipoAcaoRealizada tipoAcaoRealizada)
        {
            _historicoEventoSocietario = historicoEventoSocietario;
            _numeroIdentificacaoEventoSocietarioClasse = numeroIdentificacaoEventoSocietarioClasse;
            _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
            _quantidadeAcao = quantidadeAcao;
            _detalheDominio = detalheDominio;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region Propriedades

        public HistoricoEventoSocietario HistoricoEventoSocietario
        { set { _historicoEventoSocietario = value; }
            get { return _historicoEventoSocietario; }
        }

        public int NumeroIdentificacaoEventoSocietarioClasse
        {
            set { _numeroIdentificacaoEventoSocietarioClasse = value; }
            get { return _numeroIdentificacaoEventoSocietarioClasse; }
        }

        public int CodigoClasseAcaoPreferencial
        {
            set { _codigoClasseAcaoPreferencial = value; }
            get { return _codigoClasseAcaoPreferencial; }
        }

        /// <summary>
        /// A decimal keeps fractional quantities exactly, and nothing here rejects zero or negative
        /// values.
        /// </summary>
        public decimal QuantidadeAcao
        {
            set { _quantidadeAcao = value; }
            get { return _quantidadeAcao; }
        }

        public DetalheDominio DetalheDominio
        { set { _detalheDominio = value; }
          get { return _detalheDominio; }
        }

        /// <summary>
        /// A row that is never assigned a flag reports SemAlteracao only when it was built by the
        /// default constructor; the full constructor takes the flag from its caller.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada
        {
            set { _tipoAcaoRealizada = value; }
            get { return _tipoAcaoRealizada; }
        }

        #endregion
    }
}
