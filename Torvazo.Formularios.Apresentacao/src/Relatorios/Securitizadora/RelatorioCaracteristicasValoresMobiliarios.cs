/*
 * Fills a local RDLC report with the characteristics of a securitization security for one emission
 * series. PrepararRelatorio resets the viewer it is given, points it at the .rdlc file next to the
 * executable, then binds two data sources: one row of translated captions, which is always added,
 * and at most one row of values read through CaracteristicasValorMobiliarioGerenciador and
 * ValorMobiliarioSecuritizadoraGerenciador. Count records how many value rows were produced, so a
 * caller can read it after PrepararRelatorio to see whether the report has data. The document
 * number and the series on the TreeNodeRelatorio drive the lookups.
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
    /// Inherits from FormularioBase, which supplies LiteralTraduzida, EscalaQuantidade and
    /// EscalaMoeda for the captions.
    /// </summary>
    public class RelatorioCaracteristicasValoresMobiliarios : FormularioBase, IDisposable
    {
        /// <summary>
        /// Number of value rows bound by the last PrepararRelatorio call: 0 when the class type is
        /// Nenhum, otherwise 1. It is 0 before any call.
        /// </summary>
        private int _count;

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Call this before the viewer renders, because it replaces whatever report and data
        /// sources the viewer held. The tree node must carry the document number and a series; its
        /// security and emission are read only when a value row is built.
        /// </summary>
        public void PrepararRelatorio(ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            // Reset discards the previous report definition and its data sources. Without it, the
            // Add calls below would stack onto sources left in the same viewer by an earlier
            // report.
            reportViewer.Reset();
            reportViewer.ProcessingMode = ProcessingMode.Local;
            // Uppercases the whole executable path so the executable's file name matches whatever
            // its case, removes that name to leave the folder with its trailing backslash, and
            // appends the report's relative path. For an executable in C:\apps\ the result is
            // C:\APPS\Relatorios\Securitizadoras\RelatorioCaracteristicasValoresMobiliarios.rdlc,
            // with the folder part in capitals.
            reportViewer.LocalReport.ReportPath = System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "Relatorios\\Securitizadoras\\RelatorioCaracteristicasValoresMobiliarios.rdlc";

            List<ViewRelatorioCaracteristicasValoresMobiliarios> lstViewRelatorioCaracteristicasValoresMobiliarios = new List<ViewRelatorioCaracteristicasValoresMobiliarios>();
            List<ViewRelatorioCaracteristicasValoresMobiliariosLiterais> lstViewRelatorioCaracteristicasValoresMobiliariosLiterais = new List<ViewRelatorioCaracteristicasValoresMobiliariosLiterais>();
            // Keyed by document number and series id, so the characteristics loaded below belong
            // to the series selected in the tree.
            CaracteristicasValorMobiliarioGerenciador administradorCaracteristicasValorMobiliario = new CaracteristicasValorMobiliarioGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.SerieEmissaoValorMobiliario.NumeroIdentificacaoSerie);
            ValorMobiliarioSecuritizadoraGerenciador administradorValorMobiliario = new ValorMobiliarioSecuritizadoraGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, false);
            ViewRelatorioCaracteristicasValoresMobiliarios viewRelatorioCaracteristicasValoresMobiliarios = new ViewRelatorioCaracteristicasValoresMobiliarios();
            ViewRelatorioCaracteristicasValoresMobiliariosLiterais viewRelatorioCaracteristicasValoresMobiliariosLiterais = new ViewRelatorioCaracteristicasValoresMobiliariosLiterais();
          
            // The caption row is filled whether or not a value row follows, so the report layout
            // always has its labels.
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.TituloRelatorioCaracteristicasValoresMobiliario = tituloRelatorio;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.ValorMobiliario = LiteralTraduzida("D06G01Q02C01S01").DescricaoCompletaLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.Emissao = LiteralTraduzida("D06G01Q02C01S02").DescricaoCompletaLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.Serie = LiteralTraduzida("D06G01Q02C01S03").DescricaoCompletaLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.RegimeFiduciario = LiteralTraduzida("D06G01Q02C01S04").DescricaoCompletaLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.Classe = LiteralTraduzida("D06G01Q02C01S05").DescricaoLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.ClassificacaoRisco = LiteralTraduzida("D06G01Q02C01S10").DescricaoCompletaLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.DataVencimento = LiteralTraduzida("D06G01Q02C01S08").DescricaoLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.NivelSubordinacao = LiteralTraduzida("D06G01Q02C01S11").DescricaoLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.PeriodicidadeAmortizacaoValorMobiliario = LiteralTraduzida("D06G01Q02C01S12").DescricaoLiteral;
            // The quantity and value captions get the document's scale text appended after a
            // space. The unit shown therefore depends on the document number, not on the row
            // values.
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.Quantidade = LiteralTraduzida("D06G01Q02C01S06").DescricaoLiteral + " " + EscalaQuantidade(treeNodeRelatorio.NumeroSequencialDocumento);
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.TaxasMediasIndexadoresValorMobiliario = LiteralTraduzida("D06G01Q02C01S09").DescricaoLiteral;
            viewRelatorioCaracteristicasValoresMobiliariosLiterais.Valor = LiteralTraduzida("D06G01Q02C01S07").DescricaoLiteral + " " + EscalaMoeda(treeNodeRelatorio.NumeroSequencialDocumento);
            lstViewRelatorioCaracteristicasValoresMobiliariosLiterais.Add(viewRelatorioCaracteristicasValoresMobiliariosLiterais);

            CaracteristicasValorMobiliario caracteristicasValorMobiliario = administradorCaracteristicasValorMobiliario.RetornarEntidadePreenchida();


            // A value row is built only when the series has a class type other than Nenhum. With
            // Nenhum the value list stays empty and Count becomes 0, but the caption source is
            // still added.
            if (caracteristicasValorMobiliario.CodigoTipoClasse != TipoClassesDebentures.Nenhum)
            {
                List<DetalheDominio> lstClasseSeniorSubordinado = new List<DetalheDominio>();
                // Options of the senior/subordinate class domain. The description of the option
                // that matches is what the report prints as the class.
                lstClasseSeniorSubordinado.AddRange(administradorCaracteristicasValorMobiliario.ListarClasseSeniorSubordinada());
                //Busca a descrição da classe sênior ou subordinada  
                string descricaoClasseSenioSubordinada =
                    lstClasseSeniorSubordinado.Find(
                        delegate(DetalheDominio det)
                        {
                            // Picks the option whose code equals the series' class type. The class
                            // type must exist in the list, because Find yields null when nothing
                            // matches and the description is read straight from its result.
                            return det.Dominio.CodigoOpcao == caracteristicasValorMobiliario.CodigoTipoClasse;
                        }).DescricaoOpcaoDominio;

                viewRelatorioCaracteristicasValoresMobiliarios = new ViewRelatorioCaracteristicasValoresMobiliarios();
                viewRelatorioCaracteristicasValoresMobiliarios.Classe = (caracteristicasValorMobiliario.CodigoTipoClasse == TipoClassesDebentures.Nenhum ? descricaoClasseSenioSubordinada : descricaoClasseSenioSubordinada);
                // Null texts become empty strings so the report cells print blank.
                viewRelatorioCaracteristicasValoresMobiliarios.ClassificacaoRisco = caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco == null ? string.Empty : caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco;
                // DateTime.MinValue stands for no maturity date and prints blank. Any other date
                // prints as day/month/year, so 15 March 2030 appears as 15/03/2030.
                viewRelatorioCaracteristicasValoresMobiliarios.DataVencimento = caracteristicasValorMobiliario.DataVencimento == DateTime.MinValue ? string.Empty : caracteristicasValorMobiliario.DataVencimento.ToString("dd/MM/yyyy");
                viewRelatorioCaracteristicasValoresMobiliarios.NivelSubordinacao = caracteristicasValorMobiliario.TextoNivelSubordinacao == null ? string.Empty : caracteristicasValorMobiliario.TextoNivelSubordinacao;
                viewRelatorioCaracteristicasValoresMobiliarios.PeriodicidadeAmortizacaoValorMobiliario = caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao == null ? string.Empty : caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao;
                // N0 formats in the current culture with group separators and no decimals,
                // rounding any fraction. For example, 1234567.6 becomes 1,234,568 under en-US or
                // 1.234.568 under pt-BR.
                viewRelatorioCaracteristicasValoresMobiliarios.Quantidade = caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel.ToString("N0");
                viewRelatorioCaracteristicasValoresMobiliarios.TaxasMediasIndexadoresValorMobiliario = caracteristicasValorMobiliario.TextoTaxasMediasIndexadores == null ? string.Empty : caracteristicasValorMobiliario.TextoTaxasMediasIndexadores;
                viewRelatorioCaracteristicasValoresMobiliarios.Valor = caracteristicasValorMobiliario.ValorCertificadoRecebivel.ToString("N0");
                // These four cells come from the tree node rather than from the characteristics
                // entity, so they show what the tree holds for the security, emission and series.
                viewRelatorioCaracteristicasValoresMobiliarios.ValorMobiliario = administradorValorMobiliario.RetornarDescricaoValorMobiliarioSecuritizadora(treeNodeRelatorio.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true);
                viewRelatorioCaracteristicasValoresMobiliarios.RegimeFiduciario = administradorValorMobiliario.RetornarDescricaoRegimeFiduciario(treeNodeRelatorio.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario, false);
                viewRelatorioCaracteristicasValoresMobiliarios.Emissao = treeNodeRelatorio.EmissaoValorMobiliario.NomeEmissao;
                viewRelatorioCaracteristicasValoresMobiliarios.Serie = treeNodeRelatorio.SerieEmissaoValorMobiliario.NomeSerie;

                lstViewRelatorioCaracteristicasValoresMobiliarios.Add(viewRelatorioCaracteristicasValoresMobiliarios);
            }

            // Set only after the value list is final, so it reflects the 0 or 1 rows actually
            // bound.
            Count = lstViewRelatorioCaracteristicasValoresMobiliarios.Count;

            #region Adiciona os dataSources ao formulário do Report

            // The data source name must match the dataset name declared inside the .rdlc file, or
            // the local report cannot bind the rows.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioCaracteristicasValoresMobiliarios", lstViewRelatorioCaracteristicasValoresMobiliarios));

            #endregion Adiciona os dataSources ao formulário do Report

            #region 9.2.6.5. - Traduções

            // Caption source, always one row, bound under the dataset name the .rdlc expects for
            // the literals.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioCaracteristicasValoresMobiliariosLiterais", lstViewRelatorioCaracteristicasValoresMobiliariosLiterais));

            #endregion 9.2.6.5. - Traduções

            return;
        }

        /// <summary>
        /// Holds no resources of its own. The ReportViewer passed to PrepararRelatorio stays owned
        /// by the caller.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
