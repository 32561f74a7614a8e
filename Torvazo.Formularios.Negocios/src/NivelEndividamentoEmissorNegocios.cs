/*
 * Manages the issuer debt-level entries of one document: it loads the stored rows, lets a caller
 * edit one working entry through validating setters, keeps changes in memory and writes the whole
 * list back. A caller picks a row with AtribuirLinhaSelecionada (negative for a new entry), fills
 * the working entry with the Atribuir methods, then calls IncluirItem or RemoverItem, and finally
 * Salvar, which deletes the document's stored rows and saves the in-memory list in their place.
 * VerificarErros runs the same setters over every listed entry to collect Validador errors. The
 * XML methods export the list, or import one and save it, and ReaproveitarFormularioReferencia
 * copies rows from an earlier document.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Negocios
{
    public class NivelEndividamentoEmissorNegocios : NegociosBase, INivelEndividamentoEmissorNegocios
    {
        #region Atributos Privados

        /// <summary>
        /// Passed with Database to every NivelEndividamentoEmissorDados this class creates; it is
        /// not used in any other way here.
        /// </summary>
        private const string ASSINATURA = "F565BFF0-2C14-47f4-A6D4-C1D7E8F8EF48";
        /// <summary>
        /// File name appended to the folder path on export, and on import when the given path does
        /// not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "NivelEndividamentoEmissor.xml";

        private Documento _documento;
        /// <summary>
        /// Working entry that the Atribuir methods write into; it is either a fresh entry or the
        /// same object as a list row, depending on AtribuirLinhaSelecionada.
        /// </summary>
        private NivelEndividamentoEmissor _nivelEndividamentoEmissor = null;
        /// <summary>
        /// In-memory rows of the document; Salvar writes exactly this list, so adding or removing
        /// here decides what is stored.
        /// </summary>
        private List<NivelEndividamentoEmissor> _nivelEndividamentoEmissorList = null;
        /// <summary>
        /// Receives a stub for each row removed through RemoverItem, holding only the document
        /// number and the exercise number.
        /// </summary>
        private List<NivelEndividamentoEmissor> _nivelEndividamentoEmissorExcluidos = null;
        private Int64 _numeroSequencialDocumento = -1;
        /// <summary>
        /// Row being edited; a negative value means the working entry is new and IncluirItem
        /// appends it instead of replacing a row.
        /// </summary>
        private Int32 _linhaSelecionada = -1;
        #endregion
        /// <summary>
        /// Loads the document and its stored rows, so the list starts as the current database state
        /// for that document number.
        /// </summary>
        public NivelEndividamentoEmissorNegocios(Int64 numeroSequencialDocumento)
        {
            _nivelEndividamentoEmissor = new NivelEndividamentoEmissor();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // Assigns the inherited Documento property from a separate DocumentoNegocios lookup;
            // the private _documento field is not set here.
            this.Documento = new DocumentoNegocios(_numeroSequencialDocumento).RetornarDocumento();

            _nivelEndividamentoEmissorList = new List<NivelEndividamentoEmissor>();
            _nivelEndividamentoEmissorExcluidos = new List<NivelEndividamentoEmissor>();

            _nivelEndividamentoEmissorList.AddRange(this.Listar());
        }

        /// <summary>
        /// Same loading as the first constructor, but passes onlyEnet on to DocumentoNegocios when
        /// the document is fetched.
        /// </summary>
        public NivelEndividamentoEmissorNegocios(Int64 numeroSequencialDocumento , Boolean onlyEnet)
        {
            _nivelEndividamentoEmissor = new NivelEndividamentoEmissor();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            this.Documento = new DocumentoNegocios(_numeroSequencialDocumento,onlyEnet).RetornarDocumento();

            _nivelEndividamentoEmissorList = new List<NivelEndividamentoEmissor>();
            _nivelEndividamentoEmissorExcluidos = new List<NivelEndividamentoEmissor>();

            _nivelEndividamentoEmissorList.AddRange(this.Listar());
        }
        /// <summary>
        /// Loads nothing and leaves the document number at -1; ImportarXml sets the number from its
        /// parameters before saving.
        /// </summary>
        public NivelEndividamentoEmissorNegocios()
        {
            _nivelEndividamentoEmissor = new NivelEndividamentoEmissor();
            _nivelEndividamentoEmissorList = new List<NivelEndividamentoEmissor>();
            _nivelEndividamentoEmissorExcluidos = new List<NivelEndividamentoEmissor>();

        }
        /// <summary>
        /// Lista os registros de Tipo de indice já cadastrados na base de dados
        /// </summary>
        /// <returns></returns>
        public List<DetalheDominio> ListarTiposDeIndice()
        {
            // Builds a new list from the NivelEndividamento domain values, so callers can change
            // the returned list without touching the source.
            List<DetalheDominio> lstTipoIndice = new List<DetalheDominio>(ListarDominios(TipoDominio.NivelEndividamento));
            return lstTipoIndice;
        }
        /// <summary>
        /// Retorna a lista de indices de endividamentos
        /// </summary>
        /// <returns>List[NivelEndividamentoEmissor]</returns>
        public List<NivelEndividamentoEmissor> Listar()
        {
            // Reads rows for the document number held in the field, not one passed in; with the
            // parameterless constructor that number is still -1.
            using (NivelEndividamentoEmissorDados nivelEndividamentoEmissorDados = new NivelEndividamentoEmissorDados(Database, ASSINATURA))
            {
                return nivelEndividamentoEmissorDados.Listar(_numeroSequencialDocumento);
            }
        }
        /// <summary>
        /// Atribui o exercicio social ao Indice Endividamento
        /// </summary>
        /// <param name="exercicioSocial">entidades do tipo: DatasExerciciosSociais</param>
        public void AtribuirExercicioSocial(DatasExerciciosSociais exercicioSocial)
        {
            // The entry is assigned before the number check, so the working entry keeps the given
            // exercise even when the call then throws for a number of zero or less.
            try
            {
                if (exercicioSocial == null)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                _nivelEndividamentoEmissor.ExercicioSocial = exercicioSocial;

                if (!(exercicioSocial.NumeroExercicioSocial > 0))
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Atribui o montante total da divida do Indice Endividamento
        /// </summary>
        /// <param name="valor">decimal</param>
        public void AtribuirMontanteTotalDivida(String valor)
        {
            // A null string converts to 0, so with no other-index text it fails with
            // CAMPO_NAO_PREENCHIDO; text that is not a number or is out of the decimal range
            // becomes a plain Exception with VALOR_INVALIDO.
            try
            {
                Decimal valorQuantidade = 0;
                try
                {
                    valorQuantidade = Convert.ToDecimal(valor);
                    // The amount is stored before the check, so a rejected amount still stays on
                    // the working entry.
                    _nivelEndividamentoEmissor.MontanteTotalDivida = valorQuantidade;
                    // The amount may be zero or negative only when OutrosIndicesEndividamento is
                    // already filled, so AtribuirOutroIndiceEndividamento must run first for that
                    // exemption to apply; for example "0" with no other-index text throws, and "0"
                    // after other-index text is accepted.
                    if (String.IsNullOrEmpty(_nivelEndividamentoEmissor.OutrosIndicesEndividamento))
                    {
                        if (valorQuantidade <= 0)
                            throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                    }
                }
                catch (ValorInvalidoExcecao ve)
                {
                    throw ve;
                }
                catch (Exception)
                {
                    throw new Exception("VALOR_INVALIDO");
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Atribui o indice de endividamento
        /// </summary>
        /// <param name="valor">decimal</param>
        public void AtribuirIndiceEndividamento(String valor)
        {
            // Accepts values above 0 and up to 10,000,000; "0", "-3" or unparsable text all end as
            // VALOR_INVALIDO, and "10000001" fails the upper bound after conversion succeeds.
            try
            {
                Decimal valorQuantidade = 0;
                try
                {
                    valorQuantidade = Convert.ToDecimal(valor);
                    if (valorQuantidade <= 0)
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                catch (Exception)
                {
                    // Catches the ValorInvalidoExcecao thrown just above as well as conversion
                    // errors, so every failure from this block carries the same message.
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                if (valorQuantidade > 10000000)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");

                // Assigned only after both range checks pass, so a rejected value leaves the
                // previous index on the working entry.
                _nivelEndividamentoEmissor.IndiceEndividamento = valorQuantidade;

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Atribui o indice de endividamento
        /// </summary>
        /// <param name="valor">decimal</param>
        public void AtribuirOutroIndiceEndividamento(String valor)
        {
            try
            {
                // No check is made here; any text, including null or empty, is stored and later
                // decides whether a zero debt amount is allowed.
                _nivelEndividamentoEmissor.OutrosIndicesEndividamento = valor;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Atribui a linha atual da lista na criação 
        /// </summary>
        /// <param name="_linha"></param>
        public void AtribuirLinhaSelecionada(Int32 _linha)
        {
            // Negative rows start a new entry already tied to this document; other values make the
            // working entry the list row object itself, so later setter calls change that row
            // directly, and an index past the end throws from the list indexer.
            _linhaSelecionada = _linha;
            if (_linha < 0)
            {
                _nivelEndividamentoEmissor = new NivelEndividamentoEmissor();
                _nivelEndividamentoEmissor.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
            }
            else
            {
                _nivelEndividamentoEmissor = _nivelEndividamentoEmissorList[_linha];
            }
        }

        /// <summary>
        /// Adiciona um item na lista
        /// </summary>
        public void IncluirItem()
        {

            // Relies on AtribuirLinhaSelecionada having been called first, since _linhaSelecionada
            // and the working entry are set together there.
            if (_linhaSelecionada < 0) //Inclusão
            {
                // A new entry must have an exercise number of at least 1 before it is added.
                if (_nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial < 1)
                {
                    throw new ValorInvalidoExcecao("INFORME_O_EXERCICIO_SOCIAL");  
                }
                // New entries get negative identification numbers from the list size: with three
                // rows the new one gets -4, keeping them apart from positive stored ids.
                _nivelEndividamentoEmissor.NumeroIdentificacao = (_nivelEndividamentoEmissorList.Count +1) * -1;
                _nivelEndividamentoEmissorList.Add(_nivelEndividamentoEmissor);
            }
            else
            {
                // For an existing row this usually stores the same object that is already there,
                // because AtribuirLinhaSelecionada made the working entry that row.
                _nivelEndividamentoEmissorList[_linhaSelecionada] = _nivelEndividamentoEmissor;
            }

        }
        /// <summary>
        /// Remove um item na lista
        /// </summary>
        public void RemoverItem()
        {
            // Removes nothing when no row is selected; the exercise number is read from the
            // working entry, which for a selected row is that row.
            if (_linhaSelecionada >= 0)
            {
                NivelEndividamentoEmissor nf = new NivelEndividamentoEmissor();
                Int32 id = _nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial;
                nf.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                nf.ExercicioSocial.NumeroExercicioSocial = id;

                _nivelEndividamentoEmissorExcluidos.Add(nf);

                // Removes by object at the selected index, so the rows after it shift down one
                // position and _linhaSelecionada is left unchanged.
                _nivelEndividamentoEmissorList.Remove(_nivelEndividamentoEmissorList[_linhaSelecionada]);
            }
        }

        /// <summary>
        /// Método que tem como finalidade salvar as informações do indice de endividamento ou chama o validador para 
        /// retornar as exceções
        /// </summary>
        public void Salvar()
        {
            // Replaces the stored rows as a whole: every row of the document is deleted, then each
            // list entry is saved, so a row missing from the list is gone after this call.
            using (NivelEndividamentoEmissorDados nivelEndividamentoEmissorDados = new NivelEndividamentoEmissorDados(Database, ASSINATURA))
            {
                nivelEndividamentoEmissorDados.Excluir(_numeroSequencialDocumento);
                foreach (NivelEndividamentoEmissor nf in _nivelEndividamentoEmissorList)
                    nivelEndividamentoEmissorDados.Salvar(nf);
            }
            // Called only after the data object is disposed, i.e. once the delete and all saves
            // have returned without throwing.
            this.AtualizarPendenciaDocumento(true, false , _numeroSequencialDocumento);
            
        }

        #region Retornar

        /// <summary>
        /// Retorna a entidade NivelEndividamentoEmissor
        /// </summary>
        /// <returns></returns>
        public NivelEndividamentoEmissor RetornarNivelEndividamentoEmissor()
        {
            // Returns the working entry itself, not a copy, so changes by the caller affect it
            // directly.
            return _nivelEndividamentoEmissor;
        }
        /// <summary>
        /// Retorna lista de NivelEndividamentoEmissor preenchida
        /// </summary>
        /// <returns></returns>
        public List<NivelEndividamentoEmissor> RetornarListaPreenchida()
        {
            // Returns the live list; changes made by the caller are what Salvar will write.
            return _nivelEndividamentoEmissorList;
        }
        #endregion

        #region ReaproveitarFormularioReferencia
        /// <summary>
        /// Runs VerificarExercicioSocial on the new document first, then reads the old document's
        /// rows and saves each under the new document number while VerificarNovaVersaoFRE(old, new)
        /// returns true; when it returns false nothing is copied.
        /// </summary>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (NivelEndividamentoEmissorDados nivelEndividamentoEmissorDados = new NivelEndividamentoEmissorDados(Database, ASSINATURA))
            {
                List<NivelEndividamentoEmissor> nivelEndividamentoEmissorReferencia = nivelEndividamentoEmissorDados.Listar(numeroSequencialDocumentoAntigo);
                foreach (NivelEndividamentoEmissor nivelEndividamentoEmissor in nivelEndividamentoEmissorReferencia)
                {
                    if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo,numeroSequencialDocumentoNovo))
                    {
                    
                        nivelEndividamentoEmissor.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        nivelEndividamentoEmissorDados.Salvar(nivelEndividamentoEmissor);
                    }
                }
            }
        }
        #endregion

        #region Método de XML

        /// <summary>
        /// Método que tem como finalidade exportar as informações do formulário para Xml
        /// </summary>
        /// <param name="fileName">
        ///  String
        /// </param>
        public override void ExportarXml(String caminhoArquivo)
        {
            // Builds the path with a backslash, so caminhoArquivo is expected to be a folder path
            // without a trailing separator.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            if (_nivelEndividamentoEmissorList != null)
            {
                Serializador.SerializarXml<List<NivelEndividamentoEmissor>>(_nivelEndividamentoEmissorList, caminhoArquivo);
            }
        }

        /// <summary>
        /// Método que tem como finalidade importar as informações do formulário de um Xml
        /// </summary>
        /// <param name="fileName">
        ///  String
        /// </param>
        /// <returns>
        /// Xml
        /// </returns>
        public override object ImportarXml(String caminhoArquivo, params object[] parametros)
        {
            try
            {
                // Any path containing ".xml" is used as given; otherwise it is treated as a folder
                // and the fixed file name is appended.
                if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
                
                // The in-memory list is cleared before reading, so if deserialization returns null
                // the list stays empty and nothing is saved.
                _nivelEndividamentoEmissorList = new List<NivelEndividamentoEmissor>();
                List<NivelEndividamentoEmissor> nivelEndividamentoEmissorList = new List<NivelEndividamentoEmissor>();

                nivelEndividamentoEmissorList = Serializador.DeserializarXml<List<NivelEndividamentoEmissor>>(caminhoArquivo);

                DataUltimaInformacaoContabilNegocios dataInformacao = new DataUltimaInformacaoContabilNegocios();
                if (nivelEndividamentoEmissorList != null)
                {
                    // parametros[0] must hold the target document number; it becomes the number
                    // used by Salvar below.
                    _numeroSequencialDocumento = Convert.ToInt64(parametros[0].ToString());
                   
                    foreach (NivelEndividamentoEmissor nivelEndividamentoEmissor in nivelEndividamentoEmissorList)
                    {
                        // Entries with exercise number 1 are dropped when
                        // DataUltimaInformacaoContabilNegocios has no record for this document and
                        // that exercise; all other entries are kept.
                        if (nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial == 1 &&
                        dataInformacao.Selecionar(Convert.ToInt32(parametros[0].ToString()), nivelEndividamentoEmissor.ExercicioSocial.NumeroExercicioSocial) == null)
                        {
                            continue;
                        }
                        else
                            _nivelEndividamentoEmissorList.Add(nivelEndividamentoEmissor);
                        
                    }
                    foreach (NivelEndividamentoEmissor nivelEndividamentoEmissor in _nivelEndividamentoEmissorList)
                    {
                        nivelEndividamentoEmissor.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        // Entries that carry other-index text get a zero debt amount, the same
                        // case AtribuirMontanteTotalDivida accepts as valid.
                        if (!String.IsNullOrEmpty(nivelEndividamentoEmissor.OutrosIndicesEndividamento))
                        {
                            nivelEndividamentoEmissor.MontanteTotalDivida = 0;
                        }
                    }
                    // Saves through the normal path, so the document's stored rows are deleted and
                    // replaced by the imported list.
                    Salvar();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            // Passes the document number as the single parameter that ImportarXml reads from
            // parametros[0].
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region VerificarErros
        /// <summary>
        /// Returns a list of Validador errors without throwing for invalid entries; the working
        /// entry and selected row are put back as they were before returning.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lstValidador = new List<Validador>();

            EnderecoNegocios enderecoNegocios = new EnderecoNegocios();
            
            String codigoQuadro = String.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();

            documento = documentoNegocios.Selecionar(this._numeroSequencialDocumento);
            // The field-code base for every error comes from looking up this form name for the
            // document and its type; the field codes below add a suffix to it.
            codigoQuadro = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento,documento.CodigoTipoDocumento, "FormularioNivelEndividamentoEmissor");

            GrupoQuadroCampoNegocios quadroNegocio =
                        new GrupoQuadroCampoNegocios(codigoQuadro, this._numeroSequencialDocumento);

            // An empty list gives a single CAMPO_NAO_PREENCHIDO error for the whole form, and the
            // loop below then adds nothing.
            if (_nivelEndividamentoEmissorList.Count == 0)
            {
                lstValidador.Add(new Validador("CAMPO_NAO_PREENCHIDO",
                        quadroNegocio.RetornaExcecao(codigoQuadro, TipoVerificacaoErro.Exclusao), "Nivel Endividamento Emissor", codigoQuadro));
            }
            Int32 contNivelEndividamentoEmissor = 0;
            NivelEndividamentoEmissor nivelEndividamentoEmissorAtual = _nivelEndividamentoEmissor;
            Int32 linhaSelecionadaAtual = _linhaSelecionada;

            // Each setter call is wrapped on its own, so one entry can report several errors, one
            // per failing field, all tied to that field's code suffix.
            foreach (NivelEndividamentoEmissor item in _nivelEndividamentoEmissorList)
            {

                // Each entry is validated as an update at its own position, on a separate entry;
                // the selected line and the current entry are restored after the loop.
                _linhaSelecionada = contNivelEndividamentoEmissor; //seta para validar como atualização
                _nivelEndividamentoEmissor = new NivelEndividamentoEmissor();
                try
                {
                    this.AtribuirExercicioSocial(item.ExercicioSocial);
                }
                catch (Exception e)
                {
                    // Exercise errors go under codigoQuadro plus "5"; a number of zero or less
                    // takes the Exclusao exception type, any other failure the default one.
                    if (!(item.ExercicioSocial.NumeroExercicioSocial > 0))
                    {
                        lstValidador.Add(new Validador(e.Message,
                           quadroNegocio.RetornaExcecao(codigoQuadro + "5", TipoVerificacaoErro.Exclusao), "Nivel Endividamento Emissor", codigoQuadro + "5"));
                    }
                    else
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "5", TipoVerificacaoErro.ErroPadrao), "Nivel Endividamento Emissor", codigoQuadro + "5"));
                    }
                }

                try
                {
                    // The index is passed as text so the same parsing and range rules used for
                    // user input apply; failures go under codigoQuadro plus "1".
                    this.AtribuirIndiceEndividamento(item.IndiceEndividamento.ToString());
                }
                catch (Exception e)
                {
                    if (String.IsNullOrEmpty(item.IndiceEndividamento.ToString()))
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "1", TipoVerificacaoErro.Exclusao), "Nivel Endividamento Emissor", codigoQuadro + "1"));
                    }
                    else
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "1", TipoVerificacaoErro.ErroPadrao), "Nivel Endividamento Emissor", codigoQuadro + "1"));
                    }
                }

                try
                {
                    // Runs before the debt amount check on purpose: it puts this item's
                    // other-index text on the fresh working entry, so a zero amount is accepted
                    // when that text is present.
                    this.AtribuirOutroIndiceEndividamento(item.OutrosIndicesEndividamento);
                }
                catch (Exception e)
                {
                    if (String.IsNullOrEmpty(item.IndiceEndividamento.ToString()))
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "4", TipoVerificacaoErro.Exclusao), "Nivel Endividamento Emissor", codigoQuadro + "4"));
                    }
                    else
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "4", TipoVerificacaoErro.ErroPadrao), "Nivel Endividamento Emissor", codigoQuadro + "4"));
                    }
                }
                try
                {
                    // Debt amount errors go under codigoQuadro plus "2", and other-index errors
                    // above under codigoQuadro plus "4".
                    this.AtribuirMontanteTotalDivida(item.MontanteTotalDivida.ToString());
                }
                catch (Exception e)
                {
                    if (String.IsNullOrEmpty(item.IndiceEndividamento.ToString()))
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "2", TipoVerificacaoErro.Exclusao), "Nivel Endividamento Emissor", codigoQuadro + "2"));
                    }
                    else
                    {
                        lstValidador.Add(new Validador(e.Message,
                            quadroNegocio.RetornaExcecao(codigoQuadro + "2", TipoVerificacaoErro.ErroPadrao), "Nivel Endividamento Emissor", codigoQuadro + "2"));
                    }

                }
                contNivelEndividamentoEmissor += 1;
            }
            _nivelEndividamentoEmissor = nivelEndividamentoEmissorAtual;
            _linhaSelecionada = linhaSelecionadaAtual;
            return lstValidador;
        }
        #endregion

        /// <summary>
        /// Counts stored rows for the document number passed in, which need not be the one this
        /// instance holds.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            try
            {
                using (NivelEndividamentoEmissorDados nivelEndividamentoEmissorDados = new NivelEndividamentoEmissorDados(Database, ASSINATURA))
                {
                    return nivelEndividamentoEmissorDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
