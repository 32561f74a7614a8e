/*
 * Persists per-organ remuneration rows of a form document. Salvar looks a row up by document
 * number, administrative organ code and fiscal-year number, then inserts or updates it. Excluir,
 * Listar and BuscarQuantidadeRegistros work on every row of one document. Each operation takes its
 * SQL text from a property getter, registers it on the shared Database object with
 * CreateSqlStringCommand, adds named parameters and executes, so the command has to be created
 * before its parameters are added. The _codigoTipoDocumento field, set only by the two-argument
 * Salvar, decides whether insert and update carry the extra member-count column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    public class RemuneracaoOrgaosDados : DadosBase
    {
        /// <summary>
        /// The constructor compares this constant with its assinatura argument by exact string
        /// equality and throws on any difference.
        /// </summary>
        private const string ASSINATURA = "098411BC-AB73-4104-95C2-073872943F8A";
        private IDbConnection _conexao = null;
        /// <summary>
        /// Document-type code read by Inserir, Atualizar, QueryIncluir and QueryAtualizar. It
        /// starts at 0 and keeps the value from the last two-argument Salvar call, so a later
        /// one-argument Salvar reuses that earlier code.
        /// </summary>
        private int _codigoTipoDocumento = 0;

        /// <summary>
        /// The base constructor runs before the check below, so DadosBase has already received
        /// database and assinatura when a mismatch throws.
        /// </summary>
        public RemuneracaoOrgaosDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        #region Métodos

        /// <summary>
        /// Selecionar matches on document number, organ code and fiscal-year number. A null result
        /// means no row has that triple, so Inserir runs; any match leads to Atualizar, which uses
        /// the same triple in its WHERE. The lookup and the write are separate commands.
        /// </summary>
        public void Salvar(RemuneracaoOrgaoDiretoria rem)
        {
            if (Selecionar(rem) == null)
                Inserir(rem);
            else
                Atualizar(rem);
        }

        /// <summary>
        /// ExecuteScalar is used here only to run the INSERT; its return value is discarded.
        /// </summary>
        private void Inserir(RemuneracaoOrgaoDiretoria rem)
        {
            try
            {
                Database.CreateSqlStringCommand(QueryIncluir);

                Database.AddInParameter("@NumeroSequencialDocumento", rem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoOrgaoAdministracao", rem.CodigoOrgaoAdministrador);
                Database.AddInParameter("@NumeroExercicioSocial", rem.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@ValorMaiorRemuneracao", rem.ValorMaiorRemuneracao);
                Database.AddInParameter("@QuantidadeMembroOrgao", rem.QuantidadeMembros);
                Database.AddInParameter("@ValorMenorRemuneracao", rem.ValorMenorRemuneracao);
                Database.AddInParameter("@ValorMediaRemuneracao", rem.ValorMedioRemuneracao);
                Database.AddInParameter("@DescricaoRemuneracaoOrgao", rem.Observacao);
                // This test must agree with the one in QueryIncluir. With DMP both add
                // QTE_MEMB_REMU_ORGO and @QtdMembrosRemunerados, giving nine columns, nine
                // placeholders and nine parameters; with any other code all three stay at eight.
                if (_codigoTipoDocumento == (int)TipoDocumento.DMP)
                {
                    Database.AddInParameter("@QtdMembrosRemunerados", rem.QtdMembrosRemunerados);
                }
                Database.ExecuteScalar();
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                // Runs on success and on failure. The catch above only rethrows, so the exception
                // reaches the caller after this cleanup.
                FecharConexao();
            }
        }

        /// <summary>
        /// Only the document number is bound, so every row of that document is deleted, whatever
        /// organ code or fiscal year rem carries.
        /// </summary>
        public void Excluir(RemuneracaoOrgaoDiretoria rem)
        {
            try
            {
                Database.CreateSqlStringCommand(QueryExcluir);

                Database.AddInParameter("@NumeroSequencialDocumento", rem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.ExecuteScalar();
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

        private void Atualizar(RemuneracaoOrgaoDiretoria rem)
        {
            if (rem == null)
                throw new Exception("Parâmetro é nulo.");

            try
            {
                // NUM_EXSO is both set from and filtered by @NumeroExercicioSocial. It is
                // therefore rewritten with the value it already has, and a row's fiscal year
                // cannot be moved through this method.
                Database.CreateSqlStringCommand(QueryAtualizar);

                Database.AddInParameter("@NumeroSequencialDocumento", rem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoOrgaoAdministracao", rem.CodigoOrgaoAdministrador);
                Database.AddInParameter("@NumeroExercicioSocial", rem.DatasExerciciosSociais.NumeroExercicioSocial);
                Database.AddInParameter("@ValorMaiorRemuneracao", rem.ValorMaiorRemuneracao);
                Database.AddInParameter("@QuantidadeMembroOrgao", rem.QuantidadeMembros);
                Database.AddInParameter("@ValorMenorRemuneracao", rem.ValorMenorRemuneracao);
                Database.AddInParameter("@ValorMediaRemuneracao", rem.ValorMedioRemuneracao);
                Database.AddInParameter("@DescricaoRemuneracaoOrgao", rem.Observacao);
                // Must stay in step with the matching test in QueryAtualizar, so that the SET
                // clause and the parameter list gain or lack @QtdMembrosRemunerados together.
                if (_codigoTipoDocumento == (int)TipoDocumento.DMP)
                {
                    Database.AddInParameter("@QtdMembrosRemunerados", rem.QtdMembrosRemunerados);
                }
                Database.ExecuteScalar();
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
        /// Returns null when no row matches the document, organ and fiscal-year triple; otherwise
        /// returns a new entity built from the first row read. Only those three key values are
        /// taken from rem.
        /// </summary>
        public RemuneracaoOrgaoDiretoria Selecionar(RemuneracaoOrgaoDiretoria rem)
        {
            RemuneracaoOrgaoDiretoria remRetornar = null;

            try
            {
                Database.CreateSqlStringCommand(QuerySelecionar);

                Database.AddInParameter("@NumeroSequencialDocumento", rem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoOrgaoAdministracao", rem.CodigoOrgaoAdministrador);
                Database.AddInParameter("@NumeroExercicioSocial", rem.DatasExerciciosSociais.NumeroExercicioSocial);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    if (dataReader.Read())
                    {
                        remRetornar = new RemuneracaoOrgaoDiretoria();
                        // Each column goes through RetornarCampo with the matching property of the
                        // freshly built entity as the second argument, and the result is stored
                        // back into that property.
                        remRetornar.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], remRetornar.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        remRetornar.CodigoOrgaoAdministrador = RetornarCampo(dataReader["CodigoOrgaoAdministracao"], remRetornar.CodigoOrgaoAdministrador);
                        remRetornar.DatasExerciciosSociais.NumeroExercicioSocial = RetornarCampo(dataReader["NumeroExercicioSocial"], remRetornar.DatasExerciciosSociais.NumeroExercicioSocial);
                        remRetornar.ValorMaiorRemuneracao = RetornarCampo(dataReader["ValorMaiorRemuneracao"], remRetornar.ValorMaiorRemuneracao);
                        remRetornar.QuantidadeMembros = RetornarCampo(dataReader["QuantidadeMembroOrgao"], remRetornar.QuantidadeMembros);
                        remRetornar.ValorMenorRemuneracao = RetornarCampo(dataReader["ValorMenorRemuneracao"], remRetornar.ValorMenorRemuneracao);
                        remRetornar.ValorMedioRemuneracao = RetornarCampo(dataReader["ValorMediaRemuneracao"], remRetornar.ValorMedioRemuneracao);
                        // The description column is written to Observacao here,
                        // as in Listar.
                        remRetornar.Observacao = RetornarCampo(dataReader["DescricaoRemuneracaoOrgao"], remRetornar.Observacao);
                        // Read for every document type, because QuerySelecionar always selects
                        // QTE_MEMB_REMU_ORGO, even though only DMP writes set that column.
                        remRetornar.QtdMembrosRemunerados = RetornarCampo(dataReader["QtdMembrosRemunerados"], remRetornar.QtdMembrosRemunerados);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return remRetornar;
        }

        /// <summary>
        /// Returns an empty list, not null, when the document has no rows. rem supplies only the
        /// document number.
        /// </summary>
        public IList<RemuneracaoOrgaoDiretoria> Listar(RemuneracaoOrgaoDiretoria rem)
        {
            IList<RemuneracaoOrgaoDiretoria> listaRetorno = new List<RemuneracaoOrgaoDiretoria>();

            try
            {
                Database.CreateSqlStringCommand(QuerySelecionarTodas);
                Database.AddInParameter("@NumeroSequencialDocumento", rem.FormularioReferencia.Documento.NumeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // One new entity per row, filled the same way as in Selecionar and
                        // appended in the order set by QuerySelecionarTodas.
                        RemuneracaoOrgaoDiretoria remRetornar = new RemuneracaoOrgaoDiretoria();
                        remRetornar.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], remRetornar.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        remRetornar.CodigoOrgaoAdministrador = RetornarCampo(dataReader["CodigoOrgaoAdministracao"], remRetornar.CodigoOrgaoAdministrador);
                        remRetornar.DatasExerciciosSociais.NumeroExercicioSocial = RetornarCampo(dataReader["NumeroExercicioSocial"], remRetornar.DatasExerciciosSociais.NumeroExercicioSocial);
                        remRetornar.ValorMaiorRemuneracao = RetornarCampo(dataReader["ValorMaiorRemuneracao"], remRetornar.ValorMaiorRemuneracao);
                        remRetornar.QuantidadeMembros = RetornarCampo(dataReader["QuantidadeMembroOrgao"], remRetornar.QuantidadeMembros);
                        remRetornar.ValorMenorRemuneracao = RetornarCampo(dataReader["ValorMenorRemuneracao"], remRetornar.ValorMenorRemuneracao);
                        remRetornar.ValorMedioRemuneracao = RetornarCampo(dataReader["ValorMediaRemuneracao"], remRetornar.ValorMedioRemuneracao);
                        remRetornar.Observacao = RetornarCampo(dataReader["DescricaoRemuneracaoOrgao"], remRetornar.Observacao);
                        remRetornar.QtdMembrosRemunerados = RetornarCampo(dataReader["QtdMembrosRemunerados"], remRetornar.QtdMembrosRemunerados);
                        listaRetorno.Add(remRetornar);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return listaRetorno;
        }

        /// <summary>
        /// Counts the document's rows with COUNT(*) and converts the scalar through its string
        /// form. For example, 3 rows give "3", which parses to 3. On any error the exception is
        /// rethrown, so the initial -1 is not returned from a failed query.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            Int64 retorno = -1;

            try
            {
                StringBuilder strQuery = new StringBuilder();
                strQuery.Append(" SELECT COUNT(*) ");
                strQuery.Append(" FROM HFREHIST_REMU_ORGO ");
                strQuery.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(strQuery.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                retorno = Int64.Parse(Database.ExecuteScalar().ToString());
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

        #endregion

        #region Querys

        private string QueryExcluir
        {
            get
            {
                StringBuilder sqlExcluir = new StringBuilder();
                sqlExcluir.AppendLine(@" DELETE FROM HFREHIST_REMU_ORGO");
                sqlExcluir.AppendLine(@" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                return sqlExcluir.ToString();
            }
        }

        /// <summary>
        /// Rebuilt on every read, so it reflects _codigoTipoDocumento at the moment Inserir creates
        /// the command.
        /// </summary>
        private string QueryIncluir
        {
            get
            {
                StringBuilder sqlIncluir = new StringBuilder();
                sqlIncluir.AppendLine(@" INSERT INTO HFREHIST_REMU_ORGO");
                sqlIncluir.AppendLine(@" (NUM_SEQ_DOCM");
                sqlIncluir.AppendLine(@", NUM_EXSO");
                sqlIncluir.AppendLine(@", COD_ORGO_ADMI");
                sqlIncluir.AppendLine(@", QTE_MEMB_ORGO");
                sqlIncluir.AppendLine(@", VAL_MAIO_REMU");
                sqlIncluir.AppendLine(@", VAL_MNOR_REMU");
                sqlIncluir.AppendLine(@", VAL_MED_REMU");                
                sqlIncluir.AppendLine(@", DESC_REMU_ORGO"); 
                if (_codigoTipoDocumento == (int)TipoDocumento.DMP)
                {
                    sqlIncluir.AppendLine(@", QTE_MEMB_REMU_ORGO");
                }
                sqlIncluir.AppendLine(@")");
                sqlIncluir.AppendLine(@" VALUES");
                if (_codigoTipoDocumento == (int)TipoDocumento.DMP)
                {
                    // The placeholders follow the column list above in the same order: document,
                    // fiscal year, organ, member count, highest, lowest, average, description and,
                    // for DMP only, paid members.
                    sqlIncluir.AppendLine(@" (@NumeroSequencialDocumento, @NumeroExercicioSocial, @CodigoOrgaoAdministracao, @QuantidadeMembroOrgao, @ValorMaiorRemuneracao, @ValorMenorRemuneracao, @ValorMediaRemuneracao, @DescricaoRemuneracaoOrgao, @QtdMembrosRemunerados);");
                }
                else
                {
                    sqlIncluir.AppendLine(@" (@NumeroSequencialDocumento, @NumeroExercicioSocial, @CodigoOrgaoAdministracao, @QuantidadeMembroOrgao, @ValorMaiorRemuneracao, @ValorMenorRemuneracao, @ValorMediaRemuneracao, @DescricaoRemuneracaoOrgao);");
                }

                return sqlIncluir.ToString();
            }
        }

        /// <summary>
        /// Each column alias equals the name Selecionar reads from the data reader, so renaming
        /// either side breaks the read.
        /// </summary>
        private string QuerySelecionar
        {
            get
            {
                StringBuilder sqlCarregar = new StringBuilder();
                sqlCarregar.AppendLine(@" SELECT NUM_SEQ_DOCM NumeroSequencialDocumento");
                sqlCarregar.AppendLine(@" ,      NUM_EXSO NumeroExercicioSocial");
                sqlCarregar.AppendLine(@" ,      COD_ORGO_ADMI CodigoOrgaoAdministracao");
                sqlCarregar.AppendLine(@",       QTE_MEMB_ORGO QuantidadeMembroOrgao");
                sqlCarregar.AppendLine(@" ,      VAL_MAIO_REMU ValorMaiorRemuneracao");
                sqlCarregar.AppendLine(@" ,      VAL_MNOR_REMU ValorMenorRemuneracao");
                sqlCarregar.AppendLine(@" ,      VAL_MED_REMU ValorMediaRemuneracao");
                sqlCarregar.AppendLine(@" ,      DESC_REMU_ORGO DescricaoRemuneracaoOrgao");
                sqlCarregar.AppendLine(@" ,      QTE_MEMB_REMU_ORGO QtdMembrosRemunerados");
                sqlCarregar.AppendLine(@" FROM   HFREHIST_REMU_ORGO");
                sqlCarregar.AppendLine(@" WHERE  COD_ORGO_ADMI = @CodigoOrgaoAdministracao");
                sqlCarregar.AppendLine(@" AND    NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                sqlCarregar.AppendLine(@" AND    NUM_EXSO      = @NumeroExercicioSocial");
                return sqlCarregar.ToString();
            }
        }

        private string QuerySelecionarTodas
        {
            get
            {
                StringBuilder sqlCarregarTodas = new StringBuilder();
                sqlCarregarTodas.AppendLine(@" SELECT NUM_SEQ_DOCM NumeroSequencialDocumento");
                sqlCarregarTodas.AppendLine(@" ,      NUM_EXSO NumeroExercicioSocial");
                sqlCarregarTodas.AppendLine(@" ,      COD_ORGO_ADMI CodigoOrgaoAdministracao");
                sqlCarregarTodas.AppendLine(@",       QTE_MEMB_ORGO QuantidadeMembroOrgao");
                sqlCarregarTodas.AppendLine(@" ,      VAL_MAIO_REMU ValorMaiorRemuneracao");
                sqlCarregarTodas.AppendLine(@" ,      VAL_MNOR_REMU ValorMenorRemuneracao");
                sqlCarregarTodas.AppendLine(@" ,      VAL_MED_REMU ValorMediaRemuneracao");
                sqlCarregarTodas.AppendLine(@" ,      DESC_REMU_ORGO DescricaoRemuneracaoOrgao");
                sqlCarregarTodas.AppendLine(@" ,      QTE_MEMB_REMU_ORGO QtdMembrosRemunerados");
                sqlCarregarTodas.AppendLine(@" FROM   HFREHIST_REMU_ORGO");
                sqlCarregarTodas.AppendLine(@" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // Within one document, rows are sorted by NUM_EXSO descending, then by organ code
                // and the remaining value columns ascending.
                sqlCarregarTodas.AppendLine(@" ORDER BY NUM_SEQ_DOCM, NUM_EXSO DESC, COD_ORGO_ADMI, QTE_MEMB_ORGO, VAL_MAIO_REMU, VAL_MNOR_REMU, VAL_MED_REMU, DESC_REMU_ORGO");
                return sqlCarregarTodas.ToString();
            }
        }

        /// <summary>
        /// Its WHERE keys are the same three that QuerySelecionar filters on, so Salvar updates
        /// exactly the row it found.
        /// </summary>
        private string QueryAtualizar
        {
            get
            {
                StringBuilder sqlAtualizar = new StringBuilder();
                sqlAtualizar.AppendLine(@" UPDATE	HFREHIST_REMU_ORGO");
                sqlAtualizar.AppendLine(@" SET      NUM_EXSO =@NumeroExercicioSocial");
                sqlAtualizar.AppendLine(@",       QTE_MEMB_ORGO  =@QuantidadeMembroOrgao");
                sqlAtualizar.AppendLine(@" ,      VAL_MAIO_REMU  =@ValorMaiorRemuneracao");
                sqlAtualizar.AppendLine(@" ,      VAL_MNOR_REMU  =@ValorMenorRemuneracao");
                sqlAtualizar.AppendLine(@" ,      VAL_MED_REMU  =@ValorMediaRemuneracao");
                sqlAtualizar.AppendLine(@" ,      DESC_REMU_ORGO  =@DescricaoRemuneracaoOrgao");
                if (_codigoTipoDocumento == (int)TipoDocumento.DMP)
                {
                    sqlAtualizar.AppendLine(@",      QTE_MEMB_REMU_ORGO = @QtdMembrosRemunerados");
                }
                sqlAtualizar.AppendLine(@" WHERE	COD_ORGO_ADMI = @CodigoOrgaoAdministracao");
                sqlAtualizar.AppendLine(@" AND	NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                sqlAtualizar.AppendLine(@" AND	NUM_EXSO      = @NumeroExercicioSocial");
                
                return sqlAtualizar.ToString();
            }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Stores the code before delegating, so the query getters and the parameter blocks all see
        /// the same value. The code stays on the instance after the call returns.
        /// </summary>
        public void Salvar(RemuneracaoOrgaoDiretoria rem, int codigoTipoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            Salvar(rem);
        }

        #endregion
        #region métodos protegidos

        /// <summary>
        /// Closes _conexao only when it is set and not already closed, so calling it several times
        /// in a row does nothing extra.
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
        #endregion
    }
}
