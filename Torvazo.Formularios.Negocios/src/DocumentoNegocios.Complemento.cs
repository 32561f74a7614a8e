/*
 * Groups the delivery, lookup, catalogue loading, saving and import operations that
 * DocumentoNegocios runs around its current document _documento. Most methods open a short-lived
 * DocumentoDados on Database with ASSINATURA_DOCUMENTO inside a using block, make one call and
 * dispose it, so no data object outlives a call. Setters such as AtribuirListaAssuntos or
 * AtribuirDadosResponsavel only change _documento in memory, and a later Atualizar or Salvar call
 * writes it. Import runs in order: ImportarDocumentoEntregueIPE fills _documentoEntregueIPE, then
 * ImportarXmlIpe replaces _documento, sets _boolImportar and saves through SalvarIpe.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using MetroFramework;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Membros do DocumentoNegocios chamados pelas outras partes (as demais partes desta classe, o
    /// DocumentoGerenciador e a verificacao de erros) e que nao estavam em nenhuma delas.
    /// </summary>
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        #region Entrega

        /// <summary>
        /// Parses the text with Idioma.Cultura, so the accepted format follows that culture. Any
        /// failure, including null or empty text, becomes ValorInvalidoExcecao with DATA_INVALIDA,
        /// and _documento keeps its previous DataEntrega.
        /// </summary>
        public void AtribuirDataEntregaDocumento(string data)
        {
            DateTime dataEntrega;

            try
            {
                dataEntrega = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }

            this._documento.DataEntrega = dataEntrega;
        }

        /// <summary>
        /// Only sets the login name in memory; nothing is written to the database here.
        /// </summary>
        public void AtribuirNomeResponsavelEntrega(string nome)
        {
            this._documento.NomeLoginResponsavelEntrega = nome;
        }

        /// <summary>
        /// Grava a data de geracao do arquivo somente se o documento ja foi salvo.
        /// </summary>
        public void AtualizarDataGeracaoArquivo()
        {
            // A NumeroSequencialDocumento of zero or less means the document has no stored row yet
            // (ImportarXmlIpe sets it to 0 for a new one), so the call then does nothing.
            if (this._documento.NumeroSequencialDocumento > 0)
            {
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarDataGeracaoArquivo(this._documento);
                }
            }
        }

        /// <summary>
        /// Writes the protocol, date and person for the document given by number, not for
        /// _documento, so it can update any stored document while _documento stays unchanged.
        /// </summary>
        public void AtualizarProtocoloEntrega(long numeroSequencialDocumento, string protocoloEntrega, DateTime dataEntrega, string nomeResponsavelEntrega)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentoDados.Atualizar(numeroSequencialDocumento, protocoloEntrega, dataEntrega, nomeResponsavelEntrega);
            }
        }

        /// <summary>
        /// Takes the same arguments as AtualizarProtocoloEntrega but sends them to the data layer's
        /// IPE protocol update.
        /// </summary>
        public void AtualizarProtocoloIpe(long numeroSequencialDocumento, string protocoloEntrega, DateTime dataEntrega, string nomeResponsavelEntrega)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentoDados.AtualizarProtocoloIpe(numeroSequencialDocumento, protocoloEntrega, dataEntrega, nomeResponsavelEntrega);
            }
        }

        /// <summary>
        /// Copia os dados do responsavel pelo envio para o documento corrente; AtualizarEnvioIpe os grava.
        /// </summary>
        public void AtribuirDadosResponsavel(Documento documento)
        {
            // The five fields are copied one by one, so the rest of _documento stays as it is;
            // documento must not be null, or the first read throws.
            this._documento.NomeResponsavel = documento.NomeResponsavel;
            this._documento.EmailResponvael = documento.EmailResponvael;
            this._documento.NumeroDDDTelResp = documento.NumeroDDDTelResp;
            this._documento.NumeroTelefoneResp = documento.NumeroTelefoneResp;
            this._documento.NomeLoginResponsavelEntrega = documento.NomeLoginResponsavelEntrega;
        }

        public void AtualizarEnvioIpe()
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // Sends the whole current _documento, so AtribuirDadosResponsavel must run first
                // for new responsible data to be part of what is written.
                documentoDados.AtualizarEnvioIpe(this._documento);
            }
        }

        #endregion

        #region Selecao

        /// <summary>
        /// O documento como o construtor o carrega, com os seus assuntos, publicações e motivos de reapresentação.
        /// </summary>
        public Documento RecuperarDocumento(long numeroSequencialDocumento)
        {
            // A second DocumentoNegocios is built only to run its loading constructor with the
            // number and 0. Its _documento is returned after that helper is disposed, so the
            // result is not this instance's _documento.
            using (DocumentoNegocios negocios = new DocumentoNegocios(numeroSequencialDocumento, 0))
            {
                return negocios._documento;
            }
        }

        public Documento SelecionarDocumento(int codigoTipo, DateTime dataReferencia, int numeroVersao, string codigoNorrovio, string dataControle)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // Unlike SelecionarDocumentoWeb, this uses the two-argument DocumentoDados
                // constructor and identifies the issuer by its code text plus the control date.
                return documentoDados.Selecionar(codigoTipo, dataReferencia, numeroVersao, codigoNorrovio, dataControle);
            }
        }

        /// <summary>
        /// Seleciona o documento na base da web (DocumentoDados aberto com bancoWeb).
        /// </summary>
        private Documento SelecionarDocumentoWeb(int codigoTipo, DateTime dataReferencia, int numeroVersao, int numeroSequencialRegistroNorrovio)
        {
            // Here the issuer is identified by its registry sequential number instead of by code,
            // and no control date is used.
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO, true))
            {
                return documentoDados.Selecionar(codigoTipo, dataReferencia, numeroVersao, numeroSequencialRegistroNorrovio);
            }
        }

        public bool CheckVersaoExistente(int pNumeroVersao, DateTime pDataReferencia, int pCodClassificacao, string codigoNorrovio)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CheckVersaoExistente(pNumeroVersao, pDataReferencia, pCodClassificacao, codigoNorrovio);
            }
        }

        /// <summary>
        /// A data de controle em yyyyMMddHHmmss, os 14 digitos que o nome do arquivo exportado do IPE leva.
        /// </summary>
        public string RetornarDataControle()
        {
            // DataControle is kept as text and parsed with Idioma.Cultura, so a null or unparsable
            // value throws here. The output is year, month, day, hour, minute and second, each
            // zero-padded, on a 24-hour clock.
            return DateTime.Parse(this._documento.DataControle, Idioma.Cultura).ToString("yyyyMMddHHmmss");
        }

        #endregion

        #region IPE - Carregar Dados do Documento

        /// <summary>
        /// The loaders below follow a chain: categories, then the types of a category, then the
        /// species of a category and type, then the subjects of all three. Each opens its own
        /// DocumentoDados and returns the data layer's list as received.
        /// </summary>
        public List<Documento> CarregarCategoria()
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarCategoria();
            }
        }

        public List<Documento> CarregarTipo(int intCodigoCategoria)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarTipo(intCodigoCategoria);
            }
        }

        public List<Documento> CarregarEspecie(int intCodigoCategoria, int intCodigoTipo)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarEspecie(intCodigoCategoria, intCodigoTipo);
            }
        }

        public List<PublicacaoDocumento> CarregarPublicacao()
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarPublicacao();
            }
        }

        /// <summary>
        /// The overload with a document number limits the publication lookup to that one document.
        /// </summary>
        public List<PublicacaoDocumento> CarregarPublicacao(long numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarPublicacao(numeroSequencialDocumento);
            }
        }

        public List<AssuntoDocumento> CarregarAssunto(int intCodigoCategoria, int intCodigoTipo, int intCodigoEspecie)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarAssunto(intCodigoCategoria, intCodigoTipo, intCodigoEspecie);
            }
        }

        public List<AssuntoDocumento> CarregarAssunto(long numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarAssunto(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Two overloads reach the association data: by the category, type and species triple, or
        /// by a single classification code.
        /// </summary>
        public Documento CarregarInformacoesAssociacao(int intCodigoCategoria, int intCodigoTipo, int intCodigoEspecie)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarInformacoesAssociacao(intCodigoCategoria, intCodigoTipo, intCodigoEspecie);
            }
        }

        public Documento CarregarInformacoesAssociacao(int codigoClassificacao)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarInformacoesAssociacao(codigoClassificacao);
            }
        }

        public List<PublicacaoDocumento> CarregarEstados()
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                return documentoDados.CarregarEstados();
            }
        }

        /// <summary>
        /// Stores the caller's list reference instead of a copy, so later changes the caller makes
        /// to the list also show in _documento. A null list makes VerificarErrosIpe throw unless
        /// FlagAssunto is 'I'.
        /// </summary>
        public void AtribuirListaAssuntos(List<AssuntoDocumento> ListaAssuntos)
        {
            this._documento.AssuntoDocumento = ListaAssuntos;
        }

        /// <summary>
        /// Same reference assignment for publications; FlagPublicacao 'P' is the only case in which
        /// VerificarErrosIpe does not read this list's Count.
        /// </summary>
        public void AtribuirListaPublicacao(List<PublicacaoDocumento> ListaPublicacao)
        {
            this._documento.PublicacaoDocumento = ListaPublicacao;
        }

        /// <summary>
        /// Assuntos com Ordem 2 (outro assunto) vao para a tabela de novos assuntos com o proximo
        /// codigo, se ainda nao existirem; os demais sao gravados com o codigo que ja trazem, como em
        /// SalvarPublicacoes.
        /// </summary>
        public void SalvarAssuntos(object idDocumento, AssuntoDocumento assunto)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // Ordem 2 marks a subject typed in as another subject; if one like it already
                // exists for the document, nothing is saved.
                if (assunto.Ordem == 2)
                {
                    if (!documentoDados.VerificarNovoAssuntoExistente(idDocumento, assunto))
                    {
                        // The new code is one more than SelecionarCodigoAssunto returns, so 57
                        // gives 58, and it is written back into the passed assunto, where the
                        // caller can read it.
                        assunto.CodigoAssunto = documentoDados.SelecionarCodigoAssunto() + 1;
                        documentoDados.SalvarNovoAssunto(_documento, idDocumento, assunto);
                    }
                }
                else
                {
                    // Other subjects only link their existing code to the document.
                    documentoDados.SalvarAssunto(_documento, idDocumento, assunto.CodigoAssunto);
                }
            }
        }

        #endregion

        #region Arquivos

        public void SalvaArquivoOriginalPathSistema(string pArquivoOriginal, string pArquivoIPE)
        {
            // Both file helpers delegate to a fresh AnexoDocumentoNegocios that is disposed right
            // after the call.
            using (AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios())
            {
                anexoDocumentoNegocios.SalvaArquivoOriginalPathSistema(pArquivoOriginal, pArquivoIPE);
            }
        }

        public void ExcluiArquivosDiretorio(string nomeArquivo)
        {
            using (AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios())
            {
                anexoDocumentoNegocios.ExcluiArquivosDiretorio(nomeArquivo);
            }
        }

        #endregion

        #region Salvar

        /// <summary>
        /// Listas que podem vir nulas da desserializacao sao criadas antes da validacao e da gravacao.
        /// </summary>
        private void AjustarDocumento()
        {
            // Only absent lists are created and existing ones are kept, so ValidarAcaoSalvar and
            // VerificarErrosIpe can read Count without null checks once this has run.
            if (_documento.MotivosReapresentacaoDocumento == null)
                _documento.MotivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();

            if (_documento.MotivosReapresentacaoDocumentoAnteriores == null)
                _documento.MotivosReapresentacaoDocumentoAnteriores = new List<MotivoReapresentacaoDocumento>();
        }

        /// <summary>
        /// Regras de gravacao do documento (a importacao nao as verifica, como em ValidarAcaoSalvarIpe):
        /// emissor, tipo, data de referencia e tipo de apresentacao sao obrigatorios; uma
        /// reapresentacao exige motivo, e a reapresentacao por exigencia (3) exige o numero da exigencia.
        /// </summary>
        private void ValidarAcaoSalvar()
        {
            // Imports skip every rule below, so an imported document is saved even with empty
            // required fields.
            if (_boolImportar)
                return;

            // Any of these four left at its default (0 or DateTime.MinValue) throws
            // CAMPO_OBRIGATORIO. CompanhiaAberta itself must not be null.
            if (_documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio < 1 || _documento.CodigoTipoDocumento < 1 || _documento.DataReferenciaDocumento == DateTime.MinValue || _documento.CodigoTipoApresentacao < 1)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // Every presentation type other than 1 counts as a re-presentation here, so type 2
            // with an empty motive list throws. The list must be non-null, which AjustarDocumento
            // provides when it runs first.
            if (_documento.CodigoTipoApresentacao != 1 && _documento.MotivosReapresentacaoDocumento.Count < 1)
                throw new ValorInvalidoExcecao("INSIRA_MOTIVO_REAPRESENTACAO");

            // Type 3 must pass the motive check above and also carry a requirement number; null
            // and empty both fail.
            if (_documento.CodigoTipoApresentacao == 3 && string.IsNullOrEmpty(_documento.NumeroExigenciaReapresentacaoNorrovio))
                throw new ValorInvalidoExcecao("NUMERO_EXIGENCIA_INVALIDO_DOCUMENTO");
        }

        /// <summary>
        /// Cria, para um formulario cadastral novo que nao vem de importacao, o formulario a partir do
        /// cadastro do emissor (ver o construtor de FormularioCadastralNegocios com o registro).
        /// </summary>
        private void SalvarDocumentoFormularioCadastral(object documentoId, int numeroSequencialRegistroNorrovio)
        {
            if (_boolImportar)
                return;

            // GetHashCode on an enum value returns its underlying integer, so this compares the
            // stored type code with the two cadastral form types.
            if (_documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastral.GetHashCode() || _documento.CodigoTipoDocumento == TipoDocumento.FormularioCadastralResumido.GetHashCode())
            {
                // Convert.ToInt64 turns the object id into the long the constructor takes; a null
                // id becomes 0.
                using (FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(Convert.ToInt64(documentoId), numeroSequencialRegistroNorrovio))
                {
                    formularioCadastralNegocios.Salvar();
                }
            }
        }

        /// <summary>
        /// Inclui o documento IPE no cadastro geral de arquivos.
        /// </summary>
        private void SalvarDocumento(object documentoId, int numeroSequencialRegistroNorrovio)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // _boolImportar is passed on so the data layer can tell an import from a normal
                // save.
                documentoDados.SalvarDocumento(_documento, documentoId, _boolImportar);
            }
        }

        /// <summary>
        /// O IPE fica pendente e invalido enquanto a verificacao de erros do IPE apontar algum erro.
        /// </summary>
        private void AtribuirPendenciaDocumento()
        {
            // Two errors from VerificarErrosIpe give pendente true, so IndicadorPendenciaDocumento
            // becomes true and IndicadorArquivoValido false, and no errors gives the reverse.
            // After this call the two flags are always opposite.
            bool pendente = VerificarErrosIpe().Count > 0;

            _documento.IndicadorPendenciaDocumento = pendente;
            _documento.IndicadorArquivoValido = !pendente;
        }

        /// <summary>
        /// Erros do documento IPE, com o nome da literal de cada mensagem: campos obrigatorios,
        /// motivo e numero de exigencia da reapresentacao, assuntos (salvo FlagAssunto 'I'),
        /// publicacoes (salvo FlagPublicacao 'P') e o arquivo anexado.
        /// </summary>
        public IList<Validador> VerificarErrosIpe()
        {
            // Unlike ValidarAcaoSalvar, nothing is thrown and _boolImportar is ignored: each
            // failing rule adds one Validador, so the caller gets every error at once and an empty
            // list means no errors.
            IList<Validador> listaValidadores = new List<Validador>();

            // Checks the same four required fields as ValidarAcaoSalvar, reading the registry
            // number through RegistroNorrovio.
            if (((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio < 1 || _documento.CodigoTipoDocumento < 1 || _documento.DataReferenciaDocumento == DateTime.MinValue || _documento.CodigoTipoApresentacao < 1)
                listaValidadores.Add(new Validador("CAMPOS_OBRIGATORIOS_NAO_PREENCHIDOS_IPE", TipodeExcecao.Erro, "Documento", string.Empty));

            // Here only types above 1 need a motive, so a type of 0 or below is reported by the
            // required-field rule alone.
            if (_documento.CodigoTipoApresentacao > 1 && _documento.MotivosReapresentacaoDocumento.Count < 1)
                listaValidadores.Add(new Validador("INSIRA_MOTIVO_REAPRESENTACAO_IPE", TipodeExcecao.Erro, "Documento", string.Empty));

            if (_documento.CodigoTipoApresentacao == 3 && string.IsNullOrEmpty(_documento.NumeroExigenciaReapresentacaoNorrovio))
                listaValidadores.Add(new Validador("NUMERO_EXIGENCIA_REAPRESENTACAO_OBRIGATORIO_IPE", TipodeExcecao.Erro, "Documento", string.Empty));

            // Flag 'I' waives the subject rule; with any other flag an empty list is an error and
            // a null list throws.
            if (_documento.FlagAssunto != 'I' && _documento.AssuntoDocumento.Count == 0)
                listaValidadores.Add(new Validador("ASSUNTO_OBRIGATORIO_IPE", TipodeExcecao.Erro, "Documento", string.Empty));

            if (_documento.FlagPublicacao != 'P' && _documento.PublicacaoDocumento.Count == 0)
                listaValidadores.Add(new Validador("PUBLICACAO_OBRIGATORIA_IPE", TipodeExcecao.Erro, "Documento", string.Empty));

            // A null or empty TextoCaminhoGeracaoArquivo means no generated file is recorded for
            // the document.
            if (string.IsNullOrEmpty(_documento.TextoCaminhoGeracaoArquivo))
                listaValidadores.Add(new Validador("ARQUIVO_VAZIO_IPE", TipodeExcecao.Erro, "Documento", string.Empty));

            return listaValidadores;
        }

        #endregion

        #region Importacao

        /// <summary>
        /// Mesmo fluxo de ImportarDocumentoEntregueSec para o IPE: procura .ipe e depois .zip,
        /// descompacta em ArquivoOriginalIPE e le *InformacoesPeriodicasEventuais.xml para
        /// _documentoEntregueIPE.
        /// </summary>
        public bool ImportarDocumentoEntregueIPE(string caminhoArquivo)
        {
            // caminhoArquivo is read as a folder and joined to a subfolder name by plain
            // concatenation below, so it must end with a directory separator.
            DirectoryInfo dirIPE = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivoXML = dirIPE.GetFiles("*.xml");
            FileInfo[] arquivoIPE = dirIPE.GetFiles("*.ipe");

            // A .ipe package is preferred; .zip files are tried only when no .ipe file exists.
            if (arquivoIPE.Length == 0)
            {
                arquivoIPE = dirIPE.GetFiles("*.zip");
            }

            // When several packages exist, only the first one in GetFiles order is used.
            if (arquivoIPE.Length > 0)
            {
                String caminhoArquivoOriginal = caminhoArquivo + @"ArquivoOriginalIPE\";

                Compactador.Descompactar(arquivoIPE[0].FullName, caminhoArquivoOriginal);

                dirIPE = new DirectoryInfo(caminhoArquivo);
                // GetFiles with a pattern searches only the top level of caminhoArquivo and
                // matches names ending in InformacoesPeriodicasEventuais.xml.
                arquivoXML = dirIPE.GetFiles("*InformacoesPeriodicasEventuais.xml");

                if (arquivoXML.Length == 0)
                {
                    // Returns false without touching _documentoEntregueIPE, so a value left by an
                    // earlier call on this instance stays in place.
                    return false;
                }

                // Only the first match is read; ImportarXmlIpe later takes the protocol and
                // delivery date from this object.
                _documentoEntregueIPE = Serializador.DeserializarXml<Documento>(arquivoXML[0].FullName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Importa o documento IPE da pasta como um documento novo: o emissor e localizado (ou
        /// cadastrado) pelo tipo de participante e codigo NORROVIO, o protocolo vem do pacote lido por
        /// ImportarDocumentoEntregueIPE, e SalvarIpe grava com assuntos, publicacoes e motivos.
        /// </summary>
        public object ImportarXmlIpe(string caminhoArquivo, params object[] parametros)
        {
            Documento entidade = null;

            // caminhoArquivo is joined to file names by plain concatenation, so it must end with a
            // directory separator.
            if (File.Exists(caminhoArquivo + NOME_ARQUIVO_XML_IPE))
            {
                entidade = Serializador.DeserializarXml<Documento>(caminhoArquivo + NOME_ARQUIVO_XML_IPE);
            }
            else
            {
                // When the expected name is absent, the first file whose extension is exactly
                // ".xml" is used. The comparison is case-sensitive, so ".XML" does not match.
                String nomeArquivo = NOME_ARQUIVO_XML_IPE;
                foreach (String file in Directory.GetFiles(caminhoArquivo))
                {
                    FileInfo fi = new FileInfo(file);
                    if (fi.Extension == ".xml")
                    {
                        nomeArquivo = fi.Name;
                        break;
                    }
                }
                entidade = Serializador.DeserializarXml<Documento>(caminhoArquivo + nomeArquivo);
            }

            // A null result stops the import with DOCUMENTO_NAO_IMPORTADO_VAZIO before anything is
            // written to the database.
            if (entidade == null)
            {
                throw new ValorInvalidoExcecao("DOCUMENTO_NAO_IMPORTADO_VAZIO");
            }

            CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
            // The issuer is looked up by participant type and NORROVIO code, so
            // entidade.CompanhiaAberta must be present in the XML.
            CompanhiaAberta companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(entidade.CompanhiaAberta.CodigoTipoParticipante, entidade.CompanhiaAberta.CodigoNorrovio);

            // When no issuer is found, the one from the XML is registered and then read back by
            // the number Salvar returns, so _documento gets the stored record.
            if (companhiaAberta == null)
            {
                companhiaAbertaNegocios.AtribuirCompanhiaAbertaParaImportacao(entidade.CompanhiaAberta);
                int numero = companhiaAbertaNegocios.Salvar();
                companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(numero);
            }

            // The package's protocol and delivery date replace those in the XML only if
            // ImportarDocumentoEntregueIPE has succeeded earlier on this instance.
            if (_documentoEntregueIPE != null)
            {
                entidade.ProtocoloEntrega = _documentoEntregueIPE.ProtocoloEntrega;
                entidade.DataEntrega = _documentoEntregueIPE.DataEntrega;
            }

            // Zeroing the number marks the document as not yet saved, the same test
            // AtualizarDataGeracaoArquivo uses. _boolImportar makes ValidarAcaoSalvar and
            // SalvarDocumentoFormularioCadastral return early for the rest of this instance's
            // life, since nothing here resets it.
            _documento = entidade;
            _documento.NumeroSequencialDocumento = 0;
            _documento.CompanhiaAberta = companhiaAberta;
            _boolImportar = true;

            return SalvarIpe();
        }

        /// <summary>
        /// Grava o documento importado ligado ao FCA relacionado, quando houver; sem FCA relacionado,
        /// grava sem relacionamento somente se nenhum FCA existente foi relacionado.
        /// </summary>
        private void SalvarDocumentoImportadoRelacionado(object documentoRelacionado)
        {
            // A related id, in any form Convert.ToInt64 accepts, links the document and saves it.
            // Without one, the document is saved unlinked only when _FCARelacionado is false; when
            // it is true, nothing is saved here.
            if (documentoRelacionado != null)
            {
                _documento.DocumentoRelacionado = Convert.ToInt64(documentoRelacionado);
                Salvar();
            }
            else if (_FCARelacionado == false)
            {
                _documento.DocumentoRelacionado = null;
                Salvar();
            }
        }

        /// <summary>
        /// Unlike the other import methods, this one does not save the document first. After the
        /// old-base import, the stored row is read back, and its pending and valid flags go to
        /// AtualizarPendenciaDocumentoEntregue.
        /// </summary>
        private void ImportarFormularioCadastral(object documentoId, string caminhoTemporarios)
        {
            new ImportacaoDadosBaseDadosAntigaNegocios().ImportarFormularioCadastral(documentoId, caminhoTemporarios);

            Documento documentoCadastral = Selecionar(Convert.ToInt64(documentoId));
            AtualizarPendenciaDocumentoEntregue(documentoCadastral.IndicadorPendenciaDocumento,
                                                documentoCadastral.IndicadorArquivoValido,
                                                Convert.ToInt64(documentoId));
        }

        /// <summary>
        /// Order matters: the document row is saved, linked or not, before the form data is
        /// imported for it, and the flags passed on come from _documento in memory, not from the
        /// database.
        /// </summary>
        private void ImportarFormularioReferencia(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            SalvarDocumentoImportadoRelacionado(documentoRelacionado);

            new ImportacaoDadosBaseDadosAntigaNegocios().ImportarFormularioReferencia(documentoId, caminhoTemporarios, documentoRelacionado);

            AtualizarPendenciaDocumentoEntregue(_documento.IndicadorPendenciaDocumento, _documento.IndicadorArquivoValido, Convert.ToInt64(documentoId));
        }

        /// <summary>
        /// Follows the same order as ImportarFormularioReferencia, with the ITR import.
        /// </summary>
        private void ImportarFormularioITR(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            SalvarDocumentoImportadoRelacionado(documentoRelacionado);

            new ImportacaoDadosBaseDadosAntigaNegocios().ImportarFormularioITR(documentoId, caminhoTemporarios, documentoRelacionado);

            AtualizarPendenciaDocumentoEntregue(_documento.IndicadorPendenciaDocumento, _documento.IndicadorArquivoValido, Convert.ToInt64(documentoId));
        }

        /// <summary>
        /// Follows the same order as ImportarFormularioReferencia, with the DFP import.
        /// </summary>
        private void ImportarFormularioDFP(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            SalvarDocumentoImportadoRelacionado(documentoRelacionado);

            new ImportacaoDadosBaseDadosAntigaNegocios().ImportarFormularioDFP(documentoId, caminhoTemporarios, documentoRelacionado);

            AtualizarPendenciaDocumentoEntregue(_documento.IndicadorPendenciaDocumento, _documento.IndicadorArquivoValido, Convert.ToInt64(documentoId));
        }

        /// <summary>
        /// Importa os quadros do formulario da securitizadora na ordem em que a exportacao do SEC os
        /// grava.
        /// </summary>
        private void ImportarFormularioSEC(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            // The document row is handled first, as in the other import methods, before any of the
            // tables are read from caminhoTemporarios.
            SalvarDocumentoImportadoRelacionado(documentoRelacionado);

            PeriodoSecuritizadoraNegocios periodoSecuritizadoraNegocios = new PeriodoSecuritizadoraNegocios();
            periodoSecuritizadoraNegocios.ImportarXml(caminhoTemporarios, documentoId);

            FormularioSecuritizadoraNegocios formularioSecuritizadoraNegocios = new FormularioSecuritizadoraNegocios();
            formularioSecuritizadoraNegocios.ImportarXml(caminhoTemporarios, documentoId);

            ValorMobiliarioSecuritizadoraNegocios valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();
            valorMobiliarioSecuritizadoraNegocios.ImportarXml(caminhoTemporarios, documentoId);

            ResponsavelConteudoFormularioSECNegocios responsavelConteudoFormularioSECNegocios = new ResponsavelConteudoFormularioSECNegocios();
            responsavelConteudoFormularioSECNegocios.ImportarXml(caminhoTemporarios, documentoId);

            JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios();
            justificativaFaltaInformacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            // This is the only helper here that also takes the document id in its constructor,
            // besides passing it to ImportarXml.
            ResponsavelEsclarecimentoDuvidasNegocios responsavelEsclarecimentoDuvidasNegocios = new ResponsavelEsclarecimentoDuvidasNegocios(Convert.ToInt64(documentoId));
            responsavelEsclarecimentoDuvidasNegocios.ImportarXml(caminhoTemporarios, documentoId);

            AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios();
            anexoDocumentoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            AnexoTextoNegocios anexoTextoNegocios = new AnexoTextoNegocios();
            anexoTextoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            AtualizarPendenciaDocumentoEntregue(_documento.IndicadorPendenciaDocumento, _documento.IndicadorArquivoValido, Convert.ToInt64(documentoId));
        }

        /// <summary>
        /// Importa o controle acionario guardado por ImportarNovoFormularioReferencia (caminho e
        /// documento) e mostra a mensagem de importado com sucesso que ImportarDocumento deixou
        /// para este passo; sem caminho guardado nao faz nada.
        /// </summary>
        public void ImportarControleAcionario()
        {
            if (String.IsNullOrEmpty(caminhoTemporarioControleAcionario))
                return;

            using (ControleAcionarioNovoNegocios controleAcionarioNegocios = new ControleAcionarioNovoNegocios())
            {
                controleAcionarioNegocios.ImportarXml(caminhoTemporarioControleAcionario, idDocumentoControleAcionario);
            }
            // The message is shown only after the control data import returns; an exception there
            // skips it and leaves the stored path and id set.
            MetroMessageBox.Show((IWin32Window)formularioPrincipal, LiteralTraduzida("IMPORTADO_SUCESSO").DescricaoLiteral.Trim(), LiteralTraduzida("IMPORTADO").DescricaoLiteral.Trim(),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // Clearing both fields makes a second call do nothing until a new path is stored.
            caminhoTemporarioControleAcionario = null;
            idDocumentoControleAcionario = null;
        }

        #endregion
    }
}
