/*
 * Reads document records and the lookup lists behind them from the database, and turns each result
 * row into entity objects. Every public loader builds a SQL string, hands it to Database with any
 * parameters, and walks the reader row by row into a new list. Each one then closes the shared
 * _conexao through FecharConexao in a finally block, so the connection is closed after the reader
 * is disposed, whether the query succeeds or throws. Category, type and species loaders narrow one
 * another through the TIPCLAS_ARQ classification table: types are filtered by a category code, and
 * species by category plus type. Publication and subject loaders either list the catalog, or merge
 * the catalog entries linked to one document with that document's free-text entries.
 * CarregarDocumento maps one already-positioned reader row into a Documento and skips columns that
 * are DBNull.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados {
    public partial class DocumentoDados : DadosBase {

        #region Metodos
        /// <summary>
        /// Maps the current row of a reader that the caller has already advanced; it never calls
        /// Read itself. Every column is read as text, trimmed and parsed. Each optional column is
        /// assigned only when it is not DBNull, so a property whose column is null keeps whatever
        /// value a new Documento starts with.
        /// </summary>
        private Documento CarregarDocumento(IDataReader dataReader) {
            Documento documento = new Documento();

            #region Carregar Documento
            // NumeroSequencialDocumento is the one column read without a DBNull check. A null
            // value becomes the empty string, and int.Parse then throws FormatException, so every
            // row must carry it. It, the date columns and the related-document number parse with
            // Idioma.Cultura; the other numeric columns parse with the current culture.
            documento.NumeroSequencialDocumento = int.Parse((((IDataRecord)dataReader)["NumeroSequencialDocumento"]).ToString().Trim(), Idioma.Cultura);
            if ((((IDataRecord)dataReader)["CodigoTipoDocumento"] != DBNull.Value)) {
                documento.CodigoTipoDocumento = int.Parse((((IDataRecord)dataReader)["CodigoTipoDocumento"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["DataReferenciaDocumento"] != DBNull.Value)) {
                // The date is turned to text with the current culture and read back with
                // Idioma.Cultura, so the two cultures must agree on date format for the parse to
                // succeed.
                documento.DataReferenciaDocumento = DateTime.Parse((((IDataRecord)dataReader)["DataReferenciaDocumento"]).ToString().Trim(), Idioma.Cultura);
            }
            if ((((IDataRecord)dataReader)["NumeroVersaoDocumento"] != DBNull.Value)) {
                documento.NumeroVersaoDocumento = int.Parse((((IDataRecord)dataReader)["NumeroVersaoDocumento"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["IndicadorPendenciaDocumento"] != DBNull.Value)) {
                // bool.Parse accepts only True or False, in any case, so a numeric flag such as 1
                // would throw FormatException.
                documento.IndicadorPendenciaDocumento = bool.Parse((((IDataRecord)dataReader)["IndicadorPendenciaDocumento"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["IndicadorArquivoValido"] != DBNull.Value)) {
                documento.IndicadorArquivoValido = bool.Parse((((IDataRecord)dataReader)["IndicadorArquivoValido"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["CodigoMoeda"] != DBNull.Value)) {
                documento.CodigoMoeda = int.Parse((((IDataRecord)dataReader)["CodigoMoeda"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["CodigoEscalaMoeda"] != DBNull.Value)) {
                documento.CodigoEscalaMoeda = int.Parse((((IDataRecord)dataReader)["CodigoEscalaMoeda"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["CodigoEscalaQuantidade"] != DBNull.Value)) {
                documento.CodigoEscalaQuantidade = int.Parse((((IDataRecord)dataReader)["CodigoEscalaQuantidade"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["DataGeracaoArquivo"] != DBNull.Value)) {
                documento.DataGeracaoArquivo = DateTime.Parse((((IDataRecord)dataReader)["DataGeracaoArquivo"]).ToString().Trim(), Idioma.Cultura);
            }
            if ((((IDataRecord)dataReader)["TextoCaminhoGeracaoArquivo"] != DBNull.Value)) {
                documento.TextoCaminhoGeracaoArquivo = (((IDataRecord)dataReader)["TextoCaminhoGeracaoArquivo"]).ToString().Trim();
            }
            if ((((IDataRecord)dataReader)["CodigoTipoApresentacao"] != DBNull.Value)) {
                documento.CodigoTipoApresentacao = int.Parse((((IDataRecord)dataReader)["CodigoTipoApresentacao"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["NumeroExigenciaReapresentacaoNorrovio"] != DBNull.Value)) {
                documento.NumeroExigenciaReapresentacaoNorrovio = (((IDataRecord)dataReader)["NumeroExigenciaReapresentacaoNorrovio"]).ToString().Trim();
            }
            if ((((IDataRecord)dataReader)["CodigoTipoEntregaDocumento"] != DBNull.Value)) {
                documento.CodigoTipoEntregaDocumento = int.Parse((((IDataRecord)dataReader)["CodigoTipoEntregaDocumento"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["ProtocoloEntrega"] != DBNull.Value)) {
                documento.ProtocoloEntrega = (((IDataRecord)dataReader)["ProtocoloEntrega"]).ToString().Trim();
            }
            if ((((IDataRecord)dataReader)["DataEntrega"] != DBNull.Value)) {
                documento.DataEntrega = DateTime.Parse((((IDataRecord)dataReader)["DataEntrega"]).ToString().Trim(), Idioma.Cultura);
            }
            if ((((IDataRecord)dataReader)["NomeLoginResponsavelEntrega"] != DBNull.Value)) {
                documento.NomeLoginResponsavelEntrega = (((IDataRecord)dataReader)["NomeLoginResponsavelEntrega"]).ToString().Trim();
            }
            if ((((IDataRecord)dataReader)["NumeroVersaoExecutavelSistema"] != DBNull.Value)) {
                // This and the later nested assignments write into objects reached through
                // Documento (VersaoExecutavelSistema, VersaoLiteral, CompanhiaAberta). Those
                // objects must already exist on a new Documento, or these lines throw
                // NullReferenceException.
                documento.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema = (((IDataRecord)dataReader)["NumeroVersaoExecutavelSistema"]).ToString().Trim();
            }
            if ((((IDataRecord)dataReader)["NumeroVersaoBancoDadosSistema"] != DBNull.Value)) {
                documento.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema = (((IDataRecord)dataReader)["NumeroVersaoBancoDadosSistema"]).ToString().Trim();
            }
            if ((((IDataRecord)dataReader)["NumeroDocumentoRelacionado"] != DBNull.Value)) {
                documento.DocumentoRelacionado = int.Parse((((IDataRecord)dataReader)["NumeroDocumentoRelacionado"]).ToString().Trim(), Idioma.Cultura);
            }
           
            if ((((IDataRecord)dataReader)["NumeroVersaoLiteral"] != DBNull.Value)) {
                // Parsed as Int16, so a version above 32767 throws OverflowException.
                documento.VersaoLiteral.NumeroVersaoLiteral = Int16.Parse((((IDataRecord)dataReader)["NumeroVersaoLiteral"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["NumeroVersaoGrupoQuadroCampo"] != DBNull.Value)) {
                documento.NumeroVersaoGrupoQuadroCampo = int.Parse((((IDataRecord)dataReader)["NumeroVersaoGrupoQuadroCampo"]).ToString().Trim());
            }
            if ((((IDataRecord)dataReader)["NumeroSequencialRegistroNorrovio"] != DBNull.Value)) {
                documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse((((IDataRecord)dataReader)["NumeroSequencialRegistroNorrovio"]).ToString().Trim());
            }
            #endregion
            return documento;
        }

        /// <summary>
        /// Closes _conexao only when it exists and is not already Closed, so a second call, or a
        /// call before any connection was opened, does nothing. Each loader calls it from its
        /// finally block.
        /// </summary>
        private void FecharConexao() {
            if ((_conexao != null)) {
                if ((_conexao.State != ConnectionState.Closed)) {
                    _conexao.Close();
                }
            }
        }



        /// <summary>
        /// Returns every category used by at least one classification row. The list is created only
        /// after ExecuteReader succeeds, and exceptions are rethrown, so a returned list is never
        /// null; it is empty when no rows match.
        /// </summary>
        public List<Documento> CarregarCategoria() {
            List<Documento> listaDocumento = null;
            try {
                StringBuilder stbQuery = new StringBuilder();
                stbQuery.Append("SELECT DISTINCT");
                stbQuery.Append(" TIPCATG.COD_CATG AS CodigoCategoria");
                stbQuery.Append(",TIPCATG.DESC_CATG AS DescricaoCategoria");
                // Turns both SQL NULL and the literal text NULL, in any case, into SQL NULL. For
                // example, 'null' becomes NULL, the reader yields DBNull, and DBNull.ToString
                // gives an empty string for DescricaoDataReferencia.
                stbQuery.Append(",(CASE WHEN TIPCATG.DESC_DATA IS NULL OR UPPER(TIPCATG.DESC_DATA) = 'NULL' THEN NULL ELSE TIPCATG.DESC_DATA END)AS DescricaoData");
                stbQuery.Append(",TIPCATG.TIPO_FORT_DATA AS TipoFormatoData");
                stbQuery.Append(",TIPCATG.SITU_CATG AS StatusCategoria");
                stbQuery.Append(" FROM TIPCATG_ARQ TIPCATG");
                // The inner join drops categories with no classification row. Because a category
                // repeats once per classification row, DISTINCT collapses the repeats: a category
                // found in three rows comes back once.
                stbQuery.Append(" INNER JOIN TIPCLAS_ARQ TIPCLAS");
                stbQuery.Append(" ON TIPCATG.COD_CATG = TIPCLAS.COD_CATG");
                stbQuery.Append(" ORDER BY DESC_CATG");
                Database.CreateSqlStringCommand(stbQuery.ToString());
                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaDocumento = new List<Documento>();
                    while (dataReader.Read()) {
                        Documento objDocumento = new Documento();
                        objDocumento.CodigoCategoria = int.Parse(dataReader["CodigoCategoria"].ToString());
                        objDocumento.DescricaoCategoria = dataReader["DescricaoCategoria"].ToString();
                        objDocumento.DescricaoDataReferencia = dataReader["DescricaoData"].ToString();
                        // TipoFormatoData has no DBNull check, so a null column makes int.Parse
                        // throw FormatException and aborts the whole load.
                        objDocumento.TipoFormatoDataReferencia = int.Parse(dataReader["TipoFormatoData"].ToString());
                        objDocumento.StatusCategoria = dataReader["StatusCategoria"].ToString();
                        listaDocumento.Add(objDocumento);
                    }
                }
            }
            catch (Exception) {
                // throw without an operand rethrows the same exception with its stack trace
                // intact; the finally block then closes the connection as the exception leaves.
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaDocumento;
        }

        /// <summary>
        /// Lists the types classified under one category, each with its association status taken
        /// from TIPCLAS_ARQ.
        /// </summary>
        public List<Documento> CarregarTipo(int intCodigoCategoria) {
            List<Documento> listaDocumento = null;
            try {
                StringBuilder stbQuery = new StringBuilder();
                stbQuery.Append("SELECT DISTINCT");
                stbQuery.Append(" TIPTIPO.COD_TIPO AS CodigoTipo");
                stbQuery.Append(",TIPTIPO.DESC_TIPO AS DescricaoTipo");
                stbQuery.Append(",(CASE WHEN TIPTIPO.DESC_DATA IS NULL OR UPPER(TIPTIPO.DESC_DATA)= 'NULL' THEN NULL ELSE TIPTIPO.DESC_DATA END)AS DescricaoData");
                stbQuery.Append(",TIPTIPO.TIPO_FORT_DATA AS TipoFormatoData");
                stbQuery.Append(",TIPTIPO.SITU_TIPO AS StatusTipo");
                // Because SITU_ASSO is selected, DISTINCT keeps one row per distinct pair of type
                // and status. A type linked to the category with two different statuses in two
                // classification rows comes back twice.
                stbQuery.Append(",TIPCLAS.SITU_ASSO AS StatusAssociacao");
                stbQuery.Append(" FROM TIPTIPO_ARQ TIPTIPO");
                stbQuery.Append(" INNER JOIN TIPCLAS_ARQ TIPCLAS");
                stbQuery.Append(" ON TIPTIPO.COD_TIPO = TIPCLAS.COD_TIPO");
                // The category code is bound as a parameter, not concatenated into the SQL text.
                stbQuery.Append(" WHERE TIPCLAS.COD_CATG = @COD_CATG");
                stbQuery.Append(" ORDER BY DESC_TIPO");
                Database.CreateSqlStringCommand(stbQuery.ToString());
                Database.AddInParameter("@COD_CATG", intCodigoCategoria);
                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaDocumento = new List<Documento>();
                    while (dataReader.Read()) {
                        Documento objDocumento = new Documento();
                        objDocumento.CodigoTipo = int.Parse(dataReader["CodigoTipo"].ToString());
                        objDocumento.DescricaoTipo = dataReader["DescricaoTipo"].ToString();
                        objDocumento.DescricaoDataReferencia = dataReader["DescricaoData"].ToString();
                        objDocumento.TipoFormatoDataReferencia = int.Parse(dataReader["TipoFormatoData"].ToString());
                        objDocumento.StatusTipo = dataReader["StatusTipo"].ToString();
                        objDocumento.StatusAssociacao = dataReader["StatusAssociacao"].ToString();
                        listaDocumento.Add(objDocumento);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaDocumento;
        }

        /// <summary>
        /// Lists the species classified under a given category and type, where both codes must
        /// match the same TIPCLAS_ARQ row. As in CarregarTipo, a species appears once per distinct
        /// association status.
        /// </summary>
        public List<Documento> CarregarEspecie(int intCodigoCategoria, int intCodigoTipo) {
            List<Documento> listaDocumento = null;
            try {
                StringBuilder stbQuery = new StringBuilder();
                stbQuery.Append("SELECT DISTINCT");
                stbQuery.Append(" TIPESPE.COD_ESPE AS CodigoEspecie");
                stbQuery.Append(",TIPESPE.DESC_ESPE AS DescricaoEspecie");
                stbQuery.Append(",(CASE WHEN TIPESPE.DESC_DATA IS NULL OR UPPER(TIPESPE.DESC_DATA)= 'NULL' THEN NULL ELSE TIPESPE.DESC_DATA END)AS DescricaoData");
                stbQuery.Append(",TIPESPE.TIPO_FORT_DATA AS TipoFormatoData");
                stbQuery.Append(",TIPESPE.SITU_ESPE AS StatusEspecie");
                stbQuery.Append(",TIPCLAS.SITU_ASSO AS StatusAssociacao");
                stbQuery.Append(" FROM TIPESPE_ARQ TIPESPE");
                stbQuery.Append(" INNER JOIN TIPCLAS_ARQ TIPCLAS");
                stbQuery.Append(" ON TIPESPE.COD_ESPE = TIPCLAS.COD_ESPE");
                stbQuery.Append(" WHERE TIPCLAS.COD_CATG = @COD_CATG");
                stbQuery.Append(" AND TIPCLAS.COD_TIPO = @COD_TIPO");
                stbQuery.Append(" ORDER BY DESC_ESPE");
                Database.CreateSqlStringCommand(stbQuery.ToString());
                Database.AddInParameter("@COD_CATG", intCodigoCategoria);
                Database.AddInParameter("@COD_TIPO", intCodigoTipo);
                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaDocumento = new List<Documento>();
                    while (dataReader.Read()) {
                        Documento objDocumento = new Documento();
                        objDocumento.CodigoEspecie = int.Parse(dataReader["CodigoEspecie"].ToString());
                        objDocumento.DescricaoEspecie = dataReader["DescricaoEspecie"].ToString();
                        objDocumento.DescricaoDataReferencia = dataReader["DescricaoData"].ToString();
                        objDocumento.TipoFormatoDataReferencia = int.Parse(dataReader["TipoFormatoData"].ToString());
                        objDocumento.StatusEspecie = dataReader["StatusEspecie"].ToString();
                        objDocumento.StatusAssociacao = dataReader["StatusAssociacao"].ToString();
                        listaDocumento.Add(objDocumento);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaDocumento;
        }

        /// <summary>
        /// Lists only catalog publication places whose SITU_PUBL is A, ordered by description.
        /// Every row gets Ordem 1 from the constant '1', which is text in SQL and is parsed to int
        /// here.
        /// </summary>
        public List<PublicacaoDocumento> CarregarPublicacao() {
            List<PublicacaoDocumento> listaPublicacaoDocumento = null;
            try {
                StringBuilder stbQuery = new StringBuilder();
                stbQuery.Append(" SELECT Ordem, Codigo, Descricao, Uf ");
                stbQuery.Append(" FROM ( ");
                stbQuery.Append(" SELECT '1' AS Ordem ");
                stbQuery.Append(",COD_PUBL AS Codigo");
                stbQuery.Append(",DESC_PUBL AS Descricao");
                stbQuery.Append(",DESC_UF_LOC_PUBL AS UF");
                stbQuery.Append(" FROM TIPLOC_PUBL ");
                stbQuery.Append(" WHERE SITU_PUBL = 'A'");
                stbQuery.Append(") AS RESULT ");
                stbQuery.Append(" ORDER BY Ordem, Descricao");
                Database.CreateSqlStringCommand(stbQuery.ToString());

                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaPublicacaoDocumento = new List<PublicacaoDocumento>();
                    while (dataReader.Read()) {
                        PublicacaoDocumento objPublicacaoDocumento = new PublicacaoDocumento();
                        // Convert.ToInt16 limits codes to -32768 through 32767. A larger code
                        // throws OverflowException, and a null code, read as empty text, throws
                        // FormatException.
                        objPublicacaoDocumento.CodigoPublicacao = Convert.ToInt16(dataReader["Codigo"].ToString());
                        objPublicacaoDocumento.DescricaoPublicacao = dataReader["Descricao"].ToString();
                        objPublicacaoDocumento.UF = dataReader["UF"].ToString();
                        objPublicacaoDocumento.Ordem = int.Parse(dataReader["Ordem"].ToString());
                        listaPublicacaoDocumento.Add(objPublicacaoDocumento);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaPublicacaoDocumento;
        }

        /// <summary>
        /// Returns the publication places recorded for one document. Catalog places linked through
        /// TIPPUBL_ARQ get Ordem 1, and free-text places from TIPOUTR_LOC_PUBL get Ordem 2.
        /// </summary>
        public List<PublicacaoDocumento> CarregarPublicacao(long numeroSequencialDocumento) {
            List<PublicacaoDocumento> listaPublicacaoDocumento = null;
            try {
               
                StringBuilder stbQuery = new StringBuilder();

                stbQuery.Append(" SELECT Ordem, Codigo, Descricao, Data, Uf, StatusPublicacao ");
                stbQuery.Append(" FROM ( ");
                stbQuery.Append("          SELECT '1' AS Ordem ");
                stbQuery.Append("                  ,TIPLOC.COD_PUBL AS Codigo");
                stbQuery.Append("                  ,TIPLOC.DESC_PUBL AS Descricao");
                stbQuery.Append("                  ,TIPARQ.DATA_PUBL_ARQ AS Data");
                stbQuery.Append("                  ,TIPLOC.DESC_UF_LOC_PUBL AS UF");
                stbQuery.Append("                  ,TIPLOC.SITU_PUBL AS StatusPublicacao");
                stbQuery.Append("              FROM TIPLOC_PUBL TIPLOC");
                stbQuery.Append("              INNER JOIN TIPPUBL_ARQ TIPARQ");
                stbQuery.Append("                  ON TIPLOC.COD_PUBL = TIPARQ.COD_PUBL");
                stbQuery.Append("              WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // UNION, not UNION ALL, drops rows identical in every column. Since Ordem differs
                // between the two parts, only exact repeats within one part collapse.
                stbQuery.Append(" UNION");
                stbQuery.Append("          SELECT '2' AS Ordem ");
                stbQuery.Append("                  ,COD_OUTR_LOC_PUBL AS Codigo ");
                stbQuery.Append("                  ,DESC_OUTR_LOC_PUBL AS Descricao ");
                stbQuery.Append("                  ,DATA_OUTR_LOCL_PUBL AS Data ");
                stbQuery.Append("                  ,DESC_UF_OUTR_LOC_PUBL AS UF ");
                // Free-text places have no status column, so they are reported as A.
                stbQuery.Append("                  ,'A' AS StatusPublicacao");
                stbQuery.Append("           FROM TIPOUTR_LOC_PUBL ");
                stbQuery.Append("          WHERE TIPOUTR_LOC_PUBL.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                stbQuery.Append("      ) AS RESULT ");
                // Sorting by Ordem first keeps all catalog places ahead of the free-text ones. For
                // example, a catalog place named Z still comes before a free-text place named A.
                stbQuery.Append(" ORDER BY Ordem, Descricao");
                Database.CreateSqlStringCommand(stbQuery.ToString());
                // One parameter serves both references to @NumeroSequencialDocumento, one in each
                // part of the union.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaPublicacaoDocumento = new List<PublicacaoDocumento>();
                    while (dataReader.Read()) {
                        PublicacaoDocumento objPublicacaoDocumento = new PublicacaoDocumento();

                        objPublicacaoDocumento.CodigoPublicacao = Convert.ToInt16(dataReader["Codigo"].ToString());
                        objPublicacaoDocumento.DescricaoPublicacao = dataReader["Descricao"].ToString();
                        // Data is parsed with the current culture and has no DBNull check, so a
                        // row without a publication date throws FormatException.
                        objPublicacaoDocumento.DataPublicacao = DateTime.Parse(dataReader["Data"].ToString());
                        objPublicacaoDocumento.UF = dataReader["UF"].ToString();
                        objPublicacaoDocumento.Ordem = int.Parse(dataReader["Ordem"].ToString());
                        objPublicacaoDocumento.StatusPublicacao = (dataReader["StatusPublicacao"].ToString());
                        listaPublicacaoDocumento.Add(objPublicacaoDocumento);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaPublicacaoDocumento;
        }

        /// <summary>
        /// A zero tipo or especie code means no filter at that level; only the category is always
        /// applied. Only subjects whose SITU_ASSU is A are listed.
        /// </summary>
        public List<AssuntoDocumento> CarregarAssunto(int intCodigoCategoria, int intCodigoTipo, int intCodigoEspecie) {
            string strParamTipo = string.Empty;
            string strParamEspecie = string.Empty;

            List<AssuntoDocumento> listaAssuntoDocumento = null;
            try {
                // Builds the optional filters. With tipo 2 and especie 0, the query gains only AND
                // TIPCLAS.COD_TIPO = @CodTipo. With tipo 0 and especie 7, it gains only AND
                // TIPCLAS.COD_ESPE = @CodEspe. With both nonzero, it gains both conditions.
                if (intCodigoTipo != 0) {
                    strParamTipo = " AND TIPCLAS.COD_TIPO = @CodTipo"; 
                    strParamEspecie = " AND COD_TIPO = @CodTipo";
                }
                if (intCodigoEspecie != 0) {
                    strParamTipo += " AND TIPCLAS.COD_ESPE = @CodEspe";
                    strParamEspecie += " AND COD_ESPE = @CodEspe";
                }

                StringBuilder stbQuery = new StringBuilder();
                // DISTINCT collapses a subject linked to several matching classification rows,
                // such as one tied to the category under several types when tipo is 0.
                stbQuery.Append(" SELECT DISTINCT Ordem, Codigo, Descricao ");
                stbQuery.Append(" FROM ( ");
                stbQuery.Append(" SELECT '1' AS Ordem ");
                stbQuery.Append(	",ASSU.COD_ASSU AS Codigo ");
                stbQuery.Append(	",ASSU.DESC_ASSU AS Descricao ");
                stbQuery.Append(" FROM TIPASSU ASSU ");
                stbQuery.Append(" INNER JOIN TIPCLAS_ARQ_ASSU TIPCLAS ");
                stbQuery.Append(	" ON ASSU.COD_ASSU = TIPCLAS.COD_ASSU ");
                stbQuery.Append(" WHERE ASSU.SITU_ASSU = 'A' ");
                // The optional filter text is appended after the category condition, inside the
                // derived table, so it applies before DISTINCT and the ordering.
                stbQuery.Append(" AND TIPCLAS.COD_CATG = @CodCatg " + strParamTipo);
                stbQuery.Append(") AS RESULT ");
                stbQuery.Append(" ORDER BY Ordem, Descricao ");
                Database.CreateSqlStringCommand(stbQuery.ToString());
                Database.AddInParameter("@CodCatg", intCodigoCategoria);
                // All three parameters are bound on every call, including those whose condition
                // was not appended; the SQL text references only the conditions that were added.
                Database.AddInParameter("@CodTipo", intCodigoTipo);
                Database.AddInParameter("@CodEspe", intCodigoEspecie);

                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaAssuntoDocumento = new List<AssuntoDocumento>();
                    while (dataReader.Read()) {
                        AssuntoDocumento objAssuntoDocumento = new AssuntoDocumento();
                        objAssuntoDocumento.CodigoAssunto = int.Parse(dataReader["Codigo"].ToString());
                        objAssuntoDocumento.DescricaoAssunto = dataReader["Descricao"].ToString();
                        objAssuntoDocumento.Ordem = int.Parse(dataReader["Ordem"].ToString());
                        listaAssuntoDocumento.Add(objAssuntoDocumento);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaAssuntoDocumento;
        }

        /// <summary>
        /// Returns the subjects recorded for one document. Catalog subjects from TIPASSU_ARQ come
        /// first with Ordem 1, followed by free-text subjects from TIPOUTR_ASSU with Ordem 2; each
        /// group is ordered by description.
        /// </summary>
        public List<AssuntoDocumento> CarregarAssunto(long numeroSequencialDocumento) { 
            string strParamTipo = string.Empty;

            List<AssuntoDocumento> listaAssuntoDocumento = null;
            try {

                StringBuilder stbQuery = new StringBuilder();

                stbQuery.Append(" SELECT Ordem, Codigo, Descricao, StatusAssunto ");
                stbQuery.Append(" FROM ( ");
                stbQuery.Append("          SELECT '1' AS Ordem ");
                stbQuery.Append("                  ,ASSU.COD_ASSU AS Codigo ");
                stbQuery.Append(",                 ASSU.DESC_ASSU AS Descricao ");
                // Catalog subjects report their real SITU_ASSU, so inactive subjects still linked
                // to the document are returned. The category-based overload, by contrast, keeps
                // only status A.
                stbQuery.Append(",                 ASSU.SITU_ASSU AS StatusAssunto ");
                stbQuery.Append("          FROM TIPASSU ASSU ");
                stbQuery.Append("          INNER JOIN TIPASSU_ARQ TIPASSU ");
                stbQuery.Append("              ON ASSU.COD_ASSU = TIPASSU.COD_ASSU ");
                // The join with TIPARQ keeps catalog subjects only when the document itself has a
                // row there; the free-text part has no such join.
                stbQuery.Append("          INNER JOIN TIPARQ ARQ ");
                stbQuery.Append("              ON TIPASSU.NUM_SEQ_DOCM = ARQ.NUM_SEQ_DOCM ");
                stbQuery.Append("          WHERE TIPASSU.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                stbQuery.Append(" UNION ");
                stbQuery.Append("          SELECT '2' AS Ordem ");
                stbQuery.Append("                  ,COD_OUTRO_ASSU AS Codigo ");
                stbQuery.Append("                  ,DESC_OUTRO_ASSU AS Descricao ");
                // Free-text subjects have no status column, so they are reported as A.
                stbQuery.Append(",                 'A' AS StatusAssunto ");
                stbQuery.Append("           FROM TIPOUTR_ASSU ");
                stbQuery.Append("          WHERE TIPOUTR_ASSU.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                stbQuery.Append("      ) AS RESULT ");
                stbQuery.Append(" ORDER BY Ordem, Descricao ");
                Database.CreateSqlStringCommand(stbQuery.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader()) {
                    listaAssuntoDocumento = new List<AssuntoDocumento>();
                    while (dataReader.Read()) {
                        AssuntoDocumento objAssuntoDocumento = new AssuntoDocumento();
                        // Codigo from both parts of the union is parsed as int, and a null code
                        // makes int.Parse throw FormatException.
                        objAssuntoDocumento.CodigoAssunto = int.Parse(dataReader["Codigo"].ToString());
                        objAssuntoDocumento.DescricaoAssunto = dataReader["Descricao"].ToString();
                        objAssuntoDocumento.Ordem = int.Parse(dataReader["Ordem"].ToString());
                        objAssuntoDocumento.StatusAssunto = dataReader["StatusAssunto"].ToString();                        
                        listaAssuntoDocumento.Add(objAssuntoDocumento);
                    }
                }
            }
            catch (Exception) {
                throw;
            }
            finally {
                FecharConexao();
            }
            return listaAssuntoDocumento;
        }
        #endregion
    }
}
