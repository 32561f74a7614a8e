using System;

namespace Torvazo.Formularios.Excecoes
{
    /// <summary>
    /// Lançada quando um valor informado tem tamanho inválido para o campo. The message is
    /// usually a literal key that the screens translate before showing it.
    /// </summary>
    [Serializable]
    public class TamanhoInvalidoExcecao : Exception
    {
        public TamanhoInvalidoExcecao(string mensagem)
            : base(mensagem)
        {
        }
    }
}
