/*
 * Extends AdministradorMembroConselhoFiscal with a few settable strings and with read-only
 * properties that turn three base-class dates into dd/MM/yyyy text. A date still equal to
 * DateTime.MinValue becomes an empty string instead.
 * ViewRelatorioCargoFuncoesMembrosComiteNovoLiterais declares captions with matching names for
 * several of these, such as LiteralNomeMembro and LiteralDataPosse.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCargoFuncoesMembrosComiteNovo : AdministradorMembroConselhoFiscal
    {
        #region Atributos Privados

        /// <summary>
        /// Starting at string.Empty means an unset value reads back blank rather than null; a
        /// getter returns null only after null is explicitly assigned.
        /// </summary>
        private string _nomeMembro = string.Empty;
        private string _numeroCpf = string.Empty;
        private string _descricaoOrgaoAdministracao = string.Empty;
        private string _descricaoCargoOcupado = string.Empty;
        private string _descricaoEleito = string.Empty;

        #endregion

        #region Propriedades Publicas

        public string NomeMembro
        {
            get { return _nomeMembro; }
            set { _nomeMembro = value; }
        }

        public string NumeroCpf
        {
            get { return _numeroCpf; }
            set { _numeroCpf = value; }
        }

        /// <summary>
        /// DateTime.MinValue is the default for an unset date, so that case yields an empty string
        /// and never a placeholder year. In the custom format, the slash is the current culture's
        /// date separator, so the output follows that culture. The other two formatted dates below
        /// apply the same rule to DataPosse and DataNascimento.
        /// </summary>
        public string DataEleicaoFormatada
        {
            get
            {
                return base.DataEleicao.Equals(DateTime.MinValue) ? string.Empty : base.DataEleicao.ToString("dd/MM/yyyy");
            }
        }

        public string DataPosseFormatada
        {
            get
            {
                return base.DataPosse.Equals(DateTime.MinValue) ? string.Empty : base.DataPosse.ToString("dd/MM/yyyy");
            }
        }

        public string DescricaoOrgaoAdministracao
        {
            get { return _descricaoOrgaoAdministracao; }
            set { _descricaoOrgaoAdministracao = value; }
        }

        public string DescricaoCargoOcupado
        {
            get { return _descricaoCargoOcupado; }
            set { _descricaoCargoOcupado = value; }
        }

        public string DescricaoEleito
        {
            get { return _descricaoEleito; }
            set { _descricaoEleito = value; }
        }

        public string DataNascimentoFormatada
        {
            get
            {
                return base.DataNascimento.Equals(DateTime.MinValue) ? string.Empty : base.DataNascimento.ToString("dd/MM/yyyy");
            }
        }
        #endregion
    }
}
