using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Business contract for the capital distribution form. Its grid rows are kept in
    /// ListaClassesAcoes.
    /// </summary>
    public interface IDistribuicaoCapitalSocialNegocios
    {
        /// <summary>
        /// Adds a share class row at the given grid index. RemoverRegistroGrid removes a row by
        /// matching the row object rather than its position.
        /// </summary>
        void AdicionarRegistroGrid(ClasseAcoes classeAcoes, int index);
        void RemoverRegistroGrid(ClasseAcoes classeAcoes);

        void Atualizar(DistribuicaoCapitalSocial distribuicaoCapitalSocial);
        /// <summary>
        /// Excluir DistribuicaoCapitalSocial
        /// </summary>
        void Excluir(DistribuicaoCapitalSocial distribuicaoCapitalSocial);
        /// <summary>
        /// Exporta para um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo a ser criado</param>
        void ExportarXml(string caminhoArquivo);
        /// <summary>
        /// Importa um arquivo XML e popula um lista, com suas informações.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo</param>
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// The list that backs the share class grid. ListaCorrenteVazia and ListarValoresCorrentes
        /// read from it.
        /// </summary>
        IList<ClasseAcoes> ListaClassesAcoes { get; set; }
        /// <summary>
        /// Usado para verificar se a lista criada com os dados do grid
        /// está vazia.
        /// </summary>
        bool ListaCorrenteVazia();
        IList<DetalheDominio> ListarClasseAcao();
        IList<ClasseAcoes> ListarValoresCorrentes();
        ClasseAcoes ObterCLasseAcoesGrid(int indice);
        string ObterDescricaoClasseAcao(int CodigoOpcao);
        /// <summary>
        /// Finds where a given share class sits in the grid list.
        /// </summary>
        int ObterIndiceClasseAcoes(ClasseAcoes classeAcoes);
        /// <summary>
        /// Salvar
        /// </summary>
        void Salvar(DistribuicaoCapitalSocial distribuicaoCapitalSocial);
        /// <summary>
        /// Manipular quais informações serão salvas.
        /// </summary>
        void SalvarInformacoes(DistribuicaoCapitalSocial distribuicaoCapitalSocial, bool Inclusao);
        /// <summary>
        /// Usado para Selecionar DistribuicaoCapitalSocial
        /// </summary>
        DistribuicaoCapitalSocial Selecionar(bool Agregado);
        /// <summary>
        /// Validar Data
        /// </summary>
        void ValidarData(string data);
        /// <summary>
        /// Validar Percentuais de Ordinarias e Preferenciais vs Total
        /// </summary>
        void ValidarPercentuaisOrdPrefVsTotal(DistribuicaoCapitalSocial _distribuicaoCapitalSocial);
        /// <summary>
        /// Validar Quantidade de Ações Preferenciais
        /// </summary>
        void ValidarQuantidadeAcoesPreferenciais(DistribuicaoCapitalSocial _distribuicaoCapitalSocial);
        /// <summary>
        /// Validar Quantidades de Ord e Pref vs Total
        /// </summary>
        void ValidarQuantidadesOrdPrefVsTotal(DistribuicaoCapitalSocial _distribuicaoCapitalSocial);
        /// <summary>
        /// Validar Valores Percentuais
        /// </summary>
        void ValidarValoresPercentuais(string valores);
        /// <summary>
        /// Validar Valores Quantidade
        /// </summary>
        void ValidarValoresQuantidade(string valores);
        /// <summary>
        /// Método que verifica se houve algum erro de validação.
        /// </summary>            
        IList<Validador> VerificarErros();
    }
}
