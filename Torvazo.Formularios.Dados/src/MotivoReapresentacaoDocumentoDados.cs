/*
 * Reads and writes the reasons a document was presented again, in two tables: TFREMOTV_RAPR_DOCM,
 * and TIPDADO_RAPR, which the IPE methods join to the documents in TFREDOCM. Most public methods
 * follow the same sequence on the inherited Database. They build a SQL string, create a command
 * from it, attach parameters, and execute it. They then map each row onto a
 * MotivoReapresentacaoDocumento through RetornarCampo and call FecharConexao in a finally block.
 * Several IPE list methods add their rows to two list fields instead of new local lists, so
 * results pile up across calls on one instance. Two of those methods call themselves to follow a
 * chain of previous protocols. The constructor refuses any assinatura other than the class
 * constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
namespace Torvazo.Formularios.Dados
{
	/// <summary>
	/// The Database property, RetornarCampo and the Dispose(bool) pattern used below come from
	/// DadosBase. The two list fields are never cleared in this class, so a caller who needs fresh
	/// results from the list-field methods needs a new instance.
	/// </summary>
	public class MotivoReapresentacaoDocumentoDados : DadosBase
	{
		#region Atributos
		/// <summary>
		/// This is the only assinatura value the constructor accepts. Any other string, including
		/// null, makes construction throw.
		/// </summary>
		private const string ASSINATURA = "74CCD01C-91CC-45e9-AE8C-64E0A337B8A3";

		/// <summary>
		/// This is the connection that FecharConexao closes, but only when it is not null and not
		/// already closed.
		/// </summary>
		private IDbConnection _conexao;

		/// <summary>
		/// Dispose(bool) checks this flag before it closes the connection.
		/// </summary>
		private bool _isDisposed = false;

		/// <summary>
		/// ListarProtocoloAnteriorIPE, ListarMotivoAtualIpe and IpeListarMotivo share this result
		/// list. Each call adds its rows and returns this same object. Rows from earlier calls on
		/// the instance stay in it, and a caller that keeps the returned list sees rows added by
		/// later calls.
		/// </summary>
		private List<MotivoReapresentacaoDocumento> listMotivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();
		/// <summary>
		/// This list collects the results of the two recursive chain walks,
		/// ListarMotivosAnterioresIPE(motivo) and ListarMotivosIPE. Every level of recursion adds
		/// to it, which is how nested calls pass their rows back to the outermost call without
		/// merging return values.
		/// </summary>
		private List<MotivoReapresentacaoDocumento> listMotivosReapresentacaoDocumentoAnterior = new List<MotivoReapresentacaoDocumento>();

		#endregion

		#region Construtores
		/// <summary>
		/// Inicializa a classe com a base de dados e a assinatura do assembly
		/// </summary>
		public MotivoReapresentacaoDocumentoDados(Database database, string assinatura)
			: base(database, assinatura)
        {
			// The base constructor has already received database; this line sets the property
			// again before the signature check, and it runs even when that check then throws.
			this.Database = database;

			// A plain ordinal string comparison with the constant. A mismatch ends construction
			// with an Exception, so no instance ever exists with a wrong signature.
			if (ASSINATURA != assinatura)
			{
				throw new Exception("Assinatura de assembly inválida!");
			}
		}
		#endregion

		#region Métodos

		#region públicos 

		/// <summary>
		/// Salva o Motivo da Reapresentação na Base de Dados
		/// </summary>
		/// <param name="motivoReapresentacaoDocumento">Motivo da Reapresentação que será salvo na base de dados</param>
		public void Salvar(MotivoReapresentacaoDocumento motivoReapresentacaoDocumento)
		{
			// A null argument is rejected before any command is built, so nothing reaches the
			// database.
			if (motivoReapresentacaoDocumento == null)
				throw new Exception("Parâmetro não pode ser nulo!");

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// Inserts one row into TFREMOTV_RAPR_DOCM. NUM_SEQ_MOTV_RAPR is not in the column
				// list, so its value comes from the table definition. The entity does not receive
				// that value afterwards, because only ExecuteNonQuery runs.
				sqlStatement.Append("INSERT INTO");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM");
				sqlStatement.Append(" (NUM_VERS_ANTE_DOCM");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD");
				sqlStatement.Append(", COD_IDIO");
				sqlStatement.Append(", NUM_SEQ_DOCM)");
				sqlStatement.Append(" VALUES");
				sqlStatement.Append(" (@NumeroVersaoAnteriorDocumento");
				sqlStatement.Append(", @DescricaoMotivoReapresentacaoDocumento");
				sqlStatement.Append(", @ProtocoloIpe");
				sqlStatement.Append(", @CodigoIdioma");
				sqlStatement.Append(", @NumeroSequencialDocumento)");

				// The command is created first and its parameters are attached afterwards. Every
				// method here uses this order on the shared Database.
				Database.CreateSqlStringCommand(sqlStatement.ToString());
				// VersaoDocumento is written to NUM_VERS_ANTE_DOCM. Selecionar(long, int) and the
				// Listar overloads read that column back under the alias VersaoDocumento.
				Database.AddInParameter("@NumeroVersaoAnteriorDocumento", motivoReapresentacaoDocumento.VersaoDocumento);
				Database.AddInParameter("@DescricaoMotivoReapresentacaoDocumento", motivoReapresentacaoDocumento.Descricao);
				Database.AddInParameter("@ProtocoloIpe", motivoReapresentacaoDocumento.ProtocoloIpe);
				Database.AddInParameter("@CodigoIdioma", motivoReapresentacaoDocumento.CodigoIdioma);
				Database.AddInParameter("@NumeroSequencialDocumento", motivoReapresentacaoDocumento.NumeroSequencialDocumento);

				Database.ExecuteNonQuery();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				// Runs whether the insert succeeds or throws. The catch block only rethrows, so
				// the original exception reaches the caller after the close attempt.
				FecharConexao();
			}
		}

		/// <summary>
		/// Excluir o Motivo da Reapresentação na Base de Dados
		/// </summary>
		public void Excluir(int numeroSequencialMotivoReapresentacao)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// Deletes by NUM_SEQ_MOTV_RAPR. A key that matches no row deletes nothing and
				// raises no error here, because the result of ExecuteNonQuery is not examined.
				sqlStatement.Append("DELETE FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" NUM_SEQ_MOTV_RAPR = @NumeroSequencialMotivoReapresentacao");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroSequencialMotivoReapresentacao", numeroSequencialMotivoReapresentacao);
				Database.ExecuteNonQuery();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}
        }

		public void Atualizar(MotivoReapresentacaoDocumento motivoReapresentacaoDocumento)
		{
			if (motivoReapresentacaoDocumento == null)
				throw new Exception("Parâmetro não pode ser nulo!");

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// Changes only the description, the IPE protocol and the language.
				// NUM_VERS_ANTE_DOCM and NUM_SEQ_DOCM keep their stored values. The row is found
				// by the entity's NumeroSequencialMotivoReapresentacao, so a key that matches no
				// row changes nothing.
				sqlStatement.Append("UPDATE");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM");
				sqlStatement.Append(" SET");
				sqlStatement.Append(" DESC_MOTV_RAPR_DOCM = @Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD = @ProtocoloIpe");
				sqlStatement.Append(", COD_IDIO = @CodigoIdioma");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" NUM_SEQ_MOTV_RAPR = @NumeroSequencialMotivoReapresentacao");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@Descricao", motivoReapresentacaoDocumento.Descricao);
				Database.AddInParameter("@ProtocoloIpe", motivoReapresentacaoDocumento.ProtocoloIpe);
				Database.AddInParameter("@CodigoIdioma", motivoReapresentacaoDocumento.CodigoIdioma);
				Database.AddInParameter("@NumeroSequencialMotivoReapresentacao", motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
				Database.ExecuteNonQuery();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}
        }

		public MotivoReapresentacaoDocumento Selecionar(long numeroSequencialDocumento, int versaoDocumento)
		{
			MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = null;
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// Each column is aliased to the entity property it fills, so the mapping below can
				// index the reader by those aliases. Renaming an alias means renaming the matching
				// dataReader key too.
				sqlStatement.Append("SELECT");
				sqlStatement.Append(" NUM_VERS_ANTE_DOCM VersaoDocumento");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
				sqlStatement.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
				sqlStatement.Append(", NUM_SEQ_MOTV_RAPR NumeroSequencialMotivoReapresentacao");
				sqlStatement.Append(", COD_IDIO CodigoIdioma");
				sqlStatement.Append(" FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM MotivoReapresentacaoDocumento");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_VERS_ANTE_DOCM = @VersaoDocumento");
				sqlStatement.Append(" AND");
				// Together with the version filter above, this looks up the reason stored for one
				// document at one earlier version.
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@VersaoDocumento", versaoDocumento);
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				// The using block disposes the reader before the finally block calls
				// FecharConexao.
				using(IDataReader dataReader = Database.ExecuteReader())
				{
					// Only the first row is mapped; further matches are ignored, and no match
					// leaves the method returning null.
					if(dataReader.Read())
					{
						motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						// This overload and Listar(long) fill CodigoIdioma. Selecionar(int),
						// Listar() and Listar(long, int, DateTime, int, long) do not, even though
						// their queries select the column.
						motivoReapresentacaoDocumento.CodigoIdioma = RetornarCampo(dataReader["CodigoIdioma"], motivoReapresentacaoDocumento.CodigoIdioma);
						motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return motivoReapresentacaoDocumento;
        }

		public MotivoReapresentacaoDocumento Selecionar(int numeroSequencialMotivoReapresentacao)
		{
			MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = null;
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				sqlStatement.Append("SELECT");
				sqlStatement.Append(" NUM_VERS_ANTE_DOCM VersaoDocumento");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
				sqlStatement.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
				sqlStatement.Append(", NUM_SEQ_MOTV_RAPR NumeroSequencialMotivoReapresentacao");
				sqlStatement.Append(", COD_IDIO CodigoIdioma");
				sqlStatement.Append(" FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM MotivoReapresentacaoDocumento");
				sqlStatement.Append(" WHERE");
				// Looks up one reason by its own key, NUM_SEQ_MOTV_RAPR. The result is null when
				// that key has no row.
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_SEQ_MOTV_RAPR = @NumeroSequencialMotivoReapresentacao");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroSequencialMotivoReapresentacao", numeroSequencialMotivoReapresentacao);

				using(IDataReader dataReader = Database.ExecuteReader())
				{
					if(dataReader.Read())
					{
						motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return motivoReapresentacaoDocumento;
		}

		/// <summary>
		/// Listar os Motivos de Reapresentação na Base de Dados
		/// </summary>
		/// <returns>Lista de todos os Motivos de Reapresentação na Base de Dados</returns>
		public List<MotivoReapresentacaoDocumento> Listar()
		{
			// The list is created before the query, so an empty table or a failed read that gets
			// that far still yields a non-null list for the return.
			List<MotivoReapresentacaoDocumento> motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// There is no WHERE clause, so every row of TFREMOTV_RAPR_DOCM is read into
				// memory. With no ORDER BY, the rows come in whatever order the server returns
				// them.
				sqlStatement.Append("SELECT");
				sqlStatement.Append(" NUM_VERS_ANTE_DOCM VersaoDocumento");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
				sqlStatement.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
                sqlStatement.Append(", NUM_SEQ_MOTV_RAPR NumeroSequencialMotivoReapresentacao");
                sqlStatement.Append(", COD_IDIO CodigoIdioma");
				sqlStatement.Append(" FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM MotivoReapresentacaoDocumento");

				Database.CreateSqlStringCommand(sqlStatement.ToString());

				using(IDataReader dataReader = Database.ExecuteReader())
				{
					while(dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);

						motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return motivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> Listar(long numeroSequencialDocumento)
		{
			List<MotivoReapresentacaoDocumento> motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				sqlStatement.Append("SELECT");
				sqlStatement.Append(" NUM_VERS_ANTE_DOCM VersaoDocumento");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
				sqlStatement.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
				sqlStatement.Append(", NUM_SEQ_MOTV_RAPR NumeroSequencialMotivoReapresentacao");
				sqlStatement.Append(", COD_IDIO CodigoIdioma");
				sqlStatement.Append(" FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM MotivoReapresentacaoDocumento");
				sqlStatement.Append(" WHERE");
				// Filters only by document, so this returns the reasons of every earlier version
				// of that document. Listar(long, int, DateTime, int, long) narrows this result in
				// memory by version.
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				using(IDataReader dataReader = Database.ExecuteReader())
				{
					while(dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.CodigoIdioma = RetornarCampo(dataReader["CodigoIdioma"], motivoReapresentacaoDocumento.CodigoIdioma);
						motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);

						motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}

			return motivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> Listar(long numeroSequencialDocumento, int tipoDocumento, DateTime dataReferencia, int versaoDocumento, long numeroSequencialRegistroNORROVIO)
		{
			List<MotivoReapresentacaoDocumento> motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();

			// Se passar o numeroSequencialDocumento faz uma busca para reaproveitar as motivos das versões anteriores
			if(numeroSequencialDocumento > 0)
			{
				// A positive document number reuses Listar(long) and keeps only the rows whose
				// VersaoDocumento is below versaoDocumento. Example: stored versions 1, 2 and 3
				// with versaoDocumento 3 keep versions 1 and 2. This branch ignores tipoDocumento,
				// dataReferencia and numeroSequencialRegistroNORROVIO.
				motivosReapresentacaoDocumento = Listar(numeroSequencialDocumento).FindAll(delegate(MotivoReapresentacaoDocumento item) { return item.VersaoDocumento < versaoDocumento; });
			}
			else
			{
				// A document number of zero or less switches to a search across all documents with
				// the same registry, reference year and document type, for reasons attached to
				// versions below versaoDocumento.
				try
				{
					StringBuilder sqlStatement = new StringBuilder();

					// DISTINCT merges rows that repeat the same version, description, IPE protocol
					// and language across documents. The last two columns are fixed literals, so
					// they never keep rows apart. Every entity returned carries -666 and 0 in
					// those fields instead of stored keys.
					sqlStatement.Append(" SELECT DISTINCT");
					sqlStatement.Append("	  MotivoReapresentacaoDocumento.NUM_VERS_ANTE_DOCM VersaoDocumento");
					sqlStatement.Append("	, MotivoReapresentacaoDocumento.DESC_MOTV_RAPR_DOCM Descricao");
					sqlStatement.Append("	, MotivoReapresentacaoDocumento.NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
					sqlStatement.Append("	, MotivoReapresentacaoDocumento.COD_IDIO CodigoIdioma");
					sqlStatement.Append("	, -666                                            NumeroSequencialDocumento");
					sqlStatement.Append("	, 0                                               NumeroSequencialMotivoReapresentacao");
					sqlStatement.Append(" FROM");
					sqlStatement.Append("	TFREMOTV_RAPR_DOCM	MotivoReapresentacaoDocumento");
					sqlStatement.Append("	INNER JOIN");
					sqlStatement.Append("	TFREDOCM			Documento				on");
					sqlStatement.Append("		MotivoReapresentacaoDocumento.NUM_SEQ_DOCM	=	documento.NUM_SEQ_DOCM");
					sqlStatement.Append(" WHERE");
					sqlStatement.Append("		MotivoReapresentacaoDocumento.NUM_VERS_ANTE_DOCM < @NumeroVersaoDocumento");
					sqlStatement.Append("	AND	Documento.NUM_SEQ_REG_NORROVIO		= @NumeroSequencialRegistroNORROVIO");
					// Only the year of DATA_REF_DOCM is compared, against dataReferencia.Year, so
					// any two reference dates in the same year select the same documents.
					sqlStatement.Append("	AND DATEPART(year, Documento.DATA_REF_DOCM)	= @AnoReferencia");
					sqlStatement.Append("	AND documento.COD_TIPO_DOCM			= @CodigoTipoDocumento");

					Database.CreateSqlStringCommand(sqlStatement.ToString());
					Database.AddInParameter("@NumeroVersaoDocumento", versaoDocumento);
					Database.AddInParameter("@NumeroSequencialRegistroNORROVIO", numeroSequencialRegistroNORROVIO);
					Database.AddInParameter("@AnoReferencia", dataReferencia.Year);
					Database.AddInParameter("@CodigoTipoDocumento", tipoDocumento);

					using(IDataReader dataReader = Database.ExecuteReader())
					{
						while(dataReader.Read())
						{
							MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

							// CodigoIdioma is selected but not mapped here, so these entities keep
							// that property's initial value.
							motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
							motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
							motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
							motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
							motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);

							motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
						}
					}
				}
				catch(Exception)
				{
					throw;
				}
				finally
				{
					FecharConexao();
				}
			}
			// Both branches yield a non-null list: the result of FindAll or the list filled by the
			// query.
			return motivosReapresentacaoDocumento;
		}


		/// <summary>
		/// Salva o Motivo da Reapresentação na Base de Dados
		/// </summary>
		/// <param name="motivoReapresentacaoDocumento">Motivo da Reapresentação que será salvo na base de dados</param>
		public void SalvarIpe(Documento ipe, MotivoReapresentacaoDocumento motivoReapresentacaoDocumento)
		{
			// Only motivoReapresentacaoDocumento is checked. A null ipe throws
			// NullReferenceException at its first property access below, after the command has
			// already been created.
			if(motivoReapresentacaoDocumento == null)
				throw new Exception("Parâmetro não pode ser nulo!");

			try
			{
				#region SQL
				StringBuilder sqlStatement = new StringBuilder();

				// Writes one TIPDADO_RAPR row that combines document header fields from ipe with
				// the reason text. Descricao is the only value taken from
				// motivoReapresentacaoDocumento.
				sqlStatement.Append("INSERT INTO TIPDADO_RAPR (");
				sqlStatement.Append(" NUM_PROT_ANTE ");
				sqlStatement.Append(",TIPO_APRE_ARQ ");
				sqlStatement.Append(",TIPO_ARQ ");
				sqlStatement.Append(",COD_TIPO ");
				sqlStatement.Append(",COD_CLAS ");
				sqlStatement.Append(",COD_CATG ");
				sqlStatement.Append(",COD_ESPE ");
				sqlStatement.Append(",COD_FORT_ARQ ");
				sqlStatement.Append(",COD_DRI ");
				sqlStatement.Append(",COD_TIPO_SOC_EMSS ");
				sqlStatement.Append(",DATA_REF_ARQ ");
				sqlStatement.Append(",COD_NORROVIO ");
				sqlStatement.Append(",DATA_RECM_ARQ ");
				sqlStatement.Append(",NUM_PROT_ARQ ");
				sqlStatement.Append(",DESC_MOTV_RAPR ");
				sqlStatement.Append(",NUM_EXIG_RAPR ");
				sqlStatement.Append(",NUM_SEQ_DOCM ");
				sqlStatement.Append(") VALUES (");

				
				sqlStatement.Append(" @NumeroProtocoloAnterior");
				sqlStatement.Append(",@TipoApresentacaoArquivo");
				sqlStatement.Append(",@TipoArquivo");
				sqlStatement.Append(",@CodigoTipo");
				sqlStatement.Append(",@CodigoClassificacao");
				sqlStatement.Append(",@CodigoCategoria");
				sqlStatement.Append(",@CodigoEspecie");
				sqlStatement.Append(",@CodigoFormatoArquivo");
				sqlStatement.Append(",@CodigoDri");
				sqlStatement.Append(",@CodigoTipoSociedadeEmissora");
				sqlStatement.Append(",@DataReferenciaArquivo");
				sqlStatement.Append(",@CodigoNorrovio");
				sqlStatement.Append(",@DataRecebimentoArquivo");
				sqlStatement.Append(",@NumeroProtocoloArquivo");
				sqlStatement.Append(",@DescricaoMotivoReapresentacao");
				sqlStatement.Append(",@NumeroExigenciaCMV");
				sqlStatement.Append(",@NumeroSequencialDocumento");
				sqlStatement.Append(")");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());

				Database.AddInParameter("@NumeroProtocoloAnterior", ipe.NumeroProtocoloAnterior);
				Database.AddInParameter("@TipoApresentacaoArquivo", ipe.CodigoTipoApresentacao);
				// The file type is always the IPE member of TipoArquivo, whatever ipe contains.
				Database.AddInParameter("@TipoArquivo", TipoArquivo.IPE);
				Database.AddInParameter("@CodigoTipo", ipe.CodigoTipo);
				Database.AddInParameter("@CodigoClassificacao", ipe.CodigoClassificacao);
				Database.AddInParameter("@CodigoCategoria", ipe.CodigoCategoria);
				Database.AddInParameter("@CodigoEspecie", ipe.CodigoEspecie);
				Database.AddInParameter("@CodigoFormatoArquivo", ipe.CodigoFormatoArquivo);
				// COD_DRI is always written as 0.
				Database.AddInParameter("@CodigoDri", 0);
				// ipe.CompanhiaAberta must be a RegistroNorrovio, or the cast throws
				// InvalidCastException.
				Database.AddInParameter("@CodigoTipoSociedadeEmissora", ((RegistroNorrovio)ipe.CompanhiaAberta).CodigoTipoParticipante);
				Database.AddInParameter("@DataReferenciaArquivo", ipe.DataReferenciaDocumento);
				Database.AddInParameter("@CodigoNorrovio", ((RegistroNorrovio)ipe.CompanhiaAberta).CodigoNorrovio);
				Database.AddInParameter("@DataRecebimentoArquivo", ipe.DataRecebimentoArquivo);
				Database.AddInParameter("@NumeroProtocoloArquivo", ipe.ProtocoloEntrega);
				Database.AddInParameter("@DescricaoMotivoReapresentacao", motivoReapresentacaoDocumento.Descricao);
				Database.AddInParameter("@NumeroExigenciaCMV", ipe.NumeroExigenciaReapresentacaoNorrovio);
				// A document number of 0 is stored as NULL in NUM_SEQ_DOCM; any other value is
				// stored as given. Rows stored with NULL are dropped by the INNER JOIN queries in
				// ListarIpe. AlterarNumeroSequencialMotivoIpe can later set the number on every
				// row that shares a previous protocol.
				if (ipe.NumeroSequencialDocumento == 0)
					Database.AddInParameter("@NumeroSequencialDocumento", DBNull.Value);
				else
					Database.AddInParameter("@NumeroSequencialDocumento", ipe.NumeroSequencialDocumento);

				Database.ExecuteNonQuery();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}
        }

		/// <summary>
		/// Excluir o Motivo da Reapresentação na Base de Dados
		/// </summary>
		public void ExcluirIpe(int numeroSequencialMotivoReapresentacao)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// Runs the same DELETE as Excluir, on TFREMOTV_RAPR_DOCM by NUM_SEQ_MOTV_RAPR, so
				// TIPDADO_RAPR rows are not touched here.
				sqlStatement.Append("DELETE FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" NUM_SEQ_MOTV_RAPR = @NumeroSequencialMotivoReapresentacao");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroSequencialMotivoReapresentacao", numeroSequencialMotivoReapresentacao);
				Database.ExecuteNonQuery();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				FecharConexao();
			}
        }

		public void AtualizarIpe(MotivoReapresentacaoDocumento motivoReapresentacaoDocumento)
		{
			if (motivoReapresentacaoDocumento == null)
				throw new Exception("Parâmetro não pode ser nulo!");

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region SQL
				sqlStatement.Append(" UPDATE");
				sqlStatement.Append(" TIPDADO_RAPR");
				sqlStatement.Append(" SET");
				// Only the description changes. The match is on NUM_SEQ_DOCM rather than on a
				// per-reason key, so every TIPDADO_RAPR row of that document gets the new text,
				// and rows whose NUM_SEQ_DOCM is NULL are never matched.
				sqlStatement.Append(" DESC_MOTV_RAPR = @Descricao");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				#endregion

				Database.AddInParameter("@Descricao", motivoReapresentacaoDocumento.Descricao);
				Database.AddInParameter("@NumeroSequencialDocumento", motivoReapresentacaoDocumento.NumeroSequencialDocumento);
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

		public MotivoReapresentacaoDocumento SelecionarIpe(long numeroSequencialDocumento, int versaoDocumento)
		{
			MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = null;
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region Sql
				// Same statement and single-row mapping as Selecionar(long, int), reading
				// TFREMOTV_RAPR_DOCM. CodigoIdioma is left unmapped, and the result is null when
				// nothing matches.
				sqlStatement.Append("SELECT");
				sqlStatement.Append(" NUM_VERS_ANTE_DOCM VersaoDocumento");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
				sqlStatement.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
				sqlStatement.Append(", NUM_SEQ_MOTV_RAPR NumeroSequencialMotivoReapresentacao");
				sqlStatement.Append(", COD_IDIO CodigoIdioma");
				sqlStatement.Append(" FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM MotivoReapresentacaoDocumento");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_VERS_ANTE_DOCM = @VersaoDocumento");
				sqlStatement.Append(" AND");
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_SEQ_DOCM = @NumeroSequencialDocumento");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@VersaoDocumento", versaoDocumento);
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					if (dataReader.Read())
					{
						motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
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

			return motivoReapresentacaoDocumento;
        }

		public MotivoReapresentacaoDocumento SelecionarIpe(int numeroSequencialMotivoReapresentacao)
		{
			MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = null;
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				// Same lookup as Selecionar(int): the reason with the given NUM_SEQ_MOTV_RAPR from
				// TFREMOTV_RAPR_DOCM, or null when that key is absent.
				sqlStatement.Append("SELECT");
				sqlStatement.Append(" NUM_VERS_ANTE_DOCM VersaoDocumento");
				sqlStatement.Append(", DESC_MOTV_RAPR_DOCM Descricao");
				sqlStatement.Append(", NUM_PROT_IPE_ALTE_CAD ProtocoloIpe");
				sqlStatement.Append(", NUM_SEQ_DOCM NumeroSequencialDocumento");
				sqlStatement.Append(", NUM_SEQ_MOTV_RAPR NumeroSequencialMotivoReapresentacao");
				sqlStatement.Append(", COD_IDIO CodigoIdioma");
				sqlStatement.Append(" FROM");
				sqlStatement.Append(" TFREMOTV_RAPR_DOCM MotivoReapresentacaoDocumento");
				sqlStatement.Append(" WHERE");
				sqlStatement.Append(" MotivoReapresentacaoDocumento.NUM_SEQ_MOTV_RAPR = @NumeroSequencialMotivoReapresentacao");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroSequencialMotivoReapresentacao", numeroSequencialMotivoReapresentacao);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					if (dataReader.Read())
					{
						motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], motivoReapresentacaoDocumento.NumeroSequencialDocumento);
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["Descricao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["ProtocoloIpe"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao = RetornarCampo(dataReader["NumeroSequencialMotivoReapresentacao"], motivoReapresentacaoDocumento.NumeroSequencialMotivoReapresentacao);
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

			return motivoReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> ListarIpe()
		{
			List<MotivoReapresentacaoDocumento> motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				// Reads every TIPDADO_RAPR row joined to its document. The INNER JOIN drops rows
				// whose NUM_SEQ_DOCM is NULL or names no document. The version comes from the
				// document's NUM_VERS_DOCM, not from the reason row.
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append(" RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append(",DOCM.NUM_VERS_DOCM AS VersaoDocumento ");
				sqlStatement.Append(",RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" INNER JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON RAPR.NUM_SEQ_DOCM  = DOCM.NUM_SEQ_DOCM ");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						// Only version, description and protocol are set; the key fields keep
						// their initial values.
						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIpe);

						motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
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

			return motivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> ListarIpe(long numeroSequencialDocumento)
		{
			// Builds one document's reason history in two steps. First it reads the document's own
			// TIPDADO_RAPR rows, then the rows of the previous protocol they point to. The
			// versions of those entries are derived by counting down from the document's version,
			// not read for each earlier row.
			List<MotivoReapresentacaoDocumento> motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();
			// The value -1 means no row with a previous protocol was found, and it causes the
			// second query to be skipped.
			int idNumeroProtocoloAnterior = -1;
			int versaoDocumento = 0;

			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append("  ,DOCM.NUM_VERS_DOCM AS VersaoDocumento ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" INNER JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON RAPR.NUM_SEQ_DOCM  = DOCM.NUM_SEQ_DOCM ");
				sqlStatement.Append(" WHERE RAPR.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						// Rows without a previous protocol are skipped entirely, so a first
						// presentation adds nothing to this list.
						if (dataReader["NumeroProtocoloAnterior"] != DBNull.Value && dataReader["NumeroProtocoloAnterior"].ToString() != string.Empty)
						{
							// int.Parse throws FormatException for a protocol that is not an
							// integer. Each qualifying row overwrites both variables, so when
							// there are several rows, the last one read decides which previous
							// protocol is followed.
							idNumeroProtocoloAnterior = int.Parse(dataReader["NumeroProtocoloAnterior"].ToString());
                            versaoDocumento = int.Parse(dataReader["VersaoDocumento"].ToString());
							MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();
							// The entry is labelled one version below the document: a document at
							// version 3 gives an entry with VersaoDocumento 2. Its ProtocoloIpe is
							// the previous protocol from NumeroProtocoloAnterior, not this row's
							// own NUM_PROT_ARQ.
							versaoDocumento--;
							motivoReapresentacaoDocumento.VersaoDocumento = versaoDocumento;
							motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
							motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloIpe);
							motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
						}
					}
				}

				// This method runs at most two queries, so the history it returns reaches only one
				// step behind the document. ListarMotivosIPE and
				// ListarMotivosAnterioresIPE(motivo) follow the chain further by recursion.
				if (idNumeroProtocoloAnterior != -1)
				{
					sqlStatement = new StringBuilder();

					#region sql
					sqlStatement.Append(" SELECT ");
					sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
					sqlStatement.Append("  ,DOCM.NUM_VERS_DOCM AS VersaoDocumento ");
					sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
					sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
					sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
					sqlStatement.Append(" LEFT JOIN TFREDOCM DOCM ");
					// The LEFT JOIN keeps reason rows whose protocol has no matching document,
					// because the WHERE clause filters only on RAPR.NUM_PROT_ARQ from the left
					// table.
					sqlStatement.Append(" ON DOCM.NUM_PROT_ENTR = RAPR.NUM_PROT_ARQ");
					sqlStatement.Append(" WHERE RAPR.NUM_PROT_ARQ = @NumeroProtocoloAnterior ");
					#endregion

					Database.CreateSqlStringCommand(sqlStatement.ToString());
					Database.AddInParameter("@NumeroProtocoloAnterior", idNumeroProtocoloAnterior);

					using (IDataReader dataReader = Database.ExecuteReader())
					{
						while (dataReader.Read())
						{
							MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();
							// Counting continues down from the value the first loop left.
							// Continuing the example, the first row here gets version 1 and a
							// second row would get 0.
							versaoDocumento--;
							motivoReapresentacaoDocumento.VersaoDocumento = versaoDocumento;
							motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
							motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIpe);

							motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);

							idNumeroProtocoloAnterior = -1;
							if (dataReader["NumeroProtocoloAnterior"] != DBNull.Value && dataReader["NumeroProtocoloAnterior"].ToString() != string.Empty)
							{
								idNumeroProtocoloAnterior = int.Parse(dataReader["NumeroProtocoloAnterior"].ToString());
							}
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

			return motivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> ListarMotivosAnterioresIPE(int numeroVersaoDocumento, string dataControle)
        {
			// Finds reasons whose previous protocol belongs to a document with the given control
			// date, at the version just before numeroVersaoDocumento. Results go into a new local
			// list, unlike the recursive IPE methods.
			List<MotivoReapresentacaoDocumento> motivosAnteriores = new List<MotivoReapresentacaoDocumento>();
            try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				sqlStatement.Append(" SELECT RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append(" ,RAPR.NUM_PROT_ARQ NumeroProtocolo ");
				sqlStatement.Append(" ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior  ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR  ");
				// The subquery collects the delivery protocols of the matching TFREDOCM rows. The
				// outer query keeps the reasons that name one of those protocols as their previous
				// protocol.
				sqlStatement.Append(" where NUM_PROT_ANTE in (Select num_prot_entr from tfredocm  ");
				sqlStatement.Append(" where data_controle = @DataControle ");
				sqlStatement.Append(" and  num_vers_docm = @NumeroVersao )  ");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
                // DateTime.Parse uses the current culture. It throws FormatException for text it
                // cannot parse and ArgumentNullException for null. Either exception is raised
                // before the command executes, and the finally block still runs.
                DateTime dataConvertida = DateTime.Parse(dataControle);
				// The value is sent as fixed-format text rather than as a DateTime, so the server
				// converts it. This format drops fractions of a second.
				Database.AddInParameter("@DataControle", dataConvertida.ToString("yyyy-MM-dd HH:mm:ss"));
				// The search looks one version back: numeroVersaoDocumento 4 searches documents at
				// version 3.
				Database.AddInParameter("@NumeroVersao", numeroVersaoDocumento - 1);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();
						// Each entry is labelled with numeroVersaoDocumento itself, not with the
						// version searched. With 4 as input, rows found through version-3
						// documents get VersaoDocumento 4.
						motivoReapresentacaoDocumento.VersaoDocumento = numeroVersaoDocumento;
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIpe);
						motivoReapresentacaoDocumento.ProtocoloAnterior = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloAnterior);

						motivosAnteriores.Add(motivoReapresentacaoDocumento);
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

			return motivosAnteriores;
        }

		public List<MotivoReapresentacaoDocumento> ListarMotivosAnterioresIPE(MotivoReapresentacaoDocumento motivo)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				// Fetches the reason rows whose own protocol equals motivo.ProtocoloAnterior, one
				// step back in the chain, and recurses from each row that names a previous
				// protocol of its own. A null motivo throws NullReferenceException when the
				// parameter is added.
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append("  ,DOCM.NUM_VERS_DOCM AS VersaoDocumento ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" LEFT JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON DOCM.NUM_PROT_ENTR = RAPR.NUM_PROT_ARQ");
				sqlStatement.Append(" WHERE RAPR.NUM_PROT_ARQ = @NumeroProtocoloAnterior ");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroProtocoloAnterior", motivo.ProtocoloAnterior);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
						// A version read as 0 is replaced by one less than the caller's version.
						// If motivo is at version 5 and the joined document gives 0, the entry
						// gets 4.
						if (motivoReapresentacaoDocumento.VersaoDocumento == 0)
							motivoReapresentacaoDocumento.VersaoDocumento = motivo.VersaoDocumento - 1;
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIPE = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIPE);
						motivoReapresentacaoDocumento.ProtocoloAnterior = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloAnterior);
						// Each entry is added to the shared field before the recursive call, so
						// entries appear nearest first: the direct predecessor, then its
						// predecessor, and so on.
						listMotivosReapresentacaoDocumentoAnterior.Add(motivoReapresentacaoDocumento);

						if (dataReader["NumeroProtocoloAnterior"] != DBNull.Value && dataReader["NumeroProtocoloAnterior"].ToString() != string.Empty)
						{
							// The recursive call receives the new entry, so its ProtocoloAnterior
							// drives the next lookup and its version the next fallback. The call
							// runs while this reader is still open, and the nested call's finally
							// block calls FecharConexao before the outer loop reads its next row.
							// Recursion stops only at a row with no previous protocol or at a
							// lookup that returns no rows.
							ListarMotivosAnterioresIPE(motivoReapresentacaoDocumento);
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

			// Returns the field itself, so every level returns the same list and the top-level
			// caller sees the rows of all levels.
			return listMotivosReapresentacaoDocumentoAnterior;
		}

		public List<MotivoReapresentacaoDocumento> ListarMotivosIPE(string numeroProtocoloAnterior, int numeroVersao)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" LEFT JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON DOCM.NUM_PROT_ENTR = RAPR.NUM_PROT_ARQ");
				sqlStatement.Append(" WHERE RAPR.NUM_PROT_ARQ = @NumeroProtocoloAnterior ");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroProtocoloAnterior", numeroProtocoloAnterior);

                // Versions count down by one per level from numeroVersao. Called with 5, this
                // level's rows get 4, their predecessors get 3, and so on, with no lower bound.
                int versaoDocumento = numeroVersao - 1;
				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

                        motivoReapresentacaoDocumento.VersaoDocumento = versaoDocumento;
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIPE = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIPE);
						motivoReapresentacaoDocumento.ProtocoloAnterior = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloAnterior);
                        listMotivosReapresentacaoDocumentoAnterior.Add(motivoReapresentacaoDocumento);
                        if (dataReader["NumeroProtocoloAnterior"] != DBNull.Value && dataReader["NumeroProtocoloAnterior"].ToString() != string.Empty)
						{
							// The recursive call receives this level's version, so the next level
							// subtracts one more. The previous protocol is passed as the text read
							// from the reader.
							ListarMotivosIPE(dataReader["NumeroProtocoloAnterior"].ToString(), versaoDocumento);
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

			return listMotivosReapresentacaoDocumentoAnterior;
		}

		public List<MotivoReapresentacaoDocumento> ListarProtocoloAnteriorIPE(string numeroProtocoloAtual, int numeroVersao)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" LEFT JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON DOCM.NUM_PROT_ENTR = RAPR.NUM_PROT_ARQ");
				// A null protocol switches the statement to IS NULL, because comparing with a NULL
				// parameter matches no row in SQL. The parameter is still added below, although
				// that form of the statement does not refer to it.
				if (numeroProtocoloAtual == null)
					sqlStatement.Append(" WHERE RAPR.NUM_PROT_ARQ IS NULL ");
				else
					sqlStatement.Append(" WHERE RAPR.NUM_PROT_ARQ = @NumeroProtocoloAtual ");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroProtocoloAtual", numeroProtocoloAtual);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						// Every row gets numeroVersao unchanged; no counting down happens here.
						motivoReapresentacaoDocumento.VersaoDocumento = numeroVersao;
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIPE = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIPE);
						motivoReapresentacaoDocumento.ProtocoloAnterior = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloAnterior);

						// Adds to the field list that ListarMotivoAtualIpe and IpeListarMotivo
						// also fill, and returns it.
						listMotivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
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

			return listMotivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> ListarMotivoAtualIpe(string dataControle, int numeroVersao)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" LEFT JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON DOCM.NUM_PROT_ENTR = RAPR.NUM_PROT_ARQ");
				// The WHERE clause tests columns of the LEFT JOINed document. Reasons without a
				// matching document therefore fail these tests and are excluded, so the join
				// behaves like an inner join.
				sqlStatement.Append(" WHERE DOCM.DATA_CONTROLE = @DataControle");
				sqlStatement.Append(" AND DOCM.NUM_VERS_DOCM = @NumeroVersao");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				// Parsing follows the same rules as in ListarMotivosAnterioresIPE: current
				// culture, and exceptions for bad or null text before the command executes.
				DateTime dataConvertida = DateTime.Parse(dataControle);
				Database.AddInParameter("@DataControle", dataConvertida.ToString("yyyy-MM-dd HH:mm:ss"));
				Database.AddInParameter("@NumeroVersao", numeroVersao);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						// The version comes from the argument rather than from the row, so every
						// entry of one call carries the same VersaoDocumento.
						motivoReapresentacaoDocumento.VersaoDocumento = numeroVersao;
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIPE = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIPE);
						motivoReapresentacaoDocumento.ProtocoloAnterior = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloAnterior);

						listMotivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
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

			return listMotivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> ListarIpe(long numeroSequencialDocumento, int tipoDocumento, DateTime dataReferencia, int versaoDocumento, long numeroSequencialRegistroNORROVIO)
		{
			List<MotivoReapresentacaoDocumento> motivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();

			// Se passar o numeroSequencialDocumento faz uma busca para reaproveitar as motivos das versões anteriores
			if (numeroSequencialDocumento > 0)
			{
				// A positive document number takes the result of ListarIpe(long) and keeps the
				// entries whose VersaoDocumento is below versaoDocumento. Those entries already
				// carry counted-down versions, so a version-3 document passed with versaoDocumento
				// 3 keeps its version-2 entry.
				motivosReapresentacaoDocumento = ListarIpe(numeroSequencialDocumento).FindAll(delegate(MotivoReapresentacaoDocumento item) { return item.VersaoDocumento < versaoDocumento; });
			}
			else
			{
				try
				{
					StringBuilder sqlStatement = new StringBuilder();

					sqlStatement.Append(" SELECT ");
					sqlStatement.Append(" RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
					sqlStatement.Append(",DOCM.NUM_VERS_DOCM AS VersaoDocumento ");
					sqlStatement.Append(",RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
					sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
					sqlStatement.Append(" INNER JOIN TFREDOCM DOCM ");
					sqlStatement.Append(" ON RAPR.NUM_SEQ_DOCM  = DOCM.NUM_SEQ_DOCM ");
					// This branch runs only when numeroSequencialDocumento is zero or less, and
					// its filter compares NUM_SEQ_DOCM with that same value. tipoDocumento,
					// dataReferencia and numeroSequencialRegistroNORROVIO are not used.
					sqlStatement.Append(" WHERE RAPR.NUM_SEQ_DOCM = @NumeroSequencialDocumento ");


					Database.CreateSqlStringCommand(sqlStatement.ToString());
					Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

					using (IDataReader dataReader = Database.ExecuteReader())
					{
						while (dataReader.Read())
						{
							MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

							motivoReapresentacaoDocumento.VersaoDocumento = RetornarCampo(dataReader["VersaoDocumento"], motivoReapresentacaoDocumento.VersaoDocumento);
							motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
							motivoReapresentacaoDocumento.ProtocoloIpe = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIpe);

							motivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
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
			}
			return motivosReapresentacaoDocumento;
		}

		public List<MotivoReapresentacaoDocumento> IpeListarMotivo(string dataControle, int numeroVersao)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				#region sql
				// Runs the same statement and mapping as ListarMotivoAtualIpe and adds to the same
				// field list. Calling both with the same arguments on one instance therefore lists
				// each matching row twice.
				sqlStatement.Append(" SELECT ");
				sqlStatement.Append("   RAPR.DESC_MOTV_RAPR AS MotivoReapresentacao ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ARQ AS NumeroProtocolo ");
				sqlStatement.Append("  ,RAPR.NUM_PROT_ANTE NumeroProtocoloAnterior ");
				sqlStatement.Append(" FROM TIPDADO_RAPR RAPR ");
				sqlStatement.Append(" LEFT JOIN TFREDOCM DOCM ");
				sqlStatement.Append(" ON DOCM.NUM_PROT_ENTR = RAPR.NUM_PROT_ARQ");
				sqlStatement.Append(" WHERE DOCM.DATA_CONTROLE = @DataControle");
				sqlStatement.Append(" AND DOCM.NUM_VERS_DOCM = @NumeroVersao");
				#endregion

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				DateTime dataConvertida = DateTime.Parse(dataControle);
				Database.AddInParameter("@DataControle", dataConvertida.ToString("yyyy-MM-dd HH:mm:ss"));
				Database.AddInParameter("@NumeroVersao", numeroVersao);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					while (dataReader.Read())
					{
						MotivoReapresentacaoDocumento motivoReapresentacaoDocumento = new MotivoReapresentacaoDocumento();

						motivoReapresentacaoDocumento.VersaoDocumento = numeroVersao;
						motivoReapresentacaoDocumento.Descricao = RetornarCampo(dataReader["MotivoReapresentacao"], motivoReapresentacaoDocumento.Descricao);
						motivoReapresentacaoDocumento.ProtocoloIPE = RetornarCampo(dataReader["NumeroProtocolo"], motivoReapresentacaoDocumento.ProtocoloIPE);
						motivoReapresentacaoDocumento.ProtocoloAnterior = RetornarCampo(dataReader["NumeroProtocoloAnterior"], motivoReapresentacaoDocumento.ProtocoloAnterior);

						listMotivosReapresentacaoDocumento.Add(motivoReapresentacaoDocumento);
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

			return listMotivosReapresentacaoDocumento;
		}

		public bool VerificarMotivoIpe(string numeroProtocoloAnterior)
		{
			// Starts as true and becomes false only when the count reads exactly "0". The result
			// tells whether any TIPDADO_RAPR row names this protocol as its previous protocol.
			bool retorno = true;
			try
			{
				StringBuilder sqlStatement = new StringBuilder();

				sqlStatement.Append(" SELECT COUNT(*) as existe");
				sqlStatement.Append(" FROM TIPDADO_RAPR ");
				sqlStatement.Append(" WHERE NUM_PROT_ANTE = @NumeroProtocoloAnterior");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroProtocoloAnterior", numeroProtocoloAnterior);

				using (IDataReader dataReader = Database.ExecuteReader())
				{
					if (dataReader.Read())
					{
						// COUNT(*) always returns one row. Its value is compared as text, so any
						// nonzero count leaves the result true.
						if (dataReader["existe"].ToString() == "0")
							retorno = false;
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

		public void AlterarNumeroSequencialMotivoIpe(string numeroProtocoloAnterior, long numeroSequencialDocumento)
		{
			try
			{
				StringBuilder sqlStatement = new StringBuilder();
				// Updates every row whose previous protocol matches, which can fill in the
				// NUM_SEQ_DOCM that SalvarIpe stores as NULL when the document number is 0. A
				// protocol with no rows changes nothing.
				sqlStatement.Append("  UPDATE TIPDADO_RAPR");
				sqlStatement.Append(" SET NUM_SEQ_DOCM = @NumeroSequencialDocumento");
				sqlStatement.Append(" WHERE NUM_PROT_ANTE = @NumeroProtocoloAnterior");

				Database.CreateSqlStringCommand(sqlStatement.ToString());
				Database.AddInParameter("@NumeroProtocoloAnterior", numeroProtocoloAnterior);
				Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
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
        #endregion

        #region Private

        #region IDisposable Members

		/// <summary>
		/// Finaliza os recursos utilizados na classe.
		/// </summary>
		/// <param name="disposing">True para fechar conexão</param>
		protected override void Dispose(bool disposing)
		{
			// base.Dispose runs from the finally block, even when closing the connection throws.
			try
			{
				// Dispose.
				if (!_isDisposed)
				{
					// The connection is closed only when disposing is true; otherwise only
					// base.Dispose runs.
					if (disposing)
					{
						// Fecha somente consulta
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

		private void FecharConexao()
		{
			// Closing is skipped when no connection is held or when it is already closed. Repeated
			// calls from each finally block and from Dispose therefore do nothing more.
			if (_conexao != null)
			{
				if (_conexao.State != ConnectionState.Closed)
				{
					_conexao.Close();
				}
			}
		}

        #endregion


        #endregion
        #endregion
    }
}
