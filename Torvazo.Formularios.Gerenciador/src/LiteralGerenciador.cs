using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador da classe Literal
    /// </summary>
    public class LiteralGerenciador : GerenciadorBase
    {
        private LiteralNegocios _literalNegocios;

        /// <summary>
        /// Handler signature for the language-change notification. It takes no arguments, so
        /// subscribers re-read the language themselves.
        /// </summary>
        public delegate void AlteracaoIdioma();
        /// <summary>
        /// The event is static, so it is shared by every instance. Subscribers stay referenced for
        /// the life of the process unless they unsubscribe.
        /// </summary>
        public static event AlteracaoIdioma IdiomaAlterado;

        /// <summary>
        /// Construtor
        /// </summary>
        public LiteralGerenciador()
        {
            // No database scope is opened here. Each query method opens its own.
            _literalNegocios = new LiteralNegocios();
        }

        #region [Public]
        /// <summary>
        /// Retorna uma entidade do controle com o literal selecionado
        /// </summary>
        /// <param name="idioma">Idioma escolhido pelo usuário</param>
        /// <param name="nomeLiteral">Variável do controle</param>
        /// <param name="numeroVersaoLiteral">Versão dos literais</param>
        /// <returns>Literal</returns>
        public Literal RetornarLiteral(string idioma, string nomeLiteral, short numeroVersaoLiteral)
        {
            using (new GerenciadorBD())
            {
                // The lookup is keyed by language, literal name and literal version. All three are
                // needed to pick one text.
                return _literalNegocios.RetornarLiteral(idioma, nomeLiteral, numeroVersaoLiteral);
            }
        }

        /// <summary>
        /// Retorna Lista de Literais
        /// </summary>
        /// <param name="idioma"></param>
        /// <param name="literais"></param>
        /// <param name="numeroVersaoLiteral"></param>
        /// <returns></returns>
        
        public List<ControlePorLiteral> RetornarLiterais(string idioma, List<ControlePorLiteral> literais, short numeroVersaoLiteral)
        {
            using (new GerenciadorBD())
            {
                // Resolves a whole batch of controls in one scope, instead of one scope per
                // literal.
                return _literalNegocios.RetornarLiterais(idioma, literais, numeroVersaoLiteral);
            }
        }

        /// <summary>
        /// Obtêm a versão atual dos Literais
        /// </summary>
        /// <returns></returns>
        public VersaoLiteral RetornarVersaoLiteralAtual()
        {
            using (new GerenciadorBD())
            {
                // Returns the current literal version, which callers pass back as
                // numeroVersaoLiteral.
                return _literalNegocios.RetornarVersaoLiteralAtual();
            }
        }

        /// <summary>
        /// Salva o idioma do usuário
        /// </summary>
        /// <param name="_idioma">Idioma selecionado</param>
        public static void Salvar(string _idioma)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // Static call. The language is saved without any LiteralGerenciador instance.
                    LiteralNegocios.Salvar(_idioma);
                }
            }
            catch (Exception)
            {
                
                // If saving fails, the exception leaves here and the event below is not raised.
                throw;
            }
            // Raised only after the save has completed and its scope has closed, so listeners
            // reading the language see the stored value.
            DispararAlteracaoIdioma();
        }


        /// <summary>
        /// Protected static, so derived types can also raise the notification.
        /// </summary>
        protected static void DispararAlteracaoIdioma()
        {
            // A null event means no subscribers. Invoking it without this check would throw
            // NullReferenceException.
            if (IdiomaAlterado != null)
            {
                IdiomaAlterado();
            }

        }

        #endregion

        #region [Public]

        /// <summary>
        /// ExportarXml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Importar Xml Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// ImportarXmlQuadroITRDFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// VerificarErros
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
