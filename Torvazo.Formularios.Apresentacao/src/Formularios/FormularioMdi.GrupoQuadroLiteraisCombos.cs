/*
 * Builds the document navigation tree from a flat list of group, frame, field and subfield
 * entries, translates registered controls' captions, and supplies the lists behind the form's
 * combo boxes. PopulaGrupoQuadroCampo scans the whole list at each level and calls itself on every
 * node it creates, so the parent–child link comes only from matching codes. The
 * CarregarControlePorLiteral overloads must run before CarregarLiterais, because that method only
 * updates controls already placed in the registration lists. The combo loaders share one lazily
 * created _documentoGerenciador and keep their lists cached in fields. _codigoTipoDocumento is
 * shared by the two scale loaders, so calling one can make the other rebuild.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using OVT.CustomControls;
using System.Xml.Serialization;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// Adds to nodeAuxiliar one child for each entry that matches the document key and whose
        /// CodigoSubGrupoQuadroCampo equals codSubGrupoQuadroCampo, then recurses with the child's
        /// own CodigoGrupoQuadroCampo as the next parent code. For example, an entry with code 10
        /// and sub-code 0 becomes a top-level node, and an entry with sub-code 10 then becomes its
        /// child. The method rescans the full list at every level, and children appear in list
        /// order, so the list must be sorted beforehand if a particular order is wanted.
        /// </summary>
        private void PopulaGrupoQuadroCampo(List<ArvoreGrupoQuadroCampoSubCampo> listArvoreGrupoQuadroCampoSubCampo, TreeNodeGrupoQuadroCampoSubCampo nodeAuxiliar, long numeroSequencialDocumento, int tipoDocumento, int versaoGrupoQuadroCampo, int versaoDocumento, int codSubGrupoQuadroCampo, string denominacaoComercial)
        {
            TreeNodeGrupoQuadroCampoSubCampo nodeNovo = null;
            for (int i = 0; i < listArvoreGrupoQuadroCampoSubCampo.Count; i++)
            {
                var arvore = listArvoreGrupoQuadroCampoSubCampo[i];
                // All five keys must match: document number, document type, group-frame-field
                // version, document version and parent code. Entries from other documents or
                // versions in the same list are ignored.
                if (arvore.Documento.NumeroSequencialDocumento == numeroSequencialDocumento && arvore.Documento.CodigoTipoDocumento == tipoDocumento && arvore.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo == versaoGrupoQuadroCampo && arvore.Documento.NumeroVersaoDocumento == versaoDocumento && arvore.GrupoQuadroCampo.CodigoSubGrupoQuadroCampo == codSubGrupoQuadroCampo)
                {
                    
                    nodeNovo = new TreeNodeGrupoQuadroCampoSubCampo();

                    // Free-text entries always get the PDF icon, whatever their type code.
                    // Otherwise the type code "1" to "4" picks the group, frame, field or subfield
                    // image, and any other code gets an empty key, which shows no image.
                    if (arvore.GrupoQuadroCampo.IndicadorTextoLivre)
                    {
                        nodeNovo.ImageKey = "IC_PDF";
                        nodeNovo.SelectedImageKey = "IC_PDF";
                    }
                    else
                    {
                        switch (arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo)
                        {
                            case "1":
                                nodeNovo.ImageKey = "GRUPO";
                                nodeNovo.SelectedImageKey = "GRUPO";
                                break;
                            case "2":
                                nodeNovo.ImageKey = "QUADRO";
                                nodeNovo.SelectedImageKey = "QUADRO";
                                break;
                            case "3":
                                nodeNovo.ImageKey = "CAMPO";
                                nodeNovo.SelectedImageKey = "CAMPO";
                                break;
                            case "4":
                                nodeNovo.ImageKey = "SUBCAMPO";
                                nodeNovo.SelectedImageKey = "SUBCAMPO";
                                break;
                            default:
                                nodeNovo.ImageKey = "";
                                nodeNovo.SelectedImageKey = "";
                                break;
                        }
                    }
                    
                	nodeNovo.NumeroSequencialDocumento = arvore.Documento.NumeroSequencialDocumento;
                    nodeNovo.CodigoTipoDocumento = arvore.Documento.CodigoTipoDocumento;
                    nodeNovo.DataReferenciaDocumento = arvore.Documento.DataReferenciaDocumento;
                    nodeNovo.CodigoGrupoQuadroCampo = arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo;
                    nodeNovo.NumeroOrdem = arvore.GrupoQuadroCampo.NumeroOrdemControle;
                    nodeNovo.NumeroVersaoDocumento = arvore.Documento.NumeroVersaoDocumento;
                    nodeNovo.NumeroVersaoLiteral = arvore.Documento.VersaoLiteral.NumeroVersaoLiteral;
                    nodeNovo.NumeroVersaoGrupoQuadroCampo = arvore.Documento.NumeroVersaoGrupoQuadroCampo;
                    nodeNovo.Titulo = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                    nodeNovo.DescricaoCompleta = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral;
                    nodeNovo.ItemMenu = arvore.GrupoQuadroCampo.IndicadorItemMenu;
                    nodeNovo.TextoLivre = arvore.GrupoQuadroCampo.IndicadorTextoLivre;
                    nodeNovo.IdentificadorAjuda = arvore.GrupoQuadroCampo.NumeroIdentificadorAjuda;
                    nodeNovo.FormularioAbrir = arvore.GrupoQuadroCampo.NomeControleRelacionado;
                    // The registration number and company code are taken from the parent node
                    // rather than from the entry, so every node inherits them from the node at the
                    // root of the call.
                    nodeNovo.NumeroSequencialRegistroNorrovio = nodeAuxiliar.NumeroSequencialRegistroNorrovio;
                    nodeNovo.DenominacaoComercial = denominacaoComercial;
                    nodeNovo.CodigoNorrovio = nodeAuxiliar.CodigoNorrovio;
                    nodeNovo.Name = nodeNovo.Text;
                    nodeNovo.Arvore = arvore;
                    nodeNovo.OrdemRelatorio = -666;
                    // NomeControleRelacionado is a pipe-separated descriptor. With more than two
                    // parts, the entry is a financial-statement item. Part 1 picks which
                    // classification is checked, part 2 picks how the title is built, and part 3
                    // is read as a period code when part 2 is "8". Entries with fewer parts fall
                    // through to the "%R%" check below.
                    string[] strTeste = arvore.GrupoQuadroCampo.NomeControleRelacionado.Split('|');
                    if (strTeste.Length > 2)
                    {

                        var demfin = new FormularioDemonstracaoFinanceiraGerenciador(arvore.Documento.NumeroSequencialDocumento);
                        var entidadesDemonstracao = demfin.RetornarEntidadePreenchida();
                        // With part 1 set to "1", the node is greyed out and its target form is
                        // cleared when any of these holds: the company type is 0, no elaboration
                        // criterion is set, or the criterion's acronym is "NÃO SE APLICA" in any
                        // letter case. An empty FormularioAbrir means the node opens nothing.
                        if (strTeste[1].ToString() == "1")
                        {                           
                            var descricaoCriterioElaboracao = demfin.SelecionarSiglas(TipoDominio.CriterioElaboracaoDemonstracaoFinanceira, Convert.ToInt32(entidadesDemonstracao.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio;
                          
                            if (entidadesDemonstracao.Documento.CompanhiaAberta.TipoEmpresa == 0
                                || entidadesDemonstracao.CodigoTipoCriterioElaboracao == 0
                                || descricaoCriterioElaboracao.ToUpper() == "NÃO SE APLICA")
                            {                               
                                nodeNovo.ForeColor = Color.Gray;
                                nodeNovo.FormularioAbrir = string.Empty;
                            }
                        }
                        else if (strTeste[1].ToString() == "2")
                        {
                            var descricaoTipoDemonstrativo = demfin.SelecionarSiglas(TipoDominio.CriterioElaboracaoDemonstracaoFinanceira, Convert.ToInt32(entidadesDemonstracao.CodigoTipoDemonstrativo)).SiglaOpcaoDominio;

                            if (entidadesDemonstracao.Documento.CompanhiaAberta.TipoEmpresa == 0
                                || entidadesDemonstracao.CodigoTipoDemonstrativo == 0
                                || descricaoTipoDemonstrativo.ToUpper() == "NÃO SE APLICA")
                            {                               
                                nodeNovo.ForeColor = Color.Gray;
                                nodeNovo.FormularioAbrir = string.Empty;
                            }
                        }


                        # region "cria node informações trimestrais - DF"

                        // Quarterly-information nodes replace "%1%" and "%2%" in the title and
                        // tooltip with the period's start and end dates in DDMMAAAA form. The
                        // period is looked up by the number in part 3 of the descriptor.
                        if (strTeste[2].ToString() == "8")//informações trimestrais - DF
                        {
                            var demonstracaoPeriodo = new PeriodoDemonstracaoFinanceiraGerenciador(arvore.Documento.NumeroSequencialDocumento);
                            var periodoDemonstracaoFinanceira = demonstracaoPeriodo.Selecionar(Convert.ToInt32(strTeste[3].ToString()));
                            if(periodoDemonstracaoFinanceira != null)
                            {
                                nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%1%", periodoDemonstracaoFinanceira.DataInicioPeriodo.FormatarDataDDMMAAAA()).Replace("%2%", periodoDemonstracaoFinanceira.DataFimPeriodo.FormatarDataDDMMAAAA());
                                nodeNovo.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("%1%", periodoDemonstracaoFinanceira.DataInicioPeriodo.FormatarDataDDMMAAAA()).Replace("%2%", periodoDemonstracaoFinanceira.DataFimPeriodo.FormatarDataDDMMAAAA());
                            }
                            else
                            {
                                // When no period exists for that number, the entry is skipped
                                // entirely. The node is not added to the tree, and no recursion
                                // happens for its children.
                                continue;                              
                            }                            
                        }

                        # endregion

                        # region "cria node notas explicativas"

                        else if (strTeste[2].ToString() == "98")//notas explicativas
                        {

                            nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                            // The full description stores line breaks as the two-character
                            // sequences backslash-r and backslash-n. These are turned into real
                            // line breaks so the tooltip shows several lines.
                            nodeNovo.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                        }

                        #endregion

                        # region "cria node receitas"

                        else if (strTeste[2].ToString() == "97")//receitas
                        {

                            nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                            nodeNovo.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                        }

                        #endregion

                        else
                        {

                            nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                            nodeNovo.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                        }

                    }
                    else if (arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                    {
                        // Parágrafo de Ênfase em alguma situação

                        //busca qual o tipo de descrição que deve ser apresentado no parágrafo de ênfase
                        FormularioDemonstracaoFinanceiraGerenciador demonstracaoFinanceiraGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(arvore.Documento.NumeroSequencialDocumento);
                        FormularioDemonstracaoFinanceira demonstracaoFinanceira = demonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();

                        if (demonstracaoFinanceira != null && demonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial != 0)
                        {
                            DetalheDominio detalheDominio = demonstracaoFinanceiraGerenciador.SelecionarSiglas(TipoDominio.TipoRelatorioRevisaoEspecial, demonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial);

                            // If the domain lookup returns nothing, Text is left unassigned on
                            // this path.
                            if (detalheDominio != null)
                            {
                                nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + detalheDominio.DescricaoOpcaoDominio;
                            }
                        }
                        else
                        {
                            nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%R%", "");
                        }

                        nodeNovo.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                    }
                    else
                    {

                        nodeNovo.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                        nodeNovo.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                    }

                    // CodigosPais collects the chain of ancestor codes, each followed by "|". A
                    // top-level node gets only its own code. A child appends its code to the
                    // parent's chain, so a parent with "10|" gives a child with code 25 the chain
                    // "10|25|".
                    if (codSubGrupoQuadroCampo == 0)
                    {
                        nodeNovo.CodigosPais = nodeNovo.CodigoGrupoQuadroCampo + "|";
                    }
                    else
                    {
                        nodeNovo.CodigosPais = nodeNovo.CodigosPais + nodeAuxiliar.CodigosPais + nodeNovo.CodigoGrupoQuadroCampo + "|";
                    }

                    // NumerosOrdem is built the same way from order numbers. For example, a frame
                    // with order 7 under a group with order 3 gets "3|7|".
                    if (codSubGrupoQuadroCampo == 0)
                    {
                        nodeNovo.NumerosOrdem = nodeNovo.NumeroOrdem + "|";
                    }
                    else
                    {
                        nodeNovo.NumerosOrdem = nodeNovo.NumerosOrdem + nodeAuxiliar.NumerosOrdem + nodeNovo.NumeroOrdem + "|";
                    }


                    // The AppSettings key CodigoGrupoQuadroCampoEndereco must be present, since
                    // ToString is called on its value. When that value equals this node's code,
                    // the first two order numbers in its path are stored as the group and frame
                    // positions of the address entry.
                    if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["CodigoGrupoQuadroCampoEndereco"].ToString()))
                    {
                        if (nodeNovo.CodigoGrupoQuadroCampo == Convert.ToInt32(ConfigurationManager.AppSettings["CodigoGrupoQuadroCampoEndereco"].ToString()))
                        {
                            var split = nodeNovo.NumerosOrdem.Split('|');
                            if (split.Length > 1)
                            {
                                CodigoOrdemGrupoEnderecoTreeView = Convert.ToInt32(split[0]);
                                CodigoOrdemQuadroEnderecoTreeView = Convert.ToInt32(split[1]);
                            }
                        }
                    }



                    // The recursion runs before the node is attached, so each subtree is complete
                    // by the time it joins its parent. The depth of recursion equals the depth of
                    // the code chain.
                    PopulaGrupoQuadroCampo(listArvoreGrupoQuadroCampoSubCampo, nodeNovo, arvore.Documento.NumeroSequencialDocumento, arvore.Documento.CodigoTipoDocumento, arvore.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, arvore.Documento.NumeroVersaoDocumento, arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo, denominacaoComercial);
                    nodeAuxiliar.Nodes.Add(nodeNovo);
                }
            }
        }

        /// <summary>
        /// Comparison delegate for sorting tree entries by FullPath. It uses string.Compare with
        /// ignoreCase set to true, which is culture-sensitive, so paths differing only in letter
        /// case sort as equal.
        /// </summary>
        private static int Compare(ArvoreGrupoQuadroCampoSubCampo arvoreGrupoQuadroCampoSubCampo1, ArvoreGrupoQuadroCampoSubCampo arvoreGrupoQuadroCampoSubCampo2)
        {
            return string.Compare(arvoreGrupoQuadroCampoSubCampo1.FullPath, arvoreGrupoQuadroCampoSubCampo2.FullPath, true);
        }

        #region "Carregar controle por Literal"

        /// <summary>
        /// Registers a control for translation: the control goes into _controles, and its name is
        /// paired with a literal key in _controlePorLiterais. CarregarLiterais later matches the
        /// two by Name, so the control needs a Name unique among the registered controls.
        /// </summary>
        private void CarregarControlePorLiteral(Control controle, string literal)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = literal;

            _controles.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Same as above, but the literal key is taken from the control's Tag, which must be set; a
        /// null Tag throws on ToString.
        /// </summary>
        private void CarregarControlePorLiteral(Control controle)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = controle.Tag.ToString();

            _controles.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Menu items are kept in their own list. This lets CarregarLiterais set both the caption
        /// and the tooltip for them, which it does not do for ordinary controls.
        /// </summary>
        private void CarregarControlePorLiteral(ToolStripMenuItem controle, string literal)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = literal;

            _toolStripMenuItem.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Menu-item variant that takes its key from Tag; a null Tag throws.
        /// </summary>
        private void CarregarControlePorLiteral(ToolStripMenuItem controle)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = controle.Tag.ToString();

            _toolStripMenuItem.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Tool-strip buttons get their own list, and CarregarLiterais searches it after the menu
        /// items.
        /// </summary>
        private void CarregarControlePorLiteral(ToolStripButton controle, string literal)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = literal;

            _toolStripButton.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Tool-strip button variant that takes its key from Tag.
        /// </summary>
        private void CarregarControlePorLiteral(ToolStripButton controle)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = controle.Tag.ToString();

            _toolStripButton.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Split buttons are searched last in CarregarLiterais.
        /// </summary>
        private void CarregarControlePorLiteral(ToolStripSplitButton controle, string literal)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = literal;

            _toolStripSplitButton.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        /// <summary>
        /// Split-button variant that takes its key from Tag.
        /// </summary>
        private void CarregarControlePorLiteral(ToolStripSplitButton controle)
        {
            var controlePorLiteral = new ControlePorLiteral();

            controlePorLiteral.Controle = controle.Name;
            controlePorLiteral.Literal = controle.Tag.ToString();

            _toolStripSplitButton.Add(controle);
            _controlePorLiterais.Add(controlePorLiteral);
        }

        #endregion

        #region Combos

        /// <summary>
        /// The list is cached between calls. It is rebuilt when it is empty, when novaEmpresa is
        /// true, or when the selected document's company is not already in it. The rebuilt list
        /// always has the "add new company" entry, marked by NumeroSequencialRegistroNorrovio -2, at
        /// index 0.
        /// </summary>
        public List<CompanhiaAberta> CarregaComboEmpresas(bool novaEmpresa)
        {
            // The cache check needs a selected document. Without one, the existing list is reused
            // unless it is empty or a reload is requested.
            if (_companhiasAbertasLista != null && DocumentoSelecionado != null)
            { 
                // If the selected document's company has a positive registration number that the
                // cached list lacks, a reload is forced. This way a company added elsewhere shows
                // up without the caller asking for it.
                if(novaEmpresa == false && DocumentoSelecionado.CompanhiaAberta != null && DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio > 0 && _companhiasAbertasLista.Count > 0)
                {
                    bool exist = _companhiasAbertasLista.Exists(d => d.NumeroSequencialRegistroNorrovio == DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                    if(!exist)
                    {
                        novaEmpresa = true;                        
                    }
                }
            }
            if (_companhiasAbertasLista == null || _companhiasAbertasLista.Count <= 0 || novaEmpresa)
            {
                if (_documentoGerenciador == null)
                {
                    _documentoGerenciador = new DocumentoGerenciador(this);
                }

                // The "include new company" entry uses the translated literal as both name and
                // code. The value -2 is what callers use to tell it apart from real companies.
                var companhiaItemIncluirNovaEmpresa = new CompanhiaAberta { NomeRazaoSocialCompanhiaAberta = LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral, CodigoNorrovio = LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral, NumeroSequencialRegistroNorrovio = -2 };

                _companhiasAbertasLista = new List<CompanhiaAberta>();
                _companhiasAbertasLista.AddRange(_documentoGerenciador.ListarCompanhias());
                _companhiasAbertasLista.Insert(0, companhiaItemIncluirNovaEmpresa);
            }

            return _companhiasAbertasLista;
        }

        /// <summary>
        /// The list is loaded once and reused while it is non-empty. Because IsContainsValue is
        /// only checked on the first load, a later change to its answer does not reshape the list.
        /// </summary>
        public List<DetalheDominio> CarregaComboTipoDocumento()
        {
            if (_tipoDocumentoLista == null || _tipoDocumentoLista.Count <= 0)
            {
                if (_documentoGerenciador == null)
                {
                    _documentoGerenciador = new DocumentoGerenciador(this);
                }

                List<DetalheDominio> tipoDocumentoGestaoRevisao = new List<DetalheDominio>();
                _tipoDocumentoLista = new List<DetalheDominio>();
                tipoDocumentoGestaoRevisao.AddRange(_documentoGerenciador.ListarTiposDocumento());

                int mostrarTiposDocRegistro = 0;

                if (IsContainsValue("RegistroDocumento"))
                    mostrarTiposDocRegistro = 1;

                // Unless "RegistroDocumento" is present, the first "IPE" entry and the first "SEC"
                // entry are removed. Each loop stops after one removal, so any duplicate of the
                // same acronym would remain.
                if (mostrarTiposDocRegistro != 1)
                {
                    for (int i = 0; i < tipoDocumentoGestaoRevisao.Count; i++)
                    {
                        if (tipoDocumentoGestaoRevisao[i].SiglaOpcaoDominio == "IPE")
                        {
                            tipoDocumentoGestaoRevisao.Remove(tipoDocumentoGestaoRevisao[i]);
                            break;
                        }
                    }

                    for (int i = 0; i < tipoDocumentoGestaoRevisao.Count; i++)
                    {
                        if (tipoDocumentoGestaoRevisao[i].SiglaOpcaoDominio == "SEC")
                        {
                            tipoDocumentoGestaoRevisao.Remove(tipoDocumentoGestaoRevisao[i]);
                            break;
                        }
                    }
                }


                // Rebuilds the list in ascending option-code order from 0 to 10, leaving out code
                // 8. Codes outside that range are dropped, and for a repeated code only the first
                // entry found is kept. For example, codes 3, 1, 8 and 12 give the list [1, 3].
                int contador = 0;

                while (contador <= 10)
                {
                    var td = tipoDocumentoGestaoRevisao.Find(d => d.Dominio.CodigoOpcao == contador);
                    if (td != null && td.Dominio.CodigoOpcao != 8)
                        _tipoDocumentoLista.Add(td);
                    contador += 1;
                }
                
            }
            return _tipoDocumentoLista;
        }

        /// <summary>
        /// Loads the currency list once and reuses it while it is non-empty.
        /// </summary>
        public List<DetalheDominio> CarregaComboMoeda()
        {
            if (_moedaLista == null || _moedaLista.Count <= 0)
            {
                if (_documentoGerenciador == null)
                {
                    _documentoGerenciador = new DocumentoGerenciador(this);
                }

                _moedaLista = new List<DetalheDominio>();
                _moedaLista.AddRange(_documentoGerenciador.ListarMoedas());
            }
            return _moedaLista;
        }

        /// <summary>
        /// The cache also depends on the document type. It is rebuilt whenever the type differs
        /// from the last one used by either scale loader, or when the list is empty.
        /// </summary>
        public List<DetalheDominio> CarregaComboEscalaMoeda(int codigoTipoDocumento)
        {
           
            if (_escalaMoedaLista == null || _escalaMoedaLista.Count <= 0 || codigoTipoDocumento != _codigoTipoDocumento)
            {
                _codigoTipoDocumento = codigoTipoDocumento;

                if (_documentoGerenciador == null)
                {
                    _documentoGerenciador = new DocumentoGerenciador(this);
                }

                var escalaMoeda = new List<DetalheDominio>();
                _escalaMoedaLista = new List<DetalheDominio>();
                escalaMoeda.AddRange(_documentoGerenciador.ListarEscalasMoeda());

                // Quarterly information allows only the scale options with code 0 or 1; other
                // document types get every scale.
                if (codigoTipoDocumento == (int)TipoDocumento.InformacaoTrimestral)
                {
                    _escalaMoedaLista = escalaMoeda.FindAll(d => d.Dominio.CodigoOpcao <= 1);
                }
                else
                {
                    _escalaMoedaLista.AddRange(escalaMoeda);
                }
            }

            return _escalaMoedaLista;
        }

        /// <summary>
        /// Always reloads from the manager, with no caching. It also updates the shared
        /// _codigoTipoDocumento. When the type changes, it clears the currency-scale cache so that
        /// CarregaComboEscalaMoeda rebuilds for the new type, instead of trusting a type code that
        /// now matches.
        /// </summary>
        public List<DetalheDominio> CarregaComboEscalaQuantidade(int codigoTipoDocumento)
        {

            if (codigoTipoDocumento != _codigoTipoDocumento)
                _escalaMoedaLista = null;
            _codigoTipoDocumento = codigoTipoDocumento;

            if (_documentoGerenciador == null)
            {
                _documentoGerenciador = new DocumentoGerenciador(this);
            }

            var escalaMoeda = new List<DetalheDominio>();
            _escalaQuantidadeLista = new List<DetalheDominio>();
            escalaMoeda.AddRange(_documentoGerenciador.ListarEscalasQuantidade());

            if (_codigoTipoDocumento == TipoDocumento.InformacaoTrimestral.GetHashCode() || _codigoTipoDocumento == TipoDocumento.AnexoI.GetHashCode())
            {
                _escalaQuantidadeLista = escalaMoeda.FindAll(d => d.Dominio.CodigoOpcao <= 1);
            }
            else
            {
                _escalaQuantidadeLista.AddRange(escalaMoeda);
            }

            return _escalaQuantidadeLista;
        }

        /// <summary>
        /// Uses its own CompanhiaAbertaGerenciador instead of the shared document manager. The list
        /// is loaded once while it is non-empty.
        /// </summary>
        public List<DetalheDominio> CarregarComboCategoriaEmissor()
        {
            if (_categoriaEmissorLista == null || _categoriaEmissorLista.Count <= 0)
            {
                var companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();
                _categoriaEmissorLista = new List<DetalheDominio>();
                _categoriaEmissorLista.AddRange(companhiaAbertaGerenciador.ListarCategoriaEmissor());
            }
            return _categoriaEmissorLista;
        }

        /// <summary>
        /// Returns a new list copied from the cached one, so removing the "save document" option
        /// (code 1) for one caller leaves the cache and other callers unaffected.
        /// </summary>
        public List<DetalheDominio> CarregaComboTipoApresentacao(bool removerApresentacao)
        {
            var salvarDocumento = new List<DetalheDominio>();
            if (_tipoApresentacaoLista == null || _tipoApresentacaoLista.Count <= 0)
            {
                if (_documentoGerenciador == null)
                {
                    _documentoGerenciador = new DocumentoGerenciador(this);
                }
                _tipoApresentacaoLista = new List<DetalheDominio>();
                _tipoApresentacaoLista.AddRange(_documentoGerenciador.ListarTiposApresentacao());
            }

            salvarDocumento.AddRange(_tipoApresentacaoLista);

            if (removerApresentacao)
            {
                var salvar = _tipoApresentacaoLista.Find(d => d.Dominio.CodigoOpcao == 1); //salvar documento
                salvarDocumento.Remove(salvar);
            }

            return salvarDocumento;
        }

        #endregion

        /// <summary>
        /// Replaces the registered name–key pairs with whatever RetornarLiterais returns, then
        /// applies each translation by control name. The search order is ordinary controls, then
        /// menu items, then tool-strip buttons, then split buttons, and the first name match wins.
        /// Names with no match are ignored.
        /// </summary>
        private void CarregarLiterais()
        {
            _controlePorLiterais = RetornarLiterais(_controlePorLiterais);
            foreach (ControlePorLiteral controle in _controlePorLiterais)
            {
                Control control = _controles.Find(d => d.Name == controle.Controle);
                if (control != null)
                {
                    // Only labels, radio buttons, group boxes, buttons and ButtonPadrao receive
                    // text. Any other registered control type is found but left unchanged, and
                    // ordinary controls get no tooltip.
                    if (control is Label)
                    {
                        ((Label)control).Text = controle.Literal;
                    }
                    else if (control is RadioButton)
                    {
                        ((RadioButton)control).Text = controle.Literal;
                    }
                    else if (control is GroupBox)
                    {
                        ((GroupBox)control).Text = controle.Literal;
                    }
                    else if (control is Button)
                    {
                        ((Button)control).Text = controle.Literal;
                    }
                    else if (control is ButtonPadrao)
                    {
                        ((ButtonPadrao)control).Text = controle.Literal;
                    }
                }
                else
                {
                    // Tool-strip items get the short literal as their caption and LiteralCompleta
                    // as their tooltip.
                    ToolStripMenuItem tool = _toolStripMenuItem.Find(d => d.Name == controle.Controle);
                    if (tool != null)
                    {
                        tool.Text = controle.Literal;
                        tool.ToolTipText = controle.LiteralCompleta;
                    }
                    else
                    {
                        ToolStripButton toolButton = _toolStripButton.Find(d => d.Name == controle.Controle);
                        if (toolButton != null)
                        {
                            toolButton.Text = controle.Literal;
                            toolButton.ToolTipText = controle.LiteralCompleta;
                        }
                        else
                        {
                            ToolStripSplitButton toolButtonSplit = _toolStripSplitButton.Find(d => d.Name == controle.Controle);
                            if (toolButtonSplit != null)
                            {
                                toolButtonSplit.Text = controle.Literal;
                                toolButtonSplit.ToolTipText = controle.LiteralCompleta;
                            }
                        }
                    }
                }
            }
        }
    }
}
