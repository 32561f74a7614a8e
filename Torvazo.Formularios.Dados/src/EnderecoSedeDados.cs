/*
 * Stores and reads rows of TFREEND_SEDE, each holding a document number, an address type and
 * subtype code, an address sequence number and a contact name. Every public method follows the
 * same steps. It builds its SQL text in a StringBuilder and passes it to the inherited Database
 * through CreateSqlStringCommand. It then binds each placeholder with AddInParameter, runs the
 * command, and calls FecharConexao in a finally block, so the close step runs on success and on
 * exception alike. Listar joins the address, auxiliary and domain tables to rebuild full
 * EnderecoSede objects, while Selecionar fills only a few fields. The constructor rejects any
 * caller that does not pass the expected signature string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class EnderecoSedeDados : DadosBase
    {
        /// <summary>
        /// Expected signature. The constructor compares the caller's string to it with ordinal,
        /// case-sensitive equality, so a difference in letter case alone also fails.
        /// </summary>
        private const string ASSINATURA = "3F010900-87AF-4796-B1FC-FC0AFF07A206";

        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private System.Data.IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose, so the close step runs only while this flag is false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs with the given database and signature before the check below.
        /// On a mismatch the caller gets the exception and no instance.
        /// </summary>
        public EnderecoSedeDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A null signature also differs from the constant and throws.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one TFREEND_SEDE row. Key values are read through the property chains
        /// FormularioCadastral.Documento, TipoEndereco.Dominio and SubTipoEndereco.Dominio. Each of
        /// those objects must be non-null, or a NullReferenceException is thrown before
        /// ExecuteNonQuery; FecharConexao still runs.
        /// </summary>
        public void Salvar(EnderecoSede enderecoSede)
        {
            // The null check sits before the try, so a null argument throws without reaching
            // FecharConexao.
            if (enderecoSede == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                // The column list and the VALUES list pair up by position: NOME_CONT_SEDE gets
                // @NomeContatoSede, NUM_SEQ_DOCM gets @NumeroSequencialDocumento, and so on.
                // Adding a column means adding it at the same position in both lists.
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" INSERT INTO TFREEND_SEDE ( ");
                _stringBuilder.Append(" NOME_CONT_SEDE, ");
                _stringBuilder.Append(" NUM_SEQ_DOCM, ");
                _stringBuilder.Append(" COD_TIPO_END, ");
                _stringBuilder.Append(" COD_SUB_TIPO_END, ");
                _stringBuilder.Append(" NUM_SEQ_END ");
                _stringBuilder.Append(" ) VALUES ( ");
                _stringBuilder.Append(" @NomeContatoSede, ");
                _stringBuilder.Append(" @NumeroSequencialDocumento, ");
                _stringBuilder.Append(" @CodigoTipoEndereco, ");
                _stringBuilder.Append(" @CodigoSubTipoEndereco, ");
                _stringBuilder.Append(" @NumeroSequencialEndereco ");
                _stringBuilder.Append(" ) ");

                // The command text is set first, then the five parameters, then ExecuteNonQuery.
                // Every method in this class keeps this order on the shared Database object.
                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", enderecoSede.FormularioCadastral.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoEndereco", enderecoSede.TipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@CodigoSubTipoEndereco", enderecoSede.SubTipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@NomeContatoSede", enderecoSede.NomeContatoSede);
                this.Database.AddInParameter("@NumeroSequencialEndereco", enderecoSede.NumeroSequencialEndereco);

                this.Database.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                // throw; rethrows the caught exception with its original stack trace, and the
                // finally below still runs.
                throw;
            }
            finally
            {
                // Runs after success or failure alike, so each call ends with the close step
                // before the next command is built.
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Deletes the single row matched by all four key columns; NomeContatoSede plays no part in
        /// the match. Example: an object with document 10, type 2, subtype 3 and address 5 removes
        /// only the row holding 10, 2, 3 and 5. A key with no row runs without error and deletes
        /// nothing.
        /// </summary>
        public void Excluir(EnderecoSede enderecoSede)
        {
            if (enderecoSede == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" DELETE TFREEND_SEDE WHERE ");
                _stringBuilder.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                _stringBuilder.Append(" AND COD_TIPO_END = @CodigoTipoEndereco");
                _stringBuilder.Append(" AND COD_SUB_TIPO_END = @CodigoSubTipoEndereco");
                _stringBuilder.Append(" AND NUM_SEQ_END = @NumeroSequencialEndereco");

                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", enderecoSede.FormularioCadastral.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoEndereco", enderecoSede.TipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@CodigoSubTipoEndereco", enderecoSede.SubTipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@NumeroSequencialEndereco", enderecoSede.NumeroSequencialEndereco);

                this.Database.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every TFREEND_SEDE row of the document, whatever its address type, subtype or
        /// address number. Only documento.NumeroSequencialDocumento is read from the argument.
        /// </summary>
        public void Excluir(Documento documento)
        {
            if (documento == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" DELETE TFREEND_SEDE WHERE ");
                _stringBuilder.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", documento.NumeroSequencialDocumento);

                this.Database.ExecuteNonQuery();  
            }
            catch(Exception ex)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Same delete as the Documento overload, but it takes the number directly, so there is
        /// nothing to null-check. A number with no rows deletes nothing.
        /// </summary>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" DELETE TFREEND_SEDE WHERE ");
                _stringBuilder.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);

                this.Database.ExecuteNonQuery();  
            }
            catch(Exception ex)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }


        public void Atualizar(EnderecoSede enderecoSede)
        {
            if (enderecoSede == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }   
            try
            {
                // The SET list writes all five columns, and the WHERE clause locates the row by
                // the four key columns through separate @p_ parameters.
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" UPDATE TFREEND_SEDE SET ");
                _stringBuilder.Append(" NOME_CONT_SEDE = @nome_cont_sede, ");
                _stringBuilder.Append(" NUM_SEQ_DOCM   = @num_seq_docm, ");
                _stringBuilder.Append(" COD_TIPO_END   = @cod_tipo_end, ");
                _stringBuilder.Append(" COD_SUB_TIPO_END   = @COD_SUB_TIPO_END, ");
                _stringBuilder.Append(" NUM_SEQ_END    = @num_seq_end ");
                _stringBuilder.Append(" WHERE ");
                _stringBuilder.Append(" NUM_SEQ_DOCM = @p_num_seq_docm AND ");
                _stringBuilder.Append(" NUM_SEQ_END  = @p_num_seq_end AND ");
                _stringBuilder.Append(" COD_TIPO_END = @p_cod_tipo_end AND ");
                _stringBuilder.Append(" COD_SUB_TIPO_END = @p_COD_SUB_TIPO_END ");

                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                // The update writes the NomeContatoSede property, as Salvar does.
                // Listar fills both from the same column, so objects read through Listar carry the
                // same value in each.
                this.Database.AddInParameter("@nome_cont_sede", enderecoSede.NomeContatoSede);
                this.Database.AddInParameter("@num_seq_docm", enderecoSede.FormularioCadastral.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@cod_tipo_end", enderecoSede.TipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@COD_SUB_TIPO_END", enderecoSede.SubTipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@num_seq_end", enderecoSede.NumeroSequencialEndereco);
                // The @p_ values come from the same properties as the SET values, so the key
                // columns are set to the values they were matched on and only NOME_CONT_SEDE
                // changes in effect. Example: document 10, type 2, subtype 3, address 5 and
                // contact X update row (10, 5, 2, 3) to the same keys with contact X. If no row
                // has those keys, nothing is updated.
                this.Database.AddInParameter("@p_cod_tipo_end", enderecoSede.TipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@p_COD_SUB_TIPO_END", enderecoSede.SubTipoEndereco.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@p_num_seq_end", enderecoSede.NumeroSequencialEndereco);
                this.Database.AddInParameter("@p_num_seq_docm", enderecoSede.FormularioCadastral.Documento.NumeroSequencialDocumento);

                this.Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }    
        }

        /// <summary>
        /// Looks up a row by document number, address type and subtype, and returns null when none
        /// matches. Rows sharing these three values can differ by NUM_SEQ_END, and then only the
        /// first row the reader returns is used.
        /// </summary>
        public EnderecoSede Selecionar(long numeroSequencialDocumento, string codigoTipoEndereco, string codigoSubTipoEndereco)
        {
            EnderecoSede _enderecoSede = null;

            try
            {
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" SELECT ");
                _stringBuilder.Append(" EnderecoSede.NUM_SEQ_DOCM AS NumeroSequencialDocumento, ");
                _stringBuilder.Append(" EnderecoSede.COD_TIPO_END AS CodigoTipoEndereco, ");
                _stringBuilder.Append(" EnderecoSede.COD_SUB_TIPO_END AS CodigoSubTipoEndereco, ");
                _stringBuilder.Append(" EnderecoSede.NOME_CONT_SEDE AS NomeContatoSede ");
                _stringBuilder.Append(" FROM TFREEND_SEDE EnderecoSede ");
                _stringBuilder.Append(" WHERE ");
                _stringBuilder.Append(" EnderecoSede.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                _stringBuilder.Append(" EnderecoSede.COD_TIPO_END = @CodigoTipoEndereco AND ");
                _stringBuilder.Append(" EnderecoSede.COD_SUB_TIPO_END = @CodigoSubTipoEndereco ");

                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                this.Database.AddInParameter("@CodigoTipoEndereco", codigoTipoEndereco);
                this.Database.AddInParameter("@CodigoSubTipoEndereco", codigoSubTipoEndereco);

                // The using block disposes the reader before the finally block runs FecharConexao.
                using (IDataReader _dataReader = this.Database.ExecuteReader())
                {
                    if (_dataReader.Read())
                    {
                        // The result carries the document number and the contact name from the row
                        // read.
                        _enderecoSede = new EnderecoSede();
                        // The document number is parsed from its text as Int32 with
                        // Idioma.Cultura. A value above 2147483647 makes Int32.Parse throw
                        // OverflowException, even though the lookup parameter is a long.
                        _enderecoSede.FormularioCadastral.Documento.NumeroSequencialDocumento = Int32.Parse(_dataReader["NumeroSequencialDocumento"].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                        if (_dataReader["NomeContatoSede"] != null)
                        {
                            _enderecoSede.NomeContatoSede = _dataReader["NomeContatoSede"].ToString();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return _enderecoSede;
        }

        /// <summary>
        /// Returns one EnderecoSede for each TFREEND_SEDE row of the document that has a matching
        /// TFREEND address, with address details, codes, names and flags filled in. The list is
        /// created once the reader opens, so a document with no rows yields an empty list rather
        /// than null. Any failure is rethrown instead of returning.
        /// </summary>
        public List<EnderecoSede> Listar(long numeroSequencialDocumento)
        {
            List<EnderecoSede> _listaEnderecoSede = null;   

            try
            {
                StringBuilder _stringBuilder = new StringBuilder();
                // These column aliases are the names the reader loop below looks up, so renaming
                // an alias means renaming its lookup too.
                _stringBuilder.Append(" SELECT ");
                _stringBuilder.Append(" TFREEND.NOME_LOGR           as NomeLogradouro,");
                _stringBuilder.Append(" TFREEND.TXT_COPL_END        as ComplementoEndereco,");
                _stringBuilder.Append(" TFREEND.NOME_BAIR           as NomeBairro,");
                _stringBuilder.Append(" TFREEND.COD_CEP             as CodigoCep,");
                _stringBuilder.Append(" TFREEND.NUM_CXPS            as NumeroCaixaPostal,");
                _stringBuilder.Append(" TFREEND.NUM_DDD_TEL         as NumeroDDDTelefone,");
                _stringBuilder.Append(" TFREEND.NUM_TEL             as NumeroTelefone,");
                _stringBuilder.Append(" TFREEND.NUM_DDD_FAX         as NumeroDDDFax,");
                _stringBuilder.Append(" TFREEND.NUM_FAX             as NumeroFax,");
                _stringBuilder.Append(" TFREEND.TXT_END_EMAIL       as EnderecoEmail,");
                _stringBuilder.Append(" TFREEND.IND_UTIL_TAB_OUTR_PAIS   as IndicadorUtilizacaoPaisAuxiliar,");
                _stringBuilder.Append(" TFREEND.COD_PAIS            as CodigoPais,");
                _stringBuilder.Append(" TFREEND.IND_UTIL_TAB_OUTR_UF     as IndicadorUtilizacaoUfAuxiliar,");
                _stringBuilder.Append(" TFREEND.COD_UF             as CodigoUf,");
                _stringBuilder.Append(" TFREEND.IND_UTIL_TAB_OUTR_CID    as IndicadorUtilizacaoCidadeAuxiliar,");
                _stringBuilder.Append(" TFREEND.COD_CID            as CodigoCidade,");
                _stringBuilder.Append(" TFREEND.NUM_SEQ_END         as NumeroSequencialEndereco,");
                _stringBuilder.Append(" AFREOUTR_PAIS.NOME_OUTR_PAIS          as NomePais,");
                _stringBuilder.Append(" AFREOUTR_UF.SIGL_OUTR_UF              as SiglaUf,");
                _stringBuilder.Append(" AFREOUTR_CID.NOME_OUTR_CID            as NomeCidade,");                
                _stringBuilder.Append(" TFREEND_SEDE.COD_TIPO_END   as TipoEndereco,");
                _stringBuilder.Append(" TFREEND_SEDE.COD_SUB_TIPO_END   as SubTipoEndereco,");
                _stringBuilder.Append(" TFREEND_SEDE.NUM_SEQ_DOCM   as NumeroSequencialDocumento,");
                _stringBuilder.Append(" TFREEND_SEDE.NOME_CONT_SEDE as Contato, ");
                // CID, UF and PAIS are three aliases of TFREDET_DOMI, one for each level, so that
                // table is joined three times with different filters.
                _stringBuilder.Append(" CID.DESC_OPC_DOMI          as NomeCidadeDominio, ");
                _stringBuilder.Append(" UF.SIGL_OPC_DOMI           as SiglaUfDominio,    ");
                _stringBuilder.Append(" PAIS.DESC_OPC_DOMI         as NomePaisDominio    ");
                _stringBuilder.Append(" FROM  ");
                _stringBuilder.Append(" TFREEND_SEDE");
                // The INNER JOIN drops sede rows whose NUM_SEQ_END has no TFREEND row. The LEFT
                // JOINs to AFREOUTR_* keep the row when no auxiliary city, state or country
                // matches, leaving those name columns NULL.
                _stringBuilder.Append(" INNER JOIN TFREEND ON TFREEND_SEDE.NUM_SEQ_END = TFREEND.NUM_SEQ_END");
                _stringBuilder.Append(" LEFT JOIN AFREOUTR_CID ON TFREEND.COD_CID= AFREOUTR_CID.COD_OUTR_CID");
                _stringBuilder.Append(" LEFT JOIN AFREOUTR_PAIS ON TFREEND.COD_PAIS = AFREOUTR_PAIS.COD_OUTR_PAIS");
                _stringBuilder.Append(" LEFT JOIN AFREOUTR_UF ON  TFREEND.COD_UF = AFREOUTR_UF.COD_OUTR_UF");                               
                // City, state and country names come from TFREDET_DOMI only when the matching
                // IND_UTIL_TAB_OUTR_* flag is 0. Otherwise the code refers to the AFREOUTR_*
                // tables joined above. COD_IDIO = 1 keeps these joins to a single language. The
                // table codes come from the TipoDominio enum cast to int and are written into the
                // SQL as literals, so changing an enum value changes the query.
                _stringBuilder.Append(" LEFT JOIN TFREDET_DOMI CID  ON  CID.COD_OPC_DOMI = TFREEND.COD_CID  AND CID.COD_TAB_DOMI =" + ((int)(TipoDominio.Cidade)).ToString() + " AND CID.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_CID = 0");
                _stringBuilder.Append(" LEFT JOIN TFREDET_DOMI UF   ON   UF.COD_OPC_DOMI = TFREEND.COD_UF   AND UF.COD_TAB_DOMI =" + ((int)(TipoDominio.Estado)).ToString() + " AND UF.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_UF = 0 ");
                _stringBuilder.Append(" LEFT JOIN TFREDET_DOMI PAIS ON PAIS.COD_OPC_DOMI = TFREEND.COD_PAIS AND PAIS.COD_TAB_DOMI =" + ((int)(TipoDominio.Pais)).ToString() + " AND PAIS.COD_IDIO = 1 AND TFREEND.IND_UTIL_TAB_OUTR_PAIS = 0 ");
                // The document number is the only filter, so every address type and subtype of the
                // document comes back.
                _stringBuilder.Append(" WHERE TFREEND_SEDE.NUM_SEQ_DOCM = @NumeroSequencialDocumento");


                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader _dataReader = this.Database.ExecuteReader())
                {
                    _listaEnderecoSede = new List<EnderecoSede>();
                    while (_dataReader.Read())
                    {
                        EnderecoSede _enderecoSede = new EnderecoSede();
                        // NumeroSequencialEndereco comes from the inner-joined key. int.Parse here
                        // uses the current culture and throws OverflowException above 2147483647.
                        _enderecoSede.NumeroSequencialEndereco = int.Parse(_dataReader["NumeroSequencialEndereco"].ToString());
                        if (_dataReader["NomeLogradouro"] != null)
                        {
                            _enderecoSede.NomeLogradouro = _dataReader["NomeLogradouro"].ToString();
                        }
                        if (_dataReader["ComplementoEndereco"] != null)
                        {
                            _enderecoSede.TextoComplementoEndereco = _dataReader["ComplementoEndereco"].ToString();
                        }
                        if (_dataReader["NomeBairro"] != null)
                        {
                            _enderecoSede.NomeBairro = _dataReader["NomeBairro"].ToString();
                        }
                        if (_dataReader["CodigoCep"] != null)
                        {
                            _enderecoSede.CodigoCep = _dataReader["CodigoCep"].ToString();
                        }
                        if (_dataReader["NumeroCaixaPostal"] != null)
                        {
                            _enderecoSede.NumeroCaixaPostal = _dataReader["NumeroCaixaPostal"].ToString();
                        }
                        if (_dataReader["NumeroDDDTelefone"] != null)
                        {
                            _enderecoSede.NumeroDddTelefone = _dataReader["NumeroDDDTelefone"].ToString();
                        }
                        if (_dataReader["NumeroTelefone"] != null)
                        {
                            _enderecoSede.NumeroTelefone = _dataReader["NumeroTelefone"].ToString();
                        }
                        if (_dataReader["NumeroDDDFax"] != null)
                        {
                            _enderecoSede.NumeroDddFax = _dataReader["NumeroDDDFax"].ToString();
                        }
                        if (_dataReader["NumeroFax"] != null)
                        {
                            _enderecoSede.NumeroFax = _dataReader["NumeroFax"].ToString();
                        }
                        if (_dataReader["EnderecoEmail"] != null)
                        {
                            _enderecoSede.TextoEnderecoEmail = _dataReader["EnderecoEmail"].ToString();
                        }
                        if (_dataReader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            // Convert.ToBoolean on the text accepts only True or False in any
                            // letter case, which is how a bit column renders. Other text such as 0
                            // or 1 throws FormatException, and the same holds for every indicator
                            // read below.
                            _enderecoSede.IndicadorUtilizacaoAuxiliarPais = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }
                        // Code columns are parsed only when not DBNull, so an address without a
                        // country leaves CodigoPais.CodigoPais untouched.
                        if (_dataReader["CodigoPais"] != DBNull.Value)
                        {
                            _enderecoSede.CodigoPais.CodigoPais = int.Parse(_dataReader["CodigoPais"].ToString());
                        }
                        if (_dataReader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            _enderecoSede.IndicadorUtilizacaoAuxiliarUnidadeFederativa = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }
                        if (_dataReader["CodigoUf"] != DBNull.Value)
                        {
                            _enderecoSede.SiglaUnidadeFederativa.CodigoEstado = int.Parse(_dataReader["CodigoUf"].ToString());
                        }
                        if (_dataReader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            _enderecoSede.IndicadorUtilizacaoAuxiliarCidade = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }
                        if (_dataReader["CodigoCidade"] != DBNull.Value)
                        {
                            _enderecoSede.CodigoCidade.CodigoMunicipio = int.Parse(_dataReader["CodigoCidade"].ToString());
                        }
                        if (_dataReader["Contato"] != null)
                        {
                            _enderecoSede.Contato = _dataReader["Contato"].ToString();
                        }
                        if (_dataReader["Contato"] != null)
                        {
                            _enderecoSede.NomeContatoSede = _dataReader["Contato"].ToString();
                        }
                        if (_dataReader["TipoEndereco"] != null)
                        {
                            // The type and subtype codes are parsed with int.Parse, so their text
                            // must be a plain integer.
                            _enderecoSede.TipoEndereco.Dominio.CodigoOpcao = int.Parse(_dataReader["TipoEndereco"].ToString());
                        }
                        if (_dataReader["SubTipoEndereco"] != null)
                        {
                            _enderecoSede.SubTipoEndereco.Dominio.CodigoOpcao = int.Parse(_dataReader["SubTipoEndereco"].ToString());
                        }
                        // The domain name takes precedence over the auxiliary-table name. Example:
                        // with IND_UTIL_TAB_OUTR_CID = 1 the CID join finds nothing,
                        // NomeCidadeDominio is NULL, and NomeMunicipio takes NomeCidade from
                        // AFREOUTR_CID. With the flag at 0 and a domain match, the domain text
                        // wins even if AFREOUTR_CID also matched. When both are NULL, the name
                        // stays unset.
                        if (_dataReader["NomeCidadeDominio"] != DBNull.Value)
                        {
                            _enderecoSede.CodigoCidade.NomeMunicipio = _dataReader["NomeCidadeDominio"].ToString();
                        }
                        else if (_dataReader["NomeCidade"] != DBNull.Value)
                        {
                            _enderecoSede.CodigoCidade.NomeMunicipio = _dataReader["NomeCidade"].ToString();
                        }
                        // Same precedence for the state abbreviation: SIGL_OPC_DOMI first, then
                        // SIGL_OUTR_UF.
                        if (_dataReader["SiglaUfDominio"] != DBNull.Value)
                        {
                            _enderecoSede.SiglaUnidadeFederativa.SiglaEstado = _dataReader["SiglaUfDominio"].ToString();
                        }
                        else if (_dataReader["SiglaUf"] != DBNull.Value)
                        {
                            _enderecoSede.SiglaUnidadeFederativa.SiglaEstado = _dataReader["SiglaUf"].ToString();
                        }
                        // Same precedence for the country name: DESC_OPC_DOMI first, then
                        // NOME_OUTR_PAIS.
                        if (_dataReader["NomePaisDominio"] != DBNull.Value)
                        {
                            _enderecoSede.CodigoPais.NomePais = _dataReader["NomePaisDominio"].ToString();
                        }
                        else if ( _dataReader["NomePais"] != DBNull.Value)
                        {
                            _enderecoSede.CodigoPais.NomePais = _dataReader["NomePais"].ToString();
                        }
                        // The flags are also copied onto the nested objects. The city object gets
                        // its own flag and the state flag, the state object gets its own flag and
                        // the country flag, and the country object gets its own flag. Each level
                        // thus records which table its own code and its parent's code refer to.
                        if (_dataReader["IndicadorUtilizacaoCidadeAuxiliar"] != null)
                        {
                            _enderecoSede.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoCidadeAuxiliar"].ToString());
                        }
                        if (_dataReader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            _enderecoSede.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }
                        if (_dataReader["IndicadorUtilizacaoUfAuxiliar"] != null)
                        {
                            _enderecoSede.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliarUf = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoUfAuxiliar"].ToString());
                        }
                        if (_dataReader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            _enderecoSede.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }
                        if (_dataReader["IndicadorUtilizacaoPaisAuxiliar"] != null)
                        {
                            _enderecoSede.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliarPais = Convert.ToBoolean(_dataReader["IndicadorUtilizacaoPaisAuxiliar"].ToString());
                        }

                        // Items are added in reader order, and the query has no ORDER BY, so list
                        // order is whatever the database returns.
                        _listaEnderecoSede.Add(_enderecoSede);
                    }
                }            
            }
            catch
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return _listaEnderecoSede;
        }

        /// <summary>
        /// Counts the document's TFREEND_SEDE rows across all types and subtypes. The -1 start
        /// value is never returned, because either the scalar is parsed or the exception is
        /// rethrown. COUNT(*) gives 0 for a document with no rows. Parsing through ToString accepts
        /// the scalar as any integer type.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long _result = -1;

            try
            {
                StringBuilder _stringBuilder = new StringBuilder();

                _stringBuilder.Append(" SELECT COUNT(*) ");
                _stringBuilder.Append(" FROM TFREEND_SEDE ");
                _stringBuilder.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                this.Database.CreateSqlStringCommand(_stringBuilder.ToString());
                this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                _result = long.Parse(this.Database.ExecuteScalar().ToString());
            }
            catch(Exception ex)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return _result;
        }
        
        /// <summary>
        /// Closes the connection only when disposing is true, so the finalizer path with false
        /// leaves managed objects alone. base.Dispose sits in finally, so it runs even when the
        /// close throws, and that exception is then rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        this.FecharConexao();
                    }
                }
            }
            catch(Exception ex)
            {
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes only a connection that exists and is not already Closed, so calling it from every
        /// finally block and again from Dispose does no extra work. Any other state, such as Open
        /// or Broken, leads to Close.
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
    }
}
