/*
 * Holds one company in which the issuer has a stake: its location, activities, stake percentage,
 * registration code, and book and market values with their dates. Each instance belongs to a
 * reference form. Both constructors add four value-history entries. Setting IdSoemParticipante
 * copies that id into every entry present at that moment, so the list should be filled or replaced
 * before the id is set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    public class SociedadesEmissorTenhaParticipacao
    {
        /// <summary>
        /// XmlSerializer skips this property. A deserialized instance keeps the new, empty
        /// FormularioReferencia from the field initializer until a caller assigns one.
        /// </summary>
        [XmlIgnore]
        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        private FormularioReferencia _formularioReferencia = new FormularioReferencia();

        /// <summary>
        /// The setter swaps the whole list. Entries in a newly assigned list do not get the current
        /// id until IdSoemParticipante is assigned again.
        /// </summary>
        public List<HistoricoValorizacaoAcaoParticipacaoEmissor> ListaValorContabilParticipacao
        {
            get { return _listaValorContabilParticipacao; }
            set { _listaValorContabilParticipacao = value; }
        }

        /// <summary>
        /// The 4 is only an initial capacity, so the list starts empty. The constructors add the
        /// four entries.
        /// </summary>
        private List<HistoricoValorizacaoAcaoParticipacaoEmissor> _listaValorContabilParticipacao = new List<HistoricoValorizacaoAcaoParticipacaoEmissor>(4);
       
        /// <summary>
        /// Identificador da relação entre participantes de um sub conjunto de participantes de um emissor
        /// </summary>
        public int IdSoemParticipante
        {
            get { return _idSoemParticipante; }
            // Entries are updated once, here, and are not linked afterwards. If the list was set
            // to null, the ForEach call throws NullReferenceException after the field has already
            // changed.
            set { _idSoemParticipante = value;
                _listaValorContabilParticipacao.ForEach(member =>
                    {
                        member.NumeroIdentificadorSoemParticipante = value;
                    });
            
            }
        }

        private int _idSoemParticipante = 0;

        public Pessoa PessoaSoemParticipante
        {
            get { return _pessoaSoemParticipante; }
            set { _pessoaSoemParticipante = value; }
        }

        private Pessoa _pessoaSoemParticipante = new Pessoa();

        public Pais Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        private Pais _pais = new Pais();

        public Estado Uf
        {
            get { return _uf; }
            set { _uf = value; }
        }

        private Estado _uf = new Estado();

        public Municipio Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }
        private Municipio _municipio = new Municipio();

        public string AtividadesDesenvolvidas
        {
            get { return _atividadesDesenvolvidas; }
            set { _atividadesDesenvolvidas = value; }
        }

        private string _atividadesDesenvolvidas = string.Empty;

        public int CodigoTipoSociedade
        {
            get { return _codigoTipoSociedade; }
            set { _codigoTipoSociedade = value; }
        }

        private int _codigoTipoSociedade = 0;

        public decimal PercentualParticipacaoEmissor
        {
            get { return _percentualParticipacaoEmissor; }
            set { _percentualParticipacaoEmissor = value; }
        }

        /// <summary>
        /// The literal has scale 6, so it equals zero but prints as "0.000000". The other decimal
        /// defaults below use the same literal.
        /// </summary>
        private decimal _percentualParticipacaoEmissor = 0.000000m;

        public int PossuiRegistroNORROVIO
        {
            get { return _possuiRegistroNORROVIO; }
            set { _possuiRegistroNORROVIO = value; }
        }

        private int _possuiRegistroNORROVIO = 0;

        public string CodigoNORROVIO
        {
            get { return _codigoNORROVIO; }
            set { _codigoNORROVIO = value; }
        }

        private string _codigoNORROVIO = string.Empty;

        public string RazaoAquisicaoManutencao
        {
            get { return _razaoAquisicaoManutencao; }
            set { _razaoAquisicaoManutencao = value; }
        }

        private string _razaoAquisicaoManutencao = string.Empty;

        public DateTime DataValorMercado
        {
            get { return _dataValorMercado; }
            set { _dataValorMercado = value; }
        }

        /// <summary>
        /// new DateTime() equals DateTime.MinValue. It stands for an unset date on both date
        /// properties.
        /// </summary>
        private DateTime _dataValorMercado = new DateTime();

        public DateTime DataValorContabil
        {
            get { return _dataValorContabil; }
            set { _dataValorContabil = value; }
        }

        private DateTime _dataValorContabil = new DateTime();

        public decimal ValorContabil
        {
            get { return _valorContabil; }
            set { _valorContabil = value; }
        }

        private decimal _valorContabil = 0.000000m;

        public decimal ValorMercado
        {
            get { return _valorMercado; }
            set { _valorMercado = value; }
        }

        private decimal _valorMercado = 0.000000m;

        /// <summary>
        /// Used by XmlSerializer and by callers without a document. The four new entries keep their
        /// own default id, because the IdSoemParticipante setter is never run here.
        /// </summary>
        public SociedadesEmissorTenhaParticipacao()
        {
             for (int i = 0; i < 4; i++)
                ListaValorContabilParticipacao.Add(new HistoricoValorizacaoAcaoParticipacaoEmissor());
        }

        public SociedadesEmissorTenhaParticipacao(Documento documento)
        {
            // The field initializer runs before this body, so FormularioReferencia is already a
            // new instance here, and only its Documento is assigned.
            this.FormularioReferencia.Documento = documento;
            for (int i = 0; i < 4; i++)
                ListaValorContabilParticipacao.Add(new HistoricoValorizacaoAcaoParticipacaoEmissor());
        }


    }
}
