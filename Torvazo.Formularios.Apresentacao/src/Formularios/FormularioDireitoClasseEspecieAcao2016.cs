/*
 * Windows Forms screen that edits the list of rights records for share species and classes
 * belonging to the document selected in the MDI parent. Load builds the Documento and a
 * DireitoClasseEspecieAcaoNovoGerenciador, fills seven domain combos that each carry a blank entry
 * at index 0, turns the manager's records into DireitoClasseEspecieAcaoEspelho rows in a
 * BindingList bound to the grid, and shows the first row. The controls' SelectedIndexChanged,
 * Leave and Validated handlers write each value into the manager's current record unless
 * _adicionaRegistro is set. The grid's include, delete and save buttons move between rows and
 * rebuild mirror rows from the manager, and the Salvar button persists through the manager and
 * reloads the grid.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    using System;
    using System.Windows.Forms;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Gerenciador;
    using Excecoes;
    using System.Collections.Generic;
    using Utilidades;
    using Apresentacao.Controles;
    using Torvazo.Formularios.Apresentacao.Interface;
    using System.ComponentModel;

    /// <summary>
    ///     Cadastro Direito das Espécies e Classes das Ações.
    /// </summary>
    public class FormularioDireitoClasseEspecieAcao2016 : FormularioBase, IFormulario
    {
        #region VARIAVEIS

        /// <summary>
        ///     Componente combo Classe Ação.
        /// </summary>
        private ComboBox cboClasseAcao;

        /// <summary>
        ///     Componente label Tipo Ação.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblClasseAcao;

        /// <summary>
        ///     Componente texto Direitos de Dividendo.
        /// </summary>
        private TextBoxPadrao txtTextoDireitoDividendo;

        /// <summary>
        ///     Componente label Direito Dividendo.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblDireitoDividendo;

        /// <summary>
        ///     Componente combo Direito Voto.
        /// </summary>
        private ComboBox cboDireitoVoto;

        /// <summary>
        ///     Direito de Voto.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblDireitoVoto;

        /// <summary>
        ///     Componente texto descrição do Voto Restrito.
        /// </summary>
        private TextBoxPadrao txtDescricaoVotoRestrito;

        /// <summary>
        ///     Componente label descrição do voto restrito.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblDescricaoVotoRestrito;

        /// <summary>
        ///     Componente combo Conversibilidade.
        /// </summary>
        private ComboBox cboConversibilidade;

        /// <summary>
        ///     Componente label Conversibilidades.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblConversibilidade;

        /// <summary>
        ///     Componente mais validação Condição da conversibilidade e efeitos sobre o Capital Social.
        /// </summary>
        private TextBoxPadrao txtCondicaoConversibilidadeEfeitosCapitalSocial;

        /// <summary>
        ///     Condição da conversibilidade e efeitos sobre o Capital Social.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblCondicaoConversibilidadeEfeitoCapitalSocial;

        /// <summary>
        ///     Componente mais validação da descrição das características do reembolso de capital.
        /// </summary>
        private TextBoxPadrao txtDescricaoCaracteristicaReembolso;

        /// <summary>
        ///     Componente label da descrição das características do reembolso de capital.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblDescricaoCaracteristicasReembolso;

        /// <summary>
        ///     Combo de direitos ao reembolso.
        /// </summary>
        private ComboBox cboDireitoReembolsoCapital;

        /// <summary>
        ///     Direitos ao reembolso.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblDireitoReembolsoCapital;

        /// <summary>
        ///     Label da Porcentagem.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblPercentual;

        /// <summary>
        ///     Descrição da restrição
        /// </summary>
        private TextBoxPadrao txtDescricaoRestricao;

        /// <summary>
        ///     Descrição do Label da restrição a circulação
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblDescricaoRestricao;

        /// <summary>
        ///     Combo box da restrição da circulação.
        /// </summary>
        private ComboBox cboRestricaoCirculacao;

        /// <summary>
        ///     Label da restrição da circulação.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblRestricaoCirculacao;

        /// <summary>
        ///     Condições para alterações dos direitos
        /// </summary>
        private TextBoxPadrao txtCondicoesAlteracaoDireitos;

        /// <summary>
        ///     Label da condição para alterações dos direitos.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblCondicoesAlteracaoDireitos;

        /// <summary>
        ///     Outras caracteristicas relevantes.
        /// </summary>
        private TextBoxPadrao txtOutrasCaracteristicas;

        /// <summary>
        ///     Label de outras caracteristicas relevantes.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblOutrasCaracteristicas;

        /// <summary>
        ///     Combo de espécie ações Cda.
        /// </summary>
        private ComboBox cboEspecieAcoesCda;

        /// <summary>
        ///     Label de espécie ações ou CDA.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblEspecieAcaoCda;

        /// <summary>
        ///     Grid.
        /// </summary>
        private GridViewCustomizado dtgDireitos;

        /// <summary>
        ///     Componente toolbar Salvar.
        /// </summary>
        private ButtonPadrao btnSalvar;

        /// <summary>
        ///     Componente de validação da Porcentagem Tag Along
        /// </summary>
        private TextBoxPorcentagem txtPercentualTagAlong;

        /// <summary>
        ///     Label do símbolo de percentual.
        /// </summary>
        private MetroFramework.Controls.MetroLabel label1;

        /// <summary>
        ///     Hipoteses de resgate.
        /// </summary>
        private TextBoxPadrao txtHipotesesResgateFormulaCalculoValorResgate;

        /// <summary>
        ///     Label do campo hipóteses de resgate e fórmula de cálculo do valor de resgate.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblHipotesesResgateFormulaCalculoValorResgate;

        /// <summary>
        ///     Componente combo de resgate.
        /// </summary>
        private ComboBox cboResgatavel;

        /// <summary>
        ///     Label do campo de resgate.
        /// </summary>
        private MetroFramework.Controls.MetroLabel lblResgatavel;

        /// <summary>
        /// Entidade documento.
        /// </summary>
        private Documento _documento = null;

        /// <summary>
        /// Gerenciador do documento.
        /// </summary>
        private DocumentoGerenciador _documentoGerenciador = null;

        /// <summary>
        /// Gerenciador Direito.
        /// </summary>
        private DireitoClasseEspecieAcaoNovoGerenciador _direitoGerenciador = null;
        
        /// <summary>
        /// Objeto que contém os valores selecionados para enviar para o grid.
        /// </summary>
        [Serializable]
        public class DireitoClasseEspecieAcaoEspelho
        {
            /// <summary>
            /// Variável que representa a propriedade NumeroIdentificacaoDireitoEspecieClasse
            /// </summary>
            private int _numeroIdentificacaoDireitoEspecieClasse;

            /// <summary>
            /// Variavel que representa a propriedade CodigoEspecieAcao
            /// </summary>
            private long _codigoEspecieAcao;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoEspecieAcao
            /// </summary>
            private string _descricaoEspecieAcao;

            /// <summary>
            /// Variavel que representa a propriedade CodigoClasseAcaoPreferencial
            /// </summary>
            private long _codigoClasseAcaoPreferencial;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoClasseAcaoPreferencial
            /// </summary>
            private string _descricaoClasseAcaoPreferencial;

            /// <summary>
            /// Váriavel que representa a propriedade PercentualTagAlong
            /// </summary>
            private decimal _percentualTagAlong;

            /// <summary>
            /// Variavel que representa a propriedade TextoDireitoDividendo
            /// </summary>
            private string _textoDireitoDividendo;

            /// <summary>
            /// Variavel que representa a propriedade IndicadorDireitoVoto
            /// </summary>
            private long _indicadorDireitoVoto;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoIndicadorDireitoVoto
            /// </summary>
            private string _descricaoIndicadorDireitoVoto;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoVotoRestrito
            /// </summary>
            private string _descricaoVotoRestrito;

            /// <summary>
            /// Variavel qie representa a propriedade IndicadorConversibilidade
            /// </summary>
            private long _indicadorConversibilidade;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoIndicadorConversibilidade
            /// </summary>
            private string _descricaoIndicadorConversibilidade;

            /// <summary>
            /// Variavel que representa a propriedade CondicaoConversibilidadeEfeitoCapitalSocial
            /// </summary>
            private string _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;

            /// <summary>
            /// Variavel que representa a propriedade IndicadorDireitoReembolsoCapital
            /// </summary>
            private long _indicadorDireitoReembolsoCapital;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoIndicadorDireitoReembolsoCapital
            /// </summary>
            private string _descricaoIndicadorDireitoReembolsoCapital;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoCaracteristicaReembolsoCapital
            /// </summary>
            private string _descricaoCaracteristicaReembolsoCapital;

            /// <summary>
            /// Variavel que representa a propriedade IndicadorRestricaoCirculacao
            /// </summary>
            private long _indicadorRestricaoCirculacao;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoIndicadorRestricaoCirculacao
            /// </summary>
            private string _descricaoIndicadorRestricaoCirculacao;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoRestricaoCirculacao
            /// </summary>
            private string _descricaoRestricaoCirculacao;
            
            /// <summary>
            /// Variavel que representa a propriedade CodigoIdentificacaoDireitoClasseEspecieAcaoResgatavel
            /// </summary>
            private int _codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel;

            /// <summary>
            /// Variavel que representa a propriedade IdentificacaoDireitoClasseEspecieAcaoResgatavel
            /// </summary>
            private string _identificacaoDireitoClasseEspecieAcaoResgatavel;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoFormularCalculoResgatavel
            /// </summary>
            private string _descricaoFormularCalculoResgatavel;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoCondicaoAlteracaoDireito
            /// </summary>
            private string _descricaoCondicaoAlteracaoDireito;

            /// <summary>
            /// Variavel que representa a propriedade DescricaoOutraCaracteristicaRelevante
            /// </summary>
            private string _descricaoOutraCaracteristicaRelevante;

            /// <summary>
            /// Variavel que representa o tipo de ação realizada sobre a entidade espelho
            /// </summary>
            private TipoAcaoRealizada _tipoAcaoRealizada;

            /// <summary>
            /// Construtor padrão.
            /// </summary>
            public DireitoClasseEspecieAcaoEspelho()
            {
                // Every string starts empty and every code at zero, the same values
                // PreparaEntidadeEspelho uses for "no option", so a mirror built here and then
                // filled field by field has no null text unless the entity supplies one.
                _numeroIdentificacaoDireitoEspecieClasse = 0;
                _codigoEspecieAcao = 0;
                _descricaoEspecieAcao = string.Empty;
                _codigoClasseAcaoPreferencial = 0;
                _descricaoClasseAcaoPreferencial = string.Empty;
                _percentualTagAlong = 0.0M;
                _textoDireitoDividendo = string.Empty;
                _indicadorDireitoVoto = 0;
                _descricaoIndicadorDireitoVoto = string.Empty;
                _descricaoVotoRestrito = string.Empty;
                _indicadorConversibilidade = 0;
                _descricaoIndicadorConversibilidade = string.Empty;
                _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = string.Empty;
                _indicadorDireitoReembolsoCapital = 0;
                _descricaoIndicadorDireitoReembolsoCapital = string.Empty;
                _descricaoCaracteristicaReembolsoCapital = string.Empty;
                _indicadorRestricaoCirculacao = 0;
                _descricaoIndicadorRestricaoCirculacao = string.Empty;
                _descricaoRestricaoCirculacao = string.Empty;
                _descricaoCondicaoAlteracaoDireito = string.Empty;
                _descricaoOutraCaracteristicaRelevante = string.Empty;
                // PreparaEntidadeEspelho builds rows through this constructor and never sets the
                // action kind, so every grid row keeps Nenhum here.
                _tipoAcaoRealizada = TipoAcaoRealizada.Nenhum;
                _codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel = 0;
                _identificacaoDireitoClasseEspecieAcaoResgatavel = string.Empty;
                _descricaoFormularCalculoResgatavel = string.Empty;
            }

            /// <summary>
            /// Construtor carregamento.
            /// </summary>
            public DireitoClasseEspecieAcaoEspelho(int numeroIdentificacaoDireitoEspecieClasse, long codigoEspecieAcao,
                string descricaoEspecieAcao, long codigoClasseAcaoPreferencial, string descricaoClasseAcaoPreferencial,
                decimal percentualTagAlong, string textoDireitoDividendo, long indicadorDireitoVoto,
                string descricaoIndicadorDireitoVoto, string descricaoVotoRestrito, long indicadorConversibilidade,
                string descricaoIndicadorConversibilidade, string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial,
                long indicadorDireitoReembolsoCapital, string descricaoIndicadorDireitoReembolsoCapital,
                string descricaoCaracteristicaReembolsoCapital, long indicadorRestricaoCirculacao,
                string descricaoIndicadorRestricaoCirculacao, string descricaoRestricaoCirculacao,
                string descricaoCondicaoAlteracaoDireito, string descricaoOutraCaracteristicaRelevante, TipoAcaoRealizada tipoAcaoRealizada,
                int codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel, string identificacaoDireitoClasseEspecieAcaoResgatavel,
                string descricaoFormularCalculoResgatavel)
            {
                // Each argument is copied into its field with no checks, so unlike the default
                // constructor a null string argument stays null.
                _numeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
                _codigoEspecieAcao = codigoEspecieAcao;
                _descricaoEspecieAcao = descricaoEspecieAcao;
                _codigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
                _descricaoClasseAcaoPreferencial = descricaoClasseAcaoPreferencial;
                _percentualTagAlong = percentualTagAlong;
                _textoDireitoDividendo = textoDireitoDividendo;
                _indicadorDireitoVoto = indicadorDireitoVoto;
                _descricaoIndicadorDireitoVoto = descricaoIndicadorDireitoVoto;
                _descricaoVotoRestrito = descricaoVotoRestrito;
                _indicadorConversibilidade = indicadorConversibilidade;
                _descricaoIndicadorConversibilidade = descricaoIndicadorConversibilidade;
                _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
                _indicadorDireitoReembolsoCapital = indicadorDireitoReembolsoCapital;
                _descricaoIndicadorDireitoReembolsoCapital = descricaoIndicadorDireitoReembolsoCapital;
                _descricaoCaracteristicaReembolsoCapital = descricaoCaracteristicaReembolsoCapital;
                _indicadorRestricaoCirculacao = indicadorRestricaoCirculacao;
                _descricaoIndicadorRestricaoCirculacao = descricaoIndicadorRestricaoCirculacao;
                _descricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
                _descricaoCondicaoAlteracaoDireito = descricaoCondicaoAlteracaoDireito;
                _descricaoOutraCaracteristicaRelevante = descricaoOutraCaracteristicaRelevante;
                _tipoAcaoRealizada = tipoAcaoRealizada;
                _codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel = codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel;
                _identificacaoDireitoClasseEspecieAcaoResgatavel = identificacaoDireitoClasseEspecieAcaoResgatavel;
                _descricaoFormularCalculoResgatavel = descricaoFormularCalculoResgatavel;
            }

            /// <summary>
            /// Propriedade que representa o numero de identificação da identificação da classe e especie da ação
            /// </summary>
            public int NumeroIdentificacaoDireitoEspecieClasse
            {
                // Identifier of the stored record, flagged false in ConfigurarGrid's visibility
                // map. The grid save and row-selection handlers read it back from the row and pass
                // it to AtribuirNumeroIdentificacaoDireitoEspecieClasse, so an altered row keeps
                // the identifier it was loaded with.
                get { return _numeroIdentificacaoDireitoEspecieClasse; }
                set { _numeroIdentificacaoDireitoEspecieClasse = value; }
            }

            /// <summary>
            /// Propriedade que representa o código da especie da ação
            /// </summary>
            public long CodigoEspecieAcao
            {
                // Option code of the species combo, where 0 stands for the blank entry at index 0.
                // When a row is shown, SelecionarComboEspecieAcaoCda scans the combo for an item
                // whose Dominio.CodigoOpcao equals this value.
                get { return _codigoEspecieAcao; }
                set { _codigoEspecieAcao = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição do código da especia da ação
            /// </summary>
            public string DescricaoEspecieAcao
            {
                // Grid text for the species. PreparaEntidadeEspelho leaves it empty for code 0 and
                // otherwise asks the manager's SelecionarEspecieAcaoOuCda for it.
                get { return _descricaoEspecieAcao; }
                set { _descricaoEspecieAcao = value; }
            }

            /// <summary>
            /// Proriedade que representa o código da classe da ação do tipo prefrencial
            /// </summary>
            public long CodigoClasseAcaoPreferencial
            {
                // Class code, which can only be non-zero through the class combo; the species
                // handler keeps that combo enabled only for species option code 2 and otherwise
                // resets it to index 0, which writes class code 0.
                get { return _codigoClasseAcaoPreferencial; }
                set { _codigoClasseAcaoPreferencial = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição da classe da ação do tipo preferencial
            /// </summary>
            public string DescricaoClasseAcaoPreferencial
            {
                // Grid text for the class: empty for code 0, otherwise returned by
                // SelecionarClasseAcaoPreferencial.
                get { return _descricaoClasseAcaoPreferencial; }
                set { _descricaoClasseAcaoPreferencial = value; }
            }

            /// <summary>
            /// Propriedade que representa o percentual tag al long
            /// </summary>
            public decimal PercentualTagAlong
            {
                // Decimal tag-along value. ConfigurarGrid right-aligns its column, and
                // ApresentarDireitoSelecionado writes it back to the percentage box with
                // ToString().
                get { return _percentualTagAlong; }
                set { _percentualTagAlong = value; }
            }

            /// <summary>
            /// Propriedade que representa o texto do direito do dividendo
            /// </summary>
            public string TextoDireitoDividendo
            {
                // Free text from the dividend box, which the designer limits to 1000 characters.
                get { return _textoDireitoDividendo; }
                set { _textoDireitoDividendo = value; }
            }

            /// <summary>
            /// Propriedade que representa o indicador do direito de voto
            /// </summary>
            public long IndicadorDireitoVoto
            {
                // Voting option code. Option 3 is the only one for which the voting combo handler
                // leaves the restricted-vote box enabled; any other option empties and disables
                // it.
                get { return _indicadorDireitoVoto; }
                set { _indicadorDireitoVoto = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição da opção selecionada para o direito de voto
            /// </summary>
            public string DescricaoIndicadorDireitoVoto
            {
                // Grid text for the voting option: empty for code 0, otherwise returned by
                // SelecionarDireitoVoto.
                get { return _descricaoIndicadorDireitoVoto; }
                set { _descricaoIndicadorDireitoVoto = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição para o caso do voto restrito
            /// </summary>
            public string DescricaoVotoRestrito
            {
                // Restricted-vote text, shown in the box that only voting option 3 keeps enabled.
                get { return _descricaoVotoRestrito; }
                set { _descricaoVotoRestrito = value; }
            }

            /// <summary>
            /// Propriedade que representa o indicador de conversibilidade
            /// </summary>
            public long IndicadorConversibilidade
            {
                // Convertibility option code. Option 1 is the only one for which the combo handler
                // keeps the condition box enabled.
                get { return _indicadorConversibilidade; }
                set { _indicadorConversibilidade = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição selecionada do indicador de conversibilidade
            /// </summary>
            public string DescricaoIndicadorConversibilidade
            {
                // Grid text for the convertibility option, looked up through
                // SelecionarConversibilidade unless the code is 0.
                get { return _descricaoIndicadorConversibilidade; }
                set { _descricaoIndicadorConversibilidade = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição da condição de conversibilidade e efeito sobre o capital social
            /// </summary>
            public string DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial
            {
                // Condition text tied to convertibility option 1; the box holding it is limited to
                // 1000 characters.
                get { return _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial; }
                set { _descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = value; }
            }

            /// <summary>
            /// Propriedade que representa o indicador do direito a reembolso do capital
            /// </summary>
            public long IndicadorDireitoReembolsoCapital
            {
                // Reimbursement option code. Option 1 is the only one for which the combo handler
                // keeps the characteristics box enabled.
                get { return _indicadorDireitoReembolsoCapital; }
                set { _indicadorDireitoReembolsoCapital = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição do indicador selecionado do direito a reembolso do capital
            /// </summary>
            public string DescricaoIndicadorDireitoReembolsoCapital
            {
                // Grid text for the reimbursement option, looked up through
                // SelecionarDireitoReembolsoCapital unless the code is 0.
                get { return _descricaoIndicadorDireitoReembolsoCapital; }
                set { _descricaoIndicadorDireitoReembolsoCapital = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição das caracteristicas do reembolso do capital
            /// </summary>
            public string DescricaoCaracteristicaReembolsoCapital
            {
                // Characteristics text tied to reimbursement option 1.
                get { return _descricaoCaracteristicaReembolsoCapital; }
                set { _descricaoCaracteristicaReembolsoCapital = value; }
            }

            /// <summary>
            /// Propriedade que representa o indicador de restrição da circulação
            /// </summary>
            public long IndicadorRestricaoCirculacao
            {
                // Circulation-restriction option code. Option 1 is the only one for which the
                // combo handler keeps the restriction description box enabled.
                get { return _indicadorRestricaoCirculacao; }
                set { _indicadorRestricaoCirculacao = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição do indicador selecionado da restrição da circulação
            /// </summary>
            public string DescricaoIndicadorRestricaoCirculacao
            {
                // Grid text for the restriction option, looked up through
                // SelecionarRestricaoCirculacao unless the code is 0.
                get { return _descricaoIndicadorRestricaoCirculacao; }
                set { _descricaoIndicadorRestricaoCirculacao = value; }
            }

            /// <summary>
            /// Propriedade que representa a descrição da restrição da circulação
            /// </summary>
            public string DescricaoRestricaoCirculacao
            {
                // Restriction description tied to restriction option 1.
                get { return _descricaoRestricaoCirculacao; }
                set { _descricaoRestricaoCirculacao = value; }
            }

            /// <summary>
            /// Propriedade que representa o codigo o resgate.
            /// </summary>
            public int CodigoIdentificacaoDireitoClasseEspecieAcaoResgatavel
            {
                // Redemption option code, read from the entity's nested Dominio.CodigoOpcao. It is
                // an int, unlike the long codes above, and option 1 is the only one that enables
                // the hypotheses box.
                get { return _codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel; }
                set { _codigoIdentificacaoDireitoClasseEspecieAcaoResgatavel = value; }
            }

            /// <summary>
            /// Propriedade que representa o resgate.
            /// </summary>
            public string IdentificacaoDireitoClasseEspecieAcaoResgatavel
            {
                // Redemption option text, copied from the entity's DescricaoOpcaoDominio instead
                // of being looked up through the manager as the other option texts are.
                get { return _identificacaoDireitoClasseEspecieAcaoResgatavel; }
                set { _identificacaoDireitoClasseEspecieAcaoResgatavel = value; }
            }

            /// <summary>
            /// Propriedade que representa a fórmula de calculo e hipotese de resgate.
            /// </summary>
            public string DescricaoFormularCalculoResgatavel
            {
                // Hypotheses and formula text, filled from the entity's DescHipotesedeResgate and
                // written into the hypotheses box when a row is shown.
                get { return _descricaoFormularCalculoResgatavel; }
                set { _descricaoFormularCalculoResgatavel = value; }
            }

            /// <summary>
            /// Propriedade que que representa a condição de alteração direito
            /// </summary>
            public string DescricaoCondicaoAlteracaoDireito
            {
                // Text of the conditions for changing the rights, shown in a 1000-character box.
                get { return _descricaoCondicaoAlteracaoDireito; }
                set { _descricaoCondicaoAlteracaoDireito = value; }
            }

            /// <summary>
            /// Propriedae que representa a descrição outras caracteristicas relevantes
            /// </summary>
            public string DescricaoOutraCaracteristicaRelevante
            {
                // Text of other relevant characteristics, shown in a 1000-character box.
                get { return _descricaoOutraCaracteristicaRelevante; }
                set { _descricaoOutraCaracteristicaRelevante = value; }
            }

            /// <summary>
            /// Propriedade que representa o tipo de ação realizada 0 para incluir e 1 para alterar
            /// </summary>
            public TipoAcaoRealizada TipoAcaoRealizada
            {
                // Flagged false in the grid map. PreparaEntidadeEspelho leaves it at its default;
                // the grid save handler gives the action kind to the manager through
                // AtribuirTipoAcaoRealizada.
                get { return _tipoAcaoRealizada; }
                set { _tipoAcaoRealizada = value; }
            }
        }

        /// <summary>
        /// Binding list espelho das classes de especie
        /// </summary>
        private BindingList<DireitoClasseEspecieAcaoEspelho> _bindingListDireitoEspelho = new BindingList<DireitoClasseEspecieAcaoEspelho>();

        /// <summary>
        /// Variavel que armazena o index da linha a ser alterada e salva
        /// </summary>
        private int _linhaSelecionada = -1;

        /// <summary>
        /// Variavel que armazena o index da linha pra caso da inclusão
        /// </summary>
        private int _linhaSelecionadaAntesIncluir = -1;

        /// <summary>
        /// Variavel que armazena o status se adiciona um registro ou não
        /// </summary>
        private bool _adicionaRegistro = false;

        /// <summary>
        /// Armazena o status se o botão salvar que de fato chamou o método
        /// </summary>
        private bool _isBotaoSalvar = false;

        /// <summary>
        /// Armazena se exceção ocorreu no processamento no método
        /// </summary>
        private bool _houveExcecao = false;

        /// <summary>
        /// Container dos componentes.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion


        /// <summary>
        /// Only the controls are built here. Loading waits for Load, because PopularObjetos reads
        /// MdiParent, which can only be assigned after the form has been constructed.
        /// </summary>
        public FormularioDireitoClasseEspecieAcao2016()
        {
            InitializeComponent();
        }

        private void FormularioDireitoClasseEspecieAcao2016_Load(object sender, EventArgs e)
        {
            // The grid stays flagged as loading through all of Load, including the first-row
            // selection below; only the Shown handler clears the flag.
            dtgDireitos.EstaCarregando = true;

            // Must run first: it creates _documento and _direitoGerenciador, and every later step
            // dereferences one of them.
            PopularObjetos();

            // Both flags are set on the manager before any combo is filled, because filling and
            // clearing combos fires their SelectedIndexChanged handlers, and those handlers write
            // to the manager.
            _direitoGerenciador.AtribuirPrimeiroAcesso(true);
            _direitoGerenciador.CarregamentoInicial = true;

            // The combos are filled before LimpaCampos, which sets SelectedIndex to 0 on each of
            // them; on an empty combo that throws ArgumentOutOfRangeException, and the blank entry
            // each Popula method inserts guarantees that index 0 exists.
            PopulaComboEspecieAcao();
            PopulaComboClasseAcaoPreferencial();
            PopulaComboDireitoVoto();
            PopulaComboConversibilidade();
            PopulaComboDireitoReembolsoCapital();
            PopulaComboRestricaoCirculacao();
            PopulaComboResgatavel();
            // Clearing first leaves every combo on the blank entry, so the dependent text boxes
            // start empty and disabled before any row is shown.
            LimpaCampos();
            // CarregarGrid fills the binding list before ConfigurarControles reads its count to
            // decide whether the save button starts enabled.
            CarregarGrid();
            ConfigurarControles();
            // The handlers are called directly with a null EventArgs, so each dependent control
            // gets its Enabled state for the current selection even when no index change fired the
            // event.
            cboEspecieAcoesCda_SelectedIndexChanged(cboEspecieAcoesCda, null);
            cboClasseAcao_SelectedIndexChanged(cboClasseAcao, null);
            cboDireitoVoto_SelectedIndexChanged(cboDireitoVoto, null);
            cboConversibilidade_SelectedIndexChanged(cboConversibilidade, null);
            cboDireitoReembolsoCapital_SelectedIndexChanged(cboDireitoReembolsoCapital, null);
            cboRestricaoCirculacao_SelectedIndexChanged(cboRestricaoCirculacao, null);
            cboResgatavel_SelectedIndexChanged(cboResgatavel, null);

            // Seleciona o primeiro da grid
            if(_bindingListDireitoEspelho.Count > 0)
            {
                dtgDireitos.SelecionarItem(0);
            }
            
            // When the grid reports a selected row, its values are copied into the controls;
            // otherwise the blank fields left by LimpaCampos stay.
            if (dtgDireitos.LinhaSelecionada > -1)
            {
                ApresentarDireitoSelecionado(dtgDireitos.LinhaSelecionada);
            }

            // _linhaSelecionada tracks the grid row from here on, and the delete, save and
            // row-selection handlers read it.
            _linhaSelecionada = dtgDireitos.LinhaSelecionada;
            // Removes error icons that the handlers may have set while the combos were being
            // filled and selected.
            RetiraImagemErro();

            // The manager's initial-load flag goes off only after every programmatic selection
            // above is done.
            _direitoGerenciador.CarregamentoInicial = false;
            // Runs last, after every handler has toggled Enabled, so whatever it does to the
            // controls based on ProtocoloEntrega is not undone by the steps above.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Apresenta o registro selecionado
        /// </summary>
        private void ApresentarDireitoSelecionado(int indice)
        {
            // Seleciona a especie de ação
            LimpaCampos();
            // Selecting the species fires its handler, which enables the class combo only for
            // option 2 and otherwise resets it, so the class must be selected after the species.
            SelecionarComboEspecieAcaoCda(_bindingListDireitoEspelho[indice].CodigoEspecieAcao);
            SelecionarComboClasseAcaoPreferencial(_bindingListDireitoEspelho[indice].CodigoClasseAcaoPreferencial);
            // Written with the current culture's ToString(); the Leave handler reads the box back
            // later with Decimal.Parse and Idioma.Cultura.
            txtPercentualTagAlong.Text = _bindingListDireitoEspelho[indice].PercentualTagAlong.ToString();
            // Assigning Text raises no Leave event, so text values are not pushed to the manager
            // here; only the combo selections are, through their SelectedIndexChanged handlers.
            txtTextoDireitoDividendo.Text = _bindingListDireitoEspelho[indice].TextoDireitoDividendo;
            SelecionarComboDireitoVoto(_bindingListDireitoEspelho[indice].IndicadorDireitoVoto);
            // Written after the voting combo because that combo's handler empties this box
            // whenever the option is not 3. With option 3 the text is kept in an enabled box; with
            // any other option it lands in a disabled one.
            txtDescricaoVotoRestrito.Text = _bindingListDireitoEspelho[indice].DescricaoVotoRestrito;
            SelecionarComboConversibilidade(_bindingListDireitoEspelho[indice].IndicadorConversibilidade);
            // Follows the convertibility combo for the same reason: its handler empties this box
            // unless the option is 1.
            txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = _bindingListDireitoEspelho[indice].DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            SelecionarComboDireitoReembolsoCapital(_bindingListDireitoEspelho[indice].IndicadorDireitoReembolsoCapital);
            // Follows the reimbursement combo, whose handler empties this box unless the option is
            // 1.
            txtDescricaoCaracteristicaReembolso.Text = _bindingListDireitoEspelho[indice].DescricaoCaracteristicaReembolsoCapital;
            SelecionarComboRestricaoCirculacao(_bindingListDireitoEspelho[indice].IndicadorRestricaoCirculacao);
            // Follows the restriction combo, whose handler empties this box unless the option is
            // 1.
            txtDescricaoRestricao.Text = _bindingListDireitoEspelho[indice].DescricaoRestricaoCirculacao;
            txtCondicoesAlteracaoDireitos.Text = _bindingListDireitoEspelho[indice].DescricaoCondicaoAlteracaoDireito;
            txtOutrasCaracteristicas.Text = _bindingListDireitoEspelho[indice].DescricaoOutraCaracteristicaRelevante;
            // The int redemption code widens to the long parameter. The hypotheses text is written
            // on the next line, after the combo handler has enabled or emptied its box.
            SelecionarComboResgatavel(_bindingListDireitoEspelho[indice].CodigoIdentificacaoDireitoClasseEspecieAcaoResgatavel);
            txtHipotesesResgateFormulaCalculoValorResgate.Text = _bindingListDireitoEspelho[indice].DescricaoFormularCalculoResgatavel;

            // Após o preenchimento de tudo atualiza o gerenciador
            _direitoGerenciador.SelecionarDireitoClasseEspecieAcao(indice);
        }

        private void FormularioDireitoClasseEspecieAcao2016_Shown(object sender, EventArgs e)
        {
            // Clears the manager flag a second time once the form is on screen; the grid's loading
            // flag is cleared only here, so the grid stays in loading mode for the whole of Load.
            _direitoGerenciador.CarregamentoInicial = false;
            dtgDireitos.EstaCarregando = false;
        }

        private void PopularObjetos()
        {
            // A fresh Documento is built and filled from DocumentoGerenciador, keyed by the
            // sequential number of the document selected in the MDI parent.
            _documento = new Documento();
            // The cast requires an MDI parent of type FormularioMdi: another parent type throws
            // InvalidCastException, and no parent gives a null reference when DocumentoSelecionado
            // is read.
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            // Document type and the literal and field-group version numbers read here are what
            // ConfigurarControles later uses to load label resources.
            _documento.CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = _documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = _documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.DataReferenciaDocumento = _documentoGerenciador.RetornarDataReferencia();
            // The delivery protocol read here is what Load and the row-selection handler pass to
            // DesabilitarCamposDocumentoEntregue.
            _documento.ProtocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();
            // The manager is created last, keyed by the same sequential number; from here on all
            // record editing goes through it.
            _direitoGerenciador = new DireitoClasseEspecieAcaoNovoGerenciador(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        ///     Carrega os dados na tela.
        /// </summary>
        private void CarregarGrid()
        {
            // CarregarEntidadesEspelho appends to _bindingListDireitoEspelho without clearing it,
            // so btnSalvar_Click replaces the list with a new instance before calling this.
            CarregarEntidadesEspelho();
            // ConfigurarGrid rebinds the grid to the current list instance, which is what makes a
            // replaced list visible.
            ConfigurarGrid();
        }

        /// <summary>
        /// Obtem da camada de negocios as entidades de dominio e ajusta para entidades espelho
        /// </summary>
        private void CarregarEntidadesEspelho()
        {
            // A null result is tolerated and leaves the binding list unchanged, as an empty list
            // does.
            IList<DireitoClasseEspecieAcao> direitos = _direitoGerenciador.RetornarLista();

            // Converte as entidades de dominio para entidades espelho
            if (direitos != null)
            {
                DireitoClasseEspecieAcaoEspelho direitoEspelho = null;
                foreach (DireitoClasseEspecieAcao direito in direitos)
                {
                    // Entities are converted in list order, so binding-list row i holds the
                    // manager's item i; ApresentarDireitoSelecionado and the index-based manager
                    // calls pass the same index to both.
                    direitoEspelho = PreparaEntidadeEspelho(direito);

                    _bindingListDireitoEspelho.Add(direitoEspelho);
                }
            }
        }

        /// <summary>
        /// Prepara a entidade espelho
        /// </summary>
        /// <param name="direito">entidade de dominio</param>
        /// <returns>entidade espelho</returns>
        private DireitoClasseEspecieAcaoEspelho PreparaEntidadeEspelho(DireitoClasseEspecieAcao direito)
        {
            // Built from the default constructor, so TipoAcaoRealizada stays Nenhum; every other
            // field is overwritten below.
            DireitoClasseEspecieAcaoEspelho direitoEspelho = new DireitoClasseEspecieAcaoEspelho();

            direitoEspelho.NumeroIdentificacaoDireitoEspecieClasse = direito.NumeroIdentificacaoDireitoEspecieClasse;
            direitoEspelho.CodigoEspecieAcao = direito.CodigoEspecieAcao;

            // Code 0 is the blank option and gets an empty description without a manager call; any
            // other code is looked up.
            if (direitoEspelho.CodigoEspecieAcao == 0)
            {
                direitoEspelho.DescricaoEspecieAcao = string.Empty;
            }
            else
            {
                // The long code becomes an int by formatting it with ToString and parsing it with
                // int.Parse and Idioma.Cultura. Example: code 2 becomes "2" and then 2; a code
                // outside the Int32 range would make int.Parse throw OverflowException.
                direitoEspelho.DescricaoEspecieAcao = _direitoGerenciador.SelecionarEspecieAcaoOuCda(int.Parse(direitoEspelho.CodigoEspecieAcao.ToString(), Idioma.Cultura));
            }

            direitoEspelho.CodigoClasseAcaoPreferencial = direito.CodigoClasseAcaoPreferencial;

            if (direitoEspelho.CodigoClasseAcaoPreferencial == 0)
            {
                direitoEspelho.DescricaoClasseAcaoPreferencial = string.Empty;
            }
            else
            {
                // The same zero-or-lookup rule for the class code, through
                // SelecionarClasseAcaoPreferencial.
                direitoEspelho.DescricaoClasseAcaoPreferencial = _direitoGerenciador.SelecionarClasseAcaoPreferencial(int.Parse(direitoEspelho.CodigoClasseAcaoPreferencial.ToString(), Idioma.Cultura));
            }

            direitoEspelho.PercentualTagAlong = direito.PercentualTagAlong;
            direitoEspelho.TextoDireitoDividendo = direito.TextoDireitoDividendo;
            direitoEspelho.IndicadorDireitoVoto = direito.IndicadorDireitoVoto;

            if (direitoEspelho.IndicadorDireitoVoto == 0)
            {
                direitoEspelho.DescricaoIndicadorDireitoVoto = string.Empty;
            }
            else
            {
                // The same rule for the voting code, through SelecionarDireitoVoto.
                direitoEspelho.DescricaoIndicadorDireitoVoto = _direitoGerenciador.SelecionarDireitoVoto(int.Parse(direitoEspelho.IndicadorDireitoVoto.ToString(), Idioma.Cultura));
            }
            direitoEspelho.DescricaoVotoRestrito = direito.DescricaoVotoRestrito;
            direitoEspelho.IndicadorConversibilidade = direito.IndicadorConversibilidade;

            if (direitoEspelho.IndicadorConversibilidade == 0)
            {
                direitoEspelho.DescricaoIndicadorConversibilidade = string.Empty;
            }
            else
            {
                // The same rule for the convertibility code, through SelecionarConversibilidade.
                direitoEspelho.DescricaoIndicadorConversibilidade = _direitoGerenciador.SelecionarConversibilidade(int.Parse(direitoEspelho.IndicadorConversibilidade.ToString(), Idioma.Cultura));
            }
            direitoEspelho.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            direitoEspelho.IndicadorDireitoReembolsoCapital = direito.IndicadorDireitoReembolsoCapital;

            if (direitoEspelho.IndicadorDireitoReembolsoCapital == 0)
            {
                direitoEspelho.DescricaoIndicadorDireitoReembolsoCapital = string.Empty;
            }
            else
            {
                // The same rule for the reimbursement code, through
                // SelecionarDireitoReembolsoCapital.
                direitoEspelho.DescricaoIndicadorDireitoReembolsoCapital = _direitoGerenciador.SelecionarDireitoReembolsoCapital(int.Parse(direitoEspelho.IndicadorDireitoReembolsoCapital.ToString(), Idioma.Cultura));
            }
            direitoEspelho.DescricaoCaracteristicaReembolsoCapital = direito.DescricaoCaracteristicaReembolsoCapital;
            direitoEspelho.IndicadorRestricaoCirculacao = direito.IndicadorRestricaoCirculacao;

            if (direitoEspelho.IndicadorRestricaoCirculacao == 0)
            {
                direitoEspelho.DescricaoIndicadorRestricaoCirculacao = string.Empty;
            }
            else
            {
                // The same rule for the restriction code, through SelecionarRestricaoCirculacao.
                direitoEspelho.DescricaoIndicadorRestricaoCirculacao = _direitoGerenciador.SelecionarRestricaoCirculacao(int.Parse(direitoEspelho.IndicadorRestricaoCirculacao.ToString(), Idioma.Cultura));
            }
            direitoEspelho.DescricaoRestricaoCirculacao = direito.DescricaoRestricaoCirculacao;
            direitoEspelho.DescricaoCondicaoAlteracaoDireito = direito.DescricaoCondicaoAlteracaoDireito;
            direitoEspelho.DescricaoOutraCaracteristicaRelevante = direito.DescricaoOutraCaracteristicaRelevante;
            // The redemption code and text both come from the entity's nested
            // IdentificacaoDireitoClasseEspecieAcaoResgatavel object, with no zero check and no
            // lookup: the description is taken as stored.
            direitoEspelho.CodigoIdentificacaoDireitoClasseEspecieAcaoResgatavel = direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao;
            direitoEspelho.IdentificacaoDireitoClasseEspecieAcaoResgatavel = direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio;
            direitoEspelho.DescricaoFormularCalculoResgatavel = direito.DescHipotesedeResgate;

            return direitoEspelho;
        }

        /// <summary>
        ///     Configura a grid.
        /// </summary>
        private void ConfigurarGrid()
        {
            // Binds the current list instance. Because it is a BindingList, later Add calls and
            // index assignments on it raise ListChanged, so the grid sees them without being
            // rebound.
            dtgDireitos.DataGridDataSource = _bindingListDireitoEspelho;
            // traducaoDataGrid holds one flag per property for AjustarVisibilidadeColunas, and
            // colunas holds its header. The keys are the mirror's property names, so renaming a
            // property means changing its key in both maps.
            Dictionary<string, bool> traducaoDataGrid = new Dictionary<string, bool>();
            Dictionary<string, string> colunas = new Dictionary<string, string>();

            // Code columns and TipoAcaoRealizada are flagged false and get their header from
            // LiteralTraduzida with an empty key; the description and text columns are flagged
            // true and take a literal key.
            traducaoDataGrid.Add("NumeroIdentificacaoDireitoEspecieClasse", false);
            colunas.Add("NumeroIdentificacaoDireitoEspecieClasse", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("CodigoEspecieAcao", false);
            colunas.Add("CodigoEspecieAcao", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoEspecieAcao", true);
            colunas.Add("DescricaoEspecieAcao", LiteralTraduzida("D02G22Q01C01S00").DescricaoLiteral);

            traducaoDataGrid.Add("CodigoClasseAcaoPreferencial", false);
            colunas.Add("CodigoClasseAcaoPreferencial", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoClasseAcaoPreferencial", true);
            colunas.Add("DescricaoClasseAcaoPreferencial", LiteralTraduzida("D02G22Q01C02S00").DescricaoLiteral);

            traducaoDataGrid.Add("PercentualTagAlong", true);
            colunas.Add("PercentualTagAlong", LiteralTraduzida("D02G22Q01C03S00").DescricaoLiteral);

            traducaoDataGrid.Add("TextoDireitoDividendo", true);
            colunas.Add("TextoDireitoDividendo", LiteralTraduzida("D02G22Q01C04S00").DescricaoLiteral);

            traducaoDataGrid.Add("IndicadorDireitoVoto", false);
            colunas.Add("IndicadorDireitoVoto", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoIndicadorDireitoVoto", true);
            colunas.Add("DescricaoIndicadorDireitoVoto", LiteralTraduzida("D02G22Q01C05S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoVotoRestrito", true);
            colunas.Add("DescricaoVotoRestrito", LiteralTraduzida("D02G22Q01C06S00").DescricaoLiteral);

            traducaoDataGrid.Add("IndicadorConversibilidade", false);
            colunas.Add("IndicadorConversibilidade", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoIndicadorConversibilidade", true);
            colunas.Add("DescricaoIndicadorConversibilidade", LiteralTraduzida("D02G22Q01C07S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial", true);
            colunas.Add("DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial", LiteralTraduzida("D02G22Q01C08S00").DescricaoLiteral);

            traducaoDataGrid.Add("IndicadorDireitoReembolsoCapital", false);
            colunas.Add("IndicadorDireitoReembolsoCapital", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoIndicadorDireitoReembolsoCapital", true);
            colunas.Add("DescricaoIndicadorDireitoReembolsoCapital", LiteralTraduzida("D02G22Q01C09S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoCaracteristicaReembolsoCapital", true);
            colunas.Add("DescricaoCaracteristicaReembolsoCapital", LiteralTraduzida("D02G22Q01C10S00").DescricaoLiteral);

            traducaoDataGrid.Add("IndicadorRestricaoCirculacao", false);
            colunas.Add("IndicadorRestricaoCirculacao", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoIndicadorRestricaoCirculacao", true);
            colunas.Add("DescricaoIndicadorRestricaoCirculacao", LiteralTraduzida("D02G22Q01C11S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoRestricaoCirculacao", true);
            colunas.Add("DescricaoRestricaoCirculacao", LiteralTraduzida("D02G22Q01C12S00").DescricaoLiteral);

            traducaoDataGrid.Add("CodigoIdentificacaoDireitoClasseEspecieAcaoResgatavel", false);
            colunas.Add("CodigoIdentificacaoDireitoClasseEspecieAcaoResgatavel", LiteralTraduzida("").DescricaoLiteral);

            traducaoDataGrid.Add("IdentificacaoDireitoClasseEspecieAcaoResgatavel", true);
            colunas.Add("IdentificacaoDireitoClasseEspecieAcaoResgatavel", LiteralTraduzida("D08G18Q01C16S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoFormularCalculoResgatavel", true);
            colunas.Add("DescricaoFormularCalculoResgatavel", LiteralTraduzida("D08G18Q01C17S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoCondicaoAlteracaoDireito", true);
            colunas.Add("DescricaoCondicaoAlteracaoDireito", LiteralTraduzida("D02G22Q01C13S00").DescricaoLiteral);

            traducaoDataGrid.Add("DescricaoOutraCaracteristicaRelevante", true);
            colunas.Add("DescricaoOutraCaracteristicaRelevante", LiteralTraduzida("D02G22Q01C14S00").DescricaoLiteral);

            traducaoDataGrid.Add("TipoAcaoRealizada", false);
            colunas.Add("TipoAcaoRealizada", LiteralTraduzida("").DescricaoLiteral);

            // Traduz as colunas da grid
            dtgDireitos.NomearColunas(colunas, true);
            // The flags are applied after the headers have been named from the colunas map.
            dtgDireitos.AjustarVisibilidadeColunas(traducaoDataGrid);
            // Passes true for the three button flags; the grid's include, delete and save click
            // events are wired to the handlers below in InitializeComponent.
            dtgDireitos.AjustarVisibilidadeBotoes(true, true, true);

            // The column is found by its property name, so this relies on the grid naming columns
            // after the bound properties; with no such column the indexer returns null and this
            // line throws.
            dtgDireitos.DataGridView.Columns["PercentualTagAlong"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        #region POPULA_COMBO

        /// <summary>
        ///     Popular Combo das espécies das ações ou CDA.
        /// </summary>
        private void PopulaComboEspecieAcao()
        {
            // The catch only rethrows, so a failing list call propagates out of Load; the same
            // holds for the other Popula methods.
            try
            {
                // The manager returns DetalheDominio objects, and these objects themselves become
                // the items, which is why the handlers can cast SelectedItem back to
                // DetalheDominio.
                IList<DetalheDominio> lstEspecieAcaoOuCda = _direitoGerenciador.ListarEspecieAcaoOuCda();
                // Clearing first makes a repeated call replace the items rather than append to
                // them.
                cboEspecieAcoesCda.Items.Clear();

                for (int i = 0; i < lstEspecieAcaoOuCda.Count; i++)
                {
                    cboEspecieAcoesCda.Items.Add(lstEspecieAcaoOuCda[i]);
                }

                // Display and value members name DetalheDominio properties, but the selection code
                // below reads the code through Dominio.CodigoOpcao on the item itself.
                cboEspecieAcoesCda.DisplayMember = "DescricaoOpcaoDominio";
                cboEspecieAcoesCda.ValueMember = "CodigoOpcao";
                // The blank string inserted at index 0 is the "no option" entry every handler
                // relies on: index 0 maps to code 0, and its empty ToString() is how the handlers
                // and SelecionarCombo methods tell it apart from DetalheDominio items.
                cboEspecieAcoesCda.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Popular Combo Classe da Açâo.
        /// </summary>
        private void PopulaComboClasseAcaoPreferencial()
        {
            try
            {
                // Same shape as the species combo: the manager's class options followed by a blank
                // entry at index 0.
                IList<DetalheDominio> lstClasseAcao = _direitoGerenciador.ListarClasseAcaoPreferencial();
                cboClasseAcao.Items.Clear();

                for (int i = 0; i < lstClasseAcao.Count; i++)
                {
                    cboClasseAcao.Items.Add(lstClasseAcao[i]);
                }

                cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
                cboClasseAcao.ValueMember = "CodigoOpcao";
                cboClasseAcao.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Popular Combo Direito Voto.
        /// </summary>
        private void PopulaComboDireitoVoto()
        {
            try
            {
                // Voting options; the voting handler compares their codes with "3" to decide
                // whether the restricted-vote box is usable.
                IList<DetalheDominio> lstDireitoVoto = _direitoGerenciador.ListarDireitoVoto();
                cboDireitoVoto.Items.Clear();

                for (int i = 0; i < lstDireitoVoto.Count; i++)
                {
                    cboDireitoVoto.Items.Add(lstDireitoVoto[i]);
                }

                cboDireitoVoto.DisplayMember = "DescricaoOpcaoDominio";
                cboDireitoVoto.ValueMember = "CodigoOpcao";
                cboDireitoVoto.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Popular Combo Conversibilidade.
        /// </summary>
        private void PopulaComboConversibilidade()
        {
            try
            {
                // Convertibility options; code "1" is the one that enables the condition box.
                IList<DetalheDominio> lstConversibilidade = _direitoGerenciador.ListarConversibilidade();
                cboConversibilidade.Items.Clear();

                for (int i = 0; i < lstConversibilidade.Count; i++)
                {
                    cboConversibilidade.Items.Add(lstConversibilidade[i]);
                }

                cboConversibilidade.DisplayMember = "DescricaoOpcaoDominio";
                cboConversibilidade.ValueMember = "CodigoOpcao";
                cboConversibilidade.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        ///     Popular Combo Direito Reembolso Capital.
        /// </summary>
        private void PopulaComboDireitoReembolsoCapital()
        {
            try
            {
                // Reimbursement options; code "1" is the one that enables the characteristics box.
                IList<DetalheDominio> lstDireitoReembolsoCapital = _direitoGerenciador.ListarDireitoReembolsoCapital();
                cboDireitoReembolsoCapital.Items.Clear();

                for (int i = 0; i < lstDireitoReembolsoCapital.Count; i++)
                {
                    cboDireitoReembolsoCapital.Items.Add(lstDireitoReembolsoCapital[i]);
                }

                cboDireitoReembolsoCapital.DisplayMember = "DescricaoOpcaoDominio";
                cboDireitoReembolsoCapital.ValueMember = "CodigoOpcao";
                cboDireitoReembolsoCapital.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Popular Combo Restrição da Circulação.
        /// </summary>
        private void PopulaComboRestricaoCirculacao()
        {
            try
            {
                // Circulation-restriction options; code "1" is the one that enables the
                // restriction description box.
                IList<DetalheDominio> lstRestricaoCirculacao = _direitoGerenciador.ListarRestricaoCirculacao();
                cboRestricaoCirculacao.Items.Clear();

                for (int i = 0; i < lstRestricaoCirculacao.Count; i++)
                {
                    cboRestricaoCirculacao.Items.Add(lstRestricaoCirculacao[i]);
                }

                cboRestricaoCirculacao.DisplayMember = "DescricaoOpcaoDominio";
                cboRestricaoCirculacao.ValueMember = "CodigoOpcao";
                cboRestricaoCirculacao.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Popular Combo Resgatavel.
        /// </summary>
        private void PopulaComboResgatavel()
        {
            try
            {
                // Redemption options; code "1" is the one that enables the hypotheses box.
                IList<DetalheDominio> lstResgatavel = _direitoGerenciador.ListarOpcaoResgatavel();
                cboResgatavel.Items.Clear();

                for (int i = 0; i < lstResgatavel.Count; i++)
                {
                    cboResgatavel.Items.Add(lstResgatavel[i]);
                }

                cboResgatavel.DisplayMember = "DescricaoOpcaoDominio";
                cboResgatavel.ValueMember = "CodigoOpcao";
                cboResgatavel.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        ///     Configura controles.
        /// </summary>
        private void ConfigurarControles()
        {
            GrupoQuadroCampoGerenciador gerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo literall = null;

            #region RESOURCES

            int codigoTipoDocumento = 0;
            int numeroVersaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            // The document type and both version numbers select the resource set that
            // ListarResources loads; every RetornarResource lookup below depends on it having run
            // first.
            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);

            #endregion

            #region TITULO

            literall = new TituloGrupoQuadroCampo();
            // The key combines the document type, the MDI tree's current group and panel order,
            // and the label's Tag, which is "1" for this label in InitializeComponent; the
            // returned title carries a short and a full text.
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEspecieAcaoCda.Tag.ToString()));
            // The short text replaces the placeholder label text set in the designer, and the full
            // text becomes the tooltip.
            lblEspecieAcaoCda.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieAcaoCda, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            // The same lookup for each label in turn, with only the Tag changing; each Tag is set
            // in InitializeComponent, and a missing Tag would make ToString throw.
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblClasseAcao.Tag.ToString()));
            lblClasseAcao.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcao, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPercentual.Tag.ToString()));
            lblPercentual.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblPercentual, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDireitoDividendo.Tag.ToString()));
            lblDireitoDividendo.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDireitoDividendo, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDireitoVoto.Tag.ToString()));
            lblDireitoVoto.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDireitoVoto, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoVotoRestrito.Tag.ToString()));
            lblDescricaoVotoRestrito.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoVotoRestrito, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblConversibilidade.Tag.ToString()));
            lblConversibilidade.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblConversibilidade, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCondicaoConversibilidadeEfeitoCapitalSocial.Tag.ToString()));
            lblCondicaoConversibilidadeEfeitoCapitalSocial.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicaoConversibilidadeEfeitoCapitalSocial, literall.TituloLiteral.DescricaoCompletaLiteral);
            
            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDireitoReembolsoCapital.Tag.ToString()));
            lblDireitoReembolsoCapital.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDireitoReembolsoCapital, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoCaracteristicasReembolso.Tag.ToString()));
            lblDescricaoCaracteristicasReembolso.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoCaracteristicasReembolso, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblRestricaoCirculacao.Tag.ToString()));
            lblRestricaoCirculacao.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblRestricaoCirculacao, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDescricaoRestricao.Tag.ToString()));
            lblDescricaoRestricao.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoRestricao, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCondicoesAlteracaoDireitos.Tag.ToString()));
            lblCondicoesAlteracaoDireitos.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblCondicoesAlteracaoDireitos, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrasCaracteristicas.Tag.ToString()));
            lblOutrasCaracteristicas.Text = literall.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblOutrasCaracteristicas, literall.TituloLiteral.DescricaoCompletaLiteral);

            literall = new TituloGrupoQuadroCampo();
            // For the save button, the redemption label and the hypotheses label only Text is set;
            // no tooltip is attached.
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = literall.TituloLiteral.DescricaoLiteral;

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblResgatavel.Tag.ToString()));
            lblResgatavel.Text = literall.TituloLiteral.DescricaoLiteral;

            literall = new TituloGrupoQuadroCampo();
            literall = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblHipotesesResgateFormulaCalculoValorResgate.Tag.ToString()));
            lblHipotesesResgateFormulaCalculoValorResgate.Text = literall.TituloLiteral.DescricaoLiteral;

            #endregion

            // The save button starts enabled only when records were loaded; the designer creates
            // it disabled.
            if (_bindingListDireitoEspelho.Count > 0)
            {
                btnSalvar.Enabled = true;
            }
            else
            {
                btnSalvar.Enabled = false;
            }
        }

        #region SELECIONAR_COMBO

        /// <summary>
        ///     Seleciona as espécies das ações ou CDA selecionada.
        /// </summary>
        /// <param name="codigo">código da espécia das ações ou CDA selecionada.</param>
        private void SelecionarComboEspecieAcaoCda(long codigo)
        {
            // Code 0 means the blank entry. For any other code, the items are scanned for a
            // DetalheDominio whose Dominio.CodigoOpcao equals it.
            if (codigo != 0)
            {
                for (int i = 0; i < cboEspecieAcoesCda.Items.Count; i++)
                {
                    // Skips the blank string at index 0, which would fail the cast to
                    // DetalheDominio.
                    if (!string.IsNullOrEmpty(cboEspecieAcoesCda.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboEspecieAcoesCda.Items[i]);

                        // The first match wins. With no match the loop ends and the combo keeps
                        // its current selection, which after LimpaCampos is index 0. Example:
                        // codigo 7 with no item coded 7 leaves the blank entry selected.
                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            // Setting SelectedItem raises SelectedIndexChanged when the index
                            // changes, so the species handler updates the class combo and writes
                            // the code to the manager.
                            cboEspecieAcoesCda.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboEspecieAcoesCda.SelectedItem = 0;
            }
        }

        /// <summary>
        ///     Seleciona as Classes das Ações.
        /// </summary>
        /// <param name="codigo">Código do tipo da ação selecionada.</param>
        private void SelecionarComboClasseAcaoPreferencial(long codigo)
        {
            // The same scan for the class combo; a match fires the class handler, which writes the
            // class code to the manager.
            if (codigo != 0)
            {
                for (int i = 0; i < cboClasseAcao.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboClasseAcao.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboClasseAcao.Items[i]);

                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            cboClasseAcao.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboClasseAcao.SelectedItem = 0;
            }
        }

        /// <summary>
        ///     Seleciona o direito de voto.
        /// </summary>
        /// <param name="codigo">indicadorDireitoVoto</param>
        private void SelecionarComboDireitoVoto(long codigo)
        {
            // The same scan for the voting combo; a match fires the handler that decides whether
            // the restricted-vote box is enabled.
            if (codigo != 0)
            {
                for (int i = 0; i < cboDireitoVoto.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboDireitoVoto.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboDireitoVoto.Items[i]);

                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            cboDireitoVoto.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboDireitoVoto.SelectedItem = 0;
            }
        }

        /// <summary>
        ///     Seleciona a conversibilidade.
        /// </summary>
        /// <param name="codigo">indicadorConversibilidade</param>
        private void SelecionarComboConversibilidade(long codigo)
        {
            // The same scan for the convertibility combo; a match fires the handler that enables
            // or empties the condition box.
            if (codigo != 0)
            {
                for (int i = 0; i < cboConversibilidade.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboConversibilidade.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboConversibilidade.Items[i]);

                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            cboConversibilidade.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboConversibilidade.SelectedItem = 0;
            }
        }

        /// <summary>
        ///     Seleciona o direito do reembolso do capital.
        /// </summary>
        /// <param name="codigo">indicadorDireitoReembolsoCapital</param>
        private void SelecionarComboDireitoReembolsoCapital(long codigo)
        {
            // The same scan for the reimbursement combo; a match fires the handler that enables or
            // empties the characteristics box.
            if (codigo != 0)
            {
                for (int i = 0; i < cboDireitoReembolsoCapital.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboDireitoReembolsoCapital.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboDireitoReembolsoCapital.Items[i]);

                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            cboDireitoReembolsoCapital.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboDireitoReembolsoCapital.SelectedItem = 0;
            }
        }

        /// <summary>
        ///     Seleciona a restrição da circulação.
        /// </summary>
        /// <param name="codigo">indicadorRestricaoCirculacao</param>
        private void SelecionarComboRestricaoCirculacao(long codigo)
        {
            // The same scan for the restriction combo; a match fires the handler that enables or
            // empties the description box.
            if (codigo != 0)
            {
                for (int i = 0; i < cboRestricaoCirculacao.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboRestricaoCirculacao.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboRestricaoCirculacao.Items[i]);

                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            cboRestricaoCirculacao.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboRestricaoCirculacao.SelectedItem = 0;
            }
        }

        /// <summary>
        ///     Seleciona os resgates.
        /// </summary>
        /// <param name="codigo">identificacaoDireitoClasseEspecieAcaoResgatavel</param>
        private void SelecionarComboResgatavel(long codigo)
        {
            // The int redemption code from the mirror row arrives widened to long and is compared
            // with each item's Dominio.CodigoOpcao.
            if (codigo != 0)
            {
                for (int i = 0; i < cboResgatavel.Items.Count; i++)
                {
                    if (!string.IsNullOrEmpty(cboResgatavel.Items[i].ToString()))
                    {
                        DetalheDominio detalhe = ((DetalheDominio)cboResgatavel.Items[i]);

                        if (detalhe.Dominio.CodigoOpcao == codigo)
                        {
                            cboResgatavel.SelectedItem = detalhe;
                            break;
                        }
                    }
                }
            }
            else
            {
                cboResgatavel.SelectedItem = 0;
            }
        }

        #endregion

        /// <summary>
        ///     Limpa os campos da tela.
        /// </summary>
        private void LimpaCampos()
        {
            // Index 0 is the blank entry. Each assignment that changes a combo's index fires its
            // SelectedIndexChanged, which writes code 0 to the manager unless _adicionaRegistro is
            // set, as it is during the include handler.
            cboEspecieAcoesCda.SelectedIndex = 0;
            cboClasseAcao.SelectedIndex = 0;
            // Text assignments raise no Leave, so the manager keeps its text values until a Leave
            // or PreencheObjeto pushes the boxes' contents.
            txtPercentualTagAlong.Text = string.Empty;
            txtTextoDireitoDividendo.Text = string.Empty;
            cboDireitoVoto.SelectedIndex = 0;
            txtDescricaoVotoRestrito.Text = string.Empty;
            cboConversibilidade.SelectedIndex = 0;
            txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = string.Empty;
            cboDireitoReembolsoCapital.SelectedIndex = 0;
            txtDescricaoCaracteristicaReembolso.Text = string.Empty;
            cboRestricaoCirculacao.SelectedIndex = 0;
            txtDescricaoRestricao.Text = string.Empty;
            txtCondicoesAlteracaoDireitos.Text = string.Empty;
            txtOutrasCaracteristicas.Text = string.Empty;
            cboResgatavel.SelectedIndex = 0;
            txtHipotesesResgateFormulaCalculoValorResgate.Text = string.Empty;
            // Only the hypotheses box is disabled here; the other dependent boxes get their
            // Enabled state from their combo handlers.
            txtHipotesesResgateFormulaCalculoValorResgate.Enabled = false;
        }

        /// <summary>
        ///     Retira símbolo de erro.
        /// </summary>
        private void RetiraImagemErro()
        {
            // An empty message removes the error shown on a control; the sixteen calls cover every
            // edit control on the form.
            ProvedorErro.SetError(cboEspecieAcoesCda, string.Empty);
            ProvedorErro.SetError(cboClasseAcao, string.Empty);
            ProvedorErro.SetError(txtPercentualTagAlong, string.Empty);
            ProvedorErro.SetError(txtTextoDireitoDividendo, string.Empty);
            ProvedorErro.SetError(cboDireitoVoto, string.Empty);
            ProvedorErro.SetError(txtDescricaoVotoRestrito, string.Empty);
            ProvedorErro.SetError(cboConversibilidade, string.Empty);
            ProvedorErro.SetError(txtCondicaoConversibilidadeEfeitosCapitalSocial, string.Empty);
            ProvedorErro.SetError(cboDireitoReembolsoCapital, string.Empty);
            ProvedorErro.SetError(txtDescricaoCaracteristicaReembolso, string.Empty);
            ProvedorErro.SetError(cboRestricaoCirculacao, string.Empty);
            ProvedorErro.SetError(txtDescricaoRestricao, string.Empty);
            ProvedorErro.SetError(txtCondicoesAlteracaoDireitos, string.Empty);
            ProvedorErro.SetError(txtOutrasCaracteristicas, string.Empty);
            ProvedorErro.SetError(cboResgatavel, string.Empty);
            ProvedorErro.SetError(txtHipotesesResgateFormulaCalculoValorResgate, string.Empty);
        }

        #region EVENTOS_FORMULARIO

        /// <summary>
        ///     Preenche os campos da tela.
        /// </summary>
        private void PreehcherCampos()
        {
            // With no row chosen yet, the first row is used when the list has one; with an empty
            // list nothing is shown.
            if (_linhaSelecionada == -1)
            {
                if (_bindingListDireitoEspelho.Count > 0)
                {
                    _linhaSelecionada = 0;
                }
            }

            if (_linhaSelecionada > -1)
            {
                // The manager gets the row index before the fields are filled, so the writes from
                // the combo handlers fired during filling go to a manager that already has that
                // index.
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(_linhaSelecionada);
                // ApresentarDireitoSelecionado clears the fields once more before filling them.
                LimpaCampos();
                ApresentarDireitoSelecionado(_linhaSelecionada);
                RetiraImagemErro();
            }
        }

        /// <summary>
        ///     Preenche objeto.
        /// </summary>
        private void PreencheObjeto()
        {
            // Runs every field's handler in tab order so the manager receives all current values,
            // including text that code cleared without a Leave event. Each combo comes before its
            // dependent box, so a box emptied by its combo is pushed as empty.
            cboEspecieAcoesCda_SelectedIndexChanged(cboEspecieAcoesCda, null);
            cboClasseAcao_SelectedIndexChanged(cboClasseAcao, null);
            txtPercentualTagAlong_Leave(txtPercentualTagAlong, null);
            txtTextoDireitoDividendo_Leave(txtTextoDireitoDividendo, null);
            cboDireitoVoto_SelectedIndexChanged(cboDireitoVoto, null);
            txtDescricaoVotoRestrito_Leave(txtDescricaoVotoRestrito, null);
            cboConversibilidade_SelectedIndexChanged(cboConversibilidade, null);
            txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave(txtCondicaoConversibilidadeEfeitosCapitalSocial, null);
            cboDireitoReembolsoCapital_SelectedIndexChanged(cboDireitoReembolsoCapital, null);
            txtDescricaoCaracteristicaReembolso_Leave(txtDescricaoCaracteristicaReembolso, null);
            cboRestricaoCirculacao_SelectedIndexChanged(cboRestricaoCirculacao, null);
            txtDescricaoRestricao_Leave(txtDescricaoRestricao, null);
            txtCondicoesAlteracaoDireitos_Leave(txtCondicoesAlteracaoDireitos, null);
            txtOutrasCaracteristicas_Leave(txtOutrasCaracteristicas, null);
            cboResgatavel_SelectedIndexChanged(cboResgatavel, null);
            txtHipoteses_Leave(txtHipotesesResgateFormulaCalculoValorResgate, null);
        }

        /// <summary>
        ///     Trata modificação na espécie.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboEspecieAcoesCda_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is cast rather than the field being used, so Load and PreencheObjeto can
            // call this with the combo and a null EventArgs.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // The blank entry has empty text; any other item is a DetalheDominio.
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Option code 2 is the only one that enables the class combo. Any other
                    // species, or the blank entry, resets the class to index 0, which fires the
                    // class handler and writes class code 0, and then disables it.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "2")
                    {
                        cboClasseAcao.Enabled = true;
                    }
                    else
                    {
                        cboClasseAcao.SelectedIndex = 0;
                        cboClasseAcao.Enabled = false;
                    }
                }
                else
                {
                    cboClasseAcao.SelectedIndex = 0;
                    cboClasseAcao.Enabled = false;
                }

                // Manager writes are skipped while the include handler clears the fields, so the
                // code-0 writes caused by LimpaCampos do not reach the manager.
                if (!_adicionaRegistro)
                {
                    // Index -1 or 0, or no selected item, writes code 0.
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirCodigoEspecieAcao(0);
                    }
                    else
                    {
                        // Codes are compared as strings and the manager is written only when they
                        // differ; the option code is parsed back to long with Idioma.Cultura.
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarCodigoEspecieAcao().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoEspecieAcao(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                // ValorInvalidoExcecao carries a literal key that is translated for the error
                // icon; any other exception shows its raw Message. The other handlers below use
                // the same pair of catches.
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Trata perde de foco no evento SelecionarEspecieAcaoCda.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">opções do evento.</param>
        private void cboEspecieAcoesCda_Leave(object sender, EventArgs e)
        {
            // Repeats only the manager-write half of SelectedIndexChanged, leaving the class combo
            // alone, so leaving the control commits the selection even when no index change
            // occurred.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirCodigoEspecieAcao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarCodigoEspecieAcao().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoEspecieAcao(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no combo.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboEspecieAcoesCda_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;

            // The blank entry has empty Text, so only a real option is checked, and the index test
            // comes before the cast; when the option differs from the manager's code, the full
            // SelectedIndexChanged logic runs again.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarCodigoEspecieAcao().ToString())
                {
                    cboEspecieAcoesCda_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata seleção na Classe da Ação.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboClasseAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the species handler, this one controls no other field; it only writes the
            // class code.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // Skipped while the include handler clears the fields, as in the species handler.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(0);
                    }
                    else
                    {
                        // Written only when the selected code differs from
                        // RetornarCodigoClasseAcaoPreferencial.
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarCodigoClasseAcaoPreferencial().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Trata perde de foco na Classe da Ação.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">opções do evento.</param>
        private void cboClasseAcao_Leave(object sender, EventArgs e)
        {
            // The class Leave handler repeats the write of SelectedIndexChanged, because that
            // handler has no other work to do.
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarCodigoClasseAcaoPreferencial().ToString())
                        {
                            _direitoGerenciador.AtribuirCodigoClasseAcaoPreferencial(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no combo.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboClasseAcao_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;

            // Re-runs the class handler only for a real option whose code differs from the
            // manager's.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarCodigoClasseAcaoPreferencial().ToString())
                {
                    cboClasseAcao_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata percentual Tag Along.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtPercentualTagAlong_Leave(object sender, EventArgs e)
        {
            // Cast to TextBoxPorcentagem, the type the designer gives this box; its MaxLength is
            // 12.
            TextBoxPorcentagem txt = (TextBoxPorcentagem)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // An empty box is rewritten as "0" before parsing, so leaving it blank stores
                    // 0 instead of failing, and the box then shows 0.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "0";
                    }

                    // Parsed with Idioma.Cultura. Text that is not a number throws
                    // FormatException, which the general catch shows on the box with its message.
                    _direitoGerenciador.AtribuirPercentualTagAlong(Decimal.Parse(txt.Text, Idioma.Cultura));
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no campo percentual Tag Along.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtPercentualTagAlong_Validated(object sender, EventArgs e)
        {
            TextBoxPorcentagem txt = (TextBoxPorcentagem)sender;

            // The same empty-to-"0" rule as Leave, applied before the comparison.
            if (string.IsNullOrEmpty(txt.Text))
            {
                txt.Text = "0";
            }

            string valor = txt.Text;
            double valorConvertido = Convert.ToDouble(valor);

            // The stored decimal is formatted with ToString() and compared as text, and any
            // difference re-runs Leave. Example: box "0" and stored 0 give equal strings, so
            // nothing is written.
            if (txt.Text != _direitoGerenciador.RetornarPercentualTagAlong().ToString())
            {
                txtPercentualTagAlong_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata texto Direito Dividendo.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtTextoDireitoDividendo_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                // Writes the raw text; the manager does the checking, and a ValorInvalidoExcecao
                // from it is shown on the box.
                if (!_adicionaRegistro)
                {
                    _direitoGerenciador.AtribuirTextoDireitoDividendo(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas na caixa de texto.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtTextoDireitoDividendo_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave only when the box differs from the text the manager holds.
            if (txt.Text != _direitoGerenciador.RetornarTextoDireitoDividendo())
            {
                txtTextoDireitoDividendo_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata seleção no Direito de Voto.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboDireitoVoto_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // The blank entry's empty text sends control to the else branch, which empties and
                // disables the restricted-vote box.
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Option code 3 is the only one that enables the restricted-vote box. Any
                    // other option empties it, disables it and clears its error, but does not push
                    // the empty text; that happens at the next Leave or PreencheObjeto.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "3")
                    {
                        txtDescricaoVotoRestrito.Enabled = true;
                    }
                    else
                    {
                        txtDescricaoVotoRestrito.Text = String.Empty;
                        txtDescricaoVotoRestrito.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoVotoRestrito, string.Empty);
                    }
                }
                else
                {
                    txtDescricaoVotoRestrito.Text = String.Empty;
                    txtDescricaoVotoRestrito.Enabled = false;
                    ProvedorErro.SetError(txtDescricaoVotoRestrito, string.Empty);
                }

                // The voting code goes to the manager only outside the include handler's clearing,
                // and only when it differs.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoVoto(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorDireitoVoto().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoVoto(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Trata perde de foco no Direito de Voto.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">opções do evento.</param>
        private void cboDireitoVoto_Leave(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // Leave repeats the write without touching the restricted-vote box.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoVoto(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorDireitoVoto().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoVoto(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no controle combo do Direito de Voto.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboDireitoVoto_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Re-runs the voting handler for a real option whose code differs from
            // RetornarIndicadorDireitoVoto.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorDireitoVoto().ToString())
                {
                    cboDireitoVoto_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata Descrição do Voto Restrito.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtDescricaoVotoRestrito_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the restricted-vote text. When the box was emptied by the voting
                    // handler, this is the call that sends the empty text to the manager.
                    _direitoGerenciador.AtribuirDescricaoVotoRestrito(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas na caixa de texto da descrição do voto restrito.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtDescricaoVotoRestrito_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave only when the text differs from RetornarDescricaoVotoRestrito.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoVotoRestrito())
            {
                txtDescricaoVotoRestrito_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata seleção na Conversibilidade.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboConversibilidade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Option code 1 is the only one that enables the condition box; any other
                    // option or the blank entry empties and disables it and clears its error.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        txtCondicaoConversibilidadeEfeitosCapitalSocial.Enabled = true;
                    }
                    else
                    {
                        txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = String.Empty;
                        txtCondicaoConversibilidadeEfeitosCapitalSocial.Enabled = false;
                        ProvedorErro.SetError(txtCondicaoConversibilidadeEfeitosCapitalSocial, string.Empty);
                    }
                }
                else
                {
                    txtCondicaoConversibilidadeEfeitosCapitalSocial.Text = String.Empty;
                    txtCondicaoConversibilidadeEfeitosCapitalSocial.Enabled = false;
                    ProvedorErro.SetError(txtCondicaoConversibilidadeEfeitosCapitalSocial, string.Empty);
                }

                // The write follows the same rules as the other combos: code 0 for the blank
                // entry, otherwise only on change.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorConversibilidade(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorConversibilidade().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorConversibilidade(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Trata perde de foco na Conversibilidade.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">opções do evento.</param>
        private void cboConversibilidade_Leave(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // Leave repeats the write without touching the condition box.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorConversibilidade(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorConversibilidade().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorConversibilidade(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas na Conversibilidade.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboConversibilidade_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Re-runs the convertibility handler for a real option that differs from the
            // manager's.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorConversibilidade().ToString())
                {
                    cboConversibilidade_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata Condição da Conversibilidade e efeitos sobre o Capital Social.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the condition text; an emptied box sends empty text.
                    _direitoGerenciador.AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas na caixa de texto da condição da conversibilidade e efeitos sobre o capital social.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtCondicaoConversibilidadeEfeitosCapitalSocial_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave when the text differs from the manager's condition text.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial())
            {
                txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata seleção no Direito ao Reembolso do Capital.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboDireitoReembolsoCapital_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Option code 1 is the only one that enables the characteristics box;
                    // otherwise it is emptied, disabled and its error cleared.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        this.txtDescricaoCaracteristicaReembolso.Enabled = true;
                    }
                    else
                    {
                        this.txtDescricaoCaracteristicaReembolso.Text = String.Empty;
                        this.txtDescricaoCaracteristicaReembolso.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoCaracteristicaReembolso, string.Empty);
                    }
                }
                else
                {
                    this.txtDescricaoCaracteristicaReembolso.Text = String.Empty;
                    this.txtDescricaoCaracteristicaReembolso.Enabled = false;
                    ProvedorErro.SetError(txtDescricaoCaracteristicaReembolso, string.Empty);
                }

                // The reimbursement code goes to the manager under the same rules as the other
                // combos.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorDireitoReembolsoCapital().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Trata perde de foco no Direito ao Reembolso do Capital.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">opções do evento.</param>
        private void cboDireitoReembolsoCapital_Leave(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // Leave repeats the write without touching the characteristics box.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorDireitoReembolsoCapital().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorDireitoReembolsoCapital(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no controle combo do Direito ao Reembolso do Capital.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboDireitoReembolsoCapital_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Re-runs the reimbursement handler for a real option that differs from the manager's.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorDireitoReembolsoCapital().ToString())
                {
                    cboDireitoReembolsoCapital_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata seleção do Resgatavel.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboResgatavel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // The blank entry empties and disables the hypotheses box, as any option other
                // than 1 does.
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Option code 1 is the only one that enables the hypotheses box.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        this.txtHipotesesResgateFormulaCalculoValorResgate.Enabled = true;
                    }
                    else
                    {
                        this.txtHipotesesResgateFormulaCalculoValorResgate.Text = String.Empty;
                        this.txtHipotesesResgateFormulaCalculoValorResgate.Enabled = false;
                        ProvedorErro.SetError(txtHipotesesResgateFormulaCalculoValorResgate, string.Empty);
                    }
                }
                else
                {
                    this.txtHipotesesResgateFormulaCalculoValorResgate.Text = String.Empty;
                    this.txtHipotesesResgateFormulaCalculoValorResgate.Enabled = false;
                    ProvedorErro.SetError(txtHipotesesResgateFormulaCalculoValorResgate, string.Empty);
                }

                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        // The blank entry clears both halves of the redemption option: code 0 and
                        // an empty description.
                        _direitoGerenciador.AtribuirOpcaoResgatavel(0, string.Empty);
                    }
                    else
                    {
                        // Compared with RetornarOpcaoResgatavel; on a change, the int code and its
                        // description are passed together, with no long.Parse as in the other
                        // combos.
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarOpcaoResgatavel().ToString())
                        {
                            _direitoGerenciador.AtribuirOpcaoResgatavel(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao, ((DetalheDominio)cbo.SelectedItem).DescricaoOpcaoDominio);
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no Resgatavel.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboResgatavel_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Re-runs the redemption handler for a real option that differs from the manager's.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarOpcaoResgatavel().ToString())
                {
                    cboResgatavel_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata Hipoteses para Realizar o Resgate e a Formula para Calcular o Valor de Resgate.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtHipoteses_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the hypotheses and formula text, skipped while the include handler
                    // clears the fields.
                    _direitoGerenciador.AtribuirDescricaoHipotesesResgateFormula(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no campo Hipoteses para Realizar o Resgate e a Formula para Calcular o Valor de Resgate.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtHipoteses_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave when the text differs from RetornarDescricaoHipotesesResgateFormula.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoHipotesesResgateFormula())
            {
                txtHipoteses_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata percentual Descrição das caracteristicas do reembolso.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtDescricaoCaracteristicaReembolso_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the characteristics text; an emptied box sends empty text.
                    _direitoGerenciador.AtribuirDescricaoCaracteristicaReembolsoCapital(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no campo descrição das caracteristicas do reembolso.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtDescricaoCaracteristicaReembolso_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave when the text differs from the manager's characteristics text.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoCaracteristicaReembolsoCapital())
            {
                txtDescricaoCaracteristicaReembolso_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata seleção da Restrição da Circulação.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboRestricaoCirculacao_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                if (cbo.SelectedItem.ToString() != "")
                {
                    // Option code 1 is the only one that enables the restriction description box;
                    // otherwise it is emptied, disabled and its error cleared.
                    if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() == "1")
                    {
                        this.txtDescricaoRestricao.Enabled = true;
                    }
                    else
                    {
                        this.txtDescricaoRestricao.Text = String.Empty;
                        this.txtDescricaoRestricao.Enabled = false;
                        ProvedorErro.SetError(txtDescricaoRestricao, string.Empty);
                    }
                }
                else
                {
                    this.txtDescricaoRestricao.Text = String.Empty;
                    this.txtDescricaoRestricao.Enabled = false;
                    ProvedorErro.SetError(txtDescricaoRestricao, string.Empty);
                }

                // The restriction code goes to the manager under the same rules as the other
                // combos.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorRestricaoCirculacao().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Trata perde de foco da Restrição da Circulação.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">opções do evento.</param>
        private void cboRestricaoCirculacao_Leave(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ProvedorErro.SetError(cbo, string.Empty);

            try
            {
                // Leave repeats the write without touching the description box.
                if (!_adicionaRegistro)
                {
                    if (cbo.SelectedIndex == -1 || cbo.SelectedIndex == 0 || cbo.SelectedItem == null)
                    {
                        _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(0);
                    }
                    else
                    {
                        if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorRestricaoCirculacao().ToString())
                        {
                            _direitoGerenciador.AtribuirIndicadorRestricaoCirculacao(long.Parse(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString(), Idioma.Cultura));
                        }
                    }
                }
            }
            catch(ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(vie.Message).DescricaoLiteral); 
            }
            catch(Exception ex)
            {
                ProvedorErro.SetError(cbo, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas na restrição do combo da circulação.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void cboRestricaoCirculacao_Validated(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // Re-runs the restriction handler for a real option that differs from the manager's.
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao.ToString() != _direitoGerenciador.RetornarIndicadorRestricaoCirculacao().ToString())
                {
                    cboRestricaoCirculacao_SelectedIndexChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     Trata descrição da Restrição.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtDescricaoRestricao_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the restriction description; an emptied box sends empty text.
                    _direitoGerenciador.AtribuirDescricaoRestricaoCirculacao(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no campo Descrição da Restrição.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtDescricaoRestricao_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave when the text differs from RetornarDescricaoRestricaoCirculacao.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoRestricaoCirculacao())
            {
                txtDescricaoRestricao_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata condições da alteração dos Direitos.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtCondicoesAlteracaoDireitos_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the conditions text, which no combo controls.
                    _direitoGerenciador.AtribuirDescricaoCondicaoAlteracaoDireito(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no campo condições da alteração dos Direitos.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtCondicoesAlteracaoDireitos_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave when the text differs from the manager's conditions text.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoCondicaoAlteracaoDireito())
            {
                txtCondicoesAlteracaoDireitos_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata outras caracteristicas relevantes.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtOutrasCaracteristicas_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txt, string.Empty);
            try
            {
                if (!_adicionaRegistro)
                {
                    // Writes the other-characteristics text through
                    // AtrubuirDescricaoOutraCaracteristicaRelevante, which no combo controls.
                    _direitoGerenciador.AtrubuirDescricaoOutraCaracteristicaRelevante(txt.Text);
                }
            }
            catch (ValorInvalidoExcecao vie)
            {
                ProvedorErro.SetError(txt, LiteralTraduzida(vie.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(txt, ex.Message);
            }
        }

        /// <summary>
        ///     Valida alterações feitas no campo das outras caracteristicas relevantes.
        /// </summary>
        /// <param name="sender">objeto.</param>
        /// <param name="e">argumentos.</param>
        private void txtOutrasCaracteristicas_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao txt = (TextBoxPadrao)sender;

            // Re-runs Leave when the text differs from the manager's text.
            if (txt.Text != _direitoGerenciador.RetornarDescricaoOutraCaracteristicaRelevante())
            {
                txtOutrasCaracteristicas_Leave(sender, e);
            }
        }

        /// <summary>
        ///     Trata o evento do Botão Incluir da Grid de Direitos.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">argumentos.</param>
        private void dtgDireitos_BotaoIncluirClick(object sender, EventArgs e)
        {
            try
            {
                RetiraImagemErro();
                // Set around LimpaCampos so the code-0 writes from the combo handlers it fires do
                // not reach the manager; those handlers still update the dependent boxes' Enabled
                // state.
                _adicionaRegistro = true;
                LimpaCampos();
                // Remembers the current row so the save and row-selection handlers can fall back
                // to it when the grid reports no selection; a -1 never overwrites a remembered
                // row.
                if (_linhaSelecionada != -1)
                {
                    _linhaSelecionadaAntesIncluir = _linhaSelecionada;
                }
                _linhaSelecionada = -1;
                // The manager is given -1, matching _linhaSelecionada, so no loaded row is its
                // current index while the new row is typed.
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(_linhaSelecionada);
                // Reset right away, so edits made after this point are written to the manager.
                _adicionaRegistro = false;

                _direitoGerenciador.AlterarAntesFechar = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                // The error is shown to the user and then rethrown to whoever raised the grid
                // event.
                throw;
            }
        }

        /// <summary>
        ///     Trata o evento do Botão Excluir da Grid de Direitos.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">argumentos.</param>
        private void dtgDireitos_BotaoExcluirClick(object sender, EventArgs e)
        {
            try
            {
                // With no current row, the first row is the one passed to the manager for
                // deletion.
                if (_linhaSelecionada == -1)
                {
                    _linhaSelecionada = 0;
                }

                RetiraImagemErro();
                // The manager gets the row index and the document number before
                // ExcluirItemDireitoClasseEspecieAcao runs.
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(_linhaSelecionada);
                _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                _direitoGerenciador.ExcluirItemDireitoClasseEspecieAcao();

                // Seleciona o primeiro da grid
                if (_bindingListDireitoEspelho.Count > 0)
                {
                    dtgDireitos.SelecionarItem(0);
                }

                // Shows whatever row the grid reports afterwards; when none is reported, the
                // fields keep their contents.
                if (dtgDireitos.LinhaSelecionada > -1)
                {
                    ApresentarDireitoSelecionado(dtgDireitos.LinhaSelecionada);
                }

                _linhaSelecionada = dtgDireitos.LinhaSelecionada;
                _direitoGerenciador.AlterarAntesFechar = false;
                // Marks changes as pending in the manager, so btnSalvar_Click does not return
                // early, and enables the save button.
                HouveAlteracao = true;
                btnSalvar.Enabled = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        ///     Trata o evento do Botão Salvar da Grid de Direitos.
        /// </summary>
        /// <param name="sender">origem do evento.</param>
        /// <param name="e">argumentos.</param>
        private void dtgDireitos_BotaoSalvarClick(object sender, EventArgs e)
        {
            try
            {
                RetiraImagemErro();
                // Validate() validates the focused control, so its Validated handler pushes a
                // pending edit to the manager before the checks below.
                Validar();

                // Rejects the row when the listed combos are on the blank entry (index below 1)
                // and the listed boxes are empty. The redemption combo and hypotheses box are not
                // among these fourteen controls.
                if (cboEspecieAcoesCda.SelectedIndex < 1 && cboClasseAcao.SelectedIndex < 1 && string.IsNullOrEmpty(txtPercentualTagAlong.Text) &&
                    string.IsNullOrEmpty(txtTextoDireitoDividendo.Text) && cboDireitoVoto.SelectedIndex < 1 && string.IsNullOrEmpty(txtDescricaoVotoRestrito.Text) &&
                    cboConversibilidade.SelectedIndex < 1 && string.IsNullOrEmpty(txtCondicaoConversibilidadeEfeitosCapitalSocial.Text) && cboDireitoReembolsoCapital.SelectedIndex < 1 &&
                    string.IsNullOrEmpty(txtDescricaoCaracteristicaReembolso.Text) && cboRestricaoCirculacao.SelectedIndex < 1 &&
                    string.IsNullOrEmpty(txtDescricaoRestricao.Text) && string.IsNullOrEmpty(txtCondicoesAlteracaoDireitos.Text) &&
                    string.IsNullOrEmpty(txtOutrasCaracteristicas.Text))
                {
                    // Shows the message with an empty Exception and returns before any manager
                    // call, leaving the grid unchanged.
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral,
                        LiteralTraduzida("FAVOR_PREENCHER_PELO_MENOS_UM_CAMPO").DescricaoLiteral, new Exception());
                    return;
                }

                _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);

                // Treated as an alteration when the grid reports a row being edited or selected;
                // the row being edited (LinhaAlteracao) takes precedence over the selected one.
                if (dtgDireitos.LinhaAlteracao > -1 || dtgDireitos.LinhaSelecionada > -1)
                {
                    // Alteracao
                    if (dtgDireitos.LinhaAlteracao > -1)
                    {
                        _linhaSelecionada = dtgDireitos.LinhaAlteracao;
                    }
                    else
                    {
                        _linhaSelecionada = dtgDireitos.LinhaSelecionada;
                    }

                    // Protects the index into the binding list; with an empty list the alteration
                    // branch changes nothing.
                    if (_bindingListDireitoEspelho.Count > 0)
                    {
                        // PreencheObjeto pushes every field value first, so
                        // RetornarEntidadePreenchida reflects the screen.
                        PreencheObjeto();

                        DireitoClasseEspecieAcao direitoAlterado = _direitoGerenciador.RetornarEntidadePreenchida();
                        _direitoGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Alteracao);
                        // The mirror row's stored identifier goes back to the manager, so the
                        // altered record keeps it.
                        _direitoGerenciador.AtribuirNumeroIdentificacaoDireitoEspecieClasse(
                            _bindingListDireitoEspelho[_linhaSelecionada].NumeroIdentificacaoDireitoEspecieClasse);

                        // Assigning by index raises ListChanged on the BindingList, so only that
                        // grid row is refreshed, with descriptions rebuilt by
                        // PreparaEntidadeEspelho.
                        _bindingListDireitoEspelho[_linhaSelecionada] = PreparaEntidadeEspelho(direitoAlterado);
                    }
                }
                else
                {
                    // Inclusão
                    PreencheObjeto();
                    // Inclusion path: the manager's entity, filled by PreencheObjeto, becomes a
                    // new mirror row appended at the end.
                    DireitoClasseEspecieAcao direitoIncluido = _direitoGerenciador.RetornarEntidadePreenchida();
                    _direitoGerenciador.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Insersao);
                    _bindingListDireitoEspelho.Add(PreparaEntidadeEspelho(direitoIncluido));

                    // Appended rows are last. Example: with 3 rows, the new row gets index 3.
                    _linhaSelecionada = _bindingListDireitoEspelho.Count - 1;
                }
                
                // Faz a seleção na grid
                dtgDireitos.SelecionarItem(_linhaSelecionada);

                // If the grid still reports no selection, the row remembered before the include is
                // used instead.
                if (dtgDireitos.LinhaSelecionada == -1)
                {
                    _linhaSelecionada = _linhaSelecionadaAntesIncluir;
                }
                else
                {
                    _linhaSelecionada = dtgDireitos.LinhaSelecionada;
                }

                // IncluirItem gets the row index just resolved, and the manager's current index
                // then follows the grid's selection.
                _direitoGerenciador.IncluirItem(_linhaSelecionada);
                _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(dtgDireitos.LinhaSelecionada);

                // Cleared after a grid save; Salvar sets it again depending on _isBotaoSalvar.
                _direitoGerenciador.AlterarAntesFechar = false;

                if (_bindingListDireitoEspelho.Count > 0)
                {
                    btnSalvar.Enabled = true;
                }
                else
                {
                    btnSalvar.Enabled = false;
                }

                // Após o incluir mantém o mesmo ID da entidade da grid
                _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
                DireitoClasseEspecieAcao objPreenchido = _direitoGerenciador.RetornarEntidadePreenchida();

                // After IncluirItem, the identifier of the resolved row is handed to the manager
                // again, as on the alteration path.
                _direitoGerenciador.AtribuirNumeroIdentificacaoDireitoEspecieClasse(
                    _bindingListDireitoEspelho[_linhaSelecionada].NumeroIdentificacaoDireitoEspecieClasse);

                // Marks pending changes so btnSalvar_Click goes on to persist instead of returning
                // early.
                HouveAlteracao = true;
                btnSalvar.Enabled = true;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
                // Shown, then rethrown, as in the other grid button handlers.
                throw;
            }
        }
        #endregion

        /// <summary>
        ///     Clique do Botão Salvar.
        /// </summary>
        /// <param name="sender">botão Salvar clickado.</param>
        /// <param name="e">argumentos.</param>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is persisted when the manager reports no change.
                if (!HouveAlteracao)
                {
                    return;
                }

                // Tells Salvar the call comes from this button, which makes it clear
                // AlterarAntesFechar; nothing in this class sets the flag back to false.
                _isBotaoSalvar = true;

                Salvar();

                // The success message joins the form's title with the translated success literal.
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                // A new list instance is needed because CarregarEntidadesEspelho only appends;
                // CarregarGrid fills it from the manager and rebinds the grid to it.
                _bindingListDireitoEspelho = new BindingList<DireitoClasseEspecieAcaoEspelho>();

                // Recarregar grid para busca de dados alterados ou inseridos
                CarregarGrid();

                // Cleared only after a successful reload. A failure anywhere above skips this
                // line, and the catch shows the error without rethrowing, so changes stay marked
                // as pending.
                HouveAlteracao = false;
                btnSalvar.Enabled = false;
            }
            catch (Exception ex)
            {
                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, ex.Message, ex);
            }
        }

        #region METODOS_FORMULARIO_INTERFACE

        /// <summary>
        /// Método que retorna que o formulario salvou o seu dados sem erros
        /// </summary>
        public void Salvar()
        {
            try
            {
                // While _isBotaoSalvar is false (the button has not been used) AlterarAntesFechar
                // is set true before saving; otherwise it is cleared.
                if (_isBotaoSalvar == false)
                {
                    _direitoGerenciador.AlterarAntesFechar = true;
                }
                else
                {
                    _direitoGerenciador.AlterarAntesFechar = false;
                }
                // Persistence is entirely the manager's; this form only sets the flag beforehand.
                _direitoGerenciador.Salvar();
            }
            catch
            {
                // Rethrows unchanged, so btnSalvar_Click's catch shows the message.
                throw;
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
            // Form.Validate() validates the focused control, firing its Validated handler, which
            // re-pushes a value that differs from the manager's.
            Validate();
        }

        public bool HouveAlteracao
        {
            get
            {
                // No local state: the change flag lives in the manager, so the grid handlers and
                // btnSalvar_Click share it through this property.
                return _direitoGerenciador.HouveAlteracao;
            }
            set
            {
                _direitoGerenciador.HouveAlteracao = value;
            }
        }

        #endregion

        private void dtgDireitos_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The manager's index follows the grid's selection before anything else.
            _direitoGerenciador.AtribuirIndexDireitoClasseEspecieAcao(dtgDireitos.LinhaSelecionada);

            // With no grid selection, the row remembered before the include is selected again and
            // becomes _linhaSelecionada.
            if (dtgDireitos.LinhaSelecionada == -1)
            {
                dtgDireitos.SelecionarItem(_linhaSelecionadaAntesIncluir);
                _linhaSelecionada = _linhaSelecionadaAntesIncluir;
            }
            else
            {
                _linhaSelecionada = dtgDireitos.LinhaSelecionada;
            }

            // The document number and the row's stored identifier go to the manager before the
            // fields are refilled.
            _direitoGerenciador.AtribuirNumeroSequencialDocumento(_documento.NumeroSequencialDocumento);
            DireitoClasseEspecieAcao objPreenchido = _direitoGerenciador.RetornarEntidadePreenchida();

            _direitoGerenciador.AtribuirNumeroIdentificacaoDireitoEspecieClasse(
                _bindingListDireitoEspelho[_linhaSelecionada].NumeroIdentificacaoDireitoEspecieClasse);

            // PreehcherCampos clears and refills every control from the mirror row at
            // _linhaSelecionada.
            PreehcherCampos();

            // Runs after the fields are refilled, so the Enabled changes the combo handlers made
            // while refilling do not override it.
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }


        #region RESTO_DO_CODIGO

        /// <summary>
        ///     Limpa os recursos.
        /// </summary>
        /// <param name="disposing">condição de limpeza.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here, and only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base Dispose runs for both true and false.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Inicializa os componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboClasseAcao = new System.Windows.Forms.ComboBox();
            this.lblClasseAcao = new MetroFramework.Controls.MetroLabel();
            this.lblDireitoDividendo = new MetroFramework.Controls.MetroLabel();
            this.cboDireitoVoto = new System.Windows.Forms.ComboBox();
            this.lblDireitoVoto = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoVotoRestrito = new MetroFramework.Controls.MetroLabel();
            this.cboConversibilidade = new System.Windows.Forms.ComboBox();
            this.lblConversibilidade = new MetroFramework.Controls.MetroLabel();
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoCaracteristicasReembolso = new MetroFramework.Controls.MetroLabel();
            this.cboDireitoReembolsoCapital = new System.Windows.Forms.ComboBox();
            this.lblDireitoReembolsoCapital = new MetroFramework.Controls.MetroLabel();
            this.lblPercentual = new MetroFramework.Controls.MetroLabel();
            this.lblDescricaoRestricao = new MetroFramework.Controls.MetroLabel();
            this.cboRestricaoCirculacao = new System.Windows.Forms.ComboBox();
            this.lblRestricaoCirculacao = new MetroFramework.Controls.MetroLabel();
            this.lblCondicoesAlteracaoDireitos = new MetroFramework.Controls.MetroLabel();
            this.lblOutrasCaracteristicas = new MetroFramework.Controls.MetroLabel();
            this.cboEspecieAcoesCda = new System.Windows.Forms.ComboBox();
            this.lblEspecieAcaoCda = new MetroFramework.Controls.MetroLabel();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.txtPercentualTagAlong = new TextBoxPorcentagem();
            this.dtgDireitos = new GridViewCustomizado();
            this.txtOutrasCaracteristicas = new TextBoxPadrao();
            this.txtCondicoesAlteracaoDireitos = new TextBoxPadrao();
            this.txtDescricaoRestricao = new TextBoxPadrao();
            this.txtDescricaoCaracteristicaReembolso = new TextBoxPadrao();
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial = new TextBoxPadrao();
            this.txtDescricaoVotoRestrito = new TextBoxPadrao();
            this.txtTextoDireitoDividendo = new TextBoxPadrao();
            this.label1 = new MetroFramework.Controls.MetroLabel();
            this.txtHipotesesResgateFormulaCalculoValorResgate = new TextBoxPadrao();
            this.lblHipotesesResgateFormulaCalculoValorResgate = new MetroFramework.Controls.MetroLabel();
            this.cboResgatavel = new System.Windows.Forms.ComboBox();
            this.lblResgatavel = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // cboClasseAcao
            // 
            this.cboClasseAcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClasseAcao.FormattingEnabled = true;
            this.cboClasseAcao.Location = new System.Drawing.Point(275, 28);
            this.cboClasseAcao.Name = "cboClasseAcao";
            this.cboClasseAcao.Size = new System.Drawing.Size(192, 21);
            this.cboClasseAcao.TabIndex = 2;
            this.cboClasseAcao.SelectedIndexChanged += new System.EventHandler(this.cboClasseAcao_SelectedIndexChanged);
            this.cboClasseAcao.Leave += new System.EventHandler(this.cboClasseAcao_Leave);
            this.cboClasseAcao.Validated += new System.EventHandler(this.cboClasseAcao_Validated);
            // 
            // lblClasseAcao
            // 
            this.lblClasseAcao.AutoSize = true;
            this.lblClasseAcao.Location = new System.Drawing.Point(272, 12);
            this.lblClasseAcao.Name = "lblClasseAcao";
            this.lblClasseAcao.Size = new System.Drawing.Size(170, 13);
            this.lblClasseAcao.TabIndex = 365;
            this.lblClasseAcao.Tag = "2";
            this.lblClasseAcao.Text = "CLASSE_ACAO_PREFERENCIAL";
            // 
            // lblDireitoDividendo
            // 
            this.lblDireitoDividendo.AutoSize = true;
            this.lblDireitoDividendo.Location = new System.Drawing.Point(12, 52);
            this.lblDireitoDividendo.Name = "lblDireitoDividendo";
            this.lblDireitoDividendo.Size = new System.Drawing.Size(137, 13);
            this.lblDireitoDividendo.TabIndex = 368;
            this.lblDireitoDividendo.Tag = "4";
            this.lblDireitoDividendo.Text = "DIREITO_A_DIVIDENDOS";
            this.lblDireitoDividendo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDireitoVoto
            // 
            this.cboDireitoVoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDireitoVoto.FormattingEnabled = true;
            this.cboDireitoVoto.Location = new System.Drawing.Point(9, 129);
            this.cboDireitoVoto.Name = "cboDireitoVoto";
            this.cboDireitoVoto.Size = new System.Drawing.Size(114, 21);
            this.cboDireitoVoto.TabIndex = 5;
            this.cboDireitoVoto.SelectedIndexChanged += new System.EventHandler(this.cboDireitoVoto_SelectedIndexChanged);
            this.cboDireitoVoto.Leave += new System.EventHandler(this.cboDireitoVoto_Leave);
            this.cboDireitoVoto.Validated += new System.EventHandler(this.cboDireitoVoto_Validated);
            // 
            // lblDireitoVoto
            // 
            this.lblDireitoVoto.AutoSize = true;
            this.lblDireitoVoto.Location = new System.Drawing.Point(12, 113);
            this.lblDireitoVoto.Name = "lblDireitoVoto";
            this.lblDireitoVoto.Size = new System.Drawing.Size(87, 13);
            this.lblDireitoVoto.TabIndex = 369;
            this.lblDireitoVoto.Tag = "5";
            this.lblDireitoVoto.Text = "DIREITO_VOTO";
            // 
            // lblDescricaoVotoRestrito
            // 
            this.lblDescricaoVotoRestrito.AutoSize = true;
            this.lblDescricaoVotoRestrito.Location = new System.Drawing.Point(6, 153);
            this.lblDescricaoVotoRestrito.Name = "lblDescricaoVotoRestrito";
            this.lblDescricaoVotoRestrito.Size = new System.Drawing.Size(187, 13);
            this.lblDescricaoVotoRestrito.TabIndex = 372;
            this.lblDescricaoVotoRestrito.Tag = "6";
            this.lblDescricaoVotoRestrito.Text = "DESCRICAO_DE_VOTO_RESTRITO";
            this.lblDescricaoVotoRestrito.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboConversibilidade
            // 
            this.cboConversibilidade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConversibilidade.FormattingEnabled = true;
            this.cboConversibilidade.Location = new System.Drawing.Point(437, 129);
            this.cboConversibilidade.Name = "cboConversibilidade";
            this.cboConversibilidade.Size = new System.Drawing.Size(114, 21);
            this.cboConversibilidade.TabIndex = 7;
            this.cboConversibilidade.SelectedIndexChanged += new System.EventHandler(this.cboConversibilidade_SelectedIndexChanged);
            this.cboConversibilidade.Leave += new System.EventHandler(this.cboConversibilidade_Leave);
            this.cboConversibilidade.Validated += new System.EventHandler(this.cboConversibilidade_Validated);
            // 
            // lblConversibilidade
            // 
            this.lblConversibilidade.AutoSize = true;
            this.lblConversibilidade.Location = new System.Drawing.Point(437, 113);
            this.lblConversibilidade.Name = "lblConversibilidade";
            this.lblConversibilidade.Size = new System.Drawing.Size(111, 13);
            this.lblConversibilidade.TabIndex = 373;
            this.lblConversibilidade.Tag = "7";
            this.lblConversibilidade.Text = "CONVERSIBILIDADE";
            // 
            // lblCondicaoConversibilidadeEfeitoCapitalSocial
            // 
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.AutoSize = true;
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Location = new System.Drawing.Point(434, 153);
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Name = "lblCondicaoConversibilidadeEfeitoCapitalSocial";
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Size = new System.Drawing.Size(409, 13);
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.TabIndex = 376;
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Tag = "8";
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.Text = "CONDICAO_DA_CONVERSIBILIDADE_E_EFEITOS_SOBRE_O_CAPITAL_SOCIAL";
            this.lblCondicaoConversibilidadeEfeitoCapitalSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricaoCaracteristicasReembolso
            // 
            this.lblDescricaoCaracteristicasReembolso.AutoSize = true;
            this.lblDescricaoCaracteristicasReembolso.Location = new System.Drawing.Point(6, 275);
            this.lblDescricaoCaracteristicasReembolso.Name = "lblDescricaoCaracteristicasReembolso";
            this.lblDescricaoCaracteristicasReembolso.Size = new System.Drawing.Size(368, 13);
            this.lblDescricaoCaracteristicasReembolso.TabIndex = 380;
            this.lblDescricaoCaracteristicasReembolso.Tag = "10";
            this.lblDescricaoCaracteristicasReembolso.Text = "DESCRICAO_DAS_CARACTERISTICAS_DO_REEMBOLSO_DE_CAPITAL";
            this.lblDescricaoCaracteristicasReembolso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDireitoReembolsoCapital
            // 
            this.cboDireitoReembolsoCapital.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDireitoReembolsoCapital.FormattingEnabled = true;
            this.cboDireitoReembolsoCapital.Location = new System.Drawing.Point(6, 251);
            this.cboDireitoReembolsoCapital.Name = "cboDireitoReembolsoCapital";
            this.cboDireitoReembolsoCapital.Size = new System.Drawing.Size(114, 21);
            this.cboDireitoReembolsoCapital.TabIndex = 9;
            this.cboDireitoReembolsoCapital.SelectedIndexChanged += new System.EventHandler(this.cboDireitoReembolsoCapital_SelectedIndexChanged);
            this.cboDireitoReembolsoCapital.Leave += new System.EventHandler(this.cboDireitoReembolsoCapital_Leave);
            this.cboDireitoReembolsoCapital.Validated += new System.EventHandler(this.cboDireitoReembolsoCapital_Validated);
            // 
            // lblDireitoReembolsoCapital
            // 
            this.lblDireitoReembolsoCapital.AutoSize = true;
            this.lblDireitoReembolsoCapital.Location = new System.Drawing.Point(6, 235);
            this.lblDireitoReembolsoCapital.Name = "lblDireitoReembolsoCapital";
            this.lblDireitoReembolsoCapital.Size = new System.Drawing.Size(208, 13);
            this.lblDireitoReembolsoCapital.TabIndex = 377;
            this.lblDireitoReembolsoCapital.Tag = "9";
            this.lblDireitoReembolsoCapital.Text = "DIREITO_A_REEMBOLSO_DE_CAPITAL";
            // 
            // lblPercentual
            // 
            this.lblPercentual.AutoSize = true;
            this.lblPercentual.Location = new System.Drawing.Point(471, 12);
            this.lblPercentual.Name = "lblPercentual";
            this.lblPercentual.Size = new System.Drawing.Size(93, 13);
            this.lblPercentual.TabIndex = 382;
            this.lblPercentual.Tag = "3";
            this.lblPercentual.Text = "DE_TAG_ALONG";
            this.lblPercentual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescricaoRestricao
            // 
            this.lblDescricaoRestricao.AutoSize = true;
            this.lblDescricaoRestricao.Location = new System.Drawing.Point(434, 275);
            this.lblDescricaoRestricao.Name = "lblDescricaoRestricao";
            this.lblDescricaoRestricao.Size = new System.Drawing.Size(158, 13);
            this.lblDescricaoRestricao.TabIndex = 386;
            this.lblDescricaoRestricao.Tag = "12";
            this.lblDescricaoRestricao.Text = "DESCRICAO_DA_RESTRICAO";
            this.lblDescricaoRestricao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRestricaoCirculacao
            // 
            this.cboRestricaoCirculacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRestricaoCirculacao.FormattingEnabled = true;
            this.cboRestricaoCirculacao.Location = new System.Drawing.Point(434, 251);
            this.cboRestricaoCirculacao.Name = "cboRestricaoCirculacao";
            this.cboRestricaoCirculacao.Size = new System.Drawing.Size(114, 21);
            this.cboRestricaoCirculacao.TabIndex = 11;
            this.cboRestricaoCirculacao.SelectedIndexChanged += new System.EventHandler(this.cboRestricaoCirculacao_SelectedIndexChanged);
            this.cboRestricaoCirculacao.Leave += new System.EventHandler(this.cboRestricaoCirculacao_Leave);
            this.cboRestricaoCirculacao.Validated += new System.EventHandler(this.cboRestricaoCirculacao_Validated);
            // 
            // lblRestricaoCirculacao
            // 
            this.lblRestricaoCirculacao.AutoSize = true;
            this.lblRestricaoCirculacao.Location = new System.Drawing.Point(434, 235);
            this.lblRestricaoCirculacao.Name = "lblRestricaoCirculacao";
            this.lblRestricaoCirculacao.Size = new System.Drawing.Size(156, 13);
            this.lblRestricaoCirculacao.TabIndex = 383;
            this.lblRestricaoCirculacao.Tag = "11";
            this.lblRestricaoCirculacao.Text = "RESTRICAO_A_CIRCULACAO";
            // 
            // lblCondicoesAlteracaoDireitos
            // 
            this.lblCondicoesAlteracaoDireitos.AutoSize = true;
            this.lblCondicoesAlteracaoDireitos.Location = new System.Drawing.Point(6, 480);
            this.lblCondicoesAlteracaoDireitos.Name = "lblCondicoesAlteracaoDireitos";
            this.lblCondicoesAlteracaoDireitos.Size = new System.Drawing.Size(539, 13);
            this.lblCondicoesAlteracaoDireitos.TabIndex = 388;
            this.lblCondicoesAlteracaoDireitos.Tag = "13";
            this.lblCondicoesAlteracaoDireitos.Text = "CONDICOES_PARA_ALTERACAO_DOS_DIREITOS_ASSEGURADOS_POR_TAIS_VALORES_MOBILIARIOS";
            this.lblCondicoesAlteracaoDireitos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutrasCaracteristicas
            // 
            this.lblOutrasCaracteristicas.AutoSize = true;
            this.lblOutrasCaracteristicas.Location = new System.Drawing.Point(6, 564);
            this.lblOutrasCaracteristicas.Name = "lblOutrasCaracteristicas";
            this.lblOutrasCaracteristicas.Size = new System.Drawing.Size(234, 13);
            this.lblOutrasCaracteristicas.TabIndex = 390;
            this.lblOutrasCaracteristicas.Tag = "14";
            this.lblOutrasCaracteristicas.Text = "OUTRAS_CARACTERISTICAS_RELEVANTES";
            this.lblOutrasCaracteristicas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboEspecieAcoesCda
            // 
            this.cboEspecieAcoesCda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEspecieAcoesCda.FormattingEnabled = true;
            this.cboEspecieAcoesCda.Location = new System.Drawing.Point(12, 28);
            this.cboEspecieAcoesCda.Name = "cboEspecieAcoesCda";
            this.cboEspecieAcoesCda.Size = new System.Drawing.Size(257, 21);
            this.cboEspecieAcoesCda.TabIndex = 1;
            this.cboEspecieAcoesCda.SelectedIndexChanged += new System.EventHandler(this.cboEspecieAcoesCda_SelectedIndexChanged);
            this.cboEspecieAcoesCda.Leave += new System.EventHandler(this.cboEspecieAcoesCda_Leave);
            this.cboEspecieAcoesCda.Validated += new System.EventHandler(this.cboEspecieAcoesCda_Validated);
            // 
            // lblEspecieAcaoCda
            // 
            this.lblEspecieAcaoCda.AutoSize = true;
            this.lblEspecieAcaoCda.Location = new System.Drawing.Point(9, 13);
            this.lblEspecieAcaoCda.Name = "lblEspecieAcaoCda";
            this.lblEspecieAcaoCda.Size = new System.Drawing.Size(165, 13);
            this.lblEspecieAcaoCda.TabIndex = 391;
            this.lblEspecieAcaoCda.Tag = "1";
            this.lblEspecieAcaoCda.Text = "ESPECIE_DE_ACOES_OU_CDA";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Location = new System.Drawing.Point(776, 843);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(73, 23);
            this.btnSalvar.TabIndex = 18;
            this.btnSalvar.Tag = "15";
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtPercentualTagAlong
            // 
            this.txtPercentualTagAlong.Location = new System.Drawing.Point(474, 29);
            this.txtPercentualTagAlong.MaxLength = 12;
            this.txtPercentualTagAlong.Multiline = true;
            this.txtPercentualTagAlong.Name = "txtPercentualTagAlong";
            this.txtPercentualTagAlong.Size = new System.Drawing.Size(107, 20);
            this.txtPercentualTagAlong.TabIndex = 3;
            this.txtPercentualTagAlong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPercentualTagAlong.Validated += new System.EventHandler(this.txtPercentualTagAlong_Validated);
            this.txtPercentualTagAlong.Leave += new System.EventHandler(this.txtPercentualTagAlong_Leave);
            // 
            // dtgDireitos
            // 
            this.dtgDireitos.BackColor = System.Drawing.Color.Transparent;
            this.dtgDireitos.DataGridDataSource = null;
            this.dtgDireitos.EstaCarregando = false;
            this.dtgDireitos.Location = new System.Drawing.Point(6, 628);
            this.dtgDireitos.MensagemErro = "CERTEZA_EXCLUIR";
            this.dtgDireitos.Name = "dtgDireitos";
            this.dtgDireitos.Size = new System.Drawing.Size(846, 206);
            this.dtgDireitos.TabIndex = 17;
            this.dtgDireitos.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dtgDireitos.BotaoIncluirClick += new System.EventHandler(this.dtgDireitos_BotaoIncluirClick);
            this.dtgDireitos.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dtgDireitos_DataGridRowSelected);
            this.dtgDireitos.BotaoExcluirClick += new System.EventHandler(this.dtgDireitos_BotaoExcluirClick);
            this.dtgDireitos.BotaoSalvarClick += new System.EventHandler(this.dtgDireitos_BotaoSalvarClick);
            // 
            // txtOutrasCaracteristicas
            // 
            this.txtOutrasCaracteristicas.Location = new System.Drawing.Point(6, 580);
            this.txtOutrasCaracteristicas.MaxLength = 1000;
            this.txtOutrasCaracteristicas.Multiline = true;
            this.txtOutrasCaracteristicas.Name = "txtOutrasCaracteristicas";
            this.txtOutrasCaracteristicas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOutrasCaracteristicas.Size = new System.Drawing.Size(846, 42);
            this.txtOutrasCaracteristicas.TabIndex = 14;
            this.txtOutrasCaracteristicas.Validated += new System.EventHandler(this.txtOutrasCaracteristicas_Validated);
            this.txtOutrasCaracteristicas.Leave += new System.EventHandler(this.txtOutrasCaracteristicas_Leave);
            // 
            // txtCondicoesAlteracaoDireitos
            // 
            this.txtCondicoesAlteracaoDireitos.Location = new System.Drawing.Point(6, 496);
            this.txtCondicoesAlteracaoDireitos.MaxLength = 1000;
            this.txtCondicoesAlteracaoDireitos.Multiline = true;
            this.txtCondicoesAlteracaoDireitos.Name = "txtCondicoesAlteracaoDireitos";
            this.txtCondicoesAlteracaoDireitos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicoesAlteracaoDireitos.Size = new System.Drawing.Size(846, 62);
            this.txtCondicoesAlteracaoDireitos.TabIndex = 13;
            this.txtCondicoesAlteracaoDireitos.Validated += new System.EventHandler(this.txtCondicoesAlteracaoDireitos_Validated);
            this.txtCondicoesAlteracaoDireitos.Leave += new System.EventHandler(this.txtCondicoesAlteracaoDireitos_Leave);
            // 
            // txtDescricaoRestricao
            // 
            this.txtDescricaoRestricao.Location = new System.Drawing.Point(434, 291);
            this.txtDescricaoRestricao.MaxLength = 1000;
            this.txtDescricaoRestricao.Multiline = true;
            this.txtDescricaoRestricao.Name = "txtDescricaoRestricao";
            this.txtDescricaoRestricao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoRestricao.Size = new System.Drawing.Size(415, 62);
            this.txtDescricaoRestricao.TabIndex = 12;
            this.txtDescricaoRestricao.Validated += new System.EventHandler(this.txtDescricaoRestricao_Validated);
            this.txtDescricaoRestricao.Leave += new System.EventHandler(this.txtDescricaoRestricao_Leave);
            // 
            // txtDescricaoCaracteristicaReembolso
            // 
            this.txtDescricaoCaracteristicaReembolso.Location = new System.Drawing.Point(6, 291);
            this.txtDescricaoCaracteristicaReembolso.MaxLength = 1000;
            this.txtDescricaoCaracteristicaReembolso.Multiline = true;
            this.txtDescricaoCaracteristicaReembolso.Name = "txtDescricaoCaracteristicaReembolso";
            this.txtDescricaoCaracteristicaReembolso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoCaracteristicaReembolso.Size = new System.Drawing.Size(419, 62);
            this.txtDescricaoCaracteristicaReembolso.TabIndex = 10;
            this.txtDescricaoCaracteristicaReembolso.Validated += new System.EventHandler(this.txtDescricaoCaracteristicaReembolso_Validated);
            this.txtDescricaoCaracteristicaReembolso.Leave += new System.EventHandler(this.txtDescricaoCaracteristicaReembolso_Leave);
            // 
            // txtCondicaoConversibilidadeEfeitosCapitalSocial
            // 
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Location = new System.Drawing.Point(437, 169);
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.MaxLength = 1000;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Multiline = true;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Name = "txtCondicaoConversibilidadeEfeitosCapitalSocial";
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Size = new System.Drawing.Size(415, 62);
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.TabIndex = 8;
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Validated += new System.EventHandler(this.txtCondicaoConversibilidadeEfeitosCapitalSocial_Validated);
            this.txtCondicaoConversibilidadeEfeitosCapitalSocial.Leave += new System.EventHandler(this.txtCondicaoConversibilidadeEfeitosCapitalSocial_Leave);
            // 
            // txtDescricaoVotoRestrito
            // 
            this.txtDescricaoVotoRestrito.Location = new System.Drawing.Point(9, 169);
            this.txtDescricaoVotoRestrito.MaxLength = 1000;
            this.txtDescricaoVotoRestrito.Multiline = true;
            this.txtDescricaoVotoRestrito.Name = "txtDescricaoVotoRestrito";
            this.txtDescricaoVotoRestrito.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescricaoVotoRestrito.Size = new System.Drawing.Size(415, 62);
            this.txtDescricaoVotoRestrito.TabIndex = 6;
            this.txtDescricaoVotoRestrito.Validated += new System.EventHandler(this.txtDescricaoVotoRestrito_Validated);
            this.txtDescricaoVotoRestrito.Leave += new System.EventHandler(this.txtDescricaoVotoRestrito_Leave);
            // 
            // txtTextoDireitoDividendo
            // 
            this.txtTextoDireitoDividendo.Location = new System.Drawing.Point(9, 68);
            this.txtTextoDireitoDividendo.MaxLength = 1000;
            this.txtTextoDireitoDividendo.Multiline = true;
            this.txtTextoDireitoDividendo.Name = "txtTextoDireitoDividendo";
            this.txtTextoDireitoDividendo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTextoDireitoDividendo.Size = new System.Drawing.Size(840, 42);
            this.txtTextoDireitoDividendo.TabIndex = 4;
            this.txtTextoDireitoDividendo.Validated += new System.EventHandler(this.txtTextoDireitoDividendo_Validated);
            this.txtTextoDireitoDividendo.Leave += new System.EventHandler(this.txtTextoDireitoDividendo_Leave);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(553, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 417;
            this.label1.Tag = "1_1_4_5";
            this.label1.Text = "(%)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHipotesesResgateFormulaCalculoValorResgate
            // 
            this.txtHipotesesResgateFormulaCalculoValorResgate.Enabled = false;
            this.txtHipotesesResgateFormulaCalculoValorResgate.Location = new System.Drawing.Point(6, 412);
            this.txtHipotesesResgateFormulaCalculoValorResgate.MaxLength = 1000;
            this.txtHipotesesResgateFormulaCalculoValorResgate.Multiline = true;
            this.txtHipotesesResgateFormulaCalculoValorResgate.Name = "txtHipotesesResgateFormulaCalculoValorResgate";
            this.txtHipotesesResgateFormulaCalculoValorResgate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHipotesesResgateFormulaCalculoValorResgate.Size = new System.Drawing.Size(415, 62);
            this.txtHipotesesResgateFormulaCalculoValorResgate.TabIndex = 423;
            // 
            // lblHipotesesResgateFormulaCalculoValorResgate
            // 
            this.lblHipotesesResgateFormulaCalculoValorResgate.AutoSize = true;
            this.lblHipotesesResgateFormulaCalculoValorResgate.Location = new System.Drawing.Point(6, 396);
            this.lblHipotesesResgateFormulaCalculoValorResgate.Name = "lblHipotesesResgateFormulaCalculoValorResgate";
            this.lblHipotesesResgateFormulaCalculoValorResgate.Size = new System.Drawing.Size(438, 13);
            this.lblHipotesesResgateFormulaCalculoValorResgate.TabIndex = 425;
            this.lblHipotesesResgateFormulaCalculoValorResgate.Tag = "17";
            this.lblHipotesesResgateFormulaCalculoValorResgate.Text = "HIPOTESES_DE_RESGATE_E_FORMULA_DE_ CALCULO_DO_VALOR_DE_RESGATE";
            this.lblHipotesesResgateFormulaCalculoValorResgate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboResgatavel
            // 
            this.cboResgatavel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResgatavel.FormattingEnabled = true;
            this.cboResgatavel.Location = new System.Drawing.Point(6, 372);
            this.cboResgatavel.Name = "cboResgatavel";
            this.cboResgatavel.Size = new System.Drawing.Size(114, 21);
            this.cboResgatavel.TabIndex = 422;
            this.cboResgatavel.SelectedIndexChanged += new System.EventHandler(this.cboResgatavel_SelectedIndexChanged);
            this.cboResgatavel.Validated += new System.EventHandler(this.cboResgatavel_Validated);
            // 
            // lblResgatavel
            // 
            this.lblResgatavel.AutoSize = true;
            this.lblResgatavel.Location = new System.Drawing.Point(6, 356);
            this.lblResgatavel.Name = "lblResgatavel";
            this.lblResgatavel.Size = new System.Drawing.Size(78, 13);
            this.lblResgatavel.TabIndex = 424;
            this.lblResgatavel.Tag = "16";
            this.lblResgatavel.Text = "RESGATAVEL";
            // 
            // FormularioDireitoClasseEspecieAcao2016
            // 
            this.ClientSize = new System.Drawing.Size(865, 878);
            this.Controls.Add(this.txtHipotesesResgateFormulaCalculoValorResgate);
            this.Controls.Add(this.lblHipotesesResgateFormulaCalculoValorResgate);
            this.Controls.Add(this.cboResgatavel);
            this.Controls.Add(this.lblResgatavel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPercentualTagAlong);
            this.Controls.Add(this.dtgDireitos);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.cboEspecieAcoesCda);
            this.Controls.Add(this.lblEspecieAcaoCda);
            this.Controls.Add(this.txtOutrasCaracteristicas);
            this.Controls.Add(this.lblOutrasCaracteristicas);
            this.Controls.Add(this.txtCondicoesAlteracaoDireitos);
            this.Controls.Add(this.lblCondicoesAlteracaoDireitos);
            this.Controls.Add(this.txtDescricaoRestricao);
            this.Controls.Add(this.lblDescricaoRestricao);
            this.Controls.Add(this.cboRestricaoCirculacao);
            this.Controls.Add(this.lblRestricaoCirculacao);
            this.Controls.Add(this.lblPercentual);
            this.Controls.Add(this.txtDescricaoCaracteristicaReembolso);
            this.Controls.Add(this.lblDescricaoCaracteristicasReembolso);
            this.Controls.Add(this.cboDireitoReembolsoCapital);
            this.Controls.Add(this.lblDireitoReembolsoCapital);
            this.Controls.Add(this.txtCondicaoConversibilidadeEfeitosCapitalSocial);
            this.Controls.Add(this.lblCondicaoConversibilidadeEfeitoCapitalSocial);
            this.Controls.Add(this.cboConversibilidade);
            this.Controls.Add(this.lblConversibilidade);
            this.Controls.Add(this.txtDescricaoVotoRestrito);
            this.Controls.Add(this.lblDescricaoVotoRestrito);
            this.Controls.Add(this.cboDireitoVoto);
            this.Controls.Add(this.lblDireitoVoto);
            this.Controls.Add(this.txtTextoDireitoDividendo);
            this.Controls.Add(this.lblDireitoDividendo);
            this.Controls.Add(this.cboClasseAcao);
            this.Controls.Add(this.lblClasseAcao);
            this.Name = "FormularioDireitoClasseEspecieAcao2016";
            this.Caption = "DIREITO_DE_CADA_CLASSE_E_ESPECIE_ACAO";
            this.Load += new System.EventHandler(this.FormularioDireitoClasseEspecieAcao2016_Load);
            this.Shown += new System.EventHandler(this.FormularioDireitoClasseEspecieAcao2016_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
