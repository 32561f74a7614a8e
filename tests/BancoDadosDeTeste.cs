using System.Diagnostics;
using System.IO;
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
                "..", "..", "008_TorvazoFormulariosApresentacao", "BancoDados", "FormulariosV7.sql"));
            using (Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "-bail \"" + arquivo + "\" \".read '" + script + "'\"")
                   { UseShellExecute = false }))
            {
                sqlite.WaitForExit();
                Assert.Equal(0, sqlite.ExitCode);
            }
            return arquivo;
        }
    }
}
