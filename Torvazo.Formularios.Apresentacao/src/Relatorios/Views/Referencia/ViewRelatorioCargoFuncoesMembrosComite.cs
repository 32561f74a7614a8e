/*
 * Adds display values to the AdministradorMembroConselhoFiscal entity. It has five settable
 * strings that start as empty strings instead of null, and two getters that format the inherited
 * DataEleicao and DataPosse dates.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCargoFuncoesMembrosComite : AdministradorMembroConselhoFiscal
    {
        private string _nomeMembro = string.Empty;
        private string _numeroCpf = string.Empty;
        private string _descricaoOrgaoAdministracao = string.Empty;
        private string _descricaoCargoOcupado = string.Empty;
        private string _descricaoEleito = string.Empty;

        public string NomeMembro {
            get { return _nomeMembro; }
            set { _nomeMembro = value; }
        }

        public string NumeroCpf {
            get { return _numeroCpf; }
            set { _numeroCpf = value; }
        }

        public string DataEleicaoFormatada {
            // DateTime.MinValue, the default of an unset DateTime, is shown as an empty string
            // rather than a year-one date. Any other value prints with a two-digit day and month
            // and a four-digit year, separated by the current culture's date separator.
            get { return DataEleicao.Equals(System.DateTime.MinValue) ? string.Empty : DataEleicao.ToString("dd/MM/yyyy"); }
        }

        public string DataPosseFormatada {
            get { return DataPosse.Equals(System.DateTime.MinValue) ? string.Empty : DataPosse.ToString("dd/MM/yyyy"); }
        }

        public string DescricaoOrgaoAdministracao {
            get { return _descricaoOrgaoAdministracao; }
            set { _descricaoOrgaoAdministracao = value; }
        }

        public string DescricaoCargoOcupado {
            get { return _descricaoCargoOcupado; }
            set { _descricaoCargoOcupado = value; }
        }

        public string DescricaoEleito {
            get { return _descricaoEleito; }
            set { _descricaoEleito = value; }
        }
    }
}
