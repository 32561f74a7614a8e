/*
 * Lets the user enter an IPE protocol number and attach a file to the registration-change record
 * of the document selected in the FormularioMdi parent. On load, PopulaObjetos reads the selected
 * document and a pipe-separated code string from the parent and builds the manager.
 * ConfiguraControles then swaps the designer texts for translated resources, and PopulaCampos
 * shows the stored path of the first attachment. The attach button is enabled only while the
 * protocol field holds digits; clicking it either opens an options form for a file already stored
 * or a file dialog that copies the chosen file into the system folder. TratarAnexo pushes any
 * changed path to the manager and raises the change flag, which Salvar clears after the manager
 * saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioAlteracaoCadastro : FormularioBase, IFormulario
    {
        #region Atributos

        /// <summary>
        /// Pipe-separated string from the MDI parent, split by
        /// ObterNumerosGrupoQuadroCampoSubCampoItem into the five relation numbers below.
        /// </summary>
        private string _codigosPais = string.Empty;

        /// <summary>
        /// Set in PopulaObjetos; ConfiguraControles builds its DocumentoGerenciador from it, so
        /// PopulaObjetos has to run first.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        private Int32 _numeroSequencialRegistroNorrovio = 0;
        private string _numeroGrupoRelacionado = String.Empty;
        private string _numeroQuadroRelacionado = String.Empty;
        private string _numeroCampoRelacionado = String.Empty;
        private string _numeroSubCampo = String.Empty;
        private string _numeroItemTextoLivre = String.Empty;

        /// <summary>
        /// Created once in PopulaObjetos; every read and write of the attachment path, and the
        /// save, go through this instance.
        /// </summary>
        FormularioAlteracaoCadastroGerenciador _formularioAlteracaoCadastroGerenciador = null;
        private AlteracaoCadastro _alteracaoCadastro = null;

        /// <summary>
        /// Raised when the attachment path differs from the stored one, cleared after a successful
        /// Salvar, and read through HouveAlteracao.
        /// </summary>
        private bool houveAlteracao = false;

        /// <summary>
        /// First entry returned by SelecionarAnexoDocumento on an attach click; if that list is
        /// empty, the value from an earlier click stays.
        /// </summary>
        private AnexoDocumento _arquivoOriginalBanco = null;
        private FormularioCadastral _formularioCadastral = null;
        private AnexoDocumento _anexoDocumento = null;
        /// <summary>
        /// Refreshed from the manager on each attach click; ofDialog_FileOk joins it with
        /// _nomeArquivo to form the destination of the copied file.
        /// </summary>
        private String _path = String.Empty;
        private String _nomeArquivo = String.Empty;
        /// <summary>
        /// Destination path plus the chosen file's extension, set after a copy and emptied when the
        /// options form is used instead.
        /// </summary>
        private String _arquivoOriginalRenomeado = String.Empty;

        #endregion

        #region Construtores

        public FormularioAlteracaoCadastro()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The order matters: PopulaObjetos supplies the document number and the manager that the
        /// next two calls depend on.
        /// </summary>
        private void FormularioAlteracaoCadastro_Load(object sender, EventArgs e)
        {
            PopulaObjetos();
            ConfiguraControles();
            PopulaCampos();

            this.txtNUM_PROT_IPE_ALTE_CAD.Focus();
        }

        private void ConfiguraControles()
        {
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;

            Int32 idioma = 0;
            Int32 numeroSequencialVersaoLiteral = 0;
            Int32 numeroSequencialVersaoGrupoCampo = 0;

            // With the designer tag "1_1_8_1" the split gives four parts, so the branch runs and
            // the first part parses to language 1; a tag with two or fewer parts leaves the
            // designer texts unchanged.
            String[] arrayTag = lblNumProtocoloIpe.Tag.ToString().Split('_');

            if (arrayTag.Length > 2)
            {
                DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this._numeroSequencialDocumento, this);

                idioma = Int32.Parse(arrayTag[0].ToString(), Idioma.Cultura);
                numeroSequencialVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
                numeroSequencialVersaoGrupoCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();

                // Loads the titles for this language and these versions once; the three lookups
                // below then resolve each control by its full Tag string.
                ListarResources(idioma, numeroSequencialVersaoLiteral, numeroSequencialVersaoGrupoCampo);

                tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
                // The TituloGrupoQuadroCampo built on the previous line is replaced at once; the
                // short literal becomes the visible text and the full description becomes the
                // tooltip.
                tituloGrupoQuadroCampo = RetornarResource(this.lblNumProtocoloIpe.Tag.ToString());
                this.lblNumProtocoloIpe.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                this.ControleToolTip.SetToolTip(this.lblNumProtocoloIpe, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

                tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
                tituloGrupoQuadroCampo = RetornarResource(this.lblAnexo.Tag.ToString());
                this.lblAnexo.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                this.ControleToolTip.SetToolTip(this.lblAnexo, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

                tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
                tituloGrupoQuadroCampo = RetornarResource(this.btnAnexar.Tag.ToString());
                this.btnAnexar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                this.ControleToolTip.SetToolTip(this.btnAnexar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        private void PopulaObjetos()
        {
            // Both casts need the form to be an MDI child of FormularioMdi; with no parent the
            // member access throws, and with another parent type the cast throws.
            this._codigosPais = ((FormularioMdi)this.MdiParent).CodigosPaisConcatenados;
            ObterNumerosGrupoQuadroCampoSubCampoItem();

            this._numeroSequencialDocumento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            this._numeroSequencialRegistroNorrovio = ((RegistroNorrovio)((FormularioMdi)this.MdiParent).DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio;

            // The constructor takes the relation numbers in the order quadro, campo, grupo, item,
            // subcampo, not in field order.
            this._formularioAlteracaoCadastroGerenciador = new FormularioAlteracaoCadastroGerenciador(this._numeroSequencialDocumento, this._numeroQuadroRelacionado, this._numeroCampoRelacionado, this._numeroGrupoRelacionado, this._numeroItemTextoLivre, this._numeroSubCampo, this._numeroSequencialRegistroNorrovio);

            this._alteracaoCadastro = new AlteracaoCadastro();
            // The AlteracaoCadastro created on the previous line is discarded in favour of the
            // manager's record.
            this._alteracaoCadastro = this._formularioAlteracaoCadastroGerenciador.RetornarAlteracaoCadastro();         
        }

        /// <summary>
        /// Position decides meaning: "10|2|5" sets grupo "10", quadro "2", campo "5", while
        /// subcampo and item keep their current values; pieces after the fifth are ignored, and an
        /// empty string sets grupo to "".
        /// </summary>
        private void ObterNumerosGrupoQuadroCampoSubCampoItem()
        {
            //Verifica Pais
            string[] arrayPais = this._codigosPais.Split('|');

            for (int pais = 0; pais < arrayPais.Length; pais++)
            {
                switch (pais)
                {
                    case 0: //NumeroGrupoRelacionado
                        this._numeroGrupoRelacionado = arrayPais[pais];
                        break;
                    case 1: //NumeroQuadroRelacionado
                        this._numeroQuadroRelacionado = arrayPais[pais];
                        break;
                    case 2: //NumeroCampoRelacionado
                        this._numeroCampoRelacionado = arrayPais[pais];
                        break;
                    case 3: //NumeroSubCampo
                        this._numeroSubCampo = arrayPais[pais];
                        break;
                    case 4: //NumeroItemTextoLivre
                        this._numeroItemTextoLivre = arrayPais[pais];
                        break;
                }
            }
        }

        /// <summary>
        /// Shows only the first attachment; when the record or its list is null the textbox is left
        /// as it was.
        /// </summary>
        private void PopulaCampos()
        {
            if (this._alteracaoCadastro != null)
            {
                if (this._alteracaoCadastro.AnexosDocumento != null)
                {
                    if (this._alteracaoCadastro.AnexosDocumento[0] != null)
                    {
                        this._anexoDocumento = this._alteracaoCadastro.AnexosDocumento[0];
                        this.txtTXT_CAM_ARQ_ORIG.Text = this._alteracaoCadastro.AnexosDocumento[0].TextoCaminhoArquivoOriginal;
                    }
                }
            }
        }

        private void CreateOpenFileDialog()
        {
            OpenFileDialog ofDialog = new OpenFileDialog();

            ofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Three filter entries with translated captions; FilterIndex is one-based, so 1
            // selects the Office entry.
            ofDialog.Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral + " (*.doc; *docx; *xls; *xlsx;)|*.doc; *docx; *xls; *xlsx| " +
                                LiteralTraduzida("PDF_FILES").DescricaoLiteral + " (*.pdf)|*.pdf| " +
                                LiteralTraduzida("TEXT_FILES").DescricaoLiteral + " (*.txt)|*.txt";

            ofDialog.FilterIndex = 1;
            ofDialog.CheckFileExists = true;
            ofDialog.CheckPathExists = true;
            ofDialog.Multiselect = false;

            // The copy happens in the FileOk handler, which runs only when the user confirms a
            // file; ShowDialog blocks, so Anexar_Click resumes after the dialog closes.
            ofDialog.FileOk += new CancelEventHandler(ofDialog_FileOk);
            ofDialog.ShowDialog(this);
        }

        /// <summary>
        /// Gets the folder and file name, checks whether a stored file already exists, then lets
        /// the user either handle it in the options form or pick a new one, and finally refreshes
        /// the path shown from what is actually in the folder.
        /// </summary>
        private void Anexar_Click(object sender, EventArgs e)
        {
            try
            {
                this._path = this._formularioAlteracaoCadastroGerenciador.ObtemPathSistemaAnexoDocumento();
                this._nomeArquivo = this._formularioAlteracaoCadastroGerenciador.ObtemNomeArquivoAnexoDocumento();

                List<AnexoDocumento> retorno = this._formularioAlteracaoCadastroGerenciador.SelecionarAnexoDocumento();

                if (retorno.Count > 0) { this._arquivoOriginalBanco = retorno[0]; }

                bool existeArquivoPath = this._formularioAlteracaoCadastroGerenciador.ValidaArquivoAnexoDocumento(this._path, this._nomeArquivo, this._arquivoOriginalBanco);

                if (existeArquivoPath)
                {
                    // FileInfo is used only for its extension; ToUpper makes ".pdf" and ".Pdf"
                    // both count as PDF.
                    var extensao = new FileInfo(this._arquivoOriginalBanco.TextoCaminhoArquivoOriginal);

                    bool ehExtensaoPDF = false;

                    if (extensao.Extension.ToUpper() == ".PDF")
                    {
                        ehExtensaoPDF = true;
                    }

                    this._arquivoOriginalRenomeado = String.Empty;
                    var formularioOpcoesArquivoAnexado = new FormularioOpcoesAbrirImportarArquivo(ehExtensaoPDF, this._arquivoOriginalBanco, this._path, this._nomeArquivo);
                    formularioOpcoesArquivoAnexado.ShowDialog();
                }
                else
                {
                    this.CreateOpenFileDialog();
                }

                // Matches any file whose name contains _nomeArquivo, so a name "N" finds both
                // "N.pdf" and "N.txt", and the first result is shown; clearing the protocol field
                // in the else branch fires its TextChanged handler, which disables the button.
                string[] arquivosPath = Directory.GetFiles(this._formularioAlteracaoCadastroGerenciador.ObtemPathSistemaAnexoDocumento(), "*" + this._nomeArquivo + "*");

                if (arquivosPath.Length > 0)
                {
                    this.txtTXT_CAM_ARQ_ORIG.Text = arquivosPath[0].ToString();
                }
                else
                {
                    this.txtTXT_CAM_ARQ_ORIG.Text = String.Empty;
                    this.txtNUM_PROT_IPE_ALTE_CAD.Text = String.Empty;
                }

               // Runs after either branch so the path now shown is compared with the stored one.
               TratarAnexo();
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// Compares the textbox with the first stored attachment path (empty when there is none);
        /// on a difference it hands the new path to the manager, and a ValorInvalidoExcecao from it
        /// is shown beside the field.
        /// </summary>
        private void TratarAnexo()
        {
            this.ProvedorErro.SetError(this.txtTXT_CAM_ARQ_ORIG, String.Empty);

            try
            {
                AlteracaoCadastro alteracaoCadastro = this._formularioAlteracaoCadastroGerenciador.RetornarAlteracaoCadastro();

                string valorOriginal = string.Empty;

                if (alteracaoCadastro.AnexosDocumento != null)
                {
                    if (alteracaoCadastro.AnexosDocumento[0] != null)
                    {
                        valorOriginal = alteracaoCadastro.AnexosDocumento[0].TextoCaminhoArquivoOriginal;
                    }
                }

                if (valorOriginal != this.txtTXT_CAM_ARQ_ORIG.Text)
                {
                    this.houveAlteracao = true;
                    _formularioAlteracaoCadastroGerenciador.AtribuirTextoCaminhoArquivoOriginal(this.txtTXT_CAM_ARQ_ORIG.Text);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                this.ProvedorErro.SetError(this.txtTXT_CAM_ARQ_ORIG, ex.Message);
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// The error catch does not set e.Cancel, so the dialog closes even when the copy throws.
        /// </summary>
        private void ofDialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                OpenFileDialog ofDialog = (OpenFileDialog)sender;

                this._formularioAlteracaoCadastroGerenciador.SalvaArquivoOriginalPathSistema(ofDialog.FileName, this._path + this._nomeArquivo);

                FileInfo fileInfo = new FileInfo(ofDialog.FileName);
                // For _path "P", _nomeArquivo "N" and a chosen "x.pdf" this gives "PN.pdf".
                this._arquivoOriginalRenomeado = this._path + this._nomeArquivo + fileInfo.Extension;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        /// <summary>
        /// With prompt ' ' and ExcludePromptAndLiterals, Text is empty until a digit is typed;
        /// emptying the field also empties the attachment path and flags a change when a stored
        /// path existed.
        /// </summary>
        private void txtNUM_PROT_IPE_ALTE_CAD_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtNUM_PROT_IPE_ALTE_CAD.Text))
            {
                this.btnAnexar.Enabled = true;
            }
            else
            {
                this.txtTXT_CAM_ARQ_ORIG.Text = String.Empty;

                AlteracaoCadastro alteracaoCadastro = _formularioAlteracaoCadastroGerenciador.RetornarAlteracaoCadastro();

                string valorOriginal = string.Empty;

                if (alteracaoCadastro.AnexosDocumento != null)
                {
                    if (alteracaoCadastro.AnexosDocumento[0] != null)
                    {
                        valorOriginal = alteracaoCadastro.AnexosDocumento[0].TextoCaminhoArquivoOriginal;
                    }
                }

                if (valorOriginal != this.txtTXT_CAM_ARQ_ORIG.Text)
                {
                    this.houveAlteracao = true;
                    _formularioAlteracaoCadastroGerenciador.AtribuirTextoCaminhoArquivoOriginal(this.txtTXT_CAM_ARQ_ORIG.Text);
                }

                this.btnAnexar.Enabled = false;
            }
        }

        private void txtNUM_PROT_IPE_ALTE_CAD_Validated(object sender, EventArgs e)
        {
            Int32 numeroProtocoloIpe = 0;

            if (!string.IsNullOrEmpty(this.txtNUM_PROT_IPE_ALTE_CAD.Text))
            {
                numeroProtocoloIpe = Int32.Parse(this.txtNUM_PROT_IPE_ALTE_CAD.Text, Idioma.Cultura);
            }

            AlteracaoCadastro alteracaoCadastro = this._formularioAlteracaoCadastroGerenciador.RetornarAlteracaoCadastro();
        }

        #endregion

        #region Metodos IFormulario

        /// <summary>
        /// Clears both error markers first so that only the outcome of this save is shown; on
        /// success the fields are reloaded and the change flag reset.
        /// </summary>
        public void Salvar()
        {
            //Limpa erro campos
            this.ProvedorErro.SetError(this.txtNUM_PROT_IPE_ALTE_CAD, String.Empty);
            this.ProvedorErro.SetError(this.txtTXT_CAM_ARQ_ORIG, String.Empty);

            try
            {
                this._formularioAlteracaoCadastroGerenciador.Salvar();

                PopulaCampos();
                houveAlteracao = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Code "I" puts the error on the protocol field and any other code puts it on the
                // attachment field; the exception message is used as the key for the translated
                // text.
                if (this._formularioAlteracaoCadastroGerenciador.RetornarTipoExcecao() == "I") //Numero Protocolo IPE
                {
                    this.ProvedorErro.SetError(this.txtNUM_PROT_IPE_ALTE_CAD, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }
                else //Anexo Documento
                {
                    this.ProvedorErro.SetError(this.txtTXT_CAM_ARQ_ORIG, LiteralTraduzida(ex.Message).DescricaoLiteral);
                }

                FormularioMdi._exibirMensagem = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(this.MdiParent, "Erro", ex.Message, ex);
            }
        }

        public void Excluir()
        {
        }

        public void Limpar()
        {
        }

        public void Validar()
        {
            this.Validate();
        }

        /// <summary>
        /// True from a path change until the next successful Salvar.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return houveAlteracao; }
        }

        #endregion
    }
}
