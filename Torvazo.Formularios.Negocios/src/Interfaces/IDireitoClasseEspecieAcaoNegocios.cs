/*
 * Declares the business contract for maintaining rights by class and kind of share within a
 * document. Most values have an Atribuir setter matched by a Retornar getter. Rows are selected,
 * included, altered and excluded by index or through held state. The Listar members supply domain
 * options, and the Selecionar members turn an int code into its text. The AlterarAntesFechar,
 * CarregamentoInicial and HouveAlteracao flags are both read and written by callers. Salvar exists
 * without arguments and per entity.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IDireitoClasseEspecieAcaoNegocios
    {
        /// <summary>
        /// Regra utilizada para impedir a alteração de
        /// Direitos e Espécies Classe Ação antes de fechar
        /// formulario.
        /// </summary>
        bool AlterarAntesFechar { get; set; }
        /// <summary>
        /// Takes no argument, as does ExcluirItemDireitoClasseEspecieAcao below. The target row
        /// must come from held state, such as the index set by
        /// AtribuirIndexDireitoClasseEspecieAcao or SelecionarDireitoClasseEspecieAcao.
        /// </summary>
        void AlterarItemDireitoClasseEspecieAcao();
        void AtribuirCodigoClasseAcaoPreferencial(long codigoClasseAcaoPreferencial);
        void AtribuirCodigoEspecieAcao(long codigoEspecieAcao);
        void AtribuirDescricaoCaracteristicaReembolsoCapital(string descricaoCaracteristicaReembolsoCapital);
        void AtribuirDescricaoCondicaoAlteracaoDireito(string descricaoCondicaoAlteracaoDireito);
        void AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial);
        void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao);
        void AtribuirDescricaoVotoRestrito(string descricaoVotoRestrito);
        void AtribuirEntidadeLista();
        void AtribuirIndexDireitoClasseEspecieAcao(int indexSelecionado);
        /// <summary>
        /// Indicators are set and returned as long codes, while the Selecionar lookups for the same
        /// topics take an int code and return text.
        /// </summary>
        void AtribuirIndicadorConversibilidade(long indicadorConversibilidade);
        void AtribuirIndicadorDireitoReembolsoCapital(long indicadorDireitoReembolsoCapital);
        void AtribuirIndicadorDireitoVoto(long indicadorDireitoVoto);
        void AtribuirIndicadorRestricaoCirculacao(long indicadorRestricaoCirculacao);
        void AtribuirNumeroIdentificacaoDireitoEspecieClasse(int numeroIdentificacaoDireitoEspecieClasse);
        void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento);
        void AtribuirPercentualTagAlong(decimal percentualTagAlong);
        /// <summary>
        /// PrimeiroAcesso and TipoAcaoRealizada have setters here but no Retornar counterpart, so
        /// callers cannot read them back through this contract.
        /// </summary>
        void AtribuirPrimeiroAcesso(bool primeiroAcesso);
        void AtribuirTextoDireitoDividendo(string textoDireitoDividendo);
        void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada);
        void AtrubuirDescricaoOutraCaracteristicaRelevante(string descricaoOutraCaracteristicaRelevante);
        /// <summary>
        /// Receives both the new and the previous entity, so the implementation has both versions
        /// at hand for the update.
        /// </summary>
        void Atualizar(DireitoClasseEspecieAcao direito, DireitoClasseEspecieAcao direitoAnterior);
        /// <summary>
        /// Regra utilizada para carregar os dados da combo
        /// ao entrar em modo de inserção.
        /// </summary>
        bool CarregamentoInicial { get; set; }
        /// <summary>
        /// One overload removes a single entity; the other removes a whole list.
        /// </summary>
        void Excluir(DireitoClasseEspecieAcao direito);
        void Excluir(IList<DireitoClasseEspecieAcao> direitosExclusao);
        void ExcluirItemDireitoClasseEspecieAcao();
        /// <summary>
        /// Exporta para um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo a ser criado</param>
        void ExportarXml(string caminhoArquivo);
        /// <summary>
        /// Flag Houve Alteracao
        /// </summary>
        bool HouveAlteracao { get; set; }
        /// <summary>
        /// Importa um arquivo XML e popula um lista, com suas informações.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo</param>
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// Takes only an index. The values of the row must come from those already set through the
        /// Atribuir members.
        /// </summary>
        void IncluirItem(int indice);
        /// <summary>
        /// Returns the rows of the document given by its sequential number.
        /// </summary>
        IList<DireitoClasseEspecieAcao> Listar(long numeroSequencialDocumento);
        /// <summary>
        /// Lista os dominios de classe de ação preferencial.
        /// </summary>
        IList<DetalheDominio> ListarClasseAcaoPreferencial();
        IList<DetalheDominio> ListarConversibilidade();
        IList<DetalheDominio> ListarDireitoReembolsoCapital();
        IList<DetalheDominio> ListarDireitoVoto();
        IList<DetalheDominio> ListarEspecieAcaoOuCda();
        IList<DetalheDominio> ListarRestricaoCirculacao();
        long RetornarCodigoClasseAcaoPreferencial();
        long RetornarCodigoEspecieAcao();
        string RetornarDescricaoCaracteristicaReembolsoCapital();
        string RetornarDescricaoCondicaoAlteracaoDireito();
        string RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial();
        string RetornarDescricaoOutraCaracteristicaRelevante();
        string RetornarDescricaoRestricaoCirculacao();
        string RetornarDescricaoVotoRestrito();
        DireitoClasseEspecieAcao RetornarEntidadePreenchida();
        long RetornarIndicadorConversibilidade();
        long RetornarIndicadorDireitoReembolsoCapital();
        long RetornarIndicadorDireitoVoto();
        long RetornarIndicadorRestricaoCirculacao();
        IList<DireitoClasseEspecieAcao> RetornarLista();
        int RetornarNumeroIdentificacaoDireitoEspecieClasse();
        long RetornarNumeroSequencialDocumento();
        decimal RetornarPercentualTagAlong();
        string RetornarTextoDireitoDividendo();
        /// <summary>
        /// This parameterless form sits beside an overload that saves one entity and returns an
        /// int.
        /// </summary>
        void Salvar();
        /// <summary>
        /// Salvar
        /// </summary>
        int Salvar(DireitoClasseEspecieAcao direito);
        /// <summary>
        /// Fetches one row by document sequential number and row identification number together.
        /// </summary>
        DireitoClasseEspecieAcao Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoDireitoEspecieClasse);
        /// <summary>
        /// Every Selecionar lookup takes an int code and returns a string, while the matching
        /// setters and getters use long.
        /// </summary>
        string SelecionarClasseAcaoPreferencial(int codigo);
        string SelecionarConversibilidade(int codigo);
        /// <summary>
        /// Selects a row by index and returns nothing, so its effect shows only through later calls
        /// such as RetornarEntidadePreenchida.
        /// </summary>
        void SelecionarDireitoClasseEspecieAcao(int indice);
        string SelecionarDireitoReembolsoCapital(int codigo);
        string SelecionarDireitoVoto(int codigo);
        string SelecionarEspecieAcaoOuCda(int codigo);
        string SelecionarRestricaoCirculacao(int codigo);
        /// <summary>
        /// Returns Validador results, since none of the setters or Salvar in this contract return a
        /// validation outcome themselves.
        /// </summary>
        IList<Validador> VerificarErros();
    }
}
