/*
 * Runs read-only SQL queries that describe form structure and turn each result row into
 * ArvoreGrupoQuadroCampoSubCampo nodes, or into a single GrupoQuadroCampo. The rows cover groups,
 * frames and fields per document type, document and company-register rows, and titles in one
 * language. Each public method follows the same path. It builds the SQL text in a StringBuilder,
 * then calls base.Database in a fixed order: CreateSqlStringCommand, then AddInParameter for each
 * placeholder, then ExecuteReader. It then maps columns by their SELECT alias onto new entity
 * objects. The Database object holds the current command between those calls, so the order is
 * required and the parameter list must match the placeholders in the text. An instance can only be
 * built with the matching assinatura value.
 */
using System;
using System.Data;
using System.Text;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class over DadosBase; every query goes through the inherited Database object,
    /// whose current command is set by CreateSqlStringCommand and then filled by AddInParameter, so
    /// two queries interleaved on one instance would share that command state.
    /// </summary>
    [Serializable()]
    public class ArvoreGrupoQuadroCampoSubCampoDados : DadosBase
    {
        private IDbConnection _conexao = null;
        /// <summary>
        /// Value a caller must pass as assinatura to the constructor; the C# != on strings is an
        /// ordinal comparison, so it must match exactly, including letter case.
        /// </summary>
        private const string ASSINATURA = "F7198661-3D8F-438e-9C26-9802BC09D562";

        /// <summary>
        /// The base constructor runs first with the same arguments, as C# requires. Only then is
        /// assinatura compared with ASSINATURA, and on a mismatch a plain Exception is thrown, so
        /// no instance reaches the caller.
        /// </summary>
        public ArvoreGrupoQuadroCampoSubCampoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        /// <summary>
        /// Lists one node per combination of active company register, its document, and each menu
        /// group of that document's active group version, with titles in the requested language.
        /// codSubGrupo and codTipoDocumento narrow the result only when non-empty. orderBy picks
        /// the sort and is also handed to each node's constructor.
        /// </summary>
        public System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> Listar(string idioma, Int16 numeroVersaoDominio, string orderBy, string codSubGrupo, string codTipoDocumento)
        {
            System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> listaArvore = new System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo>();

            // Declared once but given new instances on every row, so no two nodes in the returned
            // list share a company, document, version, group or title object.
            CompanhiaAberta companhiaAberta = null;
            Documento documento = null;
            VersaoGrupoQuadroCampo versaoGrupoQuadroCampo = null;
            GrupoQuadroCampo grupoQuadroCampo = null;
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;

            try
            {
                // User-supplied values reach the database only through @ parameters; orderBy never
                // enters the text and only selects one of two fixed ORDER BY lists.
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("REGCVM.COD_NORROVIO CodigoNorrovio, ");
                sql.Append("REGCVM.COD_TIPO_PAR CodigoTipoParticipante, ");
                sql.Append("REGCVM.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                sql.Append("COMPAB.NOME_RSOC_COAB RazaoSocial, ");
                sql.Append("COMPAB.NUM_CNPJ_COAB Cnpj, ");
                sql.Append("DETALHEDOMINIO.DESC_OPC_DOMI DescricaoTipoDocumento, ");
                sql.Append("DOC.COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("DOC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append("DOC.NUM_VERS_DOCM NumeroVersaoDocumento, ");
                sql.Append("DOC.NUM_VERS_LITE NumeroVersaoLiteral, ");
                sql.Append("DOC.DATA_REF_DOCM DataReferenciaDocumento, ");
                sql.Append("DOC.NUM_VERS_GRUP_QDRO_CAMP NumeroVersaoGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.IND_ITEM_MENU IndicadorItemMenu, ");
                sql.Append("GRUPQUACAMP.NUM_IDT_AJUD NumeroIdentificadorAjuda, ");
                sql.Append("GRUPQUACAMP.COD_TAB_DOMI CodigoTabelaDominio, ");
                sql.Append("GRUPQUACAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                sql.Append("GRUPQUACAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.NUM_ORDE_CTRL IdentificadorOrdemControle, ");
                sql.Append("TITLITE.NOME_TITU_LITE DescricaoLiteral, ");
                sql.Append("TITLITE.DESC_LITE DescricaoCompletaLiteral ");
                // Every join below is INNER, so a row appears only when register, company,
                // document, domain option, domain detail, group version, group, group title,
                // literal and language all match; a missing link anywhere drops the row instead of
                // producing NULL columns.
                sql.Append("FROM ");
                sql.Append("TFREREG_NORROVIO REGCVM ");
                sql.Append("INNER JOIN TFRECOAB COMPAB ON ( ");
                sql.Append("REGCVM.NUM_SEQ_REG_NORROVIO = COMPAB.NUM_SEQ_REG_NORROVIO) ");
                sql.Append("INNER JOIN TFREDOCM DOC ON ( ");
                sql.Append("COMPAB.NUM_SEQ_REG_NORROVIO = DOC.NUM_SEQ_REG_NORROVIO) ");
                // The document's type code is matched against a domain option code; together with
                // the table and version filters at the end of the WHERE clause, this selects the
                // row whose DESC_OPC_DOMI becomes DescricaoTipoDocumento.
                sql.Append("INNER JOIN TFREDOMI DOMINIO ON (");
                sql.Append("DOC.COD_TIPO_DOCM = DOMINIO.COD_OPC_DOMI )");
                sql.Append("INNER JOIN TFREDET_DOMI DETALHEDOMINIO ON (");
                sql.Append("DOMINIO.COD_TAB_DOMI = DETALHEDOMINIO.COD_TAB_DOMI AND ");
                sql.Append("DOMINIO.NUM_VERS_DOMI = DETALHEDOMINIO.NUM_VERS_DOMI AND ");
                sql.Append("DOMINIO.COD_OPC_DOMI = DETALHEDOMINIO.COD_OPC_DOMI )");
                // The group version is found from the document's type and its version number;
                // because this is an equality join, NumeroVersaoGrupoQuadroCampo can never be NULL
                // in the result, which the unchecked int.Parse when building
                // VersaoGrupoQuadroCampo depends on.
                sql.Append("INNER JOIN TFREVERS_GRUP_QDRO_CAMP VERSGQC ON ( ");
                sql.Append("DOC.COD_TIPO_DOCM = VERSGQC.COD_TIPO_DOCM AND ");
                sql.Append("DOC.NUM_VERS_GRUP_QDRO_CAMP = VERSGQC.NUM_VERS_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFREGRUP_QDRO_CAMP GRUPQUACAMP ON ( ");
                sql.Append("VERSGQC.COD_TIPO_DOCM = GRUPQUACAMP.COD_TIPO_DOCM AND ");
                sql.Append("VERSGQC.NUM_VERS_GRUP_QDRO_CAMP = GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP) ");
                // The title link uses all four group key columns, so a group with no title row for
                // its type, version and kind is dropped from the list.
                sql.Append("INNER JOIN TFRETITU_GRUP_QDRO_CAMP TITGQC ON ( ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP = TITGQC.COD_GRUP_QDRO_CAMP AND ");
                sql.Append("GRUPQUACAMP.COD_TIPO_DOCM = TITGQC.COD_TIPO_DOCM AND ");
                sql.Append("GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP = TITGQC.NUM_VERS_GRUP_QDRO_CAMP AND ");
                sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP = TITGQC.COD_TIPO_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFRETITU_LITE TITLITE ON ( ");
                sql.Append("TITGQC.COD_LITE = TITLITE.COD_LITE AND ");
                sql.Append("TITGQC.NUM_VERS_LITE = TITLITE.NUM_VERS_LITE AND ");
                sql.Append("TITGQC.COD_IDIO = TITLITE.COD_IDIO) ");
                sql.Append("INNER JOIN TFREIDIO IDIO ON( ");
                sql.Append("TITLITE.COD_IDIO = IDIO.COD_IDIO) ");
                sql.Append("WHERE  ");
                sql.Append("(UPPER(IDIO.COD_IDIO_SO) = UPPER(@Idioma) OR TITGQC.COD_IDIO IS NULL) AND ");
                // Ties the document-type description to the same language row as the title, so
                // both texts come from the language matched through @Idioma; the comparison on
                // COD_IDIO_SO is case-insensitive because both sides go through UPPER.
                sql.Append(" DETALHEDOMINIO.COD_IDIO = IDIO.COD_IDIO AND ");
                // Only rows flagged '1' pass: an active register, an active group version and
                // groups marked as menu items.
                sql.Append("(REGCVM.IND_SA_ATVA = '1') AND ");
                sql.Append("(VERSGQC.IND_VERS_ATVA = '1') AND ");
                sql.Append("(GRUPQUACAMP.IND_ITEM_MENU = '1') AND ");
                // A group passes when its related code is 0 or equals some existing group code.
                // For example, a related code of 0 passes directly, while a related code of 15
                // passes only if some TFREGRUP_QDRO_CAMP row has COD_GRUP_QDRO_CAMP 15.
                sql.Append("(GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC IN (SELECT COD_GRUP_QDRO_CAMP FROM TFREGRUP_QDRO_CAMP) OR ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = 0) AND ");
                // The domain table code comes from a parameter set to the fixed value 42 below;
                // the version comes from the caller's numeroVersaoDominio.
                sql.Append("DOMINIO.COD_TAB_DOMI = @CodigoTabelaDominio AND ");
                sql.Append("DOMINIO.NUM_VERS_DOMI = @NumeroVersaoDominio ");
                // Null or "" adds no filter. The parameter is added under the same
                // String.IsNullOrEmpty test further down, and the two tests must stay identical,
                // otherwise the text would reference an undeclared @codSubGrupo.
                if (!String.IsNullOrEmpty(codSubGrupo))
                {
                    sql.Append("and GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = @codSubGrupo ");
                }

                // Same pairing rule as the sub-group filter: this text and the @codTipoDocumento
                // parameter are added under one identical test.
                if (!String.IsNullOrEmpty(codTipoDocumento))
                {
                    sql.Append("and DOC.COD_TIPO_DOCM = @codTipoDocumento ");
                }
                sql.Append("ORDER BY ");
                // Only the exact, case-sensitive string "R" sorts first by company name; any other
                // value, including null, sorts first by register code. The remaining keys are the
                // same in both lists, and the list order is the row order.
                if (orderBy == "R")
                {
                    sql.Append("COMPAB.NOME_RSOC_COAB, ");
                    sql.Append("REGCVM.NUM_SEQ_REG_NORROVIO, ");
                    sql.Append("DOC.COD_TIPO_DOCM, ");
                    sql.Append("DOC.DATA_REF_DOCM, ");
                    sql.Append("DOC.NUM_VERS_DOCM, ");
                    sql.Append("DOC.NUM_SEQ_DOCM, ");                    
                    sql.Append("DETALHEDOMINIO.DESC_OPC_DOMI, ");
                    sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
                    sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC, ");
                    sql.Append("GRUPQUACAMP.NUM_ORDE_CTRL, ");
                    sql.Append("TITLITE.DESC_LITE ");
                }
                else
                {
                    sql.Append("REGCVM.COD_NORROVIO, ");
                    sql.Append("REGCVM.NUM_SEQ_REG_NORROVIO, ");
                    sql.Append("DOC.COD_TIPO_DOCM, ");
                    sql.Append("DOC.DATA_REF_DOCM, ");
                    sql.Append("DOC.NUM_VERS_DOCM, ");
                    sql.Append("DOC.NUM_SEQ_DOCM, ");                    
                    sql.Append("DETALHEDOMINIO.DESC_OPC_DOMI, ");
                    sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
                    sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC, ");
                    sql.Append("GRUPQUACAMP.NUM_ORDE_CTRL, ");
                    sql.Append("TITLITE.DESC_LITE ");
                }

                // Must come first: the AddInParameter calls that follow attach to the command this
                // call creates inside Database, and ExecuteReader runs that same command.
                base.Database.CreateSqlStringCommand(sql.ToString());
                // The literal 42 is bound as the domain table code; the other methods that filter
                // on DOMINIO.COD_TAB_DOMI or TFREDET_DOMI.COD_TAB_DOMI bind the same literal.
                base.Database.AddInParameter("@CodigoTabelaDominio", 42);
                base.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                base.Database.AddInParameter("@Idioma", idioma);

                if (!String.IsNullOrEmpty(codSubGrupo))
                {
                    base.Database.AddInParameter("@codSubGrupo", codSubGrupo);
                }

                if (!String.IsNullOrEmpty(codTipoDocumento))
                {
                    base.Database.AddInParameter("@codTipoDocumento", codTipoDocumento);
                }

                // The using block disposes the reader even when a row fails to convert; the
                // exception then leaves through the finally block, which runs FecharConexao.
                using (IDataReader reader = base.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // CodigoTipoParticipante is parsed without a NULL check. A DBNull column
                        // turns into "" through ToString, and int.Parse then throws
                        // FormatException, which ends the whole listing rather than skipping the
                        // row.
                        companhiaAberta = new CompanhiaAberta();
                        companhiaAberta.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        companhiaAberta.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Idioma.Cultura);
                        companhiaAberta.NomeRazaoSocialCompanhiaAberta = reader["RazaoSocial"].ToString();
                        companhiaAberta.NumeroCnpjCompanhiaAberta = reader["Cnpj"].ToString();
                        // Never NULL here, because the register sequence is an equality join key
                        // between the register and company tables.
                        companhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                           

                        // Each Documento property is written only when its column is not NULL, so
                        // a NULL column leaves the value the new Documento already holds. The
                        // base-class RetornarCampo gets the column value together with the
                        // property's current value.
                        documento = new Documento();
                        if (reader["NumeroSequencialDocumento"] != DBNull.Value)
                        {
                            documento.NumeroSequencialDocumento = this.RetornarCampo(reader["NumeroSequencialDocumento"], 
                                                                                            documento.NumeroSequencialDocumento);
                        }
                        if (reader["CodigoTipoDocumento"] != DBNull.Value)
                        { 
                            documento.CodigoTipoDocumento = RetornarCampo(reader["CodigoTipoDocumento"], 
                                                                                 documento.CodigoTipoDocumento); 
                        }
                        
                        if (reader["DescricaoTipoDocumento"] != DBNull.Value)
                        {
                            documento.DescricaoTipoDocumento = this.RetornarCampo(reader["DescricaoTipoDocumento"], 
                                                                                          documento.DescricaoTipoDocumento);
                        }
                        // Tests the text rather than DBNull: DBNull.ToString() returns "", so this
                        // skips both a NULL and a column whose text is empty.
                        if (!String.IsNullOrEmpty(reader["NumeroVersaoDocumento"].ToString()))
                        {
                            documento.NumeroVersaoDocumento = this.RetornarCampo(reader["NumeroVersaoDocumento"], 
                                                                                        documento.NumeroVersaoDocumento);
                        }
                        if (reader["NumeroVersaoLiteral"] != DBNull.Value)
                        {
                            // Writes through documento.VersaoLiteral, so a new Documento must
                            // already hold a VersaoLiteral object for this line to work.
                            documento.VersaoLiteral.NumeroVersaoLiteral = this.RetornarCampo(reader["NumeroVersaoLiteral"], 
                                                                                                    documento.VersaoLiteral.NumeroVersaoLiteral);
                        }
                        if (reader["NumeroVersaoGrupoQuadroCampo"] != DBNull.Value)
                        {
                            documento.NumeroVersaoGrupoQuadroCampo = this.RetornarCampo(reader["NumeroVersaoGrupoQuadroCampo"], 
                                                                                               documento.NumeroVersaoGrupoQuadroCampo);
                        }
                        if (reader["DataReferenciaDocumento"] != DBNull.Value)
                        {
                            documento.DataReferenciaDocumento = this.RetornarCampo(reader["DataReferenciaDocumento"], 
                                                                                              documento.DataReferenciaDocumento);
                        }
                        

                        // Parsed without a check because the group-version join guarantees a
                        // value. The same number is also stored on documento above, so both
                        // objects carry the document's group version.
                        versaoGrupoQuadroCampo = new VersaoGrupoQuadroCampo();
                        versaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo =
                            int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        
                        // Numeric group columns are converted with Idioma.Cultura only when their
                        // text is non-empty and otherwise keep the new object's defaults; text
                        // columns are copied directly, with NULL becoming "".
                        grupoQuadroCampo = new GrupoQuadroCampo();
                        grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();

                        if (!String.IsNullOrEmpty(reader["CodigoGrupoQuadroCampo"].ToString()))
                        {
                            grupoQuadroCampo.CodigoGrupoQuadroCampo =
                            Convert.ToInt32(reader["CodigoGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(reader["IndicadorItemMenu"].ToString()))
                        {
                            grupoQuadroCampo.IndicadorItemMenu =
                            Convert.ToBoolean(reader["IndicadorItemMenu"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(reader["NumeroIdentificadorAjuda"].ToString()))
                        {
                            grupoQuadroCampo.NumeroIdentificadorAjuda =
                            Convert.ToInt32(reader["NumeroIdentificadorAjuda"].ToString(), Idioma.Cultura);
                        }
                        grupoQuadroCampo.CodigoTabelaDominio = reader["CodigoTabelaDominio"].ToString();
                        if (!String.IsNullOrEmpty(reader["IndicadorTextoLivre"].ToString()))
                        {
                            grupoQuadroCampo.IndicadorTextoLivre =
                            Convert.ToBoolean(reader["IndicadorTextoLivre"].ToString(), Idioma.Cultura);
                        }
                        grupoQuadroCampo.NomeControleRelacionado = reader["NomeControleRelacionado"].ToString();
                        if (!String.IsNullOrEmpty(reader["CodigoSubGrupoQuadroCampo"].ToString()))
                        {
                            // Holds COD_GRUP_QDRO_CAMP_RELC; rows admitted by the "= 0" branch of
                            // the related-code filter arrive here with 0.
                            grupoQuadroCampo.CodigoSubGrupoQuadroCampo =
                            Convert.ToInt32(reader["CodigoSubGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(reader["IdentificadorOrdemControle"].ToString()))
                        {
                            grupoQuadroCampo.NumeroOrdemControle =
                            int.Parse(reader["IdentificadorOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        // Writes through TituloLiteral, which a new TituloGrupoQuadroCampo must
                        // already hold; DescricaoCompletaLiteral is copied untrimmed here, whereas
                        // ListarGrupoQuadroCampo trims it.
                        tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
                        tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral = reader["DescricaoLiteral"].ToString();
                        tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral = reader["DescricaoCompletaLiteral"].ToString();

                        // One node per result row, in query order; orderBy is passed on unchanged
                        // and is the same for every node of one call.
                        listaArvore.Add(new ArvoreGrupoQuadroCampoSubCampo(companhiaAberta, documento, 
                                                                                versaoGrupoQuadroCampo, grupoQuadroCampo, 
                                                                                    tituloGrupoQuadroCampo, orderBy));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs after the reader is disposed, whether the loop finished or threw.
                FecharConexao();
            }

            // An empty list when no row matched; the method never returns null.
            return listaArvore;
        }

        /// <summary>
        /// Passing 0 as the register sequence means no register filter, because the longer overload
        /// adds that filter only for values above 0.
        /// </summary>
        public System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> ListarEstruturaDocumentos(string idioma, Int16 numeroVersaoDominio, string orderBy)
        {
            return ListarEstruturaDocumentos(idioma, numeroVersaoDominio, orderBy, 0);
        }

        /// <summary>
        /// Lists document-level nodes: one per document row of the requested domain version and
        /// language, with company data, category, type and species descriptions, and several
        /// derived flags and sort keys. No group, frame or title data is read. A
        /// numeroSequencialRegNORROVIO of 0 or below returns documents of every register.
        /// </summary>
        public System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> ListarEstruturaDocumentos(string idioma, Int16 numeroVersaoDominio, string orderBy, int numeroSequencialRegNORROVIO)
        {
            System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> listaArvore =
                            new System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo>();

            CompanhiaAberta companhiaAberta = null;
            Documento documento = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" 	TFREDOCM.NUM_SEQ_DOCM		        AS NumeroSequencialDocumento  ");
                // Taken from TFREDOCM rather than the register table, so it is filled even when
                // the outer join finds no company or register for the document.
                sql.Append(" ,TFREDOCM.NUM_SEQ_REG_NORROVIO		        AS NumeroSequencialRegistroNorrovio ");
                sql.Append(" 	,TFREDOCM.DATA_REF_DOCM		        AS DataReferenciaDocumento ");

                // Maps the raw document type code. If any TIPARQ row has COD_CLAS equal to it, the
                // result is 7; otherwise 8 becomes 2 and every other code passes through. For
                // example, 8 with no TIPARQ match gives 2, 5 with a match gives 7, and 5 without
                // one gives 5.
                sql.Append(" ,CASE WHEN EXISTS(SELECT 1 FROM TIPARQ AS X WHERE X.COD_CLAS = TFREDOCM.COD_TIPO_DOCM) THEN 7 ELSE (CASE WHEN TFREDOCM.COD_TIPO_DOCM = 8 THEN 2 ELSE TFREDOCM.COD_TIPO_DOCM END) END AS CodigoTipoDocumento  ");
                
                // The raw COD_TIPO_DOCM before the mapping above, read into
                // Documento.CodigoClassificacao.
                sql.Append(" ,TFREDOCM.COD_TIPO_DOCM                      AS CodigoClas ");                
                sql.Append(" ,TFREDOCM.NUM_VERS_DOCM		        AS NumeroVersaoDocumento  ");
                sql.Append(" ,TFREREG_NORROVIO.COD_NORROVIO		            AS CodigoNorrovio ");
                sql.Append(" ,TFRECOAB.NOME_RSOC_COAB		        AS RazaoSocial ");
                sql.Append(" ,TFRECOAB.NUM_CNPJ_COAB		        AS Cnpj  ");
                sql.Append(" ,TFREREG_NORROVIO.COD_TIPO_PAR		        AS CodigoTipoParticipante ");
                sql.Append(" ,TFREDOCM.NUM_VERS_LITE		        AS NumeroVersaoLiteral  ");
                sql.Append(" ,TFREDOCM.NUM_VERS_GRUP_QDRO_CAMP      AS NumeroVersaoGrupoQuadroCampo  ");
                sql.Append(" ,TFREDET_DOMI.DESC_OPC_DOMI		    AS DescricaoTipoDocumento  ");                
                // Protocol, category, type and species codes come from the document row itself;
                // the three descriptions come from LEFT JOINs and are NULL when no category, type
                // or species row matches.
                sql.Append(" ,TFREDOCM.NUM_PROT_ENTR		        AS NumeroProtocoloEntrega ");
                sql.Append(" ,TFREDOCM.COD_CATG		                AS CodigoCategoria ");
                sql.Append(" ,TFREDOCM.COD_TIPO		                AS CodigoTipo ");
                sql.Append(" ,TFREDOCM.COD_ESPE		                AS CodigoEspecie ");
                sql.Append(" ,TIPCATG_ARQ.DESC_CATG                 AS DescricaoCategoria ");
                sql.Append(" ,TIPTIPO_ARQ.DESC_TIPO                 AS DescricaoTipo ");
                sql.Append(" ,TIPESPE_ARQ.DESC_ESPE                 AS DescricaoEspecie ");
                sql.Append(" ,TIPCATG_ARQ.IND_DATA_RELC         AS IND_DATA_CATG ");
                sql.Append(" ,TIPTIPO_ARQ.IND_DATA_RELC         AS IND_DATA_TIPO ");
                sql.Append(" ,TIPESPE_ARQ.IND_DATA_RELC         AS IND_DATA_ESPE ");
                // Builds a three-letter key from the category, type and species IND_DATA_RELC
                // flags, using 'A' in place of the type or species flag when that code is 0, and
                // maps the key through the list below. For example, a category flag 'S' with
                // COD_TIPO 0 and COD_ESPE 0 gives 'SAA', which maps to 'C'. A key not listed, or
                // one made NULL by a missing flag under SQL Server's default NULL concatenation,
                // gives NULL.
                sql.Append(" ,CASE (TIPCATG_ARQ.IND_DATA_RELC + CASE WHEN TFREDOCM.COD_TIPO = 0 THEN 'A' ELSE TIPTIPO_ARQ.IND_DATA_RELC END + CASE WHEN TFREDOCM.COD_ESPE = 0 THEN 'A' ELSE TIPESPE_ARQ.IND_DATA_RELC END) ");
                sql.Append(" WHEN 'SSS' THEN 'E' ");
                sql.Append(" WHEN 'SSN' THEN 'T' ");
                sql.Append(" WHEN 'SNN' THEN 'C' ");
                sql.Append(" WHEN 'NSN' THEN 'T' ");
                sql.Append(" WHEN 'NNS' THEN 'E' ");
                sql.Append(" WHEN 'NNN' THEN 'E' ");
                sql.Append(" WHEN 'NSS' THEN 'E' ");
                sql.Append(" WHEN 'SNS' THEN 'E' ");
                sql.Append(" WHEN 'NAA' THEN 'C' ");
                sql.Append(" WHEN 'SAA' THEN 'C' ");
                sql.Append(" WHEN 'SSA' THEN 'T' ");
                sql.Append(" WHEN 'SNA' THEN 'C' ");
                sql.Append(" WHEN 'NSA' THEN 'T' ");
                sql.Append(" WHEN 'NNA' THEN 'T' ");
                sql.Append(" END AS IndicadorDataRelacionada ");

                // Builds an S/N key telling whether category, type and species each have
                // DESC_DATA, with NULL and the literal text 'NULL' both counting as absent, and
                // picks that level's TIPO_FORT_DATA. For example, only the category having
                // DESC_DATA gives 'SNN', which takes TIPCATG_ARQ.TIPO_FORT_DATA.
                sql.Append(" ,CASE ");
                sql.Append(" CASE WHEN TIPCATG_ARQ.DESC_DATA IS NULL OR TIPCATG_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END + ");
                sql.Append(" CASE WHEN TIPTIPO_ARQ.DESC_DATA IS NULL OR TIPTIPO_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END + ");
                sql.Append(" CASE WHEN TIPESPE_ARQ.DESC_DATA IS NULL OR TIPESPE_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END ");

                sql.Append("     WHEN 'SSS' THEN TIPESPE_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'SSN' THEN TIPTIPO_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'SNN' THEN TIPCATG_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NSN' THEN TIPTIPO_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NNS' THEN TIPESPE_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NNN' THEN TIPESPE_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NSS' THEN TIPESPE_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'SNS' THEN TIPESPE_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NAA' THEN TIPCATG_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'SAA' THEN TIPCATG_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'SSA' THEN TIPTIPO_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'SNA' THEN TIPCATG_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NSA' THEN TIPTIPO_ARQ.TIPO_FORT_DATA");
                sql.Append("     WHEN 'NNA' THEN TIPTIPO_ARQ.TIPO_FORT_DATA");

                sql.Append("     END AS TipoFormatoData");
                // 'S' when any document of the same register, this one included, has a non-NULL
                // COD_CATG; the value is therefore the same on every row of one register.
                sql.Append(" ,Case WHEN EXISTS(SELECT 1 FROM TFREDOCM AS Y WHERE Y.NUM_SEQ_REG_NORROVIO =  TFREDOCM.NUM_SEQ_REG_NORROVIO AND Y.COD_CATG IS NOT NULL) THEN 'S' ELSE 'N' END AS TemIPE ");

                // Sort key made of the reference year, the trimmed category, type and species
                // descriptions, the reference date-time, the version and the control date-time.
                // Style 120 gives 'yyyy-mm-dd hh:mi:ss', and removing spaces, dashes and colons
                // leaves 14 digits. A one-character version is padded, so '3' becomes '03' and
                // '12' stays '12'. A NULL description makes the whole key NULL.
                sql.Append(" ,CONVERT(nvarchar,DATEPART(YY,TFREDOCM.DATA_REF_DOCM)) ");
                sql.Append("      + Rtrim(ltrim(TIPCATG_ARQ.DESC_CATG)) ");
                sql.Append("      + rtrim(ltrim(TIPTIPO_ARQ.DESC_TIPO)) ");
                sql.Append("      + rtrim(ltrim(TIPESPE_ARQ.DESC_ESPE )) ");
                sql.Append("      + Replace(Replace(Replace(CONVERT(nvarchar,TFREDOCM.DATA_REF_DOCM,120),' ',''),'-',''),':','') ");
                sql.Append("      + CASE WHEN LEN(rtrim(ltrim(TFREDOCM.NUM_VERS_DOCM ))) = 1 THEN '0' + rtrim(ltrim(TFREDOCM.NUM_VERS_DOCM )) ELSE rtrim(ltrim(TFREDOCM.NUM_VERS_DOCM )) END ");
                sql.Append("      + Replace(Replace(Replace(CONVERT(nvarchar,TFREDOCM.DATA_CONTROLE,120),' ',''),'-',''),':','')  AS OrdemIPE ");

                sql.Append(" ,Replace(Replace(Replace(CONVERT(nvarchar,TFREDOCM.DATA_REF_DOCM,120),' ',''),'-',''),':','') ");
                sql.Append("  + CASE WHEN LEN(rtrim(ltrim(TFREDOCM.NUM_VERS_DOCM ))) = 1 THEN '0' + rtrim(ltrim(TFREDOCM.NUM_VERS_DOCM )) ELSE rtrim(ltrim(TFREDOCM.NUM_VERS_DOCM )) END ");
                sql.Append("  + Replace(Replace(Replace(CONVERT(nvarchar,TFREDOCM.DATA_CONTROLE,120),' ',''),'-',''),':','')  AS OrdemIPE_AUX ");
                // FLAG_MUTI_APRE of the document's classification row; NULL when TIPCLAS_ARQ has
                // no row for the raw type code.
                sql.Append(" ,TIPCLAS_ARQ.FLAG_MUTI_APRE AS FlagMutiApre ");
                // When the classification flag is 'N', the result is 'S' if the last-sequence
                // document found through ULTFlagSEQ has a protocol. Otherwise, if this document's
                // version is the highest for its DATA_CONTROLE, its own protocol decides, and if
                // not, ULTFlagSEQ's protocol decides. A NULL flag fails the "= 'N'" test and so
                // takes the second branch.
                sql.Append(" ,CASE WHEN TIPCLAS_ARQ.FLAG_MUTI_APRE = 'N' THEN ");
                sql.Append("                  CASE WHEN ULTFlagSEQ.NUM_PROT_ENTR IS NOT NULL THEN 'S' ELSE 'N' END ");
                sql.Append("       ELSE ");
                sql.Append("                  CASE WHEN CRTL.ULTVERSDATACONTROLE = TFREDOCM.NUM_VERS_DOCM  THEN ");
                sql.Append(" 		                        CASE WHEN TFREDOCM.NUM_PROT_ENTR IS NOT NULL THEN 'S' ELSE 'N' END ");
                sql.Append(" 	                  ELSE ");
                sql.Append(" 	                  		CASE WHEN ULTFlagSEQ.NUM_PROT_ENTR IS NOT NULL THEN 'S' ELSE 'N' END ");
                sql.Append(" 	                  END     ");
                sql.Append("       END FlagNovaVersao ");
                // The control date-time as a 14-digit string, stripped with the same style-120
                // conversion used for OrdemIPE.
                sql.Append(" ,Replace(Replace(Replace(CONVERT(nvarchar,TFREDOCM.DATA_CONTROLE,120),' ',''),'-',''),':','') as DataControle ");
                // End-of-period date from the TIPARQ row matched by document sequence; NULL when
                // there is none.
                sql.Append(" ,TIPARQ.DATA_FIM_COMP_ARQ FimDataCompetencia ");

                // Concatenates four status codes from the classification, category, type and
                // species rows; a missing row on any of those LEFT JOINs makes the whole value
                // NULL.
                sql.Append(" ,TIPCLAS_ARQ.SITU_ASSO + TIPCATG_ARQ.SITU_CATG + TIPTIPO_ARQ.SITU_TIPO + TIPESPE_ARQ.SITU_ESPE AS Status_Informacoes_Associacao ");

                sql.Append(" FROM     ");
                // TFRECOAB and TFREREG_NORROVIO form the left side of a RIGHT OUTER JOIN whose
                // right side is the nested DET_DOMI, VERS_TAB_DOMI and DOCM join; the ON that
                // follows closes that outer join. Documents are therefore kept even without a
                // matching register and company, whose columns then come back NULL.
                sql.Append(" TFRECOAB ");
                sql.Append(" INNER JOIN TFREREG_NORROVIO ON TFRECOAB.NUM_SEQ_REG_NORROVIO = TFREREG_NORROVIO.NUM_SEQ_REG_NORROVIO ");
                sql.Append(" RIGHT OUTER JOIN TFREDET_DOMI ");
                sql.Append(" INNER JOIN TFREVERS_TAB_DOMI ON TFREDET_DOMI.COD_TAB_DOMI = TFREVERS_TAB_DOMI.COD_TAB_DOMI ");
                // Uses only the first step of the type mapping, 7 or the raw code, so a document
                // of type 8 finds its description under option 8 even though CodigoTipoDocumento
                // reports 2.
                sql.Append(" INNER JOIN TFREDOCM ON TFREDET_DOMI.COD_OPC_DOMI = CASE WHEN EXISTS(SELECT 1 FROM TIPARQ AS X WHERE X.COD_CLAS = TFREDOCM.COD_TIPO_DOCM) THEN 7 ELSE TFREDOCM.COD_TIPO_DOCM END ");
                sql.Append(" ON TFREREG_NORROVIO.NUM_SEQ_REG_NORROVIO = TFREDOCM.NUM_SEQ_REG_NORROVIO ");
                // LEFT JOINs, so a document without a category, type, species or classification
                // row is still listed, with NULL in those columns.
                sql.Append(" LEFT JOIN TIPCATG_ARQ ON TIPCATG_ARQ.COD_CATG = TFREDOCM.COD_CATG ");
                sql.Append(" LEFT JOIN TIPTIPO_ARQ ON TIPTIPO_ARQ.COD_TIPO = TFREDOCM.COD_TIPO ");
                sql.Append(" LEFT JOIN TIPESPE_ARQ ON TIPESPE_ARQ.COD_ESPE = TFREDOCM.COD_ESPE ");
                sql.Append(" LEFT JOIN TIPCLAS_ARQ ON TIPCLAS_ARQ.COD_CLAS = TFREDOCM.COD_TIPO_DOCM ");
                // For each type, register and reference date, X holds the latest DATA_CONTROLE and
                // the highest NUM_SEQ_DOCM. It joins only when this document's DATA_CONTROLE
                // equals that latest value, so documents of an older control date get NULL for X.
                sql.Append(" LEFT JOIN (SELECT COD_TIPO_DOCM, NUM_SEQ_REG_NORROVIO, DATA_REF_DOCM, MAX(DATA_CONTROLE) AS DATA_CONTROLE,  MAX(NUM_SEQ_DOCM) AS ULTSEQ ");
                sql.Append("              FROM TFREDOCM  ");
                sql.Append("             GROUP BY COD_TIPO_DOCM, NUM_SEQ_REG_NORROVIO, DATA_REF_DOCM) AS X ON (X.COD_TIPO_DOCM = TFREDOCM.COD_TIPO_DOCM AND ");
                sql.Append("                                                                              X.NUM_SEQ_REG_NORROVIO = TFREDOCM.NUM_SEQ_REG_NORROVIO AND ");
                sql.Append("                                                                              X.DATA_REF_DOCM = TFREDOCM.DATA_REF_DOCM AND ");
                sql.Append("                                                                              X.DATA_CONTROLE = TFREDOCM.DATA_CONTROLE) ");
                // The document with the highest sequence in this document's X group; NULL when X
                // did not join.
                sql.Append(" LEFT JOIN TFREDOCM ULTFlagSEQ  ON(ULTFlagSEQ.NUM_SEQ_DOCM = X.ULTSEQ) ");
                // The highest document version among all documents sharing this DATA_CONTROLE,
                // regardless of register or type.
                sql.Append(" LEFT JOIN (SELECT DATA_CONTROLE,  MAX(NUM_VERS_DOCM) AS ULTVERSDATACONTROLE FROM TFREDOCM GROUP BY DATA_CONTROLE) AS CRTL ON(CRTL.DATA_CONTROLE = TFREDOCM.DATA_CONTROLE) ");
                // A document with several TIPARQ rows appears once per row, since nothing groups
                // the result.
                sql.Append(" LEFT JOIN TIPARQ ON TFREDOCM.NUM_SEQ_DOCM = TIPARQ.NUM_SEQ_DOCM ");
                // Filters on the domain version and on the fixed domain table code bound below.
                sql.Append(" WHERE     (TFREVERS_TAB_DOMI.NUM_VERS_DOMI = @NumeroVersaoDominio) AND (TFREDET_DOMI.COD_TAB_DOMI = @CodigoTabelaDominio) ");
                // The type's description in the requested language only; without it every
                // document would come once per language that describes its type.
                sql.Append(" AND TFREDET_DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE UPPER(COD_IDIO_SO) = UPPER(@Idioma)) ");

                // Zero and negative values add no filter; the parameter is added under the
                // identical test below, and the two tests must stay in step.
                if (numeroSequencialRegNORROVIO > 0)
                    sql.Append(" AND TFREDOCM.NUM_SEQ_REG_NORROVIO = @numeroSequencialRegNORROVIO ");

                sql.Append(" ORDER BY  ");
                // Sorts by SELECT aliases, which SQL Server accepts in ORDER BY, so documents are
                // ordered by the mapped CodigoTipoDocumento: a raw 8 sorts together with 2. "R"
                // puts company name first; any other value puts register code first.
                if (orderBy == "R")
                {
                    sql.Append("  RazaoSocial,  CodigoTipoDocumento, DataReferenciaDocumento, NumeroVersaoDocumento, DescricaoCategoria, DescricaoTipo, DescricaoEspecie  ");
                }
                else
                {
                    sql.Append("  CodigoNorrovio, CodigoTipoDocumento, DataReferenciaDocumento, NumeroVersaoDocumento, DescricaoCategoria, DescricaoTipo, DescricaoEspecie  ");
                }

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@CodigoTabelaDominio", 42);
                base.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                base.Database.AddInParameter("@Idioma", idioma);
                if (numeroSequencialRegNORROVIO > 0)
                    base.Database.AddInParameter("@numeroSequencialRegNORROVIO", numeroSequencialRegNORROVIO);

                using (IDataReader reader = base.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        companhiaAberta = new CompanhiaAberta();
                        companhiaAberta.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        // Checked for DBNull because the outer join can leave the register side
                        // empty; CodigoNorrovio, RazaoSocial and Cnpj then become "" through
                        // ToString.
                        if (reader["CodigoTipoParticipante"] != DBNull.Value)
                            companhiaAberta.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Idioma.Cultura);
                        companhiaAberta.NomeRazaoSocialCompanhiaAberta = reader["RazaoSocial"].ToString();
                        companhiaAberta.NumeroCnpjCompanhiaAberta = reader["Cnpj"].ToString();
                        // Parsed without a check, so a document row whose NUM_SEQ_REG_NORROVIO is
                        // NULL makes int.Parse throw FormatException and ends the listing.
                        companhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                        // Only 'S' sets the flag; 'N' leaves the value the new CompanhiaAberta
                        // starts with.
                        if(reader["TemIPE"].ToString()=="S")
                        {
                            companhiaAberta.TemIPE = true;
                        }
                        documento = new Documento();

                        if (reader["NumeroSequencialDocumento"] != DBNull.Value)
                        {
                            documento.NumeroSequencialDocumento = this.RetornarCampo(reader["NumeroSequencialDocumento"], 
                                                                                            documento.NumeroSequencialDocumento);
                        }
                        if (reader["CodigoTipoDocumento"] != DBNull.Value)
                        {
                            documento.CodigoTipoDocumento = this.RetornarCampo(reader["CodigoTipoDocumento"], 
                                                                                      documento.CodigoTipoDocumento);
                        }
                        
                        if (reader["DescricaoTipoDocumento"] != DBNull.Value)
                        { 
                            documento.DescricaoTipoDocumento = this.RetornarCampo(reader["DescricaoTipoDocumento"], 
                                                                                          documento.DescricaoTipoDocumento);
                        }

                        if (reader["NumeroProtocoloEntrega"] != DBNull.Value)
                        {
                            documento.ProtocoloEntrega = RetornarCampo(reader["NumeroProtocoloEntrega"], documento.ProtocoloEntrega);
                        }

                        if (!String.IsNullOrEmpty(reader["NumeroVersaoDocumento"].ToString()))
                        {
                            documento.NumeroVersaoDocumento = this.RetornarCampo(reader["NumeroVersaoDocumento"], 
                                                                                        documento.NumeroVersaoDocumento);
                        }
                        if (reader["NumeroVersaoLiteral"] != DBNull.Value)
                        {
                            documento.VersaoLiteral.NumeroVersaoLiteral = this.RetornarCampo(reader["NumeroVersaoLiteral"], 
                                                                                                    documento.VersaoLiteral.NumeroVersaoLiteral);
                        }
                        if (reader["NumeroVersaoGrupoQuadroCampo"] != DBNull.Value)
                        {
                            documento.NumeroVersaoGrupoQuadroCampo = this.RetornarCampo(reader["NumeroVersaoGrupoQuadroCampo"], 
                                                                                               documento.NumeroVersaoGrupoQuadroCampo);
                        }
                        if (reader["DataReferenciaDocumento"] != DBNull.Value)
                        {
                            documento.DataReferenciaDocumento = this.RetornarCampo(reader["DataReferenciaDocumento"],
                                                                                              documento.DataReferenciaDocumento);
                        }
                        // Category, type and species codes and descriptions come from LEFT JOINs
                        // and are written only when present, so documents without them keep the
                        // Documento defaults.
                        if (reader["CodigoCategoria"] != DBNull.Value)
                            documento.CodigoCategoria = this.RetornarCampo(reader["CodigoCategoria"], documento.CodigoCategoria);
                        if (reader["CodigoTipo"] != DBNull.Value)
                            documento.CodigoTipo = this.RetornarCampo(reader["CodigoTipo"], documento.CodigoTipo);
                        if (reader["CodigoEspecie"] != DBNull.Value)
                            documento.CodigoEspecie = this.RetornarCampo(reader["CodigoEspecie"], documento.CodigoEspecie);
                        if (reader["DescricaoCategoria"] != DBNull.Value)
                            documento.DescricaoCategoria = this.RetornarCampo(reader["DescricaoCategoria"], documento.DescricaoCategoria);
                        if (reader["DescricaoTipo"] != DBNull.Value)
                            documento.DescricaoTipo = this.RetornarCampo(reader["DescricaoTipo"], documento.DescricaoTipo);
                        if (reader["DescricaoEspecie"] != DBNull.Value)
                            documento.DescricaoEspecie = this.RetornarCampo(reader["DescricaoEspecie"], documento.DescricaoEspecie);
                        // NULL when the flag key matched no listed combination, in which case
                        // IndicadorDataRelacionada keeps its default.
                        if (reader["IndicadorDataRelacionada"] != DBNull.Value)
                            documento.IndicadorDataRelacionada = this.RetornarCampo(reader["IndicadorDataRelacionada"], documento.IndicadorDataRelacionada);
                        if (reader["TipoFormatoData"] != DBNull.Value)
                            documento.TipoFormatoData = this.RetornarCampo(reader["TipoFormatoData"], documento.TipoFormatoData);
                        if (reader["FlagMutiApre"] != DBNull.Value)
                            documento.FlagMutiApre = this.RetornarCampo(reader["FlagMutiApre"], documento.FlagMutiApre);
                        // The OrdemIPE column goes into the property named OrderIPE.
                        if (reader["OrdemIPE"] != DBNull.Value)
                            documento.OrderIPE = RetornarCampo(reader["OrdemIPE"], documento.OrderIPE);
                        if (reader["FlagNovaVersao"] != DBNull.Value)
                            documento.FlagNovaVersao = this.RetornarCampo(reader["FlagNovaVersao"], documento.FlagNovaVersao);
                        if (reader["DataControle"] != DBNull.Value)
                            documento.DataControle = this.RetornarCampo(reader["DataControle"], documento.DataControle);
                        // The raw type code from CodigoClas, before the 7 and 2 mapping applied to
                        // CodigoTipoDocumento.
                        if (reader["CodigoClas"] != DBNull.Value)
                            documento.CodigoClassificacao = RetornarCampo(reader["CodigoClas"], documento.CodigoClassificacao);       
                        if (reader["FimDataCompetencia"] != DBNull.Value)
                        {
                            // Round-trips the value through text with DateTime's default culture
                            // handling, unlike the other conversions in this file, which use
                            // Idioma.Cultura or RetornarCampo.
                            documento.DataFimCompetenciaArquivo = DateTime.Parse(reader["FimDataCompetencia"].ToString());
                        }
                        if (reader["Status_Informacoes_Associacao"] != DBNull.Value)
                        {
                            documento.StatusInformacoesAssociacao = RetornarCampo(reader["Status_Informacoes_Associacao"], documento.StatusInformacoesAssociacao);
                        }

                        // Uses the constructor without version, group or title arguments, because
                        // this query reads none of them.
                        listaArvore.Add(new ArvoreGrupoQuadroCampoSubCampo(companhiaAberta, documento, orderBy));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return listaArvore;
        }

        /// <summary>
        /// Lists the menu groups of one document type and group version, titled in the requested
        /// language, without reading any actual document or company. The company and document
        /// columns are constants so that the row mapping can match Listar's. codSubGrupo is not
        /// used by the query.
        /// </summary>
        public System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> ListarGrupoQuadroPorTipoDocumento(string idioma, Int16 numeroVersaoDominio, string orderBy, string codSubGrupo, string codTipoDocumento, int numeroVersaoGrpQrdoCamp)
        {
            System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> listaArvore = new System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo>();

            CompanhiaAberta companhiaAberta = null;
            Documento documento = null;
            VersaoGrupoQuadroCampo versaoGrupoQuadroCampo = null;
            GrupoQuadroCampo grupoQuadroCampo = null;
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                // Constant placeholders: the numeric 0s parse cleanly below, so
                // CodigoTipoParticipante and NumeroSequencialRegistroNorrovio become 0 and Cnpj
                // becomes "0"; the '' columns give empty text.
                sql.Append("  0 CodigoNorrovio, ");
                sql.Append("  0 CodigoTipoParticipante, ");
                sql.Append("  0 NumeroSequencialRegistroNorrovio, ");
                sql.Append("  '' RazaoSocial, ");
                sql.Append("  0 Cnpj, ");
                sql.Append("  DETALHEDOMINIO.DESC_OPC_DOMI DescricaoTipoDocumento, ");
                sql.Append("  0 CodigoTipoDocumento, ");
                sql.Append("  0 NumeroSequencialDocumento, ");
                sql.Append("  0 NumeroVersaoDocumento, ");
                sql.Append("  0 NumeroVersaoLiteral, ");
                sql.Append("  '' DataReferenciaDocumento, ");
                sql.Append("  0 NumeroVersaoGrupoQuadroCampo, ");
                sql.Append("  GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                sql.Append("  GRUPQUACAMP.IND_ITEM_MENU IndicadorItemMenu, ");
                sql.Append("  GRUPQUACAMP.NUM_IDT_AJUD NumeroIdentificadorAjuda, ");
                sql.Append("  GRUPQUACAMP.COD_TAB_DOMI CodigoTabelaDominio, ");
                sql.Append("  GRUPQUACAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                sql.Append("  GRUPQUACAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                sql.Append("  GRUPQUACAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                sql.Append("  GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                sql.Append("  GRUPQUACAMP.NUM_ORDE_CTRL IdentificadorOrdemControle, ");
                sql.Append("  TITLITE.NOME_TITU_LITE DescricaoLiteral, ");
                sql.Append("  TITLITE.DESC_LITE DescricaoCompletaLiteral ");
                sql.Append("FROM ");
                // Starts from the domain tables; group versions are not joined to them but are
                // picked directly by the type and version parameters in the next join.
                sql.Append("  TFREDOMI DOMINIO ");
                sql.Append("  INNER JOIN TFREDET_DOMI DETALHEDOMINIO ON (");
                sql.Append("  DOMINIO.COD_TAB_DOMI = DETALHEDOMINIO.COD_TAB_DOMI AND ");
                sql.Append("  DOMINIO.NUM_VERS_DOMI = DETALHEDOMINIO.NUM_VERS_DOMI AND ");
                sql.Append("  DOMINIO.COD_OPC_DOMI = DETALHEDOMINIO.COD_OPC_DOMI )");
                sql.Append("  INNER JOIN TFREVERS_GRUP_QDRO_CAMP VERSGQC ON ( ");
                sql.Append("  VERSGQC.COD_TIPO_DOCM = @codTipoDocumento_1 AND ");
                sql.Append("  VERSGQC.NUM_VERS_GRUP_QDRO_CAMP = @NUM_VERS_GRUP_QDRO_CAMP ) ");
                sql.Append("  INNER JOIN TFREGRUP_QDRO_CAMP GRUPQUACAMP ON ( ");
                sql.Append("  VERSGQC.COD_TIPO_DOCM = GRUPQUACAMP.COD_TIPO_DOCM AND ");
                sql.Append("  VERSGQC.NUM_VERS_GRUP_QDRO_CAMP = GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP) ");
                sql.Append("  INNER JOIN TFRETITU_GRUP_QDRO_CAMP TITGQC ON ( ");
                sql.Append("  GRUPQUACAMP.COD_GRUP_QDRO_CAMP = TITGQC.COD_GRUP_QDRO_CAMP AND ");
                sql.Append("  GRUPQUACAMP.COD_TIPO_DOCM = TITGQC.COD_TIPO_DOCM AND ");
                sql.Append("  GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP = TITGQC.NUM_VERS_GRUP_QDRO_CAMP AND ");
                sql.Append("  GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP = TITGQC.COD_TIPO_GRUP_QDRO_CAMP) ");
                sql.Append("  INNER JOIN TFRETITU_LITE TITLITE ON ( ");
                sql.Append("  TITGQC.COD_LITE = TITLITE.COD_LITE AND ");
                sql.Append("  TITGQC.NUM_VERS_LITE = TITLITE.NUM_VERS_LITE AND ");
                sql.Append("  TITGQC.COD_IDIO = TITLITE.COD_IDIO) ");
                sql.Append("  INNER JOIN TFREIDIO IDIO ON( ");
                sql.Append("  TITLITE.COD_IDIO = IDIO.COD_IDIO) ");
                sql.Append("WHERE  ");
                // The same language pairing as in Listar: the title's language must be the one
                // named by @Idioma, and the type description must be in that same language.
                sql.Append("  (UPPER(IDIO.COD_IDIO_SO) = UPPER(@Idioma) OR TITGQC.COD_IDIO IS NULL) ");
                sql.Append("  AND DETALHEDOMINIO.COD_IDIO = IDIO.COD_IDIO ");
                sql.Append("  AND (VERSGQC.IND_VERS_ATVA = '1')           ");
                sql.Append("  AND (GRUPQUACAMP.IND_ITEM_MENU = '1')       ");
                sql.Append("  AND (GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC IN (SELECT COD_GRUP_QDRO_CAMP FROM TFREGRUP_QDRO_CAMP) OR ");
                sql.Append("       GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = 0)  ");
                sql.Append("  AND DOMINIO.COD_TAB_DOMI = @CodigoTabelaDominio  ");
                sql.Append("  AND DOMINIO.NUM_VERS_DOMI = @NumeroVersaoDominio ");

                // The same codTipoDocumento value fills three placeholders, each with its own
                // parameter name, so the domain option, the group version and the group row all
                // refer to one document type.
                sql.Append("  AND DOMINIO.COD_OPC_DOMI = @codTipoDocumento_2   ");

                sql.Append("  AND GRUPQUACAMP.COD_TIPO_DOCM = @codTipoDocumento_3 ");

                // A fixed order; orderBy does not change this query and only reaches the node
                // constructor.
                sql.Append("ORDER BY ");
                sql.Append("  DETALHEDOMINIO.DESC_OPC_DOMI, ");
                sql.Append("  GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP, ");
                sql.Append("  GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC, ");
                sql.Append("  GRUPQUACAMP.NUM_ORDE_CTRL, ");
                sql.Append("  TITLITE.DESC_LITE     ");

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@CodigoTabelaDominio", 42);
                base.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                base.Database.AddInParameter("@Idioma", idioma);
                base.Database.AddInParameter("@codTipoDocumento_1", codTipoDocumento);
                base.Database.AddInParameter("@codTipoDocumento_2", codTipoDocumento);
                base.Database.AddInParameter("@codTipoDocumento_3", codTipoDocumento);

                // A group version of 0 is replaced by 1, so 0 selects version 1 and 3 selects
                // version 3; the chosen version must still be flagged active.
                base.Database.AddInParameter("@NUM_VERS_GRUP_QDRO_CAMP", (numeroVersaoGrpQrdoCamp == 0) ? 1 : numeroVersaoGrpQrdoCamp);

                using (IDataReader reader = base.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        companhiaAberta = new CompanhiaAberta();
                        // These parse the constant placeholders, so each node's company holds code
                        // "0", empty name, "0" CNPJ and zero numbers.
                        companhiaAberta.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        companhiaAberta.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Idioma.Cultura);
                        companhiaAberta.NomeRazaoSocialCompanhiaAberta = reader["RazaoSocial"].ToString();
                        companhiaAberta.NumeroCnpjCompanhiaAberta = reader["Cnpj"].ToString();
                        companhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);

                        documento = new Documento();
                        if (reader["NumeroSequencialDocumento"] != DBNull.Value)
                        {
                            documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], documento.NumeroSequencialDocumento);
                        }
                        if (reader["CodigoTipoDocumento"] != DBNull.Value)
                        {
                            documento.CodigoTipoDocumento = RetornarCampo(reader["CodigoTipoDocumento"], documento.CodigoTipoDocumento);
                        }
                        if (reader["DescricaoTipoDocumento"] != DBNull.Value)
                        {
                            documento.DescricaoTipoDocumento = RetornarCampo(reader["DescricaoTipoDocumento"], documento.DescricaoTipoDocumento);
                        }
                        if (!String.IsNullOrEmpty(reader["NumeroVersaoDocumento"].ToString()))
                        {
                            documento.NumeroVersaoDocumento = RetornarCampo(reader["NumeroVersaoDocumento"], documento.NumeroVersaoDocumento);
                        }
                        if (reader["NumeroVersaoLiteral"] != DBNull.Value)
                        {
                            documento.VersaoLiteral.NumeroVersaoLiteral = RetornarCampo(reader["NumeroVersaoLiteral"], documento.VersaoLiteral.NumeroVersaoLiteral);
                        }
                        if (reader["NumeroVersaoGrupoQuadroCampo"] != DBNull.Value)
                        {
                            documento.NumeroVersaoGrupoQuadroCampo = RetornarCampo(reader["NumeroVersaoGrupoQuadroCampo"], documento.NumeroVersaoGrupoQuadroCampo);
                        }
                        if (reader["DataReferenciaDocumento"] != DBNull.Value)
                        {
                            documento.DataReferenciaDocumento = RetornarCampo(reader["DataReferenciaDocumento"], documento.DataReferenciaDocumento);
                        }


                        // The placeholder 0 is read here, not the version used as the filter, so
                        // VersaoGrupoQuadroCampo holds 0.
                        versaoGrupoQuadroCampo = new VersaoGrupoQuadroCampo();
                        versaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo = int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString(), Idioma.Cultura);

                        grupoQuadroCampo = new GrupoQuadroCampo();
                        grupoQuadroCampo.CodigoTipoGrupoQuadroCampo = reader["CodigoTipoGrupoQuadroCampo"].ToString();

                        if (!String.IsNullOrEmpty(reader["CodigoGrupoQuadroCampo"].ToString()))
                        {
                            grupoQuadroCampo.CodigoGrupoQuadroCampo = Convert.ToInt32(reader["CodigoGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(reader["IndicadorItemMenu"].ToString()))
                        {
                            grupoQuadroCampo.IndicadorItemMenu = Convert.ToBoolean(reader["IndicadorItemMenu"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(reader["NumeroIdentificadorAjuda"].ToString()))
                        {
                            grupoQuadroCampo.NumeroIdentificadorAjuda = Convert.ToInt32(reader["NumeroIdentificadorAjuda"].ToString(), Idioma.Cultura);
                        }
                        grupoQuadroCampo.CodigoTabelaDominio = reader["CodigoTabelaDominio"].ToString();
                        if (!String.IsNullOrEmpty(reader["IndicadorTextoLivre"].ToString()))
                        {
                            grupoQuadroCampo.IndicadorTextoLivre = Convert.ToBoolean(reader["IndicadorTextoLivre"].ToString(), Idioma.Cultura);
                        }
                        grupoQuadroCampo.NomeControleRelacionado = reader["NomeControleRelacionado"].ToString();
                        if (!String.IsNullOrEmpty(reader["CodigoSubGrupoQuadroCampo"].ToString()))
                        {
                            grupoQuadroCampo.CodigoSubGrupoQuadroCampo = Convert.ToInt32(reader["CodigoSubGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        if (!String.IsNullOrEmpty(reader["IdentificadorOrdemControle"].ToString()))
                        {
                            grupoQuadroCampo.NumeroOrdemControle = int.Parse(reader["IdentificadorOrdemControle"].ToString(), Idioma.Cultura);
                        }

                        tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
                        tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral = reader["DescricaoLiteral"].ToString();
                        tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral = reader["DescricaoCompletaLiteral"].ToString();

                        listaArvore.Add(new ArvoreGrupoQuadroCampoSubCampo(companhiaAberta, documento,
                                                                                versaoGrupoQuadroCampo, grupoQuadroCampo,
                                                                                    tituloGrupoQuadroCampo, orderBy));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return listaArvore;
        }

        /// <summary>
        /// Returns the related code and control order of the first matching menu group of one
        /// specific document. The group is picked by page name when tipoConsulta is 'Q', and
        /// otherwise by group code among groups whose related code is 0.
        /// </summary>
        public GrupoQuadroCampo SelecionarDadosGrupoQuadro(string idioma, Int16 numeroVersaoDominio, long numeroSequencialDocumento, int codigoTipoDocumento, string nomePagina, int codigoSubGrupoQuadroCampo, char tipoConsulta)
        {
            // This default object is what the caller gets when no row matches; the method does not
            // return null.
            GrupoQuadroCampo grupoQuadroCampo = new GrupoQuadroCampo();

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.NUM_ORDE_CTRL IdentificadorOrdemControle ");
                sql.Append("FROM ");
                sql.Append("TFREREG_NORROVIO REGCVM ");
                sql.Append("INNER JOIN TFRECOAB COMPAB ON ( ");
                sql.Append("REGCVM.NUM_SEQ_REG_NORROVIO = COMPAB.NUM_SEQ_REG_NORROVIO) ");
                sql.Append("INNER JOIN TFREDOCM DOC ON ( ");
                sql.Append("COMPAB.NUM_SEQ_REG_NORROVIO = DOC.NUM_SEQ_REG_NORROVIO) ");
                sql.Append("INNER JOIN TFREDOMI DOMINIO ON (");
                sql.Append("DOC.COD_TIPO_DOCM = DOMINIO.COD_OPC_DOMI )");
                sql.Append("INNER JOIN TFREDET_DOMI DETALHEDOMINIO ON (");
                sql.Append("DOMINIO.COD_TAB_DOMI = DETALHEDOMINIO.COD_TAB_DOMI AND ");
                sql.Append("DOMINIO.NUM_VERS_DOMI = DETALHEDOMINIO.NUM_VERS_DOMI AND ");
                sql.Append("DOMINIO.COD_OPC_DOMI = DETALHEDOMINIO.COD_OPC_DOMI )");
                sql.Append("INNER JOIN TFREVERS_GRUP_QDRO_CAMP VERSGQC ON ( ");
                sql.Append("DOC.COD_TIPO_DOCM = VERSGQC.COD_TIPO_DOCM AND ");
                sql.Append("DOC.NUM_VERS_GRUP_QDRO_CAMP = VERSGQC.NUM_VERS_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFREGRUP_QDRO_CAMP GRUPQUACAMP ON ( ");
                sql.Append("VERSGQC.COD_TIPO_DOCM = GRUPQUACAMP.COD_TIPO_DOCM AND ");
                sql.Append("VERSGQC.NUM_VERS_GRUP_QDRO_CAMP = GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFRETITU_GRUP_QDRO_CAMP TITGQC ON ( ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP = TITGQC.COD_GRUP_QDRO_CAMP AND ");
                sql.Append("GRUPQUACAMP.COD_TIPO_DOCM = TITGQC.COD_TIPO_DOCM AND ");
                sql.Append("GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP = TITGQC.NUM_VERS_GRUP_QDRO_CAMP AND ");
                sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP = TITGQC.COD_TIPO_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFRETITU_LITE TITLITE ON ( ");
                sql.Append("TITGQC.COD_LITE = TITLITE.COD_LITE AND ");
                sql.Append("TITGQC.NUM_VERS_LITE = TITLITE.NUM_VERS_LITE AND ");
                sql.Append("TITGQC.COD_IDIO = TITLITE.COD_IDIO) ");
                sql.Append("INNER JOIN TFREIDIO IDIO ON( ");
                sql.Append("TITLITE.COD_IDIO = IDIO.COD_IDIO) ");
                sql.Append("WHERE  ");
                sql.Append("(UPPER(IDIO.COD_IDIO_SO) = UPPER(@Idioma) OR TITGQC.COD_IDIO IS NULL) AND ");
                sql.Append(" DETALHEDOMINIO.COD_IDIO = IDIO.COD_IDIO AND ");
                sql.Append("(REGCVM.IND_SA_ATVA = '1') AND ");
                sql.Append("(VERSGQC.IND_VERS_ATVA = '1') AND ");
                sql.Append("(GRUPQUACAMP.IND_ITEM_MENU = '1') AND ");
                sql.Append("(GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC IN (SELECT COD_GRUP_QDRO_CAMP FROM TFREGRUP_QDRO_CAMP) OR ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = 0) AND ");
                sql.Append("DOMINIO.COD_TAB_DOMI = @CodigoTabelaDominio AND ");
                sql.Append("DOMINIO.NUM_VERS_DOMI = @NumeroVersaoDominio AND ");
                // Narrows the joined rows to one document by sequence and type; the other
                // conditions are the same as in Listar.
                sql.Append("DOC.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sql.Append("DOC.COD_TIPO_DOCM = @CodigoTipoDocumento ");
                // Any character other than 'Q' takes the group-code branch, which also requires a
                // related code of 0. For example, 'Q' with nomePagina matches NOME_CTRL_RELC,
                // while 'G' with 12 matches COD_GRUP_QDRO_CAMP 12.
                if (tipoConsulta == 'Q')
                {
                    sql.Append("AND GRUPQUACAMP.NOME_CTRL_RELC = @NomePagina ");//Só o campo da tela
                }
                else
                {
                    sql.Append("AND GRUPQUACAMP.COD_GRUP_QDRO_CAMP = @CodigoSubGrupoQuadroCampo ");//Só o campo da tela
                    sql.Append("AND GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = 0 ");//Só o campo da tela
                }

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@CodigoTabelaDominio", 42);
                base.Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                base.Database.AddInParameter("@Idioma", idioma);
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);
                // Repeats the same tipoConsulta test as the text above, so exactly one of
                // @NomePagina and @CodigoSubGrupoQuadroCampo is declared.
                if (tipoConsulta == 'Q')
                {
                    base.Database.AddInParameter("@NomePagina", nomePagina);//Só o campo da tela
                }
                else
                {
                    base.Database.AddInParameter("@CodigoSubGrupoQuadroCampo", codigoSubGrupoQuadroCampo);//Só o campo da tela
                }

                using (IDataReader reader = base.Database.ExecuteReader())
                {
                    // Reads at most one row; with no ORDER BY, the database decides which row
                    // comes first when several match.
                    if (reader.Read())
                    {
                        // Replaces the default object, so empty columns leave fresh defaults
                        // rather than values from the earlier instance.
                        grupoQuadroCampo = new GrupoQuadroCampo();
                        if (!string.IsNullOrEmpty(reader["CodigoSubGrupoQuadroCampo"].ToString()))
                        {
                            grupoQuadroCampo.CodigoSubGrupoQuadroCampo = Convert.ToInt32(reader["CodigoSubGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        if (!string.IsNullOrEmpty(reader["IdentificadorOrdemControle"].ToString()))
                        {
                            grupoQuadroCampo.NumeroOrdemControle = Convert.ToInt32(reader["IdentificadorOrdemControle"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return grupoQuadroCampo;
        }

        /// <summary>
        /// Lists the menu groups of one document type whose related code equals
        /// codigoGrupoQuadroCampo, in active group versions, titled in the requested language. It
        /// has no domain or document join, so idioma is the only language input and
        /// numeroVersaoDominio does not affect the query.
        /// </summary>
        public System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> ListarGrupoQuadroCampo(string idioma, Int16 numeroVersaoDominio, int codigoTipoDocumento, int codigoGrupoQuadroCampo)
        {
            System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo> listaArvore = new System.Collections.Generic.List<ArvoreGrupoQuadroCampoSubCampo>();
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append("GRUPQUACAMP.COD_TIPO_DOCM CodigoTipoDocumento, ");
                sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP CodigoTipoGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP CodigoGrupoQuadroCampo, ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC CodigoSubGrupoQuadroCampo, ");
                sql.Append("TITLITE.NOME_TITU_LITE DescricaoLiteral, ");
                sql.Append("GRUPQUACAMP.NOME_CTRL_RELC NomeControleRelacionado, ");
                sql.Append("GRUPQUACAMP.IND_TXT_LIVR IndicadorTextoLivre, ");
                sql.Append("TITLITE.DESC_LITE DescricaoCompletaLiteral ");
                sql.Append("FROM ");
                sql.Append("TFREGRUP_QDRO_CAMP GRUPQUACAMP ");
                sql.Append("INNER JOIN TFREVERS_GRUP_QDRO_CAMP VERSGQC ON ( ");
                sql.Append("VERSGQC.COD_TIPO_DOCM = GRUPQUACAMP.COD_TIPO_DOCM AND ");
                sql.Append("VERSGQC.NUM_VERS_GRUP_QDRO_CAMP = GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFRETITU_GRUP_QDRO_CAMP TITGQC ON ( ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP = TITGQC.COD_GRUP_QDRO_CAMP AND ");
                sql.Append("GRUPQUACAMP.COD_TIPO_DOCM = TITGQC.COD_TIPO_DOCM AND ");
                sql.Append("GRUPQUACAMP.NUM_VERS_GRUP_QDRO_CAMP = TITGQC.NUM_VERS_GRUP_QDRO_CAMP AND ");
                sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP = TITGQC.COD_TIPO_GRUP_QDRO_CAMP) ");
                sql.Append("INNER JOIN TFRETITU_LITE TITLITE ON ( ");
                sql.Append("TITGQC.COD_LITE = TITLITE.COD_LITE AND ");
                sql.Append("TITGQC.NUM_VERS_LITE = TITLITE.NUM_VERS_LITE AND ");
                sql.Append("TITGQC.COD_IDIO = TITLITE.COD_IDIO) ");
                sql.Append("INNER JOIN TFREIDIO IDIO ON( ");
                sql.Append("TITLITE.COD_IDIO = IDIO.COD_IDIO) ");
                sql.Append("WHERE ");
                sql.Append("(UPPER(IDIO.COD_IDIO_SO) = UPPER(@Idioma) OR TITGQC.COD_IDIO IS NULL) AND ");
                sql.Append("(VERSGQC.IND_VERS_ATVA = '1') AND ");
                sql.Append("(GRUPQUACAMP.IND_ITEM_MENU = '1') AND ");
                sql.Append("(GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC IN (SELECT COD_GRUP_QDRO_CAMP FROM TFREGRUP_QDRO_CAMP) OR ");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = 0) AND ");
                // Rows must relate to the given group code. For example, 0 returns groups whose
                // related code is 0, and 15 returns those related to group 15.
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC = @CodigoGrupoQuadroCampo AND ");
                sql.Append("(GRUPQUACAMP.COD_TIPO_DOCM = @CodigoTipoDocumento) ");
                // Orders by type, kind and control order before the group code, so groups appear
                // in control order within each kind.
                sql.Append("ORDER BY ");
                sql.Append("GRUPQUACAMP.COD_TIPO_DOCM,");
                sql.Append("GRUPQUACAMP.COD_TIPO_GRUP_QDRO_CAMP,");
                sql.Append("GRUPQUACAMP.NUM_ORDE_CTRL,");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP,");
                sql.Append("GRUPQUACAMP.COD_GRUP_QDRO_CAMP_RELC");
                    
                base.Database.CreateSqlStringCommand(sql.ToString());
                // Only three parameters are added, matching the three placeholders; this query has
                // no domain table or version placeholders.
                base.Database.AddInParameter("@Idioma", idioma);
                base.Database.AddInParameter("@CodigoGrupoQuadroCampo", codigoGrupoQuadroCampo);
                base.Database.AddInParameter("@CodigoTipoDocumento", codigoTipoDocumento);

                using (IDataReader reader = base.Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Built with the parameterless constructor and filled through its
                        // Documento, GrupoQuadroCampo and TituloGrupoQuadroCampo properties, so
                        // that constructor must create those objects.
                        ArvoreGrupoQuadroCampoSubCampo arvoreGrupoQuadroCampoSubCampo = new ArvoreGrupoQuadroCampoSubCampo();
                        //Documento
                        if (!string.IsNullOrEmpty(reader["CodigoTipoDocumento"].ToString()))
                        {
                            arvoreGrupoQuadroCampoSubCampo.Documento.CodigoTipoDocumento = Convert.ToInt32(reader["CodigoTipoDocumento"].ToString(), Idioma.Cultura);
                        }
                        //Grupo Quadro Campo
                        arvoreGrupoQuadroCampoSubCampo.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo =
                            reader["CodigoTipoGrupoQuadroCampo"].ToString();

                        if (!string.IsNullOrEmpty(reader["CodigoGrupoQuadroCampo"].ToString()))
                        {
                            arvoreGrupoQuadroCampoSubCampo.GrupoQuadroCampo.CodigoGrupoQuadroCampo =
                                Convert.ToInt32(reader["CodigoGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        if (!string.IsNullOrEmpty(reader["CodigoSubGrupoQuadroCampo"].ToString()))
                        {
                            arvoreGrupoQuadroCampoSubCampo.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo =
                                Convert.ToInt32(reader["CodigoSubGrupoQuadroCampo"].ToString(), Idioma.Cultura);
                        }
                        //Titulo Grupo Quadro Campo
                        arvoreGrupoQuadroCampoSubCampo.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral =
                            reader["DescricaoLiteral"].ToString();

                        arvoreGrupoQuadroCampoSubCampo.GrupoQuadroCampo.NomeControleRelacionado =
                            reader["NomeControleRelacionado"].ToString();

                        if (!string.IsNullOrEmpty(reader["IndicadorTextoLivre"].ToString()))
                        {
                            // The only Convert.ToBoolean call in this file that passes no
                            // Idioma.Cultura.
                            arvoreGrupoQuadroCampoSubCampo.GrupoQuadroCampo.IndicadorTextoLivre = Convert.ToBoolean(reader["IndicadorTextoLivre"].ToString());
                        }

                        // Trimmed here, so trailing spaces in DESC_LITE are dropped, unlike the
                        // untrimmed copies in Listar and ListarGrupoQuadroPorTipoDocumento.
                        arvoreGrupoQuadroCampoSubCampo.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral =
                            reader["DescricaoCompletaLiteral"].ToString().Trim();

                        listaArvore.Add(arvoreGrupoQuadroCampoSubCampo);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return listaArvore;
        }

        /// <summary>
        /// Closes _conexao only when it is set and not already closed; a second call sees the
        /// Closed state and does nothing, so it can run in any finally block.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
