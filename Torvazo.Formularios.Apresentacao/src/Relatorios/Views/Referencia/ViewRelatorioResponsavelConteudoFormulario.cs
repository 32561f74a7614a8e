/*
 * Extends EnderecoResponsavelConteudoFormulario with NomeResponsavel, DescricaoCargo and
 * CodResponsavel. Both string setters trim their input, so assigning null throws
 * NullReferenceException.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioResponsavelConteudoFormulario : EnderecoResponsavelConteudoFormulario
    {
        #region Variables
        String _nomeResponsavel;
        String _descricaoCargo;
        Int32 _codResponsavel;
        #endregion

        #region Properties

        public String NomeResponsavel
        {
            get { return _nomeResponsavel; }
            set { _nomeResponsavel = value.Trim(); }
        }

        public String DescricaoCargo
        {
            get { return _descricaoCargo; }
            set { _descricaoCargo = value.Trim(); }
        }

        public int CodResponsavel
        {
            get { return _codResponsavel; }
            // The code is stored as given; zero and negative values are accepted, and an unset
            // instance reads 0.
            set { _codResponsavel = value; }
        }

        #endregion
    }
}
