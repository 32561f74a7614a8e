/*
 * Describes one parameter of an automatic receipt, linking a RecebimentoAutomatico and a
 * DetalheDominio to a number, a description, a procedure name and a restriction flag. It is a
 * serializable property bag like the release parameter. Its default constructor supplies non-null
 * objects and empty strings, and its full constructor takes every value from the caller.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ParametroRecebimentoAutomatico
    {
        private RecebimentoAutomatico _recebimentoAutomatico;
        private int _numeroParametroRecebimentoAutomatico;
        private string _descricaoParametro;
        private string _nomeProcedimentoExecutado;
        private bool _indicadorRestricaoItemVerificado;
        private DetalheDominio _detalheDominio;

        /// <summary>
        /// The restriction flag is not assigned here and keeps the bool default of false. Both
        /// object references get new instances, so nested members can be reached without first
        /// testing for null.
        /// </summary>
        public ParametroRecebimentoAutomatico()
        {
            _recebimentoAutomatico = new RecebimentoAutomatico();
            _numeroParametroRecebimentoAutomatico = 0;
            _descricaoParametro = String.Empty;
            _nomeProcedimentoExecutado = String.Empty;
            _detalheDominio = new DetalheDominio();
        }

        /// <summary>
        /// Assigns all six arguments directly, with no validation and no defaulting of null
        /// references or null strings, so whatever the caller passes is what the properties later
        /// return.
        /// </summary>
        public ParametroRecebimentoAutomatico(RecebimentoAutomatico recebimentoAutomatico, int numeroParametroRecebimentoAutomatico, string descricaoParametro, string nomeProcedimentoExecutado, bool indicadorRestricaoItemVerificado, DetalheDominio detalheDominio)
        {
            _recebimentoAutomatico = recebimentoAutomatico;
            _numeroParametroRecebimentoAutomatico = numeroParametroRecebimentoAutomatico;
            _descricaoParametro = descricaoParametro;
            _nomeProcedimentoExecutado = nomeProcedimentoExecutado;
            _indicadorRestricaoItemVerificado = indicadorRestricaoItemVerificado;
            _detalheDominio = detalheDominio;
        }

        public RecebimentoAutomatico RecebimentoAutomatico { get { return _recebimentoAutomatico; } set { _recebimentoAutomatico = value; } }
        public int NumeroParametroRecebimentoAutomatico { get { return _numeroParametroRecebimentoAutomatico; } set { _numeroParametroRecebimentoAutomatico = value; } }
        public string DescricaoParametro { get { return _descricaoParametro; } set { _descricaoParametro = value; } }
        public string NomeProcedimentoExecutado { get { return _nomeProcedimentoExecutado; } set { _nomeProcedimentoExecutado = value; } }
        public Boolean IndicadorRestricaoItemVerificado { get { return _indicadorRestricaoItemVerificado; } set { _indicadorRestricaoItemVerificado = value; } }
        public DetalheDominio DetalheDominio { get { return _detalheDominio; } set { _detalheDominio = value; } }
    }
}
