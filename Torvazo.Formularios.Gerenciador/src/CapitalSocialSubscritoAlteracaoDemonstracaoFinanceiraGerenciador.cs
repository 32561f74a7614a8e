/*
 * Wraps a CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios object, built with or
 * without a document sequence number, and forwards the origin-domain listing and the
 * GerenciadorBase import, export and error-check members to it. The constructors also keep the
 * sequence number in a field, which is 0 when none is given. Most calls run inside a GerenciadorBD
 * using block, and ImportarXml also opens a Required TransactionScope inside that block.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {
        #region " Construtor "

        /// <summary>
        /// The business object is created in each constructor, and every member delegates to it.
        /// </summary>
        private CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios _capitalSocial;
        /// <summary>
        /// Holds the sequence number given at construction: the value passed in, the document's own
        /// number, or 0 for the parameterless form.
        /// </summary>
        private long _numeroSequencialDocumento;

        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraGerenciador()
        {
            using (new GerenciadorBD())
            {
                _capitalSocial = new CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios();
                _numeroSequencialDocumento = 0;
            }
        }

        /// <summary>
        /// The same number is given to the business object and stored in the field.
        /// </summary>
        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _capitalSocial = new CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
                _numeroSequencialDocumento = numeroSequencialDocumento;
            }
        }

        /// <summary>
        /// NumeroSequencialDocumento is read from the document before either assignment, so a null
        /// documento throws NullReferenceException and leaves both fields unset.
        /// </summary>
        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _capitalSocial = new CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios(documento.NumeroSequencialDocumento);
                _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            }
        }

        #endregion

        #region " Métodos do Gerenciador "

        /// <summary>
        /// Returns the DetalheDominio list of change origins from the business layer.
        /// </summary>
        public IList<DetalheDominio> ListarOrigemAlteracao()
        {
            using (new GerenciadorBD())
            {
                return _capitalSocial.ListarOrigemAlteracao();
            }
        }

        #endregion

        #region " Interface "

        public override void ExportarXml(string caminhoArquivo)
        {
            _capitalSocial.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// The GerenciadorBD using block encloses the transaction, so the scope is disposed first
        /// and the GerenciadorBD afterwards, whether the import returns or throws.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // The scope is completed once the import returns, so its writes are committed
                    // together; if the import throws, they are rolled back.
                    using (TransactionScope escopo = new TransactionScope(TransactionScopeOption.Required))
                    {
                        object resultado = _capitalSocial.ImportarXml(caminhoArquivo, parametros);
                        escopo.Complete();
                        return resultado;
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Forwards the file path and the document number passed by the caller, not the number
        /// stored in the field.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocial.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business layer's list of Validador items while a GerenciadorBD is alive.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _capitalSocial.VerificarErros();
            }
        }

        #endregion
    }
}
