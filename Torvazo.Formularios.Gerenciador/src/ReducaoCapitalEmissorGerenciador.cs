/*
 * Forwards capital-reduction form operations to one ReducaoCapitalEmissorNegocios object, which
 * the constructor creates and the wrapper holds for its whole lifetime. Every forwarding method,
 * the Retornar readers included, wraps its call in a using block over a new GerenciadorBD, which
 * is disposed right after the call, even when the call throws. Every call reaches the same
 * business object, so whatever state it keeps from one call is still there for the next call made
 * through this wrapper. Only the parameterless Salvar also opens a TransactionScope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Implements the business interface by holding the business class and calling it, not by
    /// inheriting from it. Any member added to the interface therefore needs a matching forwarder
    /// here before it compiles.
    /// </summary>
    public class ReducaoCapitalEmissorGerenciador : GerenciadorBase, IReducaoCapitalEmissorNegocios
    {
        #region Atributos
        /// <summary>
        /// Only the constructors assign this field, and nothing reassigns it, so every call works
        /// on one business object and its state.
        /// </summary>
        ReducaoCapitalEmissorNegocios _reducaoCapitalEmissorNegocios;
        #endregion

        #region Construtores
        /// <summary>
        /// The business constructor runs while the GerenciadorBD scope is open. The scope is
        /// disposed before the wrapper reaches the caller.
        /// </summary>
        public ReducaoCapitalEmissorGerenciador()
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios();
            }
        }
        public ReducaoCapitalEmissorGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios(numeroSequencialDocumento);
            }
        }
        /// <summary>
        /// Uses only the document's NumeroSequencialDocumento. A null documento throws
        /// NullReferenceException inside the block, after the GerenciadorBD has been created, and
        /// that scope is still disposed.
        /// </summary>
        public ReducaoCapitalEmissorGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios(documento.NumeroSequencialDocumento);
            }
        }
        #endregion

        /// <summary>
        /// Takes only the action type. Anything else the business object uses for the new entry
        /// comes from its own state or data, not from this call.
        /// </summary>
        public void AdicionarNaListaCapitalSocialPorClasseAcoes(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AdicionarNaListaCapitalSocialPorClasseAcoes(tipoAcaoRealizada);
            }
        }

        public void AdicionarNaListaReducaoDoCapitalDoEmissor(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AdicionarNaListaReducaoDoCapitalDoEmissor(tipoAcaoRealizada);
            }
        }

        /// <summary>
        /// The class code is an int, the same type RetornarCodigoClasseAcaoPreferencial returns, so
        /// a value round-trips without narrowing.
        /// </summary>
        public void AtribuirCodigoClasseAcaoPreferencial(int codigoClasseAcaoPreferencial)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirCodigoClasseAcaoPreferencial(codigoClasseAcaoPreferencial);
            }
        }

        /// <summary>
        /// Dates already arrive as DateTime values, so this layer does no text parsing.
        /// </summary>
        public void AtribuirDataDeLiberacao(DateTime dataDeliberacao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirDataDeLiberacao(dataDeliberacao);
            }
        }

        public void AtribuirDataReducaoCapital(DateTime dataReducaoCapital)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirDataReducaoCapital(dataReducaoCapital);
            }
        }

        public void AtribuirDescricaoFormaRestituicao(string descricaoFormaRestituicao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirDescricaoFormaRestituicao(descricaoFormaRestituicao);
            }
        }

        /// <summary>
        /// The reduction history takes a long identifier, while the class history below takes an
        /// int. An identifier above 2147483647 can therefore be given here but not to the class
        /// variant.
        /// </summary>
        public void AtribuirHistoricoReducaoCapitalEmissor(long numeroIdentificacao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirHistoricoReducaoCapitalEmissor(numeroIdentificacao);
            }
        }

        public void AtribuirHistoricoReducaoCapitalEmissorClasse(int numeroIdentificacaoReducaoCapital)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirHistoricoReducaoCapitalEmissorClasse(numeroIdentificacaoReducaoCapital);
            }
        }

        public void AtribuirNumeroIdentificacao(long numeroIdentificacao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirNumeroIdentificacao(numeroIdentificacao);
            }
        }

        public void AtribuirNumeroIdentificacaoReducaoCapitalClasse(int numeroIdentificacaoReducaoCapital)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirNumeroIdentificacaoReducaoCapitalClasse(numeroIdentificacaoReducaoCapital);
            }
        }

        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        public void AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal percentualSubscricaoRelacaoCapitalAnterior)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirPercentualSubscricaoRelacaoCapitalAnterior(percentualSubscricaoRelacaoCapitalAnterior);
            }
        }

        public void AtribuirQuantidadeAcaoOrdinaria(decimal quantidadeAcaoOrdinaria)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirQuantidadeAcaoOrdinaria(quantidadeAcaoOrdinaria);
            }
        }

        public void AtribuirQuantidadeAcaoPorClasse(decimal quantidadeAcao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirQuantidadeAcaoPorClasse(quantidadeAcao);
            }
        }

        /// <summary>
        /// The validarComLista flag is forwarded untouched. The wrapper performs no validation for
        /// either value, so any check the flag selects happens in the business object.
        /// </summary>
        public void AtribuirQuantidadeAcaoPreferencial(decimal quantidadeAcaoPreferencial, bool validarComLista)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirQuantidadeAcaoPreferencial(quantidadeAcaoPreferencial, validarComLista);
            }
        }

        /// <summary>
        /// Quantities are decimals and are passed on unchecked, so this layer rejects neither
        /// fractional nor negative counts.
        /// </summary>
        public void AtribuirQuantidadeTotalAcao(decimal quantidadeTotalAcao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirQuantidadeTotalAcao(quantidadeTotalAcao);
            }
        }

        public void AtribuirRazaoParaReducao(string razaoParaReducao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirRazaoParaReducao(razaoParaReducao);
            }
        }

        /// <summary>
        /// Takes no arguments, so what gets marked for exclusion is decided by the business
        /// object's current state.
        /// </summary>
        public void AtribuirReducaoDoCapitalDoEmissorParaExclusao()
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirReducaoDoCapitalDoEmissorParaExclusao();
            }
        }

        public void AtribuirValorRestituidoPorAcao(decimal valorRestituidoPorAcao)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirValorRestituidoPorAcao(valorRestituidoPorAcao);
            }
        }

        public void AtribuirValorTotalReducaoCapital(decimal valorTotalReducaoCapital)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.AtribuirValorTotalReducaoCapital(valorTotalReducaoCapital);
            }
        }

        public void LimparHistoricoReducaoCapitalEmissor()
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.LimparHistoricoReducaoCapitalEmissor();
            }
        }

        public void LimparHistoricoReducaoCapitalEmissorClasse()
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.LimparHistoricoReducaoCapitalEmissorClasse();
            }
        }

        /// <summary>
        /// This overload names the document number explicitly; the parameterless overload below
        /// leaves that choice to the business object. In both, the list is built before the scope
        /// is disposed.
        /// </summary>
        public IList<HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.ListarDadosCompletosReducaoCapitalEmissor(numeroSequencialDocumento);
            }
        }

        public IList<HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.ListarDadosCompletosReducaoCapitalEmissor();
            }
        }

        /// <summary>
        /// The four arguments are passed on in the order they arrive. The two TipoDominio arguments
        /// share a type, so swapping tipoDominio and tipoDominioRecursivo still compiles but sends
        /// a different request.
        /// </summary>
        public IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.ListarDetalheDomino(versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            }
        }

        /// <summary>
        /// Unlike the readers in the judicial-process wrapper, each reader here creates and
        /// disposes its own GerenciadorBD on every call.
        /// </summary>
        public int RetornarCodigoClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarCodigoClasseAcaoPreferencial();
            }
        }

        public DateTime RetornarDataDeLiberacao()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarDataDeLiberacao();
            }
        }

        public DateTime RetornarDataReducaoCapital()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarDataReducaoCapital();
            }
        }

        public string RetornarDescricaoFormaRestituicao()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarDescricaoFormaRestituicao();
            }
        }

        /// <summary>
        /// The history object is returned as the business object supplies it; the wrapper makes no
        /// copy.
        /// </summary>
        public HistoricoReducaoCapitalEmissor RetornarHistoricoReducaoCapitalEmissor()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarHistoricoReducaoCapitalEmissor();
            }
        }

        public HistoricoReducaoCapitalEmissorClasse RetornarHistoricoReducaoCapitalEmissorClasse()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarHistoricoReducaoCapitalEmissorClasse();
            }
        }

        /// <summary>
        /// Returns nothing, so any problem it detects can only reach the caller as an exception
        /// passing through this wrapper. The GerenciadorBD is still disposed in that case.
        /// </summary>
        public void VerificarQuantidadeAcoesPreferenciais()
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.VerificarQuantidadeAcoesPreferenciais();
            }
        }

        public long RetornarNumeroIdentificacao()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarNumeroIdentificacao();
            }
        }

        /// <summary>
        /// The class identifier comes back as an int, matching the parameter of
        /// AtribuirNumeroIdentificacaoReducaoCapitalClasse.
        /// </summary>
        public int RetornarNumeroIdentificacaoReducaoCapitalClasse()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarNumeroIdentificacaoReducaoCapitalClasse();
            }
        }

        public decimal RetornarPercentualSubscricaoRelacaoCapitalAnterior()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarPercentualSubscricaoRelacaoCapitalAnterior();
            }
        }

        public decimal RetornarQuantidadeAcaoOrdinaria()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarQuantidadeAcaoOrdinaria();
            }
        }

        public decimal RetornarQuantidadeAcaoPorClasse()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarQuantidadeAcaoPorClasse();
            }
        }

        public decimal RetornarQuantidadeAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarQuantidadeAcaoPreferencial();
            }
        }

        public decimal RetornarQuantidadeTotalAcao()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarQuantidadeTotalAcao();
            }
        }

        public string RetornarRazaoParaReducao()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarRazaoParaReducao();
            }
        }

        public TipoAcaoRealizada RetornarTipoAcaoRealizada()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarTipoAcaoRealizada();
            }
        }

        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasse()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarTipoAcaoRealizadaClasse();
            }
        }

        public decimal RetornarValorRestituidoPorAcao()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarValorRestituidoPorAcao();
            }
        }

        public decimal RetornarValorTotalReducaoCapital()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.RetornarValorTotalReducaoCapital();
            }
        }

        /// <summary>
        /// TransactionScope with Required joins the caller's ambient transaction or starts its own.
        /// There is no try/catch, so an exception from the business save skips Complete and
        /// propagates unchanged.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
                {
                    _reducaoCapitalEmissorNegocios.Salvar();
                    // Complete only flags success. When this scope owns the transaction, the
                    // commit happens on disposal at the closing brace, before the GerenciadorBD is
                    // disposed. Without Complete, disposal rolls the transaction back.
                    ts.Complete();
                }
            }
        }

        /// <summary>
        /// The path is passed through unchanged; the wrapper does not open the file.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _reducaoCapitalEmissorNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is handed over as the same array, so the business import sees exactly
        /// the caller's extra arguments.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// The document number given here goes to the business import as is. It is not compared
        /// with the number the wrapper was constructed with.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The Validador list is returned as the business object builds it; nothing is added here.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _reducaoCapitalEmissorNegocios.VerificarErros();
            }
        }
    }
}
