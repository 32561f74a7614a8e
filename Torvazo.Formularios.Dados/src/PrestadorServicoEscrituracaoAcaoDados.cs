/*
 * Reads and writes rows of the TFREPRES_SERV_ECAC table and maps them to and from
 * PrestadorServicoEscrituracaoAcao objects. Each row belongs to a document through NUM_SEQ_DOCM
 * and is numbered within it by NUM_PRES_SERV_ECAC. Every method builds its SQL text in a
 * StringBuilder and passes it to the inherited Database with CreateSqlStringCommand, then adds
 * named parameters and runs it as a non-query, scalar or reader. Reads join TFREPESS to fill the
 * nested Pessoa, and the Listar overloads also join TFREFRML_CAD to fill the form's
 * service-provider indicator. Salvar returns the row number it reads back after the insert;
 * Atualizar, Selecionar and the two-key Excluir use that same number to address one row, and most
 * methods call FecharConexao from a finally block, as Dispose does.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for service-provider rows. It can only be built with the matching signature
    /// string, and it runs all its commands through the inherited Database, with FecharConexao as
    /// the shared cleanup step.
    /// </summary>
    public class PrestadorServicoEscrituracaoAcaoDados : DadosBase
    {
        #region TFREDOCM_EMIS

        #region Atributos

        /// <summary>
        /// The constructor's assinatura argument must equal this value exactly. C# string
        /// inequality is ordinal, so case and hyphens count.
        /// </summary>
        private const String ASSINATURA = "09B98EBE-B918-4988-8164-AAB359F2CE68";
        /// <summary>
        /// Connection that FecharConexao closes. FecharConexao checks it for null first, so a null
        /// value makes that method do nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Flag read by Dispose; once it is true, the connection-closing step is skipped.
        /// </summary>
        private bool _isDisposed = false;
        #endregion Atributos

        #region Construtor

        /// <summary>
        /// Passes database and assinatura to DadosBase first, then rejects the object if assinatura
        /// differs from ASSINATURA, so the check runs after base setup. A null assinatura also
        /// fails, since it never equals the constant.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                // A plain Exception is thrown, so callers cannot catch a more specific type for a
                // wrong signature.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        #region Crud

        /// <summary>
        /// Inserts one row for the object's document and returns the NUM_PRES_SERV_ECAC that MAX
        /// finds for that document afterwards. The insert does not name NUM_PRES_SERV_ECAC, so its
        /// value comes from the database. For example, if document 10 holds rows 1 and 2 and the
        /// new row gets 3, the lookup returns 3.
        /// </summary>
        public int Salvar(PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao)
        {
            int retorno = 0;

            // Null is rejected before the try block, so no command is built and the finally block
            // that calls FecharConexao is not reached.
            if (prestadorServicoEscrituracaoAcao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" INSERT INTO TFREPRES_SERV_ECAC ( ");
                consultaSQL.Append(" NUM_SEQ_DOCM, ");
                consultaSQL.Append(" COD_PRES_SERV_ECAC_CAD_PESS, ");
                consultaSQL.Append(" DATA_INIC_PRST_SERV_ECAC, ");
                consultaSQL.Append(" DATA_FIM_PRST_SERV_ECAC, ");
                consultaSQL.Append(" DATA_REF_DOCM_PRES_SERV_ECAC_CAD , ");
                consultaSQL.Append(" NUM_VERS_DOCM_PRES_SERV_ECAC_CAD  ");
                consultaSQL.Append(" ) VALUES ( ");
                consultaSQL.Append(" @NumeroSequencialDocumento, ");
                consultaSQL.Append(" @CodigoIdentificacaoPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append(" @DataInicioPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" @DataFimPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" @DataReferenciaCadastrada,       ");
                consultaSQL.Append(" @NumeroVersaoCadastrada       ");
                consultaSQL.Append(" ) ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                // The document number is read through FormularioCadastral.Documento, so both must
                // be non-null on the object passed in; otherwise a NullReferenceException is
                // raised inside the try block.
                Database.AddInParameter("@NumeroSequencialDocumento", prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoIdentificacaoPrestadorServicoEscrituracaoAcao", prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@DataInicioPrestacaoServicoEscrituracaoAcao", prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao);
                Database.AddInParameter("@DataFimPrestacaoServicoEscrituracaoAcao", prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao);
                // The reference date and version are written only by this insert; the UPDATE in
                // Atualizar leaves these two columns out.
                Database.AddInParameter("@DataReferenciaCadastrada", prestadorServicoEscrituracaoAcao.DataReferenciaDocumentoCadastrado);
                Database.AddInParameter("@NumeroVersaoCadastrada", prestadorServicoEscrituracaoAcao.VersaoDocumentoCadastrado);

                // The insert must run before the key lookup. In the other order, MAX would return
                // the highest number that existed before this row.
                Database.ExecuteNonQuery();

                // Bloco responsável por recuperar a chave primária da tabela, para utilizar em outros métodos
                Database.CreateSqlStringCommand("SELECT MAX(TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC) NumeroSequencialPrestadorServicoEscrituracaoAcao FROM TFREPRES_SERV_ECAC WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoMax");

                // The lookup uses its own parameter name and filters by the same document number
                // as the insert, so MAX only considers that document's rows.
                Database.AddInParameter("@NumeroSequencialDocumentoMax", prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);

                // The scalar is turned into text and parsed with Idioma.Cultura. If MAX finds no
                // row it yields DBNull, whose text is empty, and Int32.Parse throws
                // FormatException; a value above 2147483647 throws OverflowException.
                retorno = Int32.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);

            }
            catch
            {
                // Rethrows unchanged and keeps the stack trace; the finally block still runs on
                // both success and failure.
                throw;
            }
            finally
            {
                // Runs whether the insert, the lookup or the parse failed, so a failure partway
                // through still closes the connection.
                FecharConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Rewrites the row found by the previous object's document number and NUM_PRES_SERV_ECAC,
        /// using the current object's document number, person code and dates. The return value of
        /// ExecuteNonQuery is not checked, so an update that matches no row goes unreported.
        /// </summary>
        public void Atualizar(
            PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao,
            PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcaoAnterior)
        {

            // Two objects are needed because the new values and the old key come from separate
            // instances. Passing the same object twice updates the row in place under its current
            // key.
            if (prestadorServicoEscrituracaoAcao == null || prestadorServicoEscrituracaoAcaoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" UPDATE TFREPRES_SERV_ECAC SET ");
                // NUM_SEQ_DOCM can change here. That moves the row to another document, while
                // NUM_PRES_SERV_ECAC keeps its value.
                consultaSQL.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                consultaSQL.Append(" COD_PRES_SERV_ECAC_CAD_PESS = @CodigoIdentificacaoPrestadorServicoEscrituracaoAcao , ");
                consultaSQL.Append(" DATA_INIC_PRST_SERV_ECAC = @DataInicioPrestacaoServicoEscrituracaoAcao , ");
                consultaSQL.Append(" DATA_FIM_PRST_SERV_ECAC = @DataFimPrestacaoServicoEscrituracaoAcao  ");
                consultaSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                consultaSQL.Append(" AND NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcaoAnterior ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoIdentificacaoPrestadorServicoEscrituracaoAcao", prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@DataInicioPrestacaoServicoEscrituracaoAcao", prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao);
                Database.AddInParameter("@DataFimPrestacaoServicoEscrituracaoAcao", prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao);

                // The old key comes only from the previous object, so its
                // NumeroSequencialPrestadorServicoEscrituracaoAcao must be set, for example from
                // Salvar's return value or from one of the read methods.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", prestadorServicoEscrituracaoAcaoAnterior.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcaoAnterior", prestadorServicoEscrituracaoAcaoAnterior.NumeroSequencialPrestadorServicoEscrituracaoAcao);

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
        /// Removes one service-provider row, plus the TFREEND_PRES_SERV_ECAC rows that share its
        /// document and row number. These are two separate commands run one after the other.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, long numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                // The TFREEND_PRES_SERV_ECAC rows are deleted first, so nothing keyed to this pair
                // is left when the parent row goes. If this first delete throws, the second one
                // never runs.
                consultaSQL.Append(" DELETE FROM TFREEND_PRES_SERV_ECAC ");
                consultaSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoFilho ");
                consultaSQL.Append(" AND NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcaoFilho ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                // The distinct Filho and Pai parameter names keep the two commands' parameters
                // apart, even though they carry the same values.
                Database.AddInParameter("@NumeroSequencialDocumentoFilho", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcaoFilho", numeroSequencialPrestadorServicoEscrituracaoAcao);

                Database.ExecuteNonQuery();

                // A fresh StringBuilder is needed here because the first one still holds the text
                // of the child delete.
                consultaSQL = new StringBuilder();

                consultaSQL.Append(" DELETE FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoPai ");
                consultaSQL.Append(" AND NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcaoPai ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumentoPai", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcaoPai", numeroSequencialPrestadorServicoEscrituracaoAcao);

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
        /// Deletes every TFREPRES_SERV_ECAC row of the document in a single command. Unlike the
        /// two-key overload, it sends no delete to TFREEND_PRES_SERV_ECAC. A document with no rows
        /// leaves the table unchanged.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" DELETE FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append("  WHERE NUM_SEQ_DOCM = @numeroSequencialDocumento ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                Database.AddInParameter("@numeroSequencialDocumento", numeroSequencialDocumento);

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
        /// Returns the row matching both keys with its person data, or null when nothing matches.
        /// Because the join with TFREPESS is INNER, a row whose person code has no TFREPESS match
        /// also gives null. The reference date and version are not selected, so those properties
        /// keep a new object's defaults.
        /// </summary>
        public PrestadorServicoEscrituracaoAcao Selecionar(long numeroSequencialDocumento, long numeroSequencialPrestadorServicoEscrituracaoAcao)
        {

            PrestadorServicoEscrituracaoAcao retorno = null;

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" SELECT ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS CodigoIdentificacaoPrestadorServicoEscrituracaoAcao , ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_INIC_PRST_SERV_ECAC DataInicioPrestacaoServicoEscrituracaoAcao , ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_FIM_PRST_SERV_ECAC DataFimPrestacaoServicoEscrituracaoAcao , ");
                consultaSQL.Append(" TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                consultaSQL.Append(" TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                consultaSQL.Append(" TFREPESS.NOME_PESS NomePessoa, ");
                consultaSQL.Append(" TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa ");
                consultaSQL.Append(" FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append(" INNER JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS ");
                consultaSQL.Append(" WHERE TFREPRES_SERV_ECAC.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consultaSQL.Append(" AND TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcao ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", numeroSequencialPrestadorServicoEscrituracaoAcao);

                // The using block disposes the reader before the finally block calls
                // FecharConexao, so the reader is closed first and the connection after it.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // A single Read is used because the two keys are expected to pick at most one
                    // row. When there is no row, retorno stays null.
                    if (dr.Read())
                    {
                        retorno = new PrestadorServicoEscrituracaoAcao();

                        // The two key columns are parsed without a DBNull check, so they must hold
                        // values. They are parsed as Int32 even though the method takes long, so a
                        // number above 2147483647 throws OverflowException.
                        retorno.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        retorno.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);

                        // Each optional column is copied only when it is not DBNull. A null in the
                        // database leaves the property at whatever the new object's constructor
                        // set.
                        if (dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            retorno.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataInicioPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            // The date is converted to text and parsed back with Idioma.Cultura,
                            // so the provider's text form of the date must be readable under that
                            // culture.
                            retorno.DataInicioPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataInicioPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataFimPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            retorno.DataFimPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataFimPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NumeroPessoa"] != DBNull.Value)
                        {
                            retorno.Pessoa.NumeroPessoa = Int32.Parse(dr["NumeroPessoa"].ToString(), Idioma.Cultura);
                        }

                        if (dr["TipoPessoa"] != DBNull.Value)
                        {
                            // TipoPessoa is parsed without a culture and cast straight to the
                            // enum. A stored 2 becomes (TipoPessoa)2 even if the enum has no
                            // member with that value, because the cast does no range check.
                            retorno.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(dr["TipoPessoa"].ToString()));
                        }
                        if (dr["NomePessoa"] != DBNull.Value)
                        {
                            retorno.Pessoa.NomePessoa = dr["NomePessoa"].ToString();
                        }
                        if (dr["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            retorno.Pessoa.IdentificacaoPessoa = dr["IdentificacaoPessoa"].ToString();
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


            return retorno;
        }

        /// <summary>
        /// Returns every service-provider row of every document, each with its person data and the
        /// form's IND_EXIS_PRES_SERV flag. Both joins are INNER, so a row missing its TFREPESS
        /// person or its TFREFRML_CAD form is left out. There is no ORDER BY, so rows come in
        /// whatever order the database returns.
        /// </summary>
        public IList<PrestadorServicoEscrituracaoAcao> Listar()
        {

            IList<PrestadorServicoEscrituracaoAcao> retorno = null;

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" SELECT ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS CodigoIdentificacaoPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_INIC_PRST_SERV_ECAC DataInicioPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_FIM_PRST_SERV_ECAC DataFimPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                consultaSQL.Append(" TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                consultaSQL.Append(" TFREPESS.NOME_PESS NomePessoa, ");
                consultaSQL.Append(" TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                consultaSQL.Append(" TFREFRML_CAD.IND_EXIS_PRES_SERV IndicadorExistenciaPrestadorServico ");
                consultaSQL.Append(" FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append(" INNER JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS ");
                consultaSQL.Append(" INNER JOIN TFREFRML_CAD ON TFREFRML_CAD.NUM_SEQ_DOCM = TFREPRES_SERV_ECAC.NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // The list is created before the first Read, so a query with no rows returns
                    // an empty list rather than null. retorno stays null only on a path that
                    // throws, and that exception is rethrown.
                    retorno = new List<PrestadorServicoEscrituracaoAcao>();

                    while (dr.Read())
                    {
                        // A new object for each row keeps the list entries independent of one
                        // another.
                        PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();

                        prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);

                        if (dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataInicioPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataInicioPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataFimPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataFimPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NumeroPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa = Int32.Parse(dr["NumeroPessoa"].ToString(), Idioma.Cultura);
                        }

                        if (dr["TipoPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(dr["TipoPessoa"].ToString()));
                        }
                        if (dr["NomePessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa = dr["NomePessoa"].ToString();
                        }
                        if (dr["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa = dr["IdentificacaoPessoa"].ToString();
                        }

                        if (dr["IndicadorExistenciaPrestadorServico"] != DBNull.Value)
                        {
                            // Boolean.Parse accepts only the text True or False, ignoring case and
                            // surrounding whitespace. A column whose text reads 1 or 0 would throw
                            // FormatException.
                            prestadorServicoEscrituracaoAcao.FormularioCadastral.IndicadorExistenciaPrestadorServico = Boolean.Parse(dr["IndicadorExistenciaPrestadorServico"].ToString());
                        }

                        retorno.Add(prestadorServicoEscrituracaoAcao);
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

            return retorno;
        }

        /// <summary>
        /// Uses the same joins and mapping as the parameterless Listar, limited to one document. It
        /// also reads the reference date and version, and orders rows by ascending
        /// NUM_PRES_SERV_ECAC.
        /// </summary>
        public IList<PrestadorServicoEscrituracaoAcao> Listar(long numeroSequencialDocumento)
        {

            IList<PrestadorServicoEscrituracaoAcao> retorno = null;

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" SELECT ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS CodigoIdentificacaoPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_INIC_PRST_SERV_ECAC DataInicioPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_FIM_PRST_SERV_ECAC DataFimPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_REF_DOCM_PRES_SERV_ECAC_CAD  DataReferenciaCadastrada, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_VERS_DOCM_PRES_SERV_ECAC_CAD  NumeroVersaoCadastrada, ");
                consultaSQL.Append(" TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                consultaSQL.Append(" TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                consultaSQL.Append(" TFREPESS.NOME_PESS NomePessoa, ");
                consultaSQL.Append(" TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa, ");
                consultaSQL.Append(" TFREFRML_CAD.IND_EXIS_PRES_SERV IndicadorExistenciaPrestadorServico ");
                consultaSQL.Append(" FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append(" INNER JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS ");
                consultaSQL.Append(" INNER JOIN TFREFRML_CAD ON TFREFRML_CAD.NUM_SEQ_DOCM = TFREPRES_SERV_ECAC.NUM_SEQ_DOCM ");
                consultaSQL.Append(" WHERE TFREPRES_SERV_ECAC.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                consultaSQL.Append(" ORDER BY TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    retorno = new List<PrestadorServicoEscrituracaoAcao>();

                    while (dr.Read())
                    {
                        PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();

                        prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);

                        if (dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataInicioPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataInicioPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataFimPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataFimPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataReferenciaCadastrada"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataReferenciaDocumentoCadastrado = DateTime.Parse(dr["DataReferenciaCadastrada"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NumeroVersaoCadastrada"] != DBNull.Value)
                        {
                            // The version is parsed as Int16, so a stored value above 32767 throws
                            // OverflowException. Salvar writes this value from
                            // VersaoDocumentoCadastrado.
                            prestadorServicoEscrituracaoAcao.VersaoDocumentoCadastrado = Int16.Parse(dr["NumeroVersaoCadastrada"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NumeroPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa = Int32.Parse(dr["NumeroPessoa"].ToString(), Idioma.Cultura);
                        }

                        if (dr["TipoPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(dr["TipoPessoa"].ToString()));
                        }
                        if (dr["NomePessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa = dr["NomePessoa"].ToString();
                        }
                        if (dr["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa = dr["IdentificacaoPessoa"].ToString();
                        }

                        if (dr["IndicadorExistenciaPrestadorServico"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.FormularioCadastral.IndicadorExistenciaPrestadorServico = Boolean.Parse(dr["IndicadorExistenciaPrestadorServico"].ToString());
                        }

                        retorno.Add(prestadorServicoEscrituracaoAcao);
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
            return retorno;
        }

        /// <summary>
        /// Loads one document's rows, including reference date and version but not the form flag,
        /// with no ORDER BY. The LEFT JOIN keeps rows whose person code has no TFREPESS match.
        /// Their four person columns come back DBNull, and the checks below leave Pessoa at its
        /// defaults.
        /// </summary>
        public IList<PrestadorServicoEscrituracaoAcao> CarregarListaTela(long numeroSequencialDocumento)
        {

            IList<PrestadorServicoEscrituracaoAcao> retorno = null;

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append("SELECT ");
                consultaSQL.Append("TFREPRES_SERV_ECAC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                consultaSQL.Append("TFREPRES_SERV_ECAC.NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append("TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS CodigoIdentificacaoPrestadorServicoEscrituracaoAcao, ");
                consultaSQL.Append("TFREPRES_SERV_ECAC.DATA_INIC_PRST_SERV_ECAC DataInicioPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append("TFREPRES_SERV_ECAC.DATA_FIM_PRST_SERV_ECAC DataFimPrestacaoServicoEscrituracaoAcao, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.DATA_REF_DOCM_PRES_SERV_ECAC_CAD  DataReferenciaCadastrada, ");
                consultaSQL.Append(" TFREPRES_SERV_ECAC.NUM_VERS_DOCM_PRES_SERV_ECAC_CAD  NumeroVersaoCadastrada, ");
                consultaSQL.Append("TFREPESS.COD_IDT_PESS NumeroPessoa, ");
                consultaSQL.Append("TFREPESS.COD_TIPO_PESS TipoPessoa, ");
                consultaSQL.Append("TFREPESS.NOME_PESS NomePessoa, ");
                consultaSQL.Append("TFREPESS.NUM_DOCM_IDT_PESS IdentificacaoPessoa ");
                consultaSQL.Append("FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append("LEFT JOIN TFREPESS ON TFREPESS.COD_IDT_PESS = TFREPRES_SERV_ECAC.COD_PRES_SERV_ECAC_CAD_PESS ");
                consultaSQL.Append("WHERE TFREPRES_SERV_ECAC.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(consultaSQL.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    retorno = new List<PrestadorServicoEscrituracaoAcao>();

                    while (dr.Read())
                    {
                        PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();

                        // The key columns are parsed the same way as in the other readers: both
                        // must be non-null and fit in Int32.
                        prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);

                        if (dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao = Int32.Parse(dr["CodigoIdentificacaoPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataInicioPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataInicioPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);

                        }
                        if (dr["DataFimPrestacaoServicoEscrituracaoAcao"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao = DateTime.Parse(dr["DataFimPrestacaoServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        }
                        if (dr["DataReferenciaCadastrada"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.DataReferenciaDocumentoCadastrado = DateTime.Parse(dr["DataReferenciaCadastrada"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NumeroVersaoCadastrada"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.VersaoDocumentoCadastrado = Int16.Parse(dr["NumeroVersaoCadastrada"].ToString(), Idioma.Cultura);
                        }
                        if (dr["NumeroPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa = Int32.Parse(dr["NumeroPessoa"].ToString(), Idioma.Cultura);
                        }

                        if (dr["TipoPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.TipoPessoa = (TipoPessoa)(Int32.Parse(dr["TipoPessoa"].ToString()));
                        }
                        if (dr["NomePessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa = dr["NomePessoa"].ToString();
                        }
                        if (dr["IdentificacaoPessoa"] != DBNull.Value)
                        {
                            prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa = dr["IdentificacaoPessoa"].ToString();
                        }

                        retorno.Add(prestadorServicoEscrituracaoAcao);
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
        /// Counts the document's rows in TFREPRES_SERV_ECAC. COUNT(*) yields 0 when there are none,
        /// so the value returned is never negative.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            // -1 is only a starting value. Every failure is rethrown, so it is never returned.
            Int64 retorno = -1;

            try
            {
                StringBuilder consultaSQL = new StringBuilder();

                consultaSQL.Append(" SELECT COUNT(*) ");
                consultaSQL.Append(" FROM TFREPRES_SERV_ECAC ");
                consultaSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(consultaSQL.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) returns exactly one row, so the scalar is always present; it is parsed
                // as Int64 without a culture.
                retorno = Int64.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return retorno;
        }

        #endregion Métodos

        #region Dispose

        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true) and only while
        /// _isDisposed is false. The base Dispose runs in the finally block even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!this._isDisposed)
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
                // Placing the base call in finally lets DadosBase run its own dispose logic
                // whatever FecharConexao did.
                base.Dispose(disposing);
            }
        }

        #endregion Dispose

        #region FecharConexao

        /// <summary>
        /// Closes _conexao when it exists and is not already Closed. Repeated calls from the
        /// finally blocks and from Dispose have no further effect after the first close.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Any state other than Closed, such as Open or Broken, leads to Close being
                // called.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion FecharConexao

        #endregion Métodos

        #endregion TFREDOCM_EMIS
    }
}
