/*
 * Loads the head-office address and contact of an open company from table TFREEND_SEDE_COAB into
 * an EnderecoSedeCompanhiaAberta. Construction passes the Database and signature to DadosBase and
 * then demands that the signature equal this class's constant. Selecionarr assembles the SQL,
 * gives it to Database, binds the registry number and maps the first returned row, using each
 * column alias as its key in the reader. Dispose performs the local cleanup only on an explicit
 * call and always finishes with the base class's disposal.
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
    /// Commands run through the Database property inherited from DadosBase.
    /// </summary>
    public class EnderecoSedeCompanhiaAbertaDados : DadosBase
    {
        /// <summary>
        /// Must match the constructor's signature argument exactly under ordinal, case-sensitive
        /// comparison.
        /// </summary>
        private const string ASSINATURA = "0027C8BD-3DEA-42a6-ABA9-5D0FF2996BDE";
        /// <summary>
        /// Closed during disposal by FecharConexao, if set and still open.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose before the local cleanup.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor has already run when the check below throws, so DadosBase holds the
        /// arguments either way.
        /// </summary>
        public EnderecoSedeCompanhiaAbertaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Any other value, including null, raises a plain Exception and no instance is
            // created.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Returns the head-office row for the given registry number, or null if no row exists;
        /// when several rows match, only the first read is used.
        /// </summary>
        public EnderecoSedeCompanhiaAberta Selecionarr(long numeroSequencialRegistroNorrovio)
        {
            EnderecoSedeCompanhiaAberta enderecoSedeCompanhiaAberta = null;

            try
            {
                StringBuilder query = new StringBuilder();

                // Spaces around each fragment keep tokens apart once the pieces are joined.
                query.Append(" SELECT ");
                // These aliases are the names the reader is indexed by below; changing one without
                // the other breaks that lookup.
                query.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" NOME_CONT_SEDE NomeContatoSede, ");
                query.Append(" NOME_LOGR NomeLogradouro, ");
                query.Append(" TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR NomeBairro, ");
                query.Append(" NOME_MUNI NomeMunicipio, ");
                // Unlike the director tables, the state is read from SIGL_UF here, under the same
                // alias SiglaUnidadeFederativa.
                query.Append(" SIGL_UF SiglaUnidadeFederativa, ");
                query.Append(" COD_CEP CodigoCep, ");
                query.Append(" NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" NUM_TEL NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" NUM_FAX NumeroFax, ");
                query.Append(" TXT_END_EMAIL TextoEnderecoEmail ");
                query.Append(" FROM TFREEND_SEDE_COAB ");
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // The following parameter and execute calls act on the command Database keeps from
                // this call, so it has to be created first.
                Database.CreateSqlStringCommand(query.ToString());

                // Passing 12345 matches the row whose NUM_SEQ_REG_NORROVIO is 12345.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);


                // The using block releases the reader on success and on exception.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // When Read returns false no entity is built and null is returned.
                    if (dataReader.Read())
                    {
                        enderecoSedeCompanhiaAberta = new EnderecoSedeCompanhiaAberta();

                        // The number is read as text and parsed with Idioma.Cultura: 12345 gives
                        // "12345" and then the int 12345. The new entity must already expose a
                        // CompanhiaAberta, or this line throws NullReferenceException.
                        enderecoSedeCompanhiaAberta.CompanhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(dataReader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                        // Each remaining column is copied into the like-named property through
                        // ToString; this table has no date column to parse.
                        if (dataReader["NomeContatoSede"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NomeContatoSede = dataReader["NomeContatoSede"].ToString();
                        }

                        if (dataReader["NomeLogradouro"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NomeLogradouro = dataReader["NomeLogradouro"].ToString();
                        }

                        if (dataReader["TextoComplementoEndereco"] != null)
                        {
                            enderecoSedeCompanhiaAberta.TextoComplementoEndereco = dataReader["TextoComplementoEndereco"].ToString();
                        }

                        if (dataReader["NomeBairro"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NomeBairro = dataReader["NomeBairro"].ToString();
                        }

                        if (dataReader["NomeMunicipio"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NomeMunicipio = dataReader["NomeMunicipio"].ToString();
                        }

                        if (dataReader["SiglaUnidadeFederativa"] != null)
                        {
                            enderecoSedeCompanhiaAberta.SiglaUnidadeFederativa = dataReader["SiglaUnidadeFederativa"].ToString();
                        }

                        if (dataReader["CodigoCep"] != null)
                        {
                            enderecoSedeCompanhiaAberta.CodigoCep = dataReader["CodigoCep"].ToString();
                        }

                        if (dataReader["NumeroCaixaPostal"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NumeroCaixaPostal = dataReader["NumeroCaixaPostal"].ToString();
                        }

                        if (dataReader["NumeroDddTelefone"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NumeroDddTelefone = dataReader["NumeroDddTelefone"].ToString();
                        }

                        if (dataReader["NumeroTelefone"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NumeroTelefone = dataReader["NumeroTelefone"].ToString();
                        }

                        if (dataReader["NumeroDddFax"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NumeroDddFax = dataReader["NumeroDddFax"].ToString();
                        }

                        if (dataReader["NumeroFax"] != null)
                        {
                            enderecoSedeCompanhiaAberta.NumeroFax = dataReader["NumeroFax"].ToString();
                        }

                        if (dataReader["TextoEnderecoEmail"] != null)
                        {
                            enderecoSedeCompanhiaAberta.TextoEnderecoEmail = dataReader["TextoEnderecoEmail"].ToString();
                        }

                    }
                }

            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace intact.
                throw;
            }

            // Null signals that no row had the given number.
            return enderecoSedeCompanhiaAberta;
        }

        /// <summary>
        /// Closing the connection happens only on an explicit Dispose; with disposing false, from a
        /// finalizer, other managed objects are not touched.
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
                // Being in finally, base disposal runs even when closing throws, and that
                // exception still reaches the caller.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Does nothing when the connection is null or already Closed; otherwise calls Close on it.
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
