/*
 * Business layer over domain lookup tables: it lists domain options, selects single options, and
 * reads either the latest domain version or the one configured for a document. Each call opens a
 * short-lived data object under its own signature constant. The ListarDominios overloads all
 * funnel into the seven-argument one, filling in user type 1, no parent domain, option 0 or the
 * culture from Idioma. The last list fetched is held in _dominios until Dispose. The export,
 * import and validation overrides inherited from NegociosBase throw when called.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    using System;
    using System.Collections.Generic;
    using Torvazo.Formularios.Dados;
    using Torvazo.Formularios.Entidades;

    /// <summary>
    /// Classe de negócio para a tabela de domínio.
    /// </summary>
    internal class DominioNegocios : NegociosBase, IDisposable
    {
        #region Variáveis de Class
        /// <summary>
        /// Each signature string is handed to the constructor of one data class: this one to
        /// DetalheDominioDados, the next to ControleDominioDados, the third to VersaoDominioDados.
        /// Keep each constant paired with its class.
        /// </summary>
        private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        private const string ASSINATURA_CONTROLE_DOMINIO = "D26E6D44-81EB-4697-B475-68DC3B996615";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        /// <summary>
        /// User type supplied by every overload that does not take one.
        /// </summary>
        private const short TIPO_UTILIZADOR = 1;
        #endregion

        #region Propridades de Classe

        /// <summary>
        /// The last list returned is kept here so that Dispose can release it. Callers share this
        /// same list instance.
        /// </summary>
        private IList<DetalheDominio> _dominios;
        #endregion

        #region Constrotures
        public DominioNegocios()
        {
        }
        #endregion

        #region Métodos de Classe
        /// <summary>
        /// The only overload that reaches the database; each call replaces _dominios, so a
        /// previously returned list is no longer referenced here.
        /// </summary>
        public IList<DetalheDominio> ListarDominios(string idioma, short codigoTipoUtilizadorDominio,
            int versaoDominio, int versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            using (DetalheDominioDados detalheDominioDados = new DetalheDominioDados(this.Database, ASSINATURA_DETALHE_DOMINIO))
            {
                this._dominios = detalheDominioDados.Listar(idioma, codigoTipoUtilizadorDominio, versaoDominio, versaoDominioRecursivo,
                    tipoDominio, tipoDominioRecursivo, opcaoDominio);
            }

            return this._dominios;
        }

        public IList<DetalheDominio> ListarDominios(string idioma,
            int versaoDominio, int versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Forwards with user type 1.
            return this.ListarDominios(idioma, TIPO_UTILIZADOR, versaoDominio, versaoDominioRecursivo,
                tipoDominio, tipoDominioRecursivo, opcaoDominio);
        }

        /// <summary>
        /// Sem lista pai: lista as opcoes do dominio como a sobrecarga de um argumento da NegociosBase.
        /// </summary>
        public IList<DetalheDominio> ListarDominios(string idioma, int versaoDominio, int versaoDominioRecursivo, TipoDominio tipoDominio)
        {
            // Uses TipoDominio.Nenhum as the recursive type and 0 as the option, and so reaches
            // the full overload with user type 1.
            return this.ListarDominios(idioma, versaoDominio, versaoDominioRecursivo, tipoDominio, TipoDominio.Nenhum, 0);
        }

        public IList<DetalheDominio> ListarDominios(int versaoDominio, int versaoDominioRecursivo,
            TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Takes the language from Idioma.Cultura, whereas EnderecoNegocios passes
            // Idioma.IdiomaConfigurado through the overload that takes a language.
            return this.ListarDominios(Idioma.Cultura.ToString(), TIPO_UTILIZADOR, versaoDominio, versaoDominioRecursivo,
                tipoDominio, tipoDominioRecursivo, opcaoDominio);
        }

        public DetalheDominio Selecionar(string codigoIdioma, string numeroVersaoDominio, TipoDominio codigoTabelaDominio,
            int codigoOpcaoDominio, string descricaoOpcaoDominio, string siglaOpcaoDominio)
        {
            // The bare throw rethrows with the original stack trace; no handling is added, so
            // data-layer failures reach the caller unchanged.
            try
            {
                using (DetalheDominioDados detalheDominioDados = new DetalheDominioDados(this.Database, ASSINATURA_DETALHE_DOMINIO))
                {
                    return detalheDominioDados.Selecionar(codigoIdioma, numeroVersaoDominio, codigoTabelaDominio, codigoOpcaoDominio,
                        descricaoOpcaoDominio, siglaOpcaoDominio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DetalheDominio SelecionarNovoRelacionado(string codigoIdioma, string numeroVersaoDominio, TipoDominio codigoTabelaDominio,
            int codigoOpcaoDominio, string descricaoOpcaoDominio, string siglaOpcaoDominio, int codigoDominioRelacionado)
        {
            try
            {
                // Same pattern as Selecionar, with the extra codigoDominioRelacionado passed
                // through to the data layer.
                using (DetalheDominioDados detalheDominioDados = new DetalheDominioDados(this.Database, ASSINATURA_DETALHE_DOMINIO))
                {
                    return detalheDominioDados.SelecionarNovoRelacionado(codigoIdioma, numeroVersaoDominio, codigoTabelaDominio, codigoOpcaoDominio,
                        descricaoOpcaoDominio, siglaOpcaoDominio, codigoDominioRelacionado);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Recupera o último domínio enviado pela norrovio.
        /// </summary>
        /// <returns></returns>
        public VersaoDominio RetornarDominioAtivo(TipoDominio tipoDominio)
        {
            using (VersaoDominioDados dominioDados = new VersaoDominioDados(this.Database, ASSINATURA_VERSAO_DOMINIO))
            {
                return dominioDados.SelecionarUltimaVersao(tipoDominio);
            }
        }

        /// <summary>
        /// Recuperar o domínio configurado para um determinado documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="codigoDominio"></param>
        /// <returns></returns>
        public ControleDominio RetornarDominioAtual(long numeroSequencialDocumento, int codigoDominio)
        {
            using (ControleDominioDados dominioDados = new ControleDominioDados(this.Database, ASSINATURA_CONTROLE_DOMINIO))
            {
                // Only a positive document number is looked up. For zero or negative, no query
                // runs and a new ControleDominio built from 0, codigoDominio and 1 is returned;
                // the data object is still created and disposed.
                if (numeroSequencialDocumento > 0)
                {
                    return dominioDados.Selecionar(numeroSequencialDocumento, codigoDominio);
                }
                return new ControleDominio(0, codigoDominio, 1);
            }
        }

        public void Dispose()
        {
            // Releases the reference to the list. Any caller still holding the list from
            // ListarDominios keeps its contents.
            if (this._dominios != null)
            {
                // Only a non-empty list is dropped, so an empty list stays referenced after
                // Dispose.
                if (this._dominios.Count > 0)
                {
                    this._dominios = null;
                }
            }
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            // This and the four overrides below throw a plain Exception whenever they are called.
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
        #endregion
    }
}
