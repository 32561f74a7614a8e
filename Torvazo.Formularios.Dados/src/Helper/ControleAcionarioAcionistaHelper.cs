/*
 * Fills one ControleAcionarioAcionista from the current row of an IDataReader that the caller has
 * already advanced. Each column is read by alias through HelperBase.RetornarCampo and written into
 * the entity and its nested Documento, Pessoa, Estado and representative objects. Two fields are
 * derived rather than copied. The legal-representative code mirrors the representative person
 * number, and the resident-abroad indicator is stored twice, with a substitution for zero. The
 * reader is neither advanced nor closed here.
 */
using System;
using System.Data;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class ControleAcionarioAcionistaHelper : HelperBase
    {
        #region MÉTODOS INTERNOS

        internal static ControleAcionarioAcionista ControleAcionarioAcionistaHelperFull(IDataReader dataReader)
        {
            // Nested members such as Documento, Pessoa, Estado, PessoaRepresentanteOuMandatario
            // and IndicadorAcionistaResidenteNoExterior.Dominio are written without being created
            // here, so the constructor must already supply them.
            ControleAcionarioAcionista controleAcionarioAcionista = new ControleAcionarioAcionista();

            controleAcionarioAcionista.Documento.NumeroSequencialDocumento =
                Convert.ToInt64(HelperBase.RetornarCampo<Int64>(dataReader["NumeroSequencialDocumento"]));

            controleAcionarioAcionista.NumeroIdentificacaoAcionista =
                Convert.ToInt32(HelperBase.RetornarCampo<int>(dataReader["NumeroIdentificacaoAcionista"]));

            // TipoRegistro is read as Int64 and cast to the enum. A number with no matching enum
            // member is still stored, because a C# enum cast does not validate.
            controleAcionarioAcionista.TipoRegistro =
                (TipoControleAcionario) Convert.ToInt64(HelperBase.RetornarCampo<Int64>(dataReader["TipoRegistro"]));

            controleAcionarioAcionista.Pessoa.NumeroPessoa =
                Convert.ToInt32(HelperBase.RetornarCampo<int>(dataReader["NumeroPessoa"]));

            controleAcionarioAcionista.Nacionalidade =
                HelperBase.RetornarCampo<string>(dataReader["Nacionalidade"]);

            controleAcionarioAcionista.Estado.CodigoEstado =
                Convert.ToInt32(HelperBase.RetornarCampo<int>(dataReader["CodigoEstado"]));

            controleAcionarioAcionista.Estado.IndicadorUtilizacaoTabelaAuxiliar =
                Convert.ToBoolean(HelperBase.RetornarCampo<bool>(dataReader["IndicadorUtilizacaoTabelaAuxiliar"]));

            controleAcionarioAcionista.QuantidadeAcoesOrdinarias =
                Convert.ToInt64(HelperBase.RetornarCampo<Int64>(dataReader["QuantidadeAcoesOrdinarias"]));

            controleAcionarioAcionista.PercentualAcoesOrdinarias =
                Convert.ToDecimal(HelperBase.RetornarCampo<decimal>(dataReader["PercentualAcoesOrdinarias"]));

            controleAcionarioAcionista.QuantidadeAcoesPreferenciais =
                Convert.ToInt64(HelperBase.RetornarCampo<Int64>(dataReader["QuantidadeAcoesPreferenciais"]));

            controleAcionarioAcionista.PercentualAcoesPreferenciais =
                Convert.ToDecimal(HelperBase.RetornarCampo<decimal>(dataReader["PercentualAcoesPreferenciais"]));

            controleAcionarioAcionista.QuantidadeTotalAcoes =
                Convert.ToInt64(HelperBase.RetornarCampo<Int64>(dataReader["QuantidadeTotalAcoes"]));

            controleAcionarioAcionista.PercentualTotalAcoes =
                Convert.ToDecimal(HelperBase.RetornarCampo<decimal>(dataReader["PercentualTotalAcoes"]));

            controleAcionarioAcionista.ParticipanteAcionista =
                Convert.ToInt16(HelperBase.RetornarCampo<short>(dataReader["ParticipanteAcionista"]));

            controleAcionarioAcionista.AcionistaControlador =
                Convert.ToInt16(HelperBase.RetornarCampo<short>(dataReader["AcionistaControlador"]));

            controleAcionarioAcionista.DataComposicaoCapitalSocial =
                Convert.ToDateTime(HelperBase.RetornarCampo<DateTime>(dataReader["DataComposicaoCapitalSocial"]));

            controleAcionarioAcionista.IdentificacaoAcionistaRelacionado =
                Convert.ToInt32(HelperBase.RetornarCampo<int>(dataReader["IdentificacaoAcionistaRelacionado"]));

            controleAcionarioAcionista.DataUltimaAlteracao =
                Convert.ToDateTime(HelperBase.RetornarCampo<DateTime>(dataReader["DataUltimaAlteracao"]));

            controleAcionarioAcionista.PessoaRepresentanteOuMandatario.NumeroPessoa =
                Convert.ToInt32(HelperBase.RetornarCampo<int>(dataReader["CodigoIndicadorRepresentanteOuMandatario"]));

            // This value is copied from the representative person number set just above, so the
            // two statements must keep this order; both end up holding the
            // CodigoIndicadorRepresentanteOuMandatario column.
            controleAcionarioAcionista.CodRepresentanteLegalDoAcionista =
                controleAcionarioAcionista.PessoaRepresentanteOuMandatario.NumeroPessoa;

            int valor = Convert.ToInt32(HelperBase.RetornarCampo<int>(dataReader["IndicadorAcionistaResidenteNoExterior"]));
            // A zero indicator is replaced by 2 in the domain option, while the next line keeps
            // the raw value. A stored 0 gives CodigoOpcao 2 and
            // IndicadorAcionistaResidenteExterior 0; a stored 1 gives 1 in both.
            controleAcionarioAcionista.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao = (valor == 0) ? 2 : valor;
            controleAcionarioAcionista.IndicadorAcionistaResidenteExterior = valor;


            return controleAcionarioAcionista;
        }

        #endregion
    }
}
