/*
 * Carries a set of report values as plain settable properties on top of PatentesMarcasFranquias.
 * ViewRelatorioAtivosIntangiveisLiteral in the same folder declares Literal-prefixed captions
 * whose names match these properties, for example LiteralAtivo for Ativo. Each property here only
 * reads or writes its backing field, with no checks or formatting.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioAtivosIntangiveis : PatentesMarcasFranquias
    {
        #region ATRIBUTOS

        /// <summary>
        /// No field has an initialiser. _id starts at 0, and every string reads back as null until
        /// its setter runs, so a consumer reading an unfilled instance gets null text rather than
        /// empty strings.
        /// </summary>
        private int _id;
        private string _descricaoTipo;
        private string _ativo;
        private string _eventosPodemCausarPerdas;
        private string _duracao;
        private string _consequenciasPerdas;
       
        #endregion
        
        #region PROPRIEDADES

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DescricaoTipo
        {
            get { return _descricaoTipo; }
            set { _descricaoTipo = value; }
        }

        public string Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        public string Duracao
        {
            get { return _duracao; }
            set { _duracao = value; }
        }

        public string EventosPodemCausarPerdas
        {
            get { return _eventosPodemCausarPerdas; }
            set { _eventosPodemCausarPerdas = value; }
        }

        public string ConsequenciasPerdas
        {
            get { return _consequenciasPerdas; }
            set { _consequenciasPerdas = value; }
        }
     
        #endregion        
    }
}
