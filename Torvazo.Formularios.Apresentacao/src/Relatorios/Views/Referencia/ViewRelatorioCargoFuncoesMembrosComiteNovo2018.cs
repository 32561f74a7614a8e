/*
 * Extends AdministradorMembroConselhoFiscal with text used only by the report: name, CPF,
 * descriptions of the body, position and election, and a conviction type and description. It also
 * adds two display flags and date strings built from the inherited DataEleicao, DataPosse and
 * DataNascimento. The added string fields start as empty strings and the flags start false.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCargoFuncoesMembrosComiteNovo2018  : AdministradorMembroConselhoFiscal
    {
        /// <summary>
        /// Initialized inline to string.Empty, as are the other added strings, so they read ""
        /// rather than null until set.
        /// </summary>
        private string _nomeMembro = string.Empty;

        public string NomeMembro
        {
            get { return _nomeMembro; }
            set { _nomeMembro = value; }
        }

        private string _numeroCpf= string.Empty;

        public string NumeroCpf
        {
            get { return _numeroCpf; }
            set { _numeroCpf = value; }
        }


        /// <summary>
        /// DateTime.MinValue marks an unset date and yields "". Any other date gives day/month/year
        /// with a two-digit day and month, so 5 March 2018 becomes "05/03/2018". The "/" in the
        /// format is replaced by the current culture's date separator, so the output can differ by
        /// culture.
        /// </summary>
        public string DataEleicaoFormatada
        {
            get { return (DataEleicao.Equals(DateTime.MinValue)) ? string.Empty : DataEleicao.ToString("dd/MM/yyyy"); }
        }

        public string DataPosseFormatada
        {
            get { return (DataPosse.Equals(DateTime.MinValue)) ? string.Empty : DataPosse.ToString("dd/MM/yyyy"); }
        }

        private string _descricaoOrgaoAdministracao = string.Empty;

        public string DescricaoOrgaoAdministracao
        {
            get { return _descricaoOrgaoAdministracao; }
            set { _descricaoOrgaoAdministracao = value; }
        }

        private string _descricaoCargoOcupado = string.Empty;

        public string DescricaoCargoOcupado
        {
            get { return _descricaoCargoOcupado; }
            set { _descricaoCargoOcupado = value; }
        }

        private string _descricaoEleito = string.Empty;

        public string DescricaoEleito
        {
            get { return _descricaoEleito; }
            set { _descricaoEleito = value; }
        }

       

        /// <summary>
        /// Follows the same MinValue rule as the other dates, so an unset birth date prints blank
        /// rather than "01/01/0001".
        /// </summary>
        public string DataNascimentoFormatada
        {
            get { return (DataNascimento.Equals(DateTime.MinValue)) ? string.Empty : DataNascimento.ToString("dd/MM/yyyy"); }
        }
        
        private string _tipoCondenacao = string.Empty;

        public string TipoCondenacao
        {
            get { return _tipoCondenacao; }
            set { _tipoCondenacao = value; }
        }
        
        private string _descricaoCondenacao = string.Empty;

        public string DescricaoCondenacao
        {
            get { return _descricaoCondenacao; }
            set { _descricaoCondenacao = value; }
        }

        /// <summary>
        /// PossuiDetalhes and ExibirPrincipal are only stored here. Both start false, and nothing
        /// in this class sets them.
        /// </summary>
        private bool _possuiDetalhes;

        public bool PossuiDetalhes
        {
            get { return _possuiDetalhes; }
            set { _possuiDetalhes = value; }
        }

        private bool _exibirPrincipal;

        public bool ExibirPrincipal
        {
            get { return _exibirPrincipal; }
            set { _exibirPrincipal = value; }
        }

    }
}
