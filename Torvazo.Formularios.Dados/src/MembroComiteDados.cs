/*
 * Stores the committee members of a form document in TFREMEMB_CMTE and each member's convictions
 * in TFREMEMB_CMTE_CONDENACAO, with insert, update, delete, count and read operations. Every
 * operation uses the inherited Database object in the same order: build the SQL text, call
 * CreateSqlStringCommand, add the parameters, then execute. When a member is read, its document
 * and person are loaded through DocumentoDados and PessoaDados, and convictions are only written
 * or read when the document's NumeroVersaoGrupoQuadroCampo is above 2. The field
 * _codigoTipoDocumento is state shared across calls: the overloads that take a document type code
 * set it, and the base Salvar and Atualizar read it to decide whether the governance-only columns
 * are included.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

#endregion

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Representa os métodos que acessam o banco de dados referente aos MembroComite.
    /// </summary>
    public class MembroComiteDados : DadosBase
    {
        #region Constantes

        /// <summary>
        /// The constructor compares its assinatura argument with this constant and throws on any
        /// other value. The next two constants are passed to the DocumentoDados and PessoaDados
        /// constructors.
        /// </summary>
        private const string ASSINATURA = "2EAA8E6B-2396-4c33-BB52-55783CAE8CC9";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_PESSOA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        #endregion

        #region Variáveis
        
        /// <summary>
        /// Only FecharConexao reads this field. It closes the connection only when the field is set
        /// and the connection is not already closed.
        /// </summary>
        private IDbConnection _conexao;
        private bool _isDisposed = false;
        /// <summary>
        /// Starts at 0 and keeps its value for the life of the instance. Once Salvar(comite,
        /// codigoTipoDocumento) or the three-argument Atualizar sets it, every later call to
        /// Salvar(comite) or Atualizar(comite, comiteAnterior) on the same object uses that value
        /// until another overload changes it. The insert, update and parameter blocks compare it
        /// with TipoDocumento.GovernancaCorporativa.
        /// </summary>
        private int _codigoTipoDocumento = 0;

        /// <summary>
        /// These helpers are built on this instance's Database. The read methods call them once per
        /// member row to fill Documento and PessoaMembro.
        /// </summary>
        DocumentoDados docDados;
        PessoaDados pessoaDados;
        int NumeroVersaoGrupoQuadroCampo = 0;

        #endregion        

        #region Construtores
        
        /// <summary>
        /// base(database, assinatura) runs first. The signature check then runs before the helper
        /// data objects are created, so a rejected signature leaves no helpers built.
        /// </summary>
        public MembroComiteDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            if (ASSINATURA != assinatura)
                throw new Exception("Assinatura de assembly inválida!");
            // Both helpers receive the same Database as this class, so their lookups run through
            // the same command object that the member queries use.
            docDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO);
            pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Salva um membro do comitê no banco de dados.
        /// </summary>
        /// <param name="comite">Membro do comitê que será salvo.</param>
        public int Salvar(MembroComite comite)
        {
            // Inserts one member and returns the identity the database assigned to its row.
            // Convictions are inserted afterwards under that identity. comite.Documento and
            // comite.PessoaMembro must be set, because their number fields feed the parameters and
            // the version checks.
            int _identity = 0;

            // The null check runs before the try block, so a null argument throws without
            // FecharConexao being called.
            if (comite == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                #region SQL
                // Append adds no line break. The governance branch uses AppendLine, which only
                // adds whitespace to the SQL text.
                StringBuilder sql = new StringBuilder();

                sql.Append(" INSERT INTO TFREMEMB_CMTE ( ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" COD_IDT_MEMB_CAD_PESS, ");
                sql.Append(" QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF, ");
                sql.Append(" COD_TIPO_CMTE, ");
                sql.Append(" COD_TIPO_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CARG_FCAO_EXER, ");
                sql.Append(" DATA_ELEI, ");
                sql.Append(" DATA_POSS, ");
                sql.Append(" PRZ_MAND, ");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" DESC_OUTR_CMTE, ");
                sql.Append(" DESC_CV_MEMB_CMTE ");
                // The same two conditions guard the column list here, the value list below and the
                // parameter block further down. All three must change together, or the number of
                // columns and the number of values no longer match. Example: a governance document
                // at version 3 inserts 17 columns (13 base, 3 governance, 1 audit code). At
                // version 2 it inserts 16, and any other document type inserts 13.
                if (_codigoTipoDocumento == (int)TipoDocumento.GovernancaCorporativa)
                {
                    sql.AppendLine(", DATA_NASC_MEMB_CMTE ");
                    sql.AppendLine(", QTE_MAND_CSEC_MEMB_CMTE ");
                    sql.AppendLine(", PERC_PART_REUN_MEMB_CMTE ");
                    // The audit committee code is only part of the insert for documents whose
                    // NumeroVersaoGrupoQuadroCampo is 3 or higher.
                    if (comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                    {
                        sql.AppendLine(", COD_CMTE_AUDITORIA ");
                    }
                }
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NUM_SEQ_DOCM, ");
                sql.Append(" @COD_IDT_MEMB_CAD_PESS, ");
                sql.Append(" @QTE_ANO_IDAD_MEMB, ");
                sql.Append(" @DESC_PROF, ");
                sql.Append(" @COD_TIPO_CMTE, ");
                sql.Append(" @COD_TIPO_CARG_FCAO_EXER, ");
                sql.Append(" @DESC_CARG_FCAO_EXER, ");
                sql.Append(" @DATA_ELEI, ");
                sql.Append(" @DATA_POSS, ");
                sql.Append(" @PRZ_MAND, ");
                sql.Append(" @DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" @DESC_OUTR_CMTE, ");
                sql.Append(" @DESC_CV_MEMB_CMTE ");
                // Must mirror the column condition above exactly, so that each added column has a
                // placeholder.
                if (_codigoTipoDocumento == (int)TipoDocumento.GovernancaCorporativa)
                {
                    sql.AppendLine(", @DATA_NASC_MEMB_CMTE ");
                    sql.AppendLine(", @QTE_MAND_CSEC_MEMB_CMTE ");
                    sql.AppendLine(", @PERC_PART_REUN_MEMB_CMTE ");
                    if (comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                    {
                        sql.AppendLine(", @COD_CMTE_AUDITORIA ");
                    }
                }
                sql.Append(" ) ");

                Database.CreateSqlStringCommand(sql.ToString());
                // The member's NumeroPessoa and the document's NumeroSequencialDocumento are read
                // from nested objects. A null PessoaMembro or Documento fails here, inside the try
                // block.
                Database.AddInParameter("@COD_IDT_MEMB_CAD_PESS", comite.PessoaMembro.NumeroPessoa);
                Database.AddInParameter("@NUM_SEQ_DOCM", comite.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@QTE_ANO_IDAD_MEMB", comite.Idade);
                Database.AddInParameter("@DESC_PROF", comite.DescricaoProfissao);
                Database.AddInParameter("@COD_TIPO_CMTE", comite.CodTipoComite);
                Database.AddInParameter("@COD_TIPO_CARG_FCAO_EXER", comite.CodTipoCargo);
                Database.AddInParameter("@DESC_CARG_FCAO_EXER", comite.DescricaoCargo);
                Database.AddInParameter("@DATA_ELEI", comite.DataEleicao);
                Database.AddInParameter("@DATA_POSS", comite.DataPosse);
                Database.AddInParameter("@PRZ_MAND", comite.PrazoMandato);
                Database.AddInParameter("@DESC_OUTR_CARG_FCAO_EXER", comite.DescricaoOutroCargo);
                Database.AddInParameter("@DESC_OUTR_CMTE", comite.DescricaoOutroComite);
                Database.AddInParameter("@DESC_CV_MEMB_CMTE", comite.ExperienciaProfissional);

                // Governance parameters are only added when their columns and placeholders were
                // added above.
                if (_codigoTipoDocumento == (int)TipoDocumento.GovernancaCorporativa)
                {
                    Database.AddInParameter("@DATA_NASC_MEMB_CMTE", comite.DataNascimento);
                    Database.AddInParameter("@QTE_MAND_CSEC_MEMB_CMTE", comite.QteMandatosConsecutivos);
                    Database.AddInParameter("@PERC_PART_REUN_MEMB_CMTE", comite.PercParticipacaoReunioes);

                    if (comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                    {
                        // A CodTipoAuditoria of 0 is stored as NULL rather than 0. On read-back
                        // the empty column is skipped, and CodTipoAuditoria is left as the new
                        // MembroComite created it.
                        if (comite.CodTipoAuditoria != 0)
                            Database.AddInParameter("@COD_CMTE_AUDITORIA", comite.CodTipoAuditoria);
                        else
                            Database.AddInParameter("@COD_CMTE_AUDITORIA", DBNull.Value);
                    }
                }
                #endregion

                // The member row is inserted before its identity is read and before any conviction
                // row refers to it.
                Database.ExecuteNonQuery();

                #region SQL
                // @@IDENTITY returns the last identity value generated on the connection. It is
                // read right after the member insert and before any conviction insert, because
                // those later inserts could change it. The value is converted through its string
                // form with int.Parse.
                Database.CreateSqlStringCommand("Select @@Identity");
                _identity = int.Parse(Database.ExecuteScalar().ToString());
                #endregion

                // Convictions are only saved for document version 3 onward, and only when the list
                // has entries. A null or empty list inserts nothing.
                if (comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    if ((comite.lstCondenacao != null) && (comite.lstCondenacao.Count > 0))
                    {
                        SalvarDadosCondenacao(comite.lstCondenacao, comite.Documento.NumeroSequencialDocumento, _identity);
                    }
                }
            }
            catch (Exception)
            {
                // throw; rethrows the exception with its stack trace unchanged. The finally block
                // still runs FecharConexao whether the call succeeds or fails.
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return _identity;
        }

        /// <summary>
        /// Inserts one row per conviction. Each row is linked to the document number and the member
        /// identity passed in. The SQL text is built once, and a new command is created and run for
        /// each item. An empty list issues no statements. There is no try/finally here, so any
        /// failure goes to the caller, whose finally block closes the connection.
        /// </summary>
        private void SalvarDadosCondenacao(List<Condenacao> lstCondenacao, long numeroSequencialDocumento, int identity)
        {
            #region SQL
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" INSERT INTO TFREMEMB_CMTE_CONDENACAO ");
            sql.AppendLine(" ( NUM_SEQ_DOCM");
            sql.AppendLine(" , NUM_IDT_MEMB_CMTE");
            sql.AppendLine(" , COD_TIPO_CONDENACAO ");
            sql.AppendLine(" , DSC_CONDENACAO");
            sql.AppendLine(" ) VALUES ( ");
            sql.AppendLine("   @NumeroSequencialDocumento");
            sql.AppendLine(" , @CodigoIdentificador");
            sql.AppendLine(" , @CodigoCondenacao");
            sql.AppendLine(" , @DescricaoCondenacao");
            sql.AppendLine(" )");
            #endregion
            // CreateSqlStringCommand is called again on each pass, so every conviction gets its
            // own command and its own four parameters.
            foreach (Condenacao condenacao in lstCondenacao)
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
        /// Lista os membros do comitê de um formulário.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do formulário.</param>
        /// <returns>Uma lista de membros do comitê.</returns>
        public IList<MembroComite> Listar(long numeroSequencialDocumento)
        {
            // Returns every member of the given document, ordered by committee type. Returns an
            // empty list when the document has no members. Each member also gets its full
            // document, its person and, from version 3 on, its convictions.
            IList<MembroComite> lstMembroComite = null;
            MembroComite membroComite = null;
            try
            {
				#region SQL
                StringBuilder sql = new StringBuilder();
                
                sql.Append(" SELECT ");
                sql.Append(" MEMB.NUM_SEQ_DOCM NUM_SEQ_DOCM, ");
                sql.Append(" MEMB.NUM_IDT_MEMB_CMTE NUM_IDT_MEMB_CMTE, ");
                sql.Append(" MEMB.COD_IDT_MEMB_CAD_PESS COD_IDT_MEMB_CAD_PESS, ");
                sql.Append(" MEMB.QTE_ANO_IDAD_MEMB QTE_ANO_IDAD_MEMB, ");
                sql.Append(" MEMB.DESC_PROF DESC_PROF, ");
                sql.Append(" MEMB.COD_TIPO_CMTE COD_TIPO_CMTE, ");
                sql.Append(" MEMB.COD_TIPO_CARG_FCAO_EXER COD_TIPO_CARG_FCAO_EXER, ");
                sql.Append(" MEMB.DESC_CARG_FCAO_EXER DESC_CARG_FCAO_EXER, ");
                sql.Append(" MEMB.DATA_ELEI DATA_ELEI, ");
                sql.Append(" MEMB.DATA_POSS DATA_POSS, ");
                sql.Append(" MEMB.PRZ_MAND PRZ_MAND, ");
                sql.Append(" MEMB.DESC_OUTR_CARG_FCAO_EXER DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" MEMB.DESC_OUTR_CMTE DESC_OUTR_CMTE, ");
                sql.Append(" MEMB.DESC_CV_MEMB_CMTE DESC_CV_MEMB_CMTE, ");
                sql.Append(" MEMB.DATA_NASC_MEMB_CMTE, ");
                sql.Append(" MEMB.QTE_MAND_CSEC_MEMB_CMTE, ");
                sql.Append(" MEMB.PERC_PART_REUN_MEMB_CMTE, ");
                // The CASE blanks the audit committee code for documents at version 2 or lower.
                // Older documents read back NULL even if a value is stored in the column.
                sql.Append(" Case ");
                sql.Append(" WHEN  DOCM.NUM_VERS_GRUP_QDRO_CAMP > 2 then MEMB.COD_CMTE_AUDITORIA ");
                sql.Append(" ELSE Null");
                sql.Append(" END as COD_CMTE_AUDITORIA ");
                sql.Append(" FROM TFREMEMB_CMTE MEMB");
                // The inner join on TFREDOCM leaves out any member whose NUM_SEQ_DOCM has no
                // matching document row.
                sql.Append(" INNER JOIN TFREDOCM DOCM ON(MEMB.NUM_SEQ_DOCM = DOCM.NUM_SEQ_DOCM) ");
                sql.Append(" WHERE MEMB.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                sql.Append(" ORDER BY MEMB.COD_TIPO_CMTE");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
				#endregion

                // For each row, two more lookups run through docDados and pessoaDados, plus a
                // conviction query from version 3 on. All of them run while this reader is still
                // open.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    lstMembroComite = new List<MembroComite>();
                    while (reader.Read())
                    {
                        membroComite = new MembroComite();
                        // NUM_IDT_MEMB_CMTE is the member key that Atualizar, Excluir and the
                        // conviction table refer to.
                        membroComite.Numero = int.Parse(reader["NUM_IDT_MEMB_CMTE"].ToString());
                        if (reader["NUM_SEQ_DOCM"] != null)
                            membroComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        if (reader["COD_IDT_MEMB_CAD_PESS"] != null)
                            membroComite.PessoaMembro = pessoaDados.Selecionar(int.Parse(reader["COD_IDT_MEMB_CAD_PESS"].ToString()));
                        // int.Parse receives an empty string when one of these integer columns is
                        // NULL and then throws, so these columns are expected to hold values.
                        if (reader["QTE_ANO_IDAD_MEMB"] != null)
                            membroComite.Idade = int.Parse(reader["QTE_ANO_IDAD_MEMB"].ToString());

                        if (reader["DESC_PROF"] != null)
                            membroComite.DescricaoProfissao = reader["DESC_PROF"].ToString();

                        if (reader["COD_TIPO_CMTE"] != null)
                            membroComite.CodTipoComite = int.Parse(reader["COD_TIPO_CMTE"].ToString());

                        if (reader["COD_TIPO_CARG_FCAO_EXER"] != null)
                            membroComite.CodTipoCargo = int.Parse(reader["COD_TIPO_CARG_FCAO_EXER"].ToString());

                        if (reader["DESC_CARG_FCAO_EXER"] != null)
                            membroComite.DescricaoCargo = reader["DESC_CARG_FCAO_EXER"].ToString();

                        if (reader["DATA_ELEI"] != null)
                        {
                            // A SQL NULL comes back as DBNull, and DBNull.ToString gives an empty
                            // string. This test therefore maps NULL dates to DateTime.MinValue.
                            // Any other value is parsed with Idioma.Cultura.
                            if (string.IsNullOrEmpty(reader["DATA_ELEI"].ToString()))
                                membroComite.DataEleicao = DateTime.MinValue;
                            else
                                membroComite.DataEleicao = DateTime.Parse(reader["DATA_ELEI"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DATA_POSS"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_POSS"].ToString()))
                                membroComite.DataPosse = DateTime.MinValue;
                            else
                                membroComite.DataPosse = DateTime.Parse(reader["DATA_POSS"].ToString(), Idioma.Cultura);
                        }

                        if (reader["PRZ_MAND"] != null)
                            membroComite.PrazoMandato = reader["PRZ_MAND"].ToString();

                        if (reader["DESC_OUTR_CARG_FCAO_EXER"] != null)
                            membroComite.DescricaoOutroCargo = reader["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        if (reader["DESC_OUTR_CMTE"] != null)
                            membroComite.DescricaoOutroComite = reader["DESC_OUTR_CMTE"].ToString();

                        if (reader["DESC_CV_MEMB_CMTE"] != null)
                            membroComite.ExperienciaProfissional = reader["DESC_CV_MEMB_CMTE"].ToString();

                        if (reader["DATA_NASC_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_NASC_MEMB_CMTE"].ToString()))
                                membroComite.DataNascimento = DateTime.MinValue;
                            else
                                membroComite.DataNascimento = DateTime.Parse(reader["DATA_NASC_MEMB_CMTE"].ToString(), Idioma.Cultura);
                        }

                        // An empty or NULL count reads back as 0.
                        if (reader["QTE_MAND_CSEC_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["QTE_MAND_CSEC_MEMB_CMTE"].ToString()))
                                membroComite.QteMandatosConsecutivos = 0;
                            else
                                membroComite.QteMandatosConsecutivos = int.Parse(reader["QTE_MAND_CSEC_MEMB_CMTE"].ToString());
                        }

                        // An empty or NULL percentage reads back as Decimal.Zero. Other values are
                        // parsed with Decimal.Parse and the current culture, not Idioma.Cultura.
                        if (reader["PERC_PART_REUN_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["PERC_PART_REUN_MEMB_CMTE"].ToString()))
                                membroComite.PercParticipacaoReunioes = Decimal.Zero;
                            else
                                membroComite.PercParticipacaoReunioes = Decimal.Parse(reader["PERC_PART_REUN_MEMB_CMTE"].ToString());
                        }

                        // The value is only parsed when it is non-empty, because the CASE above
                        // returns NULL for older documents. Otherwise CodTipoAuditoria keeps the
                        // value it had when the object was created.
                        if (reader["COD_CMTE_AUDITORIA"] != null && !string.IsNullOrEmpty(reader["COD_CMTE_AUDITORIA"].ToString()))
                            membroComite.CodTipoAuditoria = int.Parse(reader["COD_CMTE_AUDITORIA"].ToString());

                        // The check reads the Documento loaded above. Here convictions are
                        // filtered by both document number and member number.
                        if (membroComite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                        {
                            membroComite.lstCondenacao = new List<Condenacao>();
                            membroComite.lstCondenacao = SelecionarDadosCondenacao(numeroSequencialDocumento, membroComite.Numero);
                        }

                        lstMembroComite.Add(membroComite);
                    }
                }
            }
            catch (Exception exception)
            {
                #region Tratamento de exceções
                throw exception;
                #endregion
            }
            finally
            {
                FecharConexao();
            }

            return lstMembroComite;
        }

		/// <summary>
        /// Lista os membros do comitê de um formulário.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do formulário.</param>
        /// <returns>Uma lista de membros do comitê.</returns>
        public IList<MembroComite> ListarAntigo(long numeroSequencialDocumento)
        {
            // Calls the overload with onlyEnet set to false, so each document is loaded through
            // the one-argument DocumentoDados.Selecionar.
            return ListarAntigo(numeroSequencialDocumento, false);
        }

        /// <summary>
        /// Reads the members of a document without the audit code or convictions. Rows are joined
        /// to TFREPESS and sorted by committee type, then by person name. The curriculum is
        /// selected as an empty literal, so ExperienciaProfissional is always an empty string here.
        /// The three-argument Salvar reads the real text again through SelecionarDadosCurriculo.
        /// </summary>
        public IList<MembroComite> ListarAntigo(long numeroSequencialDocumento, bool onlyEnet)
        {
            IList<MembroComite> lstMembroComite = null;
            MembroComite membroComite = null;
            try
            {
				#region SQL
                StringBuilder sql = new StringBuilder();
                
                sql.Append(" SELECT ");
                sql.Append(" MEMB.NUM_SEQ_DOCM NUM_SEQ_DOCM, ");
                sql.Append(" MEMB.NUM_IDT_MEMB_CMTE NUM_IDT_MEMB_CMTE, ");
                sql.Append(" MEMB.COD_IDT_MEMB_CAD_PESS COD_IDT_MEMB_CAD_PESS, ");
                sql.Append(" PESS.NOME_PESS NOME_PESS, ");
                sql.Append(" MEMB.QTE_ANO_IDAD_MEMB QTE_ANO_IDAD_MEMB, ");
                sql.Append(" MEMB.DESC_PROF DESC_PROF, ");
                sql.Append(" MEMB.COD_TIPO_CMTE COD_TIPO_CMTE, ");
                sql.Append(" MEMB.COD_TIPO_CARG_FCAO_EXER COD_TIPO_CARG_FCAO_EXER, ");
                sql.Append(" MEMB.DESC_CARG_FCAO_EXER DESC_CARG_FCAO_EXER, ");
                sql.Append(" MEMB.DATA_ELEI DATA_ELEI, ");
                sql.Append(" MEMB.DATA_POSS DATA_POSS, ");
                sql.Append(" MEMB.PRZ_MAND PRZ_MAND, ");
                sql.Append(" MEMB.DESC_OUTR_CARG_FCAO_EXER DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" MEMB.DESC_OUTR_CMTE DESC_OUTR_CMTE, ");
                // The literal keeps the column name that the row-mapping code below reads, while
                // never returning stored curriculum text.
                sql.Append(" '' DESC_CV_MEMB_CMTE, ");
                sql.Append(" MEMB.DATA_NASC_MEMB_CMTE, ");
                sql.Append(" MEMB.QTE_MAND_CSEC_MEMB_CMTE, ");
                sql.Append(" MEMB.PERC_PART_REUN_MEMB_CMTE");
                sql.Append(" FROM TFREMEMB_CMTE MEMB");
                // The inner join leaves out members with no matching person row. NOME_PESS is used
                // only for sorting and is not copied into the result.
                sql.Append(" INNER JOIN TFREPESS PESS ON ( ");
                sql.Append(" MEMB.COD_IDT_MEMB_CAD_PESS = PESS.COD_IDT_PESS) ");
                sql.Append(" WHERE MEMB.NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                sql.Append(" ORDER BY MEMB.COD_TIPO_CMTE, PESS.NOME_PESS ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialDocumento);
				#endregion

                using (IDataReader reader = Database.ExecuteReader())
                {
                    lstMembroComite = new List<MembroComite>();
                    while (reader.Read())
                    {
                        membroComite = new MembroComite();
                        membroComite.Numero = int.Parse(reader["NUM_IDT_MEMB_CMTE"].ToString());
                        // When onlyEnet is true, it is passed to the two-argument
                        // DocumentoDados.Selecionar. Otherwise the one-argument overload is used.
                        if (reader["NUM_SEQ_DOCM"] != null)
                            if (onlyEnet)
                                membroComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()), onlyEnet);
                            else
                                membroComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        if (reader["COD_IDT_MEMB_CAD_PESS"] != null)
                            membroComite.PessoaMembro = pessoaDados.Selecionar(int.Parse(reader["COD_IDT_MEMB_CAD_PESS"].ToString()));
                        if (reader["QTE_ANO_IDAD_MEMB"] != null)
                            membroComite.Idade = int.Parse(reader["QTE_ANO_IDAD_MEMB"].ToString());

                        if (reader["DESC_PROF"] != null)
                            membroComite.DescricaoProfissao = reader["DESC_PROF"].ToString();

                        if (reader["COD_TIPO_CMTE"] != null)
                            membroComite.CodTipoComite = int.Parse(reader["COD_TIPO_CMTE"].ToString());

                        if (reader["COD_TIPO_CARG_FCAO_EXER"] != null)
                            membroComite.CodTipoCargo = int.Parse(reader["COD_TIPO_CARG_FCAO_EXER"].ToString());

                        if (reader["DESC_CARG_FCAO_EXER"] != null)
                            membroComite.DescricaoCargo = reader["DESC_CARG_FCAO_EXER"].ToString();

                        if (reader["DATA_ELEI"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_ELEI"].ToString()))
                                membroComite.DataEleicao = DateTime.MinValue;
                            else
                                membroComite.DataEleicao = DateTime.Parse(reader["DATA_ELEI"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DATA_POSS"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_POSS"].ToString()))
                                membroComite.DataPosse = DateTime.MinValue;
                            else
                                membroComite.DataPosse = DateTime.Parse(reader["DATA_POSS"].ToString(), Idioma.Cultura);
                        }

                        if (reader["PRZ_MAND"] != null)
                            membroComite.PrazoMandato = reader["PRZ_MAND"].ToString();

                        if (reader["DESC_OUTR_CARG_FCAO_EXER"] != null)
                            membroComite.DescricaoOutroCargo = reader["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        if (reader["DESC_OUTR_CMTE"] != null)
                            membroComite.DescricaoOutroComite = reader["DESC_OUTR_CMTE"].ToString();

                        if (reader["DESC_CV_MEMB_CMTE"] != null)
                            membroComite.ExperienciaProfissional = reader["DESC_CV_MEMB_CMTE"].ToString();

                        if (reader["DATA_NASC_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_NASC_MEMB_CMTE"].ToString()))
                                membroComite.DataNascimento = DateTime.MinValue;
                            else
                                membroComite.DataNascimento = DateTime.Parse(reader["DATA_NASC_MEMB_CMTE"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QTE_MAND_CSEC_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["QTE_MAND_CSEC_MEMB_CMTE"].ToString()))
                                membroComite.QteMandatosConsecutivos = 0;
                            else
                                membroComite.QteMandatosConsecutivos = int.Parse(reader["QTE_MAND_CSEC_MEMB_CMTE"].ToString());
                        }

                        if (reader["PERC_PART_REUN_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["PERC_PART_REUN_MEMB_CMTE"].ToString()))
                                membroComite.PercParticipacaoReunioes = Decimal.Zero;
                            else
                                membroComite.PercParticipacaoReunioes = Decimal.Parse(reader["PERC_PART_REUN_MEMB_CMTE"].ToString());
                        }

                        lstMembroComite.Add(membroComite);
                    }
                }
            }
            catch (Exception)
            {
                #region Tratamento de exceções
                throw;
                #endregion
            }
            finally
            {
                FecharConexao();
            }

            return lstMembroComite;
        }

        /// <summary>
        /// Seleciona um membro do comitê no banco de dados.
        /// </summary>
        /// <param name="numero">Número do membro do comitê.</param>
        /// <returns>O membro do comitê.</returns>
        public MembroComite Selecionar(int numero)
        {
            // Returns null when no row has the given number. The lookup uses only the member
            // number, not a document.
            MembroComite membroComite = null;
            try
            {
                #region SQL
                StringBuilder sql = new StringBuilder();
                
                sql.Append(" SELECT ");
                sql.Append(" NUM_SEQ_DOCM, ");
                sql.Append(" NUM_IDT_MEMB_CMTE, ");
                sql.Append(" COD_IDT_MEMB_CAD_PESS, ");
                sql.Append(" QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF, ");
                sql.Append(" COD_TIPO_CMTE, ");
                sql.Append(" COD_TIPO_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CARG_FCAO_EXER, ");
                sql.Append(" DATA_ELEI, ");
                sql.Append(" DATA_POSS, ");
                sql.Append(" PRZ_MAND, ");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER, ");
                sql.Append(" DESC_OUTR_CMTE, ");
                sql.Append(" DESC_CV_MEMB_CMTE, ");
                sql.Append(" DATA_NASC_MEMB_CMTE, ");
                sql.Append(" QTE_MAND_CSEC_MEMB_CMTE, ");
                sql.Append(" PERC_PART_REUN_MEMB_CMTE, ");
                sql.Append(" COD_CMTE_AUDITORIA ");
                sql.Append(" FROM TFREMEMB_CMTE ");
                sql.Append(" WHERE NUM_IDT_MEMB_CMTE = @NUM_IDT_MEMB_CMTE ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NUM_IDT_MEMB_CMTE", numero);
                #endregion

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Uses if rather than while, so at most one row is mapped. The member number
                    // is treated as unique.
                    if (reader.Read())
                    {
                        membroComite = new MembroComite();
                        membroComite.Numero = int.Parse(reader["NUM_IDT_MEMB_CMTE"].ToString());
                        if (reader["NUM_SEQ_DOCM"] != null)
                            membroComite.Documento = docDados.Selecionar(long.Parse(reader["NUM_SEQ_DOCM"].ToString()));
                        if (reader["COD_IDT_MEMB_CAD_PESS"] != null)
                            membroComite.PessoaMembro = pessoaDados.Selecionar(int.Parse(reader["COD_IDT_MEMB_CAD_PESS"].ToString()));
                        if (reader["QTE_ANO_IDAD_MEMB"] != null)
                            membroComite.Idade = int.Parse(reader["QTE_ANO_IDAD_MEMB"].ToString());

                        if (reader["DESC_PROF"] != null)
                            membroComite.DescricaoProfissao = reader["DESC_PROF"].ToString();

                        if (reader["COD_TIPO_CMTE"] != null)
                            membroComite.CodTipoComite = int.Parse(reader["COD_TIPO_CMTE"].ToString());

                        if (reader["COD_TIPO_CARG_FCAO_EXER"] != null)
                            membroComite.CodTipoCargo = int.Parse(reader["COD_TIPO_CARG_FCAO_EXER"].ToString());

                        if (reader["DESC_CARG_FCAO_EXER"] != null)
                            membroComite.DescricaoCargo = reader["DESC_CARG_FCAO_EXER"].ToString();

                        if (reader["DATA_ELEI"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_ELEI"].ToString()))
                                membroComite.DataEleicao = DateTime.MinValue;
                            else
                                membroComite.DataEleicao = DateTime.Parse(reader["DATA_ELEI"].ToString(), Idioma.Cultura);
                        }
                        if (reader["DATA_POSS"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_POSS"].ToString()))
                                membroComite.DataPosse = DateTime.MinValue;
                            else
                                membroComite.DataPosse = DateTime.Parse(reader["DATA_POSS"].ToString(), Idioma.Cultura);
                        }

                        if (reader["PRZ_MAND"] != null)
                            membroComite.PrazoMandato = reader["PRZ_MAND"].ToString();

                        if (reader["DESC_OUTR_CARG_FCAO_EXER"] != null)
                            membroComite.DescricaoOutroCargo = reader["DESC_OUTR_CARG_FCAO_EXER"].ToString();
                        if (reader["DESC_OUTR_CMTE"] != null)
                            membroComite.DescricaoOutroComite = reader["DESC_OUTR_CMTE"].ToString();

                        if (reader["DESC_CV_MEMB_CMTE"] != null)
                            membroComite.ExperienciaProfissional = reader["DESC_CV_MEMB_CMTE"].ToString();

                        if (reader["DATA_NASC_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["DATA_NASC_MEMB_CMTE"].ToString()))
                                membroComite.DataNascimento = DateTime.MinValue;
                            else
                                membroComite.DataNascimento = DateTime.Parse(reader["DATA_NASC_MEMB_CMTE"].ToString(), Idioma.Cultura);
                        }

                        if (reader["QTE_MAND_CSEC_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["QTE_MAND_CSEC_MEMB_CMTE"].ToString()))
                                membroComite.QteMandatosConsecutivos = 0;
                            else
                                membroComite.QteMandatosConsecutivos = int.Parse(reader["QTE_MAND_CSEC_MEMB_CMTE"].ToString());
                        }

                        if (reader["PERC_PART_REUN_MEMB_CMTE"] != null)
                        {
                            if (string.IsNullOrEmpty(reader["PERC_PART_REUN_MEMB_CMTE"].ToString()))
                                membroComite.PercParticipacaoReunioes = Decimal.Zero;
                            else
                                membroComite.PercParticipacaoReunioes = Decimal.Parse(reader["PERC_PART_REUN_MEMB_CMTE"].ToString());
                        }

                        // Unlike Listar, this query reads COD_CMTE_AUDITORIA without the version
                        // CASE, so a stored code comes back for any document version.
                        if (reader["COD_CMTE_AUDITORIA"] != null && !string.IsNullOrEmpty(reader["COD_CMTE_AUDITORIA"].ToString()))
                            membroComite.CodTipoAuditoria = int.Parse(reader["COD_CMTE_AUDITORIA"].ToString());

                        // Passing 0 as the document number makes SelecionarDadosCondenacao leave
                        // out its document filter, so convictions are matched by member number
                        // alone.
                        if (membroComite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                        {
                            membroComite.lstCondenacao = new List<Condenacao>();
                            membroComite.lstCondenacao = SelecionarDadosCondenacao(0, membroComite.Numero);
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

            return membroComite;
        }

        /// <summary>
        /// Atualiza um membro do comitê no banco de dados.
        /// </summary>
        /// <param name="comite">Membro do comitê que será atualizado.</param>
        /// <param name="comiteAnterior">Membro do comitê que existe no banco de dados.</param>
        public void Atualizar(MembroComite comite, MembroComite comiteAnterior)
        {
            // Copies comite's values onto the row identified by comiteAnterior.Numero. This
            // includes NUM_SEQ_DOCM, so the row takes comite's document number. Both arguments
            // must be non-null, and comite needs PessoaMembro and Documento set.
            if (comite == null || comiteAnterior == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
				#region SQL
                StringBuilder sql = new StringBuilder();

                sql.Append(" UPDATE TFREMEMB_CMTE SET ");
                sql.Append(" NUM_SEQ_DOCM = @NUM_SEQ_DOCM, ");
                sql.Append(" COD_IDT_MEMB_CAD_PESS = @COD_IDT_MEMB_CAD_PESS, ");
                sql.Append(" QTE_ANO_IDAD_MEMB = @QTE_ANO_IDAD_MEMB, ");
                sql.Append(" DESC_PROF = @DESC_PROF, ");
                sql.Append(" COD_TIPO_CMTE = @COD_TIPO_CMTE, ");
                sql.Append(" COD_TIPO_CARG_FCAO_EXER = @COD_TIPO_CARG_FCAO_EXER, ");
                sql.Append(" DESC_CARG_FCAO_EXER = @DESC_CARG_FCAO_EXER, ");
                sql.Append(" DATA_ELEI = @DATA_ELEI,");
                sql.Append(" DATA_POSS = @DATA_POSS,");
                sql.Append(" PRZ_MAND = @PRZ_MAND,");
                sql.Append(" DESC_OUTR_CARG_FCAO_EXER = @DESC_OUTR_CARG_FCAO_EXER,");
                sql.Append(" DESC_OUTR_CMTE = @DESC_OUTR_CMTE,");
                sql.Append(" DESC_CV_MEMB_CMTE = @DESC_CV_MEMB_CMTE");

                // Unlike Salvar, this writes the audit code for every governance document whatever
                // its version. CodTipoAuditoria is passed as it is, so 0 is stored as 0 rather
                // than NULL. The SET clause and the parameter block below use the same condition
                // and must stay matched.
                if (_codigoTipoDocumento == (int)TipoDocumento.GovernancaCorporativa)
                {
                    sql.AppendLine(", DATA_NASC_MEMB_CMTE = @DATA_NASC_MEMB_CMTE");
                    sql.AppendLine(", QTE_MAND_CSEC_MEMB_CMTE = @QTE_MAND_CSEC_MEMB_CMTE");
                    sql.AppendLine(", PERC_PART_REUN_MEMB_CMTE = @PERC_PART_REUN_MEMB_CMTE");
                    sql.AppendLine(", COD_CMTE_AUDITORIA = @COD_CMTE_AUDITORIA");
                }

                sql.Append(" WHERE NUM_IDT_MEMB_CMTE = @NUM_IDT_MEMB_CMTE ");
                Database.CreateSqlStringCommand(sql.ToString());
                #endregion

                Database.AddInParameter("@COD_IDT_MEMB_CAD_PESS", comite.PessoaMembro.NumeroPessoa);
                Database.AddInParameter("@NUM_SEQ_DOCM", comite.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@QTE_ANO_IDAD_MEMB", comite.Idade);
                Database.AddInParameter("@DESC_PROF", comite.DescricaoProfissao);
                Database.AddInParameter("@COD_TIPO_CMTE", comite.CodTipoComite);
                Database.AddInParameter("@COD_TIPO_CARG_FCAO_EXER", comite.CodTipoCargo);
                Database.AddInParameter("@DESC_CARG_FCAO_EXER", comite.DescricaoCargo);
                Database.AddInParameter("@DATA_ELEI", comite.DataEleicao);
                Database.AddInParameter("@DATA_POSS", comite.DataPosse);
                Database.AddInParameter("@PRZ_MAND", comite.PrazoMandato);
                Database.AddInParameter("@DESC_OUTR_CARG_FCAO_EXER", comite.DescricaoOutroCargo);
                Database.AddInParameter("@DESC_OUTR_CMTE", comite.DescricaoOutroComite);
                Database.AddInParameter("@DESC_CV_MEMB_CMTE", comite.ExperienciaProfissional);

                if (_codigoTipoDocumento == (int)TipoDocumento.GovernancaCorporativa)
                {
                    Database.AddInParameter("@DATA_NASC_MEMB_CMTE", comite.DataNascimento);
                    Database.AddInParameter("@QTE_MAND_CSEC_MEMB_CMTE", comite.QteMandatosConsecutivos);
                    Database.AddInParameter("@PERC_PART_REUN_MEMB_CMTE", comite.PercParticipacaoReunioes);
                    Database.AddInParameter("@COD_CMTE_AUDITORIA", comite.CodTipoAuditoria);
                }

                // The row to update is chosen by the previous object's number, not by
                // comite.Numero.
                Database.AddInParameter("@NUM_IDT_MEMB_CMTE", comiteAnterior.Numero);
                Database.ExecuteNonQuery();

                // This step only inserts convictions, keyed by comiteAnterior.Numero. It does not
                // remove earlier rows. The three-argument overload deletes them before calling
                // this method.
                if (comite.Documento.NumeroVersaoGrupoQuadroCampo > 2)
                {
                    if ((comite.lstCondenacao != null) && (comite.lstCondenacao.Count > 0))
                    {
                        SalvarDadosCondenacao(comite.lstCondenacao, comite.Documento.NumeroSequencialDocumento, comiteAnterior.Numero);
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
        /// Exclui um membro do comitê do banco de dados.
        /// </summary>
        /// <param name="numero">Número do membro do comitê.</param>
        /// <param name="numeroSequencialDocumento">Número do formulário.</param>
        public void Excluir(int numero, long numeroSequencialDocumento)
        {
            // Deletes the member's convictions before the member row, so no conviction is left
            // pointing at a removed member. ExcluirCondenacao has its own finally block and closes
            // the connection before the member delete starts.
            try
            {
                ExcluirCondenacao(numeroSequencialDocumento, numero);

                #region SQL
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREMEMB_CMTE ");
                // Both the document number and the member number must match. A member number that
                // belongs to a different document deletes nothing.
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                sql.Append(" AND NUM_IDT_MEMB_CMTE = @NUM_IDT_MEMB_CMTE");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_MEMB_CMTE", numero);
                #endregion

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
        /// Exclui os membros do comitê do banco de dados.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do formulário.</param>
        public void Excluir(long numeroSequencialDocumento)
        {
            // Removes every member of a document together with their convictions. retorno holds
            // the number of conviction rows found.
            long retorno = -1;

            try
            {

                #region SQL
                StringBuilder sql = new StringBuilder();

                // Convictions are found through the member numbers of the document, not through
                // their own NUM_SEQ_DOCM. This count and the delete below must run before the
                // members are removed, or the subquery would find no members.
                sql.Append("select Count(*) from TFREMEMB_CMTE_CONDENACAO ");
                sql.Append("where NUM_IDT_MEMB_CMTE IN (select NUM_IDT_MEMB_CMTE from TFREMEMB_CMTE ");
                sql.Append("                               where NUM_SEQ_DOCM = @NumeroSequencialDocumento ) ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                #endregion

                retorno = long.Parse(Database.ExecuteScalar().ToString());

                // Example: a count of 0 skips the conviction delete and goes straight to deleting
                // the members. A count of 4 removes those 4 rows first.
                if (retorno > 0)
                {
                    #region SQL
                    sql = new StringBuilder();

                    sql.Append("DELETE from TFREMEMB_CMTE_CONDENACAO ");
                    sql.Append("where NUM_IDT_MEMB_CMTE IN (select NUM_IDT_MEMB_CMTE from TFREMEMB_CMTE ");
                    sql.Append("                               where NUM_SEQ_DOCM = @NumeroSequencialDocumento ) ");
                    Database.CreateSqlStringCommand(sql.ToString());
                    Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                    #endregion

                    Database.ExecuteNonQuery();
                }

                #region SQL
                // A new StringBuilder replaces the text used for the conviction statements.
                sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREMEMB_CMTE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                #endregion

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
        /// Deletes convictions of one document. A numero of 0 removes every conviction of that
        /// document. Any other value removes only that member's convictions. The connection is
        /// closed in the finally block, so callers that run further statements afterwards depend on
        /// Database to handle the next command.
        /// </summary>
        public void ExcluirCondenacao(long numeroSequencialDocumento, int numero)
        {
            try
            {
                #region SQL
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFREMEMB_CMTE_CONDENACAO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                // Example: ExcluirCondenacao(10, 0) deletes all conviction rows of document 10.
                // ExcluirCondenacao(10, 7) deletes only member 7's rows.
                if (numero != 0)
                {
                    sql.Append(" AND NUM_IDT_MEMB_CMTE = @NUM_IDT_MEMB_CMTE");
                }
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_MEMB_CMTE", numero);
                #endregion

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
        /// Busca a quantidades de membro do comitê gravados no banco de dados.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do formulário.</param>
        /// <returns>A quantidade de membros do comitê.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // -1 is never returned: either the count is parsed and returned, or the exception is
            // rethrown. A document with no members returns 0.
            long retorno = -1;
            try
            {
				#region SQL
                StringBuilder sql = new StringBuilder();
                
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFREMEMB_CMTE ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
				#endregion
				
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
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Salva um membro do comitê no banco de dados.
        /// </summary>
        /// <param name="comite">Membro do comitê que será salvo.</param>
        /// <param name="codigoTipoDocumento">Código do tipo de documento do formulário.</param>
        public void Salvar(MembroComite comite, int codigoTipoDocumento)
        {
            // Sets the document type for this call and for later calls on the same instance, then
            // delegates. The identity returned by Salvar(comite) is discarded.
            _codigoTipoDocumento = codigoTipoDocumento;
            Salvar(comite);
        }

        /// <summary>
        /// Salva um membro do comitê no banco de dados.
        /// </summary>
        /// <param name="comite">Membro do comitê que será salvo.</param>
        /// <param name="codigoTipoDocumento">Código do tipo de documento do formulário.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número sequencial do formulário antigo</param>
        public void Salvar(MembroComite comite, int codigoTipoDocumento, long numeroSequencialDocumentoAntigo)
        {
            // comite must be non-null, because its Numero is read before Salvar's null check. The
            // curriculum is copied from the member with the same number in the older document.
            // When no row matches, an empty string is stored. The document type is then set and
            // the member inserted.
            comite.ExperienciaProfissional = SelecionarDadosCurriculo(numeroSequencialDocumentoAntigo, comite.Numero);

            _codigoTipoDocumento = codigoTipoDocumento;
            Salvar(comite);
        }

        /// <summary>
        /// Atualiza um membro do comitê no banco de dados.
        /// </summary>
        /// <param name="comite">Membro do comitê que será atualizado.</param>
        /// <param name="comiteTemp">Membro do comitê que existe no banco de dados.</param>
        /// <param name="codigoTipoDocumento">Código do tipo de documento do formulário.</param>
        public void Atualizar(MembroComite comite, MembroComite comiteTemp, int codigoTipoDocumento)
        {
            // Sets the document type that the two-argument Atualizar reads, and it stays set for
            // later calls on this instance.
            _codigoTipoDocumento = codigoTipoDocumento;
            // This removes the stored member's convictions, which are then rewritten under that same number.
            ExcluirCondenacao(comite.Documento.NumeroSequencialDocumento, comiteTemp.Numero);
            // Runs after the conviction delete, so the update's re-insert of comite.lstCondenacao
            // (version 3 on) leaves one set of rows for the member.
            Atualizar(comite, comiteTemp);
        }

        /// <summary>
        /// Loads one member's convictions with the type description in the configured language. The
        /// inner join with TFREDET_DOMI keeps only rows whose type code exists in the conviction
        /// domain for that language. The language subquery must return a single COD_IDIO. A
        /// document number of 0 removes the document filter. Returns an empty list when nothing
        /// matches. There is no try/finally here, so it runs inside the caller's.
        /// </summary>
        private List<Condenacao> SelecionarDadosCondenacao(long numeroSequencialDocumento, int numero)
        {
            List<Condenacao> lstCondenacao = new List<Condenacao>();
            
            #region SQL
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine("   COD_TIPO_CONDENACAO ");
            sql.AppendLine(" , DSC_CONDENACAO ");
            sql.AppendLine(" , DESC_OPC_DOMI AS TIPOCONDENACAO");
            sql.AppendLine(" FROM TFREMEMB_CMTE_CONDENACAO COND ");
            // Idioma.IdiomaConfigurado is matched against COD_IDIO_SO to find the language code
            // used to filter the domain descriptions.
            sql.AppendLine(" INNER JOIN TFREDET_DOMI DOMI ON COND.COD_TIPO_CONDENACAO = DOMI.COD_OPC_DOMI AND DOMI.COD_IDIO = (SELECT COD_IDIO FROM TFREIDIO WHERE COD_IDIO_SO = @CodigoIdioma) ");
            sql.AppendLine(" WHERE NUM_IDT_MEMB_CMTE = @NumeroIdentificador ");
            sql.AppendLine("   AND DOMI.COD_TAB_DOMI = @DominioCondenacao ");
            if (numeroSequencialDocumento != 0)
            {
                sql.AppendLine("   AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
            }

            Database.CreateSqlStringCommand(sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
            Database.AddInParameter("@NumeroIdentificador", numero);
            Database.AddInParameter("@DominioCondenacao", TipoDominio.DominioCondenacao);
            Database.AddInParameter("@CodigoIdioma", Idioma.IdiomaConfigurado);
            #endregion

            using (IDataReader reader = Database.ExecuteReader())
            {
                while (reader.Read())
                {
                    Condenacao condenacao = new Condenacao();
                    // COD_TIPO_CONDENACAO is parsed with int.Parse. TIPOCONDENACAO is the text
                    // from the domain table, and DSC_CONDENACAO is the free-text description
                    // stored with the conviction.
                    condenacao.TipoCondenacao = int.Parse(reader["COD_TIPO_CONDENACAO"].ToString());
                    condenacao.DescTipoCondenacao = reader["TIPOCONDENACAO"].ToString();
                    condenacao.DescricaoCondenacao = reader["DSC_CONDENACAO"].ToString();
                    lstCondenacao.Add(condenacao);
                }
            }

            return lstCondenacao;
        }

        /// <summary>
        /// Returns the curriculum of one member in one document. If several rows match, the last
        /// one read wins. With no rows the result is string.Empty, and a NULL value also comes back
        /// as an empty string through DBNull.ToString. The connection is not closed here.
        /// </summary>
        public string SelecionarDadosCurriculo(long numeroSequencialDocumento, int numero)
        {
            string curriculo = string.Empty;

            #region SQL
            StringBuilder sql = new StringBuilder();
            sql.AppendLine(" SELECT ");
            sql.AppendLine("   DESC_CV_MEMB_CMTE ");
            sql.AppendLine(" FROM TFREMEMB_CMTE ");
            sql.AppendLine(" WHERE NUM_IDT_MEMB_CMTE = @NumeroIdentificador ");
            sql.AppendLine("   AND NUM_SEQ_DOCM = @NumeroSequencialDocumento ");

            Database.CreateSqlStringCommand(sql.ToString());
            Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
            Database.AddInParameter("@NumeroIdentificador", numero);
            #endregion

            using (IDataReader reader = Database.ExecuteReader())
            {
                while (reader.Read())
                {
                    curriculo = reader["DESC_CV_MEMB_CMTE"].ToString();
                }
            }

            return curriculo;
        }

        /// <summary>
        /// Fecha a conexão com o banco de dados.
        /// </summary>
        private void FecharConexao()
        {
            // Closes only when a connection is set and not already closed, so calling this more
            // than once does nothing further.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Libera os recursos dessa classe do pool do .NET.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in the finally block, so it is called even if closing the
            // connection throws. When disposing is false, only base.Dispose runs.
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

        #endregion
    }//Fim da classe MembroComiteDados
}//Fim do namespace Torvazo.Formularios.Dados
