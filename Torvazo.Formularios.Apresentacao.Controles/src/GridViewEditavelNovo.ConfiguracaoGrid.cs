/*
 * Sets up the editable account grid. It binds dgvEditavel to _infoFinaDFinEspelhoLista, then
 * decides which value columns are shown and what header each gets. That choice depends on the
 * selected document type (ITR or another), the statement type of the first row of
 * _infoFinaDFinOld, and the periods listed for _numeroSequencialDocumento. Periods are sorted into
 * local slots by NumeroIdentificacaoPeriodo, and each filled slot adds a column key to two
 * dictionaries: one of visibility and one of translated header text with date placeholders filled
 * in. Remaining columns are marked hidden and both dictionaries go to NomearColunas and
 * AjustarVisibilidadeColunas. Last, visible value columns and the code and description columns get
 * a fixed layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
	/// <summary>
	/// UC GridViewEditavelNovo
	/// </summary>
	public partial class GridViewEditavelNovo : UserControlBase 
	{

		#region Métodos

		/// <summary>
		/// Reads _infoFinaDFinEspelhoLista, _infoFinaDFinOld, _numeroSequencialDocumento and the
		/// document selected on UserControlBase. Naming and visibility are only applied when
		/// _infoFinaDFinOld has rows; the width and alignment steps at the end run in every case.
		/// </summary>
		private void ConfiguraGrid()
		{
			// Binding comes first because the ReadOnly loop, the name matching and the width loop
			// all walk dgvEditavel.Columns as the binding leaves it.
			dgvEditavel.DataSource = _infoFinaDFinEspelhoLista;
			// Mono makes the columns bound to a List<T> read-only; the settable properties stay editable, as in .NET.
			foreach (DataGridViewColumn colunaEditavel in dgvEditavel.Columns)
				colunaEditavel.ReadOnly = false;
			
			// The two dictionaries are filled in lockstep: every key added to _nomearColunas is
			// also added to _visibilidadeColunas as true. The hiding loop near the end relies on
			// this, since it Adds false for each column missing from _nomearColunas; a key placed
			// only in _visibilidadeColunas would make that Add throw ArgumentException for a
			// duplicate key.
			Dictionary<string, bool> _visibilidadeColunas = new Dictionary<string, bool>();
			Dictionary<string, string> _nomearColunas = new Dictionary<string, string>();

			// Code and description are entered before any branch, so whenever the dictionaries are
			// applied these two stay named and visible even if no statement branch below matches.
			_visibilidadeColunas.Add("CodigoConta", true);
			_nomearColunas.Add("CodigoConta", LiteralTraduzida("CODIGO_CONTA_COL").DescricaoLiteral);
			
			_visibilidadeColunas.Add("Descricao", true);
			_nomearColunas.Add("Descricao", LiteralTraduzida("DESCRICAO_CONTA_COL").DescricaoLiteral);

			// Nomear e definir a visibilidade das colunas apartir dos campos das estruturas
			if (_infoFinaDFinOld.Count > 0)
			{
				IList<PeriodoDemonstracaoFinanceira> periodoP = null;
				// The manager is built for the current document's sequence number, and Listar
				// supplies every period the switch statements below sort into slots.
				PeriodoDemonstracaoFinanceiraGerenciador periodoG = new PeriodoDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumento);
				periodoP = periodoG.Listar();

				// One slot per period role. The ITR loop fills only the T, E and A slots and the
				// other loop only atual, exAnterior and antepenultimoEx, so the slots for the
				// other document type stay null; every later use is guarded by a null check.
				PeriodoDemonstracaoFinanceira atualT = null;
				PeriodoDemonstracaoFinanceira atualE = null;
				PeriodoDemonstracaoFinanceira exAnteriorT = null;
				PeriodoDemonstracaoFinanceira atualA = null;
				PeriodoDemonstracaoFinanceira exAnteriorA = null;
				PeriodoDemonstracaoFinanceira atual = null;
				PeriodoDemonstracaoFinanceira exAnterior = null;
				PeriodoDemonstracaoFinanceira antepenultimoEx = null;

				// Situação para ITR ou DFP
				if (UserControlBase.DocumentoSelecionadoUCBase.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
				{
					// ITR mapping: 2 goes to atualT, 3 to exAnteriorT, 4 to atualE, 5 to atualA, 6
					// to exAnteriorA. Number 1 and any other number are ignored, and if two
					// periods share a number the later one in the list overwrites the earlier.
					foreach (PeriodoDemonstracaoFinanceira p in periodoP)
					{
						switch (p.NumeroIdentificacaoPeriodo)
						{
							case 2:
								atualT = p;
								break;
							case 3:
								exAnteriorT = p;
								break;
							case 4:
								atualE = p;
								break;
							case 5:
								atualA = p;
								break;
							case 6:
								exAnteriorA = p;
								break;
						}
					}
				}
				else
				{
					// Runs for every non-ITR document, not only DFP: 1 goes to atual, 2 to
					// exAnterior, 3 to antepenultimoEx, other numbers are dropped and repeats keep
					// the last. For a document that is neither ITR nor DFP the slots are filled,
					// but no naming branch below uses them, so only CodigoConta and Descricao stay
					// visible.
					foreach (PeriodoDemonstracaoFinanceira p in periodoP)
					{
						switch (p.NumeroIdentificacaoPeriodo)
						{
							case 1:
								atual = p;
								break;
							case 2:
								exAnterior = p;
								break;
							case 3:
								antepenultimoEx = p;
								break;
						}
					}
				}

				// Definir visibilidade e nomes das colunas
				if (UserControlBase.DocumentoSelecionadoUCBase.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.ITR))
				{
					// Only the first row of _infoFinaDFinOld decides the statement type for the
					// whole grid. CodigoTipoDemonstracaoFinanceira is compared as text, by exact
					// string equality, with the enum's integer value written in decimal. If no
					// branch matches, only CodigoConta and Descricao stay visible.
					if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonial).ToString())
					{
						#region BalancoPatrimonial

						// Balance sheet layout: ValorColuna2 from atualT and ValorColuna3 from
						// exAnteriorT, each header taking only the period's end date in place of
						// %1%. A null slot leaves its column hidden by the loop at the end.
						if (atualT != null)
						{
							_visibilidadeColunas.Add("ValorColuna2", true);
							_nomearColunas.Add("ValorColuna2", LiteralTraduzida("TRIMESTRE_ATUAL_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualT.DataFimPeriodo)));
						}

						if (exAnteriorT != null)
						{
							_visibilidadeColunas.Add("ValorColuna3", true);
							_nomearColunas.Add("ValorColuna3", LiteralTraduzida("EXERCICIO_ANTERIOR_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorT.DataFimPeriodo)));
						}

						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultados).ToString())
					{
						#region DemonstracaoResultados

						// Same two columns, slots and literals as the balance sheet branch; the
						// two are kept identical.
						if (atualT != null)
						{
							_visibilidadeColunas.Add("ValorColuna2", true);
							_nomearColunas.Add("ValorColuna2", LiteralTraduzida("TRIMESTRE_ATUAL_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualT.DataFimPeriodo)));
						}

						if (exAnteriorT != null)
						{
							_visibilidadeColunas.Add("ValorColuna3", true);
							_nomearColunas.Add("ValorColuna3", LiteralTraduzida("EXERCICIO_ANTERIOR_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorT.DataFimPeriodo)));
						}

						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultadosAbrangente).ToString())
					{
						#region DemonstracaoResultadosAbrangente

						// The comprehensive income layout uses columns 2, 4, 5 and 6; ValorColuna3
						// never gets a key here, so it ends up hidden.
						if (atualT != null)
						{
							// Se não colocar as datas iguais ou for o primeiro trimestre não exibe a coluna ValorColuna2
							bool filtroValorColuna2 = true;
							if (atualE != null)
							{
								// && binds tighter than ||, so this reads (same start and same
								// end) || first quarter. Example: atualT 01/04 to 30/06 and atualE
								// 01/01 to 30/06 in quarter 2 give false || false, so ValorColuna2
								// is shown; quarter 1 hides it whatever the dates. The test only
								// runs when atualE exists, so without an accumulated period
								// ValorColuna2 is shown even in quarter 1.
								if (atualT.DataInicioPeriodo == atualE.DataInicioPeriodo &&
								   atualT.DataFimPeriodo == atualE.DataFimPeriodo
								   || atualT.NumeroTrimestre == 1)
								{
									filtroValorColuna2 = false;
								}
							}
							if (filtroValorColuna2)
							{
								_visibilidadeColunas.Add("ValorColuna2", true);
								// Literals with %1% and %2% get the period's start and end dates,
								// unlike the end-date-only headers of the balance sheet branch.
								_nomearColunas.Add("ValorColuna2", LiteralTraduzida("TRIMESTRE_ATUAL_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualT.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualT.DataFimPeriodo)));
							}
						}

						// ValorColuna4 depends only on atualE being present; no quarter or date
						// filter applies to it.
						if (atualE != null)
						{
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualE.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualE.DataFimPeriodo)));
						}

						if (atualA != null)
						{
							// Se não colocar as datas iguais ou for o primeiro trimestre não exibe a coluna ValorColuna5
							bool filtroValorColuna5 = true;
							if (exAnteriorA != null)
							{
								// Same precedence as the ValorColuna2 test, here comparing atualA
								// with exAnteriorA. The quarter-1 part reads atualT and is false
								// when atualT is null, leaving only the date comparison; without
								// exAnteriorA the column is always shown.
								if (atualA.DataInicioPeriodo == exAnteriorA.DataInicioPeriodo &&
								   atualA.DataFimPeriodo == exAnteriorA.DataFimPeriodo
								   || (atualT != null && atualT.NumeroTrimestre == 1))
								{
									filtroValorColuna5 = false;
								}
							}
							if (filtroValorColuna5)
							{
								_visibilidadeColunas.Add("ValorColuna5", true);
								_nomearColunas.Add("ValorColuna5", LiteralTraduzida("IGUAL_TRIMESTRE_EX_ANTERIOR_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualA.DataFimPeriodo)));
							}
						}

						// ValorColuna6 depends only on exAnteriorA being present, with no filter.
						if (exAnteriorA != null)
						{
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataFimPeriodo)));
						}
						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxosCaixaMetodoIndireto).ToString())
					{
						#region DemonstracaoFluxosCaixaMetodoIndireto 

						// Repeats the comprehensive income branch line for line: columns 2, 4, 5
						// and 6 with the same filters and literals, and ValorColuna3 left hidden.
						if (atualT != null)
						{
							// Se não colocar as datas iguais ou for o primeiro trimestre não exibe a coluna ValorColuna2
							bool filtroValorColuna2 = true;
							if (atualE != null)
							{
								if (atualT.DataInicioPeriodo == atualE.DataInicioPeriodo &&
								   atualT.DataFimPeriodo == atualE.DataFimPeriodo
								   || atualT.NumeroTrimestre == 1)
								{
									filtroValorColuna2 = false;
								}
							}
							if (filtroValorColuna2)
							{
								_visibilidadeColunas.Add("ValorColuna2", true);
								_nomearColunas.Add("ValorColuna2", LiteralTraduzida("TRIMESTRE_ATUAL_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualT.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualT.DataFimPeriodo)));
							}
						}

						if (atualE != null)
						{
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualE.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualE.DataFimPeriodo)));
						}

						if (atualA != null)
						{
							// Se não colocar as datas iguais ou for o primeiro trimestre não exibe a coluna ValorColuna5
							bool filtroValorColuna5 = true;
							if (exAnteriorA != null)
							{
								if (atualA.DataInicioPeriodo == exAnteriorA.DataInicioPeriodo
								   && atualA.DataFimPeriodo == exAnteriorA.DataFimPeriodo
								   || (atualT != null && atualT.NumeroTrimestre == 1))
								{
									filtroValorColuna5 = false;
								}
							}
							if (filtroValorColuna5)
							{
								_visibilidadeColunas.Add("ValorColuna5", true);
								_nomearColunas.Add("ValorColuna5", LiteralTraduzida("IGUAL_TRIMESTRE_EX_ANTERIOR_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualA.DataFimPeriodo)));
							}
						}

						if (exAnteriorA != null)
						{
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataFimPeriodo)));
						}
						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoFluxosCaixaMetodoDireto).ToString())
					{
						#region DemonstracaoFluxosCaixaMetodoDireto

						// Direct cash flow, like the accumulated profit and value added branches
						// further down, shows only the accumulated columns 4 and 6; quarter
						// columns 2, 3 and 5 are hidden by the loop at the end.
						if (atualE != null)
						{
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualE.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualE.DataFimPeriodo)));
						}

						if (exAnteriorA != null)
						{
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataFimPeriodo)));
						}
						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoLucrosPrejuizosAcumulados).ToString())
					{
						#region DemonstracaoLucrosPrejuizosAcumulados

						if (atualE != null)
						{
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualE.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualE.DataFimPeriodo)));
						}

						if (exAnteriorA != null)
						{
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataFimPeriodo)));
						}
						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoMutacoesPatrimonioLiquido).ToString())
					{
						#region DemonstracaoMutacoesPatrimonioLiquido

						// The equity changes layout ignores the period slots entirely: its columns
						// are fixed components with untimed headers.
						// CodigoTipoInformacaoFinanceira goes through Convert.ToInt32 before the
						// comparison.
						if (Convert.ToInt32(_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
						{
							// For individual information the company type picks the set: Comercial
							// gets seven columns, any other type six. The chain from the first row
							// up to CompanhiaAberta has no null checks, so every link in it must
							// be loaded.
							if (_infoFinaDFinOld[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.Comercial))
							{
								_visibilidadeColunas.Add("ValorColuna1", true);
								_nomearColunas.Add("ValorColuna1", LiteralTraduzida("CAPITAL_SOCIAL_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna2", true);
								_nomearColunas.Add("ValorColuna2", LiteralTraduzida("RESERVAS_CAPITAL_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna3", true);
								_nomearColunas.Add("ValorColuna3", LiteralTraduzida("RESERVAS_REAVALIACAO_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna4", true);
								_nomearColunas.Add("ValorColuna4", LiteralTraduzida("RESERVA_LUCRO_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna5", true);
								_nomearColunas.Add("ValorColuna5", LiteralTraduzida("LUCROS_PREJUIZOS_ACUMULADOS_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna6", true);
								_nomearColunas.Add("ValorColuna6", LiteralTraduzida("AJUSTE_AVALIACAO_PATRIMONIAL_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna7", true);
								_nomearColunas.Add("ValorColuna7", LiteralTraduzida("TOTAL_PATRIMONIO_LIQ_COL").DescricaoLiteral);
							}
							else
							{
								_visibilidadeColunas.Add("ValorColuna1", true);
								_nomearColunas.Add("ValorColuna1", LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna2", true);
								_nomearColunas.Add("ValorColuna2", LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna3", true);
								_nomearColunas.Add("ValorColuna3", LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna4", true);
								_nomearColunas.Add("ValorColuna4", LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna5", true);
								_nomearColunas.Add("ValorColuna5", LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna6", true);
								_nomearColunas.Add("ValorColuna6", LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral);
							}
						}
						else
						{
							// Any non-individual information type gets the same six columns as the
							// non-Comercial set plus ValorColuna7 and ValorColuna8.
							_visibilidadeColunas.Add("ValorColuna1", true);
							_nomearColunas.Add("ValorColuna1", LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna2", true);
							_nomearColunas.Add("ValorColuna2", LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna3", true);
							_nomearColunas.Add("ValorColuna3", LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna5", true);
							_nomearColunas.Add("ValorColuna5", LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna7", true);
							_nomearColunas.Add("ValorColuna7", LiteralTraduzida("PART_NAO_CONT_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna8", true);
							_nomearColunas.Add("ValorColuna8", LiteralTraduzida("PATRIMONIO_LIQ_CONS_COL").DescricaoLiteral);
						}
						#endregion
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoValorAdicionado).ToString())
					{
						#region DemonstracaoValorAdicionado

						if (atualE != null)
						{
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("ACUMULADO_ATUAL_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atualE.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atualE.DataFimPeriodo)));
						}

						if (exAnteriorA != null)
						{
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("ACUMULADO_EX_ANT_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(exAnteriorA.DataFimPeriodo)));
						}

						#endregion
					}
				}
				else if (UserControlBase.DocumentoSelecionadoUCBase.CodigoTipoDocumento == Convert.ToInt32(TipoDocumento.DFP))
				{
					#region DFP

					// DFP repeats the ITR equity changes layout exactly, with the same literals
					// and column counts in all three cases.
					if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoMutacoesPatrimonioLiquido).ToString())
					{
						if (Convert.ToInt32(_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira) == Convert.ToInt32(TipoInformacaoFinanceira.Individual))
						{
							if (_infoFinaDFinOld[0].PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa == Convert.ToInt32(TipoEmpresa.Comercial))
							{
								_visibilidadeColunas.Add("ValorColuna1", true);
								_nomearColunas.Add("ValorColuna1", LiteralTraduzida("CAPITAL_SOCIAL_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna2", true);
								_nomearColunas.Add("ValorColuna2", LiteralTraduzida("RESERVAS_CAPITAL_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna3", true);
								_nomearColunas.Add("ValorColuna3", LiteralTraduzida("RESERVAS_REAVALIACAO_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna4", true);
								_nomearColunas.Add("ValorColuna4", LiteralTraduzida("RESERVA_LUCRO_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna5", true);
								_nomearColunas.Add("ValorColuna5", LiteralTraduzida("LUCROS_PREJUIZOS_ACUMULADOS_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna6", true);
								_nomearColunas.Add("ValorColuna6", LiteralTraduzida("AJUSTE_AVALIACAO_PATRIMONIAL_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna7", true);
								_nomearColunas.Add("ValorColuna7", LiteralTraduzida("TOTAL_PATRIMONIO_LIQ_COL").DescricaoLiteral);
							}
							else
							{
								_visibilidadeColunas.Add("ValorColuna1", true);
								_nomearColunas.Add("ValorColuna1", LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna2", true);
								_nomearColunas.Add("ValorColuna2", LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna3", true);
								_nomearColunas.Add("ValorColuna3", LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna4", true);
								_nomearColunas.Add("ValorColuna4", LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna5", true);
								_nomearColunas.Add("ValorColuna5", LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral);
								_visibilidadeColunas.Add("ValorColuna6", true);
								_nomearColunas.Add("ValorColuna6", LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral);
							}
						}
						else
						{
							_visibilidadeColunas.Add("ValorColuna1", true);
							_nomearColunas.Add("ValorColuna1", LiteralTraduzida("CAPITAL_SOCIAL_INT_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna2", true);
							_nomearColunas.Add("ValorColuna2", LiteralTraduzida("RES_CAP_OPC_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna3", true);
							_nomearColunas.Add("ValorColuna3", LiteralTraduzida("RESERVAS_LUC_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna4", true);
							_nomearColunas.Add("ValorColuna4", LiteralTraduzida("LUC_PREJ_ACM_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna5", true);
							_nomearColunas.Add("ValorColuna5", LiteralTraduzida("OUT_RES_ABRANG_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna6", true);
							_nomearColunas.Add("ValorColuna6", LiteralTraduzida("PATRIMONIO_LIQ_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna7", true);
							_nomearColunas.Add("ValorColuna7", LiteralTraduzida("PART_NAO_CONT_COL").DescricaoLiteral);
							_visibilidadeColunas.Add("ValorColuna8", true);
							_nomearColunas.Add("ValorColuna8", LiteralTraduzida("PATRIMONIO_LIQ_CONS_COL").DescricaoLiteral);
						}
					}
					else if (_infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.BalancoPatrimonial).ToString()
						  || _infoFinaDFinOld[0].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == Convert.ToInt32(TipoDemonstracaoFinanceira.DemonstracaoResultados).ToString())
					{
						// Balance sheet or income statement: ValorColuna1 comes from period id 1,
						// ValorColuna2 from id 2 and ValorColuna3 from id 3, each header showing
						// only the end date. A missing period leaves its column hidden.
						if (atual != null)
						{
							_visibilidadeColunas.Add("ValorColuna1", true);
							_nomearColunas.Add("ValorColuna1", LiteralTraduzida("ULTIMO_EX_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atual.DataFimPeriodo)));
						}

						if (exAnterior != null)
						{
							_visibilidadeColunas.Add("ValorColuna2", true);
							_nomearColunas.Add("ValorColuna2", LiteralTraduzida("PENULTIMO_EX_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnterior.DataFimPeriodo)));
						}

						if (antepenultimoEx != null)
						{
							_visibilidadeColunas.Add("ValorColuna3", true);
							_nomearColunas.Add("ValorColuna3", LiteralTraduzida("ANTEPENULTIMO_EX_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(antepenultimoEx.DataFimPeriodo)));
						}
					}
					else
					{
						// Every other DFP statement type gets the same three columns, but the
						// headers show both start and end dates.
						if (atual != null)
						{
							_visibilidadeColunas.Add("ValorColuna1", true);
							_nomearColunas.Add("ValorColuna1", LiteralTraduzida("ULTIMO_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(atual.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(atual.DataFimPeriodo)));
						}

						if (exAnterior != null)
						{
							_visibilidadeColunas.Add("ValorColuna2", true);
							_nomearColunas.Add("ValorColuna2", LiteralTraduzida("PENULTIMO_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(exAnterior.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(exAnterior.DataFimPeriodo)));
						}

						if (antepenultimoEx != null)
						{
							_visibilidadeColunas.Add("ValorColuna3", true);
							_nomearColunas.Add("ValorColuna3", LiteralTraduzida("ANTEPENULTIMO_EX_PERI_COL").DescricaoLiteral.Replace("%1%", Funcoes.FormatarDataDDMMAAAA(antepenultimoEx.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(antepenultimoEx.DataFimPeriodo)));
						}
					}

					#endregion
				}

				// Se o nome da coluna não tiver na lista colocar visibilidade Falsa da coluna
				bool encontrada = false;
				// Matching is by exact, case-sensitive column Name against the header dictionary.
				// Unmatched columns are recorded as hidden; matched ones keep the true set when
				// their header was added.
				foreach (DataGridViewColumn coluna in dgvEditavel.Columns)
				{
					encontrada = false;
					foreach (KeyValuePair<string, string> kv in _nomearColunas)
					{
						if (coluna.Name == kv.Key)
						{
							encontrada = true;
							break;
						}
					}

					// Deixar invisivel as colunas que não estão na lista que receberam nomes
					if (encontrada == false)
						_visibilidadeColunas.Add(coluna.Name, false);
					else
					{
						// Alinhar as colunas que tenham ValorColuna para direita Funcionalidade 1620
						if (coluna.Name.IndexOf("ValorColuna")> - 1)
						{
							// Only named value columns get right-aligned cells; hidden ones keep
							// their default alignment. IndexOf matches the text anywhere in the
							// name, so a name such as ValorColuna10 is caught as well.
							dgvEditavel.Columns[coluna.Name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
						}
					}
				}

				// Nomear as colunas
				NomearColunas(_nomearColunas);
					
				// Seta a visibilidade das colunas
				AjustarVisibilidadeColunas(_visibilidadeColunas);
			}

			// ajustando uma largura padrão para as colunas ValorColuna
			for (int i = 0; i < dgvEditavel.Columns.Count; i++)
			{
				// The Visible test reads the columns after AjustarVisibilidadeColunas has run, so
				// this loop has to stay after that call. When _infoFinaDFinOld is empty, every
				// ValorColuna column still visible from the binding gets this layout.
				if (dgvEditavel.Columns[i].Name.IndexOf("ValorColuna") > -1 && dgvEditavel.Columns[i].Visible)
				{
					// Automatic sizing is switched off first so the fixed width of 145 set next is
					// what the column keeps.
					dgvEditavel.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					dgvEditavel.Columns[i].Width = 145;
					dgvEditavel.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
			}

			// The name indexer returns null when no column has that name, so the bound item type
			// must expose CodigoConta and Descricao or these lines throw NullReferenceException.
			dgvEditavel.Columns["CodigoConta"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;			
			dgvEditavel.Columns["Descricao"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;			
			dgvEditavel.Columns["Descricao"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			// Descricao gets a fixed width of 270 together with wrapping, so long descriptions are
			// meant to span several lines rather than widen the column.
			dgvEditavel.Columns["Descricao"].Width = 270;
			dgvEditavel.Columns["Descricao"].CellTemplate.Style.WrapMode = DataGridViewTriState.True;

			// AllCells sizes each row to its tallest cell, so rows grow to fit wrapped
			// descriptions. It is set last, after all column widths are fixed.
			dgvEditavel.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
		}
		#endregion
	}
}
