/*
 * Builds part of the main MDI window: the securitizer value-security nodes in the document tree,
 * tree expand and collapse handling, the save prompt on closing a child form, startup checks of
 * the local SQL CE database, and enabling of menus and buttons on paint. Load runs first: it
 * checks that the database exists, may import documents from an older database, and then loads the
 * tree, the literals and the initial form. Selection state is shared through DocumentoSelecionado,
 * _treeNodeSelecionado and _codigoNORROVIOSelected, which the tree events write and Paint and
 * KeyDown read. The save prompt passes its outcome back through fecharTela, _exibirMensagem and
 * e.Cancel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Properties;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formulário mdi da aplicação 
    /// </summary>
    public partial class FormularioMdi : FormularioMetroBase
    {
        #region Methods

        /// <summary>
        /// Monta os nodes dos valores mobiliários da securitizadora.
        /// </summary>
        /// <param name="_node">Node do documento da securitizadora.</param>
        /// <returns>O node com os valores mobiliários adicionados.</returns>
        private TreeNodeGrupoQuadroCampoSubCampo RetornarNodeSecuritizadora(TreeNodeGrupoQuadroCampoSubCampo _node)
        {
            // Runs before the list is read because the method then removes the node's existing
            // first child with RemoveAt(0), so that child must already be there.
            CarregarNodesSecuritizadora(_node);

            ValorMobiliarioSecuritizadoraGerenciador ValorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(_node.NumeroSequencialDocumento, false);
            List<ValorMobiliarioSecuritizadora> lista_ValorMobiliarioSecuritizadora = new List<ValorMobiliarioSecuritizadora>();


                // Looks for the period whose identification number equals the cover-page value of
                // PeriodosFSE and stops at the first match. If no period matches,
                // _PeriodoSecuritizadora stays null and AjustarNodesSEC receives null.
                PeriodoFormularioSecuritizadoraGerenciador _PeriodoFormularioSecuritizadoraGerenciador = new PeriodoFormularioSecuritizadoraGerenciador(_node.NumeroSequencialDocumento);
                PeriodoSecuritizadora _PeriodoSecuritizadora = null;
                foreach (PeriodoSecuritizadora _itemPeriodoFormularioSecuritizadora in _PeriodoFormularioSecuritizadoraGerenciador.Listar())
                {
                    if (_itemPeriodoFormularioSecuritizadora.NumeroIdentificacaoPeriodo == (int)PeriodosFSE.CapaFormularioSecuritizadora)
                    {
                        _PeriodoSecuritizadora = _itemPeriodoFormularioSecuritizadora;
                        break;
                    }
                }

                // Fills the local list from the manager, which was created for the same document
                // number.
                lista_ValorMobiliarioSecuritizadora.AddRange(ValorMobiliarioSecuritizadoraGerenciador.Listar(_node.NumeroSequencialDocumento, true));
                // Drops the first child before the value-security nodes are added, so it does not
                // end up among them.
                _node.Nodes.RemoveAt(0);

                // Each node goes in at index 0, so the children end up in reverse list order. For
                // a list [A, B, C], the node's children start C, B, A, followed by any children
                // that were already there.
                for (int i = 0; i < lista_ValorMobiliarioSecuritizadora.Count; i++)
                {
                        TreeNodeGrupoQuadroCampoSubCampo _nodeSEC = new TreeNodeGrupoQuadroCampoSubCampo();
                        // Every value security gets its own clone of the nodeCaracteristicasGerais
                        // template, so the template itself is never added to the tree. This
                        // overwrites the instance created on the line above.
                        _nodeSEC = (TreeNodeGrupoQuadroCampoSubCampo)nodeCaracteristicasGerais.Clone();
                        // Copies the document identity from the parent node so that handlers
                        // working on the child see the same registration and document numbers as
                        // the parent.
                        _nodeSEC.NumeroSequencialRegistroNorrovio = _node.NumeroSequencialRegistroNorrovio;
                        _nodeSEC.CodigoNorrovio = _node.CodigoNorrovio;
                        _nodeSEC.NumeroSequencialDocumento = _node.NumeroSequencialDocumento;
                        _nodeSEC.CodigoTipoDocumento = _node.CodigoTipoDocumento;
                        _nodeSEC.NumeroVersaoDocumento = _node.NumeroVersaoDocumento;
                        _nodeSEC.DataReferenciaDocumento = _node.DataReferenciaDocumento;
                        _nodeSEC.NumeroVersaoLiteral = _node.NumeroVersaoLiteral;
                        _nodeSEC.NumeroVersaoGrupoQuadroCampo = _node.NumeroVersaoGrupoQuadroCampo;
                        _nodeSEC.DenominacaoComercial = _node.DenominacaoComercial;
                        _nodeSEC.ValorMobiliarioSecuritizadora = lista_ValorMobiliarioSecuritizadora[i];
                        // Label is the value-security type description, then " - ", then the
                        // series and issue text. The tooltip below is built the same way.
                        _nodeSEC.Text = ValorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(lista_ValorMobiliarioSecuritizadora[i].CodigoTipoValorMobiliario, true) + " - " + ValorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(lista_ValorMobiliarioSecuritizadora[i]);
                        _nodeSEC.ToolTipText = ValorMobiliarioSecuritizadoraGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(lista_ValorMobiliarioSecuritizadora[i].CodigoTipoValorMobiliario, true) + " - " + ValorMobiliarioSecuritizadoraGerenciador.MontarTextoSerieEmissao(lista_ValorMobiliarioSecuritizadora[i]);
                        // AjustarNodesSEC gets the finished node, the value security and the cover
                        // period (possibly null), and its return value replaces the node that is
                        // inserted.
                        _nodeSEC = AjustarNodesSEC(_nodeSEC, lista_ValorMobiliarioSecuritizadora[i], _PeriodoSecuritizadora);
                       
                        _node.Nodes.Insert(0, _nodeSEC);
                }

           return _node;
        }

        /// <summary>
        /// Altera imagens do node de acordo com estado e tipo do grupo quadro campo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwMenu_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Only the two open-company keys are switched to their closed images. Nodes with any
            // other ImageKey keep their images. SelectedImageKey is set as well so the image does
            // not change back when the node is selected.
            switch (e.Node.ImageKey) 
            {
                case "NOVAEMPRESAABERTA":
                    e.Node.ImageKey = "NOVAEMPRESAFECHADA";
                    e.Node.SelectedImageKey = "NOVAEMPRESAFECHADA";
                    break;
                case "EMPRESAABERTA":
                    e.Node.ImageKey = "EMPRESAFECHADA";
                    e.Node.SelectedImageKey = "EMPRESAFECHADA";
                    break;
            }
        }

        /// <summary>
        /// Evento associado ao fechamento do formulário.
        /// </summary>
        /// <param name="sender">Objeto emissor do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void formulario_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool _retorno = false;
            try
            {
                // The sender has to implement IFormulario. Any other sender makes the cast throw,
                // and the catch below shows that as an error.
                Torvazo.Formularios.Apresentacao.Interface.IFormulario _formulario = (Torvazo.Formularios.Apresentacao.Interface.IFormulario)sender;
                // A document that already has a delivery protocol never triggers the save prompt;
                // with no document selected the prompt is shown as for an unsaved one.
                if (DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento != 0)
                {
                    // The manager is disposed when the block ends, whether or not the prompt is
                    // shown.
                    using (DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this))
                    {
                        string _protocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

                        // The save prompt is offered only while RetornarNumeroProtocoloEntrega
                        // gives null or empty.
                        if (string.IsNullOrEmpty(_protocoloEntrega))
                        {

                            // The string comparison matches CloseReason.UserClosing, so closes
                            // triggered by Windows shutdown, the MDI parent closing or
                            // Application.Exit skip the prompt.
                            if (e.CloseReason.ToString() == "UserClosing")
                                _retorno = ExibeMensagemSalvar(_formulario, e);
                        }
                    }
                }
                else
                {
                    if (e.CloseReason.ToString() == "UserClosing")
                        _retorno = ExibeMensagemSalvar(_formulario, e);
                }
            }


            catch (Exception receba)
            {
                // When the save inside ExibeMensagemSalvar throws, that method has already set
                // e.Cancel to true before rethrowing, so the child form stays open and only the
                // error message is added here.
                if (_retorno)
                { e.Cancel = true; }
                ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(receba.Message).DescricaoLiteral, receba);
               

            }

            // Runs after every close attempt, including cancelled ones. It hides the tab strip
            // once no tab pages are left.
            if (!(tabControl.TabCount > 0))
            {
                tabControl.Visible = false;
            }
            
            


        }
        /// <summary>
        /// Returns true only when the user chose Yes and btnSalvar_Click did not throw. It returns
        /// false when the close was already cancelled, when HouveAlteracao is false, or when the
        /// user chose No.
        /// </summary>
        private bool ExibeMensagemSalvar(Torvazo.Formularios.Apresentacao.Interface.IFormulario formulario, FormClosingEventArgs e)
        {
            // If another handler has already cancelled this close, the method does not prompt or
            // save at all.
            if (!e.Cancel)
            {
                bool retorno=false;
                // Validar runs on every uncancelled close, before HouveAlteracao is read, even
                // when the form has no pending changes.
                formulario.Validar();
                if (formulario.HouveAlteracao)
                {
                    DialogResult resultado = ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("SALVAR").DescricaoLiteral, LiteralTraduzida("SALVAR_ANTES_DE_SAIR").DescricaoLiteral, false);

                    if (resultado == DialogResult.Yes)
                    {
                        retorno = true;
                        // fecharTela is set before saving so that btnSalvar_Click runs with it
                        // already true. It goes back to false if the save throws.
                        fecharTela = retorno;
                        try
                        {
                            btnSalvar_Click(this, null);

                        }
                        catch (Exception ex)
                        {
                            e.Cancel = true;
                            fecharTela = false;
                            // Rethrows so that formulario_FormClosing's catch shows the error.
                            // e.Cancel and fecharTela are set first so the form stays open.
                            throw ex;
                        }

                        // After a save that did not throw, the close is still cancelled when
                        // _exibirMensagem is false.
                        if(!_exibirMensagem)
                        {
                            e.Cancel = true;
                        }

                    }
                    else
                    {
                        // On No, the changes are not saved: fecharTela allows the close and the
                        // currently selected tab page is disposed.
                        fecharTela = true;
                        if (tabControl.SelectedTab != null)
                        {
                            tabControl.SelectedTab.Dispose();
                        }
                    }
                }

                return retorno;
            }
            return false;
        }

        /// <summary>
        /// Evento associado ao carregamento do formualário
        /// </summary>
        /// <param name="sender">Objeto emissor do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void formularioMdiArvoreGrupoQuadroCampoSubCampo_Load(object sender, EventArgs e)
        {
            //Verificar se Banco de dados existe
            string[] caminhoBaseDados = ConfigurationManager.AppSettings["SqlCeConnectionString"].ToString().Split(';');
            try
            {
                // Every database check and the old-database import below go through this one
                // manager instance.
                ImportacaoDadosBaseDadosAntigaGerenciador _importacaoBaseDadosAntigaGerenciador = new ImportacaoDadosBaseDadosAntigaGerenciador();

                #region Verificar as configurações de Banco de dados caso falhe ele instalador retornara uma mensagem com o problema.
                try
                {
                    // A missing database, or an exception from the check, sets
                    // _bancoDadosNaoEncontrado and leaves Load early. The icons, tree view,
                    // literals, initial form, status bar and help menu are then never set up.
                    if (_importacaoBaseDadosAntigaGerenciador.VerificarExistenciaBaseDados() == false)
                    {
                        // caminhoBaseDados[0] is the first ';'-separated part of the connection
                        // string. With "Data Source=" removed, it is the configured file path.
                        MessageBox.Show("Banco de dados não encontrado no caminho: " +
                            caminhoBaseDados[0].Replace("Data Source=", ""));
                        _bancoDadosNaoEncontrado = true;
                        return;
                    }
                }
                catch (Exception ex)
                {

                    _bancoDadosNaoEncontrado = true;
                    MessageBox.Show("Banco de dados não encontrado" + ex.Message);
                    return;
                }
                #endregion


                //Tratativa Mapeamento para identificar se esta mapeado ou não.
                if(!VerificaBancoDeDadosLocal())
                    ExibirMensagens.Informacao(this, "Configuração do Banco de Dados", "Recomendamos que utilize o mapeamento da unidade de rede no caminho configurado para o banco de dados: " +
                        caminhoBaseDados[0].Replace("Data Source=", ""));

                // Keeps the first two characters of VersaoBuild. For example, a value beginning
                // "28" gives "28", and Convert.ToInt32 later turns that into 28 for the export.
                string _versao = ConfigurationManager.AppSettings["VersaoBuild"].Substring(0, 2);
                #region V2.8 - Importando Documentos de acordo com a donwload na versão antiga

                //Exibirá caso o Banco de dados da V2.6 exista e o da V2.8 esteja vazio sobre recuperar os documentos
                if (_importacaoBaseDadosAntigaGerenciador.VerificarExistenciaBaseDadosAntiga())
                {
                    // The import is offered only when the old database exists, the current one has
                    // no documents, the old one has documents, and the user answers Yes. These are
                    // checked in that order, so the question is never asked when the old database
                    // has no documents.
                    if (_importacaoBaseDadosAntigaGerenciador.VerificarExistenciaDocumentos() == false)
                    {
                        if (_importacaoBaseDadosAntigaGerenciador.VerificarExistenciaDocumentosBaseAntiga() &&
                            ExibirMensagens.PerguntaSimNao(this, "Recuperação do banco de dados anterior", "Deseja recuperar os documentos que não foram objeto de envio e constavam da base de dados\nda versão anterior? Isto pode levar alguns minutos. \n\n IMPORTANTE: Caso necessite de documentos entregues, favor realizar o download do arquivo\nnos sites da NORROVIO ou B3 e importá-lo, zipado, no sistema.", false) == DialogResult.Yes)
                        {
                            bool _importarDocumentos = true;
                            //Adicionado codição para saber se o banco de Dadps originnal ainda esta válido.
                            if (!_importacaoBaseDadosAntigaGerenciador.VerificarTamanhoBaseDadosAntiga())
                            {
                                // The size limit is checked first and then the document limit.
                                // Either refusal skips the import, and the rest of form setup
                                // still runs.
                                if (!_importacaoBaseDadosAntigaGerenciador.VerificarQuantidadeMaximaDocumentos())
                                {
                                    MessageBox.Show("IMPORTANTE: Quantidade de Documentos não protocolados para importação é superior a 30 documentos, caso necessário realize o download/importação.");
                                    _importarDocumentos = false;

                                }
                            }
                            else
                            {
                                MessageBox.Show("IMPORTANTE: O tamanho do seu Banco para importação é superior a 200MB, caso necessário realize o download/importação.");
                                _importarDocumentos = false;

                            }
                            //Colocar o texto na pasta temporaria 
                            if (_importarDocumentos)
                            try
                            {
                                // The export folder is Temp\ExportAllDocuments under the
                                // executable's directory.
                                string caminhoArquivoTempXML = Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName + "\\Temp\\ExportAllDocuments";

                                //Garantindo que a Pasta Temp não exista para iniciar o processo de exportação.
                                System.IO.DirectoryInfo diretorioTemp = new System.IO.DirectoryInfo(caminhoArquivoTempXML);
                                if (diretorioTemp.Exists)
                                {
                                    // Deletes the folder recursively so the export writes into an
                                    // empty directory and the import reads only files from this
                                    // run.
                                    diretorioTemp.Delete(true);
                                }

                                // Export has to finish before import, because the import reads the
                                // files the export has just written to the same folder.
                                _importacaoBaseDadosAntigaGerenciador.ExportarDocumentosDadosBaseDadosAntiga(caminhoArquivoTempXML, Convert.ToInt32(_versao));

                                _importacaoBaseDadosAntigaGerenciador.ImportarDocumentosDadosBaseDadosAntiga(caminhoArquivoTempXML);

                                ExibirMensagens.Exclamacao(this, "Sucesso", "Documentos importados com sucesso");

                            }
                            catch (Exception ex)
                            {
                                // A failed export or import only shows an error. Form setup
                                // continues with whatever was imported.
                                ExibirMensagens.Erro(this, "ERRO", "ERRO AO IMPORTAR DADOS BD ANTIGO", ex);

                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this, "ERRO", "ERRO AO IMPORTAR DADOS BD ANTIGO", ex);
            }

            // The ImageList is given to the tree only when it has at least one image. With an
            // empty list the tree keeps whatever ImageList it already had.
            _imageListImagens = GetIcones();

            if (_imageListImagens.Images.Count > 0)
            {
                tvwMenu.ImageList = _imageListImagens;
            }
            // Set before LoadTreeView so the tree is built with this ordering value.
            _ordenacaoTreeView = "C";
            LoadTreeView();

            this.Globalizacao();
            this.CarregarLiterais();    

            this.CarregaFormInicial();

            if (ConfigurationManager.AppSettings["VersaoBuild"] != null)
            {
                // Runs only when VersaoBuild is configured. The text joins VersaoBuild, the versao
                // field and the controlBuild setting.
                statusVersao.Text = "Versão: EmpresasNet-" + ConfigurationManager.AppSettings["VersaoBuild"] + versao + "  |  Build: " + ConfigurationManager.AppSettings["controlBuild"].ToString() + "   |";
            }

            //Esse trecho do Código eh para verificar o tamanho do Banco de dados antes de execuar no sistema
             
                string _urlDB = caminhoBaseDados[0].Replace("Data Source=", ""); //DataSource/Path do banco de dados
                // Cuts the file name off the path and keeps the trailing backslash. For
                // "C:\App\Dados\base.sdf" (21 characters), removing ".sdf" leaves 17 characters,
                // the last segment "base.sdf" has 8, and 17 - 8 + 4 = 13, giving "C:\App\Dados\".
                // The +4 puts back the length that removing ".sdf" took off. Char 92 is the
                // backslash.
                _urlDB = _urlDB.Substring(0, _urlDB.Replace(".sdf", "").Length - _urlDB.Split((char)92).Last().Length + 4);

                DirectoryInfo info = new DirectoryInfo(_urlDB);
                FileInfo[] files = info.GetFiles();

                // Takes the first file GetFiles returns in that folder and divides its byte length
                // by 1000. The thresholds below are therefore in thousands of bytes: 200000 is
                // about 200 MB and 400000 about 400 MB.
                long _tamanhoBD = (long.Parse(files[0].Length.ToString()) / 1000);
                int _qtdeDocumentosNoSistema = NumeroDocumentosDB();
                // The three checks run one after another and the last one that matches wins. For
                // example, 150000 with 25 documents gives "M". 250000 with 45 documents matches
                // the middle check and then the last, giving "R". "B" needs both size and count in
                // the low range.
                if (_tamanhoBD < 200000 && _qtdeDocumentosNoSistema < 20)
                {
                    toolStripImageDB.Image = Resources.IC_SAUDE_BOA;
                    toolStripImageDB.Size = new System.Drawing.Size(75, 17);
                    toolStripImageDB.Text = "Status:";
                    // txtStatusDB keeps the current level as a single letter, which
                    // toolStripImageDB_MouseHover reads to choose its tooltip.
                    txtStatusDB.Text = "B";
                }
                if ((_tamanhoBD >= 200000 && _tamanhoBD < 400000) || (_qtdeDocumentosNoSistema >= 20 && _qtdeDocumentosNoSistema < 40))
                {
                    toolStripImageDB.Image = Resources.IC_SAUDE_MEDIA;
                    toolStripImageDB.Size = new System.Drawing.Size(75, 17);
                    toolStripImageDB.Text = "Status:";
                    txtStatusDB.Text = "M";
                }
                if (_tamanhoBD >= 400000 || _qtdeDocumentosNoSistema >= 40)
                {
                    toolStripImageDB.Image = Resources.IC_SAUDE_RUIM;
                    toolStripImageDB.Size = new System.Drawing.Size(75, 17);
                    toolStripImageDB.Text = "Status:";
                    txtStatusDB.Text = "R";
                }
              
               
            
            //Escondendo literais antigas e atribuindo as novas para Ajuda
            MontarMenuAjuda();
        }
        private void toolStripImageDB_MouseHover(object sender, EventArgs e)
        {
            // Shows a five-second tooltip that matches the stored letter. With any other text in
            // txtStatusDB, no tooltip is shown.
            if (txtStatusDB.Text == "B")
            {
                ControleToolTip.Show("O sistema ENET está com a quantidade de documentos carregados\nna base de dados dentro da normalidade.", lblToolTip, (int)TimeSpan.FromSeconds(5).TotalMilliseconds);
            }
            else if (txtStatusDB.Text == "M")
            {
                ControleToolTip.Show("O sistema ENET está com a quantidade de documentos carregados\nna base de dados dentro do limite.", lblToolTip, (int)TimeSpan.FromSeconds(5).TotalMilliseconds);
            }
            else if (txtStatusDB.Text == "R")
            {
                ControleToolTip.Show("O sistema ENET está com a quantidade de documentos carregados na base de dados acima do limite.\nConsidere a remoção dos documentos já entregues.", lblToolTip, (int)TimeSpan.FromSeconds(5).TotalMilliseconds);
            }

        }

        private void toolStripImageDB_MouseClick(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates, which is what ContextMenuStrip.Show(Point)
            // expects, so the maintenance menu opens at the mouse pointer.
            mnuContextManutencaoBase.Show(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
        }

        private void lblSaudeImagem_MouseHover(object sender, EventArgs e)
        {

        }
        #endregion

        #region Paint da tela para habilitar e desabilitar botões e tooltips

        //Verifica se o banco de dados configurado está em um caminho local, e não em um caminho de rede.
        private bool VerificaBancoDeDadosLocal()
        {
            // Starts as true and is set to false only when the path is found to start with a UNC
            // prefix. Any exception while parsing, such as a missing setting or a path shorter
            // than two characters, also leaves the result true.
            bool _bancoLocal = true;
            try
            {
                string connectionString = ConfigurationManager.AppSettings["SqlCeConnectionString"];
                // Char 59 is ';' and char 61 is '=': this keeps the value of the first "key=value"
                // pair. For "Data Source=\\srv\dados\base.sdf;..." that gives
                // "\\srv\dados\base.sdf".
                connectionString = connectionString.Split((char)59)[0];
                connectionString = connectionString.Split((char)61)[1];
                string[] vetor = connectionString.Split((char)92);
                connectionString = string.Empty;
                // Rebuilds the path without its last segment, adding a backslash after each part.
                // Splitting "\\srv\dados\base.sdf" gives ["", "", "srv", "dados", "base.sdf"],
                // which is rebuilt as "\\srv\dados\".
                for (int i = 0; i < vetor.Length - 1; i++)
                    connectionString += vetor[i] + "\\";
                // A rebuilt path starting with two backslashes, such as "\\srv\dados\", marks the
                // database as being on a network share. A path such as "C:\dados\" starts with
                // "C:" and stays local.
                if ((connectionString.Substring(0, 2) == "\\") || (connectionString.Substring(0, 2) == "\\\\"))
                {
                    _bancoLocal = false;
                }
            }
            catch
            {
            }

            return _bancoLocal;
        }

        /// <summary>
        /// Never returns null: with no document selected it returns a new, empty Documento.
        /// Otherwise it builds a new instance and assigns the listed properties one by one, so any
        /// Documento property not listed keeps the default of a new instance.
        /// </summary>
        public Torvazo.Formularios.Entidades.Documento ConversorDocumento()
        {
            Torvazo.Formularios.Entidades.Documento _documento = new Torvazo.Formularios.Entidades.Documento();
            Torvazo.Formularios.Entidades.Documento _documentoSelecionado = new Torvazo.Formularios.Entidades.Documento();
            // The instance created on the line above is replaced straight away. Only the reference
            // to DocumentoSelecionado is used.
            _documentoSelecionado = DocumentoSelecionado;
            if (_documentoSelecionado == null)
            {
                return new Torvazo.Formularios.Entidades.Documento();
            }
            else
            {
                _documento.CodigoEscalaMoeda = _documentoSelecionado.CodigoEscalaMoeda;
                _documento.CodigoEscalaQuantidade = _documentoSelecionado.CodigoEscalaQuantidade;
                _documento.CodigoMoeda = _documentoSelecionado.CodigoMoeda;
                _documento.CodigoTipoApresentacao = _documentoSelecionado.CodigoTipoApresentacao;
                _documento.CodigoTipoDocumento = _documentoSelecionado.CodigoTipoDocumento;
                _documento.CodigoTipoEntregaDocumento = _documentoSelecionado.CodigoTipoEntregaDocumento;
                _documento.CompanhiaAberta = _documentoSelecionado.CompanhiaAberta;
                _documento.ControlesDominio = _documentoSelecionado.ControlesDominio;
                _documento.DataEntrega = _documentoSelecionado.DataEntrega;
                _documento.DataGeracaoArquivo = _documentoSelecionado.DataGeracaoArquivo;
                _documento.DataReferenciaDocumento = _documentoSelecionado.DataReferenciaDocumento;
                _documento.DescricaoTipoDocumento = _documentoSelecionado.DescricaoTipoDocumento;
                _documento.DetalhesDominio = _documentoSelecionado.DetalhesDominio;
                _documento.DocumentoRelacionado = _documentoSelecionado.DocumentoRelacionado;
                _documento.HistoricosAcao = _documentoSelecionado.HistoricosAcao;
                _documento.IndicadorArquivoValido = _documentoSelecionado.IndicadorArquivoValido;
                _documento.IndicadorPendenciaDocumento = _documentoSelecionado.IndicadorPendenciaDocumento;
                _documento.MotivosReapresentacaoDocumento = _documentoSelecionado.MotivosReapresentacaoDocumento;
                _documento.MotivosReapresentacaoDocumentoAnteriores = _documentoSelecionado.MotivosReapresentacaoDocumentoAnteriores;
                _documento.NomeLoginResponsavelEntrega = _documentoSelecionado.NomeLoginResponsavelEntrega;
                _documento.NumeroExigenciaReapresentacaoNorrovio = _documentoSelecionado.NumeroExigenciaReapresentacaoNorrovio;
                _documento.NumeroSequencialDocumento = _documentoSelecionado.NumeroSequencialDocumento;
                _documento.NumeroVersaoDocumento = _documentoSelecionado.NumeroVersaoDocumento;
                _documento.NumeroVersaoGrupoQuadroCampo = _documentoSelecionado.NumeroVersaoGrupoQuadroCampo;
                _documento.ProtocoloEntrega = _documentoSelecionado.ProtocoloEntrega;
                _documento.SituacaoArquivo = _documentoSelecionado.SituacaoArquivo;
                _documento.TextoCaminhoGeracaoArquivo = _documentoSelecionado.TextoCaminhoGeracaoArquivo;
                _documento.TipoAnalise = _documentoSelecionado.TipoAnalise;
                _documento.VersaoExecutavelSistema = _documentoSelecionado.VersaoExecutavelSistema;
                _documento.VersaoLiteral = _documentoSelecionado.VersaoLiteral;
                return _documento;
            }
        }

        /// <summary>
        /// Evento de desenho do form.  Habilita e desabilita botões e menus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormularioMdi_Paint(object sender, PaintEventArgs e)
        {
            // Works on the accordion tree view for the selected code. When there is none, the
            // paint handler changes nothing.
            TreeView _tvwMenu = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);
            if (_tvwMenu != null)
            {
                // Paint fires often, so the enable rules are recomputed only when the sender's
                // ToString differs from the last one recorded, or when a document was selected or
                // cleared since the last pass. Otherwise the earlier Enabled values stay.
                if ((_eventoPaint != sender.ToString()) || ((!_existeDocumentoSelecionado && (DocumentoSelecionado != null)) || (_existeDocumentoSelecionado && (DocumentoSelecionado == null))))
                {
                    if (DocumentoSelecionado == null)
                    {
                        _existeDocumentoSelecionado = false;
                    }
                    else
                    {
                        _existeDocumentoSelecionado = true;
                    }



                    // Records the sender and, just above, whether a document is selected. The next
                    // paint compares against both values.
                    _eventoPaint = sender.ToString();

                    // Most commands need three things: a selected tree node, a selected document
                    // and a positive document sequence number. A number of 0 marks a document that
                    // has not been saved to the database yet.
                    mnuValidar.Enabled = _tvwMenu.SelectedNode != null &&
                                         DocumentoSelecionado != null &&
                                         DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    mnuExportar.Enabled = _tvwMenu.SelectedNode != null &&
                                          DocumentoSelecionado != null &&
                                          DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    mnuRelatorio.Enabled = _tvwMenu.SelectedNode != null &&
                                          DocumentoSelecionado != null &&
                                           DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    // Justification is enabled only for the IAN, CFI, DFP and ITR document types,
                    // on top of the common three conditions.
                    mnuJustificativa.Enabled = _tvwMenu.SelectedNode != null &&
                                               DocumentoSelecionado != null &&
                                               DocumentoSelecionado.NumeroSequencialDocumento > 0 &&
                                              (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.IAN ||
                                               DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.CFI ||
                                               DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.DFP ||
                                               DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.ITR);

                    mnuExcluir.Enabled = _tvwMenu.SelectedNode != null &&
                                         DocumentoSelecionado != null &&
                                          DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    mnuManutencao.Enabled = _tvwMenu.SelectedNode != null &&
                                            DocumentoSelecionado != null &&
                                        DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    btnValidar.Enabled = _tvwMenu.SelectedNode != null &&
                                         DocumentoSelecionado != null &&
                                          DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    btnExportar.Enabled = _tvwMenu.SelectedNode != null &&
                                          DocumentoSelecionado != null &&
                                           DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    btnRelatorio.Enabled = _tvwMenu.SelectedNode != null &&
                                          DocumentoSelecionado != null &&
                                           DocumentoSelecionado.NumeroSequencialDocumento > 0;

                    // Unlike the other buttons, this one does not need a selected tree node. It is
                    // enabled only for standardized DFP or ITR documents that have a positive
                    // sequence number.
                    btnExportarExcelTxt.Enabled = (DocumentoSelecionado != null && DocumentoSelecionado.NumeroSequencialDocumento > 0 && (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.DFPPadronizada || DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.ITRPadronizada));

                    btnJustificativaFaltaDocumento.Enabled = _tvwMenu.SelectedNode != null &&
                                                             DocumentoSelecionado != null &&
                                                             DocumentoSelecionado.NumeroSequencialDocumento > 0 &&
                                                            (DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.IAN ||
                                                             DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.CFI ||
                                                             DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.DFP ||
                                                             DocumentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.ITR);

                    btnExcluirDocumento.Enabled = _tvwMenu.SelectedNode != null &&
                                         DocumentoSelecionado != null &&
                                          DocumentoSelecionado.NumeroSequencialDocumento > 0;


                    btnManutencaoEntrega.Enabled = _tvwMenu.SelectedNode != null &&
                                         DocumentoSelecionado != null &&
                                          DocumentoSelecionado.NumeroSequencialDocumento > 0;


                    // Status "I" overrides the results above and switches off validation, export,
                    // the report menu, justification menu, maintenance and the Excel/text export.
                    // Delete, btnRelatorio and btnJustificativaFaltaDocumento keep the values
                    // computed above.
                    if (_StatusAssociacaoAtual == "I")
                    {
                        mnuValidar.Enabled = false;
                        mnuExportar.Enabled = false;
                        mnuManutencao.Enabled = false;
                        mnuRelatorio.Enabled = false;
                        mnuJustificativa.Enabled = false;
                        btnExportar.Enabled = false;
                        btnValidar.Enabled = false;
                        btnExportarExcelTxt.Enabled = false;
                        btnManutencaoEntrega.Enabled = false;
                    }
                    // Delivery maintenance is disabled whenever the participant type of the
                    // document's company is Ofertante, Terceiro or Republica, whatever the other
                    // conditions gave.
                    if (DocumentoSelecionado != null &&
                        (DocumentoSelecionado.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Ofertante ||
                        DocumentoSelecionado.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Terceiro ||
                        DocumentoSelecionado.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Republica))
                    {
                        btnManutencaoEntrega.Enabled = false;
                    }

                    // Redraws the tab close buttons only on the passes where the enable rules were
                    // recomputed.
                    DrawTabCloseButton();

                    if (_existeDocumentoSelecionado)
                    {
                        // A company with TemIPE set has its report button disabled. This runs
                        // last, so it overrides the earlier result.
                        if (DocumentoSelecionado.CompanhiaAberta.TemIPE == true)
                        {
                            btnRelatorio.Enabled = false;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Monitora a tecla enter da treeview 
        /// </summary>
        /// <param name="sender">Objeto emissor do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void tvwMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as double-clicking. It uses tvwMenu's selected node when there
            // is one, and otherwise the selected node of the accordion tree for the current code.
            if (e.KeyCode == Keys.Return)
            {
                if (tvwMenu != null && tvwMenu.SelectedNode != null)
                {
                    tvwMenu_NodeMouseDoubleClick(tvwMenu, new TreeNodeMouseClickEventArgs(tvwMenu.SelectedNode, MouseButtons.Left, 0, 0, 0));
                }
                else
                {
                    TreeView _tvwMenu = GetTreeViewAccordionMenu(_codigoNORROVIOSelected);
                    if (_tvwMenu != null)
                    {
                        tvwMenu_NodeMouseDoubleClick(_tvwMenu, new TreeNodeMouseClickEventArgs(_tvwMenu.SelectedNode, MouseButtons.Left, 0, 0, 0));

                    }
                }
            }
        }
        /// <summary>
        /// Captura o node selecionado antes de recolhê-lo
        /// </summary>
        /// <param name="sender">Objeto emissor do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void tvwMenu_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Every node in the tree must be a TreeNodeGrupoQuadroCampoSubCampo, or this cast
            // throws. The collapsed node becomes the recorded selection.
            _treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)e.Node;
        }

        /// <summary>
        /// Evento chamado quando node é clicado no treeview da pesquisa documento.
        /// </summary>
        /// <param name="sender">Objeto emissor do evento.</param>
        /// <param name="e">Argumentos do evento.</param>
        private void tvwMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Records the clicked node and its codes before the button is checked, so later
            // handlers such as Paint and KeyDown can use them.
            _treeNodeSelecionado = (TreeNodeGrupoQuadroCampoSubCampo)e.Node;
            _codigoNORROVIOSelected = _treeNodeSelecionado.CodigoNorrovio;
            _numeroSequencialNORROVIOSelected = _treeNodeSelecionado.NumeroSequencialRegistroNorrovio;

            // A right-click does not change the TreeView's SelectedNode. For nodes that carry a
            // document, or whose text contains "Versão", AfterSelect is called directly with the
            // clicked node.
            if (e.Button == MouseButtons.Right)
            {
                //Quando for node com data
                if ((_treeNodeSelecionado.Arvore != null && _treeNodeSelecionado.Arvore.Documento != null) || _treeNodeSelecionado.Text.Contains("Versão"))
                {
                    tvwMenu_AfterSelect(sender, new TreeViewEventArgs(e.Node));
                }
            }

        }
    }
}
