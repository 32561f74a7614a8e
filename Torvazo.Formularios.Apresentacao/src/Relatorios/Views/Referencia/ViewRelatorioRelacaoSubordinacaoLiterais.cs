/*
 * Holds seventeen caption strings for the subordination report as plain get/set properties over
 * private fields, with no logic; unset ones read as null. Most match a value property of
 * ViewRelatorioRelacaoSubordinacao by name, such as NomeAdministrador or TipoRelacao, so a report
 * can place each caption beside its value. ExercicioSocialFindoEm labels the
 * DataExercicioSocialFormatado value.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Public and derived only from object, so it holds captions only. The values live in a
    /// separate ViewRelatorioRelacaoSubordinacao instance whose properties largely share these
    /// names.
    /// </summary>
    public class ViewRelatorioRelacaoSubordinacaoLiterais
    {
        private string _tituloRelatorio;
        private string _exercicioSocialFindoEm;
        private string _nomeAdministrador;
        private string _cpfAdministrador;
        private string _razaoSocialAdministrador;
        private string _cnpjAdministrador;
        private string _cargoFuncaoAdministrador;
        private string _nomeSubordinado;
        private string _cpfSubordinado;
        private string _razaoSocialSubordinado;
        private string _cnpjSubordinado;
        private string _cargoFuncaoSubordinado;
        private string _administrador;
        private string _pessoaSubordinada;
        private string _tipoRelacao;
        private string _subordinacao;
        private string _observacao;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string ExercicioSocialFindoEm
        {
            get { return _exercicioSocialFindoEm; }
            set { _exercicioSocialFindoEm = value; }
        }

        public string NomeAdministrador
        {
            get { return _nomeAdministrador; }
            set { _nomeAdministrador = value; }
        }

        public string CpfAdministrador
        {
            get { return _cpfAdministrador; }
            set { _cpfAdministrador = value; }
        }

        public string RazaoSocialAdministrador
        {
            get { return _razaoSocialAdministrador; }
            set { _razaoSocialAdministrador = value; }
        }

        public string CnpjAdministrador
        {
            get { return _cnpjAdministrador; }
            set { _cnpjAdministrador = value; }
        }

        /// <summary>
        /// CargoFuncaoAdministrador and CargoFuncaoSubordinado have no like-named property declared
        /// in ViewRelatorioRelacaoSubordinacao, so pairing them by name finds no value there.
        /// </summary>
        public string CargoFuncaoAdministrador
        {
            get { return _cargoFuncaoAdministrador; }
            set { _cargoFuncaoAdministrador = value; }
        }

        public string NomeSubordinado
        {
            get { return _nomeSubordinado; }
            set { _nomeSubordinado = value; }
        }

        public string CpfSubordinado
        {
            get { return _cpfSubordinado; }
            set { _cpfSubordinado = value; }
        }

        public string RazaoSocialSubordinado
        {
            get { return _razaoSocialSubordinado; }
            set { _razaoSocialSubordinado = value; }
        }

        public string CnpjSubordinado
        {
            get { return _cnpjSubordinado; }
            set { _cnpjSubordinado = value; }
        }

        public string CargoFuncaoSubordinado
        {
            get { return _cargoFuncaoSubordinado; }
            set { _cargoFuncaoSubordinado = value; }
        }

        /// <summary>
        /// Administrador and PessoaSubordinada carry no field prefix, unlike NomeAdministrador or
        /// CpfSubordinado, and match no value property by name.
        /// </summary>
        public string Administrador
        {
            get { return _administrador; }
            set { _administrador = value; }
        }

        public string PessoaSubordinada
        {
            get { return _pessoaSubordinada; }
            set { _pessoaSubordinada = value; }
        }

        public string TipoRelacao
        {
            get { return _tipoRelacao; }
            set { _tipoRelacao = value; }
        }

        /// <summary>
        /// Subordinacao and Observacao likewise have no like-named value property; they are plain
        /// text like the rest.
        /// </summary>
        public string Subordinacao
        {
            get { return _subordinacao; }
            set { _subordinacao = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

    }
}
