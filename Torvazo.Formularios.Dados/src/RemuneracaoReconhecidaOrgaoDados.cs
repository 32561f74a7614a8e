/*
 * Stores, updates, deletes and reads per-organ recognized-remuneration rows in
 * HFREHIST_REMU_RECNTO_ORGO. It also keeps a companion table, HFREHIST_REMU_RECNTO_ORGO_EXTS, that
 * carries only a count of remunerated members under the same four-column key: document sequence,
 * fiscal year, remuneration identifier and organ code. Every method follows one sequence on the
 * inherited Database object: create a SQL text command, add named input parameters, execute it,
 * then call FecharConexao in a finally block. Reads map each row through
 * RemuneracaoReconhecidaOrgaoHelper.TraduzirParaEntidade and then run a second query against the
 * companion table to fill QtdMembrosRemunerados. The two-argument Salvar writes the main row
 * before the companion row, the one-argument Salvar and Atualizar touch only the main table, and
 * the delete methods also clear companion rows, one of them only for a single document type.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Comum = Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{

    /// <summary>
    /// Classe de acesso ao banco de dados, com as operacoes de negocio relativas a tabela HFREHIST_REMU_RECNTO_ORGO
    /// </summary>
    public class RemuneracaoReconhecidaOrgaoDados : DadosBase
    {
        /// <summary>
        /// Fixed value that the constructor compares with the signature passed by the caller; any
        /// other string makes construction fail.
        /// </summary>
        private const string ASSINATURA = "6737A4A6-FC80-4214-9061-92731D90EBD4";
        /// <summary>
        /// Flag read by Dispose to decide whether to close the connection; starts false.
        /// </summary>
        private bool _isDisposed = false;
        /// <summary>
        /// Set by the two-argument Salvar from its argument; starts at 0.
        /// </summary>
        private int _codigoTipoDocumento = 0;

        /// <summary>
        /// The base constructor receives the database and signature and runs before the check in
        /// the body, so a rejected signature has already passed through DadosBase when the
        /// exception is thrown.
        /// </summary>
        public RemuneracaoReconhecidaOrgaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // C# string inequality is ordinal and case-sensitive, so a signature that differs only
            // in letter case is rejected as well.
            if (ASSINATURA != assinatura)
            {
                // Thrown before any command is created; it is a plain Exception, so callers cannot
                // catch a narrower type for this case.
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        /// <summary>
        /// Salva os dados do Orgão
        /// </summary>
        /// <param name="entidade"></param>
        /// <returns></returns>
        public int Salvar(Comum.RemuneracaoReconhecidaOrgao entidade)
        {
            // retorno is not reassigned below, so a successful insert returns 0; failures reach
            // the caller as exceptions rather than through this value.
            int retorno = 0;
            try
            {
                // The column list and the VALUES list must stay in the same order and the same
                // count, 21 each: four key columns plus 17 data columns. A new column needs an
                // entry in both lists and a matching AddInParameter call.
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append(" INSERT INTO HFREHIST_REMU_RECNTO_ORGO");
                sql.Append(" (");
                sql.Append("   NUM_SEQ_DOCM");
                sql.Append(" , NUM_EXSO");
                sql.Append(" , NUM_IDT_REMU_RECNTO");
                sql.Append(" , COD_ORGO_ADMI");
                sql.Append(" , QTE_MEMB_ORGO");
                sql.Append(" , VAL_TOT_REMU_ORGO");
                sql.Append(" , VAL_REMU_FIX_SAL");
                sql.Append(" , VAL_REMU_FIX_BNFC");
                sql.Append(" , VAL_REMU_FIX_PART_CMTE");
                sql.Append(" , VAL_REMU_FIX_OUTR");
                sql.Append(" , DESC_REMU_FIX_OUTR");
                sql.Append(" , VAL_REMU_VARI_BONI");
                sql.Append(" , VAL_REMU_VARI_PART_RESU");
                sql.Append(" , VAL_REMU_VARI_PART_REUN");
                sql.Append(" , VAL_REMU_VARI_COMI");
                sql.Append(" , VAL_REMU_VARI_OUTR");
                sql.Append(" , DESC_REMU_VARI_OUTR");
                sql.Append(" , VAL_BNFC_POS_EPGO");
                sql.Append(" , VAL_BNFC_CESSA_CARG");
                sql.Append(" , VAL_REMU_BASD_ACAO");
                sql.Append(" , DESC_REMU_RECNTO_ORGO");
                sql.Append(" )");
                sql.Append(" VALUES");
                sql.Append(" (");
                sql.Append("   @NUM_SEQ_DOCM");
                sql.Append(" , @NUM_EXSO");
                sql.Append(" , @NUM_IDT_REMU_RECNTO");
                sql.Append(" , @COD_ORGO_ADMI");
                sql.Append(" , @QTE_MEMB_ORGO");
                sql.Append(" , @VAL_TOT_REMU_ORGO");
                sql.Append(" , @VAL_REMU_FIX_SAL");
                sql.Append(" , @VAL_REMU_FIX_BNFC");
                sql.Append(" , @VAL_REMU_FIX_PART_CMTE");
                sql.Append(" , @VAL_REMU_FIX_OUTR");
                sql.Append(" , @DESC_REMU_FIX_OUTR");
                sql.Append(" , @VAL_REMU_VARI_BONI");
                sql.Append(" , @VAL_REMU_VARI_PART_RESU");
                sql.Append(" , @VAL_REMU_VARI_PART_REUN");
                sql.Append(" , @VAL_REMU_VARI_COMI");
                sql.Append(" , @VAL_REMU_VARI_OUTR");
                sql.Append(" , @DESC_REMU_VARI_OUTR");
                sql.Append(" , @VAL_BNFC_POS_EPGO");
                sql.Append(" , @VAL_BNFC_CESSA_CARG");
                sql.Append(" , @VAL_REMU_BASD_ACAO");
                sql.Append(" , @DESC_REMU_RECNTO_ORGO");
                sql.Append(" )");

                // The command created here is the one that the AddInParameter and ExecuteNonQuery
                // calls that follow act on, so in every statement this call comes first.
                Database.CreateSqlStringCommand(sql.ToString());
                // Parameter names must match the placeholders in the SQL text above; values are
                // bound as parameters, not spliced into the text.
                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", entidade.NumeroExercicioSocial);
                // NUM_IDT_REMU_RECNTO is filled from the entity's
                // RemuneracaoReconhecidaAdministradores property. The administrator-level Excluir
                // and Listar fill this same column from NumeroIdentificacao of the parent object.
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.RemuneracaoReconhecidaAdministradores);
                Database.AddInParameter("@COD_ORGO_ADMI", entidade.CodigoOrgaoAdministrador);
                Database.AddInParameter("@QTE_MEMB_ORGO", entidade.QuantidadeMembros);
                Database.AddInParameter("@VAL_TOT_REMU_ORGO", entidade.ValorTotalRemuneracao);
                Database.AddInParameter("@VAL_REMU_FIX_SAL", entidade.ValorFixoSalario);
                Database.AddInParameter("@VAL_REMU_FIX_BNFC", entidade.ValorFixoBeneficios);
                Database.AddInParameter("@VAL_REMU_FIX_PART_CMTE", entidade.ValorFixoParticipacoesComites);
                Database.AddInParameter("@VAL_REMU_FIX_OUTR", entidade.ValorFixoOutros);
                Database.AddInParameter("@DESC_REMU_FIX_OUTR", entidade.DescricaoOutrasRemuneracoesFixas);
                Database.AddInParameter("@VAL_REMU_VARI_BONI", entidade.ValorVariavelBonus);
                Database.AddInParameter("@VAL_REMU_VARI_PART_RESU", entidade.ValorVariavelParticipacaoResultados);
                Database.AddInParameter("@VAL_REMU_VARI_PART_REUN", entidade.ValorVariavelParticipacoesReunioes);
                Database.AddInParameter("@VAL_REMU_VARI_COMI", entidade.ValorVariavelComissoes);
                Database.AddInParameter("@VAL_REMU_VARI_OUTR", entidade.ValorVariavelOutros);
                Database.AddInParameter("@DESC_REMU_VARI_OUTR", entidade.DescricaoOutrasRemuneracoesVariaveis);
                Database.AddInParameter("@VAL_BNFC_POS_EPGO", entidade.ValorBeneficiosPosEmprego);
                Database.AddInParameter("@VAL_BNFC_CESSA_CARG", entidade.ValorBeneficiosCessacaoCargo);
                Database.AddInParameter("@VAL_REMU_BASD_ACAO", entidade.ValorBeneficiosBaseadaAcoes);
                // Observacao feeds the DESC_REMU_RECNTO_ORGO column; Atualizar writes it the same
                // way.
                Database.AddInParameter("@DESC_REMU_RECNTO_ORGO", entidade.Observacao);

                // Only the main table is written; QtdMembrosRemunerados is not stored here, only
                // by the two-argument overload.
                Database.ExecuteNonQuery();
            }
            catch (Exception erro)
            {

                throw erro;
            }
            finally
            {

                // Runs after both success and failure, including after the rethrow above.
                FecharConexao();
            }
            return retorno;

        }

        /// <summary>
        /// Deletes every organ row of one administrator remuneration, keyed by document sequence
        /// from FormularioReferencia.Documento, fiscal year from DatasExerciciosSociais, and
        /// NumeroIdentificacao. Organ code is not in the filter, so all organs under that
        /// remuneration go at once. A null navigation property throws before any SQL runs, because
        /// the type check reads it first.
        /// </summary>
        public void Excluir(Comum.RemuneracaoReconhecidaAdministradores entidade)
        {
            try
            {
                // Companion rows are deleted only when the document type code equals the hash code
                // of TipoDocumento.EStatutoAumentoCapital; for any other type this method leaves
                // the companion table untouched.
                if (entidade.FormularioReferencia.Documento.CodigoTipoDocumento == Comum.TipoDocumento.EStatutoAumentoCapital.GetHashCode())
                {
                    System.Text.StringBuilder sqlExtra = new System.Text.StringBuilder();
                    sqlExtra.Append(" DELETE ");
                    sqlExtra.Append(" FROM  HFREHIST_REMU_RECNTO_ORGO_EXTS ");
                    sqlExtra.Append(" WHERE");
                    sqlExtra.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                    sqlExtra.Append(" AND NUM_EXSO = @NUM_EXSO");
                    sqlExtra.Append(" AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                    // Here companion rows go first, before the main rows. Each DELETE is its own
                    // command and no transaction is opened in this method, so if the second fails
                    // the first has already run.
                    Database.CreateSqlStringCommand(sqlExtra.ToString());

                    Database.AddInParameter("@NUM_SEQ_DOCM", entidade.FormularioReferencia.Documento.NumeroSequencialDocumento);
                    Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.NumeroIdentificacao);
                    Database.AddInParameter("@NUM_EXSO", entidade.DatasExerciciosSociais.NumeroExercicioSocial);
                    Database.ExecuteNonQuery();
                }
                // This DELETE runs for every document type and uses the same three-key filter as
                // the companion delete above.
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append(" DELETE ");
                sql.Append(" FROM  HFREHIST_REMU_RECNTO_ORGO ");
                sql.Append(" WHERE");
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append(" AND NUM_EXSO = @NUM_EXSO");
                sql.Append(" AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.NumeroIdentificacao);
                Database.AddInParameter("@NUM_EXSO", entidade.DatasExerciciosSociais.NumeroExercicioSocial);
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
        /// Rotina de exclusão de Órgão informado para uma determinada remuneração de Administração
        /// </summary>
        /// <param name="entidade"></param>
        public void Excluir(Comum.RemuneracaoReconhecidaOrgao entidade)
        {
            // Removes a single organ from one remuneration: both statements filter on all four key
            // columns, so only that organ's main row and its companion row are affected. Unlike
            // the administrator-level overload, the companion delete is not gated on document
            // type, and the main row is deleted before the companion row.
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append(" DELETE ");
                sql.Append(" FROM  HFREHIST_REMU_RECNTO_ORGO ");
                sql.Append(" WHERE");
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append(" AND NUM_EXSO = @NUM_EXSO");
                sql.Append(" AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                sql.Append(" AND COD_ORGO_ADMI = @COD_ORGO_ADMI");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.NumeroSequencialDocumento);
                // As in Salvar, the remuneration identifier comes from the organ entity's
                // RemuneracaoReconhecidaAdministradores property.
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.RemuneracaoReconhecidaAdministradores);
                Database.AddInParameter("@NUM_EXSO", entidade.NumeroExercicioSocial);
                Database.AddInParameter("@COD_ORGO_ADMI", entidade.CodigoOrgaoAdministrador);

                // A key that matches no main row simply deletes nothing; execution continues to
                // the companion delete either way.
                Database.ExecuteNonQuery();

                System.Text.StringBuilder sqlExt = new System.Text.StringBuilder();
                sqlExt.Append(" DELETE ");
                sqlExt.Append(" FROM  HFREHIST_REMU_RECNTO_ORGO_EXTS ");
                sqlExt.Append(" WHERE");
                sqlExt.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sqlExt.Append(" AND NUM_EXSO = @NUM_EXSO");
                sqlExt.Append(" AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                sqlExt.Append(" AND COD_ORGO_ADMI = @COD_ORGO_ADMI");
                // A new command replaces the first one on Database, so its four parameters are
                // added again rather than reused.
                Database.CreateSqlStringCommand(sqlExt.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.RemuneracaoReconhecidaAdministradores);
                Database.AddInParameter("@NUM_EXSO", entidade.NumeroExercicioSocial);
                Database.AddInParameter("@COD_ORGO_ADMI", entidade.CodigoOrgaoAdministrador);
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
        /// Exclusão das remunerações de órgão para o documento informado
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Clears a whole document: every main row and every companion row with this sequence
            // number, whatever the fiscal year, remuneration or organ.
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append(" DELETE ");
                sql.Append("   FROM HFREHIST_REMU_RECNTO_ORGO ");
                sql.Append(" WHERE  ");
                sql.Append("   NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                Database.ExecuteNonQuery();

                // A fresh builder is needed here; appending to the old one would put the second
                // DELETE after the first in the same text.
                sql = new System.Text.StringBuilder();
                sql.Append(" DELETE ");
                sql.Append("   FROM HFREHIST_REMU_RECNTO_ORGO_EXTS ");
                sql.Append("  WHERE ");
                sql.Append("   NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                // No transaction is opened here either, so a failure in this delete leaves the
                // main rows already removed.
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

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
        /// Atualiza uma remuneração de Órgão já existente
        /// </summary>
        /// <param name="entidade"></param>
        public void Atualizar(Comum.RemuneracaoReconhecidaOrgao entidade)
        {
            // Rewrites all 17 non-key columns of one main row located by the four key columns. The
            // keys themselves cannot be changed through this method, and a key that matches no row
            // updates nothing without raising an error.
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append(" UPDATE HFREHIST_REMU_RECNTO_ORGO");
                sql.Append(" SET");
                sql.Append("   QTE_MEMB_ORGO = @QTE_MEMB_ORGO");
                sql.Append(" , VAL_TOT_REMU_ORGO = @VAL_TOT_REMU_ORGO");
                sql.Append(" , VAL_REMU_FIX_SAL = @VAL_REMU_FIX_SAL");
                sql.Append(" , VAL_REMU_FIX_BNFC = @VAL_REMU_FIX_BNFC");
                sql.Append(" , VAL_REMU_FIX_PART_CMTE = @VAL_REMU_FIX_PART_CMTE");
                sql.Append(" , VAL_REMU_FIX_OUTR = @VAL_REMU_FIX_OUTR");
                sql.Append(" , DESC_REMU_FIX_OUTR = @DESC_REMU_FIX_OUTR");
                sql.Append(" , VAL_REMU_VARI_BONI = @VAL_REMU_VARI_BONI");
                sql.Append(" , VAL_REMU_VARI_PART_RESU = @VAL_REMU_VARI_PART_RESU");
                sql.Append(" , VAL_REMU_VARI_PART_REUN = @VAL_REMU_VARI_PART_REUN");
                sql.Append(" , VAL_REMU_VARI_COMI = @VAL_REMU_VARI_COMI");
                sql.Append(" , VAL_REMU_VARI_OUTR = @VAL_REMU_VARI_OUTR");
                sql.Append(" , DESC_REMU_VARI_OUTR = @DESC_REMU_VARI_OUTR");
                sql.Append(" , VAL_BNFC_POS_EPGO = @VAL_BNFC_POS_EPGO");
                sql.Append(" , VAL_BNFC_CESSA_CARG = @VAL_BNFC_CESSA_CARG");
                sql.Append(" , VAL_REMU_BASD_ACAO = @VAL_REMU_BASD_ACAO");
                sql.Append(" , DESC_REMU_RECNTO_ORGO = @DESC_REMU_RECNTO_ORGO");
                sql.Append(" WHERE");
                sql.Append(" 	    NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append(" 	AND NUM_EXSO = @NUM_EXSO");
                sql.Append(" 	AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                sql.Append("  AND COD_ORGO_ADMI = @COD_ORGO_ADMI");
                Database.CreateSqlStringCommand(sql.ToString());

                // Every SET value is taken from the entity as it stands, so a property the caller
                // left unset overwrites the stored column with the entity's current value.
                Database.AddInParameter("@QTE_MEMB_ORGO", entidade.QuantidadeMembros);
                Database.AddInParameter("@VAL_TOT_REMU_ORGO", entidade.ValorTotalRemuneracao);
                Database.AddInParameter("@VAL_REMU_FIX_SAL", entidade.ValorFixoSalario);
                Database.AddInParameter("@VAL_REMU_FIX_BNFC", entidade.ValorFixoBeneficios);
                Database.AddInParameter("@VAL_REMU_FIX_PART_CMTE", entidade.ValorFixoParticipacoesComites);
                Database.AddInParameter("@VAL_REMU_FIX_OUTR", entidade.ValorFixoOutros);
                Database.AddInParameter("@DESC_REMU_FIX_OUTR", entidade.DescricaoOutrasRemuneracoesFixas);
                Database.AddInParameter("@VAL_REMU_VARI_BONI", entidade.ValorVariavelBonus);
                Database.AddInParameter("@VAL_REMU_VARI_PART_RESU", entidade.ValorVariavelParticipacaoResultados);
                Database.AddInParameter("@VAL_REMU_VARI_PART_REUN", entidade.ValorVariavelParticipacoesReunioes);
                Database.AddInParameter("@VAL_REMU_VARI_COMI", entidade.ValorVariavelComissoes);
                Database.AddInParameter("@VAL_REMU_VARI_OUTR", entidade.ValorVariavelOutros);
                Database.AddInParameter("@DESC_REMU_VARI_OUTR", entidade.DescricaoOutrasRemuneracoesVariaveis);
                Database.AddInParameter("@VAL_BNFC_POS_EPGO", entidade.ValorBeneficiosPosEmprego);
                Database.AddInParameter("@VAL_BNFC_CESSA_CARG", entidade.ValorBeneficiosCessacaoCargo);
                Database.AddInParameter("@VAL_REMU_BASD_ACAO", entidade.ValorBeneficiosBaseadaAcoes);
                Database.AddInParameter("@DESC_REMU_RECNTO_ORGO", entidade.Observacao);
                // The four key parameters bind the WHERE clause; they identify the row and are not
                // themselves written.
                Database.AddInParameter("@NUM_SEQ_DOCM", entidade.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", entidade.NumeroExercicioSocial);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidade.RemuneracaoReconhecidaAdministradores);
                Database.AddInParameter("@COD_ORGO_ADMI", entidade.CodigoOrgaoAdministrador);

                // Only the main table changes; the companion table's QTE_MEMB_REMU_ORGO keeps its
                // previous value.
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
        /// Pesquisa das remunerações de órgão para o documento informado
        /// </summary>
        /// <param name="numSeqDocm"></param>
        /// <returns></returns>
        public List<Comum.RemuneracaoReconhecidaOrgao> Listar(long numSeqDocm)
        {
            // The list starts empty and is returned as is when no row matches, so callers get an
            // empty list, not null.
            List<Comum.RemuneracaoReconhecidaOrgao> retorno = new List<Comum.RemuneracaoReconhecidaOrgao>();
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("  SELECT");
                sql.Append("   NUM_SEQ_DOCM");
                sql.Append(" , NUM_EXSO");
                sql.Append(" , NUM_IDT_REMU_RECNTO");
                sql.Append(" , COD_ORGO_ADMI");
                sql.Append(" , QTE_MEMB_ORGO");
                sql.Append(" , VAL_TOT_REMU_ORGO");
                sql.Append(" , VAL_REMU_FIX_SAL");
                sql.Append(" , VAL_REMU_FIX_BNFC");
                sql.Append(" , VAL_REMU_FIX_PART_CMTE");
                sql.Append(" , VAL_REMU_FIX_OUTR");
                sql.Append(" , DESC_REMU_FIX_OUTR");
                sql.Append(" , VAL_REMU_VARI_BONI");
                sql.Append(" , VAL_REMU_VARI_PART_RESU");
                sql.Append(" , VAL_REMU_VARI_PART_REUN");
                sql.Append(" , VAL_REMU_VARI_COMI");
                sql.Append(" , VAL_REMU_VARI_OUTR");
                sql.Append(" , DESC_REMU_VARI_OUTR");
                sql.Append(" , VAL_BNFC_POS_EPGO");
                sql.Append(" , VAL_BNFC_CESSA_CARG");
                sql.Append(" , VAL_REMU_BASD_ACAO");
                sql.Append(" , DESC_REMU_RECNTO_ORGO");
                sql.Append("  FROM HFREHIST_REMU_RECNTO_ORGO");
                sql.Append("  WHERE ");
                // Filters only on document sequence, so rows for every fiscal year, remuneration
                // and organ of the document come back.
                sql.Append("      NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numSeqDocm);

                // The reader is disposed when the using block ends, before FecharConexao runs in
                // the finally.
                using (System.Data.IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Unlike the overload below, this one fills QtdMembrosRemunerados for
                        // every document type.
                        Comum.RemuneracaoReconhecidaOrgao entidade = Torvazo.Formularios.Dados.Helper.RemuneracaoReconhecidaOrgaoHelper.TraduzirParaEntidade(reader);
                        // One extra query runs per organ row, keyed by that row's own four values;
                        // for example, three organ rows cause three companion lookups. With no
                        // companion row the count is 0.
                        entidade.QtdMembrosRemunerados = this.SelecionarQtdeMembrosRemunerados(numSeqDocm, entidade.NumeroExercicioSocial
                            , entidade.RemuneracaoReconhecidaAdministradores, entidade.CodigoOrgaoAdministrador);
                        retorno.Add(entidade);
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                // Runs after the using block has already closed the reader.
                FecharConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Lists the organs of one administrator remuneration, filtering on document sequence,
        /// fiscal year and NumeroIdentificacao read from the parent object; organ code is left
        /// open, so every organ under that remuneration is returned.
        /// </summary>
        public List<Comum.RemuneracaoReconhecidaOrgao> Listar(Comum.RemuneracaoReconhecidaAdministradores remuneracaoReconhecidaAdministradores)
        {
            List<Comum.RemuneracaoReconhecidaOrgao> retorno = new List<Comum.RemuneracaoReconhecidaOrgao>();
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("  SELECT");
                sql.Append("   NUM_SEQ_DOCM");
                sql.Append(" , NUM_EXSO");
                sql.Append(" , NUM_IDT_REMU_RECNTO");
                sql.Append(" , COD_ORGO_ADMI");
                sql.Append(" , QTE_MEMB_ORGO");
                sql.Append(" , VAL_TOT_REMU_ORGO");
                sql.Append(" , VAL_REMU_FIX_SAL");
                sql.Append(" , VAL_REMU_FIX_BNFC");
                sql.Append(" , VAL_REMU_FIX_PART_CMTE");
                sql.Append(" , VAL_REMU_FIX_OUTR");
                sql.Append(" , DESC_REMU_FIX_OUTR");
                sql.Append(" , VAL_REMU_VARI_BONI");
                sql.Append(" , VAL_REMU_VARI_PART_RESU");
                sql.Append(" , VAL_REMU_VARI_PART_REUN");
                sql.Append(" , VAL_REMU_VARI_COMI");
                sql.Append(" , VAL_REMU_VARI_OUTR");
                sql.Append(" , DESC_REMU_VARI_OUTR");
                sql.Append(" , VAL_BNFC_POS_EPGO");
                sql.Append(" , VAL_BNFC_CESSA_CARG");
                sql.Append(" , VAL_REMU_BASD_ACAO");
                sql.Append(" , DESC_REMU_RECNTO_ORGO");
                sql.Append("  FROM HFREHIST_REMU_RECNTO_ORGO");
                sql.Append("  WHERE ");
                sql.Append("          NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append("      AND NUM_EXSO = @NUM_EXSO");
                sql.Append("      AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                Database.CreateSqlStringCommand(sql.ToString());
                // Each navigation path on the parent must be non-null, or a NullReferenceException
                // is thrown before the query runs.
                Database.AddInParameter("@NUM_SEQ_DOCM", remuneracaoReconhecidaAdministradores.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", remuneracaoReconhecidaAdministradores.NumeroIdentificacao);

                using (System.Data.IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Comum.RemuneracaoReconhecidaOrgao entidade = Torvazo.Formularios.Dados.Helper.RemuneracaoReconhecidaOrgaoHelper.TraduzirParaEntidade(reader);
                        // The companion count is fetched only for the EStatutoAumentoCapital type,
                        // the same type for which the administrator-level Excluir clears companion
                        // rows. For any other type, QtdMembrosRemunerados keeps whatever
                        // TraduzirParaEntidade assigned.
                        if (remuneracaoReconhecidaAdministradores.FormularioReferencia.Documento.CodigoTipoDocumento == Comum.TipoDocumento.EStatutoAumentoCapital.GetHashCode())
                        {
                            // The lookup keys come from the parent object, except the organ code,
                            // which comes from the row just read.
                            entidade.QtdMembrosRemunerados = this.SelecionarQtdeMembrosRemunerados(
                                remuneracaoReconhecidaAdministradores.FormularioReferencia.Documento.NumeroSequencialDocumento,
                                remuneracaoReconhecidaAdministradores.DatasExerciciosSociais.NumeroExercicioSocial,
                                remuneracaoReconhecidaAdministradores.NumeroIdentificacao, entidade.CodigoOrgaoAdministrador);
                        }
                        retorno.Add(entidade);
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
            return retorno;
        }
        /// <summary>
        /// Fetches one organ row by its full four-column key and returns null when no row matches,
        /// so callers must handle a null result.
        /// </summary>
        public Comum.RemuneracaoReconhecidaOrgao Selecionar(long numSeqDocm, int numExSo, int numIdtRemuRecnto, int codOrgoAdmi)
        {
            Comum.RemuneracaoReconhecidaOrgao entidade = null;
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append("  SELECT");
                sql.Append("   NUM_SEQ_DOCM");
                sql.Append(" , NUM_EXSO");
                sql.Append(" , NUM_IDT_REMU_RECNTO");
                sql.Append(" , COD_ORGO_ADMI");
                sql.Append(" , QTE_MEMB_ORGO");
                sql.Append(" , VAL_TOT_REMU_ORGO");
                sql.Append(" , VAL_REMU_FIX_SAL");
                sql.Append(" , VAL_REMU_FIX_BNFC");
                sql.Append(" , VAL_REMU_FIX_PART_CMTE");
                sql.Append(" , VAL_REMU_FIX_OUTR");
                sql.Append(" , DESC_REMU_FIX_OUTR");
                sql.Append(" , VAL_REMU_VARI_BONI");
                sql.Append(" , VAL_REMU_VARI_PART_RESU");
                sql.Append(" , VAL_REMU_VARI_PART_REUN");
                sql.Append(" , VAL_REMU_VARI_COMI");
                sql.Append(" , VAL_REMU_VARI_OUTR");
                sql.Append(" , DESC_REMU_VARI_OUTR");
                sql.Append(" , VAL_BNFC_POS_EPGO");
                sql.Append(" , VAL_BNFC_CESSA_CARG");
                sql.Append(" , VAL_REMU_BASD_ACAO");
                sql.Append(" , DESC_REMU_RECNTO_ORGO");
                sql.Append("  FROM HFREHIST_REMU_RECNTO_ORGO");
                sql.Append("  WHERE ");
                sql.Append("      NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append("  AND NUM_EXSO = @NUM_EXSO");
                sql.Append("  AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                sql.Append("  AND COD_ORGO_ADMI = @COD_ORGO_ADMI");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numSeqDocm);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", numIdtRemuRecnto);
                Database.AddInParameter("@NUM_EXSO", numExSo);
                Database.AddInParameter("@COD_ORGO_ADMI", codOrgoAdmi);

                using (System.Data.IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read; any further matches are ignored.
                    if (reader.Read())
                    {
                        entidade = new Comum.RemuneracaoReconhecidaOrgao();
                        entidade = Torvazo.Formularios.Dados.Helper.RemuneracaoReconhecidaOrgaoHelper.TraduzirParaEntidade(reader);
                        // Here the companion count is filled for every document type, using the
                        // keys from the row itself.
                        entidade.QtdMembrosRemunerados = this.SelecionarQtdeMembrosRemunerados(entidade.NumeroSequencialDocumento, entidade.NumeroExercicioSocial
                            , entidade.RemuneracaoReconhecidaAdministradores, entidade.CodigoOrgaoAdministrador);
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
            // Null when the reader returned no row.
            return entidade;
        }

        /// <summary>
        /// Salva os dados do Orgão
        /// </summary>
        /// <param name="entidadeOrgao"></param>
        /// <param name="codigoTipoDocumento"></param>
        public void Salvar(Comum.RemuneracaoReconhecidaOrgao entidadeOrgao, int codigoTipoDocumento)
        {
            // The type code is stored first; then the one-argument Salvar inserts the main row.
            // That call sits outside this try, so if it throws the companion insert below never
            // happens.
            this._codigoTipoDocumento = codigoTipoDocumento;
            // That call runs its own FecharConexao in its finally before the companion insert here
            // begins.
            Salvar(entidadeOrgao);
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                // The companion row repeats the main row's four key values and adds
                // QtdMembrosRemunerados; the insert runs whatever type code was passed in, since
                // the argument is not checked here.
                sql.Append(" INSERT INTO HFREHIST_REMU_RECNTO_ORGO_EXTS");
                sql.Append(" (");
                sql.Append("   NUM_SEQ_DOCM");
                sql.Append(" , NUM_EXSO");
                sql.Append(" , NUM_IDT_REMU_RECNTO");
                sql.Append(" , COD_ORGO_ADMI");
                sql.Append(" , QTE_MEMB_REMU_ORGO");
                sql.Append(" )");
                sql.Append(" VALUES");
                sql.Append(" (");
                sql.Append("   @NUM_SEQ_DOCM");
                sql.Append(" , @NUM_EXSO");
                sql.Append(" , @NUM_IDT_REMU_RECNTO");
                sql.Append(" , @COD_ORGO_ADMI");
                sql.Append(" , @QTE_MEMB_REMU_ORGO");
                sql.Append(" )");
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", entidadeOrgao.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_EXSO", entidadeOrgao.NumeroExercicioSocial);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", entidadeOrgao.RemuneracaoReconhecidaAdministradores);
                Database.AddInParameter("@COD_ORGO_ADMI", entidadeOrgao.CodigoOrgaoAdministrador);
                Database.AddInParameter("@QTE_MEMB_REMU_ORGO", entidadeOrgao.QtdMembrosRemunerados);
                // If this insert fails, the main row inserted above stays, because nothing here
                // removes it or wraps both inserts in a transaction.
                Database.ExecuteNonQuery();
            }
            catch (Exception erro)
            {

                throw erro;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Reads the remunerated-member count for one organ from the companion table by the four
        /// keys, returning 0 when there is nothing to read.
        /// </summary>
        public decimal SelecionarQtdeMembrosRemunerados(long numSeqDocm,
            int numExercicioSocial,
            long numIdentidicacao,
            long codigoAdministrador)
        {
            // new decimal() is 0m; this is the value returned when no row exists or the column
            // holds no value.
            decimal valor = new decimal();
            try
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" QTE_MEMB_REMU_ORGO ");
                sql.Append(" FROM HFREHIST_REMU_RECNTO_ORGO_EXTS ");
                sql.Append("  WHERE ");
                sql.Append("      NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
                sql.Append("  AND NUM_EXSO = @NUM_EXSO");
                sql.Append("  AND NUM_IDT_REMU_RECNTO = @NUM_IDT_REMU_RECNTO");
                sql.Append("  AND COD_ORGO_ADMI = @COD_ORGO_ADMI");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numSeqDocm);
                Database.AddInParameter("@NUM_EXSO", numExercicioSocial);
                Database.AddInParameter("@NUM_IDT_REMU_RECNTO", numIdentidicacao);
                Database.AddInParameter("@COD_ORGO_ADMI", codigoAdministrador);

                using (System.Data.IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first matching row counts.
                    if (reader.Read())
                    {
                        // A database NULL arrives as DBNull.Value, not as a C# null, so it passes
                        // this check; the string test below is what catches it.
                        if (reader["QTE_MEMB_REMU_ORGO"] != null)
                        {
                            // DBNull.Value.ToString() yields an empty string, so a NULL column
                            // leaves valor at 0; a stored 5 gives "5", passes, and
                            // Convert.ToDecimal returns 5m.
                            if (!string.IsNullOrEmpty(reader["QTE_MEMB_REMU_ORGO"].ToString()))
                            {
                                valor = Convert.ToDecimal(reader["QTE_MEMB_REMU_ORGO"]);
                            }
                        }
                    }
                }
            }
            catch (Exception erro)
            {

                throw erro;
            }
            finally
            {
                FecharConexao();
            }
            return valor;
        }


        /// <summary>
        /// Closes the connection only on explicit disposal (disposing true) and when _isDisposed is
        /// false. base.Dispose runs in the finally, so the base class still disposes even if
        /// closing throws; the exception then propagates.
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
        /// Connection that FecharConexao inspects; null means there is nothing to close.
        /// </summary>
        private System.Data.IDbConnection _conexao;

        /// <summary>
        /// Closes the held connection when one exists and is not already closed. A null or already
        /// closed connection makes this a no-op, so calling it from every finally block, and again
        /// from Dispose, does no harm.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (_conexao.State != System.Data.ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
    }
}
