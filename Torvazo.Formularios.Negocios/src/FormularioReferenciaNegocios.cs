/*
 * Keeps one FormularioReferencia record in memory, keyed by a document sequence number, and sits
 * between screens and the data-access layer. The numbered constructors load the record, its
 * Documento, and the document's reapresentation reasons and domain controls. Each Atribuir* method
 * validates one field, writes it into the held entity and sets HouveAlteracao unless
 * CarregamentoInicial is on. Each Retornar* method formats a field back for display. Salvar
 * inserts or updates the row and then updates the document's pendency. VerificarErros replays the
 * stored values through the same setters to collect validation errors, and the XML methods write
 * the whole entity to a file or load it from one and save it.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.IO;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Instance state is the held entity, its sequence number and two flags. Every data-access
    /// object is created inside a using block from this.Database plus one of the signature
    /// constants, so no connection object outlives a single call.
    /// </summary>
    [Serializable]
    public class FormularioReferenciaNegocios : NegociosBase
    {
        #region Propriedades
        /// <summary>
        /// While true, the setters store values without touching _houveAlteracao. A screen can then
        /// fill its fields from stored data without marking the form as changed. Nothing in this
        /// class sets this flag itself.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _carregamentoInicial;
            }
            set
            {
                _carregamentoInicial = value;
            }
        }
       
        /// <summary>
        /// Several setters set this to true when a new value differs from the stored one. Only
        /// Salvar resets it to false, and only after the save and the pendency update both succeed.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        #endregion
        #region Atributos

        /// <summary>
        /// The entity that all Atribuir and Retornar members read and write. After the
        /// parameterless constructor it stays null until ImportarXml or
        /// ReaproveitarFormularioReferencia assigns it.
        /// </summary>
        private FormularioReferencia _formularioReferencia;
        /// <summary>
        /// Key for loads, saves and pendency updates. Salvar looks up the existing row by this
        /// value, not by the entity's own Documento number, to decide between insert and update.
        /// </summary>
        private long _numeroSequencialDocumento;
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
      

        #region Assinaturas

        /// <summary>
        /// Each data-access class is constructed with one of these signature strings alongside
        /// this.Database. The values are opaque identifiers and are used only as constructor
        /// arguments.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_FORMULARIO_CADASTRAL = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_FORMULARIO_EXSO = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_MOTIVO_REAPRESENTACAO = "74CCD01C-91CC-45e9-AE8C-64E0A337B8A3";
        private const string ASSINATURA_CONTROLE_DOMINIO = "D26E6D44-81EB-4697-B475-68DC3B996615";
        /// <summary>
        /// ExportarXml always joins this name onto the given folder. ImportarXml joins it only when
        /// the path it receives does not already contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "FormularioReferencia.xml";
        #endregion
        #endregion

        #region Construtores

        /// <summary>
        /// Loads the record with the onlyEnet filter. Whether or not a record is found, the
        /// Documento is then read again with the same filter and replaces whatever Documento the
        /// record came with. Reasons and domain controls are always listed by sequence number only.
        /// </summary>
        public FormularioReferenciaNegocios(long numeroSequencialDocumento,bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _formularioReferencia = this.Selecionar(_numeroSequencialDocumento,onlyEnet);
            // Both branches read the Documento in the same way. The only difference is that a
            // missing record is first replaced by an empty entity, so later code never
            // dereferences a null _formularioReferencia.
            if (_formularioReferencia == null)
            {
                _formularioReferencia = new FormularioReferencia();
                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    _formularioReferencia.Documento = documentoDados.Selecionar(_numeroSequencialDocumento,onlyEnet);
                }
            }
            else
            {
                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    _formularioReferencia.Documento = documentoDados.Selecionar(_numeroSequencialDocumento,onlyEnet);
                }
            }

            // When no document row exists, an empty Documento is used. The AddRange calls below
            // and getters such as RetornarTipoParticipante read Documento members and need a
            // non-null object.
            if (_formularioReferencia.Documento == null)
            {
                _formularioReferencia.Documento = new Torvazo.Formularios.Entidades.Documento();
            }

            // The lists returned by the data layer are appended to the Documento's existing
            // collections rather than assigned, so any entries the Documento already holds stay in
            // place.
            using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(this.Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
            {
                _formularioReferencia.Documento.MotivosReapresentacaoDocumento.AddRange
                    (motivoReapresentacaoDocumentoDados.Listar(_numeroSequencialDocumento));
            }

            using (ControleDominioDados controleDominioDados = new ControleDominioDados(this.Database, ASSINATURA_CONTROLE_DOMINIO))
            {
                _formularioReferencia.Documento.ControlesDominio.AddRange
                    (controleDominioDados.Listar(_numeroSequencialDocumento));
            }
        }

        /// <summary>
        /// Same loading sequence as the constructor above, but every lookup uses the one-argument
        /// overloads with no onlyEnet filter.
        /// </summary>
        public FormularioReferenciaNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _formularioReferencia = this.Selecionar(_numeroSequencialDocumento);
            if (_formularioReferencia == null)
            {
                _formularioReferencia = new FormularioReferencia();
                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    _formularioReferencia.Documento = documentoDados.Selecionar(_numeroSequencialDocumento);
                }
            }
            else
            {
                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    _formularioReferencia.Documento = documentoDados.Selecionar(_numeroSequencialDocumento);
                }
            }

            if (_formularioReferencia.Documento == null)
            {
                _formularioReferencia.Documento = new Torvazo.Formularios.Entidades.Documento();
            }

            using (MotivoReapresentacaoDocumentoDados motivoReapresentacaoDocumentoDados = new MotivoReapresentacaoDocumentoDados(this.Database, ASSINATURA_MOTIVO_REAPRESENTACAO))
            {
                _formularioReferencia.Documento.MotivosReapresentacaoDocumento.AddRange
                    (motivoReapresentacaoDocumentoDados.Listar(_numeroSequencialDocumento));
            }

            using (ControleDominioDados controleDominioDados = new ControleDominioDados(this.Database, ASSINATURA_CONTROLE_DOMINIO))
            {
                _formularioReferencia.Documento.ControlesDominio.AddRange
                    (controleDominioDados.Listar(_numeroSequencialDocumento));
            }

        }
        /// <summary>
        /// Loads nothing: _formularioReferencia stays null and the key stays 0. Setters guarded by
        /// try/catch then report VALOR_INVALIDO, and the others fail outright, until an entity is
        /// assigned.
        /// </summary>
        public FormularioReferenciaNegocios()
        {

        }
        #endregion

        #region Métodos

        #region Formulário Referência

        /// <summary>
        /// Exclui um registro do FormularioReferencia no banco de dados.
        /// </summary>
        /// <param name="formularioReferencia">Entidade FormularioReferencia</param>
        public void Excluir(FormularioReferencia formularioReferencia)
        {
            // The catch rethrows with a bare throw, so the caller sees the original exception and
            // stack trace unchanged.
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                    formularioReferenciaDados.Excluir(formularioReferencia);

                // Runs only if the delete succeeded. It uses this instance's key, not the number
                // inside the entity that was passed in.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza um registro do FormularioReferencia no banco de dados, passando dois objetos, o primeiro com as modificações e o segundo para consultar os originais.
        /// </summary>
        /// <param name="formularioReferencia">Entidade FormularioReferencia a ser alterada</param>
        /// <param name="formularioReferenciaAnterior">Entidade FormularioReferencia que não passou por alterações (referência para atualizar)</param>
        public void Atualizar(FormularioReferencia formularioReferencia, FormularioReferencia formularioReferenciaAnterior)
        {
            // The incoming entity is changed in place: if its
            // IndicadorExistenciaRegistroDistribuicaoPublica differs from the previous one, it is
            // overwritten with the previous value. For example, previous false and new true stores
            // false, so this method never changes that indicator.
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                {

                    //atualiza o indicador que consta no formulario cadastral 
                    if (formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica != formularioReferenciaAnterior.IndicadorExistenciaRegistroDistribuicaoPublica)
                    {
                           formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica = 
                               formularioReferenciaAnterior.IndicadorExistenciaRegistroDistribuicaoPublica;
                    }
                    // The second entity identifies the row as it is currently stored. The first
                    // one supplies the values to write.
                    formularioReferenciaDados.Atualizar(formularioReferencia, formularioReferenciaAnterior);
                }
                // Called only after the data object is disposed and the update succeeded, and it
                // uses the instance key rather than either entity's number.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona um registro do FormularioReferencia no banco de dados com base no código passado por parâmetro.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Entidade Long</param>
        /// <returns>Entidade FormularioReferencia</returns>
        public FormularioReferencia Selecionar(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Callers, including both constructors and Salvar, treat a null result as "no record
            // for this document".
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                    return formularioReferenciaDados.Selecionar(numeroSequencialDocumento, onlyEnet);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona um registro do FormularioReferencia no banco de dados com base no código passado por parâmetro.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Entidade Long</param>
        /// <returns>Entidade FormularioReferencia</returns>
        public FormularioReferencia Selecionar(long numeroSequencialDocumento)
        {
            // Same lookup as the onlyEnet overload but without that filter. Salvar and
            // ReaproveitarFormularioReferencia rely on this overload.
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                    return formularioReferenciaDados.Selecionar(numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista todos os registros do FormularioReferencia do banco de dados.
        /// </summary>
        /// <returns>Objeto do tipo IList(FormularioReferencia) com todos os registros</returns>
        public IList<FormularioReferencia> Listar()
        {
            // Returns every record the data layer lists, independent of the held entity and key.
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                    return formularioReferenciaDados.Listar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva um registro do FormularioReferencia no banco de dados.
        /// </summary>
        public void Salvar()
        {
            // Re-reads the stored row by _numeroSequencialDocumento. If there is none, the held
            // entity is inserted. Otherwise it is updated, with the stored row as the original.
            // The nested Selecionar call opens its own data object while the outer one is still
            // open.
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                {
                    FormularioReferencia formularioReferencia = new FormularioReferencia();

                    formularioReferencia = Selecionar(_numeroSequencialDocumento);
                    if (formularioReferencia == null)
                    {                       
                        formularioReferenciaDados.Salvar(_formularioReferencia);
                    }
                    else
                    {                
                        formularioReferenciaDados.Atualizar(_formularioReferencia, formularioReferencia);
                    }
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                    // Cleared last, so any exception from the insert, the update or the pendency
                    // call leaves the change flag as it was.
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Métodos para popular a entidade FormularioReferencia

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo decimal</param>
        public void AtribuirMontanteTotalDivida(decimal valor)
        {
            try
            {
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo string</param>
        public void AtribuirOutrosNiveisEndividamentoEmissor(string valor)
        {
            try
            {
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo bool</param>
        public void AtribuirIndicadorExistenciaRegistroDistribuicaoPublica(bool valor)
        {
            try
            {
                // Any failure here, such as a null held entity, is reported as VALOR_INVALIDO
                // instead of the underlying exception.
                _formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica = valor;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo bool</param>
        public void AtribuirIndicadorRequisicaoRegistroNorrovioHistoricoEmissor(bool valor)
        {
            try
            {
                // This indicator changes how AtribuirDataRegistroNorrovioHistoricoEmissor
                // validates. When it is true, an empty registration date is accepted and the
                // "later than constitution date" check is skipped. For that reason it must be set
                // before the registration date.
                _formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor = valor;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="documento">valor do tipo Documento</param>
        public void AtribuirDocumento(Documento documento)
        {
            try
            {
                // Replaces the held Documento. RetornarDataConstituicaoEmpresa and
                // RetornarTipoParticipante read DocumentoRelacionado from whatever object is
                // stored here.
                _formularioReferencia.Documento = documento;
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Valida o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo Decimal</param>
        public void AtribuirIndiceEndividamento(decimal valor)
        {
            try
            {
                // Only checks the value; nothing is written to the entity. Values above 100 are
                // rejected, while exactly 100, zero and negative values pass. For example, 100.5
                // throws VALOR_INVALIDO. The throw inside the try is caught and replaced by a new
                // exception with the same code.
                if (valor > 100)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }              
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo DateTime</param>
        public void AtribuirDataConstituicaoHistoricoEmissor(string dataConstituicaoHistoricoEmissor)
        {
            // Removing slashes before trimming makes a masked but unfilled input such as "  /  /
            // " count as blank. Callers must pass a non-null string.
            if (dataConstituicaoHistoricoEmissor.Replace("/", "").Trim() != "")
            {
                DateTime data = new DateTime();

                try
                {
                    // Parsed with Idioma.Cultura. An unparseable string becomes DATA_INVALIDA and
                    // leaves the entity unchanged.
                    data = DateTime.Parse(dataConstituicaoHistoricoEmissor, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
              
                // The comparison runs before the assignment below, so it sees the old stored
                // value.
                if (!_carregamentoInicial)
                {
                    if (_formularioReferencia.DataConstituicaoHistoricoEmissor != data)
                        _houveAlteracao = true;
                }
                 // The value is stored before the remaining checks, so a date rejected by the
                 // rules below still stays in the entity.
                 _formularioReferencia.DataConstituicaoHistoricoEmissor = data;

                 // Input that parses to DateTime.MinValue is treated as missing, even though it
                 // passed the blank-string test.
                 if (data == DateTime.MinValue)
                 {
                     throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                 }
                
                // The Documento is read again from the database instead of using the held one. If
                // it has a related document, that document's cadastral form supplies the company
                // constitution date. Equal dates pass and only earlier ones fail: a company date
                // of 10 March 2005 rejects 9 March 2005 but accepts 10 March 2005.
                using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
                {
                    using (FormularioCadastralDados formularioCadastralDados = new FormularioCadastralDados(this.Database, ASSINATURA_FORMULARIO_CADASTRAL))
                    {
                        Documento documento = documentoDados.Selecionar(_numeroSequencialDocumento);                      

                        if (documento != null && documento.DocumentoRelacionado.HasValue)
                        {
                            FormularioCadastral fcad = formularioCadastralDados.Selecionar(documento.DocumentoRelacionado.Value);

                            if (fcad != null)
                            {
                                if (data < fcad.DataConstituicaoEmpresa)
                                {
                                    throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Blank input: the change flag is set only if a date was stored before. The field
                // is then cleared to MinValue before CAMPO_OBRIGATORIO is thrown, so the entity
                // ends up empty even though an error is raised.
                if (!_carregamentoInicial)
                {
                    if (_formularioReferencia.DataConstituicaoHistoricoEmissor != DateTime.MinValue)
                        _houveAlteracao = true;
                }
                _formularioReferencia.DataConstituicaoHistoricoEmissor = DateTime.MinValue;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo string</param>
        public void AtribuirDescricaoFormaConstituicaoHistoricoEmissor(string descricaoFormaConstituicaoHistoricoEmissor)
        {
            // Trimming comes first, so whitespace-only text counts as empty and the length limit
            // applies to the trimmed text. Callers must pass a non-null string. The change flag is
            // set even when the value is then rejected.
            descricaoFormaConstituicaoHistoricoEmissor = descricaoFormaConstituicaoHistoricoEmissor.Trim();
            if (!_carregamentoInicial)
            {
                if (_formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor != descricaoFormaConstituicaoHistoricoEmissor)
                    _houveAlteracao = true;
            }
            if (!string.IsNullOrEmpty(descricaoFormaConstituicaoHistoricoEmissor))
            {
                // Exactly 1000 characters passes and 1001 fails. A rejected long text is not
                // stored, so the previous description remains.
                if (descricaoFormaConstituicaoHistoricoEmissor.Length > 1000)
                {
                    throw new ValorInvalidoExcecao("TAMANHO_DESCRICAO_FORMA_CONSTITUICAO_MAIOR_QUE_MIL");
                }
                _formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor = descricaoFormaConstituicaoHistoricoEmissor;
            }
            else
            {
                // Empty text is stored as string.Empty before the required-field error is thrown.
                _formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor = string.Empty;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

          
        }
        /// <summary>
        /// Stored without validation and without change tracking.
        /// </summary>
        public void AtribuirCodigoCategoriaEmissor(int codigo)
        {
            _formularioReferencia.CodigoCategoriaEmissor = codigo; 
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo Pais</param>
        public void AtribuirPaisConstituicaoHistoricoEmissor(Pais paisConstituicaoHistoricoEmissor)
        {
            // A change is detected only when both the old and new countries are non-null and their
            // codes differ. Switching from or to null never sets the flag.
            if (!_carregamentoInicial)
            {
                if (_formularioReferencia.PaisConstituicaoHistoricoEmissor!=null  && paisConstituicaoHistoricoEmissor!=null && _formularioReferencia.PaisConstituicaoHistoricoEmissor.CodigoPais != paisConstituicaoHistoricoEmissor.CodigoPais)
                    _houveAlteracao = true;
            }
            // Stored before validation, so a country that fails the check below still replaces the
            // previous one.
            _formularioReferencia.PaisConstituicaoHistoricoEmissor = paisConstituicaoHistoricoEmissor;
            // A null country is accepted without error. A non-null one is rejected only when it
            // has no name and a code of zero or less. For example, code 0 with name "" fails,
            // while code 0 with any name passes.
            if (paisConstituicaoHistoricoEmissor != null)
            {
                if (string.IsNullOrEmpty(paisConstituicaoHistoricoEmissor.NomePais))
                {
                    if (paisConstituicaoHistoricoEmissor.CodigoPais<=0)                    
                    {
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                   
                }
            }
        }

        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo DateTime</param>
        public void AtribuirDataPrazoDuracaoHistoricoEmissor(string dataPrazoDuracaoHistoricoEmissor)
        {
            // This field is optional: blank input clears it to MinValue with no error. Outside
            // initial loading, the change flag is set even when the field was already empty.
            if (dataPrazoDuracaoHistoricoEmissor.Replace("/", "").Trim() == "")
            {
                if (!_carregamentoInicial)
                    _houveAlteracao = true;
                
                _formularioReferencia.DataPrazoDuracaoHistoricoEmissor = DateTime.MinValue;
            }
            else
            {
                DateTime data = new DateTime();

                try
                {
                    // Parsed with Idioma.Cultura. A failure becomes DATA_INVALIDA before anything
                    // is stored.
                    data = DateTime.Parse(dataPrazoDuracaoHistoricoEmissor, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_formularioReferencia.DataPrazoDuracaoHistoricoEmissor != data)
                        _houveAlteracao = true;
                }
                // Stored before the comparison with the company date, so a rejected deadline still
                // stays in the entity.
                _formularioReferencia.DataPrazoDuracaoHistoricoEmissor = data;            

                //REGRA 77 - DataPrazoDuracaoHistoricoEmissor (2)
                DateTime dtExsoAux = DateTime.MinValue;
                // The company constitution date comes from the registration form of the related
                // document. It is read without the culture
                // used above; if it is empty, MinValue is used and any date passes.
                string dataConstituicaoEmpresa = this.RetornarDataConstituicaoEmpresa();
                if (!String.IsNullOrEmpty(dataConstituicaoEmpresa))
                    dtExsoAux = DateTime.Parse(dataConstituicaoEmpresa);

                // A deadline that parses to MinValue skips the comparison. Otherwise the
                // comparison is strict: with a company date of 10 March 2005, 9 March 2005 fails
                // and 10 March 2005 passes.
                if (data != DateTime.MinValue)
                {
                    if (data < dtExsoAux)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_CONSTITUICAO_MAIOR_ULTIMO_EXSO");
                    }
                }
            }
        }
        /// <summary>
        /// Valida se a data é maior que a data de constituição da empresa
        /// </summary>
        /// <param name="dt">uma dt</param>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            // Finds the related document's cadastral form through a fresh DocumentoNegocios lookup
            // and rejects dt when it falls on or before the company constitution date. Equal dates
            // fail here, unlike in AtribuirDataConstituicaoHistoricoEmissor. With no related
            // document or no cadastral form, nothing is checked.
            FormularioCadastralDados forumularioCadastralDados = new FormularioCadastralDados(this.Database, ASSINATURA_FORMULARIO_CADASTRAL);
            FormularioCadastral fc = new FormularioCadastral();
            int i = (int)_numeroSequencialDocumento;
            DocumentoNegocios documento = new DocumentoNegocios();
            Documento doc = documento.Selecionar(Convert.ToInt64(i.ToString()));

            if(doc!=null && doc.DocumentoRelacionado.HasValue)
            {
                fc = forumularioCadastralDados.Selecionar(Convert.ToInt64(doc.DocumentoRelacionado.ToString()));
                if (fc != null)
                {
                    if (dt <= fc.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
        }
        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo DateTime</param>
        public void AtribuirDataRegistroNorrovioHistoricoEmissor(string dataRegistroNorrovioHistoricoEmissor)
        {
            // Non-blank input is parsed with Idioma.Cultura. An unparseable string becomes
            // DATA_INVALIDA and leaves the entity unchanged.
            if (dataRegistroNorrovioHistoricoEmissor.Replace("/", "").Trim() != "")
            {

                DateTime data = new DateTime();

                try
                {
                    data = DateTime.Parse(dataRegistroNorrovioHistoricoEmissor, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                // The comparison uses the old stored value, before the checks and the assignment
                // below.
                if (!_carregamentoInicial)
                {
                    if (_formularioReferencia.DataRegistroNorrovioHistoricoEmissor != data)
                        _houveAlteracao = true;
                }
                // When the requisition indicator is false, the date must be strictly after the
                // stored constitution date. For example, a constitution date of 10 March 2005
                // rejects 10 March 2005 and accepts 11 March 2005. The constitution date and the
                // indicator must therefore be set first. A date rejected here is not stored.
                if (!_formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor && data <= _formularioReferencia.DataConstituicaoHistoricoEmissor)
                {
                    throw new ValorInvalidoExcecao("DATA_TEM_QUE_SER_MAIOR_DATA_CONSTITUICAO_EMISSOR");
                }
                _formularioReferencia.DataRegistroNorrovioHistoricoEmissor = data;
                // Runs after the assignment, so a date that fails the company-date check stays in
                // the entity. It runs whatever the indicator's value.
                ValidarDtConstituicaoExercicioSocial(_formularioReferencia.DataRegistroNorrovioHistoricoEmissor);
            }
            else
            {
                // Blank input clears the field to MinValue. It is required only when the
                // requisition indicator is false; when the indicator is true, clearing is accepted
                // silently.
                if (!_carregamentoInicial)
                {
                    if (_formularioReferencia.DataRegistroNorrovioHistoricoEmissor != DateTime.MinValue)
                        _houveAlteracao = true;
                }
                _formularioReferencia.DataRegistroNorrovioHistoricoEmissor = DateTime.MinValue;
                if (!_formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }


        /// <summary>
        /// Popula a entidade FormularioReferencia com o valor passado por parâmetro.
        /// </summary>
        /// <param name="valor">valor do tipo Int64</param>
        public void AtribuirTipoInformacoesFinanceiras(int codigo)
        {
            // Stored before the check, so a code of zero or below is kept in the entity even
            // though CAMPO_OBRIGATORIO is thrown. There is no change tracking.
            _formularioReferencia.CodigoTipoInformacaoFinanceira = codigo;
            if (codigo <= 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
        #endregion

        #region Métodos para retornar informações da entidade FormularioReferencia

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Int64.
        /// </summary>
        /// <returns>Long</returns>
        public int RetornarCodigoTipoInformacaoFinanceira()
        {
            if (_formularioReferencia.CodigoTipoInformacaoFinanceira == 0)
            {
                return 00;
            }
            return _formularioReferencia.CodigoTipoInformacaoFinanceira;
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Date.
        /// </summary>
        /// <returns>Date</returns>
        public string RetornarDataConstituicaoHistoricoEmissor()
        {            
            // An unset date (MinValue) is shown as an empty string. Otherwise the standard "u"
            // pattern is used, giving for example "2005-03-10 00:00:00Z". This pattern adds the Z
            // suffix without converting the time zone.
            if (_formularioReferencia.DataConstituicaoHistoricoEmissor == DateTime.MinValue)
            {
                return string.Empty;
            }
            return _formularioReferencia.DataConstituicaoHistoricoEmissor.ToString("u");
        }
        /// <summary>
        /// Returns an empty string when there is no related document. Otherwise it delegates to a
        /// cadastral business object loaded for the related number.
        /// AtribuirDataPrazoDuracaoHistoricoEmissor parses the result with DateTime.Parse, and the
        /// held Documento must be non-null.
        /// </summary>
        public string RetornarDataConstituicaoEmpresa()
        {
            FormularioCadastralNegocios fc;

           
            


            if (!_formularioReferencia.Documento.DocumentoRelacionado.HasValue)
            {
                return string.Empty;
            }
           
                fc = new FormularioCadastralNegocios(Convert.ToInt64(_formularioReferencia.Documento.DocumentoRelacionado));
                return fc.RetornarDataConstituicaoEmpresa();
          
        }
        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo String.
        /// </summary>
        /// <returns>String</returns>
        public string RetornarDescricaoFormaConstituicaoHistoricoEmissor()
        {
            return _formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor;
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Pais.
        /// </summary>
        /// <returns></returns>
        public Pais RetornarPaisConstituicaoHistoricoEmissor()
        {
            return _formularioReferencia.PaisConstituicaoHistoricoEmissor;
        }

        public int RetornarCategoriaEmissor()
        {
            return _formularioReferencia.CodigoCategoriaEmissor;
        }


        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Int64.
        /// </summary>
        /// <returns></returns>
        public int RetornarTipoParticipante()
        {
            // With a related document number greater than zero, the participant type comes from
            // that document's cadastral form. A related number of zero or less gives 0.
            if (_formularioReferencia.Documento.DocumentoRelacionado.HasValue)
            {
                if (_formularioReferencia.Documento.DocumentoRelacionado > 0)
                {
                    long numeroSequencialDocumento = Convert.ToInt64(_formularioReferencia.Documento.DocumentoRelacionado);
                    FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento);
                    return formularioCadastralNegocios.RetornarTipoParticipante();
                }
                return 0;
            }
            else
            {
                // With no related document, the type comes from the Documento's CompanhiaAberta,
                // or 0 when that is null.
                if (_formularioReferencia.Documento.CompanhiaAberta != null)
                    return _formularioReferencia.Documento.CompanhiaAberta.CodigoTipoParticipante;
                return  0;
            }
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Date.
        /// </summary>
        /// <returns></returns>
        public string RetornarDataPrazoDuracaoHistoricoEmissor()
        {            
           // Same empty-or-"u" formatting as the constitution date getter.
           if (_formularioReferencia.DataPrazoDuracaoHistoricoEmissor == DateTime.MinValue)
            {
                return string.Empty;
            }
            return _formularioReferencia.DataPrazoDuracaoHistoricoEmissor.ToString("u");
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Date.
        /// </summary>
        /// <returns></returns>
        public string RetornarDataRegistroNorrovioHistoricoEmissor()
        {            
            // Same empty-or-"u" formatting. An empty result is what VerificarErros sends back for
            // an unset date, so that the setter's blank branch is used.
            if (_formularioReferencia.DataRegistroNorrovioHistoricoEmissor == DateTime.MinValue)
            {
                return string.Empty;
            }
            return _formularioReferencia.DataRegistroNorrovioHistoricoEmissor.ToString("u");
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Decimal.
        /// </summary>
        /// <returns></returns>
        public decimal RetornarMontanteTotalDivida()
        {
            try
            {
                return decimal.Zero;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo String.
        /// </summary>
        /// <returns></returns>
        public string RetornarOutrosNiveisEndividamentoEmissor()
        {
            try
            {
                return "";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Bool.
        /// </summary>
        /// <returns></returns>
        public bool RetornarIndicadorExistenciaRegistroDistribuicaoPublica()
        {
            try
            {
                // Reads the indicator directly. A null held entity throws here, and the bare
                // rethrow passes that exception on unchanged.
                return _formularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retorna um campo da entidade FormularioReferencia do tipo Decimal.
        /// </summary>
        /// <returns></returns>
        public decimal RetornarIndiceEndividamento()
        {
            try
            {
                return decimal.Zero;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Retorna a entidade relacionada ao formulário cadastral, com todos os campos preenchidos.
        /// </summary>
        /// <returns>Documento</returns>
        public Documento RetornarDocumento()
        {
            try
            {
                return _formularioReferencia.Documento;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reaproveita uma FormularioReferencia de um Documento com base em outro Documento
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">NumeroSequencialDocumento do Documento que está em versão</param>
        /// <param name="numeroSequencialDocumentoAntigo">NumeroSequencialDocumento do Documento original</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Both records are read by number. If the old document has no record, nothing happens.
            FormularioReferencia formularioReferenciaNovo = Selecionar(numeroSequencialDocumentoNovo);
            FormularioReferencia formularioReferenciaAntigo = Selecionar(numeroSequencialDocumentoAntigo);

            if (formularioReferenciaAntigo != null)
            {
                // The old record is re-pointed at the new document number before it is saved or
                // used as the changed entity.
                formularioReferenciaAntigo.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                if (formularioReferenciaNovo == null)
                {
                    // No record exists for the new document yet. This instance adopts the old
                    // record and switches its key to the new number, so Salvar finds no row and
                    // inserts.
                    _formularioReferencia = formularioReferenciaAntigo;
                    _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    this.Salvar();
                }
                else
                {
                    // A record already exists for the new document. The old record is passed as
                    // the changed entity and the new one as the original, so the new document
                    // keeps its own IndicadorExistenciaRegistroDistribuicaoPublica. This
                    // instance's entity and key stay unchanged, and the pendency update inside
                    // Atualizar uses this instance's key.
                    Atualizar(formularioReferenciaAntigo, formularioReferenciaNovo);
                }
            }
        }

        #endregion

        #region Serialização/Deserialização de XML

        /// <summary>
        /// Exportar Xml para meio magnético
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {

            // The folder and file name are joined with a backslash separator. No file is written
            // when the entity is null.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_formularioReferencia != null)
            {
                Serializador.SerializarXml<FormularioReferencia>(_formularioReferencia, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa um Xml do meio magnético
        /// </summary>
        /// <param name="caminhoArquivo">caminho do arquivo</param>
        /// <param name="parametros">Parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // parametros[0] must be present and its text must parse as an int under
            // Idioma.Cultura. A long sequence number above int.MaxValue makes int.Parse throw
            // before any file is read.
            int codigo = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            FormularioReferencia _importacao = null;
            try
            {
                // When the file does not exist, nothing is loaded or saved and the method still
                // returns null.
                if (File.Exists(caminhoArquivo))
                {
                    _importacao = Serializador.DeserializarXml<FormularioReferencia>(caminhoArquivo);
                    if (_importacao != null)
                    { 
                        // The imported entity replaces the held one and both the key and the
                        // Documento number are rewritten to the target document. Salvar then
                        // inserts or updates, depending on whether a row already exists for that
                        // number. The Documento inside the imported file must be non-null.
                        this._formularioReferencia = _importacao;
                        this._numeroSequencialDocumento = codigo;
                        this._formularioReferencia.Documento.NumeroSequencialDocumento = codigo;
                        this.Salvar();
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
            return null;
        }

        /// <summary>
        /// Importa os dados do FormularioReferencia para a aba quadros
        /// </summary>
        /// <param name="parametros">parametros</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Passes the long sequence number as the single import parameter, so it goes through
            // the int parse in ImportarXml.
            return this.ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        /// <summary>
        /// Varifica Erros na aba Formulario Historico Emissor
        /// </summary>
        /// <returns>Coleção de Validadores</returns>
        public override IList<Validador> VerificarErros()
        {
            // Requires the document to exist in the database, since its number and type are read
            // to find the tab identifier (aba) for the FormularioHistoricoEmissor group. Field
            // identifiers are that tab identifier followed by a suffix such as "1_1".
            string aba = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento doc = new Documento();
            DocumentoNegocios documen = new DocumentoNegocios();
            doc = documen.Selecionar(this._numeroSequencialDocumento);
            aba = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(doc.NumeroSequencialDocumento, doc.CodigoTipoDocumento, "FormularioHistoricoEmissor");
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(aba, this._numeroSequencialDocumento);
            // Each stored value is passed back through its setter in its own try block. Every
            // failure is collected as a Validador with the exception message, the RetornaExcecao
            // text for the field, the group "ConstituicaoEmissor" and the field identifier, and a
            // failure in one field does not stop the others.
            List<Validador> Validadores = new List<Validador>();

            // An unset constitution date becomes a date string for MinValue, not a blank one. It
            // is not blank, so it parses back to MinValue and hits the CAMPO_OBRIGATORIO check
            // inside the setter.
            try { this.AtribuirDataConstituicaoHistoricoEmissor(this._formularioReferencia.DataConstituicaoHistoricoEmissor.ToShortDateString()); }
            catch (Exception ex) { Validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(aba + "1_1", TipoVerificacaoErro.VaziosInvalidos), "ConstituicaoEmissor", aba + "1_1")); }

            // The setter trims, so replaying also stores the trimmed text. A null stored
            // description would make Trim throw, and that exception is recorded under field 1_2.
            try { this.AtribuirDescricaoFormaConstituicaoHistoricoEmissor(this._formularioReferencia.DescricaoFormaConstituicaoHistoricoEmissor); }
            catch (Exception ex) { Validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(aba + "1_2", TipoVerificacaoErro.VaziosInvalidos), "ConstituicaoEmissor", aba + "1_2")); }
 
            // A null stored country passes without an error. Only a country with no name and a
            // code of zero or less produces an entry.
            try { this.AtribuirPaisConstituicaoHistoricoEmissor(this._formularioReferencia.PaisConstituicaoHistoricoEmissor); }
            catch (Exception ex) { Validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(aba + "1_3", TipoVerificacaoErro.VaziosInvalidos), "ConstituicaoEmissor", aba + "1_3")); }

            // ToShortDateString on DateTime.MinValue gives a date, not an empty string, so the
            // "empty" branch of the deadline setter is not reached from here; the registration
            // date passes an empty string for MinValue. The MinValue and
            // blank-field checks inside the setters handle that case instead.
            try { this.AtribuirDataPrazoDuracaoHistoricoEmissor(this._formularioReferencia.DataPrazoDuracaoHistoricoEmissor.ToShortDateString()); }
            catch (Exception ex) { Validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(aba + "2_1", TipoVerificacaoErro.VaziosInvalidos), "ConstituicaoEmissor", aba + "2_1")); }

            // An unset registration date is sent as an empty string, so the blank branch applies.
            // It reports CAMPO_OBRIGATORIO only when the requisition indicator is false.
            try { this.AtribuirDataRegistroNorrovioHistoricoEmissor(this._formularioReferencia.DataRegistroNorrovioHistoricoEmissor == DateTime.MinValue ? string.Empty : this._formularioReferencia.DataRegistroNorrovioHistoricoEmissor.ToShortDateString()); }
            catch (Exception ex) { Validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(aba + "3_1", TipoVerificacaoErro.VaziosInvalidos), "ConstituicaoEmissor", aba + "3_1")); }

            // This setter throws only when the held entity is null, so field 3_2 is reported only
            // in that case.
            try { this.AtribuirIndicadorRequisicaoRegistroNorrovioHistoricoEmissor(this._formularioReferencia.IndicadorRequisicaoRegistroNorrovioHistoricoEmissor); }
            catch (Exception ex) { Validadores.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(aba + "3_2", TipoVerificacaoErro.VaziosInvalidos), "ConstituicaoEmissor", aba + "3_2")); }

            return Validadores;
        }

        /// <summary>
        /// Busca a quantidade de registros na tabela
        /// </summary>
        /// <param name="numeroSequencialDocumento">
        /// Numero Sequencial do Documento
        /// </param>
        /// <returns>
        /// Retorna quantidades de registros
        /// </returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Counts rows for the given number directly in the data layer, independent of the held
            // entity and key.
            try
            {
                using (FormularioReferenciaDados formularioReferenciaDados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
                    return formularioReferenciaDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona a última versão do executável do sistema, disponibilizada na tabela de dominio.
        /// </summary>
        public VersaoExecutavelSistema SelecionarUltimaVersaoExecutavelSistema()
        {
            // The business object is disposed by the using block once the latest version has been
            // read.
            using (VersaoExecutavelSistemaNegocios resultado = new VersaoExecutavelSistemaNegocios())
            {
                return resultado.SelecionarUltimaVersao();
            }
        }
        #endregion
    }
    #endregion
}
