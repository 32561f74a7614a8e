/*
 * Keeps the relationship records of one document, each linking an administrator, the
 * administrator's company, a related person and that person's company, and moves them between
 * callers, the RelacaoConjugalDados data layer, XML files and a list of validation errors. Both
 * Salvar paths first store a record's four Pessoa entries through PessoaNegocios to get their
 * numbers, then store the record and mark the document pending, all inside one TransactionScope
 * per call. _documento, set by the constructor, supplies the document number for listing,
 * deleting, updating, exporting and error checks, so those calls need an instance built with a
 * document. The Validar methods throw ValorInvalidoExcecao carrying a message key and set
 * HouveAlteracao when a value passes, and VerificarErros runs them over every stored record,
 * turning each throw into a Validador.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Validacoes;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Dados;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// The XML members and VerificarErros are overrides, so this form can be exported, imported and
    /// checked through the base type alongside other forms.
    /// </summary>
    public class RelacaoConjugalNegocios : NegociosBase, Interfaces.IRelacaoConjugalNegocios
    {
        /// <summary>
        /// Passed together with Database to every RelacaoConjugalDados this class creates.
        /// </summary>
        private const string ASSINATURA = "DF12A7AC-0F60-4840-A8F5-CDEBA700BFCA";
        /// <summary>
        /// Appended after a backslash to a folder path by ExportarXml, and by ImportarXml when the
        /// given path has no ".xml" in it.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "RelacaoConjugalNegocios.xml";

        /// <summary>
        /// Starts empty; filled by the two-argument constructor and replaced on each VerificarErros
        /// call.
        /// </summary>
        IList<RelacaoConjugal> _relacoes = new List<RelacaoConjugal>();

        /// <summary>
        /// Set by the two constructors that take a document; the parameterless one leaves it null,
        /// so only members that do not read it work on such an instance.
        /// </summary>
        private Documento _documento;

        bool _houveAlteracao = false;
        /// <summary>
        /// Each Validar method sets this to true once its checks pass; nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        bool _carregamentoInicial = false;
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        private PessoaNegocios _pessoaNegocios;

        #region Construotres
        /// <summary>
        /// Reads the document's records from the database during construction, so building the
        /// instance costs a query.
        /// </summary>
        public RelacaoConjugalNegocios(Documento documento, Boolean chamadaRelacaoConjugalApresentacao)
        {
            _documento = documento;
            _relacoes = Listar(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Keeps the document without loading anything; records are read later by Listar or
        /// VerificarErros.
        /// </summary>
        public RelacaoConjugalNegocios(Documento documento)
        {
            _documento = documento;
        }

        /// <summary>
        /// Leaves _documento null; ListarPessoas, Salvar for a single record, Selecionar, Listar,
        /// the Validar methods, ReaproveitarFormularioReferencia, BuscarQuantidadeRegistros and
        /// ImportarXml do not read it.
        /// </summary>
        public RelacaoConjugalNegocios()
        {

        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Resolves which domain version to ask for, then fetches the entries in the configured
        /// language. The document's own recorded version for tipoDominio wins; without one, the
        /// latest stored version is used. A recursive version of 0 means "same as the main
        /// version". Example: a document that records version 3 for Parentesco, called from
        /// ListarParentesco, queries version 3 with recursive version 1, since 1 is not replaced.
        /// </summary>
        IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, int versaoDominioRecursivo, Int16 opcaoDominioRecursivo)
        {
            int versaoDominio = 0;
            var lstControlesDominio = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (int)tipoDominio);

            // No control entry for this domain on the document, so the newest version is taken
            // instead of a version pinned to the document.
            if (lstControlesDominio == null)
            {
                VersaoDominio versaoDominioEntidade = new VersaoDominio();
                VersaoDominioNegocios versaoDominioNegocios = new VersaoDominioNegocios();
                versaoDominioEntidade = versaoDominioNegocios.SelecionarUltimaVersao(tipoDominio);
                versaoDominio = versaoDominioEntidade.NumeroVersaoDominio;
            }
            else
            {
                versaoDominio = lstControlesDominio.NumeroVersaoDominio;
            }

            if (versaoDominioRecursivo == 0)
            {
                versaoDominioRecursivo = versaoDominio;
            }
            DominioNegocios dominioNegocios = new DominioNegocios();

            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo);
            return dominios;
        }

        /// <summary>
        /// Opens no transaction of its own; its only caller, Salvar for a list, runs it inside a
        /// scope together with the inserts that follow.
        /// </summary>
        private void RelacaoConjugalExcluir()
        {
            using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                relacaoConjugal.Excluir(this._documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// For each record, persons still numbered 0 are stored first so the record is saved with
        /// their new numbers; persons already numbered are reused as they are. Company entries are
        /// stored only when their name is not blank, so a record with no company keeps number 0 for
        /// it, while the administrator and the related person are stored whenever their number is
        /// 0.
        /// </summary>
        private void RelacaoConjugalSalvar(IList<RelacaoConjugal> lstRelacaoConjugal)
        {
            PessoaNegocios pessoaNegocio = new PessoaNegocios();
            using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                foreach (RelacaoConjugal item in lstRelacaoConjugal)
                {
                    if (item.PessoaAdministrador.NumeroPessoa == 0)
                    {
                        item.PessoaAdministrador.NumeroPessoa = pessoaNegocio.SalvarPessoa(item.PessoaAdministrador);
                    }

                    if (item.PessoaEmpresaAdministrador.NumeroPessoa == 0 && item.PessoaEmpresaAdministrador.NomePessoa.ToString().Trim().Length > 0)
                    {
                        item.PessoaEmpresaAdministrador.NumeroPessoa = pessoaNegocio.SalvarPessoa(item.PessoaEmpresaAdministrador);
                    }

                    if (item.PessoaEmpresaRelacaoConjugal.NumeroPessoa == 0 && item.PessoaEmpresaRelacaoConjugal.NomePessoa.ToString().Trim().Length > 0)
                    {
                        item.PessoaEmpresaRelacaoConjugal.NumeroPessoa = pessoaNegocio.SalvarPessoa(item.PessoaEmpresaRelacaoConjugal);
                    }

                    if (item.PessoaRelacaoConjugal.NumeroPessoa == 0)
                    {
                        item.PessoaRelacaoConjugal.NumeroPessoa = pessoaNegocio.SalvarPessoa(item.PessoaRelacaoConjugal);
                    }

                    relacaoConjugal.Salvar(item);
                }
            }

            // Runs once after the loop, so the document is marked pending even when the list was
            // empty.
            this.AtualizarPendenciaDocumento(true, false, this._documento.NumeroSequencialDocumento);
        }

        #endregion

        #region RelacaoConjugal

        /// <summary>
        /// Each overload builds a new PessoaNegocios for the single call.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            return new PessoaNegocios().Pessoas();
        }

        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            return new PessoaNegocios().Pessoas(tipoPessoa);
        }

        /// <summary>
        /// All four person numbers are reset to 0 before storing, so each SalvarPessoa call
        /// receives a person with no number and its returned number replaces it; unlike
        /// RelacaoConjugalSalvar, existing numbers are not reused and company entries are stored
        /// even with a blank name. Person saves, record save and pending flag share one Required
        /// scope, so a throw anywhere skips Complete and none of them commits.
        /// </summary>
        public void Salvar(RelacaoConjugal relacaoConjugal)
        {
            using (var relacaoConjugalDados = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                using (var transaction = new TransactionScope(TransactionScopeOption.Required))
                {

                    using (PessoaNegocios negocioPessoa = new PessoaNegocios())
                    {
                        relacaoConjugal.PessoaAdministrador.NumeroPessoa = 0;
                        relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa = 0;
                        relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa = 0;
                        relacaoConjugal.PessoaRelacaoConjugal.NumeroPessoa = 0;

                        relacaoConjugal.PessoaAdministrador.NumeroPessoa = negocioPessoa.SalvarPessoa(relacaoConjugal.PessoaAdministrador);
                        relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa = negocioPessoa.SalvarPessoa(relacaoConjugal.PessoaEmpresaAdministrador);
                        relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa = negocioPessoa.SalvarPessoa(relacaoConjugal.PessoaEmpresaRelacaoConjugal);
                        relacaoConjugal.PessoaRelacaoConjugal.NumeroPessoa = negocioPessoa.SalvarPessoa(relacaoConjugal.PessoaRelacaoConjugal);
                    }

                    relacaoConjugalDados.Salvar(relacaoConjugal);
                    // Uses the record's own document number rather than _documento, which is why
                    // this overload works on an instance built without a document.
                    this.AtualizarPendenciaDocumento(true, false, relacaoConjugal.FormularioReferencia.Documento.NumeroSequencialDocumento);

                    transaction.Complete();
                }
            }

        }

        /// <summary>
        /// Replaces the document's stored set with the given list: the delete and every insert
        /// share one scope, so if any person or record fails to save, Complete is skipped and the
        /// previous records remain. Example: three stored records and a list of two leave exactly
        /// those two after commit; an empty list removes them all.
        /// </summary>
        public void Salvar(IList<RelacaoConjugal> lstRelacaoConjugal)
        {
            using (var transaction = new TransactionScope(TransactionScopeOption.Required))
            {
                //excluindo relacaoConjugais
                RelacaoConjugalExcluir();
                //incluindo relacaoConjugal
                RelacaoConjugalSalvar(lstRelacaoConjugal);

                transaction.Complete();
            }
        }

        /// <summary>
        /// Updates the record without storing its persons first, then marks _documento's number
        /// pending, so person numbers on the record must already be set.
        /// </summary>
        public void Atualizar(RelacaoConjugal relacaoConjugal)
        {
            using (var relacaoConjugalDados = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                using (var transaction = new TransactionScope(TransactionScopeOption.Required))
                {
                    relacaoConjugalDados.Atualizar(relacaoConjugal);
                    this.AtualizarPendenciaDocumento(true, false, this._documento.NumeroSequencialDocumento);

                    transaction.Complete();
                }
            }
        }

        /// <summary>
        /// A null argument does nothing. Apart from that check the argument is not read: the delete
        /// is keyed by _documento's number, the same call RelacaoConjugalExcluir makes.
        /// </summary>
        public void Excluir(RelacaoConjugal relacaoConjugal)
        {
            if (relacaoConjugal != null)
            {
                using (var relacaoConjugalDados = new RelacaoConjugalDados(Database, ASSINATURA))
                {
                    using (var transaction = new TransactionScope(TransactionScopeOption.Required))
                    {
                        relacaoConjugalDados.Excluir(this._documento.NumeroSequencialDocumento);
                        this.AtualizarPendenciaDocumento(true, false, this._documento.NumeroSequencialDocumento);

                        transaction.Complete();
                    }
                }
            }
        }

        public RelacaoConjugal Selecionar(Int32 numParentesco, Int64 numeroSequencialDocumento)
        {
            using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                return relacaoConjugal.Selecionar(numParentesco, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The list is returned after the data object is disposed by the using block.
        /// </summary>
        public IList<RelacaoConjugal> Listar(Int64 numDocumento)
        {
            using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                return relacaoConjugal.Listar(numDocumento);
            }
        }

        public IList<DetalheDominio> ListarParentesco()
        {
            return ListarDominios(TipoDominio.Parentesco, TipoDominio.Todos, 1, 2);
        }

        #endregion

        #region Validacao
        /// <summary>
        /// Length is checked before presence, so an over-long name reports TAMANHO_INVALIDO; then
        /// null or empty reports CAMPO_OBRIGATORIO. A name of only spaces passes both checks.
        /// ValidarComprimentoDeString returning true means the value exceeds the limit.
        /// </summary>
        public void ValidarNome(String nome)
        {
            Boolean lenToLong = false;

            lenToLong = ValidacaoFormularioBase.ValidarComprimentoDeString(nome, 100);


            if (lenToLong)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");

            if (String.IsNullOrEmpty(nome))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            this.HouveAlteracao = true;


        }
        /// <summary>
        /// Only the 100-character limit applies; an empty company name passes, matching
        /// RelacaoConjugalSalvar, which skips companies with a blank name.
        /// </summary>
        public void ValidarRazaoSocial(String razao)
        {
            Boolean lenToLong = false;

            lenToLong = ValidacaoFormularioBase.ValidarComprimentoDeString(razao, 100);

            if (lenToLong)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");

            this.HouveAlteracao = true;


        }
        /// <summary>
        /// Only the 1000-character limit applies, so an empty function passes.
        /// </summary>
        public void ValidarCargo(String cargo)
        {
            Boolean lenToLong = false;

            lenToLong = ValidacaoFormularioBase.ValidarComprimentoDeString(cargo, 1000);

            if (lenToLong)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");

            this.HouveAlteracao = true;


        }
        /// <summary>
        /// Fails only when the text is both over 1000 characters and not empty; empty or null
        /// observations pass.
        /// </summary>
        public void ValidarObservacao(String obs)
        {
            Boolean lenToLong = false;

            lenToLong = ValidacaoFormularioBase.ValidarComprimentoDeString(obs, 1000);

            if (lenToLong && !String.IsNullOrEmpty(obs))
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");

            this.HouveAlteracao = true;


        }
        /// <summary>
        /// Null is turned into an empty string first, so null and empty both report
        /// CAMPO_OBRIGATORIO; spaces alone pass because the string is not trimmed.
        /// </summary>
        public void ValidarCpfCnpj(String doc)
        {
            if (doc == null) doc = string.Empty;

            if (String.IsNullOrEmpty(doc))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            this.HouveAlteracao = true;


        }
        public void ValidarCpf(String doc)
        {
            // Without this, a null value would throw on Trim below instead of reporting
            // CAMPO_NAO_PREENCHIDO.
            if (doc == null) doc = string.Empty;

            if (String.IsNullOrEmpty(doc.Trim()))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            // Checked only after the blank test, so a blank value reports CAMPO_NAO_PREENCHIDO and
            // never CPF_INVALIDO; the untrimmed value is passed to Funcoes.ValidarCpf.
            if (!Funcoes.ValidarCpf(doc))
                throw new ValorInvalidoExcecao("CPF_INVALIDO");

            this.HouveAlteracao = true;


        }
        /// <summary>
        /// Same order as ValidarCpf: null becomes empty, blank after trimming reports
        /// CAMPO_NAO_PREENCHIDO, then Funcoes.ValidarCnpj decides CNPJ_INVALIDO. VerificarErros
        /// calls it on company identifications, so a blank company CNPJ is reported even though a
        /// blank company name passes ValidarRazaoSocial.
        /// </summary>
        public void ValidarCnpj(String doc)
        {
            if (doc == null) doc = string.Empty;

            if (String.IsNullOrEmpty(doc.Trim()))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            if (!Funcoes.ValidarCnpj(doc))
                throw new ValorInvalidoExcecao("CNPJ_INVALIDO");

            this.HouveAlteracao = true;
        }
        #endregion

        //Método utilizado ao incluir ou consultar um formulario de referencia
        #region MétodosFormularioReferencia
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            // Copies the old document's records onto the new document number and writes each
            // through the data layer. Persons are not stored again, so the copies keep the person
            // numbers of the originals. Unlike the Salvar methods, it opens no TransactionScope
            // and does not call AtualizarPendenciaDocumento.
            using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
            {
                var lstRelacaoConjugalNova = new List<RelacaoConjugal>();
                lstRelacaoConjugalNova.AddRange(relacaoConjugal.Listar(numeroSequencialDocumentoAntigo));

                foreach (RelacaoConjugal item in lstRelacaoConjugalNova)
                {
                    // Only the document number changes; every other field of the record is written
                    // as it was read.
                    item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                    //gravando itens recuperados
                    relacaoConjugal.Salvar(item);
                }
            }

        }
        #endregion

        #region WebService
        /// <summary>
        /// The catch rethrows with throw;, so the original exception and its stack trace reach the
        /// caller unchanged.
        /// </summary>
        public Int64 BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            try
            {
                using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
                {
                    return relacaoConjugal.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion

        #region XML
        /// <summary>
        /// The given path is treated as a folder and the fixed file name is appended. The cast
        /// needs Listar to hand back a List&lt;RelacaoConjugal&gt;; any other IList implementation
        /// would throw InvalidCastException. When the list is null no file is written, while an
        /// empty list is still serialized.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            var entidade = (List<RelacaoConjugal>)this.Listar(this._documento.NumeroSequencialDocumento);

            if (entidade != null)
                Serializador.SerializarXml(entidade, caminhoArquivo);

        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" is used as given; any other is treated as a folder.
            // Example: "dados" becomes "dados\RelacaoConjugalNegocios.xml".
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            List<RelacaoConjugal> entidade = null;
            // Parsed before the try block and with int.Parse, so a missing first parameter throws
            // IndexOutOfRangeException, and a document number above Int32.MaxValue, possible since
            // ImportarXmlQuadro passes a long, throws OverflowException.
            int numDocto = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            //Realiza a montagem da estrutura a ser salva
            try
            {
                // Records are stored one at a time through Salvar for a single record, which opens
                // a Required scope per item; under ImportarXmlQuadro these join the outer scope,
                // otherwise each record commits on its own.
                entidade = Serializador.DeserializarXml<List<RelacaoConjugal>>(caminhoArquivo);
                if (entidade != null)
                {
                    foreach (var item in entidade)
                    {
                        // Repoints each imported record to the target document, which Salvar then
                        // also marks pending, once per record.
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = numDocto;
                        this.Salvar(item);
                    }
                }
                else
                {
                    // A file that deserializes to null is reported with this key; a file holding
                    // an empty list saves nothing and throws nothing.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Returns null after a successful import; failures surface only as exceptions.
            return null;
        }

        /// <summary>
        /// The delete and the import share one scope, so if the file cannot be read or any record
        /// fails to save, Complete is never reached and the old records come back.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (var transaction = new TransactionScope(TransactionScopeOption.Required))
            {
                using (var relacaoConjugal = new RelacaoConjugalDados(Database, ASSINATURA))
                {
                    // The data object here is disposed before the import starts, since each record
                    // saved by ImportarXml opens its own.
                    relacaoConjugal.Excluir(numeroSequencialDocto);
                }

                object resultado = this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
                transaction.Complete();
                return resultado;
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Erros
        /// <summary>
        /// Reloads the document's records and returns one Validador per failed check, in record
        /// order and then field order. Field tags are the group tag plus a digit: 1 and 2 identify
        /// the row by administrator and related-person name, 3 name, 4 CPF, 5 company name, 6 CNPJ,
        /// 7 function, 9 observations; administrator and related person share 3 to 7. Running the
        /// Validar methods also sets HouveAlteracao to true for every value that passes.
        /// </summary>
        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {

            IList<Validador> retorno = new List<Validador>();
            Validador validador = null;
            string tag = string.Empty;
            //adquirindo a Tag referente ao Quadro
            ArvoreGrupoQuadroCampoSubCampoNegocios tagGrupoQuadro = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The group tag is looked up by document number, document type and the fixed form name
            // "FormularioRelacaoConjugal"; every field tag below is built by appending a digit to
            // it.
            tag = tagGrupoQuadro.SelecionarDadosGrupoQuadro(this._documento.NumeroSequencialDocumento, this._documento.CodigoTipoDocumento, "FormularioRelacaoConjugal");

            //instanciando o negocios das mensagens, com o paramentro da TAg do quadro
            GrupoQuadroCampoNegocios negocios = new GrupoQuadroCampoNegocios(tag, this._documento.NumeroSequencialDocumento);

            //recuperando dados para preenchimento de tags ....
            List<IdentificacaoRegistroErro> lstIdentificacoes = new List<IdentificacaoRegistroErro>();

            // Replaces whatever the constructor loaded, so errors always reflect the current
            // stored rows.
            this._relacoes = this.Listar(this._documento.NumeroSequencialDocumento);

            if (this._relacoes.Count == 0)
            {
                //Exception devido a lista vazia... então não está preenchido
                try
                {
                    // Thrown and caught at once so the key travels through the same
                    // Exception.Message path as the field checks below.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    // With no records, the single error carries the bare group tag, and
                    // lstIdentificacoes is still empty, so it identifies no row.
                    validador.TagCampo = tag;
                    validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }
            }

            // lstIdentificacoes is cleared at the start of each record. Each error copies the list
            // as it stands, so an error carries only the two identifications of its own record.
            foreach (var item in this._relacoes)
            {
                lstIdentificacoes.Clear();
                //Identificações das linhas de erros .. ficarão no campo da Tag 1
                if (!string.IsNullOrEmpty(item.PessoaAdministrador.NomePessoa))
                {
                    // An empty name is shown as "-" so every error row still gets an
                    // identification under tag 1, and likewise under tag 2 below.
                    lstIdentificacoes.Add(new IdentificacaoRegistroErro(tag + "1", item.PessoaAdministrador.NomePessoa));
                }
                else
                {
                    lstIdentificacoes.Add(new IdentificacaoRegistroErro(tag + "1", "-"));
                }

                if (!string.IsNullOrEmpty(item.PessoaRelacaoConjugal.NomePessoa))
                {
                    lstIdentificacoes.Add(new IdentificacaoRegistroErro(tag + "2", item.PessoaRelacaoConjugal.NomePessoa));
                }
                else
                {
                    lstIdentificacoes.Add(new IdentificacaoRegistroErro(tag + "2", "-"));
                }

                //Itens comuns devem ter as excessões validadas ... e adicionadas a cada registro encontrado
                try
                {
                    this.ValidarNome(item.PessoaAdministrador.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "3";

                    // An empty name maps to CampoObrigatorioNaoInformado; any other failure, such
                    // as a 120-character name that threw TAMANHO_INVALIDO, maps to
                    // InformacoesNaoVerificadas.
                    if (!string.IsNullOrEmpty(item.PessoaAdministrador.NomePessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarCpf(item.PessoaAdministrador.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "4";

                    // Trimmed here to match ValidarCpf's own blank test, so a CPF of only spaces
                    // is reported as not informed rather than as wrong.
                    if (string.IsNullOrEmpty((item.PessoaAdministrador.IdentificacaoPessoa ?? string.Empty).Trim()))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarRazaoSocial(item.PessoaEmpresaAdministrador.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "5";

                    if (!string.IsNullOrEmpty(item.PessoaEmpresaAdministrador.NomePessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    // A blank company CNPJ fails with CAMPO_NAO_PREENCHIDO and maps to
                    // CampoObrigatorioNaoInformado even when the company name is blank too.
                    this.ValidarCnpj(item.PessoaEmpresaAdministrador.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "6";

                    if (!string.IsNullOrEmpty(item.PessoaEmpresaAdministrador.IdentificacaoPessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarCargo(item.FuncaoAdministrador);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "7";

                    if (!string.IsNullOrEmpty(item.FuncaoAdministrador))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarNome(item.PessoaRelacaoConjugal.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    // Reuses tag 3 from the administrator check, so the two names are told apart
                    // only by the row identifications and the message, not by the tag.
                    validador.TagCampo = tag + "3";

                    if (!string.IsNullOrEmpty(item.PessoaRelacaoConjugal.NomePessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarCpf(item.PessoaRelacaoConjugal.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "4";

                    if (!string.IsNullOrEmpty(item.PessoaRelacaoConjugal.IdentificacaoPessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarRazaoSocial(item.PessoaEmpresaRelacaoConjugal.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "5";

                    if (!string.IsNullOrEmpty(item.PessoaEmpresaRelacaoConjugal.NomePessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarCnpj(item.PessoaEmpresaRelacaoConjugal.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "6";

                    if (!string.IsNullOrEmpty(item.PessoaEmpresaRelacaoConjugal.IdentificacaoPessoa))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    this.ValidarCargo(item.FuncaoRelacaoConjugal);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "7";

                    if (!string.IsNullOrEmpty(item.FuncaoRelacaoConjugal))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }

                try
                {
                    // Observations fail only when over 1000 characters, so in practice this check
                    // reports InformacoesNaoVerificadas under tag 9.
                    this.ValidarObservacao(item.Observacoes);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TagCampo = tag + "9";

                    if (!string.IsNullOrEmpty(item.Observacoes))
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.InformacoesNaoVerificadas);
                    }
                    else
                    {
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoObrigatorioNaoInformado);
                    }

                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "RelacaoConjugal";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificacoes);

                    retorno.Add(validador);
                }


            }

            // An empty result means every stored record passed every check; a document with no
            // records never returns empty.
            return retorno;
        }
        #endregion
    }
}
