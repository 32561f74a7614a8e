/*
 * Maps a trading-policy row into a NegociacaoValoresImobiliarios. The flag visualizarCampoNovo
 * decides whether the approving-body column is read at all. The list of linked persons starts
 * empty, and this method adds nothing to it.
 */
using Torvazo.Formularios.Entidades;
using System;
using System.Collections.Generic;
using System.Data;

namespace Torvazo.Formularios.Dados.Helper
{
    public class NegociacaoValoresImobiliariosHelper : HelperBase
    {
        public static NegociacaoValoresImobiliarios PopularTipoNegociacaoValoresImobiliarios(IDataReader _dataReader, bool visualizarCampoNovo)
        {
            NegociacaoValoresImobiliarios _obj = new NegociacaoValoresImobiliarios();
            _obj.Documento = new Documento();
            // Read as int, then widened to long for the document number.
            _obj.Documento.NumeroSequencialDocumento = System.Convert.ToInt64(RetornarCampo<int>(_dataReader["NUM_SEQ_DOCM"]));
            _obj.NumeroIdentificadorNegociacaoValoresImobiliarios = RetornarCampo<int>(_dataReader["NUM_IDT_POL_NEG_VLMO"]);
            _obj.DataAceitacaoPolitica = RetornarCampo<System.DateTime>(_dataReader["DATA_ACEI_POL"]);
            // A null or empty text column becomes string.Empty. The column is read twice: once to
            // test it and once to assign it.
            _obj.PrincipaisCaracteristicas = string.IsNullOrEmpty(RetornarCampo<string>(_dataReader["DESC_PRIN_CRAC"])) ? string.Empty : RetornarCampo<string>(_dataReader["DESC_PRIN_CRAC"]);
            _obj.PeriodoVedacaoDescricaoProcedimentos = string.IsNullOrEmpty(RetornarCampo<string>(_dataReader["DESC_PERI_VEDA_PRCN_ADOC"])) ? string.Empty : RetornarCampo<string>(_dataReader["DESC_PERI_VEDA_PRCN_ADOC"]);
            // When the flag is false, DESC_ORGO_RESP_APRO is never accessed and
            // OrgaoResponsavelPelaAprovacao keeps the value it had when the object was created.
            if (visualizarCampoNovo)
                _obj.OrgaoResponsavelPelaAprovacao = string.IsNullOrEmpty(RetornarCampo<string>(_dataReader["DESC_ORGO_RESP_APRO"])) ? string.Empty : RetornarCampo<string>(_dataReader["DESC_ORGO_RESP_APRO"]);
            _obj.LsNegociacaoValoresImobiliariosPessoasVinculadas = new List<NegociacaoValoresImobiliariosPessoasVinculadas>();
            return _obj;
        }
    }
}
