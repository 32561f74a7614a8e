/*
 * Reads and writes the rows of HFREHIST_JORN_PUBL, each of which ties a document (NUM_SEQ_DOCM) to
 * a newspaper publication with an exercise number, a publication type, a date, a newspaper code
 * and a state code. Each query method follows the same sequence on the inherited Database object:
 * it builds SQL text in a StringBuilder, creates the command, adds named parameters and executes,
 * then calls FecharConexao whether the call succeeded or failed. The writes copy values out of a
 * JornaisPublicacoes entity's nested Jornal, Estado, Documento, DatasExerciciosSociais and
 * TipoPublicacao objects, and the reads build new entities and fill those same nested objects.
 * Listar also resolves display names, taking each one from a domain table or an auxiliary table
 * according to two indicator columns on the row.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using System.Data.Common;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for HFREHIST_JORN_PUBL built on DadosBase, which supplies the Database
    /// object used by every query and the Dispose(bool) method overridden below.
    /// </summary>
    public class JornaisPublicacoesDados : DadosBase
    {
        /// <summary>
        /// Expected value of the constructor's assinatura argument. The instance can be built only
        /// when the argument matches it exactly.
        /// </summary>
        const string ASSINATURA = "B3797F6D-CFF5-4f06-ABE4-049D0FD53C9A";
        /// <summary>
        /// Connection that FecharConexao closes, but only when it is non-null and not already
        /// closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose before it closes the connection.
        /// </summary>
        private bool _isDisposed = false;

        #region Constructor & Destructor
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="database">Instância de database que será utilizado pelo manager.</param>
        /// <param name="assinatura">Assinatura do manager em uso.</param>
        public JornaisPublicacoesDados(Database database, string assinatura) : base(database, assinatura)
        {
            // String inequality here is ordinal and case-sensitive, so a signature that differs
            // only in letter case is rejected. The base constructor has already run by the time
            // this check throws.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Comandos

        /// <summary>
        /// Inserts one row built from the entity. NUM_SEQ_JORN_PUBL is not in the column list, so
        /// this method supplies no value for the column that Atualizar, Excluir and Selecionar use
        /// to identify a row. If any nested object read below is null, the exception is raised
        /// before the command runs, and the catch still closes the connection.
        /// </summary>
        public void Salvar(JornaisPublicacoes jornaisPublicacoes)
        {
            try
            {      
                StringBuilder   sql = new StringBuilder();                

                sql.AppendLine(" INSERT INTO  ");
                sql.AppendLine(" HFREHIST_JORN_PUBL  ");
                sql.AppendLine(" (NUM_EXSO, ");                
                sql.AppendLine(" COD_TIPO_PUBL, ");
                sql.AppendLine(" DATA_PUBL, ");
                sql.AppendLine(" COD_JORN, ");
                sql.AppendLine(" IND_UTIL_TAB_OUTR_JORN, ");
                sql.AppendLine(" IND_UTIL_TAB_OUTR_UF, ");
                sql.AppendLine(" COD_UF, ");
                sql.AppendLine(" NUM_SEQ_DOCM) ");
                sql.AppendLine(" VALUES  ");
                sql.AppendLine(" (@numeroExercicioSocial, ");                
                sql.AppendLine(" @codigoTipoPublicacao, ");
                sql.AppendLine(" @dataPublicacao, ");
                sql.AppendLine(" @codigoJornal, ");
                sql.AppendLine(" @IndicadorUtilizacaoOutroJornal, ");
                sql.AppendLine(" @IndicadorUtilizacaoOutroUF, ");
                sql.AppendLine(" @codigoUF, ");
                sql.AppendLine(" @numeroSequencialDocumento) ");

                // AddInParameter takes no command argument, so the parameters attach to the
                // command created here. Creating the command must come before them, and executing
                // must come after.
                Database.CreateSqlStringCommand(sql.ToString()); 

                // DateTime.MinValue stands for "no date" and is stored as NULL. For example, a
                // DataPublicacao equal to DateTime.MinValue writes NULL into DATA_PUBL, and
                // Selecionar and Listar then skip assigning the property when they read that NULL
                // back.
                if (jornaisPublicacoes.DataPublicacao != DateTime.MinValue)
                {
                    Database.AddInParameter("@dataPublicacao", jornaisPublicacoes.DataPublicacao);
                }
                else
                {
                    Database.AddInParameter("@dataPublicacao", DBNull.Value);
                }
                Database.AddInParameter("@numeroExercicioSocial", jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@codigoTipoPublicacao", jornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@numeroSequencialDocumento", jornaisPublicacoes.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@codigoJornal", jornaisPublicacoes.Jornal.CodigoJornal);
                // In Listar, these two indicators decide whether the newspaper name and the state
                // name come from the domain tables (0) or from AFREOUTR_JORN and AFREOUTR_UF (1).
                Database.AddInParameter("@IndicadorUtilizacaoOutroJornal", jornaisPublicacoes.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                Database.AddInParameter("@IndicadorUtilizacaoOutroUF", jornaisPublicacoes.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@codigoUF", jornaisPublicacoes.Jornal.Estado.CodigoEstado);
                
                Database.ExecuteNonQuery();

                FecharConexao();
            }
            catch (Exception)
            {
                FecharConexao();
                // throw; rethrows the same exception, keeping its original stack trace, after the
                // connection has been closed.
                throw;
            }
        }

        /// <summary>
        /// Updates the row identified by document number and NUM_SEQ_JORN_PUBL, overwriting the
        /// other columns, including NUM_EXSO and COD_TIPO_PUBL. The row number comes from
        /// Jornal.NumeroSequencialJornal, so the entity must carry the stored row number, as the
        /// entities built by Selecionar and Listar do. If nothing matches, the statement changes no
        /// row, and the affected-row count from ExecuteNonQuery is discarded.
        /// </summary>
        public void Atualizar(JornaisPublicacoes jornaisPublicacoes)
        {
            try
            {
                StringBuilder   sql = new StringBuilder();

                // The two key columns in the WHERE clause are the only ones not updated.
                sql.AppendLine(" Update  ");
                sql.AppendLine(" HFREHIST_JORN_PUBL  ");
                sql.AppendLine(" set NUM_EXSO = @numeroExercicioSocial, ");                
                sql.AppendLine(" COD_TIPO_PUBL = @codigoTipoPublicacao, ");
                sql.AppendLine(" DATA_PUBL = @dataPublicacao, ");
                sql.AppendLine(" COD_JORN = @codigoJornal, ");
                sql.AppendLine(" IND_UTIL_TAB_OUTR_JORN = @IndicadorUtilizacaoOutroJornal, ");
                sql.AppendLine(" IND_UTIL_TAB_OUTR_UF = @IndicadorUtilizacaoOutroUF, ");
                sql.AppendLine(" COD_UF = @codigoUF ");                
                sql.AppendLine(" where  ");
                sql.AppendLine(" NUM_SEQ_DOCM = @numeroSequencialDocumento and ");
                sql.AppendLine(" NUM_SEQ_JORN_PUBL = @numeroSequencialJornal ");

                Database.CreateSqlStringCommand(sql.ToString());

                if (jornaisPublicacoes.DataPublicacao != DateTime.MinValue)
                {
                    Database.AddInParameter("@dataPublicacao", jornaisPublicacoes.DataPublicacao);
                }
                else
                {
                    Database.AddInParameter("@dataPublicacao", DBNull.Value);
                }
                Database.AddInParameter("@numeroExercicioSocial", jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@codigoTipoPublicacao", jornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@numeroSequencialDocumento", jornaisPublicacoes.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@codigoJornal", jornaisPublicacoes.Jornal.CodigoJornal);
                Database.AddInParameter("@IndicadorUtilizacaoOutroJornal", jornaisPublicacoes.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                Database.AddInParameter("@IndicadorUtilizacaoOutroUF", jornaisPublicacoes.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@codigoUF", jornaisPublicacoes.Jornal.Estado.CodigoEstado);                
                // This value is used only in the WHERE clause; it is the one parameter that Salvar
                // does not bind.
                Database.AddInParameter("@numeroSequencialJornal", jornaisPublicacoes.Jornal.NumeroSequencialJornal);                
                
                Database.ExecuteNonQuery();

                FecharConexao();
            }
            catch (Exception)
            {
                FecharConexao();
                throw;
            }
        }

        /// <summary>
        /// Deletes a single row matched on four columns. Unlike Atualizar, the match also requires
        /// NUM_EXSO and COD_TIPO_PUBL to equal the entity's values. An entity whose exercise or
        /// type was changed in memory after loading therefore deletes nothing.
        /// </summary>
        public void Excluir(JornaisPublicacoes jornaisPublicacoes)
        {
            try
            {
                StringBuilder   sql = new StringBuilder();

                sql.AppendLine(" DELETE FROM HFREHIST_JORN_PUBL ");
                sql.AppendLine(" WHERE ");
                sql.AppendLine(" NUM_EXSO = @numeroExercicioSocial AND ");
                sql.AppendLine(" NUM_SEQ_JORN_PUBL = @numeroSequencialJornal AND ");
                sql.AppendLine(" COD_TIPO_PUBL = @codigoTipoPublicacao AND ");                
                sql.AppendLine(" NUM_SEQ_DOCM = @numeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@numeroSequencialJornal", jornaisPublicacoes.Jornal.NumeroSequencialJornal);
                Database.AddInParameter("@numeroExercicioSocial", jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@codigoTipoPublicacao", jornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@numeroSequencialDocumento", jornaisPublicacoes.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();

                FecharConexao();
            }
            catch (Exception)
            {
                FecharConexao();
                throw;
            }
        }
        
        /// <summary>
        /// Deletes every row for a document in one statement; a document with no rows simply
        /// affects nothing. This method takes an Int64 document number, while Selecionar and Listar
        /// take int.
        /// </summary>
        public void ExcluirTodos(Int64 numeroSequencialDocumento)
        {
            try
            {
                StringBuilder   sql = new StringBuilder();

                sql.AppendLine(" DELETE FROM HFREHIST_JORN_PUBL ");
                sql.AppendLine("  WHERE ");
                sql.AppendLine("    NUM_SEQ_DOCM = @numeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());                
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

                FecharConexao();
            }
            catch (Exception)
            {
                FecharConexao();
                throw;
            }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Loads one row by its four key columns and returns null when none matches. The loop
        /// replaces the entity on each row read, so if several rows matched, the last one read
        /// would be returned. Unlike Listar, it does not fill the newspaper, state or type names.
        /// The document number is copied from the argument rather than read from the row.
        /// </summary>
        public JornaisPublicacoes Selecionar(int numeroSequencialDocumento, int numeroExercicioSocial, int numeroSequencialJornal, int codigoTipoPublicacao)
        {
            JornaisPublicacoes jornaisPublicacoes = null;
            try
            {
                StringBuilder   sql = new StringBuilder();

                // The columns are aliased because the reader below looks them up by alias.
                // Renaming an alias requires changing the matching reader[...] key.
                sql.Append(" SELECT  ");
                sql.Append(" NUM_EXSO numeroExercicioSocial, ");                
                sql.Append(" NUM_SEQ_JORN_PUBL numeroSequencialJornal, ");
                sql.Append(" COD_TIPO_PUBL codigoTipoPublicacao, ");
                sql.Append(" DATA_PUBL DataPublicacao, ");
                sql.Append(" COD_JORN CodigoJornal, ");
                sql.Append(" IND_UTIL_TAB_OUTR_JORN indicadorUtilizacaoOutroJornal, ");
                sql.Append(" IND_UTIL_TAB_OUTR_UF indicadorUtilizacaoOutroUF, ");
                sql.Append(" COD_UF codigoUF");
                
                sql.Append(" FROM HFREHIST_JORN_PUBL ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @numeroSequencialDocumento ");
                sql.Append(" AND NUM_EXSO = @numeroExercicioSocial ");
                sql.Append(" AND NUM_SEQ_JORN_PUBL = @numeroSequencialJornal ");
                sql.Append(" AND COD_TIPO_PUBL = @codigoTipoPublicacao ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@numeroExercicioSocial", numeroExercicioSocial);
                Database.AddInParameter("@numeroSequencialJornal", numeroSequencialJornal);
                Database.AddInParameter("@codigoTipoPublicacao", codigoTipoPublicacao);                

                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        jornaisPublicacoes = new JornaisPublicacoes();
                                               
                        jornaisPublicacoes.Documento.NumeroSequencialDocumento = Convert.ToInt64(numeroSequencialDocumento);
                        // Each value goes through ToString and then int.Parse with Idioma.Cultura.
                        // A NULL in one of these columns becomes an empty string, and int.Parse
                        // then throws FormatException, which propagates to the caller.
                        jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial = int.Parse(reader["numeroExercicioSocial"].ToString(), Idioma.Cultura);
                        jornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao = int.Parse(reader["codigoTipoPublicacao"].ToString(), Idioma.Cultura);
                        // A NULL DATA_PUBL arrives as DBNull, whose ToString is empty, so the new
                        // entity's date is left untouched. This is the read side of the
                        // MinValue-to-NULL mapping in Salvar and Atualizar.
                        if (!string.IsNullOrEmpty(reader["DataPublicacao"].ToString()))
                        {
                            jornaisPublicacoes.DataPublicacao = Convert.ToDateTime(reader["DataPublicacao"].ToString(), Idioma.Cultura);
                        }
                        jornaisPublicacoes.Jornal.CodigoJornal = int.Parse(reader["CodigoJornal"].ToString(), Idioma.Cultura);
                        jornaisPublicacoes.Jornal.NumeroSequencialJornal = int.Parse(reader["numeroSequencialJornal"].ToString(), Idioma.Cultura);
                        // If the column arrives as a Boolean, its text is "True" or "False", which
                        // bool.Parse accepts. A numeric text such as "0" or "1" would make
                        // bool.Parse throw FormatException.
                        if (reader["indicadorUtilizacaoOutroJornal"] != null)
                        {
                            jornaisPublicacoes.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = bool.Parse(reader["indicadorUtilizacaoOutroJornal"].ToString());
                        }
                        jornaisPublicacoes.Jornal.Estado.CodigoEstado = int.Parse(reader["codigoUF"].ToString(), Idioma.Cultura);
                        if (reader["indicadorUtilizacaoOutroUF"] != null)
                        {
                            jornaisPublicacoes.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["indicadorUtilizacaoOutroUF"].ToString());
                        }
                        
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

            // Still null here only when the query returned no rows.
            return jornaisPublicacoes;
        }
                
        /// <summary>
        /// Returns every row of a document with display names resolved, or an empty list when there
        /// are none. The SQL has four UNION ALL branches, one for each combination of
        /// IND_UTIL_TAB_OUTR_JORN and IND_UTIL_TAB_OUTR_UF. A flag of 0 takes the name from the
        /// language-specific domain detail, and a flag of 1 takes it from the auxiliary table. For
        /// example, a row with jornal flag 1 and UF flag 0 comes only from the second branch. Rows
        /// with other flag values, or whose codes find no name, are dropped by the inner joins.
        /// </summary>
        public List<JornaisPublicacoes> Listar(int _numeroSequencialDocumento, Int16 numeroVersaoDominio)
        {
            JornaisPublicacoes jornaisPublicacoes = null;
            List<JornaisPublicacoes> listaJornaisPublicacoes = new List<JornaisPublicacoes>();

            try
            {
                StringBuilder   sql = new StringBuilder();

                #region SQL
                // All four SELECT lists must keep the same column count and order for UNION ALL.
                // The result's column names come from this first branch, and both the reader and
                // ORDER BY rely on them.
                sql.Append(" SELECT    ");                   
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_EXSO numeroExercicioSocial,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM AS NumeroSequencialDocumento,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_JORN_PUBL numeroSequencialJornal,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_TIPO_PUBL codigoTipoPublicacao,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.DATA_PUBL DataPublicacao,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN CodigoJornal,   ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF codigoUF,  ");
                    sql.Append(" DetalheDominio.DESC_OPC_DOMI AS NomeJornal,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilTabAuxJornal,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF AS IndicadorUtilTabAuxUf , ");
                    sql.Append(" estadoDetalheDominio.DESC_OPC_DOMI as NomeUf, ");
                    sql.Append(" estadoDetalheDominio.SIGL_OPC_DOMI as SiglaUf,  ");
                    sql.Append(" tipoPublicacaoDetalheDominio.DESC_OPC_DOMI as TipoPublicacao");
                sql.Append(" FROM HFREHIST_JORN_PUBL  ");
                    // COD_JORN is matched against the domain options. The WHERE clause pins the
                    // domain table and version, and the detail join picks the description in the
                    // configured language through the TFREIDIO lookup.
                    sql.Append(" INNER JOIN TFREDOMI Dominio ON  ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN = Dominio.COD_OPC_DOMI  ");
                    sql.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON  ");
                    sql.Append(" Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI AND  ");
                    sql.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI AND  ");
                    sql.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)  ");                    
                    sql.Append(" inner join TFREDOMI estadodominio on ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF = estadodominio.COD_OPC_DOMI ");
                    sql.Append(" inner join TFREDET_DOMI estadoDetalheDominio on ");
                    sql.Append(" estadodominio.COD_TAB_DOMI = estadoDetalheDominio.COD_TAB_DOMI AND  ");
                    sql.Append(" estadodominio.NUM_VERS_DOMI = estadoDetalheDominio.NUM_VERS_DOMI AND  ");
                    sql.Append(" estadodominio.COD_OPC_DOMI = estadoDetalheDominio.COD_OPC_DOMI AND estadoDetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)  ");
                    // This join has no condition on HFREHIST_JORN_PUBL; it only requires the
                    // publication-type domain table to exist. The next join matches COD_TIPO_PUBL
                    // by table, option and language to get the type description.
                    sql.AppendLine(" INNER JOIN TFRETAB_DOMI tipoPublicacaoDominio ON tipoPublicacaoDominio.COD_TAB_DOMI	= @DominioTipoPublicacao ");
                    sql.AppendLine(" INNER JOIN TFREDET_DOMI tipoPublicacaoDetalheDominio ON tipoPublicacaoDetalheDominio.COD_TAB_DOMI	= tipoPublicacaoDominio.COD_TAB_DOMI AND tipoPublicacaoDetalheDominio.COD_OPC_DOMI	= HFREHIST_JORN_PUBL.COD_TIPO_PUBL AND tipoPublicacaoDetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                // Both domain lookups are restricted to numeroVersaoDominio, so a code missing
                // from that version drops the row.
                sql.Append(" WHERE  ");
                    sql.Append(" Dominio.COD_TAB_DOMI = @codTabelaDominio AND  ");
                    sql.Append(" estadodominio.COD_TAB_DOMI = @codTabelaDominioUF and	 ");
                    sql.Append(" Dominio.NUM_VERS_DOMI = @numVersaoDominio AND  ");
                    sql.Append(" estadodominio.NUM_VERS_DOMI = @numVersaoDominioUF AND  ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM = @num_Seq_docm AND  ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN = 0 and ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF = 0 ");
                    // UNION ALL keeps every row. The branches cannot return the same row twice
                    // because each one requires a different flag pair.
                    sql.Append(" UNION ALL   ");
                sql.Append(" SELECT   ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_EXSO numeroExercicioSocial,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM AS NumeroSequencialDocumento,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_JORN_PUBL AS NumeroSequencialJornal,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_TIPO_PUBL codigoTipoPublicacao,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.DATA_PUBL DataPublicacao,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN AS CodigoJornal,  ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF codigoUF,  ");
                    sql.Append(" AuxiliarJornal.NOME_OUTR_JORN AS NomeJornal,  ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilTabAuxJornal,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF AS IndicadorUtilTabAuxUf, ");
                    sql.Append(" estadoDetalheDominio.DESC_OPC_DOMI as NomeUf, ");
                    sql.Append(" estadoDetalheDominio.SIGL_OPC_DOMI as SiglaUf, ");
                    sql.Append(" tipoPublicacaoDetalheDominio.DESC_OPC_DOMI as TipoPublicacao");
                sql.Append(" FROM  ");                    
                    sql.Append(" HFREHIST_JORN_PUBL  ");
                    // Second branch: the newspaper name comes from AFREOUTR_JORN, matched on
                    // COD_OUTR_JORN, while the state still comes from the UF domain.
                    sql.Append(" INNER JOIN AFREOUTR_JORN AuxiliarJornal ON  ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN = AuxiliarJornal.COD_OUTR_JORN  ");
                    sql.Append(" inner join TFREDOMI estadodominio on ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF = estadodominio.COD_OPC_DOMI ");
                    sql.Append(" inner join TFREDET_DOMI estadoDetalheDominio on ");
                    sql.Append(" estadodominio.COD_TAB_DOMI = estadoDetalheDominio.COD_TAB_DOMI AND  ");
                    sql.Append(" estadodominio.NUM_VERS_DOMI = estadoDetalheDominio.NUM_VERS_DOMI AND  ");
                    sql.Append(" estadodominio.COD_OPC_DOMI = estadoDetalheDominio.COD_OPC_DOMI AND estadoDetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)  ");
                    sql.AppendLine(" INNER JOIN TFRETAB_DOMI tipoPublicacaoDominio ON tipoPublicacaoDominio.COD_TAB_DOMI	= @DominioTipoPublicacao1 ");
                    sql.AppendLine(" INNER JOIN TFREDET_DOMI tipoPublicacaoDetalheDominio ON tipoPublicacaoDetalheDominio.COD_TAB_DOMI	= tipoPublicacaoDominio.COD_TAB_DOMI AND tipoPublicacaoDetalheDominio.COD_OPC_DOMI	= HFREHIST_JORN_PUBL.COD_TIPO_PUBL AND tipoPublicacaoDetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sql.Append(" WHERE  ");
                    // Only the UF domain is filtered by version here, because no newspaper domain
                    // is joined in this branch.
                    sql.Append(" estadodominio.COD_TAB_DOMI = @codTabelaDominioUF1 and ");
                    sql.Append(" estadodominio.NUM_VERS_DOMI = @numVersaoDominioUF1 AND  ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM = @num_Seq_docm1 AND  ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN = 1 and ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF = 0 ");
                sql.Append(" union all ");
                sql.Append(" SELECT    ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_EXSO numeroExercicioSocial,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM AS NumeroSequencialDocumento,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_JORN_PUBL numeroSequencialJornal,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_TIPO_PUBL codigoTipoPublicacao,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.DATA_PUBL DataPublicacao,   ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN CodigoJornal,   ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF codigoUF,  ");
                    sql.Append(" DetalheDominio.DESC_OPC_DOMI AS NomeJornal,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilTabAuxJornal,  ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF AS IndicadorUtilTabAuxUf , ");
                    sql.Append(" estadoauxiliar.NOME_OUTR_UF as NomeUf, ");
                    sql.Append(" estadoauxiliar.SIGL_OUTR_UF as SiglaUf, ");
                    sql.Append(" tipoPublicacaoDetalheDominio.DESC_OPC_DOMI as TipoPublicacao");
                sql.Append(" FROM HFREHIST_JORN_PUBL  ");
                    sql.Append(" INNER JOIN TFREDOMI Dominio ON  ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN = Dominio.COD_OPC_DOMI  ");
                    sql.Append(" INNER JOIN TFREDET_DOMI DetalheDominio ON  ");
                    sql.Append(" Dominio.COD_TAB_DOMI = DetalheDominio.COD_TAB_DOMI AND  ");
                    sql.Append(" Dominio.NUM_VERS_DOMI = DetalheDominio.NUM_VERS_DOMI AND  ");
                    sql.Append(" Dominio.COD_OPC_DOMI = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma)  ");                    
                    // Third branch: the newspaper comes from the domain, while the state name and
                    // abbreviation come from AFREOUTR_UF, matched on COD_OUTR_UF.
                    sql.Append(" inner join AFREOUTR_UF estadoauxiliar on ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF = estadoauxiliar.COD_OUTR_UF ");
                    sql.AppendLine(" INNER JOIN TFRETAB_DOMI tipoPublicacaoDominio ON tipoPublicacaoDominio.COD_TAB_DOMI	= @DominioTipoPublicacao2 ");
                    sql.AppendLine(" INNER JOIN TFREDET_DOMI tipoPublicacaoDetalheDominio ON tipoPublicacaoDetalheDominio.COD_TAB_DOMI	= tipoPublicacaoDominio.COD_TAB_DOMI AND tipoPublicacaoDetalheDominio.COD_OPC_DOMI	= HFREHIST_JORN_PUBL.COD_TIPO_PUBL AND tipoPublicacaoDetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sql.Append(" WHERE ");
                    // Only the newspaper domain is filtered by version in this branch.
                    sql.Append(" Dominio.COD_TAB_DOMI = @codTabelaDominio1 AND 	 ");
                    sql.Append(" Dominio.NUM_VERS_DOMI = @numVersaoDominio1 AND ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM = @num_Seq_docm2 AND ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN = 0 and ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF = 1 ");
                sql.Append(" UNION ALL  ");
                // Fourth branch: both names come from auxiliary tables, so no domain version
                // parameter is needed. Only the publication type still goes through the domain.
                sql.Append(" SELECT  ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_EXSO numeroExercicioSocial, ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_JORN_PUBL AS NumeroSequencialJornal, ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_TIPO_PUBL codigoTipoPublicacao,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.DATA_PUBL DataPublicacao,  ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN AS CodigoJornal, ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF codigoUF, ");
                    sql.Append(" AuxiliarJornal.NOME_OUTR_JORN AS NomeJornal, ");                    
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN AS IndicadorUtilTabAuxJornal, ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF AS IndicadorUtilTabAuxUf,");
                    sql.Append(" estadoauxiliar.NOME_OUTR_UF as NomeUf,");
                    sql.Append(" estadoauxiliar.SIGL_OUTR_UF as SiglaUf,");
                    sql.Append(" tipoPublicacaoDetalheDominio.DESC_OPC_DOMI as TipoPublicacao");
                sql.Append(" FROM ");
                    sql.Append(" HFREHIST_JORN_PUBL ");
                    sql.Append(" INNER JOIN AFREOUTR_JORN AuxiliarJornal ON ");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_JORN = AuxiliarJornal.COD_OUTR_JORN ");                    
                    sql.Append(" inner join AFREOUTR_UF estadoauxiliar on");
                    sql.Append(" HFREHIST_JORN_PUBL.COD_UF = estadoauxiliar.COD_OUTR_UF");
                    sql.AppendLine(" INNER JOIN TFRETAB_DOMI tipoPublicacaoDominio ON tipoPublicacaoDominio.COD_TAB_DOMI	= @DominioTipoPublicacao3 ");
                    sql.AppendLine(" INNER JOIN TFREDET_DOMI tipoPublicacaoDetalheDominio ON tipoPublicacaoDetalheDominio.COD_TAB_DOMI	= tipoPublicacaoDominio.COD_TAB_DOMI AND tipoPublicacaoDetalheDominio.COD_OPC_DOMI	= HFREHIST_JORN_PUBL.COD_TIPO_PUBL AND tipoPublicacaoDetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sql.Append(" WHERE ");
                    sql.Append(" HFREHIST_JORN_PUBL.NUM_SEQ_DOCM = @num_Seq_docm3 AND ");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_JORN = 1 and");
                    sql.Append(" HFREHIST_JORN_PUBL.IND_UTIL_TAB_OUTR_UF = 1");
                // This ORDER BY sorts the combined result of all branches using the aliases of the
                // first SELECT: exercise, type code, newspaper name, state abbreviation, then
                // date.
                sql.Append(" ORDER BY ");
                    sql.Append(" numeroExercicioSocial, ");
                    sql.Append(" codigoTipoPublicacao, ");
                    sql.Append(" NomeJornal, ");
                    sql.Append(" SiglaUf, ");
                    sql.Append(" DataPublicacao ");
                    
                #endregion



                Database.CreateSqlStringCommand(sql.ToString());

                // Each branch uses its own suffixed names for the document, table and version
                // parameters, and each name gets its own call here. @CodigoIdioma appears in every
                // branch but is added once. A new branch or placeholder needs a matching
                // AddInParameter.
                Database.AddInParameter("@num_Seq_docm", _numeroSequencialDocumento);
                Database.AddInParameter("@num_Seq_docm1", _numeroSequencialDocumento);
                Database.AddInParameter("@num_Seq_docm2", _numeroSequencialDocumento);
                Database.AddInParameter("@num_Seq_docm3", _numeroSequencialDocumento);
                Database.AddInParameter("@codTabelaDominio", TipoDominio.JornaisPublicacao);
                // The same numeroVersaoDominio value restricts both the newspaper domain and the
                // UF domain.
                Database.AddInParameter("@numVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@codTabelaDominioUF", TipoDominio.UF);
                Database.AddInParameter("@numVersaoDominioUF", numeroVersaoDominio);
                Database.AddInParameter("@codTabelaDominio1", TipoDominio.JornaisPublicacao);
                Database.AddInParameter("@numVersaoDominio1", numeroVersaoDominio);
                Database.AddInParameter("@codTabelaDominioUF1", TipoDominio.UF);
                Database.AddInParameter("@numVersaoDominioUF1", numeroVersaoDominio);
                Database.AddInParameter("@DominioTipoPublicacao3", TipoDominio.TipoPublicacao);
                Database.AddInParameter("@DominioTipoPublicacao2", TipoDominio.TipoPublicacao);
                Database.AddInParameter("@DominioTipoPublicacao1", TipoDominio.TipoPublicacao);
                Database.AddInParameter("@DominioTipoPublicacao", TipoDominio.TipoPublicacao);
                // Idioma.IdiomaConfigurado is compared with COD_IDIO_SO. The subqueries turn it
                // into the COD_IDIO that the detail tables are keyed on.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        jornaisPublicacoes = new JornaisPublicacoes();
                       
                        // The document number is taken from the argument rather than from the
                        // NumeroSequencialDocumento column; the WHERE clauses make the two equal.
                        jornaisPublicacoes.Documento.NumeroSequencialDocumento = Convert.ToInt64(_numeroSequencialDocumento);
                        jornaisPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial = int.Parse(reader["numeroExercicioSocial"].ToString(), Idioma.Cultura);
                        jornaisPublicacoes.TipoPublicacao.Dominio.CodigoOpcao = int.Parse(reader["codigoTipoPublicacao"].ToString(), Idioma.Cultura);
                        if (!string.IsNullOrEmpty(reader["DataPublicacao"].ToString()))
                        {
                            jornaisPublicacoes.DataPublicacao = Convert.ToDateTime(reader["DataPublicacao"].ToString(), Idioma.Cultura);
                        }
                        jornaisPublicacoes.Jornal.CodigoJornal = int.Parse(reader["CodigoJornal"].ToString(), Idioma.Cultura);
                        jornaisPublicacoes.Jornal.NumeroSequencialJornal = int.Parse(reader["numeroSequencialJornal"].ToString(), Idioma.Cultura);
                        if (reader["IndicadorUtilTabAuxJornal"] != null)
                        {
                            jornaisPublicacoes.Jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = bool.Parse(reader["IndicadorUtilTabAuxJornal"].ToString());
                        }
                        jornaisPublicacoes.Jornal.Estado.CodigoEstado = int.Parse(reader["codigoUF"].ToString(), Idioma.Cultura);
                        if (reader["IndicadorUtilTabAuxUf"] != null)
                        {
                            jornaisPublicacoes.Jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = bool.Parse(reader["IndicadorUtilTabAuxUf"].ToString());
                        }
                        // The name and abbreviation columns are copied as text, so a NULL becomes
                        // an empty string instead of raising an error.
                        jornaisPublicacoes.Jornal.NomeJornal = reader["NomeJornal"].ToString();                        
                        jornaisPublicacoes.Jornal.Estado.NomeEstado = reader["NomeUf"].ToString();                        
                        jornaisPublicacoes.Jornal.Estado.SiglaEstado = reader["SiglaUf"].ToString();                        
                        jornaisPublicacoes.TipoPublicacao.DescricaoOpcaoDominio = reader["TipoPublicacao"].ToString();

                        // A new entity is created for each row, so the list entries are separate
                        // objects.
                        listaJornaisPublicacoes.Add(jornaisPublicacoes);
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

            return listaJornaisPublicacoes;
        }

        /// <summary>
        /// Counts the document's rows with COUNT(*), returning 0 when there are none.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The -1 is never returned: a failure rethrows from the catch, and a successful query
            // overwrites it.
            long quantidadeRegistros = -1;
            try
            {
                StringBuilder   sql = new StringBuilder();

                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM HFREHIST_JORN_PUBL ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // COUNT(*) always yields exactly one row, so ExecuteScalar returns a value, which
                // is converted to text and parsed as a long.
                quantidadeRegistros = long.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();

            }

            return quantidadeRegistros;
        }        
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Closes the connection only when disposing is true. base.Dispose runs in the finally
        /// block, so the base class is released even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing) { this.FecharConexao(); }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Can be called more than once, as the catch blocks and Dispose do: a null or already
        /// closed connection is left alone.
        /// </summary>
        private void FecharConexao()
        {
            // Only the Closed state is excluded, so a connection in any other state is closed.
            if (this._conexao != null && this._conexao.State != ConnectionState.Closed)
            {
                _conexao.Close();
            }
        }
        #endregion Métodos Privados
    }
}
