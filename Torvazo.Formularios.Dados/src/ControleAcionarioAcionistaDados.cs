/*
 * Reads and writes shareholder control rows in table TFRECTRL_ACIO. Each row belongs to one
 * document through NUM_SEQ_DOCM, and a child row points to its parent row's NUM_IDT_CTRL_ACIO
 * through NUM_IDT_ACIO_RELC. Each query or command method follows the same sequence on the base
 * class's Database: create a SQL string command, add named parameters, execute, then call
 * FecharConexao in a finally block. Writes truncate the three percentages with TruncateDecimal.
 * They add two extra columns only when the stored document type code equals TipoDocumento.C_AIA,
 * so that code must be set through AtribuirCodigoTipoDocumento or a three-argument overload before
 * the two-argument Salvar or Atualizar runs. Listar and Selecionar enrich each row through other
 * data-access objects built on the same Database, while the two ListarItens methods return rows
 * only as the helper maps them.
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
    /// Objeto de transferência de dado do controle acionário
    /// <example>
    /// using (ControleAcionarioAcionistaDados dal = new ControleAcionarioAcionistaDados(Conn, assinatura))
    /// {                                    
    ///   dal.Salvar(controle);
    /// }
    /// </example>
    /// </summary>
    public class ControleAcionarioAcionistaDados : DadosBase
    {
        #region Constantes
        /// <summary>
        /// Signature the constructor requires from its caller. Any other string, null included,
        /// makes construction throw, so code creating this class must pass exactly this text.
        /// </summary>
        private const string ASSINATURA = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        /// <summary>
        /// Passed to ControleAcionarioPreferencialDados when Listar and Selecionar load a row's
        /// preferential entries. Its text is the same as ASSINATURA.
        /// </summary>
        private const string ASSINATURA_ACIONARIOS_PREFERENCIAIS = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        /// <summary>
        /// Passed to EstadoDados, which is used when a row's state comes from the auxiliary table
        /// instead of the UFBrasil domain.
        /// </summary>
        private const string ASSINATURA_ESTADO = "8E1AE875-AF1A-41a9-ABEC-C292AF5ACAF0";
        /// <summary>
        /// Passed to LiteralDados, whose current literal version number is part of every domain
        /// lookup made while reading.
        /// </summary>
        private const string ASSINATURA_LITERAL = "2C975A60-0FD6-4fe9-A8BC-E1F43F0F69DB";
        /// <summary>
        /// Passed to DetalheDominioDados for both domain lookups: state name and sigla, and the
        /// resident-abroad description.
        /// </summary>
        private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        /// <summary>
        /// Passed to each PessoaDados built to load the shareholder person and the representative
        /// person.
        /// </summary>
        private const string ASSINATURA_PESSOA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";
        #endregion

        #region Atributos
        /// <summary>
        /// FecharConexao acts on this field only when it is non-null and not already closed.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Document type code compared with TipoDocumento.C_AIA by both writes. It starts at 0 and
        /// keeps its last value across calls on the same instance, so a code set for one save also
        /// applies to later two-argument Salvar and Atualizar calls.
        /// </summary>
        private int _codigoTipoDocumento;
        /// <summary>
        /// Read by Dispose; while it is false, an explicit disposal closes the connection.
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="database"></param>
        /// <param name="assinatura"></param>
        public ControleAcionarioAcionistaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            #region Validação da Assiantura da Camada

            // C# runs base(database, assinatura) before this body, so the base is already built
            // when the check fails. Any string other than ASSINATURA, null included, compares
            // unequal and throws.
            if (ASSINATURA != assinatura)
            {
                // A plain Exception, so callers can only catch it by the general type or by its
                // message.
                throw(new Exception("Assinatura de assembly inválida!"));
            }

            #endregion
        }
        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// Persiste no truncate do banco.
        /// </summary>
        /// <param name="value">Valor a ser truncado.</param>
        /// <param name="decimalPlaces">Número de casas decimais.</param>
        /// <returns>valor truncado.</returns>
        public decimal TruncateDecimal(decimal value, int decimalPlaces)
        {
            // Math.Truncate cuts toward zero, so the integer part and the fraction share the
            // input's sign. For example, -1.239 gives whole -1 and fraction -0.239, and the method
            // returns -1.23 for two places.
            decimal whole = Math.Truncate(value);
            decimal fraction = value - whole;

            // Math.Pow works in double, and the cast turns 10^decimalPlaces back into decimal.
            // With 2 places the shifter is 100. With 0 it is 1 and only the integer part remains.
            // A negative count gives a shifter below 1, such as 0.1, which also leaves only the
            // integer part. A count above 28 exceeds decimal's range and the cast throws
            // OverflowException.
            decimal shifter = (decimal)Math.Pow(10, decimalPlaces);
            // Only the fraction is scaled, so a large integer part never enters the
            // multiplication. With value 12.34567 and 2 places, 0.34567 × 100 = 34.567 truncates
            // to 34.
            decimal fract_shifted = Math.Truncate(fraction * shifter);
            // 34 / 100 = 0.34, and the return adds it back to 12 to give 12.34. Digits past the
            // requested places are dropped, never rounded, so 12.349 also gives 12.34.
            decimal fract_trunced = fract_shifted / shifter;
            return whole + fract_trunced;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método que remove os registros dos acionistas relacionados sem os mesmos terem suas participações declaradas,
        /// transferindo para o acionista proprietário original a quantidade das suas ações na companhia.     
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do Sequencial do Documento.</param>
        public void RemoverRegistrosOcultos(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE FROM TFRECTRL_ACIO ");
                // The subquery finds rows of this document whose COD_TIPO_REG is not 20 and whose
                // COD_IDT_ACIO_CAD_PESS is 0. The outer filter removes rows of the same document
                // whose NUM_IDT_ACIO_RELC names one of them. Example: in document 500, row 7 has
                // COD_TIPO_REG 10 and person 0, and rows 8 and 9 have NUM_IDT_ACIO_RELC 7. Rows 8
                // and 9 are deleted and row 7 stays. The statement only deletes.
                sql.Append("  WHERE NUM_IDT_ACIO_RELC IN (SELECT NUM_IDT_CTRL_ACIO FROM TFRECTRL_ACIO WHERE COD_TIPO_REG <> 20 AND NUM_SEQ_DOCM = @NumeroSequencialDocumento AND COD_IDT_ACIO_CAD_PESS = 0) AND NUM_SEQ_DOCM = @NumeroSequencialDocumento2 ");
                // The command has to exist before AddInParameter, since parameters are added to
                // the command last created on Database. Every method here keeps that order.
                Database.CreateSqlStringCommand(sql.ToString());
                // The same document number is bound under two names, one for the subquery and one
                // for the outer filter. Both receive the same value, so only links inside one
                // document are considered.
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroSequencialDocumento2", numeroSequencialDocumento);
                // The affected-row count is not used. A document with no matching rows deletes
                // nothing and raises no error.
                Database.ExecuteNonQuery();
                
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack intact. The finally block below
                // still runs.
                throw;
            }
            finally
            {
                // Runs after success and after failure alike, as in every data method of this
                // class.
                FecharConexao();
            }
        }

        /// <summary>
        /// Método para salvar no repositório.
        /// </summary>
        /// <param name="controle">Entidade do Controle Acionário do Acionista.</param>   
        /// <param name="nCasasDecimais">Número de casas decimais para o truncate.</param>    
        /// <returns>Número Identificador do Acionista.</returns>
        public long Salvar(ControleAcionarioAcionista controle, int nCasasDecimais)
        {
            // Holds the identity read after the insert. It is an int, widened to long by the
            // return.
            int numeroIdentificacaoAcionista = 0;
            // Documento and Estado must also be set, and for C_AIA documents
            // IndicadorAcionistaResidenteNoExterior with its Dominio and
            // PessoaRepresentanteOuMandatario. They are all read below without null tests; only
            // Pessoa may be null.
            if (controle == null)
            {
                // Thrown before the try, so FecharConexao does not run for a null argument.
                throw(new Exception("Parâmetro não pode ser nulo!"));
            }
            try
            {
                StringBuilder sql = new StringBuilder();
                // NUM_IDT_CTRL_ACIO is not in the column list. The row's identifier comes back
                // through the identity query after the insert.
                sql.Append(" INSERT INTO TFRECTRL_ACIO ( ");
                sql.Append(" NUM_SEQ_DOCM,");
                sql.Append(" COD_TIPO_REG,");
                sql.Append(" COD_IDT_ACIO_CAD_PESS,");
                sql.Append(" IND_UTIL_TAB_OUTR_UF,");
                sql.Append(" COD_UF,");
                sql.Append(" TXT_NACI,");
                sql.Append(" QTE_AORD,");
                sql.Append(" PERC_AORD,");
                sql.Append(" QTE_APRF,");
                sql.Append(" PERC_APRF,");
                sql.Append(" QTE_TOT_ACAO,");
                sql.Append(" PERC_TOT_ACAO,");
                sql.Append(" IND_PAR_ACOR_ACIO,");
                sql.Append(" IND_CTLR,");              
                sql.Append(" DATA_COMS_CPSC,");
                sql.Append(" NUM_IDT_ACIO_RELC,");
                sql.Append(" DATA_ULT_ALTE_ACIO");
                // The column list, the VALUES list and the parameter block each carry the same
                // C_AIA test. The three must stay in step, or the counts of columns, values and
                // parameters stop matching and the insert fails.
                if (_codigoTipoDocumento == (int)TipoDocumento.C_AIA)
                {
                    sql.Append(" ,IND_ACIO_RESNTE_EXTE");
                    sql.Append(" ,COD_IDT_REPC_ACIO_CAD_PESS");
                }
                // Values follow the column list one for one. Adding a column means adding its
                // placeholder at the same position and a parameter of the same name.
                sql.Append(" ) VALUES ( ");
                sql.Append(" @NumeroSequencialDocumento,");
                sql.Append(" @TipoRegistro,");
                sql.Append(" @NumeroPessoa,");
                sql.Append(" @IndicadorUtilizacaoTabelaAuxiliar,");
                sql.Append(" @CodigoEstado,");
                sql.Append(" @Nacionalidade,");
                sql.Append(" @QuantidadeAcoesOrdinarias,");
                sql.Append(" @PercentualAcoesOrdinarias,");
                sql.Append(" @QuantidadeAcoesPreferenciais,");
                sql.Append(" @PercentualAcoesPreferenciais,");
                sql.Append(" @QuantidadeTotalAcoes,");
                sql.Append(" @PercentualTotalAcoes,");
                sql.Append(" @ParticipanteAcionista,");
                sql.Append(" @AcionistaControlador,");                
                sql.Append(" @DataComposicaoCapitalSocial,");
                sql.Append(" @IdentificacaoAcionistaRelacionado,");
                sql.Append(" @DataUltimaAlteracao");
                // Second half of the C_AIA pair started in the column list.
                if (_codigoTipoDocumento == (int)TipoDocumento.C_AIA)
                {
                    sql.Append(", @IndicadorAcionistaResidenteNoExterior");                    
                    sql.Append(", @CodigoIndicadorRepresentanteOuMandatario");
                }
                sql.Append(" ) ");
                Database.CreateSqlStringCommand(sql.ToString());
                // NUM_SEQ_DOCM comes from Documento, which must be set.
                Database.AddInParameter("@NumeroSequencialDocumento", controle.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@TipoRegistro", controle.TipoRegistro);
                // A missing Pessoa is stored as person 0. That is the value
                // RemoverRegistrosOcultos looks for in COD_IDT_ACIO_CAD_PESS, and Listar and
                // Selecionar skip the person lookup for it.
                if (controle.Pessoa != null)
                {
                    Database.AddInParameter("@NumeroPessoa", controle.Pessoa.NumeroPessoa);
                }
                else
                {
                    Database.AddInParameter("@NumeroPessoa", 0);
                }                
                // IndicadorUtilizacaoTabelaAuxiliar tells the read methods whether to resolve
                // COD_UF through EstadoDados or through the UFBrasil domain.
                Database.AddInParameter("@IndicadorUtilizacaoTabelaAuxiliar", controle.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoEstado", controle.Estado.CodigoEstado);
                Database.AddInParameter("@Nacionalidade", controle.Nacionalidade);
                Database.AddInParameter("@QuantidadeAcoesOrdinarias", controle.QuantidadeAcoesOrdinarias);
                // Each percentage is cut to nCasasDecimais places without rounding. With 2 places,
                // 33.3333 is stored as 33.33, so the three parts of a split can sum below 100.
                // Quantities are stored as given.
                Database.AddInParameter("@PercentualAcoesOrdinarias", TruncateDecimal(controle.PercentualAcoesOrdinarias,nCasasDecimais));
                Database.AddInParameter("@QuantidadeAcoesPreferenciais", controle.QuantidadeAcoesPreferenciais);
                Database.AddInParameter("@PercentualAcoesPreferenciais", TruncateDecimal(controle.PercentualAcoesPreferenciais,nCasasDecimais));
                Database.AddInParameter("@QuantidadeTotalAcoes", controle.QuantidadeTotalAcoes);
                Database.AddInParameter("@PercentualTotalAcoes", TruncateDecimal(controle.PercentualTotalAcoes,nCasasDecimais));
                Database.AddInParameter("@ParticipanteAcionista", controle.ParticipanteAcionista);
                Database.AddInParameter("@AcionistaControlador", controle.AcionistaControlador);                
                Database.AddInParameter("@DataComposicaoCapitalSocial", controle.DataComposicaoCapitalSocial);
                // A parent row is saved with the value its entity carries here. A child row must
                // carry the identifier Salvar returned for its parent, since the list and delete
                // queries link rows through this column.
                Database.AddInParameter("@IdentificacaoAcionistaRelacionado", controle.IdentificacaoAcionistaRelacionado);
                Database.AddInParameter("@DataUltimaAlteracao", controle.DataUltimaAlteracao);
                if (_codigoTipoDocumento == (int)TipoDocumento.C_AIA)
                {
                    // When the option code equals IndicadorAcionistaResidenteExterior.Nao, 0 is
                    // written instead of that enum's value. Any other code is written unchanged.
                    if (controle.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao == (int)IndicadorAcionistaResidenteExterior.Nao)
                    {
                        Database.AddInParameter("@IndicadorAcionistaResidenteNoExterior", 0);    
                    }
                    else
                    {
                        Database.AddInParameter("@IndicadorAcionistaResidenteNoExterior", controle.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao);    
                    }
                    
                    // The representative's NumeroPessoa is written even when it is 0. The read
                    // methods load a representative only for a nonzero number.
                    Database.AddInParameter("@CodigoIndicadorRepresentanteOuMandatario", controle.PessoaRepresentanteOuMandatario.NumeroPessoa);
                }
                // The insert has to run before the identity query, so that the query returns the
                // identifier of this new row.
                Database.ExecuteNonQuery();
                // The identifier returned is the identity of this insert, read by a separate command
                // on the same connection right after it.
                Database.CreateSqlStringCommand("Select @@Identity");
                // ExecuteScalar's result is turned into text and parsed as int. A value that is
                // not a number within int range, an empty text included, makes int.Parse throw.
                // The exception then leaves the method after the finally block runs.
                numeroIdentificacaoAcionista = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }
            // Reached only when both the insert and the identity query succeeded.
            return numeroIdentificacaoAcionista;
        }

        /// <summary>
        /// Método que persite no repositório uma atualização do Controle Acionário de um Acionista previamente escolhido
        /// para visualização da tela.
        /// </summary>
        /// <param name="controle">Controle acionário de um acionista.</param>
        /// <param name="nCasasDecimais">Número de casas decimais para o truncate.</param>
        public void Atualizar(ControleAcionarioAcionista controle, int nCasasDecimais)
        {
            // Unlike Salvar, Pessoa must be set here as well, because its NumeroPessoa is read
            // without a null test. Documento and Estado must also be set.
            if (controle == null)
            {
                throw(new Exception("Parâmetro não pode ser nulo!"));
            }
            try
            {
                StringBuilder sql = new StringBuilder();
                // The SET list leaves out NUM_SEQ_DOCM and NUM_IDT_CTRL_ACIO. Both identify the
                // row in the WHERE clause, so an update never moves a row to another document or
                // changes its identifier.
                sql.Append(" UPDATE TFRECTRL_ACIO SET ");
                sql.Append(" COD_TIPO_REG = @TipoRegistro,");
                sql.Append(" COD_IDT_ACIO_CAD_PESS = @NumeroPessoa,");
                sql.Append(" IND_UTIL_TAB_OUTR_UF = @IndicadorUtilizacaoTabelaAuxiliar,");
                sql.Append(" COD_UF = @CodigoEstado,");
                sql.Append(" TXT_NACI = @Nacionalidade,");
                sql.Append(" QTE_AORD = @QuantidadeAcoesOrdinarias,");
                sql.Append(" PERC_AORD = @PercentualAcoesOrdinarias,");
                sql.Append(" QTE_APRF = @QuantidadeAcoesPreferenciais,");
                sql.Append(" PERC_APRF = @PercentualAcoesPreferenciais,");
                sql.Append(" QTE_TOT_ACAO = @QuantidadeTotalAcoes,");
                sql.Append(" PERC_TOT_ACAO = @PercentualTotalAcoes,");
                sql.Append(" IND_PAR_ACOR_ACIO = @ParticipanteAcionista,");
                sql.Append(" IND_CTLR = @AcionistaControlador,");
                sql.Append(" DATA_COMS_CPSC = @DataComposicaoCapitalSocial,");
                sql.Append(" NUM_IDT_ACIO_RELC = @IdentificacaoAcionistaRelacionado,");
                sql.Append(" DATA_ULT_ALTE_ACIO = @DataUltimaAlteracao");
                // Same C_AIA test as the parameter block below. For other document types the two
                // extra columns keep their stored values.
                if (_codigoTipoDocumento == (int)TipoDocumento.C_AIA)
                {
                    sql.Append(", IND_ACIO_RESNTE_EXTE = @IndicadorAcionistaResidenteNoExterior");
                    sql.Append(", COD_IDT_REPC_ACIO_CAD_PESS = @CodigoIndicadorRepresentanteOuMandatario");
                }
                // Both keys are required, so a row changes only when its identifier belongs to the
                // given document.
                sql.Append(" WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND");
                sql.Append(" NUM_IDT_CTRL_ACIO = @NumeroIdentificacaoAcionista ");                
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@TipoRegistro", controle.TipoRegistro);
                Database.AddInParameter("@NumeroPessoa", controle.Pessoa.NumeroPessoa);
                Database.AddInParameter("@IndicadorUtilizacaoTabelaAuxiliar", controle.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoEstado", controle.Estado.CodigoEstado);
                Database.AddInParameter("@Nacionalidade", controle.Nacionalidade);
                Database.AddInParameter("@QuantidadeAcoesOrdinarias", controle.QuantidadeAcoesOrdinarias);
                // Same truncation as in Salvar, so a row saved and later updated with the same
                // nCasasDecimais stores the same digits.
                Database.AddInParameter("@PercentualAcoesOrdinarias", TruncateDecimal(controle.PercentualAcoesOrdinarias,nCasasDecimais));
                Database.AddInParameter("@QuantidadeAcoesPreferenciais", controle.QuantidadeAcoesPreferenciais);
                Database.AddInParameter("@PercentualAcoesPreferenciais", TruncateDecimal(controle.PercentualAcoesPreferenciais,nCasasDecimais));
                Database.AddInParameter("@QuantidadeTotalAcoes", controle.QuantidadeTotalAcoes);
                Database.AddInParameter("@PercentualTotalAcoes", TruncateDecimal(controle.PercentualTotalAcoes, nCasasDecimais));
                Database.AddInParameter("@ParticipanteAcionista", controle.ParticipanteAcionista);
                Database.AddInParameter("@AcionistaControlador", controle.AcionistaControlador);                
                Database.AddInParameter("@DataComposicaoCapitalSocial", controle.DataComposicaoCapitalSocial);
                Database.AddInParameter("@IdentificacaoAcionistaRelacionado", controle.IdentificacaoAcionistaRelacionado);
                Database.AddInParameter("@DataUltimaAlteracao", controle.DataUltimaAlteracao);
                if (_codigoTipoDocumento == (int)TipoDocumento.C_AIA)
                {
                    // Same mapping as in Salvar: the Nao option is written as 0, and any other
                    // code is written unchanged.
                    if (controle.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao == (int)IndicadorAcionistaResidenteExterior.Nao)
                    {
                        Database.AddInParameter("@IndicadorAcionistaResidenteNoExterior", 0);    
                    }
                    else
                    {
                        Database.AddInParameter("@IndicadorAcionistaResidenteNoExterior", controle.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao);    
                    }
                    Database.AddInParameter("@CodigoIndicadorRepresentanteOuMandatario", controle.PessoaRepresentanteOuMandatario.NumeroPessoa);
                }
                // The keys come from the entity: Documento.NumeroSequencialDocumento and
                // NumeroIdentificacaoAcionista, which corresponds to NUM_IDT_CTRL_ACIO.
                Database.AddInParameter("@NumeroSequencialDocumento", controle.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoAcionista", controle.NumeroIdentificacaoAcionista);
                // If no row matches both keys, nothing is updated and no error is raised, because
                // the affected count is not checked.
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
        /// Método que lista Controles Acionários de Acionistas através do número de Sequencial do Documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento.</param>
        /// <returns>Lista do ControleAcionarioAcionista.</returns>
        public IList<ControleAcionarioAcionista> Listar(long numeroSequencialDocumento)
        {
            // On a normal return this holds a list, which is empty when the document has no rows.
            IList<ControleAcionarioAcionista> listaControleAcionarioAcionista = null;
            ControleAcionarioAcionista controleAcionarioAcionista = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                // The four SELECT lists in this class are identical and all are mapped by the same
                // helper. A column added to one must be added to all four.
                sql.Append(" SELECT  ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_CTRL_ACIO NumeroIdentificacaoAcionista, ");
                sql.Append(" COD_TIPO_REG TipoRegistro,");
                sql.Append(" COD_IDT_ACIO_CAD_PESS NumeroPessoa,");
                sql.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoTabelaAuxiliar,");
                sql.Append(" COD_UF CodigoEstado,");
                sql.Append(" TXT_NACI Nacionalidade,");
                sql.Append(" QTE_AORD QuantidadeAcoesOrdinarias,");
                sql.Append(" PERC_AORD PercentualAcoesOrdinarias,");
                sql.Append(" QTE_APRF QuantidadeAcoesPreferenciais,");
                sql.Append(" PERC_APRF PercentualAcoesPreferenciais,");
                sql.Append(" QTE_TOT_ACAO QuantidadeTotalAcoes,");
                sql.Append(" PERC_TOT_ACAO PercentualTotalAcoes,");
                sql.Append(" IND_PAR_ACOR_ACIO ParticipanteAcionista,");
                sql.Append(" IND_CTLR AcionistaControlador,");                
                sql.Append(" DATA_COMS_CPSC DataComposicaoCapitalSocial,");
                sql.Append(" NUM_IDT_ACIO_RELC IdentificacaoAcionistaRelacionado,");
                sql.Append(" DATA_ULT_ALTE_ACIO DataUltimaAlteracao");
                // These two columns are read for every document type, although only C_AIA writes
                // set them.
                sql.Append(" ,IND_ACIO_RESNTE_EXTE IndicadorAcionistaResidenteNoExterior");
                sql.Append(" ,COD_IDT_REPC_ACIO_CAD_PESS CodigoIndicadorRepresentanteOuMandatario");
                sql.Append(" FROM TFRECTRL_ACIO ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                sql.Append(" ORDER BY ");
                // ORDER BY names the column aliases, so rows come grouped by NUM_IDT_ACIO_RELC
                // and, inside each group, by COD_TIPO_REG. Rows stored with relation 0 come before
                // rows linked to a positive identifier.
                sql.Append(" IdentificacaoAcionistaRelacionado, TipoRegistro ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);                
                // The using block disposes the reader before the finally block calls
                // FecharConexao.
                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Created before the loop, so a document without rows still yields an empty
                    // list.
                    listaControleAcionarioAcionista = new List<ControleAcionarioAcionista>();
                    // These helpers are built once per call and reused for every row, each with
                    // the shared Database and its own signature constant. PessoaDados is the
                    // exception: it is built inside the loop each time a person is loaded.
                    EstadoDados estadoDados = new EstadoDados(Database, ASSINATURA_ESTADO);
                    LiteralDados literalDados = new LiteralDados(Database, ASSINATURA_LITERAL);
                    DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);
                    // Both are overwritten by each lookup. A row that needs no lookup leaves them
                    // as the previous row set them, and they are not read for that row.
                    short numeroVersaoLiteral = 0;
                    DetalheDominio detalheDominio = null;
                    ControleAcionarioPreferencialDados controleAcionarioPreferencialDados = new ControleAcionarioPreferencialDados(Database, ASSINATURA_ACIONARIOS_PREFERENCIAIS);
                    // Each row goes through the same steps in order: state, shareholder person,
                    // preferential entries, representative, then resident-abroad description.
                    while (dr.Read())
                    {
                        controleAcionarioAcionista = new ControleAcionarioAcionista();
                        // The helper maps the current reader row into a new entity, and the
                        // lookups below overwrite parts of it.
                        controleAcionarioAcionista = Helper.ControleAcionarioAcionistaHelper.ControleAcionarioAcionistaHelperFull(dr);
                        // State code 0 means no state to resolve, so the entity keeps the Estado
                        // the helper mapped.
                        if (controleAcionarioAcionista.Estado.CodigoEstado != 0)
                        {
                            // With the auxiliary-table flag, the whole Estado object is replaced
                            // by the one EstadoDados returns. Otherwise only NomeEstado and
                            // SiglaEstado are filled from the UFBrasil domain, and they stay as
                            // mapped when no detail is found.
                            if (controleAcionarioAcionista.Estado.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                controleAcionarioAcionista.Estado = estadoDados.SelecionarTabelaAuxiliar(controleAcionarioAcionista.Estado.CodigoEstado, string.Empty);
                            }
                            else
                            {
                                // The literal version is read again for each lookup and passed as
                                // text, together with the configured language, to
                                // DetalheDominioDados.
                                numeroVersaoLiteral = literalDados.SelecionarVersao().NumeroVersaoLiteral;
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoLiteral.ToString(), TipoDominio.UFBrasil, controleAcionarioAcionista.Estado.CodigoEstado, string.Empty, string.Empty);
                                if (detalheDominio != null)
                                {
                                    controleAcionarioAcionista.Estado.NomeEstado = detalheDominio.DescricaoOpcaoDominio;
                                    controleAcionarioAcionista.Estado.SiglaEstado = detalheDominio.SiglaOpcaoDominio;
                                }
                            }
                        }
                        // Person 0 is what Salvar stores for a missing Pessoa. Only a nonzero
                        // number is loaded, and the loaded object replaces the mapped one.
                        if (controleAcionarioAcionista.Pessoa.NumeroPessoa != 0)
                        {
                            PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA);
                            controleAcionarioAcionista.Pessoa = pessoaDados.Selecionar(controleAcionarioAcionista.Pessoa.NumeroPessoa);
                        }

                        // The cast requires the object Listar returns to be a
                        // List<ControleAcionarioPreferencial>; any other IList implementation
                        // would throw InvalidCastException here. The entries are keyed by this
                        // row's document and identifier.
                        controleAcionarioAcionista.ControlesAcionariosPreferenciais = (List<ControleAcionarioPreferencial>)controleAcionarioPreferencialDados.Listar(controleAcionarioAcionista.Documento.NumeroSequencialDocumento,controleAcionarioAcionista.NumeroIdentificacaoAcionista);

                        // The representative is loaded the same way as the shareholder, and only
                        // for a nonzero number.
                        if (controleAcionarioAcionista.PessoaRepresentanteOuMandatario.NumeroPessoa != 0)
                        {
                            PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA);
                            controleAcionarioAcionista.PessoaRepresentanteOuMandatario = pessoaDados.Selecionar(controleAcionarioAcionista.PessoaRepresentanteOuMandatario.NumeroPessoa);
                        }
                        // The lookup runs whenever the option code's text is not empty. It uses
                        // the IndicadorAcionistaResidenteNoExterior domain and, when a detail is
                        // found, fills only DescricaoOpcaoDominio.
                        if (!string.IsNullOrEmpty(controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao.ToString()))
                        {
                            numeroVersaoLiteral = literalDados.SelecionarVersao().NumeroVersaoLiteral;
                            detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoLiteral.ToString(), TipoDominio.IndicadorAcionistaResidenteNoExterior, controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao, string.Empty, string.Empty);
                            if (detalheDominio != null)
                            {
                                controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.DescricaoOpcaoDominio = detalheDominio.DescricaoOpcaoDominio;
                            }
                        }
                        // Rows are added in the query's order, so a parent group and its children
                        // keep the ORDER BY arrangement.
                        listaControleAcionarioAcionista.Add(controleAcionarioAcionista);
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
            return listaControleAcionarioAcionista;
        }

        /// <summary>
        /// Método que lista Controles Acionários de Acionistas através do número de Sequencial do Documento somente os itens principais desta lista.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento.</param>
        /// <returns>Lista do ControleAcionarioAcionista.</returns>
        public IList<ControleAcionarioAcionista> ListarItensPrincipais(long numeroSequencialDocumento)
        {
            // On a normal return this holds a list, which is empty when there are no top-level
            // rows.
            IList<ControleAcionarioAcionista> listaControleAcionarioAcionista = null;            
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT  ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_CTRL_ACIO NumeroIdentificacaoAcionista, ");
                sql.Append(" COD_TIPO_REG TipoRegistro,");
                sql.Append(" COD_IDT_ACIO_CAD_PESS NumeroPessoa,");
                sql.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoTabelaAuxiliar,");
                sql.Append(" COD_UF CodigoEstado,");
                sql.Append(" TXT_NACI Nacionalidade,");
                sql.Append(" QTE_AORD QuantidadeAcoesOrdinarias,");
                sql.Append(" PERC_AORD PercentualAcoesOrdinarias,");
                sql.Append(" QTE_APRF QuantidadeAcoesPreferenciais,");
                sql.Append(" PERC_APRF PercentualAcoesPreferenciais,");
                sql.Append(" QTE_TOT_ACAO QuantidadeTotalAcoes,");
                sql.Append(" PERC_TOT_ACAO PercentualTotalAcoes,");
                sql.Append(" IND_PAR_ACOR_ACIO ParticipanteAcionista,");
                sql.Append(" IND_CTLR AcionistaControlador,");
                sql.Append(" DATA_COMS_CPSC DataComposicaoCapitalSocial,");
                sql.Append(" NUM_IDT_ACIO_RELC IdentificacaoAcionistaRelacionado,");
                sql.Append(" DATA_ULT_ALTE_ACIO DataUltimaAlteracao");
                sql.Append(" ,IND_ACIO_RESNTE_EXTE IndicadorAcionistaResidenteNoExterior");
                sql.Append(" ,COD_IDT_REPC_ACIO_CAD_PESS CodigoIndicadorRepresentanteOuMandatario");
                sql.Append(" FROM TFRECTRL_ACIO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Keeps only rows without a parent, where NUM_IDT_ACIO_RELC is 0 or null. Both are
                // tested because a null never equals 0 in SQL.
                sql.Append(" AND ((NUM_IDT_ACIO_RELC = 0) OR (NUM_IDT_ACIO_RELC IS NULL)) ");
                // Inside this filter the relation column is only 0 or null, so the order comes
                // mainly from COD_TIPO_REG.
                sql.Append(" ORDER BY IdentificacaoAcionistaRelacionado, TipoRegistro ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaControleAcionarioAcionista = new List<ControleAcionarioAcionista>();                   
                    while (dr.Read())
                    {
                        // No lookups are made: unlike Listar, Estado, Pessoa, preferential entries
                        // and domain descriptions stay as the helper mapped them. Callers needing
                        // them must use Selecionar per row.
                        listaControleAcionarioAcionista.Add(Helper.ControleAcionarioAcionistaHelper.ControleAcionarioAcionistaHelperFull(dr));                    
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
            return listaControleAcionarioAcionista;
        }

        /// <summary>
        /// Método que lista Controles Acionários de Acionistas através do número de Sequencial do Documento, apenas com as vinculações realizadas com os acionistas secundários. 
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento.</param>
        /// <param name="numeroIdentificacaoAcionistaPai">Número da Identificação do Acionista Pai.</param>
        /// <returns>Lista do ControleAcionarioAcionista.</returns>
        public IList<ControleAcionarioAcionista> ListarItensSecundarios(long numeroSequencialDocumento, long numeroIdentificacaoAcionistaPai)
        {
            IList<ControleAcionarioAcionista> listaControleAcionarioAcionista = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT  ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_CTRL_ACIO NumeroIdentificacaoAcionista, ");
                sql.Append(" COD_TIPO_REG TipoRegistro,");
                sql.Append(" COD_IDT_ACIO_CAD_PESS NumeroPessoa,");
                sql.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoTabelaAuxiliar,");
                sql.Append(" COD_UF CodigoEstado,");
                sql.Append(" TXT_NACI Nacionalidade,");
                sql.Append(" QTE_AORD QuantidadeAcoesOrdinarias,");
                sql.Append(" PERC_AORD PercentualAcoesOrdinarias,");
                sql.Append(" QTE_APRF QuantidadeAcoesPreferenciais,");
                sql.Append(" PERC_APRF PercentualAcoesPreferenciais,");
                sql.Append(" QTE_TOT_ACAO QuantidadeTotalAcoes,");
                sql.Append(" PERC_TOT_ACAO PercentualTotalAcoes,");
                sql.Append(" IND_PAR_ACOR_ACIO ParticipanteAcionista,");
                sql.Append(" IND_CTLR AcionistaControlador,");
                sql.Append(" DATA_COMS_CPSC DataComposicaoCapitalSocial,");
                sql.Append(" NUM_IDT_ACIO_RELC IdentificacaoAcionistaRelacionado,");
                sql.Append(" DATA_ULT_ALTE_ACIO DataUltimaAlteracao");
                sql.Append(" ,IND_ACIO_RESNTE_EXTE IndicadorAcionistaResidenteNoExterior");
                sql.Append(" ,COD_IDT_REPC_ACIO_CAD_PESS CodigoIndicadorRepresentanteOuMandatario");
                sql.Append(" FROM TFRECTRL_ACIO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento ");
                // Children of one parent: rows whose NUM_IDT_ACIO_RELC equals the given
                // identifier. Passing 0 returns rows stored with 0 but not those stored with null,
                // since NULL = 0 is not true in SQL.
                sql.Append(" AND NUM_IDT_ACIO_RELC = @NumeroIdentificacaoAcionistaPai ");
                sql.Append(" ORDER BY IdentificacaoAcionistaRelacionado, TipoRegistro ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@NumeroIdentificacaoAcionistaPai", numeroIdentificacaoAcionistaPai);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    listaControleAcionarioAcionista = new List<ControleAcionarioAcionista>();
                    while (dr.Read())
                    {
                        // As in ListarItensPrincipais, rows are returned as mapped, without
                        // lookups.
                        listaControleAcionarioAcionista.Add(Helper.ControleAcionarioAcionistaHelper.ControleAcionarioAcionistaHelperFull(dr));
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
            return listaControleAcionarioAcionista;
        }

        /// <summary>
        /// Método que seleciona de acordo com o número do sequêncial do documento 
        /// e do número da identificação do acionista, podendo assim, selecionar um acionista inteiro.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Entidade número do sequêncial do documento</param>
        /// <param name="numeroIdentificacaoAcionista">Entidade número da identificação do acionista.</param>
        /// <returns>Um objeto da entidade Controle Acionário de Acionista.</returns>
        public ControleAcionarioAcionista Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoAcionista)
        {
            // Stays null when no row matches both keys, and that null is what the caller receives.
            ControleAcionarioAcionista controleAcionarioAcionista = null;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT  ");
                sql.Append(" NUM_SEQ_DOCM NumeroSequencialDocumento, ");
                sql.Append(" NUM_IDT_CTRL_ACIO NumeroIdentificacaoAcionista, ");
                sql.Append(" COD_TIPO_REG TipoRegistro,");
                sql.Append(" COD_IDT_ACIO_CAD_PESS NumeroPessoa,");
                sql.Append(" IND_UTIL_TAB_OUTR_UF IndicadorUtilizacaoTabelaAuxiliar,");
                sql.Append(" COD_UF CodigoEstado,");
                sql.Append(" TXT_NACI Nacionalidade,");
                sql.Append(" QTE_AORD QuantidadeAcoesOrdinarias,");
                sql.Append(" PERC_AORD PercentualAcoesOrdinarias,");
                sql.Append(" QTE_APRF QuantidadeAcoesPreferenciais,");
                sql.Append(" PERC_APRF PercentualAcoesPreferenciais,");
                sql.Append(" QTE_TOT_ACAO QuantidadeTotalAcoes,");
                sql.Append(" PERC_TOT_ACAO PercentualTotalAcoes,");
                sql.Append(" IND_PAR_ACOR_ACIO ParticipanteAcionista,");
                sql.Append(" IND_CTLR AcionistaControlador,");
                sql.Append(" DATA_COMS_CPSC DataComposicaoCapitalSocial,");
                sql.Append(" NUM_IDT_ACIO_RELC IdentificacaoAcionistaRelacionado,");
                sql.Append(" DATA_ULT_ALTE_ACIO DataUltimaAlteracao");
                sql.Append(" ,IND_ACIO_RESNTE_EXTE IndicadorAcionistaResidenteNoExterior");
                sql.Append(" ,COD_IDT_REPC_ACIO_CAD_PESS CodigoIndicadorRepresentanteOuMandatario");
                sql.Append(" FROM TFRECTRL_ACIO ");
                sql.Append(" WHERE ");
                sql.Append(" NUM_SEQ_DOCM = @NumeroSequencialDocumento AND");
                sql.Append(" NUM_IDT_CTRL_ACIO = @NumeroIdentificacaoAcionista ");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The identifier is an int here, while Salvar returns it as a long. Values above
                // int range cannot be selected through this method.
                Database.AddInParameter("@NumeroIdentificacaoAcionista", numeroIdentificacaoAcionista);
                using (IDataReader dr = Database.ExecuteReader())
                {
                    EstadoDados estadoDados = new EstadoDados(Database, ASSINATURA_ESTADO);
                    LiteralDados literalDados = new LiteralDados(Database, ASSINATURA_LITERAL);
                    DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO);                    
                    ControleAcionarioPreferencialDados controleAcionarioPreferencialDados = new ControleAcionarioPreferencialDados(Database, ASSINATURA_ACIONARIOS_PREFERENCIAIS);
                    short numeroVersaoLiteral = 0;
                    DetalheDominio detalheDominio = null;
                    // An if instead of a while reads one row at most. Both keys are filtered, so a
                    // second row would be ignored.
                    if (dr.Read())
                    {
                        controleAcionarioAcionista = new ControleAcionarioAcionista();
                        // From here the same enrichment as in Listar is applied to the single row.
                        // Keep the two copies in step when changing either.
                        controleAcionarioAcionista = Helper.ControleAcionarioAcionistaHelper.ControleAcionarioAcionistaHelperFull(dr);
                        if (controleAcionarioAcionista.Estado.CodigoEstado != 0)
                        {
                            if (controleAcionarioAcionista.Estado.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                controleAcionarioAcionista.Estado = estadoDados.SelecionarTabelaAuxiliar(controleAcionarioAcionista.Estado.CodigoEstado, string.Empty);
                            }
                            else
                            {
                                numeroVersaoLiteral = literalDados.SelecionarVersao().NumeroVersaoLiteral;
                                detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoLiteral.ToString(), TipoDominio.UFBrasil, controleAcionarioAcionista.Estado.CodigoEstado, string.Empty, string.Empty);                                
                                if (detalheDominio != null)
                                {
                                    controleAcionarioAcionista.Estado.NomeEstado = detalheDominio.DescricaoOpcaoDominio;
                                    controleAcionarioAcionista.Estado.SiglaEstado = detalheDominio.SiglaOpcaoDominio;
                                }
                            }
                        }
                        // Same rule as Listar: person 0 is not loaded.
                        if (controleAcionarioAcionista.Pessoa.NumeroPessoa != 0)
                        {
                            PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA);
                            controleAcionarioAcionista.Pessoa = pessoaDados.Selecionar(controleAcionarioAcionista.Pessoa.NumeroPessoa);                            
                        }

                        // Same cast requirement as in Listar: the returned IList must be a
                        // List<ControleAcionarioPreferencial>.
                        controleAcionarioAcionista.ControlesAcionariosPreferenciais = (List<ControleAcionarioPreferencial>)controleAcionarioPreferencialDados.Listar(controleAcionarioAcionista.Documento.NumeroSequencialDocumento, controleAcionarioAcionista.NumeroIdentificacaoAcionista);

                        if (controleAcionarioAcionista.PessoaRepresentanteOuMandatario.NumeroPessoa != 0)
                        {
                            PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA);
                            controleAcionarioAcionista.PessoaRepresentanteOuMandatario = pessoaDados.Selecionar(controleAcionarioAcionista.PessoaRepresentanteOuMandatario.NumeroPessoa);
                        }
                        // Same resident-abroad description lookup as in Listar.
                        if (!string.IsNullOrEmpty(controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao.ToString()))
                        {
                            numeroVersaoLiteral = literalDados.SelecionarVersao().NumeroVersaoLiteral;
                            detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, numeroVersaoLiteral.ToString(), TipoDominio.IndicadorAcionistaResidenteNoExterior, controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao, string.Empty, string.Empty);
                            if (detalheDominio != null)
                            {
                                controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.DescricaoOpcaoDominio = detalheDominio.DescricaoOpcaoDominio;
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
            return controleAcionarioAcionista;
        }

        /// <summary>
        /// Método que exclui Controle Acionário de Acionista por meio de filto. 
        /// </summary>
        /// <param name="controle">ControleAcionarioAcionista.</param>
        public void Excluir(ControleAcionarioAcionista controle)
        {

            // Documento must also be set, since its NumeroSequencialDocumento is read without a
            // null test.
            if (controle == null)
            {
                throw(new Exception("Parâmetro não pode ser nulo!"));
            }
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE TFRECTRL_ACIO ");
                // Both keys must match, so an identifier passed with another document's number
                // deletes nothing.
                sql.Append(" WHERE NUM_IDT_CTRL_ACIO   = @NumeroIdentificacaoAcionista AND");
                sql.Append(" NUM_SEQ_DOCM   = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroIdentificacaoAcionista", controle.NumeroIdentificacaoAcionista);
                Database.AddInParameter("@NumeroSequencialDocumento", controle.Documento.NumeroSequencialDocumento);
                // Zero matching rows is not treated as an error.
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
        /// Método que exclui todos os Controles Acionários de Acionistas por meio do número do sequencial do documento. 
        /// </summary>
        /// <param name="numeroSequencialDocto">Número do Sequencial do Documento.</param>
        public void Excluir(long numeroSequencialDocto)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" DELETE TFRECTRL_ACIO ");
                // Removes every row of the document in one statement, parent rows and child rows
                // alike.
                sql.Append("  WHERE NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocto);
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
        /// Método que retorna a quantidade de registros armazenados como Controle Acionário de um acionista através do 
        /// número do sequencial do documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Entidade número do sequêncial do documento</param>
        /// <returns>Quantidade de registros encontrados.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Replaced by the count on success. COUNT(*) returns 0 for a document with no rows, so
            // a successful call never returns -1.
            long quantidade = -1;
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT COUNT(*) ");
                sql.Append(" FROM TFRECTRL_ACIO ");
                sql.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");                
                Database.CreateSqlStringCommand(sql.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The COUNT(*) scalar is converted to text and parsed as long.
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
        /// Método para persistir o objeto do Controle Acionario do Acionista
        /// </summary>
        /// <param name="item">Controle Acionario do Acionista</param>
        /// <param name="codigoTipoDocumento">Codigo do Tipo do Documento</param>
        /// <param name="nCasasDecimais">Número de casas decimais para o truncate.</param>
        public long Salvar(ControleAcionarioAcionista item, int codigoTipoDocumento, int nCasasDecimais)
        {
            // The code is stored before delegating, so it also applies to any later two-argument
            // call on this instance.
            _codigoTipoDocumento = codigoTipoDocumento;
            return Salvar(item, nCasasDecimais);
        }

        /// <summary>
        /// Método para persistir o Objeto do Controle Acionario Acionista Quando é uma atualização.
        /// </summary>
        /// <param name="item">Controle Acionario do Acionista.</param>
        /// <param name="codigoTipoDocumento">Codigo do tipo do documento.</param>
        /// <param name="nCasasDecimais">Número de casas decimais para o truncate.</param>
        public void Atualizar(ControleAcionarioAcionista item, int codigoTipoDocumento, int nCasasDecimais)
        {
            // As in the three-argument Salvar, the stored code persists for later calls.
            _codigoTipoDocumento = codigoTipoDocumento;
            Atualizar(item, nCasasDecimais);
        }

        /// <summary>
        /// Método para setar o codigo do tipo do documento
        /// </summary>
        /// <param name="codigoTipoDocumento">Código do Tipo do Documento</param>
        public void AtribuirCodigoTipoDocumento(int codigoTipoDocumento)
        {
            // Lets a caller set the code once before several two-argument Salvar or Atualizar
            // calls.
            _codigoTipoDocumento = codigoTipoDocumento;
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Parâmetro "Disposing".</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                    // The connection is closed only on explicit disposal. With disposing false,
                    // the connection object is left alone.
                    if (!(_isDisposed))
                    {
                        if(disposing)
                        {FecharConexao();}
                    }
                
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // base.Dispose runs in finally, so the base still releases its own resources even
                // if closing the connection throws.
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Fecha a conexão
        /// </summary>
        private void FecharConexao()
        {
            // A null connection is skipped, and a closed one is left as it is. Each data method
            // calls this after its command, and Dispose calls it again; the later call does
            // nothing once the connection is closed.
            if (_conexao != null)
            {
                if (_conexao.State != ConnectionState.Closed)
                {
                    _conexao.Close();
                }
            }
        }
        #endregion
    }
}
