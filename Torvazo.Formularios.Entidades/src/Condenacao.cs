/*
 * Holds one conviction entry as three plain properties: a type code, that type's description, and
 * the conviction's own text. With no explicit constructor and no [Serializable] mark, the strings
 * start null and the code starts at 0.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    public class Condenacao
    {
        private int _TipoCondenacao;
        private String _DescTipoCondenacao;
        private String _DescricaoCondenacao;

        public int TipoCondenacao
        {
            get{ return _TipoCondenacao; }
            set{ _TipoCondenacao = value; }
        }
        public String DescTipoCondenacao
        {
            get { return _DescTipoCondenacao; }
            set { _DescTipoCondenacao = value; }
        }
        public String DescricaoCondenacao
        {
            get { return _DescricaoCondenacao; }
            set { _DescricaoCondenacao = value; }
        }

    }
}
