/*
 * Reads and writes the capital-distribution figures kept in TFREDIST_CPSC, where rows are found by
 * the document number NUM_SEQ_DOCM. The constructor accepts only a matching signature string.
 * Salvar and Atualizar share PopulaParametrosDataBase, which binds all eleven values from the
 * entity, so the insert and the update read the same properties. Selecionar hands the matching row
 * to DistribuicaoCapitalSocialHelper for mapping, and BuscarQuantidadeRegistros counts a
 * document's rows. Every method builds its SQL text, creates the command on the inherited
 * Database, adds parameters and then executes, in that order.
 */
#region Using

using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Dados
{
    public class DistribuicaoCapitalSocialDados : DadosBase
    {
        #region Atributos
        private IDbConnection _conexao;
        /// <summary>
        /// Compared with the constructor's assinatura argument. Any other value, including one that
        /// differs only in letter case, makes the constructor throw.
        /// </summary>
        private const string ASSINATURA = "730F0201-046C-479a-BE86-E7FDC3D63EE3";
        #endregion

        #region Construtores
        public DistribuicaoCapitalSocialDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region Métodos Padroes

        /// <summary>
        /// Método para inserir um distribuicaoCapitalSocial.
        /// </summary>
        /// <param name="distribuicaoCapitalSocial">DistribuicaoCapitalSocial</param>
        public void Salvar(DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            // Only the entity itself is checked here. A null Documento inside it still fails, with
            // NullReferenceException, when PopulaParametrosDataBase reads the document number.
            if (distribuicaoCapitalSocial == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append("INSERT INTO ");
                queryBuilder.Append("TFREDIST_CPSC ");
                queryBuilder.Append("(NUM_SEQ_DOCM, ");
                queryBuilder.Append("QTE_ACIO_PSFI, ");
                queryBuilder.Append("QTE_ACIO_PSJU, ");
                queryBuilder.Append("QTE_INNS, ");
                queryBuilder.Append("QTE_AORD_CIRC, ");
                queryBuilder.Append("PERC_AORD_CIRC, ");
                queryBuilder.Append("QTE_APRF_CIRC, ");
                queryBuilder.Append("PERC_APRF_CIRC, ");
                queryBuilder.Append("QTE_TOT_ACAO_CIRC, ");
                queryBuilder.Append("PERC_TOT_ACAO_CIRC, ");
                queryBuilder.Append("DATA_ULT_ASSB) ");
                queryBuilder.Append("VALUES ");
                queryBuilder.Append("(@NumeroSequencialDocumento, ");
                queryBuilder.Append("@QuantidadeAcionistasPessoaFisica, ");
                queryBuilder.Append("@QuantidadeAcionistasPessoaJuridica, ");
                queryBuilder.Append("@QuantidadeInvestidoresInstitucionais, ");
                queryBuilder.Append("@QuantidadeAcoesOrdinarias, ");
                queryBuilder.Append("@PercentualAcoesOrdinarias, ");
                queryBuilder.Append("@QuantidadeAcoesPreferenciais, ");
                queryBuilder.Append("@PercentualAcoesPreferenciais, ");
                queryBuilder.Append("@QuantidadeTotalAcoes, ");
                queryBuilder.Append("@PercentualTotalAcoes, ");
                queryBuilder.Append("@UltimaAssembleia) ");

                Database.CreateSqlStringCommand(queryBuilder.ToString());

                // Supplies a value for each of the eleven placeholders in the VALUES list, with
                // the document number taken from distribuicaoCapitalSocial.Documento.
                PopulaParametrosDataBase(Database, distribuicaoCapitalSocial);

                Database.ExecuteNonQuery();
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }
        /// <summary>
        /// Overwrites the ten data columns of the row whose NUM_SEQ_DOCM equals the entity's
        /// document number. The key itself never changes. If no row exists for that document,
        /// nothing is updated and no error is raised. There is no null check as in Salvar, so a
        /// null entity fails with NullReferenceException while parameters are added.
        /// </summary>
        public void Atualizar(DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.Append("UPDATE ");
                queryBuilder.Append("TFREDIST_CPSC ");
                queryBuilder.Append("SET ");
                queryBuilder.Append("QTE_ACIO_PSFI         = @QuantidadeAcionistasPessoaFisica, ");
                queryBuilder.Append("QTE_ACIO_PSJU         = @QuantidadeAcionistasPessoaJuridica, ");
                queryBuilder.Append("QTE_INNS              = @QuantidadeInvestidoresInstitucionais, ");
                queryBuilder.Append("QTE_AORD_CIRC         = @QuantidadeAcoesOrdinarias, ");
                queryBuilder.Append("PERC_AORD_CIRC        = @PercentualAcoesOrdinarias, ");
                queryBuilder.Append("QTE_APRF_CIRC         = @QuantidadeAcoesPreferenciais, ");
                queryBuilder.Append("PERC_APRF_CIRC        = @PercentualAcoesPreferenciais, ");
                queryBuilder.Append("QTE_TOT_ACAO_CIRC     = @QuantidadeTotalAcoes, ");
                queryBuilder.Append("PERC_TOT_ACAO_CIRC    = @PercentualTotalAcoes, ");
                queryBuilder.Append("DATA_ULT_ASSB   = @UltimaAssembleia ");
                queryBuilder.Append("WHERE NUM_SEQ_DOCM    = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                // Reuses the insert's parameter set. Here @NumeroSequencialDocumento feeds the
                // WHERE clause instead of a column value, and the ten remaining parameters fill
                // the SET list.
                PopulaParametrosDataBase(Database, distribuicaoCapitalSocial);

                Database.ExecuteNonQuery();
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }
        /// <summary>
        /// Removes every row for the entity's document. Only Documento.NumeroSequencialDocumento is
        /// read from the argument, so the other properties need not be filled.
        /// </summary>
        public void Excluir(DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.Append("DELETE FROM TFREDIST_CPSC ");
                queryBuilder.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", distribuicaoCapitalSocial.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception )
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the first row for the document, mapped by DistribuicaoCapitalSocialHelper, or
        /// null when the document has no row.
        /// </summary>
        public DistribuicaoCapitalSocial Selecionar(long numeroSequencialDocumento)
        {
            DistribuicaoCapitalSocial distribuicaoCapitalSocial = null;

            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append("SELECT ");
                queryBuilder.Append("NUM_SEQ_DOCM, ");
                queryBuilder.Append("QTE_ACIO_PSFI, ");
                queryBuilder.Append("QTE_ACIO_PSJU, ");
                queryBuilder.Append("QTE_INNS, ");
                queryBuilder.Append("QTE_AORD_CIRC, ");
                queryBuilder.Append("PERC_AORD_CIRC, ");
                queryBuilder.Append("QTE_APRF_CIRC, ");
                queryBuilder.Append("PERC_APRF_CIRC, ");
                queryBuilder.Append("QTE_TOT_ACAO_CIRC, ");
                queryBuilder.Append("PERC_TOT_ACAO_CIRC, ");
                queryBuilder.Append("DATA_ULT_ASSB ");
                queryBuilder.Append("FROM ");
                queryBuilder.Append("TFREDIST_CPSC ");
                queryBuilder.Append("WHERE ");
                queryBuilder.Append("NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        distribuicaoCapitalSocial = DistribuicaoCapitalSocialHelper.PopulaTipoClasseDistribuicaoCapitalSocial(dataReader);
                    }
                }

            }
            catch (Exception )
            {
                throw;
            }

            return distribuicaoCapitalSocial;
        }

        /// <summary>
        /// Método para buscar o total de registros na TFREDIST_CPSC
        /// </summary>
        /// <returns>long</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {

            // -1 is only the starting value. COUNT(*) always yields exactly one row, so each
            // completed call returns 0 or more, and any failure propagates as an exception. A
            // document with one saved row returns 1.
            long v_resposta = -1;

            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append(" SELECT COUNT(*) ");
                queryBuilder.Append(" FROM TFREDIST_CPSC ");
                queryBuilder.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);


                // ExecuteScalar returns the count as an object. Going through its text with
                // long.Parse accepts it whichever integer type the provider returns, for example 3
                // becomes "3" and then 3L.
                v_resposta = long.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return v_resposta;
        }
        #endregion

        #region Geral

        /// <summary>
        /// Método para popular os parametros da query para execução em banco.
        /// </summary>
        /// <param name="Database">Database</param>
        /// <param name="distribuicaoCapitalSocial">DistribuicaoCapitalSocial</param>
        internal void PopulaParametrosDataBase(Database Database, DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            // Adds the parameters shared by the insert and the update. The Database argument
            // shadows the inherited property of the same name, and both callers pass that property
            // in. The entity and its Documento must both be non-null, or the first line throws
            // NullReferenceException.
            Database.AddInParameter("@NumeroSequencialDocumento", distribuicaoCapitalSocial.Documento.NumeroSequencialDocumento);
            Database.AddInParameter("@QuantidadeAcionistasPessoaFisica", distribuicaoCapitalSocial.QuantidadeAcionistasPessoaFisica);
            Database.AddInParameter("@QuantidadeAcionistasPessoaJuridica", distribuicaoCapitalSocial.QuantidadeAcionistasPessoaJuridica);
            Database.AddInParameter("@QuantidadeInvestidoresInstitucionais", distribuicaoCapitalSocial.QuantidadeInvestidoresInstitucionais);
            Database.AddInParameter("@UltimaAssembleia", distribuicaoCapitalSocial.UltimaAssembleia);
            Database.AddInParameter("@QuantidadeAcoesOrdinarias", distribuicaoCapitalSocial.QuantidadeAcoesOrdinarias);
            Database.AddInParameter("@PercentualAcoesOrdinarias", distribuicaoCapitalSocial.PercentualAcoesOrdinarias);
            Database.AddInParameter("@QuantidadeAcoesPreferenciais", distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais);
            Database.AddInParameter("@PercentualAcoesPreferenciais", distribuicaoCapitalSocial.PercentualAcoesPreferenciais);
            Database.AddInParameter("@QuantidadeTotalAcoes", distribuicaoCapitalSocial.QuantidadeTotalAcoes);
            Database.AddInParameter("@PercentualTotalAcoes", distribuicaoCapitalSocial.PercentualTotalAcoes);
        }
        #endregion

        private void FecharConexao()
        {
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
                _conexao.Close();
        }
    }
}
