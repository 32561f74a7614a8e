/*
 * Builds the local RDLC report of changes to the linked credit portfolio for one securitized
 * security. One header row holds the security's descriptions, translated column labels and the
 * currency scale. Each mirror entity from ModificacaoCarteiraCreditoVinculadoGerenciador becomes
 * one data row, whose event text is looked up among the domain options returned by ListarEvento.
 * Rows for the OUTROS event show the free description typed for them instead. Null value,
 * justification and other-event texts become empty strings before both lists reach the
 * ReportViewer.
 */
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Securitizadora
{
    /// <summary>
    /// Dispose has an empty body, so disposing an instance releases nothing held by this class
    /// itself.
    /// </summary>
    public class RelatorioModificacaoCreditoVinculado : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase, IDisposable
    {
        /// <summary>
        /// Backing field for Count; it holds 0 until PrepararRelatorio runs.
        /// </summary>
        int _count;
        /// <summary>
        /// Number of data rows after the last PrepararRelatorio call, equal to the number of mirror
        /// entities returned.
        /// </summary>
        public int Count
        {
            get { return this._count; }
            set { this._count = value; }
        }

        /// <summary>
        /// Prepara o relatório Modificação do Crédito Vinculado
        /// </summary>
        /// <param name="reportViewer"></param>
        /// <param name="treeNodeRelatorio"></param>
        /// <param name="tituloRelatorio"></param>
        public void PrepararRelatorio(Microsoft.Reporting.WinForms.ReportViewer reportViewer, TreeNodeRelatorio treeNodeRelatorio, string tituloRelatorio)
        {
            //Resetar o relatório para que não haja lixo na instancia
            reportViewer.Reset();

            //Configurar o relatório para se processar localmente
            reportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;

            //Obter o caminho do RDLC que será carregado para ser exibido
            reportViewer.LocalReport.ReportPath = Application.ExecutablePath
                .ToUpper()
                .Replace(@"EMPRESASNET.EXE", "") + "Relatorios\\Securitizadoras\\RelatorioModificacaoCarteiraCreditoVinculadoNovo.rdlc";

            //Criar e popular o java bean utilizado no relatório
            List<ViewRelatorioModificacaoCarteiraCreditosVinculados> listaCarteiraCreditosVinculados = new List<ViewRelatorioModificacaoCarteiraCreditosVinculados>();
            // The header list always receives exactly one row with the title, the security
            // descriptions and the column labels.
            List<ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais> listaTitulos = new List<ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais>();

            // Keyed by document number and security identifier; it supplies both the event options
            // and the mirror entities read below.
            ModificacaoCarteiraCreditoVinculadoGerenciador gerenciador = new ModificacaoCarteiraCreditoVinculadoGerenciador(treeNodeRelatorio.NumeroSequencialDocumento,
              treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

            ValorMobiliarioSecuritizadoraGerenciador valorMobiliarioGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(
                 treeNodeRelatorio.NumeroSequencialDocumento, false);

            ValorMobiliarioSecuritizadora valorMobiliario = new ValorMobiliarioSecuritizadora();
            // The header uses the security selected from the database rather than the object on
            // the tree node.
            valorMobiliario = valorMobiliarioGerenciador.Selecionar(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

            IndicacaoDevedorCoobrigadoGerenciador EventoGerenciador = new IndicacaoDevedorCoobrigadoGerenciador(treeNodeRelatorio.NumeroSequencialDocumento, treeNodeRelatorio.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

            List<DetalheDominio> listaEvento = new List<DetalheDominio>();
            // Event options are loaded once and then searched for each row in the loop below.
            listaEvento.AddRange(gerenciador.ListarEvento());

            ViewRelatorioModificacaoCarteiraCreditosVinculados formularioDemonstrativos = new ViewRelatorioModificacaoCarteiraCreditosVinculados();
            ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais relatorioLiterasis = new ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais();

            relatorioLiterasis.TituloRelatorio = tituloRelatorio;
            relatorioLiterasis.ValorMobiliario = valorMobiliarioGerenciador.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliario.CodigoTipoValorMobiliario, true);
            relatorioLiterasis.EmissaoSerie = valorMobiliarioGerenciador.MontarTextoSerieEmissao(valorMobiliario);
            relatorioLiterasis.RegimeFiduciario = valorMobiliarioGerenciador.RetornarDescricaoRegimeFiduciario(valorMobiliario.IndicadorInstituicaoRegimeFiduciario, false);
            relatorioLiterasis.LiteralValorMobiliario = LiteralTraduzida("D06G01Q04C02S01").DescricaoCompletaLiteral;
            relatorioLiterasis.LiteralEmissaoSerie = LiteralTraduzida("D06G01Q04C02S02").DescricaoCompletaLiteral;
            relatorioLiterasis.LiteralRegimeFiduciario = LiteralTraduzida("D06G01Q04C02S03").DescricaoCompletaLiteral;
            relatorioLiterasis.DescricaoOutrosEventos = LiteralTraduzida("D06G01Q04C02S06").DescricaoLiteral;
            // Escala stays empty because the scale text is appended to the Valor label instead.
            relatorioLiterasis.Escala = "";
            relatorioLiterasis.Evento = LiteralTraduzida("D06G01Q04C02S04").DescricaoLiteral;
            relatorioLiterasis.Justificativa = LiteralTraduzida("D06G01Q04C02S07").DescricaoLiteral;
            // The translated label is followed directly by the EscalaMoeda text, with no separator
            // added here.
            relatorioLiterasis.Valor = LiteralTraduzida("D06G01Q04C02S05").DescricaoLiteral + EscalaMoeda(treeNodeRelatorio.NumeroSequencialDocumento);

            //Add a linha
            listaTitulos.Add(relatorioLiterasis);
            // Each mirror entity yields exactly one row, in the order the manager returns them.
            List<EntidadeEspelhoModificacaoCarteira> lista = gerenciador.RetornarListaEntidadeEspelho();

            //Mapear a lista
            foreach (var entidadeEspelhoModificacaoCarteira in lista)
            {
                string evento = "";

                // Find returns the first option whose Dominio.CodigoOpcao equals the entity's
                // event code. The code must be present in listaEvento, since Find returns null
                // otherwise and reading DescricaoOpcaoDominio then throws.
                evento = listaEvento.Find(det => det.Dominio.CodigoOpcao == entidadeEspelhoModificacaoCarteira.ModificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira).DescricaoOpcaoDominio;

                // For OUTROS, the domain description is replaced by the entered text, which is
                // assigned as is, without the null-to-empty step used below.
                if (entidadeEspelhoModificacaoCarteira.ModificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira == (int)TiposEventosModificaramCarteira.OUTROS)
                {
                    evento = entidadeEspelhoModificacaoCarteira.DescricaoOutroEvento;
                };

                // A new view is created for each row, so every list entry is a distinct object.
                formularioDemonstrativos = new ViewRelatorioModificacaoCarteiraCreditosVinculados();
                formularioDemonstrativos.Evento = evento;

                // A null value becomes string.Empty, and any other value passes through unchanged;
                // the next two fields follow the same rule.
                formularioDemonstrativos.Valor = entidadeEspelhoModificacaoCarteira.Valor == null ? string.Empty : entidadeEspelhoModificacaoCarteira.Valor;
                formularioDemonstrativos.Justificativa = entidadeEspelhoModificacaoCarteira.Justificativa == null ? string.Empty : entidadeEspelhoModificacaoCarteira.Justificativa;
                formularioDemonstrativos.DescricaoOutrosEventos = entidadeEspelhoModificacaoCarteira.DescricaoOutroEvento == null ? string.Empty : entidadeEspelhoModificacaoCarteira.DescricaoOutroEvento;

                listaCarteiraCreditosVinculados.Add(formularioDemonstrativos);
            }

            // Counts every mapped entity, including those whose fields are all empty.
            Count = listaCarteiraCreditosVinculados.Count;

            // Data source names must match the dataset names declared in the RDLC, or the report
            // cannot bind those lists.
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioModificacaoCarteiraCreditosVinculados", listaCarteiraCreditosVinculados));
            reportViewer.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Torvazo_Formularios_Apresentacao_Relatorios_Views_Securitizadora_ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais", listaTitulos));
        }

        /// <summary>
        /// Liberar a memória
        /// </summary>
        public void Dispose()
        {
        }
    }
}
