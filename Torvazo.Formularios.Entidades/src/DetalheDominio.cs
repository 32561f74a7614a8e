using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Serializable domain option: a code and its singular and plural descriptions, for one domain
    /// in one language.
    /// </summary>
    [Serializable()]
    public class DetalheDominio
    {
        /// <summary>
        /// Idioma
        /// </summary>
        private Idioma _idioma;

        /// <summary>
        /// Dominio vigente
        /// </summary>
        private Dominio _dominio;

        /// <summary>
        /// Sigla da opção
        /// </summary>
        private string _siglaOpcaoDominio;

        /// <summary>
        /// Descrição da opção
        /// </summary>
        private string _descricaoOpcaoDominio;

        /// <summary>
        /// Descrição da opção no plural
        /// </summary>
        private string _descricaoPluralOpcaoDominio;

        /// <summary>
        /// Nested objects and texts start non-null, so lookups and display can read them at once.
        /// </summary>
        public DetalheDominio()
        {
            _idioma = new Idioma();
            _dominio = new Dominio();
            _siglaOpcaoDominio = String.Empty;
            _descricaoOpcaoDominio = String.Empty;
            _descricaoPluralOpcaoDominio = String.Empty;
        }
        /// <summary>
        /// Construtor da classe Detalhe de Dominio
        /// </summary>
        public DetalheDominio(Idioma idioma,
                              Dominio dominio,
                              string siglaOpcaoDominio,
                              string descricaoOpcaoDominio,
                              string descricaoPluralOpcaoDominio)
        {
            // The parameterized constructor stores its arguments as given; null arguments stay
            // null, unlike the default constructor.
            _idioma = idioma;
            _dominio = dominio;
            _siglaOpcaoDominio = siglaOpcaoDominio;
            _descricaoOpcaoDominio = descricaoOpcaoDominio;
            _descricaoPluralOpcaoDominio = descricaoPluralOpcaoDominio;
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_idioma"
        /// </summary>
        public Idioma Idioma
        {
            get
            {
                return _idioma;
            }
            set
            {
                _idioma = value;
            }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_dominio"
        /// </summary>
        public Dominio Dominio
        {
            get
            {
                return _dominio;
            }
            set
            {
                _dominio = value;
            }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_siglaOpcaoDominio"
        /// </summary>
        public string SiglaOpcaoDominio
        {
            get
            {
                return _siglaOpcaoDominio;
            }
            set
            {
                _siglaOpcaoDominio = value;
            }
        }
        /// <summary>
        /// Propriedade que encapsula o atributo "_descricaoOpcaoDominio"
        /// </summary>
        public string DescricaoOpcaoDominio
        {
            get
            {
                return _descricaoOpcaoDominio;
            }
            set
            {
                _descricaoOpcaoDominio = value;
            }
        }
        /// <summary>
        /// Propriedade que encapsula o atributo "_descricaoPluralOpcaoDominio"
        /// </summary>
        public string DescricaoPluralOpcaoDominio
        {
            get
            {
                return _descricaoPluralOpcaoDominio;
            }
            set
            {
                _descricaoPluralOpcaoDominio = value;
            }
        }
    }
}
