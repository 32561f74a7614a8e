/*
 * Builds, for one document, two lookup tables that map zero-padded position keys of form groups to
 * validation exception types, and answers queries against them; it also offers helpers that read
 * group definitions, titles and record counts. The constructors that take group codes fill both
 * tables through CarregaRetornoDeExcecoes, and RetornaExcecao then reads them, so the tables exist
 * only when one of those constructors ran. Every data-access object is created per call with the
 * inherited Database and one of the signature constants, and is disposed by its using block.
 * ListarQuadro takes the group version from the document and falls back to the latest version of
 * the document type. BuscarQuantidadeRegistrosQuadro counts attachments for free-text groups and
 * otherwise calls another business class through reflection.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System.Transactions;
using Torvazo.Formularios.Utilidades;
using System.Windows.Forms;
using System.Reflection;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class GrupoQuadroCampoNegocios : NegociosBase
    {
        /// <summary>
        /// Signature strings handed to the data-access constructors; each data class below is
        /// always built with its matching constant.
        /// </summary>
        private const string ASSINATURA_GRUPO_QUADRO_CAMPO = "0F5E9763-4FAA-4430-A5FF-5B404B980068";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_COMPANHIA_ABERTA = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";
        private const string ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO = "7EA06CF7-48C7-4013-B13D-FBF6BF914F09";
        private const string ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO_TIPO_PARTICIPANTE = "FC4B0600-9D9C-4e18-8966-670CB4E81090";
        private const string ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO = "21721D1C-3B8C-41ed-A26E-A8F6E92722C4";
        private const string ASSINATURA_ANEXO = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
        /// <summary>
        /// Entries built from participant-type validation rows. The outer key is a run of
        /// three-digit blocks made by AjustarCampoChave, and the inner key 0 holds the
        /// not-satisfactory code and 1 holds the not-filled code.
        /// </summary>
        private Dictionary<string, Dictionary<int, TipodeExcecao>> verificacaoErroNivel01;
        /// <summary>
        /// Same layout as verificacaoErroNivel01, but built from the general validation rows.
        /// RetornaExcecao checks it only after level 01, so a participant-type entry wins when both
        /// exist.
        /// </summary>
        private Dictionary<string, Dictionary<int, TipodeExcecao>> verificacaoErroNivel02;

        /// <summary>
        /// Leaves both dictionaries null, so RetornaExcecao needs an instance made by one of the
        /// constructors below.
        /// </summary>
        public GrupoQuadroCampoNegocios()
        {
        }

        /// <summary>
        /// The code is "tipoDocumento_ordem" or "tipoDocumento_ordemPai_ordemFilho", as parsed by
        /// CarregaRetornoDeExcecoes.
        /// </summary>
        public GrupoQuadroCampoNegocios(string codigoGrupoQuadroCampo, long numeroSequencialDocumento)
        {
            this.verificacaoErroNivel01 = new Dictionary<string, Dictionary<int, TipodeExcecao>>();
            this.verificacaoErroNivel02 = new Dictionary<string, Dictionary<int, TipodeExcecao>>();
            CarregaRetornoDeExcecoes(codigoGrupoQuadroCampo, numeroSequencialDocumento);
        }

        /// <summary>
        /// Every code is loaded into the same two dictionaries. Dictionary.Add throws
        /// ArgumentException on a repeated key, so two codes that reach the same group, or that
        /// produce the same padded key, make construction fail.
        /// </summary>
        public GrupoQuadroCampoNegocios(string[] codigosGrupoQuadroCampo, long numeroSequencialDocumento)
        {
            this.verificacaoErroNivel01 = new Dictionary<string, Dictionary<int, TipodeExcecao>>();
            this.verificacaoErroNivel02 = new Dictionary<string, Dictionary<int, TipodeExcecao>>();
            foreach (string codigoGrupoQuadroCampo in codigosGrupoQuadroCampo)
            {
                CarregaRetornoDeExcecoes(codigoGrupoQuadroCampo, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Tries up to four keys in order: the name with underscores removed in level 01 and then
        /// level 02, followed by the padded form in level 01 and then level 02. The enum value cast
        /// to int selects the inner entry, which holds only 0 and 1. For example, "3_12_1" first
        /// tries "3121" and then "003012001".
        /// </summary>
        public TipodeExcecao RetornaExcecao(string grupoQuadroCampo, TipoVerificacaoErro tipo)
        {
            // The stripped form matches callers that already pass padded blocks, for example
            // "003_012_001" becoming "003012001".
            if (this.verificacaoErroNivel01.ContainsKey(grupoQuadroCampo.Replace("_", "")))
            {
                return this.verificacaoErroNivel01[grupoQuadroCampo.Replace("_", "")][(int)tipo];
            }
            else
            {
                if (this.verificacaoErroNivel02.ContainsKey(grupoQuadroCampo.Replace("_", "")))
                {
                    return this.verificacaoErroNivel02[grupoQuadroCampo.Replace("_", "")][(int)tipo];
                }
                else
                {
                    // Empty segments are dropped, so "3__12" gives "003012". Each remaining
                    // segment is padded or cut to three characters.
                    string[] valores = grupoQuadroCampo.Split('_');
                    string chave = "";
                    foreach (string valor in valores)
                        if (!string.IsNullOrEmpty(valor))
                            chave += AjustarCampoChave(valor);

                    if (this.verificacaoErroNivel01.ContainsKey(chave))
                    {
                        return this.verificacaoErroNivel01[chave][(int)tipo];
                    }
                    else
                    {
                        if (this.verificacaoErroNivel02.ContainsKey(chave))
                        {
                            return this.verificacaoErroNivel02[chave][(int)tipo];
                        }
                        else
                        {
                            // No key matched in either table.
                            return TipodeExcecao.Nenhum;
                        }
                    }
                }
            }
        }

        public IList<TituloGrupoQuadroCampo> ListarResources(int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo, string idioma)
        {
            try
            {
                using (GrupoQuadroCampoDados dados = new GrupoQuadroCampoDados(Database, ASSINATURA_GRUPO_QUADRO_CAMPO))
                {
                    return dados.ListaResource(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, idioma);
                }
            }
            catch (Exception)
            {
                // The bare throw passes the original exception and its stack trace to the caller
                // unchanged.
                throw;
            }
        }

        public GrupoQuadroCampo Selecionar(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            using (GrupoQuadroCampoDados dados = new GrupoQuadroCampoDados(Database, ASSINATURA_GRUPO_QUADRO_CAMPO))
            {
                return dados.Selecionar(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// BuscarQuantidadeRegistrosQuadro
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="numeroVersaoGrupoQuadroCampo"></param>
        /// <param name="codigoGrupoQuadroCampo"></param>
        /// <param name="codigoTipoGrupoQuadroCampo"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistrosQuadro(long numeroSequencialDocumento, int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            long totalRegistros = 0;

            GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();
            string nomeForm = string.Empty;

            //Buscar grupo quadro campo por código
            grupoQuadroCampo = Selecionar(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);

            // Free-text groups are counted as the attachment rows that the document has under the
            // group's sub-group and group code.
            if (grupoQuadroCampo.IndicadorTextoLivre)
            {
                //Buscar quantidade registros Texto livre
                using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO))
                {
                    totalRegistros = dados.Listar(numeroSequencialDocumento, grupoQuadroCampo.CodigoSubGrupoQuadroCampo, grupoQuadroCampo.CodigoGrupoQuadroCampo).Count;
                }
            }
            else
            {
                // Pegar nome da form e trocar o nome para nome da classe de negócio
                nomeForm = Funcoes.DeParaFormNegocio(grupoQuadroCampo.NomeControleRelacionado.Trim());

                if (string.IsNullOrEmpty(nomeForm))
                    throw new ValorInvalidoExcecao("ATUALIZAR_FUNCAO_DE_PARA_FORM_NEGOCIO");

                try
                {
                    // Chamando o método para buscar a quantidade de registros da classe
                    Assembly assembly = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + @"\Torvazo.Formularios.Negocios.dll");

                    // The named class must have a public parameterless constructor and a public
                    // method BuscarQuantidadeRegistros that takes one long. Its result goes
                    // through ToString and long.Parse, so any numeric return type works.
                    Type type = assembly.GetType("Torvazo.Formularios.Negocios." + nomeForm.Trim());
                    ConstructorInfo ctors = type.GetConstructor(new Type[0]);
                    object classe = ctors.Invoke(new object[0]);

                    MethodInfo method = classe.GetType().GetMethod("BuscarQuantidadeRegistros");
                    totalRegistros = long.Parse(method.Invoke(classe, new object[] { numeroSequencialDocumento }).ToString());
                }
                catch
                {
                    // Every failure in the try block becomes this exception with this message key.
                    // That includes a missing type (null from GetType), a missing constructor or
                    // method, an exception thrown inside the method, and an unparsable result.
                    throw new ValorInvalidoExcecao("IMPLEMENTAR_METODO_BUSCARQUANTIDADEREGISTROS");
                }
            }

            return totalRegistros;
        }

        /// <summary>
        /// nomecontrole has the form "x_o1_o2_...". Each segment after the first is the order
        /// number at depth i, starting from 1. Depth 1 matches rows of type "1" by order. Deeper
        /// levels also require the sub-group to equal the group code matched one level up (j). The
        /// titles returned belong to the last segment processed. Example: "5_2_3" matches type 1
        /// with order 2 (group code 40, so j=40), then type 2 with order 3 under sub-group 40.
        /// </summary>
        public TituloGrupoQuadroCampo SelecionaResource(string nomecontrole, IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo)
        {
            GrupoQuadroCampoDados dados = null;
            TituloGrupoQuadroCampo valorRetorno = null;
            TituloGrupoQuadroCampo valor = null;
            string nomecontrolecomp = string.Empty;
            int grandeezaNumeroOrdem = 0;
            int i = 1;
            int j = 0;
            int m = 0;
            string[] nomeControle = nomecontrole.Split('_');

            if (nomeControle.Length > 0)
            {
                // Non-numeric segments make Convert.ToInt32 throw FormatException, both here and
                // in the loop.
                if (!string.IsNullOrEmpty(nomeControle[0]))
                    grandeezaNumeroOrdem = Convert.ToInt32(nomeControle[0], Idioma.Cultura);

                dados = new GrupoQuadroCampoDados(Database, ASSINATURA_GRUPO_QUADRO_CAMPO);
                valorRetorno = new TituloGrupoQuadroCampo();

                for (int k = 1; k < nomeControle.Length; k++)
                {
                    m = Convert.ToInt32(nomeControle[k], Idioma.Cultura);
                    if (listTituloGrupoQuadroCampo != null)
                    {
                        foreach (TituloGrupoQuadroCampo tGQC in listTituloGrupoQuadroCampo)
                        {
                            if (k == 1)
                            {
                                // CodigoTipoGrupoQuadroCampo is a string, so the depth is compared
                                // as i.ToString().
                                if (tGQC.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == i.ToString() && tGQC.GrupoQuadroCampo.NumeroOrdemControle == m)
                                {
                                    valor = new TituloGrupoQuadroCampo();
                                    valor = tGQC;
                                    break;
                                }
                            }
                            else
                            {
                                if (tGQC.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == i.ToString() && tGQC.GrupoQuadroCampo.NumeroOrdemControle == m && tGQC.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo == j)
                                {
                                    valor = new TituloGrupoQuadroCampo();
                                    valor = tGQC;
                                    break;
                                }
                            }
                        }
                    }

                    // With no match, the raw control name becomes the title, and j keeps the code
                    // from the last match. A later matching segment overwrites this fallback.
                    if (valor == null)
                    {
                        valorRetorno.TituloLiteral.DescricaoLiteral = nomecontrole;
                        valorRetorno.TituloLiteral.DescricaoCompletaLiteral = nomecontrole;
                    }
                    else
                    {
                        j = valor.GrupoQuadroCampo.CodigoGrupoQuadroCampo;
                        nomecontrolecomp = valor.TituloLiteral.DescricaoLiteral;
                        // Stored titles hold the literal characters backslash-r-backslash-n, and
                        // these are turned into real line breaks.
                        valorRetorno.TituloLiteral.DescricaoLiteral = valor.TituloLiteral.DescricaoLiteral.Replace("\\r\\n", "\r\n");
                        valorRetorno.TituloLiteral.DescricaoCompletaLiteral = valor.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                        // valor is reset so that a later segment that finds nothing does not reuse
                        // this match.
                        valor = null;
                    }
                    i++;
                }
            }

            // With a single segment the loop does not run, so a new empty TituloGrupoQuadroCampo
            // is returned. With a null list, each segment falls back to the raw name.
            return valorRetorno;
        }

        public IList<GrupoQuadroCampo> ListarQuadro(int codigoTipoDocumento, int codigoTipoGrupoQuadroCampo, long numeroSequencialDocumento)
        {
            int numeroVersaoGrupoQuadroCampo = 0;

            // A missing document, or one whose version is 0 or less, makes the method use the
            // version returned for the document type.
            Documento documento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO).Selecionar(numeroSequencialDocumento);
            if (documento != null)
                numeroVersaoGrupoQuadroCampo = documento.NumeroVersaoGrupoQuadroCampo;

            if (numeroVersaoGrupoQuadroCampo <= 0)
            {
                using (VersaoGrupoQuadroCampoDados dados = new VersaoGrupoQuadroCampoDados(Database, ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO))
                {
                    numeroVersaoGrupoQuadroCampo = dados.Selecionar(codigoTipoDocumento);
                }
            }

            using (GrupoQuadroCampoDados dados = new GrupoQuadroCampoDados(Database, ASSINATURA_GRUPO_QUADRO_CAMPO))
            {
                return dados.ListarQuadro(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// Same version resolution as the overload above, and the list is also filtered by
        /// sub-group.
        /// </summary>
        public IList<GrupoQuadroCampo> ListarQuadro(int codigoTipoDocumento, int codigoTipoGrupoQuadroCampo, int codigoSubGrupoQuadroCampo, long numeroSequencialDocumento)
        {
            int numeroVersaoGrupoQuadroCampo = 0;

            Documento documento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO).Selecionar(numeroSequencialDocumento);
            if (documento != null)
                numeroVersaoGrupoQuadroCampo = documento.NumeroVersaoGrupoQuadroCampo;

            if (numeroVersaoGrupoQuadroCampo <= 0)
            {
                using (VersaoGrupoQuadroCampoDados dados = new VersaoGrupoQuadroCampoDados(Database, ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO))
                {
                    numeroVersaoGrupoQuadroCampo = dados.Selecionar(codigoTipoDocumento);
                }
            }

            using (GrupoQuadroCampoDados dados = new GrupoQuadroCampoDados(Database, ASSINATURA_GRUPO_QUADRO_CAMPO))
            {
                return dados.ListarQuadro(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo, codigoSubGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// Left-pads with zeros and keeps the last three characters, so "7" gives "007" and "42"
        /// gives "042". Longer values keep only their last three, so "1234" and "234" give the same
        /// block.
        /// </summary>
        private string AjustarCampoChave(string s)
        {
            s = "000" + s;
            s = s.Substring(s.Length - 3, 3);
            return s;
        }

        /// <summary>
        /// Reads the document and its company, then finds the group named by the code, along with
        /// its sub-groups of type 3 and their sub-groups of type 4. For that group and each
        /// descendant whose order number is positive, it reads a participant-type row and a general
        /// validation row. Each row found adds an entry to level 01 or level 02 under a key built
        /// from the order numbers along the path.
        /// </summary>
        private void CarregaRetornoDeExcecoes(string codigoGrupoQuadroCampo, long numeroSequencialDocumento)
        {
            using (GrupoQuadroCampoDados dados = new GrupoQuadroCampoDados(Database, ASSINATURA_GRUPO_QUADRO_CAMPO))
            {
                CompanhiaAberta companhiaAberta;
                Documento documento;
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documento = documentoDados.Selecionar(numeroSequencialDocumento);
                    using (CompanhiaAbertaDados companhiaDados = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
                    {
                        // A document that is not found makes this line throw
                        // NullReferenceException.
                        companhiaAberta = companhiaDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                    }
                }

                DominioNegocios dominio = new DominioNegocios();
                string[] valores = codigoGrupoQuadroCampo.Split('_');
                GrupoQuadroCampo GQCPai = new GrupoQuadroCampo();
                GrupoQuadroCampo GQCFilho = new GrupoQuadroCampo();
                // With three segments, the parent is the type-1 group with order valores[1], and
                // the working group is its type-2 child with order valores[2]. With two segments,
                // the working group is the type-1 group itself and GQCPai stays the newly
                // constructed instance. Indexing [0] throws ArgumentOutOfRangeException when a
                // query returns no rows.
                if (valores.Length > 2)
                {
                    GQCPai = dados.ListaNumeroOrdemControle(int.Parse(valores[0]), documento.NumeroVersaoGrupoQuadroCampo, int.Parse(valores[1]), 1)[0];
                    GQCFilho = dados.Lista(int.Parse(valores[0]), documento.NumeroVersaoGrupoQuadroCampo, GQCPai.CodigoGrupoQuadroCampo, 2, int.Parse(valores[2]))[0];
                }
                else
                {
                    GQCFilho = dados.ListaNumeroOrdemControle(int.Parse(valores[0]), documento.NumeroVersaoGrupoQuadroCampo, int.Parse(valores[1]), 1)[0];
                }

                if (GQCFilho != null)
                {
                    // Loads two more levels: type 3 under the working group and type 4 under each
                    // of those. The loops further down walk this tree.
                    GQCFilho.GruposQuadroCampo = new List<GrupoQuadroCampo>();
                    GQCFilho.GruposQuadroCampo.AddRange(dados.ListaSubGrupo(int.Parse(valores[0]), documento.NumeroVersaoGrupoQuadroCampo, GQCFilho.CodigoGrupoQuadroCampo, 3));
                    foreach (GrupoQuadroCampo subgrupo in GQCFilho.GruposQuadroCampo)
                    {
                        subgrupo.GruposQuadroCampo = new List<GrupoQuadroCampo>();
                        subgrupo.GruposQuadroCampo.AddRange(dados.ListaSubGrupo(int.Parse(valores[0]), documento.NumeroVersaoGrupoQuadroCampo, subgrupo.CodigoGrupoQuadroCampo, 4));
                    }
                }

                using (RetornoRotinaValidacaoInformacaoTipoParticipanteDados retornoRotinaValidacaoInformacaoTipoParticipanteDados = new RetornoRotinaValidacaoInformacaoTipoParticipanteDados(Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO_TIPO_PARTICIPANTE))
                {
                    using (RetornoRotinaValidacaoInformacaoDados retornoRotinaValidacaoInformacaoDados = new RetornoRotinaValidacaoInformacaoDados(Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO))
                    {
                        // Se Credito Imobiliário
                        DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
                        // Convert.ToInt32 throws OverflowException if the document number exceeds
                        // the int range.
                        datasExerciciosSociaisNegocios.NumeroSequencialDocumento = Convert.ToInt32(documento.NumeroSequencialDocumento);
                        datasExerciciosSociaisNegocios.ListarDatas();

                        // Gives 0 when the latest fiscal year starts before 2017. Otherwise it
                        // gives the company's situation code when that code equals 8, and 0 when
                        // it does not. The value replaces the participant type as the last
                        // argument of the general validation lookups.
                        int codigoSitaCiasb = datasExerciciosSociaisNegocios.RetornarDataInicioUltimoExSo().Year < 2017 ? 0 : companhiaAberta.CodigoSituacaoCompanhiaAberta == 8 ? companhiaAberta.CodigoSituacaoCompanhiaAberta : 0; // Se crédito imobiliário



                        // Both lookups use group, version, level type, document type and issuer
                        // category. The participant-type row adds the company's participant type,
                        // and the general row adds codigoSitaCiasb.
                        RetornoRotinaValidacaoInformacaoTipoParticipante RRVIPTipoParticipante = retornoRotinaValidacaoInformacaoTipoParticipanteDados.Selecionar(GQCFilho.CodigoGrupoQuadroCampo, GQCFilho.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, int.Parse(GQCFilho.CodigoTipoGrupoQuadroCampo), GQCFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento, companhiaAberta.CodigoCategoriaEmissor, companhiaAberta.CodigoTipoParticipante);
                        RetornoRotinaValidacaoInformacao RRVI = retornoRotinaValidacaoInformacaoDados.Selecionar(GQCFilho.CodigoGrupoQuadroCampo, GQCFilho.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, int.Parse(GQCFilho.CodigoTipoGrupoQuadroCampo), GQCFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento, companhiaAberta.CodigoCategoriaEmissor, codigoSitaCiasb);

                        //Gambiarra para colocar quadro 213 e 214 como Satisfatório se o ano de referência for menor que 2018
                        if (documento.CodigoTipoDocumento == (int)TipoDocumento.ITR) //se for itr
                        {
                            // The override changes only the in-memory row, so it reaches only the
                            // level 02 entry of the top group. RRVI is reassigned in the loops
                            // below, so descendants do not get it.
                            if (RRVI != null && (RRVI.GrupoQuadroCampo.CodigoGrupoQuadroCampo == 213 || RRVI.GrupoQuadroCampo.CodigoGrupoQuadroCampo == 214))
                            {
                                if (documento.DataReferenciaDocumento.Year < 2018)
                                    RRVI.CodigoValidacaoInformacaoNaoPreenchida = 2;
                            }
                        }


                        string chaveDocGrup = "";
                        // A free-text top group whose parent order is 0 gets a two-block key. Any
                        // other group gets three blocks. For example, document type 3, parent
                        // order 5 and group order 12 give "003005012", while the free-text case
                        // with parent order 0 gives "003012".
                        if (GQCFilho.IndicadorTextoLivre && GQCPai.NumeroOrdemControle == 0)
                        {
                            chaveDocGrup = AjustarCampoChave(GQCFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento.ToString().Trim()) + AjustarCampoChave(GQCFilho.NumeroOrdemControle.ToString().Trim());
                        }
                        else
                        {
                            chaveDocGrup = AjustarCampoChave(GQCFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento.ToString().Trim()) + AjustarCampoChave(GQCPai.NumeroOrdemControle.ToString().Trim()) + AjustarCampoChave(GQCFilho.NumeroOrdemControle.ToString().Trim());
                        }
                        

                        if (RRVIPTipoParticipante != null)
                        {
                            // Add throws ArgumentException if this key is already present, for
                            // example when the array constructor loads the same group twice.
                            verificacaoErroNivel01.Add(chaveDocGrup.Trim(), new Dictionary<int, TipodeExcecao>());
                            verificacaoErroNivel01[chaveDocGrup.Trim()].Add(0, (TipodeExcecao)RRVIPTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria);
                            verificacaoErroNivel01[chaveDocGrup.Trim()].Add(1, (TipodeExcecao)RRVIPTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida);
                        }

                        if (RRVI != null)
                        {
                            verificacaoErroNivel02.Add(chaveDocGrup.Trim(), new Dictionary<int, TipodeExcecao>());
                            verificacaoErroNivel02[chaveDocGrup.Trim()].Add(0, (TipodeExcecao)RRVI.CodigoValidacaoInformacaoNaoSatisfatoria);
                            verificacaoErroNivel02[chaveDocGrup.Trim()].Add(1, (TipodeExcecao)RRVI.CodigoValidacaoInformacaoNaoPreenchida);
                        }

                        // Descendants whose order number is 0 get no entry of their own, but their
                        // children are still visited. Descendant keys always include the parent
                        // block, even when the top group's key left it out.
                        foreach (GrupoQuadroCampo grupoPai in GQCFilho.GruposQuadroCampo)
                        {
                            if (grupoPai.NumeroOrdemControle > 0)
                            {
                                RRVIPTipoParticipante = retornoRotinaValidacaoInformacaoTipoParticipanteDados.Selecionar(grupoPai.CodigoGrupoQuadroCampo, grupoPai.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, int.Parse(grupoPai.CodigoTipoGrupoQuadroCampo), grupoPai.VersaoGrupoQuadroCampo.CodigoTipoDocumento, companhiaAberta.CodigoCategoriaEmissor, companhiaAberta.CodigoTipoParticipante);
                                RRVI = retornoRotinaValidacaoInformacaoDados.Selecionar(grupoPai.CodigoGrupoQuadroCampo, grupoPai.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, int.Parse(grupoPai.CodigoTipoGrupoQuadroCampo), grupoPai.VersaoGrupoQuadroCampo.CodigoTipoDocumento, companhiaAberta.CodigoCategoriaEmissor, codigoSitaCiasb); // Se Credito imobiliário

                                // Adds one block for this level. With the numbers above and a
                                // sub-group of order 7, the key is "003005012007".
                                chaveDocGrup = AjustarCampoChave(grupoPai.VersaoGrupoQuadroCampo.CodigoTipoDocumento.ToString().Trim()) + AjustarCampoChave(GQCPai.NumeroOrdemControle.ToString().Trim()) + AjustarCampoChave(GQCFilho.NumeroOrdemControle.ToString().Trim()) + AjustarCampoChave(grupoPai.NumeroOrdemControle.ToString().Trim());
                                if (RRVIPTipoParticipante != null)
                                {
                                    verificacaoErroNivel01.Add(chaveDocGrup.Trim(), new Dictionary<int, TipodeExcecao>());
                                    verificacaoErroNivel01[chaveDocGrup.Trim()].Add(0, (TipodeExcecao)RRVIPTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria);
                                    verificacaoErroNivel01[chaveDocGrup.Trim()].Add(1, (TipodeExcecao)RRVIPTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida);
                                }

                                if (RRVI != null)
                                {
                                    verificacaoErroNivel02.Add(chaveDocGrup.Trim(), new Dictionary<int, TipodeExcecao>());
                                    verificacaoErroNivel02[chaveDocGrup.Trim()].Add(0, (TipodeExcecao)RRVI.CodigoValidacaoInformacaoNaoSatisfatoria);
                                    verificacaoErroNivel02[chaveDocGrup.Trim()].Add(1, (TipodeExcecao)RRVI.CodigoValidacaoInformacaoNaoPreenchida);
                                }
                            }

                            foreach (GrupoQuadroCampo grupoFilho in grupoPai.GruposQuadroCampo)
                            {
                                if (grupoFilho.NumeroOrdemControle > 0)
                                {
                                    RRVIPTipoParticipante = retornoRotinaValidacaoInformacaoTipoParticipanteDados.Selecionar(grupoFilho.CodigoGrupoQuadroCampo, grupoFilho.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, int.Parse(grupoFilho.CodigoTipoGrupoQuadroCampo), grupoFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento, companhiaAberta.CodigoCategoriaEmissor, companhiaAberta.CodigoTipoParticipante);
                                    RRVI = retornoRotinaValidacaoInformacaoDados.Selecionar(grupoFilho.CodigoGrupoQuadroCampo, grupoFilho.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, int.Parse(grupoFilho.CodigoTipoGrupoQuadroCampo), grupoFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento, companhiaAberta.CodigoCategoriaEmissor, codigoSitaCiasb); // Se Credito imobiliário

                                    // Adds a fifth block, so a grandchild of order 2 under that
                                    // sub-group gives "003005012007002".
                                    chaveDocGrup = AjustarCampoChave(grupoFilho.VersaoGrupoQuadroCampo.CodigoTipoDocumento.ToString().Trim()) + AjustarCampoChave(GQCPai.NumeroOrdemControle.ToString().Trim()) + AjustarCampoChave(GQCFilho.NumeroOrdemControle.ToString().Trim()) + AjustarCampoChave(grupoPai.NumeroOrdemControle.ToString().Trim()) + AjustarCampoChave(grupoFilho.NumeroOrdemControle.ToString().Trim());
                                    if (RRVIPTipoParticipante != null)
                                    {
                                        verificacaoErroNivel01.Add(chaveDocGrup.Trim(), new Dictionary<int, TipodeExcecao>());
                                        verificacaoErroNivel01[chaveDocGrup.Trim()].Add(0, (TipodeExcecao)RRVIPTipoParticipante.CodigoValidacaoInformacaoNaoSatisfatoria);
                                        verificacaoErroNivel01[chaveDocGrup.Trim()].Add(1, (TipodeExcecao)RRVIPTipoParticipante.CodigoValidacaoInformacaoNaoPreenchida);
                                    }

                                    if (RRVI != null)
                                    {
                                        verificacaoErroNivel02.Add(chaveDocGrup.Trim(), new Dictionary<int, TipodeExcecao>());
                                        verificacaoErroNivel02[chaveDocGrup.Trim()].Add(0, (TipodeExcecao)RRVI.CodigoValidacaoInformacaoNaoSatisfatoria);
                                        verificacaoErroNivel02[chaveDocGrup.Trim()].Add(1, (TipodeExcecao)RRVI.CodigoValidacaoInformacaoNaoPreenchida);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion IDisposable Members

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
    }
}
