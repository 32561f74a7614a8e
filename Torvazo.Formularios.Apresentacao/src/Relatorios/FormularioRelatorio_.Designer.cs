using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Formularios;
using Microsoft.Reporting.WinForms;
using System.Transactions;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    partial class FormularioRelatorio_
    {
        #region Métodos

        /// <summary>
        /// Prepara os dados para exibição no relatório de justificativas
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.JustificativaNaoPreenchimento relatorio)
        {
            byte[] retorno = new byte[0];

            NovoRelatorio("Referencia\\RelatorioJustificativa.rdlc");
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioJustificativa> listaView = new List<Views.Referencia.ViewRelatorioJustificativa>();

            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioJustificativaLiterais> listaViewJustificativaLiterais = new List<Views.Referencia.ViewRelatorioJustificativaLiterais>();

            JustificativaFaltaInformacaoGerenciador jFInfoGer = new JustificativaFaltaInformacaoGerenciador(_numeroSequencialDocumento);

            Apresentacao.Relatorios.Views.Referencia.ViewRelatorioJustificativa justificativa = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioJustificativa();
            Apresentacao.Relatorios.Views.Referencia.ViewRelatorioJustificativaLiterais justificativaLiteral = new Views.Referencia.ViewRelatorioJustificativaLiterais();

            string[] coluna = node.FormularioAbrir.Split('|');

            if (coluna.Length > 2)
            {
                if (coluna[1] == "1")
                {
                    justificativaLiteral.TituloRelatorio = "DFs Individuais / " + node.ToolTipText;
                }
                else
                {
                    justificativaLiteral.TituloRelatorio = "DFs Consolidadas / " + node.ToolTipText;
                }
            }
            else
            {
                justificativaLiteral.TituloRelatorio = node.ToolTipText;
            }

            justificativaLiteral.JustificativaDocumento = LiteralTraduzida("JUSTIFICATIVA_DOCUMENTO").DescricaoCompletaLiteral;
            listaViewJustificativaLiterais.Add(justificativaLiteral);

            List<JustificativaFaltaInformacao> listaGeral = (List<JustificativaFaltaInformacao>)jFInfoGer.ListarJustificativas();

            JustificativaFaltaInformacao item = listaGeral.Find(member => 
                {
                    if (node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3")
                    {
                        int emissoesDescricao = 0;
                        if (node.CodigoGrupoQuadroCampo == 200 || node.CodigoGrupoQuadroCampo == 201)
                    {
                            emissoesDescricao = 175;
                    }
                        else if (node.CodigoGrupoQuadroCampo == 202 || node.CodigoGrupoQuadroCampo == 203)
                    {
                        emissoesDescricao = 118;
                    }

                        return member.CodigoGrupoQuadroCampo == emissoesDescricao &&
                        member.CodigoTipoDocumento == node.CodigoTipoDocumento &&
                        member.CodigoTipoGrupoQuadroCampo.ToString() == "2" &&
                        member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo;
                }
                    else
                {
                        return member.CodigoGrupoQuadroCampo == node.CodigoGrupoQuadroCampo &&
                member.CodigoTipoDocumento == node.CodigoTipoDocumento &&
                member.CodigoTipoGrupoQuadroCampo.ToString() == node.Arvore.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &&
                member.NumeroVersaoGrupoQuadroCampo == node.NumeroVersaoGrupoQuadroCampo;
                    }
                });

            if (item != null)
            {
                justificativa = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioJustificativa();
                foreach (PropertyInfo propertyInfo in item.GetType().GetProperties())
                {
                    justificativa.GetType().GetProperty(propertyInfo.Name).SetValue(justificativa, propertyInfo.GetValue(item, null), null);
                }
                listaView.Add(justificativa);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("lista", listaView));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaViewJustificativaLiterais));

            retorno = listaView.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição no relatorio de obrigacoes
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.InformacoesFinanceirasSelecionadas.Partes.Obrigacao relatorio)
        {
            byte[] retorno = new byte[0];
            NovoRelatorio("Referencia\\RelatorioObrigacao.rdlc");
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacao> listaView = new List<Views.Referencia.ViewRelatorioObrigacao>();
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacao> listaViewAtual = new List<Views.Referencia.ViewRelatorioObrigacao>();
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacao> listaViewUltimo = new List<Views.Referencia.ViewRelatorioObrigacao>();
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacaoLiterais> listaViewLiteral = new List<Views.Referencia.ViewRelatorioObrigacaoLiterais>();

            ObrigacaoGerenciador obrigacaoGerenciador = new ObrigacaoGerenciador(_numeroSequencialDocumento);
            Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacao dados = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacao();
            Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacaoLiterais literais = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacaoLiterais();

            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumento));
            datasExerciciosSociaisGerenciador.ListarDatas();

            decimal somatoriaInformacoesInferiorAtual = 0;
            decimal somatoriaInformacoesUmATresAtual = 0;
            decimal somatoriaInformacoesTresACincoAtual = 0;
            decimal somatoriaInformacoesSuperiorAtual = 0;
            decimal somatoriaInformacoesInferiorUltimo = 0;
            decimal somatoriaInformacoesUmATresUltimo = 0;
            decimal somatoriaInformacoesTresACincoUltimo = 0;
            decimal somatoriaInformacoesSuperiorUltimo = 0;
            decimal somatoriaInformacoesTotal = 0;
            string observacaoExSoAtual = string.Empty;
            string observacaoExSoUltimo = string.Empty;

            List<Divida> listaDividaGeral = ((List<Divida>)obrigacaoGerenciador.ListarObrigacao()).FindAll(member =>
                                        member.ExercicioSocial.NumeroExercicioSocial == 1 || member.ExercicioSocial.NumeroExercicioSocial == 2);

            foreach (Divida item in listaDividaGeral)
            {
                dados = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioObrigacao();
                foreach (PropertyInfo propertyInfo in item.GetType().GetProperties())
                {
                    if (item.ExercicioSocial.NumeroExercicioSocial == 1)
                    {
                        DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilPeriodo1GerEmCurso = 
                        new DataUltimaInformacaoContabilGerenciador(Convert.ToInt32(_numeroSequencialDocumento), item.ExercicioSocial.NumeroExercicioSocial);
                        dataUltimaInformacaoContabilPeriodo1GerEmCurso.RetornarDataFim();

                        if (dataUltimaInformacaoContabilPeriodo1GerEmCurso.RetornarDataFim() != default(DateTime))
                        {
                            literais.ExercicioAtual = string.Format("{0} ({1})", LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral, dataUltimaInformacaoContabilPeriodo1GerEmCurso.RetornarDataFim().ToString("dd/MM/yyyy"));
                        }
                        else
                        {
                            literais.ExercicioAtual = string.Empty;
                        }
                    }

                    dados.GetType().GetProperty(propertyInfo.Name).SetValue(dados, propertyInfo.GetValue(item, null), null);
                    somatoriaInformacoesTotal = item.ValorDividaInferiorAUmAno + item.ValorDividaUmATresAnos + item.ValorDividaTresACincoAnos + item.ValorDividaSuperiorACincoAnos;
                }

                if (item.ExercicioSocial.NumeroExercicioSocial == 1)
                {
                    dados.DataExercicioSocialFormatado = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().ToString("dd/MM/yyyy");
                    observacaoExSoAtual = datasExerciciosSociaisGerenciador.RetornarObservacaoExercicioSocial(item.ExercicioSocial.NumeroExercicioSocial);
                }
                else if (item.ExercicioSocial.NumeroExercicioSocial == 2)
                {
                    dados.DataExercicioSocialFormatado = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy");
                    observacaoExSoUltimo = datasExerciciosSociaisGerenciador.RetornarObservacaoExercicioSocial(item.ExercicioSocial.NumeroExercicioSocial);
                }

                dados.Total = somatoriaInformacoesTotal.ToString("#,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

                dados.DescricaoTipoObrigacao = item.CodigoTipoObrigacao.DescricaoOpcaoDominio;
                dados.DescricaoTipoGarantia = item.CodigoTipoGarantia.DescricaoOpcaoDominio;
                dados.DescricaoOutrasGarantias = item.DescricaoOutrasGarantias;

                listaView.Add(dados);

                if (item.ExercicioSocial.NumeroExercicioSocial == 1)
                {
                    somatoriaInformacoesInferiorAtual = somatoriaInformacoesInferiorAtual + item.ValorDividaInferiorAUmAno;
                    somatoriaInformacoesUmATresAtual = somatoriaInformacoesUmATresAtual + item.ValorDividaUmATresAnos;
                    somatoriaInformacoesTresACincoAtual = somatoriaInformacoesTresACincoAtual + item.ValorDividaTresACincoAnos;
                    somatoriaInformacoesSuperiorAtual = somatoriaInformacoesSuperiorAtual + item.ValorDividaSuperiorACincoAnos;

                    listaViewAtual.Add(dados);
                }
                if (item.ExercicioSocial.NumeroExercicioSocial == 2)
                {
                    somatoriaInformacoesInferiorUltimo = somatoriaInformacoesInferiorUltimo + item.ValorDividaInferiorAUmAno;
                    somatoriaInformacoesUmATresUltimo = somatoriaInformacoesUmATresUltimo + item.ValorDividaUmATresAnos;
                    somatoriaInformacoesTresACincoUltimo = somatoriaInformacoesTresACincoUltimo + item.ValorDividaTresACincoAnos;
                    somatoriaInformacoesSuperiorUltimo = somatoriaInformacoesSuperiorUltimo + item.ValorDividaSuperiorACincoAnos;

                    listaViewUltimo.Add(dados);
                }
            }

            decimal somatorioTotalAtual = somatoriaInformacoesInferiorAtual + somatoriaInformacoesUmATresAtual + somatoriaInformacoesTresACincoAtual + somatoriaInformacoesSuperiorAtual;
            decimal somatorioTotalUltimo = somatoriaInformacoesInferiorUltimo + somatoriaInformacoesUmATresUltimo + somatoriaInformacoesTresACincoUltimo + somatoriaInformacoesSuperiorUltimo;

            literais.TituloRelatorio = node.ToolTipText;

            literais.Moeda = EscalaMoeda(_numeroSequencialDocumento);

            if (string.IsNullOrEmpty(literais.ExercicioAtual))
            {
                literais.ExercicioAtual = (literais.ExercicioAtual = (datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso() == default(DateTime) ? string.Empty : datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().ToString("dd/MM/yyyy")));
                literais.ExercicioAtual = 
                    string.Format("{0} ({1})", LiteralTraduzida("ULTIMA_INFORMACAO_CONTABIL").DescricaoLiteral, literais.ExercicioAtual);
            }

            literais.ExercicioUltimo = (datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo() == default(DateTime) ? string.Empty : datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoUltimo().ToString("dd/MM/yyyy"));

            if (literais.ExercicioUltimo.Trim() != string.Empty)
                literais.ExercicioUltimo =
                    string.Format("{0} ({1})", LiteralTraduzida("D02G22Q03C01S00").DescricaoLiteral, literais.ExercicioUltimo);
            literais.ExercicioSocial =
                LiteralTraduzida("D02G04Q10C01S00").DescricaoLiteral;

            literais.TipoObrigacao =
                LiteralTraduzida("D08G03Q08C02S00").DescricaoLiteral;
            literais.TipoGarantia =
                LiteralTraduzida("D08G03Q08C03S00").DescricaoLiteral;
            literais.ObrigacaoInferiorAUmAno =
                LiteralTraduzida("D02G04Q10C03S02").DescricaoLiteral;
            literais.ObrigacaoUmATresAnos =
                LiteralTraduzida("D02G04Q10C03S03").DescricaoLiteral;
            literais.ObrigacaoTresACincoAnos =
                LiteralTraduzida("D02G04Q10C03S04").DescricaoLiteral;
            literais.ObrigacaoSuperiorACincoAnos =
                LiteralTraduzida("D02G04Q10C03S05").DescricaoLiteral;
            literais.Observacao =
                LiteralTraduzida("D01G04Q10C04S00").DescricaoLiteral;
            literais.DescricaoOutrasGarantias =
                LiteralTraduzida("D08G03Q08C04S00").DescricaoCompletaLiteral;
            literais.Total = "Total";
            

            // Atual
            literais.TotalObrigacaoInferiorUmAnoAtual = somatoriaInformacoesInferiorAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.TotalObrigacaoUmATresAnosAtual = somatoriaInformacoesUmATresAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.TotalObrigacaoTresACincoAnosAtual = somatoriaInformacoesTresACincoAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.TotalObrigacaoSuperiorACincoAnosAtual = somatoriaInformacoesSuperiorAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.ObservacaoDescricaoAtual = observacaoExSoAtual;

            // Ultimo
            literais.ObservacaoDescricaoUltimo = observacaoExSoUltimo;
            literais.TotalObrigacaoInferiorUmAnoUltimo = somatoriaInformacoesInferiorUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.TotalObrigacaoUmATresAnosUltimo = somatoriaInformacoesUmATresUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.TotalObrigacaoTresACincoAnosUltimo = somatoriaInformacoesTresACincoUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);
            literais.TotalObrigacaoSuperiorACincoAnosUltimo = somatoriaInformacoesSuperiorUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

            // Somatoria
            literais.SomatoriaFinalAtual = somatorioTotalAtual > 0 ? somatorioTotalAtual.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura) : string.Empty;
            literais.SomatoriaFinalUltimo = somatorioTotalUltimo.ToString("###,###,###,###,###,##0.00", Torvazo.Formularios.Entidades.Idioma.Cultura);

            listaViewLiteral.Add(literais);


            // Atual
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaAtual", listaViewAtual));

            // Ultimo
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("listaUltimo", listaViewUltimo));

            // Literais
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("literais", listaViewLiteral));

            retorno = listaView.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para o relatorio de ativos intangiveis.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioFormularioReferencia.AtivosRelevantes.Partes.AtivosIntangiveis relatorio)
        {
            byte[] retorno = new byte[0];
            NovoRelatorio("Referencia\\RelatorioAtivosIntangiveis.rdlc");
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioAtivosIntangiveis> listaView = new List<Views.Referencia.ViewRelatorioAtivosIntangiveis>();
            List<Apresentacao.Relatorios.Views.Referencia.ViewRelatorioAtivosIntangiveisLiteral> listaViewLiteral = new List<Views.Referencia.ViewRelatorioAtivosIntangiveisLiteral>();

            #region temporario

            AtivosIntangiveisGerenciador g = new AtivosIntangiveisGerenciador(_documento);
            Apresentacao.Relatorios.Views.Referencia.ViewRelatorioAtivosIntangiveis dados = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioAtivosIntangiveis();
            Apresentacao.Relatorios.Views.Referencia.ViewRelatorioAtivosIntangiveisLiteral literal = new Views.Referencia.ViewRelatorioAtivosIntangiveisLiteral();


            literal.LiteralTituloRelatorio = node.ToolTipText;
            literal.LiteralDescricaoTipo = LiteralTraduzida("D01G10Q02C01S00").DescricaoLiteral;
            literal.LiteralAtivo = LiteralTraduzida("D01G10Q02C02S00").DescricaoLiteral;
            literal.LiteralEventosPodemCausarPerdas = LiteralTraduzida("D01G10Q02C05S00").DescricaoLiteral;
            literal.LiteralDuracao = LiteralTraduzida("D01G10Q02C04S00").DescricaoLiteral;
            literal.LiteralConsequenciasPerdas = LiteralTraduzida("D01G10Q02C06S00").DescricaoLiteral;

            listaViewLiteral.Add(literal);


            List<DetalheDominio> ddDomanial = (List<DetalheDominio>)g.ListarCodigoTipoAtivosIntangiveisDominio();
            

            foreach (var item in g.Listar())
            {
                dados = new Apresentacao.Relatorios.Views.Referencia.ViewRelatorioAtivosIntangiveis();
                foreach (PropertyInfo propertyInfo in item.GetType().GetProperties())
                {
                    dados.GetType().GetProperty(propertyInfo.Name).SetValue(dados, propertyInfo.GetValue(item, null), null);
                }


                DetalheDominio dadoselecionado = ddDomanial.Find(member => member.Dominio.CodigoOpcao == item.CodigoTipo);
                dados.DescricaoTipo = dadoselecionado != null ? dadoselecionado.DescricaoOpcaoDominio : string.Empty;
                dados.Ativo = item.Ativo;
                dados.EventosPodemCausarPerdas = item.EventosPodemCausarPerdas;
                dados.ConsequenciasPerdas = item.ConsequenciasPerdas;

                listaView.Add(dados);
            }

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewAtivosIntangiveis", listaView));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("ListaViewAtivosIntangiveisLiteral", listaViewLiteral));

            #endregion

            retorno = listaView.Count > 0 ? RetornarRelatorio() : new byte[0];

            return retorno;
        }


        /// <summary>
        /// Prepara os dados para exibição no relatorio de motivos de reapresentacao trimestral.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.MotivosDeReapresentacao relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioMotivosReapresentacao relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioMotivosReapresentacao())
            {
                relatorioGer.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição no relatorio de composicao do capital.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DadosDaEmpresa.Partes.ComposicaoDoCapital relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDadosComposicaoCapital relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDadosComposicaoCapital())
            {
                relatorioGer.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibicao no relatorio de caracteristicasDaEmpresa
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DadosDaEmpresa.Partes.CaracteristicasDaEmpresa relatorio)
        {
            return new byte[0];
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio de proventos em dinheiro.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DadosDaEmpresa.Partes.ProventosEmDinheiro relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioProventosEmDinheiro relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioProventosEmDinheiro())
            {
                relatorioGer.PrepararRelatorio(reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.ToolTipText));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio do balanco patrimonial - Ativo.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.BalancoPatrimonialAtivo relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio do balanco patrimonial - Passivo.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.BalancoPatrimonialPassivo relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio da demonstracao do resultado.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDoResultado relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio da demonstracao do resultado abrangente.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDoResultadoAbrangente relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio do fluxo de caixa.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDoFluxoDeCaixa relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio da demonstracao do valor adicionado.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDeValorAdicionado relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1}", node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        /// <summary>
        /// Prepara os dados para exibição do relatorio da demonstracao das mutacoes do patrimonio liquido - Acumulado do Atual Exercicio.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelatorioInformacoesTrimestrais.DFsIndividuaisLS.Partes.DemonstracaoDasMutacoesDoPatrimonioLiquido.Partes.AcumuladoDoAtualExercicio relatorio)
        {
            byte[] retorno = new byte[0];

            using (Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira relatorioGer = new Torvazo.Formularios.Apresentacao.Relatorios.ItrDfp.RelatorioDemonstracaoFinanceira())
            {
                relatorioGer.PrepararRelatorio((FormularioMdi)MdiParent, reportViewer1, node, string.Format("{0} / {1} / {2}", node.Parent.Parent.Text, node.Parent.Text, node.Text));
                retorno = relatorioGer.Count > 0 ? RetornarRelatorio() : new byte[0];
            }

            return retorno;
        }

        #endregion
    }
}
