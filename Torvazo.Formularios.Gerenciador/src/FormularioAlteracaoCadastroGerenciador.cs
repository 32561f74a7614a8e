/*
 * Forwards the operations of one document to a FormularioAlteracaoCadastroNegocios instance. These
 * cover reading the AlteracaoCadastro, updating the FormularioCadastral, handling an
 * AnexoDocumento file (locating, validating and saving it), saving, XML export and import, and
 * error checks. The constructor creates the single negocios object that all later calls go to, so
 * whatever it keeps between calls is shared by every method of this instance. Most calls run
 * inside a using GerenciadorBD scope, but AtribuirTextoCaminhoArquivoOriginal and
 * RetornarTipoExcecao do not.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class FormularioAlteracaoCadastroGerenciador : GerenciadorBase
    {
        #region Propriedades
        /// <summary>
        /// Starts null and is assigned by both constructors. There is no parameterless constructor,
        /// so every successfully constructed instance holds one negocios object.
        /// </summary>
        private FormularioAlteracaoCadastroNegocios _formularioAlteracaoCadastroNegocios = null;
        #endregion

        #region Construtores
        public FormularioAlteracaoCadastroGerenciador(Int64 numeroSequencialDocumento) 
        {
            using ( new GerenciadorBD() )
            {
                this._formularioAlteracaoCadastroNegocios = new FormularioAlteracaoCadastroNegocios( numeroSequencialDocumento );
            }
        }

        /// <summary>
        /// Passes all seven keys through unchanged. The string keys are not parsed or checked here,
        /// so any format rule for them belongs to the negocios constructor.
        /// </summary>
        public FormularioAlteracaoCadastroGerenciador(Int64 numeroSequencialDocumento, String numeroQuadroRelacionado, String numeroCampoRelacionado, String numeroGrupoRelacionado, String numeroItemTextoLivre, String numeroSubCampo, Int32 numeroSequencialRegistroNorrovio)

        {
            using ( new GerenciadorBD() )
            {
                this._formularioAlteracaoCadastroNegocios = new FormularioAlteracaoCadastroNegocios( numeroSequencialDocumento, numeroQuadroRelacionado, numeroCampoRelacionado, numeroGrupoRelacionado, numeroItemTextoLivre, numeroSubCampo, numeroSequencialRegistroNorrovio );
            }
        }
        #endregion

        #region Métodos
        public List<AnexoDocumento> SelecionarAnexoDocumento()
        {
            // The catch only rethrows, so an exception from the negocios call reaches the caller
            // with its original stack trace after the GerenciadorBD scope has been disposed.
            try
            {
                using ( new GerenciadorBD() )
                {
                    return this._formularioAlteracaoCadastroNegocios.SelecionarAnexoDocumento();
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }

        public String ObtemPathSistemaAnexoDocumento()
        {
            try
            {
                using ( new GerenciadorBD() )
                {
                    return this._formularioAlteracaoCadastroNegocios.ObtemPathSistemaAnexoDocumento();
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }

        public String ObtemNomeArquivoAnexoDocumento()
        {
            try
            {
                using ( new GerenciadorBD() )
                {
                    return this._formularioAlteracaoCadastroNegocios.ObtemNomeArquivoAnexoDocumento();
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }

        public AlteracaoCadastro RetornarAlteracaoCadastro()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioAlteracaoCadastroNegocios.RetornarAlteracaoCadastro();
            }
        }

        /// <summary>
        /// Forwards the path, the file name and the AnexoDocumento given as arquivoOriginalBanco
        /// unchanged, and returns the negocios result as is.
        /// </summary>
        public Boolean ValidaArquivoAnexoDocumento( String path, String nomeArquivo, AnexoDocumento arquivoOriginalBanco)
        {
            try
            {
                using ( new GerenciadorBD() )
                {
                    return this._formularioAlteracaoCadastroNegocios.ValidaArquivoAnexoDocumento( path, nomeArquivo, arquivoOriginalBanco );
                }
            }
            catch ( Exception )
            {

                throw;
            }
        }

        /// <summary>
        /// Hands both the new and the previous FormularioCadastral to the negocios layer in that
        /// order.
        /// </summary>
        public void AtualizarFormularioCadastral( FormularioCadastral formularioCadastral, FormularioCadastral formularioCadastralAnterior)
        {
            try
            {
                using ( new GerenciadorBD() )
                {
                    this._formularioAlteracaoCadastroNegocios.AtualizarFormularioCadastral( formularioCadastral, formularioCadastralAnterior );
                }
            }
            catch ( Exception )
            {

                throw;
            }
        }

        /// <summary>
        /// Runs without a GerenciadorBD scope and returns nothing. Whatever the negocios object
        /// records here stays on it for later calls made through this instance.
        /// </summary>
        public void AtribuirTextoCaminhoArquivoOriginal(String textoCaminhoArquivoOriginal)
        {
            this._formularioAlteracaoCadastroNegocios.AtribuirTextoCaminhoArquivoOriginal( textoCaminhoArquivoOriginal );
        }

        public void Salvar()
        {
            using ( new GerenciadorBD() )
            {
                this._formularioAlteracaoCadastroNegocios.Salvar();
            }
        }

        /// <summary>
        /// Also runs outside a GerenciadorBD scope and returns the negocios string unchanged.
        /// </summary>
        public String RetornarTipoExcecao()
        {
            return this._formularioAlteracaoCadastroNegocios.RetornarTipoExcecao();
        }

        /// <summary>
        /// Forwards the original file name first and the attachment file name second. Both are
        /// strings, so swapping the arguments would still compile.
        /// </summary>
        public void SalvaArquivoOriginalPathSistema(String nomeArquivoOriginal, String nomeArquivoAnexoDocumento)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioAlteracaoCadastroNegocios.SalvaArquivoOriginalPathSistema( nomeArquivoOriginal, nomeArquivoAnexoDocumento );
            }
        }
        #endregion

        #region Métodos XML

        public override void ExportarXml(string caminhoArquivo)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioAlteracaoCadastroNegocios.ExportarXml( caminhoArquivo );
            }
        }

        /// <summary>
        /// The params array is passed on as one array, so extra arguments arrive exactly as
        /// supplied. With no extra arguments, the negocios call receives an empty array.
        /// </summary>
        public override Object ImportarXml(string caminhoArquivo, params Object[] parametros)
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioAlteracaoCadastroNegocios.ImportarXml( caminhoArquivo, parametros );
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception( "The method or operation is not implemented." );
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception( "The method or operation is not implemented." );
        }

        /// <summary>
        /// Returns the negocios object's IList of Validador directly, without copying or filtering
        /// it.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioAlteracaoCadastroNegocios.VerificarErros();
            }
        }
        #endregion
    }
}
