/*
 * Backs a WinForms MDI child form for editing one kind of document, with combo boxes for company,
 * document type, related document and currency and quantity scale. Each handler pushes its choice
 * into a shared DocumentoGerenciador, which holds the document being edited. Choosing a company
 * loads that company's documents and preselects a related one, while the "include new company"
 * entry opens or activates a company form and waits for its creation event. Choosing any type
 * other than FormularioPadronizacaoEventos hands over to the MDI parent's generic document form
 * and closes this one. While _estaCarregando is set, selection changes made by code do not mark
 * the form as changed.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using System.ComponentModel;
using Torvazo.Formularios.Apresentacao.Interface;
using Microsoft.Reporting.WinForms;
using MetroFramework.Controls;
using Torvazo.Formularios.Utilidades;
using System.Xml.Serialization;
using Application = Microsoft.Office.Interop.Excel.Application;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        /// <summary>
        /// Holds the state of the document being edited; the handlers below read and write the
        /// company register, type, presentation type, scales and related document only through it.
        /// </summary>
        private DocumentoGerenciador _documentoGerenciador = new DocumentoGerenciador();
        private FormularioSecuritizadoraGerenciador _formularioSecuritizadoraGerenciador = new FormularioSecuritizadoraGerenciador();
        private FormularioSecuritizadora _formularioSecuritizadora = new FormularioSecuritizadora();
        private FormularioCompanhia formularioCompanhia;
        private PeriodoFormularioSecuritizadoraGerenciador _periodoSecuritizadoraGerenciador = new PeriodoFormularioSecuritizadoraGerenciador();
        private ValorMobiliarioSecuritizadoraGerenciador _valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador();
        private long _numeroSequencialDocumento = -1;
        /// <summary>
        /// True while code is filling controls, so selection-change handlers skip setting
        /// _houveAlteracao for changes the user did not make.
        /// </summary>
        private bool _estaCarregando = false;
        /// <summary>
        /// Set by user-driven selection changes and cleared just before the form closes itself in
        /// cmbTipoDocumento_SelectedIndexChanged.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Keeps the raw, untranslated exception message of the last handler that failed, while
        /// ProvedorErro shows the translated text when the exception is a ValorInvalidoExcecao.
        /// </summary>
        private string _mensagemErro = string.Empty;
        private int _codigoEmpresa = 0;
        private int _numeroSequencialRegistroNorrovio = 0;
        private int _linhaSelecionada = -1;
        private int _linhaSelecionadaMotivosReapresentacao = -1;
        /// <summary>
        /// Every document of the selected company register, refreshed by
        /// CarregaComboDocumentoRelacionado; the current related document is looked up here so it
        /// can be re-added even when the combo filters would leave it out.
        /// </summary>
        private List<Documento> _documentosExistentes;
        private bool _estaVerificando = false;
        private long _numeroSequencialDocumentoAnterior = 0;
        private long _numeroSequencialDocumentoTrimestreAnterior = 0;
        private List<ControlePorLiteral> _controlePorLiterais = new List<ControlePorLiteral>();
        private List<Control> _controles = new List<Control>();
        private BindingList<MotivoReapresentacaoDocumento> _motivosReapresentacaoDocumento;
        private BindingList<EntidadeEspelhoValorMobiliarioSecuritizadora> _listaValoresMobiliariosFSE;
        private EntidadeEspelhoValorMobiliarioSecuritizadora _entidadeEspelhoValoresMobiliariosFSE;
        private bool _novaVersaoDocumento = false;
        private bool _criarNovaVersao = false;
        public bool CriarNovaVersao
        {
            get { return _criarNovaVersao; }
            set { _criarNovaVersao = value; }
        }
        private bool _criarNovoFormulario = false;
        public bool CriarNovoFormulario
        {
            get { return _criarNovoFormulario; }
            set { _criarNovoFormulario = value; }
        }
        private long _numeroSequencialDocumentoAnteriorNovaVersao = 0;
        public long NumeroSequencialDocumentoAnteriorNovaVersao
        {
            get { return _numeroSequencialDocumentoAnteriorNovaVersao; }
            set { _numeroSequencialDocumentoAnteriorNovaVersao = value; }
        }
        private bool _novoItemMotivoReapresentacao = true;
        private bool _houveAlteracaoEscalaMoeda = false;
        /// <summary>
        /// Exposes the same register number that cmbEmpresas_SelectedIndexChanged stores once a
        /// company with a positive register is chosen.
        /// </summary>
        public int NumeroSequencialRegistroNORROVIO
        {
            get { return _numeroSequencialRegistroNorrovio; }
            set { _numeroSequencialRegistroNorrovio = value; }
        }

        private int _codigoTipoDocumento = 0;
        public int CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        /// <summary>
        /// Buffers of ArquivoImportacaoSecuritizadora records, one list per group of imported
        /// records, created empty with the form.
        /// </summary>
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosDemonstracaoFinanceiraImportacao = new List<ArquivoImportacaoSecuritizadora>();
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosDadosOperacaoImportacao = new List<ArquivoImportacaoSecuritizadora>();
        private List<ArquivoImportacaoSecuritizadora> _listaValoresMobiliariosArquivoImportacaoSecuritizadora = new List<ArquivoImportacaoSecuritizadora>();
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosModificacaoCarteira = new List<ArquivoImportacaoSecuritizadora>();
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosCaracteristicasValoresMobiliarios = new List<ArquivoImportacaoSecuritizadora>();
        private List<ArquivoImportacaoSecuritizadora> _listaRegistrosTextos = new List<ArquivoImportacaoSecuritizadora>();

        private string _errosArquivoImportacao = string.Empty;
        /// <summary>
        /// Header lines are semicolon-separated column names; the first four headers share the same
        /// five leading columns (VALOR_MOBILIARIO through DATA_REFERENCIA). This one has 8 columns
        /// in all, as do the modification and text headers, while operation data has 22 and
        /// security characteristics 13.
        /// </summary>
        private string _strLinhaCabecalhoDemonstracaoFinanceira = "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;NUM_CONTA;DESCRICAO_CONTA;VALOR_CONTA";
        private string _strLinhaCabecalhoModificacaoCarteira = "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;EVENTO;VALOR;JUSTIFICATIVA";
        private string _strLinhaCabecalhoDadosOperacao = "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;AGENTE_FIDUCIARIO;INSTITUICOES_CUSTODIANTES;SEGMENTO_CREDITOS_VINCULADOS;VALOR_AQUISICAO_CREDITOS;DURATION_CARTEIRA_CREDITOS_ANO;DURATION_CARTEIRA_CREDITOS_MES;FORMA_CALCULO_DURATION;TAXAS_MEDIAS_INDEXADORAS_CREDITOS_VINCULADOS;TIPOS_GARANTIA_CIA_SECURITIZADORA;TIPOS_GARANTIA_TERCEIROS;LTV_DATA;LTV_INDICE;VALOR_DEVEDOR_COOBRIGADO1;VALOR_DEVEDOR_COOBRIGADO2;VALOR_DEVEDOR_COOBRIGADO3;VALOR_DEVEDOR_COOBRIGADO4;VALOR_DEVEDOR_COOBRIGADO5";
        private string _strLinhaCabecalhoCaracteristicasValoresMobiliarios = "VALOR_MOBILIARIO;EMISSAO;SERIE;REGIME_FIDUCIARIO;DATA_REFERENCIA;CLASSE;QUANTIDADE;VALOR;DATA_VENCIMENTO;TAXAS_MEDIAS_INDEXADORAS;CLASSIFICACAO_RISCO;NIVEL_SUBORDINACAO;PERIODICIDADE_AMORTIZACAO";
        /// <summary>
        /// Eight columns, the same count as the financial statement and portfolio modification
        /// headers.
        /// </summary>
        private string _strLinhaCabecalhoTextos = "X;X;X;X;X;X;X;X";

        private IContainer components = null;

        public FormularioDocumentoFSE2()
        {
            InitializeComponent();
            // InitializeComponent creates the designer controls first, so whatever
            // ConfigurarApresentacao sets up on them already exists.
            ConfigurarApresentacao();
        }

        #region Eventos

        /// <summary>
        /// Runs when the company combo passes validation. An empty selection or the "include new
        /// company" entry resets the manager's register to 0. Otherwise, if the manager still has
        /// no register (below 1), the selection-changed handler is replayed so the chosen company
        /// is pushed into the manager.
        /// </summary>
        private void cmbEmpresas_Validated(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                string codigoNorrovio = string.Empty;

                if (combo.SelectedItem != null)
                    codigoNorrovio = ((CompanhiaAberta)combo.SelectedItem).CodigoNorrovio;

                // The sentinel entry's CodigoNorrovio holds the translated INCLUIR_NOVA_EMPRESA
                // text, so comparing against that text is how it is told apart from a real
                // company.
                if (combo.SelectedItem == null || codigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                {
                    _documentoGerenciador.AtribuirRegistroNorrovio(0);
                    return;
                }

                // A value of 0 or less means the earlier selection never reached the manager, for
                // example when it failed or came before the register was known.
                int registroNorrovio = _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio();
                if (registroNorrovio < 1)
                {
                    cmbEmpresas_SelectedIndexChanged(sender, e);
                }

            }
            catch (ValorInvalidoExcecao ex)
            {
                //adiciona tradução
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one does not copy the message into
                // _mensagemErro.
                ProvedorErro.SetError(combo, ex.Message);
            }
        }

        private void cmbEmpresas_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                // Both checks test the same flag, so the change mark is set only when the
                // selection did not come from code loading data.
                if (!_estaCarregando)
                {
                    if (!_estaCarregando)
                    {
                        _houveAlteracao = true;
                    }
                }

                if (combo.SelectedItem != null)
                {
                    var codigoNorrovio = ((CompanhiaAberta)combo.SelectedItem).CodigoNorrovio;

                    // Choosing the "include new company" entry clears the manager's register and
                    // brings a company form forward instead of loading documents.
                    if (codigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                    {
                        _documentoGerenciador.LimparRegistroNorrovio();

                        // Activates the first open FormularioCompanhia among the MDI siblings.
                        // This is independent of the null check below, which creates a form
                        // whenever this form holds no reference of its own.
                        foreach (Form frm in MdiParent.MdiChildren)
                        {
                            if (frm is FormularioCompanhia)
                            {
                                frm.Activate();
                                break;
                            }
                        }

                        if (formularioCompanhia == null)
                        {
                            formularioCompanhia = new FormularioCompanhia();
                            formularioCompanhia.Text = LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral;
                            formularioCompanhia.MdiParent = MdiParent;
                            // CompanhiaCriada reports the new register back to this form, and
                            // FormClosed clears the reference so a later request creates a fresh
                            // company form.
                            formularioCompanhia.CompanhiaCriada += new EventHandler(formularioCompanhia_CompanhiaCriada);
                            formularioCompanhia.FormClosed += new FormClosedEventHandler(formularioCompanhia_FormClosed);
                            formularioCompanhia.Show();
                        }
                    }
                    else
                    {
                        // The related-document combo is loaded for every real company, even one
                        // with register 0, but the register is stored in the manager and the field
                        // only when it is positive.
                        int registroNorrovio = ((CompanhiaAberta)combo.SelectedItem).NumeroSequencialRegistroNorrovio;
                        CarregaComboDocumentoRelacionado(registroNorrovio);

                        if (registroNorrovio > 0)
                        {
                            _documentoGerenciador.AtribuirRegistroNorrovio(registroNorrovio);
                            _numeroSequencialRegistroNorrovio = registroNorrovio;
                        }
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                //adiciona tradução
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                // Keeps the untranslated message; ProvedorErro shows the translated literal.
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Pushes the typed requirement number into the manager when focus leaves the box; a
        /// rejected value leaves the error icon on the box and the message in _mensagemErro.
        /// </summary>
        private void txtNumeroExigencia_Leave(object sender, EventArgs e)
        {
            var txt = (TextBoxPadrao)sender;

            ProvedorErro.SetError(txt, string.Empty);

            try
            {
                _documentoGerenciador.AtribuirNumeroExigenciaReapresentacaoNorrovio(txt.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                //adiciona tradução
                ProvedorErro.SetError(txt, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Reacts to a new document type. A type different from the one already in the manager
        /// resets the form and the manager's type-dependent data, then decides whether this form
        /// stays open.
        /// </summary>
        private void cmbTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = (ComboBox)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    _houveAlteracao = true;
                }

                if (combo.SelectedItem != null)
                {
                    int codigoTipoDocumento = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    if (codigoTipoDocumento > 0)
                    {
                        // Only a real change of type clears the form. Reselecting the same type
                        // keeps the data entered so far.
                        if (_documentoGerenciador.RetornarTipoDocumento() != codigoTipoDocumento)
                        {
                            Limpar();
                            _documentoGerenciador.AtribuirTipoDocumento(codigoTipoDocumento);
                            // Presentation type 1 is reset together with the type, and the
                            // presentation combo is then reloaded to match.
                            _documentoGerenciador.AtribuirTipoApresentacao(1); //Normal
                            
                            CarregaComboTipoApresentacao(false);
                        }
                        // GetHashCode on an int-based enum returns its numeric value, so this
                        // compares the enum's code with the selected option code.
                        if (codigoTipoDocumento != TipoDocumento.FormularioPadronizacaoEventos.GetHashCode())
                        {
                            // The MDI parent opens the generic "FormularioDocumento" with the
                            // current register and chosen type. _houveAlteracao is cleared first
                            // so this form closes as having no pending changes.
                            this.Text = "FECHAR";
                            ((FormularioMdi)MdiParent).AbrirFormulario("-1", "FormularioDocumento"
                                , LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral, _numeroSequencialRegistroNorrovio, codigoTipoDocumento);
                            _houveAlteracao = false;
                            Close();
                        }
                        else
                        {
                            // Only the FormularioPadronizacaoEventos type keeps this form open,
                            // and its scale combos depend on the selected type.
                            CarregaComboEscalaMoeda();
                            CarregaComboEscalaQuantidade();
                        }                        
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                //adiciona tradução
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _mensagemErro = ex.Message;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _mensagemErro = ex.Message;
            }
        }

        /// <summary>
        /// Needs a selected item in cmbTipoDocumento, because the scale options are requested from
        /// the MDI parent by that type's option code. A new document whose manager returns scale 0
        /// gets option 1 selected.
        /// </summary>
        private void CarregaComboEscalaMoeda()
        {
            cmbEscalaMoeda.Items.Clear();
            var listaDetalhesDominio = new List<DetalheDominio>();
            listaDetalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboEscalaMoeda(((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao));
            cmbEscalaMoeda.Items.AddRange(listaDetalhesDominio.ToArray());
            var EscalaMoeda = 0;
            EscalaMoeda = _documentoGerenciador.RetornarEscalaMoeda();

            if (EscalaMoeda == 0)
            {
                EscalaMoeda = 1;
            }
            SelecionarItemCombo(cmbEscalaMoeda, EscalaMoeda);
            // DisplayMember is set after the items are added, so the list shows each option's
            // DescricaoOpcaoDominio.
            cmbEscalaMoeda.DisplayMember = "DescricaoOpcaoDominio";
        }
        
        /// <summary>
        /// Mirrors CarregaComboEscalaMoeda for the quantity scale: the options depend on the
        /// selected type, and 0 from the manager falls back to option 1.
        /// </summary>
        private void CarregaComboEscalaQuantidade()
        {
            cmbEscalaQuantidade.Items.Clear();
            var listaDetalhesDominio = new List<DetalheDominio>();
            listaDetalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboEscalaQuantidade(((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao));
            cmbEscalaQuantidade.Items.AddRange(listaDetalhesDominio.ToArray());
            var EscalaQuantidade = 0;
            EscalaQuantidade = _documentoGerenciador.RetornarEscalaQuantidade();

            if (EscalaQuantidade == 0)
            {
                EscalaQuantidade = 1;
            }
            SelecionarItemCombo(cmbEscalaQuantidade, EscalaQuantidade);
            cmbEscalaQuantidade.DisplayMember = "DescricaoOpcaoDominio";
        }        
        
        /// <summary>
        /// Builds the related-document combo for a company register. It lists every unsent
        /// InformeFinanceiro document (empty ProtocoloEntrega), adds one sent document picked by
        /// date and version, and makes sure the manager's current related document is included. It
        /// then selects that document, or for a document not yet saved picks a default candidate.
        /// </summary>
        private void CarregaComboDocumentoRelacionado(int numeroSequencialRegistroNorrovio)
        {
            _documentosExistentes = _documentoGerenciador.ListarPorRegistroNorrovio(numeroSequencialRegistroNorrovio);
            // Sent InformeFinanceiro documents, sorted by NumeroSequencialDocumento in ascending
            // order so the fallback below can take the last one.
            List<Documento> licencasEnviasMesmoUsuarioTrimestreAnterior = _documentosExistentes.FindAll(
                member => member.CodigoTipoDocumento == (int)TipoDocumento.InformeFinanceiro
                           & !String.IsNullOrEmpty(member.ProtocoloEntrega)
                      );
            licencasEnviasMesmoUsuarioTrimestreAnterior.Sort(
                 delegate(Documento m1, Documento m2)
                 {
                     return m1.NumeroSequencialDocumento.CompareTo(m2.NumeroSequencialDocumento);
                 }
             );
            Documento enviadaUltimoTrimestre = null;

            // The related-document number already in the manager is looked up in the full list, so
            // it can be re-added even if the filters leave it out.
            long docRelacionadoTemp = _documentoGerenciador.RetornarDocumentoRelacionado();
            Documento documentoRelacionadoTeste = _documentosExistentes.Find(member => member.NumeroSequencialDocumento == docRelacionadoTemp);

            if (licencasEnviasMesmoUsuarioTrimestreAnterior.Count > 0)
            {
                #region verificação por data e versão do documento
                // Picks the latest reference date and, within that date, the highest version.
                // indiceMaiorDataVersao stays -1 only when no entry has a version above zero, e.g. a single
                // document at version 0.
                int indiceMaiorDataVersao = -1;
                int versao = 0;
                DateTime maiordata = DateTime.MinValue;
                // For entries [D1 v1, D2 v0, D2 v2] with D1 < D2, index 0 is taken first, D2 v0
                // resets versao without taking over, and D2 v2 wins with index 2. If the latest
                // date had only version 0, the index would stay on an older date's entry.
                for (int i = 0; i < licencasEnviasMesmoUsuarioTrimestreAnterior.Count; i++)
                {
                    if (maiordata < licencasEnviasMesmoUsuarioTrimestreAnterior[i].DataReferenciaDocumento)
                    {
                        maiordata = licencasEnviasMesmoUsuarioTrimestreAnterior[i].DataReferenciaDocumento;
                        versao = 0;
                        if (versao < licencasEnviasMesmoUsuarioTrimestreAnterior[i].NumeroVersaoDocumento)
                        {
                            versao = licencasEnviasMesmoUsuarioTrimestreAnterior[i].NumeroVersaoDocumento;
                            indiceMaiorDataVersao = i;
                        }

                    }
                    else
                        if (maiordata == licencasEnviasMesmoUsuarioTrimestreAnterior[i].DataReferenciaDocumento)
                        {
                            if (versao < licencasEnviasMesmoUsuarioTrimestreAnterior[i].NumeroVersaoDocumento)
                            {
                                versao = licencasEnviasMesmoUsuarioTrimestreAnterior[i].NumeroVersaoDocumento;
                                indiceMaiorDataVersao = i;
                            }
                        }
                }
                if (indiceMaiorDataVersao > -1)
                { enviadaUltimoTrimestre = licencasEnviasMesmoUsuarioTrimestreAnterior[indiceMaiorDataVersao]; }
                else
                { enviadaUltimoTrimestre = licencasEnviasMesmoUsuarioTrimestreAnterior[licencasEnviasMesmoUsuarioTrimestreAnterior.Count - 1]; }

                #endregion
            }

            // Unsent InformeFinanceiro documents (empty ProtocoloEntrega) are all offered in the
            // combo.
            List<Documento> licencasTrimestreAtual = _documentosExistentes.FindAll(
                member => member.CodigoTipoDocumento == (int)TipoDocumento.InformeFinanceiro
                & String.IsNullOrEmpty(member.ProtocoloEntrega)
            );

            //junta todas as licenças da empresa selecionada
            List<Documento> listaDocumentos = new List<Documento>();
            listaDocumentos.AddRange(licencasTrimestreAtual);
            if (enviadaUltimoTrimestre != null)
            {
                listaDocumentos.Add(enviadaUltimoTrimestre);
            }
            // The current related document is appended only when it is not already among the
            // offered ones but exists among the company's documents.
            if (docRelacionadoTemp > 0)
            {
                Documento _docRelTemp = listaDocumentos.Find(member => member.NumeroSequencialDocumento == docRelacionadoTemp);
                if (_docRelTemp == null)
                {
                    if (documentoRelacionadoTeste != null)
                    {
                        listaDocumentos.Add(documentoRelacionadoTeste);
                    }
                }
            }

            // Null when the manager has no related document (0) or its number is not in the
            // offered list.
            Documento documentoRelacionadoLista = listaDocumentos.Find(d => d.NumeroSequencialDocumento == docRelacionadoTemp);

            //Verifica se o NumeroSequencialDocumento é igual a zero pois nesse momento deve trazer o Documento que acabou de ser inserido
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() == 0)
            {
                // True when any offered document's reference year equals the current year, which
                // narrows the search below to that year.
                bool trimestreAtualTemLicencas = listaDocumentos.Exists(d => d.DataReferenciaDocumento.Year == DateTime.Now.Year);
                if (documentoRelacionadoLista == null)
                {
                    if (trimestreAtualTemLicencas)
                    {
                        //busca o Documento do ano corrente com o maior número de versão
                        int auxVersao = 0;
                        bool existeEnviadaAnoCorrente = false;
                        // Sent documents take precedence. Each sent one resets auxVersao to 0
                        // until one qualifies, so a sent v1 replaces an unsent v3 picked earlier,
                        // and after that unsent ones are ignored. The comparison is strict, so
                        // version 0 is never chosen.
                        foreach (Documento documentoTemp in listaDocumentos)
                        {
                            if (!String.IsNullOrEmpty(documentoTemp.ProtocoloEntrega))
                            {
                                if (!existeEnviadaAnoCorrente)
                                {
                                    auxVersao = 0;
                                }
                                if (documentoTemp.NumeroVersaoDocumento > auxVersao & documentoTemp.DataReferenciaDocumento.Year == DateTime.Now.Year)
                                {

                                    existeEnviadaAnoCorrente = true;
                                    documentoRelacionadoLista = documentoTemp;
                                    auxVersao = documentoTemp.NumeroVersaoDocumento;
                                }
                            }
                            else
                            {
                                if (!existeEnviadaAnoCorrente)
                                {
                                    if (documentoTemp.NumeroVersaoDocumento > auxVersao & documentoTemp.DataReferenciaDocumento.Year == DateTime.Now.Year)
                                    {
                                        documentoRelacionadoLista = documentoTemp;
                                        auxVersao = documentoTemp.NumeroVersaoDocumento;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //busca o Documento com o maior número de versão
                        int auxVersao = 0;
                        bool existeEnviadaAnoCorrente = false;
                        // Same precedence as above but with no year filter, used when no offered
                        // document falls in the current year.
                        foreach (Documento documentoTemp in listaDocumentos)
                        {
                            if (!String.IsNullOrEmpty(documentoTemp.ProtocoloEntrega))
                            {
                                if (!existeEnviadaAnoCorrente)
                                {
                                    auxVersao = 0;
                                }
                                if (documentoTemp.NumeroVersaoDocumento > auxVersao)
                                {
                                    existeEnviadaAnoCorrente = true;
                                    documentoRelacionadoLista = documentoTemp;
                                    auxVersao = documentoTemp.NumeroVersaoDocumento;
                                }
                            }
                            else
                            {
                                if (!existeEnviadaAnoCorrente)
                                {
                                    if (documentoTemp.NumeroVersaoDocumento > auxVersao)
                                    {
                                        documentoRelacionadoLista = documentoTemp;
                                        auxVersao = documentoTemp.NumeroVersaoDocumento;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The combo is rebuilt from scratch; if no candidate was found, nothing is selected
            // after the Clear.
            cmbDocumentoRelacionado.Items.Clear();
            cmbDocumentoRelacionado.Items.AddRange(listaDocumentos.ToArray());
            if (documentoRelacionadoLista != null)
            {
                cmbDocumentoRelacionado.SelectedItem = documentoRelacionadoLista;
            }
        }

        /// <summary>
        /// The company form sends the created register number as the sender, unboxed here as int. A
        /// positive number reloads the company combo and selects the new company, -1 only returns
        /// focus here, and nothing happens once this form has no MDI parent.
        /// </summary>
        private void formularioCompanhia_CompanhiaCriada(object sender, EventArgs e)
        {
            if (MdiParent != null)
            {
                int registroNorrovio = (int)sender;
                if (registroNorrovio > 0)
                {
                    CarregaComboEmpresas(true);
                    SelecionarComboEmpresa(registroNorrovio, true);
                }
                if (registroNorrovio == -1) this.Focus();
            }
        }

        private void formularioCompanhia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dropping the reference lets the next "include new company" choice create a new
            // company form.
            formularioCompanhia = null;
        }

        /// <summary>
        /// Parameterless overload that passes false to the overload taking a flag.
        /// </summary>
        private void CarregaComboEmpresas()
        {
            CarregaComboEmpresas(false);
        }
        #endregion

        /// <summary>
        /// Designer-created controls for the layout, tabs, combos, date boxes and grids used by the
        /// handlers above.
        /// </summary>
        private MetroPanel panel1;
        private MetroLabel lblEmpresas;
        private MetroLabel lblResponsavelEntrega;
        private MetroLabel lblDocumentoRelacionado;
        private ComboBoxPadrao cmbDocumentoRelacionado;
        private MetroLabel lblProtocoloEntrega;
        private MetroLabel lblVersaoAnteriorDocumento;
        private MetroLabel lblReferencia;
        private MetroLabel lblDataEntrega;
        private MetroLabel lblTipoDocumento;
        private MetroTabControl tabFSE;
        private MetroTabPage tabPage1;
        private MetroTabPage tabPage2;
        private MetroPanel panel2;
        private ButtonPadrao btnSalvar;
        private MetroPanel pnlTipoDocumento;
        private MetroLabel lblMoeda;
        private MetroLabel lblEscalaMoeda;
        private MetroLabel lblEscalaQuantidade;
        private ComboBoxPadrao cmbMoeda;
        private ComboBoxPadrao cmbEscalaMoeda;
        private ComboBoxPadrao cmbEscalaQuantidade;
        private GroupBox gbxExerciciosSociais;
        private MetroLabel lblPeriodoSecuritizadora;
        private ComboBoxPadrao cmbPeriodoSecuritizadora;
        private GroupBox gpbTrimestreAtual;
        private MaskedTextBoxData mtxtDataTerminoTrimestre;
        private MaskedTextBoxData mtxtDataInicioTrimestre;
        private MetroLabel lblDataTerminoTrimestre;
        private MetroLabel lblDataInicioTrimestre;
        private GroupBox gpbExercicioSocial;
        private MaskedTextBoxData mtxtDataTerminoExSo;
        private MaskedTextBoxData mtxtDataInicioExSo;
        private MetroLabel lblDataTerminoExso;
        private MetroLabel lblDataInicioExso;
        private MetroPanel pnlMotivoReapresentacao;
        private GroupBox groupBox1;
        private MetroLabel lblProtocoloIpe;
        private TextBoxNumerico txtProtocoloIpe;
        private GridViewCustomizado dgvMotivosReapresentacoes;
        private TextBoxPadrao txtMotivoReapresentacao;
        private MetroLabel lblMotivoReapresentacao;
        private ReportViewer reportViewer1;
        private DataGridView dgvMotivosReapresentacoesAnteriores;
        private TextBoxPadrao txtNumeroExigencia;
        private MetroLabel lblMotivosReapresentacoesAnteriores;
        private MetroLabel lblNumeroExigencia;
        private ComboBoxPadrao cmbTipoApresentacao;
        private MetroLabel lblTipoApresentacao;
        private MetroPanel panel3;
        private MetroLabel lblEmissao;
        private MetroLabel lblSerie;
        private MetroLabel lblValorMobiliario;
        private ComboBoxPadrao cmbRegimeFiduciario;
        private MetroLabel lblRegimeFiduciario;
        private ComboBoxPadrao cmbValorMobiliario;
        private MetroPanel panel5;
        /// <summary>
        /// Emission and series text boxes come in ten pairs, numbered 0 to 9, each pair on its own
        /// panel.
        /// </summary>
        private TextBoxEmissaoSerie txtSerie_0;
        private TextBoxEmissaoSerie txtEmissao_0;
        private GridViewCustomizado gdvEmissaoSerie;
        private MetroPanel panel13;
        private TextBoxEmissaoSerie txtSerie_9;
        private TextBoxEmissaoSerie txtEmissao_9;
        private MetroPanel panel12;
        private TextBoxEmissaoSerie txtSerie_8;
        private TextBoxEmissaoSerie txtEmissao_8;
        private MetroPanel panel11;
        private TextBoxEmissaoSerie txtSerie_7;
        private TextBoxEmissaoSerie txtEmissao_7;
        private MetroPanel panel10;
        private TextBoxEmissaoSerie txtSerie_6;
        private TextBoxEmissaoSerie txtEmissao_6;
        private MetroPanel panel8;
        private TextBoxEmissaoSerie txtSerie_5;
        private TextBoxEmissaoSerie txtEmissao_5;
        private MetroPanel panel7;
        private TextBoxEmissaoSerie txtSerie_4;
        private TextBoxEmissaoSerie txtEmissao_4;
        private MetroPanel panel6;
        private TextBoxEmissaoSerie txtSerie_3;
        private TextBoxEmissaoSerie txtEmissao_3;
        private MetroPanel panel4;
        private TextBoxEmissaoSerie txtSerie_2;
        private TextBoxEmissaoSerie txtEmissao_2;
        private TextBoxEmissaoSerie txtSerie_1;
        private MetroPanel panel9;
        private TextBoxEmissaoSerie txtEmissao_1;
        private MetroPanel panel14;
        private Button btnAdicionarEmissao;
        private Button btnImportacaoArquivoSec;
    }
}
