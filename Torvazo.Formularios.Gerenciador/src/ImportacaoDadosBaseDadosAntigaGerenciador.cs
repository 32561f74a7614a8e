/*
 * Delegates every document import and export step, plus the database checks, to one
 * ImportacaoDadosBaseDadosAntigaNegocios instance created in the constructor. Five methods open
 * GerenciadorBD with (false, true), two use the default constructor, and only the import opens it
 * with true and commits. Some method pairs make the same business call and differ only in those
 * GerenciadorBD arguments.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    public class ImportacaoDadosBaseDadosAntigaGerenciador : GerenciadorBase
    {
        #region Atributos

        private ImportacaoDadosBaseDadosAntigaNegocios _importacaoDadosBaseDadosAntiga;
        private Int64 _numeroSequencialDocumento;
        
        #endregion

        #region Construtores

        public ImportacaoDadosBaseDadosAntigaGerenciador()
        {
            _importacaoDadosBaseDadosAntiga = new ImportacaoDadosBaseDadosAntigaNegocios();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Exports with a (false, true) scope and never commits; versao goes to the business layer
        /// unchanged.
        /// </summary>
        public void ExportarDocumentosDadosBaseDadosAntiga(string caminhoArquivo, int versao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(false, true))
            {
                _importacaoDadosBaseDadosAntiga.ExportarDocumentosDadosBaseDadosAntiga(caminhoArquivo, versao);
            }
        }
        
        public void ImportarDocumentosDadosBaseDadosAntiga(string caminhoArquivo)
        {
            // The only transactional scope in this class. CommitTransaction below runs only if the
            // import returns without throwing.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _importacaoDadosBaseDadosAntiga.ImportarDocumentosDadosBaseDadosAntiga(caminhoArquivo);
                
                gerenciadorBD.CommitTransaction();
            }
        }

        public bool VerificarExistenciaDocumentos()
        {
            // Makes the same business call as VerificarExistenciaDocumentosBaseAntiga; only the
            // GerenciadorBD arguments differ.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _importacaoDadosBaseDadosAntiga.VerificarExistenciaDocumentos();
            }
        }

        public bool VerificarExistenciaDocumentosBaseAntiga()
        {
            // Identical call to VerificarExistenciaDocumentos, but the scope is opened with
            // (false, true).
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(false, true))
            {
                return _importacaoDadosBaseDadosAntiga.VerificarExistenciaDocumentos();
            }
        }
        
        public bool VerificarExistenciaBaseDadosAntiga()
        {
            // VerificarExistenciaBaseDados below makes this same business call from a default
            // scope.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(false, true))
            {
                return _importacaoDadosBaseDadosAntiga.VerificarExistenciaBaseDadosAntiga();
            }
        }

        public bool VerificarExistenciaBaseDados()
        {
            // Despite its name, this forwards to VerificarExistenciaBaseDadosAntiga; it differs
            // from that method only by using the default GerenciadorBD constructor.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _importacaoDadosBaseDadosAntiga.VerificarExistenciaBaseDadosAntiga();
            }
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Métodos Públicos da restrição da base

        public bool VerificarTamanhoBaseDadosAntiga()
        {
            // Both restriction checks open a (false, true) scope and return the business layer's
            // bool without committing.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(false, true))
            {
                return _importacaoDadosBaseDadosAntiga.VerificarTamanhoBaseDadosAntiga();
            }
        }

        public bool VerificarQuantidadeMaximaDocumentos()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(false, true))
            {
                return _importacaoDadosBaseDadosAntiga.VerificarQuantidadeMaximaDocumentos();
            }
        }

        #endregion
    }
}
