/*
 * Reads, inserts, counts and deletes debt rows of table TFREDVDA and maps them to and from Divida
 * objects. Each row holds a debt-type code, an obligation-type code, a fiscal-year number, four
 * amounts split by maturity (under one year, one to three, three to five, over five) and a text
 * about other guarantees. Every method builds SQL in a StringBuilder, creates a command on the
 * inherited Database and binds named parameters. Excluir, Salvar and BuscarQuantidadeRegistros
 * then call FecharConexao in a finally block, while Listar only disposes its reader. Every query
 * filters by NUM_SEQ_DOCM alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe para manipulaçao de obrigaçoes 
    /// </summary>
    public class ObrigacaoDados : DadosBase
    {
        #region VARIÁVEIS

        /// <summary>
        /// Objeto conexão
        /// </summary>
        private IDbConnection _conexao = null;

        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        #endregion VARIÁVEIS

        #region CONSTRUTOR

        /// <summary>
        /// Cria uma instância de 
        /// <see cref="ObrigacaoDados"/> 
        /// </summary>
        /// <param name="database"></param>
        /// <param name="assinatura">Assinatura do assembly</param>
        public ObrigacaoDados(Database database, string assinatura) : base(database, assinatura)
        {
            // Ordinal comparison with ASSINATURA, made after the base constructor has run; any
            // other string throws.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion CONSTRUTOR

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Realiza select na base de dados
        /// </summary>
        /// <param name="obrigacao">Objeto com as informações</param>
        /// <returns>Retorna uma lista de obrigações</returns>
        public IList<Divida> Listar(Divida obrigacao)
        {
            // Starts empty, so a document with no debt rows yields an empty list, not null.
            IList<Divida> retorno = new List<Divida>();

            try
            {
                StringBuilder sql = new StringBuilder();
                // The column aliases are the keys read back from the reader below; COD_TIPO_DVDA
                // is exposed as CodigoTipoGarantia, the same value Salvar writes into that column.
                sql.AppendLine(" SELECT COD_TIPO_DVDA CodigoTipoGarantia");
                sql.AppendLine(",       COD_TIPO_OBRI CodigoTipoObrigacao");
                sql.AppendLine(",       NUM_SEQ_DOCM NumeroSequencialDocumento");
                sql.AppendLine(",       NUM_EXSO NumeroExercicioSocial");
                sql.AppendLine(",       VAL_DVDA_INF_1_ANO ValorObrigacaoInferiorAUmAno");
                sql.AppendLine(",       VAL_DVDA_1_A_3_ANO ValorObrigacaoUmATresAnos");
                sql.AppendLine(",       VAL_DVDA_3_A_5_ANO ValorObrigacaoTresACincoAnos");
                sql.AppendLine(",       VAL_DVDA_SUP_5_ANO ValorObrigacaoSuperiorACincoAnos");
                sql.AppendLine(",       DESC_OUTR_GARN_PVLG DescricaoOutrasGarantias");
                sql.AppendLine(" FROM   TFREDVDA");
                sql.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // Rows come out grouped by document, newest fiscal year first (year number 3
                // before 2), then by debt-type code and then by the under-one-year amount.
                sql.AppendLine(" ORDER BY NUM_SEQ_DOCM, NUM_EXSO DESC, COD_TIPO_DVDA, VAL_DVDA_INF_1_ANO");

                Database.CreateSqlStringCommand(sql.ToString());
                // Only the filter object's document number is used; a null obrigacao or a null
                // Documento throws NullReferenceException here.
                Database.AddInParameter("@NumeroSequencialDocumento", obrigacao.Documento.NumeroSequencialDocumento);

                // The using block disposes the reader when reading ends or fails.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The assignments below write into nested members of o (Documento,
                        // CodigoTipoObrigacao.Dominio, ExercicioSocial and so on), so the Divida
                        // constructor must have created them or these lines throw.
                        Divida o = new Divida();

                        // Each RetornarCampo call gets the column value and, as its second
                        // argument, the same property of the filter object obrigacao rather than
                        // of o.
                        o.Documento.NumeroSequencialDocumento = RetornarCampo(reader["NumeroSequencialDocumento"], obrigacao.Documento.NumeroSequencialDocumento);
                        o.CodigoTipoObrigacao.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoTipoObrigacao"], obrigacao.CodigoTipoObrigacao.Dominio.CodigoOpcao);
                        o.CodigoTipoGarantia.Dominio.CodigoOpcao = RetornarCampo(reader["CodigoTipoGarantia"], obrigacao.CodigoTipoGarantia.Dominio.CodigoOpcao);
                        o.ExercicioSocial.NumeroExercicioSocial = RetornarCampo(reader["NumeroExercicioSocial"], obrigacao.ExercicioSocial.NumeroExercicioSocial);
                        o.ValorDividaInferiorAUmAno = RetornarCampo(reader["ValorObrigacaoInferiorAUmAno"], obrigacao.ValorDividaInferiorAUmAno);
                        o.ValorDividaUmATresAnos = RetornarCampo(reader["ValorObrigacaoUmATresAnos"], obrigacao.ValorDividaUmATresAnos);
                        o.ValorDividaTresACincoAnos = RetornarCampo(reader["ValorObrigacaoTresACincoAnos"], obrigacao.ValorDividaTresACincoAnos);
                        o.ValorDividaSuperiorACincoAnos = RetornarCampo(reader["ValorObrigacaoSuperiorACincoAnos"], obrigacao.ValorDividaSuperiorACincoAnos);
                        o.DescricaoOutrasGarantias = RetornarCampo(reader["DescricaoOutrasGarantias"], obrigacao.DescricaoOutrasGarantias);

                        retorno.Add(o);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Deleta na base de registros o objeto obrigacao
        /// </summary>
        /// <param name="obrigacao">O objeto que será deletado</param>
        public void Excluir(Divida obrigacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // Removes every TFREDVDA row of the document, whatever the other values in
                // obrigacao are.
                sql.AppendLine(" DELETE FROM TFREDVDA");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", obrigacao.Documento.NumeroSequencialDocumento);
                // The value returned by ExecuteScalar is discarded.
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
        /// Salva na base de registros o objeto obrigacao
        /// </summary>
        /// <param name="obrigacao">O objeto que será salvo</param>
        public void Salvar(Divida obrigacao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // The column list and the VALUES list line up by position: COD_TIPO_DVDA takes
                // @CodigoTipoGarantia and COD_TIPO_OBRI takes @CodigoTipoObrigacao.
                sql.AppendLine(" INSERT INTO TFREDVDA (");
                sql.AppendLine("  NUM_SEQ_DOCM");
                sql.AppendLine(", COD_TIPO_DVDA");
                sql.AppendLine(", COD_TIPO_OBRI");
                sql.AppendLine(", NUM_EXSO");
                sql.AppendLine(", VAL_DVDA_INF_1_ANO");
                sql.AppendLine(", VAL_DVDA_1_A_3_ANO");
                sql.AppendLine(", VAL_DVDA_3_A_5_ANO");
                sql.AppendLine(", VAL_DVDA_SUP_5_ANO");
                sql.AppendLine(", DESC_OUTR_GARN_PVLG");
                sql.AppendLine(" ) VALUES ( ");
                sql.AppendLine("  @NumeroSequencialDocumento");
                sql.AppendLine(", @CodigoTipoGarantia");
                sql.AppendLine(", @CodigoTipoObrigacao");
                sql.AppendLine(", @NumeroExercicioSocial");
                sql.AppendLine(", @ValorDividaInferiorAUmAno");
                sql.AppendLine(", @ValorDividaUmATresAnos");
                sql.AppendLine(", @ValorDividaTresACincoAnos");
                sql.AppendLine(", @ValorDividaSuperiorACincoAnos");
                sql.AppendLine(", @DescricaoOutrasGarantias");
                sql.AppendLine(" )");

                Database.CreateSqlStringCommand(sql.ToString());
                // Each name passed to AddInParameter must match a placeholder in the SQL text
                // above; these parameters are added in a different order from the placeholders.
                Database.AddInParameter("@NumeroSequencialDocumento", obrigacao.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoObrigacao", obrigacao.CodigoTipoObrigacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@CodigoTipoGarantia", obrigacao.CodigoTipoGarantia.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroExercicioSocial", obrigacao.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@ValorDividaInferiorAUmAno", obrigacao.ValorDividaInferiorAUmAno);
                Database.AddInParameter("@ValorDividaUmATresAnos", obrigacao.ValorDividaUmATresAnos);
                Database.AddInParameter("@ValorDividaTresACincoAnos", obrigacao.ValorDividaTresACincoAnos);
                Database.AddInParameter("@ValorDividaSuperiorACincoAnos", obrigacao.ValorDividaSuperiorACincoAnos);
                Database.AddInParameter("@DescricaoOutrasGarantias", obrigacao.DescricaoOutrasGarantias);
                // The insert runs through ExecuteScalar and its result is not read.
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
        /// Fecha a conexão com a base
        /// </summary>
        private void FecharConexao()
        {
            // Closes _conexao only when the field is set and the connection is not already closed;
            // when the field is null nothing happens.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        /// <summary>
        /// Busca a quantidade de registros de obrigações
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Retorna a quantidade de registros encontrados</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Starts at -1 and is replaced by the parsed count; any failure in the try block is
            // rethrown.
            long retorno = -1;

            try
            {
                StringBuilder consulta = new StringBuilder();
                // COUNT(*) always returns one row, even when nothing matches, so a document with
                // no debts yields 0.
                consulta.Append(" SELECT COUNT(*) ");
                consulta.Append(" FROM TFREDVDA ");
                consulta.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(consulta.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar is converted to text and parsed as a 64-bit integer; for example, a
                // count of 3 becomes the text 3 and then the number 3.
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

        #endregion MÉTODOS PÚBLICOS
    }
}
