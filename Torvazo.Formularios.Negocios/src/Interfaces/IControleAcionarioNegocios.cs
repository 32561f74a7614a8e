/*
 * Declares the business contract behind a shareholder-control form. Paired Atribuir and Retornar
 * members write and read single fields of the current entry. Validar members check values. Incluir
 * and Excluir members act on two lists: one of shareholder rows and one of preferred-share rows.
 * Two dictionaries tie each row object to a TipoAcaoRealizada. Salvar and the list-editing members
 * take no arguments, so they can only work from state already set on the implementing object.
 * ImportarXml and ExportarXml move the data through XML files named by path.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IControleAcionarioNegocios
    {
        /// <summary>
        /// Many setters take a string or a small numeric code while the matching Retornar member
        /// gives back DateTime, decimal or short, so converting text into the returned type is left
        /// to the implementation.
        /// </summary>
        void AtribuirAcionistaControlador(short value);
        void AtribuirClasseAcaoPorClasseAcao(long value);
        void AtribuirControlesAcionariosAcionistasFilhos(List<ControleAcionarioAcionista> value);
        void AtribuirControlesAcionariosPreferenciais(List<ControleAcionarioPreferencial> value);
        void AtribuirCPFCNPJ(string value);
        void AtribuirDataComposicaoCapitalSocial(string value);
        void AtribuirDataUltimaAlteracao(string value);
        void AtribuirEstado(Estado value);
        void AtribuirIdentificacaoAcionistaRelacionado(int value);
        void AtribuirLinhaSelecionadaAcionistas(int value);
        void AtribuirLinhaSelecionadaPreferenciais(int value);
        void AtribuirListaPreferenciais(List<ControleAcionarioPreferencial> lista);
        void AtribuirNacionalidade(string value);
        /// <summary>
        /// One overload works from a TipoPessoa alone, the other from a full Pessoa.
        /// </summary>
        void AtribuirNomePessoa(TipoPessoa tipoPessoa);
        void AtribuirNomePessoa(Pessoa pessoa);
        void AtribuirParticipanteAcionista(short value);
        /// <summary>
        /// Percentages are set as strings but read back and validated as decimals, so a value that
        /// cannot be parsed has to be handled behind this contract.
        /// </summary>
        void AtribuirPercentualAcoesOrdinarias(string value);
        void AtribuirPercentualAcoesPorClasseAcao(string value);
        void AtribuirPercentualAcoesPreferenciais(string value);
        void AtribuirPercentualTotalAcoes(string value);
        void AtribuirPessoa(Pessoa value);
        void AtribuirQuantidadeAcoesOrdinarias(long value);
        void AtribuirQuantidadeAcoesPorClasseAcao(long value);
        void AtribuirQuantidadeAcoesPreferenciais(long value);
        void AtribuirQuantidadeTotalAcoes(long value);
        void AtribuirTipoPessoa(TipoPessoa value);
        void AtribuirTipoRegistro(TipoControleAcionario value);
        void AtualizarListaAcionistas();
        void AtualizarListaPreferenciais();
        /// <summary>
        /// Keyed by the shareholder row object, so a row maps to a single TipoAcaoRealizada at a
        /// time and setting it again replaces the earlier entry.
        /// </summary>
        Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> DicionarioOperacao { get; set; }
        /// <summary>
        /// Same mapping for preferred-share rows, kept apart from the shareholder dictionary.
        /// </summary>
        Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada> DicionarioOperacaoAcoes { get; set; }
        ControleAcionarioAcionista ControleAcionarioAcionista { get; set; }
        List<ControleAcionarioAcionista> ControleAcionarioAcionistas { get; set; }
        List<ControleAcionarioPreferencial> ControleAcionarioPreferenciais { get; set; }
        ControleAcionarioPreferencial ControleAcionarioPreferencial { get; set; }
        /// <summary>
        /// Excluir and Incluir receive no row or index. The target must come from held state, and
        /// AtribuirLinhaSelecionadaAcionistas, AtribuirLinhaSelecionadaPreferenciais and the
        /// ControleAcionario properties are the members here that set such state.
        /// </summary>
        void ExcluirItemAcionistas();
        void ExcluirItemPreferenciais();
        void ExportarXml(string caminhoArquivo);
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        void IncluirItemAcionistas();
        void IncluirItemPreferenciais();
        /// <summary>
        /// Each call takes an int and returns a list of child rows: one method for shareholders,
        /// one for preferred rows.
        /// </summary>
        List<ControleAcionarioAcionista> InserirRegistrosFixosFilhos(int value);
        List<ControleAcionarioPreferencial> InserirRegistrosFixosFilhosPreferencial(int value);
        /// <summary>
        /// Loads the shareholder rows of the document identified by its sequential number.
        /// </summary>
        List<ControleAcionarioAcionista> Listar(long numeroSequencialDocumento);
        IList<DetalheDominio> ListarAcionistaControlador();
        IList<DetalheDominio> ListarClasseAcao();
        IList<DetalheDominio> ListarParticipanteAcordoAcionista();
        IList<Pessoa> ListarPessoas();
        short RetornarAcionistaControlador();
        long RetornarClasseAcaoPorClasseAcao();
        IList<ControleAcionarioAcionista> RetornarControlesAcionariosAcionistasFilhos();
        IList<ControleAcionarioPreferencial> RetornarControlesAcionariosPreferenciais();
        DateTime RetornarDataComposicaoCapitalSocial();
        DateTime RetornarDataUltimaAlteracao();
        ControleAcionarioAcionista RetornarEntidadeAcionistaPreenchida();
        ControleAcionarioPreferencial RetornarEntidadePreferencialPreenchida();
        Estado RetornarEstado();
        int RetornarIdentificacaoAcionistaRelacionado();
        List<ControleAcionarioAcionista> RetornarListaPreenchida();
        string RetornarNacionalidade();
        short RetornarParticipanteAcionista();
        decimal RetornarPercentualAcoesOrdinarias();
        decimal RetornarPercentualAcoesPreferenciais();
        decimal RetornarPercentualTotalAcoes();
        Pessoa RetornarPessoa();
        long RetornarQuantidadeAcoesOrdinarias();
        long RetornarQuantidadeAcoesPreferenciais();
        long RetornarQuantidadeTotalAcoes();
        TipoControleAcionario RetornarTipoRegistro();
        /// <summary>
        /// Has no parameters, so whatever it stores must already be set on the object through the
        /// Atribuir members, properties or dictionaries.
        /// </summary>
        void Salvar();
        string SelecionarAcionistaControlador(int codigo);
        string SelecionarClasseAcao(int codigo);
        string SelecionarEscalaMoeda(int codigoEscalaMoeda);
        string SelecionarMoeda(int codigoMoeda);
        string SelecionarParticipanteAcordoAcionista(int codigo);
        void ValidarAcionistaControlador(object value);
        /// <summary>
        /// Receives a TipoControleAcionarioClasse beside the value, so the same value can be judged
        /// differently depending on that type.
        /// </summary>
        void ValidarClasseAcaoPorClasseAcao(TipoControleAcionarioClasse tipo, object value);
        /// <summary>
        /// The CPF/CNPJ check and both date checks get the TipoPessoa, so what passes can depend on
        /// the kind of person.
        /// </summary>
        void ValidarCPFCNPJ(TipoPessoa tipoPessoa, string value);
        void ValidarDataComposicaoCapitalSocial(TipoPessoa tipoPessoa, string value);
        void ValidarDataUltimaAlteracao(TipoPessoa tipoPessoa, string value);
        void ValidarEstado(string value);
        void ValidarNacionalidade(string value);
        void ValidarNomePessoa(string value);
        void ValidarParticipanteAcionista(object value);
        void ValidarPercentualAcoesOrdinarias(decimal value);
        void ValidarPercentualAcoesPorClasseAcao(decimal value);
        void ValidarPercentualAcoesPreferenciais(decimal value);
        /// <summary>
        /// The total percentage check takes the TipoControleAcionario, as does the total quantity
        /// check below.
        /// </summary>
        void ValidarPercentualTotalAcoes(TipoControleAcionario tipoControleAcionario, decimal value);
        void ValidarQuantidadeAcoesOrdinarias(long value);
        void ValidarQuantidadeAcoesPorClasseAcao(long value);
        void ValidarQuantidadeAcoesPreferenciais(long value);
        /// <summary>
        /// Receives the ordinary, preferred and total quantities together so they can be checked
        /// against each other, not only one at a time.
        /// </summary>
        void ValidarQuantidadeTotalAcoes(TipoControleAcionario tipoControleAcionario, long qtdAcoesOrdinarias, long qtdAcoesPreferenciais, long qtdTotalAcoes);
        /// <summary>
        /// The Validar members return void. This is the member here that hands back Validador
        /// results.
        /// </summary>
        IList<Validador> VerificarErros();
        bool VerificarPessoa();
    }
}
