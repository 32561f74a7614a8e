/*
 * Manages the free text attached to one identification number, stored in the database as numbered
 * rows that are joined on read and split on write. Writes go through
 * TextoAnexoValorMobiliarioDados. After most writes, DocumentoDados marks the document as pending
 * for that identification. One current record (_textoAnexo) is filled by the loading constructor,
 * by Listar or by the Atribuir methods, and Salvar then persists it. SalvarValidacao then reloads
 * it and records the result of VerificarErros. The same entity list (_textoAnexoLista) is shared
 * by XML import, export, form reuse and validation, so whichever of these ran last decides what
 * the others see.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Two pieces of state are kept between calls. _textoAnexo is read and changed by every
    /// Atribuir and Retornar method. _textoAnexoLista holds the last list loaded or imported, which
    /// ExportarXml and VerificarErros use.
    /// </summary>
    [Serializable]
    public class TextoAnexoValorMobiliarioNegocios : NegociosBase
    {
        #region Constantes
        /// <summary>
        /// This file name is appended after a backslash to the folder given to ImportarXml and
        /// ExportarXml.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "TextoAnexoValorMobiliario.xml";
        /// <summary>
        /// Passed as the second constructor argument to every DocumentoDados created here.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Passed as the second constructor argument to every TextoAnexoValorMobiliarioDados
        /// created here.
        /// </summary>
        private const string ASSINATURA_ANEXO_DOCUMENTO = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
        #endregion
        #region Atributos privados
        private String pastaArquivos = @"files\";
        /// <summary>
        /// Replaced by Listar, ImportarXml and ReaproveitarFormulario, and counted by
        /// VerificarErros to decide whether any rows exist.
        /// </summary>
        private List<TextoAnexoValorMobiliario> _textoAnexoLista;
        /// <summary>
        /// The key fields below are set by the loading constructor. Selecionar and SalvarValidacao
        /// read them, not the values inside _textoAnexo, so the Atribuir setters do not change
        /// them.
        /// </summary>
        private int _numeroIdentificacaoValorMobiliario = 0;
        private Int64 _numeroSequencialDocumento = 0;
        private Int32 _numeroQuadroRelacionado = 0;
        private Int32 _numeroCampoRelacionado = 0;
        private Int32 _numeroGrupoRelacionado = 0;
        /// <summary>
        /// Read only by Selecionar, which passes it as a string.
        /// </summary>
        private Int32 _numeroItemTextoLivre = 0;
        private string _nomeFormulario = string.Empty;
        private Int32 _numeroSubCampo = 0;
        /// <summary>
        /// Current record; after Dispose it is null, and every Atribuir or Retornar call then
        /// throws NullReferenceException.
        /// </summary>
        private TextoAnexoValorMobiliario _textoAnexo = new TextoAnexoValorMobiliario();
        /// <summary>
        /// Empty until VerificarErros sets it. SalvarValidacao evaluates VerificarErros() before
        /// reading this field in the same argument list, so the tag is already set when it is
        /// passed.
        /// </summary>
        private string tagPagina = string.Empty;
        #endregion
        #region Construtores
        /// <summary>
        /// Starts with an empty record whose keys are zero; callers fill it through the Atribuir
        /// methods before calling Salvar.
        /// </summary>
        public TextoAnexoValorMobiliarioNegocios()
        {
            _textoAnexo = new TextoAnexoValorMobiliario();
        }

        /// <summary>
        /// Construtor para a carga de dados do formulario
        /// Preenche o texto anexo com os valores correspondentes no banco
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Identificação do valor mobiliário</param>
        public TextoAnexoValorMobiliarioNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, int numeroGrupoRelacionado, int numeroQuadroRelacionado, int numeroCampoRelacionado, int numeroSubCampo, string nomeFormulario)
        {
            // Keys are kept in fields so SalvarValidacao and Selecionar can reuse them after this
            // constructor returns.
            this._numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            this._numeroQuadroRelacionado = numeroQuadroRelacionado;
            this._numeroCampoRelacionado = numeroCampoRelacionado;
            this._numeroGrupoRelacionado = numeroGrupoRelacionado;
            this._numeroSubCampo = numeroSubCampo;
            this._nomeFormulario = nomeFormulario;

            int numeroGrupoAux = 0;
            int numeroQuadroAux = 0;
            int numeroCampoAux = 0;
            int numeroSubCampoAux = 0;
            numeroGrupoAux = this._numeroGrupoRelacionado;
            numeroQuadroAux = this._numeroQuadroRelacionado;
            numeroCampoAux = this._numeroCampoRelacionado;
            numeroSubCampoAux = this._numeroSubCampo;
            _textoAnexo = new TextoAnexoValorMobiliario();
            // Listar joins every stored row for these keys into one record, or returns null when
            // there are none.
            this._textoAnexo = this.Listar(_numeroIdentificacaoValorMobiliario, numeroGrupoAux,
                                                numeroQuadroAux, numeroCampoAux, numeroSubCampoAux);

            // With no stored rows, a blank record carrying the requested keys and language code 1
            // is built, so later Atribuir and Salvar calls have an object to work on.
            if (_textoAnexo == null)
            {
                this._textoAnexo = new TextoAnexoValorMobiliario();
                this._textoAnexo.NumeroIdentificacaoValorMobiliario = this._numeroIdentificacaoValorMobiliario;
                this._textoAnexo.CodigoIdioma = 1;
                this._textoAnexo.NumeroCampoRelacionado = this._numeroCampoRelacionado;
                this._textoAnexo.NumeroGrupoRelacionado = this._numeroGrupoRelacionado;
                this._textoAnexo.NumeroQuadroRelacionado = this._numeroQuadroRelacionado;
                this._textoAnexo.NumeroSubCampo = this._numeroSubCampo;
            }

        }

        /// <summary>
        /// Salva textos anexos da importacao.
        /// </summary>
        /// <param name="_textoAnexoLista">Objeto desserializado que contém os textos a serem importados.</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário.</param>
        public void SalvarImportacao(List<TextoAnexoValorMobiliario> _textoAnexoLista, int numeroIdentificacaoValorMobiliario)
        {
            // Each imported item is stored as a single row under the given identification, keeping
            // the item number it came with; nothing is deleted first and no splitting is done.
            try
            {
                if (_textoAnexoLista != null)
                {
                    foreach (TextoAnexoValorMobiliario textoAnexoValorMobiliario in _textoAnexoLista)
                    {
                        // Lone \n line breaks become \r\n before the 4000-character cap, so added
                        // characters count toward it. For example, 3999 characters with 2 breaks
                        // grow to 4001 and are cut to 4000.
                        textoAnexoValorMobiliario.TextoDescricao = textoAnexoValorMobiliario.TextoDescricao.Replace("\n", "\r\n");
                        if (textoAnexoValorMobiliario.TextoDescricao.Length > 4000)
                        {
                            textoAnexoValorMobiliario.TextoDescricao = textoAnexoValorMobiliario.TextoDescricao.Substring(0, 4000);
                        }
                        // The item becomes the current record, because Salvar(item) takes the
                        // identification for the pending update from _textoAnexo.
                        this._textoAnexo = textoAnexoValorMobiliario;
                        this._textoAnexo.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
                        this.Salvar(this._textoAnexo);
                    }
                }
                else
                {
                    // A null list means the caller supplied no import data, reported with this
                    // message key.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace; the same pattern recurs
                // throughout this class.
                throw;
            }
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Rewrites the current record as numbered rows of at most 3800 characters, marks the
        /// document pending, then reloads and validates. TextoDescricao must not be null, or the
        /// length check throws.
        /// </summary>
        public void Salvar()
        {
            try
            {
                int codGrupo = 0;
                int codQuadro = 0;
                int codCampo = 0;
                int codSubCampo = 0;

                using (TextoAnexoValorMobiliarioDados textoAnexoDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    // Excluir receives the current record before any chunk is written, so the rows
                    // added below are written after that call.
                    textoAnexoDados.Excluir(this._textoAnexo);
                    int contadorLinhas = 0;
                    // Worked example: with 8000 characters, rows 1 and 2 get 3800 each and 400
                    // remain, which is saved as row 3. Text of exactly 3800 characters or empty
                    // text skips the loop and is saved as row 1.
                    while (this._textoAnexo.TextoDescricao.Length > 3800)
                    {
                        TextoAnexoValorMobiliario txtAnxAux = new TextoAnexoValorMobiliario();
                        contadorLinhas++;
                        txtAnxAux.NumeroIdentificacaoValorMobiliario = this._textoAnexo.NumeroIdentificacaoValorMobiliario;
                        txtAnxAux.CodigoIdioma = this._textoAnexo.CodigoIdioma;
                        txtAnxAux.NumeroCampoRelacionado = this._textoAnexo.NumeroCampoRelacionado;
                        txtAnxAux.NumeroGrupoRelacionado = this._textoAnexo.NumeroGrupoRelacionado;
                        txtAnxAux.NumeroItemTextoLivre = contadorLinhas;
                        txtAnxAux.NumeroQuadroRelacionado = this._textoAnexo.NumeroQuadroRelacionado;
                        txtAnxAux.NumeroSubCampo = this._textoAnexo.NumeroSubCampo;
                        txtAnxAux.TextoDescricao = this._textoAnexo.TextoDescricao.Substring(0, 3800);
                        // This trims the current record in place, so after the loop it holds only
                        // the last chunk until SalvarValidacao reloads the joined text.
                        this._textoAnexo.TextoDescricao = this._textoAnexo.TextoDescricao.Substring(3800);

                        textoAnexoDados.Salvar(txtAnxAux);
                    }
                    contadorLinhas++;
                    this._textoAnexo.NumeroItemTextoLivre = contadorLinhas;
                    textoAnexoDados.Salvar(this._textoAnexo);

                    // Keys are captured from the saved record so SalvarValidacao can reload
                    // exactly those rows.
                    codGrupo = this._textoAnexo.NumeroGrupoRelacionado;
                    codQuadro = this._textoAnexo.NumeroQuadroRelacionado;
                    codCampo = this._textoAnexo.NumeroCampoRelacionado;
                    codSubCampo = this._textoAnexo.NumeroSubCampo;
                }

                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    // Marks the document pending with flags true and false for this
                    // identification; every write method in this class except
                    // ReaproveitarFormulario does the same.
                    documentoDados.AtualizarPendenciaDocumento(true, false, this._textoAnexo.NumeroIdentificacaoValorMobiliario);
                }

                this.SalvarValidacao(codGrupo, codQuadro, codCampo, codSubCampo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reloads the joined text into _textoAnexo, using the identification from the constructor
        /// and the keys passed in. Validation results are stored only when
        /// ValidacaoSECNegocios.StatusValidacao returns true.
        /// </summary>
        public void SalvarValidacao(int codGrupo, int codQuadro, int codCampo, int codSubCampo)
        {
            ValidacaoSECNegocios validacaoNegocios = new ValidacaoSECNegocios();

            this._textoAnexo = new TextoAnexoValorMobiliario();
            this._textoAnexo = this.Listar(this._numeroIdentificacaoValorMobiliario, codGrupo, codQuadro, codCampo, codSubCampo);

            // The fixed form name and the tag set by VerificarErros identify where the messages
            // belong; document type FormularioPadraoNORROVIO is passed as its integer value.
            if (validacaoNegocios.StatusValidacao() == true)
                validacaoNegocios.SalvarValidadores(this.VerificarErros(), this._numeroSequencialDocumento, (int)TipoDocumento.FormularioPadraoNORROVIO, "FormularioTextoAnexoValorMobiliario", tagPagina, this._numeroIdentificacaoValorMobiliario, 0, 0);
        }

        /// <summary>
        /// Writes one row exactly as given, without deleting or splitting. The pending update reads
        /// the identification from _textoAnexo, which callers in this class set to the same object
        /// first.
        /// </summary>
        public void Salvar(TextoAnexoValorMobiliario textoAnexoValorMobiliario)
        {
            try
            {
                using (TextoAnexoValorMobiliarioDados textoAnexoDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    textoAnexoDados.Salvar(textoAnexoValorMobiliario);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, this._textoAnexo.NumeroIdentificacaoValorMobiliario);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Keeps the reference, so later Atribuir calls also change the caller's object.
        /// </summary>
        public void AtribuirTextoAnexoValorMobiliario(TextoAnexoValorMobiliario textoAnexo)
        {
            this._textoAnexo = textoAnexo;
        }

        public void AtribuirTexto(string texto)
        {
            this._textoAnexo.TextoDescricao = texto;
        }

        /// <summary>
        /// Rebuilds one record from all stored rows for these keys and also refreshes
        /// _textoAnexoLista with the raw rows. Keys and language come from the first row returned;
        /// the texts are concatenated in the order the data layer returns them. For example, rows
        /// "abc" and "def" give "abcdef". Null is returned when there are no rows.
        /// </summary>
        public TextoAnexoValorMobiliario Listar(Int32 numeroIdentificacaoValorMobiliario, Int32 codGrupo, Int32 codQuadro, Int32 codCampo, Int32 codSubCampo)
        {
            try
            {
                this._textoAnexoLista = new List<TextoAnexoValorMobiliario>();
                TextoAnexoValorMobiliario textoAnexo = new TextoAnexoValorMobiliario();

                using (TextoAnexoValorMobiliarioDados textoAnexoValorMobiliarioDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    this._textoAnexoLista = textoAnexoValorMobiliarioDados.Listar(numeroIdentificacaoValorMobiliario, codGrupo, codQuadro, codCampo, codSubCampo);

                    if (_textoAnexoLista.Count > 0)
                    {
                        int nContador = 0;
                        foreach (TextoAnexoValorMobiliario textoAnexoValorMobiliario in _textoAnexoLista)
                        {
                            if (nContador == 0)
                            {
                                textoAnexo.NumeroIdentificacaoValorMobiliario = textoAnexoValorMobiliario.NumeroIdentificacaoValorMobiliario;
                                textoAnexo.CodigoIdioma = textoAnexoValorMobiliario.CodigoIdioma;
                                textoAnexo.NumeroCampoRelacionado = textoAnexoValorMobiliario.NumeroCampoRelacionado;
                                textoAnexo.NumeroGrupoRelacionado = textoAnexoValorMobiliario.NumeroGrupoRelacionado;
                                // Item 0 marks a joined record; Salvar() renumbers its chunks from
                                // 1.
                                textoAnexo.NumeroItemTextoLivre = 0;
                                textoAnexo.NumeroQuadroRelacionado = textoAnexoValorMobiliario.NumeroQuadroRelacionado;
                                textoAnexo.NumeroSubCampo = textoAnexoValorMobiliario.NumeroSubCampo;
                            }

                            // If the entity starts with a null TextoDescricao, C# concatenation
                            // treats it as empty, so the result starts with the first row's text.
                            textoAnexo.TextoDescricao += textoAnexoValorMobiliario.TextoDescricao;
                            nContador++;
                        }

                        return textoAnexo;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The returned list is also stored in _textoAnexoLista, so changes the caller makes to it
        /// show up in a later ExportarXml or VerificarErros.
        /// </summary>
        public List<TextoAnexoValorMobiliario> Listar(Int32 numeroIdentificacaoValorMobiliario)
        {
            try
            {
                this._textoAnexoLista = new List<TextoAnexoValorMobiliario>();

                using (TextoAnexoValorMobiliarioDados textoAnexoValorMobiliarioDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    this._textoAnexoLista = textoAnexoValorMobiliarioDados.Listar(numeroIdentificacaoValorMobiliario);
                    return this._textoAnexoLista;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Both the new and the previous record go to the data layer; the pending update uses the
        /// new record's identification.
        /// </summary>
        public void Atualizar(TextoAnexoValorMobiliario textoAnexo, TextoAnexoValorMobiliario textoAnexoAnterior)
        {
            try
            {
                using (TextoAnexoValorMobiliarioDados textoAnexoValorMobiliarioDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    textoAnexoValorMobiliarioDados.Atualizar(textoAnexo, textoAnexoAnterior);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, textoAnexo.NumeroIdentificacaoValorMobiliario);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the given record through the data layer, then marks the document pending for its
        /// identification.
        /// </summary>
        public void Excluir(TextoAnexoValorMobiliario textoAnexo)
        {
            try
            {
                using (TextoAnexoValorMobiliarioDados textoAnexoValorMobiliarioDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    textoAnexoValorMobiliarioDados.Excluir(textoAnexo);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, textoAnexo.NumeroIdentificacaoValorMobiliario);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Looks up the record using the key fields from the loading constructor converted to
        /// strings, not the values held in _textoAnexo.
        /// </summary>
        public TextoAnexoValorMobiliario Selecionar()
        {
            try
            {
                using (TextoAnexoValorMobiliarioDados textoAnexoValorMobiliarioDados = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    return textoAnexoValorMobiliarioDados.Selecionar(this._numeroIdentificacaoValorMobiliario, this._numeroQuadroRelacionado.ToString(), this._numeroCampoRelacionado.ToString(),
                                                                     this._numeroGrupoRelacionado.ToString(), this._numeroItemTextoLivre.ToString(), this._numeroSubCampo.ToString());
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Métodos

        #region Setters e Getters
        /// <summary>
        /// These setters and getters act on _textoAnexo only; the key fields used by Selecionar and
        /// SalvarValidacao stay as the constructor set them.
        /// </summary>
        public void AtribuirNumeroIdentificacaoValorMobiliario(int numeroIdentificacaoValorMobiliario)
        {
            this._textoAnexo.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
        }
        public void AtribuirNumeroGrupoRelacionado(int numeroGrupoRelacionado)
        {
            this._textoAnexo.NumeroGrupoRelacionado = numeroGrupoRelacionado;
        }
        public void AtribuirNumeroQuadroRelacionado(int numeroQuadroRelacionado)
        {
            this._textoAnexo.NumeroQuadroRelacionado = numeroQuadroRelacionado;
        }
        public void AtribuirNumeroCampoRelacionado(int numeroCampoRelacionado)
        {
            this._textoAnexo.NumeroCampoRelacionado = numeroCampoRelacionado;
        }
        public void AtribuirNumeroSubCampo(int numeroSubCampo)
        {
            this._textoAnexo.NumeroSubCampo = numeroSubCampo;
        }
        public void AtribuirNumeroItemTextoLivre(int numeroItemTextoLivre)
        {
            this._textoAnexo.NumeroItemTextoLivre = numeroItemTextoLivre;
        }
        public void AtribuirIdioma(int idioma)
        {
            this._textoAnexo.CodigoIdioma = idioma;
        }
        /// <summary>
        /// The stored value is an int, widened to Int64 on return.
        /// </summary>
        public Int64 RetornarNumeroIdentificacaoValorMobiliario()
        {
            return this._textoAnexo.NumeroIdentificacaoValorMobiliario;
        }
        public Int32 RetornarNumeroGrupoRelacionado()
        {
            return this._textoAnexo.NumeroGrupoRelacionado;
        }
        public Int32 RetornarNumeroQuadroRelacionado()
        {
            return this._textoAnexo.NumeroQuadroRelacionado;
        }
        public Int32 RetornarNumeroCampoRelacionado()
        {
            return this._textoAnexo.NumeroCampoRelacionado;
        }
        public Int32 RetornarNumeroSubCampo()
        {
            return this._textoAnexo.NumeroSubCampo;
        }
        public Int32 RetornarNumeroItemTextoLivre()
        {
            return this._textoAnexo.NumeroItemTextoLivre;
        }
        public string RetornarTexto()
        {
            return this._textoAnexo.TextoDescricao;
        }
        public Int32 RetornarIdioma()
        {
            return this._textoAnexo.CodigoIdioma;
        }
        public TextoAnexoValorMobiliario RetornarTextoAnexoValorMobiliario()
        {
            return this._textoAnexo;
        }
        #endregion

        #region Importar/Exportar XML
        /// <summary>
        /// Método para importar o xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde está localizado o arquivo XML do formulário</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Only this fixed file in the given folder is read; when it does not exist nothing is
            // imported and null is returned.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            FileInfo fileInfo = new FileInfo(caminhoArquivo);
            if (fileInfo.Exists == true)
            {
                this._textoAnexoLista = null;
                // The first extra parameter is the identification every imported row is saved
                // under, parsed with the Idioma.Cultura culture; without it the indexing throws.
                int numeroIdentificadorEdicao = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
                try
                {
                    this._textoAnexoLista = Serializador.DeserializarXml<List<TextoAnexoValorMobiliario>>(caminhoArquivo);

                    if (this._textoAnexoLista != null)
                    {
                        foreach (TextoAnexoValorMobiliario textoAnexoValorMobiliario in _textoAnexoLista)
                        {
                            // Same normalization and 4000-character cap as SalvarImportacao, with
                            // one row saved per item.
                            textoAnexoValorMobiliario.TextoDescricao = textoAnexoValorMobiliario.TextoDescricao.Replace("\n", "\r\n");
                            if (textoAnexoValorMobiliario.TextoDescricao.Length > 4000)
                            {
                                textoAnexoValorMobiliario.TextoDescricao = textoAnexoValorMobiliario.TextoDescricao.Substring(0, 4000);
                            }
                            this._textoAnexo = textoAnexoValorMobiliario;
                            this._textoAnexo.NumeroIdentificacaoValorMobiliario = numeroIdentificadorEdicao;
                            this.Salvar(this._textoAnexo);
                        }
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
            }
            // Null is returned whether or not anything was imported.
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
   
        /// <summary>
        /// Método para exportar o xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho onde o xml será salvo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Nothing is written unless a list was loaded earlier by Listar, ImportarXml or
            // ReaproveitarFormulario.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (this._textoAnexoLista != null)
            {
                Serializador.SerializarXml<List<TextoAnexoValorMobiliario>>(this._textoAnexoLista, caminhoArquivo);
            }
        }
        #endregion

        #region Reaproveitamento de Formulário
        /// <summary>
        /// Método para reaproveitar o formulário.
        /// </summary>
        public void ReaproveitarFormulario(int numeroIdentificacaoValorMobiliarioNovo, int numeroIdentificacaoValorMobiliarioAntigo, long numeroSequencialDocumento)
        {
            // Copies every row of the old identification to the new one, keeping item numbers and
            // the other keys. The rows are saved directly through the data layer, so no pending
            // flag is set and nothing is removed under the new identification.
            this._textoAnexoLista = new List<TextoAnexoValorMobiliario>();
            this._numeroSequencialDocumento = numeroSequencialDocumento;
            
            using (TextoAnexoValorMobiliarioDados textoAnexoValorMobiliario = new TextoAnexoValorMobiliarioDados(this.Database, ASSINATURA_ANEXO_DOCUMENTO))
            {
                this._textoAnexoLista = textoAnexoValorMobiliario.Listar(numeroIdentificacaoValorMobiliarioAntigo);


                foreach (TextoAnexoValorMobiliario textoAnexoValorMobiliarioAux in _textoAnexoLista)
                {
                    // The loaded entities are changed in place, so afterwards _textoAnexoLista
                    // holds them with the new identification.
                    textoAnexoValorMobiliarioAux.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;
                    textoAnexoValorMobiliario.Salvar(textoAnexoValorMobiliarioAux);
                }
            }
        }
        #endregion

        #region Verificar Erros
        /// <summary>
        /// Returns at most one Validador, added when no rows were loaded or the current text is
        /// blank. Both cases are raised as exceptions with the same message so one catch builds the
        /// entry.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listaValidacao = new List<Validador>();

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNegocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            Documento documento = new Documento();
            DocumentoNegocios documentoNegocio = new DocumentoNegocios();
            documento = documentoNegocio.Selecionar(_numeroSequencialDocumento);
                        
            //   _textoAnexoLista  é a Lista com os textos anexos 
           
            tagPagina = "6_1_4_3_";

            Validador validador;
            // The page tag without its trailing underscore, "6_1_4_3", selects the group used to
            // decide the error type.
            GrupoQuadroCampoNegocios grupoNegocios = new GrupoQuadroCampoNegocios(tagPagina.Substring(0, tagPagina.Length - 1), this._numeroSequencialDocumento);

            try
            {
                // Relies on _textoAnexoLista having been filled, as SalvarValidacao does through
                // Listar just before.
                if (this._textoAnexoLista.Count <= 0)
                    throw new Exception("NENHUM_REGISTRO_CADASTRADO");

                if (string.IsNullOrEmpty(RetornarTexto().Trim()))
                {
                    throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                }
            }
            catch (Exception ex)
            {
                validador = new Validador();
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "FormularioTextoAnexoValorMobiliario";
                validador.TagCampo = tagPagina;
                // The error type is looked up for this tag as one that blocks sending.
                validador.TipoExcecao = grupoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ErroImpeditivoEnvioSec);
                listaValidacao.Add(validador);
            }

            return listaValidacao;
        }
        #endregion

        /// <summary>
        /// The flag ensures the current record is dropped only once; base.Dispose still runs on
        /// every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!base.IsDisposed)
            {
                base.IsDisposed = true;
                if (disposing)
                {
                    _textoAnexo = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
