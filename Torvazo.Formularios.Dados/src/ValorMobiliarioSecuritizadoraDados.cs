/*
 * Reads and writes rows of TFREVLMO_FRML_SCRD, one per valor mobiliário entry attached to a
 * document, keyed by NUM_SEQ_DOCM plus NUM_IDT_VLMO. Every public method drives the inherited
 * Database object in the same sequence: build the SQL text, call CreateSqlStringCommand, add named
 * parameters, execute, then call FecharConexao in a finally block. The parameter and execute calls
 * carry no command handle, so they act on whatever command was created last, and that order has to
 * be kept. IndicadorInstituicaoRegimeFiduciario is written as a boolean column and mapped back to
 * 1 or 2 on the entity. The read methods return null, not an empty object or list, when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class ValorMobiliarioSecuritizadoraDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Expected value of the assinatura argument. The constructor compares it with exact,
        /// case-sensitive string equality, so any other text, including the same value in different
        /// letter case, is rejected.
        /// </summary>
        private const string ASSINATURA = @"4B50A099-FBD8-43b7-8BF3-87D8624E24B8";

        /// <summary>
        /// Connection closed by FecharConexao; it is touched only when it is non-null and not
        /// already closed.
        /// </summary>
        private IDbConnection _conexao = null;
        private bool _isDisposed = false;

        #endregion

        #region Construtores

        /// <summary>
        /// The base constructor runs before the signature check, so a mismatched assinatura still
        /// passes through DadosBase before a plain Exception is thrown, and the caller never
        /// receives an instance.
        /// </summary>
        public ValorMobiliarioSecuritizadoraDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            Database = database;

            if (ValorMobiliarioSecuritizadoraDados.ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Inserts one row for the entity and returns the identity value the database generated for
        /// it. NUM_IDT_VLMO is not in the column list, so that generated number is what Selecionar,
        /// Atualizar and Excluir later take as NumeroIdentificacaoValorMobiliario. A null argument
        /// throws before any command is built.
        /// </summary>
        public Int32 Salvar(ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            if (valorMobiliarioSecuritizadora == null)
            {
                throw new Exception(@"Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" INSERT INTO TFREVLMO_FRML_SCRD ( ");
                sql.Append(" COD_TIPO_VLMO, ");
                sql.Append(" IND_INST_RGIM_FIDU, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" ) VALUES ( ");

                sql.Append(@" @CodigoTipoValorMobiliario, ");
                sql.Append(@" @IndicadorInstituicaoRegimeFiduciario, ");
                sql.Append(@" @NumeroSequencialDocumento ");
                sql.Append(@" ) ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter(@"@NumeroSequencialDocumento", valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter(@"@CodigoTipoValorMobiliario", valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario);

                // Only 1 maps to true; every other value, such as 2, 0 or an unset field, is
                // written as false. Selecionar and Listar read a false column back as 2, so an
                // entity saved with 0 returns with 2.
                if (valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario == 1)
                {
                    Database.AddInParameter(@"@IndicadorInstituicaoRegimeFiduciario", true);
                }
                else
                {
                    Database.AddInParameter(@"@IndicadorInstituicaoRegimeFiduciario", false);
                }
                Database.ExecuteNonQuery();

                //autonumerador
                Database.CreateSqlStringCommand(@"Select @@Identity");
                // Select @@Identity runs as a second command after the insert and relies on
                // sharing its session. The scalar is converted to text and parsed with
                // Idioma.Cultura, so a value beyond Int32 range makes Int32.Parse throw.
                return Int32.Parse(Database.ExecuteScalar().ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
            }
            catch
            {
                // A bare throw rethrows with the original stack trace. The finally block still
                // closes the connection on both the success and the failure path.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes the row matching both the entity's document number and its
        /// NumeroIdentificacaoValorMobiliario. If no row matches, ExecuteNonQuery affects nothing
        /// and no error is raised.
        /// </summary>
        public void Excluir(ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            if (valorMobiliarioSecuritizadora == null)
            {
                throw new Exception(@"Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREVLMO_FRML_SCRD ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter(@"@NumeroSequencialDocumento", valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter(@"@NumeroIdentificacaoValorMobiliario", valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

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
        /// The subquery collects the NUM_IDT_VLMO values whose NUM_SEQ_DOCM equals the argument,
        /// and the outer DELETE removes every row carrying those identifiers. There is no null
        /// check because the argument is a value type.
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                sql.Append(@" DELETE FROM TFREVLMO_FRML_SCRD ");
                sql.Append(@"  WHERE NUM_IDT_VLMO IN (SELECT A.NUM_IDT_VLMO FROM TFREVLMO_FRML_SCRD A WHERE A.NUM_SEQ_DOCM = @NumeroSequencialDocumento) ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter(@"@NumeroSequencialDocumento", numeroSequencialDocto);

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
        /// Rewrites CodigoTipoValorMobiliario and the indicator for the row identified by document
        /// number plus NUM_IDT_VLMO. The key columns themselves are never changed here.
        /// </summary>
        public void Atualizar(ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            if (valorMobiliarioSecuritizadora == null)
            {
                throw new Exception(@"Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(@" UPDATE TFREVLMO_FRML_SCRD SET ");
                sql.Append(@" COD_TIPO_VLMO = @CodigoTipoValorMobiliario, ");
                sql.Append(@" IND_INST_RGIM_FIDU = @IndicadorInstituicaoRegimeFiduciario ");
                sql.Append(@" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento and NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter(@"@CodigoTipoValorMobiliario", valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario);

                // Uses the same 1-to-true, anything-else-to-false mapping as Salvar, so an insert
                // and an update store the same value for one entity.
                if (valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario == 1)
                {
                    Database.AddInParameter(@"@IndicadorInstituicaoRegimeFiduciario", true);
                }
                else
                {
                    Database.AddInParameter(@"@IndicadorInstituicaoRegimeFiduciario", false);
                }
                
                Database.AddInParameter(@"@NumeroSequencialDocumento", valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                Database.AddInParameter(@"@NumeroIdentificacaoValorMobiliario", valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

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
        /// Returns the row for the given key pair, or null when none exists, so callers must test
        /// for null before using the result.
        /// </summary>
        public ValorMobiliarioSecuritizadora Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
        {
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(@" SELECT ");
                sql.Append(@" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(@" COD_TIPO_VLMO CodigoTipoValorMobiliario, ");
                sql.Append(@" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
                sql.Append(@" IND_INST_RGIM_FIDU IndicadorInstituicaoRegimeFiduciario ");
                sql.Append(@" FROM TFREVLMO_FRML_SCRD ");
                sql.Append(@" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento and NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter(@"@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter(@"@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

                // The using block disposes the reader before finally closes the connection. Only
                // the first row is read, and any further matches are ignored.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
                        // The document number is read through its text form with Int32.Parse and
                        // then widened to long, so the stored value must lie within Int32 range
                        // for this line to succeed.
                        valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = ((long)(Int32.Parse(dataReader[@"NumeroSequencialDocumento"].ToString())));

                        // A NULL indicator leaves the property at its default value. True becomes
                        // 1 and false becomes 2, which is the inverse of the write mapping.
                        if (dataReader[@"IndicadorInstituicaoRegimeFiduciario"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(dataReader[@"IndicadorInstituicaoRegimeFiduciario"]))
                            {
                                valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario = 1;
                            }
                            else
                            {
                                valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario = 2;
                            }
                        }

                        if (dataReader[@"CodigoTipoValorMobiliario"] != DBNull.Value)
                        {
                            valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario = Convert.ToInt32(dataReader[@"CodigoTipoValorMobiliario"]);
                        }

                        if (dataReader[@"NumeroIdentificacaoValorMobiliario"] != DBNull.Value)
                        {
                            valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(dataReader[@"NumeroIdentificacaoValorMobiliario"]);
                        }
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
            return valorMobiliarioSecuritizadora;
        }

        /// <summary>
        /// Lists a document's entries. A codigoIdentificador above zero narrows the result to that
        /// one NUM_IDT_VLMO, while zero or a negative value returns them all. The result is null,
        /// not an empty list, when no row matches.
        /// </summary>
        public List<ValorMobiliarioSecuritizadora> Listar(long numeroSequencialDocumento, bool ordemDecrescente, int codigoIdentificador)
        {
            List<ValorMobiliarioSecuritizadora> listaValorMobiliarioSecuritizadora = null;
            try
            {

                StringBuilder sql = new StringBuilder();
                sql.Append(@" SELECT ");
                sql.Append(@" A.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(@" A.COD_TIPO_VLMO CodigoTipoValorMobiliario, ");
                sql.Append(@" A.NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
                sql.Append(@" A.IND_INST_RGIM_FIDU IndicadorInstituicaoRegimeFiduciario, ");
                // Left-pads the emission name with thirty zeros and keeps the rightmost 30
                // characters, so names sort by length before content. For example, 'Z' becomes 29
                // zeros plus Z and 'AB' becomes 28 zeros plus AB; because '0' sorts before 'A',
                // 'Z' orders first. MIN picks one value per group when the joins return several
                // names.
                sql.Append(@" MIN(substring('000000000000000000000000000000' + B.NOME_EMIS_VLMO,len('000000000000000000000000000000' + B.NOME_EMIS_VLMO)-29,30)) NOME_EMIS, ");
                sql.Append(@" MIN(substring('000000000000000000000000000000' + C.NOME_SERI_EMIS,len('000000000000000000000000000000' + C.NOME_SERI_EMIS)-29,30)) NOME_SERI_EMIS ");
                // The inner joins drop any entry that has no matching emission in TFREEMIS_VLMO or
                // no series in TFRESERI_EMIS_VLMO, so such entries never appear in the list.
                sql.Append(@" FROM TFREVLMO_FRML_SCRD A");
                sql.Append(@" INNER JOIN ");
                sql.Append(@" TFREEMIS_VLMO B ON A.NUM_IDT_VLMO = B.NUM_IDT_VLMO ");
                sql.Append(@" INNER JOIN TFRESERI_EMIS_VLMO C  ");
                sql.Append(@" ON B.NUM_IDT_EMIS = C.NUM_IDT_EMIS ");
                sql.Append(@" WHERE A.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // The filter and its parameter are added under the same condition, which keeps the
                // SQL text and the parameter set in step.
                if (codigoIdentificador > 0)
                    sql.Append(@" AND A.NUM_IDT_VLMO = @NUM_IDT_VLMO ");
                // Grouping on all four selected A columns yields one row per entry, even when the
                // joins fan out over several emissions or series.
                sql.Append(@" GROUP BY A.COD_TIPO_VLMO, A.NUM_SEQ_DOCM, A.NUM_IDT_VLMO ,A.IND_INST_RGIM_FIDU");
                // ordemDecrescente reverses each of the three sort keys, not only the first: the
                // type code, then the padded emission name, then the padded series name.
                sql.Append(@" ORDER BY A.COD_TIPO_VLMO");
                if (ordemDecrescente)
                {
                    sql.Append(@" DESC ");
                }
                sql.Append(" ,NOME_EMIS");
                if (ordemDecrescente)
                {
                    sql.Append(" DESC ");
                }
                sql.Append(" ,NOME_SERI_EMIS");
                if (ordemDecrescente)
                {
                    sql.Append(" DESC ");
                }

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter(@"@NumeroSequencialDocumento", numeroSequencialDocumento);
                if (codigoIdentificador > 0)
                    Database.AddInParameter(@"@NUM_IDT_VLMO", codigoIdentificador);
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // The list is created lazily on the first row read, which is why a query
                        // with no rows returns null.
                        if (listaValorMobiliarioSecuritizadora == null)
                        {
                            listaValorMobiliarioSecuritizadora = new List<ValorMobiliarioSecuritizadora>();
                        }
                        ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
                        valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = ((long)(Int32.Parse(dataReader[@"NumeroSequencialDocumento"].ToString())));

                        if (dataReader[@"IndicadorInstituicaoRegimeFiduciario"] != DBNull.Value)
                        {
                            if (Convert.ToBoolean(dataReader[@"IndicadorInstituicaoRegimeFiduciario"]))
                            {
                                valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario = 1;
                            }
                            else
                            {
                                valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario = 2;
                            }
                        }

                        if (dataReader[@"CodigoTipoValorMobiliario"] != DBNull.Value)
                        {
                            valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario = Convert.ToInt32(dataReader[@"CodigoTipoValorMobiliario"]);
                        }

                        if (dataReader[@"NumeroIdentificacaoValorMobiliario"] != DBNull.Value)
                        {
                            valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario = Convert.ToInt32(dataReader[@"NumeroIdentificacaoValorMobiliario"]);
                        }

                        listaValorMobiliarioSecuritizadora.Add(valorMobiliarioSecuritizadora);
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
            return listaValorMobiliarioSecuritizadora;
        }


        #endregion

        #region Metodos Protegidos

        /// <summary>
        /// Closes the connection only when disposing is true and the object is not already marked
        /// disposed. The finally block forwards to base.Dispose even if closing throws.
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

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Closes _conexao only when it exists and is not already Closed. Every public method's
        /// finally block and Dispose call it, and a repeat call does nothing because a null or
        /// closed connection is skipped.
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
