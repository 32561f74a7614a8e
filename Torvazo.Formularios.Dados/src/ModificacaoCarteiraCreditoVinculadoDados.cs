/*
 * Performs insert, delete, update, single-row select, list and count operations on table
 * TFREMODF_CART_CRE_VINC through the Database object. Each operation builds its SQL in a
 * StringBuilder, calls CreateSqlStringCommand, adds named parameters, and executes. Each finally
 * block then calls FecharConexao, so the close step runs whether the statement succeeds or throws.
 * The catch blocks rethrow the same exception unchanged. Salvar, Excluir and Atualizar throw
 * before building any SQL when given a null entity. Dispose(bool) also calls FecharConexao and
 * always hands off to the base class.
 */
#region Usings
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
#endregion

namespace Torvazo.Formularios.Dados
{
    ///<summary>
    /// Classe de persistencia da classe ModificacaoCarteiraCreditoVinculado.
    ///</summary>
    public class ModificacaoCarteiraCreditoVinculadoDados : DadosBase
    {
        #region Constantes e variáveis
        /// <summary>
        /// Compared with the caller's signature in the constructor; a mismatch aborts construction.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// Connection that FecharConexao checks and closes after each operation and on dispose.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Checked by Dispose(bool); while it is false, a disposing call closes the connection.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor public
        /// </summary>
        /// <param name="database">A instância do banco de dados SGBP</param>
        /// <param name="assinatura">Assinatura do assembly solicitante</param>
        public ModificacaoCarteiraCreditoVinculadoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Assigned before the signature check, after the base constructor has already received
            // the same arguments.
            Database = database;

            // Ordinal string equality, so a null or differently cased signature throws a plain
            // System.Exception.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Método que insere os dados da ModificacaoCarteiraCreditoVinculado.
        /// </summary>
        /// <param name="modificacaoCarteiraCreditoVinculado">ModificacaoCarteiraCreditoVinculado que será inserido.</param>
        public void Salvar(ModificacaoCarteiraCreditoVinculado modificacaoCarteiraCreditoVinculado)
        {
            // The null check is outside the try, so a null argument throws before any command is
            // created and FecharConexao is not called.
            if (modificacaoCarteiraCreditoVinculado == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region SQL INSERT
                // NUM_IDT_MODF_CART is not inserted and Salvar returns nothing, so a caller that
                // needs the new row's key must read it back, for example through Listar.
                StringBuilder sql = new StringBuilder();				
				sql.Append(" INSERT INTO TFREMODF_CART_CRE_VINC ( ");
				sql.Append(" NUM_IDT_VLMO, ");
				sql.Append(" COD_EVEN_MODF_CART, ");
				sql.Append(" DESC_OUTR_EVEN, ");
				sql.Append(" VAL_MODF_CART, ");
				sql.Append(" TXT_JUST_MODF_CART ");
				sql.Append(" ) VALUES ( ");
				sql.Append(" @NumeroIdentificacaoValorMobiliario, ");
				sql.Append(" @CodigoEventoModificacaoCarteira, ");
				sql.Append(" @DescricaoOutroEvento, ");
				sql.Append(" @ValorModificacaoCarteira, ");
				sql.Append(" @TextoJustificativaModificacaoCarteira ");
				sql.Append(" ) ");
                #endregion

                this.Database.CreateSqlStringCommand(sql.ToString());
                // Parameter names must match the placeholders in the VALUES list exactly.
                this.Database.AddInParameter(
                    "@NumeroIdentificacaoValorMobiliario", modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario);
                this.Database.AddInParameter(
                    "@CodigoEventoModificacaoCarteira", modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira);
				this.Database.AddInParameter(
					"@DescricaoOutroEvento", modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento);
				this.Database.AddInParameter(
					"@ValorModificacaoCarteira", modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira);
				this.Database.AddInParameter(
					"@TextoJustificativaModificacaoCarteira", modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira);

                this.Database.ExecuteNonQuery();
            }
            catch
            {
                // A bare throw keeps the original stack trace, and the finally block still runs
                // afterwards.
                throw;
            }
            finally
            {
                // Runs after success or failure, so the connection is not left open by this
                // method.
                FecharConexao();
            }
        }

        /// <summary>
        /// Método que exclui os dados da ModificacaoCarteiraCreditoVinculado.
        /// </summary>
        /// <param name="modificacaoCarteiraCreditoVinculado">ModificacaoCarteiraCreditoVinculado que será excluído.</param>
        public void Excluir(ModificacaoCarteiraCreditoVinculado modificacaoCarteiraCreditoVinculado)
        {
            if (modificacaoCarteiraCreditoVinculado == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region SQL DELETE
                // The row is removed by the modification key alone;
                // NumeroIdentificacaoValorMobiliario is not checked, and a key that matches
                // nothing deletes nothing without raising an error.
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREMODF_CART_CRE_VINC ");
                sql.Append(" WHERE NUM_IDT_MODF_CART = @NumeroIdentificacaoModificacaoCarteira ");
                #endregion

                this.Database.CreateSqlStringCommand(sql.ToString());
                this.Database.AddInParameter(
                    "@NumeroIdentificacaoModificacaoCarteira", modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoModificacaoCarteira);
                
                this.Database.ExecuteNonQuery();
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
		/// Método que atualiza os dados na ModificacaoCarteiraCreditoVinculado.
		/// </summary>
		/// <param name="modificacaoCarteiraCreditoVinculado">ModificacaoCarteiraCreditoVinculado que será atualizado.</param>
		public void Atualizar(ModificacaoCarteiraCreditoVinculado modificacaoCarteiraCreditoVinculado)
		{
			if (modificacaoCarteiraCreditoVinculado == null)
			{
				throw new Exception("Parâmetro não pode ser nulo!");
			}

			try
			{
				#region UPDATE SQL
				// Every fragment starts with a space so the pieces stay apart when joined, e.g.
				// "...ModificacaoCarteira" followed by " WHERE " gives "...ModificacaoCarteira
				// WHERE". Both key columns appear only in the WHERE clause and are never changed.
				StringBuilder sql = new StringBuilder();
				sql.Append(" UPDATE TFREMODF_CART_CRE_VINC SET ");
				sql.Append(" COD_EVEN_MODF_CART = @CodigoEventoModificacaoCarteira, ");
				sql.Append(" DESC_OUTR_EVEN = @DescricaoOutroEvento, ");
				sql.Append(" VAL_MODF_CART = @ValorModificacaoCarteira, ");
				sql.Append(" TXT_JUST_MODF_CART = @TextoJustificativaModificacaoCarteira");
				sql.Append(" WHERE ");
				sql.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario AND ");
				sql.Append(" NUM_IDT_MODF_CART = @NumeroIdentificacaoModificacaoCarteira");
				#endregion

				this.Database.CreateSqlStringCommand(sql.ToString());
				// The order of these calls does not follow the order in the SQL; only the names
				// have to match the placeholders.
				this.Database.AddInParameter(
					"@CodigoEventoModificacaoCarteira", modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira);
				this.Database.AddInParameter(
					"@DescricaoOutroEvento", modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento);
				this.Database.AddInParameter(
					"@ValorModificacaoCarteira", modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira);
				this.Database.AddInParameter(
					"@TextoJustificativaModificacaoCarteira", modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira);
				this.Database.AddInParameter(
					"@NumeroIdentificacaoModificacaoCarteira", modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoModificacaoCarteira);
				this.Database.AddInParameter(
					"@NumeroIdentificacaoValorMobiliario", modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario);

				// Zero matched rows is not treated as an error, because the affected-row count is
				// ignored.
				this.Database.ExecuteNonQuery();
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
		/// Método que Seleciona todos os dados da entidade ModificacaoCarteiraCreditoVinculado pelo código de seu identificador.
		/// </summary>
		/// <param name="numeroIdentificacaoValorMobiliario">int que representa o identificador do Valor Mobiliário.</param>
		/// <param name="numeroIdentificacaoModificacaoCarteira">int que representa o identificador da Modificação da Carteira.</param>
		public ModificacaoCarteiraCreditoVinculado Selecionar(int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoModificacaoCarteira)
		{
			// Remains null when no row matches both keys.
			ModificacaoCarteiraCreditoVinculado modificacaoCarteiraCreditoVinculado = null;

			try
			{
				#region SQL SELECT
				// Column aliases equal the entity property names and are the keys used with
				// dr[...] below.
				StringBuilder sql = new StringBuilder();
				sql.Append(" SELECT ");
				sql.Append(" NUM_IDT_MODF_CART NumeroIdentificacaoModificacaoCarteira, ");
				sql.Append(" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
				sql.Append(" COD_EVEN_MODF_CART CodigoEventoModificacaoCarteira, ");
				sql.Append(" DESC_OUTR_EVEN DescricaoOutroEvento, ");
				sql.Append(" VAL_MODF_CART ValorModificacaoCarteira, ");
				sql.Append(" TXT_JUST_MODF_CART TextoJustificativaModificacaoCarteira ");
				sql.Append(" FROM TFREMODF_CART_CRE_VINC ");
				sql.Append(" WHERE ");
				sql.Append(" NUM_IDT_MODF_CART = @NumeroIdentificacaoModificacaoCarteira AND ");
				sql.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
				#endregion

				//Cria o comando SQL
				this.Database.CreateSqlStringCommand(sql.ToString());

				// Both keys are bound by name, so swapping the two int arguments at a call site
				// would silently select the wrong row or none.
				this.Database.AddInParameter(
					"@NumeroIdentificacaoModificacaoCarteira", numeroIdentificacaoModificacaoCarteira);
				this.Database.AddInParameter(
					"@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

				using (IDataReader dr = this.Database.ExecuteReader())
				{
					// Only one row is read, which is enough because the filter uses both
					// identifiers.
					if (dr.Read())
					{
						// The entity is created only after a row exists, so a miss returns null
						// instead of an empty object.
						modificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculado();
						modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoModificacaoCarteira =
							this.RetornarCampo(dr["NumeroIdentificacaoModificacaoCarteira"], modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoModificacaoCarteira);
						modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario =
							this.RetornarCampo(dr["NumeroIdentificacaoValorMobiliario"], modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario);
						modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira =
							this.RetornarCampo(dr["CodigoEventoModificacaoCarteira"], modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira);
						modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento =
							this.RetornarCampo(dr["DescricaoOutroEvento"], modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento);
						modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira =
							this.RetornarCampo(dr["ValorModificacaoCarteira"], modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira);
						modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira =
							this.RetornarCampo(dr["TextoJustificativaModificacaoCarteira"], modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira);
					}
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

			return modificacaoCarteiraCreditoVinculado;
		}

		/// <summary>
		/// Método que busca o ModificacaoCarteiraCreditoVinculado pelo identificador.
		/// </summary>
		/// <param name="numeroIdentificacaoValorMobiliario">Id do NumeroIdentificacaoValorMobiliario</param>
		public List<ModificacaoCarteiraCreditoVinculado> Listar(int numeroIdentificacaoValorMobiliario)
		{
			// Remains null when no row matches, so callers get null rather than an empty list and
			// must check for it.
			List<ModificacaoCarteiraCreditoVinculado> listaComCertificadoRecebivelItam = null;
			ModificacaoCarteiraCreditoVinculado certificadoRecebivelItam = null;

			try
			{
				#region SQL SELECT
				StringBuilder sql = new StringBuilder();
				sql.Append(" SELECT ");
				sql.Append(" NUM_IDT_MODF_CART NumeroIdentificacaoModificacaoCarteira, ");
				sql.Append(" NUM_IDT_VLMO NumeroIdentificacaoValorMobiliario, ");
				sql.Append(" COD_EVEN_MODF_CART CodigoEventoModificacaoCarteira, ");
				sql.Append(" DESC_OUTR_EVEN DescricaoOutroEvento, ");
				sql.Append(" VAL_MODF_CART ValorModificacaoCarteira, ");
				sql.Append(" TXT_JUST_MODF_CART TextoJustificativaModificacaoCarteira ");
				sql.Append(" FROM TFREMODF_CART_CRE_VINC ");
				sql.Append(" WHERE ");
				sql.Append(" NUM_IDT_VLMO = @NumeroIdentificacaoValorMobiliario ");
				#endregion

				//Cria o comando SQL
				this.Database.CreateSqlStringCommand(sql.ToString());

				this.Database.AddInParameter(
					"@NumeroIdentificacaoValorMobiliario", numeroIdentificacaoValorMobiliario);

				using (IDataReader dr = this.Database.ExecuteReader())
				{
					// Reads every row for the security, in whatever order the database returns
					// them, since there is no ORDER BY.
					while (dr.Read())
					{
						// The list is created on the first row only, which is what keeps the
						// no-rows result null.
						if (listaComCertificadoRecebivelItam == null)
						{
							listaComCertificadoRecebivelItam = new List<ModificacaoCarteiraCreditoVinculado>();
						}

						// A new object for each row keeps the list entries from sharing one
						// instance.
						certificadoRecebivelItam = new ModificacaoCarteiraCreditoVinculado();
						certificadoRecebivelItam.NumeroIdentificacaoModificacaoCarteira =
							this.RetornarCampo(dr["NumeroIdentificacaoModificacaoCarteira"], certificadoRecebivelItam.NumeroIdentificacaoModificacaoCarteira);
						certificadoRecebivelItam.NumeroIdentificacaoValorMobiliario =
							this.RetornarCampo(dr["NumeroIdentificacaoValorMobiliario"], certificadoRecebivelItam.NumeroIdentificacaoValorMobiliario);
						certificadoRecebivelItam.CodigoEventoModificacaoCarteira =
							this.RetornarCampo(dr["CodigoEventoModificacaoCarteira"], certificadoRecebivelItam.CodigoEventoModificacaoCarteira);
						certificadoRecebivelItam.DescricaoOutroEvento =
							this.RetornarCampo(dr["DescricaoOutroEvento"], certificadoRecebivelItam.DescricaoOutroEvento);
						certificadoRecebivelItam.ValorModificacaoCarteira =
							this.RetornarCampo(dr["ValorModificacaoCarteira"], certificadoRecebivelItam.ValorModificacaoCarteira);
						certificadoRecebivelItam.TextoJustificativaModificacaoCarteira =
							this.RetornarCampo(dr["TextoJustificativaModificacaoCarteira"], certificadoRecebivelItam.TextoJustificativaModificacaoCarteira);
						
						listaComCertificadoRecebivelItam.Add(certificadoRecebivelItam);
					}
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

			return listaComCertificadoRecebivelItam;
		}

		/// <summary>
		/// Busca a quantidade de registros filtrados pelo parâmetro informado.
		/// </summary>
		/// <param name="numeroSequencialDocumento">Número sequencial do documento usado para filtrar os registros.</param>
		/// <returns>Quantidade de registros localizados.</returns>
		public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
		{
			// Replaced by the parsed count whenever the query succeeds; any failure is rethrown,
			// so the method returns only a real count.
			long quantidadeRegistros = -1;

			try
			{
				#region SQL SELECT
				StringBuilder sql = new StringBuilder();
				sql.Append(" SELECT COUNT(*) ");
				sql.Append(" FROM TFREMODF_CART_CRE_VINC ");
				// COUNT(*) returns 0 when no row has this document number, so zero is a normal
				// result.
				sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
				#endregion

				//Cria o comando SQL
				this.Database.CreateSqlStringCommand(sql.ToString());

				this.Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				// The scalar is turned into text and parsed with the current culture, e.g. 3
				// becomes "3" and then 3L.
				quantidadeRegistros = long.Parse(this.Database.ExecuteScalar().ToString());
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return quantidadeRegistros;
		}
        #endregion

        #region Implementação dos Métodos da Interface IDisposable
        /// <summary>
        /// Closes the connection only for an explicit dispose (disposing true) that has not run
        /// before. base.Dispose sits in finally, so it still runs if closing throws.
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

        #region Métodos Privados
        /// <summary>
        /// Closes only a connection that exists and is not already Closed, so the repeated calls
        /// from every method's finally block and from Dispose are harmless.
        /// </summary>
        private void FecharConexao()
        {
            if (this._conexao != null)
            {
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        }
        #endregion
    }
}
