/*
 * Extends the NumeroTitularesValoresMobiliarios entity with one exposed string property,
 * DescricaoValorMobiliario, which is stored in its own field and is null until assigned.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioNumeroTitularesValoresMobiliarios : NumeroTitularesValoresMobiliarios
    {

        private string _descricaoValorMobiliario;
        private string _quantidadePessoaFisica;
        private string _quantidadePessoaJuridica;
        private string _quantidadeInvestidor;

        public string DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }
    }
}
