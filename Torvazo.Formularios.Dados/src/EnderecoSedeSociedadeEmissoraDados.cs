/*
 * Loads the head-office address and contact of an issuing company from table TFREEND_SEDE_SOEM
 * into an EnderecoSedeSociedadeEmissora. The constructor lets DadosBase store the Database and
 * signature, then throws unless the signature equals this class's constant. Selecionar builds the
 * query, gives it to Database, binds the registry number and maps the first row the reader
 * returns. The keys it reads by are the SQL aliases. Dispose closes the connection only on an
 * explicit call and always hands over to the base class.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Uses the Database inherited from DadosBase for every command.
    /// </summary>
    public class EnderecoSedeSociedadeEmissoraDados : DadosBase
    {
        /// <summary>
        /// Checked ordinally and case-sensitively against the signature passed to the constructor.
        /// </summary>
        private const string ASSINATURA = "76713386-9B96-4f73-BB38-CBA5D7AD1F74";
        /// <summary>
        /// Closed in FecharConexao during an explicit dispose, when set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose checks this before the local cleanup.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Base initialisation precedes the check, so DadosBase already holds the arguments when a
        /// mismatch throws.
        /// </summary>
        public EnderecoSedeSociedadeEmissoraDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A differing or null signature throws, so the caller never receives the object.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Returns the first row for the given registry number, or null when none exists.
        /// </summary>
        public EnderecoSedeSociedadeEmissora Selecionar(long numeroSequencialRegistroNorrovio)
        {
            EnderecoSedeSociedadeEmissora enderecoSedeSociedadeEmissora = null;

            try
            {
                StringBuilder query = new StringBuilder();

                // Each piece carries spaces on both ends so the joined SQL keeps separate tokens.
                query.Append(" SELECT ");
                // The aliases are the names used with dataReader below and must stay in step with
                // them.
                query.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" NOME_CONT_SEDE NomeContatoSede, ");
                query.Append(" NOME_LOGR NomeLogradouro, ");
                query.Append(" TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR NomeBairro, ");
                query.Append(" NOME_MUNI NomeMunicipio, ");
                // The state comes from SIGL_UF under the alias SiglaUnidadeFederativa, as in the
                // open-company head-office table.
                query.Append(" SIGL_UF SiglaUnidadeFederativa, ");
                query.Append(" COD_CEP CodigoCep, ");
                query.Append(" NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" NUM_TEL NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" NUM_FAX NumeroFax, ");
                query.Append(" TXT_END_EMAIL TextoEnderecoEmail ");
                query.Append(" FROM TFREEND_SEDE_SOEM ");
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // Parameter binding and execution act on the command Database keeps from this
                // call, so this step must precede them.
                Database.CreateSqlStringCommand(query.ToString());

                // For instance, 12345 retrieves the row whose NUM_SEQ_REG_NORROVIO is 12345.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);


                // The reader is disposed by the using block on every exit path.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // If no row comes back, the method skips mapping and returns null.
                    if (dataReader.Read())
                    {
                        enderecoSedeSociedadeEmissora = new EnderecoSedeSociedadeEmissora();

                        // The text of the number is parsed with Idioma.Cultura, so 12345 turns
                        // into "12345" and then the int 12345. SociedadeEmissora and its
                        // RegistroNorrovio must already exist on the new entity, or this throws
                        // NullReferenceException.
                        enderecoSedeSociedadeEmissora.SociedadeEmissora.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(dataReader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                        // Every column after the key is copied through ToString into the property
                        // of the same name.
                        if (dataReader["NomeContatoSede"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NomeContatoSede = dataReader["NomeContatoSede"].ToString();
                        }
                        if (dataReader["NomeLogradouro"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NomeLogradouro = dataReader["NomeLogradouro"].ToString();
                        }

                        if (dataReader["TextoComplementoEndereco"] != null)
                        {
                            enderecoSedeSociedadeEmissora.TextoComplementoEndereco = dataReader["TextoComplementoEndereco"].ToString();
                        }

                        if (dataReader["NomeBairro"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NomeBairro = dataReader["NomeBairro"].ToString();
                        }

                        if (dataReader["NomeMunicipio"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NomeMunicipio = dataReader["NomeMunicipio"].ToString();
                        }

                        if (dataReader["SiglaUnidadeFederativa"] != null)
                        {
                            enderecoSedeSociedadeEmissora.SiglaUnidadeFederativa = dataReader["SiglaUnidadeFederativa"].ToString();
                        }

                        if (dataReader["CodigoCep"] != null)
                        {
                            enderecoSedeSociedadeEmissora.CodigoCep = dataReader["CodigoCep"].ToString();
                        }

                        if (dataReader["NumeroCaixaPostal"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NumeroCaixaPostal = dataReader["NumeroCaixaPostal"].ToString();
                        }

                        if (dataReader["NumeroDddTelefone"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NumeroDddTelefone = dataReader["NumeroDddTelefone"].ToString();
                        }

                        if (dataReader["NumeroTelefone"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NumeroTelefone = dataReader["NumeroTelefone"].ToString();
                        }

                        if (dataReader["NumeroDddFax"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NumeroDddFax = dataReader["NumeroDddFax"].ToString();
                        }

                        if (dataReader["NumeroFax"] != null)
                        {
                            enderecoSedeSociedadeEmissora.NumeroFax = dataReader["NumeroFax"].ToString();
                        }

                        if (dataReader["TextoEnderecoEmail"] != null)
                        {
                            enderecoSedeSociedadeEmissora.TextoEnderecoEmail = dataReader["TextoEnderecoEmail"].ToString();
                        }

                    }
                }

            }
            catch
            {
                // A catch with no exception type also catches non-CLS exceptions, and the bare
                // throw passes each one on with its stack trace.
                throw;
            }

            // Null means no row carried the requested number.
            return enderecoSedeSociedadeEmissora;
        }

        /// <summary>
        /// The connection is closed only on an explicit Dispose, never on the finalizer path where
        /// disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!_isDisposed)
                {
                    if (disposing)
                    {
                        //encerra a conexao com o banco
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
                // The finally block makes base disposal run even if closing the connection throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection only when it is non-null and its state is not Closed.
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
