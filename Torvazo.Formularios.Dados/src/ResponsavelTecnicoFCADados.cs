/*
 * Manages technical-responsible periods in TFRERESP_TECNCO_AUD_FRML_CAD, each linking a document,
 * an auditor sequence number and a responsible person with start and end dates. Salvar inserts
 * from a ResponsavelTecnicoFCA entity and returns the new identity. Listar reads the rows for one
 * document and auditor, joined with person data from TFREPESS. Excluir and
 * SelecionarCodigoResponsavel filter by document and auditor person codes. Every method creates
 * the SQL command on the shared Database, adds named parameters and executes, and all but Salvar
 * then close the connection through FecharConexao in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Holds no document number; each method takes it from its arguments or from the entity.
    /// </summary>
    public class ResponsavelTecnicoFCADados : DadosBase
    {
        /// <summary>
        /// Same value as the signature in ResponsavelTecnicoDados, checked exactly and
        /// case-sensitively in the constructor.
        /// </summary>
        private const string ASSINATURA = "FF89876E-592A-483b-BB5E-2DA56B7F9FB0";
        private IDbConnection _conexao;

        #region Construtor/Destrutor

        public ResponsavelTecnicoFCADados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor already received this database; it is assigned again before the
            // signature is compared, so a mismatch throws after both steps.
            this.Database = database;

            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }

        #endregion

        #region Métodos Públicos
        
        /// <summary>
        /// Inserts one period and returns its identity key. A null responsavelTecnico throws
        /// NullReferenceException at the first parameter, before any SQL is executed.
        /// </summary>
        public int Salvar(ResponsavelTecnicoFCA responsavelTecnico)
        {
            int resultado = 0;

            try
            {
                StringBuilder comando = new StringBuilder();

                comando.AppendLine(" INSERT TFRERESP_TECNCO_AUD_FRML_CAD");
                comando.AppendLine(" (      NUM_SEQ_DOCM");
                comando.AppendLine(" ,      NUM_SEQ_AUD");
                comando.AppendLine(" ,      COD_RESP_TECNCO_CAD_PESS");
                comando.AppendLine(" ,      DATA_INIC_ATUC_RESP_TECNCO");
                comando.AppendLine(" ,      DATA_FIM_ATUC_RESP_TECNCO)");
                comando.AppendLine(" VALUES");
                comando.AppendLine(" (      @NumeroSequencialDocumento");
                comando.AppendLine(" ,      @NumeroSequencialAuditor");
                comando.AppendLine(" ,      @CodigoResponsavelTecnicoCadastroPessoa");
                comando.AppendLine(" ,      @DataInicioAtuacaoResponsavelTecnico");
                comando.AppendLine(" ,      @DataFimAtuacaoResponsavelTecnico)");
                
                Database.CreateSqlStringCommand(comando.ToString());
                
                // Values are read through the nested Documento, AuditorFormularioCadastral and
                // PessoaResponsavelTecnico objects, so each must be set on the entity before
                // calling.
                Database.AddInParameter("@NumeroSequencialDocumento", responsavelTecnico.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", responsavelTecnico.AuditorFormularioCadastral.NumeroSequencialAuditor);
                Database.AddInParameter("@CodigoResponsavelTecnicoCadastroPessoa", responsavelTecnico.PessoaResponsavelTecnico.NumeroPessoa);
                Database.AddInParameter("@DataInicioAtuacaoResponsavelTecnico", responsavelTecnico.DataInicialAtuacaoResponsavelTecnico);
                Database.AddInParameter("@DataFimAtuacaoResponsavelTecnico", responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico);

                Database.ExecuteNonQuery();

                // As in the other classes, the new key is read with a separate Select @@Identity
                // command. It is parsed through its text, and a value outside the Int32 range
                // makes Int32.Parse throw.
                Database.CreateSqlStringCommand("Select @@Identity");

                resultado = Int32.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {

                throw;
            }

            return resultado;
        }

        /// <summary>
        /// Exclui um registro de TFRERESP_TECNCO_AUD_FRML_CAD da tabela
        /// TFRERESP_TECNCO_AUD_FRML_CAD.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Código do Número Sequencial do Documento (Chave Primária)</param>
        public void Excluir(long numeroSequencialDocumento,
                            int codigoPessoaAuditor,
                            int codigoPessoaResponsavelTecnico)
        {
            // Deletes from TFRERESP_TECNCO_AUD_FRML_CAD, the table that Salvar and Listar use.
            try
            {
                // A row is removed only when the responsible code, document and auditor code all
                // match. No match deletes nothing and raises no error.
                StringBuilder comando = new StringBuilder();

                comando.Append("DELETE FROM TFRERESP_TECNCO_AUD_FRML_CAD ");
                comando.Append(" WHERE ");
                comando.Append(" COD_IDT_RESP_TECNCO_CAD_PESS = @CodigoPessoaResponsavelTecnico ");
                comando.Append(" AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                comando.Append(" AND COD_IDT_AUD_CAD_PESS = @CodigoPessoaAuditor ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@CodigoPessoaResponsavelTecnico", codigoPessoaResponsavelTecnico);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoPessoaAuditor", codigoPessoaAuditor);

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
        /// Returns the responsible person's code for a document and auditor pair, or -1 when no row
        /// matches. Without an ORDER BY, the row read first among several matches is not fixed.
        /// </summary>
        public int SelecionarCodigoResponsavel(long numeroSequencialDocumento,
                                        int codigoPessoaAuditor)
        {
            int resultado = -1;

            try
            {
                StringBuilder comando = new StringBuilder();


                comando.Append(" SELECT COD_IDT_RESP_TECNCO_CAD_PESS ");
                comando.Append(" FROM TFRERESP_TECNCO_AUD_FRML_CAD ");
                comando.Append(" WHERE ");
                comando.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                comando.Append(" AND COD_IDT_AUD_CAD_PESS = @COD_IDT_AUD_CAD_PESS ");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                Database.AddInParameter("@COD_IDT_AUD_CAD_PESS", codigoPessoaAuditor);

                using (IDataReader leitor = Database.ExecuteReader())
                {
                    // A NULL column reaches Convert.ToInt32 as DBNull.Value and throws
                    // InvalidCastException.
                    if (leitor.Read())
                        resultado = Convert.ToInt32(leitor["COD_IDT_RESP_TECNCO_CAD_PESS"]);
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


            return resultado;
        }
        /// <summary>
        /// Retorna uma lista de Responsavel tecnico na tabela TFRERESP_TECNCO_AUD_FRML_CAD.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento</param>
        /// <param name="numeroSequencialAuditor">Numero Sequencial Auditor</param>
        /// <returns>ResponsavelTecnicoFCA</returns>
        public List<ResponsavelTecnicoFCA> Listar(long numeroSequencialDocumento, int numeroSequencialAuditor)
        {
            // A list is always returned, empty when no row matches the document and auditor.
            List<ResponsavelTecnicoFCA> lista = new List<ResponsavelTecnicoFCA>();
            try
            {
                StringBuilder comando = new StringBuilder();

                comando.Append(" SELECT");
                // Columns are aliased so the reader below looks values up by these aliases rather
                // than by table column names.
                comando.Append(" Responsavel.NUM_SEQ_RESP_TECNCO AS NumeroSequencialResponsavelTecnico");
                comando.Append(", Responsavel.NUM_SEQ_DOCM AS NumeroSequencialDocumento");
                comando.Append(", Responsavel.NUM_SEQ_AUD AS NumeroSequencialAuditor");
                comando.Append(", Responsavel.COD_RESP_TECNCO_CAD_PESS AS CodigoResponsavelTecnicoCadastroPessoa");
                comando.Append(", Responsavel.DATA_INIC_ATUC_RESP_TECNCO AS DataInicioAtuacaoResponsavelTecnico");
                comando.Append(", Responsavel.DATA_FIM_ATUC_RESP_TECNCO AS DataFimAtuacaoResponsavelTecnico");
                comando.Append(", PessoaResponsavel.NOME_PESS NomePessoaResponsavel");
                comando.Append(", PessoaResponsavel.NUM_DOCM_IDT_PESS IdentificacaoPessoaResponsavel");
                comando.Append(", PessoaResponsavel.COD_TIPO_PESS TipoPessoaResponsavel");
                comando.Append(" FROM TFRERESP_TECNCO_AUD_FRML_CAD Responsavel");
                // LEFT JOIN keeps period rows whose person code has no TFREPESS entry. Their name,
                // identification and type columns then come back NULL.
                comando.Append(" LEFT JOIN TFREPESS PessoaResponsavel");
                comando.Append(" ON Responsavel.COD_RESP_TECNCO_CAD_PESS = PessoaResponsavel.COD_IDT_PESS");
                comando.Append(" WHERE");
                comando.Append(" Responsavel.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND");
                comando.Append(" Responsavel.NUM_SEQ_AUD = @NumeroSequencialAuditor");
                // Sorted by person name, then start date. In SQL Server's ascending order, NULL
                // names from unmatched persons come first.
                comando.Append(" ORDER BY NomePessoaResponsavel, DataInicioAtuacaoResponsavelTecnico");

                Database.CreateSqlStringCommand(comando.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialAuditor", numeroSequencialAuditor);

                using (IDataReader leitor = Database.ExecuteReader())
                {
                    lista = new List<ResponsavelTecnicoFCA>();

                    while (leitor.Read())
                    {
                        ResponsavelTecnicoFCA entidade = new ResponsavelTecnicoFCA();
                        // Each value goes through the base RetornarCampo, with the property's
                        // current value as the second argument. Properties of the nested
                        // Documento, AuditorFormularioCadastral and PessoaResponsavelTecnico are
                        // written directly, so a new entity must already hold those objects.
                        entidade.NumeroSequencialResponsavelTecnico = RetornarCampo(leitor["NumeroSequencialResponsavelTecnico"], entidade.NumeroSequencialResponsavelTecnico);
                        entidade.Documento.NumeroSequencialDocumento = RetornarCampo(leitor["NumeroSequencialDocumento"], entidade.Documento.NumeroSequencialDocumento);
                        entidade.AuditorFormularioCadastral.NumeroSequencialAuditor = RetornarCampo(leitor["NumeroSequencialAuditor"], entidade.AuditorFormularioCadastral.NumeroSequencialAuditor);
                        entidade.PessoaResponsavelTecnico.NumeroPessoa = RetornarCampo(leitor["CodigoResponsavelTecnicoCadastroPessoa"], entidade.PessoaResponsavelTecnico.NumeroPessoa);
                        entidade.DataInicialAtuacaoResponsavelTecnico = RetornarCampo(leitor["DataInicioAtuacaoResponsavelTecnico"], entidade.DataInicialAtuacaoResponsavelTecnico);
                        entidade.DataTerminoAtuacaoResponsavelTecnico = RetornarCampo(leitor["DataFimAtuacaoResponsavelTecnico"], entidade.DataTerminoAtuacaoResponsavelTecnico);
                        entidade.PessoaResponsavelTecnico.NomePessoa = RetornarCampo(leitor["NomePessoaResponsavel"], entidade.PessoaResponsavelTecnico.NomePessoa);
                        entidade.PessoaResponsavelTecnico.IdentificacaoPessoa = RetornarCampo(leitor["IdentificacaoPessoaResponsavel"], entidade.PessoaResponsavelTecnico.IdentificacaoPessoa);
                        entidade.PessoaResponsavelTecnico.TipoPessoa = RetornarCampo(leitor["TipoPessoaResponsavel"], entidade.PessoaResponsavelTecnico.TipoPessoa);

                        lista.Add(entidade);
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

            return lista;
        }
        #endregion

        #region Dispose

        private bool _isDisposed = false;

        /// <summary>
        /// When disposing is true, the connection is closed first. base.Dispose sits in finally and
        /// runs even if closing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Calls Close only when _conexao is set and its State is not Closed, so extra calls do not
        /// close it twice.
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
