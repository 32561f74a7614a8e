/*
 * Carries a previous document's content into a new document by passing the pair of sequence
 * numbers (new first, old second) to a chain of section-specific business objects, each of which
 * does the work for its own section. There are separate entry points for the older and newer
 * reference-form layouts, the ITR/DFP statements, the securitizadora form and the cadastral form.
 * Each step creates one helper in a using block, calls it and disposes it before the next is
 * created, so steps run one at a time in the listed order. Two short methods lock and unlock a
 * document through the data layer. No method here catches exceptions, so a failing step stops the
 * rest of its chain and goes to the caller, and this code does not undo the steps that already
 * ran.
 */
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Entidades;
using System.Transactions;

namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region ReaproveitarFormularioReferencia
        /// <summary>
        /// Builds the new document from the old one for the older reference-form layout by running
        /// every section helper unconditionally, in a fixed order. No step's result is read or
        /// checked, so success means only that no step threw. An exception from a helper leaves
        /// every earlier section already processed and every later one untouched; a caller that
        /// needs all-or-nothing behaviour has to provide it outside this method. Changing the order
        /// or removing a block changes which sections the new document receives.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Runs before the section helpers. Helper constructors differ: some take the new
            // sequence number, some take a Documento built from it, and some take nothing. Every
            // helper still receives both numbers in the call itself, so the arguments to the
            // method are the only data that moves from one document to the other.
            using (FormularioReferenciaNegocios negocios = new FormularioReferenciaNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Administrador Membro Conselho Fiscal
            using (AdministradorMembroConselhoFiscalNegocios negocios = new AdministradorMembroConselhoFiscalNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo,numeroSequencialDocumentoAntigo);

            //Direito Classe Espécie Ação
            using (DireitoClasseEspecieAcaoNegocios negocios = new DireitoClasseEspecieAcaoNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Plano Recompra Acoes
            using (PlanoRecompraAcoesNegocios negocios = new PlanoRecompraAcoesNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Auditor
            using (AuditorFormularioReferenciaNegocios negocios = new AuditorFormularioReferenciaNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Nivel Endividamento Emissor
            using (NivelEndividamentoEmissorNegocios negocios = new NivelEndividamentoEmissorNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Membro Comite
            using (MembroComiteNegocios negocios = new MembroComiteNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //CotacaoValoresMobiliariosNegocios
            using (CotacaoValoresMobiliariosNegocios negocios = new CotacaoValoresMobiliariosNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //BensAtivosNaoCirculante
            using (BensAtivosNaoCirculanteNegocios negocios = new BensAtivosNaoCirculanteNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Dividas
            using (DividasNegocios negocios = new DividasNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //DesdobramentoGrupamentoBonificacaoNegocios
            using (DesdobramentoGrupamentoBonificacaoNegocios negocios = new DesdobramentoGrupamentoBonificacaoNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //OperacaoReestruturacaoNegocios
            using (OperacaoReestruturacaoNegocios negocios = new OperacaoReestruturacaoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //OutrosValoresMobiliariosEmitidosNegocios
            using (OutrosValoresMobiliariosEmitidosNegocios negocios = new OutrosValoresMobiliariosEmitidosNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //PatentesMarcasFranquiasNegocios
            using (PatentesMarcasFranquiasNegocios negocios = new PatentesMarcasFranquiasNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //InformacoesFinanceirasNegocios
            using (InformacoesFinanceirasNegocios negocios = new InformacoesFinanceirasNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //InfoFinSel
            using (InfoFinSelNegocio negocios = new InfoFinSelNegocio(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //JornaisPublicacoesNegocios
            using (JornaisPublicacoesNegocios negocios = new JornaisPublicacoesNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //MovimentacaoValoresMobiliariosMantidosTesourariaNegocios
            using (MovimentacaoValoresMobiliariosMantidosTesourariaNegocios negocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ResponsavelConteudoFormularioNegocios
            using (ResponsavelConteudoFormularioNegocios negocios = new ResponsavelConteudoFormularioNegocios((int)numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //NegociacaoValoresImobiliariosNegocios
            using (NegociacaoValoresImobiliariosNegocios negocios = new NegociacaoValoresImobiliariosNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ProcedimentoJudicialAdministrativoRespectivoNegocios
            using (ProcedimentoJudicialAdministrativoRespectivoNegocios negocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ProcessoJudicialParteContrariaAdministradorNegocios
            using (ProcessoJudicialParteContrariaAdministradorNegocios negocios = new ProcessoJudicialParteContrariaAdministradorNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Relacao Conjugal
            using (RelacaoConjugalNegocios negocios = new RelacaoConjugalNegocios(new Documento(numeroSequencialDocumentoNovo), false))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios
            using (HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios negocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //SociedadesEmissorTenhaParticipacaoNegocios
            using (SociedadesEmissorTenhaParticipacaoNegocios negocios = new SociedadesEmissorTenhaParticipacaoNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //TransacaoComParteRelacionadaNegocios
            using (TransacaoComParteRelacionadaNegocios negocios = new TransacaoComParteRelacionadaNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ValorMobiliarioMantidoTesouraria
            using (ValorMobiliarioMantidoTesourariaNegocios negocios = new ValorMobiliarioMantidoTesourariaNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ProcessoJudicialNegocios
            using (ProcessoJudicialNegocios negocios = new ProcessoJudicialNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //CapitalSocialNegocios
            using (CapitalSocialNegocios negocios = new CapitalSocialNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //DistribuicaoCapitalSocialNegocios
            using (DistribuicaoCapitalSocialNegocios negocios = new DistribuicaoCapitalSocialNegocios(new Documento(numeroSequencialDocumentoNovo), false))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //AumentoCapitalEmissorNegocios
            using (AumentoCapitalEmissorNegocios negocios = new AumentoCapitalEmissorNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ReducaoCapitalEmissorNegocios
            using (ReducaoCapitalEmissorNegocios negocios = new ReducaoCapitalEmissorNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ControleAcionarioNegocios
            using (ControleAcionarioNegocios negocios = new ControleAcionarioNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //RemuneracaoOrgaosNegocios
            using (RemuneracaoOrgaosNegocios negocios = new RemuneracaoOrgaosNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //RemuneracaoReconhecidaAdministradoresNegocios
            using (RemuneracaoReconhecidaAdministradoresNegocios negocios = new RemuneracaoReconhecidaAdministradoresNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //AnexoDocumentoNegocios
            using (AnexoDocumentoNegocios negocios = new AnexoDocumentoNegocios())
                negocios.ReaproveitarFormulario(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
        }
        #endregion

        #region ReaproveitarFormularioReferenciaNovo
        /// <summary>
        /// Does the same work as the older-layout method, but uses the Novo and 2016 helper
        /// variants where they exist and adds sections that only this layout has. One parameter
        /// differs: codigoTipoDocumentoAntigo. The Obrigacoes, AtivosIntangiveis and
        /// InformacoesFinanceiras steps compare it with _documento.CodigoTipoDocumento and copy
        /// only when the two match. That makes _documento a precondition: it must be non-null
        /// before the Obrigacoes step runs. Earlier steps will already have run by then. If the
        /// types differ, those three sections are left out and every other step still runs.
        /// </summary>
        public void ReaproveitarNovoFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, int codigoTipoDocumentoAntigo)
        {
            // Same first step as the older-layout method, with the same constructor argument and
            // call.
            using (FormularioReferenciaNegocios negocios = new FormularioReferenciaNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Uses the Novo variant of this helper, built from a Documento wrapping the new
            // number. The older-layout method uses AdministradorMembroConselhoFiscalNegocios here.
            using (AdministradorMembroConselhoFiscalNovoNegocios negocios = new AdministradorMembroConselhoFiscalNovoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant of the class/type-of-share helper; it takes the raw new number rather
            // than a Documento.
            using (DireitoClasseEspecieAcaoNovoNegocios negocios = new DireitoClasseEspecieAcaoNovoNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method. This helper has no constructor argument, so it
            // knows both documents only from the call.
            using (PlanoRecompraAcoesNegocios negocios = new PlanoRecompraAcoesNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; the helper is given the new document number
            // when it is constructed.
            using (AuditorFormularioReferenciaNegocios negocios = new AuditorFormularioReferenciaNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method unchanged.
            using (NivelEndividamentoEmissorNegocios negocios = new NivelEndividamentoEmissorNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant of the committee-member helper. The older-layout method uses
            // MembroComiteNegocios.
            using (MembroComiteNovoNegocios negocios = new MembroComiteNovoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant of the quotation helper. The older-layout method uses
            // CotacaoValoresMobiliariosNegocios.
            using (CotacaoValoresMobiliariosNovoNegocios negocios = new CotacaoValoresMobiliariosNovoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method. The next step, Obrigacoes, stands in for the
            // older DividasNegocios step and runs only when the document types match.
            using (BensAtivosNaoCirculanteNegocios negocios = new BensAtivosNaoCirculanteNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Obrigacoes
            using (ObrigacaoNegocios negocios = new ObrigacaoNegocios(numeroSequencialDocumentoNovo))
                if (codigoTipoDocumentoAntigo == _documento.CodigoTipoDocumento)
                    negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; this helper has no constructor argument.
            using (DesdobramentoGrupamentoBonificacaoNegocios negocios = new DesdobramentoGrupamentoBonificacaoNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; the helper receives a Documento for the new
            // number.
            using (OperacaoReestruturacaoNegocios negocios = new OperacaoReestruturacaoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //OutrosValoresMobiliariosEmitidos2016
            using (OutrosValoresMobiliariosEmitidos2016Negocios negocios = new OutrosValoresMobiliariosEmitidos2016Negocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //AtivosIntangiveis
            using (AtivosIntangiveisNegocios negocios = new AtivosIntangiveisNegocios(new Documento(numeroSequencialDocumentoNovo)))
                if (codigoTipoDocumentoAntigo == _documento.CodigoTipoDocumento)
                    negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // The helper is constructed and disposed even when the types differ, because the using
            // statement wraps the if. Only the copy call is skipped. For example, if the old
            // document's type code differs from _documento's, this section of the new document
            // gets nothing from the old one.
            using (InformacoesFinanceirasNegocios negocios = new InformacoesFinanceirasNegocios(numeroSequencialDocumentoNovo))
                if (codigoTipoDocumentoAntigo == _documento.CodigoTipoDocumento)
                    negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Runs unconditionally here, even though the InformacoesFinanceiras step just before
            // it is guarded by the type check.
            using (InfoFinSelNegocio negocios = new InfoFinSelNegocio(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method.
            using (JornaisPublicacoesNegocios negocios = new JornaisPublicacoesNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // The 2016 variant of the treasury-movement helper. The older-layout method uses
            // MovimentacaoValoresMobiliariosMantidosTesourariaNegocios.
            using (MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios negocios = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // This constructor takes an int, so the long sequence number is narrowed with an
            // explicit cast, as in the older-layout method. The call still passes both numbers as
            // long.
            using (ResponsavelConteudoFormularioNegocios negocios = new ResponsavelConteudoFormularioNegocios((int)numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; it takes a Documento for the new number.
            using (NegociacaoValoresImobiliariosNegocios negocios = new NegociacaoValoresImobiliariosNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method.
            using (ProcedimentoJudicialAdministrativoRespectivoNegocios negocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios(new Documento(numeroSequencialDocumentoNovo)))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; the helper receives the raw new number.
            using (ProcessoJudicialParteContrariaAdministradorNegocios negocios = new ProcessoJudicialParteContrariaAdministradorNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // The second constructor argument is false here and in the older-layout method. The
            // flag is passed through unchanged, and its meaning is set by the helper.
            using (RelacaoConjugalNegocios negocios = new RelacaoConjugalNegocios(new Documento(numeroSequencialDocumentoNovo), false))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method.
            using (HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios negocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method.
            using (SociedadesEmissorTenhaParticipacaoNegocios negocios = new SociedadesEmissorTenhaParticipacaoNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant of the related-party transaction helper. This layout has no
            // ValorMobiliarioMantidoTesouraria step, which the older-layout method runs after its
            // transaction step.
            using (TransacaoComParteRelacionadaNovoNegocios negocios = new TransacaoComParteRelacionadaNovoNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method.
            using (ProcessoJudicialNegocios negocios = new ProcessoJudicialNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Capital steps follow in the same order as the older layout: capital, distribution,
            // increase, reduction.
            using (CapitalSocialNegocios negocios = new CapitalSocialNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Like RelacaoConjugalNegocios, this helper takes a Documento plus a false flag.
            using (DistribuicaoCapitalSocialNegocios negocios = new DistribuicaoCapitalSocialNegocios(new Documento(numeroSequencialDocumentoNovo), false))
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; no constructor argument.
            using (AumentoCapitalEmissorNegocios negocios = new AumentoCapitalEmissorNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Shared with the older-layout method; no constructor argument.
            using (ReducaoCapitalEmissorNegocios negocios = new ReducaoCapitalEmissorNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant of the shareholder-control helper. From here on, the remuneration
            // helpers are Novo variants too.
            using (ControleAcionarioNovoNegocios negocios = new ControleAcionarioNovoNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant. The older-layout method uses RemuneracaoOrgaosNegocios.
            using (RemuneracaoOrgaosNovoNegocios negocios = new RemuneracaoOrgaosNovoNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Novo variant. The older-layout method uses
            // RemuneracaoReconhecidaAdministradoresNegocios.
            using (RemuneracaoReconhecidaAdministradoresNovoNegocios negocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // This step and the next two appear only in this layout. Each helper is built without
            // arguments and gets both numbers from the call.
            using (NumeroTitularesValoresMobiliariosNegocios negocios = new NumeroTitularesValoresMobiliariosNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Only in this layout; no constructor argument.
            using (NegociacaoMercadosEstrangeirosNegocios negocios = new NegociacaoMercadosEstrangeirosNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Only in this layout; no constructor argument.
            using (TitulosEmitidosNoExteriorNegocios negocios = new TitulosEmitidosNoExteriorNegocios())
                negocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // The attachment helper's method is named ReaproveitarFormulario rather than
            // ReaproveitarFormularioReferencia. The same call is used by the older-layout and
            // ITR/DFP paths.
            using (AnexoDocumentoNegocios negocios = new AnexoDocumentoNegocios())
                negocios.ReaproveitarFormulario(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            // Last step, only in this layout. It calls ReaproveitarFormularioReferenciaNovo, the
            // only step here to use that method name.
            using (JustificativaFaltaInformacaoNegocios negocios = new JustificativaFaltaInformacaoNegocios())
                negocios.ReaproveitarFormularioReferenciaNovo(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

        }
        #endregion

        #region ReaproveitarFormulario ITR DFP
        /// <summary>
        /// Reuses financial-statement data from a previous ITR/DFP document. The steps that need an
        /// old document run only when numeroSequencialDocumentoAntigo is positive. InfoFinaDFin
        /// always runs last. Besides the two main numbers, it also gets the prior-year ITR number,
        /// the previous DFP number, the compatibilizarBalancos flag and the tipoCompatibilizacao
        /// character, all passed through unchanged.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, long numeroSequencialDocumentoITRAnoAnterior, long numeroSequencialDocumentoDFPAnterior, bool compatibilizarBalancos, char tipoCompatibilizacao)
        {
            // Zero or a negative value means there is no old document. For example, with
            // numeroSequencialDocumentoAntigo = 0, everything in this block is skipped and only
            // the InfoFinaDFin step runs, receiving that 0 along with the other arguments.
            if (numeroSequencialDocumentoAntigo > 0)
            {
                // The result selects the copy scope. When true, the statement form is copied with
                // its third argument set to true, followed by cash proceeds payments, document
                // attachments and text attachments. When false, only the statement form runs, with
                // false. ComposicaoCapitalSocial runs after either branch.
                if (VerificarNovaVersaoITRDFP(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    //FormularioDemonstracaoFinanceira
                    using (FormularioDemonstracaoFinanceiraNegocios negocios = new FormularioDemonstracaoFinanceiraNegocios())
                        negocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, true);

                    //PagamentoProventoDinheiroDemonstracaoFinanceira
                    using (PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios negocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios())
                        negocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

                    //AnexoDocumentoNegocios
                    using (AnexoDocumentoNegocios negocios = new AnexoDocumentoNegocios())
                        negocios.ReaproveitarFormulario(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

                    //AnexoTextoNegocios
                    using (AnexoTextoNegocios negocios = new AnexoTextoNegocios())
                        negocios.ReaproveitarFormulario(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
                }
                else
                {
                    //FormularioDemonstracaoFinanceira
                    using (FormularioDemonstracaoFinanceiraNegocios negocios = new FormularioDemonstracaoFinanceiraNegocios())
                        negocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, false);
                }

                //ComposicaoCapitalSocialDemonstracaoFinanceira
                using (ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios negocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios())
                    negocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
            }

            //InfoFinaDFin
            using (InfoFinaDFinNegocios negocios = new InfoFinaDFinNegocios())
                negocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, numeroSequencialDocumentoITRAnoAnterior, numeroSequencialDocumentoDFPAnterior, compatibilizarBalancos, tipoCompatibilizacao);
        }
        #endregion

        #region ReaproveitarFormulario Secuiritizadora
        /// <summary>
        /// Reuses a securitizadora form from an old document. The main form helper always runs and
        /// receives novaVersao unchanged. The content-responsible section is processed only when
        /// novaVersao is true, and only after the main form.
        /// </summary>
        public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            // Runs first in both cases. The helper is built with the new sequence number.
            using (FormularioSecuritizadoraNegocios negocios = new FormularioSecuritizadoraNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
            // When novaVersao is false, the method ends after the main form step, and the SEC
            // responsible-content section is not processed by this method.
            if (novaVersao)
            {
                // The SEC variant of the content-responsible helper, which takes the new number in
                // its constructor.
                using (ResponsavelConteudoFormularioSECNegocios negocios = new ResponsavelConteudoFormularioSECNegocios(numeroSequencialDocumentoNovo))
                    negocios.ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
            }
        }
        #endregion

        #region TravarDocumento

        /// <summary>
        /// Locks a document by its sequence number through the data layer. It returns nothing and
        /// checks no result, so any failure reaches the caller only as an exception from the data
        /// object.
        /// </summary>
        public void TravarDocumento(long numeroSequencialDocumento)
        {
            // The data object is built from this instance's Database and the ASSINATURA_DOCUMENTO
            // constant and is disposed as soon as the call returns, so no data object stays open
            // between calls.
            using (Dados.DocumentoDados dados = new Dados.DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                // The number is passed through as given. This method does not check that it is
                // positive or that the document exists.
                dados.TravarDocumento(numeroSequencialDocumento);
            }
        }
        #endregion

        #region DestravarDocumento

        /// <summary>
        /// The counterpart of TravarDocumento. It unlocks the document through the same kind of
        /// data object, built with the same Database and constant.
        /// </summary>
        public void DestravarDocumento(long numeroSequencialDocumento)
        {
            // Same construction as in TravarDocumento; the object is disposed when the block ends.
            using (Dados.DocumentoDados dados = new Dados.DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                // No check that the document is currently locked is made here. The number goes
                // straight to the data layer.
                dados.DestravarDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Reuses a cadastral form: the main form first, then its subsections in a fixed order.
        /// Only the main form and the auditor helpers receive the new number at construction; the
        /// rest are built without arguments and get both numbers from the call. As elsewhere, an
        /// exception stops the remaining subsections.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // The main cadastral form is processed before its subsections. It is the only step
            // besides the auditor whose helper is bound to the new document at construction.
            using (FormularioCadastralNegocios negocios = new FormularioCadastralNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //Jornal
            using (JornalNegocios negocios = new JornalNegocios())
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //EnderecoSedeNegocios
            using (EnderecoSedeNegocios negocios = new EnderecoSedeNegocios())
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //ValorMobiliarioMercadoNegociacaoNegocios
            using (ValorMobiliarioMercadoNegociacaoNegocios negocios = new ValorMobiliarioMercadoNegociacaoNegocios())
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //AuditorFormularioCadastralNegocios
            using (AuditorFormularioCadastralNegocios negocios = new AuditorFormularioCadastralNegocios(numeroSequencialDocumentoNovo))
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //PrestadorServicoEscrituracaoAcaoNegocios
            using (PrestadorServicoEscrituracaoAcaoNegocios negocios = new PrestadorServicoEscrituracaoAcaoNegocios())
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //DiretorRelacaoInvestidorPessoaEquiparadaNegocios
            using (DiretorRelacaoInvestidorPessoaEquiparadaNegocios negocios = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios())
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);

            //DepartamentoAcionistaNegocios
            using (DepartamentoAcionistaNegocios negocios = new DepartamentoAcionistaNegocios())
                negocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
        }
        #endregion
    }
}
