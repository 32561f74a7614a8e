using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

using System.Transactions;


namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Este gerenciador é responsável por fornecer recursos para apresentação e validação 
    /// sobre resumo do plano contábil
    /// </summary>
    public class ResumoPlanoContaGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Objeto que contém regras de acesso ao negócio
        /// </summary>
        private ResumoPlanoContaNegocios _resumoPlanoConta;

        /// <summary>
        /// identificador do documento
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Construtor
        /// </summary>
        public ResumoPlanoContaGerenciador()
        {
            // Opens a database session only while the business object is built, so whatever it
            // loads on construction runs inside that session; the session is disposed before the
            // constructor returns.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _resumoPlanoConta = new ResumoPlanoContaNegocios();
					      // Zero means no document is bound, unlike the overloads that take a
					      // document number.
					      _numeroSequencialDocumento = 0;
            }
        }

        /// <summary>
        /// Construtor sobrecarregado
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador do documento</param>
        public ResumoPlanoContaGerenciador(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _resumoPlanoConta = new ResumoPlanoContaNegocios(numeroSequencialDocumento);
                _numeroSequencialDocumento = numeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Construtor sobrecarregado
        /// </summary>
        /// <param name="documento">Objeto que representa o documento</param>
        public ResumoPlanoContaGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Throws NullReferenceException when documento is null, before any business object
                // exists.
                _resumoPlanoConta = new ResumoPlanoContaNegocios(documento.NumeroSequencialDocumento);
					      _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Implementa a exportação dos dados do sub-quadro
        /// </summary>
        /// <param name="caminhoArquivo">identifica o caminho do arquivo</param>
        public override void ExportarXml(String caminhoArquivo)
        {
            // Runs with no database session of its own, unlike the other calls in this class, so
            // any data the export reads must come from the caller's session or from what was
            // loaded earlier.
            this._resumoPlanoConta.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Implementa a importação para o Resumo do Plano de contas.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo para realizar a operação.</param>
        /// <param name="parametros">Ordem dos objetos abaixo: Codigo da Credor da Empresa, Codigo do Balanço patrimonial</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    // Complete is called on the scope once the import returns, so when it is
                    // disposed the database writes made by the import are committed; an exception
                    // skips Complete and rolls them back.
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // Parameter order matters to the business layer: creditor code of the
                        // company first, then balance sheet code.
                        object resultado = this._resumoPlanoConta.ImportarXml(caminhoArquivo, parametros);
                        scope.Complete();
                        return resultado;
                    } 
                    
                }
            }
            catch
            {
                // Rethrows unchanged, keeping the original stack trace; the catch adds no
                // handling.
                throw;
            }
        }

        /// <summary>
        /// Realiza a importação de dados do quadro.
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo a ser importado</param>
        /// <param name="numeroSequencialDocto">numero sequencial do documento em questao</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._resumoPlanoConta.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            } 
        }

        /// <summary>
        /// Importação ITR/DFP não disponível para este quadro.
        /// </summary>
        /// <param name="caminhoArquivo">identifica o caminho do arquivo</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws, so callers must not offer ITR/DFP import for this form.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifica se existe algum erro na apresentacao do formulario ITR
        /// </summary>    
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The error list is built while the session is open, which lets validations that
                // read the database run inside it.
                return this._resumoPlanoConta.VerificarErros();
            }                
        }
    }
}
