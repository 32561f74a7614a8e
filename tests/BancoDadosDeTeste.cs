using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using Torvazo.Formularios.Apresentacao.Formularios;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// A fresh database from the program's schema script, made as BancoDados.targets makes it (sqlite3 -bail).
    /// </summary>
    internal static class BancoDadosDeTeste
    {
        /// <summary>Creates FormulariosV7.sdf in the folder and returns its path.</summary>
        internal static string Criar(string pasta)
        {
            string arquivo = Path.Combine(pasta, "FormulariosV7.sdf");
            string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(BancoDadosDeTeste).Assembly.Location),
                "..", "..", "Torvazo.Formularios.Apresentacao", "BancoDados", "FormulariosV7.sql"));
            using (Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "-bail \"" + arquivo + "\" \".read '" + script + "'\"")
                   { UseShellExecute = false }))
            {
                sqlite.WaitForExit();
                Assert.Equal(0, sqlite.ExitCode);
            }
            return arquivo;
        }

        /// <summary>
        /// A fresh database in the folder and, beside it, the program's own settings (EmpresasNet.exe.config) on it, with a
        /// backslash before the file name as the build writes it.
        /// </summary>
        internal static void CriarComConfiguracao(string pasta)
        {
            string banco = Criar(pasta);
            XmlDocument configuracao = new XmlDocument();
            configuracao.Load(Path.Combine(Path.GetDirectoryName(typeof(FormularioMdi).Assembly.Location), "EmpresasNet.exe.config"));
            ((XmlElement)configuracao.SelectSingleNode("/configuration/appSettings/add[@key='SqlCeConnectionString']"))
                .SetAttribute("value", "Data Source=" + pasta + "\\" + Path.GetFileName(banco) + ";Max Database Size=2048;");
            configuracao.Save(Path.Combine(pasta, "EmpresasNet.exe.config"));
        }

        /// <summary>An AppDomain for the main program, with the settings CriarComConfiguracao left in the folder.</summary>
        internal static AppDomain CriarDominioDoPrograma(string pasta)
        {
            return AppDomain.CreateDomain("EmpresasNet", null, new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(FormularioMdi).Assembly.Location),
                ConfigurationFile = Path.Combine(pasta, "EmpresasNet.exe.config")
            });
        }

        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// An upper-case link to the program's folder (named after the test class), where the code finds its files from its own
        /// path upper-cased, as a start from the installed folder gives it; the test deletes it.
        /// </summary>
        internal static string CriarLinkDoPrograma(string classe)
        {
            string programa = "/" + classe.ToUpperInvariant() + "_" + Guid.NewGuid().ToString("N").ToUpperInvariant();
            using (Process ln = Process.Start(new ProcessStartInfo("ln", "-s \"" + Path.GetDirectoryName(typeof(FormularioMdi).Assembly.Location) + "\" " + programa) { UseShellExecute = false }))
                ln.WaitForExit();
            return programa;
        }

        /// <summary>
        /// Runs the action in the program's domain (CriarDominioDoPrograma, with the folder under "pasta") while the process's first
        /// argument, which Application.ExecutablePath gives, is EmpresasNet.exe under the link; returns what it left under "resultado".
        /// </summary>
        internal static string ExecutarComoPrograma(string pasta, string programa, CrossAppDomainDelegate acao)
        {
            string[] argumentos = Environment.GetCommandLineArgs();
            mono_runtime_set_main_args(1, new[] { programa + "/EmpresasNet.exe" });
            AppDomain dominio = CriarDominioDoPrograma(pasta);
            try
            {
                dominio.SetData("pasta", pasta);
                dominio.DoCallBack(acao);
                return (string)dominio.GetData("resultado");
            }
            finally
            {
                AppDomain.Unload(dominio);
                mono_runtime_set_main_args(argumentos.Length, argumentos);
            }
        }
    }

    /// <summary>
    /// Tests that run the main program in its own AppDomain (CriarDominioDoPrograma), each on a fresh database and the
    /// program's settings in a folder of its own (CriarComConfiguracao).
    /// </summary>
    public abstract class TesteNoDominioDoPrograma : IDisposable
    {
        protected readonly string _pasta;

        protected TesteNoDominioDoPrograma()
        {
            _pasta = Path.Combine(Path.GetTempPath(), GetType().Name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_pasta);
            BancoDadosDeTeste.CriarComConfiguracao(_pasta);
        }

        public void Dispose()
        {
            Directory.Delete(_pasta, true);
        }

        /// <summary>Runs the action in the program's domain and returns what it left under "resultado".</summary>
        protected string ExecutarNoDominio(CrossAppDomainDelegate acao)
        {
            AppDomain dominio = BancoDadosDeTeste.CriarDominioDoPrograma(_pasta);
            try
            {
                dominio.DoCallBack(acao);
                return (string)dominio.GetData("resultado");
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }
    }
}
