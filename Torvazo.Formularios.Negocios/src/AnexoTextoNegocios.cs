namespace Torvazo.Formularios.Negocios
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Torvazo.Formularios.Dados;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Excecoes;
    using Torvazo.Formularios.Utilidades;

    /// <summary>
    /// Classe de negócios do Texto Anexo
    /// </summary>
    [Serializable]
    public class AnexoTextoNegocios : NegociosBase
    {
        #region Constants and Fields

        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_ANEXO_DOCUMENTO = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
        private const string NOME_ARQUIVO_XML = "AnexoTexto.xml";

        private string pastaArquivos = @"files\";
        private List<AnexoTexto> _textoAnexoLista;
        private AnexoTexto _textoAnexo = new AnexoTexto();
        private long _numeroSequencialDocumento = 0;
        private string _numeroQuadroRelacionado = string.Empty;
        private string _numeroCampoRelacionado = string.Empty;
        private string _numeroGrupoRelacionado = string.Empty;
        private string _numeroItemTextoLivre = string.Empty;
        private string _nomeFormulario = string.Empty;
        private string _numeroSubCampo = string.Empty;

        #endregion Constants and Fields

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="AnexoTextoNegocios"/>.
        /// </summary>
        public AnexoTextoNegocios()
        {
            _textoAnexo = new AnexoTexto();
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="AnexoTextoNegocios"/>.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroGrupoRelacionado">Número do grupo relacionado</param>
        /// <param name="numeroQuadroRelacionado">Número do quadro relacionado</param>
        /// <param name="numeroCampoRelacionado">Número do campo relacionado</param>
        /// <param name="numeroSubCampo">Número do sub-campo</param>
        /// <param name="nomeFormulario">Nome do formulário</param>
        public AnexoTextoNegocios(long numeroSequencialDocumento, string numeroGrupoRelacionado, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroSubCampo, string nomeFormulario)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroQuadroRelacionado = numeroQuadroRelacionado;
            _numeroCampoRelacionado = numeroCampoRelacionado;
            _numeroGrupoRelacionado = numeroGrupoRelacionado;
            _numeroSubCampo = numeroSubCampo;
            _nomeFormulario = nomeFormulario;
            _textoAnexo = new AnexoTexto();

            int codGrupo;
            int codQuadro;
            int codCampo;
            int codSubCampo;
            codGrupo = 0;
            codQuadro = 0;
            codCampo = 0;
            codSubCampo = 0;

            // Each key is parsed only when present. An empty or null number is looked up as 0.
            // Convert.ToInt32 throws FormatException for text that is not an integer.
            if (!string.IsNullOrEmpty(_numeroGrupoRelacionado))
            {
                codGrupo = Convert.ToInt32(_numeroGrupoRelacionado);
            }

            if (!string.IsNullOrEmpty(_numeroQuadroRelacionado))
            {
                codQuadro = Convert.ToInt32(_numeroQuadroRelacionado);
            }

            if (!string.IsNullOrEmpty(_numeroCampoRelacionado))
            {
                codCampo = Convert.ToInt32(_numeroCampoRelacionado);
            }

            if (!string.IsNullOrEmpty(_numeroSubCampo))
            {
                codSubCampo = Convert.ToInt32(_numeroSubCampo);
            }
            
            // Loads any saved chunks already merged into one text. When none exist, a new
            // attachment is built from the constructor keys with language code 1.
            _textoAnexo = Listar(_numeroSequencialDocumento, codGrupo, codQuadro, codCampo, codSubCampo);
            if (_textoAnexo == null)
            {
                _textoAnexo = new AnexoTexto();
                _textoAnexo.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                _textoAnexo.Idioma.CodigoIdioma = 1;
                _textoAnexo.NumeroCampoRelacionado = _numeroCampoRelacionado;
                _textoAnexo.NumeroGrupoRelacionado = _numeroGrupoRelacionado;
                _textoAnexo.NumeroQuadroRelacionado = _numeroQuadroRelacionado;
                _textoAnexo.NumeroSubCampo = _numeroSubCampo;
            }
        }

        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="AnexoTextoNegocios"/>.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public AnexoTextoNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _textoAnexoLista = new List<AnexoTexto>();
            // This constructor loads every stored row of the document, without merging chunks.
            // VerificarErros and ExportarXml both work on this list.
            _textoAnexoLista = Listar(_numeroSequencialDocumento);
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Salva os dados no banco para os parâmetros passados
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    AnexoTexto textoAnexo = null;
                    // All existing rows for this attachment are deleted before the chunks are
                    // written. A shorter text then leaves no stale rows from an earlier, longer
                    // save.
                    anexoTextoDados.Excluir(_textoAnexo);
                    int contador = 0;
                    string textoCompleto = _textoAnexo.Texto;

                    // Texts longer than 3800 characters are stored as several rows of at most 3800
                    // characters each. Each row takes the next item number, starting at 1. For
                    // example, a 9000-character text becomes rows 1 and 2 of 3800 characters each,
                    // and a final row 3 of 1400 characters.
                    while (_textoAnexo.Texto.Length > 3800)
                    {
                        textoAnexo = new AnexoTexto();
                        contador++;

                        textoAnexo.Documento = _textoAnexo.Documento;
                        textoAnexo.Idioma = _textoAnexo.Idioma;
                        textoAnexo.NumeroCampoRelacionado = _textoAnexo.NumeroCampoRelacionado;
                        textoAnexo.NumeroGrupoRelacionado = _textoAnexo.NumeroGrupoRelacionado;
                        textoAnexo.NumeroItemTextoLivre = contador;
                        textoAnexo.NumeroQuadroRelacionado = _textoAnexo.NumeroQuadroRelacionado;
                        textoAnexo.NumeroSubCampo = _textoAnexo.NumeroSubCampo;
                        textoAnexo.Texto = _textoAnexo.Texto.Substring(0, 3800);

                        // The field itself is cut down on each pass. After the loop,
                        // _textoAnexo.Texto holds only the last chunk (at most 3800 characters)
                        // until the full text is put back once that chunk is saved.
                        _textoAnexo.Texto = _textoAnexo.Texto.Substring(3800);

                        anexoTextoDados.Salvar(textoAnexo);
                    }
                    // The last chunk always gets the next number after the loop. A text of 3800
                    // characters or fewer is therefore saved as a single row with item number 1.
                    contador++;
                    _textoAnexo.NumeroItemTextoLivre = contador;

                    // The remainder is saved even when it is empty, so a saved attachment always
                    // has at least one row.
                    anexoTextoDados.Salvar(_textoAnexo);
                    _textoAnexo.Texto = textoCompleto;
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Runs only after the text rows are saved, and flags the document's pending
                    // status with the same arguments as the other write methods in this class.
                    documentoDados.AtualizarPendenciaDocumento(true, false, _textoAnexo.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva os dados no banco para os parâmetros passados
        /// </summary>
        /// <param name="anexoTexto">Anexo texto que vai ser salvo</param>
        public void Salvar(AnexoTexto anexoTexto)
        {
            try
            {
                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    anexoTextoDados.Salvar(anexoTexto);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, _textoAnexo.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribui o AnexoTexto desejado:
        /// </summary>
        /// <param name="textoAnexo">AnexoTexto</param>
        public void AtribuirAnexoTexto(AnexoTexto textoAnexo)
        {
            _textoAnexo = textoAnexo;
        }

        /// <summary>
        /// Atribui o texto da classe anexo texto
        /// </summary>
        /// <param name="texto">Propriedade texto</param>
        public void AtribuirTexto(string texto)
        {
            _textoAnexo.Texto = texto;
        }

        /// <summary>
        /// Lista o texto anexo pelo número sequencial do documento e nºs do grupo, quadro e campo
        /// </summary>
        /// <param name="numeroSequencialDocumento">Nº do documento</param>
        /// <param name="codGrupo">Cod. do grupo</param>
        /// <param name="codQuadro">Cod. do quadro</param>
        /// <param name="codCampo">Cod. do campo</param>
        /// <param name="codSubCampo">Cod. sub-campo</param>
        /// <returns>Retorna a classe AnexoTexto</returns>
        public AnexoTexto Listar(long numeroSequencialDocumento, int codGrupo, int codQuadro, int codCampo, int codSubCampo)
        {
            try
            {
                // Also replaces the shared list field, so after this call _textoAnexoLista holds
                // only the rows of the one attachment asked for.
                _textoAnexoLista = new List<AnexoTexto>();
                AnexoTexto textoAnexo = new AnexoTexto();

                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    _textoAnexoLista = anexoTextoDados.Listar(numeroSequencialDocumento, codGrupo, codQuadro, codCampo, codSubCampo);

                    // An attachment with no rows gives null rather than an empty object. The
                    // five-argument constructor relies on this to create a default attachment.
                    if (_textoAnexoLista.Count <= 0)
                    {
                        return null;
                    }

                    int contador = 0;

                    // Rebuilds the full text by appending the rows in the order the data layer
                    // returns them. The keys are copied from the first row only, and the item
                    // number is reset to 0 because the merged object stands for all chunks.
                    foreach (AnexoTexto anexo in _textoAnexoLista)
                    {
                        if (contador == 0)
                        {
                            textoAnexo.Documento = anexo.Documento;
                            textoAnexo.Idioma = anexo.Idioma;
                            textoAnexo.NumeroCampoRelacionado = anexo.NumeroCampoRelacionado;
                            textoAnexo.NumeroGrupoRelacionado = anexo.NumeroGrupoRelacionado;
                            textoAnexo.NumeroItemTextoLivre = 0;
                            textoAnexo.NumeroQuadroRelacionado = anexo.NumeroQuadroRelacionado;
                            textoAnexo.NumeroSubCampo = anexo.NumeroSubCampo;
                        }
                        // Texto starts out unassigned on the new object. Appending the first chunk
                        // leaves just that chunk when the field starts as null or empty.
                        textoAnexo.Texto += anexo.Texto;
                        contador++;
                    }
                    return textoAnexo;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista todos os textos anexos do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Nº do documento</param>
        /// <returns>Retorna uma List de AnexoTexto</returns>
        public List<AnexoTexto> Listar(long numeroSequencialDocumento)
        {
            try
            {
                _textoAnexoLista = new List<AnexoTexto>();
                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    _textoAnexoLista = anexoTextoDados.Listar(numeroSequencialDocumento);
                    return _textoAnexoLista;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza os dados baseado no ID dos campos
        /// </summary>
        /// <param name="textoAnexo">Anexo texto com dados a serem atualizados</param>
        /// <param name="textoAnexoAnterior">Anexo texto com dados antigos</param>
        public void Atualizar(AnexoTexto textoAnexo, AnexoTexto textoAnexoAnterior)
        {
            try
            {
                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    anexoTextoDados.Atualizar(textoAnexo, textoAnexoAnterior);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, textoAnexo.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui os dados do AnexoTexto referente ao Documento
        /// </summary>
        /// <param name="textoAnexo">Objeto com os dados a serem excluídos</param>
        public void Excluir(AnexoTexto textoAnexo)
        {
            try
            {
                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    anexoTextoDados.Excluir(textoAnexo);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, textoAnexo.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona os dados de acordo com os parâmetros passados
        /// </summary>
        /// <returns>Retorna o campo texto.</returns>
        public AnexoTexto Selecionar()
        {
            try
            {
                using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
                {
                    return anexoTextoDados.Selecionar(_numeroSequencialDocumento, _numeroQuadroRelacionado, _numeroCampoRelacionado, _numeroGrupoRelacionado, _numeroItemTextoLivre, _numeroSubCampo);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribui o número sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _textoAnexo.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Atribui o número do grupo relacionado
        /// </summary>
        /// <param name="numeroGrupoRelacionado">Número do grupo relacionado</param>
        public void AtribuirNumeroGrupoRelacionado(string numeroGrupoRelacionado)
        {
            _textoAnexo.NumeroGrupoRelacionado = numeroGrupoRelacionado;
        }

        /// <summary>
        /// Atribui o número do quadro relacionado
        /// </summary>
        /// <param name="numeroQuadroRelacionado">Número do quadro relacionado</param>
        public void AtribuirNumeroQuadroRelacionado(string numeroQuadroRelacionado)
        {
            _textoAnexo.NumeroQuadroRelacionado = numeroQuadroRelacionado;
        }

        /// <summary>
        /// Atribui o número do campo relacionado
        /// </summary>
        /// <param name="numeroCampoRelacionado">Número do campo relacionado</param>
        public void AtribuirNumeroCampoRelacionado(string numeroCampoRelacionado)
        {
            _textoAnexo.NumeroCampoRelacionado = numeroCampoRelacionado;
        }

        /// <summary>
        /// Atribui o número do sub-campo
        /// </summary>
        /// <param name="numeroSubCampo">Número do sub-campo</param>
        public void AtribuirNumeroSubCampo(string numeroSubCampo)
        {
            _textoAnexo.NumeroSubCampo = numeroSubCampo;
        }

        /// <summary>
        /// Atribui o número do texto livre
        /// </summary>
        /// <param name="numeroItemTextoLivre">Número do texto livre</param>
        public void AtribuirNumeroItemTextoLivre(int numeroItemTextoLivre)
        {
            _textoAnexo.NumeroItemTextoLivre = numeroItemTextoLivre;
        }

        /// <summary>
        /// Atribui o numero do idioma
        /// </summary>
        /// <param name="idioma">Idioma</param>
        public void AtribuirIdioma(int idioma)
        {
            _textoAnexo.Idioma.CodigoIdioma = idioma;
        }

        /// <summary>
        /// Retorna o número sequencial do documento
        /// </summary>
        /// <returns>retorna o número sequencial do documento</returns>
        public long RetornarNumeroSequencialDocumento()
        {
            return _textoAnexo.Documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Retorna o número do grupo relacionado
        /// </summary>
        /// <returns>Retorna o número do grupo relacionado</returns>
        public string RetornarNumeroGrupoRelacionado()
        {
            return _textoAnexo.NumeroGrupoRelacionado;
        }

        /// <summary>
        /// Retorna o número do quadro relacionado
        /// </summary>
        /// <returns>Retorna o número do quadro relacionado</returns>
        public string RetornarNumeroQuadroRelacionado()
        {
            return _textoAnexo.NumeroQuadroRelacionado;
        }

        /// <summary>
        /// Retorna o número do campo relacionado
        /// </summary>
        /// <returns>Retorna o número do campo relacionado</returns>
        public string RetornarNumeroCampoRelacionado()
        {
            return _textoAnexo.NumeroCampoRelacionado;
        }

        /// <summary>
        /// Retorna o número do sub-campo
        /// </summary>
        /// <returns>Retorna o número do sub-campo</returns>
        public string RetornarNumeroSubCampo()
        {
            return _textoAnexo.NumeroSubCampo;
        }

        /// <summary>
        /// Retorna o número do texto livre
        /// </summary>
        /// <returns>Retorna o número do texto livre</returns>
        public int RetornarNumeroItemTextoLivre()
        {
            return _textoAnexo.NumeroItemTextoLivre;
        }

        /// <summary>
        /// Retorna o texto
        /// </summary>
        /// <returns>Retorna o texto</returns>
        public string RetornarTexto()
        {
            return _textoAnexo.Texto;
        }

        /// <summary>
        /// Retorna a Classe idioma
        /// </summary>
        /// <returns>Classe Idioma</returns>
        public Idioma RetornarIdioma()
        {
            return _textoAnexo.Idioma;
        }

        /// <summary>
        /// Retorna um AnexoTexto
        /// </summary>
        /// <returns>Retorna um objeto</returns>
        public AnexoTexto RetornarAnexoTexto()
        {
            return this._textoAnexo;
        }

        #endregion Métodos

        #region Persistência

        /// <summary>
        /// Importa um Xml para a classe
        /// </summary>
        /// <param name="caminhoArquivo"><see cref="String"/> com o caminho do arquivo XML</param>
        /// <param name="parametros">Parametros passados</param>
        /// <returns>Retorna null</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The argument is a folder. The fixed file name is appended with a backslash
            // separator, and ExportarXml writes the same name.
            caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            FileInfo arquivo = new FileInfo(caminhoArquivo);

            if (arquivo.Exists)
            {
                _textoAnexoLista = null;

                // The first extra parameter must hold the target document number as text that
                // parses as an int in the configured culture. Each imported row is reassigned to
                // that document.
                int CodigoDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

                try
                {
                    _textoAnexoLista = Serializador.DeserializarXml<List<AnexoTexto>>(caminhoArquivo);
                    
                    if (_textoAnexoLista != null)
                    {
                        foreach (AnexoTexto anexo in _textoAnexoLista)
                        {
                            // Converts line feeds to carriage return plus line feed. A text that
                            // already holds "\r\n" gets an extra "\r" before each line feed.
                            anexo.Texto = anexo.Texto.Replace("\n", "\r\n");

                            // Imported texts are cut to 4000 characters. Each row is saved whole
                            // through Salvar(AnexoTexto), without the 3800-character chunking of
                            // the parameterless Salvar.
                            if (anexo.Texto.Length > 4000)
                            {
                                anexo.Texto = anexo.Texto.Substring(0, 4000);
                            }

                            // Each imported row in turn becomes the current attachment, so after
                            // the loop _textoAnexo is the last row of the file.
                            this._textoAnexo = anexo;
                            this._textoAnexo.Documento.NumeroSequencialDocumento = CodigoDocumento;
                            
                            Salvar(this._textoAnexo);
                        }
                    }
                    else
                    {
                        // The file existed but gave no list, which is reported as an error. A
                        // missing file returns null without any error.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // Always returns null, whether or not anything was imported.
            return null;
        }

        /// <summary>
        /// Importação de Xml por quadro não implementada
        /// </summary>
        /// <param name="caminhoArquivo"><see cref="String"/> com o caminho do arquivo XML</param>
        /// <param name="numeroSequencialDocto"><see cref="long"/> com o número sequencial do documento</param>
        /// <returns>Não retorna; lança exceção</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Importação de XML de Quadro convertido do ITR ou DFP não implementada
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <param name="FormularioAbrir">Formulário a ser aberto</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento</param>
        /// <returns>Não retorna; lança exceção</returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Exporta os dados contidos na classe para um arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo"><see cref="String"/> com o caminho onde o arquivo será gerado</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            // Nothing is written when no list has been loaded, for example after the parameterless
            // constructor.
            if (this._textoAnexoLista != null)
            {
                Serializador.SerializarXml(this._textoAnexoLista, caminhoArquivo);
            }
        }

        /// <summary>
        /// Exporta os dados contidos na classe para reaproveitamento de formulário
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">numero sequencial do documento novo de destino</param>
        /// <param name="numeroSequencialDocumentoAntigo">numero sequencial do documento antigo</param>
        public void ReaproveitarFormulario(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            this._textoAnexoLista = new List<AnexoTexto>();

            using (AnexoTextoDados anexoTextoDados = new AnexoTextoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
            {
                // Copies rows one to one, keeping their item numbers. Only the document number
                // changes, so chunked texts stay split in the same way under the new document.
                _textoAnexoLista = anexoTextoDados.Listar(numeroSequencialDocumentoAntigo);

                foreach (AnexoTexto anexoList in this._textoAnexoLista)
                {
                    anexoList.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    anexoTextoDados.Salvar(anexoList);
                }
            }
        }

        /// <summary>
        /// Verifica erros de formulário
        /// </summary>
        /// <returns>Lista de validadores com os erros encontrados</returns>
        public override IList<Validador> VerificarErros()
        {
            List<IdentificacaoRegistroErro> identificacaoRegistroLista = null;

            IList<Validador> validadorList = new List<Validador>();
            string tagCampo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            FormularioDemonstracaoFinanceiraNegocios formularioDfpItr = new FormularioDemonstracaoFinanceiraNegocios();
            formularioDemonstracaoFinanceira = formularioDfpItr.Selecionar(documento.NumeroSequencialDocumento);
            
            tagCampo = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, _nomeFormulario);

            Validador validador;

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tagCampo, _numeroSequencialDocumento);

            try
            {
                // The first check adds one entry when the document has no rows, or when the
                // current attachment's text is empty or whitespace. RetornarTexto().Trim() throws
                // when the text is null, and that exception's message is recorded instead.
                if (_textoAnexoLista.Count == 0)
                {
                    throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                }
                else
                {
                    if (string.IsNullOrEmpty(this.RetornarTexto().Trim()))
                    {
                        throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                    }
                }
            }
            catch (Exception excecao)
            {
                // Errors are collected, not thrown, so both checks can add an entry to the same
                // result.
                validador = new Validador();
                validador.MensagemExcecao = excecao.Message;
                validador.OrigemExcecao = "FormularioTextoAnexo";
                validador.TagCampo = tagCampo;
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Geral);
                validadorList.Add(validador);
            }

            try
            {
                // The report-type check applies only when rows exist. It uses the tag of the
                // section named by _nomeFormulario, with one tag for DFP documents and another for
                // every other type.
                if (_textoAnexoLista.Count > 0)
                {
                    if (documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                    {
                        if (tagCampo == "3_200_1_")
                        {
                            // A report type code of zero or less counts as not selected.
                            if (formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial <= 0)
                            {
                                throw new Exception("SELECIONE_TIPO_RELATORIO");
                            }
                        }
                    }
                    else
                    {
                        if (tagCampo == "4_420_1_")
                        {
                            if (formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial <= 0)
                            {
                                throw new Exception("SELECIONE_TIPO_RELATORIO");
                            }
                        }
                    }
                }
            }
            catch (Exception excecao)
            {
                validador = new Validador();
                validador.MensagemExcecao = excecao.Message;
                validador.OrigemExcecao = "FormularioTextoAnexo";
                validador.TagCampo = tagCampo;
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Geral);
                validadorList.Add(validador);
            }

            return validadorList;
        }

        /// <summary>
        /// Invoca o método de dispose da classe com o objetivo de liberar recursos não gerenciáveis.
        /// </summary>
        /// <param name="disposing">Indica se os recursos gerenciados devem ser liberados</param>
        protected override void Dispose(bool disposing)
        {
            // IsDisposed is set first, so repeated Dispose calls skip this block. The base class
            // still runs its Dispose every time.
            if (!IsDisposed)
            {
                IsDisposed = true;

                if (disposing)
                {
                    this._textoAnexo = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion Persistência
    }
}
