/*
 * Turns a selected report tree node into the bytes of its printable content. It chooses a report
 * part first by the node's report type, then by its group code, its tree path or its position
 * among siblings. For the reference, quarterly, standardized-statement and securitization report
 * types it tries three things in a fixed order: a matching justification with a description, read
 * through JustificativaFaltaInformacaoGerenciador; then a free-text attachment with a title added;
 * then the typed PrepararRelatorio overload with a new part object. It shares form state:
 * _numeroSequencialDocumento opens the justification manager, and _documento picks between part
 * variants by document type and version. A node that fits none of the tests gets the empty array
 * the method starts with.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using OVT.CustomControls;
using OVT.Windows.Forms.CustomControls;
using Torvazo.Formularios.Excecoes;
using MetroFramework;
using Microsoft.Office.Interop.Excel;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
	public partial class FormularioRelatorio_ : FormularioBase
	{

        /// <summary>
        /// Dispatches on the exact runtime type of node.TipoRelatorio. GetType() == typeof(...)
        /// does not match subclasses, so a derived report type would fall through every block and
        /// return the empty result. Each of the four blocks after the cadastral one ends in a
        /// return, so at most one of them runs for a node.
        /// </summary>
        private Byte[] PrepararRelatorio(TreeNodeRelatorio node)
        {
            // Starts as an empty array rather than null, so a node that matches no part produces a
            // zero-length result.
            Byte[] bytes = new Byte[] { };

            #region Formulario Cadastral

            // This block has no justification lookup, no free-text handling and no return. It
            // reaches the final return because the later exact type checks cannot match the same
            // object.
            if (node.TipoRelatorio.GetType() == typeof(RelatorioFormularioCadastral))
            {
                // Each code is tested by a separate if with no else. The seven codes here are
                // distinct, so at most one part is built; for example, code 48 skips this test and
                // builds Enderecos below.
                if (node.CodigoGrupoQuadroCampo == 25)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.DadosGerais());

                if (node.CodigoGrupoQuadroCampo == 48)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.Enderecos());

                if (node.CodigoGrupoQuadroCampo == 63)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.ValorMobiliarioMercadoNegociacao());

                if (node.CodigoGrupoQuadroCampo == 77)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.Auditores());

                if (node.CodigoGrupoQuadroCampo == 85)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.PrestadorServicoEscrituracaoAcoes());

                if (node.CodigoGrupoQuadroCampo == 106)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.DRIPesspaEquiparada());

                if (node.CodigoGrupoQuadroCampo == 126)
                    bytes = PrepararRelatorio(node, new RelatorioFormularioCadastral.Partes.DepartamentoAcionistas());

            }

            #endregion

            #region Formulario de Referencia

            // The order in this block matters. A justification with a description wins over
            // everything. A free-text attachment comes next. Only then does the group code pick a
            // structured part.
            if (node.TipoRelatorio.GetType() == typeof(RelatorioFormularioReferencia))
            {
				// Declared outside the using block so the check after it can tell whether any
				// justification entry matched at all.
				JustificativaFaltaInformacao justificativaFaltaInformacao = null;
				// The manager lives only for the lookup. The using statement disposes it on the
				// early return inside as well as on normal exit, before any attachment is read or
				// part prepared.
				using (JustificativaFaltaInformacaoGerenciador jfiGerenciador = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento))
				{
					 // The cast throws InvalidCastException if ListarJustificativas returns
					 // anything other than a List<JustificativaFaltaInformacao>.
					 List<JustificativaFaltaInformacao> lstJustificativaFaltaInformacao = (List<JustificativaFaltaInformacao>)jfiGerenciador.ListarJustificativas();
					// An entry matches only when four values all equal the node's: group code,
					// document type, group type and version. The group type is compared as text
					// because the entry's value is turned into a string with ToString and set
					// against the tree's string code. List.Find returns the first match, or null
					// when nothing matches.
					justificativaFaltaInformacao = lstJustificativaFaltaInformacao.Find(member => member.CodigoGrupoQuadroCampo == node.CodigoGrupoQuadroCampo &&
																												member.CodigoTipoDocumento == node.CodigoTipoDocumento &&
																												member.CodigoTipoGrupoQuadroCampo.ToString() == node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &&
																												member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo);
					// An entry whose description is null or empty does not take this branch.
					// Because that entry is not null, it also skips the whole block below, so such
					// a node returns the empty array.
					if (justificativaFaltaInformacao != null && !String.IsNullOrEmpty(justificativaFaltaInformacao.DescJustificativaFaltaInfo))
					{
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.JustificativaNaoPreenchimento());
						return bytes;
					}
				}

				if (justificativaFaltaInformacao == null)
				{
					// A free-text node is served from its attachment instead of a report part. It
					// returns here whatever its group code is.
					if (node.TextoLivre)
					{
						// The attachment can come back null or empty. In that case it is returned
						// as is, with no title added.
						bytes = RetornarConteudoArquivoAnexo(node);

						if (bytes != null && bytes.Length > 0)
						{
							// The title is the tooltip when it has text, otherwise the node's
							// visible text.
							String TextoLivre = node.ToolTipText;
							if (String.IsNullOrEmpty(TextoLivre))
							{
								TextoLivre = node.Text;
							}

							// The result of PrintTitle replaces the attachment bytes, so the
							// caller receives the titled document and not the raw file.
							bytes = new PdfMerge().PrintTitle(TextoLivre, bytes);
						}
						return bytes;
					}

					// From here on each group code selects one part. The codes tested in this
					// block are all distinct, so at most one assignment runs.
					if (node.CodigoGrupoQuadroCampo == 815)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.IdentificacaoPesssoasResponsaveisConteudoFormulario.Partes.PesssoasResponsaveisConteudoFormulario());

					if (node.CodigoGrupoQuadroCampo == 1545)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AuditoresIndependentes.Partes.AuditoresIndependentes());

					// Codes 794, 798 and 801 all build parts under
					// InformacoesFinanceirasSelecionadas, each a different part class.
					if (node.CodigoGrupoQuadroCampo == 794)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.InformacoesFinanceiras());

					if (node.CodigoGrupoQuadroCampo == 798)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.InformacoesFinanceirasSelecionadas());

					if (node.CodigoGrupoQuadroCampo == 801)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.NivelDeEndividamentoDoEmissor());

					// The same group code maps to different report parts, depending on whether the
					// open document is the FRE from 2016 on (type 8).
					if (node.CodigoGrupoQuadroCampo == 803)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.Obrigacao());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.Dividas());
					}

					// Codes 807, 808 and 811 build three different parts under FatoresDeRisco.
					// Each test stands alone, so the order of the ifs does not change the result.
					if (node.CodigoGrupoQuadroCampo == 807)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.FatoresDeRisco.Partes.ProcessosJudiciaisRelevantes());

					if (node.CodigoGrupoQuadroCampo == 808)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.FatoresDeRisco.Partes.ProcJudAdmOuControlador());

					if (node.CodigoGrupoQuadroCampo == 811)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.FatoresDeRisco.Partes.ProcessosJudiciaisRepetitivos());

					if (node.CodigoGrupoQuadroCampo == 822)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.HistoricoDoEmissor.Partes.ConstituicaoDoEmissor());

					if (node.CodigoGrupoQuadroCampo == 840)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.GrupoEconomico.Partes.OperacoesDeReestruturacao());

					if (node.CodigoGrupoQuadroCampo == 842)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AtivosRelevantes.Partes.AtivosNaoCirculantes());

					// Uses the same document-type split as 803: AtivosIntangiveis for
					// NovoFormularioReferencia, Patentesmarcaslicencas for any other type.
					if (node.CodigoGrupoQuadroCampo == 843)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AtivosRelevantes.Partes.AtivosIntangiveis());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AtivosRelevantes.Partes.Patentesmarcaslicencas());
					}

					if (node.CodigoGrupoQuadroCampo == 844)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AtivosRelevantes.Partes.ParticipacaoEmSociedades());

					if (node.CodigoGrupoQuadroCampo == 870)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.JornaisDePublicacoes());

					// The choice has two levels: document type first, then the version. The
					// version is read from _documento, not from the node that the justification
					// lookup uses.
					if(node.CodigoGrupoQuadroCampo == 874)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
						{
							// Example: a NovoFormularioReferencia at version 2 gets
							// ComposicaoDosComitesNovo, and at version 3 or above it gets
							// ComposicaoDosComitesNovo2018.
							if (_documento.NumeroVersaoGrupoQuadroCampo < 3)
								bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.ComposicaoDosComitesNovo());
							else 
								bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.ComposicaoDosComitesNovo2018());
						}
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.ComposicaoDosComites());
					}

					// Uses the same two-level split as 874. Outside NovoFormularioReferencia this
					// code builds ExperienciaProfissionalAdmCf rather than a CargoFuncao part.
					if (node.CodigoGrupoQuadroCampo == 875)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
						{
							if (_documento.NumeroVersaoGrupoQuadroCampo < 3)
								bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.CargoFuncaoNovo());
							else
								bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.CargoFuncaoNovo2018());
						}
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.ExperienciaProfissionalAdmCf());
					}

					if (node.CodigoGrupoQuadroCampo == 876)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.RelacoesFamiliares());

					if (node.CodigoGrupoQuadroCampo == 877)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes.RelacoesDeSubordinacao());

					// Codes 881, 890, 898, 904, 928, 929 and 915 all split the same way: the Novo
					// or 2016 part for NovoFormularioReferencia, the plain part for any other
					// document type.
					if (node.CodigoGrupoQuadroCampo == 881)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemuneracaoReconhecidaAdministradoresNovo());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemuneracaoReconhecidaAdministradores());
					}

					if (node.CodigoGrupoQuadroCampo == 890)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemunMaxMinMediaNovo());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.RemuneracaoDosAdministradores.Partes.RemunMaxMinMedia());
					}

					if (node.CodigoGrupoQuadroCampo == 898)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.Controle.Partes.AcionistasControladoresNovo());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.Controle.Partes.AcionistasControladores());
					}

					if (node.CodigoGrupoQuadroCampo == 899)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.Controle.Partes.DistribuicaoDeCapital());

					if (node.CodigoGrupoQuadroCampo == 904)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.TransacoesComPartesRelacionadas.Partes.TransacoesComPartesRelacionadasNovo());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.TransacoesComPartesRelacionadas.Partes.TransacoesComPartesRelacionadas());
					}

					// Code 992 sits among the 9xx capital codes out of numeric order. Because
					// every test is independent, that order has no effect on which part is built.
					if (node.CodigoGrupoQuadroCampo == 992)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.CapitalSocial.Partes.CapitalSocial());

					if (node.CodigoGrupoQuadroCampo == 923)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.CapitalSocial.Partes.EvolucaoDoCapitalSocial());

					if (node.CodigoGrupoQuadroCampo == 925)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.CapitalSocial.Partes.DesdobramentoGrupamentoEBonificacao());

					if (node.CodigoGrupoQuadroCampo == 926)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.CapitalSocial.Partes.ReducaoDoCapitalSocial());

					if (node.CodigoGrupoQuadroCampo == 928)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.DireitosEstatutariosDasAcoesNovo());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.DireitosEstatutariosDasAcoes());
					}

					if (node.CodigoGrupoQuadroCampo == 929)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NegociacaoDeValoresMobiliariosNovo());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NegociacaoDeValoresMobiliarios());
					}

					if (node.CodigoGrupoQuadroCampo == 931)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
						{
                            // For the FRE from 2016 on this branch also depends on version. Versions
                            // above 2 pick OutrosValoresMobiliariosEmitidos, the same part used
                            // for other document types. Versions 2 and below pick the Novo part.
                            if (_documento.NumeroVersaoGrupoQuadroCampo >2)
                                bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.OutrosValoresMobiliariosEmitidos());
                            else
                                bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.OutrosValoresMobiliariosEmitidosNovo());
                        }
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.OutrosValoresMobiliariosEmitidos());
					}

					// Codes 1733, 944 and 1017 build their ValoresMobiliarios parts with no
					// document-type check, so every document type gets the same part.
					if (node.CodigoGrupoQuadroCampo == 1733)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NumeroTitularesValoresMobiliarios());

					if (node.CodigoGrupoQuadroCampo == 944)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.NegociacaoMercadoEstrangeiro());

					if (node.CodigoGrupoQuadroCampo == 1017)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.ValoresMobiliarios.Partes.TitulosEmitidosNoExterior());

					// Codes 910, 914 and 915 all build PlanosDeRecompraTesouraria parts. Only 915
					// varies with the document type.
					if (node.CodigoGrupoQuadroCampo == 910)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.PlanosDeRecompraTesouraria.Partes.CaracteristicasPlanoDeRecompra());

					if (node.CodigoGrupoQuadroCampo == 915)
					{
						if (_documento.CodigoTipoDocumento == (Int32)TipoDocumento.NovoFormularioReferencia)
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.PlanosDeRecompraTesouraria.Partes.MovimentacaoDoValsMobiliarios2016());
						else
							bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.PlanosDeRecompraTesouraria.Partes.MovimentacaoDoValsMobiliarios());
					}

					if (node.CodigoGrupoQuadroCampo == 914)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.PlanosDeRecompraTesouraria.Partes.ValsMobiliariosEmTesouraria());

					if (node.CodigoGrupoQuadroCampo == 1542)
						bytes = PrepararRelatorio(node, new RelatorioFormularioReferencia.PoliticaDeNegociacao.Partes.PolitNegociacaoCaracterGerais());

				}
				// Reached in three cases: after a structured part was built, when no code matched,
				// or when a justification without a description was found. The last two return the
				// initial empty array.
				return bytes;
            }

            #endregion

            #region Informacoes Trimestrais

            // Follows the same order as the reference block. The justification lookup here
            // translates codes first, and the structured parts are chosen by tree path, sibling
            // index and group code.
            if (node.TipoRelatorio.GetType() == typeof(RelatorioInformacoesTrimestrais))
            {
				JustificativaFaltaInformacao justificativaFaltaInformacao = null;
				// As before, the manager is disposed when this using block ends, including on the
				// early return taken when a justification is found.
				using (JustificativaFaltaInformacaoGerenciador jfiGerenciador = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento))
				{
					List<JustificativaFaltaInformacao> lstJustificativaFaltaInformacao = (List<JustificativaFaltaInformacao>)jfiGerenciador.ListarJustificativas();
					// When the tree's group type is "3", the node's code is mapped before
					// matching. Codes 200 and 201 look up entries stored under 175, codes 202 and
					// 203 under 118, and any other code under 0. The group type is then compared
					// as "2". Example: node code 202 in a type "3" tree matches an entry with code
					// 118 and type "2". In any other tree the node's own code and group type are
					// used.
					justificativaFaltaInformacao = lstJustificativaFaltaInformacao.Find(member => member.CodigoGrupoQuadroCampo ==
							(node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3" ? (node.CodigoGrupoQuadroCampo == 200 || node.CodigoGrupoQuadroCampo == 201 ? 175 : (node.CodigoGrupoQuadroCampo == 202 || node.CodigoGrupoQuadroCampo == 203 ? 118 : 0)) : node.CodigoGrupoQuadroCampo) &&
							member.CodigoTipoDocumento == node.CodigoTipoDocumento &&
							member.CodigoTipoGrupoQuadroCampo.ToString() == (node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3" ? "2" : node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo) &&
							member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo);
					// A hit prints this report type's own JustificativaNaoPreenchimento and skips
					// both the attachment and the part selection.
					if (justificativaFaltaInformacao != null && !String.IsNullOrEmpty(justificativaFaltaInformacao.DescJustificativaFaltaInfo))
					{
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.JustificativaNaoPreenchimento());
						return bytes;
					}
				}

				if (justificativaFaltaInformacao == null)
				{
					// Free-text nodes are handled as in the reference block: the attachment is
					// read, a title is added when there are bytes, and the method returns at once.
					if (node.TextoLivre)
					{
						bytes = RetornarConteudoArquivoAnexo(node);

						if (bytes != null && bytes.Length > 0)
						{
							String TextoLivre = node.ToolTipText;
							if (String.IsNullOrEmpty(TextoLivre))
							{
								TextoLivre = node.Text;
							}

							bytes = new PdfMerge().PrintTitle(TextoLivre, bytes);
						}
						return bytes;
					}

					// Code 9999999 selects MotivosDeReapresentacao. None of the tests below return
					// or use else, so if a later test also matched this node, its part would
					// overwrite this result.
					if (node.CodigoGrupoQuadroCampo == 9999999)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.MotivosDeReapresentacao());

					//Itr Trimestral
					if (node.FullPath == @"Informações Trimestrais\Dados da Empresa\Composição do Capital")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DadosDaEmpresa.Partes.ComposicaoDoCapital());

					// These two parts are chosen by exact full path, so renaming a node or one of
					// its ancestors breaks the match. TreeNode.FullPath joins node texts with the
					// tree's PathSeparator, and these literals expect that separator to be a
					// backslash.
					if (node.FullPath == @"Informações Trimestrais\Dados da Empresa\Proventos em Dinheiro")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DadosDaEmpresa.Partes.ProventosEmDinheiro());


					// Builds a normalized copy of the path. Any segment that starts with "DFs
					// Individuais", "DFs Consolidadas" or "DMPL" is cut down to exactly that
					// prefix, so extra text after those words does not affect the matches below.
					StringBuilder sbNode = new StringBuilder();
					foreach (String str in node.FullPath.Split('\\'))
					{
						if (str.StartsWith("DFs Individuais"))
						{
							sbNode.Append(@"\DFs Individuais");
						}
						else if (str.StartsWith("DFs Consolidadas"))
						{
							sbNode.Append(@"\DFs Consolidadas");
						}
						else if (str.StartsWith("DMPL"))
						{
							sbNode.Append(@"\DMPL");
						}
						else
						{
							// Other segments are copied whole, with a backslash before each one
							// except the first. A shortened prefix segment always gets a leading
							// backslash, so a path that began with one of those segments would
							// start with a backslash and match none of the literals.
							sbNode.Append((sbNode.Length == 0 ? String.Empty : @"\") + str);
						}
					}

					// Trim strips only white space from both ends. It does not remove backslashes.
					sbNode = new StringBuilder(sbNode.ToString().Trim());

                    // Example: a path whose middle segment is "DFs Individuais" followed by more
                    // text becomes "Informações Trimestrais\DFs Individuais\Balanço Patrimonial
                    // Ativo" and builds the DFsIndividuaisLS asset part.
                    if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Balanço Patrimonial Ativo")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.BalancoPatrimonialAtivo());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Balanço Patrimonial Passivo")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.BalancoPatrimonialPassivo());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Demonstração do Resultado")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDoResultado());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Demonstração do Resultado Abrangente")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDoResultadoAbrangente());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Demonstração do Fluxo de Caixa")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDoFluxoDeCaixa());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Demonstração do Valor Adicionado")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDeValorAdicionado());

					// Both DMPL nodes share one normalized path, so TreeNode.Index, the node's
					// position among its siblings, tells them apart. Index 0 builds
					// AcumuladoDoAtualExercicio and index 1 builds AcumuladoDoExercicioAnterior;
					// any other index matches neither. Reordering the siblings swaps the two
					// reports.
					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Demonstração das Mutações do Patrimônio Líquido\DMPL" && node.Index == 0)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AcumuladoDoAtualExercicio());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Individuais\Demonstração das Mutações do Patrimônio Líquido\DMPL" && node.Index == 1)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AcumuladoDoExercicioAnterior());

					// The consolidated paths mirror the individual ones but build parts from
					// DFsConsolidadasIFRS instead of DFsIndividuaisLS.
					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Balanço Patrimonial Ativo")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.BalancoPatrimonialAtivo());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Balanço Patrimonial Passivo")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.BalancoPatrimonialPassivo());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Demonstração do Resultado")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDoResultado());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Demonstração do Resultado Abrangente")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDoResultadoAbrangente());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Demonstração do Fluxo de Caixa")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDoFluxoDeCaixa());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Demonstração do Valor Adicionado")
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDeValorAdicionado());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Demonstração das Mutações do Patrimônio Líquido\DMPL" && node.Index == 0)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AcumuladoDoAtualExercicio());

					if (sbNode.ToString() == @"Informações Trimestrais\DFs Consolidadas\Demonstração das Mutações do Patrimônio Líquido\DMPL" && node.Index == 1)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.DFsConsolidadasIFRS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AcumuladoDoExercicioAnterior());

					//Textos Anexos
					#region Textos Anexos

					if (node.CodigoGrupoQuadroCampo == 208)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.TextosAnexos.Partes.ParecerdoConselhoFiscalouOrgaoEquivalente());

					// The attached-text parts are chosen by group code again, not by path, so they
					// match no matter where the node sits in the tree.
					if (node.CodigoGrupoQuadroCampo == 209)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.TextosAnexos.Partes.RelatoriodaRevisaoEspecialSemRessalva());

					if (node.CodigoGrupoQuadroCampo == 213)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.TextosAnexos.Partes.DeclaracaodosDiretoressobreasDemonstracoesFinanceiras());

					if (node.CodigoGrupoQuadroCampo == 214)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.TextosAnexos.Partes.DeclaracaodosDiretoressobreoRelatoriodosAuditoresIndependentes());

					if (node.CodigoGrupoQuadroCampo == 1727)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.TextosAnexos.Partes.RelatorioComiteAuditoriaEstatutario());

					if (node.CodigoGrupoQuadroCampo == 1728)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.TextosAnexos.Partes.RelatorioComiteAuditoria());

					#endregion
				}
				// As in the reference block, a node that matched nothing, or one with a
				// justification that has an empty description, returns the initial empty array
				// here.
				return bytes;
            }

            #endregion

            #region Demonstracoes Financeiras Padronizadas

            // Built like the quarterly block, except that every structured part here is chosen by
            // group code alone, with no path or index tests.
            if (node.TipoRelatorio.GetType() == typeof(RelatorioDemonstracoesFinanceirasPadronizadas))
            {
				JustificativaFaltaInformacao justificativaFaltaInformacao = null;
				using (JustificativaFaltaInformacaoGerenciador jfiGerenciador = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento))
				{
					List<JustificativaFaltaInformacao> lstJustificativaFaltaInformacao = (List<JustificativaFaltaInformacao>)jfiGerenciador.ListarJustificativas();
					// Uses the same type "3" remapping as the quarterly lookup, with different
					// codes. Codes 420, 421 and 422 look up entries under 396, codes 423, 424 and
					// 425 under 329, and any other code under 0. Example: node 424 in a type "3"
					// tree matches an entry coded 329 with type "2".
					justificativaFaltaInformacao = lstJustificativaFaltaInformacao.Find(member => member.CodigoGrupoQuadroCampo ==
							(node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3" ? (node.CodigoGrupoQuadroCampo == 420 || node.CodigoGrupoQuadroCampo == 421 || node.CodigoGrupoQuadroCampo == 422 ? 396 : (node.CodigoGrupoQuadroCampo == 423 || node.CodigoGrupoQuadroCampo == 424 || node.CodigoGrupoQuadroCampo == 425 ? 329 : 0)) : node.CodigoGrupoQuadroCampo) &&
							member.CodigoTipoDocumento == node.CodigoTipoDocumento &&
							member.CodigoTipoGrupoQuadroCampo.ToString() == (node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3" ? "2" : node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo) &&
							member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo);

					// A hit prints this report type's JustificativaNaoPreenchimento and returns
					// before the attachment or part selection.
					if (justificativaFaltaInformacao != null && !String.IsNullOrEmpty(justificativaFaltaInformacao.DescJustificativaFaltaInfo))
					{
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.JustificativaNaoPreenchimento());
						return bytes;
					}
				}

				if (justificativaFaltaInformacao == null)
				{
					if (node.TextoLivre)
					{
						bytes = RetornarConteudoArquivoAnexo(node);

						// An attachment that comes back null or empty is returned unchanged,
						// without a title.
						if (bytes != null && bytes.Length > 0)
						{
							String TextoLivre = node.ToolTipText;
							if (String.IsNullOrEmpty(TextoLivre))
							{
								TextoLivre = node.Text;
							}

							bytes = new PdfMerge().PrintTitle(TextoLivre, bytes);
						}
						return bytes;
					}

					// In this block, code 9999999 builds the MotivosDeReapresentacao part from the
					// RelatorioInformacoesTrimestrais classes.
					if (node.CodigoGrupoQuadroCampo == 9999999)
						bytes = PrepararRelatorio(node, new RelatorioInformacoesTrimestrais.MotivosDeReapresentacao());

					/*Formulario de Demonstrações Financeiras Padronizadas*/
					if (node.CodigoGrupoQuadroCampo == 239)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DadosDaEmpresa.Partes.ComposicaoDoCapital());

					// Codes 239, 252 and 870 build DadosDaEmpresa parts. The reference block also
					// tests 870, for a different part, and the exact type check keeps the two
					// apart.
					if (node.CodigoGrupoQuadroCampo == 252)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DadosDaEmpresa.Partes.CaracteristicasDaEmpresa());

					if (node.CodigoGrupoQuadroCampo == 870)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DadosDaEmpresa.Partes.ProventosEmDinheiro());

					if (node.CodigoGrupoQuadroCampo == 279)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.BalancoPatrimonialAtivo());

					if (node.CodigoGrupoQuadroCampo == 285)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.BalancoPatrimonialPassivo());

					if (node.CodigoGrupoQuadroCampo == 291)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDoResultado());

					if (node.CodigoGrupoQuadroCampo == 297)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDoResultadoAbrangente());

					if (node.CodigoGrupoQuadroCampo == 303)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDoFluxoDeCaixa());

					if (node.CodigoGrupoQuadroCampo == 339)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDeValorAdicionado());

					// Codes 423 to 425 are the codes that the type "3" lookup above maps to 329.
					// The consolidated codes 420 to 422 further down are the ones mapped to 396.
					if (node.CodigoGrupoQuadroCampo == 423)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.UltimoExercicioSocial());

					if (node.CodigoGrupoQuadroCampo == 424)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.PenultimoExercicioSocial());

					if (node.CodigoGrupoQuadroCampo == 425)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsIndividuais.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AntePenultimoExercicioSocial());

					/********DFs Consolidadas********/
					if (node.CodigoGrupoQuadroCampo == 346)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.BalancoPatrimonialAtivo());

					if (node.CodigoGrupoQuadroCampo == 352)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.BalancoPatrimonialPassivo());

					if (node.CodigoGrupoQuadroCampo == 358)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDoResultado());

					if (node.CodigoGrupoQuadroCampo == 364)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDoResultadoAbrangente());

					if (node.CodigoGrupoQuadroCampo == 370)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDoFluxoDeCaixa());

					if (node.CodigoGrupoQuadroCampo == 406)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDeValorAdicionado());

					// Each consolidated code builds the DFsConsolidadas counterpart of an
					// individual part. The three DMPL parts are told apart by code here, not by
					// sibling index.
					if (node.CodigoGrupoQuadroCampo == 420)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.UltimoExercicioSocial());

					if (node.CodigoGrupoQuadroCampo == 421)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.PenultimoExercicioSocial());

					if (node.CodigoGrupoQuadroCampo == 422)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.DFsConsolidadas.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AntePenultimoExercicioSocial());

					#region Textos Anexos

					if (node.CodigoGrupoQuadroCampo == 1655)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.ParecerdosAuditoresIndependentes());

					if (node.CodigoGrupoQuadroCampo == 1657)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.ParecerDoConselhoFiscalOuOrgaoEquivalente());

					if (node.CodigoGrupoQuadroCampo == 1660)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.DeclaracaoDosDiretoresSobreAsDemonstracoesFinanceiras());

					if (node.CodigoGrupoQuadroCampo == 1662)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.DeclaracaoDosDiretoresSobreOParecerDosAuditores());

					if (node.CodigoGrupoQuadroCampo == 1725)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.RelatorioComiteAuditoriaEstatutario());

					if (node.CodigoGrupoQuadroCampo == 1726)
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.TextosAnexos.Partes.RelatorioComiteAuditoria());

					#endregion

				}
				// Returns after this block whether or not a code matched, so later type checks are
				// never reached for this report type.
				return bytes;

            }

			#endregion

			#region Modelo Nota Externo Securitizadora
			// Follows the reference block's pattern: justification lookup on the node's own code,
			// then free text, then a part chosen by group code.
			if (node.TipoRelatorio.GetType() == typeof(RelatorioFormularioSecuritizadoras))
			{
				JustificativaFaltaInformacao justificativaFaltaInformacao = null;
				using (JustificativaFaltaInformacaoGerenciador jfiGerenciador = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento))
				{
					List<JustificativaFaltaInformacao> lstJustificativaFaltaInformacao = (List<JustificativaFaltaInformacao>)jfiGerenciador.ListarJustificativas();
					// There is no code translation here. The node's code, document type, group
					// type as text and version must each equal the entry's.
					justificativaFaltaInformacao = lstJustificativaFaltaInformacao.Find(member => member.CodigoGrupoQuadroCampo == node.CodigoGrupoQuadroCampo &&
																												member.CodigoTipoDocumento == node.CodigoTipoDocumento &&
																												member.CodigoTipoGrupoQuadroCampo.ToString() == node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &&
																												member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo);
					// A hit builds the JustificativaNaoPreenchimento part from
					// RelatorioDemonstracoesFinanceirasPadronizadas and returns.
					if (justificativaFaltaInformacao != null && !String.IsNullOrEmpty(justificativaFaltaInformacao.DescJustificativaFaltaInfo))
					{
						bytes = PrepararRelatorio(node, new RelatorioDemonstracoesFinanceirasPadronizadas.JustificativaNaoPreenchimento());
						return bytes;
					}
				}

				if (justificativaFaltaInformacao == null)
				{
					if (node.TextoLivre)
					{
						// The attachment's bytes are returned immediately; a title is added only
						// when there are some.
						bytes = RetornarConteudoArquivoAnexo(node);

						if (bytes != null && bytes.Length > 0)
						{
							String TextoLivre = node.ToolTipText;
							if (String.IsNullOrEmpty(TextoLivre))
							{
								TextoLivre = node.Text;
							}

							bytes = new PdfMerge().PrintTitle(TextoLivre, bytes);
						}
						return bytes;
					}

					// Codes 45, 53 and 61 build parts under
					// InformacoesFinanceirasDoPatrimonioSeparado, and codes 70, 78 and 86 build
					// parts under ComportamentoCarteiraCreditoVinculado. Each test stands alone,
					// so at most one assignment runs.
					if (node.CodigoGrupoQuadroCampo == 2)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.DadosOperacao());

					if (node.CodigoGrupoQuadroCampo == 22)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.CaracteristicasEmissoesSeries.Emissoes());

					if (node.CodigoGrupoQuadroCampo == 45)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.InformacoesFinanceirasDoPatrimonioSeparado.Ativo());

					if (node.CodigoGrupoQuadroCampo == 53)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.InformacoesFinanceirasDoPatrimonioSeparado.Passivo());

					if (node.CodigoGrupoQuadroCampo == 61)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.InformacoesFinanceirasDoPatrimonioSeparado.MovimentacaoFinanceiraDoPeriodo());

					if (node.CodigoGrupoQuadroCampo == 70)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.ComportamentoCarteiraCreditoVinculado.CreditosVinculados());

					if (node.CodigoGrupoQuadroCampo == 78)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.ComportamentoCarteiraCreditoVinculado.ModificacaoCarteiraCreditoVinculado());

					if (node.CodigoGrupoQuadroCampo == 86)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.ComportamentoCarteiraCreditoVinculado.InformacoesSobreCreditosEmProcessoLiquidacao());

					if (node.CodigoGrupoQuadroCampo == 87)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.EventosQueGeramAmortizacao());

					if (node.CodigoGrupoQuadroCampo == 97)
						bytes = PrepararRelatorio(node, new RelatorioFormularioSecuritizadoras.CaracteristicasValoresMobiliarios.Declaracao.DeclaracaoResponsavel());
				}
				// Like the other typed blocks, this returns the initial empty array when no code
				// matched.
				return bytes;
			}
			#endregion

			// Reached only by the cadastral block and by report types that match none of the exact
			// type checks. It returns the cadastral part's bytes or the initial empty array.
			return bytes;
        }

    }
}
