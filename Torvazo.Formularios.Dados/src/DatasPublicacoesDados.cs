/*
 * Maintains the publication-date history in HFREHIST_PUBL. Each row there ties together a document
 * (NUM_SEQ_DOCM), a fiscal year (NUM_EXSO), a publication type code (COD_TIPO_PUBL) and an
 * optional date. Every method builds SQL text, calls CreateSqlStringCommand on the inherited
 * Database object, attaches parameters and executes, then closes the connection whether or not the
 * statement succeeds. Salvar and Excluir turn an unset date (default(DateTime)) into NULL, so a
 * row saved without a date can later be deleted using the same entity. Listar joins the domain
 * tables to add each type's description in the configured language.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe que trata do relacionamento da tabela de datas de publicações.
    /// </summary>
    public class DatasPublicacoesDados : DadosBase
    {
        #region Constantes
        /// <summary>
        /// Assinatura da classe.
        /// </summary>
        private const string ASSINATURA = "B3797F6D-CFF5-4f06-ABE4-049D0FD53C9A";
        #endregion

        #region Atributos
        /// <summary>
        /// Connection closed by FecharConexao, both after each statement and from Dispose; while it
        /// is null, closing does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Flag that Dispose checks before releasing resources.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public DatasPublicacoesDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Sets the inherited Database property from the argument after the base constructor
            // has run; a signature other than the class constant then throws.
            Database = database;
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método que insere.
        /// </summary>
        /// <param name="datasPublicacoes"></param>
        public void Salvar(DatasPublicacoes datasPublicacoes)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // Always inserts a new row; no existence check is made here, so a repeated key is
                // left for the database to accept or reject.
                sql.AppendLine(" INSERT INTO HFREHIST_PUBL (NUM_EXSO, DATA_PUBL, COD_TIPO_PUBL,NUM_SEQ_DOCM)");
                sql.AppendLine(" VALUES (@NUM_EXSO, @DATA_PUBL, @COD_TIPO_PUBL, @NUM_SEQ_DOCM); ");
                Database.CreateSqlStringCommand(sql.ToString());

                // An unset DataPublicacao is written as NULL in DATA_PUBL, and Excluir applies the
                // same rule so it can find that row later.
                if (datasPublicacoes.DataPublicacao != default(DateTime))
                {
                    Database.AddInParameter("@DATA_PUBL", datasPublicacoes.DataPublicacao);
                }
                else
                {
                    Database.AddInParameter("@DATA_PUBL", DBNull.Value);
                }
                Database.AddInParameter("@NUM_EXSO", datasPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial);
                // The type code comes from TipoPublicacao.Dominio.CodigoOpcao, the same column
                // value that Listar joins to the domain description.
                Database.AddInParameter("@COD_TIPO_PUBL", datasPublicacoes.TipoPublicacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@NUM_SEQ_DOCM", datasPublicacoes.Documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();
                // Closes the connection on success; the catch block also closes it before
                // rethrowing, so it is released on both paths.
                FecharConexao();
            }
            catch (Exception )
            {
                FecharConexao();
                throw;
            }
        }

        /// <summary>
        /// Método que apaga uma data de publicação.
        /// </summary>
        /// <param name="datasPublicacoes"></param>
        public void Excluir(DatasPublicacoes datasPublicacoes)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" DELETE FROM HFREHIST_PUBL ");
                sql.AppendLine(" WHERE ");
                sql.AppendLine(" NUM_EXSO = @NUM_EXSO AND ");
                // When the date is sent as DBNull, "DATA_PUBL = NULL" is never true in SQL, so the
                // NULL case is matched with IS NULL on both sides.
                sql.AppendLine(" (DATA_PUBL = @DATA_PUBL OR (DATA_PUBL IS NULL AND @DATA_PUBL IS NULL)) AND ");
                sql.AppendLine(" COD_TIPO_PUBL = @COD_TIPO_PUBL AND ");
                sql.AppendLine(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                Database.CreateSqlStringCommand(sql.ToString());

                // Uses the same date-to-NULL rule as Salvar, which the IS NULL branch of the WHERE
                // clause depends on: an entity with the default date sends DBNull and matches rows
                // whose DATA_PUBL is NULL.
                if (datasPublicacoes.DataPublicacao != default(DateTime))
                {
                    Database.AddInParameter("@DATA_PUBL", datasPublicacoes.DataPublicacao);
                }
                else
                {
                    Database.AddInParameter("@DATA_PUBL", DBNull.Value);
                }
                Database.AddInParameter("@NUM_EXSO", datasPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@COD_TIPO_PUBL", datasPublicacoes.TipoPublicacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@NUM_SEQ_DOCM", datasPublicacoes.Documento.NumeroSequencialDocumento);
                // All four values must match; when no row matches, nothing is deleted and no error
                // is raised.
                Database.ExecuteNonQuery();
                FecharConexao();
            }
            catch (Exception )
            {
                FecharConexao();
                throw;
            }
        }


        /// <summary>
        /// Método que apaga todas as datas de publicação de um documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void ExcluirTodos(int numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" DELETE FROM HFREHIST_PUBL ");
                sql.AppendLine(" WHERE ");
                // Removes every publication row of the document across all fiscal years and
                // publication types.
                sql.AppendLine(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
                FecharConexao();
            }
            catch (Exception )
            {
                FecharConexao();
                throw;
            }
        }

        /// <summary>
        /// Método que seleciona uma data de publicação.
        /// </summary>
        public DatasPublicacoes Selecionar(int numeroSequencialDocumento, int numeroExercicioSocial, int codPublicacao, DateTime dataPublicacao)
        {
            // Returned as null when no row matches the four values.
            DatasPublicacoes datasPublicacoes = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT NUM_EXSO, DATA_PUBL, COD_TIPO_PUBL, NUM_SEQ_DOCM  FROM HFREHIST_PUBL ");
                sql.Append(" WHERE NUM_EXSO = @numeroExercicioSocial AND ");
                // Uses plain equality on DATA_PUBL, so unlike Excluir it never matches a row whose
                // date is NULL; dataPublicacao is sent as given, even when it is
                // default(DateTime).
                sql.Append(" DATA_PUBL = @dataPublicacao AND ");
                sql.Append(" COD_TIPO_PUBL = @codigoTipoPublicacao AND ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@codigoTipoPublicacao", codPublicacao);
                Database.AddInParameter("@dataPublicacao", dataPublicacao);
                Database.AddInParameter("@numeroExercicioSocial", numeroExercicioSocial);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // If several rows match, each one replaces the previous object, and the last
                    // row read is the one returned.
                    while (dr.Read())
                    {

                        datasPublicacoes = new DatasPublicacoes();
                        // Columns are parsed from their string form with Idioma.Cultura.
                        datasPublicacoes.Documento.NumeroSequencialDocumento = int.Parse(dr["NUM_SEQ_DOCM"].ToString(), Idioma.Cultura);
                        datasPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial = int.Parse(dr["NUM_EXSO"].ToString(), Idioma.Cultura);
                        datasPublicacoes.TipoPublicacao.Dominio.CodigoOpcao = int.Parse(dr["COD_TIPO_PUBL"].ToString(), Idioma.Cultura);

                        if (dr["DATA_PUBL"] != null)
                        {
                            datasPublicacoes.DataPublicacao = Convert.ToDateTime(dr["DATA_PUBL"].ToString(), Idioma.Cultura);
                        }
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return datasPublicacoes;
        }

        /// <summary>
        /// Método que lista as datas de publicação de um documento.
        /// </summary>
        /// <param name="_numeroSequencialDocumento"></param>
        /// <returns></returns>
        public List<DatasPublicacoes> Listar(int _numeroSequencialDocumento)
        {
            // A new instance replaces this one for each row, so every list entry is a separate
            // object.
            DatasPublicacoes datasPublicacoes = new DatasPublicacoes();
            StringBuilder sql = null;
            List<DatasPublicacoes> listaDatasPublicacoes = new List<DatasPublicacoes>();
            try
            {
                sql = new StringBuilder();
                sql.AppendLine(" SELECT HFREHIST_PUBL.NUM_EXSO, ");
                sql.AppendLine(" HFREHIST_PUBL.DATA_PUBL, ");
                sql.AppendLine(" HFREHIST_PUBL.COD_TIPO_PUBL, ");
                sql.AppendLine(" TFREDET_DOMI.DESC_OPC_DOMI, ");
                sql.AppendLine(" HFREHIST_PUBL.NUM_SEQ_DOCM ");
                sql.AppendLine(" FROM HFREHIST_PUBL ");
                // TFRETAB_DOMI is joined on the @DOMINIO parameter rather than on a column of
                // HFREHIST_PUBL, so it only picks the domain table whose options describe
                // publication types.
                sql.AppendLine(" INNER JOIN TFRETAB_DOMI ON TFRETAB_DOMI.COD_TAB_DOMI	= @DOMINIO ");
                // The detail row must match the domain, the row's COD_TIPO_PUBL and the language
                // whose COD_IDIO_SO equals Idioma.IdiomaConfigurado. Because these are inner
                // joins, a publication row with no such description is left out of the list.
                sql.AppendLine(" INNER JOIN TFREDET_DOMI ON TFREDET_DOMI.COD_TAB_DOMI	= TFRETAB_DOMI.COD_TAB_DOMI AND TFREDET_DOMI.COD_OPC_DOMI	= HFREHIST_PUBL.COD_TIPO_PUBL AND TFREDET_DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                sql.AppendLine(" WHERE HFREHIST_PUBL.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
                Database.AddInParameter("@DOMINIO", TipoDominio.DscPublicacoesItr.GetHashCode());
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

                // With no rows, the method returns the empty list created above, never null.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        datasPublicacoes = new DatasPublicacoes();

                        if (dr["DATA_PUBL"] != DBNull.Value)
                        {
                            // Converted with the current thread culture, not with Idioma.Cultura
                            // as in Selecionar.
                            datasPublicacoes.DataPublicacao = Convert.ToDateTime(dr["DATA_PUBL"].ToString());
                        }

                        datasPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial = Convert.ToInt32(dr["NUM_EXSO"].ToString());
                        // The document number is taken from the argument, which equals the column
                        // value because of the WHERE filter.
                        datasPublicacoes.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        datasPublicacoes.TipoPublicacao.Dominio.CodigoOpcao = Convert.ToInt32(dr["COD_TIPO_PUBL"].ToString());
                        datasPublicacoes.TipoPublicacao.DescricaoOpcaoDominio = dr["DESC_OPC_DOMI"].ToString();
                        listaDatasPublicacoes.Add(datasPublicacoes);
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return listaDatasPublicacoes;
        }

        /// <summary>
        /// Libera os recursos da classe.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even when FecharConexao throws, while the
            // exception still reaches the caller.
            try
            {
                if (!_isDisposed)
                {
                    // The connection is closed only on an explicit Dispose (disposing true); when
                    // disposing is false, only base.Dispose runs.
                    if (disposing)
                    {
                        // Desaloca objetos gerenciados.
                        FecharConexao();
                    }
                }
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }

        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Fecha a conexão, se estiver aberta.
        /// </summary>
        private void FecharConexao()
        {
            // Close is called only on a non-null connection that is not already Closed, so calling
            // this after every statement and again from Dispose has no effect the second time.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed) { _conexao.Close(); }
            }
        }
        #endregion
    }
}
