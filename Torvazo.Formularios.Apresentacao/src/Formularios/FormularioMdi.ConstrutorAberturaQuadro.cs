/*
 * Builds the main MDI window and turns double-clicks on its navigation tree into actions. The
 * constructor sets the thread culture and checks the database connection; only if that check
 * passes does it read the system version and create the controls. A double-click picks which node
 * to act on and copies that node's document, security and parent-code data into the form's shared
 * fields. It then checks for a recorded justification, and finally either handles an attachment
 * (showing the stored file or an open-file dialog) or opens the form the node names.
 * InsereAnexoDocumento stores an attachment as a zipped original plus a PDF copy. LoadTreeView
 * chooses a tree loader and then resets the selected-document fields, so those fields must be read
 * before the tree is reloaded.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ms = System.Xml.Serialization;
using cfg = System.Configuration;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

using MetroFramework;
using MetroFramework.Forms;
using MetroFramework.Controls;

using Excecoes = Torvazo.Formularios.Excecoes;

#endregion


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        private ImageList _imageListImagens = null;


        /// <summary>
        /// Indica se o grupo é oriundo do relacionamento dele com um outro.
        /// </summary>
        private string _numeroGrupoRelacionado = string.Empty;

        /// <summary>
        /// Indica se o quadro é oriundo do relacionamento dele com um outro.
        /// </summary>
        private string _numeroQuadroRelacionado = string.Empty;

        /// <summary>
        /// Indica se o campo é oriundo do relacionamento dele com um outro.
        /// </summary>
        private string _numeroCampoRelacionado = string.Empty;

        /// <summary>
        /// Indica se o subcampo é oriundo do relacionamento dele com um outro.
        /// </summary>
        private string _numeroSubCampo = string.Empty;

        /// <summary>
        /// Passed to AnexoDocumentoGerenciador together with the group, board, field and subfield
        /// numbers when an attachment node is opened.
        /// </summary>
        private string _numeroItemTextoLivre = string.Empty;

        /// <summary>
        /// Set from ObtemPathSistema when an attachment node is double-clicked, then handed to the
        /// open/import options dialog.
        /// </summary>
        private string _path = string.Empty;

        /// <summary>
        /// Attachment file name from RetornarNomeArquivoAnexoDocumento, passed to the options
        /// dialog together with _path.
        /// </summary>
        private string _nomeArquivo = string.Empty;

        /// <summary>
        /// Attachment record read from the database. Its original and PDF byte arrays decide
        /// whether a stored file exists for the node.
        /// </summary>
        private AnexoDocumento _arquivoOriginalBanco = null;

        /// <summary>
        /// Ordem em que os nodes estarão disponíveis no treeview.
        /// </summary>
        private string _ordenacaoTreeView = string.Empty;

        private string _individual = string.Empty;
        private string _consolidada = string.Empty;

        //informações sobre a última exibição.
        private bool _dataRefenciaSelecionada = false;
        private bool _tipoDocumentoSelecionado = false;

        public bool salvarIpe = false;
        public bool fecharTela = true;

        /// <summary>
        /// Built in the constructor as "." + database version + "." + script version. For example,
        /// versions 5 and 12 give ".5.12". It falls back to ".0.0" when no version record is
        /// returned.
        /// </summary>
        private string versao = string.Empty;

        public bool abrirTelaInicial = true;

        /// <summary>
        /// RM 65506: Mensagem para status no tabControl.
        /// </summary>
        private string _StatusAssociacaoAtual = string.Empty;

        private Button btnNovoEmissor = null;

        /// <summary>
        /// Documento Selecionado.
        /// </summary>
        public Documento DocumentoSelecionado = new Documento();

        /// <summary>
        /// Referencia ValorMobiliarioSecuritizadora Selecionado.
        /// </summary>
        public ValorMobiliarioSecuritizadora ValorMobiliarioSecuritizadoraSelecionado = new ValorMobiliarioSecuritizadora();

        /// <summary>
        /// Referencia EmissaoValorMobiliario Selecionada.
        /// </summary>
        public EmissaoValorMobiliario EmissaoValorMobiliarioSelecionado = new EmissaoValorMobiliario();
        /// <summary>
        /// Like the other selected objects above, this is replaced by the clicked node's instance
        /// on double-click and reset to a fresh instance by LoadTreeView.
        /// </summary>
        public SerieEmissaoValorMobiliario SerieEmissaoValorMobiliarioSelecionado = new SerieEmissaoValorMobiliario();

        /// <summary>
        /// Pipe-separated parent codes copied from the clicked node. Positions 0 to 3 feed the
        /// group, board, field and subfield numbers.
        /// </summary>
        public string CodigosPaisConcatenados = string.Empty;


        public bool PerguntarSalvarTela = true;

        private TreeNodeGrupoQuadroCampoSubCampo nodeCaracteristicasGerais = null;
        private TreeNodeGrupoQuadroCampoSubCampo nodeSerieEmissao = null;

        private bool _bancoDadosNaoEncontrado = false;

        private string _eventoPaint = "";

        private bool _existeDocumentoSelecionado = false;
        private long _documentoSelecionadoAnterior = -1;

        /// <summary>
        /// These lists start empty rather than null, so code that iterates them needs no null check
        /// before they are filled.
        /// </summary>
        private List<PeriodoDemonstracaoFinanceira> _periodos = new List<PeriodoDemonstracaoFinanceira>();
        private List<DetalheDominio> _modalidades = new List<DetalheDominio>();
        private List<DetalheDominio> _relatorios = new List<DetalheDominio>();
        private List<Control> _controles = new List<Control>();
        private List<ToolStripMenuItem> _toolStripMenuItem = new List<ToolStripMenuItem>();
        private List<ToolStripButton> _toolStripButton = new List<ToolStripButton>();
        private List<ToolStripSplitButton> _toolStripSplitButton = new List<ToolStripSplitButton>();

        private List<ControlePorLiteral> _controlePorLiterais = new List<ControlePorLiteral>();

        private IContainer components = null;

        public FormularioMdi()
        {
            // The culture is set before anything else, so the controls created by
            // InitializeComponent and any formatting on this thread use Idioma.Cultura.
            System.Threading.Thread.CurrentThread.CurrentCulture = Idioma.Cultura;
            System.Threading.Thread.CurrentThread.CurrentUICulture = Idioma.Cultura;

            this.DisplayHeader = true;
            this.AutoScroll = false;
            ControlScrollBar(false);

            this.BorderStyle = MetroFormBorderStyle.FixedSingle;
            this.ShadowType = MetroFormShadowType.AeroShadow;
            // The version is read and InitializeComponent runs only when TestarConexao returns
            // true. Otherwise FecharFormulario is set to true and the controls are never created.
            if (TestarConexao())
            {
                FecharFormulario = false;

                var _docGe = new DocumentoGerenciador(this);
                var _ver = new VersaoExecutavelSistema();

                // The call may return null, which the branch below handles by using the ".0.0"
                // suffix.
                _ver = _docGe.RetornarVersaoExecutavelSistema(true);
                if (_ver != null)
                {
                    versao = "." + _ver.NumeroVersaoBancoDadosSistema + "." + _ver.NumeroVersaoScriptSistema;
                }
                else
                    versao = ".0.0";



                InitializeComponent();

                // OwnerDrawFixed makes the tab headers paint through a DrawItem handler instead of
                // the default Windows drawing.
                this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
                //adiciona o style do metro ao tooltip
                metroToolTip.Style = MetroColorStyle.Custom;
                // The tooltip uses the Custom style with an explicit background and white text
                // rather than a predefined Metro color.
                metroToolTip.StyleManager = null;//faz com que o tooltip utilize o style manager deste form e também que o style seja aplicado
                metroToolTip.BackColor = Color.FromArgb(0, 178, 234);
                metroToolTip.ForeColor = Color.White;

            }
            else
            {
                FecharFormulario = true;
            }
        }

        #region Métodos Privados

        private void tvwMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The ordering codes, selected name and parent codes are cleared first, so values
                // from a previously clicked node do not carry over when this node lacks them.
                CodigoOrdemGrupoTreeView = 0;
                CodigoOrdemQuadroTreeView = 0;
                NomeFormularioSelecionado = "";

                CodigosGrupoQuadroCampo = "";
                // The cast expects every tree node to be a TreeNodeGrupoQuadroCampoSubCampo. Any
                // other node type throws InvalidCastException, which the catch below shows as an
                // error.
                TreeNodeGrupoQuadroCampoSubCampo tnGrupoQuadroCampo = (TreeNodeGrupoQuadroCampoSubCampo)e.Node;

                if (tnGrupoQuadroCampo != null)
                {
                    _codigoNORROVIOSelected = tnGrupoQuadroCampo.CodigoNorrovio;
                }



                // Mutation and text-editor nodes end the handler here without opening anything.
                if (tnGrupoQuadroCampo.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.Mutacao || tnGrupoQuadroCampo.TipoItem == TreeNodeGrupoQuadroCampoSubCampo.Tipo.EditorTexto)
                {
                    return;
                }


                //tratamento necessário para o FCAA
                if (tnGrupoQuadroCampo.CodigoTipoDocumento == TipoDocumento.FormCadastroAnual.GetHashCode())
                {
                    // For annual registration documents, the form name is rewritten to the FSE2
                    // variant, but only when it does not already contain "FSE2". For example,
                    // "FormularioDocumento" becomes "FormularioDocumentoFSE2", and
                    // "FormularioInformacoesPeriodicasEventuais" also becomes
                    // "FormularioDocumentoFSE2".
                    if (tnGrupoQuadroCampo.FormularioAbrir.IndexOf("FormularioDocumentoFSE2") == -1)
                    {
                        if (tnGrupoQuadroCampo.FormularioAbrir.IndexOf("FormularioDocumento") != -1)
                        {
                            tnGrupoQuadroCampo.FormularioAbrir = tnGrupoQuadroCampo.FormularioAbrir.Replace("FormularioDocumento", "FormularioDocumentoFSE2");
                        }
                        else if (tnGrupoQuadroCampo.FormularioAbrir.IndexOf("FormularioDocumentoFSE2") != -1)
                        {
                            tnGrupoQuadroCampo.FormularioAbrir = tnGrupoQuadroCampo.FormularioAbrir.Replace("FormularioDocumento", "FormularioDocumentoFSE2");
                        }
                        else if (tnGrupoQuadroCampo.FormularioAbrir.IndexOf("FormularioInformacoesPeriodicasEventuais") != -1)
                        {
                            tnGrupoQuadroCampo.FormularioAbrir = tnGrupoQuadroCampo.FormularioAbrir.Replace("FormularioInformacoesPeriodicasEventuais", "FormularioDocumentoFSE2");
                        }
                    }
                }


                // If a node was stored earlier in _treeNodeSelecionado and its text differs from
                // the clicked node, the stored node is used instead. The FSE2 rename above was
                // applied to the clicked node object. The field is then cleared so the next
                // double-click starts fresh.
                if (_treeNodeSelecionado != null && tnGrupoQuadroCampo.Text != _treeNodeSelecionado.Text)
                {
                    tnGrupoQuadroCampo = new TreeNodeGrupoQuadroCampoSubCampo();
                    tnGrupoQuadroCampo = _treeNodeSelecionado;
                }
                _treeNodeSelecionado = null;



                if (tnGrupoQuadroCampo != null)
                {
                    CodigosGrupoQuadroCampo = tnGrupoQuadroCampo.CodigosPais;
                    NomeFormularioSelecionado = tnGrupoQuadroCampo.Text;
                    // A node without a Name gets its FullPath as the name. That name is the
                    // catalog key passed to AbrirFormulario.
                    if (tnGrupoQuadroCampo.Name == string.Empty)
                    {
                        tnGrupoQuadroCampo.Name = tnGrupoQuadroCampo.FullPath;
                    }

                    string _Catalogo = tnGrupoQuadroCampo.Name;

                    string _formularioCaminho = tnGrupoQuadroCampo.FormularioAbrir;

                    #region Bloco para alerta de apenas um formulário agrupamento aberto

                    // The company form opens only when no child window is open, or when the single
                    // open child is the initial form. Two open children trigger the warning, and
                    // so does one child with any other name.
                    if (_formularioCaminho == "FormularioCompanhia")
                    {
                        if (MdiChildren.GetLength(0) > 1)
                        {
                            // The progress bar is advanced and the status strip controls are
                            // disabled before the warning is shown and the handler returns.
                            toolStripProgressBar.PerformStep();
                            HabilitarDesabilitarControlesStatusStrip(false);

                            ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, LiteralTraduzida("FECHE_TODAS_JANELAS_ALTERAR_COMPANHIA").DescricaoLiteral);
                            return;
                        }
                        else if (MdiChildren.GetLength(0) > 0 && MdiChildren[0].Name.Equals(NOME_FORMULARIO_INICIAL) == false)
                        {
                            toolStripProgressBar.PerformStep();
                            HabilitarDesabilitarControlesStatusStrip(false);

                            ExibirMensagens.Exclamacao(this, LiteralTraduzida("AVISO").DescricaoLiteral, LiteralTraduzida("FECHE_TODAS_JANELAS_ALTERAR_COMPANHIA").DescricaoLiteral);
                            return;
                        }
                    }

                    #endregion

                    string _titulo = string.Empty;
                    _titulo = tnGrupoQuadroCampo.Text;
                    // For ITR and DFP nodes, the title is prefixed with the nearest "DF" ancestor
                    // in the backslash-separated FullPath. For example, "Raiz\DF
                    // Individual\Balanco" gives "DF Individual / Balanco". Under a parent whose
                    // string form contains "MUTAÇÕES", the ancestor two levels up is used instead:
                    // "Raiz\DF Consolidadas\Mutacoes\Periodo" gives "DF Consolidadas / Periodo".
                    if (tnGrupoQuadroCampo.CodigoTipoDocumento == (int)TipoDocumentos.ITR || tnGrupoQuadroCampo.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                    {
                        string[] sep = tnGrupoQuadroCampo.FullPath.Split('\\');
                        if (sep.Length >= 2)
                        {
                            int _pos = -1;
                            _pos = tnGrupoQuadroCampo.Parent.ToString().ToUpper().IndexOf("MUTAÇÕES");
                            if (_pos > -1)
                            {
                                if (sep.Length >= 3)
                                {
                                    if (sep[sep.Length - 3].Substring(0, 2).ToUpper() == "DF")
                                    {
                                        _titulo = sep[sep.Length - 3] + " / " + tnGrupoQuadroCampo.Text;
                                    }
                                }
                            }
                            else
                            {
                                if (sep[sep.Length - 2].Substring(0, 2).ToUpper() == "DF")
                                {
                                    _titulo = sep[sep.Length - 2] + " / " + tnGrupoQuadroCampo.Text;
                                }
                            }
                        }
                    }


                    //Seta as variáveis utilizadas para os controles
                    bool _temAnexo = System.Convert.ToBoolean(tnGrupoQuadroCampo.TextoLivre);

                    // Only the sequence number and NORROVIO registration are copied into
                    // DocumentoSelecionado. The three securities objects below are replaced
                    // outright by the node's own instances.
                    DocumentoSelecionado.NumeroSequencialDocumento = tnGrupoQuadroCampo.NumeroSequencialDocumento;
                    DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio = tnGrupoQuadroCampo.NumeroSequencialRegistroNorrovio;

                    ValorMobiliarioSecuritizadoraSelecionado = tnGrupoQuadroCampo.ValorMobiliarioSecuritizadora;
                    SerieEmissaoValorMobiliarioSelecionado = tnGrupoQuadroCampo.SerieEmissaoValorMobiliario;
                    EmissaoValorMobiliarioSelecionado = tnGrupoQuadroCampo.EmissaoValorMobiliario;

                    CodigosPaisConcatenados = tnGrupoQuadroCampo.CodigosPais;
                    // The relation numbers are reset before parsing, so a node with fewer parent
                    // codes does not keep values from the previous node.
                    _numeroGrupoRelacionado = "";
                    _numeroQuadroRelacionado = "";
                    _numeroCampoRelacionado = "";
                    _numeroSubCampo = "";

                    // Each position in CodigosPais maps to one level. For example, "10|25|7" with
                    // NumerosOrdem "3|5|1" gives group "10", board "25", field "7" and an empty
                    // subfield, plus order codes 3 and 5. Order codes are read only when both
                    // arrays have the same length, and positions beyond 3 are ignored.
                    if (tnGrupoQuadroCampo.NumerosOrdem != null && CodigosPaisConcatenados != null)
                    {
                        string[] _numerosOrdem = tnGrupoQuadroCampo.NumerosOrdem.Split('|');
                        string[] _codigosPaisConcatenados = CodigosPaisConcatenados.Split('|');

                        for (int index = 0; index < _codigosPaisConcatenados.Length; index++)
                        {
                            switch (index)
                            {
                                case 0:
                                    _numeroGrupoRelacionado = _codigosPaisConcatenados[index];


                                    if (_numerosOrdem.Length == _codigosPaisConcatenados.Length && !string.IsNullOrEmpty(_numerosOrdem[index]))
                                    {
                                        CodigoOrdemGrupoTreeView = Convert.ToInt32(_numerosOrdem[index]);
                                    }
                                    break;
                                case 1:
                                    _numeroQuadroRelacionado = _codigosPaisConcatenados[index];
                                    if (_numerosOrdem.Length == _codigosPaisConcatenados.Length && !string.IsNullOrEmpty(_numerosOrdem[index]))
                                    {
                                        CodigoOrdemQuadroTreeView = Convert.ToInt32(_numerosOrdem[index]);
                                    }
                                    break;
                                case 2:
                                    _numeroCampoRelacionado = _codigosPaisConcatenados[index];
                                    break;
                                case 3:
                                    _numeroSubCampo = _codigosPaisConcatenados[index];
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // The justification check runs only for nodes with a positive
                    // CodigoGrupoQuadroCampo that do not belong to the annual registration
                    // document.
                    if (tnGrupoQuadroCampo.CodigoGrupoQuadroCampo > 0 && !(tnGrupoQuadroCampo.CodigoTipoDocumento == TipoDocumento.FormCadastroAnual.GetHashCode()))
                    {
                        // For nodes whose tree type code is "3", the lookup key is the board code
                        // taken from the second parent position instead of the node's own code. In
                        // either branch, a justification that is found stops the handler with a
                        // warning, so the form or attachment is not opened.
                        if (tnGrupoQuadroCampo.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo.Trim() == "3")
                        {
                            //JUSTIFICATIVA NÃO SE APLICA
                            using (JustificativaFaltaInformacaoGerenciador _gerenciadorJustificativaFaltaInformacao =
                                                                                               new JustificativaFaltaInformacaoGerenciador())
                            {
                                // The board code is read only when there are more than two parent
                                // codes. For example, "10|25|7" gives 25, while "10|25" leaves it
                                // at 0.
                                string[] _pais = tnGrupoQuadroCampo.CodigosPais.Split('|');
                                int _codigoQuadro = 0;
                                if (_pais.Length > 2)
                                {
                                    _codigoQuadro = Convert.ToInt32(_pais[1]);
                                }



                                if (_gerenciadorJustificativaFaltaInformacao.Selecionar(
                                    new JustificativaFaltaInformacao(tnGrupoQuadroCampo.NumeroSequencialDocumento,
                                                                     tnGrupoQuadroCampo.CodigoTipoDocumento,
                                                                     tnGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                                                     _codigoQuadro,
                                                                     2, string.Empty)) != null)
                                {
                                    ExibirMensagens.Exclamacao(this, "Atenção", LiteralTraduzida("EXISTE_JUSTIFICATIVA_CADASTRADO").DescricaoLiteral.Trim());
                                    return;
                                }
                            }
                        }
                        else
                        {
                            //GERAR TEXTO PARA JUSTIFICAR, CASO EXISTA JUSTIFICATIVA PARA O FORMULARIO
                            using (JustificativaFaltaInformacaoGerenciador _gerenciadorJustificativaFaltaInformacao =
                                                                                             new JustificativaFaltaInformacaoGerenciador())
                            {
                                if (_gerenciadorJustificativaFaltaInformacao.Selecionar(
                                    new JustificativaFaltaInformacao(tnGrupoQuadroCampo.NumeroSequencialDocumento,
                                                                     tnGrupoQuadroCampo.CodigoTipoDocumento,
                                                                     tnGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                                                     tnGrupoQuadroCampo.CodigoGrupoQuadroCampo,
                                                                     2, string.Empty)) != null)
                                {
                                    ExibirMensagens.Exclamacao(this, "Atenção", LiteralTraduzida("EXISTE_JUSTIFICATIVA_CADASTRADO").DescricaoLiteral.Trim());
                                    return;
                                }
                            }
                        }
                    }

                    // _temAnexo comes from parsing the node's TextoLivre value as a boolean. A
                    // node flagged true goes down the attachment path and never reaches
                    // AbrirFormulario.
                    if (_temAnexo)
                    {


                        // The relation numbers parsed above identify the attachment. Note that the
                        // constructor takes board, field and group in that order, after the
                        // document number.
                        AnexoDocumentoGerenciador anexoDocumento = new AnexoDocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento,
                                                                                                 _numeroQuadroRelacionado,
                                                                                                _numeroCampoRelacionado,
                                                                                                _numeroGrupoRelacionado,
                                                                                                _numeroItemTextoLivre, _numeroSubCampo);

                        _arquivoOriginalBanco = new AnexoDocumento();

                        _path = anexoDocumento.ObtemPathSistema();
                        _nomeArquivo = anexoDocumento.RetornarNomeArquivoAnexoDocumento();

                        _arquivoOriginalBanco = anexoDocumento.Selecionar();

                        bool _existeArquivo = false;

                        if (_arquivoOriginalBanco != null)
                        {
                            // A stored file counts as existing when either the original or the PDF
                            // byte array is non-empty.
                            if ((_arquivoOriginalBanco.ImagemObjetoArquivoOriginal != null && _arquivoOriginalBanco.ImagemObjetoArquivoOriginal.Length > 0) ||
                                (_arquivoOriginalBanco.ImagemObjetoArquivoPdf != null && _arquivoOriginalBanco.ImagemObjetoArquivoPdf.Length > 0))
                            {
                                _existeArquivo = true;
                            }
                        }

                        if (_existeArquivo)
                        {
                            // With no original bytes, the file is treated as PDF. Otherwise the
                            // extension of the stored original path decides: "planilha.xlsx"
                            // yields false and "nota.pdf" yields true.
                            bool _arquivoEhPdf = true;
                            if (_arquivoOriginalBanco.ImagemObjetoArquivoOriginal != null)
                            {
                                var _arquivoPdfOuExcel = new System.IO.FileInfo(_arquivoOriginalBanco.TextoCaminhoArquivoOriginal);
                                _arquivoEhPdf = _arquivoPdfOuExcel.Extension.ToUpper() == ".PDF";
                            }

                            bool valorRecuperado;
                            var _docGe = new DocumentoGerenciador(this);
                            // The protocol lookup reads the type, date and version from
                            // DocumentoSelecionado, and only its sequence number and NORROVIO
                            // registration were set above.
                            valorRecuperado = _docGe.RecuperarProtocoloEntrega(DocumentoSelecionado.CodigoTipoDocumento, DocumentoSelecionado.DataReferenciaDocumento, DocumentoSelecionado.NumeroVersaoDocumento, DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                            // The manager is disposed explicitly right after the protocol lookup,
                            // before the dialog opens.
                            _docGe.Dispose();


                            // The dialog gets the PDF flag, the stored record, the path and name,
                            // whether a delivery protocol was recovered, and this form as owner.
                            FormularioOpcoesAbrirImportarArquivo frmOpcoes = new FormularioOpcoesAbrirImportarArquivo(_arquivoEhPdf,
                                                                                                                       _arquivoOriginalBanco,
                                                                                                                       _path,
                                                                                                                       _nomeArquivo,
                                                                                                                       valorRecuperado,
                                                                                                                       this);

                            frmOpcoes.ShowDialog();
                        }
                        else
                        {
                            // The two listed order strings, each with a trailing pipe, call
                            // CreateOpenFileDialog with true. Every other node passes false.
                            if (tnGrupoQuadroCampo.NumerosOrdem == "195|" || tnGrupoQuadroCampo.NumerosOrdem == "414|")
                            {

                                CreateOpenFileDialog(true, _titulo, tnGrupoQuadroCampo);
                            }
                            else
                            {
                                CreateOpenFileDialog(false, _titulo, tnGrupoQuadroCampo);
                            }
                        }
                    }
                    else
                    {

                        // The form opens only when its path is non-empty and is not made up solely
                        // of single quotes. For example, "''" becomes empty after the Replace and
                        // is skipped.
                        if (!string.IsNullOrEmpty(_formularioCaminho))
                        {
                            if (!string.IsNullOrEmpty(_formularioCaminho.Replace("'", "")))
                            {
                                AbrirFormulario(_Catalogo, _formularioCaminho, _titulo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown in an error dialog. Its message is used as the key to
                // LiteralTraduzida to get the displayed text.
                ExibirMensagens.Erro(this, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }



        /// <summary>
        /// Insere anexo em IPE binário/texto livre.
        /// </summary>
        public void InsereAnexoDocumento(long numeroSequencialDocumento, string numeroGrupoRelacionado,
                                        string numeroQuadroRelacionado, string numeroCampoRelacionado,
                                        string numeroSubCampo, string numeroItemTextoLivre, string nomeArquivoOriginal,
                                        string nomeArquivoAnexoDocumento, int idioma)
        {
            try
            {
                // The identifiers are passed to the constructor and then set again through the
                // Atribuir calls, along with the language. The manager then collects both file
                // images until Salvar persists them.
                AnexoDocumentoGerenciador anexoDocumentoGerenciador =
                    new AnexoDocumentoGerenciador(numeroSequencialDocumento, numeroQuadroRelacionado,
                                                                            numeroCampoRelacionado,
                                                                            numeroGrupoRelacionado,
                                                                            numeroItemTextoLivre,
                                                                            numeroSubCampo);

                anexoDocumentoGerenciador.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
                anexoDocumentoGerenciador.AtribuirNumeroGrupoRelacionado(numeroGrupoRelacionado);
                anexoDocumentoGerenciador.AtribuirNumeroQuadroRelacionado(numeroQuadroRelacionado);
                anexoDocumentoGerenciador.AtribuirNumeroCampoRelacionado(numeroCampoRelacionado);
                anexoDocumentoGerenciador.AtribuirNumeroSubCampo(numeroSubCampo);
                anexoDocumentoGerenciador.AtribuirNumeroItemTextoLivre(numeroItemTextoLivre);
                anexoDocumentoGerenciador.AtribuirIdioma(idioma);

                //TC 7.022 - Substituição da responsabilidade de convesão de xlsx para pdf do browser para o windows
                byte[] _vetorArquivoOriginal = new byte[] { };
                byte[] _vetorArquivoPDF = new byte[] { };

                // Non-PDF files are converted with Funcoes.ExportToPdf, and PDFs are read as they
                // are. For example, "relatorio.xlsx" is converted, and "Relatorio.PDF" lowercases
                // to "pdf" and is read directly. If conversion fails, a warning is shown and the
                // method returns before anything is written.
                if (!new FileInfo(nomeArquivoOriginal).Extension.Replace(".", "").ToLower().Equals("pdf"))
                {
                    try
                    {
                        _vetorArquivoPDF = Funcoes.ExportToPdf(nomeArquivoOriginal);
                    }
                    catch
                    {
                        ExibirMensagens.Exclamacao(this, "Problema na conversão de arquivos", "O computador não possui os requisitos para a realização da conversão de arquivo para o formato PDF.\nGere o arquivo no padrão PDF antes de importar.");
                        return;
                    }
                }
                else
                {
                    _vetorArquivoPDF = Serializador.SerializarArquivo(nomeArquivoOriginal);
                }

                string _pathSistema = anexoDocumentoGerenciador.ObtemPathSistema();
                // A 14-digit name built from the current day, month, year, hour, minutes and
                // seconds names a scratch folder under the system path, used to build the zip.
                string _datetimeCompactacao = DateTime.Now.ToString("ddMMyyyyhhmmss");

                // Index 0 is the source folder passed to Compactar. Index 1 is the file name,
                // which is zipped, given a zip extension and stored as the original path.
                string[] _fileData = Funcoes.SepararNomePastaNomeArquivo(nomeArquivoOriginal);

                if (!Directory.Exists(_pathSistema + _datetimeCompactacao))
                {
                    Directory.CreateDirectory(_pathSistema + _datetimeCompactacao);
                }
                else
                {
                    Directory.Delete(_pathSistema + _datetimeCompactacao, true);
                }

                // The zip is written inside the scratch folder, named after the original file with
                // a zip extension. For example, "contrato.docx" gives "contrato.zip".
                Compactador.Compactar(_pathSistema + @_datetimeCompactacao +
                                      "\\" + Funcoes.TrocarExtensao(_fileData[1], "zip"), _fileData[0], false, _fileData[1]);

                // The zip is located by searching the scratch folder, and its bytes become the
                // stored original image. The folder is deleted right after.
                string _pathArquivo = Funcoes.BuscarArquivoEmPasta(_pathSistema + @_datetimeCompactacao);

                _vetorArquivoOriginal = Serializador.SerializarArquivo(_pathSistema + @_datetimeCompactacao + "\\" + _pathArquivo);

                Directory.Delete(_pathSistema + @_datetimeCompactacao, true);

                anexoDocumentoGerenciador.AtribuirTextoCaminhoArquivoOriginal(_fileData[1]);
                anexoDocumentoGerenciador.AtribuirImagemObjetoArquivoOriginal(_vetorArquivoOriginal);

                // The PDF is named after the caller's nomeArquivoAnexoDocumento plus ".pdf". The
                // original path keeps only the bare file name.
                anexoDocumentoGerenciador.AtribuirNomeArquivoPdf(nomeArquivoAnexoDocumento + ".pdf");
                anexoDocumentoGerenciador.AtribuirImagemObjetoArquivoPdf(_vetorArquivoPDF);

                // Salvar persists both images. The success message is shown only if it returns
                // without throwing.
                anexoDocumentoGerenciador.Salvar();

                ExibirMensagens.Informacao(this, "Enet", LiteralTraduzida("ARQUIVO_ANEXADO_SUCESSO").DescricaoLiteral);
            }
            catch (Exception)
            {
                // Exceptions other than a failed PDF conversion propagate to the caller.
                throw;
            }

        }

        internal void LoadTreeView()
        {
            // When a document is selected (sequence number above 0), the tree reloads for its
            // NORROVIO registration. Otherwise 0 is passed, which selects the general loader.
            if (DocumentoSelecionado.NumeroSequencialDocumento > 0)
            {
                LoadTreeView(DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
            }
            else
            {
                LoadTreeView(0);
            }
        }


        internal void LoadTreeView(int numeroSequencialRegistroNORROVIO)
        {
            // A positive registration refreshes that document's tree. Otherwise the AppSettings
            // key "TreeViewNew" chooses the loader: "1" runs LoadTreeViewNew, and a missing key or
            // any other value runs LoadTreeViewOld.
            if (numeroSequencialRegistroNORROVIO > 0)
            {
                AtualizarDocumentoTreeView(numeroSequencialRegistroNORROVIO, false);
            }
            else
            {
                if (System.Configuration.ConfigurationManager.AppSettings["TreeViewNew"] != null)
                {
                    if (System.Configuration.ConfigurationManager.AppSettings["TreeViewNew"] == "1")
                    {
                        LoadTreeViewNew();
                    }
                    else
                    {
                        LoadTreeViewOld();
                    }
                }
                else
                {
                    LoadTreeViewOld();
                }
            }

            // After every reload, the four selected objects are replaced with fresh instances, so
            // the values copied by a double-click do not survive. Code that needs
            // DocumentoSelecionado must read it before calling LoadTreeView.
            DocumentoSelecionado = new Documento();
            ValorMobiliarioSecuritizadoraSelecionado = new ValorMobiliarioSecuritizadora();
            SerieEmissaoValorMobiliarioSelecionado = new SerieEmissaoValorMobiliario();
            EmissaoValorMobiliarioSelecionado = new EmissaoValorMobiliario();
        }

        #endregion
    }
}
