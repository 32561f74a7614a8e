/*
 * Collects validation results for one document from many section-level business objects into a
 * dictionary keyed by a display label, then stores on the document whether it still has pending
 * errors. The constructor fixes the document sequence number. ErrosEncontrados first asks
 * DocumentoNegocios for the document-level errors and the document type, then picks which section
 * validators to run based on that type, and finally hands the whole dictionary to
 * AtualizarPendenciaDocumento. Each section object is created for the same document, queried once
 * and disposed right away. The pending flags depend on whether any Validador is of type Erro, and
 * are forced on for two participant types.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Database, used when the flags are saved, is not declared here and so comes from
    /// NegociosBase.
    /// </summary>
    public class VerificarErrosNegocios : NegociosBase
    {
        /// <summary>
        /// Handed to the DocumentoDados constructor together with Database; nothing else in this
        /// class reads it.
        /// </summary>
        private const string ASSINATURA = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Sequence number of the document being checked. Only the constructor assigns it, so one
        /// instance always checks the same single document.
        /// </summary>
        private Int64 _numeroSequencialDocumento;

        public VerificarErrosNegocios(Int64 numeroSequencialDocumento) {
            // Zero and negatives are rejected before anything is queried; for example, 0 throws
            // with the message key NENHUM_DOCUMENTO_SELECIONADO. Any positive number is accepted
            // here without checking that such a document exists.
            if (numeroSequencialDocumento < 1) {
                throw new ValorInvalidoExcecao("NENHUM_DOCUMENTO_SELECIONADO");
            }
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Returns one entry per checked section, each holding that section's Validador list. The
        /// Documento entry is always present. Further entries depend on the document type, and a
        /// type other than the two handled below leaves only that one entry. Dictionary.Add throws
        /// ArgumentException on a repeated key, so every label added in this method must stay
        /// unique. The pending flags are saved as a side effect before the dictionary is returned.
        /// </summary>
        public Dictionary<string, IList<Validador>> ErrosEncontrados() {
            Dictionary<string, IList<Validador>> dicionarioErros = new Dictionary<string, IList<Validador>>();
            // Holds 0 until the document reports its type; the value read in the block below
            // selects which branch runs.
            int tipoDocumento = 0;
            // The document-level check runs first, and the type is read from the same instance
            // before it is disposed.
            using (DocumentoNegocios n = new DocumentoNegocios(_numeroSequencialDocumento)) {
                dicionarioErros.Add("Documento", n.VerificarErros());
                tipoDocumento = n.RetornarTipoDocumento();
            }
            // In this group every section object is built from the sequence number alone; no
            // Documento is loaded.
            if (tipoDocumento == (int)GrupoDocumento.ADM1004) {

                #region Quadro 1 DFP
                using (FormularioCadastralNegocios fcn = new FormularioCadastralNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Dados Gerais", fcn.VerificarErros());
                }

                using (EnderecoSedeNegocios esn = new EnderecoSedeNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Endereço da Sede", esn.VerificarErros());
                }

                using (AuditorFormularioCadastralNegocios afcn = new AuditorFormularioCadastralNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Auditor", afcn.VerificarErros());
                }

                using (ValorMobiliarioMercadoNegociacaoNegocios vmmn = new ValorMobiliarioMercadoNegociacaoNegocios(_numeroSequencialDocumento)) {
                    // Validacao(true) is called before VerificarErros on this object only; no
                    // other section is configured before it is checked.
                    vmmn.Validacao(true);
                    dicionarioErros.Add("Valores Mobiliarios e Mercado de Negociação", vmmn.VerificarErros());
                }

                using (PrestadorServicoEscrituracaoAcaoNegocios pseau = new PrestadorServicoEscrituracaoAcaoNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Prestador de serviço de escrituração de ações", pseau.VerificarErros());
                }

                using (DiretorRelacaoInvestidorPessoaEquiparadaNegocios drip = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("DRI ou pessoa equiparada", drip.VerificarErros());
                }
                using (DepartamentoAcionistaNegocios eda = new DepartamentoAcionistaNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Departamento de Acionistas", eda.VerificarErros());
                }
                #endregion
            } else if (tipoDocumento == (int)GrupoDocumento.ADM1005) {
                // The full Documento is loaded once here. Sections whose constructors take a
                // Documento rather than the number reuse this instance.
                DocumentoNegocios dn1 = new DocumentoNegocios();
                Documento doc1 = new Documento();
                doc1 = dn1.Selecionar(_numeroSequencialDocumento);
                #region Quadro 4 e 5 ITR
                // This constructor takes a 32-bit number, so the 64-bit sequence number is
                // converted through its string form. Convert.ToInt32 throws OverflowException for
                // values above Int32.MaxValue.
                using (ResponsavelConteudoFormularioNegocios rcf = new ResponsavelConteudoFormularioNegocios(Convert.ToInt32(_numeroSequencialDocumento.ToString()))) {
                    dicionarioErros.Add("Responsáveis pelo formulário", rcf.VerificarErros());
                }

                // Uses the number read back from the loaded document rather than the field.
                using (AuditorFormularioReferenciaNegocios afr = new AuditorFormularioReferenciaNegocios(doc1.NumeroSequencialDocumento)) {
                    dicionarioErros.Add("Auditores independentes", afr.VerificarErros());
                }
                #endregion

                #region Quadro 6 e 7 ITR
                using (MembroComiteNegocios mcn = new MembroComiteNegocios(doc1)) {
                    dicionarioErros.Add("Composição dos comitês", mcn.VerificarErros());
                }
                using (AdministradorMembroConselhoFiscalNegocios acfn = new AdministradorMembroConselhoFiscalNegocios(doc1)) {
                    dicionarioErros.Add("Experiência profissional - Adm / CF", acfn.VerificarErros());
                }
                using (JornaisPublicacoesNegocios jpn = new JornaisPublicacoesNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Jornais de Publicações", jpn.VerificarErros());
                }
                #endregion

                #region Quadro 8 ITR
                // Same section class as the earlier committee entry, checked again in a new
                // instance and stored under its own label, so both entries appear in the result.
                using (MembroComiteNegocios mdc = new MembroComiteNegocios(doc1)) {
                    dicionarioErros.Add("Membros Diretoria Conselho Comite", mdc.VerificarErros());
                }

                using (RelacaoConjugalNegocios rc = new RelacaoConjugalNegocios(doc1,false)) {
                    dicionarioErros.Add("Relações familiares", rc.VerificarErros());
                }

                using (HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios hrsae = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Relações de subordinação", hrsae.VerificarErros());
                }
                #endregion

                #region Quadro 12 ITR
                using (BensAtivosNaoCirculanteNegocios ifAtivo = new BensAtivosNaoCirculanteNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Ativos Não Circulante", ifAtivo.VerificarErros());
                }
                using (PatentesMarcasFranquiasNegocios pmfn = new PatentesMarcasFranquiasNegocios(doc1)) {
                    dicionarioErros.Add("Patentes/marcas/licenças", pmfn.VerificarErros());
                }

                using (SociedadesEmissorTenhaParticipacaoNegocios setpn = new SociedadesEmissorTenhaParticipacaoNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Participação em sociedades", setpn.VerificarErros());
                }
                #endregion

                #region Quadro 13 e 14 ITR
                using (CapitalSocialNegocios csn = new CapitalSocialNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Capital Social", csn.VerificarErros());
                }

                using (AumentoCapitalEmissorNegocios acen = new AumentoCapitalEmissorNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Evolução do capital social", acen.VerificarErros());
                }

                using (ReducaoCapitalEmissorNegocios recupnega = new ReducaoCapitalEmissorNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Redução do Capital Social", recupnega.VerificarErros());
                }

                using (DesdobramentoGrupamentoBonificacaoNegocios db = new DesdobramentoGrupamentoBonificacaoNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Desdobro, grupamento e bonificação", db.VerificarErros());
                }
                #endregion

                #region Quadro 15 ITR
                using (ControleAcionarioNegocios ca = new ControleAcionarioNegocios(doc1)) {
                    dicionarioErros.Add("Acionistas controladores", ca.VerificarErros());
                }

                using (DistribuicaoCapitalSocialNegocios dca = new DistribuicaoCapitalSocialNegocios(doc1,false)) {
                    dicionarioErros.Add("Distribuição de capital", dca.VerificarErros());
                }
                #endregion

                #region Quadro 16 ITR
                using (OperacaoReestruturacaoNegocios reest = new OperacaoReestruturacaoNegocios(doc1)) {
                    dicionarioErros.Add("Operações de reestruturação", reest.VerificarErros());
                }
                #endregion

                #region Quadro 17 ITR
                using (FormularioReferenciaNegocios her = new FormularioReferenciaNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Histórico Do Emissor", her.VerificarErros());
                }
                #endregion

                #region Quadro 18 ITR
                using (DividasNegocios divida = new DividasNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Dívidas", divida.VerificarErros());
                }
                #endregion

                #region Quadro 19 ITR
                using (InformacoesFinanceirasNegocios iif = new InformacoesFinanceirasNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Informações Financeiras", iif.VerificarErros());
                }

                using (InfoFinSelNegocio ifn = new InfoFinSelNegocio(doc1)) {
                    dicionarioErros.Add("Dividendos", ifn.VerificarErros());
                }

                using (NivelEndividamentoEmissorNegocios nee = new NivelEndividamentoEmissorNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Nivel Endividamento Emissor", nee.VerificarErros());
                }
                #endregion

                #region Quadro 20 ITR
                using (NegociacaoValoresImobiliariosNegocios nvi = new NegociacaoValoresImobiliariosNegocios(doc1)) {
                    dicionarioErros.Add("Polit. negociação caracter. gerais", nvi.VerificarErros());
                }

                // Converts the sequence number to Int32 directly. As with the earlier conversion,
                // values above Int32.MaxValue raise OverflowException.
                using (TransacaoComParteRelacionadaNegocios tcpr = new TransacaoComParteRelacionadaNegocios(Convert.ToInt32(_numeroSequencialDocumento))) {
                    dicionarioErros.Add("Transações com partes relacionadas", tcpr.VerificarErros());
                }
                #endregion

                #region Quadro 21 ITR
                using (CotacaoValoresMobiliariosNegocios cvmn = new CotacaoValoresMobiliariosNegocios(doc1)) {
                    dicionarioErros.Add("Negociação de valores mobiliários", cvmn.VerificarErros());
                }
                #endregion

                #region Quadro 22 e 23 ITR
                using (DireitoClasseEspecieAcaoNegocios deac = new DireitoClasseEspecieAcaoNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Direitos estatutários das ações", deac.VerificarErros());
                }

                using (OutrosValoresMobiliariosEmitidosNegocios ovme = new OutrosValoresMobiliariosEmitidosNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Outros valores mobiliários emitidos", ovme.VerificarErros());
                }
                #endregion

                #region Quadro 24, 25 ITR
                using (PlanoRecompraAcoesNegocios prar = new PlanoRecompraAcoesNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Características plano de recompra", prar.VerificarErros());
                }

                using (ValorMobiliarioMantidoTesourariaNegocios vmmt = new ValorMobiliarioMantidoTesourariaNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Vals mobiliários em tesouraria", vmmt.VerificarErros());
                }

                using (MovimentacaoValoresMobiliariosMantidosTesourariaNegocios mmvmmt = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(_numeroSequencialDocumento)) {
                    dicionarioErros.Add("Movimentação do vals mobiliários", mmvmmt.VerificarErros());
                }
                #endregion

                // The Word check is the last entry added for this group.
                using (WordNegocios wn = new WordNegocios(_numeroSequencialDocumento)) {
                    // The result of VerificarErrosWord is explicitly cast. If the returned object
                    // does not implement IList<Validador>, the cast throws InvalidCastException
                    // and nothing is saved.
                    dicionarioErros.Add("Word", (IList<Validador>)wn.VerificarErrosWord());
                }
            }
            // Runs for every document type, including unknown ones, so the stored flags are
            // rewritten on each call, even when only the Documento entry was collected.
            AtualizarPendenciaDocumento(dicionarioErros);
            return dicionarioErros;
        }

        /// <summary>
        /// Writes two flags for the document. As soon as any list holds a Validador whose
        /// TipoExcecao is Erro, hasPendencia becomes true and possuiUmaPendencia false; otherwise
        /// they keep their starting values of false and true. Entries of any other type never set a
        /// pending. Example: lists holding only non-Erro entries give (false, true), while a single
        /// Erro in any section gives (true, false).
        /// </summary>
        private void AtualizarPendenciaDocumento(Dictionary<string, IList<Validador>> validadores) {
            // The keys are copied into an array so the loop can walk them by index and look up
            // each list by key.
            string[] chaves = new string[validadores.Keys.Count];
            validadores.Keys.CopyTo(chaves, 0);
            bool hasPendencia = false;
            bool possuiUmaPendencia = true;
            for (int i = 0; i < chaves.Length; i++) {
                // Empty lists are skipped without copying.
                if (validadores[chaves[i]].Count > 0) {
                    // The IList is copied into a List so that List.Exists can test it with the
                    // predicate.
                    System.Collections.Generic.List<Validador> listaErros = new List<Validador>(validadores[chaves[i]]);
                    bool hasCriticas = listaErros.Exists(delegate(Validador v) { return v.TipoExcecao == TipodeExcecao.Erro; });
                    if (hasCriticas) {
                        hasPendencia = true;
                        possuiUmaPendencia = false;
                        // Stops at the first section containing an Erro, since one is enough to
                        // settle both flags.
                        break;
                    }
                }
            }
            // The document is loaded again here, separately from any instance loaded in
            // ErrosEncontrados.
            DocumentoNegocios dn = new DocumentoNegocios();
            Documento doc = new Documento();
            doc = dn.Selecionar(_numeroSequencialDocumento);
            // For cooperatives and debenture participants, the flags become (true, false) whatever
            // the validators returned, even when no list holds any entry.
            if (doc.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Cooperativa || doc.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Debentures) {
                hasPendencia = true;
                possuiUmaPendencia = false;
            }

            // The data object is built from the inherited Database and the class constant, and it
            // is disposed right after the single update.
            using (DocumentoDados dd = new DocumentoDados(Database, ASSINATURA)) {
                dd.AtualizarPendenciaDocumento(hasPendencia, possuiUmaPendencia, _numeroSequencialDocumento);
            }
        }

        #region NegociosBase

        public override void ExportarXml(string caminhoArquivo) {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros) {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto) {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto) {
            throw new Exception("The method or operation is not implemented.");
        }
        public override IList<Validador> VerificarErros() {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
