using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe responsável por representar a entidade instituição
    /// </summary>
    [Serializable]
    public class Instituicao
    {
        #region Métodos

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public Instituicao()
        {
            // Only RegistroNorrovio is created; the code stays at 0 and the management flag at false.
            _registroNorrovio = new RegistroNorrovio();
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public Instituicao(RegistroNorrovio registroNorrovio, int codigoInstituicao, bool indicadorGerenciamentoAtivo)
        {
            // The registration is stored as passed and may be null.
            _registroNorrovio = registroNorrovio;
            _codigoInstituicao = codigoInstituicao;
            _indicadorGerenciamentoAtivo = indicadorGerenciamentoAtivo;
        }

        #endregion

        #endregion

        #region Propriedades

        #region Atributos

        private RegistroNorrovio _registroNorrovio;
        private int _codigoInstituicao;
        private bool _indicadorGerenciamentoAtivo;

        /// <summary>
        /// Propriedade que contém o valor do atributo RegistroNorrovio
        /// </summary>
        public RegistroNorrovio RegistroNorrovio {
            get { return _registroNorrovio; }
            set { _registroNorrovio = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo CodigoInstituicao
        /// </summary>
        public int CodigoInstituicao {
            get { return _codigoInstituicao; }
            set { _codigoInstituicao = value; }
        }

        /// <summary>
        /// Propriedade que contém o valor do atributo IndicadorGerenciamentoAtivo
        /// </summary>
        public bool IndicadorGerenciamentoAtivo {
            get { return _indicadorGerenciamentoAtivo; }
            set { _indicadorGerenciamentoAtivo = value; }
        }

        #endregion

        #endregion
    }
}
