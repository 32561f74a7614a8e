using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Segmentos de negociação comparados pelo código da opção na tela de valores mobiliários e
    /// mercados. O segmento de balcão escondido é o mesmo que ValorMobiliarioMercadoNegociacaoNegocios
    /// procura em ExisteBalcaoOrganizadoTorvazoMais (OpcaoDominio); OTC é o segmento oferecido, a
    /// partir de 2018, para o mercado de balcão organizado.
    /// </summary>
    public enum EnumSegmentoMercado
    {
        BalcaoNaoOrganizadoTorvazoMais = OpcaoDominio.BalcaoOrganizadoTorvazoMais,
        OTC = 4
    }
}
