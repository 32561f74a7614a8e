using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using System.Reflection;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe Negócios que trata as regras do formulário de Controle Acionário
    /// </summary>
    public class ControleAcionarioNegocios : NegociosBase,IControleAcionarioNegocios
    {
        #region Constantes

        /// <summary>
        /// Used only in ExcluiNaoExistentes, as the second constructor argument of
        /// ControleAcionarioPreferencialDados.
        /// </summary>
        private const string ASSINATURA_PREFERENCIAL = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        /// <summary>
        /// Second constructor argument for every ControleAcionarioAcionistaDados built in this
        /// class, and for ControleAcionarioPreferencialDados in Salvar and in both
        /// ReaproveitarFormularioReferencia overloads.
        /// </summary>
        private const string ASSINATURA_CONTROLE = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        /// <summary>
        /// ExportarXml appends this file name to the target folder. ImportarXml appends it only
        /// when the given path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ControleAcionario.xml";

        #endregion

        #region Variáveis

        /// <summary>
        /// The row currently being edited. Every Atribuir* and Retornar* method for shareholder
        /// fields reads or writes this entity, so it acts as a cursor.
        /// AtribuirLinhaSelecionadaAcionistas, the fixed-row helpers and the validation walk in
        /// VerificarErrosFilhos all move it.
        /// </summary>
        private ControleAcionarioAcionista _controleAcionista = null;
        /// <summary>
        /// The class row currently being edited, with the same cursor role for the class fields.
        /// AtribuirLinhaSelecionadaPreferenciais and VerificarErrosFilhos move it.
        /// </summary>
        private ControleAcionarioPreferencial _controlePreferencial = null;
        private PessoaNegocios _pessoaNegocio = null;
        /// <summary>
        /// Top-level rows of the tree: shareholders plus the fixed Outros, Total and treasury rows.
        /// Each row's children hang off its ControlesAcionariosAcionistasFilhos. ExportarXml
        /// serializes this list, VerificarErros walks it, and IncluirItemAcionistas writes into it.
        /// </summary>
        private List<ControleAcionarioAcionista> _controlesAcionistas = null;
        /// <summary>
        /// ExcluirItemAcionistas moves removed rows here. Taking a row out of the working list
        /// issues no database delete; a delete only happens for entities registered as Excluir in
        /// DicionarioOperacao before Salvar runs.
        /// </summary>
        private List<ControleAcionarioAcionista> _controlesAcionistasExcluidos = null;
        private List<ControleAcionarioPreferencial> _controlesPreferenciais = null;
        private List<ControleAcionarioPreferencial> _controlesPreferenciaisExcluidos = null;
        /// <summary>
        /// Pending shareholder changes for Salvar: each entity is mapped to Incluir, Alterar or
        /// Excluir. The keys are the entity objects themselves, so calling Add twice with the same
        /// object throws ArgumentException.
        /// </summary>
        private Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> _dicionarioOperacao = new Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada>();
        /// <summary>
        /// Pending changes for class rows. Salvar consumes them in its second half, after every
        /// shareholder has its database key, because class rows store the owner's id.
        /// </summary>
        private Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada> _dicionarioOperacaoAcoes = new Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada>();
        /// <summary>
        /// Document given to the second constructor. The fixed rows and blank rows are bound to it,
        /// and VerificarErros, ListarDominios, RetornarArvoreAcionista and Validar read its
        /// NumeroSequencialDocumento. Those methods therefore need an instance built with a
        /// document.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// Index of the selected shareholder row in _controlesAcionistas. The value -1 means a new
        /// row, so IncluirItemAcionistas appends instead of replacing. IncluirItemPreferenciais and
        /// ExcluirItemPreferenciais index the list with it, so they need a real row.
        /// </summary>
        private int _linhaSelecionadaAcionistas = -1;
        /// <summary>
        /// Index of the selected class row in _controlesPreferenciais. The value -1 makes
        /// IncluirItemPreferenciais append, and ExcluirItemPreferenciais uses the index to remove
        /// from the shareholder's own list.
        /// </summary>
        private int _linhaSelecionadaPreferenciais = -1;
        private Estado _estadoSelecionado;

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade para retorno do dicionário de operação para Controle Acionário Acionistas
        /// </summary>
        public Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> DicionarioOperacao
        {
            // Callers register each changed entity here with Incluir, Alterar or Excluir before
            // calling Salvar. AjustarParaImportar fills it during import. The setter replaces the
            // whole dictionary.
            get { return _dicionarioOperacao; }
            set { _dicionarioOperacao = value; }
        }

        /// <summary>
        /// Propriedade para retorno do dicionário de operação para Controle Acionário Ações
        /// </summary>
        public Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada> DicionarioOperacaoAcoes
        {
            get { return _dicionarioOperacaoAcoes; }
            set { _dicionarioOperacaoAcoes = value; }
        }

        /// <summary>
        /// Propriedade para retorno da entidade de Controle Acionário Acionistas
        /// </summary>
        public ControleAcionarioAcionista ControleAcionarioAcionista
        {
            get { return _controleAcionista; }
            set { _controleAcionista = value; }
        }

        /// <summary>
        /// Propriedade para retorno da lista de Controle Acionário Acionistas 
        /// </summary>
        public List<ControleAcionarioAcionista> ControleAcionarioAcionistas
        {
            get { return _controlesAcionistas; }
            set { _controlesAcionistas = value; }
        }

        /// <summary>
        /// Propriedade para retorno da lista de Controle Acionário Ações
        /// </summary>
        public List<ControleAcionarioPreferencial> ControleAcionarioPreferenciais
        {
            get { return _controlesPreferenciais; }
            set { _controlesPreferenciais = value; }
        }

        /// <summary>
        /// Propriedade para retorno da entidade de Controle Acionário Ações
        /// </summary>
        public ControleAcionarioPreferencial ControleAcionarioPreferencial
        {
            get { return _controlePreferencial; }
            set { _controlePreferencial = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor default
        /// </summary>
        public ControleAcionarioNegocios()
        {
            // _documento stays null with this constructor, so any method that reads the document's
            // number needs the other constructor.
            _pessoaNegocio = new PessoaNegocios();

            _controleAcionista = new ControleAcionarioAcionista();
            _controlesAcionistas = new List<ControleAcionarioAcionista>();
            _controlesAcionistasExcluidos = new List<ControleAcionarioAcionista>();
            _controlesPreferenciais = new List<ControleAcionarioPreferencial>();
            _controlePreferencial = new ControleAcionarioPreferencial();
            _controlesPreferenciaisExcluidos = new List<ControleAcionarioPreferencial>();
        }

        /// <summary>
        /// Construtor com Controle Acionário Acionista e Preferencial
        /// </summary>
        /// <param name="documento">Documento</param>
        public ControleAcionarioNegocios(Documento documento)
        {
            _documento = documento;
            // Sets both the field and the base-class Documento property. Salvar and
            // RemoverRegistrosOcultos read the property, while AtualizarPendenciaDocumento,
            // validation and domain lookups read the field.
            Documento = documento;
            _pessoaNegocio = new PessoaNegocios();

            _controleAcionista = new ControleAcionarioAcionista();
            // The fixed-row helpers that ListarOrganizado may call append to _controlesAcionistas
            // through IncluirItemAcionistas. The list and the cursor therefore have to exist
            // before the call below, and the tree that call returns then becomes the field's
            // value.
            _controlesAcionistas = new List<ControleAcionarioAcionista>();
            _controlesAcionistas = ListarOrganizado(documento.NumeroSequencialDocumento);
            _controlesAcionistasExcluidos = new List<ControleAcionarioAcionista>();

            _controlePreferencial = new ControleAcionarioPreferencial();
            _controlesPreferenciaisExcluidos = new List<ControleAcionarioPreferencial>();
            _controlesPreferenciais = new List<ControleAcionarioPreferencial>();            
            _pessoaNegocio = new PessoaNegocios();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds a blank Outros row: quantities and percentages zero, dates at DateTime.MinValue,
        /// no Pessoa, and an empty Estado. The row hangs under the shareholder whose id is value,
        /// with 0 meaning top level. It becomes the current row and goes to IncluirItemAcionistas,
        /// so it replaces the selected row unless _linhaSelecionadaAcionistas is -1.
        /// </summary>
        private void InserirRegistrosFixosOutros(int value)
        {
            ControleAcionarioAcionista controle = new ControleAcionarioAcionista();
            controle.AcionistaControlador = 0;
            controle.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            controle.ControlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            controle.DataComposicaoCapitalSocial = DateTime.MinValue;
            controle.DataUltimaAlteracao = DateTime.MinValue;
            controle.Documento = _documento;
            controle.Estado = new Estado();
            controle.IdentificacaoAcionistaRelacionado = (int)value;
            controle.Nacionalidade = "";
            controle.NumeroIdentificacaoAcionista = 0;
            controle.ParticipanteAcionista = 0;
            controle.PercentualAcoesOrdinarias = 0;
            controle.PercentualAcoesPreferenciais = 0;
            controle.PercentualTotalAcoes = 0;
            controle.Pessoa = null;
            controle.QuantidadeAcoesOrdinarias = 0;
            controle.QuantidadeAcoesPreferenciais = 0;
            controle.QuantidadeTotalAcoes = 0;
            controle.TipoRegistro = TipoControleAcionario.Outros;
                        
            _controleAcionista = controle;
            IncluirItemAcionistas();
        }

        /// <summary>
        /// Builds an Outros class row owned by the shareholder whose id is value and stores it
        /// through IncluirItemPreferenciais. That method also assigns the working class list to the
        /// selected shareholder row, so a shareholder row must be selected.
        /// </summary>
        private void InserirRegistrosFixosOutrosPreferencial(int value)
        {
            ControleAcionarioPreferencial preferencial = new ControleAcionarioPreferencial();            
            preferencial.Documento = _documento;
            preferencial.CodigoClasseAcaoPreferencial = 0;
            preferencial.NumeroIdentificacaoAcionista = value;
            preferencial.NumeroSequencialClassePreferencial = 0;
            preferencial.PercentualAcao = 0;
            preferencial.QuantidadeAcao = 0;
            preferencial.TipoClasseControleAcionario = TipoControleAcionarioClasse.Outros;
            
            _controlePreferencial = preferencial;
            IncluirItemPreferenciais();
        }

        /// <summary>
        /// Método para colocar as ações preferenciais no filho
        /// </summary>
        /// <param name="lista"></param>
        public void AtribuirListaPreferenciais(List<ControleAcionarioPreferencial> lista)
        {
            // With no row selected (-1) the call does nothing. Clear empties the old list object
            // before the reference is swapped, so every other reference to that same object also
            // sees it empty, including lista itself when it is that object.
            if (_linhaSelecionadaAcionistas > -1)
            {
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais.Clear();
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais = lista;                 
            }
        }

        /// <summary>
        /// Same blank row as InserirRegistrosFixosOutros, typed Total. ValidarAcionistasFilhos
        /// reads this row's PercentualTotalAcoes, and so does the Total branch of
        /// ValidarPercentualTotalAcoes.
        /// </summary>
        private void InserirRegistrosFixosTotal(int value)
        {
            ControleAcionarioAcionista controle = new ControleAcionarioAcionista();
            controle.AcionistaControlador = 0;
            controle.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            controle.ControlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            controle.DataComposicaoCapitalSocial = DateTime.MinValue;
            controle.DataUltimaAlteracao = DateTime.MinValue;
            controle.Documento = _documento;
            controle.Estado = new Estado();
            controle.IdentificacaoAcionistaRelacionado = value;
            controle.Nacionalidade = "";
            controle.NumeroIdentificacaoAcionista = 0;
            controle.ParticipanteAcionista = 0;
            controle.PercentualAcoesOrdinarias = 0;
            controle.PercentualAcoesPreferenciais = 0;
            controle.PercentualTotalAcoes = 0;
            controle.Pessoa = null;
            controle.QuantidadeAcoesOrdinarias = 0;
            controle.QuantidadeAcoesPreferenciais = 0;
            controle.QuantidadeTotalAcoes = 0;
            controle.TipoRegistro = TipoControleAcionario.Total;
                        
            _controleAcionista = controle;
            IncluirItemAcionistas();
        }

        /// <summary>
        /// Treasury-share row, always at top level with relation 0. Only ListarOrganizado creates
        /// it, when a document has no rows yet.
        /// </summary>
        private void InserirRegistrosFixosAcoesTesouraria()
        {
            ControleAcionarioAcionista controle = new ControleAcionarioAcionista();
            controle.AcionistaControlador = 0;
            controle.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            controle.ControlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            controle.DataComposicaoCapitalSocial = DateTime.MinValue;
            controle.DataUltimaAlteracao = DateTime.MinValue;
            controle.Documento = _documento;
            controle.Estado = new Estado();
            controle.IdentificacaoAcionistaRelacionado = 0;
            controle.Nacionalidade = "";
            controle.NumeroIdentificacaoAcionista = 0;
            controle.ParticipanteAcionista = 0;
            controle.PercentualAcoesOrdinarias = 0;
            controle.PercentualAcoesPreferenciais = 0;
            controle.PercentualTotalAcoes = 0;
            controle.Pessoa = null;
            controle.QuantidadeAcoesOrdinarias = 0;
            controle.QuantidadeAcoesPreferenciais = 0;
            controle.QuantidadeTotalAcoes = 0;
            controle.TipoRegistro = TipoControleAcionario.AcoesEmTesouraria;

            _controleAcionista = controle;
            IncluirItemAcionistas();
        }

        /// <summary>
        /// Insere os registros fixos de acordo com o identificador passado como parâmetro
        /// </summary>
        /// <param name="value">Número da identificação do acionista relacionado</param>
        /// <returns>Lista de filhos preenchida</returns>
        public List<ControleAcionarioAcionista> InserirRegistrosFixosFilhos(int value)
        {
            // The selection is saved and cleared so that both fixed rows are appended rather than
            // written over the selected row. It is restored only if a row was selected; otherwise
            // the Total row just added stays as the current row.
            int linhaSelecionada = _linhaSelecionadaAcionistas;
            ControleAcionarioAcionista controleSelecionado = _controleAcionista;
            _linhaSelecionadaAcionistas = -1;
            InserirRegistrosFixosOutros(value);
            InserirRegistrosFixosTotal(value);
            if (linhaSelecionada > -1)
            {
                _linhaSelecionadaAcionistas = linhaSelecionada;
                _controleAcionista = controleSelecionado;
            }
            
            // Collects matching rows from the flat top-level list only, not from nested children.
            // Example: with value 10, the result holds the Outros and Total rows just appended
            // plus any other top-level row already related to 10.
            List<ControleAcionarioAcionista> retorno = new List<ControleAcionarioAcionista>();
            foreach (ControleAcionarioAcionista item in _controlesAcionistas)
            {
                if (item.IdentificacaoAcionistaRelacionado == value)
                {
                    retorno.Add(item);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Insere os registros fixos de acordo com o identificador passado como parâmetro
        /// </summary>
        /// <param name="value">Número da identificação do acionista relacionado</param>
        /// <returns>Lista de filhos preenchida</returns>
        public List<ControleAcionarioPreferencial> InserirRegistrosFixosFilhosPreferencial(int value)
        {
            // Goes through IncluirItemPreferenciais, so _linhaSelecionadaAcionistas must point at
            // a real row; -1 makes the list indexer throw ArgumentOutOfRangeException.
            InserirRegistrosFixosOutrosPreferencial(value);

            // Returns every class row in the working list whose owner id equals value, including
            // the Outros row just added.
            List<ControleAcionarioPreferencial> retorno = new List<ControleAcionarioPreferencial>();
            foreach (ControleAcionarioPreferencial item in _controlesPreferenciais)
            {
                if (item.NumeroIdentificacaoAcionista == value)
                {
                    retorno.Add(item);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Método para Listar
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número da Seqüência do Documento</param>
        public List<ControleAcionarioAcionista> Listar(long numeroSequencialDocumento)
        {
            using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
            {
                // Copies the data layer's result into a new list. The using block disposes the
                // data object before the caller uses the list.
                return new List<ControleAcionarioAcionista>(dados.Listar(numeroSequencialDocumento));
            }
        }

        /// <summary>
        /// Método para carregar Acionistas já organizados
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public List<ControleAcionarioAcionista> ListarOrganizado(long numeroSequencialDocumento)
        {
            List<ControleAcionarioAcionista> list = new List<ControleAcionarioAcionista>();
            List<ControleAcionarioAcionista> listaAux = new List<ControleAcionarioAcionista>();

            // The flat rows are read first, and an empty result marks a document with no form data
            // yet.
            listaAux.AddRange(Listar(numeroSequencialDocumento));

            if (listaAux.Count == 0)
            {
                // Puts the three fixed top-level rows (Outros, Total, treasury) with relation 0
                // into the working list, runs Salvar, then reads the document's rows from the
                // database again.
                InserirRegistrosFixosOutros(0);
                InserirRegistrosFixosTotal(0);
                InserirRegistrosFixosAcoesTesouraria();
                Salvar();

                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
                {
                    listaAux.AddRange(dados.Listar(numeroSequencialDocumento));
                }
            }

            // Root rows have IdentificacaoAcionistaRelacionado 0, so building the tree from 0
            // returns only top-level rows, each with its descendants attached.
            list = CarregaFilhos(0, listaAux);

            return list;
        }

        /// <summary>
        /// Método responsável por retornar a lista preenchida
        /// </summary>
        /// <returns>Lista preenchida</returns>
        public List<ControleAcionarioAcionista> RetornarListaPreenchida()
        {
            // Returns the working list itself, so changes made by the caller change the form's
            // state.
            return _controlesAcionistas;
        }

        /// <summary>
        /// Método que retorna os acionistas já carregados
        /// </summary>
        /// <param name="identificacaoPai"></param>
        /// <param name="listaAux"></param>
        /// <returns></returns>
        private List<ControleAcionarioAcionista> CarregaFilhos(int identificacaoPai, List<ControleAcionarioAcionista> listaAux)
        {
            // Builds one tree level by scanning the whole flat list. Each row whose relation
            // equals identificacaoPai is added, and its children come from a recursive call with
            // its NumeroIdentificacaoAcionista. Example: rows 10 (rel 0), 11 (rel 10) and 12 (rel
            // 10) give [10 with children 11 and 12]. A row whose parent id is never reached from 0
            // is left out.
            List<ControleAcionarioAcionista> list = new List<ControleAcionarioAcionista>();

            foreach (ControleAcionarioAcionista item in listaAux)
            {
                if (item.IdentificacaoAcionistaRelacionado == identificacaoPai)
                {
                    item.ControlesAcionariosAcionistasFilhos = CarregaFilhos(item.NumeroIdentificacaoAcionista, listaAux);
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Método para listar pessoas
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            // Builds a fresh PessoaNegocios for each call instead of using _pessoaNegocio.
            return new PessoaNegocios().Pessoas();
        }

        /// <summary>
        /// Método para verificar se a pessoa já é cadastrada
        /// </summary>
        public Boolean VerificarPessoa()
        {
            // Copies the current row's Pessoa into the shared _pessoaNegocio before asking it, so
            // the answer is about whichever row the cursor holds.
            _pessoaNegocio.AtribuirEntidadePessoa(ControleAcionarioAcionista.Pessoa);
            return _pessoaNegocio.VerificarPessoa();
        }

        /// <summary>
        /// Método para excluir os registros de ações preferenciais que não existem mais no BD
        /// </summary>
        /// <param name="numAcionista">Número de Acionista</param>
        /// <param name="lstComiteComparacao">Lista que irá servir como parametro de comparação na exclusão</param>
        /// <param name="numeroDocumento">Número do Documento</param>
        private void ExcluiNaoExistentes(int numAcionista, List<ControleAcionarioPreferencial> lstComiteComparacao, long numeroDocumento)
        {
            List<ControleAcionarioPreferencial> lstRegistrosBD = null;
            Boolean excluir = false;

            lstRegistrosBD = new List<ControleAcionarioPreferencial>();
            using (ControleAcionarioPreferencialDados dps = new ControleAcionarioPreferencialDados(Database, ASSINATURA_PREFERENCIAL))
            {
                // The cast needs Listar to return a List<ControleAcionarioPreferencial>; any other
                // IList implementation would throw InvalidCastException.
                lstRegistrosBD = (List<ControleAcionarioPreferencial>)dps.Listar(numeroDocumento, numAcionista);
                // For each class row stored for this shareholder, the inner loop searches
                // lstComiteComparacao for the same NumeroSequencialClassePreferencial. The flag
                // excluir is set when a match is found, and only rows with no match are deleted.
                // Example: stored classes 1, 2, 3 against a comparison list of 1 and 3 delete
                // class 2.
                foreach (ControleAcionarioPreferencial itemBanco in lstRegistrosBD)
                {
                    foreach (ControleAcionarioPreferencial itemParametro in lstComiteComparacao)
                    {
                        if ( (itemBanco != null) && (itemParametro != null) &&
                             (itemBanco.NumeroSequencialClassePreferencial == itemParametro.NumeroSequencialClassePreferencial))
                        {
                            excluir = true;
                            break;
                        }
                        else if (excluir) break;
                    }
                    if (!excluir) dps.Excluir(itemBanco);
                    excluir = false;
                }
            }

            // Refreshes the document's pending state the same way Salvar does, which needs
            // _documento.
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método para Salvar
        /// </summary>
        public void Salvar()
        {
            // Runs in four steps. First, shareholders are inserted, updated or deleted. Second,
            // every shareholder is written again. Third, each class row's owner id is remapped to
            // its shareholder's new key. Fourth, the class rows themselves are inserted, updated
            // or deleted. Neither dictionary is cleared, so entries stay registered after the
            // call.
            using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
            {
                foreach (ControleAcionarioAcionista item in DicionarioOperacao.Keys)
                {
                    // While the base Documento has no number yet, it takes the document of the
                    // first key, so RemoverRegistrosOcultos below works on the saved rows'
                    // document.
                    if (Documento.NumeroSequencialDocumento == 0)
                    {
                        Documento = item.Documento;
                    }

                    switch (DicionarioOperacao[item])
                    {
                        case TipoAcaoRealizada.Incluir:
                            // Person and state are looked up or created first so that the saved
                            // row refers to stored records.
                            item.Pessoa = TratarPessoa(item);
                            item.Estado = TratarEstado(item);
                            // The pre-save id is kept because children still point to it. New and
                            // imported rows carry placeholder or negative ids; dados.Salvar
                            // returns the database key, which then replaces the id. The earlier id
                            // is also kept on the row as NumeroIdentificacaoAcionistaOld for the
                            // class-row remap below.
                            int numIdAcionistaOld = item.NumeroIdentificacaoAcionista;
                            long keyId = dados.Salvar(item, 6);
                            item.NumeroIdentificacaoAcionistaOld = item.NumeroIdentificacaoAcionista;
                            item.NumeroIdentificacaoAcionista = (int)keyId;

                            // Re-points every pending row that referenced the old id. Example: an
                            // imported parent numbered -5 and saved under key 120 turns each child
                            // with IdentificacaoAcionistaRelacionado -5 into 120. A child that was
                            // saved before its parent still has the old reference in the database
                            // until the next pass.
                            foreach (ControleAcionarioAcionista acionistaFilho in DicionarioOperacao.Keys)
                            {
                                if (acionistaFilho.IdentificacaoAcionistaRelacionado == numIdAcionistaOld)
                                {
                                    acionistaFilho.IdentificacaoAcionistaRelacionado = (int)keyId;
                                }
                            }
                            break;
                        case TipoAcaoRealizada.Alterar:
                            item.Pessoa = TratarPessoa(item);
                            item.Estado = TratarEstado(item);
                            dados.Atualizar(item, 6);
                            break;
                        case TipoAcaoRealizada.Excluir:
                            dados.Excluir(item);
                            break;
                    }
                }

                // Every key is written again with Atualizar, whatever its operation. This puts
                // parent references changed during the first pass into the database no matter in
                // what order the dictionary returned the rows.
                foreach (ControleAcionarioAcionista acionista in DicionarioOperacao.Keys)
                {
                    dados.Atualizar(acionista, 6);
                }

                foreach (ControleAcionarioPreferencial acaoPreferencialItem in DicionarioOperacaoAcoes.Keys)
                {
                    // A class row with a negative sequence or a negative owner id is new or
                    // imported. Its owner id is remapped through each shareholder's
                    // NumeroIdentificacaoAcionistaOld. Example: owner -5 becomes 120 when the
                    // shareholder numbered -5 was saved as 120. The single | evaluates both
                    // comparisons.
                    if (acaoPreferencialItem.NumeroSequencialClassePreferencial < 0 |
                        acaoPreferencialItem.NumeroIdentificacaoAcionista < 0)
                    {
                        foreach (ControleAcionarioAcionista acionista in DicionarioOperacao.Keys)
                        {
                            if (acionista.NumeroIdentificacaoAcionistaOld == acaoPreferencialItem.NumeroIdentificacaoAcionista)
                            {
                                acaoPreferencialItem.NumeroIdentificacaoAcionista = acionista.NumeroIdentificacaoAcionista;
                            }
                        }
                    }
                }
            }

            // Class rows are written only after all shareholders have their keys, because each
            // class row stores its owner's id.
            using (ControleAcionarioPreferencialDados preferencial = new ControleAcionarioPreferencialDados(Database, ASSINATURA_CONTROLE))
            {
                foreach (ControleAcionarioPreferencial item in DicionarioOperacaoAcoes.Keys)
                {
                    switch (DicionarioOperacaoAcoes[item])
                    {
                        case TipoAcaoRealizada.Incluir:
                            // A class row whose document has no positive number is not inserted.
                            if (item.Documento.NumeroSequencialDocumento > 0)
                            {
                                int numOld = item.NumeroSequencialClassePreferencial;
                                long keyId = preferencial.Salvar(item);
                                // Keeps the pre-save sequence in
                                // NumeroSequencialClassePreferencialOld and replaces the sequence
                                // with the key returned by the insert.
                                item.NumeroSequencialClassePreferencialOld = item.NumeroSequencialClassePreferencial;
                                item.NumeroSequencialClassePreferencial = (int)keyId;                                
                            }                            
                            break;
                        case TipoAcaoRealizada.Alterar:
                            preferencial.Atualizar(item);
                            break;
                        case TipoAcaoRealizada.Excluir:
                            preferencial.Excluir(item);
                            break;
                    }
                }
            }

            if (Documento != null)
            {
                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
                {
                    // Removes the document's hidden rows after every change above has been
                    // written. The base Documento is read here, while the pending-state refresh
                    // below uses _documento.
                    dados.RemoverRegistrosOcultos(Documento.NumeroSequencialDocumento);
                }
            }
            
            if (_documento != null)
            {
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Método que trata a gravação da pessoa
        /// </summary>
        /// <param name="item">Item para ser atribuída a instância Pessoa do Item</param>
        protected Pessoa TratarPessoa(ControleAcionarioAcionista item)
        {
            // When both name and identification are empty, the row's own Pessoa comes back
            // unchanged. Otherwise the stored person matching both values replaces it, and a new
            // person is saved and numbered only for controller/quotaholder rows that found no
            // match (NumeroPessoa 0). item.Pessoa must not be null.
            Pessoa pessoaAux = item.Pessoa;
            using (PessoaNegocios negocio = new PessoaNegocios())
            {
                // The single | evaluates both tests, and either a name or an identification is
                // enough to start the lookup.
                if ( (!String.IsNullOrEmpty(item.Pessoa.NomePessoa) | !String.IsNullOrEmpty(item.Pessoa.IdentificacaoPessoa))  )
                {
                    pessoaAux = negocio.SelecionarPessoa(item.Pessoa.NomePessoa, item.Pessoa.IdentificacaoPessoa);
                    //Condição incluída para não criar um registro em branco em pessoa, caso o tipo de registro seja diferente de Acionistas.
                    if (item.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas && pessoaAux.NumeroPessoa == 0)
                    {
                        negocio.AtribuirNomePessoa(item.Pessoa.NomePessoa);
                        negocio.AtribuirTipo(item.Pessoa.TipoPessoa);
                        negocio.AtribuirCpfCnpjPermiteVazio(item.Pessoa.IdentificacaoPessoa);
                        pessoaAux.NumeroPessoa = negocio.Salvar();
                    }
                }
            }

            return pessoaAux;
        }

        /// <summary>
        /// Método que trata a gravação da Estado Nascimento
        /// </summary>
        /// <param name="item">Item para ser atribuída a instância Estado do Item</param>
        protected Estado TratarEstado(ControleAcionarioAcionista item)
        {
            Estado EstadoAux = item.Estado;
            // True in two cases. The first is a controller/quotaholder row whose state has code 0
            // but a non-empty abbreviation. The second is any row with an abbreviation whose
            // IndicadorUtilizacaoTabelaAuxiliar is set. In all other cases item.Estado is returned
            // untouched.
            if ( !(item.TipoRegistro != TipoControleAcionario.AcionistasControladoresQuotistas ||
                   item.Estado.CodigoEstado != 0 || String.IsNullOrEmpty(item.Estado.SiglaEstado)) ||
                 (!String.IsNullOrEmpty(item.Estado.SiglaEstado) && item.Estado.IndicadorUtilizacaoTabelaAuxiliar))
            {
                using (EstadoNegocios negocio = new EstadoNegocios())
                {
                    try
                    {
                        EstadoAux = negocio.AtribuirSiglaEstado(item.Estado.SiglaEstado, true);
                    }
                    catch (UFNaoCadastradaExcecao)
                    {
                        // EstadoAux still holds item.Estado here because the failed lookup never
                        // assigned it. That state is saved as an auxiliary entry, with the
                        // abbreviation used as its name when none was given. Example: abbreviation
                        // "XX" with an empty name is stored under the name "XX" with the flag set,
                        // and the saved result becomes the row's state.
                        if (String.IsNullOrEmpty(EstadoAux.NomeEstado))
                            EstadoAux.NomeEstado = EstadoAux.SiglaEstado;
                        EstadoAux.IndicadorUtilizacaoTabelaAuxiliar = true;
                        EstadoAux = negocio.Salvar(EstadoAux);
                    }
                    catch
                    {
                        throw;
                    }
                }
            }

            return EstadoAux;
        }

        /// <summary>
        /// Método para dispose
        /// </summary>
        protected void Dispose()
        {
            // Only suppresses finalization; no field is released here.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Método para seleção da Moeda
        /// </summary>
        /// <param name="codigoMoeda">Codigo da Moeda</param>
        public string SelecionarMoeda(int codigoMoeda)
        {
            // Returns the description of the currency option under the document's current domain
            // version, or an empty string when no option matches. Needs _documento.
            string dominio = string.Empty;

            DetalheDominio dominioDetalhe = ListarDominios(TipoDominio.CodigoMoeda, codigoMoeda);
            if( dominioDetalhe != null )
            { 
                dominio = dominioDetalhe.DescricaoOpcaoDominio;
            }

            return dominio;                       
        }

        /// <summary>
        /// Método para seleção da Escala da Moeda
        /// </summary>
        /// <param name="codigoEscalaMoeda">Codigo da Escala da Moeda</param>
        public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {
            // Same lookup for the currency scale domain, with an empty string when the code has no
            // option.
            string dominio = string.Empty;

            DetalheDominio dominioDetalhe = ListarDominios(TipoDominio.EscalaDaMoeda, codigoEscalaMoeda);
            if( dominioDetalhe != null )
            {
                dominio = dominioDetalhe.DescricaoOpcaoDominio;
            }

            return dominio;        
        }

        /// <summary>
        /// Função para exportar xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será gerado o arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Appends a backslash and the fixed file name, so caminhoArquivo is a folder. The
            // whole top-level list is written as held in memory, nested children and class rows
            // included; a null list writes nothing.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            if (_controlesAcionistas != null)
            {
                Serializador.SerializarXml<List<ControleAcionarioAcionista>>(_controlesAcionistas, caminhoArquivo);
            }
        }

        /// <summary>
        /// Função para importar xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será importado o arquivo</param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that already contains ".xml" is used as given, and any other path is taken as
            // a folder. parametros[0] must hold the target document number as text that
            // Int32.Parse accepts under Idioma.Cultura; a number beyond int range throws
            // OverflowException.
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            int numeroSequencialDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);

            try
            {
                // The working list is replaced, so everything the form held is dropped before the
                // file's rows are added.
                _controlesAcionistas = new List<ControleAcionarioAcionista>();

                List<ControleAcionarioAcionista> listaAux = new List<ControleAcionarioAcionista>();

                listaAux = Serializador.DeserializarXml<List<ControleAcionarioAcionista>>(caminhoArquivo);

                foreach (ControleAcionarioAcionista controle in listaAux)
                {
                    // Skips duplicates: a row is dropped when an already kept row matches it on
                    // controller flag, person number, type, all three quantities and all three
                    // percentages. The first occurrence wins. Only top-level rows are compared;
                    // children stay inside their parents.
                    ControleAcionarioAcionista controleAux = _controlesAcionistas.Find(delegate(ControleAcionarioAcionista member)
                    {
                        return member.AcionistaControlador == controle.AcionistaControlador && // Acionista controlador
                                member.Pessoa.NumeroPessoa == controle.Pessoa.NumeroPessoa &&  // Nome
                                member.TipoRegistro == controle.TipoRegistro &&
                                member.PercentualAcoesOrdinarias == controle.PercentualAcoesOrdinarias &&
                                member.PercentualAcoesPreferenciais == controle.PercentualAcoesPreferenciais &&
                                member.PercentualTotalAcoes == controle.PercentualTotalAcoes &&
                                member.QuantidadeAcoesOrdinarias == controle.QuantidadeAcoesOrdinarias &&
                                member.QuantidadeAcoesPreferenciais == controle.QuantidadeAcoesPreferenciais &&
                                member.QuantidadeTotalAcoes == controle.QuantidadeTotalAcoes;
                    });

                    if( controleAux == null)
                    {
                        _controlesAcionistas.Add(controle);
                    }
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();

                // Checks which of the three fixed types already appear among the top-level rows,
                // so that each one is present after import.
                Boolean isOutros = false;
                Boolean isTotal = false;
                Boolean isTesouraria = false;
                foreach (ControleAcionarioAcionista controleItem in _controlesAcionistas)
                {
                    if (controleItem.TipoRegistro != TipoControleAcionario.AcionistasControladoresQuotistas)
                    {
                        if (controleItem.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria) isTesouraria = true;
                        if (controleItem.TipoRegistro == TipoControleAcionario.Total) isTotal = true;
                        if (controleItem.TipoRegistro == TipoControleAcionario.Outros) isOutros = true;
                    }
                }

                // Each missing fixed row is added with id -1, bound to _documento, under the same
                // parent as the first row. An empty file gets none. AjustarParaImportar negates
                // ids, so these rows reach Salvar with id 1.
                if (_controlesAcionistas.Count > 0)
                {
                    if (!isOutros)
                    {
                        ControleAcionarioAcionista controleOutros = new ControleAcionarioAcionista();
                        controleOutros.NumeroIdentificacaoAcionista = -1;
                        controleOutros.TipoRegistro = TipoControleAcionario.Outros;
                        controleOutros.Documento = _documento;
                        controleOutros.IdentificacaoAcionistaRelacionado = _controlesAcionistas[0].IdentificacaoAcionistaRelacionado;
                        _controlesAcionistas.Add(controleOutros);
                    }

                    if (!isTotal)
                    {
                        ControleAcionarioAcionista controleTotal = new ControleAcionarioAcionista();
                        controleTotal.NumeroIdentificacaoAcionista = -1;
                        controleTotal.TipoRegistro = TipoControleAcionario.Total;
                        controleTotal.Documento = _documento;
                        controleTotal.IdentificacaoAcionistaRelacionado = _controlesAcionistas[0].IdentificacaoAcionistaRelacionado;
                        _controlesAcionistas.Add(controleTotal);
                    }

                    if (!isTesouraria)
                    {
                        ControleAcionarioAcionista controleTesouraria = new ControleAcionarioAcionista();
                        controleTesouraria.NumeroIdentificacaoAcionista = -1;
                        controleTesouraria.TipoRegistro = TipoControleAcionario.AcoesEmTesouraria;
                        controleTesouraria.Documento = _documento;
                        controleTesouraria.IdentificacaoAcionistaRelacionado = _controlesAcionistas[0].IdentificacaoAcionistaRelacionado;
                        _controlesAcionistas.Add(controleTesouraria);
                    }
                }

                if (_controlesAcionistas != null)
                {
                    // Target document number, negated ids and Incluir registration are applied to
                    // the whole tree before Salvar writes it. The method always returns null.
                    AjustarParaImportar(numeroSequencialDocumento, _controlesAcionistas);
                    Salvar();
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        /// <summary>
        /// Função para importar xml de um quadro específico
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde será importado o arquivo</param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Deletes every shareholder row of the document first, so the import replaces the
            // stored form instead of merging with it. The document number is then passed on as the
            // import's first parameter.
            using (ControleAcionarioAcionistaDados negocio = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
            {
                negocio.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método para ajustar a identificação do documento para os itens que foram importados
        /// </summary>
        /// <param name="documentoId">Código do documento atual</param>
        /// <param name="lista">Lista de itens a ser ajustada</param>
        private void AjustarParaImportar(int documentoId, List<ControleAcionarioAcionista> lista)
        {
            // Walks the tree depth first. Each row gets the target document number, and both its
            // own id and its parent id are negated: file ids 7 under 3 become -7 under -3, while
            // root rows keep relation 0. Negative ids are what Salvar inserts and remaps.
            foreach (ControleAcionarioAcionista item in lista)
            {
                if (item.Documento == null)
                {
                    item.Documento = new Documento();
                }

                item.Documento.NumeroSequencialDocumento = documentoId;
                item.NumeroIdentificacaoAcionista = (item.NumeroIdentificacaoAcionista) * -1;
                item.IdentificacaoAcionistaRelacionado = (item.IdentificacaoAcionistaRelacionado) * -1;

                ControleAcionarioAcionista aux = new ControleAcionarioAcionista();
                // Every row is registered as Incluir, and Add throws if that key is already in the
                // dictionary.
                DicionarioOperacao.Add(item, TipoAcaoRealizada.Incluir);
                                
                foreach (ControleAcionarioPreferencial preferencial in item.ControlesAcionariosPreferenciais)
                {
                    // Class rows take the same document number and a negated owner id, so the
                    // remap in Salvar matches them to their shareholder's new key. Each class row
                    // must already carry a Documento object.
                    preferencial.Documento.NumeroSequencialDocumento = documentoId;
                    preferencial.NumeroIdentificacaoAcionista = (preferencial.NumeroIdentificacaoAcionista) * -1;
                    DicionarioOperacaoAcoes.Add(preferencial, TipoAcaoRealizada.Incluir);
                }

                AjustarParaImportar(documentoId, item.ControlesAcionariosAcionistasFilhos);
            }
        }

        /// <summary>
        /// Método que irá fazer a varredura completa dos filhos
        /// </summary>
        /// <param name="lista">Lista de itens filhos</param>
        /// <param name="tagPagina">Tag da página referente ao Formulário</param>
        private IList<Validador> VerificarErrosFilhos(List<ControleAcionarioAcionista> lista, string tagPagina)
        {
            // Checks a subtree by running the Atribuir* setters on each row. The row becomes the
            // current entity, so the setters write its own values back into it while testing them.
            // Each setter runs in its own try so one failure does not stop the rest, and each
            // failure becomes a Validador tagged with tagPagina plus the field's suffix.
            GrupoQuadroCampoNegocios gqcn = new GrupoQuadroCampoNegocios(tagPagina, _documento.NumeroSequencialDocumento);
            List<Validador> validadores = new List<Validador>();

            foreach (ControleAcionarioAcionista item in lista)
            {
                _controleAcionista = item;

                try
                {
                    AtribuirNomePessoa(item.Pessoa);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "2", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "2"));
                }

                try
                {
                    AtribuirCPFCNPJ(item.Pessoa.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "6", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "6"));
                }

                try
                {
                    AtribuirNacionalidade(item.Nacionalidade);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "7", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "7"));
                }

                try
                {
                    AtribuirEstado(item.Estado);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "8", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "8"));
                }

                try
                {
                    AtribuirParticipanteAcionista(item.ParticipanteAcionista);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "9", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "9"));
                }

                try
                {
                    AtribuirAcionistaControlador(item.AcionistaControlador);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "10", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "10"));
                }

                try
                {
                    // Dates go through ToShortDateString and are parsed back by the setter, so an
                    // unset DateTime.MinValue date still parses and passes this check.
                    AtribuirDataComposicaoCapitalSocial(item.DataComposicaoCapitalSocial.ToShortDateString());
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "11", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "11"));
                }

                try
                {
                    AtribuirDataUltimaAlteracao(item.DataUltimaAlteracao.ToShortDateString());
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "12", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "12"));
                }

                try
                {
                    AtribuirQuantidadeAcoesOrdinarias(item.QuantidadeAcoesOrdinarias);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "14", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "14"));
                }
                                
                try
                {
                    AtribuirQuantidadeAcoesPreferenciais(item.QuantidadeAcoesPreferenciais);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "16", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "16"));
                }

                try
                {
                    AtribuirQuantidadeTotalAcoes(item.QuantidadeTotalAcoes);
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "18", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "18"));
                }

                try
                {
                    AtribuirPercentualAcoesOrdinarias(item.PercentualAcoesOrdinarias.ToString());
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "15", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "15"));
                }
                
                try
                {
                    AtribuirPercentualAcoesPreferenciais(item.PercentualAcoesPreferenciais.ToString());
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "17", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "17"));
                }
                
                try
                {
                    AtribuirPercentualTotalAcoes(item.PercentualTotalAcoes.ToString());
                }
                catch (Exception ex)
                {
                    validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "19", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "19"));
                }
                
                // The class cursor moves to each class row in turn. After the walk, both cursors
                // point at the last row and the last class row visited.
                foreach (ControleAcionarioPreferencial preferencial in item.ControlesAcionariosPreferenciais)
                {
                    _controlePreferencial = preferencial;
                    try
                    {
                        AtribuirClasseAcaoPorClasseAcao(preferencial.CodigoClasseAcaoPreferencial);
                    }
                    catch (Exception ex)
                    {
                        validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "21", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "21"));
                    }

                    try
                    {
                        AtribuirQuantidadeAcoesPorClasseAcao(preferencial.QuantidadeAcao);
                    }
                    catch (Exception ex)
                    {
                        validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "22", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "22"));
                    }
                    
                    try
                    {
                        AtribuirPercentualAcoesPorClasseAcao(preferencial.PercentualAcao.ToString());
                    }
                    catch (Exception ex)
                    {
                        validadores.Add(new Validador(ex.Message, gqcn.RetornaExcecao(tagPagina + "23", TipoVerificacaoErro.CampoInvalido), "ControleAcionario", tagPagina + "23"));
                    }
                }

                // Recurses into the children with the same tag prefix.
                validadores.AddRange(VerificarErrosFilhos(item.ControlesAcionariosAcionistasFilhos, tagPagina));
            }

            return validadores;
        }

        /// <summary>
        /// Método para verificar erros para a complementação
        /// </summary>    
        public override IList<Validador> VerificarErros()
        {
            // The page tag comes from the form tree, looked up by the document's number and type
            // and the form key. Every field tag below is this tag followed by a numeric suffix.
            string tagPagina = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios negocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            tagPagina = negocio.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento,
                                                         _documento.CodigoTipoDocumento, "FormularioControleAcionarioFRENovo");

            GrupoQuadroCampoNegocios gqcn = new GrupoQuadroCampoNegocios(tagPagina, _documento.NumeroSequencialDocumento);

            List<Validador> validadores = new List<Validador>();

            // An empty form yields one CampoVazio error on the page tag. Its message is taken from
            // a ValorInvalidoExcecao thrown and caught on the spot.
            if (!(_controlesAcionistas.Count > 0))
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");                    
                }
                catch (Exception ex)
                {
                    Validador validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Controle Acionário";
                    validador.TagCampo = tagPagina;
                    validador.TipoExcecao = gqcn.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoVazio);
                    validadores.Add(validador);
                }
                
            }

            validadores.AddRange(VerificarErros(_controlesAcionistas, tagPagina));
            return validadores;
        }

        /// <summary>
        /// Método para verificar erros dos filhos
        /// </summary>
        /// <param name="listaControleAcionistas">Lista para verificar a existência de novos filhos</param>        
        /// <param name="tagPagina">Tag da página referente ao Formulário</param>
        private IList<Validador> VerificarErros(List<ControleAcionarioAcionista> listaControleAcionistas, string tagPagina)
        {
            List<Validador> validadores = new List<Validador>();
            

            // Top-level rows are checked with no parent. The overload that takes a parent descends
            // into their children by itself.
            foreach (ControleAcionarioAcionista item in listaControleAcionistas)
            {
                validadores.AddRange(VerificarErros(null, item, tagPagina, listaControleAcionistas));
                VerificarErros(item.ControlesAcionariosAcionistasFilhos, tagPagina);
            }

            return validadores;
        }

        /// <summary>
        /// Método para verificar erros dos filhos
        /// </summary>
        /// <param name="controleAcionista">Entidade para verificar a validação</param>                
        /// <param name="tagPagina">Tag da página referente ao Formulário</param>        
        /// <param name="listaControleAcionistas">Lista para verificar a existência de novos filhos</param>
        private IList<Validador> VerificarErros(ControleAcionarioAcionista controleAcionistaParente, ControleAcionarioAcionista controleAcionista, string tagPagina, List<ControleAcionarioAcionista> listaControleAcionistas)
        {
            List<Validador> validadores = new List<Validador>();

            // Person, state, participation, controller flag, last-change date, nationality and
            // children checks apply only to controller/quotaholder rows. The fixed Outros, Total
            // and treasury rows get only the share checks below.
            if (controleAcionista.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas)
            {
                Validar("ValidarNomePessoa", new object[] { controleAcionista.Pessoa.NomePessoa }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "2", ref validadores, "Controle Acionário");

                Validar("ValidarCPFCNPJ", new object[] { controleAcionista.Pessoa.TipoPessoa, controleAcionista.Pessoa.IdentificacaoPessoa }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "6", ref validadores, "Controle Acionário");

                //Tratando se o Usuário deixar Atribuições necessárias em NULL
                if (controleAcionista.Estado == null)
                {
                    // The new Estado is put on the entity itself, so the next check can read
                    // SiglaEstado.
                    controleAcionista.Estado = new Entidades.Estado();
                }

                Validar("ValidarEstado", new object[] { controleAcionista.Estado.SiglaEstado },
                    controleAcionistaParente, controleAcionista, tagPagina + "8", ref validadores, "Controle Acionário");

                Validar("ValidarParticipanteAcionista", new object[] { controleAcionista.ParticipanteAcionista }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "9", ref validadores, "Controle Acionário");
                
                Validar("ValidarAcionistaControlador", new object[] { controleAcionista.AcionistaControlador }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "10", ref validadores, "Controle Acionário");

                // An unset date (DateTime.MinValue) is passed as an empty string, so
                // ValidarDataUltimaAlteracao reports it as missing for legal entities. A set date
                // goes through ToString and is parsed back under the same culture.
                Validar("ValidarDataUltimaAlteracao", new object[] { 
                    controleAcionista.Pessoa.TipoPessoa
                    , controleAcionista.DataUltimaAlteracao.Equals(DateTime.MinValue) ? string.Empty 
                        : controleAcionista.DataUltimaAlteracao.ToString()
                    }, controleAcionistaParente, controleAcionista, tagPagina + "12", ref validadores, "Controle Acionário");
                
                Validar("ValidarNacionalidade", new object[] { controleAcionista.Nacionalidade }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "7", ref validadores, "Controle Acionário");

                Validar("ValidarAcionistasFilhos", new object[] { controleAcionista }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "25", ref validadores, "Controle Acionário");
            }

            Validar("ValidarQuantidadeAcoesOrdinarias", new object[] { controleAcionista.QuantidadeAcoesOrdinarias }, 
                controleAcionistaParente, controleAcionista, tagPagina + "14", ref validadores, "Controle Acionário");

            // The whole entity is passed because Validar picks the overload from the runtime
            // argument types. This reaches the overload that also checks the sum of the Detalhe
            // classes.
            Validar("ValidarQuantidadeAcoesPreferenciais", new object[] { controleAcionista },
                controleAcionistaParente, controleAcionista, tagPagina + "16", ref validadores, "Controle Acionário");

            Validar("ValidarQuantidadeTotalAcoes", new object[] { 
                controleAcionista.TipoRegistro, controleAcionista.QuantidadeAcoesOrdinarias,
                controleAcionista.QuantidadeAcoesPreferenciais, controleAcionista.QuantidadeTotalAcoes },
                controleAcionistaParente, controleAcionista, tagPagina + "18", ref validadores, "Controle Acionário");
            
            Validar("ValidarPercentualAcoesOrdinarias", new object[] { controleAcionista.PercentualAcoesOrdinarias }, 
                controleAcionistaParente, controleAcionista, tagPagina + "15", ref validadores, "Controle Acionário");

            Validar("ValidarPercentualAcoesPreferenciais", new object[] { controleAcionista.PercentualAcoesPreferenciais }, 
                controleAcionistaParente, controleAcionista, tagPagina + "17", ref validadores, "Controle Acionário");

            // Total rows are judged against their parent's controller flag. A top-level Total row
            // gets a newly created entity as its parent argument.
            if (controleAcionista.TipoRegistro == TipoControleAcionario.Total)
            {
                if (controleAcionistaParente == null)
                {
                    Validar("ValidarPercentualTotalAcoes", new object[] { new ControleAcionarioAcionista(), controleAcionista }, 
                        controleAcionistaParente, controleAcionista, tagPagina + "19", ref validadores, "Controle Acionário");
                }
                else
                {
                    Validar("ValidarPercentualTotalAcoes", new object[] { controleAcionistaParente, controleAcionista }, 
                        controleAcionistaParente, controleAcionista, tagPagina + "19", ref validadores, "Controle Acionário");
                }
            }
            else
            {
                // Other rows get the range-only overload, chosen by passing the type and the
                // decimal.
                Validar("ValidarPercentualTotalAcoes", new object[] { controleAcionista.TipoRegistro, controleAcionista.PercentualTotalAcoes }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "19", ref validadores, "Controle Acionário");
            }

            foreach (ControleAcionarioPreferencial preferencial in controleAcionista.ControlesAcionariosPreferenciais)
            {
                Validar("ValidarClasseAcaoPorClasseAcao", new object[] { preferencial }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "21", ref validadores, "Controle Acionário - Ações Preferenciais");

                Validar("ValidarQuantidadeAcoesPorClasseAcao", new object[] { controleAcionista.QuantidadeTotalAcoes }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "22", ref validadores, "Controle Acionário - Ações Preferenciais");

                Validar("ValidarPercentualAcoesPorClasseAcao", new object[] { controleAcionista.PercentualTotalAcoes }, 
                    controleAcionistaParente, controleAcionista, tagPagina + "23", ref validadores, "Controle Acionário - Ações Preferenciais");
            }
            
            // Children are checked with this row as parent, which puts the parent's path into each
            // error's location.
            foreach (ControleAcionarioAcionista item in controleAcionista.ControlesAcionariosAcionistasFilhos)
            {
                validadores.AddRange(VerificarErros(controleAcionista, item, tagPagina, controleAcionista.ControlesAcionariosAcionistasFilhos));
            }

            return validadores;
        }

        /// <summary>
        /// Método para validar os acionistas filhos
        /// </summary>
        /// <param name="controleAcionista">Acionista em uso para varredura</param>        
        public void ValidarAcionistasFilhos(ControleAcionarioAcionista controleAcionista)
        {
            ControleAcionarioAcionista percentualTotal = null;
            // When no Total child exists, a new entity is used, so the percentage test below reads
            // that entity's value.
            percentualTotal = controleAcionista.ControlesAcionariosAcionistasFilhos.Find(delegate (ControleAcionarioAcionista member)
            {
                return member.TipoRegistro == TipoControleAcionario.Total;
            });

            if (percentualTotal == null)
            {
                percentualTotal = new ControleAcionarioAcionista();
            }

            List<ControleAcionarioAcionista> listaAcionista = controleAcionista.ControlesAcionariosAcionistasFilhos.FindAll(delegate(ControleAcionarioAcionista member)
            {
                return member.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas;
            });

            // & binds tighter than &&, so all four conditions must hold. The row is a
            // controller/quotaholder, its person is a legal entity, it has no
            // controller/quotaholder children, and its Total child is not at exactly 100. Example:
            // a legal-entity shareholder with only Outros and a Total at 100 passes, while a Total
            // at 40 throws. Validar downgrades this error to a warning when the row's
            // AcionistaControlador is 2.
            if (controleAcionista.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas &&
                controleAcionista.Pessoa.TipoPessoa == TipoPessoa.Juridica & listaAcionista.Count == 0 &
            percentualTotal.PercentualTotalAcoes != 100)
            {
                throw new ValorInvalidoExcecao("NENHUM_ACIONISTA_FOI_INFORMADO");                
            }
        }

        /// <summary>
        /// Método que irá realizar a execução do método informado como parâmetro de validador
        /// </summary>
        /// <param name="funcaoValidacao">Função que deseja validar</param>
        /// <param name="param">Parâmetros</param>
        /// <param name="tagCampo">Campo TAG para tratamento de erros</param>
        /// <param name="validadores">Lista de validadores para ser incorporada a exceção</param>
        /// <param name="origemExcecao">Origem da exceção</param>
        private void Validar(string funcaoValidacao, object[] param, 
            ControleAcionarioAcionista controleParente, ControleAcionarioAcionista controleAcionista, 
            string tagCampo, ref List<Validador> validadores, string origemExcecao)
        {
            Validador validador;

            try
            {
                //Construção do array com os parâmetros passados como parâmetro
                Type[] t = new Type[param.Length];

                // Looks up a public method by name and by the runtime types of the arguments, so
                // param decides which overload runs. Any failure ends in the catch and becomes one
                // entry in validadores: a null argument failing at GetType, a missing method, or
                // an exception from the validator. Only errors raised while building that entry
                // leave this method.
                for (int i = 0; i < param.Length; i++)
                {
                    t[i] = param[i].GetType();
                }

                //Inicializando a variável de contexto
                MethodInfo method = null;

                //Validando se o método passado é válido
                if (t.Length > 0)
                {
                    method = GetType().GetMethod(funcaoValidacao, t);
                }
                else
                {
                    method = GetType().GetMethod(funcaoValidacao, Type.EmptyTypes);
                }

                if (method != null)
                {
                    method.Invoke(this, param);
                }
                else
                {
                    throw new Exception("Validador [" + funcaoValidacao + "] não encontrado!");
                }
            }
            catch (Exception ex)
            {
                TipodeExcecao tipo = TipodeExcecao.Erro;
                Exception excecao = ex;
                // Invoke wraps the validator's exception, so the message key is read from the
                // inner exception.
                if (ex.InnerException != null)
                {
                    excecao = ex.InnerException;
                }

                string local = "";
                string tabela = "";

                // local tells where the row sits. Top-level rows get the company name. Under a
                // shareholder parent it is the parent's ancestor path from RetornarArvoreAcionista
                // plus the parent's name, and under a fixed parent it is that row's label.
                if (controleParente == null)
                {
                    using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_documento.NumeroSequencialDocumento))
                    {
                        local = documentoNegocios.RetornarDocumento().CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                    }
                }
                else
                {
                    if (controleParente.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas)
                    {
                        local = controleParente.Pessoa.NomePessoa;
                        // Example: a parent named P with relation 0 gives "" + "/" + "P", that is
                        // "/P". RetornarArvoreAcionista reads the database and returns nothing for
                        // ids of 0 or less, so unsaved parents with negative relations add no
                        // path.
                        local = RetornarArvoreAcionista(controleParente.IdentificacaoAcionistaRelacionado) + "/" + local;
                    }
                    else if (controleParente.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                    {
                        local = "Ações em Tesouraria";
                    }
                    else if (controleParente.TipoRegistro == TipoControleAcionario.Outros)
                    {
                        local = "Outros";
                    }
                    else if (controleParente.TipoRegistro == TipoControleAcionario.Total)
                    {
                        local = "Total";
                    }
                }

                // tabela names the row itself: the person's name for shareholders, otherwise the
                // fixed row's label.
                if (controleAcionista.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas)
                {
                    tabela = controleAcionista.Pessoa.NomePessoa;
                }
                else if (controleAcionista.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                {
                    tabela = "Ações em Tesouraria";
                }
                else if (controleAcionista.TipoRegistro == TipoControleAcionario.Outros)
                {
                    tabela = "Outros";
                }
                else if (controleAcionista.TipoRegistro == TipoControleAcionario.Total)
                {
                    tabela = "Total";
                }

                if (excecao.Message == "NENHUM_ACIONISTA_FOI_INFORMADO")
                {
                    if (controleAcionista.AcionistaControlador == 2)
                    {
                        tipo = TipodeExcecao.Aviso;
                    }
                }

                // Example: key VALOR_INVALIDO on row Q under top-level parent P gives the
                // translated text of the key, two spaces, then "- [LOCAL: /P/Q]". The translation
                // comes from LiteralTraduzida.
                string mensagemExcecao = string.Format("{0}  - [LOCAL: {1}/{2}]", LiteralTraduzida(excecao.Message).DescricaoLiteral,
                                    local, tabela);

                validador = new Validador();
                validador.TagCampo = tagCampo;
                validador.TipoExcecao = tipo;
                validador.MensagemExcecao = mensagemExcecao;
                validador.OrigemExcecao = origemExcecao;
                validadores.Add(validador);
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Acionista Controldor
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirAcionistaControlador(short value)
        {
            try
            {
                // The value is stored before the check, so a rejected value stays on the entity.
                // The catch turns every error into VALOR_INVALIDO, CAMPO_OBRIGATORIO included.
                _controleAcionista.AcionistaControlador = value;
                if (value <= 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Controle Acionário Acionista Filhos
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirControlesAcionariosAcionistasFilhos(List<ControleAcionarioAcionista> value)
        {
            try
            {
                // The list object is stored by reference, so later edits to it show on the row.
                _controleAcionista.ControlesAcionariosAcionistasFilhos = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Controle Acionário Preferencial
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirControlesAcionariosPreferenciais(List<ControleAcionarioPreferencial> value)
        {
            try
            {
                _controleAcionista.ControlesAcionariosPreferenciais = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Data de Composição de Capital Social
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirDataComposicaoCapitalSocial(string value)
        {
            try
            {
                // Empty input and unparsable text both come out as DATA_INVALIDA, because the
                // catch replaces CAMPO_OBRIGATORIO. DateTime.Parse uses the current culture.
                if (String.IsNullOrEmpty(value))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.DataComposicaoCapitalSocial = DateTime.Parse(value);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Data da Última Alteração
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirDataUltimaAlteracao(string value)
        {
            try
            {
                // Same rules as AtribuirDataComposicaoCapitalSocial: empty or unparsable input
                // both end as DATA_INVALIDA.
                if (String.IsNullOrEmpty(value))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.DataUltimaAlteracao = DateTime.Parse(value);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Estado
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirEstado(Estado value)
        {
            try
            {
                // A null Estado fails on SiglaEstado and is reported as VALOR_INVALIDO. The state
                // is stored only when its abbreviation is present.
                if (String.IsNullOrEmpty(value.SiglaEstado))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Estado = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Identificação Acionista Relacionado
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirIdentificacaoAcionistaRelacionado(int value)
        {
            try
            {
                _controleAcionista.IdentificacaoAcionistaRelacionado = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável Nacionalidade
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirNacionalidade(string value)
        {
            try
            {
                // Stored only when non-empty. Empty input comes out as VALOR_INVALIDO.
                if (String.IsNullOrEmpty(value))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Nacionalidade = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do Participante do Acionista (Acordo de Acionistas)
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirParticipanteAcionista(short value)
        {
            try
            {
                // The check runs before the value is stored, so zero or negative values leave the
                // entity unchanged, unlike AtribuirAcionistaControlador.
                if (value <= 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.ParticipanteAcionista = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do Percentual de Ações Ordináarias
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirPercentualAcoesOrdinarias(string value)
        {
            try
            {
                // The percentage is stored first, then compared exactly with ordinary / (ordinary
                // + preferred) × 100, computed in decimal. Example: 300 ordinary and 100 preferred
                // require exactly 75. With 1 and 2 the expected value is 33.33… to full decimal
                // precision, so a typed 33.33 fails. With no shares the expected value is 0.
                // Convert.ToDecimal parses with the current culture.
                _controleAcionista.PercentualAcoesOrdinarias = Convert.ToDecimal(value);

                decimal totalAcoes = _controleAcionista.QuantidadeAcoesPreferenciais + _controleAcionista.QuantidadeAcoesOrdinarias;
                decimal percentualAcaoOrdinaria = 0;
                if (totalAcoes > 0)
                {
                    percentualAcaoOrdinaria = ((decimal)_controleAcionista.QuantidadeAcoesOrdinarias / totalAcoes) * 100;
                }

                if (_controleAcionista.PercentualAcoesOrdinarias != percentualAcaoOrdinaria)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do Percentual de Ações Preferenciais
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirPercentualAcoesPreferenciais(string value)
        {
            try
            {
                // Same rule for the preferred share: 300 ordinary and 100 preferred require
                // exactly 25, and the value is stored even when rejected.
                _controleAcionista.PercentualAcoesPreferenciais = Convert.ToDecimal(value);

                decimal totalAcoes = _controleAcionista.QuantidadeAcoesPreferenciais + _controleAcionista.QuantidadeAcoesOrdinarias;
                decimal percentualAcaoPreferencial = 0;
                if (totalAcoes > 0)
                {
                    percentualAcaoPreferencial = ((decimal)_controleAcionista.QuantidadeAcoesPreferenciais / totalAcoes) * 100;
                }

                if (_controleAcionista.PercentualAcoesPreferenciais != percentualAcaoPreferencial)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do Percentual Total de Ações
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirPercentualTotalAcoes(string value)
        {
            try
            {
                // Accepted only when the value is exactly 100 and equals the current row's
                // ordinary plus preferred percentages, for example 75 + 25. Any other value, a
                // parse failure included, is stored and then ends as VALOR_INVALIDO.
                _controleAcionista.PercentualTotalAcoes = Convert.ToDecimal(value);

                decimal totalAcoes = _controleAcionista.QuantidadeAcoesOrdinarias + _controleAcionista.QuantidadeAcoesPreferenciais;
                decimal percentualTotalAcao = 0;

                if (_controleAcionista.PercentualTotalAcoes != 100
                    || _controleAcionista.PercentualTotalAcoes != _controleAcionista.PercentualAcoesOrdinarias + ControleAcionarioAcionista.PercentualAcoesPreferenciais)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");                
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do Pessoa/Acionista
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirPessoa(Pessoa value)
        {
            try
            {
                // A null Pessoa and an empty name both end as VALOR_INVALIDO.
                if (String.IsNullOrEmpty(value.NomePessoa))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Pessoa = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do Pessoa
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirNomePessoa(Entidades.Pessoa pessoa)
        {
            try
            {
                // Stores the whole Pessoa object. Only null is rejected, not an empty name.
                if (pessoa == null)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Pessoa = pessoa;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do tipo da pessoa
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirNomePessoa(TipoPessoa tipoPessoa)
        {
            // Needs the current row to have a Pessoa. A null one throws NullReferenceException,
            // which is not translated here.
            _controleAcionista.Pessoa.TipoPessoa = tipoPessoa;
        }

        /// <summary>
        /// Método que verifica se o CPF é válido        
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirCPFCNPJ(string value)
        {
            try
            {
                // A value that passes either the CNPJ check or the CPF check is accepted, whatever
                // the person's type; ValidarCPFCNPJ is the check that looks at the type. Empty
                // input ends as VALOR_INVALIDO.
                if (String.IsNullOrEmpty(value))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                if (Funcoes.ValidarCnpj(value) || Funcoes.ValidarCpf(value))
                {
                    _controleAcionista.Pessoa.IdentificacaoPessoa = value;
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que atribui o tipo da pessoa
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirTipoPessoa(TipoPessoa value)
        {
            try
            {
                // A current row without a Pessoa ends as VALOR_INVALIDO.
                _controleAcionista.Pessoa.TipoPessoa = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }


        /// <summary>
        /// Método que irá atribuir a variável da Quantidade de Ações Ordinárias
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirQuantidadeAcoesOrdinarias(long value)
        {
            try
            {
                Boolean isValida = false;               
                // Any long is stored. Range and sum checks live in
                // ValidarQuantidadeAcoesOrdinarias and ValidarQuantidadeTotalAcoes.
                _controleAcionista.QuantidadeAcoesOrdinarias = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir o Percentual de Ações da Classe
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirPercentualAcoesPorClasseAcao(string value)
        {
            try
            {
                // Empty input counts as 0, so only unparsable text is rejected. There is no range
                // check here; ValidarPercentualAcoesPorClasseAcao does that.
                if (String.IsNullOrEmpty(value))
                {
                    value = "0";
                }

                _controlePreferencial.PercentualAcao = Convert.ToDecimal(value);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável da Quantidade de Ações Preferenciais
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirQuantidadeAcoesPreferenciais(long value)
        {
            try
            {
                Boolean isValida = false;              
                _controleAcionista.QuantidadeAcoesPreferenciais = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável da Quantidade Total de Ações
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirQuantidadeTotalAcoes(long value)
        {
            try
            {
                Boolean isValida = false;             
                // Stored, then required to equal the current row's ordinary plus preferred
                // quantities; for example, 300 + 100 needs exactly 400.
                _controleAcionista.QuantidadeTotalAcoes = value;

                if (_controleAcionista.QuantidadeTotalAcoes != _controleAcionista.QuantidadeAcoesOrdinarias + _controleAcionista.QuantidadeAcoesPreferenciais)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que irá atribuir a variável do tipo de registro
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirTipoRegistro(TipoControleAcionario value)
        {
            try
            {
                _controleAcionista.TipoRegistro = value;               
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui a linha selecionada de acionistas
        /// </summary>
        public void AtribuirLinhaSelecionadaAcionistas(int value)
        {
            // While the list is empty, a non-negative index is ignored entirely. An index past the
            // end is recorded but leaves the current row unchanged. A negative index starts a new
            // blank row bound to _documento, which IncluirItemAcionistas then appends.
            if (value > -1)
            {
                if (_controlesAcionistas.Count > 0)
                {
                    _linhaSelecionadaAcionistas = value;
                    if(_controlesAcionistas.Count > _linhaSelecionadaAcionistas)
                        _controleAcionista = _controlesAcionistas[_linhaSelecionadaAcionistas];
                }
            }
            else
            {
                _linhaSelecionadaAcionistas = value;
                _controleAcionista = new ControleAcionarioAcionista();
                _controleAcionista.Documento = _documento;
            }
        }

        /// <summary>
        /// Método que irá atribuir a Quantidade de Ações Preferenciais
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirQuantidadeAcoesPorClasseAcao(long value)
        {
            try
            {
                Boolean isValida = false;              
                _controlePreferencial.QuantidadeAcao = value;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui a linha selecionada de preferenciais
        /// </summary>
        public void AtribuirLinhaSelecionadaPreferenciais(int value)
        {
            // The index is stored before any check, and a non-negative index is never compared
            // with the list's length, so an index at or past Count throws
            // ArgumentOutOfRangeException. While the list is empty, a non-negative index leaves
            // the current class row as it was.
            _linhaSelecionadaPreferenciais = value;
            if (value > -1)
            {
                if (_controlesPreferenciais.Count > 0)
                {
                    _controlePreferencial = _controlesPreferenciais[_linhaSelecionadaPreferenciais];
                }
            }
            else
            {
                _controlePreferencial = new ControleAcionarioPreferencial();
                _controlePreferencial.Documento = _documento;
            }
        }

        /// <summary>
        /// Método que irá atribuir a Classe Ação
        /// </summary>
        /// <param name="value">Valor</param>
        public void AtribuirClasseAcaoPorClasseAcao(long value)
        {
            try
            {                
                // Stored before the check, so a zero code is rejected as VALOR_INVALIDO but stays
                // on the row.
                _controlePreferencial.CodigoClasseAcaoPreferencial = value;
                if (value == 0)
                {                    
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método para excluir item da lista de acionistas
        /// </summary>
        public void ExcluirItemAcionistas()
        {
            // Remove takes the first equal row out of the working list, and the row is kept in the
            // removed list. No database delete is registered here; that needs an Excluir entry in
            // DicionarioOperacao before Salvar.
            _controlesAcionistasExcluidos.Add(_controleAcionista);
            _controlesAcionistas.Remove(_controleAcionista);
        }

        /// <summary>
        /// Método para excluir item da lista de preferenciais
        /// </summary>
        public void ExcluirItemPreferenciais()
        {
            // The shareholder row at _linhaSelecionadaAcionistas must exist, otherwise the indexer
            // below throws.
            _controlesPreferenciaisExcluidos.Add(_controlePreferencial);
            _controlesPreferenciais.Remove(_controlePreferencial);

            // Also removes the class at the same index from the selected shareholder's own list,
            // when that list is a separate object. This assumes both lists are in the same order.
            if (_controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais != _controlesPreferenciais &&
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais.Count > _linhaSelecionadaPreferenciais)
            {
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais.RemoveAt(_linhaSelecionadaPreferenciais);
            }
        }

        /// <summary>
        /// Método para incluir item para acionistas
        /// </summary>
        public void IncluirItemAcionistas()
        {
            // Replaces the selected row in place or appends a new one. The list receives the
            // entity reference itself, so later edits through the cursor also change the stored
            // row.
            if (_linhaSelecionadaAcionistas > -1)
            {
                _controlesAcionistas[_linhaSelecionadaAcionistas] = _controleAcionista;                
            }
            else
            {
                _controlesAcionistas.Add(_controleAcionista);
            }
        }

        /// <summary>
        /// Método para atualizar lista de itens para preferenciais
        /// </summary>
        public void AtualizarListaPreferenciais()
        {
            // Reorders the class list in place. Every row not typed Outros is retyped Detalhe and
            // keeps its order, and one Outros row goes last; when several Outros rows exist, only
            // the last one survives. Example: [Outros, A, B] becomes [A, B, Outros].
            List<ControleAcionarioPreferencial> list = new List<ControleAcionarioPreferencial>();
            list.AddRange(_controlesPreferenciais);
            _controlesPreferenciais.Clear();

            ControleAcionarioPreferencial agregado = null; 

            foreach (ControleAcionarioPreferencial item in list)              
            {
                if (item.TipoClasseControleAcionario != TipoControleAcionarioClasse.Outros)
                {
                    item.TipoClasseControleAcionario = TipoControleAcionarioClasse.Detalhe;
                    _controlesPreferenciais.Add(item);
                }
                else
                {
                    agregado = new ControleAcionarioPreferencial();
                    agregado = item;                        
                }
            }

            if (agregado != null) 
            { 
                _controlesPreferenciais.Add(agregado);
            }
        }

        /// <summary>
        /// Método para atualizar a lista de acionistas
        /// </summary>
        public void AtualizarListaAcionistas()
        {
            // Reorders the top-level list in place. Shareholder rows come first in their order,
            // and rows whose type is 0 (not matched by the earlier branches) are retyped as
            // shareholders and kept with them. Outros, treasury and Total follow, with Total last,
            // and only the last row of each fixed type survives. A row of any other type value is
            // dropped. Example: [Total, A, Outros] becomes [A, Outros, Total].
            List<ControleAcionarioAcionista> list = new List<ControleAcionarioAcionista>();
            list.AddRange(_controlesAcionistas);
            _controlesAcionistas.Clear();

            ControleAcionarioAcionista outros = null;
            ControleAcionarioAcionista total = null; 
            ControleAcionarioAcionista tesouraria = null; 

            foreach (ControleAcionarioAcionista item in list)
            {
                if (item.TipoRegistro == TipoControleAcionario.AcionistasControladoresQuotistas)
                {
                    _controlesAcionistas.Add(item);
                }
                else if (item.TipoRegistro == TipoControleAcionario.Total)
                {
                    total = new ControleAcionarioAcionista();
                    total = item;
                }
                else if (item.TipoRegistro == TipoControleAcionario.Outros)
                {
                    outros = new ControleAcionarioAcionista();
                    outros = item;
                }
                else if (item.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                {
                    tesouraria = new ControleAcionarioAcionista();
                    tesouraria = item;
                }
                else if (item.TipoRegistro == 0)
                {
                    item.TipoRegistro = TipoControleAcionario.AcionistasControladoresQuotistas;
                    _controlesAcionistas.Add(item);
                }
            }

            if (outros != null)
            {
                _controlesAcionistas.Add(outros);
            }
            if (tesouraria != null)
            {
                _controlesAcionistas.Add(tesouraria);
            }
            if (total != null)
            {
                _controlesAcionistas.Add(total);
            }
        }

        /// <summary>
        /// Método para incluir item para preferenciais
        /// </summary>
        public void IncluirItemPreferenciais()
        {
            if (_linhaSelecionadaPreferenciais > -1)
            {
                _controlesPreferenciais[_linhaSelecionadaPreferenciais] = _controlePreferencial;
            }
            else
            {
                _controlesPreferenciais.Add(_controlePreferencial);

            }

            // The working class list object itself becomes the selected shareholder's list, so
            // both names refer to the same object afterwards. A shareholder row must be selected,
            // or the indexer throws.
            _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais = _controlesPreferenciais;
        }

        /// <summary>
        /// Método que retorna o Acionista Controlador
        /// </summary>
        public void ValidarAcionistaControlador(object value)
        {
            try
            {
                // Null, empty and "0" pass as "not chosen". Any other value must be a code in the
                // controller domain list. Non-numeric text fails in Convert.ToInt32 and, like a
                // missing code, ends as VALOR_INVALIDO.
                if (value != null && !String.IsNullOrEmpty(value.ToString()) && value.ToString() != "0")
                {
                    Boolean existe = ((List<DetalheDominio>)ListarAcionistaControlador()).Exists(member => { return member.Dominio.CodigoOpcao == Convert.ToInt32(value); });
                    if (!existe) throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna a Data de Composição do Capital Social
        /// </summary>
        public void ValidarDataComposicaoCapitalSocial(TipoPessoa tipoPessoa, string value)
        {
            try
            {
                // Only legal entities are checked. An empty value gives CampoObrigatorio and
                // unparsable text gives DATA_INVALIDA, and both are passed on unchanged.
                if (tipoPessoa == TipoPessoa.Juridica)
                {
                    if (String.IsNullOrEmpty(value))
                    {
                        throw new CampoObrigatorio("CAMPO_OBRIGATORIO");
                    }

                    try
                    {
                        DateTime.Parse(value);
                    }
                    catch
                    {
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna a Data da última alteração
        /// </summary>
        public void ValidarDataUltimaAlteracao(TipoPessoa tipoPessoa,string value)
        {
            try
            {
                // Only legal entities are checked. Both an empty value and an unparsable one end
                // as CAMPO_OBRIGATORIO, because the outer catch replaces every error.
                if (tipoPessoa == TipoPessoa.Juridica)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        DateTime.Parse(value);
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Método que retorna o Estado
        /// </summary>
        public void ValidarEstado(string value)
        {
            try
            {
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna a Nacionalidade
        /// </summary>
        public void ValidarNacionalidade(string value)
        {
            try
            {
                // More than 30 characters is rejected. A null value also ends as VALOR_INVALIDO
                // through the catch.
                if (value.Length > 30)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna o Participante do Acionista
        /// </summary>
        public void ValidarParticipanteAcionista(object value)
        {
            try
            {
                if (value != null && !String.IsNullOrEmpty(value.ToString()) && value.ToString() != "0")
                {
                    Boolean existe = ((List<DetalheDominio>)ListarParticipanteAcordoAcionista()).Exists(member => { return member.Dominio.CodigoOpcao == Convert.ToInt32(value); });
                    if (!existe) throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna o Percentual de Ações Ordináarias
        /// </summary>
        public void ValidarPercentualAcoesOrdinarias(decimal value)
        {
            // Inclusive range 0 to 100; the single | evaluates both sides.
            if (value < 0 | value > 100)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna o Percentual de Ações Preferenciais
        /// </summary>
        public void ValidarPercentualAcoesPreferenciais(decimal value)
        {
            // Same inclusive 0 to 100 range as the ordinary percentage.
            if (value < 0 | value > 100)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna o Percentual Total de Ações
        /// </summary>
        public void ValidarPercentualTotalAcoes(TipoControleAcionario tipoControleAcionario, decimal value)
        {
            // Controller/quotaholder rows need a positive share, with a floor of 0.000001, so 0
            // fails for them but passes for fixed rows. The ceiling is 100 for every row.
            Decimal menorValor = tipoControleAcionario == TipoControleAcionario.AcionistasControladoresQuotistas ? 0.000001M : 0;
            if (value < menorValor | value > 100)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void ValidarPercentualTotalAcoes(ControleAcionarioAcionista controleAcionistaParente, ControleAcionarioAcionista controleAcionista)
        {
            if (controleAcionista.TipoRegistro == TipoControleAcionario.Total)
            {
                ControleAcionarioAcionista total = controleAcionista;
                if (total == null) total = new ControleAcionarioAcionista();

                // A parent controller flag of 0 or 1 requires the Total to be exactly 100. Any
                // other flag also allows 0, so every other positive value fails, and negatives
                // fail in the range check below. Example: flag 2 with a Total of 0 passes, and
                // with 60 it fails.
                if (controleAcionistaParente.AcionistaControlador == 0 | controleAcionistaParente.AcionistaControlador == 1)
                {
                    if (total.PercentualTotalAcoes != 100)
                    {
                        throw new ValorInvalidoExcecao("PERCENTUAL_DIFERENTE_DE_100");
                    }
                }
                else
                {
                    if (total.PercentualTotalAcoes > 0 && total.PercentualTotalAcoes != 100)
                    {
                        throw new ValorInvalidoExcecao("PERCENTUAL_DIFERENTE_DE_100");
                    }
                }
            }

            // The range check runs for every row, Total rows included.
            ValidarPercentualTotalAcoes(controleAcionista.TipoRegistro, controleAcionista.PercentualTotalAcoes);
        }

        /// <summary>
        /// Método que retorna o Nome do Acionista
        /// </summary>
        public void ValidarNomePessoa(string value)
        {
            try
            {
                // A null name throws NullReferenceException at Trim, and the catch rethrows it. A
                // name of only whitespace counts as missing. The 100-character limit counts the
                // untrimmed text.
                if (String.IsNullOrEmpty(value.Trim()))
                {
                    throw new CampoObrigatorio("CAMPO_OBRIGATORIO");
                }
                if (value.Length > 100)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que verifica se o CPF é válido        
        /// </summary>
        public void ValidarCPFCNPJ(TipoPessoa tipoPessoa, string value)
        {
            try
            {
                // An empty or blank identification passes. Otherwise individuals need a valid CPF
                // and legal entities a valid CNPJ, and person types other than these two are not
                // checked. A null value throws at Trim.
                if (!String.IsNullOrEmpty(value.Trim()))
                {
                    if (tipoPessoa == TipoPessoa.Fisica)
                    {
                        if (!Funcoes.ValidarCpf(value))
                            throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                    if (tipoPessoa == TipoPessoa.Juridica)
                    {
                        if (!Funcoes.ValidarCnpj(value))
                            throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna o Percentual de Ações da Classe
        /// </summary>
        public void ValidarPercentualAcoesPorClasseAcao(decimal value)
        {
            // Inclusive 0 to 100 range for a class's percentage.
            if (value < 0 | value > 100)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Método que retorna a Quantidade de Ações Ordinárias
        /// </summary>
        public void ValidarQuantidadeAcoesOrdinarias(long value)
        {
            try
            {
                // The upper bound is eighteen nines, which is below long.MaxValue, so a valid long
                // can exceed it.
                if (value < 0 | value > 999999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna a Quantidade de Ações Preferenciais
        /// </summary>
        public void ValidarQuantidadeAcoesPreferenciais(long qtdAcoesPreferenciais)
        {
            try
            {
                if (qtdAcoesPreferenciais < 0 | qtdAcoesPreferenciais > 999999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método para validar a quantidade de ações preferenciais
        /// </summary>
        /// <param name="controleAcionista">Entidade para validação</param>
        public void ValidarQuantidadeAcoesPreferenciais(ControleAcionarioAcionista controleAcionista)
        {
            try
            {
                ValidarQuantidadeAcoesPreferenciais(controleAcionista.QuantidadeAcoesPreferenciais);

                // The Detalhe quantities must sum to the row's preferred quantity only when that
                // quantity is non-zero and at least one Detalhe class exists. The Outros class is
                // not counted. Example: 1000 preferred with classes of 600 and 400 passes, while
                // 600 and 300 throws.
                if (controleAcionista.QuantidadeAcoesPreferenciais != 0)
                {
                    decimal total = 0;

                    List<ControleAcionarioPreferencial> list = controleAcionista.ControlesAcionariosPreferenciais.FindAll(delegate(ControleAcionarioPreferencial member)
                    {
                        return member.TipoClasseControleAcionario == TipoControleAcionarioClasse.Detalhe;
                    });

                    list.ForEach(delegate(ControleAcionarioPreferencial member)
                    {
                        total += member.TipoClasseControleAcionario == TipoControleAcionarioClasse.Outros ? 0 : member.QuantidadeAcao;
                    });

                    if (list.Count > 0)
                    {
                        if (total != controleAcionista.QuantidadeAcoesPreferenciais)
                        {
                            throw new ValorInvalidoExcecao("A_SOMA_DAS_CLASSES_DE_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_A_QUANTIDADE_ACOES_PREFERENCIAIS");
                        }
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna a Quantidade Total de Ações
        /// </summary>
        public void ValidarQuantidadeTotalAcoes(TipoControleAcionario tipoControleAcionario,
            long qtdAcoesOrdinarias, long qtdAcoesPreferenciais, long qtdTotalAcoes)
        {
            try
            {
                // Controller/quotaholder rows need at least 1 share, fixed rows may have 0, and
                // every row is capped at eighteen nines. Ordinary plus preferred must then equal
                // the total; for example, 300 + 100 against 450 fails.
                if (qtdTotalAcoes < (tipoControleAcionario == TipoControleAcionario.AcionistasControladoresQuotistas ? 1 : 0)
                    | qtdTotalAcoes > 999999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (!(qtdAcoesOrdinarias + qtdAcoesPreferenciais == qtdTotalAcoes))
                {
                    throw new ValorInvalidoExcecao("A_SOMATORIA_ENTRE_QTD_ACOES_ORDINARIAS_E_QTD_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_O_TOTAL_DE_ACOES");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna a Quantidade de Ações da Classe
        /// </summary>
        public void ValidarQuantidadeAcoesPorClasseAcao(long value)
        {
            try
            {
                // Same 0 to eighteen-nines range as the other quantity checks.
                if (value < 0 | value > 999999999999999999)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna a Classe Ação
        /// </summary>
        public void ValidarClasseAcaoPorClasseAcao(ControleAcionarioPreferencial value)
        {
            // Passes the class row's type and code to the overload below.
            ValidarClasseAcaoPorClasseAcao(value.TipoClasseControleAcionario, value.CodigoClasseAcaoPreferencial);
        }

        /// <summary>
        /// Método que retorna a Classe Ação
        /// </summary>
        public void ValidarClasseAcaoPorClasseAcao(TipoControleAcionarioClasse tipo, object value)
        {
            try
            {
                // Only Detalhe classes are checked, so an Outros class passes with any code. A
                // DetalheDominio is reduced to its option code, which must then appear in
                // ListarClasseAcao. A null or empty value is CAMPO_OBRIGATORIO.
                if (tipo == TipoControleAcionarioClasse.Detalhe)
                {
                    if (value != null && !String.IsNullOrEmpty(value.ToString()))
                    {
                        if (value.GetType() == typeof(DetalheDominio))
                        {
                            value = ((DetalheDominio)value).Dominio.CodigoOpcao;
                        }
                        Boolean existe = ((List<DetalheDominio>)ListarClasseAcao()).Exists(member => { return member.Dominio.CodigoOpcao == Convert.ToInt32(value); });
                        if (!existe) throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que retorna a Classe Ação
        /// </summary>
        public long RetornarClasseAcaoPorClasseAcao()
        {
            return _controlePreferencial.CodigoClasseAcaoPreferencial;
        }

        /// <summary>
        /// Método que retorna o Acionista Controlador
        /// </summary>
        public short RetornarAcionistaControlador()
        {
            return _controleAcionista.AcionistaControlador;
        }

        /// <summary>
        /// Método que retorna Controle Acionário Acionista Filhos
        /// </summary>
        public IList<ControleAcionarioAcionista> RetornarControlesAcionariosAcionistasFilhos()
        {
            // This getter and the other Retornar* getters read the current row, so their results
            // depend on the last selection or validation walk.
            return _controleAcionista.ControlesAcionariosAcionistasFilhos;
        }

        /// <summary>
        /// Método que retorna Controle Acionário Preferencial
        /// </summary>
        public IList<ControleAcionarioPreferencial> RetornarControlesAcionariosPreferenciais()
        {
            return _controleAcionista.ControlesAcionariosPreferenciais;
        }

        /// <summary>
        /// Método que retorna Data de Composição do Capital Social
        /// </summary>
        public DateTime RetornarDataComposicaoCapitalSocial()
        {
            return _controleAcionista.DataComposicaoCapitalSocial;
        }

        /// <summary>
        /// Método que retorna Data da última alteração
        /// </summary>
        public DateTime RetornarDataUltimaAlteracao()
        {
            return _controleAcionista.DataUltimaAlteracao;
        }

        /// <summary>
        /// Método que retorna o Estado
        /// </summary>
        public Estado RetornarEstado()
        {
            return _controleAcionista.Estado;
        }

        /// <summary>
        /// Método que retorna a Identificação do Acionista Relacionado
        /// </summary>
        public int RetornarIdentificacaoAcionistaRelacionado()
        {
            return _controleAcionista.IdentificacaoAcionistaRelacionado;
        }

        /// <summary>
        /// Método que retorna a Nacionalidade
        /// </summary>
        public string RetornarNacionalidade()
        {
            return _controleAcionista.Nacionalidade;
        }

        /// <summary>
        /// Método que retorna o Participante do Acionista
        /// </summary>
        public short RetornarParticipanteAcionista()
        {
            return _controleAcionista.ParticipanteAcionista;
        }

        /// <summary>
        /// Método que retorna o Percentual de Ações Ordinárias
        /// </summary>
        public decimal RetornarPercentualAcoesOrdinarias()
        {
            return _controleAcionista.PercentualAcoesOrdinarias;
        }

        /// <summary>
        /// Método que retorna o Percentual de Ações Preferenciais
        /// </summary>
        public decimal RetornarPercentualAcoesPreferenciais()
        {
            return _controleAcionista.PercentualAcoesPreferenciais;
        }

        /// <summary>
        /// Método que retorna o Percentual Total de Ações
        /// </summary>
        public decimal RetornarPercentualTotalAcoes()
        {
            return _controleAcionista.PercentualTotalAcoes;
        }

        /// <summary>
        /// Método que retorna o Pessoa/Acionista
        /// </summary>
        public Pessoa RetornarPessoa()
        {
            return _controleAcionista.Pessoa;
        }

        /// <summary>
        /// Método que retorna a Quantidade de Ações Ordinárias
        /// </summary>
        public long RetornarQuantidadeAcoesOrdinarias()
        {
            return _controleAcionista.QuantidadeAcoesOrdinarias;
        }

        /// <summary>
        /// Método que retorna a Quantidade de Ações Preferenciais
        /// </summary>
        public long RetornarQuantidadeAcoesPreferenciais()
        {
            return _controleAcionista.QuantidadeAcoesPreferenciais;
        }

        /// <summary>
        /// Método que retorna a Quantidade Total de Ações
        /// </summary>
        public long RetornarQuantidadeTotalAcoes()
        {
            return _controleAcionista.QuantidadeTotalAcoes;
        }

        /// <summary>
        /// Método que retorna o Tipo de Registro
        /// </summary>
        public TipoControleAcionario RetornarTipoRegistro()
        {
            return _controleAcionista.TipoRegistro;
        }

        /// <summary>
        /// Método para retornar a entidade preenchida
        /// </summary>
        /// <returns>Entidade com os valores preenchidos</returns>
        public ControleAcionarioAcionista RetornarEntidadeAcionistaPreenchida()
        {
            return _controleAcionista;
        }

        /// <summary>
        /// Método para retornar a entidade preenchida
        /// </summary>
        /// <returns>Entidade com os valores preenchidos</returns>
        public ControleAcionarioPreferencial RetornarEntidadePreferencialPreenchida()
        {
            return _controlePreferencial;
        }

        /// <summary>
        /// Método que retorna a lista de indicadores do Participante da Sociedade
        /// </summary>
        public IList<DetalheDominio> ListarParticipanteAcordoAcionista()
        {
            // Full option list of the participant domain under the document's current domain
            // version. ValidarParticipanteAcionista checks codes against this list.
            return ListarDominios(0, TipoDominio.ParticipanteAcordoAcionista, TipoDominio.EmBranco, 0);
        }

        /// <summary>
        /// Método que retorna o Participante da Sociedade pelo valor informado
        /// </summary>
        public string SelecionarParticipanteAcordoAcionista(int codigo)
        {
            string valor = string.Empty;

            // Returns an empty string when the code has no option.
            DetalheDominio dominio = ListarDominios(TipoDominio.ParticipanteAcordoAcionista, codigo);
            if( dominio != null )
            {
                valor = dominio.DescricaoOpcaoDominio;
            }

            return valor;
        }

        /// <summary>
        /// Método que irá trazer a hierarquia da FRE (Acionistas Controladores)
        /// </summary>
        /// <param name="codigo">Código do quadro tipo FRE</param>
        /// <returns>Valor</returns>
        public string RetornarArvoreAcionista(int codigo)
        {
            String retorno = "";
            // Builds the path of names from the root down to the row numbered codigo, reading each
            // ancestor from the database. Example: row 12 under row 10 under the root gives "name
            // of 10/name of 12". Zero or negative ids return an empty string. Each stored level
            // needs a Pessoa.
            if (codigo > 0)
            {
                ControleAcionarioAcionista item = new ControleAcionarioAcionista();
                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
                {
                    item = dados.Selecionar(_documento.NumeroSequencialDocumento, codigo);
                }

                if (item.IdentificacaoAcionistaRelacionado > 0)
                {
                    retorno = RetornarArvoreAcionista(item.IdentificacaoAcionistaRelacionado) + "/" + item.Pessoa.NomePessoa;
                }
                else
                {
                    retorno = item.Pessoa.NomePessoa;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Método que retorna a lista de indicadores do Controle Acionista
        /// </summary>
        public IList<DetalheDominio> ListarAcionistaControlador()
        {
            // Option list that ValidarAcionistaControlador searches for a chosen code.
            return ListarDominios(0, TipoDominio.AcionistaControlador, TipoDominio.EmBranco, 0);
        }

        /// <summary>
        /// Método que retorna o Controle Acionista pelo valor informado
        /// </summary>
        public string SelecionarAcionistaControlador(int codigo)
        {
            string valor = string.Empty;

            // Returns an empty string when the code has no option.
            DetalheDominio dominio = ListarDominios(TipoDominio.AcionistaControlador, codigo);
            if( dominio != null )
            {
                valor = dominio.DescricaoOpcaoDominio;
            }

            return valor;
        }

        /// <summary>
        /// Método que retorna a lista de indicadores de Acionistas Preferenciais
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcao()
        {
            // Option list that ValidarClasseAcaoPorClasseAcao searches for a class code.
            return ListarDominios(1, TipoDominio.ListaAcoes, TipoDominio.TipoAcao, 2);
        }

        /// <summary>
        /// Método que retorna o Acionista Controlador Preferencial pelo valor informado
        /// </summary>
        public string SelecionarClasseAcao(int codigo)
        {
            string valor = string.Empty;

            // Returns an empty string when the code has no option.
            DetalheDominio dominio = ListarDominios(TipoDominio.ListaAcoes, codigo);
            if( dominio != null)
            {
                valor = dominio.DescricaoOpcaoDominio;
            }

            return valor;
        }

        /// <summary>
        /// Método que retorna o Detalhe do Domínio
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            DominioNegocios negocio = new DominioNegocios();
            // Reads the document's current domain version for this domain type and converts it to
            // short through its string form; a version outside short's range throws
            // OverflowException. The option is then selected in the configured language.
            short versaoDominioMenor = Convert.ToInt16(negocio.RetornarDominioAtual(
                _documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            DetalheDominio retorno = negocio.Selecionar(Idioma.IdiomaConfigurado, versaoDominioMenor.ToString(), tipoDominio,
                                                        codigoOpcaoDominio, string.Empty, string.Empty);
            return retorno;
        }

        /// <summary>
        /// Método que retorna a lista de Domínios
        /// </summary>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio,
            TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios negocio = new DominioNegocios();
            // Same version lookup as the single-option overload. The remaining arguments go to
            // DominioNegocios.ListarDominios as given.
            short versaoDominioMenor = Convert.ToInt16(negocio.RetornarDominioAtual(_documento.NumeroSequencialDocumento,
                (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> retorno = negocio.ListarDominios(Idioma.IdiomaConfigurado,
                versaoDominioMenor, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return retorno;
        }

        /// <summary>
        /// Método para reaproveitar formulário no sistema (melhoria referente a PI)
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número sequencial de documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número sequencial de documento antigo</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Copies one document's stored form into another, depth first. Each top-level row of
            // the old document is saved under the new document to get a new id. Its class rows are
            // then read from the old document, given the new owner id and saved, and the recursive
            // overload copies its children.
            using (ControleAcionarioAcionistaDados dadosAcionista = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
            {
                using (ControleAcionarioPreferencialDados dadosPreferencial = new ControleAcionarioPreferencialDados(Database, ASSINATURA_CONTROLE))
                {
                    List<ControleAcionarioAcionista> lista = new List<ControleAcionarioAcionista>();
                    lista.AddRange(dadosAcionista.ListarItensPrincipais(numeroSequencialDocumentoAntigo));

                    long numeroSequencialAcionistaAntigo = 0;
                    long numeroSequencialAcionistaNovo = 0;

                    foreach (ControleAcionarioAcionista acionista in lista)
                    {
                        // The old id is captured before saving, because the children and class
                        // rows are still filed under it in the old document.
                        numeroSequencialAcionistaAntigo = acionista.NumeroIdentificacaoAcionista;

                        acionista.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        numeroSequencialAcionistaNovo = dadosAcionista.Salvar(acionista, 6);

                        // Class rows read from the old document are appended to whatever the row
                        // already holds, and every entry in that list is saved under the new
                        // owner.
                        acionista.ControlesAcionariosPreferenciais.AddRange(dadosPreferencial.Listar(numeroSequencialDocumentoAntigo,
                            acionista.NumeroIdentificacaoAcionista));

                        foreach (ControleAcionarioPreferencial acionistaPrefencialItem in acionista.ControlesAcionariosPreferenciais)
                        {
                            acionistaPrefencialItem.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            acionistaPrefencialItem.NumeroIdentificacaoAcionista = (int)numeroSequencialAcionistaNovo;
                            dadosPreferencial.Salvar(acionistaPrefencialItem);
                        }

                        ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo,
                            numeroSequencialAcionistaNovo, numeroSequencialAcionistaAntigo);
                    }
                }
            }
        }

        /// <summary>
        /// Método para reaproveitar formulário no sistema (melhoria referente a PI) - Recursivo
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número sequencial de documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número sequencial de documento antigo</param>
        /// <param name="numeroIdentificacaoAcionistaNovo">Número identificação do acionista novo no sistema</param>
        /// <param name="numeroIdentificacaoAcionistaAntigo">Número identificação do acionista antigo no sistema</param>
        private void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo,
            long numeroIdentificacaoAcionistaNovo, long numeroIdentificacaoAcionistaAntigo)
        {
            using (ControleAcionarioAcionistaDados dadosAcionista = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
            {
                using (ControleAcionarioPreferencialDados dadosPreferencial = new ControleAcionarioPreferencialDados(Database, ASSINATURA_CONTROLE))
                {
                    List<ControleAcionarioAcionista> lista = new List<ControleAcionarioAcionista>();
                    // Reads the old parent's children from the old document and gives each the new
                    // parent id before saving. Example: old root 10 copied as 210; its child 11 is
                    // saved with relation 210, say as 211, and the next level is read under old 11
                    // and written under 211.
                    lista.AddRange(dadosAcionista.ListarItensSecundarios(numeroSequencialDocumentoAntigo, numeroIdentificacaoAcionistaAntigo));

                    long numeroSequencialAcionistaAntigo = 0;
                    long numeroSequencialAcionistaNovo = 0;

                    foreach (ControleAcionarioAcionista acionista in lista)
                    {
                        numeroSequencialAcionistaAntigo = acionista.NumeroIdentificacaoAcionista;

                        acionista.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        acionista.IdentificacaoAcionistaRelacionado = (int)numeroIdentificacaoAcionistaNovo;
                        numeroSequencialAcionistaNovo = dadosAcionista.Salvar(acionista, 6);

                        acionista.ControlesAcionariosPreferenciais.AddRange(dadosPreferencial.Listar(numeroSequencialDocumentoAntigo,
                            acionista.NumeroIdentificacaoAcionista));

                        foreach (ControleAcionarioPreferencial acionistaPrefencialItem in acionista.ControlesAcionariosPreferenciais)
                        {
                            acionistaPrefencialItem.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            acionistaPrefencialItem.NumeroIdentificacaoAcionista = (int)numeroSequencialAcionistaNovo;
                            dadosPreferencial.Salvar(acionistaPrefencialItem);
                        }

                        ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo,
                            numeroSequencialAcionistaNovo, numeroSequencialAcionistaAntigo);
                    }
                }
            }
        }

        /// <summary>
        /// Retorna a quantidade de registros de controle acionário do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ControleAcionarioAcionistaDados negocioAcionista
                     = new ControleAcionarioAcionistaDados(Database, ASSINATURA_CONTROLE))
                {
                    // Returns the count that the data layer reports for the document.
                    return negocioAcionista.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
