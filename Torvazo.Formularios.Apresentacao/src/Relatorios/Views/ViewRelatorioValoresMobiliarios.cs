/*
 * Extends the ValorMobiliario entity, reached through the TorvazoFormEnt alias, with an int code,
 * a name and a share class description for display. The code reads 0 until set, and the strings
 * read null.
 */
using TorvazoFormEnt = Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    internal class ViewRelatorioValoresMobiliarios : TorvazoFormEnt.ValorMobiliario
    {
        private int _codigoValorMobiliario;
        private string _nomeValorMobiliario;
        
        public int CodigoValorMobiliario
        {
            get { return _codigoValorMobiliario; }
            set { _codigoValorMobiliario = value; }
        }

        public string NomeValorMobiliario
        {
            get { return _nomeValorMobiliario; }
            set { _nomeValorMobiliario = value; }
        }

        public string DescricaoClasseAcao { get; set; }
    }
}
