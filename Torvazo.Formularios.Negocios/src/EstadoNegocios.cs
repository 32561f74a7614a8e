/*
 * Provides state lookups and saving on top of two sources: the SIGLAUF_UF domain table, versioned
 * per document, and an auxiliary state table reached through EstadoDados. Each domain lookup first
 * asks DominioNegocios for the current domain version of Documento.NumeroSequencialDocumento, then
 * selects by code, name or sigla. AtribuirSiglaEstado, RecuperarEstado and Salvar try the domain
 * first and fall back to the auxiliary table. They mark the result with
 * IndicadorUtilizacaoTabelaAuxiliar so callers know which source answered. The list methods map
 * domain details one by one into Estado objects.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    [Serializable()]
    public class EstadoNegocios : NegociosBase
    {
        #region ATRIBUTOS

        /// <summary>
        /// Compared with estado.Pais.CodigoPais in Salvar; only for this country code does Salvar
        /// try to match the state name in the domain table before turning to the auxiliary table.
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31;
        /// <summary>
        /// Passed unchanged to every EstadoDados constructor in this class.
        /// </summary>
        private const string ASSINATURA_ESTADO = "8E1AE875-AF1A-41a9-ABEC-C292AF5ACAF0";

        /// <summary>
        /// Receives the typed sigla in AtribuirSiglaEstado; no other code shown here reads it.
        /// </summary>
        private Estado _estado = new Estado();

        #endregion ATRIBUTOS

        #region CONSTRUTORES

        public EstadoNegocios() { }

        #endregion CONSTRUTORES

        #region METODOS PUBLICOS

        /// <summary>
        /// Delegates with exibirBR false, so an entry with code 99 is left out of the result.
        /// </summary>
        public List<Estado> ListaEstadoDominio(short opcaoDominio, short versaoDominioRecursivo)
        {
            return ListaEstadoDominio(opcaoDominio, versaoDominioRecursivo, false);
        }

        /// <summary>
        /// Recupera todos os estados de um dominio situado por nivel hierarquico
        /// </summary>
        /// <param name="opcaoDominio">Codigo do dominio referente ao pais de busca</param>
        /// <param name="versaoDominioRecursivo">Numero da versao do dominio</param>
        /// <returns>Retorna um list enumerado do tipo Estado</returns>
        public List<Estado> ListaEstadoDominio(short opcaoDominio, short versaoDominioRecursivo, bool exibirBR)
        {
            // Each detail is a SIGLAUF_UF option whose parent is the given country option; it
            // becomes an Estado with the option code, sigla, description and the parent option
            // code.
            IList<DetalheDominio> lstEstadoDetalheDominio = ListaEstadoDetalheDominio(opcaoDominio, versaoDominioRecursivo);
            List<Estado> listaEstado = new List<Estado>();

            Estado estado = null;
            for (int registro = 0; registro < lstEstadoDetalheDominio.Count; registro++)
            {
                estado = new Estado(lstEstadoDetalheDominio[registro].Dominio.CodigoOpcao,
                                    lstEstadoDetalheDominio[registro].SiglaOpcaoDominio,
                                    lstEstadoDetalheDominio[registro].DescricaoOpcaoDominio,
                                    lstEstadoDetalheDominio[registro].Dominio.DominioPai.CodigoOpcao);

                // Code 99 is added only when exibirBR is true; for domain codes 35 and 99 the call
                // returns [35] with false and [35, 99] with true.
                if (estado.CodigoEstado == 99)//OUTROS
                {
                    if (exibirBR)
                    {
                        listaEstado.Add(estado);
                    }
                }
                else
                {
                    listaEstado.Add(estado);
                }
            }

            return listaEstado;
        }

        /// <summary>
        /// Recupera todos os estados de um dominio
        /// </summary>
        public List<Estado> ListaEstadoDominioOutros(short opcaoDominio, short versaoDominioRecursivo)
        {
            // Same mapping as ListaEstadoDominio but with no filter, so a code 99 entry is
            // returned whenever the domain has one.
            IList<DetalheDominio> lstEstadoDetalheDominio = ListaEstadoDetalheDominio(opcaoDominio, versaoDominioRecursivo);
            List<Estado> listaEstado = new List<Estado>();

            Estado estado = null;
            for (int registro = 0; registro < lstEstadoDetalheDominio.Count; registro++)
            {
                estado = new Estado(lstEstadoDetalheDominio[registro].Dominio.CodigoOpcao,
                                    lstEstadoDetalheDominio[registro].SiglaOpcaoDominio,
                                    lstEstadoDetalheDominio[registro].DescricaoOpcaoDominio,
                                    lstEstadoDetalheDominio[registro].Dominio.DominioPai.CodigoOpcao);

                listaEstado.Add(estado);
            }

            return listaEstado;
        }

        /// <summary>
        /// Verificar e atribui o Estado selecionado
        /// </summary>
        /// <param name="siglaEstado">UF digitada</param>
        /// <param name="verificaTabelaAuxiliar">Verificar e mostrar mensagem de erro caso seja inválido</param>
        public Estado AtribuirSiglaEstado(string siglaEstado, bool verificaTabelaAuxiliar)
        {
            Estado estado = null;
            // Blank or whitespace-only input returns null with no lookup and no exception.
            if (siglaEstado.Trim() != "")
            {
                // Length is checked on the untrimmed string, so "S" throws while " S" passes;
                // longer strings are not rejected here.
                if (siglaEstado.Length < 2) throw new TamanhoInvalidoExcecao("UF deve ter 2 letras!");

                _estado.SiglaEstado = siglaEstado;
                // ValidarSiglaEstado searches the domain by sigla and, if verificaTabelaAuxiliar,
                // then the auxiliary table; a miss in every searched source ends in
                // UFNaoCadastradaExcecao.
                estado = ValidarSiglaEstado(siglaEstado, verificaTabelaAuxiliar);
                if (estado == null) throw new UFNaoCadastradaExcecao("UF não cadastrado!");
            }
            return estado;
        }

        /// <summary>
        /// Looks up the domain option by code only, with empty name and sigla filters; the current
        /// version is fetched again on every call.
        /// </summary>
        public DetalheDominio SelecionarTabelaDominio(int codigoEstado)
        {
            try
            {
                using (DominioNegocios _dominioNegocios = new DominioNegocios())
                {
                    // The version goes through ToString and Convert.ToInt16, so a value above
                    // 32767 throws OverflowException; it is then passed on as a string.
                    short NumeroVersaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.SIGLAUF_UF).NumeroVersaoDominio.ToString());
                    return _dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, NumeroVersaoDominio.ToString(), TipoDominio.SIGLAUF_UF, codigoEstado, string.Empty, string.Empty);
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Same lookup with a name filter; Salvar calls this with code 0 and the trimmed state
        /// name.
        /// </summary>
        public DetalheDominio SelecionarTabelaDominio(int codigoEstado, string nomeEstado)
        {
            try
            {
                using (DominioNegocios _dominioNegocios = new DominioNegocios())
                {
                    short NumeroVersaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.SIGLAUF_UF).NumeroVersaoDominio.ToString());
                    return _dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, NumeroVersaoDominio.ToString(), TipoDominio.SIGLAUF_UF, codigoEstado, nomeEstado, string.Empty);
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Queries the auxiliary table by code or sigla; callers pass 0 or an empty string for the
        /// key they do not use.
        /// </summary>
        public Estado SelecionarTabelaAuxiliar(int codigoEstado, string siglaEstado)
        {
            try
            {
                using (Dados.EstadoDados _dados = new Dados.EstadoDados(Database, ASSINATURA_ESTADO))
                {
                    return _dados.SelecionarTabelaAuxiliar(codigoEstado, siglaEstado);
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Resolves a state to a stored record and inserts into the auxiliary table only when no
        /// domain or auxiliary match exists and a sigla is present.
        /// </summary>
        public Estado Salvar(Estado estado)
        {
            try
            {
                using (Dados.EstadoDados _dados = new Dados.EstadoDados(Database, ASSINATURA_ESTADO))
                {

                    // A state that does not use the auxiliary table is returned untouched, with no
                    // lookup or write.
                    if (!estado.IndicadorUtilizacaoTabelaAuxiliar) return estado;

                    if (estado.Pais.CodigoPais == OPCAO_PAIS_BRASIL)
                    {
                        // On a name match the domain's code, name and sigla replace the typed
                        // values and the flag is cleared, so the state is treated as domain-backed
                        // from then on.
                        DetalheDominio opcao = SelecionarTabelaDominio(0, estado.NomeEstado.Trim());
                        if (opcao != null)
                        {
                            estado.CodigoEstado = opcao.Dominio.CodigoOpcao;
                            estado.NomeEstado = opcao.DescricaoOpcaoDominio;
                            estado.SiglaEstado = opcao.SiglaOpcaoDominio;
                            estado.IndicadorUtilizacaoTabelaAuxiliar = false;
                            return estado;
                        }
                    }

                    // Scanning the stored auxiliary states keeps the same sigla and country from
                    // being inserted twice.
                    IList<Estado> listaEstadoOutros = ListarEstadoOutros();

                    foreach (Estado estadoOutro in listaEstadoOutros)
                    {
                        // A null SiglaEstado on the argument skips this comparison and is
                        // handled by the blank check below.
                        if (estado.SiglaEstado != null
                            && estadoOutro.SiglaEstado.ToUpper() == estado.SiglaEstado.ToUpper()
                            && estadoOutro.Pais.CodigoPais == estado.Pais.CodigoPais
                            && estadoOutro.Pais.IndicadorUtilizacaoTabelaAuxiliar == estado.Pais.IndicadorUtilizacaoTabelaAuxiliar)
                        {
                            // The first stored entry matching sigla (case-insensitive), country
                            // code and the country's auxiliary flag is returned instead of the
                            // argument.
                            return estadoOutro;
                        }
                    }

                    // Caso a UF esteja em branco, não grava na tabela auxiliar UF
                    if (string.IsNullOrEmpty(estado.SiglaEstado))
                    {
                        return estado;
                    }

                    // Reached only with a non-empty sigla and no existing match; returns what the
                    // data layer returns after inserting.
                    return _dados.SalvarEstadoTabelaAuxiliar(estado);
                }
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// Variant that limits the lookup to states related to the given country option through
        /// SelecionarNovoRelacionado.
        /// </summary>
        public DetalheDominio SelecionarTabelaDominio(int codigoEstado, string nomeEstado, int codigoDominioRelacionadoPais)
        {
            try
            {
                using (DominioNegocios _dominioNegocios = new DominioNegocios())
                {
                    short NumeroVersaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.SIGLAUF_UF).NumeroVersaoDominio.ToString());
                    return _dominioNegocios.SelecionarNovoRelacionado(Idioma.IdiomaConfigurado, NumeroVersaoDominio.ToString(), TipoDominio.SIGLAUF_UF, codigoEstado, nomeEstado, string.Empty, codigoDominioRelacionadoPais);
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// A positive code is first looked up in the domain for the given country; a zero or
        /// negative code, or a domain miss, falls through to the auxiliary table by code.
        /// </summary>
        public Estado RecuperarEstado(int codigoEstado, int codigoPais)
        {
            Estado estado = null;
            if (codigoEstado > 0)
            {
                DetalheDominio detalheDominioEstado = SelecionarTabelaDominio(codigoEstado, string.Empty, codigoPais);
                if (detalheDominioEstado != null)
                {
                    // The Estado built from the domain carries code, name and sigla, with the
                    // auxiliary flag false.
                    estado = new Estado();
                    estado.CodigoEstado = detalheDominioEstado.Dominio.CodigoOpcao;
                    estado.NomeEstado = detalheDominioEstado.DescricaoOpcaoDominio;
                    estado.SiglaEstado = detalheDominioEstado.SiglaOpcaoDominio;
                    estado.IndicadorUtilizacaoTabelaAuxiliar = false;
                    return estado;
                }
            }
            // For example, codigoEstado 0 skips the domain and queries the auxiliary table with 0;
            // a found record is flagged as auxiliary, otherwise null is returned.
            estado = SelecionarTabelaAuxiliar(codigoEstado, string.Empty);
            if (estado != null) estado.IndicadorUtilizacaoTabelaAuxiliar = true;

            return estado;
        }

        #endregion METODOS PUBLICOS

        #region METODOS PRIVADOS

        /// <summary>
        /// Valida a sigla do Estado
        /// </summary>
        private Estado ValidarSiglaEstado(string siglaEstado, bool verificaTabelaAuxiliar)
        {
            // A domain match yields code and sigla only; NomeEstado is not filled here.
            Estado estado = null;

            DominioNegocios _dominio = new DominioNegocios();
            short NumeroVersaoDominio = Convert.ToInt16(_dominio.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.SIGLAUF_UF).NumeroVersaoDominio.ToString());
            DominioNegocios _dominioNegocios = new DominioNegocios();
            // The code and name filters are 0 and empty, so only the sigla narrows the domain
            // lookup.
            DetalheDominio detalheDominio = _dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, NumeroVersaoDominio.ToString(), TipoDominio.SIGLAUF_UF, 0, string.Empty, siglaEstado);
            if (detalheDominio != null)
            {
                estado = new Estado();
                estado.CodigoEstado = detalheDominio.Dominio.CodigoOpcao;
                estado.SiglaEstado = detalheDominio.SiglaOpcaoDominio;
                estado.IndicadorUtilizacaoTabelaAuxiliar = false;
            }

            // The auxiliary table is queried only when the domain had no match and the caller
            // asked for it.
            if (verificaTabelaAuxiliar)
            {
                if (estado == null)
                {
                    estado = SelecionarTabelaAuxiliar(0, siglaEstado);
                    if (estado != null)
                    {
                        estado.IndicadorUtilizacaoTabelaAuxiliar = true;
                    }
                }
            }
            return estado;

        }

        /// <summary>
        /// Recupera os detalhes de dominio dos estados situados por nivel hierarquico
        /// </summary>
        /// <param name="opcaoDominio">Codigo do dominio referente ao pais de busca</param>
        /// <param name="versaoDominioRecursivo">Numero da versao do dominio</param>
        private IList<DetalheDominio> ListaEstadoDetalheDominio(short opcaoDominio, short versaoDominioRecursivo)
        {
            // Lists SIGLAUF_UF options nested under the PAISUFLOCALIDADE_PAIS option given by
            // opcaoDominio.
            return ListarDominios(versaoDominioRecursivo, TipoDominio.SIGLAUF_UF, TipoDominio.PAISUFLOCALIDADE_PAIS, opcaoDominio);
        }

        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            #region Atualiza propriedade NumeroVersaoDominio
            DominioNegocios _dominioNegocios = new DominioNegocios();
            // The current version is taken for tipoDominio, while versaoDominioRecursivo comes
            // from the caller and is passed alongside it for the parent domain.
            short NumeroVersaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            #endregion

            IList<DetalheDominio> DetalheDominios = _dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, NumeroVersaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return DetalheDominios;
        }

        private IList<Estado> ListarEstadoOutros()
        {
            try
            {
                using (Dados.EstadoDados _dados = new Dados.EstadoDados(Database, ASSINATURA_ESTADO))
                {
                    // Returns every stored auxiliary state; Salvar scans this list for duplicates.
                    return _dados.Listar();
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Orders two states by sigla ignoring case; String.Compare places a null sigla before any
        /// non-null one.
        /// </summary>
        private static int Compare(Estado estado1, Estado estado2)
        {
            return String.Compare(estado1.SiglaEstado, estado2.SiglaEstado, true);
        }

        #endregion METODOS PRIVADOS
        #region METODOS ABSTRATOS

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

        #endregion METODOS ABSTRATOS

    }
}
