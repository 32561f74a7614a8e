/*
 * Manages the administrator and subordinate relationship records attached to one form document. It
 * loads those records with their people and relation descriptions, lets a screen edit one entry at
 * a time, queues removals, and writes everything to the database in a single Salvar pass. Screens
 * fill the working entry _historico through the Atribuir* setters, which validate as they store
 * and raise ValorInvalidoExcecao on bad input. The entry is then committed to the in-memory list
 * with AtribuirEntidadeLista, IncluirItem or AlterarItem. Salvar deletes the queued records first,
 * then inserts or updates the rest. VerificarErros reuses the same setters to build validators for
 * every record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// All editing state lives in instance fields and carries over between calls, so the order in
    /// which a screen calls the members changes the result.
    /// </summary>
    [Serializable]
    public class HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios : NegociosBase, IHistoricoRelacaoSubordinacaoAdministradorEmissorNegocios
    {
        /// <summary>
        /// Working list shown on the screen. Each item carries a TipoAcaoRealizada that tells
        /// Salvar whether to insert it, update it or skip it.
        /// </summary>
        private IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> _historicos;
        /// <summary>
        /// Records removed through ExcluirItem. They stay here, still stored in the database, until
        /// Salvar passes them to Excluir and then sets this field back to null.
        /// </summary>
        private IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> _historicosExclusao;
        /// <summary>
        /// The entry being edited. The Atribuir* setters write into it. After AtribuirIndex it is
        /// the list element itself, so edits change that list item directly.
        /// </summary>
        private HistoricoRelacaoSubordinacaoAdministradorEmissor _historico;
        /// <summary>
        /// Filled by ListarExerciciosSociais. SelecionarDescricaoExercicioSocial reads it and needs
        /// that call to come first, because the field is null until then.
        /// </summary>
        private List<DatasExerciciosSociais> _exerciciosSociais;

        /// <summary>
        /// Document number given to the constructor. Salvar stamps it onto the working entry and
        /// the domain lookups use it. It is zero when the parameterless constructor is used.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Domain version for RelacaoSubordinacao, read once in the constructor. Selecionar, Listar
        /// and the single-option ListarDominios use it for every lookup, whatever domain type they
        /// ask for. It is zero with the parameterless constructor.
        /// </summary>
        private short _versaoDominioAtual;

        /// <summary>
        /// Fixed identifiers passed to the data-access constructors: this one goes to every
        /// HistoricoRelacaoSubordinacaoAdministradorEmissorDados created here, and the next one to
        /// every DocumentoDados.
        /// </summary>
        private const string ASSINATURA_HISTORICO = "4056CFD9-DF25-49a4-94F0-364368E95B77";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// File name appended to the folder path by ExportarXml, and by ImportarXml when the given
        /// path names no .xml file.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "HistoricoRelacaoSubordinacaoAdministradorEmissor.xml";

        /// <summary>
        /// Raised when a setter receives a value different from the stored one outside the initial
        /// load, and when a list entry is added, changed or removed. Salvar resets it only after
        /// finishing without an exception.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Exposes the working entry object itself, not a copy.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor Historico
        {
            get { return _historico; }
        }

        /// <summary>
        /// While true, the setters store values without raising _houveAlteracao, so filling the
        /// screen from loaded data does not count as a user change. Validation still runs during
        /// the initial load.
        /// </summary>
        private bool _carregamentoInicial = false;
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Set by every Atribuir* setter except AtribuirTipoAcaoRealizada. It tells Salvar the
        /// working entry may hold edits to fold into the list. AtribuirEntidadeLista clears it once
        /// the entry is committed.
        /// </summary>
        private bool _alterarAntesFechar = false;

        public bool AlterarAntesFechar
        {
            get { return _alterarAntesFechar; }
            set { _alterarAntesFechar = value; }
        }

        private bool _primeiroAcesso = false;

        /// <summary>
        /// Position of the entry chosen with AtribuirIndex, or -1 when none is chosen. ExcluirItem
        /// and AlterarItem index the list with it, so a valid AtribuirIndex call must come first.
        /// With -1, the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private int _indexSelecionado = -1;

        #region Construtores

        /// <summary>
        /// Loads the document's records ready for editing. The domain version must be read before
        /// Listar, because Listar passes _versaoDominioAtual to the data layer. Convert.ToInt16
        /// turns the version into a short, so a version above 32767 throws OverflowException.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(long numeroSequencialDocumento)
        {
            DominioNegocios dn = new DominioNegocios();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _versaoDominioAtual = Convert.ToInt16(dn.RetornarDominioAtual(_numeroSequencialDocumento, (int)TipoDominio.RelacaoSubordinacao).NumeroVersaoDominio.ToString());
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _historico = new HistoricoRelacaoSubordinacaoAdministradorEmissor();

            _historicos = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
            _historicos = Listar(numeroSequencialDocumento);

            // Listar returns people that hold only a number. Each nonzero number is replaced with
            // the full record from PessoaNegocios, so names and identifiers reach the screen. A
            // zero number means no person is linked, and the empty placeholder is kept.
            PessoaNegocios pn = new PessoaNegocios();

            foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in _historicos)
            {
                if (item.AdministradorCadastroPessoa.NumeroPessoa != 0)
                {
                    item.AdministradorCadastroPessoa = pn.SelecionarPessoa(item.AdministradorCadastroPessoa.NumeroPessoa);
                }

                if (item.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa != 0)
                {
                    item.PessoaSubordinadaAdministradorCadastroPessoa = pn.SelecionarPessoa(item.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa);
                }

                if (item.CodigoTipoRelacao != 0)
                {
                    // A zero code keeps the description Listar already set.
                    item.DescricaoTipoRelacao = SelecionarTipoRelacao(Convert.ToInt32(item.CodigoTipoRelacao.ToString()));
                }
            }

        }

        /// <summary>
        /// Leaves _historico and every list null, and the document number and domain version at
        /// zero. Members that read _historico need AtribuirIndex to run first.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios()
        {
        }

        #endregion

        /// <summary>
        /// Builds the exercise list in two steps: at most one entry from the last accounting
        /// information, then the document's dated exercises except number 1. Any entry whose start
        /// or end is DateTime.MinValue is left out. The document number goes through int.Parse, so
        /// a number outside the int range throws OverflowException. The result is also kept in
        /// _exerciciosSociais.
        /// </summary>
        public List<DatasExerciciosSociais> ListarExerciciosSociais(long numeroSequencialDocumento)
        {
            _exerciciosSociais = new List<DatasExerciciosSociais>();

            // The second argument 1 is passed as given. The returned object can be null; in that
            // case only the dated exercises below are used.
            DataUltimaInformacaoContabilNegocios dt = new DataUltimaInformacaoContabilNegocios(int.Parse(numeroSequencialDocumento.ToString(), Idioma.Cultura), 1);

            DataUltimaInformacaoContabil dt2 = dt.RetornarObjetoPreenchido();
            if (dt2 != null)
            {
                if (dt2.DataInicio != DateTime.MinValue && dt2.DataFim != DateTime.MinValue)
                {
                    // This entry takes its number from the nested DatasExerciciosSociais but its
                    // dates from the outer object.
                    _exerciciosSociais.Add(new DatasExerciciosSociais(dt2.DatasExerciciosSociais.NumeroExercicioSocial, dt2.DataInicio, dt2.DataFim));
                }
            }

            DatasExerciciosSociaisNegocios dn = new DatasExerciciosSociaisNegocios(int.Parse(numeroSequencialDocumento.ToString(), Idioma.Cultura));
            List<DatasExerciciosSociais> es = dn.Listar();

            foreach (DatasExerciciosSociais item in es)
            {
                // Exercise number 1 from the dates list is skipped. An exercise numbered 1 can
                // still enter through the accounting-information entry above.
                if (item.NumeroExercicioSocial != 1)
                {
                    if (item.DtInicioExercicio != DateTime.MinValue && item.DtFimExercicio != DateTime.MinValue)
                    {
                        _exerciciosSociais.Add(item);
                    }
                }
            }

            // When no usable exercise exists at all, this throws. VerificarErros calls this method
            // outside any try block, so the exception leaves VerificarErros as well.
            if (_exerciciosSociais == null || _exerciciosSociais.Count == 0) 
                throw new ValorInvalidoExcecao("CADASTRAR_EXERCICIOS_SOCIAIS_RELACAO_SUBORDINACAO");

            // Intervalos is the label that SelecionarDescricaoExercicioSocial and VerificarErros
            // show. It holds only the closing date, as day, month and four-digit year separated by
            // slashes; the start date does not appear.
            foreach (DatasExerciciosSociais exercicio in _exerciciosSociais)
            {
                exercicio.Intervalos = exercicio.DtFimExercicio.ToString("dd/MM/yyyy");
            }
            return _exerciciosSociais;
        }

        /// <summary>
        /// Salva históricos adicionados, excluídos e alterados na lista atual
        /// </summary>
        public void Salvar()
        {
            // Order matters here. The working entry is folded into the list first, queued
            // deletions run next, and only then are the remaining items inserted or updated. Each
            // written item is marked Consultado. An exception leaves _houveAlteracao true, and
            // items not yet reached keep their action.
            try
            {
                // The working entry is taken when any field other than the observation is filled,
                // or when the observation itself is. An entry with only CodigoSubordinacao 5 fails
                // the all-blank test, so the negation is true and it is saved. An entry with only
                // an observation passes through the second operand. An entry with every field
                // empty and no observation is dropped.
                if (AlterarAntesFechar)
                {
                    if (!(_historico.ExercicioSocial.NumeroExercicioSocial == 0
                     && string.IsNullOrEmpty(_historico.AdministradorCadastroPessoa.NomePessoa)
                     && string.IsNullOrEmpty(_historico.AdministradorCadastroPessoa.IdentificacaoPessoa)
                     && string.IsNullOrEmpty(_historico.DescricaoCargoFuncaoAdministrador)
                     && string.IsNullOrEmpty(_historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa)
                     && string.IsNullOrEmpty(_historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa)
                     && string.IsNullOrEmpty(_historico.DescricaoCargoFuncaoPessoaSubordinada)
                     && _historico.CodigoSubordinacao == 0)
                     || !string.IsNullOrEmpty(_historico.DescricaoObservacao))

                    {
                        if (_historicos == null)
                        {
                            _historicos = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
                        }

                        // Stamps this instance's document number before the comparison below,
                        // which matches on it.
                        _historico.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                        bool selecionado = false;

                        // An entry equal to one queued for deletion, by document, exercise and
                        // identification number, is marked Consultado and not added. The deletion
                        // below then wins, and the save loop skips the entry.
                        if (_historicosExclusao != null)
                        {
                            foreach (var item in _historicosExclusao)
                            {
                                if (item.Documento.NumeroSequencialDocumento == _historico.Documento.NumeroSequencialDocumento
                                    && item.ExercicioSocial.NumeroExercicioSocial == _historico.ExercicioSocial.NumeroExercicioSocial
                                    && item.NumeroIdentificacaoRelacaoSubordinacao == _historico.NumeroIdentificacaoRelacaoSubordinacao
                                    )
                                {
                                    selecionado = true;
                                    _historico.TipoAcaoRealizada = TipoAcaoRealizada.Consultado;
                                    break;
                                }
                            }
                        }

                        // Any other entry is appended as Alterado. At save time it becomes an
                        // update when a stored record with that identification exists, otherwise
                        // an insert. It is appended even when it is already an element of the
                        // list.
                        if (!selecionado)
                        {
                            _historico.TipoAcaoRealizada = TipoAcaoRealizada.Alterado;
                            _historicos.Add(_historico);
                        }
                    }
                }

                // Deletions run before inserts and updates. Setting the field to null afterwards
                // stops a later Salvar from deleting the same records again. Excluir ignores a
                // null list.
                Excluir(_historicosExclusao);
                _historicosExclusao = null;

                if (_historicos != null)
                {
                    PessoaNegocios pn = null;
                    foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in _historicos)
                    {
                        // Consultado items are unchanged since loading or the last save, and are
                        // skipped entirely, including the person saves.
                        if (item.TipoAcaoRealizada != TipoAcaoRealizada.Consultado)
                        {
                            // A fresh PessoaNegocios is created for each person. A person with a
                            // name or identifier is saved and replaced with the returned record. A
                            // person with neither is replaced by an empty Pessoa, which unlinks
                            // them from the record.
                            pn = new PessoaNegocios();
                            if (!string.IsNullOrEmpty(item.AdministradorCadastroPessoa.NomePessoa)
                                || !string.IsNullOrEmpty(item.AdministradorCadastroPessoa.IdentificacaoPessoa))
                            {
                                pn.AtribuirEntidadePessoa(item.AdministradorCadastroPessoa);
                                item.AdministradorCadastroPessoa = pn.SalvarRetornarPessoa();
                            }
                            else
                            {
                                item.AdministradorCadastroPessoa = new Pessoa();
                            }

                            pn = new PessoaNegocios();
                            if (!string.IsNullOrEmpty(item.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa)
                                || !string.IsNullOrEmpty(item.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa))
                            {
                                pn.AtribuirEntidadePessoa(item.PessoaSubordinadaAdministradorCadastroPessoa);
                                item.PessoaSubordinadaAdministradorCadastroPessoa = pn.SalvarRetornarPessoa();
                            }
                            else
                            {
                                item.PessoaSubordinadaAdministradorCadastroPessoa = new Pessoa();
                            }

                            // Adicionado inserts the record and keeps the identification number
                            // the data layer returns. Alterado looks up the stored record by
                            // document and identification number and updates it, passing the
                            // stored copy as the previous values. When no stored record is found,
                            // it inserts instead.
                            switch (item.TipoAcaoRealizada)
                            {
                                case TipoAcaoRealizada.Consultado:
                                    break;
                                case TipoAcaoRealizada.Adicionado:
                                    item.NumeroIdentificacaoRelacaoSubordinacao = Salvar(item);
                                    break;
                                case TipoAcaoRealizada.Alterado:
                                    HistoricoRelacaoSubordinacaoAdministradorEmissor historicoAnterior = Selecionar(item.Documento.NumeroSequencialDocumento, item.NumeroIdentificacaoRelacaoSubordinacao);
                                    if(historicoAnterior != null)
                                    {
                                        Atualizar(item, historicoAnterior);
                                    }
                                    else
                                    {
                                        item.NumeroIdentificacaoRelacaoSubordinacao = Salvar(item);
                                    }
                                    
                                    break;
                            }
                            // Marking the item Consultado after it is written means a repeated
                            // Salvar does not write it again.
                            item.TipoAcaoRealizada = TipoAcaoRealizada.Consultado;
                        }
                    }
                }
                // Reached only when every step above succeeded.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva Historico de Relação de Subordinação
        /// </summary>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissor">Entidade HistoricoRelacaoSubordinacaoAdministradorEmissor que irão ser salvos</param>
        /// <returns></returns>
        public int Salvar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor)
        {
            // Inserts one record and returns the number the data layer assigns. It then calls
            // AtualizarPendenciaDocumento(true, false, ...) for the record's document, the same
            // call Excluir and Atualizar make. Each data object is disposed by its using block
            // before the next is created. An exception is rethrown unchanged, so a failed insert
            // skips the document call.
            int retorno = 0;
            try
            {
                using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historicoDados = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
                {
                    retorno = historicoDados.Salvar(historicoRelacaoSubordinacaoAdministradorEmissor);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, historicoRelacaoSubordinacaoAdministradorEmissor.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return retorno;
        }

        /// <summary>
        /// Exclui Histórico
        /// </summary>
        /// <param name="historicos"></param>
        public void Excluir(IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> historicos)
        {
            // Deletes each record of the list one at a time. A null list does nothing. An
            // exception stops the loop, leaving the earlier records already deleted.
            try
            {
                if (historicos != null)
                {
                    foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in historicos)
                    {
                        Excluir(item);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui Histórico de Relação de Subordinação
        /// </summary>
        /// <param name="historico"></param>
        public void Excluir(HistoricoRelacaoSubordinacaoAdministradorEmissor historico)
        {
            // Deletes one record, then flags its document with the same
            // AtualizarPendenciaDocumento call used by inserts and updates. The record's Documento
            // must be set, because its number is read after the deletion.
            try
            {
                using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historicoDados = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
                {
                    historicoDados.Excluir(historico);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, historico.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza um Histórico de Relação de Subordinação
        /// </summary>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissor">Novos valores da entidade Historico de Relação de Subordinação</param>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissorAnterior">Entidade anterior Historico de Relação de Subordinação</param>
        public void Atualizar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor, HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissorAnterior)
        {
            // Passes both the new values and the stored record to the data layer. The document
            // that gets flagged is taken from the stored record, not from the new values.
            try
            {
                using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historicoDados = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
                {
                    historicoDados.Atualizar(historicoRelacaoSubordinacaoAdministradorEmissor, historicoRelacaoSubordinacaoAdministradorEmissorAnterior);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, historicoRelacaoSubordinacaoAdministradorEmissorAnterior.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona Histórico de Relação de Subordinação
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento que deseja-se consultar</param>
        /// <param name="numeroIdentificacaoRelacaoSubordinacaoAnterior">Número de Indentificação da Relação de Subordinação que deseja-se consultar</param>
        /// <returns>Histórico da relação de subordinação</returns>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoRelacaoSubordinacaoAnterior)
        {
            // Looks up one record using the domain version cached at construction. Salvar treats a
            // null result as a record that is not stored yet.
            try
            {
                using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historicoDados = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
                {
                    return historicoDados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoRelacaoSubordinacaoAnterior, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona Histórico de Relação de Subordinação
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento que deseja-se consultar</param>
        /// <returns>Lista de entidades Histórico de Relação de Subordinação</returns>
        public IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> Listar(long numeroSequencialDocumento)
        {
            // Returns a list even when the data layer returns null, and fills DescricaoTipoRelacao
            // for each item through SelecionarTipoRelacao. Convert.ToInt32 on the code's text
            // throws OverflowException for codes above int.MaxValue.
            try
            {
                using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historicoDados = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
                {
                    IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> retorno = historicoDados.Listar(numeroSequencialDocumento, _versaoDominioAtual);

                    if (retorno == null)
                    {
                        retorno = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
                    }

                    foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in retorno)
                    {
                        item.DescricaoTipoRelacao = SelecionarTipoRelacao(Convert.ToInt32(item.CodigoTipoRelacao.ToString()));
                    }
                    return retorno;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona descrição da subordinação pelo código da opção de domínio
        /// </summary>
        /// <param name="codigo">Código da opção Domínio</param>
        /// <returns>Descrição da subordinação</returns>
        public string SelecionarSubordinacao(int codigo)
        {
            // Returns an empty string when no domain option matches the code.
            string retorno = string.Empty;
            DetalheDominio detalhe = ListarDominios(TipoDominio.RelacaoSubordinacao, codigo);

            if (detalhe != null)
            {
                retorno = detalhe.DescricaoOpcaoDominio;
            }

            return retorno;
        }

        /// <summary>
        /// Seleciona descrição do tipo de relação pelo código da opção de domínio
        /// </summary>
        /// <param name="codigo">Código da opção domínio</param>
        /// <returns>Descrição do tipo de relação</returns>
        public string SelecionarTipoRelacao(int codigo)
        {
            // Same lookup against TiposDeRelacoes. An unmatched code yields an empty string, which
            // the constructor and Listar then store as the description.
            string retorno = string.Empty;
            DetalheDominio detalhe = ListarDominios(TipoDominio.TiposDeRelacoes, codigo);

            if (detalhe != null)
            {
                retorno = detalhe.DescricaoOpcaoDominio;
            }

            return retorno;
        }

        /// <summary>
        /// Seleciona intervalo datas do exercicio social
        /// </summary>
        /// <param name="codigo">Código da opção domínio</param>
        /// <returns>Intervalo datas do exercicio social</returns>
        public string SelecionarDescricaoExercicioSocial(int codigo)
        {
            // Returns the Intervalos label of the first exercise with this number, or an empty
            // string when none matches. ListarExerciciosSociais must have run first; otherwise
            // foreach over the still-null field throws NullReferenceException.
            string retorno = string.Empty;
            foreach (DatasExerciciosSociais item in _exerciciosSociais)
            {
                if (codigo == item.NumeroExercicioSocial)
                {
                    retorno = item.Intervalos;
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Lista Opções de Domínios de Subordinação
        /// </summary>
        /// <returns>Lista de Entidades Detalhe Domínio de Subordinação</returns>
        public IList<DetalheDominio> ListarSubordinacao()
        {
            // Lists every option of the subordination domain. Version 0, option 0 and
            // byte.MaxValue cast to TipoDominio (as the recursive type) are passed to
            // DominioNegocios unchanged.
            return ListarDominios(0, TipoDominio.RelacaoSubordinacao, (TipoDominio)byte.MaxValue, 0);
        }

        /// <summary>
        /// Lista Opções de Domínios de Tipo de Relação
        /// </summary>
        /// <returns>Lista de Entidades Detalhe Domínio de Tipo de Relação</returns>
        public IList<DetalheDominio> ListarTipoRelacao()
        {
            // Same call as ListarSubordinacao, for the relation-type domain.
            return ListarDominios(0, TipoDominio.TiposDeRelacoes, (TipoDominio)byte.MaxValue, 0);
        }

        /// <summary>
        /// Lista Detalhes Domínio
        /// </summary>
        /// <param name="versaoDominioRecursivo">Número da versão recursiva</param>
        /// <param name="tipoDominio">Enumerador Tipo Domínio</param>
        /// <param name="tipoDominioRecursivo">Enumerador Tipo Domínio Recursivo</param>
        /// <param name="opcaoDominio">Número da opção de domínio</param>
        /// <returns>Lista de Entidades Detalhe Domínio</returns>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // Unlike the single-option overload below, this reads the current domain version for
            // the requested type on every call, rather than using _versaoDominioAtual.
            DominioNegocios dominiosNegocios = new DominioNegocios();
            short versaoDominioAtual = Convert.ToInt16(dominiosNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> retorno = dominiosNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return retorno;
        }

        /// <summary>
        /// Exclui item
        /// </summary>
        public void ExcluirItem()
        {
            // Removes the entry chosen with AtribuirIndex from the list and queues it for
            // deletion; nothing is deleted in the database until Salvar. The working entry is
            // replaced with a blank one and the selection reset to -1. A second ExcluirItem
            // without a new AtribuirIndex therefore throws.
            if (_historicosExclusao == null)
            {
                _historicosExclusao = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
            }

            _historicosExclusao.Add(_historicos[_indexSelecionado]);
            _historicos.Remove(_historicos[_indexSelecionado]);
            _historico = new HistoricoRelacaoSubordinacaoAdministradorEmissor();
            _indexSelecionado = -1;
            _houveAlteracao = true;
        }

        /// <summary>
        /// Altera item
        /// </summary>
        public void AlterarItem()
        {
            // Puts the working entry back at the selected position. After AtribuirIndex both refer
            // to the same object; the assignment matters when the working entry was replaced in
            // between.
            _historicos[_indexSelecionado] = _historico;
            _houveAlteracao = true;
        }

        /// <summary>
        /// Buscar opção de domínio específico
        /// </summary>
        /// <param name="tipoDominio">Enumerador Tipo Domínio</param>
        /// <param name="codigoOpcaoDominio">Número da opção de domínio</param>
        /// <returns>Entidade Detalhe Domínio</returns>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            // Looks up one option using the version cached at construction, whatever type is asked
            // for. It passes the configured language and two empty strings as the remaining
            // arguments.
            DominioNegocios dominioNegocios = new DominioNegocios();
            DetalheDominio retorno = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, _versaoDominioAtual.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            return retorno;
        }

        #region XML-LEITURA-GRAVACAO

        /// <summary>
        /// Metodo que exporta os dados da lista contidos nessa classe para arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será salvo o arquivo XML</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Always appends a backslash and the fixed file name, so the argument must be a
            // folder. When the list is null, no file is written. The items are copied into a new
            // List before serialization, but the objects themselves are shared.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_historicos != null)
            {
                List<HistoricoRelacaoSubordinacaoAdministradorEmissor> historicos = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
                foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in _historicos)
                {
                    historicos.Add(item);
                }
                Serializador.SerializarXml(historicos, caminhoArquivo);
            }
        }

        /// <summary>
        /// Metodo que importa os dados contidos no arquivo XML para a lista dessa classe 
        /// </summary>
        /// <param name="caminhoArquivo">Caminho que contém o arquivo XML a ser importado</param>
        /// <param name="parametros">Parametros a serem utilizados na importação (Número do Documento)</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that contains ".xml" anywhere, case-sensitively, is used as given; any other
            // path is treated as a folder. parametros[0] must hold the document number, which is
            // parsed as an int in the configured culture.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);


            List<HistoricoRelacaoSubordinacaoAdministradorEmissor> retorno = null;

            // The list is replaced before the file is checked. A missing file therefore leaves an
            // empty list, and the method returns without saving or raising anything.
            _historicos = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();

            try
            {
                if (System.IO.File.Exists(caminhoArquivo))
                {
                    retorno = Serializador.DeserializarXml<List<HistoricoRelacaoSubordinacaoAdministradorEmissor>>(caminhoArquivo);

                    if (retorno != null)
                    {
                        // Each imported item loses its identification number, takes the target
                        // document's number and is marked Adicionado, so the Salvar call inserts
                        // every one as a new record. Salvar also folds in the working entry when
                        // AlterarAntesFechar is set.
                        foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in retorno)
                        {
                            item.NumeroIdentificacaoRelacaoSubordinacao = 0;
                            item.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                            item.TipoAcaoRealizada = TipoAcaoRealizada.Adicionado;

                            _historicos.Add(item);
                        }

                        Salvar();
                    }
                    else
                    {
                        // A file that deserializes to null throws. In every case that does not
                        // throw, the method returns null.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        /// <summary>
        /// Metodo que importa os dados contidos no arquivo XML para a lista dessa classe. Excluindo os itens da lista antes de importar.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho que contém o arquivo XML a ser importado</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            //CHAMAR MÉTODO DE EXCLUIR
            using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historico = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
            {
                // Deletes every stored record of the document before importing. If the file is
                // missing, the records stay deleted and nothing replaces them.
                historico.Excluir(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Implementacoes em Campos

        #region TRANSFERENCIA
        /// <summary>
        /// Método para preencher a entidade
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            // Commits the working entry by appending it to the list, then starts a blank one.
            // Clearing _alterarAntesFechar stops Salvar from appending the same entry a second
            // time.
            _houveAlteracao = true;

            if (_historicos == null)
            {
                _historicos = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
            }

            _historicos.Add(_historico);
            _historico = new HistoricoRelacaoSubordinacaoAdministradorEmissor();
            _alterarAntesFechar = false;
        }

        /// <summary>
        /// Verifica se a chamada do formulário é da MDI ou da tela de Duplicar
        /// </summary>
        /// <param name="primeiroAcesso">Booleano que indica se que é o primeiro acesso a essa tela. Caso true a tela está sendo invocada pela MDI (F3). Caso false a tela está sendo invocada pela lista</param>
        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            _primeiroAcesso = primeiroAcesso;
        }

        /// <summary>
        /// Seta o index selecionado e preenche a entidade principal com as informações de acordo com o index.
        /// </summary>
        /// <param name="indexSelecionado">Index selecionado</param>
        public void AtribuirIndex(int indexSelecionado)
        {
            // A negative index leaves a blank working entry. Any other index makes the working
            // entry the list element itself, so setter calls change that element in place. An
            // index at or beyond Count throws ArgumentOutOfRangeException.
            _historico = new HistoricoRelacaoSubordinacaoAdministradorEmissor();
            _indexSelecionado = indexSelecionado;

            if (indexSelecionado >= 0)
            {
                _historico = _historicos[_indexSelecionado];
            }
        }

        /// <summary>
        /// Método para adicionar ou alterar item na lista.
        /// </summary>
        public void IncluirItem(int indice)
        {
            // An index inside the list replaces that slot; any larger index appends. With three
            // items, index 1 overwrites the second and index 7 adds a fourth. A negative index
            // throws ArgumentOutOfRangeException.
            if (indice < _historicos.Count)
            {
                _historicos[indice] = _historico;
            }
            else
            {
                _historicos.Add(_historico);
            }
            _historico = new HistoricoRelacaoSubordinacaoAdministradorEmissor();
            _indexSelecionado = -1;
        }

        /// <summary>
        /// Método para selecionar e preencher a entidade de acordo com o item selecionado.
        /// </summary>
        /// <param name="indice">Index do item selecionado.</param>
        public void SelecionarHistoricoLista(int indice)
        {
            // An index at or beyond Count keeps the previous working entry. _indexSelecionado is
            // not changed, so ExcluirItem and AlterarItem still target the earlier selection.
            if (indice < _historicos.Count)
            {
                _historico = _historicos[indice];
            }
        }

        /// <summary>
        /// Método para retornar a lista alocada na memoria.
        /// </summary>
        /// <returns>Lista</returns>
        public IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> RetornarLista()
        {
            // Returns the live list, not a copy. Changes the caller makes appear in the next
            // Salvar and VerificarErros.
            return _historicos;
        }

        /// <summary>
        /// Método para retornar a entidade de transferencia
        /// </summary>
        /// <returns>Entidade de transferencia</returns>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor RetornarEntidadePreenchida()
        {
            return _historico;
        }
        #endregion

        #region Selecionado da Interface
        /// <summary>
        /// Aproveita os resultados salvos do formulario anterior e seta o novo numero sequencial do documento para os historicos, assim restaurando os dados da ultima versão para o novo formulario.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Numero sequencial do documento atual.</param>
        /// <param name="numeroSequencialDocumentoAntigo">Numero sequencial do documento antigo ou do formulario de referencia.</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // VerificarExercicioSocial runs with the new document before the ExisteExecicioSocial3
            // and ExisteExecicioSocial4 flags are read below. Records are read from the old
            // document with 1 as the domain version. They are inserted directly through the data
            // layer, without the person saves or document flag that Salvar performs.
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);
            using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historico = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
            {
                List<HistoricoRelacaoSubordinacaoAdministradorEmissor> lista = new List<HistoricoRelacaoSubordinacaoAdministradorEmissor>();
                lista.AddRange(historico.Listar(numeroSequencialDocumentoAntigo, 1));

                // When VerificarNovaVersaoFRE is true, every record is copied with only its
                // document number changed.
                if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in lista)
                    {
                        item.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                        historico.Salvar(item);
                    }
                }
                else
                {
                    // Otherwise each copied record moves forward one exercise: number 2 becomes 3
                    // if ExisteExecicioSocial3 holds, and number 3 becomes 4 if
                    // ExisteExecicioSocial4 holds. Records with any other number, or whose flag is
                    // false, are not copied. For example, records in exercises 1, 2 and 3 with
                    // both flags true yield copies in exercises 3 and 4 only.
                    foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor item in lista)
                    {
                        if (item.ExercicioSocial.NumeroExercicioSocial == 2 && ExisteExecicioSocial3)
                        {
                            item.ExercicioSocial.NumeroExercicioSocial++;
                            item.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            historico.Salvar(item);
                        }
                        else if (item.ExercicioSocial.NumeroExercicioSocial == 3 && ExisteExecicioSocial4)
                        {
                            item.ExercicioSocial.NumeroExercicioSocial++;
                            item.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            historico.Salvar(item);
                        }
                    }
                }
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (HistoricoRelacaoSubordinacaoAdministradorEmissorDados historicoDados = new HistoricoRelacaoSubordinacaoAdministradorEmissorDados(Database, ASSINATURA_HISTORICO))
                {
                    // Returns the stored record count for the document straight from the data
                    // layer; the in-memory list is not consulted.
                    return historicoDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region HistoricoRelacaoSubordinacaoAdministradorEmissor

        /// <summary>
        /// Every setter below follows this pattern. Outside the initial load, a value different
        /// from the stored one raises _houveAlteracao, and _alterarAntesFechar is always set. The
        /// value is stored before any validation, so a value that fails still ends up in the
        /// working entry.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }


        /// <summary>
        /// Método para atribuir número do exercício social
        /// </summary>
        /// <param name="numeroExercicioSocial">Número do exercício social</param>
        public void AtribuirNumeroExercicioSocial(int numeroExercicioSocial)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.ExercicioSocial.NumeroExercicioSocial != numeroExercicioSocial)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.ExercicioSocial.NumeroExercicioSocial = numeroExercicioSocial;

            // Zero is stored, then rejected with CAMPO_OBRIGATORIO. VerificarErros relies on this
            // exception to report a missing exercise.
            if (_historico.ExercicioSocial.NumeroExercicioSocial == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Método para atribuir número de identificação da relação de subordinação
        /// </summary>
        /// <param name="numeroIdentificacaoRelacaoSubordinacao">Número de identificação da relação de subordinação</param>
        public void AtribuirNumeroIdentificacaoRelacaoSubordinacao(int numeroIdentificacaoRelacaoSubordinacao)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.NumeroIdentificacaoRelacaoSubordinacao != numeroIdentificacaoRelacaoSubordinacao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.NumeroIdentificacaoRelacaoSubordinacao = numeroIdentificacaoRelacaoSubordinacao;
        }

        /// <summary>
        /// Atribuir número da pessoa administradora
        /// </summary>
        /// <param name="administradorNumeroPessoa"></param>
        public void AtribuirAdministradorNumeroPessoa(int administradorNumeroPessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.AdministradorCadastroPessoa.NumeroPessoa != administradorNumeroPessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.AdministradorCadastroPessoa.NumeroPessoa = administradorNumeroPessoa;
        }

        /// <summary>
        /// Atribuir tipo da pessoa administradora
        /// </summary>
        /// <param name="administradorTipoPessoa"></param>
        public void AtribuirAdministradorTipoPessoa(TipoPessoa administradorTipoPessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.AdministradorCadastroPessoa.TipoPessoa != administradorTipoPessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.AdministradorCadastroPessoa.TipoPessoa = administradorTipoPessoa;
        }

        /// <summary>
        /// Atribuir nome da pessoa administradora
        /// </summary>
        /// <param name="administradorNomePessoa"></param>
        public void AtribuirAdminstradorNomePessoa(string administradorNomePessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.AdministradorCadastroPessoa.NomePessoa != administradorNomePessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.AdministradorCadastroPessoa.NomePessoa = administradorNomePessoa;
            // Three checks run in order. First, a filled identifier with an empty name is
            // rejected. Second, a filled subordinate name with an empty administrator name is
            // rejected. Third, a non-empty name must pass Funcoes.ValidarNomes. The second check
            // reads the subordinate name already stored, so the result depends on which name was
            // set first.
            if (!string.IsNullOrEmpty(_historico.AdministradorCadastroPessoa.IdentificacaoPessoa))
            {
                if (string.IsNullOrEmpty(_historico.AdministradorCadastroPessoa.NomePessoa))
                {
                    throw new ValorInvalidoExcecao("CASO_CPF_ADMINISTRADOR_ESTIVER_PRENCHIDO_CAMPO_NOME_OBRIGATORIAMENTE_DEVE_ESTAR_PREENCHIDO");
                }
            }

            if (!string.IsNullOrEmpty(_historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa)
                && string.IsNullOrEmpty(_historico.AdministradorCadastroPessoa.NomePessoa))
            {
                throw new ValorInvalidoExcecao("CASO_PESSOA_SUBORDINADA_ESTIVER_PREENCHIDO_OBRIGATORIO_PREENCHIMENTO_ADMINISTRADOR");
            }

            if (_historico.AdministradorCadastroPessoa.NomePessoa.Length > 0)
            {
                if (!Funcoes.ValidarNomes(_historico.AdministradorCadastroPessoa.NomePessoa))
                {
                    throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
                }
            }
        }

        /// <summary>
        /// Atribuir numero de identificação da pessoa administradora (CPF)
        /// </summary>
        /// <param name="administradorNumeroIdentificacaoPessoa"></param>
        public void AtribuirAdministradorIdentificacaoPessoa(string administradorNumeroIdentificacaoPessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.AdministradorCadastroPessoa.IdentificacaoPessoa != administradorNumeroIdentificacaoPessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.AdministradorCadastroPessoa.IdentificacaoPessoa = administradorNumeroIdentificacaoPessoa;

            // The input is trimmed only for this test, so "   " throws CAMPO_NAO_PREENCHIDO while
            // the untrimmed value stays stored. Any non-blank value must pass Funcoes.ValidarCpf,
            // or CPF_INVALIDO is thrown.
            if (!string.IsNullOrEmpty(_historico.AdministradorCadastroPessoa.IdentificacaoPessoa.Trim()))
            {
                if (!Funcoes.ValidarCpf(_historico.AdministradorCadastroPessoa.IdentificacaoPessoa))
                {
                    throw new ValorInvalidoExcecao("CPF_INVALIDO");
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Atribuir descrição do cargo da pessoa administradora
        /// </summary>
        /// <param name="descricaoCargoFuncaoAdministrador"></param>
        public void AtribuirDescricaoCargoFuncaoAdministrador(string descricaoCargoFuncaoAdministrador)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.DescricaoCargoFuncaoAdministrador != descricaoCargoFuncaoAdministrador)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.DescricaoCargoFuncaoAdministrador = descricaoCargoFuncaoAdministrador;
        }

        /// <summary>
        /// Atribuir numero da pessoa subordinada
        /// </summary>
        /// <param name="pessoaSubordinadaNumeroPessoa"></param>
        public void AtribuirPessoaSubordinadaNumeroPessoa(int pessoaSubordinadaNumeroPessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa != pessoaSubordinadaNumeroPessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa = pessoaSubordinadaNumeroPessoa;
        }

        /// <summary>
        /// Atribuir tipo da pessoa subordinada
        /// </summary>
        /// <param name="pessoaSubordinadaTipoPessoa"></param>
        public void AtribuirPessoaSubordinadaTipoPessoa(TipoPessoa pessoaSubordinadaTipoPessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.PessoaSubordinadaAdministradorCadastroPessoa.TipoPessoa != pessoaSubordinadaTipoPessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.PessoaSubordinadaAdministradorCadastroPessoa.TipoPessoa = pessoaSubordinadaTipoPessoa;
        }

        /// <summary>
        /// Atribuir nome da pessoa subordinada
        /// </summary>
        /// <param name="pessoaSubordinadaNomePessoa"></param>
        public void AtribuirPessoaSubordinadaNomePessoa(string pessoaSubordinadaNomePessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa != pessoaSubordinadaNomePessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa = pessoaSubordinadaNomePessoa;

            // Same name rules as the administrator's, without the cross-check: a filled identifier
            // needs a name, and a non-empty name must pass Funcoes.ValidarNomes.
            if (!string.IsNullOrEmpty(_historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa))
            {
                if (string.IsNullOrEmpty(_historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa))
                {
                    throw new ValorInvalidoExcecao("CASO_CPF_PESSOA_ESTIVER_PRENCHIDO_CAMPO_NOME_OBRIGATORIAMENTE_DEVE_ESTAR_PREENCHIDO");
                }
            }

            if (_historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa.Length > 0)
            {
                if (!Funcoes.ValidarNomes(_historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa))
                {
                    throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
                }
            }
        }

        /// <summary>
        /// Atribuir número de identificação da pessoa subordinada(CPF)
        /// </summary>
        /// <param name="pessoaSubordinadaNumeroIdentificacaoPessoa"></param>
        public void AtribuirPessoaSubordinadaIdentificacaoPessoa(string pessoaSubordinadaNumeroIdentificacaoPessoa)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa != pessoaSubordinadaNumeroIdentificacaoPessoa)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa = pessoaSubordinadaNumeroIdentificacaoPessoa;
            // The check depends on the person type already stored. Fisica validates the value as a
            // CPF; any other type validates it as a CNPJ. AtribuirPessoaSubordinadaTipoPessoa must
            // therefore run first. Blank or whitespace-only input throws CAMPO_NAO_PREENCHIDO.
            if (!string.IsNullOrEmpty(_historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa.Trim()))
            {
                if (_historico.PessoaSubordinadaAdministradorCadastroPessoa.TipoPessoa == TipoPessoa.Fisica)
                {
                    if (!Funcoes.ValidarCpf(_historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa))
                    {
                        throw new ValorInvalidoExcecao("CPF_INVALIDO");
                    }
                }
				else
                {
                    if (!Funcoes.ValidarCnpj(_historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa))
                    {
                        throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                    }
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Atribuir código da subordinação
        /// </summary>
        /// <param name="codigoSubordinacao"></param>
        public void AtribuirCodigoSubordinacao(long codigoSubordinacao)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.CodigoSubordinacao != codigoSubordinacao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.CodigoSubordinacao = codigoSubordinacao;

            // Zero means no option was chosen; it is stored, then rejected with CAMPO_OBRIGATORIO.
            if (_historico.CodigoSubordinacao == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuir código do tipo da relação
        /// </summary>
        /// <param name="codigoTipoRelacao"></param>
        public void AtribuirCodigoTipoRelacao(long codigoTipoRelacao)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.CodigoTipoRelacao != codigoTipoRelacao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.CodigoTipoRelacao = codigoTipoRelacao;

            // Same rule for the relation type: zero is stored, then rejected.
            if (_historico.CodigoTipoRelacao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Atribuir descrição do cargo ou função
        /// </summary>
        /// <param name="descricaoCargoFuncao"></param>
        public void AtribuirDescricaoCargoFuncao(string descricaoCargoFuncao)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.DescricaoCargoFuncaoPessoaSubordinada != descricaoCargoFuncao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.DescricaoCargoFuncaoPessoaSubordinada = descricaoCargoFuncao;
        }

        /// <summary>
        /// Atribuir descrição da observação
        /// </summary>
        /// <param name="descricaoObservacao"></param>
        public void AtribuirDescricaoObservacao(string descricaoObservacao)
        {
            if (!_carregamentoInicial)
            {
                if (_historico.DescricaoObservacao != descricaoObservacao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;
            _historico.DescricaoObservacao = descricaoObservacao;
        }

        /// <summary>
        /// Atribuir código da ação realizada
        /// </summary>
        /// <param name="tipoAcaoRealizada"></param>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Sets the action directly, without touching _houveAlteracao or _alterarAntesFechar.
            // Salvar reads this action to choose between insert, update and skip.
            _historico.TipoAcaoRealizada = tipoAcaoRealizada;
        }

        public long RetornarNumeroSequencialDocumento()
        {
            // Reads the working entry's own document number. This can differ from the number this
            // instance was built with, until Salvar stamps it.
            return _historico.Documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Retornar número do exercício social
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroExercicioSocial()
        {
            return _historico.ExercicioSocial.NumeroExercicioSocial;
        }

        /// <summary>
        /// Retornar número de identificação da relação de subordinação
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroIdentificacaoRelacaoSubordinacao()
        {
            return _historico.NumeroIdentificacaoRelacaoSubordinacao;
        }

        /// <summary>
        /// Retornar número da pessoa administradora
        /// </summary>
        /// <returns></returns>
        public int RetornarAdministradorNumeroPessoa()
        {
            return _historico.AdministradorCadastroPessoa.NumeroPessoa;
        }

        /// <summary>
        /// Retornar tipo da pessoa administradora
        /// </summary>
        /// <returns></returns>
        public TipoPessoa RetornarAdministradorTipoPessoa()
        {
            return _historico.AdministradorCadastroPessoa.TipoPessoa;
        }

        /// <summary>
        /// Retornar nome da pessoa administradora
        /// </summary>
        /// <returns></returns>
        public string RetornarAdminstradorNomePessoa()
        {
            return _historico.AdministradorCadastroPessoa.NomePessoa;
        }

        /// <summary>
        /// Retornar descrição do cargo da pessoa administradora
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoCargoFuncaoAdministrador()
        {
            return _historico.DescricaoCargoFuncaoAdministrador;
        }

        /// <summary>
        /// Retornar número de identificação CPF da pessoa administradora
        /// </summary>
        /// <returns></returns>
        public string RetornarAdministradorIdentificacaoPessoa()
        {
            return _historico.AdministradorCadastroPessoa.IdentificacaoPessoa;
        }

        /// <summary>
        /// Retornar número da pessoa subordinada
        /// </summary>
        /// <returns></returns>
        public int RetornarPessoaSubordinadaNumeroPessoa()
        {
            return _historico.PessoaSubordinadaAdministradorCadastroPessoa.NumeroPessoa;
        }

        /// <summary>
        /// Retornar tipo da pessoa subordinada
        /// </summary>
        /// <returns></returns>
        public TipoPessoa RetornarPessoaSubordinadaTipoPessoa()
        {
            return _historico.PessoaSubordinadaAdministradorCadastroPessoa.TipoPessoa;
        }

        /// <summary>
        /// Retornar nome da pessoa subordinada
        /// </summary>
        /// <returns></returns>
        public string RetornarPessoaSubordinadaNomePessoa()
        {
            return _historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa;
        }

        /// <summary>
        /// Retornar número de identificação do CPF da pessoa subordinada
        /// </summary>
        /// <returns></returns>
        public string RetornarPessoaSubordinadaIdentificacaoPessoa()
        {
            return _historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa;
        }

        /// <summary>
        /// Retornar código da subordinação
        /// </summary>
        /// <returns></returns>
        public long RetornarCodigoSubordinacao()
        {
            return _historico.CodigoSubordinacao;
        }

        /// <summary>
        /// Retornar código do tipo da relação
        /// </summary>
        /// <returns></returns>
        public long RetornarCodigoTipoRelacao()
        {
            return _historico.CodigoTipoRelacao;
        }
        
        /// <summary>
        /// Retornar descrição do cargo ou função
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoCargoFuncao()
        {
            return _historico.DescricaoCargoFuncaoPessoaSubordinada;
        }

        /// <summary>
        /// Retornar descrição da observação
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoObservacao()
        {
            return _historico.DescricaoObservacao;
        }
        #endregion

        #endregion
        /// <summary>
        /// Verifica a lista de histórico de relação de subordinação e retorna a lista de validadores com erros.
        /// </summary>
        /// <returns>Lista de validadores</returns>
        public override IList<Validador> VerificarErros()
        {
            // Returns one Validador for each failing field of every record. Each record is loaded
            // into _historico, and its own values are passed back through the Atribuir* setters so
            // that their exceptions become validators. Afterwards _historico is the last record
            // and _alterarAntesFechar is true; Salvar reads both of these later.
            IList<Validador> retorno = new List<Validador>();
            Validador validador = null;
            string codigoCampo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios dne = new DocumentoNegocios();
            documento = dne.Selecionar(_numeroSequencialDocumento);
            // codigoCampo is the base tag of this form's group. Field tags are built by appending
            // suffixes, so a base of "AB" yields "AB1" for the exercise and "AB2_1" for the
            // administrator name.
            codigoCampo = arvore.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioRelacaoSubordinacao");
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(codigoCampo, _numeroSequencialDocumento);

            List<IdentificacaoRegistroErro> lstCamposErro = null;

            lstCamposErro = new List<IdentificacaoRegistroErro>();

            // An empty list produces one validator on the base tag. Its message is obtained by
            // throwing and immediately catching the ValorInvalidoExcecao. The loop below then has
            // nothing to do.
            if (_historicos.Count == 0)
            {
                #region Nenhum Registro Cadastrado

                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo;
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    validador.MensagemExcecao = erro.Message;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion
            }
            foreach (HistoricoRelacaoSubordinacaoAdministradorEmissor historico in _historicos)
            {
                _historico = historico;
                // Recreated for each record, so identification entries from one record never reach
                // another record's validator.
                lstCamposErro = new List<IdentificacaoRegistroErro>();
                string exerciciosocial = string.Empty;
                string nomeadministrador = string.Empty;

                #region Dados Obrigatorios (Exid)

                // Re-reads the exercises for each record. If none exist, the exception leaves
                // VerificarErros entirely rather than becoming a validator.
                List<DatasExerciciosSociais> lstExercSocial = ListarExerciciosSociais(historico.Documento.NumeroSequencialDocumento);
                DatasExerciciosSociais exrc = new DatasExerciciosSociais();

                // Find returns null when the record's exercise is not among them; the record then
                // keeps whatever Intervalos it already had.
                exrc = lstExercSocial.Find(delegate (DatasExerciciosSociais exercSocial) { return exercSocial.NumeroExercicioSocial == historico.ExercicioSocial.NumeroExercicioSocial; });
                if (exrc != null)
                {
                    historico.ExercicioSocial.Intervalos = exrc.Intervalos;
                }

                // These entries identify the record by exercise label, administrator name and
                // subordinate name, with "-" for any blank. Only the exercise validator receives
                // this list; the others carry the exercise and administrator in their message
                // text.
                if (!string.IsNullOrEmpty(historico.ExercicioSocial.Intervalos))
                {
                    lstCamposErro.Add(new IdentificacaoRegistroErro(codigoCampo + "1", historico.ExercicioSocial.Intervalos));
                    exerciciosocial = historico.ExercicioSocial.Intervalos;
                }
                else
                {
                    lstCamposErro.Add(new IdentificacaoRegistroErro(codigoCampo + "1", "-"));
                    exerciciosocial = "-";
                }

                if (!string.IsNullOrEmpty(historico.AdministradorCadastroPessoa.NomePessoa))
                {
                    lstCamposErro.Add(new IdentificacaoRegistroErro(codigoCampo + "2_1", historico.AdministradorCadastroPessoa.NomePessoa));
                    nomeadministrador = historico.AdministradorCadastroPessoa.NomePessoa;
                }
                else
                {
                    lstCamposErro.Add(new IdentificacaoRegistroErro(codigoCampo + "2_1", "-"));
                    nomeadministrador = "-";
                }

                if (!string.IsNullOrEmpty(historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa))
                {
                    lstCamposErro.Add(new IdentificacaoRegistroErro(codigoCampo + "3_1", historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa));
                }
                else
                {
                    lstCamposErro.Add(new IdentificacaoRegistroErro(codigoCampo + "3_1", "-"));
                }

                #endregion

                #region EXERCICIO SOCIAL

                // Each block passes the record's own value back to its setter, so nothing changes
                // unless the setter throws. The catch turns the exception into a validator tagged
                // with the field's suffix.
                try
                {
                    AtribuirNumeroExercicioSocial(historico.ExercicioSocial.NumeroExercicioSocial);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "1";
                    // The same choice of error type repeats for every field: an empty or zero
                    // value asks RetornaExcecao with VerificarTodosOsNiveis, and a filled but
                    // invalid value asks with VerificarApenasNivelCorrente.
                    if (historico.ExercicioSocial.NumeroExercicioSocial == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    // This message is used untranslated, while the other fields pass erro.Message
                    // through LiteralTraduzida.
                    validador.MensagemExcecao = erro.Message;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstCamposErro);
                    retorno.Add(validador);
                }
                #endregion

                #region ADMINISTRADOR NOME PESSOA

                try
                {
                    AtribuirAdminstradorNomePessoa(historico.AdministradorCadastroPessoa.NomePessoa);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "2_1";
                    if (string.IsNullOrEmpty(historico.AdministradorCadastroPessoa.NomePessoa))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    // The message is the translated literal, followed by " - Ex. Social: " and the
                    // exercise label, then ", Administrador: " and the name. "-" stands in for
                    // either value when it is blank.
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region ADMINISTRADOR IDENTIFICAÇÃO PESSOA

                try
                {
                    AtribuirAdministradorIdentificacaoPessoa(historico.AdministradorCadastroPessoa.IdentificacaoPessoa);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    // Reported under suffix 2_2. An empty or whitespace-only identifier always
                    // fails, so every record without an administrator CPF yields a validator here.
                    validador.TagCampo = codigoCampo + "2_2";
                    if (string.IsNullOrEmpty(historico.AdministradorCadastroPessoa.IdentificacaoPessoa.Trim()))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region ADMINISTRADOR DESCRICAO CARGO OU FUNÇÃO

                try
                {
                    AtribuirDescricaoCargoFuncaoAdministrador(historico.DescricaoCargoFuncaoAdministrador);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "2_5";
                    if (string.IsNullOrEmpty(historico.DescricaoCargoFuncaoAdministrador))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region PESSOA SUBORDINADA NOME PESSOA

                try
                {
                    AtribuirPessoaSubordinadaNomePessoa(historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "3_1";
                    if (string.IsNullOrEmpty(historico.PessoaSubordinadaAdministradorCadastroPessoa.NomePessoa))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region PESSOA SUBORDINADA IDENTIFICAÇÃO PESSOA

                try
                {
                    AtribuirPessoaSubordinadaIdentificacaoPessoa(historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa);

                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    // Reported under suffix 3_2. The outcome depends on the record's stored
                    // subordinate type: CPF for Fisica, CNPJ otherwise.
                    validador.TagCampo = codigoCampo + "3_2";
                    if (string.IsNullOrEmpty(historico.PessoaSubordinadaAdministradorCadastroPessoa.IdentificacaoPessoa.Trim()))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }


                #endregion

                #region CÓDIGO TIPO RELAÇÃO

                try
                {
                    AtribuirCodigoTipoRelacao(historico.CodigoTipoRelacao);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    // Relation type is reported under 3_8 and subordination under 3_3; both fail
                    // only on zero.
                    validador.TagCampo = codigoCampo + "3_8";
                    if (historico.CodigoTipoRelacao == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region CÓDIGO SUBORDINAÇÃO

                try
                {
                    AtribuirCodigoSubordinacao(historico.CodigoSubordinacao);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "3_3";
                    if (historico.CodigoSubordinacao == 0)
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region PESSOA SUBORDINADA DESCRIÇÃO CARGO OU FUNÇÃO

                try
                {
                    AtribuirDescricaoCargoFuncao(historico.DescricaoCargoFuncaoPessoaSubordinada);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "3_6";
                    if (string.IsNullOrEmpty(historico.DescricaoCargoFuncaoPessoaSubordinada))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion

                #region DESCRIÇÃO DA OBSERVAÇÃO RELIZADA

                try
                {
                    AtribuirDescricaoObservacao(historico.DescricaoObservacao);
                }
                catch (Exception erro)
                {
                    validador = new Validador();
                    validador.TagCampo = codigoCampo + "3_7";
                    if (string.IsNullOrEmpty(historico.DescricaoObservacao))
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarTodosOsNiveis);
                    }
                    else
                    {
                        validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.VerificarApenasNivelCorrente);
                    }
                    validador.MensagemExcecao = LiteralTraduzida(erro.Message).DescricaoLiteral + " - " + "Ex. Social: " + exerciciosocial + ", " + "Administrador: " + nomeadministrador;
                    validador.OrigemExcecao = "HistoricoRelacaoSubordinacaoAdministradorEmissor";
                    retorno.Add(validador);
                }

                #endregion
            }
            // Validators come in record order, and within each record in the fixed field order
            // above.
            return retorno;
        }
    }
}
