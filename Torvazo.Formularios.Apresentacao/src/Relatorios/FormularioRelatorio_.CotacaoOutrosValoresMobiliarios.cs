/*
 * Builds the byte output of three report sections of the reference form, one per overload of
 * PrepararRelatorio, and the compiler picks the overload from the type of the second argument.
 * Each overload opens an .rdlc definition through NovoRelatorio. It fills a one-row list of
 * translated captions through LiteralTraduzida and the scale helpers, and loads domain option
 * lists from a manager built on this._documento. Each stored record becomes a view row: same-named
 * properties are copied by reflection, then option codes are resolved to texts. Both lists are
 * attached to reportViewer1.LocalReport, and RetornarRelatorio renders only when at least one row
 * exists; otherwise an empty array is returned.
 */
using Torvazo.Formularios.Apresentacao.Controles;

using Torvazo.Formularios.Apresentacao.Formularios;

using Torvazo.Formularios.Entidades;

using Torvazo.Formularios.Gerenciador;

using Torvazo.Formularios.Negocios;



using Microsoft.Reporting.WinForms;



using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.ValoresMobiliarios.Partes;

using System;




using System.Collections.Generic;





using System.Windows.Forms;



using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;

using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region Funcoes

        /// <summary>
        /// Builds the securities quotation report. Every quotation record of the document becomes
        /// one numbered row with its fiscal-year dates, composed security text, class acronym and
        /// scale text, beside a single row of captions. Returns the rendered bytes, or an empty
        /// array when the document has no quotations.
        /// </summary>
        private Byte[] PrepararRelatorio(TreeNodeRelatorio node
                            , NegociacaoDeValoresMobiliariosNovo relatorio)
        {
            // Starts as an empty array, but both branches at the end assign it again, so the
            // returned value depends only on whether any rows were produced.
            Byte[] relatorioPDF = new Byte[0];

            // Called first, so the two data sources added near the end go onto
            // reportViewer1.LocalReport after the definition is chosen. The relative path must
            // name an existing .rdlc.
            NovoRelatorio(@"Referencia\RelatorioCotacaoValorMobiliarioNovo.rdlc");

            // Row list for the "lista" data source; the list below is the one-element caption list
            // for "literais".
            List<Views.Referencia.ViewRelatorioCotacaoValorMobiliarioNovo> _Lista = new List<ViewRelatorioCotacaoValorMobiliarioNovo>();
            List<ViewRelatorioCotacaoValorMobiliarioNovoLiterais> listaLiteral = new List<ViewRelatorioCotacaoValorMobiliarioNovoLiterais>();

            // One manager, bound to this._documento, supplies the class and scale option lists and
            // the quotation records.
            CotacaoValoresMobiliariosNovoGerenciador CotacaoValoresMobiliariosGerenciador = new CotacaoValoresMobiliariosNovoGerenciador(this._documento);

            // This first instance is replaced at the top of each pass, so each row added to _Lista
            // is a separate object; reusing one instance would make every row show the last
            // record.
            ViewRelatorioCotacaoValorMobiliarioNovo viewEntidade = new ViewRelatorioCotacaoValorMobiliarioNovo();

          
            #region Literais do Relatorio

            ViewRelatorioCotacaoValorMobiliarioNovoLiterais viewLiteral = new ViewRelatorioCotacaoValorMobiliarioNovoLiterais();

            // The tree node's tooltip text doubles as the report title, so the title follows
            // whatever text the node was given.
            viewLiteral.LiteralTituloRelatorio = node.ToolTipText;
            // Each caption is looked up by its key through LiteralTraduzida, and only
            // DescricaoLiteral is kept; the keys are passed exactly as written.
            viewLiteral.LiteralExercicioSocial = LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral;
            viewLiteral.LiteralDataTerminoTrimestre = LiteralTraduzida("TRIMESTRE").DescricaoLiteral;
            viewLiteral.LiteralValorMobiliario = LiteralTraduzida("VALORMOBILIARIO_GRID").DescricaoLiteral;
            viewLiteral.LiteralMercadoNegociacao = LiteralTraduzida("MERCADO").DescricaoLiteral;
            viewLiteral.LiteralEntidadeAdministradora = LiteralTraduzida("D02G22Q03C05S00").DescricaoLiteral;
            viewLiteral.LiteralEspecieAcao  = LiteralTraduzida("ESPECIE").DescricaoLiteral;
            viewLiteral.LiteralClasseAcao = LiteralTraduzida("CLASSE").DescricaoLiteral;
            viewLiteral.LiteralDescricaoOutrosValoresMobiliarios = LiteralTraduzida("D02G22Q03C08S00").DescricaoLiteral;
            // Money captions get the document's currency scale text appended after one space:
            // caption X with scale text Y becomes "X Y". EscalaMoeda is called once per caption
            // with the same document number.
            viewLiteral.LiteralVolumeNegociado = LiteralTraduzida("D02G22Q03C09S00").DescricaoLiteral + " " + EscalaMoeda(this._numeroSequencialDocumento);
            viewLiteral.LiteralValorMaiorCotacao = LiteralTraduzida("D02G22Q03C10S00").DescricaoLiteral + " " + EscalaMoeda(this._numeroSequencialDocumento);
            viewLiteral.LiteralValorMenorCotacao = LiteralTraduzida("D02G22Q03C11S00").DescricaoLiteral + " " + EscalaMoeda(this._numeroSequencialDocumento);
            viewLiteral.LiteralEscalaAcao = LiteralTraduzida("D02G22Q04C13S00").DescricaoLiteral;
            viewLiteral.LiteraisCotacaoMedia = LiteralTraduzida("D08G18Q04C17S00").DescricaoLiteral + " " + EscalaMoeda(this._numeroSequencialDocumento);

            // The caption list always holds exactly this one row, even when the document has no
            // quotation.
            listaLiteral.Add(viewLiteral);

            #endregion


            #region consultas das varias dominios 

            // Copying into new lists makes List.Find available whatever enumerable the manager
            // returns. Each Find below scans its list linearly.
            List<DetalheDominio> lstEscalaAcao = new List<DetalheDominio>(CotacaoValoresMobiliariosGerenciador.ListarEscalaAcao());
            List<DetalheDominio> lstClasseAcao = new List<DetalheDominio>(CotacaoValoresMobiliariosGerenciador.ListarClasseAcao());

            // Fiscal-year dates come from a separate manager keyed by the document number
            // converted with Convert.ToInt32, which throws if the value cannot be turned into a
            // 32-bit integer.
            DatasExerciciosSociaisGerenciador datasGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(this._numeroSequencialDocumento));
            List<DatasExerciciosSociais> exercicios = datasGerenciador.Listar();
            #endregion

            #region Cotação

            // Row numbers start at 1 and rise by one per record, in the order the manager returns
            // them, so three quotations are numbered 1, 2 and 3.
            int count = 1;

            // Records are fetched by _documento.NumeroSequencialDocumento, while the date manager
            // above was keyed by this._numeroSequencialDocumento.
            foreach (Torvazo.Formularios.Entidades.CotacaoValoresMobiliarios item in CotacaoValoresMobiliariosGerenciador.ListarCotacoesValoresMobiliarios(_documento.NumeroSequencialDocumento))
            {
                viewEntidade = new ViewRelatorioCotacaoValorMobiliarioNovo();

                // Copies every public property of the record onto the view property with the same
                // name. The view type must declare a writable, compatible property for each one,
                // because GetProperty returns null for an unknown name and SetValue then cannot
                // run. The assignments that follow overwrite or complete this copy.
                foreach (System.Reflection.PropertyInfo propriedade in item.GetType().GetProperties())
                    viewEntidade.GetType().GetProperty(propriedade.Name).SetValue(viewEntidade, propriedade.GetValue(item, null), null);

                // Set after the reflective copy, so the running number wins over any value the
                // copy put there.
                viewEntidade.NumeroRegistro = count;

                // Matches the record's fiscal year by comparing NumeroExercicioSocial with the
                // record's NumeroSequencialExercicioSocial. The next two lines read the match
                // directly, so every quotation's fiscal year must be present in exercicios.
                var exercicioSocial = exercicios.Find(member => member.NumeroExercicioSocial == item.Exercicio.NumeroSequencialExercicioSocial);

                viewEntidade.Exercicio.DataInicioExercicioSocial = exercicioSocial.DtInicioExercicio;
                viewEntidade.Exercicio.DataFimExercicioSocial = exercicioSocial.DtFimExercicio;

               

                // Composes the security text. Without an extra description it stays as stored;
                // otherwise the two are joined by a hyphen. For example, "Debenture" and "Serie 2"
                // give "Debenture-Serie 2", and an empty stored text with "Serie 2" gives "-Serie
                // 2".
                if (String.IsNullOrEmpty(item.DescricaoOutrosValores))
                {
                    viewEntidade.ValorMobiliarioDescricao = item.ValorMobiliarioDescricao;
                }
                else
                {
                    viewEntidade.ValorMobiliarioDescricao = item.ValorMobiliarioDescricao + "-" + item.DescricaoOutrosValores;
                }

                // The market text is kept only when the composed security text is non-empty, and
                // the block below keeps the administering entity only when the market text is
                // non-empty. A blank security text therefore blanks all three columns of the row.
                if (!string.IsNullOrEmpty(viewEntidade.ValorMobiliarioDescricao))
                {
                    viewEntidade.MercadoValMobiliarioDescricao = item.MercadoValMobiliarioDescricao;
                }
                else
                {
                    viewEntidade.MercadoValMobiliarioDescricao = string.Empty;
                }

                if (!string.IsNullOrEmpty(viewEntidade.MercadoValMobiliarioDescricao))
                {
                    viewEntidade.EntidadeAdministradoraDescricao = item.EntidadeAdministradoraDescricao;
                }
                else
                {
                    viewEntidade.EntidadeAdministradoraDescricao = string.Empty;
                }

                viewEntidade.EspecieAcaoDescricao = item.EspecieAcaoDescricao;

                // An option code with no match in the domain list yields an empty string rather
                // than null. For the class, the acronym (SiglaOpcaoDominio) is shown.
                DetalheDominio classeAcao = lstClasseAcao.Find(member => member.Dominio.CodigoOpcao == item.ClasseAcaoPN);
                viewEntidade.ClasseAcaoPNDescricao = classeAcao == null ? string.Empty : classeAcao.SiglaOpcaoDominio;

                // Quotation figures are assigned from the record after the reflective copy, so
                // these columns show the record's values whatever the copy did.
                viewEntidade.VolumeNegociado = item.VolumeNegociado;
                viewEntidade.MaiorCotacao = item.MaiorCotacao;
                viewEntidade.MenorCotacao = item.MenorCotacao;
                viewEntidade.CotacaoMedia = item.CotacaoMedia;

                // The stored scale code goes through Convert.ToInt32 before it is matched against
                // CodigoOpcao. For the scale, the long description (DescricaoOpcaoDominio) is
                // shown rather than the acronym.
                DetalheDominio descEscala = lstEscalaAcao.Find(member => member.Dominio.CodigoOpcao == Convert.ToInt32(item.CodigoEscalaCotacao));
                viewEntidade.DescricaoEscalaAcao = descEscala == null ? string.Empty : descEscala.DescricaoOpcaoDominio;

                _Lista.Add(viewEntidade);

                count++;
            }

            #endregion Cotação



            // The data source names must equal the dataset names inside the .rdlc opened above,
            // because LocalReport binds data by name.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", _Lista));
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listaLiteral));

            // Rendering is skipped when no quotation was read, and a zero-length array is returned
            // instead, so an empty section is recognised by its length.
            if (_Lista.Count > 0)
            {
                relatorioPDF = RetornarRelatorio();
            }
            else
            {
                relatorioPDF = new Byte[0];
            }

            return relatorioPDF;
        }
        
        /// <summary>
        /// Builds the report of other issued securities. Each issued security of the document
        /// becomes one row in which four option codes (type, circulation restriction,
        /// convertibility and redemption) are turned into descriptions, beside a single caption
        /// row. Returns the rendered bytes, or an empty array when nothing is listed.
        /// </summary>
        private Byte[] PrepararRelatorio(TreeNodeRelatorio node
                               , RelatorioFormularioReferencia.ValoresMobiliarios.Partes.OutrosValoresMobiliariosEmitidos relatorio)
        {
            Byte[] relatorioPDF = new Byte[0];

            // Chosen before any data source is attached at the end of the method.
            NovoRelatorio(@"Referencia\RelatorioOutrosValoresMobiliariosEmitidos.rdlc");

            List<Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioOutrosValoresMobiliariosEmitidos> _Lista = new List<ViewRelatorioOutrosValoresMobiliariosEmitidos>();
            List<Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioOutrosValoresMobiliariosEmitidosLiterais> listaLiteral = new List<ViewRelatorioOutrosValoresMobiliariosEmitidosLiterais>();

            // One manager, bound to this._documento, supplies the four option lists and the
            // records.
            OutrosValoresMobiliariosEmitidosGerenciador Gerenciador = new OutrosValoresMobiliariosEmitidosGerenciador(this._documento);

            // Replaced at the start of each pass, so each added row is a distinct object.
            ViewRelatorioOutrosValoresMobiliariosEmitidos viewEntidade = new ViewRelatorioOutrosValoresMobiliariosEmitidos();

            #region Literais do Relatorio

            ViewRelatorioOutrosValoresMobiliariosEmitidosLiterais viewLiteral = new ViewRelatorioOutrosValoresMobiliariosEmitidosLiterais();

            viewLiteral.LiteralTituloRelatorio = node.ToolTipText;
            viewLiteral.LiteralValorMobiliario = LiteralTraduzida("D01G22Q05C01S00").DescricaoLiteral;
            viewLiteral.LiteralDescricaoValoresMobiliarios = LiteralTraduzida("D01G22Q05C02S00").DescricaoLiteral;
            viewLiteral.LiteralDataEmissao = LiteralTraduzida("D01G22Q05C03S00").DescricaoLiteral;
            viewLiteral.LiteralDataVencimento = LiteralTraduzida("D01G22Q05C04S00").DescricaoLiteral;
            // Quantity and value captions put the scale text on a second line with "\n": caption X
            // with scale Y renders as X above Y. Quantity uses EscalaQuantidade and value uses
            // EscalaMoeda.
            viewLiteral.LiteralQuantidade = LiteralTraduzida("D01G22Q05C05S00").DescricaoLiteral+"\n"+EscalaQuantidade(this._numeroSequencialDocumento);
            viewLiteral.LiteralValor = LiteralTraduzida("D01G22Q05C06S00").DescricaoLiteral + "\n" + EscalaMoeda(this._numeroSequencialDocumento);
            viewLiteral.LiteralRestricaoCirculacao = LiteralTraduzida("D01G22Q05C07S00").DescricaoLiteral;
            viewLiteral.LiteralDescricaoRestricao = LiteralTraduzida("D01G22Q05C09S00").DescricaoLiteral;
            viewLiteral.LiteralConversibilidade = LiteralTraduzida("D01G22Q05C08S00").DescricaoLiteral;
            viewLiteral.LiteralCondicaoConversibilidade = LiteralTraduzida("D01G22Q05C10S00").DescricaoLiteral;
            viewLiteral.LiteralPossibilidadeResgate = LiteralTraduzida("D01G22Q05C11S00").DescricaoLiteral;
            viewLiteral.LiteralHipoteseResgate = LiteralTraduzida("D01G22Q05C12S00").DescricaoLiteral;
            viewLiteral.LiteralIdentificacaoCaracteristicas = LiteralTraduzida("D08G18Q00C00S00").DescricaoLiteral;
            viewLiteral.LiteralCondicoesAlteracao = LiteralTraduzida("D01G22Q05C14S00").DescricaoLiteral;
            viewLiteral.LiteralOutrasCaracteristicas = LiteralTraduzida("D01G22Q05C15S00").DescricaoLiteral;
            // Unlike the other captions, this one is a fixed Portuguese text and does not go
            // through LiteralTraduzida, so it does not change with the translation.
            viewLiteral.LiteralSaldoDevedor = "Saldo Devedor em Aberto";

            listaLiteral.Add(viewLiteral);

            #endregion

            #region Consultas as opções do quadro

            // These are direct casts, so each manager call must return an object that really is a
            // List<DetalheDominio>, or an InvalidCastException is thrown. The first overload
            // copies into new lists instead.
            List<DetalheDominio> lstTipoValorMobiliarioEmitido = (List<DetalheDominio>)Gerenciador.ListarValorMobiliario();
            List<DetalheDominio> lstRestricao = (List<DetalheDominio>)Gerenciador.ListarRestricaoCirculacao();
            List<DetalheDominio> lstConversibilidade = (List<DetalheDominio>)Gerenciador.ListarConversibilidade();
            List<DetalheDominio> lstPossibilidade = (List<DetalheDominio>)Gerenciador.ListarPossibilidadeResgate();

            #endregion

            #region Outros Valores Mobiliarios Emitidos

            // Records are listed by this._numeroSequencialDocumento, in the order the manager
            // returns them.
            foreach (Torvazo.Formularios.Entidades.OutrosValoresMobiliariosEmitidos item in Gerenciador.Listar(this._numeroSequencialDocumento))
            {
                viewEntidade = new ViewRelatorioOutrosValoresMobiliariosEmitidos();

                // Same by-name reflective copy as in the quotation report, so the same rule holds:
                // every public property of the record needs a matching writable property on this
                // view type.
                foreach (System.Reflection.PropertyInfo propriedade in item.GetType().GetProperties())
                    viewEntidade.GetType().GetProperty(propriedade.Name).SetValue(viewEntidade, propriedade.GetValue(item, null), null);

                // Each of the four option codes is resolved the same way. Find searches the
                // matching domain list by CodigoOpcao and gives an empty string when no option
                // matches. Then the record's own free-text companion field is copied.
                DetalheDominio tmpValorMobiliarioEmitido = lstTipoValorMobiliarioEmitido.Find(member => member.Dominio.CodigoOpcao == item.CodTipoValorMobiliarioEmitido);
                viewEntidade.DescricaoValorMobiliario = tmpValorMobiliarioEmitido == null ? string.Empty : tmpValorMobiliarioEmitido.DescricaoOpcaoDominio;
                viewEntidade.DescricaoValor = item.DescricaoValor;

                viewEntidade.QuantidadeValor = item.QuantidadeValor;
                viewEntidade.ValorMobiliario = item.ValorMobiliario;

                DetalheDominio tmpRestricao = lstRestricao.Find(member => member.Dominio.CodigoOpcao == item.RestricaoCirculacao);
                viewEntidade.DescricaoRestricao = tmpRestricao == null ? string.Empty : tmpRestricao.DescricaoOpcaoDominio;
                viewEntidade.DescricaoRestricaoCirculacao = item.DescricaoRestricaoCirculacao;

                DetalheDominio tmpConversibilidade = lstConversibilidade.Find(member => member.Dominio.CodigoOpcao == item.Conversibilidade);
                viewEntidade.DescricaoConversibilidade = tmpConversibilidade == null ? string.Empty : tmpConversibilidade.DescricaoOpcaoDominio;
                viewEntidade.DescricaoCondicaoConversibilidade = item.DescricaoCondicaoConversibilidade;

                DetalheDominio tmpPossibilidade = lstPossibilidade.Find(member => member.Dominio.CodigoOpcao == item.PossibilidadeResgate);
                viewEntidade.DescricaoPossibilidade = tmpPossibilidade == null ? string.Empty : tmpPossibilidade.DescricaoOpcaoDominio;
                viewEntidade.DescricaoHipoteseResgateCalculo = item.DescricaoHipoteseResgateCalculo;
                viewEntidade.IdentificacaoCaracteristicasValores = item.IdentificacaoCaracteristicasValores;
                viewEntidade.CondicoesAlteracaoDireitosAssegurados = item.CondicoesAlteracaoDireitosAssegurados;
                viewEntidade.OutrasCaracteristicasRelevantes = item.OutrasCaracteristicasRelevantes;
                viewEntidade.ValorSaldoDevedor = item.ValorSaldoDevedor;

                // Exibir is true only when this._documento.NumeroVersaoGrupoQuadroCampo is greater
                // than 2, so version 3 gives true and versions 1 or 2 give false. The value is the
                // same for every row of one document.
                viewEntidade.Exibir = (this._documento.NumeroVersaoGrupoQuadroCampo > 2) ? true : false;

                _Lista.Add(viewEntidade);
            }

            #endregion Outros Valores Mobiliarios Emitidos

            // The data sources here are named after the view types, not "lista" and "literais", to
            // match the dataset names of this .rdlc.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioOutrosValoresMobiliariosEmitidos", _Lista));
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioOutrosValoresMobiliariosEmitidosLiterais", listaLiteral));

            // With no records, RetornarRelatorio is not called and a zero-length array is
            // returned.
            if (_Lista.Count > 0)
            {
                relatorioPDF = RetornarRelatorio();
            }
            else
            {
                relatorioPDF = new Byte[0];
            }

            return relatorioPDF;
        }

        /// <summary>
        /// Builds the newer variant of the other-securities report from
        /// OutrosValoresMobiliariosEmitidos2016Gerenciador. Row mapping matches the previous
        /// overload. It adds a translated open-debt caption and, when RetornarDataInicioExSoUltimo
        /// returns a date in 2017 or later, investor-count captions and values. Returns the
        /// rendered bytes, or an empty array.
        /// </summary>
        private Byte[] PrepararRelatorio(TreeNodeRelatorio node
                                , RelatorioFormularioReferencia.ValoresMobiliarios.Partes.OutrosValoresMobiliariosEmitidosNovo relatorio)
        {
            Byte[] relatorioPDF = new Byte[0];

            NovoRelatorio(@"Referencia\RelatorioOutrosValoresMobiliariosEmitidosNovo.rdlc");

            List<Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioOutrosValoresMobiliariosEmitidosNovo> lista = new List<ViewRelatorioOutrosValoresMobiliariosEmitidosNovo>();
            List<Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia.ViewRelatorioOutrosValoresMobiliariosEmitidosNovoLiterais> listaLiteral = new List<ViewRelatorioOutrosValoresMobiliariosEmitidosNovoLiterais>();

            OutrosValoresMobiliariosEmitidos2016Gerenciador Gerenciador = new OutrosValoresMobiliariosEmitidos2016Gerenciador(this._documento);

            ViewRelatorioOutrosValoresMobiliariosEmitidosNovo viewEntidade = new ViewRelatorioOutrosValoresMobiliariosEmitidosNovo();

            #region Literais do Relatorio

            ViewRelatorioOutrosValoresMobiliariosEmitidosNovoLiterais viewLiteral = new ViewRelatorioOutrosValoresMobiliariosEmitidosNovoLiterais();

            // Dates are keyed here by this._documento.NumeroSequencialDocumento converted to int.
            // ListarDatas is called, and its result discarded, before any
            // RetornarDataInicioExSoUltimo call below; keep that order when moving these lines.
            var datasGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(this._documento.NumeroSequencialDocumento));
            datasGerenciador.ListarDatas();

            viewLiteral.LiteralTituloRelatorio = node.ToolTipText;
            viewLiteral.LiteralValorMobiliario = LiteralTraduzida("D01G22Q05C01S00").DescricaoLiteral;
            viewLiteral.LiteralDescricaoValoresMobiliarios = LiteralTraduzida("D01G22Q05C02S00").DescricaoLiteral;
            viewLiteral.LiteralDataEmissao = LiteralTraduzida("D01G22Q05C03S00").DescricaoLiteral;
            viewLiteral.LiteralDataVencimento = LiteralTraduzida("D01G22Q05C04S00").DescricaoLiteral;
            viewLiteral.LiteralQuantidade = LiteralTraduzida("D01G22Q05C05S00").DescricaoLiteral + "\n" + EscalaQuantidade(this._numeroSequencialDocumento);
            // The value caption uses a different key from the previous overload; the other shared
            // captions use the same keys.
            viewLiteral.LiteralValor = LiteralTraduzida("D08G18Q05C06S00").DescricaoLiteral + "\n" + EscalaMoeda(this._numeroSequencialDocumento);
            viewLiteral.LiteralRestricaoCirculacao = LiteralTraduzida("D01G22Q05C07S00").DescricaoLiteral;
            viewLiteral.LiteralDescricaoRestricao = LiteralTraduzida("D01G22Q05C09S00").DescricaoLiteral;
            viewLiteral.LiteralConversibilidade = LiteralTraduzida("D01G22Q05C08S00").DescricaoLiteral;
            viewLiteral.LiteralCondicaoConversibilidade = LiteralTraduzida("D01G22Q05C10S00").DescricaoLiteral;
            viewLiteral.LiteralPossibilidadeResgate = LiteralTraduzida("D01G22Q05C11S00").DescricaoLiteral;
            viewLiteral.LiteralHipoteseResgate = LiteralTraduzida("D01G22Q05C12S00").DescricaoLiteral;
            viewLiteral.LiteralIdentificacaoCaracteristicas = LiteralTraduzida("D08G18Q00C00S00").DescricaoLiteral;
            viewLiteral.LiteralCondicoesAlteracao = LiteralTraduzida("D01G22Q05C14S00").DescricaoLiteral;
            viewLiteral.LiteralOutrasCaracteristicas = LiteralTraduzida("D01G22Q05C15S00").DescricaoLiteral;
            viewLiteral.LiteralSaldoDevedorEmAberto = LiteralTraduzida("D08G18Q05C17S00").DescricaoLiteral;

            // Year gate: a start date in 2017 or later fills the three investor-count captions,
            // each with the quantity scale on a second line. For earlier years these captions are
            // not assigned here.
            if (datasGerenciador.RetornarDataInicioExSoUltimo().Year >= 2017)
            {
                viewLiteral.LiteralQuantidadePessoaFisica = LiteralTraduzida("D08G18Q05C19S00").DescricaoLiteral + "\n" + EscalaQuantidade(this._numeroSequencialDocumento);
                viewLiteral.LiteralQuantidadePessoaJuridica = LiteralTraduzida("D08G18Q05C20S00").DescricaoLiteral + "\n" + EscalaQuantidade(this._numeroSequencialDocumento);
                viewLiteral.LiteralQuantidadeInvestidor = LiteralTraduzida("D08G18Q05C21S00").DescricaoLiteral + "\n" + EscalaQuantidade(this._numeroSequencialDocumento);
            }

            // The caption list holds this single row whatever the year gate decided.
            listaLiteral.Add(viewLiteral);

            #endregion

            #region Consultas as opções do quadro

            List<DetalheDominio> lstTipoValorMobiliarioEmitido = (List<DetalheDominio>)Gerenciador.ListarValorMobiliario();
            List<DetalheDominio> lstRestricao = (List<DetalheDominio>)Gerenciador.ListarRestricaoCirculacao();
            List<DetalheDominio> lstConversibilidade = (List<DetalheDominio>)Gerenciador.ListarConversibilidade();
            List<DetalheDominio> lstPossibilidade = (List<DetalheDominio>)Gerenciador.ListarPossibilidadeResgate();

            #endregion

            #region Outros Valores Mobiliarios Emitidos

            // Items are read as Entidades.OutrosValoresMobiliariosEmitidos, so the 2016 manager's
            // Listar must yield objects of that type; the reflective copy then fills the newer
            // view by name.
            foreach (Torvazo.Formularios.Entidades.OutrosValoresMobiliariosEmitidos item in Gerenciador.Listar(this._numeroSequencialDocumento))
            {
                viewEntidade = new ViewRelatorioOutrosValoresMobiliariosEmitidosNovo();

                foreach (System.Reflection.PropertyInfo propriedade in item.GetType().GetProperties())
                    viewEntidade.GetType().GetProperty(propriedade.Name).SetValue(viewEntidade, propriedade.GetValue(item, null), null);

                // Option codes are resolved exactly as in the previous overload, with an empty
                // string for any unmatched code.
                DetalheDominio tmpValorMobiliarioEmitido = lstTipoValorMobiliarioEmitido.Find(member => member.Dominio.CodigoOpcao == item.CodTipoValorMobiliarioEmitido);
                viewEntidade.DescricaoValorMobiliario = tmpValorMobiliarioEmitido == null ? string.Empty : tmpValorMobiliarioEmitido.DescricaoOpcaoDominio;
                viewEntidade.DescricaoValor = item.DescricaoValor;

                viewEntidade.QuantidadeValor = item.QuantidadeValor;
                viewEntidade.ValorMobiliario = item.ValorMobiliario;

                DetalheDominio tmpRestricao = lstRestricao.Find(member => member.Dominio.CodigoOpcao == item.RestricaoCirculacao);
                viewEntidade.DescricaoRestricao = tmpRestricao == null ? string.Empty : tmpRestricao.DescricaoOpcaoDominio;
                viewEntidade.DescricaoRestricaoCirculacao = item.DescricaoRestricaoCirculacao;

                DetalheDominio tmpConversibilidade = lstConversibilidade.Find(member => member.Dominio.CodigoOpcao == item.Conversibilidade);
                viewEntidade.DescricaoConversibilidade = tmpConversibilidade == null ? string.Empty : tmpConversibilidade.DescricaoOpcaoDominio;
                viewEntidade.DescricaoCondicaoConversibilidade = item.DescricaoCondicaoConversibilidade;

                DetalheDominio tmpPossibilidade = lstPossibilidade.Find(member => member.Dominio.CodigoOpcao == item.PossibilidadeResgate);
                viewEntidade.DescricaoPossibilidade = tmpPossibilidade == null ? string.Empty : tmpPossibilidade.DescricaoOpcaoDominio;
                viewEntidade.DescricaoHipoteseResgateCalculo = item.DescricaoHipoteseResgateCalculo;
                viewEntidade.IdentificacaoCaracteristicasValores = item.IdentificacaoCaracteristicasValores;

                viewEntidade.CondicoesAlteracaoDireitosAssegurados = item.CondicoesAlteracaoDireitosAssegurados;
                viewEntidade.OutrasCaracteristicasRelevantes = item.OutrasCaracteristicasRelevantes;
                viewEntidade.ValorSaldoDevedor = item.ValorSaldoDevedor;

                // The same year gate is checked again for every row. Before 2017 the three counts
                // are set to -1 instead of the record's values; from 2017 on they are copied. A
                // start date in 2016 therefore gives -1, -1, -1 whatever the record holds.
                if (datasGerenciador.RetornarDataInicioExSoUltimo().Year < 2017)
                {
                    viewEntidade.QuantidadeInvestidor = -1;
                    viewEntidade.QuantidadePessoaFisica = -1;
                    viewEntidade.QuantidadePessoaJuridica = -1;
                }
                else
                {
                    viewEntidade.QuantidadeInvestidor = item.QuantidadeInvestidor;
                    viewEntidade.QuantidadePessoaFisica = item.QuantidadePessoaFisica;
                    viewEntidade.QuantidadePessoaJuridica = item.QuantidadePessoaJuridica;
                }

                

                lista.Add(viewEntidade);
            }

            #endregion Outros Valores Mobiliarios Emitidos

            // Named "lista" and "literais", as in the quotation report, to match this .rdlc's
            // datasets.
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", lista));
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listaLiteral));

            // An empty record list skips rendering and returns a zero-length array.
            if (lista.Count > 0)
            {
                relatorioPDF = RetornarRelatorio();
            }
            else
            {
                relatorioPDF = new Byte[0];
            }

            return relatorioPDF;
        }
        #endregion
    }
}
