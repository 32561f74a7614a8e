/*
 * Forwards calls for judicial process records to one ProcessoJudicialNegocios instance, created in
 * a constructor and kept for the object's lifetime. Values and indexes set through the Atribuir*,
 * IncluirItem and SelecionarProcessoJudicial calls therefore stay in that instance for later
 * Retornar*, Salvar() or VerificarErros calls. Setters, lookups, listings, item operations, export
 * and the imports each run inside their own GerenciadorBD using block, which is disposed when the
 * call returns. The Retornar* getters and the three properties skip that block. Only the
 * parameterless Salvar also opens a TransactionScope, which it completes after the business save
 * returns.
 */
using System;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Subclass of GerenciadorBase; its ExportarXml, ImportarXml, ImportarXmlQuadro and
    /// VerificarErros overrides delegate to the business object.
    /// </summary>
    public class ProcessoJudicialGerenciador : GerenciadorBase
    {

        #region Atributos

        /// <summary>
        /// Assigned only in the constructors, so each of the four builds a fresh business object
        /// and nothing later replaces it.
        /// </summary>
        private ProcessoJudicialNegocios _processoJudicialNegocios;

        #endregion

        #region Construtores

        /// <summary>
        /// Writable here, unlike
        /// ProcedimentoJudicialAdministrativoRespectivoGerenciador.HouveAlteracao. The value lives
        /// in the business object, so a caller can clear it and the business layer sees the change.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _processoJudicialNegocios.HouveAlteracao; }
            set { _processoJudicialNegocios.HouveAlteracao = value; }

        }

        /// <summary>
        /// Pure pass-through to the business object's flag; nothing else in this class reads or
        /// writes it.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _processoJudicialNegocios.CarregamentoInicial; }
            set { _processoJudicialNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Also stored only in the business object; this class just relays get and set.
        /// </summary>
        public bool AlterarAntesFechar
        {
            get { return _processoJudicialNegocios.AlterarAntesFechar; }
            set { _processoJudicialNegocios.AlterarAntesFechar = value; }

        }

        /// <summary>
        /// Builds the business object with no document number; AtribuirNumeroSequencialDocumento
        /// can set one later.
        /// </summary>
        public ProcessoJudicialGerenciador()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios = new ProcessoJudicialNegocios();

            }

        }

        /// <summary>
        /// Passes only the document's sequential number to the business object.
        /// </summary>
        public ProcessoJudicialGerenciador(long numeroSequencialDocumento)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios = new ProcessoJudicialNegocios(numeroSequencialDocumento);

            }

        }

        /// <summary>
        /// Also passes the procedure identification number, the same pair of values that Selecionar
        /// accepts.
        /// </summary>
        public ProcessoJudicialGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoProcedimentoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios = new ProcessoJudicialNegocios(numeroSequencialDocumento,
                                                                              numeroIdentificacaoProcedimentoJudicial);

            }

        }

        /// <summary>
        /// Reads NumeroSequencialDocumento from the document and passes only that number. A null
        /// document therefore throws NullReferenceException before the business object is built,
        /// and nothing else on the document reaches it.
        /// </summary>
        public ProcessoJudicialGerenciador(Documento documento)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios = new ProcessoJudicialNegocios(documento.NumeroSequencialDocumento);

            }

        }

        #endregion

        #region Métodos

        /// <summary>
        /// Opens a Required TransactionScope inside the GerenciadorBD block, which joins a
        /// transaction already active on the thread or starts one. Complete runs only if the
        /// business save returns. An exception leaves the scope uncompleted, so its disposal rolls
        /// back an outermost transaction before the catch rethrows with the original stack.
        /// </summary>
        public void Salvar()
        {

            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        this._processoJudicialNegocios.Salvar();

                        scope.Complete();

                    }
                }

            }
            catch (Exception)
            {

                throw;

            }

        }

        /// <summary>
        /// Unlike the parameterless Salvar, this overload opens no TransactionScope; its writes
        /// join a transaction only if the caller already has an ambient one.
        /// </summary>
        public void Salvar(ProcessoJudicial processoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.Salvar(processoJudicial);
            }
        }

        /// <summary>
        /// Deletes through the business object with no TransactionScope of its own, like the entity
        /// Salvar overload.
        /// </summary>
        public void Excluir(ProcessoJudicial processoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.Excluir(processoJudicial);

            }

        }

        /// <summary>
        /// Passes the edited entity and its previous state together; this also runs without its own
        /// TransactionScope.
        /// </summary>
        public void Atualizar(ProcessoJudicial processoJudicial, ProcessoJudicial processoJudicialAnterior)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.Atualizar(processoJudicial, processoJudicialAnterior);

            }

        }

        /// <summary>
        /// Both numbers are handed on unchanged, and the entity comes back after the GerenciadorBD
        /// block is disposed.
        /// </summary>
        public ProcessoJudicial Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoProcedimentoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.Selecionar(numeroSequencialDocumento,
                                                                    numeroIdentificacaoProcedimentoJudicial);

            }

        }

        /// <summary>
        /// Lists the records for one document number; the list is returned after the GerenciadorBD
        /// block closes.
        /// </summary>
        public System.Collections.Generic.IList<ProcessoJudicial> Listar(long numeroSequencialDocumento)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.Listar(numeroSequencialDocumento);

            }

        }

        /// <summary>
        /// Each Selecionar* lookup maps one int code to its text through the business object,
        /// inside its own short-lived GerenciadorBD block.
        /// </summary>
        public string SelecionarMoeda(int codigoMoeda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.SelecionarMoeda(codigoMoeda);

            }

        }

        public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.SelecionarEscalaMoeda(codigoEscalaMoeda);

            }

        }

        public string SelecionarChancePerda(int codigoChancePerda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.SelecionarChancePerda(codigoChancePerda);

            }

        }

        /// <summary>
        /// Returns DetalheDominio entries for a choice field. ListarEspeciesProcesso,
        /// ListarPartesProcessoJudicial and ListarTiposProcesso follow the same pattern.
        /// </summary>
        public System.Collections.Generic.IList<DetalheDominio> ListarChancesPerda()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.ListarChancesPerda();

            }

        }

        public string SelecionarEspecieProcesso(int codigoEspecieProcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.SelecionarEspecieProcesso(codigoEspecieProcesso);

            }

        }

        public System.Collections.Generic.IList<DetalheDominio> ListarEspeciesProcesso()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.ListarEspeciesProcesso();

            }

        }

        public string SelecionarParteProcessoJudicial(int codigoParteProcessoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.SelecionarParteProcessoJudicial(codigoParteProcessoJudicial);

            }

        }

        public System.Collections.Generic.IList<DetalheDominio> ListarPartesProcessoJudicial()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.ListarPartesProcessoJudicial();

            }

        }

        public string SelecionarTipoProcesso(int codigoTipoProcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.SelecionarTipoProcesso(codigoTipoProcesso);

            }

        }

        /// <summary>
        /// Asks the business object whether the record at the given index passes its check; how the
        /// index maps to a record is decided there.
        /// </summary>
        public bool ValidaRegistro(int indice)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._processoJudicialNegocios.ValidaRegistro(indice);
            }

        }

        public System.Collections.Generic.IList<DetalheDominio> ListarTiposProcesso()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.ListarTiposProcesso();

            }

        }

        /// <summary>
        /// Takes no argument, so which item it removes comes from state the business object already
        /// holds.
        /// </summary>
        public void ExcluirItemProcessoJudicial()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.ExcluirItemProcessoJudicial();

            }

        }

        /// <summary>
        /// Also takes no argument and relies on the business object's stored state to know which
        /// item to change.
        /// </summary>
        public void AlterarItemProcessoJudicial()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AlterarItemProcessoJudicial();

            }

        }

        /// <summary>
        /// Unlike the getters, each setter in this class opens a GerenciadorBD block around the
        /// forwarded call.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);

            }

        }

        public void AtribuirNumeroIdentificacaoProcedimentoJudicial(int numeroIdentificacaoProcedimentoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirNumeroIdentificacaoProcedimentoJudicial(numeroIdentificacaoProcedimentoJudicial);

            }

        }

        /// <summary>
        /// The three code setters take long, while the matching Selecionar* lookups take int.
        /// </summary>
        public void AtribuirCodigoEspecieProcesso(long codigoEspecieProcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirCodigoEspecieProcesso(codigoEspecieProcesso);

            }

        }

        public void AtribuirCodigoParteProcessoJudicial(long codigoParteProcessoJudicial)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirCodigoParteProcessoJudicial(codigoParteProcessoJudicial);

            }

        }

        public void AtribuirCodigoTipoProcesso(long codigoTipoProcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirCodigoTipoProcesso(codigoTipoProcesso);

            }

        }

        public void AtribuirTextoIdentificacaoJuizoInstancia(string textoIdentificacaoJuizoInstancia)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirTextoIdentificacaoJuizoInstancia(textoIdentificacaoJuizoInstancia);

            }

        }

        /// <summary>
        /// The date arrives as a string, yet RetornaDataInstauracaoProcesso returns a DateTime, so
        /// converting the text is left to the business object.
        /// </summary>
        public void AtribuirDataInstauracaoProcesso(string dataInstauracaoProcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirDataInstauracaoProcesso(dataInstauracaoProcesso);

            }

        }

        public void AtribuirTextoParteProcesso(string textoParteProcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirTextoParteProcesso(textoParteProcesso);
            }
        }

        public void AtribuirValorBemDireitoEnvolvido(string valorBemDireitoEnvolvido)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirValorBemDireitoEnvolvido(valorBemDireitoEnvolvido);

            }

        }

        public void AtribuirDescricaoPrincipalFato(string descricaoPrincipalFato)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._processoJudicialNegocios.AtribuirDescricaoPrincipalFato(descricaoPrincipalFato);
            }

        }

        public void AtribuirCodigoChancePerda(long codigoChancePerda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirCodigoChancePerda(codigoChancePerda);
            }

        }

        public void AtribuirDescricaoAnaliseImpactoPerda(string descricaoAnaliseImpactoPerda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirDescricaoAnaliseImpactoPerda(descricaoAnaliseImpactoPerda);

            }

        }

        /// <summary>
        /// Takes a decimal, unlike the string amount passed to AtribuirValorBemDireitoEnvolvido;
        /// RetornarValorProvisionado also returns a decimal.
        /// </summary>
        public void AtribuirValorProvisionado(decimal valorProvisionado)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirValorProvisionado(valorProvisionado);

            }

        }

        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirTipoAcaoRealizada(tipoAcaoRealizada);

            }

        }

        /// <summary>
        /// Takes no argument, so it works only with values already set on the business object.
        /// </summary>
        public void AtribuirEntidadeLista()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirEntidadeLista();

            }

        }

        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirPrimeiroAcesso(primeiroAcesso);

            }

        }

        /// <summary>
        /// Stores the chosen index on the business object, whereas IncluirItem,
        /// SelecionarProcessoJudicial and ValidaRegistro take their index as a parameter.
        /// </summary>
        public void AtribuirIndexProcessoJudicial(int indexSelecionado)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.AtribuirIndexProcessoJudicial(indexSelecionado);

            }

        }

        /// <summary>
        /// The index is passed as given; this class does no range check against the list.
        /// </summary>
        public void IncluirItem(int indice)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.IncluirItem(indice);

            }

        }

        public void SelecionarProcessoJudicial(int indice)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.SelecionarProcessoJudicial(indice);

            }

        }

        /// <summary>
        /// The getters read straight from the business object without a GerenciadorBD block, so
        /// they reflect whatever the setters and selections stored.
        /// </summary>
        public long RetornarNumeroSequencialDocumento()
        {

            return this._processoJudicialNegocios.RetornarNumeroSequencialDocumento();

        }

        public int RetornarNumeroIdentificacaoProcedimentoJudicial()
        {

            return this._processoJudicialNegocios.RetornarNumeroIdentificacaoProcedimentoJudicial();

        }

        public long RetornarCodigoEspecieProcesso()
        {

            return this._processoJudicialNegocios.RetornarCodigoEspecieProcesso();

        }

        public long RetornarCodigoParteProcessoJudicial()
        {

            return this._processoJudicialNegocios.RetornarCodigoParteProcessoJudicial();

        }

        public long RetornarCodigoTipoProcesso()
        {

            return this._processoJudicialNegocios.RetornarCodigoTipoProcesso();

        }

        public string RetornarTextoIdentificacaoJuizoInstancia()
        {

            return this._processoJudicialNegocios.RetornarTextoIdentificacaoJuizoInstancia();

        }

        /// <summary>
        /// Named RetornaDataInstauracaoProcesso here but forwards to
        /// RetornarDataInstauracaoProcesso, so callers must use this spelling.
        /// </summary>
        public DateTime RetornaDataInstauracaoProcesso()
        {

            return this._processoJudicialNegocios.RetornarDataInstauracaoProcesso();

        }

        public string RetornarTextoParteProcesso()
        {

            return this._processoJudicialNegocios.RetornarTextoParteProcesso();

        }

        /// <summary>
        /// Returned as a string, matching the input type of AtribuirValorBemDireitoEnvolvido.
        /// </summary>
        public string RetornarValorBemDireitoEnvolvido()
        {

            return this._processoJudicialNegocios.RetornarValorBemDireitoEnvolvido();

        }

        public string RetornarDescricaoPrincipalFato()
        {

            return this._processoJudicialNegocios.RetornarDescricaoPrincipalFato();

        }

        public long RetornarCodigoChancePerda()
        {

            return this._processoJudicialNegocios.RetornarCodigoChancePerda();

        }

        public string RetornarDescricaoAnaliseImpactoPerda()
        {

            return this._processoJudicialNegocios.RetornarDescricaoAnaliseImpactoPerda();

        }

        public decimal RetornarValorProvisionado()
        {

            return this._processoJudicialNegocios.RetornarValorProvisionado();

        }

        /// <summary>
        /// Returns the list the business object exposes, without opening a GerenciadorBD block.
        /// </summary>
        public System.Collections.Generic.IList<ProcessoJudicial> RetornarLista()
        {

            return this._processoJudicialNegocios.RetornarLista();

        }

        /// <summary>
        /// Forwarded without a GerenciadorBD block, like the other getters.
        /// </summary>
        public ProcessoJudicial RetornarEntidadePreenchida()
        {

            return this._processoJudicialNegocios.RetornarEntidadePreenchida();

        }

        /// <summary>
        /// Export opens only a GerenciadorBD block and no transaction scope.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._processoJudicialNegocios.ExportarXml(caminhoArquivo);

            }

        }

        /// <summary>
        /// This import runs without a TransactionScope, unlike ImportarXml in
        /// ProcedimentoJudicialAdministrativoRespectivoGerenciador. The result is returned after
        /// the GerenciadorBD block is disposed.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.ImportarXml(caminhoArquivo, parametros);
            }

        }

        /// <summary>
        /// Takes the document number as a long and returns the business object's result unchanged.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);

            }

        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's Validador list once the GerenciadorBD block closes.
        /// </summary>
        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._processoJudicialNegocios.VerificarErros();

            }

        }

        #endregion

    }

}
