/*
 * Declares operations over RelacaoConjugal entities: saves of one entity or a list, update,
 * delete, lookup by two numbers and listing by document number. It also has string-taking Validar
 * methods and VerificarErros, which returns Validador entries, while CarregamentoInicial and
 * HouveAlteracao are read-write flags.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IRelacaoConjugalNegocios
    {
        void Atualizar(RelacaoConjugal relacaoConjugal);

        bool CarregamentoInicial { get; set; }

        void Excluir(RelacaoConjugal relacaoConjugal);

        void ExportarXml(string caminhoArquivo);

        bool HouveAlteracao { get; set; }

        object ImportarXml(string caminhoArquivo, params object[] parametros);

        IList<RelacaoConjugal> Listar(long numDocumento);

        IList<DetalheDominio> ListarParentesco();

        IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa);

        IList<Pessoa> ListarPessoas();

        /// <summary>
        /// Salvar is overloaded for a whole list or a single entity.
        /// </summary>
        void Salvar(IList<RelacaoConjugal> lstRelacaoConjugal);

        void Salvar(RelacaoConjugal relacaoConjugal);

        /// <summary>
        /// The lookup takes an int parentesco number and a long document number, while Listar takes
        /// only the document number.
        /// </summary>
        RelacaoConjugal Selecionar(int numParentesco,long numeroSequencialDocumento);

        /// <summary>
        /// Every Validar method here is void and takes a single string.
        /// </summary>
        void ValidarCargo(string cargo);

        void ValidarCnpj(string doc);

        void ValidarCpf(string doc);

        void ValidarCpfCnpj(string doc);

        void ValidarNome(string nome);

        void ValidarObservacao(string obs);

        void ValidarRazaoSocial(string razao);

        IList<Validador> VerificarErros();
    }
}
