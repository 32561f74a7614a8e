using System;

namespace Torvazo.Formularios.Excecoes
{
    /// <summary>
    /// Lançada quando um campo obrigatório não foi preenchido.
    /// </summary>
    [Serializable]
    public class CampoObrigatorio : Exception
    {
        public CampoObrigatorio(string mensagem)
            : base(mensagem)
        {
        }
    }
}
