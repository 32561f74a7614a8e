/*
 * Keeps per-document holder counts in TFRENUM_TITL_VLMO_MOBL: inserting a row, listing by
 * document, deleting by document or by NORROVIO registration, counting, and listing the security
 * options from the domain table. Every method that runs SQL builds the text, creates a command on
 * the inherited Database, binds named parameters and executes. It then calls FecharConexao in a
 * finally block, so that step runs whether the statement succeeds or throws. The constructor
 * checks a signature and builds a DocumentoDados over the same Database instance. Dispose calls
 * FecharConexao again before handing off to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class NumeroTitularesValoresMobiliariosDados : DadosBase
    {
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        private IDbConnection _conexao;
        private DocumentoDados docDados;
        private int _codigoTipoDocumento;

        private Boolean _isDisposed = false;

        public NumeroTitularesValoresMobiliariosDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // This comparison runs after the base constructor. On a mismatch it throws before
            // docDados is built.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");

            // The same Database reference is passed on, so both data classes work through one
            // Database object. The document class receives its own signature constant.
            docDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO);
        }

        public void Salvar(NumeroTitularesValoresMobiliarios titulares)
        {
            // A null argument is rejected before any SQL is built.
            if (titulares == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder scriptSql = new StringBuilder();

                // NUM_IDT_TITL_VLMO_MOBL is supplied from CodValorMobiliario rather than
                // generated. A row is identified by the document and the chosen security option.
                scriptSql.AppendLine(" INSERT INTO TFRENUM_TITL_VLMO_MOBL ( ");
                scriptSql.AppendLine(" NUM_SEQ_DOCM, ");
                scriptSql.AppendLine(" NUM_IDT_TITL_VLMO_MOBL, ");
                scriptSql.AppendLine(" QTE_TITL_PESS_FISI, ");
                scriptSql.AppendLine(" QTE_TITL_PESS_JURD, ");
                scriptSql.AppendLine(" QTE_TITL_INVS_INST ");
                // Append without a newline joins " ) VALUES ( " to the next line's text. The
                // surrounding spaces keep the SQL tokens apart.
                scriptSql.Append(" ) VALUES ( ");
                scriptSql.AppendLine(" @NUM_SEQ_DOCM, ");
                scriptSql.AppendLine(" @NUM_IDT_TITL_VLMO_MOBL, ");
                scriptSql.AppendLine(" @QTE_TITL_PESS_FISI, ");
                scriptSql.AppendLine(" @QTE_TITL_PESS_JURD, ");
                scriptSql.AppendLine(" @QTE_TITL_INVS_INST ");
                scriptSql.Append(" ) ");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", titulares.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_TITL_VLMO_MOBL", titulares.CodValorMobiliario);
                Database.AddInParameter("@QTE_TITL_PESS_FISI", titulares.QuantidadePessoaFisica);
                Database.AddInParameter("@QTE_TITL_PESS_JURD", titulares.QuantidadePessoaJuridica);
                Database.AddInParameter("@QTE_TITL_INVS_INST", titulares.QuantidadeInvestidor);
                
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after success and after a rethrown failure alike.
                FecharConexao();
            }
        }

        /// <summary>
        /// Delegates to the two-argument overload with onlyEnet set to false.
        /// </summary>
        public IList<NumeroTitularesValoresMobiliarios> Listar(long numeroSequencialDocumento)
        {
            return Listar(numeroSequencialDocumento, false);
        }

        public IList<NumeroTitularesValoresMobiliarios> Listar(long numeroSequencialDocumento, Boolean onlyEnet)
        {
            IList<NumeroTitularesValoresMobiliarios> lista = null;
            NumeroTitularesValoresMobiliarios titulares = null;

            try
            {
                StringBuilder scriptSql = new StringBuilder();
                scriptSql.AppendLine(" SELECT ");
                scriptSql.AppendLine(" NUM_SEQ_DOCM ");
                scriptSql.AppendLine(" , NUM_IDT_TITL_VLMO_MOBL ");
                scriptSql.AppendLine(" , QTE_TITL_PESS_FISI ");
                scriptSql.AppendLine(" , QTE_TITL_PESS_JURD ");
                scriptSql.AppendLine(" , QTE_TITL_INVS_INST ");
                scriptSql.AppendLine(" FROM TFRENUM_TITL_VLMO_MOBL ");
                scriptSql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                using (IDataReader dtr = Database.ExecuteReader())
                {
                    // The list is created only after the reader opens. A document with no rows
                    // returns an empty list, and an earlier failure is rethrown instead of
                    // returning null.
                    lista = new List<NumeroTitularesValoresMobiliarios>();
                    while (dtr.Read())
                    {
                        titulares = new NumeroTitularesValoresMobiliarios();
                        // The document number comes from the argument, which the WHERE clause
                        // guarantees matches the row.
                        titulares.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        titulares.CodValorMobiliario = int.Parse(dtr["NUM_IDT_TITL_VLMO_MOBL"].ToString());

                        // Each quantity column is checked for DBNull first. A NULL leaves the
                        // property at whatever value the new entity holds, rather than passing ""
                        // to Decimal.Parse, which would throw. Decimal.Parse uses the current
                        // culture.
                        if (DBNull.Value != dtr["QTE_TITL_PESS_FISI"])
                           titulares.QuantidadePessoaFisica = Decimal.Parse(dtr["QTE_TITL_PESS_FISI"].ToString());

                        if (DBNull.Value != dtr["QTE_TITL_PESS_JURD"])
                            titulares.QuantidadePessoaJuridica = Decimal.Parse(dtr["QTE_TITL_PESS_JURD"].ToString());

                        if (DBNull.Value != dtr["QTE_TITL_INVS_INST"])
                            titulares.QuantidadeInvestidor = Decimal.Parse(dtr["QTE_TITL_INVS_INST"].ToString());

                        lista.Add(titulares);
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

            return lista;
        }

        public IList<DetalheDominio> ListarTodosValoresMobiliarios()
        {
            IList<DetalheDominio> lista = null;
            DetalheDominio detalheDominio = null;

            try
            {
                StringBuilder scriptSql = new StringBuilder();

                scriptSql.AppendLine(" SELECT  ");
                scriptSql.AppendLine("  DOM_VLMO.cod_opc_domi as cod_opc_domi ");
                scriptSql.AppendLine(" ,DOM_VLMO.DESC_OPC_DOMI as DESC_VLMO ");
                scriptSql.AppendLine(" FROM  ");
                scriptSql.AppendLine("   TFREDET_DOMI DOM_VLMO  ");
                // Only rows whose COD_TAB_DOMI equals 17 are returned. The query binds no
                // parameters.
                scriptSql.AppendLine(" WHERE DOM_VLMO.COD_TAB_DOMI = 17 ");

                Database.CreateSqlStringCommand(scriptSql.ToString());

                using (IDataReader dtr = Database.ExecuteReader())
                {
                    lista = new List<DetalheDominio>();
                    while (dtr.Read())
                    {
                        detalheDominio = new DetalheDominio();
                        // The columns are read through the aliases given in the SELECT:
                        // cod_opc_domi fills Dominio.CodigoOpcao and DESC_VLMO fills the
                        // description.
                        detalheDominio.Dominio.CodigoOpcao = int.Parse(dtr["cod_opc_domi"].ToString());
                        detalheDominio.DescricaoOpcaoDominio = dtr["DESC_VLMO"].ToString();
                        lista.Add(detalheDominio);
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

            return lista;
        }

        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder scriptSql = new StringBuilder();

                // Removes every holder row of the document. A document with no rows leaves the
                // table unchanged.
                scriptSql.AppendLine(" DELETE FROM TFRENUM_TITL_VLMO_MOBL ");
                scriptSql.AppendLine("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
				
                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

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
        /// <summary>
        /// Mètodo responsável por excluir todos os registros de números de titulares de valores mobiliários
        /// de documentos não entregues, de acordo com numero sequencial registro NORROVIO.
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">número sequencial do registro NORROVIO</param>
        public void ExcluirTodos(long numeroSequencialRegistroNorrovio)
        {
            try
            {
                StringBuilder scriptSql = new StringBuilder();

                scriptSql.Append(" DELETE FROM TFRENUM_TITL_VLMO_MOBL ");
                // The subquery picks documents of the given registration whose NUM_PROT_ENTR is
                // NULL. For example, if document 10 has no protocol and document 11 has one, only
                // document 10's rows are deleted.
                scriptSql.Append("  WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM ");
                scriptSql.Append("                          WHERE NUM_SEQ_REG_NORROVIO = @NUMEROSEQUENCIALREGISTROCVM  AND NUM_PROT_ENTR IS NULL)");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@NUMEROSEQUENCIALREGISTROCVM", numeroSequencialRegistroNorrovio);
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

        /// <summary>
        /// Método responsável por buscar a quantidade de registros existentes na tabela TFRENUM_TITL_VLMO_MOBL.
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial do documento.</param>
        /// <returns>retorna a quantidade de registros encontrados na tabela TFRENUM_TITL_VLMO_MOBL</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The -1 is overwritten on every normal return, because any failure is rethrown with a
            // bare throw. COUNT(*) gives 0 for a document with no rows.
            long numeroRegistros = -1;

            try
            {
                StringBuilder scriptSql = new StringBuilder();

                scriptSql.Append(" SELECT COUNT(*) ");
                scriptSql.Append("   FROM TFRENUM_TITL_VLMO_MOBL ");
                scriptSql.Append("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                numeroRegistros = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return numeroRegistros;
        }


        /// <summary>
        /// Closes _conexao only when it is set and not already Closed. A second call after a close
        /// does nothing.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// The connection is closed only when disposing is true and _isDisposed is false.
        /// base.Dispose sits in the finally block, so it runs even if closing throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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

        #endregion
    }
}
