/*
 * Business logic for one form section that holds a document's foreign-market trading records. Rows
 * are kept in an in-memory list loaded through the data layer, and one record at a time is edited
 * in a shared buffer that the Atribuir methods fill, change-track and validate. Deletions wait in
 * a separate queue, and Salvar writes queued deletions first, then inserts rows whose identifier
 * is 0 and updates the others. VerificarErros reloads the saved rows and pushes each through the
 * same Atribuir methods, turning their exceptions into Validador entries. XML export and import
 * move the whole list through one fixed file name, and import renumbers the rows to the target
 * document before saving them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Windows.Forms;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Section business object; a typical edit cycle is AtribuirLinhaSelecionada, then the Atribuir
    /// setters on the buffer, then IncluirItem or ExcluirItem, and finally Salvar to persist the
    /// list and the deletion queue together.
    /// </summary>
    [Serializable]
    public class NegociacaoMercadosEstrangeirosNegocios : NegociosBase
    {
        /// <summary>
        /// Passed to every NegociacaoMercadosEstrangeirosDados constructor in this class, so all
        /// data access here goes through the same identifier.
        /// </summary>
        private const string ASSINATURA = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
        /// <summary>
        /// Fixed file name appended to a directory path by export and import, so one directory
        /// holds one file for this section.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "NegociacaoMercadosEstrangeiros.xml";

        /// <summary>
        /// Rows as shown and edited, in grid order; indexes used by _linhaSelecionada refer to
        /// positions in this list, and Listar replaces the whole instance.
        /// </summary>
        public List<NegociacaoMercadosEstrangeiros> _negList = new List<NegociacaoMercadosEstrangeiros>();
        /// <summary>
        /// Rows removed with ExcluirItem; Salvar deletes them from the database before it inserts
        /// or updates the rows still in _negList.
        /// </summary>
        private List<NegociacaoMercadosEstrangeiros> _negExclusaoList = new List<NegociacaoMercadosEstrangeiros>();
        /// <summary>
        /// Edit buffer that every Atribuir and Retornar method reads or writes;
        /// AtribuirLinhaSelecionada points it at an existing row or at a fresh record.
        /// </summary>
        private NegociacaoMercadosEstrangeiros negociacao = new NegociacaoMercadosEstrangeiros();
        private Documento _documento;
        /// <summary>
        /// Document number used by Salvar for deletions and for the pending-status update; stays 0
        /// with the parameterless constructor.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Set by any Atribuir call whose value differs from the buffer and by ExcluirItem; nothing
        /// in this class resets it to false.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// When true, the Atribuir methods store values without comparing them to the buffer, so
        /// HouveAlteracao stays as it was.
        /// </summary>
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Index of the row being edited in _negList; -1 means a new record, which IncluirItem
        /// appends instead of replacing.
        /// </summary>
        public int _linhaSelecionada = -1;
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Binds the buffer to the given document and loads its saved rows. Listar assigns the
        /// loaded list to _negList, so after this constructor _negList refers to the list the data
        /// layer returned.
        /// </summary>
        public NegociacaoMercadosEstrangeirosNegocios(Documento documento)
        {
            negociacao = new NegociacaoMercadosEstrangeiros();
            negociacao.paisNegociacao = new Pais();
            negociacao.Documento = documento;

			// Convert.ToInt32 throws OverflowException when the document number exceeds the int
			// range, before any rows are loaded.
			_negList.AddRange(Listar(Convert.ToInt32(documento.NumeroSequencialDocumento)));
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Builds an unbound instance: no document and no rows, so the document-dependent methods
        /// (VerificarErros, the domain lists, Salvar's deletions) have no document number to work
        /// with.
        /// </summary>
        public NegociacaoMercadosEstrangeirosNegocios()
        {
            negociacao = new NegociacaoMercadosEstrangeiros();
            negociacao.paisNegociacao = new Pais();
        }

        #region IImportarExportarArquivos Members

        /// <summary>
        /// Writes the current list to the section file inside the given directory, for example
        /// "C:\dados" becomes "C:\dados\NegociacaoMercadosEstrangeiros.xml".
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_negList != null)
            {
                Serializador.SerializarXml(_negList, caminhoArquivo);
            }
        }

        /// <summary>
        /// Imports rows from a file and saves them as new rows of the document whose number is in
        /// parametros[0]. A path without ".xml" is treated as a directory and gets the fixed file
        /// name. A missing file returns null without touching anything; a file that deserializes to
        /// null throws OBJETO_DESERIALIZADO_VAZIO after _negList was already set to null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (File.Exists(caminhoArquivo))
            {

                // parametros[0] is turned to text and parsed with Idioma.Cultura, so callers may
                // pass a boxed long such as the one ImportarXmlQuadro forwards.
                long numeroSequencialDocumento = long.Parse(parametros[0].ToString(), Idioma.Cultura);

                _negList = null;
                try
                {
                    // Replaces the whole in-memory list; rows loaded earlier are dropped from
                    // memory, though any pending deletion queue is still processed by Salvar.
                    _negList = Serializador.DeserializarXml<List<NegociacaoMercadosEstrangeiros>>(caminhoArquivo);

                    if (_negList != null)
                    {
                        // Every imported row is moved to the target document and given identifier
                        // 0, which makes Salvar insert it instead of updating a row of the source
                        // document.
                        foreach (NegociacaoMercadosEstrangeiros neg in _negList)
                        {
                            neg.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                            neg.numeroIdentificacao = 0;
                        }
                        Salvar();
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }

                }
                catch (Exception) { throw; }
            }
            // Always returns null; success or failure is signalled only by exceptions.
            return null;
        }

        /// <summary>
        /// Replaces a document's rows with a file's content. The file is deserialized once here
        /// only to check it is readable and non-null; ImportarXml then deserializes it again for
        /// the actual import.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            string caminhoCompleto = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // With a missing file ImportarXml returns null, and with null content it throws, so in
            // both cases the existing rows remain in the database.
            if (!File.Exists(caminhoCompleto) || Serializador.DeserializarXml<List<NegociacaoMercadosEstrangeiros>>(caminhoCompleto) == null)
            {
                return ImportarXml(caminhoArquivo, numeroSequencialDocto);
            }
            // Deletes every saved row of the document through its own data object, separate from
            // the one Salvar opens during the import.
            using (NegociacaoMercadosEstrangeirosDados dados = new NegociacaoMercadosEstrangeirosDados(Database, ASSINATURA))
            {
                dados.ExcluirTodos(numeroSequencialDocto);
            }
            // The deletion above is already committed when the import runs; an absent or
            // unreadable file is detected before it and leaves the section untouched.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        { throw new Exception("The method or operation is not implemented."); }
        
        #endregion

        #region IVerificarDadosQuadro Members

        /// <summary>
        /// Reloads the document's saved rows and validates each by replaying its fields through the
        /// Atribuir setters; each exception becomes a Validador. An empty field is classed as
        /// Pendencia and a filled but invalid one as Erro, for example an empty market description
        /// gives a Pendencia while a 120-character one gives an Erro. The replay writes into the
        /// shared buffer, so afterwards it holds the last row's values and HouveAlteracao may be
        /// set.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listaRetorno = new List<Validador>();
            Validador erro = null;
            string nomeFormulario = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios grupo = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Looks up the form name for this document and type; it keys grupoValidacao and is
            // also the field tag of the no-records error.
            nomeFormulario = grupo.SelecionarDadosGrupoQuadro(negociacao.Documento.NumeroSequencialDocumento, negociacao.Documento.CodigoTipoDocumento, "FormularioNegociacaoMercadosEstrangeiros");
            GrupoQuadroCampoNegocios grupoValidacao = new GrupoQuadroCampoNegocios(nomeFormulario, negociacao.Documento.NumeroSequencialDocumento);

            List<NegociacaoMercadosEstrangeiros> listNegMercExt = new List<NegociacaoMercadosEstrangeiros>();

            // Listar also replaces _negList, so validation discards unsaved in-memory edits and
            // works only from the database.
            listNegMercExt = Listar(negociacao.Documento.NumeroSequencialDocumento);

            #region [Lista sem cadastros]

            // Throwing and catching inside the same block turns the empty-list case into a
            // Validador whose message is the exception text NENHUM_REGISTRO_CADASTRADO.
            try
            {
                if (listNegMercExt.Count <= 0)
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
            }
            catch (Exception ex) { listaRetorno.Add(new Validador(ex.Message, grupoValidacao.RetornaExcecao(nomeFormulario, TipoVerificacaoErro.Erro), "Negociacao", nomeFormulario)); }

            #endregion

            // Every field block has its own try/catch, so one row can yield several entries and a
            // failing field never hides the checks after it.
            foreach (NegociacaoMercadosEstrangeiros neg in listNegMercExt)
            {

                #region [Valor Mobiliario]

                // AtribuirValorMobiliario throws for null, empty or longer than 100 characters;
                // only the first case becomes a Pendencia.
                try
                {
                    AtribuirValorMobiliario(neg.descValorMobiliario);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Valor Mobiliário";

                    if (string.IsNullOrEmpty(neg.descValorMobiliario))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [País]

                try
                {
                    AtribuirCodigoPais(neg.paisNegociacao.CodigoPais);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "País";

                    if (string.IsNullOrEmpty(neg.descValorMobiliario))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Mercado]

                try
                {
                    AtribuirMercado(neg.descMercadoNegociacao);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Mercado Negociação";

                    if (string.IsNullOrEmpty(neg.descMercadoNegociacao))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Entidade Administrativa]

                try
                {
                    AtribuirEntidadeAdm(neg.descEntidadeAdministrativa);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Entidade Administradora";

                    if (string.IsNullOrEmpty(neg.descEntidadeAdministrativa))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Data Emissão]

                // Dates are rendered with the "u" format (universal sortable, e.g. "2020-03-05
                // 00:00:00Z") and parsed back with Idioma.Cultura by AtribuirDataEmissao.
                DateTime data;
                try
                {
                    data = neg.dataEmissao;
                    AtribuirDataEmissao(data.ToString("u"));
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Data Emissão";

                    // An unset date is the default DateTime value, for which AtribuirDataEmissao
                    // throws CAMPO_OBRIGATORIO; that case is reported as Pendencia.
                    if (neg.dataEmissao == new DateTime())
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociação";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Data de Listagem]

                try
                {
                    data = neg.dataInicioListagem;
                    AtribuirDataListagem(data.ToString("u"));
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Data Listagem";

                    if (neg.dataInicioListagem == new DateTime())
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociação";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Percentual]

                // Percent failures are always classed as Erro, since a decimal value has no empty
                // state to report as pending.
                try
                {
                    AtribuirPercentual(neg.percentualVolume.ToString());
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Percentual (%)";
                    erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociação";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Segmento]

                // The flag is set before its description so AtribuirDescricaoSegmento sees this
                // row's flag; reversing the two calls would test the previous row's flag.
                try
                {
                    AtribuirSegmento(neg.codSegmento);
                    AtribuirDescricaoSegmento(neg.descSegmento);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Descrição do Segmento de Negociação";

                    if (string.IsNullOrEmpty(neg.descSegmento))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociação";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Certificados]

                // Same flag-then-description order as the segment block; the description is
                // required only when codPropCertificados is true.
                try
                {
                    AtribuirCertificados(neg.codPropCertificados);
                    AtribuirDescricaoCertificados(neg.descPropCertificados);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Descrição da Proporção de Certificados de Depósito no Exterior";

                    if (string.IsNullOrEmpty(neg.descPropCertificados))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Banco Depositário]

                try
                {
                    AtribuirBancoDepositario(neg.bancoDepositario);
                    AtribuirDescricaoBancoDepositario(neg.descBancoDepositario);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Descrição do Banco Depositário";

                    if (string.IsNullOrEmpty(neg.descBancoDepositario))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion

                #region [Instituição Custodiante]

                try
                {
                    AtribuirInstituicaoCustodiante(neg.codInstituicaoCustodiante);
                    AtribuirDescricaoInstituicaoCustodiante(neg.descInstituicaoCustodiante);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.TagCampo = "Descrição da Instituição Custodiante";


                    if (string.IsNullOrEmpty(neg.descInstituicaoCustodiante))
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Pendencia);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoValidacao.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Erro);
                    }

                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "Negociacao";
                    listaRetorno.Add(erro);
                }
                #endregion
            }
            // An empty result means every row passed every field check and at least one row
            // exists.
            return listaRetorno;
        }

        #endregion

        #region [ Dominios ]

        /// <summary>
        /// Looks up the current domain version for this document and domain type and uses it as
        /// both the main and the recursive version, filtering the entries by the parent domain's
        /// selected code.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The version number goes through text before Convert.ToInt16, which throws
            // OverflowException above 32767; _documento must be set, so this needs the Documento
            // constructor.
            short numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            return dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, numeroVersaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
        }

        /// <summary>
        /// Like the other overload, but the caller supplies the recursive domain's version instead
        /// of reusing the current one.
        /// </summary>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            short numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            // The cast requires the domain layer to return a List<DetalheDominio> at runtime;
            // another IList implementation would raise InvalidCastException.
            return (List<DetalheDominio>)dominios;
        }

        #endregion

        #region [ Listar Informações ]

        /// <summary>
        /// Reads the document's rows through the data layer and makes the result the new _negList,
        /// so any unsaved rows in memory are replaced.
        /// </summary>
        public List<NegociacaoMercadosEstrangeiros> Listar(long numeroSequencialDocumento)
        {
            using (NegociacaoMercadosEstrangeirosDados dados = new NegociacaoMercadosEstrangeirosDados(Database, ASSINATURA))
            {
                _negList = dados.Listar(numeroSequencialDocumento, 0);
                return _negList;
            }
        }
        #endregion

        #region [ Listar Valores de Campos da Grid ]

        /// <summary>
        /// Builds the security options for the grid from the company's participant type and issuer
        /// category; each participant type chooses which domain filter applies.
        /// </summary>
        public IList<DetalheDominio> ListarValorMobiliario(Entidades.Documento documentoCarregar)
        {
            int categoriaEmissor = 0, tipoParticipante = 0;
            CompanhiaAberta companhia = null;
            // Without a company or with a non-positive registration number both codes stay 0, and
            // only a TipoParticipante value equal to 0 could then match a branch below; with no
            // match the list is empty.
            if (documentoCarregar.CompanhiaAberta != null && documentoCarregar.CompanhiaAberta.NumeroSequencialRegistroNorrovio > 0)
            {
                companhia = new CompanhiaAbertaDados 
                (Database
                ,  "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4"). Selecionar(documentoCarregar.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                categoriaEmissor = companhia.CodigoCategoriaEmissor;
                tipoParticipante = companhia.CodigoTipoParticipante;
            }            

            List<DetalheDominio> detalheValoMobiliarioRetorno = new List<DetalheDominio>();

            // Public companies get the security options filtered by their issuer category code.
            if (tipoParticipante == (int)TipoParticipante.CompanhiaAberta)
            {
                detalheValoMobiliarioRetorno.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.CategoriaEmissor, (short)categoriaEmissor));
            }
            else if (tipoParticipante == (int)TipoParticipante.AgenteFiduciario)
            {
                // Here the filter is the ParX domain keyed by the participant type itself, not by
                // the issuer category.
                detalheValoMobiliarioRetorno.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.ParX, (short)tipoParticipante));
            }
            else if (tipoParticipante == (int)TipoParticipante.ParticipanteEspecial)
            {
                // These participants start from the issuer-category list and keep only entries
                // whose option code is 19 or 20.
                List<DetalheDominio> val = new List<DetalheDominio>();
                val.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.CategoriaEmissor, (short)categoriaEmissor));

                foreach (DetalheDominio item in val)
                {
                    if (item.Dominio.CodigoOpcao == 19 || item.Dominio.CodigoOpcao == 20)
                    {
                        detalheValoMobiliarioRetorno.Add(item);
                    }
                }
            }
            else if (tipoParticipante == (int)TipoParticipante.EmissorInvestimento)
            {
                List<DetalheDominio> val = new List<DetalheDominio>();
                val.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.CategoriaEmissor, (short)categoriaEmissor));

                foreach (DetalheDominio item in val)
                {
                    if (item.Dominio.CodigoOpcao == 19 || item.Dominio.CodigoOpcao == 20)
                    {
                        detalheValoMobiliarioRetorno.Add(item);
                    }
                }
            }
            else if (tipoParticipante == (int)TipoParticipante.WaitingParticipantCNPJ)
            {
                detalheValoMobiliarioRetorno.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.ParX, (short)tipoParticipante));
            }
            else if (tipoParticipante == (int)TipoParticipante.WaitingParticipantCPF)
            {
                // Both lists are concatenated without removing duplicates, so an option present in
                // both appears twice.
                detalheValoMobiliarioRetorno.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.CategoriaEmissor, (short)categoriaEmissor));
                detalheValoMobiliarioRetorno.AddRange(ListarDominios(TipoDominio.ValorMobiliario, TipoDominio.ParX, (short)tipoParticipante));
            }


            return detalheValoMobiliarioRetorno;
        }

        /// <summary>
        /// Lists EntidadeAdministradora entries through the one-argument ListarDominios overload,
        /// passing no parent domain or selected code.
        /// </summary>
        public IList<DetalheDominio> ListarDominiosEntidadeAdministradora()
        {
            return ListarDominios(TipoDominio.EntidadeAdministradora);
        }

        /// <summary>
        /// Lists market options filtered by the selected security code; the int is cast to short,
        /// which truncates values outside the short range.
        /// </summary>
        public IList<DetalheDominio> ListarMercadoValorMobiliario(int codigoSelecionado)
        {
            return ListarDominios(TipoDominio.MercadoValorMobiliario, TipoDominio.ValorMobiliario, (short)codigoSelecionado);
        }

        /// <summary>
        /// Unlike the private overloads, the domain version comes from the caller instead of being
        /// looked up for the document.
        /// </summary>
        public IList<DetalheDominio> ListarEntidadeAdministradora(int versaoDominio, short opcaoDominio)
        {
            return base.ListarDominios(TipoDominio.EntidadeAdministradora, TipoDominio.MercadoValorMobiliario, versaoDominio, opcaoDominio);
        }
        #endregion

        #region [ Atribuir Informações ]
        /// <summary>
        /// Stores the value in the buffer before validating it, so even a rejected value stays in
        /// the buffer; callers learn of the failure only from the exception.
        /// </summary>
        public void AtribuirEntidadeAdm(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarEntidadeAdm() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descEntidadeAdministrativa = descricao;

            if (String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // Example: a 101-character text is stored, then TamanhoInvalidoExcecao is thrown; a
            // null text is caught by the empty check first, so the length test never sees null.
            if (descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Same store-then-validate rule as AtribuirEntidadeAdm: required, at most 100 characters,
        /// with change tracking before storing.
        /// </summary>
        public void AtribuirMercado(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarMercado() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descMercadoNegociacao = descricao;

            if (String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Sets only the country name: no change tracking and no validation, unlike
        /// AtribuirCodigoPais.
        /// </summary>
        public void AtribuirPais(string pais)
        {
            negociacao.paisNegociacao.NomePais = pais;
        }

        /// <summary>
        /// Boolean flags are never invalid, so this only tracks the change and stores the value; it
        /// decides whether AtribuirDescricaoSegmento requires a description.
        /// </summary>
        public void AtribuirSegmento(bool codigoOpcao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarSegmento() != codigoOpcao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.codSegmento = codigoOpcao;
        }

        public void AtribuirInstituicaoCustodiante(bool codigoOpcao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarInstituicaoCustodiante() != codigoOpcao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.codInstituicaoCustodiante = codigoOpcao;
        }

        public void AtribuirValorMobiliario(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarValorMobiliario() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descValorMobiliario = descricao;

            if (String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        public void AtribuirCertificados(bool codigoOpcao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarCertificados() != codigoOpcao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.codPropCertificados = codigoOpcao;
        }

        public void AtribuirBancoDepositario(bool codigoOpcao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarBancoDepositario() != codigoOpcao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.bancoDepositario = codigoOpcao;
        }

        /// <summary>
        /// Tracks and stores the country code without any range check; VerificarErros reports a
        /// País error only when this throws.
        /// </summary>
        public void AtribuirCodigoPais(int codigoPais)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarCodigoPais() != codigoPais)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.paisNegociacao.CodigoPais = codigoPais;
        }

        /// <summary>
        /// Description whose requirement depends on the segment flag already in the buffer, so call
        /// AtribuirSegmento first.
        /// </summary>
        public void AtribuirDescricaoSegmento(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarDescricaoSegmento() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descSegmento = descricao;

            // Example: with the flag true an empty description throws CAMPO_OBRIGATORIO; with the
            // flag false the same empty text is accepted.
            if (RetornarSegmento() == true && String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // The null check is needed here because, unlike the always-required texts, a null
            // description can reach this line when the flag is false.
            if (descricao != null && descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Same conditional rule as the segment description, driven by the custodian-institution
        /// flag.
        /// </summary>
        public void AtribuirDescricaoInstituicaoCustodiante(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarDescricaoInstituicaoCustodiante() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descInstituicaoCustodiante = descricao;

            if (RetornarInstituicaoCustodiante() == true && String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricao != null && descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Same conditional rule, driven by the certificate-proportion flag set through
        /// AtribuirCertificados.
        /// </summary>
        public void AtribuirDescricaoCertificados(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarDescricaoCertificados() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descPropCertificados = descricao;

            if (RetornarCertificados() == true && String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricao != null && descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Same conditional rule, driven by the depositary-bank flag set through
        /// AtribuirBancoDepositario.
        /// </summary>
        public void AtribuirDescricaoBancoDepositario(string descricao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarDescricaoBancoDepositario() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.descBancoDepositario = descricao;

            if (RetornarBancoDepositario() == true && String.IsNullOrEmpty(descricao))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (descricao != null && descricao.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }

        /// <summary>
        /// Parses with the current culture, not Idioma.Cultura; text that is not a number throws
        /// FormatException and null throws ArgumentNullException, before the buffer changes.
        /// </summary>
        public void AtribuirPercentual(string percentual)
        {
            if (!_carregamentoInicial)
            {
                // When tracking is on, the text is parsed twice: once for the comparison and again
                // for the stored value.
                if (RetornarPercentual() != decimal.Parse(percentual))
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.percentualVolume = decimal.Parse(percentual);
        }

        /// <summary>
        /// Parses a date text with Idioma.Cultura into the buffer. Text made only of slashes and
        /// spaces, such as "  /  /    ", counts as empty: the date is reset to the default value
        /// and CAMPO_OBRIGATORIO is thrown. A null argument fails on Replace with
        /// NullReferenceException.
        /// </summary>
        public void AtribuirDataEmissao(string dataEmissao)
        {
            if (dataEmissao.Replace("/", "").Trim() != "")
            {
                DateTime data = new DateTime();
                try
                {
                    data = DateTime.Parse(dataEmissao, Idioma.Cultura);
                }
                catch (Exception)
                {
                    // A parse failure leaves the stored date unchanged and is reported as
                    // DATA_INVALIDA.
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                {
                    if (negociacao.dataEmissao != data)
                    {
                        _houveAlteracao = true;
                    }
                }
                negociacao.dataEmissao = data;

                // A text that parses to the default DateTime value is stored and then rejected as
                // missing, matching how VerificarErros detects an unset date.
                if (negociacao.dataEmissao == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

            }
            else
            {
                // Clearing the date counts as a change only when a date was set before.
                if (!_carregamentoInicial)
                {
                    if (negociacao.dataEmissao != new DateTime())
                    {
                        _houveAlteracao = true;
                    }
                }
                negociacao.dataEmissao = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Same parsing, emptiness and default-date rules as AtribuirDataEmissao, applied to
        /// dataInicioListagem.
        /// </summary>
        public void AtribuirDataListagem(string dataListagem)
        {
            if (dataListagem.Replace("/", "").Trim() != "")
            {
                DateTime data = new DateTime();
                try
                {
                    data = DateTime.Parse(dataListagem, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                {
                    if (negociacao.dataInicioListagem != data)
                    {
                        _houveAlteracao = true;
                    }
                }
                negociacao.dataInicioListagem = data;

                if (negociacao.dataInicioListagem == new DateTime())
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (negociacao.dataInicioListagem != new DateTime())
                    {
                        _houveAlteracao = true;
                    }
                }
                negociacao.dataInicioListagem = new DateTime();
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Required text of at most 100 characters, stored before validation like the other
        /// description setters.
        /// </summary>
        public void AtribuirIdentificadorValorMobiliario(string identificadorValorMobiliario)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarIdentificadorValorMobiliario() != identificadorValorMobiliario)
                {
                    _houveAlteracao = true;
                }
            }
            negociacao.IdentificacaoValorMobiliario = identificadorValorMobiliario;

            if (String.IsNullOrEmpty(identificadorValorMobiliario))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }


            if (identificadorValorMobiliario.Length > 100)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
        }
        #endregion

        #region [ Retornar Informações ]

        public string RetornarMercado()
        {
            return negociacao.descMercadoNegociacao;
        }

        public string RetornarPais()
        {
            return negociacao.paisNegociacao.NomePais;
        }

        public bool RetornarSegmento()
        {
            return negociacao.codSegmento;
        }

        public bool RetornarInstituicaoCustodiante()
        {
            return negociacao.codInstituicaoCustodiante;
        }

        public string RetornarValorMobiliario()
        {
            return negociacao.descValorMobiliario;
        }

        public bool RetornarCertificados()
        {
            return negociacao.codPropCertificados;
        }

        public bool RetornarBancoDepositario()
        {
            return negociacao.bancoDepositario;
        }

        public int RetornarCodigoPais()
        {
            return negociacao.paisNegociacao.CodigoPais;
        }

        public string RetornarDescricaoSegmento()
        {
            return negociacao.descSegmento;
        }

        public string RetornarDescricaoInstituicaoCustodiante()
        {
            return negociacao.descInstituicaoCustodiante;
        }

        public string RetornarDescricaoCertificados()
        {
            return negociacao.descPropCertificados;
        }

        public string RetornarDescricaoBancoDepositario()
        {
            return negociacao.descBancoDepositario;
        }

        public decimal RetornarPercentual()
        {
            return negociacao.percentualVolume;
        }

        public DateTime RetornarDataEmissao()
        {
            return negociacao.dataEmissao;
        }

        public DateTime RetornarDataListagem()
        {
            return negociacao.dataInicioListagem;
        }

        public string RetornarEntidadeAdm()
        {
            return negociacao.descEntidadeAdministrativa;
        }

        /// <summary>
        /// Returns the buffer itself, including any value a failed Atribuir call left in it.
        /// </summary>
        public NegociacaoMercadosEstrangeiros RetornarEntidadePreenchida()
        {
            return negociacao;
        }

        /// <summary>
        /// _linhaSelecionada must be a valid index; at -1 or past the end the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public NegociacaoMercadosEstrangeiros RetornarEntidade()
        {
            return _negList[_linhaSelecionada];
        }

        public string RetornarIdentificadorValorMobiliario()
        {
            return negociacao.IdentificacaoValorMobiliario;
        }

        #endregion

        #region [ Comandos ]

        /// <summary>
        /// Appends the given record as-is and starts a new empty buffer; HouveAlteracao is not set
        /// here.
        /// </summary>
        public void AtribuirNegociacao(NegociacaoMercadosEstrangeiros negociacao)
        {
            _negList.Add(negociacao);
            this.negociacao = new NegociacaoMercadosEstrangeiros();
        }

        /// <summary>
        /// Selects the row to edit. With a non-negative index on a non-empty list the buffer
        /// becomes that list entry, and an index past the end throws. Otherwise the buffer is a
        /// fresh record bound to the current document.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            _linhaSelecionada = linhaSelecionada;
            if (_negList.Count > 0 && _linhaSelecionada > -1)
            {
                negociacao = _negList[_linhaSelecionada];
            }
            else
            {
                negociacao = new NegociacaoMercadosEstrangeiros();
                negociacao.Documento = _documento;
            }
        }

        /// <summary>
        /// Queues the buffer for deletion and removes it from the list by equality; a buffer not in
        /// the list is still queued. _linhaSelecionada is left unchanged, so it may now point at a
        /// different row or past the end.
        /// </summary>
        public void ExcluirItem()
        {
            _negExclusaoList.Add(negociacao);
            _negList.Remove(negociacao);
            _houveAlteracao = true;
        }

        /// <summary>
        /// Commits the buffer to the list: a negative selection appends it as a new row, otherwise
        /// it overwrites the entry at the selected index.
        /// </summary>
        public void IncluirItem()
        {
            if (_linhaSelecionada < 0)
            {
                _negList.Add(negociacao);
            }
            else
            {
                _negList[_linhaSelecionada] = negociacao;
            }
        }

        /// <summary>
        /// Persists the section through one data object: queued deletions first, then inserts and
        /// updates. Rows with identifier 0 are inserted and get the identifier the data layer
        /// returns, so a later Salvar updates them instead of inserting them again.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (NegociacaoMercadosEstrangeirosDados dados = new NegociacaoMercadosEstrangeirosDados(Database, ASSINATURA))
                {
                    // Deletions use this instance's document number with each queued row's
                    // identifier, whatever document the row object itself carries.
                    if (_negExclusaoList != null && _negExclusaoList.Count > 0)
                    {
                        foreach (NegociacaoMercadosEstrangeiros neg in _negExclusaoList)
                        {
                            dados.Excluir(_numeroSequencialDocumento, neg.numeroIdentificacao);
                        }
                    }

                    foreach (NegociacaoMercadosEstrangeiros neg in _negList)
                    {
                        if (neg.numeroIdentificacao == 0)
                        {
                            // Writing the new identifier back into the row keeps memory in step
                            // with the database for later saves and deletions.
                            neg.numeroIdentificacao = dados.Incluir(neg);
                        }
                        else
                        {
                            dados.Alterar(neg);
                        }
                    }
                }
                // Runs after the data object is disposed and only when every delete, insert and
                // update succeeded; any exception is rethrown before it.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception) { throw; }
        }

        #endregion

        #region [Reaproveitar Formulario]

        /// <summary>
        /// Copies the rows of the old document into the new one. The old rows are appended to the
        /// current list, and then every entry in the list is renumbered and re-inserted by Salvar.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (NegociacaoMercadosEstrangeirosDados dados = new NegociacaoMercadosEstrangeirosDados(Database, ASSINATURA))
            {
                _negList.AddRange(dados.Listar(numeroSequencialDocumentoAntigo, 0));

                if (_negList != null && _negList.Count > 0)
                {
                    foreach (NegociacaoMercadosEstrangeiros neg in _negList)
                    {
                        // Identifier 0 turns each copied row into an insert under the new document
                        // number instead of an update of the old row.
                        neg.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        neg.numeroIdentificacao = 0;
                    }

                    Salvar();
                }
            }
        }

        #endregion [Reaproveitar Formulario]

        #region [ Busca Quantidade de Registros ]
        /// <summary>
        /// Counts the saved rows of a document directly in the database; the in-memory list and
        /// buffer are not consulted or changed.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (NegociacaoMercadosEstrangeirosDados dados = new NegociacaoMercadosEstrangeirosDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception) { throw; }

        }
        #endregion

    }
}
