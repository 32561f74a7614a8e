using System;

namespace Torvazo.Formularios.Excecoes
{
    /// <summary>
    /// Lançada quando a camada de dados é criada sem um banco de dados aberto.
    /// </summary>
    [Serializable]
    public class BDAberturaInvalidoExcecao : Exception
    {
        public BDAberturaInvalidoExcecao(string mensagem)
            : base(mensagem)
        {
        }
    }
}
