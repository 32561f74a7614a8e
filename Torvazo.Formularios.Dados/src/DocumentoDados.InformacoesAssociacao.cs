/*
 * Loads a document's association settings from the classification tables. Given category, type and
 * species codes, one query joins the classification row with its category, type, species and
 * periodicity rows, and the first matching row is copied into a new Documento. A second overload
 * takes a classification code, reads the three codes stored for it, closes the connection and then
 * calls the first overload with them, so a lookup by classification costs two queries. Both
 * methods use the shared Database command in the same order (create the SQL text, add parameters,
 * execute the reader) and call FecharConexao in finally whether the read succeeds or throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {

        /// <summary>
        /// Returns a Documento with none of its fields set here when no row matches all three
        /// codes; otherwise only the first row is read, and the three codes are copied from the
        /// arguments rather than from the row.
        /// </summary>
        public Documento CarregarInformacoesAssociacao(int codigoCategoria, int codigoTipo, int codigoEspecie)
        {
            Documento documento = new Documento();
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" TIPCLAS_ARQ.FLAG_PUBL  FlagPublicacao ");
                sql.Append(" ,TIPCLAS_ARQ.FLAG_ASSU  FlagAssunto ");
                sql.Append(" ,TIPCLAS_ARQ.FLAG_MUTI_APRE FlagMultiplasApresentacoes ");
                sql.Append(" ,TIPCLAS_ARQ.COD_TIPO_DATA_COMP TipoDataCompetencia ");
                sql.Append(" ,TIPCLAS_ARQ.DESC_TITU_DATA_COMT AS DescricaoDataCompetencia");
                sql.Append(" ,TIPCLAS_ARQ.FLAG_REF_DATA_COMT AS FlagReferenciaDataCompetencia");
                sql.Append(" ,TIPCLAS_ARQ.TIPO_ENVI AS TipoEnvio");
                sql.Append(" ,TIPCLAS_ARQ.COD_CLAS AS CodigoClassificacao");
                sql.Append(" ,TIPCLAS_ARQ.COD_RI AS CodigoRiArquivo");
                sql.Append(" ,TIPCLAS_ARQ.COD_PERI_ARQ AS CodigoPeriodicidadeArquivo");
                sql.Append(" ,TIPCLAS_ARQ.COD_FORT_ARQ AS CodigoFormatoArquivo");
                sql.Append(" ,TIPCLAS_ARQ.COD_TIPO_PERI AS CodigoTipoPeriodicidade");
                sql.Append(" ,TIPCLAS_ARQ.TAM_MAX_ARQ AS TamanhoMaximoArquivo");
                sql.Append(" ,TIPPERI_ARQ.DESC_PERI AS DescricaoPeriodicidade");
                sql.Append(" ,TIPPERI_ARQ.VAL_PERI AS ValorPeriodicidade");
                // Builds a three-letter key from category, type and species in that order: 'S'
                // when that level's DESC_DATA holds a value, 'N' when it is NULL or the text
                // 'NULL'. The key then picks whose TIPO_FORT_DATA to return. For example, a
                // description on the category only gives 'SNN' and takes the category's format,
                // while 'SSN' takes the type's.
                sql.Append(" ,CASE ");
                sql.Append(" CASE WHEN TIPCATG_ARQ.DESC_DATA IS NULL OR TIPCATG_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ");
                sql.Append(" CASE WHEN TIPTIPO_ARQ.DESC_DATA IS NULL OR TIPTIPO_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ");
                sql.Append(" CASE WHEN TIPESPE_ARQ.DESC_DATA IS NULL OR TIPESPE_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END  ");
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
                sql.Append("     END AS TipoFormatoDataReferencia");
                // The same S/N key chooses which level's DESC_DATA becomes the reference-date
                // description. For 'NNN' it returns the species' value, which by that key is NULL
                // or the text 'NULL'.
                sql.Append(" ,CASE ");
                sql.Append(" CASE WHEN TIPCATG_ARQ.DESC_DATA IS NULL OR TIPCATG_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ");
                sql.Append(" CASE WHEN TIPTIPO_ARQ.DESC_DATA IS NULL OR TIPTIPO_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ");
                sql.Append(" CASE WHEN TIPESPE_ARQ.DESC_DATA IS NULL OR TIPESPE_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END  ");
                sql.Append(" WHEN 'SSS' THEN TIPESPE_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'SSN' THEN TIPTIPO_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'SNN' THEN TIPCATG_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'NSN' THEN TIPTIPO_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'NNS' THEN TIPESPE_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'NNN' THEN TIPESPE_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'NSS' THEN TIPESPE_ARQ.DESC_DATA ");
                sql.Append(" WHEN 'SNS' THEN TIPESPE_ARQ.DESC_DATA ");
                sql.Append(" END AS DescricaoDataReferencia ");
                // The key here comes from the IND_DATA_RELC flags of category, type and species,
                // with the letter 'A' in the type or species position when the classification's
                // COD_TIPO or COD_ESPE is 0. The result letter matches the table TipoFormatoData
                // reads below. For example, category 'S' with both codes 0 gives 'SAA', so 'C';
                // 'NNA' gives 'T'.
                sql.Append(" ,CASE (TIPCATG_ARQ.IND_DATA_RELC + CASE WHEN TIPCLAS_ARQ.COD_TIPO = 0 THEN 'A' ELSE TIPTIPO_ARQ.IND_DATA_RELC END + CASE WHEN TIPCLAS_ARQ.COD_ESPE = 0 THEN 'A' ELSE TIPESPE_ARQ.IND_DATA_RELC END) ");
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
                // Uses the same IND_DATA_RELC key as IndicadorDataRelacionada and takes
                // TIPO_FORT_DATA from the table its letter names: 'C' category, 'T' type, 'E'
                // species.
                sql.Append(" ,CASE (TIPCATG_ARQ.IND_DATA_RELC + CASE WHEN TIPCLAS_ARQ.COD_TIPO = 0 THEN 'A' ELSE TIPTIPO_ARQ.IND_DATA_RELC END + CASE WHEN TIPCLAS_ARQ.COD_ESPE = 0 THEN 'A' ELSE TIPESPE_ARQ.IND_DATA_RELC END) ");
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
                // Inner joins drop the classification when any of its category, type, species or
                // periodicity rows is missing, and the reader then returns no row. A
                // classification with COD_TIPO 0 is found only if TIPTIPO_ARQ has a row with code
                // 0.
                sql.Append(" from TIPCLAS_ARQ ");
                sql.Append(" INNER JOIN 	TIPCATG_ARQ		 ");
                sql.Append(" 	ON TIPCLAS_ARQ.COD_CATG = TIPCATG_ARQ.COD_CATG ");
                sql.Append(" INNER JOIN 	TIPTIPO_ARQ		 ");
                sql.Append(" 	ON TIPCLAS_ARQ.COD_TIPO = TIPTIPO_ARQ.COD_TIPO ");
                sql.Append(" INNER JOIN TIPESPE_ARQ		 ");
                sql.Append(" ON TIPCLAS_ARQ.COD_ESPE = TIPESPE_ARQ.COD_ESPE ");
                sql.Append(" INNER JOIN TIPPERI_ARQ ");
                sql.Append(" ON TIPCLAS_ARQ.COD_PERI_ARQ = TIPPERI_ARQ.COD_PERI_ARQ ");
                // Filters on the joined tables' codes, which equal the classification's own codes
                // through the join conditions.
                sql.Append(" WHERE  ");
                sql.Append(" TIPCATG_ARQ.COD_CATG = @COD_CATG  AND ");
                sql.Append(" TIPTIPO_ARQ.COD_TIPO = @COD_TIPO  AND ");
                sql.Append(" TIPESPE_ARQ.COD_ESPE = @COD_ESPE  ");

                // Database holds the current command: AddInParameter and ExecuteReader take no
                // command argument, so they must come after this call and act on the text set
                // here.
                Database.CreateSqlStringCommand(sql.ToString());
                
                // The codes are passed as parameters rather than concatenated into the SQL text.
                Database.AddInParameter("@COD_CATG", codigoCategoria);
                Database.AddInParameter("@COD_TIPO", codigoTipo);
                Database.AddInParameter("@COD_ESPE", codigoEspecie);

                // The reader is disposed when this block ends, before FecharConexao runs in
                // finally.
                using (IDataReader rs = Database.ExecuteReader())
                {
                    // Only the first row is read; if the joins yield more than one, the rest are
                    // ignored.
                    if (rs.Read())
                    {
                        documento.CodigoCategoria = codigoCategoria;
                        documento.CodigoTipo = codigoTipo;
                        documento.CodigoEspecie = codigoEspecie;
                        documento.DescricaoDataReferencia = rs["DescricaoDataReferencia"].ToString();
                        // A NULL column arrives as DBNull, whose ToString is an empty string, so
                        // int.Parse throws FormatException. Here that happens when the chosen
                        // level's TIPO_FORT_DATA is NULL.
                        documento.TipoFormatoDataReferencia = int.Parse(rs["TipoFormatoDataReferencia"].ToString());
                        documento.FlagMultiplasApresentacoes = rs["FlagMultiplasApresentacoes"].ToString();
                        // Takes the first character of the text; an empty or NULL flag throws
                        // IndexOutOfRangeException.
                        documento.FlagPublicacao = rs["FlagPublicacao"].ToString()[0];
                        documento.FlagAssunto = rs["FlagAssunto"].ToString()[0];
                        documento.TipoDataCompetencia = int.Parse(rs["TipoDataCompetencia"].ToString());
                        // char.Parse needs exactly one character, so a NULL, empty or longer value
                        // throws FormatException.
                        documento.FlagReferenciaDataCompetencia = char.Parse(rs["FlagReferenciaDataCompetencia"].ToString());
                        documento.DescricaoDataCompetencia = rs["DescricaoDataCompetencia"].ToString();
                        documento.TipoEnvio = char.Parse(rs["TipoEnvio"].ToString());
                        documento.CodigoPeriodicidadeArquivo = int.Parse(rs["CodigoPeriodicidadeArquivo"].ToString());
                        documento.CodigoTipoPeriodicidade = char.Parse(rs["CodigoTipoPeriodicidade"].ToString());
                        documento.CodigoFormatoArquivo = int.Parse(rs["CodigoFormatoArquivo"].ToString());
                        documento.TamanhoMaximoArquivo = int.Parse(rs["TamanhoMaximoArquivo"].ToString());
                        documento.DescricaoPeriodicidade = rs["DescricaoPeriodicidade"].ToString();
                        documento.ValorPeriodicidade = int.Parse(rs["ValorPeriodicidade"].ToString());
                        documento.CodigoClassificacao = int.Parse(rs["CodigoClassificacao"].ToString());
                        // Parsed as long, unlike the other codes, which are parsed as int.
                        documento.CodigoRiArquivo = long.Parse(rs["CodigoRiArquivo"].ToString());
                    }
                }

            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so callers get the
                // exception unchanged once the finally block has run.
                throw;
            }
            finally
            {
                // Runs on success and on failure, closing the connection after the reader is
                // disposed.
                FecharConexao();
            }

            // Callers cannot tell a missing row from a Documento left at its default values.
            return documento;

        }

        /// <summary>
        /// Resolves a classification code into its category, type and species codes, then loads the
        /// full record through the three-code overload.
        /// </summary>
        public Documento CarregarInformacoesAssociacao(int codigoClassificacao)
        {
            Documento documento = new Documento();
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" COD_CATG CodigoCategoria ");
                sql.Append(",COD_TIPO CodigoTipo ");
                sql.Append(",COD_ESPE CodigoEspecie ");
                sql.Append(" FROM TIPCLAS_ARQ ");
                sql.Append(" WHERE  ");
                sql.Append(" COD_CLAS = @CodigoClassificacao ");

                Database.CreateSqlStringCommand(sql.ToString());
                
                Database.AddInParameter("@CodigoClassificacao", codigoClassificacao);

                using (IDataReader rs = Database.ExecuteReader())
                {
                    // Loops over every row, so if several rows share the classification code, the
                    // last one read supplies the codes. With no row, the Documento keeps its
                    // default codes, and those are passed on.
                    while (rs.Read())
                    {
                        // NULL codes throw FormatException here, since DBNull turns into an empty
                        // string.
                        documento.CodigoCategoria = int.Parse(rs["CodigoCategoria"].ToString());
                        documento.CodigoTipo = int.Parse(rs["CodigoTipo"].ToString());
                        documento.CodigoEspecie = int.Parse(rs["CodigoEspecie"].ToString());
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The connection is closed before the second query. That query builds its own
                // command and closes the connection again in its own finally.
                FecharConexao();
            }

            // Only the three codes are taken from this documento. The object returned is the new
            // one built by the other overload, so a classification code with no row still triggers
            // that second query.
            return CarregarInformacoesAssociacao(documento.CodigoCategoria, documento.CodigoTipo, documento.CodigoEspecie);

        }

    }
}
