/*
 * Extends NegociacaoValoresImobiliarios with a record number, a CargosFuncoesVinculadas text and a
 * formatted approval date for the report. NumeroRegistro starts at 0 and CargosFuncoesVinculadas
 * at null.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioPoliticaNegociacaoValoresMobiliarios : NegociacaoValoresImobiliarios
    {
        private int _numeroRegistro;
        private string _cargosFuncoesVinculadas;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public string CargosFuncoesVinculadas
        {
            get { return _cargosFuncoesVinculadas; }
            set { _cargosFuncoesVinculadas = value; }
        }

        public string DataAprovacaoFormatada
        {
            // Prints the base DataAceitacaoPolitica as dd/MM/yyyy with no DateTime.MinValue check.
            get { return DataAceitacaoPolitica.ToString("dd/MM/yyyy"); }
        }
    }
}
