using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    /// Screens whose lists offer the options linked to an option of another list (the issuer's category, the chosen
    /// management body), opened from the main window's tree on a fresh database (FormulariosTests.Executar: a company of
    /// category A, an FCA and an FRE), a line typed, saved with the screen's buttons and read back.
    /// </summary>
    public class ListasTests : TesteNoDominioDoPrograma
    {
        [Fact]
        public void ValoresMobiliariosFCA_SalvaALinhaIncluidaNaGrade()
        {
            Assert.Equal("1:Ações,2:Debêntures|1|1|Ações EXMP3 Balcão organizado Entidade Administradora Exemplo S.A. OTC 02/01/2020",
                ExecutarNoDominio(SalvarValorMobiliarioFCA));
        }

        [Fact]
        public void OutrosValoresMobiliariosEmitidos_GuardaValorDeMilOuMais()
        {
            Assert.Equal("1|Debêntures 1ª emissão 1500 1000", ExecutarNoDominio(SalvarOutroValorMobiliario));
        }

        [Fact]
        public void OutrosValoresMobiliariosEmitidos_LinhaNaoEditadaGuardaSuasCaracteristicas()
        {
            Assert.Equal("Debêntures 1ª emissão: Garantia real / Debêntures 2ª emissão, série única: Garantia flutuante",
                ExecutarNoDominio(EditarOutroValorMobiliario));
        }

        [Fact]
        public void ComposicaoDaAdministracao_OfereceOsCargosDoOrgaoEMostraSeusRotulos()
        {
            Assert.Equal("Administrador|Nome|Cargo eletivo ocupado|Salvar|2:Membro,39:Outros,1:Presidente|1|Maria Silva 3 39 Secretária",
                ExecutarNoDominio(SalvarAdministrador));
        }

        /// <summary>
        /// In the program's domain: the FCA's "Valores Mobiliários" (a document of 2023) opened from the tree, shares
        /// chosen among the securities of the issuer's category, traded on the organized OTC market of its entity and
        /// segment, the line and the screen saved; the screen opened again (its grid's lines) and the line read back
        /// through the manager, with its trading code.
        /// </summary>
        private static void SalvarValorMobiliarioFCA()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioValorMobiliarioMercadoNegociacaoNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                ComboBox valores = (ComboBox)Campo(tela, "cboValorMobiliario");
                string oferecidos = string.Join(",", valores.Items.Cast<DetalheDominio>().Skip(1).Select(d => d.Dominio.CodigoOpcao + ":" + d.DescricaoOpcaoDominio));
                Control grade = (Control)Campo(tela, "dgvListaValorMercado");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Escolher(tela, "cboValorMobiliario", 1);
                Escolher(tela, "cboMercadoNegociados", 2);
                Escolher(tela, "cboEntidadeAdministradora", 75);
                Escolher(tela, "cboSegmentoMercado", 4);
                Digitar(tela, "txtCodigoNegociacao", "EXMP3");
                Digitar(tela, "mtxtDataInicioRelacionamento", "02/01/2020");
                Digitar(tela, "mtxtInicioNegociacao", "02/01/2020");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                tela.Close();
                Application.DoEvents();

                int linhas = ((GridViewCustomizado)Campo(Abrir(mdi, menu, quadro, vigia), "dgvListaValorMercado")).DataGridView.Rows.Count;
                List<ValorMobiliario> lidos = new ValorMobiliarioMercadoNegociacaoGerenciador(quadro.NumeroSequencialDocumento).ListaValoresMobiliarios;
                AppDomain.CurrentDomain.SetData("resultado", oferecidos + "|" + linhas + "|" + lidos.Count + "|" + string.Join(" / ", lidos.SelectMany(v => v.MercadosNegociacao.Select(m =>
                    v.ValorMobiliarioNegociado.DescricaoOpcaoDominio + " " + v.CodigoNegociacao + " " + v.MercadoNegociacao.DescricaoOpcaoDominio + " " + m.EntidadeAdministradora.DescricaoOpcaoDominio
                    + " " + m.Segmento.DescricaoOpcaoDominio + " " + m.DataInicioNeg.ToString("dd/MM/yyyy")))));
            });
        }

        /// <summary>
        /// In the program's domain: the FRE's "Outros Valores Mobiliários Emitidos" opened from the tree, debentures
        /// (among the securities of the issuer's category) of a value of 1500 typed as the user types it, the line and
        /// the screen saved and read back through the manager.
        /// </summary>
        private static void SalvarOutroValorMobiliario()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioOutroValorMobiliarioEmitidoNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvOutrosValoresMobiliariosEmitidos");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Escolher(tela, "cboValorMobiliario", 2);
                Digitar(tela, "txtDescricaoValores", "Debêntures 1ª emissão");
                Digitar(tela, "mtxtDataEmissao", "01/02/2014");
                Digitar(tela, "mtxtDataVencimento", "01/02/2019");
                Digitar(tela, "mtxtQuantidade", "1000");
                Digitar(tela, "mtxtValor", "1500");
                Escolher(tela, "cboRestricaoCirculacao", 2);
                Escolher(tela, "cboConversibilidade", 2);
                Escolher(tela, "cboPossibilidadeResgate", 2);
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<OutrosValoresMobiliariosEmitidos> lidos = new OutrosValoresMobiliariosEmitidosGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento })
                    .Listar(quadro.NumeroSequencialDocumento);
                AppDomain.CurrentDomain.SetData("resultado", lidos.Count + "|" + string.Join(" / ", lidos.Select(o => o.DescricaoValor + " "
                    + o.ValorMobiliario.ToString("0.##", Idioma.Cultura) + " " + o.QuantidadeValor.ToString("0.##", Idioma.Cultura))));
            });
        }

        /// <summary>
        /// In the program's domain: the FRE's "Outros Valores Mobiliários Emitidos" opened from the tree, two debentures
        /// with their debt characteristics included and saved; the screen opened again, the second line chosen in the
        /// grid, its description changed, the line and the screen saved: the lines read back through the manager.
        /// </summary>
        private static void EditarOutroValorMobiliario()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioOutroValorMobiliarioEmitidoNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gdvOutrosValoresMobiliariosEmitidos");
                foreach (string[] linha in new[] { new[] { "Debêntures 1ª emissão", "Garantia real" }, new[] { "Debêntures 2ª emissão", "Garantia flutuante" } })
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    Escolher(tela, "cboValorMobiliario", 2);
                    Digitar(tela, "txtDescricaoValores", linha[0]);
                    Digitar(tela, "mtxtDataEmissao", "01/02/2014");
                    Digitar(tela, "mtxtDataVencimento", "01/02/2019");
                    Digitar(tela, "mtxtQuantidade", "100");
                    Digitar(tela, "mtxtValor", "500");
                    Escolher(tela, "cboRestricaoCirculacao", 2);
                    Escolher(tela, "cboConversibilidade", 2);
                    Escolher(tela, "cboPossibilidadeResgate", 2);
                    Digitar(tela, "txtIdentificacaoCaracteristicasValoresMobiliariosDivida", linha[1]);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                Clicar((Control)Campo(tela, "btnSalvar"));
                tela.Close();
                Application.DoEvents();

                tela = Abrir(mdi, menu, quadro, vigia);
                grade = (GridViewCustomizado)Campo(tela, "gdvOutrosValoresMobiliariosEmitidos");
                grade.DataGridView.ClearSelection();
                grade.DataGridView.Rows[1].Selected = true;
                Application.DoEvents();
                Digitar(tela, "txtDescricaoValores", "Debêntures 2ª emissão, série única");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<OutrosValoresMobiliariosEmitidos> lidos = new OutrosValoresMobiliariosEmitidosGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento })
                    .Listar(quadro.NumeroSequencialDocumento);
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", lidos.Select(o => o.DescricaoValor + ": " + o.IdentificacaoCaracteristicasValores)));
            });
        }

        /// <summary>
        /// In the program's domain: the FRE's "Composição da Administração" opened from the tree: the titles of its group,
        /// its name and elective position labels and its save button; the Conselho Fiscal chosen and the positions it
        /// offers; a member with its "Outros" position and that position's description included, the line and the screen
        /// saved and read back through the manager.
        /// </summary>
        private static void SalvarAdministrador()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioCargoFuncao");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                string rotulos = string.Join("|", new[] { "grpAdministrador", "lblNomeMembro", "lblCargoEletivoOcupado", "bttSalvar" }.Select(n => ((Control)Campo(tela, n)).Text));
                Control grade = (Control)Campo(tela, "gvAdministrador");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Control nome = (Control)Campo(tela, "txtNomeAuditor");
                ((Control)Campo(nome, "txtCustomizado")).Text = "Maria Silva";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(nome, new object[] { EventArgs.Empty });
                Digitar(tela, "mtxtCpf", "52998224725");
                Digitar(tela, "mtxtIdadeMembro", "45");
                Digitar(tela, "txtProfissaoMembro", "Contadora");
                EscolherItem(tela, "cmbOrgaoAdministrativo", 3);
                ComboBox cargos = (ComboBox)Campo(tela, "cmbCargoEletivo");
                string oferecidos = string.Join(",", cargos.Items.Cast<object>().Select(i => Numero(i) + ":" + i.GetType().GetProperty("Descricao").GetValue(i)));
                EscolherItem(tela, "cmbCargoEletivo", 39);
                Digitar(tela, "txtCargoFuncao", "Secretária");
                Digitar(tela, "mtxtDataEleicao", "30/04/2014");
                Digitar(tela, "mtxtDataPosse", "02/05/2014");
                Digitar(tela, "txtPrazoMandato", "1 ano");
                EscolherItem(tela, "cmbEleitoPelo", 2);
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<AdministradorMembroConselhoFiscal> lidos = new AdministradorMembroConselhoFiscalGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento })
                    .Listar(quadro.NumeroSequencialDocumento);
                AppDomain.CurrentDomain.SetData("resultado", rotulos + "|" + oferecidos + "|" + lidos.Count + "|" + string.Join(" / ", lidos.Select(a =>
                    a.PessoaMembro.NomePessoa + " " + a.CodTipoOrgaoAdministracao + " " + a.CodTipoOrgaoFuncaoExercida + " " + a.DescricaoCargoFuncaoExercida)));
            });
        }

        [Fact]
        public void MembrosDosComites_OutrosHabilitaESalvaADescricaoDoCargo()
        {
            Assert.Equal("2:Membro,9:Outros,1:Presidente|True|1|João Souza 9 Relator|Outros Relator True",
                ExecutarNoDominio(SalvarMembroDeComite));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Membros dos Comitês" opened from the tree, the positions it offers; a member
        /// with the "Outros" position (its description box enabled) and that position's description included, the line and
        /// the screen saved and read back through the manager; the screen opened again, the line chosen in the grid.
        /// </summary>
        private static void SalvarMembroDeComite()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioMembros");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gvMembrosComite");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Control nome = (Control)Campo(tela, "txtNomeAuditor");
                ((Control)Campo(nome, "txtCustomizado")).Text = "João Souza";
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(nome, new object[] { EventArgs.Empty });
                Digitar(tela, "mtxtCpf", "52998224725");
                Digitar(tela, "mtxtIdadeMembro", "50");
                Digitar(tela, "txtProfissaoMembro", "Advogado");
                Escolher(tela, "cmbDiretoriaConselhoComite", 1);
                ComboBox cargos = (ComboBox)Campo(tela, "cmbCargo");
                string oferecidos = string.Join(",", cargos.Items.Cast<DetalheDominio>().Select(d => d.Dominio.CodigoOpcao + ":" + d.DescricaoOpcaoDominio));
                cargos.SelectedIndex = cargos.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.DescricaoOpcaoDominio == "Outros");
                Application.DoEvents();
                bool habilitada = ((Control)Campo(tela, "txtDescricaoOutroCargoOcupado")).Enabled;
                Digitar(tela, "txtDescricaoOutroCargoOcupado", "Relator");
                Digitar(tela, "mtxtDataEleicao", "30/04/2014");
                Digitar(tela, "mtxtDataPosse", "02/05/2014");
                Digitar(tela, "txtPrazoMandato", "1 ano");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                tela.Close();
                Application.DoEvents();

                IList<MembroComite> lidos = new MembroComiteGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).Listar(quadro.NumeroSequencialDocumento);
                tela = Abrir(mdi, menu, quadro, vigia);
                DataGridView linhas = ((GridViewCustomizado)Campo(tela, "gvMembrosComite")).DataGridView;
                linhas.ClearSelection();
                linhas.Rows[0].Selected = true;
                Application.DoEvents();
                Control descricao = (Control)Campo(tela, "txtDescricaoOutroCargoOcupado");
                AppDomain.CurrentDomain.SetData("resultado", oferecidos + "|" + habilitada + "|" + lidos.Count + "|" + string.Join(" / ", lidos.Select(m =>
                    m.PessoaMembro.NomePessoa + " " + m.CodTipoCargo + " " + m.DescricaoCargo)) + "|" + ((Control)Campo(tela, "cmbCargo")).Text + " " + descricao.Text + " " + descricao.Enabled);
            });
        }

        /// <summary>Chooses the option of the code in the screen's combo of domain options, as the user picks it.</summary>
        private static void Escolher(Form tela, string combo, int codigo)
        {
            ComboBox lista = (ComboBox)Campo(tela, combo);
            lista.SelectedIndex = lista.Items.Cast<object>().ToList().FindIndex(i => i is DetalheDominio && ((DetalheDominio)i).Dominio.CodigoOpcao == codigo);
            Application.DoEvents();
        }

        /// <summary>Chooses the item of the number in a combo of the screen's own items (Descricao, Numero).</summary>
        private static void EscolherItem(Form tela, string combo, int numero)
        {
            ComboBox lista = (ComboBox)Campo(tela, combo);
            lista.SelectedIndex = lista.Items.Cast<object>().ToList().FindIndex(i => Numero(i) == numero);
            Application.DoEvents();
        }

        private static int Numero(object item)
        {
            return (int)item.GetType().GetProperty("Numero").GetValue(item);
        }

        [Fact]
        public void VolumeDeNegociacao_SalvaALinhaComMercadoEEntidade()
        {
            Assert.Equal("Ações:2:Balcão organizado,3:Bolsa|Debêntures:2:Balcão organizado,3:Bolsa|1:B3 S.A.,2:Outra entidade|1|Ações Bolsa B3 S.A. 1000,00|1|Ações Bolsa B3 S.A. 1000",
                ExecutarNoDominio(SalvarVolumeDeNegociacao));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Volume de Negociação e Cotações" opened from the tree: the markets it offers
        /// for debentures and for shares and the entities it offers for the exchange; a line of shares traded on the exchange
        /// through an entity, with a volume of 1000, saved; the screen opened again (its grid's lines and the line shown), the
        /// volume shown left as the user leaves it and the screen saved again; the lines read back through the manager.
        /// </summary>
        private static void SalvarVolumeDeNegociacao()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioCotacoesValoresMobiliariosNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvCotacoes");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Func<string, string> opcoes = combo => string.Join(",", ((ComboBox)Campo(tela, combo)).Items.OfType<DetalheDominio>()
                    .Select(d => d.Dominio.CodigoOpcao + ":" + d.DescricaoOpcaoDominio));
                Escolher(tela, "cboValorMobiliario", 2);
                string oferecidos = "Debêntures:" + opcoes("cboMercadoNegociados");
                Escolher(tela, "cboValorMobiliario", 1);
                oferecidos = "Ações:" + opcoes("cboMercadoNegociados") + "|" + oferecidos;
                Escolher(tela, "cboMercadoNegociados", 3);
                oferecidos += "|" + opcoes("cboEntidadeAdministradora");
                Escolher(tela, "cboEntidadeAdministradora", 1);
                Escolher(tela, "cboEspecieAcao", 1);
                Digitar(tela, "mtxtDataTerminoTrimestre", ((ExercicioSocial)((ComboBox)Campo(tela, "cboExercicioSocial")).SelectedItem).DataFimExercicioSocial.ToString("dd/MM/yyyy"));
                Digitar(tela, "txtQuantidade", "1000");
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                tela.Close();
                Application.DoEvents();

                tela = Abrir(mdi, menu, quadro, vigia);
                grade = (Control)Campo(tela, "gdvCotacoes");
                int linhas = ((GridViewCustomizado)grade).DataGridView.Rows.Count;
                string mostrada = string.Join(" ", new[] { "cboValorMobiliario", "cboMercadoNegociados", "cboEntidadeAdministradora", "txtQuantidade" }.Select(n => ((Control)Campo(tela, n)).Text));
                Digitar(tela, "txtQuantidade", ((Control)Campo(tela, "txtQuantidade")).Text);
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                List<CotacaoValoresMobiliarios> lidos = new CotacaoValoresMobiliariosNovoGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).RetornarLista();
                AppDomain.CurrentDomain.SetData("resultado", oferecidos + "|" + linhas + "|" + mostrada + "|" + lidos.Count + "|" + string.Join(" / ", lidos.Select(c =>
                    c.ValorMobiliarioDescricao + " " + c.MercadoValMobiliarioDescricao + " " + c.EntidadeAdministradoraDescricao + " " + c.VolumeNegociado.ToString("0.##", Idioma.Cultura))));
            });
        }

        [Fact]
        public void OutrosValoresMobiliariosEmitidos_LinhaReabertaGuardaSuaQuantidade()
        {
            Assert.Equal("1000|1|1000", ExecutarNoDominio(SalvarOutroValorMobiliarioReaberto));
        }

        /// <summary>
        /// In the program's domain: a line of the FRE's "Outros Valores Mobiliários Emitidos" with a quantity of 1000
        /// saved; the screen opened again, the quantity shown left as the user leaves it, the line and the screen saved
        /// again and read back through the manager.
        /// </summary>
        private static void SalvarOutroValorMobiliarioReaberto()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioOutroValorMobiliarioEmitidoNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Clicar((Control)Campo((Control)Campo(tela, "gdvOutrosValoresMobiliariosEmitidos"), "btnIncluir"));
                Escolher(tela, "cboValorMobiliario", 2);
                Digitar(tela, "txtDescricaoValores", "Debêntures 1ª emissão");
                Digitar(tela, "mtxtDataEmissao", "01/02/2014");
                Digitar(tela, "mtxtDataVencimento", "01/02/2019");
                Digitar(tela, "mtxtQuantidade", "1000");
                Digitar(tela, "mtxtValor", "1500");
                foreach (string combo in new[] { "cboRestricaoCirculacao", "cboConversibilidade", "cboPossibilidadeResgate" })
                    Escolher(tela, combo, 2);
                string quantidade = "";
                for (int vez = 0; vez < 2; vez++)
                {
                    Control grade = (Control)Campo(tela, "gdvOutrosValoresMobiliariosEmitidos");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                    Clicar((Control)Campo(tela, "btnSalvar"));
                    tela.Close();
                    Application.DoEvents();
                    tela = Abrir(mdi, menu, quadro, vigia);
                    quantidade = ((Control)Campo(tela, "mtxtQuantidade")).Text;
                    Digitar(tela, "mtxtQuantidade", quantidade);
                }
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<OutrosValoresMobiliariosEmitidos> lidos = new OutrosValoresMobiliariosEmitidosGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento })
                    .Listar(quadro.NumeroSequencialDocumento);
                AppDomain.CurrentDomain.SetData("resultado", quantidade + "|" + lidos.Count + "|" + string.Join(" / ", lidos.Select(o => o.QuantidadeValor.ToString("0.##", Idioma.Cultura))));
            });
        }

        [Fact]
        public void ValoresMantidosEmTesouraria_LinhaDeMilOuMaisSalvaEAlteradaDeNovo()
        {
            Assert.Equal("1|1000 13,00", ExecutarNoDominio(SalvarValorMantidoEmTesouraria));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Valores Mobiliários Mantidos em Tesouraria" opened from the tree, a line of
        /// ordinary shares with a quantity of 1000 typed as the user types it, the line and the screen saved; the screen
        /// opened again (its line shown), the price changed, the line and the screen saved; the lines read back through
        /// the manager.
        /// </summary>
        private static void SalvarValorMantidoEmTesouraria()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                // The screen lists the securities of the document that its business class shares with the others (set by
                // the screens opened before it, such as Outros Valores Mobiliários Emitidos).
                Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioOutroValorMobiliarioEmitidoNovo"), vigia).Close();
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioValoresMobiliariosMantidosTesourariaNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Clicar((Control)Campo((Control)Campo(tela, "gdvValorMobiliarioMantidoTesouraria"), "btnIncluir"));
                Escolher(tela, "cboValorMobiliario", 1);
                Escolher(tela, "cboEspecieAcao", 1);
                Digitar(tela, "mtxtQuantidade", "1000");
                Digitar(tela, "mtxtPrecoMedio", "12,50");
                Digitar(tela, "mtxtDataDeliberacao", "02/01/2020");
                Digitar(tela, "mtxtPorcentagemRelacaoAcoesCirculacao", "0,5");
                for (int vez = 0; vez < 2; vez++)
                {
                    Clicar((Control)Campo((Control)Campo(tela, "gdvValorMobiliarioMantidoTesouraria"), "btnSalvar"));
                    Clicar((Control)Campo(tela, "btnSalvar"));
                    Assert.Empty(vigia.Dialogos.Where(EhErro));
                    tela.Close();
                    Application.DoEvents();
                    tela = Abrir(mdi, menu, quadro, vigia);
                    Digitar(tela, "mtxtPrecoMedio", "13,00");
                }

                IList<ValorMobiliarioMantidoTesouraria> lidos = new ValorMobiliarioMantidoTesourariaGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento })
                    .RetornarLista();
                AppDomain.CurrentDomain.SetData("resultado", lidos.Count + "|" + string.Join(" / ", lidos.Select(v =>
                    v.QuantidadeValorMantido + " " + v.ValorPrecoMedioMantido.ToString("0.00", Idioma.Cultura))));
            });
        }

        [Fact]
        public void ValoresMantidosEmTesouraria_LinhaSemPrecoMedioEntraNaGrade()
        {
            Assert.Equal("1", ExecutarNoDominio(IncluirValorMantidoSemPreco));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Valores Mobiliários Mantidos em Tesouraria" opened from the tree, a line of
        /// ordinary shares with a quantity and no average price, the line saved: the lines of the screen's grid.
        /// </summary>
        private static void IncluirValorMantidoSemPreco()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioOutroValorMobiliarioEmitidoNovo"), vigia).Close();
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioValoresMobiliariosMantidosTesourariaNovo"), vigia);
                Clicar((Control)Campo((Control)Campo(tela, "gdvValorMobiliarioMantidoTesouraria"), "btnIncluir"));
                Escolher(tela, "cboValorMobiliario", 1);
                Escolher(tela, "cboEspecieAcao", 1);
                Digitar(tela, "mtxtQuantidade", "1000");
                Clicar((Control)Campo((Control)Campo(tela, "gdvValorMobiliarioMantidoTesouraria"), "btnSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", ((System.Collections.IList)Campo(tela, "_entidadeEspelhoValoresMobiliariosMantidosEmTesourariaList")).Count.ToString());
            });
        }

        [Fact]
        public void PlanosDeRecompra_GuardaReservaDeMilOuMais()
        {
            Assert.Equal("1|2000", ExecutarNoDominio(SalvarPlanoDeRecompra));
        }

        /// <summary>
        /// In the program's domain: a buyback plan of the FRE saved before, as its manager saves it, the FRE's "Planos de
        /// Recompra" opened from the tree (the plan shown), its reserve changed to 2.000,00, the line and the screen saved
        /// and read back through the manager.
        /// </summary>
        private static void SalvarPlanoDeRecompra()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioPlanoRecompraNovo");
                PlanoRecompraGerenciador plano = new PlanoRecompraGerenciador(quadro.NumeroSequencialDocumento);
                plano.AtribuirListaHistorico(new List<HistoricoPlanoRecompra> { new HistoricoPlanoRecompra { NumeroIdentificacaoPlanoRecompra = 1,
                    DataDeliberacao = new DateTime(2020, 1, 2), ReservaLucrosParaRecompraAprovado = 500 } });
                plano.Salvar();
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Digitar(tela, "mtxtReservaLucros", "2.000,00");
                Clicar((Control)Campo((Control)Campo(tela, "dtgPlanoRecompra"), "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));

                IList<HistoricoPlanoRecompra> lidos = new PlanoRecompraGerenciador(quadro.NumeroSequencialDocumento).ListarPlanosRecompra();
                AppDomain.CurrentDomain.SetData("resultado", lidos.Count + "|" + string.Join(" / ", lidos.Select(p => p.ReservaLucrosParaRecompraAprovado.ToString("0.##", Idioma.Cultura))));
            });
        }

        [Fact]
        public void PosicaoAcionaria_LinhaVaziaEAcionistasExcluidoEEditadoAposSalvar()
        {
            string lidos = "|Ana Souza/52998224725/300 AcionistaPai;//0 Outros;//0 AcoesTesouraria;//300 Total\n";
            Assert.Equal(lidos + lidos, ExecutarNoDominio(SalvarPosicaoAcionaria));
        }

        /// <summary>
        /// In the program's domain: the "Posição Acionária" of the type-2 FRE and of the new FRE (whose rows without a
        /// representative throw from their getter) opened from the tree, the company chosen in its second tree; a line
        /// left empty saved in the grid (its CPF's getter throws) and deleted; two shareholders saved, the
        /// screen saved; then (the screen still open) the second deleted and the first, which Excluir loads, edited
        /// (not clicked), the screen saved; the shareholders and the Total line read back through the manager.
        /// </summary>
        private static void SalvarPosicaoAcionaria()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                string resultado = "";
                foreach (string formulario in new[] { "FormularioControleAcionarioFRENovo", "FormularioControleAcionarioFRE2016" })
                {
                    TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == formulario);
                    Form tela = Abrir(mdi, menu, quadro, vigia);
                    TreeView arvore = (TreeView)Campo(tela, "tvwMenu2");
                    arvore.SelectedNode = arvore.Nodes[0];
                    GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgListaAcionistas");
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    Clicar((Control)Campo(grade, "btnSalvar"));
                    grade.Refresh();
                    string erros = string.Join(" ", vigia.Dialogos.Where(EhErro));
                    Excluir(grade, vigia);
                    foreach (string[] acionista in new[] { new[] { "Bruno Lima", "11144477735", "200" }, new[] { "Ana Souza", "52998224725", "100" } })
                    {
                        Clicar((Control)Campo(grade, "btnIncluir"));
                        ((TextBoxCustomizado)Campo(tela, "txtNomeAcionista")).Text = acionista[0];
                        Digitar(tela, "mtxtCpfCnpj", acionista[1]);
                        Digitar(tela, "mtxtQuantidadeAcoesOrdinarias", acionista[2]);
                        Clicar((Control)Campo(grade, "btnSalvar"));
                    }
                    Clicar((Control)Campo(tela, "btnSalvar"));
                    GradeTests.Excluir(grade, 1, vigia);
                    Digitar(tela, "mtxtQuantidadeAcoesOrdinarias", "300");
                    Clicar((Control)Campo(grade, "btnSalvar"));
                    Clicar((Control)Campo(tela, "btnSalvar"));
                    erros += string.Join(" ", vigia.Dialogos.Where(EhErro));

                    List<ControleAcionarioAcionista> lidos = new ControleAcionarioGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).Listar(quadro.NumeroSequencialDocumento);
                    resultado += erros + "|" + string.Join(";", lidos.Select(a => a.Pessoa.NomePessoa + "/" + a.Pessoa.IdentificacaoPessoa + "/" + a.QuantidadeAcoesOrdinarias + " " + a.TipoRegistro)) + "\n";
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        [Fact]
        public void PosicaoAcionaria_PessoaJuridicaComCnpjIncluidaEGuardada()
        {
            string lida = "|Beta Holding SA/11444777000161/Juridica/2000/300\n";
            Assert.Equal(lida + lida, ExecutarNoDominio(SalvarPessoaJuridica));
        }

        /// <summary>
        /// In the program's domain: the "Posição Acionária" of the type-2 FRE and of the new FRE opened from the tree, the
        /// company chosen in its second tree; a legal entity with its CNPJ typed (its capital composition date, a hidden
        /// field, left empty), saved in the grid and by the screen, and read back through the manager.
        /// </summary>
        private static void SalvarPessoaJuridica()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                string resultado = "";
                foreach (string formulario in new[] { "FormularioControleAcionarioFRENovo", "FormularioControleAcionarioFRE2016" })
                {
                    TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == formulario);
                    Form tela = Abrir(mdi, menu, quadro, vigia);
                    TreeView arvore = (TreeView)Campo(tela, "tvwMenu2");
                    arvore.SelectedNode = arvore.Nodes[0];
                    GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgListaAcionistas");
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    ((RadioButton)Campo(tela, "rdbPessoaJuridica")).Checked = true;
                    ((TextBoxCustomizado)Campo(tela, "txtNomeAcionista")).Text = "Beta Holding SA";
                    foreach (string[] campo in new[] { new[] { "mtxtCpfCnpj", "11444777000161" }, new[] { "txtNacionalidade", "Brasileira" }, new[] { "txtUF", "RJ" },
                        new[] { "mtxtDataUltimaAlteracao", "15072025" }, new[] { "mtxtQuantidadeAcoesOrdinarias", "2000" }, new[] { "mtxtQuantidadeAcoesPreferenciais", "300" } })
                        Digitar(tela, campo[0], campo[1]);
                    Clicar((Control)Campo(grade, "btnSalvar"));
                    Clicar((Control)Campo(tela, "btnSalvar"));

                    List<ControleAcionarioAcionista> lidos = new ControleAcionarioGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).Listar(quadro.NumeroSequencialDocumento);
                    resultado += string.Join(" ", vigia.Dialogos.Where(EhErro)) + "|" + string.Join(";", lidos.Where(a => a.Pessoa.NomePessoa != "").Select(a =>
                        a.Pessoa.NomePessoa + "/" + a.Pessoa.IdentificacaoPessoa + "/" + a.Pessoa.TipoPessoa + "/" + a.QuantidadeAcoesOrdinarias + "/" + a.QuantidadeAcoesPreferenciais)) + "\n";
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        [Fact]
        public void PosicaoAcionaria_AcionistaBrasileiroSemCpfCnpjFicaComOCampoObrigatorio()
        {
            Assert.Equal("mtxtCpfCnpj/CAMPO_OBRIGATORIO", ExecutarNoDominio(SalvarAcionistaSemCpfCnpj));
        }

        /// <summary>
        /// In the program's domain: the new FRE's "Posição Acionária" (a document with no holders yet), the company chosen in
        /// its second tree; a natural person not resident abroad with no CPF saved in the grid: the errors that the screen
        /// files (the ones that block its next save).
        /// </summary>
        private static void SalvarAcionistaSemCpfCnpj()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioControleAcionarioFRE2016"), vigia);
                TreeView arvore = (TreeView)Campo(tela, "tvwMenu2");
                arvore.SelectedNode = arvore.Nodes[0];
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dtgListaAcionistas");
                Clicar((Control)Campo(grade, "btnIncluir"));
                ((RadioButton)Campo(tela, "rdbPessoaFisica")).Checked = true;
                ((TextBoxCustomizado)Campo(tela, "txtNomeAcionista")).Text = "Zeca Alves";
                ComboBox residente = (ComboBox)Campo(tela, "cmbAcionistaResidenteExterior");
                residente.SelectedIndex = residente.Items.Cast<DetalheDominio>().ToList().FindIndex(d => d.Dominio.CodigoOpcao == 2);
                Digitar(tela, "mtxtQuantidadeAcoesOrdinarias", "100");
                Clicar((Control)Campo(grade, "btnSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" ", ((Dictionary<Control, Exception>)Campo(tela, "_erros")).Select(e => e.Key.Name + "/" + e.Value.Message)));
            });
        }

        [Fact]
        public void DistribuicaoDeDividendos_ExcluirPerguntaUmaVez_NaoMantemALinha()
        {
            Assert.Equal("1 pergunta: 2/2|1 pergunta: 1/1", ExecutarNoDominio(ExcluirDividendo));
        }

        /// <summary>
        /// In the program's domain: the FRE's "Distribuição de Dividendos" opened from the tree, two lines added (the amount
        /// typed first, which leaves the fiscal year's box; species and dividend kind, which tells them apart; the grid's
        /// Salvar); the first deleted with Excluir, its question answered No, then Yes: the questions asked (the dialogs
        /// noted, and the one answered Yes), the grid's lines and the screen's lines after each.
        /// </summary>
        private static void ExcluirDividendo()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                Form tela = Abrir(mdi, menu, quadros.First(q => q.FormularioAbrir == "FormularioInformacoesFinanceirasSelecionadas" && q.CodigoTipoDocumento == 2), vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "dgvEspecieClasseAcao");
                for (int tipo = 1; tipo <= 2; tipo++)
                {
                    Clicar((Control)Campo(grade, "btnIncluir"));
                    Digitar(tela, "txtMontante", tipo + "00,00");
                    ((ComboBox)Campo(tela, "cmbEspecieAcao")).SelectedIndex = 1;
                    ((ComboBox)Campo(tela, "cmbDividendoDistribuido")).SelectedIndex = tipo;
                    Clicar((Control)Campo(grade, "btnSalvar"));
                }
                System.Collections.IDictionary listas = (System.Collections.IDictionary)Campo(tela, "_infosFinSel");
                string resultado = "";
                for (int vez = 0; vez < 2; vez++)
                {
                    GradeTests.ClicarLinha(grade, 0);
                    vigia.Dialogos.Clear();
                    if (vez == 0)
                        Clicar((Control)Campo(grade, "btnExcluir"));
                    else
                        Excluir(grade, vigia);
                    resultado += (resultado == "" ? "" : "|") + (vigia.Dialogos.Count + (vez == 1 && vigia.Preencher == null ? 1 : 0)) + " pergunta: "
                        + grade.DataGridView.RowCount + "/" + ((System.Collections.ICollection)listas[Campo(tela, "_infoFinSel")]).Count;
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        [Fact]
        public void ReducaoDeCapital_PrimeiraClasseExcluidaEAOutraEditadaSemCliqueNela_GuardadaAssim()
        {
            Assert.Equal("Classe B 150", ExecutarNoDominio(ReducaoDeCapitalClasseExcluida));
        }

        private static void ReducaoDeCapitalClasseExcluida()
        {
            ReducaoDeCapitalComDuasClasses(delegate (Form tela, GridViewCustomizado classes, VigiaDeDialogos vigia)
            {
                Excluir(classes, vigia);
                Digitar(tela, "txtQuantidadeAcaoPorClasse", "150");
            });
        }

        [Fact]
        public void ReducaoDeCapital_SegundaClasseClicadaDepoisDeSalvarEEditada_GuardadaAssim()
        {
            Assert.Equal("Classe A 100 / Classe B 250", ExecutarNoDominio(ReducaoDeCapitalClasseClicada));
        }

        private static void ReducaoDeCapitalClasseClicada()
        {
            ReducaoDeCapitalComDuasClasses(delegate (Form tela, GridViewCustomizado classes, VigiaDeDialogos vigia)
            {
                GradeTests.ClicarLinha(classes, 1);
                Digitar(tela, "txtQuantidadeAcaoPorClasse", "250");
            });
        }

        /// <summary>
        /// The FRE's "Reduções de Capital": a reduction of 300 preferred shares with two class lines (Classe A 100, Classe B 200),
        /// saved; then the class lines changed as "alterar" does (the first, selected, deleted and the other, then selected, edited
        /// as shown, not clicked; or the second clicked and edited), saved: the classes read back.
        /// </summary>
        private static void ReducaoDeCapitalComDuasClasses(Action<Form, GridViewCustomizado, VigiaDeDialogos> alterar)
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioReducaoCapitalEmissor" && q.CodigoTipoDocumento == 2);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Clicar((Control)Campo((Control)Campo(tela, "gvcReducaoDoCapitalDoEmissor"), "btnIncluir"));
                foreach (string[] campo in new[] { new[] { "txtDataDeLiberacao", "01/02/2014" }, new[] { "txtValorTotalReducao", "1000,00" },
                    new[] { "txtQuantidadeAcaoOrdinarias", "0" }, new[] { "txtQuantidadeAcaoPreferenciais", "300" }, new[] { "txtQuantidadeTotalAcoes", "300" } })
                    Digitar(tela, campo[0], campo[1]);
                Clicar((Control)Campo((Control)Campo(tela, "gvcReducaoDoCapitalDoEmissor"), "btnSalvar"));
                GridViewCustomizado classes = (GridViewCustomizado)Campo(tela, "gvcCapitalSocialPorClasseAcoes");
                for (int i = 0; i < 2; i++)
                {
                    Clicar((Control)Campo(classes, "btnIncluir"));
                    ((ComboBox)Campo(tela, "cboClasseAcaoPreferencial")).SelectedIndex = i;
                    Digitar(tela, "txtQuantidadeAcaoPorClasse", (100 * (i + 1)).ToString());
                    Clicar((Control)Campo(classes, "btnSalvar"));
                }
                Clicar((Control)Campo(tela, "bttSalvar"));
                alterar(tela, classes, vigia);
                Clicar((Control)Campo(classes, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", new ReducaoCapitalEmissorGerenciador(quadro.NumeroSequencialDocumento).ListarDadosCompletosReducaoCapitalEmissor()
                    .SelectMany(r => r.HistoricosReducaoCapitalEmissorClasse).Select(c => (c.DetalheDominio.DescricaoOpcaoDominio ?? "").Trim() + " " + c.QuantidadeAcao.ToString("0"))));
            });
        }

        [Fact]
        public void CapitalSocial_PrimeiraExcluidaEOutraEditada_GuardadaAssim()
        {
            Assert.Equal("1|1 110000|", ExecutarNoDominio(CapitalSocialExcluidoEEditado));
        }

        /// <summary>
        /// The new FRE's "Capital Social": Emitido 100000 and Subscrito 80000 (approved later, so listed first) saved, Subscrito
        /// deleted, Emitido clicked and its value made 110000 (refused as "Capital social já cadastrado"), saved,
        /// reopened: the grid's lines, the capitals read back (type code, value) and the error boxes.
        /// </summary>
        private static void CapitalSocialExcluidoEEditado()
        {
            GradeTests.PrimeiraExcluidaEOutraEditada(q => q.FormularioAbrir == "FormularioCapitalSocial" && q.CodigoTipoDocumento == 8 && q.NumeroVersaoGrupoQuadroCampo == 3,
                "gridViewCapitalSocial", "buttonCapitalSocialSalvar",
                delegate (Form tela, int linha)
                {
                    GradeTests.Escolher((ComboBox)Campo(tela, "cboEspecieMobiliario"), "DescricaoOpcaoDominio", linha == 0 ? "Emitido" : "Subscrito");
                    foreach (string[] campo in new[] { new[] { "txtData", linha == 0 ? "01/06/2025" : "01/07/2025" }, new[] { "txtQuantidadeAcoesOrdinarias", "1000" },
                        new[] { "txtQuantidadeAcoesPreferenciais", "0" }, new[] { "txtQuantidadeTotalAcoes", "1000" }, new[] { "txtPreco", linha == 0 ? "100000" : "80000" } })
                        Digitar(tela, campo[0], campo[1]);
                },
                tela => Digitar(tela, "txtPreco", "110000"),
                documento => new CapitalSocialGerenciador(new Documento { NumeroSequencialDocumento = documento }).CapitaisSociais
                    .Select(c => c.CodigoTipoCapital + " " + c.ValorCapitalSocial.ToString("0")));
        }

        [Fact]
        public void AumentoDeCapital_LinhaGuardadaClicadaEEditada_UmaLinha()
        {
            Assert.Equal("1|1|1000 2,50", ExecutarNoDominio(AumentoDeCapitalEditado));
        }

        /// <summary>
        /// The new FRE's "Aumentos de Capital": a line saved with the screen's Salvar, then clicked and its Preço de emissão
        /// made 2,50, the grid's Salvar (the grid once showed the line twice), the screen's Salvar, reopened: the
        /// grid's lines after the grid's Salvar and on reopening, and the increases read back (their prices).
        /// </summary>
        private static void AumentoDeCapitalEditado()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioAumentoCapitalEmissor" && q.CodigoTipoDocumento == 8 && q.NumeroVersaoGrupoQuadroCampo == 3);
                Form tela = Abrir(mdi, menu, quadro, vigia);
                GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gvcAumentoDoCapitalDoEmissor");
                Clicar((Control)Campo(grade, "btnIncluir"));
                foreach (string[] campo in new[] { new[] { "txtDataDeLiberacao", "01/06/2025" }, new[] { "txtOrgaoQueLiberouAumento", "Assembleia" },
                    new[] { "txtValorTotalEmissao", "1000,00" }, new[] { "txtQuantidadeAcaoOrdinarias", "1000" }, new[] { "txtQuantidadeAcaoPreferenciais", "0" },
                    new[] { "txtQuantidadeTotalAcoes", "1000" }, new[] { "txtPercSubscricaoCapitalAnterior", "10,00" }, new[] { "txtPrecoEmissao", "1,00" },
                    new[] { "txtCriterioParaDeterminacaoDoPrecoDeEmissao", "Mercado" }, new[] { "txtFormaDeIntegralizacao", "Dinheiro" } })
                    Digitar(tela, campo[0], campo[1]);
                foreach (string combo in new[] { "cboTipoSubscricao", "cboEscalaCotacao" })
                    ((ComboBox)Campo(tela, combo)).SelectedIndex = 0;
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "bttSalvar"));
                GradeTests.ClicarLinha(grade, 0);
                Digitar(tela, "txtPrecoEmissao", "2,50");
                Clicar((Control)Campo(grade, "btnSalvar"));
                int linhas = grade.DataGridView.Rows.Count;
                Clicar((Control)Campo(tela, "bttSalvar"));
                Assert.Empty(vigia.Dialogos.Where(EhErro));
                tela.Close();
                Application.DoEvents();
                tela = Abrir(mdi, menu, quadro, vigia);
                AppDomain.CurrentDomain.SetData("resultado", linhas + "|" + ((GridViewCustomizado)Campo(tela, "gvcAumentoDoCapitalDoEmissor")).DataGridView.Rows.Count + "|" + string.Join(" / ",
                    new AumentoCapitalEmissorGerenciador(quadro.NumeroSequencialDocumento).ListarDadosCompletosAumentoCapitalEmissor().Select(h => h.QuantidadeTotalAcao.ToString("0") + " " + h.ValorPrecoEmissao.ToString("0.00"))));
            });
        }

        /// <summary>The selected line deleted with Excluir, its question answered Yes.</summary>
        private static void Excluir(GridViewCustomizado grade, VigiaDeDialogos vigia)
        {
            vigia.TelaPreenchida = typeof(MessageBox).GetNestedType("MessageBoxForm", System.Reflection.BindingFlags.NonPublic);
            vigia.Preencher = caixa => caixa.DialogResult = DialogResult.Yes;
            Clicar((Control)Campo(grade, "btnExcluir"));
            vigia.TelaPreenchida = null;
        }

        [Fact]
        public void PosicaoAcionaria_AcionistasPessoaJuridicaSemFilhosGanhamLinhasDeIdsDistintos()
        {
            Assert.Equal("FormularioControleAcionarioFRENovo: 450 linhas, 450 ids\nFormularioControleAcionarioFRE2016: 600 linhas, 600 ids\n",
                ExecutarNoDominio(AbrirAcionistasPessoaJuridica));
        }

        /// <summary>
        /// In the program's domain: 150 legal-entity shareholders of the company, none with holders of its own, saved through
        /// the manager as the screen's Salvar saves them, for the "Posição Acionária" of the new FRE and of the type-2 FRE;
        /// each screen opened from the tree, which gives each of them its standard lines with new ids: the lines of the
        /// screen's general list and how many distinct ids they hold.
        /// </summary>
        private static void AbrirAcionistasPessoaJuridica()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                string resultado = "";
                foreach (string formulario in new[] { "FormularioControleAcionarioFRENovo", "FormularioControleAcionarioFRE2016" })
                {
                    TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == formulario);
                    Documento documento = new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento };
                    Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> acionistas = new Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada>();
                    for (int i = 1; i <= 150; i++)
                        acionistas.Add(new ControleAcionarioAcionista { Documento = documento, NumeroIdentificacaoAcionista = -i, TipoRegistro = TipoControleAcionario.Acionista,
                            Pessoa = new Pessoa { NomePessoa = "Holding " + i + " SA", IdentificacaoPessoa = Cnpj(i), TipoPessoa = TipoPessoa.Juridica } }, TipoAcaoRealizada.Incluir);
                    if (formulario == "FormularioControleAcionarioFRENovo")
                    {
                        ControleAcionarioGerenciador gerenciador = new ControleAcionarioGerenciador(documento);
                        gerenciador.DicionarioOperacao = acionistas;
                        gerenciador.DicionarioOperacaoAcoes = new Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada>();
                        gerenciador.Salvar();
                    }
                    else
                    {
                        ControleAcionarioNovoGerenciador gerenciador = new ControleAcionarioNovoGerenciador(documento);
                        gerenciador.DicionarioOperacao = acionistas;
                        gerenciador.DicionarioOperacaoAcoes = new Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada>();
                        gerenciador.Salvar();
                    }

                    Form tela = Abrir(mdi, menu, quadro, vigia);
                    List<ControleAcionarioAcionista> geral = (List<ControleAcionarioAcionista>)Campo(tela, "_listaGeral");
                    resultado += formulario + ": " + geral.Count + " linhas, " + geral.Select(a => a.NumeroIdentificacaoAcionista).Distinct().Count() + " ids\n";
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        /// <summary>A valid CNPJ (head office 0001) whose root is the number given.</summary>
        private static string Cnpj(int numero)
        {
            string cnpj = numero.ToString("00000000") + "0001";
            for (int digito = 0; digito < 2; digito++)
            {
                int soma = 0;
                for (int i = 0; i < cnpj.Length; i++)
                    soma += (cnpj[cnpj.Length - 1 - i] - '0') * (i % 8 + 2);
                cnpj += (soma % 11 < 2 ? 0 : 11 - soma % 11).ToString();
            }
            return cnpj;
        }

        [Fact]
        public void ComposicaoDaAdministracao_LinhaIncluidaEEditadaDepoisDeExcluirTodas_GuardaAEdicao()
        {
            Assert.Equal("FormularioCargoFuncao: 1|João Souza Advogado\nFormularioCargoFuncaoNovo: 1|João Souza Advogado\nFormularioCargoFuncaoNovo2018: 1|João Souza Advogado\n",
                ExecutarNoDominio(IncluirAdministradorDepoisDeExcluirTodos));
        }

        /// <summary>
        /// In the program's domain: each of the FRE's three "Composição da Administração" screens opened from the tree, a
        /// member included and the screen saved; that line deleted, another member included with the grid's Salvar, its
        /// profession then changed and the screen saved: the members read back through the manager (name and profession).
        /// </summary>
        private static void IncluirAdministradorDepoisDeExcluirTodos()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                string resultado = "";
                foreach (string formulario in new[] { "FormularioCargoFuncao", "FormularioCargoFuncaoNovo", "FormularioCargoFuncaoNovo2018" })
                {
                    TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == formulario);
                    Form tela = Abrir(mdi, menu, quadro, vigia);
                    GridViewCustomizado grade = (GridViewCustomizado)Campo(tela, "gvAdministrador");
                    foreach (string[] membro in new[] { new[] { "Maria Silva", "52998224725" }, new[] { "João Souza", "11144477735" } })
                    {
                        if (grade.DataGridView.Rows.Count > 0)
                            GradeTests.Excluir(grade, 0, vigia);
                        Clicar((Control)Campo(grade, "btnIncluir"));
                        Control nome = (Control)Campo(tela, "txtNomeAuditor");
                        ((Control)Campo(nome, "txtCustomizado")).Text = membro[0];
                        typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(nome, new object[] { EventArgs.Empty });
                        EscolherItem(tela, "cmbOrgaoAdministrativo", 3);
                        EscolherItem(tela, "cmbCargoEletivo", 39);
                        EscolherItem(tela, "cmbEleitoPelo", 2);
                        foreach (string[] campo in new[] { new[] { "mtxtCpf", membro[1] }, new[] { "mtxtIdadeMembro", "45" }, new[] { "mtxtDataNascimento", "01/01/1970" },
                            new[] { "txtProfissaoMembro", "Contador" }, new[] { "txtCargoFuncao", "Secretário" }, new[] { "mtxtDataEleicao", "30/04/2014" },
                            new[] { "mtxtDataPosse", "02/05/2014" }, new[] { "txtPrazoMandato", "1 ano" }, new[] { "mtxtNumeroMandato", "1" }, new[] { "mtxtPercParticipacaoReuniao", "100" } })
                            if (tela.GetType().GetField(campo[0], System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) != null)
                                Digitar(tela, campo[0], campo[1]);
                        Clicar((Control)Campo(grade, "btnSalvar"));
                        if (membro[0] == "Maria Silva")
                            Clicar((Control)Campo(tela, "bttSalvar"));
                    }
                    Digitar(tela, "txtProfissaoMembro", "Advogado");
                    Clicar((Control)Campo(tela, "bttSalvar"));
                    Assert.Empty(vigia.Dialogos.Where(EhErro));
                    tela.Close();
                    Application.DoEvents();

                    IEnumerable<AdministradorMembroConselhoFiscal> lidos = formulario == "FormularioCargoFuncao"
                        ? new AdministradorMembroConselhoFiscalGerenciador().Listar(quadro.NumeroSequencialDocumento)
                        : new AdministradorMembroConselhoFiscalNovoGerenciador(new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).Listar(quadro.NumeroSequencialDocumento);
                    resultado += formulario + ": " + lidos.Count() + "|" + string.Join(" / ", lidos.Select(a => a.PessoaMembro.NomePessoa + " " + a.DescricaoProfissao)) + "\n";
                }
                AppDomain.CurrentDomain.SetData("resultado", resultado);
            });
        }

        [Fact]
        public void ReducaoDeCapital_PreferenciaisZeradasDepoisDeIncluirClasse_ClassesExcluidas()
        {
            Assert.Equal("", ExecutarNoDominio(ReducaoDeCapitalPreferenciaisZeradas));
        }

        /// <summary>The class grid's Incluir, then the preferred shares made 0 (all classes dropped, answered Yes).</summary>
        private static void ReducaoDeCapitalPreferenciaisZeradas()
        {
            ReducaoDeCapitalComDuasClasses(delegate (Form tela, GridViewCustomizado classes, VigiaDeDialogos vigia)
            {
                Clicar((Control)Campo(classes, "btnIncluir"));
                vigia.TelaPreenchida = typeof(MessageBox).GetNestedType("MessageBoxForm", System.Reflection.BindingFlags.NonPublic);
                vigia.Preencher = caixa => { caixa.DialogResult = DialogResult.Yes; vigia.TelaPreenchida = null; };
                Digitar(tela, "txtQuantidadeAcaoPreferenciais", "0");
            });
        }

        [Fact]
        public void Companhia_CategoriaTrocadaESalvarRecusado_GuardaOsValoresMobiliarios()
        {
            Assert.Equal("diálogo 'Erro': Preencha campos obrigatórios|1", ExecutarNoDominio(TrocarCategoriaSemCnpj));
        }

        /// <summary>
        /// In the program's domain: debentures included in the FRE's "Outros Valores Mobiliários Emitidos" and saved; the
        /// company's screen opened, its lists filled, its issuer's category changed (the question whether to delete the
        /// securities answered Yes), its CNPJ cleared and the screen saved: the errors shown and the securities the FRE holds.
        /// </summary>
        private static void TrocarCategoriaSemCnpj()
        {
            Executar(delegate (FormularioMdi mdi, TreeView menu, List<TreeNodeGrupoQuadroCampoSubCampo> quadros, VigiaDeDialogos vigia)
            {
                TreeNodeGrupoQuadroCampoSubCampo quadro = quadros.First(q => q.FormularioAbrir == "FormularioOutroValorMobiliarioEmitidoNovo");
                Form tela = Abrir(mdi, menu, quadro, vigia);
                Control grade = (Control)Campo(tela, "gdvOutrosValoresMobiliariosEmitidos");
                Clicar((Control)Campo(grade, "btnIncluir"));
                Escolher(tela, "cboValorMobiliario", 2);
                Digitar(tela, "txtDescricaoValores", "Debêntures 1ª emissão");
                Digitar(tela, "mtxtDataEmissao", "01/02/2014");
                Digitar(tela, "mtxtDataVencimento", "01/02/2019");
                Digitar(tela, "mtxtQuantidade", "1000");
                Digitar(tela, "mtxtValor", "1500");
                foreach (string lista in new[] { "cboRestricaoCirculacao", "cboConversibilidade", "cboPossibilidadeResgate" })
                    Escolher(tela, lista, 2);
                Clicar((Control)Campo(grade, "btnSalvar"));
                Clicar((Control)Campo(tela, "btnSalvar"));

                mdi.AbrirFormulario("FormularioCompanhia", "FormularioCompanhia", "");
                Form companhia = mdi.MdiChildren.OfType<FormularioCompanhia>().Single();
                foreach (string lista in new[] { "cmbSituacaoRegistroNorrovio", "cmbSituacaoCompanhiaAberta", "cmbTipoEmpresa", "cmbNatureza", "cmbAtividade" })
                    Escolher(companhia, lista, 1);
                vigia.TelaPreenchida = typeof(MessageBox).GetNestedType("MessageBoxForm", System.Reflection.BindingFlags.NonPublic);
                vigia.Preencher = caixa => caixa.DialogResult = DialogResult.Yes;
                Escolher(companhia, "cmbCategoriaEmissor", 2);
                vigia.TelaPreenchida = null;
                Digitar(companhia, "maskedTextBoxCnpj", "");
                vigia.Dialogos.Clear();
                Clicar((Control)Campo(companhia, "btnSalvar"));
                AppDomain.CurrentDomain.SetData("resultado", string.Join(" / ", vigia.Dialogos) + "|" + new OutrosValoresMobiliariosEmitidosGerenciador(
                    new Documento { NumeroSequencialDocumento = quadro.NumeroSequencialDocumento }).Listar(quadro.NumeroSequencialDocumento).Count);
            });
        }
    }
}
