using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios;
using System.Windows.Forms;


namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Error-check manager that does not derive from GerenciadorBase. Its constructors open no
    /// database scope, but every check runs inside one.
    /// </summary>
    public class VerificarErrosNovoGerenciador
    {
        #region Atributos

        /// <summary>
        /// VerificarErrosNegocios
        /// </summary>
        private VerificarErrosNovoNegocios _verificarErrosNovoNegocios;

        #endregion Atributos
        
        #region Construtor

        /// <summary>
        /// Construtor Classe VerificarErrosNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">num Sequencial de Documento</param>
        public VerificarErrosNovoGerenciador(long numeroSequencialDocumento)
        {
            // Built without a GerenciadorBD scope, unlike the other managers here.
            _verificarErrosNovoNegocios = new VerificarErrosNovoNegocios(numeroSequencialDocumento);
        }

        public VerificarErrosNovoGerenciador()
        {
            // With no document number given, only the overloads that take a document or a number
            // supply one.
            _verificarErrosNovoNegocios = new VerificarErrosNovoNegocios();
        }



        #endregion Construtor

        #region Metodos

        /// <summary>
        /// Método que retorna os erros encontrados
        /// </summary>
        /// <returns>Nós com os erros encontrados</returns>
        public TreeNode[] Verificar()
        {
            using (new GerenciadorBD())
            {
                // Returns the results as tree nodes ready for the Windows Forms tree.
                return _verificarErrosNovoNegocios.Verificar();
            }
        }

        /// <summary>
        /// Método que retorna os erros encontrados verificando a partir de portal NORROVIO
        /// </summary>
        /// <returns>Nós com os erros encontrados</returns>
        public TreeNode[] VerificarWeb(Documento documento, out long numeroSequencialDocumentoWeb)
        {
            using (new GerenciadorBD())
            {
                // An out parameter must be assigned by the callee, so this list is always
                // replaced. The list of delivered documents is then discarded, and the caller
                // receives only the nodes and the web document number.
                List<Documento> documentosEntregues = new List<Documento>();
                return _verificarErrosNovoNegocios.VerificarWeb(documento, out numeroSequencialDocumentoWeb, out documentosEntregues);
            }
        }

        /// <summary>
        /// Método que retorna os erros encontrados verificando a partir de portal NORROVIO
        /// </summary>
        /// <returns>Nós com os erros encontrados</returns>
        public TreeNode[] VerificarWeb(Documento documento, out long numeroSequencialDocumentoWeb, out List<Documento> documentosEntregues)
        {
            using (new GerenciadorBD())
            {
                // Gives the caller the delivered documents too. Otherwise it matches the overload
                // above.
                return _verificarErrosNovoNegocios.VerificarWeb(documento, out numeroSequencialDocumentoWeb, out documentosEntregues);
            }
        }

        /// <summary>
        /// Método que retorna os erros encontrados verificando a partir de portal NORROVIO
        /// </summary>
        /// <returns>Nós com os erros encontrados</returns>
        public TreeNode[] VerificarWeb(out long numeroSequencialDocumentoWeb)
        {
            using (new GerenciadorBD())
            {
                // Checks without a document argument, using what the business object was built
                // with.
                return _verificarErrosNovoNegocios.VerificarWeb(out numeroSequencialDocumentoWeb);
            }
        }


        /// <summary>
        /// Método que retorna os erros encontrados para IPE
        /// </summary>
        /// <returns>Nós com os erros encontrados</returns>
        public TreeNode[] VerificarIPE()
        {
            using (new GerenciadorBD())
            {
                // Returns nodes for display. The overload below returns only a bool for a given
                // document.
                return _verificarErrosNovoNegocios.VerificarIPE();
            }
        }

        /// <summary>
        /// Método que verifica os erros para IPE
        /// </summary>
        /// <param name="numeroSequencialDocumento">num Sequencial de Documento</param>
        public bool VerificarIPE(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // Checks the document number passed in here, not the one given at construction.
                return _verificarErrosNovoNegocios.VerificarIPE(numeroSequencialDocumento);
            }
        }
        
        #endregion Metodos
    }
}
