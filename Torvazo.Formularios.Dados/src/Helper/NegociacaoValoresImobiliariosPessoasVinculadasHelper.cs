/*
 * Maps one linked-person row of a trading policy. The row carries the same document number and
 * policy identifier columns as the policy row. Unlike the policy helper, a null description stays
 * null instead of becoming empty.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    public class NegociacaoValoresImobiliariosPessoasVinculadasHelper : HelperBase
    {
        public static NegociacaoValoresImobiliariosPessoasVinculadas PopularTipoNegociacaoValoresImobiliarios(IDataReader _dataReader)
        {
            NegociacaoValoresImobiliariosPessoasVinculadas _obj = new NegociacaoValoresImobiliariosPessoasVinculadas();
            _obj.NumeroCargoFuncaoPessoaVinculada = RetornarCampo<int>(_dataReader["NUM_CARG_FCAO_PESS_VINC"]);
            _obj.Documento = new Documento();
            _obj.Documento.NumeroSequencialDocumento = System.Convert.ToInt64(RetornarCampo<int>(_dataReader["NUM_SEQ_DOCM"]));
            _obj.NumeroIdentificadorNegociacaoValoresImobiliarios = RetornarCampo<int>(_dataReader["NUM_IDT_POL_NEG_VLMO"]);
            _obj.CargoFuncaoPessoaVinculada = RetornarCampo<string>(_dataReader["DESC_CARG_FCAO_PESS_VINC"]);
            return _obj;
        }
    }
}
