/*
 * Inserts, updates, reads, counts and deletes HFREHIST_INFO_FINA rows for InformacoesFinanceiras
 * objects, and also reads a document's COD_TIPO_DOCM from TFREDOCM. A single row is identified by
 * NUM_EXSO, COD_CON and NUM_SEQ_DOCM together. Listing, counting and deletion work on all rows of
 * one NUM_SEQ_DOCM. Each method builds SQL text, creates the command on the inherited Database
 * object, adds parameters and executes. All methods except Excluir then call FecharConexao in a
 * finally block. Reads map columns to the nested entity properties by hand, converting values
 * through their string form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using System.Data.Common;


namespace Torvazo.Formularios.Dados
{

    public class InformacoesFinanceirasDados : DadosBase
    {
        /// <summary>
        /// The constructor compares this ordinally with its assinatura argument; any difference
        /// throws.
        /// </summary>
        private const string ASSINATURA = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";

        /// <summary>
        /// FecharConexao closes this connection only when it is set and not already Closed.
        /// </summary>
        private IDbConnection _conexao = null;
        /// <summary>
        /// While this flag is false, Dispose(true) runs FecharConexao.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first with both arguments. The signature check follows it and
        /// throws a plain Exception on a mismatch.
        /// </summary>
        public InformacoesFinanceirasDados(Database database, string assinatura)
            : base(database, assinatura)
        {

            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one row and returns nothing. A null argument throws before any SQL is built. The
        /// chains DatasExerciciosSociais, DetalhePlanoConta.PlanoConta and
        /// FomularioReferencia.Documento must be non-null, or NullReferenceException is thrown
        /// while parameters are added.
        /// </summary>
        public void Salvar(InformacoesFinanceiras informacoesFinanceiras)
        {
            if (informacoesFinanceiras == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder _sql = new StringBuilder();
                // Columns and VALUES placeholders are paired by position, so the two lists must be
                // reordered together. COD_CON takes PlanoConta.NumeroConta, and IND_CON_FIX takes
                // PlanoConta.IndicadorContaFixa.
                _sql.Append("INSERT INTO HFREHIST_INFO_FINA (");
                _sql.Append("NUM_EXSO, DESC_CON, VAL_CON, IND_CON_FIX, COD_CON, NUM_SEQ_DOCM");
                _sql.Append(") VALUES(");
                _sql.Append("@NumeroExercicioSocial, @DescricaoConta, @ValorConta, @IndicadorContaFixa, @CodigoConta, @NumeroSequencialDocumento");
                _sql.Append(")");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroExercicioSocial", informacoesFinanceiras.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@DescricaoConta", informacoesFinanceiras.DescricaoConta);
                Database.AddInParameter("@ValorConta", informacoesFinanceiras.ValorConta);
                Database.AddInParameter("@IndicadorContaFixa", informacoesFinanceiras.DetalhePlanoConta.PlanoConta.IndicadorContaFixa);
                Database.AddInParameter("@CodigoConta", informacoesFinanceiras.DetalhePlanoConta.PlanoConta.NumeroConta);
                Database.AddInParameter("@NumeroSequencialDocumento", informacoesFinanceiras.FomularioReferencia.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Finds the row by NUM_EXSO, COD_CON and NUM_SEQ_DOCM together, the same triple Selecionar
        /// filters on. Only DESC_CON, VAL_CON and IND_CON_FIX change, so a different account number
        /// or exercise targets a different row instead of renaming the existing one.
        /// </summary>
        public void Atualizar(InformacoesFinanceiras informacoesFinanceiras)
        {
            if (informacoesFinanceiras == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder _sql = new StringBuilder();
                // Each fragment ends with its own trailing space so the joined text stays
                // separated; for example, "set " followed by "DESC_CON = ..." keeps SET and the
                // column apart.
                _sql.Append("UPDATE HFREHIST_INFO_FINA set ");
                _sql.Append("DESC_CON = @descricaoConta, ");
                _sql.Append("VAL_CON = @valorConta, ");
                _sql.Append("IND_CON_FIX = @indicadorContaFixa ");
                _sql.Append("where ");
                _sql.Append("NUM_EXSO = @numeroExercicioSocial ");
                _sql.Append("AND COD_CON = @codigoConta ");
                _sql.Append("AND NUM_SEQ_DOCM = @numeroSequencialDocumento ");
                
                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@descricaoConta", informacoesFinanceiras.DescricaoConta);
                Database.AddInParameter("@valorConta", informacoesFinanceiras.ValorConta);
                Database.AddInParameter("@indicadorContaFixa", informacoesFinanceiras.DetalhePlanoConta.PlanoConta.IndicadorContaFixa);
                Database.AddInParameter("@numeroExercicioSocial", informacoesFinanceiras.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@codigoConta", informacoesFinanceiras.DetalhePlanoConta.PlanoConta.NumeroConta);
                Database.AddInParameter("@numeroSequencialDocumento", informacoesFinanceiras.FomularioReferencia.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns null when no row matches the exercise, account and document. Otherwise it maps
        /// the first row by hand. Here the document number is an int, while Listar takes a long.
        /// </summary>
        public InformacoesFinanceiras Selecionar(int numeroExercicioSocial, string numeroConta, int numeroSequencialDocumento)
        {
            InformacoesFinanceiras informacaoFinanceira = null;
            try
            {
                StringBuilder _sql = new StringBuilder();
                _sql.Append("SELECT ");
                _sql.Append("NUM_EXSO NumeroExercicioSocial, ");
                _sql.Append("DESC_CON DescricaoConta, ");
                _sql.Append("VAL_CON ValorConta, ");
                _sql.Append("IND_CON_FIX IndicadorContaFixa, ");
                _sql.Append("COD_CON CodigoConta, "); 
                _sql.Append("NUM_SEQ_DOCM NumeroSequencialDocumento ");
                _sql.Append("FROM HFREHIST_INFO_FINA ");
                _sql.Append("WHERE NUM_EXSO = @numeroExercicioSocial ");
                _sql.Append("AND COD_CON = @codigoConta ");
                _sql.Append("AND NUM_SEQ_DOCM = @numeroSequencialDocumento ");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@numeroExercicioSocial", numeroExercicioSocial);
                Database.AddInParameter("@codigoConta", numeroConta);
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        // DescricaoConta fills both the plan detail and the entity itself, so
                        // after a read both hold the same text.
                        informacaoFinanceira = new InformacoesFinanceiras();

                        informacaoFinanceira.DetalhePlanoConta.DescricaoConta = dataReader["DescricaoConta"].ToString();
                        informacaoFinanceira.DescricaoConta = dataReader["DescricaoConta"].ToString();
                        informacaoFinanceira.DetalhePlanoConta.PlanoConta.NumeroConta = dataReader["CodigoConta"].ToString();
                        // These numbers go through ToString and back. Convert.ToInt32 and
                        // Convert.ToDecimal parse with the current culture, so 1234.5 written as
                        // "1234,5" under a comma-decimal culture parses back to 1234.5 under that
                        // same culture. A DBNull column becomes "" and makes these conversions
                        // throw FormatException.
                        informacaoFinanceira.DatasExerciciosSociais.NumeroExercicioSocial = Convert.ToInt32(dataReader["NumeroExercicioSocial"].ToString());
                        informacaoFinanceira.FomularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(dataReader["NumeroSequencialDocumento"].ToString());
                        informacaoFinanceira.ValorConta = Convert.ToDecimal(dataReader["ValorConta"].ToString());

                        // IND_CON_FIX may be NULL; in that case the indicator keeps whatever value
                        // the new object was created with. Otherwise Convert.ToBoolean parses the
                        // text: it accepts "True" or "False" in any letter case and throws
                        // FormatException on other text such as "1".
                        if (dataReader["IndicadorContaFixa"] != null && !(dataReader["IndicadorContaFixa"] is DBNull))
                        {
                            informacaoFinanceira.DetalhePlanoConta.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dataReader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }

                    }
                }

            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return informacaoFinanceira;
        }

        /// <summary>
        /// Returns all rows of one document ordered by COD_CON, building each entity with the same
        /// mapping as Selecionar. When the document has no rows, the result is an empty list.
        /// </summary>
        public IList<InformacoesFinanceiras> Listar(long numeroSequencialDocumento)
        {
            // This variable is reused for the current row. Each iteration assigns a fresh object
            // before adding it, so every list entry is a distinct instance.
            InformacoesFinanceiras informacoesFinanceira = null;
            IList<InformacoesFinanceiras> informacoesFinanceirasList = new List<InformacoesFinanceiras>();

            try
            {
                StringBuilder _sql = new StringBuilder();
                _sql.Append("SELECT ");
                _sql.Append("NUM_EXSO NumeroExercicioSocial, ");
                _sql.Append("DESC_CON DescricaoConta, ");
                _sql.Append("VAL_CON ValorConta, ");
                _sql.Append("IND_CON_FIX IndicadorContaFixa, ");
                _sql.Append("COD_CON CodigoConta, ");
                _sql.Append("NUM_SEQ_DOCM NumeroSequencialDocumento ");
                _sql.Append("FROM HFREHIST_INFO_FINA ");
                _sql.Append("WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                _sql.Append("order by COD_CON ");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        informacoesFinanceira = new InformacoesFinanceiras();
                        informacoesFinanceira.DetalhePlanoConta.DescricaoConta = dataReader["DescricaoConta"].ToString();
                        informacoesFinanceira.DescricaoConta = dataReader["DescricaoConta"].ToString();
                        informacoesFinanceira.DetalhePlanoConta.PlanoConta.NumeroConta = dataReader["CodigoConta"].ToString();
                        informacoesFinanceira.DatasExerciciosSociais.NumeroExercicioSocial = Convert.ToInt32(dataReader["NumeroExercicioSocial"].ToString());
                        informacoesFinanceira.FomularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(dataReader["NumeroSequencialDocumento"].ToString());
                        informacoesFinanceira.ValorConta = Convert.ToDecimal(dataReader["ValorConta"].ToString());
                        if (dataReader["IndicadorContaFixa"] != null && !(dataReader["IndicadorContaFixa"] is DBNull))
                        {
                            informacoesFinanceira.DetalhePlanoConta.PlanoConta.IndicadorContaFixa = Convert.ToBoolean(dataReader["IndicadorContaFixa"].ToString(), Idioma.Cultura);
                        }
                        informacoesFinanceirasList.Add(informacoesFinanceira);

                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return informacoesFinanceirasList;
        }

        /// <summary>
        /// COUNT(*) yields 0 when the document has no rows, so the result is zero or more. The
        /// initial -1 is replaced on success; on failure an exception propagates instead of -1
        /// being returned.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {

            long retorno = -1;

            try
            {
                StringBuilder _sql = new StringBuilder();
                _sql.Append(" SELECT COUNT(*) ");
                _sql.Append(" FROM HFREHIST_INFO_FINA ");
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Reads the document's COD_TIPO_DOCM from TFREDOCM, not from HFREHIST_INFO_FINA. As with
        /// the count, the -1 start value is either replaced or an exception propagates; int.Parse
        /// here uses the current culture.
        /// </summary>
        public int RecuperarCodigoTipoDocumento(long _numeroSequencialDocumento)
        {
            int retorno = -1;

            try
            {
                StringBuilder _sql = new StringBuilder();
                _sql.Append(" SELECT COD_TIPO_DOCM ");
                _sql.Append(" FROM TFREDOCM ");
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", _numeroSequencialDocumento);

                retorno = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Removes every HFREHIST_INFO_FINA row of the document, across all exercises and accounts,
        /// in one statement.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder _sql = new StringBuilder();
                _sql.Append(" DELETE FROM HFREHIST_INFO_FINA ");
                _sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");


                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Does nothing when _conexao is null or already Closed, so repeated calls from finally
        /// blocks and from Dispose are harmless.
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

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false. base.Dispose
        /// runs in the finally block, so it is reached even when FecharConexao throws, and that
        /// exception then propagates.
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
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
