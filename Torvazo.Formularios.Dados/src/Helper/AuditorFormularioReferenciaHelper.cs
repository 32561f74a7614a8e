/*
 * Builds one AuditorFormularioReferencia from the current row of an open IDataReader. Each aliased
 * column is copied through HelperBase.RetornarCampo into the entity and its nested auditor,
 * technical-responsible, address and registration objects. The caller owns the reader and must
 * already have positioned it on a row with Read. The method neither advances nor closes it. Every
 * listed column must exist in the result set under these exact alias names, because each value is
 * fetched through the reader's name indexer.
 */
using System;
using System.Data;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class AuditorFormularioReferenciaHelper : HelperBase
    {
        #region MÉTODOS INTERNOS

        /// <summary>
        /// Reads by column alias, not by position, so the query that feeds it may order its columns
        /// freely but must keep these alias names.
        /// </summary>
        internal static AuditorFormularioReferencia AuditorFormularioReferenciaHelperFull(IDataReader dataReader)
        {
            // The assignments below write straight into nested members such as
            // FormularioReferencia.Documento and PessoaAuditor without creating them, so they
            // depend on those members being non-null after construction; otherwise the first such
            // line throws NullReferenceException.
            AuditorFormularioReferencia auditorFormularioReferencia = new AuditorFormularioReferencia();
            // The document number is read as int and only then widened to Int64, so the column
            // value must fit an int even though the property holds a long.
            auditorFormularioReferencia.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(HelperBase.RetornarCampo<int>(dataReader["NumeroSequencialDocumento"]));
            auditorFormularioReferencia.CodigoPessoaAuditor = HelperBase.RetornarCampo<int>(dataReader["CodigoPessoaAuditor"]);
            // Column aliases do not always match property names here: DataInicioServicoAuditor
            // feeds DataInicioContratacaoAuditorServico. A rename on either side must be mirrored
            // in the query.
            auditorFormularioReferencia.DataInicioContratacaoAuditorServico = HelperBase.RetornarCampo<DateTime>(dataReader["DataInicioServicoAuditor"]);
            auditorFormularioReferencia.DataFimContratacaoAuditorServico = HelperBase.RetornarCampo<DateTime>(dataReader["DataFimServicoAuditor"]);
            auditorFormularioReferencia.PessoaAuditor.NomePessoa = HelperBase.RetornarCampo<string>(dataReader["NomePessoaAuditor"]);
            // Unlike the single-argument calls around it, this overload also receives the
            // property's current value as a second argument.
            auditorFormularioReferencia.PessoaAuditor.TipoPessoa = HelperBase.RetornarCampo(dataReader["TipoPessoaAuditor"], auditorFormularioReferencia.PessoaAuditor.TipoPessoa);
            auditorFormularioReferencia.PessoaAuditor.IdentificacaoPessoa = HelperBase.RetornarCampo<string>(dataReader["IdentificacaoPessoaAuditor"]);
            auditorFormularioReferencia.PessoaAuditor.NumeroPessoa = HelperBase.RetornarCampo<int>(dataReader["NumeroPessoaAuditor"]);
            auditorFormularioReferencia.ResponsavelTecnico.PessoaResponsavelTecnico.NomePessoa = HelperBase.RetornarCampo<string>(dataReader["NomePessoaResponsavel"]);
            auditorFormularioReferencia.ResponsavelTecnico.PessoaResponsavelTecnico.TipoPessoa = HelperBase.RetornarCampo(dataReader["TipoPessoaResponsavel"], auditorFormularioReferencia.ResponsavelTecnico.PessoaResponsavelTecnico.TipoPessoa);
            auditorFormularioReferencia.ResponsavelTecnico.PessoaResponsavelTecnico.IdentificacaoPessoa = HelperBase.RetornarCampo<string>(dataReader["IdentificacaoPessoaResponsavel"]);
            auditorFormularioReferencia.ResponsavelTecnico.PessoaResponsavelTecnico.NumeroPessoa = HelperBase.RetornarCampo<int>(dataReader["NumeroPessoaResponsavelTecnico"]);
            auditorFormularioReferencia.DescricaoServicoContratado = HelperBase.RetornarCampo<string>(dataReader["DescricaoServicoContratado"]);
            auditorFormularioReferencia.HonorariosServicosPresta = HelperBase.RetornarCampo<string>(dataReader["HonorariosServicosPresta"]);
            auditorFormularioReferencia.JustificativaSubstituicao = HelperBase.RetornarCampo<string>(dataReader["DescricaoJustificativaSubstituicao"]);
            auditorFormularioReferencia.RazaoApresentadaAuditorDiscordancia = HelperBase.RetornarCampo<string>(dataReader["RazaoApresentadasPeloAuditorEmDiscordancia"]);
            auditorFormularioReferencia.RegistroNorrovio.CodigoNorrovio = HelperBase.RetornarCampo<string>(dataReader["CodigoNorrovioAuditor"]);
            auditorFormularioReferencia.ResponsavelTecnico.EnderecoResponsavelTecnico.NumeroSequencialEndereco = HelperBase.RetornarCampo<int>(dataReader["IdentificadorEndereco"]);
            // Address type and subtype are read as short and widened to int for CodigoOpcao; a
            // stored 3, for example, becomes CodigoOpcao 3.
            auditorFormularioReferencia.ResponsavelTecnico.EnderecoResponsavelTecnico.TipoEndereco.Dominio.CodigoOpcao = Convert.ToInt32(HelperBase.RetornarCampo<short>(dataReader["TipoEndereco"]));
            auditorFormularioReferencia.ResponsavelTecnico.EnderecoResponsavelTecnico.SubTipoEndereco.Dominio.CodigoOpcao = Convert.ToInt32(HelperBase.RetornarCampo<short>(dataReader["SubTipoEndereco"]));

            return auditorFormularioReferencia;
        }

        #endregion
    }
}
