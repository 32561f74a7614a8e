/*
 * Extends ProcedimentoJudicialAdministrativoRespectivo with six string properties, each a plain
 * get/set over a private field. The added values start as null and are stored exactly as assigned.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDescreverProcessosJudAdmArb
        : ProcedimentoJudicialAdministrativoRespectivo
    {
        private string _especieProcesso;

        public string EspecieProcesso
        {
            get { return _especieProcesso; }
            set { _especieProcesso = value; }
        }

        private string _parteProcessoJudicial;

        public string ParteProcessoJudicial
        {
            get { return _parteProcessoJudicial; }
            set { _parteProcessoJudicial = value; }
        }


        private string _tipoProcesso;

        public string TipoProcesso
        {
            get { return _tipoProcesso; }
            set { _tipoProcesso = value; }
        }

        /// <summary>
        /// Both value properties are strings, so any number formatting must happen before
        /// assignment. This class does no parsing or rounding and stays null if nothing is set.
        /// </summary>
        private string _valorEnvolvidoFormatado;

        public string ValorEnvolvidoFormatado
        {
            get { return _valorEnvolvidoFormatado; }
            set { _valorEnvolvidoFormatado = value; }
        }

        private string _valorProvisionadoFormatado;

        public string ValorProvisionadoFormatado
        {
            get { return _valorProvisionadoFormatado; }
            set { _valorProvisionadoFormatado = value; }
        }

        private string _praticaEmissor;

        public string PraticaEmissor
        {
            get { return _praticaEmissor; }
            set { _praticaEmissor = value; }
        }
    }
}
