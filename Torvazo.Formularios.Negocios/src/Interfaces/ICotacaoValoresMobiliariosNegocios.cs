using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Business contract for the securities quotes form. It holds the grid rows, the rows deleted
    /// from it and the domain lists that fill its combos.
    /// </summary>
    public interface ICotacaoValoresMobiliariosNegocios
    {
        /// <summary>
        /// Atribuir lista para combo
        /// </summary>
        void AtribuirEntidadeLista(CotacaoValoresMobiliarios cotacao);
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
        /// Incluir item em grid
        /// </summary>
        void IncluirItem(int indice, CotacaoValoresMobiliarios cotacao);
        /// <summary>
        /// Incluir item deletado
        /// </summary>
        void IncluirItemDeletado(CotacaoValoresMobiliarios cotacao);
        /// <summary>
        /// Listar Classe dos valores mobiliarios enviados
        /// </summary>
        IList<DetalheDominio> ListarClasseAcao();
        /// <summary>
        /// Listar Cotações dos Valores Mobiliários
        /// </summary>
        List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios();
        /// <summary>
        /// Listar Cotações dos Valores Mobiliários
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequencial do Documento</param>
        List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios(long numeroSequencialDocumento);
        /// <summary>
        /// Listar Entidade Administradora
        /// </summary>
        IList<DetalheDominio> ListarEntidadeAdministradora(int versaoDominio, short opcaoDominio);
        /// <summary>
        /// Listar Especie dos valores mobiliarios enviados
        /// </summary>
        IList<DetalheDominio> ListarEspecieAcao();
        /// <summary>
        /// Listar Exercicios Sociais
        /// </summary>
        /// <returns>Exercicios Existentes</returns>
        List<ExercicioSocial> ListarExerciciosSociais();
        /// <summary>
        /// Lists the markets that apply to the code chosen in a combo, so this list has to be
        /// reloaded whenever that choice changes.
        /// </summary>
        IList<DetalheDominio> ListarMercadoValorMobiliario(int codigoSelecionado);
        /// <summary>
        /// Retorna os dados digitados na tela
        /// </summary>
        List<CotacaoValoresMobiliarios> RetornarLista();
        /// <summary>
        /// Método que cobre toda a funcionalidade de Salvar
        /// </summary>
        void Salvar();
        /// <summary>
        /// Salvar Cotações dos Valores Mobiliários
        /// </summary>
        void Salvar(CotacaoValoresMobiliarios cotacao);
        /// <summary>
        /// Selecionar Itens em Cotações
        /// </summary>
        CotacaoValoresMobiliarios Selecionar(CotacaoValoresMobiliarios cotacao);
        /// <summary>
        /// Método que valida um campo data
        /// </summary>
        bool ValidarCampoData(string data, int exe);
        /// <summary>
        /// Overload that takes the financial year as an entity rather than as an int.
        /// </summary>
        bool ValidarCampoData(string data, ExercicioSocial exe);
        /// <summary>
        /// Validar Descrição Outros Valores
        /// </summary>
        bool ValidarCampoDescricaoOutrosValores(string descricao);
        /// <summary>
        /// Método que verifica se houve algum erro de validação.
        /// </summary>            
        IList<Validador> VerificarErros();
    }
}
