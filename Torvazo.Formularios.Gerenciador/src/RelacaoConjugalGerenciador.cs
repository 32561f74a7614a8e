/*
 * Forwards relationship-record operations to one RelacaoConjugalNegocios instance that the
 * constructor creates. The manager keeps no state of its own. HouveAlteracao and
 * CarregamentoInicial read and write that business object directly. Listing, saving, deleting,
 * validation, XML and error-check calls each run inside a using block on a new GerenciadorBD,
 * which is disposed when the call returns or throws. The property accessors and the parameterless
 * constructor run without such a block.
 */
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Implements IRelacaoConjugalNegocios by delegating each member, so it can be used wherever
    /// that interface is expected. It also overrides the XML and VerificarErros members of
    /// GerenciadorBase.
    /// </summary>
    public class RelacaoConjugalGerenciador : GerenciadorBase, IRelacaoConjugalNegocios
    {
        #region  Atributos

        /// <summary>
        /// Each manager creates its own business object, so two managers for the same document keep
        /// separate HouveAlteracao and CarregamentoInicial values.
        /// </summary>
        private RelacaoConjugalNegocios relacaoConjugalNegocios;

        #endregion

        #region Construtores

        public RelacaoConjugalGerenciador()
        {
            relacaoConjugalNegocios = new RelacaoConjugalNegocios();
        }

        /// <summary>
        /// The boolean is handed unchanged to the business constructor, which decides its effect.
        /// The GerenciadorBD scope is disposed before this constructor returns.
        /// </summary>
        public RelacaoConjugalGerenciador(Documento _documento, bool _chamadaRelacaoConjugalApresentacao)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios = new RelacaoConjugalNegocios(_documento, _chamadaRelacaoConjugalApresentacao);
            }
        }

        public RelacaoConjugalGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios = new RelacaoConjugalNegocios(documento);
            }
        }
        #endregion

        /// <summary>
        /// Atualizar and Excluir act on the entity passed in. Any exception from the business layer
        /// reaches the caller after the GerenciadorBD scope is disposed.
        /// </summary>
        public void Atualizar(RelacaoConjugal relacaoConjugal)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.Atualizar(relacaoConjugal);
            }
        }

        public void Excluir(RelacaoConjugal relacaoConjugal)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.Excluir(relacaoConjugal);
            }
        }

        /// <summary>
        /// Both accessors go straight to the business object without a GerenciadorBD scope, so a
        /// value set here is the one the business object sees on its next call.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return this.relacaoConjugalNegocios.HouveAlteracao;
            }

            set
            {
                this.relacaoConjugalNegocios.HouveAlteracao = value;
            }
        }

        public bool CarregamentoInicial
        {
            get 
            { 
                return this.relacaoConjugalNegocios.CarregamentoInicial;
            }
            set
            {
                this.relacaoConjugalNegocios.CarregamentoInicial = value;
            }
        }

        /// <summary>
        /// The business layer filters by the document number given here, not by a document held by
        /// this manager.
        /// </summary>
        public IList<RelacaoConjugal> Listar(long numDocumento)
        {
            using (new GerenciadorBD())
            {
               return this.relacaoConjugalNegocios.Listar(numDocumento);
            }
        }

        public IList<DetalheDominio> ListarParentesco()
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.ListarParentesco();
            }
        }

        /// <summary>
        /// There are two overloads, one filtered by TipoPessoa and one without a filter; both
        /// forward their input unchanged.
        /// </summary>
        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.ListarPessoas(tipoPessoa);
            }
        }

        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.ListarPessoas();
            }
        }

        /// <summary>
        /// Neither Salvar overload opens a TransactionScope or calls a commit method. Each only
        /// wraps the business call in a GerenciadorBD scope.
        /// </summary>
        public void Salvar(IList<RelacaoConjugal> lstRelacaoConjugal)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.Salvar(lstRelacaoConjugal);
            }
        }

        public void Salvar(RelacaoConjugal relacaoConjugal)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.Salvar(relacaoConjugal);
            }
        }

        /// <summary>
        /// Takes the kinship number first and the document sequence number second, and passes both
        /// in that order without conversion.
        /// </summary>
        public RelacaoConjugal Selecionar(int numParentesco, long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.Selecionar(numParentesco, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Each Validar method only forwards its string. How a failure is reported is decided by
        /// the business layer, and anything it throws reaches the caller.
        /// </summary>
        public void ValidarCargo(string cargo)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarCargo(cargo);
            }
        }

        public void ValidarCnpj(string doc)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarCnpj(doc);
            }
        }

        public void ValidarCpf(string doc)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarCpf(doc);
            }
        }

        public void ValidarCpfCnpj(string doc)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarCpfCnpj(doc);
            }
        }

        public void ValidarNome(string nome)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarNome(nome);
            }
        }

        public void ValidarObservacao(string obs)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarObservacao(obs);
            }
        }

        public void ValidarRazaoSocial(string razao)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ValidarRazaoSocial(razao);
            }
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                this.relacaoConjugalNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business layer's list of Validador items without adding or removing any.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return this.relacaoConjugalNegocios.VerificarErros();
            }
        }
    }
}
