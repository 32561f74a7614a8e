/*
 * Builds three RDLC reports as byte arrays, and C# overload resolution picks one by the static
 * type of the second argument: CargoFuncaoNovo, CargoFuncaoNovo2018 or RelacoesFamiliares. Each
 * overload follows the same order. It calls NovoRelatorio with a report path, then fills a one-row
 * list of heading texts from LiteralTraduzida and the tree node's tooltip. Next it reads entities
 * through a manager built on the form's _documento, filtered by _numeroSequencialDocumento, and
 * maps each entity onto a view row by reflection plus explicit assignments. Finally it attaches
 * both lists to reportViewer1.LocalReport and renders through RetornarRelatorio only when at least
 * one row exists.
 */
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public partial class FormularioRelatorio_ : FormularioBase
    {
        #region [ Métodos ]

        /// <summary>
        /// Produces the committee-member report with one row per AdministradorMembroConselhoFiscal.
        /// The value of relatorio is not read, because its type only selects this overload. Returns
        /// an empty array when the manager lists no members, so a caller can detect "nothing to
        /// show" by Length == 0.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, CargoFuncaoNovo relatorio)
        {
            // Starts as an empty array and is overwritten by the result at the end of the method.
            var conteudoRelatorio = new Byte[0];
            // Called first, before any ReportDataSource is added to reportViewer1.LocalReport in
            // this method.
            NovoRelatorio("Referencia\\RelatorioCargoFuncoesMembrosComiteNovo.rdlc");

            // Rows for the report's detail dataset, with one entry added per member in the loop
            // below.
            var viewCargoFuncao = new List<ViewRelatorioCargoFuncoesMembrosComiteNovo>();
            // The headings dataset holds a single row, so the report can read every label from its
            // first row.
            var viewCargoFuncaoLiterais = new List<ViewRelatorioCargoFuncoesMembrosComiteNovoLiterais>();
            // One manager serves all lookups in this method: the domain lists, the per-member
            // cargo list and the member list itself.
            var administradorMembroConselhoFiscalNovoGerenciador = new AdministradorMembroConselhoFiscalNovoGerenciador(_documento);
            var viewRelatorioCargoFuncoesMembros = new ViewRelatorioCargoFuncoesMembrosComiteNovo();
            var viewRelatorioCargoFuncoesMembrosLiterais = new ViewRelatorioCargoFuncoesMembrosComiteNovoLiterais();

            //Preparando textos explicativos
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralTituloRelatorio = node.ToolTipText;
            // Each label comes from LiteralTraduzida(key).DescricaoLiteral. If a lookup returned
            // null, reading DescricaoLiteral would throw before any row is built.
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralAdministrador = LiteralTraduzida("D01G13Q09C01S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralNomeMembro = LiteralTraduzida("NOME_MEMBRO").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralCpf = LiteralTraduzida("CPF_MEMBRO").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralDataNascimentoMembro = LiteralTraduzida("D08G12Q05C01S03").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralProfissaoMembro = LiteralTraduzida("PROFISSAO_MEMBRO").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralCargoAdministracao = LiteralTraduzida("D01G13Q09C02S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralOrgaoAdministracao = LiteralTraduzida("ORGAO_ADMINISTRACAO").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralCargoEletivoOcupado = LiteralTraduzida("D01G13Q09C03S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralDescricaoOutrosCargosEletivosOcupados = LiteralTraduzida("D01G13Q09C04S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralDataEleicao = LiteralTraduzida("D01G13Q09C05S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralDataPosse = LiteralTraduzida("D01G13Q09C06S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralPrazoMandato = LiteralTraduzida("D01G13Q09C07S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralEleitoPeloControlador = LiteralTraduzida("D01G13Q09C08S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralOutrosCargoFuncaoExercida = LiteralTraduzida("OUTROS_CARGOS_FUNCOES").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralCurriculoMembro = LiteralTraduzida("D08G12Q05C03S00").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralNumeroMandatosConsecutivos = LiteralTraduzida("D08G12Q05C02S08").DescricaoLiteral;
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralPercentualParticipacaoReunioes = LiteralTraduzida("D08G12Q05C02S09").DescricaoLiteral;
            // LiteralCargoFuncaoExercida uses the same key as
            // LiteralDescricaoOutrosCargosEletivosOcupados, so both columns show the same heading
            // text.
            viewRelatorioCargoFuncoesMembrosLiterais.LiteralCargoFuncaoExercida = LiteralTraduzida("D01G13Q09C04S00").DescricaoLiteral;
            // Added once, outside the member loop, so the headings list stays at exactly one row
            // whatever the member count.
            viewCargoFuncaoLiterais.Add(viewRelatorioCargoFuncoesMembrosLiterais);

            // Fetched once, before the loop, and reused for every member. The explicit cast throws
            // InvalidCastException if the manager returns any other IEnumerable than a
            // List<DetalheDominio>.
            var listaTipoOrgao = (List<DetalheDominio>)administradorMembroConselhoFiscalNovoGerenciador.ListarTipoOrgao();
            var listaEleito = (List<DetalheDominio>)administradorMembroConselhoFiscalNovoGerenciador.ListarEleitoPeloControlador();

            // The iteration order of Listar decides the row order in the report. An empty result
            // leaves viewCargoFuncao empty, and the method returns an empty array.
            foreach (AdministradorMembroConselhoFiscal administradorMembroConselhoFiscal in administradorMembroConselhoFiscalNovoGerenciador.Listar(_numeroSequencialDocumento))
            {
                //Preparando linhas
                viewRelatorioCargoFuncoesMembros = new ViewRelatorioCargoFuncoesMembrosComiteNovo();

                // Copies every public property of the entity's runtime type onto the same-named
                // property of the view. The view must declare a settable, type-compatible property
                // for each one. Otherwise GetProperty returns null and SetValue throws
                // NullReferenceException, or SetValue throws ArgumentException on a type mismatch.
                // The assignments that follow run after this copy and so take precedence.
                foreach (var c in administradorMembroConselhoFiscal.GetType().GetProperties())
                    viewRelatorioCargoFuncoesMembros.GetType().GetProperty(c.Name).SetValue(viewRelatorioCargoFuncoesMembros, c.GetValue(administradorMembroConselhoFiscal, null), null);

                // PessoaMembro must be non-null here, or the row mapping throws
                // NullReferenceException.
                viewRelatorioCargoFuncoesMembros.NomeMembro = administradorMembroConselhoFiscal.PessoaMembro.NomePessoa;
                viewRelatorioCargoFuncoesMembros.NumeroCpf = administradorMembroConselhoFiscal.PessoaMembro.IdentificacaoPessoa;
                viewRelatorioCargoFuncoesMembros.DescricaoProfissao = administradorMembroConselhoFiscal.DescricaoProfissao;

                // List.Find returns the first domain entry whose CodigoOpcao equals the member's
                // organ code, or null. On null the organ description keeps whatever the reflection
                // copy left.
                var texto = listaTipoOrgao.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);
                if (texto != null)
                {
                    viewRelatorioCargoFuncoesMembros.DescricaoOrgaoAdministracao = texto.DescricaoOpcaoDominio;
                }

                // The cargo list depends on the member's organ code, so it is queried per member
                // rather than cached like the two lists above.
                List<DetalheDominio> listaCargoFuncaoExercida = (List<DetalheDominio>)administradorMembroConselhoFiscalNovoGerenciador.ListarCargoOcupado(administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);

                if (listaCargoFuncaoExercida != null)
                {
                    // Looks up the exercised function within the cargo list for this organ. No
                    // match leaves DescricaoCargoOcupado as copied.
                    DetalheDominio funcaoExercida = listaCargoFuncaoExercida.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida);
                    if (funcaoExercida != null)
                    {
                        // Codes 19, 29 and 39 take the second branch. Both branches run only when
                        // funcaoExercida is non-null, so both assign
                        // funcaoExercida.DescricaoOpcaoDominio.
                        if (administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 19
                            && administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 29
                            && administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 39)
                        {
                            viewRelatorioCargoFuncoesMembros.DescricaoCargoOcupado = funcaoExercida == null ? string.Empty : funcaoExercida.DescricaoOpcaoDominio;

                        }
                        else
                        {
                            viewRelatorioCargoFuncoesMembros.DescricaoCargoOcupado = funcaoExercida == null ? administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida : funcaoExercida.DescricaoOpcaoDominio;
                        }
                    }

                }
                // Set unconditionally, whatever the cargo lookup above found.
                viewRelatorioCargoFuncoesMembros.DescricaoCargoFuncaoExercida = administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida;

                viewRelatorioCargoFuncoesMembros.PrazoMandato = administradorMembroConselhoFiscal.PrazoMandato;

                // The same first-match lookup as for the organ, now on the elected-by-controller
                // code. A miss leaves DescricaoEleito as copied.
                var eleito = listaEleito.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodEleitoPeloControlador);
                if (eleito != null)
                {
                    viewRelatorioCargoFuncoesMembros.DescricaoEleito = eleito.DescricaoOpcaoDominio;
                }
                viewRelatorioCargoFuncoesMembros.DescricaoOutroCargoFuncaoExercida = administradorMembroConselhoFiscal.DescricaoOutroCargoFuncaoExercida;
                viewRelatorioCargoFuncoesMembros.DescricaoCv = administradorMembroConselhoFiscal.DescricaoCv;
                viewRelatorioCargoFuncoesMembros.DataNascimento = administradorMembroConselhoFiscal.DataNascimento;
                viewRelatorioCargoFuncoesMembros.QteMandatosConsecutivos = administradorMembroConselhoFiscal.QteMandatosConsecutivos;
                viewRelatorioCargoFuncoesMembros.PercParticipacaoReunioes = administradorMembroConselhoFiscal.PercParticipacaoReunioes;
                // A fresh view object is created at the top of each iteration, so every added row
                // is a distinct instance.
                viewCargoFuncao.Add(viewRelatorioCargoFuncoesMembros);
            }

            // The first argument is the dataset name the RDLC looks for. Here it is the view class
            // name, not "lista" as in the other two overloads.
            reportViewer1.LocalReport.DataSources.Add(
                    new ReportDataSource("ViewRelatorioCargoFuncoesMembrosComiteNovo", viewCargoFuncao));

            reportViewer1.LocalReport.DataSources.Add(
                new ReportDataSource("ViewRelatorioCargoFuncoesMembrosComiteNovoLiterais", viewCargoFuncaoLiterais));

            // Rendering is skipped for zero rows, and new Byte[0] is returned instead.
            conteudoRelatorio = viewCargoFuncao.Count > 0 ? RetornarRelatorio() : new Byte[0];

            return conteudoRelatorio;
        }

        /// <summary>
        /// Produces the variant report that adds conviction columns. A member with no convictions
        /// yields one row; a member with N convictions yields N rows, one per Condenacao. The
        /// relatorio value is not read, because its type only selects this overload.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, CargoFuncaoNovo2018 relatorio)
        {
            var conteudoRelatorio = new Byte[0];
            // Loads the 2018 report definition; its datasets are named "lista" and "literais"
            // below.
            NovoRelatorio("Referencia\\RelatorioCargoFuncoesMembrosComiteNovo2018.rdlc");

            var lista = new List<ViewRelatorioCargoFuncoesMembrosComiteNovo2018>();
            var literais = new List<ViewRelatorioCargoFuncoesMembrosComiteNovo2018Literais>();
            var adminMembroNovo = new AdministradorMembroConselhoFiscalNovoGerenciador(_documento);
            var viewNovo = new ViewRelatorioCargoFuncoesMembrosComiteNovo2018();
            var viewNovoLiterais = new ViewRelatorioCargoFuncoesMembrosComiteNovo2018Literais();

            //Preparando textos explicativos
            viewNovoLiterais.LiteralTituloRelatorio = node.ToolTipText;
            // Same label keys and lookups as the CargoFuncaoNovo overload, written into the 2018
            // literals view.
            viewNovoLiterais.LiteralAdministrador = LiteralTraduzida("D01G13Q09C01S00").DescricaoLiteral;
            viewNovoLiterais.LiteralNomeMembro = LiteralTraduzida("NOME_MEMBRO").DescricaoLiteral;
            viewNovoLiterais.LiteralCpf = LiteralTraduzida("CPF_MEMBRO").DescricaoLiteral;
            viewNovoLiterais.LiteralDataNascimentoMembro = LiteralTraduzida("D08G12Q05C01S03").DescricaoLiteral;
            viewNovoLiterais.LiteralProfissaoMembro = LiteralTraduzida("PROFISSAO_MEMBRO").DescricaoLiteral;
            viewNovoLiterais.LiteralCargoAdministracao = LiteralTraduzida("D01G13Q09C02S00").DescricaoLiteral;
            viewNovoLiterais.LiteralOrgaoAdministracao = LiteralTraduzida("ORGAO_ADMINISTRACAO").DescricaoLiteral;
            viewNovoLiterais.LiteralCargoEletivoOcupado = LiteralTraduzida("D01G13Q09C03S00").DescricaoLiteral;
            viewNovoLiterais.LiteralDescricaoOutrosCargosEletivosOcupados = LiteralTraduzida("D01G13Q09C04S00").DescricaoLiteral;
            viewNovoLiterais.LiteralDataEleicao = LiteralTraduzida("D01G13Q09C05S00").DescricaoLiteral;
            viewNovoLiterais.LiteralDataPosse = LiteralTraduzida("D01G13Q09C06S00").DescricaoLiteral;
            viewNovoLiterais.LiteralPrazoMandato = LiteralTraduzida("D01G13Q09C07S00").DescricaoLiteral;
            viewNovoLiterais.LiteralEleitoPeloControlador = LiteralTraduzida("D01G13Q09C08S00").DescricaoLiteral;
            viewNovoLiterais.LiteralOutrosCargoFuncaoExercida = LiteralTraduzida("OUTROS_CARGOS_FUNCOES").DescricaoLiteral;
            viewNovoLiterais.LiteralCurriculoMembro = LiteralTraduzida("D08G12Q05C03S00").DescricaoLiteral;
            viewNovoLiterais.LiteralNumeroMandatosConsecutivos = LiteralTraduzida("D08G12Q05C02S08").DescricaoLiteral;
            viewNovoLiterais.LiteralPercentualParticipacaoReunioes = LiteralTraduzida("D08G12Q05C02S09").DescricaoLiteral;
            viewNovoLiterais.LiteralCargoFuncaoExercida = LiteralTraduzida("D01G13Q09C04S00").DescricaoLiteral;
            // These two headings are fixed strings, not looked up through LiteralTraduzida.
            viewNovoLiterais.LiteralDescricaoTipoCondenacao = "Tipo de Condenação";
            viewNovoLiterais.LiteralDescricaoCondenacao = "Descrição da Condenação";
            literais.Add(viewNovoLiterais);

            // Loaded once before the member loop and shared by both the no-conviction and the
            // per-conviction paths.
            var listaTipoOrgao = (List<DetalheDominio>)adminMembroNovo.ListarTipoOrgao();
            var listaEleito = (List<DetalheDominio>)adminMembroNovo.ListarEleitoPeloControlador();

            foreach (AdministradorMembroConselhoFiscal administradorMembroConselhoFiscal in adminMembroNovo.Listar(_numeroSequencialDocumento))
            {
                // Reset for each member, so i counts convictions within one member only. The first
                // conviction row of every member sees i == 0.
                int i = 0;
                // A null list and an empty list are treated alike: both produce a single row
                // without conviction data.
                if (administradorMembroConselhoFiscal.lstCondenacao == null || administradorMembroConselhoFiscal.lstCondenacao.Count == 0)
                {
                    //Preparando linhas
                    viewNovo = new ViewRelatorioCargoFuncoesMembrosComiteNovo2018();

                    // Same reflection copy as the other overload. The entity's lstCondenacao
                    // property is also copied, so the 2018 view must declare a property with that
                    // name too.
                    foreach (var c in administradorMembroConselhoFiscal.GetType().GetProperties())
                        viewNovo.GetType().GetProperty(c.Name).SetValue(viewNovo, c.GetValue(administradorMembroConselhoFiscal, null), null);

                    // From here on the single row is filled exactly like a row in the
                    // CargoFuncaoNovo overload.
                    viewNovo.NomeMembro = administradorMembroConselhoFiscal.PessoaMembro.NomePessoa;
                    viewNovo.NumeroCpf = administradorMembroConselhoFiscal.PessoaMembro.IdentificacaoPessoa;
                    viewNovo.DescricaoProfissao = administradorMembroConselhoFiscal.DescricaoProfissao;

                    var texto = listaTipoOrgao.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);
                    if (texto != null)
                    {
                        viewNovo.DescricaoOrgaoAdministracao = texto.DescricaoOpcaoDominio;
                    }

                    List<DetalheDominio> listaCargoFuncaoExercida = (List<DetalheDominio>)adminMembroNovo.ListarCargoOcupado(administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);

                    if (listaCargoFuncaoExercida != null)
                    {
                        DetalheDominio funcaoExercida = listaCargoFuncaoExercida.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida);
                        if (funcaoExercida != null)
                        {
                            // As in the CargoFuncaoNovo overload, codes 19, 29 and 39 branch
                            // apart, but both branches assign the found entry's description.
                            if (administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 19
                                && administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 29
                                && administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 39)
                            {
                                viewNovo.DescricaoCargoOcupado = funcaoExercida == null ? string.Empty : funcaoExercida.DescricaoOpcaoDominio;

                            }
                            else
                            {
                                viewNovo.DescricaoCargoOcupado = funcaoExercida == null ? administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida : funcaoExercida.DescricaoOpcaoDominio;
                            }
                        }

                    }
                    viewNovo.DescricaoCargoFuncaoExercida = administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida;

                    viewNovo.PrazoMandato = administradorMembroConselhoFiscal.PrazoMandato;

                    var eleito = listaEleito.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodEleitoPeloControlador);
                    if (eleito != null)
                    {
                        viewNovo.DescricaoEleito = eleito.DescricaoOpcaoDominio;
                    }
                    viewNovo.DescricaoOutroCargoFuncaoExercida = administradorMembroConselhoFiscal.DescricaoOutroCargoFuncaoExercida;
                    viewNovo.DescricaoCv = administradorMembroConselhoFiscal.DescricaoCv;
                    viewNovo.DataNascimento = administradorMembroConselhoFiscal.DataNascimento;
                    viewNovo.QteMandatosConsecutivos = administradorMembroConselhoFiscal.QteMandatosConsecutivos;
                    viewNovo.PercParticipacaoReunioes = administradorMembroConselhoFiscal.PercParticipacaoReunioes;
                    // PossuiDetalhes false marks a row with no conviction data, and
                    // ExibirPrincipal true lets the report show the member block on it.
                    viewNovo.PossuiDetalhes = false;
                    viewNovo.ExibirPrincipal = true;
                    lista.Add(viewNovo);
                }
                else
                {
                    // Builds one row per conviction. For a member with three convictions the loop
                    // runs with i = 0, 1 and 2, producing three rows. Only the first of them gets
                    // ExibirPrincipal true.
                    foreach (Condenacao condenacao in administradorMembroConselhoFiscal.lstCondenacao)
                    {
                        //Preparando linhas
                        viewNovo = new ViewRelatorioCargoFuncoesMembrosComiteNovo2018();

                        // Runs for every conviction row, so even rows after the first carry all
                        // values copied by reflection from the member entity.
                        foreach (var c in administradorMembroConselhoFiscal.GetType().GetProperties())
                            viewNovo.GetType().GetProperty(c.Name).SetValue(viewNovo, c.GetValue(administradorMembroConselhoFiscal, null), null);

                        // Only the first row gets the values from nested objects and lookups, such
                        // as NomeMembro, NumeroCpf and the organ, cargo and eleito descriptions.
                        // Later rows keep only what the reflection copy set, and they still need
                        // PessoaMembro only if i == 0.
                        if (i == 0)
                        {
                            viewNovo.NomeMembro = administradorMembroConselhoFiscal.PessoaMembro.NomePessoa;
                            viewNovo.NumeroCpf = administradorMembroConselhoFiscal.PessoaMembro.IdentificacaoPessoa;
                            viewNovo.DescricaoProfissao = administradorMembroConselhoFiscal.DescricaoProfissao;

                            var texto = listaTipoOrgao.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);
                            if (texto != null)
                            {
                                viewNovo.DescricaoOrgaoAdministracao = texto.DescricaoOpcaoDominio;
                            }

                            // The cargo list is queried only once per member with convictions,
                            // because this block runs only for i == 0.
                            List<DetalheDominio> listaCargoFuncaoExercida = (List<DetalheDominio>)adminMembroNovo.ListarCargoOcupado(administradorMembroConselhoFiscal.CodTipoOrgaoAdministracao);

                            if (listaCargoFuncaoExercida != null)
                            {
                                DetalheDominio funcaoExercida = listaCargoFuncaoExercida.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida);
                                if (funcaoExercida != null)
                                {
                                    if (administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 19
                                        && administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 29
                                        && administradorMembroConselhoFiscal.CodTipoOrgaoFuncaoExercida != 39)
                                    {
                                        viewNovo.DescricaoCargoOcupado = funcaoExercida == null ? string.Empty : funcaoExercida.DescricaoOpcaoDominio;

                                    }
                                    else
                                    {
                                        viewNovo.DescricaoCargoOcupado = funcaoExercida == null ? administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida : funcaoExercida.DescricaoOpcaoDominio;
                                    }
                                }

                            }
                            viewNovo.DescricaoCargoFuncaoExercida = administradorMembroConselhoFiscal.DescricaoCargoFuncaoExercida;

                            viewNovo.PrazoMandato = administradorMembroConselhoFiscal.PrazoMandato;

                            var eleito = listaEleito.Find(member => member.Dominio.CodigoOpcao == administradorMembroConselhoFiscal.CodEleitoPeloControlador);
                            if (eleito != null)
                            {
                                viewNovo.DescricaoEleito = eleito.DescricaoOpcaoDominio;
                            }
                            viewNovo.DescricaoOutroCargoFuncaoExercida = administradorMembroConselhoFiscal.DescricaoOutroCargoFuncaoExercida;
                            viewNovo.DescricaoCv = administradorMembroConselhoFiscal.DescricaoCv;
                            viewNovo.DataNascimento = administradorMembroConselhoFiscal.DataNascimento;
                            viewNovo.QteMandatosConsecutivos = administradorMembroConselhoFiscal.QteMandatosConsecutivos;
                            viewNovo.PercParticipacaoReunioes = administradorMembroConselhoFiscal.PercParticipacaoReunioes;
                        }

                        // For i = 0 this is true and for i = 1, 2 and onward it is false, marking
                        // the rows that belong to the member's first row.
                        viewNovo.ExibirPrincipal = i == 0 ? true : false;
                        // The conviction fields are set on every row, including the first, so each
                        // row shows its own conviction.
                        viewNovo.TipoCondenacao = condenacao.DescTipoCondenacao;
                        viewNovo.DescricaoCondenacao = condenacao.DescricaoCondenacao;
                        // Every row produced in this branch is marked as having details, in
                        // contrast with the no-conviction row above.
                        viewNovo.PossuiDetalhes = true;

                        lista.Add(viewNovo);
                        // Incremented after Add, so the next conviction of the same member is no
                        // longer treated as the first.
                        i++;
                    }
                }


            }

            // The dataset names "lista" and "literais" must match those declared in
            // RelatorioCargoFuncoesMembrosComiteNovo2018.rdlc.
            reportViewer1.LocalReport.DataSources.Add(
                    new ReportDataSource("lista", lista));

            reportViewer1.LocalReport.DataSources.Add(
                new ReportDataSource("literais", literais));

            // Counts rows, not members. A single member with two convictions gives a Count of 2,
            // and rendering proceeds.
            conteudoRelatorio = lista.Count > 0 ? RetornarRelatorio() : new Byte[0];

            return conteudoRelatorio;
        }

        /// <summary>
        /// Produces the family-relations report with one row per RelacaoConjugal, each showing
        /// person A and person B with name, CPF, company and cargo. The relatorio value is not
        /// read, because its type only selects this overload.
        /// </summary>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, RelacoesFamiliares relatorio)
        {
            var conteudoRelatorio = new Byte[0];
            NovoRelatorio("Referencia\\RelatorioRelacaoConjugal.rdlc");

            var lista = new List<ViewRelatorioRelacaoConjugal>();
            var listaLiterais = new List<ViewRelatorioRelacaoConjugalLiterais>();
            // The second constructor argument is passed as true; the manager's handling of it is
            // not part of this method.
            var relacaoConjugalNovo = new RelacaoConjugalGerenciador(_documento, true);
            var viewNovo = new ViewRelatorioRelacaoConjugal();
            var viewNovoLiterais = new ViewRelatorioRelacaoConjugalLiterais();

            //Preparando textos explicativos
            viewNovoLiterais.TituloRelatorio = node.ToolTipText;
            // Nine labels are read through LiteralTraduzida, and the title comes from
            // node.ToolTipText like in the other overloads.
            viewNovoLiterais.Nome = LiteralTraduzida("D02G13Q10C03S00").DescricaoLiteral;
            viewNovoLiterais.Cpf = LiteralTraduzida("D02G13Q10C04S00").DescricaoLiteral;
            viewNovoLiterais.Cargo = LiteralTraduzida("D02G13Q10C07S00").DescricaoLiteral;
            viewNovoLiterais.RazaoSocial = LiteralTraduzida("D01G13Q11C00S00").DescricaoLiteral;
            viewNovoLiterais.Cnpj = LiteralTraduzida("D02G13Q10C06S00").DescricaoLiteral;
            viewNovoLiterais.PessoaRelacionadaA = LiteralTraduzida("D02G13Q10C01S00").DescricaoLiteral;
            viewNovoLiterais.PessoaRelacionadaB = LiteralTraduzida("D02G13Q10C02S00").DescricaoLiteral;
            viewNovoLiterais.Parentesco = LiteralTraduzida("D02G13Q10C08S00").DescricaoLiteral;
            viewNovoLiterais.Observacao = LiteralTraduzida("D02G13Q10C09S00").DescricaoLiteral;
            // A single headings row, added once before the data loop.
            listaLiterais.Add(viewNovoLiterais);

            // Row numbers start at 1. Three relations listed in order get NumeroRegistro 1, 2 and
            // 3.
            int numeroRegistro = 1;
            // An empty result leaves lista empty, and the method returns an empty array without
            // rendering.
            foreach (RelacaoConjugal relacaoConjugal in relacaoConjugalNovo.Listar(_numeroSequencialDocumento))
            {
                //Preparando linhas
                viewNovo = new ViewRelatorioRelacaoConjugal();

                // Same reflection copy as the other overloads: every public property of the
                // RelacaoConjugal runtime type needs a settable, same-named, compatible property
                // on ViewRelatorioRelacaoConjugal.
                foreach (var c in relacaoConjugal.GetType().GetProperties())
                    viewNovo.GetType().GetProperty(c.Name).SetValue(viewNovo, c.GetValue(relacaoConjugal, null), null);

                // Set after the copy, so it overrides any NumeroRegistro value the entity might
                // have supplied.
                viewNovo.NumeroRegistro = numeroRegistro;
                // PessoaAdministrador, PessoaEmpresaAdministrador, PessoaRelacaoConjugal and
                // PessoaEmpresaRelacaoConjugal must all be non-null, or the mapping throws
                // NullReferenceException.
                viewNovo.Nome_a = relacaoConjugal.PessoaAdministrador.NomePessoa;
                viewNovo.Cpf_a = relacaoConjugal.PessoaAdministrador.IdentificacaoPessoa;
                // For the company objects, NomePessoa feeds the RazaoSocial column and
                // IdentificacaoPessoa feeds the Cnpj column.
                viewNovo.RazaoSocial_a = relacaoConjugal.PessoaEmpresaAdministrador.NomePessoa;
                viewNovo.Cnpj_a = relacaoConjugal.PessoaEmpresaAdministrador.IdentificacaoPessoa;
                viewNovo.Cargo_a = relacaoConjugal.FuncaoAdministrador;
                // The _b columns mirror the _a columns, but they are read from the related person
                // and that person's company.
                viewNovo.Nome_b = relacaoConjugal.PessoaRelacaoConjugal.NomePessoa;
                viewNovo.Cpf_b = relacaoConjugal.PessoaRelacaoConjugal.IdentificacaoPessoa;
                viewNovo.Cargo_b = relacaoConjugal.FuncaoRelacaoConjugal;
                viewNovo.RazaoSocial_b = relacaoConjugal.PessoaEmpresaRelacaoConjugal.NomePessoa;
                viewNovo.Cnpj_b = relacaoConjugal.PessoaEmpresaRelacaoConjugal.IdentificacaoPessoa;
                lista.Add(viewNovo);

                // Incremented after Add, so the numbering matches the order in which Listar
                // returns the relations.
                numeroRegistro++;
            }


            // The dataset names must match RelatorioRelacaoConjugal.rdlc; these two names are the
            // same as in the 2018 overload.
            reportViewer1.LocalReport.DataSources.Add(
                    new ReportDataSource("lista", lista));

            reportViewer1.LocalReport.DataSources.Add(
                new ReportDataSource("literais", listaLiterais));

            // As in the other overloads, rendering happens only when at least one row exists;
            // otherwise an empty byte array is returned.
            conteudoRelatorio = lista.Count > 0 ? RetornarRelatorio() : new Byte[0];

            return conteudoRelatorio;
        }

        #endregion [ Métodos ]

    }
}
