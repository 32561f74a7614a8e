/*
 * Wraps one PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios object that holds a list of
 * payment records and the fields of the row being edited. The constructors create it inside a
 * GerenciadorBD scope. Domain lookups, Salvar, Listar, XML import and VerificarErros also open one
 * per call. The row operations (AtribuirLinhaSelecionada, AdicionarNaLista, RemoverNaLista), the
 * Atribuir/Retornar field accessors and ExportarXml run with no scope. Salvar and ImportarXml also
 * run under a Required TransactionScope that is completed only after the business call returns.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using System.Transactions;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    public class PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The business object that keeps the list and the current field values. Every member of
        /// this class forwards to it.
        /// </summary>
        private PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios _pagamentoProvento;
        /// <summary>
        /// Document number given to the constructor, or 0 when the parameterless constructor is
        /// used.
        /// </summary>
        private long _numeroSequencialDocumento;

        public PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador()
        {
            using (new GerenciadorBD())
            {
                _pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios();
                _numeroSequencialDocumento = 0;
            }
        }

        public PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
                _numeroSequencialDocumento = numeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Reads NumeroSequencialDocumento from documento twice. A null documento throws
        /// NullReferenceException before the business object is created.
        /// </summary>
        public PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(documento.NumeroSequencialDocumento);
                _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            }
        }


        /// <summary>
        /// This and the next three lookups return DetalheDominio items, the same type the
        /// AtribuirCodigo... and AtribuirTipo/Evento methods accept.
        /// </summary>
        public IList<DetalheDominio> ListarEventoProvento()
        {
            using (new GerenciadorBD())
            {
                return _pagamentoProvento.ListarEventoProvento();
            }
        }

        public IList<DetalheDominio> ListarTipoProvento()
        {
            using (new GerenciadorBD())
            {
                return _pagamentoProvento.ListarTipoProvento();
            }
        }

        /// <summary>
        /// Forwards to ListarCodigoEspecieAcao and returns a List, while the other lookups return
        /// IList.
        /// </summary>
        public List<DetalheDominio> ListarEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                return _pagamentoProvento.ListarCodigoEspecieAcao();
            }
        }

        /// <summary>
        /// opcao is passed to the business object unchanged.
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcao(short opcao)
        {
            using (new GerenciadorBD())
            {
                return _pagamentoProvento.ListarClasseAcao(opcao);
            }
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                // The scope is created inside GerenciadorBD, so it is disposed first.
                using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
                {
                    _pagamentoProvento.Salvar();
                    // Complete runs only if Salvar returns normally. An exception skips it, and
                    // the transaction is rolled back when the scope is disposed.
                    t.Complete();
                }
            }
        }

        public List<PagamentoProventoDinheiroDemonstracaoFinanceira> Listar()
        {
            using (new GerenciadorBD())
            {
                using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
                {
                    return _pagamentoProvento.Listar();
                }
            }
        }

        /// <summary>
        /// Forwards in memory with no GerenciadorBD scope, as do the list and field methods that
        /// follow.
        /// </summary>
        public void AtribuirLinhaSelecionada(Int32 linha)
        {
            _pagamentoProvento.AtribuirLinhaSelecionada(linha);
        }

        public void AdicionarNaLista()
        {
            _pagamentoProvento.AdicionarNaLista();
        }

        public void RemoverNaLista()
        {
            _pagamentoProvento.RemoverNaLista();
        }

        #region Propriedades

        /// <summary>
        /// Both dates are passed in as strings but come back as DateTime from the Retornar methods,
        /// so any parsing is done inside the business object.
        /// </summary>
        public void AtribuirDataAprovacaoProvento(String valor)
        {
            _pagamentoProvento.AtribuirDataAprovacaoProvento(valor);
        }

        public void AtribuirDataInicioPagamento(String valor)
        {
            _pagamentoProvento.AtribuirDataInicioPagamento(valor);
        }

        /// <summary>
        /// Takes a whole DetalheDominio item rather than a bare code.
        /// </summary>
        public void AtribuirCodigoClasseAcaoPreferencial(DetalheDominio valor)
        {
            _pagamentoProvento.AtribuirCodigoClasseAcaoPreferencial(valor);
        }

        public void AtribuirCodigoEspecieAcao(DetalheDominio valor)
        {
            _pagamentoProvento.AtribuirCodigoEspecieAcao(valor);
        }

        public void AtribuirEventoOrigemProvento(DetalheDominio valor)
        {
            _pagamentoProvento.AtribuirEventoOrigemProvento(valor);
        }

        public void AtribuirTipoProvento(DetalheDominio valor)
        {
            _pagamentoProvento.AtribuirTipoProvento(valor);
        }

        /// <summary>
        /// The value per share is a Decimal and is read back through RetornarValorProventoPorAcao.
        /// </summary>
        public void AtribuirValorProventoPorAcao(Decimal valor)
        {
            _pagamentoProvento.AtribuirValorProventoPorAcao(valor);
        }
        
        public DateTime RetornarDataAprovacaoProvento()
        {
            return _pagamentoProvento.RetornarDataAprovacaoProvento();
        }

        public DateTime RetornarDataInicioPagamento()
        {
            return _pagamentoProvento.RetornarDataInicioPagamento();
        }

        public DetalheDominio RetornarCodigoClasseAcaoPreferencial()
        {
            return _pagamentoProvento.RetornarCodigoClasseAcaoPreferencial();
        }

        public DetalheDominio RetornarCodigoEspecieAcao()
        {
            return _pagamentoProvento.RetornarCodigoEspecieAcao();
        }

        public DetalheDominio RetornarEventoOrigemProvento()
        {
            return _pagamentoProvento.RetornarEventoOrigemProvento();
        }

        public DetalheDominio RetornarTipoProvento()
        {
            return _pagamentoProvento.RetornarTipoProvento();
        }

        public Decimal RetornarValorProventoPorAcao()
        {
            return _pagamentoProvento.RetornarValorProventoPorAcao();
        }

        /// <summary>
        /// Returns the business object's list directly, with no GerenciadorBD scope.
        /// </summary>
        public List<PagamentoProventoDinheiroDemonstracaoFinanceira> RetornarListaProventoDinheiro()
        {
            return _pagamentoProvento.RetornarListaProventoDinheiro();
        }

        #endregion
        public override void ExportarXml(string caminhoArquivo)
        {
            // Forwards with no GerenciadorBD scope, unlike ImportarXml and ImportarXmlQuadro.
            _pagamentoProvento.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope escopo = new TransactionScope(TransactionScopeOption.Required))
                    {
                        object resultado = _pagamentoProvento.ImportarXml(caminhoArquivo, parametros);
                        // Complete runs before the return, so the import is committed when the
                        // scope is disposed on the way out. An exception from the import skips
                        // Complete and rolls it back.
                        escopo.Complete();
                        return resultado;
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // Imports the quadro for an explicit document number inside a GerenciadorBD scope,
                // with no TransactionScope.
                return _pagamentoProvento.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's validation list as is, after the GerenciadorBD scope
        /// closes.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _pagamentoProvento.VerificarErros();
            }
        }

    }
}
