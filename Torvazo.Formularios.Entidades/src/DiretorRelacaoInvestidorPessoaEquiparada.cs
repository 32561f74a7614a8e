/*
 * A serializable data holder for one investor relations director record, linking a registration
 * form, a person, a domain detail and a list of addresses. The default constructor fills every
 * reference with a fresh empty object, while the full constructor stores the caller's references
 * as given. Both constructors start the address list empty, so addresses are added afterwards
 * through AdicionarEndereco or by replacing the list through its property.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Binary serialization walks every field, so each referenced type and each stored address must
    /// also be serializable or serialization throws at run time.
    /// </summary>
    [Serializable]
    public class DiretorRelacaoInvestidorPessoaEquiparada
    {
        private int _numeroDiretorRelacaoInvestidor;
        private int _codigoIdentificacaoDiretorRelacaoInvestidor;
        private int _codigoTipoResponsabilidade;
        private DateTime _dataInicioCondicaoDiretorRelacaoInvestidor;
        private DateTime _dataFimCondicaoDiretorRelacaoInvestidor;
        private FormularioCadastral _formularioCadastral;
        private Pessoa _pessoa;
        private DetalheDominio _detalheDominio;
        /// <summary>
        /// The list is handed out by reference through its getter, so callers can add to it or
        /// clear it without going through AdicionarEndereco.
        /// </summary>
        private List<EnderecoDiretorRelacaoInvestidor> _enderecosDiretorRelacaoInvestidor;
        private DateTime _dataReferenciaDocumentoCadastrado;
        private short _versaoDocumentoCadastrado;

        /// <summary>
        /// No reference field is left null here, so a caller can read into Pessoa or
        /// FormularioCadastral straight after construction without null checks.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparada()
        {
            _numeroDiretorRelacaoInvestidor                = 0;
            _codigoIdentificacaoDiretorRelacaoInvestidor   = 0;
            _codigoTipoResponsabilidade = 0;
            _dataInicioCondicaoDiretorRelacaoInvestidor = DateTime.MinValue;
            _dataFimCondicaoDiretorRelacaoInvestidor = DateTime.MinValue;
            _formularioCadastral = new FormularioCadastral();
            _pessoa = new Pessoa();
            _detalheDominio = new DetalheDominio();
            _enderecosDiretorRelacaoInvestidor = new List<EnderecoDiretorRelacaoInvestidor>();
            // new DateTime() equals DateTime.MinValue, so all three dates on a default instance
            // compare equal.
            _dataReferenciaDocumentoCadastrado = new DateTime();
            _versaoDocumentoCadastrado = 0;
        }

        /// <summary>
        /// References are stored without null checks, so passing null for pessoa makes Pessoa
        /// return null. The parameters end with version and then date, which is the reverse of the
        /// field order.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparada(int numeroDiretorRelacaoInvestidor, int codigoIdentificacaoDiretorRelacaoInvestidor, int codigoTipoResponsabilidade, DateTime dataInicioCondicaoDiretorRelacaoInvestidor, DateTime dataFimCondicaoDiretorRelacaoInvestidor, FormularioCadastral formularioCadastral, Pessoa pessoa, DetalheDominio detalheDominio, short versaoDocumentoCadastrado, DateTime dataReferenciaDocumentoCadastrado)
        {
            _numeroDiretorRelacaoInvestidor                = numeroDiretorRelacaoInvestidor;
            _codigoIdentificacaoDiretorRelacaoInvestidor   = codigoIdentificacaoDiretorRelacaoInvestidor;
            _codigoTipoResponsabilidade                    = codigoTipoResponsabilidade;
            _dataInicioCondicaoDiretorRelacaoInvestidor    = dataInicioCondicaoDiretorRelacaoInvestidor;
            _dataFimCondicaoDiretorRelacaoInvestidor       = dataFimCondicaoDiretorRelacaoInvestidor;
            _formularioCadastral = formularioCadastral;
            _pessoa = pessoa;
            _detalheDominio = detalheDominio;
            // Addresses are not a constructor parameter, so a fully built instance still holds
            // zero addresses until some are added.
            _enderecosDiretorRelacaoInvestidor = new List<EnderecoDiretorRelacaoInvestidor>();
            _versaoDocumentoCadastrado = versaoDocumentoCadastrado;
            _dataReferenciaDocumentoCadastrado = dataReferenciaDocumentoCadastrado;
        }

        public int NumeroDiretorRelacaoInvestidor
        {
            get { return _numeroDiretorRelacaoInvestidor; }
            set { _numeroDiretorRelacaoInvestidor = value; }
        }

        public int CodigoIdentificacaoDiretorRelacaoInvestidor
        {
            get { return _codigoIdentificacaoDiretorRelacaoInvestidor; }
            set { _codigoIdentificacaoDiretorRelacaoInvestidor = value; }
        }

        public int CodigoTipoResponsabilidade
        {
            get { return _codigoTipoResponsabilidade; }
            set { _codigoTipoResponsabilidade = value; }
        }

        public DateTime DataInicioCondicaoDiretorRelacaoInvestidor
        {
            get { return _dataInicioCondicaoDiretorRelacaoInvestidor; }
            set { _dataInicioCondicaoDiretorRelacaoInvestidor = value; }
        }

        public DateTime DataFimCondicaoDiretorRelacaoInvestidor
        {
            get { return _dataFimCondicaoDiretorRelacaoInvestidor; }
            set { _dataFimCondicaoDiretorRelacaoInvestidor = value; }
        }

        public FormularioCadastral FormularioCadastral
        {
            get { return _formularioCadastral; }
            set { _formularioCadastral = value; }
        }

        public Pessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        public DetalheDominio DetalheDominio
        {
            get { return _detalheDominio; }
            set { _detalheDominio = value; }
        }

        /// <summary>
        /// The setter swaps in the caller's list, or null, as it is. After a null is assigned,
        /// AdicionarEndereco throws NullReferenceException.
        /// </summary>
        public List<EnderecoDiretorRelacaoInvestidor> EnderecosDiretorRelacaoInvestidor
        {
            get { return _enderecosDiretorRelacaoInvestidor; }
            set { _enderecosDiretorRelacaoInvestidor = value; }
        }

        /// <summary>
        /// Appends to the end of the current list without checking for null entries or duplicates.
        /// Adding the same address twice gives a count of two.
        /// </summary>
        public void AdicionarEndereco(EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor)
        {
            this._enderecosDiretorRelacaoInvestidor.Add(enderecoDiretorRelacaoInvestidor);
        }

        /// <summary>
        /// Held as a short, so the version can range only from -32768 to 32767.
        /// </summary>
        public short VersaoDocumentoCadastrado
        {
            get { return _versaoDocumentoCadastrado; }
            set { _versaoDocumentoCadastrado = value; }
        }

        public DateTime DataReferenciaDocumentoCadastrado
        {
            get { return _dataReferenciaDocumentoCadastrado; }
            set { _dataReferenciaDocumentoCadastrado = value; }
        }

    }
}
