/*
 * Reads and writes the debt rows of table TFREDVDA for one document. Each row is keyed by document
 * number, debt type code and exercise number, and holds four amount columns. Each public method
 * takes its SQL text from a private property or builds it inline, sets it on the inherited
 * Database with CreateSqlStringCommand, binds named parameters from a Divida entity, then
 * executes. Insert, delete and count use ExecuteScalar and call FecharConexao in a finally block.
 * The single and list reads use ExecuteReader inside using.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
namespace Torvazo.Formularios.Dados
{
    public class DividaDados : DadosBase
    {
        private IDbConnection _conexao;
        /// <summary>
        /// Deletes by document number only, so every row of that document is removed, whatever its
        /// debt type or exercise number.
        /// </summary>
        private string QueryExcluir
        {
            get
            {
                StringBuilder querySELECIONARPorChavePrimaria = new StringBuilder();
                querySELECIONARPorChavePrimaria.AppendLine(" DELETE FROM TFREDVDA");
                querySELECIONARPorChavePrimaria.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                return querySELECIONARPorChavePrimaria.ToString();
            }
        }
        /// <summary>
        /// The seven @ names here must match those bound in Inserir one for one, and the column
        /// list pairs with the VALUES list by position.
        /// </summary>
        private string QueryIncluirDivida
        {

            get
            {
                StringBuilder queryIncluir = new StringBuilder();
                queryIncluir.AppendLine(" INSERT INTO TFREDVDA");
                queryIncluir.AppendLine(" (NUM_SEQ_DOCM");
                queryIncluir.AppendLine(", COD_TIPO_DVDA");
                queryIncluir.AppendLine(", NUM_EXSO");
                queryIncluir.AppendLine(", VAL_DVDA_INF_1_ANO");
                queryIncluir.AppendLine(", VAL_DVDA_1_A_3_ANO");
                queryIncluir.AppendLine(", VAL_DVDA_3_A_5_ANO");
                queryIncluir.AppendLine(", VAL_DVDA_SUP_5_ANO)");
                queryIncluir.AppendLine(" VALUES");
                queryIncluir.AppendLine(" (@NumeroSequencialDocumento, @CodigoTipoDivida, @NumeroExercicioSocial, @ValorDividaInferiorAUmAno, @ValorDividaUmATresAnos, @ValorDividaTresACincoAnos, @ValorDividaSuperiorACincoAnos)");
                return queryIncluir.ToString();
            }

        }
        /// <summary>
        /// Each column is aliased to the key Selecionar reads from the reader, so renaming an alias
        /// means renaming the matching dr key too. All three key parameters must be bound before
        /// execution.
        /// </summary>
        private string QuerySelecionarDivida
        {
            get
            {
                StringBuilder querySELECIONARPorChavePrimaria = new StringBuilder();
                querySELECIONARPorChavePrimaria.AppendLine(" SELECT COD_TIPO_DVDA CodigoTipoDivida");
                querySELECIONARPorChavePrimaria.AppendLine(" ,      NUM_SEQ_DOCM NumeroSequencialDocumento");
                querySELECIONARPorChavePrimaria.AppendLine(",       NUM_EXSO NumeroExercicioSocial");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_INF_1_ANO ValorDividaInferiorAUmAno");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_1_A_3_ANO ValorDividaUmATresAnos");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_3_A_5_ANO ValorDividaTresACincoAnos");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_SUP_5_ANO ValorDividaSuperiorACincoAnos");
                querySELECIONARPorChavePrimaria.AppendLine(" FROM   TFREDVDA");
                querySELECIONARPorChavePrimaria.AppendLine(" WHERE  COD_TIPO_DVDA = @CodigoTipoDivida");
                querySELECIONARPorChavePrimaria.AppendLine(" AND    NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                querySELECIONARPorChavePrimaria.AppendLine(" AND    NUM_EXSO      = @NumeroExercicioSocial");
                return querySELECIONARPorChavePrimaria.ToString();
            }
        }
        /// <summary>
        /// Filters on the document only. ORDER BY puts higher exercise numbers first: with
        /// exercises 3 and 2 on one document, all rows of 3 come before those of 2, each group then
        /// ordered by type code and then by the first amount column.
        /// </summary>
        private string QuerySelecionarTodasDividas
        {
            get
            {
                StringBuilder querySELECIONARPorChavePrimaria = new StringBuilder();
                querySELECIONARPorChavePrimaria.AppendLine(" SELECT COD_TIPO_DVDA CodigoTipoDivida");
                querySELECIONARPorChavePrimaria.AppendLine(",      NUM_SEQ_DOCM NumeroSequencialDocumento");
                querySELECIONARPorChavePrimaria.AppendLine(",       NUM_EXSO NumeroExercicioSocial");
                querySELECIONARPorChavePrimaria.AppendLine(",      VAL_DVDA_INF_1_ANO ValorDividaInferiorAUmAno");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_1_A_3_ANO ValorDividaUmATresAnos");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_3_A_5_ANO ValorDividaTresACincoAnos");
                querySELECIONARPorChavePrimaria.AppendLine(" ,     VAL_DVDA_SUP_5_ANO ValorDividaSuperiorACincoAnos");
                querySELECIONARPorChavePrimaria.AppendLine(" FROM   TFREDVDA");
                querySELECIONARPorChavePrimaria.AppendLine(" WHERE  NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                querySELECIONARPorChavePrimaria.AppendLine(" ORDER BY NUM_SEQ_DOCM, NUM_EXSO DESC, COD_TIPO_DVDA, VAL_DVDA_INF_1_ANO");
                return querySELECIONARPorChavePrimaria.ToString();
            }
        }
        private const string ASSINATURA = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        public DividaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The argument must equal the constant exactly; string != is an ordinal,
            // case-sensitive comparison, so the same text in another letter case still makes the
            // constructor throw.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        /// <summary>
        /// Método responsável por salvar a dívida.
        /// </summary>
        /// <param name="divida">Objeto Divida a ser salva</param>
        public void Salvar(Torvazo.Formularios.Entidades.Divida divida)
        {
            // Saving always inserts; nothing here looks for an existing row with the same keys
            // first.
            this.Inserir(divida);
        }

        /// <summary>
        /// Método responsável por inserir a dívida.
        /// </summary>
        /// <param name="divida">Objeto Divida</param>
        private void Inserir(Torvazo.Formularios.Entidades.Divida divida)
        {

            try
            {
                // AddInParameter and ExecuteScalar take no command argument, so they work on the
                // command set up by this call, and the parameters have to be added after it.
                Database.CreateSqlStringCommand(QueryIncluirDivida);
                // Documento, CodigoTipoDivida.Dominio and ExercicioSocial are dereferenced without
                // checks, so a null in any of them throws NullReferenceException before the insert
                // runs.
                Database.AddInParameter("@NumeroSequencialDocumento", divida.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@CodigoTipoDivida", divida.CodigoTipoDivida.Dominio.CodigoOpcao);
                Database.AddInParameter("@NumeroExercicioSocial", divida.ExercicioSocial.NumeroExercicioSocial);
                Database.AddInParameter("@ValorDividaInferiorAUmAno", divida.ValorDividaInferiorAUmAno);
                Database.AddInParameter("@ValorDividaUmATresAnos", divida.ValorDividaUmATresAnos);
                Database.AddInParameter("@ValorDividaTresACincoAnos", divida.ValorDividaTresACincoAnos);
                Database.AddInParameter("@ValorDividaSuperiorACincoAnos", divida.ValorDividaSuperiorACincoAnos);
                // The insert runs through ExecuteScalar and its return value is discarded.
                Database.ExecuteScalar();
            }
            catch (System.Exception)
            {
                // The bare throw rethrows the same exception with its stack trace intact, and the
                // finally block still runs FecharConexao.
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Removes all debt rows of the document in divida. Only
        /// Documento.NumeroSequencialDocumento is read, so the other fields of divida may be unset.
        /// </summary>
        public void Excluir(Torvazo.Formularios.Entidades.Divida divida)
        {
            try
            {

                Database.CreateSqlStringCommand(this.QueryExcluir);
                Database.AddInParameter("@NumeroSequencialDocumento", divida.Documento.NumeroSequencialDocumento);
                Database.ExecuteScalar();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Looks up one row by the type code, document and exercise taken from divida and returns a
        /// new Divida built from it, or null when no row matches. If several rows match, only the
        /// first one read is used.
        /// </summary>
        public Torvazo.Formularios.Entidades.Divida Selecionar(Torvazo.Formularios.Entidades.Divida divida)
        {
            Torvazo.Formularios.Entidades.Divida _divida = null;

            try
            {

                this.Database.CreateSqlStringCommand(this.QuerySelecionarDivida);
                this.Database.AddInParameter("@CodigoTipoDivida", divida.CodigoTipoDivida.Dominio.CodigoOpcao);
                this.Database.AddInParameter("@NumeroSequencialDocumento", divida.Documento.NumeroSequencialDocumento);
                this.Database.AddInParameter("@NumeroExercicioSocial", divida.ExercicioSocial.NumeroExercicioSocial);
                // The using block disposes the reader on both normal exit and exception.
                using (IDataReader dr = this.Database.ExecuteReader())
                {
                    // A single Read is enough because at most one row is wanted; with no rows
                    // _divida stays null.
                    if (dr.Read())
                    {
                        _divida = new Torvazo.Formularios.Entidades.Divida();
                        // Each RetornarCampo call gets the reader value and, as second argument,
                        // the value the freshly built _divida already holds.
                        _divida.Documento.NumeroSequencialDocumento = this.RetornarCampo(dr["NumeroSequencialDocumento"], _divida.Documento.NumeroSequencialDocumento);
                        _divida.CodigoTipoDivida.Dominio.CodigoOpcao = this.RetornarCampo(dr["CodigoTipoDivida"], _divida.CodigoTipoDivida.Dominio.CodigoOpcao);
                        _divida.ExercicioSocial.NumeroExercicioSocial = this.RetornarCampo(dr["NumeroExercicioSocial"], _divida.ExercicioSocial.NumeroExercicioSocial);
                        // All four debt values returned by the query are filled here.
                        _divida.ValorDividaInferiorAUmAno = this.RetornarCampo(dr["ValorDividaInferiorAUmAno"], _divida.ValorDividaInferiorAUmAno);
                        _divida.ValorDividaUmATresAnos = this.RetornarCampo(dr["ValorDividaUmATresAnos"], _divida.ValorDividaUmATresAnos);
                        _divida.ValorDividaTresACincoAnos = this.RetornarCampo(dr["ValorDividaTresACincoAnos"], _divida.ValorDividaTresACincoAnos);
                        _divida.ValorDividaSuperiorACincoAnos = this.RetornarCampo(dr["ValorDividaSuperiorACincoAnos"], _divida.ValorDividaSuperiorACincoAnos);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            return _divida;
        }
        /// <summary>
        /// Returns every debt row of the document in divida, in the order set by the query, or an
        /// empty list rather than null when there are none. Only the document number of divida is
        /// bound.
        /// </summary>
        public IList<Torvazo.Formularios.Entidades.Divida> Listar(Torvazo.Formularios.Entidades.Divida divida)
        {
            IList<Torvazo.Formularios.Entidades.Divida> lista =
                new List<Torvazo.Formularios.Entidades.Divida>();

            try
            {

                this.Database.CreateSqlStringCommand(this.QuerySelecionarTodasDividas);
                this.Database.AddInParameter("@NumeroSequencialDocumento", divida.Documento.NumeroSequencialDocumento);

                using (IDataReader dr = this.Database.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Torvazo.Formularios.Entidades.Divida _divida = new Torvazo.Formularios.Entidades.Divida();
                        // Unlike Selecionar, the second RetornarCampo argument here comes from the
                        // caller's divida, not from the new _divida.
                        _divida.Documento.NumeroSequencialDocumento = this.RetornarCampo(dr["NumeroSequencialDocumento"], divida.Documento.NumeroSequencialDocumento);
                        _divida.CodigoTipoDivida.Dominio.CodigoOpcao = this.RetornarCampo(dr["CodigoTipoDivida"], divida.CodigoTipoDivida.Dominio.CodigoOpcao);
                        _divida.ExercicioSocial.NumeroExercicioSocial = this.RetornarCampo(dr["NumeroExercicioSocial"], divida.ExercicioSocial.NumeroExercicioSocial);
                        _divida.ValorDividaInferiorAUmAno = this.RetornarCampo(dr["ValorDividaInferiorAUmAno"], divida.ValorDividaInferiorAUmAno);
                        _divida.ValorDividaUmATresAnos = this.RetornarCampo(dr["ValorDividaUmATresAnos"], divida.ValorDividaUmATresAnos);
                        _divida.ValorDividaTresACincoAnos = this.RetornarCampo(dr["ValorDividaTresACincoAnos"], divida.ValorDividaTresACincoAnos);
                        _divida.ValorDividaSuperiorACincoAnos = this.RetornarCampo(dr["ValorDividaSuperiorACincoAnos"], divida.ValorDividaSuperiorACincoAnos);
                        // A new entity is built for each row, so the list has one item per row
                        // read.
                        lista.Add(_divida);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            return lista;
        }


        /// <summary>
        /// Counts the rows of the given document. The query is built inline rather than kept in a
        /// property, and binds the number directly rather than through an entity.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            long retorno = -1;

            try
            {
                StringBuilder querySELECIONARPorChavePrimaria = new StringBuilder();
                querySELECIONARPorChavePrimaria.Append(" SELECT COUNT(*) ");
                querySELECIONARPorChavePrimaria.Append(" FROM TFREDVDA ");
                querySELECIONARPorChavePrimaria.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(querySELECIONARPorChavePrimaria.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                // The scalar goes through its text: with three rows COUNT(*) yields 3, ToString
                // gives "3" and long.Parse returns 3. A null scalar would throw here, and the
                // exception is rethrown after FecharConexao runs.
                retorno = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (System.Exception)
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
        /// Fecha a conexão atual
        /// </summary>
        private void FecharConexao()
        {
            // Closes only when _conexao is set and not already closed, so calling it twice, or
            // when no connection is held, does nothing.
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
