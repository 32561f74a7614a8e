/*
 * Extends the BensAtivosNaoCirculante entity with six plain get/set values: a long identifying
 * number and five strings for the asset description, country, state, municipality and property
 * type. Nothing is computed or checked. Whoever builds an instance assigns each value directly,
 * and any string left unassigned reads back as null.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and usable only inside this assembly.
    /// </summary>
    class ViewBensAtivosNaoCirculante : BensAtivosNaoCirculante
    {
        #region Atributos
        private long _numeroIdentificacaoBem;
        private string _descricaoBemAtivo;
        private string _nomePaisBemAtivo;
        private string _nomeEstadoBemAtivo;
        private string _nomeMunicipioBemAtivo;
        private string _descricaoTipoPropriedade;

        #endregion

        #region Propriedades

        /// <summary>
        /// A long, so it reads 0 until set.
        /// </summary>
        public long NumeroIdentificacaoBem
        {
            get { return _numeroIdentificacaoBem; }
            set { _numeroIdentificacaoBem = value; }
        }

        public string DescricaoBemAtivo
        {
            get { return _descricaoBemAtivo; }
            set { _descricaoBemAtivo = value; }
        }

        public string NomePaisBemAtivo
        {
            get { return _nomePaisBemAtivo; }
            set { _nomePaisBemAtivo = value; }
        }

        public string NomeEstadoBemAtivo
        {
            get { return _nomeEstadoBemAtivo; }
            set { _nomeEstadoBemAtivo = value; }
        }

        public string NomeMunicipioBemAtivo
        {
            get { return _nomeMunicipioBemAtivo; }
            set { _nomeMunicipioBemAtivo = value; }
        }

        public string DescricaoTipoPropriedade
        {
            get { return _descricaoTipoPropriedade; }
            set { _descricaoTipoPropriedade = value; }
        }


        #endregion
    }
}
