/*
 * Public counterpart of GerenciadorBD. It builds a NegociosBase with true as the first argument,
 * optionally with a usarTransacao flag, and exposes commit, rollback and shrink operations on the
 * underlying Database. Disposal goes through an explicit IDisposable implementation that calls the
 * base Dispose(true). A using block therefore releases it the same way it releases GerenciadorBD
 * in the managers.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System;
    using System.Collections.Generic;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;

    public class GerenciadorGenerico : NegociosBase, IDisposable
    {
        #region Construtores

        public GerenciadorGenerico() :
            base(true)
        {

        }

        /// <summary>
        /// usarTransacao is forwarded to the base after the leading true, matching the
        /// GerenciadorBD overload with the same arguments.
        /// </summary>
        public GerenciadorGenerico(bool usarTransacao) :
            base(true, usarTransacao)
        {

        }
        #endregion

        #region Manipulação de Transação
        public void CommitTransaction()
        {
            this.Database.CommitTransaction();
        }

        public void RollbackTransaction()
        {
            this.Database.RollbackTransaction();
        }

        /// <summary>
        /// Forwards to Database.ShrinkDatabase; this class makes no transaction or state check
        /// first.
        /// </summary>
        public void ShrinkDatabase()
        {
            this.Database.ShrinkDatabase();
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Explicit interface implementation: it runs when the object is disposed through
        /// IDisposable, as a using block does, and calls the base Dispose(true).
        /// </summary>
        void IDisposable.Dispose()
        {
            base.Dispose(true);
        }
        #endregion

        #region Métodos Abstratos da Base

        public override void ExportarXml(string caminhoArquivo)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new System.Exception("The method or operation is not implemented.");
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

        #endregion

    }
}
