/*
 * Business logic for a company registration form keyed by a document sequence number. The
 * constructors assemble the form from several data-access classes, and most getters and setters
 * then work on the one shared _formularioCadastral entity. Most setters compare the new value with
 * the stored one to raise the change flag unless CarregamentoInicial is set, store the value, and
 * then throw ValorInvalidoExcecao with a message key when a rule fails. VerificarErros replays
 * those setters over the stored values and turns each exception into a Validador. Salvar writes
 * the form, journals and trading countries. ImportarXml deserializes a form, settles its company
 * and then calls Salvar.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.Text.RegularExpressions;
using Torvazo.Formularios.Dados;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe que representa o adm do Formulario Cadastral
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [Serializable]
    public class FormularioCadastralNegocios : NegociosBase
    {
        #region CONSTANTES
        /// <summary>
        /// ExportarXml and ImportarXml both append this name to the folder they receive, with one
        /// backslash between them, so both use the same fixed file name. A folder argument that
        /// already ends in a backslash therefore ends up with two separators before the name.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "FormularioCadastral.xml";
        /// <summary>
        /// Each signature string is passed, together with Database, to the constructor of the
        /// matching data-access class. This class uses them only as opaque constructor arguments
        /// and never reads or builds them otherwise.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_FORMULARIO_CADASTRAL = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_ENDERECO_ESTADO = "3F010900-87AF-4796-B1FC-FC0AFF07A206";
        private const string ASSINATURA_REGISTRO_NORROVIO = "BAF4D287-3702-4fcf-BA97-E738C499FA51";
        private const string ASSINATURA_PAIS = "26A7B382-0003-45d4-A95E-7A0F8AF717BB";
        private const string ASSINATURA_CONTROLE_DOMINIO = "D26E6D44-81EB-4697-B475-68DC3B996615";
        private const string ASSINATURA_MOTIVO_REAPRESENTACAO = "74CCD01C-91CC-45e9-AE8C-64E0A337B8A3";
        private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        private const string ASSINATURA_VERSAO_LITERAL = "0E51CA2A-D7F7-4b9c-94A8-A2526F982522";
        private const string ASSINATURA_OUTROS_PAISES_NEGOCIADOS = "F5E63981-AA78-43b8-BF50-8DE2C509454A";
        private const string ASSINATURA_COMPANHIA_ABERTA = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";

        #endregion CONSTANTES

        #region ATRIBUTOS

        /// <summary>
        /// The working form entity. The three loading constructors, AtribuirFormularioCadastral and
        /// ImportarXml replace it, and most Retornar and Atribuir methods read or write it. After
        /// the parameterless constructor it stays null until one of those two methods sets it, and
        /// Dispose clears it again.
        /// </summary>
        private FormularioCadastral _formularioCadastral;
        /// <summary>
        /// Set only by ImportarXml, just before it calls Salvar(). While it is true, the journal
        /// loop in Salvar() inserts every journal in the list whatever its TipoAcaoRealizada, so
        /// journals read from the XML are saved even when none of them is marked Incluir.
        /// </summary>
        private bool boolImportar = false;

        /// <summary>
        /// The document number given to the three loading constructors. ListarDominios, the two
        /// domain-name getters, VerificarErros and newly started trading-country rows all read it.
        /// After the parameterless constructor it is 0, so those lookups then run for document 0.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// The trading-country row being edited. AtribuirLinhaSelecionadaPaisNegociado points it at
        /// a list item or at a new object, AtribuirPaisNegociado and AtribuirDataAdmissao fill it,
        /// and IncluirItemPaisNegociado and RemoverItemPaisNegociado apply it to the list. Until a
        /// row has been selected it is null, and those methods fail with NullReferenceException.
        /// </summary>
        private OutroPaisEstrangeiroValorMobiliarioNegociado _outroPaisEstrangeiroValorMobiliarioNegociado;

        /// <summary>
        /// The change flag behind HouveAlteracao. Setters raise it when the new value differs from
        /// the stored one, unless CarregamentoInicial is true, and some row and journal methods
        /// raise it without comparing. Within this class only Salvar() clears it, and only when it
        /// finishes without an exception.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Starts true. ImportarXml sets it false when, on a document with no delivery protocol,
        /// the issuer category of the imported form's company differs from the company resolved in
        /// the registry. ImportarXmlFormularioCadastral passes it out to the caller, and nothing in
        /// this class sets it back to true.
        /// </summary>
        private bool importarVLMO = true;

        /// <summary>
        /// While this is true, setters store values without touching the change flag. The setters
        /// for registry date, category registration date, registry-status start date and
        /// issuer-status start date also skip their required-field throw on empty input while it is
        /// set.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Exposes the initial-load flag. It changes nothing in the getters, saving or import; it
        /// only alters how setters detect changes and when some empty dates are treated as missing.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Index of the row being edited within OutrosPaisesEstrangeirosValorMobiliarioNegociado. A
        /// value of -1 marks a new row, so IncluirItemPaisNegociado appends it and
        /// RemoverItemPaisNegociado removes nothing.
        /// </summary>
        private int _linhaSelecionadaPaisNegociado = -1;

        /// <summary>
        /// Reads and writes the change flag directly. Setting it here bypasses the value
        /// comparisons the setters make, and a caller can clear it without saving.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        #endregion ATRIBUTOS

        #region CONSTRUTORES
        /// <summary>
        /// Leaves _formularioCadastral null and the document number 0. Before any getter, setter or
        /// Salvar() call, a caller needs AtribuirFormularioCadastral or ImportarXml; otherwise
        /// those members throw NullReferenceException on the missing entity.
        /// </summary>
        public FormularioCadastralNegocios()
        {
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public FormularioCadastralNegocios(long numeroSequencialDocumento)
        {
            //Atribui o número sequencial do documento
            _numeroSequencialDocumento = numeroSequencialDocumento;
            //Busca o formulario cadastral de acordo com o numero sequencial do documento
            _formularioCadastral = Selecionar(numeroSequencialDocumento);

            //Busca o Documento
            using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
            {
                // The base-class Documento is loaded here through DocumentoNegocios, separately
                // from the form's own Documento, which DocumentoDados loads further down. The
                // origin-country domain lookup below is given this object because the form's copy
                // is not loaded yet at that point.
                this.Documento = documentoNegocios.RetornarDocumento();
            }

            // Selecionar returns null when no form row exists for the document. An empty entity is
            // used in that case, so the country resolution, document loading and journal loading
            // below work on default values instead of failing.
            if (_formularioCadastral == null)
            {
                _formularioCadastral = new FormularioCadastral();
            }

            //Verifica se existe codigo de pais, e preenche a descrição
            if (_formularioCadastral.CodigoPaisOrigemEmpresa != "0" && _formularioCadastral.CodigoPaisOrigemEmpresa != string.Empty)
            {

                // The stored country code is text, and "0" or an empty string means no country, so
                // no lookup runs for them. Otherwise the flag chooses the table: true reads the
                // auxiliary country table and takes NomePais, false reads the country domain and
                // takes DescricaoOpcaoDominio. A lookup that returns null leaves the stored
                // description unchanged. Convert.ToInt32 throws FormatException for non-numeric
                // text.
                PaisNegocios _paisNegocios = new PaisNegocios();
                if (_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa)
                {
                    Pais _pais = new Pais();
                    _pais = _paisNegocios.SelecionarTabelaAuxiliar(Convert.ToInt32(_formularioCadastral.CodigoPaisOrigemEmpresa, Idioma.Cultura), string.Empty);
                    if (_pais != null)
                    {
                        _formularioCadastral.DescricaoPaisOrigemEmpresa = _pais.NomePais;
                    }
                }
                else
                {
                    // Only this domain lookup gets a PaisNegocios that has the loaded document
                    // assigned. The custody-country branch below calls SelecionarTabelaDominio
                    // without setting it.
                    _paisNegocios.Documento = this.Documento;
                    DetalheDominio _detalheDominio = new DetalheDominio();
                    _detalheDominio = _paisNegocios.SelecionarTabelaDominio(Convert.ToInt32(_formularioCadastral.CodigoPaisOrigemEmpresa, Idioma.Cultura), string.Empty);
                    if (_detalheDominio != null)
                    {
                        _formularioCadastral.DescricaoPaisOrigemEmpresa = _detalheDominio.DescricaoOpcaoDominio;
                    }
                }
            }
            //Verifica se existe codigo de pais, e preenche a descrição
            if (_formularioCadastral.CodigoPaisValorMobiliarioCustodiado != "0" && _formularioCadastral.CodigoPaisValorMobiliarioCustodiado != string.Empty)
            {
                // The custody country is resolved the same way. Code "0" or an empty code skips
                // it, the auxiliary-table flag picks either Pais.NomePais or the domain
                // description, and a null result keeps the stored description.
                PaisNegocios _paisNegocios = new PaisNegocios();
                if (_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado)
                {
                    Pais _pais = new Pais();
                    _pais = _paisNegocios.SelecionarTabelaAuxiliar(Convert.ToInt32(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura), string.Empty);
                    if (_pais != null)
                    {
                        _formularioCadastral.DescricaoPaisValorMobiliarioCustodiado = _pais.NomePais;
                    }
                }
                else
                {
                    DetalheDominio _detalheDominio = new DetalheDominio();
                    _detalheDominio = _paisNegocios.SelecionarTabelaDominio(Convert.ToInt32(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura), string.Empty);
                    if (_detalheDominio != null)
                    {
                        _formularioCadastral.DescricaoPaisValorMobiliarioCustodiado = _detalheDominio.DescricaoOpcaoDominio;
                    }
                }
            }


            // From here on, the form's own Documento is read and, when found, given its company
            // registry data, re-presentation reasons, domain controls and versions. If Selecionar
            // returns null those steps are skipped, but the trading countries below still load,
            // because their block sits outside that null check.
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                _formularioCadastral.Documento = documentoDados.Selecionar(numeroSequencialDocumento);
                if (_formularioCadastral.Documento != null)
                {
                    // The NORROVIO registry fields are copied onto both the form's company and the
                    // document's company so the two objects agree after loading.
                    if (_formularioCadastral.Documento.CompanhiaAberta != null)
                    {
                        using (RegistroNorrovioDados registroNorrovioDados = new RegistroNorrovioDados(Database, ASSINATURA_REGISTRO_NORROVIO))
                        {
                            RegistroNorrovio registroNorrovio = new RegistroNorrovio();
                            registroNorrovio = registroNorrovioDados.Selecionar(_formularioCadastral.Documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                            _formularioCadastral.CompanhiaAberta.CodigoNorrovio = registroNorrovio.CodigoNorrovio;
                            _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante = registroNorrovio.CodigoTipoParticipante;
                            _formularioCadastral.CompanhiaAberta.IndicadorSociedadeAnonimaAtiva = registroNorrovio.IndicadorSociedadeAnonimaAtiva;
                            _formularioCadastral.CompanhiaAberta.NumeroSequencialRegistroNorrovio = registroNorrovio.NumeroSequencialRegistroNorrovio;
                            _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante = registroNorrovio.CodigoTipoParticipante;

                            _formularioCadastral.Documento.CompanhiaAberta.CodigoNorrovio = registroNorrovio.CodigoNorrovio;
                            _formularioCadastral.Documento.CompanhiaAberta.CodigoTipoParticipante = registroNorrovio.CodigoTipoParticipante;
                            _formularioCadastral.Documento.CompanhiaAberta.IndicadorSociedadeAnonimaAtiva = registroNorrovio.IndicadorSociedadeAnonimaAtiva;
                            _formularioCadastral.Documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = registroNorrovio.NumeroSequencialRegistroNorrovio;
                        }
                    }
                    // Reasons and domain controls are added with AddRange. Anything the loaded
                    // Documento already holds in those lists stays, and the rows read here are
                    // placed after it.
                    using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                    {
                        _formularioCadastral.Documento.MotivosReapresentacaoDocumento.AddRange(motivoReapresentacaoDocumentoDados.Listar(numeroSequencialDocumento));
                    }
                    using (ControleDominioDados controleDominioDados = new ControleDominioDados(Database, ASSINATURA_CONTROLE_DOMINIO))
                    {
                        _formularioCadastral.Documento.ControlesDominio.AddRange(controleDominioDados.Listar(numeroSequencialDocumento));
                    }
                    using (VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                    {
                        // The newest executable version is attached, because
                        // SelecionarUltimaVersao takes no document argument. It is not tied to the
                        // version the document was saved with.
                        _formularioCadastral.Documento.VersaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                    }
                    using (VersaoLiteralDados versaoLiteralDados = new VersaoLiteralDados(Database, ASSINATURA_VERSAO_LITERAL))
                    {
                        // The literal version is read again by the number already on the document,
                        // and the result replaces that object. This needs the loaded Documento to
                        // carry a non-null VersaoLiteral.
                        _formularioCadastral.Documento.VersaoLiteral = versaoLiteralDados.Selecionar(_formularioCadastral.Documento.VersaoLiteral.NumeroVersaoLiteral);
                    }
                }
                using (OutroPaisEstrangeiroValorMobiliarioNegociadoDados outroPaisEstrangeiroValorMobiliarioNegociadoDados = new OutroPaisEstrangeiroValorMobiliarioNegociadoDados(Database, ASSINATURA_OUTROS_PAISES_NEGOCIADOS))
                {
                    // Trading-country rows are added to the list the entity already holds. For
                    // rows flagged for the auxiliary table, the CodigoPais object is replaced by
                    // the auxiliary-table row with the same code, which brings its name along; if
                    // that lookup returns null, CodigoPais becomes null.
                    _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado.AddRange(outroPaisEstrangeiroValorMobiliarioNegociadoDados.Listar(numeroSequencialDocumento));
                    PaisNegocios _paisNegocios = new PaisNegocios();
                    foreach (OutroPaisEstrangeiroValorMobiliarioNegociado outroPais in _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado)
                    {
                        if (outroPais.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado)
                        {
                            outroPais.CodigoPais = _paisNegocios.SelecionarTabelaAuxiliar(outroPais.CodigoPais.CodigoPais, string.Empty);
                        }
                    }
                }
            }

            JornalNegocios jornalNegocios;
            jornalNegocios = new JornalNegocios();
            // The journal list is replaced, not extended, by the journals JornalNegocios lists for
            // this document number.
            _formularioCadastral.Jornais = jornalNegocios.Listar(numeroSequencialDocumento);

        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="onlyEnet"></param>
        public FormularioCadastralNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            //Atribui o número sequencial do documento
            _numeroSequencialDocumento = numeroSequencialDocumento;
            //Busca o formulario cadastral de acordo com o numero sequencial do documento
            _formularioCadastral = Selecionar(numeroSequencialDocumento);

            //Busca o Documento
            using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento, onlyEnet))
            {
                // Loads the form exactly as the single-argument constructor does, with three
                // differences: onlyEnet is passed to DocumentoNegocios, it is also passed to
                // DocumentoDados.Selecionar, and it turns off the executable-version lookup. The
                // null-entity fallback and the two country resolutions that follow are the same as
                // above.
                this.Documento = documentoNegocios.RetornarDocumento();
            }

            if (_formularioCadastral == null)
            {
                _formularioCadastral = new FormularioCadastral();
            }

            //Verifica se existe codigo de pais, e preenche a descrição
            if (_formularioCadastral.CodigoPaisOrigemEmpresa != "0" && _formularioCadastral.CodigoPaisOrigemEmpresa != string.Empty)
            {

                PaisNegocios _paisNegocios = new PaisNegocios();
                if (_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa)
                {
                    Pais _pais = new Pais();
                    _pais = _paisNegocios.SelecionarTabelaAuxiliar(Convert.ToInt32(_formularioCadastral.CodigoPaisOrigemEmpresa,Idioma.Cultura), string.Empty);
                    if (_pais != null)
                    {
                        _formularioCadastral.DescricaoPaisOrigemEmpresa = _pais.NomePais;
                    }
                }
                else
                {
                    _paisNegocios.Documento = this.Documento;
                    DetalheDominio _detalheDominio = new DetalheDominio();
                    _detalheDominio = _paisNegocios.SelecionarTabelaDominio(Convert.ToInt32(_formularioCadastral.CodigoPaisOrigemEmpresa,Idioma.Cultura), string.Empty);
                    if (_detalheDominio != null)
                    {
                        _formularioCadastral.DescricaoPaisOrigemEmpresa = _detalheDominio.DescricaoOpcaoDominio;
                    }
                }
            }
            //Verifica se existe codigo de pais, e preenche a descrição
            if (_formularioCadastral.CodigoPaisValorMobiliarioCustodiado != "0" && _formularioCadastral.CodigoPaisValorMobiliarioCustodiado != string.Empty)
            {
                PaisNegocios _paisNegocios = new PaisNegocios();
                if (_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado)
                {
                    Pais _pais = new Pais();
                    _pais = _paisNegocios.SelecionarTabelaAuxiliar(Convert.ToInt32(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura), string.Empty);
                    if (_pais != null)
                    {
                        _formularioCadastral.DescricaoPaisValorMobiliarioCustodiado = _pais.NomePais;
                    }
                }
                else
                {
                    DetalheDominio _detalheDominio = new DetalheDominio();
                    _detalheDominio = _paisNegocios.SelecionarTabelaDominio(Convert.ToInt32(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura), string.Empty);
                    if (_detalheDominio != null)
                    {
                        _formularioCadastral.DescricaoPaisValorMobiliarioCustodiado = _detalheDominio.DescricaoOpcaoDominio;
                    }
                }
            }


            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // The onlyEnet argument is forwarded to the data layer here as well, so the form's
                // Documento is read the same way as the base-class Documento above.
                _formularioCadastral.Documento = documentoDados.Selecionar(numeroSequencialDocumento, onlyEnet);
                if (_formularioCadastral.Documento != null)
                {
                    if (_formularioCadastral.Documento.CompanhiaAberta != null)
                    {
                        using (RegistroNorrovioDados registroNorrovioDados = new RegistroNorrovioDados(Database, ASSINATURA_REGISTRO_NORROVIO))
                        {
                            RegistroNorrovio registroNorrovio = new RegistroNorrovio();
                            registroNorrovio = registroNorrovioDados.Selecionar(_formularioCadastral.Documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                            _formularioCadastral.CompanhiaAberta.CodigoNorrovio = registroNorrovio.CodigoNorrovio;
                            _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante = registroNorrovio.CodigoTipoParticipante;
                            _formularioCadastral.CompanhiaAberta.IndicadorSociedadeAnonimaAtiva = registroNorrovio.IndicadorSociedadeAnonimaAtiva;
                            _formularioCadastral.CompanhiaAberta.NumeroSequencialRegistroNorrovio = registroNorrovio.NumeroSequencialRegistroNorrovio;
                            _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante = registroNorrovio.CodigoTipoParticipante;

                            _formularioCadastral.Documento.CompanhiaAberta.CodigoNorrovio = registroNorrovio.CodigoNorrovio;
                            _formularioCadastral.Documento.CompanhiaAberta.CodigoTipoParticipante = registroNorrovio.CodigoTipoParticipante;
                            _formularioCadastral.Documento.CompanhiaAberta.IndicadorSociedadeAnonimaAtiva = registroNorrovio.IndicadorSociedadeAnonimaAtiva;
                            _formularioCadastral.Documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = registroNorrovio.NumeroSequencialRegistroNorrovio;
                        }
                    }
                    using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
                    {
                        _formularioCadastral.Documento.MotivosReapresentacaoDocumento.AddRange(motivoReapresentacaoDocumentoDados.Listar(numeroSequencialDocumento));
                    }
                    using (ControleDominioDados controleDominioDados = new ControleDominioDados(Database, ASSINATURA_CONTROLE_DOMINIO))
                    {
                        _formularioCadastral.Documento.ControlesDominio.AddRange(controleDominioDados.Listar(numeroSequencialDocumento));
                    }
                    // When onlyEnet is true, no newest-version lookup runs, and
                    // VersaoExecutavelSistema keeps whatever DocumentoDados.Selecionar placed
                    // there.
                    if (!onlyEnet)
                    {
                        using (VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                        {
                            _formularioCadastral.Documento.VersaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();
                        }
                    }
                    using (VersaoLiteralDados versaoLiteralDados = new VersaoLiteralDados(Database, ASSINATURA_VERSAO_LITERAL))
                    {
                        _formularioCadastral.Documento.VersaoLiteral = versaoLiteralDados.Selecionar(_formularioCadastral.Documento.VersaoLiteral.NumeroVersaoLiteral);
                    }
                }
                // As in the other constructor, trading countries load outside the document null
                // check, so they are read even when no document row was found.
                using (OutroPaisEstrangeiroValorMobiliarioNegociadoDados outroPaisEstrangeiroValorMobiliarioNegociadoDados = new OutroPaisEstrangeiroValorMobiliarioNegociadoDados(Database, ASSINATURA_OUTROS_PAISES_NEGOCIADOS))
                {
                    _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado.AddRange(outroPaisEstrangeiroValorMobiliarioNegociadoDados.Listar(numeroSequencialDocumento));
                    PaisNegocios _paisNegocios = new PaisNegocios();
                    foreach (OutroPaisEstrangeiroValorMobiliarioNegociado outroPais in _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado)
                    {
                        if (outroPais.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado)
                        {
                            outroPais.CodigoPais = _paisNegocios.SelecionarTabelaAuxiliar(outroPais.CodigoPais.CodigoPais, string.Empty);
                        }
                    }
                }
            }

            JornalNegocios jornalNegocios;
            jornalNegocios = new JornalNegocios();
            // The journal list is replaced by the document's journals, as in the other loading
            // constructors.
            _formularioCadastral.Jornais = jornalNegocios.Listar(numeroSequencialDocumento);

        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroSequencialRegistroNorrovio"></param>
        public FormularioCadastralNegocios(long numeroSequencialDocumento, int numeroSequencialRegistroNorrovio)
        {
            //Cria um novo objeto
            _formularioCadastral = new FormularioCadastral();

            //Seleciona o objeto
            _formularioCadastral = Selecionar(numeroSequencialDocumento);
            //Armazena o número sequencial do documento em um atributo  
            _numeroSequencialDocumento = numeroSequencialDocumento;

            // Seleciona o documento retornando a versão consolidada
            using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
            {
                // This constructor merges registry company data into the stored form when
                // numeroSequencialRegistroNorrovio is not 0. Unlike the other constructors, it
                // does not resolve the origin and custody country descriptions, and it adds no
                // reasons, controls or versions to the form's Documento.
                this.Documento = documentoNegocios.RetornarDocumento();
            }

            // carrega informações do cadastro do emissor conforme solicitação
            if (numeroSequencialRegistroNorrovio != 0)
            {
                // The company is read from the registry by its sequence number. The
                // DocumentoNegocios built next for the same document is used only to read its
                // delivery protocol below.
                CompanhiaAbertaNegocios _companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                CompanhiaAberta _companhiaAberta = _companhiaAbertaNegocios.SelecionarCompanhia(numeroSequencialRegistroNorrovio);

                DocumentoNegocios _documentoNegocios = new DocumentoNegocios(numeroSequencialDocumento);

                // Caso não tenha o formulario cadastral criado utilizamos todos os elementos do cadastro do emissor
                // Caso esteja o formulario cadastral utilizamos apenas as informações de situação da companhia aberta, situação do
                // registro norrovio e Categoria do emissor, o restante utilizamos o que tem no formulário cadastral que deve estar
                // previamente carregado com as informações da assembléia ou ata em questão.
                if (_formularioCadastral == null)
                {
                    // With no stored form, a new entity is made and given the registry company
                    // object itself. Later edits through _formularioCadastral.CompanhiaAberta
                    // therefore change the same instance that SelecionarCompanhia returned.
                    _formularioCadastral = new FormularioCadastral();
                    _formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = _companhiaAberta.NomeRazaoSocialCompanhiaAberta;
                    _formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta = _companhiaAberta.NumeroCnpjCompanhiaAberta;
                    _formularioCadastral.CompanhiaAberta = _companhiaAberta;
                }
                // When the document has no delivery protocol, registry status, company status,
                // participant type and issuer category are always taken from the registry. When it
                // has one, each of the four codes is filled from the registry only if the stored
                // value is 0.
                if (string.IsNullOrEmpty(_documentoNegocios.RetornarNumeroProtocoloEntrega()))
                {
                    _formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = _companhiaAberta.CodigoSituacaoRegistroNorrovio;
                    _formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = _companhiaAberta.CodigoSituacaoCompanhiaAberta;
                    _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante = _companhiaAberta.CodigoTipoParticipante;
                    _formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor = _companhiaAberta.CodigoCategoriaEmissor;
                }
                else
                {
                    // Example for a document with a protocol: a stored registry status of 3 stays
                    // 3, while a stored 0 takes the registry's value. Each of the four fields is
                    // decided on its own.
                    if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio == 0)
                    {
                        _formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = _companhiaAberta.CodigoSituacaoRegistroNorrovio;
                    }
                    if (_formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor == 0)
                    {
                        _formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor = _companhiaAberta.CodigoCategoriaEmissor;
                    }
                    if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta == 0)
                    {
                        _formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = _companhiaAberta.CodigoSituacaoCompanhiaAberta;
                    }
                    if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante == 0)
                    {
                        _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante = _companhiaAberta.CodigoTipoParticipante;
                    }
                }

                // The NORROVIO code and registry number always come from the registry, whichever branch
                // ran.
                _formularioCadastral.CompanhiaAberta.CodigoNorrovio = _companhiaAberta.CodigoNorrovio;
                _formularioCadastral.CompanhiaAberta.NumeroSequencialRegistroNorrovio = _companhiaAberta.NumeroSequencialRegistroNorrovio;
            }

            // The form can still be null here only when numeroSequencialRegistroNorrovio is 0 and
            // no row was stored, because the registry branch above already replaces a null form.
            if (_formularioCadastral == null)
            {
                _formularioCadastral = new FormularioCadastral();
            }

            // Carrega o documento do formulario cadastral
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // Only the document row is attached here. The registry, reasons, domain-control
                // and version steps that the other constructors run after this point are not
                // repeated.
                _formularioCadastral.Documento = documentoDados.Selecionar(numeroSequencialDocumento);
            }

            // Carrega as informações dos Jornais presente no formulario cadastral.
            JornalNegocios jornalNegocios;
            jornalNegocios = new JornalNegocios();
            // As in the other constructors, the journal list is replaced by the journals stored
            // for this document.
            _formularioCadastral.Jornais = jornalNegocios.Listar(numeroSequencialDocumento);

            //Verifica se Existem Outros Paises de negociação de valores mobiliarios e preenche a lista
            using (OutroPaisEstrangeiroValorMobiliarioNegociadoDados outroPaisEstrangeiroValorMobiliarioNegociadoDados = new OutroPaisEstrangeiroValorMobiliarioNegociadoDados(Database, ASSINATURA_OUTROS_PAISES_NEGOCIADOS))
            {
                // Rows are added to the existing list. For auxiliary-flagged rows, only NomePais
                // is set, from SelecionaPaisTabelaAuxiliar, and the CodigoPais object is kept.
                // That helper returns an empty string when the code is 0 or when no auxiliary row
                // has the code.
                _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado.AddRange(outroPaisEstrangeiroValorMobiliarioNegociadoDados.Listar(numeroSequencialDocumento));

                foreach (OutroPaisEstrangeiroValorMobiliarioNegociado outroPais in _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado)
                {
                    if (outroPais.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado)
                    {
                        outroPais.CodigoPais.NomePais = SelecionaPaisTabelaAuxiliar(outroPais.CodigoPais.CodigoPais, string.Empty);
                    }
                }
            }
        }

        #endregion CONSTRUTORES


        #region Métodos de Ações Globais da Entidade

        /// <summary>
        /// Método utilizado para salvar um FormularioCadastral
        /// </summary>
        /// <param name="formularioCadastral">Entidade FormularioCadastral</param>
        /// <returns></returns>
        public void Salvar(FormularioCadastral formularioCadastral)
        {
            // Insert path with three steps in a fixed order: the form row is saved, the document's
            // pending state is updated, and the company's NORROVIO code is written to the
            // registry. An exception from any step is rethrown and the later steps do not run.
            // Unlike Atualizar, it never compares with a stored row.
            try
            {
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    formularioCadastralDados.Salvar(formularioCadastral);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Every save and delete path in this class passes the same two booleans, true
                    // and false, to AtualizarPendenciaDocumento. formularioCadastral.Documento
                    // must not be null, because its number selects the document.
                    documentoDados.AtualizarPendenciaDocumento(true, false, formularioCadastral.Documento.NumeroSequencialDocumento);
                }
                using (CompanhiaAbertaDados companhiaAbertaDados = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
                {
                    // The company's NORROVIO code is written to the company registry as part of saving
                    // the form, so both stay the same.
                    companhiaAbertaDados.AtualizarCodigoNORROVIO(formularioCadastral.CompanhiaAberta.NumeroSequencialRegistroNorrovio, formularioCadastral.CompanhiaAberta.CodigoNorrovio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método utilizado para excluir um FormularioCadastral
        /// </summary>
        /// <param name="formularioCadastral">Entidade FormularioCadastral</param>
        /// <returns></returns>
        public void Excluir(FormularioCadastral formularioCadastral)
        {
            // Deletes the form row, then updates the document's pending state with the same
            // arguments a save uses. The company registry, journals and trading-country rows are
            // left as they are.
            try
            {
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    formularioCadastralDados.Excluir(formularioCadastral);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, formularioCadastral.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribuir uma entidade ao negocios para salvar no metodo salvar
        /// </summary>
        /// <param name="formularioCadastral"></param>
        public void AtribuirFormularioCadastral(FormularioCadastral formularioCadastral)
        {
            // Replaces the working entity without touching the change flag, so the next Salvar()
            // writes exactly this object. The previous entity is dropped without being saved.
            _formularioCadastral = formularioCadastral;
        }

        /// <summary>
        /// Método utilizado para salvar um FormularioCadastral
        /// </summary>
        public void Salvar()
        {
            // Saves the working entity as a whole. Countries flagged for the auxiliary table are
            // registered first so their codes exist. Then the form row is inserted or updated,
            // journals are deleted and inserted, the document is marked pending, and the
            // trading-country rows are rewritten.
            try
            {
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    FormularioCadastral formularioCadastroTemp = new FormularioCadastral();
                    // The stored row is read before any change. Below, it decides between insert
                    // and update and serves as the previous values that Atualizar compares
                    // against. _formularioCadastral.Documento must not be null here.
                    formularioCadastroTemp = formularioCadastralDados.Selecionar(_formularioCadastral.Documento.NumeroSequencialDocumento);

                    // A country outside the domain table is saved to the auxiliary table first,
                    // and the code returned by PaisNegocios.Salvar replaces the stored code text.
                    // For example, a new name stored with code "0" comes back with whatever code
                    // Salvar returns. The stored code must be numeric text, because
                    // Convert.ToInt32 throws FormatException on other text, including an empty
                    // string.
                    if (_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa)
                    {
                        Pais pais = new Pais();
                        pais.CodigoPais = Convert.ToInt32(_formularioCadastral.CodigoPaisOrigemEmpresa);
                        pais.NomePais = _formularioCadastral.DescricaoPaisOrigemEmpresa;
                        pais.IndicadorUtilizacaoTabelaAuxiliar = _formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa;
                        PaisNegocios _paisNegocios = new PaisNegocios();
                        pais = _paisNegocios.Salvar(pais);
                        if (pais != null)
                        {
                            _formularioCadastral.CodigoPaisOrigemEmpresa = pais.CodigoPais.ToString();
                        }
                    }

                    // The custody country follows the same rule: when it is flagged for the
                    // auxiliary table, it is saved there, and a non-null result replaces the
                    // stored code text with the returned code.
                    if (_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado)
                    {
                        Pais pais = new Pais();
                        pais.CodigoPais = Convert.ToInt32(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado);
                        pais.NomePais = _formularioCadastral.DescricaoPaisValorMobiliarioCustodiado;
                        pais.IndicadorUtilizacaoTabelaAuxiliar = _formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado;
                        PaisNegocios _paisNegocios = new PaisNegocios();
                        pais = _paisNegocios.Salvar(pais);
                        if (pais != null)
                        {
                            _formularioCadastral.CodigoPaisValorMobiliarioCustodiado = pais.CodigoPais.ToString();
                        }
                    }
                    
                    // If no row is stored for the document, the form is inserted. Otherwise
                    // Atualizar receives the new entity and the stored row read at the start, so
                    // it can compare the two.
                    if (formularioCadastroTemp == null)
                    {
                        formularioCadastralDados.Salvar(_formularioCadastral);
                    }
                    else
                    {
                        formularioCadastralDados.Atualizar(_formularioCadastral, formularioCadastroTemp);
                    }
                }

                //Salva Jornais
                using (JornalNegocios jornalNegocios = new JornalNegocios())
                {
                    //Exclui os Jornais
                    foreach (Jornal jornal in _formularioCadastral.Jornais)
                    {
                        // All deletions run in a first pass over the list and all insertions in a
                        // second. The list itself is not changed here: journals marked Excluir
                        // remain in Jornais after saving.
                        if (jornal.TipoAcaoRealizada == TipoAcaoRealizada.Excluir)
                        {
                            jornalNegocios.Excluir(jornal);
                        }
                    }
                    //inclui os Jornais
                    foreach (Jornal jornal in _formularioCadastral.Jornais)
                    {
                        // A journal is inserted when it is marked Incluir, or whenever an import
                        // is running. One JornalNegocios instance is reused: each journal's
                        // number, name, state code, state acronym and auxiliary-UF flag are loaded
                        // into it before its Salvar call. The action is always set to Incluir,
                        // even for an imported journal that carries another mark.
                        if (jornal.TipoAcaoRealizada == TipoAcaoRealizada.Incluir || boolImportar)
                        {
                            jornalNegocios.AtribuirNumeroSequencialDocumento(_formularioCadastral.Documento.NumeroSequencialDocumento);
                            jornalNegocios.AtribuirNumeroSequencialJornal(jornal.NumeroSequencialJornal);
                            jornalNegocios.AtribuirNomeJornal(jornal.NomeJornal);
                            jornalNegocios.AtribuirCodigoUnidadeFederativa(jornal.Estado.CodigoEstado);
                            jornalNegocios.AtribuirSiglaUnidadeFederativa(jornal.Estado.SiglaEstado);
                            jornalNegocios.AtribuirIndicadorUtilizaTabelaAuxiliarUf(jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                            jornalNegocios.AtribuirTipoAcaoRealizada(TipoAcaoRealizada.Incluir);
                            jornalNegocios.Salvar();
                        }
                    }
                }

                //Salvar Documento
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // The document is marked pending after the form and the journals have been
                    // written, with the same arguments the other save paths use.
                    documentoDados.AtualizarPendenciaDocumento(true, false, _formularioCadastral.Documento.NumeroSequencialDocumento);
                }

                using (OutroPaisEstrangeiroValorMobiliarioNegociadoDados outroPaisEstrangeiroValorMobiliarioNegociadoDados = new OutroPaisEstrangeiroValorMobiliarioNegociadoDados(Database, ASSINATURA_OUTROS_PAISES_NEGOCIADOS))
                {
                    // Trading countries are replaced, not merged. Every stored row for the
                    // document is deleted, then each row in memory is saved again, so a row taken
                    // out of the list no longer exists in the database after this loop.
                    outroPaisEstrangeiroValorMobiliarioNegociadoDados.Excluir(_formularioCadastral.Documento.NumeroSequencialDocumento);
                    foreach (OutroPaisEstrangeiroValorMobiliarioNegociado entidade in _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado)
                    {
                        // Each row is pointed at the form's document, so it is saved under the
                        // current number even if it was read or built under another one.
                        entidade.Documento = _formularioCadastral.Documento;
                        // For auxiliary-table rows, the name is looked up in the auxiliary table,
                        // and when no row has that name the code is reset to 0. The next block
                        // then saves any auxiliary row whose code is 0 as a new country and takes
                        // the code Salvar returns. A row with code 0 goes through that save even
                        // when its name was found.
                        if (entidade.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado)
                        {
                            PaisNegocios _paisNegocios = new PaisNegocios();
                            if (_paisNegocios.SelecionarTabelaAuxiliar(0, entidade.CodigoPais.NomePais) == null)
                            {
                                entidade.CodigoPais.CodigoPais = 0;
                            }
                        }
                        if (entidade.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado && entidade.CodigoPais.CodigoPais == 0)
                        {
                            Pais pais = new Pais();
                            pais.CodigoPais = entidade.CodigoPais.CodigoPais;
                            pais.NomePais = entidade.CodigoPais.NomePais;
                            pais.IndicadorUtilizacaoTabelaAuxiliar = entidade.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado;
                            PaisNegocios _paisNegocios = new PaisNegocios();
                            pais = _paisNegocios.Salvar(pais);
                            if (pais != null)
                            {
                                entidade.CodigoPais.CodigoPais = pais.CodigoPais;
                            }
                        }
                        outroPaisEstrangeiroValorMobiliarioNegociadoDados.Salvar(entidade);

                    }
                }
                
                // Reached only after every write above has succeeded. If an exception occurs
                // earlier, the flag stays raised.
                HouveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Método utilizado para salvar o formulario cadastral de um documento inicial
        /// </summary>
        internal void SalvarDocumentoInicial()
        {
            try
            {
                // Writes only the document number and seven company fields: name, CNPJ, registry
                // status and four dates. It uses a dedicated data-access call and touches no
                // journals, trading countries or pending state. _formularioCadastral.Documento and
                // CompanhiaAberta must both be set.
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    formularioCadastralDados.SalvarDocumentoInicial(_formularioCadastral.Documento.NumeroSequencialDocumento,
                                                                    _formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta,
                                                                    _formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta,
                                                                    _formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio,
                                                                    _formularioCadastral.CompanhiaAberta.DataRegistroNorrovio,
                                                                    _formularioCadastral.CompanhiaAberta.DataInicioSituacaoRegistroNorrovio,
                                                                    _formularioCadastral.CompanhiaAberta.DataInicioSituacaoCompanhiaAberta,
                                                                    _formularioCadastral.CompanhiaAberta.DataRegistroAtualCategoriaEmissorNorrovio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método utilizado para selecionar um formulario cadastral
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns>formulario cadastral</returns>
        public FormularioCadastral Selecionar(long numeroSequencialDocumento)
        {
            try
            {
                // Opens a new data-access object for each call and returns its result unchanged.
                // Callers in this class treat null as meaning no form is stored for the document.
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    return formularioCadastralDados.Selecionar(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Métodos de Açoes Globais da Entidade

        #region Métodos de Negócios FormularioCadastral

        /// <summary>
        /// Reaproveita as informações do formulario cadastral de uma versão indisponivel para a última versao.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Copies the form of an old document onto a new one. The old form is reread, given the
            // new document number and the registry's current company, and then either inserted or
            // written over the new document's form. Trading-country rows of the old document are
            // copied afterwards, even when the old document has no form.
            FormularioCadastral formularioCadastroNovo = new FormularioCadastral();
            FormularioCadastral formularioCadastroAntigo = new FormularioCadastral();

            // carregando informações a partir do numeroSequencialDocumento
            formularioCadastroNovo = this.Selecionar(numeroSequencialDocumentoNovo);
            formularioCadastroAntigo = this.Selecionar(numeroSequencialDocumentoAntigo);

            Documento _documento = new Documento();
            DocumentoNegocios _documentoNegocios = new DocumentoNegocios();
            // The new document is read only for its company's participant type and NORROVIO code,
            // which the lookup below needs. That document must therefore carry a non-null
            // CompanhiaAberta.
            _documento = _documentoNegocios.Selecionar(numeroSequencialDocumentoNovo);
            // Recarrega informações do cadastro da companhia aberta para evitar que tenha ficado sem 
            // algumas informações necessárias para funcionamento correto do componente.
            CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
            CompanhiaAberta companhiaAberta = new CompanhiaAberta();
            // The company is read again by participant type and NORROVIO code from the new document, so
            // the copied form carries the current registry data and not the data saved with the
            // old document.
            companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(_documento.CompanhiaAberta.CodigoTipoParticipante, _documento.CompanhiaAberta.CodigoNorrovio);
            if (formularioCadastroAntigo != null)
            {
                // Changing the document number on the old entity is what makes Salvar or Atualizar
                // write it to the new document. From here on, the old entity is the data to be
                // written.
                formularioCadastroAntigo.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                if (companhiaAberta != null)
                {
                    // If the registry lookup returns null, the company saved with the old form is
                    // kept.
                    formularioCadastroAntigo.CompanhiaAberta = companhiaAberta;
                }

                // Only the insert path goes through Salvar(form), which also writes the NORROVIO
                // code to the company registry. The update path through Atualizar does not write
                // it.
                if (formularioCadastroNovo == null)
                {
                    this.Salvar(formularioCadastroAntigo);
                }
                else
                {
                    this.Atualizar(formularioCadastroAntigo, formularioCadastroNovo);
                }
            }
            using (OutroPaisEstrangeiroValorMobiliarioNegociadoDados outroPaisEstrangeiroValorMobiliarioNegociadoDados = new OutroPaisEstrangeiroValorMobiliarioNegociadoDados(Database, ASSINATURA_OUTROS_PAISES_NEGOCIADOS))
            {
                // Rows are listed under the old number, given the new number and saved one by one.
                // Unlike Salvar(), this does not delete the new document's existing rows first.
                foreach (OutroPaisEstrangeiroValorMobiliarioNegociado outroPais in outroPaisEstrangeiroValorMobiliarioNegociadoDados.Listar(numeroSequencialDocumentoAntigo))
                {
                    outroPais.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    outroPaisEstrangeiroValorMobiliarioNegociadoDados.Salvar(outroPais);
                }
            }

        }

        /// <summary>
        /// Método utilizado para atualizar o formulario cadastral
        /// </summary>
        /// <param name="formularioCadastral">objeto com os dados para atualizar</param>
        /// <param name="formularioCadastralAnterior">dados atuais  para comparar durante a atualização</param>
        /// <returns></returns>
        public void Atualizar(FormularioCadastral formularioCadastral, FormularioCadastral formularioCadastralAnterior)
        {
            try
            {
                // Passes the new and the previous values to the data layer, then marks the
                // document pending as the save paths do. Journals, trading countries and the
                // company registry are not touched.
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    formularioCadastralDados.Atualizar(formularioCadastral, formularioCadastralAnterior);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, formularioCadastral.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Métodos de Negócios FormularioCadastral


        /// <summary>
        /// Lista os dominios de Situação no RegistroNorrovio
        /// </summary>
        /// <returns>Dominios</returns>
        public IList<DetalheDominio> ListarSituacaoRegistroNorrovio()
        {
            // This and the other domain lists call ListarDominios with 0 as the recursive version
            // and option, and with TipoDominio.Versao as the recursive type. ListarDominios
            // resolves the domain version from this instance's document.
            return this.ListarDominios(0, TipoDominio.SituacaoRegistroNorrovio, TipoDominio.Versao, 0);
        }

        /// <summary>
        /// Lista os dominios de Setor De Atividade
        /// </summary>
        /// <returns>Dominios</returns>
        public IList<DetalheDominio> ListarSetorAtividade()
        {
            return this.ListarDominios(0, TipoDominio.AtividadeEconomica, TipoDominio.Versao, 0);   
        }

        /// <summary>
        /// Lista os dominios de Situação do Emissor
        /// </summary>
        /// <returns>Dominios</returns>
        public IList<DetalheDominio> ListaSituacaoEmissor()
        {
            return this.ListarDominios(0, TipoDominio.SituacaoEmissor, TipoDominio.Versao, 0);
        }

         /// <summary>
        /// Lista os enderecos e codigo de estado de cada um, dado um documento pertencente a uma companhia aberta
        /// </summary>
        /// <param name="numeroSequencialDocumento">numero sequencial do Documento</param>
        /// <returns></returns>
        public IList<EnderecoSede> ListaEnderecos(long numeroSequencialDocumento)
        {
            try
            {
                using (EnderecoSedeDados enderecoSedeDados = new EnderecoSedeDados(Database, ASSINATURA_ENDERECO_ESTADO))
                {
                    // Reads head-office addresses for whatever document number is given, which
                    // need not be this instance's. Nothing in the form entity is read or changed.
                    return enderecoSedeDados.Listar(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista os dominios de Espécie de Controle Acionário
        /// </summary>
        /// <returns>Dominios</returns>
        public IList<DetalheDominio> ListaEspecieControleAcionario()
        {
          return this.ListarDominios(0, TipoDominio.EspecieControleAcionario, TipoDominio.Versao, 0);
        }


        #region Método de retorno de informações do Controle Societário
        /// <summary>
        /// Retornar a Razao Social
        /// </summary>
        /// <returns></returns>
        public string RetornarRazaoSocial()
        {
            return _formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
        }

        /// <summary>
        /// Retornar a Data de Inicio do Nome da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarDataInicioNomeEmpresa()
        {
            // Date getters turn DateTime.MinValue, which the setters store for an empty date, into
            // an empty string. Other values go through DateTime.ToString(IFormatProvider), the
            // general pattern of Idioma.Cultura, so the text includes the time of day.
            if (_formularioCadastral.DataInicioNomeEmpresa == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataInicioNomeEmpresa.ToString(Idioma.Cultura);
        }
        
        /// <summary>
        /// Retornar o Nome anterior da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarNomeAnteriorEmpresa()
        {
            return _formularioCadastral.NomeAnteriorEmpresa;
        }

        /// <summary>
        /// Retornar a Data de Constituicao da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarDataConstituicaoEmpresa()
        {
            if (_formularioCadastral.DataConstituicaoEmpresa == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataConstituicaoEmpresa.ToString(Idioma.Cultura);
        }
        
        /// <summary>
        /// Retornar o CNPJ
        /// </summary>
        /// <returns></returns>
        public string RetornarCnpj()
        {
            return _formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta;
        }

        /// <summary>
        /// Retornar Codigo Norrovio
        /// </summary>
        /// <returns></returns>
        public string RetornarCodigoNorrovio()
        {
            return _formularioCadastral.CompanhiaAberta.CodigoNorrovio;
        }

        /// <summary>
        /// Retornar o Codigo da Situacao no Registro Norrovio
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoSituacaoRegistroNorrovio()
        {
            return _formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio;
        }

        /// <summary>
        /// Retornar a Descricao da Situacao no Registro Norrovio
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoSituacaoRegistroNorrovio()
        {
            string situacaoRegistroNORROVIO = "";
            // Scans the registry-status domain list for the first option whose code equals the
            // stored status and returns that option's description. No match gives an empty string,
            // and the domain list is read again on every call.
            foreach (DetalheDominio detalheDominio in this.ListarSituacaoRegistroNorrovio())
            {
                if (detalheDominio.Dominio.CodigoOpcao == _formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio)
                {
                    situacaoRegistroNORROVIO = detalheDominio.DescricaoOpcaoDominio;
                    break;
                }
            }
            return situacaoRegistroNORROVIO;
        }

        /// <summary>
        /// Retornar a Data do Registro Norrovio
        /// </summary>
        /// <returns></returns>
        public string RetornarDataRegistroNorrovio()
        {
            if (_formularioCadastral.DataRegistroNorrovio == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataRegistroNorrovio.ToString(Idioma.Cultura);
        }
        #endregion Método de informações do Controle Societário

        #region Método de retorno de informações do Capital Social e Valores Mobilitários Negociados
        /// <summary>
        /// Retornar a Data da Ultima Alteração Exercicio Social
        /// </summary>
        /// <returns></returns>
        public string RetornarDataUltimaAlteracaoExercicioSocial()
        {
            if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataUltimaAlteracaoExercicioSocial.ToString(Idioma.Cultura);
        }

        /// <summary>
        /// Retornar a Data do Registro de Atuação como Emissor Norrovio
        /// </summary>
        /// <returns></returns>
        public string RetornarDataRegistroAtuacaoCategoriaEmissorNorrovio()
        {
            if (_formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio.ToString(Idioma.Cultura);
        }
        #endregion Método de informações do Capital Social e Valores Mobilitários Negociados

        #region Método de retorno de informações da Situação Operacional
        /// <summary>
        /// Retornar a Data do Inicio da Situacao da Atual Situacao no Registro Norrovio
        /// </summary>
        /// <returns></returns>
        public string RetornarDataInicioSituacaoRegistroNorrovio()
        {
            if (_formularioCadastral.DataInicioSituacaoRegistroNorrovio == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataInicioSituacaoRegistroNorrovio.ToString(Idioma.Cultura);
        }

        /// <summary>
        /// Retornar se o indicador de utilização da Tabela Outros Paises para o Pais Origem esta liga ou desligado
        /// </summary>
        /// <returns></returns>
        public bool RetornarIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa()
        {
            return _formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa;
        }

        /// <summary>
        /// Retornar a Descrição do País de Origem
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoPaisOrigem()
        {
            string paisOrigem = string.Empty;
            // Turns the stored code text into a country name using the table its flag selects. An
            // empty code gives an empty string, and so does "0", because both lookup helpers
            // return empty for code 0 with an empty name. A non-numeric code makes int.Parse throw
            // FormatException.
            if (!string.IsNullOrEmpty(_formularioCadastral.CodigoPaisOrigemEmpresa))
            {
                if (!_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa)
                {
                    paisOrigem = this.SelecionaPaisTabelaDominio(int.Parse(_formularioCadastral.CodigoPaisOrigemEmpresa, Idioma.Cultura), "");
                }
                else
                {
                    paisOrigem = this.SelecionaPaisTabelaAuxiliar(int.Parse(_formularioCadastral.CodigoPaisOrigemEmpresa, Idioma.Cultura), "");
                }
            }
            return paisOrigem;
        }

        /// <summary>
        /// Retornar o Codigo do País de Origem
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoPaisOrigem()
        {
            int codigoPaisOrigem = 0;
            if (!string.IsNullOrEmpty(_formularioCadastral.CodigoPaisOrigemEmpresa))
            {
                // A null or empty code gives 0 without parsing. Other text goes through
                // Convert.ToInt32 with the current culture, and non-numeric text throws
                // FormatException.
                codigoPaisOrigem = Convert.ToInt32(_formularioCadastral.CodigoPaisOrigemEmpresa);
            }
            return codigoPaisOrigem;
        }

        /// <summary>
        /// Retornar o Codigo do Pais de Custodia de Valores Mobiliarios
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoPaisValorMobiliarioCustodiado()
        {
            int codigoPaisOrigem = 0;
            if (!string.IsNullOrEmpty(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado))
            {
                // Parsed the same way as the origin code, with the same result: 0 for null or
                // empty text and FormatException for non-numeric text.
                codigoPaisOrigem = Convert.ToInt32(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado);
            }
            return codigoPaisOrigem;
        }

        /// <summary>
        /// Retornar se o indicador de utilização da Tabela Outros Paises para o Pais de Custodia de Valores Mobilitários esta ligada ou desligada
        /// </summary>
        /// <returns></returns>
        public bool RetornarIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado()
        {
            return _formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado;
        }

        /// <summary>
        /// Retornar o Indicador de Existencia de Presatador de serviço
        /// </summary>
        /// <returns></returns>
        public bool RetornarIndicadorExistenciaPrestadorServico()
        {
            return _formularioCadastral.IndicadorExistenciaPrestadorServico;
        }

        /// <summary>
        /// Retornar a Descrição do País de Custodia de Valores Mobilitários
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoPaisValorMobiliarioCustodiado()
        {
            // Resolves the custody country name the same way as RetornarDescricaoPaisOrigem, with
            // the custody flag choosing between the domain and the auxiliary table.
            string paisOrigem = string.Empty;
            if (!string.IsNullOrEmpty(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado))
            {
                if (!_formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado)
                {
                    paisOrigem = this.SelecionaPaisTabelaDominio(int.Parse(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura), "");
                }
                else
                {
                    paisOrigem = this.SelecionaPaisTabelaAuxiliar(int.Parse(_formularioCadastral.CodigoPaisValorMobiliarioCustodiado, Idioma.Cultura), "");
                }
            }
            return paisOrigem;
        }

        /// <summary>
        /// Retornar o Codigo do Setor de Atividade da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarCodigoSetorAtividadeEmpresa()
        {
            return _formularioCadastral.CodigoSetorAtividadeEmpresa;
        }

        /// <summary>
        /// Retornar a Descrição da Atividade Principal da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoAtividadePrincipalEmpresa()
        {
            return _formularioCadastral.DescricaoAtividadePrincipalEmpresa;
        }

        /// <summary>
        /// Retornar a Descrição do Setor de Atividade da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarDescricaoSetorAtividade()
        {
            string _setorAtividadeEmissor = "";
            foreach (DetalheDominio detalheDominio in this.ListarSetorAtividade())
            {
                // Matching is by text: the option code is turned into its decimal string and
                // compared with the stored code exactly. For example, option 7 matches "7" but not
                // " 7" or "07". No match gives an empty string.
                if (detalheDominio.Dominio.CodigoOpcao.ToString() == _formularioCadastral.CodigoSetorAtividadeEmpresa)
                {
                    _setorAtividadeEmissor = detalheDominio.DescricaoOpcaoDominio;
                    break;
                }
            }
            return _setorAtividadeEmissor;
        }

        /// <summary>
        /// Retornar o Codigo da Situacao da Companhia Aberta
        /// </summary>
        /// <returns></returns>
        public int RetornarCodigoSituacaoCompanhiaAberta()
        {
            return _formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta;
        }

        /// <summary>
        /// Retornar a Data do Inicio da Situacao da Empresa
        /// </summary>
        /// <returns></returns>
        public string RetornarDataInicioSituacaoEmissor()
        {
            if (_formularioCadastral.DataInicioSituacaoEmissor == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataInicioSituacaoEmissor.ToString(Idioma.Cultura);
        }
        #endregion Método de informações da Situação Operacional

        #region Método de retorno de informações do Controle Acionário
        /// <summary>
        /// Retornar o Código da Espécie de Controle Acionário
        /// </summary>
        /// <returns></returns>
        public string RetornarCodigoEspecieControleAcionario()
        {
            return _formularioCadastral.CodigoEspecieControleAcionario;
        }

        /// <summary>
        /// Retornar a Descrição da Espécie de Controle Acionário
        /// </summary>
        /// <returns></returns>
        public string RetornarEspecieControleAcionario()
        {
            string _especieControleAcionario = "";
            foreach (DetalheDominio detalheDominio in this.ListaEspecieControleAcionario())
            {
                // Same text match as the activity sector: the first option whose code prints
                // exactly as the stored string gives the description, otherwise an empty string.
                if (detalheDominio.Dominio.CodigoOpcao.ToString() == _formularioCadastral.CodigoEspecieControleAcionario)
                {
                    _especieControleAcionario = detalheDominio.DescricaoOpcaoDominio;
                    break;
                }
            }
            return _especieControleAcionario;
        }

        /// <summary>
        /// Retornar Data da Última Alteração do Controle Acionário
        /// </summary>
        /// <returns></returns>
        public string RetornarDataUltimaAlteracaoControleAcionario()
        {
            if (_formularioCadastral.DataUltimaAlteracaoControleAcionario == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataUltimaAlteracaoControleAcionario.ToString(Idioma.Cultura);
        }
        /// <summary>
        /// Retornar Data da assembleia onde foi alterado o controle acionario
        /// </summary>
        /// <returns></returns>
        public string RetornarDataEvento()
        {
            // Reads DataUltimaAlteracaoExercicioSocial, the same field that
            // RetornarDataUltimaAlteracaoExercicioSocial formats, so both methods return the same
            // text.
            if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial == DateTime.MinValue)
            {
                return string.Empty;
            }
            else return _formularioCadastral.DataUltimaAlteracaoExercicioSocial.ToString(Idioma.Cultura);
        }


        /// <summary>
        /// Retornar o Encerramento do Exercicio Social dia
        /// </summary>
        /// <returns></returns>
        public string RetornarEncerramentoExercicioSocialDia()
        {
            // Day 0 marks an unfilled value and maps to an empty string. Any other value is
            // returned as its plain number text, and the month getter below follows the same rule.
            if (_formularioCadastral.EncerramentoExercicioSocialDia == 0)
            {
                return string.Empty;
            }
            else return _formularioCadastral.EncerramentoExercicioSocialDia.ToString();
        }

        /// <summary>
        /// Retornar o Encerramento do Exercicio Social Mes
        /// </summary>
        /// <returns></returns>
        public string RetornarEncerramentoExercicioSocialMes()
        {
            if (_formularioCadastral.EncerramentoExercicioSocialMes == 0)
            {
                return string.Empty;
            }
            else return _formularioCadastral.EncerramentoExercicioSocialMes.ToString();
        }

        /// <summary>
        /// Retornar o Nome da Pagina Web
        /// </summary>
        /// <returns></returns>
        public string RetornarNomePaginaWeb()
        {
            return _formularioCadastral.NomePaginaWeb;
        }

        #endregion Método de informações do Controle Acionário

         /// <summary>
        /// Retornar a entidade do Formulario Cadastral
        /// </summary>
        /// <returns></returns>
        public FormularioCadastral RetornarFormularioCadastral()
        {
            // Returns the working entity itself. Changes made through the returned object skip the
            // setters' validation and the change flag.
            return this._formularioCadastral;
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Numero Sequencial do documento
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // Raises the change flag when the number differs outside initial loading, then always
            // stores it on the form's Documento, which must not be null.
            // _numeroSequencialDocumento is not changed, so domain lookups keep using the
            // constructor's number.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
                {
                    _houveAlteracao = true;
                }
            }
            _formularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Retornar Tipo de Participante
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoParticipante()
        {
            return _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante;
        }

        /// <summary>
        /// Retornar a Categoria do Emissor
        /// </summary>
        /// <returns></returns>
        public int RetornarCategoriaEmissor()
        {
            return _formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor;
        }

        /// <summary>
        /// Retornar o Tipo de Participante
        /// </summary>
        /// <returns></returns>
        public string RetornarTipoParticipanteNome()
        {
            // Uses the participant type stored on the form's company and delegates to the
            // overload, so the domain version comes from this instance's document.
            return RetornarTipoParticipanteNome(_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante);
        }

        /// <summary>
        /// Retornar o Tipo de Participante
        /// </summary>
        /// <returns></returns>
        public string RetornarTipoParticipanteNome(int codigoTipoParticipante)
        {
            using (DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO))
            {
                DominioNegocios _dominioNegocios = new DominioNegocios();
                // The current participant-type domain version is looked up for this instance's
                // document and converted to short through its text, so a version above
                // Int16.MaxValue throws OverflowException. The detail row is then read in the
                // configured language, and a found description is returned trimmed. No row gives
                // an empty string.
                short _versaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)TipoDominio.TipoParticipante).NumeroVersaoDominio.ToString());

                DetalheDominio detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, _versaoDominio.ToString(), TipoDominio.TipoParticipante, codigoTipoParticipante, string.Empty, string.Empty);
                if (detalheDominio != null)
                {
                    return detalheDominio.DescricaoOpcaoDominio.Trim(); ;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Retornar o Nome da Categoria do Emissor
        /// </summary>
        /// <returns></returns>
        public string RetornarCategoriaEmissorNome()
        {
            return RetornarCategoriaEmissorNome(_formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor);
        }

        /// <summary>
        /// Retornar o Nome da Categoria do Emissor
        /// </summary>
        /// <returns></returns>
        public string RetornarCategoriaEmissorNome(int codigoCategoriaEmissor)
        {
            using (DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO))
            {
                DominioNegocios _dominioNegocios = new DominioNegocios();
                // Same steps as RetornarTipoParticipanteNome, but for the issuer-category domain
                // and the code passed in.
                short _versaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)TipoDominio.CategoriaEmissorNorrovio).NumeroVersaoDominio.ToString());

                DetalheDominio detalheDominio = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, _versaoDominio.ToString(), TipoDominio.CategoriaEmissorNorrovio, codigoCategoriaEmissor, string.Empty, string.Empty);
                if (detalheDominio != null)
                {
                    return detalheDominio.DescricaoOpcaoDominio.Trim(); ;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Retornar a Situacao do Emissor
        /// </summary>
        /// <returns></returns>
        public string RetornarSituacaoEmissor()
        {
            string _situacaoEmissor = string.Empty;
            // Status 0 returns an empty string without reading the domain list. Otherwise the
            // first option with that code supplies the description.
            if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta != 0)
            {
                foreach (DetalheDominio detalheDominio in this.ListaSituacaoEmissor())
                {
                    if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta == detalheDominio.Dominio.CodigoOpcao)
                    {
                        _situacaoEmissor = detalheDominio.DescricaoOpcaoDominio;
                        break;
                    }
                }
            }
            return _situacaoEmissor;
        }

        /// <summary>
        /// Returns the list held by the entity's OutrosPaisesEstrangeirosValorMobiliarioNegociado
        /// property. Salvar() rewrites the database rows from that property.
        /// </summary>
        public List<OutroPaisEstrangeiroValorMobiliarioNegociado> RetornarListaOutrosPaisesEstrangeirosValorMobiliarioNegociado()
        {
            return _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado;
        }
        /// <summary>
        /// Verifica se Houve alteracoes na Razao Social
        /// </summary>
        public void AtribuirRazaoSocial(string razaoSocial)
        {
            // The name is stored before ValidarNomeEmpresarial runs, so a rejected name remains in
            // the entity. VerificarErros replays this setter with the stored value, so the same
            // name is reported there again.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta != razaoSocial)
                {
                    _houveAlteracao = true;
                }
            }

            _formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = razaoSocial;

            this.ValidarNomeEmpresarial(razaoSocial);
        }

        /// <summary>
        /// Raises the change flag unconditionally, even during initial loading. A name known to
        /// either table gives the selected row that code and table flag. An unknown name gives a
        /// Pais with code 0, the auxiliary flag true and the typed name, which Salvar() later adds
        /// to the auxiliary table. Empty text throws CAMPO_NAO_PREENCHIDO after the flag is already
        /// raised.
        /// </summary>
        public void AtribuirPaisNegociado(string descricaoPais)
        {
            _houveAlteracao = true;

            if (descricaoPais != string.Empty)
            {
                Pais _pais = this.ObtemCodigoPais(descricaoPais);
                if (_pais.CodigoPais > 0)
                {
                    _outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais = _pais;
                    _outroPaisEstrangeiroValorMobiliarioNegociado.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado = _pais.IndicadorUtilizacaoTabelaAuxiliar;
                }
                else
                {
                    _pais = new Pais();
                    _pais.CodigoPais = 0;
                    _pais.IndicadorUtilizacaoTabelaAuxiliar = true;
                    _pais.NomePais = descricaoPais;
                    _outroPaisEstrangeiroValorMobiliarioNegociado.CodigoPais = _pais;
                    _outroPaisEstrangeiroValorMobiliarioNegociado.IndicadorTabelaOutroPaisEstrangeiroValorMobiliarioNegociado = _pais.IndicadorUtilizacaoTabelaAuxiliar;
                }
            }
            else
            {
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Text that is blank once slashes are removed, such as an empty masked field, throws
        /// CAMPO_OBRIGATORIO. Other text raises the change flag and is parsed by
        /// DateTime.Parse(string) with the current thread culture. The date is stored in the
        /// selected row before the range checks, so a rejected date is still in the row when the
        /// exception is thrown.
        /// </summary>
        public void AtribuirDataAdmissao(string data)
        {
            try
            {
                if (!string.IsNullOrEmpty(data.Replace("/", "").Trim()))
                {
                    _houveAlteracao = true;
                    DateTime _data = DateTime.MinValue;
                    try
                    {
                        _data = DateTime.Parse(data);
                    }
                    catch (Exception)
                    {
                       
                        throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                    }

                    _outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro = _data;
                    // DateTime.Today has no time part, so today's date passes this check and any
                    // later day fails.
                    if (_outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro > DateTime.Today)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
                    }

                    // An unset constitution date is DateTime.MinValue, and no date is earlier than
                    // that, so this check passes until a constitution date is stored.
                    if (_outroPaisEstrangeiroValorMobiliarioNegociado.DataAdmissaoNegociacaoPaisEstrangeiro < _formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("DATA_ADMISSAO_MENOR_DATA_CONSTITUICAO_EMPRESA");
                    }
                }
                else
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// A non-negative index makes the row the list item itself, so later edits change the
        /// listed object immediately. An index past the end throws ArgumentOutOfRangeException from
        /// the list indexer. Any negative value starts a new row carrying this instance's document
        /// number.
        /// </summary>
        public void AtribuirLinhaSelecionadaPaisNegociado(int linha)
        {
            if (linha > -1)
            {
                _outroPaisEstrangeiroValorMobiliarioNegociado = _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado[linha];
            }
            else
            {
                _outroPaisEstrangeiroValorMobiliarioNegociado = new OutroPaisEstrangeiroValorMobiliarioNegociado();
                _outroPaisEstrangeiroValorMobiliarioNegociado.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
            }
            _linhaSelecionadaPaisNegociado = linha;
        }

        /// <summary>
        /// For a selected index, the edited row is written back to that position, which still holds
        /// the same object unless the list changed in between. For a new row, it is appended. The
        /// selection stays negative afterwards, so a second call without reselecting appends the
        /// same object again.
        /// </summary>
        public void IncluirItemPaisNegociado()
        {
            _houveAlteracao = true;
            if (_linhaSelecionadaPaisNegociado > -1)
            {
                _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado[_linhaSelecionadaPaisNegociado] = this._outroPaisEstrangeiroValorMobiliarioNegociado;
            }
            else
            {
                _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado.Add(_outroPaisEstrangeiroValorMobiliarioNegociado);
            }
        }

        /// <summary>
        /// Removes the first entry that List.Remove finds equal to the selected row. With a
        /// negative selection nothing is removed, but the change flag is still raised. The
        /// selection index itself is not reset here.
        /// </summary>
        public void RemoverItemPaisNegociado()
        {
            _houveAlteracao = true;
            if (_linhaSelecionadaPaisNegociado > -1)
            {
                _formularioCadastral.OutrosPaisesEstrangeirosValorMobiliarioNegociado.Remove(_outroPaisEstrangeiroValorMobiliarioNegociado);
            }
        }

        /// <summary>
        /// Retornar a entidade do Outro Pais Estrangeiro que foi preenchida pela tela
        /// </summary>
        /// <returns>Entidade do Outro Pais Estrangeiro que foi preenchida pela tela</returns>
        public OutroPaisEstrangeiroValorMobiliarioNegociado RetornarEntidadePreenchidaOutroPaisEstrangeiroValorMobiliarioNegociado()
        {
            // Returns the row currently being edited, which is null until
            // AtribuirLinhaSelecionadaPaisNegociado has run once.
            return _outroPaisEstrangeiroValorMobiliarioNegociado; 
        }
        
        /// <summary>
        /// Verifica a razao Social
        /// </summary>
        private void ValidarNomeEmpresarial(string nomeEmpresarial)
        {          
            // Rules in order: a name that is blank after trimming throws CAMPO_OBRIGATORIO, and
            // fewer than 5 characters after trimming throws VALOR_INVALIDO, so "ABCD  " fails. A
            // null name throws NullReferenceException at Trim.
            if (string.IsNullOrEmpty(nomeEmpresarial.Trim()))
            {
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            if (nomeEmpresarial.Trim().Length < 5)
            {
                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            // The comparison with the previous name ignores case but uses the untrimmed text, so
            // "Alfa SA" and "ALFA SA " count as different names.
            if (!string.IsNullOrEmpty(nomeEmpresarial) && !string.IsNullOrEmpty(_formularioCadastral.NomeAnteriorEmpresa))
            {
                if (nomeEmpresarial.ToUpper() == _formularioCadastral.NomeAnteriorEmpresa.ToUpper())
                {
                    throw new Excecoes.ValorInvalidoExcecao("NOME_EMPRESARIAL_IGUAL_NOME_EMPRESARIAL_ANTERIOR");
                }
            }

        }

        /// <summary>
        /// Verificar diferenças entre os formularios cadastrais informados
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial Documento</param>
        /// <param name="numeroSequencialDocumentoComparativo">Numero Sequencial Documento Comparativo</param>
        public bool VerificarDiferencasCategoriaEmissorDocumentos(long numeroSequencialDocumento, long numeroSequencialDocumentoComparativo)
        {
            // Loads both stored forms. Returns true only when both exist and their companies'
            // issuer categories differ; a missing form on either side gives false.
            FormularioCadastral entidade = Selecionar(numeroSequencialDocumento);
            FormularioCadastral entidadeComparativa = Selecionar(numeroSequencialDocumentoComparativo);

            if (entidade != null && entidadeComparativa != null)
            {
                return entidade.CompanhiaAberta.CodigoCategoriaEmissor != entidadeComparativa.CompanhiaAberta.CodigoCategoriaEmissor;
            }
            return false;
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data de Inicio do Nome da Empresa
        /// </summary>
        public void AtribuirDataInicioNomeEmpresa(string dataInicioNomeEmpresa)
        {
            // An optional date. Blank text, after slashes are removed, clears the date to MinValue
            // and counts as a change only if a date was stored. Other text is parsed with
            // Idioma.Cultura. A parse failure throws DATA_INVALIDA and leaves the earlier date in
            // place, because the assignment never completes.
            if (dataInicioNomeEmpresa.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataInicioNomeEmpresa;


                try
                {
                    _formularioCadastral.DataInicioNomeEmpresa = DateTime.Parse(dataInicioNomeEmpresa, Idioma.Cultura);
                }
                catch (Exception)
                {

                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataInicioNomeEmpresa != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }
                // This check runs only when both dates are set, so while the constitution date is
                // unknown any start date passes it.
                if (_formularioCadastral.DataInicioNomeEmpresa != DateTime.MinValue && _formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                {
                    if (_formularioCadastral.DataInicioNomeEmpresa < _formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("DATA_INICIO_NOME_EMPRESA_MENOR_DATA_CONSTITUICAO_EMPRESA");
                    }
                }

                // The bound is DateTime.Now including the clock. A date-only value for today is
                // midnight, which is earlier than now, so today passes and only later days fail.
                if (_formularioCadastral.DataInicioNomeEmpresa >= DateTime.Now)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataInicioNomeEmpresa != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                }
                _formularioCadastral.DataInicioNomeEmpresa = DateTime.MinValue;
             }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Nome Anterior da Empresa
        /// </summary>
        public void AtribuirNomeAnteriorEmpresa(string nomeAnteriorEmpresa)
        {
            // Like AtribuirRazaoSocial, this stores the value before validating it, so a rejected
            // previous name stays in the entity.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.NomeAnteriorEmpresa != nomeAnteriorEmpresa)
                {
                    _houveAlteracao = true;
                }
            }

            _formularioCadastral.NomeAnteriorEmpresa = nomeAnteriorEmpresa;

            this.ValidarNomeEmpresarialAnterior(nomeAnteriorEmpresa);
        }

        /// <summary>
        /// Verifica o nome empresarial anterior
        /// </summary>
        private void ValidarNomeEmpresarialAnterior(string nomeEmpresarialAnterior)
        {
            // The previous name is optional: null or empty passes. A filled value needs at least 5
            // characters after trimming, so whitespace-only text such as three spaces is not empty
            // but fails with VALOR_INVALIDO.
            if (!string.IsNullOrEmpty(nomeEmpresarialAnterior))
            {
                if (nomeEmpresarialAnterior.Trim().Length < 5)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }

            // A filled previous name must differ, ignoring case, from the current company name.
            // The current name's validator checks the reverse.
            if (!string.IsNullOrEmpty(nomeEmpresarialAnterior) && !string.IsNullOrEmpty(_formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta))
            {
                if (nomeEmpresarialAnterior.ToUpper() == _formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.ToUpper())
                {
                    throw new Excecoes.ValorInvalidoExcecao("NOME_EMPRESARIAL_ANTERIOR_IGUAL_NOME_EMPRESARIAL");
                }
            }

        }

        private bool ValidarPaisCustodiadoValoresMobiliarios()
        {
            bool validado = true;
            return validado;
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data de Constituicao da Empresa
        /// </summary>
        public void AtribuirDataConstituicaoEmpresa(string dataConstituicaoEmpresa)
        {
            // A required date, but empty input only clears it to MinValue and never throws here. A
            // value that parses to DateTime.MinValue throws CAMPO_OBRIGATORIO. VerificarErros
            // sends the MinValue text of an unset date, so when that text parses back, a missing
            // date is reported through this check.
            if (dataConstituicaoEmpresa.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataConstituicaoEmpresa;

                try
                {
                    _formularioCadastral.DataConstituicaoEmpresa = DateTime.Parse(dataConstituicaoEmpresa, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataConstituicaoEmpresa != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }
                // This is reached only for non-blank text, so it catches the MinValue text that
                // VerificarErros passes for an unset date.
                if (_formularioCadastral.DataConstituicaoEmpresa == DateTime.MinValue)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

                if (_formularioCadastral.DataConstituicaoEmpresa > DateTime.Now)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                }
                _formularioCadastral.DataConstituicaoEmpresa = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Cnpj
        /// </summary>
        public void AtribuirCnpj(string cnpj)
        {
            // The value is stored first. Blank text once slashes are removed throws
            // CNPJ_NAO_PREENCHIDO. Null input throws NullReferenceException at Replace, before any
            // of these checks.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta != cnpj)
                {
                    _houveAlteracao = true;
                }
            }

            _formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta = cnpj;
            if (!string.IsNullOrEmpty(_formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Replace("/", "").Trim()))
            {
                // Only slashes are removed before counting, so dots and dashes count toward the 14
                // characters. The masked form NN.NNN.NNN/NNNN-NN has 17 characters without its
                // slash and passes. After this, Funcoes.ValidarCnpj decides on the trimmed text.
                if (_formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Replace("/", "").Length < 14)
                {
                    throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CNPJ_INVALIDO");
                }
                if (!Funcoes.ValidarCnpj(_formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim()))
                {
                    throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CNPJ_INVALIDO");
                }
            }
            else
            {
                throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("CNPJ_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Codigo Norrovio
        /// </summary>
        public void AtribuirCodigoNorrovio(string codigoNorrovio)
        {
            // No validation is done, so any text, including an empty string, is stored. The only
            // effect besides storing is the change flag.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CompanhiaAberta.CodigoNorrovio != codigoNorrovio)
                {
                    _houveAlteracao = true;
                }
            }
            _formularioCadastral.CompanhiaAberta.CodigoNorrovio = codigoNorrovio;
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Codigo da Situacao no Registro Norrovio
        /// </summary>
        public void AtribuirCodigoSituacaoRegistroNorrovio(int codigoSituacaoRegistroNorrovio)
        {
            // The code is stored before the check, so a 0 is kept in the entity when
            // CAMPO_OBRIGATORIO is thrown.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio != codigoSituacaoRegistroNorrovio)
                {
                    _houveAlteracao = true;
                }
            }
            _formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = codigoSituacaoRegistroNorrovio;
            if (codigoSituacaoRegistroNorrovio == 0 )
            {
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data do Registro Norrovio
        /// </summary>
        public void AtribuirDataRegistroNorrovio(string dataRegistroNorrovio)
        {
            // Required only for participant types other than Outros and
            // UnidadeColaboradoraInstituidora. A filled date is parsed and stored. For the other
            // types, MinValue throws CAMPO_OBRIGATORIO, and a date earlier than a known
            // constitution date is rejected.
            if (dataRegistroNorrovio.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataRegistroNorrovio;

                try
                {
                    _formularioCadastral.DataRegistroNorrovio = DateTime.Parse(dataRegistroNorrovio, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {                
                    if (_formularioCadastral.DataRegistroNorrovio != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }
                if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.Outros &&
                    _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.UnidadeColaboradoraInstituidora)
                {
                    if (_formularioCadastral.DataRegistroNorrovio == DateTime.MinValue)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                

                    if (_formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                    {
                        if (_formularioCadastral.DataRegistroNorrovio < _formularioCadastral.DataConstituicaoEmpresa)
                        {
                            throw new Excecoes.ValorInvalidoExcecao("DATA_REGISTRO_NORROVIO_MENOR_DATA_CONSTITUICAO_EMPRESA");
                        }
                    }
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataRegistroNorrovio != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                    // For required types, the throw happens before the clearing line below, so the
                    // previously stored date stays in place. During initial loading, nothing
                    // throws and the date is cleared.
                    if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.Outros &&
                     _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.UnidadeColaboradoraInstituidora)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO"); 
                    }
                }
            
                _formularioCadastral.DataRegistroNorrovio = DateTime.MinValue;
            
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data do Registro de Atuacao de Categoria de Emissor Norrovio
        /// </summary>
        public void AtribuirDataRegistroAtuacaoCategoriaEmissorNorrovio(string dataRegistroAtuacaoCategoriaEmissorNorrovio)
        {
            // A filled date must not be earlier than the fixed cut-off literal below, for every
            // participant type. Empty input follows the registry-date rule: outside initial
            // loading, types other than the two exempt ones throw before the date is cleared.
            if (dataRegistroAtuacaoCategoriaEmissorNorrovio.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio;


                try
                {
                    _formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio = DateTime.Parse(dataRegistroAtuacaoCategoriaEmissorNorrovio, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }

                // The cut-off literal is parsed with the current thread culture, and its day and
                // month are equal, so day-first and month-first cultures read it the same.
                // DateTime.MinValue, which VerificarErros sends for an unset date, always fails
                // this check.
                if (_formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio < DateTime.Parse("01/01/2010"))
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_REGISTRO_ATUAL_CATEGORIA_DEVE_SER_MAIOR_QUE_01012010");
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                    if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.Outros
                      && _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.UnidadeColaboradoraInstituidora)
                    {
                       throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }

                _formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio = DateTime.MinValue;
            }
            
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data de Inicio Situacao Registro Norrovio
        /// </summary>
        public void AtribuirDataInicioSituacaoRegistroNorrovio(string dataInicioSituacaoRegistroNorrovio)
        {
            // A filled date that parses to MinValue throws CAMPO_OBRIGATORIO. Empty input follows
            // the registry-date rule: outside initial loading, non-exempt participant types throw
            // before the date is cleared.
            if (dataInicioSituacaoRegistroNorrovio.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataInicioSituacaoRegistroNorrovio;

                try
                {
                    _formularioCadastral.DataInicioSituacaoRegistroNorrovio = DateTime.Parse(dataInicioSituacaoRegistroNorrovio, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataInicioSituacaoRegistroNorrovio != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }
                if (_formularioCadastral.DataInicioSituacaoRegistroNorrovio == DateTime.MinValue)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

                // There is no unset guard on the registry date, but an unset registry date is
                // MinValue, and no date is earlier than that, so the check passes until a registry
                // date exists.
                if (_formularioCadastral.DataInicioSituacaoRegistroNorrovio < _formularioCadastral.DataRegistroNorrovio)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INICIO_SITUACAO_REG_NORROVIO_MENOR_DATA_REGISTRO_NORROVIO");
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataInicioSituacaoRegistroNorrovio != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                    if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.Outros &&
                    _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.UnidadeColaboradoraInstituidora)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO"); 
                    }
                }
                
                _formularioCadastral.DataInicioSituacaoRegistroNorrovio = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Altera uma propriedade para informar ao componente quando existir problema no pais
        /// </summary>
        /// <param name="indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa"></param>
        public void AtribuirIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa(bool indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa)
        {
            // Stores the flag only. There is no change detection and no validation.
            _formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa = indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa;
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo de Codigo do Pais Origem
        /// </summary>
        public void AtribuirCodigoPaisOrigem(string descricaoPaisOrigem)
        {
            // Takes a country name, not a code. For non-empty input, the change flag follows the
            // name, and ObtemCodigoPais always returns an object, so code text, name and table
            // flag are always stored. For example, a name found only in the auxiliary table under
            // code 12 stores "12" with the flag true.
            if (descricaoPaisOrigem != string.Empty)
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DescricaoPaisOrigemEmpresa != descricaoPaisOrigem)
                    {
                        _houveAlteracao = true;
                    }
                }

                Pais pais = ObtemCodigoPais(descricaoPaisOrigem);
                if (pais != null)
                {
                    _formularioCadastral.CodigoPaisOrigemEmpresa = pais.CodigoPais.ToString();
                    this.AtribuirDescricaoPaisOrigem(descricaoPaisOrigem);
                    this.AtribuirIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa(pais.IndicadorUtilizacaoTabelaAuxiliar);
                }
                // A name found in neither table is stored with code "0" before this throws
                // PAIS_ORIGEM_NAO_CADASTRADO, so the entity keeps the unknown name.
                if (_formularioCadastral.CodigoPaisOrigemEmpresa == "0")
                {
                    throw new Excecoes.ValorInvalidoExcecao("PAIS_ORIGEM_NAO_CADASTRADO");
                }
            }
            else
            {
                // Empty input clears code, name and flag, then throws CAMPO_OBRIGATORIO, and it
                // does so during initial loading too.
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DescricaoPaisOrigemEmpresa != string.Empty)
                    {
                        _houveAlteracao = true;
                    }
                }

                _formularioCadastral.CodigoPaisOrigemEmpresa = string.Empty;
                this.AtribuirDescricaoPaisOrigem(string.Empty);
                this.AtribuirIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa(false);

                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo Pais Origem
        /// </summary>
        public void AtribuirDescricaoPaisOrigem(string descricaoPaisOrigem)
        {
            _formularioCadastral.DescricaoPaisOrigemEmpresa = descricaoPaisOrigem;
        }

        /// <summary>
        /// Altera uma propriedade para informar ao componente quando existir problema no pais
        /// </summary>
        /// <param name="indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado"></param>
        public void AtribuirIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado(bool indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado)
        {
            _formularioCadastral.IndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado = indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado;
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo de Codigo do Pais Valores Mobiliarios Custodiados
        /// </summary>
        public void AtribuirCodigoPaisValorMobiliarioCustodiado(string descricaoPaisValorMobiliarioCustodiado)
        {
            // Takes a country name, not a code, and resolves it through ObtemCodigoPais the same
            // way as the origin country.
            if (descricaoPaisValorMobiliarioCustodiado != string.Empty)
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DescricaoPaisValorMobiliarioCustodiado != descricaoPaisValorMobiliarioCustodiado)
                    {
                        _houveAlteracao = true;
                    }
                }

                Pais pais = ObtemCodigoPais(descricaoPaisValorMobiliarioCustodiado);
                bool existeValoresMobiliariosCustodiados = ValidarPaisCustodiadoValoresMobiliarios();

                //Validação Pais Valores Mobiliarios
                if (!existeValoresMobiliariosCustodiados)
                {
                    if (pais != null)
                    {
                        if (pais.CodigoPais == 31)
                        {
                            throw new Excecoes.ValorInvalidoExcecao("PAIS_VALOR_MOBILIARIO_INVALIDO");
                        }
                    }
                    else
                    {
                        throw new Excecoes.ValorInvalidoExcecao("PAIS_VALOR_MOBILIARIO_INVALIDO");
                    }
                }
                // ObtemCodigoPais never returns null, so code text, name and table flag are always
                // stored at this point.
                if (pais != null)
                {
                    _formularioCadastral.CodigoPaisValorMobiliarioCustodiado = pais.CodigoPais.ToString();
                    this.AtribuirDescricaoPaisValorMobiliarioCustodiado(descricaoPaisValorMobiliarioCustodiado);
                    this.AtribuirIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado(pais.IndicadorUtilizacaoTabelaAuxiliar);
                }                
                // The not-registered error applies only when the origin country code is not 31.
                // With origin 31, an unknown custody name is kept with code "0".
                // RetornarCodigoPaisOrigem treats an empty origin code as 0, so the error applies
                // then.
                if (RetornarCodigoPaisOrigem() != 31)
                {
                    if (_formularioCadastral.CodigoPaisValorMobiliarioCustodiado == "0")
                    {
                        throw new Excecoes.ValorInvalidoExcecao("PAIS_VALOR_MOBILIARIO_NAO_CADASTRADO");
                    }
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DescricaoPaisValorMobiliarioCustodiado != string.Empty)
                    {
                        _houveAlteracao = true;
                    }
                }
                if (!ValidarPaisCustodiadoValoresMobiliarios())
                {
                    if (RetornarCodigoPaisOrigem() != 31)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }

                // Empty input clears code, name and flag and always ends with CAMPO_OBRIGATORIO,
                // during initial loading too.
                _formularioCadastral.CodigoPaisValorMobiliarioCustodiado = string.Empty;
                this.AtribuirDescricaoPaisValorMobiliarioCustodiado(string.Empty);
                this.AtribuirIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado(false);

                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo Pais Valores Mobiliarios Custodiados
        /// </summary>
        public void AtribuirDescricaoPaisValorMobiliarioCustodiado(string descricaoPaisValorMobiliarioCustodiado)
        {
             _formularioCadastral.DescricaoPaisValorMobiliarioCustodiado = descricaoPaisValorMobiliarioCustodiado;
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo Codigo do Setor de Atividade
        /// </summary>
        public void AtribuirCodigoSetorAtividadeEmpresa(string codigoSetorAtividadeEmpresa)
        {
            // The change check runs before validation. Null or empty input stores an empty string
            // and throws CAMPO_NAO_PREENCHIDO, not the CAMPO_OBRIGATORIO key most required fields
            // use.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CodigoSetorAtividadeEmpresa != codigoSetorAtividadeEmpresa)
                {
                    _houveAlteracao = true;
                }
            }
            if (!String.IsNullOrEmpty(codigoSetorAtividadeEmpresa))
            {
                _formularioCadastral.CodigoSetorAtividadeEmpresa = codigoSetorAtividadeEmpresa;
            }
            else
            {
                _formularioCadastral.CodigoSetorAtividadeEmpresa = string.Empty;
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo Descrição da Atividade Principal da Empresa
        /// </summary>
        public void AtribuirDescricaoAtividadePrincipalEmpresa(string descricaoAtividadePrincipalEmpresa)
        {
            // Free text without validation. Null is stored as null, unlike the web-page setter,
            // which turns null into an empty string.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.DescricaoAtividadePrincipalEmpresa != descricaoAtividadePrincipalEmpresa)
                {
                    _houveAlteracao = true;
                }
            }
            _formularioCadastral.DescricaoAtividadePrincipalEmpresa = descricaoAtividadePrincipalEmpresa;
        }



        /// <summary>
        /// Verifica se Houve alteracoes no Codigo da Situacao da Companhia Aberta
        /// </summary>
        public void AtribuirCodigoSituacaoCompanhiaAberta(int codigoSituacaoCompanhiaAberta)
        {
            // The code is stored before the check, so a 0 stays in the entity when
            // CAMPO_OBRIGATORIO is thrown.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta != codigoSituacaoCompanhiaAberta)
                {
                    _houveAlteracao = true;
                }
            }
            _formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = codigoSituacaoCompanhiaAberta;
            if (codigoSituacaoCompanhiaAberta == 0)
            {
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data de Inicio da Situacao no Emissor 
        /// </summary>
        public void AtribuirDataInicioSituacaoEmissor(string dataInicioSituacaoEmissor)
        {
            // A filled date that parses to MinValue throws CAMPO_OBRIGATORIO. Empty input follows
            // the registry-date rule: outside initial loading, non-exempt participant types throw
            // before the date is cleared.
            if (dataInicioSituacaoEmissor.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataInicioSituacaoEmissor;

                try
                {
                    _formularioCadastral.DataInicioSituacaoEmissor = DateTime.Parse(dataInicioSituacaoEmissor, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataInicioSituacaoEmissor != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }

                if (_formularioCadastral.DataInicioSituacaoEmissor == DateTime.MinValue)
                {
                    throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

                // This comparison applies only when a registry date is set. An earlier start date
                // throws DATA_INICIO_SITUACAO_MENOR_DATA_REGCVM.
                if (_formularioCadastral.DataRegistroNorrovio != DateTime.MinValue)
                {
                    if (_formularioCadastral.DataInicioSituacaoEmissor < _formularioCadastral.DataRegistroNorrovio)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("DATA_INICIO_SITUACAO_MENOR_DATA_REGCVM");
                    }
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataInicioSituacaoEmissor != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }

                    if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.Outros &&
                        _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != (int)TipoParticipante.UnidadeColaboradoraInstituidora)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }

                _formularioCadastral.DataInicioSituacaoEmissor = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Codigo da Especie do Controle Acionario
        /// </summary>
        public void AtribuirCodigoEspecieControleAcionario(string codigoEspecieControleAcionario)
        {
            // A required code: empty or null input stores an empty string and throws
            // CAMPO_OBRIGATORIO after the change check.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.CodigoEspecieControleAcionario != codigoEspecieControleAcionario)
                {
                    _houveAlteracao = true;
                }
            }
            if (!String.IsNullOrEmpty(codigoEspecieControleAcionario))
            {
                _formularioCadastral.CodigoEspecieControleAcionario = codigoEspecieControleAcionario;
            }
            else
            {
                _formularioCadastral.CodigoEspecieControleAcionario = string.Empty;
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data da Ultima Alteracao do Controle Acionario
        /// </summary>
        public void AtribuirDataUltimaAlteracaoControleAcionario(string dataUltimaAlteracaoControleAcionario)
        {
            // An optional date with no future bound. Empty input clears it without throwing. A
            // filled date must not be earlier than the constitution date when both are set.
            if (dataUltimaAlteracaoControleAcionario.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataUltimaAlteracaoControleAcionario;

                try
                {
                    _formularioCadastral.DataUltimaAlteracaoControleAcionario = DateTime.Parse(dataUltimaAlteracaoControleAcionario, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataUltimaAlteracaoControleAcionario != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }
                if (_formularioCadastral.DataUltimaAlteracaoControleAcionario != DateTime.MinValue && _formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                {
                    if (_formularioCadastral.DataUltimaAlteracaoControleAcionario < _formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("DATA_ULTIMA_ALTERACAO_CONTROLE_ACIONARIO_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataUltimaAlteracaoControleAcionario != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                }
                _formularioCadastral.DataUltimaAlteracaoControleAcionario = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes na Data da Ultima Alteracao de Exercicio Social
        /// </summary>
        public void AtribuirDataUltimaAlteracaoExercicioSocial(string dataUltimaAlteracaoExercicioSocial)
        {
            // Same rules as the controlling-stake date: optional, no future bound, and not earlier
            // than a known constitution date.
            if (dataUltimaAlteracaoExercicioSocial.Replace("/", "").Trim() != "")
            {
                DateTime dataAnterior = _formularioCadastral.DataUltimaAlteracaoExercicioSocial;

                try
                {
                    _formularioCadastral.DataUltimaAlteracaoExercicioSocial = DateTime.Parse(dataUltimaAlteracaoExercicioSocial, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new Excecoes.ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial != dataAnterior)
                    {
                        _houveAlteracao = true;
                    }
                }
                if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial != DateTime.MinValue && _formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                {
                    if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial < _formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new Excecoes.ValorInvalidoExcecao("DATA_ULTIMA_ALTERACAO_EXERCICIO_SOCIAL_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                }

                _formularioCadastral.DataUltimaAlteracaoExercicioSocial = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes nos Campo De Encerramento do Exercicio Social - Dia
        /// </summary>
        public void AtribuirEncerramentoExercicioSocialDia(string dia)
        {
            // Blank text becomes "0", the unfilled marker, which is stored as 0 and throws
            // CAMPO_OBRIGATORIO. Text such as "00" is not the string "0", so it is parsed to 0 and
            // fails the range test with VALOR_INVALIDO instead.
            if (dia.Trim() == "")
            {
                dia = "0";
            }

            if (!_carregamentoInicial)
            {
                // Convert.ToInt64 throws FormatException for non-numeric text, before any
                // ValorInvalidoExcecao can be raised. During initial loading, long.Parse below
                // throws it instead.
                if (_formularioCadastral.EncerramentoExercicioSocialDia != Convert.ToInt64(dia))
                {
                    _houveAlteracao = true;
                }
            }
            if (dia.Trim() != "0")
            {
                _formularioCadastral.EncerramentoExercicioSocialDia = long.Parse(dia, Idioma.Cultura);

                Regex regexNumber = new Regex("^?[0-9]+[.]?[0-9]*([eE][-+]?[0-9]+)?$", RegexOptions.CultureInvariant);
                if (!regexNumber.IsMatch(dia))
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                
                // The allowed range depends on the month already stored: February allows 1 to 28,
                // months 4, 6, 9 and 11 allow 1 to 30, and any other month, including an unset 0,
                // allows 1 to 31. For example, day 30 with month 2 throws VALOR_INVALIDO. Storing
                // a month later does not recheck the day.
                switch (_formularioCadastral.EncerramentoExercicioSocialMes)
                {
                    case 2: // Se for fevereiro
                        if (_formularioCadastral.EncerramentoExercicioSocialDia < 1 || _formularioCadastral.EncerramentoExercicioSocialDia > 28)
                        {
                            throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                        }
                        break;
                    default:
                        if (_formularioCadastral.EncerramentoExercicioSocialMes == 4 || _formularioCadastral.EncerramentoExercicioSocialMes == 6  ||
                            _formularioCadastral.EncerramentoExercicioSocialMes == 9 || _formularioCadastral.EncerramentoExercicioSocialMes == 11)
                        {
                            if (_formularioCadastral.EncerramentoExercicioSocialDia < 1 || _formularioCadastral.EncerramentoExercicioSocialDia > 30)
                            {
                                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                            }
                        }
                        else
                        {
                            if (_formularioCadastral.EncerramentoExercicioSocialDia < 1 || _formularioCadastral.EncerramentoExercicioSocialDia > 31)
                            {
                                throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                            }
                        }
                        break;
                }

              
            }
            else
            {
                _formularioCadastral.EncerramentoExercicioSocialDia = 0;
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            
        }

        /// <summary>
        /// Verifica se Houve alteracoes nos Campos De Encerramento do Exercicio Social - Mes
        /// </summary>
        public void AtribuirEncerramentoExercicioSocialMes(string mes)
        {
            // Blank text becomes "0", which is stored as 0 and throws CAMPO_OBRIGATORIO. The same
            // parsing exceptions as in the day setter apply.
            if (mes.Trim() == "")
            {
                mes = "0";
            }
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.EncerramentoExercicioSocialMes != Convert.ToInt64(mes))
                {
                    _houveAlteracao = true;
                }
            }
            if (mes.Trim() != "0")
            {
                _formularioCadastral.EncerramentoExercicioSocialMes = long.Parse(mes, Idioma.Cultura);

                Regex regexNumber = new Regex("^?[0-9]+[.]?[0-9]*([eE][-+]?[0-9]+)?$", RegexOptions.CultureInvariant);
                if (!regexNumber.IsMatch(mes))
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                // Any month outside 1 to 12 is stored and then rejected with VALOR_INVALIDO. The
                // stored day is not rechecked against the new month.
                if (_formularioCadastral.EncerramentoExercicioSocialMes < 1 || _formularioCadastral.EncerramentoExercicioSocialMes > 12)
                {
                    throw new Excecoes.ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            else
            {
                _formularioCadastral.EncerramentoExercicioSocialMes = 0;
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Verifica se Houve alteracoes no Campo Nome da Página Web da Empresa
        /// </summary>
        public void AtribuirNomePaginaWeb(string nomePaginaWeb)
        {
            // The change flag compares the raw argument, so a null argument against a stored empty
            // string counts as a change.
            if (!_carregamentoInicial)
            {
                if (_formularioCadastral.NomePaginaWeb != nomePaginaWeb)
                {
                    _houveAlteracao = true;
                }
            }
            // A null address is turned into an empty string before it is stored, so the form
            // keeps an empty string and the Trim below works on it.
            if (String.IsNullOrEmpty(nomePaginaWeb))
            {
                nomePaginaWeb = string.Empty;
            }

            _formularioCadastral.NomePaginaWeb = nomePaginaWeb;

            // The pattern is not anchored, so IsMatch succeeds when any part of the trimmed text
            // has an http, https or ftp scheme or a www prefix followed by a host name or a dotted
            // number. Text with neither, such as a bare host name, throws PAGINA_EMISSOR_INVALIDA,
            // and empty text is accepted.
            Regex url = new Regex(@"((http\://|https\://|ftp\://)|(www.))+(([a-zA-Z0-9\.-]+\.[a-zA-Z]{2,4})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(/[a-zA-Z0-9%:/-_\?\.'~]*)?");

            if (nomePaginaWeb.Trim() != string.Empty)
            {
                if (!url.IsMatch(nomePaginaWeb.Trim()))
                {
                    throw new Torvazo.Formularios.Excecoes.ValorInvalidoExcecao("PAGINA_EMISSOR_INVALIDA");
                }
            }
        }
        /// <summary>
        /// Verifica se houve alteracoes na lista de jornais
        /// </summary>
        public void AtribuirListaJornal(Jornal jornal)
        {
            // Appends without checking for duplicates and raises the change flag outside initial
            // loading, whatever the journal holds.
            if (!_carregamentoInicial)
            {
                _houveAlteracao = true;
            }

            _formularioCadastral.Jornais.Add(jornal);
        }

        /// <summary>
        /// Verifica se Houve alteracoes na remoção da lista de jornais
        /// </summary>
        public void RemoverListaJornal(Jornal jornal)
        {
            // Finds the first journal with the same name and state acronym, ignoring case. Removal
            // only changes the in-memory list, and Salvar() calls JornalNegocios.Excluir only for
            // journals still in the list and marked Excluir.
            if (!_carregamentoInicial)
            {
                _houveAlteracao = true;
            }

            if (_formularioCadastral.Jornais != null)
            {
                int i = 0;
                Jornal _jornal = new Jornal();
                foreach (Jornal jornalLista in _formularioCadastral.Jornais)
                {
                    if (jornalLista.NomeJornal.ToUpper() == jornal.NomeJornal.ToUpper()
                    && jornalLista.Estado.SiglaEstado.ToUpper() == jornal.Estado.SiglaEstado.ToUpper())
                    {
                        _jornal = jornalLista;
                        break;
                    }
                    i++;
                }                
                // When nothing matched, the fresh Jornal created above is passed to Remove; it is
                // not in the list, so nothing is removed.
                _formularioCadastral.Jornais.Remove(_jornal);
            }
        }

        /// <summary>
        /// Método que verifica se existe pelo menos um jornal na lista de jornais
        /// </summary>
        /// <returns></returns>
        public void VerificarListaJornais()
        {
            // Passes only with at least one journal. A null list and an empty list both throw
            // CAMPO_OBRIGATORIO.
            if (_formularioCadastral.Jornais == null || _formularioCadastral.Jornais.Count == 0)
            {
                throw new Excecoes.ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        #region MÉTODOS DE COMUNICAÇÃO ENET

        /// <summary>
        /// Exportar os dados do Formulario cadastral para um arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde o arquivo sera gerado</param> 
        /// <returns></returns>
        public override void ExportarXml(string caminhoArquivo)
        {
            // When the entity is null, no file is written and no exception is thrown.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            //Serializa o objeto de questão para XML
            if (_formularioCadastral != null)
            {
                Serializador.SerializarXml<FormularioCadastral>(_formularioCadastral, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa os dados do formulario cadastral através do arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde é o arquivo se encontra</param> 
        /// <param name="parametros">o primeiro parametro é o numero sequencial do documento</param> 
        /// <returns>Nenhum</returns>
        public object ImportarXmlFormularioCadastral(string caminhoArquivo, out bool _importarValorMobiliario,params object[] parametros)
        {
            // Runs ImportarXml and reports importarVLMO through the out argument. False means a
            // category difference was found on a document with no delivery protocol. The return
            // value is ImportarXml's result, which is null when it completes.
            object _importarIf = null;
            _importarIf = ImportarXml(caminhoArquivo, parametros);
            _importarValorMobiliario = importarVLMO;
            return _importarIf;
        }

        /// <summary>
        /// Importa os dados do formulario cadastral através do arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde é o arquivo se encontra</param> 
        /// <param name="parametros">o primeiro parametro é o numero sequencial do documento</param> 
        /// <returns>Nenhum</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The first parameter is the document number, parsed from its text as an int, so it
            // must fit in Int32. The target document is read before the XML is deserialized.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            FormularioCadastral formularioCadastro = null;
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento documento = new Documento();
            documento = documentoNegocios.Selecionar(Convert.ToInt64(numeroSequencialDocumento));
            try
            {
                // The deserialized form replaces the working entity entirely. A null result throws
                // OBJETO_DESERIALIZADO_VAZIO, and the entity is left unchanged in that case.
                formularioCadastro = Serializador.DeserializarXml<FormularioCadastral>(caminhoArquivo);
                if (formularioCadastro != null)
                {
                    _formularioCadastral = formularioCadastro;

                    // Verifica se a importação será de Documento enviado ou Documento inicial
                    documento.CompanhiaAberta = formularioCadastro.CompanhiaAberta;
                    // The document read above is not saved in this method. Giving it the imported
                    // company only steers the lookups below and the protocol test further down.
                    CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                    CompanhiaAberta companhiaAberta = new CompanhiaAberta();
                    CompanhiaAberta companhiaAbertaImportar = null;

                    // These three participant types look the company up by participant type and
                    // NORROVIO code. Every other type is matched by CNPJ alone.
                    if (documento.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CompanhiaNaoParticipanteIfData ||
                        documento.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CompanhiaParticipanteIfData ||
                        documento.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CompanhiaRecebendoDividendosParticipanteIfData) 
                    {
                        // These three participant types are looked up by participant type together
                        // with the NORROVIO code carried in the XML.
                        companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(documento.CompanhiaAberta.CodigoTipoParticipante,documento.CompanhiaAberta.CodigoNorrovio);
                        // If no company has this participant type and NORROVIO code, a company with the
                        // same CNPJ but a different participant type is looked for next.
                        if (companhiaAberta == null)
                        {
                            List<CompanhiaAberta> listaCompanhias = new List<CompanhiaAberta>();
                            listaCompanhias = companhiaAbertaNegocios.ListarCompanhias();
                            foreach (CompanhiaAberta CompAberta in listaCompanhias)
                            {                                
                                // CNPJs are compared after trimming and are case-sensitive. The
                                // first match in ListarCompanhias order is used.
                                if (CompAberta.NumeroCnpjCompanhiaAberta.Trim() == documento.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim() &&
                                    CompAberta.CodigoTipoParticipante != documento.CompanhiaAberta.CodigoTipoParticipante)
                                {
                                    companhiaAbertaImportar = CompAberta;
                                    break;
                                }
                            }
                            if (companhiaAbertaImportar != null)
                            {
                                // A CompanhiaAbertaNegocios for the matched company's registry
                                // number receives all of that company's fields, including its own
                                // participant type, and is saved. The company is then reread by
                                // the number Salvar returns.
                                companhiaAbertaNegocios = new CompanhiaAbertaNegocios(companhiaAbertaImportar.NumeroSequencialRegistroNorrovio);

                                companhiaAbertaNegocios.AtribuirCategoriaEmissor(companhiaAbertaImportar.CodigoCategoriaEmissor);
                                companhiaAbertaNegocios.AtribuirCnpj(companhiaAbertaImportar.NumeroCnpjCompanhiaAberta);
                                companhiaAbertaNegocios.AtribuirCodigoNorrovio(companhiaAbertaImportar.CodigoNorrovio);
                                companhiaAbertaNegocios.AtribuirCodigoTipoParticipante(companhiaAbertaImportar.CodigoTipoParticipante);
                                companhiaAbertaNegocios.AtribuirEspecieControleAcionario(companhiaAbertaImportar.CodigoEspecieControleAcionario);
                                companhiaAbertaNegocios.AtribuirRazaoSocial(companhiaAbertaImportar.NomeRazaoSocialCompanhiaAberta);
                                companhiaAbertaNegocios.AtribuirSetorAtividadeEmpresa(companhiaAbertaImportar.CodigoSetorAtividadeEmpresa);
                                companhiaAbertaNegocios.AtribuirSituacaoCompanhiaAberta(companhiaAbertaImportar.CodigoSituacaoCompanhiaAberta);
                                companhiaAbertaNegocios.AtribuirSituacaoRegistroNorrovio(companhiaAbertaImportar.CodigoSituacaoRegistroNorrovio);
                                companhiaAbertaNegocios.AtribuirTipoEmpresa(companhiaAbertaImportar.TipoEmpresa);
                                int numeroSequencial = companhiaAbertaNegocios.Salvar();

                                companhiaAbertaImportar = companhiaAbertaNegocios.SelecionarCompanhia(numeroSequencial);       
                            }
                            else
                            {
                                // With no CNPJ match either, the company from the XML is saved
                                // through the import setter and reread by the number that Salvar
                                // returns.
                                companhiaAbertaNegocios.AtribuirCompanhiaAbertaParaImportacao(documento.CompanhiaAberta);
                                int numeroSequencial = 0;
                                numeroSequencial = companhiaAbertaNegocios.Salvar();
                                companhiaAbertaImportar = companhiaAbertaNegocios.SelecionarCompanhia(numeroSequencial);     
                            }
                        }
                        else
                        {
                            // An exact match on participant type and NORROVIO code is used
                            // directly, with no save.
                            companhiaAbertaImportar = companhiaAberta;
                        }
                    }
                    else
                    {
                        // Other participant types are matched by trimmed CNPJ alone, taking the
                        // first in ListarCompanhias order. A match replaces both the document's
                        // company and the form's company, so the category test below then sees
                        // equal categories.
                        List<CompanhiaAberta> listaCompanhias = new List<CompanhiaAberta>();
                        listaCompanhias = companhiaAbertaNegocios.ListarCompanhias();
                        foreach (CompanhiaAberta CompAberta in listaCompanhias)
                        {
                            if (CompAberta.NumeroCnpjCompanhiaAberta.Trim() == documento.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim())
                            {
                                companhiaAbertaImportar = CompAberta;
                                documento.CompanhiaAberta = CompAberta;
                                break;
                            }
                        }

                        // caso não tenha o objeto companhiaAbertaImportar, será criado a partir dos dados do XML.
                        if (companhiaAbertaImportar == null)
                        {
                            // With no CNPJ match, the XML company is saved as a new registry entry
                            // and reread. The form keeps the XML company object until the block
                            // below.
                            companhiaAbertaNegocios.AtribuirCompanhiaAbertaParaImportacao(documento.CompanhiaAberta);
                            int numeroSequencial = 0;
                            numeroSequencial = companhiaAbertaNegocios.Salvar();
                            companhiaAbertaImportar = companhiaAbertaNegocios.SelecionarCompanhia(numeroSequencial);     
                        }
                        else
                        {
                            _formularioCadastral.CompanhiaAberta = companhiaAbertaImportar;
                        }
                    }
                    // caso o formulário cadastral não esteja preenchido, deverá ser atribuído a companhia importada nessa ordem
                    if (_formularioCadastral.CompanhiaAberta == null)
                    {
                        // A form without a company takes the resolved one directly, and no
                        // category comparison is made.
                        _formularioCadastral.CompanhiaAberta = companhiaAbertaImportar;
                    }
                    else
                    {
                        // inicialmente segregamos documento iniciais de documentos enviados
                        // para poder atribuir a companhia importada apenas a documentos enviados,
                        // de documentos iniciais nao atribuimos, pois sao usados para aditamentos
                        if (String.IsNullOrEmpty(documento.ProtocoloEntrega))
                        {
                            // caso seja categoria de emissor diferente, e documento seja um documento enviado, exibe mensagem de isso pode ocorrer
                            if (_formularioCadastral.CompanhiaAberta.CodigoCategoriaEmissor != companhiaAbertaImportar.CodigoCategoriaEmissor)
                            {
                                // For a document with no delivery protocol, a category change only
                                // sets importarVLMO false and the import continues, and the
                                // resolved company replaces the form's company in every such case.
                                // With a protocol, the form keeps the company it holds at this
                                // point.
                                importarVLMO = false;
                            }
                            _formularioCadastral.CompanhiaAberta = companhiaAbertaImportar;
                        }
                        
                    }

                    // The imported form is given the document number from the argument.
                    // boolImportar makes Salvar() insert every journal from the XML, and Salvar()
                    // then chooses insert or update by what is stored for that document and
                    // rewrites the trading-country rows.
                    _formularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    boolImportar = true;
                    this.Salvar();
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

            // Success always returns null; failures reach the caller as exceptions.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion MÉTODOS DE COMUNICAÇÃO ENET


        /// <summary>
        /// Método que atualiza o indicador de existencia de auditor
        /// </summary>
        /// <param name="possuiAuditor"></param>
        /// <param name="numeroSequencialDocumento"></param>
        private void AtualizarIndicadorAuditor(Boolean possuiAuditor, Int64 numeroSequencialDocumento)
        {
            using (FormularioCadastralDados formularioCadastral = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
            {
                //Atualiza informações
                formularioCadastral.AtualizarIndicadorExistenciaAuditor(possuiAuditor, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Método utilizado para validar os dados em um FormularioCadastral
        /// </summary>
        /// <returns>Retorna uma MensagemExcecao</returns>
        public override IList<Validador> VerificarErros()
        {
            // Builds the error list by replaying each setter with the value already stored, with
            // each call in its own try so that one failure does not stop the later checks. Each
            // exception becomes a Validador with a tag, its message, the origin
            // "FormularioCadastral" and a TipoExcecao. GrupoQuadroCampoNegocios chooses the
            // TipoExcecao from the tag: the Contexto variant when the field is empty or 0, and the
            // Formato variant otherwise.
            IList<Validador> listaErros = new List<Validador>();
            Validador erro = null;
            //Código para buscar os tagscampos da tabela instancia
            string grupoQuadro = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios _arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            // The tag prefix is read for the document's number and type and the name
            // "FormularioDadosGerais". Field numbers are then appended as text, so a prefix X
            // gives tags X1, X2 and so on.
            grupoQuadro = _arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioDadosGerais");

            GrupoQuadroCampoNegocios _grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(grupoQuadro, _numeroSequencialDocumento);

            try
            {
                // Replaying setters can change the entity. Country codes and flags are re-resolved
                // from the stored names, a null web address becomes an empty string, and outside
                // initial loading the change flag can be raised.
                this.AtribuirRazaoSocial(_formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "1";
                if (_formularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato); 
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }

            try
            {
                // Dates go through DateTime.ToString() and are parsed back by the setter with
                // Idioma.Cultura. An unset date becomes the text of DateTime.MinValue, not an
                // empty string, so each setter's MinValue test decides whether the date is
                // missing.
                this.AtribuirDataInicioNomeEmpresa(_formularioCadastral.DataInicioNomeEmpresa.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "2";
                if (_formularioCadastral.DataInicioNomeEmpresa == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato); 
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }

            try
            {
                this.AtribuirNomeAnteriorEmpresa(_formularioCadastral.NomeAnteriorEmpresa);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "3";
                if (_formularioCadastral.NomeAnteriorEmpresa.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }

            try
            {
                this.AtribuirDataConstituicaoEmpresa(_formularioCadastral.DataConstituicaoEmpresa.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "4";
                if(_formularioCadastral.DataConstituicaoEmpresa == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);

            }

            try
            {
                this.AtribuirCnpj(_formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "5";
                if (_formularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta.Trim() == "")
                {
                    // An empty CNPJ becomes a plain warning, TipodeExcecao.Aviso, for participant
                    // types CompanhiaNaoParticipanteIfData and Outros. Other participant types get
                    // the Contexto variant.
                    if (_formularioCadastral.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CompanhiaNaoParticipanteIfData || 
                        _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.Outros)
                    {
                        erro.TipoExcecao = TipodeExcecao.Aviso;
                    }
                    else
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                    }
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);  
            }

            try
            {
                this.AtribuirCodigoNorrovio(_formularioCadastral.CompanhiaAberta.CodigoNorrovio);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "6";
                if (_formularioCadastral.CompanhiaAberta.CodigoNorrovio.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 

            }


            try
            {
                this.AtribuirDataRegistroNorrovio(_formularioCadastral.DataRegistroNorrovio.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "8";
                if(_formularioCadastral.DataRegistroNorrovio == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }


            try
            {
                this.AtribuirCodigoSituacaoRegistroNorrovio(_formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "9";
                // A zero status is treated as empty (Contexto) unless the participant type is 97,
                // 98 or 99; those types, and any non-zero status, get the Formato variant.
                if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio == 0 &&
                    _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != 97 &&
                    _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != 98 &&
                    _formularioCadastral.CompanhiaAberta.CodigoTipoParticipante != 99)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }


            try
            {
                this.AtribuirDataInicioSituacaoRegistroNorrovio(_formularioCadastral.DataInicioSituacaoRegistroNorrovio.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "24";
                if (_formularioCadastral.DataInicioSituacaoRegistroNorrovio == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }
            
            try
            {
                // The country checks pass the stored names, not the codes, so these calls also
                // overwrite the codes and table flags with what the names resolve to now.
                this.AtribuirCodigoPaisOrigem(_formularioCadastral.DescricaoPaisOrigemEmpresa);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "9";
                if (_formularioCadastral.DescricaoPaisOrigemEmpresa.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }

            try
            {
                this.AtribuirCodigoPaisValorMobiliarioCustodiado(_formularioCadastral.DescricaoPaisValorMobiliarioCustodiado);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "10";
                if (_formularioCadastral.DescricaoPaisValorMobiliarioCustodiado.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }

            try
            {
                this.AtribuirCodigoSetorAtividadeEmpresa(_formularioCadastral.CodigoSetorAtividadeEmpresa);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "11";
                if (_formularioCadastral.CodigoSetorAtividadeEmpresa.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                this.AtribuirDescricaoAtividadePrincipalEmpresa(_formularioCadastral.DescricaoAtividadePrincipalEmpresa);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "21";
                if (_formularioCadastral.DescricaoAtividadePrincipalEmpresa.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);     
            }

            try
            {
                this.AtribuirCodigoSituacaoCompanhiaAberta(_formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "12";
                if (_formularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta == 0)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                this.AtribuirDataInicioSituacaoEmissor(_formularioCadastral.DataInicioSituacaoEmissor.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "13";
                if (_formularioCadastral.DataInicioSituacaoEmissor == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro);
            }

            try
            {
                this.AtribuirCodigoEspecieControleAcionario(_formularioCadastral.CodigoEspecieControleAcionario);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "14";
                if (_formularioCadastral.CodigoEspecieControleAcionario.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                this.AtribuirDataUltimaAlteracaoControleAcionario(_formularioCadastral.DataUltimaAlteracaoControleAcionario.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "15";
                if (_formularioCadastral.DataUltimaAlteracaoControleAcionario == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                this.AtribuirDataUltimaAlteracaoExercicioSocial(_formularioCadastral.DataUltimaAlteracaoExercicioSocial.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "16";
                if (_formularioCadastral.DataUltimaAlteracaoExercicioSocial == DateTime.MinValue)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                // The day is checked before the month, but against the month already stored, so
                // the month-specific day ranges still apply.
                this.AtribuirEncerramentoExercicioSocialDia(_formularioCadastral.EncerramentoExercicioSocialDia.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "17_1";
                if (_formularioCadastral.EncerramentoExercicioSocialDia == 0)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                this.AtribuirEncerramentoExercicioSocialMes(_formularioCadastral.EncerramentoExercicioSocialMes.ToString());
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "17_2";
                if (_formularioCadastral.EncerramentoExercicioSocialMes == 0)
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                this.AtribuirNomePaginaWeb(_formularioCadastral.NomePaginaWeb);
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "18";
                if (_formularioCadastral.NomePaginaWeb.Trim() == "")
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                }
                else
                {
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                }
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            try
            {
                // An empty or null journal list adds one Formato entry with tag 19 and continues
                // with the next check.
                this.VerificarListaJornais();
            }
            catch (Exception e)
            {
                erro = new Validador();
                erro.TagCampo = grupoQuadro + "19";
                erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                erro.MensagemExcecao = e.Message;
                erro.OrigemExcecao = "FormularioCadastral";
                listaErros.Add(erro); 
            }

            // Each journal's fields are fed into one JornalNegocios so that its own setter rules
            // apply, and every failure is tagged 19. The category-registration date check sits
            // inside this loop, so it runs once per journal: with no journals it is skipped, and
            // with three journals a bad date adds three entries tagged 29.
            JornalNegocios jornalNegocios = new JornalNegocios();

            foreach (var jornal in _formularioCadastral.Jornais)
            {
                try
                {
                    jornalNegocios.AtribuirCodigoJornal(jornal.CodigoJornal);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.TagCampo = grupoQuadro + "19";
                    if (jornal.CodigoJornal == 0)
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                    }
                    else
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                    }
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "FormularioCadastral";
                    listaErros.Add(erro); 
                }

                try
                {
                    jornalNegocios.AtribuirIndicadorUtilizaTabelaAuxiliarJornal(jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.TagCampo = grupoQuadro + "19";
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "FormularioCadastral";
                    listaErros.Add(erro); 
                }

                try
                {
                    jornalNegocios.AtribuirCodigoUnidadeFederativa(jornal.Estado.CodigoEstado);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.TagCampo = grupoQuadro + "19";
                    if (jornal.Estado.CodigoEstado == 0)
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                    }
                    else
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                    }
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "FormularioCadastral";
                    listaErros.Add(erro); 
                }

                try
                {
                    jornalNegocios.AtribuirIndicadorUtilizaTabelaAuxiliarUf(jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.TagCampo = grupoQuadro + "19";
                    erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "FormularioCadastral";
                    listaErros.Add(erro); 
                }

                try
                {
                    this.AtribuirDataRegistroAtuacaoCategoriaEmissorNorrovio(_formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio.ToString());
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.TagCampo = grupoQuadro + "29";
                    if (_formularioCadastral.DataRegistroAtuacaoCategoriaEmissorNorrovio == DateTime.MinValue)
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Contexto);
                    }
                    else
                    {
                        erro.TipoExcecao = _grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Formato);
                    }
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "FormularioCadastral";
                    listaErros.Add(erro);
                }
            }

            // An empty list means every replayed setter accepted its stored value.
            return listaErros;
        }

        /// <summary>
        /// Returns the data layer's row count for the given document, which need not be this
        /// instance's document.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
                {
                    return formularioCadastralDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Resolves the current version of tipoDominio for this instance's document and converts it
        /// to short through its text, so values above Int16.MaxValue throw OverflowException. The
        /// details are then listed in the configured language with the given recursive version,
        /// recursive type and option.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo,TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            
            DominioNegocios _dominioNegocios = new DominioNegocios();
            short _versaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> dominios = _dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)_versaoDominio, (int)versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return dominios;
        }

        /// <summary>
        /// Looks a name up in the country domain first and only then in the auxiliary table. A
        /// domain match gives that option's code with the auxiliary flag false; an auxiliary-only
        /// match gives its code with the flag true; no match gives code 0 with the flag true. It
        /// never returns null.
        /// </summary>
        private Pais ObtemCodigoPais(string descricao)
        {
            Pais resultado = new Pais();
            string paisID = "0";

            try
            {
                if (!string.IsNullOrEmpty(descricao))
                {
                    paisID = SelecionaPaisTabelaDominio(0, descricao);
                    if (string.IsNullOrEmpty(paisID))
                    {
                        paisID = SelecionaPaisTabelaAuxiliar(0, descricao);
                        if (string.IsNullOrEmpty(paisID))
                        {
                            paisID = "0";
                        }
                        resultado.IndicadorUtilizacaoTabelaAuxiliar = true;
                    }
                    else
                    {
                        resultado.IndicadorUtilizacaoTabelaAuxiliar = false;
                    }

                    resultado.CodigoPais = int.Parse(paisID, Idioma.Cultura);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return resultado;
        }

        /// <summary>
        /// Works in either direction depending on which argument is filled. A non-empty name
        /// returns the matching option's code as text; otherwise the code returns the option's
        /// description. Code 0 with an empty name returns an empty string without a lookup, and a
        /// miss also returns an empty string.
        /// </summary>
        private string SelecionaPaisTabelaDominio(int codigo, string descricao)
        {
            string paisID = string.Empty;
            try
            {
                if (codigo == 0 && descricao == "")
                {
                    return string.Empty;
                }
                PaisNegocios _paisNegocios = new PaisNegocios();
                DetalheDominio _paisDominio = new DetalheDominio();

                if (!string.IsNullOrEmpty(descricao))
                {
                    _paisDominio = _paisNegocios.SelecionarTabelaDominio(0, descricao);
                    if (_paisDominio != null)
                    {
                        paisID = _paisDominio.Dominio.CodigoOpcao.ToString();
                    }
                }
                else
                {
                    _paisDominio = _paisNegocios.SelecionarTabelaDominio(codigo, string.Empty);
                    if (_paisDominio != null)
                    {
                        paisID = _paisDominio.DescricaoOpcaoDominio;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return paisID;
        }

        /// <summary>
        /// The auxiliary-table counterpart: a non-empty name returns that country's code as text,
        /// otherwise the code returns its NomePais. An empty string means code 0 with no name, or a
        /// miss.
        /// </summary>
        private string SelecionaPaisTabelaAuxiliar(int codigo, string descricao)
        {
            string paisID = string.Empty;
            try
            {
                if (codigo == 0 && descricao == "")
                {
                    return string.Empty;
                }

                PaisNegocios _paisNegocios = new PaisNegocios();
                Pais _pais = new Pais();

                if (!string.IsNullOrEmpty(descricao))
                {
                    _pais = _paisNegocios.SelecionarTabelaAuxiliar(0, descricao);
                    if (_pais != null)
                    {
                        paisID = _pais.CodigoPais.ToString();
                    }
                }
                else
                {

                    _pais = _paisNegocios.SelecionarTabelaAuxiliar(codigo, string.Empty);
                    if (_pais != null)
                    {
                        paisID = _pais.NomePais;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return paisID;
        }

        #region IDisposable

        /// <summary>
        /// Only the first call does work: it sets IsDisposed and, when disposing is true, drops the
        /// form entity. base.Dispose runs on every call, including repeated ones.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Implementado para liberação dos Datareaders abertos.")]
        protected override void Dispose(bool disposing)
        {
            if (!base.IsDisposed)
            {
                base.IsDisposed = true;
                if (disposing)
                {
                    this._formularioCadastral = null;
                }
            }

            base.Dispose(disposing); // Coloque esta chamada antes da saida do método para que o garbage colector chame o finalize (~) da classe.
        }

        #endregion IDisposable
    }
}
