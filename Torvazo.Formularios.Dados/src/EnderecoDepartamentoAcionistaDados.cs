/*
 * Stores, changes, deletes and reads the rows of TFREEND_DEPT_ACIO, which link an address
 * (NUM_SEQ_END) to a shareholder department (NUM_SEQ_DEPT_ACIO) inside a document (NUM_SEQ_DOCM),
 * with an address type and subtype. Each public method builds its SQL text in a StringBuilder and
 * hands it to the inherited Database helper. The calls always go in the same order: create the
 * command, add its named parameters, then execute. The helper is shared by all methods, so calls
 * on one instance should not overlap. Every method closes the connection in a finally block,
 * whether the statement succeeds or throws.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;
using System.Data.SqlClient;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for the address links of a shareholder department. Each method runs one
    /// statement against the Database helper inherited from DadosBase.
    /// </summary>
    public class EnderecoDepartamentoAcionistaDados : DadosBase
    {
        /// <summary>
        /// The constructor compares the signature the caller passes against this constant.
        /// </summary>
        private const string ASSINATURA = "2CE4041C-0DE4-49a8-9984-AD32FA11E4DC";
        /// <summary>
        /// The connection that FecharConexao and Dispose close; it is checked for null before use.
        /// </summary>
        private IDbConnection _conexao;
        private Boolean _isDisposed = false;

        #region [ Construtores ]

        /// <summary>
        /// Throws when the given signature is not exactly equal to ASSINATURA. C# string != is an
        /// ordinal, case-sensitive comparison, so a value that differs only in letter case is
        /// rejected. The base constructor runs before this check.
        /// </summary>
        public EnderecoDepartamentoAcionistaDados(Database database, String assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura) { throw new Exception("Assinatura de assembly inválida!"); }
        }


        #endregion [ Construtores ]

        /// <summary>
        /// Inserts one link row. The document number and department number come from the linked
        /// DepartamentoAcionista, and the type and subtype codes come from the Dominio option
        /// codes. Any null object along these property chains raises a NullReferenceException
        /// before anything is executed.
        /// </summary>
        public void Salvar(EnderecoDepartamentoAcionista enderecoDepartamentoAcionista)
        {
            if (enderecoDepartamentoAcionista == null) { throw new Exception("Parâmetro não pode ser nulo!"); }
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" INSERT INTO TFREEND_DEPT_ACIO (                                     ");
                sb.Append(" NUM_SEQ_DOCM,                                                       ");
                sb.Append(" NUM_SEQ_END,                                                        ");
                sb.Append(" COD_TIPO_END,                                                       ");
                sb.Append(" COD_SUB_TIPO_END,                                                   ");
                sb.Append(" NUM_SEQ_DEPT_ACIO                                 ");
                sb.Append(" ) VALUES (                                                          ");
                sb.Append(" @NumeroSequencialDocumento,                                         ");
                sb.Append(" @NumeroSequencialEndereco,                                          ");
                sb.Append(" @CodigoTipoEndereco,                                                ");
                sb.Append(" @CodigoSubTipoEndereco,                                             ");
                sb.Append(" @NumeroSequenciaDepartamentoAcionista  ");
                sb.Append(" )                                                                   ");

                // The command must exist before AddInParameter is called, and every parameter must
                // be added before ExecuteNonQuery; changing this order breaks the statement.
                Database.CreateSqlStringCommand(sb.ToString());
                // The document number is read through
                // DepartamentoAcionista.FormularioCadastral.Documento, so the whole chain must be
                // set on the entity.
                Database.AddInParameter("@NumeroSequencialDocumento", enderecoDepartamentoAcionista.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", enderecoDepartamentoAcionista.NumeroSequencialEndereco);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoDepartamentoAcionista.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoDepartamentoAcionista.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroSequenciaDepartamentoAcionista", enderecoDepartamentoAcionista.DepartamentoAcionista.NumeroSequenciaDepartamentoAcionista);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace. The finally
                // below still closes the connection on both the success and the failure path.
                throw;
            }
            finally { FecharConexao(); }
        }

        /// <summary>
        /// Deletes every address link of one department in one document, whatever the address
        /// number, type or subtype. It throws at once when the argument is null.
        /// </summary>
        public void Excluir(DepartamentoAcionista_v2 departamentoAcionista)
        {
            if (departamentoAcionista == null) { throw new Exception("Parâmetro não pode ser nulo!"); }
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(" DELETE TFREEND_DEPT_ACIO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento and NUM_SEQ_DEPT_ACIO = @NumeroSequencialDepartamentoAcionista");

                Database.CreateSqlStringCommand(sb.ToString());

                // The parameters are bound by name, so the order in which they are added does not
                // have to follow their order in the SQL text.
                Database.AddInParameter("@NumeroSequencialDepartamentoAcionista", departamentoAcionista.NumeroSequenciaDepartamentoAcionista);
                Database.AddInParameter("@NumeroSequencialDocumento", departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                throw;
            }
            finally { FecharConexao(); }
        }

        /// <summary>
        /// Deletes all address links of a document, across all of its departments. No rows matching
        /// is not an error; ExecuteNonQuery simply affects zero rows.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(" DELETE TFREEND_DEPT_ACIO WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                throw;
            }
            finally { FecharConexao(); }
        }

        /// <summary>
        /// Updates the type, subtype, document and department columns of the link rows. It throws
        /// when the argument is null; a null anywhere in the property chains below raises a
        /// NullReferenceException.
        /// </summary>
        public void Atualizar(EnderecoDepartamentoAcionista enderecoDepartamentoAcionista)
        {
            if (enderecoDepartamentoAcionista == null) { throw new Exception("Parâmetro não pode ser nulo!"); }
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" UPDATE TFREEND_DEPT_ACIO SET                                                                        ");
                // Each SET expression has the form "column = COALESCE(@p, column)", a fallback that
                // keeps the old value when the parameter is null.
                sb.Append(" NUM_SEQ_DOCM             = COALESCE(@NumeroSequencialDocumento, NUM_SEQ_DOCM),                        ");
                sb.Append(" NUM_SEQ_DEPT_ACIO        = COALESCE(@NumeroSequencialDepartamentoAcionista, NUM_SEQ_DEPT_ACIO),              ");
                sb.Append(" COD_TIPO_END             = COALESCE(@CodigoTipoEndereco, COD_TIPO_END),                                    ");
                sb.Append(" COD_SUB_TIPO_END         = COALESCE(@CodigoSubTipoEndereco, COD_SUB_TIPO_END)                         ");

                // The rows are matched by document, department, type and subtype. NUM_SEQ_END is
                // neither matched nor changed, so every address row of that department that has
                // the given type and subtype pair is touched.
                sb.Append(" WHERE                ");
                sb.Append(" NUM_SEQ_DOCM             = @NumeroSequencialDocumentoAnterior AND                       ");
                sb.Append(" NUM_SEQ_DEPT_ACIO        = @NumeroSequencialDepartamentoAcionista AND ");
                sb.Append(" COD_TIPO_END             = @CodigoTipoEnderecoAnterior AND                          ");
                sb.Append(" COD_SUB_TIPO_END         = @CodigoSubTipoEnderecoAnterior                           ");

                Database.CreateSqlStringCommand(sb.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", enderecoDepartamentoAcionista.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento );
                Database.AddInParameter("@NumeroSequencialDocumentoAnterior", enderecoDepartamentoAcionista.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialDepartamentoAcionista", enderecoDepartamentoAcionista.DepartamentoAcionista.NumeroSequenciaDepartamentoAcionista);
                Database.AddInParameter("@CodigoTipoEndereco", enderecoDepartamentoAcionista.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEndereco", enderecoDepartamentoAcionista.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoTipoEnderecoAnterior", enderecoDepartamentoAcionista.TipoEndereco.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoSubTipoEnderecoAnterior", enderecoDepartamentoAcionista.SubTipoEndereco.Dominio.CodigoOpcao);
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally { FecharConexao(); }
        }

        /// <summary>
        /// Reads a single link row by its full key: document, address, department, type and
        /// subtype. It returns null when no row matches.
        /// </summary>
        public EnderecoDepartamentoAcionista Selecionar(long numeroSequencialDocumento, int numeroSequencialDepartamentoAcionista, int numeroSequencialEndereco, int codigoTipoEndereco, int codigoSubTipoEndereco)
        {
            EnderecoDepartamentoAcionista enderecoDepartamentoAcionista = null;

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" SELECT                                                                       ");
                sb.Append(" EnderecoDepartamentoAcionista.NUM_SEQ_DOCM                 AS NumeroSequencialDocumento, ");
                sb.Append(" EnderecoDepartamentoAcionista.NUM_SEQ_END               AS NumeroSequencialEndereco,  ");
                sb.Append(" EnderecoDepartamentoAcionista.COD_TIPO_END              AS CodigoTipoEndereco,        ");
                sb.Append(" EnderecoDepartamentoAcionista.COD_SUB_TIPO_END          AS CodigoSubTipoEndereco      ");

                sb.Append(" FROM TFREEND_DEPT_ACIO EnderecoDepartamentoAcionista                                 ");

                sb.Append(" WHERE                                                                        ");
                sb.Append(" EnderecoDepartamentoAcionista.NUM_SEQ_DOCM                 = @NumeroSequencialDocumento AND ");
                sb.Append(" EnderecoDepartamentoAcionista.NUM_SEQ_END                  = @NumeroSequencialEndereco AND  ");
                sb.Append(" EnderecoDepartamentoAcionista.NUM_SEQ_DEPT_ACIO            = @NumeroSequencialDepartamentoAcionista AND ");
                sb.Append(" EnderecoDepartamentoAcionista.COD_TIPO_END                 = @CodigoTipoEndereco AND        ");
                sb.Append(" EnderecoDepartamentoAcionista.COD_SUB_TIPO_END             = @CodigoSubTipoEndereco        ");


                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialEndereco", numeroSequencialEndereco);
                Database.AddInParameter("@NumeroSequencialDepartamentoAcionista", numeroSequencialDepartamentoAcionista);
                Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);

                // The using block disposes the reader before the finally closes the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read; any further matches are ignored.
                    if (dr.Read())
                    {
                        enderecoDepartamentoAcionista = new EnderecoDepartamentoAcionista();
                        // Each value is turned into a string and then parsed with Idioma.Cultura.
                        // A NULL column becomes an empty string, which makes int.Parse throw a
                        // FormatException. The nested objects must already exist after
                        // construction, or these assignments throw a NullReferenceException.
                        enderecoDepartamentoAcionista.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = (long)int.Parse(dr["NumeroSequencialDocumento"].ToString(), Idioma.Cultura);
                        enderecoDepartamentoAcionista.NumeroSequencialEndereco = int.Parse(dr["NumeroSequencialEndereco"].ToString(), Idioma.Cultura);
                        enderecoDepartamentoAcionista.TipoEndereco.Dominio.CodigoOpcao = int.Parse(dr["CodigoTipoEndereco"].ToString(), Idioma.Cultura);
                        enderecoDepartamentoAcionista.SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(dr["CodigoSubTipoEndereco"].ToString(), Idioma.Cultura);
                        // The department number is not in the SELECT list, so it is copied from
                        // the argument.
                        enderecoDepartamentoAcionista.DepartamentoAcionista.NumeroSequenciaDepartamentoAcionista = numeroSequencialDepartamentoAcionista;


                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally { FecharConexao(); }
            // Stays null when dr.Read() found no row.
            return enderecoDepartamentoAcionista;
        }

        /// <summary>
        /// Lists the full addresses linked to one department of one document. For each address it
        /// returns the street, phone and email fields, plus the country, state and city codes and
        /// names.
        /// </summary>
        public List<EnderecoDepartamentoAcionista> Listar(long numeroSequencialDocumento, int numeroSequencialDepartamentoAcionista)
        {
            List<EnderecoDepartamentoAcionista> enderecosPessoa = null;

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(" SELECT TFREEND.NOME_LOGR                as NomeLogradouro,");
                sb.Append(" TFREEND.TXT_COPL_END             as ComplementoEndereco,");
                sb.Append(" TFREEND.NOME_BAIR                as NomeBairro,");
                sb.Append(" TFREEND.COD_CEP                  as CodigoCep,");
                sb.Append(" TFREEND.NUM_CXPS                 as NumeroCaixaPostal,");
                sb.Append(" TFREEND.NUM_DDD_TEL              as NumeroDDDTelefone,");
                sb.Append(" TFREEND.NUM_TEL                  as NumeroTelefone,");
                sb.Append(" TFREEND.NUM_DDD_FAX              as NumeroDDDFax,");
                sb.Append(" TFREEND.NUM_FAX                  as NumeroFax,");
                sb.Append(" TFREEND.TXT_END_EMAIL            as EnderecoEmail,");
                sb.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS        as IndicadorUtilizacaoPaisAuxiliar,");
                sb.Append(" TFREEND.COD_PAIS                 as CodigoPais,");
                sb.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF          as IndicadorUtilizacaoUfAuxiliar,");
                sb.Append(" TFREEND.COD_UF                  as CodigoUf,");
                sb.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID         as IndicadorUtilizacaoCidadeAuxiliar,");
                sb.Append(" TFREEND.COD_CID                  as CodigoCidade,");
                sb.Append(" TFREEND.NUM_SEQ_END              as NumeroSequencialEndereco,");
                sb.Append(" AFREOUTR_PAIS.NOME_OUTR_PAIS               as NomePais,");
                sb.Append(" AFREOUTR_UF.SIGL_OUTR_UF                   as SiglaUf,");
                sb.Append(" AFREOUTR_CID.NOME_OUTR_CID                 as NomeCidade,");
                sb.Append(" TFREEND_DEPT_ACIO.COD_TIPO_END   as TipoEndereco,");
                sb.Append(" TFREEND_DEPT_ACIO.COD_SUB_TIPO_END   as SubTipoEndereco,");
                sb.Append(" TFREEND_DEPT_ACIO.NUM_SEQ_DOCM   as NumeroSequencialDocumento, ");
                sb.Append(" CID.DESC_OPC_DOMI          as NomeCidadeDominio, ");
                sb.Append(" UF.SIGL_OPC_DOMI           as SiglaUfDominio,    ");
                sb.Append(" PAIS.DESC_OPC_DOMI         as NomePaisDominio    ");
                
                sb.Append(" FROM ");
                sb.Append(" TFREEND_DEPT_ACIO");
                // The INNER JOIN drops link rows that have no matching TFREEND address. The LEFT
                // JOINs to the AFREOUTR tables keep a row even when the code has no entry there,
                // leaving those columns NULL.
                sb.Append(" INNER JOIN TFREEND on TFREEND_DEPT_ACIO.NUM_SEQ_END = TFREEND.NUM_SEQ_END");
                sb.Append(" LEFT JOIN AFREOUTR_CID ON TFREEND.COD_CID = AFREOUTR_CID.COD_OUTR_CID");
                sb.Append(" LEFT JOIN AFREOUTR_PAIS ON TFREEND.COD_PAIS = AFREOUTR_PAIS.COD_OUTR_PAIS");
                sb.Append(" LEFT JOIN AFREOUTR_UF ON  TFREEND.COD_UF = AFREOUTR_UF.COD_OUTR_UF");

                // The enum codes are written into the SQL as integer literals, and the language is
                // fixed at COD_IDIO = 1. A domain row joins only when the address flag is 0. With
                // the flag set, the *Dominio columns come back NULL and the loop falls back to the
                // AFREOUTR names.
                sb.Append(" LEFT JOIN TFREDET_DOMI CID  ON  CID.COD_OPC_DOMI = TFREEND.COD_CID  AND CID.COD_TAB_DOMI = "   + (int)(Dominio.CodigoTabela.CidadePais)  +" AND CID.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_CID = 0");
                sb.Append(" LEFT JOIN TFREDET_DOMI UF   ON   UF.COD_OPC_DOMI = TFREEND.COD_UF   AND UF.COD_TAB_DOMI  = "   + (int)(Dominio.CodigoTabela.UfPais) +" AND UF.COD_IDIO = 1  AND TFREEND.IND_UTIL_TAB_OUTR_UF = 0 ");
                sb.Append(" LEFT JOIN TFREDET_DOMI PAIS ON PAIS.COD_OPC_DOMI = TFREEND.COD_PAIS AND PAIS.COD_TAB_DOMI = " + (int)(Dominio.CodigoTabela.nacionalidadePaisOrigem) + " AND PAIS.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_PAIS = 0 ");

                // Both filter values are passed as parameters, unlike the table codes above, which
                // are part of the SQL text itself.
                sb.Append(" WHERE TFREEND_DEPT_ACIO.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sb.Append(" AND TFREEND_DEPT_ACIO.NUM_SEQ_DEPT_ACIO = @NumeroSequencialDepartamentoAcionista");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialDepartamentoAcionista", numeroSequencialDepartamentoAcionista);


                using (IDataReader dr = Database.ExecuteReader())
                {
                    // The list is created before the first Read, so a query with no rows returns
                    // an empty list rather than null.
                    enderecosPessoa = new List<EnderecoDepartamentoAcionista>();
                    EnderecoDepartamentoAcionista enderecoDepartamentoAcionista;

                    while (dr.Read())
                    {
                        enderecoDepartamentoAcionista = new EnderecoDepartamentoAcionista();

                        // NUM_SEQ_END comes from the INNER JOIN, so it is present in every row.
                        // This parse, like the others in the loop, uses the current thread culture
                        // because no culture is given.
                        enderecoDepartamentoAcionista.NumeroSequencialEndereco = int.Parse(dr["NumeroSequencialEndereco"].ToString());
                        // An indexed column value is DBNull.Value, not null, for SQL NULL, so
                        // the null checks always pass. A NULL text column becomes an empty string,
                        // and a NULL numeric or flag column makes int.Parse or Convert.ToBoolean
                        // throw on the empty string.
                        if (dr["NomeLogradouro"] != null)
                            enderecoDepartamentoAcionista.NomeLogradouro = (dr["NomeLogradouro"].ToString());
                        if (dr["ComplementoEndereco"] != null)
                            enderecoDepartamentoAcionista.TextoComplementoEndereco = (dr["ComplementoEndereco"].ToString());
                        if (dr["NomeBairro"] != null)
                            enderecoDepartamentoAcionista.NomeBairro = (dr["NomeBairro"].ToString());
                        if (dr["CodigoCep"] != null)
                            enderecoDepartamentoAcionista.CodigoCep = (dr["CodigoCep"].ToString());
                        if (dr["NumeroCaixaPostal"] != null)
                            enderecoDepartamentoAcionista.NumeroCaixaPostal = (dr["NumeroCaixaPostal"].ToString());
                        if (dr["NumeroDDDTelefone"] != null)
                            enderecoDepartamentoAcionista.NumeroDddTelefone = (dr["NumeroDDDTelefone"].ToString());
                        if (dr["NumeroTelefone"] != null)
                            enderecoDepartamentoAcionista.NumeroTelefone = (dr["NumeroTelefone"].ToString());
                        if (dr["NumeroDDDFax"] != null)
                            enderecoDepartamentoAcionista.NumeroDddFax = (dr["NumeroDDDFax"].ToString());
                        if (dr["NumeroFax"] != null)
                            enderecoDepartamentoAcionista.NumeroFax = (dr["NumeroFax"].ToString());
                        if (dr["EnderecoEmail"] != null)
                            enderecoDepartamentoAcionista.TextoEnderecoEmail = (dr["EnderecoEmail"].ToString());
                        if (dr["IndicadorUtilizacaoPaisAuxiliar"] != null)
                            enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(dr["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        // The code columns are checked against DBNull.Value. When a code is NULL,
                        // the parse is skipped and the nested object keeps its default value.
                        if (dr["CodigoPais"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.CodigoPais.CodigoPais = int.Parse(dr["CodigoPais"].ToString());
                        if (dr["IndicadorUtilizacaoUfAuxiliar"] != null)
                            enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(dr["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        if (dr["CodigoUf"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.CodigoEstado = int.Parse(dr["CodigoUf"].ToString());
                        if (dr["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                            enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(dr["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        if (dr["CodigoCidade"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.CodigoCidade.CodigoMunicipio = int.Parse(dr["CodigoCidade"].ToString());
                        if (dr["TipoEndereco"] != null)
                            enderecoDepartamentoAcionista.TipoEndereco.Dominio.CodigoOpcao = int.Parse(dr["TipoEndereco"].ToString());
                        if (dr["SubTipoEndereco"] != null)
                            enderecoDepartamentoAcionista.SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(dr["SubTipoEndereco"].ToString());
                        // The domain name wins over the auxiliary table name. For example, with
                        // IND_UTIL_TAB_OUTR_CID = 1 the CID join matches nothing, so
                        // NomeCidadeDominio is DBNull and NomeCidade from AFREOUTR_CID is used.
                        // When both are DBNull, NomeMunicipio is left unchanged. The state and
                        // country blocks below follow the same order.
                        if (dr["NomeCidadeDominio"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.CodigoCidade.NomeMunicipio = dr["NomeCidadeDominio"].ToString();
                        else if (dr["NomeCidade"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.CodigoCidade.NomeMunicipio = dr["NomeCidade"].ToString();

                        if (dr["SiglaUfDominio"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.SiglaEstado = dr["SiglaUfDominio"].ToString();
                        else if (dr["SiglaUf"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.SiglaEstado = dr["SiglaUf"].ToString();

                        if (dr["NomePaisDominio"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.CodigoPais.NomePais = dr["NomePaisDominio"].ToString();
                        else if (dr["NomePais"] != System.DBNull.Value)
                            enderecoDepartamentoAcionista.CodigoPais.NomePais = dr["NomePais"].ToString();

                        // The same three flags are copied into the nested objects. The city object
                        // gets the city and state flags, the state object gets the state and
                        // country flags, and the country object gets the country flag.
                        // Convert.ToBoolean on a string accepts only "True" or "False", ignoring
                        // case and surrounding blanks, so any other text throws a FormatException.
                        if (dr["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                            enderecoDepartamentoAcionista.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(dr["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        if (dr["IndicadorUtilizacaoUfAuxiliar"] != null)
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(dr["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        
                        if (dr["IndicadorUtilizacaoUfAuxiliar"] != null)
                            enderecoDepartamentoAcionista.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(dr["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        if (dr["IndicadorUtilizacaoPaisAuxiliar"] != null)
                            enderecoDepartamentoAcionista.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(dr["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        if (dr["IndicadorUtilizacaoPaisAuxiliar"] != null)
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(dr["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        
                        // Rows are added in the order the reader returns them; the query has no
                        // ORDER BY, so that order is not fixed.
                        enderecosPessoa.Add(enderecoDepartamentoAcionista);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally { FecharConexao(); }
            // After a successful read this is always a list, possibly empty; any failure is
            // rethrown instead of returned.
            return enderecosPessoa;
        }

        #region [ IDispose ] 
        /// <summary>
        /// When disposing is true, closes the connection through FecharConexao. The finally makes
        /// sure base.Dispose runs even if closing throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing) { FecharConexao(); }
                }
            }
            catch (Exception) { throw; }
            finally { base.Dispose(disposing); }
        }
        /// <summary>
        /// Closes _conexao only when it is set and not already Closed, so calling it again after a
        /// close does nothing.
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
        #endregion [ IDispose ]
    }
}
