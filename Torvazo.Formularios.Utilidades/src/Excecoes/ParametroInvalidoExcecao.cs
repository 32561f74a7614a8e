using System;

namespace Torvazo.Formularios.Excecoes
{
    /// <summary>
    /// Lançada quando um parâmetro recebido não é válido, como um registro duplicado.
    /// </summary>
    [Serializable]
    public class ParametroInvalidoExcecao : Exception
    {
        public ParametroInvalidoExcecao(string mensagem)
            : base(mensagem)
        {
        }
    }
}
