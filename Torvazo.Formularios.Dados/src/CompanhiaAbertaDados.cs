/*
 * Reads and writes open-company registrations kept in TFREREG_NORROVIO (code, participant type,
 * active flag) and TFRECOAB (company details), joined on NUM_SEQ_REG_NORROVIO, and pushes changes
 * onto the form rows of filings with no delivery protocol and onto eight document tables keyed by
 * registry code. Every query is built in a StringBuilder, run as a command on Database with named
 * parameters, and reader results are copied into CompanhiaAberta entities. Registrations are found
 * by sequence number, by code alone or by code plus participant type, and every such lookup except
 * SelecionarCompanhia needs the TFRECOAB row. Many methods close through FecharConexao in a
 * finally block, but the first four lookups, Excluir and both Completo methods do not.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data.Common;
using System.Data;
using Torvazo.Formularios.Utilidades;
using System.Data.SqlClient;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// The class holds little state of its own: besides the signature constant there is only the
    /// connection field and the disposed flag. Each method therefore takes everything it needs from
    /// its arguments and from Database, and two calls share nothing except the command currently
    /// held there.
    /// </summary>
    public class CompanhiaAbertaDados : DadosBase
    {
        /// <summary>
        /// The constructor compares the caller's assinatura against this constant. Any caller
        /// building this class has to pass exactly this string.
        /// </summary>
        private const string ASSINATURA = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";
        /// <summary>
        /// The connection that FecharConexao closes when it is open. While this field is null,
        /// FecharConexao, and Dispose through it, close nothing.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Dispose skips closing the connection when this flag is true. It starts false.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// The base constructor receives database and assinatura before the check in this body
        /// runs, so base initialization happens even for a signature that is then rejected with an
        /// exception.
        /// </summary>
        public CompanhiaAbertaDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // The comparison is ordinal and case-sensitive, so a value differing only in letter
            // case also throws here.
            if (ASSINATURA != assinatura)
                throw new System.Exception("Assinatura de assembly inválida!");
        }

        #region Métodos selecionar

        /// <summary>
        /// Loads one registration by its sequence number with the widest column set of the three
        /// single-row lookups. Besides the codes, name and CNPJ, it reads the registry dates,
        /// company type, sector and shareholder-control type. The fiscal-year numbers, the start
        /// date of the company name and the last control-change date are not selected, so those
        /// properties keep their defaults on the returned entity.
        /// </summary>
        public CompanhiaAberta Selecionar(long numeroSequencialRegistroNorrovio)
        {
            // Holds the result and stays null unless the reader returns a row.
            CompanhiaAberta companhia = null;

            // Building the text, binding and reading all sit in this try. Its catch only rethrows,
            // so the method has no cleanup step and does not call FecharConexao.
            try
            {
                // Every fragment starts with a space or a comma, so the pieces join into valid SQL
                // with nothing added between Append calls.
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT");
                // Each column gets an alias, and the reader below looks columns up by these
                // aliases, not by the table's column names. Renaming an alias here means changing
                // the matching reader lookup too.
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                query.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                query.Append(", RegistroNorrovio.COD_TIPO_PAR CodigoTipoParticipante");
                query.Append(", RegistroNorrovio.IND_SA_ATVA IndicadorSociedadeAnonimaAtiva");
                query.Append(", CompanhiaAberta.NOME_RSOC_COAB NomeRazaoSocialCompanhiaAberta");
                query.Append(", CompanhiaAberta.NUM_CNPJ_COAB NumeroCnpjCompanhiaAberta");
                query.Append(", CompanhiaAberta.COD_CATG_EMSS CodigoCategoriaEmissor");
                query.Append(", CompanhiaAberta.COD_SITU_COAB CodigoSituacaoCompanhiaAberta");
                // This situation code is taken from TFRECOAB, not from TFREREG_NORROVIO, even
                // though it concerns the registration.
                query.Append(", CompanhiaAberta.COD_SITU_REG_NORROVIO CodigoSituacaoRegistroNorrovio");
                query.Append(", CompanhiaAberta.DATA_REG_NORROVIO DataRegistroNorrovio");
                query.Append(", CompanhiaAberta.DATA_INIC_SITU_REG_NORROVIO DataInicioSituacaoRegistroNorrovio");
                // The alias DataInicioSituacaoEmissor is read into the property
                // DataInicioSituacaoCompanhiaAberta, so alias and property name differ here.
                query.Append(", CompanhiaAberta.DATA_INIC_SITU_COAB DataInicioSituacaoEmissor");
                query.Append(", CompanhiaAberta.DATA_REG_ATU_CATG_EMSS_NORROVIO DataRegistroAtualCategoriaEmissorNorrovio");
                query.Append(", CompanhiaAberta.DATA_CNST_EMP DataConstituicaoEmpresa");
                // In the same way, the alias CodigoTipoEmpresa fills the property TipoEmpresa.
                query.Append(", CompanhiaAberta.COD_TIPO_EMP CodigoTipoEmpresa");
                query.Append(", CompanhiaAberta.COD_ESPE_CACI CodigoEspecieControleAcionario");
                query.Append(", CompanhiaAberta.COD_SETO_ATVD_EMP CodigoSetorAtividadeEmpresa");
                // TFRECOAB is listed first and TFREREG_NORROVIO joined to it. With an inner join
                // the order of the two tables does not change which rows come back.
                query.Append(" FROM TFRECOAB CompanhiaAberta");
                // A TFREREG_NORROVIO row with no TFRECOAB partner is not returned, so the method
                // yields null for such a registration.
                query.Append(" INNER JOIN TFREREG_NORROVIO RegistroNorrovio ON RegistroNorrovio.NUM_SEQ_REG_NORROVIO = CompanhiaAberta.NUM_SEQ_REG_NORROVIO");
                query.Append(" WHERE RegistroNorrovio.NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                // Database keeps one current command. The AddInParameter calls below attach to the
                // command created on this line, so the command must be created before any
                // parameter is added.
                Database.CreateSqlStringCommand(query.ToString());
                // The name must match the placeholder in the WHERE clause, @ prefix included, for
                // the value to be bound to it.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                // The using block disposes the reader even when one of the Parse calls inside it
                // throws.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. When no registration matches, the method returns
                    // null rather than throwing, so callers must check for null.
                    if (reader.Read())
                    {
                        // The entity is created only after Read succeeds, which keeps the result
                        // null for an unknown number.
                        companhia = new CompanhiaAberta();

                        // These first four columns are read without a DBNull check.
                        // DBNull.ToString() gives an empty string, so a NULL in any of them makes
                        // Parse throw a FormatException.
                        companhia.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(), Entidades.Idioma.Cultura);
                        // The registry code is copied as text. A NULL here does not throw but
                        // becomes an empty string.
                        companhia.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        companhia.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Entidades.Idioma.Cultura);
                        // bool.Parse accepts only "True" or "False" (any case). A bit column read
                        // through ToString yields those words, but a numeric text such as "1"
                        // would throw.
                        companhia.IndicadorSociedadeAnonimaAtiva = bool.Parse(reader["IndicadorSociedadeAnonimaAtiva"].ToString());

                        // The optional columns below leave the entity's property at its default
                        // when the column is NULL, so a missing value and a default value look the
                        // same to the caller.
                        if (reader["NomeRazaoSocialCompanhiaAberta"] != DBNull.Value)
                            companhia.NomeRazaoSocialCompanhiaAberta = reader["NomeRazaoSocialCompanhiaAberta"].ToString();

                        // The CNPJ is kept as the text the column returns, with no formatting or
                        // digit check.
                        if (reader["NumeroCnpjCompanhiaAberta"] != DBNull.Value)
                            companhia.NumeroCnpjCompanhiaAberta = reader["NumeroCnpjCompanhiaAberta"].ToString();

                        // These codes are parsed with the current thread culture rather than
                        // Entidades.Idioma.Cultura. For plain digit text such as "12" both give
                        // 12.
                        if (reader["CodigoCategoriaEmissor"] != DBNull.Value)
                            companhia.CodigoCategoriaEmissor = int.Parse(reader["CodigoCategoriaEmissor"].ToString());

                        if (reader["CodigoSituacaoCompanhiaAberta"] != DBNull.Value)
                            companhia.CodigoSituacaoCompanhiaAberta = int.Parse(reader["CodigoSituacaoCompanhiaAberta"].ToString());

                        if (reader["CodigoSituacaoRegistroNorrovio"] != DBNull.Value)
                            companhia.CodigoSituacaoRegistroNorrovio = int.Parse(reader["CodigoSituacaoRegistroNorrovio"].ToString());

                        // The date goes through text and back: ToString formats it with the
                        // current culture and DateTime.Parse reads it with the same culture. The
                        // default format keeps whole seconds only, so a stored 10:15:30.750 comes
                        // back as 10:15:30.
                        if (reader["DataRegistroNorrovio"] != DBNull.Value)
                            companhia.DataRegistroNorrovio = DateTime.Parse(reader["DataRegistroNorrovio"].ToString());

                        if (reader["DataInicioSituacaoRegistroNorrovio"] != DBNull.Value)
                            companhia.DataInicioSituacaoRegistroNorrovio = DateTime.Parse(reader["DataInicioSituacaoRegistroNorrovio"].ToString());

                        if (reader["DataInicioSituacaoEmissor"] != DBNull.Value)
                            companhia.DataInicioSituacaoCompanhiaAberta = DateTime.Parse(reader["DataInicioSituacaoEmissor"].ToString());

                        if (reader["DataRegistroAtualCategoriaEmissorNorrovio"] != DBNull.Value)
                            companhia.DataRegistroAtualCategoriaEmissorNorrovio = DateTime.Parse(reader["DataRegistroAtualCategoriaEmissorNorrovio"].ToString());

                        if (reader["DataConstituicaoEmpresa"] != DBNull.Value)
                            companhia.DataConstituicaoEmpresa = DateTime.Parse(reader["DataConstituicaoEmpresa"].ToString());

                        // Convert.ToInt32 on a string behaves like int.Parse with the current
                        // culture, so "3" gives 3 and non-numeric text throws.
                        if (reader["CodigoTipoEmpresa"] != DBNull.Value)
                            companhia.TipoEmpresa = Convert.ToInt32(reader["CodigoTipoEmpresa"].ToString());

                        if (reader["CodigoEspecieControleAcionario"] != DBNull.Value)
                            companhia.CodigoEspecieControleAcionario = Convert.ToInt32(reader["CodigoEspecieControleAcionario"].ToString());

                        if (reader["CodigoSetorAtividadeEmpresa"] != DBNull.Value)
                            companhia.CodigoSetorAtividadeEmpresa = Convert.ToInt32(reader["CodigoSetorAtividadeEmpresa"].ToString());
                    }
                }
            }
            catch
            {
                // The bare throw rethrows the same exception with its original stack trace, so
                // this catch changes nothing for the caller.
                throw;
            }

            // A null result means no registration with that number has a joined TFRECOAB row.
            return companhia;
        }

        /// <summary>
        /// Only the TFREREG_NORROVIO row is deleted here. The TFRECOAB row with the same NUM_SEQ_REG_NORROVIO
        /// is not touched by this method.
        /// </summary>
        public void Excluir(long numeroSequencialRegistroNorrovio)
        {
            try
            {
                StringBuilder query = new StringBuilder();

                // The DELETE filters on the sequence number alone, so it removes whatever registry
                // rows carry that number.
                query.Append(" DELETE ");
                query.Append(" FROM TFREREG_NORROVIO ");
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialRegistroNorrovio);

                // Whatever ExecuteNonQuery returns is discarded, so the caller cannot tell whether
                // a row was deleted. A number with no row completes without error.
                Database.ExecuteNonQuery();
            }
            catch
            {
                // Excluir has no finally block, so FecharConexao is not called after the delete.
                throw;
            }
        }

        /// <summary>
        /// Looks up by participant type plus registry code. The inner join means a registration
        /// with no TFRECOAB row is never found, and the method returns null.
        /// </summary>
        public CompanhiaAberta Selecionar(int codigoTipoParticipante, string codigoNorrovio)
        {
            // Stays null when no joined row matches both filters.
            CompanhiaAberta companhia = null;

            try
            {

                StringBuilder query = new StringBuilder();

                // This column list is the same as the one in SelecionarPorCodNORROVIO, and the
                // mapping below follows it, so a column added here also needs a matching reader
                // line.
                query.Append(" SELECT");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                query.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                query.Append(", RegistroNorrovio.COD_TIPO_PAR CodigoTipoParticipante");
                query.Append(", RegistroNorrovio.IND_SA_ATVA IndicadorSociedadeAnonimaAtiva");
                query.Append(", CompanhiaAberta.NOME_RSOC_COAB NomeRazaoSocialCompanhiaAberta");
                query.Append(", CompanhiaAberta.NUM_CNPJ_COAB NumeroCnpjCompanhiaAberta");
                query.Append(", CompanhiaAberta.COD_CATG_EMSS CodigoCategoriaEmissor");
                query.Append(", CompanhiaAberta.COD_SITU_COAB CodigoSituacaoCompanhiaAberta");
                query.Append(", CompanhiaAberta.COD_SITU_REG_NORROVIO CodigoSituacaoRegistroNorrovio");
                query.Append(" FROM");
                query.Append(" TFRECOAB CompanhiaAberta");
                query.Append(" INNER JOIN");
                query.Append(" TFREREG_NORROVIO RegistroNorrovio");
                query.Append(" ON");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO = CompanhiaAberta.NUM_SEQ_REG_NORROVIO");
                query.Append(" WHERE");
                // Both conditions must hold. The same registry code filed under another
                // participant type is not returned.
                query.Append(" RegistroNorrovio.COD_TIPO_PAR = @CodigoTipoParticipante");
                query.Append(" AND");
                query.Append(" RegistroNorrovio.COD_NORROVIO = @CodigoNorrovio");

                Database.CreateSqlStringCommand(query.ToString());
                // The participant type is bound as an int and the registry code as a string, each
                // matched to its placeholder by name.
                Database.AddInParameter("@CodigoTipoParticipante", codigoTipoParticipante);
                Database.AddInParameter("@CodigoNorrovio", codigoNorrovio);

                // Only the first matching row is used. This query reads no date or company-type
                // columns, so those properties keep their defaults on the returned entity.
                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Only the first row is read. Any further matches are left unread when the
                    // reader is disposed.
                    if (reader.Read())
                    {
                        companhia = new CompanhiaAberta();

                        // The mapping repeats that of the first lookup for the nine columns this
                        // query selects, with the same parse rule for each column.
                        companhia.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(), Entidades.Idioma.Cultura);
                        companhia.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        companhia.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Entidades.Idioma.Cultura);
                        companhia.IndicadorSociedadeAnonimaAtiva = bool.Parse(reader["IndicadorSociedadeAnonimaAtiva"].ToString());

                        if (reader["NomeRazaoSocialCompanhiaAberta"] != DBNull.Value)
                            companhia.NomeRazaoSocialCompanhiaAberta = reader["NomeRazaoSocialCompanhiaAberta"].ToString();

                        if (reader["NumeroCnpjCompanhiaAberta"] != DBNull.Value)
                            companhia.NumeroCnpjCompanhiaAberta = reader["NumeroCnpjCompanhiaAberta"].ToString();

                        if (reader["CodigoCategoriaEmissor"] != DBNull.Value)
                            companhia.CodigoCategoriaEmissor = int.Parse(reader["CodigoCategoriaEmissor"].ToString());

                        if (reader["CodigoSituacaoCompanhiaAberta"] != DBNull.Value)
                            companhia.CodigoSituacaoCompanhiaAberta = int.Parse(reader["CodigoSituacaoCompanhiaAberta"].ToString());

                        if (reader["CodigoSituacaoRegistroNorrovio"] != DBNull.Value)
                            companhia.CodigoSituacaoRegistroNorrovio = int.Parse(reader["CodigoSituacaoRegistroNorrovio"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. This method has no finally, so FecharConexao is not called.
                throw;
            }

            // Null means no TFRECOAB registration has this participant type and code together.
            return companhia;
        }

        /// <summary>
        /// The lookup filters on the registry code alone. If the same code exists under more than
        /// one participant type, the row returned is whichever the database yields first, since
        /// there is no ORDER BY.
        /// </summary>
        public CompanhiaAberta SelecionarPorCodNORROVIO(string codigoNorrovio)
        {
            // Stays null when the code has no joined TFRECOAB row.
            CompanhiaAberta companhia = null;

            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT ");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio");
                query.Append(", RegistroNorrovio.COD_NORROVIO CodigoNorrovio");
                query.Append(", RegistroNorrovio.COD_TIPO_PAR CodigoTipoParticipante");
                query.Append(", RegistroNorrovio.IND_SA_ATVA IndicadorSociedadeAnonimaAtiva");
                query.Append(", CompanhiaAberta.NOME_RSOC_COAB NomeRazaoSocialCompanhiaAberta");
                query.Append(", CompanhiaAberta.NUM_CNPJ_COAB NumeroCnpjCompanhiaAberta");
                query.Append(", CompanhiaAberta.COD_CATG_EMSS CodigoCategoriaEmissor");
                query.Append(", CompanhiaAberta.COD_SITU_COAB CodigoSituacaoCompanhiaAberta");
                query.Append(", CompanhiaAberta.COD_SITU_REG_NORROVIO CodigoSituacaoRegistroNorrovio");
                query.Append(" FROM");
                query.Append(" TFRECOAB CompanhiaAberta");
                query.Append(" INNER JOIN");
                query.Append(" TFREREG_NORROVIO RegistroNorrovio");
                query.Append(" ON");
                query.Append(" RegistroNorrovio.NUM_SEQ_REG_NORROVIO = CompanhiaAberta.NUM_SEQ_REG_NORROVIO");
                query.Append(" WHERE");
                // Only the registry code filters here, unlike the two-argument Selecionar, which
                // also requires the participant type.
                query.Append(" RegistroNorrovio.COD_NORROVIO = @CodigoNorrovio");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@CodigoNorrovio", codigoNorrovio);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A code shared by several registrations still yields one entity, built from
                    // the first row read.
                    if (reader.Read())
                    {
                        companhia = new CompanhiaAberta();

                        // The mapping is identical to that of the two-argument Selecionar, column
                        // for column.
                        companhia.NumeroSequencialRegistroNorrovio = int.Parse(reader["NumeroSequencialRegistroNorrovio"].ToString(), Entidades.Idioma.Cultura);
                        companhia.CodigoNorrovio = reader["CodigoNorrovio"].ToString();
                        companhia.CodigoTipoParticipante = int.Parse(reader["CodigoTipoParticipante"].ToString(), Entidades.Idioma.Cultura);
                        companhia.IndicadorSociedadeAnonimaAtiva = bool.Parse(reader["IndicadorSociedadeAnonimaAtiva"].ToString());

                        if (reader["NomeRazaoSocialCompanhiaAberta"] != DBNull.Value)
                            companhia.NomeRazaoSocialCompanhiaAberta = reader["NomeRazaoSocialCompanhiaAberta"].ToString();

                        if (reader["NumeroCnpjCompanhiaAberta"] != DBNull.Value)
                            companhia.NumeroCnpjCompanhiaAberta = reader["NumeroCnpjCompanhiaAberta"].ToString();

                        if (reader["CodigoCategoriaEmissor"] != DBNull.Value)
                            companhia.CodigoCategoriaEmissor = int.Parse(reader["CodigoCategoriaEmissor"].ToString());

                        if (reader["CodigoSituacaoCompanhiaAberta"] != DBNull.Value)
                            companhia.CodigoSituacaoCompanhiaAberta = int.Parse(reader["CodigoSituacaoCompanhiaAberta"].ToString());

                        if (reader["CodigoSituacaoRegistroNorrovio"] != DBNull.Value)
                            companhia.CodigoSituacaoRegistroNorrovio = int.Parse(reader["CodigoSituacaoRegistroNorrovio"].ToString());
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, with no finally block.
                throw;
            }

            // Callers have to handle null for a code with no joined company row.
            return companhia;
        }

        /// <summary>
        /// Returns the highest COD_NORROVIO among registrations of participant types 98 (named BDR by
        /// its parameter) and 99 (named Cia), counting only rows with IND_NORROVIO_VLDO = 0.
        /// </summary>
        public int SelecionarUltimoCodigoNorrovio()
        {
            // The result stays 0 unless a non-empty maximum is read.
            int retorno = 0;
            // Starting from an empty string lets the check below treat "no row" and "MAX returned
            // NULL" the same way.
            string codigoNorrovio = "";

            try
            {
                StringBuilder query = new StringBuilder();

                query.Append(" SELECT");
                // MAX compares values in the column's own type. If COD_NORROVIO is stored as text,
                // the comparison goes character by character, so "900" ranks above "1000" unless
                // every code has the same width.
                query.Append(" MAX(RegistroNorrovio.COD_NORROVIO) CodigoNorrovio");
                query.Append(" FROM");
                query.Append(" TFREREG_NORROVIO RegistroNorrovio");
                query.Append(" WHERE");
                // The parentheses group the two participant-type tests, so the IND_NORROVIO_VLDO
                // filter applies to both. Without them AND would bind tighter than OR, and type 98
                // rows would skip that filter.
                query.Append(" (RegistroNorrovio.COD_TIPO_PAR = @CodigoTipoParticipanteBDR or ");
                query.Append("  RegistroNorrovio.COD_TIPO_PAR = @CodigoTipoParticipanteCia)");
                query.Append(" AND RegistroNorrovio.IND_NORROVIO_VLDO = 0 ");

                Database.CreateSqlStringCommand(query.ToString());
                // The two participant types are fixed values, 98 and 99, bound as parameters
                // instead of coming from the caller.
                Database.AddInParameter("@CodigoTipoParticipanteBDR", 98);
                Database.AddInParameter("@CodigoTipoParticipanteCia", 99);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // When the filter matches nothing, MAX still returns one row holding NULL.
                        // Its ToString() is empty, which leads to the 0 result below.
                        codigoNorrovio = reader["CodigoNorrovio"].ToString();
                    }
                }

                // For example, a maximum of "004512" parses to 4512, and no matching rows gives 0.
                // A code containing non-digit characters makes int.Parse throw.
                if (!string.IsNullOrEmpty(codigoNorrovio))
                    retorno = int.Parse(codigoNorrovio);
                else
                    retorno = 0;
            }
            catch (Exception)
            {
                // Rethrows unchanged, including a FormatException from the parse above.
                throw;
            }

            // The value is the current highest code, not the next free one. Any increment is left
            // to the caller.
            return retorno;
        }
        #endregion

        #region Métodos atualizar

        /// <summary>
        /// Updates only the TFRECOAB columns listed below. Dates and fiscal-year fields are left
        /// unchanged. Negative codes are written as they are, not converted to NULL as in
        /// AtualizarCompleto.
        /// </summary>
        public void Atualizar(CompanhiaAberta companhia)
        {

            // The try is there for its finally. The catch only rethrows, and the finally closes
            // the connection on either path.
            try
            {

                StringBuilder query = new StringBuilder();

                query.Append("UPDATE");
                query.Append(" TFRECOAB");
                query.Append(" SET");
                query.Append(" NOME_RSOC_COAB = @RazaoSocial ");
                query.Append(", NUM_CNPJ_COAB = @Cnpj ");
                query.Append(", COD_CATG_EMSS = @CodigoCategoriaEmissor ");
                query.Append(", COD_SITU_REG_NORROVIO = @CodigoSituacaoRegistroNorrovio ");
                query.Append(", COD_SITU_COAB = @CodigoSituacaoCompanhiaAberta ");
                query.Append(", COD_TIPO_EMP = @CodigoTipoEmpresa ");
                query.Append(", COD_SETO_ATVD_EMP = @CodigoAtividadeEmpresa ");
                query.Append(", COD_ESPE_CACI = @CodigoEspecieControleAcionario ");
                // The row is matched by NUM_SEQ_REG_NORROVIO. An entity whose number does not exist
                // updates nothing and raises no error.
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio");

                Database.CreateSqlStringCommand(query.ToString());
                // Parameter names differ from the entity properties here; for example @RazaoSocial
                // carries NomeRazaoSocialCompanhiaAberta. What ties each value to a column is the
                // placeholder name in the SET clause.
                Database.AddInParameter("@RazaoSocial", companhia.NomeRazaoSocialCompanhiaAberta);
                Database.AddInParameter("@Cnpj", companhia.NumeroCnpjCompanhiaAberta);
                Database.AddInParameter("@CodigoCategoriaEmissor", companhia.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", companhia.CodigoSituacaoRegistroNorrovio);
                Database.AddInParameter("@CodigoSituacaoCompanhiaAberta", companhia.CodigoSituacaoCompanhiaAberta);
                // TipoEmpresa is written to COD_TIPO_EMP through the @CodigoTipoEmpresa
                // placeholder.
                Database.AddInParameter("@CodigoTipoEmpresa", companhia.TipoEmpresa);
                Database.AddInParameter("@CodigoAtividadeEmpresa", companhia.CodigoSetorAtividadeEmpresa);
                Database.AddInParameter("@CodigoEspecieControleAcionario", companhia.CodigoEspecieControleAcionario);
                // The sequence number is used only in the WHERE clause, so it selects the row and
                // is not changed by this update.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", companhia.NumeroSequencialRegistroNorrovio);

                // No affected-row count is returned to the caller.
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged, and the finally block below still runs.
                throw;
            }
            finally
            {
                // The finally block runs FecharConexao whether the update succeeds or fails.
                FecharConexao();
            }

        }

        /// <summary>
        /// A null entity is silently ignored here, whereas Salvar throws. This method also has no
        /// finally block calling FecharConexao.
        /// </summary>
        public void AtualizarCompleto(CompanhiaAberta companhiaAberta)
        {
            // All the work sits inside this check with no try block, so an exception from the
            // database reaches the caller directly.
            if (companhiaAberta != null)
            {
                StringBuilder query = new StringBuilder();

                // The SET clause covers the same seventeen columns that SalvarCompleto inserts,
                // leaving out only the sequence number, which is used in WHERE.
                query.Append(" UPDATE TFRECOAB SET ");
                query.Append(" NOME_RSOC_COAB = @NomeRazaoSocialCompanhiaAberta, ");
                query.Append(" NUM_CNPJ_COAB = @NumeroCnpjCompanhiaAberta, ");
                query.Append(" COD_CATG_EMSS = @CodigoCategoriaEmissor, ");
                query.Append(" COD_SITU_REG_NORROVIO = @CodigoSituacaoRegistroNorrovio, ");
                query.Append(" COD_SITU_COAB = @CodigoSituacaoCompanhiaAberta, ");
                query.Append(" NUM_DIA_ENCR_EXSO = @NumeroMesEncerramentoExercicioSocial, ");
                query.Append(" NUM_MES_ENCR_EXSO = @NumeroAnoEncerramentoExercicioSocial, ");
                query.Append(" COD_TIPO_EMP = @TipoEmpresa, ");
                query.Append(" DATA_REG_NORROVIO = @DataRegistroNorrovio, ");
                query.Append(" DATA_INIC_RAZ_SOCL = @DataInicioRazaoSocial, ");
                query.Append(" DATA_CNST_EMP = @DataConstituicaoEmpresa, ");
                query.Append(" DATA_INIC_SITU_COAB = @DataInicioSituacaoCompanhiaAberta, ");
                query.Append(" DATA_INIC_SITU_REG_NORROVIO = @DataInicioSituacaoRegistroNorrovio, ");
                query.Append(" COD_SETO_ATVD_EMP = @CodigoSetorAtividadeEmpresa, ");
                query.Append(" COD_ESPE_CACI = @CodigoEspecieControleAcionario, ");
                query.Append(" DATA_ULT_ALTE_CACI = @DataUltimaAlteracaoControleAcionario, ");
                query.Append(" DATA_REG_ATU_CATG_EMSS_NORROVIO = @DataRegistroAtualCategoriaEmissorNorrovio ");
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio");

                // The command is created first, and each if/else below adds exactly one parameter,
                // so every placeholder in the statement gets a value whichever branch runs.
                Database.CreateSqlStringCommand(query.ToString());
                // The key and the two text fields are bound as given. A null name or CNPJ is
                // passed on without a check here.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", companhiaAberta.NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@NomeRazaoSocialCompanhiaAberta", companhiaAberta.NomeRazaoSocialCompanhiaAberta);
                Database.AddInParameter("@NumeroCnpjCompanhiaAberta", companhiaAberta.NumeroCnpjCompanhiaAberta);

                // A negative code is the entity's way of saying "no value" and is stored as NULL.
                // For example, -1 becomes NULL while 0 is stored as 0.
                if (companhiaAberta.CodigoCategoriaEmissor < 0)
                    Database.AddInParameter("@CodigoCategoriaEmissor", null);
                else
                    Database.AddInParameter("@CodigoCategoriaEmissor", companhiaAberta.CodigoCategoriaEmissor);

                // The same rule applies here: a CodigoSituacaoRegistroNorrovio of -2 is sent as
                // null, while 5 is sent as 5.
                if (companhiaAberta.CodigoSituacaoRegistroNorrovio < 0)
                    Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", null);
                else
                    Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", companhiaAberta.CodigoSituacaoRegistroNorrovio);

                if (companhiaAberta.CodigoSituacaoCompanhiaAberta < 0)
                    Database.AddInParameter("@CodigoSituacaoCompanhiaAberta", null);
                else
                    Database.AddInParameter("@CodigoSituacaoCompanhiaAberta", companhiaAberta.CodigoSituacaoCompanhiaAberta);

                // The same rule covers the two fiscal-year numbers, and zero passes through as 0.
                if (companhiaAberta.NumeroMesEncerramentoExercicioSocial < 0)
                    Database.AddInParameter("@NumeroMesEncerramentoExercicioSocial", null);
                else
                    Database.AddInParameter("@NumeroMesEncerramentoExercicioSocial", companhiaAberta.NumeroMesEncerramentoExercicioSocial);

                if (companhiaAberta.NumeroAnoEncerramentoExercicioSocial < 0)
                    Database.AddInParameter("@NumeroAnoEncerramentoExercicioSocial", null);
                else
                    Database.AddInParameter("@NumeroAnoEncerramentoExercicioSocial", companhiaAberta.NumeroAnoEncerramentoExercicioSocial);

                // A type of -1 is sent as null here, while Atualizar would write -1 itself.
                if (companhiaAberta.TipoEmpresa < 0)
                    Database.AddInParameter("@TipoEmpresa", null);
                else
                    Database.AddInParameter("@TipoEmpresa", companhiaAberta.TipoEmpresa);

                // Dates are passed as they come from the entity, with no NULL mapping. Whatever
                // default the entity holds is written to the column.
                Database.AddInParameter("@DataRegistroNorrovio", companhiaAberta.DataRegistroNorrovio);
                Database.AddInParameter("@DataInicioRazaoSocial", companhiaAberta.DataInicioRazaoSocial);
                Database.AddInParameter("@DataConstituicaoEmpresa", companhiaAberta.DataConstituicaoEmpresa);
                Database.AddInParameter("@DataInicioSituacaoCompanhiaAberta", companhiaAberta.DataInicioSituacaoCompanhiaAberta);
                Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", companhiaAberta.DataInicioSituacaoRegistroNorrovio);

                // The sector and control-type codes follow the same negative rule after the dates.
                if (companhiaAberta.CodigoSetorAtividadeEmpresa < 0)
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", null);
                else
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", companhiaAberta.CodigoSetorAtividadeEmpresa);

                if (companhiaAberta.CodigoEspecieControleAcionario < 0)
                    Database.AddInParameter("@CodigoEspecieControleAcionario", null);
                else
                    Database.AddInParameter("@CodigoEspecieControleAcionario", companhiaAberta.CodigoEspecieControleAcionario);

                // These two dates, like the ones above, are bound with no check for a default
                // value.
                Database.AddInParameter("@DataUltimaAlteracaoControleAcionario", companhiaAberta.DataUltimaAlteracaoControleAcionario);
                Database.AddInParameter("@DataRegistroAtualCategoriaEmissorNorrovio", companhiaAberta.DataRegistroAtualCategoriaEmissorNorrovio);

                // No affected-row count comes back, so an entity whose number matches no row goes
                // unnoticed.
                Database.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Changes only the registry code on TFREREG_NORROVIO. Documents that still reference the old
        /// code are re-linked separately through AtualizarDocumentosIPE.
        /// </summary>
        public void AtualizarCodigoNORROVIO(int numeroSequencialNORROVIO, string codigoNORROVIO)
        {
            try
            {

                StringBuilder query = new StringBuilder();

                query.Append("UPDATE");
                query.Append(" TFREREG_NORROVIO");
                query.Append(" SET");
                // Only COD_NORROVIO changes. The sequence number stays, so TFRECOAB rows and
                // TFREDOCM filings keyed by that number still point at this registration.
                query.Append(" COD_NORROVIO = @CodigoNORROVIO ");
                // The method does not check that the new code is unused. Whether a duplicate is
                // accepted depends on the table's constraints.
                query.Append(" WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@CodigoNORROVIO", codigoNORROVIO);
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialNORROVIO);

                // A number that does not exist changes no row and raises no error.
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
        /// Copies the company's current registration data into the form rows of every filing for
        /// this registration that has no delivery protocol yet. Filings already submitted keep the
        /// data they were filed with.
        /// </summary>
        public void AtualizarDocumentosNaoEntregues(int numeroSequencialNORROVIO, CompanhiaAberta companhia)
        {
            try
            {

                StringBuilder query = new StringBuilder();

                // TFREFRML_CAD rows are not filtered by registration number directly. They are
                // reached through NUM_SEQ_DOCM, by way of TFREDOCM.
                query.Append("UPDATE");
                query.Append(" TFREFRML_CAD ");
                query.Append(" SET ");
                query.Append(" COD_SITU_REG_NORROVIO = @CodigoSituacaoRegistroNorrovio, ");
                query.Append(" COD_CATG_EMSS = @CodigoCategoriaEmissor, ");
                query.Append(" COD_SITU_EMSS = @CodigoSituacaoEmissor, ");
                // COD_TIPO_PAR on the form rows is overwritten with the entity's participant type
                // as well.
                query.Append(" COD_TIPO_PAR = @CodigoTipoParticipante, ");
                query.Append(" NUM_CNPJ_EMP = @NumeroCnpj, ");
                query.Append(" cod_seto_atvd_emp = @SetorAtividade, ");
                query.Append(" cod_espe_caci = @EspecieControleAcionario, ");
                query.Append(" NOME_EMP = @NomeEmpresa ");
                // A filing counts as not yet submitted when NUM_PROT_ENTR is NULL or contains only
                // spaces. For example, a value of '   ' is trimmed to '' and the row is updated.
                query.Append(" WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio AND (NUM_PROT_ENTR IS NULL or ltrim(rtrim(NUM_PROT_ENTR)) = '')) ");

                Database.CreateSqlStringCommand(query.ToString());
                // The registration number comes from the separate argument, not from
                // companhia.NumeroSequencialRegistroNorrovio. The two may differ, and only the argument
                // selects the filings.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialNORROVIO);
                // Values are bound without the negative-to-null rule of AtualizarCompleto, so a
                // code of -1 is written to the forms as -1.
                Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", companhia.CodigoSituacaoRegistroNorrovio);
                Database.AddInParameter("@CodigoCategoriaEmissor", companhia.CodigoCategoriaEmissor);
                // COD_SITU_EMSS on the form takes the entity's CodigoSituacaoCompanhiaAberta,
                // because the column names differ between the two tables.
                Database.AddInParameter("@CodigoSituacaoEmissor", companhia.CodigoSituacaoCompanhiaAberta);
                Database.AddInParameter("@CodigoTipoParticipante", companhia.CodigoTipoParticipante);
                Database.AddInParameter("@NumeroCnpj", companhia.NumeroCnpjCompanhiaAberta);
                // The form's NOME_EMP receives the company name from
                // NomeRazaoSocialCompanhiaAberta.
                Database.AddInParameter("@NomeEmpresa", companhia.NomeRazaoSocialCompanhiaAberta);
                Database.AddInParameter("@SetorAtividade", companhia.CodigoSetorAtividadeEmpresa);
                Database.AddInParameter("@EspecieControleAcionario", companhia.CodigoEspecieControleAcionario);
                // One UPDATE covers every form row of every pending filing for the registration.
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
        /// Clears data_reg_atu_catg_emss_norrovio on the forms of filings not yet submitted for this
        /// registration. It uses the same not-submitted rule as AtualizarDocumentosNaoEntregues.
        /// </summary>
        public void AtualizarDocumentosNaoEntreguesDataRegistroAtualCategoria(int numeroSequencialNORROVIO)
        {
            try
            {

                StringBuilder query = new StringBuilder();

                // Unlike AtualizarDocumentosNaoEntregues, this writes a single column and takes no
                // entity.
                query.Append("UPDATE");
                query.Append(" TFREFRML_CAD ");
                query.Append(" SET ");
                // The null is written in the SQL text itself, so no value parameter is needed, and
                // the only parameter is the registration number.
                query.Append(" data_reg_atu_catg_emss_norrovio = null ");
                // A filing whose NUM_PROT_ENTR holds any non-space character keeps its stored
                // date.
                query.Append(" WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio AND (NUM_PROT_ENTR IS NULL or ltrim(rtrim(NUM_PROT_ENTR)) = '')) ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialNORROVIO);
                // Rows that are already null are matched again and stay null. The statement does
                // not fail when no filing is pending.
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
        /// Clears data_inic_situ_reg_norrovio on the forms of this registration's filings that are not
        /// yet submitted. The selection rule is the same as above.
        /// </summary>
        public void AtualizarDocumentosNaoEntreguesDataInicioSituacaoRegNORROVIO(int numeroSequencialNORROVIO)
        {
            try
            {

                StringBuilder query = new StringBuilder();

                query.Append("UPDATE");
                query.Append(" TFREFRML_CAD ");
                query.Append(" SET ");
                // Only this column is cleared. The other registration dates on the form rows are
                // left as they are.
                query.Append(" data_inic_situ_reg_norrovio = null ");
                query.Append(" WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio AND (NUM_PROT_ENTR IS NULL or ltrim(rtrim(NUM_PROT_ENTR)) = '')) ");

                Database.CreateSqlStringCommand(query.ToString());
                // The argument is an int here, while Selecionar and Excluir take the sequence
                // number as a long.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialNORROVIO);
                Database.ExecuteNonQuery();

            }
            catch (Exception)
            {
                // Rethrows unchanged, and the finally block then runs FecharConexao.
                throw;
            }
            finally
            {
                FecharConexao();
            }

        }

        /// <summary>
        /// Clears data_inic_situ_emss on the forms of this registration's filings that are not yet
        /// submitted. The selection rule is the same as above.
        /// </summary>
        public void AtualizarDocumentosNaoEntreguesDataInicioSituacaoEmissor(int numeroSequencialNORROVIO)
        {
            try
            {

                StringBuilder query = new StringBuilder();

                query.Append("UPDATE");
                query.Append(" TFREFRML_CAD ");
                query.Append(" SET ");
                // Only this one column is cleared, and every other column of the matched form rows
                // stays unchanged.
                query.Append(" data_inic_situ_emss = null ");
                // The subquery is the same pending-filing filter used by the three other methods
                // that write TFREFRML_CAD, so a change to that rule has to be made in all four.
                query.Append(" WHERE NUM_SEQ_DOCM IN (SELECT NUM_SEQ_DOCM FROM TFREDOCM WHERE NUM_SEQ_REG_NORROVIO = @NumeroSequencialRegistroNorrovio AND (NUM_PROT_ENTR IS NULL or ltrim(rtrim(NUM_PROT_ENTR)) = '')) ");

                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", numeroSequencialNORROVIO);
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

        #endregion

        #region Métodos salvar

        /// <summary>
        /// Inserts only the basic TFRECOAB columns. The NUM_SEQ_REG_NORROVIO value must already be set
        /// on the entity, because it is written as given rather than generated here.
        /// </summary>
        public void Salvar(CompanhiaAberta companhia)
        {

            // A null entity is rejected before any command is built, so no partial work is done.
            if (companhia == null)
                throw new Exception("Parâmetro não pode ser nulo!");

            try
            {
                StringBuilder query = new StringBuilder();

                // The column list and the VALUES list are positional: the nth column receives the
                // nth placeholder. Adding a column means adding its placeholder at the same
                // position.
                query.Append("INSERT INTO");
                query.Append(" TFRECOAB");
                query.Append(" (NOME_RSOC_COAB");
                query.Append(", NUM_CNPJ_COAB");
                query.Append(", COD_CATG_EMSS");
                query.Append(", COD_SITU_REG_NORROVIO");
                query.Append(", COD_SITU_COAB");
                query.Append(", COD_TIPO_EMP");
                query.Append(", COD_SETO_ATVD_EMP");
                query.Append(", COD_ESPE_CACI");
                query.Append(", NUM_SEQ_REG_NORROVIO)");
                query.Append(" VALUES");
                query.Append(" (@RazaoSocial");
                query.Append(", @Cnpj");
                query.Append(", @CodigoCategoriaEmissor");
                query.Append(", @CodigoSituacaoRegistroNorrovio");
                query.Append(", @CodigoSituacaoCompanhiaAberta");
                query.Append(", @CodigoTipoEmpresa");
                query.Append(", @CodigoAtividadeEmpresa");
                query.Append(", @CodigoEspecieControleAcionario");
                query.Append(", @NumeroSequencialRegistroNorrovio)");

                Database.CreateSqlStringCommand(query.ToString());
                // The codes are bound raw here, without the negative-to-null rule SalvarCompleto
                // applies, so -1 is inserted as -1.
                Database.AddInParameter("@RazaoSocial", companhia.NomeRazaoSocialCompanhiaAberta);
                Database.AddInParameter("@Cnpj", companhia.NumeroCnpjCompanhiaAberta);
                Database.AddInParameter("@CodigoCategoriaEmissor", companhia.CodigoCategoriaEmissor);
                Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", companhia.CodigoSituacaoRegistroNorrovio);
                Database.AddInParameter("@CodigoSituacaoCompanhiaAberta", companhia.CodigoSituacaoCompanhiaAberta);
                Database.AddInParameter("@CodigoTipoEmpresa", companhia.TipoEmpresa);
                Database.AddInParameter("@CodigoAtividadeEmpresa", companhia.CodigoSetorAtividadeEmpresa);
                Database.AddInParameter("@CodigoEspecieControleAcionario", companhia.CodigoEspecieControleAcionario);
                // Salvar does not first look for an existing TFRECOAB row with this number.
                // Whether a duplicate is rejected or inserted depends on the table's keys.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", companhia.NumeroSequencialRegistroNorrovio);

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
        /// Inserts every TFRECOAB column, applying the same negative-to-NULL rule as
        /// AtualizarCompleto. A null entity inserts nothing and raises no error.
        /// </summary>
        public void SalvarCompleto(CompanhiaAberta companhiaAberta)
        {
            // No try block surrounds the insert. Database errors reach the caller directly, and
            // FecharConexao is not called afterwards.
            if (companhiaAberta != null)
            {
                StringBuilder query = new StringBuilder();

                // Eighteen columns are listed, and the VALUES list below keeps the same order, one
                // placeholder per column.
                query.Append(" INSERT INTO TFRECOAB ( ");
                query.Append(" NUM_SEQ_REG_NORROVIO, ");
                query.Append(" NOME_RSOC_COAB, ");
                query.Append(" NUM_CNPJ_COAB, ");
                query.Append(" COD_CATG_EMSS, ");
                query.Append(" COD_SITU_REG_NORROVIO, ");
                query.Append(" COD_SITU_COAB, ");
                query.Append(" NUM_DIA_ENCR_EXSO, ");
                query.Append(" NUM_MES_ENCR_EXSO, ");
                query.Append(" COD_TIPO_EMP, ");
                query.Append(" DATA_REG_NORROVIO, ");
                query.Append(" DATA_INIC_RAZ_SOCL, ");
                query.Append(" DATA_CNST_EMP, ");
                query.Append(" DATA_INIC_SITU_COAB, ");
                query.Append(" DATA_INIC_SITU_REG_NORROVIO, ");
                query.Append(" COD_SETO_ATVD_EMP, ");
                query.Append(" COD_ESPE_CACI, ");
                query.Append(" DATA_ULT_ALTE_CACI, ");
                query.Append(" DATA_REG_ATU_CATG_EMSS_NORROVIO ");
                query.Append(" ) VALUES ( ");
                query.Append(" @NumeroSequencialRegistroNorrovio, ");
                query.Append(" @NomeRazaoSocialCompanhiaAberta, ");
                query.Append(" @NumeroCnpjCompanhiaAberta, ");
                query.Append(" @CodigoCategoriaEmissor, ");
                query.Append(" @CodigoSituacaoRegistroNorrovio, ");
                query.Append(" @CodigoSituacaoCompanhiaAberta, ");
                query.Append(" @NumeroMesEncerramentoExercicioSocial, ");
                query.Append(" @NumeroAnoEncerramentoExercicioSocial, ");
                query.Append(" @TipoEmpresa, ");
                query.Append(" @DataRegistroNorrovio, ");
                query.Append(" @DataInicioRazaoSocial, ");
                query.Append(" @DataConstituicaoEmpresa, ");
                query.Append(" @DataInicioSituacaoCompanhiaAberta, ");
                query.Append(" @DataInicioSituacaoRegistroNorrovio, ");
                query.Append(" @CodigoSetorAtividadeEmpresa, ");
                query.Append(" @CodigoEspecieControleAcionario, ");
                query.Append(" @DataUltimaAlteracaoControleAcionario, ");
                query.Append(" @DataRegistroAtualCategoriaEmissorNorrovio ");
                query.Append(" ) ");

                // As in AtualizarCompleto, each if/else below adds exactly one parameter, so all
                // eighteen placeholders are bound whichever branches run.
                Database.CreateSqlStringCommand(query.ToString());
                // The key and the two text fields are bound first and as given. Only the numeric
                // codes get the negative check.
                Database.AddInParameter("@NumeroSequencialRegistroNorrovio", companhiaAberta.NumeroSequencialRegistroNorrovio);
                Database.AddInParameter("@NomeRazaoSocialCompanhiaAberta", companhiaAberta.NomeRazaoSocialCompanhiaAberta);
                Database.AddInParameter("@NumeroCnpjCompanhiaAberta", companhiaAberta.NumeroCnpjCompanhiaAberta);

                // A negative code means "no value" and is stored as NULL; zero and positive codes
                // are stored as they are.
                if (companhiaAberta.CodigoCategoriaEmissor < 0)
                    Database.AddInParameter("@CodigoCategoriaEmissor", null);
                else
                    Database.AddInParameter("@CodigoCategoriaEmissor", companhiaAberta.CodigoCategoriaEmissor);

                if (companhiaAberta.CodigoSituacaoRegistroNorrovio < 0)
                    Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", null);
                else
                    Database.AddInParameter("@CodigoSituacaoRegistroNorrovio", companhiaAberta.CodigoSituacaoRegistroNorrovio);

                // Zero passes the check and is inserted as 0. Only values below zero are replaced.
                if (companhiaAberta.CodigoSituacaoCompanhiaAberta < 0)
                    Database.AddInParameter("@CodigoSituacaoCompanhiaAberta", null);
                else
                    Database.AddInParameter("@CodigoSituacaoCompanhiaAberta", companhiaAberta.CodigoSituacaoCompanhiaAberta);

                if (companhiaAberta.NumeroMesEncerramentoExercicioSocial < 0)
                    Database.AddInParameter("@NumeroMesEncerramentoExercicioSocial", null);
                else
                    Database.AddInParameter("@NumeroMesEncerramentoExercicioSocial", companhiaAberta.NumeroMesEncerramentoExercicioSocial);

                if (companhiaAberta.NumeroAnoEncerramentoExercicioSocial < 0)
                    Database.AddInParameter("@NumeroAnoEncerramentoExercicioSocial", null);
                else
                    Database.AddInParameter("@NumeroAnoEncerramentoExercicioSocial", companhiaAberta.NumeroAnoEncerramentoExercicioSocial);

                if (companhiaAberta.TipoEmpresa < 0)
                    Database.AddInParameter("@TipoEmpresa", null);
                else
                    Database.AddInParameter("@TipoEmpresa", companhiaAberta.TipoEmpresa);

                // The dates are bound as the entity holds them, with no check.
                Database.AddInParameter("@DataRegistroNorrovio", companhiaAberta.DataRegistroNorrovio);
                Database.AddInParameter("@DataInicioRazaoSocial", companhiaAberta.DataInicioRazaoSocial);
                Database.AddInParameter("@DataConstituicaoEmpresa", companhiaAberta.DataConstituicaoEmpresa);
                Database.AddInParameter("@DataInicioSituacaoCompanhiaAberta", companhiaAberta.DataInicioSituacaoCompanhiaAberta);
                Database.AddInParameter("@DataInicioSituacaoRegistroNorrovio", companhiaAberta.DataInicioSituacaoRegistroNorrovio);

                if (companhiaAberta.CodigoSetorAtividadeEmpresa < 0)
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", null);
                else
                    Database.AddInParameter("@CodigoSetorAtividadeEmpresa", companhiaAberta.CodigoSetorAtividadeEmpresa);

                if (companhiaAberta.CodigoEspecieControleAcionario < 0)
                    Database.AddInParameter("@CodigoEspecieControleAcionario", null);
                else
                    Database.AddInParameter("@CodigoEspecieControleAcionario", companhiaAberta.CodigoEspecieControleAcionario);

                // The last two parameters complete the VALUES list, matching the order of the
                // column list.
                Database.AddInParameter("@DataUltimaAlteracaoControleAcionario", companhiaAberta.DataUltimaAlteracaoControleAcionario);
                Database.AddInParameter("@DataRegistroAtualCategoriaEmissorNorrovio", companhiaAberta.DataRegistroAtualCategoriaEmissorNorrovio);

                // Nothing is returned, so a caller learns of failure only through an exception.
                Database.ExecuteNonQuery();
            }
        }

        #endregion

        #region Métodos carregar

        /// <summary>
        /// Returns only registrations with IND_SA_ATVA = 1, ordered by company name. When nothing
        /// matches, the result is an empty list rather than null.
        /// </summary>
        public List<CompanhiaAberta> Listar()
        {
            List<CompanhiaAberta> lista = new List<CompanhiaAberta>();

            try
            {
                StringBuilder query = new StringBuilder();

                // Columns are qualified with the full table names, because this query uses no
                // table aliases.
                query.Append(" SELECT");
                query.Append(" TFREREG_NORROVIO.COD_NORROVIO CodigoNorrovio, ");
                query.Append(" TFREREG_NORROVIO.COD_TIPO_PAR CodigoTipoParticipante, ");
                query.Append(" TFREREG_NORROVIO.IND_SA_ATVA IndicadorSociedadeAnonimaAtiva, ");
                query.Append(" TFRECOAB.NUM_SEQ_REG_NORROVIO NumeroSequencialRegistroNorrovio, ");
                query.Append(" TFRECOAB.NOME_RSOC_COAB NomeRazaoSocialCompanhiaAberta, ");
                query.Append(" TFRECOAB.NUM_CNPJ_COAB NumeroCnpjCompanhiaAberta, ");
                query.Append(" TFRECOAB.COD_CATG_EMSS CodigoCategoriaEmissor, ");
                query.Append(" TFRECOAB.COD_SITU_REG_NORROVIO CodigoSituacaoRegistroNorrovio, ");
                query.Append(" TFRECOAB.COD_SITU_COAB CodigoSituacaoCompanhiaAberta, ");
                query.Append(" TFRECOAB.NUM_DIA_ENCR_EXSO NumeroMesEncerramentoExercicioSocial, ");
                query.Append(" TFRECOAB.NUM_MES_ENCR_EXSO NumeroAnoEncerramentoExercicioSocial, ");
                query.Append(" TFRECOAB.COD_TIPO_EMP TipoEmpresa, ");
                query.Append(" TFRECOAB.DATA_REG_NORROVIO DataRegistroNorrovio, ");
                query.Append(" TFRECOAB.DATA_INIC_RAZ_SOCL DataInicioRazaoSocial, ");
                query.Append(" TFRECOAB.DATA_CNST_EMP DataConstituicaoEmpresa, ");
                query.Append(" TFRECOAB.DATA_INIC_SITU_COAB DataInicioSituacaoCompanhiaAberta, ");
                query.Append(" TFRECOAB.DATA_INIC_SITU_REG_NORROVIO DataInicioSituacaoRegistroNorrovio, ");
                query.Append(" TFRECOAB.COD_SETO_ATVD_EMP CodigoSetorAtividadeEmpresa, ");
                query.Append(" TFRECOAB.COD_ESPE_CACI CodigoEspecieControleAcionario, ");
                query.Append(" TFRECOAB.DATA_ULT_ALTE_CACI DataUltimaAlteracaoControleAcionario, ");
                query.Append(" TFRECOAB.DATA_REG_ATU_CATG_EMSS_NORROVIO DataRegistroAtualCategoriaEmissorNorrovio ");
                query.Append(" FROM");
                query.Append(" TFRECOAB");
                query.Append(" INNER JOIN");
                query.Append(" TFREREG_NORROVIO");
                query.Append(" ON");
                query.Append(" TFREREG_NORROVIO.NUM_SEQ_REG_NORROVIO = TFRECOAB.NUM_SEQ_REG_NORROVIO");
                query.Append(" WHERE");
                // Only registrations whose active flag is 1 are listed. Any other value, or NULL,
                // leaves the row out.
                query.Append(" TFREREG_NORROVIO.IND_SA_ATVA = 1");
                query.Append(" ORDER BY");
                // ORDER BY names the column alias, which the database resolves against the SELECT
                // list, so rows come sorted by company name.
                query.Append(" NomeRazaoSocialCompanhiaAberta");

                // No parameters are added, because the query has no placeholders.
                Database.CreateSqlStringCommand(query.ToString());

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // Each row produces its own new entity, so no values carry over from one
                    // company to the next.
                    while (reader.Read())
                    {
                        CompanhiaAberta companhia = new CompanhiaAberta();

                        // RetornarCampo receives the property's current value as its second
                        // argument, so each field starts from the entity's default before the
                        // column value is applied.
                        companhia.NumeroSequencialRegistroNorrovio = this.RetornarCampo(reader["NumeroSequencialRegistroNorrovio"], companhia.NumeroSequencialRegistroNorrovio);
                        // Every column, optional or not, goes through RetornarCampo. The loop has
                        // no explicit DBNull check or Parse call.
                        companhia.CodigoTipoParticipante = this.RetornarCampo(reader["CodigoTipoParticipante"], companhia.CodigoTipoParticipante);
                        companhia.CodigoNorrovio = this.RetornarCampo(reader["CodigoNorrovio"], companhia.CodigoNorrovio);
                        companhia.IndicadorSociedadeAnonimaAtiva = this.RetornarCampo(reader["IndicadorSociedadeAnonimaAtiva"], companhia.IndicadorSociedadeAnonimaAtiva);
                        companhia.NomeRazaoSocialCompanhiaAberta = this.RetornarCampo(reader["NomeRazaoSocialCompanhiaAberta"], companhia.NomeRazaoSocialCompanhiaAberta);
                        companhia.NumeroCnpjCompanhiaAberta = this.RetornarCampo(reader["NumeroCnpjCompanhiaAberta"], companhia.NumeroCnpjCompanhiaAberta);
                        companhia.CodigoCategoriaEmissor = this.RetornarCampo(reader["CodigoCategoriaEmissor"], companhia.CodigoCategoriaEmissor);
                        companhia.CodigoSituacaoRegistroNorrovio = this.RetornarCampo(reader["CodigoSituacaoRegistroNorrovio"], companhia.CodigoSituacaoRegistroNorrovio);
                        companhia.CodigoSituacaoCompanhiaAberta = this.RetornarCampo(reader["CodigoSituacaoCompanhiaAberta"], companhia.CodigoSituacaoCompanhiaAberta);
                        companhia.NumeroMesEncerramentoExercicioSocial = this.RetornarCampo(reader["NumeroMesEncerramentoExercicioSocial"], companhia.NumeroMesEncerramentoExercicioSocial);
                        companhia.NumeroAnoEncerramentoExercicioSocial = this.RetornarCampo(reader["NumeroAnoEncerramentoExercicioSocial"], companhia.NumeroAnoEncerramentoExercicioSocial);
                        companhia.TipoEmpresa = this.RetornarCampo(reader["TipoEmpresa"], companhia.TipoEmpresa);
                        companhia.DataRegistroNorrovio = this.RetornarCampo(reader["DataRegistroNorrovio"], companhia.DataRegistroNorrovio);
                        companhia.DataInicioRazaoSocial = this.RetornarCampo(reader["DataInicioRazaoSocial"], companhia.DataInicioRazaoSocial);
                        companhia.DataConstituicaoEmpresa = this.RetornarCampo(reader["DataConstituicaoEmpresa"], companhia.DataConstituicaoEmpresa);
                        companhia.DataInicioSituacaoCompanhiaAberta = this.RetornarCampo(reader["DataInicioSituacaoCompanhiaAberta"], companhia.DataInicioSituacaoCompanhiaAberta);
                        companhia.DataInicioSituacaoRegistroNorrovio = this.RetornarCampo(reader["DataInicioSituacaoRegistroNorrovio"], companhia.DataInicioSituacaoRegistroNorrovio);
                        companhia.CodigoSetorAtividadeEmpresa = this.RetornarCampo(reader["CodigoSetorAtividadeEmpresa"], companhia.CodigoSetorAtividadeEmpresa);
                        companhia.CodigoEspecieControleAcionario = this.RetornarCampo(reader["CodigoEspecieControleAcionario"], companhia.CodigoEspecieControleAcionario);
                        companhia.DataUltimaAlteracaoControleAcionario = this.RetornarCampo(reader["DataUltimaAlteracaoControleAcionario"], companhia.DataUltimaAlteracaoControleAcionario);
                        companhia.DataRegistroAtualCategoriaEmissorNorrovio = this.RetornarCampo(reader["DataRegistroAtualCategoriaEmissorNorrovio"], companhia.DataRegistroAtualCategoriaEmissorNorrovio);

                        // The entity is added only after all twenty-one fields are set.
                        lista.Add(companhia);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged. An exception in the middle of the loop discards the partly
                // built list.
                throw;
            }
            finally
            {
                // The connection is closed after the reader's using block has already disposed the
                // reader.
                FecharConexao();
            }

            return lista;

        }
        #endregion

        #region Métodos adicionais

        /// <summary>
        /// Moves every document row from the old registry code to the new one across eight tables.
        /// Each UPDATE runs as its own command, one after another.
        /// </summary>
        public void AtualizarDocumentosIPE(string codigoNorrovioAtual, string codigoNorrovioAntigo)
        {
            try
            {
                StringBuilder query = new StringBuilder();
                // If any statement in this sequence throws, the tables before it already hold the
                // new code and the tables after it still hold the old one.
                query.Append("UPDATE TIPARQ SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                // A query is built fresh for each table and passed to Executar, which binds both
                // codes to it.
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                // A new StringBuilder is used for each table, so the previous statement's text is
                // not carried into the next command.
                query = new StringBuilder();
                // Argument order matters. With codigoNorrovioAtual "123" and codigoNorrovioAntigo
                // "045", rows holding "045" become "123", and swapping the two would move them the
                // other way.
                query.Append("UPDATE HIPARQ SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                query = new StringBuilder();
                // Rows that already hold the new code are left as they are, since only the old
                // code is matched.
                query.Append("UPDATE TIPASSU_ARQ SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                query = new StringBuilder();
                query.Append("UPDATE TIPCANC_ARQ SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                query = new StringBuilder();
                // If both codes are equal, each statement rewrites the matching rows with the same
                // value.
                query.Append("UPDATE TIPDADO_RAPR SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                query = new StringBuilder();
                query.Append("UPDATE TIPOUTR_ASSU SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                query = new StringBuilder();
                query.Append("UPDATE TIPOUTR_LOC_PUBL SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

                query = new StringBuilder();
                query.Append("UPDATE TIPPUBL_ARQ SET COD_NORROVIO = @CodigoNorrovio WHERE COD_NORROVIO = @CodigoNorrovioAntigo");
                // No statement checks how many rows it changed, so a code absent from a table is
                // passed over silently.
                this.Executar(codigoNorrovioAtual, codigoNorrovioAntigo, query);

            }
            catch
            {
                throw;
            }
            finally
            {
                // FecharConexao runs once, either after all eight statements or after the one that
                // failed.
                FecharConexao();
            }
        }

        private void Executar(string codigoNorrovioAtual, string codigoNorrovioAntigo, StringBuilder query)
        {
            // query must contain both placeholders, because both parameters are bound on every
            // call.
            Database.CreateSqlStringCommand(query.ToString());
            Database.AddInParameter("@CodigoNorrovio", codigoNorrovioAtual);
            Database.AddInParameter("@CodigoNorrovioAntigo", codigoNorrovioAntigo);
            Database.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads TFREREG_NORROVIO alone, with no join, so it finds registrations of any participant
        /// type, including those with no TFRECOAB row. It fills only the code, the participant type
        /// and the sequence number.
        /// </summary>
        public CompanhiaAberta SelecionarCompanhia(string codigoNorrovio)
        {
            CompanhiaAberta companhia = null;

            try
            {
                StringBuilder query = new StringBuilder();
                // Without aliases, the reader below looks columns up by their table names.
                // AppendLine adds a line break at the end, which the database treats as
                // whitespace.
                query.AppendLine(" SELECT COD_NORROVIO, COD_TIPO_PAR, NUM_SEQ_REG_NORROVIO FROM TFREREG_NORROVIO WHERE COD_NORROVIO = @CodigoNorrovio ");
                Database.CreateSqlStringCommand(query.ToString());
                Database.AddInParameter("@CodigoNorrovio", codigoNorrovio);

                using (IDataReader reader = Database.ExecuteReader())
                {
                    // A code held by more than one registration yields only the first row read.
                    if (reader.Read())
                    {
                        companhia = new CompanhiaAberta();
                        // The code is copied as text, so a NULL gives an empty string.
                        companhia.CodigoNorrovio = reader["COD_NORROVIO"].ToString();
                        // These values are parsed with the current thread culture, and a NULL
                        // value makes int.Parse throw.
                        companhia.CodigoTipoParticipante = int.Parse(reader["COD_TIPO_PAR"].ToString());
                        // int.Parse caps the sequence number at 2147483647, even though Selecionar
                        // and Excluir accept a long. A larger value throws an OverflowException.
                        companhia.NumeroSequencialRegistroNorrovio = int.Parse(reader["NUM_SEQ_REG_NORROVIO"].ToString());
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Unlike the other single-row lookups, this one closes the connection in a finally
                // block.
                FecharConexao();
            }

            return companhia;
        }

        #endregion

        #region Métodos Auxiliares + Destrutor


        /// <summary>
        /// base.Dispose runs from the finally block, so the base class is disposed even if closing
        /// the connection throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Once _isDisposed is set, a repeated Dispose skips the close and goes straight to
                // the base.
                if (!_isDisposed)
                {
                    // When disposing is false, as on the finalizer path of the standard dispose
                    // pattern, the connection is left alone, since other managed objects may
                    // already have been finalized.
                    if (disposing)
                    {
                        FecharConexao();
                    }
                }
            }
            catch (Exception)
            {
                // An exception from FecharConexao still reaches the caller, after base.Dispose has
                // run in the finally block.
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Closes the connection only when it exists and is not already closed, so calling this a
        /// second time does nothing.
        /// </summary>
        private void FecharConexao()
        {
            // Only Closed is excluded, so a Broken or still-executing connection also reaches
            // Close.
            if (_conexao != null && _conexao.State != ConnectionState.Closed)
            {
                // Close leaves the object in place. _conexao is not set to null, so a later call
                // sees the Closed state instead.
                _conexao.Close();
            }
        }
        #endregion
    }
}
