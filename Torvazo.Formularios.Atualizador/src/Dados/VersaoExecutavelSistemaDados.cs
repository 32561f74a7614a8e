/*
 * Keeps the installed program's version in two places: the EmpresasNet.exe.config file in the
 * Program.PathBase folder, which SalvarBuild rewrites and ObterVersaoLocal reads, and the
 * TFRECTRL_VERS_SIST table, reached through the inherited Database object. Each SQL call first
 * prepares its text with CreateSqlStringCommand and then runs it with ExecuteNonQuery or
 * ExecuteReader. Each database method ends by calling FecharConexao in a finally block. Atualizar
 * marks every row inactive and Salvar inserts a new active row, so run Atualizar first when only
 * the new version should stay active.
 */
using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Atualizador.Entidades;
using System.Collections.Generic;
using System.Xml;

namespace Torvazo.Formularios.Atualizador.Dados
{
    public class VersaoExecutavelSistemaDados : DadosBase
    {


        /// <summary>
        /// Only SelecionarTodos(string) assigns this, with the connection of the Database object it
        /// creates; FecharConexao closes whatever connection it holds.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;
        
        public VersaoExecutavelSistemaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
        }
        

        /// <summary>
        /// Writes the version of versaoExecutavelSistema into the local config file: the
        /// cache-busting query of urlPaginaInicialCliente and the value of VersaoBuild.
        /// </summary>
        public void SalvarBuild(VersaoExecutavelSistema versaoExecutavelSistema)
        {
            
                string path = Program.PathBase;
                
                // The file name is appended by plain string concatenation, so PathBase is used
                // exactly as Program provides it.
                string destinoConfig = path + @"\EmpresasNet.exe.config";

                XmlDocument documentoXML = new XmlDocument();
            
                documentoXML.Load(destinoConfig);

                // Walks exactly three levels: the document's top nodes, their children (the
                // sections under the root element) and the entries inside those sections. Keys
                // nested deeper or shallower are never visited.
                foreach (XmlNode configuracao in documentoXML.ChildNodes)
                {
                    foreach (XmlNode configSections in configuracao)
                    {
                        foreach (XmlNode applicationSettings in configSections) {

                            XmlAttributeCollection atributos = applicationSettings.Attributes;

                            // Attributes is null only for non-element nodes such as text or
                            // comments, and empty for an element without attributes (such as
                            // <clear />); both are skipped. Any other element at this depth must
                            // carry the key as its first attribute and the value as its second.
                            if (atributos != null && atributos.Count > 0) {

                                

                                if (atributos[0].Value == "urlPaginaInicialCliente")
                                {
                                    string[] subString = atributos[1].Value.Split('?');
                                    atributos[1].Value = subString[0].ToString() + "?v=" + versaoExecutavelSistema.ReleaseVersao;
                                }

                                if (atributos[0].Value == "VersaoBuild")
                                    {                                    

                                        // Only the executable and fix numbers go here, so parts 3
                                        // and 2 give "3.2". The break leaves the rest of this
                                        // section unvisited, so a urlPaginaInicialCliente entry
                                        // placed after VersaoBuild in the same section is left
                                        // unchanged.
                                        atributos[1].Value = versaoExecutavelSistema.NumeroVersaoExecutavelSistema + "." + versaoExecutavelSistema.NumeroVersaoFixSistema;
                                        break;
                                    }  
                                }
                        }
                    }
                }

                // Overwrites the file in place. If Load or the loop throws, nothing is saved.
                documentoXML.Save(destinoConfig);
        }

        /// <summary>
        /// Returns the value of the first VersaoBuild entry at the depth SalvarBuild writes, such
        /// as "3.2", or an empty string if none is found. Nothing is caught here, so a missing or
        /// unreadable file makes Load's exception reach the caller.
        /// </summary>
        public string ObterVersaoLocal()
        {
            string path = Program.PathBase;

            string destinoConfig = path + @"\EmpresasNet.exe.config";

            XmlDocument documentoXML = new XmlDocument();

            documentoXML.Load(destinoConfig);

            foreach (XmlNode configuracao in documentoXML.ChildNodes)
            {
                foreach (XmlNode configSections in configuracao)
                {
                    foreach (XmlNode applicationSettings in configSections)
                    {

                        XmlAttributeCollection atributos = applicationSettings.Attributes;

                        if (atributos != null && atributos.Count > 0)
                        {
                            if (atributos[0].Value == "VersaoBuild")
                            {
                                return atributos[1].Value;
                            }

                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs arbitrary SQL text against the inherited Database and reports success through isOK
        /// instead of throwing.
        /// </summary>
        public void ExecutarScript(string script, out bool isOK) {

            // isOK starts true and only the catch sets it to false. Any exception from preparing
            // or running the script is swallowed and shows up only as isOK == false.
            isOK = true;

            // A null script throws before the try, so the caller gets an exception rather than
            // isOK == false.
            if (script == null)
                throw new Exception("Parâmetro não pode ser nulo!");
            try
            {
                Database.CreateSqlStringCommand(script);
                Database.ExecuteNonQuery();
            }
            catch
            {
                isOK = false;
            }
            finally
            {
                this.FecharConexao();
            }
 
        
        }
        
        /// <summary>
        /// Inserts one row built from the entity as literal SQL text. Rethrows any database error
        /// after the finally closes the connection.
        /// </summary>
        public void Salvar(VersaoExecutavelSistema versaoExecutavelSistema)
        {

            if (versaoExecutavelSistema == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("INSERT INTO TFRECTRL_VERS_SIST (");
                sb.Append("NUM_VERS_SIST ,");
                sb.Append("NUM_VERS_COR ,");
                sb.Append("NUM_VERS_BANC_DADO ,");
                sb.Append("NUM_VERS_SCRP ,");
                sb.Append("QTE_DIA_VIG_VERS_ANTE ,");
                sb.Append("DATA_INIC_VIG_ATLZ_SIST ,");
                sb.Append("DATA_FIM_VIG_ATLZ_SIST ,");
                sb.Append("IND_VERS_SIST_ATVA ,");
                sb.Append("DESC_NOTA_ATLZ_SIST ,");
                sb.Append("TXT_OBS_ATLZ_SIST ,");
                sb.Append("COD_TIPO_MANT_VERS_SIST ");


                sb.Append(") VALUES (");
                // Every text value goes through Escapar. A null property becomes "''", an empty
                // string literal, not SQL NULL, because concatenating null with "'" adds nothing.
                sb.Append("'" + Escapar(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) + "', ");
                sb.Append("'" + Escapar(versaoExecutavelSistema.NumeroVersaoFixSistema) + "', ");
                sb.Append("'" + Escapar(versaoExecutavelSistema.NumeroVersaoBancoDadosSistema) + "', ");
                sb.Append("'" + Escapar(versaoExecutavelSistema.NumeroVersaoScriptSistema) + "', ");
                // The day count is written inside quotes like the text columns, so the database
                // has to convert it.
                sb.Append("'" + versaoExecutavelSistema.QuantidadeDiasValidadeVersao.ToString() + "', ");
                // Dates are sent as yyyy-MM-dd, so any time of day is lost. A date left at
                // DateTime.MinValue is sent as "0001-01-01".
                sb.Append("'" + versaoExecutavelSistema.DataInicioValidadeVersao.ToString("yyyy-MM-dd") + "', ");
                sb.Append("'" + versaoExecutavelSistema.DataFimValidadeVersao.ToString("yyyy-MM-dd") + "', ");
                // Each inserted row is marked active with 'S'.
                sb.Append("'" + "S" + "', ");
                sb.Append("'" + Escapar(versaoExecutavelSistema.NotaUsuario) + "', ");
                sb.Append("'" + Escapar(versaoExecutavelSistema.Observacao) + "', ");
                sb.Append("'" + Escapar(versaoExecutavelSistema.CodigoTipoAtualizacao) + "' ");
                sb.Append(")");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its literal: it's becomes it''s,
        /// which the query writes as 'it''s'. Null is passed through.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        
        /// <summary>
        /// Sets IND_VERS_SIST_ATVA to 'N' on every row of the table; there is no WHERE clause.
        /// </summary>
        public void Atualizar()
        {

            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("UPDATE TFRECTRL_VERS_SIST ");
                sb.Append("SET ");
                sb.Append("IND_VERS_SIST_ATVA = 'N'");
      
                Database.CreateSqlStringCommand(sb.ToString());
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.FecharConexao();
            }

        }

        /// <summary>
        /// Returns the row that sorts first by the four version columns, all descending, or null
        /// when the table is empty.
        /// </summary>
        public VersaoExecutavelSistema Selecionar()
        {

            VersaoExecutavelSistema entidade = null;

            StringBuilder sb = new StringBuilder();            

            sb.Append("SELECT TOP (1) ");
            sb.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");            
            sb.Append("NUM_VERS_COR NumeroVersaoFix, ");
            sb.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
            sb.Append("NUM_VERS_SCRP NumeroVersaoScript, ");
            sb.Append("QTE_DIA_VIG_VERS_ANTE QuantidadesDiasVigencia, ");
            sb.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
            sb.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
            sb.Append("IND_VERS_SIST_ATVA IndicadorVersaoAtiva, ");
            sb.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
            sb.Append("TXT_OBS_ATLZ_SIST Observacao, ");
            sb.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");


            sb.Append("FROM TFRECTRL_VERS_SIST ");
            sb.Append("ORDER BY ");
            sb.Append("NUM_VERS_SIST DESC, ");
            sb.Append("NUM_VERS_COR DESC, ");
            sb.Append("NUM_VERS_BANC_DADO DESC, ");
            sb.Append("NUM_VERS_SCRP DESC ");

            try
            {
                this.Database.CreateSqlStringCommand(sb.ToString());


                using (IDataReader dr = this.Database.ExecuteReader())
                {
                    // Only the first row is read; with no rows, entidade stays null.
                    if (dr.Read())
                    {
                        entidade = new VersaoExecutavelSistema();

                        entidade.NumeroVersaoExecutavelSistema = dr["NumeroVersaoExecutavelSistema"].ToString();
                        entidade.NumeroVersaoFixSistema = dr["NumeroVersaoFix"].ToString();
                        entidade.NumeroVersaoBancoDadosSistema = dr["NumeroVersaoBancoDados"].ToString();
                        entidade.NumeroVersaoScriptSistema = dr["NumeroVersaoScript"].ToString();
                        // The column must hold a number. DBNull.ToString() is empty, and
                        // Int32.Parse throws FormatException on it.
                        entidade.QuantidadeDiasValidadeVersao = Int32.Parse(dr["QuantidadesDiasVigencia"].ToString());
                        entidade.NotaUsuario = dr["NotaUsuario"].ToString();
                        entidade.Observacao = dr["Observacao"].ToString();
                        entidade.CodigoTipoAtualizacao = dr["CodigoTipoAtualizacao"].ToString();

                        // A NULL date is skipped, so the property keeps DateTime.MinValue from the
                        // parameterless constructor.
                        if (dr["DataInicioValidadeVersao"] != System.DBNull.Value)
                            entidade.DataInicioValidadeVersao = Convert.ToDateTime(dr["DataInicioValidadeVersao"].ToString());
                        if (dr["DataFimValidadeVersao"] != System.DBNull.Value)
                            entidade.DataFimValidadeVersao = Convert.ToDateTime(dr["DataFimValidadeVersao"].ToString());
                    }
                }                

                return entidade;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.FecharConexao();
            }

        }

        /// <summary>
        /// Same query on the connection string of the inherited Database, through a separate
        /// Database object.
        /// </summary>
        internal List<VersaoExecutavelSistema> SelecionarTodos() {
            return this.SelecionarTodos(this.Database.ConnectionString);
        }

        /// <summary>
        /// Reads the database of connString, with the same aliases, order and mapping as Selecionar.
        /// The reader is disposed before finally closes the connection.
        /// </summary>
        public List<VersaoExecutavelSistema> SelecionarTodos(string connString)
        {

            // With no rows, the list is returned empty, never null.
            List<VersaoExecutavelSistema> lstEntidade = new List<VersaoExecutavelSistema>();
            VersaoExecutavelSistema entidade = null;

            try
            {
               

                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT ");
                sb.Append("NUM_VERS_SIST NumeroVersaoExecutavelSistema, ");
                sb.Append("NUM_VERS_COR NumeroVersaoFix, ");
                sb.Append("NUM_VERS_BANC_DADO NumeroVersaoBancoDados, ");
                sb.Append("NUM_VERS_SCRP NumeroVersaoScript, ");
                sb.Append("QTE_DIA_VIG_VERS_ANTE QuantidadesDiasVigencia, ");
                sb.Append("DATA_INIC_VIG_ATLZ_SIST DataInicioValidadeVersao, ");
                sb.Append("DATA_FIM_VIG_ATLZ_SIST DataFimValidadeVersao, ");
                sb.Append("IND_VERS_SIST_ATVA IndicadorVersaoAtiva, ");
                sb.Append("DESC_NOTA_ATLZ_SIST NotaUsuario, ");
                sb.Append("TXT_OBS_ATLZ_SIST Observacao, ");
                sb.Append("COD_TIPO_MANT_VERS_SIST CodigoTipoAtualizacao ");

                sb.Append("FROM TFRECTRL_VERS_SIST ");
                sb.Append("ORDER BY ");
                sb.Append("NUM_VERS_SIST DESC, ");
                sb.Append("NUM_VERS_COR DESC, ");
                sb.Append("NUM_VERS_BANC_DADO DESC, ");
                sb.Append("NUM_VERS_SCRP DESC ");

                // A separate Database object is built from connString. Its connection is kept in
                // _conexao so that the finally's FecharConexao closes it.
                Database database = new Database(connString);
                _conexao = database.Connection;
                database.CreateSqlStringCommand(sb.ToString());

                using (IDataReader dr = database.ExecuteReader())
                {
                    // Each row becomes a new entity, mapped as in Selecionar, and is added in
                    // query order, highest version first.
                    while (dr.Read())
                    {
                        entidade = new VersaoExecutavelSistema();
                        
                        entidade.NumeroVersaoExecutavelSistema = dr["NumeroVersaoExecutavelSistema"].ToString();
                        entidade.NumeroVersaoFixSistema = dr["NumeroVersaoFix"].ToString();
                        entidade.NumeroVersaoBancoDadosSistema = dr["NumeroVersaoBancoDados"].ToString();
                        entidade.NumeroVersaoScriptSistema = dr["NumeroVersaoScript"].ToString();
                        entidade.QuantidadeDiasValidadeVersao = Int32.Parse(dr["QuantidadesDiasVigencia"].ToString());
                        entidade.NotaUsuario = dr["NotaUsuario"].ToString();
                        entidade.Observacao = dr["Observacao"].ToString();
                        entidade.CodigoTipoAtualizacao = dr["CodigoTipoAtualizacao"].ToString();

                        if (dr["DataInicioValidadeVersao"] != System.DBNull.Value)
                            entidade.DataInicioValidadeVersao = Convert.ToDateTime(dr["DataInicioValidadeVersao"].ToString());
                        if (dr["DataFimValidadeVersao"] != System.DBNull.Value)
                            entidade.DataFimValidadeVersao = Convert.ToDateTime(dr["DataFimValidadeVersao"].ToString());

                        lstEntidade.Add(entidade);
                        
                    }
                }

                return lstEntidade;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.FecharConexao();
            }

        }

        /// <summary>
        /// Closes the connection held in _conexao unless it is null or already closed, so repeated
        /// calls do nothing.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
            {
                _conexao.Close();
            }
        }
    }
}
