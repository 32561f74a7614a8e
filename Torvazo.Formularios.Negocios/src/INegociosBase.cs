using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Contract every business class fulfils through NegociosBase. Import methods return object, so
    /// each caller must cast the result and handle null.
    /// </summary>
    internal interface INegociosBase
    {
         /// <summary>
        /// Quando chamado, salva todas informações no banco e depois exporta para o XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML que deve ser exportado.</param>
        void ExportarXml(string caminhoArquivo);

        /// <summary>
        /// Quando chamado, importa os dados recebidos no arquivo XML para o ambiente e salva tudo no banco de dados.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML que deve ser importado.</param>
        object ImportarXml(string caminhoArquivo, params object[] parametros);

        /// <summary>
        /// Importa dados de quadros obtidos de arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML que deve ser importado.</param>
        object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto);

        /// <summary>
        /// FormularioAbrir is passed along with the document number. Implementations here either
        /// return null or throw.
        /// </summary>
        object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto);
        

        /// <summary>
        /// Realiza a verificação de erros das informações salvas no ambiente.
        /// </summary>
        /// <returns>Coleção de objetos <c>Validador</c> contendo todos os erros de validação possíveis no ambiente.</returns>
        IList<Validador> VerificarErros();
    }
}
