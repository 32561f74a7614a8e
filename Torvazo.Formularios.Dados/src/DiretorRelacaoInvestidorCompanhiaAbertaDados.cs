/*
 * Reads an open company's investor-relations director record from table
 * TFREEND_DIRE_RELC_INVS_COAB and maps it onto a DiretorRelacaoInvestidorCompanhiaAberta. The
 * constructor first hands the shared Database and the signature to DadosBase, then rejects any
 * signature other than this class's constant. Selecionar builds the SQL text and passes it to
 * Database. It then binds the one parameter and maps at most one row, using each column alias as
 * the key into the reader. Dispose runs the local cleanup only when disposing is true, and it
 * always passes on to the base class.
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
    /// The Database used throughout is not declared here, so it comes from DadosBase and is shared
    /// with whatever else holds that instance.
    /// </summary>
    public class DiretorRelacaoInvestidorCompanhiaAbertaDados : DadosBase
    {
        /// <summary>
        /// The caller's signature must equal this constant exactly: string != is ordinal and
        /// case-sensitive, so the lowercase letters must be matched as written.
        /// </summary>
        private const string ASSINATURA = "BF2A2F46-4DAF-4ac7-9E16-308FFBF8CFE1";
        /// <summary>
        /// Connection handle that FecharConexao closes during disposal, if it is set and not
        /// already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Flag that Dispose tests before doing the local cleanup.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor runs before the check below, so DadosBase has already received the
        /// database and signature even when this constructor then throws.
        /// </summary>
        public DiretorRelacaoInvestidorCompanhiaAbertaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Any mismatch, including a null signature, throws a plain Exception, so the caller
            // never gets an instance built with a wrong signature.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Returns the row whose NUM_SEQ_REG_NORROVIO equals the given number, or null when none
        /// matches; if several match, only the first one the reader yields is used.
        /// </summary>
        public DiretorRelacaoInvestidorCompanhiaAberta Selecionar(long numeroSequencialRegistroNorrovio)
        {
            DiretorRelacaoInvestidorCompanhiaAberta diretorRelacaoInvestidorCompanhiaAberta = null;

            try
            {
                StringBuilder query = new StringBuilder();

                // Every fragment begins and ends with a space so the joined text stays valid SQL;
                // without them, tokens such as TextoEnderecoEmail and FROM would run together.
                query.Append(" SELECT ");
                // Each alias must match the name later passed to dataReader; renaming only one
                // side makes the lookup by name fail at run time.
                query.Append(" NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" NOME_DIRE_RELC_INVS NomeDiretorRelacaoInvestidor, ");
                query.Append(" NUM_CPF_DIRE_RELC_INVS NumeroCpfDiretorRelacaoInvestidor, ");
                query.Append(" DATA_INIC_COND_DIRE_RELC_INVS DataInicioCondicaoDiretorRelacaoInvestidor, ");
                query.Append(" NOME_LOGR NomeLogradouro, ");
                query.Append(" TXT_COPL_END TextoComplementoEndereco, ");
                query.Append(" NOME_BAIR NomeBairro, ");
                query.Append(" NOME_MUNI NomeMunicipio, ");
                // In this table the state comes from COD_UF, exposed under the alias
                // SiglaUnidadeFederativa.
                query.Append(" COD_UF SiglaUnidadeFederativa, ");
                query.Append(" COD_CEP CodigoCep, ");
                query.Append(" NUM_CXPS NumeroCaixaPostal, ");
                query.Append(" NUM_DDD_TEL NumeroDddTelefone, ");
                query.Append(" NUM_TEL NumeroTelefone, ");
                query.Append(" NUM_DDD_FAX NumeroDddFax, ");
                query.Append(" NUM_FAX NumeroFax, ");
                query.Append(" TXT_END_EMAIL TextoEnderecoEmail ");
                query.Append(" FROM TFREEND_DIRE_RELC_INVS_COAB ");
                // The number travels as a parameter rather than being written into the SQL text.
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // AddInParameter and ExecuteReader take no command argument, so they act on the
                // command Database keeps from this call; it must therefore come first.
                Database.CreateSqlStringCommand(query.ToString());

                // For example, 12345 selects the row whose NUM_SEQ_REG_NORROVIO is 12345.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);


                // The using block disposes the reader whether the mapping finishes or throws.
                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // A false Read means no row matched, and the result stays null.
                    if (dataReader.Read())
                    {
                        diretorRelacaoInvestidorCompanhiaAberta = new DiretorRelacaoInvestidorCompanhiaAberta();

                        // The key is read as text and parsed with Idioma.Cultura: a stored 12345
                        // becomes "12345" and then the int 12345. The chain needs the new entity
                        // to already hold a CompanhiaAberta, or this line throws
                        // NullReferenceException.
                        diretorRelacaoInvestidorCompanhiaAberta.CompanhiaAberta.NumeroSequencialRegistroNorrovio = int.Parse(dataReader["NumeroSequencialRegistroNorrovio"].ToString(), Idioma.Cultura);
                        // A database NULL arrives as DBNull.Value; skipping it leaves the property
                        // at whatever the entity's constructor set. The same test guards every
                        // optional column below.
                        if (dataReader["NomeDiretorRelacaoInvestidor"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NomeDiretorRelacaoInvestidor = dataReader["NomeDiretorRelacaoInvestidor"].ToString();
                        }

                        if (dataReader["NumeroCpfDiretorRelacaoInvestidor"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NumeroCpfDiretorRelacaoInvestidor = dataReader["NumeroCpfDiretorRelacaoInvestidor"].ToString();
                        }

                        if (dataReader["DataInicioCondicaoDiretorRelacaoInvestidor"] != DBNull.Value)
                        {
                            // The value goes through ToString and back through DateTime.Parse with
                            // Idioma.Cultura, so that text must be readable in that culture or a
                            // FormatException is raised.
                            diretorRelacaoInvestidorCompanhiaAberta.DataInicioCondicaoDiretorRelacaoInvestidor = DateTime.Parse(dataReader["DataInicioCondicaoDiretorRelacaoInvestidor"].ToString(), Idioma.Cultura);
                        }

                        if (dataReader["NomeLogradouro"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NomeLogradouro = dataReader["NomeLogradouro"].ToString();
                        }

                        if (dataReader["TextoComplementoEndereco"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.TextoComplementoEndereco = dataReader["TextoComplementoEndereco"].ToString();
                        }

                        if (dataReader["NomeBairro"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NomeBairro = dataReader["NomeBairro"].ToString();
                        }

                        if (dataReader["NomeMunicipio"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NomeMunicipio = dataReader["NomeMunicipio"].ToString();
                        }

                        if (dataReader["SiglaUnidadeFederativa"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.SiglaUnidadeFederativa = dataReader["SiglaUnidadeFederativa"].ToString();
                        }

                        if (dataReader["CodigoCep"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.CodigoCep = dataReader["CodigoCep"].ToString();
                        }

                        if (dataReader["NumeroCaixaPostal"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NumeroCaixaPostal = dataReader["NumeroCaixaPostal"].ToString();
                        }

                        if (dataReader["NumeroDddTelefone"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NumeroDddTelefone = dataReader["NumeroDddTelefone"].ToString();
                        }

                        if (dataReader["NumeroTelefone"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NumeroTelefone = dataReader["NumeroTelefone"].ToString();
                        }

                        if (dataReader["NumeroDddFax"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NumeroDddFax = dataReader["NumeroDddFax"].ToString();
                        }

                        if (dataReader["NumeroFax"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.NumeroFax = dataReader["NumeroFax"].ToString();
                        }

                        if (dataReader["TextoEnderecoEmail"] != System.DBNull.Value)
                        {
                            diretorRelacaoInvestidorCompanhiaAberta.TextoEnderecoEmail = dataReader["TextoEnderecoEmail"].ToString();
                        }

                    }
                }

            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so callers see the reader or parse
                // error unchanged.
                throw;
            }

            // Null here tells the caller that no row had the given number.
            return diretorRelacaoInvestidorCompanhiaAberta;
        }

        /// <summary>
        /// Local cleanup runs only when disposing is true, i.e. from an explicit Dispose and not a
        /// finalizer, the only case in which other managed objects such as the connection may be
        /// touched.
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
                // Because this is in finally, the base class is disposed even when FecharConexao
                // throws, and the exception still propagates afterwards.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Calls Close only when a connection is set and its state is not Closed; a null connection
        /// is left alone.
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
