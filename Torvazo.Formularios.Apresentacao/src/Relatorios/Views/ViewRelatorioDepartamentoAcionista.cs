/*
 * Extends EnderecoDepartamentoAcionista with the contact, period, document and place-name fields
 * shown in the shareholder-department report. Each date is stored twice, as a DateTime and as a
 * formatted string, in separate fields, so setting one never updates the other and a caller must
 * fill both. A caption, LiteralEnderecoParaCorrenpondencia, is carried on the value object itself.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioDepartamentoAcionista : EnderecoDepartamentoAcionista
    {
        private String _nomeContatoDepartamentoAcionista;
        private Int32 _numeroSequenciaDepartamentoAcionista;
        /// <summary>
        /// DateTime is a value type, so an unassigned date reads as DateTime.MinValue rather than
        /// null; unless the formatted string is used, the report cannot tell an absent end date
        /// from that minimum.
        /// </summary>
        private DateTime _dataInicioAtuacao;
        private DateTime _dataFimAtuacao;
        /// <summary>
        /// Filled independently of the DateTime fields above, so a missing date can show as empty
        /// text while the DateTime still holds MinValue.
        /// </summary>
        private String _dataInicioAtuacaoFormatada;
        private String _dataFimAtuacaoFormatada;
        private DateTime _dataReferenciaDocumentoCadastrado;
        /// <summary>
        /// Int16 caps the version at 32767, and it defaults to 0 when not set.
        /// </summary>
        private Int16 _versaoDocumentoCadastrado; 
        /// <summary>
        /// Text, not bool, so the printed wording comes straight from the caller.
        /// </summary>
        private String _possuiDepartamentoAcionistas;
        private String _nomeCidade;
        private String _nomeEstado;
        private String _nomePais;
        /// <summary>
        /// A caption kept on the value object, unlike the other reports, whose captions live in
        /// separate Literais classes.
        /// </summary>
        private String _literalEnderecoParaCorrenpondencia;

        public Int16 VersaoDocumentoCadastrado
        {
            get { return _versaoDocumentoCadastrado; }
            set { _versaoDocumentoCadastrado = value; }
        }

        public DateTime DataReferenciaDocumentoCadastrado
        {
            get { return _dataReferenciaDocumentoCadastrado; }
            set { _dataReferenciaDocumentoCadastrado = value; }
        }

        public String NomeContatoDepartamentoAcionista
        {
            get { return _nomeContatoDepartamentoAcionista; }
            set { _nomeContatoDepartamentoAcionista = value; }
        }

        public Int32 NumeroSequenciaDepartamentoAcionista
        {
            get { return _numeroSequenciaDepartamentoAcionista; }
            set { _numeroSequenciaDepartamentoAcionista = value; }
        }

        public DateTime DataInicioAtuacao
        {
            get { return _dataInicioAtuacao; }
            set { _dataInicioAtuacao = value; }
        }

        public DateTime DataFimAtuacao
        {
            get { return _dataFimAtuacao; }
            set { _dataFimAtuacao = value; }
        }

        public String DataInicioAtuacaoFormatada
        {
            get { return _dataInicioAtuacaoFormatada; }
            set { _dataInicioAtuacaoFormatada = value; }
        }

        public String DataFimAtuacaoFormatada
        {
            get { return _dataFimAtuacaoFormatada; }
            set { _dataFimAtuacaoFormatada = value; }
        }

        public String PossuiDepartamentoAcionistas
        {
            get { return _possuiDepartamentoAcionistas; }
            set { _possuiDepartamentoAcionistas = value; }
        }

        public String NomeCidade
        {
            get { return _nomeCidade; }
            set { _nomeCidade = value; }
        }

        public String NomeEstado
        {
            get { return _nomeEstado; }
            set { _nomeEstado = value; }
        }

        public String NomePais
        {
            get { return _nomePais; }
            set { _nomePais = value; }
        }

        public String LiteralEnderecoParaCorrenpondencia
        {
            get { return _literalEnderecoParaCorrenpondencia; }
            set { _literalEnderecoParaCorrenpondencia = value; }
        }

    }
}
