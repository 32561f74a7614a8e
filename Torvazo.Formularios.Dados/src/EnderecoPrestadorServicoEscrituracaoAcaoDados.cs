/*
 * Maps rows of TFREEND_PRES_SERV_ECAC, each linking a provider number and a document number to an
 * address number of a given type and subtype, to and from EnderecoPrestadorServicoEscrituracaoAcao
 * objects. Each public method builds SQL text with @ placeholders and passes it to the inherited
 * Database through CreateSqlStringCommand. It then adds the matching parameters and executes the
 * command. Finally it closes the connection in a finally block through FecharConexao. Provider,
 * document, address, type and subtype together form the WHERE clause that singles out one row for
 * selecting, updating and deleting. Two Listar overloads also join the address table TFREEND to
 * fill street, phone and location data, and every method rethrows errors unchanged after cleanup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados {

    /// <summary>
    /// Data-access class built on DadosBase, whose Database property holds the command between the
    /// create, add-parameter and execute calls. Because that command lives inside Database and not
    /// in a local variable, the steps of one method belong together and run in that order.
    /// </summary>
    public class EnderecoPrestadorServicoEscrituracaoAcaoDados : DadosBase {
        /// <summary>
        /// Expected signature string; the constructor rejects an instance whose caller passes
        /// anything else.
        /// </summary>
        private const string ASSINATURA = "31B71B91-A888-4d48-ADDE-AFF3CE3F24A8";
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose before closing the connection.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs first with the same database and signature, and only then is
        /// the signature checked.
        /// </summary>
        public EnderecoPrestadorServicoEscrituracaoAcaoDados(Database database, string assinatura)
            : base(database, assinatura) {
            // String inequality in C# is an ordinal, case-sensitive comparison, so any difference,
            // including letter case, fails construction with a plain Exception.
            if (EnderecoPrestadorServicoEscrituracaoAcaoDados.ASSINATURA != assinatura) { throw new Exception("Assinatura de assembly inválida!"); }
        }

        /// <summary>
        /// Inserts one row built from the entity. The provider number and document number come from
        /// the nested PrestadorServicoEscrituracaoAcao object, and type and subtype come from each
        /// Dominio.CodigoOpcao. The address number and contact name come from the entity itself.
        /// </summary>
        public void Salvar(EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao) {
            // Only the top-level argument is checked here; a null nested object such as
            // TipoEndereco or Documento raises NullReferenceException inside the try, and the
            // finally block still closes the connection.
            if (enderecoPrestadorServicoEscrituracaoAcao == null) { throw new Exception("Parâmetro não pode ser nulo!"); }
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" INSERT INTO TFREEND_PRES_SERV_ECAC ( ");
                query.Append(" NUM_PRES_SERV_ECAC, ");
                query.Append(" NUM_SEQ_DOCM, ");
                query.Append(" NUM_SEQ_END, ");
                query.Append(" COD_TIPO_END, ");
                query.Append(" COD_SUB_TIPO_END, ");
                query.Append(" NOME_CONT_PRES_SERV_ECAC ");
                query.Append(" ) VALUES ( ");
                query.Append(" @NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                query.Append(" @NumeroSequencialDocumento, ");
                query.Append(" @NumeroSequencialEndereco, ");
                query.Append(" @CodigoTipoEndereco, ");
                query.Append(" @CodigoSubTipoEndereco, ");
                query.Append(" @NomeContatoPrestadorServicoEscrituracaoAcao ");
                query.Append(" ) ");
                // The command is created before any parameter is added, as in every method here;
                // each name passed to AddInParameter below must match a placeholder in this text
                // exactly.
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                // The document number is reached through the provider's
                // FormularioCadastral.Documento chain, not through a property of the address, so
                // that whole chain must be filled in before saving.
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoPrestadorServicoEscrituracaoAcao.NumeroSequencialEndereco);
                // Type and subtype are persisted as the integer option code held by their Dominio
                // objects.
                Database.AddInParameter("@CodigoTipoEndereco", enderecoPrestadorServicoEscrituracaoAcao.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoPrestadorServicoEscrituracaoAcao.SubTipoEndereco.Dominio.CodigoOpcao);
                // The contact name is the only non-key column written; it is not used by any WHERE
                // clause in this class.
                Database.AddInParameter("@NomeContatoPrestadorServicoEscrituracaoAcao", enderecoPrestadorServicoEscrituracaoAcao.NomeContatoPrestadorServicoEscrituracaoAcao);

                // Any error the database reports for this insert, for instance a rejected row,
                // surfaces here as an exception.
                Database.ExecuteNonQuery();
            } catch (Exception) {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the database error itself.
                throw;
            } finally {
                // Runs after success and failure alike, so the connection is closed after every
                // call.
                FecharConexao();
            }
        }

        /// <summary>
        /// Overwrites the row identified by the second argument's key with all six values of the
        /// first, so key columns themselves may change. Both arguments must be non-null. If no
        /// stored row matches the old key, the statement affects nothing and the shown code raises
        /// no error.
        /// </summary>
        public void Atualizar(EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao, EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcaoAnterior) {
            if (enderecoPrestadorServicoEscrituracaoAcao == null || enderecoPrestadorServicoEscrituracaoAcaoAnterior == null) { throw new Exception("Parâmetro não pode ser nulo!"); }
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" UPDATE TFREEND_PRES_SERV_ECAC SET ");
                query.Append(" NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                query.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento, ");
                query.Append(" NUM_SEQ_END = @NumeroSequencialEndereco, ");
                query.Append(" COD_TIPO_END = @CodigoTipoEndereco, ");
                query.Append(" COD_SUB_TIPO_END = @CodigoSubTipoEndereco, ");
                query.Append(" NOME_CONT_PRES_SERV_ECAC = @NomeContatoPrestadorServicoEscrituracaoAcao ");
                // The contact column is not part of the match, so the old row is found whatever
                // contact it currently stores.
                query.Append(" WHERE NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcaoAnterior ");
                query.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumentoAnterior ");
                query.Append(" AND NUM_SEQ_END = @NumeroSequencialEnderecoAnterior ");
                query.Append(" AND COD_TIPO_END = @CodigoTipoEnderecoAnterior ");
                query.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEnderecoAnterior ");
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoPrestadorServicoEscrituracaoAcao.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoPrestadorServicoEscrituracaoAcao.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoPrestadorServicoEscrituracaoAcao.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NomeContatoPrestadorServicoEscrituracaoAcao", enderecoPrestadorServicoEscrituracaoAcao.NomeContatoPrestadorServicoEscrituracaoAcao);
                // Old key values fill the WHERE placeholders and must describe the row as stored;
                // e.g. moving an address from type 1 to type 2 means the first argument carries 2
                // and the anterior argument still carries 1.
                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcaoAnterior", enderecoPrestadorServicoEscrituracaoAcaoAnterior.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", enderecoPrestadorServicoEscrituracaoAcaoAnterior.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEnderecoAnterior", enderecoPrestadorServicoEscrituracaoAcaoAnterior.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEnderecoAnterior", enderecoPrestadorServicoEscrituracaoAcaoAnterior.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderecoAnterior", enderecoPrestadorServicoEscrituracaoAcaoAnterior.SubTipoEndereco.Dominio.CodigoOpcao);
                
                // Executes with the new values and old key bound together in a single statement.
                Database.ExecuteNonQuery();
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Reads the row matching all five key values and returns null when none matches. Only the
        /// first row returned by the reader is mapped.
        /// </summary>
        public EnderecoPrestadorServicoEscrituracaoAcao Selecionar(long numeroSequencialPrestadorServicoEscrituracaoAcao, long numeroSequencialDocumento, long numeroSequencialEndereco, int codigoTipoEndereco, int codigoSubTipoEndereco) {
            EnderecoPrestadorServicoEscrituracaoAcao retorno = null;
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" NUM_SEQ_END NumeroSequencialEndereco, ");
                query.Append(" COD_TIPO_END CodigoTipoEndereco, ");
                query.Append(" COD_SUB_TIPO_END CodigoSubTipoEndereco, ");
                query.Append(" NOME_CONT_PRES_SERV_ECAC NomeContatoPrestadorServicoEscrituracaoAcao ");
                query.Append(" FROM TFREEND_PRES_SERV_ECAC ");
                query.Append(" WHERE NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcao ");
                query.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND NUM_SEQ_END = @NumeroSequencialEndereco ");
                query.Append(" AND COD_TIPO_END = @CodigoTipoEndereco ");
                query.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEndereco ");
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", numeroSequencialPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", numeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);
                
                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader reader = Database.ExecuteReader()) {
                    if (reader.Read()) {
                        retorno = new EnderecoPrestadorServicoEscrituracaoAcao();
                        // Each key column is turned into text and parsed with Idioma.Cultura. A
                        // value beyond Int32 range throws OverflowException, and empty text throws
                        // FormatException; both are rethrown after the connection is closed.
                        retorno.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(reader["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        retorno.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        retorno.NumeroSequencialEndereco = Int32.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        retorno.TipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["CodigoTipoEndereco"].ToString(), Idioma.Cultura);
                        retorno.SubTipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["CodigoSubTipoEndereco"].ToString(), Idioma.Cultura);

                        // The reader returns DBNull.Value, not null, for a SQL NULL, so this check
                        // passes and DBNull.Value.ToString() sets the contact to an empty string.
                        if (reader["NomeContatoPrestadorServicoEscrituracaoAcao"] != null) {
                            retorno.NomeContatoPrestadorServicoEscrituracaoAcao = reader["NomeContatoPrestadorServicoEscrituracaoAcao"].ToString();
                        }
                    }
                }
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
            // Still null when the reader produced no row.
            return retorno;
        }

        /// <summary>
        /// Returns every row of the table with no filter or ORDER BY, mapped column by column
        /// exactly as in Selecionar.
        /// </summary>
        public IList<EnderecoPrestadorServicoEscrituracaoAcao> Listar() {
            IList<EnderecoPrestadorServicoEscrituracaoAcao> retorno = null;
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                query.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" NUM_SEQ_END NumeroSequencialEndereco, ");
                query.Append(" COD_TIPO_END CodigoTipoEndereco, ");
                query.Append(" COD_SUB_TIPO_END CodigoSubTipoEndereco, ");
                query.Append(" NOME_CONT_PRES_SERV_ECAC NomeContatoPrestadorServicoEscrituracaoAcao ");
                query.Append(" FROM TFREEND_PRES_SERV_ECAC ");
                
                Database.CreateSqlStringCommand(query.ToString());
                using (IDataReader reader = Database.ExecuteReader()) {
                    // The list is created only after ExecuteReader succeeds, so an empty table
                    // yields an empty list, not null, while a failing query rethrows before any
                    // list exists.
                    retorno = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
                    while (reader.Read()) {
                        EnderecoPrestadorServicoEscrituracaoAcao item = new EnderecoPrestadorServicoEscrituracaoAcao();
                        item.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(reader["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        item.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        item.NumeroSequencialEndereco = Int32.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        item.TipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["CodigoTipoEndereco"].ToString(), Idioma.Cultura);
                        item.SubTipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["CodigoSubTipoEndereco"].ToString(), Idioma.Cultura);
                        
                        if (reader["NomeContatoPrestadorServicoEscrituracaoAcao"] != null) {
                            item.NomeContatoPrestadorServicoEscrituracaoAcao = reader["NomeContatoPrestadorServicoEscrituracaoAcao"].ToString();
                        }
                        
                        retorno.Add(item);
                    }
                }
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
            return retorno;
        }
        
        /// <summary>
        /// Returns the address links of one document, each filled with the TFREEND columns aliased
        /// below as well as the link columns. The inner join leaves out link rows whose address
        /// number has no row in TFREEND.
        /// </summary>
        public IList<EnderecoPrestadorServicoEscrituracaoAcao> Listar(long numeroSequencialDocumento) {
            IList<EnderecoPrestadorServicoEscrituracaoAcao> retorno = null;
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" TFREEND.NUM_SEQ_END NumeroSequencialEndereco, ");
                query.Append(" TFREEND.NOME_LOGR NomeLogradouro, ");
                query.Append(" TFREEND.TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" TFREEND.NOME_BAIR NomeBairro, ");
                query.Append(" TFREEND.COD_CEP CodigoCep, ");
                query.Append(" TFREEND.NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" TFREEND.NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" TFREEND.NUM_TEL NumeroTelefone, ");
                query.Append(" TFREEND.NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" TFREEND.NUM_FAX NumeroFax, ");
                query.Append(" TFREEND.TXT_END_EMAIL TextoEnderecoEmail, ");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoAuxiliarPais, ");
                query.Append(" TFREEND.COD_PAIS CodigoPais, ");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                query.Append(" TFREEND.COD_UF SiglaUnidadeFederativa, ");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID IndicadorUtilizacaoAuxiliarCidade, ");
                query.Append(" TFREEND.COD_CID CodigoCidade, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.NOME_CONT_PRES_SERV_ECAC Contato, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.COD_TIPO_END TipoEndereco, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.COD_SUB_TIPO_END SubTipoEndereco ");
                query.Append(" FROM TFREEND ");
                // The reader below looks columns up by these alias names, so renaming an alias
                // here requires renaming the matching reader key; the order of the columns does
                // not matter.
                query.Append(" INNER JOIN TFREEND_PRES_SERV_ECAC ON TFREEND_PRES_SERV_ECAC.NUM_SEQ_END = TFREEND.NUM_SEQ_END ");                
                query.Append(" WHERE TFREEND_PRES_SERV_ECAC.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader reader = Database.ExecuteReader()) {
                    // Empty list, not null, when the document has no linked addresses.
                    retorno = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
                    while (reader.Read()) {
                        EnderecoPrestadorServicoEscrituracaoAcao item = new EnderecoPrestadorServicoEscrituracaoAcao();
                        // Parsed here with the current culture; the same field is set again near
                        // the end of the loop with Idioma.Cultura, and that later value is the one
                        // kept.
                        item.NumeroSequencialEndereco = Int32.Parse(reader["NumeroSequencialEndereco"].ToString());
                        // For these text columns only a null reference is excluded, so a SQL NULL
                        // arrives as DBNull.Value and becomes an empty string.
                        if (reader["NomeLogradouro"] != null) { item.NomeLogradouro = reader["NomeLogradouro"].ToString(); }
                        if (reader["TextoComplementoEndereco"] != null) { item.TextoComplementoEndereco = reader["TextoComplementoEndereco"].ToString(); }
                        if (reader["NomeBairro"] != null) { item.NomeBairro = reader["NomeBairro"].ToString(); }
                        if (reader["CodigoCep"] != null) { item.CodigoCep = reader["CodigoCep"].ToString(); }
                        if (reader["NumeroCaixaPostal"] != null) { item.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString(); }
                        if (reader["NumeroDddTelefone"] != null) { item.NumeroDddTelefone = reader["NumeroDddTelefone"].ToString(); }
                        if (reader["NumeroTelefone"] != null) { item.NumeroTelefone = reader["NumeroTelefone"].ToString(); }
                        if (reader["NumeroDddFax"] != null) { item.NumeroDddFax = reader["NumeroDddFax"].ToString(); }
                        if (reader["NumeroFax"] != null) { item.NumeroFax = reader["NumeroFax"].ToString(); }
                        if (reader["TextoEnderecoEmail"] != null) { item.TextoEnderecoEmail = reader["TextoEnderecoEmail"].ToString(); }
                        // Indicator and code columns are also checked against DBNull.Value, so a
                        // NULL leaves the property as the entity's constructor set it.
                        // Convert.ToBoolean on a string accepts only "True" or "False", ignoring
                        // case and surrounding spaces; text such as "1" throws FormatException.
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null && reader["IndicadorUtilizacaoAuxiliarPais"] != DBNull.Value) { item.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        // The country code is stored on the nested CodigoPais object, not on the
                        // item.
                        if (reader["CodigoPais"] != null && reader["CodigoPais"] != DBNull.Value) { item.CodigoPais.CodigoPais = Int32.Parse(reader["CodigoPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null && reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != DBNull.Value) { item.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        // The column aliased SiglaUnidadeFederativa holds COD_UF and is parsed as
                        // an integer into CodigoEstado.
                        if (reader["SiglaUnidadeFederativa"] != null && reader["SiglaUnidadeFederativa"] != DBNull.Value) { item.SiglaUnidadeFederativa.CodigoEstado = Int32.Parse(reader["SiglaUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null && reader["IndicadorUtilizacaoAuxiliarCidade"] != DBNull.Value) { item.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["CodigoCidade"] != null && reader["CodigoCidade"] != DBNull.Value) { item.CodigoCidade.CodigoMunicipio= Int32.Parse(reader["CodigoCidade"].ToString()); }
                        // Each indicator is copied into several objects. The country indicator
                        // goes to the item, CodigoPais and SiglaUnidadeFederativa. The state
                        // indicator goes to the item, SiglaUnidadeFederativa and CodigoCidade, and
                        // the city indicator to the item and CodigoCidade. A new destination needs
                        // its own copy here and in the two-argument overload.
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null && reader["IndicadorUtilizacaoAuxiliarCidade"] != DBNull.Value) { item.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null && reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != DBNull.Value) { item.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null && reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != DBNull.Value) { item.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null && reader["IndicadorUtilizacaoAuxiliarPais"] != DBNull.Value) { item.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null && reader["IndicadorUtilizacaoAuxiliarPais"] != DBNull.Value) { item.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        // Link-table key values are set after the address data; document and
                        // provider numbers use Idioma.Cultura.
                        item.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        item.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(reader["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        item.NumeroSequencialEndereco = Int32.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        // Type and subtype are parsed with the current culture and, as with every
                        // key column here, must not be NULL or Int32.Parse throws.
                        item.TipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["TipoEndereco"].ToString());
                        item.SubTipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["SubTipoEndereco"].ToString());
                        // The contact goes to Contato here, not to
                        // NomeContatoPrestadorServicoEscrituracaoAcao as in Selecionar and the
                        // parameterless Listar, and a NULL contact becomes an empty string.
                        if (reader["Contato"] != null) { item.Contato = reader["Contato"].ToString(); }
                        retorno.Add(item);
                    }
                }
            } catch {
                // Rethrows whatever was caught, unchanged, after which the finally block closes
                // the connection.
                throw;
            } finally {
                FecharConexao();
            }
            return retorno;
        }
        
        /// <summary>
        /// Same join and mapping as the one-argument overload, narrowed to a single provider number
        /// within the document; returns an empty list when nothing matches.
        /// </summary>
        public IList<EnderecoPrestadorServicoEscrituracaoAcao> Listar(long numeroSequencialDocumento, long numeroSequencialPrestadorServicoEscrituracaoAcao) {
            IList<EnderecoPrestadorServicoEscrituracaoAcao> retorno = null;
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                query.Append(" TFREEND.NUM_SEQ_END NumeroSequencialEndereco, ");
                query.Append(" TFREEND.NOME_LOGR NomeLogradouro, ");
                query.Append(" TFREEND.TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" TFREEND.NOME_BAIR NomeBairro, ");
                query.Append(" TFREEND.COD_CEP CodigoCep, ");
                query.Append(" TFREEND.NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" TFREEND.NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" TFREEND.NUM_TEL NumeroTelefone, ");
                query.Append(" TFREEND.NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" TFREEND.NUM_FAX NumeroFax, ");
                query.Append(" TFREEND.TXT_END_EMAIL TextoEnderecoEmail, ");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS IndicadorUtilizacaoAuxiliarPais, ");
                query.Append(" TFREEND.COD_PAIS CodigoPais, ");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoAuxiliarUnidadeFederativa, ");
                query.Append(" TFREEND.COD_UF SiglaUnidadeFederativa, ");
                query.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID IndicadorUtilizacaoAuxiliarCidade, ");
                query.Append(" TFREEND.COD_CID CodigoCidade, "); 
                query.Append(" TFREEND_PRES_SERV_ECAC.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.NUM_PRES_SERV_ECAC NumeroSequencialPrestadorServicoEscrituracaoAcao, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.COD_TIPO_END TipoEndereco, ");
                query.Append(" TFREEND_PRES_SERV_ECAC.COD_SUB_TIPO_END SubTipoEndereco, ");
                // Contato is the last column here and type and subtype come before it; since the
                // reader reads by name, this differing order changes nothing.
                query.Append(" TFREEND_PRES_SERV_ECAC.NOME_CONT_PRES_SERV_ECAC Contato ");
                query.Append(" FROM TFREEND ");
                query.Append(" INNER JOIN TFREEND_PRES_SERV_ECAC ON TFREEND_PRES_SERV_ECAC.NUM_SEQ_END = TFREEND.NUM_SEQ_END ");                
                query.Append(" WHERE TFREEND_PRES_SERV_ECAC.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Both conditions must hold, so a provider number that exists only under another
                // document returns no rows.
                query.Append(" AND TFREEND_PRES_SERV_ECAC.NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcao ");
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", numeroSequencialPrestadorServicoEscrituracaoAcao);

                using (IDataReader reader = Database.ExecuteReader()) {
                    retorno = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
                    while (reader.Read()) {
                        EnderecoPrestadorServicoEscrituracaoAcao item = new EnderecoPrestadorServicoEscrituracaoAcao();
                        item.NumeroSequencialEndereco = Int32.Parse(reader["NumeroSequencialEndereco"].ToString());
                        if (reader["NomeLogradouro"] != null) { item.NomeLogradouro = reader["NomeLogradouro"].ToString(); }
                        if (reader["TextoComplementoEndereco"] != null) { item.TextoComplementoEndereco = reader["TextoComplementoEndereco"].ToString(); }
                        if (reader["NomeBairro"] != null) { item.NomeBairro = reader["NomeBairro"].ToString(); }
                        if (reader["CodigoCep"] != null) { item.CodigoCep = reader["CodigoCep"].ToString(); }
                        if (reader["NumeroCaixaPostal"] != null) { item.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString(); }
                        if (reader["NumeroDddTelefone"] != null) { item.NumeroDddTelefone = reader["NumeroDddTelefone"].ToString(); }
                        if (reader["NumeroTelefone"] != null) { item.NumeroTelefone = reader["NumeroTelefone"].ToString(); }
                        if (reader["NumeroDddFax"] != null) { item.NumeroDddFax = reader["NumeroDddFax"].ToString(); }
                        if (reader["NumeroFax"] != null) { item.NumeroFax = reader["NumeroFax"].ToString(); }
                        if (reader["TextoEnderecoEmail"] != null) { item.TextoEnderecoEmail = reader["TextoEnderecoEmail"].ToString(); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null && reader["IndicadorUtilizacaoAuxiliarPais"] != DBNull.Value) { item.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        if (reader["CodigoPais"] != null && reader["CodigoPais"] != DBNull.Value) { item.CodigoPais.CodigoPais = Int32.Parse(reader["CodigoPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null && reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != DBNull.Value) { item.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["SiglaUnidadeFederativa"] != null && reader["SiglaUnidadeFederativa"] != DBNull.Value) { item.SiglaUnidadeFederativa.CodigoEstado = Int32.Parse(reader["SiglaUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null && reader["IndicadorUtilizacaoAuxiliarCidade"] != DBNull.Value) { item.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["CodigoCidade"] != null && reader["CodigoCidade"] != DBNull.Value) { item.CodigoCidade.CodigoMunicipio= Int32.Parse(reader["CodigoCidade"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarCidade"] != null && reader["IndicadorUtilizacaoAuxiliarCidade"] != DBNull.Value) { item.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarCidade"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null && reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != DBNull.Value) { item.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != null && reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"] != DBNull.Value) { item.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarUnidadeFederativa"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null && reader["IndicadorUtilizacaoAuxiliarPais"] != DBNull.Value) { item.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        if (reader["IndicadorUtilizacaoAuxiliarPais"] != null && reader["IndicadorUtilizacaoAuxiliarPais"] != DBNull.Value) { item.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoAuxiliarPais"].ToString()); }
                        item.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(reader["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        item.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = Int32.Parse(reader["NumeroSequencialPrestadorServicoEscrituracaoAcao"].ToString(), Idioma.Cultura);
                        item.NumeroSequencialEndereco = Int32.Parse(reader["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        item.TipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["TipoEndereco"].ToString());
                        item.SubTipoEndereco.Dominio.CodigoOpcao = Int32.Parse(reader["SubTipoEndereco"].ToString());
                        if (reader["Contato"] != null) { item.Contato = reader["Contato"].ToString(); }
                        retorno.Add(item);
                    }
                }
            } catch {
                throw;
            } finally {
                FecharConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Deletes the single row matching the entity's five key values; the contact name plays no
        /// part. Deleting a row that no longer exists affects nothing and the shown code raises no
        /// error.
        /// </summary>
        public void Excluir(EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao) {
            // Only the argument itself is checked; nested objects read for the key must also be
            // non-null or a NullReferenceException is thrown inside the try.
            if (enderecoPrestadorServicoEscrituracaoAcao == null ) { throw new Exception("Parâmetro não pode ser nulo!"); }
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE TFREEND_PRES_SERV_ECAC ");
                query.Append(" WHERE NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcao ");
                query.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                query.Append(" AND NUM_SEQ_END = @NumeroSequencialEndereco ");
                query.Append(" AND COD_TIPO_END = @CodigoTipoEndereco ");
                query.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEndereco ");
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoPrestadorServicoEscrituracaoAcao.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoPrestadorServicoEscrituracaoAcao.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoPrestadorServicoEscrituracaoAcao.SubTipoEndereco.Dominio.CodigoOpcao);

                Database.ExecuteNonQuery();
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Removes every address link of one provider within one document, whatever the address,
        /// type or subtype; e.g. provider 2 of document 10 with three linked addresses loses all
        /// three rows.
        /// </summary>
        public void Excluir(int numeroSequencialPrestadorServicoEscrituracaoAcao, long numeroSequencialDocumento) {
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE TFREEND_PRES_SERV_ECAC ");
                query.Append(" WHERE NUM_PRES_SERV_ECAC = @NumeroSequencialPrestadorServicoEscrituracaoAcao ");
                query.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(query.ToString());

                // The provider number arrives here as int, while the document number stays long.
                Database.AddInParameter("@NumeroSequencialPrestadorServicoEscrituracaoAcao", numeroSequencialPrestadorServicoEscrituracaoAcao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
        }

        /// <summary>
        /// Broadest delete: removes all address links of the document for every provider, touching
        /// only TFREEND_PRES_SERV_ECAC and not the TFREEND address rows.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento) {
            try {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE TFREEND_PRES_SERV_ECAC ");
                query.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            } catch (Exception) {
                throw;
            } finally {
                FecharConexao();
            }
        }

        #region Membros de IDisposable

        /// <summary>
        /// Closes the connection only when called with disposing true and the flag is not set, and
        /// skips it otherwise. Base cleanup in the finally block runs even if closing throws, and
        /// that exception is then rethrown.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                if (!_isDisposed) {
                    if (disposing) {
                        FecharConexao();
                    }
                }
            } catch (Exception) {
                throw;
            } finally {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes only a connection that exists and is not already closed, so calling it again is
        /// harmless; every public method and Dispose rely on that.
        /// </summary>
        private void FecharConexao() {
            if (_conexao != null) {
                if (_conexao.State != ConnectionState.Closed) {
                    _conexao.Close();
                }
            }
        }

        #endregion

    }
}
