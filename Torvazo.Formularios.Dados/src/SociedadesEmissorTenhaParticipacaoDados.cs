/*
 * Maps SociedadesEmissorTenhaParticipacao objects to rows of the TFREPART_SCTR_SCOL table. It can
 * insert, update, select by row id, list by document number, count by document number, and delete
 * either one row or all rows of a document. The SQL text comes from private properties that are
 * rebuilt on every read. Each public method uses the inherited Database object in the same order:
 * create the command from SQL text, add the named parameters, then execute. Every database call
 * ends in a finally block that calls FecharConexao, and the constructor refuses any caller whose
 * assinatura does not match the class constant.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.Data.Common;
using System.Text;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Data-access class built on DadosBase, so it can use the inherited Database object and
    /// RetornarCampo. It adds the SQL for TFREPART_SCTR_SCOL and the code that turns object
    /// properties into parameters and reader columns back into properties.
    /// </summary>
    public class SociedadesEmissorTenhaParticipacaoDados : DadosBase
    {
        /// <summary>
        /// Connection that FecharConexao closes, if it is set and not already closed.
        /// </summary>
        private IDbConnection _conexao;

        /// <summary>
        /// Expected value of the assinatura argument; the constructor compares against it with an
        /// exact, case-sensitive string match.
        /// </summary>
        const string ASSINATURA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        /// <summary>
        /// C# runs the base constructor before this body, so DadosBase gets the database and
        /// assinatura before the check below can reject them.
        /// </summary>
        public SociedadesEmissorTenhaParticipacaoDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // A mismatch throws and no instance is created, so a caller without the matching
            // string cannot get this data object.
            if (!ASSINATURA.Equals(assinatura))
                throw new Exception("Assinatura de assembly inválida!");
        }

        #region Querys

        /// <summary>
        /// UPDATE that rewrites every data column of one row. The parameter names here must match
        /// those added in AtualizarTabelaSoemPar, and the row id column is not in the SET list, so
        /// an update never changes it.
        /// </summary>
        private string QueryAtualizar
        {
            get
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.AppendLine(" UPDATE TFREPART_SCTR_SCOL");
                strQuery.AppendLine(" SET    COD_TIPO_SOC            = @CodigoTipoSociedade");
                strQuery.AppendLine(" ,      DESC_ATVD_DESE          = @DescricaoAtividadeDesenvolvida");
                strQuery.AppendLine(" ,      PERC_PART_EMSS          = @PercentualParticipacaoEmissor");
                strQuery.AppendLine(" ,      IND_POSS_REG_NORROVIO        = @IndicadorPossuiRegistroNORROVIO");
                strQuery.AppendLine(" ,      COD_NORROVIO                 = @CodigoNORROVIO");
                strQuery.AppendLine(" ,      DESC_RAZ_AQUI_MANT_PART = @DescricaoRazaoAquisicao");
                strQuery.AppendLine(" ,      NUM_IDT_PESS_SOEM_PAR   = @NumeroIdentificadorPessoaSoemParticipante");
                strQuery.AppendLine(" ,      NUM_SEQ_DOCM            = @NumeroSequencialDocumento");
                strQuery.AppendLine(" ,      IND_UTIL_TAB_OUTR_PAIS  = @IndicadorUtilizaTabelaOutroPais");
                strQuery.AppendLine(" ,      COD_PAIS                = @CodigoPais");
                strQuery.AppendLine(" ,      IND_UTIL_TAB_OUTR_UF    = @IndicadorUtilizaTabelaOutroUF");
                strQuery.AppendLine(" ,      COD_UF                  = @CodigoUF");
                strQuery.AppendLine(" ,      IND_UTIL_TAB_OUTR_CID   = @IndicadorUtilizaTabelaOutroMunicipio");
                strQuery.AppendLine(" ,      COD_CID                 = @CodigoMunicipio");
                strQuery.AppendLine(" ,      DATA_VAL_MERC           = @DataValorMercado");
                strQuery.AppendLine(" ,      VAL_MERC                = @ValorMercado");
                strQuery.AppendLine(" ,      DATA_VAL_CTBL           = @DataValorContabil");
                strQuery.AppendLine(" ,      VAL_CTBL                = @ValorContabil");
                // Matches exactly one row by its id. If the id does not exist, no row changes and
                // no error is raised by this SQL.
                strQuery.AppendLine(" WHERE  NUM_IDT_PART_SCTR_SCOL       = @NumeroIdentificadorSoemParticipante");

                return strQuery.ToString();
            }
        }

        /// <summary>
        /// Reads one row by id. Each column is aliased to the name that Selecionar reads from the
        /// data reader, so renaming an alias here means changing the matching dataReader[...] key
        /// there too.
        /// </summary>
        private string QuerySelecionar
        {
            get
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.AppendLine(" SELECT NUM_IDT_PART_SCTR_SCOL        AS NumeroIdentificadorSoemParticipante");
                strQuery.AppendLine(" ,      COD_TIPO_SOC             AS CodigoTipoSociedade");
                strQuery.AppendLine(" ,      DESC_ATVD_DESE           AS DescricaoAtividadeDesenvolvida");
                strQuery.AppendLine(" ,      PERC_PART_EMSS           AS PercentualParticipacaoEmissor");
                strQuery.AppendLine(" ,      IND_POSS_REG_NORROVIO         AS IndicadorPossuiRegistroNORROVIO");
                strQuery.AppendLine(" ,      COD_NORROVIO                  AS CodigoNORROVIO");
                strQuery.AppendLine(" ,      DESC_RAZ_AQUI_MANT_PART  AS DescricaoRazaoAquisicao");
                strQuery.AppendLine(" ,      NUM_IDT_PESS_SOEM_PAR    AS NumeroIdentificadorPessoaSoemParticipante");
                strQuery.AppendLine(" ,      NUM_SEQ_DOCM             AS NumeroSequencialDocumento");
                strQuery.AppendLine(" ,      IND_UTIL_TAB_OUTR_PAIS   AS IndicadorUtilizaTabelaOutroPais");
                strQuery.AppendLine(" ,      COD_PAIS                 AS CodigoPais");
                strQuery.AppendLine(" ,      IND_UTIL_TAB_OUTR_UF     AS IndicadorUtilizaTabelaOutroUF");
                strQuery.AppendLine(" ,      COD_UF                   AS CodigoUF");
                strQuery.AppendLine(" ,      IND_UTIL_TAB_OUTR_CID    AS IndicadorUtilizaTabelaOutroMunicipio");
                strQuery.AppendLine(" ,      COD_CID                  AS CodigoMunicipio");
                strQuery.AppendLine(" ,      DATA_VAL_MERC            AS DataValorMercado");
                strQuery.AppendLine(" ,      VAL_MERC                 AS ValorMercado");
                strQuery.AppendLine(" ,      DATA_VAL_CTBL            AS DataValorContabil");
                strQuery.AppendLine(" ,      VAL_CTBL                 AS ValorContabil");
                strQuery.AppendLine(" FROM   TFREPART_SCTR_SCOL");
                strQuery.AppendLine(" WHERE  NUM_IDT_PART_SCTR_SCOL  = @NumeroIdentificadorSoemParticipante");

                return strQuery.ToString();
            }
        }

        private string QueryExcluir
        {
            get
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.AppendLine(" DELETE FROM TFREPART_SCTR_SCOL");
                strQuery.AppendLine(" WHERE  NUM_IDT_PART_SCTR_SCOL = @IdSoemParticipante");

                return strQuery.ToString();
            }
        }

        /// <summary>
        /// Lists every row of one document, using the same aliases as QuerySelecionar so that
        /// Listar can use the same column-to-property mapping as Selecionar.
        /// </summary>
        private string QueryListar
        {
            get
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.AppendLine(" SELECT    TFREPART_SCTR_SCOL.NUM_IDT_PART_SCTR_SCOL        AS NumeroIdentificadorSoemParticipante");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.COD_TIPO_SOC             AS CodigoTipoSociedade");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.DESC_ATVD_DESE           AS DescricaoAtividadeDesenvolvida");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.PERC_PART_EMSS           AS PercentualParticipacaoEmissor");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.IND_POSS_REG_NORROVIO         AS IndicadorPossuiRegistroNORROVIO");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.COD_NORROVIO                  AS CodigoNORROVIO");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.DESC_RAZ_AQUI_MANT_PART  AS DescricaoRazaoAquisicao");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.NUM_IDT_PESS_SOEM_PAR    AS NumeroIdentificadorPessoaSoemParticipante");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.NUM_SEQ_DOCM             AS NumeroSequencialDocumento");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.IND_UTIL_TAB_OUTR_PAIS   AS IndicadorUtilizaTabelaOutroPais");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.COD_PAIS                 AS CodigoPais");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.IND_UTIL_TAB_OUTR_UF     AS IndicadorUtilizaTabelaOutroUF");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.COD_UF                   AS CodigoUF");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.IND_UTIL_TAB_OUTR_CID    AS IndicadorUtilizaTabelaOutroMunicipio");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.COD_CID                  AS CodigoMunicipio");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.DATA_VAL_MERC            AS DataValorMercado");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.VAL_MERC                 AS ValorMercado");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.DATA_VAL_CTBL            AS DataValorContabil");
                strQuery.AppendLine(" ,         TFREPART_SCTR_SCOL.VAL_CTBL                 AS ValorContabil");
                strQuery.AppendLine(" FROM      TFREPART_SCTR_SCOL");
                // LEFT JOIN keeps rows whose person id has no match in TFREPESS. The join only
                // feeds the ORDER BY; no TFREPESS column is selected. Each matching TFREPESS row
                // yields its own result row, so the list relies on COD_IDT_PESS matching at most
                // one person.
                strQuery.AppendLine(" LEFT JOIN TFREPESS                              ON TFREPART_SCTR_SCOL.NUM_IDT_PESS_SOEM_PAR = TFREPESS.COD_IDT_PESS");
                strQuery.AppendLine(" WHERE     TFREPART_SCTR_SCOL.NUM_SEQ_DOCM  = @NumeroSequencialDocumento");
                // Sorts by person name, so Listar returns rows in name order rather than in id or
                // insert order.
                strQuery.AppendLine(" ORDER BY  TFREPESS.NOME_PESS");

                return strQuery.ToString();
            }
        }

        /// <summary>
        /// INSERT of one row. The id column NUM_IDT_PART_SCTR_SCOL is not listed, so its value
        /// comes from the database, and SalvarTabelaSoemPar reads it back afterwards with a
        /// separate query.
        /// </summary>
        private string QuerySalvar
        {
            get
            {
                StringBuilder strQuery = new StringBuilder();

                strQuery.AppendLine(" INSERT INTO TFREPART_SCTR_SCOL");
                strQuery.AppendLine(" (           COD_TIPO_SOC");
                strQuery.AppendLine(" ,           DESC_ATVD_DESE");
                strQuery.AppendLine(" ,           PERC_PART_EMSS");
                strQuery.AppendLine(" ,           IND_POSS_REG_NORROVIO");
                strQuery.AppendLine(" ,           COD_NORROVIO");
                strQuery.AppendLine(" ,           DESC_RAZ_AQUI_MANT_PART");
                strQuery.AppendLine(" ,           NUM_IDT_PESS_SOEM_PAR");
                strQuery.AppendLine(" ,           NUM_SEQ_DOCM");
                strQuery.AppendLine(" ,           IND_UTIL_TAB_OUTR_PAIS");
                strQuery.AppendLine(" ,           COD_PAIS");
                strQuery.AppendLine(" ,           IND_UTIL_TAB_OUTR_UF");
                strQuery.AppendLine(" ,           COD_UF");
                strQuery.AppendLine(" ,           IND_UTIL_TAB_OUTR_CID");
                strQuery.AppendLine(" ,           COD_CID");
                strQuery.AppendLine(" ,           DATA_VAL_MERC");
                strQuery.AppendLine(" ,           VAL_MERC");
                strQuery.AppendLine(" ,           DATA_VAL_CTBL");
                strQuery.AppendLine(" ,           VAL_CTBL)");
                strQuery.AppendLine(" VALUES");
                strQuery.AppendLine(" (           @CodigoTipoSociedade");
                strQuery.AppendLine(" ,           @DescricaoAtividadeDesenvolvida");
                strQuery.AppendLine(" ,           @PercentualParticipacaoEmissor");
                strQuery.AppendLine(" ,           @IndicadorPossuiRegistroNORROVIO");
                strQuery.AppendLine(" ,           @CodigoNORROVIO");
                strQuery.AppendLine(" ,           @DescricaoRazaoAquisicao");
                strQuery.AppendLine(" ,           @NumeroIdentificadorPessoaSoemParticipante");
                strQuery.AppendLine(" ,           @NumeroSequencialDocumento");
                strQuery.AppendLine(" ,           @IndicadorUtilizaTabelaOutroPais");
                strQuery.AppendLine(" ,           @CodigoPais");
                strQuery.AppendLine(" ,           @IndicadorUtilizaTabelaOutroUF");
                strQuery.AppendLine(" ,           @CodigoUF");
                strQuery.AppendLine(" ,           @IndicadorUtilizaTabelaOutroMunicipio");
                strQuery.AppendLine(" ,           @CodigoMunicipio");
                strQuery.AppendLine(" ,           @DataValorMercado");
                strQuery.AppendLine(" ,           @ValorMercado");
                strQuery.AppendLine(" ,           @DataValorContabil");
                strQuery.AppendLine(" ,           @ValorContabil)");

                return strQuery.ToString();
            }
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Writes all properties of soem over the row whose id is soem.IdSoemParticipante. The
        /// object must already carry that id, for example from SalvarTabelaSoemPar, Selecionar or
        /// Listar. A null soem throws before any database work.
        /// </summary>
        public void AtualizarTabelaSoemPar(SociedadesEmissorTenhaParticipacao soem)
        {
            if (soem is null)
                throw new Exception("Parâmetro não pode ser nulo.");

            try
            {
                // The command is created first and the parameters are added after it; the SQL
                // names each parameter it expects, so every @name used in QueryAtualizar needs a
                // matching AddInParameter here.
                Database.CreateSqlStringCommand(QueryAtualizar);
                Database.AddInParameter("@CodigoTipoSociedade", soem.CodigoTipoSociedade);
                Database.AddInParameter("@DescricaoAtividadeDesenvolvida", soem.AtividadesDesenvolvidas);
                Database.AddInParameter("@PercentualParticipacaoEmissor", soem.PercentualParticipacaoEmissor);
                Database.AddInParameter("@IndicadorPossuiRegistroNORROVIO", soem.PossuiRegistroNORROVIO);
                Database.AddInParameter("@CodigoNORROVIO", soem.CodigoNORROVIO);
                Database.AddInParameter("@DescricaoRazaoAquisicao", soem.RazaoAquisicaoManutencao);
                // PessoaSoemParticipante and FormularioReferencia.Documento are dereferenced
                // without checks, so they must be non-null on the object passed in.
                Database.AddInParameter("@NumeroIdentificadorPessoaSoemParticipante", soem.PessoaSoemParticipante.NumeroPessoa);
                Database.AddInParameter("@NumeroSequencialDocumento", soem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                // Pais, Uf and Municipio may be null here. A missing one is stored as indicator
                // false and code 0. For example, a null Uf writes IND_UTIL_TAB_OUTR_UF = false and
                // COD_UF = 0.
                Database.AddInParameter("@IndicadorUtilizaTabelaOutroPais", soem.Pais != null ? soem.Pais.IndicadorUtilizacaoTabelaAuxiliar : false);
                Database.AddInParameter("@CodigoPais", soem.Pais != null ? soem.Pais.CodigoPais : 0);
                Database.AddInParameter("@IndicadorUtilizaTabelaOutroUF", soem.Uf != null ? soem.Uf.IndicadorUtilizacaoTabelaAuxiliar : false);
                Database.AddInParameter("@CodigoUF", soem.Uf != null ? soem.Uf.CodigoEstado : 0);
                Database.AddInParameter("@IndicadorUtilizaTabelaOutroMunicipio", soem.Municipio != null ? soem.Municipio.IndicadorUtilizacaoTabelaAuxiliar : false);
                Database.AddInParameter("@CodigoMunicipio", soem.Municipio != null ? soem.Municipio.CodigoMunicipio : 0);
                Database.AddInParameter("@DataValorMercado", soem.DataValorMercado);
                // Decimal.Round with two places uses banker's rounding (MidpointRounding.ToEven)
                // by default: 10.125 becomes 10.12, while 10.135 becomes 10.14. The value contábil
                // below is rounded the same way.
                Database.AddInParameter("@ValorMercado", Decimal.Round(soem.ValorMercado, 2));
                Database.AddInParameter("@DataValorContabil", soem.DataValorContabil);
                Database.AddInParameter("@ValorContabil", Decimal.Round(soem.ValorContabil, 2));
                // Added last, but it is matched by name, so only the WHERE clause uses it and its
                // position in the list does not matter.
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", soem.IdSoemParticipante);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether the update succeeds or throws, so the close step is attempted on
                // both paths.
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes the single row identified by soem.IdSoemParticipante. Only that id is read from
        /// the object; a null soem throws before the database is touched.
        /// </summary>
        public void Excluir(SociedadesEmissorTenhaParticipacao soem)
        {
            if (soem is null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                Database.CreateSqlStringCommand(QueryExcluir);
                // The parameter name matches the one in QueryExcluir, not the
                // @NumeroIdentificadorSoemParticipante name used by the select and update.
                Database.AddInParameter("@IdSoemParticipante", soem.IdSoemParticipante);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every row that belongs to one document in a single statement. A document with no
        /// rows runs without error and removes nothing.
        /// </summary>
        public void Excluir(long numeroSequencialdocumento)
        {
            try
            {
                // This SQL is written inline rather than as a property. Its parameter name
                // @NUM_SEQ_DOCM must match the AddInParameter call on the next line.
                Database.CreateSqlStringCommand("DELETE FROM TFREPART_SCTR_SCOL WHERE NUM_SEQ_DOCM = @NUM_SEQ_DOCM ");
                Database.AddInParameter("@NUM_SEQ_DOCM", numeroSequencialdocumento);
                Database.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Inserts soem as a new row, then sets soem.IdSoemParticipante to the id read back and
        /// returns the same instance it was given. A null soem throws before any database work.
        /// </summary>
        public SociedadesEmissorTenhaParticipacao SalvarTabelaSoemPar(SociedadesEmissorTenhaParticipacao soem)
        {
            if (soem is null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                Database.CreateSqlStringCommand(QuerySalvar);
                Database.AddInParameter("@CodigoTipoSociedade", soem.CodigoTipoSociedade);
                Database.AddInParameter("@DescricaoAtividadeDesenvolvida", soem.AtividadesDesenvolvidas);
                Database.AddInParameter("@PercentualParticipacaoEmissor", soem.PercentualParticipacaoEmissor);
                Database.AddInParameter("@IndicadorPossuiRegistroNORROVIO", soem.PossuiRegistroNORROVIO);
                Database.AddInParameter("@CodigoNORROVIO", soem.CodigoNORROVIO);
                Database.AddInParameter("@DescricaoRazaoAquisicao", soem.RazaoAquisicaoManutencao);
                // PessoaSoemParticipante and FormularioReferencia.Documento must be non-null, as
                // in the update.
                Database.AddInParameter("@NumeroIdentificadorPessoaSoemParticipante", soem.PessoaSoemParticipante.NumeroPessoa);
                Database.AddInParameter("@NumeroSequencialDocumento", soem.FormularioReferencia.Documento.NumeroSequencialDocumento);
                // Unlike AtualizarTabelaSoemPar, Pais and Uf are dereferenced directly here, so
                // both must be non-null or a NullReferenceException is thrown before the insert
                // runs. Only Municipio falls back to false and 0 when null.
                Database.AddInParameter("@IndicadorUtilizaTabelaOutroPais", soem.Pais.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoPais", soem.Pais.CodigoPais);
                Database.AddInParameter("@IndicadorUtilizaTabelaOutroUF", soem.Uf.IndicadorUtilizacaoTabelaAuxiliar);
                Database.AddInParameter("@CodigoUF", soem.Uf != null ? soem.Uf.CodigoEstado : 0);
                Database.AddInParameter("@IndicadorUtilizaTabelaOutroMunicipio", soem.Municipio != null ? soem.Municipio.IndicadorUtilizacaoTabelaAuxiliar : false);
                Database.AddInParameter("@CodigoMunicipio", soem.Municipio != null ? soem.Municipio.CodigoMunicipio : 0);
                Database.AddInParameter("@DataValorMercado", soem.DataValorMercado);
                Database.AddInParameter("@ValorMercado", Decimal.Round(soem.ValorMercado, 2));
                Database.AddInParameter("@DataValorContabil", soem.DataValorContabil);
                Database.AddInParameter("@ValorContabil", Decimal.Round(soem.ValorContabil, 2));
                // The insert must finish before the next query runs, because that query reads the
                // id value the database just assigned.
                Database.ExecuteNonQuery();

                // Reads the highest id in the whole table and treats it as the new row's id. For
                // example, if the largest NUM_IDT_PART_SCTR_SCOL after the insert is 57,
                // soem.IdSoemParticipante becomes 57.
                Database.CreateSqlStringCommand("Select max(NUM_IDT_PART_SCTR_SCOL) from TFREPART_SCTR_SCOL");
                // The scalar result is turned into text and then parsed as an int using
                // Idioma.Cultura.
                soem.IdSoemParticipante = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
                // Returns the same object that was passed in, now holding its new id, so callers
                // can use either reference.
                return soem;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Loads one row by id into a new object. If no row matches, it still returns a new,
        /// default-filled object, not null, so callers must check the id or other fields to tell
        /// that nothing was found.
        /// </summary>
        public SociedadesEmissorTenhaParticipacao Selecionar(long numeroIDSoemParticipante)
        {
            try
            {
                // The mapping below writes into FormularioReferencia, PessoaSoemParticipante,
                // Pais, Uf and Municipio without creating them, so it relies on a new instance
                // already holding non-null objects in those properties.
                SociedadesEmissorTenhaParticipacao item = new SociedadesEmissorTenhaParticipacao();

                Database.CreateSqlStringCommand(this.QuerySelecionar);
                Database.AddInParameter("@NumeroIdentificadorSoemParticipante", numeroIDSoemParticipante);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    // Only the first row is read. Because the WHERE clause uses the row id, at
                    // most one row is expected.
                    if (dataReader.Read())
                    {
                        // A fresh Documento replaces whatever the constructor put there before its
                        // number is filled in. When no row is found this line never runs, so the
                        // returned object keeps its original Documento.
                        item.FormularioReferencia.Documento = new Documento();
                        // Each RetornarCampo call gets the raw column value and the property's
                        // current value of the same type, so the result comes back typed for
                        // direct assignment.
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], item.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        item.IdSoemParticipante = RetornarCampo(dataReader["NumeroIdentificadorSoemParticipante"], item.IdSoemParticipante);
                        item.CodigoTipoSociedade = RetornarCampo(dataReader["CodigoTipoSociedade"], item.CodigoTipoSociedade);
                        item.AtividadesDesenvolvidas = RetornarCampo(dataReader["DescricaoAtividadeDesenvolvida"], item.AtividadesDesenvolvidas);
                        item.PercentualParticipacaoEmissor = RetornarCampo(dataReader["PercentualParticipacaoEmissor"], item.PercentualParticipacaoEmissor);
                        item.PossuiRegistroNORROVIO = RetornarCampo(dataReader["IndicadorPossuiRegistroNORROVIO"], item.PossuiRegistroNORROVIO);
                        item.CodigoNORROVIO = RetornarCampo(dataReader["CodigoNORROVIO"], item.CodigoNORROVIO);
                        item.RazaoAquisicaoManutencao = RetornarCampo(dataReader["DescricaoRazaoAquisicao"], item.RazaoAquisicaoManutencao);
                        item.PessoaSoemParticipante.NumeroPessoa = RetornarCampo(dataReader["NumeroIdentificadorPessoaSoemParticipante"], item.PessoaSoemParticipante.NumeroPessoa);
                        item.Pais.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo(dataReader["IndicadorUtilizaTabelaOutroPais"], item.Pais.IndicadorUtilizacaoTabelaAuxiliar);
                        item.Pais.CodigoPais = RetornarCampo(dataReader["CodigoPais"], item.Pais.CodigoPais);
                        item.Uf.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo(dataReader["IndicadorUtilizaTabelaOutroUF"], item.Uf.IndicadorUtilizacaoTabelaAuxiliar);
                        item.Uf.CodigoEstado = RetornarCampo(dataReader["CodigoUF"], item.Uf.CodigoEstado);
                        item.Municipio.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo(dataReader["IndicadorUtilizaTabelaOutroMunicipio"], item.Municipio.IndicadorUtilizacaoTabelaAuxiliar);
                        item.Municipio.CodigoMunicipio = RetornarCampo(dataReader["CodigoMunicipio"], item.Municipio.CodigoMunicipio);
                        item.DataValorMercado = RetornarCampo(dataReader["DataValorMercado"], item.DataValorMercado);
                        item.ValorMercado = RetornarCampo(dataReader["ValorMercado"], item.ValorMercado);
                        item.DataValorContabil = RetornarCampo(dataReader["DataValorContabil"], item.DataValorContabil);
                        item.ValorContabil = RetornarCampo(dataReader["ValorContabil"], item.ValorContabil);
                    }
                }

                // Returned after the reader is disposed by the using block, but before the finally
                // block calls FecharConexao.
                return item;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                FecharConexao();
            }
        }

        /// <summary>
        /// Returns every row of one document as new objects, in TFREPESS person-name order. The
        /// list is empty, not null, when the document has no rows.
        /// </summary>
        public IList<SociedadesEmissorTenhaParticipacao> Listar(long numeroSequencialDocumento)
        {
            try
            {
                // Created before the query runs, so an empty result still returns an empty list.
                IList<SociedadesEmissorTenhaParticipacao> soems = new List<SociedadesEmissorTenhaParticipacao>();

                Database.CreateSqlStringCommand(this.QueryListar);
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                using (IDataReader dataReader = Database.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // A new object is created for each row so that items in the list never
                        // share state. Its nested objects come from the constructor, as in
                        // Selecionar.
                        SociedadesEmissorTenhaParticipacao item = new SociedadesEmissorTenhaParticipacao();

                        // The column-to-property mapping here repeats the one in Selecionar, so a
                        // column added to the queries has to be mapped in both places.
                        item.FormularioReferencia.Documento = new Documento();
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = RetornarCampo(dataReader["NumeroSequencialDocumento"], item.FormularioReferencia.Documento.NumeroSequencialDocumento);
                        item.IdSoemParticipante = RetornarCampo(dataReader["NumeroIdentificadorSoemParticipante"], item.IdSoemParticipante);
                        item.CodigoTipoSociedade = RetornarCampo(dataReader["CodigoTipoSociedade"], item.CodigoTipoSociedade);
                        item.AtividadesDesenvolvidas = RetornarCampo(dataReader["DescricaoAtividadeDesenvolvida"], item.AtividadesDesenvolvidas);
                        item.PercentualParticipacaoEmissor = RetornarCampo(dataReader["PercentualParticipacaoEmissor"], item.PercentualParticipacaoEmissor);
                        item.PossuiRegistroNORROVIO = RetornarCampo(dataReader["IndicadorPossuiRegistroNORROVIO"], item.PossuiRegistroNORROVIO);
                        item.CodigoNORROVIO = RetornarCampo(dataReader["CodigoNORROVIO"], item.CodigoNORROVIO);
                        item.RazaoAquisicaoManutencao = RetornarCampo(dataReader["DescricaoRazaoAquisicao"], item.RazaoAquisicaoManutencao);
                        item.PessoaSoemParticipante.NumeroPessoa = RetornarCampo(dataReader["NumeroIdentificadorPessoaSoemParticipante"], item.PessoaSoemParticipante.NumeroPessoa);
                        item.Pais.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo(dataReader["IndicadorUtilizaTabelaOutroPais"], item.Pais.IndicadorUtilizacaoTabelaAuxiliar);
                        item.Pais.CodigoPais = RetornarCampo(dataReader["CodigoPais"], item.Pais.CodigoPais);
                        item.Uf.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo(dataReader["IndicadorUtilizaTabelaOutroUF"], item.Uf.IndicadorUtilizacaoTabelaAuxiliar);
                        item.Uf.CodigoEstado = RetornarCampo(dataReader["CodigoUF"], item.Uf.CodigoEstado);
                        item.Municipio.IndicadorUtilizacaoTabelaAuxiliar = RetornarCampo(dataReader["IndicadorUtilizaTabelaOutroMunicipio"], item.Municipio.IndicadorUtilizacaoTabelaAuxiliar);
                        item.Municipio.CodigoMunicipio = RetornarCampo(dataReader["CodigoMunicipio"], item.Municipio.CodigoMunicipio);
                        item.DataValorMercado = RetornarCampo(dataReader["DataValorMercado"], item.DataValorMercado);
                        item.ValorMercado = RetornarCampo(dataReader["ValorMercado"], item.ValorMercado);
                        item.DataValorContabil = RetornarCampo(dataReader["DataValorContabil"], item.DataValorContabil);
                        item.ValorContabil = RetornarCampo(dataReader["ValorContabil"], item.ValorContabil);

                        // Items are added in reader order, which keeps the ORDER BY from
                        // QueryListar.
                        soems.Add(item);
                    }
                }

                return soems;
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
        /// Counts the rows of one document with COUNT(*). For example, a document with 3 rows
        /// returns 3, and one with no rows returns 0.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The -1 is only the starting value. Any failure is rethrown, so a call that returns
            // gives the parsed count.
            long qtd = -1;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(" SELECT COUNT(*) ");
                sb.Append(" FROM TFREPART_SCTR_SCOL ");
                sb.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(sb.ToString());
                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                // The COUNT result is converted to text and parsed with long.Parse, which uses the
                // current culture.
                qtd = long.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                FecharConexao();
            }

            return qtd;
        }

        /// <summary>
        /// Returns true for every argument, including null, without reading the database.
        /// </summary>
        public bool VerificarPossibilidadeExclusao(SociedadesEmissorTenhaParticipacao soem)
        {
            return true;
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Closes _conexao only when it is set and not already closed, so calling it more than
        /// once, or with no connection, does nothing.
        /// </summary>
        private void FecharConexao()
        {
            if (_conexao != null)
                if (_conexao.State != ConnectionState.Closed)
                    _conexao.Close();
        }
        #endregion
    }
}
