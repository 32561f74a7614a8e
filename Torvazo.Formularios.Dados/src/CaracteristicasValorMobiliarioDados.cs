/*
 * Reads and writes the characteristics rows of table TFRECRAC_VLMO through the Database object,
 * one row per issue series. Every public method follows the same sequence on that shared object:
 * build the SQL text in a StringBuilder, call CreateSqlStringCommand, add the named input
 * parameters, then execute. AddInParameter and the Execute calls take no command argument, so they
 * act on the command most recently created. Salvar inserts a row and reads back its generated
 * identity with a second command. Atualizar rewrites the row found by series and certificate
 * number. Selecionar maps the first row for a series to an entity, or returns null.
 */
#region Using Directives
using System;
using System.Data;
using System.Text;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
#endregion

namespace Torvazo.Formularios.Dados
{
    public class CaracteristicasValorMobiliarioDados : DadosBase
    {
        #region Constantes e variáveis
        /// <summary>
        /// Connection closed by FecharConexao, which checks it for null before touching it.
        /// </summary>
        private IDbConnection _conexao;
        /// <summary>
        /// Constant that the constructor compares with the caller's signature string; any other
        /// value stops construction.
        /// </summary>
        private const string ASSINATURA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private bool _isDisposed = false;
        #endregion

        #region Construtores
        /// <summary>
        /// The base constructor runs before the signature check, so any setup DadosBase does with
        /// these arguments has already happened when a bad signature throws.
        /// </summary>
        public CaracteristicasValorMobiliarioDados(Database database, string assinatura)
            : base(database, assinatura)
        {
            // Database is assigned before validation, so the instance is fully wired when the
            // check passes.
            Database = database;

            // This is plain string equality, which is ordinal and case-sensitive, so a null or
            // differently cased signature is rejected with a System.Exception.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Closes the connection only when it exists and is not already Closed, so calling it twice
        /// or with no connection does nothing.
        /// </summary>
        private void FecharConexao()
        {
            if (this._conexao != null)
            {
                if (this._conexao.State != ConnectionState.Closed)
                {
                    this._conexao.Close();
                }
            }
        } 
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Insere as características do valor mobiliário
        /// </summary>
        /// <param name="caracteristicasValorMobiliario">
        /// Parâmetro com o objeto Características do Valor Mobiliário contendo
        /// as informações que serão persistidas
        /// </param>
        /// <returns>Número identificador da característica</returns>
        public int Salvar(CaracteristicasValorMobiliario caracteristicasValorMobiliario)
        {
            // Stays 0 when the argument is null, so a null entity returns 0 without any database
            // call.
            int numeroIdentificacaoCaracteristicasValorMobiliario = 0;

            // Verifica se o objeto caracteristicasValorMobiliario é diferente de null
            if (caracteristicasValorMobiliario != null)
            {
                #region SQL Insert
                // The nine columns and the nine placeholders must stay in the same order, since
                // VALUES is positional; NUM_IDT_CERT_RCBL, the key Atualizar filters on, is not
                // written here.
                StringBuilder sql = new StringBuilder();
                sql.Append(" INSERT INTO TFRECRAC_VLMO ( ");
                sql.Append(" NUM_IDT_SERI_EMIS, ");
                sql.Append(" COD_TIPO_CLAS, ");
                sql.Append(" QTE_CERT_RCBL_VLMO, ");
                sql.Append(" VAL_CERT_RCBL_VLMO, ");
                sql.Append(" DATA_VENC_CRAC_VLMO, ");
                sql.Append(" TXT_NIV_SUBD_VLMO, ");
                sql.Append(" TXT_TAXA_MED_INDX_VLMO, ");
                sql.Append(" TXT_PERI_AMO_VLMO, ");
                sql.Append(" TXT_AGENC_CLAS_RISC_VLMO) VALUES ( ");
                sql.Append(" @NumeroIdentificacaoSerie, ");
                sql.Append(" @CodigoTipoClasse, ");
                sql.Append(" @QuantidadeCertificadoRecebivel, ");
                sql.Append(" @ValorCertificadoRecebivel, ");
                sql.Append(" @DataVencimento, ");
                sql.Append(" @TextoNivelSubordinacao, ");
                sql.Append(" @TextoTaxasMediasIndexadores, ");
                sql.Append(" @TextoPeriodicidadeAmortizacao, ");
                sql.Append(" @TextoAgenciaClassificadoraRisco ");
                sql.Append(" ) ");
                #endregion

                //Cria o comando SQL
                this.Database.CreateSqlStringCommand(sql.ToString());

                // Each parameter name must match a placeholder in the text above exactly,
                // including the @ prefix.
                this.Database.AddInParameter(
                    "@NumeroIdentificacaoSerie",
                    caracteristicasValorMobiliario.NumeroIdentificacaoSerie);
                this.Database.AddInParameter(
                    "@CodigoTipoClasse",
                    caracteristicasValorMobiliario.CodigoTipoClasse);
                this.Database.AddInParameter(
                    "@QuantidadeCertificadoRecebivel",
                    caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel);
				this.Database.AddInParameter(
					"@ValorCertificadoRecebivel",
					caracteristicasValorMobiliario.ValorCertificadoRecebivel);
                this.Database.AddInParameter(
                    "@DataVencimento",
                    caracteristicasValorMobiliario.DataVencimento);
                this.Database.AddInParameter(
                    "@TextoNivelSubordinacao",
                    caracteristicasValorMobiliario.TextoNivelSubordinacao);
                this.Database.AddInParameter(
                    "@TextoTaxasMediasIndexadores",
                    caracteristicasValorMobiliario.TextoTaxasMediasIndexadores);
                this.Database.AddInParameter(
                    "@TextoPeriodicidadeAmortizacao",
                    caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao);
                this.Database.AddInParameter(
                    "@TextoAgenciaClassificadoraRisco",
                    caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco);

                //Executa a instrução SQL
                this.Database.ExecuteNonQuery();

                //Retorna o número de identificação do registor inserido
                this.Database.CreateSqlStringCommand("Select @@Identity");
                // The identity comes back as a scalar, is turned into text and parsed with
                // Idioma.Cultura, e.g. a result of 57 becomes "57" and then 57; @@Identity is
                // scoped to the session, so this works only if the select runs on the same
                // connection as the insert.
                numeroIdentificacaoCaracteristicasValorMobiliario = int.Parse(Database.ExecuteScalar().ToString(), Idioma.Cultura);
            }

            // Returns the new identity, or 0 when the argument was null.
            return numeroIdentificacaoCaracteristicasValorMobiliario;
        }

        /// <summary>
        /// Atualiza registro da tabela TFRECRAC_VLMO  com base nos dados do 
        /// objeto Características do Valor Mobiliário passado por parâmetro.
        /// </summary>
        /// <param name="caracteristicasValorMobiliario">
        /// Parâmetro contendo os dados que deverão ser atualizados.
        /// </param>
        public void Atualizar(CaracteristicasValorMobiliario caracteristicasValorMobiliario)
        {
            // A null argument is ignored and no exception is raised, so the caller gets no signal
            // that nothing was updated.
            if (caracteristicasValorMobiliario != null)
            {
                #region SQL Update
                // Every data column is rewritten from the entity, including ones the caller did
                // not change. The series and certificate numbers are only used in the WHERE
                // clause. If no row matches, nothing changes and no error is raised, because the
                // ExecuteNonQuery result is not checked.
                StringBuilder sql = new StringBuilder();
                sql.Append(" UPDATE TFRECRAC_VLMO SET ");
                sql.Append(" COD_TIPO_CLAS = @CodigoTipoClasse, ");
                sql.Append(" QTE_CERT_RCBL_VLMO = @QuantidadeCertificadoRecebivel, ");
                sql.Append(" VAL_CERT_RCBL_VLMO = @ValorCertificadoRecebivel, ");
                sql.Append(" TXT_NIV_SUBD_VLMO = @TextoNivelSubordinacao, ");
                sql.Append(" DATA_VENC_CRAC_VLMO = @DataVencimento, ");
                sql.Append(" TXT_TAXA_MED_INDX_VLMO = @TextoTaxasMediasIndexadores, ");
                sql.Append(" TXT_PERI_AMO_VLMO = @TextoPeriodicidadeAmortizacao, ");
                sql.Append(" TXT_AGENC_CLAS_RISC_VLMO = @TextoAgenciaClassificadoraRisco ");
                sql.Append(" WHERE NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie AND ");
                sql.Append(" NUM_IDT_CERT_RCBL = @NumeroIdentificacaoCaracteristicaValorMobiliario ");
                #endregion

                // Creating the command first gives the AddInParameter calls below a command to
                // attach to.
                this.Database.CreateSqlStringCommand(sql.ToString());

                this.Database.AddInParameter(
                    "@NumeroIdentificacaoSerie",
                    caracteristicasValorMobiliario.NumeroIdentificacaoSerie);
                this.Database.AddInParameter(
                    "@CodigoTipoClasse",
                    caracteristicasValorMobiliario.CodigoTipoClasse);
                this.Database.AddInParameter(
                    "@QuantidadeCertificadoRecebivel",
                    caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel);
				this.Database.AddInParameter(
					"@ValorCertificadoRecebivel",
					caracteristicasValorMobiliario.ValorCertificadoRecebivel);
                this.Database.AddInParameter(
                    "@DataVencimento",
                    caracteristicasValorMobiliario.DataVencimento);
                this.Database.AddInParameter(
                    "@TextoNivelSubordinacao",
                    caracteristicasValorMobiliario.TextoNivelSubordinacao);
                this.Database.AddInParameter(
                    "@TextoTaxasMediasIndexadores",
                    caracteristicasValorMobiliario.TextoTaxasMediasIndexadores);
                this.Database.AddInParameter(
                    "@TextoPeriodicidadeAmortizacao",
                    caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao);
                this.Database.AddInParameter(
                    "@TextoAgenciaClassificadoraRisco",
                    caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco);
                // The certificate key is read from NumeroIdentificacaoCertificadoRecebivel but
                // bound under a different placeholder name, which must match the WHERE clause
                // above.
                this.Database.AddInParameter(
                    "@NumeroIdentificacaoCaracteristicaValorMobiliario",
                    caracteristicasValorMobiliario.NumeroIdentificacaoCertificadoRecebivel);
                
                //Executa a instrução SQL
                this.Database.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Retorna as caracteristicas da debênture informada.
        /// </summary>
        /// <param name="numeroIdentificacaoSerie">
        /// Número de identificação da Série onde será buscada as informações das caracteriticas.
        /// </param>
        /// <returns>
        /// Objeto com as caracteristicas da debenture.
        /// </returns>
        public CaracteristicasValorMobiliario Selecionar(int numeroIdentificacaoSerie)
        {
            // Stays null when the series has no row, which is the not-found result callers must
            // check for.
            CaracteristicasValorMobiliario caracteristicasValorMobiliario = null;

            #region SQL Select
            // Each column gets an alias equal to an entity property name, and the reader is
            // indexed by those aliases below, so renaming one means renaming the other.
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT ");
            sql.Append(" NUM_IDT_CERT_RCBL NumeroIdentificacaoCertificadoRecebivel, ");
            sql.Append(" NUM_IDT_SERI_EMIS NumeroIdentificacaoSerie, ");
            sql.Append(" COD_TIPO_CLAS CodigoTipoClasse, ");
            sql.Append(" QTE_CERT_RCBL_VLMO QuantidadeCertificadoRecebivel, ");
            sql.Append(" VAL_CERT_RCBL_VLMO ValorCertificadoRecebivel, ");
            sql.Append(" DATA_VENC_CRAC_VLMO DataVencimento, ");
            sql.Append(" TXT_NIV_SUBD_VLMO TextoNivelSubordinacao, ");
            sql.Append(" TXT_TAXA_MED_INDX_VLMO TextoTaxasMediasIndexadores, ");
            sql.Append(" TXT_PERI_AMO_VLMO TextoPeriodicidadeAmortizacao, ");
            sql.Append(" TXT_AGENC_CLAS_RISC_VLMO TextoAgenciaClassificadoraRisco ");
            // WITH (NOLOCK) reads without taking shared locks, so the row returned may include
            // data that is not yet committed.
            sql.Append(" FROM TFRECRAC_VLMO WITH (NOLOCK) "); 
            sql.Append(" WHERE NUM_IDT_SERI_EMIS = @NumeroIdentificacaoSerie");
            #endregion

            //Cria o comando sql
            this.Database.CreateSqlStringCommand(sql.ToString());

            // The only filter is the series number; the certificate number is not used to choose
            // the row.
            this.Database.AddInParameter("@NumeroIdentificacaoSerie", numeroIdentificacaoSerie);

            // The using block disposes the reader even when reading or mapping throws.
            using (IDataReader dr = Database.ExecuteReader())
            {
                // Only the first row is mapped; with several rows for one series and no ORDER BY,
                // which row comes first is up to the database.
                if (dr.Read())
                {
                    //Busca os dados no banco
                    caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();

                    // Each RetornarCampo call receives the column value plus the current value of
                    // the property on the freshly built object, which is its default at this
                    // point.
                    caracteristicasValorMobiliario.NumeroIdentificacaoCertificadoRecebivel =
                        this.RetornarCampo(dr["NumeroIdentificacaoCertificadoRecebivel"], caracteristicasValorMobiliario.NumeroIdentificacaoCertificadoRecebivel);

                    caracteristicasValorMobiliario.NumeroIdentificacaoSerie =
                        this.RetornarCampo(dr["NumeroIdentificacaoSerie"], caracteristicasValorMobiliario.NumeroIdentificacaoSerie);

                    caracteristicasValorMobiliario.CodigoTipoClasse =
                        this.RetornarCampo(dr["CodigoTipoClasse"], caracteristicasValorMobiliario.CodigoTipoClasse);

                    caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel =
                        this.RetornarCampo(dr["QuantidadeCertificadoRecebivel"], caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel);

                    caracteristicasValorMobiliario.ValorCertificadoRecebivel =
                        this.RetornarCampo(dr["ValorCertificadoRecebivel"], caracteristicasValorMobiliario.ValorCertificadoRecebivel);

                    caracteristicasValorMobiliario.DataVencimento =
                        this.RetornarCampo(dr["DataVencimento"], caracteristicasValorMobiliario.DataVencimento);

                    caracteristicasValorMobiliario.TextoNivelSubordinacao =
                        this.RetornarCampo(dr["TextoNivelSubordinacao"], caracteristicasValorMobiliario.TextoNivelSubordinacao);

                    caracteristicasValorMobiliario.TextoTaxasMediasIndexadores =
                        this.RetornarCampo(dr["TextoTaxasMediasIndexadores"], caracteristicasValorMobiliario.TextoTaxasMediasIndexadores);

                    caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao =
                        this.RetornarCampo(dr["TextoPeriodicidadeAmortizacao"], caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao);

                    caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco =
                        this.RetornarCampo(dr["TextoAgenciaClassificadoraRisco"], caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco);
                }
            }

            // Returns the mapped entity, or null when no row matched.
            return caracteristicasValorMobiliario;
        }
        #endregion
    }
}
