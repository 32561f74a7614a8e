/*
 * Reads the investor-relations director record of an issuing company from table
 * TFREDIRE_RELC_INVS_SOEM and maps it onto a DiretorRelacaoInvestidorSociedadeEmissora. The
 * constructor lets DadosBase take the Database and signature first, then refuses any signature
 * other than this class's constant. Selecionar builds the query text, gives it to Database, binds
 * the registry number and maps at most one returned row. The SQL aliases are the keys used to read
 * the row. Dispose does local cleanup only on an explicit call and always ends by disposing the
 * base class.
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
    /// All commands go through the Database inherited from DadosBase, which this instance shares
    /// with its creator.
    /// </summary>
    public class DiretorRelacaoInvestidorSociedadeEmissoraDados : DadosBase
    {
        /// <summary>
        /// Compared ordinally and case-sensitively with the constructor's signature argument, so it
        /// must be passed exactly as written.
        /// </summary>
        private const string ASSINATURA = "B37038C5-C629-40a1-BAED-9035D1F7BA5C";
        /// <summary>
        /// Closed by FecharConexao when disposing, provided it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Tested by Dispose before the local cleanup step.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// DadosBase is initialised before the check runs, so the base already holds the database
        /// and signature when a mismatch throws.
        /// </summary>
        public DiretorRelacaoInvestidorSociedadeEmissoraDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A null or differing signature throws here, so no instance reaches the caller.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Yields the first row whose NUM_SEQ_REG_NORROVIO matches the argument, or null when the
        /// table has none; any further matching rows are ignored.
        /// </summary>
        public DiretorRelacaoInvestidorSociedadeEmissora Selecionar(long numeroSequencialRegistroNorrovio)
        {
            DiretorRelacaoInvestidorSociedadeEmissora diretorRelacaoInvestidorSociedadeEmissora = null;

            try
            {
                StringBuilder query = new StringBuilder();

                // Each fragment is padded with spaces on both sides so the concatenated statement
                // keeps its tokens apart.
                query.Append(" SELECT ");
                // The aliases double as the reader's column names below; both sides must change
                // together or the named lookups fail.
                query.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" NOME_DIRE_RELC_INVS NomeDiretorRelacaoInvestidor, ");
                query.Append(" NUM_CPF_DIRE_RELC_INVS NumeroCpfDiretorRelacaoInvestidor, ");
                query.Append(" DATA_INIC_COND_DIRE_RELC_INVS DataInicioCondicaoDiretorRelacaoInvestidor, ");
                query.Append(" NOME_LOGR NomeLogradouro, ");
                query.Append(" TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR NomeBairro, ");
                query.Append(" NOME_MUNI NomeMunicipio, ");
                // Here the state comes from COD_UF under the alias SiglaUnidadeFederativa.
                query.Append(" COD_UF SiglaUnidadeFederativa, ");
                query.Append(" COD_CEP CodigoCep, ");
                query.Append(" NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" NUM_TEL NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" NUM_FAX NumeroFax, ");
                query.Append(" TXT_END_EMAIL TextoEnderecoEmail ");
                query.Append(" FROM TFREDIRE_RELC_INVS_SOEM ");
                // The registry number is supplied as a parameter rather than spliced into the
                // text.
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // Database holds this command for the two calls that follow, which take no command
                // argument, so creating it must come first.
                Database.CreateSqlStringCommand(query.ToString());

                // A call with 12345 returns the row whose NUM_SEQ_REG_NORROVIO is 12345.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);


                // Disposed by the using block on both normal exit and exception.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // No row means Read returns false and the method returns null.
                    if (dataReader.Read())
                    {
                        diretorRelacaoInvestidorSociedadeEmissora = new DiretorRelacaoInvestidorSociedadeEmissora();

                        // The number is parsed from text with Idioma.Cultura, so 12345 becomes
                        // "12345" and then the int 12345. Both SociedadeEmissora and
                        // RegistroNorrovio must already exist on the new entity, or this throws
                        // NullReferenceException.
                        diretorRelacaoInvestidorSociedadeEmissora.SociedadeEmissora.RegistroNorrovio.NumeroSequencialRegistroNorrovio = int.Parse(dataReader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                        // Each text column below is copied into the property of the same name
                        // through ToString.
                        if (dataReader["NomeDiretorRelacaoInvestidor"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NomeDiretorRelacaoInvestidor = dataReader["NomeDiretorRelacaoInvestidor"].ToString();
                        }

                        if (dataReader["NumeroCpfDiretorRelacaoInvestidor"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NumeroCpfDiretorRelacaoInvestidor = dataReader["NumeroCpfDiretorRelacaoInvestidor"].ToString();
                        }

                        // NULL dates arrive as DBNull.Value and leave the property untouched.
                        // Other dates are turned into text and parsed with Idioma.Cultura, which
                        // must accept that text or FormatException is thrown.
                        if (dataReader["DataInicioCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.DataInicioCondicaoDiretorRelacaoInvestidor = DateTime.Parse(dataReader["DataInicioCondicaoDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        }

                        if (dataReader["NomeLogradouro"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NomeLogradouro = dataReader["NomeLogradouro"].ToString();
                        }

                        if (dataReader["TextoComplementoEndereco"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.TextoComplementoEndereco = dataReader["TextoComplementoEndereco"].ToString();
                        }

                        if (dataReader["NomeBairro"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NomeBairro = dataReader["NomeBairro"].ToString();
                        }

                        if (dataReader["NomeMunicipio"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NomeMunicipio = dataReader["NomeMunicipio"].ToString();
                        }

                        if (dataReader["SiglaUnidadeFederativa"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.SiglaUnidadeFederativa = dataReader["SiglaUnidadeFederativa"].ToString();
                        }

                        if (dataReader["CodigoCep"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.CodigoCep = dataReader["CodigoCep"].ToString();
                        }

                        if (dataReader["NumeroCaixaPostal"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NumeroCaixaPostal = dataReader["NumeroCaixaPostal"].ToString();
                        }

                        if (dataReader["NumeroDddTelefone"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NumeroDddTelefone = dataReader["NumeroDddTelefone"].ToString();
                        }

                        if (dataReader["NumeroTelefone"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NumeroTelefone = dataReader["NumeroTelefone"].ToString();
                        }

                        if (dataReader["NumeroDddFax"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NumeroDddFax = dataReader["NumeroDddFax"].ToString();
                        }

                        if (dataReader["NumeroFax"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.NumeroFax = dataReader["NumeroFax"].ToString();
                        }

                        if (dataReader["TextoEnderecoEmail"] != null)
                        {
                            diretorRelacaoInvestidorSociedadeEmissora.TextoEnderecoEmail = dataReader["TextoEnderecoEmail"].ToString();
                        }

                    }
                }

            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace for the caller.
                throw;
            }

            // A null result means the number matched no row.
            return diretorRelacaoInvestidorSociedadeEmissora;
        }

        /// <summary>
        /// disposing true means an explicit Dispose call; only then is the connection closed, since
        /// a finalizer must not touch other managed objects.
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
                // Runs in finally so base disposal happens even if closing the connection throws;
                // the exception then continues upward.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection only if it is non-null and its state is anything other than
        /// Closed.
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
