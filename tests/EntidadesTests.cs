using System;
using System.Collections.Generic;
using System.IO;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    public class EntidadesTests : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "EntidadesTests_" + Guid.NewGuid().ToString("N"));

        public EntidadesTests() { Directory.CreateDirectory(_pasta); }

        public void Dispose() { Directory.Delete(_pasta, true); }

        /// <summary>
        /// Importing a shareholder department saved in the old file format: the file is read back
        /// with Serializador and translated to the version 2 shape under the new document number,
        /// as DepartamentoAcionistaNegocios does.
        /// </summary>
        [Fact]
        public void DepartamentoAcionistaNoFormatoAntigo_ImportadoComoVersao2NoNovoDocumento()
        {
            var antigo = new Entidades.DepartamentoAcionista();
            antigo.NomeContatoDepartamentoAcionista = "Contato do Departamento";
            antigo.NumeroSequenciaDepartamentoAcionista = 3;
            antigo.FormularioCadastral.Documento.NumeroSequencialDocumento = 10;
            var endereco = new EnderecoDepartamentoAcionista();
            endereco.NomeLogradouro = "Rua das Flores";
            endereco.SiglaUnidadeFederativa.CodigoEstado = 25;
            endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
            antigo.EnderecosDepartamentoAcionista.Add(endereco);
            string arquivo = Path.Combine(_pasta, "DepartamentoAcionista.xml");
            Serializador.SerializarXml(antigo, arquivo);

            var novo = (DepartamentoAcionista_v2)Entidades.Tradutores.DepartamentoAcionista.Traduzir(
                Serializador.DeserializarXml<Entidades.DepartamentoAcionista>(arquivo), 77L);

            Assert.Equal("Contato do Departamento", novo.NomeContatoDepartamentoAcionista);
            Assert.Equal(3, novo.NumeroSequenciaDepartamentoAcionista);
            Assert.Equal(77L, novo.FormularioCadastral.Documento.NumeroSequencialDocumento);
            Assert.Equal(DateTime.MinValue, novo.DataInicioAtuacao);
            EnderecoDepartamentoAcionista lido = Assert.Single(novo.EnderecosDepartamentoAcionista);
            Assert.Equal("Rua das Flores", lido.NomeLogradouro);
            Assert.Equal(25, lido.SiglaUnidadeFederativa.CodigoEstado);
            Assert.Equal(1, lido.TipoEndereco.Dominio.CodigoOpcao);
            Assert.Equal(77L, lido.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento);
        }
    }
}
