/*
 * Wraps PaisNegocios so that Pais saves, lookups and the country list run inside a GerenciadorBD
 * scope; the business object is created once in the constructor, outside any scope, and reused by
 * every call.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class PaisGerenciador
    {
        private PaisNegocios _paisNegocios;

        public PaisGerenciador()
        {
            _paisNegocios = new PaisNegocios();
        }

        public Pais Salvar(Pais pais)
        {
            using (new GerenciadorBD())
            {
                return _paisNegocios.Salvar(pais);
            }
        }

        public Pais SelecionarTabelaAuxiliar(int codigoPais, string nomePais)
        {
            using (new GerenciadorBD())
            {
                return _paisNegocios.SelecionarTabelaAuxiliar(codigoPais, nomePais);
            }
        }

        public DetalheDominio SelecionarTabelaDominio(int codigoPais, string nomePais)
        {
            using (new GerenciadorBD())
            {
                return _paisNegocios.SelecionarTabelaDominio(codigoPais, nomePais);
            }
        }

        /// <summary>
        /// Builds a Pais from the domain entry's option code and description; when no entry is
        /// found it returns a new default Pais instead of null, so callers get an object either
        /// way.
        /// </summary>
        public Pais RecuperaPaisDominio(int codigoPais, string nomePais) 
        {
            using (new GerenciadorBD())
            {
                DetalheDominio detalheDominio = _paisNegocios.SelecionarTabelaDominio(codigoPais, nomePais);
                if(detalheDominio != null)
                    return  new Pais(detalheDominio.Dominio.CodigoOpcao,detalheDominio.DescricaoOpcaoDominio,false);
                else
                    return new Pais();
            }
        }

        public List<Pais> ListaPais()
        {
            using (new GerenciadorBD())
            {
                return _paisNegocios.ListaPais();
            }
        }
    }
}
