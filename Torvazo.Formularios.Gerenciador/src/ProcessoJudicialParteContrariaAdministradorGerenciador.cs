/*
 * Forwards judicial-process form operations to one
 * ProcessoJudicialParteContrariaAdministradorNegocios object, which the constructor creates and
 * the wrapper keeps for its whole lifetime. Most forwarding methods wrap their call in a using
 * block over a new GerenciadorBD, so that object is disposed right after the call, even when the
 * call throws. The Retornar readers and the three bool properties reach the business object
 * directly, with no such block. Every call goes to the same business object, so any state it keeps
 * from one call is still there for the next call made through this wrapper. Only the parameterless
 * Salvar also opens a TransactionScope around its work.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Transactions;
namespace Torvazo.Formularios.Gerenciador 
{
    /// <summary>
    /// Implements the business interface by holding the business class and calling it, not by
    /// inheriting from it. Because of this, every interface member here must be written out as a
    /// forwarder, and any member added to the interface needs a matching one in this class before
    /// it compiles.
    /// </summary>
    public class ProcessoJudicialParteContrariaAdministradorGerenciador : NegociosBase, IProcessoJudicialParteContrariaAdministradorNegocios
    {
        #region Atributos
        /// <summary>
        /// The business object behind every call. Only the constructors assign it, and nothing
        /// reassigns it afterwards, so the wrapper and the business state it reaches live and die
        /// together.
        /// </summary>
        ProcessoJudicialParteContrariaAdministradorNegocios processoNegocios;
        #endregion

        #region Construtores
        /// <summary>
        /// Builds the business object with no document number, inside a GerenciadorBD scope.
        /// Anything the business constructor does therefore runs while that scope is open, and the
        /// scope is disposed before the new wrapper reaches the caller.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorGerenciador() 
        {
            using (new GerenciadorBD())
            {
                processoNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios();
            }
        }
        /// <summary>
        /// Hands the document number to the business constructor unchanged. The wrapper does no
        /// check of its own, so handling a zero or negative number is left to the business object.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorGerenciador(long numeroSequencialDocumento) 
        {
            using (new GerenciadorBD())
            {
                processoNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios(numeroSequencialDocumento);
            }
        }
        /// <summary>
        /// Reads only NumeroSequencialDocumento from the Documento, so this behaves like the long
        /// overload given the same number. The GerenciadorBD is created first, so a null documento
        /// throws NullReferenceException inside the block, and that scope is still disposed.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorGerenciador(Documento documento) 
        {
            using (new GerenciadorBD())
            {
                processoNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios(documento.NumeroSequencialDocumento);
            }
        }
        #endregion

        #region Transações
        /// <summary>
        /// Salva o processo judicial parte contraria administrador.
        /// </summary>
        public void Salvar()
        {
            // The business save runs inside a TransactionScope with Required. Required joins the
            // caller's ambient transaction if there is one and otherwise starts a new one. The
            // catch rethrows with a bare throw, which keeps the original stack trace, so callers
            // see the exception from the business save unchanged.
            try
            {
                using (new GerenciadorBD())
                {
                    // The scope is nested inside the GerenciadorBD block, so the scope is disposed
                    // first and the GerenciadorBD only afterwards. If processoNegocios.Salvar
                    // throws, Complete is skipped and disposal rolls back the transaction, or
                    // dooms the ambient transaction when the scope joined one.
                    using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
                    {
                        processoNegocios.Salvar();

                        // Complete only marks the scope as successful. The commit happens when the
                        // scope is disposed at the end of the block, and only when this scope
                        // created the transaction rather than joining the caller's.
                        ts.Complete();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// These three flags are read and written straight on the business object, with no
        /// GerenciadorBD. Setting one here is therefore the same as setting it on processoNegocios,
        /// and every later call on this wrapper sees the new value.
        /// </summary>
        public bool AlterarAntesFechar
        {
            get
            {
                return processoNegocios.AlterarAntesFechar;
            }
            set
            {
                processoNegocios.AlterarAntesFechar = value;
            }
        }
        public bool CarregamentoInicial
        {
            get
            {
                return processoNegocios.CarregamentoInicial;
            }
            set
            {
                processoNegocios.CarregamentoInicial = value;
            }
        }

        public bool HouveAlteracao
        {
            get
            {
                return processoNegocios.HouveAlteracao;
            }
            set
            {
                processoNegocios.HouveAlteracao = value;
            }
        }
        #endregion

        /// <summary>
        /// Takes no arguments, so what it changes is decided entirely by state the business object
        /// already holds from earlier calls.
        /// </summary>
        public void AlterarItemProcessoJudicial()
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AlterarItemProcessoJudicial();
            }
        }

        /// <summary>
        /// The code arrives as a long, but SelecionarChancePerda takes an int. A code read back
        /// through RetornarCodigoChancePerda must therefore be narrowed before that lookup, and a
        /// value above 2147483647 does not fit.
        /// </summary>
        public void AtribuirCodigoChancePerda(long codigoChancePerda)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirCodigoChancePerda(codigoChancePerda);
            }
        }

        public void AtribuirCodigoEspecieProcesso(long codigoEspecieProcesso)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirCodigoEspecieProcesso(codigoEspecieProcesso);
            }
        }

        public void AtribuirCodigoParteContrariaProcessoJudicial(long codigoParteContrariaProcessoJudicial)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirCodigoParteContrariaProcessoJudicial(codigoParteContrariaProcessoJudicial);
            }
        }

        public void AtribuirCodigoParteProcessoJudicial(long codigoParteProcessoJudicial)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirCodigoParteProcessoJudicial(codigoParteProcessoJudicial);
            }
        }

        public void AtribuirCodigoTipoProcesso(long codigoTipoProcesso)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirCodigoTipoProcesso(codigoTipoProcesso);
            }
        }

        /// <summary>
        /// The date is forwarded as an unparsed string, while RetornarDataInstauracaoProcesso
        /// returns a DateTime. Any conversion, and any failure on badly formed text, happens in the
        /// business object while this scope is open.
        /// </summary>
        public void AtribuirDataInstauracaoProcessoParteContraria(string dataInstauracaoProcessoParteContraria)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirDataInstauracaoProcessoParteContraria(dataInstauracaoProcessoParteContraria);
            }
        }

        public void AtribuirDescricaoAnaliseImpactoPerda(string descricaoAnaliseImpactoPerda)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirDescricaoAnaliseImpactoPerda(descricaoAnaliseImpactoPerda);
            }
        }

        public void AtribuirDescricaoPrincipalFato(string descricaoPrincipalFato)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirDescricaoPrincipalFato(descricaoPrincipalFato);
            }
        }

        public void AtribuirEntidadeLista()
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirEntidadeLista();
            }
        }

        /// <summary>
        /// The index is passed on as is. The wrapper does no range check, so a negative or
        /// too-large index is left to the business object.
        /// </summary>
        public void AtribuirIndexProcessoJudicial(int indexSelecionado)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirIndexProcessoJudicial(indexSelecionado);
            }
        }

        public void AtribuirNumeroIdentificacaoProcessoParteContraria(int numeroIdentificacaoProcessoParteContraria)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirNumeroIdentificacaoProcessoParteContraria(numeroIdentificacaoProcessoParteContraria);
            }
        }

        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirPrimeiroAcesso(primeiroAcesso);
            }
        }

        public void AtribuirTextoIdentificacaoJuizoInstancia(string textoIdentificacaoJuizoInstancia)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirTextoIdentificacaoJuizoInstancia(textoIdentificacaoJuizoInstancia);
            }
        }

        public void AtribuirTextoParteProcesso(string textoParteProcesso)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirTextoParteProcesso(textoParteProcesso);
            }
        }

        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirTipoAcaoRealizada(tipoAcaoRealizada);
            }
        }

        /// <summary>
        /// This value is a string, unlike the decimal taken by AtribuirValorProvisionado. The
        /// wrapper converts neither one.
        /// </summary>
        public void AtribuirValorBemDireitoEnvolvido(string valorBemDireitoEnvolvido)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirValorBemDireitoEnvolvido(valorBemDireitoEnvolvido);
            }
        }

        public void AtribuirValorProvisionado(decimal valorProvisionado)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.AtribuirValorProvisionado(valorProvisionado);
            }
        }

        /// <summary>
        /// The new entity and the previous one are forwarded in that order. Both have the same
        /// type, so swapping them at a call site still compiles but hands over the old values as
        /// the new ones.
        /// </summary>
        public void Atualizar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador, ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministradorAnterior)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.Atualizar(processoJudicialParteContrariaAdministrador, processoJudicialParteContrariaAdministradorAnterior);
            }
        }

        public void Excluir(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.Excluir(processoJudicialParteContrariaAdministrador);
            }
        }

        /// <summary>
        /// The list overload runs the whole list inside a single GerenciadorBD scope, rather than
        /// opening one scope per item as calling the single-entity overload in a loop would.
        /// </summary>
        public void Excluir(IList<ProcessoJudicialParteContrariaAdministrador> processosJudiciaisParteContrariaAdministradorExclusao)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.Excluir(processosJudiciaisParteContrariaAdministradorExclusao);
            }
        }

        public void ExcluirItemProcessoJudicial()
        {
            using (new GerenciadorBD())
            {
                processoNegocios.ExcluirItemProcessoJudicial();
            }
        }

        public void IncluirItem(int indice)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.IncluirItem(indice);
            }
        }

        /// <summary>
        /// The return value is produced inside the block, so the GerenciadorBD is disposed after
        /// the business call returns and before the caller receives the list.
        /// </summary>
        public IList<ProcessoJudicialParteContrariaAdministrador> Listar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.Listar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Each lookup listing opens its own scope. Filling several selection lists therefore
        /// creates and disposes as many GerenciadorBD objects.
        /// </summary>
        public IList<DetalheDominio> ListarChancesPerda()
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ListarChancesPerda();
            }
        }

        public IList<DetalheDominio> ListarEspeciesProcesso()
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ListarEspeciesProcesso();
            }
        }

        public IList<DetalheDominio> ListarPartesContrariaProcessoJudicial() 
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ListarPartesContrariaProcessoJudicial();
            }
        }

        public IList<DetalheDominio> ListarPartesProcessoJudicial() 
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ListarPartesProcessoJudicial();
            }
        }

        public IList<DetalheDominio> ListarTiposProcesso()
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ListarTiposProcesso();
            }
        }

        /// <summary>
        /// The Retornar readers skip the GerenciadorBD block and return exactly what the business
        /// object gives, with no work of their own.
        /// </summary>
        public long RetornarCodigoChancePerda()
        {
            return processoNegocios.RetornarCodigoChancePerda();
        }

        public long RetornarCodigoEspecieProcesso()
        {
            return processoNegocios.RetornarCodigoEspecieProcesso();
        }

        public long RetornarCodigoParteContrariaProcessoJudicial()
        {
            return processoNegocios.RetornarCodigoParteContrariaProcessoJudicial();
        }

        public long RetornarCodigoParteProcessoJudicial()
        {
            return processoNegocios.RetornarCodigoParteProcessoJudicial();
        }

        public long RetornarCodigoTipoProcesso()
        {
            return processoNegocios.RetornarCodigoTipoProcesso();
        }

        public DateTime RetornarDataInstauracaoProcesso()
        {
            return processoNegocios.RetornarDataInstauracaoProcesso();
        }

        public string RetornarDescricaoAnaliseImpactoPerda()
        {
            return processoNegocios.RetornarDescricaoAnaliseImpactoPerda();
        }

        public string RetornarDescricaoPrincipalFato()
        {
            return processoNegocios.RetornarDescricaoPrincipalFato();
        }

        /// <summary>
        /// Returns the entity as the business object supplies it; the wrapper makes no copy.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministrador RetornarEntidadePreenchida()
        {
            return processoNegocios.RetornarEntidadePreenchida();
        }

        public IList<ProcessoJudicialParteContrariaAdministrador> RetornarLista()
        {
            return processoNegocios.RetornarLista();
        }

        public int RetornarNumeroIdentificacaoProcessoParteContraria()
        {
            return processoNegocios.RetornarNumeroIdentificacaoProcessoParteContraria();
        }

        public long RetornarNumeroSequencialDocumento()
        {
            return processoNegocios.RetornarNumeroSequencialDocumento();
        }

        public string RetornarTextoIdentificacaoJuizoInstancia()
        {
            return processoNegocios.RetornarTextoIdentificacaoJuizoInstancia();
        }

        public string RetornarTextoParteProcesso()
        {
            return processoNegocios.RetornarTextoParteProcesso();
        }

        public string RetornarValorBemDireitoEnvolvido()
        {
            return processoNegocios.RetornarValorBemDireitoEnvolvido();
        }

        public decimal RetornarValorProvisionado()
        {
            return processoNegocios.RetornarValorProvisionado();
        }

        /// <summary>
        /// This overload uses only a GerenciadorBD scope, with no TransactionScope. Unlike the
        /// parameterless Salvar, any transaction around this save has to come from the caller.
        /// </summary>
        public void Salvar(ProcessoJudicialParteContrariaAdministrador processoJudicialParteContrariaAdministrador)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.Salvar(processoJudicialParteContrariaAdministrador);
            }
        }

        /// <summary>
        /// The document number is a long and the process identifier an int. The business object's
        /// result is returned unchanged.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministrador Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoProcessoParteContraria)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoProcessoParteContraria);
            }
        }

        /// <summary>
        /// Each of these lookups maps one int code to a string in its own scope. The wrapper
        /// neither caches the result nor checks the code.
        /// </summary>
        public string SelecionarChancePerda(int codigoChancePerda)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarChancePerda(codigoChancePerda);
            }
        }

        public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarEscalaMoeda(codigoEscalaMoeda);
            }
        }

        public string SelecionarEspecieProcesso(int codigoEspecieProcesso)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarEspecieProcesso(codigoEspecieProcesso);
            }
        }

        public string SelecionarMoeda(int codigoMoeda)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarMoeda(codigoMoeda);
            }
        }

        public string SelecionarParteContrariaProcessoJudicial(int codigoParteContrariaProcessoJudicial)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarParteContrariaProcessoJudicial(codigoParteContrariaProcessoJudicial);
            }
        }

        public string SelecionarParteProcessoJudicial(int codigoParteProcessoJudicial)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarParteProcessoJudicial(codigoParteProcessoJudicial);
            }
        }

        /// <summary>
        /// Unlike the other Selecionar methods, this one returns nothing. Its effect can only show
        /// through later calls on the same business object.
        /// </summary>
        public void SelecionarProcessoJudicial(int indice)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.SelecionarProcessoJudicial(indice);
            }
        }

        public string SelecionarTipoProcesso(int codigoTipoProcesso)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.SelecionarTipoProcesso(codigoTipoProcesso);
            }
        }

        /// <summary>
        /// Returns the business object's verdict for the given index; the wrapper adds no check of
        /// its own.
        /// </summary>
        public bool ValidaRegistro(int indice)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ValidaRegistro(indice);
            }
        }

        #region NegociosBase
        /// <summary>
        /// The path is passed through unchanged. The wrapper neither opens nor checks the file
        /// itself.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                processoNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// A params array passed to a params parameter is handed over as the same array. The
        /// business import therefore sees exactly the extra arguments the caller gave, including an
        /// empty set.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The list of Validador results is returned as the business object builds it, with no
        /// entries added or removed here.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return processoNegocios.VerificarErros();
            }
        }
        #endregion
    }
}
