using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Manager used only for ErrosEncontrados. Every other override either throws or returns null.
    /// </summary>
    public class VerificarErrosGerenciador : GerenciadorBase
    {
        #region Atributos

        /// <summary>
        /// VerificarErrosNegocios
        /// </summary>
        private VerificarErrosNegocios _verificarErrosNegocios;

        #endregion Atributos

        #region Construtor

        /// <summary>
        /// Construtor Classe VerificarErrosNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">num Sequencial de Documento</param>
        public VerificarErrosGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // The document number is fixed at construction. Every error check on this instance
                // uses it.
                _verificarErrosNegocios = new VerificarErrosNegocios(numeroSequencialDocumento);
            }
        }

        #endregion Construtor

        #region Metodos

        /// <summary>
        /// Método que retorna os erros encontrados
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, IList<Validador>> ErrosEncontrados()
        {
            using (new GerenciadorBD())
            {
                // The dictionary is keyed by string, and each key maps to the validation messages
                // for that key.
                return _verificarErrosNegocios.ErrosEncontrados();
            }
        }

        /// <summary>
        /// Metodo para Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Always throws. This manager has no XML of its own to export.
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo para Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        /// <param name="parametros">parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo para Importar Xml do Quadro
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        /// <param name="numeroSequencialDocto">numero Sequencial Docto</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Método que processa o Quadro que se encontra em processo de Entrega
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always returns null without reading the file, so callers must handle a null result.
            return null;
        }

        /// <summary>
        /// Metodo para chamar VerificarErros
        /// </summary>
        /// <returns>System Collections Generic IList Validador</returns>
        public override IList<Entidades.Validador> VerificarErros()
        {
            // Always throws. Use ErrosEncontrados to get the errors.
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion Metodos
    }
}
