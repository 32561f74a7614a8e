/*
 * Handles the events of the shareholder-control form. Selecting a node in either tree rebuilds two
 * binding lists, the child shareholders of that node and the selected shareholder's
 * preferred-share classes, and reloads the grids from them. Grid edits are copied back into the
 * parent's child list and into ListaGeral. Each change is recorded through
 * AtualizarDicionarioOperacao, and deletions walk the shareholder hierarchy depth-first. Radio
 * buttons switch the CPF/CNPJ masks. Each Leave handler runs only while _validarOnLeave is set: it
 * clears the control's error, asks Gerenciador to validate, and reports any exception on that
 * control through TratarErrorOnLeave.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Torvazo.Formularios.Apresentacao.Formularios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
	{

		#region Metodos

		/// <summary>
		/// Both trees share this handler. A selection in tvwMenu2 is redirected: the node with the
		/// same Name is looked up in tvwMenu and the handler is re-entered with it, so the loading
		/// below only ever runs for tvwMenu nodes.
		/// </summary>
		private void tvwMenu_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeView treeView = (TreeView)sender;
			if (treeView == tvwMenu2)
			{
				// Find searches every level and takes the first match, so tvwMenu is expected to
				// hold a node with the same Name as the one picked in tvwMenu2.
				TreeNodeSelecionado = (TreeNodeItem)this.tvwMenu.Nodes.Find(e.Node.Name, true)[0];
				this.tvwMenu_AfterSelect(this.tvwMenu, new TreeViewEventArgs(TreeNodeSelecionado));
			}
			else
			{
				// Fields are cleared before loading, so values from the previous selection do not
				// remain on screen.
				LimparCampos();

				// The selected node's shareholder becomes the parent, and its children fill the
				// shareholder grid.
				AcionistaParenteSelecionado = ((TreeNodeItem)e.Node).Acionista;

				// Atualiza a lista de acionistas!!!
				ListaAcionistas = new BindingList<ControleAcionarioAcionistaView>((ControleAcionarioAcionistaView.Convert(AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos)));
				// This subscription is what routes grid edits and deletions on the new list into
				// ListaAcionistas_ListChanged.
				ListaAcionistas.ListChanged += ListaAcionistas_ListChanged;

				// Atualiza a lista de ações preferenciais!!!                    
				List<ControleAcionarioPreferencialView> list = AcionistaSelecionado.ControlesAcionariosPreferenciais.ConvertAll((member) => { return new ControleAcionarioPreferencialView(member); });
				ListaAcoesPreferenciais = new BindingList<ControleAcionarioPreferencialView>(list);
				ListaAcoesPreferenciais.ListChanged += ListaAcoesPreferenciais_ListChanged;

				// The grid is reloaded only after both binding lists have been rebuilt.
				CarregarGrid();
			}

			// This runs after either branch, so on a redirected selection the document's
			// ProtocoloEntrega is applied again after the inner call has already applied it.
			DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
		}

		/// <summary>
		/// Additions are ignored, edits are synchronised into the model lists and trees, and
		/// deletions go to Excluir. Control enablement is recomputed for every change type.
		/// </summary>
		private void ListaAcionistas_ListChanged(object sender, ListChangedEventArgs e)
		{
			Int32 index;

			switch (e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					break;

				case ListChangedType.ItemChanged:

					// The edited record is captured once, so every later lookup and copy uses the
					// same instance.
					ControleAcionarioAcionista registroAtual = this.AcionistaSelecionado;

					// The edited row is copied back into the parent's child list and into
					// ListaGeral, matched by NumeroIdentificacaoAcionista. Without this the grid edit
					// would only touch the view and the other lists would go stale.
					index = AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos.FindIndex(member => member.NumeroIdentificacaoAcionista == AcionistaSelecionado.NumeroIdentificacaoAcionista);
					if (index > -1)
					{
						AcionistaParenteSelecionado.ControlesAcionariosAcionistasFilhos[index] = registroAtual;
					}

					index = ListaGeral.FindIndex(member => member.NumeroIdentificacaoAcionista == registroAtual.NumeroIdentificacaoAcionista);
					if (index > -1)
					{
						ListaGeral[index] = registroAtual;
					}

					// mudouNome decides whether both trees are fully rebuilt at the end of the
					// edit.
					bool mudouNome = false;
					// Propagation runs only for AcionistaPai records whose identification is not
					// blank. Without the blank check, every other record with an empty
					// identification would match.
					if ((registroAtual.TipoRegistro == TipoControleAcionario.AcionistaPai) && (registroAtual.Pessoa.IdentificacaoPessoa.Trim().Length > 0))
					{
						// Matching compares trimmed identifications, so "123 " and "123" are the
						// same person. Each match receives the edited Pessoa, Nacionalidade and
						// Estado and is logged as Alterar.
						foreach (ControleAcionarioAcionista registro in this.ListaGeral.FindAll(member => member.Pessoa.IdentificacaoPessoa.Trim() == registroAtual.Pessoa.IdentificacaoPessoa.Trim()))
						{
							// The edited record itself is skipped because it was already stored at
							// index above.
							if (registro.NumeroIdentificacaoAcionista != registroAtual.NumeroIdentificacaoAcionista)
							{
								index = this.ListaGeral.FindIndex(member => member.NumeroIdentificacaoAcionista == registro.NumeroIdentificacaoAcionista);
								if (index > -1)
								{
									if (registroAtual.Pessoa.IdentificacaoPessoa.Trim() == registro.Pessoa.IdentificacaoPessoa.Trim())
									{
										registro.Pessoa = registroAtual.Pessoa;
										if (registro.Pessoa.NomePessoa.Trim().Equals(registroAtual.Pessoa.NomePessoa.Trim())) mudouNome = true;

										registro.Nacionalidade = registroAtual.Nacionalidade;
										registro.Estado = registroAtual.Estado;
										this.ListaGeral[index] = registro;
										AtualizarDicionarioOperacao(TipoAcaoRealizada.Alterar, registro);
									}
								}
							}
						}
					}

					// The child node is found under the selected tree node by the key "item_" plus
					// NumeroIdentificacaoAcionista, and relabelled with the current name.
					this.TreeNodeSelecionado.Nodes["item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString()].Text = AcionistaSelecionado.NomeDoAcionista;

					// An AcionistaPai record of type Juridica can also appear in tvwMenu2, so its
					// label there is updated too. The null checks cover the case where tvwMenu2
					// has no selection or no such child node.
					if ((this.AcionistaSelecionado.TipoRegistro == TipoControleAcionario.AcionistaPai) && (this.AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica) )
					{
						if (tvwMenu2.SelectedNode != null && tvwMenu2.SelectedNode.Nodes["item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString()] != null)
                            tvwMenu2.SelectedNode.Nodes["item_" + AcionistaSelecionado.NumeroIdentificacaoAcionista.ToString()].Text = AcionistaSelecionado.NomeDoAcionista;
					}

					// The edited record is logged after the records sharing its identification, so
					// it is recorded as Alterar as well.
					this.AtualizarDicionarioOperacao(TipoAcaoRealizada.Alterar, this.AcionistaSelecionado);

					if (mudouNome)
					{
						this.CarregarTreeView(this.tvwMenu, true);
						this.CarregarTreeView(this.tvwMenu2, true);
					}

					break;

				case ListChangedType.ItemDeleted:

					// Deletion is handed to Excluir for the shareholder area; this handler removes
					// nothing itself.
					this.Excluir(AreaForm.Acionista);
					break;
			}

			HabilitarDesabilitarControles(this);
		}

		/// <summary>
		/// Removes a shareholder depth-first. Children go first, then this node is removed from
		/// both trees, its parent's child list and ListaGeral, and the removal is logged as
		/// Excluir.
		/// </summary>
		private void ExclusaoRecursiva(ControleAcionarioAcionistaView acionista)
		{
			Int32 i;
			TreeNodeItem indexNode;
			TreeNode[] result;

			// The loop always takes the first child and relies on the recursive call to remove it
			// from this list. The count check after the call ends the loop once the list is empty.
			while (acionista.ControlesAcionariosAcionistasFilhos.Count > 0)
			{
				ControleAcionarioAcionista controleAcionarioAcionista = acionista.ControlesAcionariosAcionistasFilhos[0];

				// Exclui o acionista do objeto...
				this.ExclusaoRecursiva(new ControleAcionarioAcionistaView(controleAcionarioAcionista));

				if (acionista.ControlesAcionariosAcionistasFilhos.Count == 0)
				{
					break;
				}
			}

			// Remove o registro da treeview...
			indexNode = null;
			// Node keys follow "item_" plus NumeroIdentificacaoAcionista, and the search covers
			// every level of the tree.
			result = tvwMenu.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionista.ToString(), true);
			if (result.Count() > 0)
			{
				indexNode = (TreeNodeItem)result[0];
				TreeNodeItem item = (TreeNodeItem)indexNode.Parent;
				item.Nodes.Remove(indexNode);

				// The data entry is removed from the child list of the shareholder held by the
				// parent tree node, matched by number.
				i = item.Acionista.ControlesAcionariosAcionistasFilhos.FindIndex(member => member.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionista);
				item.Acionista.ControlesAcionariosAcionistasFilhos.RemoveAt(i);
			}

			// Remove o registro da treeview2 (sem os controles acionarios)
			indexNode = null;
			// tvwMenu2 holds only tree nodes here, so only the node is removed and no data list is
			// touched.
			result = tvwMenu2.Nodes.Find("item_" + acionista.NumeroIdentificacaoAcionista.ToString(), true);
			if (result.Count() > 0)
			{
				indexNode = (TreeNodeItem)result[0];
				TreeNodeItem item = (TreeNodeItem)indexNode.Parent;
				item.Nodes.Remove(indexNode);
			}

			// The exclusion is logged whether or not a tree node was found.
			AtualizarDicionarioOperacao(TipoAcaoRealizada.Excluir, acionista);

			i = ListaGeral.FindIndex(member => member.NumeroIdentificacaoAcionista == acionista.NumeroIdentificacaoAcionista);
			if (i > -1) ListaGeral.RemoveAt(i);
		}

		/// <summary>
		/// Changes to the preferred-share list only affect which share-detail controls are enabled.
		/// </summary>
		private void ListaAcoesPreferenciais_ListChanged(object sender, ListChangedEventArgs e)
		{
			HabilitarDesabilitar_DetalhamentoDeAcoes();
		}

		/// <summary>
		/// Saving only happens when HouveAlteracao is set. VerificarErros runs before the progress
		/// bar is touched, so a validation exception goes straight to the catch block.
		/// </summary>
		private void btnSalvar_Click(object sender, EventArgs e)
		{
			if (HouveAlteracao == false)
			{
				return;
			}

			try
			{
				this.VerificarErros();
				((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
				((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
				((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

				// The progress bar advances three steps in total: before Salvar, after it, and
				// after the success message.
				this.Salvar();

				((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

				// The message body is the form's title followed by the translated SALVO_SUCESSO
				// literal.
				ExibirMensagens.Informacao(
					MdiParent,
					LiteralTraduzida("SUCESSO").DescricaoLiteral,
					this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

				((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
				((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
			}
			catch (Exception ex)
			{
				// ex.Message is passed to LiteralTraduzida as a lookup key, so exceptions thrown
				// here are expected to carry literal keys such as VALOR_INVALIDO.
				ExibirMensagens.Erro(
					MdiParent,
					LiteralTraduzida("ERRO").DescricaoLiteral,
					LiteralTraduzida(ex.Message).DescricaoLiteral,
					ex);
				((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
			}
		}

		/// <summary>
		/// A language change re-applies the whole presentation, including translated texts.
		/// </summary>
		private void LiteralGerenciador_IdiomaAlterado()
		{
			ConfigurarApresentacao();
		}

		#endregion

		#region Eventos

		/// <summary>
		/// Individual: CPF mask. The capital-composition date is emptied and disabled, while the
		/// last-change date is emptied but stays enabled.
		/// </summary>
		private void rdbPessoaFisica_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbPessoaFisica.Checked)
			{
				this.mtxtCpfCnpj.Mask = "000.000.000-00";

				mtxtDataComposicaoCapitalSocial.Text = string.Empty;
				mtxtDataComposicaoCapitalSocial.Enabled = false;

				mtxtDataUltimaAlteracao.Text = string.Empty;
				mtxtDataUltimaAlteracao.Enabled = true;

				HabilitarDesabilitar_DetalhamentoDeAcoes();
			}
		}

		/// <summary>
		/// Legal entity: CNPJ mask, and both dates are enabled without clearing their text.
		/// </summary>
		private void rdbPessoaJuridica_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbPessoaJuridica.Checked)
			{
				this.mtxtCpfCnpj.Mask = "00.000.000/0000-00";

				mtxtDataComposicaoCapitalSocial.Enabled = true;
				mtxtDataUltimaAlteracao.Enabled = true;

				HabilitarDesabilitar_DetalhamentoDeAcoes();
			}
		}

		/// <summary>
		/// Only the mask changes for the representative; no other field depends on its type.
		/// </summary>
		private void rdbPessoaFisicaRepresentante_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbPessoaFisicaRepresentante.Checked)
			{
				this.mtxtCpfCnpjRepresentante.Mask = "000.000.000-00";
			}
		}

		private void rdbPessoaJuridicaRepresentante_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbPessoaJuridicaRepresentante.Checked)
			{
				this.mtxtCpfCnpjRepresentante.Mask = "00.000.000/0000-00";
			}
		}

		/// <summary>
		/// sender is the chosen Pessoa, not the control. Setting the radios first fires their
		/// CheckedChanged handlers, which set the mask, so the identification assigned afterwards
		/// is formatted with the matching mask.
		/// </summary>
		private void txtNomeAcionista_AutoCompleteSelecionado(object sender, EventArgs e)
		{
			Pessoa pessoaSelecionada = (Pessoa)sender;
			// ----
			txtNomeAcionista.Text = pessoaSelecionada.NomePessoa;
			rdbPessoaFisica.Checked = pessoaSelecionada.TipoPessoa == TipoPessoa.Fisica;
			rdbPessoaJuridica.Checked = pessoaSelecionada.TipoPessoa == TipoPessoa.Juridica;
			mtxtCpfCnpj.Text = pessoaSelecionada.IdentificacaoPessoa;
		}

		private void txtUF_AutoCompleteSelecionado(object sender, EventArgs e)
		{
			// sender is the chosen Estado; only its SiglaEstado is written to the field.
			txtUF.Text = ((Estado)sender).SiglaEstado;
		}

		/// <summary>
		/// Follows the same order as the shareholder autocomplete: the radios set the mask before
		/// the identification is assigned.
		/// </summary>
		private void txtNomeRepresentanteOuMandatario_AutoCompleteSelecionado(object sender, EventArgs e)
		{
			Pessoa pessoaSelecionada = (Pessoa)sender;
			//
			txtNomeRepresentanteOuMandatario.Text = pessoaSelecionada.NomePessoa;
			rdbPessoaFisicaRepresentante.Checked = pessoaSelecionada.TipoPessoa == TipoPessoa.Fisica;
			rdbPessoaJuridicaRepresentante.Checked = pessoaSelecionada.TipoPessoa == TipoPessoa.Juridica;
			mtxtCpfCnpjRepresentante.Text = pessoaSelecionada.IdentificacaoPessoa;
		}

		/// <summary>
		/// Name validation failures are shown as Informacao, not as errors.
		/// </summary>
		private void txtNomeAcionista_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					this.Gerenciador.ValidarNomePessoa(txtNomeAcionista.Text);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
				}
			}
		}

		private void txtNomeRepresentanteOuMandatario_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					this.Gerenciador.ValidarNomePessoa(txtNomeRepresentanteOuMandatario.Text);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
				}
			}
		}

		private void mtxtCpfCnpj_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// Any state other than rdbPessoaFisica being checked is validated as Juridica.
					this.Gerenciador.ValidarCPFCNPJ(
						rdbPessoaFisica.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica,
						((MaskedTextBox)sender).Text);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void mtxtCpfCnpjRepresentanteMandatario_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					this.Gerenciador.ValidarCPFCNPJ(
						rdbPessoaFisicaRepresentante.Checked ? TipoPessoa.Fisica : TipoPessoa.Juridica,
						((MaskedTextBox)sender).Text);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void txtNacionalidade_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					this.Gerenciador.ValidarNacionalidade(((Control)sender).Text);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void txtUF_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// The sender is cast to TextBoxCustomizado, so this handler expects to be
					// attached to that control type.
					this.Gerenciador.ValidarEstado(((TextBoxCustomizado)sender).Text);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		/// <summary>
		/// With no selected item, ToString throws NullReferenceException, which is reported as
		/// VALOR_INVALIDO. A ValorInvalidoExcecao keeps its own message, and any other exception
		/// becomes VALOR_INVALIDO.
		/// </summary>
		private void cboParticipante_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					if (!string.IsNullOrEmpty(((ComboBox)sender).SelectedItem.ToString()))
					{
						// The validated value is the CodigoOpcao of the selected DetalheDominio's
						// Dominio.
						this.Gerenciador.ValidarParticipanteAcionista(((DetalheDominio)(((ComboBox)sender).SelectedItem)).Dominio.CodigoOpcao);
 					}
				}
				catch (ValorInvalidoExcecao ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
				catch (NullReferenceException){
					TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
				}
				catch (Exception)
				{
					TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
				}
			}
		}

		/// <summary>
		/// The controller combo is validated with the same participant rule as cboParticipante.
		/// </summary>
		private void cboControlador_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					if (!string.IsNullOrEmpty(((ComboBox)sender).SelectedItem.ToString()))
					{
						this.Gerenciador.ValidarParticipanteAcionista(((DetalheDominio)(((ComboBox)sender).SelectedItem)).Dominio.CodigoOpcao);
					}
				}
				catch (ValorInvalidoExcecao ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
				catch (NullReferenceException)
				{
					TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
				}
				catch (Exception)
				{
					TratarErrorOnLeave((Control)sender, new ValorInvalidoExcecao("VALOR_INVALIDO"));
				}
			}
		}

		private void mtxtDataComposicaoCapitalSocial_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// If neither radio is checked, tipoPessoa stays at the enum's default value.
					TipoPessoa tipoPessoa = new TipoPessoa();
					if (rdbPessoaFisica.Checked) tipoPessoa = TipoPessoa.Fisica;
					else if (rdbPessoaJuridica.Checked) tipoPessoa = TipoPessoa.Juridica;
					this.Gerenciador.ValidarDataComposicaoCapitalSocial(tipoPessoa, ((MaskedTextBoxData)sender).DataFormatoUniversal.ToString());
				}
				catch (Torvazo.Formularios.Excecoes.CampoObrigatorio ex)
				{
					// A missing required value is shown as Erro; every other failure is shown as
					// Informacao.
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Erro);
				}
				catch (ValorInvalidoExcecao ex)
				{
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
				}
			}
		}

		private void mtxtDataUltimaAlteracao_Leave(object sender, EventArgs e)
		{ 
			if (_validarOnLeave == true)
			{
				try
				{
					// Validar runs before the error reset, so if it throws, the control's previous
					// error is replaced directly in the catch block.
					this.mtxtDataUltimaAlteracao.Validar(true, false);
					TratarErrorOnLeave((Control)sender, null);
					TipoPessoa tipoPessoa = new TipoPessoa();
					if (rdbPessoaFisica.Checked) tipoPessoa = TipoPessoa.Fisica;
					else if (rdbPessoaJuridica.Checked) tipoPessoa = TipoPessoa.Juridica;
					this.Gerenciador.ValidarDataUltimaAlteracao(tipoPessoa, ((MaskedTextBoxData)sender).DataFormatoUniversal.ToString());
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
				}
			}
		}

		private void mtxtQuantidadeAcoesOrdinarias_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// Convert.ToInt64 throws on empty or non-numeric text, and that exception is
					// shown on the field like a validation failure.
					this.Gerenciador.ValidarQuantidadeAcoesOrdinarias(Convert.ToInt64(((Control)sender).Text));
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void mtxtQuantidadeAcoesPreferenciais_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// Typing zero while preferred-share classes exist asks for confirmation,
					// because every class will be discarded.
					if (AcionistaSelecionado.ControlesAcionariosPreferenciais.Count > 0 && Convert.ToDecimal(this.mtxtQuantidadeAcoesPreferenciais.Text) == 0)
					{
						DialogResult sn = ExibirMensagens.PerguntaSimNao(this, "Eliminação das ações preferenciais", "ATENÇÃO!\n\n\nTodos as ações preferenciais informadas serão perdidas.\nDeseja realmente continuar com a alteração?",false);
						if (sn == DialogResult.No)
						{
							// Answering No restores the stored quantity and skips every validation
							// below.
							this.mtxtQuantidadeAcoesPreferenciais.Text = this.AcionistaSelecionado.QuantidadeAcoesPreferenciais.ToString();
							return;
						}

						// Atualiza o XML/Operação...
						foreach (var controle in AcionistaSelecionado.ControlesAcionariosPreferenciais)
						{
							// Each class is logged as Excluir before the lists are cleared, so the
							// deletions are still recorded.
							AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada.Excluir, controle);
						}

						// The model list and the binding list are cleared together to stay in
						// step; clearing the binding list also triggers
						// ListaAcoesPreferenciais_ListChanged.
						AcionistaSelecionado.ControlesAcionariosPreferenciais.Clear();
						ListaAcoesPreferenciais.Clear();
						this.dtgListaAcionistas.Focus();
						SalvarOffLine(AreaForm.Acionista);
					}
					else
					{
						// Otherwise a B2 class is created automatically. This needs a root parent
						// (number 0) or an AcionistaPai record, a positive quantity, and no
						// existing B2 row. For example, quantity 500 with an empty list adds one
						// B2 row numbered by NewId.
						if ((AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0 | 
							AcionistaSelecionado.TipoRegistro == TipoControleAcionario.AcionistaPai) && 
							Convert.ToDecimal(mtxtQuantidadeAcoesPreferenciais.Text) > 0 && 
							(ListaAcoesPreferenciais.Count == 0 || !new List<ControleAcionarioPreferencialView>(ListaAcoesPreferenciais).Exists(member => member.TipoClasseControleAcionario == TipoControleAcionarioClasse.B2)))
						{
							ControleAcionarioPreferencialView acionistaPreferencial = new ControleAcionarioPreferencialView();
							acionistaPreferencial.Documento = Documento;
							acionistaPreferencial.NumeroSequencialClassePreferencial = NewId(AcionistaSelecionado.ControlesAcionariosPreferenciais);
							acionistaPreferencial.TipoClasseControleAcionario = TipoControleAcionarioClasse.B2;

							// The new row is added to both the binding list and the model list, so
							// both lists stay in step.
							ListaAcoesPreferenciais.Add(acionistaPreferencial);
							AcionistaSelecionado.ControlesAcionariosPreferenciais.Add(acionistaPreferencial);
							
							ConfigurarGrid(AreaForm.AcoesPreferenciais);
							
							// The first row's selection handler is invoked directly so its details
							// load at once.
							this.dtgListaAcoes_DataGridRowSelected(this.dtgListaAcoes, new DataGridViewRowStateChangedEventArgs(this.dtgListaAcoes.DataGridView.Rows[0], DataGridViewElementStates.Selected));
						}
					}

					// Validation checks both the typed value and the whole shareholder record,
					// including its preferred classes.
					this.Gerenciador.ValidarQuantidadeAcoesPreferenciais(Convert.ToInt64(((Control)sender).Text));
					this.Gerenciador.ValidarQuantidadeAcoesPreferenciais(AcionistaSelecionado);

					HabilitarDesabilitar_DetalhamentoDeAcoes();
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void mtxtQuantidadeTotalAcoes_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// The total is checked against the ordinary and preferred fields under the
					// record's TipoRegistro. Non-numeric text in any of the three fields throws.
					this.Gerenciador.ValidarQuantidadeTotalAcoes(
						AcionistaSelecionado.TipoRegistro,
						Convert.ToInt64(mtxtQuantidadeAcoesOrdinarias.Text),
						Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text),
						Convert.ToInt64(((Control)sender).Text));
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void mtxtPercentualAcoesOrdinarias_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					this.Gerenciador.ValidarPercentualAcoesOrdinarias(Convert.ToDecimal(((Control)sender).Text));
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void mtxtPercentualAcoesPreferenciais_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					this.Gerenciador.ValidarPercentualAcoesPreferenciais(Convert.ToDecimal(((Control)sender).Text));
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex);
				}
			}
		}

		private void mtxtPercentualTotalAcoes_Leave(object sender, EventArgs e)
		{
			if (_validarOnLeave == true)
			{
				try
				{
					TratarErrorOnLeave((Control)sender, null);
					// The total-percentage rule depends on TipoRegistro, and its failures are
					// shown as Informacao.
					this.Gerenciador.ValidarPercentualTotalAcoes(AcionistaSelecionado.TipoRegistro, Convert.ToDecimal(((Control)sender).Text));
				}
				catch (Exception ex)
				{
					TratarErrorOnLeave((Control)sender, ex, TipodeExcecao.Informacao);
				}
			}
		}


		#endregion
	}
}
