/*
 * Holds one numbered member record with a Documento, a Pessoa, an Int16 age and three description
 * strings that the setters trim, and is marked Serializable. The parameterless constructor fills
 * every member with zero, empty or new objects, while the full constructor stores its arguments as
 * given.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class MembrosDiretoriaConselhoComite
    {
        private int _numeroMembroDiretoria;
        private Documento _documento;
        private Pessoa _pessoa;
        private Int16 _idade;
        private string _descricaoProfissao;
        private string _descricaoOutrosCargos;
        private string _descricaoCurriculo;

        public int NumeroMembroDiretoria
        {
            get { return _numeroMembroDiretoria; }
            set { _numeroMembroDiretoria = value; }
        }

        /// <summary>
        /// XmlSerializer skips this property because of XmlIgnore, so a Documento does not
        /// round-trip through XML; after deserialization it is the new Documento made by the
        /// parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public Pessoa Pessoa
        {
            get { return _pessoa; }
            set { _pessoa = value; }
        }

        public Int16 Idade
        {
            get { return _idade; }
            set { _idade = value; }
        }

        public string DescricaoProfissao
        {
            get { return _descricaoProfissao; }
            // Trim runs on the incoming value, so assigning null throws NullReferenceException,
            // and "  abc " is stored as "abc".
            set { _descricaoProfissao = value.Trim(); }
        }

        public string DescricaoOutrosCargos
        {
            get { return _descricaoOutrosCargos; }
            set { _descricaoOutrosCargos = value.Trim(); }
        }

        public string DescricaoCurriculo
        {
            get { return _descricaoCurriculo; }
            set { _descricaoCurriculo = value.Trim(); }
        }
        public MembrosDiretoriaConselhoComite()
        {
            _numeroMembroDiretoria = 0;
            _documento = new Documento();
            _pessoa = new Pessoa();
            _idade = 0;
            _descricaoProfissao = string.Empty;
            _descricaoOutrosCargos = string.Empty;
            _descricaoCurriculo = string.Empty;
        }

        /// <summary>
        /// Unlike the setters, this constructor does not trim, so " abc " stays padded and null
        /// descriptions are stored as null.
        /// </summary>
        public MembrosDiretoriaConselhoComite(int numeroMembroDiretoria, Documento documento, Pessoa pessoa, Int16 idade,
            string descricaoProfissao, string descricaoOutrosCargos, string descricaoCurriculo)
        {
            _numeroMembroDiretoria = numeroMembroDiretoria;
            _documento = documento;
            _pessoa = pessoa;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _descricaoOutrosCargos = descricaoOutrosCargos;
            _descricaoCurriculo = descricaoCurriculo;
        }
    }
}
