/*
 * Drives the program's main MDI window the way a user would: it includes, deletes and edits lines
 * in the grids of several quadros, then reads the rows back through each quadro's manager to
 * compare what the screen shows with what was stored. Each [Fact] hands a private static scenario
 * to ExecutarNoDominio and compares the string it returns with an expected one. Each scenario runs
 * inside Executar, which supplies the main window, its menu tree, the quadro nodes and a dialog
 * watcher, and the scenario leaves its outcome as "resultado" on the current AppDomain. The
 * helpers Excluir, ClicarLinha, Escolher, ExcluirEEditarAOutra and PrimeiraExcluidaEOutraEditada
 * replay the mouse and button sequences that many scenarios share. Outcomes put "|" between their
 * parts and " / " between rows, so an empty last part means the watcher recorded no error box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Xunit;
using static Torvazo.Formularios.Testes.FormulariosTests;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// Lines of the quadros' grids (GridViewCustomizado) included, deleted and saved through the main window, each test on a
    /// fresh database with one company and one document of each type (as FormulariosTests).
    /// </summary>
    public class GradeTests : TesteNoDominioDoPrograma
    {
        /// <summary>
        /// The expected string has four parts. They are the grid's row count after the deletion,
        /// the single pair of names read back (the second line's), the row count after the screen
        /// is opened again, and an empty list of error boxes and save questions. Together they show
        /// the first line gone from the grid, the database and the reloaded screen alike.
        /// </summary>
        [Fact]
        public void RelacaoConjugal_DuasLinhasUmaExcluidaSalvaELidaUmaVez()
        {
            Assert.Equal("1|CARLA LIMA DANIEL ROCHA|1|", ExecutarNoDominio(RelacaoConjugal));
        }

        /// <summary>
        /// The FRE's "Relação Conjugal": two lines included (each by Incluir and the grid's Salvar), the first deleted,
        /// the screen saved and closed, and opened again: the lines of its grid, the rows read back, and the error boxes
        /// and save questions met on the way.
        /// </summary>
        private static void RelacaoConjugal()
        {
            // Executar passes the main window, its menu, the quadro nodes and the dialog watcher.
            // The body reports only through the "resultado" slot, which is what
            // ExecutarNoDominio's string is compared against.
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // First throws InvalidOperationException when no node has this screen name and
                // document type 2, so a missing quadro fails the test instead of silently testing
                // another screen.
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioRelacaoConjugal" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                // The screen's controls are found by name through Campo and cast to their known
                // types; the grid's own Incluir, Salvar and Excluir buttons are then looked up
                // inside the grid the same way.
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dgvRelacaoConjugal");
                // Names of five letters or more, and each side's company (the screen refuses a shorter or empty one).
                foreach (string[] linha in new[] { new[] { "ANA SILVA", "52998224725", "BRUNO SOUZA", "11144477735" },
                    new[] { "CARLA LIMA", "39053344705", "DANIEL ROCHA", "15350946056" } })
                {
                    // Each pass opens a fresh line with the grid's Incluir, fills it and commits
                    // it with the grid's Salvar, so after the loop the grid holds two lines in
                    // inclusion order.
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    // The name and company boxes are wrappers, so the text is set on each one's
                    // inner child named "txtCustomizado"; campos and textos are matched index by
                    // index.
                    string[] campos = { "txtNomeAdministrador", "txtNomePessoaRelacionada", "txtRazaoSocialAdministrador", "txtRazaoSocial" };
                    // linha[0] and linha[2] are the two names; linha[1] and linha[3] are the
                    // matching masked numbers typed below, and both lines use the same two
                    // companies.
                    string[] textos = { linha[0], linha[2], "EMPRESA ALFA S.A.", "EMPRESA BETA S.A." };
                    for (int i = 0; i < campos.Length; i++)
                        ((Control)Campo((Control)Campo(tela, campos[i]), "txtCustomizado")).Text = textos[i];
                    // The masked boxes are filled through Digitar instead of by setting Text,
                    // unlike the wrapped name boxes above.
                    Digitar(tela, "mtxtCpfAdministrador", linha[1]);
                    Digitar(tela, "mtxtCpfPessoaRelacionada", linha[3]);
                    Digitar(tela, "mtxtCnpjAdministrador", "11444777000161");
                    Digitar(tela, "mtxtCnpj", "11222333000181");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // Deletes index 0, the first line included. Excluir clicks it first and answers
                // the confirmation box with Yes.
                Excluir(grade, 0, vigia);
                // Counted before the screen's Salvar and before reopening, so this first part
                // reflects the grid right after the deletion, not the reloaded screen.
                int linhas = grade.DataGridView.Rows.Count;
                // The screen is saved before it is closed. A save question raised by Close would
                // mean the screen still thought something was unsaved, and the filter below would
                // catch it.
                Clicar((Control)Campo(tela, "btnSalvar"));
                tela.Close();
                // DoEvents lets the close and any dialog it raises run to completion, so the
                // watcher has seen them before its list is read.
                Application.DoEvents();
                // Only error boxes and the "Salvar antes de sair" question are kept; other dialogs
                // met on the way do not enter the result.
                string dialogos = string.Join(" / ", vigia.Dialogos.Where(d => EhErro(d) || d.Contains("Salvar antes de sair")));

                // Read straight from storage through the manager, keyed by the quadro's document
                // number, before the screen is opened again.
                IList<RelacaoConjugal> gravadas = new RelacaoConjugalGerenciador().Listar(quadro.NumeroSequencialDocumento);
                // Opening the screen again reloads the grid from storage; its row count becomes
                // the third part of the result.
                tela = Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", linhas + "|" + string.Join(" / ", gravadas.Select(r => r.PessoaAdministrador.NomePessoa + " "
                    + r.PessoaRelacaoConjugal.NomePessoa)) + "|" + ((GridViewCustomizado)Campo(tela, "dgvRelacaoConjugal")).DataGridView.Rows.Count + "|" + dialogos);
            });
        }

        /// <summary>
        /// Expected: one line after reopening, holding the second line's pair of names, its stored
        /// kinship value and the observation as edited, with no error boxes.
        /// </summary>
        [Fact]
        public void RelacaoConjugalNovo_PrimeiraExcluidaEOutraEditada_GuardadaComSeusDados()
        {
            Assert.Equal("1|Pedro Lima Julia Lima 3 Linha dois editada|", ExecutarNoDominio(RelacaoConjugalExcluidaEEditada));
        }

        /// <summary>
        /// The new FRE's "Relação Conjugal" through the sequence of PrimeiraExcluidaEOutraEditada: Carlos/Ana (Cônjuge) and
        /// Pedro/Julia (Pai, "Linha dois"), the first deleted, the other's observation edited: administrator, relative, kinship, observation.
        /// </summary>
        private static void RelacaoConjugalExcluidaEEditada()
        {
            // The predicate picks the quadro by screen, by document type 8 and by
            // NumeroVersaoGrupoQuadroCampo 3; the grid name and the screen's Salvar name follow,
            // then the fill, edit and read-back delegates.
            PrimeiraExcluidaEOutraEditada(q => q.FormularioAbrir == "FormularioRelacaoConjugal" && q.CodigoTipoDocumento == 8 && q.NumeroVersaoGrupoQuadroCampo == 3,
                "dgvRelacaoConjugal", "btnSalvar", delegate (Form tela, int linha)
                {
                    string[] campos = { "txtNomeAdministrador", "txtNomePessoaRelacionada", "txtRazaoSocialAdministrador", "txtRazaoSocial" };
                    string[] textos = linha == 0 ? new[] { "Carlos Pereira", "Ana Pereira", "EMPRESA ALFA S.A.", "EMPRESA BETA S.A." }
                        : new[] { "Pedro Lima", "Julia Lima", "EMPRESA ALFA S.A.", "EMPRESA BETA S.A." };
                    for (int i = 0; i < campos.Length; i++)
                        ((Control)Campo((Control)Campo(tela, campos[i]), "txtCustomizado")).Text = textos[i];
                    Digitar(tela, "mtxtCpfAdministrador", linha == 0 ? "52998224725" : "39053344705");
                    Digitar(tela, "mtxtCpfPessoaRelacionada", linha == 0 ? "11144477735" : "15350946056");
                    Digitar(tela, "mtxtCnpjAdministrador", "11444777000161");
                    Digitar(tela, "mtxtCnpj", "11222333000181");
                    Escolher((ComboBox)Campo(tela, "cboParentesco"), "DescricaoOpcaoDominio", linha == 0 ? "Cônjuge" : "Pai");
                    Digitar(tela, "txtObservacao", linha == 0 ? "" : "Linha dois");
                }, tela => Digitar(tela, "txtObservacao", "Linha dois editada"),
                documento => new RelacaoConjugalGerenciador().Listar(documento).Select(r => r.PessoaAdministrador.NomePessoa + " "
                    + r.PessoaRelacaoConjugal.NomePessoa + " " + r.RelacaoParentesco + " " + r.Observacoes));
        }

        /// <summary>
        /// Expected: one line after reopening, the second one (debentures), whose managing entity
        /// reads back with " Stock Market" appended by the edit, then its identifier, with no error
        /// boxes.
        /// </summary>
        [Fact]
        public void MercadosEstrangeirosNovo_PrimeiraExcluidaEOutraEditada_GuardadaComSeusDados()
        {
            Assert.Equal("1|Debêntures Nasdaq Stock Market US0000000002|", ExecutarNoDominio(MercadosEstrangeirosExcluidaEEditada));
        }

        /// <summary>
        /// The new FRE's "Negociação em Mercados Estrangeiros" through the sequence of PrimeiraExcluidaEOutraEditada: two
        /// lines, the first deleted, the other's managing entity shown completed: security, managing entity, identifier read back.
        /// </summary>
        private static void MercadosEstrangeirosExcluidaEEditada()
        {
            PrimeiraExcluidaEOutraEditada(q => q.FormularioAbrir == "FormularioNegociacaoMercadosEstrangeiros" && q.CodigoTipoDocumento == 8 && q.NumeroVersaoGrupoQuadroCampo == 3,
                "gridNegociacao", "btnSalvar", PreencherMercadoEstrangeiro, delegate (Form tela)
                {
                    // The managing entity shown completed, as the user edits what the line shows.
                    TextBoxCustomizado entidade = (TextBoxCustomizado)Campo(tela, "txtEntidadeAdministrativa");
                    string texto = entidade.Text + " Stock Market";
                    // As in PreencherMercadoEstrangeiro, the wrapper's Text is set and then the
                    // same text goes through Digitar.
                    entidade.Text = texto;
                    Digitar(tela, "txtEntidadeAdministrativa", texto);
                },
                documento => new NegociacaoMercadosEstrangeirosGerenciador(new Documento { NumeroSequencialDocumento = documento }).Listar(documento)
                    .Select(n => n.descValorMobiliario + " " + n.descEntidadeAdministrativa + " " + n.IdentificacaoValorMobiliario));
        }

        /// <summary>The line's fields of "Negociação em Mercados Estrangeiros" filled in: line 0 ordinary shares, line 1 debentures.</summary>
        private static void PreencherMercadoEstrangeiro(Form tela, int linha)
        {
            // Each pair is a control name and its text. Only the security, the managing entity and
            // the identifier depend on the line index; the market and the two dates are the same
            // for both lines.
            foreach (string[] campo in new[] { new[] { "txtValorMobiliario", linha == 0 ? "Ações ordinárias" : "Debêntures" },
                new[] { "txtMercadoVlrMobiliario", "Bolsa" }, new[] { "txtEntidadeAdministrativa", linha == 0 ? "Bolsa de Nova York" : "Nasdaq" },
                new[] { "mtxtDataEmissao", "01/01/2020" }, new[] { "mtxtDataListagem", "02/01/2020" },
                new[] { "txtIdentificacaovalorMobiliario", linha == 0 ? "US0000000001" : "US0000000002" } })
            {
                // A TextBoxCustomizado's own Text is its inner box's.
                if (Campo(tela, campo[0]) is TextBoxCustomizado)
                    ((TextBoxCustomizado)Campo(tela, campo[0])).Text = campo[1];
                // Digitar runs for every field, whether or not it is a wrapper whose Text was just
                // set.
                Digitar(tela, campo[0], campo[1]);
            }
            // The country is not typed. Its box's autocomplete list is cast to List<Pais>, and the
            // entry named "Estados Unidos" is handed to the box's private DispararSelecaoGrid, as
            // a pick from its list would do.
            TextBoxCustomizado pais = (TextBoxCustomizado)Campo(tela, "txtPais");
            // GetMethod with NonPublic | Instance finds the private method; if it does not exist,
            // GetMethod returns null and the Invoke call throws NullReferenceException.
            typeof(TextBoxCustomizado).GetMethod("DispararSelecaoGrid", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pais, new object[] { ((List<Pais>)pais.DataSourceAutoComplete).First(p => p.NomePais == "Estados Unidos") });
        }

        /// <summary>
        /// Expected: one grid line left after the screen's save, and the surviving stored line's
        /// OutrosIndicesEndividamento, which belongs to the second line; the first line had an
        /// empty other index and is the one deleted.
        /// </summary>
        [Fact]
        public void NivelDeEndividamento_LinhaExcluidaSaiDaGradeEDoBanco()
        {
            Assert.Equal("1|Dívida líquida sobre EBITDA", ExecutarNoDominio(NivelDeEndividamento));
        }

        /// <summary>
        /// The FRE's "Nível de Endividamento" (a screen whose manager removes the deleted item itself): two lines included,
        /// the first deleted and the screen saved: the lines of its grid, and the lines read back (their other index).
        /// </summary>
        private static void NivelDeEndividamento()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioNivelEndividamentoEmissor" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gdvNivelEndividamento");
                // Both on the last fiscal year (the one the combo offers): the ratio with total debt, then another index.
                foreach (string outroIndice in new[] { "", "Dívida líquida sobre EBITDA" })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ComboBox exercicios = (ComboBox)Campo(tela, "cboExerciciosSociais");
                    // FindIndex returns the position of the fiscal year numbered 2, or -1 if the
                    // combo does not offer it; SelectedIndex -1 leaves no year selected.
                    exercicios.SelectedIndex = exercicios.Items.Cast<ExSoEspelho>().ToList().FindIndex(e => e.NumeroExercicioSocial == 2);
                    ((ComboBox)Campo(tela, "cboTipoDeIndice")).SelectedIndex = outroIndice == "" ? 0 : 1;
                    // The ratio is typed with a decimal comma and eight decimals.
                    Digitar(tela, "mtxtIndiceEndividamento", "2,50000000");
                    // The same condition picks both the field and its text: for the first line the
                    // amount "1.500.000,00" goes to the total debt box, for the second the index
                    // name goes to the justification box.
                    Digitar(tela, outroIndice == "" ? "mtxtMontanteTotalDivida" : "textJustificativaSubstituicao", outroIndice == "" ? "1.500.000,00" : outroIndice);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Excluir(grade, 0, vigia);
                // This screen's own Salvar is named "bttSalvar", unlike screens that use
                // "btnSalvar"; the name passed must match each screen.
                Clicar((Control)Campo(tela, "bttSalvar"));
                // Error boxes are asserted before the read-back, so any error fails the scenario
                // rather than showing up in the result string.
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                // The grid's row count is taken without reopening the screen, and the stored lines
                // come from the manager's RetornarListaPreenchida for the same document.
                List<NivelEndividamentoEmissor> gravados = new NivelEndividamentoEmissorGerenciador(quadro.NumeroSequencialDocumento).RetornarListaPreenchida();
                AppDomain.CurrentDomain.SetData("resultado", grade.DataGridView.Rows.Count + "|" + string.Join(" / ", gravados.Select(n => n.OutrosIndicesEndividamento)));
            });
        }

        /// <summary>
        /// Expected: only the second member is stored, with the profession from the third pass, and
        /// the error part is empty.
        /// </summary>
        [Fact]
        public void ComposicaoDaAdministracao_CliqueNaPrimeiraDepoisDeEditarASegunda_ExcluiAPrimeira()
        {
            Assert.Equal("ADMIN DOIS Economista|", ExecutarNoDominio(ComposicaoDaAdministracao));
        }

        /// <summary>
        /// The FRE's "Composição da Administração": two members included, the second's profession edited (grid Salvar),
        /// the first clicked and deleted and the screen saved: the members read back, and the error boxes met on the way.
        /// </summary>
        private static void ComposicaoDaAdministracao()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioCargoFuncao" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gvAdministrador");
                // The third element is null on purpose. On that pass Incluir is skipped, so the
                // profession goes onto the line still in the editor (the second member) and the
                // grid's Salvar saves it as an edit of that line.
                foreach (string[] membro in new[] { new[] { "ADMIN UM", "52998224725", "Advogado" }, new[] { "ADMIN DOIS", "39053344705", "Engenheiro" }, null })
                {
                    // With a member, a new line is opened and its name and number are filled; the
                    // null pass only changes the profession.
                    if (membro != null)
                    {
                        Clicar((Control)Campo(grade, "btnIncluir"));
                        ((Control)Campo((Control)Campo(tela, "txtNomeAuditor"), "txtCustomizado")).Text = membro[0];
                        Digitar(tela, "mtxtCpf", membro[1]);
                    }
                    // Trace: the first pass types the first member's profession, the second pass
                    // the second member's, and the null pass "Economista", replacing the second
                    // member's profession.
                    Digitar(tela, "txtProfissaoMembro", membro == null ? "Economista" : membro[2]);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Excluir(grade, 0, vigia);
                Clicar((Control)Campo(tela, "bttSalvar"));
                // The members are read through the manager as name plus profession; the error
                // boxes follow after "|".
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new AdministradorMembroConselhoFiscalGerenciador().Listar(quadro.NumeroSequencialDocumento)
                    .Select(a => a.PessoaMembro.NomePessoa + " " + a.DescricaoProfissao)) + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        /// <summary>
        /// Expected: only the renamed second person is stored, and no error box was met.
        /// </summary>
        [Fact]
        public void PessoasResponsaveisSec_CliqueNaPrimeiraDepoisDeEditarASegunda_ExcluiAPrimeira()
        {
            Assert.Equal("RESP DOIS EDITADO|", ExecutarNoDominio(PessoasResponsaveisSec));
        }

        /// <summary>
        /// The SEC's "Pessoas Responsáveis pelo Conteúdo" (a screen that reads the line in DataGridCellClick): two people
        /// included, the second's name edited (grid Salvar), the first clicked and deleted and the screen saved: the people
        /// read back, and the error boxes met on the way.
        /// </summary>
        private static void PessoasResponsaveisSec()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioPessoasResponsaveisConteudoSEC");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gvEnderecoResponsavel");
                // The third name is not a new person. On that pass Incluir is skipped, and the
                // name replaces the one in the editor, the second person, before the grid's
                // Salvar.
                foreach (string nome in new[] { "RESP UM", "RESP DOIS", "RESP DOIS EDITADO" })
                {
                    // Only the first two names open a line with Incluir.
                    if (nome != "RESP DOIS EDITADO")
                        Clicar((Control)Campo(grade, "btnIncluir"));
                    ((Control)Campo((Control)Campo(tela, "txtNomeResponsavelConteudoFormulario"), "txtCustomizado")).Text = nome;
                    ((ComboBox)Campo(tela, "cboCargoFuncao")).SelectedIndex = 1;
                    // Control.OnLeave is protected, so it is invoked through reflection on the
                    // name box and on the combo. This runs their Leave handling, as moving out of
                    // each field would, before the grid's Salvar reads the line.
                    foreach (string campo in new[] { "txtNomeResponsavelConteudoFormulario", "cboCargoFuncao" })
                        typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo(tela, campo), new object[] { EventArgs.Empty });
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Excluir(grade, 0, vigia);
                Clicar((Control)Campo(tela, "bttSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new ResponsavelConteudoFormularioSECGerenciador(quadro.NumeroSequencialDocumento).Listar()
                    .Select(r => r.NomeResponsavel)) + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        /// <summary>
        /// Expected: only the second asset is stored after the deletion, and no error box was met.
        /// </summary>
        [Fact]
        public void Patentes_PrimeiraClicadaDepoisDeSalvarATela_ExcluiAPrimeira()
        {
            Assert.Equal("Patente Beta|", ExecutarNoDominio(Patentes));
        }

        /// <summary>
        /// The FRE's "Patentes, Marcas e Franquias" (a screen whose Salvar binds a new list): two lines included and the
        /// screen saved, then the first clicked and deleted and the screen saved: the lines read back, and the error boxes.
        /// </summary>
        private static void Patentes()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioPatentesMarcasFranquias" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gridViewCustomizado1");
                foreach (string ativo in new[] { "Marca Alfa", "Patente Beta" })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    // The same text is set into three wrappers, so each line is recognisable by a
                    // single word in all its fields.
                    foreach (string campo in new[] { "txtDescricaoAtivo", "txtTerritorioAfetado", "txtDuracao" })
                        ((TextBoxCustomizado)Campo(tela, campo)).Text = ativo;
                    // The two event descriptions go through Digitar rather than by setting Text.
                    Digitar(tela, "txtDescricaoEvento", ativo);
                    Digitar(tela, "txtDescricaoConsequencias", ativo);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // The screen is saved between the inclusions and the deletion, so the deletion
                // acts on lines the screen rebound during its save, not on the lines as they were
                // included.
                Clicar((Control)Campo(tela, "bttSalvar"));
                Excluir(grade, 0, vigia);
                Clicar((Control)Campo(tela, "bttSalvar"));
                // The manager is built from a new Documento holding only the quadro's document
                // number, and its Listar gives the stored assets.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new PatentesMarcasFranquiasGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento })
                    .Listar().Select(p => p.Ativo)) + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        /// <summary>
        /// Expected: the surviving line's activity is the second company's, and no error box was
        /// met.
        /// </summary>
        [Fact]
        public void Participacoes_PrimeiraClicadaDepoisDeSalvarATela_ExcluiAPrimeira()
        {
            Assert.Equal("Atividade Beta|", ExecutarNoDominio(Participacoes));
        }

        /// <summary>
        /// The FRE's "Participações em Sociedades" (a screen whose Salvar empties and refills its bound list): two lines
        /// included and the screen saved, then the first clicked and deleted and the screen saved: the lines read back, and
        /// the error boxes.
        /// </summary>
        private static void Participacoes()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioSociedadesEmissorTenhaParticipacao" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gridViewSociedades");
                // Each pair gives the company's suffix, which also names its activity, and its
                // number; both lines fill the same other fields.
                foreach (string[] sociedade in new[] { new[] { "Alfa", "11444777000161" }, new[] { "Beta", "22333444000181" } })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    Digitar(tela, "txtRazaoSocial", "Sociedade " + sociedade[0]);
                    Digitar(tela, "mtxtCpf", sociedade[1]);
                    // Both combos take their second entry on every line.
                    foreach (string combo in new[] { "cmbTipoSociedade", "cmbPossuiRegistroNORROVIO" })
                        ((ComboBox)Campo(tela, combo)).SelectedIndex = 1;
                    // The country, state and city are typed as text in this screen, unlike the
                    // address combos of the Escriturador screen.
                    foreach (string[] campo in new[] { new[] { "txtPaisBensAtivosNaoCirculante", "Brasil" }, new[] { "txtUFBensAtivosNaoCirculante", "SP" },
                        new[] { "txtMunicipioBemAtivoNaoCirculante", "São Paulo" }, new[] { "txtDescricaoAtividadeDesenvolvida", "Atividade " + sociedade[0] },
                        new[] { "txtPercentualParticipacaoEmissor", "10,00" }, new[] { "txtRazoesAquisicao", "Razoes" } })
                        Digitar(tela, campo[0], campo[1]);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // As in the Patentes scenario, the screen is saved before the first line is
                // clicked and deleted, so the deletion acts on the list refilled by that save.
                Clicar((Control)Campo(tela, "btnSalvar"));
                Excluir(grade, 0, vigia);
                Clicar((Control)Campo(tela, "btnSalvar"));
                // The company's activities are read back through the manager's ListarSoem; the
                // second line's activity is expected to be the only one.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new SociedadesEmissorTenhaParticipacaoGerenciador(quadro.NumeroSequencialDocumento)
                    .ListarSoem().Select(s => s.AtividadesDesenvolvidas)) + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        /// <summary>
        /// Expected "1|": one stored line, and neither an error box nor a save question when the
        /// screen is closed right after its Salvar.
        /// </summary>
        [Fact]
        public void DireitosDasAcoes_FechadaLogoAposSalvar_NaoPerguntaSeSalva()
        {
            Assert.Equal("1|", ExecutarNoDominio(DireitosDasAcoes));
        }

        /// <summary>
        /// The FRE's "Direitos das Ações" (a screen whose Salvar binds a new list): a line included and the screen saved,
        /// then closed: the lines read back, and the error boxes and save questions met on the way.
        /// </summary>
        private static void DireitosDasAcoes()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDireitoClasseEspecieAcaoNovo2" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgDireitos");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ComboBox especies = (ComboBox)Campo(tela, "cboEspecieAcoesCda");
                // The species combo is searched among its DetalheDominio items for option code 1;
                // items of any other type are skipped, and -1 (no match) clears the selection.
                especies.SelectedIndex = especies.Items.Cast<object>().ToList().FindIndex(d => d is DetalheDominio && ((DetalheDominio)d).Dominio.CodigoOpcao == 1);
                Digitar(tela, "txtTextoDireitoDividendo", "Dividendo ON");
                Clicar((Control)Campo(grade, "btnSalvar"));
                // The screen's Salvar comes right before Close, so a save question at close would
                // mean the save left the screen marked as changed.
                Clicar((Control)Campo(tela, "btnSalvar"));
                tela.Close();
                // DoEvents lets the close finish and any question it raises reach the watcher
                // before the dialogs are read.
                Application.DoEvents();
                // RetornarLista().Count is the number of stored lines; the dialog part keeps only
                // error boxes and save questions.
                AppDomain.CurrentDomain.SetData("resultado", new DireitoClasseEspecieAcaoGerenciador(quadro.NumeroSequencialDocumento).RetornarLista().Count
                    + "|" + string.Join(" / ", vigia.Dialogos.Where(d => EhErro(d) || d.Contains("Salvar antes de sair"))));
            });
        }

        /// <summary>
        /// Both scenarios run in one session. The part before "|" is the Escriturador result (two
        /// lines with their streets), the part after is the two stored processes, and each part is
        /// sorted.
        /// </summary>
        [Fact]
        public void SegundaLinha_IncluidaESalva_NoEscrituradorENosProcessosJudiciais()
        {
            Assert.Equal("ESCRIT ALFA 11444777000161 01/01/2025 Rua A 100 / ESCRIT BETA 22333444000181 01/01/2024 Rua A 100|Vara 1 01/02/2014 / Vara 2 01/03/2014",
                ExecutarNoDominio(IncluirDuasLinhas));
        }

        private static void IncluirDuasLinhas()
        {
            // Escriturador runs first and ProcessosJudiciais second in the same window with the
            // same watcher, so the second scenario's error check looks at that watcher's list as
            // well.
            Executar((mdi, menu, quadros, vigia) => AppDomain.CurrentDomain.SetData("resultado",
                Escriturador(mdi, menu, quadros, vigia) + "|" + ProcessosJudiciais(mdi, menu, quadros, vigia)));
        }

        /// <summary>
        /// Expected: only the second provider is stored, with its number, start date and street,
        /// and no error box stops the scenario.
        /// </summary>
        [Fact]
        public void Escriturador_PrimeiraDeDuasLinhasExcluida_GuardaAOutraSemErro()
        {
            Assert.Equal("ESCRIT BETA 22333444000181 01/01/2024 Rua A 100", ExecutarNoDominio(ExcluirPrimeiroEscriturador));
        }

        private static void ExcluirPrimeiroEscriturador()
        {
            // excluirPrimeira is true and salvarAntes keeps its default false, so the deletion
            // happens before anything is saved.
            Executar((mdi, menu, quadros, vigia) => AppDomain.CurrentDomain.SetData("resultado", Escriturador(mdi, menu, quadros, vigia, true)));
        }

        /// <summary>
        /// The same expected line as the unsaved case: deleting after a save must keep the
        /// surviving provider together with its own address.
        /// </summary>
        [Fact]
        public void Escriturador_PrimeiraExcluidaDepoisDeSalvar_GuardaAOutraComSeuEndereco()
        {
            Assert.Equal("ESCRIT BETA 22333444000181 01/01/2024 Rua A 100", ExecutarNoDominio(ExcluirPrimeiroEscrituradorSalvo));
        }

        /// <summary>The two lines saved by the screen's Salvar (which loads the screen again) before the first is deleted.</summary>
        private static void ExcluirPrimeiroEscrituradorSalvo()
        {
            // Both flags are true: the two lines are saved by the screen, then the first is
            // deleted, then the screen is saved again.
            Executar((mdi, menu, quadros, vigia) => AppDomain.CurrentDomain.SetData("resultado", Escriturador(mdi, menu, quadros, vigia, true, true)));
        }

        /// <summary>
        /// The FCA's "Escriturador de Ações": two lines included (each with its address), saved first if asked, the first
        /// deleted if asked, and saved, and read back with their addresses.
        /// </summary>
        private static string Escriturador(FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia,
            bool excluirPrimeira = false, bool salvarAntes = false)
        {
            // No document type filter here; the first node that opens this screen is used.
            TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioPrestadorServicoEscrituracaoAcao");
            Form tela = Abrir(mdi, menu, quadro, vigia);
            ((RadioButton)Campo(tela, "rdbSim")).PerformClick();
            GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gridPrestador");
            // Each line gives the provider's name, its number and the start and end of the
            // service; only the start date is part of the read-back.
            foreach (string[] linha in new[] { new[] { "ESCRIT ALFA", "11444777000161", "01/01/2025", "31/12/2025" },
                new[] { "ESCRIT BETA", "22333444000181", "01/01/2024", "31/12/2024" } })
            {
                Clicar((Control)Campo(grade, "btnIncluir"));
                ((Control)Campo((Control)Campo(tela, "txtNome"), "txtCustomizado")).Text = linha[0];
                Digitar(tela, "txtCNPJ", linha[1]);
                Digitar(tela, "txtDataIni", linha[2]);
                Digitar(tela, "txtDataFim", linha[3]);
                // The provider's line is committed to its grid first; its address is filled
                // afterwards and saved through the separate address grid.
                Clicar((Control)Campo(grade, "btnSalvar"));
                // Its address (one is required), saved by the address grid's Salvar.
                Control endereco = (Control)Campo(tela, "objEndereco");
                // campos and textos match index by index; every line gets the same street,
                // district, postal code and phone, so the street alone identifies the address in
                // the result.
                string[] campos = { "txtLogradouro", "txtBairro", "mtxtCep", "mtxtDDDTelefone", "mtxtTelefone" };
                string[] textos = { "Rua A 100", "Centro", "01001000", "11", "33334444" };
                for (int i = 0; i < campos.Length; i++)
                    ((Control)Campo(endereco, campos[i])).Text = textos[i];
                // Country, state and city are chosen by property value, in this order; Escolher
                // pumps the message loop after each one, and its First throws if the wanted item
                // is not in the list at that moment.
                Escolher((ComboBox)Campo(endereco, "cboPais"), "NomePais", "Brasil");
                Escolher((ComboBox)Campo(endereco, "cboUF"), "SiglaEstado", "SP");
                Escolher((ComboBox)Campo(endereco, "cboMunicipio"), "NomeMunicipio", "São Paulo");
                Clicar((Control)Campo((Control)Campo(tela, "gdvEndereco"), "btnSalvar"));
            }
            // With salvarAntes the two lines go through the screen's save before the deletion; the
            // second call below saves again afterwards.
            if (salvarAntes)
                Clicar((Control)Campo(tela, "bttSalvar"));
            // Without excluirPrimeira both providers remain, which the two-line expected string of
            // the combined test relies on.
            if (excluirPrimeira)
                Excluir(grade, 0, vigia);
            Clicar((Control)Campo(tela, "bttSalvar"));
            // Fails the scenario on any error box the watcher recorded up to this point.
            Assert.Empty(vigia.Dialogos.Where(EhErro));

            // The manager is built for the quadro's document and reused below to list each
            // provider's addresses.
            PrestadorServicoEscrituracaoAcaoGerenciador gerenciador = new PrestadorServicoEscrituracaoAcaoGerenciador(quadro.NumeroSequencialDocumento);
            IList<PrestadorServicoEscrituracaoAcao> gravados = gerenciador.CarregarListaTela(quadro.NumeroSequencialDocumento);
            // Each stored provider becomes name, number, start date as dd/MM/yyyy and its
            // addresses' streets joined by commas; the entries are sorted so their order does not
            // depend on how storage returns them.
            return string.Join(" / ", gravados.Select(p => p.Pessoa.NomePessoa + " " + p.Pessoa.IdentificacaoPessoa
                + " " + p.DataInicioPrestacaoServicoEscrituracaoAcao.ToString("dd/MM/yyyy") + " " + string.Join(",", gerenciador.ListarEnderecos(
                quadro.NumeroSequencialDocumento, p.NumeroSequencialPrestadorServicoEscrituracaoAcao).Select(e => e.NomeLogradouro))).OrderBy(p => p));
        }

        /// <summary>
        /// Expected: a single stored process, the second one with its court text replaced by the
        /// edit and its own date kept.
        /// </summary>
        [Fact]
        public void ProcessosJudiciais_PrimeiroExcluidoEOutroEditadoDepoisDeSalvar_GuardadosAssim()
        {
            Assert.Equal("Vara 3 01/03/2014", ExecutarNoDominio(EditarProcessosJudiciaisSalvos));
        }

        private static void EditarProcessosJudiciaisSalvos()
        {
            // Runs the shared process scenario with the delete and edit step switched on.
            Executar((mdi, menu, quadros, vigia) => AppDomain.CurrentDomain.SetData("resultado", ProcessosJudiciais(mdi, menu, quadros, vigia, true)));
        }

        /// <summary>
        /// The FRE's "Processos Judiciais, Administrativos ou Arbitrais": two processes included and saved, then if asked the
        /// first deleted, the other edited and the screen saved again, and read back.
        /// </summary>
        private static string ProcessosJudiciais(FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia,
            bool editarDepoisDeSalvar = false)
        {
            // Only document type 2's node for this screen is used.
            TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioProcessoJudicial" && q.CodigoTipoDocumento == 2);
            Form tela = Abrir(mdi, menu, quadro, vigia);
            GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgProcessosJudiciais");
            // Each line gives the court text and the filing date; the date is read back as
            // dd/MM/yyyy.
            foreach (string[] linha in new[] { new[] { "Vara 1", "01/02/2014" }, new[] { "Vara 2", "01/03/2014" } })
            {
                Clicar((Control)Campo(grade, "btnIncluir"));
                // Each of the four combos takes its second entry, the same for both lines.
                foreach (string combo in new[] { "cboEspecieProcesso", "cboParteProcessoJudicial", "cboTipoProcesso", "cmbChancePerda" })
                    ((ComboBox)Campo(tela, combo)).SelectedIndex = 1;
                Digitar(tela, "txtJuizoInstancia", linha[0]);
                Digitar(tela, "mtxtDataInstauracao", linha[1]);
                Clicar((Control)Campo(grade, "btnSalvar"));
            }
            // The screen is saved before any deletion, so the delete and edit step always acts on
            // lines already stored.
            Clicar((Control)Campo(tela, "btnSalvar"));
            // Without the flag the two processes stay as included, which is what the combined
            // two-line test expects.
            if (editarDepoisDeSalvar)
                ExcluirEEditarAOutra(tela, grade, vigia, "txtJuizoInstancia", "Vara 3", "btnSalvar");
            Assert.Empty(vigia.Dialogos.Where(EhErro));

            // Read through the manager for the quadro's document, then sorted as court text plus
            // date.
            IList<ProcessoJudicial> gravados = new ProcessoJudicialGerenciador(quadro.NumeroSequencialDocumento).Listar(quadro.NumeroSequencialDocumento);
            return string.Join(" / ", gravados.Select(p => p.TextoIdentificacaoJuizoInstancia + " "
                + p.DataInstauracaoProcesso.ToString("dd/MM/yyyy")).OrderBy(p => p));
        }

        /// <summary>
        /// Expected: a single process, the second one with its court text edited, its date, and the
        /// Parte and Parte contrária codes stored for the entries chosen.
        /// </summary>
        [Fact]
        public void ParteContraria_PrimeiroExcluidoEOutroEditadoDepoisDeSalvar_GuardadosComAsPartesEscolhidas()
        {
            Assert.Equal("Vara 3 01/03/2014 parte 1 contrária 1", ExecutarNoDominio(ParteContraria));
        }

        /// <summary>
        /// The FRE's "Processos ... Parte Contrária": two processes included (Parte and Parte contrária each the list's first
        /// option) and the screen saved, the first deleted and the other edited, saved: the processes read back.
        /// </summary>
        private static void ParteContraria()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioProcessoJudicialParteContrariaAdministra" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgProcessosJudiciaisParteContrariaAdministrador");
                foreach (string[] linha in new[] { new[] { "Vara 1", "01/02/2014" }, new[] { "Vara 2", "01/03/2014" } })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    // This screen has one more combo than the plain process screen, the Parte
                    // contrária; all five take their second entry.
                    foreach (string combo in new[] { "cboEspecieProcesso", "cboParteProcessoJudicial", "cboParteContrariaProcessoJudicial", "cboTipoProcesso", "cmbChancePerda" })
                        ((ComboBox)Campo(tela, combo)).SelectedIndex = 1;
                    Digitar(tela, "txtJuizoInstancia", linha[0]);
                    Digitar(tela, "mtxtDataInstauracao", linha[1]);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // Saved before the deletion, as in the process scenario, so the edit acts on
                // stored lines.
                Clicar((Control)Campo(tela, "btnSalvar"));
                ExcluirEEditarAOutra(tela, grade, vigia, "txtJuizoInstancia", "Vara 3", "btnSalvar");
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                // Each stored process becomes court text, date, and the two party codes as stored.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new ProcessoJudicialParteContrariaAdministradorGerenciador(quadro.NumeroSequencialDocumento)
                    .Listar(quadro.NumeroSequencialDocumento).Select(p => p.TextoIdentificacaoJuizoInstancia + " " + p.DataInstauracaoProcessoParteContraria.ToString("dd/MM/yyyy")
                    + " parte " + p.CodigoParteProcessoJudicial + " contrária " + p.CodigoParteContrariaProcessoJudicial)));
            });
        }

        /// <summary>
        /// Expected: only the second subordinate is stored, with the position changed by the edit.
        /// </summary>
        [Fact]
        public void RelacaoDeSubordinacao_PrimeiraExcluidaEOutraEditadaDepoisDeSalvar_GuardadasAssim()
        {
            Assert.Equal("PESSOA DOIS Gerente", ExecutarNoDominio(RelacaoDeSubordinacao));
        }

        /// <summary>
        /// The FRE's "Relações de Subordinação": two lines included and the screen saved, the first deleted and the other's
        /// position edited, saved: the lines read back.
        /// </summary>
        private static void RelacaoDeSubordinacao()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioRelacaoSubordinacao" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgRelacaoSubordinacao");
                // Each line gives the administrator's name and number, then the related person's
                // name and number.
                foreach (string[] linha in new[] { new[] { "ADMIN UM", "52998224725", "PESSOA UM", "11144477735" },
                    new[] { "ADMIN DOIS", "39053344705", "PESSOA DOIS", "15350946056" } })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((Control)Campo((Control)Campo(tela, "txtNomeAdministrador"), "txtCustomizado")).Text = linha[0];
                    ((Control)Campo((Control)Campo(tela, "txtNomePessoaRelacionada"), "txtCustomizado")).Text = linha[2];
                    Digitar(tela, "mtxtCpfAdministrador", linha[1]);
                    Digitar(tela, "mtxtCpf", linha[3]);
                    // Both relation combos take their second entry on every line.
                    foreach (string combo in new[] { "cmbTipoRelacao", "cmbSubordinacao" })
                        ((ComboBox)Campo(tela, combo)).SelectedIndex = 1;
                    // Both lines start with the same position; only the surviving line's is
                    // edited, so a changed value in the read-back shows the edit landed on it.
                    Digitar(tela, "txtCargoFuncao", "Diretor");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Clicar((Control)Campo(tela, "btnSalvar"));
                // After the screen's save: the first line deleted, the remaining one clicked, its
                // position edited and saved through the grid and the screen.
                ExcluirEEditarAOutra(tela, grade, vigia, "txtCargoFuncao", "Gerente", "btnSalvar");
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                // Each stored line becomes the subordinate's name plus the position stored for it.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(quadro.NumeroSequencialDocumento)
                    .RetornarLista().Select(h => h.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa + " " + h.DescricaoCargoFuncaoPessoaSubordinada)));
            });
        }

        /// <summary>
        /// Expected: after the first save both classes are stored with their quantities; after
        /// reopening, deleting the first class line and saving, only the second remains; and no
        /// error box was met.
        /// </summary>
        [Fact]
        public void ReducaoDeCapital_DuasClassesGuardadasComONome_UmaExcluidaSemErro()
        {
            Assert.Equal("Classe A 100 / Classe B 200|Classe B 200|", ExecutarNoDominio(ReducaoDeCapital));
        }

        /// <summary>
        /// The FRE's "Reduções de Capital": a reduction of 300 preferred shares with two class lines (the class list's first
        /// and second option), saved: its classes read back; then, the screen opened again, the first class line deleted and
        /// saved: read back again, and the error boxes.
        /// </summary>
        private static void ReducaoDeCapital()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioReducaoCapitalEmissor" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                // The reduction grid is looked up inline here and again for its Salvar; only the
                // class grid is kept in a variable.
                Clicar((Control)Campo((Control)Campo(tela, "gvcReducaoDoCapitalDoEmissor"), "btnIncluir"));
                // The share counts add up: 0 ordinary plus 300 preferred gives the total of 300
                // typed in the last field.
                foreach (string[] campo in new[] { new[] { "txtDataDeLiberacao", "01/02/2014" }, new[] { "txtValorTotalReducao", "1000,00" },
                    new[] { "txtQuantidadeAcaoOrdinarias", "0" }, new[] { "txtQuantidadeAcaoPreferenciais", "300" }, new[] { "txtQuantidadeTotalAcoes", "300" } })
                    Digitar(tela, campo[0], campo[1]);
                // The reduction line is committed before the class grid is used, so the class
                // lines belong to this reduction.
                Clicar((Control)Campo((Control)Campo(tela, "gvcReducaoDoCapitalDoEmissor"), "btnSalvar"));
                GridViewCustomizado classes = (GridViewCustomizado)Campo(tela, "gvcCapitalSocialPorClasseAcoes");
                // Two passes: i 0 picks the class combo's first entry with 100 shares, i 1 the
                // second entry with 200.
                for (int i = 0; i < 2; i++)
                {
                    Clicar((Control)Campo(classes, "btnIncluir"));
                    ((ComboBox)Campo(tela, "cboClasseAcaoPreferencial")).SelectedIndex = i;
                    Digitar(tela, "txtQuantidadeAcaoPorClasse", (100 * (i + 1)).ToString());
                    Clicar((Control)Campo(classes, "btnSalvar"));
                }
                // Kept as a Func so the same read-back runs twice, after the first save and after
                // the deletion. Each class becomes its trimmed description plus the quantity
                // formatted with "0", that is without decimals.
                Func<string> gravadas = () => string.Join(" / ", new ReducaoCapitalEmissorGerenciador(quadro.NumeroSequencialDocumento).ListarDadosCompletosReducaoCapitalEmissor()
                    .SelectMany(r => r.HistoricosReducaoCapitalEmissorClasse).Select(c => c.DetalheDominio.DescricaoOpcaoDominio.Trim() + " " + c.QuantidadeAcao.ToString("0")));
                Clicar((Control)Campo(tela, "bttSalvar"));
                // Read right after the screen's save, before the screen is closed.
                string antes = gravadas();
                tela.Close();
                Application.DoEvents();
                tela = Abrir(mdi, menu, quadro, vigia);
                // The class grid is looked up again in the reopened screen; the earlier reference
                // belongs to the closed form.
                classes = (GridViewCustomizado)Campo(tela, "gvcCapitalSocialPorClasseAcoes");
                // Deletes the first class line as loaded from storage, not as included in this
                // session.
                Excluir(classes, 0, vigia);
                Clicar((Control)Campo(tela, "bttSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", antes + "|" + gravadas() + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        /// <summary>
        /// Expected: a single stored journal, the one for the second state.
        /// </summary>
        [Fact]
        public void DadosGeraisFca_JornalExcluidoDepoisDeSalvar_NaoVolta()
        {
            Assert.Equal("Diário oficial RJ", ExecutarNoDominio(JornaisDosDadosGerais));
        }

        /// <summary>
        /// The FCA's "Dados Gerais": two journals included and the screen saved, then the first deleted and the screen saved:
        /// the journals read back.
        /// </summary>
        private static void JornaisDosDadosGerais()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioDadosGerais");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgCustomizadoJornaisEmssorDivulgaInformacoes");
                // Two journals share a name and differ only by state, so the state tells which one
                // survived.
                foreach (string uf in new[] { "SP", "RJ" })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((TextBoxCustomizado)Campo(tela, "txtCustomizadoNomeJornal")).Text = "Diário oficial";
                    ((TextBoxCustomizado)Campo(tela, "txtCustomizadoSiglaUf")).Text = uf;
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // Saved before the deletion, so the deletion acts on journals already stored.
                Clicar((Control)Campo(tela, "btnSalvar"));
                Excluir(grade, 0, vigia);
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                // Each journal becomes its name plus its state's abbreviation.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new JornalGerenciador().Listar(quadro.NumeroSequencialDocumento)
                    .Select(j => j.NomeJornal + " " + j.Estado.SiglaEstado)));
            });
        }

        /// <summary>
        /// Expected: the visible column headers after a line is included, sorted ordinally; a
        /// missing title, or a hidden column that became visible, changes this list.
        /// </summary>
        [Fact]
        public void ValoresMobiliarios_LinhaIncluidaMantemOsTitulosEAsColunasOcultas()
        {
            Assert.Equal("Classe de ação preferencial,Composição dos BDRs/Units,Código de negociação,Data de início da listagem,Data de início da negociação,"
                + "Data fim da listagem,Data fim da negociação,Entidade administradora do mercado,Mercado no qual os valores mobiliários de capital são negociados,"
                + "Segmento de negociação do mercado organizado,Valor mobiliário negociado",
                ExecutarNoDominio(ValoresMobiliarios));
        }

        /// <summary>
        /// The FCA's "Valores Mobiliários" (a document of 2023): a line included by Incluir and the grid's Salvar (the screen
        /// binds a new list): the headers of its grid's visible columns, in alphabetical order.
        /// </summary>
        private static void ValoresMobiliarios()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // The node is picked only by screen name, without a document type filter.
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioValorMobiliarioMercadoNegociacaoNovo"), vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dgvListaValorMercado");
                Clicar((Control)Campo(grade, "btnIncluir"));
                // Each combo is chosen by option code, not by position; the code is matched
                // against the Dominio.CodigoOpcao of its DetalheDominio items, and -1 (no match)
                // clears the selection.
                foreach (KeyValuePair<string, int> opcao in new Dictionary<string, int> { { "cboValorMobiliario", 1 }, { "cboMercadoNegociados", 2 },
                    { "cboEntidadeAdministradora", 75 }, { "cboSegmentoMercado", 4 } })
                {
                    ComboBox lista = (ComboBox)Campo(tela, opcao.Key);
                    lista.SelectedIndex = lista.Items.Cast<object>().ToList().FindIndex(i => i is DetalheDominio && ((DetalheDominio)i).Dominio.CodigoOpcao == opcao.Value);
                    // DoEvents after each selection lets that change finish before the next combo
                    // is set.
                    Application.DoEvents();
                }
                // The trading code and the two dates typed here complete the line before the
                // grid's Salvar.
                Digitar(tela, "txtCodigoNegociacao", "EXMP3");
                Digitar(tela, "mtxtDataInicioRelacionamento", "02/01/2020");
                Digitar(tela, "mtxtInicioNegociacao", "02/01/2020");
                Clicar((Control)Campo(grade, "btnSalvar"));
                // Both checks run before the headers are read, so a refused inclusion fails the
                // scenario instead of comparing headers of an empty grid.
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                Assert.Equal(1, grade.DataGridView.Rows.Count);
                // An ordinal sort keeps the order independent of the current culture.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", grade.DataGridView.Columns.Cast<DataGridViewColumn>()
                    .Where(c => c.Visible).Select(c => c.HeaderText).OrderBy(h => h, StringComparer.Ordinal)));
            });
        }

        /// <summary>
        /// Expected: one line in the grid, one stored plan with its text and three dates as
        /// dd/MM/yyyy, and no error box.
        /// </summary>
        [Fact]
        public void PlanosDeRecompra_PrimeiroPlanoIncluidoSemErroESalvo()
        {
            Assert.Equal("1|Plano 1 30/04/2014 01/05/2014 30/04/2015|", ExecutarNoDominio(PlanosDeRecompra));
        }

        /// <summary>
        /// The FRE's "Planos de Recompra" with no plan: the first plan included by Incluir and the grid's Salvar, and the
        /// screen saved: the plan grid's lines, the plans read back, and the error boxes met on the way.
        /// </summary>
        private static void PlanosDeRecompra()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioPlanoRecompraNovo" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgPlanoRecompra");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Digitar(tela, "mtxtDataDeliberacao", "30/04/2014");
                Digitar(tela, "mtxtDataInicialPeriodo", "01/05/2014");
                Digitar(tela, "mtxtDataFinalPeriodo", "30/04/2015");
                Digitar(tela, "txtCaracteristica", "Plano 1");
                Clicar((Control)Campo(grade, "btnSalvar"));
                // Counted after the grid's Salvar but before the screen's, so it shows that the
                // first plan went into an empty grid.
                int linhas = grade.DataGridView.Rows.Count;
                Clicar((Control)Campo(tela, "bttSalvar"));

                // Each stored plan becomes its text plus its deliberation date and the start and
                // end of the period, all as dd/MM/yyyy.
                AppDomain.CurrentDomain.SetData("resultado", linhas + "|" + string.Join(" / ", new PlanoRecompraGerenciador(quadro.NumeroSequencialDocumento)
                    .ListarPlanosRecompra().Select(p => p.CaracteristicasImportantesAprovado + " " + p.DataDeliberacao.ToString("dd/MM/yyyy") + " "
                    + p.DataInicialPeriodoRecompraAprovado.ToString("dd/MM/yyyy") + " " + p.DataFinalPeriodoRecompraAprovado.ToString("dd/MM/yyyy")))
                    + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }

        /// <summary>
        /// Expected: the visible headers of the screen as just opened, sorted ordinally.
        /// </summary>
        [Fact]
        public void MercadosEstrangeiros_TitulosVisiveisSaoOsDaTela()
        {
            Assert.Equal("Data Emissão,Data Listagem,Entidade Administradora,Identificador Valor Mobiliário,Mercado,País,Percentual %,Valor Mobiliário",
                ExecutarNoDominio(MercadosEstrangeiros));
        }

        /// <summary>
        /// The FRE's "Negociação em Mercados Estrangeiros" opened (the screen names some columns in another case than their
        /// properties, which .NET's grid finds): the headers of its grid's visible columns, in alphabetical order.
        /// </summary>
        private static void MercadosEstrangeiros()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // Only the screen is opened; nothing is included, so the headers come from the
                // grid's initial setup.
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioNegociacaoMercadosEstrangeiros" && q.CodigoTipoDocumento == 2), vigia);
                DataGridView dados = ((GridViewCustomizado)Campo(tela, "gridNegociacao")).DataGridView;
                // Only visible columns count; the ordinal sort makes the comparison independent of
                // column order and culture.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", dados.Columns.Cast<DataGridViewColumn>()
                    .Where(c => c.Visible).Select(c => c.HeaderText).OrderBy(h => h, StringComparer.Ordinal)));
            });
        }

        /// <summary>
        /// Expected: one stored line before the deletion, the screen's Salvar enabled after it, and
        /// no stored line after that Salvar.
        /// </summary>
        [Fact]
        public void MercadosEstrangeiros_ExcluirDepoisDeSalvarHabilitaSalvarEGravaAExclusao()
        {
            Assert.Equal("1|True|0", ExecutarNoDominio(ExcluirMercadoEstrangeiroSalvo));
        }

        /// <summary>
        /// The FRE's "Negociação em Mercados Estrangeiros": a line included (the country picked in its list) and saved by the
        /// screen's Salvar, then deleted: the lines read back before, whether Salvar is enabled, and the lines read back after it.
        /// </summary>
        private static void ExcluirMercadoEstrangeiroSalvo()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioNegociacaoMercadosEstrangeiros" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gridNegociacao");
                Clicar((Control)Campo(grade, "btnIncluir"));
                foreach (string[] campo in new[] { new[] { "txtValorMobiliario", "Ações ordinárias" }, new[] { "txtMercadoVlrMobiliario", "Bolsa" },
                    new[] { "txtEntidadeAdministrativa", "Bolsa de Nova York" }, new[] { "mtxtDataEmissao", "01/01/2020" },
                    new[] { "mtxtDataListagem", "02/01/2020" }, new[] { "txtIdentificacaovalorMobiliario", "US0000000001" } })
                {
                    // A TextBoxCustomizado's own Text is its inner box's.
                    if (Campo(tela, campo[0]) is TextBoxCustomizado)
                        ((TextBoxCustomizado)Campo(tela, campo[0])).Text = campo[1];
                    Digitar(tela, campo[0], campo[1]);
                }
                // The country is picked through the private DispararSelecaoGrid with the "Estados
                // Unidos" entry of the box's list, as in PreencherMercadoEstrangeiro.
                TextBoxCustomizado pais = (TextBoxCustomizado)Campo(tela, "txtPais");
                typeof(TextBoxCustomizado).GetMethod("DispararSelecaoGrid", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(pais, new object[] { ((List<Pais>)pais.DataSourceAutoComplete).First(p => p.NomePais == "Estados Unidos") });
                Clicar((Control)Campo(grade, "btnSalvar"));
                // The button is kept so that its Enabled state can be read right after the
                // deletion, before it is clicked again.
                Button salvar = (Button)Campo(tela, "btnSalvar");
                Clicar(salvar);
                // This manager is built from the main window's DocumentoSelecionado, while the
                // listing uses the quadro's document number.
                int antes = new NegociacaoMercadosEstrangeirosGerenciador(mdi.DocumentoSelecionado).Listar(quadro.NumeroSequencialDocumento).Count;
                Excluir(grade, 0, vigia);
                // Read after Excluir and before the click: if the deletion left Salvar disabled,
                // the result shows False.
                bool habilitado = salvar.Enabled;
                // Clicar presses the same button; the count after it shows whether the deletion
                // reached storage.
                Clicar(salvar);
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                AppDomain.CurrentDomain.SetData("resultado", antes + "|" + habilitado + "|"
                    + new NegociacaoMercadosEstrangeirosGerenciador(mdi.DocumentoSelecionado).Listar(quadro.NumeroSequencialDocumento).Count);
            });
        }

        /// <summary>
        /// Expected: the only value column's header is the quarter's last day.
        /// </summary>
        [Fact]
        public void Securitizadora_BalancoAtivoTituladoComOFimDoTrimestre()
        {
            Assert.Equal("31/03/2023", ExecutarNoDominio(BalancoAtivoSec));
        }

        /// <summary>
        /// The SEC's (quarter 01/01-31/03/2023, exercise 2023) "Balanço Patrimonial Ativo" opened: the header of its value
        /// column, which the report heads with the quarter's end.
        /// </summary>
        private static void BalancoAtivoSec()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // The node's FormularioAbrir is matched as one whole string, the screen name with
                // its suffix.
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioDemonstracaoFinanceiraSEC|3|2|0"), vigia);
                // The grid is a GridViewEditavelSecuritizadora, not a GridViewCustomizado; only
                // its visible columns whose names start with "ValorColuna" are read.
                DataGridView dados = ((GridViewEditavelSecuritizadora)Campo(tela, "gdvDemonstracaoFinanceira")).DataGridView;
                AppDomain.CurrentDomain.SetData("resultado", string.Join(",", dados.Columns.Cast<DataGridViewColumn>()
                    .Where(c => c.Visible && c.Name.StartsWith("ValorColuna")).Select(c => c.HeaderText)));
            });
        }

        /// <summary>
        /// Expected: the same three headers before and after the inclusion, then the new line's
        /// visible values in column display order.
        /// </summary>
        [Fact]
        public void NovaSecuritizadora_EmissoesTituladasPelosRotulosSemONomeDaClasse()
        {
            Assert.Equal("Título valor mobiliário,Título regime fiduciário,Título grade emissão|Título valor mobiliário,Título regime fiduciário,"
                + "Título grade emissão: CRA,Não,Emissão: 1 - Série: 1", ExecutarNoDominio(EmissoesSec));
        }

        /// <summary>
        /// Formulário → Novo on the SEC, its tab of issues and series shown: the headers of the issues grid's visible columns,
        /// in their order, before and after a security (the first of each list: CRA, no trustee regime; issue 1 series 1) is added, with its line.
        /// </summary>
        private static void EmissoesSec()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // The private handler of the main window's Novo button is called through
                // reflection with a null sender, as a click would start it.
                typeof(FormularioMdi).GetMethod("btnNovo_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mdi, new object[] { null, EventArgs.Empty });
                // Single throws unless exactly one child of this type is open, so a leftover or
                // missing form fails the test.
                Form primeira = mdi.MdiChildren.Single(f => f is FormularioInformacoesPeriodicasEventuais);
                ((ComboBox)Campo(primeira, "cmbEmpresas")).SelectedIndex = 0;
                ComboBox tipos = (ComboBox)Campo(primeira, "cmbTipoDocumento");
                // Selects the DetalheDominio whose option code equals TipoDocumento.SEC cast to
                // int; Single throws if none or several match.
                tipos.SelectedItem = tipos.Items.Cast<DetalheDominio>().Single(d => d.Dominio.CodigoOpcao == (int)TipoDocumento.SEC);
                // DoEvents lets the selection open the document's form before that form is looked
                // for among the children.
                Application.DoEvents();
                Form tela = mdi.MdiChildren.Single(f => f is FormularioDocumentoFSE2);
                ((TabControl)Campo(tela, "tabFSE")).SelectedTab = (TabPage)Campo(tela, "tabPage2");
                Application.DoEvents();
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gdvEmissaoSerie");
                // Ordered by DisplayIndex, the order the user sees, rather than the columns' order
                // in the collection; kept as a Func so it runs before and after the inclusion.
                Func<string> titulos = () => string.Join(",", grade.DataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                string antes = titulos();
                ((ComboBox)Campo(tela, "cmbValorMobiliario")).SelectedIndex = 0;
                ((ComboBox)Campo(tela, "cmbRegimeFiduciario")).SelectedIndex = 0;
                // The issue and series boxes are named with a "_0" suffix.
                Digitar(tela, "txtEmissao_0", "1");
                Digitar(tela, "txtSerie_0", "1");
                Clicar((Control)Campo(grade, "btnSalvar"));
                // Each row's visible cells are ordered by their column's DisplayIndex and joined
                // by their FormattedValue; rows are joined by " / ".
                AppDomain.CurrentDomain.SetData("resultado", antes + "|" + titulos() + ": " + string.Join(" / ", grade.DataGridView.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).OrderBy(c => c.OwningColumn.DisplayIndex).Select(c => c.FormattedValue)))));
            });
        }

        /// <summary>
        /// Expected: one line after reopening, the second fiscal year's, with 7 members instead of
        /// the 5 it was included with.
        /// </summary>
        [Fact]
        public void RemuneracaoPorOrgaoNovo_PrimeiraExcluidaEAOutraEditadaSemCliqueNela_GuardadaAssim()
        {
            Assert.Equal("1|3 7", ExecutarNoDominio(RemuneracaoPorOrgaoNovo));
        }

        private static void RemuneracaoPorOrgaoNovo()
        {
            // The read-back turns each stored line into its fiscal year's number plus its member
            // count formatted without decimals.
            RemuneracaoPorOrgaoExcluidaEEditada("FormularioRemuneracaoOrgaoNovo", documento => new RemuneracaoOrgaosNovoGerenciador(documento).ListarRemuneracoes()
                .Select(r => r.DatasExerciciosSociais.NumeroExercicioSocial + " " + r.QuantidadeMembros.ToString("0")));
        }

        /// <summary>
        /// The same expected outcome as the new screen's test, here on the older screen with its
        /// own manager.
        /// </summary>
        [Fact]
        public void RemuneracaoPorOrgao_PrimeiraExcluidaEAOutraEditadaSemCliqueNela_GuardadaAssim()
        {
            Assert.Equal("1|3 7", ExecutarNoDominio(RemuneracaoPorOrgao));
        }

        private static void RemuneracaoPorOrgao()
        {
            // This screen's lines are read through RemuneracaoOrgaosGerenciador instead of the new
            // screen's manager.
            RemuneracaoPorOrgaoExcluidaEEditada("FormularioRemuneracaoOrgao", documento => new RemuneracaoOrgaosGerenciador(documento).ListarRemuneracoes()
                .Select(r => r.DatasExerciciosSociais.NumeroExercicioSocial + " " + r.QuantidadeMembros.ToString("0")));
        }

        /// <summary>
        /// Expected: two lines after reopening, and both stored lines with their own fiscal years
        /// and 5 members; the refused edit changed neither line.
        /// </summary>
        [Fact]
        public void RemuneracaoPorOrgao_PrimeiraEditadaIgualAOutra_RecusadaEGuardaAsDuas()
        {
            Assert.Equal("2|2 5 / 3 5", ExecutarNoDominio(RemuneracaoPorOrgaoPrimeiraEditadaIgualAOutra));
        }

        /// <summary>
        /// The FRE 2015's "Remuneração por órgão": two lines (two fiscal years) included, the first clicked and given
        /// the other's fiscal year, the grid's Salvar (refused as a repeated line), the screen saved and opened again: its
        /// grid's lines, and the lines read back (fiscal year, members).
        /// </summary>
        private static void RemuneracaoPorOrgaoPrimeiraEditadaIgualAOutra()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioRemuneracaoOrgao");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dgvRem");
                // Index 0 and index 1 of the fiscal year combo give the two lines different years;
                // both take the first órgão and 5 members.
                foreach (int exercicio in new[] { 0, 1 })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((ComboBox)Campo(tela, "cboExercicioSocial")).SelectedIndex = exercicio;
                    ((ComboBox)Campo(tela, "cmbOrgadoAdm")).SelectedIndex = 0;
                    Digitar(tela, "mtxtQuantidade", "5");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // The first line is clicked and given the second line's fiscal year, so the grid's
                // Salvar would make two lines with the same year.
                ClicarLinha(grade, 0);
                ((ComboBox)Campo(tela, "cboExercicioSocial")).SelectedIndex = 1;
                Clicar((Control)Campo(grade, "btnSalvar"));
                // The screen is saved after the refusal, so it must store both original lines, not
                // the refused edit.
                Clicar((Control)Campo(tela, "bttSalvar"));
                tela.Close();
                Application.DoEvents();
                tela = Abrir(mdi, menu, quadro, vigia);
                // Sorted with the default string order, so the result does not depend on the order
                // in which storage returns the lines.
                AppDomain.CurrentDomain.SetData("resultado", ((GridViewCustomizado)Campo(tela, "dgvRem")).DataGridView.Rows.Count + "|" + string.Join(" / ",
                    new RemuneracaoOrgaosGerenciador(quadro.NumeroSequencialDocumento).ListarRemuneracoes()
                    .Select(r => r.DatasExerciciosSociais.NumeroExercicioSocial + " " + r.QuantidadeMembros.ToString("0")).OrderBy(r => r)));
            });
        }

        /// <summary>
        /// The FRE's "Remuneração por órgão" (the new FRE's screen, or the FRE 2015's): two lines (two fiscal years) included
        /// and the screen saved, the first deleted and the other, then selected, edited as shown (not clicked), both saved, the
        /// screen opened again: its grid's lines, and the lines read back (fiscal year, members).
        /// </summary>
        private static void RemuneracaoPorOrgaoExcluidaEEditada(string formulario, Func<long, IEnumerable<string>> gravadas)
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == formulario);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dgvRem");
                // Index 0 and index 1 of the fiscal year combo; both lines take the first órgão
                // and 5 members.
                foreach (int exercicio in new[] { 0, 1 })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((ComboBox)Campo(tela, "cboExercicioSocial")).SelectedIndex = exercicio;
                    ((ComboBox)Campo(tela, "cmbOrgadoAdm")).SelectedIndex = 0;
                    Digitar(tela, "mtxtQuantidade", "5");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // Saved before the deletion, so the deletion and the edit act on stored lines.
                Clicar((Control)Campo(tela, "bttSalvar"));
                Excluir(grade, 0, vigia);
                // No line is clicked after the deletion: the 7 goes into whatever the editor
                // shows, which must be the remaining line, so 5 becomes 7 on the second year.
                Digitar(tela, "mtxtQuantidade", "7");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                // Checked before closing, so an error raised by the edit or the saves fails the
                // scenario.
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                tela.Close();
                Application.DoEvents();
                // Reopening reloads the grid from storage; its row count is the first part of the
                // result.
                tela = Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", ((GridViewCustomizado)Campo(tela, "dgvRem")).DataGridView.Rows.Count + "|"
                    + string.Join(" / ", gravadas(quadro.NumeroSequencialDocumento)));
            });
        }

        /// <summary>
        /// A quadro's grid as a user goes through it: two lines included (Incluir, the line filled, the grid's Salvar) and the
        /// screen saved, the first line deleted, the other clicked and edited, the grid's and the screen's Salvar, the screen
        /// opened again: its grid's lines, the lines read back, and the error boxes met.
        /// </summary>
        internal static void PrimeiraExcluidaEOutraEditada(Func<TreeNodeGrupoQuadroCampoSubCampo, bool> qual, string nomeGrade, string salvar,
            Action<Form, int> preencher, Action<Form> editar, Func<long, IEnumerable<string>> gravadas)
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // The quadro is chosen by the caller's predicate; First throws if none matches.
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(qual);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, nomeGrade);
                // Two passes, so the fill delegate is called with 0 and then 1 and can tell the
                // lines apart.
                for (int linha = 0; linha < 2; linha++)
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    preencher(tela, linha);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // The screen's Salvar, named by the caller because the name differs between
                // screens.
                Clicar((Control)Campo(tela, salvar));
                Excluir(grade, 0, vigia);
                ClicarLinha(grade, 0);
                // The edit delegate changes fields of the clicked line; the grid's Salvar then
                // commits it before the screen's Salvar.
                editar(tela);
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, salvar));
                // Captured before closing and reopening, so only error boxes met up to the last
                // save count.
                string erros = string.Join(" / ", vigia.Dialogos.Where(EhErro));
                tela.Close();
                Application.DoEvents();
                tela = Abrir(mdi, menu, quadro, vigia);
                // Row count after reopening, then the caller's read-back for the quadro's
                // document, then the errors.
                AppDomain.CurrentDomain.SetData("resultado", ((GridViewCustomizado)Campo(tela, nomeGrade)).DataGridView.Rows.Count + "|"
                    + string.Join(" / ", gravadas(quadro.NumeroSequencialDocumento)) + "|" + erros);
            });
        }

        /// <summary>
        /// Chooses the first item whose named property, read by reflection on the item's own type,
        /// equals valor; First throws if no item matches, and a missing property makes GetProperty
        /// return null.
        /// </summary>
        internal static void Escolher(ComboBox combo, string propriedade, string valor)
        {
            combo.SelectedItem = combo.Items.Cast<object>().First(i => valor.Equals(i.GetType().GetProperty(propriedade).GetValue(i, null)));
            // DoEvents lets the selection's handling finish before the next step.
            Application.DoEvents();
        }

        /// <summary>
        /// The line clicked as the user clicks it (the mouse pressed and released on it: under Mono, setting CurrentCell
        /// changes the selection otherwise), and Excluir with its question answered Yes.
        /// </summary>
        internal static void Excluir(GridViewCustomizado grade, int linha, VigiaDeDialogos vigia)
        {
            ClicarLinha(grade, linha);
            // The watcher is pointed at MessageBox's private nested "MessageBoxForm" type, found
            // by reflection, and told to close it with Yes; this lasts only around the Excluir
            // click.
            vigia.TelaPreenchida = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            vigia.Preencher = caixa => caixa.DialogResult = DialogResult.Yes;
            // The confirmation raised by the grid's Excluir is answered by the watcher, so the
            // deletion goes ahead without a person at the keyboard.
            Clicar((Control)Campo(grade, "btnExcluir"));
            vigia.TelaPreenchida = null;
        }

        internal static void ClicarLinha(GridViewCustomizado grade, int linha)
        {
            // The click goes to the inner DataGridView, not to the GridViewCustomizado around it.
            DataGridView dados = grade.DataGridView;
            // Targets the first visible cell of the row, because a hidden column has no place on
            // screen to click; the row must be displayed for its rectangle to be useful.
            System.Drawing.Rectangle celula = dados.GetCellDisplayRectangle(dados.Rows[linha].Cells.Cast<DataGridViewCell>().First(c => c.Visible).ColumnIndex, linha, false);
            // A single left click two pixels inside the cell's top-left corner, so the point falls
            // inside the cell and not on its border.
            MouseEventArgs clique = new MouseEventArgs(MouseButtons.Left, 1, celula.X + 2, celula.Y + 2, 0);
            // OnMouseDown then OnMouseUp are the grid's protected handlers, called through
            // reflection in the order of a real press and release.
            foreach (string evento in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(evento, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dados, new object[] { clique });
            // DoEvents lets the selection change and the screen's handlers run before the caller
            // reads or edits the line.
            Application.DoEvents();
        }

        /// <summary>After the screen's Salvar: the first line deleted, the other (then first) clicked, a field edited, both saved.</summary>
        private static void ExcluirEEditarAOutra(Form tela, GridViewCustomizado grade, VigiaDeDialogos vigia, string campo, string texto, string salvar)
        {
            // Deleting index 0 moves the other line to index 0, so the next click selects it.
            Excluir(grade, 0, vigia);
            ClicarLinha(grade, 0);
            // The chosen field takes the new text through Digitar before the grid's Salvar.
            Digitar(tela, campo, texto);
            Clicar((Control)Campo(grade, "btnSalvar"));
            Clicar((Control)Campo(tela, salvar));
        }

        /// <summary>
        /// Expected: the same line for both screens; each lists class 2, then class 1, then the
        /// line with 300 shares, so each included class goes to the top and the line made by the
        /// shareholder stays at the bottom.
        /// </summary>
        [Fact]
        public void PosicaoAcionaria_ClassesIncluidasNoTopoDaGradeFicamComASuaClasse()
        {
            Assert.Equal("20/2/200 20/1/100 40/0/300\n20/2/200 20/1/100 40/0/300\n", ExecutarNoDominio(ClassesPreferenciaisIncluidas));
        }

        /// <summary>
        /// In the program's domain: the "Posição Acionária" of the type-2 FRE and of the new FRE (a document with no holders
        /// yet), the company chosen in its second tree, a shareholder with 300 preferred shares saved (its class Total line
        /// made), then classes A (100) and B (200) included in the class grid, each put at its top: the class lines
        /// (type/class/quantity).
        /// </summary>
        private static void ClassesPreferenciaisIncluidas()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                string resultado = "";
                // Both screens run in the same session and their class lines are appended one
                // after the other, each ending with "\n".
                foreach (string formulario in new[] { "FormularioControleAcionarioFRENovo", "FormularioControleAcionarioFRE2016" })
                {
                    Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == formulario), vigia);
                    TreeView arvore = (TreeView)Campo(tela, "tvwMenu2");
                    // Selects the first node of the screen's second tree, the company, before the
                    // shareholder grid is used.
                    arvore.SelectedNode = arvore.Nodes[0];
                    GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgListaAcionistas");
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((TextBoxCustomizado)Campo(tela, "txtNomeAcionista")).Text = "Ana Souza";
                    Digitar(tela, "mtxtCpfCnpj", "52998224725");
                    Digitar(tela, "mtxtQuantidadeAcoesPreferenciais", "300");
                    // Saving a shareholder with 300 preferred shares makes the class Total line
                    // before any class is included.
                    Clicar((Control)Campo(grade, "btnSalvar"));
                    GridViewCustomizado classes = (GridViewCustomizado)Campo(tela, "dtgListaAcoes");
                    // classe 1 picks the class combo's entry 1 with 100 shares, classe 2 entry 2
                    // with 200 shares.
                    for (int classe = 1; classe <= 2; classe++)
                    {
                        Clicar((Control)Campo(classes, "btnIncluir"));
                        ((ComboBox)Campo(tela, "cboClasseAcao")).SelectedIndex = classe;
                        Digitar(tela, "mtxtQuantidadeAcoes", (classe * 100).ToString());
                        Clicar((Control)Campo(classes, "btnSalvar"));
                    }
                    // Reads the class grid's bound list rather than its cells, as
                    // TipoClasseControleAcionario cast to int, the class code and the quantity; a
                    // non-enumerable data source makes the cast throw.
                    resultado += string.Join(" ", ((System.Collections.IEnumerable)classes.DataGridDataSource).Cast<ControleAcionarioPreferencial>()
                        .Select(c => (int)c.TipoClasseControleAcionario + "/" + c.CodigoClasseAcaoPreferencial + "/" + c.QuantidadeAcao)) + "\n";
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        /// <summary>
        /// Expected: the first line stored with the identifier of the last edit, the one in between
        /// gone, and the second line unchanged, with no error box.
        /// </summary>
        [Fact]
        public void MercadosEstrangeiros_PrimeiraEditadaDuasVezesPelaGrade_GuardaAsDuasEdicoesNela()
        {
            Assert.Equal("Ações ordinárias US0000000003 / Debêntures US0000000002|", ExecutarNoDominio(MercadosEstrangeirosPrimeiraEditadaDuasVezes));
        }

        /// <summary>
        /// The FRE's "Negociação em Mercados Estrangeiros": two lines included, the first clicked, its identifier edited and
        /// saved by the grid's Salvar, then edited again and saved again, and the screen saved: the lines read back (security,
        /// identifier), and the error boxes met on the way.
        /// </summary>
        private static void MercadosEstrangeirosPrimeiraEditadaDuasVezes()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioNegociacaoMercadosEstrangeiros" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gridNegociacao");
                for (int linha = 0; linha < 2; linha++)
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    PreencherMercadoEstrangeiro(tela, linha);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // The first line is clicked only once; both edits below are saved without clicking
                // it again.
                ClicarLinha(grade, 0);
                // The first pass saves an identifier that the second pass replaces, so the result
                // shows whether a second grid Salvar still edits the same line instead of adding
                // one.
                foreach (string identificador in new[] { "US0000000009", "US0000000003" })
                {
                    ((TextBoxCustomizado)Campo(tela, "txtIdentificacaovalorMobiliario")).Text = identificador;
                    Digitar(tela, "txtIdentificacaovalorMobiliario", identificador);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                // Only one screen save, after both grid edits.
                Clicar((Control)Campo(tela, "btnSalvar"));
                // Each stored line becomes security plus identifier, sorted ordinally so the two
                // lines compare in a fixed order.
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new NegociacaoMercadosEstrangeirosGerenciador(mdi.DocumentoSelecionado)
                    .Listar(quadro.NumeroSequencialDocumento).Select(n => n.descValorMobiliario + " " + n.IdentificacaoValorMobiliario).OrderBy(n => n, StringComparer.Ordinal))
                    + "|" + string.Join(" / ", vigia.Dialogos.Where(EhErro)));
            });
        }
    }
}
