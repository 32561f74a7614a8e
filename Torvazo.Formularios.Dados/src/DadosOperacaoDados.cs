/*
 * Stores one block of operation data per security document in table TFREDADO_OPRC, moving a
 * DadosOperacaoSecuritizadora object to and from its columns. The operations are insert, update,
 * delete, count and single-row select. Every public method follows the same path: it builds SQL
 * text in a StringBuilder, hands it to the shared Database object with CreateSqlStringCommand,
 * attaches named parameters with AddInParameter, executes, and calls FecharConexao in a finally
 * block. Errors are rethrown unchanged, so callers see the original exception after cleanup has
 * run.
 */
using System;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Data;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class for TFREDADO_OPRC; it can only be constructed by a caller that passes the
    /// signature string held in ASSINATURA.
    /// </summary>
    public class DadosOperacaoDados : DadosBase
    {
        /// <summary>
        /// Connection that FecharConexao closes if it is present and not already closed; Dispose
        /// reaches it through FecharConexao too.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose, which closes the connection only while this flag is false; the
        /// constructor starts it at false.
        /// </summary>
        bool _isDisposed;
        /// <summary>
        /// Expected constructor signature, compared by exact, case-sensitive string equality, so
        /// the same characters in a different letter case are rejected.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";

        /// <summary>
        /// The base constructor runs first with the same database and signature, and only then is
        /// the signature checked here, so a rejected caller has already gone through base
        /// initialization before the exception.
        /// </summary>
        public DadosOperacaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            _isDisposed = false;
            // Sets the Database property that every query method below uses to create and run its
            // command.
            Database = database;
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        /// <summary>
        /// Método usado para alterar os dados da operação do objeto no banco de dados.
        /// </summary>
        /// <param name="dadosOperacao">Objeto que possui os dados que deverão ser alterados.</param>
        public void Atualizar(DadosOperacaoSecuritizadora dadosOperacao)
        {
            // A null argument fails before any SQL is built, so no command is created and the
            // try/finally with FecharConexao is never entered.
            if (dadosOperacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // Rewrites all thirteen data columns from the object; NUM_IDT_VLMO and
                // NUM_IDT_DADO_OPRC are not changed, only used to find the row.
                query.Append(" UPDATE TFREDADO_OPRC SET ");
                query.Append(" TXT_INST_CANT_CRE = @TextoInstituicaoCustodianteCredito, ");
                query.Append(" COD_SEGM_CRE_VINC = @CodigoSegmentoCreditoVinculado, ");
                query.Append(" DESC_OUTR_SEGM_CRE_VINC = @DescricaoOutroSegmentoCreditoVinculado, ");
                query.Append(" VAL_AQUI_CRE = @ValorAquisicaoCredito, ");
                query.Append(" COD_DURA_CART_ANO = @CodigoDuracaoCarteiraAno, ");
                query.Append(" COD_DURA_CART_MES = @CodigoDuracaoCarteiraMes, ");
                query.Append(" TXT_TIPO_GARN_CIA_SCRD = @TextoTipoGarantiaCiaSecuritizadora, ");
                query.Append(" TXT_TIPO_GARN_TERC = @TextoTipoGarantiaTerceiro, ");
                query.Append(" DATA_LTV_MED_CART = @DataLoanToValueMedioCarteira, ");
                query.Append(" VAL_INDC_LTV_MED_CART = @ValorIndiceLoanToValueMedioCarteira, ");
               query.Append(" DESC_TAXA_MED_INDX_CRE_VINC = @DescricaoTaxaMediaIndexadorCreditoVinculado, ");
                query.Append(" TXT_AGNT_FIDU = @TextoAgenteFiduciario, ");
                query.Append(" TXT_FORM_CALC_DRTN = @TextoFormaCalculoDuration ");
                // The row is matched on both the document key and the record's own key, so an
                // object whose NumeroIdentificacaoDadosOperacao differs from the stored one
                // updates nothing, and no error is raised here.
                query.Append(" WHERE NUM_IDT_VLMO = @ValorMobiliarioSecuritizadora ");
                query.Append(" AND NUM_IDT_DADO_OPRC = @NumeroIdentificacaoDadosOperacao ");

                // The command is created first and every parameter is added after it and before
                // ExecuteNonQuery, all on the one shared Database object.
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@TextoInstituicaoCustodianteCredito", dadosOperacao.TextoInstituicaoCustodianteCredito);
                Database.AddInParameter("@CodigoSegmentoCreditoVinculado", dadosOperacao.CodigoSegmentoCreditoVinculado);
                Database.AddInParameter("@DescricaoOutroSegmentoCreditoVinculado", dadosOperacao.DescricaoOutroSegmentoCreditoVinculado);
                // Decimal.Round to 10 places uses round-half-to-even, so 2.00000000005 becomes
                // 2.0000000000 and 2.00000000015 becomes 2.0000000002; values with 10 or fewer
                // decimals pass through unchanged.
                Database.AddInParameter("@ValorAquisicaoCredito", Decimal.Round(dadosOperacao.ValorAquisicaoCredito, 10));
                Database.AddInParameter("@CodigoDuracaoCarteiraAno", dadosOperacao.CodigoDuracaoCarteiraAno);
                Database.AddInParameter("@CodigoDuracaoCarteiraMes", dadosOperacao.CodigoDuracaoCarteiraMes);
                Database.AddInParameter("@TextoTipoGarantiaCiaSecuritizadora", dadosOperacao.TextoTipoGarantiaCiaSecuritizadora);
                Database.AddInParameter("@TextoTipoGarantiaTerceiro", dadosOperacao.TextoTipoGarantiaTerceiro);
                Database.AddInParameter("@DataLoanToValueMedioCarteira", dadosOperacao.DataLoanToValueMedioCarteira);
                // The same 10-place rounding is applied to the loan-to-value index, the other
                // decimal column written by this update.
                Database.AddInParameter("@ValorIndiceLoanToValueMedioCarteira", Decimal.Round(dadosOperacao.ValorIndiceLoanToValueMedioCarteira, 10));
                Database.AddInParameter("@DescricaoTaxaMediaIndexadorCreditoVinculado", dadosOperacao.DescricaoTaxaMediaIndexadorCreditoVinculado);
                Database.AddInParameter("@TextoAgenteFiduciario",dadosOperacao.TextoAgenteFiduciario);
                Database.AddInParameter("@TextoFormaCalculoDuration", dadosOperacao.TextoFormaCalculoDuration);
                // The document key comes from NumeroIdentificacaoValorMobiliario even though the
                // placeholder is named @ValorMobiliarioSecuritizadora; the name here has to match
                // the WHERE clause text, not the property.
                Database.AddInParameter("@ValorMobiliarioSecuritizadora", dadosOperacao.NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@NumeroIdentificacaoDadosOperacao", dadosOperacao.NumeroIdentificacaoDadosOperacao);
                // The affected-row count is not checked, so updating a row that does not exist
                // returns normally.
                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Bare throw keeps the original stack trace; the finally block still closes the
                // connection before the exception reaches the caller.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }
        /// <summary>
        /// Método para saber a quantidade de registros para o documento informado.
        /// </summary> 
        /// <param name="numeroIdentificacaoValorMobiliario">Identificador do documento.</param>
        /// <returns>Quantidade de registros.</returns>
        public long BuscarQuantidadeRegistros(int numeroIdentificacaoValorMobiliario)
        {
            // The -1 start value is never returned: either the parse succeeds and overwrites it,
            // or the exception propagates.
            long retorno = -1;
            try
            {
                StringBuilder query = new StringBuilder();
                // COUNT(*) always yields one row, so a document with no operation data gives 0
                // rather than an empty result.
                query.Append(" SELECT COUNT(*) ");
                query.Append(" FROM TFREDADO_OPRC ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

                // The scalar is converted through its string form, so a count of 3 becomes "3" and
                // then 3L.
                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                FecharConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false; a call with
        /// disposing false skips the close. base.Dispose sits in finally, so base cleanup still
        /// runs if closing throws, and that exception is then rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            try
            {
                if (!_isDisposed && disposing)
                {
                    FecharConexao();
                }
            }
            catch (Exception)
            {
                
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Método usado excluir os dados do objeto no banco de dados.
        /// </summary>
        /// <param name="dadosOperacao">Objeto que possui os dados que deverão ser excluídos.</param>
        public void Excluir(DadosOperacaoSecuritizadora dadosOperacao)
        {
            // Null is rejected before the try block, so FecharConexao is not called for this case.
            if (dadosOperacao== null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // Deletes by document key only, so every row of the document is removed whatever
                // the object's NumeroIdentificacaoDadosOperacao is; no other property of the
                // argument is used.
                query.Append(" DELETE FROM TFREDADO_OPRC ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario "); 
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", dadosOperacao.NumeroIdentificacaoValorMobiliario);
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
        /// Método usado excluir os dados do objeto no banco de dados.
        /// </summary>
        /// <param name="identificador">Identificador de registros.</param>
        public void Excluir(int identificador)
        {
            // Same delete as the object overload, but it takes the document key directly, so there
            // is no null to check; a key with no rows deletes nothing and raises no error here.
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" DELETE ");
                query.Append("   FROM TFREDADO_OPRC ");
                query.Append("  WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", identificador);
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
        /// Closes _conexao only when it exists and its State is anything but Closed, so repeated
        /// calls from each method's finally block and from Dispose do nothing after the first
        /// close.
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

        /// <summary>
        /// Método usado para persistir os dados do objeto no banco de dados.
        /// </summary>
        /// <param name="dadosOperacao">Objeto que possui os dados que deverão ser persistidos.</param>
        public void Salvar(DadosOperacaoSecuritizadora dadosOperacao)
        {
            // Null is rejected before any SQL is built or the connection is touched.
            if (dadosOperacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder query = new StringBuilder();
                // Inserts fourteen columns. NUM_IDT_DADO_OPRC is not in the list, even though
                // Atualizar and Selecionar use it, so this method does not supply its value.
                query.Append(" INSERT INTO TFREDADO_OPRC ( "); 
                query.Append("NUM_IDT_VLMO, ");
                query.Append(" TXT_INST_CANT_CRE, ");
                query.Append("COD_SEGM_CRE_VINC, ");
                query.Append("DESC_OUTR_SEGM_CRE_VINC, ");
                query.Append("VAL_AQUI_CRE, ");
                query.Append("COD_DURA_CART_ANO, ");
                query.Append("COD_DURA_CART_MES, ");
                query.Append("TXT_TIPO_GARN_CIA_SCRD, ");
                query.Append("TXT_TIPO_GARN_TERC, ");
                query.Append("DATA_LTV_MED_CART, ");
                query.Append("VAL_INDC_LTV_MED_CART, ");
                query.Append("DESC_TAXA_MED_INDX_CRE_VINC, ");
                query.Append("TXT_AGNT_FIDU, ");
                query.Append("TXT_FORM_CALC_DRTN ");
                // The VALUES list must keep the same order as the column list above, since SQL
                // pairs them by position: the document key first, then the thirteen data fields.
                query.Append(" ) VALUES ( ");
                query.Append(" @ValorMobiliarioSecuritizadora, ");
                query.Append(" @TextoInstituicaoCustodianteCredito, ");
                query.Append(" @CodigoSegmentoCreditoVinculado, ");
                query.Append(" @DescricaoOutroSegmentoCreditoVinculado, ");
                query.Append(" @ValorAquisicaoCredito, ");
                query.Append(" @CodigoDuracaoCarteiraAno, ");
                query.Append(" @CodigoDuracaoCarteiraMes, ");
                query.Append(" @TextoTipoGarantiaCiaSecuritizadora, ");
                query.Append(" @TextoTipoGarantiaTerceiro, ");
                query.Append(" @DataLoanToValueMedioCarteira, ");
                query.Append(" @ValorIndiceLoanToValueMedioCarteira,");
                query.Append(" @DescricaoTaxaMediaIndexadorCreditoVinculado, ");
                query.Append(" @TextoAgenteFiduciario, ");
                query.Append(" @TextoFormaCalculoDuration ");
                query.Append(" ) ");
                Database.CreateSqlStringCommand(query.ToString());
                // Each placeholder in VALUES has exactly one AddInParameter call with the same
                // name, so a new column needs an entry in the column list, in VALUES and here.
                Database.AddInParameter("@TextoInstituicaoCustodianteCredito", dadosOperacao.TextoInstituicaoCustodianteCredito);
                Database.AddInParameter("@CodigoSegmentoCreditoVinculado", dadosOperacao.CodigoSegmentoCreditoVinculado);
                Database.AddInParameter("@DescricaoOutroSegmentoCreditoVinculado", dadosOperacao.DescricaoOutroSegmentoCreditoVinculado);
                // Same 10-place half-to-even rounding as in Atualizar, so a value saved here and
                // later updated unchanged is stored identically.
                Database.AddInParameter("@ValorAquisicaoCredito", Decimal.Round(dadosOperacao.ValorAquisicaoCredito, 10));
                Database.AddInParameter("@CodigoDuracaoCarteiraAno", dadosOperacao.CodigoDuracaoCarteiraAno);
                Database.AddInParameter("@CodigoDuracaoCarteiraMes", dadosOperacao.CodigoDuracaoCarteiraMes);
                Database.AddInParameter("@TextoTipoGarantiaCiaSecuritizadora", dadosOperacao.TextoTipoGarantiaCiaSecuritizadora);
                Database.AddInParameter("@TextoTipoGarantiaTerceiro", dadosOperacao.TextoTipoGarantiaTerceiro);
                Database.AddInParameter("@DataLoanToValueMedioCarteira", dadosOperacao.DataLoanToValueMedioCarteira);
                Database.AddInParameter("@ValorIndiceLoanToValueMedioCarteira", Decimal.Round(dadosOperacao.ValorIndiceLoanToValueMedioCarteira, 10));
                Database.AddInParameter("@DescricaoTaxaMediaIndexadorCreditoVinculado", dadosOperacao.DescricaoTaxaMediaIndexadorCreditoVinculado);
                // The document key parameter is added here, late in the sequence, although its
                // placeholder comes first in VALUES.
                Database.AddInParameter("@ValorMobiliarioSecuritizadora", dadosOperacao.NumeroIdentificacaoValorMobiliario);
                Database.AddInParameter("@TextoAgenteFiduciario", dadosOperacao.TextoAgenteFiduciario);
                Database.AddInParameter("@TextoFormaCalculoDuration", dadosOperacao.TextoFormaCalculoDuration);

                // No existence check is made before inserting; BuscarQuantidadeRegistros gives the
                // count a caller can test first.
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
        /// Método usado para retornar um objeto com os dados da operação do banco.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Identificador do documento.</param>
        /// <returns>Retorna null caso não encotre nenhum registro na tabela.</returns>
        public DadosOperacaoSecuritizadora Selecionar(int numeroIdentificacaoValorMobiliario)
        {
            // Stays null when no row matches, and that null is the not-found result.
            DadosOperacaoSecuritizadora retorno = null;
            try
            {
                StringBuilder query = new StringBuilder();
                query.Append(" SELECT ");
                // Each column is aliased to the property name so the reader below is indexed by
                // the same names; renaming an alias also requires changing the matching reader
                // key.
                query.Append(" TXT_INST_CANT_CRE TextoInstituicaoCustodianteCredito, ");
                query.Append(" COD_SEGM_CRE_VINC CodigoSegmentoCreditoVinculado, ");
                query.Append(" DESC_OUTR_SEGM_CRE_VINC DescricaoOutroSegmentoCreditoVinculado, ");
                query.Append(" VAL_AQUI_CRE ValorAquisicaoCredito, ");
                query.Append(" COD_DURA_CART_ANO CodigoDuracaoCarteiraAno, ");
                query.Append(" COD_DURA_CART_MES CodigoDuracaoCarteiraMes, ");
                query.Append(" TXT_TIPO_GARN_CIA_SCRD TextoTipoGarantiaCiaSecuritizadora, ");
                query.Append(" TXT_TIPO_GARN_TERC TextoTipoGarantiaTerceiro, ");
                query.Append(" DATA_LTV_MED_CART DataLoanToValueMedioCarteira, ");
                query.Append(" VAL_INDC_LTV_MED_CART ValorIndiceLoanToValueMedioCarteira, ");
                query.Append(" DESC_TAXA_MED_INDX_CRE_VINC DescricaoTaxaMediaIndexadorCreditoVinculado, ");
                query.Append(" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
                query.Append(" NUM_IDT_DADO_OPRC NumeroIdentificacaoDadosOperacao, ");
                query.Append(" TXT_AGNT_FIDU TextoAgenteFiduciario, ");
                query.Append(" TXT_FORM_CALC_DRTN TextoFormaCalculoDuration ");
                query.Append(" FROM TFREDADO_OPRC ");
                query.Append(" WHERE NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; if the document has several rows, the rest are
                    // ignored.
                    if (reader.Read())
                    {
                        retorno = new DadosOperacaoSecuritizadora();
                        // RetornarCampo receives the raw column value and the new object's current
                        // value of the same property, and its result is assigned back to that
                        // property.
                        retorno.TextoInstituicaoCustodianteCredito = RetornarCampo(reader["TextoInstituicaoCustodianteCredito"], retorno.TextoInstituicaoCustodianteCredito);
                        retorno.CodigoSegmentoCreditoVinculado = RetornarCampo(reader["CodigoSegmentoCreditoVinculado"], retorno.CodigoSegmentoCreditoVinculado);
                        retorno.DescricaoOutroSegmentoCreditoVinculado = RetornarCampo(reader["DescricaoOutroSegmentoCreditoVinculado"], retorno.DescricaoOutroSegmentoCreditoVinculado);
                        retorno.ValorAquisicaoCredito = RetornarCampo(reader["ValorAquisicaoCredito"], retorno.ValorAquisicaoCredito);
                        retorno.CodigoDuracaoCarteiraAno = RetornarCampo(reader["CodigoDuracaoCarteiraAno"], retorno.CodigoDuracaoCarteiraAno);
                        retorno.CodigoDuracaoCarteiraMes = RetornarCampo(reader["CodigoDuracaoCarteiraMes"], retorno.CodigoDuracaoCarteiraMes); 
                        retorno.TextoTipoGarantiaCiaSecuritizadora = RetornarCampo(reader["TextoTipoGarantiaCiaSecuritizadora"], retorno.TextoTipoGarantiaCiaSecuritizadora);
                        retorno.TextoTipoGarantiaTerceiro = RetornarCampo(reader["TextoTipoGarantiaTerceiro"], retorno.TextoTipoGarantiaTerceiro);
                        retorno.DataLoanToValueMedioCarteira = RetornarCampo(reader["DataLoanToValueMedioCarteira"], retorno.DataLoanToValueMedioCarteira);
                        retorno.ValorIndiceLoanToValueMedioCarteira = RetornarCampo(reader["ValorIndiceLoanToValueMedioCarteira"], retorno.ValorIndiceLoanToValueMedioCarteira);
                        retorno.DescricaoTaxaMediaIndexadorCreditoVinculado = RetornarCampo(reader["DescricaoTaxaMediaIndexadorCreditoVinculado"], retorno.DescricaoTaxaMediaIndexadorCreditoVinculado);
                        retorno.NumeroIdentificacaoValorMobiliario = RetornarCampo(reader["NumeroIdentificacaoValorMobiliario"], retorno.NumeroIdentificacaoValorMobiliario);
                        retorno.NumeroIdentificacaoDadosOperacao = RetornarCampo(reader["NumeroIdentificacaoDadosOperacao"], retorno.NumeroIdentificacaoDadosOperacao);
                        retorno.TextoAgenteFiduciario = RetornarCampo(reader["TextoAgenteFiduciario"], retorno.TextoAgenteFiduciario);
                        retorno.TextoFormaCalculoDuration = RetornarCampo(reader["TextoFormaCalculoDuration"], retorno.TextoFormaCalculoDuration);
                    }
                }
                // Returning inside try still runs the finally block, so the connection is closed
                // after the using block has disposed the reader.
                return retorno;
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
    }
}
