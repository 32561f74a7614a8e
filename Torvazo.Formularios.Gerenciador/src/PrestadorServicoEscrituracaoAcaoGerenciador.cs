/*
 * Manages a document's list of escrituração service providers, along with each provider's person
 * data and addresses, by forwarding calls to one PrestadorServicoEscrituracaoAcaoNegocios created
 * in the constructor. List loads, address changes, person operations, saving and XML work run
 * inside a per-call GerenciadorBD scope. The plain Atribuir and Retornar accessors and the address
 * list add and remove calls go straight through with no scope. Salvar also opens a
 * TransactionScope inside the GerenciadorBD scope, so the save is completed only when it returns
 * normally. State such as document numbers, selected rows and the current person is held by the
 * business object, not by this class.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System;
    using System.Collections.Generic;
    using System.Transactions;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;

    /// <summary>
    /// Prestador de Serviço de Escrituração de Ações
    /// </summary>
    public class PrestadorServicoEscrituracaoAcaoGerenciador : GerenciadorBase
    {
        private readonly PrestadorServicoEscrituracaoAcao _prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();
        /// <summary>
        /// Readonly and assigned in each constructor, so every member works on the same business
        /// object for this instance's lifetime.
        /// </summary>
        private readonly PrestadorServicoEscrituracaoAcaoNegocios _prestadorServicoEscrituracaoAcaoNegocios;

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoGerenciador()
        {
            // Creates a business object with no document number, inside a GerenciadorBD that is
            // disposed before the constructor returns.
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios = new PrestadorServicoEscrituracaoAcaoNegocios();
            }
        }

        /// <summary>
        /// Builds the business object for an existing document number. No Documento is loaded or
        /// stored here, unlike PlanoRecompraGerenciador.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios = new PrestadorServicoEscrituracaoAcaoNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Only documento.NumeroSequencialDocumento is used, so this behaves like the numeric
        /// constructor. A null documento throws NullReferenceException.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios = new PrestadorServicoEscrituracaoAcaoNegocios(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Returns the business object's list of Pessoa, fetched inside its own scope.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return _prestadorServicoEscrituracaoAcaoNegocios.ListarPessoas();
            }
        }

        /// <summary>
        /// Takes the document number as an argument rather than reusing the one given to the
        /// constructor, so a caller can pass a different number.
        /// </summary>
        public IList<PrestadorServicoEscrituracaoAcao> CarregarListaTela(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _prestadorServicoEscrituracaoAcaoNegocios.CarregarListaTela(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Returns the business object's provider list without opening a scope, unlike
        /// CarregarListaTela above.
        /// </summary>
        public IList<PrestadorServicoEscrituracaoAcao> RetornarListaPrestadores()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarListaPrestadores();
        }

        /// <summary>
        /// Addresses are keyed by the pair of document number and provider sequence number.
        /// ListarEnderecos and RetornarListaEnderecos take the same pair but call different
        /// business methods.
        /// </summary>
        public IList<EnderecoPrestadorServicoEscrituracaoAcao> ListarEnderecos(long numeroSequencialDocumento,
                                                                               int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            using (new GerenciadorBD())
            {
                return _prestadorServicoEscrituracaoAcaoNegocios.ListarEnderecos(numeroSequencialDocumento,
                                                                                 numeroSequencialPrestadorServicoEscrituracaoAcao);
            }
        }

        /// <summary>
        /// Hands the whole address list to the business object inside a scope.
        /// </summary>
        public void AttribuirListaEnderecos(IList<EnderecoPrestadorServicoEscrituracaoAcao> enderecosPrestadorServicoEscrituracaoAcao)
        {
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios.AttribuirListaEnderecos(enderecosPrestadorServicoEscrituracaoAcao);
            }
        }

        public IList<EnderecoPrestadorServicoEscrituracaoAcao> RetornarListaEnderecos(long numeroSequencialDocumento,
                                                                                      int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            using (new GerenciadorBD())
            {
                return _prestadorServicoEscrituracaoAcaoNegocios.RetornarListaEnderecos(numeroSequencialDocumento,
                                                                                        numeroSequencialPrestadorServicoEscrituracaoAcao);
            }
        }

        /// <summary>
        /// Removes addresses using the same document and provider number pair that the two list
        /// methods above take.
        /// </summary>
        public void ExcluirEnderecoListaEnderecos(long numeroSequencialDocumento,
                                                  int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios.ExcluirEnderecoListaEnderecos(numeroSequencialDocumento,
                                                                                        numeroSequencialPrestadorServicoEscrituracaoAcao);
            }
        }

        /// <summary>
        /// The ParaExiste number and the plain document number are two separate values on the
        /// business object, each with its own setter and getter. None of these four accessors opens
        /// a scope.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoParaExiste(long numeroSequencialDocumento)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirNumeroSequencialDocumentoParaExiste(numeroSequencialDocumento);
        }

        public long RetornarNumeroSequencialDocumentoParaExiste()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarNumeroSequencialDocumentoParaExiste();
        }

        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
        }

        public long RetornarNumeroSequencialDocumento()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarNumeroSequencialDocumento();
        }

        public void AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(
            int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(
                numeroSequencialPrestadorServicoEscrituracaoAcao);
        }

        public int RetornarNumeroSequencialPrestadorServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarNumeroSequencialPrestadorServicoEscrituracaoAcao();
        }

        /// <summary>
        /// Stores the existence flag exactly as the caller gives it; this class does not compute
        /// it.
        /// </summary>
        public void AtribuirIndicadorExistePrestador(bool indicadorExistePrestador)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirIndicadorExistePrestador(indicadorExistePrestador);
        }

        public bool RetornarIndicadorExistePrestador()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarIndicadorExistePrestador();
        }

        /// <summary>
        /// Código de identificação do prestador de serviço de escrituração
        /// </summary>
        /// <param name="codigoIdentificacaoPrestadorServicoEscrituracaoAcao"></param>
        public void AtribuirCodigoIdentificacaoPrestadorServicoEscrituracaoAcao(
            int codigoIdentificacaoPrestadorServicoEscrituracaoAcao)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirCodigoIdentificacaoPrestadorServicoEscrituracaoAcao(
                codigoIdentificacaoPrestadorServicoEscrituracaoAcao);
        }

        /// <summary>
        /// Código de identificação do prestador de serviço de escrituração
        /// </summary>
        public int? RetornarCodigoIdentificacaoPrestadorServicoEscrituracaoAcao()
        {
            // The return type is int? while the setter takes an int, so callers must handle a null
            // result.
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarCodigoIdentificacaoPrestadorServicoEscrituracaoAcao();
        }

        /// <summary>
        /// Data de início da prestação de serviços de escrituração
        /// </summary>
        public void AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(string dataInicioPrestacaoServicoEscrituracaoAcao)
        {
            // The start date arrives as text and is read back as a DateTime through
            // RetornarDataInicioPrestacaoServicoEscrituracaoAcao; this class does no conversion.
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(
                dataInicioPrestacaoServicoEscrituracaoAcao);
        }

        /// <summary>
        /// Data de início da prestação de serviços de escrituração
        /// </summary>
        public DateTime RetornarDataInicioPrestacaoServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarDataInicioPrestacaoServicoEscrituracaoAcao();
        }

        /// <summary>
        /// Data de término da prestação de serviços de escrituração
        /// </summary>
        public void AtribuirDataFimPrestacaoServicoEscrituracaoAcao(string dataFimPrestacaoServicoEscrituracaoAcao)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirDataFimPrestacaoServicoEscrituracaoAcao(
                dataFimPrestacaoServicoEscrituracaoAcao);
        }

        /// <summary>
        /// Data de término da prestação de serviços de escrituração
        /// </summary>
        public DateTime RetornarDataFimPrestacaoServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarDataFimPrestacaoServicoEscrituracaoAcao();
        }

        /// <summary>
        /// The person number accessors pass straight through with no scope. LimparPessoa,
        /// VerificarPessoa and IncluirAlteracaoPessoa are the person operations that open one.
        /// </summary>
        public void AtribuirNumeroPessoa(int numeroPessoa)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirNumeroPessoa(numeroPessoa);
        }

        public int RetornarNumeroPessoa()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarNumeroPessoa();
        }

        /// <summary>
        /// Limpa os dados da Pessoa (Nome e Identificação)
        /// </summary>
        public void LimparPessoa()
        {
            // Runs inside a scope, unlike the name and identification setters.
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios.LimparPessoa();
            }
        }

        /// <summary>
        /// Passa por paramêtro o nome do prestador de serviço. No caso1,
        /// do nome vinher de tela é apenas o valor da tela.
        /// No caso2 o nome vai ser o resultado de uma consulta na tabela de pessoas
        /// </summary>
        /// <param name="nomePessoa"></param>
        public void AtribuirNomePessoa(string nomePessoa)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirNomePessoa(nomePessoa);
        }

        /// <summary>
        /// Retorna o nome do prestador de serviço
        /// </summary>
        /// <returns></returns>
        public string RetornarNomePessoa()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarNomePessoa();
        }

        /// <summary>
        /// Passa por paramêtro o Identificacao do prestador de serviço. No caso1,
        /// do Identificacao vinher de tela é apenas o valor da tela.
        /// No caso2 o Identificacao vai ser o resultado de uma consulta na tabela de pessoas
        /// </summary>
        /// <param name="IdentificacaoPessoa"></param>
        public void AtribuirIdentificacaoPessoa(string IdentificacaoPessoa)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirIdentificacaoPessoa(IdentificacaoPessoa);
        }

        /// <summary>
        /// Stores a selected row index for providers. A separate index for addresses is set through
        /// AtribuirLinhaSelecionadaEndereco.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirLinhaSelecionada(linha);
        }

        /// <summary>
        /// Retorna o Identificacao da pessoa
        /// </summary>
        /// <returns></returns>
        public string RetornarIdentificacaoPessoa()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarIdentificacaoPessoa();
        }

        /// <summary>
        /// Para a exclusão é necessário o número sequencial do documento e  o número sequencial do prestador a ser excluído
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroSequencialPrestadorServicoEscrituracaoAcao"></param>
        public void AtribuirPrestadorServicoEscrituracaoAcaoExclusao(long numeroSequencialDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            // Forwards the document and provider key pair to the business object; no scope is
            // opened for this call.
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirPrestadorServicoEscrituracaoAcaoExclusao(numeroSequencialDocumento, numeroSequencialPrestadorServicoEscrituracaoAcao);
        }

        /// <summary>
        /// Retorna o prestador de serviço de escrituração
        /// </summary>
        public PrestadorServicoEscrituracaoAcao RetornarPrestadorServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarPrestadorServicoEscrituracaoAcao();
        }

        /// <summary>
        /// Retorna um endereço
        /// </summary>
        /// <returns></returns>
        public Endereco RetornarEndereco()
        {
            return _prestadorServicoEscrituracaoAcaoNegocios.RetornarEndereco();
        }

        //Retorna uma lista de endereços

        public List<EnderecoPrestadorServicoEscrituracaoAcao> RetornarEnderecos()
        {
            // Takes no key and returns a List, unlike RetornarListaEnderecos, which takes the key
            // pair and returns an IList.
            using (new GerenciadorBD()) { return _prestadorServicoEscrituracaoAcaoNegocios.RetornarEnderecos(); }
        }

        public void AtribuirLinhaSelecionadaEndereco(int linha)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirLinhaSelecionadaEndereco(linha);
        }

        /// <summary>
        /// Runs inside a scope, while AdicionarEnderecoLista and RemoverEnderecoLista below run
        /// without one.
        /// </summary>
        public void AdicionarNaLista()
        {
            using (new GerenciadorBD()) { _prestadorServicoEscrituracaoAcaoNegocios.AdicionarNaLista(); }
        }

        /// <summary>
        /// Passes the Endereco object to the business object with no scope opened.
        /// </summary>
        public void AtribuirEndereco(Endereco endereco)
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AtribuirEndereco(endereco);
        }

        public void AdicionarEnderecoLista()
        {
            _prestadorServicoEscrituracaoAcaoNegocios.AdicionarEnderecoLista();
        }

        public void RemoverEnderecoLista()
        {
            _prestadorServicoEscrituracaoAcaoNegocios.RemoverEnderecoLista();
        }

        public void Salvar()
        {
            try
            {
                // The GerenciadorBD is created before the TransactionScope and disposed after it,
                // so the transaction scope ends while the GerenciadorBD is still alive.
                using (new GerenciadorBD())
                {
                    // TransactionScopeOption.Required joins an ambient transaction if one exists
                    // and otherwise starts a new one. When it joins an outer scope, Complete here
                    // does not commit; the outer scope decides.
                    using (var scopo = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _prestadorServicoEscrituracaoAcaoNegocios.Salvar();
                        // Complete is reached only if the save returns normally. If the save
                        // throws, disposing the scope without calling Complete aborts the
                        // transaction.
                        scopo.Complete();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the business object's bool result for the person check, computed inside a scope.
        /// </summary>
        public bool VerificarPessoa()
        {
            using (new GerenciadorBD()) { return _prestadorServicoEscrituracaoAcaoNegocios.VerificarPessoa(); }
        }

        /// <summary>
        /// The person inclusion or change runs inside a scope but, unlike Salvar, without a
        /// TransactionScope of its own.
        /// </summary>
        public void IncluirAlteracaoPessoa()
        {
            using (new GerenciadorBD())
            {
                _prestadorServicoEscrituracaoAcaoNegocios.IncluirAlteracaoPessoa();
            }
        }

        /// <summary>
        /// The XML export and import overrides run inside a scope and return the business object's
        /// result unchanged.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD()) { _prestadorServicoEscrituracaoAcaoNegocios.ExportarXml(caminhoArquivo); }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD()) { return _prestadorServicoEscrituracaoAcaoNegocios.ImportarXml(caminhoArquivo, parametros); }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD()) { return _prestadorServicoEscrituracaoAcaoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto); }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Collects the business object's Validador list inside a scope and returns it unchanged.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD()) { return _prestadorServicoEscrituracaoAcaoNegocios.VerificarErros(); }
        }
    }
}
