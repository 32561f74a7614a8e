/*
 * Loads, edits, saves and moves through XML a securitization form that belongs to a document
 * identified by its sequential number. The numbered constructor reads the document and the form
 * through data classes, and replaces either one with an empty instance when nothing is found. The
 * Atribuir methods set _houveAlteracao only when a value actually changes. Salvar inserts or
 * updates the form, then updates the document's pending state and clears that flag. ImportarXml
 * deserializes a saved file, attaches it to a target document number and calls Salvar. The list
 * methods resolve a domain version from the document, or from the active domain, before listing
 * domain details.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class FormularioSecuritizadoraNegocios : NegociosBase
    {
        /// <summary>
        /// Document the form belongs to; the domain-list methods read its NumeroSequencialDocumento
        /// to pick a domain version.
        /// </summary>
        private Documento _documento;
        private const string ASSINATURA_FORMULARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Both export and import append this name to a folder path with a backslash, so "pasta"
        /// becomes "pasta\FormularioSecuritizadora.xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "FormularioSecuritizadora.xml";
        private FormularioSecuritizadora _formularioSecuritizadora = null;
	    /// <summary>
	    /// Set to true only when an Atribuir method receives a value different from the current
	    /// one, and reset to false only after Salvar completes both of its writes.
	    /// </summary>
	    private bool _houveAlteracao = false;

        /// <summary>
        /// Queries the database twice through Database, once for the document and once for the
        /// form, and never leaves either field null.
        /// </summary>
        public FormularioSecuritizadoraNegocios(long numeroSequencialDocumento)
        {
            _formularioSecuritizadora = new FormularioSecuritizadora();
            _documento = new Documento();

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumento);

            _formularioSecuritizadora = Selecionar(numeroSequencialDocumento);
            
            if (_formularioSecuritizadora == null)
            {
                _formularioSecuritizadora = new FormularioSecuritizadora();
            }
            
            if (_documento == null)
            {
                _documento = new Documento();
            }
            
            // Puts the same Documento instance in the base property and inside the form, so a
            // later AtribuirNumeroSequencialDocumento is visible through both.
            Documento = _documento;
            _formularioSecuritizadora.Documento = _documento;
        }

        /// <summary>
        /// Builds empty objects without touching the database, so domain lists fall back to the
        /// active domain version.
        /// </summary>
        public FormularioSecuritizadoraNegocios()
        {
            _formularioSecuritizadora = new FormularioSecuritizadora();
            _documento = new Documento();
            Documento = _documento;
        }

        #region Override
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            
            // Nothing is written when there is no form.
            if (_formularioSecuritizadora != null)
            {
                Serializador.SerializarXml<FormularioSecuritizadora>(_formularioSecuritizadora, caminhoArquivo);
            }
        }

        public int RetornarTipoEmpresa()
        {
            // For an int-backed enum, GetHashCode returns the member's numeric value.
            return TipoEmpresa.Securitizadora.GetHashCode();
        }

        /// <summary>
        /// Expects parametros[0] to hold the target document number, and returns null even on
        /// success. A missing file throws ValorInvalidoExcecao before parametros is read.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
                if (System.IO.File.Exists(caminhoArquivo + "\\" + NOME_ARQUIVO_XML))
                {
                    caminhoArquivo = (caminhoArquivo + "\\" + NOME_ARQUIVO_XML);
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }

                // A missing parameter, a non-numeric value or one beyond int range throws here,
                // before any deserialization.
                int numeroSequencialDocumento =
                    int.Parse(parametros[0].ToString(), Idioma.Cultura
                        );
                FormularioSecuritizadora formularioSecuritizadora = null;

            try
            {
                if (System.IO.File.Exists(caminhoArquivo))
                {
					formularioSecuritizadora = Serializador.DeserializarXml<FormularioSecuritizadora>(caminhoArquivo);

                    if (formularioSecuritizadora != null)
                    {
                        _formularioSecuritizadora = formularioSecuritizadora;
                        // Replaces the number stored in the XML with the target one, so Salvar
                        // inserts or updates against the target document and not the exported one.
                        _formularioSecuritizadora.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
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
                // Rethrows with the original stack; callers see deserialization and persistence
                // exceptions unchanged.
                throw;
            }

            return null;
        }

        /// <summary>
        /// Always throws; this form has no framed import.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Always throws, so callers cannot use it to validate this form.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region CRUD
        /// <summary>
        /// Chooses insert or update by first selecting an existing row for the form's document
        /// number: a null result leads to Salvar, anything else to Atualizar.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (FormularioSecuritizadoraDados formularioSecuritizadoraDados = new FormularioSecuritizadoraDados(Database,ASSINATURA_FORMULARIO_FSE))
                {
                    FormularioSecuritizadora formularioSecuritizadoraSelecionado = new FormularioSecuritizadora();
                    formularioSecuritizadoraSelecionado = formularioSecuritizadoraDados.Selecionar(_formularioSecuritizadora.Documento.NumeroSequencialDocumento);

                    if (formularioSecuritizadoraSelecionado == null)
                    {
                        formularioSecuritizadoraDados.Salvar(_formularioSecuritizadora);
                    }
                    else
                    {
                        formularioSecuritizadoraDados.Atualizar(_formularioSecuritizadora);
                    }
                }
                
                // Runs only after the form write succeeds, passing true and false with the same
                // document number. If either block throws, _houveAlteracao keeps its value.
                using (DocumentoDados documentoDados = new DocumentoDados(Database,ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, _formularioSecuritizadora.Documento.NumeroSequencialDocumento);
                }

                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// May return null when no form exists; the numbered constructor depends on this and
        /// substitutes an empty form.
        /// </summary>
        public FormularioSecuritizadora Selecionar(long numeroSequencialDocumento)
        {
            try
            {
                using (FormularioSecuritizadoraDados formularioSecuritizadoraDados = new FormularioSecuritizadoraDados(Database,ASSINATURA_FORMULARIO_FSE))
                {
                    return formularioSecuritizadoraDados.Selecionar(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Atribuir Valores
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            // With the current number 10, passing 10 leaves the flag untouched and passing 11 sets
            // it; the assignment happens in both cases.
            if (_formularioSecuritizadora.Documento.NumeroSequencialDocumento != numeroSequencialDocumento)
            {
                _houveAlteracao = true;
            }
            _formularioSecuritizadora.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        public void AtribuirCodigoTipoPeriodoFormulario(int codigoTipoPeriodoFormulario)
        {
            if (_formularioSecuritizadora.CodigoTipoPeriodoFormulario != codigoTipoPeriodoFormulario)
            {
                _houveAlteracao = true;
            }
            _formularioSecuritizadora.CodigoTipoPeriodoFormulario = codigoTipoPeriodoFormulario;
        }
        #endregion

        #region Retornar Valores
        public int RetornarCodigoTipoPeriodoFormulario()
        {
            return _formularioSecuritizadora.CodigoTipoPeriodoFormulario;
        }

        public long RetornarNumeroSequencialDocumento()
        {
            return _formularioSecuritizadora.Documento.NumeroSequencialDocumento;
        }

        public FormularioSecuritizadora RetornarEntidadePreenchida()
        {
            return _formularioSecuritizadora;
        }
        #endregion

        #region Reaproveitar
        /// <summary>
        /// Delegates entirely to the securities business class; nothing from this instance's form
        /// or document is used.
        /// </summary>
        public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            ValorMobiliarioSecuritizadoraNegocios _valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();
            _valorMobiliarioSecuritizadoraNegocios.ReaproveitarValorMobiliarioSecuritizadora(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
        }
        #endregion        
        
        #region Métodos Privados
        /// <summary>
        /// Needs _documento to be non-null. The version number goes through ToString and
        /// Convert.ToInt16, which throws OverflowException above 32767. The same version is passed
        /// as both the main and the recursive version.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> detalhesSelecionar;

            DominioNegocios dominioNegocios = new DominioNegocios();
            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            detalhesSelecionar = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
            
            return detalhesSelecionar;
        }

        private List<DetalheDominio> ListarDominios(short versaoDominioRecursiva, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios _dominioNegocios = new DominioNegocios();
            short versaoDominio = 0;

            // Without a document, or with a number of zero or less, the active domain version is
            // used instead of the version recorded for the document.
            if (_documento == null || _documento.NumeroSequencialDocumento <= 0)
            {
                versaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtivo(tipoDominio).NumeroVersaoDominio.ToString());
            }
            else
            {
                versaoDominio = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            }

            IList<DetalheDominio> retorno = _dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursiva, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            // The cast succeeds only if DominioNegocios returns a List<DetalheDominio>; any other
            // IList implementation throws InvalidCastException.
            return (List<DetalheDominio>)retorno;
        }

        /// <summary>
        /// Looks up one domain option under the document's current domain version, passed as text
        /// with two empty strings for the last arguments. It returns an empty DetalheDominio
        /// instead of null when nothing matches.
        /// </summary>
        public DetalheDominio SelecionarSiglas(TipoDominio codigoTabelaDominio, int codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)codigoTabelaDominio).NumeroVersaoDominio.ToString());

            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, versaoDominio.ToString(), codigoTabelaDominio, codigoOpcaoDominio, string.Empty, string.Empty);
            
            if (detalheDominio == null)
            {
                return new DetalheDominio();
            }
            
            return detalheDominio;
        }
        #endregion
        #region Métodos de Lista
        public IList<DetalheDominio> ListarValorMobiliarioSecuritizadora()
        {
            // The four arguments select the overload with the active-domain fallback, using 0 as
            // the recursive version and as the option, and Invalido as the recursive domain.
            return ListarDominios(0, TipoDominio.ALSTVAMBVALORESMOBILIARIOS, TipoDominio.Invalido, 0);
        }

        public IList<DetalheDominio> ListarRegimeFiduciario()
        {
            return ListarDominios(0, TipoDominio.ALSTRGFDREGIMEFIDUCIARIO, TipoDominio.Invalido, 0);
        }

        public IList<DetalheDominio> ListarTipoPeriodoSecuritizadora()
        {
            return ListarDominios(0, TipoDominio.ALSTSCNDSECURITIZADORANEGOCIO, TipoDominio.Invalido, 0);
        }
        #endregion
    }
}
