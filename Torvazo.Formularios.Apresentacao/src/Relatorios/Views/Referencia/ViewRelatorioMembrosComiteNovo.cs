/*
 * Extends MembroComite with five settable strings, each starting as string.Empty, and three
 * read-only properties that format inherited dates as dd/MM/yyyy text. Each formatted date returns
 * an empty string when the inherited value equals DateTime.MinValue, which is also
 * default(DateTime), so an unset date shows as blank instead of year one. Formatting uses the
 * current culture's date separator because no culture is passed.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioMembrosComiteNovo : MembroComite
    {
        #region Atributos
        private string _nomeMembro = string.Empty;
        private string _numeroCpf = string.Empty;
        private string _descricaoTipoComite = string.Empty;
        private string _outrosCargoFuncaoExercida = string.Empty;
        private string _experienciaProfissional = string.Empty;

        public string NomeMembro
        {
            get
            {
                return _nomeMembro;
            }
            set
            {
                _nomeMembro = value;
            }
        }

        /// <summary>
        /// Holds the CPF exactly as given; no masking or digit check happens here.
        /// </summary>
        public string NumeroCpf
        {
            get
            {
                return _numeroCpf;
            }
            set
            {
                _numeroCpf = value;
            }
        }

        public string DescricaoTipoComite
        {
            get
            {
                return _descricaoTipoComite;
            }
            set
            {
                _descricaoTipoComite = value;
            }
        }

        public string DataEleicaoFormatada
        {
            get
            {
                // For example, a DataEleicao never assigned holds DateTime.MinValue and yields an
                // empty string. Any other value, even one tick later, goes through ToString and
                // shows day, month and four-digit year.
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

        public string OutrosCargoFuncaoExercida
        {
            get
            {
                return _outrosCargoFuncaoExercida;
            }
            set
            {
                _outrosCargoFuncaoExercida = value;
            }
        }

        public string ExperienciaProfissional
        {
            get
            {
                return _experienciaProfissional;
            }
            set
            {
                _experienciaProfissional = value;
            }
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Same MinValue guard as DataEleicaoFormatada and DataPosseFormatada, applied to base
        /// DataNascimento.
        /// </summary>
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
