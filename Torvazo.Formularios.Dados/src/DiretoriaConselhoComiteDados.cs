/*
 * Reads and writes the rows of TFREDTORIA_CNS_CMTE and maps them to DiretoriaConselhoComite
 * entities. The constructor accepts only a matching signature string and builds a DocumentoDados
 * helper, which every read method uses to load the full Documento for each row. Each method builds
 * its SQL text, creates the command on the inherited Database, adds its parameters and then
 * executes, always in that order. Errors are rethrown unchanged. Salvar returns the identity value
 * the insert generated, and that number is the key Selecionar, Atualizar and Excluir take.
 * VerificarExisteConstraint looks in a different table for rows that carry a given key.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Dados
{
    public class DiretoriaConselhoComiteDados : DadosBase
    {

        /// <summary>
        /// The constructor compares the caller's assinatura with this value and refuses to build
        /// the object on any mismatch. ASSINATURA_DOCUMENTO is passed on to the DocumentoDados
        /// constructor.
        /// </summary>
        private const string ASSINATURA = "6E07EE1C-47D8-4dd1-A65C-50DB710A4C21";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        private IDbConnection _conexao;
        /// <summary>
        /// Built once in the constructor over the same Database instance and reused by every read
        /// method to turn each row's NUM_SEQ_DOCM into a Documento.
        /// </summary>
        private DocumentoDados docDados;

        public DiretoriaConselhoComiteDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The C# string comparison here is exact and case-sensitive, so a signature that
            // differs only in letter case still throws.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");

            docDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO);
        }

        /// <summary>
        /// Searches TFRECARG_FCAO_ADM_MEMB_CNSL, not this class's own table, for rows whose
        /// NUM_IDT_CNS equals numeroPk. It returns true once a single row is read, so a key with
        /// two matching rows gives the same true as a key with one. When nothing matches, it
        /// returns false.
        /// </summary>
        public bool VerificarExisteConstraint(int numeroPk)
        {
            bool tabelaPossuiRegistro = false;
            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append(" SELECT NUM_IDT_CNS FROM TFRECARG_FCAO_ADM_MEMB_CNSL");
                queryBuilder.Append(" WHERE NUM_IDT_CNS = @NUM_IDT_CNS");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                Database.AddInParameter("@NUM_IDT_CNS", numeroPk);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        tabelaPossuiRegistro = true;
                    }
                }
            }
            catch (Exception )
            {
                // A bare throw rethrows the original exception with its stack trace, and the
                // finally block still runs as the exception leaves the method.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return tabelaPossuiRegistro;
        }

        public int Salvar(DiretoriaConselhoComite diretoria)
        {
            int numero = 0;
            if (diretoria == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append(" INSERT INTO TFREDTORIA_CNS_CMTE ( ");
                queryBuilder.Append(" NUM_SEQ_DOCM, ");
                queryBuilder.Append(" IND_ESTU, ");
                queryBuilder.Append(" COD_DTORIA_CNS_CMTE ");
                queryBuilder.Append(" ) VALUES ( ");
                queryBuilder.Append(" @Documento, ");
                queryBuilder.Append(" @IsDefinidoStatusCompanhia, ");
                queryBuilder.Append(" @CodDiretoriaConselhoComite ");
                queryBuilder.Append(" ) ");

                Database.CreateSqlStringCommand(queryBuilder.ToString());

                // diretoria.Documento must be set. A null Documento throws NullReferenceException
                // here, before the insert is executed.
                Database.AddInParameter("@Documento", diretoria.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@IsDefinidoStatusCompanhia", diretoria.IsDefinidoStatusCompanhia);
                Database.AddInParameter("@CodDiretoriaConselhoComite", diretoria.CodDiretoriaConselhoComite);

                Database.ExecuteNonQuery();

                // @@Identity gives the last identity value produced in the current session, so
                // this query must follow ExecuteNonQuery. If it comes back NULL, ToString yields
                // an empty string and int.Parse throws FormatException.
                Database.CreateSqlStringCommand("Select @@Identity");

                numero = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception )
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return numero;
        }

        /// <summary>
        /// Returns every row of the given document. The list is created only after the reader
        /// opens, so a document with no rows yields an empty list rather than null, while a failure
        /// before that point propagates as an exception.
        /// </summary>
        public IList<DiretoriaConselhoComite> Listar(long numeroSequencialDocumento)
        {
            IList<DiretoriaConselhoComite> lista = null;
            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.Append(" SELECT ");
                queryBuilder.Append(" NUM_SEQ_DOCM,");
                queryBuilder.Append(" NUM_IDT_CNS,");
                queryBuilder.Append(" IND_ESTU,");
                queryBuilder.Append(" COD_DTORIA_CNS_CMTE ");
                queryBuilder.Append(" FROM  TFREDTORIA_CNS_CMTE ");
                queryBuilder.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(queryBuilder.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<DiretoriaConselhoComite>();
                    while (reader.Read())
                    {
                        // One entity per row. The Documento is fetched by a separate
                        // docDados.Selecionar call while this reader is still open, so a document
                        // with ten rows costs the list query plus ten document lookups.
                        DiretoriaConselhoComite diretoriaConselhoComite = new DiretoriaConselhoComite();

                        // The indexer returns DBNull rather than null for an empty column, so this
                        // check compares against DBNull.Value and NULL values are left unset.
                        if (reader["NUM_SEQ_DOCM"] != DBNull.Value)
                            diretoriaConselhoComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));

                        // NUM_IDT_CNS is parsed with no DBNull check, so every row must carry it.
                        // The value goes through its text: 42 becomes "42" and then 42.
                        diretoriaConselhoComite.NumeroDiretoriaConselhoComite = int.Parse(reader["NUM_IDT_CNS"].ToString());

                        // bool.Parse accepts only "True" or "False" in any letter case, which is
                        // what a boolean column value's ToString produces. A stored value whose
                        // text is "1" would throw FormatException.
                        if (reader["IND_ESTU"] != DBNull.Value)
                            diretoriaConselhoComite.IsDefinidoStatusCompanhia = bool.Parse(reader["IND_ESTU"].ToString());

                        if (reader["COD_DTORIA_CNS_CMTE"] != DBNull.Value)
                            diretoriaConselhoComite.CodDiretoriaConselhoComite = int.Parse(reader["COD_DTORIA_CNS_CMTE"].ToString());


                        lista.Add(diretoriaConselhoComite);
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

            return lista;
        }

        /// <summary>
        /// Uses the same column mapping as Listar(long) but has no WHERE clause. It returns the
        /// rows of every document, and each row triggers its own document lookup.
        /// </summary>
        public IList<DiretoriaConselhoComite> Listar()
        {
            IList<DiretoriaConselhoComite> lista = null;
            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.Append(" SELECT ");
                queryBuilder.Append(" NUM_SEQ_DOCM,");
                queryBuilder.Append(" NUM_IDT_CNS,");
                queryBuilder.Append(" IND_ESTU,");
                queryBuilder.Append(" COD_DTORIA_CNS_CMTE ");
                queryBuilder.Append(" FROM  TFREDTORIA_CNS_CMTE ");
                Database.CreateSqlStringCommand(queryBuilder.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<DiretoriaConselhoComite>();
                    while (reader.Read())
                    {
                        DiretoriaConselhoComite diretoriaConselhoComite = new DiretoriaConselhoComite();

                        if (reader["NUM_SEQ_DOCM"] != null)
                            diretoriaConselhoComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));

                        diretoriaConselhoComite.NumeroDiretoriaConselhoComite = int.Parse(reader["NUM_IDT_CNS"].ToString());

                        if (reader["IND_ESTU"] != null)
                            diretoriaConselhoComite.IsDefinidoStatusCompanhia = bool.Parse(reader["IND_ESTU"].ToString());

                        if (reader["COD_DTORIA_CNS_CMTE"] != null)
                            diretoriaConselhoComite.CodDiretoriaConselhoComite = int.Parse(reader["COD_DTORIA_CNS_CMTE"].ToString());


                        lista.Add(diretoriaConselhoComite);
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

            return lista;
        }

        /// <summary>
        /// Reads at most one row for the key. When no row matches, it returns null, so callers must
        /// test the result before using it.
        /// </summary>
        public DiretoriaConselhoComite Selecionar(int numeroDiretoriaConselhoComite)
        {
            DiretoriaConselhoComite diretoriaConselhoComite = null;

            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.Append(" SELECT ");
                queryBuilder.Append(" NUM_SEQ_DOCM,");
                queryBuilder.Append(" NUM_IDT_CNS,");
                queryBuilder.Append(" IND_ESTU,");
                queryBuilder.Append(" COD_DTORIA_CNS_CMTE ");
                queryBuilder.Append(" FROM  TFREDTORIA_CNS_CMTE ");
                queryBuilder.Append(" WHERE NUM_IDT_CNS = @NumeroDiretoriaConselhoComite ");
                Database.CreateSqlStringCommand(queryBuilder.ToString());

                Database.AddInParameter("@NumeroDiretoriaConselhoComite", numeroDiretoriaConselhoComite);

                using (IDataReader reader = Database.ExecuteReader())
                {

                    if (reader.Read())
                    {
                        diretoriaConselhoComite = new DiretoriaConselhoComite();

                        if (reader["NUM_SEQ_DOCM"] != DBNull.Value)
                            diretoriaConselhoComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));

                        diretoriaConselhoComite.NumeroDiretoriaConselhoComite = int.Parse(reader["NUM_IDT_CNS"].ToString());

                        if (reader["IND_ESTU"] != DBNull.Value)
                            diretoriaConselhoComite.IsDefinidoStatusCompanhia = bool.Parse(reader["IND_ESTU"].ToString());

                        if (reader["COD_DTORIA_CNS_CMTE"] != DBNull.Value)
                            diretoriaConselhoComite.CodDiretoriaConselhoComite = int.Parse(reader["COD_DTORIA_CNS_CMTE"].ToString());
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

            return diretoriaConselhoComite;
        }

        /// <summary>
        /// Método para atualizar diretóriaConselhoComite na TFREDTORIA_CNS_CMTE
        /// </summary>
        /// <param name="diretoria">Objeto atualizado do tipo DiretoriaConselhoComite</param>
        /// <param name="diretoriaAnterior">Objeto anterior do tipo DiretoriaConselhoComite</param>
        public void Atualizar(DiretoriaConselhoComite diretoria, DiretoriaConselhoComite diretoriaAnterior)
        {
            // The arguments play separate roles. Every SET value comes from diretoria, while the
            // row to change is chosen by diretoriaAnterior.NumeroDiretoriaConselhoComite, so
            // diretoria's own number is ignored. For example, with diretoriaAnterior numbered 7,
            // row 7 receives diretoria's document, status and code.
            if (diretoria == null || diretoriaAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder queryBuilder = new StringBuilder();
                queryBuilder.Append(" UPDATE TFREDTORIA_CNS_CMTE SET ");
                queryBuilder.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM, ");
                queryBuilder.Append(" IND_ESTU = @IND_ESTU, ");
                queryBuilder.Append(" COD_DTORIA_CNS_CMTE = @COD_DTORIA_CNS_CMTE ");
                queryBuilder.Append(" WHERE NUM_IDT_CNS = @NUM_IDT_CNS ");

                Database.CreateSqlStringCommand(queryBuilder.ToString());

                // NUM_SEQ_DOCM is rewritten as well, so an update can move the row to another
                // document. diretoria.Documento must not be null.
                Database.AddInParameter("@NUM_SEQ_DOCM", diretoria.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@IND_ESTU", diretoria.IsDefinidoStatusCompanhia);
                Database.AddInParameter("@COD_DTORIA_CNS_CMTE", diretoria.CodDiretoriaConselhoComite);
                Database.AddInParameter("@NUM_IDT_CNS", diretoriaAnterior.NumeroDiretoriaConselhoComite);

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
        /// Deletes only the row whose key and document both match. A pair that matches nothing
        /// deletes zero rows and raises no error.
        /// </summary>
        public void Excluir(int numeroDiretoriaComite, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append(" DELETE FROM TFREDTORIA_CNS_CMTE ");
                queryBuilder.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                queryBuilder.Append(" AND NUM_IDT_CNS = @numeroDiretoriaComite");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@numeroDiretoriaComite", numeroDiretoriaComite);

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
        /// Deletes every row that belongs to the document, whatever its key. A document with no
        /// rows leaves the table unchanged and raises no error.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder queryBuilder = new StringBuilder();

                queryBuilder.Append(" DELETE FROM TFREDTORIA_CNS_CMTE ");
                queryBuilder.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(queryBuilder.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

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

        private void FecharConexao()
        {
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
                _conexao.Close();
        }

        #region IDisposable Members

        private bool _isDisposed = false;

        /// <summary>
        /// When disposing is true, a connection close is attempted. base.Dispose sits in the
        /// finally block, so the base class is still disposed if closing throws, and that exception
        /// then propagates.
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
    }
}
