/*
 * Handles the attachment and field-state logic of the periodic and eventual information form.
 * GerarPdf turns a chosen file into PDF bytes, either by conversion or by reading it directly. It
 * zips the original into a temporary folder and records the resulting names and bytes in the
 * form's shared attachment fields. HabilitaCampos resets every input to enabled and then switches
 * off what a given profile string forbids. The remaining helpers load association data through
 * DocumentoGerenciador, compute a month's last day, and act as validation handlers that set or
 * clear ProvedorErro messages on masked date and time boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
	public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, IFormulario
	{
        /// <summary>
        /// Produces the PDF bytes for pArquivo, builds a zip of the original in a timestamped
        /// temporary folder under the system path, and then overwrites the form's attachment
        /// fields. The fields are only touched once the PDF bytes exist, so a failed conversion
        /// leaves the previous attachment in place.
        /// </summary>
        private void GerarPdf(string pArquivo)
        {
            Byte[] pdfSerializado = new Byte[0];
            Byte[] Arq = new Byte[0];
            string[] pathArquivo;
            string tipoArq = new FileInfo(pArquivo).Extension.Replace(".", "").ToString();
            // The extension is compared in lower case after its dot is removed, so "Relatorio.PDF"
            // is read as it stands while "Relatorio.docx" goes through conversion.
            if (!(new FileInfo(pArquivo).Extension.Replace(".", "").ToLower().Equals("pdf")))
            {
                // Any exception from the conversion is treated as the machine lacking conversion
                // support; the user is told to supply a PDF instead.
                try
                {
                    Arq = Funcoes.ExportToPdf(pArquivo);
                }
                catch
                {
                    ExibirMensagens.Exclamacao(this, "Problema na conversão de arquivos", "O computador não possui os requisitos para a realização da conversão de arquivo para o formato PDF.\nGere o arquivo no padrão PDF antes de importar.");
                    // Clearing the path and returning here leaves _documento and the attachment
                    // fields unchanged.
                    txtCaminhoArquivoOriginal.Text = string.Empty;
                    return;
                }
            }
            else
                Arq = Serializador.SerializarArquivo(pArquivo);

            // Both branches end with PDF bytes in Arq, so the stored extension is "pdf" whichever
            // kind of file was chosen.
            _documento.ExtensaoArquivo = "pdf";
            _documento.TextoCaminhoGeracaoArquivo = txtCaminhoArquivoOriginal.Text;

            String Caminho = Funcoes.ObtemPathSistema();
            // The folder name is built from the current time as day, month, year, hour, minute and
            // second digits. With the "hh" pattern the hour is on a 12-hour clock.
            String desc = DateTime.Now.ToString("ddMMyyyyhhmmss");
            // The result is used as a pair: element 0 is passed as the source folder to the
            // compressor, and element 1 is the file name that is zipped and kept as the original
            // name.
            pathArquivo = Funcoes.SepararNomePastaNomeArquivo(pArquivo);

            // A leftover folder with the same name is deleted and recreated, so the folder holds
            // only the zip written next. BuscarArquivoEmPasta depends on that when it picks the
            // file.
            if (!Directory.Exists(Caminho + desc))
                Directory.CreateDirectory(Caminho + desc);
            else
            {
                Directory.Delete(Caminho + desc, true);
                Directory.CreateDirectory(Caminho + desc);
            }
            // The zip takes the original file's name with its extension changed to "zip", and it
            // is written inside the temporary folder.
            Compactador.Compactar(Caminho + desc + "\\" + Funcoes.TrocarExtensao(pathArquivo[1], "zip"), pathArquivo[0], false, pathArquivo[1]);
            String arquivo = Funcoes.BuscarArquivoEmPasta(Caminho + desc);
            pdfSerializado = Serializador.SerializarArquivo(Caminho + desc + "\\" + arquivo);
            // The temporary folder and the zip in it are removed once the zip's bytes have been
            // read into memory.
            Directory.Delete(Caminho + desc, true);

            _ArqAnexoPDF = Arq;
            // Setting the original attachment to null means only the PDF bytes remain attached
            // after this call.
            _ArqAnexoOriginal = null;
            // The PDF name is derived from the form's _NomeArquivo field rather than from
            // pArquivo, so it depends on that field already being set.
            _NomeArquivoPDF = Funcoes.TrocarExtensao(this._NomeArquivo, "pdf");
            _NomeArquivoOriginal = pathArquivo[1];

            // The success message is shown with the MDI parent as owner rather than this form.
            ExibirMensagens.Informacao(this.MdiParent, "IPE", LiteralTraduzida("ARQUIVO_ANEXADO_SUCESSO").DescricaoLiteral);
        }
      
		#region Métodos
		/// <summary>
		/// Método responsável pelas habilitações e desabilitações conforme o perfil escolhido
		/// </summary>
		private void HabilitaCampos( String pPerfil )
		{
			// Every control is enabled first, so each profile below only lists what to turn off. A
			// profile string that matches no case leaves the whole form editable. Only Enabled is
			// reset here, so controls hidden by an earlier profile stay hidden.
			cmbEmpresas.Enabled = true;
			txtProtocoloEntrega.Enabled = true;
			cmbTipoApresentacao.Enabled = true;
			txtNumeroExigenciaCmv.Enabled = true;
			txtMotivoReapresentacao.Enabled = true;
			reportViewer1.Enabled = true;
			mtxtDataCompetencia.Enabled = true;
			mtxtAno.Enabled = true;
			txtDescOutroAssunto.Enabled = true;
			mtbDataPublicacao.Enabled = true;
			txtUfPublicacao.Enabled = true;
			mtbDataOutraPublicacao.Enabled = true;
			txtDescOutraPublicacao.Enabled = true;
			txtOutroUf.Enabled = true;
			txtCaminhoArquivoOriginal.Enabled = true;
			cmbTipoDocumento.Enabled = true;
			cmbCategoria.Enabled = true;
			cmbTipo.Enabled = true;
			cmbEspecie.Enabled = true;
			mtxtDataReferencia.Enabled = true;
            this.mtbHoraMinutoAssociacao.Enabled = true;
			cmbAssunto.Enabled = true;
			dgvAssuntos.Enabled = true;
			// The grid's own action buttons are re-enabled together with the grid; the
			// closed-version profile passes true to disable them again.
			dgvAssuntos.DesabilitarBotoes( false );
			cmbPublicacao.Enabled = true;
			dgvPublicacoes.Enabled = true;
			dgvPublicacoes.DesabilitarBotoes( false );
			btnBrowse.Enabled = true;
			btnSalvar.Enabled = true;

			switch( pPerfil )
			{
				case "NOVO_FORMULARIO":
					txtProtocoloEntrega.Enabled = false;
					cmbTipoApresentacao.Enabled = false;
					txtNumeroExigenciaCmv.Enabled = false;
					txtMotivoReapresentacao.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbTipo.Enabled = false;
					cmbEspecie.Enabled = false;
					cmbAssunto.Enabled = false;
					cmbEmpresas.Enabled = false;
					dgvAssuntos.AjustarVisibilidadeBotoes( true, true, true );
					dgvPublicacoes.AjustarVisibilidadeBotoes( true, true, true );
					break;

				case "NOVO_EMISSOR":
					txtProtocoloEntrega.Enabled = false;
					cmbTipoApresentacao.Enabled = false;
					txtNumeroExigenciaCmv.Enabled = false;
					txtMotivoReapresentacao.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbTipo.Enabled = false;
					cmbEspecie.Enabled = false;
					cmbAssunto.Enabled = false;
					dgvAssuntos.AjustarVisibilidadeBotoes( true, true, true );
					dgvPublicacoes.AjustarVisibilidadeBotoes( true, true, true );
					break;

				// Besides disabling fields, this profile and "_NOVOTIPO" hide the reference date,
				// time, year and their labels. Nothing at the top of the method makes them visible
				// again.
				case "_NOVOESPECIE":
					cmbEmpresas.Enabled = false;
					txtProtocoloEntrega.Enabled = false;
					cmbTipoApresentacao.Enabled = false;
					txtNumeroExigenciaCmv.Enabled = false;
					txtMotivoReapresentacao.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbCategoria.Enabled = false;
					cmbTipo.Enabled = false;
					cmbAssunto.Enabled = false;
					mtxtDataReferencia.Visible = false;
                    this.mtbHoraMinutoAssociacao.Visible = false;
					mtxtAno.Visible = false;
					lblDdMmAaaa.Visible = false;
					lblDescricaoAssociacao.Visible = false;
					dgvAssuntos.AjustarVisibilidadeBotoes( true, true, true );
					dgvPublicacoes.AjustarVisibilidadeBotoes( true, true, true );
					break;

				case "_NOVOTIPO":
					cmbEmpresas.Enabled = false;
					txtProtocoloEntrega.Enabled = false;
					cmbTipoApresentacao.Enabled = false;
					txtNumeroExigenciaCmv.Enabled = false;
					txtMotivoReapresentacao.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbCategoria.Enabled = false;
					cmbEspecie.Enabled = false;
					cmbAssunto.Enabled = false;
					mtxtDataReferencia.Visible = false;
                    this.mtbHoraMinutoAssociacao.Visible = false;
					mtxtAno.Visible = false;
					lblDdMmAaaa.Visible = false;
					lblDescricaoAssociacao.Visible = false;					
					dgvAssuntos.AjustarVisibilidadeBotoes( true, true, true );
					dgvPublicacoes.AjustarVisibilidadeBotoes( true, true, true );
					break;

				case "_NOVOVERSAO":
					cmbEmpresas.Enabled = false;
					txtProtocoloEntrega.Enabled = false;
					// Casts the selected presentation type, so an item must already be selected;
					// with none, SelectedItem is null and this line throws. The exigency number
					// stays editable only for a rectification.
					txtNumeroExigenciaCmv.Enabled = ((DetalheDominio)cmbTipoApresentacao.SelectedItem).Dominio.CodigoOpcao == (int)TipoApresentacao.Retificacao;
					mtxtDataCompetencia.Enabled = false;
					mtxtAno.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbTipoDocumento.Enabled = false;
					cmbCategoria.Enabled = false;
					cmbTipo.Enabled = false;
					cmbEspecie.Enabled = false;
					mtxtDataReferencia.Enabled = false;
                    this.mtbHoraMinutoAssociacao.Enabled = false;
					// The subject combo is left enabled only when it has items to choose from.
					cmbAssunto.Enabled = cmbAssunto.Items.Count > 0;
					dgvAssuntos.AjustarVisibilidadeBotoes( true, true, true );
					dgvPublicacoes.AjustarVisibilidadeBotoes( true, true, true );
					break;

				case "_VERSAO_EXISTENTE_ABERTA":
					cmbTipoDocumento.Enabled = false;
					cmbEmpresas.Enabled = false;
					txtProtocoloEntrega.Enabled = false;
					// Requires txtNumeroVersao to hold a number that fits Int16, or Convert
					// throws. Version "1" disables the presentation type and reason fields, and
					// "2" or higher enables them.
					cmbTipoApresentacao.Enabled = Convert.ToInt16(txtNumeroVersao.Text) > 1;
					txtNumeroExigenciaCmv.Enabled = ((DetalheDominio)cmbTipoApresentacao.SelectedItem).Dominio.CodigoOpcao == (int)TipoApresentacao.Retificacao;
					txtMotivoReapresentacao.Enabled = Convert.ToInt16(txtNumeroVersao.Text) > 1;
					mtxtDataCompetencia.Enabled = false;
					mtxtAno.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbCategoria.Enabled = false;
					cmbTipo.Enabled = false;
					cmbEspecie.Enabled = false;
					mtxtDataReferencia.Enabled = false;
                    this.mtbHoraMinutoAssociacao.Enabled = false;
					cmbAssunto.Enabled = cmbAssunto.Items.Count > 0;
					dgvAssuntos.AjustarVisibilidadeBotoes( true, true, true );
					dgvPublicacoes.AjustarVisibilidadeBotoes( true, true, true );
					break;

				// A closed version becomes read-only: every input, both grids and their buttons,
				// and Save are disabled, while Browse stays enabled.
				case "_VERSAO_EXISTENTE_FECHADA":
					cmbEmpresas.Enabled = false;
					txtProtocoloEntrega.Enabled = false;
					cmbTipoApresentacao.Enabled = false;
					txtNumeroExigenciaCmv.Enabled = false;
					txtMotivoReapresentacao.Enabled = false;
					mtxtDataCompetencia.Enabled = false;
					mtxtAno.Enabled = false;
					txtDescOutroAssunto.Enabled = false;
					mtbDataPublicacao.Enabled = false;
					txtUfPublicacao.Enabled = false;
					mtbDataOutraPublicacao.Enabled = false;
					txtDescOutraPublicacao.Enabled = false;
					txtOutroUf.Enabled = false;
					txtCaminhoArquivoOriginal.Enabled = false;
					cmbTipoDocumento.Enabled = false;
					cmbCategoria.Enabled = false;
					cmbTipo.Enabled = false;
					cmbEspecie.Enabled = false;
					mtxtDataReferencia.Enabled = false;
                    this.mtbHoraMinutoAssociacao.Enabled = false;
					cmbAssunto.Enabled = false;
					dgvAssuntos.Enabled = false;
					dgvAssuntos.DesabilitarBotoes( true );
					cmbPublicacao.Enabled = false;
					dgvPublicacoes.Enabled = false;
					dgvPublicacoes.DesabilitarBotoes( true );
					btnBrowse.Enabled = true;
					btnSalvar.Enabled = false;
					break;
			}

			// Whatever the profile, grid selections are cleared and the stored selected-row
			// indices are reset to -1, so no row counts as selected after the switch.
			dgvAssuntos.DataGridView.ClearSelection();
			dgvAssuntos.Refresh();
			_LinhaAssuntoSel = -1;
			dgvPublicacoes.DataGridView.ClearSelection();
			dgvPublicacoes.Refresh();
			_LinhaPublicacaoSel = -1;
		}

		/// <summary>
		/// Método responsável por carregar as informações da categoria, tipo e espécie escolhida.
		/// </summary>
		/// <param name="pCodCategoria"></param>
		/// <param name="pCodTipo"></param>
		/// <param name="pCodEspecie"></param>
		private Documento CarregarInfoAssociacao( int pCodCategoria, int pCodTipo, int pCodEspecie )
		{
			// A new manager is created for each call, and the category, type and species codes are
			// passed through unchanged.
			DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador();

			return documentoGerenciador.CarregarInformacoesAssociacao( pCodCategoria, pCodTipo, pCodEspecie );
		}

		/// <summary>
		/// Método responsável por retornar o último dia de um mês.
		/// </summary>
		/// <param name="pMes">O mês que deseja obter o último dia.</param>
		/// <param name="pAno">O ano que dseja obter o último dia.</param>
		/// <returns>Retorna o último dia do mês informado.</returns>
		private DateTime UltimoDiaDoMes( String pMes, String pAno )
		{
			// Builds a day-first "01/MM/yyyy" string and parses it with Convert.ToDateTime, which
			// uses the current culture, so it relies on a culture that reads the day first.
			// Invalid month or year text throws.
			var primeiroDia = Convert.ToDateTime( "01/" + pMes + "/" + pAno );
			// Takes the first day, moves to the first day of the next month and steps back one
			// day. For pMes "04", the first of April becomes the first of May and then the 30th.
			var ultimoDia = Convert.ToDateTime( "01/" + primeiroDia.ToString( "MM/yyyy" ) ).AddMonths( 1 ).AddDays( -1 );

			return ultimoDia;
		}

		/// <summary>
		/// Este método faz a validação dos campos de Data (incéndia se o campo é uma data completa ou somente um MM/AAAA).
		/// E seta o ErrorProvider.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CheckData( object sender, EventArgs e )
		{
			// The cast means this handler can only be attached to MaskedTextBoxData controls; any
			// other sender throws InvalidCastException.
			var mtxt = (MaskedTextBoxData)sender;
			// Any previous error is cleared first, so an incomplete or now-valid value shows no
			// message.
			ProvedorErro.SetError( mtxt, string.Empty );

			try
			{
				switch( mtxt.Mask )
				{
					case "00/00/0000":
						// Validation runs only when the text reaches 10 characters, the full
						// length of the "00/00/0000" mask, so a partly typed date raises no error.
						if( mtxt.Text.Length == 10 )
							mtxt.Validar( false, false );
						break;

					case "00/0000":
						// At 7 characters the month/year is checked first, and Validar is called
						// only when ValidarMesAno rejects it; its exception then supplies the
						// error text. Masks other than these two cases are not validated.
						if( mtxt.Text.Length == 7 )
							if( !Funcoes.ValidarMesAno( mtxt.Text ) )
								mtxt.Validar( false, false );
						break;
				}
			}
			catch( ValorInvalidoExcecao ex )
			{
				// The message of ValorInvalidoExcecao is used as a key into the translated
				// literals; any other exception's message is shown as it stands.
				ProvedorErro.SetError( mtxt, LiteralTraduzida( ex.Message ).DescricaoLiteral );
			}
			catch( Exception ex )
			{
				ProvedorErro.SetError( mtxt, ex.Message );
			}
		}

		/// <summary>
		/// Método responsável por validar a hora completa da Data do evento inserido(HH:mm).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CheckHora( object sender, EventArgs e )
		{
			// Unlike CheckData, this handler accepts any MaskedTextBox.
			var mtxt = (MaskedTextBox)sender;
			ProvedorErro.SetError( mtxt, string.Empty );

			// The check runs only once five characters ("HH:mm") are present; shorter text just
			// keeps the error cleared.
			if( mtxt.Text.Length == 5 )
				if( !Funcoes.ValidarHora( mtxt.Text ) )
					ProvedorErro.SetError( mtxt, LiteralTraduzida( "HORA_INVALIDA_IPE" ).DescricaoLiteral );
		}
		#endregion

	}
}
