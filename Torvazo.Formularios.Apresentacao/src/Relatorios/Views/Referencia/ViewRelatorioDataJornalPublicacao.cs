/*
 * Extends the JornaisPublicacoes entity with report values: a record number, the fiscal-year
 * number and description, the publication type, the newspaper name, one text holding the
 * publication dates, and six layout flags. Every member is a plain get/set property with no logic,
 * so values pass from the caller to the report unchanged.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDataJornalPublicacao : JornaisPublicacoes
    {
        private int _numeroRegistro;
        /// <summary>
        /// The fiscal-year number and description are independent fields, so setting one does not
        /// update the other.
        /// </summary>
        private int _numeroExercicioSocial;
        private string _descricaoExercicioSocial;
        private string _nomeTipoPublicacao;
        private string _nomeJornal;
        /// <summary>
        /// All the dates travel as one string, so any joining or formatting is done before the
        /// value is assigned.
        /// </summary>
        private string _datasPublicacoes;

        /// <summary>
        /// Top and bottom flags come in pairs for ExSocial, Publicacao and JornalUF; all six
        /// default to false, and nothing in this class sets them.
        /// </summary>
        private bool _blnExSocial_Top;
        private bool _blnPublicacao_Top;
        private bool _blnJornalUF_Top;

        private bool _blnExSocial_Bottom;
        private bool _blnPublicacao_Bottom;
        private bool _blnJornalUF_Bottom;

        public int NumeroRegistro {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public int NumeroExercicioSocial {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }

        public string DescricaoExercicioSocial {
            get { return _descricaoExercicioSocial; }
            set { _descricaoExercicioSocial = value; }
        }

        public string NomeTipoPublicacao {
            get { return _nomeTipoPublicacao; }
            set { _nomeTipoPublicacao = value; }
        }

        public string NomeJornal {
            get { return _nomeJornal; }
            set { _nomeJornal = value; }
        }

        public string DatasPublicacoes {
            get { return _datasPublicacoes; }
            set { _datasPublicacoes = value; }
        }

        public bool BlnExSocial_Top {
            get { return _blnExSocial_Top; }
            set { _blnExSocial_Top = value; }
        }

        public bool BlnPublicacao_Top {
            get { return _blnPublicacao_Top; }
            set { _blnPublicacao_Top = value; }
        }

        public bool BlnJornalUF_Top {
            get { return _blnJornalUF_Top; }
            set { _blnJornalUF_Top = value; }
        }

        public bool BlnExSocial_Bottom {
            get { return _blnExSocial_Bottom; }
            set { _blnExSocial_Bottom = value; }
        }

        public bool BlnPublicacao_Bottom {
            get { return _blnPublicacao_Bottom; }
            set { _blnPublicacao_Bottom = value; }
        }

        public bool BlnJornalUF_Bottom {
            get { return _blnJornalUF_Bottom; }
            set { _blnJornalUF_Bottom = value; }
        }
    }
}
