/*
 * Stores and reads institution records in the TFREINST table, where each row is matched by the
 * combination of NORROVIO code, institution code and registration type. Salvar inserts one row,
 * Atualizar changes the row found through the values of a previous Instituicao, Selecionar loads
 * one row by those three keys, and Listar loads every row. Each method builds its SQL, creates the
 * command on the shared Database, adds parameters to it and then executes it, so these calls must
 * come in that order on one Database. The NORROVIO code and participant type live on the nested
 * RegistroNorrovio, while the institution code and the active-management flag sit on Instituicao
 * itself. FecharConexao runs in each method's finally block and from Dispose.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de acesso a dados para instituições.
    /// </summary>
    public class InstituicaoDados : DadosBase
    {
        #region [CONSTANTES PRIVADAS]
        /// <summary>
        /// Value the assinatura constructor argument must equal; any other string makes
        /// construction throw.
        /// </summary>
        private const string ASSINATURA = "7ECB7784-7C0C-487d-BEB6-5E5F09B7953D";
        #endregion

        #region [CONSTRUTORES PÚBLICOS]
        /// <summary>
        /// Construtor público de InstituicaoDados.
        /// <param name="database">Database.</param>
        /// <param name="assinatura">Assinatura.</param>
        /// </summary>
        public InstituicaoDados(Database database, string assinatura) : base(database, assinatura)
        {
            // Ordinal, case-sensitive check that runs after the base constructor has already
            // completed.
            if (ASSINATURA != assinatura) throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region [OUTROS ATRIBUTOS]
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false; 
        #endregion

        #region [MÉTODOS PÚBLICOS]

        /// <summary>
        /// Método responsável por inserir um objeto na base de dados.
        /// </summary>
        /// <param name="instituicao">Instituição.</param>
        public void Salvar(Instituicao instituicao)
        {
            // Rejects null with a plain Exception before any SQL is built, so nothing is sent to
            // the database.
            if (instituicao == null) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.Append("INSERT INTO");
                scriptSql.Append(" TFREINST");
                // The column list and the VALUES list pair up by position: IND_GERC_ATIV takes the
                // flag, COD_NORROVIO the NORROVIO code, COD_INST the institution code and
                // COD_TIPO_REG_NORROVIO the participant type, so both lists must be reordered
                // together.
                scriptSql.Append(" (IND_GERC_ATIV");
                scriptSql.Append(", COD_NORROVIO");
                scriptSql.Append(", COD_INST");
                scriptSql.Append(", COD_TIPO_REG_NORROVIO)");
                scriptSql.Append(" VALUES");
                scriptSql.Append(" (@IndicadorGerenciamentoAtivo");
                scriptSql.Append(", @CodigoNorrovio");
                scriptSql.Append(", @CodigoInstituicao");
                scriptSql.Append(", @CodigoTipoParticipante)");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@IndicadorGerenciamentoAtivo", instituicao.IndicadorGerenciamentoAtivo);
                // The registration object is read without a null check; a null RegistroNorrovio throws
                // NullReferenceException here, before the insert runs.
                Database.AddInParameter("@CodigoNorrovio", instituicao.RegistroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@CodigoInstituicao", instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoParticipante", instituicao.RegistroNorrovio.CodigoTipoParticipante);
                // Any result of ExecuteNonQuery is discarded, so a failure reaches the caller only
                // as an exception.
                Database.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // Rethrows unchanged with the original stack trace; the finally below still closes
                // the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Método responsável por atualizar informações do objeto na base de dados.
        /// <param name="instituicao">Instituição.</param>
        /// <param name="instituicaoAnterior">Instituição Anterior.</param>
        /// </summary>
        public void Atualizar(Instituicao instituicao, Instituicao instituicaoAnterior)
        {
            // Both objects are required: the new one supplies the SET values and the previous one
            // locates the row.
            if ((instituicao == null) || (instituicaoAnterior == null)) throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.Append("UPDATE");
                scriptSql.Append(" TFREINST");
                scriptSql.Append(" SET");
                // COALESCE keeps the stored value whenever a parameter reaches the database as
                // NULL, so a null field leaves its column unchanged instead of clearing it. For
                // example, if only the new CodigoNorrovio is null, COD_NORROVIO keeps its stored
                // value while the other three columns are updated.
                scriptSql.Append(" IND_GERC_ATIV = COALESCE(@IndicadorGerenciamentoAtivo, IND_GERC_ATIV)");
                scriptSql.Append(", COD_NORROVIO = COALESCE(@CodigoNorrovio, COD_NORROVIO)");
                scriptSql.Append(", COD_INST = COALESCE(@CodigoInstituicao, COD_INST)");
                scriptSql.Append(", COD_TIPO_REG_NORROVIO = COALESCE(@CodigoTipoParticipante, COD_TIPO_REG_NORROVIO)");
                scriptSql.Append(" WHERE");
                // The row is found by the old key of NORROVIO code, institution code and registration
                // type, so the key columns themselves can change in this same statement.
                scriptSql.Append(" COD_NORROVIO = @CodigoNorrovioAnterior");
                scriptSql.Append(" AND COD_INST = @CodigoInstituicaoAnterior");
                scriptSql.Append(" AND COD_TIPO_REG_NORROVIO = @CodigoTipoRegistroNorrovioAnterior");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                // New values bind to the SET placeholders and the Anterior values to the WHERE
                // placeholders; mixing them up would update a different row or none.
                Database.AddInParameter("@IndicadorGerenciamentoAtivo", instituicao.IndicadorGerenciamentoAtivo);
                Database.AddInParameter("@CodigoNorrovio", instituicao.RegistroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@CodigoInstituicao", instituicao.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoParticipante", instituicao.RegistroNorrovio.CodigoTipoParticipante);
                // The previous object's RegistroNorrovio is also read without a null check, so a
                // null one throws before the update runs.
                Database.AddInParameter("@CodigoNorrovioAnterior", instituicaoAnterior.RegistroNorrovio.CodigoNorrovio);
                Database.AddInParameter("@CodigoInstituicaoAnterior", instituicaoAnterior.CodigoInstituicao);
                Database.AddInParameter("@CodigoTipoRegistroNorrovioAnterior", instituicaoAnterior.RegistroNorrovio.CodigoTipoParticipante);
                // The number of affected rows is not checked, so a previous key that matches no
                // row is not reported by this method.
                Database.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Método responsável por selecionar um objeto da base de dados.
        /// <param name="codigoNorrovio">Código NORROVIO.</param>
        /// <param name="codigoInstituicao">Código instituição.</param>
        /// <param name="codigoTipoParticipante">Código tipo participante.</param>
        /// </summary>
        public Instituicao Selecionar(string codigoNorrovio, string codigoInstituicao, string codigoTipoParticipante)
        {
            // Stays null when no row matches all three keys.
            Instituicao instituicao = null;
            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.Append("SELECT");
                scriptSql.Append(" Instituicao.IND_GERC_ATIV IndicadorGerenciamentoAtivo");
                scriptSql.Append(", Instituicao.COD_NORROVIO CodigoNorrovio");
                scriptSql.Append(", Instituicao.COD_INST CodigoInstituicao");
                scriptSql.Append(", Instituicao.COD_TIPO_REG_NORROVIO CodigoTipoParticipante");
                scriptSql.Append(" FROM");
                scriptSql.Append(" TFREINST Instituicao");
                scriptSql.Append(" WHERE");
                scriptSql.Append(" Instituicao.COD_NORROVIO = @CodigoNorrovio");
                scriptSql.Append(" AND");
                scriptSql.Append(" Instituicao.COD_INST = @CodigoInstituicao");
                scriptSql.Append(" AND");
                // All three key columns must match; each value is passed as a string parameter for
                // the database to compare.
                scriptSql.Append(" Instituicao.COD_TIPO_REG_NORROVIO = @CodigoTipoParticipante");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@CodigoNorrovio", codigoNorrovio);
                Database.AddInParameter("@CodigoInstituicao", codigoInstituicao);
                Database.AddInParameter("@CodigoTipoParticipante", codigoTipoParticipante);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first matching row is used.
                    if (reader.Read())
                    {
                        // The constructor is expected to create RegistroNorrovio, since its fields are
                        // set straight away without a null check.
                        instituicao = new Instituicao();                        
                        instituicao.RegistroNorrovio.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        // Codes go through int.Parse with Idioma.Cultura; a NULL becomes an empty
                        // string and throws FormatException, as does non-numeric text, and the
                        // exception passes to the caller.
                        instituicao.RegistroNorrovio.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Idioma.Cultura);
                        instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        // bool.Parse accepts only the text true or false in any letter case, with
                        // surrounding spaces allowed. A column value whose text is 1 or 0, or a
                        // NULL that becomes an empty string, throws FormatException.
                        instituicao.IndicadorGerenciamentoAtivo = bool.Parse(reader["IndicadorGerenciamentoAtivo"].ToString());                        
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return instituicao;
        }

        /// <summary>
        /// Método responsável por listar objetos da base de dados.
        /// </summary>
        public IList<Instituicao> Listar()
        {
            // Created only after ExecuteReader returns; on a normal return it is a list, which is
            // empty when TFREINST has no rows.
            IList<Instituicao> instituicoes = null;
            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.Append("SELECT");
                scriptSql.Append(" Instituicao.IND_GERC_ATIV IndicadorGerenciamentoAtivo");
                scriptSql.Append(", Instituicao.COD_NORROVIO CodigoNorrovio");
                scriptSql.Append(", Instituicao.COD_INST CodigoInstituicao");
                scriptSql.Append(", Instituicao.COD_TIPO_REG_NORROVIO CodigoTipoParticipante");
                scriptSql.Append(" FROM");
                scriptSql.Append(" TFREINST Instituicao");

                Database.CreateSqlStringCommand(scriptSql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    instituicoes = new List<Instituicao>();
                    while (reader.Read())
                    {
                        Instituicao instituicao = new Instituicao();
                        // The row mapping matches Selecionar, so a column change has to be made in
                        // both places.
                        instituicao.RegistroNorrovio.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        instituicao.RegistroNorrovio.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Idioma.Cultura);
                        instituicao.CodigoInstituicao = int.Parse(reader["CodigoInstituicao"].ToString(), Idioma.Cultura);
                        instituicao.IndicadorGerenciamentoAtivo = bool.Parse(reader["IndicadorGerenciamentoAtivo"].ToString());
                        instituicoes.Add(instituicao);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; any rows already mapped are discarded with the list.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return instituicoes;
        }
        #endregion

        #region [MÉTODOS PROTEGIDOS]
        /// <summary>
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finally makes base.Dispose run even if FecharConexao throws, and the catch
            // passes that error on unchanged.
            try
            {
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        // Runs only on an explicit dispose, not on a finalizer path.
                        this.FecharConexao();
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
        #endregion

        #region [MÉTODOS PRIVADOS]
        /// <summary>
        /// Método privado de fechar conexão com a base de dados
        /// </summary>
        private void FecharConexao()
        {
            // Does nothing when no connection is held or it is already closed, so the repeated
            // calls from each method and from Dispose have no further effect.
            if (this._conexao != null)
            {
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }
        #endregion
    }
}
