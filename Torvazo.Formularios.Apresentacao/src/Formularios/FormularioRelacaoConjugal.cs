/*
 * Edits the links between two people, "A" and "B", for the document selected in the MDI parent.
 * Each row holds a person's name and CPF, a company name and CNPJ, a role, a kinship option and a
 * note for each side. On Load the form builds the manager for the current document, translates its
 * literals, fills the kinship combo, binds the saved rows to the grid as an in-memory BindingList
 * of mirror objects, and loads four autocomplete sources. The grid's own buttons only change that
 * list: its Salvar validates the fields and adds or replaces a row. The form's SALVAR button sends
 * the whole list to the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Utilidades;
using System.ComponentModel;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioRelacaoConjugal : FormularioBase, IFormulario
    {
        #region variaveis locais

        /// <summary>
        /// Created in CarregarTelaInicio for the current document. Every list, validation and save
        /// in this form goes through it, so none of them can run before Load.
        /// </summary>
        private RelacaoConjugalGerenciador _relacaoConjugalGerenciador;
        private RelacaoConjugal _relacaoConjugal;
        private Documento _documento;

        private IList<RelacaoConjugal> _relacaoConjugalExcluidos = new List<RelacaoConjugal>();
        /// <summary>
        /// Working copy of every grid row. TraduzirEntidadeIn rebuilds it as a new BindingList and
        /// it becomes the grid's data source; the grid Salvar path edits it in place, and Salvar
        /// sends it whole to the manager. The grid's LinhaSelecionada and LinhaAlteracao are used
        /// directly as indexes into it, so its order must match the grid's.
        /// </summary>
        private IList<RelacaoConjugalEspelho> _lstRelacaoConjugalEspelho;
        /// <summary>
        /// Scratch mirror shared by several paths. Autocomplete picks write into it,
        /// PopularEntidadeEspelho replaces it with a new object built from the fields, and the grid
        /// Salvar stores a Copy of it. It also serves as the converter for whole lists, through
        /// TraduzirEntidadeIn and TraduzirEntidadeOut.
        /// </summary>
        private RelacaoConjugalEspelho _relacaoConjugalEspelho = new RelacaoConjugalEspelho();

        private bool _inclusao;
        private bool _alteracaoCamposGrid;
        private bool _inclusaoGrid;

        private bool _houveAlteracao;
        /// <summary>
        /// Set to true by any Atribuir* check that throws, and never set back by them. Validar
        /// resets it first, and the grid Salvar path reads it right after Validar to decide whether
        /// the row may be stored.
        /// </summary>
        private bool _erro;

        #endregion

        #region Construtor

        /// <summary>
        /// Subscribes to the static language-change event. Dispose in the designer part
        /// unsubscribes; a static event holds a reference to this form, so without that it would
        /// stay reachable and keep receiving calls after closing.
        /// </summary>
        public FormularioRelacaoConjugal()
        {
            InitializeComponent();
            LiteralGerenciador.IdiomaAlterado += new LiteralGerenciador.AlteracaoIdioma(LiteralGerenciador_IdiomaAlterado);
        }

        /// <summary>
        /// Re-translates the literals and rebinds the kinship combo when the language changes. Both
        /// steps read documento through MdiParent, so the form must still be an MDI child of
        /// FormularioMdi when the event fires.
        /// </summary>
        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

        #endregion

        #region private

        /// <summary>
        /// Configura as literais da tela.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            // Fetches the literal resources once, by the document's type code, literal version,
            // group-field version and the configured language. The same list is then passed to
            // every AtualizarLiteral call.
            GrupoQuadroCampoGerenciador GrupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            IList<TituloGrupoQuadroCampo> resources = GrupoQuadroCampoGerenciador.ListarResources(documento.CodigoTipoDocumento, (int)documento.VersaoLiteral.NumeroVersaoLiteral, documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

            // Only the labels, the two group boxes and the save button are translated here.
            // ConfigurarGrid copies column titles from these labels, so at load this method must
            // run before ConfigurarGrid for the titles to be translated.
            AtualizarLiteral(lblCargoFuncao, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblFuncaoAdministrador, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCnpj, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCnpjAdministrador, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCpfdministrador, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblCpfPessoaRelacionada, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblNomeAdministrador, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblNomePessoaRelacionada, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblObservacao, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblParentesco, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblRazaoSocial, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(lblRazaoSocialAdministrador, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(grpAdministrador, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(grpPessoaRelacionada, true, resources, documento.CodigoTipoDocumento);
            AtualizarLiteral(btnSalvar, true, resources, documento.CodigoTipoDocumento);
            
            // The combo is rebound on every translation as well as at load. It uses
            // _relacaoConjugalGerenciador, so the manager must already exist.
            PopularCombo();
        }

        /// <summary>
        /// Read from the MDI parent on every access, not cached. The cast fails if the form has no
        /// MdiParent or the parent is not a FormularioMdi.
        /// </summary>
        private Documento documento
        {
            get { return ((FormularioMdi)MdiParent).DocumentoSelecionado; }
        }

        /// <summary>
        /// Método responsavel por ajustar a visibilidade, titulo e tipo das colunas da grid.
        /// </summary>
        private void ConfigurarGrid()
        {
            // Binds an empty list first, so the grid has columns to hide and rename before real
            // data is bound. The dictionary keys are names of RelacaoConjugalEspelho properties.
            dgvRelacaoConjugal.DataGridDataSource = new List<RelacaoConjugalEspelho>();
            Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
            // Internal person numbers, the document number, the kinship code and both role texts
            // are hidden. The kinship is shown through DescRelacaoParentesco instead of its code.
            visibilidadeColunas.Add("Documento", false);
            visibilidadeColunas.Add("NumeroPessoaAdministrador", false);
            visibilidadeColunas.Add("NumeroPessoaRelacaoConjugal", false);
            visibilidadeColunas.Add("NumeroPessoaEmpresaAdministrador", false);
            visibilidadeColunas.Add("NumeroPessoaEmpresaRelacaoConjugal", false);
            visibilidadeColunas.Add("RelacaoParentesco", false);
            visibilidadeColunas.Add("NumParentesco", false);
            visibilidadeColunas.Add("FuncaoAdministrador", false);
            visibilidadeColunas.Add("FuncaoRelacaoConjugal", false);

            Dictionary<string, string> titulosColunas = new Dictionary<string, string>();
            // Titles are read from the already translated labels, so each visible column carries
            // the same caption as its input field.
            titulosColunas.Add("NomePessoaAdministrador", lblNomeAdministrador.Text);
            titulosColunas.Add("IdentificacaoPessoaAdministrador", lblCpfdministrador.Text);
            titulosColunas.Add("NomePessoaRelacaoConjugal", lblNomePessoaRelacionada.Text);
            titulosColunas.Add("IdentificacaoPessoaRelacaoConjugal", lblCpfPessoaRelacionada.Text);
            titulosColunas.Add("NomePessoaEmpresaAdministrador", lblRazaoSocialAdministrador.Text);
            titulosColunas.Add("IdentificacaoPessoaEmpresaAdministrador", lblCnpjAdministrador.Text);
            titulosColunas.Add("NomePessoaEmpresaRelacaoConjugal", lblRazaoSocial.Text);
            titulosColunas.Add("IdentificacaoPessoaEmpresaRelacaoConjugal", lblCnpj.Text);
            titulosColunas.Add("DescRelacaoParentesco", lblParentesco.Text);
            titulosColunas.Add("Observacoes", lblObservacao.Text);

            dgvRelacaoConjugal.AjustarVisibilidadeColunas(visibilidadeColunas);
            dgvRelacaoConjugal.NomearColunas(titulosColunas);

        }
        
        /// <summary>
        /// Traz as informações de RelacaoConjugal do Banco de dados que foram salvas anteriormente.
        /// </summary>
        private void ObtemDadosRelacaoConjugal()
        {
            ConfigurarGrid();

            if (_relacaoConjugal != null)
            {
                _inclusao = false;
                PopularGrid();
            }
            else
            //inclusão 
            {
                _inclusao = true;
            }
        }

        /// <summary>
        /// Busca Parentesco.
        /// </summary>
        private void PopularCombo()
        {            
            // The items are DetalheDominio objects, as SelecionarItemCombo and
            // PopularEntidadeEspelho cast them. Only DisplayMember is set, so SelectedValue
            // returns the whole selected item rather than one of its properties.
            var lstRelacaoParentesco = _relacaoConjugalGerenciador.ListarParentesco();
            cboParentesco.DataSource = lstRelacaoParentesco;
            cboParentesco.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Método responsávelPopula a Grid com as informações
        /// </summary>
        private void PopularGrid()
        {
            // Reloads from the manager and rebinds, which replaces the in-memory list and so drops
            // rows not yet saved to the database. If the grid reports a selected row after
            // binding, that row's values are copied into the fields.
            TraduzirEntidadeIn();
            dgvRelacaoConjugal.DataGridDataSource = _lstRelacaoConjugalEspelho;
            if (dgvRelacaoConjugal.LinhaSelecionada > -1)
            {
                PopularCampos(_lstRelacaoConjugalEspelho[dgvRelacaoConjugal.LinhaSelecionada]);
            }
        }

        /// <summary>
        /// Método responsável por Popular a entidade espelho.
        /// </summary>
        /// <param name="lstRelacaoConjugal"></param>
        private void PopularEspelho(IList<RelacaoConjugalEspelho> lstRelacaoConjugal)
        {
            // Appends to the existing list rather than replacing it. TraduzirEntidadeIn creates a
            // fresh list before calling this, so rows are not doubled.
            foreach (var r in lstRelacaoConjugal)
            {
                _lstRelacaoConjugalEspelho.Add(r);
            }            
        }

        /// <summary>
        /// Conversão de entidade
        /// </summary>
        private void TraduzirEntidadeIn()
        {
            // A BindingList raises change notifications, so adds and replacements made by the grid
            // Salvar path show up in the bound grid.
            _lstRelacaoConjugalEspelho = new BindingList<RelacaoConjugalEspelho>();
            _lstRelacaoConjugalEspelho.Clear();
            // Saved records are listed by the document's sequence number and converted into mirror
            // objects for the grid.
            IList<RelacaoConjugal> lst = _relacaoConjugalGerenciador.Listar(documento.NumeroSequencialDocumento);
            PopularEspelho(_relacaoConjugalEspelho.TraduzirEntidadeIn(lst));

        }

        /// <summary>
        /// Método responsável por popular os campos da tela com base no espelho passado como parâmetro
        /// </summary>
        /// <param name="relacaoConjugalEspelho">Espelho com os dados para popular os campos da grid</param>
        private void PopularCampos(RelacaoConjugalEspelho relacaoConjugalEspelho)
        {
            // A null property leaves its field unchanged. Callers that switch between rows call
            // LimparCampos first; otherwise a value from the row shown before would stay on
            // screen.
            if (relacaoConjugalEspelho != null)
            {
                if (relacaoConjugalEspelho.FuncaoAdministrador != null)
                {
                    txtCargoAdministrador.Text = relacaoConjugalEspelho.FuncaoAdministrador.ToString();
                }
                if (relacaoConjugalEspelho.FuncaoRelacaoConjugal != null)
                {
                    txtCargoFuncao.Text = relacaoConjugalEspelho.FuncaoRelacaoConjugal.ToString();
                }
                if (relacaoConjugalEspelho.NomePessoaAdministrador != null)
                {
                    txtNomeAdministrador.Text = relacaoConjugalEspelho.NomePessoaAdministrador.ToString();
                }
                if (relacaoConjugalEspelho.NomePessoaRelacaoConjugal != null)
                {
                    txtNomePessoaRelacionada.Text = relacaoConjugalEspelho.NomePessoaRelacaoConjugal.ToString();
                }
                if (relacaoConjugalEspelho.Observacoes != null)
                {
                    txtObservacao.Text = relacaoConjugalEspelho.Observacoes.ToString();
                }
                if (relacaoConjugalEspelho.NomePessoaEmpresaRelacaoConjugal != null)
                {
                    txtRazaoSocial.Text = relacaoConjugalEspelho.NomePessoaEmpresaRelacaoConjugal.ToString();
                }
                if (relacaoConjugalEspelho.NomePessoaEmpresaAdministrador != null)
                {
                    txtRazaoSocialAdministrador.Text = relacaoConjugalEspelho.NomePessoaEmpresaAdministrador.ToString();
                }
                if (relacaoConjugalEspelho.IdentificacaoPessoaEmpresaRelacaoConjugal != null)
                {
                    mtxtCnpj.Text = relacaoConjugalEspelho.IdentificacaoPessoaEmpresaRelacaoConjugal.ToString();
                }
                if (relacaoConjugalEspelho.IdentificacaoPessoaEmpresaAdministrador != null)
                {
                    mtxtCnpjAdministrador.Text = relacaoConjugalEspelho.IdentificacaoPessoaEmpresaAdministrador.ToString();
                }
                if (relacaoConjugalEspelho.IdentificacaoPessoaAdministrador != null)
                {
                    mtxtCpfAdministrador.Text = relacaoConjugalEspelho.IdentificacaoPessoaAdministrador.ToString();
                }
                if (relacaoConjugalEspelho.IdentificacaoPessoaRelacaoConjugal != null)
                {
                    mtxtCpfPessoaRelacionada.Text = relacaoConjugalEspelho.IdentificacaoPessoaRelacaoConjugal.ToString();
                }
                
                // Matches the stored kinship code against the combo items. A code of 0 or one not
                // found in the list selects the first item.
                SelecionarItemCombo(cboParentesco, relacaoConjugalEspelho.RelacaoParentesco);
            }
        }

        /// <summary>
        /// Limpa/Desabilita os campos da tela
        /// </summary>
        private void LimparCampos()
        {
            // Empties every text and masked field, and removes the error marks from the two name
            // fields, the two CPFs and the two CNPJs. The kinship combo keeps its current
            // selection.
            txtCargoAdministrador.Text = string.Empty;                      
            txtCargoFuncao.Text = string.Empty;
            txtNomeAdministrador.Text = string.Empty;
            ProvedorErro.SetError(txtNomeAdministrador, string.Empty);
            txtNomePessoaRelacionada.Text = string.Empty;
            ProvedorErro.SetError(txtNomePessoaRelacionada, string.Empty);
            txtObservacao.Text = string.Empty;
            txtRazaoSocial.Text = string.Empty;
            txtRazaoSocialAdministrador.Text = string.Empty;
            mtxtCnpj.Text = string.Empty;
            mtxtCnpjAdministrador.Text = string.Empty;
            mtxtCpfAdministrador.Text = string.Empty;
            ProvedorErro.SetError(mtxtCpfAdministrador, string.Empty);
            mtxtCpfPessoaRelacionada.Text = string.Empty;
            ProvedorErro.SetError(mtxtCpfPessoaRelacionada, string.Empty);
            mtxtCnpj.Text = string.Empty;
            ProvedorErro.SetError(mtxtCnpj, string.Empty);
            mtxtCnpjAdministrador.Text = string.Empty;
            ProvedorErro.SetError(mtxtCnpjAdministrador, string.Empty);
        }

        /// <summary>
        /// Método responsável por buscar as informações da grid
        /// </summary>
        private void ObterGrid()
        {
            // Sets up the columns on an empty list, then replaces that list with the rows saved
            // for the document.
            ConfigurarGrid();
            
            //Busca os registros ja salvos do tipo que esta sendo exibido na grid e seta o datasource correto.
            PopularGrid();
        }

        /// <summary>
        /// Realiza a carga dos campos iniciais do formulario.
        /// </summary>
        private void CarregarTelaInicio()
        {
            // EstaCarregando stays true from here until the Shown event, marking the grid as
            // loading while the initial data is bound.
            dgvRelacaoConjugal.EstaCarregando = true;
            // The manager must be created before ConfigurarApresentacao, because PopularCombo
            // inside it lists the kinship options through the manager.
            _relacaoConjugalGerenciador = new RelacaoConjugalGerenciador(documento, true);
            _alteracaoCamposGrid = false;
            _houveAlteracao = false;
            _inclusaoGrid = false;
            // The database save stays off until a row is stored in, or deleted from, the grid.
            btnSalvar.Enabled = false;
            
            ConfigurarApresentacao();
            ObterGrid();
            CarregarListaPessoaAdministrador();
            CarregarListaPessoaEmpresaAdministrador();
            CarregarListaPessoaEmpresaRelacionamento();
            CarregarListaPessoaRelacionamento();

            // Runs after every field and source is filled. What it locks depends on the document's
            // ProtocoloEntrega.
            DesabilitarCamposDocumentoEntregue(documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Selecionar o valor no combobox.
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="codigoOpcao"></param>
        internal void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {

            // Copies the items into a typed list so they can be searched with Find. The cast sits
            // outside the try, so an item that is not a DetalheDominio throws to the caller.
            List<DetalheDominio> lst = new List<DetalheDominio>();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                lst.Add((DetalheDominio)combo.Items[i]);
            }
            try
            {
                // Example: codigoOpcao 3 selects the first item whose Dominio.CodigoOpcao is 3. A
                // value of 0 or -1, or a 3 missing from the list, selects index 0.
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    DetalheDominio det = lst.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);
                    if (det == null)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        combo.SelectedItem = det;
                    }
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Prepares the fields for a new grid row: clears them and reloads all four autocomplete
        /// sources from the manager. A failure is marked on the grid, with the exception message
        /// used as the literal key to translate.
        /// </summary>
        private void IncluirRegistroFormularioRelacaoConjugalGridView()
        {
            try
            {
                Limpar();
                CarregarListaPessoaAdministrador();
                CarregarListaPessoaEmpresaAdministrador();
                CarregarListaPessoaRelacionamento();
                CarregarListaPessoaEmpresaRelacionamento();
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(dgvRelacaoConjugal, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// The autocomplete control passes the chosen Pessoa as sender. Its name, number and
        /// identification go into the shared mirror, and the trimmed name and formatted CPF into
        /// the fields. Any exception, such as a sender of another type or a null name or
        /// identification, is shown untranslated on the CPF field.
        /// </summary>
        private void AutoCompleteSelecionadoAdministrador(object sender)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                _relacaoConjugalEspelho.NomePessoaAdministrador = pessoa.NomePessoa.Trim();
                _relacaoConjugalEspelho.NumeroPessoaAdministrador = pessoa.NumeroPessoa;
                _relacaoConjugalEspelho.IdentificacaoPessoaAdministrador = pessoa.IdentificacaoPessoa;

                txtNomeAdministrador.Text = pessoa.NomePessoa.Trim();
                mtxtCpfAdministrador.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCpfAdministrador, ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for person A's company: fills the mirror's company name, number and
        /// identification, then the company name field and the formatted CNPJ.
        /// </summary>
        private void AutoCompleteSelecionadoEmpresaAdministrador(object sender)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                _relacaoConjugalEspelho.NomePessoaEmpresaAdministrador = pessoa.NomePessoa.Trim();
                _relacaoConjugalEspelho.NumeroPessoaEmpresaAdministrador = pessoa.NumeroPessoa;
                _relacaoConjugalEspelho.IdentificacaoPessoaEmpresaAdministrador = pessoa.IdentificacaoPessoa;

                txtRazaoSocialAdministrador.Text = pessoa.NomePessoa.Trim();
                mtxtCnpjAdministrador.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCnpjAdministrador, ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for person B: fills the mirror, the name field and the formatted CPF, and
        /// reports failures on person B's CPF field.
        /// </summary>
        private void AutoCompleteSelecionadoRelacionamento(object sender)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                _relacaoConjugalEspelho.NomePessoaRelacaoConjugal = pessoa.NomePessoa.Trim();
                _relacaoConjugalEspelho.NumeroPessoaRelacaoConjugal = pessoa.NumeroPessoa;
                _relacaoConjugalEspelho.IdentificacaoPessoaRelacaoConjugal = pessoa.IdentificacaoPessoa;

                txtNomePessoaRelacionada.Text = pessoa.NomePessoa.Trim();
                mtxtCpfPessoaRelacionada.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCpfPessoaRelacionada, ex.Message);
            }
        }

        /// <summary>
        /// Same pattern for person B's company, with failures reported on its CNPJ field.
        /// </summary>
        private void AutoCompleteSelecionadoEmpresaRelacionamento(object sender)
        {
            try
            {
                Pessoa pessoa = (Pessoa)sender;
                _relacaoConjugalEspelho.NomePessoaEmpresaRelacaoConjugal = pessoa.NomePessoa.Trim();
                _relacaoConjugalEspelho.NumeroPessoaEmpresaRelacaoConjugal = pessoa.NumeroPessoa;
                _relacaoConjugalEspelho.IdentificacaoPessoaEmpresaRelacaoConjugal = pessoa.IdentificacaoPessoa;

                txtRazaoSocial.Text = pessoa.NomePessoa.Trim();
                mtxtCnpj.Text = Funcoes.FormataCpfCnpj(pessoa.IdentificacaoPessoa.Trim());

            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCnpj, ex.Message);
            }
        }

        /// <summary>
        /// Verifica se já existe um registro xom os mesmos cpf/cnpj.
        /// </summary>
        /// <returns></returns>
        private bool ExisteRepeticao()
        {

            // Looks for another row with the same pair of person A and person B identifications.
            // When the two identifications in the mirror are equal, no search is done and the
            // result is false.
            bool repete = false;
            //Retira os que estão sendo alterados.
            if (_relacaoConjugalEspelho.IdentificacaoPessoaAdministrador == _relacaoConjugalEspelho.IdentificacaoPessoaRelacaoConjugal)
            {
            }
            else
            {
                // Works on a copy, so removing the row being edited does not touch the bound list.
                BindingList<RelacaoConjugalEspelho> lstRelacaoConjugalEspelho = new BindingList<RelacaoConjugalEspelho>();
                foreach (var i in _lstRelacaoConjugalEspelho)
                {
                    lstRelacaoConjugalEspelho.Add(i);
                }

                if (lstRelacaoConjugalEspelho != null)
                {
                    // The row being edited is taken out of the copy, so that it does not match
                    // itself; LinhaAlteracao is preferred over LinhaSelecionada. Example: with 3
                    // rows and row 1 being edited, only rows 0 and 2 are compared, and an index of
                    // 3 or more removes nothing.
                    if (dgvRelacaoConjugal.LinhaAlteracao > -1 || dgvRelacaoConjugal.LinhaSelecionada > -1)
                    {
                        int linha = -1;
                        if (dgvRelacaoConjugal.LinhaAlteracao > -1)
                        {
                            linha = dgvRelacaoConjugal.LinhaAlteracao;
                        }
                        else
                        {
                            linha = dgvRelacaoConjugal.LinhaSelecionada;
                        }

                        if (lstRelacaoConjugalEspelho.Count > 0 && lstRelacaoConjugalEspelho.Count > linha)
                        {
                            lstRelacaoConjugalEspelho.RemoveAt(linha);
                        }
                    }

                    foreach (var i in lstRelacaoConjugalEspelho)
                    {
                        // Only the trimmed identification texts are compared; names, companies,
                        // roles and kinship are ignored. Two rows with the same CPF pair but a
                        // different kinship therefore count as a repeat.
                        if (i.IdentificacaoPessoaAdministrador.Trim() == _relacaoConjugalEspelho.IdentificacaoPessoaAdministrador.Trim() &&
                            i.IdentificacaoPessoaRelacaoConjugal.Trim() == _relacaoConjugalEspelho.IdentificacaoPessoaRelacaoConjugal.Trim())
                        {
                            repete = true;
                        }
                    }
                }
            }
            return repete;
        }

        private void SalvarRegistroFormularioRelacaoConjugalGridView()
        {
            try
            {
                // Validar resets _erro and runs the identification and name checks. Any failing
                // check marks its field and skips the rest of this method.
                Validar();
                if (!_erro)
                {
                    int indexLinha = -1;

                    ProvedorErro.SetError(dgvRelacaoConjugal, string.Empty);


                    // The shared mirror is replaced by a new one built from the current field
                    // values, and the repetition check then runs against it.
                    PopularEntidadeEspelho();
                    if (!ExisteRepeticao())
                    {
                        // Persons A and B must differ. Names are compared upper-cased and trimmed,
                        // and CPFs as unmasked digits. Example: "Ana " and "ANA" with the same CPF
                        // are rejected, while the same name with a different CPF passes.
                        if (txtNomeAdministrador.Text.ToUpper().Trim() == txtNomePessoaRelacionada.Text.ToUpper().Trim() && mtxtCpfAdministrador.Text.Trim() == mtxtCpfPessoaRelacionada.Text.Trim())
                        {
                            ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida("PESSOAS_RELACIONADAS_NAO_PODEM_SER_IGUAIS").DescricaoLiteral, new Exception());
                            return;
                        }
                        // With a row chosen in the grid, that row is overwritten, LinhaAlteracao
                        // taking priority; with none, a new row is appended and becomes the row to
                        // select. A Copy is stored, so later autocomplete writes into the shared
                        // mirror do not alter a stored row.
                        if (dgvRelacaoConjugal.LinhaAlteracao > -1 || dgvRelacaoConjugal.LinhaSelecionada > -1)
                        {
                            if (dgvRelacaoConjugal.LinhaAlteracao > -1)
                            {
                                indexLinha = dgvRelacaoConjugal.LinhaAlteracao;
                            }
                            else
                            {
                                indexLinha = dgvRelacaoConjugal.LinhaSelecionada;
                            }

                            if (_lstRelacaoConjugalEspelho.Count > 0)
                            {
                                _lstRelacaoConjugalEspelho[indexLinha] = _relacaoConjugalEspelho.Copy();
                            }

                        }
                        else
                        {
                            _lstRelacaoConjugalEspelho.Add(_relacaoConjugalEspelho.Copy());
                            indexLinha = _lstRelacaoConjugalEspelho.Count - 1;
                        }

                        // Storing a row only changes the in-memory list and enables the form's
                        // SALVAR; nothing is written to the database until that button is pressed.
                        btnSalvar.Enabled = true;

                        if (indexLinha != -1)
                        {
                            dgvRelacaoConjugal.SelecionarItem(indexLinha);
                        }
                    }
                    else
                    {
                        // A repeated identification pair is reported on person A's CPF field.
                        ProvedorErro.SetError(mtxtCpfAdministrador, LiteralTraduzida("CPF_INVALIDO").DescricaoLiteral);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as no kinship being selected, is shown with the raw
                // exception message, untranslated.
                ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
            }


        }

        /// <summary>
        /// Popula o espelho para ser adicionado nos registros.
        /// </summary>
        private void PopularEntidadeEspelho()
        {
            // SelectedValue is the DetalheDominio item itself because the combo has no
            // ValueMember. With no selection, reading Dominio from it throws, and the caller's
            // catch reports the error.
            _relacaoConjugalEspelho = new RelacaoConjugalEspelho();
            _relacaoConjugalEspelho.DescRelacaoParentesco = cboParentesco.Text.ToString();
            _relacaoConjugalEspelho.RelacaoParentesco = ((DetalheDominio)cboParentesco.SelectedValue).Dominio.CodigoOpcao;
            // Links the row to the current document by its sequence number.
            _relacaoConjugalEspelho.Documento = documento.NumeroSequencialDocumento;
            _relacaoConjugalEspelho.FuncaoAdministrador = txtCargoAdministrador.Text;
            _relacaoConjugalEspelho.FuncaoRelacaoConjugal = txtCargoFuncao.Text;
            _relacaoConjugalEspelho.NomePessoaAdministrador = txtNomeAdministrador.Text;
            _relacaoConjugalEspelho.NomePessoaEmpresaAdministrador = txtRazaoSocialAdministrador.Text;
            _relacaoConjugalEspelho.NomePessoaEmpresaRelacaoConjugal = txtRazaoSocial.Text;
            _relacaoConjugalEspelho.NomePessoaRelacaoConjugal = txtNomePessoaRelacionada.Text;
            _relacaoConjugalEspelho.Observacoes = txtObservacao.Text;
            // The masks use ExcludePromptAndLiterals, so CPFs and CNPJs are stored as digits only,
            // without dots, slashes or dashes.
            _relacaoConjugalEspelho.IdentificacaoPessoaAdministrador = mtxtCpfAdministrador.Text;
            _relacaoConjugalEspelho.IdentificacaoPessoaEmpresaAdministrador = mtxtCnpjAdministrador.Text;
            _relacaoConjugalEspelho.IdentificacaoPessoaEmpresaRelacaoConjugal = mtxtCnpj.Text;
            _relacaoConjugalEspelho.IdentificacaoPessoaRelacaoConjugal = mtxtCpfPessoaRelacionada.Text;
        }

        private void SelecionarFormularioRelacaoConjugalGridView()
        {
            // Handles the grid's row-selected event. The row is read by LinhaAlteracao from the
            // in-memory list, and the fields are cleared first because PopularCampos skips null
            // values. An index outside the list throws, and the catch shows the error on the grid.
            ProvedorErro.SetError(dgvRelacaoConjugal, string.Empty);
            try
            {
                RelacaoConjugalEspelho espelho = _lstRelacaoConjugalEspelho[dgvRelacaoConjugal.LinhaAlteracao];
                LimparCampos();
                PopularCampos(espelho);

                if (_documento != null)
                {
                    DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(dgvRelacaoConjugal, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Marca o formulário como alterado e habilita a gravação após a exclusão de um registro na grid.
        /// </summary>
        private void ExcluirFormularioRelacaoConjugalGridView()
        {
            int linha = dgvRelacaoConjugal.LinhaAlteracao;
            // The grid removes the row itself; here SALVAR is only enabled and the change flag
            // set, and nothing is written until SALVAR is pressed.
            btnSalvar.Enabled = true;
            HouveAlteracao = true;
        }

        /// <summary>
        /// Grava os registros na base de dados.
        /// </summary>
        private void GravarFormularioRelacaoConjugalBanco()
        {
            // Drives the MDI status-strip progress bar in three steps, around Salvar and the
            // success message, then disables the strip controls again.
            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                // Salvar catches its own errors and clears FormularioMdi._exibirMensagem when it
                // fails; that static flag is what holds back the success message here.
                if (FormularioMdi._exibirMensagem)
                {
                    ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);


                LimparAutoComplete();
            }
            catch (Exception ex)
            {
                // Only failures outside Salvar reach this catch, such as an MdiParent that is not
                // a FormularioMdi. The status-strip controls are disabled here too.
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
     
        /// <summary>
        /// Replaces the four autocomplete sources after a save. The CarregarLista* methods load
        /// real lists from the manager again when a new grid row is started.
        /// </summary>
        private void LimparAutoComplete()
        {
            txtNomeAdministrador.DataSourceAutoComplete = "";
            txtNomePessoaRelacionada.DataSourceAutoComplete = "";
            txtRazaoSocial.DataSourceAutoComplete = "";
            txtRazaoSocialAdministrador.DataSourceAutoComplete = "";

        }

        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="nome"></param>
        private void ValidarNome(string nome)
        {
            // These wrappers pass the value to the manager, which throws when it is invalid. The
            // Atribuir* callers translate the exception message as a literal key and show it on
            // the field.
            _relacaoConjugalGerenciador.ValidarNome(nome);
        }
        
        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="razao"></param>
        private void ValidarRazaoSocial(string razao)
        {
            _relacaoConjugalGerenciador.ValidarRazaoSocial(razao);
        }

        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="cargo"></param>
        private void ValidarCargo(string cargo)
        {
            _relacaoConjugalGerenciador.ValidarCargo(cargo);
        }

        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="obs"></param>
        private void ValidarObservacao(string obs)
        {
            _relacaoConjugalGerenciador.ValidarObservacao(obs);
        }

        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="doc"></param>
        private void ValidarCpfCnpj(string doc)
        {
            _relacaoConjugalGerenciador.ValidarCpfCnpj(doc);
        }

        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="doc"></param>
        private void ValidarCpf(string doc)
        {
            // An empty CPF is accepted without calling the manager, so the field is optional.
            if (!string.IsNullOrEmpty(doc))
            {
                _relacaoConjugalGerenciador.ValidarCpf(doc);
            }
        }

        /// <summary>
        /// Método responsável por chamar o método de validação do gerenciador
        /// </summary>
        /// <param name="doc"></param>
        private void ValidarCnpj(string doc)
        {
            // Same rule as ValidarCpf: an empty CNPJ is accepted without calling the manager.
            if (!string.IsNullOrEmpty(doc))
            {
                _relacaoConjugalGerenciador.ValidarCnpj(doc);
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirNomeAdministrador()
        {
            // Pattern shared by the Atribuir* methods: clear the field's error mark, validate, and
            // on an exception show the translated message and set _erro. They never clear _erro;
            // only Validar does.
            try
            {
                ProvedorErro.SetError(txtNomeAdministrador, string.Empty);
                ValidarNome(txtNomeAdministrador.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomeAdministrador, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirNomeRelacao()
        {
            // Same check as for person A's name, applied to person B's name field.
            try
            {
                ProvedorErro.SetError(txtNomePessoaRelacionada, string.Empty);
                ValidarNome(txtNomePessoaRelacionada.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtNomePessoaRelacionada, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirRazaoSocialAdministrador()
        {
            // Company name of person A. Validar runs this check, so a failure here blocks the grid
            // Salvar.
            try
            {
                ProvedorErro.SetError(txtRazaoSocialAdministrador, string.Empty);
                ValidarRazaoSocial(txtRazaoSocialAdministrador.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtRazaoSocialAdministrador, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirRazaoSocialRelacionamento()
        {
            // Company name of person B, checked the same way and also run by Validar.
            try
            {
                ProvedorErro.SetError(txtRazaoSocial, string.Empty);
                ValidarRazaoSocial(txtRazaoSocial.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtRazaoSocial, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirCargoAdministrador()
        {
            // Called only from the field's Leave event. Validar does not run it and resets _erro,
            // so its result only marks the field.
            try
            {
                ProvedorErro.SetError(txtCargoAdministrador, string.Empty);
                ValidarCargo(txtCargoAdministrador.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCargoAdministrador, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirCargoRelacionamento()
        {
            // Person B's role, checked on Leave only, like person A's role.
            try
            {
                ProvedorErro.SetError(txtCargoFuncao, string.Empty);
                ValidarCargo(txtCargoFuncao.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirObservacao()
        {
            // The note is checked on Leave only; Validar does not include this check.
            try
            {
                ProvedorErro.SetError(txtObservacao, string.Empty);
                ValidarObservacao(txtObservacao.Text);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txtObservacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirCpfAdministrador()
        {
            try
            {
                // An empty CPF skips both the clearing of the error mark and the check, so any
                // earlier mark on the field remains.
                if (!string.IsNullOrEmpty(mtxtCpfAdministrador.Text))
                {
                    ProvedorErro.SetError(mtxtCpfAdministrador, string.Empty);
                    ValidarCpf(mtxtCpfAdministrador.Text);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCpfAdministrador, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirCpfRelacionamento()
        {
            try
            {
                // Same empty-field rule, for person B's CPF.
                if (!string.IsNullOrEmpty(mtxtCpfPessoaRelacionada.Text))
                {
                    ProvedorErro.SetError(mtxtCpfPessoaRelacionada, string.Empty);
                    ValidarCpf(mtxtCpfPessoaRelacionada.Text);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCpfPessoaRelacionada, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirCnpjAdministrador()
        {
            try
            {
                // Same empty-field rule, for person A's CNPJ.
                if (!string.IsNullOrEmpty(mtxtCnpjAdministrador.Text))
                {
                    ProvedorErro.SetError(mtxtCnpjAdministrador, string.Empty);
                    ValidarCnpj(mtxtCnpjAdministrador.Text);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCnpjAdministrador, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Método responsável por Atribuir a informação nos atributos adequados com base no conteúdo do campo na tela
        /// </summary>
        private void AtribuirCnpjRelacionamento()
        {
            try
            {
                // Same empty-field rule, for person B's CNPJ.
                if (!string.IsNullOrEmpty(mtxtCnpj.Text))
                {
                    ProvedorErro.SetError(mtxtCnpj, string.Empty);
                    ValidarCnpj(mtxtCnpj.Text);
                }
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtCnpj, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _erro = true;
            }
        }

        /// <summary>
        /// Natural persons (TipoPessoa.Fisica) feed the two name fields, and legal persons
        /// (TipoPessoa.Juridica) feed the two company fields. All four fields get the same
        /// IndexAutoComplete, a one-element ColunasAutoComplete array and a hidden header. Each
        /// call queries the manager again.
        /// </summary>
        private void CarregarListaPessoaAdministrador()
        {          
            txtNomeAdministrador.DataSourceAutoComplete = _relacaoConjugalGerenciador.ListarPessoas(TipoPessoa.Fisica);
            txtNomeAdministrador.IndexAutoComplete = 2;
            txtNomeAdministrador.ColunasAutoComplete = new int[1];
            txtNomeAdministrador.ExibeCabecalhoAutoComplete = false;
        }

        private void CarregarListaPessoaEmpresaAdministrador()
        {
            txtRazaoSocialAdministrador.DataSourceAutoComplete = _relacaoConjugalGerenciador.ListarPessoas(TipoPessoa.Juridica);
            txtRazaoSocialAdministrador.IndexAutoComplete = 2;
            txtRazaoSocialAdministrador.ColunasAutoComplete = new int[1];
            txtRazaoSocialAdministrador.ExibeCabecalhoAutoComplete = false;
        }

        private void CarregarListaPessoaRelacionamento()
        {
            txtNomePessoaRelacionada.DataSourceAutoComplete = _relacaoConjugalGerenciador.ListarPessoas(TipoPessoa.Fisica);
            txtNomePessoaRelacionada.IndexAutoComplete = 2;
            txtNomePessoaRelacionada.ColunasAutoComplete = new int[1];
            txtNomePessoaRelacionada.ExibeCabecalhoAutoComplete = false;
        }

        private void CarregarListaPessoaEmpresaRelacionamento()
        {
            txtRazaoSocial.DataSourceAutoComplete = _relacaoConjugalGerenciador.ListarPessoas(TipoPessoa.Juridica);
            txtRazaoSocial.IndexAutoComplete = 2;
            txtRazaoSocial.ColunasAutoComplete = new int[1];
            txtRazaoSocial.ExibeCabecalhoAutoComplete = false;
        }


        #endregion

        #region			   --Form  Eventos--

        /// <summary>
        /// Setup runs on Load rather than in the constructor, because almost every step reads
        /// documento, and documento needs MdiParent to be set.
        /// </summary>
        private void FormularioRelacaoConjugal_Load(object sender, EventArgs e)
        {
            CarregarTelaInicio();
        }

        /// <summary>
        /// Evento disparado quando a tela termina de carregar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormularioRelacaoConjugal_Shown(object sender, EventArgs e)
        {
            // Ends the loading state that CarregarTelaInicio started, once the form is first
            // displayed.
            dgvRelacaoConjugal.EstaCarregando = false;
        }
        #endregion

        #region Grid  Eventos
        /// <summary>
        /// The grid's Incluir, Salvar and Excluir buttons only prepare fields or change the
        /// in-memory list; the database write happens only through btnSalvar.
        /// </summary>
        private void dgvRelacaoConjugal_BotaoIncluirClick(object sender, EventArgs e)
        {
            IncluirRegistroFormularioRelacaoConjugalGridView();
        }

        private void dgvRelacaoConjugal_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarRegistroFormularioRelacaoConjugalGridView();
        }

        private void dgvRelacaoConjugal_BotaoExcluirClick(object sender, EventArgs e)
        {
            ExcluirFormularioRelacaoConjugalGridView();
            // The grid took the row out and selected another without DataGridRowSelected: that row is shown, as the
            // grid's Salvar replaces the selected row with the fields.
            if (dgvRelacaoConjugal.LinhaSelecionada > -1)
            {
                LimparCampos();
                PopularCampos(_lstRelacaoConjugalEspelho[dgvRelacaoConjugal.LinhaSelecionada]);
            }
        }
        #endregion

        #region --Txts--

        /// <summary>
        /// Autocomplete events pass the chosen Pessoa as sender, not the text box that raised them.
        /// </summary>
        private void txtNomeAdministrador_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            AutoCompleteSelecionadoAdministrador(sender);
        }

        private void txtRazaoSocialAdministrador_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            AutoCompleteSelecionadoEmpresaAdministrador(sender);
        }

        private void txtNomePessoaRelacionada_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            AutoCompleteSelecionadoRelacionamento(sender);
        }

        private void txtRazaoSocial_AutoCompleteSelecionado(object sender, EventArgs e)
        {
            AutoCompleteSelecionadoEmpresaRelacionamento(sender);
        }

        /// <summary>
        /// Each Leave handler checks its field as the user leaves it and marks the field if the
        /// check fails.
        /// </summary>
        private void txtNomeAdministrador_Leave(object sender, EventArgs e)
        {
            AtribuirNomeAdministrador();
        }

        private void txtNomePessoaRelacionada_Leave(object sender, EventArgs e)
        {
            AtribuirNomeRelacao();
        }

        private void txtRazaoSocialAdministrador_Leave(object sender, EventArgs e)
        {
            AtribuirRazaoSocialAdministrador();
        }

        private void txtCargoAdministrador_Leave(object sender, EventArgs e)
        {
            AtribuirCargoAdministrador();
        }

        private void txtRazaoSocial_Leave(object sender, EventArgs e)
        {
            AtribuirRazaoSocialRelacionamento();
        }

        private void txtCargoFuncao_Leave(object sender, EventArgs e)
        {
            AtribuirCargoRelacionamento();
        }

        private void txtObservacao_Leave(object sender, EventArgs e)
        {
            AtribuirObservacao();
        }

        private void mtxtCpfAdministrador_Leave(object sender, EventArgs e)
        {
        }

        private void mtxtCpfPessoaRelacionada_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        #region --Botões--
        /// <summary>
        /// Realiza a gravação na base de dados
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Saves the whole list, shows progress in the MDI status strip, and reports success or
            // failure.
            GravarFormularioRelacaoConjugalBanco();
        }
        #endregion

        #region Mask's Eventos
        private void mtxtCnpj_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }
        #endregion
               
        #region IFomulario
        public void Salvar()
        {
            try
            {
                // The whole in-memory list is translated and saved in one call. The button is
                // disabled, and the change flag cleared, only when the save succeeds.
                _relacaoConjugalGerenciador.Salvar(_relacaoConjugalEspelho.TraduzirEntidadeOut(_lstRelacaoConjugalEspelho));
                btnSalvar.Enabled = false;
                HouveAlteracao = false;
            }
            catch (Exception ex)
            {
                // Clearing this static flag tells GravarFormularioRelacaoConjugalBanco to skip its
                // success message.
                FormularioMdi._exibirMensagem = false;
                ExibirMensagens.Erro(MdiParent, "Erro", LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
            }
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Resets only the fields and their error marks; the in-memory list and the grid stay as
        /// they are.
        /// </summary>
        public void Limpar()
        {
            LimparCampos();
        }

        public void Validar()
        {
            // Reset first, so only failures from this pass count.
            _erro = false;
            // Runs the standard WinForms validation of the focused control before the explicit
            // checks below.
            Validate();
            // Every check runs even after one fails, so all bad identification and name fields are
            // marked at once. Role and note fields are not part of this pass.
            AtribuirCpfAdministrador();
            AtribuirCpfRelacionamento();
            AtribuirCnpjAdministrador();
            AtribuirCnpjRelacionamento();
            AtribuirNomeAdministrador();
            AtribuirNomeRelacao();
            AtribuirRazaoSocialAdministrador();
            AtribuirRazaoSocialRelacionamento();
        }

        /// <summary>
        /// Change flag exposed through IFormulario. It is cleared at load and after a successful
        /// save, and set after a grid deletion.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Evento que verifica qual informação deve ser exibida na grid quando um registro e selecionado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRelacaoConjugal_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Copies the selected row into the fields for editing.
            SelecionarFormularioRelacaoConjugalGridView();
        }


        #endregion
    }
}
