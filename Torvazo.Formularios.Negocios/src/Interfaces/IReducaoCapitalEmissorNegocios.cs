/*
 * Declares a stateful contract built mostly from Atribuir setters paired with Retornar getters of
 * the same type, covering decimal, date, text and number values, plus two history entities and two
 * TipoAcaoRealizada lists. The interface itself sets no call order. Alongside these accessors it
 * exposes VerificarErros, which returns Validador entries, a parameterless Salvar, and XML export
 * and import by file path.
 */
#region Using

using System;

using Torvazo.Formularios.Entidades;
using System.Collections.Generic;

#endregion

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IReducaoCapitalEmissorNegocios
    {
        /// <summary>
        /// Neither AdicionarNaLista method has a setter and getter pair. The only TipoAcaoRealizada
        /// getters are RetornarTipoAcaoRealizada and RetornarTipoAcaoRealizadaClasse.
        /// </summary>
        void AdicionarNaListaCapitalSocialPorClasseAcoes(TipoAcaoRealizada tipoAcaoRealizada);

        void AdicionarNaListaReducaoDoCapitalDoEmissor(TipoAcaoRealizada tipoAcaoRealizada);

        void AtribuirCodigoClasseAcaoPreferencial(int codigoClasseAcaoPreferencial);

        void AtribuirDataDeLiberacao(DateTime dataDeliberacao);
        void AtribuirDataReducaoCapital(DateTime dataReducaoCapital);

        void AtribuirDescricaoFormaRestituicao(string descricaoFormaRestituicao);

        /// <summary>
        /// The setter is given a long number, while RetornarHistoricoReducaoCapitalEmissor yields
        /// the entity itself. LimparHistoricoReducaoCapitalEmissor is the matching clear call.
        /// </summary>
        void AtribuirHistoricoReducaoCapitalEmissor(long numeroIdentificacao);

        /// <summary>
        /// The class-level history has the same shape with an int number, the same type
        /// AtribuirNumeroIdentificacaoReducaoCapitalClasse takes.
        /// </summary>
        void AtribuirHistoricoReducaoCapitalEmissorClasse(int numeroIdentificacaoReducaoCapital);

        void AtribuirNumeroIdentificacao(long numeroIdentificacao);

        void AtribuirNumeroIdentificacaoReducaoCapitalClasse(int numeroIdentificacaoReducaoCapital);

        /// <summary>
        /// This interface has no Retornar counterpart for it, but one
        /// ListarDadosCompletosReducaoCapitalEmissor overload accepts the same long document number
        /// explicitly.
        /// </summary>
        void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento);

        void AtribuirPercentualSubscricaoRelacaoCapitalAnterior(decimal percentualSubscricaoRelacaoCapitalAnterior);

        void AtribuirQuantidadeAcaoOrdinaria(decimal quantidadeAcaoOrdinaria);

        void AtribuirQuantidadeAcaoPorClasse(decimal quantidadeAcao);

        /// <summary>
        /// This is the only setter with a second argument, the validarComLista flag.
        /// VerificarQuantidadeAcoesPreferenciais is a separate parameterless call.
        /// </summary>
        void AtribuirQuantidadeAcaoPreferencial(decimal quantidadeAcaoPreferencial, Boolean validarComLista);
        void AtribuirQuantidadeTotalAcao(decimal quantidadeTotalAcao);
        void AtribuirRazaoParaReducao(string razaoParaReducao);

        void AtribuirValorRestituidoPorAcao(decimal valorRestituidoPorAcao);
        void AtribuirValorTotalReducaoCapital(decimal valorTotalReducaoCapital);
        void ExportarXml(string caminhoArquivo);
        /// <summary>
        /// Returns object rather than a typed result, so callers must cast it. Extra arguments go
        /// through params object[].
        /// </summary>
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        void LimparHistoricoReducaoCapitalEmissor();

        void LimparHistoricoReducaoCapitalEmissorClasse();
        /// <summary>
        /// Overloaded: one form takes the document number and the other takes none.
        /// </summary>
        IList<HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor(long numeroSequencialDocumento);
        IList<HistoricoReducaoCapitalEmissor> ListarDadosCompletosReducaoCapitalEmissor();
        /// <summary>
        /// Takes two TipoDominio values plus short version and option arguments, and returns
        /// DetalheDominio entries.
        /// </summary>
        IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio);

        int RetornarCodigoClasseAcaoPreferencial();

        DateTime RetornarDataDeLiberacao();

        DateTime RetornarDataReducaoCapital();

        string RetornarDescricaoFormaRestituicao();

        HistoricoReducaoCapitalEmissor RetornarHistoricoReducaoCapitalEmissor();

        HistoricoReducaoCapitalEmissorClasse RetornarHistoricoReducaoCapitalEmissorClasse();

        long RetornarNumeroIdentificacao();

        int RetornarNumeroIdentificacaoReducaoCapitalClasse();

        decimal RetornarPercentualSubscricaoRelacaoCapitalAnterior();

        decimal RetornarQuantidadeAcaoOrdinaria();

        decimal RetornarQuantidadeAcaoPorClasse();

        decimal RetornarQuantidadeAcaoPreferencial();

        decimal RetornarQuantidadeTotalAcao();

        string RetornarRazaoParaReducao();

        TipoAcaoRealizada RetornarTipoAcaoRealizada();

        TipoAcaoRealizada RetornarTipoAcaoRealizadaClasse();

        decimal RetornarValorRestituidoPorAcao();

        decimal RetornarValorTotalReducaoCapital();

        void Salvar();

        /// <summary>
        /// Errors come back as an IList of Validador.
        /// </summary>
        IList<Validador> VerificarErros();

        void VerificarQuantidadeAcoesPreferenciais();
    }
}
