/*
 * Turns the document's share capital data into three printable reports. Each PrepararRelatorio
 * overload opens a report definition and fills one literals object with translated captions and
 * scales. It then loads records through a manager class and flattens each record and its child
 * collections into a list of view rows. Both lists are bound as "lista" and "literais", and the
 * report is rendered to bytes, or an empty array is returned when no rows were built. All rows of
 * one record share a NumeroRegistro. When a record has two child collections, the second is merged
 * by position into the rows built from the first, and ExisteIndex checks that the position exists.
 * The methods work on reportViewer1, _documento and _numeroSequencialDocumento, which the partial
 * class provides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Formularios;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Classe base  de todos os formulários de Relatório.
    /// </summary>
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region Conjunto de métodos de Relatório

        #region Referencia

        #region Capital Social

        /// <summary>
        /// Prepara o formulario de Captal social para impressão.
        /// </summary>
        /// <param name="node">Objeto de navegação da árvore</param>
        /// <param name="relatorio">Objeto de identificação do registro. Para os Relatórios de Listagem, 
        /// informar o relatório raíz, do internacionalização será necessário informar o relatório que deseja imprimir</param>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.CapitalSocial.Partes.CapitalSocial relatorio)
        {
            // Rows come from the capital social records of the node's document. A record with no
            // per-class quantities and no convertible titles gives one row. Otherwise it gives one
            // row per class, and its titles are merged into those rows by position or appended as
            // rows of their own. The relatorio argument's type is what selects this overload among
            // the PrepararRelatorio methods.
            byte[] retorno = new byte[0];
            // Runs before any data source is added and before RetornarRelatorio, so the lists
            // bound at the end and the rendered bytes go with this report definition path.
            NovoRelatorio("Referencia\\RelatorioCapitalSocial.rdlc");

            // lista_ becomes the "lista" data source with the detail rows. literais_ becomes
            // "literais" and ends up holding exactly one object with every caption.
            List<ViewRelatorioCapitalSocial> lista_ = new List<ViewRelatorioCapitalSocial>();
            List<ViewRelatorioCapitalSocialLiterais> literais_ = new List<ViewRelatorioCapitalSocialLiterais>();

            /*objetos de acesso a banco de dados*/
            CapitalSocialGerenciador gerenciador_ = new CapitalSocialGerenciador(_documento);            
            
            ViewRelatorioCapitalSocial objeto_ = new ViewRelatorioCapitalSocial();
            //Preencher os parâmetros literais
            ViewRelatorioCapitalSocialLiterais objeto_Literais = new ViewRelatorioCapitalSocialLiterais();

            /*capturar o label do node e atribuí-lo ao título do relatório*/
            objeto_Literais.TituloRelatorio = ((TreeNode)node).ToolTipText;
            // Currency and quantity scales come from the current document, so one scale caption
            // covers every row of the report.
            objeto_Literais.EscalaMoeda = EscalaMoeda(_documento);
            objeto_Literais.EscalaQuantidade = EscalaQuantidade(_documento);
            // Each caption is looked up by key through LiteralTraduzida, and only its
            // DescricaoLiteral text is kept. The captions travel in the single literals object,
            // not in the detail rows.
            objeto_Literais.TituloCapital = LiteralTraduzida("D01G21Q01C01S00").DescricaoLiteral;
            objeto_Literais.Aprovacao = LiteralTraduzida("D01G21Q01C02S00").DescricaoLiteral;
            objeto_Literais.ValorCapital = LiteralTraduzida("D01G21Q01C03S00").DescricaoLiteral;
            objeto_Literais.PrazoIntegralizacao = LiteralTraduzida("D01G21Q01C04S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoesOrdinarias = LiteralTraduzida("D01G21Q01C05S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoesPreferenciais = LiteralTraduzida("D01G21Q01C06S00").DescricaoLiteral;
            objeto_Literais.QuantidadeTotalAcoes = LiteralTraduzida("D01G21Q01C07S00").DescricaoLiteral;
            objeto_Literais.CapitalSocialPorClasseDeAcao = LiteralTraduzida("D01G21Q01C08S00").DescricaoLiteral;
            objeto_Literais.ClasseAcao = LiteralTraduzida("D01G21Q01C08S01").DescricaoLiteral;
            objeto_Literais.QuantidadeDeAcoes = LiteralTraduzida("D01G21Q01C08S02").DescricaoLiteral;
            objeto_Literais.OutrosTitulosConversiveisEmAcoes = LiteralTraduzida("D01G21Q01C09S00").DescricaoLiteral;
            objeto_Literais.Titulo = LiteralTraduzida("D01G21Q01C09S01").DescricaoLiteral;
            objeto_Literais.CondicaoParaConversao = LiteralTraduzida("D01G21Q01C09S02").DescricaoLiteral;
            // Only one literals object is ever added, so the "literais" data source always has
            // exactly one row.
            literais_.Add(objeto_Literais);

            // numeroRegistro numbers capital records from 1 and is shared by every row built from
            // one record, which keeps a record's rows grouped. The two IdRegistro counters keep
            // rising across records instead of restarting for each one.
            int numeroRegistro = 1;
            int idRegistroCapitalSocialPorClasse = 1;
            int idRegistroTituloConversaoAcao = 1;

            // Domain lists are loaded once, outside the loop, and searched in memory for each
            // record. The cast on the next line requires ListarDominiosClasseAcao to return an
            // actual List<DetalheDominio>, or an InvalidCastException is thrown.
            List<DetalheDominio> tiposCapital = new List<DetalheDominio>(gerenciador_.ListarTipoCapitalSocial());
            List<DetalheDominio> classeAcao = (List<DetalheDominio>)gerenciador_.ListarDominiosClasseAcao();

            // CapitaisSociais is copied into a new list and filtered to the records whose
            // NumeroSequencialDocumento equals the node's. An empty result leaves lista_ empty,
            // and the method then returns an empty array.
            List<CapitalSocial> parametro = new List<CapitalSocial>(gerenciador_.CapitaisSociais).FindAll(member => member.NumeroSequencialDocumento == node.NumeroSequencialDocumento);
        
            DetalheDominio tipoCapital_;
            DetalheDominio classeAcao_;
            int _idRegistroTituloConversaoAcao;
            foreach (CapitalSocial obj in parametro)
            {
                // Find returns null when no domain option has the record's CodigoTipoCapital.
                // Every row of the record then gets an empty TipoCapital instead of failing.
                tipoCapital_ = tiposCapital.Find(member => member.Dominio.CodigoOpcao == obj.CodigoTipoCapital);

                // A record with neither child collection gives a single row with PossuiDetalhes
                // false and no IdRegistro or TipoRegistro set. The else branch iterates both
                // collections, so both must be non-null.
                if (obj.CapitaisSocialPorClasse.Count == 0 && obj.TitulosConversaoAcao.Count == 0)
                {
                    objeto_ = new ViewRelatorioCapitalSocial();
                    // Every public property of the entity is copied by name onto the view row, so
                    // the view type needs a settable property with the same name and a compatible
                    // type for each one. For a missing name GetProperty returns null and the
                    // SetValue call throws NullReferenceException; an incompatible type makes
                    // SetValue throw ArgumentException.
                    foreach (PropertyInfo property in obj.GetType().GetProperties())
                        objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                    objeto_.NumeroRegistro = numeroRegistro;
                    objeto_.TipoCapital = tipoCapital_ == null ? string.Empty : tipoCapital_.DescricaoOpcaoDominio;
                    objeto_.PossuiDetalhes = false;

                    lista_.Add(objeto_);
                }
                else 
                {
                    // Records the list position where this record's first per-class row will land.
                    // Titles are then merged by position, so the n-th title goes onto the n-th
                    // class row of the same record.
                    _idRegistroTituloConversaoAcao = lista_.Count;
                    // Counts the per-class rows added for this record. Zero means each title gets
                    // a row of its own.
                    int existeCapitalSocialPorClasse = 0;
                    foreach (CapitalSocialPorClasse obeto in obj.CapitaisSocialPorClasse)
                    {
                        objeto_ = new ViewRelatorioCapitalSocial();
                        foreach (PropertyInfo property in obj.GetType().GetProperties())
                            objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                        objeto_.NumeroRegistro = numeroRegistro;
                        // IdRegistro comes from a counter that keeps rising across records, so
                        // class rows are numbered 1, 2, 3 and onward over the whole report, not
                        // per record.
                        objeto_.IdRegistro = idRegistroCapitalSocialPorClasse;
                        objeto_.TipoRegistro = "capital_social_por_classe";
                        objeto_.TipoCapital = tipoCapital_ == null ? string.Empty : tipoCapital_.DescricaoOpcaoDominio;
                        // The class caption falls back to an empty string when CodigoClasseAprf
                        // matches no domain option.
                        classeAcao_ = classeAcao.Find(member => member.Dominio.CodigoOpcao == obeto.CodigoClasseAprf);
                        objeto_.ClasseAcao = classeAcao_ == null ? string.Empty : classeAcao_.DescricaoOpcaoDominio;
                        // The quantity is formatted with digit grouping and no decimal places
                        // under Idioma.Cultura. For example, 1234567 becomes 1.234.567 under a
                        // culture that groups digits with dots.
                        objeto_.QuantidadeClasseAcao = obeto.QuantidadeAcoes.ToString("#,##0", Idioma.Cultura);
                        objeto_.PossuiDetalhes = true;

                        lista_.Add(objeto_);

                        idRegistroCapitalSocialPorClasse++;
                        existeCapitalSocialPorClasse++;
                    }
                    foreach (TituloConversaoAcao obeto in obj.TitulosConversaoAcao)
                    {
                        //Verificar se foi montado o registro anterior(CapitalSocialPorClasse), para a união dos dois registros
                        if (existeCapitalSocialPorClasse == 0 || !ExisteIndex(lista_, _idRegistroTituloConversaoAcao))
                        {
                            // A standalone title row repeats the record's copied values and
                            // TipoCapital, so it still groups with its record under the same
                            // NumeroRegistro.
                            objeto_ = new ViewRelatorioCapitalSocial();
                            foreach (PropertyInfo property in obj.GetType().GetProperties())
                                objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                            objeto_.NumeroRegistro = numeroRegistro;
                            objeto_.IdRegistro = idRegistroTituloConversaoAcao;
                            objeto_.TipoCapital = tipoCapital_ == null ? string.Empty : tipoCapital_.DescricaoOpcaoDominio;
                            objeto_.TipoRegistro = "titulo_conversao_acao";
                            objeto_.Titulo = obeto.DescricaoTitulo;
                            objeto_.CondicaoParaConversao = obeto.DescricaoCondicaoConversao;
                            objeto_.PossuiDetalhes = true;

                            lista_.Add(objeto_);
                        }
                        else
                        {
                            // Reached only after ExisteIndex has confirmed the position. Because
                            // the position starts at this record's first class row and rises by
                            // one per title, the row found is always one of this record's class
                            // rows.
                            if (_idRegistroTituloConversaoAcao <= lista_.Count)
                            {
                                // The existing row object is changed in place. It keeps its class
                                // data and IdRegistro and only gains the title fields and the
                                // combined TipoRegistro.
                                objeto_ = lista_[_idRegistroTituloConversaoAcao];
                                objeto_.TipoRegistro = "capital_social_por_classe_&_titulo_conversao_acao";
                                objeto_.Titulo = obeto.DescricaoTitulo;
                                objeto_.CondicaoParaConversao = obeto.DescricaoCondicaoConversao;
                                objeto_.PossuiDetalhes = true;
                                idRegistroTituloConversaoAcao += 1;

                            }
                            else
                            {
                                objeto_ = new ViewRelatorioCapitalSocial();
                                foreach (PropertyInfo property in obj.GetType().GetProperties())
                                    objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                                objeto_.NumeroRegistro = numeroRegistro;
                                objeto_.IdRegistro = idRegistroTituloConversaoAcao;
                                objeto_.TipoCapital = tipoCapital_ == null ? string.Empty : tipoCapital_.DescricaoOpcaoDominio;
                                objeto_.TipoRegistro = "titulo_conversao_acao";
                                objeto_.Titulo = obeto.DescricaoTitulo;
                                objeto_.CondicaoParaConversao = obeto.DescricaoCondicaoConversao;
                                objeto_.PossuiDetalhes = true;

                                lista_.Add(objeto_);
                            }
                        }

                        idRegistroTituloConversaoAcao++;
                        // The position advances for every title, merged or not, which is what
                        // pairs the n-th title with the n-th class row of the record.
                        _idRegistroTituloConversaoAcao++;

                    }
                }

                // Every record gives at least one row, so group numbers run without gaps from 1 to
                // the number of records.
                numeroRegistro ++;
            }

            // LocalReport binds data sources by name, so "lista" and "literais" must match the
            // dataset names in the report definition.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista_));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais_));

            // Rendering happens only when at least one detail row exists. Otherwise the caller
            // gets a zero-length array, for example for a document with no capital records.
            retorno = lista_.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        private bool ExisteIndex(List<ViewRelatorioCapitalSocial> lista, int index)
        {
            // Checks whether index is a valid position by trying the list indexer. A negative
            // index, or one not below Count, throws ArgumentOutOfRangeException, and the catch
            // turns that into false. For a list of three rows, 0 to 2 give true and 3 gives false.
            bool retorno = true;

            try
            {
                ViewRelatorioCapitalSocial obj = lista[index];
            }
            catch
            {
                retorno = false;
            }

            return retorno;
        }
        #endregion

        #region Evolução do Capital Social

        /// <summary>
        /// Prepara o formulario de Evolução do capital social para impressão.
        /// </summary>
        /// <param name="node">Objeto de navegação da árvore</param>
        /// <param name="relatorio">Objeto de identificação do registro. Para os Relatórios de Listagem, 
        /// informar o relatório raíz, do internacionalização será necessário informar o relatório que deseja imprimir</param>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.CapitalSocial.Partes.EvolucaoDoCapitalSocial relatorio)
        {
            // Rows come from the capital increase history of the current document number. Each
            // history entry gives one row, or one row per share class when it has class
            // quantities; nothing is merged. The relatorio argument's type selects this overload.
            byte[] retorno = new byte[0];
            NovoRelatorio("Referencia\\RelatorioAumentoCapitalEmissor.rdlc");

            List<ViewRelatorioAumentoCapitalEmissor> lista_ = new List<ViewRelatorioAumentoCapitalEmissor>();
            List<ViewRelatorioAumentoCapitalEmissorLiterais> literais_ = new List<ViewRelatorioAumentoCapitalEmissorLiterais>();

            /*objetos de acesso a banco de dados*/
            AumentoCapitalEmissorGerenciador acrescimoCapitalEmissorGerenciador_ = new AumentoCapitalEmissorGerenciador(this._numeroSequencialDocumento);
            
            ViewRelatorioAumentoCapitalEmissor objeto_ = new ViewRelatorioAumentoCapitalEmissor();
            //Preencher os parâmetros literais
            ViewRelatorioAumentoCapitalEmissorLiterais objeto_Literais = new ViewRelatorioAumentoCapitalEmissorLiterais();
            // The report heading is the node's ToolTipText, so changing how the tree fills that
            // text changes the title printed here.
            objeto_Literais.TituloRelatorio = ((TreeNode)node).ToolTipText;
            objeto_Literais.EscalaMoeda = EscalaMoeda(_documento);
            objeto_Literais.EscalaQuantidade = EscalaQuantidade(_documento);
            // Each caption is the DescricaoLiteral of the literal found by its key, and all of
            // them go into the single literals object bound as "literais".
            objeto_Literais.DataLiberacao = LiteralTraduzida("D02G21Q04C01S00").DescricaoLiteral;
            objeto_Literais.OrgaoQueLiberouAumento = LiteralTraduzida("D02G21Q04C02S00").DescricaoLiteral;
            objeto_Literais.DataEmissao = LiteralTraduzida("D02G21Q04C03S00").DescricaoLiteral;
            objeto_Literais.ValorTotalEmissao = LiteralTraduzida("D02G21Q04C04S00").DescricaoLiteral;
            objeto_Literais.TipoSubscricao = LiteralTraduzida("D02G21Q04C05S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoesOrdinarias = LiteralTraduzida("D02G21Q04C06S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoesPreferenciais = LiteralTraduzida("D02G21Q04C07S00").DescricaoLiteral;
            objeto_Literais.QuantidadeTotalAcoes = LiteralTraduzida("D02G21Q04C08S00").DescricaoLiteral;
            objeto_Literais.PercentualSubscricaoRelacaoCapitalAnterior = LiteralTraduzida("D02G21Q04C09S00").DescricaoLiteral;
            objeto_Literais.EscalaCotacao = LiteralTraduzida("D02G21Q04C17S00").DescricaoLiteral;
            objeto_Literais.PrecoEmissao = LiteralTraduzida("D02G21Q04C10S00").DescricaoLiteral;
            objeto_Literais.CapitalSocialPorClasseDeAcao = LiteralTraduzida("D02G21Q04C11S00").DescricaoLiteral;
            objeto_Literais.ClasseAcao = LiteralTraduzida("D02G21Q04C12S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoes = LiteralTraduzida("D02G21Q04C13S00").DescricaoLiteral;
            objeto_Literais.CriterioParaDeterminacaoDoPrecoDeEmissao = LiteralTraduzida("D02G21Q04C14S00").DescricaoLiteral;
            objeto_Literais.FormaDeIntegralizacao = LiteralTraduzida("D02G21Q04C15S00").DescricaoLiteral;
            literais_.Add(objeto_Literais);

            // numeroRegistro groups rows by history entry, starting at 1. No IdRegistro counter is
            // needed because rows are never merged.
            int numeroRegistro = 1;

            // Subscription type options are fetched once and matched for each entry. The cast
            // requires the call to return a List<DetalheDominio>.
            List<DetalheDominio> subscricao = (List<DetalheDominio>)acrescimoCapitalEmissorGerenciador_.ListarDetalheDomino(0, TipoDominio.SubscricaoAcrescimoCapitalEmissor, TipoDominio.Dominio, 0);
            // Entries are fetched by _numeroSequencialDocumento, not taken from the tree node, so
            // any node of the same document gets the same rows here.
            foreach (HistoricoAcrescimoCapitalEmissor obj in acrescimoCapitalEmissorGerenciador_.ListarDadosCompletosAumentoCapitalEmissor(_numeroSequencialDocumento))
            {
                DetalheDominio subscricao_;
                // A subscription code with no matching option gives an empty NomeTipoSubscricao.
                subscricao_ = subscricao.Find(member => member.Dominio.CodigoOpcao == obj.CodigoTipoSubscricao);

                // An entry without class quantities gives one row with PossuiAcoesPreferenciais
                // false. When it has any class quantities, every one of its rows gets true,
                // whatever the class.
                if (obj.HistoricosAcrescimoCapitalEmissorClasse.Count == 0)
                {
                    objeto_ = new ViewRelatorioAumentoCapitalEmissor();
                    // Same by-name property copy as in the other reports: each public property of
                    // the history entry needs a matching settable property on the view type.
                    foreach (PropertyInfo property in obj.GetType().GetProperties())
                        objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                    objeto_.PossuiAcoesPreferenciais = false;
                    objeto_.NumeroRegistro = numeroRegistro;
                    objeto_.NomeTipoSubscricao = subscricao_ == null ? string.Empty : subscricao_.DescricaoOpcaoDominio;
                    // EscalaCotacao and its DescricaoOpcaoDominio must be non-null, or Trim throws
                    // NullReferenceException. Spaces around the caption are removed.
                    objeto_.NomeEscalaCotacao = obj.EscalaCotacao.DescricaoOpcaoDominio.Trim();

                    lista_.Add(objeto_);
                }
                else
                {
                    // Each class repeats the whole entry. An entry with three classes gives three
                    // rows that share NumeroRegistro and every copied value and differ only in
                    // ClasseAcao and QuantidadeClasseAcao.
                    foreach (HistoricoAcrescimoCapitalEmissorClasse sub in obj.HistoricosAcrescimoCapitalEmissorClasse)
                    {
                        objeto_ = new ViewRelatorioAumentoCapitalEmissor();
                        foreach (PropertyInfo property in obj.GetType().GetProperties())
                            objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                        objeto_.PossuiAcoesPreferenciais = true;
                        objeto_.NumeroRegistro = numeroRegistro;
                        objeto_.NomeTipoSubscricao = subscricao_ == null ? string.Empty : subscricao_.DescricaoOpcaoDominio;
                        objeto_.NomeEscalaCotacao = obj.EscalaCotacao.DescricaoOpcaoDominio.Trim();
                        // The class is shown by its SiglaOpcaoDominio, so DetalheDominio must be
                        // set on every class entry; no null check is made.
                        objeto_.ClasseAcao = sub.DetalheDominio.SiglaOpcaoDominio;
                        objeto_.QuantidadeClasseAcao = sub.QuantidadeAcao.ToString("#,##0", Idioma.Cultura);

                        lista_.Add(objeto_);
                    }
                }

                // Every entry gives at least one row, so group numbers run without gaps from 1 to
                // the number of entries.
                numeroRegistro++;
            }
            
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista_));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais_));

            // An empty history returns a zero-length array without rendering, as in the other
            // reports.
            retorno = lista_.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }
        #endregion

        #region Desdobramento Grupamento E Bonificação

        /// <summary>
        /// Prepara o formulario de Desdobramento grupamento e bonificação para impressão.
        /// </summary>
        /// <param name="node">Objeto de navegação da árvore</param>
        /// <param name="relatorio">Objeto de identificação do registro. Para os Relatórios de Listagem, 
        /// informar o relatório raíz, do internacionalização será necessário informar o relatório que deseja imprimir</param>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.CapitalSocial.Partes.DesdobramentoGrupamentoEBonificacao relatorio)
        {
            // Rows come from the HistoricoEventoSocietario entries of the current document. An
            // event's before and after class quantities are paired by position, so one row can
            // carry both. The relatorio argument's type selects this overload.
            byte[] retorno = new byte[0];
            NovoRelatorio("Referencia\\RelatorioHistoricoEventoSocietario.rdlc");

            List<ViewRelatorioHistoricoEventoSocietario> lista_ = new List<ViewRelatorioHistoricoEventoSocietario>();
            List<ViewRelatorioHistoricoEventoSocietarioLiterais> literais_ = new List<ViewRelatorioHistoricoEventoSocietarioLiterais>();

            /*objetos de acesso a banco de dados*/
            DesdobramentoGrupamentoBonificacaoGerenciador gerenciador_ = new DesdobramentoGrupamentoBonificacaoGerenciador(_numeroSequencialDocumento);

            ViewRelatorioHistoricoEventoSocietario objeto_ = new ViewRelatorioHistoricoEventoSocietario();
            //Preencher os parâmetros literais
            ViewRelatorioHistoricoEventoSocietarioLiterais objeto_Literais = new ViewRelatorioHistoricoEventoSocietarioLiterais();

            /*capturar o label do node e atribuí-lo ao título do relatório*/
            objeto_Literais.TituloRelatorio = ((TreeNode)node).ToolTipText;
            objeto_Literais.EscalaMoeda = EscalaMoeda(_documento);
            objeto_Literais.EscalaQuantidade = EscalaQuantidade(_documento);
            objeto_Literais.DataAprovacao = LiteralTraduzida("D02G21Q06C01S00").DescricaoLiteral;
            objeto_Literais.NomeTipoEvento = LiteralTraduzida("D02G21Q06C02S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoesOrdinarias = LiteralTraduzida("D02G21Q06C05S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoesPreferenciais = LiteralTraduzida("D02G21Q06C06S00").DescricaoLiteral;
            objeto_Literais.QuantidadeTotalAcoes = LiteralTraduzida("D02G21Q06C07S00").DescricaoLiteral;
            objeto_Literais.CapitalSocialPorClasseDeAcao = LiteralTraduzida("D02G21Q06C08S00").DescricaoLiteral;
            objeto_Literais.QuantidadeDeAcoesAntesDaAprovacao = LiteralTraduzida("D02G21Q06C03S00").DescricaoLiteral;
            objeto_Literais.QuantidadeDeAcoesDepoisDaAprovacao = LiteralTraduzida("D02G21Q06C04S00").DescricaoLiteral;
            objeto_Literais.ClasseAcao = LiteralTraduzida("D02G21Q06C09S00").DescricaoLiteral;
            objeto_Literais.QuantidadeAcoes = LiteralTraduzida("QUANTIDADE_ACOES").DescricaoLiteral;

            literais_.Add(objeto_Literais);

            // numeroRegistro groups rows by event. idRegistroAntes numbers 'antes' rows across all
            // events. idRegistroDepois advances only when a 'depois' entry is merged into an
            // 'antes' row.
            int numeroRegistro = 1;
            int idRegistroAntes = 1;
            int idRegistroDepois = 1;

            // The event type domain is loaded once and matched by CodigoTipoEvento. The cast
            // requires a List<DetalheDominio>.
            List<DetalheDominio> tipoEvento = (List<DetalheDominio>)gerenciador_.ListarDetalheDomino(0, TipoDominio.TipoEvento, TipoDominio.Dominio, 0);
            // Events are fetched by _numeroSequencialDocumento rather than taken from the node.
            IList<HistoricoEventoSocietario> documento = gerenciador_.ListarDadosCompletos(_numeroSequencialDocumento);

            foreach (HistoricoEventoSocietario obj in documento)
            {
                DetalheDominio tipoEvento_;
                tipoEvento_ = tipoEvento.Find(member => member.Dominio.CodigoOpcao == obj.CodigoTipoEvento);

                // The non-short-circuit & reads both Count properties, so both collections must be
                // non-null even when the first is not empty. The result is the same as with &&.
                if (obj.HistoricosEventoSocietarioClasseAntes.Count == 0 & obj.HistoricosEventoSocietarioClasseDepois.Count == 0)
                {
                    objeto_ = new ViewRelatorioHistoricoEventoSocietario();
                    foreach (PropertyInfo property in obj.GetType().GetProperties())
                        objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                    objeto_.NumeroRegistro = numeroRegistro;
                    objeto_.NomeTipoEvento = tipoEvento_ == null ? string.Empty : tipoEvento_.DescricaoOpcaoDominio;
                    objeto_.PossuiDetalhes = false;

                    lista_.Add(objeto_);
                }
                else
                {
                    // Position where this event's first 'antes' row will be appended. 'depois'
                    // entries are merged onto the rows from here on, one per entry.
                    int indexRegistroTabelaAntes = lista_.Count;
                    int existeClasseAntes = 0;
                    foreach (HistoricoEventoSocietarioClasseAntes antes in obj.HistoricosEventoSocietarioClasseAntes)
                    {
                        objeto_ = new ViewRelatorioHistoricoEventoSocietario();
                        foreach (PropertyInfo property in obj.GetType().GetProperties())
                            objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                        objeto_.NumeroRegistro = numeroRegistro;
                        objeto_.IdRegistro = idRegistroAntes;
                        objeto_.TipoRegistro = "antes";
                        objeto_.NomeTipoEvento = tipoEvento_ == null ? string.Empty : tipoEvento_.DescricaoOpcaoDominio;
                        // 'antes' rows carry the class abbreviation and the grouped quantity. The
                        // after fields stay empty until a 'depois' entry is merged in.
                        objeto_.ClasseAcaoAntes = antes.DetalheDominio.SiglaOpcaoDominio;
                        objeto_.QuantidadeClasseAcaoAntes = antes.QuantidadeAcao.ToString("#,##0", Idioma.Cultura);
                        objeto_.PossuiDetalhes = true;

                        lista_.Add(objeto_);
                        
                        idRegistroAntes++;
                        existeClasseAntes++;
                    }
                    foreach (HistoricoEventoSocietarioClasseDepois depois in obj.HistoricosEventoSocietarioClasseDepois)
                    {
                        //Verificar se foi montado o registro anterior(HistoricoEventoSocietarioClasseAntes), para a união dos dois registros
                        if (existeClasseAntes == 0 || !ExisteIndex(lista_, indexRegistroTabelaAntes))
                        {
                            // A separate 'depois' row repeats the copied event values and
                            // NomeTipoEvento so it groups with its event. Its IdRegistro is the
                            // current idRegistroDepois.
                            objeto_ = new ViewRelatorioHistoricoEventoSocietario();
                            foreach (PropertyInfo property in obj.GetType().GetProperties())
                                objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);
                            objeto_.NomeTipoEvento = tipoEvento_ == null ? string.Empty : tipoEvento_.DescricaoOpcaoDominio;
                            objeto_.NumeroRegistro = numeroRegistro;
                            objeto_.IdRegistro = idRegistroDepois;
                            objeto_.TipoRegistro = "depois";
                            objeto_.ClasseAcaoDepois = depois.DetalheDominio.SiglaOpcaoDominio;
                            objeto_.QuantidadeClasseAcaoDepois = depois.QuantidadeAcao.ToString("#,##0", Idioma.Cultura);
                            objeto_.PossuiDetalhes = true;

                            lista_.Add(objeto_);
                        }
                        else
                        {
                            /*
                             * Não foi executado o cálculo com base na quantidade de registro, pois,
                             * caso ocorra a exclusão de algum registro na tabela, a incosistência ocorrerá.
                             * Ele validará o indice com base no tamanho de registros da tabela.
                             */
                            if(indexRegistroTabelaAntes <= lista_.Count)
                            {
                                // The stored row is changed in place. It keeps its 'antes' data
                                // and IdRegistro and gains the after class and quantity.
                                objeto_ = lista_[indexRegistroTabelaAntes];
                                objeto_.TipoRegistro = "antes&depois";
                                objeto_.ClasseAcaoDepois = depois.DetalheDominio.SiglaOpcaoDominio;
                                objeto_.QuantidadeClasseAcaoDepois = depois.QuantidadeAcao.ToString("#,##0", Idioma.Cultura);
                                objeto_.PossuiDetalhes = true;
                                idRegistroDepois += 1;
                            }
                            else
                            {
                                objeto_ = new ViewRelatorioHistoricoEventoSocietario();
                                foreach (PropertyInfo property in obj.GetType().GetProperties())
                                    objeto_.GetType().GetProperty(property.Name).SetValue(objeto_, property.GetValue(obj, null), null);

                                objeto_.NomeTipoEvento = tipoEvento_ == null ? string.Empty : tipoEvento_.DescricaoOpcaoDominio;
                                objeto_.NumeroRegistro = numeroRegistro;
                                objeto_.IdRegistro = idRegistroDepois;
                                objeto_.TipoRegistro = "depois";
                                objeto_.ClasseAcaoDepois = depois.DetalheDominio.SiglaOpcaoDominio;
                                objeto_.QuantidadeClasseAcaoDepois = depois.QuantidadeAcao.ToString("#,##0", Idioma.Cultura);
                                objeto_.PossuiDetalhes = true;

                                lista_.Add(objeto_);
                            }
                        }

                        // The position advances for every 'depois' entry, merged or appended, so
                        // the n-th after class is paired with the n-th before class of the same
                        // event.
                        indexRegistroTabelaAntes++;
                    }
                }

                // Each event gives at least one row, so NumeroRegistro values run from 1 to the
                // number of events without gaps.
                numeroRegistro++;
            }

            // Bound under the same names as in the other two reports; they must match the dataset
            // names in the report definition.
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", lista_));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", literais_));

            // No events means a zero-length array and no rendering.
            retorno = lista_.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Valida se a linha informada existe.
        /// </summary>
        /// <param name="lista"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool ExisteIndex(List<ViewRelatorioHistoricoEventoSocietario> lista, int index)
        {
            // Same check as the overload for capital rows, typed for event rows. A negative index,
            // or one not below Count, makes the indexer throw, and the catch returns false. With
            // four rows, index 3 gives true and 4 gives false.
            bool retorno = true;

            try
            {
                ViewRelatorioHistoricoEventoSocietario obj = lista[index];
            }
            catch
            {
                retorno = false;
            }

            return retorno;
        }
        #endregion

        #endregion

        #endregion
    }
}
