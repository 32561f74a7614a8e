/*
 * Resolves countries from the versioned country domain table through DominioNegocios, and stores
 * countries for the auxiliary table through PaisDados. Salvar checks a country's name against
 * ListaPais before saving, so a name already in the domain list returns that listed country and
 * nothing is stored. ListaPais builds its Pais objects from ListaPaisDominio, which picks the
 * domain version from the current Documento. Methods that create a PaisDados, or the
 * DominioNegocios in SelecionarTabelaDominio, dispose it in a finally block.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class PaisNegocios : NegociosBase
    {
        #region CONSTRUTORES

        public PaisNegocios()
            : base()
        {
        }

        #endregion

        #region CONSTANTES

        /// <summary>
        /// Passed with Database to each PaisDados this class creates.
        /// </summary>
        private const string ASSINATURA_PAIS = "26A7B382-0003-45d4-A95E-7A0F8AF717BB";

        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Returns the input unchanged when it does not use the auxiliary table or has a blank
        /// name. Returns the matching domain country when the name is already listed, and otherwise
        /// returns whatever PaisDados.Salvar gives back. Example: input "  Chile " against a listed
        /// "CHILE" fails the exact test and passes the trimmed one, so the listed CHILE is returned
        /// and nothing is saved.
        /// </summary>
        public Pais Salvar(Pais pais)
        {
            PaisDados dados = null;

            try
            {
                // Created before the early returns, so the finally block disposes it even when
                // nothing is saved.
                dados = new PaisDados(Database, ASSINATURA_PAIS);

                if (!pais.IndicadorUtilizacaoTabelaAuxiliar)
                {
                    return pais;
                }

                // The Trim test catches names made only of spaces, which IsNullOrEmpty lets
                // through.
                if (string.IsNullOrEmpty(pais.NomePais) || pais.NomePais.Trim().Length == 0)
                {
                    return pais;
                }

                // ListaPais reloads the whole domain list, so every save that reaches this point
                // queries the domain tables.
                foreach (var p in this.ListaPais())
                {
                    // The exact comparison uses the untrimmed name, and both sides are
                    // upper-cased, so case never matters. A name with outer spaces can still match
                    // through the trimmed test below.
                    if (p.NomePais.ToUpper() == pais.NomePais.ToUpper())
                    {
                        return p;
                    }

                    // The trimmed names are compared as whole names, so outer spaces never matter.
                    // Only the first country in domain-list order is returned.
                    if (p.NomePais.Trim().ToUpper() == pais.NomePais.Trim().ToUpper())
                        return p;
                }
                // Reached only when no listed name matches.
                return dados.Salvar(pais);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (dados != null)
                {
                    dados.Dispose();
                    dados = null;
                }
            }
        }
        /// <summary>
        /// Reads a country from the auxiliary table by code and name. The data object is disposed
        /// whether the lookup returns or throws.
        /// </summary>
        public Pais SelecionarTabelaAuxiliar(int codigoPais, string nomePais)
        {
            PaisDados dados = null;

            try
            {
                dados = new PaisDados(Database, ASSINATURA_PAIS);

                return dados.Selecionar(codigoPais, nomePais);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (dados != null)
                {
                    dados.Dispose();
                    dados = null;
                }
            }
        }
        public DetalheDominio SelecionarTabelaDominio(int codigoPais, string nomePais)
        {
            DominioNegocios negocios = null;

            try
            {
                negocios = new DominioNegocios();

                // The current domain version is looked up for this document's sequence number and
                // the BD_PAIS table. It passes through ToString and Convert.ToInt16, so a version
                // above 32767 throws OverflowException. Unlike ListarDominios, this lookup has no
                // fallback when the document number is 0.
                short versaoDominioPais = Convert.ToInt16(negocios.RetornarDominioAtual(this.Documento.NumeroSequencialDocumento,(int)TipoDominio.BD_PAIS).NumeroVersaoDominio.ToString());

                return negocios.Selecionar(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado, versaoDominioPais.ToString(), TipoDominio.BD_PAIS, codigoPais, nomePais, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (negocios != null)
                {
                    negocios.Dispose();
                    negocios = null;
                }
            }
        }
        /// <summary>
        /// Turns each domain detail into a Pais whose code is the option code and whose name is the
        /// option description. The result keeps the domain list's order, which decides which match
        /// Salvar returns first.
        /// </summary>
        public List<Pais> ListaPais()
       {
            IList<DetalheDominio> ListaPaises = ListaPaisDominio();
            List<Pais> ListaPaisits = new List<Pais>();
            Pais paisitem = null;
            for (int i = 0; i < ListaPaises.Count; i++) 
            {
                paisitem = new Pais(ListaPaises[i].Dominio.CodigoOpcao, ListaPaises[i].DescricaoOpcaoDominio,false);
                ListaPaisits.Add(paisitem);
            }
            return ListaPaisits;
        }
        public Pais RecuperarPais(
            string codigoIdioma,
            string numeroVersaoDominio,
            TipoDominio codigoTabelaDominio,
            int codigoOpcaoDominio,
            string descricaoOpcaoDominio,
            string siglaOpcaoDominio)
        {

            // Builds the Pais from the single DetalheDominio that Selecionar returns for the given
            // language, version, table and option keys.
            DominioNegocios negocios = new DominioNegocios();
            DetalheDominio LDominio = negocios.Selecionar(
                codigoIdioma,
                numeroVersaoDominio,
                codigoTabelaDominio,
                codigoOpcaoDominio,
                descricaoOpcaoDominio,
                siglaOpcaoDominio);

            Pais pais = new Pais(LDominio.Dominio.CodigoOpcao,LDominio.DescricaoOpcaoDominio,false);
            return pais;
        }
        /// <summary>
        /// Takes the first listed country with this code. An unknown code yields a Pais with that
        /// code and an empty name, so the result is never null.
        /// </summary>
        public Pais RecuperarPais(int codigoPais)
        {
            Pais pais = ListaPais().Find(p => p.CodigoPais == codigoPais);
            if (pais == null)
                pais = new Pais(codigoPais,string.Empty,false);

            return pais;
        }
        #endregion

        #region MÉTODOS PRIVADOS

        private IList<DetalheDominio> ListaPaisDominio()
        {
            // Lists the country table with 0 as both the recursive version and the option, and
            // BD_Versao_Dominio as the recursive table type.
            return this.ListarDominios(0, TipoDominio.BD_PAIS, TipoDominio.BD_Versao_Dominio, 0);
        }

        /// <summary>
        /// Picks the domain version for the current document, then lists that version's entries in
        /// the configured language.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(
            short versaoDominioRecursivo,
            TipoDominio tipoDominio,
            TipoDominio tipoDominioRecursivo,
            short opcaoDominio)
        {
            DominioNegocios negocios = new DominioNegocios();
            short codigoVersaoDominio = 0;

            // Document number 0 fixes the version at 1. Any other number uses the current version
            // stored for that document and table type. Example: document 0 lists version 1,
            // whatever versions exist.
            if (this.Documento.NumeroSequencialDocumento == 0)
            {
                codigoVersaoDominio = 1;
            }
            else
            {
                codigoVersaoDominio = Convert.ToInt16(negocios.RetornarDominioAtual(this.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            }

            IList<DetalheDominio> LlistaDominio = negocios.ListarDominios(
                Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado,
                codigoVersaoDominio,
                versaoDominioRecursivo,
                tipoDominio,
                tipoDominioRecursivo,
                opcaoDominio);

            return LlistaDominio;
        }
        /// <summary>
        /// Lists every country PaisDados returns, disposing the data object afterwards.
        /// </summary>
        private IList<Pais> ListarPaisOutros()
        {
            PaisDados dados = null;

            try
            {
                dados = new PaisDados(Database, ASSINATURA_PAIS);

                return dados.Listar();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (dados != null)
                {
                    dados.Dispose();
                    dados = null;
                }
            }
        }
        /// <summary>
        /// Orders two countries by name, ignoring case, with the same sign convention as
        /// string.Compare, so it fits a Comparison&lt;Pais&gt;.
        /// </summary>
        private static int Compare(Pais pais1, Pais pais2)
        {
            return string.Compare(pais1.NomePais, pais2.NomePais, true);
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

        #endregion
    }
}
