/*
 * Builds the data sources for several sections of a registration-form report: service providers
 * for share bookkeeping, registration change reasons, auditors, investor relations directors or
 * equivalent persons, and shareholder departments. Each method fills a one-item list with
 * translated label texts and a list of row views. Rows are made by copying the public properties
 * of a source entity onto same-named view properties by reflection, then adding derived fields
 * such as formatted dates and the city, state and country names from RetornarMunicipio,
 * RetornarEstado and RetornarPais. Both lists are added to the viewer's LocalReport under fixed
 * names. The managers are scoped by the shared _numeroSequencialDocumento field, and four of the
 * five methods return their row count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Collections;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Relatorios.Views;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Core = System.Web;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Formularios;
using System.Reflection;
using System.Xml.Schema;
using Microsoft.Office.Interop.Excel;
using OVT.ControlExtensions;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : Torvazo.Formularios.Apresentacao.Formularios.FormularioBase
    {
        /// <summary>
        /// Produces one row per address of each provider, not one per provider. A provider with two
        /// addresses yields two rows, and a provider with no addresses yields none, so the returned
        /// count is the number of address rows.
        /// </summary>
        protected int PrepararRelatorioPrestadorServicoEscrituracaoAcoes(ReportViewer reportViewer)
        {
            List<ViewRelatorioPrestadorServicoEscrituracaoAcoes> listaPrestadores = new List<ViewRelatorioPrestadorServicoEscrituracaoAcoes>();
            List<ViewRelatorioPrestadorServicoEscrituracaoAcoesLiterais> listaPrestadoresLiterais = new List<ViewRelatorioPrestadorServicoEscrituracaoAcoesLiterais>();

            PrestadorServicoEscrituracaoAcaoGerenciador prestadoresGerenciador = new PrestadorServicoEscrituracaoAcaoGerenciador(this._numeroSequencialDocumento);

            // This first instance is never added to the list; the loop replaces it with a fresh
            // object per row so that each list entry is a distinct view.
            ViewRelatorioPrestadorServicoEscrituracaoAcoes viewRelatorioPrestador = new ViewRelatorioPrestadorServicoEscrituracaoAcoes();
            ViewRelatorioPrestadorServicoEscrituracaoAcoesLiterais viewRelatorioPrestadorLiteral = new ViewRelatorioPrestadorServicoEscrituracaoAcoesLiterais();
            viewRelatorioPrestadorLiteral.LiteralTituloRelatorio = this.LiteralTraduzida("RELATORIO_TITULO_RELATORIO_PRESTADO_SERVICO_ESCRITURACAO_ACAO").DescricaoLiteral;
            viewRelatorioPrestadorLiteral.LiteralPossuiPrestador = this.LiteralTraduzida("RELATORIO_POSSUI_PRESTADOR").DescricaoLiteral;
            viewRelatorioPrestadorLiteral.LiteralRazaoSocial = this.LiteralTraduzida("RELATORIO_RAZAO_SOCIAL").DescricaoLiteral;
            viewRelatorioPrestadorLiteral.LiteralCNPJ = this.LiteralTraduzida("RELATORIO_CNPJ").DescricaoLiteral;
            viewRelatorioPrestadorLiteral.LiteralNomeResponsavel = this.LiteralTraduzida("RELATORIO_NOME_RESPONSAVEL").DescricaoLiteral;
            // This label is fixed Portuguese text, not a LiteralTraduzida lookup, so it stays the
            // same whatever translation the other labels use.
            viewRelatorioPrestadorLiteral.LiteralEnderecoCorrespondencia = "Endereço de Atendimento";
            viewRelatorioPrestadorLiteral.LiteralPeriodoPrestacaoServico = this.LiteralTraduzida("RELATORIO_PERIODO_PRESTACAO_SERVICO").DescricaoLiteral;
            // The labels list always holds exactly this one item, whatever number of rows follows.
            listaPrestadoresLiterais.Add(viewRelatorioPrestadorLiteral);
            IList<PrestadorServicoEscrituracaoAcao> listaPrestadoresGerenciador = null;
            listaPrestadoresGerenciador = prestadoresGerenciador.CarregarListaTela(this._numeroSequencialDocumento);


            foreach (PrestadorServicoEscrituracaoAcao prestador in listaPrestadoresGerenciador)
            {
                // The cast requires ListarEnderecos to return a List at run time; any other IList
                // implementation throws InvalidCastException here.
                List<EnderecoPrestadorServicoEscrituracaoAcao> enderecosPrestador = (List<EnderecoPrestadorServicoEscrituracaoAcao>)prestadoresGerenciador.ListarEnderecos(
                this._numeroSequencialDocumento, prestador.NumeroSequencialPrestadorServicoEscrituracaoAcao);

                foreach (EnderecoPrestadorServicoEscrituracaoAcao end in enderecosPrestador)
                {
                    viewRelatorioPrestador = new ViewRelatorioPrestadorServicoEscrituracaoAcoes();

                    // Every public property of the address must exist on the view under the same
                    // name and with an assignable type. GetProperty returns null for a missing
                    // name, and the call then throws NullReferenceException. The assignments after
                    // this loop overwrite any copied values with the same names.
                    foreach (PropertyInfo property in end.GetType().GetProperties())
                    {
                        viewRelatorioPrestador.GetType().GetProperty(property.Name).
                            SetValue(viewRelatorioPrestador, property.GetValue(end, null), null);
                    }
                    // DateTime.MinValue stands for an unset date. With start 01/03/2020 and end
                    // 28/02/2021 the text is "01/03/2020 a 28/02/2021". With only the start set it
                    // is "01/03/2020", and with neither set it is empty. The end-date test comes
                    // first, so a set end date always produces the two-date form.
                    viewRelatorioPrestador.PeriodoPrestacaoServico = (prestador.DataFimPrestacaoServicoEscrituracaoAcao != DateTime.MinValue)
                        ? string.Format("{0} a {1}", Convert.ToDateTime(prestador.DataInicioPrestacaoServicoEscrituracaoAcao).ToString("dd/MM/yyyy"), Convert.ToDateTime(prestador.DataFimPrestacaoServicoEscrituracaoAcao.ToString()).ToString("dd/MM/yyyy"))
                        : (prestador.DataInicioPrestacaoServicoEscrituracaoAcao != DateTime.MinValue)
                            ? Convert.ToDateTime(prestador.DataInicioPrestacaoServicoEscrituracaoAcao).ToString("dd/MM/yyyy")
                            : string.Empty;

                    // Rows exist only for providers the manager returned, so the flag is "SIM" on
                    // every row.
                    viewRelatorioPrestador.PossuiPrestador = "SIM";
                    viewRelatorioPrestador.RazaoSocial = prestador.Pessoa.NomePessoa;
                    viewRelatorioPrestador.Cnpj = prestador.Pessoa.IdentificacaoPessoa.ToString();
                    // The responsible name comes from the address's contact, so it can differ
                    // between rows of the same provider.
                    viewRelatorioPrestador.NomeResponsavel = end.Contato;
                    viewRelatorioPrestador.PeriodoPrestacaoInicio = prestador.DataInicioPrestacaoServicoEscrituracaoAcao;
                    viewRelatorioPrestador.PeriodoPrestacaoFim = prestador.DataFimPrestacaoServicoEscrituracaoAcao;
                    // Reads end.CodigoCidade.Estado, so an address whose city or city state is
                    // null throws here before the lookup runs.
                    viewRelatorioPrestador.NomeCidade = RetornarMunicipio(end.CodigoCidade, end.CodigoCidade.Estado.CodigoEstado).NomeMunicipio;
                    viewRelatorioPrestador.NomeEstado = RetornarEstado(end.SiglaUnidadeFederativa).SiglaEstado;
                    viewRelatorioPrestador.NomePais = RetornarPais(end.CodigoPais).NomePais;

                    listaPrestadores.Add(viewRelatorioPrestador);
                }
            }


            // These names bind the lists to the report definition's datasets by name; renaming
            // either side without the other leaves the report without its data.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioPrestadorServicoEscrituracaoAcoes", listaPrestadores));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioPrestadorServicoEscrituracaoAcoesLiterais", listaPrestadoresLiterais));

            return listaPrestadores.Count;
        }

        /// <summary>
        /// Rows come from reason entities, one row per reason, copied wholly by reflection with no
        /// derived fields. Unlike the other sections, the labels here use DescricaoCompletaLiteral
        /// instead of DescricaoLiteral.
        /// </summary>
        protected int PrepararRelatorioAlteracaoCadastro(ReportViewer reportViewer)
        {
            List<ViewRelatorioAlteracaoCadastro> listaViewRelatorio = new List<ViewRelatorioAlteracaoCadastro>();
            List<ViewRelatorioAlteracaoCadastroLiterais> listaViewRelatorioLiterais = new List<ViewRelatorioAlteracaoCadastroLiterais>();

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this._numeroSequencialDocumento);

            ViewRelatorioAlteracaoCadastro viewRelatorioCadastro = null;
            ViewRelatorioAlteracaoCadastroLiterais viewRelatorioCadastroLiteral = new ViewRelatorioAlteracaoCadastroLiterais();

            // DescricaoCompletaLiteral is read here, while the other sections read
            // DescricaoLiteral from the same LiteralTraduzida lookup.
            viewRelatorioCadastroLiteral.LiteralProtocoloIPE = LiteralTraduzida("RELATORIO_PROTOCOLO_IPE").DescricaoCompletaLiteral;
            viewRelatorioCadastroLiteral.LiteralObjetoUltimasAlteracoes = LiteralTraduzida("RELATORIO_OBJETO_DAS_ULTIMAS_ALTERACOES_DO_CADASTRO").DescricaoCompletaLiteral;
            viewRelatorioCadastroLiteral.LiteralTituloRelatorio = LiteralTraduzida("RELATORIO_ALTERACAO_DO_CADASTRO").DescricaoCompletaLiteral;
            viewRelatorioCadastroLiteral.LiteralVersao = LiteralTraduzida("RELATORIO_VERSAO").DescricaoCompletaLiteral;

            listaViewRelatorioLiterais.Add(viewRelatorioCadastroLiteral);


            // The cast requires a List at run time. The second call's items are appended onto this
            // same list object, so rows from RetornarMotivosReapresentacaoDocumento come first and
            // rows from RetornarMotivosReapresentacaoDocumentoAnterior follow.
            List<MotivoReapresentacaoDocumento> listaMotivoReapresentacao = (List<MotivoReapresentacaoDocumento>)documentoGerenciador.RetornarMotivosReapresentacaoDocumento();

            listaMotivoReapresentacao.AddRange(documentoGerenciador.RetornarMotivosReapresentacaoDocumentoAnterior());

            foreach (MotivoReapresentacaoDocumento motivoReapresentacao in listaMotivoReapresentacao)
            {
                viewRelatorioCadastro = new ViewRelatorioAlteracaoCadastro();

                // Each property of the reason must exist on ViewRelatorioAlteracaoCadastro under
                // the same name; a missing one makes GetProperty return null and the SetValue call
                // throw.
                foreach (PropertyInfo property in motivoReapresentacao.GetType().GetProperties())
                {
                    viewRelatorioCadastro.GetType().GetProperty(property.Name).
                        SetValue(viewRelatorioCadastro, property.GetValue(motivoReapresentacao, null), null);
                }

                listaViewRelatorio.Add(viewRelatorioCadastro);
            }



            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioAlteracaoCadastro", listaViewRelatorio));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioAlteracaoCadastroLiterais", listaViewRelatorioLiterais));

            return listaViewRelatorio.Count;
        }


        /// <summary>
        /// Only the labels are filled. The rows data source is registered with a list that stays
        /// empty, and the method returns nothing, so callers get no count for this section.
        /// </summary>
        protected void PrepararRelatorioAuditores(ReportViewer reportViewer)
        {
            List<ViewRelatorioAuditores> listaViewRelatorio = new List<ViewRelatorioAuditores>();
            List<ViewRelatorioAuditoresLiterais> listaViewRelatorioLiterais = new List<ViewRelatorioAuditoresLiterais>();

            AuditorFormularioCadastralGerenciador gerenciador = new AuditorFormularioCadastralGerenciador(this._numeroSequencialDocumento);

            ViewRelatorioAuditores viewRelatorio = new ViewRelatorioAuditores();
            ViewRelatorioAuditoresLiterais viewRelatorioLiteral = new ViewRelatorioAuditoresLiterais();

            viewRelatorioLiteral.LiteralPossuiAuditor = this.LiteralTraduzida("RELATORIO_POSSUI_AUDITOR").DescricaoLiteral;
            viewRelatorioLiteral.LiteralCodigoNORROVIOAuditor = this.LiteralTraduzida("RELATORIO_CODIGO_NORROVIO").DescricaoLiteral;
            viewRelatorioLiteral.LiteralTituloRelatorio = this.LiteralTraduzida("RELATORIO_TITULO_AUDITOR").DescricaoLiteral;
            viewRelatorioLiteral.LiteralNomeRazaoSocial = this.LiteralTraduzida("RELATORIO_RAZAO_SOCIAL").DescricaoLiteral;
            viewRelatorioLiteral.LiteralCpfCnpj = LiteralTraduzida("RELATORIO_CPF_CNPJ").DescricaoLiteral;
            viewRelatorioLiteral.LiteralNomeResponsavelTecnico = this.LiteralTraduzida("RELATORIO_NOME_RESPONSAVEL_TECNICO").DescricaoLiteral;
            viewRelatorioLiteral.LiteralCpfResponsavelTecnico = this.LiteralTraduzida("RELATORIO_CPF_RESPONSAVEL_TECNICO").DescricaoLiteral;
            viewRelatorioLiteral.LiteralPeriodoPrestacaoServico = this.LiteralTraduzida("RELATORIO_PERIODO_PRESTACAO_SERVICO").DescricaoLiteral;
            listaViewRelatorioLiterais.Add(viewRelatorioLiteral);

            // Both sources are still registered so the report definition finds every dataset it
            // names, even though the rows list is empty.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioAuditores", listaViewRelatorio));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioAuditoresLiterais", listaViewRelatorioLiterais));
        }

        /// <summary>
        /// Produces one row per address of each director or equivalent person. Person,
        /// responsibility and date fields repeat on every address row of the same director.
        /// </summary>
        protected int PrepararRelatorioDRIPessoaEquiparada(ReportViewer reportViewer)
        {
            List<ViewRelatorioDRIPessoaEquiparada> listaViewRelatorio = new List<ViewRelatorioDRIPessoaEquiparada>();
            List<ViewRelatorioDRIPessoaEquiparadaLiterais> listaViewRelatorioLiterais = new List<ViewRelatorioDRIPessoaEquiparadaLiterais>();

            DiretorRelacaoInvestidorPessoaEquiparadaGerenciador diretorPessoaEquiparadaGerenciador = new DiretorRelacaoInvestidorPessoaEquiparadaGerenciador(this._numeroSequencialDocumento);

            ViewRelatorioDRIPessoaEquiparada viewRelatorioDiretor = new ViewRelatorioDRIPessoaEquiparada();
            ViewRelatorioDRIPessoaEquiparadaLiterais viewRelatorioDiretorLiteral = new ViewRelatorioDRIPessoaEquiparadaLiterais();

            viewRelatorioDiretorLiteral.TituloRelatorio = this.LiteralTraduzida("RELATORIO_TITULO_RELATORIO_DRI_OU_PESSOA_EQUIPARADA").DescricaoLiteral;
            viewRelatorioDiretorLiteral.Nome = this.LiteralTraduzida("RELATORIO_NOME").DescricaoLiteral;
            viewRelatorioDiretorLiteral.CPF = this.LiteralTraduzida("RELATORIO_CPFCNPJ").DescricaoLiteral;
            viewRelatorioDiretorLiteral.EnderecoCorrespondencia = this.LiteralTraduzida("RELATORIO_ENDERECO_PARA_CORRESPONDENCIA").DescricaoLiteral;
            viewRelatorioDiretorLiteral.InicioCondicaoResponsavel = this.LiteralTraduzida("D01G01Q06C06S00").DescricaoLiteral;
            viewRelatorioDiretorLiteral.TerminoCondicaoResponsavel = this.LiteralTraduzida("D01G01Q06C20S00").DescricaoLiteral;

            listaViewRelatorioLiterais.Add(viewRelatorioDiretorLiteral);

            // Each director's addresses are fetched with a separate ListarEnderecos call keyed by
            // the document number and NumeroDiretorRelacaoInvestidor.
            foreach (DiretorRelacaoInvestidorPessoaEquiparada diretor in diretorPessoaEquiparadaGerenciador.RetornarListaDiretorRelacaoInvestidorPessoaEquiparada())
            {
                List<EnderecoDiretorRelacaoInvestidor> enderecosDiretor = (List<EnderecoDiretorRelacaoInvestidor>)diretorPessoaEquiparadaGerenciador.ListarEnderecos(
                    this._numeroSequencialDocumento, diretor.NumeroDiretorRelacaoInvestidor);

                foreach (EnderecoDiretorRelacaoInvestidor end in enderecosDiretor)
                {
                    viewRelatorioDiretor = new ViewRelatorioDRIPessoaEquiparada();

                    // As in the other sections, every address property must have a same-named,
                    // assignable property on the view, or the reflection copy throws.
                    foreach (PropertyInfo property in end.GetType().GetProperties())
                    {
                        viewRelatorioDiretor.GetType().GetProperty(property.Name).
                            SetValue(viewRelatorioDiretor, property.GetValue(end, null), null);
                    }

                    viewRelatorioDiretor.Nome = diretor.Pessoa.NomePessoa;
                    // ListarTiposResponsabilidade is called and copied again for every address
                    // row. Find returns the first type whose Dominio.CodigoOpcao equals the
                    // director's code, or null when none matches, and that null becomes an empty
                    // description on the next line.
                    DetalheDominio detalhe = new List<DetalheDominio>(diretorPessoaEquiparadaGerenciador.ListarTiposResponsabilidade()).Find(d => d.Dominio.CodigoOpcao == diretor.CodigoTipoResponsabilidade);
                    viewRelatorioDiretor.TipoResponsavel = (detalhe == null) ? string.Empty : detalhe.DescricaoOpcaoDominio;
                    viewRelatorioDiretor.Cpf = diretor.Pessoa.IdentificacaoPessoa.ToString();
                    // An unset date (DateTime.MinValue) shows as empty; otherwise 5 July 2018
                    // shows as "05/07/2018". The end date below follows the same rule.
                    viewRelatorioDiretor.InicioCondicaoResponsavel = diretor.DataInicioCondicaoDiretorRelacaoInvestidor.Equals(DateTime.MinValue) ? string.Empty : diretor.DataInicioCondicaoDiretorRelacaoInvestidor.ToString("dd/MM/yyyy");
                    viewRelatorioDiretor.TerminoCondicaoResponsavel = diretor.DataFimCondicaoDiretorRelacaoInvestidor.Equals(DateTime.MinValue) ? string.Empty : diretor.DataFimCondicaoDiretorRelacaoInvestidor.ToString("dd/MM/yyyy");
                    // Throws if the address city or its Estado is null, since both are read before
                    // the lookup.
                    viewRelatorioDiretor.NomeCidade = RetornarMunicipio(end.CodigoCidade, end.CodigoCidade.Estado.CodigoEstado).NomeMunicipio;
                    viewRelatorioDiretor.NomeEstado = RetornarEstado(end.SiglaUnidadeFederativa).SiglaEstado;
                    viewRelatorioDiretor.NomePais = RetornarPais(end.CodigoPais).NomePais;
                    
                    listaViewRelatorio.Add(viewRelatorioDiretor);
                }
            }
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioDRIPessoaEquiparada", listaViewRelatorio));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioDRIPessoaEquiparadaLiterais", listaViewRelatorioLiterais));

            return listaViewRelatorio.Count;
        }

        /// <summary>
        /// Produces one row per address of each department. Department properties are copied first,
        /// then address properties, so when both share a name the address value wins.
        /// </summary>
        protected int PrepararRelatorioDepartamentoAcionista(ReportViewer reportViewer)
        {
            List<ViewRelatorioDepartamentoAcionista> listaViewRelatorio = new List<ViewRelatorioDepartamentoAcionista>();
            List<ViewRelatorioDepartamentoAcionistaLiterais> listaViewRelatorioLiterais = new List<ViewRelatorioDepartamentoAcionistaLiterais>();

            DepartamentoAcionistaGerenciador departamentoAcionistaGerenciador = new DepartamentoAcionistaGerenciador(this._numeroSequencialDocumento);


            ViewRelatorioDepartamentoAcionista viewRelatorioDepartamento = new ViewRelatorioDepartamentoAcionista();
            ViewRelatorioDepartamentoAcionistaLiterais viewRelatorioDepartamentoLiteral = new ViewRelatorioDepartamentoAcionistaLiterais();

            viewRelatorioDepartamentoLiteral.LiteralTituloRelatorio = this.LiteralTraduzida("RELATORIO_TITULO_RELATORIO_DEPARTAMENTO_ACIONISTA").DescricaoLiteral;
            viewRelatorioDepartamentoLiteral.LiteralContato = this.LiteralTraduzida("RELATORIO_CONTATO").DescricaoLiteral;
            viewRelatorioDepartamentoLiteral.LiteralPossuiDepartamentoAcionistas = this.LiteralTraduzida("RELATORIO_POSSUI_DEPARTAMENTO_ACIONISTA").DescricaoLiteral;
            viewRelatorioDepartamentoLiteral.LiteralEnderecoParaCorrenpondencia = this.LiteralTraduzida("RELATORIO_ENDERECO_PARA_CORRESPONDENCIA").DescricaoLiteral;
            viewRelatorioDepartamentoLiteral.LiteralDataInicioAtuacao = this.LiteralTraduzida("D01G01Q07C03S00").DescricaoLiteral;
            // The end-of-activity label is set only for documents whose reference year is before
            // 2019. A 2018 document gets it; a 2019 or later document leaves the property at the
            // view's default.
            if (_documento.DataReferenciaDocumento.Year < 2019)
                viewRelatorioDepartamentoLiteral.LiteralDataTerminoAtuacao = this.LiteralTraduzida("D01G01Q07C04S00").DescricaoLiteral;
            listaViewRelatorioLiterais.Add(viewRelatorioDepartamentoLiteral);

            // Set true at the start of each department and cleared after its first address row.
            // Only that first row carries the address label text, so the label shows once per
            // department.
            bool adicionarLiterais = false;
            foreach (DepartamentoAcionista_v2 dep in departamentoAcionistaGerenciador.RetornarDepartamentosAcionistas())
            {
                adicionarLiterais = true;
                foreach (EnderecoDepartamentoAcionista end in dep.EnderecosDepartamentoAcionista)
                {
                    viewRelatorioDepartamento = new ViewRelatorioDepartamentoAcionista();
                    foreach (PropertyInfo property in dep.GetType().GetProperties())
                    {
                        // The department copy is guarded: properties missing from the view or not
                        // readable are skipped, so the department may have extra properties.
                        if (viewRelatorioDepartamento.GetType().GetProperty(property.Name) != null && property.CanRead)
                        {
                            viewRelatorioDepartamento.GetType().GetProperty(property.Name).
                                SetValue(viewRelatorioDepartamento, property.GetValue(dep, null), null);
                        }
                    }
                    // The address copy has no such guard. Every address property must exist on the
                    // view, or GetProperty returns null and the call throws.
                    foreach (PropertyInfo property in end.GetType().GetProperties())
                    {
                        viewRelatorioDepartamento.GetType().GetProperty(property.Name).
                            SetValue(viewRelatorioDepartamento, property.GetValue(end, null), null);
                    }

                    // For department A with two addresses and department B with one, A's first row
                    // and B's row get the label, and A's second row gets an empty string.
                    viewRelatorioDepartamento.LiteralEnderecoParaCorrenpondencia = adicionarLiterais ? viewRelatorioDepartamentoLiteral.LiteralEnderecoParaCorrenpondencia : string.Empty;
                    adicionarLiterais = false;
                    viewRelatorioDepartamento.DataInicioAtuacaoFormatada = dep.DataInicioAtuacao.Equals(DateTime.MinValue) ? string.Empty : dep.DataInicioAtuacao.ToString("dd/MM/yyyy");
                    viewRelatorioDepartamento.DataFimAtuacaoFormatada = dep.DataFimAtuacao.Equals(DateTime.MinValue) ? string.Empty : dep.DataFimAtuacao.ToString("dd/MM/yyyy");
                    // The manager is asked again on each row. Its result maps to "SIM" when true
                    // and "NÃO" when false; a department with no addresses produces no row at all,
                    // so its flag never appears.
                    viewRelatorioDepartamento.PossuiDepartamentoAcionistas = (departamentoAcionistaGerenciador.RetornarExistenciaDepartamento())? "SIM" : "NÃO";
                    // The same null rule applies: the address city and its Estado must both be
                    // present.
                    viewRelatorioDepartamento.NomeCidade = RetornarMunicipio(end.CodigoCidade, end.CodigoCidade.Estado.CodigoEstado).NomeMunicipio;
                    viewRelatorioDepartamento.NomeEstado = RetornarEstado(end.SiglaUnidadeFederativa).SiglaEstado;
                    viewRelatorioDepartamento.NomePais = RetornarPais(end.CodigoPais).NomePais;

                    listaViewRelatorio.Add(viewRelatorioDepartamento);
                }
            }

            // The dataset names must match those in the report definition, and the returned count
            // covers address rows only.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioDepartamentoAcionista", listaViewRelatorio));
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("ListaViewRelatorioDepartamentoAcionistaLiterais", listaViewRelatorioLiterais));

            return listaViewRelatorio.Count;
        }
    }
}
