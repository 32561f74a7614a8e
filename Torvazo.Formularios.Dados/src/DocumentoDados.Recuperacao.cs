/*
 * Loads one stored document by its sequence number, along with the category, type, species,
 * classification, periodicity and attached-file data that describe it, and returns it as a
 * Documento. RecuperarDocumento builds one SQL query, binds its four parameters on the Database
 * helper and reads at most one row. It copies each non-null, non-empty column into the entity,
 * converting text to numbers, dates, booleans or chars as each property needs. A few columns are
 * derived in SQL by choosing among the category, type and species values. The connection is closed
 * in a finally block whether the read succeeds or throws.
 */
#region Usings

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

#endregion Usings

namespace Torvazo.Formularios.Dados
{
    public partial class DocumentoDados : DadosBase
    {
        #region Public Methods

        /// <summary>
        /// Returns a Documento for numeroSequencialDocumento. When no row matches, the result is
        /// not null but an instance whose fields still hold their constructor defaults. A
        /// conversion error on any column reaches the caller only after the connection has been
        /// closed.
        /// </summary>
        public Documento RecuperarDocumento(long numeroSequencialDocumento)
        {
            // Created before the try so that the method returns this instance even when the query
            // yields no row; any property not filled from a column keeps whatever the constructor
            // gave it.
            Documento documento = new Documento();

            // Everything from building the SQL to reading the row sits inside this try, so the
            // finally below closes the connection when building the command, executing the query
            // or converting a column fails.
            try
            {
                // The query starts at the NORROVIO register REG and inner-joins the document DOCM,
                // its category C_ARQ, its type T_ARQ and its species E_ARQ. It also joins the
                // classification CLAS, matched on all three codes, that classification's
                // periodicity PERI, and the stored-file row TIP. Because these are inner joins, a
                // missing row in any of them makes the whole query return nothing. Only the
                // domain-description table TFREDET_DOMI is left-joined.
                StringBuilder strSQL = new StringBuilder();

                // Several output columns are computed rather than read. For each of the three
                // levels a presence flag is S when DESC_DATA is neither SQL NULL nor the literal
                // text 'NULL', and N otherwise. The flags are concatenated in category, type,
                // species order into a key such as 'SNS', and a CASE on that key picks which level
                // supplies the date format and the date description. A similar key built from
                // IND_DATA_RELC drives IndicadorDataRelacionada.
                strSQL.Append(" SELECT ")
                    .AppendLine("	DOCM.NUM_SEQ_REG_NORROVIO	NumeroSeqRegistroNORROVIO ")
                    .AppendLine(" ,	TFREDET_DOMI.DESC_OPC_DOMI	DescricaoTipoDocumento ")
                    .AppendLine(" ,	DOCM.IND_PEND_DOCM	IndicadorPendenciaDocumento ")
                    .AppendLine(" ,	DOCM.IND_ARQ_VLID	IndicadorArquivoValido ")
                    .AppendLine(" ,	DOCM.NUM_SEQ_DOCM	NumeroSequencialDocumento ")
                    .AppendLine(" ,	DOCM.COD_TIPO_DOCM	CodigoTipoDocumento ")
                    .AppendLine(" ,	DOCM.COD_CATG	CodigoCategoria ")
                    .AppendLine(" ,	DOCM.COD_ESPE	CodigoEspecie ")
                    .AppendLine(" ,	DOCM.COD_TIPO	CodigoTipo ")
                    .AppendLine(" ,	DOCM.NUM_VERS_DOCM	NumeroVersaoDocumento ")
                    .AppendLine(" ,	DOCM.NUM_VERS_GRUP_QDRO_CAMP	NumeroVersaoGrupoQuadroCampo ")
                    .AppendLine(" ,	DOCM.NUM_VERS_LITE	VersaoLiteral ")
                    .AppendLine(" ,	DOCM.DATA_REF_DOCM	DataReferenciaDocumento ")
                    .AppendLine(" ,	DOCM.NUM_PROT_ENTR	ProtocoloEntrega ")
                    .AppendLine(" ,	DOCM.NUM_VERS_BD_SIST	NumeroVersaoBancoSistema ")
                    .AppendLine(" ,	DOCM.NUM_VERS_EXEC_SIST	NumeroVersaoExecutavelSistema ")
                    .AppendLine(" ,	DOCM.IMAG_OBJT_ARQ_ORIG	ImagemArquivoPDF ")
                    .AppendLine(" ,	DOCM.COD_TIPO_APRE	CodigoTipoApresentacao ")
                    .AppendLine(" ,	DOCM.DATA_GERA_ARQ	DataGeracaoArquivo ")
                    .AppendLine(" ,	DOCM.NUM_EXIG_RAPR_NORROVIO	NumeroExigenciaReapresentacaoNorrovio ")
                    .AppendLine(" ,	DOCM.COD_TIPO_ENTR_DOCM	CodigoTipoEntregaDocumento ")
                    .AppendLine(" ,	DOCM.TXT_CAM_GERA_ARQ	TextoCaminhoGeracaoArquivo ")
                    .AppendLine(" ,	DOCM.NOME_LOGN_RESP_ENTR	NomeLoginResponsavelEntrega ")
                    .AppendLine(" ,	DOCM.DATA_CONTROLE	DataControle ")
                    .AppendLine(" ,	DOCM.DATA_ENTR	DataEntrega ")
                    .AppendLine(" ,    DOCM.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio")
                    .AppendLine(" ,CASE ")
                    .AppendLine(" CASE WHEN C_ARQ.DESC_DATA IS NULL OR C_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ")
                    .AppendLine(" CASE WHEN T_ARQ.DESC_DATA IS NULL OR T_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ")
                    .AppendLine(" CASE WHEN E_ARQ.DESC_DATA IS NULL OR E_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END  ")
                    .AppendLine(" WHEN 'SSS' THEN E_ARQ.TIPO_FORT_DATA	--'SSS' THEN 'E' ")
                    .AppendLine(" WHEN 'SNS' THEN E_ARQ.TIPO_FORT_DATA	--'SSS' THEN 'E' ")
                    .AppendLine(" WHEN 'SSN' THEN T_ARQ.TIPO_FORT_DATA	--'SSN' THEN 'T'")
                    .AppendLine(" WHEN 'SNN' THEN C_ARQ.TIPO_FORT_DATA	--'SNN' THEN 'C'")
                    .AppendLine(" WHEN 'NSN' THEN T_ARQ.TIPO_FORT_DATA	--'NSN' THEN 'T'")
                    .AppendLine(" WHEN 'NNS' THEN E_ARQ.TIPO_FORT_DATA	--'NNS' THEN 'E'")
                    .AppendLine(" WHEN 'NNN' THEN E_ARQ.TIPO_FORT_DATA	--'NNN' THEN 'E'")
                    .AppendLine(" WHEN 'NSS' THEN E_ARQ.TIPO_FORT_DATA	--'NSS' THEN 'E'")
                    .AppendLine(" WHEN 'NAA' THEN C_ARQ.TIPO_FORT_DATA	--'NAA' THEN 'C'")
                    .AppendLine(" WHEN 'SAA' THEN C_ARQ.TIPO_FORT_DATA	--'SAA' THEN 'C'")
                    .AppendLine(" WHEN 'SSA' THEN T_ARQ.TIPO_FORT_DATA	--'SSA' THEN 'T'")
                    .AppendLine(" WHEN 'SNA' THEN C_ARQ.TIPO_FORT_DATA	--'SNA' THEN 'C'")
                    .AppendLine(" WHEN 'NSA' THEN T_ARQ.TIPO_FORT_DATA	--'NSA' THEN 'T'")
                    .AppendLine(" WHEN 'NNA' THEN T_ARQ.TIPO_FORT_DATA	--'NNA' THEN 'T'")
                    .AppendLine(" END AS TipoFormatoDataReferencia")

                    .AppendLine("  ,C_ARQ.IND_DATA_RELC  + CASE WHEN DOCM.COD_TIPO = 0 THEN 'A' ELSE T_ARQ.IND_DATA_RELC END  + ")
                    .AppendLine("   CASE WHEN DOCM.COD_ESPE = 0 THEN 'A' ELSE E_ARQ.IND_DATA_RELC END SNS")
                    .AppendLine("  ,CASE (C_ARQ.IND_DATA_RELC + ")
                    .AppendLine("   CASE WHEN DOCM.COD_TIPO = 0 THEN 'A' ELSE T_ARQ.IND_DATA_RELC END + ")
                    .AppendLine("   CASE WHEN DOCM.COD_ESPE = 0 THEN 'A' ELSE E_ARQ.IND_DATA_RELC END) ")
                    .AppendLine("    WHEN 'SSS' THEN 'E' ")
                    .AppendLine("    WHEN 'SSN' THEN 'T' ")
                    .AppendLine("    WHEN 'SNN' THEN 'C' ")
                    .AppendLine("    WHEN 'NSN' THEN 'T' ")
                    .AppendLine("    WHEN 'NNS' THEN 'E' ")
                    .AppendLine("    WHEN 'NNN' THEN 'E' ")
                    .AppendLine("    WHEN 'NSS' THEN 'E' ")
                    .AppendLine("    WHEN 'SNS' THEN 'E' ")
                    .AppendLine("    WHEN 'NAA' THEN 'C' ")
                    .AppendLine("    WHEN 'SAA' THEN 'C' ")
                    .AppendLine("    WHEN 'SSA' THEN 'T' ")
                    .AppendLine("    WHEN 'SNA' THEN 'C' ")
                    .AppendLine("    WHEN 'NSA' THEN 'T' ")
                    .AppendLine("    WHEN 'NNA' THEN 'T' ")
                    .AppendLine("   END AS IndicadorDataRelacionada ")
                    .AppendLine("     ,CASE ")
                    .AppendLine("     CASE WHEN C_ARQ.DESC_DATA IS NULL OR C_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ")
                    .AppendLine("     CASE WHEN T_ARQ.DESC_DATA IS NULL OR T_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END +  ")
                    .AppendLine("     CASE WHEN E_ARQ.DESC_DATA IS NULL OR E_ARQ.DESC_DATA = 'NULL' THEN 'N' ELSE 'S' END  ")
                    .AppendLine("     WHEN 'SSS' THEN E_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'SSN' THEN T_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'SNN' THEN C_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'NSN' THEN T_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'NNS' THEN E_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'NNN' THEN E_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'NSS' THEN E_ARQ.DESC_DATA ")
                    .AppendLine("     WHEN 'SNS' THEN E_ARQ.DESC_DATA ")
                    .AppendLine("     END AS DescricaoDataReferencia ")
                    .AppendLine(" ,	C_ARQ.DATA_FIM_VIG_CATG	DataFimVigenciaCategoria ")
                    .AppendLine(" ,	C_ARQ.DATA_INIC_VIG_CATG	DataInicioVigenciaCategoria ")
                    .AppendLine(" ,	C_ARQ.DESC_CATG	DescricaoCategoria ")
                    .AppendLine(" ,	C_ARQ.DESC_DATA	DescricaoDataCategoria ")
                    .AppendLine(" ,	C_ARQ.IND_DATA_RELC	IndicadorDataRelacionadaCategoria ")
                    .AppendLine(" ,	C_ARQ.SITU_CATG	SituacaoCategoria ")
                    .AppendLine(" ,	C_ARQ.TIPO_FORT_DATA	TipoFormatoDataCategoria ")
                    .AppendLine(" ,	T_ARQ.DATA_FIM_VIG_TIPO	DataFimVigenciaTipo ")
                    .AppendLine(" ,	T_ARQ.DATA_INIC_VIG_TIPO	DataInicioVigenciaTipo ")
                    .AppendLine(" ,	T_ARQ.DESC_DATA	DescricaoDataTipo ")
                    .AppendLine(" ,	T_ARQ.DESC_TIPO	DescricaoTipo ")
                    .AppendLine(" ,	T_ARQ.IND_DATA_RELC	IndicadorDataRElacionadaTipo ")
                    .AppendLine(" ,	T_ARQ.SITU_TIPO	SituacaoTipo ")
                    .AppendLine(" ,	T_ARQ.TIPO_FORT_DATA	TipoFormatoDataTipo ")
                    .AppendLine(" ,	E_ARQ.DATA_FIM_VIG_ESPE	DataFimVigenciaEspecie ")
                    .AppendLine(" ,	E_ARQ.DATA_INIC_VIG_ESPE	DataInicioVigenciaEspecie ")
                    .AppendLine(" ,	E_ARQ.DESC_DATA	DescricaoDataEspecie ")
                    .AppendLine(" ,	E_ARQ.DESC_ESPE	DescricaoEspecie ")
                    .AppendLine(" ,	E_ARQ.IND_DATA_RELC	IndicadorDataRelacionadaEspecie ")
                    .AppendLine(" ,	E_ARQ.SITU_ESPE	SituacaoEspecie ")
                    .AppendLine(" ,	E_ARQ.TIPO_FORT_DATA	TipoFormatoDataEspecie ")
                    .AppendLine(" ,	PERI.DESC_PERI	PeriodicidadeEntrega ")
                    .AppendLine(" ,	PERI.VAL_PERI	ValorPeriodicidade ")
                    .AppendLine(" ,	CLAS.COD_PERI_ARQ	CodigoPeriodicidadeArquivo ")
                    .AppendLine(" ,	CLAS.COD_TIPO_DATA_COMP	TipoDataCompetencia ")
                    .AppendLine(" ,	CLAS.COD_TIPO_PERI	CodigoTipoPeriodicidade ")
                    .AppendLine(" ,	CLAS.FLAG_ASSU	FlagAssunto ")
                    .AppendLine(" ,	CLAS.FLAG_MUTI_APRE	FlagMultiplasApresentacoes ")
                    .AppendLine(" ,	CLAS.FLAG_PUBL	FlagPublicacao ")
                    .AppendLine(" ,	CLAS.FLAG_REF_DATA_COMT	FlagDataFimCompetencia ")
                    .AppendLine(" ,	CLAS.TAM_MAX_ARQ	TamanhoMaximoArquivo ")
                    .AppendLine(" ,	TIP.COD_CLAS	CodigoClassificacao ")
                    .AppendLine(" ,	TIP.COD_TIPO_SOC_EMSS	CodigoTipoSociedadeEmissora ")
                    .AppendLine(" ,	TIP.DATA_REF_ARQ	DataReferenciaArquivo ")
                    .AppendLine(" ,	TIP.NUM_PROT_ARQ	NumeroProtocoloArquivo ")
                    .AppendLine(" ,	TIP.DATA_RECM_ARQ	DataRecebimentoArquivo ")
                    .AppendLine(" ,	TIP.TIPO_APRE_ARQ	TipoApresentacaoArquivo ")
                    .AppendLine(" ,	TIP.TIPO_ARQ	TipoArquivo ")
                    .AppendLine(" ,	TIP.NOME_ARQ	NomeArquivoAnexo ")
                    .AppendLine(" ,	TIP.DATA_FIM_COMP_ARQ	DataFimCompetenciaArquivo ")
                    .AppendLine(" ,	TIP.DATA_INIC_COMP_ARQ	DataInicioCompetenciaArquivo ")
                    .AppendLine(" ,	TIP.TAM_ARQ	TamanhoArquivo ")
                    .AppendLine(" ,	TIP.CNTD_ARQ	ImagemArquivoOriginal ")
                    .AppendLine(" ,	TIP.NOME_EXTS_ARQ ExtensaoArquivo ")
                    .AppendLine(" ,	TIP.NUM_DDD_RESP_EMP DDDResponsavel ")
                    .AppendLine(" ,	TIP.NUM_TEL_RESP_EMP TelefoneResponsavel ")
                    .AppendLine(" ,	TIP.MAIL_RESP_EMP EmailResponsavel ")
                    .AppendLine(" ,	TIP.LOGN_EMP LoginResponsavel ")
                    .AppendLine(" ,	TIP.NOME_RESP_EMP NomeResponsavel ")
                    .AppendLine(" ,	TIP.COD_RI_ARQ CodigoRiArquivo ")

                    .AppendLine(" FROM ")
                    .AppendLine(" TFREREG_NORROVIO REG ")
                    .AppendLine(" INNER JOIN TFREDOCM	DOCM ")
                    .AppendLine(" 	ON REG.NUM_SEQ_REG_NORROVIO = DOCM.NUM_SEQ_REG_NORROVIO ")
                    .AppendLine(" LEFT JOIN TFREDET_DOMI ")
                    .AppendLine(" ON TFREDET_DOMI.COD_OPC_DOMI = CASE WHEN EXISTS(SELECT 1 FROM TIPARQ AS X WHERE X.COD_CLAS = DOCM.COD_TIPO_DOCM) THEN 7 ELSE DOCM.COD_TIPO_DOCM END AND TFREDET_DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ")
                    .AppendLine(" INNER JOIN	TIPCATG_ARQ			C_ARQ	 ")
                    .AppendLine(" 	ON DOCM.COD_CATG = C_ARQ.COD_CATG ")
                    .AppendLine(" INNER JOIN 	TIPTIPO_ARQ			T_ARQ	 ")
                    .AppendLine(" 	ON DOCM.COD_TIPO = T_ARQ.COD_TIPO ")
                    .AppendLine(" INNER JOIN TIPESPE_ARQ			E_ARQ	 ")
                    .AppendLine(" 	ON DOCM.COD_ESPE = E_ARQ.COD_ESPE ")
                    .AppendLine(" INNER JOIN TIPCLAS_ARQ			CLAS	 ")
                    .AppendLine(" 	ON DOCM.COD_CATG = CLAS.COD_CATG AND ")
                    .AppendLine(" 	 DOCM.COD_TIPO = CLAS.COD_TIPO AND ")
                    .AppendLine(" 	 DOCM.COD_ESPE = CLAS.COD_ESPE ")
                    .AppendLine(" INNER JOIN TIPPERI_ARQ			PERI ")
                    .AppendLine(" 	ON CLAS.COD_PERI_ARQ = PERI.COD_PERI_ARQ ")

                    .AppendLine(" INNER JOIN TIPARQ			 TIP 	 ")
                    .AppendLine(" 	ON TIP.COD_CLAS = CLAS.COD_CLAS AND	 ")
                    .AppendLine(" 	 DOCM.NUM_SEQ_DOCM = TIP.NUM_SEQ_DOCM AND ")
                    .AppendLine(" 	 CAST(TIP.COD_NORROVIO AS INT) = CAST(REG.COD_NORROVIO AS INT) ")

                    .AppendLine(" WHERE DOCM.NUM_SEQ_DOCM = @NumeroSequencialDocumento ")
                    .AppendLine(" 	AND TFREDET_DOMI.COD_TAB_DOMI = @CodigoTabelaDominio ")
                    .AppendLine(" 	AND TFREDET_DOMI.COD_OPC_DOMI = @NumeroVersaoDominio ");

                // The parameter calls and ExecuteReader below take no command argument, so they
                // work on the command this call sets up on Database and must come after it.
                Database.CreateSqlStringCommand(strSQL.ToString());

                // The same value is used for both DOCM.NUM_SEQ_DOCM and, through the TIPARQ join,
                // TIP.NUM_SEQ_DOCM. So the row only exists when the stored-file table has a record
                // for this document under the same classification and the same NORROVIO code. The NORROVIO
                // codes are compared after a cast to INT on both sides.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // This value must equal the domain option the LEFT JOIN computes: a fixed option
                // number when any TIPARQ row has COD_CLAS equal to DOCM.COD_TIPO_DOCM, otherwise
                // COD_TIPO_DOCM itself. Because the WHERE clause tests TFREDET_DOMI columns, a
                // document with no matching domain row is filtered out entirely, so the left join
                // acts as an inner join for this query.
                Database.AddInParameter("@NumeroVersaoDominio", (int)Torvazo.Formularios.Entidades.TipoDocumento.Classificacao);
                // Restricts the domain rows to the table identified by TipoDominio.TipoDocumento,
                // so DescricaoTipoDocumento comes from that table only.
                Database.AddInParameter("@CodigoTabelaDominio", (int)Torvazo.Formularios.Entidades.TipoDominio.TipoDocumento);
                // The configured language is not compared directly. The SQL maps it through
                // TFREIDIO.COD_IDIO_SO to the COD_IDIO used by the domain table, so the
                // description comes back in that language.
                Database.AddInParameter("@CodigoIdioma", Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado);

                // Only the first row is consumed. If the joins produce more than one row, for
                // example several TIPARQ records matching the same classification, document and
                // NORROVIO code, the rest are ignored.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // When Read returns false, nothing below runs and the caller gets the
                    // default-filled instance created at the top of the method.
                    if (reader.Read())
                    {
                        // Every column follows the same guard: skip DBNull and values whose text
                        // is empty, and only then convert. A value that passes the guard but
                        // cannot be converted, such as "abc" for an int column, throws
                        // FormatException and aborts the whole load. This column is the same
                        // DOCM.NUM_SEQ_REG_NORROVIO that is selected again as
                        // NumeroSequencialRegistroNorrovio; here it is kept as text.
                        if (reader["NumeroSeqRegistroNORROVIO"] != DBNull.Value && reader["NumeroSeqRegistroNORROVIO"].ToString() != string.Empty)
                            documento.NumeroSeqRegistroNORROVIO = reader["NumeroSeqRegistroNORROVIO"].ToString();

                        // The parse runs on the text the provider's value prints, using the
                        // current culture; a value outside long's range throws OverflowException.
                        if (reader["NumeroSequencialDocumento"] != DBNull.Value && reader["NumeroSequencialDocumento"].ToString() != string.Empty)
                            documento.NumeroSequencialDocumento = long.Parse(reader["NumeroSequencialDocumento"].ToString());

                        // DOCM.COD_TIPO_DOCM is stored as the classification code, while
                        // CodigoTipoDocumento is set to the Classificacao constant whatever the
                        // column held. CodigoClassificacao is read again further down from
                        // TIP.COD_CLAS. The TIPARQ join compares that column by equality, so it is
                        // never NULL on a returned row, and the later value therefore replaces
                        // this one.
                        if (reader["CodigoTipoDocumento"] != DBNull.Value && reader["CodigoTipoDocumento"].ToString() != string.Empty)
                        {
                            documento.CodigoClassificacao = int.Parse(reader["CodigoTipoDocumento"].ToString());
                            documento.CodigoTipoDocumento = (int)Torvazo.Formularios.Entidades.TipoDocumento.Classificacao;
                        }

                        // Writes into the nested VersaoLiteral object, so that object must already
                        // exist after new Documento(). short.Parse throws OverflowException for
                        // values above 32767.
                        if (reader["VersaoLiteral"] != DBNull.Value && reader["VersaoLiteral"].ToString() != string.Empty)
                            documento.VersaoLiteral.NumeroVersaoLiteral = short.Parse(reader["VersaoLiteral"].ToString());

                        // Kept as text. This and the executable version both go into the nested
                        // VersaoExecutavelSistema object, which must likewise exist already.
                        if (reader["NumeroVersaoBancoSistema"] != DBNull.Value && reader["NumeroVersaoBancoSistema"].ToString() != string.Empty)
                            documento.VersaoExecutavelSistema.NumeroVersaoBancoDadosSistema = reader["NumeroVersaoBancoSistema"].ToString();

                        if (reader["NumeroVersaoExecutavelSistema"] != DBNull.Value && reader["NumeroVersaoExecutavelSistema"].ToString() != string.Empty)
                            documento.VersaoExecutavelSistema.NumeroVersaoExecutavelSistema = reader["NumeroVersaoExecutavelSistema"].ToString();

                        // ValorPeriodicidade comes from PERI, reached through CLAS, so it belongs
                        // to the classification rather than to the document row itself.
                        if (reader["ValorPeriodicidade"] != DBNull.Value && reader["ValorPeriodicidade"].ToString() != string.Empty)
                            documento.ValorPeriodicidade = int.Parse(reader["ValorPeriodicidade"].ToString());

                        if (reader["CodigoPeriodicidadeArquivo"] != DBNull.Value && reader["CodigoPeriodicidadeArquivo"].ToString() != string.Empty)
                            documento.CodigoPeriodicidadeArquivo = int.Parse(reader["CodigoPeriodicidadeArquivo"].ToString());

                        if (reader["TipoDataCompetencia"] != DBNull.Value && reader["TipoDataCompetencia"].ToString() != string.Empty)
                            documento.TipoDataCompetencia = int.Parse(reader["TipoDataCompetencia"].ToString());

                        // char.Parse needs a string of exactly one character, so a value such as
                        // "AB" or "A " throws FormatException. The same holds for every char.Parse
                        // field below.
                        if (reader["CodigoTipoPeriodicidade"] != DBNull.Value && reader["CodigoTipoPeriodicidade"].ToString() != string.Empty)
                            documento.CodigoTipoPeriodicidade = char.Parse(reader["CodigoTipoPeriodicidade"].ToString());

                        // Kept as the raw text of CLAS.FLAG_REF_DATA_COMT, with no conversion.
                        if (reader["FlagDataFimCompetencia"] != DBNull.Value && reader["FlagDataFimCompetencia"].ToString() != string.Empty)
                            documento.FlagDataFimCompetencia = reader["FlagDataFimCompetencia"].ToString();

                        if (reader["TamanhoMaximoArquivo"] != DBNull.Value && reader["TamanhoMaximoArquivo"].ToString() != string.Empty)
                            documento.TamanhoMaximoArquivo = long.Parse(reader["TamanhoMaximoArquivo"].ToString());

                        // Comes from the left-joined domain table in the configured language.
                        // Given the WHERE filter, that row exists whenever a row is returned, so
                        // this is skipped only when the description itself is NULL or empty.
                        if (reader["DescricaoTipoDocumento"] != DBNull.Value && reader["DescricaoTipoDocumento"].ToString() != string.Empty)
                            documento.DescricaoTipoDocumento = reader["DescricaoTipoDocumento"].ToString();

                        if (reader["DataReferenciaDocumento"] != DBNull.Value && reader["DataReferenciaDocumento"].ToString() != string.Empty)
                        {
                            // The value is formatted without fractional seconds and then parsed
                            // again, which truncates it to whole seconds. For example,
                            // 10:15:30.750 becomes 10:15:30. Both the format and the parse use the
                            // invariant culture.
                            documento.DataReferenciaDocumento = DateTime.Parse(reader["DataReferenciaDocumento"].ToString());
                            documento.DataReferenciaDocumento = DateTime.ParseExact(documento.DataReferenciaDocumento.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        }

                        if (reader["NumeroVersaoDocumento"] != DBNull.Value && reader["NumeroVersaoDocumento"].ToString() != string.Empty)
                            documento.NumeroVersaoDocumento = int.Parse(reader["NumeroVersaoDocumento"].ToString());

                        // bool.Parse accepts only "True" or "False", in any case and with
                        // surrounding whitespace. A bit column boxes to a bool whose text is one
                        // of those, but text such as "1" or "S" throws FormatException.
                        if (reader["IndicadorPendenciaDocumento"] != DBNull.Value && reader["IndicadorPendenciaDocumento"].ToString() != string.Empty)
                            documento.IndicadorPendenciaDocumento = bool.Parse(reader["IndicadorPendenciaDocumento"].ToString());

                        if (reader["CodigoTipoSociedadeEmissora"] != DBNull.Value && reader["CodigoTipoSociedadeEmissora"].ToString() != string.Empty)
                            documento.CodigoTipoSociedadeEmissora = reader["CodigoTipoSociedadeEmissora"].ToString();

                        // The same whole-second truncation as the reference date above, here
                        // applied to TIP.DATA_REF_ARQ.
                        if (reader["DataReferenciaArquivo"] != DBNull.Value && reader["DataReferenciaArquivo"].ToString() != string.Empty)
                        {
                            documento.DataReferenciaArquivo = DateTime.Parse(reader["DataReferenciaArquivo"].ToString());
                            documento.DataReferenciaArquivo = DateTime.ParseExact(documento.DataReferenciaArquivo.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        }

                        if (reader["NumeroProtocoloArquivo"] != DBNull.Value && reader["NumeroProtocoloArquivo"].ToString() != string.Empty)
                            documento.NumeroProtocoloArquivo = reader["NumeroProtocoloArquivo"].ToString();

                        // Unlike the reference and competence dates, this date goes only through
                        // the culture-dependent ToString/Parse round trip, without the
                        // exact-format second pass.
                        if (reader["DataRecebimentoArquivo"] != DBNull.Value && reader["DataRecebimentoArquivo"].ToString() != string.Empty)
                            documento.DataRecebimentoArquivo = DateTime.Parse(reader["DataRecebimentoArquivo"].ToString());

                        if (reader["TipoApresentacaoArquivo"] != DBNull.Value && reader["TipoApresentacaoArquivo"].ToString() != string.Empty)
                            documento.TipoApresentacaoArquivo = int.Parse(reader["TipoApresentacaoArquivo"].ToString());

                        // The competence end and start dates get the same two-step truncation.
                        // Both come from TIP, the stored-file row, not from DOCM.
                        if (reader["DataFimCompetenciaArquivo"] != DBNull.Value && reader["DataFimCompetenciaArquivo"].ToString() != string.Empty)
                        {
                            documento.DataFimCompetenciaArquivo = DateTime.Parse(reader["DataFimCompetenciaArquivo"].ToString());
                            documento.DataFimCompetenciaArquivo = DateTime.ParseExact(documento.DataFimCompetenciaArquivo.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        }

                        if (reader["DataInicioCompetenciaArquivo"] != DBNull.Value && reader["DataInicioCompetenciaArquivo"].ToString() != string.Empty)
                        {
                            documento.DataInicioCompetenciaArquivo = DateTime.Parse(reader["DataInicioCompetenciaArquivo"].ToString());
                            documento.DataInicioCompetenciaArquivo = DateTime.ParseExact(documento.DataInicioCompetenciaArquivo.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture), "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        }

                        // This is the size stored in TIP.TAM_ARQ, not the length of the byte array
                        // read below; the two are not compared here.
                        if (reader["TamanhoArquivo"] != DBNull.Value && reader["TamanhoArquivo"].ToString() != string.Empty)
                            documento.TamanhoArquivo = long.Parse(reader["TamanhoArquivo"].ToString());

                        if (reader["IndicadorArquivoValido"] != DBNull.Value && reader["IndicadorArquivoValido"].ToString() != string.Empty)
                            documento.IndicadorArquivoValido = bool.Parse(reader["IndicadorArquivoValido"].ToString());

                        if (reader["DataGeracaoArquivo"] != DBNull.Value && reader["DataGeracaoArquivo"].ToString() != string.Empty)
                            documento.DataGeracaoArquivo = DateTime.Parse(reader["DataGeracaoArquivo"].ToString());

                        if (reader["TextoCaminhoGeracaoArquivo"] != DBNull.Value && reader["TextoCaminhoGeracaoArquivo"].ToString() != string.Empty)
                            documento.TextoCaminhoGeracaoArquivo = reader["TextoCaminhoGeracaoArquivo"].ToString();

                        if (reader["CodigoTipoApresentacao"] != DBNull.Value && reader["CodigoTipoApresentacao"].ToString() != string.Empty)
                            documento.CodigoTipoApresentacao = int.Parse(reader["CodigoTipoApresentacao"].ToString());

                        if (reader["NumeroExigenciaReapresentacaoNorrovio"] != DBNull.Value && reader["NumeroExigenciaReapresentacaoNorrovio"].ToString() != string.Empty)
                            documento.NumeroExigenciaReapresentacaoNorrovio = reader["NumeroExigenciaReapresentacaoNorrovio"].ToString();

                        if (reader["CodigoTipoEntregaDocumento"] != DBNull.Value && reader["CodigoTipoEntregaDocumento"].ToString() != string.Empty)
                            documento.CodigoTipoEntregaDocumento = int.Parse(reader["CodigoTipoEntregaDocumento"].ToString());

                        if (reader["ProtocoloEntrega"] != DBNull.Value && reader["ProtocoloEntrega"].ToString() != string.Empty)
                            documento.ProtocoloEntrega = reader["ProtocoloEntrega"].ToString();

                        if (reader["DataEntrega"] != DBNull.Value && reader["DataEntrega"].ToString() != string.Empty)
                            documento.DataEntrega = DateTime.Parse(reader["DataEntrega"].ToString());

                        if (reader["NomeLoginResponsavelEntrega"] != DBNull.Value && reader["NomeLoginResponsavelEntrega"].ToString() != string.Empty)
                            documento.NomeLoginResponsavelEntrega = reader["NomeLoginResponsavelEntrega"].ToString();

                        if (reader["NumeroVersaoGrupoQuadroCampo"] != DBNull.Value && reader["NumeroVersaoGrupoQuadroCampo"].ToString() != string.Empty)
                            documento.NumeroVersaoGrupoQuadroCampo = int.Parse(reader["NumeroVersaoGrupoQuadroCampo"].ToString());

                        // CodigoCategoria, CodigoTipo and CodigoEspecie are the three codes that
                        // also select the CLAS row. A zero type or species code changes the
                        // IndicadorDataRelacionada key described below.
                        if (reader["CodigoCategoria"] != DBNull.Value && reader["CodigoCategoria"].ToString() != string.Empty)
                            documento.CodigoCategoria = int.Parse(reader["CodigoCategoria"].ToString());

                        if (reader["CodigoTipo"] != DBNull.Value && reader["CodigoTipo"].ToString() != string.Empty)
                            documento.CodigoTipo = int.Parse(reader["CodigoTipo"].ToString());

                        if (reader["CodigoEspecie"] != DBNull.Value && reader["CodigoEspecie"].ToString() != string.Empty)
                            documento.CodigoEspecie = int.Parse(reader["CodigoEspecie"].ToString());

                        if (reader["DescricaoCategoria"] != DBNull.Value && reader["DescricaoCategoria"].ToString() != string.Empty)
                            documento.DescricaoCategoria = reader["DescricaoCategoria"].ToString();

                        if (reader["DescricaoTipo"] != DBNull.Value && reader["DescricaoTipo"].ToString() != string.Empty)
                            documento.DescricaoTipo = reader["DescricaoTipo"].ToString();

                        if (reader["DescricaoEspecie"] != DBNull.Value && reader["DescricaoEspecie"].ToString() != string.Empty)
                            documento.DescricaoEspecie = reader["DescricaoEspecie"].ToString();

                        // Computed in SQL from the three IND_DATA_RELC values, with 'A' replacing
                        // the type flag when DOCM.COD_TIPO is 0 and the species flag when
                        // DOCM.COD_ESPE is 0. The result is E, T or C. For example, category 'S'
                        // with type and species codes 0 gives 'SAA', which maps to 'C';
                        // 'N','S','N' gives 'NSN', which maps to 'T'. A key with no branch, such
                        // as 'SAN', makes the CASE return NULL and the property stays unset.
                        if (reader["IndicadorDataRelacionada"] != DBNull.Value && reader["IndicadorDataRelacionada"].ToString() != string.Empty)
                            documento.IndicadorDataRelacionada = reader["IndicadorDataRelacionada"].ToString();

                        // The value is cast straight to DateTime, so the provider must return it
                        // as DateTime or an InvalidCastException is thrown. It is stored as text
                        // in dd/MM/yyyy HH:mm:ss using the current culture, where '/' prints as
                        // that culture's date separator.
                        if (reader["DataControle"] != DBNull.Value && reader["DataControle"].ToString() != string.Empty)
                            documento.DataControle = ((DateTime)reader["DataControle"]).ToString("dd/MM/yyyy HH:mm:ss");

                        // TIP.COD_CLAS, which replaces the classification code taken from
                        // DOCM.COD_TIPO_DOCM earlier in the method.
                        if (reader["CodigoClassificacao"] != DBNull.Value && reader["CodigoClassificacao"].ToString() != string.Empty)
                            documento.CodigoClassificacao = int.Parse(reader["CodigoClassificacao"].ToString());

                        // Uses the same S/N presence key as the format: the species description
                        // when present, otherwise the type's, otherwise the category's. With none
                        // present ('NNN') the species column is still returned, and it is either
                        // NULL or the text 'NULL'. The text 'NULL' passes the guard and is stored
                        // as it is.
                        if (reader["DescricaoDataReferencia"] != DBNull.Value && reader["DescricaoDataReferencia"].ToString() != string.Empty)
                            documento.DescricaoDataReferencia = reader["DescricaoDataReferencia"].ToString();

                        // Follows the same preference, species then type then category, and 'NNN'
                        // falls back to the species format; the chosen TIPO_FORT_DATA is parsed as
                        // int. For example, a category and species that have a description and a
                        // type that has none give 'SNS', so the species format is used.
                        if (reader["TipoFormatoDataReferencia"] != DBNull.Value && reader["TipoFormatoDataReferencia"].ToString() != string.Empty)
                            documento.TipoFormatoDataReferencia = int.Parse(reader["TipoFormatoDataReferencia"].ToString());

                        // Only the first character is kept, and the guard has already excluded the
                        // empty string, so index 0 exists. FlagMultiplasApresentacoes, by
                        // contrast, stays a full string.
                        if (reader["FlagAssunto"] != DBNull.Value && reader["FlagAssunto"].ToString() != string.Empty)
                            documento.FlagAssunto = reader["FlagAssunto"].ToString()[0];

                        if (reader["FlagPublicacao"] != DBNull.Value && reader["FlagPublicacao"].ToString() != string.Empty)
                            documento.FlagPublicacao = reader["FlagPublicacao"].ToString()[0];

                        if (reader["FlagMultiplasApresentacoes"] != DBNull.Value && reader["FlagMultiplasApresentacoes"].ToString() != string.Empty)
                            documento.FlagMultiplasApresentacoes = reader["FlagMultiplasApresentacoes"].ToString();

                        // The names cross here: the column aliased ImagemArquivoOriginal,
                        // TIP.CNTD_ARQ, fills ImagemArquivoPdf, and the next statement fills
                        // ImagemArquivoOriginal from DOCM.IMAG_OBJT_ARQ_ORIG. The cast needs the
                        // column to come back as byte[]. A byte array's ToString is its type name
                        // and is never empty, so only the DBNull check can skip these two.
                        if (reader["ImagemArquivoOriginal"] != DBNull.Value && reader["ImagemArquivoOriginal"].ToString() != string.Empty)
                            documento.ImagemArquivoPdf = (byte[])reader["ImagemArquivoOriginal"];

                        if (reader["ImagemArquivoPdf"] != DBNull.Value && reader["ImagemArquivoPdf"].ToString() != string.Empty)
                            documento.ImagemArquivoOriginal = (byte[])reader["ImagemArquivoPdf"];

                        // The category, type and species validity dates below are parsed through
                        // the current culture without the exact-format second step, so they are
                        // not truncated the way the reference and competence dates are.
                        if (reader["DataFimVigenciaCategoria"] != DBNull.Value && reader["DataFimVigenciaCategoria"].ToString() != string.Empty)
                            documento.DataFimVigenciaCategoria = DateTime.Parse(reader["DataFimVigenciaCategoria"].ToString());

                        if (reader["DataInicioVigenciaCategoria"] != DBNull.Value && reader["DataInicioVigenciaCategoria"].ToString() != string.Empty)
                            documento.DataInicioVigenciaCategoria = DateTime.Parse(reader["DataInicioVigenciaCategoria"].ToString());

                        if (reader["DescricaoDataCategoria"] != DBNull.Value && reader["DescricaoDataCategoria"].ToString() != string.Empty)
                            documento.DescricaoDataCategoria = reader["DescricaoDataCategoria"].ToString();

                        if (reader["IndicadorDataRelacionadaCategoria"] != DBNull.Value && reader["IndicadorDataRelacionadaCategoria"].ToString() != string.Empty)
                            documento.IndicadorDataRelacionadaCategoria = char.Parse(reader["IndicadorDataRelacionadaCategoria"].ToString());

                        if (reader["SituacaoCategoria"] != DBNull.Value && reader["SituacaoCategoria"].ToString() != string.Empty)
                            documento.SituacaoCategoria = char.Parse(reader["SituacaoCategoria"].ToString());

                        if (reader["TipoFormatoDataCategoria"] != DBNull.Value && reader["TipoFormatoDataCategoria"].ToString() != string.Empty)
                            documento.TipoFormatoDataCategoria = int.Parse(reader["TipoFormatoDataCategoria"].ToString());

                        if (reader["ExtensaoArquivo"] != DBNull.Value && reader["ExtensaoArquivo"].ToString() != string.Empty)
                            documento.ExtensaoArquivo = reader["ExtensaoArquivo"].ToString();

                        if (reader["DataFimVigenciaTipo"] != DBNull.Value && reader["DataFimVigenciaTipo"].ToString() != string.Empty)
                            documento.DataFimVigenciaTipo = DateTime.Parse(reader["DataFimVigenciaTipo"].ToString());

                        if (reader["DataInicioVigenciaTipo"] != DBNull.Value && reader["DataInicioVigenciaTipo"].ToString() != string.Empty)
                            documento.DataInicioVigenciaTipo = DateTime.Parse(reader["DataInicioVigenciaTipo"].ToString());

                        if (reader["DescricaoDataTipo"] != DBNull.Value && reader["DescricaoDataTipo"].ToString() != string.Empty)
                            documento.DescricaoDataTipo = reader["DescricaoDataTipo"].ToString();

                        if (reader["IndicadorDataRElacionadaTipo"] != DBNull.Value && reader["IndicadorDataRElacionadaTipo"].ToString() != string.Empty)
                            documento.IndicadorDataRElacionadaTipo = char.Parse(reader["IndicadorDataRElacionadaTipo"].ToString());

                        if (reader["SituacaoTipo"] != DBNull.Value && reader["SituacaoTipo"].ToString() != string.Empty)
                            documento.SituacaoTipo = char.Parse(reader["SituacaoTipo"].ToString());

                        if (reader["TipoFormatoDataTipo"] != DBNull.Value && reader["TipoFormatoDataTipo"].ToString() != string.Empty)
                            documento.TipoFormatoDataTipo = int.Parse(reader["TipoFormatoDataTipo"].ToString());

                        if (reader["DataFimVigenciaEspecie"] != DBNull.Value && reader["DataFimVigenciaEspecie"].ToString() != string.Empty)
                            documento.DateTimeDataFimVigenciaEspecie = DateTime.Parse(reader["DataFimVigenciaEspecie"].ToString());

                        if (reader["DataInicioVigenciaEspecie"] != DBNull.Value && reader["DataInicioVigenciaEspecie"].ToString() != string.Empty)
                            documento.DateTimeDataInicioVigenciaEspecie = DateTime.Parse(reader["DataInicioVigenciaEspecie"].ToString());

                        if (reader["DescricaoDataEspecie"] != DBNull.Value && reader["DescricaoDataEspecie"].ToString() != string.Empty)
                            documento.DescricaoDataEspecie = reader["DescricaoDataEspecie"].ToString();

                        if (reader["IndicadorDataRelacionadaEspecie"] != DBNull.Value && reader["IndicadorDataRelacionadaEspecie"].ToString() != string.Empty)
                            documento.IndicadorDataRelacionadaEspecie = char.Parse(reader["IndicadorDataRelacionadaEspecie"].ToString());

                        if (reader["SituacaoEspecie"] != DBNull.Value && reader["SituacaoEspecie"].ToString() != string.Empty)
                            documento.SituacaoEspecie = char.Parse(reader["SituacaoEspecie"].ToString());

                        if (reader["TipoFormatoDataEspecie"] != DBNull.Value && reader["TipoFormatoDataEspecie"].ToString() != string.Empty)
                            documento.TipoFormatoDataEspecie = int.Parse(reader["TipoFormatoDataEspecie"].ToString());

                        // The description PERI.DESC_PERI, from the same PERI row as the
                        // ValorPeriodicidade read earlier.
                        if (reader["PeriodicidadeEntrega"] != DBNull.Value && reader["PeriodicidadeEntrega"].ToString() != string.Empty)
                            documento.PeriodicidadeEntrega = reader["PeriodicidadeEntrega"].ToString();

                        if (reader["NomeArquivoAnexo"] != DBNull.Value && reader["NomeArquivoAnexo"].ToString() != string.Empty)
                            documento.NomeArquivoAnexo = reader["NomeArquivoAnexo"].ToString();

                        // The cast assumes CompanhiaAberta already holds a RegistroNorrovio instance. A
                        // null value or another type throws, and int.Parse overflows for register
                        // numbers above 2147483647.
                        if (reader["NumeroSequencialRegistroNorrovio"] != DBNull.Value && reader["NumeroSequencialRegistroNorrovio"].ToString() != string.Empty)
                            ((RegistroNorrovio)documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString());

                        // The contact fields from here on come from TIP, the stored-file row, and
                        // are kept as text.
                        if (reader["DDDResponsavel"] != DBNull.Value && reader["DDDResponsavel"].ToString() != string.Empty)
                            documento.NumeroDDDTelResp = reader["DDDResponsavel"].ToString();

                        if (reader["TelefoneResponsavel"] != DBNull.Value && reader["TelefoneResponsavel"].ToString() != string.Empty)
                            documento.NumeroTelefoneResp = reader["TelefoneResponsavel"].ToString();

                        if (reader["EmailResponsavel"] != DBNull.Value && reader["EmailResponsavel"].ToString() != string.Empty)
                            documento.EmailResponvael = reader["EmailResponsavel"].ToString();

                        // Overwrites NomeLoginResponsavelEntrega, already filled from
                        // DOCM.NOME_LOGN_RESP_ENTR, whenever TIP.LOGN_EMP is non-empty. When it is
                        // NULL or empty, the DOCM value stays.
                        if (reader["LoginResponsavel"] != DBNull.Value && reader["LoginResponsavel"].ToString() != string.Empty)
                            documento.NomeLoginResponsavelEntrega = reader["LoginResponsavel"].ToString();

                        if (reader["NomeResponsavel"] != DBNull.Value && reader["NomeResponsavel"].ToString() != string.Empty)
                            documento.NomeResponsavel = reader["NomeResponsavel"].ToString();

                        // TIP.COD_RI_ARQ is parsed as long, so it must print as a whole number
                        // within long's range.
                        if (reader["CodigoRiArquivo"] != DBNull.Value && reader["CodigoRiArquivo"].ToString() != string.Empty)
                            documento.CodigoRiArquivo = long.Parse(reader["CodigoRiArquivo"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so callers
                // still see where the failure happened. The finally still runs before the
                // exception leaves the method.
                throw;
            }
            finally
            {
                // Runs after the using block has disposed the reader, whether a row was found, no
                // row was found or an exception was thrown. The connection is therefore released
                // before either the result or the exception reaches the caller.
                FecharConexao();
            }

            // Returns the instance created at the top, filled from the row or left at its
            // defaults.
            return documento;
        }

        #endregion Public Methods
    }
}
