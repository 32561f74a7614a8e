/*
 * Maps treasury-stock movement rows into entities. Both methods read the same 21 columns, whose
 * aliases match the property names. The 2016 variant reads two more columns into
 * MovimentacaoValoresMobiliariosMantidosTesouraria2016. Every value passes through RetornarCampo
 * first, so DBNull becomes 0 or null, and the outer Convert call only narrows or widens it. A
 * change to a shared column has to be made in both methods.
 */
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class MovimentacaoValoresMobiliariosMantidosTesourariaHelper : HelperBase
    {
        /// <summary>
        /// Reads the base layout. The query must alias its columns with these exact names,
        /// including the spelling NumeroIdentificacaoValorMobiliarioMantidoTerouraria, or the
        /// reader indexer fails.
        /// </summary>
        internal static MovimentacaoValoresMobiliariosMantidosTesouraria MovimentacaoValoresMobiliariosMantidosTesourariaHelperFull(IDataReader dataReader)
        {
            MovimentacaoValoresMobiliariosMantidosTesouraria item = new MovimentacaoValoresMobiliariosMantidosTesouraria();

            // The document number is read as int before being widened to long, so a stored value
            // above Int32.MaxValue throws OverflowException in Convert.ChangeType.
            item.FormularioReferencia.Documento.NumeroSequencialDocumento = System.Convert.ToInt64(RetornarCampo<int>(dataReader["NumeroSequencialDocumento"]));
            item.CodigoClasseAcaoPreferencial = System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodigoClasseAcaoPreferencial"]));
            item.CodigoEspecieAcao = System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodigoEspecieAcao"]));
            item.CodigoValorMobiliario = System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodigoValorMobiliario"]));
            // A null description stays null, not an empty string.
            item.DescricaoValorMobiliario = RetornarCampo<string>(dataReader["DescricaoValorMobiliario"]);
            // ExercicioSocial is a nested object and must already exist on a new entity.
            item.ExercicioSocial.NumeroSequencialExercicioSocial = System.Convert.ToInt32(RetornarCampo<int>(dataReader["ExercicioSocial"]));
            item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = System.Convert.ToInt32(RetornarCampo<int>(dataReader["NumeroIdentificacaoValorMobiliarioMantidoTerouraria"]));
            // Physical quantities are read as long, and the matching price and total columns as
            // decimal. Each null becomes 0.
            item.QuantidadeFisicaAlienacao = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaAlienacao"]));
            item.QuantidadeFisicaAquisicao = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaAquisicao"]));
            item.QuantidadeFisicaCancelamento = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaCancelamento"]));
            item.QuantidadeFisicaSaldoFinal = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaSaldoFinal"]));
            item.QuantidadeFisicaSaldoInicial = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaSaldoInicial"]));
            // Average prices keep their full decimal precision because no rounding step is
            // applied.
            item.ValorPrecoMedioAlienacao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioAlienacao"]));
            item.ValorPrecoMedioAquisicao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioAquisicao"]));
            item.ValorPrecoMedioCancelamento = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioCancelamento"]));
            item.ValorPrecoMedioSaldoFinal = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioSaldoFinal"]));
            item.ValorPrecoMedioSaldoInicial = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioSaldoInicial"]));
            item.ValorTotalAlienacao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalAlienacao"]));
            item.ValorTotalAquisicao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalAquisicao"]));
            item.ValorTotalCancelamento = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalCancelamento"]));
            item.ValorTotalSaldoFinal = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalSaldoFinal"]));
            item.ValorTotalSaldoInicial = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalSaldoInicial"]));

            return item;
        }

        /// <summary>
        /// Sequência de inclusão dos campos para o Cadastro 2016
        /// após o ValorTotalSaldoInicial
        /// vêm os campos NumeroIdentificacao e PercentualRelacao
        /// </summary>
        internal static MovimentacaoValoresMobiliariosMantidosTesouraria2016 MovimentacaoValoresMobiliariosMantidosTesouraria2016HelperFull(IDataReader dataReader)
        {
            // Assignments up to ValorTotalSaldoInicial repeat the base method line for line. Only
            // the last two are specific to this layout.
            MovimentacaoValoresMobiliariosMantidosTesouraria2016 item = new MovimentacaoValoresMobiliariosMantidosTesouraria2016();

            item.FormularioReferencia.Documento.NumeroSequencialDocumento = System.Convert.ToInt64(RetornarCampo<int>(dataReader["NumeroSequencialDocumento"]));
            item.CodigoClasseAcaoPreferencial = System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodigoClasseAcaoPreferencial"]));
            item.CodigoEspecieAcao = System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodigoEspecieAcao"]));
            item.CodigoValorMobiliario = System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodigoValorMobiliario"]));
            item.DescricaoValorMobiliario = RetornarCampo<string>(dataReader["DescricaoValorMobiliario"]);
            item.ExercicioSocial.NumeroSequencialExercicioSocial = System.Convert.ToInt32(RetornarCampo<int>(dataReader["ExercicioSocial"]));
            item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = System.Convert.ToInt32(RetornarCampo<int>(dataReader["NumeroIdentificacaoValorMobiliarioMantidoTerouraria"]));
            item.QuantidadeFisicaAlienacao = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaAlienacao"]));
            item.QuantidadeFisicaAquisicao = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaAquisicao"]));
            item.QuantidadeFisicaCancelamento = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaCancelamento"]));
            item.QuantidadeFisicaSaldoFinal = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaSaldoFinal"]));
            item.QuantidadeFisicaSaldoInicial = System.Convert.ToInt64(RetornarCampo<long>(dataReader["QuantidadeFisicaSaldoInicial"]));
            item.ValorPrecoMedioAlienacao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioAlienacao"]));
            item.ValorPrecoMedioAquisicao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioAquisicao"]));
            item.ValorPrecoMedioCancelamento = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioCancelamento"]));
            item.ValorPrecoMedioSaldoFinal = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioSaldoFinal"]));
            item.ValorPrecoMedioSaldoInicial = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorPrecoMedioSaldoInicial"]));
            item.ValorTotalAlienacao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalAlienacao"]));
            item.ValorTotalAquisicao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalAquisicao"]));
            item.ValorTotalCancelamento = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalCancelamento"]));
            item.ValorTotalSaldoFinal = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalSaldoFinal"]));
            item.ValorTotalSaldoInicial = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["ValorTotalSaldoInicial"]));
            // The alias NumeroIdenficacao is spelled differently from the property. The value is
            // read as decimal and rounded by Convert.ToInt32 with ties to even, so 6.5 becomes 6
            // and 7.5 becomes 8.
            item.NumeroIdentificacao = System.Convert.ToInt32(RetornarCampo<decimal>(dataReader["NumeroIdenficacao"]));
            // The column is aliased Percentual but fills PercentualRelacao. A null percentage
            // becomes 0.
            item.PercentualRelacao = System.Convert.ToDecimal(RetornarCampo<decimal>(dataReader["Percentual"]));

            return item;
        }
    }
}
