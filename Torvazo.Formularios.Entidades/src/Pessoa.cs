/*
 * Represents a person record: a number, a TipoPessoa, a name, an identification string, a birth
 * date, two profession fields and a list of Condenacao entries. The parameterless constructor
 * gives every field a non-null default, including an empty list and TipoPessoa.Nenhum. The second
 * constructor requires the four identity fields, and everything after them is optional.
 */
using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades.Interfaces;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class Pessoa : IPessoa
    {
        //   <summary>
        //	Número da Pessoa no Banco de Dados
        //	</summary>
        private int _numeroPessoa;

        private TipoPessoa _tipoPessoa;

        //   <summary>
        //	Nome da Pessoa
        //	</summary>
        private string _nomePessoa;

        //   <summary>
        //	CPF ou CNPJ da pessoa
        //	</summary>
        private string _identificacaoPessoa;

        private DateTime _dataNascimento;
        //   <summary>
        //	Proficao da pessoa
        //	</summary>
        private string _profissao;

        //   <summary>
        //	ExperienciaProfissional da pessoa
        //	</summary>
        private string _experienciaProfissional;

        private List<Condenacao> _lstCondenacao;

        /// <summary>
        /// The birth date starts at DateTime.MinValue, which is the same value the other
        /// constructor produces when no date is passed.
        /// </summary>
        public Pessoa()
        {
            _numeroPessoa = 0;
            _nomePessoa = String.Empty;
            _identificacaoPessoa = string.Empty;
            _tipoPessoa = TipoPessoa.Nenhum;
            _dataNascimento = DateTime.MinValue;
            _profissao = String.Empty;
            _experienciaProfissional = String.Empty;
            _lstCondenacao = new List<Condenacao>();
        }

        public Pessoa(int numeroPessoa, string nomePessoa, string identificacaoPessoa, TipoPessoa tipoPessoa
            , List<Condenacao> lstCondenacao = null, DateTime? dataNascimento = default(DateTime?), string profissao = "", string experienciaProfissional = "")
        {
            _numeroPessoa = numeroPessoa;
            _nomePessoa = nomePessoa;
            _identificacaoPessoa = identificacaoPessoa;
            _tipoPessoa = tipoPessoa;
            // Convert.ToDateTime receives the nullable as an object, so an omitted or null date
            // becomes DateTime.MinValue, matching the parameterless constructor.
            _dataNascimento = Convert.ToDateTime(dataNascimento);
            _profissao = profissao;
            _experienciaProfissional = experienciaProfissional;
            // Unlike the parameterless constructor, an omitted list leaves ListaCondenacao null.
            // Callers that add to it must check it first or pass in a list.
            _lstCondenacao = lstCondenacao;
        }

        public int NumeroPessoa { get { return _numeroPessoa; } set { _numeroPessoa = value; } }
        public string IdentificacaoPessoa { get { return _identificacaoPessoa; } set { _identificacaoPessoa = value; } }
        public string NomePessoa { get { return _nomePessoa; } set { _nomePessoa = value; } }
        public TipoPessoa TipoPessoa { get { return _tipoPessoa; } set { _tipoPessoa = value; } }
        public DateTime DataNascimento { get { return _dataNascimento; } set { _dataNascimento = value; } }
        public string Profissao { get { return _profissao; } set { _profissao = value; } }
        public string ExperienciaProfissional { get { return _experienciaProfissional; } set { _experienciaProfissional = value; } }
        public List<Condenacao> ListaCondenacao { get { return _lstCondenacao; } set { _lstCondenacao = value; } }
    }
}
