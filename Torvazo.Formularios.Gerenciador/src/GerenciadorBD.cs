/*
 * Internal helper that the managers in this namespace create in using blocks around their calls
 * into the business layer. Each constructor calls NegociosBase with true as the first argument and
 * passes its own arguments after it. CommitTransaction and RollbackTransaction forward to the
 * Database object held by the base. Because it inherits NegociosBase, it also carries that base's
 * overridable XML and validation members.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System;
    using System.Collections.Generic;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;

    class GerenciadorBD : NegociosBase
    {
#region Construtores
        public GerenciadorBD()
            : base(true)
        {

        }

        /// <summary>
        /// usarTransacao reaches the base unchanged; DividasGerenciador.Salvar uses this overload
        /// with true and then calls CommitTransaction.
        /// </summary>
        public GerenciadorBD(bool usarTransacao)
            : base(true, usarTransacao)
        {

        }

        public GerenciadorBD(bool usarTransacao, bool bdAntigo)
            : base(true, usarTransacao, bdAntigo)
        {

        }

        public GerenciadorBD(bool usarTransacao, bool bdAntigo, bool sqlServer)
            : base(true, usarTransacao, bdAntigo, sqlServer)
        {

        }

        /// <summary>
        /// Forwards to Database; DividasGerenciador.Salvar calls it only after its save returns
        /// normally.
        /// </summary>
        public void CommitTransaction()
        {
            this.Database.CommitTransaction();
        }

        /// <summary>
        /// Forwards to the same Database object; no state is checked here first.
        /// </summary>
        public void RollbackTransaction()
        {
            this.Database.RollbackTransaction();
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
