/*
 * Reads and writes security-value rows (TFREVLMO) and their trading-market rows
 * (TFREVLMO_MERC_NEG) for a document, through the Database object inherited from DadosBase. Each
 * public method builds a parameterised SQL string, then calls Database in a fixed order:
 * CreateSqlStringCommand, then AddInParameter for each placeholder, then one Execute call. The
 * parameters attach to the command most recently created, so that order cannot change. Market rows
 * are keyed by the document number and by the NUM_VLMO_MERC_NEG value of their parent row. Salvar
 * returns the identity generated by its insert, and the update, list and delete methods filter on
 * that value. Every public method calls FecharConexao in a finally block, whether it succeeds or
 * throws.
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
    /// Data-access class for one document's security values and their markets, built on DadosBase
    /// and its shared Database command state.
    /// </summary>
    public class ValorMobiliarioMercadoNegociacaoDados : DadosBase
    {

        /// <summary>
        /// Constant that the constructor compares against the signature it is given. Any other
        /// value makes construction fail, so no instance exists without it.
        /// </summary>
        const string ASSINATURA = "1BA33828-36D4-44d5-8078-65280A06F9A7";

        #region Objetos
        /// <summary>
        /// Connection that FecharConexao and Dispose close when it is set and not already closed.
        /// </summary>
        IDbConnection _conexao;
        #endregion Objetos

        #region Variáveis de Controle
        /// <summary>
        /// Guard read by Dispose so that the connection is only closed while this flag is false.
        /// </summary>
        bool _isDisposed = false;
        #endregion Variáveis de Controle

        #region Construtor
        /// <summary>
        /// Passes the database and signature to DadosBase first and only then checks the signature.
        /// A mismatch throws after the base constructor has already run.
        /// </summary>
        public ValorMobiliarioMercadoNegociacaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The comparison is exact and ordinal, so a signature that differs only in letter case
            // is rejected too.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion Construtor

        #region Métodos Escrita
        /// <summary>
        /// Incluir um registro de Documento, o Mercado e Negociação e Valor Mobiliario
        /// A inclusão do Documento será feita pelo método SalvarDocumento
        /// </summary>
        /// <param name="valorMobiliario">Entidade com os dados do Valor Mobiliario</param>
        public int Salvar(ValorMobiliario valorMobiliario)
        {
            // A null entity is rejected before any command is built. Null nested members such as
            // MercadoNegociacao.Dominio or Documento are not checked and surface later as a
            // NullReferenceException.
            if (valorMobiliario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region Comandos SQL

                // The column list leaves out NUM_VLMO_MERC_NEG. That is the key the other methods
                // filter on, and its value is read back right after the insert.
                StringBuilder _sql = new StringBuilder();
                _sql.Append(" INSERT INTO TFREVLMO ( ");
                _sql.Append(" COD_CLAS_ANEG_VLMO, ");
                _sql.Append(" COD_VLMO, ");
                _sql.Append(" NUM_SEQ_DOCM, ");
                _sql.Append(" DATA_REF_DOCM_VLMO_CADA, ");
                _sql.Append(" NUM_VERS_DOCM_VLMO_CADA, ");
                _sql.Append(" COD_NEG, ");
                _sql.Append(" DESC_COMS, ");
                _sql.Append(" COD_ESP ");
                _sql.Append(" ) VALUES ( ");
                _sql.Append(" @cod_clas_aneg_vlmo,         ");
                _sql.Append(" @cod_vlmo,                   ");
                _sql.Append(" @num_seq_docm,               ");
                _sql.Append(" @DataReferenciaCadastrada,   ");
                _sql.Append(" @NumeroVersaoCadastrada,     ");
                _sql.Append(" @COD_NEG,                    ");
                _sql.Append(" @DESC_COMS,                  ");
                _sql.Append(" @COD_ESP                     ");
                _sql.Append(" ) ");

                #endregion Comandos SQL

                #region Executar Comando

                // Starts a new current command on Database. The AddInParameter calls below attach
                // to it, and ExecuteNonQuery runs it.
                Database.CreateSqlStringCommand(_sql.ToString());
                // Each domain-backed column stores only the option code (Dominio.CodigoOpcao), not
                // its description. Listar recovers the descriptions by joining the domain detail
                // table.
                Database.AddInParameter("@cod_clas_aneg_vlmo", valorMobiliario.MercadoNegociacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@cod_vlmo", valorMobiliario.ValorMobiliarioNegociado.Dominio.CodigoOpcao);
                Database.AddInParameter("@num_seq_docm", valorMobiliario.Documento.NumeroSequencialDocumento);
                // The reference date and version of the registered document are stored with the
                // row. Listar reads them back into DataReferenciaDocumentoCadastrado and
                // VersaoDocumentoCadastrado.
                Database.AddInParameter("@DataReferenciaCadastrada", valorMobiliario.DataReferenciaDocumentoCadastrado);
                Database.AddInParameter("@NumeroVersaoCadastrada", valorMobiliario.VersaoDocumentoCadastrado);
                Database.AddInParameter("@COD_NEG", valorMobiliario.CodigoNegociacao);
                Database.AddInParameter("@DESC_COMS", valorMobiliario.ComposicaoBDRUnit);
                Database.AddInParameter("@COD_ESP", valorMobiliario.ClasseAcao.Dominio.CodigoOpcao);
                // The insert must run before the identity query below, which reads back the value
                // this insert generated.
                Database.ExecuteNonQuery();

                // SQL Server's @@IDENTITY returns the last identity value produced in the session.
                // Here it is fetched as a second command on the same Database object.
                Database.CreateSqlStringCommand("SELECT @@IDENTITY ");
                // The scalar is converted through its text, so an identity of 42 comes back as
                // "42" and parses to 42. A DBNull result turns into an empty string, which
                // int.Parse rejects with a FormatException.
                return int.Parse(Database.ExecuteScalar().ToString());

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                // The exception is rethrown unchanged. Its only effect is that the finally block
                // still closes the connection.
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                // Runs on success and on failure, so no path out of Salvar leaves the connection
                // open.
                FecharConexao();
            }
        }

        /// <summary>
        /// Incluir um registro de Mercado Negociado informado pela opção no Valor Mobiliario
        /// </summary>
        /// <param name="mercadoNegociacao">Entidade Mercado Negociado, caso o Mercado Negociacao formos do tipo (BalcaoNaoOrganizado,BalcaoOrganizado) por padrão no Grid os campos virão vazios</param>
        public void SalvarMercadoNegociacao(MercadoNegociacao mercadoNegociacao)
        {
            // Same null guard as Salvar. EntidadeAdministradora, Segmento and Documento must also
            // be non-null, or the parameter lines throw.
            if (mercadoNegociacao == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region Comandos SQL

                // Inserts one market row. Its NUM_VLMO_MERC_NEG comes from
                // MercadoNegociacao.ValorMobiliario, which ties the row to a TFREVLMO row
                // identified by that number and the same document.
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" INSERT INTO TFREVLMO_MERC_NEG ( ");
                _sql.Append(" NUM_VLMO_MERC_NEG, ");
                _sql.Append(" DATA_INIC_NEG, ");
                _sql.Append(" DATA_FIM_NEG, ");
                _sql.Append(" DATA_INIC_RELC, ");
                _sql.Append(" DATA_FIM_RELC, ");
                _sql.Append(" COD_ENTD_ADM,  ");
                _sql.Append(" COD_MERC_ORGZ, ");
                _sql.Append(" NUM_SEQ_DOCM   ");
                _sql.Append(" ) VALUES ( ");
                _sql.Append(" @NUM_VLMO_MERC_NEG, ");
                _sql.Append(" @DATA_INIC_NEG, ");
                _sql.Append(" @DATA_FIM_NEG, ");
                _sql.Append(" @DATA_INIC_RELC, ");
                _sql.Append(" @DATA_FIM_RELC, ");
                _sql.Append(" @COD_ENTD_ADM, ");
                _sql.Append(" @COD_MERC_ORGZ, ");
                _sql.Append(" @NUM_SEQ_DOCM ");
                _sql.Append(" ) ");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                // ValorMobiliario here holds the parent's sequential number, not an entity.
                // ListarMercados fills it from NumeroSequencialValorMercado.
                Database.AddInParameter("@NUM_VLMO_MERC_NEG", mercadoNegociacao.ValorMobiliario);
                Database.AddInParameter("@DATA_INIC_NEG", mercadoNegociacao.DataInicioNeg);
                Database.AddInParameter("@DATA_FIM_NEG", mercadoNegociacao.DataFimNeg);
                Database.AddInParameter("@DATA_INIC_RELC", mercadoNegociacao.DataInicioRelc);
                Database.AddInParameter("@DATA_FIM_RELC", mercadoNegociacao.DataFimRelc);
                // For the over-the-counter market types that the summary mentions, the grid sends
                // these fields empty. The code still reads CodigoOpcao from both domain objects.
                Database.AddInParameter("@COD_ENTD_ADM", mercadoNegociacao.EntidadeAdministradora.Dominio.CodigoOpcao);
                Database.AddInParameter("@COD_MERC_ORGZ", mercadoNegociacao.Segmento.Dominio.CodigoOpcao);
                Database.AddInParameter("@NUM_SEQ_DOCM", mercadoNegociacao.Documento.NumeroSequencialDocumento);
                // Nothing is returned and no identity is read back, unlike in Salvar.
                Database.ExecuteNonQuery();

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualizar um registro de Documento, o Mercado e Negociação e Valor Mobiliario
        /// A atualização do Documento será feita pelo método SalvarDocumento
        /// </summary>
        /// <param name="valorMobiliario">Entidade com os dados do Valor Mobiliario</param>
        public void Atualizar(ValorMobiliario valorMobiliario)
        {
            // Rejects a null entity. The nested domain objects and Documento are dereferenced
            // without checks below.
            if (valorMobiliario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region Comandos SQL

                // Updates only the domain codes, the trading code, the composition and the class.
                // The document reference date and version written by Salvar are left as they are.
                StringBuilder _sql = new StringBuilder();

                _sql.Append(" UPDATE TFREVLMO SET ");
                _sql.Append(" COD_CLAS_ANEG_VLMO   = @cod_clas_aneg_vlmo,  ");
                _sql.Append(" COD_VLMO             = @cod_vlmo,            ");
                _sql.Append(" COD_NEG        = @COD_NEG,      ");
                _sql.Append(" DESC_COMS      = @DESC_COMS,     ");
                _sql.Append(" COD_ESP        = @COD_ESP        ");
                // The row is found by both its own sequential number and its document number. A
                // pair that matches no row updates nothing and raises no error.
                _sql.Append(" WHERE ");
                _sql.Append(" NUM_VLMO_MERC_NEG  =  @num_vlmo_merc_neg AND ");
                _sql.Append(" NUM_SEQ_DOCM       =  @num_seq_docm      ");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                // The parameters are added in a different order from the placeholders in the SQL.
                // They are matched by name, not by position.
                Database.AddInParameter("@cod_clas_aneg_vlmo", valorMobiliario.MercadoNegociacao.Dominio.CodigoOpcao);
                Database.AddInParameter("@cod_vlmo", valorMobiliario.ValorMobiliarioNegociado.Dominio.CodigoOpcao);
                Database.AddInParameter("@COD_NEG", valorMobiliario.CodigoNegociacao);
                Database.AddInParameter("@DESC_COMS", valorMobiliario.ComposicaoBDRUnit);
                Database.AddInParameter("@COD_ESP", valorMobiliario.ClasseAcao.Dominio.CodigoOpcao);
                // NumeroSequencialValorMercado is the value Salvar returned, or the one Listar
                // read from NumeroSequencial.
                Database.AddInParameter("@num_vlmo_merc_neg", valorMobiliario.NumeroSequencialValorMercado);
                Database.AddInParameter("@num_seq_docm", valorMobiliario.Documento.NumeroSequencialDocumento);
                Database.ExecuteNonQuery();

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Atualiza a tabela de Mercado de negociação informado pela opção no Valor Mobiliario.
        /// </summary>
        /// <param name="mercadoMobiliario">Entidade Mercado Negociado, caso o Mercado Negociacao formos dos tipo (BalcaoNaoOrganizado,BalcaoOrganizado) as datas e o segmento virão vazios do Grid</param>
        public void AtualizarMercadoNegociacao(MercadoNegociacao mercadoMobiliario)
        {
            // Rejects a null entity. EntidadeAdministradora, Segmento and Documento must be set.
            if (mercadoMobiliario == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                #region Comandos SQL

                StringBuilder _sql = new StringBuilder();

                // Rewrites the four dates and both domain codes of market rows that belong to one
                // security value within one document.
                _sql.Append(" UPDATE TFREVLMO_MERC_NEG SET ");
                _sql.Append(" DATA_INIC_NEG      = @data_inic_neg,     ");
                _sql.Append(" DATA_FIM_NEG       = @data_fim_neg,      ");
                _sql.Append(" DATA_INIC_RELC     = @data_inic_relc,    ");
                _sql.Append(" DATA_FIM_RELC      = @data_fim_relc,     ");
                _sql.Append(" COD_ENTD_ADM       = @cod_entd_adm,      ");
                _sql.Append(" COD_MERC_ORGZ      = @cod_merc_orgz      ");
                // The filter also requires COD_ENTD_ADM to equal the same entity code that the SET
                // clause writes. A row only matches when its stored entity already equals the
                // incoming one, so this update never changes a row's entity.
                _sql.Append(" WHERE ");
                _sql.Append(" NUM_VLMO_MERC_NEG =  @num_vlmo_merc_neg AND ");
                _sql.Append(" NUM_SEQ_DOCM =       @num_seq_docm AND ");
                // With two rows for the same value and document, for example entities 3 and 5,
                // passing entity 5 updates only the second row.
                _sql.Append(" COD_ENTD_ADM =       @cod_entd_adm");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@data_inic_neg", mercadoMobiliario.DataInicioNeg);
                Database.AddInParameter("@data_fim_neg", mercadoMobiliario.DataFimNeg);
                Database.AddInParameter("@data_inic_relc", mercadoMobiliario.DataInicioRelc);
                Database.AddInParameter("@data_fim_relc", mercadoMobiliario.DataFimRelc);
                // This parameter name is added again below with the same value. The single
                // placeholder appears in both the SET and the WHERE clauses.
                Database.AddInParameter("@cod_entd_adm", mercadoMobiliario.EntidadeAdministradora.Dominio.CodigoOpcao);
                Database.AddInParameter("@cod_merc_orgz", mercadoMobiliario.Segmento.Dominio.CodigoOpcao);
                Database.AddInParameter("@num_vlmo_merc_neg", mercadoMobiliario.ValorMobiliario);
                Database.AddInParameter("@num_seq_docm", mercadoMobiliario.Documento.NumeroSequencialDocumento);
                // Same value as @cod_entd_adm above, used by the WHERE condition.
                Database.AddInParameter("@cod_entd_adm", mercadoMobiliario.EntidadeAdministradora.Dominio.CodigoOpcao);
                Database.ExecuteNonQuery();

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }
        }
        #endregion Métodos Escrita

        #region Métodos Leitura

        /// <summary>
        /// Retornar um ValorMobiliario do tipo MercadoNegociacao filtrando a lista pelo codigo do Documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do Documento</param>
        /// <returns>List Entidades.ValorMobiliario</returns>
        public List<ValorMobiliario> Listar(long numeroSequencialDocumento, int dominioValorMobiliario, int dominioMercadoValorMobiliario, bool visualizaCamposNovos)
        {
            // Stays null until the reader opens. The method either returns a list, possibly empty,
            // or throws, so callers never see this null.
            List<ValorMobiliario> listaValorMobiliario = null;
            try
            {
                #region Comandos SQL

                // Security-value rows of one document, with descriptions from the domain tables in
                // the configured language. The column list and joins grow when
                // visualizaCamposNovos is true.
                StringBuilder _sql = new StringBuilder();
                _sql.Append("SELECT ");
                _sql.Append("  ValorMobiliaro.NUM_VLMO_MERC_NEG NumeroSequencial,  ");
                _sql.Append("  ValorMobiliaro.COD_VLMO ValorCodigo, ");
                _sql.Append("  DetValor.DESC_OPC_DOMI ValorDescricao, ");
                _sql.Append("  DetValor.SIGL_OPC_DOMI SiglaOpcaoDominio, ");
                _sql.Append("  ValorMobiliaro.COD_CLAS_ANEG_VLMO MercadoNegociadoCodigo, ");
                _sql.Append("  DetMercadoNegociado.DESC_OPC_DOMI MercadoNegociadoDescricao, ");
                _sql.Append("  ValorMobiliaro.NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                _sql.Append("  ValorMobiliaro.DATA_REF_DOCM_VLMO_CADA DataReferenciaCadastrada, ");
                _sql.Append("  ValorMobiliaro.NUM_VERS_DOCM_VLMO_CADA NumeroVersaoCadastrada    ");
                // The four extra columns are selected only under this flag. The reader code below
                // reads them under the same flag, because reading a column that is absent from the
                // result would fail.
                if (visualizaCamposNovos)
                { 
               _sql.Append("  , ValorMobiliaro.COD_NEG   CodigoNegociacao    ");
               _sql.Append("  , ValorMobiliaro.DESC_COMS ComposicaoBDRUnit   ");
               _sql.Append("  , ValorMobiliaro.COD_ESP   ClasseAcao          ");
               _sql.Append("  , DetClasse.DESC_OPC_DOMI  DescricaoClasseAcao ");
                }
                _sql.Append("FROM ");
                _sql.Append("  TFREVLMO ValorMobiliaro ");
                // Fixes which domain table is used for the security-value codes and which for the
                // market codes. The caller passes both table ids as dominioValorMobiliario and
                // dominioMercadoValorMobiliario.
                _sql.Append("  JOIN TFRETAB_DOMI TabValor ON TabValor.COD_TAB_DOMI = @ValorMobiliario ");
                _sql.Append("  JOIN TFRETAB_DOMI TabMercadoNegociado ON TabMercadoNegociado.COD_TAB_DOMI = @MercadoNegociado ");
                // Inner join: a row whose COD_VLMO has no detail entry in that domain table, in
                // the configured language, is left out of the result.
                _sql.Append("  JOIN TFREDET_DOMI DetValor ON DetValor.COD_TAB_DOMI = TabValor.COD_TAB_DOMI AND DetValor.COD_OPC_DOMI = ValorMobiliaro.COD_VLMO ");
                // Left join, so a row keeps its place even when its market code has no matching
                // detail entry. In that case the market description comes back as DBNull.
                _sql.Append("  LEFT JOIN TFREDET_DOMI DetMercadoNegociado	ON DetMercadoNegociado.COD_TAB_DOMI	= TabMercadoNegociado.COD_TAB_DOMI AND DetMercadoNegociado.COD_OPC_DOMI	 = ValorMobiliaro.COD_CLAS_ANEG_VLMO ");
                // The language filter accepts a NULL market language so that rows kept by the left
                // join above are not dropped here. The security-value detail must still be in the
                // configured language.
                _sql.Append("  JOIN TFREIDIO Idioma on Idioma.COD_IDIO_SO = @idioma and DetValor.COD_IDIO = Idioma.COD_IDIO and (DetMercadoNegociado.COD_IDIO IS NULL OR DetMercadoNegociado.COD_IDIO = Idioma.COD_IDIO) ");
                // Class descriptions come from the ClasseAcao domain table. The left join keeps
                // rows with no class code or an unknown one.
                if (visualizaCamposNovos)
                    _sql.Append("  LEFT JOIN TFREDET_DOMI DetClasse ON DetClasse.COD_TAB_DOMI = @CLASSE_ACAO AND DetClasse.COD_OPC_DOMI = ValorMobiliaro.COD_ESP ");
                // Only rows of the requested document are returned. A document with no rows gives
                // an empty list.
                _sql.Append("WHERE ");
                _sql.Append("  ValorMobiliaro.NUM_SEQ_DOCM = @NumeroSequencialDocumento  ");

                #endregion

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                // Domain table ids for the two joins above. The configured language and the
                // share-class table are added next.
                Database.AddInParameter("@ValorMobiliario", dominioValorMobiliario);
                Database.AddInParameter("@MercadoNegociado", dominioMercadoValorMobiliario);
                // Operating-system language code looked up in TFREIDIO to find the language id
                // used by the joins.
                Database.AddInParameter("@idioma", Idioma.IdiomaConfigurado);
                // Always added, even when visualizaCamposNovos is false and the SQL has no
                // @CLASSE_ACAO placeholder.
                Database.AddInParameter("@CLASSE_ACAO", (int)TipoDominio.ClasseAcao);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The using block closes the reader before the finally block closes the
                // connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Created only once the query has run, so an empty result gives an empty list,
                    // not null.
                    listaValorMobiliario = new List<ValorMobiliario>();
                    while (dr.Read())
                    {
                        ValorMobiliario valorMobiliario = new ValorMobiliario();
                        valorMobiliario.Documento = new Documento();
                        // The sequential number and the document number are parsed from their
                        // text. A NULL in either turns into an empty string, and int.Parse throws.
                        valorMobiliario.NumeroSequencialValorMercado = int.Parse(dr["NumeroSequencial"].ToString());
                        valorMobiliario.Documento.NumeroSequencialDocumento = int.Parse(dr["NumeroSequencialDocumento"].ToString());

                        //Trazer o numero da versao do documento original
                        if (dr["NumeroVersaoCadastrada"] != null && dr["NumeroVersaoCadastrada"] != DBNull.Value)
                        {
                            // Parsed as short. A stored value outside -32768 to 32767 throws an
                            // OverflowException.
                            valorMobiliario.VersaoDocumentoCadastrado = short.Parse(dr["NumeroVersaoCadastrada"].ToString());
                        }

                        //Trazer a data de referencia do documento original
                        if (dr["DataReferenciaCadastrada"] != null && dr["DataReferenciaCadastrada"] != null)
                        {
                            // A DBNull column turns into an empty string, so a missing date
                            // becomes DateTime.MinValue instead of failing to parse.
                            if (!String.IsNullOrEmpty(dr["DataReferenciaCadastrada"].ToString()))
                            {
                                // Parsed with Idioma.Cultura, the culture used for dates in this
                                // application.
                                valorMobiliario.DataReferenciaDocumentoCadastrado = DateTime.Parse(dr["DataReferenciaCadastrada"].ToString(), Idioma.Cultura);
                            }
                            else
                            {
                                // DateTime.MinValue stands for no reference date on the entity.
                                valorMobiliario.DataReferenciaDocumentoCadastrado = DateTime.MinValue;
                            }
                        }
                        
                        // These columns come from the inner join, so each row has a code and a
                        // description. The ValorMobiliarioNegociado object is used as the entity
                        // already holds it, without being created here.
                        if (dr["ValorCodigo"] != null && dr["ValorDescricao"] != null)
                        {
                            // Description first, then the parsed code. For example, code 7 with
                            // description "Ações" sets CodigoOpcao to 7.
                            valorMobiliario.ValorMobiliarioNegociado.DescricaoOpcaoDominio = dr["ValorDescricao"].ToString();
                            valorMobiliario.ValorMobiliarioNegociado.Dominio.CodigoOpcao = int.Parse(dr["ValorCodigo"].ToString());
                        }

                        // When the left join found no detail, the description is DBNull. ToString
                        // then yields an empty string, while the code is still parsed from
                        // COD_CLAS_ANEG_VLMO.
                        if (dr["MercadoNegociadoCodigo"] != null && dr["MercadoNegociadoDescricao"] != null)
                        {
                            // The market description is taken from DetMercadoNegociado.
                            valorMobiliario.MercadoNegociacao.DescricaoOpcaoDominio = dr["MercadoNegociadoDescricao"].ToString();
                            // The acronym comes from the column aliased SiglaOpcaoDominio, which
                            // the query takes from DetValor.
                            valorMobiliario.MercadoNegociacao.SiglaOpcaoDominio = dr["SiglaOpcaoDominio"].ToString();
                            valorMobiliario.MercadoNegociacao.Dominio.CodigoOpcao = int.Parse(dr["MercadoNegociadoCodigo"].ToString());
                        }

                        // Runs only when the extra columns were selected.
                        if (visualizaCamposNovos)
                        {
                            // A NULL or empty class code leaves ClasseAcao as the new entity
                            // created it.
                            if (dr["ClasseAcao"] != DBNull.Value && dr["ClasseAcao"].ToString() != "")
                            {
                                // Only positive codes are copied. A code of 0 is treated like no
                                // class, and neither the description nor the code is set.
                                if (int.Parse(dr["ClasseAcao"].ToString()) > 0)
                                {
                                    valorMobiliario.ClasseAcao.DescricaoOpcaoDominio = dr["DescricaoClasseAcao"].ToString();
                                    valorMobiliario.ClasseAcao.Dominio.CodigoOpcao = int.Parse(dr["ClasseAcao"].ToString());
                                }
                            }
                            // Both text fields are copied if either one is present. The one that
                            // is NULL becomes an empty string rather than staying unset.
                            if (dr["CodigoNegociacao"] != DBNull.Value || dr["ComposicaoBDRUnit"] != DBNull.Value)
                            {
                                // Written by Salvar from CodigoNegociacao and ComposicaoBDRUnit,
                                // read back here as plain text.
                                valorMobiliario.CodigoNegociacao = dr["CodigoNegociacao"].ToString();
                                valorMobiliario.ComposicaoBDRUnit = dr["ComposicaoBDRUnit"].ToString();
                            }
                        }
                         
                        // One entity per row, in the order the reader returns them. The query has
                        // no ORDER BY.
                        listaValorMobiliario.Add(valorMobiliario);
                    }
                }

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                // Rethrows as is. The reader has already been disposed by the using block, and the
                // finally block closes the connection.
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }

            // Returned only after the finally block has run.
            return listaValorMobiliario;
        }

        /// <summary>
        /// Retornar uma lista de MercadoNegociacao que pertence a ValorMobiliario filtrada pelo Documento e Numero do Valor Mobiliario no Mercado de Negociação
        /// </summary>
        /// <param name="valorMobiliario">Entidade ValorMobiliario para fazer o filtro </param>
        /// <returns>List Entidades.MercadoNegociacao</returns>
        public List<MercadoNegociacao> ListarMercados(ValorMobiliario valorMobiliario, int dominioMercadoValorMobiliario)
        {
            // Becomes an empty list when no market row matches. It is only left null if the method
            // throws.
            List<MercadoNegociacao> listaMercadoNegociacao = null;
            try
            {
                #region Comandos SQL

                // Market rows of one security value in one document, with the administering-entity
                // and segment descriptions in the configured language.
                StringBuilder _sql = new StringBuilder();
                _sql.Append(" SELECT ");
                _sql.Append(" Mercado.NUM_VLMO_MERC_NEG NumeroSequencial, ");
                _sql.Append(" Mercado.DATA_INIC_NEG DataInicioNeg, ");
                _sql.Append(" Mercado.DATA_FIM_NEG DataFimNeg, ");
                _sql.Append(" Mercado.DATA_INIC_RELC DataInicioRelc, ");
                _sql.Append(" Mercado.DATA_FIM_RELC DataFimRelc, ");
                _sql.Append(" Mercado.COD_MERC_ORGZ Segmento, ");
                _sql.Append(" Mercado.COD_ENTD_ADM Entidade, ");
                _sql.Append(" DetEntidade.DESC_OPC_DOMI DetEntidade, ");
                _sql.Append(" DetEntidade.SIGL_OPC_DOMI SiglaEntidade, ");
                _sql.Append(" DetSegmento.DESC_OPC_DOMI DetSegmento, ");
                _sql.Append(" Mercado.NUM_SEQ_DOCM Documento  ");
                _sql.Append(" FROM  ");
                _sql.Append(" TFREVLMO_MERC_NEG Mercado ");
                // The entity descriptions always come from the EntidadeAdm domain table. The
                // segment table id is chosen by the caller.
                _sql.Append(" INNER JOIN TFRETAB_DOMI TabEntidade ON TabEntidade.COD_TAB_DOMI	= @Entidade ");
                _sql.Append(" INNER JOIN TFRETAB_DOMI TabSegmento ON TabSegmento.COD_TAB_DOMI	= @Segmento ");
                // Inner joins on both details: rows whose entity or segment code has no detail
                // entry in those tables are excluded. ListarMercadosBalcaoNaoOrganizado reads rows
                // where both codes are 0 without these joins.
                _sql.Append(" INNER JOIN TFREDET_DOMI DetEntidade ON DetEntidade.COD_TAB_DOMI	= TabEntidade.COD_TAB_DOMI AND DetEntidade.COD_OPC_DOMI	= Mercado.COD_ENTD_ADM ");
                _sql.Append(" INNER JOIN TFREDET_DOMI DetSegmento ON DetSegmento.COD_TAB_DOMI	= TabSegmento.COD_TAB_DOMI AND DetSegmento.COD_OPC_DOMI	= Mercado.COD_MERC_ORGZ ");
                // Both descriptions must be in the configured language, or the row is dropped.
                _sql.Append(" INNER JOIN TFREIDIO Idioma on Idioma.COD_IDIO_SO = @idioma and DetSegmento.COD_IDIO = Idioma.COD_IDIO and DetEntidade.COD_IDIO = Idioma.COD_IDIO ");
                _sql.Append(" WHERE ");
                // Uses the same two keys that SalvarMercadoNegociacao writes and ExcluirMercados
                // deletes by.
                _sql.Append(" Mercado.NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                _sql.Append(" Mercado.NUM_VLMO_MERC_NEG = @NumeroSequencialValorMercado ");
                #endregion

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                // TipoDominio.EntidadeAdm cast to its integer table id.
                Database.AddInParameter("@Entidade", (int)TipoDominio.EntidadeAdm);
                // The segment domain table id passed in by the caller.
                Database.AddInParameter("@Segmento", dominioMercadoValorMobiliario);
                Database.AddInParameter("@idioma", Idioma.IdiomaConfigurado);
                Database.AddInParameter("@NumeroSequencialDocumento", valorMobiliario.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialValorMercado", valorMobiliario.NumeroSequencialValorMercado);
                // The reader is disposed before the finally block closes the connection.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaMercadoNegociacao = new List<MercadoNegociacao>();
                    while (dr.Read())
                    {
                        MercadoNegociacao mercadoNegociacao = new MercadoNegociacao();
                        // Keys are copied from the argument rather than read from the row. They
                        // equal the filter values anyway.
                        mercadoNegociacao.ValorMobiliario = valorMobiliario.NumeroSequencialValorMercado;
                        // Every item gets the argument's Documento reference, so all of them point
                        // to the same Documento object.
                        mercadoNegociacao.Documento = valorMobiliario.Documento;

                        // RetornarCampo from DadosBase receives the column value and the
                        // property's current value, and its result replaces the property.
                        mercadoNegociacao.DataFimNeg = RetornarCampo(dr["DataFimNeg"], mercadoNegociacao.DataFimNeg);
                        mercadoNegociacao.DataInicioNeg = RetornarCampo(dr["DataInicioNeg"], mercadoNegociacao.DataInicioNeg);
                        mercadoNegociacao.DataFimRelc = RetornarCampo(dr["DataFimRelc"], mercadoNegociacao.DataFimRelc);
                        mercadoNegociacao.DataInicioRelc = RetornarCampo(dr["DataInicioRelc"], mercadoNegociacao.DataInicioRelc);

                        // Both columns come from inner joins and are expected in each row. The
                        // code is parsed from its text.
                        if (dr["Entidade"] != null && dr["DetEntidade"] != null)
                        {
                            mercadoNegociacao.EntidadeAdministradora.DescricaoOpcaoDominio = dr["DetEntidade"].ToString();
                            mercadoNegociacao.EntidadeAdministradora.SiglaOpcaoDominio = dr["SiglaEntidade"].ToString();
                            mercadoNegociacao.EntidadeAdministradora.Dominio.CodigoOpcao = int.Parse(dr["Entidade"].ToString());
                        }

                        // The segment is handled like the entity but has no acronym, because the
                        // query selects none for it.
                        if (dr["Segmento"] != null && dr["DetSegmento"] != null)
                        {
                            mercadoNegociacao.Segmento.DescricaoOpcaoDominio = dr["DetSegmento"].ToString();
                            mercadoNegociacao.Segmento.Dominio.CodigoOpcao = int.Parse(dr["Segmento"].ToString());
                        }

                        listaMercadoNegociacao.Add(mercadoNegociacao);
                    }
                }

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }

            // An empty list when no market row matched.
            return listaMercadoNegociacao;
        }

        /// <summary>
        /// Retornar uma lista de MercadoNegociacao que pertence a ValorMobiliario filtrada pelo Documento e Numero do Valor Mobiliario no Mercado de Negociação
        /// A consulta somente vão trazer os com a escolha do Mercado igual a Balcao não organizado
        /// caso o registro a ser atualizado venha com outro valor
        /// </summary>
        /// <param name="valorMobiliario">Entidade ValorMobiliario para fazer o filtro</param>
        /// <returns>List Entidades.MercadoNegociacao</returns>
        public List<MercadoNegociacao> ListarMercadosBalcaoNaoOrganizado(ValorMobiliario valorMobiliario)
        {
            List<MercadoNegociacao> listaMercadoNegociacao = null;
            try
            {
                #region Comandos SQL

                // Reads market rows without any join to the domain tables, so no description or
                // acronym is filled.
                StringBuilder _sql = new StringBuilder();
                _sql.Append(" SELECT ");
                _sql.Append(" Mercado.NUM_VLMO_MERC_NEG NumeroSequencial, ");
                _sql.Append(" Mercado.DATA_INIC_NEG DataInicioNeg, ");
                _sql.Append(" Mercado.DATA_FIM_NEG DataFimNeg, ");
                _sql.Append(" Mercado.DATA_INIC_RELC DataInicioRelc, ");
                _sql.Append(" Mercado.DATA_FIM_RELC DataFimRelc, ");
                _sql.Append(" Mercado.COD_MERC_ORGZ Segmento, ");
                _sql.Append(" Mercado.COD_ENTD_ADM Entidade, ");
                _sql.Append(" Mercado.NUM_SEQ_DOCM Documento  ");
                _sql.Append(" FROM  ");
                _sql.Append(" TFREVLMO_MERC_NEG Mercado ");
                _sql.Append(" WHERE ");
                _sql.Append(" Mercado.NUM_SEQ_DOCM = @NumeroSequencialDocumento  ");
                _sql.Append(" AND Mercado.NUM_VLMO_MERC_NEG = @NumeroSequencialValorMercado ");
                // Only rows whose organized-market segment code and administering-entity code are
                // both 0. These are rows stored without those choices, and the inner joins in
                // ListarMercados would not return them.
                _sql.Append(" AND Mercado.COD_MERC_ORGZ = 0 ");
                _sql.Append(" AND Mercado.COD_ENTD_ADM = 0 ");
                #endregion

                #region Executar Comando

                // Two parameters only; this query does not depend on the language or on any domain
                // table id.
                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", valorMobiliario.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialValorMercado", valorMobiliario.NumeroSequencialValorMercado);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaMercadoNegociacao = new List<MercadoNegociacao>();
                    while (dr.Read())
                    {
                        // Only keys and dates are set. EntidadeAdministradora and Segmento keep
                        // what the new entity holds.
                        MercadoNegociacao mercadoNegociacao = new MercadoNegociacao();
                        mercadoNegociacao.ValorMobiliario = valorMobiliario.NumeroSequencialValorMercado;
                        mercadoNegociacao.Documento = valorMobiliario.Documento;

                        // Same date mapping as in ListarMercados, through RetornarCampo.
                        mercadoNegociacao.DataFimNeg = RetornarCampo(dr["DataFimNeg"], mercadoNegociacao.DataFimNeg);
                        mercadoNegociacao.DataInicioNeg = RetornarCampo(dr["DataInicioNeg"], mercadoNegociacao.DataInicioNeg);
                        mercadoNegociacao.DataFimRelc = RetornarCampo(dr["DataFimRelc"], mercadoNegociacao.DataFimRelc);
                        mercadoNegociacao.DataInicioRelc = RetornarCampo(dr["DataInicioRelc"], mercadoNegociacao.DataInicioRelc);

                        listaMercadoNegociacao.Add(mercadoNegociacao);
                    }
                }

                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }

            // An empty list when the value has no rows with both codes at 0.
            return listaMercadoNegociacao;
        }

        /// <summary>
        /// Exclui os registros de mercados de uma determinado valor mobiliario
        /// </summary>
        /// <param name="valorMobiliario">Entidade do valor mobiliario dono dos registros</param>
        public void ExcluirMercados(ValorMobiliario valorMobiliario)
        {
            // There is no null check here: a null argument or a null Documento throws a
            // NullReferenceException on the parameter line, and the connection is still closed.
            try
            {
                #region Comandos SQL

                StringBuilder _sql = new StringBuilder();

                // Removes every market row of one security value in one document, whatever its
                // entity or segment.
                _sql.Append(" DELETE FROM TFREVLMO_MERC_NEG ");
                _sql.Append(" WHERE ");
                _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                _sql.Append(" NUM_VLMO_MERC_NEG = @NumeroValorMobiliarioMercadoNegociacao ");

                #endregion Comandos SQL

                #region Executar Comando

                // Document number and security-value number, the same keys Listar and
                // ListarMercados use.
                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", valorMobiliario.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroValorMobiliarioMercadoNegociacao", valorMobiliario.NumeroSequencialValorMercado);
                Database.ExecuteNonQuery();
                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                // The error propagates to the caller after the finally block runs.
                throw erro;
            }
            #endregion Tratar Exceções
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Excluir todos os registros de Documento
        /// </summary>
        public void ExcluirTudo(int _numeroSequencialRegistroNorrovio)
        {
            // Runs a single delete on TFREVLMO only. Market rows in TFREVLMO_MERC_NEG are not
            // touched here.
            try
            {
                #region Comandos SQL

                StringBuilder _sql = new StringBuilder();

                _sql.Append(" DELETE FROM TFREVLMO ");
                _sql.Append(" WHERE ");
                // Deletes value rows of every document under the given registration whose
                // NUM_PROT_ENTR is NULL. Documents that have an entry protocol keep their rows.
                _sql.Append(" NUM_SEQ_DOCM in (SELECT NUM_SEQ_DOCM FROM TFREDOCM WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio AND NUM_PROT_ENTR IS NULL)");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                // The registration number comes in as an int and is bound as such.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", _numeroSequencialRegistroNorrovio);
                Database.ExecuteNonQuery();

                #endregion Executar Comando
            }
            #region Tratar Execeções
            catch (Exception erro)
            {
                throw erro;
            }
            #endregion Tratar Exceções
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Excluir o registro de Valor Mobiliario
        /// </summary>
        /// <param name="valorMobiliario">Entidade com os dados do Valor Mobiliario</param>
        public void Excluir(ValorMobiliario valorMobiliario)
        {
            // Deletes a single value row. No null check is made, so a null argument or Documento
            // throws a NullReferenceException before any SQL runs.
            try
            {
                #region Comandos SQL

                StringBuilder _sql = new StringBuilder();

                // The same two keys as in ExcluirMercados. Removing the market rows first, as
                // ExcluirTudo(long) does, leaves none that point to the deleted row.
                _sql.Append(" DELETE FROM TFREVLMO ");
                _sql.Append(" WHERE ");
                _sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND ");
                _sql.Append(" NUM_VLMO_MERC_NEG = @NumeroValorMobiliarioMercadoNegociacao ");
 
                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", valorMobiliario.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroValorMobiliarioMercadoNegociacao", valorMobiliario.NumeroSequencialValorMercado);
                // A key pair that matches no row deletes nothing and raises no error.
                Database.ExecuteNonQuery();
                #endregion Executar Comando
            }
            #region Tratar Execeçoes
            catch (Exception erro)
            {
                throw erro;
            }
            #endregion Tratar Exceções
            finally
            {
                FecharConexao();
            }
        }
              
        /// <summary>
        /// Excluir todos os registros de ValorMobiliario e MercadoNegociacao de um Documento
        /// </summary>
        public void ExcluirTudo(long numeroSequencialDocto)
        {
            // Two deletes run one after the other on the same Database object. If the second
            // fails, the first has already taken effect.
            try
            {
                #region Comandos SQL

                StringBuilder _sql = new StringBuilder();

                // Market rows are removed first, so no market row is left for a value row that the
                // second delete removes.
                _sql.Append(" DELETE FROM TFREVLMO_MERC_NEG ");
                _sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
                Database.ExecuteNonQuery();

                // A new builder, so the second statement does not carry the first one's text.
                _sql = new StringBuilder();

                // Then every value row of the same document is removed.
                _sql.Append(" DELETE FROM TFREVLMO ");
                _sql.Append("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                // The parameter is added again because the second CreateSqlStringCommand starts a
                // new command without the earlier parameters.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
                Database.ExecuteNonQuery();

                #endregion Executar Comando
            }
            #region Tratar Execeções
            catch (Exception erro)
            {
                throw erro;
            }
            #endregion Tratar Exceções
            finally
            {
                FecharConexao();
            }
        }
        #endregion Métodos Leitura

        #region Outros Métodos

        /// <summary>
        /// Recupera a quantidade de registros de Valor Mobiliário para o documento informado
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador único do documento</param>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {

            // Starts at -1. Any failure throws instead of returning, so callers get the COUNT
            // result or an exception.
            long total = -1;
            
            try
            {
                #region Comandos SQL

                StringBuilder _sql = new StringBuilder();

                // COUNT(*) returns 0 for a document with no rows, never NULL.
                _sql.Append(" SELECT COUNT(*) ");
                _sql.Append(" FROM TFREVLMO ");
                _sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                #endregion Comandos SQL

                #region Executar Comando

                Database.CreateSqlStringCommand(_sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The count is converted through its text; a count of 3 comes back as "3" and
                // becomes 3L.
                total = long.Parse(Database.ExecuteScalar().ToString());

                #endregion

            }
            #region Tratar Execeções
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                FecharConexao();
            }

            // Number of TFREVLMO rows for the document, 0 or more.
            return total;
        }

        #endregion Outros Métodos

        #region IDisposable
        /// <summary>
        /// Closes the connection only on an explicit dispose (disposing true) while _isDisposed is
        /// false. On the finalizer path only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // _isDisposed gates the close; this class only reads the flag.
                if (!this._isDisposed)
                {
                    if (disposing)
                    {
                        // Same close as after each query, and again a no-op when the connection is
                        // null or already closed.
                        this.FecharConexao();
                    }
                }
            }
            #region Tratar Execeções
            catch (Exception erro)
            {
                throw;
            }
            #endregion Tratar Execeçoes
            finally
            {
                // In the finally block, so DadosBase disposes even if closing the connection
                // throws.
                base.Dispose(disposing);
            }
        }
        #endregion IDisposable

        #region Métodos Privados
        /// <summary>
        /// Closes _conexao when it is set and open. It is called at the end of every public method
        /// and from Dispose.
        /// </summary>
        private void FecharConexao()
        {
            // A null or already closed connection is left alone, so calling this twice in a row is
            // harmless.
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
        }
        #endregion

    }
}
