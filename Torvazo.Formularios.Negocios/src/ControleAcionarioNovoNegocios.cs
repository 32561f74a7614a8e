/*
 * Maintains an editable tree of shareholder rows (ControleAcionarioAcionista), each holding its
 * preferred-class rows (ControleAcionarioPreferencial), and validates and stores them through
 * ControleAcionarioAcionistaDados and ControleAcionarioPreferencialDados. A screen picks rows with
 * the AtribuirLinhaSelecionada methods, which set _controleAcionista and _controlePreferencial.
 * The Atribuir, Retornar, Incluir and Excluir methods then act on those current rows. Writes are
 * queued in DicionarioOperacao and DicionarioOperacaoAcoes and applied by Salvar, which rewires
 * parent and shareholder identifiers after inserts. XML import feeds the same queues, and
 * validation runs either through reflective calls to the Validar methods or by replaying the
 * Atribuir setters.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class ControleAcionarioNovoNegocios : NegociosBase, IControleAcionarioNegocios
    {
        #region Constantes

        /// <summary>
        /// Both constants are passed as the second constructor argument of the data-access classes.
        /// Which one a call uses varies by method, so when adding data access, copy the constant
        /// used by the neighbouring call.
        /// </summary>
        private const string ASSINATURA_PREFERENCIAL = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        private const string ASSINATURA_CONTROLE = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";
        /// <summary>
        /// File name appended to a directory path by ExportarXml, and by ImportarXml when its path
        /// contains no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ControleAcionario.xml";
        #endregion

        #region Campos

        /// <summary>
        /// Used by VerificarPessoa. TratarPessoa and TratarPessoaRepresentanteOuMandatario create
        /// their own PessoaNegocios instead.
        /// </summary>
        private PessoaNegocios _pessoaNegocio = null;
        /// <summary>
        /// Current shareholder row. Every Atribuir and Retornar shareholder method acts on it, as
        /// do IncluirItemAcionistas and ExcluirItemAcionistas. AtribuirLinhaSelecionadaAcionistas,
        /// the InserirRegistrosFixos helpers and VerificarErrosFilhos replace it, so read it right
        /// after selecting.
        /// </summary>
        private ControleAcionarioAcionista _controleAcionista = null;

        /// <summary>
        /// Current class row for preferred shares. AtribuirLinhaSelecionadaPreferenciais or
        /// InserirRegistrosFixosOutrosPreferencial set it, and the per-class Atribuir methods write
        /// to it.
        /// </summary>
        private ControleAcionarioPreferencial _controlePreferencial = null;

        /// <summary>
        /// Top-level rows shown on the grid. After ListarOrganizado these are the roots of the tree
        /// (parent identifier 0), and deeper levels are reached through
        /// ControlesAcionariosAcionistasFilhos.
        /// </summary>
        private List<ControleAcionarioAcionista> _controlesAcionistas = null;
        
        /// <summary>
        /// ExcluirItemAcionistas keeps here the rows it takes out of _controlesAcionistas.
        /// </summary>
        private List<ControleAcionarioAcionista> _controlesAcionistasExcluidos = null;

        /// <summary>
        /// Class rows of the selected shareholder. IncluirItemPreferenciais assigns this same list
        /// object to that shareholder, so a change through one reference is seen through the other.
        /// </summary>
        private List<ControleAcionarioPreferencial> _controlesPreferenciais = null;
        private List<ControleAcionarioPreferencial> _controlesPreferenciaisExcluidos = null;

        /// <summary>
        /// Pending write for each shareholder entity (Incluir, Alterar or Remover), read by Salvar.
        /// The caller adds entries, and AjustarParaImportar adds them during import.
        /// </summary>
        private Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> _dicionarioOperacao
            = new Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada>();

        /// <summary>
        /// Same queue for class rows. Salvar processes it after the shareholder rows, so new
        /// shareholder identifiers are known first.
        /// </summary>
        private Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada> _dicionarioOperacaoAcoes
            = new Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada>();

        

        /// <summary>
        /// Document the form belongs to; it is null after the parameterless constructor.
        /// ListarDominios, RetornarArvoreAcionista, VerificarErros and the fixed-row helpers read
        /// it, so they need the document constructor.
        /// </summary>
        private Documento _documento = null;

        /// <summary>
        /// Index into _controlesAcionistas of the selected grid row, or -1 for none. When it is 0
        /// or more, IncluirItemAcionistas overwrites that row instead of appending.
        /// </summary>
        private int _linhaSelecionadaAcionistas = -1;
        /// <summary>
        /// Index into _controlesPreferenciais, or -1 for none. IncluirItemPreferenciais uses the
        /// same overwrite-or-append rule.
        /// </summary>
        private int _linhaSelecionadaPreferenciais = -1;

        #endregion

        #region Propriedades

        /// <summary>
        /// True when the last fiscal year starts in 2017 or later. It switches the lower bound used
        /// by ValidarPercentualTotalAcoes(TipoControleAcionario, decimal).
        /// </summary>
        public bool IndicadorNovoFRE { get; set; }

        /// <summary>
        /// The setter replaces the whole queue, and Salvar enumerates whichever dictionary is
        /// current at the time.
        /// </summary>
        public Dictionary<ControleAcionarioAcionista, TipoAcaoRealizada> DicionarioOperacao
        {
            get { return _dicionarioOperacao; }
            set { _dicionarioOperacao = value; }
        }

        public Dictionary<ControleAcionarioPreferencial, TipoAcaoRealizada> DicionarioOperacaoAcoes
        {
            get { return _dicionarioOperacaoAcoes; }
            set { _dicionarioOperacaoAcoes = value; }
        }

        public ControleAcionarioAcionista ControleAcionarioAcionista
        {
            get
            {
                return _controleAcionista;
            }
            set
            {
                _controleAcionista = value;
            }
        }

        /// <summary>
        /// The setter replaces the root list. Methods that index with _linhaSelecionadaAcionistas
        /// then refer to the new list.
        /// </summary>
        public List<ControleAcionarioAcionista> ControleAcionarioAcionistas
        {
            get
            {
                return _controlesAcionistas;
            }
            set
            {
                _controlesAcionistas = value;
            }
        }

        public List<ControleAcionarioPreferencial> ControleAcionarioPreferenciais
        {
            get
            {
                return _controlesPreferenciais;
            }
            set
            {
                _controlesPreferenciais = value;
            }
        }

        public ControleAcionarioPreferencial ControleAcionarioPreferencial
        {
            get
            {
                return _controlePreferencial;
            }
            set
            {
                _controlePreferencial = value;
            }
        }
        #endregion

        #region Construtor

        /// <summary>
        /// Builds empty state with no document. IndicadorNovoFRE stays false, and methods that read
        /// _documento cannot be used until a document is known.
        /// </summary>
        public ControleAcionarioNovoNegocios()
        {
            _pessoaNegocio = new PessoaNegocios();
            _controleAcionista = new ControleAcionarioAcionista();
            _controlesAcionistas = new List<ControleAcionarioAcionista>();

            _controlesAcionistasExcluidos = new List<ControleAcionarioAcionista>();

            _controlesPreferenciais = new List<ControleAcionarioPreferencial>();
            _controlePreferencial = new ControleAcionarioPreferencial();
            _controlesPreferenciaisExcluidos = new List<ControleAcionarioPreferencial>();
            IndicadorNovoFRE = false;
        }

        /// <summary>
        /// _documento must be set before ListarOrganizado, because an empty table leads to fixed
        /// rows tied to it and to a Salvar. The base Documento is set as well, because Salvar reads
        /// that property.
        /// </summary>
        public ControleAcionarioNovoNegocios(Documento documento)
        {
            _documento = documento;
            Documento = documento;

            _pessoaNegocio = new PessoaNegocios();
            _controlesAcionistas = new List<ControleAcionarioAcionista>();
            // Replaces the empty list with the tree loaded from the database, or created there
            // when the document has no rows yet.
            _controlesAcionistas = ListarOrganizado(documento.NumeroSequencialDocumento);
            _controleAcionista = new ControleAcionarioAcionista();
            _controlesAcionistasExcluidos = new List<ControleAcionarioAcionista>();

            _controlePreferencial = new ControleAcionarioPreferencial();
            _controlesPreferenciaisExcluidos = new List<ControleAcionarioPreferencial>();
            _controlesPreferenciais = new List<ControleAcionarioPreferencial>();

            _pessoaNegocio = new PessoaNegocios();

            DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
            datasExerciciosSociaisNegocios.NumeroSequencialDocumento = Convert.ToInt32(_documento.NumeroSequencialDocumento);
            datasExerciciosSociaisNegocios.ListarDatas();
            
            // Example: a last fiscal year starting in 2016 gives false, and one starting in 2017
            // gives true. Convert.ToInt32 above throws OverflowException for document numbers
            // beyond int range.
            IndicadorNovoFRE = datasExerciciosSociaisNegocios.RetornarDataInicioUltimoExSo().Year < 2017 ? false : true;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Adds a zeroed Outros row under parent identifier value. It goes through
        /// IncluirItemAcionistas, so when a row is selected it overwrites that row instead of
        /// appending.
        /// </summary>
        private void InserirRegistrosFixosOutros(int value)
        {
            ControleAcionarioAcionista acionista = new ControleAcionarioAcionista();
            acionista.AcionistaControlador = 0;
            acionista.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            acionista.ControlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            acionista.DataComposicaoCapitalSocial = DateTime.MinValue;
            acionista.DataUltimaAlteracao = DateTime.MinValue;
            acionista.Documento = _documento;
            acionista.Estado = new Estado();
            acionista.IdentificacaoAcionistaRelacionado = value;
            acionista.Nacionalidade = "";
            acionista.NumeroIdentificacaoAcionista = 0;
            acionista.ParticipanteAcionista = 0;
            acionista.PercentualAcoesOrdinarias = 0;
            acionista.PercentualAcoesPreferenciais = 0;
            acionista.PercentualTotalAcoes = 0;
            acionista.Pessoa = null;
            acionista.QuantidadeAcoesOrdinarias = 0;
            acionista.QuantidadeAcoesPreferenciais = 0;
            acionista.QuantidadeTotalAcoes = 0;
            acionista.TipoRegistro = TipoControleAcionario.Outros;
            acionista.PessoaRepresentanteOuMandatario = null;
            acionista.IndicadorAcionistaResidenteNoExterior = null;
            // IncluirItemAcionistas inserts the current row, so the new row must become current
            // first.
            _controleAcionista = acionista;
            IncluirItemAcionistas();    
        }

        /// <summary>
        /// Adds a zeroed Outros class row for shareholder value through IncluirItemPreferenciais.
        /// That method indexes _controlesAcionistas with _linhaSelecionadaAcionistas, so a
        /// shareholder row must be selected or index -1 throws.
        /// </summary>
        private void InserirRegistrosFixosOutrosPreferencial(int value)
        {
            ControleAcionarioPreferencial acionistaPreferencial = new ControleAcionarioPreferencial();
            acionistaPreferencial.Documento = _documento;
            acionistaPreferencial.CodigoClasseAcaoPreferencial = 0;
            acionistaPreferencial.NumeroIdentificacaoAcionista = value;
            acionistaPreferencial.NumeroSequencialClassePreferencial = 0;
            acionistaPreferencial.PercentualAcao = 0;
            acionistaPreferencial.QuantidadeAcao = 0;
            acionistaPreferencial.TipoClasseControleAcionario = TipoControleAcionarioClasse.Outros;
            _controlePreferencial = acionistaPreferencial;
            IncluirItemPreferenciais();
        }

        /// <summary>
        /// Replaces the class list of the selected shareholder, and does nothing when no row is
        /// selected. Clear empties the old list object itself, so any other reference to it becomes
        /// empty too, such as _controlesPreferenciais after IncluirItemPreferenciais.
        /// </summary>
        public void AtribuirListaPreferenciais(List<ControleAcionarioPreferencial> lista)
        {
            if (_linhaSelecionadaAcionistas > -1)
            {
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais.Clear();
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais = lista;
            }
        }

        /// <summary>
        /// Same as InserirRegistrosFixosOutros but with TipoRegistro Total, under the same
        /// selection rule.
        /// </summary>
        private void InserirRegistrosFixosTotal(int value)
        {
            ControleAcionarioAcionista acionista = new ControleAcionarioAcionista();
            acionista.AcionistaControlador = 0;
            acionista.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            acionista.ControlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            acionista.DataComposicaoCapitalSocial = DateTime.MinValue;
            acionista.DataUltimaAlteracao = DateTime.MinValue;
            acionista.Documento = _documento;
            acionista.Estado = new Estado();
            acionista.IdentificacaoAcionistaRelacionado = value;
            acionista.Nacionalidade = "";
            acionista.NumeroIdentificacaoAcionista = 0;
            acionista.ParticipanteAcionista = 0;
            acionista.PercentualAcoesOrdinarias = 0;
            acionista.PercentualAcoesPreferenciais = 0;
            acionista.PercentualTotalAcoes = 0;
            acionista.Pessoa = null;
            acionista.QuantidadeAcoesOrdinarias = 0;
            acionista.QuantidadeAcoesPreferenciais = 0;
            acionista.QuantidadeTotalAcoes = 0;
            acionista.TipoRegistro = TipoControleAcionario.Total;
            acionista.PessoaRepresentanteOuMandatario = null;
            acionista.IndicadorAcionistaResidenteNoExterior = null;
            _controleAcionista = acionista;
            IncluirItemAcionistas();
        }

        /// <summary>
        /// Adds a zeroed AcoesEmTesouraria row at the root (parent identifier 0). ListarOrganizado
        /// calls it when a document has no stored rows.
        /// </summary>
        private void InserirRegistrosFixosAcoesTesouraria()
        {
            ControleAcionarioAcionista acionista = new ControleAcionarioAcionista();
            acionista.AcionistaControlador = 0;
            acionista.ControlesAcionariosAcionistasFilhos = new List<ControleAcionarioAcionista>();
            acionista.ControlesAcionariosPreferenciais = new List<ControleAcionarioPreferencial>();
            acionista.DataComposicaoCapitalSocial = DateTime.MinValue;
            acionista.DataUltimaAlteracao = DateTime.MinValue;
            acionista.Documento = _documento;
            acionista.Estado = new Estado();
            acionista.IdentificacaoAcionistaRelacionado = 0;
            acionista.Nacionalidade = "";
            acionista.NumeroIdentificacaoAcionista = 0;
            acionista.ParticipanteAcionista = 0;
            acionista.PercentualAcoesOrdinarias = 0;
            acionista.PercentualAcoesPreferenciais = 0;
            acionista.PercentualTotalAcoes = 0;
            acionista.Pessoa = null;
            acionista.QuantidadeAcoesOrdinarias = 0;
            acionista.QuantidadeAcoesPreferenciais = 0;
            acionista.QuantidadeTotalAcoes = 0;
            acionista.TipoRegistro = TipoControleAcionario.AcoesEmTesouraria;
            acionista.PessoaRepresentanteOuMandatario = null;
            acionista.IndicadorAcionistaResidenteNoExterior = null;
            _controleAcionista = acionista;
            IncluirItemAcionistas();
        }
        
        /// <summary>
        /// Adds an Outros and a Total row under parent value, then returns every top-level row
        /// whose parent identifier equals value. With no row selected both rows are appended. With
        /// a selection, the second call overwrites the row the first call wrote.
        /// </summary>
        public List<ControleAcionarioAcionista> InserirRegistrosFixosFilhos(int value)
        {
            InserirRegistrosFixosOutros(value);
            InserirRegistrosFixosTotal(value);

            List<ControleAcionarioAcionista> listaAux = new List<ControleAcionarioAcionista>();
            foreach (ControleAcionarioAcionista c in _controlesAcionistas)
            {
                if (c.IdentificacaoAcionistaRelacionado == value)
                {
                    listaAux.Add(c);
                }
            }
            return listaAux;
        }

        /// <summary>
        /// Adds an Outros class row for shareholder value and returns the entries of
        /// _controlesPreferenciais that belong to it. Like InserirRegistrosFixosOutrosPreferencial,
        /// it needs a selected shareholder.
        /// </summary>
        public List<ControleAcionarioPreferencial> InserirRegistrosFixosFilhosPreferencial(int value)
        {
            InserirRegistrosFixosOutrosPreferencial(value);
            List<ControleAcionarioPreferencial> listaAux = new List<ControleAcionarioPreferencial>();
            foreach (ControleAcionarioPreferencial c in _controlesPreferenciais)
            {
                if (c.NumeroIdentificacaoAcionista == value)
                {
                    listaAux.Add(c);
                }
            }
            return listaAux;
        }
        
        /// <summary>
        /// Flat list of the shareholder rows stored for the document, copied into a new List.
        /// </summary>
        public List<ControleAcionarioAcionista> Listar(long numeroSequencialDocumento)
        {
            using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
            {
                return new List<ControleAcionarioAcionista>(dados.Listar(numeroSequencialDocumento));
            }
        }

        /// <summary>
        /// Loads the flat rows and builds the tree from them. With no stored rows it seeds Outros,
        /// Total and treasury rows, runs Salvar and reads again. Otherwise each row's
        /// resident-abroad indicator is swapped for the domain entry with the same option code.
        /// Roots are rows whose parent identifier is 0.
        /// </summary>
        public List<ControleAcionarioAcionista> ListarOrganizado(long numeroSequencialDocumento)
        {
            List<ControleAcionarioAcionista> listaAux = new List<ControleAcionarioAcionista>();
            List<ControleAcionarioAcionista> result = new List<ControleAcionarioAcionista>();
            result.AddRange(Listar(numeroSequencialDocumento));
            if (result.Count == 0)
            {
                InserirRegistrosFixosOutros(0);
                InserirRegistrosFixosTotal(0);
                InserirRegistrosFixosAcoesTesouraria();
                Salvar();
                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
                {
                    result.AddRange(dados.Listar(numeroSequencialDocumento));                    
                }
            }
            else
            {
                // The domain list is loaded once and matched per row. A row whose code has no
                // domain entry keeps the indicator it was loaded with.
                IList<DetalheDominio> listDomain = ListarAcionistaResidenteNoExterior();
                for (int idxAcionistasControle = 0; idxAcionistasControle < result.Count; idxAcionistasControle++)
                {
                    foreach (DetalheDominio dom in listDomain)
                    {
                        if (result[idxAcionistasControle].IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao == dom.Dominio.CodigoOpcao)
                        {
                            result[idxAcionistasControle].IndicadorAcionistaResidenteNoExterior = dom;
                        }
                    }
                }
            }
            // Example: rows 10 (parent 0), 11 (parent 10) and 12 (parent 11) come back as one
            // root, 10, with child 11 and grandchild 12.
            listaAux = CarregaFilhos(0, result);
            return listaAux;
            
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that changes it changes this object's
        /// state.
        /// </summary>
        public List<ControleAcionarioAcionista> RetornarListaPreenchida()
        {
            return _controlesAcionistas;
        }

        /// <summary>
        /// Recursively collects rows whose parent identifier equals identificacaoPai and attaches
        /// each one's own children. Every level scans the full flat list. A row whose own
        /// identifier equals its parent's, such as identifier 0 under root 0, would recurse without
        /// end.
        /// </summary>
        private List<ControleAcionarioAcionista> CarregaFilhos(int identificacaoPai, List<ControleAcionarioAcionista> listaAux)
        {
            List<ControleAcionarioAcionista> listaAcionistaNode = new List<ControleAcionarioAcionista>();
            foreach (ControleAcionarioAcionista c in listaAux)
            {
                if (c.IdentificacaoAcionistaRelacionado == identificacaoPai)
                {
                    c.ControlesAcionariosAcionistasFilhos = CarregaFilhos(c.NumeroIdentificacaoAcionista, listaAux);
                    listaAcionistaNode.Add(c);
                }
            }
            return listaAcionistaNode;      
        }

        /// <summary>
        /// Creates a new PessoaNegocios on each call and returns its full person list.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            return new PessoaNegocios().Pessoas();
        }

        /// <summary>
        /// Método para verificar se existe a pessoa, através do nome.
        /// </summary>
        /// <returns>retorna true caso exista.</returns>
        public bool VerificarPessoa()
        {
            // Passes the current row's Pessoa, so a row must be selected first. The result is
            // PessoaNegocios.VerificarPessoa's answer for that person.
            _pessoaNegocio.AtribuirEntidadePessoa(ControleAcionarioAcionista.Pessoa);
            return _pessoaNegocio.VerificarPessoa();
        }

        /// <summary>
        /// Deletes stored class rows of shareholder numAcionista in document numeroDocumento whose
        /// NumeroSequencialClassePreferencial is absent from lstComiteComparacao, then updates the
        /// document's pending state. Null entries on either side never count as a match.
        /// </summary>
        private void ExcluiNaoExistentes(int numAcionista, List<ControleAcionarioPreferencial> lstComiteComparacao, long numeroDocumento)
        {
            List<ControleAcionarioPreferencial> lstControlesAcionarios = null;
            bool encontrou = false;

            lstControlesAcionarios = new List<ControleAcionarioPreferencial>();

            using (ControleAcionarioPreferencialDados dados = new ControleAcionarioPreferencialDados(base.Database, ASSINATURA_PREFERENCIAL))
            {
                // The cast needs Listar to return a List at run time; any other IList type throws
                // InvalidCastException.
                lstControlesAcionarios = (List<ControleAcionarioPreferencial>)dados.Listar(numeroDocumento, numAcionista);

                foreach (ControleAcionarioPreferencial control in lstControlesAcionarios)
                {

                    foreach (ControleAcionarioPreferencial comp in lstComiteComparacao)
                    {
                        if (control != null && comp != null && control.NumeroSequencialClassePreferencial == comp.NumeroSequencialClassePreferencial)
                        {
                            encontrou = true;
                            break;
                        }
                        if (encontrou)
                            break;
                    }
                    if (!encontrou)
                    {
                        dados.Excluir(control);
                    }
                    // Reset for the next stored row.
                    encontrou = false;
                }
            }
            // Same pending-state update that Salvar ends with, made after all deletes.
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método de salvar invocado a partir do "Botão Salvar" do formulário.
        /// </summary>
        public void Salvar()
        {
            // Applies the queues in three passes: shareholder rows (insert, update, delete), then
            // class rows, then removal of hidden rows and the document's pending update.
            // Shareholders go first so that inserted identifiers are known when children and class
            // rows are rewired.
            using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
            {
                DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
                datasExerciciosSociaisNegocios.NumeroSequencialDocumento = Convert.ToInt32(Documento.NumeroSequencialDocumento);
                datasExerciciosSociaisNegocios.ListarDatas();

                // Version argument for the shareholder writes, taken from the start year of the
                // last fiscal year: 2016 gives 6, and 2017 or later gives 3.
                // ReaproveitarFormularioReferencia uses the same rule.
                int version = datasExerciciosSociaisNegocios.RetornarDataInicioUltimoExSo().Year < 2017 ? 6 : 3;
                
                foreach (ControleAcionarioAcionista c in DicionarioOperacao.Keys)
                {
                    // When the base Documento has no number yet, the entity's document is adopted.
                    // Documento must not be null here.
                    if (Documento.NumeroSequencialDocumento == 0)
                    {
                        Documento = c.Documento;
                    }

                    switch (DicionarioOperacao[c])
                    {
                        case TipoAcaoRealizada.Incluir:
                            // The Pessoa, Estado and representative records are resolved or
                            // created first, so the saved row refers to stored records.
                            c.Pessoa = TratarPessoa(c);
                            c.Estado = TratarEstado(c);
                            c.PessoaRepresentanteOuMandatario = TratarPessoaRepresentanteOuMandatario(c);

                            // Example from an import: a row with temporary identifier -3 is saved
                            // and gets 120. NumeroIdentificacaoAcionistaOld keeps -3, and every
                            // queued row whose parent identifier is -3 is moved to 120.
                            int numeroPaiAntigo = c.NumeroIdentificacaoAcionista;
                            long numAcionistaInserido = dados.Salvar(c, (int)TipoDocumento.FormularioControleAcionario, version);
                            c.NumeroIdentificacaoAcionistaOld = c.NumeroIdentificacaoAcionista;
                            c.NumeroIdentificacaoAcionista = (int)numAcionistaInserido;
                            foreach (ControleAcionarioAcionista filho in DicionarioOperacao.Keys)
                            {
                                if (filho.IdentificacaoAcionistaRelacionado == numeroPaiAntigo)
                                {
                                    filho.IdentificacaoAcionistaRelacionado = (int)numAcionistaInserido;
                                }
                            }
                            break;
                        case TipoAcaoRealizada.Alterar:
                            c.Pessoa = TratarPessoa(c);
                            c.Estado = TratarEstado(c);
                            c.PessoaRepresentanteOuMandatario = TratarPessoaRepresentanteOuMandatario(c);
                            dados.Atualizar(c, (int)TipoDocumento.FormularioControleAcionario, version);

                            break;
                        case TipoAcaoRealizada.Remover:
                            dados.Excluir(c);
                            break;
                        default:
                            break;
                    }
                }
                // Runs once every insert above has its new identifier. Each queued row, removed
                // ones included, is passed again to the two-argument Atualizar.
                foreach (ControleAcionarioAcionista c in DicionarioOperacao.Keys)
                {
                   dados.Atualizar(c, version);
                }

                // Class rows queued by import carry negated shareholder identifiers. Each is
                // mapped to the new identifier of the shareholder whose
                // NumeroIdentificacaoAcionistaOld matches; for example, -5 becomes 121 if
                // shareholder -5 was saved as 121. The single | evaluates both comparisons.
                foreach (ControleAcionarioPreferencial pref in DicionarioOperacaoAcoes.Keys)
                {
                    if (pref.NumeroSequencialClassePreferencial < 0 | pref.NumeroIdentificacaoAcionista < 0)
                    {
                        foreach (ControleAcionarioAcionista acionis in DicionarioOperacao.Keys)
                        {
                            if (acionis.NumeroIdentificacaoAcionistaOld == pref.NumeroIdentificacaoAcionista)
                            {
                                pref.NumeroIdentificacaoAcionista = acionis.NumeroIdentificacaoAcionista;
                            }
                        }
                    }
                }
            }
            // Class rows are written here with ASSINATURA_CONTROLE, after the shareholder pass has
            // fixed their shareholder identifiers.
            using (ControleAcionarioPreferencialDados dados = new ControleAcionarioPreferencialDados(base.Database, ASSINATURA_CONTROLE))
            {
                foreach (ControleAcionarioPreferencial c in DicionarioOperacaoAcoes.Keys)
                {
                    switch (DicionarioOperacaoAcoes[c])
                    {
                        case TipoAcaoRealizada.Incluir:
                            // A class row whose document has no positive number is not inserted,
                            // though it stays in the dictionary.
                            if (c.Documento.NumeroSequencialDocumento > 0)
                            {
                                long numRegistroInserido = dados.Salvar(c);
                                // The old number is kept beside the new one, as for shareholders.
                                c.NumeroSequencialClassePreferencialOld = c.NumeroSequencialClassePreferencial;
                                c.NumeroSequencialClassePreferencial = (int)numRegistroInserido;
                               
                            }
                            break;
                        case TipoAcaoRealizada.Alterar:
                            dados.Atualizar(c);
                            break;
                        case TipoAcaoRealizada.Remover:
                            dados.Excluir(c);
                            break;
                        default:
                            break;
                    }
                }
            }
            // RemoverRegistrosOcultos runs after every insert, update and delete for the document.
            if (Documento != null)
            {
                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
                {
                    dados.RemoverRegistrosOcultos(Documento.NumeroSequencialDocumento);
                }
            }
            
            // Uses _documento, not Documento. After the parameterless constructor _documento is
            // null, and the pending-state update is skipped.
            if( _documento != null)
               AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Returns the stored Pessoa for a row. A non-blank identification is looked up alone,
        /// after trimming; otherwise name and identification are used together. For Acionista rows,
        /// a person with NumeroPessoa 0 is created, and an existing one is updated through
        /// IncluirAlteracaoPessoa and saved again. Other row types get the lookup result unchanged.
        /// With both fields empty, the row's own Pessoa is returned.
        /// </summary>
        protected Pessoa TratarPessoa(ControleAcionarioAcionista item)
        {
            Pessoa pessoa = item.Pessoa;
         
            using (PessoaNegocios pessoaNegocios = new PessoaNegocios())
            {
                if (!string.IsNullOrEmpty(item.Pessoa.NomePessoa) || !string.IsNullOrEmpty(item.Pessoa.IdentificacaoPessoa))
                {
                    if (item.Pessoa.IdentificacaoPessoa.Trim().Length > 0)
                        pessoa = pessoaNegocios.SelecionarPessoa(item.Pessoa.IdentificacaoPessoa.Trim());
                    else
                       pessoa = pessoaNegocios.SelecionarPessoa(item.Pessoa.NomePessoa, item.Pessoa.IdentificacaoPessoa);

                    if (item.TipoRegistro == TipoControleAcionario.Acionista && pessoa.NumeroPessoa == 0)
                    {
                        pessoaNegocios.AtribuirNomePessoa(item.Pessoa.NomePessoa);
                        pessoaNegocios.AtribuirTipo(item.Pessoa.TipoPessoa);
                        pessoaNegocios.AtribuirCpfCnpjPermiteVazio(item.Pessoa.IdentificacaoPessoa);
                        pessoa.NumeroPessoa = pessoaNegocios.Salvar();
                    }
                    else if (item.TipoRegistro == TipoControleAcionario.Acionista && pessoa.NumeroPessoa > 0)
                    {
                        pessoaNegocios.AtribuirNomePessoa(item.Pessoa.NomePessoa);
                        pessoaNegocios.AtribuirTipo(item.Pessoa.TipoPessoa);
                        pessoaNegocios.AtribuirCpfCnpjPermiteVazio(item.Pessoa.IdentificacaoPessoa);
                        pessoaNegocios.IncluirAlteracaoPessoa();
                        pessoa.NumeroPessoa = pessoaNegocios.Salvar();
                    }
                }
            }
            return pessoa;
        }

        /// <summary>
        /// Returns the stored state for Acionista rows that have a state; other rows keep their
        /// Estado as is. A lookup that returns null yields an empty Estado.
        /// </summary>
        protected Estado TratarEstado(ControleAcionarioAcionista item)
        {
            Estado uf = item.Estado;
            if (item.TipoRegistro == TipoControleAcionario.Acionista && item.Estado != null)
            {
                using (EstadoNegocios estNegocio = new EstadoNegocios())
                {
                    try
                    {
                        uf = estNegocio.AtribuirSiglaEstado(item.Estado.SiglaEstado, true);
                        if (uf == null)
                            return new Estado();
                    }
                    catch (Excecoes.UFNaoCadastradaExcecao)
                    {
                        // The sigla is not registered, so uf still holds the row's own Estado. It
                        // gets its sigla as name when it has none, is flagged for the auxiliary
                        // table and saved, and the saved state is returned. Any other exception
                        // propagates.
                        if (string.IsNullOrEmpty(uf.NomeEstado))
                            uf.NomeEstado = uf.SiglaEstado;
                        uf.IndicadorUtilizacaoTabelaAuxiliar = true;
                        uf = estNegocio.Salvar(uf);
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            return uf;
        }

        /// <exception cref="Excecoes.CampoObrigatorio" />
        /// <exception cref="Excecoes.ValorInvalidoExcecao" />
        public void ValidarCPFCNPJInformado(string cpfCnpj, int codigoOpcao, TipoPessoa tipoPessoa)
        {
            // Rows whose person name, trimmed and lower-cased, is "ações em tesouraria" skip the
            // check. Otherwise a blank cpfCnpj throws CampoObrigatorio only when codigoOpcao is 2
            // and tipoPessoa is not its default value. Reads the current row's Pessoa, so a row
            // must be selected.
            if (!RetornarPessoa().NomePessoa.ToLower().Trim().Equals("ações em tesouraria"))
            {
            if (string.IsNullOrEmpty(cpfCnpj.Trim()) && codigoOpcao == 2 && tipoPessoa != default(TipoPessoa))
            {
                throw new Excecoes.CampoObrigatorio("CAMPO_OBRIGATORIO");
            }
            }
        }

        /// <summary>
        /// Same lookup as TratarPessoa, but always by name and identification together. It only
        /// creates a missing person for Acionista rows and does not update an existing one. The
        /// single | evaluates both emptiness tests.
        /// </summary>
        protected Pessoa TratarPessoaRepresentanteOuMandatario(ControleAcionarioAcionista item)
        {
            Pessoa pessoa = item.PessoaRepresentanteOuMandatario;

            using (PessoaNegocios pessoaNegocios = new PessoaNegocios())
            {
                if (!string.IsNullOrEmpty(item.PessoaRepresentanteOuMandatario.NomePessoa) | !string.IsNullOrEmpty(item.PessoaRepresentanteOuMandatario.IdentificacaoPessoa))
                {
                    pessoa = pessoaNegocios.SelecionarPessoa(item.PessoaRepresentanteOuMandatario.NomePessoa, item.PessoaRepresentanteOuMandatario.IdentificacaoPessoa);

                    if (item.TipoRegistro == TipoControleAcionario.Acionista && pessoa.NumeroPessoa == 0)
                    {
                        pessoaNegocios.AtribuirNomePessoa(item.PessoaRepresentanteOuMandatario.NomePessoa);
                        pessoaNegocios.AtribuirTipo(item.PessoaRepresentanteOuMandatario.TipoPessoa);
                        pessoaNegocios.AtribuirCpfCnpjPermiteVazio(item.PessoaRepresentanteOuMandatario.IdentificacaoPessoa);
                        pessoa.NumeroPessoa = pessoaNegocios.Salvar();
                    }                   
                }
            }
            return pessoa;

        }

        /// <summary>
        /// Only suppresses finalization; it releases nothing itself.
        /// </summary>
        protected void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Description of currency option codigoMoeda in the document's current domain version, or
        /// an empty string when none is found.
        /// </summary>
        public string SelecionarMoeda(int codigoMoeda)
        {
            string moeda = string.Empty;
            DetalheDominio det = ListarDominios(TipoDominio.FormaRepresentacaoMonetaria, codigoMoeda);
            if (det != null)
            {
                moeda = det.DescricaoOpcaoDominio;
            }
            return moeda;
        }

        /// <summary>
        /// Same lookup for the monetary scale domain.
        /// </summary>
        public string SelecionarEscalaMoeda(int codigoEscalaMoeda)
        {
            string escala = string.Empty;
            DetalheDominio det = ListarDominios(TipoDominio.UnidadeMonetariaFormulario, codigoEscalaMoeda);
            if (det != null)
            {
                escala = det.DescricaoOpcaoDominio;
            }
            return escala;
        }

        /// <summary>
        /// caminhoArquivo is a directory, and the file name is appended with a backslash. Only the
        /// root list is passed to the serializer, and nothing is written when it is null.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            if (_controlesAcionistas != null)
            {
                Torvazo.Formularios.Utilidades.Serializador.SerializarXml(_controlesAcionistas, caminhoArquivo);
            }
        }

        /// <summary>
        /// Realiza a importacao do arquivo ControleAcionario.xml no diretorio passado por paremetro.
        /// </summary>
        /// <param name="caminhoArquivo">Diretorio contendo o arquivo ControleAcionario.xml</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" anywhere is used as the file; anything else is treated as a
            // directory.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // parametros[0] is the target document number, parsed as int with Idioma.Cultura. A
            // value outside int range throws.
            int documentoId = int.Parse(parametros[0].ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);

            List<ControleAcionarioAcionista> controlesAcionistas;
            try
            {
                // The current grid list is discarded and rebuilt from the file.
                _controlesAcionistas = new List<ControleAcionarioAcionista>();

                controlesAcionistas = new List<ControleAcionarioAcionista>();
                controlesAcionistas = Torvazo.Formularios.Utilidades.Serializador.DeserializarXml<List<ControleAcionarioAcionista>>(caminhoArquivo);

                // A top-level entry that matches an earlier one in controller code, person number,
                // type, quantities and percentages is dropped, so the first of such duplicates is
                // kept. Children are not compared.
                foreach (ControleAcionarioAcionista controle in controlesAcionistas)
                {

                    ControleAcionarioAcionista aux = _controlesAcionistas.Find(
                        delegate(ControleAcionarioAcionista member)
                        {
                            return member.AcionistaControlador == controle.AcionistaControlador &&
                                member.Pessoa.NumeroPessoa == controle.Pessoa.NumeroPessoa &&
                                member.TipoRegistro == controle.TipoRegistro &&
                                member.PercentualAcoesOrdinarias == controle.PercentualAcoesOrdinarias &&
                                member.PercentualAcoesPreferenciais == controle.PercentualAcoesPreferenciais &&
                                member.PercentualTotalAcoes == controle.PercentualTotalAcoes &&
                                member.QuantidadeAcoesOrdinarias == controle.QuantidadeAcoesOrdinarias &&
                                member.QuantidadeAcoesPreferenciais == controle.QuantidadeAcoesPreferenciais &&
                                member.QuantidadeTotalAcoes == controle.QuantidadeTotalAcoes;
                        });

                    if (aux == null)
                    {
                        _controlesAcionistas.Add(controle);
                    }
                }

                // Forces a full collection and waits for pending finalizers before continuing.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();

                // Records which of the three fixed row types the imported roots already have.
                bool haDetalheOutros = false;
                bool haDetalheTotal = false;
                bool haDetalheAcoesTes = false;

                foreach (var items in _controlesAcionistas)
                {
                    if (items.TipoRegistro != TipoControleAcionario.Acionista)
                    {
                        if (items.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                        {
                            haDetalheAcoesTes = true;
                        }
                        if (items.TipoRegistro == TipoControleAcionario.Total)
                        {
                            haDetalheTotal = true;
                        }
                        if (items.TipoRegistro == TipoControleAcionario.Outros)
                        {
                            haDetalheOutros = true;
                        }
                    }
                }

                // Each missing fixed type gets a placeholder row with identifier -1 and the first
                // row's parent; AjustarParaImportar later negates that identifier to 1. Nothing is
                // added when the file had no rows.
                if (_controlesAcionistas.Count > 0)
                {
                    if (!haDetalheOutros)
                    {
                        var controleAcionarioAcionista = new ControleAcionarioAcionista();
                        controleAcionarioAcionista.NumeroIdentificacaoAcionista = -1;
                        controleAcionarioAcionista.TipoRegistro = TipoControleAcionario.Outros;
                        controleAcionarioAcionista.Documento = _documento;
                        controleAcionarioAcionista.IdentificacaoAcionistaRelacionado = _controlesAcionistas[0].IdentificacaoAcionistaRelacionado;
                        _controlesAcionistas.Add(controleAcionarioAcionista);
                    }
                    if (!haDetalheTotal)
                    {
                        var controleAcionarioAcionista = new ControleAcionarioAcionista();
                        controleAcionarioAcionista.NumeroIdentificacaoAcionista = -1;
                        controleAcionarioAcionista.TipoRegistro = TipoControleAcionario.Total;
                        controleAcionarioAcionista.Documento = _documento;
                        controleAcionarioAcionista.IdentificacaoAcionistaRelacionado = _controlesAcionistas[0].IdentificacaoAcionistaRelacionado;
                        _controlesAcionistas.Add(controleAcionarioAcionista);
                    }
                    if (!haDetalheAcoesTes)
                    {
                        var controleAcionarioAcionista = new ControleAcionarioAcionista();
                        controleAcionarioAcionista.NumeroIdentificacaoAcionista = -1;
                        controleAcionarioAcionista.TipoRegistro = TipoControleAcionario.AcoesEmTesouraria;
                        controleAcionarioAcionista.Documento = _documento;
                        controleAcionarioAcionista.IdentificacaoAcionistaRelacionado = _controlesAcionistas[0].IdentificacaoAcionistaRelacionado;
                        _controlesAcionistas.Add(controleAcionarioAcionista);
                    }
                }

                if (_controlesAcionistas != null)
                {
                    //ajusta o numero de documento nos objetos
                    AjustarParaImportar(documentoId, _controlesAcionistas);
                    // Salvar then inserts every adjusted row, because AjustarParaImportar queued
                    // each one as Incluir.
                    Salvar();
                }
                else
                {
                    throw new Excecoes.ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Returns null whether or not anything was imported; failures surface only as
            // exceptions.
            return null;
        }


        /// <summary>
        /// Método que realiza a importação do memorial de cálculo e quadro para uma base já do usuário.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Empties the document before importing the file into it: class rows first, since they
            // refer to shareholders by identifier, then shareholder rows.
            using (ControleAcionarioPreferencialDados dados = new ControleAcionarioPreferencialDados(base.Database, ASSINATURA_PREFERENCIAL))
            {
                dados.Excluir(numeroSequencialDocto);

            }

            using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
            {
                dados.Excluir(numeroSequencialDocto);

            }

            // The long document number is passed in parametros, and ImportarXml parses it back to
            // int.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }
         
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Not supported by this form; any call throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método responsável por ajustar os itens retirados do xml para
        /// ficarem agregados ao documento na base de dados.
        /// </summary>
        /// <param name="documentoId">Numero identificador do documento na base de dados</param>
        /// <param name="lista">Lista contendo os itens deserializados do xml</param>
        private void AjustarParaImportar(int documentoId, List<ControleAcionarioAcionista> lista)
        {

            // Walks the whole tree depth first, queueing each row before its children. Example:
            // row 5 with parent 3 becomes -5 with parent -3, and root parents stay 0 because 0 ×
            // -1 is 0. Class rows get the same negated shareholder number, so Salvar can map them
            // after insert.
            foreach (ControleAcionarioAcionista controle in lista)
            {
                // Rows read from the file may lack a document, so one is created before the number
                // is set.
                if (controle.Documento == null)
                {
                    controle.Documento = new Documento();
                }
                controle.Documento.NumeroSequencialDocumento = documentoId;
                //Multiplica por -1 para n acontecer conflito no momento da chave do dicionario ao importar o xml
                controle.NumeroIdentificacaoAcionista = controle.NumeroIdentificacaoAcionista * -1;

                controle.IdentificacaoAcionistaRelacionado = controle.IdentificacaoAcionistaRelacionado * -1;
                
                // Dictionary.Add throws if an equal key is already queued.
                DicionarioOperacao.Add(controle, TipoAcaoRealizada.Incluir);
                foreach (ControleAcionarioPreferencial pref in controle.ControlesAcionariosPreferenciais)
                {
                    // Each class row must carry a Documento; a null one throws
                    // NullReferenceException.
                    pref.Documento.NumeroSequencialDocumento = documentoId;
                    pref.NumeroIdentificacaoAcionista = pref.NumeroIdentificacaoAcionista * -1;
                    DicionarioOperacaoAcoes.Add(pref, TipoAcaoRealizada.Incluir);
                }
                
                AjustarParaImportar(documentoId, controle.ControlesAcionariosAcionistasFilhos);



            }
        }

        /// <summary>
        /// Método responsável por tratar os erros nos filhos do quadro 2
        /// </summary>
        /// <param name="lista">Lista contendo os itens deserializados do xml</param>
        private IList<Validador> VerificarErrosFilhos(List<ControleAcionarioAcionista> lista, string tagPagina)
        {

            // Checks a list by replaying the Atribuir setters on each row after making it current,
            // so the setters both validate the item and write into it. Each failing setter adds a
            // Validador whose field tag is tagPagina plus a suffix. Class rows and children are
            // then checked the same way, recursively.
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocio = new GrupoQuadroCampoNegocios(tagPagina, _documento.NumeroSequencialDocumento);

            List<Validador> validadores = new List<Validador>();

            foreach (ControleAcionarioAcionista item in lista)
            {
                // The setters act on _controleAcionista, so this assignment points them at item.
                _controleAcionista = item;

                try { 
                    AtribuirNomePessoa(item.Pessoa);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "2", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "2")); }
                try { 
                    AtribuirCPFCNPJ(item.Pessoa.IdentificacaoPessoa);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "6", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "6")); }
                try { 
                    AtribuirNacionalidade(item.Nacionalidade);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "7", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "7")); }

                try {
                    AtribuirEstado(item.Estado);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "8", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "8")); }
                try { 
                    AtribuirParticipanteAcionista(item.ParticipanteAcionista);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "9", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "9")); }
                try { 
                    AtribuirAcionistaControlador(item.AcionistaControlador);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "10", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "10")); }
                try { 
                    AtribuirDataComposicaoCapitalSocial(item.DataComposicaoCapitalSocial.ToShortDateString());
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "11", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "11")); }
                try { 
                    AtribuirDataUltimaAlteracao(item.DataUltimaAlteracao.ToShortDateString());
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "12", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "12")); }
                try { 
                    // The quantity setters run before the percentage setters below, because those
                    // recompute the expected share from the quantities.
                    AtribuirQuantidadeAcoesOrdinarias(item.QuantidadeAcoesOrdinarias);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "14", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "14")); }
                try { 
                    AtribuirQuantidadeAcoesPreferenciais(item.QuantidadeAcoesPreferenciais);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "16", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "16")); }
                try { 
                    AtribuirQuantidadeTotalAcoes(item.QuantidadeTotalAcoes);
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "18", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "18")); }
                try { 
                    AtribuirPercentualAcoesOrdinarias(item.PercentualAcoesOrdinarias.ToString());
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "15", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "15")); }
                try { 
                    AtribuirPercentualAcoesPreferenciais(item.PercentualAcoesPreferenciais.ToString());
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "17", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "17")); }
                try { 
                    AtribuirPercentualTotalAcoes(item.PercentualTotalAcoes.ToString());
                } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "19", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "19")); }
                  
                foreach (ControleAcionarioPreferencial pref in item.ControlesAcionariosPreferenciais)
                {
                    // The per-class setters act on _controlePreferencial.
                    _controlePreferencial = pref;
                    try { 
                        AtribuirClasseAcaoPorClasseAcao(pref.CodigoClasseAcaoPreferencial);
                    } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "21", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "21")); }
                    try { 
                        AtribuirQuantidadeAcoesPorClasseAcao(pref.QuantidadeAcao);
                    } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "22", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "22")); }
                    try { 
                        AtribuirPercentualAcoesPorClasseAcao(pref.PercentualAcao.ToString());
                    } catch (Exception ex) { validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocio.RetornaExcecao(tagPagina + "23", TipoVerificacaoErro.Tipo), "ControleAcionario", tagPagina + "23")); }                    
                }

                // Children are checked with the same tag prefix.
                validadores.AddRange(VerificarErrosFilhos(item.ControlesAcionariosAcionistasFilhos, tagPagina));
            }
            return validadores;
        }

        /// <summary>
        /// Método responsável por atribuir no objeto _documento os erros do formulario.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Gets the page tag for this document's form and reports an empty root list as one
            // form-level error. It then checks every row recursively.
            string tagPagina = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Prefix for every Validador tag. Field tags append a number to it, such as tag + "19"
            // for the total percentage.
            tagPagina = arvoreGrupoQuadroCampoSubCampoNegocio.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioControleAcionarioFRE2016");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocio = new GrupoQuadroCampoNegocios(tagPagina, _documento.NumeroSequencialDocumento);

            List<Validador> validadores = new List<Validador>();

            if (_controlesAcionistas.Count == 0)
            {
                Validador validador;
                try
                {
                    // The exception is thrown and caught only so the Validador takes its message
                    // from it.
                    throw new Excecoes.ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "Controle Acionário";
                    validador.TagCampo = tagPagina;
                    validador.TipoExcecao = grupoQuadroCampoNegocio.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Forms);
                    validadores.Add(validador);
                }
            }

            validadores.AddRange(VerificarErros(_controlesAcionistas, tagPagina));

            return validadores;
        }


        /// <summary>
        /// Verifica se todos os acionistas foram especificados corretamente, (acionistas controladores e controlados).
        /// </summary>
        /// <param name="listaControleAcionistas">Lista de acionistas.</param>
        /// <exception cref="Excecoes.ValorInvalidoExcecao" />
        private IList<Validador> VerificarErros(List<ControleAcionarioAcionista> listaControleAcionistas, string tagPagina)
        {
            // Checks each root with no parent; VerificarErros(parent, row, …) descends into the
            // children itself.
            List<Validador> validadores = new List<Validador>();
            foreach (ControleAcionarioAcionista controleAcionista in listaControleAcionistas)
            {
                validadores.AddRange(VerificarErros(null, controleAcionista, tagPagina, listaControleAcionistas));
                VerificarErros(controleAcionista.ControlesAcionariosAcionistasFilhos, tagPagina);
            }

            return validadores;
        }

        /// <summary>
        /// Verifica se todos os acionistas foram especificados corretamente, (acionistas controladores e controlados).
        /// </summary>
        /// <param name="controleAcionista">Acionista.</param>
        /// <param name="listaControleAcionistas">Lista de acionistas.</param>
        /// <exception cref="Excecoes.ValorInvalidoExcecao" />
        private IList<Validador> VerificarErros(ControleAcionarioAcionista controleAcionistaParente, ControleAcionarioAcionista controleAcionista, string tagPagina, List<ControleAcionarioAcionista> listaControleAcionistas)
        {
            // Checks one row and, recursively, its children, with each failing Validar call adding
            // a Validador that names the row's location. Person, state, participant, controller,
            // date, nationality and child checks run only for Acionista rows; quantity and
            // percentage checks run for every type.
            List<Validador> validadores = new List<Validador>();

            //Apenas se considera o NomePessoa caso seja de fato acionistas. (Pessoa Juridica ou Fisica).
            if (controleAcionista.TipoRegistro == TipoControleAcionario.Acionista)
            {
                Validar("ValidarNomePessoa", new object[] { controleAcionista.Pessoa.NomePessoa }, controleAcionistaParente, controleAcionista, tagPagina + "2", ref validadores, "Controle Acionário");
                Validar("ValidarCPFCNPJ", new object[] { controleAcionista.Pessoa.TipoPessoa, controleAcionista.Pessoa.IdentificacaoPessoa }, controleAcionistaParente, controleAcionista, tagPagina + "6", ref validadores, "Controle Acionário");

                if (controleAcionista.Estado == null)
                {
                    // Replaced with an empty Estado so the state check can read a sigla. This
                    // changes the row itself.
                    controleAcionista.Estado = new Estado();
                }
                Validar("ValidarEstado", new object[] { controleAcionista.Estado.SiglaEstado }, controleAcionistaParente, controleAcionista, tagPagina + "8", ref validadores, "Controle Acionário");
                Validar("ValidarParticipanteAcionista", new object[] { controleAcionista.ParticipanteAcionista }, controleAcionistaParente, controleAcionista, tagPagina + "9", ref validadores, "Controle Acionário");
                Validar("ValidarAcionistaControlador", new object[] { controleAcionista.AcionistaControlador }, controleAcionistaParente, controleAcionista, tagPagina + "10", ref validadores, "Controle Acionário");

                // An unset date (MinValue) is sent as an empty string, which
                // ValidarDataUltimaAlteracao reports as missing for legal persons.
                Validar("ValidarDataUltimaAlteracao", new object[] { controleAcionista.Pessoa.TipoPessoa, (controleAcionista.DataUltimaAlteracao.Equals(DateTime.MinValue) ? string.Empty : controleAcionista.DataUltimaAlteracao.ToString()) }, controleAcionistaParente, controleAcionista, tagPagina + "12", ref validadores, "Controle Acionário");
                Validar("ValidarNacionalidade", new object[] { controleAcionista.Nacionalidade }, controleAcionistaParente, controleAcionista, tagPagina + "7", ref validadores, "Controle Acionário");

                Validar("ValidarAcionistasFilhos", new object[] { controleAcionista }, controleAcionistaParente, controleAcionista, tagPagina + "25", ref validadores, "Controle Acionário");
            }

            Validar("ValidarQuantidadeAcoesOrdinarias", new object[] { controleAcionista.QuantidadeAcoesOrdinarias }, controleAcionistaParente, controleAcionista, tagPagina + "14", ref validadores, "Controle Acionário");
            Validar("ValidarQuantidadeAcoesPreferenciais", new object[] { controleAcionista }, controleAcionistaParente, controleAcionista, tagPagina + "16", ref validadores, "Controle Acionário");
            Validar("ValidarQuantidadeTotalAcoes", new object[] { controleAcionista.TipoRegistro, controleAcionista.QuantidadeAcoesOrdinarias, controleAcionista.QuantidadeAcoesPreferenciais, controleAcionista.QuantidadeTotalAcoes }, controleAcionistaParente, controleAcionista, tagPagina + "18", ref validadores, "Controle Acionário");

            Validar("ValidarPercentualAcoesOrdinarias", new object[] { controleAcionista.PercentualAcoesOrdinarias }, controleAcionistaParente, controleAcionista, tagPagina + "15", ref validadores, "Controle Acionário");
            Validar("ValidarPercentualAcoesPreferenciais", new object[] { controleAcionista.PercentualAcoesPreferenciais }, controleAcionistaParente, controleAcionista, tagPagina + "17", ref validadores, "Controle Acionário");

            // Total rows are checked against their parent's controller code. At the root, a new
            // ControleAcionarioAcionista takes the parent's place. Other rows only get the range
            // check.
            if (controleAcionista.TipoRegistro == TipoControleAcionario.Total)
            {
                if (controleAcionistaParente == null)
                {
                    Validar("ValidarPercentualTotalAcoes", new object[] { new ControleAcionarioAcionista(), controleAcionista }, controleAcionistaParente, controleAcionista, tagPagina + "19", ref validadores, "Controle Acionário");
                }
                else
                {
                    Validar("ValidarPercentualTotalAcoes", new object[] { controleAcionistaParente, controleAcionista }, controleAcionistaParente, controleAcionista, tagPagina + "19", ref validadores, "Controle Acionário");
                }
            }
            else
            {
                Validar("ValidarPercentualTotalAcoes", new object[] { controleAcionista.TipoRegistro, controleAcionista.PercentualTotalAcoes }, controleAcionistaParente, controleAcionista, tagPagina + "19", ref validadores, "Controle Acionário");
            }

            // Representative name and CPF/CNPJ are checked only when the resident-abroad indicator
            // is Sim. The indicator and its Dominio must not be null here.
            if (controleAcionista.IndicadorAcionistaResidenteNoExterior.Dominio.CodigoOpcao == (int)Confirmacao.Sim)
            {
                Validar("ValidarNomePessoa", new object[] { controleAcionista.PessoaRepresentanteOuMandatario.NomePessoa }, controleAcionistaParente, controleAcionista, tagPagina + "26", ref validadores, "Controle Acionário");
                Validar("ValidarCPFCNPJ", new object[] { controleAcionista.PessoaRepresentanteOuMandatario.TipoPessoa, controleAcionista.PessoaRepresentanteOuMandatario.IdentificacaoPessoa }, controleAcionistaParente, controleAcionista, tagPagina + "27", ref validadores, "Controle Acionário");

            }

            // For each class row, the class code is validated, and the quantity and percentage
            // range checks receive the row's totals.
            foreach (ControleAcionarioPreferencial pref in controleAcionista.ControlesAcionariosPreferenciais)
            {
                Validar("ValidarClasseAcaoPorClasseAcao", new object[] { pref }, controleAcionistaParente, controleAcionista, tagPagina + "21", ref validadores, "Controle Acionário - Ações Preferenciais");
                Validar("ValidarQuantidadeAcoesPorClasseAcao", new object[] { controleAcionista.QuantidadeTotalAcoes }, controleAcionistaParente, controleAcionista, tagPagina + "22", ref validadores, "Controle Acionário - Ações Preferenciais");

                Validar("ValidarPercentualAcoesPorClasseAcao", new object[] { controleAcionista.PercentualTotalAcoes }, controleAcionistaParente, controleAcionista, tagPagina + "23", ref validadores, "Controle Acionário - Ações Preferenciais");
            }

            // Children are checked with this row as parent and their siblings as the list.
            foreach (ControleAcionarioAcionista filho in controleAcionista.ControlesAcionariosAcionistasFilhos)
            {
                validadores.AddRange(VerificarErros(controleAcionista, filho, tagPagina, controleAcionista.ControlesAcionariosAcionistasFilhos));
            }

            return validadores;
        }

        /// <summary>
        /// Throws NENHUM_ACIONISTA_FOI_INFORMADO for a legal-person Acionista row that has no
        /// Acionista children and whose Total child is not at 100; a missing Total child counts as
        /// a new row. Example: a Total child at 100 alone passes, but Total at 60 with no
        /// shareholders fails. Validar turns this into a warning when the row's controller code is
        /// 2.
        /// </summary>
        public void ValidarAcionistasFilhos(ControleAcionarioAcionista controleAcionista)
        {

            ControleAcionarioAcionista membroTotal = null;
            membroTotal = controleAcionista.ControlesAcionariosAcionistasFilhos.Find(
                delegate(ControleAcionarioAcionista member)
                {
                    return member.TipoRegistro == TipoControleAcionario.Total;
                });

            if (membroTotal == null)
            {
                membroTotal = new ControleAcionarioAcionista();
            }

            List<ControleAcionarioAcionista> membrosAcionistas = controleAcionista.ControlesAcionariosAcionistasFilhos.FindAll(
                delegate(ControleAcionarioAcionista member)
                {
                    return member.TipoRegistro == TipoControleAcionario.Acionista;
                });

            if (controleAcionista.TipoRegistro == TipoControleAcionario.Acionista && controleAcionista.Pessoa.TipoPessoa == TipoPessoa.Juridica && membrosAcionistas.Count == 0 & membroTotal.PercentualTotalAcoes != 100)
            {
                throw new Excecoes.ValorInvalidoExcecao("NENHUM_ACIONISTA_FOI_INFORMADO");
            }

        }


        /// <summary>
        /// Finds the public method named funcaoValidacao whose parameter types match the runtime
        /// types of param, so the argument types choose the overload, and invokes it. Any failure,
        /// including a missing method or a null argument, becomes one Validador carrying a
        /// translated message and the row's location.
        /// </summary>
        private void Validar(string funcaoValidacao, object[] param, ControleAcionarioAcionista controleParente, ControleAcionarioAcionista controleAcionista, string tagCampo, ref List<Validador> validadores, string origemExcecao)
        {
            Validador validador;

            try
            {
                Type[] types = new Type[param.Length];
                for (int i = 0; i < param.Length; i++)
                {
                    types[i] = param[i].GetType();
                }

                System.Reflection.MethodInfo metodo = null;

                if (types.Length > 0)
                {
                    metodo = this.GetType().GetMethod(funcaoValidacao, types);
                }
                else
                {
                    metodo = this.GetType().GetMethod(funcaoValidacao, Type.EmptyTypes);
                }

                if (metodo != null)
                {
                    // Invoke wraps exceptions from the called method in TargetInvocationException,
                    // which is why InnerException is used below.
                    metodo.Invoke(this, param);
                }
                else
                {
                    throw new Exception("Validador [" + funcaoValidacao + "] não encontrado!");
                }
            }
            catch (Exception ex)
            {
                TipodeExcecao tipoExcecao = TipodeExcecao.Erro;
                Exception excecao = ex;
                if (ex.InnerException != null)
                {
                    excecao = ex.InnerException;
                }
                string preName = string.Empty;
                string posName = string.Empty;
                // Location prefix: the company name at the root. For an Acionista parent it is
                // that parent's full path plus its name; for other parents it is the fixed label
                // of the parent's type.
                if (controleParente == null)
                {
                    using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_documento.NumeroSequencialDocumento))
                    {
                        preName = documentoNegocios.RetornarDocumento().CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                    }
                }
                else
                {
                    if (controleParente.TipoRegistro == TipoControleAcionario.Acionista)
                    {
                        preName = controleParente.Pessoa.NomePessoa;
                        // RetornarArvoreAcionista reads the database once for each ancestor.
                        preName = RetornarArvoreAcionista(controleParente.IdentificacaoAcionistaRelacionado) + "/" + preName;
                    }
                    else
                        if (controleParente.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                        {
                            preName = "Ações em Tesouraria";
                        }
                        else
                            if (controleParente.TipoRegistro == TipoControleAcionario.Outros)
                            {
                                preName = "Outros";
                            }
                            else
                                if (controleParente.TipoRegistro == TipoControleAcionario.Total)
                                {
                                    preName = "Total";
                                }
                }

                if (controleAcionista.TipoRegistro == TipoControleAcionario.Acionista)
                {
                    posName = controleAcionista.Pessoa.NomePessoa;
                }
                else
                    if (controleAcionista.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                    {
                        posName = "Ações em Tesouraria";
                    }
                    else
                        if (controleAcionista.TipoRegistro == TipoControleAcionario.Outros)
                        {
                            posName = "Outros";
                        }
                        else
                            if (controleAcionista.TipoRegistro == TipoControleAcionario.Total)
                            {
                                posName = "Total";
                            }


                // This message becomes a warning when the row's controller code is 2; everything
                // else stays an error.
                if (excecao.Message == "NENHUM_ACIONISTA_FOI_INFORMADO")
                {
                    //Caso tenha seja um controlador direto, a mensagem de erro passa a ser uma advertencia
                    if (controleAcionista.AcionistaControlador == 2)
                        tipoExcecao = TipodeExcecao.Aviso;
                }
                // Example: "<translated message>  - [LOCAL: A/B/C]" for row C under B under A.
                string message = string.Format("{0}  - [LOCAL: {1}/{2}]",
                    LiteralTraduzida(excecao.Message).DescricaoLiteral,
                    preName, posName);
                validador = new Validador();
                validador.TagCampo = tagCampo;
                validador.TipoExcecao = tipoExcecao;
                validador.MensagemExcecao = message;
                validador.OrigemExcecao = origemExcecao;
                validadores.Add(validador);
            }
        }

        /// <summary>
        /// Atribui o acionista controlador.
        /// </summary>
        /// <param name="value">Valor Atribuido.</param>
        public void AtribuirAcionistaControlador(Int16 value)
        {
            // Stores value before checking it, so a rejected value still ends up on the row. The
            // CAMPO_OBRIGATORIO thrown for 0 or less is caught and replaced, so callers see
            // VALOR_INVALIDO.
            try
            {
                _controleAcionista.AcionistaControlador = value;
                if (value <= 0)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>    
        /// Atribui Lista de Controles Acionarios.
        /// </summary>
        /// <param name="value">List<ControleAcionarioAcionista>.</param>
        public void AtribuirControlesAcionariosAcionistasFilhos(List<ControleAcionarioAcionista> value)
        {
            // Any failure, such as no current row, is reported as VALOR_INVALIDO.
            try
            {
                _controleAcionista.ControlesAcionariosAcionistasFilhos = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>    
        /// Atribui Lista de Acoes Preferenciais.
        /// </summary>
        /// <param name="value">List<ControleAcionarioPreferencial>.</param>
        public void AtribuirControlesAcionariosPreferenciais(List<ControleAcionarioPreferencial> value)
        {

            try
            {
                _controleAcionista.ControlesAcionariosPreferenciais = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Data da Composição do Capital Social.
        /// </summary>
        /// <param name="value">DateTime.</param>
        public void AtribuirDataComposicaoCapitalSocial(String value)
        {
            // Empty and unparseable input both come out as DATA_INVALIDA, because the catch
            // replaces the inner CAMPO_OBRIGATORIO. Parsing uses the current culture.
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.DataComposicaoCapitalSocial = DateTime.Parse(value);

            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }

        /// <summary>
        /// Atribui Data da Ultima Alteração.
        /// </summary>
        /// <param name="value">DateTime.</param>
        public void AtribuirDataUltimaAlteracao(string value)
        {
            // Same pattern: empty and unparseable input both surface as DATA_INVALIDA, and the row
            // keeps its old date.
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.DataUltimaAlteracao = DateTime.Parse(value);
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }

        /// <summary>
        /// Atribui Estado.
        /// </summary>
        /// <param name="value">Estado.</param>
        public void AtribuirEstado(Estado value)
        {
            // A null or empty sigla is reported as VALOR_INVALIDO, and the row's state is left
            // unchanged.
            try
            {
                if (string.IsNullOrEmpty(value.SiglaEstado))
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Estado = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Identificação do Acionista Relacionado.
        /// </summary>
        /// <param name="value">int.</param>
        public void AtribuirIdentificacaoAcionistaRelacionado(int value)
        {
            try
            {
                _controleAcionista.IdentificacaoAcionistaRelacionado = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Nacionalidade.
        /// </summary>
        /// <param name="value">string.</param>
        public void AtribuirNacionalidade(string value)
        {
            // Empty input leaves the row unchanged and is reported as VALOR_INVALIDO.
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Nacionalidade = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Participante Acionista.
        /// </summary>
        /// <param name="value">Acionista.</param>
        public void AtribuirParticipanteAcionista(Int16 value)
        {
            // Checks before storing, so 0 or less leaves the row unchanged.
            try
            {
                if (value <= 0)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.ParticipanteAcionista = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Percentual das Ações Ordinárias.
        /// </summary>
        /// <param name="value">String.</param>
        public void AtribuirPercentualAcoesOrdinarias(string value)
        {
            // Stores the given percentage, then requires it to equal ordinary ÷ (ordinary +
            // preferred) × 100 exactly. Example: 300 ordinary and 100 preferred give 75, so "75"
            // passes; 1 and 2 give 33.33… to full decimal precision, so a rounded "33.33" fails.
            // With no shares the expected value is 0. Parsing uses the current culture.
            try
            {
                // Atribui o próprio valor
                _controleAcionista.PercentualAcoesOrdinarias = Convert.ToDecimal(value);
                //Calcula novo valor
                decimal total = (decimal)(_controleAcionista.QuantidadeAcoesPreferenciais + _controleAcionista.QuantidadeAcoesOrdinarias);

                decimal calculoPercentual = 0;

                if (total > 0)
                {
                    calculoPercentual = ((decimal)_controleAcionista.QuantidadeAcoesOrdinarias / total) * 100;
                }

                if (_controleAcionista.PercentualAcoesOrdinarias != calculoPercentual)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }

        }

        /// <summary>
        /// Atribui Percentual das Ações Preferenciais.
        /// </summary>
        /// <param name="value">string.</param>
        /// <remarks>
        /// Faz Validação quando o usuario tenta inserir dados invalidos, para manter consistencia.
        /// </remarks>
        public void AtribuirPercentualAcoesPreferenciais(string value)
        {
            // Same rule using the preferred quantity; 300 ordinary and 100 preferred require
            // exactly 25.
            try
            {
                // Atribui o próprio valor
                _controleAcionista.PercentualAcoesPreferenciais = Convert.ToDecimal(value);

                //Calcula novo valor
                decimal total = (decimal)(_controleAcionista.QuantidadeAcoesPreferenciais + _controleAcionista.QuantidadeAcoesOrdinarias);
                decimal calculoPercentual = 0;
                if (total > 0)
                {
                    calculoPercentual = ((decimal)_controleAcionista.QuantidadeAcoesPreferenciais / total) * 100;
                }
                if (_controleAcionista.PercentualAcoesPreferenciais != calculoPercentual)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Percentual total das Ações.
        /// </summary>
        /// <param name="value">string.</param>
        public void AtribuirPercentualTotalAcoes(string value)
        {
            // Stores the value, then passes only if it is exactly 100 and equals the stored
            // ordinary plus preferred percentages, e.g. 75 + 25. Any other value, including 99.99,
            // fails.
            try
            {
                _controleAcionista.PercentualTotalAcoes = Convert.ToDecimal(value);
                if (_controleAcionista.PercentualTotalAcoes != 100 || _controleAcionista.PercentualTotalAcoes != _controleAcionista.PercentualAcoesOrdinarias + ControleAcionarioAcionista.PercentualAcoesPreferenciais)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }

        }

        /// <summary>
        /// Atribui Pessoa.
        /// </summary>
        /// <param name="value">Pessoa.</param>
        public void AtribuirPessoa(Pessoa value)
        {
            // Rejects a person without a name. A null value throws inside and is reported as
            // VALOR_INVALIDO.
            try
            {
                if (string.IsNullOrEmpty(value.NomePessoa))
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Pessoa = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Nome da Pessoa.
        /// </summary>
        /// <param name="value">Pessoa.</param>
        public void AtribuirNomePessoa(Pessoa pessoa)
        {
            // Only rejects null; the name itself is not checked here.
            try
            {
                if (pessoa == null)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                _controleAcionista.Pessoa = pessoa;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }

        }

        /// <summary>
        /// Atribui Nome da Pessoa.
        /// </summary>
        /// <param name="value">TipoPessoa.</param>
        public void AtribuirNomePessoa(TipoPessoa tipoPessoa)
        {
            // Sets the type on the current row's existing Pessoa, which must not be null.
            _controleAcionista.Pessoa.TipoPessoa = tipoPessoa;

        }

        /// <summary>
        /// Atribui CPF ou CNPJ da Pessoa.
        /// </summary>
        /// <param name="value">String.</param>
        public void AtribuirCPFCNPJ(string value)
        {
            // Accepted when valid as either a CNPJ or a CPF, whatever the person type. On failure
            // the row keeps its old identification.
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                if (Funcoes.ValidarCnpj(value) || Funcoes.ValidarCpf(value))
                {
                    _controleAcionista.Pessoa.IdentificacaoPessoa = value;
                }
                else
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Tipo da Pessoa.
        /// </summary>
        /// <param name="value">TipoPessoa.</param>
        public void AtribuirTipoPessoa(TipoPessoa value)
        {
            try
            {
                _controleAcionista.Pessoa.TipoPessoa = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Quantidade de Ações Ordinarias.
        /// </summary>
        /// <param name="value">Long.</param>
        public void AtribuirQuantidadeAcoesOrdinarias(long value)
        {
            // Stores any value; ValidarQuantidadeAcoesOrdinarias holds the range check.
            try
            {
                _controleAcionista.QuantidadeAcoesOrdinarias = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Percentual da Quantidade de Ações Preferenciais por classe de acao.
        /// </summary>
        /// <param name="value">Long.</param>
        public void AtribuirPercentualAcoesPorClasseAcao(string value)
        {

            // Empty input is stored as 0.
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "0";
                }

                _controlePreferencial.PercentualAcao = Convert.ToDecimal(value);

            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }            
        }

        /// <summary>
        /// Atribui Quantidade de Ações.
        /// </summary>
        /// <param name="value">Long.</param>
        public void AtribuirQuantidadeAcoesPreferenciais(long value)
        {
            try
            {
                _controleAcionista.QuantidadeAcoesPreferenciais = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Quantidade total de Ações.
        /// </summary>
        /// <param name="value">Long.</param>
        public void AtribuirQuantidadeTotalAcoes(long value)
        {
            try
            {
                // Stores the value, then requires it to equal ordinary plus preferred, e.g. 700 +
                // 300 = 1000, so the two quantities must be set first.
                _controleAcionista.QuantidadeTotalAcoes = value;
                if (_controleAcionista.QuantidadeTotalAcoes != (_controleAcionista.QuantidadeAcoesOrdinarias + _controleAcionista.QuantidadeAcoesPreferenciais))
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atribui Tipo de Registro do Controle Acionario do Acionista. 
        /// Acionista ou Outros.
        /// </summary>
        /// <param name="value">TipoControleAcionario.</param>
        public void AtribuirTipoRegistro(TipoControleAcionario value)
        {
            try
            {
                _controleAcionista.TipoRegistro = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }


        /// <summary>
        /// Atualiza linas selecionadas. -1 para item nenhum selecionado.
        /// </summary>
        public void AtribuirLinhaSelecionadaAcionistas(int value)
        {
            // An index of 0 or more is stored only when the list is not empty, and its row becomes
            // current only when the index is in range; otherwise the previous row stays current.
            // Any negative value clears the selection and makes a new row for _documento current.
            if (value > -1)
            {
                if (_controlesAcionistas.Count > 0)
                {
                    _linhaSelecionadaAcionistas = value;
                    if (_controlesAcionistas.Count > _linhaSelecionadaAcionistas)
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
        /// Atribui a quantidade de ações por classe.
        /// </summary>
        /// <param name="value">Long.</param>
        public void AtribuirQuantidadeAcoesPorClasseAcao(long value)
        {
            try
            {
                _controlePreferencial.QuantidadeAcao = value;
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Atualiza linas selecionadas. -1 para item nenhum selecionado.
        /// </summary>
        public void AtribuirLinhaSelecionadaPreferenciais(int value)
        {
            // The index is stored even when the list is empty. An index at or past Count throws
            // when the list is not empty. -1 or less makes a new class row current.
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
        /// Atribui Classe de Ação por classe de acao.
        /// </summary>
        /// <param name="value">String.</param>
        public void AtribuirClasseAcaoPorClasseAcao(long value)
        {
            // Stores before checking: 0 is rejected but stays on the row, and is reported as
            // VALOR_INVALIDO.
            try
            {
                _controlePreferencial.CodigoClasseAcaoPreferencial = value;
                if (value == 0)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }
        
        /// <summary>
        /// Exclui os itens selecionados na lista do dataGridView.
        /// </summary>
        public void ExcluirItemAcionistas()
        {
            // Removal from the visible list is by reference, so only a top-level row is found;
            // nested rows stay in their parent's children.
            _controlesAcionistasExcluidos.Add(_controleAcionista);
            // Removo da lista de visualizacao.
            _controlesAcionistas.Remove(_controleAcionista);
        }

        /// <summary>
        /// Exclui os itens selecionados na lista do dataGridView.
        /// </summary>
        public void ExcluirItemPreferenciais()
        {
            // The class row is removed from _controlesPreferenciais by reference, and from the
            // selected shareholder's list by position. The positional step needs a selected
            // shareholder.
            _controlesPreferenciaisExcluidos.Add(_controlePreferencial);
            _controlesPreferenciais.Remove(_controlePreferencial);

            if( _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais.Count > _linhaSelecionadaPreferenciais )
            {
                _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais.RemoveAt(_linhaSelecionadaPreferenciais);
            }
        }

        /// <summary>
        /// Inclui novo item na lista do DataGridView de Acionistas
        /// </summary>
        public void IncluirItemAcionistas()
        {
            // With a selection, the current row replaces the selected one; with -1 it is appended.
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
        /// Atualiza a lista de ações preferenciais para caso, haja inserções
        /// de novas colunas de ações preferenciais, não percam essas alterações.
        /// </summary>
        public void AtualizarListaPreferenciais()
        {
            // Reorders the class list: rows other than Outros keep their order and are relabelled
            // Acionista, and the Outros row moves to the end. Example: [Outros, X, Y] becomes [X,
            // Y, Outros]. If there are several Outros rows, only the last is kept.
            List<ControleAcionarioPreferencial> conteudo = new List<ControleAcionarioPreferencial>();
            conteudo.AddRange(_controlesPreferenciais);
            _controlesPreferenciais.Clear();

            ControleAcionarioPreferencial detalheOutros = null;
            foreach (ControleAcionarioPreferencial item in conteudo)
            {
                if (item.TipoClasseControleAcionario == TipoControleAcionarioClasse.Outros)
                {
                    detalheOutros = new ControleAcionarioPreferencial();
                    detalheOutros = item;
                }
                else
                {
                    item.TipoClasseControleAcionario = TipoControleAcionarioClasse.Acionista;
                    _controlesPreferenciais.Add(item);
                }
            }

            if (detalheOutros != null)
            {
                _controlesPreferenciais.Add(detalheOutros);
            }
        }

        /// <summary>
        /// Atualiza a lista de ações para caso, haja inserções
        /// de novas colunas de ações, não percam essas alterações. 
        /// </summary>
        public void AtualizarListaAcionistas()
        {
            // Reorders the roots: Acionista rows, plus Desconhecido rows relabelled Acionista,
            // keep their order, followed by Outros, Ações em Tesouraria and Total. Only the last
            // row of each fixed type is kept, and a row of any other type is dropped.
            List<ControleAcionarioAcionista> conteudo = new List<ControleAcionarioAcionista>();
            conteudo.AddRange(_controlesAcionistas);
            _controlesAcionistas.Clear();
            ControleAcionarioAcionista detalheOutros = null;
            ControleAcionarioAcionista detalheTotal = null;
            ControleAcionarioAcionista detalheTesouraria = null;
            foreach (ControleAcionarioAcionista item in conteudo)
            {
                if (item.TipoRegistro == TipoControleAcionario.Acionista)
                {
                    _controlesAcionistas.Add(item);
                }
                else if (item.TipoRegistro == TipoControleAcionario.Total)
                {
                    detalheTotal = new ControleAcionarioAcionista();
                    detalheTotal = item;
                }
                else if (item.TipoRegistro == TipoControleAcionario.Outros)
                {
                    detalheOutros = new ControleAcionarioAcionista();
                    detalheOutros = item;
                }
                else if (item.TipoRegistro == TipoControleAcionario.AcoesEmTesouraria)
                {
                    detalheTesouraria = new ControleAcionarioAcionista();
                    detalheTesouraria = item;
                }
                else if (item.TipoRegistro == TipoControleAcionario.Desconhecido)
                {
                    item.TipoRegistro = TipoControleAcionario.Acionista;
                    _controlesAcionistas.Add(item);
                }
            }

            if (detalheOutros != null)
            {
                _controlesAcionistas.Add(detalheOutros);
            }
            
            if (detalheTesouraria != null)
            {
                _controlesAcionistas.Add(detalheTesouraria);
            }
            
            if (detalheTotal != null)
            {
                _controlesAcionistas.Add(detalheTotal);
            }
        }

        /// <summary>
        /// Inclui novo item na lista do DataGridView de Preferenciais
        /// </summary>
        public void IncluirItemPreferenciais()
        {
            // After storing, the whole class list becomes the selected shareholder's list. This
            // needs a selected shareholder; otherwise index -1 throws.
            if (_linhaSelecionadaPreferenciais > -1)
            {
                _controlesPreferenciais[_linhaSelecionadaPreferenciais] = _controlePreferencial;
            }
            else
            {
                _controlesPreferenciais.Add(_controlePreferencial);
            }

            _controlesAcionistas[_linhaSelecionadaAcionistas].ControlesAcionariosPreferenciais = _controlesPreferenciais;
        }

        /// <summary>
        /// Valida a identificação do Acionista Controlador selecionado.
        /// </summary>
        /// <param name="value">int significa a Identificação.</param>
        /// <returns>Void.</returns>
        public void ValidarAcionistaControlador(object value)
        {
            try
            {
                // Null, empty or "0" means not set and passes. Any other value must be a
                // controller option code, and non-numeric text is reported as VALOR_INVALIDO.
                if (value != null && !string.IsNullOrEmpty(value.ToString()) && value.ToString() != "0")
                {
                    if (!((List<DetalheDominio>)ListarAcionistaControlador()).Exists(
                        delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == Convert.ToInt32(value);
                        }))
                        throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void ValidarDataComposicaoCapitalSocial(TipoPessoa tipoPessoa, string value)
        {
            try
            {
                // Only legal persons are checked: a missing date gives CAMPO_OBRIGATORIO and an
                // unparseable one gives DATA_INVALIDA. Other types pass.
                if (tipoPessoa == TipoPessoa.Juridica)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        throw new Excecoes.CampoObrigatorio("CAMPO_OBRIGATORIO");
                    }
                        
                    try { DateTime.Parse(value); } catch { throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA"); }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        public void ValidarDataUltimaAlteracao(TipoPessoa tipoPessoa, string value)
        {
            try
            {
                // Only legal persons are checked, and a missing or unparseable date is reported as
                // CAMPO_OBRIGATORIO either way.
                if (tipoPessoa == TipoPessoa.Juridica)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        DateTime.Parse(value);
                    }
                    else
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Valida a identificação do Estado.
        /// </summary>
        /// <param name="value">int significa a Identificação.</param>
        /// <returns>Void.</returns>
        public void ValidarEstado(string value)
        {
            try
            {
                // Empty passes. Otherwise the sigla must match, case-insensitively, a state listed
                // for the shareholder-control relation. Any failure, including a failing lookup,
                // becomes VALOR_INVALIDO.
                if (!string.IsNullOrEmpty(value))
                {
                    List<Estado> lEstados = new EstadoNegocios().ListaEstadoDominio((short)RelacionamentoEntidade.ControleAcionario, (short)TipoConsultaEstado.Estado);//31

                    Estado est = lEstados.Find(delegate(Estado m) { return m.SiglaEstado.ToUpper() == value.ToUpper(); });

                    if (est == null)
                        throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void ValidarNacionalidade(string value)
        {
            try
            {
                // Up to 30 characters pass, empty included. Null throws inside and is reported as
                // VALOR_INVALIDO.
                if (value.Length > 30)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Valida a identificação do Participante.
        /// </summary>
        /// <param name="value">int significa a Identificação.</param>
        /// <returns>Void.</returns>
        public void ValidarParticipanteAcionista(object value)
        {
            try
            {
                if (value != null && !string.IsNullOrEmpty(value.ToString()) && value.ToString() != "0")
                {
                    if (!((List<DetalheDominio>)ListarParticipanteAcordoAcionista()).Exists(
                        delegate(DetalheDominio member)
                        {
                            return member.Dominio.CodigoOpcao == Convert.ToInt32(value);
                        }))
                        throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Inclusive range 0 to 100.
        /// </summary>
        public void ValidarPercentualAcoesOrdinarias(decimal value)
        {
            if (value < 0 || value > 100.0000M)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void ValidarPercentualAcoesPreferenciais(decimal value)
        {
            if (value < 0 || value > 100.0000M)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void ValidarPercentualTotalAcoes(TipoControleAcionario tipoControleAcionario, decimal value)
        {
            // Acionista rows must reach a floor, 0.001 from 2017 or 0.000001 before, while other
            // types may be 0. Example: 0.0005 passes before 2017 and fails after. The upper bound
            // is 100 in both cases.
            if (IndicadorNovoFRE)
            {
                if (value < (tipoControleAcionario == TipoControleAcionario.Acionista ? 0.001M : 0) || value > 100.0000M)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            else
            {
                if (value < (tipoControleAcionario == TipoControleAcionario.Acionista ? 0.000001M : 0) || value > 100.0000M)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Total rows whose parent has controller code 0 or 1 must be exactly 100; under other
        /// codes 0 is also accepted. The other overload's range check then runs for every type.
        /// Example: Total 0 passes under code 2 and fails under code 1.
        /// </summary>
        public void ValidarPercentualTotalAcoes(ControleAcionarioAcionista controleAcionistaParente, ControleAcionarioAcionista controleAcionista)
        {
            if (controleAcionista.TipoRegistro == TipoControleAcionario.Total)
            {
                ControleAcionarioAcionista aux = controleAcionista;
                if (aux == null)
                    aux = new ControleAcionarioAcionista();
                if (controleAcionistaParente.AcionistaControlador == 0 ||
                    controleAcionistaParente.AcionistaControlador == 1)
                {
                    if (aux.PercentualTotalAcoes != 100)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("PERCENTUAL_DIFERENTE_DE_100");
                    }
                }
                else
                {
                    if (aux.PercentualTotalAcoes > 0 && aux.PercentualTotalAcoes != 100)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("PERCENTUAL_DIFERENTE_DE_100");
                    }
                }
            }
            ValidarPercentualTotalAcoes(controleAcionista.TipoRegistro, controleAcionista.PercentualTotalAcoes);

        }

        public void ValidarNomePessoa(string value)
        {
            try
            {
                // Blank after trimming gives CampoObrigatorio. More than 100 characters, counted
                // before trimming, gives VALOR_INVALIDO.
                if (string.IsNullOrEmpty(value.Trim()))
                {
                    throw new Excecoes.CampoObrigatorio("CAMPO_OBRIGATORIO");
                }
                if (value.Length > 100)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch(Exception) 
            {
                throw;
            }
        }

        public void ValidarCPFCNPJ(TipoPessoa tipoPessoa, string value)
        {
            try
            {
                // Blank passes. CPF is checked for Fisica and CNPJ for Juridica, and other types
                // pass unchecked.
                if (!string.IsNullOrEmpty(value.Trim()))
                {
                    if (tipoPessoa == TipoPessoa.Fisica)
                    {
                        if (!Funcoes.ValidarCpf(value))
                            throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                    if (tipoPessoa == TipoPessoa.Juridica)
                    {
                        if (!Funcoes.ValidarCnpj(value))
                            throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inclusive range 0 to 100.
        /// </summary>
        public void ValidarPercentualAcoesPorClasseAcao(decimal value)
        {
            if (value < 0 || value >  100.0000M)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void ValidarQuantidadeAcoesOrdinarias(long value)
        {
            try
            {
                // The upper limit is eighteen nines, below long.MaxValue.
                if (value < 0 || value > 999999999999999999)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarQuantidadeAcoesPreferenciais(long qtdAcoesPreferenciais)
        {
            try
            {
                if (qtdAcoesPreferenciais < 0 || qtdAcoesPreferenciais > 999999999999999999)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// When the preferred quantity is non-zero and Acionista-type class rows exist, their
        /// quantities must add up to it. Example: 1000 preferred with classes 600 and 400 passes,
        /// but 600 and 300 fails. Without such class rows, only the range is checked.
        /// </summary>
        public void ValidarQuantidadeAcoesPreferenciais(ControleAcionarioAcionista controleAcionista)
        {
            try
            {
                ValidarQuantidadeAcoesPreferenciais(controleAcionista.QuantidadeAcoesPreferenciais);

                if (controleAcionista.QuantidadeAcoesPreferenciais != 0)
                {
                    //Valida a soma das quantidades das classes de ações com as Ações preferênciais.
                    decimal total = 0;
                    List<ControleAcionarioPreferencial> controlesAcionistas = controleAcionista.ControlesAcionariosPreferenciais.FindAll(
                    delegate(ControleAcionarioPreferencial member)
                    {
                        return member.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista;
                    });

                    controlesAcionistas.ForEach(
                        delegate(ControleAcionarioPreferencial member)
                        {
                            total += (member.TipoClasseControleAcionario == TipoControleAcionarioClasse.Outros ? 0 : member.QuantidadeAcao);
                        }
                        );

                    if (controlesAcionistas.Count > 0 && total != controleAcionista.QuantidadeAcoesPreferenciais)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("A_SOMA_DAS_CLASSES_DE_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_A_QUANTIDADE_ACOES_PREFERENCIAIS");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Acionista rows need at least 1 share and other types at least 0. Ordinary plus preferred
        /// must then equal the total, e.g. 700 + 300 = 1000.
        /// </summary>
        public void ValidarQuantidadeTotalAcoes(Torvazo.Formularios.Entidades.TipoControleAcionario tipoControleAcionario, long qtdAcoesOrdinarias, long qtdAcoesPreferenciais, long qtdTotalAcoes)
        {
            try
            {
                if (qtdTotalAcoes < (tipoControleAcionario == TipoControleAcionario.Acionista ? 1 : 0) || qtdTotalAcoes > 999999999999999999)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (qtdAcoesOrdinarias + qtdAcoesPreferenciais != qtdTotalAcoes)
                {
                    throw new Excecoes.ValorInvalidoExcecao("A_SOMATORIA_ENTRE_QTD_ACOES_ORDINARIAS_E_QTD_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_O_TOTAL_DE_ACOES");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarQuantidadeAcoesPorClasseAcao(long value)
        {
            try
            {
                if (value < 0 || value > 999999999999999999)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarClasseAcaoPorClasseAcao(ControleAcionarioPreferencial value)
        {
            // Lets Validar reach the two-argument check by passing a single class row.
            ValidarClasseAcaoPorClasseAcao(value.TipoClasseControleAcionario, value.CodigoClasseAcaoPreferencial);
        }
        /// <summary>
        /// Only Acionista-type class rows are checked. A null or empty value gives
        /// CAMPO_OBRIGATORIO, a DetalheDominio is reduced to its option code, and the code must
        /// appear in ListarClasseAcao. A stored code of 0 is non-empty text, so it too must match.
        /// </summary>
        public void ValidarClasseAcaoPorClasseAcao(TipoControleAcionarioClasse tipo , object value)
        {
            try 
            {
                if (tipo == TipoControleAcionarioClasse.Acionista)
                {
                    if (value != null && !string.IsNullOrEmpty(value.ToString()))
                    {
                        if (value.GetType() == typeof(DetalheDominio))
                        {
                            value = ((DetalheDominio)value).Dominio.CodigoOpcao;
                        }
                        if (!((List<DetalheDominio>)ListarClasseAcao()).Exists(delegate(DetalheDominio member) { return member.Dominio.CodigoOpcao == Convert.ToInt32(value); }))
                            throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                    else
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Recupera Classe de Ação.
        /// </summary>
         public long RetornarClasseAcaoPorClasseAcao()
        {
            return _controlePreferencial.CodigoClasseAcaoPreferencial;
        }

        /// <summary>
        /// This and the following Retornar methods read _controleAcionista, so they reflect the
        /// last row selected or replayed.
        /// </summary>
        public Int16 RetornarAcionistaControlador()
        {
            return _controleAcionista.AcionistaControlador;
        }

        public IList<ControleAcionarioAcionista> RetornarControlesAcionariosAcionistasFilhos()
        {
            return _controleAcionista.ControlesAcionariosAcionistasFilhos;
        }

        public IList<ControleAcionarioPreferencial> RetornarControlesAcionariosPreferenciais()
        {
            return _controleAcionista.ControlesAcionariosPreferenciais;
        }

        public DateTime RetornarDataComposicaoCapitalSocial()
        {
            return _controleAcionista.DataComposicaoCapitalSocial;
        }

        public DateTime RetornarDataUltimaAlteracao()
        {
            return _controleAcionista.DataUltimaAlteracao;
        }

        public Estado RetornarEstado()
        {
            return _controleAcionista.Estado;
        }

        public int RetornarIdentificacaoAcionistaRelacionado()
        {
            return _controleAcionista.IdentificacaoAcionistaRelacionado;
        }

        public string RetornarNacionalidade()
        {
            return _controleAcionista.Nacionalidade;
        }

        public Int16 RetornarParticipanteAcionista()
        {
            return _controleAcionista.ParticipanteAcionista;
        }

        public decimal RetornarPercentualAcoesOrdinarias()
        {
            return _controleAcionista.PercentualAcoesOrdinarias;
        }

        public decimal RetornarPercentualAcoesPreferenciais()
        {
            return _controleAcionista.PercentualAcoesPreferenciais;
        }

        public decimal RetornarPercentualTotalAcoes()
        {
            return _controleAcionista.PercentualTotalAcoes;
        }

        public Pessoa RetornarPessoa()
        {
            return _controleAcionista.Pessoa;
        }

        public long RetornarQuantidadeAcoesOrdinarias()
        {
            return _controleAcionista.QuantidadeAcoesOrdinarias;
        }

        public long RetornarQuantidadeAcoesPreferenciais()
        {
            return _controleAcionista.QuantidadeAcoesPreferenciais;
        }

        public long RetornarQuantidadeTotalAcoes()
        {
            return _controleAcionista.QuantidadeTotalAcoes;
        }

        public TipoControleAcionario RetornarTipoRegistro()
        {
            return _controleAcionista.TipoRegistro;
        }

        /// <summary>
        /// Returns the live entity, not a copy.
        /// </summary>
        public ControleAcionarioAcionista RetornarEntidadeAcionistaPreenchida()
        {
            return _controleAcionista;
        }

        public ControleAcionarioPreferencial RetornarEntidadePreferencialPreenchida()
        {
            return _controlePreferencial;
        }

        /// <summary>
        /// Participant options in the document's current domain version, filtered with
        /// Confirmacao.Nao. ValidarParticipanteAcionista checks codes against this list.
        /// </summary>
        public IList<DetalheDominio> ListarParticipanteAcordoAcionista()
        {
            return ListarDominios(0, TipoDominio.ParticipanteOuMembroAcordoVoto, TipoDominio.NaoDefinido, (Int16)Confirmacao.Nao);
        }

        public string SelecionarParticipanteAcordoAcionista(int codigo)
        {
            string desc = string.Empty;
            DetalheDominio det = ListarDominios(TipoDominio.ParticipanteOuMembroAcordoVoto, codigo);
            if (det != null)
            {
                desc = det.DescricaoOpcaoDominio;
            }
            return desc;
        }

        /// <summary>
        /// Builds the name path from the root down to row codigo, reading each ancestor from the
        /// database. Example: row 30 under row 20, which is a root, gives "Name20/Name30". A codigo
        /// of 0 or less yields an empty string.
        /// </summary>
        public string RetornarArvoreAcionista(int codigo)
        {
            string nome = "";
            if (codigo > 0)
            {
                ControleAcionarioAcionista auxConAcioAcio = new ControleAcionarioAcionista();
                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
                {
                    auxConAcioAcio = dados.Selecionar(_documento.NumeroSequencialDocumento, codigo);
                }
                if (auxConAcioAcio.IdentificacaoAcionistaRelacionado > 0)
                {
                    nome = RetornarArvoreAcionista(auxConAcioAcio.IdentificacaoAcionistaRelacionado) + "/" + auxConAcioAcio.Pessoa.NomePessoa;
                }
                else
                {
                    nome = auxConAcioAcio.Pessoa.NomePessoa;
                }
            }
            return nome;
        }

        /// <summary>
        /// ValidarAcionistaControlador checks codes against this list.
        /// </summary>
        public IList<DetalheDominio> ListarAcionistaControlador()
        {
            return ListarDominios(0, TipoDominio.AcionistaControlador, TipoDominio.NaoDefinido, (Int16)Confirmacao.Nao);
        }
        
        public string SelecionarAcionistaControlador(int codigo)
        {
            string desc = string.Empty;
            DetalheDominio det = ListarDominios(TipoDominio.AcionistaControlador, codigo);
            if (det != null)
            {
                desc = det.DescricaoOpcaoDominio;
            }
            return desc;
        }

        /// <summary>
        /// Preferred class options, filtered through the species domain on the preferred species.
        /// ValidarClasseAcaoPorClasseAcao checks codes against this list.
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcao()
        {
            return ListarDominios(1,
                                         TipoDominio.ClasseAcaoPreferencial,
                                         TipoDominio.EspecieAcaoPreferencial,
                                         (Int16)EspecieAcaoPreferencial.Preferencial);
        }

        public string SelecionarClasseAcao(int codigo)
        {
            string desc = string.Empty;
            DetalheDominio det = ListarDominios(TipoDominio.ClasseAcaoPreferencial, codigo);
            if (det != null)
            {
                desc = det.DescricaoOpcaoDominio;
            }
            return desc;
        }

        /// <summary>
        /// ListarOrganizado uses this list to attach full domain entries to loaded rows.
        /// </summary>
        public IList<DetalheDominio> ListarAcionistaResidenteNoExterior()
        {
            return ListarDominios(0,
                                         TipoDominio.IndicadorAcionistaResidenteNoExterior,
                                         TipoDominio.NaoDefinido,
                                         (Int16)Confirmacao.Nao);
        }  

        /// <summary>
        /// Looks up the domain version in force for this document and domain type, then selects one
        /// entry in the configured language. Callers treat the result as possibly null. The version
        /// passes through ToString and ToInt16, so a value outside short range throws.
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Entidades.Idioma.IdiomaConfigurado, versaoAtual.ToString(), tipoDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            return detalheDominio;
        }

        /// <summary>
        /// Same version lookup, then the list for that version, filtered by the recursive domain
        /// and option arguments.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> detalheDominio = dominioNegocios.ListarDominios(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado, versaoAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return detalheDominio;
        }

        /// <summary>
        /// Método resposável em reaproveitar o formulario de referência
        /// </summary>
        #region ReaproveitarFormularioReferencia

        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Copies the shareholder tree and class rows of numeroSequencialDocumentoAntigo into
            // numeroSequencialDocumentoNovo. Each root is saved first to get its new number, its
            // class rows are re-pointed to that number, and the private overload copies every
            // level below.
            DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
            datasExerciciosSociaisNegocios.NumeroSequencialDocumento = Convert.ToInt32(numeroSequencialDocumentoNovo);
            datasExerciciosSociaisNegocios.ListarDatas();
            int version = datasExerciciosSociaisNegocios.RetornarDataInicioUltimoExSo().Year < 2017 ? 6 : 3;

            long numeroIdentificacaoAcionistaAntigo;
            long numeroIdentificacaoAcionistaNovo;
            using (ControleAcionarioAcionistaDados dadosConAcioAcio = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_CONTROLE))
            {
                using (ControleAcionarioPreferencialDados dadosConAcioPref = new ControleAcionarioPreferencialDados(base.Database, ASSINATURA_PREFERENCIAL))
                {
                    List<ControleAcionarioAcionista> lista1 = new List<ControleAcionarioAcionista>();
                    lista1.AddRange(dadosConAcioAcio.ListarItensPrincipais(numeroSequencialDocumentoAntigo));

                    // Needs the base Documento to be set, because its type code is given to the
                    // data class before any save.
                    dadosConAcioAcio.AtribuirCodigoTipoDocumento(Documento.CodigoTipoDocumento);
                    foreach (ControleAcionarioAcionista controle in lista1)
                    {
                        numeroIdentificacaoAcionistaAntigo = controle.NumeroIdentificacaoAcionista;

                        controle.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        // Example: old root 10 is saved under the new document and gets 510. Its
                        // class rows now point to 510, and its children are looked up by 10 and
                        // saved under parent 510.
                        numeroIdentificacaoAcionistaNovo = dadosConAcioAcio.Salvar(controle, version);
                        controle.ControlesAcionariosPreferenciais.AddRange(dadosConAcioPref.Listar(numeroSequencialDocumentoAntigo, controle.NumeroIdentificacaoAcionista));
                        foreach (ControleAcionarioPreferencial pref in controle.ControlesAcionariosPreferenciais)
                        {
                            pref.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            pref.NumeroIdentificacaoAcionista = (int)numeroIdentificacaoAcionistaNovo;
                            dadosConAcioPref.Salvar(pref);
                        }
                        ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, numeroIdentificacaoAcionistaNovo, numeroIdentificacaoAcionistaAntigo);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the rows of the old document whose parent is numeroIdentificacaoAcionistaAntigo,
        /// sets their parent to the new number, copies their class rows and recurses into their
        /// children. Recursion stops at a level with no secondary rows.
        /// </summary>
        private void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, long numeroIdentificacaoAcionistaNovo, long numeroIdentificacaoAcionistaAntigo)
        {
            DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
            datasExerciciosSociaisNegocios.NumeroSequencialDocumento = Convert.ToInt32(numeroSequencialDocumentoNovo);
            datasExerciciosSociaisNegocios.ListarDatas();
            // The version is recomputed on every level, the same way as in the public overload.
            int version = datasExerciciosSociaisNegocios.RetornarDataInicioUltimoExSo().Year < 2017 ? 6 : 3;

            using (ControleAcionarioAcionistaDados dadosConAcioAcio = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_CONTROLE))
            {
                using (ControleAcionarioPreferencialDados dadosConAcioPref = new ControleAcionarioPreferencialDados(base.Database, ASSINATURA_PREFERENCIAL))
                {
                    List<ControleAcionarioAcionista> lista2 = new List<ControleAcionarioAcionista>();
                    lista2.AddRange(dadosConAcioAcio.ListarItensSecundarios(numeroSequencialDocumentoAntigo, numeroIdentificacaoAcionistaAntigo));

                    long numeroIdentificacaoAcionistaAntigoInterno;
                    long numeroIdentificacaoAcionistaNovoInterno;
                    dadosConAcioAcio.AtribuirCodigoTipoDocumento(Documento.CodigoTipoDocumento);
                    foreach (ControleAcionarioAcionista controle in lista2)
                    {
                        numeroIdentificacaoAcionistaAntigoInterno = controle.NumeroIdentificacaoAcionista;

                        controle.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        controle.IdentificacaoAcionistaRelacionado = (int)numeroIdentificacaoAcionistaNovo;
                        numeroIdentificacaoAcionistaNovoInterno = dadosConAcioAcio.Salvar(controle, version);
                        controle.ControlesAcionariosPreferenciais.AddRange(dadosConAcioPref.Listar(numeroSequencialDocumentoAntigo, controle.NumeroIdentificacaoAcionista));
                        foreach (ControleAcionarioPreferencial pref in controle.ControlesAcionariosPreferenciais)
                        {
                            pref.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            pref.NumeroIdentificacaoAcionista = (int)numeroIdentificacaoAcionistaNovoInterno;
                            dadosConAcioPref.Salvar(pref);
                        }
                        ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, numeroIdentificacaoAcionistaNovoInterno, numeroIdentificacaoAcionistaAntigoInterno);
                    }
                }
            }
        }
        #endregion

        #region BuscarQuantidadeRegistros
        /// <summary>
        /// Count of stored shareholder rows for the document as returned by the data class;
        /// exceptions propagate.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ControleAcionarioAcionistaDados dados = new ControleAcionarioAcionistaDados(base.Database, ASSINATURA_PREFERENCIAL))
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

        #endregion
    }
}
