/*
 * Reads and writes TFREDRI_PESS_EQPR rows for one document number (NUM_SEQ_DOCM) and maps them to
 * DiretorRelacaoInvestidorPessoaEquiparada entities. Read methods join TFREPESS to fill the
 * entity's Pessoa, and CarregarListaTelaDRI also joins the domain tables to add a description of
 * the responsibility type. Every query runs the same sequence on the shared Database object
 * inherited from DadosBase: CreateSqlStringCommand, then AddInParameter for each placeholder, then
 * a single Execute call. Because each step replaces the current command, two of these sequences
 * must not be interleaved on the same instance. Salvar and BuscarQuantidadeRegistros call
 * FecharConexao in a finally block, and Dispose calls it as well.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.FerramentasSQL;
    using System.Text;

    /// <summary>
    /// Data-access class for TFREDRI_PESS_EQPR and its child table TFREEND_DRI_PESS_EQPR. All SQL
    /// goes through the Database instance and signature that the constructor passes to DadosBase.
    /// </summary>
    public class DiretorRelacaoInvestidorPessoaEquiparadaDados : DadosBase
    {
        #region Constante

        /// <summary>
        /// Value that the constructor compares with its assinatura argument. It is used only for
        /// that equality test.
        /// </summary>
        private const string ASSINATURA = "22EC7038-9A1F-412d-A818-8EE8A192946F";

        #endregion

        #region Variáveis

        /// <summary>
        /// Connection that FecharConexao closes. While it is null, FecharConexao does nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Flag that Dispose reads before it closes the connection.
        /// </summary>
        private Boolean _isDisposed = false;

        #endregion

        #region Construtor

        /// <summary>
        /// The base constructor runs first, so DadosBase has already received database and
        /// assinatura by the time the signature check throws.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The comparison is an ordinal, case-sensitive string equality. Any difference,
            // including a null assinatura, throws, and no instance is handed back to the caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Inserts one row and returns the NUM_IDT_DRI value read back afterwards for the same
        /// document. The insert and the read-back are two separate commands on the shared Database
        /// object.
        /// </summary>
        public int Salvar(DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada)
        {
            int retorno = 0;

            // The null check comes before any SQL, so nothing is sent to the database for a null
            // argument.
            if (diretorRelacaoInvestidorPessoaEquiparada == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                // NUM_IDT_DRI does not appear in the column list, so its value is assigned by the
                // database and has to be queried after the insert.
                sql.Append(" INSERT INTO TFREDRI_PESS_EQPR ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_DRI_PESS_EQPR_CAD_PESS, ");
                sql.Append(" COD_TIPO_RESP, ");
                sql.Append(" DATA_INIC_COND_RESP, ");
                sql.Append(" DATA_FIM_COND_RESP, ");
                sql.Append(" DATA_REF_DOCM_DRI_CAD, ");
                sql.Append(" NUM_VERS_DOCM_DRI_CAD ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @CodigoIdentificacaoDiretorRelacaoInvestidor, ");
                sql.Append(" @CodigoTipoResponsabilidade, ");
                sql.Append(" @DataInicioCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" @DataFimCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" @DataReferenciaDocumento, ");
                sql.Append(" @NumeroVersaoDocumento ");
                sql.Append(" ) ");
                
                Database.CreateSqlStringCommand(sql.ToString());
                // The document number is read through FormularioCadastral.Documento, so both
                // nested objects must be non-null or a NullReferenceException is thrown before
                // anything executes.
                Database.AddInParameter("@NumeroSequencialDocumento", diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoIdentificacaoDiretorRelacaoInvestidor", diretorRelacaoInvestidorPessoaEquiparada.CodigoIdentificacaoDiretorRelacaoInvestidor);
                Database.AddInParameter("@CodigoTipoResponsabilidade",diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade);
                Database.AddInParameter("@DataInicioCondicaoDiretorRelacaoInvestidor",diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor);
                Database.AddInParameter("@DataFimCondicaoDiretorRelacaoInvestidor", diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor);
                Database.AddInParameter("@DataReferenciaDocumento", diretorRelacaoInvestidorPessoaEquiparada.DataReferenciaDocumentoCadastrado);
                Database.AddInParameter("@NumeroVersaoDocumento", diretorRelacaoInvestidorPessoaEquiparada.VersaoDocumentoCadastrado);

                // The insert has to finish before the MAX query below, because that query is meant
                // to see the new row.
                Database.ExecuteNonQuery();

                // The highest NUM_IDT_DRI among this document's rows is taken as the new row's
                // number. For example, if the document already holds numbers 4 and 7 and the
                // database gives the new row 8, the method returns 8.
                Database.CreateSqlStringCommand("SELECT MAX(TFREDRI_PESS_EQPR.NUM_IDT_DRI) NumeroDiretorRelacaoInvestidor FROM TFREDRI_PESS_EQPR WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoMax");
                Database.AddInParameter("@NumeroSequencialDocumentoMax", diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);

                // The scalar is turned into text and then parsed with Idioma.Cultura, so the
                // result must fit in an Int32.
                retorno = Int32.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed even when the
                // insert or the read-back throws.
                this.FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Rewrites one row. The previous entity locates the row by its old document number and
        /// NUM_IDT_DRI, and the new entity supplies the values to write.
        /// </summary>
        public void Atualizar(DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada, DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparadaAnterior)
        {
            // Both arguments are required, since one supplies the SET values and the other the
            // WHERE key.
            if (diretorRelacaoInvestidorPessoaEquiparada == null || diretorRelacaoInvestidorPessoaEquiparadaAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                // DATA_REF_DOCM_DRI_CAD and NUM_VERS_DOCM_DRI_CAD are not in the SET list, so the
                // stored reference date and version stay unchanged.
                sql.Append(" UPDATE TFREDRI_PESS_EQPR SET ");
                // NUM_SEQ_DOCM is set from the new entity, so an update can move the row to a
                // different document number.
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sql.Append(" COD_DRI_PESS_EQPR_CAD_PESS = @CodigoIdentificacaoDiretorRelacaoInvestidor, ");
                sql.Append(" COD_TIPO_RESP = @CodigoTipoResponsabilidade, ");
                sql.Append(" DATA_INIC_COND_RESP = @DataInicioCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" DATA_FIM_COND_RESP = @DataFimCondicaoDiretorRelacaoInvestidor ");

                // The key comes from the previous entity, so it still finds the row when this same
                // statement changes NUM_SEQ_DOCM.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sql.Append(" AND NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidorAnterior ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoIdentificacaoDiretorRelacaoInvestidor", diretorRelacaoInvestidorPessoaEquiparada.CodigoIdentificacaoDiretorRelacaoInvestidor);
                Database.AddInParameter("@CodigoTipoResponsabilidade", diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade);
                Database.AddInParameter("@DataInicioCondicaoDiretorRelacaoInvestidor", diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor);
                Database.AddInParameter("@DataFimCondicaoDiretorRelacaoInvestidor", diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor);
        
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", diretorRelacaoInvestidorPessoaEquiparadaAnterior.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidorAnterior", diretorRelacaoInvestidorPessoaEquiparadaAnterior.NumeroDiretorRelacaoInvestidor);

                // The affected-row count is not checked. If no row matches the old key, the call
                // returns normally without changing anything.
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes one row and its TFREEND_DRI_PESS_EQPR rows, matched by document number and
        /// NUM_IDT_DRI. The two DELETEs are separate commands, with no transaction shown around
        /// them.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento, Int64 numeroDiretorRelacaoInvestidor)
        {
            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                // Rows in the child table TFREEND_DRI_PESS_EQPR are removed first, so none of them
                // is left referring to the parent row that the second DELETE removes.
                sql.Append(" DELETE FROM TFREEND_DRI_PESS_EQPR ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoFilho ");
                sql.Append(" AND NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidorFilho ");

                Database.CreateSqlStringCommand(sql.ToString());
                
                Database.AddInParameter("@NumeroSequencialDocumentoFilho", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidorFilho", numeroDiretorRelacaoInvestidor);

                Database.ExecuteNonQuery();

                // A new builder is needed here, because appending to the old one would chain both
                // statements into a single command text.
                sql = new StringBuilder();

                // The parent row goes only after its child rows. If the first DELETE throws, this
                // statement never runs.
                sql.Append(" DELETE FROM TFREDRI_PESS_EQPR ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoPai ");
                sql.Append(" AND NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidorPai ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumentoPai", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidorPai", numeroDiretorRelacaoInvestidor);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same two-step delete as the overload above, but for every row of the document. Calling
        /// it on a document with no rows does nothing and does not throw.
        /// </summary>
        public void Excluir(Int64 numeroSequencialDocumento)
        {
            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                // Removes all child rows of the document before their parent rows, for the same
                // ordering reason as in the single-row overload.
                sql.Append(" DELETE FROM TFREEND_DRI_PESS_EQPR ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

                sql = new StringBuilder();

                sql.Append(" DELETE FROM TFREDRI_PESS_EQPR ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                // A fresh command is created, so the same parameter name can be added again
                // without clashing with the first command.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }

        }
        
        /// <summary>
        /// Loads one row by document number and NUM_IDT_DRI, together with its person data. Returns
        /// null when no row matches.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparada Selecionar(Int64 numeroSequencialDocumento, Int64 numeroDiretorRelacaoInvestidor)
        {
            DiretorRelacaoInvestidorPessoaEquiparada retorno = null;

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_IDT_DRI NumeroDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS CodigoIdentificacaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.COD_TIPO_RESP CodigoTipoResponsabilidade, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_INIC_COND_RESP DataInicioCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_FIM_COND_RESP DataFimCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_REF_DOCM_DRI_CAD DataReferenciaDocumento, ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_VERS_DOCM_DRI_CAD NumeroVersaoDocumento, ");
                sql.Append(" TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                sql.Append(" TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                sql.Append(" TFREPESS.NOME_PESS NomePessoa, ");
                sql.Append(" TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa ");
                sql.Append(" FROM TFREDRI_PESS_EQPR ");
                // With an INNER JOIN, a row whose COD_DRI_PESS_EQPR_CAD_PESS has no TFREPESS match
                // is not returned, so the method yields null for it.
                sql.Append(" INNER JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS ");
                sql.Append(" WHERE TFREDRI_PESS_EQPR.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" AND TFREDRI_PESS_EQPR.NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidor ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", numeroDiretorRelacaoInvestidor);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read, and retorno stays null when the reader is empty.
                    if (reader.Read())
                    {
                        retorno = new DiretorRelacaoInvestidorPessoaEquiparada();

                        // The two key columns are parsed without a DBNull check, since the WHERE
                        // clause compares both of them with parameter values.
                        retorno.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        retorno.NumeroDiretorRelacaoInvestidor = Int32.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        
                        // Each nullable column is copied only when it is not DBNull. Otherwise the
                        // property keeps the value the new entity was constructed with.
                        if (reader["CodigoIdentificacaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            retorno.CodigoIdentificacaoDiretorRelacaoInvestidor = Int32.Parse(reader["CodigoIdentificacaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["CodigoTipoResponsabilidade"] != DBNull.Value)
                        {
                            retorno.CodigoTipoResponsabilidade = Int32.Parse(reader["CodigoTipoResponsabilidade"].ToString());
                        }

                        if (reader["DataInicioCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            // Convert.ToDateTime on the text form parses with the current thread
                            // culture, unlike CarregarListaTelaDRI, which parses with
                            // Idioma.Cultura.
                            retorno.DataInicioCondicaoDiretorRelacaoInvestidor = Convert.ToDateTime(reader["DataInicioCondicaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["DataFimCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            retorno.DataFimCondicaoDiretorRelacaoInvestidor = Convert.ToDateTime(reader["DataFimCondicaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["DataReferenciaDocumento"] != DBNull.Value)
                        {
                            retorno.DataReferenciaDocumentoCadastrado = Convert.ToDateTime(reader["DataReferenciaDocumento"].ToString());
                        }

                        if (reader["NumeroVersaoDocumento"] != DBNull.Value)
                        {
                            // The version is parsed as Int16, so a stored version above 32767
                            // throws an OverflowException here.
                            retorno.VersaoDocumentoCadastrado = Int16.Parse(reader["NumeroVersaoDocumento"].ToString());
                        }
                        
                        // This column needs no DBNull check, because COD_IDT_PESS is the INNER
                        // JOIN key and can't be null in a joined row.
                        retorno.Pessoa.NumeroPessoa = Int32.Parse(reader["NumeroPessoa"].ToString(), Idioma.Cultura);

                        if (reader["TipoPessoa"] != DBNull.Value)
                        {
                            // Casting an integer to the TipoPessoa enum does not validate it, so a
                            // code with no matching enum member is still stored.
                            retorno.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(reader["TipoPessoa"].ToString()));
                        }

                        if (reader["NomePessoa"] != DBNull.Value)
                        {
                            retorno.Pessoa.NomePessoa = reader["NomePessoa"].ToString();
                        }

                        if (reader["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            retorno.Pessoa.IdentificacaoPessoa = reader["IdentificacaoPessoa"].ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }
        
        /// <summary>
        /// Loads every row of the table with its person data, across all documents. This variant
        /// does not read DATA_REF_DOCM_DRI_CAD or NUM_VERS_DOCM_DRI_CAD.
        /// </summary>
        public IList<DiretorRelacaoInvestidorPessoaEquiparada> Listar()
        {
            IList<DiretorRelacaoInvestidorPessoaEquiparada> retorno = null;

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_IDT_DRI NumeroDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS CodigoIdentificacaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.COD_TIPO_RESP CodigoTipoResponsabilidade, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_INIC_COND_RESP DataInicioCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_FIM_COND_RESP DataFimCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                sql.Append(" TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                sql.Append(" TFREPESS.NOME_PESS NomePessoa, ");
                sql.Append(" TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa ");
                sql.Append(" FROM TFREDRI_PESS_EQPR ");
                // The INNER JOIN leaves out rows that have no matching TFREPESS row, and the query
                // has no ORDER BY, so row order is whatever the database returns.
                sql.Append(" INNER JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS ");
                
                Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created before the loop, so an empty table gives an empty list
                    // rather than null.
                    retorno = new List<DiretorRelacaoInvestidorPessoaEquiparada>();

                    while (reader.Read())
                    {
                        DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();

                        diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = Int32.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);

                        if (reader["CodigoIdentificacaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.CodigoIdentificacaoDiretorRelacaoInvestidor = Int32.Parse(reader["CodigoIdentificacaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["CodigoTipoResponsabilidade"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade = Int32.Parse(reader["CodigoTipoResponsabilidade"].ToString());
                        }

                        if (reader["DataInicioCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor = Convert.ToDateTime(reader["DataInicioCondicaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["DataFimCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor = Convert.ToDateTime(reader["DataFimCondicaoDiretorRelacaoInvestidor"].ToString());
                        }
                        
                        diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NumeroPessoa = Int32.Parse(reader["NumeroPessoa"].ToString(), Idioma.Cultura);

                        if (reader["TipoPessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(reader["TipoPessoa"].ToString()));
                        }

                        if (reader["NomePessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NomePessoa = reader["NomePessoa"].ToString();
                        }

                        if (reader["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.IdentificacaoPessoa = reader["IdentificacaoPessoa"].ToString();
                        }

                        retorno.Add(diretorRelacaoInvestidorPessoaEquiparada);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Loads all rows of one document, including reference date and version, newest start date
        /// first. Rows without a person are kept.
        /// </summary>
        public IList<DiretorRelacaoInvestidorPessoaEquiparada> Listar(Int64 numeroSequencialDocumento)
        {
            IList<DiretorRelacaoInvestidorPessoaEquiparada> retorno = null;

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_IDT_DRI NumeroDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS CodigoIdentificacaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.COD_TIPO_RESP CodigoTipoResponsabilidade, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_INIC_COND_RESP DataInicioCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_FIM_COND_RESP DataFimCondicaoDiretorRelacaoInvestidor, ");
                sql.Append(" TFREDRI_PESS_EQPR.DATA_REF_DOCM_DRI_CAD DataReferenciaDocumento, ");
                sql.Append(" TFREDRI_PESS_EQPR.NUM_VERS_DOCM_DRI_CAD NumeroVersaoDocumento, ");
                sql.Append(" TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                sql.Append(" TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                sql.Append(" TFREPESS.NOME_PESS NomePessoa, ");
                sql.Append(" TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa ");
                sql.Append(" FROM TFREDRI_PESS_EQPR ");
                // The LEFT JOIN keeps rows that have no TFREPESS match, and their person columns
                // come back as DBNull.
                sql.Append(" LEFT JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS ");
                sql.Append(" WHERE TFREDRI_PESS_EQPR.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Sorts by start date descending, so the most recently started responsibility
                // comes first in the list.
                sql.Append("ORDER BY TFREDRI_PESS_EQPR.DATA_INIC_COND_RESP desc ");
                
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    retorno = new List<DiretorRelacaoInvestidorPessoaEquiparada>();

                    while (reader.Read())
                    {
                        DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();

                        diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = Int32.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);

                        if (reader["CodigoIdentificacaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.CodigoIdentificacaoDiretorRelacaoInvestidor = Int32.Parse(reader["CodigoIdentificacaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["CodigoTipoResponsabilidade"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade = Int32.Parse(reader["CodigoTipoResponsabilidade"].ToString());
                        }

                        if (reader["DataInicioCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor = Convert.ToDateTime(reader["DataInicioCondicaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["DataFimCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor = Convert.ToDateTime(reader["DataFimCondicaoDiretorRelacaoInvestidor"].ToString());
                        }

                        if (reader["DataReferenciaDocumento"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataReferenciaDocumentoCadastrado = Convert.ToDateTime(reader["DataReferenciaDocumento"].ToString());
                        }

                        if (reader["NumeroVersaoDocumento"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.VersaoDocumentoCadastrado = Int16.Parse(reader["NumeroVersaoDocumento"].ToString());
                        }

                        // Person fields are skipped when CodigoTipoResponsabilidade equals 9. For
                        // any other code, NumeroPessoa is parsed with no DBNull check, so those
                        // rows are expected to have a joined TFREPESS row.
                        if (diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade != 9)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NumeroPessoa = Int32.Parse(reader["NumeroPessoa"].ToString(), Idioma.Cultura);

                            if (reader["TipoPessoa"] != DBNull.Value)
                            {
                                diretorRelacaoInvestidorPessoaEquiparada.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(reader["TipoPessoa"].ToString()));
                            }

                            if (reader["NomePessoa"] != DBNull.Value)
                            {
                                diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NomePessoa = reader["NomePessoa"].ToString();
                            }

                            if (reader["IdentificacaoPessoa"] != DBNull.Value)
                            {
                                diretorRelacaoInvestidorPessoaEquiparada.Pessoa.IdentificacaoPessoa = reader["IdentificacaoPessoa"].ToString();
                            }
                        }

                        retorno.Add(diretorRelacaoInvestidorPessoaEquiparada);
                    }
                }
            }
            catch
            {
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Builds the list for the screen named in the method. Each row carries the person, the
        /// dates and the text of its responsibility type, taken from domain table
        /// codigoTabelaDominio in the configured language.
        /// </summary>
        public IList<DiretorRelacaoInvestidorPessoaEquiparada> CarregarListaTelaDRI(Int64 numeroSequencialDocumento, Int32 codigoTabelaDominio)
        {
            IList<DiretorRelacaoInvestidorPessoaEquiparada> listaRetorno = null;

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                sql.Append( "SELECT ");
                sql.Append( "TFREDET_DOMI.COD_OPC_DOMI CodigoOpcao, "); 
                sql.Append( "TFREDET_DOMI.DESC_OPC_DOMI DescricaoOpcaoDominio, ");
                sql.Append( "TFREDRI_PESS_EQPR.NUM_IDT_DRI NumeroDiretorRelacaoInvestidor, ");
                sql.Append( "TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                sql.Append( "TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                sql.Append( "TFREPESS.NOME_PESS NomePessoa, " );
                sql.Append( "TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                sql.Append( "TFREDRI_PESS_EQPR.DATA_INIC_COND_RESP DataInicioCondicaoDiretorRelacaoInvestidor, ");
                sql.Append( "TFREDRI_PESS_EQPR.DATA_FIM_COND_RESP DataFimCondicaoDiretorRelacaoInvestidor, ");
                sql.Append( "TFREDRI_PESS_EQPR.DATA_REF_DOCM_DRI_CAD DataReferenciaDocumento, ");
                sql.Append( "TFREDRI_PESS_EQPR.NUM_VERS_DOCM_DRI_CAD NumeroVersaoDocumento ");
                 
                sql.Append( "FROM TFREDRI_PESS_EQPR ");

                sql.Append( "INNER JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREDRI_PESS_EQPR.COD_DRI_PESS_EQPR_CAD_PESS " );
               
                // TFREDOCM joined to TFRECTRL_VERS_TAB_DOMI supplies the domain version recorded
                // for this document, so descriptions come from the version tied to the document.
                sql.Append( "INNER JOIN TFREDOCM ON TFREDOCM.NUM_SEQ_DOCM = TFREDRI_PESS_EQPR.NUM_SEQ_DOCM ");

                sql.Append( "INNER JOIN TFRECTRL_VERS_TAB_DOMI ON TFRECTRL_VERS_TAB_DOMI.NUM_SEQ_DOCM = TFREDOCM.NUM_SEQ_DOCM " );

                sql.Append( "INNER JOIN TFREDOMI ON TFREDOMI.NUM_VERS_DOMI = TFRECTRL_VERS_TAB_DOMI.NUM_VERS_DOMI " );
                sql.Append( "AND TFREDOMI.COD_TAB_DOMI = TFRECTRL_VERS_TAB_DOMI.COD_TAB_DOMI " );
                 
                // TFREDET_DOMI is matched on option, version and table, and the language condition
                // narrows it to one description per option.
                sql.Append( "INNER JOIN TFREDET_DOMI On TFREDET_DOMI.COD_OPC_DOMI = TFREDOMI.COD_OPC_DOMI " );
                sql.Append( "AND TFREDET_DOMI.NUM_VERS_DOMI = TFREDOMI.NUM_VERS_DOMI " );
                sql.Append( "AND TFREDET_DOMI.COD_TAB_DOMI = TFREDOMI.COD_TAB_DOMI " );
                // The language subquery maps Idioma.IdiomaConfigurado through COD_IDIO_SO. If it
                // finds no row, the comparison with NULL matches nothing and the list comes back
                // empty; if it finds several rows, the database raises an error.
                sql.Append( "AND TFREDET_DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) " );

                // Ties the domain option to the row's responsibility code. A row whose
                // COD_TIPO_RESP has no option in the requested domain table is dropped.
                sql.Append( "WHERE TFREDOMI.COD_OPC_DOMI = TFREDRI_PESS_EQPR.COD_TIPO_RESP " );
                sql.Append( "AND TFREDOCM.NUM_SEQ_DOCM = @NumeroSequencialDocumento " );
                sql.Append( "AND TFREDOMI.COD_TAB_DOMI = @CodigoTabelaDominio " );
                // Newest start date first, the same order as Listar(Int64).
                sql.Append("ORDER BY TFREDRI_PESS_EQPR.DATA_INIC_COND_RESP desc");
                                
                 Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoTabelaDominio", codigoTabelaDominio);
                // This value fills the @CodigoIdioma placeholder used inside the subquery.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                
                using (IDataReader reader = Database.ExecuteReader())
                {
                    listaRetorno = new List<DiretorRelacaoInvestidorPessoaEquiparada>();

                    while (reader.Read())
                    {
                        DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();

                        if (reader["CodigoOpcao"] != DBNull.Value)
                        {
                            // The option code is stored on DetalheDominio.Dominio, so the nested
                            // DetalheDominio and Dominio objects must exist on a new entity.
                            diretorRelacaoInvestidorPessoaEquiparada.DetalheDominio.Dominio.CodigoOpcao = int.Parse(reader["CodigoOpcao"].ToString(), Idioma.Cultura);
                        }

                        if (reader["DescricaoOpcaoDominio"] != DBNull.Value)
                        {
                            // Unlike the other read methods, this one trims text columns, which
                            // removes padding from fixed-width values.
                            diretorRelacaoInvestidorPessoaEquiparada.DetalheDominio.DescricaoOpcaoDominio = reader["DescricaoOpcaoDominio"].ToString().Trim();
                        }

                        if (reader["NumeroDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = Int32.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroPessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NumeroPessoa = Int32.Parse(reader["NumeroPessoa"].ToString().Trim());
                        }

                        if (reader["TipoPessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(reader["TipoPessoa"].ToString()));
                        }

                        if (reader["NomePessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NomePessoa = reader["NomePessoa"].ToString().Trim();
                        }

                        if (reader["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.Pessoa.IdentificacaoPessoa = reader["IdentificacaoPessoa"].ToString().Trim();
                        }

                        if (reader["DataInicioCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            // Dates here are parsed with Idioma.Cultura, so the text form of the
                            // value must match that culture's date pattern.
                            diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor = DateTime.Parse(reader["DataInicioCondicaoDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        }

                        if (reader["DataFimCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor = DateTime.Parse(reader["DataFimCondicaoDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        }

                        if (reader["DataReferenciaDocumento"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.DataReferenciaDocumentoCadastrado = DateTime.Parse(reader["DataReferenciaDocumento"].ToString(), Idioma.Cultura);
                        }

                        if (reader["NumeroVersaoDocumento"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorPessoaEquiparada.VersaoDocumentoCadastrado = short.Parse(reader["NumeroVersaoDocumento"].ToString(), Idioma.Cultura);
                        }

                        listaRetorno.Add(diretorRelacaoInvestidorPessoaEquiparada);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listaRetorno;
        }
        
        /// <summary>
        /// Counts the rows stored for one document. A document with no rows yields 0.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // The -1 is never returned, because the method either assigns the parsed count or
            // throws.
            Int64 retorno = -1;

            try
            {
                //StringBuilder                                         
                StringBuilder sql = new StringBuilder();

                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREDRI_PESS_EQPR ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The COUNT result is parsed as Int64 without a culture argument, so the current
                // thread culture applies.
                retorno = Int64.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection on both success and failure, in the same way as Salvar.
                this.FecharConexao();
            }

            return retorno;
        }
        
        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true), not on the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        //Fechando a conexão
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
                // The base Dispose runs even when closing the connection throws, so DadosBase
                // always gets its cleanup.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes _conexao only when it is set and not already Closed. A second call, for example
        /// from a method's finally block and then from Dispose, therefore does nothing.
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
