/*
 * Builds three committee and administration reports as byte arrays from the member data of the
 * current document. Each PrepararRelatorio overload follows the same sequence. It calls
 * NovoRelatorio with a report definition path and fills a single-row list of labels through
 * LiteralTraduzida. It then builds one view row per record, loaded by a manager created from
 * _documento. Each row is filled first by copying same-named properties through reflection, then
 * by explicit mapping and domain-code lookups. Both lists are attached to
 * reportViewer1.LocalReport, and RetornarRelatorio runs only when at least one data row exists.
 */
using Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using static Torvazo.Formularios.Apresentacao.Relatorios.RelatorioFormularioReferencia.AssembleiaEAdministracao.Partes;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    /// <summary>
    /// Classe que representa o relatorio do formualrio de referencia e do pdf
    /// referente ao frame Assembleia e Administração
    /// </summary>
    public partial class FormularioRelatorio_ : Formularios.FormularioBase
    {
        #region Membros Inclusive

        /// <summary>
        /// Prepara o relatorio 
        /// </summary>
        /// <param name="node">Treenode</param>
        /// <param name="relatorio">Informações do relatorio</param>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ComposicaoDosComitesNovo relatorio)
        {
            // The empty array set here is always replaced by the result at the end. A caller
            // therefore receives either the rendered report or a zero-length array, never null.
            byte[] result = new byte[0];


            // The report definition is chosen before any data source is added. The
            // ReportDataSource names attached at the end must match the dataset names declared in
            // this .rdlc file.
            NovoRelatorio("Referencia\\RelatorioMembrosComiteNovo.rdlc");

            #region [ Variáveis ]

            // The first list receives one view per committee member. The second list receives
            // exactly one label object, which the report reads as its single header row.
            List<ViewRelatorioMembrosComiteNovo> listViewRelatorioMembrosComite =
                new List<ViewRelatorioMembrosComiteNovo>();
            List<ViewRelatorioMembrosComiteNovoLiterais> listViewRelatorioMembrosComiteLiterais =
                new List<ViewRelatorioMembrosComiteNovoLiterais>();

            // The manager is built from _documento. It supplies both the member records and the
            // domain lists that turn stored codes into descriptions.
            MembroComiteNovoGerenciador _membroComite = new MembroComiteNovoGerenciador(_documento);

            // This initial instance is replaced inside the loop before it is ever filled.
            ViewRelatorioMembrosComiteNovo _dados = new ViewRelatorioMembrosComiteNovo();

            ViewRelatorioMembrosComiteNovoLiterais _literais = new ViewRelatorioMembrosComiteNovoLiterais();

            #endregion

            #region [ Literais ]

            // The report title is taken from the tooltip of the tree node that requested the
            // report. The remaining labels come from LiteralTraduzida by key, except for the fixed
            // text of LiteralParticipante.
            _literais.LiteralTituloRelatorio = node.ToolTipText;
            _literais.LiteralParticipante = "PARTICIPANTE";
            _literais.LiteralNomeMembro = LiteralTraduzida("D01G13Q08C01S00").DescricaoLiteral;
            _literais.LiteralCpf = LiteralTraduzida("D01G13Q08C02S00").DescricaoLiteral;
            _literais.LiteralIdadeMembro = LiteralTraduzida("D08G12Q05C01S03").DescricaoLiteral;
            _literais.LiteralProfissaoMembro =
                LiteralTraduzida("D01G13Q08C04S00").DescricaoLiteral;
            _literais.LiteralCargoComite = LiteralTraduzida("CARGO_NO_COMITE").DescricaoLiteral;
            _literais.LiteralTipoComite = LiteralTraduzida("TIPO_COMITE").DescricaoLiteral;
            _literais.LiteralDescricaoOutrosComites =
                LiteralTraduzida("DESCRICAO_OUTROS_COMITES").DescricaoLiteral;
            _literais.LiteralCargoOcupado = LiteralTraduzida("CARGO_OCUPADO").DescricaoLiteral;
            _literais.LiteralDescricaoOutrosCargosOcupados =
                LiteralTraduzida("DESCRICAO_OUTROS_CARGOS_OCUPADOS").DescricaoLiteral;
            _literais.LiteralDataEleicao = LiteralTraduzida("DATA_ELEICAO").DescricaoLiteral;
            _literais.LiteralDataPosse = LiteralTraduzida("DATA_POSSE").DescricaoLiteral;
            _literais.LiteralPrazoMandato = LiteralTraduzida("PRAZO_MANDATO").DescricaoLiteral;
            _literais.LiteralOutrosCargoFuncaoExercida =
                LiteralTraduzida("D01G13Q08C05S00").DescricaoLiteral;
            _literais.LiteralExperienciaProfissional =
                LiteralTraduzida("D08G12Q05C03S00").DescricaoLiteral;
            _literais.LiteralQteMandatosConsecutivoss =
                LiteralTraduzida("D08G12Q05C02S08").DescricaoLiteral;
            _literais.LiteralPercParticipacaoReunioes =
                LiteralTraduzida("D08G12Q05C02S09").DescricaoLiteral;

            // Only this one label object is added, so the literals data source always holds a
            // single row, even when there are no members.
            listViewRelatorioMembrosComiteLiterais.Add(_literais);

            #endregion

            #region [ Preenche dados das views ]

            // The casts require ListarTipoComite and ListarCargoOcupado to return actual
            // List<DetalheDominio> instances; any other collection type throws
            // InvalidCastException. Both lists are loaded once and reused for every member.
            List<DetalheDominio> listaForTipoComite =
                (List<DetalheDominio>)_membroComite.ListarTipoComite();
            List<DetalheDominio> listaForCargoOcupado = (List<DetalheDominio>)_membroComite.ListarCargoOcupado();

            // Members are loaded for the document identified by _numeroSequencialDocumento.
            var listaMembroComite = _membroComite.Listar(_numeroSequencialDocumento);

            foreach (var membro in listaMembroComite)
            {
                // A fresh view is needed on every pass because the list stores references. Reusing
                // one instance would leave every row showing the last member.
                _dados = new ViewRelatorioMembrosComiteNovo();

                // Every public property of the member entity is copied to the view property with
                // the same name. The view must declare each of these properties with a writable,
                // assignable type: GetProperty returns null for a missing name, and SetValue then
                // throws. Explicit assignments below run afterwards and overwrite any copied
                // value.
                var properties = membro.GetType().GetProperties();
                foreach (var item in properties)
                {
                    _dados.GetType().GetProperty(item.Name).SetValue(_dados, item.GetValue(membro, null), null);
                }

                // Name and CPF sit on the nested PessoaMembro, which the flat reflection copy
                // cannot reach, so PessoaMembro must not be null for any member.
                _dados.NomeMembro = membro.PessoaMembro.NomePessoa;
                _dados.NumeroCpf = membro.PessoaMembro.IdentificacaoPessoa;
                _dados.DataNascimento = membro.DataNascimento;
                _dados.DescricaoProfissao = membro.DescricaoProfissao;

                // The committee type code is resolved against the domain list by CodigoOpcao.
                // List.Find returns null when there is no match, and in that case the description
                // is simply left as it was.
                var tpcomite = listaForTipoComite.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoComite);
                if (tpcomite != null)
                {
                    _dados.DescricaoTipoComite = tpcomite.DescricaoOpcaoDominio;
                }

                _dados.DescricaoOutroComite = membro.DescricaoOutroComite;

                // If the position code is not found, DescricaoCargo keeps the value copied by
                // reflection, which is the entity's own DescricaoCargo text. For example, with
                // CodTipoCargo 7 and no option 7, the row shows the free text. With a match, the
                // domain description replaces it.
                var cargo = listaForCargoOcupado.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoCargo);
                if (cargo != null)
                {
                    _dados.DescricaoCargo = cargo.DescricaoOpcaoDominio;
                }

                // The view and entity names cross here: the view's DescricaoOutroCargo takes the
                // entity's DescricaoCargo, and OutrosCargoFuncaoExercida takes the entity's
                // DescricaoOutroCargo. The report layout depends on this exact mapping.
                _dados.DescricaoOutroCargo = membro.DescricaoCargo;
                _dados.PrazoMandato = membro.PrazoMandato;
                _dados.OutrosCargoFuncaoExercida = membro.DescricaoOutroCargo;
                _dados.ExperienciaProfissional = membro.ExperienciaProfissional;
                _dados.QteMandatosConsecutivos = membro.QteMandatosConsecutivos;
                _dados.PercParticipacaoReunioes = membro.PercParticipacaoReunioes;

                listViewRelatorioMembrosComite.Add(_dados);
            }

            #endregion

            // The names given to these data sources are the dataset names the report definition
            // binds to. The data sources are added even when the member list is empty.
            reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioMembrosComiteNovo", listViewRelatorioMembrosComite));
            reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioMembrosComiteNovoLiterais", listViewRelatorioMembrosComiteLiterais));

            // With no members, rendering is skipped entirely and an empty array is returned. For
            // example, three members produce three rows and a rendered report, while zero members
            // produce new byte[0].
            result = listViewRelatorioMembrosComite.Count > 0 ? RetornarRelatorio() : new byte[0];

            return result;
        }

        #endregion

        #region Membros Inclusive 18

        /// <summary>
        /// Prepara o relatorio 
        /// </summary>
        /// <param name="node">Treenode</param>
        /// <param name="relatorio">Informações do relatorio</param>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ComposicaoDosComitesNovo2018 relatorio)
        {
            byte[] result = new byte[0];


            // This variant uses a separate report definition whose datasets are named "lista" and
            // "literais", matching the data sources attached at the end of this method.
            NovoRelatorio("Referencia\\RelatorioMembrosComiteNovo2018.rdlc");

            #region [ Variáveis ]

            var listViewRelatorioMembrosComite    = new List<ViewRelatorioMembrosComiteNovo2018>();
            var listViewRelatorioMembrosComLitera = new List<ViewRelatorioMembrosComiteNovo2018Literais>();

            var membroComite = new MembroComiteNovoGerenciador(_documento);
            var dados        = new ViewRelatorioMembrosComiteNovo2018();
            var literais     = new ViewRelatorioMembrosComiteNovo2018Literais();
            var listViewCondenacao = new List<ViewRelatorioCondenacao>();

            #endregion

            #region [ Literais ]

            // The labels repeat those of the earlier committee report. Three more are added for
            // audit type and condemnation details.
            literais.LiteralTituloRelatorio                 = node.ToolTipText;
            literais.LiteralParticipante                    = "PARTICIPANTE";
            literais.LiteralNomeMembro                      = LiteralTraduzida("D01G13Q08C01S00").DescricaoLiteral;
            literais.LiteralCpf                             = LiteralTraduzida("D01G13Q08C02S00").DescricaoLiteral;
            literais.LiteralIdadeMembro                     = LiteralTraduzida("D08G12Q05C01S03").DescricaoLiteral;
            literais.LiteralProfissaoMembro                 = LiteralTraduzida("D01G13Q08C04S00").DescricaoLiteral;
            literais.LiteralCargoComite                     = LiteralTraduzida("CARGO_NO_COMITE").DescricaoLiteral;
            literais.LiteralTipoComite                      = LiteralTraduzida("TIPO_COMITE").DescricaoLiteral;
            literais.LiteralDescricaoOutrosComites          = LiteralTraduzida("DESCRICAO_OUTROS_COMITES").DescricaoLiteral;
            literais.LiteralCargoOcupado                    = LiteralTraduzida("CARGO_OCUPADO").DescricaoLiteral;
            literais.LiteralDescricaoOutrosCargosOcupados   = LiteralTraduzida("DESCRICAO_OUTROS_CARGOS_OCUPADOS").DescricaoLiteral;
            literais.LiteralDataEleicao                     = LiteralTraduzida("DATA_ELEICAO").DescricaoLiteral;
            literais.LiteralDataPosse                       = LiteralTraduzida("DATA_POSSE").DescricaoLiteral;
            literais.LiteralPrazoMandato                    = LiteralTraduzida("PRAZO_MANDATO").DescricaoLiteral;
            literais.LiteralOutrosCargoFuncaoExercida       = LiteralTraduzida("D01G13Q08C05S00").DescricaoLiteral;
            literais.LiteralExperienciaProfissional         = LiteralTraduzida("D08G12Q05C03S00").DescricaoLiteral;
            literais.LiteralQteMandatosConsecutivoss        = LiteralTraduzida("D08G12Q05C02S08").DescricaoLiteral;
            literais.LiteralPercParticipacaoReunioes        = LiteralTraduzida("D08G12Q05C02S09").DescricaoLiteral;
            // These three labels are fixed text and are not looked up through LiteralTraduzida.
            literais.LiteralTipoAuditoria                   = "Tipo de Auditoria";
            literais.LiteralTipoCondenacao                  = "Tipo de Condenação";
            literais.LiteralDescricaoCondenacao             = "Descrição da Condenação";

            // As before, the labels list holds a single row that the report reads as its header.
            listViewRelatorioMembrosComLitera.Add(literais);

            #endregion

            #region [ Preenche dados das views ]

            var listaForTipoComite = (List<DetalheDominio>)membroComite.ListarTipoComite();
            var listaForCargoOcupado = (List<DetalheDominio>)membroComite.ListarCargoOcupado();
            // Members come from the manager's ListaMembrosComite property rather than from a
            // Listar call with the document sequence number.
            var listaMembroComite = membroComite.ListaMembrosComite;
            // The audit type and condemnation domain lists are loaded once, before the loop. The
            // condemnation list is not consulted below, because each condemnation already carries
            // its own description text.
            var listaForTipoAuditoria = (List<DetalheDominio>)membroComite.ListarTipoAuditoria();
            var listaForCondenacao = (List<DetalheDominio>)membroComite.ListarCondenacao();

            foreach (var membro in listaMembroComite)
            {
                // The counter restarts for every member. It marks which of that member's
                // condemnation rows is the first.
                var count = 0;
                // A member with a null or empty condemnation list produces exactly one row. Any
                // other member produces one row per condemnation, as handled in the else branch.
                if (membro.lstCondenacao == null || membro.lstCondenacao.Count == 0)
                {
                    dados = new ViewRelatorioMembrosComiteNovo2018();

                    // The same reflection copy as in the first report applies. Every public
                    // property of the member entity, including its condemnation list, must have a
                    // same-named writable property on ViewRelatorioMembrosComiteNovo2018.
                    foreach (var item in membro.GetType().GetProperties())
                        dados.GetType().GetProperty(item.Name).SetValue(dados, item.GetValue(membro, null), null);

                    dados.NomeMembro               = membro.PessoaMembro.NomePessoa;
                    dados.NumeroCpf                = membro.PessoaMembro.IdentificacaoPessoa;
                    dados.DataNascimento           = membro.DataNascimento;
                    dados.DescricaoProfissao       = membro.DescricaoProfissao;
                    // A committee type or position left blank (code 0, not in its list) prints blank, as in the
                    // report above; the audit type list holds a blank entry of code 0.
                    dados.DescricaoTipoComite      = listaForTipoComite.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoComite)?.DescricaoOpcaoDominio;
                    dados.DescricaoOutroComite     = membro.DescricaoOutroComite;
                    dados.DescricaoCargo           = listaForCargoOcupado.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoCargo)?.DescricaoOpcaoDominio;
                    dados.DescricaoTipoAuditoria   = listaForTipoAuditoria.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoAuditoria).DescricaoOpcaoDominio;
                    dados.DescricaoOutroCargo      = membro.DescricaoCargo;
                    dados.PrazoMandato             = membro.PrazoMandato;
                    dados.OutrosCargoFuncaoExercida= membro.DescricaoOutroCargo;
                    dados.ExperienciaProfissional  = membro.ExperienciaProfissional;
                    dados.QteMandatosConsecutivos  = membro.QteMandatosConsecutivos;
                    dados.PercParticipacaoReunioes = membro.PercParticipacaoReunioes;
                    // PossuiDetalhes false and ExibirPrincipal true mark this as a complete row
                    // with no condemnation section for the report to show.
                    dados.PossuiDetalhes           = false;
                    dados.ExibirPrincipal          = true;

                    listViewRelatorioMembrosComite.Add(dados);
                }
                else
                {
                    // Each condemnation gets its own view object and its own row. For example, a
                    // member with three condemnations adds three rows, with ExibirPrincipal set to
                    // true, false, false.
                    foreach (var _condenacao in membro.lstCondenacao)
                    {
                        dados = new ViewRelatorioMembrosComiteNovo2018();

                        foreach (var item in membro.GetType().GetProperties())
                            dados.GetType().GetProperty(item.Name).SetValue(dados, item.GetValue(membro, null), null);

                        // The member's explicitly mapped fields, such as name, CPF and the coded
                        // descriptions, are filled only on the first row. Later rows keep view
                        // defaults for these fields, while values copied by reflection still
                        // repeat on every row.
                        if (count == 0)
                        {
                            dados.NomeMembro               = membro.PessoaMembro.NomePessoa;
                            dados.NumeroCpf                = membro.PessoaMembro.IdentificacaoPessoa;
                            dados.DataNascimento           = membro.DataNascimento;
                            dados.DescricaoProfissao       = membro.DescricaoProfissao;
                            dados.DescricaoTipoComite      = listaForTipoComite.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoComite)?.DescricaoOpcaoDominio;
                            dados.DescricaoOutroComite     = membro.DescricaoOutroComite;
                            dados.DescricaoCargo           = listaForCargoOcupado.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoCargo)?.DescricaoOpcaoDominio;
                            dados.DescricaoTipoAuditoria   = listaForTipoAuditoria.Find(member => member.Dominio.CodigoOpcao == membro.CodTipoAuditoria).DescricaoOpcaoDominio;
                            dados.DescricaoOutroCargo      = membro.DescricaoCargo;
                            dados.PrazoMandato             = membro.PrazoMandato;
                            dados.OutrosCargoFuncaoExercida= membro.DescricaoOutroCargo;
                            dados.ExperienciaProfissional  = membro.ExperienciaProfissional;
                            dados.QteMandatosConsecutivos  = membro.QteMandatosConsecutivos;
                            dados.PercParticipacaoReunioes = membro.PercParticipacaoReunioes;
                        }

                        // ExibirPrincipal tells the report which row carries the member's main
                        // data. Only the row with count 0 gets true.
                        dados.ExibirPrincipal  = (count == 0 ? true : false);
                        dados.TipoCondenacao   = _condenacao.DescTipoCondenacao;
                        dados.DescricaoCondenacao = _condenacao.DescricaoCondenacao;
                        // Every row from this branch is flagged as having condemnation details,
                        // including the first one.
                        dados.PossuiDetalhes   = true;

                        listViewRelatorioMembrosComite.Add(dados);

                        // The counter is incremented after the row is added, so the first
                        // condemnation is handled while count is still 0.
                        count++;
                    }
                }

            }

            #endregion

            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("lista", listViewRelatorioMembrosComite));
            reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("literais", listViewRelatorioMembrosComLitera));

            // Rendering happens only if at least one row was built. A member with no condemnations
            // still contributes one row, so any member at all leads to rendering.
            result = listViewRelatorioMembrosComite.Count > 0 ? RetornarRelatorio() : new byte[0];
            return result;
        }

        #endregion

        #region Inclusivo Administrador e Conselho Fiscal

        /// <summary>
        /// Prepara o relatorio da classe ExperienciaProfissionalAdmCf
        /// </summary>
        /// <param name="node">Treenode</param>
        /// <param name="relatorio">Informações do relatorio</param>
        private byte[] PrepararRelatorio(TreeNodeRelatorio node, ExperienciaProfissionalAdmCf relatorio)
        {
            byte[] result = new byte[0];


            // This overload reports board and fiscal council members, using the
            // cargo-and-functions report definition.
            NovoRelatorio("Referencia\\RelatorioCargoFuncoesMembrosComite.rdlc");

            #region [ Variáveis ]

            var listaRelatorioCargoFuncoesMembrosComite = new List<ViewRelatorioCargoFuncoesMembrosComite>();
            var listaCargoFuncoesMembrosComiteLiterais  = new List<ViewRelatorioCargoFuncoesMembrosComiteLiterais>();
            // The administrator and fiscal council manager supplies both the member records and
            // the organ, elected-by-controller and position domain lists.
            var gerenciador = new AdministradorMembroConselhoFiscalGerenciador(_documento);

            var viewCargoFuncoesMembrosComite = new ViewRelatorioCargoFuncoesMembrosComite();
            var viewCargoFuncMembrosComiteLiterais = new ViewRelatorioCargoFuncoesMembrosComiteLiterais();

            #endregion

            #region [ Literais ]

            // LiteralTituloRelatorio again comes from the node tooltip. Every other label here is
            // looked up through LiteralTraduzida.
            viewCargoFuncMembrosComiteLiterais.LiteralTituloRelatorio = node.ToolTipText;
            viewCargoFuncMembrosComiteLiterais.LiteralAdministrador = LiteralTraduzida("D01G13Q09C01S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralNomeMembro = LiteralTraduzida("NOME_MEMBRO").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralCpf = LiteralTraduzida("CPF_MEMBRO").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralIdadeMembro = LiteralTraduzida("IDADE_MEMBRO").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralProfissaoMembro = LiteralTraduzida("PROFISSAO_MEMBRO").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralCargoAdministracao = LiteralTraduzida("D01G13Q09C02S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralOrgaoAdministracao = LiteralTraduzida("ORGAO_ADMINISTRACAO").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralCargoEletivoOcupado = LiteralTraduzida("D01G13Q09C03S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralDescricaoOutrosCargosEletivosOcupados = LiteralTraduzida("D01G13Q09C04S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralDataEleicao = LiteralTraduzida("D01G13Q09C05S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralDataPosse = LiteralTraduzida("D01G13Q09C06S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralPrazoMandato = LiteralTraduzida("D01G13Q09C07S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralEleitoPeloControlador = LiteralTraduzida("D01G13Q09C08S00").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralOutrosCargoFuncaoExercida = LiteralTraduzida("OUTROS_CARGOS_FUNCOES").DescricaoLiteral;
            viewCargoFuncMembrosComiteLiterais.LiteralCurriculoMembro = LiteralTraduzida("CARGO_ADMINISTRACAO").DescricaoLiteral;

            // The single label row is added once, before any data is read.
            listaCargoFuncoesMembrosComiteLiterais.Add(viewCargoFuncMembrosComiteLiterais);

            #endregion

            #region [ Preenche dados das Views ]

            // The organ type and elected-by-controller lists are loaded once for all records. The
            // position list cannot be loaded here because it depends on each record's organ code.
            var listaForTipoOrgAdm = (List<DetalheDominio>)gerenciador.ListarTipoOrgao();
            var listaForEleitoPeloCont = (List<DetalheDominio>)gerenciador.ListarEleitoPeloControlador();

            // Records are listed for the document identified by _numeroSequencialDocumento, and
            // each record produces exactly one row.
            foreach (var relatorioFormulario in gerenciador.Listar(_numeroSequencialDocumento))
            {
                viewCargoFuncoesMembrosComite = new ViewRelatorioCargoFuncoesMembrosComite();

                // Every public property of the record is copied by name onto the new view. A
                // missing or read-only counterpart on ViewRelatorioCargoFuncoesMembrosComite makes
                // SetValue throw. The explicit assignments that follow overwrite the copied
                // values.
                var properties = relatorioFormulario.GetType().GetProperties();
                foreach (var item in properties)
                {
                    viewCargoFuncoesMembrosComite.GetType().GetProperty(item.Name).SetValue(viewCargoFuncoesMembrosComite, item.GetValue(relatorioFormulario, null), null);
                }

                // The nested PessoaMembro must be present, since name and CPF are read from it
                // directly.
                viewCargoFuncoesMembrosComite.NomeMembro = relatorioFormulario.PessoaMembro.NomePessoa;
                viewCargoFuncoesMembrosComite.NumeroCpf = relatorioFormulario.PessoaMembro.IdentificacaoPessoa;
                viewCargoFuncoesMembrosComite.Idade = relatorioFormulario.Idade;
                viewCargoFuncoesMembrosComite.DescricaoProfissao = relatorioFormulario.DescricaoProfissao;

                // When no organ option matches CodTipoOrgaoAdministracao, the organ description
                // keeps whatever the reflection copy left there.
                var orgadm = listaForTipoOrgAdm.Find(member => member.Dominio.CodigoOpcao == relatorioFormulario.CodTipoOrgaoAdministracao);
                if (orgadm != null)
                {
                    viewCargoFuncoesMembrosComite.DescricaoOrgaoAdministracao = orgadm.DescricaoOpcaoDominio;
                }

                // The position options are fetched once per record, keyed by that record's organ
                // code, so two records with different organs are checked against different option
                // lists. A null list skips the whole position lookup.
                var listaCargoOcupado = (List<DetalheDominio>)gerenciador.ListarCargoOcupado(relatorioFormulario.CodTipoOrgaoAdministracao);
                if (listaCargoOcupado != null)
                {
                    // When no position option matches, DescricaoCargoOcupado keeps its
                    // reflection-copied or default value. For example, code 12 with a match shows
                    // that option's description, while code 19 with a match shows the record's own
                    // DescricaoCargoFuncaoExercida text.
                    var cargo = listaCargoOcupado.Find(member => member.Dominio.CodigoOpcao == relatorioFormulario.CodTipoOrgaoFuncaoExercida);
                    if (cargo != null)
                    {
                        //Valida se a opção de cargo selecionada é diferente de 19-Outros ou 29-Outros Fiscal ou 39-Outros Comitê,
                        //Se for diferente, apresenta a descrição do cargo selecionado, caso seja uma opção de outro, será gravada
                        //a própria opção
                        if (!(relatorioFormulario.CodTipoOrgaoFuncaoExercida == 19) &&
                            !(relatorioFormulario.CodTipoOrgaoFuncaoExercida == 29) &&
                            !(relatorioFormulario.CodTipoOrgaoFuncaoExercida == 39))
                        {
                            viewCargoFuncoesMembrosComite.DescricaoCargoOcupado = cargo == null ? string.Empty : cargo.DescricaoOpcaoDominio;
                        }
                        else
                        {
                            viewCargoFuncoesMembrosComite.DescricaoCargoOcupado = cargo == null ? relatorioFormulario.DescricaoCargoFuncaoExercida : relatorioFormulario.DescricaoCargoFuncaoExercida;
                        }
                    }
                }

                // The free-text position description is also placed in its own field, whichever
                // branch was taken above.
                viewCargoFuncoesMembrosComite.DescricaoCargoFuncaoExercida = relatorioFormulario.DescricaoCargoFuncaoExercida;
                viewCargoFuncoesMembrosComite.PrazoMandato = relatorioFormulario.PrazoMandato;

                // The elected-by-controller flag is stored as a domain code and shown through its
                // description. If no option matches, the description is not assigned.
                var eleito = listaForEleitoPeloCont.Find(member => member.Dominio.CodigoOpcao == relatorioFormulario.CodEleitoPeloControlador);
                if (eleito != null)
                {
                    viewCargoFuncoesMembrosComite.DescricaoEleito = eleito.DescricaoOpcaoDominio;
                }

                viewCargoFuncoesMembrosComite.DescricaoOutroCargoFuncaoExercida = relatorioFormulario.DescricaoOutroCargoFuncaoExercida;
                viewCargoFuncoesMembrosComite.DescricaoCv = relatorioFormulario.DescricaoCv;

                // The row is added even if some lookups found no match. A record is never skipped.
                listaRelatorioCargoFuncoesMembrosComite.Add(viewCargoFuncoesMembrosComite);
            }

            #endregion

            // These data source names must match the dataset names in
            // RelatorioCargoFuncoesMembrosComite.rdlc.
            reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioCargoFuncoesMembrosComite",
                                                         listaRelatorioCargoFuncoesMembrosComite));
            reportViewer1.LocalReport.DataSources.Add(
                new Microsoft.Reporting.WinForms.ReportDataSource("ViewRelatorioCargoFuncoesMembrosComiteLiterais",
                                                         listaCargoFuncoesMembrosComiteLiterais));
            // As in the other overloads, an empty record list returns a zero-length array without
            // calling RetornarRelatorio.
            result = listaRelatorioCargoFuncoesMembrosComite.Count > 0 ? RetornarRelatorio() : new byte[0];
            return result;
        }

        #endregion
    }
}
