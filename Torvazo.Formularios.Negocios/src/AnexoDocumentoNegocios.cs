/*
 * Business-layer handling of attachments that belong to a form document, where each attachment is
 * keyed by a document sequence number plus group, frame, field, sub-field and free-text item
 * strings. The class keeps one current AnexoDocumento entity. That entity is filled by the
 * Atribuir setters, by AtribuirAnexoDocumento or by XML import, and Salvar, Atualizar and Excluir
 * push it through AnexoDocumentoDados before calling AtualizarPendenciaDocumento on the owning
 * document. A separate set of key fields, set only by the six-argument constructor, drives
 * Selecionar, the disk file name root and the cleanup in ValidaArquivoAnexoDocumento. Other
 * methods copy and delete attachment files on disk, write lists to AnexoDocumento.xml and copy
 * attachments from one document to another.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System.IO;
using System.Xml.Serialization;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Negocios
{
  /// <summary>
  /// Instances carry state across calls: the current entity and the constructor key. After Dispose
  /// the entity reference is null, so any later Atribuir or Retornar call would throw.
  /// </summary>
  [Serializable]
  public class AnexoDocumentoNegocios : NegociosBase
  {
    #region constantes privadas
    /// <summary>
    /// Appended after a backslash to the folder passed to every import and export method.
    /// </summary>
    private const string NOME_ARQUIVO_XML = "AnexoDocumento.xml";
    /// <summary>
    /// These two strings are handed unchanged to the data-access constructors: this one to every
    /// DocumentoDados created here, the next one to every AnexoDocumentoDados.
    /// </summary>
    private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
    private const string ASSINATURA_ANEXO_DOCUMENTO = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
    #endregion
    #region variaveis privadas

    /// <summary>
    /// Current entity that Salvar, ExportarXml, VerificarErros and the Atribuir/Retornar pairs act
    /// on. Every constructor path leaves it non-null; only AtribuirAnexoDocumento with null or
    /// Dispose can empty it.
    /// </summary>
    private AnexoDocumento _anexoDocumento;
    string pastaArquivos = @"files\";
    /// <summary>
    /// File name root built by the six-argument constructor; stays empty when the default
    /// constructor is used.
    /// </summary>
    private string _nomeArquivoAnexoDocumento = string.Empty;

    /// <summary>
    /// Key fields taken from the six-argument constructor. They are kept apart from the entity's
    /// own key values and are what Selecionar and the cleanup in ValidaArquivoAnexoDocumento use;
    /// with the default constructor they stay 0 and empty.
    /// </summary>
    private Int64 _numeroSequencialDocumento = 0;
    private String _numeroQuadroRelacionado = string.Empty;
    private String _numeroCampoRelacionado = string.Empty;
    private String _numeroGrupoRelacionado = string.Empty;
    private String _numeroItemTextoLivre = string.Empty;
    private String _numeroSubCampo = string.Empty;
    #endregion

    #region construtores
    /// <summary>
    /// Starts with a blank entity and no key, so Selecionar would search for document 0 with empty
    /// key parts; callers fill the entity through the setters or AtribuirAnexoDocumento before
    /// saving.
    /// </summary>
    public AnexoDocumentoNegocios()
    {
      _anexoDocumento = new AnexoDocumento();

    }

    /// <summary>
    /// Stores the key, loads the matching stored attachment if one exists, and builds the file name
    /// root.
    /// </summary>
    public AnexoDocumentoNegocios( Int64 numeroSequencialDocumento,
                                   String numeroQuadroRelacionado,
                                   String numeroCampoRelacionado,
                                   String numeroGrupoRelacionado,
                                   String numeroItemTextoLivre,
                                   String numeroSubCampo)
    {
      _numeroSequencialDocumento = numeroSequencialDocumento;
      _numeroQuadroRelacionado = numeroQuadroRelacionado;
      _numeroCampoRelacionado = numeroCampoRelacionado;
      _numeroGrupoRelacionado = numeroGrupoRelacionado;
      _numeroItemTextoLivre = numeroItemTextoLivre;
      _numeroSubCampo = numeroSubCampo;

      _anexoDocumento = new AnexoDocumento();

      // Selecionar reads the key fields assigned just above, so those assignments must come first.
      // When no row exists the result is null and is replaced by a blank entity, which does not
      // receive these key values.
      _anexoDocumento = this.Selecionar();

      if (_anexoDocumento == null)
        _anexoDocumento = new AnexoDocumento();

      // Each part is left-padded with zeros: 6 digits for the document, then 4 each for group,
      // frame, field, sub-field and item, in that order rather than argument order. Document 123,
      // group "1", frame "15", field "2", with empty sub-field and item, gives
      // 00012300010015000200000000. PadLeft never truncates, so a longer part lengthens the name,
      // and a null part throws here.
      _nomeArquivoAnexoDocumento = numeroSequencialDocumento.ToString().PadLeft(6, '0') +
       numeroGrupoRelacionado.PadLeft(4, '0') +
       numeroQuadroRelacionado.PadLeft(4, '0') +
       numeroCampoRelacionado.PadLeft(4, '0') +
       numeroSubCampo.PadLeft(4, '0') +
       numeroItemTextoLivre.PadLeft(4, '0');

    }

    #endregion

    #region metodos privados
    #endregion

    #region metodos publicos

    /// <summary>
    /// Reads the current literal version, then asks DominioNegocios for domain entries in the
    /// configured language. The cast needs the returned IList to really be a
    /// List&lt;DetalheDominio&gt;.
    /// </summary>
    private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
    {
      LiteralNegocios _literalNegocios = new LiteralNegocios();
      Int16 _versaoLiteral = _literalNegocios.RetornarVersaoLiteralAtual().NumeroVersaoLiteral;
      DominioNegocios dominioNegocios = new DominioNegocios();
      IList<DetalheDominio> listaDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, _versaoLiteral, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

      return (List<DetalheDominio>)listaDominios;
    }

    public IList<DetalheDominio> ListarTipoRelatorio()
    {
      // Report-type entries, with zero for both the recursive domain version and the option.
      return ListarDominios(0, TipoDominio.TipoRelatorio, TipoDominio.TabelaRecursiva, 0);
    }

    /// <summary>
    /// Saves the current entity as an insert or an update. It looks the row up by the entity's own
    /// key, not the constructor's, then updates the owning document's pending state with the same
    /// document number.
    /// </summary>
    public void Salvar()
    {
      try
      {
        using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
        {
          AnexoDocumento anexoDocumentoSelecionado = dados.Selecionar(
                                                          _anexoDocumento.Documento.NumeroSequencialDocumento,
                                                          _anexoDocumento.NumeroQuadroRelacionado,
                                                          _anexoDocumento.NumeroCampoRelacionado,
                                                          _anexoDocumento.NumeroGrupoRelacionado,
                                                          _anexoDocumento.NumeroItemTextoLivre,
                                                          _anexoDocumento.NumeroSubCampo
                                                          );
          // A null result means no row exists for this key yet, so the entity is inserted.
          if (anexoDocumentoSelecionado == null)
          {
            dados.Salvar(_anexoDocumento);
          }
          else
          {
            // The new entity goes first and the stored row second, the same order Atualizar uses.
            dados.Atualizar(_anexoDocumento, anexoDocumentoSelecionado);
          }
        }

        using (DocumentoDados documento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
        {
          // Reached only after the attachment write finished without throwing; the true and false
          // flags are passed to the data layer unchanged.
          documento.AtualizarPendenciaDocumento(true, false, _anexoDocumento.Documento.NumeroSequencialDocumento);
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Replaces the current entity with the caller's object itself, so later Atribuir calls also
    /// change that object.
    /// </summary>
    public void AtribuirAnexoDocumento(AnexoDocumento anexoDocumento)
    {
      _anexoDocumento = anexoDocumento;
    }

    /// <summary>
    /// All attachments stored for the given document number; the data object is disposed when the
    /// using block exits.
    /// </summary>
    public List<AnexoDocumento> Listar(Int64 numeroSequencialDocumento)
    {
      try
      {
        using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
        {
          return (dados.Listar(numeroSequencialDocumento));
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Same pattern, through the data layer's ListarArquivosFre query for the document.
    /// </summary>
    public List<AnexoDocumento> ListarArquivosFre(Int64 numeroSequencialDocumento)
    {
      try
      {
        using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
        {
          return (dados.ListarArquivosFre(numeroSequencialDocumento));
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Unlike Salvar, both versions come from the caller and no existence check is made; the
    /// pending update uses the new version's document number.
    /// </summary>
    public void Atualizar(AnexoDocumento anexoDocumento, AnexoDocumento anexoDocumentoAnterior)
    {
      try
      {
        using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
        {
          dados.Atualizar(anexoDocumento, anexoDocumentoAnterior);
        }
        using (DocumentoDados documento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
        {
          documento.AtualizarPendenciaDocumento(true, false, anexoDocumento.Documento.NumeroSequencialDocumento);
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Deletes the given record, then updates the pending state of its document, so Documento must
    /// be set on the argument.
    /// </summary>
    public void Excluir(AnexoDocumento anexoDocumento)
    {
      try
      {
        using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
        {
          dados.Excluir(anexoDocumento);
        }
        using (DocumentoDados documento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
        {
          documento.AtualizarPendenciaDocumento(true, false, anexoDocumento.Documento.NumeroSequencialDocumento);
        }
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Looks up by the constructor key fields, not by the entity. It returns whatever the data
    /// layer gives, null included, and leaves the current entity untouched.
    /// </summary>
    public AnexoDocumento Selecionar()
    {
      try
      {
        using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
        {
          return (dados.Selecionar(
            _numeroSequencialDocumento,
            _numeroQuadroRelacionado,
            _numeroCampoRelacionado,
            _numeroGrupoRelacionado,
            _numeroItemTextoLivre,
            _numeroSubCampo));
        }
      }
      catch (Exception)
      {

        throw;
      }
    }

    #region "SOBRE E VALIDAR ARQUIVO DE ANEXO"

    /// <summary>
    /// Método responsável por validar o anexo salvo na pasta files do sistema (original anexado) e a entrada na
    /// tabela de anexos documento de acordo com chave única.
    /// </summary>
    public bool ValidaArquivoAnexoDocumento(string path, string nomeArquivo, AnexoDocumento arquivoOriginalBanco)
    {
      // Returns true only when a stored record is given and the file named in its
      // TextoCaminhoArquivoOriginal exists. Every other outcome deletes files and a database
      // record, then returns false.
      bool resultado = false;
      bool arquivoOriginalBancoExiste = false;
      bool arquivoOriginalExisteSistema = false;

      if (arquivoOriginalBanco != null)
      {
        arquivoOriginalBancoExiste = true;
        // Checked only for a non-null record; a null record goes straight to the cleanup branch.
        arquivoOriginalExisteSistema = this.VerificaExistenciaArquivoAnexoDocumentoFisico(arquivoOriginalBanco.TextoCaminhoArquivoOriginal);
      }

      if (arquivoOriginalExisteSistema && arquivoOriginalBancoExiste)
        resultado = true;
      else
      {
        //caso nãoo encontre o arquivo para exibir

        // apago todos os arquivos existentes na pasta do formulario de acordo com o nome raiz.
        // e apago o registro na tabela no banco de dados.
        ExcluiArquivosDiretorio(path + nomeArquivo);

        // Just before this, path and nomeArquivo were joined with no separator, so path must end
        // with one: "files\" + "X0001.pdf" removes every file in files whose name starts with
        // X0001. The record deleted next is rebuilt from the constructor key, not taken from
        // arquivoOriginalBanco.
        AnexoDocumento anexoDocumento = new AnexoDocumento();
        // Convert.ToInt32 throws OverflowException for a document number above Int32.MaxValue.
        anexoDocumento.Documento.NumeroSequencialDocumento = Convert.ToInt32(_numeroSequencialDocumento, Idioma.Cultura);
        // Each non-empty key part makes a round trip through int, which drops leading zeros
        // ("0012" becomes "12") and throws FormatException for non-digits. Empty parts keep the
        // entity's default value.
        if (!String.IsNullOrEmpty(_numeroGrupoRelacionado))
          anexoDocumento.NumeroGrupoRelacionado = Convert.ToInt32(_numeroGrupoRelacionado, Idioma.Cultura).ToString();
        if (!String.IsNullOrEmpty(_numeroQuadroRelacionado))
          anexoDocumento.NumeroQuadroRelacionado = Convert.ToInt32(_numeroQuadroRelacionado, Idioma.Cultura).ToString();
        if (!String.IsNullOrEmpty(_numeroCampoRelacionado))
          anexoDocumento.NumeroCampoRelacionado = Convert.ToInt32(_numeroCampoRelacionado, Idioma.Cultura).ToString();
        if (!String.IsNullOrEmpty(_numeroSubCampo))
          anexoDocumento.NumeroSubCampo = Convert.ToInt32(_numeroSubCampo, Idioma.Cultura).ToString();
        if (!String.IsNullOrEmpty(_numeroItemTextoLivre))
          anexoDocumento.NumeroItemTextoLivre = Convert.ToInt32(_numeroItemTextoLivre, Idioma.Cultura).ToString();


        // Excluir also updates the document's pending state, so a failed validation still touches
        // the document row.
        this.Excluir(anexoDocumento);

      }

      return resultado;
    }

    /// <summary>
    /// File.Exists returns false, without throwing, for a null, empty or malformed path as well as
    /// for a missing file.
    /// </summary>
    public bool VerificaExistenciaArquivoAnexoDocumentoFisico(string nomeArquivoAnexoDocumento)
    {
      bool retorno = false;

      if (File.Exists(nomeArquivoAnexoDocumento))
      {
        retorno = true;
      }

      return retorno;
    }

    /// <summary>
    /// Salva o ultimo arquivo selecionado para anexar com o nome do quadro (unico). Exclui o arquivo com o mesmo nome, caso exista.
    /// Guarda a extensão do arquivo e concatena para que o sistema possa diferenciar os tipos de arquivo apenas pelo nome.
    /// Ex: X00000010123050000000000.PDF
    /// Ex: X00000010123050000000000.XLSX
    /// </summary>
    public void SalvaArquivoOriginalPathSistema(string nomeArquivoOriginal, string nomeArquivoAnexoDocumento)
    {
      FileInfo anexo = new FileInfo(nomeArquivoOriginal);

      // Extension keeps its leading dot: original "C:\docs\relatorio.xlsx" with target
      // "files\X0001" gives "files\X0001.xlsx". An original without an extension gives the bare
      // target name.
      string caminhoArquivoNovo = nomeArquivoAnexoDocumento + anexo.Extension;

      // Deleting first matters because File.Copy without the overwrite flag throws when the target
      // exists. Files with the same root but another extension are left in place.
      if (File.Exists(caminhoArquivoNovo))
        File.Delete(caminhoArquivoNovo);

      File.Copy(nomeArquivoOriginal, caminhoArquivoNovo);
    }

    /// <summary>
    /// Exclui do diretorio os arquivos que possuem o NomeArquivo do Anexo Documento
    /// </summary>
    public void ExcluiArquivosDiretorio(string nomeArquivo)
    {
      // Only the directory and the extension-less name are used; the extension passed in does not
      // limit what gets deleted.
      FileInfo fiAnexoDocumentoPdf = new FileInfo(nomeArquivo);
      // Strips the extension, so "X0001.pdf" becomes "X0001".
      nomeArquivo = fiAnexoDocumentoPdf.Name.Substring(0, fiAnexoDocumentoPdf.Name.Length - fiAnexoDocumentoPdf.Extension.Length);

      // The trailing wildcard matches by name prefix in that directory. A relative path resolves
      // against the process's current directory, and a missing directory makes GetFiles throw.
      String[] arquivos = Directory.GetFiles(fiAnexoDocumentoPdf.Directory.ToString(), nomeArquivo + "*");

      foreach (string caminhoCompletoArquivo in arquivos)
      {
        File.Delete(caminhoCompletoArquivo);
      }
    }

    public void GeraArquivoAnexoDocumentoPdf(string nomeArquivoOriginal, string nomeArquivoAnexoDocumento)
    {
    }
    #endregion

    #region "MÉTODOS QUE CONTAM COM AS PROPRIEDADES QUE DEVEM SER ANTES ATRIBUIDAS NA ENTIDADE ANEXO DOCUMENTO"
    /// <summary>
    /// Each Atribuir writes straight into the current entity and each Retornar reads from it. The
    /// constructor key fields are not affected, so Selecionar keeps using the old key.
    /// </summary>
    public void AtribuirNumeroSequencialDocumento(Int64 numeroSequencialDocumento)
    {
      _anexoDocumento.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
    }

    public void AtribuirNumeroGrupoRelacionado(string numeroGrupoRelacionado)
    {
      _anexoDocumento.NumeroGrupoRelacionado = numeroGrupoRelacionado;
    }

    public void AtribuirNumeroQuadroRelacionado(string numeroQuadroRelacionado)
    {
      _anexoDocumento.NumeroQuadroRelacionado = numeroQuadroRelacionado;
    }

    public void AtribuirNumeroCampoRelacionado(string numeroCampoRelacionado)
    {
      _anexoDocumento.NumeroCampoRelacionado = numeroCampoRelacionado;
    }

    public void AtribuirNumeroSubCampo(string numeroSubCampo)
    {
      _anexoDocumento.NumeroSubCampo = numeroSubCampo;
    }

    public void AtribuirNumeroItemTextoLivre(string numeroItemTextoLivre)
    {
      _anexoDocumento.NumeroItemTextoLivre = numeroItemTextoLivre;
    }

    public void AtribuirIdioma(int idioma)
    {
      _anexoDocumento.Idioma = idioma;
    }

    public void AtribuirTextoCaminhoArquivoOriginal(string textoCaminhoArquivoOriginal)
    {
      _anexoDocumento.TextoCaminhoArquivoOriginal = textoCaminhoArquivoOriginal;
    }

    public void AtribuirNomeArquivoPdf(string nomeArquivoPdf)
    {
      _anexoDocumento.NomeArquivoPdf = nomeArquivoPdf;
    }

    /// <summary>
    /// The array itself is stored, so later changes by the caller show up in the entity; the same
    /// holds for the PDF image setter below.
    /// </summary>
    public void AtribuirImagemObjetoArquivoOriginal(Byte[] imagemObjetoArquivoOriginal)
    {
      _anexoDocumento.ImagemObjetoArquivoOriginal = imagemObjetoArquivoOriginal;
    }

    public void AtribuirImagemObjetoArquivoPdf(Byte[] imagemObjetoArquivoPdf)
    {
      _anexoDocumento.ImagemObjetoArquivoPdf = imagemObjetoArquivoPdf;
    }

    public Int64 RetornarNumeroSequencialDocumento()
    {
      return _anexoDocumento.Documento.NumeroSequencialDocumento;
    }

    public string RetornarNumeroGrupoRelacionado()
    {
      return _anexoDocumento.NumeroGrupoRelacionado;
    }

    public string RetornarNumeroQuadroRelacionado()
    {
      return _anexoDocumento.NumeroQuadroRelacionado;
    }

    public string RetornarNumeroCampoRelacionado()
    {
      return _anexoDocumento.NumeroCampoRelacionado;
    }

    public string RetornarNumeroSubCampo()
    {
      return _anexoDocumento.NumeroSubCampo;
    }

    public string RetornarNumeroItemTextoLivre()
    {
      return _anexoDocumento.NumeroItemTextoLivre;
    }

    public string RetornarTextoCaminhoArquivoOriginal()
    {
      return _anexoDocumento.TextoCaminhoArquivoOriginal;
    }

    public string RetornarNomeArquivoPdf()
    {
      return _anexoDocumento.NomeArquivoPdf;
    }

    public int RetornarIdioma()
    {
      return _anexoDocumento.Idioma;
    }

    public Byte[] RetornarImagemObjetoArquivoOriginal()
    {
      return _anexoDocumento.ImagemObjetoArquivoOriginal;
    }

    public Byte[] RetornarImagemObjetoArquivoPdf()
    {
      return _anexoDocumento.ImagemObjetoArquivoPdf;
    }

    /// <summary>
    /// Returns the live entity; changes made through it affect what Salvar and ExportarXml use.
    /// </summary>
    public AnexoDocumento RetornarAnexoDocumento()
    {
      return _anexoDocumento;
    }

    #endregion

    #region "MÉTODOS NECESSÁRIOS PARA EXPORTAÇÃO E IMPORTAÇÃO"

    /// <summary>
    /// Built by the six-argument constructor; empty with the default one.
    /// </summary>
    public string RetornarNomeArquivoAnexoDocumento()
    {
      return _nomeArquivoAnexoDocumento;
    }

    /// <summary>
    /// Expects parametros[0] to hold the target document number as text that parses as int under
    /// Idioma.Cultura. Always returns null, and a missing XML file is skipped with no error.
    /// </summary>
    public override object ImportarXml(string caminhoArquivo, params object[] parametros)
    {
      //parametros[0] -> numeroSequencialDoc

      caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

      FileInfo arquivoXml = new FileInfo(caminhoArquivo);
      if (arquivoXml.Exists)
      {
        List<AnexoDocumento> listaAnexoDocumento = null;
        // Parsed before deserializing, so a bad or absent parameter fails before anything is
        // saved.
        int numeroDocto = int.Parse(parametros[0].ToString(), Idioma.Cultura);
        try
        {
          listaAnexoDocumento = Serializador.DeserializarXml<List<AnexoDocumento>>(caminhoArquivo);
          if (listaAnexoDocumento != null)
          {
            foreach (AnexoDocumento doc in listaAnexoDocumento)
            {
              // Each imported item becomes the current entity and is saved through Salvar, so a
              // row with the same key is updated instead of inserted again. After the loop the
              // last item stays current.
              _anexoDocumento = doc;
              // Imported records take the target document number, whatever number the XML held.
              _anexoDocumento.Documento.NumeroSequencialDocumento = numeroDocto;

              this.Salvar();
            }
          }
          else
          {
            // Only a null result is an error; an empty list just saves nothing.
            throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
          }
        }
        catch (Exception)
        {
          throw;
        }
      }
      return null;

    }

    public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
    {
      throw new Exception("The method or operation is not implemented.");
    }

    /// <summary>
    /// Writes the current single entity as a one-item list to AnexoDocumento.xml, replacing any file
    /// already there.
    /// </summary>
    public override void ExportarXml(string caminhoArquivo)
    {
      // A null entity writes nothing, leaving any existing file untouched.
      caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
      if (_anexoDocumento != null)
      {
        Serializador.SerializarXml<List<AnexoDocumento>>(new List<AnexoDocumento> { _anexoDocumento }, caminhoArquivo);
      }
    }


    /// <summary>
    /// Copies attachments from the old document to the new one, filtered and possibly renumbered by
    /// VerificarFRE2018. Rows are inserted straight through the data layer, so unlike Salvar there
    /// is no existence check and no pending-state update.
    /// </summary>
    public void ReaproveitarFormulario(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
    {
      List<AnexoDocumento> listaAnexo = new List<AnexoDocumento>();
      // Both documents are loaded once, up front, for the frame check made on each attachment.
      Documento documentoNovo = new DocumentoDados(Database, ASSINATURA_DOCUMENTO).Selecionar(numeroSequencialDocumentoNovo);
      Documento documentoAntigo = new DocumentoDados(Database, ASSINATURA_DOCUMENTO).Selecionar(numeroSequencialDocumentoAntigo);

      using (AnexoDocumentoDados dados = new AnexoDocumentoDados(Database, ASSINATURA_ANEXO_DOCUMENTO))
      {
        listaAnexo = dados.Listar(numeroSequencialDocumentoAntigo);

        foreach (AnexoDocumento anexo in listaAnexo)
        {
          // Besides deciding whether to skip, the check may rewrite the attachment's frame number
          // before it is saved.
          if (!VerificarFRE2018(documentoNovo, documentoAntigo, anexo))
            continue;
          // Only the document number changes; the other key parts and the stored contents are
          // inserted as listed.
          anexo.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
          dados.Salvar(anexo);
        }
      }


    }

    /// <summary>
    /// Only a new document of type NovoFormularioReferencia whose RetornarDataInicioUltimoExSo year
    /// is 2017, while the old one's is earlier, triggers the mapping. Frame 1522 moves to 1666 and
    /// 1667 moves to 1531, while attachments already at 1666 or 1531 are dropped. Every other case
    /// keeps the attachment unchanged.
    /// </summary>
    private bool VerificarFRE2018(Documento documentoNovo, Documento documentoAntigo, AnexoDocumento anexo)
    {
      if (documentoNovo.CodigoTipoDocumento == (int)TipoDocumento.NovoFormularioReferencia)
      {
        DatasExerciciosSociaisNegocios datasNovo = new DatasExerciciosSociaisNegocios();
        // ListarDatas needs NumeroSequencialDocumento set first; Convert.ToInt32 throws for
        // numbers beyond the int range.
        datasNovo.NumeroSequencialDocumento = Convert.ToInt32(documentoNovo.NumeroSequencialDocumento);
        datasNovo.ListarDatas();

        DatasExerciciosSociaisNegocios datasAntigo = new DatasExerciciosSociaisNegocios();
        datasAntigo.NumeroSequencialDocumento = Convert.ToInt32(documentoAntigo.NumeroSequencialDocumento);
        datasAntigo.ListarDatas();

        // A new year of 2017 with an old year of 2016 applies the mapping; a new year of 2018, or
        // an old year of 2017, does not.
        if (datasNovo.RetornarDataInicioUltimoExSo().Year == 2017 && datasAntigo.RetornarDataInicioUltimoExSo().Year < 2017)
        {
          if (anexo.NumeroQuadroRelacionado == "1522")
          {
            anexo.NumeroQuadroRelacionado = "1666";
            return true;
          }
          else if (anexo.NumeroQuadroRelacionado == "1666")
            return false;
          else if (anexo.NumeroQuadroRelacionado == "1531")
            return false;
          else if (anexo.NumeroQuadroRelacionado == "1667")
          {
            anexo.NumeroQuadroRelacionado = "1531";
            return true;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Writes the given list instead of the current entity; a null list writes nothing.
    /// </summary>
    public void ExportarXml(string caminhoArquivo, List<AnexoDocumento> lista)
    {
      caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
      if (lista != null)
      {
        Serializador.SerializarXml<List<AnexoDocumento>>(lista, caminhoArquivo);
      }
    }

    /// <summary>
    /// Same serialization as the list overload of ExportarXml, to the same file name.
    /// </summary>
    public void ExportarXmlFre(string caminhoArquivo, List<AnexoDocumento> lista)
    {
      caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
      if (lista != null)
      {
        Serializador.SerializarXml<List<AnexoDocumento>>(lista, caminhoArquivo);
      }
    }
    #endregion

    #region "VERIFICAR ERROS DOS VALIDADORES DE ENTRADA DO QUADRO"
    /// <summary>
    /// Runs each of ten entity values back through its Atribuir setter, each in its own try block,
    /// so one failure does not stop the rest. Any exception, whatever its type, becomes a Validador
    /// of type Aviso with origin "AnexoDocumento" and the exception's message. An entity that
    /// raises nothing yields an empty list.
    /// </summary>
    public override IList<Validador> VerificarErros()
    {
      IList<Validador> erros = new List<Validador>();
      Validador valid = null;

      try
      {
        // A null Documento on the entity ends up in the generic catch below and is reported as a
        // warning.
        this.AtribuirNumeroSequencialDocumento(_anexoDocumento.Documento.NumeroSequencialDocumento);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirNumeroGrupoRelacionado(_anexoDocumento.NumeroGrupoRelacionado);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirNumeroQuadroRelacionado(_anexoDocumento.NumeroQuadroRelacionado);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirNumeroCampoRelacionado(_anexoDocumento.NumeroCampoRelacionado);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirNumeroSubCampo(_anexoDocumento.NumeroSubCampo);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirNumeroItemTextoLivre(_anexoDocumento.NumeroItemTextoLivre);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirTextoCaminhoArquivoOriginal(_anexoDocumento.TextoCaminhoArquivoOriginal);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirNomeArquivoPdf(_anexoDocumento.NomeArquivoPdf);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirImagemObjetoArquivoOriginal(_anexoDocumento.ImagemObjetoArquivoOriginal);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      try
      {
        this.AtribuirImagemObjetoArquivoPdf(_anexoDocumento.ImagemObjetoArquivoPdf);
      }
      catch (TamanhoInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (ValorInvalidoExcecao ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }
      catch (Exception ex)
      {
        valid = new Validador();
        valid.TipoExcecao = TipodeExcecao.Aviso;
        valid.MensagemExcecao = ex.Message;
        valid.OrigemExcecao = "AnexoDocumento";
        erros.Add(valid);
      }

      return erros;
    }
    #endregion

    #region "DISPOSE"
    /// <summary>
    /// The IsDisposed guard makes repeated calls reach only the base. Managed cleanup just drops
    /// the entity reference, and the base Dispose runs on every call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!this.IsDisposed)
      {
        IsDisposed = true;
        if (disposing)
        {
          _anexoDocumento = null;

        }


      }
      base.Dispose(disposing);
    }
    #endregion
    #endregion
  }

}
