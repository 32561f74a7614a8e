/*
 * Keeps the related-party transaction rows of one document in memory, loads them through
 * TransacaoComParteRelacionadaDados, and writes them back inside a TransactionScope. The
 * constructors that take a document number load the document, its reference form row and the rows,
 * and create the deletion list and the operation dictionary. The parameterless constructor leaves
 * all of these null. Edits go through AdicionarItemLista and ExcluirItemLista, which change
 * _entidades, queue removed rows in _entidadesExcluidos and set _houveAlteracao. Salvar() then
 * deletes the queued rows, inserts or updates the rest with their person records, reloads the list
 * and clears the flag. VerificarErros runs the public field validators over every row and turns
 * each thrown message key into a Validador tagged with the form's group code plus a field suffix.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Negocios = Torvazo.Formularios.Negocios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Transactions;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Transação com Parte Relacionada - Formulário Transação com Parte Relacionada
    /// </summary>
    public class TransacaoComParteRelacionadaNegocios : NegociosBase, Interfaces.ITransacaoComParteRelacionadaNegocios
    {
        #region Campos

        /// <summary>
        /// File name appended to a folder path by ExportarXml, ImportarXml and ImportarXmlQuadro
        /// whenever the path given does not already contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "TransacaoComParteRelacionada.xml";
        /// <summary>
        /// Identifier strings handed to the data-access constructors. ASSINATURA_CLASSE_DADOS goes
        /// with TransacaoComParteRelacionadaDados, ASSINATURA_FORMULARIO_REFERENCIA with
        /// FormularioReferenciaDados, ASSINATURA_VERSAO_DOMINIO with VersaoDominioDados and
        /// ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA with VersaoExecutavelSistemaDados.
        /// </summary>
        private const string ASSINATURA_CLASSE_DADOS = "7F642766-6D85-4F36-9639-A2A77490A13E";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";

        /// <summary>
        /// Rows being edited. It is a BindingList, so bound controls see adds, removals and
        /// replacements. Listar and Salvar() replace the whole instance rather than editing it in
        /// place.
        /// </summary>
        private BindingList<TransacaoComParteRelacionada> _entidades = null;
        /// <summary>
        /// Rows removed from _entidades since the last successful Salvar(), which deletes them
        /// first and then starts a new empty list. Only the numbered constructors create it.
        /// </summary>
        private List<TransacaoComParteRelacionada> _entidadesExcluidos = null;
        /// <summary>
        /// Created by the numbered constructors and exposed through the DicionarioOperacao
        /// property.
        /// </summary>
        private DicionarioOperacao<TransacaoComParteRelacionada> _dicionarioOperacao = null;
        /// <summary>
        /// Document whose rows this instance handles. It is held as long but narrowed with
        /// Convert.ToInt32 for ListarTodos and with a cast in ValidarDtConstituicaoExercicioSocial.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Reference form row of the document, with the loaded Documento attached to it in the
        /// constructor.
        /// </summary>
        private FormularioReferencia _formularioReferencia = null;
        private Documento _documento = null;
        private BindingList<DetalheDominio> _especieAcoes = null;
        private BindingList<DetalheDominio> _classeAcoes = null;

        /// <summary>
        /// Read only by AdicionarItemLista, where it takes part in deciding whether replacing an
        /// equal item marks a change.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Dirty flag. It is set by list edits and cleared after a successful save. Both Salvar
        /// overloads reset it after the try block, so it stays set when saving throws.
        /// </summary>
        private bool _houveAlteracao = false;
        
        #endregion

        #region Métodos Construtores

        public TransacaoComParteRelacionadaNegocios()
        {
 
        }
        /// <summary>
        /// Steps run in a fixed order. The document is loaded first because the reference form row
        /// receives it, and the rows are loaded last. This order touches the database several times
        /// before the object is usable.
        /// </summary>
        public TransacaoComParteRelacionadaNegocios(int numeroSequencialDocumento)
        {
            _dicionarioOperacao = new DicionarioOperacao<TransacaoComParteRelacionada>();
            _numeroSequencialDocumento = numeroSequencialDocumento;

            // DocumentoNegocios takes a long, so the int parameter is widened back.
            _documento = new DocumentoNegocios(Convert.ToInt64(_numeroSequencialDocumento)).RetornarDocumento();
            using (FormularioReferenciaDados fr = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                // A reference form row must exist for the document, since the next line
                // dereferences the result without a null check.
                _formularioReferencia = fr.Selecionar(_numeroSequencialDocumento);
                _formularioReferencia.Documento = _documento;
            }
            using (TransacaoComParteRelacionadaDados dados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {

                VersaoExecutavelSistemaDados vesd = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);
                VersaoExecutavelSistema versaoExecutavelSistema = vesd.SelecionarUltimaVersao();

                // The latest executable version chooses the flag passed to ListarTodos. Version
                // text "13" or higher passes true, and "12" passes false. When no version row
                // exists, false is passed. Text that is not an integer makes Int32.Parse throw
                // FormatException, which ends the constructor.
                if (versaoExecutavelSistema != null && Int32.Parse(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) >= 13)
                    _entidades = new BindingList<TransacaoComParteRelacionada>(dados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), true));
                else
                    _entidades = new BindingList<TransacaoComParteRelacionada>(dados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), false));

                // Starts empty, so ExcluirItemLista can queue rows right away.
                _entidadesExcluidos = new List<TransacaoComParteRelacionada>();
            }
        }

      
        /// <summary>
        /// Same sequence as the other numbered constructor, except that onlyEnet is forwarded to
        /// DocumentoNegocios and to FormularioReferenciaDados.Selecionar. The rows themselves load
        /// the same way.
        /// </summary>
        public TransacaoComParteRelacionadaNegocios(int numeroSequencialDocumento, bool onlyEnet)
        {
            _dicionarioOperacao = new DicionarioOperacao<TransacaoComParteRelacionada>();
            _numeroSequencialDocumento = numeroSequencialDocumento;

            _documento = new DocumentoNegocios(Convert.ToInt64(_numeroSequencialDocumento), onlyEnet).RetornarDocumento();
            using (FormularioReferenciaDados fr = new FormularioReferenciaDados(Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = fr.Selecionar(_numeroSequencialDocumento, onlyEnet);
                _formularioReferencia.Documento = _documento;
            }
            using (TransacaoComParteRelacionadaDados dados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {

                VersaoExecutavelSistemaDados vesd = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);
                VersaoExecutavelSistema versaoExecutavelSistema = vesd.SelecionarUltimaVersao();

                if (versaoExecutavelSistema != null && Int32.Parse(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) >= 13)
                    _entidades = new BindingList<TransacaoComParteRelacionada>(dados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), true));
                else
                    _entidades = new BindingList<TransacaoComParteRelacionada>(dados.ListarTodos(Convert.ToInt32(_numeroSequencialDocumento), false));

                _entidadesExcluidos = new List<TransacaoComParteRelacionada>();
            }
        }

        #endregion

        #region Propriedades

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            // Setting this from outside overrides whatever the list edits recorded.
            set { _houveAlteracao = value; }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public Documento Documento
        {
            get { return _documento; }
        }

      
        public BindingList<TransacaoComParteRelacionada> ListaEntidade
        {
            // A lazy load happens only when the field is null. Listar fills _entidades itself, so
            // its return value is not needed here.
            get { if (_entidades == null) Listar(); return _entidades; }
            // Replaces the list without touching _entidadesExcluidos or _houveAlteracao.
            set { _entidades = value; }
        }

        public DicionarioOperacao<TransacaoComParteRelacionada> DicionarioOperacao
        {
            get { return _dicionarioOperacao; }
            set { _dicionarioOperacao = value; }
        }

        #endregion

        #region Métodos Privados

        // Trava provisória da tabela de domínio 
        // como o informative pede para trazer o código do tipo de domínio sem relacionamento, ele não busca o quadro, 
        // buscando o último documento que foi transmitido, caso a trava na tabela de domínio aconteça 
        private IList<DetalheDominio> ListarDominiosSemRelacionamento(TipoDominio tipoDominio)
        {
            // Resolves which domain version to read. First it looks in the document's already
            // loaded ControlesDominio for an entry whose CodigoDominio equals the enum value.
            // Failing that, it takes the latest version from the database. It then lists the
            // options of that version in the configured language.
            int numeroVersaoDominio = 0;
            ControleDominio cd = null;

            //Busca no objeto documento, ao invés de buscar no BD, por motivo de performance.                
            cd = this._documento.ControlesDominio.Find(delegate(ControleDominio cdDoc)
            {
                return cdDoc.CodigoDominio == (int)tipoDominio;
            });

            // No control entry for this domain in the document, so the newest stored version is
            // used instead.
            if (cd == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (VersaoDominioDados vdd = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = vdd.SelecionarUltimaVersao(tipoDominio);
                }
                numeroVersaoDominio = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                numeroVersaoDominio = cd.NumeroVersaoDominio;
            }

            DominioNegocios dn = new DominioNegocios();
            // Only the language and the resolved version vary between calls. The remaining
            // arguments are passed as fixed values.
            IList<DetalheDominio> retorno = dn.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, 1, tipoDominio, (TipoDominio)255, 0);
            return retorno;
        }

        /// <summary>
        /// Returns the description of the option in the UnidadeDaMoeda domain whose CodigoOpcao
        /// equals the document's CodigoEscalaMoeda. If no option matches, Find returns null and the
        /// return line throws NullReferenceException.
        /// </summary>
        public string RecuperarEscalaMoeda()
        {
            List<DetalheDominio> unidades = new List<DetalheDominio>(ListarDominiosSemRelacionamento(TipoDominio.UnidadeDaMoeda));
            DetalheDominio obj = unidades.Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda; });
            return obj.DescricaoOpcaoDominio;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Writes the current rows to the folder given, as a serialized List. Given a folder P, the
        /// file becomes P\TransacaoComParteRelacionada.xml. The BindingList is copied into a List
        /// because the serializer is called with that type.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            List<TransacaoComParteRelacionada> lista = new List<TransacaoComParteRelacionada>();
            lista.AddRange(_entidades);

            if (_entidades != null)
            {
                Serializador.SerializarXml<List<TransacaoComParteRelacionada>>(lista, caminhoArquivo);
            }
        }

        /// <summary>
        /// Imports the rows of one XML file into the document whose number is parametros[0], and
        /// always returns null. A path without ".xml" is treated as a folder and gets the standard
        /// file name appended.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // This is a case-sensitive substring test. A path ending in ".XML" therefore still
            // gets "\TransacaoComParteRelacionada.xml" appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            List<TransacaoComParteRelacionada> lista = null;

            try
            {
                lista = Serializador.DeserializarXml<List<TransacaoComParteRelacionada>>(caminhoArquivo);

                lista.ForEach(delegate (TransacaoComParteRelacionada item)
                {
                    // Every imported row is restamped with the target document number, whatever
                    // number the file held. parametros must have at least one element, or this
                    // throws IndexOutOfRangeException.
                    item.NumSeqDocm = Convert.ToInt32(parametros[0]);
                });

                if (lista != null)
                {
                    // Uses the list overload of Salvar. It inserts each row without checking
                    // whether it exists and leaves _entidades and _entidadesExcluidos untouched.
                    Salvar(lista);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace.
                throw;
            }

            return null;
        }

        /// <summary>
        /// Replaces every row of a document with the rows in the file. The first deserialization
        /// only checks that the file yields a non-null list, which ImportarXml deserializes again
        /// after the delete.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The file is read before the delete, so an unreadable file leaves the rows in place.
            if (Serializador.DeserializarXml<List<TransacaoComParteRelacionada>>(caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + @"\" + NOME_ARQUIVO_XML) == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            //Excluir todos os registros das tabelas do quadro
            using (TransacaoComParteRelacionadaDados dados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                // Deletes all rows of the document by its number, narrowed to int.
                dados.Excluir(Convert.ToInt32(numeroSequencialDocto));
            }
            // The long goes into the params array, so ImportarXml reads it back as parametros[0].
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Builds the error list for the form. It reloads the document, resolves the group code of
        /// "FormularioTransacoesPartesRelacionadas" and loads that group's field configuration. An
        /// empty list yields one group-level error. Then every row runs every validator in its own
        /// try block, so one row can produce several errors. For example, with group code C, a row
        /// with a blank name that is a loan with rate 150 yields tags C1 and C13.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            Validador validarQuadro = null;
            List<Validador> listaErros = new List<Validador>();
            
            //Nome do field
            String codQuadro = String.Empty;

            //Pegar o codigo do bean do quadro.
            ArvoreGrupoQuadroCampoSubCampoNegocios neg = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios docn = new DocumentoNegocios();
            // A fresh read from the database rather than the _documento loaded by the constructor.
            documento = docn.Selecionar(_numeroSequencialDocumento);

            codQuadro = neg.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioTransacoesPartesRelacionadas");

            //Carrega o grupo de campos do BD
            GrupoQuadroCampoNegocios _grupoQuadroCampo = new GrupoQuadroCampoNegocios(codQuadro, _numeroSequencialDocumento);

            // The exception is thrown and caught on purpose, so the message key lands in e.Message
            // the same way it does for the field validators below.
            if (this.ListaEntidade.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    //Validação de grupo deve ser o ultimo campo do Bean
                    validarQuadro.TagCampo = codQuadro;
                    // RetornaExcecao maps the tag to the error type configured for that field in
                    // the group. The same call is used for each tag below.
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }
            }

            // There is no early exit. Errors accumulate row by row, in field order within each
            // row.
            foreach (var item in this.ListaEntidade)
            {
                try
                {
                    ValidarNomeParteRelacionada(item.NomePateRelc);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    // The suffix appended to the group code identifies the field. The name field
                    // is "1", and the following blocks use "2" through "10", then "12" and "13".
                    validarQuadro.TagCampo = codQuadro + "1";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarRelacaoPastesEmissor(item.DescRelcPateRelcEmss);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "2";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    // The date is turned into text here and parsed back with DateTime.Parse under
                    // the current culture inside ValidarDataTransacao.
                    ValidarDataTransacao(item.DataTnsa.ToString());
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "3";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarObjetoContrato(item.DescObjtCotr);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "4";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    // Text conversion uses the current culture, while ValidarDecimal parses with
                    // Idioma.Cultura.
                    ValidarValorMontanteEnvolvido(item.ValMontEnvldoNeg.ToString());
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "5";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    // ValSaldExis is passed as is, and only a blank value is rejected.
                    ValidarSaldoExistente(item.ValSaldExis);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "6";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarValorMontanteCorrespondenteInteresse(item.ValMontItresePateRelc.ToString());
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "7";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarGarantiasSegurosRelacionados(item.DescGarnSeguRelc);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "8";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarDuracaoTransacao(item.DescDuraTnsa);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "9";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarCondicaoRescisaoExtincao(item.DescCondResc);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "10";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    // Both of the last two checks depend on IndTnsaEDvda. When it is false,
                    // neither of them can throw.
                    ValidarNaturezaDosDebitos(item.IndTnsaEDvda, item.DescNatDebRazOprc);
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "12";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }

                try
                {
                    ValidarValorTaxaJuros(item.IndTnsaEDvda, item.FatTaxaJuro.ToString());
                }
                catch (Exception e)
                {
                    validarQuadro = new Validador();
                    validarQuadro.MensagemExcecao = e.Message;
                    validarQuadro.OrigemExcecao = "TransacaoComParteRelacionada";
                    validarQuadro.TagCampo = codQuadro + "13";
                    validarQuadro.TipoExcecao = _grupoQuadroCampo.RetornaExcecao(validarQuadro.TagCampo, TipoVerificacaoErro.SemErro);
                    listaErros.Add(validarQuadro);
                }
            }            

            // An empty result means no errors were found.
            return listaErros;
        }

        /// <summary>
        /// Rebuilds _entidades from the database using _documento's number. It always passes true
        /// to ListarTodos, unlike the constructors, which choose by executable version. The
        /// returned BindingList is a different instance from _entidades, though both hold the same
        /// row objects.
        /// </summary>
        public BindingList<TransacaoComParteRelacionada> Listar()
        {
            _entidades = new BindingList<TransacaoComParteRelacionada>();
            BindingList<TransacaoComParteRelacionada> lstTransacao;

            using (TransacaoComParteRelacionadaDados dados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                //Alterei o método ListarTodos para retornar List ao invés de IList
                //pois o método que recebe em seu parâmetro, apenas considera como sendo um tipo List.

                lstTransacao = new BindingList<TransacaoComParteRelacionada>(
                                dados.ListarTodos(
                                    Convert.ToInt32(_documento.NumeroSequencialDocumento), true));
                if (lstTransacao != null)
                {
                    // Items are copied one by one into the new _entidades, so _entidades and
                    // lstTransacao stay separate lists.
                    foreach (TransacaoComParteRelacionada item in lstTransacao)
                        _entidades.Add(item);

                }
            }
            return lstTransacao;
        }

        /// <summary>
        /// Saves all pending edits in one ambient transaction. Queued deletions come first. Each
        /// current row then gets its person saved, and is inserted or updated depending on whether
        /// a row with the same NumSeqDocm and NumIdtTnsaPateRelc exists. The list is then reloaded
        /// so every row carries its stored key, and the document's pending flag is updated. If
        /// anything throws before Complete, disposing the scope rolls back all of it.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    using (TransacaoComParteRelacionadaDados d = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
                    {
                        //Excluir as Transações com partes relacionadas
                        foreach (TransacaoComParteRelacionada Transacao in _entidadesExcluidos)
                        {
                            // Queued deletions go to the database before any insert or update.
                            d.Excluir(Transacao);
                        }

                        foreach (TransacaoComParteRelacionada Transacao in ListaEntidade)
                        {
                            // A row without a person gets an empty Pessoa, so the person save
                            // below always has an object.
                            if (Transacao.PessoaCadastrada == null)
                                Transacao.PessoaCadastrada = new Pessoa();
                            // The person name is filled only when it is empty. With NomePateRelc
                            // "X" and no person name, the person becomes "X" of type Fisica. An
                            // existing person name is kept even if NomePateRelc differs.
                            if (!string.IsNullOrEmpty(Transacao.NomePateRelc) &&
                                string.IsNullOrEmpty(Transacao.PessoaCadastrada.NomePessoa))
                            {
                                Transacao.PessoaCadastrada.NomePessoa = Transacao.NomePateRelc;
                                Transacao.PessoaCadastrada.TipoPessoa = TipoPessoa.Fisica;
                            }

                            // The number returned by the person save is stored on the row before
                            // the row is written.
                            Transacao.PessoaCadastrada.NumeroPessoa = new PessoaNegocios().Salvar(Transacao.PessoaCadastrada);

                            // This existence check is what separates insert from update. A row
                            // whose key is not found, such as one just added in the grid, is
                            // inserted.
                            if (d.Selecionar(Transacao.NumSeqDocm, Transacao.NumIdtTnsaPateRelc, true) == null)
                            {   //Inserir                    
                                d.Salvar(Transacao);
                            }
                            else
                            {   //Atualiza
                                d.Atualizar(Transacao);
                            }

                        }
                    }
                    //Recupera a lista do Banco de Dados, para que todos tenham o ID (chave primaria)
                    ListaEntidade = Listar();
                    //Já que tudo foi salvo no BD, limpar a lista de excluídos
                    _entidadesExcluidos = new List<TransacaoComParteRelacionada>();

                    // Runs inside the same scope, so a failure here also undoes the row writes.
                    AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

                    // Commits only if execution reaches this line. Any exception before it leaves
                    // the scope incomplete, and disposal rolls everything back.
                    transacao.Complete();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            // Reached only when the save did not throw.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Insert-only save for a given list, used by ImportarXml. It does the same person handling
        /// as Salvar(), but every row goes to d.Salvar without an existence check. The document
        /// number for the pending flag comes from _numeroSequencialDocumento rather than from
        /// _documento.
        /// </summary>
        public void Salvar(List<TransacaoComParteRelacionada> transacoes)
        {
            try
            {

                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    using (TransacaoComParteRelacionadaDados d = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
                    {
                        foreach (TransacaoComParteRelacionada Transacao in transacoes)
                        {
                            if (Transacao.PessoaCadastrada == null)
                                Transacao.PessoaCadastrada = new Pessoa();
                            if (!string.IsNullOrEmpty(Transacao.NomePateRelc) &&
                                string.IsNullOrEmpty(Transacao.PessoaCadastrada.NomePessoa))
                            {
                                Transacao.PessoaCadastrada.NomePessoa = Transacao.NomePateRelc;
                                Transacao.PessoaCadastrada.TipoPessoa = TipoPessoa.Fisica;
                            }

                            Transacao.PessoaCadastrada.NumeroPessoa = new PessoaNegocios().Salvar(Transacao.PessoaCadastrada);
                            d.Salvar(Transacao);
                        }
                    }

                    // Runs in the same scope as the inserts, so a failure here rolls them back
                    // too.
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);

                    transacao.Complete();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            _houveAlteracao = false;
        }

        /// <summary>
        /// Copies every row of the old document onto the new one. It restamps NumSeqDocm and
        /// inserts each row, keeping the other values as read. There is no TransactionScope here,
        /// and person records are not saved again. Both numbers are cast to int, which in the
        /// default unchecked context wraps values above Int32.MaxValue.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (TransacaoComParteRelacionadaDados mtd = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
            {
                List<TransacaoComParteRelacionada> TransacaoComParteRelacionadas = mtd.ListarTodos((int)numeroSequencialDocumentoAntigo, true);

                foreach (TransacaoComParteRelacionada TransacaoComParteRelacionada in TransacaoComParteRelacionadas)
                {
                    TransacaoComParteRelacionada.NumSeqDocm = (int)numeroSequencialDocumentoNovo;
                    mtd.Salvar(TransacaoComParteRelacionada);
                }
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (TransacaoComParteRelacionadaDados dados = new TransacaoComParteRelacionadaDados(Database, ASSINATURA_CLASSE_DADOS))
                {
                    // The count comes straight from the data layer for whatever document number is
                    // passed, not necessarily this instance's document.
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region ITransacaoComParteRelacionada Members
     
        //Método Padron da aba, CRUD     
        public void ExcluirItemLista(int indice)
        {
            // An index out of range makes the BindingList indexer throw
            // ArgumentOutOfRangeException before anything is queued or removed.
            _entidadesExcluidos.Add(_entidades[indice]);
            _entidades.RemoveAt(indice);
            _houveAlteracao = true;
        }

        /// <summary>
        /// The item is queued for deletion even when no element of _entidades equals it. The flag
        /// is set only when a match is found and removed.
        /// </summary>
        public void ExcluirItemLista(TransacaoComParteRelacionada item)
        {
            _entidadesExcluidos.Add(item);

            foreach (TransacaoComParteRelacionada dep in _entidades)
            {
                if (dep.Equals(item))
                {
                    _entidades.Remove(dep);
                    _houveAlteracao = true;
                    // Leaving the loop right after Remove is required, because continuing to
                    // enumerate a modified BindingList throws InvalidOperationException.
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the row at indice when that slot exists and holds an item, and appends
        /// otherwise. With 3 rows, indice 1 replaces the second row, while indice 3 or -1 appends.
        /// </summary>
        public void AdicionarItemLista(TransacaoComParteRelacionada item, int indice)
        {
            TransacaoComParteRelacionada itemAux = null;

            if (indice < this._entidades.Count && indice > -1)
                itemAux = this._entidades[indice];

            if (itemAux == null)
            {
                _houveAlteracao = true;
                this._entidades.Add(item);
            }
            else
            {

                // Worked through the cases, the condition is false only when the item equals the
                // old one, _carregamentoInicial is set and _houveAlteracao is already true. So the
                // flag is true after this step in every case.
                if (!(itemAux.Equals(item) && _carregamentoInicial) || !_houveAlteracao)
                {
                    _houveAlteracao = true;
                }

                this._entidades[indice] = item;
            }
        }
        /// <summary>
        /// A null value throws NullReferenceException from Trim. Whitespace-only text is treated as
        /// empty. The length limit counts the untrimmed text, so 101 characters, including padding,
        /// give TAMANHO_INVALIDO.
        /// </summary>
        public void ValidarNomeParteRelacionada(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            if (valor.Length > 100)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Same rules as the name check, with a limit of 8000 characters.
        /// </summary>
        public void ValidarRelacaoPastesEmissor(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            if (valor.Length > 8000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Slashes are stripped before the emptiness test, so a masked but unfilled date such as "
        /// /  /    " counts as missing. Parsing uses the current culture. A ValorInvalidoExcecao
        /// from the constitution-date check passes through unchanged, while any other failure, such
        /// as a FormatException, becomes DATA_INVALIDA.
        /// </summary>
        public void ValidarDataTransacao(string valor)
        {
            if (string.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            try
            {
                ValidarDtConstituicaoExercicioSocial(DateTime.Parse(valor));
            }
            catch (ValorInvalidoExcecao)
            {
                throw;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }

        /// <summary>
        /// Requires the transaction date to be strictly after the company constitution date. That
        /// date is read from the registration form of the document's related document. A date on
        /// the same day or earlier throws. The check is skipped when the document, its related
        /// document number or that form is missing.
        /// </summary>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
              
            var fcd = new Torvazo.Formularios.Dados.FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");
            Torvazo.Formularios.Entidades.FormularioCadastral fc = new Torvazo.Formularios.Entidades.FormularioCadastral();

            // The number goes through int and string and back to long. For values within int range
            // it reaches Selecionar unchanged.
            int x = (int)_numeroSequencialDocumento;
            var docn = new Torvazo.Formularios.Negocios.DocumentoNegocios();
            Torvazo.Formularios.Entidades.Documento doc = docn.Selecionar(Convert.ToInt64(x.ToString()));

            if (doc != null && doc.DocumentoRelacionado.HasValue)
            {
                fc = fcd.Selecionar(Convert.ToInt64(doc.DocumentoRelacionado.ToString()));

                if (fc != null)
                {
                    // Compares full DateTime values, including any time part.
                    if (dt <= fc.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }         

        }

        /// <summary>
        /// Required only, with no length limit.
        /// </summary>
        public void ValidarObjetoContrato(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Accepts any text ValidarDecimal can parse, up to 9999999999999999 inclusive.
        /// "10000000000000000" gives VALOR_INVALIDO. Negative values pass. Text that cannot be
        /// parsed gives the same VALOR_INVALIDO key.
        /// </summary>
        public void ValidarValorMontanteEnvolvido(string valor)
        {
            if (ValidarDecimal(valor))
            {
                if (Convert.ToDecimal(valor) > 9999999999999999)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Only blank or whitespace text is rejected, and null throws NullReferenceException from
        /// Trim. The next four validators follow the same rule.
        /// </summary>
        public void ValidarSaldoExistente(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

          
        }

        public void ValidarValorMontanteCorrespondenteInteresse(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

          
        }

        public void ValidarGarantiasSegurosRelacionados(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
          
        }

        public void ValidarDuracaoTransacao(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

        }

        public void ValidarCondicaoRescisaoExtincao(string valor)
        {
            if (valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
          
        }

        /// <summary>
        /// The description is required only when the row is flagged as a loan through the
        /// emprestimo argument. Otherwise any value passes, including an empty one.
        /// </summary>
        public void ValidarNaturezaDosDebitos(Boolean emprestimo, string valor)
        {
            if (emprestimo && valor.Trim() == string.Empty)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
           
        }

        /// <summary>
        /// For loans, the rate must parse and be at most 100. So "100" passes, "100.01" fails, and
        /// negative rates pass. For other rows, nothing is checked.
        /// </summary>
        public void ValidarValorTaxaJuros(Boolean emprestimo, string valor)
        {
            if (emprestimo)
            {
                if (ValidarDecimal(valor))
                {
                    if (Convert.ToDecimal(valor) > 100)
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                else
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
        }

        // Métodos uteis para Validação de campos data, int, decimal, opção de dominio.
        #region Funções Auxiliares de Validação

        private bool ValidarInteiro(string valor)
        {
            int valorConvertido;

            // NumberStyles.Integer allows surrounding whitespace and a leading sign, but no group
            // separators or decimals.
            return int.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out valorConvertido);
        }

        private bool ValidarLong(string valor)
        {
            long valorConvertido;

            // Same rules as ValidarInteiro, with the wider long range.
            return long.TryParse(valor, NumberStyles.Integer, Idioma.Cultura, out valorConvertido);
        }

        private bool ValidarDecimal(string valor)
        {
            decimal valorConvertido;

            // NumberStyles.Number also accepts Idioma.Cultura's group separators and decimal
            // point. It rejects currency symbols and exponents.
            return decimal.TryParse(valor, NumberStyles.Number, Idioma.Cultura, out valorConvertido);
        }

        /// <summary>
        /// Blank text, after slashes are removed, returns false or throws CAMPO_OBRIGATORIO
        /// depending on obrigatorio. Non-blank text either parses under Idioma.Cultura and returns
        /// true, or throws DATA_INVALIDA. It never returns false for non-blank input.
        /// </summary>
        private bool ValidarData(string valor, bool obrigatorio)
        {
            DateTime data = new DateTime();
            if (!string.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    data = DateTime.Parse(valor, Idioma.Cultura);
                    return true;
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            else
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Verifica se o codigo esta entre as opcoes validas, para o dominio.
        /// </summary>
        /// <param name="codigoOpcao">Codigo Opcao que sera validado.</param>
        /// <param name="dominio">Opcoes validas do dominio.</param>
        private bool ValidarOpcaoDominio(string codigoOpcao, IList<DetalheDominio> dominio, bool obrigatorio)
        {
            // Matches by exact text comparison of CodigoOpcao.ToString() against codigoOpcao. So
            // "01" or " 1" does not match an option whose code prints as "1". The option list is
            // only enumerated when a code is given.
            bool valido = false;

            if (string.IsNullOrEmpty(codigoOpcao))
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    return false;
                }
            }
            else
            {
                foreach (var item in dominio)
                {
                    if (item.Dominio.CodigoOpcao.ToString().Equals(codigoOpcao))
                    {
                        valido = true;
                        break;
                    }

                }

                return valido;
            }
        }
        #endregion
        #endregion
    }
}
