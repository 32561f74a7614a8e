using System;

namespace Torvazo.Formularios.Excecoes
{
    /// <summary>
    /// Lançada quando a UF informada não está cadastrada.
    /// </summary>
    [Serializable]
    public class UFNaoCadastradaExcecao : Exception
    {
        public UFNaoCadastradaExcecao(string mensagem)
            : base(mensagem)
        {
        }
    }
}
