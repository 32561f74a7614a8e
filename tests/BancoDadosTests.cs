/*
 * Reads seeded content back from a database built fresh for each test: a literal, a domain option
 * and the group and quadro tree of one document type through the Dados readers, and a domain list
 * through the business layer. Each test gets its own temporary folder and database file. The
 * thread culture is switched to Idioma.Cultura for the test and restored afterwards. Dispose works
 * in a set order: it restores the culture, clears the business-layer database, closes the
 * connection and then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    public class BancoDadosTests : IDisposable
    {
        /// <summary>
        /// Each Dados reader takes one of these strings as its second constructor argument; the
        /// tests only pass them through.
        /// </summary>
        private const string AssinaturaLiteral = "2C975A60-0FD6-4fe9-A8BC-E1F43F0F69DB";
        private const string AssinaturaDetalheDominio = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        private const string AssinaturaArvore = "F7198661-3D8F-438e-9C26-9802BC09D562";

        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "BancoDadosTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured when the instance is built, before the constructor switches the culture, so
        /// Dispose can put the original back.
        /// </summary>
        private readonly CultureInfo _culturaAnterior = Thread.CurrentThread.CurrentCulture;
        private readonly Database _database;

        public BancoDadosTests()
        {
            Directory.CreateDirectory(_pasta);
            _database = new Database("Data Source=" + BancoDadosDeTeste.Criar(_pasta) + "; Max Database Size = 2048; Max Buffer Size = 4096;Mode=Read Write;");
            Thread.CurrentThread.CurrentCulture = Idioma.Cultura;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culturaAnterior;
            // Drops the database the second test hands to EnderecoNegocios, before the connection
            // is closed below.
            new EnderecoNegocios().Database = null;
            _database.Close();
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void Script_LeLiteralDominioEArvoreDoDocumento()
        {
            Literal literal = new LiteralDados(_database, AssinaturaLiteral).Selecionar("PT-BR", "NOVO_EMISSOR", 1);
            Assert.Equal("Novo emissor", literal.DescricaoLiteral);

            // The option code of a document type is the TipoDocumento value the code stores.
            DetalheDominio tipo = new DetalheDominioDados(_database, AssinaturaDetalheDominio).Selecionar(
                "PT-BR", "1", TipoDominio.TipoDocumento, (int)TipoDocumento.DemonstracaoFinanceira, null, null);
            Assert.Equal("Demonstrações Financeiras Padronizadas", tipo.DescricaoOpcaoDominio);

            List<ArvoreGrupoQuadroCampoSubCampo> arvore = new ArvoreGrupoQuadroCampoSubCampoDados(_database, AssinaturaArvore)
                .ListarGrupoQuadroPorTipoDocumento("PT-BR", 1, "", "", ((int)TipoDocumento.DemonstracaoFinanceira).ToString(), 1);
            // Group rows have CodigoTipoGrupoQuadroCampo "1"; the DF Individuais group is the one
            // whose own code is DFIndividual.
            ArvoreGrupoQuadroCampoSubCampo grupo = arvore.Find(a => a.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "1"
                && a.GrupoQuadroCampo.CodigoGrupoQuadroCampo == (int)GruposQuadrosCamposDFP.DFIndividual);
            Assert.Equal("DFs Individuais", grupo.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral);
            // Quadro rows have type "2" and point at their group through
            // CodigoSubGrupoQuadroCampo; NumeroOrdemControle 1 picks the first quadro under DF
            // Individuais.
            ArvoreGrupoQuadroCampoSubCampo quadro = arvore.Find(a => a.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "2"
                && a.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo == (int)GruposQuadrosCamposDFP.DFIndividual
                && a.GrupoQuadroCampo.NumeroOrdemControle == 1);
            // NomeControleRelacionado holds the form to open followed by bar-separated values,
            // here 1, 2 and 0.
            Assert.Equal("ITR.FormularioDemonstracaoFinanceiraITR|1|2|0", quadro.GrupoQuadroCampo.NomeControleRelacionado);
            Assert.Equal("Balanço Patrimonial Ativo", quadro.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral);
            // The whole tree for this document type holds 24 rows, so a missing or duplicated row
            // fails here.
            Assert.Equal(24, arvore.Count);
        }

        [Fact]
        public void ListaDeDominio_LidaPeloNegocioComOTipoDeUtilizadorDoPrograma()
        {
            // The business layer asks every list for user type 1 (DominioNegocios); rows of another type are never listed.
            EnderecoNegocios enderecoNegocios = new EnderecoNegocios();
            enderecoNegocios.Database = _database;

            IList<DetalheDominio> tipos = enderecoNegocios.ListarDominios(1, 1, 0);

            // Compared in order, so the list must come back in exactly this order, not just
            // contain these five descriptions.
            Assert.Equal(new[] { "Auditor", "Companhia", "Departamento de acionistas", "Escriturador de ações", "Relações com investidores" }, new List<DetalheDominio>(tipos).ConvertAll(d => d.DescricaoOpcaoDominio));
        }
    }
}
