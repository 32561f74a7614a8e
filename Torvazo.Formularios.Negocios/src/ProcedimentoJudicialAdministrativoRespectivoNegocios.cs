/*
 * Validates, holds and persists one judicial, administrative or arbitral procedure record, and
 * stores the set of such records that belongs to a document. The Atribuir methods parse and check
 * one field at a time on the entity held in _procedimentoResp, and each one sets HouveAlteracao
 * when the new value differs from the stored one, unless CarregamentoInicial is on. The Salvar,
 * Listar, Selecionar and XML methods each open a short-lived
 * ProcedimentoJudicialAdministrativoRespectivoDados built from Database and ASSINATURA and dispose
 * it afterwards. VerificarErros reloads the document's records and runs every record back through
 * the same Atribuir methods, turning each exception into a Validador entry.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Business layer for one procedure record. It keeps the entity being edited, a dirty flag and
    /// the control tags used to label validation errors, and the base class supplies Database and
    /// the XML import/export contract.
    /// </summary>
    [Serializable]
    public class ProcedimentoJudicialAdministrativoRespectivoNegocios : NegociosBase
    {
        #region Propriedades

        /// <summary>
        /// When true, the Atribuir methods skip change detection, so filling the form from stored
        /// data does not mark it as changed. Set it to false again before the user edits.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Passed to every data-access object this class creates, in each persistence method and in
        /// ExcluiNaoExistentes.
        /// </summary>
        private const string ASSINATURA = "2EAA8E6B-2396-4c33-BB52-55783CAE8CC9";
        /// <summary>
        /// Fixed file name that ExportarXml and ImportarXml append to a folder path, separated by a
        /// backslash.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ProcedimentoJudicialAdministrativoRespectivoNegocios.xml";
        /// <summary>
        /// Set by the Atribuir methods whenever a value differs from the stored one. Cleared only
        /// by the parameterless Salvar and the list Salvar, after they write to the database.
        /// </summary>
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Read-only outside the class. It is the caller's cue that there are unsaved edits.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Entity that the Atribuir and Retornar methods work on. CopiarEntidade and ImportarXml
        /// replace it, and VerificarErros overwrites its fields as it checks each stored record.
        /// </summary>
        private ProcedimentoJudicialAdministrativoRespectivo _procedimentoResp;
        /// <summary>
        /// Supplies the tag codes that VerificarErros stamps on each Validador so the UI can find
        /// the matching label. VerificarErros also rewrites these codes.
        /// </summary>
        private TagsControlesProcedimentoRespectivo _tagsControles;

        #endregion

        #region Construtores

        /// <summary>
        /// Starts with fresh tags and an empty entity already linked to the given document. This is
        /// the path that lets VerificarErros and ExportarXml read
        /// Documento.NumeroSequencialDocumento.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivoNegocios(Documento documento)
        {
            _tagsControles = new TagsControlesProcedimentoRespectivo();
            _procedimentoResp = new ProcedimentoJudicialAdministrativoRespectivo();
            _procedimentoResp.Documento = documento;
        }

        /// <summary>
        /// Leaves _procedimentoResp and _tagsControles null. CopiarEntidade or ImportarXml must
        /// assign the entity, and SetTags the tags, before any method that reads them runs.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivoNegocios()
        {

        }
        #endregion

        #region Métodos

        #region Métodos Manter

        /// <summary>
        ///   Adiciona o percentual da participação em
        ///   processo judicial, administrativo ou arbitral.
        /// </summary>
        /// <param name="percentual"> Percentual da participação em.
        /// processo judicial, administrativo ou arbitral.  </param>
        public void AtribuirPercentual(string percentual)
        {
            // Accepts a percentage as text and stores it as a decimal. The integer part must be
            // between 1 and 100 and the fraction at most 6 digits; any failure stores zero and
            // throws ValorInvalidoExcecao.
            string erro = string.Empty;
            decimal percInt = decimal.Zero;
            string[] perc = null;
            if (!_carregamentoInicial)
            {
                // The dirty check compares the raw input with the stored decimal's ToString before
                // the separator is normalised. So "12.5" differs from a stored "12,5" and counts
                // as a change.
                if (RetornarPercentualStr() != percentual)
                {
                    _houveAlteracao = true;
                }
            }
            if (string.IsNullOrEmpty(percentual))
            {
                erro = "CAMPO_OBRIGATORIO";
            }

            else
            {
                // Dots become commas, and then the default TryParse uses the current culture. A
                // failed parse leaves percInt at zero, which the next check rejects as invalid,
                // just like a real zero.
                percentual = percentual.Replace(".", ",");
                decimal.TryParse(percentual, out percInt);

                if (percInt == decimal.Zero)
                {
                    erro = "PERC_PL_JUDI_ADMI_REPE_INVALIDO";
                }

                else
                {
                    // The decimal is formatted back to text and split on ',' into integer and
                    // fraction parts. This separation works only where the current culture writes
                    // decimals with a comma. Example: "12.5" gives "12,5", so the integer part is
                    // 12 (accepted) and the fraction is "5" (1 digit, accepted), while "150" fails
                    // because 150 > 100.
                    perc = percInt.ToString().Split(',');
                    if (perc != null && perc.Length > 0)
                    {
                        int i1 = 0;
                        int.TryParse(perc[0], out i1);
                        // An integer part of 0 is rejected, so a value such as "0,5" is invalid
                        // even though it is not zero.
                        if (i1 == 0 || i1 > 100)
                        {
                            erro = "PERC_PL_JUDI_ADMI_REPE_INVALIDO";
                        }
                        else
                        {
                            if (perc.Length > 1)
                            {
                                if (perc[1].Length > 6)
                                {
                                    erro = "PERC_PL_JUDI_ADMI_REPE_INVALIDO";
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(erro))
            {
                // Zero is written before throwing, so after a failed call the entity never keeps
                // the previous percentage.
                _procedimentoResp.Percentual = decimal.Zero;
                throw new ValorInvalidoExcecao(erro);
            }

            _procedimentoResp.Percentual = percInt;
        }

        public void AtribuirDocumento(Documento doc)
        {
            // A null document is ignored, and the current link is kept.
            if (doc != null)
                _procedimentoResp.Documento = doc;
        }

        /// <summary>
        ///   Adiciona a descrição do motivo da inclusão do processo.
        /// </summary>
        /// <param name="descricaoMotivoProcesso"> Descrição do motivo da inclusão do processo. </param>
        public void AtribuirDescricaoMotivoProcesso(string descricaoMotivoProcesso)
        {
            // Trim runs first, so a null argument fails here before any check. A whitespace-only
            // description ends up empty and is rejected below.
            descricaoMotivoProcesso = descricaoMotivoProcesso.Trim();

            if (!_carregamentoInicial)
            {
                if (RetornarDescricaoMotivoProcesso() != descricaoMotivoProcesso)
                {
                    _houveAlteracao = true;
                }
            }
            // The trimmed text is stored before the empty check, so a failed call still leaves the
            // empty value in the entity.
            _procedimentoResp.DescricaoMotivoProcesso = descricaoMotivoProcesso;

            if (string.IsNullOrEmpty(descricaoMotivoProcesso))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        ///   Método para adicionar o código da espécie do processo.
        /// </summary>
        /// <param name="codEspecieProcesso"> Código da espécie do processo. </param>
        public void AtribuirCodEspecieProcesso(int codEspecieProcesso)
        {

            // Same pattern as the other code setters: detect a change, store, then validate. Zero
            // means no selection and throws CAMPO_OBRIGATORIO after the zero has been stored.
            if (!_carregamentoInicial)
            {
                if (RetornarCodEspecieProcesso() != codEspecieProcesso)
                {
                    _houveAlteracao = true;
                }
            }
            _procedimentoResp.CodEspecieProcesso = codEspecieProcesso;

            if (codEspecieProcesso == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        ///   Método para adicionar o código da parte no processo judicial.
        /// </summary>
        /// <param name="codTipoParteProcesso"> Código da parte no processo judicial.</param>
        public void AtribuirCodTipoParteProcesso(int codTipoParteProcesso)
        {
            // Zero means no party was selected. It is stored, then rejected with
            // CAMPO_OBRIGATORIO.
            if (!_carregamentoInicial)
            {
                if (RetornarCodTipoParteProcesso() != codTipoParteProcesso)
                {
                    _houveAlteracao = true;
                }
            }
            _procedimentoResp.CodTipoParteProcesso = codTipoParteProcesso;

            if (codTipoParteProcesso == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        ///   Método para adicionar o código do tipo do processo.
        /// </summary>
        /// <param name="codTipoProcesso"> Código do tipo do processo.</param>
        public void AtribuirCodTipoProcesso(int codTipoProcesso)
        {
            // Zero means no process type was selected. It is stored, then rejected with
            // CAMPO_OBRIGATORIO.
            if (!_carregamentoInicial)
            {
                if (RetornarCodTipoProcesso() != codTipoProcesso)
                {
                    _houveAlteracao = true;
                }
            }
            _procedimentoResp.CodTipoProcesso = codTipoProcesso;

            if (codTipoProcesso == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        ///   Método para adicionar o valor envolvido no processo.
        /// </summary>
        /// <param name="valorEnvolvido"> Valor envolvido no processo.</param>
        public void AtribuirValorEnvolvido(string valorEnvolvido)
        {
            // A required amount given as text. It must parse to a non-zero decimal whose integer
            // part is at most 16 characters; otherwise zero is stored and ValorInvalidoExcecao is
            // thrown.
            string erro = string.Empty;
            decimal valorInt = decimal.Zero;
            string[] perc = null;
            valorEnvolvido = valorEnvolvido.Trim();
            if (!_carregamentoInicial)
            {
                if (RetornarValorEnvolvidoStr() != valorEnvolvido)
                {
                    _houveAlteracao = true;
                }
            }
            if (string.IsNullOrEmpty(valorEnvolvido))
            {
                erro = "CAMPO_OBRIGATORIO";
            }

            else
            {
                // If a comma is present, dots are read as thousands separators and removed
                // ("1.234,56" gives "1234,56"). Otherwise the dot becomes the decimal comma
                // ("1234.56" gives "1234,56"). Either way the text reaches TryParse in
                // comma-decimal form.
                if (valorEnvolvido.IndexOf(",") >= 0)
                {
                    valorEnvolvido = valorEnvolvido.Replace(".", "");
                }
                else
                {
                    valorEnvolvido = valorEnvolvido.Replace(".", ",");
                }
                // An unparsable string leaves valorInt at zero and is reported as VALOR_INVALIDO,
                // the same as a real zero.
                decimal.TryParse(valorEnvolvido, out valorInt);

                if (valorInt == decimal.Zero)
                {
                    erro = "VALOR_INVALIDO";
                }

                else
                {
                    // The length check counts the characters before the comma in the decimal's
                    // ToString. For 1234.56 that is "1234", 4 characters; a 17-character integer
                    // part is rejected.
                    perc = valorInt.ToString().Split(',');
                    if (perc != null && perc.Length > 0)
                    {
                        if (perc[0].Length > 16)
                        {
                            erro = "VALOR_INVALIDO";
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(erro))
            {
                _procedimentoResp.ValorEnvolvido = decimal.Zero;
                throw new ValorInvalidoExcecao(erro);
            }
            _procedimentoResp.ValorEnvolvido = valorInt;

        }

        /// <summary>
        ///   Método para adicionar o valor provisionado do processo.
        /// </summary>
        /// <param name="valorProvisionado"> Valor provisionado do processo.</param>
        public void AtribuirValorProvisionado(string valorProvisionado)
        {
            // Optional amount with the same text normalisation as AtribuirValorEnvolvido. It never
            // throws ValorInvalidoExcecao: empty, unparsable or zero input stores zero, and an
            // integer part over 16 characters also falls back to zero.
            string erro = string.Empty;
            decimal valorInt = decimal.Zero;
            string[] perc = null;

            // Trim is still called on the input, so a null argument fails here even though the
            // field itself is optional.
            valorProvisionado = valorProvisionado.Trim();
            if (!_carregamentoInicial)
            {
                if (RetornarValorProvisionadoStr() != valorProvisionado)
                {
                    _houveAlteracao = true;
                }
            }
            if (!string.IsNullOrEmpty(valorProvisionado))
            {
                if (valorProvisionado.IndexOf(",") >= 0)
                {
                    valorProvisionado = valorProvisionado.Replace(".", "");
                }
                else
                {
                    valorProvisionado = valorProvisionado.Replace(".", ",");
                }
                decimal.TryParse(valorProvisionado, out valorInt);

                // Zero or unparsable input is allowed here. valorInt simply stays zero and is
                // stored as such.
                if (valorInt == decimal.Zero)
                {
                }

                else
                {
                    perc = valorInt.ToString().Split(',');
                    if (perc != null && perc.Length > 0)
                    {
                        if (perc[0].Length > 16)
                        {
                            erro = "VALOR_INVALIDO";
                        }
                    }
                }
            }
            // An integer part that is too long stores zero silently instead of raising an error.
            if (!string.IsNullOrEmpty(erro))
            {
                _procedimentoResp.ValorProvisionado = decimal.Zero;

            }
            else
            {
                _procedimentoResp.ValorProvisionado = valorInt;
            }
        }

        public decimal RetornarPercentual()
        {
            return _procedimentoResp.Percentual;
        }

        /// <summary>
        /// Text form of the stored percentage, which AtribuirPercentual uses for its change check.
        /// </summary>
        public String RetornarPercentualStr()
        {
            return _procedimentoResp.Percentual.ToString();
        }

        /// <summary>
        ///   Metodo para retornar a descrição do motivo da inclusão do processo.
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoMotivoProcesso()
        {
            return _procedimentoResp.DescricaoMotivoProcesso;
        }

        public int RetornarCodEspecieProcesso()
        {
            return _procedimentoResp.CodEspecieProcesso;
        }

        public int RetornarCodTipoParteProcesso()
        {
            return _procedimentoResp.CodTipoParteProcesso;
        }

        public int RetornarCodTipoProcesso()
        {
            return _procedimentoResp.CodTipoProcesso;
        }

        /// <summary>
        /// Text form used by AtribuirValorEnvolvido's change check. It is compared with the trimmed
        /// raw input.
        /// </summary>
        public String RetornarValorEnvolvidoStr()
        {
            return _procedimentoResp.ValorEnvolvido.ToString();
        }

        /// <summary>
        /// Text form used by AtribuirValorProvisionado's change check.
        /// </summary>
        public String RetornarValorProvisionadoStr()
        {
            return _procedimentoResp.ValorProvisionado.ToString();
        }

        public decimal RetornarValorEnvolvido()
        {
            return _procedimentoResp.ValorEnvolvido;
        }

        public decimal RetornarValorProvisionado()
        {
            return _procedimentoResp.ValorProvisionado;
        }

        #endregion

        #region Métodos Dominio

        /// <summary>
        ///   Setando tags de controle do formulário.
        /// </summary>
        /// <param name="tagsControles"> Tags de controles </param>
        public void SetTags(TagsControlesProcedimentoRespectivo tagsControles)
        {
            // Replaces the tag object. VerificarErros later writes its tag codes into this same
            // instance, so the caller sees them too.
            _tagsControles = tagsControles;
        }

        /// <summary>
        ///   Método para selecionar uma opção de domínio na versão atual do domínio.
        /// </summary>
        /// <param name="tipoDominio"> Tipo de domínio a ser listado. </param>
        /// <param name="codigoOpcaoDominio"> Código da opção de domínio. </param>
        /// <returns> </returns>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            // Looks up the domain version currently in force for Documento's sequential number and
            // this domain type, then selects the single option with the given code in that version
            // and the configured language.
            DominioNegocios dominioNegocio = new DominioNegocios();
            // RetornarDominioAtual's version number is converted to Int16 via its string form. A
            // version outside the Int16 range would make Convert.ToInt16 throw.
            Int16 versaoDominioRecursivo =
                Convert.ToInt16(
                    dominioNegocio.RetornarDominioAtual(Documento.NumeroSequencialDocumento,
                                                        (int)tipoDominio).
                        NumeroVersaoDominio.ToString());

            DetalheDominio listaDetalheDominio = dominioNegocio.Selecionar(Idioma.IdiomaConfigurado,
                                                                           versaoDominioRecursivo.ToString(),
                                                                           tipoDominio,
                                                                           codigoOpcaoDominio,
                                                                           string.Empty, string.Empty);

            return listaDetalheDominio;
        }

        /// <summary>
        ///   Metodo para selecionar um dominio pelo código da Opção do Dominio
        /// </summary>
        /// <param name="codigoMoeda"> Código da moeda </param>
        /// <returns> Descrição da Opção do Dominio </returns>
        public String SelecionarMoeda(int codigoMoeda)
        {
            // Returns an empty string when no domain option matches the code.
            string descricaoMoeda = string.Empty;

            // Currency codes are resolved against the current version of the MoedaFinanceira
            // domain.
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.MoedaFinanceira, codigoMoeda);

            if (detalheDominio != null)
            {
                descricaoMoeda = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricaoMoeda;
        }

        /// <summary>
        ///   Método responsável por listar o Domínio EspecieProcesso.
        /// </summary>                
        /// <returns> Condição da opção do domínio </returns>
        public IList<DetalheDominio> ListarEspecieProcesso()
        {
            // Recursive version 0, IndisponivelVersao as the recursive type and option 0 are
            // passed to the list overload. The overload still looks up the current version for the
            // main domain type itself.
            return ListarDominios((short)0, TipoDominio.ListarEspecieProcesso, TipoDominio.IndisponivelVersao, 0);
        }

        /// <summary>
        ///   Método responsável por listar o Domínio ParteProcessoJudicial.
        /// </summary>        
        /// <returns> Condição da opção do domínio </returns>
        public IList<DetalheDominio> ListarParteProcessoJudicial()
        {
            // Same call shape as ListarEspecieProcesso, applied to the ParteProcessoJudicial
            // domain.
            return ListarDominios((short)0, TipoDominio.ListarParteProcessoJudicial, TipoDominio.IndisponivelVersao, 0);
        }

        /// <summary>
        ///   Método responsável por listar o Domínio TipoProcessoJudicial.
        /// </summary>
        /// <returns> Condição da opção do domínio </returns>
        public IList<DetalheDominio> ListarTipoProcesso()
        {
            // Same call shape as ListarEspecieProcesso, applied to the TipoProcesso domain.
            return ListarDominios((short)0, TipoDominio.ListarTipoProcesso, TipoDominio.IndisponivelVersao, 0);
        }

        #endregion


        #region Métodos Persistência

        public void CopiarEntidade(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp)
        {
            // Replaces the held entity with a new instance built field by field from the argument.
            // Later Atribuir calls change the new instance, not the object passed in.
            _procedimentoResp =
                new ProcedimentoJudicialAdministrativoRespectivo(procedimentoResp.NumeroProcedimentoJudicial,
                                                                       procedimentoResp.DescricaoMotivoProcesso,
                                                                       procedimentoResp.Documento,
                                                                       procedimentoResp.CodEspecieProcesso,
                                                                       procedimentoResp.CodTipoParteProcesso,
                                                                       procedimentoResp.CodTipoProcesso,
                                                                       procedimentoResp.Percentual,
                                                                       procedimentoResp.ValorEnvolvido,
                                                                       procedimentoResp.ValorProvisionado);
        }

        /// <summary>
        /// Método para salvar um registro na base de dados.
        /// </summary>
        /// <param name="procedimentoResp">Procedimento judicial, administrativo ou arbitral</param>
        public void Salvar(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp)
        {
            // Inserts the given entity directly, with no lookup. Unlike the parameterless overload
            // it neither touches HouveAlteracao nor updates document pending status. The catch
            // only rethrows, keeping the original stack trace.
            try
            {
                using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    procedimentoRespDados.Salvar(procedimentoResp);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Salvar()
        {
            try
            {
                // Upsert of the held entity: a record with the same NumeroProcedimentoJudicial is
                // looked up first, then the entity is inserted if none exists or updated against
                // the stored copy.
                using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    var procedimentoRespAnterior = new ProcedimentoJudicialAdministrativoRespectivo();
                    procedimentoRespAnterior = procedimentoRespDados.Selecionar(_procedimentoResp.NumeroProcedimentoJudicial);
                    if (procedimentoRespAnterior == null)
                    {
                        procedimentoRespDados.Salvar(_procedimentoResp);
                    }
                    else
                    {
                        procedimentoRespDados.Atualizar(_procedimentoResp, procedimentoRespAnterior);
                    }
                    // After the write, the document's pending status is refreshed with (true,
                    // false), and the dirty flag is cleared. Neither step runs if the insert or
                    // update throws.
                    AtualizarPendenciaDocumento(true, false, _procedimentoResp.Documento.NumeroSequencialDocumento);
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Synchronises the document's stored records with the given list. Stored records missing
        /// from the list are deleted first; then entries numbered 0 are inserted and numbered
        /// entries are updated.
        /// </summary>
        public void Salvar(List<ProcedimentoJudicialAdministrativoRespectivo> lstProcedimentoResp, long numeroDocumento)
        {
            ProcedimentoJudicialAdministrativoRespectivo procedimentoAnterior = null;
            try
            {
                using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    // The deletion pass runs before the inserts, so records inserted in this call
                    // cannot be deleted by it. ExcluiNaoExistentes opens its own data-access
                    // object alongside this one.
                    ExcluiNaoExistentes(lstProcedimentoResp, numeroDocumento);
                    foreach (
                        ProcedimentoJudicialAdministrativoRespectivo procedimentoResp in lstProcedimentoResp
                        )
                    {
                        if (procedimentoResp.NumeroProcedimentoJudicial == 0)
                        {
                            procedimentoRespDados.Salvar(procedimentoResp);
                        }
                        else
                        {
                            procedimentoAnterior = procedimentoRespDados.Selecionar(procedimentoResp.NumeroProcedimentoJudicial);
                            // A non-zero number with no stored record is skipped: it is neither
                            // inserted nor reported.
                            if (procedimentoAnterior != null)
                            {
                                procedimentoRespDados.Atualizar(procedimentoResp, procedimentoAnterior);
                            }
                            // Reset so a lookup result is never carried over to the next entry.
                            procedimentoAnterior = null;
                        }
                    }

                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Updates a record against its previously stored state, passed in by the caller, without
        /// reading the database first.
        /// </summary>
        public void Atualizar(ProcedimentoJudicialAdministrativoRespectivo procedimentoResp,
                              ProcedimentoJudicialAdministrativoRespectivo procedimentoRespAnterior)
        {
            try
            {
                using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    procedimentoRespDados.Atualizar(procedimentoResp, procedimentoRespAnterior);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna um objeto de ProcedimentoJudicialAdministrativoRespectivo.
        /// </summary>
        /// <param name="numeroProc">Número do ProcedimentoJudicialAdministrativoRespectivo pesquisado.</param>
        /// <returns>Objeto da ProcedimentoJudicialAdministrativoRespectivo pesquisado.</returns>
        public ProcedimentoJudicialAdministrativoRespectivo Selecionar(int numeroProc)
        {
            try
            {
                using (var procedimentoRespDados =
                    new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    // Returns whatever the data layer returns for the number, inside the using
                    // block, so the data object is disposed after the value is produced.
                    return procedimentoRespDados.Selecionar(numeroProc);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Resolves a monetary-scale code to its description. Returns an empty string when the
        /// domain lookup finds nothing.
        /// </summary>
        public String SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {
            string descricaoEscalaMoeda = string.Empty;

            DetalheDominio detalheDominio = ListarDominios(TipoDominio.EscalaValorMoedaUnidadeEmpresa, codigoEscalaMoeda);

            if (detalheDominio != null)
            {
                descricaoEscalaMoeda = detalheDominio.DescricaoOpcaoDominio;
            }

            return descricaoEscalaMoeda;
        }

        /// <summary>
        /// Método que retorna uma lista de ProcedimentoJudicialAdministrativoRespectivo.
        /// </summary>
        /// <returns></returns>
        public IList<ProcedimentoJudicialAdministrativoRespectivo> Listar(long numeroDocumento)
        {
            try
            {
                using (
                    var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    // The result is cast to List in ExportarXml, VerificarErros and
                    // ExcluiNaoExistentes, so those callers depend on the data layer returning a
                    // List.
                    return procedimentoRespDados.Listar(numeroDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies every record of the old document to the new one. Each loaded record is re-pointed
        /// at the new document number and inserted, and the old document's records are left in
        /// place.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
            {
                var lstProcedimentoResp = new List<ProcedimentoJudicialAdministrativoRespectivo>();
                lstProcedimentoResp.AddRange(procedimentoRespDados.Listar(numeroSequencialDocumentoAntigo));
                foreach (ProcedimentoJudicialAdministrativoRespectivo procedimentoResp in lstProcedimentoResp)
                {
                    // This changes the Documento object carried by the loaded record itself, not a
                    // copy of it.
                    procedimentoResp.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    procedimentoRespDados.Salvar(procedimentoResp);
                }
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
                {
                    return procedimentoRespDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a folder, and the fixed file name is appended after a
            // backslash.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            // Exports the records of the document linked to the held entity. A null list writes no
            // file.
            var lstProcedimentoResp = (List<ProcedimentoJudicialAdministrativoRespectivo>)Listar(_procedimentoResp.Documento.NumeroSequencialDocumento);
            if (lstProcedimentoResp != null)
            {
                Serializador.SerializarXml(lstProcedimentoResp, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path without ".xml" is treated as a folder and gets the fixed file name appended;
            // a path with ".xml" is used as given.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            // The document number arrives as the first extra parameter and is parsed as an int
            // with Idioma.Cultura. A value beyond the int range, such as a long passed from
            // ImportarXmlQuadro, makes int.Parse throw.
            int numeroSequencialDocto = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            var lstProcedimentoRespXml = new List<ProcedimentoJudicialAdministrativoRespectivo>();
            try
            {
                lstProcedimentoRespXml = Serializador.DeserializarXml<List<ProcedimentoJudicialAdministrativoRespectivo>>(caminhoArquivo);
                if (lstProcedimentoRespXml != null)
                {
                    // Each deserialised record becomes the held entity in turn, gets a Documento
                    // if it has none, is re-pointed at the target document and is inserted. After
                    // the loop the entity holds the last imported record.
                    foreach (ProcedimentoJudicialAdministrativoRespectivo proc in lstProcedimentoRespXml)
                    {
                        _procedimentoResp = proc;
                        if (_procedimentoResp.Documento == null)
                        {
                            _procedimentoResp.Documento = new Documento();
                        }
                        _procedimentoResp.Documento.NumeroSequencialDocumento = numeroSequencialDocto;
                        Salvar(_procedimentoResp);
                    }
                }
                else
                {
                    // A null deserialisation result is reported as OBJETO_DESERIALIZADO_VAZIO
                    // rather than being treated as an empty import.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Always returns null when it succeeds.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Deletes every existing record of the document before importing, so the file replaces
            // the document's records instead of adding to them.
            using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
            {
                procedimentoRespDados.Excluir(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws, for any input.
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            // Builds a list of validation errors for all stored records of the held entity's
            // document. It returns one entry per failed field, plus one entry when no records
            // exist, and an empty list when everything passes.
            IList<Validador> listaValidacao = new List<Validador>();
            Validador validacaoErros = null;
            string codGrupo = string.Empty;
            var arvoreGrupoQuadroCampoSubCampoNegocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            var doc = new Documento();
            var docNegocio = new DocumentoNegocios();
            doc = docNegocio.Selecionar(_procedimentoResp.Documento.NumeroSequencialDocumento);
            // The group code of this form's block inside the document tree is looked up by
            // document number, document type and a fixed form name. Each field tag is then that
            // code followed by one digit.
            codGrupo =
                arvoreGrupoQuadroCampoSubCampoNegocio.SelecionarDadosGrupoQuadro(doc.NumeroSequencialDocumento,
                                                                            doc.CodigoTipoDocumento,
                                                                            "FormularioProcedimentoJudicialAdministrativoRepetitivo");
            _tagsControles.CodigoGrupoQuadroCampo = codGrupo;
            // Example: with group code "12", the species tag is "127", the involved-value tag is
            // "121" and the description tag is "126".
            _tagsControles.TagLblEspecieProcesso = codGrupo + "7";
            _tagsControles.TagLblParteNoProcessoJudicial = codGrupo + "8";
            _tagsControles.TagLblTipoProcesso = codGrupo + "5";
            _tagsControles.TagLblValorEnvolvido = codGrupo + "1";
            _tagsControles.TagLblValorProvisionado = codGrupo + "3";
            _tagsControles.TagLblDescricaoMotivo = codGrupo + "6";
            // Resolves error types for tags within this group and document. It is created once and
            // reused for every record below.
            var util = new GrupoQuadroCampoNegocios(_tagsControles.CodigoGrupoQuadroCampo, _procedimentoResp.Documento.NumeroSequencialDocumento);
            var listDescricaoMotivo = new List<ProcedimentoJudicialAdministrativoRespectivo>();
            listDescricaoMotivo = (List<ProcedimentoJudicialAdministrativoRespectivo>)Listar(_procedimentoResp.Documento.NumeroSequencialDocumento);
            // An empty record list is reported as a single mandatory-field error tagged with the
            // bare group code. The exception is thrown and caught immediately only so that its
            // message fills the Validador.
            if (listDescricaoMotivo.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = codGrupo;
                    validacaoErros.TipoExcecao =
                        util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
            }

            // Each record is checked field by field in separate try blocks, so one record can
            // yield up to six entries. As a side effect the held entity's fields are overwritten,
            // and HouveAlteracao may be set unless CarregamentoInicial is true.
            foreach (ProcedimentoJudicialAdministrativoRespectivo teste in listDescricaoMotivo)
            {
                #region Especie do Processo

                try
                {
                    AtribuirCodEspecieProcesso(teste.CodEspecieProcesso);
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = _tagsControles.TagLblEspecieProcesso;
                    // A zero code is classed as a missing mandatory field, and any other failure
                    // as out-of-pattern.
                    if (teste.CodEspecieProcesso == 0)
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    else
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.ForaPadraoNorrovio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
                #endregion

                #region Parte no processo
                try
                {
                    AtribuirCodTipoParteProcesso(teste.CodTipoParteProcesso);
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = _tagsControles.TagLblParteNoProcessoJudicial;
                    if (teste.CodTipoParteProcesso == 0)
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    else
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.ForaPadraoNorrovio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
                #endregion

                #region Tipo de processo
                try
                {
                    AtribuirCodTipoProcesso(teste.CodTipoProcesso);
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = _tagsControles.TagLblTipoProcesso;
                    if (teste.CodTipoProcesso == 0)
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    else
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.ForaPadraoNorrovio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
                #endregion

                #region Valor Envolvido
                try
                {
                    // The stored decimal is turned back into text so it goes through the same
                    // normalisation and range checks as user input.
                    AtribuirValorEnvolvido(teste.ValorEnvolvido.ToString());
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = _tagsControles.TagLblValorEnvolvido;
                    // A zero amount is classed as missing, while a non-zero amount that fails the
                    // length check is out-of-pattern.
                    if (teste.ValorEnvolvido == decimal.Zero)
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    else
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.ForaPadraoNorrovio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
                #endregion

                #region Valor Provisionado
                try
                {
                    // Same approach as the involved value, reusing the optional-value rules.
                    AtribuirValorProvisionado(teste.ValorProvisionado.ToString());
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = _tagsControles.TagLblValorProvisionado;
                    if (teste.ValorProvisionado == decimal.Zero)
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    else
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.ForaPadraoNorrovio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
                #endregion

                #region Descricao do motivo do processo
                try
                {
                    // The stored description is trimmed and checked again. Null or empty is
                    // classed as missing, and any other failure as out-of-pattern.
                    AtribuirDescricaoMotivoProcesso(teste.DescricaoMotivoProcesso);
                }
                catch (Exception ex)
                {
                    validacaoErros = new Validador();
                    validacaoErros.TagCampo = _tagsControles.TagLblDescricaoMotivo;
                    if (string.IsNullOrEmpty(teste.DescricaoMotivoProcesso))
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.CampoObrigatorio);
                    else
                        validacaoErros.TipoExcecao = util.RetornaExcecao(validacaoErros.TagCampo, TipoVerificacaoErro.ForaPadraoNorrovio);
                    validacaoErros.MensagemExcecao = ex.Message;
                    validacaoErros.OrigemExcecao = "ProcedimentoJudicialAdministrativoRespectivo";
                    listaValidacao.Add(validacaoErros);
                }
                #endregion
            }
            return listaValidacao;
        }

        /// <summary>
        /// Lists the options of a domain type in its current version for Documento's sequential
        /// number, together with the recursive version and type the caller passes. The returned
        /// IList is cast to List, so the domain layer must return a List.
        /// </summary>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo,
                                                   TipoDominio tipoDominio,
                                                   TipoDominio tipoDominioRecursivo,
                                                   short opcaoDominio)
        {
            DominioNegocios dominioNegocio = new DominioNegocios();
            Int16 versaoDominio =
                Convert.ToInt16(
                    dominioNegocio.RetornarDominioAtual(Documento.NumeroSequencialDocumento,
                                                        (int)tipoDominio).
                        NumeroVersaoDominio.ToString());
            IList<DetalheDominio> listaDetalheDominio = dominioNegocio.ListarDominios(Idioma.IdiomaConfigurado,
                                                                                      versaoDominio,
                                                                                      versaoDominioRecursivo,
                                                                                      tipoDominio,
                                                                                      tipoDominioRecursivo,
                                                                                      opcaoDominio);

            return (List<DetalheDominio>)listaDetalheDominio;
        }

  
        /// <summary>
        /// Deletes stored records of the document whose NumeroProcedimentoJudicial does not appear
        /// in the comparison list. Null entries on either side never count as a match.
        /// </summary>
        private void ExcluiNaoExistentes(List<ProcedimentoJudicialAdministrativoRespectivo> lstProcedimentoRespComparacao, long numeroDocumento)
        {
            List<ProcedimentoJudicialAdministrativoRespectivo> lstProcedimentoResp = null;
            bool encontrado = false;
            lstProcedimentoResp = new List<ProcedimentoJudicialAdministrativoRespectivo>();
            using (var procedimentoRespDados = new ProcedimentoJudicialAdministrativoRespectivoDados(Database, ASSINATURA))
            {
                lstProcedimentoResp = (List<ProcedimentoJudicialAdministrativoRespectivo>)procedimentoRespDados.Listar(numeroDocumento);
                // Linear search of the comparison list for each stored record, so the cost grows
                // with the product of the two list sizes.
                foreach (ProcedimentoJudicialAdministrativoRespectivo procedimentoResp in lstProcedimentoResp)
                {
                    foreach (ProcedimentoJudicialAdministrativoRespectivo procedimentoRespComp in lstProcedimentoRespComparacao)
                    {
                        if (procedimentoResp != null && procedimentoRespComp != null && procedimentoResp.NumeroProcedimentoJudicial == procedimentoRespComp.NumeroProcedimentoJudicial)
                        {
                            encontrado = true;
                            break;
                        }
                        if (encontrado)
                        {
                            break;
                        }
                    }
                    if (!encontrado)
                    {
                        // The delete is keyed by both the procedure number and the stored record's
                        // document number, so it needs each stored record to carry a Documento.
                        procedimentoRespDados.Excluir(procedimentoResp.NumeroProcedimentoJudicial, procedimentoResp.Documento.NumeroSequencialDocumento);
                    }
                    // Reset before the next stored record, so a match found for one record never
                    // protects another.
                    encontrado = false;
                }
            }
        }
        #endregion

        #endregion
    }
}
