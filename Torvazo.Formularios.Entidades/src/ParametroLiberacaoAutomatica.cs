/*
 * Holds one automatic-release parameter tied to an Instituicao and a Documento, along with an
 * identifier, a description, the name of a procedure to run and a restriction flag. It is a plain
 * serializable data carrier with read-write properties. The parameterless constructor gives every
 * field a non-null default. The second constructor copies its six arguments exactly as given.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class ParametroLiberacaoAutomatica
    {
        private Instituicao _instituicao;
        private Documento _documento;
        private long _numeroIdentificacaoParametroRecebimentoAutomatico;
        private string _descricaoParametro;
        private string _nomeProcedimentoExecutado;
        private bool _indicadorRestricaoItemVerificado;

        /// <summary>
        /// Creates new Instituicao and Documento instances instead of leaving them null, so callers
        /// can read or set their members straight after construction without a null check.
        /// </summary>
        public ParametroLiberacaoAutomatica()
        {
            _instituicao = new Instituicao();
            _documento = new Documento();
            _numeroIdentificacaoParametroRecebimentoAutomatico = 0;
            _descricaoParametro = String.Empty;
            _nomeProcedimentoExecutado = String.Empty;
            _indicadorRestricaoItemVerificado = false;
        }

        /// <summary>
        /// Stores each argument without checks, so a null instituicao or documento stays null here,
        /// unlike with the parameterless constructor.
        /// </summary>
        public ParametroLiberacaoAutomatica(Instituicao instituicao, Documento documento, long numeroIdentificacaoParametroRecebimentoAutomatico, string descricaoParametro, string nomeProcedimentoExecutado, bool indicadorRestricaoItemVerificado)
        {
            _instituicao = instituicao;
            _documento = documento;
            _numeroIdentificacaoParametroRecebimentoAutomatico = numeroIdentificacaoParametroRecebimentoAutomatico;
            _descricaoParametro = descricaoParametro;
            _nomeProcedimentoExecutado = nomeProcedimentoExecutado;
            _indicadorRestricaoItemVerificado = indicadorRestricaoItemVerificado;
        }

        public Instituicao Instituicao { get { return _instituicao; } set { _instituicao = value; } }
        public Documento Documento { get { return _documento; } set { _documento = value; } }
        public long NumeroIdentificacaoParametroRecebimentoAutomatico { get { return _numeroIdentificacaoParametroRecebimentoAutomatico; } set { _numeroIdentificacaoParametroRecebimentoAutomatico = value; } }
        public string DescricaoParametro { get { return _descricaoParametro; } set { _descricaoParametro = value; } }
        public string NomeProcedimentoExecutado { get { return _nomeProcedimentoExecutado; } set { _nomeProcedimentoExecutado = value; } }
        public Boolean IndicadorRestricaoItemVerificado { get { return _indicadorRestricaoItemVerificado; } set { _indicadorRestricaoItemVerificado = value; } }
    }
}
