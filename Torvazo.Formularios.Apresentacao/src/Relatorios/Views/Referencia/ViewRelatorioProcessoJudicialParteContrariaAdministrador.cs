/*
 * Extends the inherited process entity with the text a report row shows. Most members are plain
 * string or int slots that the caller assigns, while the institution date is derived on each read
 * from the inherited DateTime. Because that date property has no setter, changing what the report
 * prints means changing the base value, not this class. Nothing here validates or cross-checks the
 * assigned values.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    internal class ViewRelatorioProcessoJudicialParteContrariaAdministrador : ProcessoJudicialParteContrariaAdministrador
    {
        private int _numeroIdentificacaoProcessoParteContraria;
        private string _descricaoEspecieProcesso;
        private string _descricaoParteProcessoJudicial;
        private string _descricaoParteContrariaProcessoJudicial;
        private string _descricaoTipoProcesso;
        private string _dataInstauracaoProcessoParteContrariaFormatada;
        private string _textoIdentificacaoJuizoInstancia;
        private string _textoParteProcesso;
        private string _valorBemDireitoEnvolvido;
        private string _descricaoPrincipalFato;
        private string _descricaoChancePerda;
        private string _descricaoAnaliseImpactoPerda;
        private string _valorProvisionadoFormatado;

        /// <summary>
        /// Plain int slot; it reads 0 until assigned, since nothing here derives it from the base
        /// entity.
        /// </summary>
        public int NumeroIdentificacaoProcessoParteContraria
        {
            get { return _numeroIdentificacaoProcessoParteContraria; }
            set { _numeroIdentificacaoProcessoParteContraria = value; }
        }

        public string DescricaoEspecieProcesso
        {
            get { return _descricaoEspecieProcesso; }
            set { _descricaoEspecieProcesso = value; }
        }

        public string DescricaoParteProcessoJudicial
        {
            get { return _descricaoParteProcessoJudicial; }
            set { _descricaoParteProcessoJudicial = value; }
        }

        public string DescricaoParteContrariaProcessoJudicial
        {
            get { return _descricaoParteContrariaProcessoJudicial; }
            set { _descricaoParteContrariaProcessoJudicial = value; }
        }

        public string DescricaoTipoProcesso
        {
            get { return _descricaoTipoProcesso; }
            set { _descricaoTipoProcesso = value; }
        }

        /// <summary>
        /// Read-only and recomputed on every access from
        /// base.DataInstauracaoProcessoParteContraria. DateTime.MinValue, the default of an unset
        /// DateTime, becomes an empty string, so the cell is blank instead of showing a year-one
        /// date. Any other value is written as two-digit day, two-digit month and four-digit year.
        /// The format passes no culture argument, so each '/' is replaced by the current culture's
        /// date separator.
        /// </summary>
        public string DataInstauracaoProcessoParteContrariaFormatada
        {
            get
            {
                return base.DataInstauracaoProcessoParteContraria.Equals(DateTime.MinValue) ? string.Empty : base.DataInstauracaoProcessoParteContraria.ToString("dd/MM/yyyy");
            }
        }

        public string TextoIdentificacaoJuizoInstancia
        {
            get { return _textoIdentificacaoJuizoInstancia; }
            set { _textoIdentificacaoJuizoInstancia = value; }
        }

        public string TextoParteProcesso
        {
            get { return _textoParteProcesso; }
            set { _textoParteProcesso = value; }
        }

        public string ValorBemDireitoEnvolvido
        {
            get { return _valorBemDireitoEnvolvido; }
            set { _valorBemDireitoEnvolvido = value; }
        }

        public string DescricaoPrincipalFato
        {
            get { return _descricaoPrincipalFato; }
            set { _descricaoPrincipalFato = value; }
        }

        public string DescricaoChancePerda
        {
            get { return _descricaoChancePerda; }
            set { _descricaoChancePerda = value; }
        }

        public string DescricaoAnaliseImpactoPerda
        {
            get { return _descricaoAnaliseImpactoPerda; }
            set { _descricaoAnaliseImpactoPerda = value; }
        }

        /// <summary>
        /// Unlike the date, the provision value arrives already as text, so any formatting it needs
        /// happens in the caller before assignment.
        /// </summary>
        public string ValorProvisionadoFormatado
        {
            get { return _valorProvisionadoFormatado; }
            set { _valorProvisionadoFormatado = value; }
        }
    }
}
