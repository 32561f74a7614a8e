/*
 * Extends PatentesMarcasFranquias with an integer Id and string fields for the
 * PatentesMarcasFranquias report. The class has no access modifier, so it is internal and usable
 * only inside this assembly. Unlike most views here, its string fields are not initialised, so
 * each property is null until the caller sets it, and Id starts at 0. Every property simply stores
 * and returns its value, with no formatting.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioPatentesMarcasFranquias : PatentesMarcasFranquias
    {
        private int _id;
        private string _descricaoTipo;
        private string _ativo;
        private string _territorioAfetado;
        private string _eventosPodemCausarPerdas;
        private string _duracao;
        private string _consequenciasPerdas;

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
        public string TerritorioAfetado
        {
            get { return _territorioAfetado; }
            set { _territorioAfetado = value; }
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
    }
}
