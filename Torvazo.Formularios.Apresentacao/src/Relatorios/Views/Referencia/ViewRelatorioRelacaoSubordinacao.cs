/*
 * Extends the inherited subordination record with display text for an administrator and a
 * subordinate, each with the same four string slots. It also adds an int register number, a
 * relation type and the DataExercicioSocialFormatado date text. Every member is a plain get/set
 * with no logic, and nothing is derived from the base entity. The caller must therefore format and
 * assign every value, including the date.
 */
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioRelacaoSubordinacao : HistoricoRelacaoSubordinacaoAdministradorEmissor
    {
        private int _numeroRegistro;
        private string _dataExercicioSocialFormatado;
        private string _nomeAdministrador;
        private string _cpfAdministrador;
        private string _razaoSocialAdministrador;
        private string _cnpjAdministrador;
        private string _nomeSubordinado;
        private string _cpfSubordinado;
        private string _razaoSocialSubordinado;
        private string _cnpjSubordinado;
        private string _tipoRelacao;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        /// <summary>
        /// Unlike the date properties of the process and capital-reduction views, this is a
        /// settable string rather than one derived on read. It shows exactly what the caller
        /// supplied, or null if nothing was set.
        /// </summary>
        public string DataExercicioSocialFormatado
        {
            get { return _dataExercicioSocialFormatado; }
            set { _dataExercicioSocialFormatado = value; }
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
        /// The subordinate members mirror the administrator members one for one, matching the
        /// paired captions in ViewRelatorioRelacaoSubordinacaoLiterais.
        /// </summary>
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

        public string TipoRelacao
        {
            get { return _tipoRelacao; }
            set { _tipoRelacao = value; }
        }
    }
}
