/*
 * Builds the nodes of the document tree shown by the MDI form. PopulaQuadroTreeView turns one tree
 * record into a node and records its ancestry as pipe-separated paths of codes and order numbers.
 * RetonarNodeDocumento_ copies such a node for one document and stamps it with document and
 * company data. It then rewrites titles according to the pipe-separated control name, recurses
 * into the children, and drops the children marked "EXCLUIR". The lookup lists _periodos,
 * _modalidades and _relatorios are filled on first need and then reused, and two static fields
 * keep the tree position of the configured address group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using System.Configuration;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi
    {
        /// <summary>
        /// Set by PopulaQuadroTreeView from the first segment of NumerosOrdem of the node whose
        /// code matches the CodigoGrupoQuadroCampoEndereco setting; being static, the last matching
        /// node built by any instance wins.
        /// </summary>
        public static int CodigoOrdemGrupoEnderecoTreeView = 0;
        /// <summary>
        /// Second segment of the same NumerosOrdem path, set under the same conditions as the field
        /// above.
        /// </summary>
        public static int CodigoOrdemQuadroEnderecoTreeView = 0;

        /// <summary>
        /// Fills _periodos from the manager only while the list is empty, so later calls reuse the
        /// first list loaded. Returns null when no period matches, and an empty new instance when
        /// an exception is thrown; for example, a non-numeric numeroPeriodo makes Convert.ToInt32
        /// throw inside the Find predicate.
        /// </summary>
        private PeriodoDemonstracaoFinanceira RetornarPeriodoExSo(Documento documento, string numeroPeriodo)
        {
            PeriodoDemonstracaoFinanceira perFinaceira;

            try
            {                

                if (_periodos.Count == 0)
                {
                    Gerenciador.PeriodoDemonstracaoFinanceiraGerenciador pg = new Gerenciador.PeriodoDemonstracaoFinanceiraGerenciador(documento.NumeroSequencialDocumento);
                    _periodos.AddRange(pg.Listar());
                }

                perFinaceira = _periodos.Find(p => p.NumeroIdentificacaoPeriodo == Convert.ToInt32(numeroPeriodo));

                return perFinaceira;
            }
            catch
            {
                return new PeriodoDemonstracaoFinanceira();
            }
        }

        /// <summary>
        /// Matches on Dominio.CodigoOpcao, where Convert.ToInt32 throws OverflowException for a
        /// code outside the int range. When nothing matches, a new instance is returned instead of
        /// null, so callers can read SiglaOpcaoDominio directly.
        /// </summary>
        private DetalheDominio RetornarModalidade(long codigo)
        {            
            DetalheDominio detDominio = _modalidades.Find(delegate(DetalheDominio member)
            {
                return member.Dominio.CodigoOpcao == Convert.ToInt32(codigo);
            });

            if (detDominio == null)
                return new DetalheDominio();
            else
                return detDominio;
        }

        /// <summary>
        /// Same lookup as RetornarModalidade, but over _relatorios, and likewise returns a new
        /// instance rather than null when no entry matches.
        /// </summary>
        private DetalheDominio RetornarRelatorio(long codigo)
        {
            DetalheDominio detDominio = _relatorios.Find(delegate(DetalheDominio member)
            {
                return member.Dominio.CodigoOpcao == Convert.ToInt32(codigo);
            });

            if (detDominio == null)
                return new DetalheDominio();
            else
                return detDominio;
        }

        /// <summary>
        /// Returns a copy of nodeAux adapted to the given document and prunes children marked
        /// "EXCLUIR". fDFinanceira is loaded by the first call for the two DFP document types and
        /// is then passed down the recursion, so the children reuse it.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo RetonarNodeDocumento_(TreeNodeGrupoQuadroCampoSubCampo nodeAux, Documento documento, object fDFinanceira)
        {
            TreeNodeGrupoQuadroCampoSubCampo nodeAux2 = new TreeNodeGrupoQuadroCampoSubCampo();

            nodeAux2 = (TreeNodeGrupoQuadroCampoSubCampo)nodeAux.Clone();

            // The form entity is loaded only when none was passed and the document is DFPMESTRADO
            // or DFPRESPECIALMESTRADO; the modality and report lists are filled here only if they
            // are still empty.
            if (fDFinanceira == null && (documento.CodigoTipoDocumento == (int)Entidades.TipoDocumento.DFPMESTRADO ||
                documento.CodigoTipoDocumento == (int)Entidades.TipoDocumento.DFPRESPECIALMESTRADO))
            {
                Gerenciador.FormularioDemonstracaoFinanceiraGerenciador fdfg = new Gerenciador.FormularioDemonstracaoFinanceiraGerenciador(documento.NumeroSequencialDocumento);
                fDFinanceira = fdfg.RetornarEntidadePreenchida();

                if (_modalidades.Count <= 0)
                {
                    _modalidades.AddRange(fdfg.ListarModalidade());
                }

                if (_relatorios.Count <= 0)
                {
                    _relatorios.AddRange(fdfg.ListarRelatorio());
                }


            }

            nodeAux2.CodigoGrupoQuadroCampo = nodeAux.CodigoGrupoQuadroCampo;
            nodeAux2.NumeroVersaoLiteral = nodeAux.NumeroVersaoLiteral;
            nodeAux2.NumeroVersaoGrupoQuadroCampo = nodeAux.NumeroVersaoGrupoQuadroCampo;
            nodeAux2.Titulo = nodeAux.Titulo;
            nodeAux2.DescricaoCompleta = nodeAux.DescricaoCompleta;
            nodeAux2.FormularioAbrir = nodeAux.FormularioAbrir;
            nodeAux2.ItemMenu = nodeAux.ItemMenu;
            nodeAux2.TextoLivre = nodeAux.TextoLivre;
            nodeAux2.IdentificadorAjuda = nodeAux.IdentificadorAjuda;
            nodeAux2.CodigosPais = nodeAux.CodigosPais;
            nodeAux2.TipoItem = nodeAux.TipoItem;
            nodeAux2.OrdemRelatorio = nodeAux.OrdemRelatorio;

            // The document values below are assigned after the ones copied from the source node,
            // so they win; for example, NumeroVersaoLiteral and NumeroVersaoGrupoQuadroCampo set
            // at 92–93 are replaced here.
            nodeAux2.NumeroSequencialDocumento = documento.NumeroSequencialDocumento;
            nodeAux2.CodigoTipoDocumento = documento.CodigoTipoDocumento;
            nodeAux2.DataReferenciaDocumento = documento.DataReferenciaDocumento;
            nodeAux2.NumeroVersaoDocumento = documento.NumeroVersaoDocumento;
            nodeAux2.NumeroVersaoLiteral = documento.VersaoLiteral.NumeroVersaoLiteral;
            nodeAux2.NumeroVersaoGrupoQuadroCampo = documento.NumeroVersaoGrupoQuadroCampo;
            nodeAux2.NumeroSequencialRegistroNorrovio = documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            nodeAux2.DenominacaoComercial = documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
            nodeAux2.CodigoNorrovio = documento.CompanhiaAberta.CodigoNorrovio;
            nodeAux2.Arvore = nodeAux.Arvore;
            nodeAux2.NumerosOrdem = nodeAux.NumerosOrdem;

            if (nodeAux2.Arvore != null)
            {
                // The control name is read as pipe-separated fields. For "X|1|8|3", field 1 "1"
                // selects the criterion check, field 2 "8" selects period titles, and field 3 "3"
                // is the period number.
                String[] StringAux = nodeAux2.Arvore.GrupoQuadroCampo.NomeControleRelacionado.Split(new char[] { '|' });

                // At least three fields are needed for this branch; the "8" branch also reads
                // field 3 and treats a value without it as having no period.
                if (StringAux.Length > 2)
                {
                    // The branches for "1" and "2" cast fDFinanceira, so they require it to hold a
                    // FormularioDemonstracaoFinanceira. The node is grayed and made unopenable
                    // unless the company type differs from ComumDriblNao and the code is non-zero.
                    // It is also grayed whenever the sigla, in upper case, equals "NÃO SE APLICA".
                    if (StringAux[1].ToString() == "1")
                    {
                        String Modalidade = RetornarModalidade(((FormularioDemonstracaoFinanceira)fDFinanceira).CodigoTipoCriterioElaboracao).SiglaOpcaoDominio;
                        if (!(((FormularioDemonstracaoFinanceira)fDFinanceira).Documento.CompanhiaAberta.TipoEmpresa != (int)TipoEmpresa.ComumDriblNao &&
                            ((FormularioDemonstracaoFinanceira)fDFinanceira).CodigoTipoCriterioElaboracao != 0) || Modalidade.ToUpper() == "NÃO SE APLICA")
                        {
                            nodeAux2.ForeColor = System.Drawing.Color.Gray;
                            nodeAux2.FormularioAbrir = String.Empty;
                        }
                    }
                    else if (StringAux[1].ToString() == "2")
                    {
                        // Same rule as the branch for "1", but driven by CodigoTipoDemonstrativo,
                        // which is also looked up in the modality list.
                        String Modalidade = RetornarModalidade(((FormularioDemonstracaoFinanceira)fDFinanceira).CodigoTipoDemonstrativo).SiglaOpcaoDominio;
                        if (!(((FormularioDemonstracaoFinanceira)fDFinanceira).Documento.CompanhiaAberta.TipoEmpresa != (int)TipoEmpresa.ComumDriblNao &&
                            ((FormularioDemonstracaoFinanceira)fDFinanceira).CodigoTipoDemonstrativo != 0) || Modalidade.ToUpper() == "NÃO SE APLICA")
                        {
                            nodeAux2.ForeColor = System.Drawing.Color.Gray;
                            nodeAux2.FormularioAbrir = String.Empty;
                        }
                    }

                    if (StringAux[2].ToString() == "8")
                    {
                        // Without a fourth field, perEx stays null and the node is marked for
                        // removal.
                        PeriodoDemonstracaoFinanceira perEx = StringAux.Length > 3 ? RetornarPeriodoExSo(documento, StringAux[3]) : null;

                        if (perEx != null)
                        {
                            // Fills %1% and %2% with the period start and end dates; for example,
                            // "Saldo em %1% a %2%" becomes "Saldo em dd/mm/aaaa a dd/mm/aaaa"
                            // through FormatarDataDDMMAAAA. Unlike the other branches, this
                            // tooltip keeps literal "\r\n" sequences.
                            nodeAux2.Text = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(perEx.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(perEx.DataFimPeriodo));

                            nodeAux2.ToolTipText = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(perEx.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(perEx.DataFimPeriodo));
                        }
                        else
                        {
                            nodeAux2.ToolTipText = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral;
                            // "EXCLUIR" is only a marker; the parent call removes this node in its
                            // sweep below. An empty period returned from the exception path is not
                            // null, so it is formatted instead of removed.
                            nodeAux2.Text = "EXCLUIR";

                        }
                    }
                    else if (StringAux[2].ToString() == "98")
                    {
                        nodeAux2.Text = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                        // Converts the four-character text sequence backslash-r-backslash-n stored
                        // in the literal into a real line break.
                        nodeAux2.ToolTipText = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                    }
                    else if (StringAux[2].ToString() == "97")
                    {
                        nodeAux2.Text = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                        nodeAux2.ToolTipText = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                    }
                    else
                    {
                        nodeAux2.Text = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                        nodeAux2.ToolTipText = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");

                    }

                }
                else if (nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                {
                    if (fDFinanceira != null && ((FormularioDemonstracaoFinanceira)fDFinanceira).CodigoTipoRelatorioRevisaoEspecial != 0)
                    {

                        DetalheDominio relatorio = RetornarRelatorio(((FormularioDemonstracaoFinanceira)fDFinanceira).CodigoTipoRelatorioRevisaoEspecial);

                        if (relatorio != null)
                        {
                            // The report description is appended to the end of the whole string,
                            // not at the placeholder. "Relatório %R%" with report "X" gives
                            // "Relatório - X", but "A %R% B" would give "A - BX".
                            nodeAux2.Text = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + relatorio.DescricaoOpcaoDominio;
                        }                        
                    }
                    else
                    {
                        // With no form entity or a zero report code, the placeholder is simply
                        // dropped: "Relatório %R%" gives "Relatório ".
                        nodeAux2.Text = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%R%", "");
                    }

                    nodeAux2.ToolTipText = nodeAux2.Arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
                }
            }


            // EXCLUSÃO PARA DOCUMENTO CALCULO DO CAPITAL SOCIAL
            if (documento.DataReferenciaDocumento.Year < 2018 && documento.CodigoTipoDocumento == (int)TipoDocumento.DFPMESTRADO)
            {
                // These codes are only marked here; removal happens in the parent's sweep, so a
                // marked root node stays in place.
                if (nodeAux2.CodigoGrupoQuadroCampo == 1727 || nodeAux2.CodigoGrupoQuadroCampo == 1728)
                    nodeAux2.Text = "EXCLUIR";
            }

            // EXCLUSÃO PARA DOCUMENTO CALCULO DO CAPITAL SOCIAL
            if (documento.DataReferenciaDocumento.Year < 2017 && documento.CodigoTipoDocumento == (int)TipoDocumento.DFPRESPECIALMESTRADO)
            {
                if (nodeAux2.CodigoGrupoQuadroCampo == 1725 || nodeAux2.CodigoGrupoQuadroCampo == 1726)
                    nodeAux2.Text = "EXCLUIR";
            }

            // Each child of the copy is replaced by a rebuilt version of the child at the same
            // index in the source. This relies on the clone having the same children in the same
            // order. Because children are rebuilt first, their own marked children are already
            // removed before this level's sweep.
            if (nodeAux2.Nodes.Count > 0)
            {
                for (int w = 0; w < nodeAux2.Nodes.Count; w++)
                {
                    nodeAux2.Nodes[w] = RetonarNodeDocumento_((TreeNodeGrupoQuadroCampoSubCampo)nodeAux.Nodes[w], documento, fDFinanceira);
                }
            }

            #region Apagando os que possuem EXCLUIR

            List<int> ListaItem = new List<int>();
            for (int w = 0; w < nodeAux2.Nodes.Count; w++)
            {
                if (nodeAux2.Nodes[w].Text == "EXCLUIR")
                {
                    ListaItem.Add(w);
                }
            }

            ListaItem.Sort();

            // Indices are removed from highest to lowest so that each removal does not shift the
            // positions still to be removed; for example, with [1, 3], index 3 goes first, then 1.
            for (int w = ListaItem.Count - 1; w >= 0; w--)
            {
                nodeAux2.Nodes.RemoveAt(ListaItem[w]);
            }

            #endregion

            return nodeAux2;
        }
        /// <summary>
        /// Creates a node from one tree record. nodePai must be non-null whenever the record's code
        /// is non-zero, because its path strings are read.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo PopulaQuadroTreeView(ArvoreGrupoQuadroCampoSubCampo arvore, TreeNodeGrupoQuadroCampoSubCampo nodePai)
        {
            TreeNodeGrupoQuadroCampoSubCampo nodeAux = null;

            nodeAux = new TreeNodeGrupoQuadroCampoSubCampo();


            // Free-text items get the PDF icon and all other items get the group icon, both for
            // the normal and the selected state.
            if (arvore.GrupoQuadroCampo.IndicadorTextoLivre)
            {
                nodeAux.ImageKey = "IC_PDF";
                nodeAux.SelectedImageKey = "IC_PDF";
            }
            else
            {
                nodeAux.ImageKey = "QUADRO";
                nodeAux.SelectedImageKey = "QUADRO";
            }

            nodeAux.NumeroSequencialDocumento = arvore.Documento.NumeroSequencialDocumento;
            nodeAux.CodigoTipoDocumento = arvore.Documento.CodigoTipoDocumento;
            nodeAux.DataReferenciaDocumento = arvore.Documento.DataReferenciaDocumento;
            nodeAux.CodigoGrupoQuadroCampo = arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo;
            nodeAux.NumeroOrdem = arvore.GrupoQuadroCampo.NumeroOrdemControle;
            nodeAux.NumeroVersaoDocumento = arvore.Documento.NumeroVersaoDocumento;
            nodeAux.NumeroVersaoLiteral = arvore.Documento.VersaoLiteral.NumeroVersaoLiteral;
            nodeAux.NumeroVersaoGrupoQuadroCampo = arvore.Documento.NumeroVersaoGrupoQuadroCampo;
            nodeAux.Titulo = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            nodeAux.DescricaoCompleta = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral;
            nodeAux.ItemMenu = arvore.GrupoQuadroCampo.IndicadorItemMenu;
            nodeAux.TextoLivre = arvore.GrupoQuadroCampo.IndicadorTextoLivre;
            nodeAux.IdentificadorAjuda = arvore.GrupoQuadroCampo.NumeroIdentificadorAjuda;
            nodeAux.FormularioAbrir = arvore.GrupoQuadroCampo.NomeControleRelacionado;
            nodeAux.NumeroSequencialRegistroNorrovio = arvore.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
            nodeAux.DenominacaoComercial = arvore.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
            nodeAux.CodigoNorrovio = arvore.CompanhiaAberta.CodigoNorrovio;

            nodeAux.Name = nodeAux.Text;
            nodeAux.Arvore = arvore;

            // Every node built here starts with this fixed OrdemRelatorio, which
            // RetonarNodeDocumento_ copies unchanged.
            nodeAux.OrdemRelatorio = -666;

            String[] StringAux = arvore.GrupoQuadroCampo.NomeControleRelacionado.Split(new Char[] { '|' });

            nodeAux.Text = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            // As in RetonarNodeDocumento_, escaped "\r\n" text in the full description becomes a
            // real line break in the tooltip.
            nodeAux.ToolTipText = arvore.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral.Replace("\\r\\n", "\r\n");
            

            // The root (code 0) starts the path as "0|". Other nodes append their own code to the
            // parent's path: a parent with "0|12|" and code 34 gives "0|12|34|". A null
            // CodigosPais on the new node concatenates as empty.
            if (arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo == 0)
            {
                nodeAux.CodigosPais = nodeAux.CodigoGrupoQuadroCampo.ToString() + "|";
            }
            else
            {
                nodeAux.CodigosPais = nodeAux.CodigosPais + nodePai.CodigosPais + nodeAux.CodigoGrupoQuadroCampo.ToString() + "|";
            }

            // Builds the order-number path the same way from NumeroOrdem: a parent with "1|" and
            // order 5 gives "1|5|".
            if (arvore.GrupoQuadroCampo.CodigoGrupoQuadroCampo == 0)
            {
                nodeAux.NumerosOrdem = nodeAux.NumeroOrdem.ToString() + "|";
            }
            else
            {
                nodeAux.NumerosOrdem = nodeAux.NumerosOrdem + nodePai.NumerosOrdem + nodeAux.NumeroOrdem.ToString() + "|";
            }
            
            // AppSettings returns null for a missing key, so ToString would throw; the key must
            // therefore exist, and an empty value switches this capture off.
            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["CodigoGrupoQuadroCampoEndereco"].ToString()))
            {
                if (nodeAux.CodigoGrupoQuadroCampo == Convert.ToInt32(ConfigurationManager.AppSettings["CodigoGrupoQuadroCampoEndereco"].ToString()))
                {
                    // "2|5|" splits into "2", "5" and "", giving 2 for the group order and 5 for
                    // the frame order. A root path such as "2|" leaves the second segment empty,
                    // so only the first static is updated.
                    String[] aux = nodeAux.NumerosOrdem.Split(new Char[] { '|' });

                    if(aux.Length > 1)
                    {
                        if(!String.IsNullOrEmpty(aux[0]))
                        {
                            CodigoOrdemGrupoEnderecoTreeView = Convert.ToInt32(aux[0]);
                        }
                        if (!String.IsNullOrEmpty(aux[1]))
                        {
                            CodigoOrdemQuadroEnderecoTreeView = Convert.ToInt32(aux[1]);
                        }
                        
                    }
                    
                }
            }


            return nodeAux;

        }
    }
}
