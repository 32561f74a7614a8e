/*
 * Adds two text properties to Condenacao for the report: a description of the conviction type and
 * of the conviction, both null until set because no initializer or constructor assigns them.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCondenacao : Condenacao
    {
        private string _DescTipoCondenacao;

        private string _DescricaoCondenacao;
        public string DescTipoCondenacao
        {
            get { return _DescTipoCondenacao; }
            set { _DescTipoCondenacao = value; }
        }

        public string DescricaoCondenacao
        {
            get { return _DescricaoCondenacao; }
            set { _DescricaoCondenacao = value; }
        }
    }
}
