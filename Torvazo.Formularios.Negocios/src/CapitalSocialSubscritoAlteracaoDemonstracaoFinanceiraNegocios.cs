/*
 * Keeps the business rules for the subscribed share capital change table of a financial statement,
 * holding an empty entity and the sequence number of the document it belongs to. The one working
 * path fills the change-origin combo: ListarOrigemAlteracao calls the four-parameter
 * ListarDominios, which reads the current domain version for the held document number and asks
 * DominioNegocios for the entries in the configured language. The XML export, import and
 * error-check overrides do no work, and ImportarXmlQuadroITRDFP throws. Dispose drops the entity
 * reference once and then hands over to the base class.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using System.Windows.Forms;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    [Serializable()]
    public class CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios : NegociosBase
    {
        private const string ASSINATURA = "9C638E76-3AA2-43cf-9D7D-73559AB47E67";
        private const string NOME_ARQUIVO_XML = "CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira.xml";

        private CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira _capitalSocial;
        private long _numeroSequencialDocumento;

        #region Construtores

        /// <summary>
        /// The document number given here is the one every domain lookup later passes to
        /// RetornarDominioAtual.
        /// </summary>
        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento)
        {
            _capitalSocial = new CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira();

            _numeroSequencialDocumento = numeroSequencialDocumento;  
        }

        public CapitalSocialSubscritoAlteracaoDemonstracaoFinanceiraNegocios()
        {
            _capitalSocial = new CapitalSocialSubscritoAlteracaoDemonstracaoFinanceira();

            // Int64.MinValue stands for "no document" and is passed unchanged to the domain
            // lookups.
            _numeroSequencialDocumento = Int64.MinValue;
        }

        #endregion

        #region Lista Combos

        public IList<DetalheDominio> ListarOrigemAlteracao()
        {
            // The first 0 is the recursive domain version and the last 0 the selected option, with
            // TipoDominio.Nenhum as the recursive domain type.
            return ListarDominios(0, TipoDominio.OrigemAlteracaoCapitalSocialSubscrito, TipoDominio.Nenhum, 0);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> lstRetorno;
            DominioNegocios dominioNegocios = new DominioNegocios();

            // The version is turned into text and back into a short, so a version above 32767
            // raises OverflowException, while 3 becomes "3" and then 3.
            short numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            lstRetorno = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, numeroVersaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return lstRetorno;
        }

        /// <summary>
        /// Unlike the other overload, the recursive version comes from the caller instead of
        /// repeating the current version.
        /// </summary>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> lstRetorno;

            short numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            lstRetorno = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            // The cast works only when DominioNegocios returns a List instance; any other IList
            // raises InvalidCastException.
            return (List<DetalheDominio>)lstRetorno;
        }

        #endregion

        #region Exportar/Importar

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
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public override IList<Validador> VerificarErros()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The guard makes a second Dispose skip the cleanup, but the base Dispose is still
            // called every time.
            if (!IsDisposed)
            {
                // marca o Dispose como realizado
                IsDisposed = true;

                if (disposing)
                {
                    _capitalSocial = null;
                }
            }
            // chama o Dispose da classe base
            base.Dispose(disposing);
        }
    }
}
