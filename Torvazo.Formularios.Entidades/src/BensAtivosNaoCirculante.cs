/*
 * Describes one non-current asset of a document: its identification number, description, location
 * (country, state and municipality) and a property-type code. The constructor fills each member
 * with an empty string, a new object or zero, so a new instance has no null members. XML
 * serialization writes every public property except Documento.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: ATIVO_NAO_CIRCLT
    /// Data:           04/08/2006
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class BensAtivosNaoCirculante
    {
        #region Declaracoes

        private Documento _documento;
        /// <summary>
        /// The constructor does not assign this number, so it stays at 0.
        /// </summary>
        private long _numeroIdentificacaoBem;
        private string _descricaoBemAtivo;
        private Pais _paisBemAtivo;
        private Estado _estadoBemAtivo;
        private Municipio _municipioBemAtivo;
        /// <summary>
        /// Starts at 0, and no value set later is checked.
        /// </summary>
        private int _codigoTipoPropriedade;
        #endregion

        #region Construtores

        public BensAtivosNaoCirculante()
        {
            _descricaoBemAtivo = string.Empty;
            
            _paisBemAtivo = new Pais();
            _estadoBemAtivo = new Estado();
            _municipioBemAtivo = new Municipio();
            _documento = new Documento();
            _codigoTipoPropriedade = 0;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// XmlSerializer skips this property. After a round trip through XML, Documento is
        /// therefore the new object created by the constructor.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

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

        public Pais PaisBemAtivo
        {
            get { return _paisBemAtivo; }
            set { _paisBemAtivo = value; }
        }

        public Estado EstadoBemAtivo
        {
            get { return _estadoBemAtivo; }
            set { _estadoBemAtivo = value; }
        }

        public Municipio MunicipioBemAtivo
        {
            get { return _municipioBemAtivo; }
            set { _municipioBemAtivo = value; }
        }

        public int CodigoTipoPropriedade
        {
            get { return _codigoTipoPropriedade; }
            set { _codigoTipoPropriedade = value; }
        }
        #endregion
    }
}
