/*
 * Stores, deletes and lists the rows of table TFREOUTR_PAIS_ESTR_VLMO_NEG that belong to one
 * document, keyed by the document's sequence number. Each public method builds its SQL text in a
 * StringBuilder and passes it to the inherited Database object. It then attaches named parameters
 * and runs the command. For rows it reads, it maps the columns back onto
 * OutroPaisEstrangeiroValorMobiliarioNegociado entities. Every method ends by calling
 * FecharConexao in a finally block, so that step runs whether the command succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class OutroPaisEstrangeiroValorMobiliarioNegociadoDados : DadosBase
    {
        #region Membros

        /// <summary>
        /// Expected signature; the constructor refuses any other value passed in.
        /// </summary>
        private const string ASSINATURA = "F5E63981-AA78-43b8-BF50-8DE2C509454A";
        private IDbConnection _conexao;
        private bool _isDisposed = false;

        #endregion 

        #region Construtor

        /// <summary>
        /// The base constructor runs with the given signature before the check below. A mismatch
        /// therefore throws only after the base has been built.
        /// </summary>
        public OutroPaisEstrangeiroValorMobiliarioNegociadoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Valida a assinatura
            if (ASSINATURA != assinatura)
            {
                // The string != comparison is ordinal and case-sensitive, so a signature differing
                // only in letter case is also rejected.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Salva dados do outro pais estrangeiro valor mobiliario negociado
        /// </summary> 
        public void Salvar(OutroPaisEstrangeiroValorMobiliarioNegociado outroPaisEstrangeiroValorMobiliarioNegociado)
        {
            // Only the entity itself is checked. A null Documento or CodigoPais inside it fails
            // later with a NullReferenceException, when the parameters are read.
            if (outroPaisEstrangeiroValorMobiliarioNegociado == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sql = new StringBuilder();

                // The column list and the VALUES list are in matching order, so the four
                // parameters line up with NUM_SEQ_DOCM, COD_PAIS, the indicator and the admission
                // date. Reordering one list without the other stores values in the wrong columns.
                sql.Append(" INSERT INTO TFREOUTR_PAIS_ESTR_VLMO_NEG ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_PAIS, ");
                sql.Append(" IND_TAB_OUTR_PAIS_ESTR_ONDE_VLMO_NEG, ");
                sql.Append(" DATA_ADMIS_NEG_PAIS_ESTR ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento, ");
                sql.Append(" @CodigoPais, ");
                sql.Append(" @IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado, ");
                sql.Append(" @DataAdmissaoNegociacaoPaisEstrangeiro ");
                sql.Append(" ) ");

                // The command is created first and the four parameters are then added to it, in
                // the same order used by every method here.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", outroPaisEstrangeiroValorMobiliarioNegociado.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoPais", outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais.CodigoPais);
                Database.AddInParameter("@IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado", outroPaisEstrangeiroValorMobiliarioNegociado.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado);
                Database.AddInParameter("@DataAdmissaoNegociacaoPaisEstrangeiro", outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro);
                Database.ExecuteNonQuery();
            }
            catch
            {
                // Rethrows unchanged, keeping the original stack trace; the finally block still
                // runs.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Exclui dados do outro pais estrangeiro valor mobiliario negociado
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Deletes every row with this document number, not a single country entry. If
                // nothing matches, zero rows are affected and no error is raised.
                sql.Append(" DELETE FROM TFREOUTR_PAIS_ESTR_VLMO_NEG WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Lista dados do outro pais estrangeiro valor mobiliario negociado
        /// </summary> 
        public List<OutroPaisEstrangeiroValorMobiliarioNegociado> Listar(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Each column is aliased to the entity's property name. The reader below looks
                // columns up by these aliases, so renaming one requires changing the matching
                // rd[...] key.
                sql.Append(" SELECT ");
                sql.Append(" COD_PAIS CodigoPais, ");
                sql.Append(" IND_TAB_OUTR_PAIS_ESTR_ONDE_VLMO_NEG IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado, ");
                sql.Append(" DATA_ADMIS_NEG_PAIS_ESTR DataAdmissaoNegociacaoPaisEstrangeiro ");
                sql.Append(" FROM TFREOUTR_PAIS_ESTR_VLMO_NEG ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The using block disposes the reader when the list is returned or when an
                // exception escapes, before the finally block runs.
                using (IDataReader rd = Database.ExecuteReader())
                {
                    List<OutroPaisEstrangeiroValorMobiliarioNegociado> lista = new List<OutroPaisEstrangeiroValorMobiliarioNegociado>();

                    // Returns an empty list, not null, when the document has no rows.
                    while (rd.Read())
                    {
                        OutroPaisEstrangeiroValorMobiliarioNegociado outroPaisEstrangeiroValorMobiliarioNegociado = new OutroPaisEstrangeiroValorMobiliarioNegociado();

                        // NUM_SEQ_DOCM is not selected, so the document number is copied from the
                        // argument. This line and the next rely on the new entity already holding
                        // Documento and CodigoPais instances.
                        outroPaisEstrangeiroValorMobiliarioNegociado.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // RetornarCampo receives both the raw column value and the property's
                        // current value on the freshly built entity.
                        outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais.CodigoPais = RetornarCampo(rd["CodigoPais"], outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais.CodigoPais);
                        outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro = RetornarCampo(rd["DataAdmissaoNegociacaoPaisEstrangeiro"], outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro);
                        outroPaisEstrangeiroValorMobiliarioNegociado.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado = RetornarCampo(rd["IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado"], outroPaisEstrangeiroValorMobiliarioNegociado.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado);
                        lista.Add(outroPaisEstrangeiroValorMobiliarioNegociado);
                    }

                    return lista;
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
        }

        #endregion

        #region Protected Overrides

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // FecharConexao is called only on an explicit dispose, not on a finalizer pass,
                // and only while the flag is false. base.Dispose runs in every case because it
                // sits in the finally block.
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

        #endregion

        #region Private

        /// <summary>
        /// Closes _conexao only when it is set and not already in the Closed state, so repeated
        /// calls do nothing further.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
        }

        #endregion

    }
}
