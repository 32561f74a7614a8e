/*
 * Declares the business contract for recording a corporate-event history entry, together with
 * per-class share rows before and after approval. Atribuir and Retornar pairs cover the event
 * number, event type code, approval date, and the ordinary, preferred, per-class and total share
 * quantities on both sides. The three Adicionar members take a TipoAcaoRealizada and add the entry
 * held in state to its list. The ParaExclusao and Limpar members mark entries for removal or reset
 * them. Salvar takes no arguments.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IDesdobramentoGrupamentoBonificacaoNegocios
    {
        /// <summary>
        /// The entry itself is not passed, only the TipoAcaoRealizada to record with it. The data
        /// must come from values set through the Atribuir members beforehand.
        /// </summary>
        void AdicionarNaListaCapitalSocialPorClasseAcoesAntesAprovacao(TipoAcaoRealizada tipoAcaoRealizada);
        void AdicionarNaListaCapitalSocialPorClasseAcoesDepoisAprovacao(TipoAcaoRealizada tipoAcaoRealizada);
        void AdicionarNaListaDesdobramento(TipoAcaoRealizada tipoAcaoRealizada);
        /// <summary>
        /// Marking for exclusion takes no argument, so it acts on whatever entry the object
        /// currently holds.
        /// </summary>
        void AtribuirCapitalSocialPorClasseAcoesAntesAprovacaoParaExclusao();
        void AtribuirCapitalSocialPorClasseAcoesDepoisAprovacaoParaExclusao();
        void AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(int codigoClasseAcaoPreferencial);
        void AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(int codigoClasseAcaoPreferencial);
        void AtribuirCodigoTipoEvento(int codigoTipoEvento);
        void AtribuirDataAprovacao(DateTime dataAprovacao);
        void AtribuirDesdobramentoParaExclusao();
        void AtribuirHistoricoEventoSocietario(int numeroIdentificacaoEventoSocietario);
        void AtribuirHistoricosEventoSocietarioClasseAntes(int numeroIdentificacaoEventoSocietarioClasse);
        void AtribuirHistoricosEventoSocietarioClasseDepois(int numeroIdentificacaoEventoSocietarioClasse);
        void AtribuirNumeroIdentificacaoEventoSocietario(int numeroIdentificacaoEventoSocietario);
        void AtribuirNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao(int numeroIdentificacaoEventoSocietarioClasse);
        void AtribuirNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao(int numeroIdentificacaoEventoSocietarioClasse);
        void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento);
        /// <summary>
        /// Share quantities in this contract are decimal throughout, unlike the long counts used by
        /// the shareholder-control contract.
        /// </summary>
        void AtribuirQuantidadeAcaoOrdinariaAntesAprovacao(decimal quantidadeAcaoOrdinariaAntesAprovacao);
        void AtribuirQuantidadeAcaoOrdinariaDepoisAprovacao(decimal quantidadeAcaoOrdinariaDepoisAprovacao);
        void AtribuirQuantidadeAcaoPorClasseAntesAprovacao(decimal quantidadeAcao);
        void AtribuirQuantidadeAcaoPorClasseDepoisAprovacao(decimal quantidadeAcao);
        /// <summary>
        /// Only the two preferred-quantity setters carry the extra validarComLista flag, chosen by
        /// the caller on each call.
        /// </summary>
        void AtribuirQuantidadeAcaoPreferencialAntesAprovacao(decimal quantidadeAcaoPreferencialAntesAprovacao, bool validarComLista);
        void AtribuirQuantidadeAcaoPreferencialDepoisAprovacao(decimal quantidadeAcaoPreferencialDepoisAprovacao, bool validarComLista);
        void AtribuirQuantidadeTotalAcaoAntesAprovacao(decimal quantidadeTotalAcaoAntesAprovacao);
        void AtribuirQuantidadeTotalAcaoDepoisAprovacao(decimal quantidadeTotalAcaoDepoisAprovacao);
        void ExportarXml(string caminhoArquivo);
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// Separate clear members exist for the event, for the before and after class lists, and
        /// for their exclusion counterparts, so each can be reset without touching the others.
        /// </summary>
        void LimparHistoricoEventoSocietario();
        void LimparHistoricoEventoSocietarioClassesAntesAprovacao();
        void LimparHistoricoEventoSocietarioClassesAntesAprovacaoExclusao();
        void LimparHistoricoEventoSocietarioClassesDepoisAprovacao();
        void LimparHistoricoEventoSocietarioClassesDepoisAprovacaoExclusao();
        /// <summary>
        /// One overload takes no arguments; the other selects by document sequential number.
        /// </summary>
        IList<HistoricoEventoSocietario> ListarDadosCompletos();
        IList<HistoricoEventoSocietario> ListarDadosCompletos(long numeroSequencialDocumento);
        IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio);
        int RetornarCodigoClasseAcaoPreferencialAntesAprovacao();
        int RetornarCodigoClasseAcaoPreferencialDepoisAprovacao();
        int RetornarCodigoTipoEvento();
        DateTime RetornarDataAprovacao();
        HistoricoEventoSocietario RetornarHistoricoEventoSocietario();
        HistoricoEventoSocietarioClasseAntes RetornarHistoricoEventoSocietarioClasseAntes();
        HistoricoEventoSocietarioClasseDepois RetornarHistoricoEventoSocietarioClasseDepois();
        int RetornarNumeroIdentificacaoEventoSocietario();
        int RetornarNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao();
        int RetornarNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao();
        decimal RetornarQuantidadeAcaoOrdinariaAntesAprovacao();
        decimal RetornarQuantidadeAcaoOrdinariaDepoisAprovacao();
        decimal RetornarQuantidadeAcaoPorClasseAntesAprovacao();
        decimal RetornarQuantidadeAcaoPorClasseDepoisAprovacao();
        decimal RetornarQuantidadeAcaoPreferencialAntesAprovacao();
        decimal RetornarQuantidadeAcaoPreferencialDepoisAprovacao();
        decimal RetornarQuantidadeTotalAcaoAntesAprovacao();
        decimal RetornarQuantidadeTotalAcaoDepoisAprovacao();
        /// <summary>
        /// The event entry, the before-class row and the after-class row each report their own
        /// TipoAcaoRealizada through a separate member.
        /// </summary>
        TipoAcaoRealizada RetornarTipoAcaoRealizada();
        TipoAcaoRealizada RetornarTipoAcaoRealizadaClasseAntes();
        TipoAcaoRealizada RetornarTipoAcaoRealizadaClasseDepois();
        void Salvar();
        /// <summary>
        /// The duplicate check and both preferred-quantity checks return void and take no
        /// arguments. They work on state already set, and VerificarErros is the member here that
        /// returns Validador results.
        /// </summary>
        void VerificarDesdobramentoDuplicadoNaLista();
        IList<Validador> VerificarErros();
        void VerificarQuantidadeAcoesPreferenciaisAntes();
        void VerificarQuantidadeAcoesPreferenciaisDepois();
    }
}
