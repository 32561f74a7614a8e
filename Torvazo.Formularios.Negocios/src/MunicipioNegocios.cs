/*
 * Resolves municipalities for the current document by looking first in the versioned domain table
 * and then in an auxiliary table of other municipalities. Each domain lookup asks DominioNegocios
 * for the municipality domain version in force for Documento.NumeroSequencialDocumento and queries
 * in Idioma.IdiomaConfigurado. Auxiliary reads and writes go through a MunicipioDados built over
 * Database with a fixed signature and disposed after each call. On Municipio objects built from a
 * lookup, IndicadorUtilizacaoTabelaAuxiliar records the source: false for the domain, true for the
 * auxiliary table. Salvar writes a new auxiliary row only after the domain and the existing
 * auxiliary rows have failed to match.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class MunicipioNegocios : NegociosBase
    {
        #region Variaveis

        /// <summary>
        /// Signature passed to every MunicipioDados this class creates.
        /// </summary>
        private const String ASSINATURA_MUNICIPIO = "D78993C9-97E9-4d00-809F-6984E8162D07";
        /// <summary>
        /// Receives the name given to AtribuirMunicipio when that name is not blank; no other
        /// member shown here reads it.
        /// </summary>
        private Municipio _municipio = new Municipio();

        #endregion Variaveis

        #region Contrutores

        public MunicipioNegocios()
        {
        }

        #endregion Contrutores

        /// <summary>
        /// Builds municipalities from domain rows of type MUNICIPIO listed under UF parents. Each
        /// row's option code becomes the code, its description the name, and its parent's option
        /// code the third constructor argument. No rows gives an empty list.
        /// </summary>
        public List<Municipio> ListaMunicipioDominio(short opcaoDominio, short versaoDominioRecursivo)
        {
            IList<DetalheDominio> listaMunicipioTemp = ListaMunicipioDetalheDominio(opcaoDominio, versaoDominioRecursivo);
            List<Municipio> listaMunicipio = new List<Municipio>();
            Municipio municipio = null;

            for (int i = 0; i < listaMunicipioTemp.Count; i++)
            {
                // DominioPai is dereferenced without a check, so every returned row must carry a
                // parent domain.
                municipio = new Municipio(listaMunicipioTemp[i].Dominio.CodigoOpcao, listaMunicipioTemp[i].DescricaoOpcaoDominio, listaMunicipioTemp[i].Dominio.DominioPai.CodigoOpcao);
                listaMunicipio.Add(municipio);
            }
            return listaMunicipio;
        }

        /// <summary>
        /// Same call to ListaMunicipioDetalheDominio and the same mapping as ListaMunicipioDominio.
        /// </summary>
        public List<Municipio> ListaMunicipioDominioOutros(short opcaoDominio, short versaoDominioRecursivo)
        {
            IList<DetalheDominio> listaMunicipioTemp = ListaMunicipioDetalheDominio(opcaoDominio, versaoDominioRecursivo);
            List<Municipio> listaMunicipio = new List<Municipio>();
            Municipio municipio = null;

            for (int i = 0; i < listaMunicipioTemp.Count; i++)
            {
                municipio = new Municipio(listaMunicipioTemp[i].Dominio.CodigoOpcao, listaMunicipioTemp[i].DescricaoOpcaoDominio, listaMunicipioTemp[i].Dominio.DominioPai.CodigoOpcao);
                listaMunicipio.Add(municipio);
            }
            return listaMunicipio;
        }

        /// <summary>
        /// A blank or whitespace-only name returns null with no lookup. Any other name must resolve
        /// through ValidarMunicipio, or ValorInvalidoExcecao is thrown. A null name throws at Trim.
        /// </summary>
        public Municipio AtribuirMunicipio(string nomeMunicipio, bool verificaTabelaAuxiliar)
        {
            Municipio municipio = null;
            if (nomeMunicipio.Trim() != String.Empty)
            {
                _municipio.NomeMunicipio = nomeMunicipio;
                municipio = ValidarMunicipio(nomeMunicipio, verificaTabelaAuxiliar);
                if (municipio == null)
                {
                    throw new ValorInvalidoExcecao("Municipio não cadastrado!");
                }
            }
            return municipio;
        }

        /// <summary>
        /// Reads one auxiliary row; callers pass 0 or String.Empty for the key they are not
        /// searching on.
        /// </summary>
        public Municipio SelecionarTabelaAuxiliar(Int32 codigoMunicipio, String nomeMunicipio)
        {
            try
            {
                using (MunicipioDados municipioDados = new MunicipioDados(Database, ASSINATURA_MUNICIPIO))
                {
                    return municipioDados.SelecionarTabelaAuxiliar(codigoMunicipio, nomeMunicipio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Searches the current domain version by code or name, restricted to the given UF code.
        /// The version is converted to Int16 and back to a string, so a version outside Int16 range
        /// makes Convert.ToInt16 throw OverflowException.
        /// </summary>
        public DetalheDominio SelecionarTabelaDominio(Int32 codigoMunicipio, String nomeMunicipio, Int32 codigoDominioRelacionadoUF)
        {

            try
            {
                using (DominioNegocios negocios = new DominioNegocios())
                {
                    Int16 versaoDominio = Convert.ToInt16(negocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.MUNICIPIO).NumeroVersaoDominio.ToString());
                    return negocios.SelecionarNovoRelacionado(Idioma.IdiomaConfigurado, versaoDominio.ToString(), TipoDominio.MUNICIPIO, codigoMunicipio, nomeMunicipio, String.Empty, codigoDominioRelacionadoUF);
                }
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Returns the municipality that should be used, inserting an auxiliary row only as a last
        /// resort. The steps run in order: return the input if it is not flagged for the auxiliary
        /// table; return the stored record when the code exists with the same trimmed name; convert
        /// the input to a domain entry when its name matches the domain for its state; return a
        /// matching auxiliary row; otherwise insert.
        /// </summary>
        public Municipio Salvar(Municipio municipio)
        {
            try
            {
                // This instance serves only the final insert; the lookups before it open their own
                // MunicipioDados.
                using (MunicipioDados municipioDados = new MunicipioDados(Database, ASSINATURA_MUNICIPIO))
                {
                    if (!municipio.IndicadorUtilizacaoTabelaAuxiliar)
                    {
                        return municipio;
                    }

                    if (municipio.CodigoMunicipio > 0)
                    {
                        Municipio municipioAuxiliarConsultado = RecuperarMunicipio(municipio.CodigoMunicipio, municipio.Estado.CodigoEstado);
                        // Both names are trimmed, so code 5 named " Foo " matches a stored "Foo"
                        // and nothing is inserted.
                        if (municipioAuxiliarConsultado != null && municipioAuxiliarConsultado.NomeMunicipio.Trim() == municipio.NomeMunicipio.Trim())
                        {
                            return municipioAuxiliarConsultado;
                        }
                    }

                    if (!string.IsNullOrEmpty(municipio.NomeMunicipio))
                    {
                        // Code 0 makes this a search by name and state only. On a match the
                        // caller's object is changed in place and loses its auxiliary flag.
                        DetalheDominio dominio = SelecionarTabelaDominio(0, municipio.NomeMunicipio.Trim(), municipio.Estado.CodigoEstado);
                        if (dominio != null)
                        {
                            municipio.CodigoMunicipio = dominio.Dominio.CodigoOpcao;
                            municipio.NomeMunicipio = dominio.DescricaoOpcaoDominio;
                            municipio.IndicadorUtilizacaoTabelaAuxiliar = false;
                            return municipio;
                        }
                    }

                    IList<Municipio> listaOutrosMunicipios = ListarMunicipioOutros();
                    foreach (Municipio outroMunicipio in listaOutrosMunicipios)
                    {   
                        // Names are compared after ToUpper, so "foo" and "FOO" in the same state
                        // resolve to the same existing row instead of a second insert. The state's
                        // auxiliary flag must also match.
                        if (municipio.NomeMunicipio != null
                            && outroMunicipio.NomeMunicipio.ToUpper() == municipio.NomeMunicipio.ToUpper()
                            && outroMunicipio.Estado.CodigoEstado == municipio.Estado.CodigoEstado
                            && outroMunicipio.Estado.IndicadorUtilizacaoTabelaAuxiliar == municipio.Estado.IndicadorUtilizacaoTabelaAuxiliar
                            && municipio.IndicadorUtilizacaoTabelaAuxiliar)
                        {
                            return outroMunicipio;
                        }
                    }

                    // A null or empty name is returned as given and never inserted.
                    if (string.IsNullOrEmpty(municipio.NomeMunicipio))
                        return municipio;

                    return municipioDados.Salvar(municipio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Searches the current domain version by code alone, with no name or UF filter.
        /// </summary>
        public DetalheDominio SelecionarTabelaDominio(Int32 codigoMunicipio)
        {
            try
            {
                using (DominioNegocios negocios = new DominioNegocios())
                {
                    Int16 versaoDominio = Convert.ToInt16(negocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.MUNICIPIO).NumeroVersaoDominio.ToString());
                    return negocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominio.ToString(), TipoDominio.MUNICIPIO, codigoMunicipio, String.Empty, String.Empty);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The domain is queried only when both codes are positive. Otherwise, or when it finds
        /// nothing, the auxiliary table is searched by code. Returns null when neither source finds
        /// the code.
        /// </summary>
        public Municipio RecuperarMunicipio(Int32 codigoMunicipio, Int32 codigoEstado)
        {
            Municipio municipio = null;
            // Consultar Tabela de Dominio
            if (codigoMunicipio > 0 && codigoEstado > 0)
            {
                DetalheDominio dominio = SelecionarTabelaDominio(codigoMunicipio, String.Empty, codigoEstado);
                if (dominio != null)
                {
                    municipio = new Municipio();
                    municipio.CodigoMunicipio = dominio.Dominio.CodigoOpcao;
                    municipio.NomeMunicipio = dominio.DescricaoOpcaoDominio;
                    municipio.IndicadorUtilizacaoTabelaAuxiliar = false;

                    return municipio;
                }
            }

            // Consultar Tabela Auxiliar
            municipio = this.SelecionarTabelaAuxiliar(codigoMunicipio, String.Empty);
            // The auxiliary search also runs for a zero or negative code, where it may return
            // null.
            if (municipio != null) municipio.IndicadorUtilizacaoTabelaAuxiliar = true;

            return municipio;
        }

        #region Metodos Privados

        /// <summary>
        /// Lists auxiliary rows filtered by opcao, disposing the data object afterwards.
        /// </summary>
        private IList<Municipio> ListarMunicipioOutros(Int16 opcao)
        {
            try
            {
                using (MunicipioDados municipioDados = new MunicipioDados(Database, ASSINATURA_MUNICIPIO))
                {
                    return municipioDados.Listar(opcao);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Searches the domain by name alone, without a UF filter. The auxiliary table is consulted
        /// only when verificaTabelaAuxiliar is true and the domain found nothing, so with the flag
        /// false a name stored only there yields null.
        /// </summary>
        private Municipio ValidarMunicipio(String nomeMunicipio, Boolean verificaTabelaAuxiliar)
        {
            Municipio municipio = null;
            DominioNegocios dn = new DominioNegocios();
            Int16 versaoDominio = Convert.ToInt16(dn.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.MUNICIPIO).NumeroVersaoDominio.ToString());
            //Tabela de Dominio
            DominioNegocios negocios = new DominioNegocios();
            DetalheDominio dominio = negocios.Selecionar(Idioma.IdiomaConfigurado,
                    versaoDominio.ToString(),
                    TipoDominio.MUNICIPIO,
                    0,
                    nomeMunicipio,
                    String.Empty);
            if (dominio != null)
            {
                municipio = new Municipio();
                municipio.CodigoMunicipio = dominio.Dominio.CodigoOpcao;
                municipio.NomeMunicipio = dominio.DescricaoOpcaoDominio;
                municipio.IndicadorUtilizacaoTabelaAuxiliar = false;
            }

            // Tabela Auxiliar
            if (verificaTabelaAuxiliar)
            {
                if (municipio == null)
                {
                    municipio = this.SelecionarTabelaAuxiliar(0, nomeMunicipio);
                    if (municipio != null)
                    {
                        municipio.IndicadorUtilizacaoTabelaAuxiliar = true;
                    }
                }
            }

            return municipio;
        }

        /// <summary>
        /// Fixes the domain pair: municipalities listed under their UF parent entries.
        /// </summary>
        private IList<DetalheDominio> ListaMunicipioDetalheDominio(short opcaoDominio, short versaoDominioRecursivo)
        {
            return this.ListarDominios(versaoDominioRecursivo
                   , TipoDominio.MUNICIPIO
                   , TipoDominio.UF
                   , opcaoDominio
                );

        }

        /// <summary>
        /// The version of tipoDominio comes from the current document, while the version for the
        /// parent type is whatever the caller passes in versaoDominioRecursivo.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo,
            short opcaoDominio)
        {
            DominioNegocios dn = new DominioNegocios();
            Int16 versaoDominio = Convert.ToInt16(dn.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            IList<DetalheDominio> dominios = dn.ListarDominios(Idioma.IdiomaConfigurado
                  , versaoDominio
                  , versaoDominioRecursivo
                  , tipoDominio
                  , tipoDominioRecursivo
                  , opcaoDominio
               );

            return dominios;
        }

        #endregion Metodos Privados

        #region Listar na Tabela Auxiliar
        /// <summary>
        /// Lists every auxiliary row; Salvar scans this list for a duplicate before inserting.
        /// </summary>
        private IList<Municipio> ListarMunicipioOutros()
        {
            try
            {
                using (MunicipioDados municipioDados = new MunicipioDados(Database, ASSINATURA_MUNICIPIO))
                {
                    return municipioDados.Listar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Orders by NomeMunicipio ignoring case, matching the shape of a
        /// Comparison&lt;Municipio&gt; for List.Sort.
        /// </summary>
        private static int Compare(Municipio estado1, Municipio estado2)
        {
            return string.Compare(estado1.NomeMunicipio, estado2.NomeMunicipio, true);
        }
        #endregion

        #region Implementações

        /// <summary>
        /// These NegociosBase overrides all throw a plain Exception, so XML import, XML export and
        /// VerificarErros cannot be used through this class.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocumento)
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
