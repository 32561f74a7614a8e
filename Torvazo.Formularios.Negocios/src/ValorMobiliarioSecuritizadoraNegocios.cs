/*
 * Keeps the editable list of securities of a securitization form and writes it to the database;
 * each security has named emissions, and each emission has comma-separated series. A grid works on
 * mirror rows. AtribuirLinhaSelecionada copies a row into the current mirror, the Atribuir methods
 * edit it, and the Validar methods look for duplicates. SalvarItemValorMobiliarioSecuritizadora
 * then rebuilds the entity tree from the mirror and queues dropped emissions and series for
 * deletion. Salvar deletes the queued records, inserts or updates securities, emissions and
 * series, and moves validation ids to the new keys. Export and import carry the list through
 * numbered XML files, and the reuse methods bring a prior document's data forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.Collections;
using Torvazo.Formularios.Excecoes;
using System.Xml;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Instances carry state from one call to the next: the selected row, the current mirror and
    /// entity, the three deletion queues and the change flag. Calls on one instance therefore
    /// follow an order. A row is selected with AtribuirLinhaSelecionada before it is edited,
    /// committed with SalvarItemValorMobiliarioSecuritizadora, and everything is written with
    /// Salvar.
    /// </summary>
    [Serializable]
    public class ValorMobiliarioSecuritizadoraNegocios : NegociosBase
    {
        /// <summary>
        /// Document whose sequential number is stamped on each security before saving. It is also
        /// the key when the validations of deleted records are removed, and it is passed to the
        /// financial-data helpers. The listing constructor replaces a null lookup result with a
        /// blank Documento.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Mirror rows shown in the grid, one per security, each holding the display texts plus the
        /// entity itself; Salvar takes the entities to save from these rows. The listing
        /// constructor, the parameterless constructor and ReaproveitarValorMobiliarioSecuritizadora
        /// fill it. It stays null after the constructor called with listar false and after the one
        /// that takes a Documento.
        /// </summary>
        private List<EntidadeEspelhoValorMobiliarioSecuritizadora> _listaEntidadeEspelhoValorMobiliarioSecuritizadora;

        /// <summary>
        /// Signature handed to every data-access object of the securities, emissions and series
        /// tables in this class; it is passed on as is and never inspected here.
        /// </summary>
        private const string ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// Signature handed only to DocumentoDados when Salvar updates the document's pending
        /// state.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// Prefix of the batch files. ExportarXml writes, and ImportarXml reads,
        /// ValorMobiliarioSecuritizadora_001.xml, _002.xml and so on in the chosen folder, with the
        /// counter formatted as three digits.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ValorMobiliarioSecuritizadora";
        /// <summary>
        /// File name of the serialized validation list that ImportarXml looks for next to the batch
        /// files when it is given a folder.
        /// </summary>
        private const string NOME_ARQUIVO_VALIDACAO_XML = "ValidacaoSec.xml";

        /// <summary> 
        /// Construtor que seleciona
        /// </summary>
        public ValorMobiliarioSecuritizadoraNegocios(long numeroSequencialDocumento)
            : this(numeroSequencialDocumento, true, null)
        {
        }

        /// <summary> 
        /// Construtor que seleciona
        /// </summary>
        public ValorMobiliarioSecuritizadoraNegocios(long numeroSequencialDocumento, List<Validacao> validacoes)
            : this(numeroSequencialDocumento, true, validacoes)
        {
        }

        /// <summary> 
        /// Construtor que seleciona
        /// </summary>
        public ValorMobiliarioSecuritizadoraNegocios(long numeroSequencialDocumento, bool listar)
            : this(numeroSequencialDocumento, listar, null)
        {
        }

        /// <summary>
        /// Entity of the row being edited. After an existing row is selected, this is the same
        /// object as the current mirror's entity, so the Atribuir methods that write here also
        /// change the mirror. For a new row (-1) the two are separate objects.
        /// </summary>
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora = null;
        /// <summary>
        /// Securities as loaded from, or about to be written to, the database. Outside an import
        /// Salvar rebuilds it from the mirror rows, ExportarXml walks it, and ImportarXml replaces
        /// it with each deserialized batch in turn.
        /// </summary>
        private List<ValorMobiliarioSecuritizadora> _valoresMobiliarioFSE = null;
        /// <summary>
        /// Securities removed from the grid by RemoverItemValorMobiliarioSecuritizadora; Salvar
        /// deletes them, with their validations, before anything is inserted or updated.
        /// </summary>
        private List<ValorMobiliarioSecuritizadora> _listaExclusaoValoresMobiliarioFSE = null;
        /// <summary>
        /// Emissions that ConverterEntidadeEspelho dropped because their name no longer appears in
        /// the mirror's Emissoes; Salvar deletes them and their validations.
        /// </summary>
        private List<EmissaoValorMobiliario> _listaExclusaoEmissao = null;
        /// <summary>
        /// Series dropped the same way when their name left the comma-separated text of their
        /// emission; Salvar deletes them and their validations.
        /// </summary>
        private List<SerieEmissaoValorMobiliario> _listaExclusaoSerie = null;
        /// <summary>
        /// Set only by the listing constructor, under the condition tested there; Salvar saves it
        /// with the document number and TipoDocumento.SecAnual.
        /// </summary>
        private List<Validacao> _listaValidacao = null;

        /// <summary> 
        /// Construtor que seleciona
        /// </summary>
        public ValorMobiliarioSecuritizadoraNegocios(long numeroSequencialDocumento, bool listar, List<Validacao> validacoes)
        {
            // The entity, list and document exist before any lookup, so later steps find objects
            // even when the lookups below return nothing.
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            _valoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
            _documento = new Documento();
            // Used only to count the validation records already stored for the document; that
            // count decides whether the validations passed in are kept.
            ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios();

            //salvar apenas se v for nulo ou númeroSequencial diferente de 0 e se tiver algo salvo
            if (numeroSequencialDocumento == 0 || numeroSequencialDocumento > 0
                && (validacaoSECNegocios.RetornarQuantidadeRegistros(numeroSequencialDocumento) > 0))
            {
                // The validations are kept for document 0, or for a positive document whose stored
                // validation count is above zero. Since && binds tighter than ||, the count is
                // queried only for positive numbers, and a negative number never keeps them.
                // Example: document 12 with no stored records leaves _listaValidacao null, so
                // Salvar falls back to the list passed to it.
                _listaValidacao = validacoes;
            }

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The stored document replaces the blank one. A null result is handled twice below:
            // the base class's Documento falls back to a blank document, and _documento is reset
            // to a blank one after the listing.
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumento);

            // Documento is the member inherited from NegociosBase, separate from the _documento
            // field. It is filled only when it is still null, so a value already set there is
            // kept.
            if (Documento == null)
            {
                Documento = _documento;

                if (Documento == null)
                {
                    Documento = new Documento();
                }
            }

            // The domain lists are filled before Listar and ConverterEntidadeEspelho run, because
            // the conversion looks up the type and regime descriptions in them. A code with no
            // entry gets an empty description.
            _listaDetalheDominioRegimeFiduciario.AddRange(ListarDominios(TipoDominio.RegimeFiduciario));
            _listaDetalheDominioValoresMobiliarios.AddRange(ListarDominios(TipoDominio.ValorMobiliarioSecuritizadora));

            if (listar)
            {
                // Listar brings each security with its emissions and their series. One mirror row
                // is then built per security, in the order the data layer returned them.
                _valoresMobiliarioFSE = Listar(numeroSequencialDocumento);
                _listaEntidadeEspelhoValorMobiliarioSecuritizadora = new List<EntidadeEspelhoValorMobiliarioSecuritizadora>();
                _listaEntidadeEspelhoValorMobiliarioSecuritizadora = ConverterEntidadeEspelho(_valoresMobiliarioFSE);
            }

            // Each listing starts with empty deletion queues.
            // RemoverItemValorMobiliarioSecuritizadora and ConverterEntidadeEspelho fill them, and
            // Salvar reads them.
            _listaExclusaoValoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
            _listaExclusaoEmissao = new List<EmissaoValorMobiliario>();
            _listaExclusaoSerie = new List<SerieEmissaoValorMobiliario>();

            // Listar hands back whatever the data layer returns, which may be null. An empty list
            // keeps the loops in Salvar, ExportarXml and AtribuirNumeroSequencialDocumento from
            // failing on it.
            if (_valoresMobiliarioFSE == null)
            {
                _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
                _valoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
            }

            if (_documento == null)
            {
                _documento = new Documento();
            }

            // Links the edited entity to the loaded document, so RetornarNumeroSequencialDocumento
            // and the pending-flag update at the end of Salvar read this document's number.
            _valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento = _documento;
        }

        /// <summary> 
        /// Construtor que seleciona
        /// </summary>
        public ValorMobiliarioSecuritizadoraNegocios(Documento documento, int codigoIdentificacao)
        {
            // Builds only the stored list, filtered by codigoIdentificacao. Unlike the listing
            // constructor it creates no mirror rows and no deletion queues, and it does not look
            // up validations.
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            _valoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
            
            _listaDetalheDominioRegimeFiduciario.AddRange(ListarDominios(TipoDominio.RegimeFiduciario));
            _listaDetalheDominioValoresMobiliarios.AddRange(ListarDominios(TipoDominio.ValorMobiliarioSecuritizadora));

            // false is passed for the ordering flag. codigoIdentificacao goes to the data layer as
            // the filter, which the one-argument Listar sets to 0.
            _valoresMobiliarioFSE = Listar(documento.NumeroSequencialDocumento, false, codigoIdentificacao);

            // Both the edited entity's form and _documento point at the caller's Documento object,
            // so a number changed on that object later is seen here too.
            _valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento = documento;
            _documento = documento;
        }

        /// <summary> 
        /// Construtor que não seleciona
        /// </summary>
        public ValorMobiliarioSecuritizadoraNegocios()
        {
            // Starts with blank state and reads no securities; only the domain lists come from the
            // database. Rows are added later, for example through
            // ReaproveitarValorMobiliarioSecuritizadora or
            // AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora.
            _documento = new Documento();
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            _valoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
            _listaEntidadeEspelhoValorMobiliarioSecuritizadora = new List<EntidadeEspelhoValorMobiliarioSecuritizadora>();

            _listaExclusaoValoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
            _listaExclusaoEmissao = new List<EmissaoValorMobiliario>();
            _listaExclusaoSerie = new List<SerieEmissaoValorMobiliario>();

            _listaDetalheDominioRegimeFiduciario.AddRange(ListarDominios(TipoDominio.RegimeFiduciario));
            _listaDetalheDominioValoresMobiliarios.AddRange(ListarDominios(TipoDominio.ValorMobiliarioSecuritizadora));
        }

        #region "Manutenção da Lista"

        /// <summary>
        /// Raised by each edit method and by opening a new row. It is cleared only at the end of a
        /// Salvar that raised no exception.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Position of the edited row in the mirror list. -1 means a new row:
        /// SalvarItemValorMobiliarioSecuritizadora then appends instead of replacing, and the
        /// cross-row duplicate check skips no row.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Mirror of the row being edited. Emissoes and Series are parallel lists: the series at a
        /// position belong to the emission at the same position, and the methods here index both
        /// lists with the same number.
        /// </summary>
        private EntidadeEspelhoValorMobiliarioSecuritizadora _entidadeEspelhoValorMobiliarioSecuritizadora = new EntidadeEspelhoValorMobiliarioSecuritizadora();
        /// <summary>
        /// True while ImportarXml runs. Salvar then keeps the batch already in
        /// _valoresMobiliarioFSE instead of rebuilding it from the grid, skips every existence
        /// lookup so each record is inserted, and does not save the validations passed to it.
        /// </summary>
        private bool _importar = false;

        // Dominios
        private List<DetalheDominio> _listaDetalheDominioValoresMobiliarios = new List<DetalheDominio>();
        /// <summary>
        /// Both domain lists are filled once per instance by the constructors and are searched
        /// linearly by option code.
        /// </summary>
        private List<DetalheDominio> _listaDetalheDominioRegimeFiduciario = new List<DetalheDominio>();

        /// <summary>
        /// Retorna a descrição do dominio
        /// </summary>
        /// <param name="detalhes">lista de DetalheDominio</param>
        /// <param name="codigoOpcao">código da opção</param>
        /// <returns>descrição do dominio</returns>
        public string RetornarDescricaoDetalheDominio(List<DetalheDominio> detalhes, int codigoOpcao)
        {
            // Walks the given list and returns the description of the first detail whose option
            // code matches. An empty list or no match gives an empty string, which is then what
            // the grid shows.
            string descricao = string.Empty;
            foreach (DetalheDominio item in detalhes)
            {
                if (item.Dominio.CodigoOpcao == codigoOpcao)
                {
                    descricao = item.DescricaoOpcaoDominio;
                    break;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Retorna a descrição do dominio regime fiduciario
        /// </summary>
        /// <param name="codigoOpcao">código da opção</param>
        /// <param name="sigla">indica se quer retorna a sigla ou a descrição</param>
        /// <returns>descrição ou sigla do dominio</returns>
        public string RetornarDescricaoRegimeFiduciario(int codigoOpcao, bool sigla)
        {
            // Same first-match search, over the regime list. sigla selects SiglaOpcaoDominio
            // instead of DescricaoOpcaoDominio, and no match returns an empty string.
            string descricao = string.Empty;
            foreach (DetalheDominio item in _listaDetalheDominioRegimeFiduciario)
            {
                if (item.Dominio.CodigoOpcao == codigoOpcao)
                {
                    if (sigla)
                    {
                        descricao = item.SiglaOpcaoDominio;
                    }
                    else
                    {
                        descricao = item.DescricaoOpcaoDominio;
                    }
                    break;
                }
            }

            return descricao;
        }

        /// <summary>
        /// Retorna a descrição do dominio valor mobiliario securitizadora
        /// </summary>
        /// <param name="codigoOpcao">código da opção</param>
        /// <param name="sigla">indica se quer retorna a sigla ou a descrição</param>
        /// <returns>descrição ou sigla do dominio</returns>
        public string RetornarDescricaoValorMobiliarioSecuritizadora(int codigoOpcao, bool sigla)
        {
            // Same search over the security-type list, with the same sigla switch and the same
            // empty result when nothing matches.
            string descricao = string.Empty;
            foreach (DetalheDominio item in _listaDetalheDominioValoresMobiliarios)
            {
                if (item.Dominio.CodigoOpcao == codigoOpcao)
                {
                    if (sigla)
                    {
                        descricao = item.SiglaOpcaoDominio;
                    }
                    else
                    {
                        descricao = item.DescricaoOpcaoDominio;
                    }
                    break;
                }
            }

            return descricao;
        }

        /// <summary>
        ///  Retorna se houve alteração
        /// </summary>
        /// <returns></returns>
        public bool RetornarHouveAlteracao()
        {
            return _houveAlteracao;
        }

        /// <summary>
        /// AtribuirLinhaSelecionada
        /// </summary>
        /// <param name="linhasSelecionadas"></param>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            // -1 starts a new row: a fresh mirror and a separate fresh entity. The change flag is
            // raised even before anything has been typed.
            if (linhaSelecionada == -1)
            {
                _entidadeEspelhoValorMobiliarioSecuritizadora = new EntidadeEspelhoValorMobiliarioSecuritizadora();
                _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
                _linhaSelecionada = linhaSelecionada;
                _houveAlteracao = true;
            }
            else if(_listaEntidadeEspelhoValorMobiliarioSecuritizadora.Count >= linhaSelecionada)
            {
                _entidadeEspelhoValorMobiliarioSecuritizadora = new EntidadeEspelhoValorMobiliarioSecuritizadora();
                // The row is not edited in place. ConverterEntidadeEspelhoParaEntidadeEspelho
                // builds a new mirror with its own emission and series lists, and the grid row
                // changes only when SalvarItemValorMobiliarioSecuritizadora writes the result
                // back.
                _entidadeEspelhoValorMobiliarioSecuritizadora = ConverterEntidadeEspelhoParaEntidadeEspelho(_listaEntidadeEspelhoValorMobiliarioSecuritizadora[linhaSelecionada]);
                // From here on the edited entity is the copy's own entity, so the Atribuir methods
                // and the mirror stay in step.
                _valorMobiliarioSecuritizadora = _entidadeEspelhoValorMobiliarioSecuritizadora.ValorMobiliarioSecuritizadora;
                _linhaSelecionada = linhaSelecionada;
            }
        }

        /// <summary>
        /// AtribuirEmissao
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirEmissao(string valor, int indice)
        {
            // The value is stored before the check, so an empty first emission is still written
            // into slot 0 before ValorInvalidoExcecao("CAMPO_OBRIGATORIO") is raised. Only slot 0
            // is required, and the index must already exist in Emissoes.
            _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes[indice] = valor;
            if (indice == 0 && string.IsNullOrEmpty(valor))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// AtribuirSerie
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirSerie(string valor, int indice)
        {
            // Stores the comma-separated series text of the emission at the same index without
            // checking it. Name lengths are checked separately, by ValidarTamanhoSerie, during
            // file import.
            _entidadeEspelhoValorMobiliarioSecuritizadora.Series[indice] = valor;
        }

        /// <summary>
        /// RetornarEmissao
        /// </summary>
        public string RetornarEmissao(int indice)
        {
            // Returns the raw slot text, which is an empty string for a padding slot.
            return _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes[indice];
        }

        /// <summary>
        /// RetornarSerie
        /// </summary>
        /// <returns></returns>
        public string RetornarSerie(int indice)
        {
            return _entidadeEspelhoValorMobiliarioSecuritizadora.Series[indice];
        }

        /// <summary>
        /// Retornar Linha Selecionada
        /// </summary>
        /// <returns>O índice da linha selecionada </returns>
        public int RetornarLinhaSelecionada()
        {
            return _linhaSelecionada;
        }

        /// <summary>
        /// Removea da lista o item selecionado
        /// </summary>
        public void RemoverItemValorMobiliarioSecuritizadora()
        {
            // With no selection nothing is removed, yet the change flag below is still raised.
            if (_linhaSelecionada > -1)
            {
                // The entity queued for deletion is the current mirror's entity.
                // AtribuirLinhaSelecionada copied it from the selected row and it carries that
                // row's id, so Salvar can delete the stored record by that id.
                if ((_listaEntidadeEspelhoValorMobiliarioSecuritizadora.Count > 0)
                    && (_linhaSelecionada < _listaEntidadeEspelhoValorMobiliarioSecuritizadora.Count))
                {
                    //insere na lista de excluidos
                    _listaExclusaoValoresMobiliarioFSE.Add(_entidadeEspelhoValorMobiliarioSecuritizadora.ValorMobiliarioSecuritizadora);

                    //exclui da lista
                    _listaEntidadeEspelhoValorMobiliarioSecuritizadora.RemoveAt(_linhaSelecionada);

                    //ajusta o indice selecionado
                    if (_listaEntidadeEspelhoValorMobiliarioSecuritizadora.Count > 0)
                    {
                        // Selection moves to the previous row, or stays at 0 when the first row
                        // was removed. Example: with rows 0 to 2, removing row 2 selects row 1.
                        // Removing row 0 selects the row that moved into position 0. Removing the
                        // only row gives -1.
                        if (_linhaSelecionada > 0)
                        {
                            _linhaSelecionada = _linhaSelecionada - 1;
                        }
                        else
                        {
                            _linhaSelecionada = 0;
                        }
                    }
                    else
                    {
                        _linhaSelecionada = -1;
                    }
                }

                // Reloads the mirror and entity from the new selection; with -1 this opens a blank
                // new row.
                AtribuirLinhaSelecionada(_linhaSelecionada);
            }
            _houveAlteracao = true;
        }

        /// <summary>
        /// Valida duplicidade de valor mobiliario emissoes series
        /// </summary>
        public string ValidarDuplicidadeValorMobiliarioEmissoesSerie()
        {
            // Compares the current mirror with every other row of the same security type; the
            // regime is not compared. For each pair of equal non-empty emissions it splits both
            // series texts on commas and returns at the first shared name. Example: row 0 has type
            // 5, emission "1" and series "A,B". A new row of type 5 with emission "1" and series
            // "B" returns the message built from row 0's type text, "1" and "B". An empty result
            // means no clash.
            string mensagem = "";
            List<string> emissoes = _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes;
            List<string> series = _entidadeEspelhoValorMobiliarioSecuritizadora.Series;

            //percorre os valores mobiliários da lista
            for (int i = 0; i < _listaEntidadeEspelhoValorMobiliarioSecuritizadora.Count; i++)
            {
                //somente se o indice selecionado for diferente do i
                if (_linhaSelecionada != i)
                {
                    //se o tipo de valor mobiliário for o mesmo
                    if (_listaEntidadeEspelhoValorMobiliarioSecuritizadora[i].ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario == _entidadeEspelhoValorMobiliarioSecuritizadora.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario)
                    {
                        //percorre as emissões e séries do valor mobiliario da lista
                        for (int j = 0; j < _listaEntidadeEspelhoValorMobiliarioSecuritizadora[i].Emissoes.Count; j++)
                        {
                            //percorre as emissões e series do valor mobiliario atual
                            for (int k = 0; k < emissoes.Count; k++)
                            {
                                // Blank slots are skipped on both sides, so padding entries never
                                // clash.
                                if ((!string.IsNullOrEmpty(_listaEntidadeEspelhoValorMobiliarioSecuritizadora[i].Emissoes[j])) &&
                                    (!string.IsNullOrEmpty(emissoes[k])))
                                {
                                    //verifica se já existe a emissao
                                    if (_listaEntidadeEspelhoValorMobiliarioSecuritizadora[i].Emissoes[j] == emissoes[k])
                                    {
                                        //verifica se há duplicidade de series
                                        string[] seriesListaSelecionado = _listaEntidadeEspelhoValorMobiliarioSecuritizadora[i].Series[j].Split(',');
                                        // Series[j] and series[k] are read at the emission
                                        // positions, so each row's Series must be at least as long
                                        // as its Emissoes. Two empty series texts each split into
                                        // one empty name, and those count as shared.
                                        string[] seriesListaAtual = series[k].Split(',');
                                        for (int l = 0; l < seriesListaSelecionado.Length; l++)
                                        {
                                            for (int m = 0; m < seriesListaAtual.Length; m++)
                                            {
                                                if (seriesListaSelecionado[l] == seriesListaAtual[m])
                                                {
                                                    // The translated template carries %valormobiliario%,
                                                    // %emissao% and %serie%, and each is replaced
                                                    // wherever it appears.
                                                    mensagem = LiteralTraduzida("EXISTE_DUPLICIDADE_DE_VALOR_MOBILIARIO_EMISSOES_SERIES").DescricaoCompletaLiteral;
                                                    mensagem = mensagem.Replace("%valormobiliario%", _listaEntidadeEspelhoValorMobiliarioSecuritizadora[i].ValorMobiliario);
                                                    mensagem = mensagem.Replace("%emissao%", emissoes[k]);
                                                    mensagem = mensagem.Replace("%serie%", seriesListaSelecionado[l]);
                                                    return mensagem;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return mensagem;
        }

        /// <summary>
        /// Valida duplicidade de emissoes series
        /// </summary>
        public string ValidarDuplicidadeEmissoesSerie()
        {
            // Looks only inside the current mirror, for the same non-empty emission typed in two
            // slots. Series are not compared, and %serie% is blanked. Example: Emissoes "1", "2",
            // "1" clash at slots 0 and 2, and the message names emission "1". Every pair is
            // visited twice, but the first hit returns.
            string mensagem = "";
            List<string> emissoes = _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes;
            List<string> series = _entidadeEspelhoValorMobiliarioSecuritizadora.Series;

            //percorre as emissões do valor mobiliario atual
            for (int k = 0; k < emissoes.Count; k++)
            {
                //percorre as emissões do valor mobiliario atual
                for (int l = 0; l < emissoes.Count; l++)
                {
                    //verifica se não é a mesma linha verificada à cima
                    if (k != l)
                    {
                        if ((!string.IsNullOrEmpty(emissoes[k])) &&
                            (!string.IsNullOrEmpty(emissoes[l])))
                        {
                            //verifica se já existe a emissao
                            if (emissoes[k] == emissoes[l])
                            {
                                mensagem = LiteralTraduzida("EXISTE_DUPLICIDADE_DE_EMISSOES_SERIES").DescricaoCompletaLiteral;
                                mensagem = mensagem.Replace("%emissao%", emissoes[k]);
                                mensagem = mensagem.Replace("%serie%", "");
                                return mensagem;
                            }
                        }
                    }
                }
            }
            return mensagem;
        }

        /// <summary>
        /// Salva o item do valor mobiliario na lista
        /// </summary>
        public void SalvarItemValorMobiliarioSecuritizadora()
        {
            EntidadeEspelhoValorMobiliarioSecuritizadora entidadeSalvarLista = new EntidadeEspelhoValorMobiliarioSecuritizadora();

                    // The check is on the number of slots, not on their content; slot 0 is the one
                    // AtribuirEmissao already requires to be filled.
                    if (_entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes.Count == 0)
                    {
                        throw new ValorInvalidoExcecao("OBRIGATORIO_CADASTRAR_AO_MENOS_UMA_EMISSAO");
                    }

                //copiar da lista de entidadeEspelhoValorMobiliarioSecuritizadora para entidadeSalvarLista
                entidadeSalvarLista.RegimeFiduciario = _entidadeEspelhoValorMobiliarioSecuritizadora.RegimeFiduciario;
                // The copy keeps the non-empty emissions in their order, moved to the front, then
                // pads with empty strings up to index 10; series are packed the same way. Example:
                // slots "", "2", "", "4" become "2", "4" and nine empty entries, eleven in all. A
                // list that already has more than eleven entries gets no padding.
                entidadeSalvarLista.Series.Clear();
                entidadeSalvarLista.Emissoes.Clear();
                //add somente as emissoes preenchidas
                foreach (string emissao in _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes)
                {
                    if (!string.IsNullOrEmpty(emissao))
                    {
                        entidadeSalvarLista.Emissoes.Add(emissao);
                    }
                }

                //completa a lista de emissoes para ficar igual as series para refletir no saliceEmissaoSerie
                for (int i = entidadeSalvarLista.Emissoes.Count; i <= 10; i++)
                {
                    entidadeSalvarLista.Emissoes.Add("");
                }

                //add seriess
                foreach (string serie in _entidadeEspelhoValorMobiliarioSecuritizadora.Series)
                {
                    if (!string.IsNullOrEmpty(serie))
                    {
                        entidadeSalvarLista.Series.Add(serie);
                    }
                }

                for (int i = entidadeSalvarLista.Series.Count; i <= 10; i++)
                {
                    entidadeSalvarLista.Series.Add("");
                }

                // The grid text is built from the packed lists, so blank slots never appear in it.
                entidadeSalvarLista.EmissaoSerie = MontarTextoSerieEmissao(entidadeSalvarLista);
                // The type text shown in the grid is the one AtribuirCodigoTipoValorMobiliario
                // looked up.
                entidadeSalvarLista.ValorMobiliario = _entidadeEspelhoValorMobiliarioSecuritizadora.ValorMobiliario;


                //Atribui a Entidade com os Atributos configurados para seleção na lista
                entidadeSalvarLista.ValorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadora;
                // ConverterEntidadeEspelho(mirror) starts from the edited entity. It removes the
                // emissions and series no longer named, queuing them for deletion, and adds new
                // ones with id 0 that Salvar will insert.
                entidadeSalvarLista.ValorMobiliarioSecuritizadora = ConverterEntidadeEspelho(entidadeSalvarLista);

                //verifica se é novo
                if (_linhaSelecionada >= 0)
                {
                    // An existing row is replaced whole. A new row is appended and selected, so
                    // saving it again replaces it instead of adding a second copy.
                    _listaEntidadeEspelhoValorMobiliarioSecuritizadora[_linhaSelecionada] = entidadeSalvarLista;
                }
                else
                {
                    _listaEntidadeEspelhoValorMobiliarioSecuritizadora.Add(entidadeSalvarLista);
                    _linhaSelecionada = _listaEntidadeEspelhoValorMobiliarioSecuritizadora.Count - 1;
                }

                // The packed copy becomes the current mirror, so further edits start from what the
                // grid now shows.
                _entidadeEspelhoValorMobiliarioSecuritizadora = new EntidadeEspelhoValorMobiliarioSecuritizadora();
                _entidadeEspelhoValorMobiliarioSecuritizadora = entidadeSalvarLista;
                _houveAlteracao = true;
        }

        /// <summary>
        /// Converte uma entidade para uma entidade espelho
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public EntidadeEspelhoValorMobiliarioSecuritizadora ConverterEntidadeEspelhoParaEntidadeEspelho(EntidadeEspelhoValorMobiliarioSecuritizadora entidade)
        {
            // Builds an editable copy of a grid row: a new mirror that holds the row's emission
            // and series texts in its own lists, plus the entity's type, form, regime, id and
            // emissions. ToString is called on the three display texts, so none of them may be
            // null.
            EntidadeEspelhoValorMobiliarioSecuritizadora valorAux = new EntidadeEspelhoValorMobiliarioSecuritizadora();

            valorAux.EmissaoSerie = entidade.EmissaoSerie.ToString();
            valorAux.Emissoes.Clear();
            valorAux.Emissoes.AddRange(entidade.Emissoes);
            valorAux.RegimeFiduciario = entidade.RegimeFiduciario.ToString();
            valorAux.Series.Clear();
            valorAux.Series.AddRange(entidade.Series);
            valorAux.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario = entidade.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario;

            // The copy's entity gets the row's emission objects appended; their series are not
            // rebuilt here.
            valorAux.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario.AddRange(entidade.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario);
            valorAux.ValorMobiliarioSecuritizadora.FormularioSecuritizadora = entidade.ValorMobiliarioSecuritizadora.FormularioSecuritizadora;
            valorAux.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario = entidade.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario;
            valorAux.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario = entidade.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario;

            valorAux.ValorMobiliario = entidade.ValorMobiliario.ToString();

            return valorAux;
        }

        /// <summary>
        /// Converte uma entidade espelho para uma entidade
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public ValorMobiliarioSecuritizadora ConverterEntidadeEspelho(EntidadeEspelhoValorMobiliarioSecuritizadora entidade)
        {
            // Turns a mirror back into an entity tree. Scalar fields come from the mirror's
            // entity. Its emissions are then reconciled by name with the mirror's Emissoes slots,
            // and each emission's series with the comma-separated text in the matching Series
            // slot. Whatever disappears is queued for deletion, and whatever is new gets id 0 for
            // Salvar to insert.
            ValorMobiliarioSecuritizadora valorMobiliario = new ValorMobiliarioSecuritizadora();

            valorMobiliario.CodigoTipoValorMobiliario = entidade.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario;
            valorMobiliario.FormularioSecuritizadora = entidade.ValorMobiliarioSecuritizadora.FormularioSecuritizadora;
            valorMobiliario.IndicadorInstituicaoRegimeFiduciario = entidade.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario;
            valorMobiliario.NumeroIdentificacaoValorMobiliario = entidade.ValorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario;
            // The emission list starts as the mirror entity's emissions; the loops below trim and
            // extend this new list.
            valorMobiliario.EmissoesValorMobiliario.AddRange(entidade.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario);

            //conversão da informação da entidade espelho para a entidade que será salva no banco.
            valorMobiliario.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;

            // Remove Emissões
            List<int> indiceRemocaoEmissoes = new List<int>();
            // Indices are collected from last to first, so removing them in that order below never
            // shifts an index that is still to be removed. Example: emissions A, B, C with only B
            // still named collect indices 2 and 0; removing 2 and then 0 leaves B.
            for (int j = valorMobiliario.EmissoesValorMobiliario.Count - 1; j >= 0; j--)
            {
                bool remover = true;

                for (int k = 0; k < entidade.Emissoes.Count; k++)
                {
                    string emissoes = entidade.Emissoes[k];

                    // Names are compared exactly, case and spaces included, so a renamed emission
                    // counts as one removal plus one insertion.
                    if (valorMobiliario.EmissoesValorMobiliario[j].NomeEmissao == emissoes)
                    {
                        remover = false;
                        break;
                    }
                }

                if (remover)
                {
                    indiceRemocaoEmissoes.Add(j);
                }
            }

            foreach (int indiceRemover in indiceRemocaoEmissoes)
            {
                // The removed emission is queued before it leaves the list, so Salvar can delete
                // the stored record and its validations.
                _listaExclusaoEmissao.Add(valorMobiliario.EmissoesValorMobiliario[indiceRemover]);
                valorMobiliario.EmissoesValorMobiliario.RemoveAt(indiceRemover);
            }

            // Each slot is read together with the series at the same index, so Series must be at
            // least as long as Emissoes. Blank emission slots are skipped whatever their series
            // hold.
            for (int i = 0; i < entidade.Emissoes.Count; i++)
            {
                string emissoes = entidade.Emissoes[i];
                string series = entidade.Series[i];
                if (!string.IsNullOrEmpty(emissoes))
                {
                    if (!string.IsNullOrEmpty(emissoes))
                    {
                        // indiceEmissao stays -1 when no emission with this name exists. In that
                        // case the new emission, with id 0 and the security's id as parent, is
                        // appended once its series are built. contador only tells found from not
                        // found.
                        int indiceEmissao = -1;
                        EmissaoValorMobiliario emissao = new EmissaoValorMobiliario();
                        emissao.NumeroIdentificacaoEmissao = 0;
                        emissao.NomeEmissao = emissoes;
                        emissao.ValorMobiliario = valorMobiliario.NumeroIdentificacaoValorMobiliario;
                        int contador = 0;

                        //percorre a lista da emissão da entidade e da entidade espelho para verificar se a série atual já existem
                        foreach (EmissaoValorMobiliario itemEmissao in valorMobiliario.EmissoesValorMobiliario)
                        {
                            contador++;
                            if (itemEmissao.NomeEmissao == emissao.NomeEmissao)
                            {
                                //carrega a emissao atual da entidade
                                emissao = new EmissaoValorMobiliario();
                                emissao = itemEmissao;
                                indiceEmissao = contador;
                                break;
                            }
                        }

                        // The series text is split on commas with no trimming, so "A, B" yields
                        // the names "A" and " B".
                        string[] nomeSeries = series.Split(',');

                        // verifica se é para remover séries
                        indiceRemocaoEmissoes = new List<int>();
                        // Same last-to-first collection, for the emission's series: a series whose
                        // name is not in the text is queued in _listaExclusaoSerie and removed.
                        for (int j = emissao.SeriesEmissaoValorMobiliario.Count - 1; j >= 0; j--)
                        {
                            bool remover = true;

                            for (int k = 0; k < nomeSeries.Length; k++)
                            {
                                if (emissao.SeriesEmissaoValorMobiliario[j].NomeSerie == nomeSeries[k])
                                {
                                    remover = false;
                                }
                            }

                            if (remover)
                            {
                                indiceRemocaoEmissoes.Add(j);
                            }
                        }

                        foreach (int indiceRemover in indiceRemocaoEmissoes)
                        {
                            _listaExclusaoSerie.Add(emissao.SeriesEmissaoValorMobiliario[indiceRemover]);
                            emissao.SeriesEmissaoValorMobiliario.RemoveAt(indiceRemover);
                        }

                        //percorre a série atual
                        for (int j = 0; j < nomeSeries.Length; j++)
                        {
                            // Each name becomes a series with id 0 whose parent is the emission's
                            // id; that id is still 0 for a new emission, and Salvar sets the real
                            // parent id before inserting.
                            int indiceSerie = -1;
                            SerieEmissaoValorMobiliario serie = new SerieEmissaoValorMobiliario();
                            serie.NumeroIdentificacaoSerie = 0;
                            serie.NomeSerie = nomeSeries[j];
                            serie.EmissaoValorMobiliario = emissao.NumeroIdentificacaoEmissao;
                            contador = 0;

                            //percorre a lista de series da emissão da entidade e da entidade espelho para verificar se a série atual já existem
                            foreach (SerieEmissaoValorMobiliario itemSerie in emissao.SeriesEmissaoValorMobiliario)
                            {
                                contador++;
                                if (itemSerie.NomeSerie == serie.NomeSerie)
                                {
                                    //carrega a serie atual da entidade
                                    serie = new SerieEmissaoValorMobiliario();
                                    serie = itemSerie;
                                    indiceSerie = contador;
                                    break;
                                }
                            }

                            // A name already present keeps the stored series object, id included,
                            // so Salvar updates it instead of inserting it.
                            if (indiceSerie == -1)
                            {
                                //add a serie
                                emissao.SeriesEmissaoValorMobiliario.Add(serie);
                            }
                        }
                        // New emissions go after the ones kept, so the kept ones stay in their
                        // stored order.
                        if (indiceEmissao == -1)
                        {
                            //insere a emissão
                            valorMobiliario.EmissoesValorMobiliario.Add(emissao);
                        }
                    }
                }
            }

            return valorMobiliario;
        }

        /// <summary>
        /// Converte uma entidade para uma entidade espelho
        /// </summary>
        /// <param name="valores">Lista de entidades</param>
        /// <returns>Entidade espelho</returns>
        public EntidadeEspelhoValorMobiliarioSecuritizadora ConverterEntidadeEspelho(ValorMobiliarioSecuritizadora valor)
        {
            // Builds the grid row for a stored entity. The type and regime texts come from the
            // domain lists; then, for each emission i, Emissoes[i] holds its name and Series[i]
            // its series names joined by commas. Example: emission "1" with series A and B gives
            // "1" and "A,B". Slots are written by index, so the new mirror must already have a
            // slot for each emission.
            EntidadeEspelhoValorMobiliarioSecuritizadora valorAux = new EntidadeEspelhoValorMobiliarioSecuritizadora();

            valorAux.ValorMobiliarioSecuritizadora = valor;
            valorAux.ValorMobiliario = RetornarDescricaoDetalheDominio(_listaDetalheDominioValoresMobiliarios, valor.CodigoTipoValorMobiliario);
            valorAux.RegimeFiduciario = RetornarDescricaoDetalheDominio(_listaDetalheDominioRegimeFiduciario, valor.IndicadorInstituicaoRegimeFiduciario);

            for (int i = 0; i < valorAux.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario.Count; i++)
            {
                valorAux.Emissoes[i] = valorAux.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario[i].NomeEmissao;
                foreach (SerieEmissaoValorMobiliario serieEVM in valorAux.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario[i].SeriesEmissaoValorMobiliario)
                {
                    // A comma goes only between names, never before the first one.
                    if (!string.IsNullOrEmpty(valorAux.Series[i]))
                    {
                        valorAux.Series[i] = valorAux.Series[i] + ",";
                    }
                    valorAux.Series[i] = valorAux.Series[i] + serieEVM.NomeSerie;
                }
            }

            //MONTAR O TEXTO PARA O GRID DE EMISSAO SERIE
            valorAux.EmissaoSerie = MontarTextoSerieEmissao(valorAux);

            return valorAux;
        }

        /// <summary>
        /// Converte uma lista de entidades para uma lista de entidades espelho
        /// </summary>
        /// <param name="valores">Lista de entidades</param>
        /// <returns>Entidade espelho</returns>
        public List<EntidadeEspelhoValorMobiliarioSecuritizadora> ConverterEntidadeEspelho(List<ValorMobiliarioSecuritizadora> valores)
        {
            // A null list gives an empty list instead of failing; the listing constructor depends
            // on this when Listar returns null.
            List<EntidadeEspelhoValorMobiliarioSecuritizadora> lista = new List<EntidadeEspelhoValorMobiliarioSecuritizadora>();
            if (valores != null)
            {
                foreach (ValorMobiliarioSecuritizadora item in valores)
                {
                    lista.Add(ConverterEntidadeEspelho(item));
                }
            }

            return lista;
        }

        /// <summary>
        /// Monta o texto string para o DataGridView
        /// </summary>
        /// <param name="entidade">entidade</param>
        /// <returns>Texto completo</returns>
        public string MontarTextoSerieEmissao(ValorMobiliarioSecuritizadora entidade)
        {
            // Converts through a mirror first, so the text comes out exactly as it does for a grid
            // row.
            EntidadeEspelhoValorMobiliarioSecuritizadora entidadeEspelho = new EntidadeEspelhoValorMobiliarioSecuritizadora();
            entidadeEspelho = ConverterEntidadeEspelho(entidade);
            
            return MontarTextoSerieEmissao(entidadeEspelho);
        }

        /// <summary>
        /// Monta o texto string para o DataGridView
        /// </summary>
        /// <param name="entidade">entidade espelho</param>
        /// <returns>Texto completo</returns>
        public string MontarTextoSerieEmissao(EntidadeEspelhoValorMobiliarioSecuritizadora entidade)
        {

            // Builds the grid text from the parallel lists, skipping blank emissions. Example,
            // with each literal key written in place of its translated text: emissions "1" and "2"
            // with series "A,B,C" and "D" give "EMISSAO: 1 - SERIES: A, B E C - EMISSAO: 2 -
            // SERIE: D". An emission with empty series ends in " - " with no series label.
            string emissaoSerie = string.Empty;

            for (int i = 0; i < entidade.Emissoes.Count; i++)
            {
                string emissoes = entidade.Emissoes[i];
                string series = entidade.Series[i];

                if (!string.IsNullOrEmpty(emissoes))
                {
                    if (!string.IsNullOrEmpty(emissaoSerie))
                    {
                        emissaoSerie += " - ";
                    }
                    emissaoSerie = emissaoSerie + LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissoes + " - ";

                    if (!string.IsNullOrEmpty(series))
                    {
                        string[] listaSeries = series.Split(',');
                        // The plural label is chosen when the text holds more than one
                        // comma-separated name.
                        if (listaSeries.Length > 1)
                        {
                            emissaoSerie = emissaoSerie + LiteralTraduzida("SERIES").DescricaoCompletaLiteral + ": ";
                        }
                        else
                        {
                            emissaoSerie = emissaoSerie + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": ";
                        }
                        for (int j = 0; j < listaSeries.Length; j++)
                        {
                            // The last of two or more names is joined with the translated "E"
                            // literal, and the others with ", ".
                            if ((j == (listaSeries.Length - 1)) && (j > 0))
                                emissaoSerie = emissaoSerie + " " + LiteralTraduzida("E").DescricaoCompletaLiteral + " ";
                            else if (j > 0)
                                emissaoSerie += ", ";
                            emissaoSerie += listaSeries[j];
                        }
                    }
                }
            }

            return emissaoSerie;
        }
        #endregion

        #region IMPORTACAO E EXPORTACAO

        /// <summary>
        /// Faz a exportação das informações para o formato para ser importado dentro do 
        /// Torvazo Fundos Net 
        /// </summary>
        /// <param name="caminhoArquivo">caminho para a saída dos arquivos.</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            //Carrega os negocios do formulario securitizadora
            DadosOperacaoSecuritizadoraNegocios negDadosOperacaoSecuritizadora = new DadosOperacaoSecuritizadoraNegocios();
            // These helpers load each security's child tables, so the serialized graph carries
            // everything ImportarXml later saves back.
            IndicacaoDevedorCoobrigadoNegocios negIndicacaoDevedorCoobrigado = new IndicacaoDevedorCoobrigadoNegocios();
            CaracteristicasValorMobiliarioNegocios negCaracteristicasValorMobiliario = new CaracteristicasValorMobiliarioNegocios();
            ModificacaoCarteiraCreditoVinculadoNegocios negModificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculadoNegocios();
            TextoAnexoValorMobiliarioNegocios negTextoAnexoValorMobiliario = new TextoAnexoValorMobiliarioNegocios();
            //Fim

            int qtdItensPorArquivo = 0; // Quantidade Itens por arquivo
            // qtdItensPorArquivo counts the items already in the open batch before the current
            // one, so the tenth item, or the last item overall, closes the file. Example: 23
            // securities give _001.xml with items 1 to 10, _002.xml with items 11 to 20 and
            // _003.xml with items 21 to 23. An empty list writes no file.
            int qtdItensTotal = 0; // Quantidade geral de itens
            int contArquivo = 1;
            List<ValorMobiliarioSecuritizadora> valoresMobiliariosSect = new List<ValorMobiliarioSecuritizadora>();

            //Formata o caminho para a exportação do arquivo.
            string caminhoArq = caminhoArquivo;
            // Every file name is this prefix plus a three-digit counter and ".xml", for example
            // folder\ValorMobiliarioSecuritizadora_001.xml.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML + "_";

            // Percorre todos os itens e popula as entidades filhas
            foreach (ValorMobiliarioSecuritizadora item in _valoresMobiliarioFSE)
            {
                //Carrega os dados do formulario securitizadora
                item.DadosOperacaoSecuritizadora = negDadosOperacaoSecuritizadora.Selecionar(item.NumeroIdentificacaoValorMobiliario);
                // Loading writes into the items of _valoresMobiliarioFSE themselves, so they keep
                // the child data after the export.
                item.IndicacoesDevedorCoobrigado = negIndicacaoDevedorCoobrigado.Listar(item.NumeroIdentificacaoValorMobiliario);
                item.ModificacoesCarteiraCreditoVinculado = negModificacaoCarteiraCreditoVinculado.Listar(item.NumeroIdentificacaoValorMobiliario);
                item.TextosAnexoValorMobiliario = negTextoAnexoValorMobiliario.Listar(item.NumeroIdentificacaoValorMobiliario);
                
                //Carregando as informações de DFINSEC da tabela InfoFinaDfinSecAuxiliar
                InfoFinaDfinSecAuxiliarNegocios infoFinaDfinSecAuxiliarNegocios = new InfoFinaDfinSecAuxiliarNegocios(_documento.NumeroSequencialDocumento, item.NumeroIdentificacaoValorMobiliario, true);
                // The financial data for this document and security is loaded into two lists: the
                // auxiliary rows and the statements.
                item.ListaInfoFinaDfinSecAuxiliar = infoFinaDfinSecAuxiliarNegocios.RetornarListaAuxiliarCompletaExportacao();
                item.DemonstracoesFinanceirasValorMobiliario = infoFinaDfinSecAuxiliarNegocios.RetornarListaCompletaExportacao(); 

                //Percorre as emissões para completar com as suas séries caso tenha.
                foreach (EmissaoValorMobiliario emissaoValorMobiliario in item.EmissoesValorMobiliario)
                {
                    foreach (SerieEmissaoValorMobiliario serieEmissaoValorMobiliario in emissaoValorMobiliario.SeriesEmissaoValorMobiliario)
                    {
                        // Each series gets its characteristics by series id; ImportarXml saves
                        // these back as well.
                        serieEmissaoValorMobiliario.CaracteristicasValorMobiliario = negCaracteristicasValorMobiliario.Selecionar(serieEmissaoValorMobiliario.NumeroIdentificacaoSerie);
                    }
                }

                //add o valor mobiliario na temporaria
                valoresMobiliariosSect.Add(item);

                //Salva os arquivos com a divisão máxima de 10 itens por arquivo.
                if (qtdItensPorArquivo == 9 || qtdItensTotal == _valoresMobiliarioFSE.Count - 1)
                {
                    // Serializador writes the batch to the numbered file, and the list is then
                    // replaced so the next batch starts empty.
                    Serializador.SerializarXml(valoresMobiliariosSect, caminhoArquivo + contArquivo.ToString("000") + ".xml");
                    valoresMobiliariosSect = new List<ValorMobiliarioSecuritizadora>();
                    qtdItensPorArquivo = 0;
                    contArquivo++;
                }
                else
                {
                    qtdItensPorArquivo++;
                }
                qtdItensTotal++;
            }
        }

        /// <summary>
        /// Faz a importação dos arquivos gerados pelo Torvazo Fundos Net.
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Puts Salvar into import mode for the whole run; the flag is set back to false at the
            // end of the method.
            _importar = true;
            string caminhoArqValidacao = String.Empty;
            int contArquivo = 1;

            // A path without ".xml" is a folder holding the batch files and the validation file.
            // Otherwise the path is taken as a prefix to which "001.xml" and so on are appended
            // directly. In that case no validation file is read, because its path stays empty.
            if (!caminhoArquivo.Contains(".xml"))
            {
                caminhoArqValidacao = caminhoArquivo + "\\" + NOME_ARQUIVO_VALIDACAO_XML;
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML + "_";
            }

            // If the first batch file is missing, nothing is read or deleted, and
            // ValorInvalidoExcecao is raised.
            if (System.IO.File.Exists(caminhoArquivo + contArquivo.ToString("000") + ".xml"))
            {
                // The first extra argument is the target document number, parsed with Int32.Parse
                // under the configured culture, so it must be present and must fit in an int.
                int numSequencialDoc = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
                _documento.NumeroSequencialDocumento = numSequencialDoc;

                List<ValorMobiliarioSecuritizadora> listaValorMobSect = null;
                List<Validacao> listaValidacoes = null;

                //verifica se o arquivo de validação existe e precreve a lista
                // It holds the validations of every batch: read once, renumbered by each batch's
                // Salvar as its securities are inserted, and saved once after the last batch.
                if (System.IO.File.Exists(caminhoArqValidacao))
                {
                    listaValidacoes = Serializador.DeserializarXml<List<Validacao>>(caminhoArqValidacao);
                }

                // Files are read in order, _001, _002 and so on, until the first missing number; a
                // gap ends the import even if later files exist.
                while (System.IO.File.Exists(caminhoArquivo + contArquivo.ToString("000") + ".xml"))
                {
                    try
                    {
                        // The batch replaces _valoresMobiliarioFSE and is stamped with the target
                        // document. In import mode Salvar then inserts every security, emission
                        // and series and writes the new ids back into these same objects.
                        listaValorMobSect = Serializador.DeserializarXml<List<ValorMobiliarioSecuritizadora>>(caminhoArquivo + contArquivo.ToString("000") + ".xml");

                        if (listaValorMobSect != null)
                        {
                            _valoresMobiliarioFSE = listaValorMobSect;
                            listaValorMobSect = null;

                            for (int i = 0; i < _valoresMobiliarioFSE.Count; i++)
                            {
                                _valoresMobiliarioFSE[i].FormularioSecuritizadora.Documento.NumeroSequencialDocumento = numSequencialDoc;
                            }

                            Salvar(listaValidacoes);
                        }
                        else
                        {
                            throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                        }

                        //para diminuir o consumo de memoria deve se executar o coletor de lixo 3 vezes seguidas, pois as entidades
                        //usam o Action no seu set's, e em tempo de execução o coletor de lisxo NÃO remove o nó do grafo do objeto.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();

                        // The child tables are saved after Salvar, so they can be keyed by the
                        // security ids it has just assigned.
                        for (int i = 0; i < _valoresMobiliarioFSE.Count; i++)
                        {
                            // Each security is disposed once its children have been saved.
                            using (ValorMobiliarioSecuritizadora valor = _valoresMobiliarioFSE[i])
                            {
                                //Importa as tabelas filhas
                                valor.DadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario = valor.NumeroIdentificacaoValorMobiliario;
                                // Child records are reset to id 0 and pointed at the new security
                                // id, so SalvarImportacao stores them as new rows under it.
                                valor.DadosOperacaoSecuritizadora.NumeroIdentificacaoDadosOperacao = 0;
                                using (DadosOperacaoSecuritizadoraNegocios negDadosOperacaoSecuritizadoraNegocios = new DadosOperacaoSecuritizadoraNegocios())
                                {
                                    negDadosOperacaoSecuritizadoraNegocios.SalvarImportacao(valor.DadosOperacaoSecuritizadora);
                                }

                                using (IndicacaoDevedorCoobrigadoNegocios negIndicacaoDCNeg = new IndicacaoDevedorCoobrigadoNegocios())
                                {
                                    //seta o numeroidentificacaovalormobiliario pois na exportação esse campo fica em branco.
                                    foreach (IndicacaoDevedorCoobrigado indicacaoDC in valor.IndicacoesDevedorCoobrigado)
                                    {
                                        indicacaoDC.NumeroIdentificacaoIndicacaoDevedor = 0;
                                        indicacaoDC.NumeroIdentificacaoValorMobiliario = valor.NumeroIdentificacaoValorMobiliario;
                                    }

                                    negIndicacaoDCNeg.SalvarImportacao(valor.IndicacoesDevedorCoobrigado);
                                }

                                using (ModificacaoCarteiraCreditoVinculadoNegocios negModificacaoCarteiraCreditoVinculadoNegocios = new ModificacaoCarteiraCreditoVinculadoNegocios())
                                {
                                    //seta o numeroidentificacaovalormobiliario pois na exportação esse campo fica em branco.
                                    foreach (ModificacaoCarteiraCreditoVinculado modificao in valor.ModificacoesCarteiraCreditoVinculado)
                                    {
                                        modificao.NumeroIdentificacaoModificacaoCarteira = 0;
                                        modificao.NumeroIdentificacaoValorMobiliario = valor.NumeroIdentificacaoValorMobiliario;
                                    }

                                    negModificacaoCarteiraCreditoVinculadoNegocios.SalvarImportacao(valor.ModificacoesCarteiraCreditoVinculado);
                                }

                                using (TextoAnexoValorMobiliarioNegocios negTextoAnexoValorMobiliario = new TextoAnexoValorMobiliarioNegocios())
                                {
                                    //seta o numeroidentificacaovalormobiliario pois na exportação esse campo fica em branco.
                                    foreach (TextoAnexoValorMobiliario textoAnexoValorMobiliario in valor.TextosAnexoValorMobiliario)
                                    {
                                        // Texts keep their own id; only the parent security id is
                                        // replaced, and SalvarImportacao also receives that id.
                                        textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario = valor.NumeroIdentificacaoValorMobiliario;
                                    }

                                    negTextoAnexoValorMobiliario.SalvarImportacao(valor.TextosAnexoValorMobiliario, valor.NumeroIdentificacaoValorMobiliario);
                                }

                                using (InfoFinaDfinSecAuxiliarNegocios negInfoFinaDfinSecAuxiliar = new InfoFinaDfinSecAuxiliarNegocios(_documento.NumeroSequencialDocumento,valor.NumeroIdentificacaoValorMobiliario,false))
                                {
                                    //seta o numeroidentificacaovalormobiliario pois na exportação esse campo fica em branco.
                                    foreach (InfoFinaDfinSecAuxiliar infoFinaDfinSecAuxiliar in valor.ListaInfoFinaDfinSecAuxiliar)
                                    {
                                        infoFinaDfinSecAuxiliar.NumeroIdentificacaoValorMobiliario = valor.NumeroIdentificacaoValorMobiliario;
                                        // The auxiliary financial rows are reset to id 0 and saved
                                        // under the new security through SalvarAll.
                                        infoFinaDfinSecAuxiliar.NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = 0;
                                    }

                                    negInfoFinaDfinSecAuxiliar.SalvarAll(valor.ListaInfoFinaDfinSecAuxiliar);
                                }
                                
                                //varifica se há alguma serie para ser inserida na tabela
                                foreach (EmissaoValorMobiliario emissao in valor.EmissoesValorMobiliario)
                                {
                                    foreach (SerieEmissaoValorMobiliario serie in emissao.SeriesEmissaoValorMobiliario)
                                    {
                                        // Salvar set the series id during the insert, so each
                                        // characteristics record is attached to the newly inserted
                                        // series.
                                        serie.CaracteristicasValorMobiliario.NumeroIdentificacaoSerie = serie.NumeroIdentificacaoSerie;
                                        using (CaracteristicasValorMobiliarioNegocios negCaracteristicaValorMobiliario = new CaracteristicasValorMobiliarioNegocios())
                                        {
                                            negCaracteristicaValorMobiliario.SalvarImportacao(serie.CaracteristicasValorMobiliario);
                                        }
                                    }
                                }
                            }

                        }

                        // Atribui o nulo
                        listaValorMobSect = null;
                        // The batch is dropped before the next file is read.
                        _valoresMobiliarioFSE = null;
                    }
                    catch (System.Exception)
                    {
                        throw;
                    }


                    // Moves on to the next batch file name.
                    contArquivo++;

                    //para diminuir o consumo de memoria deve se executar o coletor de lixo 3 vezes seguidas, pois as entidades
                    //usam o Action no seu set's, e em tempo de execução o coletor de lisxo NÃO remove o nó do grafo do objeto.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                }

                // Runs once, after all batches, and only when no validations came through a
                // constructor.
                if (_listaValidacao == null && listaValidacoes != null)
                {
                    using (ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios())
                    {
                        validacaoSECNegocios.Salvar(listaValidacoes);
                    }
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            }

            // Import mode ends here, after the validations have been saved.
            _importar = false;
            return null;
        }

        /// <summary>
        /// Importar Xml Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The first batch file is read before anything is deleted, so a missing or unreadable
            // file leaves the stored securities in place.
            if (Serializador.DeserializarXml<List<ValorMobiliarioSecuritizadora>>(caminhoArquivo.Contains(".xml") ? caminhoArquivo + "001.xml" : caminhoArquivo + "\\" + NOME_ARQUIVO_XML + "_001.xml") == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            //Exclui os dados da aplicação para depois inserir.
            using (SerieSerieEmissaoValorMobiliarioDados serie = new SerieSerieEmissaoValorMobiliarioDados(this.Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
            {
                // Stored data is cleared children first: series, then emissions, then securities,
                // then the document's validations with the other filters at 0.
                serie.Excluir(numeroSequencialDocto);
            }

            using (EmissaoFSEDados emissao = new EmissaoFSEDados(this.Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
            {
                emissao.Excluir(numeroSequencialDocto);
            }

            using (ValorMobiliarioSecuritizadoraDados valor = new ValorMobiliarioSecuritizadoraDados(this.Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
            {
                valor.Excluir(numeroSequencialDocto);
            }

            using (ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios())
            {
                validacaoSECNegocios.Excluir(numeroSequencialDocto, 0, 0, 0);
            }

            // The document number travels as the params argument. ImportarXml turns it back into a
            // number with Int32.Parse, so it must fit in an int.
            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Importar Xml Quadro ITR DFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Retorna os erros com os níveis de validação da Entidade
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Salva as informações no Banco de Dados.
        /// </summary>
        /// <param name="listaArquivoImportacaoSecuritizadora">Lista de informações vindas do arquivo de importacao do Sistem 2 (secent)</param>
        public void Salvar(List<ArquivoImportacaoSecuritizadora> listaArquivoImportacaoSecuritizadora)
        {
            // Each of the three short overloads ends in Salvar(validacoes, lista), with null for
            // the argument it does not take.
            Salvar(null, listaArquivoImportacaoSecuritizadora);
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar(List<Validacao> validacoes)
        {
            Salvar(validacoes, null);
        }

        /// <summary> 
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            Salvar(null, null);
        }

        /// <summary>
        /// Renumbers only the security id; 0 is passed for the emission and series pairs, so those
        /// are left alone.
        /// </summary>
        public List<Validacao> AtualizarValidacaoImportacao(List<Validacao> validacoes, long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliarioAntigo, int numeroIdentificacaoValorMobiliarioNovo)
        {
            return AtualizarValidacaoImportacao(validacoes, numeroSequencialDocumento, numeroIdentificacaoValorMobiliarioAntigo, numeroIdentificacaoValorMobiliarioNovo, 0, 0);
        }

        /// <summary>
        /// Renumbers the security and emission ids; 0 is passed for the series pair.
        /// </summary>
        public List<Validacao> AtualizarValidacaoImportacao(List<Validacao> validacoes, long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliarioAntigo, int numeroIdentificacaoValorMobiliarioNovo, int numeroIdentificacaoEmissaoAntigo, int numeroIdentificacaoEmissaoNovo)
        {
            return AtualizarValidacaoImportacao(validacoes, numeroSequencialDocumento, numeroIdentificacaoValorMobiliarioAntigo, numeroIdentificacaoValorMobiliarioNovo, numeroIdentificacaoEmissaoAntigo, numeroIdentificacaoEmissaoNovo, 0, 0);
        }

        /// <summary>
        /// Walks the validation tree recursively, child lists included. On every node it zeroes
        /// both verifier ids, sets the document number when that number is positive, and replaces
        /// each of the three ids that equals its old value. An old value of 0 or less turns that
        /// replacement off. Example: old security 7 and new security 42 turn every validation on 7
        /// into one on 42, leaving emission and series ids untouched. A null list comes back as
        /// null.
        /// </summary>
        public List<Validacao> AtualizarValidacaoImportacao(List<Validacao> validacoes, long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliarioAntigo, int numeroIdentificacaoValorMobiliarioNovo, int numeroIdentificacaoEmissaoAntigo, int numeroIdentificacaoEmissaoNovo, int numeroIdentificacaoSerieAntigo, int numeroIdentificacaoSerieNovo)
        {
            if (validacoes != null)
            {
                foreach (Validacao v in validacoes)
                {
                    v.NumerIdentificacaoVerificador = 0;
                    v.NumerIdentificacaoVerificadorRelacionado = 0;

                    if (numeroSequencialDocumento > 0)
                    {
                        v.NumeroSequencialDocumento = numeroSequencialDocumento;
                    }

                    if (v.NumeroIdentificacaoValorMobiliario == numeroIdentificacaoValorMobiliarioAntigo && numeroIdentificacaoValorMobiliarioAntigo > 0)
                    {
                        v.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;
                    }

                    if (v.NumeroIdentificacaoEmissao == numeroIdentificacaoEmissaoAntigo && numeroIdentificacaoEmissaoAntigo > 0)
                    {
                        v.NumeroIdentificacaoEmissao = numeroIdentificacaoEmissaoNovo;
                    }

                    if (v.NumeroIdentificacaoSerie == numeroIdentificacaoSerieAntigo && numeroIdentificacaoSerieAntigo > 0)
                    {
                        v.NumeroIdentificacaoSerie = numeroIdentificacaoSerieNovo;
                    }

                    //utiliza recursividade para percorrer as validações filhas
                    v.Filhos = AtualizarValidacaoImportacao(v.Filhos, numeroSequencialDocumento, numeroIdentificacaoValorMobiliarioAntigo, numeroIdentificacaoValorMobiliarioNovo, numeroIdentificacaoEmissaoAntigo, numeroIdentificacaoEmissaoNovo, numeroIdentificacaoSerieAntigo, numeroIdentificacaoSerieNovo);
                }
            }

            return validacoes;
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar(List<Validacao> validacoes, List<ArquivoImportacaoSecuritizadora> listaArquivoImportacaoSecuritizadora)
        {
            // The order matters. Queued deletions run first. Securities are then inserted or
            // updated, each followed by its emissions and their series, so each child receives its
            // parent's id before it is saved. Validations come next, then the file-import data,
            // and last the document's pending flag.
            try
            {
                using (ValorMobiliarioSecuritizadoraDados valorMobiliarioSecuritizadoraDados = new ValorMobiliarioSecuritizadoraDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                {
                    using (EmissaoFSEDados emissaoFSEDados = new EmissaoFSEDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                    {
                        using (SerieSerieEmissaoValorMobiliarioDados serieSerieEmissaoValorMobiliario = new SerieSerieEmissaoValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                        {
                            using (ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios())
                            {
                                // Each deleted security also loses its validations, keyed by this
                                // document and the security id; emissions and series below follow
                                // the same rule with their own keys.
                                foreach (ValorMobiliarioSecuritizadora item in _listaExclusaoValoresMobiliarioFSE)
                                {
                                    //Exclui ValorMobiliarioFSE na camada de dados
                                    valorMobiliarioSecuritizadoraDados.Excluir(item);
                                    validacaoSECNegocios.Excluir(_documento.NumeroSequencialDocumento, item.NumeroIdentificacaoValorMobiliario);
                                }

                                foreach (EmissaoValorMobiliario item in _listaExclusaoEmissao)
                                {
                                    emissaoFSEDados.Excluir(item);
                                    validacaoSECNegocios.Excluir(_documento.NumeroSequencialDocumento, item.ValorMobiliario, item.NumeroIdentificacaoEmissao);
                                }

                                foreach (SerieEmissaoValorMobiliario item in _listaExclusaoSerie)
                                {
                                    serieSerieEmissaoValorMobiliario.Excluir(item);
                                    validacaoSECNegocios.Excluir(_documento.NumeroSequencialDocumento, 0, item.EmissaoValorMobiliario, item.NumeroIdentificacaoSerie);
                                }

                                //carrega os valores na lista de dados
                                if (!_importar)
                                {
                                    // Outside an import the list is rebuilt from the grid rows, so
                                    // the grid decides what is saved. During an import the batch
                                    // stays, and any grid rows are added after it.
                                    _valoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();
                                }

                                foreach (EntidadeEspelhoValorMobiliarioSecuritizadora item in _listaEntidadeEspelhoValorMobiliarioSecuritizadora)
                                {
                                    _valoresMobiliarioFSE.Add(item.ValorMobiliarioSecuritizadora);
                                }

                                //percorre toda a lista de valores mobiliarios e identifica o que precisa fazer
                                foreach (ValorMobiliarioSecuritizadora item in _valoresMobiliarioFSE)
                                {
                                    // Every security is pointed at this form's document before it
                                    // is looked up and saved.
                                    item.FormularioSecuritizadora.Documento = _documento;

                                    ValorMobiliarioSecuritizadora valor = new ValorMobiliarioSecuritizadora();
                                    if (!_importar)
                                    {
                                        // A record not found by document and id is inserted.
                                        // During an import no lookup is made, so every record is
                                        // inserted.
                                        valor = valorMobiliarioSecuritizadoraDados.Selecionar(item.FormularioSecuritizadora.Documento.NumeroSequencialDocumento, item.NumeroIdentificacaoValorMobiliario);
                                    }
                                    else
                                    {
                                        valor = null;
                                    }

                                    if (valor == null)
                                    {
                                        //insere na tabela os dados
                                        int valorAnterior = item.NumeroIdentificacaoValorMobiliario;

                                        //pesquisa se existe registro igual a incluir na altura qdo formulario foi carregado
                                        item.NumeroIdentificacaoValorMobiliario = valorMobiliarioSecuritizadoraDados.Salvar(item);

                                        // valorAnterior is the id the record had before the
                                        // insert: 0 for a row typed in the grid, the exported id
                                        // for an imported one. Example: a security exported with
                                        // id 15 and inserted as 203 makes every validation,
                                        // children included, that pointed at 15 point at 203. With
                                        // an old id of 0 nothing is renumbered, though the
                                        // verifier ids are still zeroed and a positive document
                                        // number is still set.
                                        validacoes = AtualizarValidacaoImportacao(validacoes, item.FormularioSecuritizadora.Documento.NumeroSequencialDocumento, valorAnterior, item.NumeroIdentificacaoValorMobiliario);
                                    }
                                    else
                                    {
                                        //verifica se o regime foi alterado
                                        if (valor.IndicadorInstituicaoRegimeFiduciario != item.IndicadorInstituicaoRegimeFiduciario)
                                        {
                                            //se o novo regime seja não deve excluir os relacionamento dentro da tabela InfoFinaDFinSecAuxiliar
                                            if (item.IndicadorInstituicaoRegimeFiduciario == (int)RegimeFiduciario.Nao)
                                            {
                                                // Only when an already stored security changes to
                                                // RegimeFiduciario.Nao are the financial rows tied
                                                // to the regime removed; a change to any other value
                                                // just updates the row.
                                                InfoFinaDfinSecAuxiliarNegocios infoFinaDfinSecAuxiliarNegocios = new InfoFinaDfinSecAuxiliarNegocios();
                                                infoFinaDfinSecAuxiliarNegocios.ExcluirDadosRelacionadosRegimeFiduciario(item.FormularioSecuritizadora.Documento.NumeroSequencialDocumento, item.NumeroIdentificacaoValorMobiliario);
                                            }
                                        }

                                        //atualiza na tabela os dados
                                        valorMobiliarioSecuritizadoraDados.Atualizar(item);
                                    }

                                    //percorre a lista de emissoes valor mobiliario e salva cada uma
                                    foreach (EmissaoValorMobiliario item_emissao in item.EmissoesValorMobiliario)
                                    {
                                        // The emission is pointed at the security id, which is the
                                        // new id if the security was just inserted.
                                        item_emissao.ValorMobiliario = item.NumeroIdentificacaoValorMobiliario;

                                        EmissaoValorMobiliario emissao = new EmissaoValorMobiliario();
                                        if (!_importar)
                                        {
                                            // Same lookup rule as for securities: a record not
                                            // found, or import mode, means an insert.
                                            emissao = emissaoFSEDados.Selecionar(item_emissao.ValorMobiliario, item_emissao.NumeroIdentificacaoEmissao);
                                        }
                                        else
                                        {
                                            emissao = null;
                                        }

                                        if (emissao == null)
                                        {
                                            //insere na tabela os dados
                                            int valorAnterior = item_emissao.NumeroIdentificacaoEmissao;

                                            //pesquisa se existe registro igual a incluir na altura qdo formulario foi carregado
                                            item_emissao.NumeroIdentificacaoEmissao = emissaoFSEDados.Salvar(item_emissao);

                                            // Emission ids in the validations move from the
                                            // pre-insert id to the new one. The document number is
                                            // left as it is, because 0 is passed for it.
                                            validacoes = AtualizarValidacaoImportacao(validacoes, 0, 0, 0, valorAnterior, item_emissao.NumeroIdentificacaoEmissao);
                                        }
                                        else
                                        {
                                            //atualiza na tabela os dados
                                            emissaoFSEDados.Atualizar(item_emissao);
                                        }

                                        //percorre a lista de SeriesEmissaoValorMobiliario e salva cada uma
                                        foreach (SerieEmissaoValorMobiliario item_serie in item_emissao.SeriesEmissaoValorMobiliario)
                                        {
                                            //Inseri o NumeroIdentificacaoEmissao na entidade que será salva no banco de dados
                                            item_serie.EmissaoValorMobiliario = item_emissao.NumeroIdentificacaoEmissao;

                                            // Series follow the same rule, keyed by emission id
                                            // and series id.
                                            SerieEmissaoValorMobiliario serie = new SerieEmissaoValorMobiliario();
                                            if (!_importar)
                                            {
                                                serie = serieSerieEmissaoValorMobiliario.Selecionar(item_serie.EmissaoValorMobiliario, item_serie.NumeroIdentificacaoSerie);
                                            }
                                            else {
                                                serie = null;
                                            }

                                            if (serie == null)
                                            {
                                                //insere na tabela os dados
                                                int valorAnterior = item_serie.NumeroIdentificacaoSerie;

                                                //pesquisa se existe registro igual a incluir na altura qdo formulario foi carregado
                                                item_serie.NumeroIdentificacaoSerie = serieSerieEmissaoValorMobiliario.Salvar(item_serie);
                                                // Series ids in the validations move to the new id
                                                // in the same way.
                                                validacoes = AtualizarValidacaoImportacao(validacoes, 0, 0, 0, 0, 0, valorAnterior, item_serie.NumeroIdentificacaoSerie);

                                            }
                                            else
                                            {
                                                //atualiza na tabela os dados
                                                serieSerieEmissaoValorMobiliario.Atualizar(item_serie);
                                            }
                                        }
                                    }
                                }

                                // Validations passed to the constructor take precedence over the
                                // ones given to Salvar. The constructor keeps them only for
                                // document 0 or for a document that already has validation
                                // records. During an import ImportarXml saves the ones given
                                // here once, after its last batch.
                                if (_listaValidacao != null)
                                {
                                    validacaoSECNegocios.Salvar(_listaValidacao, _documento.NumeroSequencialDocumento, (int)TipoDocumento.SecAnual);
                                }
                                else if (validacoes != null && !_importar)
                                {
                                    validacaoSECNegocios.Salvar(validacoes);
                                }

                                #region SALVAR INFORMAÇÕES QUE ESTÃO NA LISTA ARQUIVO IMPORTAÇÃO

                                // Valida se existe dados para inclusão e adiciona nas listas de acordo com o Esquema Contábil .
                                if (listaArquivoImportacaoSecuritizadora != null)
                                {
                                    //Carrega na lista de Arquivo de Importação as informações de quem foi seleciona do arquivo de importação.
                                    listaArquivoImportacaoSecuritizadora = CarregarInformacoesParaImportar(_valoresMobiliarioFSE, listaArquivoImportacaoSecuritizadora);

                                    //Criando variáveis para informções para poder importar
                                    List<ArquivoImportacaoSecuritizadora> listaInformacoesQuadroDI = null;
                                    // listaArquivoImportacaoSecuritizadora now holds only the file
                                    // records that CarregarInformacoesParaImportar tied to a saved
                                    // security; below they are split into groups by exact runtime
                                    // type.
                                    List<ArquivoImportacaoSecuritizadora> listaInformacoesQuadroOP = null;
                                    List<ArquivoImportacaoSecuritizadora> listaInformacoesQuadroRR = null;
                                    List<ArquivoImportacaoSecuritizadora> listaInformacoesQuadroCA = null;
                                    List<ArquivoImportacaoSecuritizadora> listaInformacoesQuadroTA = null;

                                    //Carregando as informações para cada quadro
                                    listaInformacoesQuadroDI = RetornarInformacoesPorTipoArquivo(listaArquivoImportacaoSecuritizadora, TipoArquivoImportacao.DemonstracoesFinanceiras);
                                    listaInformacoesQuadroOP = RetornarInformacoesPorTipoArquivo(listaArquivoImportacaoSecuritizadora, TipoArquivoImportacao.DadosOperacao);
                                    listaInformacoesQuadroRR = RetornarInformacoesPorTipoArquivo(listaArquivoImportacaoSecuritizadora, TipoArquivoImportacao.Reestruturacao);
                                    listaInformacoesQuadroCA = RetornarInformacoesPorTipoArquivo(listaArquivoImportacaoSecuritizadora, TipoArquivoImportacao.CaracteristicasValores);
                                    listaInformacoesQuadroTA = RetornarInformacoesPorTipoArquivo(listaArquivoImportacaoSecuritizadora, TipoArquivoImportacao.Textos);

                                    //Instanciando os objetos para poder salvar com os dados atualizados
                                    if (listaInformacoesQuadroDI != null)
                                    {
                                        // FindAll returns an empty list rather than null, so each
                                        // of these blocks runs even when its group is empty.
                                        InfoFinaDfinSecAuxiliarNegocios auxiliarInfoFinaDfinSecNeg = new InfoFinaDfinSecAuxiliarNegocios();
                                        auxiliarInfoFinaDfinSecNeg.ImportarInformacoesArquivoSecuritizadora(listaInformacoesQuadroDI, _documento.NumeroSequencialDocumento);
                                    }

                                    if (listaInformacoesQuadroOP != null)
                                    {
                                        DadosOperacaoSecuritizadoraNegocios auxiliarDadosOperacaoSecuritizadoraNeg = new DadosOperacaoSecuritizadoraNegocios();
                                        auxiliarDadosOperacaoSecuritizadoraNeg.ImportarInformacoesArquivoSecuritizadora(listaInformacoesQuadroOP, _documento.NumeroSequencialDocumento);
                                    }

                                    if (listaInformacoesQuadroRR != null)
                                    {
                                        ModificacaoCarteiraCreditoVinculadoNegocios auxiliarModificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculadoNegocios();
                                        auxiliarModificacaoCarteiraCreditoVinculado.ImportarInformacoesArquivoSecuritizadora(listaInformacoesQuadroRR, _documento.NumeroSequencialDocumento);
                                    }

                                    if (listaInformacoesQuadroCA != null)
                                    {
                                        CaracteristicasValorMobiliarioNegocios auxiliarCaracteristicasValorMobiliarioNegocios = new CaracteristicasValorMobiliarioNegocios();
                                        auxiliarCaracteristicasValorMobiliarioNegocios.ImportarInformacoesArquivoSecuritizadora(listaInformacoesQuadroCA, _documento.NumeroSequencialDocumento);
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }


                using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Keyed by the number on the form document of _valorMobiliarioSecuritizadora,
                    // not on _documento; AtribuirNumeroSequencialDocumento sets both.
                    dados.AtualizarPendenciaDocumento(true, false, _valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento);
                }

                // Reached only when every step succeeded. On an exception the flag stays as it was
                // and the exception propagates.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por recuperar as informações de importação por tipo de arquivo.
        /// </summary>
        /// <param name="lista">Lista de Informações do Arquivo de Importação</param>
        /// <param name="tipoArquivo">Tipo de Arquivo desejado para retorno</param>
        /// <returns>Informações de Importação por tipo de arquivo</returns>
        public List<ArquivoImportacaoSecuritizadora> RetornarInformacoesPorTipoArquivo(List<ArquivoImportacaoSecuritizadora> lista, TipoArquivoImportacao tipoArquivo)
        {
            // A record matches only when its runtime type is exactly the listed class. A subclass
            // does not match, and an unlisted TipoArquivoImportacao gives an empty list.
            return lista.FindAll(a =>
            {
                if (tipoArquivo == TipoArquivoImportacao.DemonstracoesFinanceiras)
                {
                    return a.GetType() == typeof(ArquivoImportacaoDemonstracaoFinanceira);
                }
                else if (tipoArquivo == TipoArquivoImportacao.DadosOperacao)
                {
                    return a.GetType() == typeof(ArquivoImportacaoDadosOperacao);
                }
                else if (tipoArquivo == TipoArquivoImportacao.Reestruturacao)
                {
                    return a.GetType() == typeof(ArquivoImportacaoModificacaoCarteiraCreditoVinculado);
                }
                else if (tipoArquivo == TipoArquivoImportacao.CaracteristicasValores)
                {
                    return a.GetType() == typeof(ArquivoImportacaoCaracteristicasValoresMobiliarios);
                }
                else if (tipoArquivo == TipoArquivoImportacao.Textos)
                {
                    return a.GetType() == typeof(ArquivoImportacaoTextos);
                }
                else
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Método responsável por carregar as informaçõesdo arquivo na entidade valor mobiliario com o número de indentificação.
        /// </summary>
        /// <returns>Informações de Importação por tipo de arquivo</returns>
        /// <param name="valoresMobiliarios">Valores Mobiliarios</param>
        /// <param name="informacoesArquivo">Informações do Arquivo</param>
        /// <returns>Informações do Arquivo</returns>
        public List<ArquivoImportacaoSecuritizadora> CarregarInformacoesParaImportar(List<ValorMobiliarioSecuritizadora> valoresMobiliarios,List<ArquivoImportacaoSecuritizadora> informacoesArquivo)
        {
            // Ties file records to saved securities and returns those that can be imported.
            // Characteristics records are matched per series. The other records are first reduced
            // to one per key (type, regime, emission text, series text) and matched to a security,
            // and every record sharing that key receives its id. Matched keys also get
            // chart-of-accounts entries.
            bool encontrado = false;
            //como caracteristicas do valor mobiliario de um mesmo valor mobiliario, quardar esta informação em uma lista temporária.
            //Logo quem tiver mais que 1 deve ser exlcuido, pois da mesma forma ele vai percorrer e facar certo.
            List<ArquivoImportacaoSecuritizadora> informacoesArquivoNaoEncontradas = new List<ArquivoImportacaoSecuritizadora>();

            //Pegar das informações de importacao somente os que forem Informação Financeira e coloca-los em uma temporaria para poder pesquisar.
            List<ArquivoImportacaoSecuritizadora> informacoesArquivoTemporaria = new List<ArquivoImportacaoSecuritizadora>();
            // Characteristics records are moved out of the caller's list, which RemoveAll changes
            // in place.
            informacoesArquivoTemporaria.AddRange(informacoesArquivo.FindAll(a => { return a.GetType() == typeof(ArquivoImportacaoCaracteristicasValoresMobiliarios); }));

            informacoesArquivo.RemoveAll(a => { return a.GetType() == typeof(ArquivoImportacaoCaracteristicasValoresMobiliarios); });

            foreach (ArquivoImportacaoSecuritizadora arq in informacoesArquivo)
            {
                // existe is true when a record with the same type, regime, emission text and
                // series text was already kept, so only the first record of each key remains.
                bool existe = informacoesArquivoNaoEncontradas.Exists(a => arq.CodigoTipoValorMobiliario == a.CodigoTipoValorMobiliario
                                                                           && arq.CodigoRegimeFiduciario == a.CodigoRegimeFiduciario
                                                                           && arq.Emissao == a.Emissao
                                                                           && arq.Series == a.Series);

                if (!existe)
                {
                    informacoesArquivoNaoEncontradas.Add(arq);
                }
            }

            //percorre a lista da importação que está dentro dos Informções do Arquivo.
            List<ArquivoImportacaoSecuritizadora> listaInformacoesArquivoEncontradas = new List<ArquivoImportacaoSecuritizadora>();
            // Each characteristics record looks for a security with the same type and regime, an
            // emission with the same name and a series with the same name, and takes that series'
            // id; the search stops at the first hit. Example: type 3, regime 1, emission "2" and
            // series "B" take the id of series B under emission 2.
            foreach (ArquivoImportacaoCaracteristicasValoresMobiliarios carac in informacoesArquivoTemporaria)
            {
                //verifica se existe um Valor mobiliario com o mesmo Tipo de Valor Mobiliario vindo do arquivo para percorrer. 
                foreach (ValorMobiliarioSecuritizadora valorMobiliario in valoresMobiliarios)
                {
                    if (valorMobiliario.CodigoTipoValorMobiliario == carac.CodigoTipoValorMobiliario
                        && valorMobiliario.IndicadorInstituicaoRegimeFiduciario == carac.CodigoRegimeFiduciario)
                    {
                        foreach (EmissaoValorMobiliario emissaoValorMobiliario in valorMobiliario.EmissoesValorMobiliario)
                        {
                            //Percorre para verificar se existe emissão igual para a caracteristica do valor mobiliario
                            if (emissaoValorMobiliario.NomeEmissao == carac.Emissao)
                            {
                                //verifica se existe serie e para essa mesma emissão e atribuir a informação a uma serie da emissão.
                                foreach(SerieEmissaoValorMobiliario serieEmissaoValorMobiliario in emissaoValorMobiliario.SeriesEmissaoValorMobiliario)
                                {
                                    if (carac.Series == serieEmissaoValorMobiliario.NomeSerie)
                                    {
                                        carac.NumeroIdentificacaoSerie = serieEmissaoValorMobiliario.NumeroIdentificacaoSerie;
                                        break;
                                    }
                                }
                            }

                            if (carac.NumeroIdentificacaoSerie > 0)
                            {
                                break;
                            }
                        }
                    }

                    if (carac.NumeroIdentificacaoSerie > 0)
                    {
                        break;
                    }
                }
            }

            // Characteristics records whose series id is still not positive found no series, and
            // they are left out of the result.
            listaInformacoesArquivoEncontradas.AddRange(informacoesArquivoTemporaria.FindAll(a => { return ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).NumeroIdentificacaoSerie > 0; }));

            //percorre a lista principal e a lista que tem as informações que deve ser importado.
            foreach (ArquivoImportacaoSecuritizadora inf in informacoesArquivoNaoEncontradas)
            {
                int indiceValorMobiliario = -1;
                foreach (ValorMobiliarioSecuritizadora valorMobiliario in valoresMobiliarios)
                {
                    indiceValorMobiliario++;
                    //verifica se o codigo do Tipo de Valor Mobiliario está igual e o código do Regime Fiduciário
                    if (inf.CodigoTipoValorMobiliario == valorMobiliario.CodigoTipoValorMobiliario
                        && inf.CodigoRegimeFiduciario == valorMobiliario.IndicadorInstituicaoRegimeFiduciario)
                    {
                        encontrado = true;
                        //Percorre para ver se a emissão bate.
                        string[] emissoesArquivos = inf.Emissao.Split('|');
                        // Both texts separate emissions with '|', and each series part separates
                        // that emission's series with ','. Example: "1|2" with "A,B|C" means
                        // series A and B of emission 1 and series C of emission 2.
                        string[] seriesArquivo = inf.Series.Split('|');

                        for (int i = 0; i < emissoesArquivos.Length; i++)
                        {
                            bool verSeriesEmissao = false;
                            foreach (EmissaoValorMobiliario emiss in valorMobiliario.EmissoesValorMobiliario)
                            {
                                if (emiss.NomeEmissao == emissoesArquivos[i])
                                {
                                    verSeriesEmissao = true;
                                    string[] seriesDaEmissaoArquivo = seriesArquivo[i].Split(',');
                                    for (int j = 0; j < seriesDaEmissaoArquivo.Length; j++)
                                    {
                                        bool existiu = false;
                                        foreach (SerieEmissaoValorMobiliario seriess in emiss.SeriesEmissaoValorMobiliario)
                                        {
                                            if (seriesDaEmissaoArquivo[j] == seriess.NomeSerie)
                                            {
                                                existiu = true;
                                                break;
                                            }
                                        }

                                        if (!existiu)
                                        {
                                            verSeriesEmissao = false;
                                            break;
                                        }
                                    }

                                    break;
                                }
                            }

                            if (!verSeriesEmissao)
                            {
                                encontrado = false;
                            }
                            break;
                        }
                        
                        if (encontrado)
                        {
                            // On a match, the security id is written into every remaining record
                            // with the same key, and those records join the result. The remaining
                            // list is then narrowed to the records that still have no id.
                            inf.NumeroIdentificacaoValorMobiliario = valorMobiliario.NumeroIdentificacaoValorMobiliario;
                            
                            //adiciona na lista que contém as informações que devem ser importadas
                            listaInformacoesArquivoEncontradas.AddRange(informacoesArquivo.FindAll(informacaoArquivo =>
                            {
                                /* se houver alguma informações que
                                tem o mesmo tipo de valor mobiliario, regime fiduciario, emissao, serie */
                                if (inf.CodigoTipoValorMobiliario == informacaoArquivo.CodigoTipoValorMobiliario
                                    && inf.CodigoRegimeFiduciario == informacaoArquivo.CodigoRegimeFiduciario
                                    && inf.Emissao == informacaoArquivo.Emissao
                                    && inf.Series == informacaoArquivo.Series)
                                {
                                    informacaoArquivo.NumeroIdentificacaoValorMobiliario = inf.NumeroIdentificacaoValorMobiliario;

                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }));

                            //Tiro os que informção que estão na lista de informações vindas do arquivo para que em uma nova pesquisa possa ser pesquisado com mais filtro.
                            informacoesArquivo = informacoesArquivo.FindAll(informacaoArquivo => { return informacaoArquivo.NumeroIdentificacaoValorMobiliario == 0; });
                            break;
                        }
                    }
                }

                //Retira da Lista do Sistema informação já percorrida.
                if (indiceValorMobiliario != valoresMobiliarios.Count - 1 & encontrado)
                {
                    valoresMobiliarios.RemoveAt(indiceValorMobiliario);
                }
            }

            //Criar plano contas para os IDVM Informação financeira para os dois casos de regime ou sim ou não.
            foreach (ArquivoImportacaoSecuritizadora informacao in informacoesArquivoNaoEncontradas)
            {
                // Unique records that matched no security are skipped.
                if (informacao.NumeroIdentificacaoValorMobiliario == 0)
                {
                    continue;
                }

                InfoFinaDfinSecAuxiliarNegocios auxiliarInfoFinaDfin = new InfoFinaDfinSecAuxiliarNegocios(_documento.NumeroSequencialDocumento, informacao.NumeroIdentificacaoValorMobiliario, false);
                                        
                // Regime Sim creates version entries for four demonstration types and a chart of
                // accounts covering all four, their codes joined by commas. Any other regime
                // creates both only for OutrosPatrimonioSeparado.
                if (informacao.CodigoRegimeFiduciario == (int)RegimeFiduciario.Sim)
                {
                    //cria o plano contas, para os seguintes tipos de demonstrações financeiras
                    auxiliarInfoFinaDfin.SalvarControleVersaoPlanoConta((int)TipoEmpresa.Securitizadora
                                                                        , (int)TipoDocumento.SecAnual
                                                                        , (int)TipoInformacaoFinanceira.ValorMobiliario
                                                                        , (int)TipoDemonstracaoFinanceira.Outros);

                    auxiliarInfoFinaDfin.SalvarControleVersaoPlanoConta((int)TipoEmpresa.Securitizadora
                                                                        , (int)TipoDocumento.SecAnual
                                                                        , (int)TipoInformacaoFinanceira.ValorMobiliario
                                                                        , (int)TipoDemonstracaoFinanceira.PatrimonioSeparado);

                    auxiliarInfoFinaDfin.SalvarControleVersaoPlanoConta((int)TipoEmpresa.Securitizadora
                                                                            , (int)TipoDocumento.SecAnual
                                                                            , (int)TipoInformacaoFinanceira.ValorMobiliario
                                                                            , (int)TipoDemonstracaoFinanceira.OutrosPatrimonioSeparado);

                    auxiliarInfoFinaDfin.SalvarControleVersaoPlanoConta((int)TipoEmpresa.Securitizadora
                                                                            , (int)TipoDocumento.SecAnual
                                                                            , (int)TipoInformacaoFinanceira.ValorMobiliario
                                                                            , (int)TipoDemonstracaoFinanceira.DFPPatrimonioSeparadoConsolidado);


                    //cria o plano conta para a IVDM
                    auxiliarInfoFinaDfin.SalvarPlanoContas(informacao.NumeroIdentificacaoValorMobiliario
                                                            , (int)TipoEmpresa.Securitizadora
                                                            , (int)TipoDocumento.SecAnual
                                                            , ((int)TipoDemonstracaoFinanceira.Outros) + "," + 
                                                              ((int)TipoDemonstracaoFinanceira.PatrimonioSeparado) + "," +
                                                              ((int)TipoDemonstracaoFinanceira.DFPPatrimonioSeparadoConsolidado) + "," +
                                                             ((int)TipoDemonstracaoFinanceira.OutrosPatrimonioSeparado)
                                                            , "1"
                                                            , ((int)TipoInformacaoFinanceira.ValorMobiliario).ToString()
                                                            , 1);
               }
               else
               {
                    auxiliarInfoFinaDfin.SalvarControleVersaoPlanoConta((int)TipoEmpresa.Securitizadora
                                                                    , (int)TipoDocumento.SecAnual
                                                                    , (int)TipoInformacaoFinanceira.ValorMobiliario
                                                                    , (int)TipoDemonstracaoFinanceira.OutrosPatrimonioSeparado);

                    auxiliarInfoFinaDfin.SalvarPlanoContas(informacao.NumeroIdentificacaoValorMobiliario
                                                            , (int)TipoEmpresa.Securitizadora
                                                            , (int)TipoDocumento.SecAnual
                                                            ,((int)TipoDemonstracaoFinanceira.OutrosPatrimonioSeparado).ToString()
                                                            , "1"
                                                            , ((int)TipoInformacaoFinanceira.ValorMobiliario).ToString()
                                                            , 1);
                }
            }

            //Retorna a lista dos que foram encontrados.
            List<ArquivoImportacaoSecuritizadora> lisAux = listaInformacoesArquivoEncontradas;
            // The result lists the matched characteristics first, then the other matched records.
            return lisAux;
        }

        /// <summary>
        /// Método responsável por verificar as informações do arquivo para ver o que é válido para Importar.
        /// </summary>
        /// <param name="listaArquivoImportacaoSecuritizadora">Lista de informações do arquivo</param>
        /// <returns>Verifica se teve problema na hora de importar.</returns>
        public string AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora(List<ArquivoImportacaoSecuritizadora> listaValorMobiliario)
        {
            // Adds one grid row per file record and returns a text of everything skipped or
            // failed; an empty string means every record was added. An exception on one record
            // appends its message and the loop moves on, so one bad record does not stop the rest.
            string ret = string.Empty;
            //Percorre as informções vindas do arquivo validando e montando a entidade para ser inserida na lista de Valor Mobiliario
            foreach (ArquivoImportacaoSecuritizadora informacao in listaValorMobiliario)
            {
                try
                {
                    //Forçar uma inclusão
                    _linhaSelecionada = -1;
                    // Each record starts a new row, as if the user had chosen to add one.
                    AtribuirLinhaSelecionada(_linhaSelecionada);

                    //atribuir os campos
                    AtribuirCodigoTipoValorMobiliario(informacao.CodigoTipoValorMobiliario);
                    AtribuirIndicadorInstituicaoRegimeFiduciario(informacao.CodigoRegimeFiduciario);

                    // The '|' parts pair each emission with its series by position.
                    string[] emissoes = informacao.Emissao.Split('|');
                    string[] series = informacao.Series.Split('|');

                    // A count mismatch is only reported; the record still goes on to be processed.
                    if (emissoes.Length != series.Length)
                    {
                        ret +="\r\nA quantidade de emissões não bate com a quantidade de séries "  + informacao.ValorMobiliario + ";" + informacao.RegimeFiduciario + ";" + informacao.Emissao + ";" + informacao.Series;
                    }

                    if (emissoes.Length > 0)
                    {
                        for (int j = 0; j < emissoes.Length; j++)
                        {
                            // A slot is filled only when both the emission and its series are
                            // non-empty. A series name longer than 20 characters raises an
                            // exception, which the catch below turns into text.
                            if (!string.IsNullOrEmpty(emissoes[j]) && !string.IsNullOrEmpty(series[j]))
                            {
                                AtribuirEmissao(emissoes[j], j);
                                if (ValidarTamanhoSerie(series[j]))
                                    AtribuirSerie(series[j], j);
                            }
                        }
                    }
                    else
                    {
                        AtribuirEmissao(informacao.Emissao, 0);
                        if (ValidarTamanhoSerie(informacao.Series))
                            AtribuirSerie(informacao.Series, 0);
                    }

                    //Validar se já contém algum Valor Mobiliario igual na lista.
                    if (!string.IsNullOrEmpty(ValidarDuplicidadeEmissoesSerie()))
                    {
                        // A record whose emissions repeat within itself, or clash with another row
                        // of the same type, is reported and not saved.
                        ret += "\r\n Duplicidade de Informação " 
                            + informacao.ValorMobiliario + ";" + informacao.RegimeFiduciario + ";" + informacao.Emissao + ";" + informacao.Series;
                        continue;
                    }

                    if (!string.IsNullOrEmpty(ValidarDuplicidadeValorMobiliarioEmissoesSerie()))
                    {
                        ret += "\r\n Duplicidade de Informação "
                            + informacao.ValorMobiliario + ";" + informacao.RegimeFiduciario + ";" + informacao.Emissao + ";" + informacao.Series;
                        continue;
                    }

                    //Salva as informações na grid.
                    SalvarItemValorMobiliarioSecuritizadora();
                }
                catch (Exception ex)
                {
                    ret += ex.Message;
                }
            }

            _linhaSelecionada = this.RetornarLinhaSelecionada();

            return ret;
        }

        private bool ValidarTamanhoSerie(string texto)
        {
            // Each comma-separated name may have up to 20 characters; the first longer name throws
            // with the key TAMANHO_MAXIMO_SERIE_EXCEDIDO. The method never returns false.
            string[] serie = texto.Split(',');

            foreach (string s in serie)
            {
                if (s.Length > 20)
                {
                    throw new Exception("TAMANHO_MAXIMO_SERIE_EXCEDIDO");
                }
            }

            return true;
        }

        /// <summary>
        /// Método responsável por carregar as informaçõesdo arquivo na entidade valor mobiliario com o número de indentificação.
        /// </summary>
        /// <returns>Informações de Importação por tipo de arquivo</returns>
        /// <param name="valoresMobiliarios">Informações da lista de valores mobiliarios em memória</param>
        /// <param name="informacoesArquivo">Informações do Arquivo</param>
        /// <returns>Informações do Arquivo</returns>
        public List<ArquivoImportacaoSecuritizadora> CarregarValoresMobiliariosArquivoImportacaoSecuritizadora(List<ArquivoImportacaoSecuritizadora> _listaArquivoImportacaoSecuritizadora,IList<EntidadeEspelhoValorMobiliarioSecuritizadora> _listaValoresMobiliariosFSE)
        {
            // Returns the file records that no grid row already holds. A row holds a record when
            // type and regime match and VerificarIgualdadeEmissaoSerieArquivoImportado finds each
            // of the record's emissions, with the same series, in that row. The flag stays true,
            // and the record is returned, when no row does.
            List<ArquivoImportacaoSecuritizadora> listaRetorno = new List<ArquivoImportacaoSecuritizadora>();
            
            foreach(ArquivoImportacaoSecuritizadora informacao in _listaArquivoImportacaoSecuritizadora)
            { 
                bool existeValorMobiliario = true;

                foreach(EntidadeEspelhoValorMobiliarioSecuritizadora entidadeEspelho in _listaValoresMobiliariosFSE)
                {
                    if (informacao.CodigoTipoValorMobiliario == entidadeEspelho.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario
                        && informacao.CodigoRegimeFiduciario == entidadeEspelho.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario)
                    {
                        if (VerificarIgualdadeEmissaoSerieArquivoImportado(informacao.Emissao, informacao.Series, entidadeEspelho.Emissoes, entidadeEspelho.Series))
                        {
                            existeValorMobiliario = false;
                            
                            break;
                        }  
                    }
                }

                if (existeValorMobiliario)
                {
                    listaRetorno.Add(informacao);
                }
            }

            return listaRetorno;
        }

        /// <summary> 
        /// Seleciona da SelecionarAsync entidade espelho
        /// </summary>
        /// <param name="numeroSequencial">Número de registro</param>
        /// <returns>ValorMobiliarioSecuritizadora</returns>
        public ValorMobiliarioSecuritizadora Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
        {
            try
            {
                using (ValorMobiliarioSecuritizadoraDados valorMobiliarioSecuritizadoraDados = new ValorMobiliarioSecuritizadoraDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                {
                    using (EmissaoFSEDados emissaoFSEDados = new EmissaoFSEDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                    {
                        using (SerieSerieEmissaoValorMobiliarioDados serieSerieEmissaoValorMobiliario = new SerieSerieEmissaoValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                        {
                            // The security is read first, then its emissions, then each emission's
                            // series, using three data objects on the same database. A security
                            // that is not found returns null.
                            ValorMobiliarioSecuritizadora valorMobiliario = valorMobiliarioSecuritizadoraDados.Selecionar(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
                            if (valorMobiliario != null)
                            {
                                valorMobiliario.EmissoesValorMobiliario = emissaoFSEDados.Listar(valorMobiliario.NumeroIdentificacaoValorMobiliario, false);
                                foreach (EmissaoValorMobiliario item in valorMobiliario.EmissoesValorMobiliario)
                                {
                                    item.SeriesEmissaoValorMobiliario = serieSerieEmissaoValorMobiliario.Listar(item.NumeroIdentificacaoEmissao, false);
                                }
                            }
                            return valorMobiliario;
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
        /// Seleciona da SelecionarAsync entidade espelho
        /// </summary>
        /// <param name="numeroSequencial">Número de registro</param>
        /// <returns>EmissaoValorMobiliario</returns>
        public EmissaoValorMobiliario SelecionarEmissao(int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao)
        {
            try
            {
                using (EmissaoFSEDados emissaoFSEDados = new EmissaoFSEDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                {
                    using (SerieSerieEmissaoValorMobiliarioDados serieSerieEmissaoValorMobiliario = new SerieSerieEmissaoValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                    {
                        EmissaoValorMobiliario emissao = emissaoFSEDados.Selecionar(numeroIdentificacaoValorMobiliario, numeroIdentificacaoEmissao);
                        // The emission's series are replaced by a fresh listing for its id.
                        emissao.SeriesEmissaoValorMobiliario = serieSerieEmissaoValorMobiliario.Listar(emissao.NumeroIdentificacaoEmissao, false);

                        return emissao;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary> 
        /// Seleciona da SelecionarAsync entidade espelho
        /// </summary>
        /// <param name="numeroSequencial">Número de registro</param>
        /// <returns>SerieEmissaoValorMobiliario</returns>
        public SerieEmissaoValorMobiliario SelecionarSerie(int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            try
            {
                using (SerieSerieEmissaoValorMobiliarioDados serieSerieEmissaoValorMobiliario = new SerieSerieEmissaoValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                {
                    SerieEmissaoValorMobiliario serie = serieSerieEmissaoValorMobiliario.Selecionar(numeroIdentificacaoEmissao, numeroIdentificacaoSerie);

                    return serie;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista do banco de dados
        /// </summary>
        /// <returns>Lista do banco</returns>
        public List<ValorMobiliarioSecuritizadora> Listar(long numeroSequencialDocumento)
        {
            // Shorthand with the ordering flag false and 0 as the identification code.
            return Listar(numeroSequencialDocumento, false, 0);
        }

        /// <summary>
        /// Lista do banco de dados
        /// </summary>
        /// <returns>Lista do banco</returns>
        public List<ValorMobiliarioSecuritizadora> Listar(long numeroSequencialDocumento, bool ordemDecrescente, int codigoIdentificacao)
        {
            try
            {
                List<ValorMobiliarioSecuritizadora> valorMobiliario;

                using (ValorMobiliarioSecuritizadoraDados valorMobiliarioSecuritizadoraDados = new ValorMobiliarioSecuritizadoraDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                {
                    using (EmissaoFSEDados emissaoFSEDados = new EmissaoFSEDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                    {
                        using (SerieSerieEmissaoValorMobiliarioDados serieSerieEmissaoValorMobiliario = new SerieSerieEmissaoValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_VALORMOBILIARIO_FSE))
                        {
                            // One query lists the securities, then one query per security lists
                            // its emissions and one per emission lists its series. Example: 3
                            // securities with 2 emissions each take 1 + 3 + 6 = 10 queries. A null
                            // from the data layer is returned as it is.
                            valorMobiliario = valorMobiliarioSecuritizadoraDados.Listar(numeroSequencialDocumento, ordemDecrescente, codigoIdentificacao);
                            if (valorMobiliario != null)
                            {
                                foreach (ValorMobiliarioSecuritizadora item in valorMobiliario)
                                {
                                    item.EmissoesValorMobiliario = emissaoFSEDados.Listar(item.NumeroIdentificacaoValorMobiliario, false);

                                    if (item.EmissoesValorMobiliario != null)
                                    {
                                        foreach (EmissaoValorMobiliario emissoes in item.EmissoesValorMobiliario)
                                        {
                                            emissoes.SeriesEmissaoValorMobiliario = serieSerieEmissaoValorMobiliario.Listar(emissoes.NumeroIdentificacaoEmissao, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return valorMobiliario;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region "Propriedades"

        /// <summary>
        /// AtribuirNumeroSequencialDocumento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // The flag is raised only when the number differs from the edited entity's. The number
            // then goes to the edited entity, to every loaded security and to _documento.
            if (_valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
            {
                _houveAlteracao = true;
            }

            _valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            foreach (ValorMobiliarioSecuritizadora item in _valoresMobiliarioFSE)
            {
                item.FormularioSecuritizadora.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            }
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// AtribuirCodigoTipoValorMobiliario
        /// </summary>
        /// <param name="codigoTipoValorMobiliario"></param>
        public void AtribuirCodigoTipoValorMobiliario(int codigoTipoValorMobiliario)
        {
            // The flag compares against the edited entity. The code then goes to the mirror's
            // entity and to the edited entity, and the mirror's display text is looked up in the
            // type domain, empty when the code is unknown.
            if (_valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario != codigoTipoValorMobiliario)
            {
                _houveAlteracao = true;
            }

            _entidadeEspelhoValorMobiliarioSecuritizadora.ValorMobiliario = RetornarDescricaoDetalheDominio(_listaDetalheDominioValoresMobiliarios, codigoTipoValorMobiliario);
            _entidadeEspelhoValorMobiliarioSecuritizadora.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario = codigoTipoValorMobiliario;
            _valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario = codigoTipoValorMobiliario;
        }

        /// <summary>
        /// RetornarCodigoTipoValorMobiliario
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoTipoValorMobiliario()
        {
            return _valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario;
        }

        /// <summary>
        /// AtribuirIndicadorInstituicaoRegimeFiduciario
        /// </summary>
        /// <param name="indicadorInstituicaoRegimeFiduciario"></param>
        public void AtribuirIndicadorInstituicaoRegimeFiduciario(int indicadorInstituicaoRegimeFiduciario)
        {
            if (_valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario != indicadorInstituicaoRegimeFiduciario)
            {
                _houveAlteracao = true;
            }

            // 1 shows the translated "SIM" literal, and any other value shows "NAO". The code
            // itself is stored only on the edited entity.
            if (indicadorInstituicaoRegimeFiduciario == 1)
            {
                _entidadeEspelhoValorMobiliarioSecuritizadora.RegimeFiduciario = LiteralTraduzida("SIM").DescricaoLiteral;
            }
            else
            {
                _entidadeEspelhoValorMobiliarioSecuritizadora.RegimeFiduciario = LiteralTraduzida("NAO").DescricaoLiteral;
            }

            _valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario = indicadorInstituicaoRegimeFiduciario;
        }

        /// <summary>
        /// RetornarindicadorInstituicaoRegimeFiduciario
        /// </summary>
        /// <returns></returns>
        public int RetornarindicadorInstituicaoRegimeFiduciario()
        {
            return _valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario;
        }

        /// <summary>
        /// AtribuirEmissoesValorMobiliario
        /// </summary>
        /// <param name="emissoesValorMobiliario"></param>
        public void AtribuirEmissoesValorMobiliario(List<EmissaoValorMobiliario> emissoesValorMobiliario)
        {
            // The comparison is by reference, so handing in a different list with the same
            // emissions still raises the flag.
            if (_valorMobiliarioSecuritizadora.EmissoesValorMobiliario != emissoesValorMobiliario)
            {
                _houveAlteracao = true;
            }

            _valorMobiliarioSecuritizadora.EmissoesValorMobiliario = emissoesValorMobiliario;
        }

        /// <summary>
        /// RetornarEmissoesValorMobiliario
        /// </summary>
        /// <returns></returns>
        public List<EmissaoValorMobiliario> RetornarEmissoesValorMobiliario()
        {
            return _valorMobiliarioSecuritizadora.EmissoesValorMobiliario;
        }

        /// <summary>
        /// RetornarNumeroSequencialDocumento
        /// </summary>
        /// <returns></returns>
        public long RetornarNumeroSequencialDocumento()
        {
            // Read from the edited entity's form document, which the constructors link to
            // _documento.
            return _valorMobiliarioSecuritizadora.FormularioSecuritizadora.Documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// RetornarNumeroIdentificacaoValorMobiliario
        /// </summary>
        /// <returns></returns>
        public int RetornarNumeroIdentificacaoValorMobiliario()
        {
            return _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario;
        }

        /// <summary>
        /// RetornarEntidadePreenchida
        /// </summary>
        /// <returns>ValorMobiliarioSecuritizadora</returns>
        public ValorMobiliarioSecuritizadora RetornarEntidadePreenchida()
        {
            return _valorMobiliarioSecuritizadora;
        }

        /// <summary>
        /// RetornarEntidadeEspelhoPreenchida
        /// </summary>
        /// <returns>EntidadeEspelhoValorMobiliarioSecuritizadora</returns>
        public EntidadeEspelhoValorMobiliarioSecuritizadora RetornarEntidadeEspelhoPreenchida()
        {
            return _entidadeEspelhoValorMobiliarioSecuritizadora;
        }

        /// <summary>
        /// RetornarEntidadeListaEspelhoPreenchida
        /// </summary>
        /// <returns>List<ParticipacaoSocietaria></returns>
        public List<EntidadeEspelhoValorMobiliarioSecuritizadora> RetornarEntidadeListaEspelhoPreenchida()
        {
            // Returns the live list, so changes a caller makes to it reach Salvar.
            return _listaEntidadeEspelhoValorMobiliarioSecuritizadora;
        }
        #endregion

        #region "Métodos Auxiliares"

        /// <summary>
        /// Not a full equality. It is true when type and regime match and the two share at least
        /// one emission name that also shares at least one series name. Example: A with emission
        /// "1" and series "X,Y", and B with emission "1" and series "Y", are equal; their other
        /// emissions and series are ignored. ReaproveitarValorMobiliarioSecuritizadora uses it to
        /// pair old and new securities.
        /// </summary>
        public bool VerificarIgualdadeValoresMobiliarios(ValorMobiliarioSecuritizadora valorAntigo, ValorMobiliarioSecuritizadora valorNovo)
        {
            bool retorno = false;

            if (valorAntigo.CodigoTipoValorMobiliario == valorNovo.CodigoTipoValorMobiliario
                && valorAntigo.IndicadorInstituicaoRegimeFiduciario == valorNovo.IndicadorInstituicaoRegimeFiduciario)
            {
                foreach (EmissaoValorMobiliario emissaoArq in valorAntigo.EmissoesValorMobiliario)
                {
                    foreach (EmissaoValorMobiliario emissaoSist in valorNovo.EmissoesValorMobiliario)
                    {
                        if (emissaoArq.NomeEmissao == emissaoSist.NomeEmissao)
                        {
                            foreach (SerieEmissaoValorMobiliario serieEmissaoArq in emissaoArq.SeriesEmissaoValorMobiliario)
                            {
                                foreach (SerieEmissaoValorMobiliario serieEmissaoSist in emissaoSist.SeriesEmissaoValorMobiliario)
                                {
                                    if (serieEmissaoArq.NomeSerie == serieEmissaoSist.NomeSerie)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Método reponsável por ver as series e as emissões que estão no sistema
        /// </summary>
        /// <param name="listaEmissoesValoresMobiliarios">Lista que contém as emissões da entidade</param>
        /// <param name="emissaoArquivoImportacao">Lista de emissões do arquivo</param>
        private bool VerificarIgualdadeEmissaoSerieArquivoImportado(string emissaoArquivo, string serieArquivo, List<string> emissaoSistema, List<string> serieSistema)
        {
            // Returns true when each non-empty emission in the file text appears in the row's
            // Emissoes and VerificarIgualdadeSerie accepts its series against the row's series in
            // that slot; extra emissions in the row do not matter. Example: file "1|2" with
            // "A|B,C" matches a row holding "1" with "A" and "2" with "C,B".
            bool retorno = true;

            string[] emissoesArquivo  = emissaoArquivo.Split('|');
            string[] seriesArquivo = serieArquivo.Split('|');

            for (int i = 0; i < emissoesArquivo.Length; i++)
            {
                if (!string.IsNullOrEmpty(emissoesArquivo[i]))
                {
                    bool existeEmissao = false;
                    for (int j = 0; j < emissaoSistema.Count; j++)
                    {
                        if (emissoesArquivo[i] == emissaoSistema[j])
                        {
                            existeEmissao = true;
                            // The file's series at the same '|' position are compared with the
                            // row's series in the matching slot, and a mismatch ends the check
                            // with false.
                            if (!VerificarIgualdadeSerie(seriesArquivo[i], serieSistema[j]))
                            {
                                return false;
                            }

                            break;
                        }
                    }

                    if(!existeEmissao)
                    {
                        return false;
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Verificar se há algum problema de comparação entre as series(DIFERENÇA DE QUANTIDADE E NOMENCLATURA)
        /// </summary>
        /// <returns>True caso exista algum problema </returns>
        private bool VerificarIgualdadeSerie(string serie, string serieAux)
        {
            // Returns true when both comma lists have the same length and each name of the first
            // occurs in the second, so order does not matter. "A,B" and "B,A" match; "A" and "A,B"
            // do not.
            bool retorno = true;

            string[] seriesArquivo = serie.Split(',');
            string[] seriesSistema = serieAux.Split(',');


            if (seriesArquivo.Length != seriesSistema.Length)
            {
                return false;
            }

            for (int i = 0; i < seriesArquivo.Length; i++)
            {
                bool serieExite = false;
                for (int j = 0; j < seriesSistema.Length; j++)
                {
                    if (seriesArquivo[i] == seriesSistema[j])
                    {
                        serieExite = true;
                        break;
                    }
                }

                if (!serieExite)
                {
                    return false;
                }
            }

            return retorno;


        }
        /// <summary>
        /// Brings a prior document's data into a new document whose securities already exist. Each
        /// new security is paired with the first old one that VerificarIgualdadeValoresMobiliarios
        /// accepts, and its validations and child data are handed across. Emissions and series are
        /// paired by name in the same way. Matched old entries are removed from the working lists,
        /// so each one pairs at most once.
        /// </summary>
        public void ReaproveitarValorMobiliarioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            List<ValorMobiliarioSecuritizadora> listaValorMobiliarioNovo = new List<ValorMobiliarioSecuritizadora>();
            List<ValorMobiliarioSecuritizadora> listaValorMobiliarioAntigo = new List<ValorMobiliarioSecuritizadora>();
            List<Validacao> listaValidacoes = new List<Validacao>();

            // The old document's validations are loaded once, renumbered step by step as pairs are
            // found, and saved at the end.
            ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios();
            //carrega as validações do formulário anterior
            listaValidacoes = validacaoSECNegocios.Listar(numeroSequencialDocumentoAntigo);

            // Both documents' securities are loaded with emissions and series; the pairing below
            // removes matched entries from the old list.
            listaValorMobiliarioNovo = Listar(numeroSequencialDocumentoNovo);
            listaValorMobiliarioAntigo = Listar(numeroSequencialDocumentoAntigo);

            try
            {
                foreach (ValorMobiliarioSecuritizadora item in listaValorMobiliarioNovo)
                {
                    int indiceExcluir = -1;
                    for (int j = 0; j < listaValorMobiliarioAntigo.Count; j++)
                    {
                        ValorMobiliarioSecuritizadora itemComparar = listaValorMobiliarioAntigo[j];

                        if (VerificarIgualdadeValoresMobiliarios(itemComparar, item))
                        {
                            //atualiza as validacoes
                            listaValidacoes = AtualizarValidacaoImportacao(listaValidacoes, numeroSequencialDocumentoNovo, itemComparar.NumeroIdentificacaoValorMobiliario, item.NumeroIdentificacaoValorMobiliario);

                            // Validations move from the old security id to the new one and receive
                            // the new document number when it is positive.
                            indiceExcluir = j;

                            //REAPROVEITA AS INFORMACOES DO VALOR MOBILIARIO
                            //DADOS OPERAÇÃO
                            DadosOperacaoSecuritizadoraNegocios dadosOperacaoSecuritizadoraNegocios = new DadosOperacaoSecuritizadoraNegocios();
                            //Esse dados estão preenchidos em cima das informações do item (quem é o novo) com o da listaValorMobiliarioAntigo(quem é o antigo)
                            dadosOperacaoSecuritizadoraNegocios.ReaproveitarDadosOperacaoSecuritizadora(item.NumeroIdentificacaoValorMobiliario, itemComparar.NumeroIdentificacaoValorMobiliario, novaVersao, numeroSequencialDocumentoNovo);

                            // The reuse call for dados de operação always runs. The calls for
                            // devedor indications, financial data, portfolio changes and annex
                            // texts run only when novaVersao is true.
                            if (novaVersao)
                            {
                                //INDICAÇÃO DEVEDOR COOBRIGADO
                                IndicacaoDevedorCoobrigadoNegocios indicacaoDevedorCoobrigadoNegocios = new IndicacaoDevedorCoobrigadoNegocios();
                                indicacaoDevedorCoobrigadoNegocios.ReaproveitarIndicacaoDevedorCoobrigado(item.NumeroIdentificacaoValorMobiliario, itemComparar.NumeroIdentificacaoValorMobiliario, novaVersao);

                                
                                //InfoFinaDfinSecAuxiliar
                                InfoFinaDfinSecAuxiliarNegocios infoFinaDfinSecAuxiliarNegocios = new InfoFinaDfinSecAuxiliarNegocios();
                                infoFinaDfinSecAuxiliarNegocios.ReaproveitarFormularioSecuritizadora(item.NumeroIdentificacaoValorMobiliario, itemComparar.NumeroIdentificacaoValorMobiliario, numeroSequencialDocumentoNovo, item.IndicadorInstituicaoRegimeFiduciario);


                                //MODIFICAÇÃO CARTEIRA CRÉDITO VINCULADO
                                ModificacaoCarteiraCreditoVinculadoNegocios modificacaoCarteiraCreditoVinculadoNegocios = new ModificacaoCarteiraCreditoVinculadoNegocios();
                                modificacaoCarteiraCreditoVinculadoNegocios.ReaproveitarModificacaoCarteiraCreditoVinculado(item.NumeroIdentificacaoValorMobiliario, itemComparar.NumeroIdentificacaoValorMobiliario, novaVersao, numeroSequencialDocumentoNovo);

                                //TEXTOS ANEXO
                                TextoAnexoValorMobiliarioNegocios textoAnexoNegocios = new TextoAnexoValorMobiliarioNegocios();
                                textoAnexoNegocios.ReaproveitarFormulario(item.NumeroIdentificacaoValorMobiliario, itemComparar.NumeroIdentificacaoValorMobiliario, numeroSequencialDocumentoNovo);
                            }
                            
                            
                            #region REAPROVEITA AS INFORMACOES DAS EMISSOES DO VALOR MOBILIARIO

                            //percorre as emissoes do valor mobiliario atual
                            foreach (EmissaoValorMobiliario emissaoNovo in item.EmissoesValorMobiliario)
                            {
                                // indiceExcluirEmissao marks the matched old emission, so it is
                                // removed after its series have been paired.
                                int indiceExcluirEmissao = -1;
                                //percorre as emissoes do valor mobiliario anterior
                                for (int indece = 0; indece < itemComparar.EmissoesValorMobiliario.Count; indece++)
                                {
                                    EmissaoValorMobiliario emissaoAntigoComparar = itemComparar.EmissoesValorMobiliario[indece];
                                    //verifica se é a mesma emissão e assim reaproveita as informações
                                    if (emissaoAntigoComparar.NomeEmissao == emissaoNovo.NomeEmissao)
                                    {
                                        //atualiza as validacoes
                                        listaValidacoes = AtualizarValidacaoImportacao(listaValidacoes, numeroSequencialDocumentoNovo, 0, 0, emissaoAntigoComparar.NumeroIdentificacaoEmissao, emissaoNovo.NumeroIdentificacaoEmissao);

                                        indiceExcluirEmissao = indece;

                                        //reaproveita as informações da SERIE
                                        foreach (SerieEmissaoValorMobiliario serieNovo in emissaoNovo.SeriesEmissaoValorMobiliario)
                                        {
                                            // Each new series takes the first old series with the
                                            // same name. Its validations move to the new id, and
                                            // both ids are handed to
                                            // CaracteristicasValorMobiliarioNegocios.ReaproveitarCaracteristicasValorMobiliario.
                                            int indeceExcluirSerie = -1;
                                            for (int x = 0; x < emissaoAntigoComparar.SeriesEmissaoValorMobiliario.Count; x++)
                                            {
                                                SerieEmissaoValorMobiliario serieAntigoComparar = emissaoAntigoComparar.SeriesEmissaoValorMobiliario[x];
                                                //verifica se é a mesma emissão e assim reaproveita as informações
                                                if (serieAntigoComparar.NomeSerie == serieNovo.NomeSerie)
                                                {
                                                    //atualiza as validacoes
                                                    listaValidacoes = AtualizarValidacaoImportacao(listaValidacoes, numeroSequencialDocumentoNovo, 0, 0, 0, 0, serieAntigoComparar.NumeroIdentificacaoSerie, serieNovo.NumeroIdentificacaoSerie);

                                                    indeceExcluirSerie = x;
                                                    //reaproveitar as informações de serie
                                                    CaracteristicasValorMobiliarioNegocios negocioCharac = new CaracteristicasValorMobiliarioNegocios();
                                                    negocioCharac.ReaproveitarCaracteristicasValorMobiliario(serieNovo.NumeroIdentificacaoSerie, serieAntigoComparar.NumeroIdentificacaoSerie, novaVersao, numeroSequencialDocumentoNovo);

                                                    break;
                                                }
                                            }
                                            //Exclui a serie da lista de series correntes para o retorno da função (Importar da NE, Copiar da NE)
                                            if (indeceExcluirSerie >= 0) emissaoAntigoComparar.SeriesEmissaoValorMobiliario.RemoveAt(indeceExcluirSerie);
                                        }
                                        break;
                                    }
                                }
                                //Excluir a emissão da lista de emissões correntes para o retorno da função (Importar da NE, Copiar da NE)
                                if (indiceExcluirEmissao >= 0) itemComparar.EmissoesValorMobiliario.RemoveAt(indiceExcluirEmissao);
                            }
                            #endregion
                            break;
                        }
                    }

                    //se tiver sido encontrado deve se remover o item da lista
                    if (indiceExcluir >= 0)
                    {
                        // The old security is removed after its emissions have been handled, so it
                        // cannot pair with a later new security.
                        listaValorMobiliarioAntigo.RemoveAt(indiceExcluir);
                    }
                }

                #region "Importar"

                #region "Cria Quadros Gerais Validação"

                //Identifica se existe alguma validação nos quadros gerais
                #region " Cria Quadro Geral da Aba de Valor Mobiliário Cotas das Emissões"
                if(listaValidacoes.Count > 0)
                {
                    // The renumbered validations are saved, with true and novaVersao passed
                    // through as given.
                    validacaoSECNegocios.Salvar(listaValidacoes, true, novaVersao);
                }
                else
                {
                    // With no validations, the new document's validation records are removed
                    // instead.
                    validacaoSECNegocios.Excluir(numeroSequencialDocumentoNovo, 0);
                }
                #endregion
                #endregion Criar quadros Gerais
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reaproveita as informacoes do bd
        /// </summary>
        /// <param name="ultimo">Ultimo documento</param>
        public void ReaproveitarValorMobiliarioSecuritizadora(long numeroSequencialDocumentoAntigo)
        {
            // Loads an earlier document's securities, with emissions and series, into this
            // instance; nothing is written until Salvar.
            List<ValorMobiliarioSecuritizadora> listaValorMobiliario = new List<ValorMobiliarioSecuritizadora>();

            //Seleciona os valores mobiliarios anteriores
            listaValorMobiliario = Listar(numeroSequencialDocumentoAntigo);
            // What an earlier reuse (for another reference date) loaded is replaced, not kept.
            _valoresMobiliarioFSE = new List<ValorMobiliarioSecuritizadora>();

            foreach (ValorMobiliarioSecuritizadora item in listaValorMobiliario)
            {
                // Ids are zeroed and the document is replaced, so Salvar inserts these records as
                // new under the current document.
                item.NumeroIdentificacaoValorMobiliario = 0;
                item.FormularioSecuritizadora.Documento = new Documento();
                
                foreach (EmissaoValorMobiliario emissaoVM in item.EmissoesValorMobiliario)
                {
                    // The parent links are zeroed too. Salvar sets them to the ids of the parents
                    // it has just inserted.
                    emissaoVM.NumeroIdentificacaoEmissao = 0;
                    emissaoVM.ValorMobiliario = 0;

                    foreach (SerieEmissaoValorMobiliario serieEV in emissaoVM.SeriesEmissaoValorMobiliario)
                    {
                        serieEV.NumeroIdentificacaoSerie = 0;
                        serieEV.EmissaoValorMobiliario = 0;
                    }
                }

                _valoresMobiliarioFSE.Add(item);
            }

            // The rebuilt rows make the grid show the reused securities, and Salvar reads the
            // entities back from them.
            _listaEntidadeEspelhoValorMobiliarioSecuritizadora = new List<EntidadeEspelhoValorMobiliarioSecuritizadora>();
            _listaEntidadeEspelhoValorMobiliarioSecuritizadora = ConverterEntidadeEspelho(_valoresMobiliarioFSE);
        }

        /// <summary>
        /// Retorna uma lista de detalhe do domínio.
        /// </summary>
        /// <param name="tipoDominio"></param>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            // The domain version comes from the document's current domain and is passed as both
            // the version and the recursive version, so _documento must not be null here.
            IList<DetalheDominio> dominios;
            DominioNegocios dominioNegocios = new DominioNegocios();
            short numeroVersao = System.Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersao, numeroVersao, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return dominios;
        }

        /// <summary>
        /// Verifica se existe alguma alteração que deve ser feita dentro das informações que estão na grid.
        /// </summary>
        /// <param name="emissao">Emissão do campo</param>
        /// <param name="serie">Series do campo</param>
        /// <param name="indice">Indice do campo</param>
        /// <returns>Pergunta para ser realizado para validar o que esta dentro das informação e como está sendo alterando. Se não tiver nada deve retorna string empty</returns>
        public string RetornarPerguntaValidacaoAlteracaoEmissaoSerie(string emissao, string serie, int indice)
        {

            // Builds the confirmation question for changing the slot at indice of the current
            // mirror, or returns an empty string when none is needed. With both fields empty it
            // asks to delete the old emission. With only an emission it asks to replace the old
            // emission with the new one. With only series it compares names. With both filled it
            // returns an empty string.
            string pergunta = string.Empty;
            string excluidas = string.Empty;
            string incluidas = string.Empty;
            string excluidasSerie = string.Empty;
            string incluidasSerie = string.Empty;


            //Caso a Emissão e Série estão vazia todos os dados que estão preenchidos deverão ser excluidas
            if (string.IsNullOrEmpty(emissao) && string.IsNullOrEmpty(serie))
            {
                excluidas = _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes[indice];

                pergunta = LiteralTraduzida("EMISSOES_SERAO_EXCLUIDAS_DESEJA_CONTINUAR").DescricaoCompletaLiteral;

                //EMISSÕES SERÃO EXCLUÍDAS: TEST, TESTE\nDESEJA CONTINUAR
                pergunta = pergunta.Replace("#EmissoesExcluidas#", excluidas);
            }
            else if (!string.IsNullOrEmpty(emissao) && string.IsNullOrEmpty(serie))
            {
                excluidas = _entidadeEspelhoValorMobiliarioSecuritizadora.Emissoes[indice];
                incluidas = emissao;

                pergunta = LiteralTraduzida("EMISSOES_SERAO_EXCLUIDAS_E_INSERIDAS_DESEJA_CONTINUAR").DescricaoCompletaLiteral;

                //EMISSÕES SERÃO EXCLUÍDAS:\nTEST,TESTE\nEMISSÕES SERÃO INSERIDAS:\nTEST2\nDESEJA CONTINUAR?
                pergunta = pergunta.Replace("#EmissoesInseridas#", incluidas);
                pergunta = pergunta.Replace("#EmissoesExcluidas#", excluidas);
            }
            else if (!string.IsNullOrEmpty(serie) && string.IsNullOrEmpty(emissao))
            {
                // Names are compared as exact comma-separated parts of the new text and of the
                // slot's old text.
                string[] seriesInsercao = serie.Split(',');
                string[] seriesVerificar = _entidadeEspelhoValorMobiliarioSecuritizadora.Series[indice].Split(',');

                //VER AS SERIES QUE ESTÃO SENDO INSERIDAS NA LISTA
                for (int i = 0; i < seriesInsercao.Length; i++)
                {
                    // existeSerie stays true when the new name is missing from the old list, that
                    // is, when the name is being added.
                    bool existeSerie = true;
                    //VER AS SERIES QUE ESTÃO SENDO INSERIDAS NA LISTA
                    for (int j = 0; j < seriesVerificar.Length; j++)
                    {
                        if (seriesInsercao[i] == seriesVerificar[j])
                        {
                            existeSerie = false;
                            break;
                        }
                    }

                    if (existeSerie)
                    {
                        if (!string.IsNullOrEmpty(incluidasSerie))
                        {
                            incluidasSerie = incluidasSerie + ", ";
                        }

                        incluidasSerie = incluidasSerie + seriesInsercao[i];
                    }
                }


                // The reverse pass collects the old names missing from the new text, the ones
                // being removed.
                for (int i = 0; i < seriesVerificar.Length; i++)
                {
                    bool existeSerie = true;
                    //VER AS SERIES QUE ESTÃO SENDO INSERIDAS NA LISTA
                    for (int j = 0; j < seriesInsercao.Length; j++)
                    {
                        if (seriesInsercao[j] == seriesVerificar[i])
                        {
                            existeSerie = false;
                            break;
                        }
                    }

                    if (existeSerie)
                    {
                        if (!string.IsNullOrEmpty(excluidasSerie))
                        {
                            excluidasSerie = excluidasSerie + ", ";
                        }

                        excluidasSerie = excluidasSerie + seriesVerificar[i];
                    }
                }

                // Example: old "A,B" and new "B,C" give added "C", removed "A" and the combined
                // question. New "A,B,C" removes nothing, so no question is asked even though C is
                // added.
                if (!string.IsNullOrEmpty(excluidasSerie) && !string.IsNullOrEmpty(incluidasSerie))
                {
                    //emitur mensagem relacionado a séries
                    pergunta = LiteralTraduzida("SERIES_SERAO_EXCLUIDAS_E_INSERIDAS_DESEJA_CONTINUAR").DescricaoCompletaLiteral;

                    //EMISSÕES SERÃO EXCLUÍDAS:\nTEST,TESTE\nEMISSÕES SERÃO INSERIDAS:\nTEST2\nDESEJA CONTINUAR?
                    pergunta = pergunta.Replace("#SeriesInseridas#", incluidasSerie);
                    pergunta = pergunta.Replace("#SeriesExcluidas#", excluidasSerie);
                }
                else if (!string.IsNullOrEmpty(excluidasSerie))
                {
                    //emitur mensagem relacionado a séries
                    pergunta = LiteralTraduzida("SERIES_SERAO_EXCLUIDAS_DESEJA_CONTINUAR").DescricaoCompletaLiteral;

                    pergunta = pergunta.Replace("#SeriesExcluidas#", excluidasSerie);
                }
                else
                {
                    pergunta = "";
                }
            }

            return pergunta;
        }

        /// <summary>
        /// Retorna uma lista de detalhe do domínio.
        /// </summary>
        /// <param name="opcaoDominio"> opção do Dominio para pesquisa </param>
        /// <returns></returns>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // The version is the active one when there is no document or its number is not
            // positive; otherwise it is the version current for the document. The caller supplies
            // the recursive version. The result is cast to List, which throws if the returned
            // IList is of another type.
            DominioNegocios dominioNegocios = new DominioNegocios();

            //instanciando um numero para armazenar o numero da versão do dominio que será por padão o último ativo. Caso exista um documento, a numeração atualizado deverá substituir.
            short numeroVersao = 0;

            if (_documento == null || !(_documento.NumeroSequencialDocumento > 0))
            {
                numeroVersao = System.Convert.ToInt16(dominioNegocios.RetornarDominioAtivo(tipoDominio).NumeroVersaoDominio.ToString());
            }
            else
            {
                numeroVersao = System.Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            }

            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersao, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return (List<DetalheDominio>)dominios;
        }
        #endregion
    }
}
