/*
 * Stores, lists and deletes the link rows in TFREEND_RESP_TECNCO_AUD that tie an address to a
 * document, an auditor and that auditor's responsável técnico. Each public method follows the same
 * sequence on the inherited Database object: build the SQL text, call CreateSqlStringCommand, add
 * every parameter, then execute. It finishes by calling FecharConexao in a finally block, whether
 * the command succeeds or throws. Listar joins the link table to TFREEND and to the auxiliary
 * country, UF and city tables to rebuild full address entities. The constructor refuses to build
 * an instance unless the caller passes the expected signature string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class built on DadosBase, whose Database member carries the command between the
    /// create, add-parameter and execute calls.
    /// </summary>
    public class EnderecoResponsavelTecnicoFREFREDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// Signature that the constructor compares against its assinatura argument.
        /// </summary>
        private const string ASSINATURA = "EEDC93EE-614B-4e4b-B095-9FE55A9ED787";

        #endregion

        #region Variáveis Locais

        /// <summary>
        /// Connection that FecharConexao and Dispose check and close.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        #endregion

        #region Construtores

        /// <summary>
        /// The base constructor runs first with the given database and signature, so the check
        /// below happens only after base initialisation has completed.
        /// </summary>
        public EnderecoResponsavelTecnicoFREFREDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The comparison is ordinal and case-sensitive; any other text, including null, throws
            // and no instance is returned.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Salva endereco do responsável técnico do auditor.
        /// </summary>
        /// <param name="EnderecoResponsavelTecnicoFRE">Endereço do responsável técnico.</param>
        public void Salvar(EnderecoResponsavelTecnicoFRE EnderecoResponsavelTecnicoFRE)
        {
            // A null entity is rejected before any command is created, so no SQL is prepared for
            // it.
            if (EnderecoResponsavelTecnicoFRE == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            // The catch only rethrows with the original stack trace, and the finally block still
            // closes the connection.
            try
            {
                StringBuilder commandText = new StringBuilder();
                // Only the link row is inserted; the address itself must already exist in TFREEND,
                // because Listar reads it through an INNER JOIN on NUM_SEQ_END.
                commandText.AppendLine(" INSERT INTO TFREEND_RESP_TECNCO_AUD");
                commandText.AppendLine(" (           NUM_SEQ_END");
                commandText.AppendLine(" ,           COD_TIPO_END");
                commandText.AppendLine(" ,           COD_SUB_TIPO_END");
                commandText.AppendLine(" ,           NUM_SEQ_DOCM");
                commandText.AppendLine(" ,           NUM_SEQ_AUD");
                commandText.AppendLine(" ,           NUM_SEQ_RESP_TECNCO_AUD)");
                commandText.AppendLine(" VALUES");
                commandText.AppendLine(" (           @NumeroSequencialEndereco");
                commandText.AppendLine(" ,           @CodigoTipoEndereco");
                commandText.AppendLine(" ,           @CodigoSubTipoEndereco");
                commandText.AppendLine(" ,           @NumeroSequencialDocumento");
                commandText.AppendLine(" ,           @NumeroSequencialAuditor");
                commandText.AppendLine(" ,           @NumeroSequencialResponsavelTecnico)");

                // The command is created before the parameters are added, and the parameter names
                // match the @ placeholders in the text exactly.
                Database.CreateSqlStringCommand(commandText.ToString());

                Database.AddInParameter("@NumeroSequencialEndereco", EnderecoResponsavelTecnicoFRE.NumeroSequencialEndereco);
                // The type and subtype codes are read through TipoEndereco.Dominio and
                // SubTipoEndereco.Dominio, so a null TipoEndereco, SubTipoEndereco or Dominio
                // raises NullReferenceException here, before the insert runs.
                Database.AddInParameter("@CodigoTipoEndereco", EnderecoResponsavelTecnicoFRE.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", EnderecoResponsavelTecnicoFRE.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialDocumento", EnderecoResponsavelTecnicoFRE.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", EnderecoResponsavelTecnicoFRE.NumeroSequencialAuditor);
                Database.AddInParameter("@NumeroSequencialResponsavelTecnico", EnderecoResponsavelTecnicoFRE.NumeroSequencialResponsavelTecnico);

                // Executes the insert and discards the affected-row count.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure, so each call leaves the connection closed.
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns every address linked to the given document, auditor and responsável técnico,
        /// with one entity per result row. When no rows match, the result is an empty list.
        /// </summary>
        public List<EnderecoResponsavelTecnicoFRE> Listar(Int64 numeroSequencialDocumento, Int32 NumeroSequencialAuditor, Int32 NumeroSequencialResponsavelTecnico)
        {
            // Stays null only if the query throws, and in that case the exception propagates, so
            // callers receive a list whenever the method returns.
            List<EnderecoResponsavelTecnicoFRE> lista = null;
            try
            {
                StringBuilder commandText = new StringBuilder();
                // Each fragment begins with a space, so that Append, which adds no line breaks,
                // keeps keywords and aliases separate.
                commandText.Append(" SELECT ");
                commandText.Append(" TFREEND.NOME_LOGR           as NomeLogradouro,");
                commandText.Append(" TFREEND.TXT_COPL_END        as ComplementoEndereco,");
                commandText.Append(" TFREEND.NOME_BAIR           as NomeBairro,");
                commandText.Append(" TFREEND.COD_CEP             as CodigoCep,");
                commandText.Append(" TFREEND.NUM_CXPS            as NumeroCaixaPostal,");
                commandText.Append(" TFREEND.NUM_DDD_TEL         as NumeroDDDTelefone,");
                commandText.Append(" TFREEND.NUM_TEL             as NumeroTelefone,");
                commandText.Append(" TFREEND.NUM_DDD_FAX         as NumeroDDDFax,");
                commandText.Append(" TFREEND.NUM_FAX             as NumeroFax,");
                commandText.Append(" TFREEND.TXT_END_EMAIL       as EnderecoEmail,");
                commandText.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS   as IndicadorUtilizacaoPaisAuxiliar,");
                commandText.Append(" TFREEND.COD_PAIS            as CodigoPais,");
                commandText.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF     as IndicadorUtilizacaoUfAuxiliar,");
                commandText.Append(" TFREEND.COD_UF             as CodigoUf,");
                commandText.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID    as IndicadorUtilizacaoCidadeAuxiliar,");
                commandText.Append(" TFREEND.COD_CID            as CodigoCidade,");
                commandText.Append(" TFREEND.NUM_SEQ_END         as NumeroSequencialEndereco,");
                commandText.Append(" AFREOUTR_PAIS.NOME_OUTR_PAIS          as NomePais,");
                commandText.Append(" AFREOUTR_UF.SIGL_OUTR_UF              as SiglaUf,");
                commandText.Append(" AFREOUTR_CID.NOME_OUTR_CID            as NomeCidade,");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.COD_TIPO_END   as TipoEndereco,");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.COD_SUB_TIPO_END   as SubTipoEndereco,");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.NUM_SEQ_DOCM   as NumeroSequencialDocumento,");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.NUM_SEQ_AUD as NumeroSequencialAuditor,");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.NUM_SEQ_RESP_TECNCO_AUD as NumeroSequencialResponsavelTecnico");
                commandText.Append(" FROM  ");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD");
                // The INNER JOIN drops link rows whose NUM_SEQ_END has no address in TFREEND.
                commandText.Append(" INNER JOIN TFREEND on TFREEND_RESP_TECNCO_AUD.NUM_SEQ_END = TFREEND.NUM_SEQ_END");
                // The LEFT JOINs keep an address even when its city, country or UF code has no
                // match in the auxiliary tables; the joined name or abbreviation then comes back
                // as NULL.
                commandText.Append(" LEFT JOIN AFREOUTR_CID ON TFREEND.COD_CID= AFREOUTR_CID.COD_OUTR_CID");
                commandText.Append(" LEFT JOIN AFREOUTR_PAIS ON TFREEND.COD_PAIS = AFREOUTR_PAIS.COD_OUTR_PAIS");
                commandText.Append(" LEFT JOIN AFREOUTR_UF ON  TFREEND.COD_UF = AFREOUTR_UF.COD_OUTR_UF");
                // All three keys must match, so the result is the set of addresses for one
                // responsável técnico of one auditor in one document.
                commandText.Append(" WHERE TFREEND_RESP_TECNCO_AUD.NUM_SEQ_DOCM = @NumeroSequencialDocumento and");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.NUM_SEQ_AUD = @NumeroSequencialAuditor and ");
                commandText.Append(" TFREEND_RESP_TECNCO_AUD.NUM_SEQ_RESP_TECNCO_AUD = @NumeroSequencialResponsavelTecnico");

                Database.CreateSqlStringCommand(commandText.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", NumeroSequencialAuditor);
                Database.AddInParameter("@NumeroSequencialResponsavelTecnico", NumeroSequencialResponsavelTecnico);

                // Disposing the reader at the end of the using block happens before the finally
                // block closes the connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Created only after ExecuteReader succeeds, so a query with no rows yields an
                    // empty list rather than null.
                    lista = new List<EnderecoResponsavelTecnicoFRE>();

                    while (reader.Read())
                    {
                        EnderecoResponsavelTecnicoFRE item = new EnderecoResponsavelTecnicoFRE();
                        // The sequence number goes through ToString and int.Parse; for example, a
                        // stored value of 42 becomes "42" and then 42, while a value above
                        // Int32.MaxValue throws OverflowException.
                        item.NumeroSequencialEndereco = int.Parse(reader["NumeroSequencialEndereco"].ToString());

                        // DBNull.ToString() yields an empty string, so a NULL text column is
                        // stored on the item as empty text rather than left unset.
                        if (reader["NomeLogradouro"] != null)
                        {
                            item.NomeLogradouro = reader["NomeLogradouro"].ToString();
                        }
                        if (reader["ComplementoEndereco"] != null)
                        {
                            item.TextoComplementoEndereco = reader["ComplementoEndereco"].ToString();
                        }
                        if (reader["NomeBairro"] != null)
                        {
                            item.NomeBairro = reader["NomeBairro"].ToString();
                        }
                        if (reader["CodigoCep"] != null)
                        {
                            item.CodigoCep = reader["CodigoCep"].ToString();
                        }
                        if (reader["NumeroCaixaPostal"] != null)
                        {
                            item.NumeroCaixaPostal = reader["NumeroCaixaPostal"].ToString();
                        }
                        if (reader["NumeroDDDTelefone"] != null)
                        {
                            item.NumeroDddTelefone = reader["NumeroDDDTelefone"].ToString();
                        }
                        if (reader["NumeroTelefone"] != null)
                        {
                            item.NumeroTelefone = reader["NumeroTelefone"].ToString();
                        }
                        if (reader["NumeroDDDFax"] != null)
                        {
                            item.NumeroDddFax = reader["NumeroDDDFax"].ToString();
                        }
                        if (reader["NumeroFax"] != null)
                        {
                            item.NumeroFax = reader["NumeroFax"].ToString();
                        }
                        if (reader["EnderecoEmail"] != null)
                        {
                            item.TextoEnderecoEmail = reader["EnderecoEmail"].ToString();
                        }
                        if (reader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            // Convert.ToBoolean on a string accepts only "True" or "False",
                            // ignoring case and surrounding spaces; any other text throws
                            // FormatException and aborts the whole listing.
                            item.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }
                        // The code columns also check for DBNull.Value, so a NULL code leaves the
                        // nested code at its existing value instead of reaching int.Parse.
                        if (reader["CodigoPais"] != null && reader["CodigoPais"] != DBNull.Value)
                        {
                            item.CodigoPais.CodigoPais = int.Parse(reader["CodigoPais"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            item.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(reader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }
                        if (reader["CodigoUf"] != null && reader["CodigoUf"] != DBNull.Value)
                        {
                            item.SiglaUnidadeFederativa.CodigoEstado = int.Parse(reader["CodigoUf"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            item.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(reader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }
                        if (reader["CodigoCidade"] != null && reader["CodigoCidade"] != DBNull.Value)
                        {
                            item.CodigoCidade.CodigoMunicipio = int.Parse(reader["CodigoCidade"].ToString());
                        }

                        // The type and subtype codes are written back into the same
                        // Dominio.CodigoOpcao path that Salvar reads, so a listed item can be
                        // passed straight back to the save or delete methods.
                        if (reader["TipoEndereco"] != null)
                        {
                            item.TipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["TipoEndereco"].ToString());
                        }
                        if (reader["SubTipoEndereco"] != null)
                        {
                            item.SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(reader["SubTipoEndereco"].ToString());
                        }
                        if (reader["NomePais"] != null)
                        {
                            item.CodigoPais.NomePais = reader["NomePais"].ToString();
                        }
                        if (reader["SiglaUf"] != null)
                        {
                            item.SiglaUnidadeFederativa.SiglaEstado = reader["SiglaUf"].ToString();
                        }
                        if (reader["NomeCidade"] != null)
                        {
                            item.CodigoCidade.NomeMunicipio = reader["NomeCidade"].ToString();
                        }
                        // The three indicator columns are copied a second time into the nested
                        // objects. The city indicator goes to CodigoCidade, the UF indicator to
                        // SiglaUnidadeFederativa and CodigoCidade, and the country indicator to
                        // CodigoPais and SiglaUnidadeFederativa.
                        if (reader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            item.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            item.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            item.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(reader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            item.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(reader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }
                        if (reader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            item.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(reader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }

                        // The item is added only after all columns are read, so a parse error
                        // leaves the returned list unreturned rather than partly filled.
                        lista.Add(item);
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
            // Reached only when the query and every row conversion have succeeded.
            return lista;
        }

        /// <summary>
        /// Exclui endereços do responsável técnico do auditor.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <param name="numeroSequencialAuditor">Número sequencial do auditor.</param>
        /// <param name="numeroSequencialResponsavelTecnico">Número sequencial do responsável técnico.</param>
        public void Excluir(Int64 numeroSequencialDocumento, Int32 numeroSequencialAuditor, Int32 numeroSequencialResponsavelTecnico)
        {
            try
            {
                StringBuilder commandText = new StringBuilder();

                // Deletes every address link of the given responsável técnico at once; it does not
                // filter by address, type or subtype.
                commandText.Append(" DELETE TFREEND_RESP_TECNCO_AUD");
                commandText.Append(" WHERE ");
                commandText.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                commandText.Append(" AND NUM_SEQ_AUD = @NumeroSequencialAuditor");
                commandText.Append(" AND NUM_SEQ_RESP_TECNCO_AUD = @NumeroSequencialResponsavelTecnico");

                // Uses the same create, add-parameter and execute sequence as Salvar, with
                // parameter names matching the placeholders.
                Database.CreateSqlStringCommand(commandText.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", numeroSequencialAuditor);
                Database.AddInParameter("@NumeroSequencialResponsavelTecnico", numeroSequencialResponsavelTecnico);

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
        /// Deletes the rows matching all six key values of one entity. A null entity is rejected,
        /// and a null TipoEndereco or SubTipoEndereco raises NullReferenceException while the
        /// parameters are being added.
        /// </summary>
        public void Excluir(EnderecoResponsavelTecnicoFRE EnderecoResponsavelTecnicoFRE)
        {
            if (EnderecoResponsavelTecnicoFRE == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder commandText = new StringBuilder();

                // This command targets TFREEND_RESP_TECNCO_AUD_FRML_REF and filters on
                // COD_STIP_END, not the table and column that Salvar and Listar use.
                commandText.Append(" DELETE TFREEND_RESP_TECNCO_AUD_FRML_REF WHERE ");
                commandText.Append(" NUM_SEQ_END = @NumeroSequencialEndereco");
                commandText.Append(" AND COD_TIPO_END = @CodigoTipoEndereco");
                commandText.Append(" AND COD_STIP_END = @CodigoSubTipoEndereco");
                commandText.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                commandText.Append(" AND NUM_SEQ_AUD = @NumeroSequencialAuditor");
                commandText.Append(" AND NUM_SEQ_RESP_TECNCO_AUD = @NumeroSequencialResponsavelTecnico");

                Database.CreateSqlStringCommand(commandText.ToString());

                // The parameter values come from the same entity properties that Salvar inserts.
                Database.AddInParameter("@NumeroSequencialEndereco", EnderecoResponsavelTecnicoFRE.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", EnderecoResponsavelTecnicoFRE.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", EnderecoResponsavelTecnicoFRE.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequencialDocumento", EnderecoResponsavelTecnicoFRE.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", EnderecoResponsavelTecnicoFRE.NumeroSequencialAuditor);
                Database.AddInParameter("@NumeroSequencialResponsavelTecnico", EnderecoResponsavelTecnicoFRE.NumeroSequencialResponsavelTecnico);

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

        #region Métodos Sobrecarregados

        /// <summary>
        /// Release resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Closes the connection only on an explicit dispose (disposing true) while _isDisposed
            // is false.
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        // DISPOSE MANAGED RESOURCES.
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
                // Runs even if closing the connection throws, so the base class always gets its
                // own dispose call.
                base.Dispose(disposing);
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Can be called any number of times, because a null or already closed connection is
        /// skipped.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                // Close is called only when the state is anything other than Closed, for example
                // Open or Broken.
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        #endregion
    }
}
