/*
 * Validates the ten emission/series input pairs, guards the move to the emission/series tab, and
 * turns lines of an imported semicolon-separated file into import entities.
 * RetornarEntidadeLinhaImportada is called once per line: a first line (counter 0) must match one
 * of five known headers and sets the file type through its ref argument, which later calls must
 * pass back so each data line is built as the matching entity subtype. A rejected data line
 * returns null and, for most checks, adds a numbered message to _errosArquivoImportacao through
 * GravarErroImportacao. The two AdicionarValoresMobiliarios methods take lists of these entities,
 * push them into _valorMobiliarioSecuritizadoraGerenciador, refresh _listaValoresMobiliariosFSE
 * and resynchronize the grid's selected row with the manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Controles;
using MetroFramework.Forms;
using MetroFramework.Components;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        /// <summary>
        /// Locks every input under the given collection while keeping containers usable. Labels,
        /// tab pages, tab controls, panels and group boxes are not disabled but descended into, so
        /// their children get disabled and tabs can still be switched. A GridViewCustomizado is
        /// neither disabled nor descended into; instead its buttons are hidden.
        /// </summary>
        private void DesabilitarControles(Control.ControlCollection controles)
        {
            for (int i = 0; i < controles.Count; i++)
            {
                Control control = controles[i];
                if (control is System.Windows.Forms.Label || control is TabPage || control is TabControl || control is GridViewCustomizado || control is Panel || control is GroupBox)
                {
                    // The grid check must come before the recursion branch because the grid is
                    // also listed in the container test above.
                    if (control is GridViewCustomizado)
                    { (control as GridViewCustomizado).AjustarVisibilidadeBotoes(false, false, false); }
                    else
                    { DesabilitarControles(control.Controls); }
                }
                else
                { control.Enabled = false; }
            }
        }

        /// <summary>
        /// Checks ten emission/series textbox pairs, numbered 0 to 9. Pair 0 must have both values.
        /// Every other pair must be either fully filled or fully empty. The first pair that fails
        /// stops the check, puts an error marker on that pair's series box and returns false.
        /// </summary>
        private bool ValidarEmissoesSeries()
        {
            if ((string.IsNullOrEmpty(txtEmissao_0.Text)) || (string.IsNullOrEmpty(txtSerie_0.Text)))
            {
                // Both messages go to txtSerie_0, even when the emission is the missing value.
                if (string.IsNullOrEmpty(txtEmissao_0.Text))
                { ProvedorErro.SetError(txtSerie_0, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO).DescricaoCompletaLiteral); }
                else
                { ProvedorErro.SetError(txtSerie_0, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral); }

                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_1.Text)) && (!string.IsNullOrEmpty(txtSerie_1.Text)))
            {
                ProvedorErro.SetError(txtSerie_1, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_1.Text)) && (string.IsNullOrEmpty(txtSerie_1.Text)))
            {
                ProvedorErro.SetError(txtSerie_1, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_2.Text)) && (!string.IsNullOrEmpty(txtSerie_2.Text)))
            {
                ProvedorErro.SetError(txtSerie_2, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_2.Text)) && (string.IsNullOrEmpty(txtSerie_2.Text)))
            {
                ProvedorErro.SetError(txtSerie_2, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_3.Text)) && (!string.IsNullOrEmpty(txtSerie_3.Text)))
            {
                ProvedorErro.SetError(txtSerie_3, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_3.Text)) && (string.IsNullOrEmpty(txtSerie_3.Text)))
            {
                ProvedorErro.SetError(txtSerie_3, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_4.Text)) && (!string.IsNullOrEmpty(txtSerie_4.Text)))
            {
                ProvedorErro.SetError(txtSerie_4, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_4.Text)) && (string.IsNullOrEmpty(txtSerie_4.Text)))
            {
                ProvedorErro.SetError(txtSerie_4, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_5.Text)) && (!string.IsNullOrEmpty(txtSerie_5.Text)))
            {
                ProvedorErro.SetError(txtSerie_5, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_5.Text)) && (string.IsNullOrEmpty(txtSerie_5.Text)))
            {
                ProvedorErro.SetError(txtSerie_5, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_6.Text)) && (!string.IsNullOrEmpty(txtSerie_6.Text)))
            {
                ProvedorErro.SetError(txtSerie_6, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_6.Text)) && (string.IsNullOrEmpty(txtSerie_6.Text)))
            {
                ProvedorErro.SetError(txtSerie_6, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_7.Text)) && (!string.IsNullOrEmpty(txtSerie_7.Text)))
            {
                ProvedorErro.SetError(txtSerie_7, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_7.Text)) && (string.IsNullOrEmpty(txtSerie_7.Text)))
            {
                ProvedorErro.SetError(txtSerie_7, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_8.Text)) && (!string.IsNullOrEmpty(txtSerie_8.Text)))
            {
                ProvedorErro.SetError(txtSerie_8, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_8.Text)) && (string.IsNullOrEmpty(txtSerie_8.Text)))
            {
                ProvedorErro.SetError(txtSerie_8, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else if ((string.IsNullOrEmpty(txtEmissao_9.Text)) && (!string.IsNullOrEmpty(txtSerie_9.Text)))
            {
                ProvedorErro.SetError(txtSerie_9, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO_PARA_O_CONJUNTO_DE_SERIES).DescricaoCompletaLiteral);
                return false;
            }
            else if ((!string.IsNullOrEmpty(txtEmissao_9.Text)) && (string.IsNullOrEmpty(txtSerie_9.Text)))
            {
                ProvedorErro.SetError(txtSerie_9, LiteralTraduzida(LiteralEnum.OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_SERIE_PARA_CADA_EMISSAO).DescricaoCompletaLiteral);
                return false;
            }
            else
            {
                bool boolRetorno = true;

                // The non-short-circuit & runs every size check and the duplicate check even after
                // one fails, so every faulty series box gets its error marker in a single pass.
                // For example, if series 2 and series 5 are both too long, both are flagged.
                boolRetorno = ValidarTamanhoSerie(txtSerie_0) &
                              ValidarTamanhoSerie(txtSerie_1) &
                              ValidarTamanhoSerie(txtSerie_2) &
                              ValidarTamanhoSerie(txtSerie_3) &
                              ValidarTamanhoSerie(txtSerie_4) &
                              ValidarTamanhoSerie(txtSerie_5) &
                              ValidarTamanhoSerie(txtSerie_6) &
                              ValidarTamanhoSerie(txtSerie_7) &
                              ValidarTamanhoSerie(txtSerie_8) &
                              ValidarTamanhoSerie(txtSerie_9) &
                              ValidarDuplicidadeEmissaoSerie();

                return boolRetorno;
            }
        }

        /// <summary>
        /// Asks for confirmation of a changed currency scale only while the document has no
        /// delivery protocol number. Answering Yes clears _houveAlteracaoEscalaMoeda, so the
        /// question is not asked again until the scale changes again. Answering No sends the user
        /// back to the first tab and returns false.
        /// </summary>
        private bool ValidarAlteracaoEscalaMoeda()
        {
            if ((_houveAlteracaoEscalaMoeda) && (string.IsNullOrEmpty(_documentoGerenciador.RetornarNumeroProtocoloEntrega())))
            {
                if (ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida(LiteralEnum.ESCALA_DA_MOEDA).DescricaoCompletaLiteral, LiteralTraduzida(LiteralEnum.CONFIRMAR_ESCALA_MOEDA_SELECIONADA).DescricaoCompletaLiteral, false) == System.Windows.Forms.DialogResult.Yes)
                { _houveAlteracaoEscalaMoeda = false; }
                else
                {
                    tabFSE.SelectedIndex = 0;
                    return false;
                }
            }

            return true;
        }

        private void tabFSE_Selected(object sender, TabControlEventArgs e)
        {
            // This compares the selected tab's TabIndex property, not its position in the tab
            // collection.
            if (((TabControl)sender).SelectedTab.TabIndex == 1)
            {
                // If the scale is rejected, the tab has already been switched back to index 0, so
                // the data-loss notice below is skipped.
                if (!ValidarAlteracaoEscalaMoeda())
                { return; }

                // The notice shows for a document whose version is above 1 and whose sequential
                // number is still 0.
                if ((_documentoGerenciador.RetornarVersaoDocumento() > 1) && (_documentoGerenciador.RetornarNumeroSequencialDocumento() == 0))
                {
                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida(LiteralEnum.ALTERAR_CADASTRO_EMISSAO_SERIE_PERDER_DADOS).DescricaoCompletaLiteral);
                }
            }
        }

        /// <summary>
        /// Builds a Validacao tree that mirrors the child nodes of nodeSec, with one entry per node
        /// and its children filled by recursion. A node with no children yields an empty list. Each
        /// child must be a TreeNodeGrupoQuadroCampoSubCampo, or the cast throws. Error fields start
        /// empty, the valid flag starts false and the identifiers start at zero, so the entries are
        /// ready to be filled in by validation.
        /// </summary>
        private List<Validacao> CarregarValidacao(TreeNode nodeSec)
        {
            List<Validacao> listaValidaca = new List<Validacao>();
            foreach (TreeNode nodes in nodeSec.Nodes)
            {
                Validacao informacaoGrid = new Validacao();

                informacaoGrid.CodigoGrupoQuadroCampo = ((TreeNodeGrupoQuadroCampoSubCampo)nodes).Arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo;
                // GetHashCode on an enum value gives its underlying integer, which is stored here
                // as the FSE type code.
                informacaoGrid.CodigoTipoDocumento = TipoDocumento.FSE.GetHashCode();
                informacaoGrid.DescricacaoGrupoQuadroCampo = ((TreeNodeGrupoQuadroCampoSubCampo)nodes).Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                informacaoGrid.DescricaoErro = "";
                informacaoGrid.IndicadorArquivoValido = false;
                informacaoGrid.NomeControleRelacionado = ((TreeNodeGrupoQuadroCampoSubCampo)nodes).FormularioAbrir;
                informacaoGrid.NumerIdentificacaoVerificador = 0;
                informacaoGrid.NumerIdentificacaoVerificadorRelacionado = 0;
                informacaoGrid.NumeroIdentificacaoEmissao = 0;
                informacaoGrid.NumeroSequencialDocumento = _numeroSequencialDocumento;
                informacaoGrid.TipoErro = "";
                informacaoGrid.Filhos.AddRange(CarregarValidacao(nodes));

                listaValidaca.Add(informacaoGrid);
            }

            return listaValidaca;
        }

        /// <summary>
        /// Adds the imported items one at a time through the manager. Each item runs in its own try
        /// block, so a bad item is shown as an error and skipped while the rest continue.
        /// </summary>
        private void AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora2(List<ArquivoImportacaoSecuritizadora> listaValorMobiliario)
        {
            foreach (ArquivoImportacaoSecuritizadora item in listaValorMobiliario)
            {
                try
                {
                    // Setting the selected line to -1 makes the manager treat the save as a new
                    // row rather than an edit of the highlighted one.
                    _linhaSelecionada = -1;
                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirCodigoTipoValorMobiliario(item.CodigoTipoValorMobiliario);
                    _valorMobiliarioSecuritizadoraGerenciador.AtribuirIndicadorInstituicaoRegimeFiduciario(item.CodigoRegimeFiduciario);

                    // Emission and series lists use '|' as the separator and are matched by
                    // position, so their counts must be equal.
                    string[] arrayEmissao = item.Emissao.Split('|');
                    string[] arraySerie = item.Series.Split('|');

                    if (arrayEmissao.Length != arraySerie.Length)
                    { throw new Exception("ARQUIVO_INVALIDO"); }

                    if (arrayEmissao.Length > 0)
                    {
                        for (int i = 0; i < arrayEmissao.Length; i++)
                        {
                            // A pair with a missing half is skipped, but index i is still used as
                            // the slot number, so the later slots keep their positions. For
                            // example, "1||3" against "A|B|C" fills slots 0 and 2.
                            if (string.IsNullOrEmpty(arrayEmissao[i]) || string.IsNullOrEmpty(arraySerie[i]))
                            { continue; }

                            _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(arrayEmissao[i], i);

                            // The emission is stored even when ValidarTamanhoSerie rejects the
                            // series, in which case only the series is left out.
                            if (ValidarTamanhoSerie(arraySerie[i]))
                            { _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(arraySerie[i], i); }
                        }
                    }
                    else
                    {
                        _valorMobiliarioSecuritizadoraGerenciador.AtribuirEmissao(item.Emissao, 0);

                        if (ValidarTamanhoSerie(item.Series))
                        { _valorMobiliarioSecuritizadoraGerenciador.AtribuirSerie(item.Series, 0); }
                    }

                    // The duplicate check runs after the slots are filled and before the save, so
                    // a repeated emission/series pair stops the item from being saved or added to
                    // the list.
                    if (!ValidarDuplicidadeEmissaoSerie())
                    { throw new Exception("DUPLICIDADE_INFORMACAO"); }

                    _valorMobiliarioSecuritizadoraGerenciador.SalvarItemValorMobiliarioSecuritizadora();

                    EntidadeEspelhoValorMobiliarioSecuritizadora entidadeEspelhoValorMobiliarioSecuritizadora = new EntidadeEspelhoValorMobiliarioSecuritizadora();
                    entidadeEspelhoValorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadoraGerenciador.RetornarEntidadeEspelhoPreenchida();

                    _listaValoresMobiliariosFSE.Add(entidadeEspelhoValorMobiliarioSecuritizadora);
                }
                catch (Exception excecao)
                {
                    ExibirMensagens.Erro(MdiParent, "", excecao.Message, excecao);
                }
            }

            // After the loop, the form's selected line and the grid highlight are resynchronized
            // with the manager's current row.
            _linhaSelecionada = _valorMobiliarioSecuritizadoraGerenciador.RetornarLinhaSelecionada();
            _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            gdvEmissaoSerie.SelecionarItem(_linhaSelecionada);
        }

        /// <summary>
        /// Hands the whole list to the manager in one call. The string it returns is shown as
        /// information when it is not empty.
        /// </summary>
        private void AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora(List<ArquivoImportacaoSecuritizadora> listaValorMobiliario)
        {
            try
            {
                string strRetorno = _valorMobiliarioSecuritizadoraGerenciador.AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora(listaValorMobiliario);

                List<EntidadeEspelhoValorMobiliarioSecuritizadora> lista = _valorMobiliarioSecuritizadoraGerenciador.RetornarEntidadeListaEspelhoPreenchida();
                // The list is cleared and refilled in place, so _listaValoresMobiliariosFSE keeps
                // the same instance but ends up with exactly the manager's entities.
                _listaValoresMobiliariosFSE.Clear();
                foreach (EntidadeEspelhoValorMobiliarioSecuritizadora entidade in lista)
                {
                    _listaValoresMobiliariosFSE.Add(entidade);
                }

                if (!string.IsNullOrEmpty(strRetorno))
                {
                    ExibirMensagens.Informacao(MdiParent, "", strRetorno);
                }
            }
            catch (Exception excecao)
            {
                ExibirMensagens.Erro(MdiParent, "", excecao.Message, excecao);
            }

            // This runs whether or not the import threw, so the grid selection always matches the
            // manager's row.
            _linhaSelecionada = _valorMobiliarioSecuritizadoraGerenciador.RetornarLinhaSelecionada();
            _valorMobiliarioSecuritizadoraGerenciador.AtribuirLinhaSelecionada(_linhaSelecionada);
            gdvEmissaoSerie.SelecionarItem(_linhaSelecionada);
        }

        /// <summary>
        /// Adds one "Linha:N - Erro: message" entry, putting a CRLF before it when earlier entries
        /// exist. The result is one entry per line in the accumulated error text.
        /// </summary>
        private void GravarErroImportacao(string erro, int linha)
        {
            if (!string.IsNullOrEmpty(_errosArquivoImportacao))
            { _errosArquivoImportacao += "\r\n"; }
            _errosArquivoImportacao += "Linha:" + linha.ToString() + " - Erro: " + erro;
        }

        private ArquivoImportacaoSecuritizadora RetornarEntidadeLinhaImportada(string strLinha, int contadorLinhas, ref TipoArquivoImportacao tipoArquivo)
        {
            if (string.IsNullOrEmpty(strLinha.Trim()))
            { return null; }

            // A single trailing '|' is removed before the header comparison. For example, a header
            // followed by "|" still matches. A line that is only whitespace already returned
            // above, so this is never reached with an empty string.
            if (strLinha.LastIndexOf('|') == (strLinha.Length - 1))
            { strLinha = strLinha.Substring(0, strLinha.Length - 1); }

            if ((contadorLinhas == 0) && (strLinha != _strLinhaCabecalhoDemonstracaoFinanceira) && (strLinha != _strLinhaCabecalhoModificacaoCarteira) &&
                (strLinha != _strLinhaCabecalhoDadosOperacao) && (strLinha != _strLinhaCabecalhoCaracteristicasValoresMobiliarios) && (strLinha != _strLinhaCabecalhoTextos))
            { throw new Exception(LiteralTraduzida(LiteralEnum.ARQUIVO_INVALIDO_CABECALHO).DescricaoLiteral); }
            if ((contadorLinhas == 0) && (strLinha == _strLinhaCabecalhoDemonstracaoFinanceira))
            {
                tipoArquivo = TipoArquivoImportacao.Demonstracao_Financeira;
                return null;
            }
            if ((contadorLinhas == 0) && (strLinha == _strLinhaCabecalhoModificacaoCarteira))
            {
                tipoArquivo = TipoArquivoImportacao.Modificacao_Carteira_Credito_Vinculado;
                return null;
            }
            if ((contadorLinhas == 0) && (strLinha == _strLinhaCabecalhoDadosOperacao))
            {
                tipoArquivo = TipoArquivoImportacao.Dados_Operacao;
                return null;
            }
            if ((contadorLinhas == 0) && (strLinha == _strLinhaCabecalhoCaracteristicasValoresMobiliarios))
            {
                // Characteristics can only be imported when at least one security is already
                // registered in _listaValoresMobiliariosFSE.
                if (_listaValoresMobiliariosFSE.Count <= 0)
                { throw new Exception(LiteralTraduzida(LiteralEnum.CADASTRAR_VLMO_ANTES_IMPORTAR_CARACTERISTICAS).DescricaoLiteral); }
                tipoArquivo = TipoArquivoImportacao.Caracteristicas_Valor_Mobiliario;
                return null;
            }
            if ((contadorLinhas == 0) && (strLinha == _strLinhaCabecalhoTextos))
            {
                tipoArquivo = TipoArquivoImportacao.Textos;
                return null;
            }

            ArquivoImportacaoSecuritizadora entidadeArquivoImportacaoSecuritizadora;

            #region gerar objeto Securitizadora
            if (tipoArquivo == TipoArquivoImportacao.Demonstracao_Financeira)
            { entidadeArquivoImportacaoSecuritizadora = new ArquivoImportacaoDemonstracaoFinanceira(); }
            else if (tipoArquivo == TipoArquivoImportacao.Dados_Operacao)
            { entidadeArquivoImportacaoSecuritizadora = new ArquivoImportacaoDadosOperacao(); }
            else if (tipoArquivo == TipoArquivoImportacao.Modificacao_Carteira_Credito_Vinculado)
            { entidadeArquivoImportacaoSecuritizadora = new ArquivoImportacaoModificacaoCarteiraCreditoVinculado(); }
            else if (tipoArquivo == TipoArquivoImportacao.Caracteristicas_Valor_Mobiliario)
            { entidadeArquivoImportacaoSecuritizadora = new ArquivoImportacaoCaracteristicasValoresMobiliarios(); }
            else if (tipoArquivo == TipoArquivoImportacao.Textos)
            { entidadeArquivoImportacaoSecuritizadora = new ArquivoImportacaoTextos(); }
            else
            { entidadeArquivoImportacaoSecuritizadora = new ArquivoImportacaoSecuritizadora(); }
            #endregion

            string[] arrayCelula;
            // Cells are separated by ';'. The first five cells are, in order, security type,
            // emission, series, fiduciary regime and reference date, and the indexing below
            // expects at least five cells.
            arrayCelula = strLinha.Split(';');

            bool boolLinhaVazia = true;
            for (int c = 0; c < arrayCelula.Length; c++)
            {
                if (!string.IsNullOrEmpty(arrayCelula[c].Trim()))
                {
                    boolLinhaVazia = false;
                    break;
                }
            }
            if (boolLinhaVazia)
            { return null; }

            entidadeArquivoImportacaoSecuritizadora.ValorMobiliario = arrayCelula[0].Trim();
            entidadeArquivoImportacaoSecuritizadora.Emissao = arrayCelula[1].Trim();
            string strSerie = arrayCelula[2].Trim();
            entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario = arrayCelula[3].Trim();
            entidadeArquivoImportacaoSecuritizadora.DataReferencia = arrayCelula[4].Trim();

            // A line missing any of the five required values is dropped silently, without an error
            // entry.
            if ((string.IsNullOrEmpty(entidadeArquivoImportacaoSecuritizadora.ValorMobiliario)) ||
                (string.IsNullOrEmpty(entidadeArquivoImportacaoSecuritizadora.Emissao)) ||
                (string.IsNullOrEmpty(strSerie)) ||
                (string.IsNullOrEmpty(entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario)) ||
                (string.IsNullOrEmpty(entidadeArquivoImportacaoSecuritizadora.DataReferencia)))
            { return null; }

            #region validar valor mobiliario
            int intValorMobiliario = 0;
            // The type must match the enum name CPR, CRA or CRI exactly, including case. Its
            // integer value becomes CodigoTipoValorMobiliario.
            if (entidadeArquivoImportacaoSecuritizadora.ValorMobiliario == ValoresMobiliariosFSE.CPR.ToString())
            { intValorMobiliario = ValoresMobiliariosFSE.CPR.GetHashCode(); }
            else if (entidadeArquivoImportacaoSecuritizadora.ValorMobiliario == ValoresMobiliariosFSE.CRA.ToString())
            { intValorMobiliario = ValoresMobiliariosFSE.CRA.GetHashCode(); }
            else if (entidadeArquivoImportacaoSecuritizadora.ValorMobiliario == ValoresMobiliariosFSE.CRI.ToString())
            { intValorMobiliario = ValoresMobiliariosFSE.CRI.GetHashCode(); }
            else
            {
                GravarErroImportacao(LiteralTraduzida(LiteralEnum.VALOR_INVALIDO_VALOR_MOBILIARIO).DescricaoLiteral + " - " + entidadeArquivoImportacaoSecuritizadora.ValorMobiliario, contadorLinhas);
                return null;
            }
            entidadeArquivoImportacaoSecuritizadora.CodigoTipoValorMobiliario = intValorMobiliario;
            #endregion

            #region validar emissao
            // A trailing '|' is removed so that "5|" counts as the single emission "5".
            if (entidadeArquivoImportacaoSecuritizadora.Emissao.LastIndexOf('|') == (entidadeArquivoImportacaoSecuritizadora.Emissao.Length - 1))
            { entidadeArquivoImportacaoSecuritizadora.Emissao = entidadeArquivoImportacaoSecuritizadora.Emissao.Substring(0, entidadeArquivoImportacaoSecuritizadora.Emissao.Length - 1); }

            string[] arrayEmissao;
            arrayEmissao = entidadeArquivoImportacaoSecuritizadora.Emissao.Split('|');

            // Only one emission is accepted per line. For example, "5|6" is recorded as an error
            // and the line is dropped.
            if (arrayEmissao.Length > 1)
            {
                GravarErroImportacao(LiteralTraduzida(LiteralEnum.VALOR_INVALIDO_EMISSAO_SERIE_IMPORTACAO).DescricaoLiteral + " - " + entidadeArquivoImportacaoSecuritizadora.Emissao, contadorLinhas);
                return null;
            }

            if ((tipoArquivo == TipoArquivoImportacao.Caracteristicas_Valor_Mobiliario) && (arrayEmissao.Length > 1))
            {
                GravarErroImportacao(LiteralTraduzida(LiteralEnum.GRUPO_EMISSAO_SERIE_CARACTERISTICAS_VLMO_INVALIDA).DescricaoLiteral + " - EMISSAO - " + entidadeArquivoImportacaoSecuritizadora.Emissao, contadorLinhas);
                return null;
            }

            bool boolEmissoesValidas = true;
            // Each non-empty emission must convert to an Int32. A value such as "12a", or one too
            // large for an Int32, makes Convert throw, and that is recorded as an invalid
            // emission.
            for (int emi = 0; emi < arrayEmissao.Length; emi++)
            {
                try
                {
                    if (!string.IsNullOrEmpty(arrayEmissao[emi]))
                    { Convert.ToInt32(arrayEmissao[emi]); }
                }
                catch (Exception)
                {
                    GravarErroImportacao(LiteralTraduzida(LiteralEnum.VALOR_INVALIDO_EMISSAO_SERIE_IMPORTACAO).DescricaoLiteral + " - " + arrayEmissao[emi], contadorLinhas);
                    boolEmissoesValidas = false;
                    break;
                }
            }
            if (!boolEmissoesValidas)
            { return null; }
            #endregion

            #region validar serie
            // Series use '|' between groups and ',' between the items of a group. For example,
            // "1,2|3" means the groups "1,2" and "3".
            if (strSerie.LastIndexOf('|') == (strSerie.Length - 1))
            { strSerie = strSerie.Substring(0, strSerie.Length - 1); }

            string[] arraySeries;
            arraySeries = strSerie.Split('|');

            // Characteristics files allow only one series value, so any '|' or ',' rejects the
            // line.
            if ((tipoArquivo == TipoArquivoImportacao.Caracteristicas_Valor_Mobiliario) && ((arraySeries.Length > 1) || (strSerie.Split(',').Length > 1)))
            {
                GravarErroImportacao(LiteralTraduzida(LiteralEnum.GRUPO_EMISSAO_SERIE_CARACTERISTICAS_VLMO_INVALIDA).DescricaoLiteral + " - SERIE - " + entidadeArquivoImportacaoSecuritizadora.Series, contadorLinhas);
                return null;
            }

            // Every item of every non-empty group must be an integer. The groups are then joined
            // back together with one trailing comma per group removed. For example, "1,2,|3"
            // becomes "1,2|3". An empty group in the middle is skipped, so "1||3" becomes "1|3".
            for (int s = 0; s < arraySeries.Length; s++)
            {
                if (!string.IsNullOrEmpty(arraySeries[s]))
                {
                    string[] arraySerieItem = arraySeries[s].Split(',');

                    for (int se = 0; se < arraySerieItem.Length; se++)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(arraySerieItem[se]))
                            { Convert.ToInt32(arraySerieItem[se]); }
                        }
                        catch (Exception)
                        {
                            GravarErroImportacao(LiteralTraduzida(LiteralEnum.VALOR_INVALIDO_EMISSAO_SERIE_IMPORTACAO).DescricaoLiteral + " - " + arraySerieItem[se], contadorLinhas);
                            // The emission flag is reused for series. The inner break exits the
                            // item loop, the outer check then exits the group loop, and the line
                            // is dropped below.
                            boolEmissoesValidas = false;
                            break;
                        }
                    }
                    if (!boolEmissoesValidas)
                    { break; }

                    if (arraySeries[s].LastIndexOf(',') == (arraySeries[s].Length - 1))
                    { entidadeArquivoImportacaoSecuritizadora.Series += arraySeries[s].Substring(0, arraySeries[s].Length - 1); }
                    else
                    { entidadeArquivoImportacaoSecuritizadora.Series += arraySeries[s]; }

                    if ((s + 1) != arraySeries.Length)
                    { entidadeArquivoImportacaoSecuritizadora.Series += "|"; }
                }
            }
            if (!boolEmissoesValidas)
            { return null; }
            #endregion

            #region validar data referencia
            try
            {
                // Convert.ToDateTime parses with the current culture, and the result must equal
                // the document's reference date exactly. A value that does not parse lands in the
                // catch and gets the same error message.
                if (_documentoGerenciador.RetornarDataReferencia() != Convert.ToDateTime(entidadeArquivoImportacaoSecuritizadora.DataReferencia))
                {
                    GravarErroImportacao(LiteralTraduzida(LiteralEnum.DATA_REFERENCIA_INCORRETA).DescricaoLiteral + " - " + entidadeArquivoImportacaoSecuritizadora.DataReferencia, contadorLinhas);
                    return null;
                }
            }
            catch (Exception)
            {
                GravarErroImportacao(LiteralTraduzida(LiteralEnum.DATA_REFERENCIA_INCORRETA).DescricaoLiteral + " - " + entidadeArquivoImportacaoSecuritizadora.DataReferencia, contadorLinhas);
                return null;
            }
            #endregion

            #region validar regime fiduciario
            // The value is compared after ToUpper, so "s", "Sim" and "SIM" map to Sim, and "n",
            // "nao" and "não" map to Nao. The accented form works because the upper-case "Ã" is
            // replaced by "A", turning "NÃO" into "NAO".
            if ((entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario.ToUpper() == "S") || (entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario.ToUpper() == "SIM"))
            { entidadeArquivoImportacaoSecuritizadora.CodigoRegimeFiduciario = RegimeFiduciario.Sim.GetHashCode(); }
            else if ((entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario.ToUpper() == "N") || (entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario.ToUpper().Replace("Ã", "A") == "NAO"))
            { entidadeArquivoImportacaoSecuritizadora.CodigoRegimeFiduciario = RegimeFiduciario.Nao.GetHashCode(); }
            else
            {
                GravarErroImportacao(LiteralTraduzida(LiteralEnum.VALOR_INVALIDO_REGIME_FIDUCIARIO).DescricaoLiteral + " - " + entidadeArquivoImportacaoSecuritizadora.RegimeFiduciario, contadorLinhas);
                return null;
            }
            #endregion

            // The common fields are now checked. The entity, all the cells and the file type go to
            // RetornarInformacoesLinhaImportada, whose result is returned as the line's entity.
            return RetornarInformacoesLinhaImportada(entidadeArquivoImportacaoSecuritizadora, arrayCelula, tipoArquivo, contadorLinhas);
        }
    }
}
