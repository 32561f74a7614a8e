/*
 * Wires the subject and publication grids of the periodic and eventual information form to their
 * input controls, and checks the presentation type, the UF and the document version. Save handlers
 * build a grid row from the inputs and either append it or overwrite the row whose index a
 * row-selected handler stored in _LinhaAssuntoSel or _LinhaPublicacaoSel. A value of -1 in those
 * fields means the next save appends; every save path resets them. Most handlers set
 * _HouveAtualizacao to mark the form as changed. The remaining handlers check date, time and UF
 * input, switch fields by presentation type, and run an optional web check of the document
 * version.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, Interface.IFormulario
	{
		/// <summary>
		/// Clears the subject inputs and forgets any selected row, so the next save adds a new row
		/// instead of overwriting one.
		/// </summary>
		private void dgvAssuntos_BotaoIncluirClick(object sender, EventArgs e)
		{
			txtDescOutroAssunto.Text = String.Empty;
			cmbAssunto.SelectedIndex = -1;
			_LinhaAssuntoSel = -1;
		}

		/// <summary>
		/// Builds a subject row of description, subject code and 'other' flag from the inputs, then
		/// overwrites the row recorded by dgvAssuntos_DataGridRowSelected or appends it.
		/// _HouveAtualizacao is set on entry, even when nothing ends up saved; with no subject
		/// chosen only the reset at the end runs.
		/// </summary>
		private void dgvAssuntos_BotaoSalvarClick(object sender, EventArgs e)
		{
			String descricao = String.Empty;
			int codigoAssunto = 0;
			int codigoOutro = 0;
			_HouveAtualizacao = true;

			if (cmbAssunto.SelectedIndex > -1)
			{
				// Index 0 counts as the free-text 'other' entry only when FlagAssunto is 'D'; with
				// any other flag it is read as an ordinary catalog item whose code goes to column
				// 1, while 'other' rows keep code 0.
				if (cmbAssunto.SelectedIndex == 0 && objDadosAssociacao.FlagAssunto == 'D')
				{
					codigoOutro = (int)CodigoDominio.SIM;
					descricao = txtDescOutroAssunto.Text;
				}
				else
				{
					codigoOutro = (int)CodigoDominio.NAO;
					descricao = ((AssuntoDocumento)cmbAssunto.SelectedItem).DescricaoAssunto;
					codigoAssunto = ((AssuntoDocumento)cmbAssunto.SelectedItem).CodigoAssunto;
				}

				// A catalog item supplies its own description, so in practice this empty case is
				// an 'other' entry with no text typed.
				if (descricao != String.Empty)
				{
					// Editing overwrites the selected row without the duplicate check that adding
					// does.
					if (_LinhaAssuntoSel > -1)
					{
						dgvAssuntos.DataGridView.Rows[_LinhaAssuntoSel].Cells[0].Value = descricao;
						dgvAssuntos.DataGridView.Rows[_LinhaAssuntoSel].Cells[1].Value = codigoAssunto;
						dgvAssuntos.DataGridView.Rows[_LinhaAssuntoSel].Cells[2].Value = codigoOutro;
						_LinhaAssuntoSel = -1;
					}
					else
					{
						for (int i = 0; i < dgvAssuntos.DataGridView.Rows.Count; i++)
						{
							// Duplicates are matched on description alone, ignoring case, so 'Abc'
							// and 'ABC' count as the same subject.
							if (descricao.ToUpper() == dgvAssuntos.DataGridView.Rows[i].Cells[0].Value.ToString().ToUpper())
							{
								ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida("ATENCAO_IPE").DescricaoLiteral, LiteralTraduzida("ASSUNTO_EXISTENTE_IPE").DescricaoLiteral);
								return;
							}
						}

						dgvAssuntos.DataGridView.Rows.Add(new Object[] { descricao, codigoAssunto, codigoOutro });
						// Clears any error on the subjects group once a row has been added.
						ProvedorErro.SetError(grpAssuntos, String.Empty);
					}
					// Reached only after a successful edit or add, not after a duplicate or an
					// empty description.
					dgvAssuntos_BotaoExcluirClick(sender, e);
				}
				else
				{
					ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("ASSUNTO_OBRIGATORIO_IPE").DescricaoLiteral);
				}
			}

			// Runs on every path except the duplicate return, dropping the grid selection and the
			// recorded row so a later save adds rather than edits.
			dgvAssuntos.DataGridView.ClearSelection();
			dgvAssuntos.Refresh();
			_LinhaAssuntoSel = -1;
		}

		/// <summary>
		/// Loads a clicked subject row back into the inputs and records its index for
		/// BotaoSalvarClick to overwrite. Columns are read as 0 description, 1 code, 2 'other'
		/// flag; cells 1 and 2 must hold integer text.
		/// </summary>
		private void dgvAssuntos_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			var codigo = 0;
			string descricao = String.Empty;

			_LinhaAssuntoSel = e.Row.Index;
			descricao = e.Row.Cells[0].Value.ToString();
			codigo = Int32.Parse(e.Row.Cells[1].Value.ToString());
			int codigoOutro = Int32.Parse(e.Row.Cells[2].Value.ToString());

			SelecionarComboAssunto(codigo);

			// 'Other' rows hold code 0, so the combo is then forced to index 0 and the stored free
			// text put back in the description box.
			if (codigoOutro == (int)CodigoDominio.SIM)
			{
				cmbAssunto.SelectedIndex = 0;
				txtDescOutroAssunto.Text = descricao;
			}

			dgvAssuntos.DesabilitarBotoes(false);
		}

		/// <summary>
		/// Resets the publication inputs and selection, and when the grid is left empty and
		/// FlagPublicacao is 'O', puts the missing-publication error on the group. It removes no
		/// rows itself and is also run after each successful publication save to clear the inputs.
		/// </summary>
		private void dgvPublicacoes_BotaoExcluirClick(object sender, EventArgs e)
		{
			// limpar campos digitados
			dgvPublicacoes_BotaoIncluirClick(sender, e);

			if (dgvPublicacoes.DataGridView.SelectedRows.Count > 0)
			{
				dgvPublicacoes.DataGridView.SelectedRows[0].Selected = false;
			}

			if (dgvPublicacoes.DataGridView.Rows.Count < 1)
			{
				if (objDadosAssociacao != null)
				{
					//se publicação é obrigatória para documento
					if (objDadosAssociacao.FlagPublicacao == 'O')
						ProvedorErro.SetError(grpPublicacoes, LiteralTraduzida("PUBLICACAO_NAO_INFORMADA_IPE").DescricaoLiteral);
				}
			}
			_HouveAtualizacao = true;
		}

		/// <summary>
		/// Clears both the catalog and 'other' publication inputs and forgets the selected row, so
		/// the next save appends.
		/// </summary>
		private void dgvPublicacoes_BotaoIncluirClick(object sender, EventArgs e)
		{
			txtDescOutraPublicacao.Text = String.Empty;
			mtbDataOutraPublicacao.Text = String.Empty;
			txtOutroUf.Text = String.Empty;
			mtbDataPublicacao.Text = String.Empty;
			txtUfPublicacao.Text = String.Empty;
			cmbPublicacao.SelectedIndex = -1;
			_LinhaPublicacaoSel = -1;
		}

		/// <summary>
		/// Saves a publication as a row of date, description, UF, code and 'other' flag (columns 0
		/// to 4), overwriting the row chosen by dgvPublicacoes_DataGridRowSelected or appending.
		/// Unlike subjects, index 0 of cmbPublicacao is always the 'other' entry here.
		/// </summary>
		private void dgvPublicacoes_BotaoSalvarClick(object sender, EventArgs e)
		{
			// An 'other' publication whose text contains 'site' or 'www' in any case, e.g. 'Site
			// Abc', goes to ValidacaoPublicacao, which needs no UF, and this method returns after
			// resetting the selection.
			if (cmbPublicacao.SelectedIndex == 0 && (txtDescOutraPublicacao.Text.ToLower().Contains("site") || txtDescOutraPublicacao.Text.ToLower().Contains("www")))
			{
				ValidacaoPublicacao(sender, e);
				dgvPublicacoes.DataGridView.ClearSelection();
				dgvPublicacoes.Refresh();
				_LinhaPublicacaoSel = -1;
				return;
			}

			String data = String.Empty;
			String dataValidacao = String.Empty;
			String descricao = String.Empty;
			int codigo = 0;
			String uf = String.Empty;
			int codigoOutro = 0;
			_HouveAtualizacao = true;
			if (cmbPublicacao.SelectedIndex > -1)
			{
				//registrar outra publicação
				if (cmbPublicacao.SelectedIndex == 0)
				{
					codigoOutro = (int)CodigoDominio.SIM;
					data = mtbDataOutraPublicacao.Text;
					// Removing slashes and spaces leaves an empty string when the mask holds only
					// separators, which is how a blank date is detected below.
					dataValidacao = mtbDataOutraPublicacao.Text.Replace("/", "").Replace(" ", "");
					descricao = txtDescOutraPublicacao.Text;
					uf = txtOutroUf.Text;

					// For 'other' entries duplicates are checked before both edit and add:
					// description and UF ignore case, and the date must match exactly. Catalog
					// items are checked only when added, further down.
					for (int i = 0; i < dgvPublicacoes.DataGridView.Rows.Count; i++)
					{
						if (descricao.ToUpper() == dgvPublicacoes.DataGridView.Rows[i].Cells[1].Value.ToString().ToUpper() &&
							data == dgvPublicacoes.DataGridView.Rows[i].Cells[0].Value.ToString() &&
							uf.ToUpper() == dgvPublicacoes.DataGridView.Rows[i].Cells[2].Value.ToString().ToUpper())
						{
							ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("PUBLICACAO_EXISTENTE_IPE").DescricaoLiteral);
							return;
						}
					}
				}
				//se não, deve ser um item existente na lista
				else
				{
					codigoOutro = (int)CodigoDominio.NAO;
					data = mtbDataPublicacao.Text;
					dataValidacao = mtbDataPublicacao.Text.Replace("/", "").Replace(" ", "");
					descricao = ((PublicacaoDocumento)cmbPublicacao.SelectedItem).DescricaoPublicacao;
					uf = ((PublicacaoDocumento)cmbPublicacao.SelectedItem).UF;
					codigo = ((PublicacaoDocumento)cmbPublicacao.SelectedItem).CodigoPublicacao;
				}

				// Date, description and UF are all required; a catalog item takes its description
				// and UF from the selected PublicacaoDocumento, so only its date is typed.
				if (dataValidacao != String.Empty && descricao != String.Empty && uf != String.Empty)
				{
					if (_LinhaPublicacaoSel > -1)
					{
						dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[0].Value = data;
						dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[1].Value = descricao;
						dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[2].Value = uf;
						dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[3].Value = codigo;
						dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[4].Value = codigoOutro;
						_LinhaPublicacaoSel = -1;
					}
					else
					{
						for (int i = 0; i < dgvPublicacoes.DataGridView.Rows.Count; i++)
						{
							// A catalog item counts as a duplicate only when code, description,
							// date and UF all match an existing row.
							if (codigo == Convert.ToInt16(dgvPublicacoes.DataGridView.Rows[i].Cells[3].Value) &&
								descricao.ToUpper() == dgvPublicacoes.DataGridView.Rows[i].Cells[1].Value.ToString().ToUpper() &&
								data == dgvPublicacoes.DataGridView.Rows[i].Cells[0].Value.ToString() &&
								uf.ToUpper() == dgvPublicacoes.DataGridView.Rows[i].Cells[2].Value.ToString().ToUpper())
							{
								ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("PUBLICACAO_EXISTENTE_IPE").DescricaoLiteral);
								return;
							}
						}

						dgvPublicacoes.DataGridView.Rows.Add(new Object[] { data, descricao, uf, codigo, codigoOutro });
						ProvedorErro.SetError(grpPublicacoes, String.Empty);
					}

					// Clears the inputs after a successful save and re-checks the empty-grid
					// error.
					dgvPublicacoes_BotaoExcluirClick(sender, e);
				}
				else
				{
					// The date error goes on whichever date box was used, picked by the 'other'
					// flag; the description and UF errors always go on the 'other' inputs, since
					// only those can be blank.
					if (dataValidacao == string.Empty)
					{
						ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("CAMPOS_PUBLICACAO_INVALIDOS_NAO_PREENCHIDOS_IPE").DescricaoLiteral);
						if (codigoOutro == (int)CodigoDominio.NAO)
							ProvedorErro.SetError(mtbDataPublicacao, LiteralTraduzida("DATA_PUBLICACAO_INVALIDA_IPE").DescricaoLiteral);
						else if (codigoOutro == (int)CodigoDominio.SIM)
							ProvedorErro.SetError(mtbDataOutraPublicacao, LiteralTraduzida("DATA_PUBLICACAO_INVALIDA_IPE").DescricaoLiteral);
					}

					if (descricao == string.Empty)
					{
						ProvedorErro.SetError(txtDescOutraPublicacao, LiteralTraduzida("PUBLICACAO_OBRIGATORIA_IPE").DescricaoLiteral);
					}

					if (uf == string.Empty)
					{
						ProvedorErro.SetError(txtOutroUf, LiteralTraduzida("ESTADO_PUBLICACAO_OBRIGATORIO_IPE").DescricaoLiteral);
					}
				}
			}

			// Same reset as for subjects, reached on every path except the duplicate returns.
			dgvPublicacoes.DataGridView.ClearSelection();
			dgvPublicacoes.Refresh();
			_LinhaPublicacaoSel = -1;
		}

		/// <summary>
		/// Saves an 'other' publication that names a website: only date and text are required, UF
		/// is stored empty and code 0. Duplicates here are matched on date and text exactly, case
		/// included, for both edit and add.
		/// </summary>
		private void ValidacaoPublicacao(object sender, EventArgs e)
		{
			//Atribuições e verificação de dados de Data da Publicação.
			String data = mtbDataOutraPublicacao.Text;
			String dataValidacao = mtbDataOutraPublicacao.Text.Replace("/", "").Replace(" ", "");
			String textoPublicacao = txtDescOutraPublicacao.Text;
			int CodigoPublicacao = 0;
			String UF = String.Empty;
			int codigoOutro = (int)CodigoDominio.SIM;
			_HouveAtualizacao = true;

			if (dataValidacao != String.Empty && textoPublicacao != String.Empty)
			{
				if (_LinhaPublicacaoSel > -1)
				{
					for (int i = 0; i < dgvPublicacoes.DataGridView.Rows.Count; i++)
					{
						if (data == dgvPublicacoes.DataGridView.Rows[i].Cells[0].Value.ToString() &&
							textoPublicacao == dgvPublicacoes.DataGridView.Rows[i].Cells[1].Value.ToString())
						{
							ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("PUBLICACAO_EXISTENTE_IPE").DescricaoLiteral);
							return;
						}
					}

					dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[0].Value = data;
					dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[1].Value = textoPublicacao;
					dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[2].Value = UF;
					dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[3].Value = CodigoPublicacao;
					dgvPublicacoes.DataGridView.Rows[_LinhaPublicacaoSel].Cells[4].Value = codigoOutro;
					// The edit path resets the inputs before clearing the recorded row; the add
					// path below also clears the group error first.
					dgvPublicacoes_BotaoExcluirClick(sender, e);
					_LinhaPublicacaoSel = -1;
				}
				else
				{
					for (int i = 0; i < dgvPublicacoes.DataGridView.Rows.Count; i++)
					{
						if (data == dgvPublicacoes.DataGridView.Rows[i].Cells[0].Value.ToString() &&
							textoPublicacao == dgvPublicacoes.DataGridView.Rows[i].Cells[1].Value.ToString())
						{
							ExibirMensagens.Informacao(this.MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("PUBLICACAO_EXISTENTE_IPE").DescricaoLiteral);
							return;
						}
					}

					dgvPublicacoes.DataGridView.Rows.Add(new Object[] { data, textoPublicacao, UF, CodigoPublicacao, codigoOutro });
					ProvedorErro.SetError(grpPublicacoes, String.Empty);
					dgvPublicacoes_BotaoExcluirClick(sender, e);
				}
			}
			else
			{
				// Only the date and description errors apply here, both placed on the 'other'
				// inputs.
				if (dataValidacao == string.Empty)
				{
					ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("CAMPOS_PUBLICACAO_INVALIDOS_NAO_PREENCHIDOS_IPE").DescricaoLiteral);
					ProvedorErro.SetError(mtbDataOutraPublicacao, LiteralTraduzida("DATA_PUBLICACAO_INVALIDA_IPE").DescricaoLiteral);
				}

				if (textoPublicacao == string.Empty)
					ProvedorErro.SetError(txtDescOutraPublicacao, LiteralTraduzida("PUBLICACAO_OBRIGATORIA_IPE").DescricaoLiteral);
			}
		}

		/// <summary>
		/// Records the clicked publication row and reads columns 0 to 4; cells 3 and 4 must hold
		/// integer text. 'Other' rows restore date, text and UF to the 'other' inputs, while
		/// catalog rows restore only the date, since the catalog supplies the rest.
		/// </summary>
		private void dgvPublicacoes_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			String data = String.Empty;
			String descricao = String.Empty;
			int codigo = 0;
			String UF = String.Empty;
			_LinhaPublicacaoSel = e.Row.Index;
			data = e.Row.Cells[0].Value.ToString();
			descricao = e.Row.Cells[1].Value.ToString();
			UF = e.Row.Cells[2].Value.ToString();
			codigo = Int32.Parse(e.Row.Cells[3].Value.ToString());
			int codigoOutro = Int32.Parse(e.Row.Cells[4].Value.ToString());

			SelecionarComboPublicacao(codigo);

			if (codigoOutro == (int)CodigoDominio.SIM)
			{
				cmbPublicacao.SelectedIndex = 0;
				mtbDataOutraPublicacao.Text = data;
				txtDescOutraPublicacao.Text = descricao;
				txtOutroUf.Text = UF;
			}
			else
			{
				mtbDataPublicacao.Text = data;
			}
			dgvPublicacoes.DesabilitarBotoes(false);
		}

		/// <summary>
		/// Each date box runs the shared CheckData; the reference and competence dates also clear
		/// the error on their format label, and the time box does the same after CheckHora.
		/// </summary>
		private void mtbDataPublicacao_TextChanged(object sender, EventArgs e)
		{
			CheckData(sender, e);
		}

		private void mtxtDataReferencia_TextChanged(object sender, EventArgs e)
		{
			CheckData(sender, e);
			ProvedorErro.SetError(lblDdMmAaaa, string.Empty);
		}

		private void mtxtDataCompetencia_TextChanged(object sender, EventArgs e)
		{
			CheckData(sender, e);
			ProvedorErro.SetError(lblDDmmaaaaCompetencia, string.Empty);
		}

		private void mtbDataOutraPublicacao_TextChanged(object sender, EventArgs e)
		{
			CheckData(sender, e);
		}

		private void mtbHoraMinutoAssociacao_TextChanged(object sender, EventArgs e)
		{
			CheckHora(sender, e);
			ProvedorErro.SetError(lblHhMm, string.Empty);
		}

		/// <summary>
		/// Editing the year only clears its error; no check runs here.
		/// </summary>
		private void mtxtAno_TextChanged(object sender, EventArgs e)
		{
			ProvedorErro.SetError(mtxtAno, String.Empty);
		}

		/// <summary>
		/// Save delegates all validation to ValidarDados.
		/// </summary>
		private void btnSalvar_Click(object sender, EventArgs e)
		{
			ValidarDados();
		}

		/// <summary>
		/// Stores the chosen code in _CodTipoApresSel, then Remessa disables and empties
		/// txtNumeroExigenciaCmv and txtMotivoReapresentacao, Reapresentacao enables only the
		/// reason and empties the number, and Retificacao enables both and keeps their text. Other
		/// codes, and codes of 0 or less, leave the boxes as they are.
		/// </summary>
		private void cmbTipoApresentacao_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cmbTipoApresentacao.SelectedItem != null)
			{
				_CodTipoApresSel = ((DetalheDominio)cmbTipoApresentacao.SelectedItem).Dominio.CodigoOpcao;

				if (_CodTipoApresSel > 0)
				{
					switch (_CodTipoApresSel)
					{
						case (int)TipoApresentacao.Remessa:
							txtNumeroExigenciaCmv.Enabled = false;
							txtMotivoReapresentacao.Enabled = false;
							txtNumeroExigenciaCmv.Text = string.Empty;
							txtMotivoReapresentacao.Text = string.Empty;
							break;
						case (int)TipoApresentacao.Reapresentacao:
							txtNumeroExigenciaCmv.Enabled = false;
							txtMotivoReapresentacao.Enabled = true;
							txtNumeroExigenciaCmv.Text = string.Empty;
							break;
						case (int)TipoApresentacao.Retificacao:
							txtNumeroExigenciaCmv.Enabled = true;
							txtMotivoReapresentacao.Enabled = true;
							break;
						default:
							break;
					}
				}
			}
		}

		private void txtOutroUf_TextChanged(object sender, EventArgs e)
		{
			
			// Validates as soon as two letters are typed instead of waiting for focus to leave.
			if (txtOutroUf.Text.Length == 2)
			txtOutroUf_Leave(sender, e);
		}

		/// <summary>
		/// Uppercases the UF and accepts it only if it equals the UF of an entry from
		/// CarregarEstados, which is loaded again on each call. Any length other than two, blank
		/// included, fails: the error is shown and the box emptied.
		/// </summary>
		private void txtOutroUf_Leave(object sender, EventArgs e)
		{
			DocumentoGerenciador objDocGerenciador = new DocumentoGerenciador(this);

			//pega o UF em caixa alta
			string textoUf = this.txtOutroUf.Text;
			// When this changes the case, TextChanged fires again and, with two letters, runs this
			// check once more on the uppercase text before the outer call continues.
			this.txtOutroUf.Text = textoUf.ToUpper();
			bool valorExiste = false;
			if (textoUf.Length == 2)
			{
				List<PublicacaoDocumento> ListaEstados = new List<PublicacaoDocumento>();
				ListaEstados = objDocGerenciador.CarregarEstados();
				string strUfSemAcento = this.txtOutroUf.Text;

				foreach (var item in ListaEstados)
				{
					if (item.UF == strUfSemAcento)
					{
						valorExiste = true;
						break;
					}
				}
			}
			
			if (!valorExiste)
			{
				ProvedorErro.SetError(this.txtOutroUf, LiteralTraduzida("ESTADO_PUBLICACAO_INVALIDO_IPE").DescricaoLiteral);
				this.txtOutroUf.Text = string.Empty;
			}
			else
				ProvedorErro.SetError(this.txtOutroUf, string.Empty);
		}

		private void txtMotivoReapresentacao_TextChanged(object sender, EventArgs e)
		{
			// Any change, clearing the box included, marks the form as updated.
			if (txtMotivoReapresentacao.Text != String.Empty)
				_HouveAtualizacao = true;
			else
				_HouveAtualizacao = true;
		}

		/// <summary>
		/// Valida na web a versão do documento do Formulário de informações periódicas 
		/// e eventuais antes do processamento
		/// </summary>
		/// <returns></returns>
		public bool ValidarVersaoDocumentoWEB()
		{
			// Returns true when the setting is off (no web check, as the other document screens
			// skip it), the version is empty, the participant is one of the three excluded types,
			// or the web check returns no nodes. Every other path returns false, including any
			// dialog result and any exception.
			bool versaoValida = false;
			long regErro = 0;

			try
			{
				// The web check runs only when the app setting VerificarErrosWeb is present and
				// equal to '1'.
				if (System.Configuration.ConfigurationManager.AppSettings["VerificarErrosWeb"] != null && System.Configuration.ConfigurationManager.AppSettings["VerificarErrosWeb"].ToString() == "1")
				{
					Documento objDocumento = new Documento();
					objDocumento = _documento;

					if (txtNumeroVersao.Text != string.Empty)
                    {
						// Non-numeric version text throws here and ends the check.
						objDocumento.NumeroVersaoDocumento = int.Parse(txtNumeroVersao.Text);

						_documentoGerenciador.AtribuirCodigoNorrovio(objDocumento.CompanhiaAberta.CodigoNorrovio);
						if (objDocumento.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.Administrador && objDocumento.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.DistribuidorBR && objDocumento.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.InvestidorEstrangeiroBR)
						{
							CompanhiaAbertaGerenciador objCompanhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();
							// Reloads the company by NumeroSequencialRegistroNORROVIO before the
							// web call, replacing the company object whose participant type was
							// just tested.
							objDocumento.CompanhiaAberta = objCompanhiaAbertaGerenciador.SelecionarCompanhia(NumeroSequencialRegistroNORROVIO);

							VerificarErrosNovoGerenciador verificacaoWebService = new VerificarErrosNovoGerenciador();

							// VerificarWeb fills regErro, which goes with the returned nodes to
							// the result dialog.
							TreeNode[] arvoreDOCVersao = verificacaoWebService.VerificarWeb(objDocumento, out regErro);
							if (arvoreDOCVersao.Length > 0)
							{
								FormularioValidacaoDocumentoCriado validacaoDocCriado = new FormularioValidacaoDocumentoCriado(arvoreDOCVersao, regErro);
								DialogResult dialog = validacaoDocCriado.ShowDialog();
								// On any result other than OK the MDI tree is reloaded; Cancel
								// also turns off PerguntarSalvarTela on the parent and closes this
								// form.
								if (dialog != DialogResult.OK)
								{
									((FormularioMdi)MdiParent).LoadTreeView(NumeroSequencialRegistroNORROVIO);
									if (dialog == DialogResult.Cancel)
									{
										versaoValida = false;
										((FormularioMdi)MdiParent).PerguntarSalvarTela = false;
										Close();
									}
									else
									{
										versaoValida = false;
									}
								}
							}

							else versaoValida = true;
						}

						else versaoValida = true;
					}
					else versaoValida = true;
				}
				else versaoValida = true;
			}
			catch
			{

			}

			return versaoValida;
		}

		/// <summary>
		/// Disposes the designer's components container when disposing, then lets the base form
		/// dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
