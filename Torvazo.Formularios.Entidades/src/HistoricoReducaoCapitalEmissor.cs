/*
 * Holds one capital-reduction record for a reference form: its dates, total amount, ordinary,
 * preferred and total share quantities, the percentage over the prior capital, the amount returned
 * per share, free-text descriptions, an action flag and a list of per-class rows. Both
 * constructors create the list, and after that it grows or shrinks through the add and remove
 * methods or is replaced outright through the property setter. Each row holds its own reference
 * back to this record, and these methods do not set it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class HistoricoReducaoCapitalEmissor
    {
        private FormularioReferencia _formularioReferencia;
        private long _numeroIdentificacao;
        private DateTime _dataDeliberacao;
        private DateTime _dataReducaoCapital;        
        private decimal _valorTotalReducaoCapital;
        private decimal _quantidadeAcaoOrdinaria;
        private decimal _quantidadeAcaoPreferencial;
        /// <summary>
        /// Stored on its own: nothing here keeps it equal to the ordinary plus preferred
        /// quantities, so with 600 and 400 set it still reads whatever value was last assigned.
        /// </summary>
        private decimal _quantidadeTotalAcao;
        private decimal _percentualSubscricaoRelacaoCapitalAnterior;
        private decimal _valorRestituidoPorAcao;
        private string _descricaoFormaRestituicao;
        private string _razaoParaReducao;
        private List<HistoricoReducaoCapitalEmissorClasse> _historicosReducaoCapitalEmissorClasse;        
        private TipoAcaoRealizada _tipoAcaoRealizada;


        #region Construtores

        /// <summary>
        /// Dates start at DateTime.MinValue, amounts at zero, text at empty and the row list empty
        /// and non-null, with the flag on SemAlteracao.
        /// </summary>
        public HistoricoReducaoCapitalEmissor()
        {
            _formularioReferencia = new FormularioReferencia();
            _numeroIdentificacao = 0;
            _dataDeliberacao = DateTime.MinValue;
            _dataReducaoCapital = DateTime.MinValue;
            _valorTotalReducaoCapital = 0;
            _quantidadeAcaoOrdinaria = 0;
            _quantidadeAcaoPreferencial = 0;
            _quantidadeTotalAcao = 0;
            _percentualSubscricaoRelacaoCapitalAnterior = 0;
            _valorRestituidoPorAcao = 0;
            _descricaoFormaRestituicao = string.Empty;
            _razaoParaReducao = string.Empty;
            _historicosReducaoCapitalEmissorClasse = new List<HistoricoReducaoCapitalEmissorClasse>();
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Takes no row list and always starts an empty one, so rows must be added afterwards
        /// through AcrescentarHistoricosReducaoCapitalEmissorClasse or the property.
        /// </summary>
        public HistoricoReducaoCapitalEmissor(FormularioReferencia formularioReferencia, long numeroIdentificacao, DateTime dataDeliberacao, DateTime dataReducaoCapital, decimal valorTotalReducaoCapital, decimal quantidadeAcaoOrdinaria, decimal quantidadeAcaoPreferencial, decimal quantidadeTotalAcao, decimal percentualSubscricaoRelacaoCapitalAnterior, decimal valorRestituidoPorAcao, string descricaoFormaRestituicao, string razaoParaReducao, TipoAcaoRealizada tipoAcaoRealizada)
        {
            _formularioReferencia = formularioReferencia;
            _numeroIdentificacao = numeroIdentificacao;
            _dataDeliberacao = dataDeliberacao;
            _dataReducaoCapital = dataReducaoCapital;
            _valorTotalReducaoCapital = valorTotalReducaoCapital;
            _quantidadeAcaoOrdinaria = quantidadeAcaoOrdinaria;
            _quantidadeAcaoPreferencial = quantidadeAcaoPreferencial;
            _quantidadeTotalAcao = quantidadeTotalAcao;
            _percentualSubscricaoRelacaoCapitalAnterior = percentualSubscricaoRelacaoCapitalAnterior;
            _valorRestituidoPorAcao = valorRestituidoPorAcao;
            _descricaoFormaRestituicao = descricaoFormaRestituicao;
            _razaoParaReducao = razaoParaReducao;
            _historicosReducaoCapitalEmissorClasse = new List<HistoricoReducaoCapitalEmissorClasse>();
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region Propriedades

        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        public long NumeroIdentificacao
        {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }

        public DateTime DataDeliberacao
        {
            get { return _dataDeliberacao; }
            set { _dataDeliberacao = value; }
        }
        
        public DateTime DataReducaoCapital
        {
            get { return _dataReducaoCapital; }
            set { _dataReducaoCapital = value; }
        }

        public decimal ValorTotalReducaoCapital
        {
            get { return _valorTotalReducaoCapital; }
            set { _valorTotalReducaoCapital = value; }
        }

        public decimal QuantidadeAcaoOrdinaria
        {
            get { return _quantidadeAcaoOrdinaria; }
            set { _quantidadeAcaoOrdinaria = value; }
        }

        public decimal QuantidadeAcaoPreferencial
        {
            get { return _quantidadeAcaoPreferencial; }
            set { _quantidadeAcaoPreferencial = value; }
        }

        public decimal QuantidadeTotalAcao
        {
            get { return _quantidadeTotalAcao; }
            set { _quantidadeTotalAcao = value; }
        }

        public decimal PercentualSubscricaoRelacaoCapitalAnterior
        {
            get { return _percentualSubscricaoRelacaoCapitalAnterior; }
            set { _percentualSubscricaoRelacaoCapitalAnterior = value; }
        }

        public decimal ValorRestituidoPorAcao
        {
            get { return _valorRestituidoPorAcao; }
            set { _valorRestituidoPorAcao = value; }
        }

        public string DescricaoFormaRestituicao
        {
            get { return _descricaoFormaRestituicao; }
            set { _descricaoFormaRestituicao = value; }
        }

        public string RazaoParaReducao
        {
            get { return _razaoParaReducao; }
            set { _razaoParaReducao = value; }
        }

        /// <summary>
        /// The setter replaces the list outright; assigning null here makes the add and remove
        /// methods throw NullReferenceException.
        /// </summary>
        public List<HistoricoReducaoCapitalEmissorClasse> HistoricosReducaoCapitalEmissorClasse
        {
            get { return _historicosReducaoCapitalEmissorClasse; }
            set { _historicosReducaoCapitalEmissorClasse = value; }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Appends with no duplicate check, so adding the same row twice keeps two entries; it does
        /// not set the row's HistoricoReducaoCapitalEmissor.
        /// </summary>
        public void AcrescentarHistoricosReducaoCapitalEmissorClasse(HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse)
        {
            _historicosReducaoCapitalEmissorClasse.Add(historicoReducaoCapitalEmissorClasse);
        }

        /// <summary>
        /// List.Remove drops only the first entry equal to the argument.
        /// HistoricoReducaoCapitalEmissorClasse defines no Equals of its own, so the match is by
        /// reference, and a row not in the list leaves it unchanged while the returned false is
        /// discarded.
        /// </summary>
        public void SubtrairHistoricosReducaoCapitalEmissorClasse(HistoricoReducaoCapitalEmissorClasse historicoReducaoCapitalEmissorClasse)
        {
            _historicosReducaoCapitalEmissorClasse.Remove(historicoReducaoCapitalEmissorClasse);
        }
        #endregion
                
        /// <summary>
        /// Declared outside the property region but behaves like the other properties; it reads
        /// SemAlteracao after the default constructor.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada
        { set { _tipoAcaoRealizada = value; }
            get { return _tipoAcaoRealizada; }
        }
    }
}
