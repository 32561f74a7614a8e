/*
 * Builds lookup lists of domain details for a form about cash payments of proceeds, scoped by a
 * document sequence number. Each public list method calls the private four-argument ListarDominios
 * with fixed domain types and codes. That helper creates a new DominioNegocios per call, reads the
 * current version of the requested domain type for the stored sequence number, and lists entries
 * in the configured language. Dispose drops the held entity once, then always defers to the base
 * class.
 */
#region
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System;
using System.Collections.Generic;
#endregion

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios_ : NegociosBase
    {
        private const string ASSINATURA = "98EF2138-2E5F-4945-914E-996789533249";
        private const string NOME_ARQUIVO_XML = "PagamentoProventoDinheiroDemonstracaoFinanceira.xml";
        private PagamentoProventoDinheiroDemonstracaoFinanceira _pagamentoProvento;
        /// <summary>
        /// Sequence number passed to every current-version lookup; Int64.MinValue when built with
        /// the parameterless constructor.
        /// </summary>
        private long _numeroSequencialDocumento;

        public PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios_(long numeroSequencialDocumento)
        {
            _pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceira();
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        public PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios_()
        {
            _pagamentoProvento = new PagamentoProventoDinheiroDemonstracaoFinanceira();
            _numeroSequencialDocumento = Int64.MinValue;
        }

        public IList<DetalheDominio> ListarEventoProvento()
        {
            // Event and proceeds-type lists pass recursive version 0 and selection code 0, with
            // AlteracaoAcoes as the recursive domain type.
            return ListarDominios(0, TipoDominio.EventoProvento, TipoDominio.AlteracaoAcoes, 0);
        }

        public IList<DetalheDominio> ListarTipoProvento()
        {
            return ListarDominios(0, TipoDominio.TipoProvento, TipoDominio.AlteracaoAcoes, 0);
        }

        public IList<DetalheDominio> ListarEspecieAcao()
        {
            // Species are listed with recursive version 1 and selection code 1 under ClasseAcao.
            return ListarDominios(1, TipoDominio.EspecieAjustePL, TipoDominio.ClasseAcao, 1);
        }

        public IList<DetalheDominio> ListarClasseAcao(short opcao)
        {
            // opcao is forwarded as the selection code within EspecieAjustePL, so the classes
            // returned depend on the chosen species code.
            return ListarDominios(1, TipoDominio.ClasseAjustePL, TipoDominio.EspecieAjustePL, opcao);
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

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir,long numeroSequencialDocto)
        {
            return null;
        }

        public override IList<Validador> VerificarErros()
        {
            return null;
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> _dominios;

            DominioNegocios _negocioDominio = new DominioNegocios();
            short _versaoDominioAtual = Convert.ToInt16(_negocioDominio.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            _dominios = _negocioDominio.ListarDominios(Idioma.IdiomaConfigurado, _versaoDominioAtual, _versaoDominioAtual, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return _dominios;
        }

        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios _negocioDominio = new DominioNegocios();
            // The version number goes through ToString and Convert.ToInt16, so it must be in the
            // short range (-32768 to 32767) or an OverflowException is thrown.
            short _versaoDominioAtual = Convert.ToInt16(_negocioDominio.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // Only the main version is looked up; the recursive version comes from the caller
            // unchanged.
            IList<DetalheDominio> _dominios = _negocioDominio.ListarDominios(Idioma.IdiomaConfigurado, _versaoDominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return (List<DetalheDominio>)_dominios;
        }

        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // Setting the flag first makes a second Dispose call skip the release, though
                // base.Dispose still runs each time.
                IsDisposed = true;
                if (disposing)
                {
                    // The entity reference is dropped only when disposing explicitly, not on the
                    // finalizer path.
                    _pagamentoProvento = null;                    
                }
            }
            base.Dispose(disposing);
        }
    }
}
