/*
 * Manages a registration-change record for one document: a cadastral form plus its attachments,
 * loaded in the constructors through FormularioCadastralNegocios and AnexoDocumentoNegocios.
 * Salvar writes the form and replaces the stored attachments with the in-memory ones. ExportarXml
 * and ImportarXml move the whole record, and the attachment files, through an XML file in a
 * folder. The validar field decides whether Salvar also saves the form and checks required fields;
 * ImportarXml clears it for documents of type 2. _tipoExcecao and tagCampoObrigatorio are set by
 * the required-field check and read afterwards by callers and by VerificarErros.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.IO;

namespace Torvazo.Formularios.Negocios
{
    [Serializable()]
    public class FormularioAlteracaoCadastroNegocios : NegociosBase
    {
        #region ATRIBUTOS

        /// <summary>
        /// File name joined to the folder given to ExportarXml and ImportarXml; both sides must use
        /// the same name.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "FormularioAlteracaoCadastro.xml";

        /// <summary>
        /// Holds the form and attachment list that Salvar, ExportarXml and VerificarErros work on;
        /// ImportarXml replaces it with the deserialized object.
        /// </summary>
        private AlteracaoCadastro _alteracaoCadastro = null;
        private FormularioCadastralNegocios _formularioCadastralNegocios = null;
        private AnexoDocumentoNegocios _anexoDocumentoNegocios = null;

        /// <summary>
        /// Cleared at the start of each required-field check and set to "A" or "I" just before it
        /// throws; read by RetornarTipoExcecao.
        /// </summary>
        private string _tipoExcecao = string.Empty;

        /// <summary>
        /// Key of the document being edited; ImportarXml overwrites it with the number it receives.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// These relation fields are copied onto an attachment in Salvar when none is stored yet
        /// and validar is true; the first constructor leaves them empty.
        /// </summary>
        private string _numeroQuadroRelacionado = string.Empty;
        private string _numeroCampoRelacionado = string.Empty;
        private string _numeroGrupoRelacionado = string.Empty;
        private string _numeroItemTextoLivre = string.Empty;
        private string _numeroSubCampo = string.Empty;
        /// <summary>
        /// A non-zero value lets Salvar fill a new form with the company data found under this
        /// registration number.
        /// </summary>
        private int _numeroSequencialRegistroNorrovio = 0;
        /// <summary>
        /// True by default; only ImportarXml sets it to false, which makes Salvar skip saving the
        /// form and the required-field checks.
        /// </summary>
        private bool validar = true;
        /// <summary>
        /// Tag reported by VerificarErros for a required-field failure; the check sets it to
        /// "1_1_8_2" in its "A" case, and the value then stays for later calls.
        /// </summary>
        private string tagCampoObrigatorio = "1_1_8_1";

        #endregion ATRIBUTOS

        #region CONSTRUTORES

        /// <summary>
        /// Loads the saved form and the full attachment list of the document.
        /// </summary>
        public FormularioAlteracaoCadastroNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _alteracaoCadastro = new AlteracaoCadastro();
            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento);
            _anexoDocumentoNegocios = new AnexoDocumentoNegocios();

            _alteracaoCadastro.FormularioCadastral = _formularioCadastralNegocios.RetornarFormularioCadastral();
            _alteracaoCadastro.AnexosDocumento = _anexoDocumentoNegocios.Listar(numeroSequencialDocumento);

        }

        /// <summary>
        /// Builds an attachment service scoped to one quadro, campo, grupo, free-text item and
        /// sub-field, and adds only the attachment it returns to the list.
        /// </summary>
        public FormularioAlteracaoCadastroNegocios(long numeroSequencialDocumento, string numeroQuadroRelacionado,
                                                   string numeroCampoRelacionado, string numeroGrupoRelacionado,
                                                   string numeroItemTextoLivre, string numeroSubCampo, int numeroSequencialRegistroNorrovio)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _numeroQuadroRelacionado = numeroQuadroRelacionado;
            _numeroCampoRelacionado = numeroCampoRelacionado;
            _numeroGrupoRelacionado = numeroGrupoRelacionado;
            _numeroItemTextoLivre = numeroItemTextoLivre;
            _numeroSubCampo = numeroSubCampo;
            _numeroSequencialRegistroNorrovio = numeroSequencialRegistroNorrovio;

            _alteracaoCadastro = new AlteracaoCadastro();
            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento);
            _anexoDocumentoNegocios = new AnexoDocumentoNegocios(numeroSequencialDocumento,
                                                                    numeroQuadroRelacionado, numeroCampoRelacionado,
                                                                    numeroGrupoRelacionado, numeroItemTextoLivre,
                                                                    numeroSubCampo);

            _alteracaoCadastro.FormularioCadastral = _formularioCadastralNegocios.RetornarFormularioCadastral();
            _alteracaoCadastro.AnexosDocumento.Add(_anexoDocumentoNegocios.RetornarAnexoDocumento());

        }

        #endregion CONSTRUTORES

        #region METODOS PUBLICOS

        /// <summary>
        /// Seleciona o AnexoDocumento
        /// </summary>
        public List<AnexoDocumento> SelecionarAnexoDocumento()
        {
            try
            {
                // Returns the live list, so changes made by the caller are what Salvar later
                // writes.
                return _alteracaoCadastro.AnexosDocumento;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Retorna o caminho do sistema do arquivo AnexoDocumento
        /// </summary>
        public string ObtemPathSistemaAnexoDocumento()
        {
            try
            {
                return _anexoDocumentoNegocios.ObtemPathSistema();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Retornar o nome do AnexoDocumento
        /// </summary>
        public string ObtemNomeArquivoAnexoDocumento()
        {
            try
            {
                return _anexoDocumentoNegocios.RetornarNomeArquivoAnexoDocumento();
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Verifica se é o mesmo arquivo e caso seja retorna true, caso não retorna false
        /// </summary>
        /// <param name="path">path do arquivo selecionado</param>
        /// <param name="nomeArquivo">nome do arquivo selecionado</param>
        /// <param name="arquivoOriginalBanco">arquivo original salvo no banco</param>
        public bool ValidaArquivoAnexoDocumento(string path, string nomeArquivo, AnexoDocumento arquivoOriginalBanco)
        {
            try
            {
                return _anexoDocumentoNegocios.ValidaArquivoAnexoDocumento(path, nomeArquivo, arquivoOriginalBanco);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Atualizar o formulario cadastral passando o numero documento referente
        /// </summary>
        public void AtualizarFormularioCadastral(FormularioCadastral formularioCadastral, FormularioCadastral formularioCadastralAnterior)
        {
            try
            {
                // The form service is replaced by one built from the form's document and NORROVIO
                // registration number, so later calls such as Salvar use this new instance;
                // CompanhiaAberta must be a RegistroNorrovio or the cast throws.
                _formularioCadastralNegocios = new FormularioCadastralNegocios(formularioCadastral.Documento.NumeroSequencialDocumento, ((RegistroNorrovio)formularioCadastral.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                // Both the new and the previous form are handed over, so the service can work with
                // the two versions.
                _formularioCadastralNegocios.Atualizar(formularioCadastral, formularioCadastralAnterior);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Only the first attachment receives the path; an empty list gets one new attachment, and
        /// a null first slot is replaced before assigning.
        /// </summary>
        public void AtribuirTextoCaminhoArquivoOriginal(string textoCaminhoArquivoOriginal)
        {
            if (_alteracaoCadastro.AnexosDocumento == null)
            {
                _alteracaoCadastro.AnexosDocumento = new List<AnexoDocumento>();
            }

            if (_alteracaoCadastro.AnexosDocumento.Count == 0)
            {
                _alteracaoCadastro.AnexosDocumento.Add(new AnexoDocumento());
            }
            else
            {
                if (_alteracaoCadastro.AnexosDocumento[0] == null)
                {
                    _alteracaoCadastro.AnexosDocumento[0] = new AnexoDocumento();
                }
            }

            _alteracaoCadastro.AnexosDocumento[0].TextoCaminhoArquivoOriginal = textoCaminhoArquivoOriginal;
        }

        public void SalvaArquivoOriginalPathSistema(string nomeArquivoOriginal, string nomeArquivoAnexoDocumento)
        {
            // Delegates directly, with no check that any attachment exists in memory.
            _anexoDocumentoNegocios.SalvaArquivoOriginalPathSistema(nomeArquivoOriginal, nomeArquivoAnexoDocumento);
        }

        public string RetornarTipoExcecao()
        {
            return _tipoExcecao;
        }

        /// <summary>
        /// With validar true, the form is saved, required fields are checked, the stored attachments
        /// are deleted, and the form is saved again before re-inserting attachments. With
        /// validar false, only the attachments are deleted and re-inserted, and no checks run.
        /// </summary>
        public void Salvar()
        {
            try
            {
                if (validar)
                {
                    // The form saved for this document, or null if none is saved yet.
                    FormularioCadastral formularioCadastral = _formularioCadastralNegocios.Selecionar(_numeroSequencialDocumento);
                    FormularioCadastral formulario = new FormularioCadastral();

                    // With no saved form, a new one gets the company's name, CNPJ, NORROVIO code and
                    // status from the NORROVIO registration number, if that number is set and the
                    // company is found.
                    if (formularioCadastral == null)
                    {
                        if (_numeroSequencialRegistroNorrovio != 0)
                        {
                            CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                            CompanhiaAberta companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(_numeroSequencialRegistroNorrovio);

                            if (companhiaAberta != null)
                            {
                                formulario.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = companhiaAberta.NomeRazaoSocialCompanhiaAberta;
                                formulario.CompanhiaAberta.NumeroCnpjCompanhiaAberta = companhiaAberta.NumeroCnpjCompanhiaAberta;
                                ((RegistroNorrovio)formulario.CompanhiaAberta).CodigoNorrovio = ((RegistroNorrovio)companhiaAberta).CodigoNorrovio;
                                formulario.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = companhiaAberta.CodigoSituacaoRegistroNorrovio;
                                formulario.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = companhiaAberta.CodigoSituacaoCompanhiaAberta;
                            }
                        }
                    }
                    else
                    {
                        formulario = formularioCadastral;
                    }

                    // Whether loaded or new, the form is tied to this document before saving.
                    formulario.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                    _formularioCadastralNegocios.AtribuirFormularioCadastral(formulario);
                    // The form is saved before the required-field checks, so it stays saved even
                    // if a check throws.
                    _formularioCadastralNegocios.Salvar();

                    // This runs before deletion, so a validation failure leaves the stored
                    // attachments in place; _tipoExcecao records "A" or "I" for the
                    // caller.
                    foreach (AnexoDocumento anexoDocumento in _alteracaoCadastro.AnexosDocumento)
                    {
                        ValidarCamposObrigatorios(anexoDocumento);
                    }

                    #region Apagar AnexoDocumento antes de inserir o novo
                    if (_alteracaoCadastro.AnexosDocumento != null)
                    {
                        foreach (AnexoDocumento anexoDocumento in _alteracaoCadastro.AnexosDocumento)
                        {
                            _anexoDocumentoNegocios.Excluir(anexoDocumento);
                        }
                    }
                    #endregion

                    #region Inserir
                    // Selecting again after the first save normally finds that saved form, which
                    // then replaces the in-memory FormularioCadastral before the second save.
                    formularioCadastral = _formularioCadastralNegocios.Selecionar(_numeroSequencialDocumento);
                    if (formularioCadastral == null)
                    {
                        if (_numeroSequencialRegistroNorrovio != 0)
                        {
                            CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                            CompanhiaAberta companhiaAberta = companhiaAbertaNegocios.SelecionarCompanhia(_numeroSequencialRegistroNorrovio);

                            if (companhiaAberta != null)
                            {
                                _alteracaoCadastro.FormularioCadastral.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = companhiaAberta.NomeRazaoSocialCompanhiaAberta;
                                _alteracaoCadastro.FormularioCadastral.CompanhiaAberta.NumeroCnpjCompanhiaAberta = companhiaAberta.NumeroCnpjCompanhiaAberta;
                                ((RegistroNorrovio)_alteracaoCadastro.FormularioCadastral.CompanhiaAberta).CodigoNorrovio = ((RegistroNorrovio)companhiaAberta).CodigoNorrovio;
                                _alteracaoCadastro.FormularioCadastral.CompanhiaAberta.CodigoSituacaoRegistroNorrovio = companhiaAberta.CodigoSituacaoRegistroNorrovio;
                                _alteracaoCadastro.FormularioCadastral.CompanhiaAberta.CodigoSituacaoCompanhiaAberta = companhiaAberta.CodigoSituacaoCompanhiaAberta;
                            }
                        }
                    }
                    else
                    {
                        _alteracaoCadastro.FormularioCadastral = formularioCadastral;
                    }
                    _formularioCadastralNegocios.AtribuirFormularioCadastral(_alteracaoCadastro.FormularioCadastral);
                    // Reached only when every attachment passed the checks and the stored
                    // attachments were deleted.
                    _formularioCadastralNegocios.Salvar();
                    #endregion
                }
                else
                {
                    // Without validation the form is left untouched and only the stored
                    // attachments are removed before re-insertion.
                    if (_alteracaoCadastro.AnexosDocumento != null)
                    {
                        foreach (AnexoDocumento anexoDocumento in _alteracaoCadastro.AnexosDocumento)
                        {
                            _anexoDocumentoNegocios.Excluir(anexoDocumento);
                        }
                    }
                }

                if (_alteracaoCadastro.AnexosDocumento != null)
                {
                    #region Inserir

                    foreach (AnexoDocumento anexoDocumento in _alteracaoCadastro.AnexosDocumento)
                    {
                        // Each attachment is tied to this document before saving, including ones
                        // that came from a deserialized file.
                        anexoDocumento.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

                        // Looks up the attachment already known to the attachment service; with
                        // none found and validar true, the relation fields from the constructor
                        // are copied onto the new attachment.
                        AnexoDocumento anexoDocumentoBase = _anexoDocumentoNegocios.Selecionar();
                        if (anexoDocumentoBase == null && validar)
                        {
                            anexoDocumento.NumeroQuadroRelacionado = _numeroQuadroRelacionado;
                            anexoDocumento.NumeroCampoRelacionado = _numeroCampoRelacionado;
                            anexoDocumento.NumeroGrupoRelacionado = _numeroGrupoRelacionado;
                            anexoDocumento.NumeroItemTextoLivre = _numeroItemTextoLivre;
                            anexoDocumento.NumeroSubCampo = _numeroSubCampo;
                        }

                        // The service holds one attachment at a time, so each one is assigned and
                        // then saved inside the loop.
                        _anexoDocumentoNegocios.AtribuirAnexoDocumento(anexoDocumento);
                        _anexoDocumentoNegocios.Salvar();
                    }

                    #endregion
                }
                else
                {
                    // With no attachment list, the service is given null and Salvar is still
                    // called.
                    _anexoDocumentoNegocios.AtribuirAnexoDocumento(null);
                    _anexoDocumentoNegocios.Salvar();
                }

            }
            catch (Exception) { throw; }
        }

        #endregion METODOS PUBLICOS

        #region METODOS PRIVADOS

        private void ValidarCamposObrigatorios(AnexoDocumento anexoDocumento)
        {
            // Reset first, so a passing check leaves no code from an earlier failure.
            _tipoExcecao = string.Empty;

            // The check compares this indicator with the presence of the original file path:
            // non-zero with no path throws with "A", and zero with a path throws with "I".
            int indicadorSituacaoAcaoJudicialAdministrativa = 0;
            string textoCaminhoArquivoOriginal = string.Empty;
            if (_alteracaoCadastro.FormularioCadastral != null)
            {
            }

            if (anexoDocumento != null)
            {
                // A null attachment keeps the path empty.
                textoCaminhoArquivoOriginal = anexoDocumento.TextoCaminhoArquivoOriginal;
            }

            if (indicadorSituacaoAcaoJudicialAdministrativa != 0 && string.IsNullOrEmpty(textoCaminhoArquivoOriginal))
            {
                _tipoExcecao = "A";
                // Only this case changes the reported tag; the "I" case keeps whatever tag is
                // already in the field.
                tagCampoObrigatorio = "1_1_8_2";
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else
            {
                if (indicadorSituacaoAcaoJudicialAdministrativa == 0 && !string.IsNullOrEmpty(textoCaminhoArquivoOriginal))
                {
                    _tipoExcecao = "I";
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }

        #endregion METODOS PRIVADOS

        #region METODOS ABSTRATOS

        public AlteracaoCadastro RetornarAlteracaoCadastro()
        {
            return _alteracaoCadastro;
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            string caminho = caminhoArquivo;
            // The XML goes to caminhoArquivo\FormularioAlteracaoCadastro.xml, and the attachment
            // files are copied into the same folder.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_alteracaoCadastro != null)
            {
                Torvazo.Formularios.Utilidades.Serializador.SerializarXml<AlteracaoCadastro>(_alteracaoCadastro, caminhoArquivo);

                FileInfo fileInfo = null;

                // Each attachment's original file is copied next to the XML under its own file
                // name.
                foreach (AnexoDocumento anexo in _alteracaoCadastro.AnexosDocumento)
                {
                    fileInfo = new FileInfo(anexo.TextoCaminhoArquivoOriginal);

                    // A file already at the destination path (compared as full paths, ignoring
                    // case) is skipped, since deleting it would remove the source.
                    if (string.Equals(fileInfo.FullName, Path.GetFullPath(caminho + "\\" + fileInfo.Name), StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // File.Copy without overwrite throws when the target exists, so any older file
                    // of that name is deleted first.
                    if (File.Exists(caminho + "\\" + fileInfo.Name))
                    {
                        File.Delete(caminho + "\\" + fileInfo.Name);
                    }

                    File.Copy(fileInfo.FullName, caminho + "\\" + fileInfo.Name);
                }
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Folder where the system keeps attachment files; imported files are copied there.
            string caminhoPath = ObtemPathSistemaAnexoDocumento();

            string caminho = caminhoArquivo + "\\";
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // parametros[0] must hold the document number as text readable in Idioma.Cultura; a
            // missing or non-numeric value throws before any file is read.
            int numeroDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            _numeroSequencialDocumento = numeroDocumento;

            AlteracaoCadastro obj = null;
            try
            {
                obj = Serializador.DeserializarXml<AlteracaoCadastro>(caminhoArquivo);

                if (obj != null)
                {
                    _alteracaoCadastro = obj;

                    DocumentoNegocios _documentoNegocios = new DocumentoNegocios();
                    // The document is reloaded from the database instead of trusting the one in
                    // the XML.
                    _alteracaoCadastro.FormularioCadastral.Documento = _documentoNegocios.Selecionar(numeroDocumento);

                    // Type 2 turns off validation, so Salvar then only deletes and re-inserts
                    // attachments.
                    if (_alteracaoCadastro.FormularioCadastral.Documento != null && _alteracaoCadastro.FormularioCadastral.Documento.CodigoTipoDocumento == 2)
                    {
                        validar = false;
                    }

                    // The record is saved before the attachment files are copied, so a copy
                    // failure leaves the data saved.
                    Salvar();

                    FileInfo fileInfo = null;
                    string[] arquivos = null;

                    foreach (AnexoDocumento anexo in _alteracaoCadastro.AnexosDocumento)
                    {
                        anexo.Documento.NumeroSequencialDocumento = numeroDocumento;

                        fileInfo = new FileInfo(anexo.TextoCaminhoArquivoOriginal);
                        // Every file in the import folder whose name contains the attachment's
                        // file name matches; for "doc.pdf" this includes "doc.pdf" and
                        // "old_doc.pdf".
                        arquivos = Directory.GetFiles(caminho, "*" + fileInfo.Name + "*");

                        if (arquivos.Length > 0)
                        {
                            foreach (string nomeArquivo in arquivos)
                            {
                                if (File.Exists(caminhoPath + "\\" + fileInfo.Name))
                                {
                                    File.Delete(caminhoPath + "\\" + fileInfo.Name);
                                }

                                // Each match is copied under the same target name, so with several
                                // matches the last one copied is the file that remains.
                                File.Copy(nomeArquivo, caminhoPath + "\\" + fileInfo.Name);
                            }
                        }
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

            // Always null; the imported record is reached through RetornarAlteracaoCadastro.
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

        public override IList<Validador> VerificarErros()
        {
            IList<Validador> validador = new List<Validador>();
            Validador erro = null;
            // Error types are looked up under group "1_1_8" for this document.
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios("1_1_8", _numeroSequencialDocumento);

            #region AlteracaoCadastro validation

            foreach (AnexoDocumento anexoDocumento in _alteracaoCadastro.AnexosDocumento)
            {
                try
                {
                    anexoDocumento.TextoCaminhoArquivoOriginal = anexoDocumento.TextoCaminhoArquivoOriginal;
                }
                catch (Exception e2)
                {
                    // A failure here is reported on tag "1_1_8_2": as informative when the path is
                    // blank and as an error otherwise.
                    erro = new Validador();
                    erro.TagCampo = "1_1_8_2";
                    erro.MensagemExcecao = e2.Message;
                    erro.OrigemExcecao = "FormularioAlteracaoCadastro";
                    if (anexoDocumento.TextoCaminhoArquivoOriginal.Trim() == "")
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao("1_1_8_2", TipoVerificacaoErro.INFORMATIVO);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao("1_1_8_2", TipoVerificacaoErro.ERRO);
                    }
                    validador.Add(erro);
                }

                try
                {
                    // Runs the same check as Salvar, but turns a failure into a Validador entry
                    // instead of stopping, so every attachment is checked.
                    ValidarCamposObrigatorios(anexoDocumento);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    // tagCampoObrigatorio is read after the check threw, so the entry carries the
                    // tag that the check set for its case.
                    erro.TagCampo = tagCampoObrigatorio;
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "FormularioAlteracaoCadastro";
                    erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(tagCampoObrigatorio, TipoVerificacaoErro.ERRO);
                    validador.Add(erro);
                }
            }

            #endregion AlteracaoCadastro validation

            // An empty list means no attachment produced an error.
            return validador;
        }

        #endregion METODOS ABSTRATOS
    }
}
