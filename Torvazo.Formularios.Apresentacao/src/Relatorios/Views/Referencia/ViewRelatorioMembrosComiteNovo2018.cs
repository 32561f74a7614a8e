/*
 * Extends MembroComite with text used only by the report: name, CPF, committee type, other
 * positions held, audit type and a conviction type and description. It also adds two display flags
 * and date strings built from the inherited DataEleicao, DataPosse and DataNascimento. The added
 * string fields start as empty strings and the flags start false.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioMembrosComiteNovo2018 : MembroComite
    {
        private string _nomeMembro = string.Empty;

        public string NomeMembro
        {
            get { return _nomeMembro; }
            set { _nomeMembro = value; }
        }

        private string _numeroCpf = string.Empty;

        public string NumeroCpf
        {
            get { return _numeroCpf; }
            set { _numeroCpf = value; }
        }

        private string _descricaoTipoComite = string.Empty;

        public string DescricaoTipoComite
        {
            get { return _descricaoTipoComite; }
            set { _descricaoTipoComite = value; }
        }

      

        /// <summary>
        /// DateTime.MinValue stands for an unset election date and gives "". Otherwise the date is
        /// written day/month/year, so 20 July 2018 becomes "20/07/2018", with "/" replaced by the
        /// current culture's date separator.
        /// </summary>
        public string DataEleicaoFormatada
        {
            get { return (DataEleicao.Equals(DateTime.MinValue)) ? string.Empty : DataEleicao.ToString("dd/MM/yyyy"); }
        }

        public string DataPosseFormatada
        {
            get { return (DataPosse.Equals(DateTime.MinValue)) ? string.Empty : DataPosse.ToString("dd/MM/yyyy"); }
        }



        /// <summary>
        /// Plain text set by the caller, empty by default.
        /// </summary>
        private string _outrosCargoFuncaoExercida = string.Empty;

        public string OutrosCargoFuncaoExercida
        {
            get { return _outrosCargoFuncaoExercida; }
            set { _outrosCargoFuncaoExercida = value; }
        }

      

        /// <summary>
        /// The birth date follows the same rule, so a member without one shows a blank, not
        /// "01/01/0001".
        /// </summary>
        public string DataNascimentoFormatada
        {
            get { return (DataNascimento.Equals(DateTime.MinValue)) ? string.Empty : DataNascimento.ToString("dd/MM/yyyy"); }
        }

        private string _descricaoTipoAuditoria = string.Empty;

        public string DescricaoTipoAuditoria
        {
            get { return _descricaoTipoAuditoria; }
            set { _descricaoTipoAuditoria = value; }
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
        /// Both flags are only stored; they default to false, and nothing in this class changes
        /// them.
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
