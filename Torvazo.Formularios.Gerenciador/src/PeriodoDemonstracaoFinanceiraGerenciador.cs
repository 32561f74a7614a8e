/*
 * Wraps a PeriodoDemonstracaoFinanceiraNegocios object that holds a document's period dates: ITR
 * current period and quarter, ITR previous period, and three DFP periods. Each date is set as a
 * string through an Atribuir method inside a GerenciadorBD scope. It is read back through a
 * Retornar method with no scope, as DateTime, or as Object for the quarter number, so any parsing
 * is left to the business object. Salvar and ExcluirPeriodo open GerenciadorBD(true) and call
 * CommitTransaction, which is reached only if the business call returns normally. The
 * parameterless constructor is the one member that creates the business object outside any
 * GerenciadorBD scope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using System.Collections;

namespace Torvazo.Formularios.Gerenciador
{
    public class PeriodoDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The business object holding all period dates. Every member forwards to it, and it is
        /// assigned in each constructor.
        /// </summary>
        private PeriodoDemonstracaoFinanceiraNegocios _periodoDemonstracaoFinanceiraNegocios;

        /// <summary>
        /// Creates the business object with no GerenciadorBD scope open, unlike the other two
        /// constructors.
        /// </summary>
        public PeriodoDemonstracaoFinanceiraGerenciador()
        {
            _periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios();
        }

        public PeriodoDemonstracaoFinanceiraGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// A null documento throws NullReferenceException when NumeroSequencialDocumento is read.
        /// </summary>
        public PeriodoDemonstracaoFinanceiraGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Looks up one period by its identification number inside a GerenciadorBD scope.
        /// </summary>
        public PeriodoDemonstracaoFinanceira Selecionar(Int32 numeroIdentificacaoPeriodo)
        {
            using (new GerenciadorBD())
            {
                return _periodoDemonstracaoFinanceiraNegocios.Selecionar(numeroIdentificacaoPeriodo);
            }
        }

        /// <summary>
        /// Returns the business object's period list once the scope has been disposed.
        /// </summary>
        public IList<PeriodoDemonstracaoFinanceira> Listar()
        {
            using (new GerenciadorBD())
            {
                return _periodoDemonstracaoFinanceiraNegocios.Listar();
            }
        }

        /// <summary>
        /// The XML export and the two imports below each run inside their own GerenciadorBD scope.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _periodoDemonstracaoFinanceiraNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _periodoDemonstracaoFinanceiraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region Propriedades

        /// <summary>
        /// Each Atribuir method in this region takes its value as a string and opens its own
        /// GerenciadorBD scope for the single call.
        /// </summary>
        public void AtribuirDataInicioEmCursoItr(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataInicioEmCursoItr(data);
            }
        }

        public void AtribuirDataFimEmCursoItr(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataFimEmCursoItr(data);
            }
        }

        public void AtribuirDataInicioTrimestreItr(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataInicioTrimestreItr(data);
            }
        }

        public void AtribuirDataFimTrimestreItr(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataFimTrimestreItr(data);
            }
        }

        /// <summary>
        /// The quarter number goes in as a string and comes back as Object through
        /// RetornarNumeroTrimestreItr.
        /// </summary>
        public void AtribuirNumeroTrimestreItr(string numero)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirNumeroTrimestreItr(numero);
            }
        }

        public void AtribuirDataInicioAnteriorItr(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataInicioAnteriorItr(data);
            }
        }

        public void AtribuirDataFimAnteriorItr(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataFimAnteriorItr(data);
            }
        }

        /// <summary>
        /// This and the next five setters cover three DFP periods, each with a start and an end
        /// date.
        /// </summary>
        public void AtribuirDataInicioUltimoDfp(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataInicioUltimoDfp(data);
            }
        }

        public void AtribuirDataFimUltimoDfp(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataFimUltimoDfp(data);
            }
        }

        public void AtribuirDataInicioPenultimoDfp(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataInicioPenultimoDfp(data);
            }
        }

        public void AtribuirDataFimPenultimoDfp(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataFimPenultimoDfp(data);
            }
        }

        public void AtribuirDataInicioAntepenultimoDfp(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataInicioAntepenultimoDfp(data);
            }
        }

        public void AtribuirDataFimAntepenultimoDf(string data)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirDataFimAntepenultimoDf(data);
            }
        }

        /// <summary>
        /// Returns nothing at this level. It runs inside a GerenciadorBD scope, unlike the Retornar
        /// methods that follow.
        /// </summary>
        public void ListarDatas()
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.ListarDatas();
            }
        }

        /// <summary>
        /// The Retornar methods read from the business object with no GerenciadorBD scope. Apart
        /// from the quarter number, they return DateTime, which is a value type and so never null.
        /// </summary>
        public DateTime RetornarDataInicioEmCursoItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataInicioEmCursoItr();
        }

        public DateTime RetornarDataFimEmCursoItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataFimEmCursoItr();
        }

        public DateTime RetornarDataInicioTrimestreItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataInicioTrimestreItr();
        }

        public DateTime RetornarDataFimTrimestreItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataFimTrimestreItr();
        }

        /// <summary>
        /// Returns Object rather than DateTime or a number, so callers must cast or convert it.
        /// </summary>
        public Object RetornarNumeroTrimestreItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarNumeroTrimestreItr();
        }

        public DateTime RetornarDataInicioAnteriorItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataInicioAnteriorItr();
        }

        public DateTime RetornarDataFimAnteriorItr()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataFimAnteriorItr();
        }

        public DateTime RetornarDataInicioUltimoDfp()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataInicioUltimoDfp();
        }

        public DateTime RetornarDataFimUltimoDfp()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataFimUltimoDfp();
        }

        public DateTime RetornarDataInicioPenultimoDfp()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataInicioPenultimoDfp();
        }

        public DateTime RetornarDataFimPenultimoDfp()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataFimPenultimoDfp();
        }

        public DateTime RetornarDataInicioAntepenultimoDfp()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataInicioAntepenultimoDfp();
        }

        public DateTime RetornarDataFimAntepenultimoDfp()
        {
            return _periodoDemonstracaoFinanceiraNegocios.RetornarDataFimAntepenultimoDfp();
        }

        public void Salvar()
        {
            // The true argument is used only here and in ExcluirPeriodo, the two places that call
            // CommitTransaction.
            using (GerenciadorBD gerBD = new GerenciadorBD(true))
            {
                _periodoDemonstracaoFinanceiraNegocios.Salvar();
                // Reached only if Salvar returns normally. If Salvar throws, the scope is disposed
                // without this call.
                gerBD.CommitTransaction();
            }
        }
        /// <summary>
        /// Takes the document number explicitly along with the period identifier, and commits only
        /// after ExcluirPeriodo returns.
        /// </summary>
        public void ExcluirPeriodo(long numeroSequencialDocumento, int numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerBD = new GerenciadorBD(true))
            {
                _periodoDemonstracaoFinanceiraNegocios.ExcluirPeriodo(numeroSequencialDocumento,numeroIdentificacaoPeriodo);
                gerBD.CommitTransaction();
            }
        }
        /// <summary>
        /// Sets the document number on the existing business object inside a GerenciadorBD scope,
        /// without rebuilding it.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _periodoDemonstracaoFinanceiraNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }
        #endregion


    }

}
