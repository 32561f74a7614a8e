/*
 * Adapts a MembroComite entity for report binding by adding text fields and two read-only
 * formatted dates, so each committee member row can be shown without further conversion. The added
 * strings start as string.Empty, so an unset field binds as empty text rather than null.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioMembrosComite : MembroComite
    {
        private string _nomeMembro = string.Empty;
        private string _numeroCpf = string.Empty;
        private string _descricaoTipoComite = string.Empty;
        private string _outrosCargoFuncaoExercida = string.Empty;
        private string _experienciaProfissional = string.Empty;

        public string NomeMembro
        {
            get { return _nomeMembro; }
            set { _nomeMembro = value; }
        }

        public string NumeroCpf
        {
            get { return _numeroCpf; }
            set { _numeroCpf = value; }
        }

        public string DescricaoTipoComite
        {
            get { return _descricaoTipoComite; }
            set { _descricaoTipoComite = value; }
        }

        public string DataEleicaoFormatada
        {
            get 
            { 
                // DateTime.MinValue stands for no date and yields an empty string; otherwise, for
                // example, 5 March 2021 prints as 05/03/2021, with the slash replaced by the
                // current culture's date separator.
                return DataEleicao.Equals(System.DateTime.MinValue) ? string.Empty : DataEleicao.ToString("dd/MM/yyyy"); 
            }
        }

        public string DataPosseFormatada
        {
            get
            {
                return DataPosse.Equals(System.DateTime.MinValue) ? string.Empty : DataPosse.ToString("dd/MM/yyyy");
            }
        }

        public string OutrosCargoFuncaoExercida
        {
            get { return _outrosCargoFuncaoExercida; }
            set { _outrosCargoFuncaoExercida = value; }
        }

        public string ExperienciaProfissional
        {
            get { return _experienciaProfissional; }
            set { _experienciaProfissional = value; }
        }
    }
}
