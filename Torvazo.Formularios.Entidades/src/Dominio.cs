using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Opção de um domínio: o código da opção na versão do domínio, o utilizador e a opção
    /// relacionada (domínio pai).
    /// </summary>
    [Serializable()]
    public class Dominio
    {
        /// <summary>
        /// Códigos das tabelas de domínio de país, UF e cidade, usados nas junções com TFREDET_DOMI.
        /// </summary>
        public enum CodigoTabela
        {
            nacionalidadePaisOrigem = (int)TipoDominio.Pais,
            UfPais = (int)TipoDominio.Estado,
            CidadePais = (int)TipoDominio.Cidade
        }

        /// <summary>
        /// Versão do domínio (tabela e número da versão)
        /// </summary>
        private VersaoDominio _versaoDominio;

        /// <summary>
        /// Código da opção
        /// </summary>
        private int _codigoOpcao;

        /// <summary>
        /// Código do tipo de utilizador do domínio
        /// </summary>
        private int _codigoTipoUtilizadorDominio;

        /// <summary>
        /// Opção relacionada; fica nula até ser lida
        /// </summary>
        private Dominio _dominioPai;

        /// <summary>
        /// The version starts as an empty object so its number and table can be filled at once;
        /// the parent option stays null.
        /// </summary>
        public Dominio()
        {
            _versaoDominio = new VersaoDominio();
            _codigoOpcao = 0;
            _codigoTipoUtilizadorDominio = 0;
            _dominioPai = null;
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_versaoDominio"
        /// </summary>
        public VersaoDominio VersaoDominio
        {
            get { return _versaoDominio; }
            set { _versaoDominio = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_codigoOpcao"
        /// </summary>
        public int CodigoOpcao
        {
            get { return _codigoOpcao; }
            set { _codigoOpcao = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_codigoTipoUtilizadorDominio"
        /// </summary>
        public int CodigoTipoUtilizadorDominio
        {
            get { return _codigoTipoUtilizadorDominio; }
            set { _codigoTipoUtilizadorDominio = value; }
        }

        /// <summary>
        /// Propriedade que encapsula o atributo "_dominioPai"
        /// </summary>
        public Dominio DominioPai
        {
            get { return _dominioPai; }
            set { _dominioPai = value; }
        }
    }
}
