using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Torvazo.Formularios.Atualizador;
using Torvazo.Formularios.Atualizador.Dados;
using Torvazo.Formularios.Atualizador.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The updater (ENET.exe) through its own AtualizadorWorker, in an AppDomain whose .config is the updater's (Idioma, and
    /// UrlDownload pointing at a local folder standing for the update site), over a folder standing for the program's folder:
    /// EmpresasNet.exe.config as the build writes it (SqlCeConnectionString "/…/Programa\FormulariosV7.sdf") and a fresh database.
    /// </summary>
    public class AtualizadorTests : IDisposable
    {
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "AtualizadorTests_" + Guid.NewGuid().ToString("N"));
        private readonly string _programa;
        private readonly string _servidor;
        private readonly string _conexao;

        public AtualizadorTests()
        {
            _programa = Path.Combine(_pasta, "Programa");
            _servidor = Path.Combine(_pasta, "Servidor");
            Directory.CreateDirectory(Path.Combine(_programa, "Temp"));
            Directory.CreateDirectory(_servidor);
            File.WriteAllText(Path.Combine(_pasta, "ENET.exe.config"),
                "<configuration><appSettings><add key=\"Idioma\" value=\"pt-BR\" /><add key=\"UrlDownload\" value=\"" + new Uri(_servidor + "/").AbsoluteUri + "\" /></appSettings></configuration>");

            // A fresh database from the schema script and the program's settings on it, made as the build makes them; its
            // version table holds 13.0.1.1.
            BancoDadosDeTeste.CriarComConfiguracao(_programa);
            _conexao = Configuracao("SqlCeConnectionString");
        }

        public void Dispose() { Directory.Delete(_pasta, true); }

        [Fact]
        public void VersaoNova_AplicaOPacoteEGravaAVersaoNoBanco()
        {
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(pacote);
            File.WriteAllText(Path.Combine(pacote, "LeiaMe.txt"), "versão 13.1");
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.0.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release></Sistema></Atualizador>");

            string mensagens = Atualizar();

            Assert.Contains("1 atualizações disponíveis", mensagens);
            Assert.Equal("versão 13.1", File.ReadAllText(Path.Combine(_programa, "LeiaMe.txt")));
            Assert.Equal("13.1.0.0", Dados().Selecionar().ReleaseVersao);
        }

        [Fact]
        public void SemVersaoNova_DizQueNaoHaAtualizacoes()
        {
            // The site gives no update list when the installed version is the latest.
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"), string.Empty);

            string mensagens = Atualizar();

            Assert.Contains("Não há atualizações disponíveis", mensagens);
            Assert.Equal("13.0.1.1", Dados().Selecionar().ReleaseVersao);
        }

        [Fact]
        public void DuasVersoesNumaExecucao_AplicaAsDuas()
        {
            // One package for both (a file URL ignores the query), with a file in a folder the program's folder lacks.
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(Path.Combine(pacote, "Docs"));
            File.WriteAllText(Path.Combine(pacote, "LeiaMe.txt"), "versão 13.2");
            File.WriteAllText(Path.Combine(pacote, "Docs", "Notas.txt"), "notas");
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.0.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release><Release><Num>13.2.0.0</Num><DtIni>01/03/2024</DtIni>" +
                "<DtFim>31/12/9999</DtFim><OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release></Sistema></Atualizador>");

            Atualizar();

            // The package's files, each once and where the package has it, beside what the program's folder held.
            Assert.Equal(new[] { "Docs/Notas.txt", "EmpresasNet.exe.config", "FormulariosV7.sdf", "LeiaMe.txt" },
                Directory.GetFiles(_programa, "*", SearchOption.AllDirectories).Select(f => f.Substring(_programa.Length + 1))
                    .Where(f => !f.StartsWith("Temp/")).OrderBy(f => f, StringComparer.Ordinal));
            Assert.Equal("13.2.0.0", Dados().Selecionar().ReleaseVersao);
            Assert.Equal("13.2", Configuracao("VersaoBuild"));
        }

        [Fact]
        public void VersaoDeBanco_CopiaAsVersoesDaBaseAntigaParaANova()
        {
            // The old database holds 13.0.1.1 and 13.1.0.0; the package, a new database file whose version table is empty.
            Dados().Salvar(new VersaoExecutavelSistema
                { NumeroVersaoExecutavelSistema = "13", NumeroVersaoFixSistema = "1", NumeroVersaoBancoDadosSistema = "0", NumeroVersaoScriptSistema = "0" });
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(pacote);
            string banco = Path.Combine(pacote, "FormulariosV13B1.sdf");
            File.Move(BancoDadosDeTeste.Criar(pacote), banco);
            new VersaoExecutavelSistemaDados(new Database("Data Source=" + banco), "").ExecutarScript("DELETE FROM TFRECTRL_VERS_SIST", out _);
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.1.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>B</Tp></Release></Sistema></Atualizador>");

            Atualizar();

            // The program now on the new database, which holds the old database's rows once each and the new release's.
            string novoBanco = Configuracao("SqlCeConnectionString");
            Assert.Contains("FormulariosV13B1.sdf", novoBanco);
            Assert.Equal(new[] { "13.1.1.0", "13.1.0.0", "13.0.1.1" }, Dados().SelecionarTodos(novoBanco).Select(v => v.ReleaseVersao));
        }

        [Fact]
        public void ArquivoDeParametros_AplicaAVersaoQueEleLista()
        {
            // The release list in the file given as the updater's argument; the site lists none.
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(pacote);
            File.WriteAllText(Path.Combine(pacote, "LeiaMe.txt"), "versão 13.1");
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"), string.Empty);
            string parametros = Path.Combine(_pasta, "Parametros.xml");
            File.WriteAllText(parametros,
                "<Atualizador><Sistema><Release><Num>13.1.0.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release></Sistema></Atualizador>");

            string mensagens = Atualizar(parametros);

            Assert.Contains("1 atualizações disponíveis", mensagens);
            Assert.Equal("versão 13.1", File.ReadAllText(Path.Combine(_programa, "LeiaMe.txt")));
            Assert.Equal("13.1.0.0", Dados().Selecionar().ReleaseVersao);
        }

        [Fact]
        public void VersaoDeBancoSemArquivo_MantemOProgramaNoBancoAtual()
        {
            // The package of a database release holds no database file.
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(pacote);
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.1.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>B</Tp></Release></Sistema></Atualizador>");

            string mensagens = Atualizar();

            Assert.Contains("Problemas na atualização, contate o suporte", mensagens);
            Assert.Equal(_conexao, Configuracao("SqlCeConnectionString"));
            Assert.Equal("13.0.1.1", Dados().Selecionar().ReleaseVersao);
        }

        /// <summary>A setting of the program's EmpresasNet.exe.config in its folder.</summary>
        private string Configuracao(string chave)
        {
            XmlDocument configuracao = new XmlDocument();
            configuracao.Load(Path.Combine(_programa, "EmpresasNet.exe.config"));
            return configuracao.SelectSingleNode("/configuration/appSettings/add[@key='" + chave + "']/@value").Value;
        }

        private VersaoExecutavelSistemaDados Dados()
        {
            return new VersaoExecutavelSistemaDados(new Database(_conexao, false), "");
        }

        /// <summary>
        /// Runs the updater's work in its own AppDomain, with the program's argument (the parameter file, none by default), and
        /// returns the messages it showed, one a line.
        /// </summary>
        private string Atualizar(string parametros = "")
        {
            AppDomainSetup setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(AtualizadorWorker).Assembly.Location),
                ConfigurationFile = Path.Combine(_pasta, "ENET.exe.config")
            };
            AppDomain dominio = AppDomain.CreateDomain("ENET", null, setup);
            try
            {
                dominio.SetData("pastaPrograma", _programa);
                dominio.SetData("parametros", parametros);
                dominio.DoCallBack(RodarAtualizador);
                return (string)dominio.GetData("mensagens");
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }

        /// <summary>
        /// In the updater's domain: the program's folder and the argument stand where Program.Main keeps them, and the question
        /// "Deseja instalar as atualizações ?" is answered Yes.
        /// </summary>
        private static void RodarAtualizador()
        {
            Type program = typeof(AtualizadorWorker).Assembly.GetType("Torvazo.Formularios.Atualizador.Program");
            program.GetField("pathBase", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, AppDomain.CurrentDomain.GetData("pastaPrograma"));
            program.GetField("paramXML", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, AppDomain.CurrentDomain.GetData("parametros"));
            Timer resposta = new Timer { Interval = 200 };
            resposta.Tick += (o, e) =>
            {
                foreach (Form caixa in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    caixa.DialogResult = DialogResult.Yes;
            };
            resposta.Start();

            List<string> mensagens = new List<string>();
            AtualizadorWorker worker = new AtualizadorWorker();
            worker.ProgressChanged += (o, e) => mensagens.Add(e.Message);
            worker.DoAtualizadorWork();

            resposta.Stop();
            AppDomain.CurrentDomain.SetData("mensagens", string.Join("\n", mensagens));
        }

        [Fact]
        public void ArquivoQueNaoSeCopia_DevolveOsArquivosJaSubstituidos()
        {
            // The package replaces LeiaMe.txt, then places Docs/Notas.txt, where the program's folder holds a file named Docs.
            File.WriteAllText(Path.Combine(_programa, "LeiaMe.txt"), "versão 13.0");
            File.WriteAllText(Path.Combine(_programa, "Docs"), "docs");
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(Path.Combine(pacote, "Docs"));
            File.WriteAllText(Path.Combine(pacote, "LeiaMe.txt"), "versão 13.1");
            File.WriteAllText(Path.Combine(pacote, "Docs", "Notas.txt"), "notas");
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.0.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release></Sistema></Atualizador>");

            string mensagens = Atualizar();

            Assert.Contains("Problemas na atualização, contate o suporte", mensagens);
            Assert.Equal("versão 13.0", File.ReadAllText(Path.Combine(_programa, "LeiaMe.txt")));
            Assert.Equal("13.0.1.1", Dados().Selecionar().ReleaseVersao);
        }

        [Fact]
        public void ConfiguracaoComElementoSemAtributos_AplicaAVersaoEGravaABuild()
        {
            // The program's settings begin with <clear />, an entry without attributes.
            XmlDocument configuracao = new XmlDocument();
            configuracao.Load(Path.Combine(_programa, "EmpresasNet.exe.config"));
            XmlNode appSettings = configuracao.SelectSingleNode("/configuration/appSettings");
            appSettings.PrependChild(configuracao.CreateElement("clear"));
            configuracao.Save(Path.Combine(_programa, "EmpresasNet.exe.config"));
            string pacote = Path.Combine(_pasta, "Pacote");
            Directory.CreateDirectory(pacote);
            File.WriteAllText(Path.Combine(pacote, "LeiaMe.txt"), "versão 13.1");
            Compactador.Compactar(Path.Combine(_servidor, "frmDownloadRelease.aspx"), pacote, true);
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.0.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release></Sistema></Atualizador>");

            Atualizar();

            Assert.Equal("13.1.0.0", Dados().Selecionar().ReleaseVersao);
            Assert.Equal("13.1", Configuracao("VersaoBuild"));
        }

        [Fact]
        public void DownloadQueFalha_CancelaAsAtualizacoesEMantemAVersao()
        {
            // The site lists a release but serves no package for it.
            File.WriteAllText(Path.Combine(_servidor, "frmValidarRelease.aspx"),
                "<Atualizador><Sistema><Release><Num>13.1.0.0</Num><DtIni>01/03/2024</DtIni><DtFim>31/12/9999</DtFim>" +
                "<OM>N</OM><Nota>Correções</Nota><Tp>V</Tp></Release></Sistema></Atualizador>");

            string mensagens = Atualizar();

            Assert.Contains("Problemas na atualização, contate o suporte", mensagens);
            Assert.Equal("13.0.1.1", Dados().Selecionar().ReleaseVersao);
        }
    }
}
