using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Código da opção de espécie de ação: a preferencial é a opção 2, a mesma de
    /// EspecieAcaoPreferencial, de que dependem as classes de ações preferenciais.
    /// </summary>
    public enum CodigoEspecieAcao
    {
        Preferencial = EspecieAcaoPreferencial.Preferencial
    }
}
