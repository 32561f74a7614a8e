/*
 * Loads, edits, saves, imports and exports the financial statement form of one document. A
 * constructor fetches the document and its stored form, and they stay in two fields. The Atribuir
 * methods change that in-memory form and raise a change flag. Salvar writes the form through the
 * data layer and clears the flag. ImportarXml reads a form from an XML file and saves it under the
 * given document number, while ExportarXml writes it out under a file name chosen by the document
 * type. The Listar methods return domain option lists, using a domain version taken from the
 * loaded document.
 */
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// One instance works on one form: _formularioDemonstracaoFinanceira is the object that Salvar
    /// writes and ExportarXml serializes, and _documento is the document it belongs to.
    /// </summary>
    [Serializable]
    public class FormularioDemonstracaoFinanceiraNegocios : NegociosBase
    {
        private const string ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA =
            "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA =
            "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        private const string ASSINATURA_DOCUMENTO =
            "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML_ITR = "FormularioDemonstracaoFinanceiraITR.xml";
        private const string NOME_ARQUIVO_XML_DFP = "FormularioDemonstracaoFinanceiraDFP.xml";

        /// <summary>
        /// Stays null after the parameterless constructor, so ExportarXml, SelecionarSiglas and the
        /// three-argument ListarDominios need one of the document-loading constructors first. The
        /// four-argument ListarDominios checks for null itself.
        /// </summary>
        private Documento _documento;
        private FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira = null;
        /// <summary>
        /// Set by the Atribuir methods when a new value differs from the current one, and cleared
        /// only when Salvar completes. If Salvar throws, the flag keeps its value.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// While this is true, the Atribuir methods store values without raising _houveAlteracao.
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// The onlyEnet flag is passed to the document lookup. It also decides whether the latest
        /// executable version is attached to the document.
        /// </summary>
        public FormularioDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            _documento = new Documento();
            var documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumento, onlyEnet);

            // The version is attached only when onlyEnet is false and a document was found. With
            // onlyEnet true, the document keeps whatever version the lookup gave it.
            if (!onlyEnet && _documento != null)
            {
                using (var versaoExecutavelSistema = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    _documento.VersaoExecutavelSistema = versaoExecutavelSistema.SelecionarUltimaVersao();
                }
            }

            _formularioDemonstracaoFinanceira =
                Selecionar(numeroSequencialDocumento);
            if (_formularioDemonstracaoFinanceira == null)
            {
                _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            }
            // The company type is read from the stored form before its Documento is replaced by
            // _documento. Without this step, the type saved with the form would be lost when the
            // form is pointed at the freshly loaded document.
            int tipoEmpresa = _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
            if (_documento == null)
            {
                _documento = new Documento();
            }
            _formularioDemonstracaoFinanceira.Documento = _documento;
            _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = tipoEmpresa;
        }

        /// <summary>
        /// Works like the onlyEnet constructor, except that the latest executable version is
        /// attached whenever the document is found.
        /// </summary>
        public FormularioDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento)
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            _documento = new Documento();
            var documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumento);
            // The if has no braces and guards the whole using statement, so no data object is
            // opened when the document is missing.
            if (_documento != null)
            using (var versaoExecutavelSistema = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
            {
                _documento.VersaoExecutavelSistema = versaoExecutavelSistema.SelecionarUltimaVersao();
            }
            _formularioDemonstracaoFinanceira =
                Selecionar(numeroSequencialDocumento);
            if (_formularioDemonstracaoFinanceira == null)
            {
                _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            }
            int tipoEmpresa = _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
            if (_documento == null)
                _documento = new Documento();
            _formularioDemonstracaoFinanceira.Documento = _documento;
            _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = tipoEmpresa;
        }
        /// <summary>
        /// Builds an empty form with no document, for callers that fill everything in through the
        /// Atribuir methods.
        /// </summary>
        public FormularioDemonstracaoFinanceiraNegocios()
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
        }

        /// <summary>
        /// The caminhoArquivo argument is a folder, and a backslash plus the file name is appended
        /// to it. Nothing is written when the form is null.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Only the ITR document type gets the ITR file name. Every other type code falls back
            // to the DFP name.
            if (_documento.CodigoTipoDocumento == (int)TipoDocumento.ITR)
            {
                caminhoArquivo += @"\" + NOME_ARQUIVO_XML_ITR;
            }
            else
            {
                caminhoArquivo += @"\" + NOME_ARQUIVO_XML_DFP;
            }

            if (_formularioDemonstracaoFinanceira != null)
            {
                var companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
                Serializador.SerializarXml<FormularioDemonstracaoFinanceira>(_formularioDemonstracaoFinanceira, caminhoArquivo);
            }
        }

        /// <summary>
        /// Imports a form from XML and saves it at once. The return value is always null, and
        /// errors come back as exceptions.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" is taken as a file path that must exist. Any other path
            // is taken as a folder, where the ITR file name is tried before the DFP one. If
            // neither file exists, the same empty-object exception is thrown.
            if (caminhoArquivo.Contains(".xml"))
            {
                if (!File.Exists(caminhoArquivo))
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            else
            {
                if (File.Exists(caminhoArquivo + @"\" + NOME_ARQUIVO_XML_ITR))
                {
                    caminhoArquivo += @"\" + NOME_ARQUIVO_XML_ITR;
                }
                else if (File.Exists(caminhoArquivo + @"\" + NOME_ARQUIVO_XML_DFP))
                {
                    caminhoArquivo += @"\" + NOME_ARQUIVO_XML_DFP;
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }

            // The first extra parameter is the document number, which is turned to text and parsed
            // as an int with the configured culture. A number beyond the int range makes int.Parse
            // throw before anything is read.
            var numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = null;
            try
            {
                if (File.Exists(caminhoArquivo))
                {
                    formularioDemonstracaoFinanceira = Serializador.DeserializarXml<FormularioDemonstracaoFinanceira>(caminhoArquivo);
                    if (formularioDemonstracaoFinanceira != null)
                    {
                        _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
                        // The number stored in the file is ignored, and the imported form is bound
                        // to the target document's number instead.
                        _formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // Codes above 9 are reset to 1, and codes of 9 or less are kept. For
                        // example, a criterion of 12 becomes 1, while 9 stays 9.
                        if (_formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao > 9L)
                            _formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao = 1L;
                        if (_formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo > 9)
                            _formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo = 1;
                        // Saving inserts or updates the form for the target document and marks
                        // that document's pending state, as Salvar does.
                        Salvar();
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }

            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
          
            // The file is read first (the ITR name before the DFP one, as ImportarXml picks them),
            // and only then is the stored form for this document deleted and the file imported, so
            // a missing or invalid file leaves the stored form in place.
            string caminhoLeitura = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + @"\" + (File.Exists(caminhoArquivo + @"\" + NOME_ARQUIVO_XML_ITR) ? NOME_ARQUIVO_XML_ITR : NOME_ARQUIVO_XML_DFP);
            if (Serializador.DeserializarXml<FormularioDemonstracaoFinanceira>(caminhoLeitura) == null)
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            using (var dados = new FormularioDemonstracaoFinanceiraDados(
                  Database,
                  ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
            {
                // Deletion is keyed by the document number alone, so a new entity with only that
                // number set is enough.
                FormularioDemonstracaoFinanceira f = new FormularioDemonstracaoFinanceira();
                f.Documento.NumeroSequencialDocumento = numeroSequencialDocto;
                dados.Excluir(f);
            }
            // ImportarXml repeats the path choice and the read, then inserts the form, because no
            // stored form is left for this number.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }
     

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Looks the form up by its document number to choose between an insert and an update. The
        /// old row is passed to Atualizar together with the new form.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (var formularioDemonstracaoFinanceiraDados = new FormularioDemonstracaoFinanceiraDados(
                    Database,
                    ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    FormularioDemonstracaoFinanceira fDemoFin = new FormularioDemonstracaoFinanceira();
                    fDemoFin = formularioDemonstracaoFinanceiraDados.Selecionar(_formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);

                    if (fDemoFin == null)
                    {
                        formularioDemonstracaoFinanceiraDados.Salvar(_formularioDemonstracaoFinanceira);
                    }
                    else
                    {
                        formularioDemonstracaoFinanceiraDados.Atualizar(_formularioDemonstracaoFinanceira, fDemoFin);
                    }
                }

                using (var documentoDados = new DocumentoDados(
                    Database,
                    ASSINATURA_DOCUMENTO))
                {
                    // The pending update for the document runs only after the form write succeeds.
                    // An exception in either step leaves the change flag set.
                    documentoDados.AtualizarPendenciaDocumento(true, false,
                        _formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento);
                }
      
                _houveAlteracao = false;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// A new data object is opened for each call and disposed before the method returns. Null
        /// comes back when no form is stored for the number.
        /// </summary>
        public FormularioDemonstracaoFinanceira Selecionar(long numeroSequencialDocumento)
        {
            try
            {
                using (var formularioDemonstracaoFinanceiraDados = new FormularioDemonstracaoFinanceiraDados(
                  Database,
                  ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    return formularioDemonstracaoFinanceiraDados.Selecionar(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Every Atribuir setter follows the same pattern: the change flag is raised only outside
        /// initial loading and only when the value differs, and the new value is always stored.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        public void AtribuirNomeRazaoSocialCompanhiaAberta(string nomeRazaoSocialCompanhiaAberta)
        {
        }

        public void AtribuirNumeroCnpjCompanhiaAberta(string numeroCnpjCompanhiaAberta)
        {
        }



        public void AtribuirTipoEmpresa(int tipoEmpresa)
        {
            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa != tipoEmpresa)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = tipoEmpresa;
        }

        public void AtribuirCodigoSituacaoCompanhiaAberta(int codigoSituacaoCompanhiaAberta)
        {
        }

        public void AtribuirCodigoEspecieControleAcionario(int codigoEspecieControleAcionario)
        {
        }

        public void AtribuirCodigoSetorAtividadeEmpresa(int codigoSetorAtividadeEmpresa)
        {
        }

        public void AtribuirDescricaoAtividadePrincipalEmpresa(string descricaoAtividadePrincipalEmpresa)
        {
        }

        public void AtribuirCodigoTipoRelatorioRevisaoEspecial(int codigoTipoRelatorioRevisaoEspecial)
        {
            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial != codigoTipoRelatorioRevisaoEspecial)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial = codigoTipoRelatorioRevisaoEspecial;
        }

        public int RetornarCodigoTipoRelatorioRevisaoEspecial()
        {
            return _formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial;
        }

        public void AtribuirCodigoTipoDemonstrativo(int codigoTipoDemonstrativo)
        {
            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo != codigoTipoDemonstrativo)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo = codigoTipoDemonstrativo;
        }

        /// <summary>
        /// Converts a checkbox state into a domain code. When checked, the method takes the first
        /// ListarModalidade option whose sigla equals the "LS" app setting. When unchecked, it
        /// takes the first option whose sigla matches the "NaoSeAplica" setting. If nothing
        /// matches, including a missing setting, which reads as null, the code stored is 0. The
        /// codigoTipoDF argument is not read.
        /// </summary>
        public void AtribuirCodigoTipoDemonstrativo(bool checado, int codigoTipoDF)
        
        {
            int tipoDominio = 0;

            foreach (var det in ListarModalidade())
            {
                if (checado)
                {
                    if (det.SiglaOpcaoDominio == ConfigurationManager.AppSettings["LS"])
                    {
                        tipoDominio = det.Dominio.CodigoOpcao;                        
                        break;
                    }
                }
                else
                {
                    // Only the lowercase 'ã' is replaced before the compare. For example, a sigla
                    // "Não" is compared as "Nao", while "NÃO" stays unchanged.
                    if (det.SiglaOpcaoDominio.Replace('ã', 'a') == ConfigurationManager.AppSettings["NaoSeAplica"])
                    {
                        tipoDominio = det.Dominio.CodigoOpcao;                      
                        break;

                    }
                }
            }

            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo != tipoDominio)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo = tipoDominio;
        }

        public FormularioDemonstracaoFinanceira RetornarEntidadePreenchida()
        {
            return _formularioDemonstracaoFinanceira;
        }

        public int RetornarTipoEmpresa()
        {
            return _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa;
        }

        /// <summary>
        /// Copies the stored form of an old document onto a new document number and saves it. If
        /// the old form is missing, nothing is changed or saved.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            FormularioDemonstracaoFinanceira novoFormulario = Selecionar(numeroSequencialDocumentoNovo);

            FormularioDemonstracaoFinanceira formularioAntigo = Selecionar(numeroSequencialDocumentoAntigo);

            if (formularioAntigo != null)
            {
                // The new form takes over the old form's Documento object, including its company
                // data, and that object is then renumbered to the new document.
                novoFormulario.Documento = formularioAntigo.Documento;
                novoFormulario.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                // For a new version, the special review report code carries over. Otherwise it is
                // reset to 0.
                if (novaVersao)
                    novoFormulario.CodigoTipoRelatorioRevisaoEspecial = formularioAntigo.CodigoTipoRelatorioRevisaoEspecial;
                else
                    novoFormulario.CodigoTipoRelatorioRevisaoEspecial = 0;


                // _documento is replaced by a fresh Documento that has only the new number set.
                // Later domain lookups will therefore use the new document's number.
                _documento = new Documento();
                _formularioDemonstracaoFinanceira = novoFormulario;
                _documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                Salvar();
            }
        }

        /// <summary>
        /// Both version arguments given to the domain listing are the current domain version of the
        /// loaded document. Convert.ToInt16 throws if that version number is greater than 32767.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> detalheDominios;
            var dominioNegocios = new DominioNegocios();

            short versaoDominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            detalheDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominioAtual, versaoDominioAtual, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return detalheDominios;
        }

        /// <summary>
        /// When no document is loaded, or the document's number is 0 or below, the active domain
        /// version is used. Otherwise the document's current version is used. The listing service
        /// must return a List, because the result is cast to one.
        /// </summary>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            IList<DetalheDominio> detalheDominios;
            var dominioNegocios = new DominioNegocios();
            short versaoDominio = 0;

            if (_documento == null || _documento.NumeroSequencialDocumento <= 0)
            {
                versaoDominio = Convert.ToInt16(
                    dominioNegocios.RetornarDominioAtivo(
                        tipoDominio).NumeroVersaoDominio.ToString());
            }
            else
            {
                versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            }

            detalheDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return (List<DetalheDominio>)detalheDominios;
        }

        /// <summary>
        /// When no option is found, an empty DetalheDominio is returned, so callers never get null
        /// from this method.
        /// </summary>
        public DetalheDominio SelecionarSiglas(TipoDominio codigoTabelaDominio, int codigoOpcaoDominio)
        {
            var dominioNegocios = new DominioNegocios();

            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)codigoTabelaDominio).NumeroVersaoDominio.ToString());

            var detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominio.ToString(), codigoTabelaDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            if (detalheDominio == null)
            {
                return new DetalheDominio();
            }

            return detalheDominio;
        }

        public IList<DetalheDominio> ListarTipoEmpresa()
        {
            return ListarDominios(0, TipoDominio.DominioTipoEmpresa,
                                     TipoDominio.Vazio, 0);
        }

        public IList<DetalheDominio> ListarTipoSituacao()
        {
            return ListarDominios(0, TipoDominio.Situacao,
                                     TipoDominio.Vazio, 0);
        }

        public IList<DetalheDominio> ListarNatureza()
        {
            return ListarDominios(0, TipoDominio.ControleAcionario,
                                     TipoDominio.Vazio, 0);
        }

        public IList<DetalheDominio> ListarAtividade()
        {
            return ListarDominios(0, TipoDominio.SetorAtividadeEmpresa,
                                     TipoDominio.Vazio, 0);
        }

        /// <summary>
        /// ListarModalidades and ListarModalidade list the same domain type and differ only in the
        /// first argument, 0 here and 1 there. The checkbox setters use ListarModalidade.
        /// </summary>
        public IList<DetalheDominio> ListarModalidades()
        {
            return ListarDominios(0, TipoDominio.DominioReferenciaAgrupamento,
                                     TipoDominio.Vazio, 0);
        }

        public IList<DetalheDominio> ListarTipoModalidade()
        {
            return ListarDominios(1, TipoDominio.TipoFormularioDemonstracaoFinanceira,
                                     TipoDominio.Vazio, 0);
        }

        public IList<DetalheDominio> ListarModalidade()
        {
            return ListarDominios(1, TipoDominio.DominioReferenciaAgrupamento,
                                     TipoDominio.Vazio, 0);
        }

        public IList<DetalheDominio> ListarRelatorio()
        {
            return ListarDominios(1, TipoDominio.OpiniaoAuditor, TipoDominio.Vazio, 0);
        }

        public void AtribuirCodigoTipoCriterioElaboracao(int codigoTipoCriterioElaboracao)
        {
            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao != codigoTipoCriterioElaboracao)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao = codigoTipoCriterioElaboracao;
        }
        /// <summary>
        /// Uses the same checkbox rule as the bool overload of AtribuirCodigoTipoDemonstrativo and
        /// the same ListarModalidade options, but stores the resulting code, or 0 when nothing
        /// matches, as the elaboration criterion.
        /// </summary>
        public void AtribuirCodigoTipoCriterioElaboracao(bool checado, int codigoTipoDF)
        {
            int tipoDominio = 0;

            foreach (var det in ListarModalidade())
            {
                if (checado)
                {
                    if (det.SiglaOpcaoDominio == ConfigurationManager.AppSettings["LS"])
                    {
                        tipoDominio = det.Dominio.CodigoOpcao;
                        break;
                    }
                }
                else
                {
                    if (det.SiglaOpcaoDominio.Replace('ã', 'a') == ConfigurationManager.AppSettings["NaoSeAplica"])
                    {
                        tipoDominio = det.Dominio.CodigoOpcao;
                        break;

                    }
                }
            }

            if (!_carregamentoInicial)
            {
                if (_formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao != tipoDominio)
                    _houveAlteracao = true;
            }

            _formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao = tipoDominio;
        }
    }
}
