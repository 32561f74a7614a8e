/*
 * Holds the text for the report on the person responsible for the form: a title, a name, a
 * position, and a declaration heading and body. The title, name and position setters trim their
 * input, so " Diretor " is stored as "Diretor", and null throws NullReferenceException.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioResponsavelConteudoFormularioLiterais
    {
        #region Variables
        private String _tituloRelatorio;
        private String _nomeResponsavel;
        private String _descricaoCargo;
        private String _declaracaoTitulo;
        private String _declaracaoTexto;
        #endregion


        public String DeclaracaoTitulo
        {
            get { return _declaracaoTitulo; }
            // Stored untouched, unlike the trimmed properties below, so leading spaces and null
            // are kept.
            set { _declaracaoTitulo = value; }
        }

        public String DeclaracaoTexto
        {
            get { return _declaracaoTexto; }
            // Stored untouched as well; a null body is accepted and returned as null.
            set { _declaracaoTexto = value; }
        }

        #region Properties
        public String TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value.Trim(); }
        }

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
        #endregion
    }
}
