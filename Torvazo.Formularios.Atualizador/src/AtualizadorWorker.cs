/*
 * Runs the startup update check: it works out the database folder from the connection string and
 * compares the installed version with a list of release entries. When the user agrees and is
 * allowed to write, it downloads and installs each entry whose executable number matches the
 * release. Entry codes choose the installer: V and F copy extracted files over the install folder
 * with a backup, B brings in a new database file and rewrites the config, and S runs SQL
 * statements one by one. _arquivos and _dirs are shared lists that VarrerDiretorios fills and
 * AtualizarFix or LimparTemp consume, and _cancelado carries a failure from FinalizarVersao back
 * to the install loop. DoAtualizadorWork must run first because it sets the path fields the
 * helpers read, and all text and the finish signal reach the caller through the two events.
 */
namespace Torvazo.Formularios.Atualizador
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Net;
	using System.Reflection;
	using System.Security.AccessControl;
	using System.Security.Principal;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
    using Atualizador.Entidades;
    using Dados;
    using DataBase;
    using Properties;
    using MetroFramework;

	/// <summary>
	/// Classe DoWork do Atualizador.
	/// </summary>
	public class AtualizadorWorker
	{
		/// <summary>
		/// Install folder taken from Program.PathBase; file updates are copied under it and its
		/// Temp subfolder holds downloads and extractions.
		/// </summary>
		string _pathBase;
		/// <summary>
		/// Folder of the database file, ending with a backslash; for "C:\App\Dados\base.sdf" it
		/// holds "C:\App\Dados\".
		/// </summary>
		string _pathBaseBD;
		/// <summary>
		/// Full path of the current database file, as read from the connection string.
		/// </summary>
		string _pathBaseAtual;
		/// <summary>
		/// Files collected by VarrerDiretorios; they build up across scans until AtualizarFix
		/// clears them, and LimparTemp does not clear them.
		/// </summary>
		List<string> _arquivos;
		/// <summary>
		/// Subfolders in post-order, children before parents, so LimparTemp can delete each one
		/// with a non-recursive Directory.Delete once its files are gone.
		/// </summary>
		List<string> _dirs;
		/// <summary>
		/// Set by FinalizarVersao when an entry fails; CapturarVersao checks it after each entry
		/// and stops installing.
		/// </summary>
		bool _cancelado;

		// ProgressChanged event;
		public event EventHandler<AtualizadorWorkerEventArgs> ProgressChanged;

		// AtualizadorWorkDone event;
		public event EventHandler AtualizadorWorkDone;

		/// <summary>
		/// Initializes a new instance of the <see cref="AtualizadorWorker"/> class.
		/// </summary>
		public AtualizadorWorker()
		{
			_arquivos = new List<string>();
			_dirs = new List<string>();
            // Handles pending window messages so the UI stays responsive while the worker is
            // built.
            Application.DoEvents();
		}

        /// <summary>
        /// Faz a atualização Empresasnet.
        /// </summary>
        public void DoAtualizadorWork()
        {
            AcessoDados acesso = new AcessoDados();
            _pathBaseBD = acesso.ObterConnectionString();
            // Expects Data Source to be the first key: "Data Source=C:\App\Dados\base.sdf; Max..."
            // splits on ';' to "Data Source=C:\App\Dados\base.sdf", then on '=' to
            // "C:\App\Dados\base.sdf".
            _pathBaseBD = _pathBaseBD.Split(';')[0];
            _pathBaseBD = _pathBaseBD.Split('=')[1];
            _pathBaseAtual = _pathBaseBD;
            
            // Drops the last backslash segment (the file name) and adds a backslash after each
            // remaining one, so "C:\App\Dados\base.sdf" becomes "C:\App\Dados\".
            string[] _pathArray = _pathBaseBD.Split('\\');
            _pathBaseBD = string.Empty;
            for (int i = 0; i < _pathArray.Length - 1; i++)
                _pathBaseBD += _pathArray[i] + "\\";

            _pathBase = Program.PathBase;

            // The whole check runs synchronously on the caller's thread, so every event handler
            // runs on that thread too.
            CapturarVersao();
        }

		/// <summary>
		/// Captura versão atual da base.
		/// </summary>
		public void CapturarVersao()
		{
			// Becomes true only when the user answers Yes in the dialog below.
			bool executarAtualizacao = false;
			AtualizadorNegocio atualizador = new AtualizadorNegocio();

			// Recupera versão do banco de dados
			if (atualizador.RecuperarVersao())
			{
				string versaoExecutavelLocal = string.Empty;
				atualizador.RecuperarVersaoExecutavel();
				// Joins four numbers into an "a.b.c.d" label: the first two come from the local
				// executable record and the last two from the release record.
				versaoExecutavelLocal = atualizador._versaoExecutavelLocal.NumeroVersaoExecutavelSistema + "." +
					atualizador._versaoExecutavelLocal.NumeroVersaoFixSistema + "." +
					atualizador._versaoExecutavelRelease.NumeroVersaoBancoDadosSistema + "." +
					atualizador._versaoExecutavelRelease.NumeroVersaoScriptSistema;
                // The "@versao" prefix here and the "##" messages elsewhere are sent as plain
                // text; how they are shown is up to the ProgressChanged subscriber.
                OnProgressChanged("@versao EmpresasNet Versão " + versaoExecutavelLocal);

				// With no connection, all install steps are skipped and the code goes straight to
				// the closing messages and temp cleanup.
				if (atualizador.VerificarConexao())
				{
					OnProgressChanged("Obtendo atualizações on-line. Aguarde");
                    Thread.Sleep(1000);
                    OnProgressChanged("Conexão com a Internet disponível.");

					// Switch host para carregar o arquivo xml com as informações das versões
					if (atualizador.VerificarVersaoRelease())
					{
                        // Installs go ahead only when the database sits on this machine's C:
                        // drive, or on the root path outside Windows; otherwise the user only gets
                        // a message.
                        if (VerificaInstalacaoLocal())
                        {
                            // Used as the owner window of the message boxes below.
                            SplashAtualizador splashScreen = new SplashAtualizador();

                            #region Permissões de escrita

                            // Teste verifica permissão de escrita na pasta do EmpresasNet
                            bool possuiPermissao = false;
                            try
                            {
                                // Reads the allow and deny rules, both explicit and inherited,
                                // from the path of the running assembly, as security identifiers
                                // so they can be compared with the user's SID and group SIDs.
                                DirectoryInfo directoryInfo = new DirectoryInfo(Assembly.GetExecutingAssembly().Location);
                                DirectorySecurity directorySecurity = directoryInfo.GetAccessControl(AccessControlSections.Access);
                                WindowsIdentity usuario = WindowsIdentity.GetCurrent();
                                foreach (FileSystemAccessRule filesystemAccessRule in directorySecurity.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                                {
                                    // Conta a regra que dá escrita (Write, Modify, FullControl) ao usuário atual ou a um grupo dele.
                                    if (filesystemAccessRule.AccessControlType == AccessControlType.Allow &&
                                        (filesystemAccessRule.IdentityReference == usuario.User || usuario.Groups.Contains(filesystemAccessRule.IdentityReference)) &&
                                        (filesystemAccessRule.FileSystemRights & FileSystemRights.Write) == FileSystemRights.Write)
                                    {
                                        // The first matching rule is enough, so the scan stops
                                        // there.
                                        possuiPermissao = true;
                                        break;
                                    }
                                }
                            }
                            catch (PlatformNotSupportedException)
                            {
                                // Fora do Windows (Mono) não há ACL da pasta: decide só VerificaUsuarioAdministrador.
                            }

                            #endregion

                            // The Administrators role or a matching write rule is enough on its
                            // own; either one allows installing.
                            if (VerificaUsuarioAdministrador() || possuiPermissao)
                            {
                                OnProgressChanged("Usuário possui permissão para instalação de atualizações.");

                                // An empty release list skips the prompt and all installs but
                                // still reaches the cleanup.
                                if (atualizador._versaoExecutavelXML.Count > 0)
                                {
                                    // The prompt appears only if at least one entry has the
                                    // release's executable number.
                                    if (VerificaNovaVersao(atualizador))
                                    {
                                        // A No answer installs nothing, and the flow goes on to
                                        // the common closing steps.
                                        DialogResult atualiza = MetroMessageBox.Show(splashScreen, "Deseja instalar as atualizações ? ",
                                            "Atualizador EmpresasNet", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                        if (atualiza == DialogResult.Yes)
                                        {
                                            executarAtualizacao = true;
                                            // The count covers every entry in the list, including
                                            // any the loop below skips because its executable
                                            // number differs.
                                            OnProgressChanged(atualizador._versaoExecutavelXML.Count.ToString() + " atualizações disponíveis");
                                        }

                                        OnProgressChanged("##");

                                        if (executarAtualizacao)
                                        {
                                            // Entries are applied in list order, and only those
                                            // whose executable number equals the release's. For
                                            // release "5" and entries "4","5","5", the last two
                                            // are installed. A non-numeric number makes int.Parse
                                            // throw FormatException.
                                            for (int i = 0; i < atualizador._versaoExecutavelXML.Count; i++)
                                            {
                                                if (int.Parse(atualizador._versaoExecutavelRelease.NumeroVersaoExecutavelSistema) == int.Parse(atualizador._versaoExecutavelXML[i].NumeroVersaoExecutavelSistema))
                                                {
                                                    OnProgressChanged("\t - " + atualizador._versaoExecutavelXML[i].ReleaseVersao + ": " + atualizador._versaoExecutavelXML[i].NotaUsuario);
                                                    OnProgressChanged("\nInstalando atualização " + (i + 1));
                                                    AplicarVersao(atualizador._versaoExecutavelXML[i]);
                                                    // After a failure, FinalizarVersao has already
                                                    // cleaned Temp and raised AtualizadorWorkDone, so
                                                    // returning here avoids the closing messages and a
                                                    // second done event.
                                                    if (_cancelado)
                                                        return;
                                                    Thread.Sleep(1000);
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shown when the user is neither in the Administrators role nor
                                // covered by a write rule.
                                OnProgressChanged("Usuário não possui permissão para instalar as atualizações.");
                                MetroMessageBox.Show(splashScreen, "Usuário não possui permissão para instalar as atualizações.", "Atualizador EmpresasNet", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            OnProgressChanged("Empresas Net Instalado em Ambiente de Rede, entre em contato com o suporte para atualização do sistema.");
                        }
					}
					else
					{
						OnProgressChanged("Não há atualizações disponíveis");
					}
				}
				else
				{
					OnProgressChanged("Conexão com a Internet indisponível.");
					Thread.Sleep(1000);
				}
			}

			// Every path reaches this point except a cancelled install, which returns early above.
			OnProgressChanged("Verificação de atualizações concluída.");
			Thread.Sleep(2000);
			OnProgressChanged("##");
			OnProgressChanged("Iniciando Sistema EmpresasNet");
            // Removes whatever is left under Temp from downloads and extractions before the done
            // signal.
            LimparTemp();

			Thread.Sleep(2000);
			// Tells the subscriber the check is finished; a cancelled install raises this inside
			// FinalizarVersao instead.
			OnAtualizadorWorkDone();
		}

		/// <summary>
		/// Verifica nova versão.
		/// </summary>
		/// <param name="atualizador">Instância do atualizador.</param>
		/// <returns>True para ter nova versão a ser instalada.</returns>
		private bool VerificaNovaVersao(AtualizadorNegocio atualizador)
		{
			bool executarAtualizacao = false;

			// Returns true at the first entry whose executable number equals the release's, and
			// false for an empty list or when none matches.
			for (int i = 0; i < atualizador._versaoExecutavelXML.Count; i++)
			{
				if (int.Parse(atualizador._versaoExecutavelRelease.NumeroVersaoExecutavelSistema) == int.Parse(atualizador._versaoExecutavelXML[i].NumeroVersaoExecutavelSistema))
				{
					return true;
				}
			}

			return executarAtualizacao;
		}

		/// <summary>
		/// Verificar se o usuário pertence ao grupo de administradores
		/// </summary>
		/// <returns>True para autorizado a atualizar o sistema.</returns>
		private bool VerificaUsuarioAdministrador()
		{
			// Checks the current Windows token for the built-in Administrators role.
			WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
			WindowsPrincipal windowsPrincipal = new WindowsPrincipal(windowsIdentity);

			return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
		}

		/// <summary>
		/// Verifa se o software foi instalado localmente
		/// </summary>
		/// <returns>True caso esteja instalado localmente</returns>
		private bool VerificaInstalacaoLocal()
		{
			bool isLocal = true;

			// Fora do Windows não há letra de unidade: a base partindo da raiz desta máquina ("/" ou "\", lido como "/") é local.
			if (Path.DirectorySeparatorChar == '/' && _pathBaseBD.Replace('/', '\\').StartsWith(@"\") && !_pathBaseBD.Replace('/', '\\').StartsWith(@"\\"))
				return isLocal;

			// Compares the first two characters of the database folder, ordinal and
			// case-sensitive. "C:\Dados\" counts as local, while "D:\Dados\" and
			// "\\servidor\Dados\" do not. A lowercase "c:" also counts as not local.
			if ((_pathBaseBD.Substring(0, 2) == @"\" || _pathBaseBD.Substring(0, 2) == @"\\") || _pathBaseBD.Substring(0, 2) != @"C:")
			{
				isLocal = false;
			}

			return isLocal;
		}

		/// <summary>
		/// Limpa os arquivos da pasta temporária.
		/// </summary>
		private void LimparTemp()
		{
			// Any exception ends the cleanup silently and leaves the rest of the items in place.
			// The Temp folder itself is never in _dirs, so it stays.
			try
			{
				if (Directory.Exists(Program.PathBase + "\\Temp"))
				{
					// Appends to the shared lists without clearing them first.
					VarrerDiretorios(Program.PathBase + "\\Temp");

					// Arquivos
					foreach (string arquivoTemp in _arquivos)
					{
                        // Sends one "." per deleted item as a rough progress indicator.
                        OnProgressChanged(".");
						File.Delete(arquivoTemp);
					}

					// Diretórios
					for (int i = 0; i < _dirs.Count; i++)
					{
                        OnProgressChanged(".");
						Directory.Delete(_dirs[i]);
					}
				}
			}
			catch
			{
				//// ignorar exceção
			}
		}

		#region Metodos para atualizar o software

		/// <summary>
		/// Aplica a versão
		/// </summary>
		/// <param name="versaoExecutavelSistema">Versão a ser aplicada</param>
		private void AplicarVersao(VersaoExecutavelSistema versaoExecutavelSistema)
		{
            // The overload CapturarVersao uses; buildVersao is false, so the install result
            // decides between recording the version and cancelling.
            AplicarVersao(versaoExecutavelSistema, false);
		}

        private void AplicarVersao(VersaoExecutavelSistema versaoExecutavelSistema, bool buildVersao)
        {
			// Stays false unless the chosen installer succeeds. A code other than V, F, B or S
			// therefore counts as a failure and cancels all further updates.
			string nomeArquivo = string.Empty;
			bool executouCorretamente = false;
            OnProgressChanged("Instalando atualizações...");
			if (versaoExecutavelSistema.CodigoTipoAtualizacao == "V")
			{
				// Download leaves the name empty when it fails, which skips the install and leaves
				// the result false.
				Download(versaoExecutavelSistema.Link, out nomeArquivo);
                Thread.Sleep(2000);

				if (!nomeArquivo.Equals(string.Empty))
					executouCorretamente = AtualizarVersao(versaoExecutavelSistema, nomeArquivo, buildVersao);
			}

			if (versaoExecutavelSistema.CodigoTipoAtualizacao == "F")
			{
				Download(versaoExecutavelSistema.Link, out nomeArquivo);
                Thread.Sleep(2000);
				if (!nomeArquivo.Equals(string.Empty))
					executouCorretamente = AtualizarFix(nomeArquivo);
			}

			if (versaoExecutavelSistema.CodigoTipoAtualizacao == "B")
			{
				Download(versaoExecutavelSistema.Link, out nomeArquivo);
                Thread.Sleep(2000);
				if (!nomeArquivo.Equals(string.Empty))
					executouCorretamente = AtualizarBanco(versaoExecutavelSistema, nomeArquivo);
			}

			if (versaoExecutavelSistema.CodigoTipoAtualizacao == "S")
			{
				Download(versaoExecutavelSistema.Link, out nomeArquivo);
                Thread.Sleep(2000);
				if (!nomeArquivo.Equals(string.Empty))
					executouCorretamente = ExecutarScript(nomeArquivo);
			}

            // With buildVersao true the result is ignored and FinalizarVersao only records the
            // build. Otherwise success records the version and failure cancels.
            if (buildVersao)
                FinalizarVersao(versaoExecutavelSistema, nomeArquivo, false, buildVersao);
            else
                FinalizarVersao(versaoExecutavelSistema, nomeArquivo, executouCorretamente, buildVersao);
		}

        #region Metodos para aplicação da versão

        /// <summary>
        /// Varrer diretorios.
        /// </summary>
        /// <param name="sDir">Diretório a ser varrido.</param>
        private void VarrerDiretorios(string sDir)
        {
            // Depth-first scan. For Temp\a\b it adds Temp's files, then a's, then b's, then
            // records b and then a, so _dirs holds [Temp\a\b, Temp\a]. An exception goes to
            // Program.TrataEx and ends that scan, keeping what was collected so far.
            try
            {
                foreach (string file in Directory.GetFiles(sDir))
                    _arquivos.Add(file);

                foreach (string directory in Directory.GetDirectories(sDir))
                {
                    VarrerDiretorios(directory);
                    _dirs.Add(directory);
                }
            }
            catch (Exception ex)
            {
				Program.TrataEx Trata = new Program.TrataEx();
				Trata.Trata(ex);
			}
		}

		/// <summary>
		/// Atualizar a versão completa do sistema
		/// </summary>
		/// <param name="versaoExecutavelSistema">Versão a ser atualizada</param>
		/// <param name="arquivo">A versão baixada </param>
		/// <returns>Se atualizou corretamente</returns>
		private bool AtualizarVersao(VersaoExecutavelSistema versaoExecutavelSistema, string arquivo, bool buildVersao)
		{
			// A full version is installed the same way as a fix, so the result is simply
			// AtualizarFix's result.
			bool installFixResult = false;
            bool resultado = false;

			installFixResult = AtualizarFix(arquivo);

            resultado = true;

			return installFixResult && resultado;
		}

        /// <summary>
        /// Copies the current database file to a name built from the new version and points the
        /// config's SqlCeConnectionString at the copy. It returns false if the current file is
        /// missing or any step throws.
        /// </summary>
        private bool RenomearBanco(VersaoExecutavelSistema versaoExecutavelSistema)
        {
			bool resultado = false;

            VersaoExecutavelSistema versao = new VersaoExecutavelSistema();
			VersaoExecutavelSistemaDados banco = new VersaoExecutavelSistemaDados(new FerramentasSQL.Database(new AcessoDados().ObterConnectionString(), false), "");
            versao = banco.Selecionar();

            string arquivoConfiguracao = Path.Combine(_pathBase, "EmpresasNet.exe.config");
            // Names follow "FormulariosV" + executable number + "B" + database number; executable
            // 5 with database 3 gives FormulariosV5B3 inside the database folder.
            string arquivoAtual = _pathBaseBD + @"\FormulariosV" + versao.NumeroVersaoExecutavelSistema + "B" + versao.NumeroVersaoBancoDadosSistema;
            string novoArquivo = _pathBaseBD + @"\FormulariosV" + versaoExecutavelSistema.NumeroVersaoExecutavelSistema + "B" + versaoExecutavelSistema.NumeroVersaoBancoDadosSistema;
            string novaConexao = "Data Source=" + novoArquivo + ".sdf; Max Database Size = 2048; Max Buffer Size = 4096;Mode=Read Write;";

            if (File.Exists(arquivoAtual))
            {
                try
                {
                    // File.Copy without overwrite throws if the new name already exists, and the
                    // catch below then returns false.
                    File.Copy(arquivoAtual, novoArquivo);
                    if (File.Exists(novoArquivo))
                    {
                        XmlDocument config = new XmlDocument();
                        config.Load(arquivoConfiguracao);

                        // Walks three levels (root children, their children, grandchildren), which
                        // matches configuration > connectionStrings > add. It expects the first
                        // attribute to be the name and the second the connection string.
                        foreach (XmlNode no in config.ChildNodes)
                        {
                            foreach (XmlNode node in no)
                            {
                                foreach (XmlNode n in node)
                                {
                                    XmlAttributeCollection connectionStrings = n.Attributes;
                                    if (connectionStrings != null && connectionStrings.Count > 0)
                                        if (connectionStrings[0].Value == "SqlCeConnectionString")
                                            connectionStrings[1].Value = novaConexao;
                                }
                            }
                        }

                        // Success here means the config file still exists after the save.
                        config.Save(arquivoConfiguracao);
                        if (File.Exists(arquivoConfiguracao))
                            resultado = true;
                    }
                }
                catch
                {
                    return false;
                }
            }

            return resultado;
        }

		private bool AtualizarFix(string arquivo)
		{
			// Extraction folder under Temp named from the current time in "yyyyMMdd_hhmmss" form.
			string tempDir = _pathBase + @"\Temp\" + DateTime.Now.ToString("yyyyMMdd_hhmmss");
			// Backup folder for the installed files this update replaces, named from
			// Environment.TickCount so it differs from the extraction folder.
			string dirContingencia = _pathBase + @"\Temp\" + Environment.TickCount.ToString() + @"\";
			bool result = false;

			// The downloaded file goes into tempDir, and the files later found there are what gets
			// installed.
			Compactador.Descompactar(arquivo, tempDir);

			// _arquivos must not hold earlier files; it is cleared at the end of this method so
			// the next call sees only its own.
			VarrerDiretorios(tempDir);
			try
			{
				// Removing tempDir gives the relative path: "X\Temp\T\bin\a.dll" becomes
				// "\bin\a.dll". The existing "X\bin\a.dll" is moved to the backup folder, and the
				// new file is then copied over it.
				foreach (string atualizacao in _arquivos)
				{
					Directory.CreateDirectory(Directory.GetParent(dirContingencia + atualizacao.Replace(tempDir, string.Empty)).ToString());
					Directory.CreateDirectory(Directory.GetParent(_pathBase + atualizacao.Replace(tempDir, string.Empty)).ToString());
					if (File.Exists(_pathBase + atualizacao.Replace(tempDir, string.Empty)))
						File.Move(_pathBase + atualizacao.Replace(tempDir, string.Empty), dirContingencia + atualizacao.Replace(tempDir, string.Empty));

					File.Copy(atualizacao, _pathBase + atualizacao.Replace(tempDir, string.Empty), true);
					// Set after each copied file, so an empty extraction leaves it false and is
					// treated as a failed install.
					result = true;
				}
			}
			catch
			{
				// The first exception stops the loop; files copied before it stay in place until
				// the rollback below.
				result = false;
			}

			if (!result)
			{
				try
				{
					// Rollback: every file that has a backup gets its installed copy deleted and
					// the backup moved back. Files that had no earlier version stay installed.
					foreach (string atualizacao in _arquivos)
						if (File.Exists(dirContingencia + atualizacao.Replace(tempDir, string.Empty)))
						{
							File.Delete(_pathBase + atualizacao.Replace(tempDir, string.Empty));
							File.Move(dirContingencia + atualizacao.Replace(tempDir, string.Empty), _pathBase + atualizacao.Replace(tempDir, string.Empty));
						}
				}
				catch
				{
					//// ignorar exceção
				}
			}

			// Clears both lists so the next scan starts empty.
			_arquivos.Clear();
			_dirs.Clear();
			return result;
		}

		/// <summary>
		/// Executa o script na base local.
		/// </summary>
		/// <param name="arquivo">Nome do arquivo.</param>
		/// <returns>True caso execute corretamente o script.</returns>
		private bool ExecutarScript(string arquivo)
		{
			bool resultado = false;
			// Each call extracts into its own TickCount-named folder under Temp, which LimparTemp
			// removes later.
			string dirDescompactado = _pathBase + @"\Temp\" + Environment.TickCount.ToString() + @"\";
			Directory.CreateDirectory(dirDescompactado);
			Compactador.Descompactar(arquivo, dirDescompactado);

			// Only top-level files are read, and they are joined in the order Directory.GetFiles
			// returns them.
			string[] arquivosScripts = Directory.GetFiles(dirDescompactado);
			string strScript = string.Empty, sCript = string.Empty;

			foreach (string arquivoScript in arquivosScripts)
			{
				strScript = File.ReadAllText(arquivoScript);
				try
				{
					sCript += strScript;
				}
				catch (Exception ex)
				{
					Program.TrataEx Trata = new Program.TrataEx();
					Trata.Trata(ex);
				}
			}

			sCript = NormalizarString(sCript, false);

			string[] stringSeparador = { "\r", "\n" };
			string[] array = sCript.Split(stringSeparador, StringSplitOptions.RemoveEmptyEntries);
			// Joins all lines with spaces: "CREATE TABLE t\r\n(id int);" becomes "CREATE TABLE t
			// (id int);".
			sCript = string.Join(" ", array);

			stringSeparador = new string[] { ";" };
			// Each ';'-separated piece is sent as one statement.
			array = sCript.Split(stringSeparador, StringSplitOptions.RemoveEmptyEntries);

			VersaoExecutavelSistemaDados dados = new VersaoExecutavelSistemaDados(new FerramentasSQL.Database(new AcessoDados().ObterConnectionString()), "");
			for (int i = 0; i < array.Length; i++)
			{
				// Blank pieces are not sent. A statement whose result comes back false stops the
				// remaining ones.
				if (array[i].Trim() != string.Empty)
					dados.ExecutarScript(array[i].Trim(), out resultado);

				// Caso tenha erro ao criar um campo não executa o restante do script.
				if (!resultado)
				{
					return false;
				}
			}

			// An empty script has no pieces and returns false, which FinalizarVersao treats as a
			// failed install.
			return resultado;
		}

		#region Métodos para ler e validar leitura dos scripts

		/// <summary>
		/// Normaliza a string.
		/// </summary>
		/// <param name="entrada">String de entrada.</param>
		/// <param name="literal">bool true, altera aspas.</param>
		/// <returns>String normalizado.</returns>
		private string NormalizarString(string entrada, bool literal)
		{
			char[] stringArray = null;
			string resultado = string.Empty;
			bool deveAdicionar = true;

			// Remove comentários de linha '--'
			stringArray = entrada.ToCharArray();
			// Drops everything from "--" up to the next '\n' and keeps the '\n', so "a -- x\nb"
			// becomes "a \nb".
			for (int i = 0; i < stringArray.Length; i++)
			{
				if (stringArray[i] == '-' && i + 1 < stringArray.Length && stringArray[i + 1] == '-')
					deveAdicionar = false;
				if (stringArray[i] == '\n')
					deveAdicionar = true;

				if (deveAdicionar)
					resultado += stringArray[i].ToString();
			}

			// Remove comentários de bloco '/* */'
			stringArray = resultado.ToCharArray();
			deveAdicionar = true;
			resultado = string.Empty;
			for (int i = 0; i < stringArray.Length; i++)
			{
				if (stringArray[i] == '/' && i + 1 < stringArray.Length && stringArray[i + 1] == '*')
					deveAdicionar = false;
				if (stringArray[i] == '*' && i + 1 < stringArray.Length && stringArray[i + 1] == '/')
					deveAdicionar = true;

				if (deveAdicionar)
					resultado += stringArray[i].ToString();
			}

			resultado = resultado.Replace("*/", string.Empty);
			if (literal)
			{
				stringArray = resultado.ToCharArray();
				deveAdicionar = true;
				resultado = string.Empty;
				// Each quote toggles copying: the opening quote and the quoted text are dropped
				// and the closing quote is kept, so "x 'abc' y" becomes "x ' y".
				for (int i = 0; i < stringArray.Length; i++)
				{
					if (stringArray[i] == '\'')
						deveAdicionar = !deveAdicionar;
					if (deveAdicionar)
						resultado += stringArray[i].ToString();
				}
			}

			return resultado;
		}

		#endregion

		/// <summary>
		/// Atualiza o banco de dados do sistema.
		/// </summary>
		/// <param name="versaoExecutavelSistema">Versão do executável do sistema.</param>
		/// <param name="nomeArquivo">Nome do arquivo.</param>
		/// <returns>True caso atualize corretamente o banco de dados.</returns>
		private bool AtualizarBanco(VersaoExecutavelSistema versaoExecutavelSistema, string nomeArquivo)
		{
			// Starts as the current database path and is replaced by the old config connection
			// value if that entry is found.
			string dadosAcessoAntigo = _pathBaseAtual;
			bool bancoAtualizado = false;
			bool configAtualizado = false;
			string configBaseDadosAtual = string.Empty;
			// Temporary folder next to the database that receives the extracted database file.
			string pastaArquivoRestore = _pathBaseBD + @"Download\";
			string nomeArquivoDecompactado = string.Empty;
			string sDataSourceAtualizado = string.Empty;
			string configuracao = Path.Combine(_pathBase, "EmpresasNet.exe.config");
			if (!Directory.Exists(@pastaArquivoRestore))
			{
				Directory.CreateDirectory(@pastaArquivoRestore);
			}
			
			try
			{
				Compactador.Descompactar(nomeArquivo, @pastaArquivoRestore);

				if (Directory.GetFiles(@pastaArquivoRestore).Length != 0)
				{
					// The first file in the folder is taken as the new database;
					// "C:\Dados\Download\nova.sdf" yields "nova.sdf".
					nomeArquivoDecompactado = Directory.GetFiles(@pastaArquivoRestore)[0].Replace(pastaArquivoRestore, "");
				}

				if (nomeArquivoDecompactado != string.Empty)
				{
					sDataSourceAtualizado = "Data Source=" + _pathBaseBD + nomeArquivoDecompactado + "; Max Database Size = 2048; Max Buffer Size = 4096;Mode=Read Write;";

					// An existing file with the same name in the database folder is kept and not
					// overwritten.
					if (!File.Exists(_pathBaseBD + nomeArquivoDecompactado))
					{
						File.Copy(Directory.GetFiles(@pastaArquivoRestore)[0], _pathBaseBD + nomeArquivoDecompactado);
					}

					// Deletes the extraction folder with its contents once the file is in place.
					Directory.Delete(@pastaArquivoRestore, true);
					bancoAtualizado = true;
				}
			}
			catch (Exception ex)
			{
				Program.TrataEx Trata = new Program.TrataEx();
				Trata.Trata(ex);
			}

			// Stops without touching the config when nothing was extracted or an exception was
			// logged.
			if (!bancoAtualizado)
				return false;

			XmlDocument config = new XmlDocument();
			try
			{
				config.Load(configuracao);
				// The first pass saves the old SqlCeConnectionString value and sets the new one.
				// The second pass copies the saved value into SqlCeConnectionString_bdOld,
				// whatever the order of the two entries in the file.
				foreach (XmlNode no in config.ChildNodes)
				{
					foreach (XmlNode node in no)
					{
						foreach (XmlNode n in node)
						{
							XmlAttributeCollection connectionStrings = n.Attributes;
							if (connectionStrings != null && connectionStrings.Count > 0)
								if (connectionStrings[0].Value == "SqlCeConnectionString")
								{
									dadosAcessoAntigo = connectionStrings[1].Value;
									connectionStrings[1].Value = sDataSourceAtualizado;
								}
						}
					}
				}
				foreach (XmlNode no in config.ChildNodes)
				{
					foreach (XmlNode node in no)
					{
						foreach (XmlNode n in node)
						{
							XmlAttributeCollection connectionStrings = n.Attributes;
							if (connectionStrings != null && connectionStrings.Count > 0)
								if (connectionStrings[0].Value == "SqlCeConnectionString_bdOld")
								{
									connectionStrings[1].Value = dadosAcessoAntigo;
								}
						}
					}
				}
				config.Save(configuracao);
				if (File.Exists(configuracao))
					configAtualizado = true;
			}
            catch (Exception ex)
			{
				Program.TrataEx Trata = new Program.TrataEx();
				Trata.Trata(ex);
			}
			
			//Atualiza os dados da base antiga na nova base
			AtualizarDadosBanco(dadosAcessoAntigo, sDataSourceAtualizado);

			// True only when the new file is in place and the config was saved.
			return bancoAtualizado && configAtualizado;
		}

		/// <summary>
		/// Copia os registros de versão da base antiga para a base atual.
		/// </summary>
		private void AtualizarDadosBanco(string dbOld, string configBanco)
		{
			List<VersaoExecutavelSistema> versoesExistentes = new List<VersaoExecutavelSistema>();
			// Reads all version records from the old base through SelecionarTodos and saves each
			// through dados. Errors are logged and do not change AtualizarBanco's result.
			VersaoExecutavelSistemaDados dados = new VersaoExecutavelSistemaDados(new FerramentasSQL.Database(new AcessoDados().ObterConnectionString()), "");
			try
			{
				versoesExistentes = dados.SelecionarTodos(dbOld);

				foreach (VersaoExecutavelSistema versao in versoesExistentes)
					dados.Salvar(versao);

			}
            catch (Exception ex)
			{
				Program.TrataEx Trata = new Program.TrataEx();
				Trata.Trata(ex);
			}
		}

		/// <summary>
		/// Download do arquivo para atualização do sistema
		/// </summary>
		/// <param name="url">Url para fazer download</param>
		/// <param name="arquivo">Arquivo recebido</param>
		private void Download(string url, out string arquivo)
		{
			arquivo = string.Empty;
			// Saves to Temp under a name built from the date and time in "ddMMyyyy" plus "hhmmss"
			// form, with the .enet extension.
			string nomeArquivo = _pathBase + @"\Temp\" + DateTime.Now.ToString("ddMMyyyy") + DateTime.Now.ToString("hhmmss") + ".enet";
			if (Directory.Exists(url))
			{
				using (WebClient downloader = new WebClient())
				{
					try
					{
						OnProgressChanged("Iniciando download do arquivo.");
						Uri uri = new Uri(url);
						downloader.DownloadFileAsync(uri, nomeArquivo);
					}
					catch (Exception ex)
					{
						OnProgressChanged("Ocorreu um problema com o download do arquivo.");
						OnAtualizadorWorkDone();

						Program.TrataEx Trata = new Program.TrataEx();
						Trata.Trata(ex);
					}
				}
			}
			else
			{
				using (WebClient downloader = new WebClient())
				{
					Uri uri = new Uri(url);
					try
					{
						// Blocking download; any exception leaves arquivo empty.
						downloader.DownloadFile(uri, nomeArquivo);
					}
					catch
					{
						// Sem o arquivo, AplicarVersao não instala e FinalizarVersao cancela as atualizações.
						return;
					}
				}
			}			

			// The path is handed back only on success.
			arquivo = nomeArquivo;
		}

		/// <summary>
		/// Finaliza a versão.
		/// </summary>
		/// <param name="versaoExecutavelSistema">Versão aplicada.</param>
		/// <param name="nomeArquivo">Nome do arquivo.</param>
		private void FinalizarVersao(VersaoExecutavelSistema versaoExecutavelSistema, string nomeArquivo)
		{
			// Both flags are false, so this overload always takes the failure path and cancels.
			FinalizarVersao(versaoExecutavelSistema, nomeArquivo, false, false);
		}

        private void FinalizarVersao(VersaoExecutavelSistema versaoExecutavelSistema, string nomeArquivo, bool bGravar, bool buildVersao)
        {
            // bGravar records both the version and the build. buildVersao alone records only the
            // build. Otherwise the run is reported as failed and ended.
            if (bGravar)
            {
				AtualizadorNegocio atualizador = new AtualizadorNegocio();
                atualizador.IncluirVersao(versaoExecutavelSistema);
				atualizador.IncluirVersaoBuild(versaoExecutavelSistema);
            }
            else if (buildVersao)
            {
				AtualizadorNegocio atualizador = new AtualizadorNegocio();
                atualizador.IncluirVersaoBuild(versaoExecutavelSistema);
            }
            else
            {
                OnProgressChanged("##");
                OnProgressChanged("\nProblemas na atualização, contate o suporte");
				Exception excecao = new Exception("\nRelease " + versaoExecutavelSistema.ReleaseVersao + " não executou corretamente");
				Program.TrataEx Trata = new Program.TrataEx();
				Trata.Trata(excecao);

                OnProgressChanged("\nAs operações de atualização foram canceladas");
                // Read by the install loop in CapturarVersao, which returns right after this
                // entry.
                _cancelado = true;
                LimparTemp();
                // Keeps the failure messages on screen before the done signal.
                Thread.Sleep(10000);
                OnAtualizadorWorkDone();
            }
        }

        #endregion

		#endregion

		#region Eventos

		private void OnProgressChanged(string message)
		{
			// Copies the delegate first, so a handler removed between the null check and the call
			// cannot cause a NullReferenceException.
			var handler = ProgressChanged;
			if (handler != null)
			{
				handler(this, new AtualizadorWorkerEventArgs(message));
			}
		}

		private void OnAtualizadorWorkDone()
		{
			// Same local-copy pattern as OnProgressChanged; it can run twice per run only if both
			// Download's catch and the finishing code raise it.
			var handler = AtualizadorWorkDone;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
