/*
 * Holds the two conviction captions, which have the same names as two properties on
 * ViewRelatorioCargoFuncoesMembrosComiteNovo2018Literais. Both are null until assigned.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCondenacaoLiterais
    {
        private string _literalDescricaoTipoCondenacao;
        private string _literalDescricaoCondenacao;

        public string LiteralDescricaoTipoCondenacao
        {
            get { return _literalDescricaoTipoCondenacao; }
            set { _literalDescricaoTipoCondenacao = value; }
        }
        public string LiteralDescricaoCondenacao
        {
            get { return _literalDescricaoCondenacao; }
            set { _literalDescricaoCondenacao = value; }
        }
    }
}
