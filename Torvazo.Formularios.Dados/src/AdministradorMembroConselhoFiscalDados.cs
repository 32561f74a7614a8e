/*
 * Reads and writes the fiscal council member records of a form document, held in the table
 * TFREADM_MEMB_CNS_FISCAL. Each member row has two child tables: TFREADM_MEMB_CNS_FISCAL_EXTS
 * holds birth date, consecutive mandate count and meeting attendance, and
 * TFREADM_MEMB_CNS_FISCAL_CONDENACAO holds the member's condemnations. The public methods build
 * SQL text, call Database.CreateSqlStringCommand, add parameters with AddInParameter and then
 * execute, always in that order. Reads also load the linked document and person through
 * DocumentoDados and PessoaDados. Whether the child tables are touched depends on the document's
 * type code (Calendario) and its NumeroVersaoGrupoQuadroCampo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data access class built on DadosBase. A caller can only get an instance by passing the
    /// expected assinatura string. Every public method that opens a try block calls FecharConexao
    /// in its finally block, so that step runs whether the SQL succeeds or throws.
    /// </summary>
    public class AdministradorMembroConselhoFiscalDados : DadosBase
    {
        /// <summary>
        /// The constructor compares the caller's assinatura with this value and refuses to build
        /// the object on a mismatch.
        /// </summary>
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";
        /// <summary>
        /// These two values are passed to the helper data classes the constructor creates, which
        /// presumably run their own check against them.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_PESSOA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        private IDbConnection _conexao;
        /// <summary>
        /// Helpers built once in the constructor on the same Database. Listar and Selecionar call
        /// them once per row to load the document and person for each member.
        /// </summary>
        private DocumentoDados docDados;
        private PessoaDados pessoaDados;
        private bool _isDisposed = false;
        /// <summary>
        /// Set only by the three-argument Excluir and read by the two-argument Excluir. The value
        /// stays on the instance after the call, so it also affects later two-argument calls. It
        /// starts at 0.
        /// </summary>
        private int _codigoTipoDocumento = 0;

        #region Construtoras

        /// <summary>
        /// base(database, assinatura) runs before the check below, so the base class is already
        /// built when a wrong signature causes the throw.
        /// </summary>
        public AdministradorMembroConselhoFiscalDados(Database database, string assinatura)
            :base(database, assinatura)
        {
            // The comparison is ordinal and case-sensitive. A signature with different letter case
            // is rejected.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
            // The helpers receive this class's own Database property, which comes from the base
            // class, not the raw constructor argument.
            docDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO);
            pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA);
        }

        #endregion

        /// <summary>
        /// Inserts one member row and returns the identity value the database generated for it.
        /// That id is then used as the foreign key for the optional extension row and the
        /// condemnation rows. Child rows are written only after the parent insert succeeds. If any
        /// step throws, rows already inserted are not rolled back here.
        /// </summary>
        public int Salvar(AdministradorMembroConselhoFiscal adm)
        {
            int identity = 0;

            // A null member is rejected before any SQL is built. Documento and PessoaMembro must
            // also be non-null, because they are dereferenced while the parameters are added.
            if (adm == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append(" INSERT INTO TFREADM_MEMB_CNS_FISCAL ( ");
                Sql.Append(" QTE_ANO_IDAD_MEMB, ");
                Sql.Append(" DESC_PROF, ");
                Sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                Sql.Append(" DESC_CV, ");
                Sql.Append(" COD_IDT_MEMB_CAD_PESS, ");
                Sql.Append(" NUM_SEQ_DOCM, ");
                Sql.Append(" COD_TIPO_ORGO_ADM, ");
                Sql.Append(" COD_TIPO_CARG_FCAO_EXER, ");
                Sql.Append(" DESC_CARG_FCAO_EXER, ");
                Sql.Append(" DATA_ELEI, ");
                Sql.Append(" DATA_POSS, ");
                Sql.Append(" PRZ_MAND, ");
                Sql.Append(" IND_ELTO_CTLR ");
                Sql.Append(" ) VALUES ( ");
                Sql.Append(" @QTE_ANO_IDAD_MEMB, ");
                Sql.Append(" @DESC_PROF, ");
                Sql.Append(" @DESC_OUTR_CARG_FCAO_EXER, ");
                Sql.Append(" @DESC_CV, ");
                Sql.Append(" @COD_IDT_MEMB_CAD_PESS, ");
                Sql.Append(" @NUM_SEQ_DOCM, ");
                Sql.Append(" @COD_TIPO_ORGO_ADM, ");
                Sql.Append(" @COD_TIPO_CARG_FCAO_EXER, ");
                Sql.Append(" @DESC_CARG_FCAO_EXER, ");
                Sql.Append(" @DATA_ELEI, ");
                Sql.Append(" @DATA_POSS, ");
                Sql.Append(" @PRZ_MAND, ");
                Sql.Append(" @IND_ELTO_CTLR ");
                Sql.Append(" ) ");

                // The parameters added next attach to the command created here. Adding them before
                // this call, or creating another command in between, would bind them to the wrong
                // statement.
                Database.CreateSqlStringCommand(Sql.ToString());

                //Campos da tabela
                Database.AddInParameter("@QTE_ANO_IDAD_MEMB", adm.Idade);
                Database.AddInParameter("@DESC_PROF", adm.DescricaoProfissao);
                Database.AddInParameter("@DESC_OUTR_CARG_FCAO_EXER", adm.DescricaoOutroCargoFuncaoExercida);
                Database.AddInParameter("@DESC_CV", adm.DescricaoCv);
                // Only the person's number and the document's sequence number are stored, as
                // foreign keys. The objects themselves are not saved by this class.
                Database.AddInParameter("@COD_IDT_MEMB_CAD_PESS", adm.PessoaMembro.NumeroPessoa);
                Database.AddInParameter("@NUM_SEQ_DOCM", adm.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@COD_TIPO_ORGO_ADM", adm.CodTipoOrgaoAdministracao);
                Database.AddInParameter("@COD_TIPO_CARG_FCAO_EXER", adm.CodTipoOrgaoFuncaoExercida);
                Database.AddInParameter("@DESC_CARG_FCAO_EXER", adm.DescricaoCargoFuncaoExercida);
                Database.AddInParameter("@DATA_ELEI", adm.DataEleicao);
                Database.AddInParameter("@DATA_POSS", adm.DataPosse);
                Database.AddInParameter("@PRZ_MAND", adm.PrazoMandato);
                Database.AddInParameter("@IND_ELTO_CTLR", adm.CodEleitoPeloControlador);

                Database.ExecuteNonQuery();

                // @@Identity returns the last identity value generated in the session. It has to
                // run right after the INSERT, before any other insert in the same session, or it
                // would return that row's id instead.
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar is converted through ToString and int.Parse. A null result would
                // throw here, before any child rows are written.
                identity = int.Parse(Database.ExecuteScalar().ToString());

                // The extension row is inserted only if at least one extra field is set. Example:
                // DataNascimento = DateTime.MinValue, QteMandatosConsecutivos = 0,
                // PercParticipacaoReunioes = 75.5 gives true, so one row is inserted. All three at
                // their defaults writes nothing. Unlike Atualizar, this check does not look at the
                // document type.
                if (adm.DataNascimento != DateTime.MinValue
                    || adm.QteMandatosConsecutivos != 0
                    || adm.PercParticipacaoReunioes != 0)
                {
                    SalvarInformacoesAdicionais(adm, identity);
                }

                // Condemnations are stored only for document versions above 2. Example: with
                // version 3 and two items in lstCondenacao, two INSERTs run. With version 2, or
                // with a null or empty list, none run.
                if (adm.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    if(adm.lstCondenacao != null && adm.lstCondenacao.Count > 0)
                    {
                        SalvarDadosCondenacao(adm.lstCondenacao, identity, adm.Documento.NumeroSequencialDocumento);
                    }
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace. Its only effect is that
                // the finally block still runs first.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return identity;
        }

        /// <summary>
        /// Returns how many member rows belong to one document. COUNT(*) returns 0, not null, when
        /// the document has no members.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The -1 is always overwritten when the query succeeds. Any failure rethrows, so
            // callers get either the real count or an exception, never -1.
            long retorno = -1;

            try
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append(" SELECT COUNT(*) ");
                Sql.Append(" FROM TFREADM_MEMB_CNS_FISCAL ");
                Sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(Sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                retorno = long.Parse(Database.ExecuteScalar().ToString());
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

        /// <summary>
        /// Shorthand for the full overload with onlyEnet = false, which loads each document through
        /// DocumentoDados.Selecionar's single-argument form.
        /// </summary>
        public IList<AdministradorMembroConselhoFiscal> Listar(long numeroSequencialDocumento)
        {
            return Listar(numeroSequencialDocumento, false);
        }

        /// <summary>
        /// Builds the member list in two passes over the same rows. The first query creates one
        /// object per row with its descriptive fields, document and person. The second query reads
        /// codes, dates, mandate term and the controller flag, and copies them into the matching
        /// objects by Numero. Only then are the extension and condemnation data loaded, for
        /// Calendario documents. A document with no members returns an empty list, not null.
        /// </summary>
        public IList<AdministradorMembroConselhoFiscal> Listar(long numeroSequencialDocumento, bool onlyEnet)
        {
            IList<AdministradorMembroConselhoFiscal> lista = null;
            AdministradorMembroConselhoFiscal adm = null;
            lista = new List<AdministradorMembroConselhoFiscal>();

            try
            {

                StringBuilder Sql = new StringBuilder();
                Sql.Append(" SELECT ");
                Sql.Append(" ADM.NUM_IDT_ADM_MEMB_CNS_FISCAL NUM_IDT_ADM_MEMB_CNS_FISCAL, ");
                Sql.Append(" ADM.QTE_ANO_IDAD_MEMB QTE_ANO_IDAD_MEMB, ");
                Sql.Append(" ADM.DESC_PROF DESC_PROF, ");
                Sql.Append(" ADM.DESC_OUTR_CARG_FCAO_EXER DESC_OUTR_CARG_FCAO_EXER, ");
                Sql.Append(" ADM.DESC_CV DESC_CV, ");
                Sql.Append(" ADM.COD_IDT_MEMB_CAD_PESS COD_IDT_MEMB_CAD_PESS, ");
                Sql.Append(" ADM.NUM_SEQ_DOCM NUM_SEQ_DOCM, ");
                Sql.Append(" ADM.DESC_CARG_FCAO_EXER DESC_CARG_FCAO_EXER ");
                Sql.Append(" FROM TFREADM_MEMB_CNS_FISCAL ADM ");                
                Sql.Append(" WHERE ADM.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                Sql.Append(" ORDER BY ADM.COD_TIPO_ORGO_ADM ");

                Database.CreateSqlStringCommand(Sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                // First pass. The reader is disposed at the end of the using block, before the
                // second command is created.
                using (IDataReader dr = Database.ExecuteReader())
                {

                    while (dr.Read())
                    {
                        adm = new AdministradorMembroConselhoFiscal();
                        adm.Numero = int.Parse(dr["NUM_IDT_ADM_MEMB_CNS_FISCAL"].ToString());

                        // onlyEnet chooses between the two DocumentoDados.Selecionar overloads.
                        // When it is true, the flag is passed on. When it is false, the
                        // single-argument form is used.
                        if (dr["NUM_SEQ_DOCM"] != null)
                        {
                            if (onlyEnet)
                                adm.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()), onlyEnet);
                            else
                                adm.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }

                        if (dr["QTE_ANO_IDAD_MEMB"] != null)
                        {
                            adm.Idade = int.Parse(dr["QTE_ANO_IDAD_MEMB"].ToString());
                        }

                        if (dr["DESC_PROF"] != null)
                        {
                            adm.DescricaoProfissao = dr["DESC_PROF"].ToString();
                        }

                        if (dr["DESC_OUTR_CARG_FCAO_EXER"] != null)
                        {
                            adm.DescricaoOutroCargoFuncaoExercida = dr["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        }

                        if (dr["DESC_CV"] != null)
                        {
                            adm.DescricaoCv = dr["DESC_CV"].ToString();
                        }

                        if (dr["DESC_CARG_FCAO_EXER"] != null)
                        {
                            adm.DescricaoCargoFuncaoExercida = dr["DESC_CARG_FCAO_EXER"].ToString();
                        }

                        if (dr["COD_IDT_MEMB_CAD_PESS"] != null)
                        {
                            // PessoaDados runs one query per member row, so the number of person
                            // lookups grows with the size of the list.
                            adm.PessoaMembro = pessoaDados.Selecionar(int.Parse(dr["COD_IDT_MEMB_CAD_PESS"].ToString()));
                        }

                        lista.Add(adm);
                    }
                }

                // Second pass. It uses the same filter and ORDER BY as the first query, but
                // matching below is done by Numero, so the two result orders do not have to line
                // up.
                Sql = new StringBuilder();
                Sql.Append(" SELECT ");
                Sql.Append(" ADM.NUM_IDT_ADM_MEMB_CNS_FISCAL NUM_IDT_ADM_MEMB_CNS_FISCAL, ");
                Sql.Append(" ADM.COD_TIPO_ORGO_ADM COD_TIPO_ORGO_ADM, ");
                Sql.Append(" ADM.COD_TIPO_CARG_FCAO_EXER COD_TIPO_CARG_FCAO_EXER, ");
                Sql.Append(" ADM.DESC_CARG_FCAO_EXER DESC_CARG_FCAO_EXER, ");
                Sql.Append(" ADM.DATA_ELEI DATA_ELEI, ");
                Sql.Append(" ADM.DATA_POSS DATA_POSS, ");
                Sql.Append(" ADM.PRZ_MAND PRZ_MAND, ");
                Sql.Append(" ADM.IND_ELTO_CTLR IND_ELTO_CTLR ");
                Sql.Append(" FROM TFREADM_MEMB_CNS_FISCAL ADM ");
                Sql.Append(" WHERE ADM.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                Sql.Append(" ORDER BY ADM.COD_TIPO_ORGO_ADM ");

                Database.CreateSqlStringCommand(Sql.ToString());

                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);

                using (IDataReader dr = Database.ExecuteReader())
                {

                    while (dr.Read())
                    {
                        adm = new AdministradorMembroConselhoFiscal();
                        adm.Numero = int.Parse(dr["NUM_IDT_ADM_MEMB_CNS_FISCAL"].ToString());

                        if (dr["COD_TIPO_CARG_FCAO_EXER"] != null)
                        {
                            adm.CodTipoOrgaoFuncaoExercida = int.Parse(dr["COD_TIPO_CARG_FCAO_EXER"].ToString());
                        }

                        if (dr["COD_TIPO_ORGO_ADM"] != null)
                        {
                            adm.CodTipoOrgaoAdministracao = int.Parse(dr["COD_TIPO_ORGO_ADM"].ToString());
                        }

                        if (dr["COD_TIPO_CARG_FCAO_EXER"] != null)
                        {
                            adm.CodTipoOrgaoFuncaoExercida = int.Parse(dr["COD_TIPO_CARG_FCAO_EXER"].ToString());
                        }

                        if (dr["DATA_ELEI"] != null)
                        {
                            // An empty string from the column becomes DateTime.MinValue. Any other
                            // text is parsed with Idioma.Cultura, so the text format has to match
                            // that culture's date format.
                            if (string.IsNullOrEmpty(dr["DATA_ELEI"].ToString()))
                            {
                                adm.DataEleicao = DateTime.MinValue;
                            }
                            else
                            {
                                adm.DataEleicao = DateTime.Parse(dr["DATA_ELEI"].ToString(), Idioma.Cultura);
                            }
                        }

                        if (dr["DATA_POSS"] != null)
                        {
                            if (string.IsNullOrEmpty(dr["DATA_POSS"].ToString()))
                            {
                                adm.DataPosse = DateTime.MinValue;
                            }
                            else
                            {
                                adm.DataPosse = DateTime.Parse(dr["DATA_POSS"].ToString(), Idioma.Cultura);
                            }
                        }

                        if (dr["PRZ_MAND"] != null)
                        {
                            adm.PrazoMandato = dr["PRZ_MAND"].ToString();
                        }

                        if (dr["IND_ELTO_CTLR"] != null)
                        {
                            adm.CodEleitoPeloControlador = int.Parse(dr["IND_ELTO_CTLR"].ToString());
                        }

                        // Finds the first-pass object with the same Numero and copies the
                        // second-pass fields onto it. Example: first-pass objects 10 and 11 plus a
                        // second-pass row for 11 updates only object 11. Second-pass objects that
                        // match nothing are discarded, because only objects already in lista are
                        // returned.
                        foreach (AdministradorMembroConselhoFiscal itemADM in lista)
                        {
                            if (itemADM.Numero == adm.Numero)
                            {
                                itemADM.CodEleitoPeloControlador = adm.CodEleitoPeloControlador;
                                itemADM.PrazoMandato = adm.PrazoMandato;
                                itemADM.DataPosse = adm.DataPosse;
                                itemADM.DataEleicao = adm.DataEleicao;
                                itemADM.CodTipoOrgaoFuncaoExercida = adm.CodTipoOrgaoFuncaoExercida;
                                itemADM.CodTipoOrgaoAdministracao = adm.CodTipoOrgaoAdministracao;
                                // The Documento loaded in the first pass must not be null here.
                                // Only Calendario documents get the extension fields, which fetch
                                // the EXTS row for this member.
                                if (itemADM.Documento.CodigoTipoDocumento == (int)TipoDocumento.Calendario)
                                {
                                    AdministradorMembroConselhoFiscal itemADMInformacoesAdicionais = SelecionarInformacoesAdicionais(numeroSequencialDocumento, adm.Numero, itemADM.Documento.NumeroVersaoGrupoQuadroCampo);
                                    // SelecionarInformacoesAdicionais returns null when no EXTS
                                    // row exists. In that case the object's extra fields keep the
                                    // values they had.
                                    if (itemADMInformacoesAdicionais != null)
                                    {
                                        itemADM.DataNascimento = itemADMInformacoesAdicionais.DataNascimento;
                                        itemADM.QteMandatosConsecutivos = itemADMInformacoesAdicionais.QteMandatosConsecutivos;
                                        itemADM.PercParticipacaoReunioes = itemADMInformacoesAdicionais.PercParticipacaoReunioes;
                                    }

                                    // For versions above 2, the condemnation list is replaced by
                                    // the rows read from the database. The list is empty, not
                                    // null, when the member has no condemnations.
                                    if (itemADM.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                                    {
                                        itemADM.lstCondenacao = new List<Condenacao>();
                                        itemADM.lstCondenacao = SelecionarDadosCondenacao(numeroSequencialDocumento, itemADM.Numero);                                        
                                    }
                                }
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
            return lista;
        }

        /// <summary>
        /// Loads one member by its identifier, together with its document, person and, for
        /// Calendario documents, the extension and condemnation data. Returns null when no row
        /// matches.
        /// </summary>
        public AdministradorMembroConselhoFiscal Selecionar(int numero)
        {
            AdministradorMembroConselhoFiscal adm = null;
            try
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append(" SELECT ");
                Sql.Append(" NUM_IDT_ADM_MEMB_CNS_FISCAL, ");
                Sql.Append(" QTE_ANO_IDAD_MEMB, ");
                Sql.Append(" DESC_PROF, ");
                Sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                Sql.Append(" DESC_CV, ");
                Sql.Append(" COD_IDT_MEMB_CAD_PESS, ");
                Sql.Append(" NUM_SEQ_DOCM, ");
                Sql.Append(" COD_TIPO_ORGO_ADM, ");
                Sql.Append(" COD_TIPO_CARG_FCAO_EXER, ");
                Sql.Append(" DESC_CARG_FCAO_EXER, ");
                Sql.Append(" DATA_ELEI, ");
                Sql.Append(" DATA_POSS, ");
                Sql.Append(" PRZ_MAND, ");
                Sql.Append(" IND_ELTO_CTLR ");
                Sql.Append(" FROM TFREADM_MEMB_CNS_FISCAL ");
                Sql.Append(" WHERE NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL ");

                Database.CreateSqlStringCommand(Sql.ToString());

                Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", numero);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // At most one row is read. The identifier is expected to be unique, so any
                    // other rows are ignored.
                    if (dr.Read())
                    {
                        adm = new AdministradorMembroConselhoFiscal();
                        adm.Numero = int.Parse(dr["NUM_IDT_ADM_MEMB_CNS_FISCAL"].ToString());

                        if (dr["NUM_SEQ_DOCM"] != null)
                        {
                            adm.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }

                        if (dr["QTE_ANO_IDAD_MEMB"] != null)
                        {
                            adm.Idade = int.Parse(dr["QTE_ANO_IDAD_MEMB"].ToString());
                        }

                        if (dr["DESC_PROF"] != null)
                        {
                            adm.DescricaoProfissao = dr["DESC_PROF"].ToString();
                        }

                        if (dr["DESC_OUTR_CARG_FCAO_EXER"] != null)
                        {
                            adm.DescricaoOutroCargoFuncaoExercida = dr["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        }

                        if (dr["DESC_CV"] != null)
                        {
                            adm.DescricaoCv = dr["DESC_CV"].ToString();
                        }

                        if (dr["COD_TIPO_CARG_FCAO_EXER"] != null)
                        {
                            adm.CodTipoOrgaoFuncaoExercida = int.Parse(dr["COD_TIPO_CARG_FCAO_EXER"].ToString());
                        }

                        if (dr["DESC_CARG_FCAO_EXER"] != null)
                        {
                            adm.DescricaoCargoFuncaoExercida = dr["DESC_CARG_FCAO_EXER"].ToString();
                        }

                        if (dr["COD_IDT_MEMB_CAD_PESS"] != null)
                        {
                            adm.PessoaMembro = pessoaDados.Selecionar(int.Parse(dr["COD_IDT_MEMB_CAD_PESS"].ToString()));
                        }

                        if (dr["COD_TIPO_ORGO_ADM"] != null)
                        {
                            adm.CodTipoOrgaoAdministracao = int.Parse(dr["COD_TIPO_ORGO_ADM"].ToString());
                        }

                        if (dr["COD_TIPO_CARG_FCAO_EXER"] != null)
                        {
                            adm.CodTipoOrgaoFuncaoExercida = int.Parse(dr["COD_TIPO_CARG_FCAO_EXER"].ToString());
                        }

                        // Unlike Listar, an empty date text is skipped instead of being set to
                        // MinValue, so the date keeps whatever value the new object was created
                        // with. Non-empty text is parsed with Idioma.Cultura.
                        if (!string.IsNullOrEmpty(dr["DATA_ELEI"].ToString()))
                        {
                            adm.DataEleicao = DateTime.Parse(dr["DATA_ELEI"].ToString(), Idioma.Cultura);
                        }

                        if (!string.IsNullOrEmpty(dr["DATA_POSS"].ToString()))
                        {
                            adm.DataPosse = DateTime.Parse(dr["DATA_POSS"].ToString(), Idioma.Cultura);
                        }

                        if (dr["PRZ_MAND"] != null)
                        {
                            adm.PrazoMandato = dr["PRZ_MAND"].ToString();
                        }

                        if (dr["IND_ELTO_CTLR"] != null)
                        {
                            adm.CodEleitoPeloControlador = int.Parse(dr["IND_ELTO_CTLR"].ToString());
                        }

                        // adm.Documento has to be loaded here, since it is dereferenced without a
                        // null check. The document's own sequence number and version are used for
                        // the child lookups.
                        if (adm.Documento.CodigoTipoDocumento == (int)TipoDocumento.Calendario)
                        {
                            AdministradorMembroConselhoFiscal itemADMInformacoesAdicionais = SelecionarInformacoesAdicionais(adm.Documento.NumeroSequencialDocumento, adm.Numero, adm.Documento.NumeroVersaoGrupoQuadroCampo);
                            if (itemADMInformacoesAdicionais != null)
                            {
                                adm.DataNascimento = itemADMInformacoesAdicionais.DataNascimento;
                                adm.QteMandatosConsecutivos = itemADMInformacoesAdicionais.QteMandatosConsecutivos;
                                adm.PercParticipacaoReunioes = itemADMInformacoesAdicionais.PercParticipacaoReunioes;
                            }

                            // Condemnations are loaded only for version 3 and above, and only
                            // inside the Calendario branch.
                            if (adm.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                            {
                                adm.lstCondenacao = new List<Condenacao>();
                                adm.lstCondenacao = SelecionarDadosCondenacao(adm.Documento.NumeroSequencialDocumento, adm.Numero);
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
            return adm;
        }

        /// <summary>
        /// Rewrites every column of the member row identified by adm.Numero, then updates the child
        /// data. admAnterior only has to be non-null, and is passed on to
        /// AtualizarInformacoesAdicionais. Changing NUM_SEQ_DOCM moves the row to another document,
        /// but the child rows written afterwards use the new document number.
        /// </summary>
        public void Atualizar(AdministradorMembroConselhoFiscal adm, AdministradorMembroConselhoFiscal admAnterior)
        {
            if (adm == null || admAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }
            try
            {
                StringBuilder Sql = new StringBuilder();
                Sql.Append(" UPDATE TFREADM_MEMB_CNS_FISCAL SET ");
                Sql.Append(" QTE_ANO_IDAD_MEMB = @QTE_ANO_IDAD_MEMB, ");
                Sql.Append(" DESC_PROF = @DESC_PROF, ");
                Sql.Append(" DESC_OUTR_CARG_FCAO_EXER = @DESC_OUTR_CARG_FCAO_EXER, ");
                Sql.Append(" DESC_CV = @DESC_CV, ");
                Sql.Append(" COD_IDT_MEMB_CAD_PESS = @COD_IDT_MEMB_CAD_PESS, ");
                Sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM, ");
                Sql.Append(" COD_TIPO_ORGO_ADM = @COD_TIPO_ORGO_ADM, ");
                Sql.Append(" COD_TIPO_CARG_FCAO_EXER = @COD_TIPO_CARG_FCAO_EXER, ");
                Sql.Append(" DESC_CARG_FCAO_EXER = @DESC_CARG_FCAO_EXER, ");
                Sql.Append(" DATA_ELEI = @DATA_ELEI, ");
                Sql.Append(" DATA_POSS = @DATA_POSS, ");
                Sql.Append(" PRZ_MAND = @PRZ_MAND, ");
                Sql.Append(" IND_ELTO_CTLR =@IND_ELTO_CTLR ");
                Sql.Append(" WHERE NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL ");

                Database.CreateSqlStringCommand(Sql.ToString());

                //Campos da tabela
                Database.AddInParameter("@QTE_ANO_IDAD_MEMB", adm.Idade);
                Database.AddInParameter("@DESC_PROF", adm.DescricaoProfissao);
                Database.AddInParameter("@DESC_OUTR_CARG_FCAO_EXER", adm.DescricaoOutroCargoFuncaoExercida);
                Database.AddInParameter("@DESC_CV", adm.DescricaoCv);
                // PessoaMembro and Documento must be non-null. A NullReferenceException here would
                // come before the UPDATE runs.
                Database.AddInParameter("@COD_IDT_MEMB_CAD_PESS", adm.PessoaMembro.NumeroPessoa);
                Database.AddInParameter("@NUM_SEQ_DOCM", adm.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@COD_TIPO_ORGO_ADM", adm.CodTipoOrgaoAdministracao);
                Database.AddInParameter("@COD_TIPO_CARG_FCAO_EXER", adm.CodTipoOrgaoFuncaoExercida);
                Database.AddInParameter("@DESC_CARG_FCAO_EXER", adm.DescricaoCargoFuncaoExercida);
                Database.AddInParameter("@DATA_ELEI", adm.DataEleicao);
                Database.AddInParameter("@DATA_POSS", adm.DataPosse);
                Database.AddInParameter("@PRZ_MAND", adm.PrazoMandato);
                Database.AddInParameter("@IND_ELTO_CTLR", adm.CodEleitoPeloControlador);
                // The key goes in last, but the parameters are bound by name, so their order does
                // not matter.
                Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", adm.Numero);

                Database.ExecuteNonQuery();

                // The extension row is written only for Calendario documents. Inside
                // AtualizarInformacoesAdicionais it is skipped again when all three extra fields
                // hold their defaults.
                if (adm.Documento.CodigoTipoDocumento == (int)TipoDocumento.Calendario)
                {
                    AtualizarInformacoesAdicionais(adm, admAnterior);
                }

                // SalvarDadosCondenacao only issues INSERTs. The list's items are added under
                // adm.Numero alongside any condemnation rows already stored for it.
                if (adm.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    if(adm.lstCondenacao != null && adm.lstCondenacao.Count > 0)
                    {
                        SalvarDadosCondenacao(adm.lstCondenacao, adm.Numero, adm.Documento.NumeroSequencialDocumento);                        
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

        /// <summary>
        /// Deletes one member of a document. Its condemnation rows go first, then its extension row
        /// (only when _codigoTipoDocumento is Calendario), then the member row. Child rows are
        /// removed before the parent, so none is left pointing at a deleted member. The document
        /// number is also part of each WHERE clause, so an id that belongs to another document
        /// deletes nothing.
        /// </summary>
        public void Excluir(int numero, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder Sql = new StringBuilder();

                Sql.AppendLine(" DELETE FROM TFREADM_MEMB_CNS_FISCAL_CONDENACAO ");
                Sql.AppendLine("  WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                Sql.AppendLine("    AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL");

                Database.CreateSqlStringCommand(Sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", numero);
                Database.ExecuteNonQuery();

                // _codigoTipoDocumento holds whatever the last three-argument Excluir call set, or
                // 0 if there was none. A direct call to this overload on a fresh instance
                // therefore skips the EXTS delete.
                if (_codigoTipoDocumento == (int)TipoDocumento.Calendario)
                {
                    Sql = new StringBuilder();
                    Sql.Append(" DELETE FROM TFREADM_MEMB_CNS_FISCAL_EXTS ");
                    Sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                    Sql.Append(" AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL");

                    Database.CreateSqlStringCommand(Sql.ToString());
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                    Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", numero);
                    Database.ExecuteNonQuery();
                }

                // The member row is deleted last, after its child rows are gone.
                Sql = new StringBuilder();
                Sql.Append(" DELETE FROM TFREADM_MEMB_CNS_FISCAL ");
                Sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Sql.Append(" AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL");

                Database.CreateSqlStringCommand(Sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", numero);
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
        /// Deletes every member of a document together with all their child rows. Unlike the
        /// single-member overload, the EXTS delete here runs whatever the document type is. The
        /// order is condemnations, extensions, then members.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder Sql = new StringBuilder();

                Sql.Append(" DELETE FROM TFREADM_MEMB_CNS_FISCAL_CONDENACAO ");
                Sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(Sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                Sql = new StringBuilder();
                Sql.Append(" DELETE FROM TFREADM_MEMB_CNS_FISCAL_EXTS ");
                Sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(Sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.ExecuteNonQuery();

                Sql = new StringBuilder();
                Sql.Append(" DELETE FROM TFREADM_MEMB_CNS_FISCAL ");
                Sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

                Database.CreateSqlStringCommand(Sql.ToString());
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
        /// Reads the one EXTS row for a member of a document and returns a new object that carries
        /// only DataNascimento, QteMandatosConsecutivos and PercParticipacaoReunioes. Returns null
        /// when there is no such row. It does not close the connection, because it is called from
        /// inside Listar and Selecionar, which close it in their own finally blocks.
        /// </summary>
        private AdministradorMembroConselhoFiscal SelecionarInformacoesAdicionais(long numeroSequencialDocumento, 
                                                                                  int numeroIdentificador,
                                                                                  int versaoGrupoQuadroCampo)
        {
            AdministradorMembroConselhoFiscal administradores = null;            
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine("  DATA_NASC_MEMB_CNS_FISCAL ");
            sql.AppendLine(", QTE_MAND_CSEC_MEMB_CNS_FISCAL ");
            sql.AppendLine(", PERC_PART_REUN_MEMB_CNS_FISCAL ");
            sql.AppendLine(" FROM TFREADM_MEMB_CNS_FISCAL_EXTS ");
            sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
            sql.AppendLine(" AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NumeroIdentificador");

            Database.CreateSqlStringCommand(sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
            Database.AddInParameter("@NumeroIdentificador", numeroIdentificador);

            using (IDataReader dr = Database.ExecuteReader())
            {
                // Only the first matching row is used. The returned object's other properties stay
                // at the values the new object was created with.
                if (dr.Read())
                {
                    administradores = new AdministradorMembroConselhoFiscal();
                    if (dr["DATA_NASC_MEMB_CNS_FISCAL"] != null)
                    {
                        // Empty values map to DateTime.MinValue, 0 and 0. These are the same
                        // defaults that Salvar and AtualizarInformacoesAdicionais treat as "not
                        // filled in".
                        if(string.IsNullOrEmpty(dr["DATA_NASC_MEMB_CNS_FISCAL"].ToString()))
                        {
                            administradores.DataNascimento = DateTime.MinValue;
                        }
                        else
                        {
                            administradores.DataNascimento = DateTime.Parse(dr["DATA_NASC_MEMB_CNS_FISCAL"].ToString(), Idioma.Cultura);
                        }
                    }

                    if (dr["QTE_MAND_CSEC_MEMB_CNS_FISCAL"] != null)
                    {
                        if (string.IsNullOrEmpty(dr["QTE_MAND_CSEC_MEMB_CNS_FISCAL"].ToString()))
                        {
                            administradores.QteMandatosConsecutivos = 0;
                        }
                        else
                        {
                            administradores.QteMandatosConsecutivos = int.Parse(dr["QTE_MAND_CSEC_MEMB_CNS_FISCAL"].ToString());
                        }
                    }

                    if (dr["PERC_PART_REUN_MEMB_CNS_FISCAL"] != null)
                    {
                        if (string.IsNullOrEmpty(dr["PERC_PART_REUN_MEMB_CNS_FISCAL"].ToString()))
                        {
                            administradores.PercParticipacaoReunioes = 0;
                        }
                        else
                        {
                            // decimal.Parse without a culture argument uses the current thread
                            // culture, unlike the dates here, which use Idioma.Cultura.
                            administradores.PercParticipacaoReunioes = decimal.Parse(dr["PERC_PART_REUN_MEMB_CNS_FISCAL"].ToString());
                        }
                    }
                }
            }
            return administradores;
        }

        /// <summary>
        /// Inserts one EXTS row for a member, without checking whether one already exists.
        /// codigoIdentificador is the member's id. Salvar passes the newly generated identity, and
        /// AtualizarInformacoesAdicionais passes adm.Numero. adm.Documento must be non-null.
        /// </summary>
        public void SalvarInformacoesAdicionais(AdministradorMembroConselhoFiscal adm, int codigoIdentificador)
        {
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" INSERT INTO TFREADM_MEMB_CNS_FISCAL_EXTS ");
            sql.AppendLine(" ( NUM_SEQ_DOCM");
            sql.AppendLine(" , NUM_IDT_ADM_MEMB_CNS_FISCAL");
            sql.AppendLine(" , DATA_NASC_MEMB_CNS_FISCAL");
            sql.AppendLine(" , QTE_MAND_CSEC_MEMB_CNS_FISCAL");
            sql.AppendLine(" , PERC_PART_REUN_MEMB_CNS_FISCAL ");
            sql.AppendLine(" ) VALUES ( ");
            sql.AppendLine("   @NumeroSequencialDocumento");
            sql.AppendLine(" , @CodigoIdentificador");
            sql.AppendLine(" , @DataNascimento");
            // The parameter named @QuantidadeMembros is bound to QteMandatosConsecutivos and fills
            // QTE_MAND_CSEC_MEMB_CNS_FISCAL.
            sql.AppendLine(" , @QuantidadeMembros");
            sql.AppendLine(" , @PercentualParticipacaoReunioes");
            sql.AppendLine(" )");
            Database.CreateSqlStringCommand(sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", adm.Documento.NumeroSequencialDocumento);
            Database.AddInParameter("@CodigoIdentificador", codigoIdentificador);
            Database.AddInParameter("@DataNascimento", adm.DataNascimento);
            Database.AddInParameter("@QuantidadeMembros", adm.QteMandatosConsecutivos);
            Database.AddInParameter("@PercentualParticipacaoReunioes", adm.PercParticipacaoReunioes);
            Database.ExecuteNonQuery();            
        }

        /// <summary>
        /// Inserts or updates the member's EXTS row, chosen by a count query. Nothing happens when
        /// all three extra fields hold their defaults. In that case an existing row is left as it
        /// is, not cleared.
        /// </summary>
        public void AtualizarInformacoesAdicionais(AdministradorMembroConselhoFiscal adm, AdministradorMembroConselhoFiscal admTemp)
        {
            if (adm.DataNascimento != DateTime.MinValue
                    || adm.QteMandatosConsecutivos != 0
                    || adm.PercParticipacaoReunioes != 0)
            {

                // 'I' means insert and 'A' means update. The value stays 'I' unless the count
                // query returns a row with a count above 0.
                char tipoOperacao = 'I';

                StringBuilder sql = new StringBuilder();
                sql.AppendLine(" SELECT COUNT(*) AS QTD FROM TFREADM_MEMB_CNS_FISCAL_EXTS ");
                sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                sql.AppendLine(" AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", adm.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", adm.Numero);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // Example: a count of 1 gives 'A' and the UPDATE below, while a count of 0
                        // gives 'I' and an INSERT through SalvarInformacoesAdicionais. The reader
                        // is closed before either command is built.
                        tipoOperacao = (int.Parse(dr["QTD"].ToString())) > 0 ? 'A' : 'I';
                    }
                }

                if (tipoOperacao == 'I')
                {
                    SalvarInformacoesAdicionais(adm, adm.Numero);
                }
                else
                {
                    // The UPDATE writes all three fields. A field that now holds its default
                    // overwrites the stored value with MinValue or 0.
                    StringBuilder Sql = new StringBuilder();
                    Sql.AppendLine(" UPDATE TFREADM_MEMB_CNS_FISCAL_EXTS ");
                    Sql.AppendLine(" SET DATA_NASC_MEMB_CNS_FISCAL = @DATA_NASC_MEMB_CNS_FISCAL ");
                    Sql.AppendLine("    , QTE_MAND_CSEC_MEMB_CNS_FISCAL = @QTE_MAND_CSEC_MEMB_CNS_FISCAL");
                    Sql.AppendLine("    , PERC_PART_REUN_MEMB_CNS_FISCAL = @PERC_PART_REUN_MEMB_CNS_FISCAL");
                    Sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                    Sql.AppendLine("   AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NUM_IDT_ADM_MEMB_CNS_FISCAL ");
                    Database.CreateSqlStringCommand(Sql.ToString());
                    Database.AddInParameter("@NUM_SEQ_DOCM", adm.Documento.NumeroSequencialDocumento);
                    Database.AddInParameter("@NUM_IDT_ADM_MEMB_CNS_FISCAL", adm.Numero);
                    Database.AddInParameter("@DATA_NASC_MEMB_CNS_FISCAL", adm.DataNascimento);
                    Database.AddInParameter("@QTE_MAND_CSEC_MEMB_CNS_FISCAL", adm.QteMandatosConsecutivos);
                    Database.AddInParameter("@PERC_PART_REUN_MEMB_CNS_FISCAL", adm.PercParticipacaoReunioes);
                    Database.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Stores the document type on the instance so that the two-argument Excluir can decide
        /// whether to delete the EXTS row, then delegates to it.
        /// </summary>
        public void Excluir(int numero, long numeroSequencialDocumento, int codigoTipoDocumento)
        {
            _codigoTipoDocumento = codigoTipoDocumento;
            Excluir(numero, numeroSequencialDocumento);
        }

        /// <summary>
        /// Inserts one condemnation row per list item, all keyed by the same document and member
        /// id. An empty list inserts nothing, and a null list throws when the foreach starts. It
        /// does not close the connection.
        /// </summary>
        public void SalvarDadosCondenacao(List<Condenacao> lstCondenacao, int identity, long numeroSequencialDocumento)
        {      
            StringBuilder sql = new StringBuilder();

            sql.AppendLine(" INSERT INTO TFREADM_MEMB_CNS_FISCAL_CONDENACAO ");
            sql.AppendLine(" ( NUM_SEQ_DOCM");
            sql.AppendLine(" , NUM_IDT_ADM_MEMB_CNS_FISCAL");
            sql.AppendLine(" , COD_TIPO_CONDENACAO ");
            sql.AppendLine(" , DSC_CONDENACAO");
            sql.AppendLine(" ) VALUES ( ");
            sql.AppendLine("   @NumeroSequencialDocumento");
            sql.AppendLine(" , @CodigoIdentificador");
            sql.AppendLine(" , @CodigoCondenacao");
            sql.AppendLine(" , @DescricaoCondenacao");
            sql.AppendLine(" )");

            // The command is recreated for every item, so each INSERT gets its own parameter set
            // instead of adding duplicate names to the previous one.
            foreach(Condenacao condenacao in lstCondenacao)
            {
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@CodigoIdentificador", identity);
                Database.AddInParameter("@CodigoCondenacao", condenacao.TipoCondenacao);
                Database.AddInParameter("@DescricaoCondenacao", condenacao.DescricaoCondenacao);
                Database.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads a member's condemnations with their type description in the configured language.
        /// Returns an empty list when nothing matches. numeroSequencialDocumento is typed object
        /// and passed to AddInParameter as it is.
        /// </summary>
        private List<Condenacao> SelecionarDadosCondenacao(object numeroSequencialDocumento, int numero)
        {
            List<Condenacao> lstCondenacao = new List<Condenacao>();

            StringBuilder sql = new StringBuilder();

            sql.AppendLine(" SELECT ");
            sql.AppendLine("   COD_TIPO_CONDENACAO ");
            sql.AppendLine(" , DSC_CONDENACAO ");
            sql.AppendLine(" , DESC_OPC_DOMI AS TIPOCONDENACAO");
            sql.AppendLine(" FROM TFREADM_MEMB_CNS_FISCAL_CONDENACAO COND ");
            // The INNER JOIN resolves the type code to text from the domain table, for the
            // language whose COD_IDIO_SO equals Idioma.IdiomaConfigurado. A condemnation whose
            // code has no domain entry in that language is left out of the result.
            sql.AppendLine(" INNER JOIN TFREDET_DOMI DOMI ON COND.COD_TIPO_CONDENACAO = DOMI.COD_OPC_DOMI AND DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
            sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
            sql.AppendLine("   AND NUM_IDT_ADM_MEMB_CNS_FISCAL = @NumeroIdentificador ");
            // The filter on COD_TAB_DOMI limits the join to the condemnation domain, so a code
            // shared with another domain table does not produce extra rows.
            sql.AppendLine("   AND DOMI.COD_TAB_DOMI = @DominioCondenacao ");

            Database.CreateSqlStringCommand(sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
            Database.AddInParameter("@NumeroIdentificador", numero);
            Database.AddInParameter("@DominioCondenacao", TipoDominio.DominioCondenacaoAdministradores);
            Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);

            using (IDataReader dr = Database.ExecuteReader())
            {
                while (dr.Read())
                {
                    Condenacao condenacao = new Condenacao();

                    // The type code, its localized text and the free-text description are read
                    // directly. A null code would make int.Parse throw.
                    condenacao.TipoCondenacao = int.Parse(dr["COD_TIPO_CONDENACAO"].ToString());
                    condenacao.DescTipoCondenacao = dr["TIPOCONDENACAO"].ToString();
                    condenacao.DescricaoCondenacao = dr["DSC_CONDENACAO"].ToString();

                    lstCondenacao.Add(condenacao);
                }
            }

            return lstCondenacao;
        }

        /// <summary>
        /// Deletes all condemnation rows of a document. The member rows and their EXTS rows are
        /// left in place.
        /// </summary>
        public void ExcluirCondenacoes(long numeroSequencialDocumento)
        {
            StringBuilder Sql = new StringBuilder();

            Sql.AppendLine(" DELETE FROM TFREADM_MEMB_CNS_FISCAL_CONDENACAO ");
            Sql.AppendLine(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");            

            Database.CreateSqlStringCommand(Sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
            Database.ExecuteNonQuery();
        }

        #region Metodos de Apoio

        /// <summary>
        /// Closes _conexao only when it is set and not already Closed, so calling this more than
        /// once does nothing extra.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }

        /// <summary>
        /// When disposing is true, this class's connection is closed, then the base class disposes
        /// its own resources. When disposing is false (the finalizer path), only the base call
        /// runs.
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
                // In the finally block, so the base class is disposed even if closing the
                // connection throws.
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}
