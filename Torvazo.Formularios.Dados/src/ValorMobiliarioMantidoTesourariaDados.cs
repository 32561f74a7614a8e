/*
 * Reads and writes the rows of table TFREVLMO_MANT_TESO, each tied to a document by NUM_SEQ_DOCM,
 * through the Database object inherited from DadosBase. The constructor checks the caller's
 * signature and creates a DocumentoDados helper. Every method builds its SQL text, hands it to
 * Database.CreateSqlStringCommand, adds named parameters, runs the command, and calls
 * FecharConexao in a finally block. The two read methods map each column onto a
 * ValorMobiliarioMantidoTesouraria by turning the value into a string and parsing it. They also
 * fill the entity's Documento with a separate lookup through the helper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using System.Data.SqlClient;


namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for one table. It relies on the base class for the Database member that
    /// every method here uses to create and run commands.
    /// </summary>
    public class ValorMobiliarioMantidoTesourariaDados : DadosBase
    {
        /// <summary>
        /// Value the constructor's assinatura argument must equal exactly, or construction fails.
        /// </summary>
        private const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";
        /// <summary>
        /// Signature handed to the DocumentoDados helper when it is created in the constructor.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        IDbConnection _conexao;
        /// <summary>
        /// Helper that loads the linked Documento for each row read by Listar and Selecionar.
        /// </summary>
        private DocumentoDados docDados;
        #region Construtores

        /// <summary>
        /// Construtor de <see cref="ValorMobiliarioMantidoTesourariaDados"/>
        /// </summary>
        public ValorMobiliarioMantidoTesourariaDados(Database database, string assinatura) : base(database, assinatura)
        {
            // The check is an exact, case-sensitive string comparison. It runs after the base
            // constructor, but the throw keeps a wrongly signed instance from reaching the caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

            // Shares the base Database with the helper, so document lookups go through the same
            // data object as this class.
            docDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO);

        }

        #endregion

        #region Métodos Públicos

        #region Salvar
        /// <summary>
        /// Inserts one row and returns the identity the database generated for it. The entity's
        /// Documento must be set, because its NumeroSequencialDocumento is read for the
        /// NUM_SEQ_DOCM column.
        /// </summary>
        public int Salvar(ValorMobiliarioMantidoTesouraria valorMantido)
        {
            // Returned only after a successful insert, because any failure below propagates as an
            // exception.
            int numeroValor = 0;
            // This check sits outside the try block, so a null argument throws before any command
            // is built and FecharConexao is not called.
            if (valorMantido == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {

                StringBuilder sql = new StringBuilder();

                // The column list and the VALUES list must keep the same count and order.
                // NUM_IDT_VLMO_MANT_TESO is left out so the database assigns it.
                sql.Append(" INSERT INTO TFREVLMO_MANT_TESO ( ");
                sql.Append(" COD_VLMO, ");
                sql.Append(" COD_ESPE_ACAO, ");
                sql.Append(" COD_CLAS_APRF, ");
                sql.Append(" QTE_VLMO_MANT_TESO, ");
                sql.Append(" VAL_PREC_MED_VLMO_TESO, ");
                sql.Append(" COD_ESCA_COT, ");
                sql.Append(" DATA_AQUI_VLMO_MANT_TESO, ");
                sql.Append(" PERC_RELC_MESM_VLMO_CIRC, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" DESC_OUTR_VLMO ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @COD_VLMO, ");
                sql.Append(" @COD_ESPE_ACAO, ");
                sql.Append(" @COD_CLAS_APRF, ");
                sql.Append(" @QTE_VLMO_MANT_TESO, ");
                sql.Append(" @VAL_PREC_MED_VLMO_TESO, ");
                sql.Append(" @COD_ESCA_COT, ");
                sql.Append(" @DATA_AQUI_VLMO_MANT_TESO, ");
                sql.Append(" @PERC_RELC_MESM_VLMO_CIRC, ");
                sql.Append(" @NUM_SEQ_DOCM, ");
                sql.Append(" @DESC_OUTR_VLMO ");
                sql.Append(" ) ");

                // The command is created first and its parameters are added afterwards, the same
                // order every method in this class follows.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@COD_VLMO", valorMantido.CodValorMobiliario);
                Database.AddInParameter("@COD_ESPE_ACAO", valorMantido.CodEspecieAcao);
                // The insert takes COD_CLAS_APRF from CodClasseAcao. Atualizar fills the same
                // column from CodAcaoPreferencial, and both read methods set both properties from
                // it.
                Database.AddInParameter("@COD_CLAS_APRF", valorMantido.CodClasseAcao);
                Database.AddInParameter("@QTE_VLMO_MANT_TESO", valorMantido.QuantidadeValorMantido);
                Database.AddInParameter("@VAL_PREC_MED_VLMO_TESO", valorMantido.ValorPrecoMedioMantido);
                Database.AddInParameter("@COD_ESCA_COT", valorMantido.CodEscalaCotacao);
                Database.AddInParameter("@DATA_AQUI_VLMO_MANT_TESO", valorMantido.DataAquisicaoMantido);
                Database.AddInParameter("@PERC_RELC_MESM_VLMO_CIRC", valorMantido.PercentualRelacao);
                // This line throws NullReferenceException if Documento is null, before anything is
                // executed.
                Database.AddInParameter("@NUM_SEQ_DOCM", valorMantido.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@DESC_OUTR_VLMO", valorMantido.DescricaoAcao);

                Database.ExecuteNonQuery();

                // @@IDENTITY returns the last identity generated in the current session, so this
                // query has to follow the insert directly, with no other insert in between.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar goes through its string form. For example, an identity of 42 becomes
                // "42" and then the int 42.
                numeroValor = int.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs whether the insert succeeded or threw.
                FecharConexao();
            }

            return numeroValor;

        }
        #endregion

        #region Listar

        /// <summary>
        /// Método para listar <see cref="ValorMobiliarioMantidoTesouraria"/>, conforme parâmetros informados
        /// </summary>
        /// <param name="_numeroSequencialDocumento">Número do documento de <see cref="ValorMobiliarioMantidoTesouraria"/></param>
        /// <returns>Lista de <see cref="ValorMobiliarioMantidoTesouraria"/></returns>
        public IList<ValorMobiliarioMantidoTesouraria> Listar(int _numeroSequencialDocumento)
        {
            // Uses the full lookup for the linked documents by passing onlyEnet as false.
            return Listar( _numeroSequencialDocumento, false);
        }


        /// <summary>
        /// Método para listar <see cref="ValorMobiliarioMantidoTesouraria"/>, conforme parâmetros informados
        /// </summary>
        /// <param name="_numeroSequencialDocumento">Número do documento de <see cref="ValorMobiliarioMantidoTesouraria"/></param>
        /// <returns>Lista de <see cref="ValorMobiliarioMantidoTesouraria"/></returns>
        public IList<ValorMobiliarioMantidoTesouraria> Listar(int _numeroSequencialDocumento, Boolean onlyEnet)
        {
            // Stays null only when an exception is thrown, and in that case it is never returned.
            IList<ValorMobiliarioMantidoTesouraria> listaValoresMantidos = null;
            ValorMobiliarioMantidoTesouraria valorMantido = null;

            try
            {
                StringBuilder sql = new StringBuilder();

                // AppendLine separates the clauses with newlines, so each fragment only needs its
                // own leading space.
                sql.AppendLine(" SELECT COD_VLMO");
                sql.AppendLine(" ,      COD_ESPE_ACAO");
                sql.AppendLine(" ,      COD_CLAS_APRF");
                sql.AppendLine(" ,      NUM_IDT_VLMO_MANT_TESO");
                sql.AppendLine(" ,      QTE_VLMO_MANT_TESO");
                sql.AppendLine(" ,      VAL_PREC_MED_VLMO_TESO");
                sql.AppendLine(" ,      COD_ESCA_COT");
                sql.AppendLine(" ,      DATA_AQUI_VLMO_MANT_TESO");
                sql.AppendLine(" ,      PERC_RELC_MESM_VLMO_CIRC");
                sql.AppendLine(" ,      NUM_SEQ_DOCM");
                sql.AppendLine(" ,      DESC_OUTR_VLMO");
                sql.AppendLine(" FROM   TFREVLMO_MANT_TESO");
                // The filter is on the document number alone, so all rows of that document come
                // back in whatever order the database returns them.
                sql.AppendLine(" WHERE  NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

                // The using block disposes the reader even if one of the parses below throws.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaValoresMantidos = new List<ValorMobiliarioMantidoTesouraria>();

                    // A new entity is created for every row, so the list never holds the same
                    // object twice.
                    while (dr.Read())
                    {
                        valorMantido = new ValorMobiliarioMantidoTesouraria();

                        // Each column is read through ToString and parsed, so the column must hold
                        // text the parse method accepts.
                        if (dr["NUM_IDT_VLMO_MANT_TESO"] != null)
                        {
                            valorMantido.NumValorMobiliarioMantido = Int32.Parse(dr["NUM_IDT_VLMO_MANT_TESO"].ToString());
                        }
                        if (dr["NUM_SEQ_DOCM"] != null)
                        {
                            // Each row triggers its own document lookup while the reader is still
                            // open. A document with 5 rows therefore makes 5 extra calls to the
                            // helper.
                            if (onlyEnet)
                                valorMantido.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()), onlyEnet);
                            else
                                valorMantido.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }
                        if (dr["COD_VLMO"] != null)
                        {
                            valorMantido.CodValorMobiliario = int.Parse(dr["COD_VLMO"].ToString());
                        }
                        if (dr["COD_ESPE_ACAO"] != null)
                        {
                            valorMantido.CodEspecieAcao = Int32.Parse(dr["COD_ESPE_ACAO"].ToString());
                        }
                        if (dr["COD_CLAS_APRF"] != null)
                        {
                            // COD_CLAS_APRF feeds both CodAcaoPreferencial here and CodClasseAcao
                            // below, so an entity read back has the two properties equal.
                            valorMantido.CodAcaoPreferencial = Int32.Parse(dr["COD_CLAS_APRF"].ToString());
                        }
                        if (dr["COD_CLAS_APRF"] != null)
                        {
                            valorMantido.CodClasseAcao = Int32.Parse(dr["COD_CLAS_APRF"].ToString());
                        }
                        if (dr["QTE_VLMO_MANT_TESO"] != null)
                        {
                            // Quantity is parsed as long.
                            valorMantido.QuantidadeValorMantido = long.Parse(dr["QTE_VLMO_MANT_TESO"].ToString());
                        }
                        if (dr["VAL_PREC_MED_VLMO_TESO"] != null)
                        {
                            // decimal.ToString and decimal.Parse both use the current thread
                            // culture, so the text round-trips. For example, 12.5 under pt-BR
                            // becomes "12,5" and parses back to 12.5.
                            valorMantido.ValorPrecoMedioMantido = decimal.Parse(dr["VAL_PREC_MED_VLMO_TESO"].ToString());
                        }
                        if (dr["COD_ESCA_COT"] != null)
                        {
                            valorMantido.CodEscalaCotacao = Int32.Parse(dr["COD_ESCA_COT"].ToString());
                        }
                        if (dr["DATA_AQUI_VLMO_MANT_TESO"] != null)
                        {
                            // A database NULL comes through as DBNull, whose string form is empty.
                            // That case maps to DateTime.MinValue instead of being parsed.
                            if (dr["DATA_AQUI_VLMO_MANT_TESO"].ToString() == "")
                            {
                                valorMantido.DataAquisicaoMantido = DateTime.MinValue;
                            }
                            else
                            {
                                // The date text comes from ToString under the current thread
                                // culture, but it is parsed with Idioma.Cultura.
                                valorMantido.DataAquisicaoMantido = DateTime.Parse(dr["DATA_AQUI_VLMO_MANT_TESO"].ToString(), Idioma.Cultura);
                            }
                        }
                        if (dr["PERC_RELC_MESM_VLMO_CIRC"] != null)
                        {
                            // Convert.ToDecimal on a string parses with the current thread
                            // culture.
                            valorMantido.PercentualRelacao = Convert.ToDecimal(dr["PERC_RELC_MESM_VLMO_CIRC"].ToString());
                        }
                        if (dr["DESC_OUTR_VLMO"] != null)
                        {
                            valorMantido.DescricaoAcao = dr["DESC_OUTR_VLMO"].ToString();
                        }


                        // The entity is added only after all of its columns have been mapped.
                        listaValoresMantidos.Add(valorMantido);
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

            return listaValoresMantidos;
        }

        #endregion Listar
        #region Selecionar
        /// <summary>
        /// Loads one row by its identity number. Returns null when no row matches. The document is
        /// always loaded with the helper's one-argument Selecionar, with no onlyEnet option.
        /// </summary>
        public ValorMobiliarioMantidoTesouraria Selecionar(int numeroValor)
        {
            ValorMobiliarioMantidoTesouraria valorMantido = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" COD_VLMO, ");
                sql.Append(" COD_ESPE_ACAO, ");
                sql.Append(" COD_CLAS_APRF, ");
                sql.Append(" NUM_IDT_VLMO_MANT_TESO, ");
                sql.Append(" QTE_VLMO_MANT_TESO, ");
                sql.Append(" VAL_PREC_MED_VLMO_TESO, ");
                sql.Append(" COD_ESCA_COT, ");
                sql.Append(" DATA_AQUI_VLMO_MANT_TESO, ");
                sql.Append(" PERC_RELC_MESM_VLMO_CIRC, ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" DESC_OUTR_VLMO ");
                sql.Append(" FROM TFREVLMO_MANT_TESO ");
                sql.Append(" WHERE NUM_IDT_VLMO_MANT_TESO = @NUM_IDT_VLMO_MANT_TESO");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_IDT_VLMO_MANT_TESO", numeroValor);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Uses if instead of while, so at most the first matching row is mapped.
                    if (dr.Read())
                    {
                        valorMantido = new ValorMobiliarioMantidoTesouraria();
                        if (dr["NUM_IDT_VLMO_MANT_TESO"] != null)
                        {
                            valorMantido.NumValorMobiliarioMantido = Int32.Parse(dr["NUM_IDT_VLMO_MANT_TESO"].ToString());
                        }
                        if (dr["NUM_SEQ_DOCM"] != null)
                        {
                            // The document lookup runs while the reader is still open.
                            valorMantido.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }
                        if (dr["COD_VLMO"] != null)
                        {
                            valorMantido.CodValorMobiliario = int.Parse(dr["COD_VLMO"].ToString());
                        }
                        if (dr["COD_ESPE_ACAO"] != null)
                        {
                            valorMantido.CodEspecieAcao = Int32.Parse(dr["COD_ESPE_ACAO"].ToString());
                        }
                        if (dr["COD_CLAS_APRF"] != null)
                        {
                            valorMantido.CodAcaoPreferencial = Int32.Parse(dr["COD_CLAS_APRF"].ToString());
                        }
                        if (dr["COD_CLAS_APRF"] != null)
                        {
                            valorMantido.CodClasseAcao = Int32.Parse(dr["COD_CLAS_APRF"].ToString());
                        }
                        if (dr["QTE_VLMO_MANT_TESO"] != null)
                        {
                            valorMantido.QuantidadeValorMantido = long.Parse(dr["QTE_VLMO_MANT_TESO"].ToString());
                        }
                        if (dr["VAL_PREC_MED_VLMO_TESO"] != null)
                        {
                            valorMantido.ValorPrecoMedioMantido = decimal.Parse(dr["VAL_PREC_MED_VLMO_TESO"].ToString());
                        }
                        if (dr["COD_ESCA_COT"] != null)
                        {
                            valorMantido.CodEscalaCotacao = Int32.Parse(dr["COD_ESCA_COT"].ToString());
                        }
                        if (dr["DATA_AQUI_VLMO_MANT_TESO"] != null)
                        {
                            if (dr["DATA_AQUI_VLMO_MANT_TESO"].ToString() == "")
                            {
                                valorMantido.DataAquisicaoMantido = DateTime.MinValue;
                            }
                            else
                            {
                                valorMantido.DataAquisicaoMantido = DateTime.Parse(dr["DATA_AQUI_VLMO_MANT_TESO"].ToString(), Idioma.Cultura);
                            }
                        }
                        if (dr["PERC_RELC_MESM_VLMO_CIRC"] != null)
                        {
                            valorMantido.PercentualRelacao = Convert.ToDecimal(dr["PERC_RELC_MESM_VLMO_CIRC"].ToString());
                        }
                        if (dr["DESC_OUTR_VLMO"] != null)
                        {
                            valorMantido.DescricaoAcao = dr["DESC_OUTR_VLMO"].ToString();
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

            return valorMantido;
        }
        #endregion
        #region Atualizar
        /// <summary>
        /// Overwrites the editable columns with values from valorMantido. The row to change is
        /// found by the identity number and document number taken from valorMantidoAnterior, so
        /// both arguments are needed even when they describe the same row.
        /// </summary>
        public void Atualizar(ValorMobiliarioMantidoTesouraria valorMantido, ValorMobiliarioMantidoTesouraria valorMantidoAnterior)
        {
            // The null check runs before the try block, so no command is created for bad
            // arguments.
            if (valorMantido == null || valorMantidoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {

                StringBuilder sql = new StringBuilder();

                sql.Append(" UPDATE TFREVLMO_MANT_TESO SET ");
                sql.Append(" COD_VLMO = @COD_VLMO, ");
                sql.Append(" COD_ESPE_ACAO = @COD_ESPE_ACAO, ");
                sql.Append(" COD_CLAS_APRF = @COD_CLAS_APRF, ");
                sql.Append(" QTE_VLMO_MANT_TESO = @QTE_VLMO_MANT_TESO, ");
                sql.Append(" VAL_PREC_MED_VLMO_TESO = @VAL_PREC_MED_VLMO_TESO, ");
                sql.Append(" COD_ESCA_COT = @COD_ESCA_COT, ");
                sql.Append(" DATA_AQUI_VLMO_MANT_TESO = @DATA_AQUI_VLMO_MANT_TESO, ");
                sql.Append(" PERC_RELC_MESM_VLMO_CIRC = @PERC_RELC_MESM_VLMO_CIRC, ");
                sql.Append(" DESC_OUTR_VLMO = @DESC_OUTR_VLMO ");
                sql.Append(" WHERE NUM_IDT_VLMO_MANT_TESO = @NUM_IDT_VLMO_MANT_TESO AND ");
                // NUM_SEQ_DOCM is used only in the WHERE clause, never in SET, so an update cannot
                // move a row to another document.
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@COD_VLMO", valorMantido.CodValorMobiliario);
                Database.AddInParameter("@COD_ESPE_ACAO", valorMantido.CodEspecieAcao);
                // COD_CLAS_APRF is written from CodAcaoPreferencial here, while Salvar writes it
                // from CodClasseAcao.
                Database.AddInParameter("@COD_CLAS_APRF", valorMantido.CodAcaoPreferencial);
                Database.AddInParameter("@QTE_VLMO_MANT_TESO", valorMantido.QuantidadeValorMantido);
                Database.AddInParameter("@VAL_PREC_MED_VLMO_TESO", valorMantido.ValorPrecoMedioMantido);
                Database.AddInParameter("@COD_ESCA_COT", valorMantido.CodEscalaCotacao);
                Database.AddInParameter("@DATA_AQUI_VLMO_MANT_TESO", valorMantido.DataAquisicaoMantido);
                Database.AddInParameter("@PERC_RELC_MESM_VLMO_CIRC", valorMantido.PercentualRelacao);
                // The key values come from the previous state, and valorMantidoAnterior.Documento
                // must not be null.
                Database.AddInParameter("@NUM_IDT_VLMO_MANT_TESO", valorMantidoAnterior.NumValorMobiliarioMantido);
                Database.AddInParameter("@NUM_SEQ_DOCM", valorMantidoAnterior.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@DESC_OUTR_VLMO", valorMantido.DescricaoAcao);
                // The affected-row count is not inspected, so a key pair that matches no row
                // changes nothing and raises no error.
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
        #region Excluir
        /// <summary>
        /// Deletes at most the one row whose identity number and document number both match. A pair
        /// that matches nothing deletes nothing and raises no error.
        /// </summary>
        public void Excluir(int numeroValor, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREVLMO_MANT_TESO ");
                // The parameter name differs from the column name. It must match the name passed
                // to AddInParameter exactly.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_VLMO_MANT_TESO = @NUM_IDT_VLMO_MANT_TESO");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_VLMO_MANT_TESO", numeroValor);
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
        /// Removes every row belonging to the document. A document with no rows is not an error.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREVLMO_MANT_TESO ");
                sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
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

        /// <summary>
        /// Counts the rows linked to a document. For example, a document with 3 rows returns 3, and
        /// one with none returns 0.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The starting value of -1 is never returned, because a failure propagates instead of
            // reaching the return.
            long qtd = -1;
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREVLMO_MANT_TESO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // COUNT(*) comes back as an int, and it is widened to long through its string
                // form.
                qtd = Int64.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return qtd;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Can be called any number of times. It does nothing when the connection is null or
        /// already closed.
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
        private bool _isDisposed = false;
        /// <summary>
        /// On explicit disposal it closes the connection. base.Dispose runs in the finally block,
        /// so the base class is disposed even if closing throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            try
            {
                // The flag guards the cleanup so that this class's work runs only while the object
                // is not yet marked as disposed.
                if (!_isDisposed)
                {
                    // Libera os recursos do objeto caso ele esteja sendo destruído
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
                // Runs for both explicit disposal and finalization, whatever happened above.
                base.Dispose(disposing);
            }
        }
    }
}
