/*
 * Keeps an editable in-memory list of treasury-held securities movement records for one document,
 * and moves that list between the database, the edit screen and XML files. A single working entity
 * receives every property write. AtribuirIndiceLista picks the record it starts from,
 * AdicionarLista puts it into the list, and Excluir moves list items to a pending-delete list.
 * Salvar then writes deletions, inserts and updates in one transaction. The _houveAlteracao flag
 * both records unsaved edits and stops ListarMovimentacaoValoresMobiliarios from reloading over
 * them. Helper methods compute final balances and average prices on the working entity, load
 * domain option lists by document version, copy records between documents and collect validation
 * errors per record.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    public class MovimentacaoValoresMobiliariosMantidosTesourariaNegocios : NegociosBase
    {
        #region Constants
        /// <summary>
        /// File name appended to the folder path by ExportarXml, and by ImportarXml when the given
        /// path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "MovimentacaoValoresMobiliariosMantidosTesouraria.xml";
        /// <summary>
        /// Signature passed to every MovimentacaoValoresMobiliariosMantidosTesourariaDados instance
        /// created in this class.
        /// </summary>
        private const string ASSINATURA_DADOS = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";
        /// <summary>
        /// Signature used to open VersaoDominioDados when the document's ControlesDominio has no
        /// entry for the requested domain type.
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        #endregion

        #region Fields
        /// <summary>
        /// Slot of the record being edited. A value of -1 (or anything lower) means the working
        /// entity is a new record to append. A value of 0 or above is the list slot that
        /// AdicionarLista overwrites.
        /// </summary>
        private int _indiceLista = -1;
        /// <summary>
        /// Slot last written by AdicionarLista and reported by RetornarIndice; stays -1 until the
        /// first successful add.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Working entity that the tracked property getters and setters read and write. It is
        /// replaced by AtribuirIndiceLista and, during VerificarErros, by each stored record in
        /// turn.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesouraria _entidadeMovimentacaoValores = new MovimentacaoValoresMobiliariosMantidosTesouraria();
        /// <summary>
        /// Records removed through Excluir. Salvar deletes them from the database before writing
        /// the remaining list, then clears this list.
        /// </summary>
        private List<MovimentacaoValoresMobiliariosMantidosTesouraria> _listaMovimentacaoValoresExcluidos = new List<MovimentacaoValoresMobiliariosMantidosTesouraria>();
        /// <summary>
        /// Records shown for editing. Filled from the database or from XML, and changed through
        /// AdicionarLista and Excluir.
        /// </summary>
        private List<MovimentacaoValoresMobiliariosMantidosTesouraria> _listaMovimentacaoValores = new List<MovimentacaoValoresMobiliariosMantidosTesouraria>();
        /// <summary>
        /// While true, IndicarAlteracao reports no change, so pushing loaded values through the
        /// setters does not mark the form as modified.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Document whose records are handled. It is used for loading, for domain versions, for the
        /// pending-status update in Salvar and for the error group lookup in VerificarErros.
        /// </summary>
        private Documento _documento = new Documento();
        /// <summary>
        /// Raised by the setters, AdicionarLista and Excluir, and cleared by Salvar. While true,
        /// ListarMovimentacaoValoresMobiliarios returns the in-memory list instead of reloading.
        /// </summary>
        private bool _houveAlteracao = false;
        #endregion

        #region Properties
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Identifier of the working record: 0 makes Salvar insert it, any other value makes Salvar
        /// update it. Unlike the other setters, this one does not touch change tracking.
        /// </summary>
        public int NumeroIdentificacaoValorMobiliarioMantidoTerouraria
        {
            get { return _entidadeMovimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria; }
            set { _entidadeMovimentacaoValores.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = value; }
        }

        /// <summary>
        ///  Propriedade que associará o Exercício Social de referência.
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return _entidadeMovimentacaoValores.ExercicioSocial; }
            set
            {
                // The flag is raised only through IndicarAlteracao, so only outside initial
                // loading and only by a value that differs; the new value is stored either way.
                // The setters below follow the same pattern.
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ExercicioSocial, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ExercicioSocial = value;
            }
        }

        /// <summary>
        /// Propriedae que associa a espécie de ação
        /// </summary>
        public int CodigoEspecieAcao
        {
            get { return _entidadeMovimentacaoValores.CodigoEspecieAcao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.CodigoEspecieAcao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.CodigoEspecieAcao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o valor mobiliario
        /// </summary>
        public int CodigoValorMobiliario
        {
            get { return _entidadeMovimentacaoValores.CodigoValorMobiliario; }
            set 
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.CodigoValorMobiliario, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.CodigoValorMobiliario = value; 
            }
        }

        /// <summary>
        /// Propriedae que associa o código de especie classe acao preferencial
        /// </summary>
        public int CodigoClasseAcaoPreferencial
        {
            get { return _entidadeMovimentacaoValores.CodigoClasseAcaoPreferencial; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.CodigoClasseAcaoPreferencial, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.CodigoClasseAcaoPreferencial = value;
            }
        }

        /// <summary>
        /// Propriedae que associa a descrição do valor mobilário
        /// </summary>
        public string DescricaoValorMobiliario
        {
            get { return _entidadeMovimentacaoValores.DescricaoValorMobiliario; }
            set 
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.DescricaoValorMobiliario, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.DescricaoValorMobiliario = value; 
            }
        }

        /// <summary>
        /// Propriedae que associa a quantidade física saldo inicial
        /// </summary>
        public long QuantidadeFisicaSaldoInicial
        {
            get { return _entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o valor total do saldo inicial
        /// </summary>
        public decimal ValorTotalSaldoInicial
        {
            get { return _entidadeMovimentacaoValores.ValorTotalSaldoInicial; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorTotalSaldoInicial, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorTotalSaldoInicial = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o preco medio do saldo inicial
        /// </summary>
        public decimal ValorPrecoMedioSaldoInicial
        {
            get { return _entidadeMovimentacaoValores.ValorPrecoMedioSaldoInicial; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorPrecoMedioSaldoInicial, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorPrecoMedioSaldoInicial = value;
            }
        }

        /// <summary>
        /// Propriedae que associa a quantidade física aquisição
        /// </summary>
        public long QuantidadeFisicaAquisicao
        {
            get { return _entidadeMovimentacaoValores.QuantidadeFisicaAquisicao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.QuantidadeFisicaAquisicao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.QuantidadeFisicaAquisicao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o valor total de aquisicao
        /// </summary>
        public decimal ValorTotalAquisicao
        {
            get { return _entidadeMovimentacaoValores.ValorTotalAquisicao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorTotalAquisicao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorTotalAquisicao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o preco medio de aquisicao
        /// </summary>
        public decimal ValorPrecoMedioAquisicao
        {
            get { return _entidadeMovimentacaoValores.ValorPrecoMedioAquisicao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorPrecoMedioAquisicao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorPrecoMedioAquisicao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa a quantidade fisica de alienacao
        /// </summary>
        public long QuantidadeFisicaAlienacao
        {
            get { return _entidadeMovimentacaoValores.QuantidadeFisicaAlienacao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.QuantidadeFisicaAlienacao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.QuantidadeFisicaAlienacao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o valor total de alienacao
        /// </summary>
        public decimal ValorTotalAlienacao
        {
            get { return _entidadeMovimentacaoValores.ValorTotalAlienacao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorTotalAlienacao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorTotalAlienacao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa o preco medio de alienacao
        /// </summary>
        public decimal ValorPrecoMedioAlienacao
        {
            get { return _entidadeMovimentacaoValores.ValorPrecoMedioAlienacao; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorPrecoMedioAlienacao, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorPrecoMedioAlienacao = value;
            }
        }

        /// <summary>
        /// Propriedae que associa a quantidade fisica cancelamento
        /// </summary>
        public long QuantidadeFisicaCancelamento
        {
            get { return _entidadeMovimentacaoValores.QuantidadeFisicaCancelamento; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.QuantidadeFisicaCancelamento, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.QuantidadeFisicaCancelamento = value;
            }
        }

        /// <summary>
        /// Propriedae que associa a quantidade fisica saldo final
        /// </summary>
        public long QuantidadeFisicaSaldoFinal
        {
            get { return _entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal = value;
                // After storing the value, runs ValidarQuantidadeFisicaSaldoFinal, the same check
                // VerificarErros runs for each stored record.
                this.ValidarQuantidadeFisicaSaldoFinal();
            }
        }

        /// <summary>
        /// Propriedae que associa o valor total cancelamento
        /// </summary>
        public decimal ValorTotalCancelamento
        {
            get { return _entidadeMovimentacaoValores.ValorTotalCancelamento; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorTotalCancelamento, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorTotalCancelamento = value;
            }
        }

        /// <summary>
        /// PRopriedade que associa o preco medio cancelamento
        /// </summary>
        public decimal ValorPrecoMedioCancelamento
        {
            get { return _entidadeMovimentacaoValores.ValorPrecoMedioCancelamento; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorPrecoMedioCancelamento, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorPrecoMedioCancelamento = value;
            }
        }

        /// <summary>
        /// PRopriedade que associa o valor total do saldo final
        /// </summary>
        public decimal ValorTotalSaldoFinal
        {
            get { return _entidadeMovimentacaoValores.ValorTotalSaldoFinal; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorTotalSaldoFinal, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorTotalSaldoFinal = value;
                // After storing the value, runs ValidarValorMobiliarioSaldoFinal, the check
                // VerificarErros also applies to each stored record.
                this.ValidarValorMobiliarioSaldoFinal();
            }

        }

        /// <summary>
        /// Propriedae que associa o preco medio do saldo final
        /// </summary>
        public decimal ValorPrecoMedioSaldoFinal
        {
            get { return _entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal; }
            set
            {
                if (IndicarAlteracao(_entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal, value))
                    _houveAlteracao = true;
                _entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal = value;
                // After storing the value, runs ValidarPrecoMedioSaldoFinal, the check
                // VerificarErros also applies to each stored record.
                this.ValidarPrecoMedioSaldoFinal();
            }

        }

        #endregion

        #region Constructor

        /// <summary>
        /// Carrega uma instancia da classe MovimentacaoValoresMobiliariosMantidosTesouraria.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador do documento.</param>
        public MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(long numeroSequencialDocumento)
        {
            // Loads the document once and assigns the same instance to both _documento and the
            // working entity's FormularioReferencia, then fills the list from the database.
            // _houveAlteracao is still false here, so the load always runs.
            _entidadeMovimentacaoValores.FormularioReferencia.Documento = _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
            this.ListarMovimentacaoValoresMobiliarios();
        }

        public MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Same as the single-argument constructor, except that onlyEnet is passed to
            // DocumentoNegocios when the document is retrieved.
            _entidadeMovimentacaoValores.FormularioReferencia.Documento = _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            this.ListarMovimentacaoValoresMobiliarios();
        }

        /// <summary>
        /// Construtor default da classe MovimentacaoValoresMobiliariosMantidosTesouraria.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesourariaNegocios()
        {
            // Only the working entity gets a new Documento here. _documento keeps its own
            // field-initialized instance, a different object, and the record list stays empty.
            _entidadeMovimentacaoValores.FormularioReferencia.Documento = new Documento();
        }
        #endregion

        #region Public
        /// <summary>
        /// Metodo responsavel por adicionar o objeto na lista de objetos
        /// </summary>
        public void AdicionarLista()
        {
            // Needs a chosen exercise and security code, and the duplicate check must pass.
            // ValidarRegistroExistente throws ParametroInvalidoExcecao rather than returning
            // false, so a duplicate leaves the method before the flag below is set.
            if (this.IsCamposPreenchidos_ExSocial() && ValidarRegistroExistente())
            {
                // CompareTo(-1).Equals(1) is true for any index above -1. Example: while editing
                // slot 2, CompareTo returns 1, so slot 2 is replaced and becomes the selected
                // line. With -1, CompareTo returns 0 and the entity is appended.
                if (_indiceLista.CompareTo(-1).Equals(1))
                {
                    _linhaSelecionada = _indiceLista;
                    this._listaMovimentacaoValores[_indiceLista] = _entidadeMovimentacaoValores;
                }
                else
                {
                    this._listaMovimentacaoValores.Add(_entidadeMovimentacaoValores);
                    // The appended entity is the last element, so its slot is Count - 1; for
                    // example, 4 once the list has grown to 5 items.
                    _linhaSelecionada = _listaMovimentacaoValores.Count - 1;
                }
            }
            // Set even when the required fields are missing and nothing was stored.
            _houveAlteracao = true;
        }

        /// <summary>
        /// Slot written by the last successful AdicionarLista, or -1 if none has succeeded.
        /// </summary>
        public int RetornarIndice()
        {
            return _linhaSelecionada;
        }

        /// <summary>
        /// Metodo que atribui o indice da lista e carrega a entidade correspondente
        /// </summary>
        /// <param name="indice"> Indice </param>
        public void AtribuirIndiceLista(int indice)
        {
            // Stored first so that AdicionarLista later knows whether to overwrite this slot or
            // append.
            _indiceLista = indice;
            if (indice.CompareTo(-1).Equals(1))
            {
                _entidadeMovimentacaoValores = null;
                // Builds a new entity from the stored record, so property writes go to that new
                // instance while the list slot still holds the stored record until AdicionarLista
                // writes the edited one back. An index beyond the list throws
                // ArgumentOutOfRangeException.
                _entidadeMovimentacaoValores = new MovimentacaoValoresMobiliariosMantidosTesouraria( _listaMovimentacaoValores[_indiceLista]);
            }
            else
            {
                // Starts a new record bound to the current document, using the entity constructor
                // that takes a Documento.
                _entidadeMovimentacaoValores = new MovimentacaoValoresMobiliariosMantidosTesouraria(_documento);
            }
        }

        /// <summary>
        /// Metodo que exclui item da lista
        /// </summary>
        /// <param name="indice"></param>
        public void Excluir(int indice)
        {
            // The record goes to the pending deletions before it leaves the list, so Salvar can
            // still delete it. An out-of-range index throws on this first line and leaves both
            // lists unchanged.
            _listaMovimentacaoValoresExcluidos.Add(_listaMovimentacaoValores[indice]);
            _listaMovimentacaoValores.RemoveAt(indice);
            _houveAlteracao = true;
        }
        #endregion

        #region private

        /// <summary>
        /// Método para verificar se algum dos valores da entidade foram preenchidos.
        /// </summary>
        /// <returns>Resultado da verificação dos campos da entidade.</returns>
        private bool IsCamposPreenchidos()
        {
            return (!_entidadeMovimentacaoValores.ValorTotalAlienacao.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorTotalAquisicao.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorTotalCancelamento.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorTotalSaldoFinal.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorTotalSaldoInicial.Equals(decimal.Zero))
                ||
                    (!_entidadeMovimentacaoValores.ValorPrecoMedioAlienacao.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorPrecoMedioAquisicao.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorPrecoMedioCancelamento.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal.Equals(decimal.Zero)
                    || !_entidadeMovimentacaoValores.ValorPrecoMedioSaldoInicial.Equals(decimal.Zero))
                ||
                    (!_entidadeMovimentacaoValores.QuantidadeFisicaAlienacao.Equals(0L)
                    || !_entidadeMovimentacaoValores.QuantidadeFisicaAquisicao.Equals(0L)
                    || !_entidadeMovimentacaoValores.QuantidadeFisicaCancelamento.Equals(0L)
                    || !_entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal.Equals(0L)
                    || !_entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial.Equals(0L))
                ;

        }

        private bool IsCamposPreenchidos_ExSocial()
        {
            // Both the exercise sequence number and the security code must be non-zero for the
            // entry to be accepted.
            if (_entidadeMovimentacaoValores.ExercicioSocial.NumeroSequencialExercicioSocial == 0 || _entidadeMovimentacaoValores.CodigoValorMobiliario == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Dominios

        public List<ExercicioSocial> ListarExercicioSocial()
        {
            List<ExercicioSocial> listaExercicioSocial = new List<ExercicioSocial>();

            // The ExercicioSocialNegocios instance is disposed after listing. The returned
            // collection is cast to List, so it must already be a List<ExercicioSocial> or the
            // cast throws InvalidCastException.
            using (ExercicioSocialNegocios exercicioSocialNegocios = new ExercicioSocialNegocios(_documento))
            {
                listaExercicioSocial = (List<ExercicioSocial>)exercicioSocialNegocios.ListarExercicios();
            }

            return listaExercicioSocial;
        }

        public List<DetalheDominio> ListarValorMobiliario()
        {
            // Wraps the options from ListaValorMobiliario in a new List for callers that need the
            // concrete type.
            return new List<DetalheDominio>(ListaValorMobiliario());
        }

        /// <summary>
        ///  Métodos que realiza a consulta dos domínios
        /// </summary>
        /// <param name="tipoDominio">Tipo de domínio que será pesquisado</param>
        /// <param name="tipoDominioRecursivo">Tipo de domínio recursivo</param>
        /// <param name="codigoSelecionado">Opção de domínio que será pesquisada na aplicação</param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> detalheDominio;

            DominioNegocios clDominio = new DominioNegocios();
            // The version that RetornarDominioAtual reports for this document and domain is
            // converted through ToString and Convert.ToInt16, so a value beyond short range throws
            // OverflowException.
            short versaoDominio = Convert.ToInt16(clDominio.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            // The same version is passed as both the current and the recursive domain version,
            // with codigoSelecionado as the recursive option filter.
            detalheDominio = clDominio.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return detalheDominio;
        }
        public IList<DetalheDominio> ListaValorMobiliario()
        {
            // Issuer category and participant type are read from this document's reference form
            // and narrowed to short for the domain queries.
            FormularioReferenciaNegocios formularioReferencia = new FormularioReferenciaNegocios(_documento.NumeroSequencialDocumento);
            short categoriaEmissor = 0;
            short tipoParticipante = 0;
            categoriaEmissor = Convert.ToInt16(formularioReferencia.RetornarCategoriaEmissor());
            tipoParticipante = Convert.ToInt16(formularioReferencia.RetornarTipoParticipante());

            List<DetalheDominio> listaValorMobiliario = new List<DetalheDominio>();

            // Chooses which security options are offered, according to the participant type. Any
            // type not matched below gets an empty list.
            if (tipoParticipante == (int)TipoParticipante.Companhia)
            {
                // Companies get InformacoesContabeisBalanco options filtered by their issuer
                // category.
                listaValorMobiliario.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleCategoriaEmissor, categoriaEmissor));
            }
            else if (tipoParticipante == (int)TipoParticipante.IndividuoInstituicao)
            {
                // Individuals and institutions get InformacoesContabeisBalanco options filtered by
                // participant type rather than by issuer category.
                listaValorMobiliario.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleTipoParticipanteFR, tipoParticipante));
            }
            else if (tipoParticipante == (int)TipoParticipante.Administrador)
            {
                List<DetalheDominio> listaTemp = new List<DetalheDominio>();
                listaTemp.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleCategoriaEmissor, categoriaEmissor));
                foreach (DetalheDominio detalhe in listaTemp)
                {
                    // Keeps only options with codes 19 and 20 from the category-filtered list; the
                    // AdmFundoInvestimento branch below applies the same filter.
                    if (detalhe.Dominio.CodigoOpcao == 19 || detalhe.Dominio.CodigoOpcao == 20)
                    {
                        listaValorMobiliario.Add(detalhe);
                    }
                }
            }
            else if (tipoParticipante == (int)TipoParticipante.AdmFundoInvestimento)
            {
                List<DetalheDominio> listaTemp = new List<DetalheDominio>();
                listaTemp.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleCategoriaEmissor, categoriaEmissor));
                foreach (DetalheDominio detalhe in listaTemp)
                {
                    if (detalhe.Dominio.CodigoOpcao == 19 || detalhe.Dominio.CodigoOpcao == 20)
                    {
                        listaValorMobiliario.Add(detalhe);
                    }
                }

            }
            else if (tipoParticipante == (int)TipoParticipante.FundoInvestimento)
            {
                // Investment funds use the same participant-type filter as individuals and
                // institutions.
                listaValorMobiliario.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleTipoParticipanteFR, tipoParticipante));
            }
            else if (tipoParticipante == (int)TipoParticipante.Securitizadora)
            {
                // Securitization companies get both lists appended, the category-based options
                // first and the participant-type options after them.
                listaValorMobiliario.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleCategoriaEmissor, categoriaEmissor));
                listaValorMobiliario.AddRange(ListarDominios(TipoDominio.InformacoesContabeisBalanco, TipoDominio.ControleTipoParticipanteFR, tipoParticipante));
            }

            return listaValorMobiliario;
        }

        public List<DetalheDominio> ListarEspecieAcao()
        {
            // Passing 0 as the recursive version makes the four-argument ListarDominios use the
            // current EspecieAcao version on the recursive side too. Option 1 of
            // InformacoesContabeisBalanco is the recursive selection.
            return ListarDominios(TipoDominio.EspecieAcao, TipoDominio.InformacoesContabeisBalanco, 0, (short)1);
        }

        public List<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            // Same pattern: recursive version 0, listing ClasseAcaoPreferencial options linked to
            // option 2 of EspecieAcao.
            return ListarDominios(TipoDominio.ClasseAcaoPreferencial, TipoDominio.EspecieAcao, 0, (short)2);
        }

        #endregion

        #region Listar
        /// <summary>
        /// Metodo que recupera as informações do Banco de acordo com o Documento pesquisado
        /// </summary>
        /// <returns>Lista de movimentações do documento</returns>
        public List<MovimentacaoValoresMobiliariosMantidosTesouraria> ListarMovimentacaoValoresMobiliarios()
        {
            // Reloads only when nothing is pending, so unsaved edits in the list are not replaced.
            // With pending changes, the current list is returned as it is.
            if (!_houveAlteracao)
            {
                _listaMovimentacaoValores = new List<MovimentacaoValoresMobiliariosMantidosTesouraria>();
                using (MovimentacaoValoresMobiliariosMantidosTesourariaDados movimentacaoValoresDados = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(Database, ASSINATURA_DADOS))
                {
                    // Reads all stored records of this document through the data class, which is
                    // disposed right after.
                    _listaMovimentacaoValores.AddRange(movimentacaoValoresDados.Listar(_documento.NumeroSequencialDocumento));
                }

                // The document's exercises are loaded once and matched to each record by sequence
                // number.
                List<ExercicioSocial> listaExercicioSocial = new List<ExercicioSocial>(new ExercicioSocialNegocios(_documento).ListarExercicios());

                for (int i = 0; i < _listaMovimentacaoValores.Count; i++)
                {
                    // Find runs the delegate before the loop advances, so i refers to the current
                    // record when the comparison runs.
                    ExercicioSocial exercicioTemp = listaExercicioSocial.Find
                    (
                        delegate(ExercicioSocial exercicio)
                        {
                            return exercicio.NumeroSequencialExercicioSocial == _listaMovimentacaoValores[i].ExercicioSocial.NumeroSequencialExercicioSocial;
                        }
                    );

                    // A record whose exercise number has no match keeps the exercise object that
                    // came from the database.
                    if (exercicioTemp != null)
                    {
                        // For exercise number 1 only, the start and end dates are replaced with
                        // those from DataUltimaInformacaoContabilNegocios for this document. The
                        // document number passes through int.Parse, so a number beyond int range
                        // throws.
                        if (exercicioTemp.NumeroSequencialExercicioSocial == 1)
                        {
                            DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios(int.Parse(_documento.NumeroSequencialDocumento.ToString()), 1);
                            exercicioTemp.DataInicioExercicioSocial = dataUltimaInformacaoContabilNegocios.RetornarDataInicio();
                            exercicioTemp.DataFimExercicioSocial = dataUltimaInformacaoContabilNegocios.RetornarDataFim();
                        }
                        // Assigns the object from the shared exercise list, so records with the
                        // same exercise number end up referring to the same instance.
                        _listaMovimentacaoValores[i].ExercicioSocial = exercicioTemp;
                    }
                }
            }
            return _listaMovimentacaoValores;
        }
        /// <summary>
        /// Métodos que realiza a consulta dos domínios
        /// </summary>
        /// <param name="tipoDominio">Tipo de domínio que será pesquisado</param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // Takes the version from the document's ControlesDominio entry for this domain type.
            // Without such an entry, it uses the latest version stored for that type.
            int versaoDominioCorrente = 0;
            ControleDominio controleDominio = null;
            controleDominio = this._documento.ControlesDominio.Find
            (
                delegate(ControleDominio CD)
                {
                    return CD.CodigoDominio == (int)tipoDominio;
                }
            );
            if (controleDominio == null)
            {
                VersaoDominio ultimaVersao = new VersaoDominio();
                using (VersaoDominioDados dados = new VersaoDominioDados(this.Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    ultimaVersao = dados.SelecionarUltimaVersao(tipoDominio);
                }
                versaoDominioCorrente = ultimaVersao.NumeroVersaoDominio;
            }
            else
            {
                versaoDominioCorrente = controleDominio.NumeroVersaoDominio;
            }

            DominioNegocios dominios = new DominioNegocios();
            // Lists every option of the domain without a recursive filter: recursive version 0,
            // TipoDominio.Nenhum and option 0.
            IList<DetalheDominio> detDominio = dominios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioCorrente, 0, tipoDominio, TipoDominio.Nenhum, 0);
            return detDominio;
        }
        /// <summary>
        /// Métodos que realiza a consulta dos domínios
        /// </summary>
        /// <param name="tipoDominio">Tipo de domínio que será pesquisado</param>
        /// <param name="versaoDominioRecursivo">Versão de domínio recursivo</param>
        /// <param name="opcaoDominioRecursivo">Opção de domínio recursivo</param>
        /// <returns></returns>
        private List<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            // Same version lookup as the single-argument overload: the document's ControlesDominio
            // entry first, then the latest stored version.
            int versaoDominioCorrente = 0;
            ControleDominio controleDominio = null;
            controleDominio = this._documento.ControlesDominio.Find
            (
                delegate(ControleDominio CD)
                {
                    return CD.CodigoDominio == (int)tipoDominio;
                }
            );
            if (controleDominio == null)
            {
                VersaoDominio ultimaVersao = new VersaoDominio();
                using (VersaoDominioDados dados = new VersaoDominioDados(this.Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    ultimaVersao = dados.SelecionarUltimaVersao(tipoDominio);
                }
                versaoDominioCorrente = ultimaVersao.NumeroVersaoDominio;
            }
            else
            {
                versaoDominioCorrente = controleDominio.NumeroVersaoDominio;
            }
            // A recursive version of 0 means the current version is used for it too. Example: with
            // EspecieAcao at version 3 and 0 passed in, both versions sent to ListarDominios are
            // 3.
            if (versaoDominioRecursivo == 0)
            {
                versaoDominioRecursivo = versaoDominioCorrente;
            }

            DominioNegocios dominios = new DominioNegocios();
            List<DetalheDominio> detDominio = new List<DetalheDominio>(dominios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioCorrente, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo));
            return detDominio;
        }

        #endregion

        /// <summary>
        /// Método que recupera a escala de moeda
        /// </summary>
        /// <returns></returns>
        public string RecuperarEscalaMoeda()
        {
            // Options of ControleInformacoesFinanceiras at the version the document uses for that
            // domain.
            List<DetalheDominio> listaEscalaMoeda = new List<DetalheDominio>(this.ListarDominios(TipoDominio.ControleInformacoesFinanceiras));
            // Picks the option whose code equals the document's CodigoEscalaMoeda. With no match,
            // Find returns null and the next line throws NullReferenceException.
            DetalheDominio detalheEscalaMoeda = listaEscalaMoeda.Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda; });
            return detalheEscalaMoeda.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Reports a change only when not loading, when no change is recorded yet, and when the
        /// boxed values differ under object.Equals. Example: QuantidadeFisicaAquisicao going from 0
        /// to 10 during editing returns true. Once the flag is set, later calls return false, which
        /// leaves it true. The new value is the receiver of Equals, so assigning a null string
        /// while tracking is active throws NullReferenceException.
        /// </summary>
        private bool IndicarAlteracao(object valorPersistido, object novoValor)
        {
            if (!this._carregamentoInicial && !this._houveAlteracao && !novoValor.Equals(valorPersistido))
                return true;
            return false;
        }

        #region Salvar/Excluir

        /// <summary>
        /// Metodo para excluir os dados baseado no numero do registro da NORROVIO.
        /// </summary>
        /// <param name="numeroSequencialRegistroNORROVIO">Numero do registro NORROVIO</param>
        public void ExcluirTodos(int numeroSequencialRegistroNORROVIO)
        {
            // This overload is chosen for an int argument and the one below for a long. Both
            // delete directly through the data class, with no transaction started in this class.
            using (MovimentacaoValoresMobiliariosMantidosTesourariaDados dados = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(this.Database, ASSINATURA_DADOS))
            {
                dados.ExcluirTodos(numeroSequencialRegistroNORROVIO);
            }
        }

        /// <summary>
        /// Metodo para excluir os dados baseado no numero seguencia do documento.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            using (MovimentacaoValoresMobiliariosMantidosTesourariaDados dados = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(this.Database, ASSINATURA_DADOS))
            {
                // Removes every stored record of the given document through the data class.
                dados.ExcluirTodos(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Metodo para inserir os dados
        /// </summary>
        public void Salvar()
        {
            // Deletions, inserts, updates and the document status update share one
            // TransactionScope. Leaving the block without Complete rolls them back.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
            {
                using (MovimentacaoValoresMobiliariosMantidosTesourariaDados dados = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(this.Database, ASSINATURA_DADOS))
                {
                    // Pending deletions are written first, then the remaining list.
                    foreach (MovimentacaoValoresMobiliariosMantidosTesouraria mvmt in _listaMovimentacaoValoresExcluidos)
                        dados.Excluir(mvmt);

                    foreach (MovimentacaoValoresMobiliariosMantidosTesouraria mvmt in _listaMovimentacaoValores)
                    {
                        // An identifier of 0 marks a record that was never stored, such as one
                        // added in the form or imported with a reset identifier, so it is
                        // inserted. Example: identifier 0 leads to Inserir, identifier 57 leads to
                        // Atualizar.
                        if (0.Equals(mvmt.NumeroIdentificacaoValorMobiliarioMantidoTerouraria))
                            dados.Inserir(mvmt);
                        else
                            dados.Atualizar(mvmt);
                    }
                    // These in-memory resets happen before the status update and Complete. If a
                    // later step throws, the database work is rolled back, but the flag and the
                    // deletion list stay cleared.
                    _houveAlteracao = false;
                    _listaMovimentacaoValoresExcluidos.Clear();
                }
                if (_documento != null)
                { 
                    // Updates the document's pending status inside the same transaction, using
                    // this instance's document number.
                    this.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }
                scope.Complete();
            }
        }


        #endregion
        #region Reaproveitar Formulario
        /// <summary>
        /// Replica os dados do FR anterior para o novo FR criado
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número do documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número do documento antigo(o qual será replicado)</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Runs the exercise check for the new document before any record is read or copied.
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);
            using (MovimentacaoValoresMobiliariosMantidosTesourariaDados movTDados = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(this.Database, ASSINATURA_DADOS))
            {
                // The old document's records are read once. Each one is then retargeted and
                // inserted in turn, without a TransactionScope opened here.
                List<MovimentacaoValoresMobiliariosMantidosTesouraria> listaMovimentacaoValoresTesoura = movTDados.Listar(numeroSequencialDocumentoAntigo);

                // When VerificarNovaVersaoFRE holds for this pair of documents, every record is
                // copied with its exercise number unchanged.
                if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (MovimentacaoValoresMobiliariosMantidosTesouraria d in listaMovimentacaoValoresTesoura)
                    {
                        // Both the exercise's document and the record's own document are pointed
                        // at the new document before insertion.
                        d.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        d.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        movTDados.Inserir(d);
                    }
                }
                else
                {
                    foreach (MovimentacaoValoresMobiliariosMantidosTesouraria d in listaMovimentacaoValoresTesoura)
                    {

                        // Otherwise records move one exercise forward: a record on the last
                        // exercise only when ExisteExecicioSocial3 is set, and one on the
                        // penultimate exercise only when ExisteExecicioSocial4 is set. Records on
                        // any other exercise, or whose flag is unset, are not copied. Example: a
                        // record on exercise n with its flag set is inserted on n + 1.
                        if (d.ExercicioSocial.NumeroSequencialExercicioSocial == (int)ExercicioSocialEnum.UltimoExercicio && ExisteExecicioSocial3)
                        {

                            d.ExercicioSocial.NumeroSequencialExercicioSocial = d.ExercicioSocial.NumeroSequencialExercicioSocial + 1;
                            d.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            d.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            movTDados.Inserir(d);

                        }
                        else if (d.ExercicioSocial.NumeroSequencialExercicioSocial == (int)ExercicioSocialEnum.PenultimoExercicio && ExisteExecicioSocial4)
                        {

                            d.ExercicioSocial.NumeroSequencialExercicioSocial = d.ExercicioSocial.NumeroSequencialExercicioSocial + 1;
                            d.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            d.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            movTDados.Inserir(d);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retorna a Quantidade de registros
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador sequencial do documento</param>
        /// <returns>Quantidade de Registros</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (MovimentacaoValoresMobiliariosMantidosTesourariaDados dadosAtivoRealizavelLongoPra = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(this.Database, ASSINATURA_DADOS))
                {
                    // The catch below rethrows with a bare throw, which keeps the original stack
                    // trace and leaves handling to the caller.
                    return dadosAtivoRealizavelLongoPra.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                /*Responsabilidade do método que chamou este*/
                throw;
            }
        }

        #endregion

        #region Métodos para validação/conferência

        /// <summary>
        /// Metodo responsavel por verificar se os campos de ID estao duplicados
        /// </summary>
        private bool ValidarRegistroExistente()
        {
            // Counts list records whose preferred class, exercise, species and security code equal
            // the working entity's, and whose descriptions are equal or both null or empty. It
            // throws on the second match and otherwise returns true. Example: a working entity
            // that already sits in the list counts as one match, so one more equal record makes
            // the count 2 and throws.
            MovimentacaoValoresMobiliariosMantidosTesouraria entidadeComparacao;
            int contadorRegistro = 0;
            for (int i = 0; i < _listaMovimentacaoValores.Count; i++)
            {
                entidadeComparacao = _listaMovimentacaoValores[i];
                // Treats null and "" as the same description; the == comparison below would count
                // them as different.
                Boolean isVazios = string.IsNullOrEmpty(entidadeComparacao.DescricaoValorMobiliario) && string.IsNullOrEmpty(_entidadeMovimentacaoValores.DescricaoValorMobiliario);

                if (entidadeComparacao.CodigoClasseAcaoPreferencial.Equals(_entidadeMovimentacaoValores.CodigoClasseAcaoPreferencial)
                    && entidadeComparacao.ExercicioSocial.NumeroSequencialExercicioSocial.Equals(_entidadeMovimentacaoValores.ExercicioSocial.NumeroSequencialExercicioSocial)
                    && entidadeComparacao.CodigoEspecieAcao.Equals(_entidadeMovimentacaoValores.CodigoEspecieAcao)
                    && entidadeComparacao.CodigoValorMobiliario.Equals(_entidadeMovimentacaoValores.CodigoValorMobiliario)
                    && (isVazios || entidadeComparacao.DescricaoValorMobiliario == _entidadeMovimentacaoValores.DescricaoValorMobiliario))
                {
                    contadorRegistro++;
                    if (contadorRegistro > 1)
                        throw new ParametroInvalidoExcecao("REGISTRO_DUPLICADO_NA_LISTA");
                }
            }
            return true;
        }

        /// <summary>
        /// Método para validar o preco medio do saldo final.
        /// </summary>
        private void ValidarPrecoMedioSaldoFinal()
        {
        }

        /// <summary>
        /// Método para validar a quantidade de saldo final.
        /// </summary>
        private void ValidarQuantidadeFisicaSaldoFinal()
        {
        }


        /// <summary>
        /// Metodo responsavel por realizar o calculo do total do saldo final
        /// </summary>
        public long RetornarSaldoFinalQuantidade()
        {
            long quantidadeFisicaSaldoFinal;
            // Final quantity = initial + acquired - (sold + cancelled). Example: 100 + 50 - (30 +
            // 20) = 100. The result is written straight into the entity, bypassing the property
            // setter, so its change tracking and validation call do not run.
            quantidadeFisicaSaldoFinal = _entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial + _entidadeMovimentacaoValores.QuantidadeFisicaAquisicao 
                                       - (_entidadeMovimentacaoValores.QuantidadeFisicaAlienacao + _entidadeMovimentacaoValores.QuantidadeFisicaCancelamento);
            _entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal = quantidadeFisicaSaldoFinal;
            return quantidadeFisicaSaldoFinal ;
        }

        /// <summary>
        /// Metodo responsavel por realizar o calculo do total do saldo final
        /// </summary>
        public string RetornarSaldoFinalValor()
        {
            decimal valorTotalSaldoFinal;
            // Same formula for values. Example: 1000.00 + 234.567 - (0 + 0) = 1234.567.
            valorTotalSaldoFinal = _entidadeMovimentacaoValores.ValorTotalSaldoInicial + _entidadeMovimentacaoValores.ValorTotalAquisicao
                                  - (_entidadeMovimentacaoValores.ValorTotalAlienacao + _entidadeMovimentacaoValores.ValorTotalCancelamento);
            // Rounds by formatting to two decimals with group separators in the current culture
            // and parsing the text back. Example: 1234.567 is stored as 1234.57, and the caller
            // receives "1,234.57" in a culture that uses those separators.
            this._entidadeMovimentacaoValores.ValorTotalSaldoFinal = Convert.ToDecimal(valorTotalSaldoFinal.ToString("#,##0.00"));
            return valorTotalSaldoFinal.ToString("#,##0.00");
        }

        /// <summary>
        /// Metodo responsavel por realizar o calculo do Preco Medio do Saldo Inicial
        /// </summary>
        public string RetornarPrecoMedioSaldoInicial()
        {
            decimal precoMedioSaldoInicial = 0;
            // A zero quantity leaves the price at 0.00 instead of dividing by zero. Example:
            // 1500.00 / 400 = 3.75.
            if (_entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial != 0)
            {
               precoMedioSaldoInicial = _entidadeMovimentacaoValores.ValorTotalSaldoInicial/_entidadeMovimentacaoValores.QuantidadeFisicaSaldoInicial;
            }
            // Stored rounded through the same format-and-parse step as the final value, directly
            // on the entity without change tracking.
            this._entidadeMovimentacaoValores.ValorPrecoMedioSaldoInicial = Convert.ToDecimal(precoMedioSaldoInicial.ToString("#,##0.00"));
            return precoMedioSaldoInicial.ToString("#,##0.00");
        }

        /// <summary>
        /// Metodo responsavel por realizar o calculo do Preco Medio de Aquisicao
        /// </summary>
        public string RetornarPrecoMedioAquisicao()
        {
            decimal precoMedioAquisicao = 0;
            // A zero acquired quantity yields 0.00. Example: 2000.00 / 300 = 6.666..., which is
            // stored as 6.67.
            if (_entidadeMovimentacaoValores.QuantidadeFisicaAquisicao != 0)
            {
                precoMedioAquisicao =_entidadeMovimentacaoValores.ValorTotalAquisicao/_entidadeMovimentacaoValores.QuantidadeFisicaAquisicao;
            }
            this._entidadeMovimentacaoValores.ValorPrecoMedioAquisicao = Convert.ToDecimal(precoMedioAquisicao.ToString("#,##0.00"));
            return precoMedioAquisicao.ToString("#,##0.00");
        }

        /// <summary>
        /// Metodo responsavel por realizar o calculo do Preco Medio de Alienacao
        /// </summary>
        public string RetornarPrecoMedioAlienacao()
        {
            decimal precoMedioAlienacao = 0;
            // A zero sold quantity yields 0.00; otherwise the average is total value divided by
            // quantity.
            if (_entidadeMovimentacaoValores.QuantidadeFisicaAlienacao != 0)
            {
               precoMedioAlienacao = _entidadeMovimentacaoValores.ValorTotalAlienacao/_entidadeMovimentacaoValores.QuantidadeFisicaAlienacao;
            }
            this._entidadeMovimentacaoValores.ValorPrecoMedioAlienacao = Convert.ToDecimal(precoMedioAlienacao.ToString("#,##0.00"));
            return precoMedioAlienacao.ToString("#,##0.00");
        }

        /// <summary>
        /// Metodo responsavel por realizar o calculo do Preco Medio do cancelamento
        /// </summary>
        public string RetornarPrecoMedioCancelamento()
        {
            decimal precoMedioCancelamento = 0;
            // A zero cancelled quantity yields 0.00; otherwise the average is total value divided
            // by quantity.
            if (_entidadeMovimentacaoValores.QuantidadeFisicaCancelamento != 0)
            {
                precoMedioCancelamento = _entidadeMovimentacaoValores.ValorTotalCancelamento/_entidadeMovimentacaoValores.QuantidadeFisicaCancelamento;
            }
            this._entidadeMovimentacaoValores.ValorPrecoMedioCancelamento = Convert.ToDecimal(precoMedioCancelamento.ToString("#,##0.00"));
            return precoMedioCancelamento.ToString("#,##0.00");
        }

        /// <summary>
        /// Metodo responsavel por realizar o calculo do Preco Medio do Saldo Final
        /// </summary>
        public string RetornarPrecoMedioSaldoFinal()
        {
            decimal precoMedioSaldoFinal = 0;
            if (_entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal != 0)
            {
               // Uses the stored final quantity and value. RetornarSaldoFinalQuantidade and
               // RetornarSaldoFinalValor must run first if the price should reflect freshly
               // computed totals.
               precoMedioSaldoFinal =  _entidadeMovimentacaoValores.ValorTotalSaldoFinal/_entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal;
            }
            this._entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal = Convert.ToDecimal(precoMedioSaldoFinal.ToString("#,##0.00"));
            return precoMedioSaldoFinal.ToString("#,##0.00");
        }

        /// <summary>
        /// Metodo para retornar o Codigo Valor Mobiliario 
        /// </summary>
        public int RetornarCodigoValorMobiliario()
        {
            return _entidadeMovimentacaoValores.CodigoValorMobiliario;
        }

        /// <summary>
        /// Metodo para retornar o Codigo da especie ação
        /// </summary>
        public int RetornarCodigoEspecieAcao()
        {
            return _entidadeMovimentacaoValores.CodigoEspecieAcao;
        }

        /// <summary>
        /// Método para validar o valor mobiliario do saldo final.
        /// </summary>
        private void ValidarValorMobiliarioSaldoFinal()
        {
        }

        #endregion

        #region Xml's

        /// <summary>
        /// Função para exportar os dados de Movimentação Valores Mobiliarios Mantidos em Tesouraria para um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde deverá ser salvo o arquivo XML.</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Appends a backslash and the fixed file name, so caminhoArquivo is expected to be a
            // folder.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            // With a null list, no file is written and no exception is raised.
            if (_listaMovimentacaoValores != null)
            {
                Serializador.SerializarXml<List<MovimentacaoValoresMobiliariosMantidosTesouraria>>(_listaMovimentacaoValores, caminhoArquivo);
            }
        }

        /// <summary>
        /// Função para importar os dados de Movimentação Valores Mobiliarios Mantidos em Tesouraria de um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho de onde o arquivo XML será localizado.</param>
        /// <returns>Não tem retorno</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" anywhere is used as the file itself; any other path is
            // treated as a folder.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // The document number comes from the first extra argument, parsed with int.Parse and
            // Idioma.Cultura. A missing argument throws IndexOutOfRangeException, and a value
            // beyond int range throws.
            long numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            try
            {
                // Replaces the in-memory list entirely with the deserialized records.
                _listaMovimentacaoValores = Serializador.DeserializarXml<List<MovimentacaoValoresMobiliariosMantidosTesouraria>>(caminhoArquivo);

                if (_listaMovimentacaoValores != null)
                {
            foreach (MovimentacaoValoresMobiliariosMantidosTesouraria mvmt in _listaMovimentacaoValores)
            {
                // Points each record at the target document and resets its identifier to 0, so
                // Salvar inserts every record as a new row.
                mvmt.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                mvmt.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;      
            }
                    
            // Salvar also deletes any records still pending deletion. Its status update uses
            // _documento's number, not the number parsed above.
            this.Salvar();
                }
                else
                {
                    // A file that deserializes to null is rejected with ValorInvalidoExcecao.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the stack trace for the caller.
                throw;
            }

            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
           
            // Deletes the document's existing rows first, in a call of its own outside Salvar's
            // transaction, so the import replaces the data rather than adding to it.
            using (MovimentacaoValoresMobiliariosMantidosTesourariaDados dados = new MovimentacaoValoresMobiliariosMantidosTesourariaDados(Database, ASSINATURA_DADOS))
            {
                dados.ExcluirTodos(numeroSequencialDocto);
            }
            
            // Passes the document number as the extra argument that ImportarXml parses.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo,string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Verificar Erros
        /// <summary>
        /// Returns one Validador for each problem found: an empty list, plus any exception raised
        /// by the per-record checks, each tagged with a field code and the record values gathered
        /// so far.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listaErros = new List<Validador>();
            List<IdentificacaoRegistroErro> listaIdentificacaoRegistroErro = null;
            string grupoQuadroCampoBdHD = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Group code for this form in the document. It is used as the prefix of most field
            // codes below and to obtain the message type through RetornaExcecao.
            grupoQuadroCampoBdHD = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria");
            GrupoQuadroCampoNegocios grupanao = new GrupoQuadroCampoNegocios(grupoQuadroCampoBdHD, _documento.NumeroSequencialDocumento);

            //Validação para verificar se Existe alguma Movimentação Valores Mobiliários em Tesouraria
            try
            {
               // An empty list produces one error. The per-record loop then has nothing to check.
               if (!(_listaMovimentacaoValores.Count > 0))
                throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO"); 
            }
            catch (Exception ex)
            {
                listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD, TipoVerificacaoErro.vaiGerarExcessao), "ValorMobiliarioMantidoTesouraria", "2_19_5"));
            }

                foreach(MovimentacaoValoresMobiliariosMantidosTesouraria d in _listaMovimentacaoValores)
                {
                    // Replaces the working entity with each stored record in turn, so after this
                    // method the property setters write into the last record of the list.
                    _entidadeMovimentacaoValores = d;
                    // One identification list per record, shared by all four checks. An error
                    // carries the entries added by that check and by the checks before it.
                    listaIdentificacaoRegistroErro = new List<IdentificacaoRegistroErro>();
                
                //Valida Preco Medio Saldo Final
                    try 
                    {   
                    listaIdentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(grupoQuadroCampoBdHD + "3_8", _entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal.ToString()));                    
                    ValidarPrecoMedioSaldoFinal();
                }
                    catch (Exception ex) 
                    {
                        // A zero value selects vaiGerarValorZeroZerado; any other value selects
                        // vaiGerarExcessao.
                        if (_entidadeMovimentacaoValores.ValorPrecoMedioSaldoFinal == decimal.Zero)
                    {
                        listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD + "3_8", TipoVerificacaoErro.vaiGerarValorZeroZerado), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", grupoQuadroCampoBdHD + "3_8", listaIdentificacaoRegistroErro));
                    }
                    else
                        {
                            listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD + "3_8", TipoVerificacaoErro.vaiGerarExcessao), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", grupoQuadroCampoBdHD + "3_8", listaIdentificacaoRegistroErro));
                        }
                    }
                //Validar Quantidade Fisica Saldo Final
                    try
                    { listaIdentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(grupoQuadroCampoBdHD + "3_8", _entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal.ToString()));                    
                        ValidarQuantidadeFisicaSaldoFinal(); 
                    }
                    catch (Exception ex)
                {
                    // The long quantity is compared with decimal.Zero after implicit conversion.
                    // Zero selects the zero-value message type.
                    if (_entidadeMovimentacaoValores.QuantidadeFisicaSaldoFinal == decimal.Zero)
                    {
                        listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD + "3_8", TipoVerificacaoErro.vaiGerarValorZeroZerado), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", grupoQuadroCampoBdHD + "3_8", listaIdentificacaoRegistroErro));
                    }
                    else
                        {
                            listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD + "3_8", TipoVerificacaoErro.vaiGerarExcessao), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", grupoQuadroCampoBdHD + "3_8", listaIdentificacaoRegistroErro));
                        }
                    }
                    //Validar registro duplicado
                    try 
                {
                        listaIdentificacaoRegistroErro.Add(new IdentificacaoRegistroErro(grupoQuadroCampoBdHD + "2_3", _entidadeMovimentacaoValores.DescricaoValorMobiliario));
                        // The record being checked is in the list and matches itself once, so a
                        // single other equal record raises the duplicate error here.
                        ValidarRegistroExistente();
                } 
                    catch (Exception ex)
                    {
                    // An empty or null description selects the zero-value message type; any text
                    // selects the exception type.
                    if (string.IsNullOrEmpty(_entidadeMovimentacaoValores.DescricaoValorMobiliario))
                    {
                        listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD + "2_3", TipoVerificacaoErro.vaiGerarValorZeroZerado), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", grupoQuadroCampoBdHD + "2_3", listaIdentificacaoRegistroErro));
                    }
                    else
                        {
                            listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao(grupoQuadroCampoBdHD + "2_3", TipoVerificacaoErro.vaiGerarExcessao), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", grupoQuadroCampoBdHD + "2_3", listaIdentificacaoRegistroErro));
                        }
                    }
                    //Validar Valor Mobiliario Saldo Final
                    try 
                {
                        // This check uses the fixed code "1_1_4_5" without the group prefix,
                        // unlike the other checks.
                        listaIdentificacaoRegistroErro.Add(new IdentificacaoRegistroErro("1_1_4_5", _entidadeMovimentacaoValores.ValorTotalSaldoFinal.ToString()));
                        ValidarValorMobiliarioSaldoFinal();
                    }
                    catch (Exception ex) 
                        {
                            if (_entidadeMovimentacaoValores.ValorTotalSaldoFinal == decimal.Zero)
                            {
                                listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao("1_1_4_5", TipoVerificacaoErro.vaiGerarValorZeroZerado), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", "1_1_4_5", listaIdentificacaoRegistroErro));
                            }
                            else
                            {
                                listaErros.Add(new Validador(ex.Message, grupanao.RetornaExcecao("1_1_4_5", TipoVerificacaoErro.vaiGerarExcessao), "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", "1_1_4_5", listaIdentificacaoRegistroErro));
                            }
                        }
                }
            
            // The errors are only returned; nothing is saved or thrown by this method.
            return listaErros;
        }
        #endregion
    }
}
