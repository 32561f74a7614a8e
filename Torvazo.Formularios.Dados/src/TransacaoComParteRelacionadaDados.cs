/*
 * Persists rows of HFREHIST_TNSA_PATE_RELC, each identified by a document number NUM_SEQ_DOCM and
 * a row identifier NUM_IDT_TNSA_PATE_RELC, through the inherited Database object. Writes build
 * parameterized INSERT, UPDATE and DELETE text. Reads build a SELECT whose column list and join
 * depend on the novaVersao flag, and pass each reader row to
 * TransacaoComParteRelacionadaHelper.TraduzirParaEntidade with that same flag. The field
 * _codigoTipoDocumento is state shared across calls: the Salvar and Atualizar overloads that take
 * a document type store it, and it decides whether the contractual-position columns are written.
 * Every method closes the connection in its finally block, and the constructor refuses a
 * non-matching signature string.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados.Helper;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class TransacaoComParteRelacionadaDados : DadosBase
    {
        /// <summary>
        /// Código que identifica o Assembly
        /// </summary>
        private const string ASSINATURA = "7F642766-6D85-4F36-9639-A2A77490A13E";
        private IDbConnection _conexao;
        /// <summary>
        /// Document type that decides whether COD_POSI_COTR_EMSS and DESC_POSI_COTR_EMSS take part
        /// in Salvar and Atualizar. It starts at 0 and keeps the last value stored. A call to
        /// Salvar(entidade) or Atualizar(entidade) without the type argument therefore reuses
        /// whatever an earlier overload call left on this instance.
        /// </summary>
        private int _codigoTipoDocumento;
        /// <summary>
        /// Variável auxiliar para marcar como true quando o objeto de _conexao estiver liberado da mémoria.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Rejects the instance unless the signature equals the constant exactly; the check runs
        /// after the base constructor.
        /// </summary>
        public TransacaoComParteRelacionadaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Inserts one row and returns the identity value the database generated for it.
        /// NUM_IDT_TNSA_PATE_RELC, the second key used by Excluir and Atualizar, is not supplied
        /// here; the returned number comes from the identity read after the insert.
        /// </summary>
        public int Salvar(TransacaoComParteRelacionada entidade)
        {
            int newId;
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(" INSERT INTO HFREHIST_TNSA_PATE_RELC");
                _sb.Append(" (");
                _sb.Append("  NUM_SEQ_DOCM");
                _sb.Append(" ,DESC_RELC_PATE_RELC_EMSS");
                _sb.Append(" ,DESC_OBJT_COTR");
                _sb.Append(" ,VAL_MONT_ENVLDO_NEG");
                _sb.Append(" ,VAL_MONT_ITRESE_PATE_RELC");
                _sb.Append(" ,DESC_GARN_SEGU_RELC");
                _sb.Append(" ,DESC_DURA_TNSA");
                _sb.Append(" ,DESC_COND_RESC");
                _sb.Append(" ,DESC_NAT_DEB_RAZ_OPRC");
                _sb.Append(" ,FAT_TAXA_JURO");
                _sb.Append(" ,DATA_TNSA");
                _sb.Append(" ,VAL_SALD_EXIS");
                _sb.Append(" ,IND_TNSA_DVDA");
                // The optional pair of columns is added at three points: here in the column list,
                // in the VALUES list and in the parameter binding. All three test the same field,
                // which keeps them in step. With type DesmobilizacaoTotalDesmaterializacaoParcial
                // the statement has 16 columns; with any other type it has 14.
                if (_codigoTipoDocumento == (int)TipoDocumento.DesmobilizacaoTotalDesmaterializacaoParcial)
                {
                    _sb.Append(" ,COD_POSI_COTR_EMSS");
                    _sb.Append(" ,DESC_POSI_COTR_EMSS");
                }
                _sb.Append(" ,COD_IDT_PATE_CAD_PESS ");
                _sb.Append(" )");
                _sb.Append(" VALUES");
                _sb.Append(" (");
                _sb.Append("  @NumSeqDocm");
                _sb.Append(" ,@DescRelcPateRelcEmss");
                _sb.Append(" ,@DescObjtCotr");
                _sb.Append(" ,@ValMontEnvldoNeg");
                _sb.Append(" ,@ValMontItresePateRelc");
                _sb.Append(" ,@DescGarnSeguRelc");
                _sb.Append(" ,@DescDuraTnsa");
                _sb.Append(" ,@DescCondResc");
                _sb.Append(" ,@DescNatDebRazOprc");
                _sb.Append(" ,@FatTaxaJuro");
                _sb.Append(" ,@DataTnsa");
                _sb.Append(" ,@ValSaldExis");
                // This placeholder fills IND_TNSA_DVDA, so its name differs from the column; pair
                // placeholders with columns by their position in the two lists.
                _sb.Append(" ,@IndTnsaEDvda");
                if (_codigoTipoDocumento == (int)TipoDocumento.DesmobilizacaoTotalDesmaterializacaoParcial)
                {
                    _sb.Append(" ,@CodigoPosicaoContratualEmissor");
                    _sb.Append(" ,@DescricaoPosicaoContratualEmissor");
                }
                _sb.Append(" ,@CodigoPessoa ");
                _sb.Append(" )");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@NumSeqDocm", entidade.NumSeqDocm);
                Database.AddInParameter("@DescRelcPateRelcEmss", entidade.DescRelcPateRelcEmss);
                Database.AddInParameter("@DescObjtCotr", entidade.DescObjtCotr);
                Database.AddInParameter("@ValMontEnvldoNeg", entidade.ValMontEnvldoNeg);
                Database.AddInParameter("@ValMontItresePateRelc", entidade.ValMontItresePateRelc);
                Database.AddInParameter("@DescGarnSeguRelc", entidade.DescGarnSeguRelc);
                Database.AddInParameter("@DescDuraTnsa", entidade.DescDuraTnsa);
                Database.AddInParameter("@DescCondResc", entidade.DescCondResc);
                Database.AddInParameter("@DescNatDebRazOprc", entidade.DescNatDebRazOprc);
                Database.AddInParameter("@FatTaxaJuro", entidade.FatTaxaJuro);
                Database.AddInParameter("@DataTnsa", entidade.DataTnsa);
                Database.AddInParameter("@ValSaldExis", entidade.ValSaldExis);
                Database.AddInParameter("@IndTnsaEDvda", entidade.IndTnsaEDvda);
                if (_codigoTipoDocumento == (int)TipoDocumento.DesmobilizacaoTotalDesmaterializacaoParcial)
                {
                    // When the entity has no position code (0), the code is taken from
                    // CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao and written back into the
                    // entity. The caller's object is therefore changed, and later uses of it see
                    // the filled value. In this case that whole chain must be non-null. Atualizar
                    // has no such fallback and binds CodigoOpcaoPosicao as it is.
                    if (entidade.CodigoOpcaoPosicao == 0)
                        entidade.CodigoOpcaoPosicao = entidade.CodPosicaoContratualdoEmissor.Dominio.CodigoOpcao;

                    Database.AddInParameter("@CodigoPosicaoContratualEmissor", entidade.CodigoOpcaoPosicao);
                    Database.AddInParameter("@DescricaoPosicaoContratualEmissor", entidade.DescOutraPosicaodoCretor);
                }
                // PessoaCadastrada must be non-null. Its NumeroPessoa is stored in
                // COD_IDT_PATE_CAD_PESS, the column the novaVersao reads join to TFREPESS.
                Database.AddInParameter("@CodigoPessoa", entidade.PessoaCadastrada.NumeroPessoa);

                Database.ExecuteNonQuery();

                // @@Identity returns the last identity value generated in the current session, so
                // this read must run right after the insert, in the same session. An insert made
                // by a trigger into another table with an identity column would change the value
                // it returns.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted through its text form: 42 becomes "42" and then the int
                // 42. A result that is not the text of an integer makes the parse throw.
                newId = int.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
            return newId;
        }

        /// <summary>
        /// Deletes every row of the given document, not just one; a document with no rows is not
        /// treated as an error.
        /// </summary>
        public void Excluir(int numSeqDocm)
        {
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(" DELETE ");
                _sb.Append(" FROM  HFREHIST_TNSA_PATE_RELC ");
                _sb.Append(" WHERE");
                _sb.Append(" NUM_SEQ_DOCM = @NumSeqDocm");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@NumSeqDocm", numSeqDocm);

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
        /// Deletes at most the one row that matches both the document number and the row identifier
        /// taken from the entity.
        /// </summary>
        public void Excluir(TransacaoComParteRelacionada entidade)
        {
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(" DELETE ");
                _sb.Append(" FROM HFREHIST_TNSA_PATE_RELC ");
                _sb.Append(" WHERE ");
                _sb.Append("      NUM_SEQ_DOCM = @NumSeqDocm");
                _sb.Append("  AND NUM_IDT_TNSA_PATE_RELC = @NumIdtTnsaPateRelc");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@NumSeqDocm", entidade.NumSeqDocm);
                Database.AddInParameter("@NumIdtTnsaPateRelc", entidade.NumIdtTnsaPateRelc);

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
        /// Updates the row found by NUM_SEQ_DOCM and NUM_IDT_TNSA_PATE_RELC. These two keys appear
        /// only in the WHERE clause, so this method cannot change them. The other columns are
        /// written as in Salvar, and the contractual-position pair is included only for the
        /// document type stored in the field.
        /// </summary>
        public void Atualizar(TransacaoComParteRelacionada entidade)
        {
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(" UPDATE HFREHIST_TNSA_PATE_RELC SET");
                _sb.Append(" DESC_RELC_PATE_RELC_EMSS = @DescRelcPateRelcEmss");
                _sb.Append(" ,DESC_OBJT_COTR = @DescObjtCotr");
                _sb.Append(" ,VAL_MONT_ENVLDO_NEG = @ValMontEnvldoNeg");
                _sb.Append(" ,VAL_MONT_ITRESE_PATE_RELC = @ValMontItresePateRelc");
                _sb.Append(" ,DESC_GARN_SEGU_RELC = @DescGarnSeguRelc");
                _sb.Append(" ,DESC_DURA_TNSA = @DescDuraTnsa");
                _sb.Append(" ,DESC_COND_RESC = @DescCondResc");
                _sb.Append(" ,DESC_NAT_DEB_RAZ_OPRC = @DescNatDebRazOprc");
                _sb.Append(" ,FAT_TAXA_JURO = @FatTaxaJuro");
                _sb.Append(" ,DATA_TNSA = @DataTnsa");
                _sb.Append(" ,VAL_SALD_EXIS = @ValSaldExis");
                _sb.Append(" ,IND_TNSA_DVDA = @IndTnsaEDvda");
                // Same condition as in the column text and in the parameter binding below, so the
                // SET list and the parameters stay matched.
                if (_codigoTipoDocumento == (int)TipoDocumento.DesmobilizacaoTotalDesmaterializacaoParcial)
                {
                    _sb.Append(" ,COD_POSI_COTR_EMSS = @CodigoPosicaoContratualEmissor");
                    _sb.Append(" ,DESC_POSI_COTR_EMSS = @DescricaoPosicaoContratualEmissor");
                }
                _sb.Append(" ,COD_IDT_PATE_CAD_PESS = @CodigoPessoa ");
                _sb.Append(" WHERE ");
                _sb.Append("     NUM_SEQ_DOCM = @NumSeqDocm");
                _sb.Append(" AND NUM_IDT_TNSA_PATE_RELC = @NumIdtTnsaPateRelc");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@DescRelcPateRelcEmss", entidade.DescRelcPateRelcEmss);
                Database.AddInParameter("@DescObjtCotr", entidade.DescObjtCotr);
                Database.AddInParameter("@ValMontEnvldoNeg", entidade.ValMontEnvldoNeg);
                Database.AddInParameter("@ValMontItresePateRelc", entidade.ValMontItresePateRelc);
                Database.AddInParameter("@DescGarnSeguRelc", entidade.DescGarnSeguRelc);
                Database.AddInParameter("@DescDuraTnsa", entidade.DescDuraTnsa);
                Database.AddInParameter("@DescCondResc", entidade.DescCondResc);
                Database.AddInParameter("@DescNatDebRazOprc", entidade.DescNatDebRazOprc);
                Database.AddInParameter("@FatTaxaJuro", entidade.FatTaxaJuro);
                Database.AddInParameter("@DataTnsa", entidade.DataTnsa);
                Database.AddInParameter("@ValSaldExis", entidade.ValSaldExis);
                Database.AddInParameter("@IndTnsaEDvda", entidade.IndTnsaEDvda);
                if (_codigoTipoDocumento == (int)TipoDocumento.DesmobilizacaoTotalDesmaterializacaoParcial)
                {
                    Database.AddInParameter("@CodigoPosicaoContratualEmissor", entidade.CodigoOpcaoPosicao);
                    Database.AddInParameter("@DescricaoPosicaoContratualEmissor", entidade.DescOutraPosicaodoCretor);
                }
                Database.AddInParameter("@CodigoPessoa", entidade.PessoaCadastrada.NumeroPessoa);

                Database.AddInParameter("@NumSeqDocm", entidade.NumSeqDocm);
                Database.AddInParameter("@NumIdtTnsaPateRelc", entidade.NumIdtTnsaPateRelc);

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
        /// Returns all rows of one document, or an empty list when there are none. With novaVersao
        /// true, the person's name, document and type come from TFREPESS through a LEFT JOIN. Rows
        /// whose person has no match are still returned, with null person columns. With novaVersao
        /// false, the name comes from NOME_PATE_RELC on the row itself.
        /// </summary>
        public List<TransacaoComParteRelacionada> ListarTodos(int numSeqDocm, bool novaVersao)
        {
            List<TransacaoComParteRelacionada> transacaoComParteRelacionadaLista = new List<TransacaoComParteRelacionada>();

            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append("  SELECT");
                _sb.Append("  NUM_SEQ_DOCM                                      " + "\tAS NumSeqDocm");
                _sb.Append(" ,NUM_IDT_TNSA_PATE_RELC                            " + "\tAS NumIdtTnsaPateRelc");
                _sb.Append(" ,DESC_RELC_PATE_RELC_EMSS                          " + "\tAS DescRelcPateRelcEmss");
                _sb.Append(" ,DESC_OBJT_COTR                                    " + "\tAS DescObjtCotr");
                _sb.Append(" ,VAL_MONT_ENVLDO_NEG                               " + "\tAS ValMontEnvldoNeg");
                _sb.Append(" ,VAL_MONT_ITRESE_PATE_RELC                         " + "\tAS ValMontItresePateRelc");
                _sb.Append(" ,DESC_GARN_SEGU_RELC                               " + "\tAS DescGarnSeguRelc");
                _sb.Append(" ,DESC_DURA_TNSA                                    " + "\tAS DescDuraTnsa");
                _sb.Append(" ,DESC_COND_RESC                                    " + "\tAS DescCondResc");
                _sb.Append(" ,DESC_NAT_DEB_RAZ_OPRC                             " + "\tAS DescNatDebRazOprc");
                _sb.Append(" ,FAT_TAXA_JURO                                     " + "\tAS FatTaxaJuro");
                _sb.Append(" ,DATA_TNSA                                         " + "\tAS DataTnsa");
                _sb.Append(" ,VAL_SALD_EXIS                                     " + "\tAS ValSaldExis");
                _sb.Append(" ,IND_TNSA_DVDA                                   " + "\tAS IndTnsaEDvda");
                // The position columns are always selected, whatever the flag or document type,
                // even though the writes include them only for one document type.
                _sb.Append(" ,COD_POSI_COTR_EMSS                                  AS CodPosContrEmissor");
                _sb.Append(" ,DESC_POSI_COTR_EMSS                                 AS DescPosContrEmissor");
                if (novaVersao)
                {
                    // These four columns have no alias, so they reach the reader and the helper
                    // under their own column names.
                    _sb.Append(" ,COD_IDT_PATE_CAD_PESS   ");
                    _sb.Append(" ,NOME_PESS               ");
                    _sb.Append(" ,NUM_DOCM_IDT_PESS       ");
                    _sb.Append(" ,COD_TIPO_PESS           ");
                }
                else
                {
                    _sb.Append(" ,NOME_PATE_RELC                                    " + "\tAS NomePateRelc ");
                }
                _sb.Append("  FROM HFREHIST_TNSA_PATE_RELC TRA ");
                if (novaVersao)
                    _sb.Append(" LEFT JOIN TFREPESS PES ON PES.COD_IDT_PESS = TRA.COD_IDT_PATE_CAD_PESS ");
                // NUM_SEQ_DOCM has no TRA prefix, so the joined query needs that name to exist in
                // only one of the two tables.
                _sb.Append("  WHERE NUM_SEQ_DOCM = @NumSeqDocm ");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@NumSeqDocm", numSeqDocm);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The same novaVersao flag goes to the helper, so it reads the set of
                        // columns that this query actually selected.
                        TransacaoComParteRelacionada _entidade = TransacaoComParteRelacionadaHelper.TraduzirParaEntidade(reader, novaVersao);
                        transacaoComParteRelacionadaLista.Add(_entidade);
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
            return transacaoComParteRelacionadaLista;
        }

        /// <summary>
        /// Uses the same SELECT as ListarTodos, narrowed by both keys to at most one row. Returns
        /// null when nothing matches.
        /// </summary>
        public TransacaoComParteRelacionada Selecionar(int numSeqDocm, int numIdtTnsaPateRelc, bool novaVersao)
        {
            TransacaoComParteRelacionada transacaoComParteRelacionada = null;

            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append("  SELECT");
                _sb.Append("  NUM_SEQ_DOCM                                      " + "\tAS NumSeqDocm");
                _sb.Append(" ,NUM_IDT_TNSA_PATE_RELC                            " + "\tAS NumIdtTnsaPateRelc");
                _sb.Append(" ,DESC_RELC_PATE_RELC_EMSS                          " + "\tAS DescRelcPateRelcEmss");
                _sb.Append(" ,DESC_OBJT_COTR                                    " + "\tAS DescObjtCotr");
                _sb.Append(" ,VAL_MONT_ENVLDO_NEG                               " + "\tAS ValMontEnvldoNeg");
                _sb.Append(" ,VAL_MONT_ITRESE_PATE_RELC                         " + "\tAS ValMontItresePateRelc");
                _sb.Append(" ,DESC_GARN_SEGU_RELC                               " + "\tAS DescGarnSeguRelc");
                _sb.Append(" ,DESC_DURA_TNSA                                    " + "\tAS DescDuraTnsa");
                _sb.Append(" ,DESC_COND_RESC                                    " + "\tAS DescCondResc");
                _sb.Append(" ,DESC_NAT_DEB_RAZ_OPRC                             " + "\tAS DescNatDebRazOprc");
                _sb.Append(" ,FAT_TAXA_JURO                                     " + "\tAS FatTaxaJuro");
                _sb.Append(" ,DATA_TNSA                                         " + "\tAS DataTnsa");
                _sb.Append(" ,VAL_SALD_EXIS                                     " + "\tAS ValSaldExis");
                _sb.Append(" ,IND_TNSA_DVDA                                   " + "\tAS IndTnsaEDvda");
                _sb.Append(" ,COD_POSI_COTR_EMSS                                  AS CodPosContrEmissor");
                _sb.Append(" ,DESC_POSI_COTR_EMSS                                 AS DescPosContrEmissor");
                if (novaVersao)
                {
                    _sb.Append(" ,COD_IDT_PATE_CAD_PESS   ");
                    _sb.Append(" ,NOME_PESS               ");
                    _sb.Append(" ,NUM_DOCM_IDT_PESS       ");
                    _sb.Append(" ,COD_TIPO_PESS           ");
                }
                else
                {
                    _sb.Append(" ,NOME_PATE_RELC                                    " + "\tAS NomePateRelc");
                }
                _sb.Append("  FROM HFREHIST_TNSA_PATE_RELC TRA ");
                if (novaVersao)
                    _sb.Append(" LEFT JOIN TFREPESS PES ON PES.COD_IDT_PESS = TRA.COD_IDT_PATE_CAD_PESS ");
                _sb.Append("  WHERE ");
                _sb.Append("      NUM_SEQ_DOCM = @NumSeqDocm");
                _sb.Append("  AND NUM_IDT_TNSA_PATE_RELC = @NumIdtTnsaPateRelc");
                
                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@NumSeqDocm", numSeqDocm);
                Database.AddInParameter("@NumIdtTnsaPateRelc", numIdtTnsaPateRelc);
                
                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        transacaoComParteRelacionada = new TransacaoComParteRelacionada();
                        transacaoComParteRelacionada = TransacaoComParteRelacionadaHelper.TraduzirParaEntidade(reader, novaVersao);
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
            return transacaoComParteRelacionada;
        }

        /// <summary>
        /// Counts the rows of one document. COUNT(*) returns 0 when nothing matches, so an unknown
        /// document yields 0. The starting value of -1 is never returned, because the method either
        /// assigns the count or lets the exception propagate.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long quantidade = -1;
            try
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(" SELECT COUNT(*) ");
                _sb.Append(" FROM HFREHIST_TNSA_PATE_RELC ");
                _sb.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(_sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // COUNT(*) comes back as a scalar and is converted through its text form, e.g. 5
                // becomes "5" and then 5L.
                quantidade = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            return quantidade;

        }

        /// <summary>
        /// Stores the document type in the shared field and then inserts. The identity value from
        /// Salvar(entidade) is not passed back to the caller.
        /// </summary>
        public void Salvar(TransacaoComParteRelacionada transacao, int codigoTipoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            Salvar(transacao);
        }

        /// <summary>
        /// Stores the document type and then updates. The stored type remains on this instance for
        /// later calls.
        /// </summary>
        public void Atualizar(TransacaoComParteRelacionada transacao, int codigoTipoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            Atualizar(transacao);
        }

        /// <summary>
        /// Libera os recursos que estão sendo utilizados pelo facede dados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Closes the connection only on an explicit dispose while _isDisposed is false. The
            // finally block always passes the call on to base.Dispose.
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
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        /// <summary>
        /// Fecha a conexão com o banco.
        /// </summary>
        private void FecharConexao()
        {
            // Closing only happens when a connection exists and is not already closed. Calls from
            // the finally blocks and from Dispose can therefore follow one another without error.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed) _conexao.Close();
            }
        }
    }
}
