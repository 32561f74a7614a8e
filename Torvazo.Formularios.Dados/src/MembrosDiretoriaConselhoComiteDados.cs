/*
 * Reads and writes member records in table TFREMEMB_CNS_FISCAL_CMTE_ESTU, each tied to a person
 * and a document, and checks whether an identifier appears in TFRECARG_FCAO_ADM_MEMB_CNSL. Each
 * public method uses the shared base Database in a fixed order: build the SQL text, call
 * CreateSqlStringCommand, add parameters, then execute. AddInParameter and the Execute calls take
 * no command argument, so they act on the command created last, and that order must be kept. Reads
 * turn each row into a MembrosDiretoriaConselhoComite and fill its Documento and Pessoa through
 * the DocumentoDados and PessoaDados helpers built in the constructor. Each method calls
 * FecharConexao in a finally block, whether it succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data.SqlClient;
using System.Data.Common;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access for member records. It inherits its Database and signature handling from
    /// DadosBase and can only be built with the matching signature string.
    /// </summary>
    public class MembrosDiretoriaConselhoComiteDados : DadosBase
    {
        #region Atributos

        /// <summary>
        /// Signature the constructor requires from its caller; any other string makes construction
        /// fail.
        /// </summary>
        private const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";
        /// <summary>
        /// Signatures handed to the DocumentoDados and PessoaDados helpers that this class creates.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_PESSOA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";
        /// <summary>
        /// Only read by FecharConexao, which closes it when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Helpers that Listar and Selecionar use to load the Documento and Pessoa referenced by
        /// each row. Both are built on this instance's Database.
        /// </summary>
        private DocumentoDados docDados;
        private PessoaDados pessoaDados;

        #endregion Atributos

        #region Construtores

        /// <summary>
        /// The signature comparison below is ordinal and case-sensitive, so the same text in
        /// different letter case is refused. A mismatch throws before either helper is created.
        /// </summary>
        public MembrosDiretoriaConselhoComiteDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

            this.docDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO);
            this.pessoaDados = new PessoaDados(this.Database, ASSINATURA_PESSOA);
        }

        #endregion Construtores

        #region Métodos Públicos

        /// <summary>
        /// Returns true when at least one row in TFRECARG_FCAO_ADM_MEMB_CNSL has NUM_IDT_ADM equal
        /// to numeroPk, and false otherwise. Only the first row is read.
        /// </summary>
        public bool VerificarExisteConstraint(int numeroPk)
        {
            bool existe = false;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT NUM_IDT_ADM FROM TFRECARG_FCAO_ADM_MEMB_CNSL");
                sql.Append(" WHERE NUM_IDT_ADM = @NUM_IDT_ADM");

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@NUM_IDT_ADM", numeroPk);

                using (IDataReader reader = base.Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        existe = true;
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

            return existe;
        }

        public int Salvar(MembrosDiretoriaConselhoComite membros)
        {
            int numeroRegistros = 0;

            if (membros == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" INSERT INTO TFREMEMB_CNS_FISCAL_CMTE_ESTU ( ");
                sql.Append(" QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF, ");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CV, ");
                sql.Append(" COD_IDT_MEMB_CNS_CAD_PESS, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" ) VALUES ( ");
                sql.Append(" @QTE_ANO_IDAD_MEMB, ");
                sql.Append(" @DESC_PROF,");
                sql.Append(" @DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" @DESC_CV, ");
                sql.Append(" @COD_IDT_MEMB_CNS_CAD_PESS, ");
                sql.Append(" @NUM_SEQ_DOCM ");
                sql.Append(" ) ");

                base.Database.CreateSqlStringCommand(sql.ToString());

                base.Database.AddInParameter("@QTE_ANO_IDAD_MEMB", membros.Idade);
                base.Database.AddInParameter("@DESC_PROF", membros.DescricaoProfissao);
                base.Database.AddInParameter("@DESC_OUTR_CARG_FCAO_EXER", membros.DescricaoOutrosCargos);
                base.Database.AddInParameter("@DESC_CV", membros.DescricaoCurriculo);
                base.Database.AddInParameter("@COD_IDT_MEMB_CNS_CAD_PESS", membros.Pessoa.NumeroPessoa);
                base.Database.AddInParameter("@NUM_SEQ_DOCM", membros.Documento.NumeroSequencialDocumento);

                base.Database.ExecuteNonQuery();

                // A second command on the same Database asks for the last identity value generated
                // in the session. It must come after ExecuteNonQuery so the value belongs to the
                // insert just made. The scalar is converted through its string form, so int.Parse
                // throws if the result is not a number within int range.
                base.Database.CreateSqlStringCommand("Select @@Identity");
                numeroRegistros = int.Parse(base.Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return numeroRegistros;
        }

        /// <summary>
        /// Returns every member row, one object per row. An empty table yields an empty list, not
        /// null.
        /// </summary>
        public IList<MembrosDiretoriaConselhoComite> Listar()
        {
            IList<MembrosDiretoriaConselhoComite> membros = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_ADM, ");
                sql.Append(" QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF, ");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CV, ");
                sql.Append(" COD_IDT_MEMB_CNS_CAD_PESS, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" FROM TFREMEMB_CNS_FISCAL_CMTE_ESTU ");

                base.Database.CreateSqlStringCommand(sql.ToString());

                using (IDataReader result = base.Database.ExecuteReader())
                {
                    membros = new List<MembrosDiretoriaConselhoComite>();
                    while (result.Read())
                    {
                        MembrosDiretoriaConselhoComite membro = new MembrosDiretoriaConselhoComite();
                        // Each row with a document number triggers a separate
                        // DocumentoDados.Selecionar lookup, and the person column below does the
                        // same. A list of N rows therefore costs up to 2N extra lookups.
                        if (result["NUM_SEQ_DOCM"] != DBNull.Value)
                        {
                            membro.Documento = this.docDados.Selecionar(long.Parse(result["NUM_SEQ_DOCM"].ToString()));
                        }
                        // NUM_IDT_ADM is read without a DBNull check. A DBNull there turns into an
                        // empty string, and int.Parse then throws.
                        membro.NumeroMembroDiretoria = int.Parse(result["NUM_IDT_ADM"].ToString());

                        if (result["QTE_ANO_IDAD_MEMB"] != DBNull.Value)
                        {
                            // Idade is a short. A stored age such as 45 parses fine, but a value
                            // above 32767 would throw OverflowException.
                            membro.Idade = short.Parse(result["QTE_ANO_IDAD_MEMB"].ToString());
                        }
                        // These text columns are compared with null rather than DBNull.Value. A
                        // database NULL arrives as DBNull, whose ToString returns an empty string,
                        // so such a column ends up as an empty string on the object.
                        if (result["DESC_PROF"] != null)
                        {
                            membro.DescricaoProfissao = result["DESC_PROF"].ToString();
                        }
                        if (result["DESC_OUTR_CARG_FCAO_EXER"] != null)
                        {
                            membro.DescricaoOutrosCargos = result["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        }
                        if (result["DESC_CV"] != null)
                        {
                            membro.DescricaoCurriculo = result["DESC_CV"].ToString();
                        }
                        if (result["COD_IDT_MEMB_CNS_CAD_PESS"] != DBNull.Value)
                        {
                            membro.Pessoa = this.pessoaDados.Selecionar(int.Parse(result["COD_IDT_MEMB_CNS_CAD_PESS"].ToString()));
                        }

                        membros.Add(membro);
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

            return membros;
        }

        /// <summary>
        /// Loads the row whose NUM_IDT_ADM equals the argument and maps its columns the same way
        /// Listar does. Returns null when no row matches.
        /// </summary>
        public MembrosDiretoriaConselhoComite Selecionar(int numeroMembroDiretoria)
        {
            MembrosDiretoriaConselhoComite membro = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT ");
                sql.Append(" NUM_IDT_ADM, ");
                sql.Append(" QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF, ");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CV, ");
                sql.Append(" COD_IDT_MEMB_CNS_CAD_PESS, ");
                sql.Append(" NUM_SEQ_DOCM ");
                sql.Append(" FROM TFREMEMB_CNS_FISCAL_CMTE_ESTU ");
                sql.Append(" WHERE NUM_IDT_ADM = @numero ");

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@numero", numeroMembroDiretoria);

                using (IDataReader result = base.Database.ExecuteReader())
                {
                    // Only the first matching row is read; any further rows are ignored.
                    if (result.Read())
                    {
                        membro = new MembrosDiretoriaConselhoComite();
                        if (result["NUM_SEQ_DOCM"] != DBNull.Value)
                        {
                            membro.Documento = this.docDados.Selecionar(long.Parse(result["NUM_SEQ_DOCM"].ToString()));
                        }
                        membro.NumeroMembroDiretoria = int.Parse(result["NUM_IDT_ADM"].ToString());
                        if (result["QTE_ANO_IDAD_MEMB"] != DBNull.Value)
                        {
                            membro.Idade = short.Parse(result["QTE_ANO_IDAD_MEMB"].ToString());
                        }
                        if (result["DESC_PROF"] != null)
                        {
                            membro.DescricaoProfissao = result["DESC_PROF"].ToString();
                        }
                        if (result["DESC_OUTR_CARG_FCAO_EXER"] != null)
                        {
                            membro.DescricaoOutrosCargos = result["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        }
                        if (result["DESC_CV"] != null)
                        {
                            membro.DescricaoCurriculo = result["DESC_CV"].ToString();
                        }
                        if (result["COD_IDT_MEMB_CNS_CAD_PESS"] != DBNull.Value)
                        {
                            membro.Pessoa = this.pessoaDados.Selecionar(int.Parse(result["COD_IDT_MEMB_CNS_CAD_PESS"].ToString()));
                        }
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

            return membro;
        }

        /// <summary>
        /// Writes the values of membro into the row located by membroAnterior's
        /// NumeroMembroDiretoria and document number, so NUM_IDT_ADM and NUM_SEQ_DOCM are never
        /// changed. A null argument throws. A null Pessoa on membro or a null Documento on
        /// membroAnterior throws NullReferenceException before the update runs. If no row matches,
        /// nothing changes and no error is raised.
        /// </summary>
        public void Atualizar(MembrosDiretoriaConselhoComite membro, MembrosDiretoriaConselhoComite membroAnterior)
        {
            if (membro == null || membroAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE TFREMEMB_CNS_FISCAL_CMTE_ESTU SET ");
                sql.Append(" QTE_ANO_IDAD_MEMB = @QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF = @DESC_PROF, ");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER = @DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CV = @DESC_CV, ");
                sql.Append(" COD_IDT_MEMB_CNS_CAD_PESS = @COD_IDT_MEMB_CNS_CAD_PESS ");
                sql.Append(" WHERE NUM_IDT_ADM = @NUM_IDT_ADM AND NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                base.Database.CreateSqlStringCommand(sql.ToString());

                base.Database.AddInParameter("@QTE_ANO_IDAD_MEMB", membro.Idade);
                base.Database.AddInParameter("@DESC_PROF", membro.DescricaoProfissao);
                base.Database.AddInParameter("@DESC_OUTR_CARG_FCAO_EXER", membro.DescricaoOutrosCargos);
                base.Database.AddInParameter("@DESC_CV", membro.DescricaoCurriculo);
                base.Database.AddInParameter("@COD_IDT_MEMB_CNS_CAD_PESS", membro.Pessoa.NumeroPessoa);
                base.Database.AddInParameter("@NUM_IDT_ADM", membroAnterior.NumeroMembroDiretoria);
                base.Database.AddInParameter("@NUM_SEQ_DOCM", membroAnterior.Documento.NumeroSequencialDocumento);

                base.Database.ExecuteNonQuery();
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
        /// Deletes the member that matches both its NUM_IDT_ADM and its document number. If nothing
        /// matches, nothing is deleted and no error is raised.
        /// </summary>
        public void Excluir(int numeroMembro, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREMEMB_CNS_FISCAL_CMTE_ESTU ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_ADM = @numeroMembro");

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.AddInParameter("@numeroMembro", numeroMembro);
                base.Database.ExecuteNonQuery();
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
        /// Deletes every member row attached to the given document, whatever its NUM_IDT_ADM.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREMEMB_CNS_FISCAL_CMTE_ESTU ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                base.Database.CreateSqlStringCommand(sql.ToString());
                base.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                base.Database.ExecuteNonQuery();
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

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Closes _conexao only when it is set and not already closed. Repeated calls, such as
        /// those made by each public method's finally block, do nothing further.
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

        #endregion Métodos Privados

        #region IDisposable Members

        private bool _isDisposed = false;

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false. base.Dispose
        /// runs in the finally block in every case, even if closing throws.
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

        #endregion
    }
}
