/*
 * Describes one share bookkeeping service provider tied to a registration form: its sequence
 * number, optional identification code, service period, person record, the version and reference
 * date of the registered document, and a list of addresses. Callers fill the address list one
 * entry at a time through AdicionarEndereco or replace it wholesale through its property. All
 * other properties store and return their fields without checks.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// [Serializable] makes runtime serialization write every private field, including the nested
    /// form, person and address list, so serializing an instance throws if any of those objects'
    /// types is not serializable.
    /// </summary>
    [Serializable()]
    public class PrestadorServicoEscrituracaoAcao
    {
        private FormularioCadastral _formularioCadastral;
        private int _numeroSequencialPrestadorServicoEscrituracaoAcao;
        /// <summary>
        /// Nullable code; the parameterless constructor sets it to 0, not null, so HasValue is true
        /// on a default instance and only the other constructor or the setter can leave it null.
        /// </summary>
        private int? _codigoIdentificacaoPrestadorServicoEscrituracaoAcao;
        private DateTime _dataInicioPrestacaoServicoEscrituracaoAcao;
        private DateTime _dataFimPrestacaoServicoEscrituracaoAcao;
        private Pessoa _pessoa;
        private List<EnderecoPrestadorServicoEscrituracaoAcao> _enderecosPrestadorServicoEscrituracaoAcao;
        private DateTime _dataReferenciaDocumentoCadastrado;
        private Int16 _versaoDocumentoCadastrado;

        /// <summary>
        /// Creates a fresh FormularioCadastral and Pessoa so both properties are non-null on a new
        /// instance; dates start at DateTime.MinValue and the version at 0 as unset markers.
        /// </summary>
        public PrestadorServicoEscrituracaoAcao()
        {
            _formularioCadastral = new FormularioCadastral();
            _numeroSequencialPrestadorServicoEscrituracaoAcao = 0;
            _codigoIdentificacaoPrestadorServicoEscrituracaoAcao = 0;
            _dataInicioPrestacaoServicoEscrituracaoAcao = DateTime.MinValue;
            _dataFimPrestacaoServicoEscrituracaoAcao = DateTime.MinValue;
            _pessoa = new Pessoa();
            // Both constructors create the address list, so AdicionarEndereco can be called
            // right after construction.
            _enderecosPrestadorServicoEscrituracaoAcao = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
            _versaoDocumentoCadastrado = 0;
            _dataReferenciaDocumentoCadastrado = DateTime.MinValue;
        }

        /// <summary>
        /// Stores every argument as passed with no null or range check, so null form or person
        /// arguments leave those properties null; the version is a short, so only values from
        /// -32768 to 32767 fit.
        /// </summary>
        public PrestadorServicoEscrituracaoAcao(FormularioCadastral formularioCadastral, int numeroSequencialPrestadorServicoEscrituracaoAcao, int? codigoIdentificacaoPrestadorServicoEscrituracaoAcao, DateTime dataInicioPrestacaoServicoEscrituracaoAcao,
                                                DateTime dataFimPrestacaoServicoEscrituracaoAcao, Pessoa pessoa, short versaoDocumento, DateTime dataReferenciaDocumento)
        {
            _formularioCadastral = formularioCadastral;
            _numeroSequencialPrestadorServicoEscrituracaoAcao = numeroSequencialPrestadorServicoEscrituracaoAcao;
            _codigoIdentificacaoPrestadorServicoEscrituracaoAcao = codigoIdentificacaoPrestadorServicoEscrituracaoAcao;
            _dataInicioPrestacaoServicoEscrituracaoAcao = dataInicioPrestacaoServicoEscrituracaoAcao;
            _dataFimPrestacaoServicoEscrituracaoAcao = dataFimPrestacaoServicoEscrituracaoAcao;
            _pessoa = pessoa;
            _enderecosPrestadorServicoEscrituracaoAcao = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
            _versaoDocumentoCadastrado = versaoDocumento;
            _dataReferenciaDocumentoCadastrado = dataReferenciaDocumento;
        }

        public FormularioCadastral FormularioCadastral
        {
            get { return _formularioCadastral; }
            set { _formularioCadastral = value; }
        }

        public int NumeroSequencialPrestadorServicoEscrituracaoAcao
        {
            get { return _numeroSequencialPrestadorServicoEscrituracaoAcao; }
            set { _numeroSequencialPrestadorServicoEscrituracaoAcao = value; }
        }

        public int? CodigoIdentificacaoPrestadorServicoEscrituracaoAcao
        {
            get { return _codigoIdentificacaoPrestadorServicoEscrituracaoAcao; }
            set { _codigoIdentificacaoPrestadorServicoEscrituracaoAcao = value; }
        }

        public DateTime DataInicioPrestacaoServicoEscrituracaoAcao
        {
            get { return _dataInicioPrestacaoServicoEscrituracaoAcao; }
            set { _dataInicioPrestacaoServicoEscrituracaoAcao = value; }
        }

        public DateTime DataFimPrestacaoServicoEscrituracaoAcao
        {
            get { return _dataFimPrestacaoServicoEscrituracaoAcao; }
            set { _dataFimPrestacaoServicoEscrituracaoAcao = value; }
        }

        public Pessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        public DateTime DataReferenciaDocumentoCadastrado
        {
            get { return _dataReferenciaDocumentoCadastrado; }
            set { _dataReferenciaDocumentoCadastrado = value; }
        }

        public Int16 VersaoDocumentoCadastrado
        {
            get { return _versaoDocumentoCadastrado; }
            set { _versaoDocumentoCadastrado = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so callers adding through it change this object. The
        /// setter replaces the list, and assigning null makes a later AdicionarEndereco throw
        /// NullReferenceException.
        /// </summary>
        public List<EnderecoPrestadorServicoEscrituracaoAcao> EnderecosPrestadorServicoEscrituracaoAcao
        {
            get { return _enderecosPrestadorServicoEscrituracaoAcao; }
            set { _enderecosPrestadorServicoEscrituracaoAcao = value; }
        }

        /// <summary>
        /// Adiciona o endereço na lista (do Prestador de Serviço Escrituração Ação).
        /// </summary>
        public void AdicionarEndereco(EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao)
        {
            // Appends at the end with no null or duplicate check, so insertion order is kept and
            // the same address can appear twice.
            _enderecosPrestadorServicoEscrituracaoAcao.Add(enderecoPrestadorServicoEscrituracaoAcao);
        }
    }
}
