/*
 * Holds twenty-eight independent strings, each null until assigned and returned as stored. Some
 * are texts named after columns such as obligation type, guarantee type, maturity and the four
 * maturity buckets. The rest are totals per bucket for two exercises, named Atual and Ultimo, plus
 * a final sum and an observation text for each exercise. None of these totals is computed here;
 * whoever fills the object must sum and format them elsewhere and set the finished text.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Internal like ViewRelatorioObrigacao and without a base type, so an instance is separate
    /// from every row it accompanies.
    /// </summary>
    class ViewRelatorioObrigacaoLiterais
    {
        #region Atributos
        private string _tituloRelatorio;
        /// <summary>
        /// ExercicioSocial stands apart from the two exercise texts after it, which name the Atual
        /// and Ultimo groups that the totals and observations below are split into.
        /// </summary>
        private string _exercicioSocial;
        private string _exercicioAtual;
        private string _exercicioUltimo;
        private string _tipoObrigacao;
        private string _tipoGarantia;
        private string _prazoVencimento;
        private string _valorObrigacao;
        private string _moeda;
        /// <summary>
        /// The four bucket texts line up with the row's four bucket properties, from
        /// ValorObrigacaoInferiorAUmAnoFormatado to ValorObrigacaoSuperiorACincoAnosFormatdo.
        /// </summary>
        private string _obrigacaoInferiorAUmAno;
        private string _obrigacaoUmATresAnos;
        private string _obrigacaoTresACincoAnos;
        private string _obrigacaoSuperiorACincoAnos;
        /// <summary>
        /// One general observation text, followed by one observation description per exercise.
        /// </summary>
        private string _observacao;
        private string _observacaoDescricaoAtual;
        private string _observacaoDescricaoUltimo;
        /// <summary>
        /// Shares its name with the row's Total, but the two are separate values on separate
        /// classes.
        /// </summary>
        private string _total;
        /// <summary>
        /// Four Atual totals, one per maturity bucket, in the same order as the row's bucket
        /// properties.
        /// </summary>
        private string _totalObrigacaoInferiorUmAnoAtual;
        private string _totalObrigacaoUmATresAnosAtual;
        private string _totalObrigacaoTresACincoAnosAtual;
        private string _totalObrigacaoSuperiorACincoAnosAtual;
        /// <summary>
        /// The same four buckets again for the Ultimo exercise; each Atual field has exactly one
        /// Ultimo twin.
        /// </summary>
        private string _totalObrigacaoInferiorUmAnoUltimo;
        private string _totalObrigacaoUmATresAnosUltimo;
        private string _totalObrigacaoTresACincoAnosUltimo;
        private string _totalObrigacaoSuperiorACincoAnosUltimo;
        /// <summary>
        /// One final sum per exercise; nothing here checks that it equals its four bucket totals.
        /// </summary>
        private string _somatoriaFinalAtual;
        private string _somatoriaFinalUltimo;
        /// <summary>
        /// Shares its name with the row's DescricaoOutrasGarantias, but here it is a separate
        /// string set on this object.
        /// </summary>
        private string _descricaoOutrasGarantias;

        #endregion

        #region Propriedades

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string ExercicioSocial
        {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        /// <summary>
        /// A plain pass-through; the text is not parsed as a year.
        /// </summary>
        public string ExercicioAtual
        {
            get { return _exercicioAtual; }
            set { _exercicioAtual = value; }
        }

        public string ExercicioUltimo
        {
            get { return _exercicioUltimo; }
            set { _exercicioUltimo = value; }
        }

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

        public string PrazoVencimento
        {
            get { return _prazoVencimento; }
            set { _prazoVencimento = value; }
        }

        public string ValorObrigacao
        {
            get { return _valorObrigacao; }
            set { _valorObrigacao = value; }
        }

        /// <summary>
        /// Moeda has no same-named property on the row class.
        /// </summary>
        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }

        public string ObrigacaoInferiorAUmAno
        {
            get { return _obrigacaoInferiorAUmAno; }
            set { _obrigacaoInferiorAUmAno = value; }
        }

        public string ObrigacaoUmATresAnos
        {
            get { return _obrigacaoUmATresAnos; }
            set { _obrigacaoUmATresAnos = value; }
        }

        public string ObrigacaoTresACincoAnos
        {
            get { return _obrigacaoTresACincoAnos; }
            set { _obrigacaoTresACincoAnos = value; }
        }

        public string ObrigacaoSuperiorACincoAnos
        {
            get { return _obrigacaoSuperiorACincoAnos; }
            set { _obrigacaoSuperiorACincoAnos = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        public string ObservacaoDescricaoAtual
        {
            get { return _observacaoDescricaoAtual; }
            set { _observacaoDescricaoAtual = value; }
        }

        public string ObservacaoDescricaoUltimo
        {
            get { return _observacaoDescricaoUltimo; }
            set { _observacaoDescricaoUltimo = value; }
        }

        public string Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public string TotalObrigacaoInferiorUmAnoAtual
        {
            get { return _totalObrigacaoInferiorUmAnoAtual; }
            set { _totalObrigacaoInferiorUmAnoAtual = value; }
        }

        public string TotalObrigacaoUmATresAnosAtual
        {
            get { return _totalObrigacaoUmATresAnosAtual; }
            set { _totalObrigacaoUmATresAnosAtual = value; }
        }

        public string TotalObrigacaoTresACincoAnosAtual
        {
            get { return _totalObrigacaoTresACincoAnosAtual; }
            set { _totalObrigacaoTresACincoAnosAtual = value; }
        }

        public string TotalObrigacaoSuperiorACincoAnosAtual
        {
            get { return _totalObrigacaoSuperiorACincoAnosAtual; }
            set { _totalObrigacaoSuperiorACincoAnosAtual = value; }
        }

        public string TotalObrigacaoInferiorUmAnoUltimo
        {
            get { return _totalObrigacaoInferiorUmAnoUltimo; }
            set { _totalObrigacaoInferiorUmAnoUltimo = value; }
        }

        public string TotalObrigacaoUmATresAnosUltimo
        {
            get { return _totalObrigacaoUmATresAnosUltimo; }
            set { _totalObrigacaoUmATresAnosUltimo = value; }
        }

        public string TotalObrigacaoTresACincoAnosUltimo
        {
            get { return _totalObrigacaoTresACincoAnosUltimo; }
            set { _totalObrigacaoTresACincoAnosUltimo = value; }
        }

        public string TotalObrigacaoSuperiorACincoAnosUltimo
        {
            get { return _totalObrigacaoSuperiorACincoAnosUltimo; }
            set { _totalObrigacaoSuperiorACincoAnosUltimo = value; }
        }

        /// <summary>
        /// Returns the stored text only; reading it never triggers a sum.
        /// </summary>
        public string SomatoriaFinalAtual
        {
            get { return _somatoriaFinalAtual; }
            set { _somatoriaFinalAtual = value; }
        }

        public string SomatoriaFinalUltimo
        {
            get { return _somatoriaFinalUltimo; }
            set { _somatoriaFinalUltimo = value; }
        }

        /// <summary>
        /// Last member; like every other value here, it is null until set.
        /// </summary>
        public string DescricaoOutrasGarantias
        {
            get { return _descricaoOutrasGarantias; }
            set { _descricaoOutrasGarantias = value; }
        }

        #endregion
    }
}
