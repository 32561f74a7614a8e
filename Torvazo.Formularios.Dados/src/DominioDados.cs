/*
 * Reads every row of the TFREDOMI table into a list of Dominio objects, and fills a parent Dominio
 * from the related-version, related-option and related-table columns. Listar builds its SQL text,
 * sets it as the command on the shared Database with CreateSqlStringCommand and then calls
 * ExecuteReader, so the command must be created before the reader is opened. The constructor
 * refuses to finish unless the caller passes the same signature string as the class constant.
 * FecharConexao runs after the query and from Dispose, and closes the _conexao field only when it
 * is set and still open.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Text;
using System.Data;
using Torvazo.Formularios.Utilidades;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class DominioDados : DadosBase
    {
        #region [CONSTANTES PRIVADAS]
        /// <summary>
        /// Value the assinatura constructor argument must equal; any other string makes
        /// construction throw.
        /// </summary>
        private const string ASSINATURA = "1B8A67AA-2D92-4242-997F-703A7E55E455";
        #endregion

        #region [CONSTRUTORES PÚBLICOS]
        /// <summary>
        /// Construtor público de DominioDados.
        /// <param name="database">Database.</param>
        /// <param name="assinatura">Assinatura.</param>
        /// </summary>
        public DominioDados(Database database, string assinatura) : base(database, assinatura)
        {
            // String != is an ordinal, case-sensitive comparison, so a difference in letter case
            // also counts as a mismatch; the base constructor has already run when this throws.
            if (ASSINATURA != assinatura) throw new Exception("Assinatura de assembly inválida!");
        }
        #endregion

        #region [OUTROS ATRIBUTOS]
        /// <summary>
        /// Connection that FecharConexao closes when it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Read by Dispose to decide whether the connection still needs closing.
        /// </summary>
        private bool _isDisposed = false; 
        #endregion

        #region [MÉTODOS PÚBLICOS]

        /// <summary>
        /// Método responsável por listar objetos da base de dados.
        /// </summary>
        public IList<Dominio> Listar()
        {
            // Starts empty, so a table with no rows yields an empty list rather than null.
            IList<Dominio> dominios = new List<Dominio>();
            try
            {
                StringBuilder scriptSql = new StringBuilder();
                // The column aliases are the names read back through reader[...] below, so
                // renaming an alias needs the matching change in the mapping.
                scriptSql.Append("SELECT");
                scriptSql.Append(" Dominio.NUM_VERS_DOMI NumeroVersaoDominio");
                scriptSql.Append(", Dominio.NUM_VERS_DOMI_RELC NumeroVersaoDominioRelacionado");
                scriptSql.Append(", Dominio.COD_OPC_DOMI CodigoOpcao");
                scriptSql.Append(", Dominio.COD_OPC_DOMI_RELC CodigoOpcaoDominioRelacionado");
                scriptSql.Append(", Dominio.COD_TIPO_UTIL_DOMI CodigoTipoUtilizadorDominio");
                scriptSql.Append(", Dominio.COD_TAB_DOMI CodigoTabelaDominio");
                scriptSql.Append(", Dominio.COD_TAB_DOMI_RELC CodigoTabelaDominioRelacionado");
                scriptSql.Append(" FROM");
                scriptSql.Append(" TFREDOMI Dominio");

                // ExecuteReader below takes no SQL, so it depends on this call having set the
                // command on the same Database first.
                Database.CreateSqlStringCommand(scriptSql.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dominio dominio = new Dominio();
                        // Values go through ToString and int.Parse with Idioma.Cultura; a NULL in
                        // any of these four columns becomes an empty string and makes int.Parse
                        // throw FormatException, which ends the whole listing. VersaoDominio and
                        // its TabelaDominio must already exist on a new Dominio, since they are
                        // written without null checks.
                        dominio.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominio"].ToString(), Idioma.Cultura);
                        dominio.CodigoOpcao = int.Parse(reader["CodigoOpcao"].ToString(), Idioma.Cultura);
                        dominio.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominio"].ToString(), Idioma.Cultura);
                        dominio.CodigoTipoUtilizadorDominio = int.Parse(reader["CodigoTipoUtilizadorDominio"].ToString(), Idioma.Cultura);

                        // The parent is created by whichever related column is non-null first. For
                        // example, a row with only COD_OPC_DOMI_RELC = 7 gets a DominioPai whose
                        // CodigoOpcao is 7, while its version number and table code keep the
                        // values a new Dominio starts with.
                        if (reader["NumeroVersaoDominioRelacionado"] != DBNull.Value)
                        {
                            if (dominio.DominioPai == null) dominio.DominioPai = new Dominio();
                            dominio.DominioPai.VersaoDominio.NumeroVersaoDominio = int.Parse(reader["NumeroVersaoDominioRelacionado"].ToString(), Idioma.Cultura);
                        }
                        if (reader["CodigoOpcaoDominioRelacionado"] != DBNull.Value)
                        {
                            if (dominio.DominioPai == null) dominio.DominioPai = new Dominio();
                            dominio.DominioPai.CodigoOpcao = int.Parse(reader["CodigoOpcaoDominioRelacionado"].ToString(), Idioma.Cultura);
                        }
                        if (reader["CodigoTabelaDominioRelacionado"] != DBNull.Value)
                        {
                            if (dominio.DominioPai == null) dominio.DominioPai = new Dominio();
                            dominio.DominioPai.VersaoDominio.TabelaDominio.CodigoTabelaDominio = int.Parse(reader["CodigoTabelaDominioRelacionado"].ToString(), Idioma.Cultura);
                        }

                        dominios.Add(dominio);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the original exception with its stack trace, and the finally block
                // below still runs.
                throw;
            }
            finally
            {
                // Runs on success and on failure, after the using block has disposed the reader.
                FecharConexao();
            }

            return dominios;
        }
        #endregion

        #region [MÉTODOS PROTEGIDOS]
        /// <summary>
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
                // The connection is closed only when disposing is true, not on a finalizer path;
                // base.Dispose runs afterwards in both cases.
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        this.FecharConexao();
                    }
                }
            
                base.Dispose(disposing);            
        }
        #endregion

        #region [MÉTODOS PRIVADOS]
        /// <summary>
        /// Método privado de fechar conexão com a base de dados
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
