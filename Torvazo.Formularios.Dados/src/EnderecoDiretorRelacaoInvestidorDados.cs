/*
 * Reads and writes the rows of table TFREEND_DRI_PESS_EQPR, each of which links a document and a
 * director number to an address sequence number plus an address type code and subtype code. Every
 * public method follows the same pattern on the inherited Database object: build the SQL text in a
 * StringBuilder, create a command from it, add named parameters, execute it, and call
 * FecharConexao in a finally block. Reads map aliased columns back onto new
 * EnderecoDiretorRelacaoInvestidor entities, filling nested objects for the document, the director
 * and the domain codes. The two filtered Listar overloads also join TFREEND to bring in address
 * details, and the two-argument overload also joins domain descriptions. An instance can only be
 * constructed with a signature equal to the ASSINATURA constant, and Dispose closes the connection
 * before handing off to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for the address links of a director, built on DadosBase, whose Database property
    /// every method uses; each method builds and runs its own command, so no call depends on an
    /// earlier one having run.
    /// </summary>
    public class EnderecoDiretorRelacaoInvestidorDados : DadosBase
    {
        /// <summary>
        /// Assinatura de segurança
        /// </summary>
        private const string ASSINATURA = "634567C5-89A4-4996-A2AB-92A791CC1917";

        /// <summary>
        /// Conexão com o banco de dados
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Guards Dispose: it starts false and is checked before closing, so the close step in
        /// Dispose runs only while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The database and the signature are passed to DadosBase first, and the signature is
        /// checked afterwards, so the base constructor has already run by the time a mismatch
        /// throws.
        /// </summary>
        public EnderecoDiretorRelacaoInvestidorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The != operator on strings is an ordinal comparison, so any difference in case or
            // whitespace counts as a mismatch.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception is thrown, so callers cannot catch a narrower type for a bad
                // signature.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #region Métodos Públicos

        /// <summary>
        /// Salva um novo registro de EnderecoDiretor
        /// </summary>
        /// <param name="enderecoDiretorRelacaoInvestidor"></param>
        public void Salvar(EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor)
        {
            // Null is rejected before any SQL is built, so nothing is sent to the database for a
            // missing entity.
            if (enderecoDiretorRelacaoInvestidor == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // The SQL is built in pieces; each fragment starts and ends with a space, so
                // adjacent pieces never fuse into one token.
                StringBuilder sqlString = new StringBuilder();
                // Inserts one link row. The column order here must match the VALUES list below
                // position by position, because SQL pairs them by position and not by name.
                sqlString.Append(" INSERT INTO TFREEND_DRI_PESS_EQPR ( ");
                sqlString.Append(" NUM_SEQ_DOCM, ");
                sqlString.Append(" NUM_IDT_DRI, ");
                sqlString.Append(" NUM_SEQ_END, ");
                sqlString.Append(" COD_TIPO_END, ");
                sqlString.Append(" COD_SUB_TIPO_END ");
                sqlString.Append(" ) VALUES ( ");
                // Named placeholders keep the values out of the SQL text; each name must match an
                // AddInParameter call below exactly.
                sqlString.Append(" @NumeroSequencialDocumento, ");
                sqlString.Append(" @NumeroDiretorRelacaoInvestidor, ");
                sqlString.Append(" @NumeroSequencialEndereco, ");
                sqlString.Append(" @CodigoTipoEndereco, ");
                sqlString.Append(" @CodigoSubTipoEndereco ");
                sqlString.Append(" ) ");

                // The command is created from the finished text first, the five parameters are
                // added next, and it is executed only after all of them are in place.
                Database.CreateSqlStringCommand(sqlString.ToString());
                // The document number is read through DiretorRelacaoInvestidorPessoaEquiparada,
                // FormularioCadastral and Documento; each object on that path must be populated,
                // or a NullReferenceException is thrown before the insert executes.
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor);
                // The casts read the address sequence number through the Endereco view of the
                // entity and the two codes through the EnderecoDominio view; both codes come from
                // Dominio.CodigoOpcao of the type and subtype objects.
                Database.AddInParameter("@NumeroSequencialEndereco", ((Endereco)enderecoDiretorRelacaoInvestidor).NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).SubTipoEndereco.Dominio.CodigoOpcao);
                // The method returns nothing, so callers get no row count from the insert.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact; this
                // catch adds no handling, and the finally block still runs afterwards.
                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed after every
                // insert attempt.
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza os registros de EnderecoDiretor
        /// </summary>
        /// <param name="enderecoDiretorRelacaoInvestidor"></param>
        /// <param name="enderecoDiretorRelacaoInvestidorAnterior"></param>
        public void Atualizar(EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor, EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidorAnterior)
        {
            // Both arguments are required: the first supplies the new values and the second
            // identifies the row to change.
            if ((enderecoDiretorRelacaoInvestidor == null) || (enderecoDiretorRelacaoInvestidorAnterior == null))
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlString = new StringBuilder();
                // All five columns are overwritten from the new entity, including document,
                // director and type columns, so a link can be moved to another document, director
                // or address type.
                sqlString.Append(" UPDATE TFREEND_DRI_PESS_EQPR SET ");
                sqlString.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                sqlString.Append(" NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidor, ");
                sqlString.Append(" NUM_SEQ_END = @NumeroSequencialEndereco, ");
                sqlString.Append(" COD_TIPO_END = @CodigoTipoEndereco, ");
                sqlString.Append(" COD_SUB_TIPO_END = @CodigoSubTipoEndereco ");
                // Rows are located by the previous document, director, type and subtype, and the
                // address sequence number is not part of the filter, so it can be changed and
                // every row matching those four values is updated. For example, previous values of
                // document 10, director 2, type 1 and subtype 3 match every address that director
                // has with that type pair.
                sqlString.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                sqlString.Append(" AND NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidorAnterior ");
                sqlString.Append(" AND COD_TIPO_END = @CodigoTipoEnderecoAnterior ");
                sqlString.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEnderecoAnterior ");

                // Nine parameters are bound: five carry the new values for SET and four carry the
                // previous values for WHERE.
                Database.CreateSqlStringCommand(sqlString.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@NumeroSequencialEndereco", ((Endereco)enderecoDiretorRelacaoInvestidor).NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).SubTipoEndereco.Dominio.CodigoOpcao);
                // The previous values are read from the second argument along the same nested path
                // and through the same casts as the new ones.
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", enderecoDiretorRelacaoInvestidorAnterior.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidorAnterior", enderecoDiretorRelacaoInvestidorAnterior.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@CodigoTipoEnderecoAnterior", ((EnderecoDominio)enderecoDiretorRelacaoInvestidorAnterior).TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderecoAnterior", ((EnderecoDominio)enderecoDiretorRelacaoInvestidorAnterior).SubTipoEndereco.Dominio.CodigoOpcao);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection whether or not the update succeeded.
                FecharConexao();
            }
        }

        /// <summary>
        /// Promove a busca na base de dados de um registro específico de EnderecoDiretor
        /// </summary>
        public EnderecoDiretorRelacaoInvestidor Selecionar(long numeroSequencialDocumento, long numeroDiretorRelacaoInvestidor, int numeroSequencialEndereco, int codigoTipoEndereco, int codigoSubTipoEndereco)
        {
            // Stays null unless a row is read, so a key with no matching row gives the caller null
            // rather than an exception.
            EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor = null;
            try
            {
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append(" SELECT ");
                sqlString.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sqlString.Append(" NUM_IDT_DRI NumeroDiretorRelacaoInvestidor, ");
                sqlString.Append(" NUM_SEQ_END NumeroSequencialEndereco, ");
                sqlString.Append(" COD_TIPO_END CodigoTipoEndereco, ");
                sqlString.Append(" COD_SUB_TIPO_END CodigoSubTipoEndereco ");
                sqlString.Append(" FROM TFREEND_DRI_PESS_EQPR ");
                // All five key parts must match; the query can still return several rows, but only
                // the first is mapped.
                sqlString.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlString.Append(" AND NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidor ");
                sqlString.Append(" AND NUM_SEQ_END = @NumeroSequencialEndereco ");
                sqlString.Append(" AND COD_TIPO_END = @CodigoTipoEndereco ");
                sqlString.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEndereco ");

                Database.CreateSqlStringCommand(sqlString.ToString());
                // Parameters are bound from the method arguments under the same names used in the
                // WHERE clause.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", numeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@NumeroSequencialEndereco", numeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);
                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Read is called once, so if several rows match, every row after the first is
                    // ignored.
                    if (reader.Read())
                    {
                        // The entity is created only when a row exists, and its nested objects are
                        // then filled field by field.
                        enderecoDiretorRelacaoInvestidor = new Entidades.EnderecoDiretorRelacaoInvestidor();
                        // Each value is converted by rendering the column as text and parsing it
                        // back, so a NULL column makes the parse throw FormatException.
                        // NumeroSequencialDocumento goes through int.Parse even though the method
                        // takes a long, so values above Int32.MaxValue throw OverflowException.
                        // The first three parses use Idioma.Cultura, and the type and subtype
                        // codes on the lines below use the current culture.
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        // The director number is parsed the same way, into the
                        // NumeroDiretorRelacaoInvestidor property of the nested director object.
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = int.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        ((Endereco)enderecoDiretorRelacaoInvestidor).NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).TipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["CodigoTipoEndereco"].ToString());
                        ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["CodigoSubTipoEndereco"].ToString());
                    }
                }
            }
            catch
            {
                // A bare catch rethrows any exception unchanged, so the finally block closes the
                // connection and the caller sees the original error.
                throw;
            }
            finally
            {
                FecharConexao();
            }
            // Returned after the finally block, so the connection is already closed when the
            // caller receives the entity or null.
            return enderecoDiretorRelacaoInvestidor;
        }

        /// <summary>
        /// Promove a busca na base de dados de todos os registros de EnderecoDiretor
        /// </summary>
        public IList<EnderecoDiretorRelacaoInvestidor> Listar()
        {
            // Assigned inside the reader block; because every failure is rethrown, the method
            // either returns a list or throws, and never returns this initial null.
            IList<EnderecoDiretorRelacaoInvestidor> listaEndereco = null;

            try
            {
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append(" SELECT ");
                // The table alias matches the entity name, and the AS aliases are the keys the
                // mapping loop below reads each column by.
                sqlString.Append(" EnderecoDiretorRelacaoInvestidor.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sqlString.Append(" EnderecoDiretorRelacaoInvestidor.NUM_IDT_DRI AS NumeroDiretorRelacaoInvestidor, ");
                sqlString.Append(" EnderecoDiretorRelacaoInvestidor.NUM_SEQ_END AS NumeroSequencialEndereco, ");
                sqlString.Append(" EnderecoDiretorRelacaoInvestidor.COD_TIPO_END AS CodigoTipoEndereco, ");
                sqlString.Append(" EnderecoDiretorRelacaoInvestidor.COD_SUB_TIPO_END AS CodigoSubTipoEndereco ");
                // There is no WHERE clause, so every link row in the table is read into memory.
                sqlString.Append(" FROM TFREEND_DRI_PESS_EQPR EnderecoDiretorRelacaoInvestidor ");

                Database.CreateSqlStringCommand(sqlString.ToString());
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created only after the reader opens, so an empty table gives an empty list.
                    listaEndereco = new List<EnderecoDiretorRelacaoInvestidor>();
                    while (reader.Read())
                    {
                        EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor = new EnderecoDiretorRelacaoInvestidor();
                        // Uses the same text-and-parse mapping as Selecionar. The list order is
                        // whatever order the database returns, since the query has no ORDER BY.
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = int.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        ((Endereco)enderecoDiretorRelacaoInvestidor).NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).TipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["CodigoTipoEndereco"].ToString());
                        ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["CodigoSubTipoEndereco"].ToString());
                        // Each row gets its own new entity, so entries in the list share no
                        // objects with each other.
                        listaEndereco.Add(enderecoDiretorRelacaoInvestidor);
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
            // Returned once the connection has been closed in the finally block.
            return listaEndereco;
        }

        #region Listar( numeroSequencialDocumento )

        /// <summary>
        /// Promove a busca na base de dados de todos os registros de EnderecoDiretor
        /// </summary>
        public List<EnderecoDiretorRelacaoInvestidor> Listar(long numeroSequencialDocumento)
        {
            // Set once the reader opens; any failure is rethrown, so the method returns a list,
            // possibly empty, or throws.
            List<EnderecoDiretorRelacaoInvestidor> listaEnderecos = null;

            try
            {
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append(" SELECT ");
                // Address detail columns come from TFREEND and link columns from
                // TFREEND_DRI_PESS_EQPR, each given the alias the mapping loop reads it by.
                sqlString.Append(" TFREEND.NUM_SEQ_END NumeroSequencialEndereco, ");
                sqlString.Append(" TFREEND.NOME_LOGR NomeLogradouro, ");
                sqlString.Append(" TFREEND.TXT_COPL_END TextoComplementoEndereco, ");
                sqlString.Append(" TFREEND.NOME_BAIR NomeBairro, ");
                sqlString.Append(" TFREEND.COD_CEP CodigoCep, ");
                sqlString.Append(" TFREEND.NUM_CXPS NumeroCaixaPostal, ");
                sqlString.Append(" TFREEND.NUM_DDD_TEL NumeroDddTelefone, ");
                sqlString.Append(" TFREEND.NUM_TEL NumeroTelefone, ");
                sqlString.Append(" TFREEND.NUM_DDD_FAX NumeroDddFax, ");
                sqlString.Append(" TFREEND.NUM_FAX NumeroFax, ");
                sqlString.Append(" TFREEND.TXT_END_EMAIL TextoEnderecoEmail, ");
                sqlString.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoAuxiliarPais, ");
                sqlString.Append(" TFREEND.COD_PAIS CodigoPais, ");
                sqlString.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                sqlString.Append(" TFREEND.COD_UF SiglaUnidadeFederativa, ");
                sqlString.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID IndicadorUtilizacaoAuxiliarCidade, ");
                sqlString.Append(" TFREEND.COD_CID CodigoCidade, ");
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.NUM_IDT_DRI AS NumeroDiretorRelacaoInvestidor, ");
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.NUM_SEQ_END AS NumeroSequencialEndereco, ");
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.COD_TIPO_END AS CodigoTipoEndereco, ");
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.COD_SUB_TIPO_END AS CodigoSubTipoEndereco ");
                // The inner join keeps only addresses that have a link row, and the WHERE clause
                // limits the result to one document, so the addresses of every director on that
                // document come back together.
                sqlString.Append(" FROM TFREEND ");
                sqlString.Append(" INNER JOIN TFREEND_DRI_PESS_EQPR ON TFREEND_DRI_PESS_EQPR.NUM_SEQ_END = TFREEND.NUM_SEQ_END ");
                sqlString.Append(" WHERE TFREEND_DRI_PESS_EQPR.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sqlString.ToString());
                // Only the document number is bound; the director is not filtered here.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // An empty result gives an empty list.
                    listaEnderecos = new List<EnderecoDiretorRelacaoInvestidor>();
                    while (reader.Read())
                    {
                        EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor = new EnderecoDiretorRelacaoInvestidor();
                        enderecoDiretorRelacaoInvestidor.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());
                        // Each text column is copied as the ToString of the reader value, and the
                        // condition is checked separately for each column before it is copied.
                        if (reader["NomeLogradouro"] != null) { enderecoDiretorRelacaoInvestidor.NomeLogradouro = reader["NomeLogradouro"].ToString(); }
                        if (reader["TextoComplementoEndereco"] != null) { enderecoDiretorRelacaoInvestidor.TextoComplementoEndereco = reader["TextoComplementoEndereco"].ToString(); }
                        if (reader["NomeBairro"] != null) { enderecoDiretorRelacaoInvestidor.NomeBairro = reader["NomeBairro"].ToString(); }
                        if (reader["CodigoCep"] != null) { enderecoDiretorRelacaoInvestidor.CodigoCep = reader["CodigoCep"].ToString(); }
                        if (reader["NumeroCaixaPostal"] != null) { enderecoDiretorRelacaoInvestidor.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString(); }
                        if (reader["NumeroDddTelefone"] != null) { enderecoDiretorRelacaoInvestidor.NumeroDddTelefone = reader["NumeroDddTelefone"].ToString(); }
                        if (reader["NumeroTelefone"] != null) { enderecoDiretorRelacaoInvestidor.NumeroTelefone = reader["NumeroTelefone"].ToString(); }
                        if (reader["NumeroDddFax"] != null) { enderecoDiretorRelacaoInvestidor.NumeroDddFax = reader["NumeroDddFax"].ToString(); }
                        if (reader["NumeroFax"] != null) { enderecoDiretorRelacaoInvestidor.NumeroFax = reader["NumeroFax"].ToString(); }
                        if (reader["TextoEnderecoEmail"] != null) { enderecoDiretorRelacaoInvestidor.TextoEnderecoEmail = reader["TextoEnderecoEmail"].ToString(); }
                        // Convert.ToBoolean on a string accepts only True or False text, ignoring
                        // case, so the indicator column must render that way; any other text
                        // throws FormatException.
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null) { enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        // Country, state and city codes go into nested objects rather than onto
                        // the entity itself: CodigoPais.CodigoPais,
                        // SiglaUnidadeFederativa.CodigoEstado and CodigoCidade.CodigoMunicipio.
                        if (reader["CodigoPais"] != null) { enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null) { enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        // COD_UF is parsed as an integer into CodigoEstado, so that column must
                        // hold numeric text.
                        if (reader["SiglaUnidadeFederativa"] != null) { enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["SiglaUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null) { enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["CodigoCidade"] != null) { enderecoDiretorRelacaoInvestidor.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString()); }
                        // The link columns are mapped last, as in Selecionar, filling the
                        // document, director, type and subtype from the joined row.
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = int.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = int.Parse(reader["NumeroDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        enderecoDiretorRelacaoInvestidor.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        enderecoDiretorRelacaoInvestidor.TipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["CodigoTipoEndereco"].ToString());
                        enderecoDiretorRelacaoInvestidor.SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["CodigoSubTipoEndereco"].ToString());
                        // Each row becomes a separate entity in the list.
                        listaEnderecos.Add(enderecoDiretorRelacaoInvestidor);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection after the read, including when mapping throws partway
                // through the rows.
                FecharConexao();
            }
            // Returned after the connection has been closed.
            return listaEnderecos;
        }
        #endregion

        #region Listar( numeroSequencialDocumento, numeroDiretorRelacaoInvestidor )

        /// <summary>
        /// Promove a busca na base de dados de todos os registros de EnderecoDiretor
        /// </summary>
        public IList<EnderecoDiretorRelacaoInvestidor> Listar(long numeroSequencialDocumento, int numeroDiretorRelacaoInvestidor)
        {
            // Filled inside the reader block; any error is rethrown, so a list, possibly empty, is
            // always returned when no exception occurs.
            IList<EnderecoDiretorRelacaoInvestidor> listaEnderecos = null;

            try
            {
                // These fixed integers are turned into strings and concatenated into the join
                // conditions below as COD_TAB_DOMI filters; caller input never passes through
                // them.
                string sqlTabDomiCidade = 39.ToString();
                string sqlTabDomiUf = 38.ToString();
                string sqlTabDomiPais = 37.ToString();

                StringBuilder sqlString = new StringBuilder();
                sqlString.Append(" SELECT ");
                sqlString.Append(" TFREEND.NUM_SEQ_END NumeroSequencialEndereco, ");
                sqlString.Append(" TFREEND.NOME_LOGR NomeLogradouro, ");
                sqlString.Append(" TFREEND.TXT_COPL_END TextoComplementoEndereco, ");
                sqlString.Append(" TFREEND.NOME_BAIR NomeBairro, ");
                sqlString.Append(" TFREEND.COD_CEP CodigoCep, ");
                sqlString.Append(" TFREEND.NUM_CXPS NumeroCaixaPostal, ");
                sqlString.Append(" TFREEND.NUM_DDD_TEL NumeroDddTelefone, ");
                sqlString.Append(" TFREEND.NUM_TEL NumeroTelefone, ");
                sqlString.Append(" TFREEND.NUM_DDD_FAX NumeroDddFax, ");
                sqlString.Append(" TFREEND.NUM_FAX NumeroFax, ");
                sqlString.Append(" TFREEND.TXT_END_EMAIL TextoEnderecoEmail, ");
                sqlString.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoAuxiliarPais, ");
                sqlString.Append(" TFREEND.COD_PAIS CodigoPais, ");
                sqlString.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                sqlString.Append(" TFREEND.COD_UF SiglaUnidadeFederativa, ");
                sqlString.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID IndicadorUtilizacaoAuxiliarCidade, ");
                sqlString.Append(" TFREEND.COD_CID CodigoCidade, ");
                // Type and subtype come from the link table under the aliases TipoEndereco and
                // SubTipoEndereco, and the mapping below reads them by those names.
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.COD_TIPO_END TipoEndereco, ");
                sqlString.Append(" TFREEND_DRI_PESS_EQPR.COD_SUB_TIPO_END SubTipoEndereco, ");
                // Descriptions come from TFREDET_DOMI, which is joined three times under the
                // aliases CID, UF and PAIS, once for each code column.
                sqlString.Append(" CID.DESC_OPC_DOMI          as NomeCidadeDominio, ");
                sqlString.Append(" UF.SIGL_OPC_DOMI           as SiglaUfDominio,    ");
                sqlString.Append(" PAIS.DESC_OPC_DOMI         as NomePaisDominio    ");
                sqlString.Append(" FROM TFREEND ");
                sqlString.Append(" INNER JOIN TFREEND_DRI_PESS_EQPR ON TFREEND_DRI_PESS_EQPR.NUM_SEQ_END = TFREEND.NUM_SEQ_END ");
                // LEFT JOIN keeps every address even when no domain row matches. The city
                // description is joined only when COD_IDIO is 1 and IND_UTIL_TAB_OUTR_CID is 0.
                // For example, an address with that indicator at 1 still appears in the result,
                // but NomeCidadeDominio comes back NULL.
                sqlString.Append(" LEFT JOIN TFREDET_DOMI CID  ON  CID.COD_OPC_DOMI = TFREEND.COD_CID  AND CID.COD_TAB_DOMI = " + sqlTabDomiCidade + " AND CID.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_CID = 0");
                // The same rule applies to the state, gated by the UF indicator; here the
                // SIGL_OPC_DOMI column is taken instead of a description.
                sqlString.Append(" LEFT JOIN TFREDET_DOMI UF   ON   UF.COD_OPC_DOMI = TFREEND.COD_UF   AND UF.COD_TAB_DOMI  = " + sqlTabDomiUf + " AND UF.COD_IDIO = 1  AND TFREEND.IND_UTIL_TAB_OUTR_UF = 0 ");
                // The same rule applies to the country, gated by the country indicator, taking
                // DESC_OPC_DOMI as the name.
                sqlString.Append(" LEFT JOIN TFREDET_DOMI PAIS ON PAIS.COD_OPC_DOMI = TFREEND.COD_PAIS AND PAIS.COD_TAB_DOMI = " + sqlTabDomiPais + " AND PAIS.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_PAIS = 0 ");
                // Filtering on both the document and the director narrows the result to the
                // addresses of one director.
                sqlString.Append(" WHERE TFREEND_DRI_PESS_EQPR.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sqlString.Append(" AND TFREEND_DRI_PESS_EQPR.NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidor ");

                // The table codes are already in the text at this point, so only the two values
                // below are bound as parameters.
                Database.CreateSqlStringCommand(sqlString.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", numeroDiretorRelacaoInvestidor);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // An empty result gives an empty list.
                    listaEnderecos = new List<EnderecoDiretorRelacaoInvestidor>();
                    while (reader.Read())
                    {
                        EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor = new EnderecoDiretorRelacaoInvestidor();
                        // The sequence number here comes from TFREEND, which is the only table in
                        // this query to supply that alias.
                        enderecoDiretorRelacaoInvestidor.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());
                        if (reader["NomeLogradouro"] != null) { enderecoDiretorRelacaoInvestidor.NomeLogradouro = reader["NomeLogradouro"].ToString(); }
                        if (reader["TextoComplementoEndereco"] != null) { enderecoDiretorRelacaoInvestidor.TextoComplementoEndereco = reader["TextoComplementoEndereco"].ToString(); }
                        if (reader["NomeBairro"] != null) { enderecoDiretorRelacaoInvestidor.NomeBairro = reader["NomeBairro"].ToString(); }
                        if (reader["CodigoCep"] != null) { enderecoDiretorRelacaoInvestidor.CodigoCep = reader["CodigoCep"].ToString(); }
                        if (reader["NumeroCaixaPostal"] != null) { enderecoDiretorRelacaoInvestidor.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString(); }
                        if (reader["NumeroDddTelefone"] != null) { enderecoDiretorRelacaoInvestidor.NumeroDddTelefone = reader["NumeroDddTelefone"].ToString(); }
                        if (reader["NumeroTelefone"] != null) { enderecoDiretorRelacaoInvestidor.NumeroTelefone = reader["NumeroTelefone"].ToString(); }
                        if (reader["NumeroDddFax"] != null) { enderecoDiretorRelacaoInvestidor.NumeroDddFax = reader["NumeroDddFax"].ToString(); }
                        if (reader["NumeroFax"] != null) { enderecoDiretorRelacaoInvestidor.NumeroFax = reader["NumeroFax"].ToString(); }
                        if (reader["TextoEnderecoEmail"] != null) { enderecoDiretorRelacaoInvestidor.TextoEnderecoEmail = reader["TextoEnderecoEmail"].ToString(); }
                        // The country indicator is written to three places: the entity, CodigoPais
                        // and SiglaUnidadeFederativa.
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null) { enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null) { enderecoDiretorRelacaoInvestidor.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null) { enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        if (reader["CodigoPais"] != null) { enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString()); }
                        // The state indicator likewise goes to the entity, SiglaUnidadeFederativa
                        // and CodigoCidade, and the city indicator further down goes to the entity
                        // and CodigoCidade.
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null) { enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null) { enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null) { enderecoDiretorRelacaoInvestidor.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["SiglaUnidadeFederativa"] != null) { enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["SiglaUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null) { enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null) { enderecoDiretorRelacaoInvestidor.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["CodigoCidade"] != null) { enderecoDiretorRelacaoInvestidor.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString()); }
                        // Type and subtype are read under this query's aliases, not the
                        // CodigoTipoEndereco names used by the other reads.
                        if (reader["TipoEndereco"] != null) { enderecoDiretorRelacaoInvestidor.TipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["TipoEndereco"].ToString()); }
                        if (reader["SubTipoEndereco"] != null) { enderecoDiretorRelacaoInvestidor.SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["SubTipoEndereco"].ToString()); }
                        // Domain descriptions are compared against DBNull.Value. When the left
                        // join found no match, or the indicator was not 0, the nested name keeps
                        // whatever value the new entity started with.
                        if (reader["NomeCidadeDominio"] != DBNull.Value) { enderecoDiretorRelacaoInvestidor.CodigoCidade.NomeMunicipio = reader["NomeCidadeDominio"].ToString(); }
                        // The state abbreviation from the domain table goes into SiglaEstado, next
                        // to the numeric CodigoEstado set above.
                        if (reader["SiglaUfDominio"] != DBNull.Value) { enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.SiglaEstado = reader["SiglaUfDominio"].ToString(); }
                        if (reader["NomePaisDominio"] != DBNull.Value) { enderecoDiretorRelacaoInvestidor.CodigoPais.NomePais = reader["NomePaisDominio"].ToString(); }
                        // Each row becomes its own entity in the returned list.
                        listaEnderecos.Add(enderecoDiretorRelacaoInvestidor);
                    }
                }
            }
            catch
            {
                // Rethrows unchanged; the finally block below still closes the connection.
                throw;
            }
            finally
            {
                FecharConexao();
            }
            // Returned after the connection has been closed.
            return listaEnderecos;
        }

        #endregion

        /// <summary>
        /// Deletes the link row matching all five key parts taken from the entity. The TFREEND
        /// address row itself is not touched by this statement.
        /// </summary>
        public void Excluir(EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor)
        {
            // Null is rejected before any SQL is built.
            if (enderecoDiretorRelacaoInvestidor == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sqlString = new StringBuilder();
                // A DELETE without FROM; the five conditions together pin one director, document,
                // address type, subtype and address sequence number.
                sqlString.Append(" DELETE TFREEND_DRI_PESS_EQPR ");
                sqlString.Append(" WHERE NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidor");
                sqlString.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sqlString.Append(" AND COD_TIPO_END = @CodigoTipoEndereco");
                sqlString.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEndereco");
                sqlString.Append(" AND NUM_SEQ_END = @NumeroSequencialEndereco");

                Database.CreateSqlStringCommand(sqlString.ToString());
                // Each parameter name matches a placeholder in the WHERE clause, and the values
                // are read along the same nested path and casts as in Salvar.
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoEndereco", ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", ((EnderecoDominio)enderecoDiretorRelacaoInvestidor).SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialEndereco", ((Endereco)enderecoDiretorRelacaoInvestidor).NumeroSequencialEndereco);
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
        /// Deletes every link row of one director on one document, whatever the address type or
        /// sequence number. There is no null check because both arguments are value types. The
        /// arguments come director first and document second, the reverse of Listar(long, int).
        /// </summary>
        public void Excluir(int numeroDiretorRelacaoInvestidor, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sqlString = new StringBuilder();
                sqlString.Append(" DELETE TFREEND_DRI_PESS_EQPR ");
                sqlString.Append(" WHERE NUM_IDT_DRI = @NumeroDiretorRelacaoInvestidor");
                sqlString.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                // The command text has only two placeholders, so exactly these two parameters are
                // bound.
                Database.CreateSqlStringCommand(sqlString.ToString());
                Database.AddInParameter("@NumeroDiretorRelacaoInvestidor", numeroDiretorRelacaoInvestidor);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the connection whether or not the delete succeeded.
                FecharConexao();
            }
        }

        /// <summary>
        /// The connection is closed only on explicit disposal (disposing true) and only while
        /// _isDisposed is false. base.Dispose runs in the finally block, so the base class is
        /// released even if closing throws.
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
                // Rethrows unchanged after the finally block has passed control to the base
                // Dispose.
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
        /// Closes the _conexao field only when it is set and not already Closed. Because of this,
        /// repeated calls, from each method's finally block and from Dispose, do nothing after the
        /// first close.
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
