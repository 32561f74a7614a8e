using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe que representa as regras de negócio referentes a entidade DireitoClasseEspecieAcao.
    /// </summary>
    [Serializable]
    public class DireitoClasseEspecieAcaoNovoNegocios : NegociosBase, IDireitoClasseEspecieAcaoNegocios
    {
        /// <summary>
        /// Coleção de DireitoClasseEspecieAcao
        /// </summary>
        private IList<DireitoClasseEspecieAcao> _direitos;
        private IList<DireitoClasseEspecieAcao> _direitosExclusao;
        private DireitoClasseEspecieAcao _direito;
        private long _numeroSequencialDocumento;
        private int _numeroIdentificacaoDireitoEspecieClasse;
        private const string ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO = "F122958D-62F7-4b4f-9762-EFE1BBEA9530";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        private bool _alterarAntesFechar = false;
        private bool _primeiroAcesso = false;
        private const string NOME_ARQUIVO_XML = "DireitoClasseEspecieAcao.xml";
        private short _versaoDominioAtual;
        private int _indexSelecionado = -1;

        #region Get, Set
        /// <summary>
        /// Propriedade para informar se o carregamento é inicial
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Propriedade para informar se houve alteração
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Propriedade para informar se foi alterado antes de fechar 
        /// </summary>
        public bool AlterarAntesFechar
        {
            get { return _alterarAntesFechar; }
            set { _alterarAntesFechar = value; }
        } 
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroIdentificacaoDireitoEspecieClasse">Número identificador do direito espécie/classe</param>
        public DireitoClasseEspecieAcaoNovoNegocios(long numeroSequencialDocumento, int numeroIdentificacaoDireitoEspecieClasse)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // The domain version is read once per instance. Listar and Selecionar later use it to
            // filter the stored entries.
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, 
                                                   (int)TipoDominio.ClasseAcaoOuCda).NumeroVersaoDominio.ToString());
            _numeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
            // This constructor loads a single entry and leaves the list null. The list-based
            // methods then treat it as having nothing to save or export.
            _direito = Selecionar(numeroSequencialDocumento, numeroIdentificacaoDireitoEspecieClasse);
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public DireitoClasseEspecieAcaoNovoNegocios()
        { }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public DireitoClasseEspecieAcaoNovoNegocios(long numeroSequencialDocumento)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento,
                                                   (int)TipoDominio.ClasseAcaoOuCda).NumeroVersaoDominio.ToString());
            _direito = new DireitoClasseEspecieAcao();
            _direitos = new List<DireitoClasseEspecieAcao>();
            // The list is replaced by the stored entries of the document. The empty list created
            // just before is discarded.
            _direitos = Listar(numeroSequencialDocumento);
        } 
        #endregion

        #region Salvar, Excluir, Atualizar
        /// <summary>
        /// Método salvar com tratamento de transação
        /// </summary>
        public void Salvar()
        {
            try
            {
                // valida e insere item na lista
                if (AlterarAntesFechar)
                {
                    // The current entry is appended only when at least one of the listed fields
                    // was filled in, or when the other relevant characteristic text is present. An
                    // entry the user opened and left blank is therefore dropped rather than saved.
                    if (!(
                           _direito.CodigoEspecieAcao == 0
                           && _direito.CodigoClasseAcaoPreferencial == 0
                           && _direito.PercentualTagAlong == 0
                           && string.IsNullOrEmpty(_direito.TextoDireitoDividendo)
                           && _direito.IndicadorDireitoVoto == 0
                           && _direito.IndicadorConversibilidade == 0
                           && string.IsNullOrEmpty(_direito.DescricaoVotoRestrito)
                           && string.IsNullOrEmpty(_direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)
                           && _direito.IndicadorDireitoReembolsoCapital == 0
                           && _direito.IndicadorRestricaoCirculacao == 0
                           && string.IsNullOrEmpty(_direito.DescricaoCaracteristicaReembolsoCapital)
                           && string.IsNullOrEmpty(_direito.DescricaoRestricaoCirculacao)
                           && string.IsNullOrEmpty(_direito.DescricaoCondicaoAlteracaoDireito)
                           ) || !string.IsNullOrEmpty(_direito.DescricaoOutraCaracteristicaRelevante)
                       )
                    {
                        if (_direitos == null)
                        {
                            _direitos = new List<DireitoClasseEspecieAcao>();
                        }
                        _direito.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        bool itemExclusao = false;
                        if (_direitosExclusao != null)
                        {
                            foreach (DireitoClasseEspecieAcao d in _direitosExclusao)
                            {
                                // An entry whose document number and identifier match one already
                                // queued for deletion is only marked as in memory. It is not added
                                // back, so a deleted row is not recreated by this save.
                                if (d.Documento.NumeroSequencialDocumento == _direito.Documento.NumeroSequencialDocumento
                                    && d.NumeroIdentificacaoDireitoEspecieClasse == _direito.NumeroIdentificacaoDireitoEspecieClasse
                                )
                                {
                                    itemExclusao = true;
                                    _direito.TipoAcaoRealizada = TipoAcaoRealizada.DadoManipuladoSomenteEmMemoria;
                                    break;
                                }
                            }
                        }
                        if (!itemExclusao)
                        {
                            // New entries are marked for insertion so the loop below decides
                            // between update and insert by looking up the stored row.
                            _direito.TipoAcaoRealizada = TipoAcaoRealizada.Insercao;
                            _direitos.Add(_direito);
                        }
                    }
                }
                // Deletions run before inserts and updates. The loop below then works only on the
                // list the user kept.
                this.Excluir(_direitosExclusao);
                if (_direitos != null)
                {
                    foreach (DireitoClasseEspecieAcao d in _direitos)
                    {
                        switch (d.TipoAcaoRealizada)
                        {
                            // Entries in this state, such as imported ones, are always inserted.
                            // The identifier returned by the data layer replaces the one in
                            // memory.
                            case TipoAcaoRealizada.Estado:
                                {
                                    d.NumeroIdentificacaoDireitoEspecieClasse = this.Salvar(d);
                                    break;
                                }
                            case TipoAcaoRealizada.Insercao:
                                {
                                    // An entry marked for insertion may already exist in the
                                    // database under the same document and identifier. In that
                                    // case the stored row is updated with the new values instead
                                    // of a second row being inserted.
                                    DireitoClasseEspecieAcao direitoAnterior = this.Selecionar(d.Documento.NumeroSequencialDocumento, d.NumeroIdentificacaoDireitoEspecieClasse);
                                    if (direitoAnterior != null)
                                    {
                                        this.Atualizar(d, direitoAnterior);
                                    }
                                    else
                                    {
                                        d.NumeroIdentificacaoDireitoEspecieClasse = this.Salvar(d);
                                    }
                                    break;
                                }
                        }
                        // Every processed entry is marked as in memory, so a later call to this
                        // method does not write it again.
                        d.TipoAcaoRealizada = TipoAcaoRealizada.DadoManipuladoSomenteEmMemoria;
                    }
                    // The change flag is cleared only when there was a list to process. With a
                    // null list it keeps its previous value.
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método salvar sem tratamento de transação
        /// </summary>
        /// <param name="direito">entidade do item DireitoClasseEspecieAcao</param>
        /// <returns>Retorna w número de identificação do direito e espécie/classe</returns>
        /// <exception cref="ExcecaoBase">Exceção que é apresentada caso ocorra algum erro</exception>
        public int Salvar(DireitoClasseEspecieAcao direito)
        {
            // Stays 0 if the data layer returns no identifier.
            int identificador = 0;
            try
            {
                // salvamento do direito
                using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    // The entry is saved under the 2016 form document type.
                    identificador = dados.Salvar(direito, (int)TipoDocumento.Formulario549_2016);
                }
                // atualização da pendência do documento
                using (DocumentoDados dadosDocumento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Each save also updates the document's pending flag. Both calls use the same
                    // Database, and the pending update runs only if the save did not throw.
                    dadosDocumento.AtualizarPendenciaDocumento(true, false, direito.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return identificador;
        }

        /// <summary>
        /// Método Excluir que chama o método Excluir de DireitoEspecieClasseAcao
        /// </summary>
        /// <param name="direitosExclusao">coleção de DireitoClasseEspecieAcao a ser excluído</param>
        public void Excluir(IList<DireitoClasseEspecieAcao> direitosExclusao)
        {
            try
            {
                // A null collection means nothing was queued for deletion, and the method does
                // nothing.
                if (direitosExclusao != null)
                {
                    foreach (DireitoClasseEspecieAcao direito in direitosExclusao)
                    {
                        Excluir(direito);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Método Excluir que chama o método Excluir de DireitoEspecieClasseAcao
        /// </summary>
        /// <param name="direito">DireitoClasseEspecieAcao a ser excluído</param>
        public void Excluir(DireitoClasseEspecieAcao direito)
        {
            try
            {
                // exclusão do direito
                using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    dados.Excluir(direito);
                }
                // atualização da pendência do documento
                using (DocumentoDados dadosDocumento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Runs after the delete so the document's pending state is updated for the
                    // deleted entry's document.
                    dadosDocumento.AtualizarPendenciaDocumento(true, false, direito.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Método Atualizar que chama o método Atualizar de DireitoClasseEspecieAcaoDados
        /// </summary>
        /// <param name="direito">DireitoClasseEspecieAcao preenchido com as informações a serem atualizadas</param>
        /// <param name="direitoAnterior">DireitoClasseEspecieAcao que representa as informações pré-existentes</param>
        public void Atualizar(DireitoClasseEspecieAcao direito, DireitoClasseEspecieAcao direitoAnterior)
        {
            try
            {
                // atualiza o direito
                using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    dados.Atualizar(direito, direitoAnterior, (int)TipoDocumento.Formulario549_2016);
                }
                // atualiza a pendência do documento
                using (DocumentoDados dadosDocumento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // The pending flag is updated for the document of the stored entry, not for
                    // the document of the entry passed in.
                    dadosDocumento.AtualizarPendenciaDocumento(true, false, direitoAnterior.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Selecionar, Listar
        /// <summary>
        /// Método Selecionar que chama o método Selecionar de DireitoClasseEspecieAcaoDados
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroIdentificacaoDireitoEspecieClasse">Número de identificação do direito e espécie/classe</param>
        /// <returns>Retorna o DireitoClasseEspecieAcao que corresponde ao número sequencial e ao número de identificação informados</returns>
        public DireitoClasseEspecieAcao Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoDireitoEspecieClasse)
        {
            try
            {
                using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    // Lookups are filtered by the domain version read in the constructor. The
                    // parameterless constructor leaves it at 0.
                    return dados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoDireitoEspecieClasse, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Método Listar que chama o método Listar de DireitoClasseEspecieAcaoDados
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do docuemnto</param>
        /// <returns>Retorna a coleção de DireitoClasseEspecieAcao</returns>
        public IList<DireitoClasseEspecieAcao> Listar(long numeroSequencialDocumento)
        {
            try
            {
                using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    // Uses the same cached domain version as Selecionar.
                    return dados.Listar(numeroSequencialDocumento, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Listar Dominio

        /// <summary>
        /// Método que lista a opção de espécie ou CDA
        /// </summary>
        /// <param name="codigo">codigo da espécie correspondente ao dominio</param>
        /// <returns>informa a descricao do codigo informado</returns>
        public string SelecionarEspecieAcaoOuCda(int codigo)
        {
            string descricaoCodigo = string.Empty;
            // Returns an empty string when the code has no option in the current domain version.
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.ClasseAcaoOuCda, codigo);
            if (detalheDominio != null)
                descricaoCodigo = detalheDominio.DescricaoOpcaoDominio;
            return descricaoCodigo;
        }

        /// <summary>
        /// Método que lista a opção de espécie ou CDA
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarEspecieAcaoOuCda()
        {
            return ListarDominios((short)0, TipoDominio.ClasseAcaoOuCda, TipoDominio.Nenhum, (short)0);
        }

        /// <summary>
        /// Método que lista a opção de classe de ação preferencial 
        /// </summary>
        /// <param name="codigo">codigo da espécie correspondente ao dominio</param>
        /// <returns>informa a descricao do codigo informado</returns>
        public string SelecionarClasseAcaoPreferencial(int codigo)
        {
            string descricaoCodigo = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.ClasseAcaoOuCdaPreferencial, codigo);
            if (detalheDominio != null)
                descricaoCodigo = detalheDominio.DescricaoOpcaoDominio;
            return descricaoCodigo;
        }

        /// <summary>
        /// Método que lista a opção de classe de ação preferencial 
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            // This is the only list built with a recursive domain type. It passes 1 and 2 where
            // the other lists pass zero.
            return ListarDominios((short)1, TipoDominio.ClasseAcaoOuCdaPreferencial, TipoDominio.ClasseAcaoOuCdaPreferencialRecursivo, (short)2);
        }

        /// <summary>
        ///  Método que lista a opção de direito de voto
        /// </summary>
        /// <param name="codigo">codigo da espécie correspondente ao dominio</param>
        /// <returns>informa a descricao do codigo informado</returns>
        public string SelecionarDireitoVoto(int codigo)
        {
            string descricaoCodigo = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.IndicadorDireitoVoto, codigo);
            if (detalheDominio != null)
                descricaoCodigo = detalheDominio.DescricaoOpcaoDominio;
            return descricaoCodigo;
        }
        
        /// <summary>
        ///  Método que lista a opção de direito de voto
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarDireitoVoto()
        {
            return ListarDominios((short)0, TipoDominio.IndicadorDireitoVoto, TipoDominio.Nenhum, (short)0);
        }
        
        /// <summary>
        ///  Método que lista a opção de direito de Conversibilidade
        /// </summary>
        /// <param name="codigo">codigo da espécie correspondente ao dominio</param>
        /// <returns>informa a descricao do codigo informado</returns>
        public string SelecionarConversibilidade(int codigo)
        {
            string descricaoCodigo = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.IndConversibilidadeSobreCapitalSocial, codigo);
            if (detalheDominio != null)
                descricaoCodigo = detalheDominio.DescricaoOpcaoDominio;
            return descricaoCodigo;
        }
        
        /// <summary>
        /// Método que lista a opção de direito de Conversibilidade
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarConversibilidade()
        {
            return ListarDominios((short)0, TipoDominio.IndConversibilidadeSobreCapitalSocial, TipoDominio.Nenhum, (short)0);
        }
        
        /// <summary>
        ///  Método que lista a opção de direito de Reembolso do Capital
        /// </summary>
        /// <param name="codigo">codigo da espécie correspondente ao dominio</param>
        /// <returns>informa a descricao do codigo informado</returns>
        public string SelecionarDireitoReembolsoCapital(int codigo)
        {
            string descricaoCodigo = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.IndDireitoReembolsoCapital, codigo);
            if (detalheDominio != null)
                descricaoCodigo = detalheDominio.DescricaoOpcaoDominio;
            return descricaoCodigo;
        }
        
        /// <summary>
        /// Método que lista a opção de direito de Reembolso do Capital
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarDireitoReembolsoCapital()
        {
            return ListarDominios((short)0, TipoDominio.IndDireitoReembolsoCapital, TipoDominio.Nenhum, (short)0);
        }
        
        /// <summary>
        ///  Método que lista a opção de direito de Restrição de Circulação
        /// </summary>
        /// <param name="codigo">codigo da espécie correspondente ao dominio</param>
        /// <returns>informa a descricao do codigo informado</returns>
        public string SelecionarRestricaoCirculacao(int codigo)
        {
            string descricaoCodigo = string.Empty;
            DetalheDominio detalheDominio = ListarDominios(TipoDominio.IndRestricaoCirculacao, codigo);
            if (detalheDominio != null)
                descricaoCodigo = detalheDominio.DescricaoOpcaoDominio;
            return descricaoCodigo;
        }

        /// <summary>
        /// Método que lista a opção de direito de Restrição de Circulação
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            return ListarDominios((short)0, TipoDominio.IndRestricaoCirculacao, TipoDominio.Nenhum, (short)0);
        }

        
        
        /// <summary>
        /// Método que lista a opção para a Opção Resgatável
        /// </summary>
        /// <returns>retorna uma lista o combo espécie ou CDA</returns>
        public IList<DetalheDominio> ListarOpcaoResgatavel()
        {
            return ListarDominios((short)0, TipoDominio.OpcaoDeResgatavel, TipoDominio.Nenhum, (short)0);
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método responsável por excluir itens da lista de dados básicos
        /// </summary>
        public void ExcluirItemDireitoClasseEspecieAcao()
        {
            // The deletion list is created on first use. Salvar and Excluir treat it as empty
            // while it is still null.
            if (_direitosExclusao == null)
            {
                _direitosExclusao = new List<DireitoClasseEspecieAcao>();
            }
            // Requires a selected index between 0 and the list count minus one. An index of -1,
            // left by a fresh selection, makes the indexer throw.
            _direitosExclusao.Add(_direitos[_indexSelecionado]);
            // The entry is removed by value, so the first equal entry in the list is removed.
            _direitos.Remove(_direitos[_indexSelecionado]);
            
            // The selection is reset so that later setter calls fill a new entry instead of the
            // removed one.
            _direito = new DireitoClasseEspecieAcao();
            _indexSelecionado = -1;
            _houveAlteracao = true;
        }

        /// <summary>
        /// Método responsável por alterar itens da lista de dados básicos
        /// </summary>
        public void AlterarItemDireitoClasseEspecieAcao()
        {
            // Requires a valid selected index. The edited entry replaces the list slot in place.
            _direitos[_indexSelecionado] = _direito;
            _houveAlteracao = true;
        }

        #endregion
        
        #region Atribuir Propriedades Entidade
        /// <summary>
        /// Atribuição do Número do Sequencial Documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">número do sequencial documento.</param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // During the initial load, values come from storage and must not count as user
            // changes. For that reason the comparison is skipped.
            if (!_carregamentoInicial)
            {
                if (_direito.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
                    _houveAlteracao = true;
            }
            // Any setter call marks the current entry as edited. Salvar relies on this flag to
            // decide whether to append it.
            _alterarAntesFechar = true;
            _direito.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Atribuição do Número de Identificação do Direito Espécie Classe.
        /// </summary>
        /// <param name="numeroIdentificacaoDireitoEspecieClasse">número de identificação do direito.</param>
        public void AtribuirNumeroIdentificacaoDireitoEspecieClasse(int numeroIdentificacaoDireitoEspecieClasse)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.NumeroIdentificacaoDireitoEspecieClasse != numeroIdentificacaoDireitoEspecieClasse)
                    _houveAlteracao = true;
            }
            _alterarAntesFechar = true;
            _direito.NumeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
        }

        /// <summary>
        /// Atribuição do Código da Espécie de Ação.
        /// </summary>
        /// <param name="codigoEspecieAcao">código da espécie de ação.</param>
        public void AtribuirCodigoEspecieAcao(long codigoEspecieAcao)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.CodigoEspecieAcao != codigoEspecieAcao)
                    _houveAlteracao = true;
            }
            // The value is stored before validation, so a rejected value still stays in the entry.
            _alterarAntesFechar = true;
            _direito.CodigoEspecieAcao = codigoEspecieAcao;
            // The first-access flag skips the required check exactly once and is then cleared. The
            // next call validates normally.
            if (!_primeiroAcesso)
            {
                if (_direito.CodigoEspecieAcao == 0)
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else
                AtribuirPrimeiroAcesso(false);
        }

        /// <summary>
        /// Atribuição do Código da Classe de Ação Preferencial.
        /// </summary>
        /// <param name="codigoClasseAcaoPreferencial">código da classe de ação preferencial.</param>
        public void AtribuirCodigoClasseAcaoPreferencial(long codigoClasseAcaoPreferencial)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.CodigoClasseAcaoPreferencial != codigoClasseAcaoPreferencial)
                    _houveAlteracao = true;
            }
            _alterarAntesFechar = true;
            _direito.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
        }
      
		/// <summary>
        /// Atribuição do Percentual Tag Along.
        /// </summary>
        /// <param name="percentualTagAlong">percentual tag along.</param>
        public void AtribuirPercentualTagAlong(decimal percentualTagAlong)
        {
            // Tag along has no required check. Zero is accepted here.
            if (!_carregamentoInicial)
            {
                if (_direito.PercentualTagAlong != percentualTagAlong)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.PercentualTagAlong = percentualTagAlong;
        }


        /// <summary>
        /// Atribuição do Texto do Direito de Dividendo.
        /// </summary>
        /// <param name="textoDireitoDividendo">texto do direito de dividendo.</param>
        public void AtribuirTextoDireitoDividendo(string textoDireitoDividendo)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.TextoDireitoDividendo != textoDireitoDividendo)
                    _houveAlteracao = true;
            }
            _alterarAntesFechar = true;
            _direito.TextoDireitoDividendo = textoDireitoDividendo;
            // The text is required. A null or empty value throws after it has been stored.
            if (string.IsNullOrEmpty(_direito.TextoDireitoDividendo))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição do Indicador do Direito de Voto.
        /// </summary>
        /// <param name="indicadorDireitoVoto">indicador do direito de voto.</param>
        public void AtribuirIndicadorDireitoVoto(long indicadorDireitoVoto)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorDireitoVoto != indicadorDireitoVoto)
                    _houveAlteracao = true;
            }
            _alterarAntesFechar = true;
            _direito.IndicadorDireitoVoto = indicadorDireitoVoto;
            if (_direito.IndicadorDireitoVoto == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição da Descrição do Voto Restrito.
        /// </summary>
        /// <param name="descricaoVotoRestrito">descrição do voto restrito.</param>
        public void AtribuirDescricaoVotoRestrito(string descricaoVotoRestrito)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoVotoRestrito != descricaoVotoRestrito)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.DescricaoVotoRestrito = descricaoVotoRestrito;
            // A restricted-vote description is required only when the voting indicator is 3. The
            // indicator must therefore be set before this field for the check to apply.
            if (_direito.IndicadorDireitoVoto == 3)
            {
                if (string.IsNullOrEmpty(_direito.DescricaoVotoRestrito))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Atribuição do Indicador de Conversibilidade sobre o Capital Social.
        /// </summary>
        /// <param name="indicadorConversibilidade">indicador de conversibilidade.</param>
        public void AtribuirIndicadorConversibilidade(long indicadorConversibilidade)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorConversibilidade != indicadorConversibilidade)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.IndicadorConversibilidade = indicadorConversibilidade;
            if (_direito.IndicadorConversibilidade == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição da Descrição da condição de conversibilidade sobre a efeito ao capital social.
        /// </summary>
        /// <param name="descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial">Descrição da condição de conversibilidade sobre a efeito ao capital social.</param>
        public void AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial != descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
            // The conversion description is required only when the conversion indicator is 1.
            if (_direito.IndicadorConversibilidade == 1)
            {
                if (string.IsNullOrEmpty(_direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Atribuição do Indicador Do Direito de Reembolso do Capital.
        /// </summary>
        /// <param name="indicadorDireitoReembolsoCapital">Indicador do direito de reembolso do capital.</param>
        public void AtribuirIndicadorDireitoReembolsoCapital(long indicadorDireitoReembolsoCapital)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorDireitoReembolsoCapital != indicadorDireitoReembolsoCapital)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.IndicadorDireitoReembolsoCapital = indicadorDireitoReembolsoCapital;
            if (_direito.IndicadorDireitoReembolsoCapital == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição da Descrição da Característica do Reembolso do Capital.
        /// </summary>
        /// <param name="descricaoCaracteristicaReembolsoCapital">Descrição da característica do reembolso do capital.</param>
        public void AtribuirDescricaoCaracteristicaReembolsoCapital(string descricaoCaracteristicaReembolsoCapital)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoCaracteristicaReembolsoCapital != descricaoCaracteristicaReembolsoCapital)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.DescricaoCaracteristicaReembolsoCapital = descricaoCaracteristicaReembolsoCapital;
            // The reimbursement description is required only when the reimbursement indicator is
            // 1.
            if (_direito.IndicadorDireitoReembolsoCapital == 1)
            {
                if (string.IsNullOrEmpty(_direito.DescricaoCaracteristicaReembolsoCapital))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
        /// <summary>
        /// Atribuição do Indicador de Restrição de Circulação.
        /// </summary>
        /// <param name="indicadorRestricaoCirculacao">indicador de restrição de circulação.</param>
        public void AtribuirIndicadorRestricaoCirculacao(long indicadorRestricaoCirculacao)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorRestricaoCirculacao != indicadorRestricaoCirculacao)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.IndicadorRestricaoCirculacao = indicadorRestricaoCirculacao;
            if (_direito.IndicadorRestricaoCirculacao == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição da Descrição da Restrição Circulação.
        /// </summary>
        /// <param name="descricaoRestricaoCirculacao">descrição da restrição da circulação.</param>
        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            if (!_carregamentoInicial)
            {
                 if (_direito.DescricaoRestricaoCirculacao != descricaoRestricaoCirculacao)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.DescricaoRestricaoCirculacao = descricaoRestricaoCirculacao;
            // The restriction description is required only when the restriction indicator is 1.
            if (_direito.IndicadorRestricaoCirculacao == 1)
            {
                if (string.IsNullOrEmpty(_direito.DescricaoRestricaoCirculacao))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Atribuição da Descrição da Condição para Alteração de Direito.
        /// </summary>
        /// <param name="descricaoCondicaoAlteracaoDireito">descrição da condição para alteração do direito.</param>
        public void AtribuirDescricaoCondicaoAlteracaoDireito(string descricaoCondicaoAlteracaoDireito)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoCondicaoAlteracaoDireito != descricaoCondicaoAlteracaoDireito)
                    _houveAlteracao = true;
            }

            _alterarAntesFechar = true;
            _direito.DescricaoCondicaoAlteracaoDireito = descricaoCondicaoAlteracaoDireito;
            if (string.IsNullOrEmpty(_direito.DescricaoCondicaoAlteracaoDireito))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição da Descrição de Outra Característica Relevante.
        /// </summary>
        /// <param name="descricaoOutraCaracteristicaRelevante">descrição de outra característica relevante.</param>
        public void AtrubuirDescricaoOutraCaracteristicaRelevante(string descricaoOutraCaracteristicaRelevante)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoOutraCaracteristicaRelevante != descricaoOutraCaracteristicaRelevante)
                    _houveAlteracao = true;
            }

            // This setter always requires the text. Salvar, by contrast, treats the same field as
            // enough to keep an otherwise empty entry.
            _alterarAntesFechar = true;
            _direito.DescricaoOutraCaracteristicaRelevante = descricaoOutraCaracteristicaRelevante;
            if (string.IsNullOrEmpty(_direito.DescricaoOutraCaracteristicaRelevante))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Atribuição do Tipo da Ação Realizada.
        /// </summary>
        /// <param name="tipoAcaoRealizada">tipo de ação realizada.</param>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Setting the action type does not change the change flags.
            _direito.TipoAcaoRealizada = tipoAcaoRealizada;
        }

        /// <summary>
        /// Atribuição da Entidade na Lista.
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            // The current entry is appended and a fresh one started. The edit flag is cleared so
            // that Salvar does not append the same entry a second time.
            _houveAlteracao = true;
            if (_direitos == null)
            {
                _direitos = new List<DireitoClasseEspecieAcao>();
            }
            _direitos.Add(_direito);
            _direito = new DireitoClasseEspecieAcao();
            _alterarAntesFechar = false;
            
        }

        /// <summary>
        /// Atribuição do Primeiro Acesso.
        /// </summary>
        /// <param name="primeiroAcesso">primeiro acesso.</param>
        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            _primeiroAcesso = primeiroAcesso;
        }

        public void AtribuirIndexDireitoClasseEspecieAcao(int indexSelecionado)
        {
            // A negative index leaves a new, empty entry selected. A non-negative index shares the
            // list element itself, so later setter calls edit that list item directly.
            _direito = new DireitoClasseEspecieAcao();
            _indexSelecionado = indexSelecionado;
            if (indexSelecionado >= 0)
                _direito = _direitos[_indexSelecionado];
        }

        public void IncluirItem(int indice)
        {
            // An index at or past the end appends the entry. Otherwise it overwrites that slot.
            // The selection is then reset.
            if (indice < _direitos.Count)
            {
                _direitos[indice] = _direito;
            }
            else
                _direitos.Add(_direito);
            _direito = new DireitoClasseEspecieAcao();
            _indexSelecionado = -1;
        }

	    public void SelecionarDireitoClasseEspecieAcao(int indice)
        {
            // An index outside the list leaves the current entry unchanged. A negative index makes
            // the indexer throw.
            if (indice < _direitos.Count)
                _direito = _direitos[indice];
        }

        public void AtribuirOpcaoResgatavel(int opcaoResgatavel,string valor)
        {
            if (!_carregamentoInicial)
            {
                // The change flag is set only when both the code and the description differ from
                // the stored ones.
                if (_direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao != opcaoResgatavel
                    && _direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio != valor)
                    _houveAlteracao = true;
            }
            _alterarAntesFechar = true;
            _direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao = opcaoResgatavel;
            _direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio = valor;
            // The entry is rejected only when the code is 0 and the description is exactly the
            // empty string.
            if (_direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao == 0
                && _direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        public void AtribuirDescricaoHipotesesResgateFormula(string valor)
        {
            // The value is compared after trimming both sides but stored untrimmed. This setter
            // does not touch the change or edit flags.
            if (valor.Trim() != _direito.DescHipotesedeResgate.Trim())
               _direito.DescHipotesedeResgate = valor; 
            // The hypotheses text is required only when the redeemable option code is 1.
            if (_direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao == 1 && string.IsNullOrEmpty(valor.Trim()) )
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

	    #endregion

        #region Retornar Propriedades Entidade
        /// <summary>
        /// Retorno do Número Sequencial do Documento.
        /// </summary>
        /// <returns>retorna o número sequencial do documento.</returns>
        public long RetornarNumeroSequencialDocumento()
        {
            return _direito.Documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Retorno do Número de Identificação do Direito Espécie Classe.
        /// </summary>
        /// <returns>retorna o número de identificação do direito espécie classe.</returns>
        public int RetornarNumeroIdentificacaoDireitoEspecieClasse()
        {
            return _direito.NumeroIdentificacaoDireitoEspecieClasse;
        }

        /// <summary>
        /// Retorno do Código da Espécie de Ação.
        /// </summary>
        /// <returns>retorna Código da Espécie de Ação.</returns>
         public long RetornarCodigoEspecieAcao()
        {
            return _direito.CodigoEspecieAcao;
        }

        /// <summary>
        /// Retorno do Código da Classe de Ação Preferencial.
        /// </summary>
        /// <returns>retorna Código da Classe de Ação Preferencial.</returns>
         public long RetornarCodigoClasseAcaoPreferencial()
        {
            return _direito.CodigoClasseAcaoPreferencial;
        }
      
		/// <summary>
        /// Retorno do Percentual Tag Along.
        /// </summary>
        /// <returns>retorna Percentual Tag Along.</returns>
        public decimal RetornarPercentualTagAlong()
        {
            return _direito.PercentualTagAlong;
        }


        /// <summary>
        /// Retorno do Texto do Direito de Dividendo.
        /// </summary>
        /// <returns>retorna Texto do Direito de Dividendo.</returns>
        public string RetornarTextoDireitoDividendo()
        {
            return _direito.TextoDireitoDividendo;
        }

        /// <summary>
        /// Retorno do Indicador do Direito de Voto.
        /// </summary>
        /// <returns>retorna Indicador do Direito de Voto.</returns>
        public long RetornarIndicadorDireitoVoto()
        {
            return _direito.IndicadorDireitoVoto;
        }

        /// <summary>
        /// Retorno da Descrição do Voto Restrito.
        /// </summary>
        /// <returns>retorna Descrição do Voto Restrito.</returns>
        public string RetornarDescricaoVotoRestrito()
        {
            return _direito.DescricaoVotoRestrito;
        }

        /// <summary>
        /// Retorno do Indicador de Conversibilidade sobre o Capital Social.
        /// </summary>
        /// <returns>retorna Indicador de Conversibilidade sobre o Capital Social.</returns>
        public long RetornarIndicadorConversibilidade()
        {
            return _direito.IndicadorConversibilidade;
        }

        /// <summary>
        /// Retorno da Descrição da Condição de Conversibilidade sobre Efeito ao Capital Social.
        /// </summary>
        /// <returns>retorna Descrição da condição de conversibilidade sobre efeito o capital social.</returns>
        public string RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial()
        {
            return _direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
        }

        /// <summary>
        /// Retorno do Indicador do Direito de Reembolso do Capital.
        /// </summary>
        /// <returns>retorna Indicador do direito de reembolso do capital.</returns>
        public long RetornarIndicadorDireitoReembolsoCapital()
        {
            return _direito.IndicadorDireitoReembolsoCapital;
        }

        /// <summary>
        /// Retorno da Descrição da Característica do Reembolso do Capital.
        /// </summary>
        /// <returns>retorna Descrição da Característica do Reembolso do Capital.</returns>
        public string RetornarDescricaoCaracteristicaReembolsoCapital()
        {
            return _direito.DescricaoCaracteristicaReembolsoCapital;
        }

        /// <summary>
        /// Retorno do Indicador de Restrição da Circulação.
        /// </summary>
        /// <returns>retorna Indicador de restrição da circulação.</returns>
        public long RetornarIndicadorRestricaoCirculacao()
        {
            return _direito.IndicadorRestricaoCirculacao;
        }

        /// <summary>
        /// Retorno da Descrição da Restrição da Circulação.
        /// </summary>
        /// <returns>retorna Descrição da restrição da circulação.</returns>
        public string RetornarDescricaoRestricaoCirculacao()
        {
            return _direito.DescricaoRestricaoCirculacao;
        }

        /// <summary>
        /// Retorno da Descrição da Condição para Alteração de Direito.
        /// </summary>
        /// <returns>retorna Descrição da condição para alteração do direito.</returns>
        public string RetornarDescricaoCondicaoAlteracaoDireito()
        {
            return _direito.DescricaoCondicaoAlteracaoDireito;
        }

        /// <summary>
        /// Retorno da Descrição de Outra Característica Relevante.
        /// </summary>
        /// <returns>retorna Descrição de outra característica relevante.</returns>
        public string RetornarDescricaoOutraCaracteristicaRelevante()
        {
            return _direito.DescricaoOutraCaracteristicaRelevante;
        }

        /// <summary>
        /// Retorno da Lista.
        /// </summary>
        /// <returns>retorna Lista.</returns>
        public IList<DireitoClasseEspecieAcao> RetornarLista()
        {
            return _direitos;
        }

        /// <summary>
        /// Retorno da Entidade Preenchida.
        /// </summary>
        /// <returns>retorna Entidade preenchida.</returns>
        public DireitoClasseEspecieAcao RetornarEntidadePreenchida()
        {
            return _direito;
        }

        public DetalheDominio RetornarOpcaoResgatavel()
        {
            return _direito.IdentificacaoDireitoClasseEspecieAcaoResgatavel;
        }

        public string RetornarDescricaoHipotesesResgateFormula()
        {
            return _direito.DescHipotesedeResgate;
        }

        #endregion
        
        #region Métodos de Tratamentos das Coleções da Tela

        /// <summary>
        /// Método que exporta XML com os dados da tela.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será gerado o aquivo.</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The file name is always appended to the given folder with a backslash. The argument
            // is therefore expected to be a directory.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML ;
            // Nothing is written when no list was loaded.
            if (_direitos != null)
            {
                // The entries are copied into a concrete List, the same type that ImportarXml
                // deserializes.
                List<DireitoClasseEspecieAcao> direitos = new List<DireitoClasseEspecieAcao>();
                foreach (DireitoClasseEspecieAcao direito in _direitos)
                {
                    direitos.Add(direito);
                }
                Serializador.SerializarXml(direitos, caminhoArquivo);
            }
        }
         
        /// <summary>
        /// Método que importa XML com os dados da tela.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde está o aquivo.</param>
        /// <param name="parametros">Parâmetro com o número do documento atribuído.</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path without ".xml" is treated as a folder and the fixed file name is appended.
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The first parameter must parse as an int in the configured culture. A long document
            // number larger than int.MaxValue makes int.Parse throw.
            int numeroDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            List<DireitoClasseEspecieAcao> direitos = null;
            try
            {
                // A missing file is not an error. Nothing is saved and null is returned.
                if (System.IO.File.Exists(caminhoArquivo))
                {
                    direitos = Serializador.DeserializarXml<List<DireitoClasseEspecieAcao>>(caminhoArquivo);
                    if (direitos != null)
                    {
                        foreach (DireitoClasseEspecieAcao direito in direitos)
                        {
                            // Each imported entry is moved to the target document. Its identifier
                            // is cleared and it is marked for insertion before being saved
                            // straight to the database, without going through the in-memory list.
                            direito.Documento.NumeroSequencialDocumento = numeroDocumento;
                            direito.NumeroIdentificacaoDireitoEspecieClasse = 0;
                            direito.TipoAcaoRealizada = TipoAcaoRealizada.Estado;
                            Salvar(direito);
                        }
                    }
                    else { throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO"); }
                }
            }
            catch (Exception) { throw; }
            return null;
        }

        /// <summary>
        /// Método que importa XML do quadro, excluindo antes os registros existentes.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde está o aquivo.</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
            {
                // All existing entries of the document are deleted first, so an import replaces
                // the section instead of adding to it.
                dados.Excluir(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Not supported for this section. It always throws.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Validation runs each stored entry through the same setters the screen uses and turns
        /// every thrown exception into a validator. These calls fill a separate working entry,
        /// restore the current entry afterwards and set the edit and change flags as a side effect.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lstValidador = new List<Validador>();
            Validador objValidador = null;
            string tag = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios objArvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento objDocumento = new Documento();
            DocumentoNegocios objDocumentoDocumentoNegocios = new DocumentoNegocios();
            objDocumento = objDocumentoDocumentoNegocios.Selecionar(_numeroSequencialDocumento);
            // The tag of the 2016 group is the base of every field tag built below, which appends
            // a field number to it.
            tag = objArvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(objDocumento.NumeroSequencialDocumento, objDocumento.CodigoTipoDocumento, "FormularioDireitoClasseEspecieAcao2016");
            GrupoQuadroCampoNegocios verificador = new GrupoQuadroCampoNegocios(tag, _numeroSequencialDocumento);
            List<Torvazo.Formularios.Entidades.IdentificacaoRegistroErro> listaRegistroErro = null;
            listaRegistroErro = new List<Torvazo.Formularios.Entidades.IdentificacaoRegistroErro>();
            
            // An empty list is reported as a single error tied to the group tag. The exception is
            // thrown and caught only to reuse the same message handling as the field errors.
            if (_direitos.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag;
                    objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);
                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
            }

            // Each entry starts its own identifications list, so each validator copies only the
            // identifications of the entry being checked.
            DireitoClasseEspecieAcao direitoSelecionado = _direito;
            _direito = new DireitoClasseEspecieAcao();
            foreach (DireitoClasseEspecieAcao bonus in _direitos)
            {
                listaRegistroErro = new List<Torvazo.Formularios.Entidades.IdentificacaoRegistroErro>();
                // Both identifications use "-" when the description is empty, so each entry always
                // adds exactly two items.
                if (!String.IsNullOrEmpty(bonus.DescricaoEspecieAcao))
                    listaRegistroErro.Add(new IdentificacaoRegistroErro(tag + "1", bonus.DescricaoEspecieAcao));
                else
                    listaRegistroErro.Add(new IdentificacaoRegistroErro(tag + "1", "-"));
                if (!String.IsNullOrEmpty(bonus.DescricaoClasseAcaoPreferencial))
                    listaRegistroErro.Add(new IdentificacaoRegistroErro(tag + "2", bonus.DescricaoClasseAcaoPreferencial));
                else
                    listaRegistroErro.Add(new IdentificacaoRegistroErro(tag + "2", "-"));

                //VerificarErro.
                try
                {
                    // The first-access flag, if set, is consumed here, so only the first entry
                    // skips the required check.
                    AtribuirCodigoEspecieAcao(bonus.CodigoEspecieAcao);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "1";

                    // A zero or empty value is reported as an undue-value error. Any other value
                    // that throws is reported as a standard error.
                    if (bonus.CodigoEspecieAcao == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }

                try
                {
                    // This setter never throws, so this block adds no validator.
                    AtribuirCodigoClasseAcaoPreferencial(bonus.CodigoClasseAcaoPreferencial);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "2";

                    if (bonus.CodigoClasseAcaoPreferencial == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    // This setter never throws either, so field 3 never gets a validator.
                    AtribuirPercentualTagAlong(bonus.PercentualTagAlong);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "3";

                    if (bonus.PercentualTagAlong == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirTextoDireitoDividendo(bonus.TextoDireitoDividendo);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "4";

                    if (string.IsNullOrEmpty(bonus.TextoDireitoDividendo))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirIndicadorDireitoVoto(bonus.IndicadorDireitoVoto);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "5";

                    if (bonus.IndicadorDireitoVoto == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    // Because the setters write into the current entry, this check reads the
                    // voting indicator set one step earlier for the same entry. The same holds for
                    // fields 8, 10 and 12.
                    AtribuirDescricaoVotoRestrito(bonus.DescricaoVotoRestrito);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "6";

                    if (string.IsNullOrEmpty(bonus.DescricaoVotoRestrito))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirIndicadorConversibilidade(bonus.IndicadorConversibilidade);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "7";

                    if (bonus.IndicadorConversibilidade == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(bonus.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "8";

                    if (string.IsNullOrEmpty(bonus.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirIndicadorDireitoReembolsoCapital(bonus.IndicadorDireitoReembolsoCapital);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "9";

                    if (bonus.IndicadorDireitoReembolsoCapital == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirDescricaoCaracteristicaReembolsoCapital(bonus.DescricaoCaracteristicaReembolsoCapital);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "10";

                    if (string.IsNullOrEmpty(bonus.DescricaoCaracteristicaReembolsoCapital))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirIndicadorRestricaoCirculacao(bonus.IndicadorRestricaoCirculacao);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "11";

                    if (bonus.IndicadorRestricaoCirculacao == 0)
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirDescricaoRestricaoCirculacao(bonus.DescricaoRestricaoCirculacao);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "12";

                    if (string.IsNullOrEmpty(bonus.DescricaoRestricaoCirculacao))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtribuirDescricaoCondicaoAlteracaoDireito(bonus.DescricaoCondicaoAlteracaoDireito);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "13";

                    if (string.IsNullOrEmpty(bonus.DescricaoCondicaoAlteracaoDireito))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    AtrubuirDescricaoOutraCaracteristicaRelevante(bonus.DescricaoOutraCaracteristicaRelevante);

                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "14";

                    if (string.IsNullOrEmpty(bonus.DescricaoOutraCaracteristicaRelevante))
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Indevido);
                    else
                        objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);

                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    // Field 15 is not checked. The redeemable option uses tags 16 and 17 and
                    // always reports a standard error type.
                    AtribuirOpcaoResgatavel(bonus.IdentificacaoDireitoClasseEspecieAcaoResgatavel.Dominio.CodigoOpcao,
                                            bonus.IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio);
                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "16";
                    objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);
                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
                try
                {
                    // A null hypotheses text makes Trim throw inside the setter. That exception is
                    // also turned into a field 17 validator.
                    AtribuirDescricaoHipotesesResgateFormula(bonus.DescHipotesedeResgate);
                }
                catch (Exception ex)
                {
                    objValidador = new Validador();
                    objValidador.TagCampo = tag + "17";
                    objValidador.TipoExcecao = verificador.RetornaExcecao(objValidador.TagCampo, TipoVerificacaoErro.Padrao);
                    objValidador.MensagemExcecao = ex.Message;
                    objValidador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    objValidador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistroErro);
                    lstValidador.Add(objValidador);
                }
            }
            _direito = direitoSelecionado;
            return lstValidador;
        }

        #region dominios
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            DominioNegocios negocio = new DominioNegocios();
            // Single-option lookups use the version cached in the constructor, not a fresh lookup
            // for the given domain type.
            DetalheDominio detalheDominio = negocio.Selecionar(Idioma.IdiomaConfigurado, _versaoDominioAtual.ToString(),
                tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            return detalheDominio;
        }

        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo,
            short opcaoDominio)
        {
            DominioNegocios negocio = new DominioNegocios();
            // The list lookups read the current version for each domain type on every call. The
            // result can therefore differ from the cached version used by the single-option
            // lookups.
            short versaoDominioAtual = Convert.ToInt16(
                negocio.RetornarDominioAtual(_numeroSequencialDocumento,
                                      (int)tipoDominio).NumeroVersaoDominio.ToString());

            IList<DetalheDominio> detalheDominios = negocio.ListarDominios(Idioma.IdiomaConfigurado,
                versaoDominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return detalheDominios;
        }
        #endregion

        /// <summary>
        /// Método para reaproveitar o formulário de referência.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            int versaoFormularioReferencia = 0;

            using (DominioNegocios dominioNegocios = new DominioNegocios())
            {
                // The version is taken from the old document's share-class domain and used
                // to read that document's entries.
                versaoFormularioReferencia = Convert.ToInt16(dominioNegocios.
                    RetornarDominioAtual(numeroSequencialDocumentoAntigo, (int)TipoDominio.ClasseAcaoOuCda).NumeroVersaoDominio.ToString());
            }

            using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
            {
                List<DireitoClasseEspecieAcao> direitos = new List<DireitoClasseEspecieAcao>();
                direitos.AddRange(dados.Listar(numeroSequencialDocumentoAntigo, versaoFormularioReferencia));
                foreach (DireitoClasseEspecieAcao direito in direitos)
                {
                    // Only the document number is changed. Each entry keeps its identifier and is
                    // inserted into the new document through the same save used for single
                    // entries, which also updates that document's pending flag.
                    direito.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    Salvar(direito);
                }
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (DireitoClasseEspecieAcaoDados dados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    // Counts the stored rows of the given document, not the entries held in
                    // memory.
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
