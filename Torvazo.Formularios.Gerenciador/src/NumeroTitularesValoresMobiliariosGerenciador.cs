/*
 * Forwards the editing, listing, saving, XML and validation operations of
 * NumeroTitularesValoresMobiliariosNegocios for one document to a single instance created in the
 * constructor. Every forwarding method except HouveAlteracao opens a new GerenciadorBD in a using
 * block, so each operation runs in its own scope that is disposed when the call returns or throws.
 * All calls share that one instance, so whatever it holds carries from one call to the next.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre NumeroTitularesValoresMobiliariosNegocios.
    /// </summary>
    public class NumeroTitularesValoresMobiliariosGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Created once in the constructor and shared by every method; the manager keeps no other
        /// state.
        /// </summary>
        private NumeroTitularesValoresMobiliariosNegocios _negocios;

        public NumeroTitularesValoresMobiliariosGerenciador(Documento documento)
        {
            // The Negocios object is built inside a GerenciadorBD scope, just as every later call
            // runs inside one.
            using (new GerenciadorBD())
                _negocios = new NumeroTitularesValoresMobiliariosNegocios(documento);
        }

        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirLinhaSelecionada(linhaSelecionada);
        }

        public void AtribuirQuantidadePessoaFisica(string quantidadeValor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadePessoaFisica(quantidadeValor);
        }

        public void AtribuirQuantidadePessoaInvestidor(string quantidadeValor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadePessoaInvestidor(quantidadeValor);
        }

        public void AtribuirQuantidadePessoaJuridica(string quantidadeValor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadePessoaJuridica(quantidadeValor);
        }

        public void AtribuirValorMobiliario(int codValorMobiliario)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirValorMobiliario(codValorMobiliario);
        }

        public void ExcluirItem()
        {
            using (new GerenciadorBD())
                _negocios.ExcluirItem();
        }

        /// <summary>
        /// Reads the flag directly, without opening a GerenciadorBD scope.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _negocios.HouveAlteracao; }
        }

        public string IncluirItem()
        {
            using (new GerenciadorBD())
                return _negocios.IncluirItem();
        }

        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            using (new GerenciadorBD())
                return _negocios.ListaTodosValoresMobiliario();
        }

        public IList<NumeroTitularesValoresMobiliarios> Listar(long numero)
        {
            using (new GerenciadorBD())
                return _negocios.Listar(numero);
        }

        public NumeroTitularesValoresMobiliarios RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEntidadePreenchida();
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
                _negocios.Salvar();
        }

        /// <summary>
        /// Valores mobiliários do documento, como em TitulosEmitidosNoExteriorGerenciador.
        /// </summary>
        public IList<DetalheDominio> ListarValorMobiliario()
        {
            // Lists through a new ValorMobiliarioMantidoTesourariaNegocios and passes it the
            // document held by _negocios, so the result depends only on that document.
            using (new GerenciadorBD())
                return new ValorMobiliarioMantidoTesourariaNegocios().ListarValorMobiliario(_negocios.Documento);
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The params array is passed through unchanged, so callers may supply any number of
            // extra arguments.
            using (new GerenciadorBD())
                return _negocios.ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXmlQuadroITRDFP(caminhoArquivo, FormularioAbrir, numeroSequencialDocto);
        }

        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
