using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: CAPITAL_SOCIAL
    /// Data:           20/03/2006 
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class CapitalSocial
    {
        #region Declaracoes

        private int _numeroSequencialDocumento;
        private int _numeroSequencialCapitalSocial;
        private int _codigoTipoCapital;
        private DateTime _dataAutorizacaoCapital;
        private decimal _valorCapitalSocial;
        private string _prazoIntegralizado;
        private long _quantidadeAcoesOrdinarias;
        private long _quantidadeAcoesPreferenciais;
        private long _quantidadeTotalAcoes;
        private List<CapitalSocialPorClasse> _capitaisSocialPorClasse;
        private List<TituloConversaoAcao> _titulosConversaoAcao;
        private string _tipoCapital;

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor defaul criado para inicializar o objeto do mapeamento CAPITAL_SOCIAL.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        public CapitalSocial()
        {
            // Every scalar starts at zero or empty and both lists start empty, so the Insere and
            // Remove methods work on a fresh instance. new DateTime() and new decimal() are the
            // same as DateTime.MinValue and 0.
            _numeroSequencialCapitalSocial = 0;
            _numeroSequencialDocumento = 0;
            _codigoTipoCapital = 0;
            _dataAutorizacaoCapital = new DateTime();
            _valorCapitalSocial = new decimal();
            _prazoIntegralizado = string.Empty;
            _quantidadeAcoesOrdinarias = 0;
            _quantidadeAcoesPreferenciais = 0;
            _quantidadeTotalAcoes = 0;
            _capitaisSocialPorClasse = new List<CapitalSocialPorClasse>();
            _titulosConversaoAcao = new List<TituloConversaoAcao>();
            _tipoCapital = string.Empty;
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Metodo criado com o objetivo de inserir um item da lista de capital por classe.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        /// <param name="capital">Capital por classe</param>
        public void InsereCapitalSocialPorClasse(CapitalSocialPorClasse capital)
        {
            if (capital != null) _capitaisSocialPorClasse.Add(capital);
        }

        /// <summary>
        /// Metodo criado com o objetivo de remover um item da lista de capital social por classe.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        /// <param name="capital">Capital por classe</param>
        public void RemoveCapitalSocialPorClasse(CapitalSocialPorClasse capital)
        {
            if (_capitaisSocialPorClasse.Contains(capital)) _capitaisSocialPorClasse.Remove(capital);
        }

        /// <summary>
        /// Metodo criado com o objetivo de inserir um item da lista do titulo de conversao de acao.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        /// <param name="titulo">Titulo de conversao acao</param>
        public void InsereTituloConversaoAcao(TituloConversaoAcao titulo)
        {
            if (titulo != null) _titulosConversaoAcao.Add(titulo);
        }

        /// <summary>
        /// Metodo criado com o objetivo de remover um item da lista do titulo de conversao acao.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        /// <param name="titulo">Titulo de conversao acao</param>
        public void RemoveTituloConversaoAcao(TituloConversaoAcao titulo)
        {
            if (_titulosConversaoAcao.Contains(titulo)) _titulosConversaoAcao.Remove(titulo);
        }
        #endregion

        #region Propriedades
        
        public int NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        public int NumeroSequencialCapitalSocial
        {
            get { return _numeroSequencialCapitalSocial; }
            set { _numeroSequencialCapitalSocial = value; }
        }

        public int CodigoTipoCapital
        {
            get { return _codigoTipoCapital; }
            set { _codigoTipoCapital = value; }
        }
        public string TipoCapital
        {
            get { return _tipoCapital; }
            set { _tipoCapital = value; }
        }

        public DateTime DataAutorizacaoCapital
        {
            get { return _dataAutorizacaoCapital; }
            set { _dataAutorizacaoCapital = value; }
        }
        
        public decimal ValorCapitalSocial
        {
            get { return _valorCapitalSocial; }
            set { _valorCapitalSocial = value; }
        }

        public string PrazoIntegralizado
        {
            get { return _prazoIntegralizado; }
            set { _prazoIntegralizado = value; }
        }

        public long QuantidadeAcoesOrdinarias
        {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        public long QuantidadeAcoesPreferenciais
        {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        /// <summary>
        /// The total is stored on its own and is not calculated from the two quantities above.
        /// Keeping it equal to ordinary plus preferred is up to the caller: for example, 600 + 400
        /// must be stored as 1000.
        /// </summary>
        public long QuantidadeTotalAcoes
        {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        /// <summary>
        /// This setter replaces the whole list. If it is given null, the Insere and Remove methods
        /// will then throw NullReferenceException.
        /// </summary>
        public List<CapitalSocialPorClasse> CapitaisSocialPorClasse
        {
            get { return _capitaisSocialPorClasse; }
            set { _capitaisSocialPorClasse = value; }
        }

        public List<TituloConversaoAcao> TitulosConversaoAcao
        {
            get { return _titulosConversaoAcao; }
            set { _titulosConversaoAcao = value; }
        }

        #endregion
    }
}
