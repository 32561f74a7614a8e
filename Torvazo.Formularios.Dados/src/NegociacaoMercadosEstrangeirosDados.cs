/*
 * Stores, changes, deletes, lists and counts rows of TFRENEG_MERC_ESTR that belong to a document.
 * Each method runs the same steps on the inherited Database object: it builds the SQL text in a
 * StringBuilder, opens a command with CreateSqlStringCommand, binds every @ placeholder with
 * AddInParameter, and then runs it with ExecuteNonQuery, ExecuteScalar or ExecuteReader. Each
 * method creates its command first, binds parameters after that and executes last. A row is found
 * by the pair NUM_SEQ_DOCM and NUM_IDT_NEG_MERC_ESTR. Incluir does not send the second key and
 * returns the value the database generated for it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class NegociacaoMercadosEstrangeirosDados : DadosBase
    {
        //Assinatura do assembly
        private const string ASSINATURA = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";

        private IDbConnection _conexao;
        private Boolean _isDisposed = false;

        /// <summary>
        /// Construtor da classe NegociacaoMercadosEstrangeirosDados.
        /// </summary>
        /// <param name="database">Banco de Dados a ser utilizado.</param>
        public NegociacaoMercadosEstrangeirosDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the same signature before this comparison.
            // A mismatch therefore throws after the base has been set up, and the caller never
            // gets an instance.
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
        }

        /// <summary>
        /// Método responsável por inserir um registro de Negociações em Mercados Estrangeiros, e 
        /// quando notificado, inserir os Valores Mobiliários das negociações.
        /// </summary>
        /// <param name="negociacao">Negociações em Mercados Estrangeiros.</param>
        /// <returns>número de identificação da tabela de negociações.</returns>
        public int Incluir(NegociacaoMercadosEstrangeiros negociacao)
        {
            // The column list leaves out NUM_IDT_NEG_MERC_ESTR, so the database assigns it.
            // Incluir reads that value back after the insert.
            StringBuilder scriptSql = new StringBuilder();

            scriptSql.AppendLine(" INSERT INTO TFRENEG_MERC_ESTR ( ");
            scriptSql.AppendLine("   NUM_SEQ_DOCM ");
            scriptSql.AppendLine(" , DESC_VLMO ");
            scriptSql.AppendLine(" , DESC_IDT_VLMO ");
            scriptSql.AppendLine(" , DESC_MERC_VLMO ");
            scriptSql.AppendLine(" , DESC_ENTD_ADM ");
            scriptSql.AppendLine(" , COD_PAIS ");
            scriptSql.AppendLine(" , DATA_EMISS ");
            scriptSql.AppendLine(" , DATA_INICIO_LIST ");
            scriptSql.AppendLine(" , PERC_VLME_NEG_EXT ");
            scriptSql.AppendLine(" , COD_SEG_MERC ");
            scriptSql.AppendLine(" , DESC_SEG_MERC ");
            scriptSql.AppendLine(" , COD_PROP_CERT_DEP_EXT ");
            scriptSql.AppendLine(" , DESC_PROP_CERT_DEP_EXT ");
            scriptSql.AppendLine(" , COD_BANCO_DEPOS ");
            scriptSql.AppendLine(" , DESC_BANCO_DEPOS ");
            scriptSql.AppendLine(" , COD_INST_CUSTOD ");
            scriptSql.AppendLine(" , DESC_INST_CUSTOD ");
            scriptSql.AppendLine(" ) VALUES ( ");
            scriptSql.AppendLine("   @NUM_SEQ_DOCM ");
            scriptSql.AppendLine(" , @DESC_VLMO ");
            scriptSql.AppendLine(" , @DESC_IDT_VLMO ");
            scriptSql.AppendLine(" , @DESC_MERC_VLMO ");
            scriptSql.AppendLine(" , @DESC_ENTD_ADM ");
            scriptSql.AppendLine(" , @COD_PAIS ");
            scriptSql.AppendLine(" , @DATA_EMISS ");
            scriptSql.AppendLine(" , @DATA_INICIO_LIST ");
            scriptSql.AppendLine(" , @PERC_VLME_NEG_EXT ");
            scriptSql.AppendLine(" , @COD_SEG_MERC ");
            scriptSql.AppendLine(" , @DESC_SEG_MERC ");
            scriptSql.AppendLine(" , @COD_PROP_CERT_DEP_EXT ");
            scriptSql.AppendLine(" , @DESC_PROP_CERT_DEP_EXT ");
            scriptSql.AppendLine(" , @COD_BANCO_DEPOS ");
            scriptSql.AppendLine(" , @DESC_BANCO_DEPOS ");
            scriptSql.AppendLine(" , @COD_INST_CUSTOD ");
            scriptSql.AppendLine(" , @DESC_INST_CUSTOD ");
            scriptSql.AppendLine(" ) ");

            Database.CreateSqlStringCommand(scriptSql.ToString());
            // Documento and paisNegociacao are dereferenced while parameters are bound, so either
            // being null throws NullReferenceException before any SQL runs.
            Database.AddInParameter("@NUM_SEQ_DOCM", negociacao.Documento.NumeroSequencialDocumento);
            Database.AddInParameter("@DESC_VLMO", negociacao.descValorMobiliario);
            Database.AddInParameter("@DESC_IDT_VLMO", negociacao.IdentificacaoValorMobiliario);
            Database.AddInParameter("@DESC_MERC_VLMO", negociacao.descMercadoNegociacao);
            Database.AddInParameter("@DESC_ENTD_ADM", negociacao.descEntidadeAdministrativa);
            Database.AddInParameter("@COD_PAIS", negociacao.paisNegociacao.CodigoPais);
            // Dates are sent as text in a fixed pattern: four-digit year, 24-hour clock, whole
            // seconds. Milliseconds are dropped. In a .NET custom format the ':' is the current
            // culture's time separator, not a literal colon.
            Database.AddInParameter("@DATA_EMISS", negociacao.dataEmissao.ToString("yyyy-MM-dd HH:mm:ss"));
            Database.AddInParameter("@DATA_INICIO_LIST", negociacao.dataInicioListagem.ToString("yyyy-MM-dd HH:mm:ss"));
            Database.AddInParameter("@PERC_VLME_NEG_EXT", negociacao.percentualVolume);
            Database.AddInParameter("@COD_SEG_MERC", negociacao.codSegmento);
            Database.AddInParameter("@DESC_SEG_MERC", negociacao.descSegmento);
            Database.AddInParameter("@COD_PROP_CERT_DEP_EXT", negociacao.codPropCertificados);
            Database.AddInParameter("@DESC_PROP_CERT_DEP_EXT", negociacao.descPropCertificados);
            Database.AddInParameter("@COD_BANCO_DEPOS", negociacao.bancoDepositario);
            Database.AddInParameter("@DESC_BANCO_DEPOS", negociacao.descBancoDepositario);
            Database.AddInParameter("@COD_INST_CUSTOD", negociacao.codInstituicaoCustodiante);
            Database.AddInParameter("@DESC_INST_CUSTOD", negociacao.descInstituicaoCustodiante);

            // The insert has to run before the identity query below; otherwise there is no new
            // identity to read. The affected-row count is not inspected.
            Database.ExecuteNonQuery();

            // The returned value is the identity generated by the insert above, read by a second
            // command on the same connection.
            Database.CreateSqlStringCommand("SELECT @@IDENTITY ");
            // The scalar is turned into text and parsed with Idioma.Cultura. For example, a result
            // of 57 becomes "57" and the method returns 57. A null result throws at ToString, and
            // a value above int.MaxValue makes int.Parse throw OverflowException.
            return int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
        }

        /// <summary>
        /// Método responsável por alterar os dados de Negociações em Mercados Estrangeiros.
        /// </summary>
        /// <param name="negociacao">Negociações em Mercados Estrangeiros.</param>
        public void Alterar(NegociacaoMercadosEstrangeiros negociacao)
        {
            // Every descriptive column is overwritten from the entity. NUM_SEQ_DOCM and
            // NUM_IDT_NEG_MERC_ESTR appear only in the WHERE clause, so an update never changes a
            // row's keys.
            StringBuilder scriptSql = new StringBuilder();

            scriptSql.AppendLine(" UPDATE TFRENEG_MERC_ESTR SET ");
            scriptSql.AppendLine("   DESC_VLMO = @DESC_VLMO ");
            scriptSql.AppendLine(" , DESC_IDT_VLMO = @DESC_IDT_VLMO ");
            scriptSql.AppendLine(" , DESC_MERC_VLMO = @DESC_MERC_VLMO ");
            scriptSql.AppendLine(" , DESC_ENTD_ADM = @DESC_ENTD_ADM ");
            scriptSql.AppendLine(" , COD_PAIS = @COD_PAIS ");
            scriptSql.AppendLine(" , DATA_EMISS = @DATA_EMISS ");
            scriptSql.AppendLine(" , DATA_INICIO_LIST = @DATA_INICIO_LIST ");
            scriptSql.AppendLine(" , PERC_VLME_NEG_EXT = @PERC_VLME_NEG_EXT ");
            scriptSql.AppendLine(" , COD_SEG_MERC = @COD_SEG_MERC ");
            scriptSql.AppendLine(" , DESC_SEG_MERC = @DESC_SEG_MERC ");
            scriptSql.AppendLine(" , COD_PROP_CERT_DEP_EXT = @COD_PROP_CERT_DEP_EXT ");
            scriptSql.AppendLine(" , DESC_PROP_CERT_DEP_EXT = @DESC_PROP_CERT_DEP_EXT ");
            scriptSql.AppendLine(" , COD_BANCO_DEPOS = @COD_BANCO_DEPOS ");
            scriptSql.AppendLine(" , DESC_BANCO_DEPOS = @DESC_BANCO_DEPOS ");
            scriptSql.AppendLine(" , COD_INST_CUSTOD = @COD_INST_CUSTOD ");
            scriptSql.AppendLine(" , DESC_INST_CUSTOD = @DESC_INST_CUSTOD ");
            // If no row matches both keys, the statement affects zero rows and the method returns
            // normally without reporting it.
            scriptSql.AppendLine("   WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
            scriptSql.AppendLine("     AND NUM_IDT_NEG_MERC_ESTR = @NUM_IDT_NEG_MERC_ESTR ");

            Database.CreateSqlStringCommand(scriptSql.ToString());
            Database.AddInParameter("@DESC_VLMO", negociacao.descValorMobiliario);
            Database.AddInParameter("@DESC_IDT_VLMO", negociacao.IdentificacaoValorMobiliario);
            Database.AddInParameter("@DESC_MERC_VLMO", negociacao.descMercadoNegociacao);
            Database.AddInParameter("@DESC_ENTD_ADM", negociacao.descEntidadeAdministrativa);
            Database.AddInParameter("@COD_PAIS", negociacao.paisNegociacao.CodigoPais);
            Database.AddInParameter("@DATA_EMISS", negociacao.dataEmissao.ToString("yyyy-MM-dd HH:mm:ss"));
            Database.AddInParameter("@DATA_INICIO_LIST", negociacao.dataInicioListagem.ToString("yyyy-MM-dd HH:mm:ss"));
            Database.AddInParameter("@PERC_VLME_NEG_EXT", negociacao.percentualVolume);
            Database.AddInParameter("@COD_SEG_MERC", negociacao.codSegmento);
            Database.AddInParameter("@DESC_SEG_MERC", negociacao.descSegmento);
            Database.AddInParameter("@COD_PROP_CERT_DEP_EXT", negociacao.codPropCertificados);
            Database.AddInParameter("@DESC_PROP_CERT_DEP_EXT", negociacao.descPropCertificados);
            Database.AddInParameter("@COD_BANCO_DEPOS", negociacao.bancoDepositario);
            Database.AddInParameter("@DESC_BANCO_DEPOS", negociacao.descBancoDepositario);
            Database.AddInParameter("@COD_INST_CUSTOD", negociacao.codInstituicaoCustodiante);
            Database.AddInParameter("@DESC_INST_CUSTOD", negociacao.descInstituicaoCustodiante);
            // The two key parameters are bound last. They select the row, and their values come
            // from the entity's Documento and numeroIdentificacao.
            Database.AddInParameter("@NUM_SEQ_DOCM", negociacao.Documento.NumeroSequencialDocumento);
            Database.AddInParameter("@NUM_IDT_NEG_MERC_ESTR", negociacao.numeroIdentificacao);
            Database.ExecuteNonQuery();
        }

        /// <summary>
        /// Método responsável por excluir os dados de Negociações Mercados Estrangeiros.
        /// </summary>
        /// <param name="_numeroSequencialDocumento">Número sequêncial do documento.</param>
        /// <param name="numeroIdentificador">Número de identificação do registro.</param>
        public void Excluir(long _numeroSequencialDocumento, int numeroIdentificador)
        {
            // Deletes only the row that matches both the document and the identifier. A pair that
            // does not exist removes nothing and raises no error here.
            StringBuilder scriptSql = new StringBuilder();

            scriptSql.AppendLine(" DELETE FROM TFRENEG_MERC_ESTR ");
            scriptSql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");
            scriptSql.AppendLine("   AND NUM_IDT_NEG_MERC_ESTR = @NUM_IDT_NEG_MERC_ESTR");

            Database.CreateSqlStringCommand(scriptSql.ToString());
            Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
            Database.AddInParameter("@NUM_IDT_NEG_MERC_ESTR", numeroIdentificador);

            Database.ExecuteNonQuery();
        }

        /// <summary>
        /// Método responsável por excluir os dados de Negociações Mercados Estrangeiros.
        /// </summary>
        /// <param name="_numeroSequencialDocumento">Número sequêncial do documento.</param>
        public void ExcluirTodos(long _numeroSequencialDocumento)
        {
            // Removes every row of the document whatever its identifier. For example, a document
            // holding identifiers 3, 4 and 9 loses all three.
            StringBuilder scriptSql = new StringBuilder();

            scriptSql.AppendLine(" DELETE FROM TFRENEG_MERC_ESTR ");
            scriptSql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

            Database.CreateSqlStringCommand(scriptSql.ToString());
            Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);

            Database.ExecuteNonQuery();
        }

        /// <summary>
        /// Método responsável por listar as negociações em mercados 
        /// estrangeiros conforme parâmetros informados.
        /// </summary>
        /// <param name="_numeroSequencialDocumento">Número sequêncial do documento.</param>
        /// <param name="numeroIdentificador">Número de identificação do registro.</param>
        /// <returns>Coleção de Negociações em Mercados Estrangeiros.</returns>
        public List<NegociacaoMercadosEstrangeiros> Listar(long _numeroSequencialDocumento, int numeroIdentificador)
        {
            // The list starts empty, so a document with no rows gives an empty list, never null.
            List<NegociacaoMercadosEstrangeiros> lista = new List<NegociacaoMercadosEstrangeiros>();

            StringBuilder scriptSql = new StringBuilder();

            scriptSql.AppendLine("  SELECT ");
            scriptSql.AppendLine("  NUM_SEQ_DOCM");
            scriptSql.AppendLine(", NUM_IDT_NEG_MERC_ESTR");
            scriptSql.AppendLine(", DESC_VLMO");
            scriptSql.AppendLine(", DESC_IDT_VLMO");
            scriptSql.AppendLine(", DESC_MERC_VLMO");
            scriptSql.AppendLine(", DESC_ENTD_ADM");
            scriptSql.AppendLine(", COD_PAIS");
            scriptSql.AppendLine(", DATA_EMISS");
            scriptSql.AppendLine(", DATA_INICIO_LIST");
            scriptSql.AppendLine(", PERC_VLME_NEG_EXT");
            scriptSql.AppendLine(", COD_SEG_MERC");
            scriptSql.AppendLine(", DESC_SEG_MERC");
            scriptSql.AppendLine(", COD_PROP_CERT_DEP_EXT");
            scriptSql.AppendLine(", DESC_PROP_CERT_DEP_EXT");
            scriptSql.AppendLine(", COD_BANCO_DEPOS");
            scriptSql.AppendLine(", DESC_BANCO_DEPOS");
            scriptSql.AppendLine(", COD_INST_CUSTOD");
            scriptSql.AppendLine(", DESC_INST_CUSTOD");
            scriptSql.AppendLine("  FROM TFRENEG_MERC_ESTR");
            scriptSql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

            // Zero means "all rows of the document". Listar(42, 0) returns every row with
            // NUM_SEQ_DOCM 42. Listar(42, 7) adds the second condition and returns only the rows
            // with identifier 7.
            if (numeroIdentificador != 0)
            {
                scriptSql.AppendLine(" AND NUM_IDT_NEG_MERC_ESTR = @NUM_IDT_NEG_MERC_ESTR");
            }

            Database.CreateSqlStringCommand(scriptSql.ToString());
            Database.AddInParameter("@NUM_SEQ_DOCM", _numeroSequencialDocumento);
            // The identifier is bound in both cases. When the filter is left out, the statement
            // just does not reference it.
            Database.AddInParameter("@NUM_IDT_NEG_MERC_ESTR", numeroIdentificador);

            // The using block disposes the reader even when a parse below throws partway through
            // the rows.
            using (IDataReader reader = Database.ExecuteReader())
            {
                while (reader.Read())
                {
                    NegociacaoMercadosEstrangeiros neg = new NegociacaoMercadosEstrangeiros();
                    // The document number is copied from the argument, not read from the
                    // NUM_SEQ_DOCM column. The WHERE clause makes the two equal.
                    neg.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                    // Each column is read by name, turned into text and then parsed. DBNull.Value
                    // becomes an empty string, which int.Parse rejects, so the columns parsed here
                    // must not be NULL. Plain description columns simply become "".
                    neg.numeroIdentificacao = int.Parse(reader["NUM_IDT_NEG_MERC_ESTR"].ToString());
                    neg.descValorMobiliario = reader["DESC_VLMO"].ToString();
                    neg.IdentificacaoValorMobiliario = reader["DESC_IDT_VLMO"].ToString();
                    neg.descMercadoNegociacao = reader["DESC_MERC_VLMO"].ToString();
                    neg.descEntidadeAdministrativa = reader["DESC_ENTD_ADM"].ToString();
                    neg.paisNegociacao.CodigoPais = int.Parse(reader["COD_PAIS"].ToString());
                    // DateTime.Parse and decimal.Parse are called without a provider, so they use
                    // the current culture to read the text.
                    neg.dataEmissao = DateTime.Parse(reader["DATA_EMISS"].ToString());
                    neg.dataInicioListagem = DateTime.Parse(reader["DATA_INICIO_LIST"].ToString());
                    neg.percentualVolume = decimal.Parse(reader["PERC_VLME_NEG_EXT"].ToString());
                    // Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
                    // white space. COD_SEG_MERC and the other COD_ flag columns must therefore
                    // come back as values whose text is one of those, such as a bit column read
                    // through ADO.NET.
                    neg.codSegmento = Boolean.Parse(reader["COD_SEG_MERC"].ToString());
                    neg.descSegmento = reader["DESC_SEG_MERC"].ToString();
                    neg.codPropCertificados = Boolean.Parse(reader["COD_PROP_CERT_DEP_EXT"].ToString());
                    neg.descPropCertificados = reader["DESC_PROP_CERT_DEP_EXT"].ToString();
                    neg.bancoDepositario = Boolean.Parse(reader["COD_BANCO_DEPOS"].ToString());
                    neg.descBancoDepositario = reader["DESC_BANCO_DEPOS"].ToString();
                    neg.codInstituicaoCustodiante = Boolean.Parse(reader["COD_INST_CUSTOD"].ToString());
                    neg.descInstituicaoCustodiante = reader["DESC_INST_CUSTOD"].ToString();
                    lista.Add(neg);
                }
            }

            return lista;
        }

        /// <summary>
        /// Método responsável por buscar a quantidade de registros existentes na tabela TFRENEG_MERC_ESTR.
        /// </summary>
        /// <param name="numeroSequencialDocumento">número sequencial do documento.</param>
        /// <returns>retorna a quantidade de registros encontrados na tabela TFRENEG_MERC_ESTR</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The -1 is overwritten on every normal return. The catch rethrows with a bare throw,
            // which keeps the original exception and stack, so a failure reaches the caller
            // instead of producing -1.
            long numeroRegistros = -1;

            try
            {
                StringBuilder scriptSql = new StringBuilder();

                scriptSql.Append(" SELECT COUNT(*) ");
                scriptSql.Append("   FROM TFRENEG_MERC_ESTR ");
                scriptSql.Append("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(scriptSql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
                // COUNT(*) yields 0 for a document with no rows, so the normal result is 0 or
                // more.
                numeroRegistros = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }

            return numeroRegistros;
        }
    }
}
