/*
 * Gives read-only access to executable-system version records: the current one through Selecionar
 * and the latest through two SelecionarUltimaVersao overloads, one of which passes a bool flag on
 * to the data layer. Every call goes through one VersaoExecutavelSistemaDados created in the
 * constructor.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Collections.Generic;
namespace Torvazo.Formularios.Negocios
{
    public class VersaoExecutavelSistemaNegocios: NegociosBase
    {

        #region Variaveis
        private VersaoExecutavelSistemaDados _versaoExecutavelSistemaDados;
        private const string ASSINATURA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        #endregion
        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        public VersaoExecutavelSistemaNegocios()
        {
            // Builds a fresh Database for the data object rather than passing the inherited
            // Database member that the other shown classes use.
            _versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(new Database(),ASSINATURA);
        }
        #endregion

        #region Metodos

        public VersaoExecutavelSistema Selecionar()
        {
            return _versaoExecutavelSistemaDados.Selecionar();
        }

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

        /// <summary>
        /// Returns null rather than an empty list, so a caller that iterates the result must check
        /// for null first.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            return null;
        }

        public VersaoExecutavelSistema SelecionarUltimaVersao()
        {
            return _versaoExecutavelSistemaDados.SelecionarUltimaVersao();
        }

        public VersaoExecutavelSistema SelecionarUltimaVersao(bool executa)
        {
            return _versaoExecutavelSistemaDados.SelecionarUltimaVersao(executa);
        }
        #endregion
    }
}
