/*
 * Keeps the editing state and business rules for one document's grid of corporate-event records
 * (HistoricoEventoSocietario), where each record carries a "before" and an "after" list of
 * per-class share rows. The constructors that take a document number load two domain lookup lists,
 * the document and the records, and mark the loaded rows as Alterar. A caller then selects rows
 * with the AtribuirLinhaSelecionada* methods and edits the current objects through Atribuir*
 * setters that validate as they store. IncluirItem*, AdicionarNaLista* and Excluir* move those
 * current objects into the lists or into pending-delete lists. Salvar runs the queued deletes
 * first, then updates or inserts each record and its child rows; VerificarErros replays the same
 * setters over every row and turns their exceptions into Validador entries.
 */
#region Bibliotecas

using System;
using System.Collections.Generic;
using System.Transactions;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Builds on NegociosBase for members it uses but does not declare here, such as Database,
    /// AtualizarPendenciaDocumento and the overridable import, export and verification methods. All
    /// editing state lives in instance fields, so one instance serves one document's form, and the
    /// selection indexes must match the lists they point into.
    /// </summary>
    public class DesdobramentoGrupamentoBonificacaoNegocios : NegociosBase
    {
        #region Atributos

        /// <summary>
        /// File name that ExportarXml joins to a directory with a backslash; ImportarXml joins it
        /// too when the path it receives does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DesdobramentoGrupamentoBonificacao.xml";
        /// <summary>
        /// This string and the four below are passed unchanged as the second constructor argument
        /// to the matching data-access classes (documents, reference form, event, before-class and
        /// after-class rows); nothing else in the class reads them.
        /// </summary>
        private const string ASSINATURA_DOCUMENTOS = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_HISTORICO_EVENTO_SOCIETARIO = "8D33FA14-D8C3-46bd-A60E-76581943831F";
        private const string ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_ANTES = "6BFABA3F-6BF9-42fd-B2E4-98B59280ACB3";
        private const string ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_DEPOIS = "4F601203-76AC-4ccc-A3A8-75DA33A6FE73";
        /// <summary>
        /// Label attached to every Validador that VerificarErros produces, so that all messages
        /// from this form are grouped under the same heading.
        /// </summary>
        private const string GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO = "Desdobramento, Grupamento E Bonificação";

        /// <summary>
        /// Document whose records are edited. It is set by the constructors,
        /// AtribuirNumeroSequencialDocumento, ListarDadosCompletos(long) and ImportarXml. It serves
        /// as the fallback document number for rows that carry zero, as the key for record deletes
        /// in Salvar, and to pick the domain version in ListarDominios.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Loaded only by the constructors that take a document number, and then assigned to the
        /// FormularioReferencia of every loaded record, so those records share this one Documento
        /// instance.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Record currently being edited. After AtribuirLinhaSelecionada with a valid index it is
        /// the same object as the grid element, so setters change that row in place; a fresh
        /// instance stands for a new row that is not yet in the list.
        /// </summary>
        private HistoricoEventoSocietario _historicoEventoSocietario = new HistoricoEventoSocietario();
        /// <summary>
        /// Grid contents. Positions in this list are what _linhaSelecionada and the duplicate
        /// checks compare against, so reordering it (as AdicionarNaListaDesdobramento does) shifts
        /// the meaning of the selection index.
        /// </summary>
        private List<HistoricoEventoSocietario> _historicosEventoSocietario = new List<HistoricoEventoSocietario>();
        /// <summary>
        /// Records removed from the grid that already had a positive identifier. Salvar deletes
        /// them before it writes the remaining list; records that were never saved are not queued.
        /// </summary>
        private List<HistoricoEventoSocietario> _historicosEventoSocietarioExclusao = new List<HistoricoEventoSocietario>();
        /// <summary>
        /// Current before-class row, chosen by AtribuirLinhaSelecionadaAntes or
        /// AtribuirHistoricosEventoSocietarioClasseAntes__ and reset to a blank instance after it
        /// is appended or saved.
        /// </summary>
        private HistoricoEventoSocietarioClasseAntes _historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
        /// <summary>
        /// Before-class rows waiting for deletion. They are filled by ExcluirItemAntes and by the
        /// stub builder for exclusion, consumed by Salvar, and emptied by
        /// LimparHistoricoEventoSocietarioClassesAntesAprovacaoExclusao__.
        /// </summary>
        private List<HistoricoEventoSocietarioClasseAntes> _historicosEventoSocietarioClasseAntesExclusao = new List<HistoricoEventoSocietarioClasseAntes>();
        /// <summary>
        /// Current after-class row; it mirrors the before-class field above for the "depois" grid.
        /// </summary>
        private HistoricoEventoSocietarioClasseDepois _historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
        /// <summary>
        /// After-class rows waiting for deletion, handled the same way as the before-class
        /// exclusion list.
        /// </summary>
        private List<HistoricoEventoSocietarioClasseDepois> _historicosEventoSocietarioClasseDepoisExclusao = new List<HistoricoEventoSocietarioClasseDepois>();
        /// <summary>
        /// Event-type domain entries, searched by CodigoOpcao to fill each record's DetalheDominio.
        /// Only the constructors taking a document number and ImportarXml fill it, so lookups need
        /// one of those to have run first.
        /// </summary>
        private IList<DetalheDominio> _detalhesDominioHistoricoEventoSocietario;
        /// <summary>
        /// Share-class domain entries, searched by CodigoClasseAcaoPreferencial for before and
        /// after rows; it is loaded under the same conditions as the event-type list.
        /// </summary>
        private IList<DetalheDominio> _detalhesDominioHistoricoEventoSocietarioClasse;
        /// <summary>
        /// Index into _historicosEventoSocietario of the record being edited, or -1 for a new
        /// record. The duplicate checks skip this position so that a row is not reported as a
        /// duplicate of itself.
        /// </summary>
        int _linhaSelecionada = -1;
        /// <summary>
        /// Index into the current record's before-class list, or -1 for a new row; it plays the
        /// same role in the class duplicate checks as _linhaSelecionada does for records.
        /// </summary>
        int _linhaSelecionadaAntes = -1;
        /// <summary>
        /// Index into the current record's after-class list, or -1 for a new row.
        /// </summary>
        int _linhaSelecionadaDepois = -1;
        /// <summary>
        /// When true, ListarDadosCompletos uses the Selecionar overload that takes this flag; only
        /// the constructor with the onlyEnet argument sets it.
        /// </summary>
        private bool _onlyEnet = false;
        #endregion

        #region Construtores

        /// <summary>
        /// Takes the document number from a static member of Documento and loads nothing else: the
        /// record list stays empty, _documento stays null and both domain lists stay null until
        /// ImportarXml or a loading method runs.
        /// </summary>
        public DesdobramentoGrupamentoBonificacaoNegocios()
        {
            _numeroSequencialDocumento = Documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// The order here matters: the domain lists must exist before ListarDadosCompletos, because
        /// that method resolves each record's and each class row's DetalheDominio from them, and
        /// ListarDominios needs _numeroSequencialDocumento, which is assigned first.
        /// </summary>
        public DesdobramentoGrupamentoBonificacaoNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // Event-type domain with no recursive type; the numeric arguments are forwarded
            // unchanged through ListarDominios to DominioNegocios.
            _detalhesDominioHistoricoEventoSocietario = ListarDominios(0, TipoDominio.EventoSocietario, TipoDominio.Nenhum, 0);
            // Share-class domain, read through the recursive ClasseAcao type under the option
            // passed here; these arguments are forwarded unchanged as well.
            _detalhesDominioHistoricoEventoSocietarioClasse = ListarDominios(1, TipoDominio.Classe, TipoDominio.ClasseAcao, 2);
            // The data object is disposed as soon as the document is read; the document itself is
            // kept in _documento for the loop below.
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
            // Replaces _historicosEventoSocietario with freshly loaded records and their before
            // and after rows.
            ListarDadosCompletos();
            // Overwrites the Documento that ListarDadosCompletos placed in each record's reference
            // form with the instance loaded above.
            foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                historicoEventoSocietario.FormularioReferencia.Documento = _documento;
        }
        /// <summary>
        /// Same loading sequence as the constructor above, except that the flag is stored first so
        /// that both the document lookup and ListarDadosCompletos use their flag-taking overloads.
        /// </summary>
        public DesdobramentoGrupamentoBonificacaoNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // Must be assigned before ListarDadosCompletos runs, because that method reads the
            // field to choose the Selecionar overload for each reference form.
            _onlyEnet = onlyEnet;
            _detalhesDominioHistoricoEventoSocietario = ListarDominios(0, TipoDominio.EventoSocietario, TipoDominio.Nenhum, 0);
            _detalhesDominioHistoricoEventoSocietarioClasse = ListarDominios(1, TipoDominio.Classe, TipoDominio.ClasseAcao, 2);
            // Uses the overload that also receives onlyEnet; the using block disposes the data
            // object right after the read.
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento, onlyEnet);
            ListarDadosCompletos();
            foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                historicoEventoSocietario.FormularioReferencia.Documento = _documento;
        }

        #endregion

        #region Métodos Públicos

        #region Manipulação da grid

        /// <summary>
        /// Atribui o número sequencia do documento ao atributo _numeroSequencialDocumento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // Only stores the number. Lists, domains and _documento are not reloaded, so call
            // ListarDadosCompletos afterwards if the grid should reflect the new document.
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Atribui o número da linha selecionada
        /// </summary>
        /// <param name="_linha"></param>
        public void AtribuirLinhaSelecionada(int _linha)
        {
            // A negative index starts a new record and clears both child selections. A
            // non-negative index makes the list element itself the current object, without
            // touching the child selections, and an index at or past Count throws
            // ArgumentOutOfRangeException from the list indexer.
            _linhaSelecionada = _linha;
            // Any negative value, not only -1, is treated as "no row selected".
            if (_linhaSelecionada < 0)
            {
                _historicoEventoSocietario = new HistoricoEventoSocietario();
                _linhaSelecionadaAntes = -1;
                _linhaSelecionadaDepois = -1;
            }
            else
                _historicoEventoSocietario = _historicosEventoSocietario[_linhaSelecionada];
        }

        /// <summary>
        /// Atribui o número da linha selecionada do dataGridView do Antes
        /// </summary>
        /// <param name="_linha"></param>
        public void AtribuirLinhaSelecionadaAntes(int _linha)
        {
            // A negative index gives a blank before-row. A non-negative index on an empty
            // before-list sets the index back to -1 and keeps whatever current row was there. For
            // example, with no rows and _linha = 0 the index ends as -1 and the current object is
            // unchanged.
            _linhaSelecionadaAntes = _linha;
            if (_linhaSelecionadaAntes < 0)
                _historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
            else
            {
                // The Count test only catches the empty-list case; a non-empty list with an index
                // at or past its Count still throws from the indexer.
                if (_historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Count > 0)
                    _historicoEventoSocietarioClasseAntes = _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes[_linhaSelecionadaAntes];
                else
                    _linhaSelecionadaAntes = -1;
            }
        }

        /// <summary>
        /// Atribui o número da linha selecionada do dataGridView do Depois
        /// </summary>
        /// <param name="_linha"></param>
        public void AtribuirLinhaSelecionadaDepos(int _linha)
        {
            // Works like the before-row selector above, but on the after-list and the after-row
            // fields.
            _linhaSelecionadaDepois = _linha;
            if (_linhaSelecionadaDepois < 0)
                _historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
            else
            {
                if (_historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Count > 0)
                    _historicoEventoSocietarioClasseDepois = _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois[_linhaSelecionadaDepois];
                else
                    _linhaSelecionadaDepois = -1;

            }
        }

        /// <summary>
        /// Método para incluir um item na lista
        /// </summary>
        public void IncluirItem()
        {
            // Runs before the list is changed, so a rejected record leaves the grid as it was. The
            // check also throws VALOR_INVALIDO when the approval date or the event type is
            // missing, which makes both of them mandatory for inclusion.
            VerificarDesdobramentoDuplicadoNaLista();

            // With no selection the current object is appended. Otherwise it goes into the
            // selected slot; when the object came from AtribuirLinhaSelecionada, this reassigns
            // the same reference to the same slot.
            if (_linhaSelecionada < 0)
                _historicosEventoSocietario.Add(_historicoEventoSocietario);
            else
                _historicosEventoSocietario[_linhaSelecionada] = _historicoEventoSocietario;
        }

        /// <summary>
        /// Método para incluir um item na lista
        /// </summary>
        public void IncluirItemAntes()
        {
            // A class code may appear only once per before-list. A match at the position being
            // edited is allowed and a match anywhere else throws. For example, with classes [3,
            // 5], editing index 0 with class 3 passes, while a new row (-1) with class 5 meets the
            // match at index 1 and throws CLASSE_ACAO_JA_CADASTRADA.
            int i = 0;
            foreach (var h in _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
            {
                if (h.CodigoClasseAcaoPreferencial == _historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial)
                {
                    if (_linhaSelecionadaAntes != i)
                        throw new ValorInvalidoExcecao("CLASSE_ACAO_JA_CADASTRADA");

                }
                i++;
            }

            // The duplicate scan above has already passed, so appending or replacing cannot create
            // two rows with the same class code.
            if (_linhaSelecionadaAntes < 0)
                _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Add(_historicoEventoSocietarioClasseAntes);
            else
                _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes[_linhaSelecionadaAntes] = _historicoEventoSocietarioClasseAntes;

        }

        /// <summary>
        /// Método para incluir um item na lista
        /// </summary>
        public void IncluirItemDepois()
        {
            // Same positional duplicate rule as IncluirItemAntes, applied to the after-list.
            int i = 0;
            foreach (var h in _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
            {
                if (h.CodigoClasseAcaoPreferencial == _historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial)
                {
                    if (_linhaSelecionadaDepois != i)
                        throw new ValorInvalidoExcecao("CLASSE_ACAO_JA_CADASTRADA");

                }
                i++;
            }

            if (_linhaSelecionadaDepois < 0)
                _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Add(_historicoEventoSocietarioClasseDepois);
            else
                _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois[_linhaSelecionadaDepois] = _historicoEventoSocietarioClasseDepois;

        }

        /// <summary>
        /// Exclui um item da lista
        /// </summary>
        public void ExcluirItem()
        {
            // Does nothing to the lists when no row is selected, but it still resets the
            // selection.
            if (_linhaSelecionada >= 0)
            {
                // Only records that already have a positive identifier need a database delete; a
                // record that was never saved just drops out of the list.
                if (_historicoEventoSocietario.NumeroIdentificacaoEventoSocietario > 0)
                    _historicosEventoSocietarioExclusao.Add(_historicoEventoSocietario);
                // List.Remove takes out the first element equal to the current object, which after
                // a selection is the selected row itself.
                _historicosEventoSocietario.Remove(_historicoEventoSocietario);
            }
            // Resetting the selection also creates a blank current record and clears the before
            // and after indexes, so the next edit starts as a new row.
            AtribuirLinhaSelecionada(-1);
        }

        /// <summary>
        /// Exclui um item da lista Antes
        /// </summary>
        public void ExcluirItemAntes()
        {
            // Queues the current before-row for deletion when it has a positive class identifier,
            // then removes it from the record's list. The before index and the current before-row
            // are left as they were, so callers reselect before the next edit.
            if (_linhaSelecionadaAntes >= 0)
            {
                if (_historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse > 0)
                    _historicosEventoSocietarioClasseAntesExclusao.Add(_historicoEventoSocietarioClasseAntes);
                _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Remove(_historicoEventoSocietarioClasseAntes);
            }
        }

        /// <summary>
        /// Exclui um item da lista Depois
        /// </summary>
        public void ExcluirItemDepois()
        {
            // Mirrors ExcluirItemAntes for the after-list; the after index and the current
            // after-row are likewise not reset.
            if (_linhaSelecionadaDepois >= 0)
            {
                if (_historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse > 0)
                    _historicosEventoSocietarioClasseDepoisExclusao.Add(_historicoEventoSocietarioClasseDepois);
                _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Remove(_historicoEventoSocietarioClasseDepois);
            }
        }

        /// <summary>
        /// Returns the live before-list of the selected record, not a copy, so changes a grid makes
        /// to it reach the record. Before returning, rows with no DetalheDominio description get
        /// one looked up by class code, or an empty DetalheDominio when nothing matches. With no
        /// selection the result is a new empty list, and changes to it are not kept anywhere.
        /// </summary>
        public List<HistoricoEventoSocietarioClasseAntes> RetornarListaAntes()
        {
            if (_linhaSelecionada >= 0)
            {
                foreach (var h in _historicosEventoSocietario[_linhaSelecionada].HistoricosEventoSocietarioClasseAntes)
                {
                    // Only rows whose description is null or empty are resolved, so descriptions
                    // that are already present are never replaced.
                    if (string.IsNullOrEmpty(h.DetalheDominio.DescricaoOpcaoDominio))
                    {
                        DetalheDominio selecionado = new DetalheDominio();

                        foreach (DetalheDominio detalheDominio in _detalhesDominioHistoricoEventoSocietarioClasse)
                        {
                            // The first domain entry with a matching CodigoOpcao wins, and the
                            // scan stops there.
                            if (detalheDominio.Dominio.CodigoOpcao == h.CodigoClasseAcaoPreferencial)
                            {
                                selecionado = detalheDominio;
                                break;
                            }
                        }

                        h.DetalheDominio = selecionado;
                    }
                }

                // Reads through _historicosEventoSocietario and the selection index rather than
                // through _historicoEventoSocietario, so the result follows the grid position even
                // if the current object was replaced.
                return _historicosEventoSocietario[_linhaSelecionada].HistoricosEventoSocietarioClasseAntes;
            }

            return new List<HistoricoEventoSocietarioClasseAntes>();
        }

        /// <summary>
        /// Same lookup and return rules as RetornarListaAntes, applied to the selected record's
        /// after-list.
        /// </summary>
        public List<HistoricoEventoSocietarioClasseDepois> RetornarListaDepois()
        {
            if (_linhaSelecionada >= 0)
            {
                foreach (var d in _historicosEventoSocietario[_linhaSelecionada].HistoricosEventoSocietarioClasseDepois)
                {
                    if (string.IsNullOrEmpty(d.DetalheDominio.DescricaoOpcaoDominio))
                    {
                        DetalheDominio selecionado = new DetalheDominio();

                        foreach (DetalheDominio detalheDominio in _detalhesDominioHistoricoEventoSocietarioClasse)
                        {
                            if (detalheDominio.Dominio.CodigoOpcao == d.CodigoClasseAcaoPreferencial)
                            {
                                selecionado = detalheDominio;
                                break;
                            }
                        }

                        d.DetalheDominio = selecionado;
                    }
                }

                return _historicosEventoSocietario[_linhaSelecionada].HistoricosEventoSocietarioClasseDepois;
            }

            return new List<HistoricoEventoSocietarioClasseDepois>();
        }

        /// <summary>
        /// Lista o domínio da tabela historicoEventoSocietario
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versão do domínio dos subitens</param>
        /// <param name="tipoDominio">Tipo do domínio do formulário pai</param>
        /// <param name="tipoDominioRecursivo">Tipo do domínio do iformulário filho de um loop</param>
        /// <param name="opcaoDominio">Código da opção do domínio principal</param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Public pass-through to ListarDominios. The domain version it uses is picked from
            // _numeroSequencialDocumento, so the result depends on the document number currently
            // set.
            return ListarDominios(versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
        }

        /// <summary>
        /// Sets the document number first, because ListarDadosCompletos loads records by
        /// _numeroSequencialDocumento.
        /// </summary>
        public IList<HistoricoEventoSocietario> ListarDadosCompletos(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            return ListarDadosCompletos();
        }

        /// <summary>
        /// Reloads the grid from the database. It assigns a new list and, for each record, marks it
        /// Alterar, reloads its reference form, loads its before and after rows by document number
        /// and event identifier, and resolves the domain descriptions. The pending-delete lists,
        /// the selection indexes and the current objects are not touched, so a current object may
        /// no longer be part of the new list.
        /// </summary>
        public IList<HistoricoEventoSocietario> ListarDadosCompletos()
        {
            using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            using (HistoricoEventoSocietarioDados bonificacaoCapitalSocialClasseDados = new HistoricoEventoSocietarioDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO))
            using (HistoricoEventoSocietarioClasseAntesDados bonificacaoCapitalSocialClasseAntesDados = new HistoricoEventoSocietarioClasseAntesDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_ANTES))
            using (HistoricoEventoSocietarioClasseDepoisDados bonificacaoCapitalSocialClasseDepoisDados = new HistoricoEventoSocietarioClasseDepoisDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_DEPOIS))
            {
                // A new list instance is created instead of clearing the old one, so callers that
                // kept the previous list keep its old contents.
                _historicosEventoSocietario = new List<HistoricoEventoSocietario>();

                _historicosEventoSocietario.AddRange(bonificacaoCapitalSocialClasseDados.Listar(_numeroSequencialDocumento));

                foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                {
                    // Rows read from the database are marked Alterar, whereas ImportarXml marks
                    // the rows it reads as Incluir.
                    historicoEventoSocietario.TipoAcaoRealizada = TipoAcaoRealizada.Alterar;
                    // Looks up the reference form by the document number the loaded record already
                    // carries, then replaces the record's FormularioReferencia with the result.
                    if (_onlyEnet)
                        historicoEventoSocietario.FormularioReferencia = formularioReferenciaDados.Selecionar(historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento, _onlyEnet);
                    else
                        historicoEventoSocietario.FormularioReferencia = formularioReferenciaDados.Selecionar(historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento);

                    // The child rows are keyed on the reloaded form's document number together
                    // with the record's event identifier, so the form must be replaced before
                    // these loads.
                    historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.AddRange(bonificacaoCapitalSocialClasseAntesDados.Listar(historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento,
                                                                                                                                             historicoEventoSocietario.NumeroIdentificacaoEventoSocietario));
                    historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.AddRange(bonificacaoCapitalSocialClasseDepoisDados.Listar(historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento,
                                                                                                                                             historicoEventoSocietario.NumeroIdentificacaoEventoSocietario));
                    // An event code that is missing from the domain list leaves an empty
                    // DetalheDominio rather than null.
                    historicoEventoSocietario.DetalheDominio = AchaDetalheDominioHistoricoEventoSocietario(historicoEventoSocietario.CodigoTipoEvento);

                    foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                    {
                        // Each child row is marked Alterar and gets its class description from the
                        // share-class domain list.
                        historicoEventoSocietarioClasseAntes.TipoAcaoRealizada = TipoAcaoRealizada.Alterar;
                        historicoEventoSocietarioClasseAntes.DetalheDominio = AchaDetalheDominioHistoricoEventoSocietarioClasse(
                            historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial);
                    }

                    foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                    {
                        historicoEventoSocietarioClasseDepois.TipoAcaoRealizada = TipoAcaoRealizada.Alterar;
                        historicoEventoSocietarioClasseDepois.DetalheDominio = AchaDetalheDominioHistoricoEventoSocietarioClasse(
                            historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial);
                    }
                }

                return _historicosEventoSocietario;
            }
        }
        /// <summary>
        /// Searches the list by event identifier and makes the first match the current record;
        /// _linhaSelecionada is not updated. Zero throws VALOR_INVALIDO, and an identifier with no
        /// match leaves the current record unchanged without any error.
        /// </summary>
        public void AtribuirHistoricoEventoSocietario__(Int32 numeroIdentificacaoEventoSocietario)
        {
            if (numeroIdentificacaoEventoSocietario != 0)
            {
                foreach (HistoricoEventoSocietario desdobramento in _historicosEventoSocietario)
                {
                    if (desdobramento.NumeroIdentificacaoEventoSocietario == numeroIdentificacaoEventoSocietario)
                    {
                        _historicoEventoSocietario = desdobramento;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");

        }
        /// <summary>
        /// Returns the current object itself, so changes the caller makes to it act on the same
        /// record the setters edit.
        /// </summary>
        public HistoricoEventoSocietario RetornarHistoricoEventoSocietario()
        {
            return _historicoEventoSocietario;
        }

        /// <summary>
        /// Atribui o HistoricoEventoSocietarioClasseAntes que está selecionado 
        /// para edição na lista do dataGridView no objeto _historicoEventoSocietarioClasseAntes
        /// </summary>
        /// <param name="numeroIdentificacaoEventoSocietarioClasse"></param>
        public void AtribuirHistoricosEventoSocietarioClasseAntes__(Int32 numeroIdentificacaoEventoSocietarioClasse)
        {
            // A before-row matches only when its parent's event identifier equals the current
            // record's and its own class identifier equals the argument. Zero throws
            // VALOR_INVALIDO, and a miss leaves the current before-row as it was.
            if (numeroIdentificacaoEventoSocietarioClasse != 0)
            {
                foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                {
                    if (historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario == _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario &&
                         historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse == numeroIdentificacaoEventoSocietarioClasse)
                    {
                        _historicoEventoSocietarioClasseAntes = historicoEventoSocietarioClasseAntes;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Atribui o HistoricoEventoSocietarioClasseDepois que está selecionado 
        /// para edição na lista do dataGridView no objeto _historicoEventoSocietarioClasseDepois
        /// </summary>
        /// <param name="numeroIdentificacaoEventoSocietarioClasse"></param>
        public void AtribuirHistoricosEventoSocietarioClasseDepois__(Int32 numeroIdentificacaoEventoSocietarioClasse)
        {
            // Same two-key search as the before-row version above, over the current record's
            // after-list.
            if (numeroIdentificacaoEventoSocietarioClasse != 0)
            {
                foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                {
                    if (historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario == _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario &&
                         historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse == numeroIdentificacaoEventoSocietarioClasse)
                    {
                        _historicoEventoSocietarioClasseDepois = historicoEventoSocietarioClasseDepois;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        public HistoricoEventoSocietarioClasseAntes RetornarHistoricoEventoSocietarioClasseAntes()
        {
            return _historicoEventoSocietarioClasseAntes;
        }

        public HistoricoEventoSocietarioClasseDepois RetornarHistoricoEventoSocietarioClasseDepois()
        {

            return _historicoEventoSocietarioClasseDepois;
        }

        /// <summary>
        /// Adds up QuantidadeAcao over the before-rows and requires the sum to equal the record's
        /// preferential count before approval. For example, rows of 300 and 200 give 500, so 500
        /// passes and 450 throws. An empty list skips the check.
        /// </summary>
        public void VerificarQuantidadeAcoesPreferenciaisAntes()
        {
            if (_historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Count > 0)
            {
                decimal totalAcaoPorClasse = default(decimal);
                foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                {
                    totalAcaoPorClasse = totalAcaoPorClasse + historicoEventoSocietarioClasseAntes.QuantidadeAcao;
                }

                // The comparison is exact decimal equality, with no tolerance.
                if (totalAcaoPorClasse != _historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao)
                {
                    throw new ValorInvalidoExcecao("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE");
                }
            }
        }

        /// <summary>
        /// Same sum-and-compare rule as the before version, using the after-rows and
        /// QuantidadeAcaoPreferencialDepoisAprovacao.
        /// </summary>
        public void VerificarQuantidadeAcoesPreferenciaisDepois()
        {
            if (_historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Count > 0)
            {
                decimal totalAcaoPorClasse = default(decimal);
                foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                {
                    totalAcaoPorClasse = totalAcaoPorClasse + historicoEventoSocietarioClasseDepois.QuantidadeAcao;
                }

                if (totalAcaoPorClasse != _historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao)
                {
                    throw new ValorInvalidoExcecao("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE");
                }
            }
        }

        /// <summary>
        /// Reports the state of the current record: Alterar for rows loaded from the database,
        /// Incluir for imported rows, or whatever the caller passed to
        /// AdicionarNaListaDesdobramento.
        /// </summary>
        public TipoAcaoRealizada RetornarTipoAcaoRealizada()
        {
            return _historicoEventoSocietario.TipoAcaoRealizada;
        }

        /// <summary>
        /// Reports the state of the current before-row, which decides whether the __ class-code
        /// setter runs its duplicate scan.
        /// </summary>
        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasseAntes()
        {
            return _historicoEventoSocietarioClasseAntes.TipoAcaoRealizada;
        }

        /// <summary>
        /// Reports the state of the current after-row.
        /// </summary>
        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasseDepois()
        {
            return _historicoEventoSocietarioClasseDepois.TipoAcaoRealizada;
        }
        #endregion

        #region Aba Desdobramento

        /// <summary>
        /// Atribui o número do evento societário
        /// </summary>
        /// <param name="numeroIdentificacaoEventoSocietario"></param>
        public void AtribuirNumeroIdentificacaoEventoSocietario__(int numeroIdentificacaoEventoSocietario)
        {
            // Only zero is rejected; any other value, negatives included, is stored.
            if (numeroIdentificacaoEventoSocietario != 0)
                _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario = numeroIdentificacaoEventoSocietario;
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Retorna o número do evento societário
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroIdentificacaoEventoSocietario()
        {
            return _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario;
        }

        /// <summary>
        /// Atribui a data aprovação 
        /// </summary>
        /// <param name="dataAprovacao"></param>
        public void AtribuirDataAprovacao(DateTime dataAprovacao)
        {
            // DateTime.MinValue counts as "no date" and throws CAMPO_OBRIGATORIO. Any other date
            // is stored first and then compared with the earliest DtInicioExercicio of the
            // document's fiscal years, so the date is kept even when the comparison throws.
            if (dataAprovacao != DateTime.MinValue)
            {
                _historicoEventoSocietario.DataAprovacao = dataAprovacao;

                // The helper is created and disposed within this block and is built from the
                // document number cast to int.
                using (DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios((int)_numeroSequencialDocumento))
                {
                    // Starts at MaxValue as a sentinel. The loop keeps the smallest start date, so
                    // with starts D1 < D2 it ends holding D1, and if the list is empty it stays at
                    // MaxValue.
                    DateTime dtMaiorExerciciosSociais = DateTime.MaxValue;

                    List<DatasExerciciosSociais> listaExerciciosSociais = datasExerciciosSociaisNegocios.Listar();
                    foreach (DatasExerciciosSociais dataExercicioSocial in listaExerciciosSociais)
                    {
                        if (dataExercicioSocial.DtInicioExercicio < dtMaiorExerciciosSociais)
                            dtMaiorExerciciosSociais = dataExercicioSocial.DtInicioExercicio;
                    }

                    // The MaxValue test skips the check when no fiscal year exists. Otherwise an
                    // approval date strictly before the earliest start throws, and a date equal to
                    // it passes.
                    if (dataAprovacao < dtMaiorExerciciosSociais && dtMaiorExerciciosSociais != DateTime.MaxValue)
                        throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_INICIAL_PRIMEIRO_EXSO");
                }
            }
            else
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Checks a date against the company's constitution date. It selects the document by the
        /// current number, then the registration form through the document's DocumentoRelacionado,
        /// and rejects dates on or before DataConstituicaoEmpresa.
        /// </summary>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            FormularioCadastralDados fdados = new Dados.FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");
            FormularioCadastral fc = new FormularioCadastral();
            int tipoDocumento = (int)_numeroSequencialDocumento;

            DocumentoNegocios documento = new DocumentoNegocios();
            Documento d = documento.Selecionar(Convert.ToInt64(tipoDocumento.ToString()));

            // A missing document, related document or registration form ends the method silently,
            // without throwing.
            if (d != null)
                if (d.DocumentoRelacionado != null)
                { 
                    fc = fdados.Selecionar(Convert.ToInt64(d.DocumentoRelacionado.ToString()));

                    if (fc != null)
                    {
                        // The test uses <= so a date equal to the constitution date is rejected as
                        // well.
                        if (dt <= fc.DataConstituicaoEmpresa)
                            throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
        }

        /// <summary>
        /// Retorna a data aprovação
        /// </summary>
        /// <returns></returns>
        public DateTime RetornarDataAprovacao()
        {
            return _historicoEventoSocietario.DataAprovacao;
        }

        /// <summary>
        /// Atribui o código do tipo de evento
        /// </summary>
        /// <param name="codigoTipoEvento"></param>
        public void AtribuirCodigoTipoEvento(int codigoTipoEvento)
        {
            // Zero throws VALOR_INVALIDO. Otherwise the code and its description are stored before
            // the duplicate check, so the current record already holds the new code if that check
            // throws. The check also throws VALOR_INVALIDO while no approval date is set, so the
            // date should be set first.
            if (codigoTipoEvento != 0)
            {
                _historicoEventoSocietario.CodigoTipoEvento = codigoTipoEvento;
                // An unknown code yields an empty DetalheDominio, which VerificarErros later trims
                // and shows as the record's description.
                _historicoEventoSocietario.DetalheDominio = AchaDetalheDominioHistoricoEventoSocietario(codigoTipoEvento);

                VerificarDesdobramentoDuplicadoNaLista();
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Retorna o código do tipo de evento
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoTipoEvento()
        {
            return _historicoEventoSocietario.CodigoTipoEvento;
        }


        /// <summary>
        /// Atribui a quantidade de ações ordinárias antes da aprovação (pof)
        /// </summary>
        /// <param name="quantidadeAcaoOrdinariaAntesAprovacao"></param>
        public void AtribuirQuantidadeAcaoOrdinariaAntesAprovacao(decimal quantidadeAcaoOrdinariaAntesAprovacao)
        {
            // Stores the value without any check; zero and negative values are accepted.
            _historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao = quantidadeAcaoOrdinariaAntesAprovacao;
        }

        /// <summary>
        /// Retorna a quantidade de ações ordinárias antes da aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeAcaoOrdinariaAntesAprovacao()
        {
            return _historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao;
        }

        /// <summary>
        /// Atribui a quantidade de ações preferenciais antes da aprovação (pof)
        /// </summary>
        /// <param name="quantidadeAcaoPreferencialAntesAprovacao"></param>
        public void AtribuirQuantidadeAcaoPreferencialAntesAprovacao(decimal quantidadeAcaoPreferencialAntesAprovacao, bool validarComLista)
        {
            // The value is stored unconditionally. Agreement with the before-rows is enforced by
            // VerificarQuantidadeAcoesPreferenciaisAntes and reported by VerificarErros.
            _historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao = quantidadeAcaoPreferencialAntesAprovacao;

            if (_historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao != 0 && validarComLista)
            {
                decimal total = 0;

                _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.ForEach(delegate(HistoricoEventoSocietarioClasseAntes member)
                {
                    total += member.QuantidadeAcao;
                });

                if (total != _historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao)
                {
                }
            }

        }

        /// <summary>
        /// Retorna a quantidade de ações preferenciais antes da aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeAcaoPreferencialAntesAprovacao()
        {
            return _historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao;
        }


        /// <summary>
        /// Atribui a quantidade total ação antes da aprovação (pof)
        /// </summary>
        /// <param name="quantidadeTotalAcaoAntesAprovacao"></param>
        public void AtribuirQuantidadeTotalAcaoAntesAprovacao(decimal quantidadeTotalAcaoAntesAprovacao)
        {
            // Stores the total first and then requires ordinary plus preferential to equal it, so
            // both parts must be set before the total. For example, 600 + 400 against 1000 passes,
            // while 900 throws and remains stored.
            _historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao = quantidadeTotalAcaoAntesAprovacao;

            if (_historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao + _historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao != _historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao)
            {
                throw new ValorInvalidoExcecao("A_SOMATORIA_ENTRE_QTD_ACOES_ORDINARIAS_E_QTD_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_O_TOTAL_DE_ACOES");
            }
        }

        /// <summary>
        /// Retorna a quantidade total ação antes da aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeTotalAcaoAntesAprovacao()
        {
            return _historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao;
        }

        /// <summary>
        /// Atribui a quantidade de ações ordinárias depois da aprovação (pof)
        /// </summary>
        /// <param name="quantidadeAcaoOrdinariaDepoisAprovacao"></param>
        public void AtribuirQuantidadeAcaoOrdinariaDepoisAprovacao(decimal quantidadeAcaoOrdinariaDepoisAprovacao)
        {
            // Stores the value without any check, like the ordinary count before approval.
            _historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao = quantidadeAcaoOrdinariaDepoisAprovacao;
        }

        /// <summary>
        /// Retorna a quantidade de ações ordinárias depois da aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeAcaoOrdinariaDepoisAprovacao()
        {
            return _historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao;
        }

        /// <summary>
        /// Atribui a quantidade de ações preferenciais depois da aprovação (pof)
        /// </summary>
        /// <param name="quantidadeAcaoPreferencialDepoisAprovacao"></param>
        public void AtribuirQuantidadeAcaoPreferencialDepoisAprovacao(decimal quantidadeAcaoPreferencialDepoisAprovacao, bool validarComLista)
        {
            // Stored unconditionally; agreement with the after-rows is enforced by
            // VerificarQuantidadeAcoesPreferenciaisDepois and reported by VerificarErros.
            _historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao = quantidadeAcaoPreferencialDepoisAprovacao;

            if (_historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao != 0 && validarComLista)
            {
                decimal total = 0;

                _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.ForEach(delegate(HistoricoEventoSocietarioClasseDepois member)
                {
                    total += member.QuantidadeAcao;
                });

                if (total != _historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao)
                {
                }
            }
        }

        /// <summary>
        /// Retorna a quantidade de ações preferenciais depois da aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeAcaoPreferencialDepoisAprovacao()
        {
            return _historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao;
        }


        /// <summary>
        /// Atribui a quantidade total ação depois da aprovação (pof)
        /// </summary>
        /// <param name="quantidadeTotalAcaoDepoisAprovacao"></param>
        public void AtribuirQuantidadeTotalAcaoDepoisAprovacao(decimal quantidadeTotalAcaoDepoisAprovacao)
        {
            // Same store-then-check rule as the total before approval, using the after-approval
            // ordinary and preferential counts.
            _historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao = quantidadeTotalAcaoDepoisAprovacao;

            if (_historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao + _historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao != _historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao)
            {
                throw new ValorInvalidoExcecao("A_SOMATORIA_ENTRE_QTD_ACOES_ORDINARIAS_E_QTD_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_O_TOTAL_DE_ACOES");
            }
        }

        /// <summary>
        /// Retorna a quantidade total ação depois da aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeTotalAcaoDepoisAprovacao()
        {
            return _historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao;
        }

        #endregion

        #region _historicoEventoSocietarioClasse

        #region _historicoEventoSocietarioClasseAntesAprovacao

        #region Antes

        /// <summary>
        /// Atribui o Numero do Evento Societario (pof)
        /// </summary>
        /// <param name="numeroIdentificacaoEventoSocietarioClasse"></param>
        public void AtribuirNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao__(int numeroIdentificacaoEventoSocietarioClasse)
        {
            // Only zero is rejected when storing the before-row class identifier.
            if (numeroIdentificacaoEventoSocietarioClasse != 0)
                _historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse = numeroIdentificacaoEventoSocietarioClasse;
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Retorna o numero do Evento Societario (pof)
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao()
        {
            return _historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse;
        }

        /// <summary>
        /// Atribui o Código Classe da Ação Preferencial (pof)
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial"></param>
        public void AtribuirCodigoClasseAcaoPreferencialAntesAprovacao__(int codigoClasseAcaoPreferencial)
        {
            // Zero throws VALOR_INVALIDO. The duplicate scan and the store run only when the
            // current row's state is neither Incluir nor Alterar. A duplicate is another row with
            // a different class identifier, the same class code and a state of Incluir or Alterar,
            // and it is raised as a plain Exception, so handlers that catch only
            // ValorInvalidoExcecao will not see it.
            if (codigoClasseAcaoPreferencial != 0)
            {
                if (_historicoEventoSocietarioClasseAntes.TipoAcaoRealizada != TipoAcaoRealizada.Incluir && _historicoEventoSocietarioClasseAntes.TipoAcaoRealizada != TipoAcaoRealizada.Alterar)
                {
                    bool duplicado = false;
                    foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                    {
                        if (historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse != _historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse
                            && historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial == codigoClasseAcaoPreferencial
                            && (historicoEventoSocietarioClasseAntes.TipoAcaoRealizada == TipoAcaoRealizada.Incluir || historicoEventoSocietarioClasseAntes.TipoAcaoRealizada == TipoAcaoRealizada.Alterar))
                        {
                            duplicado = true;
                            break;
                        }
                    }
                    if (!duplicado)
                    {
                        _historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
                        _historicoEventoSocietarioClasseAntes.DetalheDominio = AchaDetalheDominioHistoricoEventoSocietarioClasse(codigoClasseAcaoPreferencial);
                    }
                    else
                    {
                        throw new Exception("REGISTRO_DUPLICADO_GRID_CAPITAL_EMISSOR_CLASSE");
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Atribui o Código Classe da Ação Preferencial (pof)
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial"></param>
        public void AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(int codigoClasseAcaoPreferencial)
        {
            // Stores the code and its domain detail before the duplicate scan, so the current row
            // already holds the new code if the scan throws. VerificarErros sets
            // _linhaSelecionadaAntes to each row's position before calling this. For example, with
            // codes [3, 3], checking index 0 meets the match at 1 and checking index 1 meets the
            // match at 0, so both rows are reported.
            if (codigoClasseAcaoPreferencial != 0)
            {
                _historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;

                // Same first-match lookup as AchaDetalheDominioHistoricoEventoSocietarioClasse,
                // with an empty DetalheDominio when nothing matches.
                DetalheDominio dtmSelecionado = new DetalheDominio();
                foreach (DetalheDominio detalheDominio in _detalhesDominioHistoricoEventoSocietarioClasse)
                {
                    if (detalheDominio.Dominio.CodigoOpcao == codigoClasseAcaoPreferencial)
                    {
                        dtmSelecionado = detalheDominio;
                        break;
                    }
                }

                _historicoEventoSocietarioClasseAntes.DetalheDominio = dtmSelecionado;

                // Positional duplicate rule: only the row at _linhaSelecionadaAntes may already
                // hold this code.
                int i = 0;
                foreach (var h in _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                {
                    if (h.CodigoClasseAcaoPreferencial == codigoClasseAcaoPreferencial)
                    {
                        if (_linhaSelecionadaAntes != i)
                            throw new ValorInvalidoExcecao("CLASSE_ACAO_JA_CADASTRADA");
                    }
                    i++;
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Retorna o Código Classe da Ação Preferencial (pof)
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoClasseAcaoPreferencialAntesAprovacao()
        {
            return _historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial;
        }

        /// <summary>
        /// Atribui a Quantidade de Ação por Classe Antes da Aprovação (pof)
        /// </summary>
        /// <param name="quantidadeAcao"></param>
        public void AtribuirQuantidadeAcaoPorClasseAntesAprovacao(decimal quantidadeAcao)
        {
            // Zero throws VALOR_INVALIDO, which VerificarErros reports as an error for this field;
            // any non-zero amount is stored.
            if (quantidadeAcao != 0)
                _historicoEventoSocietarioClasseAntes.QuantidadeAcao = quantidadeAcao;
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Retorna a Quantidade de Ação por Classe Antes da Aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeAcaoPorClasseAntesAprovacao()
        {
            return _historicoEventoSocietarioClasseAntes.QuantidadeAcao;
        }
        #endregion



        #region Depois

        /// <summary>
        /// Atribui o Numero do Evento Societario (pof)
        /// </summary>
        /// <param name="numeroIdentificacaoEventoSocietarioClasse"></param>
        public void AtribuirNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao__(int numeroIdentificacaoEventoSocietarioClasse)
        {
            // Only zero is rejected when storing the after-row class identifier.
            if (numeroIdentificacaoEventoSocietarioClasse != 0)
                _historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse = numeroIdentificacaoEventoSocietarioClasse;
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Retorna o numero do Evento Societario (pof)
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao()
        {
            return _historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse;
        }

        /// <summary>
        /// Atribui o Código Classe da Ação Preferencial (pof)
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial"></param>
        public void AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao__(int codigoClasseAcaoPreferencial)
        {
            // After-row counterpart of the __ before-row setter, with the same state condition and
            // the same plain Exception on duplicates.
            if (codigoClasseAcaoPreferencial != 0)
            {
                if (_historicoEventoSocietarioClasseDepois.TipoAcaoRealizada != TipoAcaoRealizada.Incluir && _historicoEventoSocietarioClasseDepois.TipoAcaoRealizada != TipoAcaoRealizada.Alterar)
                {
                    bool duplicado = false;
                    foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                    {
                        if (historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse != _historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse
                            && historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial == codigoClasseAcaoPreferencial
                            && (historicoEventoSocietarioClasseDepois.TipoAcaoRealizada == TipoAcaoRealizada.Incluir || historicoEventoSocietarioClasseDepois.TipoAcaoRealizada == TipoAcaoRealizada.Alterar))
                        {
                            duplicado = true;
                            break;
                        }
                    }
                    if (!duplicado)
                    {
                        _historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
                        _historicoEventoSocietarioClasseDepois.DetalheDominio = AchaDetalheDominioHistoricoEventoSocietarioClasse(codigoClasseAcaoPreferencial);
                    }
                    else
                    {
                        throw new Exception("REGISTRO_DUPLICADO_GRID_CAPITAL_EMISSOR_CLASSE");
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Atribui o Código Classe da Ação Preferencial (pof)
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial"></param>
        public void AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(int codigoClasseAcaoPreferencial)
        {
            // After-row counterpart of AtribuirCodigoClasseAcaoPreferencialAntesAprovacao: it
            // stores first, then applies the positional duplicate check against
            // _linhaSelecionadaDepois.
            if (codigoClasseAcaoPreferencial != 0)
            {
                _historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;

                DetalheDominio dtmSelecionado = new DetalheDominio();
                foreach (DetalheDominio detalheDominio in _detalhesDominioHistoricoEventoSocietarioClasse)
                {
                    if (detalheDominio.Dominio.CodigoOpcao == codigoClasseAcaoPreferencial)
                    {
                        dtmSelecionado = detalheDominio;
                        break;
                    }
                }

                _historicoEventoSocietarioClasseDepois.DetalheDominio = dtmSelecionado;

                int i = 0;
                foreach (var h in _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                {
                    if (h.CodigoClasseAcaoPreferencial == codigoClasseAcaoPreferencial)
                    {
                        if (_linhaSelecionadaDepois != i)
                            throw new ValorInvalidoExcecao("CLASSE_ACAO_JA_CADASTRADA");
                    }
                    i++;
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");

        }

        /// <summary>
        /// Retorna o Código Classe da Ação Preferencial (pof)
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoClasseAcaoPreferencialDepoisAprovacao()
        {
            return _historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial;
        }

        /// <summary>
        /// Atribui a Quantidade de Ação por Classe Depois da Aprovação (pof)
        /// </summary>
        /// <param name="quantidadeAcao"></param>
        public void AtribuirQuantidadeAcaoPorClasseDepoisAprovacao(decimal quantidadeAcao)
        {
            // Zero throws VALOR_INVALIDO; any non-zero amount is stored on the current after-row.
            if (quantidadeAcao != 0)
                _historicoEventoSocietarioClasseDepois.QuantidadeAcao = quantidadeAcao;
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");

        }

        /// <summary>
        /// RetornaA Quantidade de Ação por Classe Depois da Aprovação (pof)
        /// </summary>
        /// <returns></returns>
        public decimal RetornarQuantidadeAcaoPorClasseDepoisAprovacao()
        {
            return _historicoEventoSocietarioClasseDepois.QuantidadeAcao;
        }
        #endregion

        #endregion

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Both the approval date and the event type must be set, otherwise VALOR_INVALIDO is
        /// thrown. Any other position holding the same date and type is a duplicate. For example,
        /// with [(D,1), (D,2)], a new record (-1) with (D,2) meets the match at index 1 and throws,
        /// while editing index 1 itself passes. DateTime equality includes the time of day.
        /// </summary>
        public void VerificarDesdobramentoDuplicadoNaLista()
        {
            if (_historicoEventoSocietario.DataAprovacao != DateTime.MinValue && _historicoEventoSocietario.CodigoTipoEvento != 0)
            {
                bool duplicado = false;
                int i = 0;
                foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                {
                    if (historicoEventoSocietario.DataAprovacao == _historicoEventoSocietario.DataAprovacao
                        && historicoEventoSocietario.CodigoTipoEvento == _historicoEventoSocietario.CodigoTipoEvento)
                    {
                        // Skipping the selected position lets a row that is being edited keep its
                        // own date and type.
                        if (i != _linhaSelecionada)
                        {
                            duplicado = true;
                            break;
                        }
                    }
                    i++;
                }
                if (duplicado)
                {
                    // Raised as a plain Exception, not ValorInvalidoExcecao, so it has to be
                    // caught as Exception.
                    throw new Exception("REGISTRO_DUPLICADO_GRID_DESDOBRAMENTO");
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Atribui desdobramento para exclusão (pof)
        /// </summary>
        public void AtribuirDesdobramentoParaExclusao__()
        {
            // Marks the current record Excluir when its identifier is present in the list and it
            // is not already marked. The record stays in the list and is not queued; Salvar
            // chooses between update and insert by identifier and deletes only what the exclusion
            // lists hold, so this flag by itself does not remove anything.
            if (_historicoEventoSocietario.NumeroIdentificacaoEventoSocietario != 0)
            {
                foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                {
                    if (historicoEventoSocietario.NumeroIdentificacaoEventoSocietario == _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario
                        && _historicoEventoSocietario.TipoAcaoRealizada != TipoAcaoRealizada.Excluir)
                    {
                        _historicoEventoSocietario.TipoAcaoRealizada = TipoAcaoRealizada.Excluir;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Atribui Capital Social Por Classe Ações Antes Aprovação Para Exclusão (pof)
        /// </summary>
        public void AtribuirCapitalSocialPorClasseAcoesAntesAprovacaoParaExclusao__()
        {
            // Builds a new row carrying only the keys that the delete in Salvar reads: the current
            // document number, the parent event identifier taken from the current before-row, and
            // that row's class identifier. Both the current record's identifier and the row's
            // class identifier must be non-zero.
            if (_historicoEventoSocietario.NumeroIdentificacaoEventoSocietario != 0 && _historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse != 0)
            {
                HistoricoEventoSocietarioClasseAntes beses = new HistoricoEventoSocietarioClasseAntes();
                // Uses the form's current document number rather than the number stored on the row
                // being deleted.
                beses.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                beses.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = _historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario;
                beses.NumeroIdentificacaoEventoSocietarioClasse = _historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse;
                beses.TipoAcaoRealizada = TipoAcaoRealizada.Excluir;

                _historicosEventoSocietarioClasseAntesExclusao.Add(beses);
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Atribui Capital Social Por Classe Ações Depois Aprovação Para Exclusão (pof)
        /// </summary>
        public void AtribuirCapitalSocialPorClasseAcoesDepoisAprovacaoParaExclusao__()
        {
            // After-row counterpart: it queues a key-only stub in the after-row exclusion list,
            // under the same two non-zero conditions.
            if (_historicoEventoSocietario.NumeroIdentificacaoEventoSocietario != 0 && _historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse != 0)
            {
                HistoricoEventoSocietarioClasseDepois besed = new HistoricoEventoSocietarioClasseDepois();
                besed.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                besed.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = _historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario;
                besed.NumeroIdentificacaoEventoSocietarioClasse = _historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse;
                besed.TipoAcaoRealizada = TipoAcaoRealizada.Excluir;

                _historicosEventoSocietarioClasseDepoisExclusao.Add(besed);
            }
            else
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Adiciona a lista de historicos de evento societario Bonificação
        /// </summary>
        /// <param name="tipoAcaoRealizada">Parâmetro</param>
        public void AdicionarNaListaDesdobramento(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Removing inside a foreach is only possible because of the break right after it;
            // continuing the loop would make List's enumerator throw InvalidOperationException.
            foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
            {
                if (historicoEventoSocietario.NumeroIdentificacaoEventoSocietario == _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario)
                {
                    _historicosEventoSocietario.Remove(historicoEventoSocietario);
                    break;
                }
            }

            // The stored record goes to the end of the list with the given state, so its grid
            // position can change from where it was selected.
            _historicoEventoSocietario.TipoAcaoRealizada = tipoAcaoRealizada;
            // Records without a document number take the form's current number, the same fallback
            // Salvar applies.
            if (_historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento == 0)
                _historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            _historicosEventoSocietario.Add(_historicoEventoSocietario);

            // The caller's previous reference is no longer the current object, while
            // _linhaSelecionada keeps its old value.
            _historicoEventoSocietario = new HistoricoEventoSocietario();
        }

        /// <summary>
        /// Adiciona a lista de canapital social por classe de ações antes da aprovação
        /// </summary>
        /// <param name="tipoAcaoRealizada">Parâmetro</param>
        public void AdicionarNaListaCapitalSocialPorClasseAcoesAntesAprovacao(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // When a before-row with the same parent identifier and class identifier already
            // exists, only its QuantidadeAcao is updated and the method returns; its class code is
            // not copied and the current row is not reset. Otherwise the current row gets the
            // given state and missing keys, is appended, and a blank row takes its place.
            foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
            {
                if (historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario == _historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario &&
                    historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse == _historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse)
                {
                    historicoEventoSocietarioClasseAntes.QuantidadeAcao = _historicoEventoSocietarioClasseAntes.QuantidadeAcao;
                    return;
                }
            }

            _historicoEventoSocietarioClasseAntes.TipoAcaoRealizada = tipoAcaoRealizada;
            if (_historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento == 0)
                _historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            // The parent identifier is taken from the current record and is still zero when that
            // record has not been saved; Salvar later re-points every child row to its saved
            // record.
            if (_historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario == 0)
                _historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario;

            _historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Add(_historicoEventoSocietarioClasseAntes);

            _historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
        }

        /// <summary>
        /// Adiciona a lista de capital social por classe de ações depois da aprovação
        /// </summary>
        /// <param name="tipoAcaoRealizada">Parâmetro</param>
        public void AdicionarNaListaCapitalSocialPorClasseAcoesDepoisAprovacao(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // After-row counterpart of the method above: a match by both identifiers updates only
            // the quantity, and otherwise the current after-row is appended and replaced by a
            // blank one.
            foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
            {
                if (historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario == _historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario &&
                    historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse == _historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse)
                {
                    historicoEventoSocietarioClasseDepois.QuantidadeAcao = _historicoEventoSocietarioClasseDepois.QuantidadeAcao;
                    return;
                }
            }

            _historicoEventoSocietarioClasseDepois.TipoAcaoRealizada = tipoAcaoRealizada;
            if (_historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento == 0)
                _historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            if (_historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario == 0)
                _historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario;

            _historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Add(_historicoEventoSocietarioClasseDepois);

            _historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
        }


        #region Reinicializa objetos

        /// <summary>
        /// Reinicializa o objeto _historicoEventoSocietario (pof)
        /// </summary>
        public void LimparHistoricoEventoSocietario__()
        {
            // Replaces the current record with a blank one but keeps _linhaSelecionada, so a later
            // IncluirItem with a non-negative selection writes the blank record into that grid
            // slot.
            _historicoEventoSocietario = new HistoricoEventoSocietario();
        }

        /// <summary>
        /// Reinicializa o objeto HistoricoEventoSocietarioClassesAntesAprovacao (pof)
        /// </summary>
        public void LimparHistoricoEventoSocietarioClassesAntesAprovacao__()
        {
            // Gives a blank before-row without changing _linhaSelecionadaAntes.
            _historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
        }

        /// <summary>
        /// Reinicializa o objeto HistoricoEventoSocietarioClassesDepoisAprovacao (pof)
        /// </summary>
        public void LimparHistoricoEventoSocietarioClassesDepoisAprovacao__()
        {
            // Gives a blank after-row without changing _linhaSelecionadaDepois.
            _historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
        }

        /// <summary>
        /// Reinicializa a lista de exclusão das classes antes da aprovação (pof)
        /// </summary>
        public void LimparHistoricoEventoSocietarioClassesAntesAprovacaoExclusao__()
        {
            // Drops the queued before-row deletes, so the next Salvar will not issue them.
            _historicosEventoSocietarioClasseAntesExclusao = new List<HistoricoEventoSocietarioClasseAntes>();
        }

        /// <summary>
        /// Reinicializa a lista de exclusão das classes depois da aprovação (pof)
        /// </summary>
        public void LimparHistoricoEventoSocietarioClassesDepoisAprovacaoExclusao__()
        {
            // Drops the queued after-row deletes.
            _historicosEventoSocietarioClasseDepoisExclusao = new List<HistoricoEventoSocietarioClasseDepois>();
        }

        #endregion

        #endregion

        #region Gravar no Banco

        /// <summary>
        /// Salva os dados digitados pelo usuario no banco de dados.
        /// </summary>
        public void Salvar()
        {
            // Runs in two phases: first the queued deletes (records, then before-rows, then
            // after-rows), then each record in the grid is updated or inserted, followed by its
            // child rows. The pending-delete lists are not cleared here.
            using (HistoricoEventoSocietarioDados bonificacaoCapitalSocialClasseDados = new HistoricoEventoSocietarioDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO))
            using (HistoricoEventoSocietarioClasseAntesDados bonificacaoCapitalSocialClasseAntesDados = new HistoricoEventoSocietarioClasseAntesDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_ANTES))
            using (HistoricoEventoSocietarioClasseDepoisDados bonificacaoCapitalSocialClasseDepoisDados = new HistoricoEventoSocietarioClasseDepoisDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_DEPOIS))
            {
                // Record deletes are keyed on the form's current document number plus the event
                // identifier, while the child deletes below use the document number stored on each
                // queued row.
                foreach (var bonificacaoCapitalSocialClasse in _historicosEventoSocietarioExclusao)
                    bonificacaoCapitalSocialClasseDados.Excluir(_numeroSequencialDocumento, bonificacaoCapitalSocialClasse.NumeroIdentificacaoEventoSocietario);

                foreach (var bonificacaoCapitalSocialClasseAntes in _historicosEventoSocietarioClasseAntesExclusao)
                    bonificacaoCapitalSocialClasseAntesDados.Excluir(bonificacaoCapitalSocialClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento,
                                                                         bonificacaoCapitalSocialClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario,
                                                                         bonificacaoCapitalSocialClasseAntes.NumeroIdentificacaoEventoSocietarioClasse);

                foreach (var bonificacaoCapitalSocialClasseDepois in _historicosEventoSocietarioClasseDepoisExclusao)
                    bonificacaoCapitalSocialClasseDepoisDados.Excluir(bonificacaoCapitalSocialClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento,
                                                                          bonificacaoCapitalSocialClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario,
                                                                          bonificacaoCapitalSocialClasseDepois.NumeroIdentificacaoEventoSocietarioClasse);

                // Each record takes the form's number when its own document number is zero, before
                // it is written.
                foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                {
                    if (historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento == 0)
                        historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                    // A positive identifier means the record already exists and is updated; zero
                    // or negative sends it down the insert path.
                    if (historicoEventoSocietario.NumeroIdentificacaoEventoSocietario > 0)
                    {
                        // The same object is passed as both arguments to Atualizar.
                        bonificacaoCapitalSocialClasseDados.Atualizar(historicoEventoSocietario, historicoEventoSocietario);

                        // Pointing each child at its record makes the child save use that record's
                        // identifier and document number.
                        foreach (var item in historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                            item.HistoricoEventoSocietario = historicoEventoSocietario;

                        foreach (var item in historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                            item.HistoricoEventoSocietario = historicoEventoSocietario;

                        SalvarCapitalSocialPorClasseAcoesAntesAprovacao(historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes);
                        SalvarCapitalSocialPorClasseAcoesDepoisAprovacao(historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois);
                    }
                    else
                    {
                        // The identifier returned by the insert is written back, so the child rows
                        // re-pointed next carry it, and a later Salvar updates this record instead
                        // of inserting it again.
                        historicoEventoSocietario.NumeroIdentificacaoEventoSocietario = bonificacaoCapitalSocialClasseDados.Salvar(historicoEventoSocietario);

                        foreach (var item in historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                            item.HistoricoEventoSocietario = historicoEventoSocietario;

                        foreach (var item in historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                            item.HistoricoEventoSocietario = historicoEventoSocietario;

                        SalvarCapitalSocialPorClasseAcoesAntesAprovacao(historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes);
                        SalvarCapitalSocialPorClasseAcoesDepoisAprovacao(historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois);
                    }

                }

                //Registro salvo. Objetos atuais das tabelas correspondentes devem ser reiniciados.
                _historicoEventoSocietario = new HistoricoEventoSocietario();
                // The current objects are reset, but the grid list and the selection indexes keep
                // their values.
                _historicoEventoSocietarioClasseAntes = new HistoricoEventoSocietarioClasseAntes();
                _historicoEventoSocietarioClasseDepois = new HistoricoEventoSocietarioClasseDepois();
            }

            // Runs after the data objects are disposed, with the same arguments as the child save
            // helpers.
            AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
        }
        #endregion

        #region Import/Export

        /// <summary>
        /// Serializes the whole list, child rows included, to the fixed file name inside the given
        /// directory; when the list is null no file is written.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_historicosEventoSocietario != null)
            {
                Serializador.SerializarXml(_historicosEventoSocietario, caminhoArquivo);
            }
        }

        /// <summary>
        /// Imports the XML as new rows of the document given in parametros[0]. All identifiers are
        /// set to zero and all rows are marked Incluir, so the Salvar call inserts everything. A
        /// null deserialization throws OBJETO_DESERIALIZADO_VAZIO, and the method returns null on
        /// success.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // string.Contains is an ordinal, case-sensitive test, so a path ending in ".XML" still
            // gets the default file name appended.
            if ((caminhoArquivo.Contains(".xml") == false))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The parameter is parsed with int.Parse under Idioma.Cultura before widening to long,
            // so values outside the int range throw OverflowException, and an empty parametros
            // throws IndexOutOfRangeException.
            long numero = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            _numeroSequencialDocumento = numero;

            // Both domain lists are reloaded after the document number is set, because
            // ListarDominios picks the version from that number; this also fills them on an
            // instance created without loading.
            _detalhesDominioHistoricoEventoSocietario = ListarDominios(0, TipoDominio.EventoSocietario, TipoDominio.Nenhum, 0);
            _detalhesDominioHistoricoEventoSocietarioClasse = ListarDominios(1, TipoDominio.Classe, TipoDominio.ClasseAcao, 2);

            try
            {
                // The deserialized list replaces the grid list entirely, and rows that were loaded
                // earlier are not kept.
                _historicosEventoSocietario = Serializador.DeserializarXml<List<HistoricoEventoSocietario>>(caminhoArquivo);

                if (_historicosEventoSocietario != null)
                {
                    foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
                    {
                        historicoEventoSocietario.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                        historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        // A zero identifier sends each record down the insert path in Salvar,
                        // which then assigns a fresh identifier.
                        historicoEventoSocietario.NumeroIdentificacaoEventoSocietario = 0;
                        foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                        {
                            // Zeroed class identifiers make the child save insert these rows
                            // instead of updating rows of the source document.
                            historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse = 0;
                            historicoEventoSocietarioClasseAntes.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                            // Only the document number is set on the child's parent reference; the
                            // parent event identifier is replaced when Salvar re-points the
                            // children to their inserted record.
                            historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        }
                        foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                        {
                            historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse = 0;
                            historicoEventoSocietarioClasseDepois.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;
                            historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        }
                    }
                    Salvar();
                }
                else
                {
                    throw new Excecoes.ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // Rethrows the caught exception unchanged, keeping its original stack trace.
                throw;
            }
            // Nothing is returned on success; callers get null.
            return null;
        }

        /// <summary>
        /// Deletes every before-row and after-row of the document by its number and then imports.
        /// The event records of the document are not deleted here, and the imported records are
        /// inserted with new identifiers.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            new HistoricoEventoSocietarioClasseAntesDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_ANTES).Excluir(numeroSequencialDocto);
            new HistoricoEventoSocietarioClasseDepoisDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_DEPOIS).Excluir(numeroSequencialDocto);
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Verificação
        /// <summary>
        /// Verifica os erros e/ou avisos do formulário
        /// </summary>
        /// <returns>Lista de validação</returns>
        public override IList<Validador> VerificarErros()
        {
            // Builds the validation list by replaying the setters over every record and child row.
            // Exceptions become Validador entries, marked Erro when the field is zero or empty and
            // Aviso otherwise. As a side effect, the selection indexes and current objects are
            // left on the last rows examined, and record descriptions are refreshed, so callers
            // reselect afterwards.
            IList<Validador> validador = new List<Validador>();
            List<IdentificacaoRegistroErro> identificacaoRegistroErro = null;
            string grupoQuadro = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            // The group code returned here is the prefix for field codes below, which append a
            // suffix such as "1" for the date or "2" for the event type.
            grupoQuadro = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioDesdobramentoGrupamentoBonificacao");
            GrupoQuadroCampoNegocios gcn = new GrupoQuadroCampoNegocios(grupoQuadro, _numeroSequencialDocumento);
            
            // The error is thrown and caught at once, so the entry's text comes from the exception
            // Message in the same way as the entries produced by the setters.
            if (!(_historicosEventoSocietario.Count > 0))
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex1)
                {
                    validador.Add(new Validador(ex1.Message, gcn.RetornaExcecao(grupoQuadro, TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro));
                }
            }

            int i = 0;
            foreach (HistoricoEventoSocietario historicoEventoSocietario in _historicosEventoSocietario)
            {

                // The selection index must match the record being checked, so that
                // AtribuirCodigoTipoEvento's duplicate check skips the record itself.
                _linhaSelecionada = i;
                _historicoEventoSocietario = historicoEventoSocietario;
                identificacaoRegistroErro = new List<IdentificacaoRegistroErro>();
                // Identifies the record in each message by its approval date, formatted
                // day/month/year, and by its trimmed event description.
                identificacaoRegistroErro.Add(new IdentificacaoRegistroErro(grupoQuadro + "1", historicoEventoSocietario.DataAprovacao.ToString("dd/MM/yyyy")));
                identificacaoRegistroErro.Add(new IdentificacaoRegistroErro(grupoQuadro + "2", historicoEventoSocietario.DetalheDominio.DescricaoOpcaoDominio.Trim()));

                try
                {
                    // The setter receives the value the record already holds, so only its
                    // validation matters. A MinValue date gives CAMPO_OBRIGATORIO as an Erro, and
                    // a date before the first fiscal year gives an Aviso.
                    AtribuirDataAprovacao(historicoEventoSocietario.DataAprovacao);
                }
                catch (Exception ex7)
                {
                    if (historicoEventoSocietario.DataAprovacao == DateTime.MinValue)
                        validador.Add(new Validador(ex7.Message, gcn.RetornaExcecao(grupoQuadro + "1", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "1", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex7.Message, gcn.RetornaExcecao(grupoQuadro + "1", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "1", identificacaoRegistroErro));
                }

                try
                {
                    // A zero code gives VALOR_INVALIDO as an Erro. A duplicate date and type, or a
                    // missing date next to a present code, is reported as an Aviso under the
                    // event-type field.
                    AtribuirCodigoTipoEvento(historicoEventoSocietario.CodigoTipoEvento);
                }
                catch (Exception ex8)
                {
                    if (historicoEventoSocietario.CodigoTipoEvento == 0)
                        validador.Add(new Validador(ex8.Message, gcn.RetornaExcecao(grupoQuadro + "2", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "2", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex8.Message, gcn.RetornaExcecao(grupoQuadro + "2", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "2", identificacaoRegistroErro));
                }

                try
                {
                    AtribuirQuantidadeAcaoOrdinariaAntesAprovacao(historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao);
                }
                catch (Exception ex10)
                {
                    if (historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao == 0)
                        validador.Add(new Validador(ex10.Message, gcn.RetornaExcecao(grupoQuadro + "5", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "5", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex10.Message, gcn.RetornaExcecao(grupoQuadro + "5", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "5", identificacaoRegistroErro));

                }

                try
                {
                    // Passes true for validarComLista; the comparison with the class rows is
                    // reported further down through its own entry.
                    AtribuirQuantidadeAcaoPreferencialAntesAprovacao(historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao, true);
                }
                catch (Exception ex11)
                {
                    if (historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao == 0)
                        validador.Add(new Validador(ex11.Message, gcn.RetornaExcecao(grupoQuadro + "6", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "6", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex11.Message, gcn.RetornaExcecao(grupoQuadro + "6", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "6", identificacaoRegistroErro));
                }
                // When neither quantity is filled, a warning is added under a fixed field code
                // instead of one built from the group prefix.
                if (historicoEventoSocietario.QuantidadeAcaoOrdinariaAntesAprovacao == 0 && historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao == 0)
                {
                    validador.Add(new Validador("INFORMAR_UMA_QUANTIDADE", gcn.RetornaExcecao("2_21_4", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, "2_21_4", identificacaoRegistroErro));
                }
                try
                {
                    // Mismatch example: ordinary 600 and preferential 400 against a total of 900
                    // throws, and the entry is an Aviso because the total is non-zero.
                    AtribuirQuantidadeTotalAcaoAntesAprovacao(historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao);
                }
                catch (Exception ex12)
                {
                    if (historicoEventoSocietario.QuantidadeTotalAcaoAntesAprovacao == 0)
                        validador.Add(new Validador(ex12.Message, gcn.RetornaExcecao(grupoQuadro + "7", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "7", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex12.Message, gcn.RetornaExcecao(grupoQuadro + "7", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "7", identificacaoRegistroErro));
                }

                try
                {
                    // The after-approval fields are reported under the same suffixes, 5, 6 and 7,
                    // as the before-approval fields.
                    AtribuirQuantidadeAcaoOrdinariaDepoisAprovacao(historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao);
                }
                catch (Exception ex13)
                {
                    if (historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao == 0)
                        validador.Add(new Validador(ex13.Message, gcn.RetornaExcecao(grupoQuadro + "5", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "5", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex13.Message, gcn.RetornaExcecao(grupoQuadro + "5", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "5", identificacaoRegistroErro));

                }

                try
                {
                    AtribuirQuantidadeAcaoPreferencialDepoisAprovacao(historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao, true);
                }
                catch (Exception ex14)
                {
                    if (historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao == 0)
                        validador.Add(new Validador(ex14.Message, gcn.RetornaExcecao(grupoQuadro + "6", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "6", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex14.Message, gcn.RetornaExcecao(grupoQuadro + "6", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "6", identificacaoRegistroErro));
                }
                if (historicoEventoSocietario.QuantidadeAcaoOrdinariaDepoisAprovacao == 0 && historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao == 0)
                {
                    validador.Add(new Validador("INFORMAR_UMA_QUANTIDADE", gcn.RetornaExcecao("2_21_4", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, "2_21_4", identificacaoRegistroErro));
                }
                try
                {
                    AtribuirQuantidadeTotalAcaoDepoisAprovacao(historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao);
                }
                catch (Exception ex15)
                {
                    if (historicoEventoSocietario.QuantidadeTotalAcaoDepoisAprovacao == 0)
                        validador.Add(new Validador(ex15.Message, gcn.RetornaExcecao(grupoQuadro + "7", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "7", identificacaoRegistroErro));
                    else
                        validador.Add(new Validador(ex15.Message, gcn.RetornaExcecao(grupoQuadro + "7", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "7", identificacaoRegistroErro));
                }
                // A preferential count of zero while before-class rows exist produces a warning
                // under the fixed field code.
                if (historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao == 0 && historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Count != 0)
                {
                    validador.Add(new Validador("EXCLUIR_ACOES_PREFERENCIAIS", gcn.RetornaExcecao("2_21_4", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, "2_21_4", identificacaoRegistroErro));
                }
                if (historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao == 0 && historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Count != 0)
                {
                    validador.Add(new Validador("EXCLUIR_ACOES_PREFERENCIAIS", gcn.RetornaExcecao("2_21_4", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, "2_21_4", identificacaoRegistroErro));
                }

                // The class quantities are summed in the same loop that validates each row, for
                // the comparison made after the loop.
                decimal totalAcaoPorClasse = default(decimal);
                int ii = 0;
                foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                {
                    // Setting the index and current row lets the class-code setter treat this
                    // position as the row being edited, so only other rows count as duplicates.
                    _linhaSelecionadaAntes = ii;
                    _historicoEventoSocietarioClasseAntes = historicoEventoSocietarioClasseAntes;
                    totalAcaoPorClasse = totalAcaoPorClasse + historicoEventoSocietarioClasseAntes.QuantidadeAcao;
                    try
                    {
                        // A zero class code gives an Erro; a code that repeats another row's gives
                        // an Aviso.
                        AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial);
                    }
                    catch (Exception ex28)
                    {
                        if (historicoEventoSocietarioClasseAntes.CodigoClasseAcaoPreferencial == 0)
                            validador.Add(new Validador(ex28.Message, gcn.RetornaExcecao(grupoQuadro + "9", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "9", identificacaoRegistroErro));
                        else
                            validador.Add(new Validador(ex28.Message, gcn.RetornaExcecao(grupoQuadro + "9", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "9", identificacaoRegistroErro));
                    }
                    try
                    {
                        AtribuirQuantidadeAcaoPorClasseAntesAprovacao(historicoEventoSocietarioClasseAntes.QuantidadeAcao);
                    }
                    catch (Exception ex29)
                    {
                        if (historicoEventoSocietarioClasseAntes.QuantidadeAcao == 0)
                            validador.Add(new Validador(ex29.Message, gcn.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "10", identificacaoRegistroErro));
                        else
                            validador.Add(new Validador(ex29.Message, gcn.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "10", identificacaoRegistroErro));
                    }
                    ii++;
                }

                // The comparison runs only when before-rows exist. For example, rows of 300 and
                // 200 against a preferential count of 450 add an Aviso.
                if (totalAcaoPorClasse != historicoEventoSocietario.QuantidadeAcaoPreferencialAntesAprovacao && historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.Count > 0)
                {
                    validador.Add(new Validador("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE", gcn.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "10", identificacaoRegistroErro));
                }

                // The total is reset so that the after-rows are summed on their own.
                totalAcaoPorClasse = default(decimal);
                int j = 0;
                foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                {
                    // Same positional setup as for the before-rows, using the after index and
                    // current after-row.
                    _linhaSelecionadaDepois = j;
                    _historicoEventoSocietarioClasseDepois = historicoEventoSocietarioClasseDepois;
                    totalAcaoPorClasse = totalAcaoPorClasse + historicoEventoSocietarioClasseDepois.QuantidadeAcao;
                    try
                    {
                        AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial);
                    }
                    catch (Exception ex30)
                    {
                        if (historicoEventoSocietarioClasseDepois.CodigoClasseAcaoPreferencial == 0)
                            validador.Add(new Validador(ex30.Message, gcn.RetornaExcecao(grupoQuadro + "9", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "9", identificacaoRegistroErro));
                        else
                            validador.Add(new Validador(ex30.Message, gcn.RetornaExcecao(grupoQuadro + "9", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "9", identificacaoRegistroErro));
                    }
                    try
                    {
                        AtribuirQuantidadeAcaoPorClasseDepoisAprovacao(historicoEventoSocietarioClasseDepois.QuantidadeAcao);
                    }
                    catch (Exception ex31)
                    {
                        if (historicoEventoSocietarioClasseDepois.QuantidadeAcao == 0)
                            validador.Add(new Validador(ex31.Message, gcn.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.Erro), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "10", identificacaoRegistroErro));
                        else
                            validador.Add(new Validador(ex31.Message, gcn.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "10", identificacaoRegistroErro));
                    }
                    j++;
                }

                // The after-rows must add up to the preferential count after approval; the
                // comparison runs only when such rows exist.
                if (totalAcaoPorClasse != historicoEventoSocietario.QuantidadeAcaoPreferencialDepoisAprovacao && historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.Count > 0)
                {
                    validador.Add(new Validador("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE", gcn.RetornaExcecao(grupoQuadro + "10", TipoVerificacaoErro.Aviso), GLOSSARIO_DESDOBRAMENTO_GRUPAMENTO_BONIFICACAO, grupoQuadro + "10", identificacaoRegistroErro));
                }

                i++;
            }
            // The list may be empty when every check passed; no exception escapes from the
            // per-field checks.
            return validador;
        }
        #endregion

        #region Reaproveitamento

        /// <summary>
        /// Copies every record of the old document into the new one. Each record is inserted under
        /// the new number, then its before and after rows are read from the old document and
        /// inserted under the new number and the new event identifier. Existing rows of the new
        /// document are not removed.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (HistoricoEventoSocietarioDados historicoEventoSocietarioDados = new HistoricoEventoSocietarioDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO))
            using (HistoricoEventoSocietarioClasseAntesDados historicoEventoSocietarioClasseAntesDados = new HistoricoEventoSocietarioClasseAntesDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_ANTES))
            using (HistoricoEventoSocietarioClasseDepoisDados historicoEventoSocietarioClasseDepoisDados = new HistoricoEventoSocietarioClasseDepoisDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_DEPOIS))
            {
                int numeroIdentificacaoEventoSocietario = 0;

                List<HistoricoEventoSocietario> historicosEventoSocietario = new List<HistoricoEventoSocietario>();

                historicosEventoSocietario.AddRange(historicoEventoSocietarioDados.Listar(numeroSequencialDocumentoAntigo));

                foreach (HistoricoEventoSocietario historicoEventoSocietario in historicosEventoSocietario)
                {
                    historicoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    // The new identifier goes into a local variable and the record's own
                    // identifier keeps its old value, which the child queries below depend on.
                    numeroIdentificacaoEventoSocietario = historicoEventoSocietarioDados.Salvar(historicoEventoSocietario);
                    // Child rows are read with the old document number and the old event
                    // identifier, because that is where they still live.
                    historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes.AddRange(historicoEventoSocietarioClasseAntesDados.Listar(numeroSequencialDocumentoAntigo, historicoEventoSocietario.NumeroIdentificacaoEventoSocietario));

                    foreach (HistoricoEventoSocietarioClasseAntes historicoEventoSocietarioClasseAntes in historicoEventoSocietario.HistoricosEventoSocietarioClasseAntes)
                    {
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        // Each child is re-keyed to the new document and the freshly inserted
                        // record before it is saved.
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = numeroIdentificacaoEventoSocietario;
                        historicoEventoSocietarioClasseAntesDados.Salvar(historicoEventoSocietarioClasseAntes);
                    }

                    // Same re-keying for the after-rows, again read with the old keys.
                    historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois.AddRange(historicoEventoSocietarioClasseDepoisDados.Listar(numeroSequencialDocumentoAntigo, historicoEventoSocietario.NumeroIdentificacaoEventoSocietario));

                    foreach (HistoricoEventoSocietarioClasseDepois historicoEventoSocietarioClasseDepois in historicoEventoSocietario.HistoricosEventoSocietarioClasseDepois)
                    {
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = numeroIdentificacaoEventoSocietario;
                        historicoEventoSocietarioClasseDepoisDados.Salvar(historicoEventoSocietarioClasseDepois);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Counts the stored records of the given document through the data layer; it uses none of
        /// the instance's editing state, and exceptions are rethrown unchanged.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (HistoricoEventoSocietarioDados dados = new HistoricoEventoSocietarioDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Acha o detalhe de domínio do objeto Bonificação com o codigo do tipo de subscrição
        /// </summary>
        /// <param name="codigoTipoSubscricao">tipo de subscrição em questão</param>
        /// <returns>Detalhe de domínio</returns>
        private DetalheDominio AchaDetalheDominioHistoricoEventoSocietario(int codigoTipoSubscricao)
        {
            // Linear search of the event-type domain by CodigoOpcao, where the first match wins. A
            // miss returns a new empty DetalheDominio, so callers never receive null from a failed
            // lookup.
            DetalheDominio dt = new DetalheDominio();
            foreach (DetalheDominio detalheDominio in _detalhesDominioHistoricoEventoSocietario)
            {
                if (detalheDominio.Dominio.CodigoOpcao == codigoTipoSubscricao)
                {
                    dt = detalheDominio;
                    break;
                }
            }
            return dt;
        }

        /// <summary>
        /// Acha o detalhe de domínio do objeto HistoricoEventoSocietario com o codigo da classe da ação preferencial
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial">Classe da ação em questão</param>
        /// <returns>Detalhe de domínio</returns>
        private DetalheDominio AchaDetalheDominioHistoricoEventoSocietarioClasse(int codigoClasseAcaoPreferencial)
        {
            // Same first-match search over the share-class domain, keyed on the class code, with
            // the same empty-object result on a miss.
            DetalheDominio dt = new DetalheDominio();
            foreach (var detalheDominio in _detalhesDominioHistoricoEventoSocietarioClasse)
            {
                if (detalheDominio.Dominio.CodigoOpcao == codigoClasseAcaoPreferencial)
                {
                    dt = detalheDominio;
                    break;
                }
            }
            return dt;
        }

        /// <summary>
        /// Salva os dados digitados pelo usuario no banco de dados.
        /// Para salvar os dados para classe de ações antes da aprovação (pof)
        /// </summary>
        private void SalvarCapitalSocialPorClasseAcoesAntesAprovacao(IList<HistoricoEventoSocietarioClasseAntes> historicosEventoSocietarioClasseAntes)
        {

            // Updates rows that have a positive class identifier and inserts the others, after
            // filling a missing document number with the form's. Here the parent identifier comes
            // from the row's HistoricoEventoSocietario, which Salvar has just pointed at the saved
            // record.
            using (HistoricoEventoSocietarioClasseAntesDados historicoEventoSocietarioClasseAntesDados = new HistoricoEventoSocietarioClasseAntesDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_ANTES))
            {
                foreach (var historicoEventoSocietarioClasseAntes in historicosEventoSocietarioClasseAntes)
                {
                    if (historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento == 0)
                        historicoEventoSocietarioClasseAntes.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                    if (historicoEventoSocietarioClasseAntes.NumeroIdentificacaoEventoSocietarioClasse > 0)
                        historicoEventoSocietarioClasseAntesDados.Atualizar(historicoEventoSocietarioClasseAntes, historicoEventoSocietarioClasseAntes);
                    else
                        historicoEventoSocietarioClasseAntesDados.Salvar(historicoEventoSocietarioClasseAntes);
                }
            }

            // Runs once per call, so during Salvar it runs for each record as well as once at the
            // end of Salvar.
            AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
        }

        /// <summary>
        /// Salva os dados digitados pelo usuario no banco de dados.
        /// Para salvar os dados para classe de ações depois da aprovação (pof)
        /// </summary>
        private void SalvarCapitalSocialPorClasseAcoesDepoisAprovacao(IList<HistoricoEventoSocietarioClasseDepois> historicosEventoSocietarioClasseDepois)
        {

            // Same update-or-insert rule as the before-row helper. In addition, a parent
            // identifier of zero or below is filled from the current record.
            using (HistoricoEventoSocietarioClasseDepoisDados historicoEventoSocietarioClasseDepoisDados = new HistoricoEventoSocietarioClasseDepoisDados(Database, ASSINATURA_HISTORICO_EVENTO_SOCIETARIO_DEPOIS))
            {
                foreach (var historicoEventoSocietarioClasseDepois in historicosEventoSocietarioClasseDepois)
                {
                    if (historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento == 0)
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.FormularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                    // When this runs from Salvar, each row's parent was just set to its saved
                    // record, so this fallback applies only if that record's identifier is itself
                    // not positive.
                    if (historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario <= 0)
                        historicoEventoSocietarioClasseDepois.HistoricoEventoSocietario.NumeroIdentificacaoEventoSocietario = _historicoEventoSocietario.NumeroIdentificacaoEventoSocietario;

                    if (historicoEventoSocietarioClasseDepois.NumeroIdentificacaoEventoSocietarioClasse > 0)
                        historicoEventoSocietarioClasseDepoisDados.Atualizar(historicoEventoSocietarioClasseDepois, historicoEventoSocietarioClasseDepois);

                    else
                        historicoEventoSocietarioClasseDepoisDados.Salvar(historicoEventoSocietarioClasseDepois);
                }
            }

            // Same call as in the before-row helper, repeated for each record during Salvar.
            AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
        }

        /// <summary>
        /// Lista o domínio da tabela historicoEventoSocietario
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versão do domínio dos subitens</param>
        /// <param name="tipoDominio">Tipo do domínio do formulário pai</param>
        /// <param name="tipoDominioRecursivo">Tipo do domínio do iformulário filho de um loop</param>
        /// <param name="opcaoDominio">Código da opção do domínio principal</param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Looks up the domain version current for this document and domain type, then lists
            // the details for the configured language with the given recursive version, types and
            // option. _numeroSequencialDocumento must be set before this runs.
            DominioNegocios dominioNegocios = new DominioNegocios();

            //  Versão de Domínio no documento para filtrar o domínio associado as ações preferenciais
            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // The version is converted through its string form with Convert.ToInt16, which throws
            // OverflowException for values outside the short range.
            IList<DetalheDominio> detalhesDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return detalhesDominios;

        }

        #endregion
    }
}
