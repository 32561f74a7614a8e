/*
 * Serializable carrier for one validation outcome: a message, a TipodeExcecao kind, an origin
 * text, a field tag and a list of IdentificacaoRegistroErro entries. The three constructors differ
 * only in defaults. The parameterless one starts with empty strings, TipodeExcecao.Nenhum and an
 * empty list.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class Validador
    {
        private string _mensagemExcecao;
        private TipodeExcecao _tipoExcecao;
        private string _origemExcecao;
        private string _tagCampo;
        private List<IdentificacaoRegistroErro> _listaIdentificacoesRegistrosErro;
        #region Construtor

        public Validador()
        {
            this._mensagemExcecao = string.Empty;
            this._tipoExcecao = TipodeExcecao.Nenhum;
            this._origemExcecao = string.Empty;
            this._tagCampo = string.Empty;
            this._listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
        }


        /// <summary>
        /// Keeps the caller's list object itself, so entries added through either reference appear
        /// in both; a null list stays null and ListaIdentificacoesRegistrosErro then returns null.
        /// </summary>
        public Validador(string mensagemExcecao, TipodeExcecao tipoExcecao, string origemExcecao, string tagCampo, List<IdentificacaoRegistroErro> listaIdentificacoesRegistrosErro)
        {
            this._mensagemExcecao = mensagemExcecao;
            this._tipoExcecao = tipoExcecao;
            this._origemExcecao = origemExcecao;
            this._tagCampo = tagCampo;
            this._listaIdentificacoesRegistrosErro = listaIdentificacoesRegistrosErro;
        }

        /// <summary>
        /// Same as the five-argument form, but it always creates a new empty list, so
        /// ListaIdentificacoesRegistrosErro is non-null after this constructor.
        /// </summary>
        public Validador(string mensagemExcecao, TipodeExcecao tipoExcecao, string origemExcecao, string tagCampo)
        {
            this._mensagemExcecao = mensagemExcecao;
            this._tipoExcecao = tipoExcecao;
            this._origemExcecao = origemExcecao;
            this._tagCampo = tagCampo;
            this._listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();

        }

        #endregion

        #region Propriedades
        public string MensagemExcecao
        {
            get { return _mensagemExcecao; }
            set { _mensagemExcecao = value; }
        }

        public TipodeExcecao TipoExcecao
        {
            get { return _tipoExcecao; }
            set { _tipoExcecao = value; }
        }

        public string OrigemExcecao
        {
            get { return _origemExcecao; }
            set { _origemExcecao = value; }
        }
        public string TagCampo
        {
            get { return _tagCampo; }
            set { _tagCampo = value; }
        }

        /// <summary>
        /// The getter returns the stored list, so Add on the result changes this object; the setter
        /// replaces the reference outright, null included.
        /// </summary>
        public List<IdentificacaoRegistroErro> ListaIdentificacoesRegistrosErro
        {
            get { return _listaIdentificacoesRegistrosErro; }
            set { _listaIdentificacoesRegistrosErro = value; }
        }
        #endregion

    }
}
