/*
 * Holds one ProcedimentoJudicialAdministrativoRespectivoNegocios instance, created in a
 * constructor and kept for the object's lifetime, and forwards calls to it. Values given through
 * the Atribuir* methods therefore stay in that instance, where later Retornar*, Salvar() or
 * VerificarErros calls can read them. Lookups, listings, copying, tags and XML export each run
 * inside their own GerenciadorBD using block, which is disposed as the call returns. Saves, the
 * update and ImportarXml also open a TransactionScope inside that block and complete it only after
 * the business call has returned.
 */
using System;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Derives from GerenciadorBase; its ExportarXml, ImportarXml, ImportarXmlQuadro and
    /// VerificarErros overrides hand the work to the business object, as the other members do.
    /// </summary>
    public class ProcedimentoJudicialAdministrativoRespectivoGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Assigned only by the constructors, so each instance of this class works with a single
        /// business object for its whole life. Every forwarding member dereferences it.
        /// </summary>
        private ProcedimentoJudicialAdministrativoRespectivoNegocios _procedimentoRespNegocios;

        /// <summary>
        /// Read-only pass-through of the business object's flag. Unlike CarregamentoInicial it has
        /// no setter, so only the business layer changes it.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _procedimentoRespNegocios.HouveAlteracao; }
        }

        /// <summary>
        /// Both get and set go straight to the business object, so a value set here is what that
        /// object sees on its next call.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _procedimentoRespNegocios.CarregamentoInicial; }
            set { _procedimentoRespNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// The document is handed to the business object unchanged. The GerenciadorBD block is
        /// disposed as soon as construction ends, so it is not held open for later calls.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivoGerenciador(Documento documento)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._procedimentoRespNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios(documento);

            }

        }

        /// <summary>
        /// Builds the business object with no document; AtribuirDocumento can attach one
        /// afterwards.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivoGerenciador()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._procedimentoRespNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios();

            }

        }

        /// <summary>
        /// Passes the document to the existing business object rather than building a new one.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {

            this._procedimentoRespNegocios.AtribuirDocumento(doc);

        }

        /// <summary>
        /// The setters open no GerenciadorBD block and pass their values unchanged. The amounts and
        /// the percentage arrive as strings but can be read back as decimals through the Retornar*
        /// methods, so converting them is left to the business object.
        /// </summary>
        public void AtribuirDescricaoMotivoProcesso(string descricaoMotivoProcesso)
        {

            this._procedimentoRespNegocios.AtribuirDescricaoMotivoProcesso(descricaoMotivoProcesso);

        }

        public void AtribuirCodEspecieProcesso(int codEspecieProcesso)
        {

            this._procedimentoRespNegocios.AtribuirCodEspecieProcesso(codEspecieProcesso);

        }

        public void AtribuirCodTipoParteProcesso(int codTipoParteProcesso)
        {

            this._procedimentoRespNegocios.AtribuirCodTipoParteProcesso(codTipoParteProcesso);

        }

        public void AtribuirCodTipoProcesso(int codTipoProcesso)
        {

            this._procedimentoRespNegocios.AtribuirCodTipoProcesso(codTipoProcesso);

        }

        public void AtribuirValorEnvolvido(string valorEnvolvido)
        {

            this._procedimentoRespNegocios.AtribuirValorEnvolvido(valorEnvolvido);

        }

        public void AtribuirValorProvisionado(string valorProvisionado)
        {

            this._procedimentoRespNegocios.AtribuirValorProvisionado(valorProvisionado);

        }

        public void AtribuirPercentual(string percentual)
        {

            this._procedimentoRespNegocios.AtribuirPercentual(percentual);

        }

        /// <summary>
        /// Gives the percentage as a decimal; RetornarPercentualStr gives the text form from the
        /// same business object.
        /// </summary>
        public decimal RetornarPercentual()
        {

            return this._procedimentoRespNegocios.RetornarPercentual();

        }

        public string RetornarPercentualStr()
        {

            return this._procedimentoRespNegocios.RetornarPercentualStr();

        }

        public string RetornarDescricaoMotivoProcesso()
        {

            return this._procedimentoRespNegocios.RetornarDescricaoMotivoProcesso();

        }

        public int RetornarCodEspecieProcesso()
        {

            return this._procedimentoRespNegocios.RetornarCodEspecieProcesso();

        }

        public int RetornarCodTipoParteProcesso()
        {

            return this._procedimentoRespNegocios.RetornarCodTipoParteProcesso();

        }

        public int RetornarCodTipoProcesso()
        {

            return this._procedimentoRespNegocios.RetornarCodTipoProcesso();

        }

        /// <summary>
        /// The Str variants return the amounts as text, while RetornarValorEnvolvido and
        /// RetornarValorProvisionado return decimals.
        /// </summary>
        public string RetornarValorEnvolvidoStr()
        {

            return this._procedimentoRespNegocios.RetornarValorEnvolvidoStr();

        }

        public string RetornarValorProvisionadoStr()
        {

            return this._procedimentoRespNegocios.RetornarValorProvisionadoStr();

        }

        public decimal RetornarValorEnvolvido()
        {

            return this._procedimentoRespNegocios.RetornarValorEnvolvido();

        }

        public decimal RetornarValorProvisionado()
        {

            return this._procedimentoRespNegocios.RetornarValorProvisionado();

        }

        /// <summary>
        /// Hands the control tag set to the business object inside a GerenciadorBD block.
        /// </summary>
        public void SetTags(TagsControlesProcedimentoRespectivo tagsControles)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._procedimentoRespNegocios.SetTags(tagsControles);

            }

        }

        /// <summary>
        /// Maps a currency code to its text. The string is returned after the GerenciadorBD block
        /// is disposed.
        /// </summary>
        public string SelecionarMoeda(int codigoMoeda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.SelecionarMoeda(codigoMoeda);

            }

        }

        /// <summary>
        /// The list reaches the caller only after the GerenciadorBD block has been disposed;
        /// ListarParteProcessoJudicial and ListarTipoProcesso behave the same way.
        /// </summary>
        public System.Collections.Generic.IList<DetalheDominio> ListarEspecieProcesso()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.ListarEspecieProcesso();

            }

        }

        public System.Collections.Generic.IList<DetalheDominio> ListarParteProcessoJudicial()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.ListarParteProcessoJudicial();

            }

        }

        public System.Collections.Generic.IList<DetalheDominio> ListarTipoProcesso()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.ListarTipoProcesso();

            }

        }

        /// <summary>
        /// Passes the entity to the business object's CopiarEntidade; what gets copied, and in
        /// which direction, is decided there.
        /// </summary>
        public void CopiarEntidade(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._procedimentoRespNegocios.CopiarEntidade(procedimentoResp);

            }

        }

        /// <summary>
        /// TransactionScopeOption.Required joins a transaction already active on the thread or
        /// starts a new one. Complete runs only if Salvar returns; if an exception skips it,
        /// disposing the scope rolls back an outermost transaction before the catch rethrows with
        /// the stack intact.
        /// </summary>
        public void Salvar(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp)
        {

            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        this._procedimentoRespNegocios.Salvar(procedimentoResp);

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
        /// Uses the same transaction pattern as the entity overload, but takes no argument, so what
        /// gets saved comes from state the business object already holds.
        /// </summary>
        public void Salvar()
        {

            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        this._procedimentoRespNegocios.Salvar();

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
        /// The whole list for the document number is saved inside one scope, so its writes share a
        /// single transaction.
        /// </summary>
        public void Salvar(System.Collections.Generic.List<ProcedimentoJudicialAdministrativoRespectivo> lstProcedimentoResp, long numeroDocumento)
        {

            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        this._procedimentoRespNegocios.Salvar(lstProcedimentoResp, numeroDocumento);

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
        /// Passes the new entity and the previous one together, using the same Required-scope
        /// pattern as Salvar.
        /// </summary>
        public void Atualizar(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp, ProcedimentoJudicialAdministrativoRespectivo procedimentoRespAnterior)
        {

            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        this._procedimentoRespNegocios.Atualizar(procedimentoResp, procedimentoRespAnterior);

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
        /// Reads run without a TransactionScope, inside the GerenciadorBD block only.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivo Selecionar(int numeroProcedimentoResp)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.Selecionar(numeroProcedimentoResp);

            }

        }

        public System.Collections.Generic.IList<ProcedimentoJudicialAdministrativoRespectivo> Listar(long numeroDocumento)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.Listar(numeroDocumento);

            }

        }

        public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.SelecionarEscalaMoeda(codigoEscalaMoeda);

            }

        }

        /// <summary>
        /// Export opens only a GerenciadorBD block and no transaction scope, unlike ImportarXml.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                this._procedimentoRespNegocios.ExportarXml(caminhoArquivo);

            }

        }

        /// <summary>
        /// The transaction scope is completed once the import returns, so its writes are
        /// committed together; if the import throws, they are rolled back.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {

            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {

                        object resultado = this._procedimentoRespNegocios.ImportarXml(caminhoArquivo, parametros);
                        scope.Complete();
                        // Returning from inside both using blocks disposes the scope first and
                        // then the GerenciadorBD, before the caller receives resultado.
                        return resultado;
                    }
                }

            }
            catch (Exception)
            {

                throw;

            }

        }

        /// <summary>
        /// Unlike ImportarXml, this import opens no TransactionScope, only a GerenciadorBD block.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);

            }

        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The business object's error list is returned once the GerenciadorBD block is disposed.
        /// </summary>
        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {

                return this._procedimentoRespNegocios.VerificarErros();

            }

        }

    }
}
