/*
 * Business-layer holder for one ResumoPlanoConta and a document sequence number, built on
 * NegociosBase. Both constructors create an empty ResumoPlanoConta, and the parameterless one sets
 * the document number to 0. Dispose marks the instance disposed on its first call, clears the
 * reference when that call passes disposing true, and always forwards to the base class.
 */
using System;
 using System.Collections.Generic;
 using Torvazo.Formularios.Entidades;
 
 namespace Torvazo.Formularios.Negocios
 {
     public class ResumoPlanoContaNegocios : NegociosBase
     {
         private const string ASSINATURA_RESUMO_PLANO_CONTA = "E9C64273-A671-4b44-B758-C9442DB5CEEA";
         private const string NOME_ARQUIVO_XML = "ResumoPlanoConta.xml";
 
         private long _numeroSequencialDocumento;
         ResumoPlanoConta _resumoPlanoConta = null;
 
         public ResumoPlanoContaNegocios()
         {
             _resumoPlanoConta = new ResumoPlanoConta();
             _numeroSequencialDocumento = 0;
         }
 
         /// <summary>
         /// Stores the given document number and starts with an empty ResumoPlanoConta, without
         /// touching the database.
         /// </summary>
         public ResumoPlanoContaNegocios(long numeroSequencialDocumento)
         {
             _resumoPlanoConta = new ResumoPlanoConta();
             _numeroSequencialDocumento = numeroSequencialDocumento;
         }
 
         public override void ExportarXml(string caminhoArquivo)
         {
             throw new Exception("The method or operation is not implemented.");
         }
 
         public override object ImportarXml(string caminhoArquivo, params object[] parametros)
         {
             throw new Exception("The method or operation is not implemented.");
         }
 
         public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
         {
             throw new Exception("The method or operation is not implemented.");
         }
 
         public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
         {
             throw new Exception("The method or operation is not implemented.");
         }
 
         public override IList<Validador> VerificarErros()
         {
             throw new Exception("The method or operation is not implemented.");
         }
 
         #region Disposable
         /// <summary>
         /// Only the first call does any cleanup, because IsDisposed is set before the reference is
         /// cleared; a first call with disposing false still marks the instance disposed and leaves
         /// the reference in place for good.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             if (!IsDisposed)
             {
                 IsDisposed = true;
                 if (disposing)
                 {
                     _resumoPlanoConta = null;
                 }
             }
             base.Dispose(disposing);
         }
         #endregion
     }
 }
