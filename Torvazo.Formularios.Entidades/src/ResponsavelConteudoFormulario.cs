/*
 * Holds the person answering for a form's content: a numeric code, a name and a job description.
 * Both text setters trim surrounding whitespace, so "  Diretor " is stored as "Diretor". Every
 * constructor routes text through those setters, so passing null for either string throws from the
 * Trim call instead of being stored.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ResponsavelConteudoFormulario
    {
        private int _codResponsavel;
        private string _nomeResponsavel;
        private string _descricaoCargo;

        public int CodResponsavel
        {
            get
            {
                return this._codResponsavel;
            }
            set
            {
                this._codResponsavel = value;
            }
        }

        public string NomeResponsavel
        {
            get
            {
                return this._nomeResponsavel;
            }
            set
            {
                this._nomeResponsavel = value.Trim();
            }
        }

        public string DescricaoCargo
        {
            get
            {
                return this._descricaoCargo;
            }
            set
            {
                this._descricaoCargo = value.Trim();
            }
        }

        public ResponsavelConteudoFormulario()
        {
            NomeResponsavel = string.Empty;
            DescricaoCargo = string.Empty;
        }

        /// <summary>
        /// Leaves CodResponsavel at its default of 0, so records built this way all share that code
        /// until it is set.
        /// </summary>
        public ResponsavelConteudoFormulario(string nomeResponsavel, string descricaoCargo)
        {
            NomeResponsavel = nomeResponsavel;
            DescricaoCargo = descricaoCargo;
        }

        public ResponsavelConteudoFormulario(int codResponsavel, string nomeResponsavel, string descricaoCargo)
        {
            CodResponsavel = codResponsavel;
            NomeResponsavel = nomeResponsavel;
            DescricaoCargo = descricaoCargo;
        }
    }
}
