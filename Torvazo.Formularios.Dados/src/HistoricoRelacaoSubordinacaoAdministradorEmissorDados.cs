/*
 * Reads and writes rows of the HFREHIST_RELC_SUBD_ADM_EMSS table as
 * HistoricoRelacaoSubordinacaoAdministradorEmissor objects. Salvar inserts one row and returns the
 * identity value generated for it, the two Excluir overloads delete one relation or every row of a
 * document, Atualizar rewrites a row found by its previous key, and Selecionar, Listar and
 * BuscarQuantidadeRegistros read rows back. Each method drives the inherited Database object in
 * the same order: build the SQL text, call CreateSqlStringCommand, add the named parameters, then
 * execute. A finally block in every method calls FecharConexao, so _conexao is closed after
 * success or failure, and exceptions reach the caller unchanged. The read methods left-join
 * TFREDET_DOMI to get the subordination description in the configured language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.Common;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Instances can only be built with the matching signature string. All statements go through
    /// the Database inherited from DadosBase, and disposal runs through the Dispose override at the
    /// end of the class.
    /// </summary>
    public class HistoricoRelacaoSubordinacaoAdministradorEmissorDados : DadosBase
    {
        /// <summary>
        /// Compared with the constructor's assinatura argument, and construction fails unless the
        /// two strings are exactly equal.
        /// </summary>
        private const string ASSINATURA = "4056CFD9-DF25-49a4-94F0-364368E95B77";
        /// <summary>
        /// The connection that FecharConexao closes. A null value means there is nothing to close.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose so that the connection is only closed while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor receives database and assinatura before this body runs, so the
        /// check below happens after the base object is set up. A mismatch throws, and the caller
        /// gets no instance.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // String's != operator compares ordinally and is case-sensitive, so a value that
            // differs from ASSINATURA only in letter case is rejected.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception rather than a specific type, so callers can only tell this
                // failure apart by its message.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region [DMLs]

        /// <summary>
        /// Inserts one history row from the entity and returns the identity value the database
        /// generated. NUM_IDT_RELC_SUBD is not in the column list, so its value comes from the
        /// database and is read back with a second command.
        /// </summary>
        public int Salvar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor)
        {
            // This 0 is never returned. On success it is replaced by the parsed identity, and on
            // any failure the exception propagates before the return statement.
            int numeroIdentificacaoRelacaoSubordinacao = 0;

            // The null check runs before the try, so a null argument throws without FecharConexao
            // being called.
            if (historicoRelacaoSubordinacaoAdministradorEmissor == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                // The nine columns and nine placeholders are listed in the same order. Each
                // placeholder is bound by name below, so the names in the text and in the
                // AddInParameter calls must stay identical.
                sql.Append(" INSERT INTO HFREHIST_RELC_SUBD_ADM_EMSS ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NUM_EXSO, ");
                sql.Append(" COD_IDT_ADM_CAD_PESS, ");
                sql.Append(" DESC_CARG_FCAO_ADM, ");
                sql.Append(" COD_PESS_SUBD_CAD_PESS, ");
                sql.Append(" COD_SUBD, ");
                sql.Append(" DESC_CARG_FCAO_PESS_SUBD, ");
                sql.Append(" DESC_OBS, ");
                sql.Append(" COD_RELC ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @NumeroExercicioSocial, ");
                sql.Append(" @CodigoIdentificacaoAdministradorCadastroPessoa, ");
                sql.Append(" @DescricaoCargoFuncaoAdministrador, ");
                sql.Append(" @CodigoPessoaSubordinadaAdministradorCadastroPessoa, ");
                sql.Append(" @CodigoSubordinacao, ");
                sql.Append(" @DescricaoCargoFuncaoPessoaSubordinada, ");
                sql.Append(" @DescricaoObservacao, ");
                sql.Append(" @CodigoTipoRelacao ");
                sql.Append(" ) ");

                // The command is created first and the parameters are added after it, the same
                // sequence every method in this class follows.
                Database.CreateSqlStringCommand(sql.ToString());
                // The document, exercise and both people come from nested objects of the entity:
                // Documento.NumeroSequencialDocumento, ExercicioSocial.NumeroExercicioSocial, and
                // NumeroPessoa of each cadastro object.
                Database.AddInParameter("@NumeroSequencialDocumento", historicoRelacaoSubordinacaoAdministradorEmissor.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocial", historicoRelacaoSubordinacaoAdministradorEmissor.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@CodigoIdentificacaoAdministradorCadastroPessoa", historicoRelacaoSubordinacaoAdministradorEmissor.AdministradorCadastroPessoa.NumeroPessoa);
                Database.AddInParameter("@DescricaoCargoFuncaoAdministrador", historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoAdministrador);
                Database.AddInParameter("@CodigoPessoaSubordinadaAdministradorCadastroPessoa", historicoRelacaoSubordinacaoAdministradorEmissor.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa);
                Database.AddInParameter("@CodigoSubordinacao", historicoRelacaoSubordinacaoAdministradorEmissor.CodigoSubordinacao);
                Database.AddInParameter("@DescricaoCargoFuncaoPessoaSubordinada", historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoPessoaSubordinada);
                Database.AddInParameter("@DescricaoObservacao", historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoObservacao);
                Database.AddInParameter("@CodigoTipoRelacao", historicoRelacaoSubordinacaoAdministradorEmissor.CodigoTipoRelacao);

                // Runs the insert before the identity is requested, because @@Identity only
                // reflects values that have already been generated.
                Database.ExecuteNonQuery();

                // @@Identity is SQL Server's last identity value generated in the session. It is
                // read as a separate command right after the insert, and the connection is closed
                // only after both commands have run.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted to text and parsed as int. For example, a generated
                // identity of 42 makes Salvar return 42.
                numeroIdentificacaoRelacaoSubordinacao = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs whether the insert and the identity read succeed or throw.
                FecharConexao();
            }

            return numeroIdentificacaoRelacaoSubordinacao;
        }

        /// <summary>
        /// Deletes the row whose document number and NumeroIdentificacaoRelacaoSubordinacao both
        /// match the entity, so other relations of the same document stay. The affected-row count
        /// is not checked, so a key that matches nothing passes silently.
        /// </summary>
        public void Excluir(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor)
        {
            if (historicoRelacaoSubordinacaoAdministradorEmissor == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM HFREHIST_RELC_SUBD_ADM_EMSS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // The key here is document number plus relation number only. NUM_EXSO is not
                // compared, unlike the WHERE clause in Atualizar.
                sql.Append(" AND NUM_IDT_RELC_SUBD = @NumeroIdentificacaoRelacaoSubordinacao ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", historicoRelacaoSubordinacaoAdministradorEmissor.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoRelacaoSubordinacao", historicoRelacaoSubordinacaoAdministradorEmissor.NumeroIdentificacaoRelacaoSubordinacao);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Removes every history row of the given document, whatever its relation number. For
        /// example, a document with three relations loses all three. The argument is a long value,
        /// so there is no null check.
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM HFREHIST_RELC_SUBD_ADM_EMSS ");
                // Only the document number filters the rows, which is what makes this a
                // whole-document delete.
                sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento "); 

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }



        /// <summary>
        /// Finds the row by the old object's document number, exercise number and relation number,
        /// then writes the new object's values into it. Both arguments are required. Passing the
        /// same object twice updates the row in place with its own values.
        /// </summary>
        public void Atualizar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor, HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissorAnterior)
        {
            if ((historicoRelacaoSubordinacaoAdministradorEmissor == null) ||
                (historicoRelacaoSubordinacaoAdministradorEmissorAnterior == null))
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE HFREHIST_RELC_SUBD_ADM_EMSS SET ");
                // NUM_SEQ_DOCM and NUM_IDT_RELC_SUBD are not in the SET list, so this method never
                // changes a row's document or relation number. NUM_EXSO can change: with exercise
                // 5 in the old object and 6 in the new one, the row moves from 5 to 6.
                sql.Append(" NUM_EXSO = @NumeroExercicioSocial, ");
                sql.Append(" COD_IDT_ADM_CAD_PESS = @CodigoIdentificacaoAdministradorCadastroPessoa, ");
                sql.Append(" DESC_CARG_FCAO_ADM = @DescricaoCargoFuncaoAdministrador, ");
                sql.Append(" COD_PESS_SUBD_CAD_PESS = @CodigoPessoaSubordinadaAdministradorCadastroPessoa, ");
                sql.Append(" COD_SUBD = @CodigoSubordinacao, ");
                sql.Append(" DESC_CARG_FCAO_PESS_SUBD = @DescricaoCargoFuncaoPessoaSubordinada, ");
                sql.Append(" DESC_OBS = @DescricaoObservacao, ");
                sql.Append(" COD_RELC = @CodigoTipoRelacao ");
                // The WHERE clause uses the *Anterior parameters, so the row is located by the
                // values it held before the edit.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sql.Append(" AND NUM_EXSO = @NumeroExercicioSocialAnterior ");
                sql.Append(" AND NUM_IDT_RELC_SUBD = @NumeroIdentificacaoRelacaoSubordinacaoAnterior ");

                Database.CreateSqlStringCommand(sql.ToString());
                // These eight values are read from the first argument and become the row's new
                // contents.
                Database.AddInParameter("@NumeroExercicioSocial", historicoRelacaoSubordinacaoAdministradorEmissor.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@CodigoIdentificacaoAdministradorCadastroPessoa", historicoRelacaoSubordinacaoAdministradorEmissor.AdministradorCadastroPessoa.NumeroPessoa);
                Database.AddInParameter("@DescricaoCargoFuncaoAdministrador", historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoAdministrador);
                Database.AddInParameter("@CodigoPessoaSubordinadaAdministradorCadastroPessoa", historicoRelacaoSubordinacaoAdministradorEmissor.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa);
                Database.AddInParameter("@CodigoSubordinacao", historicoRelacaoSubordinacaoAdministradorEmissor.CodigoSubordinacao);
                Database.AddInParameter("@DescricaoCargoFuncaoPessoaSubordinada", historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoPessoaSubordinada);
                Database.AddInParameter("@DescricaoObservacao", historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoObservacao);
                Database.AddInParameter("@CodigoTipoRelacao", historicoRelacaoSubordinacaoAdministradorEmissor.CodigoTipoRelacao);
                // The three key values come only from the second argument. A stale or wrong old
                // object makes the update match no row.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", 
                    historicoRelacaoSubordinacaoAdministradorEmissorAnterior.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroExercicioSocialAnterior",
                    historicoRelacaoSubordinacaoAdministradorEmissorAnterior.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@NumeroIdentificacaoRelacaoSubordinacaoAnterior",
                    historicoRelacaoSubordinacaoAdministradorEmissorAnterior.NumeroIdentificacaoRelacaoSubordinacao);

                // If the old key matches no row, nothing changes and no count is checked here.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        #endregion

        #region [DQLs]

        /// <summary>
        /// Loads one relation of a document by its relation number. The subordination description
        /// is taken from domain version numeroVersaoDominio in the configured language. Returns
        /// null when no row matches. If the join yields several rows, only the first one read is
        /// used.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoRelacaoSubordinacao, int numeroVersaoDominio)
        {
            HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" Historico.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" Historico.NUM_EXSO NumeroExercicioSocial, ");
                sql.Append(" Historico.NUM_IDT_RELC_SUBD NumeroIdentificacaoRelacaoSubordinacao, ");
                sql.Append(" Historico.COD_IDT_ADM_CAD_PESS CodigoIdentificacaoAdministradorCadastroPessoa, ");
                sql.Append(" Historico.DESC_CARG_FCAO_ADM DescricaoCargoFuncaoAdministrador, ");
                sql.Append(" Historico.COD_PESS_SUBD_CAD_PESS CodigoPessoaSubordinadaAdministradorCadastroPessoa, ");
                sql.Append(" Historico.COD_SUBD CodigoSubordinacao, ");
                // DESC_OPC_DOMI comes from the joined domain table, not the history table. It is
                // the only selected value that depends on the language and the domain version.
                sql.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoSubordinacao, ");
                sql.Append(" Historico.DESC_CARG_FCAO_PESS_SUBD DescricaoCargoFuncaoPessoaSubordinada, ");
                sql.Append(" Historico.DESC_OBS DescricaoObservacao, ");
                sql.Append(" Historico.COD_RELC CodigoTipoRelacao ");
                sql.Append(" FROM HFREHIST_RELC_SUBD_ADM_EMSS Historico ");
                sql.Append(" LEFT JOIN TFREDET_DOMI DetalheDominio ON ");
                // The subquery maps the language code passed in @CodigoIdioma to TFREIDIO's
                // COD_IDIO. The join also requires COD_SUBD to equal the domain option code
                // COD_OPC_DOMI.
                sql.Append(" Historico.COD_SUBD = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sql.Append(" WHERE Historico.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sql.Append(" Historico.NUM_IDT_RELC_SUBD = @NumeroIdentificacaoRelacaoSubordinacaoAnterior AND ");
                // The IS NULL alternatives keep history rows that found no domain detail. For
                // those rows every DetalheDominio column is NULL, the row still passes, and
                // DescricaoSubordinacao is left unset below.
                sql.Append(" (DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio OR DetalheDominio.COD_TAB_DOMI IS NULL) AND ");
                sql.Append(" (DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio OR DetalheDominio.NUM_VERS_DOMI IS NULL) ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoRelacaoSubordinacaoAnterior", numeroIdentificacaoRelacaoSubordinacao);
                // The domain table code is fixed to TipoDominio.RelacaoSubordinacao, cast to its
                // integer value.
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.RelacaoSubordinacao);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                // Idioma.IdiomaConfigurado selects the language of the description. Selecionar and
                // Listar both read it at call time.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Uses if rather than while, so at most one object is built.
                    if (reader.Read())
                    {
                        historicoRelacaoSubordinacaoAdministradorEmissor = new HistoricoRelacaoSubordinacaoAdministradorEmissor();

                        // Each column is copied only when it is not DBNull. A NULL column leaves
                        // the entity's own default for that property.
                        if (reader["NumeroSequencialDocumento"] != DBNull.Value)
                        {
                            // Numbers go through their text form and int.Parse with
                            // Idioma.Cultura, the same pattern used for every numeric column
                            // below.
                            historicoRelacaoSubordinacaoAdministradorEmissor.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        }
                        if (reader["NumeroExercicioSocial"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.ExercicioSocial.NumeroExercicioSocial = int.Parse(reader["NumeroExercicioSocial"].ToString(), Idioma.Cultura);
                        }
                        if (reader["NumeroIdentificacaoRelacaoSubordinacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.NumeroIdentificacaoRelacaoSubordinacao = int.Parse(reader["NumeroIdentificacaoRelacaoSubordinacao"].ToString(), Idioma.Cultura);
                        }
                        if (reader["CodigoIdentificacaoAdministradorCadastroPessoa"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.AdministradorCadastroPessoa.NumeroPessoa = int.Parse(reader["CodigoIdentificacaoAdministradorCadastroPessoa"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DescricaoCargoFuncaoAdministrador"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoAdministrador = reader["DescricaoCargoFuncaoAdministrador"].ToString();
                        }
                        if (reader["CodigoPessoaSubordinadaAdministradorCadastroPessoa"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa = int.Parse(reader["CodigoPessoaSubordinadaAdministradorCadastroPessoa"].ToString(), Idioma.Cultura);
                        }
                        if (reader["CodigoSubordinacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.CodigoSubordinacao = int.Parse(reader["CodigoSubordinacao"].ToString(), Idioma.Cultura);
                        }
                        // This value is DBNull when the LEFT JOIN found no domain detail, so the
                        // description stays unset in that case.
                        if (reader["DescricaoSubordinacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoSubordinacao = reader["DescricaoSubordinacao"].ToString();
                        }
                        if (reader["DescricaoCargoFuncaoPessoaSubordinada"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoPessoaSubordinada = reader["DescricaoCargoFuncaoPessoaSubordinada"].ToString();
                        }
                        if (reader["DescricaoObservacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoObservacao = reader["DescricaoObservacao"].ToString();
                        }
                        if (reader["CodigoTipoRelacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.CodigoTipoRelacao = int.Parse(reader["CodigoTipoRelacao"].ToString(), Idioma.Cultura);
                        }

                        // Every object loaded here and in Listar is marked with
                        // TipoAcaoRealizada.AlteracaoSemFacta.
                        historicoRelacaoSubordinacaoAdministradorEmissor.TipoAcaoRealizada = TipoAcaoRealizada.AlteracaoSemFacta;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            // Null when reader.Read found no row. Otherwise the single object built above.
            return historicoRelacaoSubordinacaoAdministradorEmissor;
        }

        /// <summary>
        /// Loads every relation of a document, one object per row read. It uses the same columns,
        /// join and domain filters as Selecionar, without the relation-number condition.
        /// </summary>
        public IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> Listar(long numeroSequencialDocumento, int numeroVersaoDominio)
        {
            // Neither initial null is returned. The list is always created once the reader opens,
            // and any failure rethrows.
            IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> listaHistoricoRelacaoSubordinacaoAdministradorEmissor = null;
            HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" Historico.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" Historico.NUM_EXSO NumeroExercicioSocial, ");
                sql.Append(" Historico.NUM_IDT_RELC_SUBD NumeroIdentificacaoRelacaoSubordinacao, ");
                sql.Append(" Historico.COD_IDT_ADM_CAD_PESS CodigoIdentificacaoAdministradorCadastroPessoa, ");
                sql.Append(" Historico.DESC_CARG_FCAO_ADM DescricaoCargoFuncaoAdministrador, ");
                sql.Append(" Historico.COD_PESS_SUBD_CAD_PESS CodigoPessoaSubordinadaAdministradorCadastroPessoa, ");
                sql.Append(" Historico.COD_SUBD CodigoSubordinacao, ");
                sql.Append(" DetalheDominio.DESC_OPC_DOMI DescricaoSubordinacao, ");
                sql.Append(" Historico.DESC_CARG_FCAO_PESS_SUBD DescricaoCargoFuncaoPessoaSubordinada, ");
                sql.Append(" Historico.DESC_OBS DescricaoObservacao, ");
                sql.Append(" Historico.COD_RELC CodigoTipoRelacao ");
                sql.Append(" FROM HFREHIST_RELC_SUBD_ADM_EMSS Historico ");
                sql.Append(" LEFT JOIN TFREDET_DOMI DetalheDominio ON ");
                sql.Append(" Historico.COD_SUBD = DetalheDominio.COD_OPC_DOMI AND DetalheDominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sql.Append(" WHERE Historico.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                sql.Append(" (DetalheDominio.COD_TAB_DOMI = @CodigoTabelaDominio OR DetalheDominio.COD_TAB_DOMI IS NULL) AND ");
                sql.Append(" (DetalheDominio.NUM_VERS_DOMI = @NumeroVersaoDominio OR DetalheDominio.NUM_VERS_DOMI IS NULL) ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTabelaDominio", (int)TipoDominio.RelacaoSubordinacao);
                Database.AddInParameter("@NumeroVersaoDominio", numeroVersaoDominio);
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created before the first Read, so a document with no rows
                    // returns an empty list, not null.
                    listaHistoricoRelacaoSubordinacaoAdministradorEmissor = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();

                    // A new object is created for each row, so list entries never share state.
                    while (reader.Read())
                    {
                        historicoRelacaoSubordinacaoAdministradorEmissor = new HistoricoRelacaoSubordinacaoAdministradorEmissor();

                        if (reader["NumeroSequencialDocumento"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        }
                        if (reader["NumeroExercicioSocial"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.ExercicioSocial.NumeroExercicioSocial = int.Parse(reader["NumeroExercicioSocial"].ToString(), Idioma.Cultura);
                        }
                        if (reader["NumeroIdentificacaoRelacaoSubordinacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.NumeroIdentificacaoRelacaoSubordinacao = int.Parse(reader["NumeroIdentificacaoRelacaoSubordinacao"].ToString(), Idioma.Cultura);
                        }
                        if (reader["CodigoIdentificacaoAdministradorCadastroPessoa"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.AdministradorCadastroPessoa.NumeroPessoa = int.Parse(reader["CodigoIdentificacaoAdministradorCadastroPessoa"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DescricaoCargoFuncaoAdministrador"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoAdministrador = reader["DescricaoCargoFuncaoAdministrador"].ToString();
                        }
                        if (reader["CodigoPessoaSubordinadaAdministradorCadastroPessoa"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa = int.Parse(reader["CodigoPessoaSubordinadaAdministradorCadastroPessoa"].ToString(), Idioma.Cultura);
                        }
                        if (reader["CodigoSubordinacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.CodigoSubordinacao = int.Parse(reader["CodigoSubordinacao"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DescricaoSubordinacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoSubordinacao = reader["DescricaoSubordinacao"].ToString();
                        }
                        if (reader["DescricaoCargoFuncaoPessoaSubordinada"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoCargoFuncaoPessoaSubordinada = reader["DescricaoCargoFuncaoPessoaSubordinada"].ToString();
                        }
                        if (reader["DescricaoObservacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.DescricaoObservacao = reader["DescricaoObservacao"].ToString();
                        }
                        if (reader["CodigoTipoRelacao"] != DBNull.Value)
                        {
                            historicoRelacaoSubordinacaoAdministradorEmissor.CodigoTipoRelacao = int.Parse(reader["CodigoTipoRelacao"].ToString(), Idioma.Cultura);
                        }

                        // Same marking as in Selecionar, applied to each row.
                        historicoRelacaoSubordinacaoAdministradorEmissor.TipoAcaoRealizada = TipoAcaoRealizada.AlteracaoSemFacta;
                        // There is no ORDER BY in the query, so the list keeps whatever row order
                        // the database returns.
                        listaHistoricoRelacaoSubordinacaoAdministradorEmissor.Add(historicoRelacaoSubordinacaoAdministradorEmissor);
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

            return listaHistoricoRelacaoSubordinacaoAdministradorEmissor;
        }

        /// <summary>
        /// Counts the history rows of a document. COUNT(*) yields 0 when there are none. The -1
        /// start value is never returned, because any failure rethrows.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidadeRegistros = -1;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM HFREHIST_RELC_SUBD_ADM_EMSS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The scalar goes through its text and long.Parse. For example, a document with
                // three rows returns 3.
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

        #region [Conexão]

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false. The finally
        /// block passes disposing on to base.Dispose even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        FecharConexao();
                    }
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
        /// Closes _conexao when it exists and is in any state other than Closed. A null field or an
        /// already closed connection is left as it is, so the repeated calls from every method's
        /// finally block and from Dispose do nothing more.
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

        #endregion
    }
}
