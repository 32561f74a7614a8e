/*
 * Delegates person operations to one PessoaNegocios2: listing, optionally by TipoPessoa, selecting
 * by number, by document number or by name and identification, searching, saving, removing by
 * index, and the GerenciadorBase XML and validation overrides. Each of these runs inside a
 * GerenciadorBD scope. The business object is created by a field initializer outside any scope,
 * and the HouveAlteracao and CarregamentoInicial properties also reach it without one.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using System;
    using System.Collections.Generic;

    public class PessoaGerenciador : GerenciadorBase
    {
        public bool HouveAlteracao
        {
            get { return _pessoaNegocios.HouveAlteracao; }
        }

        public bool CarregamentoInicial
        {
            get { return _pessoaNegocios.CarregamentoInicial; }
            set { _pessoaNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so _pessoaNegocios is already set
        /// when the properties above it are first used, even though it is declared after them.
        /// </summary>
        private PessoaNegocios2 _pessoaNegocios = new PessoaNegocios2();

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _pessoaNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.VerificarErros();
            }
        }


        /// <summary>
        /// Passes the TipoPessoa through to the business object; the parameterless overload below
        /// calls it with no argument.
        /// </summary>
        public IList<Pessoa> Pessoas(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.Pessoas(tipoPessoa);
            }
        }

        public IList<Pessoa> Pessoas()
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.Pessoas();
            }
        }

        /// <summary>
        /// No TransactionScope is opened here; the save runs only within the GerenciadorBD scope.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _pessoaNegocios.Salvar();
            }
        }

        /// <summary>
        /// Index and entity are forwarded as given; the manager checks neither.
        /// </summary>
        public void SalvarItem(int indice, Pessoa pessoa)
        {
            using (new GerenciadorBD())
            {
                _pessoaNegocios.SalvarItem(indice, pessoa);
            }
        }

        public void RemoverItem(int indice)
        {
            using (new GerenciadorBD())
            {
                _pessoaNegocios.RemoverItem(indice);
            }
        }

        /// <summary>
        /// The three SelecionarPessoa overloads differ only in parameter types, and the compiler
        /// picks one from the argument types, so a number held in a string goes to the string
        /// overload, not this one.
        /// </summary>
        public Pessoa SelecionarPessoa(int numeroPessoa)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.SelecionarPessoa(numeroPessoa);
            }
        }

        public Pessoa SelecionarPessoa(string numeroDoctoPessoa)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.SelecionarPessoa(numeroDoctoPessoa);
            }
        }

        public Pessoa SelecionarPessoa(string nome, string identificacao)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.SelecionarPessoa(nome, identificacao);
            }
        }

        /// <summary>
        /// All four arguments go to the business object in one call, and its int result is returned
        /// unchanged.
        /// </summary>
        public int Pesquisar(int numeroPessoa, string nome, string identificacao, int indice)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.Pesquisar(numeroPessoa, nome, identificacao, indice);
            }
        }

        public Pessoa RetornarPessoa(int indice)
        {
            using (new GerenciadorBD())
            {
                return _pessoaNegocios.RetornarPessoa(indice);
            }
        }
    }
}
