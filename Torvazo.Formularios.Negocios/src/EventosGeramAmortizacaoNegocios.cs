/*
 * Loads, validates and saves four free-text fields that describe events affecting amortization of
 * a securitized security within a document. The parameterized constructor selects the security and
 * the document, then reads each text through TextoAnexoValorMobiliarioNegocios, keyed by document,
 * security id, group, quadro and a TiposEventosGeramAmortizacao value. The setters record a change
 * and throw ValorInvalidoExcecao on an empty value, and VerificarErros reruns them to turn each
 * failure into a Validador. Salvar writes the four texts back under the same keys, updates the
 * document's pending status and stores the validation. These steps read _documento and the
 * security loaded by the parameterized constructor; with the parameterless one, _documento stays
 * the default instance from its field initializer.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe EventosGeramAmortizacaoNegocios.
    /// </summary>
    [Serializable]
    public class EventosGeramAmortizacaoNegocios : NegociosBase
    {


        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Numero identificacao valor mobiliario</param>
        public EventosGeramAmortizacaoNegocios(long numeroSequencialDocumento,int numeroIdentificacaoValorMobiliario,int numeroGrupo,int numeroQuadro)
        {
            //Selecionar o valor mobiliario securitizadora
            _valorMobiliarioSecuritizadora = new Torvazo.Formularios.Entidades.ValorMobiliarioSecuritizadora();
            // The security is looked up by document sequence number and security id; a missing row
            // yields null, which is handled further down.
            ValorMobiliarioSecuritizadoraNegocios _valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();
            _valorMobiliarioSecuritizadora = _valorMobiliarioSecuritizadoraNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);

            //Recupera o documento
            DocumentoNegocios _documentoNegocios = new DocumentoNegocios();
            // The document is kept because VerificarErros, Salvar and SalvarValidacao read its
            // sequence number and type code.
            _documento = _documentoNegocios.Selecionar(numeroSequencialDocumento);


            // Replacing null with an empty entity keeps the reads of
            // NumeroIdentificacaoValorMobiliario below from throwing. In that case the text
            // lookups use the empty entity's id rather than the constructor argument.
            if (_valorMobiliarioSecuritizadora is null)
            {
                _valorMobiliarioSecuritizadora = new Torvazo.Formularios.Entidades.ValorMobiliarioSecuritizadora();
            }

            // Group and quadro are kept because Salvar rebuilds the text helpers with exactly the
            // same keys used here for loading.
            _numeroGrupo = numeroGrupo;
            _numeroQuadro = numeroQuadro;

            //Recupera o Texto
            _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(numeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoAnaliseDoImpactoDeOutrosEventosPrevistos, 0, "");
            // These four string fields are the in-memory state that the setters, getters,
            // VerificarErros and Salvar all work on.
            _textoAnaliseDoImpactoDeOutrosEventosPrevistos = _textoAnexoValorMobiliarioNegocios.RetornarTexto();

            //Recupera o Texto
            _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(numeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoAnaliseDoImpactoDosDemaisFatosOcorridos, 0, "");
            _textoAnaliseDoImpactoDosDemaisFatosOcorridos = _textoAnexoValorMobiliarioNegocios.RetornarTexto();

            //Recupera o Texto
            _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(numeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoAnaliseDeImpactoDosEventosDePre_Pagamento, 0, "");
            // The enum member TextoAnaliseDeImpactoDosEventosDePre_Pagamento is paired with this
            // field here and again in Salvar; both places must keep the same pairing.
            _textoAnaliseDoImpactoDosEventosDePre_Pagamento = _textoAnexoValorMobiliarioNegocios.RetornarTexto();

            //Recupera o Texto
            _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(numeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoImpactoDosEventosDePre_Pagamento, 0, "");
            _textoImpactoDosEventosDePre_Pagamento = _textoAnexoValorMobiliarioNegocios.RetornarTexto();
            
        }

        /// <summary>
        /// Atribuir Texto
        /// </summary>
        /// <param name="valor">Texto </param>
        public void AtribuirTextoImpactoDosEventosDePre_Pagamento(string valor)
        {
            // The value is compared and stored before it is checked. So an empty value still
            // replaces the old one and marks a change before the exception is thrown. Example: the
            // field holds "abc" and "" is passed; _houveAlteracao becomes true, the field becomes
            // "", and CAMPO_NAO_PREENCHIDO is thrown.
            try
            {
                // The != operator on strings compares by value, so setting the same text again
                // does not mark a change, while null versus "" does.
                if (valor != _textoImpactoDosEventosDePre_Pagamento) _houveAlteracao = true;
                _textoImpactoDosEventosDePre_Pagamento = valor;
                // Both null and "" fail this check; a text of only spaces passes.
                if (string.IsNullOrEmpty(_textoImpactoDosEventosDePre_Pagamento))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                // The same exception object is rethrown, so VerificarErros receives the
                // CAMPO_NAO_PREENCHIDO message in ex.Message.
                throw ex;
            }
        }

        /// <summary>
        /// Atribuir Texto
        /// </summary>
        /// <param name="valor">Texto </param>
        public void AtribuirTextoAnaliseDoImpactoDosEventosDePre_Pagamento(string valor)
        {
            try
            {
                // The same rule as the other setters applies: mark the change, store the value
                // even if empty, then throw CAMPO_NAO_PREENCHIDO on null or "".
                if (valor != _textoAnaliseDoImpactoDosEventosDePre_Pagamento) _houveAlteracao = true;
                _textoAnaliseDoImpactoDosEventosDePre_Pagamento = valor;
                if (string.IsNullOrEmpty(_textoAnaliseDoImpactoDosEventosDePre_Pagamento))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribuir Texto
        /// </summary>
        /// <param name="valor">Texto</param>
        public void AtribuirTextoAnaliseDoImpactoDeOutrosEventosPrevistos(string valor)
        {
            try
            {
                // The value is stored before validation, so a failing call still leaves the empty
                // text in place for Salvar to write.
                if (valor != _textoAnaliseDoImpactoDeOutrosEventosPrevistos) _houveAlteracao = true;
                _textoAnaliseDoImpactoDeOutrosEventosPrevistos = valor;
                if (string.IsNullOrEmpty(_textoAnaliseDoImpactoDeOutrosEventosPrevistos))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Atribuir Texto
        /// </summary>
        /// <param name="valor">Texto</param>
        public void AtribuirTextoAnaliseDoImpactoDosDemaisFatosOcorridos(string valor)
        {
            try
            {
                // The change flag is set only when the new value differs from the current one.
                if (valor != _textoAnaliseDoImpactoDosDemaisFatosOcorridos) _houveAlteracao = true;
                _textoAnaliseDoImpactoDosDemaisFatosOcorridos = valor;
                if (string.IsNullOrEmpty(_textoAnaliseDoImpactoDosDemaisFatosOcorridos))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna Texto
        /// </summary>
        /// <returns>Texto</returns>
        public string RetornarTextoImpactoDosEventosDePre_Pagamento()
        {
            // Returns the value as loaded or last assigned, including an empty value left by a
            // setter that threw.
            return _textoImpactoDosEventosDePre_Pagamento;
        }

        /// <summary>
        /// Retorna Texto
        /// </summary>
        /// <returns>Texto</returns>
        public string RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento()
        {
            return _textoAnaliseDoImpactoDosEventosDePre_Pagamento;
        }

        /// <summary>
        /// Retorna Texto
        /// </summary>
        /// <returns>Texto</returns>
        public string RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos()
        {
            return _textoAnaliseDoImpactoDeOutrosEventosPrevistos;
        }

        /// <summary>
        /// Retorna Texto
        /// </summary>
        /// <returns>Texto</returns>
        public string RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos()
        {
            return _textoAnaliseDoImpactoDosDemaisFatosOcorridos;
        }


        /// <summary>
        /// Construtor
        /// </summary>
        public EventosGeramAmortizacaoNegocios()
        {
            // Only the security is replaced by an empty entity. No texts are loaded, so all four
            // stay null and VerificarErros would report each of them.
            _valorMobiliarioSecuritizadora = new Torvazo.Formularios.Entidades.ValorMobiliarioSecuritizadora();
        }

        public override void ExportarXml(string caminhoArquivo)
        {
        }

        /// <summary>
        /// Importa Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <param name="parametros">Parametros</param>
        /// <returns>lista</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return null;

        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// *Metodo que verifica Erros no formulario
        /// </summary>
        /// <returns>retorna Lista de erros do validador</returns>
        public override IList<Validador> VerificarErros()
        {
            // One Validador is added for each text that is empty, so the list holds between zero
            // and four entries.
            List<Validador> listValidadores = new List<Validador>();
            Validador validador = null;
            ArvoreGrupoQuadroCampoSubCampoNegocios _AvoreNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // tagPagina is resolved from the document and the form name and kept in the field so
            // that SalvarValidacao and ReaproveitarEventosGeramAmortizacao can pass it along after
            // this call.
            tagPagina = _AvoreNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioCadastroEventosGeramAmortizacao");
            // Substring keeps all but the last character of tagPagina, so a tag of length n passes
            // its first n-1 characters. An empty tagPagina would make the length -1 and throw
            // ArgumentOutOfRangeException.
            GrupoQuadroCampoNegocios _GrupoFormulario = new GrupoQuadroCampoNegocios(tagPagina.Substring(0, tagPagina.Length - 1), _documento.NumeroSequencialDocumento);
            // Each setter is rerun with its own current value only for its empty check. Because
            // the value equals the stored one, _houveAlteracao is left unchanged.
            try
            {
                AtribuirTextoImpactoDosEventosDePre_Pagamento(_textoImpactoDosEventosDePre_Pagamento);
            }
            catch (Exception ex)
            {
                validador = new Validador();
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Eventos que geram amortização";
                // The field tag is tagPagina plus a digit: 4, 5, 6 and 7 for the four texts in
                // this order. For a tagPagina of P this gives P4.
                validador.TagCampo = tagPagina + "4";//tag pertencente da instancia
                // The exception type for this field tag is looked up from the group form using the
                // standard verification kind.
                validador.TipoExcecao = _GrupoFormulario.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Padrao);
                listValidadores.Add(validador);
            }
            // Each check has its own try block, so one empty text does not stop the others from
            // being checked and reported.
            try
            {
                AtribuirTextoAnaliseDoImpactoDosEventosDePre_Pagamento(_textoAnaliseDoImpactoDosEventosDePre_Pagamento);
            }
            catch (Exception ex)
            {
                validador = new Validador();
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Eventos que geram amortização";
                validador.TagCampo = tagPagina + "5";//tag pertencente da instancia
                validador.TipoExcecao = _GrupoFormulario.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Padrao);
                listValidadores.Add(validador);
            }

            // The third text gets the field tag suffix 6.
            try
            {
                AtribuirTextoAnaliseDoImpactoDeOutrosEventosPrevistos(_textoAnaliseDoImpactoDeOutrosEventosPrevistos);
            }
            catch (Exception ex)
            {
                validador = new Validador();
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Eventos que geram amortização";
                validador.TagCampo = tagPagina + "6";//tag pertencente da instancia
                validador.TipoExcecao = _GrupoFormulario.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Padrao);
                listValidadores.Add(validador);
            }

            // The fourth text gets the field tag suffix 7.
            try
            {
                AtribuirTextoAnaliseDoImpactoDosDemaisFatosOcorridos(_textoAnaliseDoImpactoDosDemaisFatosOcorridos);
            }
            catch (Exception ex)
            {
                validador = new Validador();
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Eventos que geram amortização";
                validador.TagCampo = tagPagina + "7";//tag pertencente da instancia
                validador.TipoExcecao = _GrupoFormulario.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Padrao);
                listValidadores.Add(validador);
            }
            
            // An empty list means all four texts are filled.
            return listValidadores;
        }

        /// <summary>
        /// Metodo para salvar os dados dos devedores
        /// </summary>
        /// <param name="lista">Lista do devedores a ser salvo</param>
        public void SalvarImportacao(List<IndicacaoDevedorCoobrigado> lista)
        {
        }

        /// <summary>
        /// * Metodo que Salva os Dados da Instancia
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Salvar writes the texts first, then the pending status, then the validation, and
                // clears the change flag last. A helper is built per text with the same key the
                // constructor used, given the current text, and saved.
                _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(_documento.NumeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoAnaliseDoImpactoDeOutrosEventosPrevistos, 0, "");
                _textoAnexoValorMobiliarioNegocios.AtribuirTexto(_textoAnaliseDoImpactoDeOutrosEventosPrevistos);
                _textoAnexoValorMobiliarioNegocios.Salvar();

                _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(_documento.NumeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoAnaliseDoImpactoDosDemaisFatosOcorridos, 0, "");
                _textoAnexoValorMobiliarioNegocios.AtribuirTexto(_textoAnaliseDoImpactoDosDemaisFatosOcorridos);
                _textoAnexoValorMobiliarioNegocios.Salvar();

                _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(_documento.NumeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoAnaliseDeImpactoDosEventosDePre_Pagamento, 0, "");
                _textoAnexoValorMobiliarioNegocios.AtribuirTexto(_textoAnaliseDoImpactoDosEventosDePre_Pagamento);
                _textoAnexoValorMobiliarioNegocios.Salvar();

                _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(_documento.NumeroSequencialDocumento, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _numeroGrupo, _numeroQuadro, (int)TiposEventosGeramAmortizacao.TextoImpactoDosEventosDePre_Pagamento, 0, "");
                _textoAnexoValorMobiliarioNegocios.AtribuirTexto(_textoImpactoDosEventosDePre_Pagamento);
                _textoAnexoValorMobiliarioNegocios.Salvar();

          

                // The data object is opened with the document signature and disposed by the using
                // block after the pending update.
                using (var _dados = new DocumentoDados(Database,ASSINATURA_DOCUMENTO))
                {
                    //Atualiza Pendencia
                    _dados.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }

                // SalvarValidacao runs VerificarErros again, which also recomputes tagPagina from
                // the current document.
                SalvarValidacao();

                // The flag is cleared only when every step above has completed; any exception
                // leaves it true.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception without resetting its stack trace.
                throw;
            }
        }

        public void SalvarValidacao()
        {
            ValidacaoSECNegocios _validacaoSECNegocios = new ValidacaoSECNegocios();
            // Validators are stored only when StatusValidacao returns true; otherwise nothing is
            // written.
            if (_validacaoSECNegocios.StatusValidacao())
            {
                // VerificarErros is the first argument, and C# evaluates arguments left to right,
                // so the tagPagina passed later is the one it just computed.
                _validacaoSECNegocios.SalvarValidadores(this.VerificarErros(), _documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento
 , "FormularioCadastroEventosGeramAmortizacao", tagPagina, _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, 0, 0);
            }
        }

        /// <summary>
        /// *Metodo seleciona uma determinada instancia
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Numero de Identificao do Valor mobiliario </param>
        /// <param name="numeroIdentificacaoDevedor">Numero de identificacao do devedor</param>
        /// <returns></returns>
        public IndicacaoDevedorCoobrigado Selecionar(int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoDevedor)
        {
            try
            {
                // The devedor data object uses the form signature; the using block disposes it
                // after the selected result has been obtained.
                using (var _dados = new IndicacaoDevedorCoobrigadoDados(Database,ASSINATURA_FORMULARIO_FSE))
                {
                    return _dados.Selecionar(numeroIdentificacaoValorMobiliario, numeroIdentificacaoDevedor);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// * Metodo que Selecioan Lista deste Formulario de Acordo com identificador Valor Mobiliairo
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Numero Identificacao Valor Mobiliario</param>
        /// <returns></returns>
        public List<IndicacaoDevedorCoobrigado> Listar(int numeroIdentificacaoValorMobiliario)
        {
            try
            {
                using (var _dados = new IndicacaoDevedorCoobrigadoDados(Database,ASSINATURA_FORMULARIO_FSE))
                {
                    // Returns the list for the given security id straight from the data layer,
                    // with the same signature and disposal as Selecionar.
                    return _dados.Listar(numeroIdentificacaoValorMobiliario);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Metodo que reaproveita os eventos que geram amortizacao, salvando a validacao
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliarioNovo">Numero identificacao do valor mobiliario novo</param>
        /// <param name="numeroIdentificacaoValorMobiliarioAntigo">Numero identificacao do valor mobiliario antigo</param>
        /// <param name="novaVersao">Indica se e nova versao</param>
        /// <param name="numeroSequencialDocumento">Numero Sequencial do Documento</param>
        public void ReaproveitarEventosGeramAmortizacao(int numeroIdentificacaoValorMobiliarioNovo, long numeroIdentificacaoValorMobiliarioAntigo, bool novaVersao, long numeroSequencialDocumento)
        {
            // Validation is saved against the new security id and the given document sequence
            // number, with the document type fixed to FSE. VerificarErros still reads this
            // instance's _documento and texts to build the validators and tagPagina.
            ValidacaoSECNegocios _validacaoSECNegocios = new ValidacaoSECNegocios();
            if (_validacaoSECNegocios.StatusValidacao())
            {
                // As in SalvarValidacao, VerificarErros runs before tagPagina is read as an
                // argument, so the freshly resolved tag is passed.
                _validacaoSECNegocios.SalvarValidadores(this.VerificarErros(), numeroSequencialDocumento, (int)TipoDocumento.FSE
 , "FormularioCadastroEventosGeramAmortizacao", tagPagina, numeroIdentificacaoValorMobiliarioNovo, 0, 0);
            }
        }
        
        //Constantes utilizadas para assinatura
        private const string ASSINATURA_FORMULARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        /// <summary>
        /// ASSINATURA_DOCUMENTO is passed to DocumentoDados in Salvar; ASSINATURA_FORMULARIO_FSE is
        /// passed to IndicacaoDevedorCoobrigadoDados in Selecionar and Listar.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML = "IndicacaoDevedorCoobrigado.xml";


        /// <summary>
        /// Atributo valor Mobliario
        /// </summary>
        private Torvazo.Formularios.Entidades.ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;

        /// <summary>
        /// Variavel Texto Impacto dos eventos de pagamento
        /// </summary>
        private string _textoImpactoDosEventosDePre_Pagamento;

        /// <summary>
        /// Variavel
        /// </summary>
        private string _textoAnaliseDoImpactoDosEventosDePre_Pagamento;

        /// <summary>
        /// Variavel 
        /// </summary>
        private string _textoAnaliseDoImpactoDeOutrosEventosPrevistos;

        /// <summary>
        /// Variavel 
        /// </summary>
        private string _textoAnaliseDoImpactoDosDemaisFatosOcorridos;

        
        /// <summary>
        /// Atributo para saber se houve alteracao
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Propriedade publica que indica se o formulario teve alteracao, afim de salvar stack trace e usuario que concluiu.
        /// </summary>
        public bool HouveAlteracao
        {
            // The setters set this flag to true when a text changes, and Salvar sets it to false
            // after a complete save.
            get { return _houveAlteracao;}
        }

        /// <summary>
        /// Variavel Documento
        /// </summary>
        private Torvazo.Formularios.Entidades.Documento _documento = new Documento();


        /// <summary>
        /// Atributos referentes a classe TextoAnexoValorMobiliarioNegocios
        /// </summary>
        private TextoAnexoValorMobiliarioNegocios _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios();

        /// <summary>
        /// Atributo referente aos grupos
        /// </summary>
        private int _numeroGrupo = 0;

        /// <summary>
        /// Atributo referente aos quadros
        /// </summary>
        private int _numeroQuadro = 0;

        /// <summary>
        /// Atributo referente aos campos
        /// </summary>
        private int _numeroCampo = 0;

        /// <summary>
        /// Atributo referente aos subCampos
        /// </summary>
        private int _numeroSubCampo = 0;

        /// <summary>
        /// tagPagina stays empty until VerificarErros assigns it; SalvarValidacao and
        /// ReaproveitarEventosGeramAmortizacao rely on that call happening first.
        /// </summary>
        private String tagPagina = string.Empty;

    }
}
