/*
 * Forwards municipality lookups to a MunicipioNegocios object and opens a GerenciadorBD scope
 * around each call. RecuperarMunicipioDominio is the one method that adds logic of its own: it
 * turns a domain entry into a Municipio, or returns an empty one when no entry is found.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class MunicipioGerenciador
    {
        MunicipioNegocios _municipioNegocios;

        public MunicipioGerenciador()
        {
            // Unlike the methods, the constructor creates the business object without a
            // GerenciadorBD scope.
            _municipioNegocios = new MunicipioNegocios();
        }

        public List<Municipio> ListaMunicioDominioOutros(short opcaoDominio, short versaoDominioRecursivo)
        {
            using (new GerenciadorBD())
                return _municipioNegocios.ListaMunicipioDominioOutros(opcaoDominio, versaoDominioRecursivo);            
        }

        public List<Municipio> ListaMunicipioDominio(short opcaoDominio, short versaoDominioRecursivo)
        {
            using (new GerenciadorBD())
                return _municipioNegocios.ListaMunicipioDominio(opcaoDominio, versaoDominioRecursivo);            
        }

        public Municipio AtribuirMunicipio(string municipio, bool verificaTabelaAuxiliar)
        {
            using (new GerenciadorBD())
                return _municipioNegocios.AtribuirMunicipio(municipio, verificaTabelaAuxiliar);
        }

        public Municipio SelecionarTabelaAuxiliar(int codigoMunicipio, string municipio)
        {
            using (new GerenciadorBD())
                return _municipioNegocios.SelecionarTabelaAuxiliar(codigoMunicipio, municipio);
        }

        public Municipio RecuperarMunicipioDominio(short opcaoDominio, int codigoEstado)
        {
            using (new GerenciadorBD())
            {
                // Only the option code is looked up. The state code comes from the caller
                // unchanged.
                DetalheDominio detalheDominio = _municipioNegocios.SelecionarTabelaDominio(opcaoDominio);

                // For example, an opcaoDominio with no matching entry yields new Municipio()
                // rather than null, so callers always get an object back.
                if (detalheDominio != null)
                    return new Municipio(detalheDominio.Dominio.CodigoOpcao, detalheDominio.DescricaoOpcaoDominio, codigoEstado);
                else
                    return new Municipio();
            }
        }
    }
}
