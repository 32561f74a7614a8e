/*
 * Declares the business contract for a capital increase of an issuer. Paired Atribuir and Retornar
 * members cover the fields of a HistoricoAcrescimoCapitalEmissor record and of its per-class
 * HistoricoAcrescimoCapitalEmissorClasse record. Two methods add the current entry to one of two
 * lists, given a TipoAcaoRealizada, and two matching methods clear the records. The contract also
 * has domain-list lookups, listing of full records per document, Salvar, XML import and export,
 * and VerificarErros. Setters return void and getters take no argument, so the current entry lives
 * in the implementing object between calls.
 */
using Torvazo.Formularios.Dados;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Quantities, percentages and money values are decimal, dates are DateTime and codes are int;
    /// the identification number is long for the issuer-level record but int for the per-class
    /// record.
    /// </summary>
    public interface IAumentoCapitalEmissorNegocios
    {
        /// <summary>
        /// The two Adicionar methods each take a TipoAcaoRealizada, one for the issuer-level list
        /// and one for the per-class list; the matching readers are RetornarTipoAcaoRealizada and
        /// RetornarTipoAcaoRealizadaClasse.
        /// </summary>
        void AdicionarNaListaAumentoDoCapitalDoEmissor(TipoAcaoRealizada tipoAcaoRealizada);
        void AdicionarNaListaCapitalSocialPorClasseAcoes(TipoAcaoRealizada tipoAcaoRealizada);
        void AtribuirCodigoClasseAcaoPreferencial(int codigoClasseAcaoPreferencial);
        void AtribuirCodigoTipoSubscricao(int codigoTipoSubscricao);
        void AtribuirDataDeLiberacao(System.DateTime dataDeliberacao);
        void AtribuirDataEmissao(System.DateTime dataEmissao);
        void AtribuirDescricaoCriterioDefinicaoPrecoEmissao(string descricaoCriterioDefinicaoPrecoEmissao);
        void AtribuirFormaIntegralizacao(string formaIntegralizacao);
        /// <summary>
        /// Takes a long identification number, while the per-class variant on the next line takes
        /// an int, so class-level numbers must fit in Int32.
        /// </summary>
        void AtribuirHistoricoAcrescimoCapitalEmissor(long numeroIdentificacao);
        void AtribuirHistoricoAcrescimoCapitalEmissorClasse(int numeroIdentificacaoAcrescimoCapitalEmissor);
        void AtribuirNomeOrgaoDeliberacaoAcrescimo(string nomeOrgaoDeliberacaoAcrescimo);
        void AtribuirNumeroIdentificacao(long numeroIdentificacao);
        void AtribuirNumeroIdentificacaoAcrescimoCapitalEmissorClasse(int numeroIdentificacaoAcrescimoCapitalEmissor);
        /// <summary>
        /// The parameterless overload of ListarDadosCompletosAumentoCapitalEmissor takes no
        /// document number, unlike its other overload, which receives it as an argument.
        /// </summary>
        void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento);
        void AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal percentualSubscricaoRelacaoCapitalAnterior);
        void AtribuirQuantidadeAcaoOrdinaria(decimal quantidadeAcaoOrdinaria);
        void AtribuirQuantidadeAcaoPorClasse(decimal quantidadeAcao);
        /// <summary>
        /// The only setter here with a second argument, a bool passed alongside the preferred-share
        /// quantity.
        /// </summary>
        void AtribuirQuantidadeAcaoPreferencial(decimal quantidadeAcaoPreferencial, bool validarComLista);
        void AtribuirQuantidadeTotalAcao(decimal quantidadeTotalAcao);
        void AtribuirValorPrecoEmissao(decimal valorPrecoEmissao);
        void AtribuirValorTotalEmissao(decimal valorTotalEmissao);
        void ExportarXml(string caminhoArquivo);
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// Clearing is split the same way as adding and assigning: one method for the issuer-level
        /// record and one for the per-class record, both without arguments.
        /// </summary>
        void LimparHistoricoAcrescimoCapitalEmissor();
        void LimparHistoricoAcrescimoCapitalEmissorClasse();
        /// <summary>
        /// Lista dados do Aumento do Capital de Emissores
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.HistoricoAcrescimoCapitalEmissor> ListarDadosCompletosAumentoCapitalEmissor(
            long numeroSequencialDocumento);
        /// <summary>
        /// Lista dados do Aumento do Capital de Emissores
        /// </summary>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.HistoricoAcrescimoCapitalEmissor> ListarDadosCompletosAumentoCapitalEmissor();
        /// <summary>
        /// Selecionar lista de detalhe dominio para diversos casos
        /// </summary>
        /// <param name="versaoDominioRecursivo">Se for 0, indica que a tabela filha é a mesma versão da tabela pai</param>
        /// <param name="tipoDominio">Tipo dominio pai</param>
        /// <param name="tipoDominioRecursivo">Tipo dominio filho</param>
        /// <param name="opcaoDominio">0 - Tipo Aumento com Exclusão de ação. 1 - Tipo integralização. 2 - Tipo de preço de emissão. 3 - Control em Capitalização</param>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarDetalheDomino(
            short versaoDominioRecursivo, Torvazo.Formularios.Entidades.TipoDominio tipoDominio,
            Torvazo.Formularios.Entidades.TipoDominio tipoDominioRecursivo, short opcaoDominio);
        /// <summary>
        /// The Retornar members mirror the Atribuir members above with the same types, for example
        /// DateTime for RetornarDataDeLiberacao and decimal for RetornarValorTotalEmissao.
        /// </summary>
        int RetornarCodigoClasseAcaoPreferencial();
        int RetornarCodigoTipoSubscricao();
        System.DateTime RetornarDataDeLiberacao();
        System.DateTime RetornarDataEmissao();
        string RetornarDescricaoCriterioDefinicaoPrecoEmissao();
        string RetornarFormaIntegralizacao();
        /// <summary>
        /// Returns whole record objects, unlike the other getters, which each return a single
        /// field.
        /// </summary>
        Torvazo.Formularios.Entidades.HistoricoAcrescimoCapitalEmissor
            RetornarHistoricoAcrescimoCapitalEmissor();
        Torvazo.Formularios.Entidades.HistoricoAcrescimoCapitalEmissorClasse
            RetornarHistoricoAcrescimoCapitalEmissorClasse();
        string RetornarNomeOrgaoDeliberacaoAcrescimo();
        long RetornarNumeroIdentificacao();
        int RetornarNumeroIdentificacaoAcrescimoCapitalEmissorClasse();
        decimal RetornarPercentualSubscricaoRelacaoCapitalAnterior();
        decimal RetornarQuantidadeAcaoOrdinaria();
        decimal RetornarQuantidadeAcaoPorClasse();
        decimal RetornarQuantidadeAcaoPreferencial();
        decimal RetornarQuantidadeTotalAcao();
        Torvazo.Formularios.Entidades.TipoAcaoRealizada RetornarTipoAcaoRealizada();
        Torvazo.Formularios.Entidades.TipoAcaoRealizada RetornarTipoAcaoRealizadaClasse();
        decimal RetornarValorPrecoEmissao();
        decimal RetornarValorTotalEmissao();
        /// <summary>
        /// Takes no arguments, so what it persists is whatever state the implementing object holds
        /// at the time of the call.
        /// </summary>
        void Salvar();
        /// <summary>
        /// Realiza a verificação de erros das informações salvas no ambiente.
        /// </summary>
        /// <returns>Coleção de objetos <c>Validador</c> contendo todos os erros de validação possíveis no ambiente.</returns>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros();
        /// <summary>
        /// The quote-scale code has its setter and getter declared apart from the other Atribuir
        /// and Retornar pairs, but follows the same int pattern.
        /// </summary>
        void AtribuirCodigoEscalaCotacao(int codigoEscalaCotacao);
        int RetornarCodigoEscalaCotacao();
        /// <summary>
        /// Takes and returns nothing, so its outcome can only show through the object's state or an
        /// exception.
        /// </summary>
        void VerificarQuantidadeAcoesPreferenciais();
    }
}
