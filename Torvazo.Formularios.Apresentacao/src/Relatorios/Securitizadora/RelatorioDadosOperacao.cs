/*
 * Fills a local RDLC report with the operation data of one securitization security.
 * PrepararRelatorio resets the caller's viewer, points it at the .rdlc beside the executable and
 * loads three domain lists: portfolio duration in years, duration in months and linked-credit
 * segment. It also re-reads the security through
 * ValorMobiliarioSecuritizadoraGerenciador.Selecionar. It then always builds one caption row, plus
 * at most one value row from the DadosOperacaoSecuritizadora entity, turning stored codes into
 * domain descriptions and up to five co-obligated debtors into name and value columns. Afterwards
 * Count tells the caller how many value rows were bound, 0 or 1.
 */
using System;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    /// <summary>
    /// Inherits LiteralTraduzida and EscalaMoeda from FormularioBase for the captions and the
    /// currency scale text.
    /// </summary>
    public class RelatorioDadosOperacao : FormularioBase, IDisposable
    {
        /// <summary>
        /// Value rows bound by the last PrepararRelatorio call: 0 when no operation data entity
        /// came back, otherwise 1. It is 0 before any call.
        /// </summary>
        private int _count;

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Replaces whatever the viewer held, so call it before rendering. The tree node must carry
        /// the document number and a security with its identification number, because every manager
        /// here is keyed by them.
        /// </summary>
        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Reset discards the previous report and its data sources, so the two Add calls at the
            // end do not pile onto sources left by an earlier report.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            // Uppercases the executable path, removes the executable's file name to leave the
            // folder, and appends the relative report path. An executable in C:\apps\ therefore
            // yields C:\APPS\Relatorios\Securitizadoras\RelatorioDadosOperacao.rdlc.
            reportViewer.LocalReport.ReportPath = System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\Securitizadoras\\RelatorioDadosOperacao.rdlc";

            List<ViewRelatorioDadosOperacao> lstViewRelatorioDadosOperacao = new List<ViewRelatorioDadosOperacao>();
            List<ViewRelatorioDadosOperacaoLiterais> lstViewRelatorioDadosOperacaoLiterais = new List<ViewRelatorioDadosOperacaoLiterais>();
            // Operation data manager keyed by document number and security id. It also supplies
            // the three domain lists read below.
            DadosOperacaoSecuritizadoraGerenciador administrador = new DadosOperacaoSecuritizadoraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, true);
            ValorMobiliarioSecuritizadoraGerenciador administradorValorMobiliario = new ValorMobiliarioSecuritizadoraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, false);
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            // The security is read again by document number and security id. This selected record,
            // not the tree node's copy, feeds the security type, trust regime and emission/series
            // cells.
            valorMobiliarioSecuritizadora = administradorValorMobiliario.Selecionar(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);
            // Co-obligated debtor manager keyed the same way. Its index-based getters fill the
            // five debtor slots further down.
            IndicacaoDevedorCoobrigadoGerenciador administradorIndicacaoDevedorCoobrigado = new IndicacaoDevedorCoobrigadoGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);
            List<DetalheDominio> lstDuracaoCarteiraAno = new List<DetalheDominio>();
            List<DetalheDominio> lstDuracaoCarteiraMes = new List<DetalheDominio>();
            List<DetalheDominio> lstSegmentoCreditosVinculados = new List<DetalheDominio>();
            // The domain lists are copied into List instances so List.Find can search them. They
            // are loaded before the entity so that the code-to-description lookups below can run.
            lstDuracaoCarteiraAno.AddRange(administrador.ListarDuracaoCarteiraAno());
            lstDuracaoCarteiraMes.AddRange(administrador.ListarDuracaoCarteiraMes());
            lstSegmentoCreditosVinculados.AddRange(administrador.ListarSegmentoCreditosVinculados());
            ViewRelatorioDadosOperacao viewRelatorioDadosOperacao = new ViewRelatorioDadosOperacao();
            ViewRelatorioDadosOperacaoLiterais viewRelatorioDadosOperacaoLiterais = new ViewRelatorioDadosOperacaoLiterais();                                                                                    
            
            /// <summary>
            /// T1.3. - TITULO DA TELA DE CARACTERISTICAS DA SECURITIZADORA
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TituloRelatorio = tituloRelatorio;
            /// <summary>
            /// P.01/02 - (*) Valor mobiliário
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.ValorMobiliario = LiteralTraduzida("D06G01Q01C01S00").DescricaoCompletaLiteral;
            /// <summary>
            /// P.03/05 - (*) Emissão/Série
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.EmissaoSerie = LiteralTraduzida("D06G01Q01C02S00").DescricaoCompletaLiteral;
            /// <summary>
            /// P.19 - Regime Fiduciário
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.RegimeFiduciario = LiteralTraduzida("D06G01Q01C03S00").DescricaoCompletaLiteral;
            /// <summary>
            /// P.21 - Data do índice de empréstimo sobre o valor da garantia
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.DataLoanToValueMedioCarteira = LiteralTraduzida("LOAN_TO_VALUE_DATA").DescricaoLiteral;
            /// <summary>
            /// P.22 - Valor do índice de empréstimo sobre o valor da garantia
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.ValorIndiceLoanToValueMedioCarteira = LiteralTraduzida("LOAN_TO_VALUE_INDICE").DescricaoCompletaLiteral;
            /// <summary>
            /// P.07 - Outro! Indicar
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.DescricaoOutroSegmentoCreditoVinculado = LiteralTraduzida("D06G01Q01C07S00").DescricaoLiteral;
            /// <summary>
            /// P.13 - Taxas médias dos indexadores do crédito 
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.DescricaoTaxaMediaIndexadorCreditoVinculado = LiteralTraduzida("D06G01Q01C13S00").DescricaoLiteral;
            /// <summary>
            /// P.09 - Duração da carteira de crédito no lastro na data do cálculo do formulário DRE – ANOS
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.DuracaoCarteiraAno = LiteralTraduzida("D06G01Q01C09S00").DescricaoLiteral;
            /// <summary>
            /// P.11 - Duração da carteira de crédito no lastro na data do cálculo do formulário DRE – MESES
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.DuracaoCarteiraMes = LiteralTraduzida("D06G01Q01C11S00").DescricaoLiteral;
            /// <summary>
            /// P.06 - (*) Segmento dos créditos vinculados
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.SegmentoCreditoVinculado = LiteralTraduzida("D06G01Q01C06S00").DescricaoLiteral;
            /// <summary>
            /// P.04 - (*) Agente fiduciário
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TextoAgenteFiduciario = LiteralTraduzida("D06G01Q01C04S00").DescricaoLiteral;
            /// <summary>
            /// P.10 - Forma de cálculo da Duration
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TextoFormaCalculoDuration = LiteralTraduzida("D01G01Q01C12S00").DescricaoLiteral;
            /// <summary>
            /// P.05 - (*) Instituição custodiante dos créditos
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TextoInstituicaoCustodianteCredito = LiteralTraduzida("D06G01Q01C05S00").DescricaoLiteral;
            /// <summary>
            /// P.15 - Outras garantias!  Tipo de garantia - Cia Securitizadora - Indicar
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TextoTipoGarantiaCiaSecuritizadora = LiteralTraduzida("D06G01Q01C14S00").DescricaoLiteral;
            /// <summary>
            /// P.16 - Outras garantias!  Tipo de garantia - Terceiro - Indicar
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TextoTipoGarantiaTerceiro = LiteralTraduzida("D06G01Q01C15S00").DescricaoLiteral;
            /// <summary>
            /// P.08 - Valor de aquisição dos créditos
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.ValorAquisicaoCredito = LiteralTraduzida("D06G01Q01C08S00").DescricaoLiteral + " " + EscalaMoeda(treeNodeRelatorio.NumeroSequencialDocumento);
            /// <summary>
            /// DÍVIDA DO DEVEDOR COOBRIGADO
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.ValorDevedorCoobrigado = LiteralTraduzida("D01G01Q01C21S00").DescricaoLiteral + " " + EscalaMoeda(treeNodeRelatorio.NumeroSequencialDocumento);
            /// <summary>
            /// 30. GARANTIAS: DEVEDORES COOBRIGADOS 
            /// </summary>
            viewRelatorioDadosOperacaoLiterais.TextoDevedoresCoobrigados = LiteralTraduzida("D06G01Q01C19S02").DescricaoLiteral;

            // One caption row is added whether or not operation data exists, so the report always
            // has its labels.
            lstViewRelatorioDadosOperacaoLiterais.Add(viewRelatorioDadosOperacaoLiterais);

            // The null check below covers a missing entity.
            DadosOperacaoSecuritizadora DadosOperacaoSecuritizadora = administrador.RetornarEntidadePreenchida();


            // With no entity the value list stays empty, Count ends at 0 and only the captions
            // reach the report.
            if(DadosOperacaoSecuritizadora != null)
            {
                // These start empty so a zero or negative code prints a blank cell instead of a
                // description.
                string DescricaoCarteiraAno = "";
                string DescricaoDuracaoCarteiraMes = "";
                string DescricaoSegmentoCreditosVinculados = "";

                // Only positive codes are looked up. A stored year code of 3 picks the year option
                // whose CodigoOpcao is 3, while 0 keeps the cell blank. A positive code must exist
                // in the list, since Find returns null when nothing matches and the description is
                // read directly from its result.
                if (DadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno > 0)
                {
                    DescricaoCarteiraAno =
                        lstDuracaoCarteiraAno.Find(
                            delegate(DetalheDominio det)
                            {
                                return det.Dominio.CodigoOpcao == DadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno;
                            }).DescricaoOpcaoDominio;

                }

                // Same rule for the month code, checked against the month domain list.
                if(DadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes  > 0)
                {
                    DescricaoDuracaoCarteiraMes =
                        lstDuracaoCarteiraMes.Find(
                            delegate(DetalheDominio det)
                            {
                                return det.Dominio.CodigoOpcao == DadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes;
                            }).DescricaoOpcaoDominio;
                }

                // Segment code lookup. Its result is used only when the segment is not OUTRO.
                if(DadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado > 0)
                {
                    DescricaoSegmentoCreditosVinculados =
                        lstSegmentoCreditosVinculados.Find(
                            delegate(DetalheDominio det)
                            {
                                return det.Dominio.CodigoOpcao == DadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado;
                            }).DescricaoOpcaoDominio;
                }


                viewRelatorioDadosOperacao = new ViewRelatorioDadosOperacao();
                // DateTime.MinValue means no loan-to-value date and prints blank. Other dates
                // print as dd/MM/yyyy, so 1 July 2024 becomes 01/07/2024.
                viewRelatorioDadosOperacao.DataLoanToValueMedioCarteira = DadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira.Equals(DateTime.MinValue) ? string.Empty : DadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira.ToString("dd/MM/yyyy");
                viewRelatorioDadosOperacao.DescricaoTaxaMediaIndexadorCreditoVinculado = DadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado == null ? string.Empty : DadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado;
                viewRelatorioDadosOperacao.DuracaoCarteiraAno = DescricaoCarteiraAno;
                viewRelatorioDadosOperacao.DuracaoCarteiraMes = DescricaoDuracaoCarteiraMes;
                // For the OUTRO segment, the stored free-text description replaces the domain
                // description. OUTRO is turned into a number through GetHashCode so it can be
                // compared with the stored code. Any other code uses the looked-up description, or
                // blank.
                if (DadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado == TiposSegmentosCreditosVinculados.OUTRO.GetHashCode())
                    viewRelatorioDadosOperacao.SegmentoCreditoVinculado = DadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado == null ? string.Empty : DadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado;
                else
                    viewRelatorioDadosOperacao.SegmentoCreditoVinculado = DescricaoSegmentoCreditosVinculados;
                // Null texts become empty strings so the cells print blank.
                viewRelatorioDadosOperacao.TextoAgenteFiduciario = (DadosOperacaoSecuritizadora.TextoAgenteFiduciario == null ? string.Empty : DadosOperacaoSecuritizadora.TextoAgenteFiduciario);
                viewRelatorioDadosOperacao.TextoFormaCalculoDuration = (DadosOperacaoSecuritizadora.TextoFormaCalculoDuration == null ? string.Empty : DadosOperacaoSecuritizadora.TextoFormaCalculoDuration);
                viewRelatorioDadosOperacao.TextoInstituicaoCustodianteCredito = (DadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito == null ? string.Empty : DadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito);
                viewRelatorioDadosOperacao.TextoTipoGarantiaCiaSecuritizadora = (DadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora == null ? string.Empty : DadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora);
                viewRelatorioDadosOperacao.TextoTipoGarantiaTerceiro = (DadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro == null ? string.Empty : DadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro);
                // N0 rounds to whole units with group separators, so 1234567.89 becomes 1,234,568
                // under en-US. The loan-to-value index below uses N2, so 0.7349 becomes 0.73.
                viewRelatorioDadosOperacao.ValorAquisicaoCredito = DadosOperacaoSecuritizadora.ValorAquisicaoCredito.ToString("N0");
                viewRelatorioDadosOperacao.ValorIndiceLoanToValueMedioCarteira = DadosOperacaoSecuritizadora.ValorIndiceLoanToValueMedioCarteira.ToString("N2");
                // The report has five fixed debtor columns. Indexes 0 to 4 map to the suffixes _1
                // to _5, and no debtor beyond index 4 is read.
                viewRelatorioDadosOperacao.NomeDevedorCoobrigado_1 = administradorIndicacaoDevedorCoobrigado.RetornarNomeDevedorCoobrigado(0);
                viewRelatorioDadosOperacao.NomeDevedorCoobrigado_2 = administradorIndicacaoDevedorCoobrigado.RetornarNomeDevedorCoobrigado(1);
                viewRelatorioDadosOperacao.NomeDevedorCoobrigado_3 = administradorIndicacaoDevedorCoobrigado.RetornarNomeDevedorCoobrigado(2);
                viewRelatorioDadosOperacao.NomeDevedorCoobrigado_4 = administradorIndicacaoDevedorCoobrigado.RetornarNomeDevedorCoobrigado(3);
                viewRelatorioDadosOperacao.NomeDevedorCoobrigado_5 = administradorIndicacaoDevedorCoobrigado.RetornarNomeDevedorCoobrigado(4);
                // Debt values for the same five indexes, formatted with N0 like the acquisition
                // value.
                viewRelatorioDadosOperacao.ValorDevedorCoobrigado_1 = administradorIndicacaoDevedorCoobrigado.RetornarValorDividaDevedorCoobrigado(0).ToString("N0");
                viewRelatorioDadosOperacao.ValorDevedorCoobrigado_2 = administradorIndicacaoDevedorCoobrigado.RetornarValorDividaDevedorCoobrigado(1).ToString("N0");
                viewRelatorioDadosOperacao.ValorDevedorCoobrigado_3 = administradorIndicacaoDevedorCoobrigado.RetornarValorDividaDevedorCoobrigado(2).ToString("N0");
                viewRelatorioDadosOperacao.ValorDevedorCoobrigado_4 = administradorIndicacaoDevedorCoobrigado.RetornarValorDividaDevedorCoobrigado(3).ToString("N0");
                viewRelatorioDadosOperacao.ValorDevedorCoobrigado_5 = administradorIndicacaoDevedorCoobrigado.RetornarValorDividaDevedorCoobrigado(4).ToString("N0");
                // Type, regime and emission/series text come from the record selected above.
                // MontarTextoSerieEmissao builds the combined emission/series cell from that whole
                // record.
                viewRelatorioDadosOperacao.ValorMobiliario = administradorValorMobiliario.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
                viewRelatorioDadosOperacao.RegimeFiduciario = administradorValorMobiliario.RetornarDescricaoRegimeFiduciario(valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
                viewRelatorioDadosOperacao.EmissaoSerie = administradorValorMobiliario.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);
                
                lstViewRelatorioDadosOperacao.Add(viewRelatorioDadosOperacao);
            }

            // Set only after the value list is final, so it reflects the 0 or 1 rows actually
            // bound.
            Count = lstViewRelatorioDadosOperacao.Count;

            #region 4.2.3.6. - DADOS DA OPERAÇÃO

            // Bound under the dataset name the .rdlc declares; renaming either side breaks the
            // binding.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioDadosOperacao", lstViewRelatorioDadosOperacao));

            #endregion Adiciona os dataSources ao formulário do Report

            #region 9.2.6.5. - Traduções

            // Caption source, always exactly one row, bound under the literals dataset name.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioDadosOperacaoLiterais", lstViewRelatorioDadosOperacaoLiterais));

            #endregion 9.2.6.5. - Traduções
            
            return;
        }

        /// <summary>
        /// Holds no resources of its own. The viewer passed in stays owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
