/*
 * Exposes the data of investor relations directors and equivalent persons by forwarding each
 * request to one DiretorRelacaoInvestidorPessoaEquiparadaNegocios object, which one of the three
 * constructors builds. Each constructor and nearly every method does its work inside a using block
 * over a new GerenciadorBD, so that object is disposed when the call returns or throws. The setter
 * and getter pairs, the list operations and Salvar all reach the same business object, so what one
 * call sets is what later calls on that object see. Salvar alone adds a TransactionScope. The XML
 * and error-check overrides reach the business object through its NegociosBase type.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// It overrides GerenciadorBase's XML import, XML export and error-check members. The other
    /// public methods are thin wrappers it adds around the business object.
    /// </summary>
    public class DiretorRelacaoInvestidorPessoaEquiparadaGerenciador : GerenciadorBase
    {
        /// <summary>
        /// This is the single business object every method delegates to. Only the constructors
        /// assign it, so it never changes after construction.
        /// </summary>
        DiretorRelacaoInvestidorPessoaEquiparadaNegocios _diretorRelacaoInvestidorPessoaEquiparadaNegocios;
        private DiretorRelacaoInvestidorPessoaEquiparada _diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();

        /// <summary>
        /// Uses the business object's parameterless constructor and, like the other overloads,
        /// builds it inside a GerenciadorBD scope.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaGerenciador()
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios();
        }

        /// <summary>
        /// Passes the document sequence number straight to the business constructor.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios(numeroSequencialDocumento);
        }

        /// <summary>
        /// Only NumeroSequencialDocumento is read from the Documento. A null documento makes this
        /// constructor throw NullReferenceException before any business object is created.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método que lista todas as pessoas
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.ListarPessoas();
        }

        /// <summary>
        /// The catch block rethrows with a bare throw, so the caller gets the original exception
        /// and stack trace. The GerenciadorBD scope is disposed as the exception leaves the using
        /// block.
        /// </summary>
        public IList<DiretorRelacaoInvestidorPessoaEquiparada> CarregarListaTelaDRI(long numeroSequencialDocumento, int codigoTabelaDominio)
        {
            try
            {
                using (new GerenciadorBD())
                    return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.CarregarListaTelaDRI(numeroSequencialDocumento, codigoTabelaDominio);
            }
            catch (Exception)
            {                
                throw;
            }
        }

        /// <summary>
        /// ListarEnderecos and RetornarListaEnderecos take the same document number and director
        /// number, but each forwards to its own business method, so their results may differ.
        /// </summary>
        public IList<EnderecoDiretorRelacaoInvestidor> ListarEnderecos(long numeroSequencialDocumento, int numeroDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.ListarEnderecos(numeroSequencialDocumento, numeroDiretorRelacaoInvestidor);
        }

        /// <summary>
        /// Hands the caller's list to the business object. This class neither copies nor checks it.
        /// </summary>
        public void AttribuirListaEnderecos(IList<Entidades.EnderecoDiretorRelacaoInvestidor> enderecosDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AttribuirListaEnderecos(enderecosDiretorRelacaoInvestidor);
        }

        public List<DiretorRelacaoInvestidorPessoaEquiparada> RetornarListaDiretorRelacaoInvestidorPessoaEquiparada()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarListaDiretorRelacaoInvestidorPessoaEquiparada();
        }

        public IList<EnderecoDiretorRelacaoInvestidor> RetornarListaEnderecos(long numeroSequencialDocumento, int numeroDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarListaEnderecos(numeroSequencialDocumento, numeroDiretorRelacaoInvestidor);
        }

        /// <summary>
        /// Takes the same document and director numbers as
        /// AtribuirNumeroDiretorRelacaoInvestidorExclusao below. Each method forwards to its own
        /// business call, so calling one has no effect on the other here.
        /// </summary>
        public void ExcluirEnderecoListaEnderecos(long numeroSequencialDocumento, int numeroDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.ExcluirEnderecoListaEnderecos(numeroSequencialDocumento, numeroDiretorRelacaoInvestidor);
        }

        public void AtribuirNumeroDiretorRelacaoInvestidorExclusao(long numeroSequencialDocumento, int numeroDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirNumeroDiretorRelacaoInvestidorExclusao(numeroSequencialDocumento, numeroDiretorRelacaoInvestidor);
        }

        public IList<DetalheDominio> ListarTiposResponsabilidade()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.ListarTiposResponsabilidade();
        }

        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
        }

        public long RetornarNumeroSequencialDocumento()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarNumeroSequencialDocumento();
        }

        public void AtribuirNumeroPessoa(int numeroPessoa)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirNumeroPessoa(numeroPessoa);
        }

        public int RetornarNumeroPessoa()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarNumeroPessoa();
        }

        public void LimparPessoa()
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.LimparPessoa();
        }

        public void AtribuirNomePessoa(string nomePessoa)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirNomePessoa(nomePessoa);
        }

        public string RetornarNomePessoa()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarNomePessoa();
        }

        /// <summary>
        /// Identification and person type are passed together here. AtribuirTipoPessoa below sets
        /// the type on its own.
        /// </summary>
        public void AtribuirIdentificacaoPessoa(string IdentificacaoPessoa, Entidades.TipoPessoa tipo)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirIdentificacaoPessoa(IdentificacaoPessoa, tipo);
        }

        public void AtribuirTipoPessoa(Entidades.TipoPessoa tipo)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirTipoPessoa(tipo);
        }

        public string RetornarIdentificacaoPessoa()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarIdentificacaoPessoa();
        }

        /// <summary>
        /// Both dates arrive as strings, while RetornarDataInicioCondicaoDiretorRelacaoInvestidor
        /// returns a DateTime. This class does no conversion, so any parsing happens in the
        /// business object.
        /// </summary>
        public void AtribuirDataInicioCondicaoDiretorRelacaoInvestidor(string dataInicioCondicaoDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirDataInicioCondicaoDiretorRelacaoInvestidor(dataInicioCondicaoDiretorRelacaoInvestidor);
        }

        public void AtribuirDataFimCondicaoDiretorRelacaoInvestidor(string dataFimCondicaoDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirDataFimCondicaoDiretorRelacaoInvestidor(dataFimCondicaoDiretorRelacaoInvestidor);
        }

        public DateTime RetornarDataInicioCondicaoDiretorRelacaoInvestidor()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarDataInicioCondicaoDiretorRelacaoInvestidor();
        }

        public void AtribuirNumeroDiretorRelacaoInvestidor(int numeroDiretorRelacaoInvestidor)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirNumeroDiretorRelacaoInvestidor(numeroDiretorRelacaoInvestidor);
        }

        public int RetornarNumeroDiretorRelacaoInvestidor()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarNumeroDiretorRelacaoInvestidor();
        }

        public void AtribuirCodigoTipoResponsabilidade(int codigoTipoResponsabilidade)
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirCodigoTipoResponsabilidade(codigoTipoResponsabilidade);
        }

        public int RetornarCodigoTipoResponsabilidade()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RetornarCodigoTipoResponsabilidade();
        }

        /// <summary>
        /// Takes no arguments, so the business object decides what to add from its own current
        /// state. The same holds for RemoverNaLista.
        /// </summary>
        public void AdicionarNaLista()
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AdicionarNaLista();
        }

        public void RemoverNaLista()
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.RemoverNaLista();
        }

        public void Salvar()
        {
            try
            {
                // The GerenciadorBD scope is opened before the TransactionScope and disposed after
                // it, so the transaction begins and ends inside that scope.
                using (new GerenciadorBD())
                    using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // With TransactionScopeOption.Required, an ambient transaction already
                        // open in the caller is joined instead of starting a new one. In that case
                        // the real commit waits for the outer scope.
                        _diretorRelacaoInvestidorPessoaEquiparadaNegocios.Salvar();
                        // This line is reached only if Salvar returns normally. If Salvar throws,
                        // the scope is disposed without Complete and the work done under it is
                        // rolled back.
                        transacao.Complete();
                    }
            }
            catch (Exception)
            {                
                // The rethrow keeps the original stack trace, and by then both using scopes have
                // been disposed.
                throw;
            }
            
        }

        public bool VerificarPessoa()
        {
            using (new GerenciadorBD())
                return _diretorRelacaoInvestidorPessoaEquiparadaNegocios.VerificarPessoa();
        }

        public void IncluirAlteracaoPessoa()
        {
            using (new GerenciadorBD())
                _diretorRelacaoInvestidorPessoaEquiparadaNegocios.IncluirAlteracaoPessoa();
        }

        /// <summary>
        /// The cast reaches ExportarXml through the NegociosBase type. ImportarXml,
        /// ImportarXmlQuadro and VerificarErros below use the same route.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                ((NegociosBase)_diretorRelacaoInvestidorPessoaEquiparadaNegocios).ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// The params array is passed on unchanged, so its count and meaning are set by the caller
        /// and the business layer.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
                return ((NegociosBase)_diretorRelacaoInvestidorPessoaEquiparadaNegocios).ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return ((NegociosBase)_diretorRelacaoInvestidorPessoaEquiparadaNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns whatever validation list the business object builds. This class adds nothing to
        /// it and filters nothing out.
        /// </summary>
        public override IList<Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return ((NegociosBase)_diretorRelacaoInvestidorPessoaEquiparadaNegocios).VerificarErros();
        }

        /// <summary>
        /// Unlike the other forwarding methods, this one opens no GerenciadorBD scope before
        /// calling the business object.
        /// </summary>
        public void AtribuirLinhaSelecionada(int _linhaSelecionadaGrid)
        {
            _diretorRelacaoInvestidorPessoaEquiparadaNegocios.AtribuirLinhaSelecionada(_linhaSelecionadaGrid);
        }
    }
}
