/*
 * Reads and writes rows about other issued securities, kept in the main table TFREOUTR_VLMO_EMIS
 * and in the extension table TFREOUTR_VLMO_EMIS_EXTS, which is keyed by the same id plus the
 * document number. Every query is built as SQL text, set on the inherited Database with
 * CreateSqlStringCommand, given its parameters with AddInParameter and then executed, so those
 * steps must stay in that order for each command. Saving inserts the main row, reads back its
 * identity and then inserts the extension row. Updating rewrites the main row and then inserts or
 * updates the extension row, and each delete method removes extension rows before main rows.
 * Listar and Selecionar join both tables and load each row's Documento through a DocumentoDados
 * built in the constructor, while _codigoTipoDocumento, set by two Listar overloads, stays on the
 * instance and is read only by ListarAntigoFRE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
  /// <summary>
  /// Camada de dados de OutrosValoresMobiliariosEmitidos
  /// </summary>
  public class OutrosValoresMobiliariosEmitidosDados : DadosBase
  {
      #region constantes
      /// <summary>
      ///  Assinatura da classe.
      /// </summary>
      private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";

      /// <summary>
      /// Assinatura da classe Documento
      /// </summary>
      private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
      #endregion

      #region atributos
      /// <summary>
      /// Representa um objeto do tipo IDbConnection
      /// </summary>
      private IDbConnection _conexao;

      /// <summary>
      /// Representa um objeto da classe documento
      /// </summary>
      private DocumentoDados docDados;

      /// <summary>
      /// Tipo de documento sendo editado.
      /// </summary>
        private int _codigoTipoDocumento;

      /// <summary>
      /// Read by Dispose, which closes the connection only while this flag is false.
      /// </summary>
      private bool _isDisposed = false;
      #endregion

      /// <summary>
      /// Construtor.
      /// </summary>
      /// <param name="database">Representa uma Base de Dados.</param>
      /// <param name="assinatura">Assinatura da classe.</param>
      public OutrosValoresMobiliariosEmitidosDados(Database database, string assinatura)
          : base(database, assinatura)
      {
          // The caller must pass exactly the ASSINATURA constant; any other string, including
          // null, ends construction with an exception, after the base constructor has already run
          // with the same arguments.
          if (ASSINATURA != assinatura)
          {
              throw new Exception("Assinatura de assembly inválida!");
          }
          // DocumentoDados is given this instance's Database and its own signature constant; the
          // list and select methods call it once per row to fill Documento.
          docDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO); 
      }

      /// <summary>
      /// Persiste um valor mobiliario.
      /// </summary>
      /// <param name="outrosValores">Objeto a ser persistido.</param>
      /// <returns>Código identificador retornado pelo banco de dados.</returns>
      public Int32 Salvar(OutrosValoresMobiliariosEmitidos outrosValores)
      {
          // A null argument is rejected before any SQL is built; Documento must also be non-null,
          // since its NumeroSequencialDocumento is read for @NUM_SEQ_DOCM here and again by
          // SalvarInformacoesAdicionais.
          if (outrosValores == null)
          {
              throw new Exception("Parâmetro não pode ser nulo!");
          }

          try
          {
              StringBuilder query = new StringBuilder();

              // The column list and the VALUES list below must keep the same order and count,
              // fifteen each; NUM_IDT_OUTR_VLMO_EMIS is not supplied, and the code reads it back
              // after the insert.
              query.AppendLine(" INSERT INTO TFREOUTR_VLMO_EMIS ( ");
              query.AppendLine(" DESC_RSTR_CIRC, ");                    
              query.AppendLine(" TXT_COND_ALTE_DIR, ");                 
              query.AppendLine(" COD_TIPO_VLMO, ");                     
              query.AppendLine(" QTE_VLMO, ");                          
              query.AppendLine(" VAL_VLMO, ");                          
              query.AppendLine(" NUM_SEQ_DOCM, ");                      
              query.AppendLine(" DESC_VLMO, ");                         
              query.AppendLine(" DATA_EMIS, ");                         
              query.AppendLine(" DATA_VENC, ");                         
              query.AppendLine(" IND_RSTR_CIRC, ");                     
              query.AppendLine(" IND_CNVR, ");                          
              query.AppendLine(" DESC_COND_CNVR_EFEI_CPSC, ");          
              query.AppendLine(" IND_PSSI_RESG, ");                     
              query.AppendLine(" DESC_HIPT_RESG_CALC_VAL_RESG, ");      
              query.AppendLine(" DESC_OUTR_CRAC_RLEV ");                
              query.Append(" ) VALUES ( ");    
              query.AppendLine(" @DESC_RSTR_CIRC, ");                   
              query.AppendLine(" @TXT_COND_ALTE_DIR, ");                
              query.AppendLine(" @COD_TIPO_VLMO, ");                    
              query.AppendLine(" @QTE_VLMO, ");                         
              query.AppendLine(" @VAL_VLMO, ");                         
              query.AppendLine(" @NUM_SEQ_DOCM, ");                     
              query.AppendLine(" @DESC_VLMO, ");                        
              query.AppendLine(" @DATA_EMIS, ");                        
              query.AppendLine(" @DATA_VENC, ");                        
              query.AppendLine(" @IND_RSTR_CIRC, ");                    
              query.AppendLine(" @IND_CNVR, ");                         
              query.AppendLine(" @DESC_COND_CNVR_EFEI_CPSC, ");         
              query.AppendLine(" @IND_PSSI_RESG, ");                    
              query.AppendLine(" @DESC_HIPT_RESG_CALC_VAL_RESG, ");     
              query.AppendLine(" @DESC_OUTR_CRAC_RLEV ");               
              query.Append(" ) ");

              // Parameters are added by name after the command is created; each name must match a
              // placeholder in the SQL text above.
              Database.CreateSqlStringCommand(query.ToString());

              // Entity properties map to columns one to one; the same mapping appears in Atualizar
              // and in every reader below, so a new column needs a change in all of them.
              Database.AddInParameter("@DESC_RSTR_CIRC", outrosValores.DescricaoRestricaoCirculacao);
              Database.AddInParameter("@TXT_COND_ALTE_DIR", outrosValores.CondicoesAlteracaoDireitosAssegurados);
              Database.AddInParameter("@COD_TIPO_VLMO", outrosValores.CodTipoValorMobiliarioEmitido);
              Database.AddInParameter("@QTE_VLMO", outrosValores.QuantidadeValor);
              Database.AddInParameter("@VAL_VLMO", outrosValores.ValorMobiliario);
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

              // The main row is written first so that its identity exists before the extension row
              // is inserted.
              Database.ExecuteNonQuery();

              // A second command reads @@Identity, the last identity value generated in the
              // current SQL Server session, used here as the new row's NUM_IDT_OUTR_VLMO_EMIS.
              Database.CreateSqlStringCommand("Select @@Identity");

              // The scalar is turned to text and parsed, so a returned 42 becomes Numero 42; the
              // object passed in is changed in place, and the same value is returned at the end.
              outrosValores.Numero = int.Parse(Database.ExecuteScalar().ToString());

              // The extension row takes the Numero just assigned and Documento's number as its
              // key, so this call must stay after the identity read.
              SalvarInformacoesAdicionais(outrosValores);
          }
          catch
          {
              // The exception propagates unchanged, and the finally step still runs before the
              // caller sees it.
              throw;
          }
          finally
          {
              // Runs on success and on failure alike, after the insert, the identity read and the
              // extension insert.
              FecharConexao();
          }
          // Reached only when no step threw, so the returned value is always the identity parsed
          // above.
          return outrosValores.Numero;
      }

      /// <summary>
      /// Retorna uma lista de OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="numeroSequencialDocumento">Numero de Documento.</param>            
      /// <returns>Lista de OutrosValoresMobiliariosEmitidos.</returns>
      public IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numeroSequencialDocumento)
      {
          // Passes onlyEnet as false, which makes each row's Documento come from the
          // single-argument docDados.Selecionar.
          return Listar(numeroSequencialDocumento, false);
      }

      /// <summary>
      /// Stores the document type on the instance before listing; the Listar it calls does not read
      /// the field, but the value stays and is used by any later ListarAntigoFRE call on the same
      /// object.
      /// </summary>
      public IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numeroSequencialDocumento, Int32 codigoTipoDocumento)
      {
          this._codigoTipoDocumento = codigoTipoDocumento;
          return Listar(numeroSequencialDocumento);
      }

      /// <summary>
      /// Retorna uma lista de OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="numeroSequencialDocumento">Numero de Documento.</param>            
      /// <param name="onlyEnet">Indica se eh Enet.</param>
      /// <returns>Lista de OutrosValoresMobiliariosEmitidos.</returns>
      public IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numeroSequencialDocumento, Boolean onlyEnet)
      {
          // Stays null only if an exception occurs before the reader opens, and that exception is
          // rethrown, so a caller always gets a list, empty when no row matches.
          IList<OutrosValoresMobiliariosEmitidos> result = null;
          OutrosValoresMobiliariosEmitidos tempOutrosValores = null;

          try
          {
              StringBuilder query = new StringBuilder();

              // Main-table columns come first, then five columns from the extension table; the E
              // columns are NULL for a main row that has no matching extension row.
              query.AppendLine(" SELECT ");
              query.AppendLine("  A.NUM_IDT_OUTR_VLMO_EMIS, ");      
              query.AppendLine("  A.DESC_RSTR_CIRC, ");              
              query.AppendLine("  A.TXT_COND_ALTE_DIR, ");           
              query.AppendLine("  A.COD_TIPO_VLMO, ");               
              query.AppendLine("  A.QTE_VLMO, ");                   
              query.AppendLine("  A.VAL_VLMO, ");                   
              query.AppendLine("  A.NUM_SEQ_DOCM, ");                
              query.AppendLine("  A.DESC_VLMO, ");                  
              query.AppendLine("  A.DATA_EMIS, ");                 
              query.AppendLine("  A.DATA_VENC, ");                  
              query.AppendLine("  A.IND_RSTR_CIRC, ");               
              query.AppendLine("  A.IND_CNVR, ");                 
              query.AppendLine("  A.DESC_COND_CNVR_EFEI_CPSC, ");     
              query.AppendLine("  A.IND_PSSI_RESG, ");           
              query.AppendLine("  A.DESC_HIPT_RESG_CALC_VAL_RESG, "); 
              query.AppendLine("  A.DESC_OUTR_CRAC_RLEV, "); 
              query.AppendLine("  E.VAL_SALD_DEVE_VLMO, "); 
              query.AppendLine("  E.TXT_CRAC_DVDA_VLMO, "); 
              query.AppendLine("  E.QTE_TITL_PESS_FISI, "); 
              query.AppendLine("  E.QTE_TITL_PESS_JURD, "); 
              query.AppendLine("  E.QTE_TITL_INVS_INST "); 
              
              query.AppendLine("  FROM TFREOUTR_VLMO_EMIS A ");
              // The LEFT JOIN matches on both id and document number, so a main row without an
              // extension row still appears once, while two extension rows with the same pair
              // would make it appear twice.
              query.AppendLine(" LEFT JOIN TFREOUTR_VLMO_EMIS_EXTS E ON E.NUM_IDT_OUTR_VLMO_EMIS = A.NUM_IDT_OUTR_VLMO_EMIS AND E.NUM_SEQ_DOCM = A.NUM_SEQ_DOCM ");
              query.AppendLine(" WHERE A.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
              
              Database.CreateSqlStringCommand(query.ToString());
              Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

              // The reader is disposed by the using block before the finally step calls
              // FecharConexao.
              using (IDataReader dr = Database.ExecuteReader())
              {
                  result = new List<OutrosValoresMobiliariosEmitidos>();

                  // Each row yields a new entity; any property whose column is NULL keeps the
                  // value the new entity already holds.
                  while (dr.Read())
                  {
                      tempOutrosValores = new OutrosValoresMobiliariosEmitidos();

                      // The id is read without a NULL check; its value is turned to text and
                      // parsed as Int32.
                      tempOutrosValores.Numero = Int32.Parse(dr["NUM_IDT_OUTR_VLMO_EMIS"].ToString());

                      // Loading the document is a further call to docDados for each row, so a list
                      // of n rows makes n document lookups.
                      if (DBNull.Value != dr["NUM_SEQ_DOCM"])
                      {
                          // True selects the two-argument Selecionar overload with onlyEnet; false
                          // uses the single-argument one.
                          if (onlyEnet)
                              tempOutrosValores.Documento = docDados.Selecionar(Int64.Parse(dr["NUM_SEQ_DOCM"].ToString()), onlyEnet);
                          else
                              tempOutrosValores.Documento = docDados.Selecionar(Int64.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                      }

                      if (DBNull.Value != dr["DESC_RSTR_CIRC"])
                      {
                          tempOutrosValores.DescricaoRestricaoCirculacao = dr["DESC_RSTR_CIRC"].ToString();
                      }

                      if (DBNull.Value != dr["TXT_COND_ALTE_DIR"])
                      {
                          tempOutrosValores.CondicoesAlteracaoDireitosAssegurados = dr["TXT_COND_ALTE_DIR"].ToString();
                      }
                      // This column comes from the extension table through the join, unlike
                      // ListarAntigoFRE, which reads a column of that name from the main table.
                      if (DBNull.Value != dr["TXT_CRAC_DVDA_VLMO"])
                      {
                          tempOutrosValores.IdentificacaoCaracteristicasValores = dr["TXT_CRAC_DVDA_VLMO"].ToString();
                      }
                      if (DBNull.Value != dr["COD_TIPO_VLMO"])
                      {
                          tempOutrosValores.CodTipoValorMobiliarioEmitido = Int32.Parse(dr["COD_TIPO_VLMO"].ToString());
                      }
                      // Quantities and values are parsed as Decimal from the value's text, e.g. a
                      // stored 1500 becomes QuantidadeValor 1500.
                      if (DBNull.Value != dr["QTE_VLMO"])
                      {
                          tempOutrosValores.QuantidadeValor = Decimal.Parse(dr["QTE_VLMO"].ToString());
                      }
                      if (DBNull.Value != dr["VAL_VLMO"])
                      {
                          tempOutrosValores.ValorMobiliario = Decimal.Parse(dr["VAL_VLMO"].ToString());
                      }
                      if (DBNull.Value != dr["DESC_VLMO"])
                      {
                          tempOutrosValores.DescricaoValor = dr["DESC_VLMO"].ToString();
                      }
                      // Dates go through text: the value's ToString output is parsed back with
                      // Idioma.Cultura, so that culture must accept the format in which the value
                      // prints.
                      if (DBNull.Value != dr["DATA_EMIS"])
                      {
                          tempOutrosValores.DateEmissao = DateTime.Parse(dr["DATA_EMIS"].ToString(), Idioma.Cultura);
                      }
                      if (DBNull.Value != dr["DATA_VENC"])
                      {
                          tempOutrosValores.DateVencimento = DateTime.Parse(dr["DATA_VENC"].ToString(), Idioma.Cultura);
                      }
                      // Indicator columns are parsed as Int32, e.g. a stored 1 becomes
                      // RestricaoCirculacao 1.
                      if (DBNull.Value != dr["IND_RSTR_CIRC"])
                      {
                          tempOutrosValores.RestricaoCirculacao = Int32.Parse(dr["IND_RSTR_CIRC"].ToString());
                      }

                      if (DBNull.Value != dr["IND_CNVR"])
                      {
                          tempOutrosValores.Conversibilidade = Int32.Parse(dr["IND_CNVR"].ToString());
                      }
                      if (DBNull.Value != dr["DESC_COND_CNVR_EFEI_CPSC"])
                      {
                          tempOutrosValores.DescricaoCondicaoConversibilidade = dr["DESC_COND_CNVR_EFEI_CPSC"].ToString();
                      }
                      if (DBNull.Value != dr["IND_PSSI_RESG"])
                      {
                          tempOutrosValores.PossibilidadeResgate = Int32.Parse(dr["IND_PSSI_RESG"].ToString());
                      }
                      if (DBNull.Value != dr["DESC_HIPT_RESG_CALC_VAL_RESG"])
                      {
                          tempOutrosValores.DescricaoHipoteseResgateCalculo = dr["DESC_HIPT_RESG_CALC_VAL_RESG"].ToString();
                      }
                      if (DBNull.Value != dr["DESC_OUTR_CRAC_RLEV"])
                      {
                          tempOutrosValores.OutrasCaracteristicasRelevantes = dr["DESC_OUTR_CRAC_RLEV"].ToString();
                      }
                      // The extension fields below are assigned only when the LEFT JOIN found an
                      // extension row with non-NULL values; otherwise they keep what the new
                      // entity holds.
                      if (DBNull.Value != dr["VAL_SALD_DEVE_VLMO"])
                      {
                          tempOutrosValores.ValorSaldoDevedor = Decimal.Parse(dr["VAL_SALD_DEVE_VLMO"].ToString());
                      }
                      if (DBNull.Value != dr["QTE_TITL_PESS_FISI"])
                      {
                          tempOutrosValores.QuantidadePessoaFisica = Decimal.Parse(dr["QTE_TITL_PESS_FISI"].ToString());
                      }
                      if (DBNull.Value != dr["QTE_TITL_PESS_JURD"])
                      {
                          tempOutrosValores.QuantidadePessoaJuridica = Decimal.Parse(dr["QTE_TITL_PESS_JURD"].ToString());
                      }
                      if (DBNull.Value != dr["QTE_TITL_INVS_INST"])
                      {
                          tempOutrosValores.QuantidadeInvestidor = Decimal.Parse(dr["QTE_TITL_INVS_INST"].ToString());
                      }
                      result.Add(tempOutrosValores);
                  }
              }
          }
          catch (Exception)
          {
              throw;
          }
          finally
          {
              // Closes after the reader is done and after every per-row document lookup.
              FecharConexao();
          }

          return result;
      }
      /// <summary>
      /// Retorna uma lista de detalhedominio.
      /// </summary>
      /// <returns>Lista de detalhedominio.</returns>
      public IList<DetalheDominio> ListarTodosValoresMobiliarios()
      {
          // Returned as null only on the rethrow path, which never reaches the return; otherwise a
          // list, empty when no option matches.
          IList<DetalheDominio> result = null;
          DetalheDominio tempLista = null;

          try
          {
              StringBuilder query = new StringBuilder();

              query.AppendLine(" SELECT  ");
              // The aliases cod_opc_domi and DESC_VLMO are the names the reader uses below, so
              // renaming an alias breaks the lookups.
              query.AppendLine("  DOM_VLMO.cod_opc_domi as cod_opc_domi ");
              query.AppendLine(" ,DOM_VLMO.DESC_OPC_DOMI as DESC_VLMO ");
              query.AppendLine(" FROM  ");
              query.AppendLine("   TFREDET_DOMI DOM_VLMO  ");
              // The table code 17 is fixed in the SQL text rather than passed as a parameter, so
              // this method always lists the same set of options.
              query.AppendLine(" WHERE DOM_VLMO.COD_TAB_DOMI = 17 ");
                          

              // No AddInParameter calls follow because the query has no placeholders.
              Database.CreateSqlStringCommand(query.ToString());

              using (IDataReader dr = Database.ExecuteReader())
              {
                  result = new List<DetalheDominio>();

                  while (dr.Read())
                  {
                      tempLista = new DetalheDominio();

                      // Writes into the nested Dominio object, so a new DetalheDominio must
                      // already carry a non-null Dominio; there is no NULL check, and a NULL code
                      // would print as an empty string and fail to parse.
                      tempLista.Dominio.CodigoOpcao = Int32.Parse(dr["cod_opc_domi"].ToString());
                      tempLista.DescricaoOpcaoDominio = dr["DESC_VLMO"].ToString();                      
                      
                      result.Add(tempLista);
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

          return result;
      }
      /// <summary>
      /// Recupera um objeto OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="numero">Identificador do objeto.</param>            
      /// <returns>OutrosValoresMobiliariosEmitidos.</returns>
      public OutrosValoresMobiliariosEmitidos Selecionar(Int32 numero)
      {
          // Stays null when no row has this id, so callers must handle a null result.
          OutrosValoresMobiliariosEmitidos result = null;

          try
          {
              StringBuilder query = new StringBuilder();
              query.AppendLine(" SELECT ");
              query.AppendLine("  A.NUM_IDT_OUTR_VLMO_EMIS, ");
              query.AppendLine("  A.DESC_RSTR_CIRC, ");
              query.AppendLine("  A.TXT_COND_ALTE_DIR, ");
              query.AppendLine("  A.COD_TIPO_VLMO, ");
              query.AppendLine("  A.QTE_VLMO, ");
              query.AppendLine("  A.VAL_VLMO, ");
              query.AppendLine("  A.NUM_SEQ_DOCM, ");
              query.AppendLine("  A.DESC_VLMO, ");
              query.AppendLine("  A.DATA_EMIS, ");
              query.AppendLine("  A.DATA_VENC, ");
              query.AppendLine("  A.IND_RSTR_CIRC, ");
              query.AppendLine("  A.IND_CNVR, ");
              query.AppendLine("  A.DESC_COND_CNVR_EFEI_CPSC, ");
              query.AppendLine("  A.IND_PSSI_RESG, ");
              query.AppendLine("  A.DESC_HIPT_RESG_CALC_VAL_RESG, ");
              query.AppendLine("  A.DESC_OUTR_CRAC_RLEV, ");
              query.AppendLine("  E.VAL_SALD_DEVE_VLMO, ");
              query.AppendLine("  E.TXT_CRAC_DVDA_VLMO, ");
              query.AppendLine("  E.QTE_TITL_PESS_FISI, ");
              query.AppendLine("  E.QTE_TITL_PESS_JURD, ");
              query.AppendLine("  E.QTE_TITL_INVS_INST ");
              query.AppendLine("  FROM TFREOUTR_VLMO_EMIS A ");
              // Same join as Listar, so the extension columns are NULL when no extension row
              // exists for this id and document.
              query.AppendLine("  LEFT JOIN TFREOUTR_VLMO_EMIS_EXTS E ON E.NUM_IDT_OUTR_VLMO_EMIS = A.NUM_IDT_OUTR_VLMO_EMIS AND E.NUM_SEQ_DOCM = A.NUM_SEQ_DOCM ");
              // Filters by id only; the document number is not part of the condition.
              query.AppendLine(" WHERE A.NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");
                          
              Database.CreateSqlStringCommand(query.ToString());
              Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", numero);

              using (IDataReader dr = Database.ExecuteReader())
              {
                  // An if rather than a loop, so at most one entity is built from the first row
                  // read.
                  if (dr.Read())
                  {
                      result = new OutrosValoresMobiliariosEmitidos();

                      result.Numero = Int32.Parse(dr["NUM_IDT_OUTR_VLMO_EMIS"].ToString());

                      if (DBNull.Value != dr["NUM_SEQ_DOCM"])
                      {
                          // Always the single-argument document lookup; this method offers no
                          // onlyEnet choice.
                          result.Documento = docDados.Selecionar(Int64.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                      }

                      if (DBNull.Value != dr["DESC_RSTR_CIRC"])
                      {
                          result.DescricaoRestricaoCirculacao = dr["DESC_RSTR_CIRC"].ToString();
                      }

                      if (DBNull.Value != dr["TXT_COND_ALTE_DIR"])
                      {
                          result.CondicoesAlteracaoDireitosAssegurados = dr["TXT_COND_ALTE_DIR"].ToString();
                      }

                      if (DBNull.Value != dr["TXT_CRAC_DVDA_VLMO"])
                      {
                          result.IdentificacaoCaracteristicasValores = dr["TXT_CRAC_DVDA_VLMO"].ToString();
                      }

                      if (DBNull.Value != dr["COD_TIPO_VLMO"])
                      {
                          result.CodTipoValorMobiliarioEmitido = Int32.Parse(dr["COD_TIPO_VLMO"].ToString());
                      }
                      if (DBNull.Value != dr["QTE_VLMO"])
                      {
                          result.QuantidadeValor = Decimal.Parse(dr["QTE_VLMO"].ToString());
                      }
                      if (DBNull.Value != dr["VAL_VLMO"])
                      {
                          result.ValorMobiliario = Decimal.Parse(dr["VAL_VLMO"].ToString());
                      }
                      if (DBNull.Value != dr["DESC_VLMO"])
                      {
                          result.DescricaoValor = dr["DESC_VLMO"].ToString();
                      }
                      if (DBNull.Value != dr["DATA_EMIS"])
                      {
                          result.DateEmissao = DateTime.Parse(dr["DATA_EMIS"].ToString(), Idioma.Cultura);
                      }
                      if (DBNull.Value != dr["DATA_VENC"])
                      {
                          result.DateVencimento = DateTime.Parse(dr["DATA_VENC"].ToString(), Idioma.Cultura);
                      }
                      if (DBNull.Value != dr["IND_RSTR_CIRC"])
                      {
                          result.RestricaoCirculacao = Int32.Parse(dr["IND_RSTR_CIRC"].ToString());
                      }

                      if (DBNull.Value != dr["IND_CNVR"])
                      {
                          result.Conversibilidade = Int32.Parse(dr["IND_CNVR"].ToString());
                      }

                      if (DBNull.Value != dr["DESC_COND_CNVR_EFEI_CPSC"])
                      {
                          result.DescricaoCondicaoConversibilidade = dr["DESC_COND_CNVR_EFEI_CPSC"].ToString();
                      }

                      if (DBNull.Value != dr["IND_PSSI_RESG"])
                      {
                          result.PossibilidadeResgate = Int32.Parse(dr["IND_PSSI_RESG"].ToString());
                      }

                      if (DBNull.Value != dr["DESC_HIPT_RESG_CALC_VAL_RESG"])
                      {
                          result.DescricaoHipoteseResgateCalculo = dr["DESC_HIPT_RESG_CALC_VAL_RESG"].ToString();
                      }

                      if (DBNull.Value != dr["DESC_OUTR_CRAC_RLEV"])
                      {
                          result.OutrasCaracteristicasRelevantes = dr["DESC_OUTR_CRAC_RLEV"].ToString();
                      }
                      // The extension fields come last here and in a different order than in
                      // Listar, but each maps to the same property.
                      if (DBNull.Value != dr["QTE_TITL_PESS_FISI"])
                      {
                          result.QuantidadePessoaFisica = Decimal.Parse(dr["QTE_TITL_PESS_FISI"].ToString());
                      }
                      if (DBNull.Value != dr["QTE_TITL_PESS_JURD"])
                      {
                          result.QuantidadePessoaJuridica = Decimal.Parse(dr["QTE_TITL_PESS_JURD"].ToString());
                      }
                      if (DBNull.Value != dr["QTE_TITL_INVS_INST"])
                      {
                          result.QuantidadeInvestidor = Decimal.Parse(dr["QTE_TITL_INVS_INST"].ToString());
                      }
                      if (DBNull.Value != dr["VAL_SALD_DEVE_VLMO"])
                      {
                          result.ValorSaldoDevedor = Decimal.Parse(dr["VAL_SALD_DEVE_VLMO"].ToString());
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
          return result;
      }

      /// <summary>
      /// Atualiza a instancia de OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="outrosValores">Objeto a ser atualizado.</param>
      public void Atualizar(OutrosValoresMobiliariosEmitidos outrosValores)
      {
          // Documento must also be non-null, since its number is read for @NUM_SEQ_DOCM and again
          // in AtualizarInformacoesAdicionais.
          if (outrosValores == null)
          {
              throw new Exception("Parâmetro não pode ser nulo!");
          }

          try
          {
              StringBuilder query = new StringBuilder();

              // Append adds no line breaks, so the leading and trailing spaces in each fragment
              // keep tokens such as SET, the column names and WHERE apart.
              query.Append(" UPDATE TFREOUTR_VLMO_EMIS SET ");
              query.Append("  DESC_RSTR_CIRC = @DESC_RSTR_CIRC, ");                  
              query.Append("  TXT_COND_ALTE_DIR = @TXT_COND_ALTE_DIR, ");            
              query.Append("  COD_TIPO_VLMO = @COD_TIPO_VLMO, ");                    
              query.Append("  QTE_VLMO = @QTE_VLMO, ");                              
              query.Append("  VAL_VLMO = @VAL_VLMO, ");                              
              // NUM_SEQ_DOCM is rewritten from Documento too, so an update can move the row to
              // another document, since the WHERE clause uses the id alone.
              query.Append("  NUM_SEQ_DOCM = @NUM_SEQ_DOCM, ");                      
              query.Append("  DESC_VLMO = @DESC_VLMO, ");                            
              query.Append("  DATA_EMIS = @DATA_EMIS, ");                            
              query.Append("  DATA_VENC = @DATA_VENC, ");                            
              query.Append("  IND_RSTR_CIRC = @IND_RSTR_CIRC, ");                    
              query.Append("  IND_CNVR = @IND_CNVR, ");                              
              query.Append("  DESC_COND_CNVR_EFEI_CPSC = @DESC_COND_CNVR_EFEI_CPSC, ");
              query.Append("  IND_PSSI_RESG = @IND_PSSI_RESG, ");                    
              query.Append("  DESC_HIPT_RESG_CALC_VAL_RESG = @DESC_HIPT_RESG_CALC_VAL_RESG, ");
              query.Append("  DESC_OUTR_CRAC_RLEV = @DESC_OUTR_CRAC_RLEV  ");
              // If no row has this id, nothing changes, and the row count from ExecuteNonQuery is
              // not checked.
              query.Append(" WHERE NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");

              Database.CreateSqlStringCommand(query.ToString());

              Database.AddInParameter("@DESC_RSTR_CIRC", outrosValores.DescricaoRestricaoCirculacao);
              Database.AddInParameter("@TXT_COND_ALTE_DIR", outrosValores.CondicoesAlteracaoDireitosAssegurados);
              Database.AddInParameter("@COD_TIPO_VLMO", outrosValores.CodTipoValorMobiliarioEmitido);
              Database.AddInParameter("@QTE_VLMO", outrosValores.QuantidadeValor);
              Database.AddInParameter("@VAL_VLMO", outrosValores.ValorMobiliario);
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
              // Feeds the WHERE clause, so Numero must hold the id set by Salvar or by a read.
              Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", outrosValores.Numero);
              
              Database.ExecuteNonQuery();

              // The extension row is then inserted or updated, depending on whether one already
              // exists for this id and document.
              AtualizarInformacoesAdicionais(outrosValores);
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
      /// Exclui uma instancia de OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="numero">Identificador do objeto.</param>
      /// <param name="numeroSequencialDocumento">Identificador do objeto.</param>
      public void Excluir(Int32 numero, Int64 numeroSequencialDocumento)
      {
          try
          {
              StringBuilder query = new StringBuilder();
              // Both deletes filter by the same pair of document number and id; a pair that
              // matches nothing deletes nothing and raises no error here.
              query.AppendLine(" DELETE FROM TFREOUTR_VLMO_EMIS_EXTS ");
              query.AppendLine("  WHERE NUM_SEQ_DOCM = @NUMEROSEQUENCIALDOCUMENTO ");
              query.AppendLine("    AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");

            Database.CreateSqlStringCommand(query.ToString());

            Database.AddInParameter("@NUMEROSEQUENCIALDOCUMENTO", numeroSequencialDocumento);
            Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", numero);

            // The extension row is removed before the main row, as in every delete method in this
            // class, so no extension row is left keyed to a main row deleted here.
            Database.ExecuteNonQuery();

            // A fresh builder and a fresh command serve the second statement, and both parameters
            // are added again after that command is created.
            query = new StringBuilder();
            // The leading spaces in each Append fragment keep @NUMEROSEQUENCIALDOCUMENTO and AND
            // from running together.
            query.Append(" DELETE FROM TFREOUTR_VLMO_EMIS ");
            query.Append("  WHERE NUM_SEQ_DOCM = @NUMEROSEQUENCIALDOCUMENTO");
            query.Append("    AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS");

              Database.CreateSqlStringCommand(query.ToString());

              Database.AddInParameter("@NUMEROSEQUENCIALDOCUMENTO", numeroSequencialDocumento);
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
      /// Exclui uma instancia de OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="numeroSequencialRegistroNorrovio">Identificador do objeto.</param>
      public void ExcluirTodos(Int64 numeroSequencialRegistroNorrovio)
      {
          try
          {
              StringBuilder query = new StringBuilder();

              // Targets every document in TFREDOCM with the given NUM_SEQ_REG_NORROVIO whose
              // NUM_PROT_ENTR is NULL; documents with a non-null NUM_PROT_ENTR keep their rows.
              query.Append(" DELETE FROM TFREOUTR_VLMO_EMIS_EXTS ");
              query.Append("  WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM ");
              query.Append("                          WHERE NUM_SEQ_REG_NORROVIO = @NUMEROSEQUENCIALREGISTROCVM  AND NUM_PROT_ENTR IS NULL)");

            Database.CreateSqlStringCommand(query.ToString());

            // The placeholder in the SQL is named @NUMEROSEQUENCIALREGISTROCVM, and the parameter
            // name must match it exactly.
            Database.AddInParameter("@NUMEROSEQUENCIALREGISTROCVM", numeroSequencialRegistroNorrovio);

            // Extension rows are deleted first; the main-table delete that follows repeats the
            // same document subquery.
            Database.ExecuteNonQuery();

            query = new StringBuilder();
            query.Append(" DELETE FROM TFREOUTR_VLMO_EMIS ");
            query.Append("  WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM WHERE NUM_SEQ_REG_NORROVIO = @NUMEROSEQUENCIALREGISTROCVM  AND NUM_PROT_ENTR IS NULL)");

              Database.CreateSqlStringCommand(query.ToString());

              Database.AddInParameter("@NUMEROSEQUENCIALREGISTROCVM", numeroSequencialRegistroNorrovio);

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
      /// Exclui uma instancia de OutrosValoresMobiliariosEmitidos.
      /// </summary>
      /// <param name="numeroSequencialDocumento">Identificador do objeto.</param>
      public void Excluir(Int64 numeroSequencialDocumento)
      {
          try
          {
              StringBuilder query = new StringBuilder();
              // Removes every row of one document in both tables, whatever its id; a document with
              // no rows leaves both deletes with nothing to do.
              query.Append(" DELETE FROM TFREOUTR_VLMO_EMIS_EXTS ");
              query.Append("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

              Database.CreateSqlStringCommand(query.ToString());

              Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

              Database.ExecuteNonQuery();

              query = new StringBuilder();
              query.Append(" DELETE FROM TFREOUTR_VLMO_EMIS ");
              query.Append("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

              Database.CreateSqlStringCommand(query.ToString());

              Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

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
      /// Recupera o numero de registro existente na base de dados.
      /// </summary>
      /// <param name="numeroSequencialDocumento">Identificador do objeto.</param>
      public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
      {
          // The -1 start value is never returned: either the count is parsed, giving 0 or more, or
          // the exception is rethrown.
          Int64 result = -1;

          try
          {
              StringBuilder query = new StringBuilder();

              query.Append(" SELECT COUNT(*) ");
              query.Append("   FROM TFREOUTR_VLMO_EMIS ");
              query.Append("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

              Database.CreateSqlStringCommand(query.ToString());

              Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

              // COUNT(*) without GROUP BY always yields one row, so the scalar is present; e.g.
              // three main rows for the document give 3.
              result = Int64.Parse(Database.ExecuteScalar().ToString());
          }
          catch (Exception)
          {
              throw;
          }
          finally
          {
              FecharConexao();
          }
          return result;
      }

      /// <summary>
      /// Fecha a conexao com o banco de dados
      /// </summary>
      private void FecharConexao()
      {
          // A null field is skipped and a connection that is already closed is not closed again,
          // so repeated calls from each finally step and from Dispose do nothing more once it is
          // closed.
          if (_conexao != null)
              if (_conexao.State != ConnectionState.Closed)
                  _conexao.Close();
      }

        /// <summary>
        /// Retorna uma lista de OutrosValoresMobiliariosEmitidos.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero de Documento.</param>            
        /// <returns>Lista de OutrosValoresMobiliariosEmitidos.</returns>
        public IList<OutrosValoresMobiliariosEmitidos> ListarAntigoFRE(Int64 numeroSequencialDocumento)
        {
            // Like Listar, it yields an empty list when the document has no rows and never returns
            // null to the caller.
            IList<OutrosValoresMobiliariosEmitidos> result = null;
            OutrosValoresMobiliariosEmitidos tempOutrosValores = null;

            try
            {
                StringBuilder query = new StringBuilder();

                query.AppendLine(" SELECT ");
                query.AppendLine(" NUM_IDT_OUTR_VLMO_EMIS, ");
                query.AppendLine(" DESC_RSTR_CIRC, ");
                query.AppendLine(" TXT_COND_ALTE_DIR, ");
                // Read from the main table itself, since this query has no join to the extension
                // table.
                query.AppendLine(" TXT_CRAC_DVDA_VLMO, ");
                query.AppendLine(" COD_TIPO_VLMO, ");
                query.AppendLine(" QTE_VLMO, ");
                query.AppendLine(" VAL_VLMO, ");
                query.AppendLine(" NUM_SEQ_DOCM, ");
                query.AppendLine(" DESC_VLMO, ");
                query.AppendLine(" DATA_EMIS, ");
                query.AppendLine(" DATA_VENC, ");
                query.AppendLine(" IND_RSTR_CIRC, ");
                query.AppendLine(" IND_CNVR, ");
                query.AppendLine(" DESC_COND_CNVR_EFEI_CPSC, ");
                query.AppendLine(" IND_PSSI_RESG, ");
                query.AppendLine(" DESC_HIPT_RESG_CALC_VAL_RESG, ");
                query.AppendLine(" DESC_OUTR_CRAC_RLEV ");
                query.AppendLine("  FROM TFREOUTR_VLMO_EMIS ");
                query.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    result = new List<OutrosValoresMobiliariosEmitidos>();

                    while (dr.Read())
                    {
                        tempOutrosValores = new OutrosValoresMobiliariosEmitidos();

                        tempOutrosValores.Numero = Int32.Parse(dr["NUM_IDT_OUTR_VLMO_EMIS"].ToString());

                        if (DBNull.Value != dr["NUM_SEQ_DOCM"])
                        {
                            // Always the single-argument overload, one lookup per row.
                            tempOutrosValores.Documento = docDados.Selecionar(Int64.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }

                        if (DBNull.Value != dr["DESC_RSTR_CIRC"])
                        {
                            tempOutrosValores.DescricaoRestricaoCirculacao = dr["DESC_RSTR_CIRC"].ToString();
                        }

                        if (DBNull.Value != dr["TXT_COND_ALTE_DIR"])
                        {
                            tempOutrosValores.CondicoesAlteracaoDireitosAssegurados = dr["TXT_COND_ALTE_DIR"].ToString();
                        }
                        if (DBNull.Value != dr["TXT_CRAC_DVDA_VLMO"])
                        {
                            tempOutrosValores.IdentificacaoCaracteristicasValores = dr["TXT_CRAC_DVDA_VLMO"].ToString();
                        }
                        if (DBNull.Value != dr["COD_TIPO_VLMO"])
                        {
                            tempOutrosValores.CodTipoValorMobiliarioEmitido = Int32.Parse(dr["COD_TIPO_VLMO"].ToString());
                        }
                        if (DBNull.Value != dr["QTE_VLMO"])
                        {
                            tempOutrosValores.QuantidadeValor = Decimal.Parse(dr["QTE_VLMO"].ToString());
                        }
                        if (DBNull.Value != dr["VAL_VLMO"])
                        {
                            tempOutrosValores.ValorMobiliario = Decimal.Parse(dr["VAL_VLMO"].ToString());
                        }
                        if (DBNull.Value != dr["DESC_VLMO"])
                        {
                            tempOutrosValores.DescricaoValor = dr["DESC_VLMO"].ToString();
                        }
                        if (DBNull.Value != dr["DATA_EMIS"])
                        {
                            tempOutrosValores.DateEmissao = DateTime.Parse(dr["DATA_EMIS"].ToString(), Idioma.Cultura);
                        }
                        if (DBNull.Value != dr["DATA_VENC"])
                        {
                            tempOutrosValores.DateVencimento = DateTime.Parse(dr["DATA_VENC"].ToString(), Idioma.Cultura);
                        }
                        if (DBNull.Value != dr["IND_RSTR_CIRC"])
                        {
                            tempOutrosValores.RestricaoCirculacao = Int32.Parse(dr["IND_RSTR_CIRC"].ToString());
                        }

                        if (DBNull.Value != dr["IND_CNVR"])
                        {
                            tempOutrosValores.Conversibilidade = Int32.Parse(dr["IND_CNVR"].ToString());
                        }
                        if (DBNull.Value != dr["DESC_COND_CNVR_EFEI_CPSC"])
                        {
                            tempOutrosValores.DescricaoCondicaoConversibilidade = dr["DESC_COND_CNVR_EFEI_CPSC"].ToString();
                        }
                        if (DBNull.Value != dr["IND_PSSI_RESG"])
                        {
                            tempOutrosValores.PossibilidadeResgate = Int32.Parse(dr["IND_PSSI_RESG"].ToString());
                        }
                        if (DBNull.Value != dr["DESC_HIPT_RESG_CALC_VAL_RESG"])
                        {
                            tempOutrosValores.DescricaoHipoteseResgateCalculo = dr["DESC_HIPT_RESG_CALC_VAL_RESG"].ToString();
                        }
                        if (DBNull.Value != dr["DESC_OUTR_CRAC_RLEV"])
                        {
                            tempOutrosValores.OutrasCaracteristicasRelevantes = dr["DESC_OUTR_CRAC_RLEV"].ToString();
                        }

                        // The balance is loaded only when the stored document type equals
                        // TipoDocumento.FREMensal.GetHashCode(); the type comes from an earlier
                        // Listar call on this instance that took codigoTipoDocumento, and
                        // otherwise the field holds 0 or the last value set.
                        if (this._codigoTipoDocumento == TipoDocumento.FREMensal.GetHashCode())
                        {
                            // One extra query per row, with this method's document number and the
                            // row's id; a missing extension row gives 0.
                            tempOutrosValores.ValorSaldoDevedor = SelecionarSaldoDevedor(numeroSequencialDocumento, tempOutrosValores.Numero);
                        }

                        result.Add(tempOutrosValores);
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

            return result;
        }
        /// <summary>
        /// Retorna uma lista de OutrosValoresMobiliariosEmitidos.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero de Documento.</param>            
        /// <param name="onlyEnet">Indica se eh Enet.</param>
        /// <returns>Lista de OutrosValoresMobiliariosEmitidos.</returns>
        public IList<OutrosValoresMobiliariosEmitidos> Listar(Int64 numeroSequencialDocumento, Boolean onlyEnet, Int32 codigoTipoDocumento)
        {
            // Sets the shared document type before delegating; the delegated Listar does not read
            // it, and the value stays for ListarAntigoFRE.
            this._codigoTipoDocumento = codigoTipoDocumento;
            return Listar(numeroSequencialDocumento, onlyEnet);
        }
        /// <summary>
        /// Retorna o saldo devedor de OutrosValoresMobiliariosEmitidos 
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número de documento.</param>
        /// <param name="numeroIdentificador">Numero identificador.</param>
        /// <returns>Saldo devedor.</returns>
        private Decimal SelecionarSaldoDevedor(Int64 numeroSequencialDocumento, Int32 numeroIdentificador)
        {
            // new Decimal() is zero, so 0 comes back when no extension row exists or its
            // VAL_SALD_DEVE_VLMO is NULL.
            Decimal result = new Decimal();

            StringBuilder query = new StringBuilder();
            query.AppendLine(" SELECT VAL_SALD_DEVE_VLMO ");
            query.AppendLine("   FROM TFREOUTR_VLMO_EMIS_EXTS ");
            query.AppendLine("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
            query.AppendLine("    AND NUM_IDT_OUTR_VLMO_EMIS = @NumeroIdentificador");

            // This method has no try/finally and does not call FecharConexao; it is called from
            // within ListarAntigoFRE, whose finally step closes.
            Database.CreateSqlStringCommand(query.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
            Database.AddInParameter("@NumeroIdentificador", numeroIdentificador);
            using (IDataReader dr = Database.ExecuteReader())
            {
                // Only the first row read counts if several match the pair.
                if (dr.Read())
                {
                    if (DBNull.Value != dr["VAL_SALD_DEVE_VLMO"])
                    {
                        result = Decimal.Parse(dr["VAL_SALD_DEVE_VLMO"].ToString());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Persiste informacoes Adicionais como: Saldo Devedor, Identificacao Caracteristica dos titulos e valores mobiliarios
        /// </summary>
        /// <param name="outros">Objeto a ser persistido.</param>
        public void SalvarInformacoesAdicionais(OutrosValoresMobiliariosEmitidos outros)
        {
            // Called by Salvar and by AtualizarInformacoesAdicionais as well as from outside;
            // outros.Numero must already hold the main row's id, and a null outros or Documento
            // fails at the first parameter with a NullReferenceException.
            StringBuilder query = new StringBuilder();

            // Seven columns and seven values, in matching order; the first two form the key shared
            // with the main row.
            query.AppendLine(" INSERT INTO TFREOUTR_VLMO_EMIS_EXTS ");
            query.AppendLine("  ( NUM_SEQ_DOCM            ");
            query.AppendLine("  , NUM_IDT_OUTR_VLMO_EMIS  ");
            query.AppendLine("  , VAL_SALD_DEVE_VLMO      ");
            query.AppendLine("  , TXT_CRAC_DVDA_VLMO      ");
            query.AppendLine("  , QTE_TITL_PESS_FISI      ");
            query.AppendLine("  , QTE_TITL_PESS_JURD      ");
            query.AppendLine("  , QTE_TITL_INVS_INST )    ");
            query.AppendLine(" VALUES                     ");
            query.AppendLine("  ( @NUM_SEQ_DOCM           ");
            query.AppendLine("  , @NUM_IDT_OUTR_VLMO_EMIS ");
            query.AppendLine("  , @VAL_SALD_DEVE_VLMO     ");
            query.AppendLine("  , @TXT_CRAC_DVDA_VLMO     ");
            query.AppendLine("  , @QTE_TITL_PESS_FISI     ");
            query.AppendLine("  , @QTE_TITL_PESS_JURD     ");
            query.AppendLine("  , @QTE_TITL_INVS_INST )   ");


            // This method does not call FecharConexao; when it runs from Salvar or Atualizar,
            // their finally step closes.
            Database.CreateSqlStringCommand(query.ToString());

            Database.AddInParameter("@NUM_SEQ_DOCM", outros.Documento.NumeroSequencialDocumento);
            Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", outros.Numero);
            // The balance and the three holder counts are written as they stand on the entity,
            // including values never set.
            Database.AddInParameter("@VAL_SALD_DEVE_VLMO", outros.ValorSaldoDevedor);
            Database.AddInParameter("@TXT_CRAC_DVDA_VLMO", outros.IdentificacaoCaracteristicasValores);
            Database.AddInParameter("@QTE_TITL_PESS_FISI", outros.QuantidadePessoaFisica);
            Database.AddInParameter("@QTE_TITL_PESS_JURD", outros.QuantidadePessoaJuridica);
            Database.AddInParameter("@QTE_TITL_INVS_INST", outros.QuantidadeInvestidor);

            Database.ExecuteNonQuery();
        }

        /// <summary>
        /// Atualiza informacoes adicionais
        /// </summary>        
        /// <param name="outrosValores">Objeto a ser persistido.</param>
        public void AtualizarInformacoesAdicionais(OutrosValoresMobiliariosEmitidos outrosValores)
        {
            // 'I' leads to an insert and 'A' to an update; 'I' is the default, so a reader with no
            // row leads to an insert.
            Char tipoMovimentacao = 'I';

            StringBuilder query = new StringBuilder();
            // Counts extension rows for this id and document; e.g. 0 gives 'I' and a call to
            // SalvarInformacoesAdicionais, while 1 gives 'A' and the UPDATE below.
            query.AppendLine(" SELECT COUNT(NUM_SEQ_DOCM) AS QTD FROM TFREOUTR_VLMO_EMIS_EXTS ");
            query.AppendLine("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
            query.AppendLine("    AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");

            Database.CreateSqlStringCommand(query.ToString());

            Database.AddInParameter("@NUM_SEQ_DOCM", outrosValores.Documento.NumeroSequencialDocumento);
            Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", outrosValores.Numero);
            
            // The reader is closed by the using block before the insert or update command is
            // created.
            using (IDataReader dr = Database.ExecuteReader())
            {
                if (dr.Read())
                    tipoMovimentacao = int.Parse(dr["QTD"].ToString()) > 0 ? 'A' : 'I';
            }
            if (tipoMovimentacao == 'I')
            {
                SalvarInformacoesAdicionais(outrosValores);
            }
            else
            {
                query = new StringBuilder();
                // Only the five data columns are set; the key pair stays in the WHERE clause, so
                // an update never moves an extension row to another document.
                query.AppendLine(" UPDATE TFREOUTR_VLMO_EMIS_EXTS ");
                query.AppendLine("    SET VAL_SALD_DEVE_VLMO = @VAL_SALD_DEVE_VLMO ");
                query.AppendLine("     , TXT_CRAC_DVDA_VLMO = @TXT_CRAC_DVDA_VLMO ");
                query.AppendLine("     , QTE_TITL_PESS_FISI = @QTE_TITL_PESS_FISI ");
                query.AppendLine("     , QTE_TITL_PESS_JURD = @QTE_TITL_PESS_JURD ");
                query.AppendLine("     , QTE_TITL_INVS_INST = @QTE_TITL_INVS_INST ");
                query.AppendLine("  WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                query.AppendLine("    AND NUM_IDT_OUTR_VLMO_EMIS = @NUM_IDT_OUTR_VLMO_EMIS ");

                Database.CreateSqlStringCommand(query.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", outrosValores.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_OUTR_VLMO_EMIS", outrosValores.Numero);
                Database.AddInParameter("@VAL_SALD_DEVE_VLMO", outrosValores.ValorSaldoDevedor);
                Database.AddInParameter("@TXT_CRAC_DVDA_VLMO", outrosValores.IdentificacaoCaracteristicasValores);
                Database.AddInParameter("@QTE_TITL_PESS_FISI", outrosValores.QuantidadePessoaFisica);
                Database.AddInParameter("@QTE_TITL_PESS_JURD", outrosValores.QuantidadePessoaJuridica);
                Database.AddInParameter("@QTE_TITL_INVS_INST", outrosValores.QuantidadeInvestidor);

                Database.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Closes the connection only when disposing is true and _isDisposed is false; base.Dispose
        /// runs in the finally step, so it runs even when FecharConexao throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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
