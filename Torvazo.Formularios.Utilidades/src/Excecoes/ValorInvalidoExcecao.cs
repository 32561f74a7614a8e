using System;

namespace Torvazo.Formularios.Excecoes
{
    /// <summary>
    /// Lançada quando um valor informado não é válido para o campo. The message is
    /// usually a literal key (such as "VALOR_INVALIDO") that the screens translate before showing it.
    /// </summary>
    [Serializable]
    public class ValorInvalidoExcecao : Exception
    {
        public ValorInvalidoExcecao(string mensagem)
            : base(mensagem)
        {
        }
    }
}
