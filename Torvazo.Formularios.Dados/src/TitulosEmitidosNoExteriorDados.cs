/*
 * Stores and reads records split over two tables: the main row in TFRETITU_EMIS_EXTE, and a
 * balance row in TFRETITU_EMIS_EXTE_EXTS keyed by document number plus the main row's generated
 * number. Salvar inserts the main row, reads back its identity and uses it as the key of the
 * balance row. The read methods fill a TitulosEmitidosExterior from the main row, load its
 * Documento through DocumentoDados, and then query the balance separately. The delete methods
 * clear balance rows before main rows. Every operation follows the same sequence on the inherited
 * Database: create a command, add its parameters, execute, and finally call FecharConexao.
 */
using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using System.Collections.Generic;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Classe de Dados de Outros Valores Mobiliarios
    /// </summary>
    public class TitulosEmitidosNoExteriorDados : DadosBase
    {
        /// Assinatura
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";

        /// <summary>
        /// Connection that FecharConexao and Dispose close; the null check in FecharConexao lets
        /// both run when it was never set.
        /// </summary>
        private IDbConnection _conexao;

        /// Assinatura Documento
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// Built once in the constructor over the same Database; Listar and Selecionar call it once
        /// for every row that has a document number, so each such row costs an extra query.
        /// </summary>
        private DocumentoDados docDados;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="database">Database (Condicoes do banco de dados)</param>
        /// <param name="assinatura">Codigo da assinatura do assembly</param>
        public TitulosEmitidosNoExteriorDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Plain string equality against ASSINATURA; the base constructor has already run with
            // the given value, but a mismatch throws before docDados exists, so no usable instance
            // is returned.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

            // DocumentoDados gets this class's own ASSINATURA_DOCUMENTO, not the caller's
            // signature, so the two classes check separate values.
            docDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO);
        }

        /// <summary>
        /// Salvar Outros Valores
        /// </summary>
        /// <returns> integer numero </returns>
         public int Salvar(TitulosEmitidosExterior outrosValores)
        {
            // Exceptions are rethrown, so a normal return always carries the identity read after
            // the insert, never this initial 0.
            int numero = 0;
            // Only the entity itself is checked; its Documento must also be set, because its
            // NumeroSequencialDocumento is read for both inserts.
            if (outrosValores == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {                
                StringBuilder sql = new StringBuilder();
                // The column list must match the VALUES list below one to one;
                // NUM_IDT_OUTR_VLMO_EMIS is left out because the database generates it and it is
                // read back afterwards.
                sql.AppendLine(" INSERT INTO TFRETITU_EMIS_EXTE ( ");
                sql.AppendLine(" DESC_RSTR_CIRC, ");
                sql.AppendLine(" TXT_COND_ALTE_DIR, ");
                sql.AppendLine(" TXT_CRAC_DVDA_VLMO, ");
                sql.AppendLine(" COD_TIPO_VLMO, ");
                sql.AppendLine(" QTE_VLMO, ");
                sql.AppendLine(" VAL_VLMO, ");
                sql.AppendLine(" NUM_SEQ_DOCM, ");
                sql.AppendLine(" DESC_VLMO, ");
                sql.AppendLine(" DATA_EMIS, ");
                sql.AppendLine(" DATA_VENC, ");
                sql.AppendLine(" IND_RSTR_CIRC, ");
                sql.AppendLine(" IND_CNVR, ");
                sql.AppendLine(" DESC_COND_CNVR_EFEI_CPSC, ");
                sql.AppendLine(" IND_PSSI_RESG, ");
                sql.AppendLine(" DESC_HIPT_RESG_CALC_VAL_RESG, ");
                sql.AppendLine(" DESC_OUTR_CRAC_RLEV ");
                sql.Append(" ) VALUES ( ");
                sql.AppendLine(" @DESC_RSTR_CIRC, ");
                sql.AppendLine(" @TXT_COND_ALTE_DIR, ");
                sql.AppendLine(" @TXT_CRAC_DVDA_VLMO, ");
                sql.AppendLine(" @COD_TIPO_VLMO, ");
                sql.AppendLine(" @QTE_VLMO, ");
                sql.AppendLine(" @VAL_VLMO, ");
                sql.AppendLine(" @NUM_SEQ_DOCM, ");
                sql.AppendLine(" @DESC_VLMO, ");
                sql.AppendLine(" @DATA_EMIS, ");
                sql.AppendLine(" @DATA_VENC, ");
                sql.AppendLine(" @IND_RSTR_CIRC, ");
                sql.AppendLine(" @IND_CNVR, ");
                sql.AppendLine(" @DESC_COND_CNVR_EFEI_CPSC, ");
                sql.AppendLine(" @IND_PSSI_RESG, ");
                sql.AppendLine(" @DESC_HIPT_RESG_CALC_VAL_RESG, ");
                sql.AppendLine(" @DESC_OUTR_CRAC_RLEV ");
                sql.Append(" ) ");
                // The Database object keeps this as its current command, and the AddInParameter
                // and Execute calls that follow act on it, so this call must come first.
                Database.CreateSqlStringCommand(sql.ToString());
                
                ///Input Parameters
                Database.AddInParameter("@DESC_RSTR_CIRC", outrosValores.DescricaoRestricaoCirculacao);
                Database.AddInParameter("@TXT_COND_ALTE_DIR", outrosValores.CondicoesAlteracaoDireitosAssegurados);
                Database.AddInParameter("@TXT_CRAC_DVDA_VLMO", outrosValores.IdentificacaoCaracteristicasValores);
                Database.AddInParameter("@COD_TIPO_VLMO", outrosValores.CodTipoValorMobiliarioEmitido);
                Database.AddInParameter("@QTE_VLMO", outrosValores.QuantidadeValor);
                Database.AddInParameter("@VAL_VLMO", outrosValores.ValorMobiliario);
                // The same document number goes into the balance row below, which keeps both
                // tables linked under one document.
                Database.AddInParameter("@NUM_SEQ_DOCM", outrosValores.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@DESC_VLMO", outrosValores.DescricaoValor);
                // Dates are passed as typed parameters here, while the read methods parse them
                // back from text with Idioma.Cultura.
                Database.AddInParameter("@DATA_EMIS", outrosValores.DateEmissao);
                Database.AddInParameter("@DATA_VENC", outrosValores.DateVencimento );
                Database.AddInParameter("@IND_RSTR_CIRC", outrosValores.RestricaoCirculacao );
                Database.AddInParameter("@IND_CNVR", outrosValores.Conversibilidade);
                Database.AddInParameter("@DESC_COND_CNVR_EFEI_CPSC", outrosValores.DescricaoCondicaoConversibilidade);
                Database.AddInParameter("@IND_PSSI_RESG", outrosValores.PossibilidadeResgate);
                Database.AddInParameter("@DESC_HIPT_RESG_CALC_VAL_RESG", outrosValores.DescricaoHipoteseResgateCalculo);
                Database.AddInParameter("@DESC_OUTR_CRAC_RLEV", outrosValores.OutrasCaracteristicasRelevantes );

                // The main row must exist before the identity query, or that query has no new
                // value to return.
                Database.ExecuteNonQuery();

                // In SQL Server, @@Identity returns the last identity value generated on the
                // current connection, which is why it runs directly after the insert on the same
                // Database.
                Database.CreateSqlStringCommand("Select @@Identity");
                // The scalar is converted through its text form; for example an identity of 57
                // comes back as "57", is parsed to 57, and becomes both the balance-row key and
                // the return value.
                numero = int.Parse(Database.ExecuteScalar().ToString());

                // A new builder replaces the first statement; the balance row pairs the document
                // number with the identity just read, the same pair that SelecionarSaldoDevedor,
                // Atualizar and Excluir use to find it.
                sql = new StringBuilder();
                sql.AppendLine(" INSERT INTO TFRETITU_EMIS_EXTE_EXTS (NUM_SEQ_DOCM, NUM_IDT_OUTR_VLMO_EMIS, VAL_SALD_DEVE_VLMO)");
                sql.AppendLine(" VALUES (@NUM_SEQ_DOCM, @NUM_IDT_OUTR_VLMO_EMIS, @VAL_SALD_DEVE_VLMO) ");

                // Starts a fresh command, so the parameters added before belong only to the
                // finished insert and are added again here.
                Database.CreateSqlStringCommand(sql.ToString());

                ///Input Parameters
                Database.AddInParameter("@NUM_SEQ_DOCM", outrosValores.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", numero);
                Database.AddInParameter("@VAL_SALD_DEVE_VLMO", outrosValores.ValorSaldoDevedor);

                // Both inserts run as separate commands; if this one throws, the main row inserted
                // above stays in place.
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrowing unchanged keeps the original stack trace, and the finally block still
                // runs.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed whether or not the
                // inserts worked.
                FecharConexao();
            }

            return numero;
        }

        /// <summary>
        /// Listar Outros Valores
        /// </summary>
        /// <param name="numeroSequencialDocumento">long</param>
        /// <returns>IList<TitulosEmitidosExterior></returns>
        public IList<TitulosEmitidosExterior> Listar(long numeroSequencialDocumento)
        {
            // Passes false, so every document is loaded through the single-argument
            // DocumentoDados.Selecionar.
            return Listar(numeroSequencialDocumento, false);
        }

        /// <summary>
        /// Listar Outros Valores
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns>IList<TitulosEmitidosExterior></returns>
        public IList<TitulosEmitidosExterior> Listar(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Stays null only if an exception escapes, and exceptions are rethrown, so a normal
            // return always gives a list, which is empty when no rows match.
            IList<TitulosEmitidosExterior> lista = null;
            TitulosEmitidosExterior outrosValores = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" SELECT ");
                sql.AppendLine(" NUM_IDT_OUTR_VLMO_EMIS, ");
                sql.AppendLine(" DESC_RSTR_CIRC, ");
                sql.AppendLine(" TXT_COND_ALTE_DIR, ");
                sql.AppendLine(" TXT_CRAC_DVDA_VLMO, ");
                sql.AppendLine(" COD_TIPO_VLMO, ");
                sql.AppendLine(" QTE_VLMO, ");
                sql.AppendLine(" VAL_VLMO, ");
                sql.AppendLine(" NUM_SEQ_DOCM, ");
                sql.AppendLine(" DESC_VLMO, ");
                sql.AppendLine(" DATA_EMIS, ");
                sql.AppendLine(" DATA_VENC, ");
                sql.AppendLine(" IND_RSTR_CIRC, ");
                sql.AppendLine(" IND_CNVR, ");
                sql.AppendLine(" DESC_COND_CNVR_EFEI_CPSC, ");
                sql.AppendLine(" IND_PSSI_RESG, ");
                sql.AppendLine(" DESC_HIPT_RESG_CALC_VAL_RESG, ");
                sql.AppendLine(" DESC_OUTR_CRAC_RLEV ");
                sql.AppendLine(" FROM TFRETITU_EMIS_EXTE ");
                // Filters on the document number alone, so one call returns every record under
                // that document.
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // The list is created only after the reader opens, so an empty result gives an
                    // empty list, not null.
                    lista = new List<TitulosEmitidosExterior>();
                    while (reader.Read())
                    {
                        outrosValores = new TitulosEmitidosExterior();

                        // The key column is read without a DBNull check, since the rest of the
                        // row's processing depends on it.
                        outrosValores.Numero = int.Parse(reader["NUM_IDT_OUTR_VLMO_EMIS"].ToString());

                        if (DBNull.Value != reader["NUM_SEQ_DOCM"])
                        {
                           
                            // Only when onlyEnet is true is the flag passed on to
                            // DocumentoDados.Selecionar; otherwise the overload without it is
                            // used.
                            if (onlyEnet)
                                outrosValores.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()), onlyEnet);
                            else
                                outrosValores.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        }
                        // Each nullable column is copied only when it is not DBNull, so a NULL
                        // column leaves the entity property at its default value.
                        if (DBNull.Value != reader["DESC_RSTR_CIRC"])
                        {
                            outrosValores.DescricaoRestricaoCirculacao = reader["DESC_RSTR_CIRC"].ToString();
                        }
                        if (DBNull.Value != reader["TXT_COND_ALTE_DIR"])
                        {
                            outrosValores.CondicoesAlteracaoDireitosAssegurados = reader["TXT_COND_ALTE_DIR"].ToString();
                        }
                        if (DBNull.Value != reader["TXT_CRAC_DVDA_VLMO"])
                        {
                            outrosValores.IdentificacaoCaracteristicasValores = reader["TXT_CRAC_DVDA_VLMO"].ToString();
                        }
                        // Numeric columns go through ToString and back with Parse;
                        // decimal.ToString and decimal.Parse both use the current culture, so the
                        // value makes the round trip, for example 1500.25 to "1500.25" to 1500.25.
                        if (DBNull.Value != reader["COD_TIPO_VLMO"])
                        {
                            outrosValores.CodTipoValorMobiliarioEmitido = int.Parse(reader["COD_TIPO_VLMO"].ToString());
                        }
                        if (DBNull.Value != reader["QTE_VLMO"])
                        {
                            outrosValores.QuantidadeValor = decimal.Parse(reader["QTE_VLMO"].ToString());
                        }
                        if (DBNull.Value != reader["VAL_VLMO"])
                        {
                            outrosValores.ValorMobiliario = decimal.Parse(reader["VAL_VLMO"].ToString());
                        }
                        if (DBNull.Value != reader["DESC_VLMO"])
                        {
                            outrosValores.DescricaoValor = reader["DESC_VLMO"].ToString();
                        }
                        if (DBNull.Value != reader["DATA_EMIS"])
                        {
                            // Dates are turned into text and parsed with the culture given by
                            // Idioma.Cultura, not the current culture.
                            outrosValores.DateEmissao = DateTime.Parse(reader["DATA_EMIS"].ToString(), Idioma.Cultura);
                        }
                        if (DBNull.Value != reader["DATA_VENC"])
                        {
                            outrosValores.DateVencimento = DateTime.Parse(reader["DATA_VENC"].ToString(), Idioma.Cultura);
                        }
                        // The indicator columns are held as ints on the entity, the same type
                        // Salvar and Atualizar write back.
                        if (DBNull.Value != reader["IND_RSTR_CIRC"])
                        {
                            outrosValores.RestricaoCirculacao = int.Parse(reader["IND_RSTR_CIRC"].ToString());
                        }
                        if (DBNull.Value != reader["IND_CNVR"])
                        {
                            outrosValores.Conversibilidade = int.Parse(reader["IND_CNVR"].ToString());
                        }
                        if (DBNull.Value != reader["DESC_COND_CNVR_EFEI_CPSC"])
                        {
                            outrosValores.DescricaoCondicaoConversibilidade = reader["DESC_COND_CNVR_EFEI_CPSC"].ToString();
                        }
                        if (DBNull.Value != reader["IND_PSSI_RESG"])
                        {
                            outrosValores.PossibilidadeResgate = int.Parse(reader["IND_PSSI_RESG"].ToString());
                        }
                        if (DBNull.Value != reader["DESC_HIPT_RESG_CALC_VAL_RESG"])
                        {
                            outrosValores.DescricaoHipoteseResgateCalculo = reader["DESC_HIPT_RESG_CALC_VAL_RESG"].ToString();
                        }
                        if (DBNull.Value != reader["DESC_OUTR_CRAC_RLEV"])
                        {
                            outrosValores.OutrasCaracteristicasRelevantes = reader["DESC_OUTR_CRAC_RLEV"].ToString();
                        }

                        // Uses the method's argument rather than the row's NUM_SEQ_DOCM; the two
                        // are equal because of the WHERE filter. This query runs while the outer
                        // reader is still open, once per row.
                        outrosValores.ValorSaldoDevedor = SelecionarSaldoDevedor(numeroSequencialDocumento, outrosValores.Numero);

                        // Rows are added in the order the reader returns them; the query has no
                        // ORDER BY.
                        lista.Add(outrosValores);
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

         /// <summary>
         /// Has no try/finally of its own: it runs inside Listar and Selecionar, whose finally
         /// blocks close the connection. It returns the first matching balance, or 0 when no
         /// balance row exists; for example, document 1200 with record 57 and a stored balance of
         /// 1500.25 returns 1500.25.
         /// </summary>
         private decimal SelecionarSaldoDevedor(long numeroSequencialDocumento, int numero)
        {
            decimal valorSaldoDevedor = 0;

            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT VAL_SALD_DEVE_VLMO FROM TFRETITU_EMIS_EXTE_EXTS ");
            sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
            sql.AppendLine(" AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");

            // Replaces the Database's current command, so callers must not rely on a command they
            // prepared before calling this method.
            Database.CreateSqlStringCommand(sql.ToString());

            Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
            Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", numero);

            using (IDataReader reader = Database.ExecuteReader())
            {
                // Only the first row is read; the pair of document number and record number is
                // expected to match a single balance row.
                if (reader.Read())
                {
                    valorSaldoDevedor = decimal.Parse(reader["VAL_SALD_DEVE_VLMO"].ToString());
                }
            }

            return valorSaldoDevedor;
        }

        /// <summary>
        /// Listar Tipos de Outros Valores
        /// </summary>
        /// <returns> IList<DetalheDominio> </returns>
         public IList<DetalheDominio> ListarTodosValoresMobiliarios()
        {
            // Returns a list of option codes and descriptions from the domain table, not stored
            // records, and needs no parameters.
            IList<DetalheDominio> lista = null;
            DetalheDominio tipomovel = null;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(" SELECT  "); 
                // The aliases fix the column names that the reader lookups below use, so changing
                // an alias means changing the matching reader key.
                sb.AppendLine(" DOM_VLMO.cod_opc_domi as cod_opc_domi ");
                sb.AppendLine(" ,DOM_VLMO.DESC_OPC_DOMI as DESC_VLMO ");
                sb.AppendLine(" from  ");
                sb.AppendLine("   TFREDET_DOMI DOM_VLMO  "); 
                // The table code is a fixed literal in the SQL, so the method always returns one
                // domain's options.
                sb.AppendLine(" where DOM_VLMO.COD_TAB_DOMI = 17 ");

                Database.CreateSqlStringCommand(sb.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lista = new List<DetalheDominio>();
                    while (reader.Read())
                    {
                        tipomovel = new DetalheDominio();
                        // Assumes that a new DetalheDominio already holds a Dominio object, since
                        // the code is written into it directly.
                        tipomovel.Dominio.CodigoOpcao = int.Parse(reader["cod_opc_domi"].ToString());
                        tipomovel.DescricaoOpcaoDominio = reader["DESC_VLMO"].ToString();
                        lista.Add(tipomovel);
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

            // An empty domain gives an empty list; null is never returned on a normal exit.
            return lista; 
        }

        /// <summary>
        /// Seleção a partir do Numero
        /// </summary>
         public TitulosEmitidosExterior Selecionar(int numero)
        {
            // Stays null when no row has the given number, so callers must handle a null result.
            TitulosEmitidosExterior outrosValores = null;

            try
            {
                StringBuilder sql = new StringBuilder();
                // Append without a line break still works because the next fragment starts with a
                // space.
                sql.Append(" SELECT ");
                sql.AppendLine(" NUM_IDT_OUTR_VLMO_EMIS, ");
                sql.AppendLine(" DESC_RSTR_CIRC, ");
                sql.AppendLine(" TXT_COND_ALTE_DIR, ");
                sql.AppendLine(" TXT_CRAC_DVDA_VLMO, ");
                sql.AppendLine(" COD_TIPO_VLMO, ");
                sql.AppendLine(" QTE_VLMO, ");
                sql.AppendLine(" VAL_VLMO, ");
                sql.AppendLine(" NUM_SEQ_DOCM, ");
                sql.AppendLine(" DESC_VLMO, ");
                sql.AppendLine(" DATA_EMIS, ");
                sql.AppendLine(" DATA_VENC, ");
                sql.AppendLine(" IND_RSTR_CIRC, ");
                sql.AppendLine(" IND_CNVR, ");
                sql.AppendLine(" DESC_COND_CNVR_EFEI_CPSC, ");
                sql.AppendLine(" IND_PSSI_RESG, ");
                sql.AppendLine(" DESC_HIPT_RESG_CALC_VAL_RESG, ");
                sql.AppendLine(" DESC_OUTR_CRAC_RLEV ");
                sql.AppendLine(" FROM TFRETITU_EMIS_EXTE ");
                // Looks up the generated record number alone, so at most one row is used, via the
                // single reader.Read below.
                sql.Append(" WHERE NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");               
                
                Database.CreateSqlStringCommand(sql.ToString());                
                Database.AddInParameter( "@NUM_IDT_OUTR_VLMO_EMIS", numero ); 

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        outrosValores = new TitulosEmitidosExterior();

                        outrosValores.Numero = int.Parse(reader["NUM_IDT_OUTR_VLMO_EMIS"].ToString());

                        if (DBNull.Value != reader["NUM_SEQ_DOCM"])
                        {
                            // Unlike Listar, there is no onlyEnet option here; the single-argument
                            // Selecionar is always used.
                            outrosValores.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        }
                        if (DBNull.Value != reader["DESC_RSTR_CIRC"])
                        {
                            outrosValores.DescricaoRestricaoCirculacao = reader["DESC_RSTR_CIRC"].ToString();
                        }
                        if (DBNull.Value != reader["TXT_COND_ALTE_DIR"])
                        {
                            outrosValores.CondicoesAlteracaoDireitosAssegurados = reader["TXT_COND_ALTE_DIR"].ToString();
                        }
                        if (DBNull.Value != reader["TXT_CRAC_DVDA_VLMO"])
                        {
                            outrosValores.IdentificacaoCaracteristicasValores = reader["TXT_CRAC_DVDA_VLMO"].ToString();
                        }
                        if (DBNull.Value != reader["COD_TIPO_VLMO"])
                        {
                            outrosValores.CodTipoValorMobiliarioEmitido = int.Parse(reader["COD_TIPO_VLMO"].ToString());
                        }
                        if (DBNull.Value != reader["QTE_VLMO"])
                        {
                            outrosValores.QuantidadeValor = decimal.Parse(reader["QTE_VLMO"].ToString());
                        }
                        if (DBNull.Value != reader["VAL_VLMO"])
                        {
                            outrosValores.ValorMobiliario = decimal.Parse(reader["VAL_VLMO"].ToString());
                        }
                        if (DBNull.Value != reader["DESC_VLMO"])
                        {
                            outrosValores.DescricaoValor = reader["DESC_VLMO"].ToString();
                        }
                        if (DBNull.Value != reader["DATA_EMIS"])
                        {
                            outrosValores.DateEmissao = DateTime.Parse(reader["DATA_EMIS"].ToString(), Idioma.Cultura);
                        }
                        if (DBNull.Value != reader["DATA_VENC"])
                        {
                            outrosValores.DateVencimento = DateTime.Parse(reader["DATA_VENC"].ToString(), Idioma.Cultura);
                        }
                        if (DBNull.Value != reader["IND_RSTR_CIRC"])
                        {
                            outrosValores.RestricaoCirculacao = int.Parse(reader["IND_RSTR_CIRC"].ToString());
                        }
                        if (DBNull.Value != reader["IND_CNVR"])
                        {
                            outrosValores.Conversibilidade = int.Parse(reader["IND_CNVR"].ToString());
                        }
                        if (DBNull.Value != reader["DESC_COND_CNVR_EFEI_CPSC"])
                        {
                            outrosValores.DescricaoCondicaoConversibilidade = reader["DESC_COND_CNVR_EFEI_CPSC"].ToString();
                        }
                        if (DBNull.Value != reader["IND_PSSI_RESG"])
                        {
                            outrosValores.PossibilidadeResgate = int.Parse(reader["IND_PSSI_RESG"].ToString());
                        }
                        if (DBNull.Value != reader["DESC_HIPT_RESG_CALC_VAL_RESG"])
                        {
                            outrosValores.DescricaoHipoteseResgateCalculo = reader["DESC_HIPT_RESG_CALC_VAL_RESG"].ToString();
                        }
                        if (DBNull.Value != reader["DESC_OUTR_CRAC_RLEV"])
                        {
                            outrosValores.OutrasCaracteristicasRelevantes = reader["DESC_OUTR_CRAC_RLEV"].ToString();
                        }

                        // The document number comes from the loaded Documento, so this line
                        // depends on NUM_SEQ_DOCM having been present in the row and Documento
                        // having been set above.
                        outrosValores.ValorSaldoDevedor = SelecionarSaldoDevedor(outrosValores.Documento.NumeroSequencialDocumento, numero);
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

            // A found row returns a filled entity that includes its balance; a missing row returns
            // null.
            return outrosValores;
        }

        /// <summary>
        /// Atualizar Outros Valores Mobiliarios
        /// </summary>
         public void Atualizar(TitulosEmitidosExterior outrosValores, TitulosEmitidosExterior outrosValoresAnterior)
        {
            
            // Both arguments must be non-null; only outrosValores supplies the values written
            // below.
            if (outrosValores == null || outrosValoresAnterior == null )
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            
            try
            {
                
                StringBuilder sql = new StringBuilder();
                // Uses Append without line breaks, so each fragment's leading space is what keeps
                // the SQL tokens apart.
                sql.Append(" UPDATE TFRETITU_EMIS_EXTE SET ");
                sql.Append(" DESC_RSTR_CIRC = @DESC_RSTR_CIRC, ");
                sql.Append(" TXT_COND_ALTE_DIR = @TXT_COND_ALTE_DIR, ");
                sql.Append(" TXT_CRAC_DVDA_VLMO = @TXT_CRAC_DVDA_VLMO, ");
                sql.Append(" COD_TIPO_VLMO = @COD_TIPO_VLMO, ");
                sql.Append(" QTE_VLMO = @QTE_VLMO, ");
                sql.Append(" VAL_VLMO = @VAL_VLMO, ");
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM, ");
                sql.Append(" DESC_VLMO = @DESC_VLMO, ");
                sql.Append(" DATA_EMIS = @DATA_EMIS, ");
                sql.Append(" DATA_VENC = @DATA_VENC, ");
                sql.Append(" IND_RSTR_CIRC = @IND_RSTR_CIRC, ");
                sql.Append(" IND_CNVR = @IND_CNVR, ");
                sql.Append(" DESC_COND_CNVR_EFEI_CPSC = @DESC_COND_CNVR_EFEI_CPSC, ");
                sql.Append(" IND_PSSI_RESG = @IND_PSSI_RESG, ");
                sql.Append(" DESC_HIPT_RESG_CALC_VAL_RESG = @DESC_HIPT_RESG_CALC_VAL_RESG, ");
                sql.Append(" DESC_OUTR_CRAC_RLEV = @DESC_OUTR_CRAC_RLEV ");
                // The row is found by Numero alone; NUM_SEQ_DOCM is one of the overwritten
                // columns, so updating it moves the record to another document.
                sql.Append(" WHERE NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");
                
                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@DESC_RSTR_CIRC", outrosValores.DescricaoRestricaoCirculacao);
                Database.AddInParameter("@TXT_COND_ALTE_DIR", outrosValores.CondicoesAlteracaoDireitosAssegurados);
                Database.AddInParameter("@TXT_CRAC_DVDA_VLMO", outrosValores.IdentificacaoCaracteristicasValores);
                Database.AddInParameter("@COD_TIPO_VLMO", outrosValores.CodTipoValorMobiliarioEmitido);
                Database.AddInParameter("@QTE_VLMO", outrosValores.QuantidadeValor);
                Database.AddInParameter("@VAL_VLMO", outrosValores.ValorMobiliario);
                // Documento must be set, since its number is both written to the main row and used
                // to find the balance row below.
                Database.AddInParameter("@NUM_SEQ_DOCM", outrosValores.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@DESC_VLMO", outrosValores.DescricaoValor);
                Database.AddInParameter("@DATA_EMIS", outrosValores.DateEmissao);
                Database.AddInParameter("@DATA_VENC", outrosValores.DateVencimento);
                Database.AddInParameter("@IND_RSTR_CIRC", outrosValores.RestricaoCirculacao);
                Database.AddInParameter("@IND_CNVR", outrosValores.Conversibilidade);
                Database.AddInParameter("@DESC_COND_CNVR_EFEI_CPSC", outrosValores.DescricaoCondicaoConversibilidade);
                Database.AddInParameter("@IND_PSSI_RESG", outrosValores.PossibilidadeResgate);
                Database.AddInParameter("@DESC_HIPT_RESG_CALC_VAL_RESG", outrosValores.DescricaoHipoteseResgateCalculo);
                Database.AddInParameter("@DESC_OUTR_CRAC_RLEV", outrosValores.OutrasCaracteristicasRelevantes);
                Database.AddInParameter("@VAL_SALD_DEVE_VLMO", outrosValores.ValorSaldoDevedor);
                Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", outrosValores.Numero);
                Database.ExecuteNonQuery();

                // The balance row is found by record number and document number together; if no
                // balance row exists, the UPDATE changes nothing and does not create one.
                sql = new StringBuilder();
                sql.Append(" UPDATE TFRETITU_EMIS_EXTE_EXTS ");
                sql.Append(" SET VAL_SALD_DEVE_VLMO = @VAL_SALD_DEVE_VLMO ");
                sql.Append(" WHERE NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");
                sql.Append(" AND NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(sql.ToString());

                Database.AddInParameter("@VAL_SALD_DEVE_VLMO", outrosValores.ValorSaldoDevedor);
                Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", outrosValores.Numero);
                Database.AddInParameter("@NUM_SEQ_DOCM", outrosValores.Documento.NumeroSequencialDocumento);
                // Runs after the main-row update, so after a document change the balance row is
                // looked up under the new document number.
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

        ///<summary>
        /// Excluir
        ///</summary>
        public void Excluir(int numero, long numeroSequencialDocumento)
        {

            // Removes one record: its balance row first, then its main row, the reverse of the
            // order in which Salvar inserts them.
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE_EXTS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS");

                Database.CreateSqlStringCommand(sql.ToString());
                // The parameter name differs from the column name; it only has to match the
                // placeholder in the SQL above.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", numero);
                Database.ExecuteNonQuery();

                sql = new StringBuilder();
                // Also requires the document number, so a record number that belongs to another
                // document deletes nothing.
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", numero);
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
        /// Removes every record under the document, balance rows first, then main rows; a document
        /// with no records deletes zero rows without error.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE_EXTS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                // Each statement gets its own command, so the parameter is added again for the
                // second DELETE.
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(sql.ToString());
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

        /// <summary>
        /// Chosen when the argument is an int: it clears records under every document in tfredocm
        /// whose num_seq_reg_norrovio matches and whose num_prot_entr is null. For example
        /// ExcluirTodos(5) picks this overload, while ExcluirTodos(5L) picks the document-number
        /// overload.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE_EXTS ");
                // The subquery is evaluated again in the second statement, and both statements use
                // the same filter, so balance rows and main rows are cleared for the same set of
                // documents.
                sql.Append(" WHERE NUM_SEQ_DOCM in (select NUM_SEQ_DOCM from tfredocm where num_seq_reg_norrovio = @NumeroSequencialRegistroNorrovio  and num_prot_entr is null)");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
                Database.ExecuteNonQuery();

                sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE ");
                sql.Append(" WHERE NUM_SEQ_DOCM in (select NUM_SEQ_DOCM from tfredocm where num_seq_reg_norrovio = @NumeroSequencialRegistroNorrovio  and num_prot_entr is null)");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);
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
        /// Chosen for a long argument; the SQL is the same as the single-argument Excluir, so both
        /// clear every record under one document.
        /// </summary>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {

            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE_EXTS ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRETITU_EMIS_EXTE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sql.ToString());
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

        ///<summary>
        /// Buscar Quantidade de Registros
        ///</summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // -1 only marks the value before the query runs; because exceptions are rethrown, a
            // normal return always gives the real count, which is 0 when the document has no
            // records.
            long quantidade = -1;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(" SELECT COUNT(*) ");
                sb.Append(" FROM TFRETITU_EMIS_EXTE ");
                sb.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                // Counts only main rows; balance rows in the extension table are not included.
                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // COUNT(*) comes back as a scalar and is converted through text; for example 3
                // becomes "3" and then 3L.
                quantidade = long.Parse(Database.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return quantidade;
        }

        /// <summary>
        /// Fecha a conexao do banco de dados
        /// </summary>
         private void FecharConexao()
        {
            // Closes only a connection that exists and is not already closed, so calling it twice,
            // or with no connection set, does nothing.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        bool _isDisposed = false;

        /// <summary>
        /// When disposing is true the connection is closed first; base.Dispose sits in finally so
        /// the base cleanup runs even if closing throws.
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
    }
}
