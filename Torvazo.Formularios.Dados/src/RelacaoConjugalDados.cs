/*
 * Stores and reads the links between an administrator and a related person, each with an optional
 * company, in the TFREPRTE table, always scoped to one document number. Each public method builds
 * its SQL text, asks the inherited Database object for a command, binds parameters to it, runs it
 * and then calls FecharConexao in its finally block. The calls take no command argument, so
 * parameters rely on the command that the preceding CreateSqlStringCommand left on the Database
 * object, and that order must be kept. Salvar returns the new key, which Atualizar and Selecionar
 * later use together with the document number to find the row.
 */
namespace Torvazo.Formularios.Dados
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.FerramentasSQL;
    using Torvazo.Formularios.Dados.Helper;    
    using System.Data.Common;

    /// <summary>
    /// Each public method does a single database round trip and then runs the closing step. It does
    /// not hand a reader or command back to the caller, because each reader is consumed and
    /// disposed inside the method.
    /// </summary>
    public class RelacaoConjugalDados : DadosBase
    {
        #region Constantes
        /// <summary>
        /// The constructor compares the caller's signature with this value and refuses to build the
        /// object when they differ.
        /// </summary>
        private const string ASSINATURA = "DF12A7AC-0F60-4840-A8F5-CDEBA700BFCA";
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="database">Conexão padrão</param>
        /// <param name="assinatura">Assinatura da assembly</param>
        public RelacaoConjugalDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same signature before this check.
            // String inequality here is ordinal and case-sensitive, so a value that differs only
            // in letter case still throws.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Metodos

        #region Salvar
        /// <summary>
        /// Inserts one link and returns the key produced by the insert. The caller is expected to
        /// store that key in NumParentesco before calling Atualizar or Selecionar for the same
        /// link.
        /// </summary>
        public int Salvar(RelacaoConjugal relacaoConjugal)
        {
            // The initial 0 never reaches the caller, because either the parse below assigns the
            // key or an exception leaves the method.
            int retorno = 0;

            // Rejected before any SQL runs, so a null argument never opens a command.
            if (relacaoConjugal == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region Query Inserir
                // Every fragment carries its own leading or trailing spaces, so the joined text
                // keeps keywords and column names apart. The same convention is followed in every
                // query below.
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();

                psqlCommand.Append(" INSERT INTO TFREPRTE ");
                psqlCommand.Append(" (COD_TIPO_PRTE, ");
                psqlCommand.Append(" COD_IDT_PESS_PRIN_CAD_PESS, ");
                psqlCommand.Append(" COD_IDT_EMP_PESS_PRIN_CAD_PESS, ");
                psqlCommand.Append(" DESC_CARG_FCAO_PESS_PRIN, ");
                psqlCommand.Append(" COD_IDT_PESS_PRTE_CAD_PESS, ");
                psqlCommand.Append(" COD_IDT_EMP_PESS_PRTE_CAD_PESS, ");
                psqlCommand.Append(" DESC_CARG_FCAO_PESS_PRTE, ");
                psqlCommand.Append(" DESC_OBS,NUM_SEQ_DOCM) ");
                psqlCommand.Append(" VALUES ");
                psqlCommand.Append(" (@COD_TIPO_PRTE, ");
                psqlCommand.Append(" @COD_IDT_PESS_PRIN_CAD_PESS, ");
                psqlCommand.Append(" @COD_IDT_EMP_PESS_PRIN_CAD_PESS, ");
                psqlCommand.Append(" @DESC_CARG_FCAO_PESS_PRIN, ");
                psqlCommand.Append(" @COD_IDT_PESS_PRTE_CAD_PESS, ");
                psqlCommand.Append(" @COD_IDT_EMP_PESS_PRTE_CAD_PESS, ");
                psqlCommand.Append(" @DESC_CARG_FCAO_PESS_PRTE, ");
                psqlCommand.Append(" @DESC_OBS, ");
                psqlCommand.Append(" @NUM_SEQ_DOCM) ");

                // Creating the command first is required, because the AddInParameter calls that
                // follow attach to it.
                Database.CreateSqlStringCommand(psqlCommand.ToString());
                // The type code must exist in domain table 57 for the current language. Otherwise
                // the row is saved but never comes back from Listar, because of the inner join
                // there.
                Database.AddInParameter("@COD_TIPO_PRTE", relacaoConjugal.RelacaoParentesco);
                // The administrator, the related person and the referenced document must not be
                // null, because their properties are read here without checks.
                Database.AddInParameter("@COD_IDT_PESS_PRIN_CAD_PESS", relacaoConjugal.PessoaAdministrador.NumeroPessoa);

                // A person number of 0 means no company and is stored as null rather than as 0, so
                // a LEFT JOIN in the reads finds no company row for it.
                if (relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa == 0)
                {
                    Database.AddInParameter("@COD_IDT_EMP_PESS_PRIN_CAD_PESS", null);
                }
                else
                { Database.AddInParameter("@COD_IDT_EMP_PESS_PRIN_CAD_PESS", relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa); }

                // Function texts and observations are bound as they are, with no zero-to-null
                // mapping like the one used for the company numbers.
                Database.AddInParameter("@DESC_CARG_FCAO_PESS_PRIN", relacaoConjugal.FuncaoAdministrador);
                Database.AddInParameter("@COD_IDT_PESS_PRTE_CAD_PESS", relacaoConjugal.PessoaRelacaoConjugal.NumeroPessoa);

                // Same rule for the related person's company: 0 is stored as null.
                if (relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa == 0)
                {
                    Database.AddInParameter("@COD_IDT_EMP_PESS_PRTE_CAD_PESS", null);
                }
                else
                { Database.AddInParameter("@COD_IDT_EMP_PESS_PRTE_CAD_PESS", relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa); }

                Database.AddInParameter("@DESC_CARG_FCAO_PESS_PRTE", relacaoConjugal.FuncaoRelacaoConjugal);
                Database.AddInParameter("@DESC_OBS", relacaoConjugal.Observacoes);
                // This document number is the one that Listar, Selecionar, Atualizar, Excluir and
                // BuscarQuantidadeRegistros all filter by. A wrong value attaches the link to
                // another document.
                Database.AddInParameter("@NUM_SEQ_DOCM", relacaoConjugal.FormularioReferencia.Documento.NumeroSequencialDocumento);
                #endregion

                // The insert must finish before the identity query runs. If the identity query ran
                // first, it would return the key of an earlier insert, or no key at all.
                Database.ExecuteNonQuery();

                // Runs as a second command after the insert, so it returns the key generated on
                // this connection.
                Database.CreateSqlStringCommand("Select @@Identity");
                // int.Parse throws when the identity comes back null or non-numeric; this differs
                // from the registration insert, which returns 0 in that case.
                retorno = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and the finally block still runs
                // FecharConexao, whether the insert or the identity read failed.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so every exit from Salvar goes through the same
                // closing step.
                this.FecharConexao();
            }            

            // For example, when the identity comes back as "42", the parse gives 42 and that value
            // is returned here.
            return retorno;
        }
        #endregion

        #region Listar
        /// <summary>
        /// Returns every link of one document whose type description exists in the configured
        /// language. For a document with no links, it returns an empty list rather than null.
        /// </summary>
        public IList<RelacaoConjugal> Listar(long numeroSequencialDocumento)
        {
            // Stays null only when the query throws; after a successful read it is a list, which
            // may be empty.
            IList<RelacaoConjugal> lstRelacaoConjugal = null;
            // Holds the object built from the current row until it is added to the list. It is
            // overwritten on every iteration.
            RelacaoConjugal relacaoconjugal = null;

            try
            {
                #region Query Listar
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                // The aliases in this select are the names that the helper reads. Selecionar
                // repeats the same list, so the two queries must keep the same aliases.
                psqlCommand.Append("SELECT Parentesco.NUM_SEQ_PRTE as NumSequencia, ");
                psqlCommand.Append("Parentesco.COD_TIPO_PRTE as CodParentesco, ");
                psqlCommand.Append("Dominio.DESC_OPC_DOMI as DescParentesco, ");
                psqlCommand.Append("Parentesco.COD_IDT_PESS_PRIN_CAD_PESS as CodAdministrador, ");
                psqlCommand.Append("PessoaAdministrador.NOME_PESS as NomeAdministrador, ");
                psqlCommand.Append("PessoaAdministrador.NUM_DOCM_IDT_PESS as IdentificadorAdministrador, ");
                psqlCommand.Append("Parentesco.COD_IDT_EMP_PESS_PRIN_CAD_PESS as CodEmpresaAdministrador, ");
                psqlCommand.Append("PessoaEmpresaAdministrador.NOME_PESS as NomeEmpresaAdministrador, ");
                psqlCommand.Append("PessoaEmpresaAdministrador.NUM_DOCM_IDT_PESS as IdentificadorEmpresaAdministrador, ");
                psqlCommand.Append("Parentesco.DESC_CARG_FCAO_PESS_PRIN as CargoFuncaoAdministrador, ");
                psqlCommand.Append("Parentesco.COD_IDT_PESS_PRTE_CAD_PESS as CodRelacaoConjugal, ");
                psqlCommand.Append("PessoaRelacaoConjugal.NOME_PESS as NomeRelacaoConjugal, ");
                psqlCommand.Append("PessoaRelacaoConjugal.NUM_DOCM_IDT_PESS as IdentificadorRelacaoConjugal, ");
                psqlCommand.Append("Parentesco.COD_IDT_EMP_PESS_PRTE_CAD_PESS as CodEmpresaRelacaoConjugal, ");
                psqlCommand.Append("PessoaEmpresaRelacaoConjugal.NOME_PESS as NomeEmpresaRelacaoConjugal, ");
                psqlCommand.Append("PessoaEmpresaRelacaoConjugal.NUM_DOCM_IDT_PESS as IdentificadorEmpresaRelacaoConjugal, ");
                psqlCommand.Append("Parentesco.DESC_CARG_FCAO_PESS_PRTE as CargoFuncaoRelacaoConjugal, ");
                psqlCommand.Append("Parentesco.DESC_OBS as Observacoes, ");
                psqlCommand.Append("Parentesco.NUM_SEQ_DOCM as NumDocumento ");
                psqlCommand.Append("FROM TFREPRTE Parentesco ");
                // The INNER JOINs drop any link whose administrator or related person is missing
                // from the person table, and the LEFT JOINs keep links without a company.
                psqlCommand.Append("INNER JOIN TFREPESS PessoaAdministrador ");
                psqlCommand.Append("ON Parentesco.COD_IDT_PESS_PRIN_CAD_PESS = PessoaAdministrador.COD_IDT_PESS ");
                psqlCommand.Append("LEFT JOIN TFREPESS PessoaEmpresaAdministrador ");
                psqlCommand.Append("ON Parentesco.COD_IDT_EMP_PESS_PRIN_CAD_PESS = PessoaEmpresaAdministrador.COD_IDT_PESS ");
                psqlCommand.Append("INNER JOIN TFREPESS PessoaRelacaoConjugal ");
                psqlCommand.Append("ON Parentesco.COD_IDT_PESS_PRTE_CAD_PESS = PessoaRelacaoConjugal.COD_IDT_PESS ");
                psqlCommand.Append("LEFT JOIN TFREPESS PessoaEmpresaRelacaoConjugal ");
                psqlCommand.Append("ON Parentesco.COD_IDT_EMP_PESS_PRTE_CAD_PESS = PessoaEmpresaRelacaoConjugal.COD_IDT_PESS ");
                // The INNER JOIN drops any link whose type code has no entry in domain table 57,
                // so every saved type must exist there; its description in the current language only.
                psqlCommand.Append("INNER JOIN TFREDET_DOMI Dominio ");
                psqlCommand.Append("ON Parentesco.COD_TIPO_PRTE = Dominio.COD_OPC_DOMI ");
                psqlCommand.Append("AND COD_TAB_DOMI = 57 ");
                // If no language row matches the configured code, the subquery gives null, the
                // comparison is never true and the list comes back empty. If more than one row
                // matches, SQL Server raises an error when the query runs.
                psqlCommand.Append("AND Dominio.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
                psqlCommand.Append("WHERE Parentesco.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                #endregion

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                // The configured language feeds the subquery above. Changing it changes which
                // description text fills DescParentesco.
                Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created only after the reader opened successfully, so an empty
                    // result still yields a list with zero items.
                    lstRelacaoConjugal = new List<RelacaoConjugal>();
                    // The rows are added in the order the reader returns them. The query has no
                    // ORDER BY clause, so that order is not guaranteed.
                    while (reader.Read())
                    {
                        // The helper reads the column aliases set in the query, so renaming an
                        // alias requires the same change in the helper.
                        relacaoconjugal = RelacaoConjugalHelper.RelacaoConjugalReferenciaHelperFull(reader);
                        lstRelacaoConjugal.Add(relacaoconjugal);
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                this.FecharConexao(); 
            }

            // The list is returned after the finally block has already run the closing step.
            return lstRelacaoConjugal;
        }
        #endregion

        #region Selecionar
        /// <summary>
        /// Both the link number and the document must match, so a link asked for under a different
        /// document returns null.
        /// </summary>
        public RelacaoConjugal Selecionar(int numParentesco, long numeroSequencialDocumento)
        {
            // Stays null when no row matches both keys, and that null is what the caller receives
            // in that case.
            RelacaoConjugal retorno = null;

            try
            {
                #region Query Selecionar
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                psqlCommand.Append("SELECT Parentesco.NUM_SEQ_PRTE as NumSequencia, ");
                psqlCommand.Append("Parentesco.COD_TIPO_PRTE as CodParentesco, ");
                psqlCommand.Append("Dominio.DESC_OPC_DOMI as DescParentesco, ");
                psqlCommand.Append("Parentesco.COD_IDT_PESS_PRIN_CAD_PESS as CodAdministrador, ");
                psqlCommand.Append("PessoaAdministrador.NOME_PESS as NomeAdministrador, ");
                psqlCommand.Append("PessoaAdministrador.NUM_DOCM_IDT_PESS as IdentificadorAdministrador, ");
                psqlCommand.Append("Parentesco.COD_IDT_EMP_PESS_PRIN_CAD_PESS as CodEmpresaAdministrador, ");
                psqlCommand.Append("PessoaEmpresaAdministrador.NOME_PESS as NomeEmpresaAdministrador, ");
                psqlCommand.Append("PessoaEmpresaAdministrador.NUM_DOCM_IDT_PESS as IdentificadorEmpresaAdministrador, ");
                psqlCommand.Append("Parentesco.DESC_CARG_FCAO_PESS_PRIN as CargoFuncaoAdministrador, ");
                psqlCommand.Append("Parentesco.COD_IDT_PESS_PRTE_CAD_PESS as CodRelacaoConjugal, ");
                psqlCommand.Append("PessoaRelacaoConjugal.NOME_PESS as NomeRelacaoConjugal, ");
                psqlCommand.Append("PessoaRelacaoConjugal.NUM_DOCM_IDT_PESS as IdentificadorRelacaoConjugal, ");
                psqlCommand.Append("Parentesco.COD_IDT_EMP_PESS_PRTE_CAD_PESS as CodEmpresaRelacaoConjugal, ");
                psqlCommand.Append("PessoaEmpresaRelacaoConjugal.NOME_PESS as NomeEmpresaRelacaoConjugal, ");
                psqlCommand.Append("PessoaEmpresaRelacaoConjugal.NUM_DOCM_IDT_PESS as IdentificadorEmpresaRelacaoConjugal, ");
                psqlCommand.Append("Parentesco.DESC_CARG_FCAO_PESS_PRTE as CargoFuncaoRelacaoConjugal, ");
                psqlCommand.Append("Parentesco.DESC_OBS as Observacoes, ");
                psqlCommand.Append("Parentesco.NUM_SEQ_DOCM as NumDocumento ");
                psqlCommand.Append("FROM TFREPRTE Parentesco ");
                psqlCommand.Append("INNER JOIN TFREPESS PessoaAdministrador ");
                psqlCommand.Append("ON Parentesco.COD_IDT_PESS_PRIN_CAD_PESS = PessoaAdministrador.COD_IDT_PESS ");
                psqlCommand.Append("LEFT JOIN TFREPESS PessoaEmpresaAdministrador ");
                psqlCommand.Append("ON Parentesco.COD_IDT_EMP_PESS_PRIN_CAD_PESS = PessoaEmpresaAdministrador.COD_IDT_PESS ");
                psqlCommand.Append("INNER JOIN TFREPESS PessoaRelacaoConjugal ");
                psqlCommand.Append("ON Parentesco.COD_IDT_PESS_PRTE_CAD_PESS = PessoaRelacaoConjugal.COD_IDT_PESS ");
                psqlCommand.Append("LEFT JOIN TFREPESS PessoaEmpresaRelacaoConjugal ");
                psqlCommand.Append("ON Parentesco.COD_IDT_EMP_PESS_PRTE_CAD_PESS = PessoaEmpresaRelacaoConjugal.COD_IDT_PESS ");
                // Unlike Listar, this join has no language filter. When the type code exists in
                // several languages, the query yields one row per language, and only the first row
                // read is kept.
                psqlCommand.Append("INNER JOIN TFREDET_DOMI Dominio ");
                psqlCommand.Append("ON Parentesco.COD_TIPO_PRTE = Dominio.COD_OPC_DOMI ");
                psqlCommand.Append("AND COD_TAB_DOMI = 57 ");
                psqlCommand.Append("WHERE Parentesco.NUM_SEQ_PRTE = @NUM_SEQ_PRTE ");
                psqlCommand.Append("AND Parentesco.NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                #endregion

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                Database.AddInParameter("@NUM_SEQ_PRTE", numParentesco);
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. For example, when two language rows match, the
                    // description comes from whichever row the server returns first.
                    if (reader.Read())
                    {
                        retorno = RelacaoConjugalHelper.RelacaoConjugalReferenciaHelperFull(reader);
                    }
                }                
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            // Returns the mapped link, or null when the two keys matched nothing.
            return retorno;
        }
        #endregion

        #region Atualizar
        /// <summary>
        /// Overwrites every editable column of one link, found by NumParentesco and the document
        /// number. As in Salvar, the nested person and document objects are read without null
        /// checks.
        /// </summary>
        public void Atualizar(RelacaoConjugal relacaoConjugal)
        {
            if (relacaoConjugal == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {

                #region Query Atualizar
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                // Every column is rewritten from the object, so fields the caller left empty
                // overwrite the stored values, including observations and function texts.
                psqlCommand.Append("UPDATE TFREPRTE ");
                psqlCommand.Append("SET COD_TIPO_PRTE = @COD_TIPO_PRTE, ");
                psqlCommand.Append("COD_IDT_PESS_PRIN_CAD_PESS = @COD_IDT_PESS_PRIN_CAD_PESS, ");
                psqlCommand.Append("COD_IDT_EMP_PESS_PRIN_CAD_PESS = @COD_IDT_EMP_PESS_PRIN_CAD_PESS, ");
                psqlCommand.Append("DESC_CARG_FCAO_PESS_PRIN = @DESC_CARG_FCAO_PESS_PRIN, ");
                psqlCommand.Append("COD_IDT_PESS_PRTE_CAD_PESS = @COD_IDT_PESS_PRTE_CAD_PESS, ");
                psqlCommand.Append("COD_IDT_EMP_PESS_PRTE_CAD_PESS = @COD_IDT_EMP_PESS_PRTE_CAD_PESS, ");
                psqlCommand.Append("DESC_CARG_FCAO_PESS_PRTE = @DESC_CARG_FCAO_PESS_PRTE, ");
                psqlCommand.Append("DESC_OBS = @DESC_OBS ");
                // The link number and its document together pick the row; the document number
                // itself is not changed by this update.
                psqlCommand.Append("WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                psqlCommand.Append("AND NUM_SEQ_PRTE = @NUM_SEQ_PRTE ");
                #endregion

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                // As in Salvar, the type code must exist in domain table 57, or the updated link
                // disappears from the reads that join on it.
                Database.AddInParameter("@COD_TIPO_PRTE", relacaoConjugal.RelacaoParentesco);
                Database.AddInParameter("@COD_IDT_PESS_PRIN_CAD_PESS", relacaoConjugal.PessoaAdministrador.NumeroPessoa);
                // The cast to object lets the conditional mix null with an int; 0 is sent as null,
                // as on insert.
                Database.AddInParameter("@COD_IDT_EMP_PESS_PRIN_CAD_PESS", relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa == 0 ? null : (object)relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa);
                Database.AddInParameter("@DESC_CARG_FCAO_PESS_PRIN", relacaoConjugal.FuncaoAdministrador);
                Database.AddInParameter("@COD_IDT_PESS_PRTE_CAD_PESS", relacaoConjugal.PessoaRelacaoConjugal.NumeroPessoa);
                Database.AddInParameter("@COD_IDT_EMP_PESS_PRTE_CAD_PESS", relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa == 0 ? null : (object)relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa);
                Database.AddInParameter("@DESC_CARG_FCAO_PESS_PRTE", relacaoConjugal.FuncaoRelacaoConjugal);
                Database.AddInParameter("@DESC_OBS", relacaoConjugal.Observacoes);
                Database.AddInParameter("@NUM_SEQ_DOCM", relacaoConjugal.FormularioReferencia.Documento.NumeroSequencialDocumento);
                // Must hold the key returned by Salvar or read by Selecionar. A key from another
                // document matches no row.
                Database.AddInParameter("@NUM_SEQ_PRTE", relacaoConjugal.NumParentesco);
                // The affected-row count is discarded. An update that matches no row therefore
                // ends quietly, with no exception and no signal to the caller.
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes every link of the given document at once, not a single link.
        /// </summary>
        public void Excluir(long numDocumento)
        {
            // Callers that need to replace a document's links can call this before saving them
            // again, because it clears them all at once.
            try
            {
                #region Query Excluir
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                // A document without links makes this delete affect zero rows, which is not
                // treated as an error.
                psqlCommand.Append("DELETE FROM TFREPRTE ");
                psqlCommand.Append("WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                #endregion

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }
        #endregion

        #region BuscarQuantidadeRegistros
        /// <summary>
        /// Counts the links stored for one document. For example, a document with three saved links
        /// returns 3, and one with none returns 0.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Stays -1 only when the query throws; a successful count returns 0 or more.
            long retorno = -1;

            try
            {
                #region Query BuscarQuantidadeRegistros
                System.Text.StringBuilder psqlCommand = new System.Text.StringBuilder();
                // Counts rows in TFREPRTE directly, with no joins. It can therefore be higher than
                // the number of items Listar returns, since Listar drops rows through its inner
                // joins.
                psqlCommand.Append(" SELECT COUNT(*) ");
                psqlCommand.Append(" FROM TFREPRTE ");
                psqlCommand.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                #endregion

                Database.CreateSqlStringCommand(psqlCommand.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // COUNT(*) always returns one row, so the scalar is never null here.
                retorno = long.Parse(Database.ExecuteScalar().ToString()); ;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            // Reached only when the count was parsed, so the returned value is never the initial
            // -1.
            return retorno;
        }
        #endregion

        #region Inherits
        #region Protected Members
        /// <summary>
        /// Called from each public method's finally block and from Dispose. Running it again after
        /// the connection is already closed does nothing.
        /// </summary>
        private void FecharConexao()
        {
            // Checks both null and the closed state, so that Close is only called on an open
            // connection object.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
                _conexao.Close();
        }

        /// <summary>
        /// Closes the connection only on an explicit dispose and only once, and the base dispose
        /// always runs, even when closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // When the flag is set, the close is skipped but the base dispose in the finally
                // block still runs.
                if (!_isDisposed)
                {
                    // Closing happens only on an explicit dispose. When the flag is false, the
                    // method was reached from finalization, where the connection object is not
                    // touched.
                    if (disposing)
                    {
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
                // Runs even when FecharConexao throws, so the base class always gets to release
                // its own resources.
                base.Dispose(disposing);
            }
        }
        #endregion
        #endregion

        #region Private Members

        /// <summary>
        /// The connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Read by Dispose to decide whether the closing step still has to run.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #endregion
    }
}
