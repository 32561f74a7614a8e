using System;

namespace Torvazo.Formularios.Entidades
{
	/// <summary>
    /// Tag e Valor que gerou um erro de validação entao identifica qual tag e valor gerou o erro
	/// </summary>
	[Serializable]
	public class IdentificacaoRegistroErro
	{
	    /// <summary>
	    /// Both fields default to empty strings rather than null. The two-argument constructor
	    /// stores its arguments unchecked, so it can set them to null.
	    /// </summary>
	    private string _tagCampo;
        private string _valor;
       
		#region Construtores

		public IdentificacaoRegistroErro()
		{
		    _tagCampo = string.Empty;
            _valor = string.Empty;
		}

        public IdentificacaoRegistroErro(string tagCampo, string valor)
        {
            _tagCampo = tagCampo;
            _valor = valor;
        }

		#endregion

		#region Propriedades
	    /// <summary>
	    /// TagCampo
	    /// </summary>
        public string TagCampo
        {
            get { return _tagCampo; }
            set { _tagCampo = value; }
        }

	    /// <summary>
	    /// Valor
	    /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
		#endregion
	}
}
