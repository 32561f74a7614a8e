/*
 * Holds one obligation's values as display strings, with a reference to the Divida entity they
 * relate to. Each string property is a plain get/set over its own backing field, with no parsing
 * or validation.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only inside this assembly.
    /// </summary>
    class ObrigacaoTemporario
    {
        #region Propriedades Privadas

        private string _tipoObrigacao;
        private string _tipoGarantia;
        private string _valorObrigacaoInferiorAUmAno;
        private string _valorObrigacaoUmATresAnos;
        private string _valorObrigacaoTresACincoAnos;
        private string _valorObrigacaoSuperiorACincoAnos;
        private string _total;
        /// <summary>
        /// The constructor never assigns this, so it stays null until EntidadeObrigacao is set.
        /// </summary>
        private Divida _obrigacao;

        #endregion        

        #region Propriedades

        public string TipoObrigacao
        {
            get { return _tipoObrigacao; }
            set { _tipoObrigacao = value; }
        }

        public string TipoGarantia
        {
            get { return _tipoGarantia; }
            set { _tipoGarantia = value; }
        }

        public string ValorObrigacaoInferiorAUmAno
        {
            get { return _valorObrigacaoInferiorAUmAno; }
            set { _valorObrigacaoInferiorAUmAno = value; }
        }

        public string ValorObrigacaoUmATresAnos
        {
            get { return _valorObrigacaoUmATresAnos; }
            set { _valorObrigacaoUmATresAnos = value; }
        }

        public string ValorObrigacaoTresACincoAnos
        {
            get { return _valorObrigacaoTresACincoAnos; }
            set { _valorObrigacaoTresACincoAnos = value; }
        }

        public string ValorObrigacaoSuperiorACincoAnos
        {
            get { return _valorObrigacaoSuperiorACincoAnos; }
            set { _valorObrigacaoSuperiorACincoAnos = value; }
        }

        /// <summary>
        /// Total is stored, not computed. Setting the four value properties does not change it, so
        /// callers must set it to match them.
        /// </summary>
        public string Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public Divida EntidadeObrigacao
        {
            get { return _obrigacao; }
            set { _obrigacao = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Sets all seven string fields to empty, so their getters return "" rather than null
        /// before first assignment.
        /// </summary>
        public ObrigacaoTemporario()
        {
            _tipoObrigacao = string.Empty;
            _tipoGarantia = string.Empty;
            _valorObrigacaoInferiorAUmAno = string.Empty;
            _valorObrigacaoSuperiorACincoAnos = string.Empty;
            _valorObrigacaoTresACincoAnos = string.Empty;
            _valorObrigacaoUmATresAnos = string.Empty;
            _total = string.Empty;
        }

        #endregion
    }
}
