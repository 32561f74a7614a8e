/*
 * Forwards operations on EnderecoDepartamentoAcionista entities to an
 * EnderecoDepartamentoAcionistaNegocios instance, each call inside a GerenciadorBD using block.
 * Addresses go in through AtribuirEnderecos, come back through RetornarEnderecos and are saved
 * with Salvar, and XML export and import are passed through too. This class does not derive from
 * GerenciadorBase, so its XML methods are ordinary methods rather than overrides.
 */
namespace Torvazo.Formularios.Gerenciador
{
    public class EnderecoDepartamentoAcionistaGerenciador
    {
        Torvazo.Formularios.Negocios.EnderecoDepartamentoAcionistaNegocios _enderecoDepartamentoAcionistaNegocio;
        System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoDepartamentoAcionista> _enderecos;

        /// <summary>
        /// Both numbers go to the business constructor, which ties the instance to one document and
        /// one department sequence number.
        /// </summary>
        public EnderecoDepartamentoAcionistaGerenciador(long documento, int numeroSequencialDepartamentoAcionista)
        {
            using (new GerenciadorBD())
            {
                _enderecoDepartamentoAcionistaNegocio = new Torvazo.Formularios.Negocios.EnderecoDepartamentoAcionistaNegocios(documento, numeroSequencialDepartamentoAcionista);
            }
            _enderecos = new System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoDepartamentoAcionista>();
        }

        public EnderecoDepartamentoAcionistaGerenciador()
        {
            using (new GerenciadorBD())
            {
                _enderecoDepartamentoAcionistaNegocio = new Torvazo.Formularios.Negocios.EnderecoDepartamentoAcionistaNegocios();
            }
            _enderecos = new System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoDepartamentoAcionista>();
        }

        /// <summary>
        /// Atribui Endereco Departamento Acionista
        /// </summary>
        /// <param name="enderecos">enderecos</param>
        public void AtribuirEnderecos(System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoDepartamentoAcionista> enderecos)
        {
            using (new GerenciadorBD())
            {
                // The list object itself is passed on, so later changes the caller makes to it may
                // be visible to the business object.
                _enderecoDepartamentoAcionistaNegocio.AtribuirEnderecos(enderecos);
            }
        }

        /// <summary>
        /// Retorna Endereco Departamento Acionista
        /// </summary>
        /// <returns>Retorna Lista de Endereco Departamento Acionista</returns>
        public System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoDepartamentoAcionista> RetornarEnderecos()
        {
            using (new GerenciadorBD())
            {
                return _enderecoDepartamentoAcionistaNegocio.RetornarEnderecos();
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            // No TransactionScope is opened here, only a GerenciadorBD around the business save.
            using (new GerenciadorBD())
            {
                _enderecoDepartamentoAcionistaNegocio.Salvar();
            }
        }

        public void ExportarXml(string caminhoTemporarios)
        {
            using (new GerenciadorBD())
            {
                _enderecoDepartamentoAcionistaNegocio.ExportarXml(caminhoTemporarios);
            }
        }

        public void ImportarXml(string caminhoTemporarios, object documentoId)
        {
            using (new GerenciadorBD())
            {
                // documentoId is typed object and forwarded as is; this method returns nothing to
                // its caller.
                _enderecoDepartamentoAcionistaNegocio.ImportarXml(caminhoTemporarios, documentoId);
            }
        }
    }
}
