/*
 * A small dialog that attaches a file to one field of a document and records a special-review
 * report type for it. On load it translates its captions and fills the report-type list, with a
 * blank first entry. OK requires a real type and then opens a file picker. The picker's FileOk
 * handler stores the file as PDF bytes plus a zipped original, then saves the chosen type on the
 * document's financial-statement entity. After each OK click the MDI parent's tree view is
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioOpcoesArquivoRevisaoEspecial : FormularioBase
    {
        #region Atributos

        /// <summary>
        /// Document that receives the attachment; its sequential number keys both the attachment
        /// and the financial-statement record.
        /// </summary>
        private readonly Documento _documentoSelecionado;
        /// <summary>
        /// Joined directly with _nomeArquivo and the picked file's extension, so the path must
        /// already end with a separator.
        /// </summary>
        private string _path;
        private readonly string _nomeArquivo;
        private readonly string _tituloFormulario;
        /// <summary>
        /// These four identifiers, with _numeroItemTextoLivre, locate the target field and are
        /// passed unchanged to InsereAnexoDocumento.
        /// </summary>
        private readonly string _numeroGrupoRelacionado;
        private readonly string _numeroQuadroRelacionado;
        private readonly string _numeroCampoRelacionado;
        private readonly string _numeroSubCampo;
        private readonly string _numeroItemTextoLivre;

        /// <summary>
        /// Owner whose LoadTreeView is called after every OK click, so the tree reflects a new
        /// attachment.
        /// </summary>
        private FormularioMdi _formularioMdi;

        private GroupBox gbxComponentes;
        private ButtonPadrao btnCancelar;
        private ButtonPadrao btnOk;
        private ComboBoxPadrao cmbTipoRelatorio;
        private IContainer components = null;
        #endregion

        #region Construtores
        public FormularioOpcoesArquivoRevisaoEspecial(Documento documentoSelecionado, string tituloFormulario, string path, string nomeArquivo, string numeroGrupoRelacionado, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroSubCampo, string numeroItemTextoLivre, FormularioMdi formularioMdi)
        {
            _documentoSelecionado = documentoSelecionado;
            _tituloFormulario = tituloFormulario;
            _path = path;
            _nomeArquivo = nomeArquivo;
            _numeroGrupoRelacionado = numeroGrupoRelacionado;
            _numeroQuadroRelacionado = numeroQuadroRelacionado;
            _numeroCampoRelacionado = numeroCampoRelacionado;
            _numeroSubCampo = numeroSubCampo;
            _numeroItemTextoLivre = numeroItemTextoLivre;
            _formularioMdi = formularioMdi;
            InitializeComponent();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// The placeholder entry has code 0, which btnOk_Click treats as "nothing chosen". With no
        /// ValueMember set, SelectedValue returns the DetalheDominio item itself, which is why the
        /// handlers can cast it.
        /// </summary>
        private void CarregarTipoRelatorio()
        {
            var anexoDocumentoGerenciador = new AnexoDocumentoGerenciador();
            var listaDetalhesTipoRelatorio = new List<DetalheDominio>();
            var selecionarTipoRelatorio = new DetalheDominio();
            selecionarTipoRelatorio.DescricaoOpcaoDominio = string.Empty; 
            selecionarTipoRelatorio.Dominio.CodigoOpcao = 0;
            listaDetalhesTipoRelatorio.Add(selecionarTipoRelatorio);
            listaDetalhesTipoRelatorio.AddRange(anexoDocumentoGerenciador.ListarTipoRelatorio());

            cmbTipoRelatorio.DataSource = listaDetalhesTipoRelatorio;
            cmbTipoRelatorio.DisplayMember = "DescricaoOpcaoDominio";
            cmbTipoRelatorio.Enabled = true;
        }
        /// <summary>
        /// Each control's Tag holds a literal key set in InitializeComponent. Its caption becomes
        /// that key's translation, and the window title comes from the constructor.
        /// </summary>
        private void ConfigurarTela()
        {
            Text = _tituloFormulario;
            gbxComponentes.Text = LiteralTraduzida(gbxComponentes.Tag.ToString()).DescricaoLiteral;
            btnOk.Text = LiteralTraduzida(btnOk.Tag.ToString()).DescricaoLiteral;
            btnCancelar.Text = LiteralTraduzida(btnCancelar.Tag.ToString()).DescricaoLiteral;

            CarregarTipoRelatorio();
        }

        /// <summary>
        /// Returns true only when the user confirms a file that OfDialog_FileOk accepted. A
        /// cancelled FileOk keeps the picker open, so refused files never produce OK.
        /// </summary>
        private bool CreateOpenFileDialog()
        {
            var ofDialog = new OpenFileDialog();
            ofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            ofDialog.Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral + " (*.doc; *docx; *xls; *xlsx; *.txt)|*.doc; *docx; *xls; *xlsx; *.txt|" + LiteralTraduzida("PDF_FILES").DescricaoLiteral + " (*.pdf)|*.pdf| " + LiteralTraduzida("TEXT_FILES").DescricaoLiteral + " (*.txt)|*.txt";
            ofDialog.FilterIndex = 1;
            ofDialog.CheckFileExists = true;
            ofDialog.CheckPathExists = true;
            ofDialog.Multiselect = false;
            ofDialog.FileOk += OfDialog_FileOk;
            return ofDialog.ShowDialog(this) == DialogResult.OK;
        }

        /// <summary>
        /// Runs while the picker is still open. Setting e.Cancel rejects the chosen file and leaves
        /// the dialog up for another choice.
        /// </summary>
        private void OfDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                AnexoDocumentoGerenciador anexoDocumentoGerenciador = null;
                var formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
                var formularioDemonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(_documentoSelecionado.NumeroSequencialDocumento);
                var ofDialog = (OpenFileDialog)sender;

                anexoDocumentoGerenciador = new AnexoDocumentoGerenciador();
                var arquivo = new FileInfo(ofDialog.FileName);
                // Example: _path "C:\\docs\\", _nomeArquivo "rel" and a picked "a.docx" give
                // "C:\\docs\\rel.docx". InsereAnexoDocumento then appends ".pdf", storing
                // "C:\\docs\\rel.docx.pdf".
                var nomeArquivoPdf = _path + _nomeArquivo + arquivo.Extension;
                // Any language setting other than "PT-BR" is stored as EN_US. A file that was not
                // attached (its conversion failed) is refused, so the dialog stays open and the
                // report type is not saved.
                e.Cancel = !InsereAnexoDocumento(_documentoSelecionado.NumeroSequencialDocumento, _numeroGrupoRelacionado, _numeroQuadroRelacionado, _numeroCampoRelacionado, _numeroSubCampo, _numeroItemTextoLivre, ofDialog.FileName, nomeArquivoPdf, (int)(Idioma.IdiomaConfigurado == "PT-BR" ? IdLingua.Portugues : IdLingua.Ingles));
                if (e.Cancel)
                    return;
                formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();
                // Runs only after the attachment was saved, so a report type is recorded only when
                // its file exists. The code is read from the same combo item that btnOk_Click
                // checked.
                formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoTipoRelatorioRevisaoEspecial(Convert.ToInt32(((DetalheDominio)cmbTipoRelatorio.SelectedValue).Dominio.CodigoOpcao));
                formularioDemonstracaoFinanceiraGerenciador.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Stores the file as PDF bytes plus a zip of the original and returns true. If conversion
        /// fails it shows a message and returns false without saving.
        /// </summary>
        public bool InsereAnexoDocumento(long numeroSequencialDocumento, string numeroGrupoRelacionado, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroSubCampo, string numeroItemTextoLivre, string nomeArquivoOriginal, string nomeArquivoAnexoDocumento, int idioma)
        {
            try
            {
                // The identifiers go to the constructor and are then set again one by one,
                // together with the language, before anything is saved.
                var anexoDocumentoGerenciador = new AnexoDocumentoGerenciador(numeroSequencialDocumento, numeroQuadroRelacionado, numeroCampoRelacionado, numeroGrupoRelacionado, numeroItemTextoLivre, numeroSubCampo);
                anexoDocumentoGerenciador.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
                anexoDocumentoGerenciador.AtribuirNumeroGrupoRelacionado(numeroGrupoRelacionado);
                anexoDocumentoGerenciador.AtribuirNumeroQuadroRelacionado(numeroQuadroRelacionado);
                anexoDocumentoGerenciador.AtribuirNumeroCampoRelacionado(numeroCampoRelacionado);
                anexoDocumentoGerenciador.AtribuirNumeroSubCampo(numeroSubCampo);
                anexoDocumentoGerenciador.AtribuirNumeroItemTextoLivre(numeroItemTextoLivre);
                anexoDocumentoGerenciador.AtribuirIdioma(idioma);

                byte[] arquivoOriginal = new byte[0];
                byte[] arquivoPdf = new byte[0];

                //Valida se o arquivo não é em PDF
                if (!(new FileInfo(nomeArquivoOriginal).Extension.Replace(".", "").ToLower().Equals("pdf")))
                {
                    try
                    {
                        arquivoPdf = Funcoes.ExportToPdf(nomeArquivoOriginal);
                    }
                    catch
                    {
                        ExibirMensagens.Exclamacao(MdiParent, "Problema na conversão de arquivos", "O computador não possui os requisitos para a realização da conversão de arquivo para o formato PDF.\nGere o arquivo no padrão PDF antes de importar.");
                        return false;
                    }
                }
                else
                {
                    // A PDF is stored as picked, with no conversion.
                    arquivoPdf = Serializador.SerializarArquivo(nomeArquivoOriginal);
                }
                // The original is zipped inside a temporary folder under the system path. The
                // folder is named from the current time as day, month, year, 12-hour hour, minutes
                // and seconds.
                var pathSistema = anexoDocumentoGerenciador.ObtemPathSistema();
                var pathComStringValida = DateTime.Now.ToString("ddMMyyyyhhmmss");
                // Element 0 is the original file's folder and element 1 its bare name, as used by
                // the zip call below.
                var arrayNomeArquivoEPastaOriginal = Funcoes.SepararNomePastaNomeArquivo(nomeArquivoOriginal);
                if (!Directory.Exists(pathSistema + pathComStringValida))
                {
                    Directory.CreateDirectory(pathSistema + pathComStringValida);
                }
                else
                {
                    Directory.Delete(pathSistema + pathComStringValida, true);
                }
                // The zip takes the original's name with a "zip" extension and compresses that one
                // file from its own folder.
                Compactador.Compactar(pathSistema + pathComStringValida + "\\"
                + Funcoes.TrocarExtensao(arrayNomeArquivoEPastaOriginal[1], "zip"),
                arrayNomeArquivoEPastaOriginal[0], false, arrayNomeArquivoEPastaOriginal[1]);
                // The zip is found by searching the temporary folder, read into memory, and the
                // folder is then removed.
                var nomeArquivo = Funcoes.BuscarArquivoEmPasta(pathSistema + pathComStringValida);
                arquivoOriginal = Serializador.SerializarArquivo(pathSistema + pathComStringValida + "\\" + nomeArquivo);
                Directory.Delete(pathSistema + pathComStringValida, true);

                // Only the bare file name is kept as the original path, not its folder.
                anexoDocumentoGerenciador.AtribuirTextoCaminhoArquivoOriginal(arrayNomeArquivoEPastaOriginal[1]);
                anexoDocumentoGerenciador.AtribuirImagemObjetoArquivoOriginal(arquivoOriginal);
                anexoDocumentoGerenciador.AtribuirNomeArquivoPdf(nomeArquivoAnexoDocumento + ".pdf");
                anexoDocumentoGerenciador.AtribuirImagemObjetoArquivoPdf(arquivoPdf);
                // A single Salvar call writes the zipped original and the PDF bytes together.
                anexoDocumentoGerenciador.Salvar();
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Captions and the report-type list are filled here, after InitializeComponent has created
        /// the controls.
        /// </summary>
        private void FormularioOpcoesArquivoRevisaoEspecial_Load(object sender, EventArgs e)
        {
            ConfigurarTela();
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// With placeholder 0 selected, only a message is shown. Otherwise the picker opens, and a
        /// confirmed file shows a success message and closes this form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Convert.ToInt32(((DetalheDominio)cmbTipoRelatorio.SelectedValue).Dominio.CodigoOpcao) == 0)
            {
                ExibirMensagens.Informacao(this.MdiParent, "Enet", LiteralTraduzida("SELECIONE_TIPO_RELATORIO").DescricaoLiteral);
            }
            else
            {
                #region Selecionando arquivo

                // ShowDialog is modal, so any save done in OfDialog_FileOk has finished before the
                // next line runs. A cancelled dialog attached nothing, and this screen stays open.
                bool anexado = CreateOpenFileDialog();

                #endregion
                if (anexado)
                {
                    ExibirMensagens.Informacao(this.MdiParent, "Enet", LiteralTraduzida("ARQUIVO_ANEXADO_SUCESSO").DescricaoLiteral);
                    Close();
                }
            }
            // Reached on every path, including an unselected type or a cancelled picker.
            _formularioMdi.LoadTreeView();
        }
        #endregion

        #region IDispose

        /// <summary>
        /// Releases the designer container, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The Tag values are the literal keys that ConfigurarTela translates. The Text values are
        /// shown until then.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxComponentes = new System.Windows.Forms.GroupBox();
            this.cmbTipoRelatorio = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.btnCancelar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnOk = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.gbxComponentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxComponentes
            // 
            this.gbxComponentes.Controls.Add(this.cmbTipoRelatorio);
            this.gbxComponentes.Controls.Add(this.btnCancelar);
            this.gbxComponentes.Controls.Add(this.btnOk);
            this.gbxComponentes.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxComponentes.Location = new System.Drawing.Point(12, 12);
            this.gbxComponentes.Name = "gbxComponentes";
            this.gbxComponentes.Size = new System.Drawing.Size(397, 153);
            this.gbxComponentes.TabIndex = 2;
            this.gbxComponentes.TabStop = false;
            this.gbxComponentes.Tag = "TIPO_RELATORIO";
            this.gbxComponentes.Text = "TIPO_RELATORIO";
            // 
            // cmbTipoRelatorio
            // 
            this.cmbTipoRelatorio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoRelatorio.FormattingEnabled = true;
            this.cmbTipoRelatorio.Location = new System.Drawing.Point(29, 38);
            this.cmbTipoRelatorio.Name = "cmbTipoRelatorio";
            this.cmbTipoRelatorio.Size = new System.Drawing.Size(341, 21);
            this.cmbTipoRelatorio.TabIndex = 122;
            // 
            // btnCancelar
            // 
            this.btnCancelar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.Location = new System.Drawing.Point(295, 105);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Tag = "BOTAO_CANCELAR";
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseCustomBackColor = true;
            this.btnCancelar.UseCustomForeColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.SteelBlue;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(214, 105);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Tag = "OK";
            this.btnOk.Text = "OK";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormularioOpcoesArquivoRevisaoEspecial
            // 
            this.ClientSize = new System.Drawing.Size(418, 177);
            this.Controls.Add(this.gbxComponentes);
            this.Name = "FormularioOpcoesArquivoRevisaoEspecial";
            this.Caption = "FormularioOpcoesArquivoRevisaoEspecial";
            this.Load += new System.EventHandler(this.FormularioOpcoesArquivoRevisaoEspecial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.gbxComponentes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
