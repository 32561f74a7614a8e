using System;
using System.Collections.Generic;
using System.IO;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// The attribute allows formatters that honor it to serialize the whole instance, including the
    /// lists, the current entry and the flags declared below.
    /// </summary>
    [Serializable]
    public class DireitoClasseEspecieAcaoNegocios : NegociosBase, IDireitoClasseEspecieAcaoNegocios
    {
        #region Atributos

        /// <summary>
        /// Entries shown for the document, each carrying a TipoAcaoRealizada that Salvar reads to
        /// choose insert, update or nothing. The two-argument and parameterless constructors leave
        /// it null. Methods that index it or read its Count expect it to exist already.
        /// </summary>
        private IList<DireitoClasseEspecieAcao> _direitos;
        /// <summary>
        /// Entries removed from the list by ExcluirItemDireitoClasseEspecieAcao. The queue is
        /// created on the first removal. Salvar passes it to Excluir and also checks it so that a
        /// removed key is not added back from the current entry.
        /// </summary>
        private IList<DireitoClasseEspecieAcao> _direitosExclusao;
        /// <summary>
        /// Current entry, written by the Atribuir methods and read by the Retornar methods. After a
        /// selection by index it is the same object as that list slot, so field edits change the
        /// listed item directly.
        /// </summary>
        private DireitoClasseEspecieAcao _direito;

        /// <summary>
        /// Exposed as HouveAlteracao. Set when an Atribuir call changes a value outside initial
        /// load, and by each list operation that adds, replaces or removes an item.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Exposed as CarregamentoInicial. While it is true, the Atribuir methods still store and
        /// validate values but never raise _houveAlteracao.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Exposed as AlterarAntesFechar, so callers can also set it. When true, Salvar treats the
        /// current entry as holding edits that are not yet in the list.
        /// </summary>
        private bool _alterarAntesFechar = false;

        /// <summary>
        /// Document this instance works on. The domain version lookups, Salvar and VerificarErros
        /// read it. It stays 0 when the parameterless constructor is used.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Identification number passed to the two-argument constructor, stored alongside the entry
        /// that constructor selects.
        /// </summary>
        private Int32 _numeroIdentificacaoDireitoEspecieClasse;

        /// <summary>
        /// Set through AtribuirPrimeiroAcesso. While true, the next AtribuirCodigoEspecieAcao call
        /// skips its required check and clears the flag.
        /// </summary>
        private bool _primeiroAcesso = false;
        /// <summary>
        /// Position of the selected list item, with -1 meaning none.
        /// ExcluirItemDireitoClasseEspecieAcao and AlterarItemDireitoClasseEspecieAcao index the
        /// list with it directly.
        /// </summary>
        private Int32 _indexSelecionado = -1;
        /// <summary>
        /// Zero until a constructor that takes a document number reads it. Selecionar, Listar and
        /// the single-option domain lookups pass it on.
        /// </summary>
        private Int16 _versaoDominioAtual;


        /// <summary>
        /// Signature passed to every DireitoClasseEspecieAcaoDados this class creates.
        /// </summary>
        private const string ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO = "F122958D-62F7-4b4f-9762-EFE1BBEA9530";
        /// <summary>
        /// Signature passed to every DocumentoDados created to mark a document pending.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// File name that ExportarXml always appends to its folder argument, and that ImportarXml
        /// appends when its path has no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DireitoClasseEspecieAcao.xml";

        #endregion

        #region Propriedades

        /// <summary>
        /// A caller sets this to true while filling the form from stored data, so that the Atribuir
        /// calls made during that load are not counted as user changes.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Lets the caller ask whether there are unsaved changes, or clear or force that state by
        /// hand.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Writing true makes the next Salvar consider the current entry even if no Atribuir method
        /// ran.
        /// </summary>
        public bool AlterarAntesFechar
        {
            get { return _alterarAntesFechar; }
            set { _alterarAntesFechar = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Opens an instance on one stored entry of a document. The domain version is read first,
        /// because Selecionar passes it to the data layer.
        /// </summary>
        public DireitoClasseEspecieAcaoNegocios(long numeroSequencialDocumento, Int32 numeroIdentificacaoDireitoEspecieClasse)
        {

            // Used only to read the current domain version.
            DominioNegocios dominioNegocios = new DominioNegocios();

            // Must be assigned before the version lookup, which reads the field and not the
            // parameter.
            _numeroSequencialDocumento = numeroSequencialDocumento;

            // Domain version for type 73 is fixed at construction and used by Selecionar, Listar
            // and the single-option lookups.
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, 73).NumeroVersaoDominio.ToString());

            _numeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
            // Loads one stored entry as the current entry. The list stays null until
            // AtribuirEntidadeLista or Salvar creates it.
            _direito = Selecionar(numeroSequencialDocumento, numeroIdentificacaoDireitoEspecieClasse);
        }

        /// <summary>
        /// Leaves every field at its default: no current entry, no list, document number 0 and
        /// domain version 0. The Atribuir and Retornar methods need a current entry, which
        /// AtribuirIndexDireitoClasseEspecieAcao creates.
        /// </summary>
        public DireitoClasseEspecieAcaoNegocios()
        {
        }
        
        /// <summary>
        /// Opens the whole list of a document, with an empty current entry ready for a new item.
        /// </summary>
        public DireitoClasseEspecieAcaoNegocios(long numeroSequencialDocumento)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            _numeroSequencialDocumento = numeroSequencialDocumento;

            // The version reaches Int16 through its string form, so its numeric text must fit in
            // Int16 or Convert.ToInt16 throws OverflowException.
            _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, 73).NumeroVersaoDominio.ToString());
            // A fresh entry lets the Atribuir methods run at once without first selecting a list
            // item.
            _direito = new DireitoClasseEspecieAcao();
            _direitos = new List<DireitoClasseEspecieAcao>();
            // Replaces the empty list just created with the stored entries of the document.
            _direitos = Listar(numeroSequencialDocumento);
        }
                
        #endregion

        #region Métodos

        /// <summary>
        /// Saves the pending entry if it was edited, then deletes the queued entries, then writes
        /// each listed entry according to its TipoAcaoRealizada.
        /// </summary>
        public void Salvar()
        {
            try
            {

                // Set by every Atribuir method and cleared by AtribuirEntidadeLista, so it is true
                // only while an edited entry has not yet been moved into the list.
                if (_alterarAntesFechar)
                {

                    // The entry is kept if any field other than
                    // DescricaoOutraCaracteristicaRelevante is set, or if that field is set. An
                    // entry left fully blank is dropped without error.
                    if (!(_direito.CodigoEspecieAcao == 0 && _direito.CodigoClasseAcaoPreferencial == 0 && _direito.PercentualTagAlong == 0 &&
                          String.IsNullOrEmpty(_direito.TextoDireitoDividendo) && _direito.IndicadorDireitoVoto == 0 && _direito.IndicadorConversibilidade == 0 &&
                          String.IsNullOrEmpty(_direito.DescricaoVotoRestrito) && String.IsNullOrEmpty(_direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial) &&
                          _direito.IndicadorDireitoReembolsoCapital == 0 && _direito.IndicadorRestricaoCirculacao == 0 && String.IsNullOrEmpty(_direito.DescricaoCaracteristicaReembolsoCapital) &&
                          String.IsNullOrEmpty(_direito.DescricaoRestricaoCirculacao) && String.IsNullOrEmpty(_direito.DescricaoCondicaoAlteracaoDireito)) ||
                         !String.IsNullOrEmpty(_direito.DescricaoOutraCaracteristicaRelevante))
                    {
                        // Covers instances whose list was never loaded or created, such as one
                        // opened with the two-argument constructor.
                        if (_direitos == null)
                        {
                            _direitos = new List<DireitoClasseEspecieAcao>();
                        }
                        // Takes the document number of this instance, so a later match against the
                        // deletion queue compares against the document being saved.
                        _direito.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                        // Becomes true only when the current entry's key is found in the deletion
                        // queue.
                        bool excluido = false;

                        // The queue is null until at least one item has been removed.
                        if (_direitosExclusao != null)
                        {
                            foreach (var direitosExcluidos in _direitosExclusao)
                            {
                                // An entry queued for deletion, matched by document number and
                                // identification number, is not added back to the list. It is
                                // marked SemAcao so it is not written.
                                if (direitosExcluidos.Documento.NumeroSequencialDocumento == _direito.Documento.NumeroSequencialDocumento
                                    && direitosExcluidos.NumeroIdentificacaoDireitoEspecieClasse == _direito.NumeroIdentificacaoDireitoEspecieClasse)
                                {
                                    excluido = true;
                                    _direito.TipoAcaoRealizada = TipoAcaoRealizada.SemAcao;
                                    break;
                                }
                            }
                        }

                        // Marked Alterar even for an entry that has never been stored. The Alterar
                        // branch below inserts the entry when Selecionar finds no stored row for
                        // its key.
                        if (!excluido)
                        {
                            _direito.TipoAcaoRealizada = TipoAcaoRealizada.Alterar;
                            // Adds the same object reference, so later edits through the current
                            // entry also change this list item.
                            _direitos.Add(_direito);
                        }
                    }
                }

                // Runs before the save loop, so a delete and a save of the same key leave the
                // saved row in place.
                Excluir(_direitosExclusao);
                
                // With no list there is nothing to write. The queued deletions above have already
                // run.
                if (_direitos != null)
                {
                    // Uses an index loop because the Incluir and insert paths write the returned
                    // identification number back into the same list slot.
                    for (int index = 0; index < _direitos.Count; index++)
                    {
                        // SemAcao and any other action value fall through with no database call.
                        switch (_direitos[index].TipoAcaoRealizada)
                        {
                            // Entries set to Incluir, for example through
                            // AtribuirTipoAcaoRealizada, are inserted and take the identification
                            // number the data layer returns. A later Alterar then finds them by
                            // that key.
                            case TipoAcaoRealizada.Incluir:
                                _direitos[index].NumeroIdentificacaoDireitoEspecieClasse = Salvar(_direitos[index]);

                                break;
                            case TipoAcaoRealizada.Alterar:
                                // Rereads the stored row so the data layer receives both the new
                                // and the previous values. If the row is gone, the entry is
                                // inserted and takes its new identification number.
                                DireitoClasseEspecieAcao direitoClasseEspecieAcao = Selecionar(_direitos[index].Documento.NumeroSequencialDocumento,
                                                                                _direitos[index].NumeroIdentificacaoDireitoEspecieClasse);
                                // A non-null result means a row with this document and
                                // identification number is already stored.
                                if (direitoClasseEspecieAcao != null)
                                {
                                    // The new values go first and the stored values second,
                                    // matching the parameter order of Atualizar.
                                    Atualizar(_direitos[index], direitoClasseEspecieAcao);
                                }
                                else
                                {
                                    // Example: a new entry with identification number 0 whose
                                    // lookup returns null is inserted here, and its slot takes the
                                    // number the data layer assigns.
                                    _direitos[index].NumeroIdentificacaoDireitoEspecieClasse = Salvar(_direitos[index]);
                                }

                                break;
                        }

                        // Every entry goes back to SemAcao once handled, so a second call to
                        // Salvar writes nothing again unless entries are edited or queued.
                        _direitos[index].TipoAcaoRealizada = TipoAcaoRealizada.SemAcao;
                    }

                    // Reset only when a list exists. With no list the change flag keeps its value.
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so callers see the data layer's
                // exception as it was raised. The same pattern is used throughout the class.
                throw;
            }
        }

        /// <summary>
        /// Inserts one entry and returns the identification number the data layer assigns. The
        /// document is then marked pending.
        /// </summary>
        public int Salvar(DireitoClasseEspecieAcao direito)
        {
            // Holds whatever the data layer returns. Any failure is rethrown, so the initial 0 is
            // never returned in place of an error.
            int numeroIdentificacaoDireitoEspecieClasse = 0;
            try
            {
                // The data object is disposed after the insert and before the document pending
                // update opens its own data object.
                using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    numeroIdentificacaoDireitoEspecieClasse = direitoClasseEspecieAcaoDados.Salvar(direito);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Uses the document number on the entry itself, so an entry bound to another
                    // document marks that other document.
                    documentoDados.AtualizarPendenciaDocumento(true, false, direito.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return numeroIdentificacaoDireitoEspecieClasse;
        }

        /// <summary>
        /// A null list is a no-op. If one deletion throws, the loop stops: earlier entries are
        /// already deleted and later ones are not.
        /// </summary>
        public void Excluir(IList<DireitoClasseEspecieAcao> direitosExclusao)
        {
            try
            {
                if (direitosExclusao != null)
                {
                    // Each entry is deleted through the single-entry overload, so its document is
                    // marked pending once per entry.
                    foreach (DireitoClasseEspecieAcao direitoExcluo in direitosExclusao)
                    {
                        Excluir(direitoExcluo);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Deletes one row, then marks its document pending. The entry needs a non-null Documento.
        /// </summary>
        public void Excluir(DireitoClasseEspecieAcao direito)
        {
            try
            {
                // The whole entry is handed to the data layer, which picks its own key fields.
                using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    direitoClasseEspecieAcaoDados.Excluir(direito);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, direito.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The pending mark uses the document number of the previous row, not of the new values.
        /// </summary>
        public void Atualizar(DireitoClasseEspecieAcao direito, DireitoClasseEspecieAcao direitoAnterior)
        {
            try
            {
                // Both versions of the row go to the data layer in one call.
                using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    direitoClasseEspecieAcaoDados.Atualizar(direito, direitoAnterior);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, direitoAnterior.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
            
        /// <summary>
        /// Returns whatever the data layer returns for a missing key. Salvar treats null as not
        /// stored.
        /// </summary>
        public DireitoClasseEspecieAcao Selecionar(long numeroSequencialDocumento, Int32 numeroIdentificacaoDireitoEspecieClasse)
        {
            try
            {
                // Passes the type-73 domain version read at construction, which is 0 for an
                // instance made with the parameterless constructor.
                using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    return direitoClasseEspecieAcaoDados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoDireitoEspecieClasse, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Returns the list the data layer builds for the document, read with the type-73 version.
        /// The one-argument constructor keeps this object as _direitos.
        /// </summary>
        public IList<DireitoClasseEspecieAcao> Listar(long numeroSequencialDocumento)
        {
            try
            {
                using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    return direitoClasseEspecieAcaoDados.Listar(numeroSequencialDocumento, _versaoDominioAtual);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an empty string when the code has no domain option.
        /// </summary>
        public String SelecionarEspecieAcaoOuCda(Int32 codigo)
        {
            String especieAcaoOuCda = string.Empty;

            // Uses the single-option overload, which reads the version stored in the field rather
            // than looking it up again.
            DetalheDominio especieAcaoOuCdaSelecionar = ListarDominios(TipoDominio.EspecieAcaoOuCdaRecibo, codigo);

            if (especieAcaoOuCdaSelecionar != null)
            {
                especieAcaoOuCda = especieAcaoOuCdaSelecionar.DescricaoOpcaoDominio;
            }

            return especieAcaoOuCda;
        }
            
        public IList<DetalheDominio> ListarEspecieAcaoOuCda()
        {
            // Unlike the single-option lookups, the list overloads re-read the domain version for
            // their own TipoDominio on each call.
            return ListarDominios(0, TipoDominio.EspecieAcaoOuCdaRecibo, TipoDominio.NaoIncluido, 0);
        }

        /// <summary>
        /// Looks up the description of a preferred-class code with the same single-option overload
        /// and type-73 version.
        /// </summary>
        public String SelecionarClasseAcaoPreferencial(Int32 codigo)
        {
            String classeAcaoPreferencial = string.Empty;

            DetalheDominio classeAcaoPreferencialSelecionar = ListarDominios(TipoDominio.IndicadorPreferencial, codigo);

            if (classeAcaoPreferencialSelecionar != null)
            {
                classeAcaoPreferencial = classeAcaoPreferencialSelecionar.DescricaoOpcaoDominio;
            }

            return classeAcaoPreferencial;
        }

        public IList<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            // Options of IndicadorPreferencial nested under ClasseAcao, with 1 and 2 as the
            // version and option arguments passed to the domain layer.
            return ListarDominios(1, TipoDominio.IndicadorPreferencial, TipoDominio.ClasseAcao, 2);
        }

        /// <summary>
        /// Takes an Int32 code, while the entry stores the indicator as Int64, so callers narrow
        /// the stored value before the lookup.
        /// </summary>
        public String SelecionarDireitoVoto(Int32 codigo)
        {
            String direitoVoto = string.Empty;

            DetalheDominio direitoVotoSelecionar = ListarDominios(TipoDominio.IndicadorDireitoVoto, codigo);

            if (direitoVotoSelecionar != null)
            {
                direitoVoto = direitoVotoSelecionar.DescricaoOpcaoDominio;
            }

            return direitoVoto;
        }

        /// <summary>
        /// Passes the same 0, NaoIncluido, 0 arguments as ListarEspecieAcaoOuCda. Only
        /// ListarClasseAcaoPreferencial passes other values.
        /// </summary>
        public IList<DetalheDominio> ListarDireitoVoto()
        {
            return ListarDominios(0, TipoDominio.IndicadorDireitoVoto, TipoDominio.NaoIncluido, 0);
        }


        /// <summary>
        /// Converts a convertibility indicator code into its description, returning an empty string
        /// when the domain has no such option.
        /// </summary>
        public String SelecionarConversibilidade(Int32 codigo)
        {
            String conversibilidade = string.Empty;

            DetalheDominio conversibilidadeSelecionar = ListarDominios(TipoDominio.IndicadorConversibilidade, codigo);

            if (conversibilidadeSelecionar != null)
            {
                conversibilidade = conversibilidadeSelecionar.DescricaoOpcaoDominio;
            }

            return conversibilidade;
        }

        public IList<DetalheDominio> ListarConversibilidade()
        {
            return ListarDominios(0, TipoDominio.IndicadorConversibilidade, TipoDominio.NaoIncluido, 0);
        }


        /// <summary>
        /// Converts a capital reimbursement indicator code into its description, returning an empty
        /// string when the domain has no such option.
        /// </summary>
        public String SelecionarDireitoReembolsoCapital(Int32 codigo)
        {
            String direitoReembolsoCapital = string.Empty;

            DetalheDominio direitoReembolsoCapitalSelecionar = ListarDominios(TipoDominio.IndicadorDireitoReembolsoCapital, codigo);

            if (direitoReembolsoCapitalSelecionar != null)
            {
                direitoReembolsoCapital = direitoReembolsoCapitalSelecionar.DescricaoOpcaoDominio;
            }

            return direitoReembolsoCapital;
        }

        public IList<DetalheDominio> ListarDireitoReembolsoCapital()
        {
            return ListarDominios(0, TipoDominio.IndicadorDireitoReembolsoCapital, TipoDominio.NaoIncluido, 0);
        }

        /// <summary>
        /// Converts a transfer restriction indicator code into its description, returning an empty
        /// string when the domain has no such option.
        /// </summary>
        public String SelecionarRestricaoCirculacao(Int32 codigo)
        {
            String restricaoCirculacao = string.Empty;

            DetalheDominio restricaoCirculacaoSelecionar = ListarDominios(TipoDominio.IndicadorRestricaoCirculacao, codigo);

            if (restricaoCirculacaoSelecionar != null)
            {
                restricaoCirculacao = restricaoCirculacaoSelecionar.DescricaoOpcaoDominio;
            }

            return restricaoCirculacao;
        }

        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            return ListarDominios(0, TipoDominio.IndicadorRestricaoCirculacao, TipoDominio.NaoIncluido, 0);
        }
                
        /// <summary>
        /// Requires a valid selection from AtribuirIndexDireitoClasseEspecieAcao. With index -1 the
        /// list access throws.
        /// </summary>
        public void ExcluirItemDireitoClasseEspecieAcao()
        {
            // The queue is created lazily, on the first removal.
            if (_direitosExclusao == null)
            {
                _direitosExclusao = new List<DireitoClasseEspecieAcao>();
            }

            // Queued before removal so Salvar can delete the stored row and skip any edit of the
            // same key.
            _direitosExclusao.Add(_direitos[_indexSelecionado]);

            _direitos.Remove(_direitos[_indexSelecionado]);

            // Clears the selection so later edits do not reach the removed entry.
            _direito = new DireitoClasseEspecieAcao();

            _indexSelecionado = -1;
            // Marks a change even during initial load, because list removals ignore
            // _carregamentoInicial.
            _houveAlteracao = true;
        }

        /// <summary>
        /// When the current entry was taken from this slot, the assignment stores the same object
        /// again. The list only changes when the current entry is a different object.
        /// </summary>
        public void AlterarItemDireitoClasseEspecieAcao()
        {
            // Replaces the list slot at the selected index with the current entry. The index must
            // be in range.
            _direitos[_indexSelecionado] = _direito;
            // Like the other list operations, this ignores _carregamentoInicial.
            _houveAlteracao = true;
        }
                
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // During initial load, fields are filled without marking the form as changed.
            // Afterwards any different value sets the flag.
            if (!_carregamentoInicial)
            {
                if (_direito.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
                {
                    _houveAlteracao = true;
                }
            }

            // Set on every call, even when the value is unchanged, so Salvar will consider the
            // current entry.
            _alterarAntesFechar = true;

            _direito.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }
        
        /// <summary>
        /// Follows the same pattern as the other setters: the change flag is raised only outside
        /// initial load, and the pending flag is always raised. This field has no validation.
        /// </summary>
        public void AtribuirNumeroIdentificacaoDireitoEspecieClasse(Int32 numeroIdentificacaoDireitoEspecieClasse)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.NumeroIdentificacaoDireitoEspecieClasse != numeroIdentificacaoDireitoEspecieClasse)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.NumeroIdentificacaoDireitoEspecieClasse = numeroIdentificacaoDireitoEspecieClasse;
        }
        

        /// <summary>
        /// Required field. Example: with _primeiroAcesso true, a call with 0 throws nothing and
        /// clears the flag. A second call with 0 then throws CAMPO_OBRIGATORIO.
        /// </summary>
        public void AtribuirCodigoEspecieAcao(Int64 codigoEspecieAcao)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.CodigoEspecieAcao != codigoEspecieAcao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.CodigoEspecieAcao = codigoEspecieAcao;

            // With the first-access flag set, the required check is skipped once and the flag is
            // cleared, so an empty form can be opened without an error.
            if (!_primeiroAcesso)
            {


                if (_direito.CodigoEspecieAcao == 0)
                {
                    // The value is stored before the check, so a rejected value still stays on the
                    // entry.
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            else
            {
                AtribuirPrimeiroAcesso(false);
            }
        }

        /// <summary>
        /// No required check: a zero class code is stored without error.
        /// </summary>
        public void AtribuirCodigoClasseAcaoPreferencial(Int64 codigoClasseAcaoPreferencial)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.CodigoClasseAcaoPreferencial != codigoClasseAcaoPreferencial)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.CodigoClasseAcaoPreferencial = codigoClasseAcaoPreferencial;
        }

        public void AtribuirPercentualTagAlong(Decimal percentualTagAlong)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.PercentualTagAlong != percentualTagAlong)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.PercentualTagAlong = percentualTagAlong;

            // The tag-along percentage is accepted with no required or range check, so its
            // validation branch never reports.
            decimal cem = Decimal.Parse("100");
        }

        /// <summary>
        /// Required field. Null and "" are rejected, while a text of only spaces passes, because
        /// the check is IsNullOrEmpty.
        /// </summary>
        public void AtribuirTextoDireitoDividendo(String textoDireitoDividendo)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.TextoDireitoDividendo != textoDireitoDividendo)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.TextoDireitoDividendo = textoDireitoDividendo;

            if (String.IsNullOrEmpty(_direito.TextoDireitoDividendo))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Only zero is rejected. Any nonzero indicator is accepted, with no check against the
        /// domain options.
        /// </summary>
        public void AtribuirIndicadorDireitoVoto(Int64 indicadorDireitoVoto)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorDireitoVoto != indicadorDireitoVoto)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.IndicadorDireitoVoto = indicadorDireitoVoto;

            if (_direito.IndicadorDireitoVoto == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
        
        /// <summary>
        /// Example: with IndicadorDireitoVoto 3, an empty description throws. With
        /// IndicadorDireitoVoto 1, the same empty description is accepted.
        /// </summary>
        public void AtribuirDescricaoVotoRestrito(String descricaoVotoRestrito)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoVotoRestrito != descricaoVotoRestrito)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.DescricaoVotoRestrito = descricaoVotoRestrito;

            // The description is required only when IndicadorDireitoVoto is 3. The indicator must
            // be assigned first, since the check reads the value already on the entry.
            if (_direito.IndicadorDireitoVoto == 3)
            {
                if (String.IsNullOrEmpty(_direito.DescricaoVotoRestrito))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Only zero is rejected. The dependent description becomes required when this indicator is
        /// 1.
        /// </summary>
        public void AtribuirIndicadorConversibilidade(Int64 indicadorConversibilidade)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorConversibilidade != indicadorConversibilidade)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.IndicadorConversibilidade = indicadorConversibilidade;

            if (_direito.IndicadorConversibilidade == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
        
        /// <summary>
        /// Example: with IndicadorConversibilidade 1 and an empty text, this call throws. With
        /// indicator 2, the empty text is stored without error.
        /// </summary>
        public void AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(String descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial != descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial = descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;


            // Required only when IndicadorConversibilidade is 1, read from the current entry.
            if (_direito.IndicadorConversibilidade == 1)
            {
                if (String.IsNullOrEmpty(_direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Only zero is rejected. A value of 1 makes the reimbursement description required.
        /// </summary>
        public void AtribuirIndicadorDireitoReembolsoCapital(Int64 indicadorDireitoReembolsoCapital)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorDireitoReembolsoCapital != indicadorDireitoReembolsoCapital)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.IndicadorDireitoReembolsoCapital = indicadorDireitoReembolsoCapital;

            if (_direito.IndicadorDireitoReembolsoCapital == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// The indicator must already be on the current entry. Assigning the description first
        /// checks it against the previous indicator value.
        /// </summary>
        public void AtribuirDescricaoCaracteristicaReembolsoCapital(String descricaoCaracteristicaReembolsoCapital)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoCaracteristicaReembolsoCapital != descricaoCaracteristicaReembolsoCapital)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.DescricaoCaracteristicaReembolsoCapital = descricaoCaracteristicaReembolsoCapital;

            // Required only when IndicadorDireitoReembolsoCapital is 1.
            if (_direito.IndicadorDireitoReembolsoCapital == 1)
            {
                if (String.IsNullOrEmpty(_direito.DescricaoCaracteristicaReembolsoCapital))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        /// <summary>
        /// Only zero is rejected. A value of 1 makes the restriction description required.
        /// </summary>
        public void AtribuirIndicadorRestricaoCirculacao(Int64 indicadorRestricaoCirculacao)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.IndicadorRestricaoCirculacao != indicadorRestricaoCirculacao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.IndicadorRestricaoCirculacao = indicadorRestricaoCirculacao;

            if (_direito.IndicadorRestricaoCirculacao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
                
        /// <summary>
        /// Reads IndicadorRestricaoCirculacao from the current entry, so it depends on the order of
        /// assignment in the same way as the other dependent descriptions.
        /// </summary>
        public void AtribuirDescricaoRestricaoCirculacao(String descricaoRestricaoCirculacao)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoRestricaoCirculacao != descricaoRestricaoCirculacao)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.DescricaoRestricaoCirculacao = descricaoRestricaoCirculacao;

            // Required only when IndicadorRestricaoCirculacao is 1.
            if (_direito.IndicadorRestricaoCirculacao == 1)
            {
                if (String.IsNullOrEmpty(_direito.DescricaoRestricaoCirculacao))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }
        
        /// <summary>
        /// Required in every case, with no dependency on any indicator.
        /// </summary>
        public void AtribuirDescricaoCondicaoAlteracaoDireito(String descricaoCondicaoAlteracaoDireito)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoCondicaoAlteracaoDireito != descricaoCondicaoAlteracaoDireito)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.DescricaoCondicaoAlteracaoDireito = descricaoCondicaoAlteracaoDireito;

            if (String.IsNullOrEmpty(_direito.DescricaoCondicaoAlteracaoDireito))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// The value is stored before the check, so an empty description stays on the entry even
        /// though the call throws.
        /// </summary>
        public void AtrubuirDescricaoOutraCaracteristicaRelevante(String descricaoOutraCaracteristicaRelevante)
        {
            if (!_carregamentoInicial)
            {
                if (_direito.DescricaoOutraCaracteristicaRelevante != descricaoOutraCaracteristicaRelevante)
                {
                    _houveAlteracao = true;
                }
            }

            _alterarAntesFechar = true;

            _direito.DescricaoOutraCaracteristicaRelevante = descricaoOutraCaracteristicaRelevante;

            // Unlike in Salvar, this field is required here.
            if (String.IsNullOrEmpty(_direito.DescricaoOutraCaracteristicaRelevante))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Changes neither flag. Marking the current entry Incluir alone does not make Salvar write
        /// it; the action is acted on only once the entry is in the list.
        /// </summary>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            _direito.TipoAcaoRealizada = tipoAcaoRealizada;
        }

        /// <summary>
        /// Appends the current entry itself to the list and starts a fresh one. Clearing
        /// _alterarAntesFechar keeps Salvar from adding the same entry a second time.
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            // Raised even during initial load and even for an entry whose fields are all blank,
            // because no validation runs here.
            _houveAlteracao = true;
            
            if (_direitos == null)
            {
                _direitos = new List<DireitoClasseEspecieAcao>();
            }
            // The list keeps this object itself. The next line then detaches the current entry
            // from it by starting a new one.
            _direitos.Add(_direito);
            _direito = new DireitoClasseEspecieAcao();
            _alterarAntesFechar = false;
        }

        /// <summary>
        /// Set to true before assigning a species code that may still be empty, so that this one
        /// call does not report a required error.
        /// </summary>
        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            _primeiroAcesso = primeiroAcesso;
        }
        
        /// <summary>
        /// A negative index deselects and leaves a new empty entry. A non-negative index must be
        /// below the list count.
        /// </summary>
        public void AtribuirIndexDireitoClasseEspecieAcao(Int32 indexSelecionado)
        {
            _direito = new DireitoClasseEspecieAcao();
            _indexSelecionado = indexSelecionado;
            if (indexSelecionado >= 0)
            {
                // The current entry becomes the list item itself, so Atribuir calls edit it in
                // place without AlterarItemDireitoClasseEspecieAcao.
                _direito = _direitos[_indexSelecionado];
            }
        }
        
        /// <summary>
        /// An index at or past the end appends. A smaller index overwrites that slot. Afterwards
        /// the selection is cleared.
        /// </summary>
        public void IncluirItem(Int32 indice)
        {
            // A negative index also takes this branch and makes the indexer throw
            // ArgumentOutOfRangeException.
            if (indice < _direitos.Count)
            {
                _direitos[indice] = _direito;
            }
            else
            {
                _direitos.Add(_direito);
            }




            // Neither _houveAlteracao nor _alterarAntesFechar is changed here. Only the current
            // entry and the selection are reset.
            _direito = new DireitoClasseEspecieAcao();
            _indexSelecionado = -1;
        }

        /// <summary>
        /// An index out of range leaves the current entry unchanged.
        /// </summary>
        public void SelecionarDireitoClasseEspecieAcao(Int32 indice)
        {
            // A negative index passes this test and throws in the indexer. _indexSelecionado is
            // not updated, so removals and replacements still act on the earlier selection.
            if (indice < _direitos.Count)
            {
                _direito = _direitos[indice];
            }
        }

        /// <summary>
        /// This and the Retornar methods below read the current entry, not a list slot. After a
        /// removal or IncluirItem they read the fresh empty entry. This one also needs a non-null
        /// Documento.
        /// </summary>
        public long RetornarNumeroSequencialDocumento()
        {
            return _direito.Documento.NumeroSequencialDocumento;
        }
        
        public Int32 RetornarNumeroIdentificacaoDireitoEspecieClasse()
        {
            return _direito.NumeroIdentificacaoDireitoEspecieClasse;
        }
        
        public Int64 RetornarCodigoEspecieAcao()
        {
            return _direito.CodigoEspecieAcao;
        }
        
        public Int64 RetornarCodigoClasseAcaoPreferencial()
        {
            return _direito.CodigoClasseAcaoPreferencial;
        }
       
        public Decimal RetornarPercentualTagAlong()
        {
            return _direito.PercentualTagAlong;
        }
        
        public String RetornarTextoDireitoDividendo()
        {
            return _direito.TextoDireitoDividendo;
        }

        public Int64 RetornarIndicadorDireitoVoto()
        {
            return _direito.IndicadorDireitoVoto;
        }
        
        public String RetornarDescricaoVotoRestrito()
        {
            return _direito.DescricaoVotoRestrito;
        }

        public Int64 RetornarIndicadorConversibilidade()
        {
            return _direito.IndicadorConversibilidade;
        }
        
        public String RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial()
        {
            return _direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial;
        }

        public Int64 RetornarIndicadorDireitoReembolsoCapital()
        {
            return _direito.IndicadorDireitoReembolsoCapital;
        }

        public String RetornarDescricaoCaracteristicaReembolsoCapital()
        {
            return _direito.DescricaoCaracteristicaReembolsoCapital;
        }

        public Int64 RetornarIndicadorRestricaoCirculacao()
        {
            return _direito.IndicadorRestricaoCirculacao;
        }
        
        public String RetornarDescricaoRestricaoCirculacao()
        {
            return _direito.DescricaoRestricaoCirculacao;
        }
        
        public String RetornarDescricaoCondicaoAlteracaoDireito()
        {
            return _direito.DescricaoCondicaoAlteracaoDireito;
        }
        
        public String RetornarDescricaoOutraCaracteristicaRelevante()
        {
            return _direito.DescricaoOutraCaracteristicaRelevante;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes the caller makes to it are seen by
        /// Salvar. It may be null.
        /// </summary>
        public IList<DireitoClasseEspecieAcao> RetornarLista()
        {
            return _direitos;
        }

        /// <summary>
        /// Returns the current entry object itself, so changes the caller makes to it reach the
        /// list whenever the entry is a selected list item.
        /// </summary>
        public DireitoClasseEspecieAcao RetornarEntidadePreenchida()
        {
            return _direito;
        }

        /// <summary>
        /// The file name is appended with a backslash, so the argument is a folder. Nothing is
        /// written when the list is null.
        /// </summary>
        public override void ExportarXml(String caminhoArquivo)
        {
            // The folder string is joined with a backslash as given, so a folder that already ends
            // in a separator gets a doubled one.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_direitos != null)
            {
                // The list is copied into a List of the entity type before it is passed to the
                // serializer.
                List<DireitoClasseEspecieAcao> direitos = new List<DireitoClasseEspecieAcao>();
                // Takes the entries in list order, so the file keeps the order shown in the form.
                foreach (DireitoClasseEspecieAcao direito in _direitos)
                {
                    direitos.Add(direito);
                }

                Serializador.SerializarXml(direitos, caminhoArquivo);
            }
        }

        /// <summary>
        /// The first parameter is parsed as int, although document numbers are long elsewhere, so a
        /// value above Int32.MaxValue throws OverflowException before any file is read. The ".xml"
        /// test is case-sensitive, so a path ending in ".XML" is treated as a folder.
        /// </summary>
        public override object ImportarXml(String caminhoArquivo, params object[] parametros)
        {
            // A path that already contains ".xml" is used as is. Otherwise it is taken as a
            // folder.
            if (!caminhoArquivo.Contains(".xml"))
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The first parameter must be the document number. It is parsed with the configured
            // culture.
            int NumeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            
            List<DireitoClasseEspecieAcao> direitoClasseEspecieAcaos = null;
            
            // Failures from reading the file or saving an entry are rethrown unchanged.
            try
            {
                // A missing file returns null without importing or throwing. A file that
                // deserializes to null throws OBJETO_DESERIALIZADO_VAZIO.
                if (File.Exists(caminhoArquivo))
                {
                    direitoClasseEspecieAcaos = Serializador.DeserializarXml<List<DireitoClasseEspecieAcao>>(caminhoArquivo);
                    if (direitoClasseEspecieAcaos != null)
                    {
                        foreach (DireitoClasseEspecieAcao direito in direitoClasseEspecieAcaos)
                        {
                            // Imported entries are bound to the target document and have their
                            // identification number zeroed, so each is stored as a new row.
                            direito.Documento.NumeroSequencialDocumento = NumeroSequencialDocumento;
                            direito.NumeroIdentificacaoDireitoEspecieClasse = 0;
                                // The action is set on each entry, but the entries are saved
                                // directly below and are never added to _direitos, so this
                                // instance's list does not show them.
                                direito.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;

                            // Each entry is inserted and its document marked pending one at a
                            // time. A failure partway leaves the earlier entries stored.
                            Salvar(direito);
                        }
                    }
                    else
                    {
                        // Raised inside the try block and rethrown by the catch below.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Returns null on every successful path, whether or not a file was found.
            return null;
        }

        /// <summary>
        /// Deletes all stored entries of the document before importing, so the file replaces the
        /// section instead of adding to it.
        /// </summary>
        public override object ImportarXmlQuadro(String caminhoArquivo, long numeroSequencialDocto)
        {
            using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
            {
                // The deletion runs before ImportarXml checks that the file exists, so a missing
                // file leaves the section empty.
                direitoClasseEspecieAcaoDados.Excluir(numeroSequencialDocto);
            }
            // The long document number is boxed into the params array, and ImportarXml reads it
            // back through its string form.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }        
        
        public override object ImportarXmlQuadroITRDFP(String caminhoArquivo, String FormularioAbrir, long numeroSequencialDocto)
        {
            // Every call throws, so this form section offers no import through this path.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Validates each listed entry by passing its fields through the Atribuir methods and
        /// turning each thrown exception into a Validador. These calls fill a separate working entry,
        /// restore the current entry afterwards and set the change flags.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Collects errors from every entry instead of stopping at the first one.
            IList<Validador> validadores = new List<Validador>();
            Validador validador = null;

            String tagGrupoQuadro = String.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();

            // The stored document supplies the type code needed to find the tag of the form group.
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            // The tag of the form group is the prefix for every field tag. Suffixes 1 to 14 follow
            // the field order used below.
            tagGrupoQuadro = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioDireitoClasseEspecieAcaoNovo2");

            // Maps each field tag to the exception type reported for it.
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tagGrupoQuadro, this._numeroSequencialDocumento);

            List<IdentificacaoRegistroErro> identificacoesRegistrosErros = null;

            identificacoesRegistrosErros = new List<IdentificacaoRegistroErro>();

            // An empty list gives a single NENHUM_REGISTRO_CADASTRADO error tagged with the group
            // itself.
            if (_direitos.Count <= 0)
            {
                // The exception is raised and caught here only so its Message becomes the error
                // text, as in the per-field blocks below.
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro;
                    // An empty list is reported with the ErroDeFormato kind on the group tag, not
                    // with ValorVazioNulo.
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    // The identification list is still empty at this point, so the record
                    // identifies no entry.
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }
            }

            // Kept so the form's current entry survives the validation pass.
            DireitoClasseEspecieAcao direitoSelecionado = _direito;
            // The working entry is shared by all the entries in the loop. Each field is
            // overwritten in turn, so a description check reads the indicator just assigned from
            // the same entry.
            _direito = new DireitoClasseEspecieAcao();
            foreach (DireitoClasseEspecieAcao direito in _direitos)
            {
                // A fresh list for each entry keeps the identifying data of one entry off the
                // errors of the next.
                identificacoesRegistrosErros = new List<IdentificacaoRegistroErro>();

                // Each entry adds its share type and class descriptions to the identifying data of
                // its errors, with "-" when a description is empty.
                if (!String.IsNullOrEmpty(direito.DescricaoEspecieAcao)) identificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "1" , direito.DescricaoEspecieAcao));
                else identificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "1", "-"));

                if (!String.IsNullOrEmpty(direito.DescricaoClasseAcaoPreferencial)) identificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "2", direito.DescricaoClasseAcaoPreferencial));
                else identificacoesRegistrosErros.Add(new IdentificacaoRegistroErro(tagGrupoQuadro + "2", "-"));
                
                // If _primeiroAcesso is set, the first entry's empty species code is not reported,
                // because this call clears the flag instead of throwing.
                try
                {
                    // The order of these calls matters. Each indicator is assigned before its
                    // dependent description, because the description checks read the indicator
                    // from the current entry.
                    AtribuirCodigoEspecieAcao(direito.CodigoEspecieAcao);
                }
                catch (Exception e)
                {
                    // Every catch block builds its record the same way, and only the tag suffix
                    // and the empty-value test change from one field to the next.
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "1";
                    // A zero or empty value is reported as ValorVazioNulo. Any other rejected
                    // value is reported as ErroDeFormato.
                    if (direito.CodigoEspecieAcao == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // This call performs no validation, so a zero class code produces no record.
                    AtribuirCodigoClasseAcaoPreferencial(direito.CodigoClasseAcaoPreferencial);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "2";
                    if (direito.CodigoClasseAcaoPreferencial == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Suffix 3 is the tag of the tag-along percentage.
                    AtribuirPercentualTagAlong(direito.PercentualTagAlong);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "3";
                    if (direito.PercentualTagAlong == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Suffix 4 is the tag of the dividend text, which is required for every entry.
                    AtribuirTextoDireitoDividendo(direito.TextoDireitoDividendo);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "4";
                    if (String.IsNullOrEmpty(direito.TextoDireitoDividendo)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Assigned before the restricted voting description, whose check reads this
                    // value.
                    AtribuirIndicadorDireitoVoto(direito.IndicadorDireitoVoto);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "5";
                    if (direito.IndicadorDireitoVoto == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Example: an entry with indicator 3 and an empty description produces a
                    // ValorVazioNulo record with suffix 6.
                    AtribuirDescricaoVotoRestrito(direito.DescricaoVotoRestrito);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "6";
                    if (String.IsNullOrEmpty(direito.DescricaoVotoRestrito)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Assigned before its dependent description, which is required only when this
                    // indicator is 1.
                    AtribuirIndicadorConversibilidade(direito.IndicadorConversibilidade);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "7";
                    if (direito.IndicadorConversibilidade == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Example: indicator 1 with a null description produces a ValorVazioNulo
                    // record with suffix 8. Any other indicator produces none.
                    AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "8";
                    if (String.IsNullOrEmpty(direito.DescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Suffix 9 is the tag of the capital reimbursement indicator. Only zero fails.
                    AtribuirIndicadorDireitoReembolsoCapital(direito.IndicadorDireitoReembolsoCapital);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "9";
                    if (direito.IndicadorDireitoReembolsoCapital == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Checked against the reimbursement indicator assigned just above for the same
                    // entry.
                    AtribuirDescricaoCaracteristicaReembolsoCapital(direito.DescricaoCaracteristicaReembolsoCapital);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "10";
                    if (String.IsNullOrEmpty(direito.DescricaoCaracteristicaReembolsoCapital)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Suffix 11 is the tag of the transfer restriction indicator. Only zero fails.
                    AtribuirIndicadorRestricaoCirculacao(direito.IndicadorRestricaoCirculacao);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "11";
                    if (direito.IndicadorRestricaoCirculacao == 0) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Checked against the restriction indicator assigned just above for the same
                    // entry.
                    AtribuirDescricaoRestricaoCirculacao(direito.DescricaoRestricaoCirculacao);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "12";
                    if (String.IsNullOrEmpty(direito.DescricaoRestricaoCirculacao)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Required for each entry, so an empty value always produces a suffix-13
                    // record.
                    AtribuirDescricaoCondicaoAlteracaoDireito(direito.DescricaoCondicaoAlteracaoDireito);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "13";
                    if (String.IsNullOrEmpty(direito.DescricaoCondicaoAlteracaoDireito)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }

                try
                {
                    // Required for each entry, so an empty value always produces a suffix-14
                    // record.
                    AtrubuirDescricaoOutraCaracteristicaRelevante(direito.DescricaoOutraCaracteristicaRelevante);
                }
                catch (Exception e)
                {
                    validador = new Validador();
                    validador.TagCampo = tagGrupoQuadro + "14";
                    if (String.IsNullOrEmpty(direito.DescricaoOutraCaracteristicaRelevante)) validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorVazioNulo);
                    else validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroDeFormato);
                    validador.MensagemExcecao = e.Message;
                    validador.OrigemExcecao = "DireitoClasseEspecieAcao";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(identificacoesRegistrosErros);
                    validadores.Add(validador);
                }
            }
            // Only the current entry is restored. The flags changed by the Atribuir calls keep
            // their new values.
            _direito = direitoSelecionado;
            
            return validadores;            
        }

        /// <summary>
        /// Looks up one option by code with the type-73 version kept in the field, passed as a
        /// string.
        /// </summary>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, Int32 codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            // The language comes from the configured culture, so the description follows the
            // user's language setting.
            DetalheDominio registroListarDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, _versaoDominioAtual.ToString(), tipoDominio,
                                                                                codigoOpcaoDominio, string.Empty, string.Empty);
            
            return registroListarDominio;
        }

        private IList<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            // This local hides the field of the same name. The version here comes from the
            // requested TipoDominio, not from type 73.
            Int16 _versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (Int32)tipoDominio).NumeroVersaoDominio.ToString());

            // The requested type's own version is passed alongside the nested-level arguments
            // received by this method.
            IList<DetalheDominio> registroListarDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, _versaoDominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return registroListarDominio;
        }

        /// <summary>
        /// Copies every stored entry of the old document into the new one as new rows. The list is
        /// read with domain version 0.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
            {
                // Copies the result into a List so that AddRange accepts any list type the data
                // layer returns.
                List<DireitoClasseEspecieAcao> lista = new List<DireitoClasseEspecieAcao>();
               lista.AddRange(direitoClasseEspecieAcaoDados.Listar(numeroSequencialDocumentoAntigo,0));
               foreach (var direitoClasseEspecieAcao in lista)
               {
                   // Only the document number is changed. The identification number read from the
                   // old document is passed to the data layer unchanged.
                   direitoClasseEspecieAcao.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                   // Each insert marks the new document pending once. Nothing here changes the
                   // in-memory list of this instance.
                   Salvar(direitoClasseEspecieAcao);
               }
            }
        }
                
        #endregion

        /// <summary>
        /// Counts the stored rows of the document without loading them.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                // Needs no domain version, unlike Selecionar and Listar.
                using (DireitoClasseEspecieAcaoDados direitoClasseEspecieAcaoDados = new DireitoClasseEspecieAcaoDados(Database, ASSINATURA_DIREITO_CLASSE_ESPECIE_ACAO))
                {
                    return direitoClasseEspecieAcaoDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
