/*
 * Gives business-level access to domain versions: listing all or only the active ones, selecting
 * by table code and version number or the latest for a TipoDominio, and saving or updating inside
 * a transaction. Every call forwards to one VersaoDominioDados built in the constructor from the
 * inherited Database and a fixed signature.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using System.Transactions;

namespace Torvazo.Formularios.Negocios
{
    public class VersaoDominioNegocios : NegociosBase
    {
        /// <summary>
        /// Created once per instance and shared by every method of this class.
        /// </summary>
        private VersaoDominioDados _versaoDominioDados;

        private const string ASSINATURA = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        public VersaoDominioNegocios()
        {
            _versaoDominioDados = new VersaoDominioDados(Database,ASSINATURA);
        }
        
        public void Atualizar(VersaoDominio versaoDominio, VersaoDominio versaoDominioAnterior)
        {
            // TransactionScopeOption.Required joins an ambient transaction if one exists and
            // creates one otherwise; if the data call throws, Complete is skipped and disposing
            // the scope rolls the write back.
            using (TransactionScope tc = new TransactionScope(TransactionScopeOption.Required))
            {
                _versaoDominioDados.Atualizar(versaoDominio, versaoDominioAnterior);
                tc.Complete();
            }
        }

        public IList<VersaoDominio> Listar()
        {
            return _versaoDominioDados.Listar();
        }

        public IList<VersaoDominio> ListarAtivos()
        {
            return _versaoDominioDados.ListarAtivos();
        }

        public void Salvar(VersaoDominio versaoDominio)
        {
            // Same pattern as Atualizar: the save is committed only when Complete runs before the
            // scope is disposed.
            using (TransactionScope tc = new TransactionScope(TransactionScopeOption.Required))
            {
                _versaoDominioDados.Salvar(versaoDominio);
                tc.Complete();
            }
        }

        public VersaoDominio Selecionar(string codigoTabelaDominio, string numeroVersaoDominio)
        {
            return _versaoDominioDados.Selecionar(codigoTabelaDominio, numeroVersaoDominio);
        }

        public VersaoDominio SelecionarUltimaVersao(TipoDominio tabelaDominio)
        {
            return _versaoDominioDados.SelecionarUltimaVersao(tabelaDominio);
        }

        /// <summary>
        /// Does no work; the import and check overrides below return null, so callers must handle a
        /// null result.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
 
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            return null;
        }

        public override IList<Validador> VerificarErros()
        {
            return null;
        }
    }
}
