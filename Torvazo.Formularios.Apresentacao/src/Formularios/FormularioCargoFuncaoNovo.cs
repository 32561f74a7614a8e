/*
 * Edits the administrator and fiscal-council member entries of the MDI parent's selected document:
 * a grid lists the entries, the controls above it edit one entry, and a save button persists the
 * whole list. Each field's handlers push its text into a manager that holds the entry being edited
 * and rejects bad values by throwing; the error provider shows the rejection. The grid's save
 * button builds an entity from the manager and adds it to the list or replaces an entry; selecting
 * a row copies an entry back into the manager and controls. Field validation stays off until the
 * form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System.ComponentModel;
using Torvazo.Formularios.Apresentacao.Controles;
using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioCargoFuncaoNovo : FormularioBase, IFormulario
	{
		#region Classes Não Visuais Internas

		/// <summary>
		/// Pairs a display text with a numeric code for the three combos. PopulaTipoOrgao,
		/// PopulaTipoCargo and PopulaFoiEleitoControlador bind Descricao as the display member and
		/// Numero as the value member, and the handlers cast SelectedItem back to this type to read
		/// the code. Every item in those combos must be a ComboEspelho, because the lookups cast
		/// without checking.
		/// </summary>
		private class ComboEspelho
		{
			private string _descricao;

			public string Descricao
			{
				get { return _descricao; }
				set { _descricao = value; }
			}

			private int _numero;

			public int Numero
			{
				get { return _numero; }
				set { _numero = value; }
			}

			#region Construtores
			/// <summary>
			/// The empty item, with Numero 0, stands for no selection. The combo Validar methods
			/// pass its 0 to the manager when nothing is selected, and RetornaItemEspelho returns a
			/// new one when no item carries the wanted code.
			/// </summary>
			public ComboEspelho()
			{
				Descricao = string.Empty;
				Numero = 0;
			}

			public ComboEspelho(string descricao, int numero)
			{
				Descricao = descricao;
				Numero = numero;
			}
			#endregion
		}

		/// <summary>
		/// One grid row: every value of an entry rendered as text. AtualizaGrid builds it from an
		/// AdministradorMembroConselhoFiscal after turning codes into descriptions and dates into
		/// day/month/year strings. ConfiguraGrid names these properties as strings for column
		/// visibility and headers, so renaming a property means changing both dictionaries there
		/// too.
		/// </summary>
		private class GridEspelho
		{
			private string _descricaoNomeMembro;

			public string DescricaoNomeMembro
			{
				get { return _descricaoNomeMembro; }
				set { _descricaoNomeMembro = value; }
			}
			private string _descricaoCpf;

			public string DescricaoCpf
			{
				get { return _descricaoCpf; }
				set { _descricaoCpf = value; }
			}
			private string _descricaoDataNascimento;

			public string DescricaoDataNascimento
			{
				get { return _descricaoDataNascimento; }
				set { _descricaoDataNascimento = value; }
			}
			private string _descricaoProfissao;

			public string DescricaoProfissao
			{
				get { return _descricaoProfissao; }
				set { _descricaoProfissao = value; }
			}
			private string _descricaoTipoOrgao;

			public string DescricaoTipoOrgao
			{
				get { return _descricaoTipoOrgao; }
				set { _descricaoTipoOrgao = value; }
			}
			private string _descricaoCargoEletivo;

			public string DescricaoCargoEletivo
			{
				get { return _descricaoCargoEletivo; }
				set { _descricaoCargoEletivo = value; }
			}
			private string _descricaoOutrosCargosEletivos;

			public string DescricaoOutrosCargosEletivos
			{
				get { return _descricaoOutrosCargosEletivos; }
				set { _descricaoOutrosCargosEletivos = value; }
			}
			private string _descricaoDataEleicao;

			public string DescricaoDataEleicao
			{
				get { return _descricaoDataEleicao; }
				set { _descricaoDataEleicao = value; }
			}
			private string _descricaoDataPosse;

			public string DescricaoDataPosse
			{
				get { return _descricaoDataPosse; }
				set { _descricaoDataPosse = value; }
			}
			private string _descricaoPrazoMandato;

			public string DescricaoPrazoMandato
			{
				get { return _descricaoPrazoMandato; }
				set { _descricaoPrazoMandato = value; }
			}
			private string _descricaoFoiEleitoPeloControlador;

			public string DescricaoFoiEleitoPeloControlador
			{
				get { return _descricaoFoiEleitoPeloControlador; }
				set { _descricaoFoiEleitoPeloControlador = value; }
			}
			private string _descricaoNumMandatosConsecutivos;

			public string DescricaoNumMandatosConsecutivos
			{
				get { return _descricaoNumMandatosConsecutivos; }
				set { _descricaoNumMandatosConsecutivos = value; }
			}
			private string _descricaoPercParticipacaoReunioes;

			public string DescricaoPercParticipacaoReunioes
			{
				get { return _descricaoPercParticipacaoReunioes; }
				set { _descricaoPercParticipacaoReunioes = value; }
			}
			private string _descricaoOutrosCargosFuncoes;

			public string DescricaoOutrosCargosFuncoes
			{
				get { return _descricaoOutrosCargosFuncoes; }
				set { _descricaoOutrosCargosFuncoes = value; }
			}
			private string _descricaoCurriculo;

			public string DescricaoCurriculo
			{
				get { return _descricaoCurriculo; }
				set { _descricaoCurriculo = value; }
			}

			#region Construtores
			/// <summary>
			/// The fifteen string parameters are positional, and their order differs from the
			/// property order: the management-body description comes third. A call must follow this
			/// signature, not the declarations above.
			/// </summary>
			public GridEspelho(string descricaoNomeMembro, string descricaoCpf, string descricaoTipoOrgao, string descricaoDataNascimento, string descricaoProfissao, string descricaoCargoEletivo, string descricaoOutrosCargosEletivos, string descricaoDataEleicao, string descricaoDataPosse, string descricaoPrazoMandato, string descricaoFoiEleitoPeloControlador, string descricaoNumMandatosConsecutivos, string descricaoPercParticipacaoReunioes, string descricaoOutrosCargosFuncoes, string descricaoCurriculo)
			{
				DescricaoNomeMembro = descricaoNomeMembro;
				DescricaoCpf = descricaoCpf;
				DescricaoTipoOrgao = descricaoTipoOrgao;
				DescricaoDataNascimento = descricaoDataNascimento;
				DescricaoProfissao = descricaoProfissao;
				DescricaoCargoEletivo = descricaoCargoEletivo;
				DescricaoOutrosCargosEletivos = descricaoOutrosCargosEletivos;
				DescricaoDataEleicao = descricaoDataEleicao;
				DescricaoDataPosse = descricaoDataPosse;
				DescricaoPrazoMandato = descricaoPrazoMandato;
				DescricaoFoiEleitoPeloControlador = descricaoFoiEleitoPeloControlador;
				DescricaoNumMandatosConsecutivos = descricaoNumMandatosConsecutivos;
				DescricaoPercParticipacaoReunioes = descricaoPercParticipacaoReunioes;
				DescricaoOutrosCargosFuncoes = descricaoOutrosCargosFuncoes;
				DescricaoCurriculo = descricaoCurriculo;
			}
			#endregion
		}
		#endregion

		#region Variáveis Globais

		/// <summary>
		/// The document being edited, taken from the MDI parent in PopulaObjetos. Its type code and
		/// version numbers select the literals, and its sequential number keys both the list load
		/// and the save.
		/// </summary>
		private Documento _documento;

		/// <summary>
		/// Holds the single entry being edited. The Atribuir methods validate and store a field,
		/// the Retornar methods read it back, CopiarEntidade loads a list entry into it and
		/// LimparPessoaMembro clears its person. It also owns the change flag behind
		/// HouveAlteracao, so nothing that touches HouveAlteracao may run before PopulaObjetos
		/// creates it.
		/// </summary>
		private AdministradorMembroConselhoFiscalNovoGerenciador _gerenciador;

		/// <summary>
		/// The in-memory list shown in the grid. Grid row indexes and _linhaSelecionada index into
		/// this list, so the grid must be rebuilt with AtualizaGrid after any add, replace or
		/// reload.
		/// </summary>
		private List<AdministradorMembroConselhoFiscal> _lstAdministrador;

		/// <summary>
		/// Index of the list entry loaded into the editor, or -1 when the editor holds a new,
		/// unsaved entry. IsNewItem tests for -1, and the row-selected handler skips reloading when
		/// the selected row has this same index.
		/// </summary>
		private int _linhaSelecionada;

		/// <summary>
		/// Salvar and OnBttSalvarClick read this to decide whether to persist. It starts false and
		/// is only ever set, to true, at the end of RetornaEntidadeValidada.
		/// </summary>
		private bool _isFormValido;

		/// <summary>
		/// Receives the group-quadro version number as text in ConfiguraControles.
		/// </summary>
		private TagsControlesAdministradorMembroConselhoFiscal _tagsControles;

		/// <summary>
		/// Set when a deletion empties the list. Salvar then persists the empty list without first
		/// building an entry from the now-blank editor. Adding an entry or a successful save
		/// through the button clears it.
		/// </summary>
		private bool _isListFoiLimpa = false;

		/// <summary>
		/// Gates every Leave handler. It stays false through OnFormLoad, so filling the controls
		/// there validates nothing, and FormularioCargoFuncao_Shown turns it on for the rest of the
		/// form's life.
		/// </summary>
		private bool _validacaoLigada = false;
		#endregion
				
		/// <summary>
		/// Forwards to the manager's change flag. Setting it also enables or disables the save
		/// button, so the button's state follows every assignment made through this property.
		/// </summary>
		public bool HouveAlteracao
		{
			get { return _gerenciador.HouveAlteracao; }
			set
			{
				_gerenciador.HouveAlteracao = value;
				bttSalvar.Enabled = value;
			}
		}

		#region Métodos Literais

		/// <summary>
		/// Replaces the designer's tags with the keys the literal lookups use. It then has
		/// AtualizarLiteral title each tagged control from the resources listed for the document's
		/// type, literal version, group-quadro version and configured language. ConfiguraControles
		/// builds its own lookup keys from these same tags, so it must run after this method.
		/// </summary>
		private void SetTagsControles()
		{
			GrupoQuadroCampoGerenciador literalGerenciador = new GrupoQuadroCampoGerenciador();
			IList<TituloGrupoQuadroCampo> listaLiterais = literalGerenciador.ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);

			// These values are the keys passed on to the literal lookups, both here and in
			// ConfiguraControles.
			grpAdministrador.Tag = "1";
			lblNomeMembro.Tag = "1_1";
			lblCpfMembro.Tag = "1_2";
			lblIdadeMembro.Tag = "1_3";
			lblProfissaoMembro.Tag = "1_4";

			grpCargoAdministracao.Tag = "2";
			lblOrgaoAdministracao.Tag = "10";
			lblCargoEletivoOcupado.Tag = "3";
			lblCargoFuncao.Tag = "4";
			lblDataEleicao.Tag = "5";
			lblDataPosse.Tag = "6";
			lblPrazoMandato.Tag = "7";
			lblEleitoPeloControlador.Tag = "8";
			lblOutrosCargosFuncoesExercidas.Tag = "11";

			grpCv.Tag = "12";
			bttSalvar.Tag = "9";
			lblNumeroMandato.Tag = "13";
			lblPercentualParticipacao.Tag = "14";

			// ConfiguraControles later retitles these same controls through RetornarResource and
			// adds tooltips, so its text is the one that remains on screen.
			AtualizarLiteral(grpAdministrador, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblNomeMembro, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblCpfMembro, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblIdadeMembro, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblProfissaoMembro, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(grpCargoAdministracao, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblOrgaoAdministracao, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblCargoEletivoOcupado, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblCargoFuncao, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblDataEleicao, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblDataPosse, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblPrazoMandato, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblEleitoPeloControlador, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblOutrosCargosFuncoesExercidas, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(grpCv, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(bttSalvar, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblNumeroMandato, true, listaLiterais, _documento.CodigoTipoDocumento);
			AtualizarLiteral(lblPercentualParticipacao, true, listaLiterais, _documento.CodigoTipoDocumento);
        }
		#endregion

		#region Construtores
		/// <summary>
		/// Only builds the controls and the tag holder. Everything that reads MdiParent or the
		/// document waits for OnFormLoad.
		/// </summary>
		public FormularioCargoFuncaoNovo()
		{
			InitializeComponent();
			_tagsControles = new TagsControlesAdministradorMembroConselhoFiscal();
		}
		#endregion

		#region Eventos
		/// <summary>
		/// Builds the form in a fixed order. PopulaObjetos comes first, since every later step uses
		/// the document or the manager. ConfiguraControles comes before ConfiguraGrid, which takes
		/// the label texts as column headers. The combo fillers come before AtualizaGrid, which
		/// looks codes up among the combos' items. Any failure is reported in a message box and
		/// leaves the form partly loaded.
		/// </summary>
		private void OnFormLoad(Object sender, EventArgs e)
		{
			try
			{
				PopulaObjetos();
				_gerenciador.CarregamentoInicial = false;
				ConfiguraControles();
				PopulaCampos();
				PopulaTipoOrgao();
				PopulaFoiEleitoControlador();
				CarregarListaMembros();
				ConfiguraGrid();
				AtualizaGrid();
				// With at least one entry, the grid's current row is loaded into the editor by
				// calling the row-selected handler directly. _linhaSelecionada is still -1, so the
				// handler does reload. Its calls to the Leave handlers validate nothing yet
				// because _validacaoLigada is false, which is why Shown repeats the date checks.
				if (_lstAdministrador.Count > 0)
				{
					OnGridAdministradorDataGridRowSelected(gvAdministrador,
                        new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
				}
				// Also runs at the end of every row selection, so each later reload passes through
				// it again.
				DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
			}
			catch (Exception ex)
			{
				ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
			}
		}

		/// <summary>
		/// Persists the list only when the manager reports a change; otherwise it just shows an
		/// informational message. The MDI parent's status strip controls are switched on around the
		/// save and off again on both the normal path and the failure path.
		/// </summary>
		private void OnBttSalvarClick(Object sender, EventArgs e)
		{
			if (!HouveAlteracao)
			{
				ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
			}
			else
			{
				try
				{
					((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
					((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
					Salvar();
					// After a successful save, Salvar has set _linhaSelecionada to -1. Calling the
					// row-selected handler for the grid's current row is therefore seen as a row
					// change, and that entry is reloaded into the editor and manager.
					// HouveAlteracao is cleared only after that reload, which also disables the
					// save button.
					if (_isFormValido || _isListFoiLimpa)
					{
						_isListFoiLimpa = false;
						if (gvAdministrador.LinhaSelecionada >= 0)
						{
							OnGridAdministradorDataGridRowSelected(gvAdministrador, 
                                new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
						}
						HouveAlteracao = false;
						ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
					}
					((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
					((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
					((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
				}
				catch (Exception ex)
				{
					// Salvar shows its own error message and rethrows, so a failure also reaches
					// this catch. Here the exception text is looked up with LiteralTraduzida for
					// the message.
					ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
					((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
				}
			}
		}

		/// <summary>
		/// Each Leave handler below runs its field's Validar method only once _validacaoLigada is
		/// on. The Validar methods themselves are not gated, so RetornaEntidadeValidada validates
		/// every field whenever it runs.
		/// </summary>
		private void OnTextBoxNomeAuditorLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxNomeAuditor();
		}

		private void OnTextBoxProfissaoMembroLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxProfissaoMembro();
		}

		private void OnTextBoxCpfLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxCpf();
		}
		private void OnTextBoxOutrosCargosLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxOutrosCargos();
		}

		private void OnComboOrgaoAdministrativoLeave(Object sender, EventArgs e)
		{
			if (_validacaoLigada)
				ValidarComboOrgaoAdministrativo();
		}
		private void OnComboCargoEletivoLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarComboCargo();
		}
		private void OnComboEleitoPeloLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarComboEleitoPelo();
		}
		private void OnTextBoxDataEleicaoLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxDataEleicao();
		}
		private void OnTextBoxDataPosseLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxDataPosse();
		}

		private void OnTextBoxPrazoMandatoLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxPrazoMandato();
		}
		private void OnTextBoxNumeroMandatosLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxNumeroMandatos();
		}
		private void OnTextBoxPercentualPartReunioesLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxPercentualPartReunioes();
		}

		private void OnTextBoxCargoFuncaoLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxCargoFuncao();
		}
		private void OnTextBoxDataNascimentoLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxDataNascimento();
		}
		private void OnTextBoxCurriculoLeave(Object sender, EventArgs e)
		{
			if(_validacaoLigada)
                ValidarTextBoxCurriculo();
		}

		/// <summary>
		/// Each Validated handler below revalidates only when the control's text differs from the
		/// value the manager holds. It does so through the Leave handler, so the _validacaoLigada
		/// gate still applies. Validated also follows Form.Validate (see Validar), which raises it
		/// without a Leave. Text with surrounding spaces differs from the trimmed value stored, so
		/// it is checked again.
		/// </summary>
		private void OnTextBoxNomeAuditorValidated(Object sender, EventArgs e)
		{
			if (txtNomeAuditor.Text != _gerenciador.RetornarPessoaMembro().NomePessoa)
			{
				OnTextBoxNomeAuditorLeave(sender, e);
			}
		}

		private void OnTextBoxProfissaoMembroValidated(Object sender, EventArgs e)
		{
			if (txtProfissaoMembro.Text != _gerenciador.RetornarDescricaoProfissao())
			{
				OnTextBoxProfissaoMembroLeave(sender, e);
			}
		}

		private void OnTextBoxCpfValidated(Object sender, EventArgs e)
		{
			if (mtxtCpf.Text != _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa)
			{
				OnTextBoxCpfLeave(sender, e);
			}
		}

		private void OnTextBoxCargoFuncaoValidated(Object sender, EventArgs e)
		{
			if (txtCargoFuncao.Text != _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida())
			{
				OnTextBoxCargoFuncaoLeave(sender, e);
			}
		}

		private void OnComboOrgaoAdministrativoValidated(Object sender, EventArgs e)
		{
			// The combo handlers compare codes instead of text: the selected item's Numero against
			// the manager's stored code. No selection, or a manager not yet created, skips the
			// check.
			if ((_gerenciador != null) && (cmbOrgaoAdministrativo.SelectedItem != null) && !(((ComboEspelho)cmbOrgaoAdministrativo.SelectedItem).Numero == _gerenciador.RetornarCodTipoOrgaoAdministracao()))
			{
				OnComboOrgaoAdministrativoLeave(sender, e);
			}
		}

		private void OnComboEleitoPeloValidated(Object sender, EventArgs e)
		{
			if ((_gerenciador != null) && (cmbEleitoPelo.SelectedItem != null) && !(((ComboEspelho)cmbEleitoPelo.SelectedItem).Numero == _gerenciador.RetornarCodEleitoPeloControlador()))
			{
				OnComboEleitoPeloLeave(sender, e);
			}
		}

		private void OnComboCargoEletivoValidated(Object sender, EventArgs e)
		{
			if ((_gerenciador != null) && (cmbCargoEletivo.SelectedItem != null) && !(((ComboEspelho)cmbCargoEletivo.SelectedItem).Numero == _gerenciador.RetornarCodTipoOrgaoFuncaoExercida()))
			{
				OnComboCargoEletivoLeave(sender, e);
			}
		}

		private void OnTextBoxDataEleicaoValidated(Object sender, EventArgs e)
		{
			// The masked text is compared with the manager's date string as plain text, so any
			// difference in how the two are written counts as a change and triggers validation.
			if (mtxtDataEleicao.Text != _gerenciador.RetornarDataEleicao())
			{
				OnTextBoxDataEleicaoLeave(sender, e);
			}
		}

		private void OnTextBoxDataNascimentoValidated(Object sender, EventArgs e)
		{
			if (mtxtDataNascimento.Text != _gerenciador.RetornarDataNascimento())
			{
				OnTextBoxDataNascimentoLeave(sender, e);
			}
		}

		private void OnTextBoxDataPosseValidated(Object sender, EventArgs e)
		{
			if (mtxtDataPosse.Text != _gerenciador.RetornarDataPosse())
			{
				OnTextBoxDataPosseLeave(sender, e);
			}
		}

		private void OnTextBoxPrazoMandatoValidated(Object sender, EventArgs e)
		{
			if (txtPrazoMandato.Text != _gerenciador.RetonarPrazoMandato())
			{
				OnTextBoxPrazoMandatoLeave(sender, e);
			}
		}

		private void OnTextBoxNumeroMandatosValidated(Object sender, EventArgs e)
		{
			// The count and the percentage are compared with the manager's numbers converted by
			// ToString. An equal value written with a different format in the box therefore counts
			// as a change and is revalidated.
			if (mtxtNumeroMandato.Text != _gerenciador.RetornarNumeroMandatos().ToString())
			{
				OnTextBoxNumeroMandatosLeave(sender, e);
			}
		}

		private void OnTextBoxPercentualPartReunioesValidated(Object sender, EventArgs e)
		{
			if (mtxtPercParticipacaoReuniao.Text != _gerenciador.RetornarPercentualPartReunioes().ToString())
			{
				OnTextBoxPercentualPartReunioesLeave(sender, e);
			}
		}

		private void OnTextBoxOutrosCargosValidated(Object sender, EventArgs e)
		{
			if (txtOutrosCargos.Text != _gerenciador.RetornarDescricaoCargoFuncaoExercida())
			{
				OnTextBoxOutrosCargosLeave(sender, e);
			}
		}

		private void OnTextBoxCurriculoValidated(Object sender, EventArgs e)
		{
			if (txtCurriculo.Text != _gerenciador.RetornarDescricaoCv())
			{
				OnTextBoxCurriculoLeave(sender, e);
			}
		}

		/// <summary>
		/// txtCargoFuncao is enabled only while the chosen office code is 19, 29 or 39. Any other
		/// code, or no selection, disables it and blanks its text. The blank text reaches the
		/// manager only when the field is next validated, for instance by RetornaEntidadeValidada.
		/// </summary>
		private void OnComboCargoSelectedIndexChanged(Object sender, EventArgs e)
		{
			if (cmbCargoEletivo.SelectedItem != null && 
				(((ComboEspelho)cmbCargoEletivo.SelectedItem).Numero == 19 ||
				((ComboEspelho)cmbCargoEletivo.SelectedItem).Numero == 29 ||
				((ComboEspelho)cmbCargoEletivo.SelectedItem).Numero == 39)
				)
			{
				txtCargoFuncao.Enabled = true;
			}
			else
			{
				txtCargoFuncao.Enabled = false;
				txtCargoFuncao.Text = string.Empty;
			}
		}
		/// <summary>
		/// Choosing a management body rebuilds cmbCargoEletivo with that body's offices, which
		/// drops any office selection. An office must therefore be selected after its body, as the
		/// row-selected handler does. Code 1 sets the participation percentage to 0.00 in both the
		/// box and the manager and locks the box; the manager is written directly, not through the
		/// validator. Other codes unlock the box. Clearing the body selection leaves the office
		/// list as it was.
		/// </summary>
		private void OnComboOrgaoAdministrativoSelectedIndexChanged(Object sender, EventArgs e)
		{
			if (cmbOrgaoAdministrativo.SelectedItem != null)
			{
				cmbCargoEletivo.Items.Clear();
				PopulaTipoCargo(((ComboEspelho)cmbOrgaoAdministrativo.SelectedItem).Numero);
				if (((ComboEspelho)cmbOrgaoAdministrativo.SelectedItem).Numero == 1)
				{
					mtxtPercParticipacaoReuniao.Enabled = false;
					mtxtPercParticipacaoReuniao.Text = "0.00";
					_gerenciador.AtribuirPercentualPartReunioes("0.00");
				}
				else
				{
					mtxtPercParticipacaoReuniao.Enabled = true;
				}
			}
		}
		#endregion

		/// <summary>
		/// Forces the row-selected handler to reload the editor even when the saved entry's row is
		/// already the selected one. The grid-save handler sets it while it works.
		/// </summary>
		private bool _salvandoGrid = false;
		/// <summary>
		/// Commits the editor into the list. RetornaEntidadeValidada runs every field's validation
		/// and builds an entity from the manager's values. An entry with neither name nor CPF is
		/// dropped without touching the list. Salvar calls this first, so the form-level save
		/// includes what is on screen.
		/// </summary>
		private void OnGridAdministradorBotaoSalvarClick(Object sender, EventArgs e)
		{
			_salvandoGrid = true;
			AdministradorMembroConselhoFiscal novoMembro = null;

			#region Validação

			novoMembro = RetornaEntidadeValidada();

			// This is the only check that stops the commit. Fields that failed validation keep
			// their error icons, and the entity still takes whatever values the manager returns
			// for them.
			if (string.IsNullOrEmpty(novoMembro.PessoaMembro.NomePessoa) && string.IsNullOrEmpty(novoMembro.PessoaMembro.IdentificacaoPessoa))
			{
				return;
			}

			#endregion

			if (novoMembro != null)
			{
				// A new entry is appended and becomes the selected row (Count - 1). The list is no
				// longer empty, so Salvar commits the editor again.
				if (IsNewItem())
				{
					_lstAdministrador.Add(novoMembro);
					_isListFoiLimpa = false;
					_linhaSelecionada = _lstAdministrador.Count - 1;
				}
				else
				{
					// The new entity is built without a Numero, so it takes the Numero of the
					// entry it replaces. Without this, the replaced position would hold an entry
					// with the default Numero.
					novoMembro.Numero = _lstAdministrador[_linhaSelecionada].Numero;
					_lstAdministrador[_linhaSelecionada] = novoMembro;
				}
				// AtualizaGrid rebinds the grid and leaves the office combo filled for the last
				// entry's management body. Selecting the row and calling the row-selected handler,
				// forced by _salvandoGrid, then puts the saved entry back into the manager and
				// every control.
				AtualizaGrid();
				gvAdministrador.SelecionarItem(_linhaSelecionada);

				HouveAlteracao = true;

				if (_lstAdministrador.Count > 0)
				{
					OnGridAdministradorDataGridRowSelected(gvAdministrador,
					new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));
				}

				// The manager's person is cleared after the controls already show the entry again.
				_gerenciador.LimparPessoaMembro();
			}
			_salvandoGrid = false;
		}

		/// <summary>
		/// Starts a new entry: blank controls and _linhaSelecionada -1 make the next grid save
		/// append instead of replace.
		/// </summary>
		private void OnGridAdministradorBotaoIncluirClick(Object sender, EventArgs e)
		{
			LimpaCampos();
			_linhaSelecionada = -1;
		}

		/// <summary>
		/// Deletes the entry at _linhaSelecionada, then picks what to show. With three entries and
		/// row 2 deleted, _linhaSelecionada is still 2, so row 1 is loaded. With row 0 deleted, the
		/// else branch loads the grid's current row. When the last entry goes, _isListFoiLimpa lets
		/// Salvar persist an empty list. The deletion only marks the form changed; it is stored by
		/// the form's save.
		/// </summary>
		private void OnGridAdministradorBotaoExcluirClick(Object sender, EventArgs e)
		{
			_lstAdministrador.RemoveAt(_linhaSelecionada);
			LimpaCampos();
			bttSalvar.Enabled = true;
			HouveAlteracao = true;
			if (_lstAdministrador.Count == 0)
			{
				_isListFoiLimpa = true;
				_linhaSelecionada = -1;
			}
			if (_lstAdministrador.Count > _linhaSelecionada - 1 && _linhaSelecionada > 0)
			{
				OnGridAdministradorDataGridRowSelected(gvAdministrador,
				new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[_linhaSelecionada - 1], DataGridViewElementStates.Selected));
			}
			else
			{
				// Reached when no row precedes the deleted one or the list is now empty. The
				// grid's own current row is loaded if it has one; otherwise the editor stays
				// blank.
				if (gvAdministrador.LinhaSelecionada >= 0)
				{
					// The fields were cleared, so the grid's row loads even where it has the deleted row's index.
					_linhaSelecionada = -1;
					OnGridAdministradorDataGridRowSelected(gvAdministrador,
						new DataGridViewRowStateChangedEventArgs(gvAdministrador.DataGridView.Rows[gvAdministrador.LinhaSelecionada], DataGridViewElementStates.Selected));

				}
				else
				{
					LimpaCampos();
				}
			}
		}

		/// <summary>
		/// Loads the selected entry into the manager and controls, but only when the row differs
		/// from _linhaSelecionada or a grid save is under way. Selecting the current row again
		/// keeps unsaved edits on screen. Every control is blanked first, so an out-of-range row
		/// leaves an empty editor. DesabilitarCamposDocumentoEntregue runs on every call, reload or
		/// not, and any exception goes to a message box.
		/// </summary>
		private void OnGridAdministradorDataGridRowSelected(Object sender, DataGridViewRowStateChangedEventArgs e)
		{
			try
			{
				if (_linhaSelecionada != e.Row.Index || _salvandoGrid)
				{
					// Clearing the office combo and running its Leave handler resets the manager's
					// office code, passing 0 through ValidarComboCargo once validation is on. The
					// combo's error icon is then removed, so an empty office shows no error while
					// the row loads.
					cmbCargoEletivo.SelectedIndex = -1;
					OnComboCargoEletivoLeave(cmbCargoEletivo, EventArgs.Empty);
					ProvedorErro.SetError(cmbCargoEletivo, string.Empty);
					cmbEleitoPelo.SelectedIndex = -1;
					cmbOrgaoAdministrativo.SelectedIndex = -1;
					mtxtCpf.Text = string.Empty;
					mtxtDataEleicao.Text = string.Empty;
					mtxtDataPosse.Text = string.Empty;
					mtxtDataNascimento.Text = string.Empty;
					txtCargoFuncao.Text = string.Empty;
					txtNomeAuditor.Text = string.Empty;
					txtOutrosCargos.Text = string.Empty;
					txtPrazoMandato.Text = string.Empty;
					txtCurriculo.Text = string.Empty;
					txtProfissaoMembro.Text = string.Empty;
					mtxtNumeroMandato.Text = string.Empty;
					mtxtPercParticipacaoReuniao.Text = string.Empty;

					_linhaSelecionada = e.Row.Index;

					if (_linhaSelecionada != -1)
					{
						if (_lstAdministrador != null && _lstAdministrador.Count > _linhaSelecionada)
						{
							// The controls are filled from the manager's getters after
							// CopiarEntidade, not from the list entry. What is shown is therefore
							// what the manager will return on the next build.
							_gerenciador.CopiarEntidade(_lstAdministrador[_linhaSelecionada]);
							// Order matters. The management-body selection fires its
							// SelectedIndexChanged handler, which refills the office combo with
							// that body's offices, and only then can RetornaItemEspelho find the
							// office. The office selection may in turn blank txtCargoFuncao, which
							// is why the text fields are filled after the combos.
							cmbOrgaoAdministrativo.SelectedItem = RetornaItemEspelho(_lstAdministrador[_linhaSelecionada].CodTipoOrgaoAdministracao, cmbOrgaoAdministrativo);
							cmbCargoEletivo.SelectedItem = RetornaItemEspelho(_lstAdministrador[_linhaSelecionada].CodTipoOrgaoFuncaoExercida, cmbCargoEletivo);
							cmbEleitoPelo.SelectedItem = RetornaItemEspelho(_lstAdministrador[_linhaSelecionada].CodEleitoPeloControlador, cmbEleitoPelo);

							mtxtCpf.Text = _gerenciador.RetornarPessoaMembro().IdentificacaoPessoa;
							// ConfiguraData turns the manager's date string into mask text, or
							// into an empty box when the string cannot be parsed.
							mtxtDataEleicao.Text = ConfiguraData(_gerenciador.RetornarDataEleicao());
							mtxtDataPosse.Text = ConfiguraData(_gerenciador.RetornarDataPosse());
							txtCargoFuncao.Text = _gerenciador.RetornarDescricaoCargoFuncaoExercida();
							txtNomeAuditor.Text = _gerenciador.RetornarPessoaMembro().NomePessoa;
							txtOutrosCargos.Text = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida();
							txtPrazoMandato.Text = _gerenciador.RetonarPrazoMandato();
							txtProfissaoMembro.Text = _gerenciador.RetornarDescricaoProfissao();
							txtCurriculo.Text = _gerenciador.RetornarDescricaoCv();
							mtxtDataNascimento.Text = ConfiguraData(_gerenciador.RetornarDataNascimento());
							mtxtNumeroMandato.Text = _gerenciador.RetornarNumeroMandatos().ToString();
							mtxtPercParticipacaoReuniao.Text = _gerenciador.RetornarPercentualPartReunioes().ToString();

							// The date fields are rechecked through their Leave handlers. This
							// does nothing while _validacaoLigada is false, as during OnFormLoad.
							OnTextBoxDataEleicaoLeave(mtxtDataEleicao, EventArgs.Empty);
							OnTextBoxDataPosseLeave(mtxtDataPosse, EventArgs.Empty);
							OnTextBoxDataNascimentoLeave(mtxtDataNascimento, EventArgs.Empty);
						}
					}
				}
				DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
			}
			catch (Exception ex)
			{
				ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
			}
		}
		#region MetodosValidacao
		/// <summary>
		/// The Validar methods share one pattern: clear the field's error, hand the trimmed text to
		/// the manager's Atribuir method, and return true if it does not throw. A
		/// ValorInvalidoExcecao blanks the field and shows the translated message. A
		/// TamanhoInvalidoExcecao keeps the text and shows the translated message. Any other
		/// exception shows its raw message. On failure the method returns false and the error icon
		/// stays on the control.
		/// </summary>
		private bool ValidarTextBoxNomeAuditor()
		{
			ProvedorErro.SetError(txtNomeAuditor, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirNome(txtNomeAuditor.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				txtNomeAuditor.Text = string.Empty;
				ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(txtNomeAuditor, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtNomeAuditor, ex.Message);
			}
			return passou;
		}
		private bool ValidarTextBoxProfissaoMembro()
		{
			ProvedorErro.SetError(txtProfissaoMembro, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirProfissao(txtProfissaoMembro.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				txtProfissaoMembro.Text = string.Empty;
				ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(txtProfissaoMembro, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtProfissaoMembro, ex.Message);
			}
			return passou;
		}

		private bool ValidarTextBoxCpf()
		{
			ProvedorErro.SetError(mtxtCpf, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirCpf(mtxtCpf.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				mtxtCpf.Text = string.Empty;
				ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtCpf, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(mtxtCpf, ex.Message);
			}
			return passou;
		}

		/// <summary>
		/// The percentage text goes to the manager as typed. Blanking it on ValorInvalidoExcecao
		/// leaves the box empty rather than at its 0,00 start value.
		/// </summary>
		private bool ValidarTextBoxPercentualPartReunioes()
		{
			ProvedorErro.SetError(mtxtPercParticipacaoReuniao, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirPercentualPartReunioes(mtxtPercParticipacaoReuniao.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				mtxtPercParticipacaoReuniao.Text = string.Empty;
				ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtPercParticipacaoReuniao, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(mtxtPercParticipacaoReuniao, ex.Message);
			}
			return passou;
		}

		private bool ValidarTextBoxCargoFuncao()
		{
			ProvedorErro.SetError(txtCargoFuncao, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirDescricaoCargoFuncaoExercida(txtCargoFuncao.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				txtCargoFuncao.Text = string.Empty;
				ProvedorErro.SetError(txtCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(txtCargoFuncao, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtCargoFuncao, ex.Message);
			}
			return passou;
		}
		/// <summary>
		/// The combo versions pass the selected item's Numero, or 0 from a fresh ComboEspelho when
		/// nothing is selected. On ValorInvalidoExcecao they clear the selection instead of the
		/// text.
		/// </summary>
		private bool ValidarComboOrgaoAdministrativo()
		{
			ProvedorErro.SetError(cmbOrgaoAdministrativo, string.Empty);
			bool passou = false;
			ComboEspelho emp = new ComboEspelho();
			try
			{
				if (cmbOrgaoAdministrativo.SelectedItem != null)
				{
					emp = (ComboEspelho)(cmbOrgaoAdministrativo.SelectedItem);
				}
				_gerenciador.AtribuirCodTipoOrgaoAdministracao(emp.Numero);
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				cmbOrgaoAdministrativo.SelectedIndex = -1;
				ProvedorErro.SetError(cmbOrgaoAdministrativo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(cmbOrgaoAdministrativo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(cmbOrgaoAdministrativo, ex.Message);
			}
			return passou;
		}

		private bool ValidarComboEleitoPelo()
		{
			ProvedorErro.SetError(cmbEleitoPelo, string.Empty);
			bool passou = false;
			ComboEspelho emp = new ComboEspelho();
			try
			{
				if (cmbEleitoPelo.SelectedItem != null)
				{
					emp = (ComboEspelho)(cmbEleitoPelo.SelectedItem);
				}
				_gerenciador.AtribuirCodEleitoPeloControlador(emp.Numero);
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				cmbEleitoPelo.SelectedIndex = -1;
				ProvedorErro.SetError(cmbEleitoPelo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(cmbEleitoPelo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(cmbEleitoPelo, ex.Message);
			}
			return passou;
		}

		private bool ValidarComboCargo()
		{
			ProvedorErro.SetError(cmbCargoEletivo, string.Empty);
			bool passou = false;
			ComboEspelho emp = new ComboEspelho();
			try
			{
				if (cmbCargoEletivo.SelectedItem != null)
				{
					emp = (ComboEspelho)cmbCargoEletivo.SelectedItem;
				}
				_gerenciador.AtribuirCodTipoOrgaoFuncaoExercida(emp.Numero);
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				cmbCargoEletivo.SelectedIndex = -1;
				ProvedorErro.SetError(cmbCargoEletivo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(cmbCargoEletivo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(cmbCargoEletivo, ex.Message);
			}

			return passou;
		}
		/// <summary>
		/// The date versions keep the typed text on failure. The election and possession dates run
		/// the control's own Validar before the manager sees the text, so a rejection there leaves
		/// the manager's previous date in place.
		/// </summary>
		private bool ValidarTextBoxDataEleicao()
		{
			ProvedorErro.SetError(mtxtDataEleicao, string.Empty);
			bool passou = false;
			try
			{
				mtxtDataEleicao.Validar(true, false);
				_gerenciador.AtribuirDataEleicao(mtxtDataEleicao.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtDataEleicao, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(mtxtDataEleicao, ex.Message);
			}
			return passou;
		}
		/// <summary>
		/// Unlike the other two dates, the manager stores the birth date before the control's
		/// Validar runs. The manager therefore keeps the new text even when that check then throws.
		/// </summary>
		private bool ValidarTextBoxDataNascimento()
		{
			ProvedorErro.SetError(mtxtDataNascimento, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirDataNascimento(mtxtDataNascimento.Text.Trim());
				mtxtDataNascimento.Validar(false, false);
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtDataNascimento, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(mtxtDataNascimento, ex.Message);
			}
			return passou;
		}

		private bool ValidarTextBoxDataPosse()
		{
			ProvedorErro.SetError(mtxtDataPosse, string.Empty);
			bool passou = false;
			try
			{
				mtxtDataPosse.Validar(true, false);
				_gerenciador.AtribuirDataPosse(mtxtDataPosse.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtDataPosse, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(mtxtDataPosse, ex.Message);
			}
			return passou;
		}

		private bool ValidarTextBoxPrazoMandato()
		{
			ProvedorErro.SetError(txtPrazoMandato, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirPrazoMandato(txtPrazoMandato.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				txtPrazoMandato.Text = string.Empty;
				ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(txtPrazoMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtPrazoMandato, ex.Message);
			}
			return passou;
		}
		private bool ValidarTextBoxNumeroMandatos()
		{
			ProvedorErro.SetError(mtxtNumeroMandato, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirNumeroMandatos(mtxtNumeroMandato.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				mtxtNumeroMandato.Text = string.Empty;
				ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(mtxtNumeroMandato, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(mtxtNumeroMandato, ex.Message);
			}
			return passou;
		}
		private bool ValidarTextBoxOutrosCargos()
		{
			ProvedorErro.SetError(txtOutrosCargos, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirDescricaoOutroCargoFuncaoExercida(txtOutrosCargos.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				txtOutrosCargos.Text = string.Empty;
				ProvedorErro.SetError(txtOutrosCargos, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(txtOutrosCargos, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtOutrosCargos, ex.Message);
			}
			return passou;
		}
		private bool ValidarTextBoxCurriculo()
		{
			ProvedorErro.SetError(txtCurriculo, string.Empty);
			bool passou = false;
			try
			{
				_gerenciador.AtribuirDescricaoCv(txtCurriculo.Text.Trim());
				passou = true;
			}
			catch (ValorInvalidoExcecao ex)
			{
				txtCurriculo.Text = string.Empty;
				ProvedorErro.SetError(txtCurriculo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (TamanhoInvalidoExcecao ex)
			{
				ProvedorErro.SetError(txtCurriculo, LiteralTraduzida(ex.Message).DescricaoLiteral);
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtCurriculo, ex.Message);
			}
			return passou;
		}
		#endregion
		/// <summary>
		/// Converts the manager's management-body options into combo items, using the option
		/// description and option code. A null list gives an empty result. The cast requires
		/// ListarTipoOrgao to hand back a List&lt;DetalheDominio&gt;; any other list type throws
		/// InvalidCastException.
		/// </summary>
		private List<ComboEspelho> RetornaTipoOrgao()
		{
			List<DetalheDominio> lstTipoOrgao = null;
			List<ComboEspelho> lstComboNovo = new List<ComboEspelho>();

			lstTipoOrgao = (List<DetalheDominio>)_gerenciador.ListarTipoOrgao();

			if (lstTipoOrgao != null)
			{
				foreach (DetalheDominio objeto in lstTipoOrgao)
				{
					lstComboNovo.Add(new ComboEspelho(objeto.DescricaoOpcaoDominio, objeto.Dominio.CodigoOpcao));
				}
			}
			return lstComboNovo;
		}

		/// <summary>
		/// Replaces the management-body combo's items. The catch only rethrows, so failures reach
		/// OnFormLoad's message box.
		/// </summary>
		private void PopulaTipoOrgao()
		{
			try
			{
				cmbOrgaoAdministrativo.Items.Clear();
				List<ComboEspelho> lstTipoOrgao = RetornaTipoOrgao();

				foreach (var item in lstTipoOrgao)
				{
					cmbOrgaoAdministrativo.Items.Add(item);
				}
				cmbOrgaoAdministrativo.DisplayMember = "Descricao";
				cmbOrgaoAdministrativo.ValueMember = "Numero";
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Same conversion for the offices offered under one management-body code.
		/// </summary>
		private List<ComboEspelho> RetornaTipoCargo(int codTipoOrgao)
		{
			List<DetalheDominio> lstTipoCargo = null;
			List<ComboEspelho> lstComboNovo = new List<ComboEspelho>();

			lstTipoCargo = (List<DetalheDominio>)_gerenciador.ListarCargoOcupado(codTipoOrgao);
			if (lstTipoCargo != null)
			{
				foreach (DetalheDominio objeto in lstTipoCargo)
				{
					lstComboNovo.Add(new ComboEspelho(objeto.DescricaoOpcaoDominio, objeto.Dominio.CodigoOpcao));
				}
			}
			return lstComboNovo;
		}

		/// <summary>
		/// Refills the office combo with the offices of one management-body code and rebinds its
		/// display and value members. AtualizaGrid calls it once per entry, and the body combo's
		/// SelectedIndexChanged calls it on every body choice. The combo's items therefore always
		/// belong to the most recent of these calls.
		/// </summary>
		private void PopulaTipoCargo(int codTipoOrgao)
		{
			try
			{
				cmbCargoEletivo.Items.Clear();
				int index = 0;
				if (cmbCargoEletivo.SelectedItem != null)
				{
					index = cmbCargoEletivo.SelectedIndex;
				}

				List<ComboEspelho> lstTipoCargo = RetornaTipoCargo(codTipoOrgao);

				foreach (var item in lstTipoCargo)
				{
					cmbCargoEletivo.Items.Add(item);
				}

				if (index != 0)
				{
					if (cmbCargoEletivo.Items.Count > index)
					{
						cmbCargoEletivo.SelectedIndex = index;
					}
				}

				cmbCargoEletivo.DisplayMember = "Descricao";
				cmbCargoEletivo.ValueMember = "Numero";
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Same conversion for the elected-by-controller options.
		/// </summary>
		private List<ComboEspelho> RetornaFoiEleitoControlador()
		{
			List<DetalheDominio> lstFoiEleitoControlador = null;
			List<ComboEspelho> lstComboNovo = new List<ComboEspelho>();

			lstFoiEleitoControlador = (List<DetalheDominio>)_gerenciador.ListarEleitoPeloControlador();

			if (lstFoiEleitoControlador != null)
			{
				foreach (DetalheDominio objeto in lstFoiEleitoControlador)
				{
					lstComboNovo.Add(new ComboEspelho(objeto.DescricaoOpcaoDominio, objeto.Dominio.CodigoOpcao));
				}
			}
			return lstComboNovo;
		}

		/// <summary>
		/// Replaces the elected-by combo's items; the catch rethrows as in PopulaTipoOrgao.
		/// </summary>
		private void PopulaFoiEleitoControlador()
		{
			try
			{
				cmbEleitoPelo.Items.Clear();
				List<ComboEspelho> lstTipoOrgao = RetornaFoiEleitoControlador();
				foreach (var item in lstTipoOrgao)
				{
					cmbEleitoPelo.Items.Add(item);
				}

				cmbEleitoPelo.DisplayMember = "Descricao";
				cmbEleitoPelo.ValueMember = "Numero";
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns the first item in the combo whose Numero matches. With no match it returns a new
		/// empty ComboEspelho, which is not among the combo's items. Every item must be a
		/// ComboEspelho, since each one is cast.
		/// </summary>
		private ComboEspelho RetornaItemEspelho(int numero, ComboBox combo)
		{
			ComboEspelho item = new ComboEspelho();

			if (combo.Items != null)
			{
				foreach (object objeto in combo.Items)
				{
					if (((ComboEspelho)objeto).Numero == numero)
					{
						item = ((ComboEspelho)objeto);
						break;
					}
				}
			}
			return item;
		}

		/// <summary>
		/// Blanks every control for a fresh entry. The percentage is reset to the text 0.00 rather
		/// than emptied. Apart from LimparPessoaMembro, nothing here writes to the manager; the
		/// cleared values reach it on the next validation. Setting the office combo to -1 runs its
		/// SelectedIndexChanged handler, which disables txtCargoFuncao.
		/// </summary>
		private void LimpaCampos()
		{
			cmbCargoEletivo.SelectedIndex = -1;
			cmbEleitoPelo.SelectedIndex = -1;
			cmbOrgaoAdministrativo.SelectedIndex = -1;
			mtxtCpf.Text = string.Empty;
			mtxtDataEleicao.Text = string.Empty;
			mtxtDataPosse.Text = string.Empty;
			mtxtDataNascimento.Text = string.Empty;
			txtCargoFuncao.Text = string.Empty;
			txtNomeAuditor.Text = string.Empty;
			txtOutrosCargos.Text = string.Empty;
			txtPrazoMandato.Text = string.Empty;
			txtCurriculo.Text = string.Empty;
			txtProfissaoMembro.Text = string.Empty;
			mtxtNumeroMandato.Text = string.Empty;
			mtxtPercParticipacaoReuniao.Text = "0.00";
			_gerenciador.LimparPessoaMembro();
		}

		/// <summary>
		/// True when no list row is loaded in the editor, which the grid-save handler takes to mean
		/// append.
		/// </summary>
		private bool IsNewItem()
		{
			if (_linhaSelecionada == -1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs all fifteen field validations; each one stores its field in the manager when it
		/// passes. It then builds a new entity from the manager's getters, not from the controls,
		/// and attaches it to the current document. The returned entity is never null, and its
		/// Numero is left for the caller to fill. _isFormValido is set to true once the entity is
		/// built.
		/// </summary>
		private AdministradorMembroConselhoFiscal RetornaEntidadeValidada()
		{
			AdministradorMembroConselhoFiscal entidade = null;
			bool passouTipoOrgao = true,
				passouCargoEletivo = true,
				passouEleitoPelo = true,
				passouCargoFuncao = true,
				passouCpfMembro = true,
				passouDataEleicao = true,
				passouDataPosse = true,
				passouNomeMembro = true,
				passouCv = true,
				passouOutrosCargos = true,
				passouPrazoMandato = true,
				passouProfissaMembro = true,
				passouDataNascimento = true,
				passouNumMandatosConsecutivos = true,
				passouPercParticipacaoReunioesId = true;

			passouCargoEletivo = ValidarComboCargo();
			passouTipoOrgao = ValidarComboOrgaoAdministrativo();
			passouEleitoPelo = ValidarComboEleitoPelo();
			passouCargoFuncao = ValidarTextBoxCargoFuncao();
			passouCpfMembro = ValidarTextBoxCpf();
			passouDataEleicao = ValidarTextBoxDataEleicao();
			passouDataPosse = ValidarTextBoxDataPosse();
			passouNomeMembro = ValidarTextBoxNomeAuditor();
			passouCv = ValidarTextBoxCurriculo();
			passouOutrosCargos = ValidarTextBoxOutrosCargos();
			passouPrazoMandato = ValidarTextBoxPrazoMandato();
			passouProfissaMembro = ValidarTextBoxProfissaoMembro();
			passouDataNascimento = ValidarTextBoxDataNascimento();
			passouNumMandatosConsecutivos = ValidarTextBoxNumeroMandatos();
			passouPercParticipacaoReunioesId = ValidarTextBoxPercentualPartReunioes();

			entidade = new AdministradorMembroConselhoFiscal();
			entidade.Documento = _documento;
			entidade.CodTipoOrgaoFuncaoExercida = _gerenciador.RetornarCodTipoOrgaoFuncaoExercida();
			entidade.CodTipoOrgaoAdministracao = _gerenciador.RetornarCodTipoOrgaoAdministracao();
			entidade.CodEleitoPeloControlador = _gerenciador.RetornarCodEleitoPeloControlador();
			entidade.DataEleicao = _gerenciador.RetornarDataEleicaoDt();
			entidade.DataPosse = _gerenciador.RetornarDataPosseDt();
			entidade.DescricaoCargoFuncaoExercida = _gerenciador.RetornarDescricaoCargoFuncaoExercida();
			entidade.DescricaoOutroCargoFuncaoExercida = _gerenciador.RetornarDescricaoOutroCargoFuncaoExercida();
			entidade.DescricaoCv = _gerenciador.RetornarDescricaoCv();
			entidade.DescricaoProfissao = _gerenciador.RetornarDescricaoProfissao();
			// Idade has no control of its own; it is read from the manager alongside the birth
			// date.
			entidade.Idade = _gerenciador.RetornarIdade();
			entidade.PessoaMembro = _gerenciador.RetornarPessoaMembro();
			entidade.PrazoMandato = _gerenciador.RetonarPrazoMandato();
			entidade.DataNascimento = _gerenciador.RetornarDataNascimentoDt();
			entidade.QteMandatosConsecutivos = _gerenciador.RetornarNumeroMandatos();
			entidade.PercParticipacaoReunioes = _gerenciador.RetornarPercentualPartReunioes();
			_isFormValido = true;
			return entidade;
		}
		/// <summary>
		/// Finds the display text for a code among a combo's current items, or returns an empty
		/// string when none matches. AtualizaGrid uses it to turn entry codes into grid text, so
		/// the combo must already hold the right items.
		/// </summary>
		private string RetornaDescricaoDoEspelho(int numero, ComboBox cmb)
		{
			string descricao = string.Empty;

			foreach (object objeto in cmb.Items)
			{
				if (((ComboEspelho)objeto).Numero == numero)
				{
					descricao = ((ComboEspelho)objeto).Descricao;
					break;
				}
			}
			return descricao;
		}
		/// <summary>
		/// Rebuilds the grid from _lstAdministrador; a null list leaves the grid as it was. For
		/// each entry, the office combo is refilled with the offices of that entry's management
		/// body so the entry's office code can be described. Afterwards the combo holds the last
		/// entry's offices. The CPF is formatted by FormataCpfCnpj.
		/// </summary>
		private void AtualizaGrid()
		{
			BindingList<GridEspelho> lista = null;

			if (_lstAdministrador != null)
			{
				lista = new BindingList<GridEspelho>();
				foreach (AdministradorMembroConselhoFiscal item in _lstAdministrador)
				{
					PopulaTipoCargo(item.CodTipoOrgaoAdministracao);
                    string dataEleicao = string.Empty;
                    string dataPosse = string.Empty;
                    string dataNascimento = string.Empty;

                    // DateTime.MinValue stands for an unset date and becomes an empty cell.
                    if (item.DataEleicao != DateTime.MinValue)
                    {
                        dataEleicao = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(item.DataEleicao);
                    }
                    if (item.DataPosse != DateTime.MinValue)
                    {
                        dataPosse = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(item.DataPosse);
                    }
                    if (item.DataNascimento != DateTime.MinValue)
                    {
                        dataNascimento = Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(item.DataNascimento);
                    }

					// DescricaoOutrosCargosEletivos receives DescricaoCargoFuncaoExercida, the
					// value behind txtCargoFuncao. DescricaoOutrosCargosFuncoes receives
					// DescricaoOutroCargoFuncaoExercida, the value behind txtOutrosCargos. The
					// count and percentage use ToString with the current culture.
					lista.Add(new GridEspelho(item.PessoaMembro.NomePessoa,
                        Funcoes.FormataCpfCnpj(item.PessoaMembro.IdentificacaoPessoa),
						RetornaDescricaoDoEspelho(item.CodTipoOrgaoAdministracao, cmbOrgaoAdministrativo),
						dataNascimento,
						item.DescricaoProfissao,
						RetornaDescricaoDoEspelho(item.CodTipoOrgaoFuncaoExercida, cmbCargoEletivo),
						item.DescricaoCargoFuncaoExercida,
						dataEleicao,
                        dataPosse,
						item.PrazoMandato,
						RetornaDescricaoDoEspelho(item.CodEleitoPeloControlador, cmbEleitoPelo),
						item.QteMandatosConsecutivos.ToString(),
						item.PercParticipacaoReunioes.ToString(),
						item.DescricaoOutroCargoFuncaoExercida,
						item.DescricaoCv)
						);
				}

				gvAdministrador.DataGridDataSource = lista;
			}
		}

		/// <summary>
		/// Shows and names the grid's columns by GridEspelho property name, taking each header from
		/// the matching label's current text. It must therefore run after ConfiguraControles has
		/// titled the labels. The birth-date column is headed with the age label's text, and the
		/// curriculum column with the curriculum group's title. EstaCarregando stays true while the
		/// grid is reconfigured.
		/// </summary>
		private void ConfiguraGrid()
		{
			Dictionary<string, bool> dicionarioPropriedadesVisiveis = new Dictionary<string, bool>();
			Dictionary<string, string> dicionarioNomeColunas = new Dictionary<string, string>();

			string nomeMembro = lblNomeMembro.Text;
			string cpfMembro = lblCpfMembro.Text;
			string tipoOrgao = lblOrgaoAdministracao.Text;

			gvAdministrador.EstaCarregando = true;

			dicionarioPropriedadesVisiveis.Add("DescricaoNomeMembro", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoCpf", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoDataNascimento", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoProfissao", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoTipoOrgao", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoCargoEletivo", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoOutrosCargosEletivos", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoDataEleicao", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoDataPosse", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoPrazoMandato", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoNumMandatosConsecutivos", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoPercParticipacaoReunioes", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoFoiEleitoPeloControlador", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoOutrosCargosFuncoes", true);
			dicionarioPropriedadesVisiveis.Add("DescricaoCurriculo", true);

			dicionarioNomeColunas.Add("DescricaoNomeMembro", nomeMembro);
			dicionarioNomeColunas.Add("DescricaoCpf", cpfMembro);
			dicionarioNomeColunas.Add("DescricaoDataNascimento", lblIdadeMembro.Text);
			dicionarioNomeColunas.Add("DescricaoProfissao", lblProfissaoMembro.Text);
			dicionarioNomeColunas.Add("DescricaoTipoOrgao", tipoOrgao);
			dicionarioNomeColunas.Add("DescricaoCargoEletivo", lblCargoEletivoOcupado.Text);
			dicionarioNomeColunas.Add("DescricaoOutrosCargosEletivos", lblCargoFuncao.Text);
			dicionarioNomeColunas.Add("DescricaoDataEleicao", lblDataEleicao.Text);
			dicionarioNomeColunas.Add("DescricaoDataPosse", lblDataPosse.Text);
			dicionarioNomeColunas.Add("DescricaoPrazoMandato", lblPrazoMandato.Text);
			dicionarioNomeColunas.Add("DescricaoNumMandatosConsecutivos", lblNumeroMandato.Text);
			dicionarioNomeColunas.Add("DescricaoPercParticipacaoReunioes", lblPercentualParticipacao.Text);
			dicionarioNomeColunas.Add("DescricaoFoiEleitoPeloControlador", lblEleitoPeloControlador.Text);
			dicionarioNomeColunas.Add("DescricaoOutrosCargosFuncoes", lblOutrosCargosFuncoesExercidas.Text);
			dicionarioNomeColunas.Add("DescricaoCurriculo", grpCv.Text);

			// A typed empty BindingList<GridEspelho> is set when there is no source yet, before
			// the visibility and name maps are applied.
			if (gvAdministrador.DataGridDataSource == null)
				gvAdministrador.DataGridDataSource = new BindingList<GridEspelho>();

			gvAdministrador.AjustarVisibilidadeColunas(dicionarioPropriedadesVisiveis);
			gvAdministrador.NomearColunas(dicionarioNomeColunas);

			gvAdministrador.EstaCarregando = false;
		}

		/// <summary>
		/// Converts a date string from the manager into mask text using the configured culture.
		/// When parsing fails, TryParse leaves dt at DateTime.MinValue, so an empty or unreadable
		/// string gives an empty field, as does a stored MinValue. Otherwise the date is printed in
		/// the culture's format and passed through FormatarMascaraData.
		/// </summary>
		private string ConfiguraData(string data)
		{
			DateTime dt;
			DateTime.TryParse(data, Idioma.Cultura, DateTimeStyles.AdjustToUniversal, out dt);

			if (dt == DateTime.MinValue)
			{
				data = string.Empty;
			}
			else
			{
				data = Funcoes.FormatarMascaraData(dt.ToString(Idioma.Cultura), Idioma.Cultura);
			}
			return data;
		}

		/// <summary>
		/// Replaces _lstAdministrador with the manager's entries for the document's sequential
		/// number. A null result leaves the field as it was.
		/// </summary>
		private void PopulaCampos()
		{
			List<AdministradorMembroConselhoFiscal> lstRetorno = null;

			lstRetorno = (List<AdministradorMembroConselhoFiscal>)_gerenciador.Listar(_documento.NumeroSequencialDocumento);

			if (lstRetorno != null)
			{
				_lstAdministrador = lstRetorno;
			}
		}

		/// <summary>
		/// Sets up the state every later step needs: the document from the MDI parent (which must
		/// be a FormularioMdi), the grid's save, include, delete and row-selected handlers, an
		/// empty list and the manager. HouveAlteracao is set only after the manager exists, since
		/// the property forwards to it; setting it disables the save button until something
		/// changes. SetTagsControles needs the document, so it comes after.
		/// </summary>
		private void PopulaObjetos()
		{
			_documento = ((FormularioMdi)(MdiParent)).DocumentoSelecionado;
			
			gvAdministrador.BotaoSalvarClick += OnGridAdministradorBotaoSalvarClick;
			gvAdministrador.BotaoIncluirClick += OnGridAdministradorBotaoIncluirClick;
			gvAdministrador.BotaoExcluirClick += OnGridAdministradorBotaoExcluirClick;
			gvAdministrador.DataGridRowSelected += OnGridAdministradorDataGridRowSelected;

			_lstAdministrador = new List<AdministradorMembroConselhoFiscal>();
			_gerenciador = new AdministradorMembroConselhoFiscalNovoGerenciador(_documento);
			HouveAlteracao = false;
			SetTagsControles();
			_linhaSelecionada = -1;
		}

		/// <summary>
		/// Titles the labels, group boxes and save button from the resources for the document's
		/// type and versions. Each label and the button also get the full literal as a tooltip.
		/// Each key is built by RetornarTagCampo from the document type, the group and quadro order
		/// codes held statically on FormularioMdi, and the control's tag, so SetTagsControles must
		/// already have set the tags. txtCargoFuncao starts disabled; only an office selection
		/// enables it.
		/// </summary>
		private void ConfiguraControles()
		{
			TituloGrupoQuadroCampo TituloGrupoQuadroCampo = null;
            int codigoTipoDoc = 0, codigoVersaoLiteral, codigoVersaoGrupoQuadro;
			txtCargoFuncao.Enabled = false;

			string[] lblOutros = lblOutrosCargosFuncoesExercidas.Tag.ToString().Split('_');

			codigoTipoDoc = _documento.CodigoTipoDocumento;
			codigoVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
			codigoVersaoGrupoQuadro = _documento.NumeroVersaoGrupoQuadroCampo;

			_tagsControles.CodigoGrupoQuadroCampo = codigoVersaoGrupoQuadro.ToString();

			ListarResources(codigoTipoDoc, codigoVersaoLiteral, codigoVersaoGrupoQuadro);

			#region Administrador

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpAdministrador.Tag.ToString()));
			grpAdministrador.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCargoAdministracao.Tag.ToString()));
			grpCargoAdministracao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), grpCv.Tag.ToString()));
			grpCv.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoEletivoOcupado.Tag.ToString()));
			lblCargoEletivoOcupado.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblCargoEletivoOcupado, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCargoFuncao.Tag.ToString()));
			lblCargoFuncao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblCargoFuncao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblCpfMembro.Tag.ToString()));
			lblCpfMembro.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblCpfMembro, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataEleicao.Tag.ToString()));
			lblDataEleicao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblDataEleicao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblDataPosse.Tag.ToString()));
			lblDataPosse.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblDataPosse, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblEleitoPeloControlador.Tag.ToString()));
			lblEleitoPeloControlador.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblEleitoPeloControlador, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), bttSalvar.Tag.ToString()));
			bttSalvar.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(bttSalvar, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblIdadeMembro.Tag.ToString()));
			lblIdadeMembro.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblIdadeMembro, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNomeMembro.Tag.ToString()));
			lblNomeMembro.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblNomeMembro, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOrgaoAdministracao.Tag.ToString()));
			lblOrgaoAdministracao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblOrgaoAdministracao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblOutrosCargosFuncoesExercidas.Tag.ToString()));
			lblOutrosCargosFuncoesExercidas.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblOutrosCargosFuncoesExercidas, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPrazoMandato.Tag.ToString()));
			lblPrazoMandato.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblPrazoMandato, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblProfissaoMembro.Tag.ToString()));
			lblProfissaoMembro.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblProfissaoMembro, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblNumeroMandato.Tag.ToString()));
			lblNumeroMandato.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblNumeroMandato, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

			TituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
			TituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
				FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), lblPercentualParticipacao.Tag.ToString()));
			lblPercentualParticipacao.Text = TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
			ControleToolTip.SetToolTip(lblPercentualParticipacao, TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
			#endregion
		}

		/// <summary>
		/// Persists the whole list for the document. Unless the list was just emptied, the editor
		/// is first committed into the list through the grid-save handler, so on-screen edits are
		/// included. FormularioMdi._exibirMensagem is set to true when the list is persisted and to
		/// false otherwise. Errors are shown here and then rethrown to the caller.
		/// </summary>
		public void Salvar()
		{
			try
			{
				if (!_isListFoiLimpa)
					OnGridAdministradorBotaoSalvarClick(gvAdministrador, EventArgs.Empty);
				if (_isFormValido || _isListFoiLimpa)
				{
					// After persisting, the list is reloaded from the manager (in the list query's order, by management
					// body) and the grid rebuilt from it; the editor holds no item of the new list until the selected row
					// is loaded into it again. A null reload keeps the list already in memory.
					_gerenciador.Salvar(_lstAdministrador, _documento.NumeroSequencialDocumento);
					HouveAlteracao = false;
					PopulaCampos();
					_linhaSelecionada = -1;
					AtualizaGrid();
					FormularioMdi._exibirMensagem = true;
				}
				else
				{
					FormularioMdi._exibirMensagem = false;
				}
			}
			catch (Exception ex)
			{
				ExibirMensagens.Erro(MdiParent, "Erro", ex.Message, ex);
				throw;
			}
		}

		public void Excluir()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Blanks the editor through LimpaCampos without touching the list or _linhaSelecionada.
		/// </summary>
		public void Limpar()
		{
			LimpaCampos();
		}

		/// <summary>
		/// Form.Validate validates the active control and raises its Validated event. That handler
		/// revalidates the field when its text differs from the manager's value.
		/// </summary>
		public void Validar()
		{
			this.Validate();
		}

		/// <summary>
		/// Turns field validation on for the rest of the form's life. It then repeats the election
		/// and possession date checks that were skipped while OnFormLoad loaded the first entry;
		/// the birth date is not rechecked here.
		/// </summary>
		private void FormularioCargoFuncao_Shown(object sender, EventArgs e)
		{
			_validacaoLigada = true;
			if (_lstAdministrador.Count > 0)
			{
				OnTextBoxDataEleicaoLeave(mtxtDataEleicao, EventArgs.Empty);
				OnTextBoxDataPosseLeave(mtxtDataPosse, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gives the name box its autocomplete source, the natural persons the manager lists.
		/// IndexAutoComplete and ColunasAutoComplete are column positions in that source's rows,
		/// and the header row is hidden.
		/// </summary>
		private void CarregarListaMembros()
		{
			txtNomeAuditor.DataSourceAutoComplete = _gerenciador.ListarPessoas(TipoPessoa.Fisica);
			txtNomeAuditor.IndexAutoComplete = 2;
			txtNomeAuditor.ColunasAutoComplete = new int[] { 0, 1, 3 };
			txtNomeAuditor.ExibeCabecalhoAutoComplete = false;
		}

		/// <summary>
		/// The autocomplete event passes the chosen Pessoa as sender, not the text box, and the
		/// name and CPF are filled from it. Setting the text does not validate. The values reach
		/// the manager through the fields' Leave or Validated handlers or at the next grid save. A
		/// sender of another type fails the cast, and the error shows on the name box.
		/// </summary>
		private void txtNomeAuditor_AutoCompleteSelecionado(object sender, EventArgs e)
		{
			try
			{
				Pessoa membro = (Pessoa)sender;
				txtNomeAuditor.Text = membro.NomePessoa;
				mtxtCpf.Text = membro.IdentificacaoPessoa;
			}
			catch (Exception ex)
			{
				ProvedorErro.SetError(txtNomeAuditor, ex.Message);
			}
		}
	}
}
