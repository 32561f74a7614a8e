using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Código da opção de valor mobiliário (domínio de valores mobiliários): ações é a opção 1,
    /// a mesma de TipoValorMobiliario.
    /// </summary>
    public enum CodigoValorMobiliario
    {
        Acao = TipoValorMobiliario.Acoes
    }
}
