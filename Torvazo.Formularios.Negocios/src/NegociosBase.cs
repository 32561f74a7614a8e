/*
 * Business-layer base class. It keeps one database connection and one current document in static
 * fields shared by every instance, and passes them to data-access objects along with a per-class
 * signature string. Those objects update document pending flags, record which social exercises
 * exist, resolve domain and literal versions, and look up translated texts and field resources.
 * The constructors reuse or create the shared Database, and Dispose closes it under this
 * instance's GuidConnect. Subclasses supply XML import/export and validation, the nested
 * DicionarioOperacao tracks pending entity operations, and ListarResources must run before
 * RetornarResource.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    public abstract class NegociosBase : IDisposable, INegociosBase
    {
        /// <summary>
        /// Each signature constant is handed to the matching data-access constructor
        /// (version-domain, social-exercise, document and domain-control data) and is never read
        /// anywhere else here.
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO_BASE = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        private const string ASSINATURA_EXERCICIO_SOCIAL = "63010CB8-6AAE-4139-8679-9C562268810D";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_CONTROLE_DOMINIO = "D26E6D44-81EB-4697-B475-68DC3B996615";

        /// <summary>
        /// Subfolder appended under the executable's Temp directory by ObtemPathSistema.
        /// </summary>
        private string pastaArquivos = "files\\";

        /// <summary>
        /// Static, so every instance shares it, and the VersaoLiteralAtual getter overwrites it on
        /// each read rather than serving it as a cache.
        /// </summary>
        private static VersaoLiteral _versaoLiteralAtual = null;
        private bool _isDisposed = false;
        private IList<TituloGrupoQuadroCampo> _listGrupoQuadroCampo = null;
        /// <summary>
        /// _documento, _database and _bdAntigo are static, so any constructor or setter that
        /// changes them changes them for every NegociosBase instance at once.
        /// </summary>
        private static Documento _documento;
        private static Database _database = null;
        private static bool _bdAntigo = false;
        /// <summary>
        /// Set only when this instance creates the Database. It stays Guid.Empty otherwise, and
        /// Dispose uses it to decide whether to drop the shared reference.
        /// </summary>
        private Guid _guidConnect;
        private bool _permitidoBatabaseClass;
        private bool _usarTransacao;
        /// <summary>
        /// Flags that VerificarExercicioSocial only ever sets to true, so they accumulate across
        /// calls and are reset only through the property setters.
        /// </summary>
        private bool _existeExecicioSocial1 = false;
        private bool _existeExecicioSocial2 = false;
        private bool _existeExecicioSocial3 = false;
        private bool _existeExecicioSocial4 = false;

        public NegociosBase()
        {
        }

        /// <summary>
        /// Replaces the shared static database and document for all instances, and leaves
        /// GuidConnect empty, so disposing this instance will not clear the shared Database.
        /// </summary>
        public NegociosBase(Database database, Documento documento)
        {
            _database = database;
            _documento = documento;
        }

        public NegociosBase(bool permitidoBatabaseClass) : this(permitidoBatabaseClass, false, false)
        {
        }

        public NegociosBase(bool permitidoBatabaseClass, bool usarTransacao) : this(permitidoBatabaseClass, usarTransacao, false)
        {
        }

        public NegociosBase(bool permitidoBatabaseClass, bool usarTransacao, bool bdAntigo) : this(permitidoBatabaseClass, usarTransacao, bdAntigo, false)
        {
        }

        /// <summary>
        /// The shorter constructors chain here with false for any flag they omit. The transaction
        /// flag must be stored before CriarClasseDatabase, which copies it into the new Database.
        /// </summary>
        public NegociosBase(bool permitidoBatabaseClass, bool usarTransacao, bool bdAntigo, bool sqlServer)
        {
            _permitidoBatabaseClass = permitidoBatabaseClass;
            _usarTransacao = usarTransacao;
            CriarClasseDatabase(bdAntigo, sqlServer);
        }

        /// <summary>
        /// Three cases. An old database reuses the shared one if present; SQL Server always
        /// replaces the shared one, even when PermitidoBatabaseClass is false; the default path
        /// discards a database left over from old-database mode so a fresh default one is built.
        /// </summary>
        private void CriarClasseDatabase(bool bdAntigo, bool sqlServer)
        {
            if (bdAntigo)
            {
                _bdAntigo = true;

                if (PermitidoBatabaseClass && _database == null)
                {
                    _database = new Database(true, sqlServer);
                    _database.UsarTransacao = _usarTransacao;

                    GuidConnect = _database.GuidConnect;
                }
            }
            else if (sqlServer)
            {
                _database = new Database(false, true);
                _database.UsarTransacao = _usarTransacao;

                GuidConnect = _database.GuidConnect;
            }
            else
            {
                // Without this reset, a Database opened in old-database mode would keep being
                // reused after switching to the default mode, because the creation below only runs
                // when _database is null.
                if (_bdAntigo)
                {
                    _database = null;
                }

                _bdAntigo = false;

                if (PermitidoBatabaseClass && _database == null)
                {
                    _database = new Database();
                    _database.UsarTransacao = _usarTransacao;

                    GuidConnect = _database.GuidConnect;
                }
            }
        }

        /// <summary>
        /// The finalizer passes false, so Dispose(bool) closes the connection but does not call the
        /// public Dispose.
        /// </summary>
        ~NegociosBase()
        {
            // Usado somente se a classe que implementa esta interface tenha um Finalize
            Dispose(false);
        }

        public bool IsDisposed
        {
            get { return this._isDisposed; }
            set { this._isDisposed = value; }
        }

        public void AtualizarPendenciaDocumento(Boolean pendente, Boolean arquivoValido)
        {
            AtualizarPendenciaDocumento(pendente, arquivoValido, Documento.NumeroSequencialDocumento);
        }

        public void AtualizarPendenciaDocumento(Boolean pendente, Boolean arquivoValido, Documento documento)
        {
            AtualizarPendenciaDocumento(pendente, arquivoValido, documento.NumeroSequencialDocumento);
        }

        public void AtualizarPendenciaDocumento(Boolean pendente, Boolean arquivoValido, Int64 numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                documentoDados.AtualizarPendenciaDocumento(pendente, arquivoValido, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// A document that already has a delivery protocol is always written as not pending and
        /// valid. For example, pendente=true and arquivoValido=false with ProtocoloEntrega "P1" are
        /// stored as false and true. The document is read only when the requested state is pending
        /// or invalid.
        /// </summary>
        public void AtualizarPendenciaDocumentoEntregue(Boolean pendente, Boolean arquivoValido, Int64 numeroSequencialDocumento)
        {
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                if (pendente || !arquivoValido)
                {
                    Documento documento = new Documento();

                    documento = documentoDados.Selecionar(numeroSequencialDocumento);

                    if (!string.IsNullOrEmpty(documento.ProtocoloEntrega))
                    {
                        pendente = false;
                        arquivoValido = true;
                    }
                }

                documentoDados.AtualizarPendenciaDocumento(pendente, arquivoValido, numeroSequencialDocumento);
            }
        }

        public Database Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public Guid GuidConnect
        {
            get { return this._guidConnect; }
            set { this._guidConnect = value; }
        }

        public bool PermitidoBatabaseClass
        {
            get { return _permitidoBatabaseClass; }
            set { _permitidoBatabaseClass = value; }
        }

        public bool ExisteExecicioSocial1
        {
            get { return _existeExecicioSocial1; }
            set { _existeExecicioSocial1 = value; }
        }

        public bool ExisteExecicioSocial2
        {
            get { return _existeExecicioSocial2; }
            set { _existeExecicioSocial2 = value; }
        }

        public bool ExisteExecicioSocial3
        {
            get { return _existeExecicioSocial3; }
            set { _existeExecicioSocial3 = value; }
        }

        public bool ExisteExecicioSocial4
        {
            get { return _existeExecicioSocial4; }
            set { _existeExecicioSocial4 = value; }
        }

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Maps exercise sequence numbers 1 to 4 onto the four flags. Any other number is ignored,
        /// and a flag already true is never cleared.
        /// </summary>
        public void VerificarExercicioSocial(Int64 numeroSequencialDocumento)
        {
            using (ExercicioSocialDados exercicioSocialDados = new ExercicioSocialDados(Database, ASSINATURA_EXERCICIO_SOCIAL))
            {
                List<ExercicioSocial> listaExercicioSocial = new List<ExercicioSocial>();

                listaExercicioSocial.AddRange(exercicioSocialDados.Listar(numeroSequencialDocumento));

                foreach (ExercicioSocial exercicioSocial in listaExercicioSocial)
                {
                    if (exercicioSocial.NumeroSequencialExercicioSocial == 1)
                    {
                        if (!_existeExecicioSocial1)
                        {
                            _existeExecicioSocial1 = true;
                        }
                    }
                    else if (exercicioSocial.NumeroSequencialExercicioSocial == 2)
                    {
                        if (!_existeExecicioSocial2)
                        {
                            _existeExecicioSocial2 = true;
                        }
                    }
                    else if (exercicioSocial.NumeroSequencialExercicioSocial == 3)
                    {
                        if (!_existeExecicioSocial3)
                        {
                            _existeExecicioSocial3 = true;
                        }
                    }
                    else if (exercicioSocial.NumeroSequencialExercicioSocial == 4)
                    {
                        if (!_existeExecicioSocial4)
                        {
                            _existeExecicioSocial4 = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when both documents share the same reference date, meaning the new document is
        /// another version for that period. VerificarNovaVersaoITRDFP below applies the identical
        /// rule.
        /// </summary>
        public bool VerificarNovaVersaoFRE(Int64 numeroSequencialDocumentoAntigo, Int64 numeroSequencialDocumentoNovo)
        {
            DocumentoNegocios docNegocios = new DocumentoNegocios();
            Documento docAntigo = docNegocios.Selecionar(numeroSequencialDocumentoAntigo);
            Documento docNovo = docNegocios.Selecionar(numeroSequencialDocumentoNovo);

            return docAntigo.DataReferenciaDocumento == docNovo.DataReferenciaDocumento;
        }

        public bool VerificarNovaVersaoITRDFP(Int64 numeroSequencialDocumentoAntigo, Int64 numeroSequencialDocumentoNovo)
        {
            DocumentoNegocios docNegocios = new DocumentoNegocios();
            Documento docAntigo = docNegocios.Selecionar(numeroSequencialDocumentoAntigo);
            Documento docNovo = docNegocios.Selecionar(numeroSequencialDocumentoNovo);

            return docAntigo.DataReferenciaDocumento == docNovo.DataReferenciaDocumento;
        }

        public void Dispose()
        {
            this.Dispose(true);

            // Usado somente se a classe que implementa esta interface tenha um Finalize
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Builds "&lt;exe folder&gt;\Temp\files\" and creates it if needed. For example, an
        /// executable in C:\App gives C:\App\Temp\files\.
        /// </summary>
        public string ObtemPathSistema()
        {
            var fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
            string p = Directory.GetParent(Application.ExecutablePath).FullName + "\\Temp\\" + this.pastaArquivos;
            if (!Directory.Exists(p))
            {
                Directory.CreateDirectory(p);
            }

            return p;
        }

        /// <summary>
        /// Recomputed on every read. With no current document, or one whose sequence number is 0,
        /// it queries the latest literal version and falls back to an empty VersaoLiteral when none
        /// is returned; otherwise it takes the document's own version.
        /// </summary>
        public static VersaoLiteral VersaoLiteralAtual
        {
            get
            {
                LiteralNegocios literalNegocios = new LiteralNegocios();
                VersaoLiteral versaoLiteral = new VersaoLiteral();

                if (_documento == null || _documento.NumeroSequencialDocumento == 0)
                {
                    versaoLiteral = literalNegocios.RetornarVersaoLiteralAtual();

                    if (versaoLiteral == null)
                    {
                        _versaoLiteralAtual = new VersaoLiteral();
                    }
                    else
                    {
                        _versaoLiteralAtual = versaoLiteral;
                    }
                }
                else
                {
                    _versaoLiteralAtual = _documento.VersaoLiteral;
                }

                return _versaoLiteralAtual;
            }
        }

        /// <summary>
        /// Uses the configured language and whichever literal version VersaoLiteralAtual resolves
        /// at call time.
        /// </summary>
        public Literal LiteralTraduzida(string nomeLiteral)
        {
            Int16 numeroVersaoLiteral = VersaoLiteralAtual.NumeroVersaoLiteral;

            return LiteralTraduzida(nomeLiteral, numeroVersaoLiteral);
        }

        public Literal LiteralTraduzida(string nomeLiteral, Int16 numeroVersaoLiteral)
        {
            using (LiteralNegocios literalNegocios = new LiteralNegocios())
            {
                return literalNegocios.RetornarLiteral(Idioma.IdiomaConfigurado, nomeLiteral, numeroVersaoLiteral);
            }
        }

        /// <summary>
        /// Fills this instance's resource list, which RetornarResource searches. Calling
        /// RetornarResource before this passes it a null list.
        /// </summary>
        public void ListarResources(Int32 codigoTipoDocumento, Int32 numeroVersaoLiteral, Int32 numeroVersaoGrupoQuadroCampo)
        {
            using (GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios())
            {
                _listGrupoQuadroCampo = grupoQuadroCampoNegocios.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);
            }
        }

        /// <summary>
        /// A trailing underscore on the control tag is dropped before lookup, so "campo_" and
        /// "campo" find the same resource. An empty tag makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public TituloGrupoQuadroCampo RetornarResource(string tagControle)
        {
            if (tagControle.Substring(tagControle.Length - 1, 1) == "_")
            {
                tagControle = tagControle.Substring(0, tagControle.Length - 1);
            }

            using (GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios())
            {
                return grupoQuadroCampoNegocios.SelecionaResource(tagControle, _listGrupoQuadroCampo);
            }
        }

        protected IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // 255 cast to TipoDominio and the zero version and option are the values meaning "no
            // recursive domain". A zero recursive version is replaced by the resolved version
            // below.
            return ListarDominios(tipoDominio, (TipoDominio)255, 0, 0);
        }

        /// <summary>
        /// Version resolution order: first the document's in-memory domain controls, then the
        /// latest stored version when there is no saved document (null or sequence 0), then the
        /// control persisted for the saved document. If none is persisted, the version is whatever
        /// a new VersaoDominio holds.
        /// </summary>
        protected IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int32 versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            Int32 versaoDominio = 0;

            ControleDominio controleDominio = null;
            if (Documento != null)
                controleDominio = Documento.ControlesDominio.Find(cd => cd.CodigoDominio == (Int32)tipoDominio);

            if (controleDominio == null)
            {
                VersaoDominio versaoDominioBase = new VersaoDominio();

                if (Documento == null || Documento.NumeroSequencialDocumento == 0)
                {
                    using (VersaoDominioDados versaoDominioDados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO_BASE))
                    {
                        versaoDominioBase = versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
                    }

                    versaoDominio = versaoDominioBase.NumeroVersaoDominio;
                }
                else
                {
                    controleDominio = new ControleDominio();

                    using (ControleDominioDados controleDominioDados = new ControleDominioDados(Database, ASSINATURA_CONTROLE_DOMINIO))
                    {
                        controleDominio = controleDominioDados.Selecionar(Documento.NumeroSequencialDocumento, (Int32)tipoDominio);
                    }

                    if (controleDominio != null)
                    {
                        versaoDominioBase = new VersaoDominio();
                        versaoDominioBase.NumeroVersaoDominio = controleDominio.NumeroVersaoDominio;
                    }

                    versaoDominio = versaoDominioBase.NumeroVersaoDominio;
                }
            }
            else
            {
                versaoDominio = controleDominio.NumeroVersaoDominio;
            }

            // A caller passing 0 gets the recursive domain at the same version as the main one.
            if (versaoDominioRecursivo == 0)
            {
                versaoDominioRecursivo = versaoDominio;
            }

            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> detalhesDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo);

            return detalhesDominio;
        }

        /// <summary>
        /// Runs at most once per instance because _isDisposed is checked first. Clearing the static
        /// Database affects every other instance, which is why it happens only when GuidConnect is
        /// set, as it is when this instance created the connection.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            bool canDisposeDataBase = true;

            try
            {
                if (!this._isDisposed)
                {
                    // Read once: on the finalizer thread the shared database may be set to null between a check and its use.
                    Database database = Database;
                    if (database != null) database.Close(GuidConnect);

                    if (GuidConnect != Guid.Empty)
                        if (canDisposeDataBase == true)
                            Database = null;

                    this._isDisposed = true;

                    // The public Dispose called here re-enters this method, finds _isDisposed
                    // already true and returns, then suppresses finalization.
                    if (disposing)
                    {
                        Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Subclasses write their data to the given file path.
        /// </summary>
        public abstract void ExportarXml(string caminhoArquivo);

        /// <summary>
        /// Metodo utilizado para Importar dados do arquivo XML
        /// </summary>
        public abstract object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// Subclasses load a single form from the file into the document with the given sequence
        /// number; the ITR/DFP variant below also receives the form to open.
        /// </summary>
        public abstract object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto);
        public abstract object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto);

        /// <summary>
        /// Subclasses return the validation results for their data.
        /// </summary>
        public abstract IList<Validador> VerificarErros();

        /// <summary>
        /// Maps each entity to the pending operation to persist. The primary key is read by
        /// reflection from the property named propertyNamePK, and a key value of 0 means the entity
        /// was never saved.
        /// </summary>
        public class DicionarioOperacao<t> : Dictionary<t, DicionarioOperacaoTypes>
        {
            /// <summary>
            /// A new key takes the given type. An Update on an entity whose key is 0 becomes
            /// Insert, so Insert followed by Update stays Insert; otherwise the latest type wins. A
            /// missing or non-numeric property makes the reflection or conversion throw.
            /// </summary>
            public void Add(t key, string propertyNamePK, DicionarioOperacaoTypes type)
            {
                if (!this.ContainsKey(key))
                    base.Add(key, type);
                else if (type == DicionarioOperacaoTypes.Update && Convert.ToInt64(key.GetType().GetProperty(propertyNamePK).GetValue(key, null)) == 0)
                    base[key] = DicionarioOperacaoTypes.Insert;
                else
                    base[key] = type;
            }

            /// <summary>
            /// An unsaved entity (key 0) is simply dropped because there is nothing to delete. A
            /// saved one, whether tracked or not, is marked Delete. The result is always true.
            /// </summary>
            public virtual bool Remove(t key, string propertyNamePK)
            {
                if (this.ContainsKey(key))
                    if (Convert.ToInt64(key.GetType().GetProperty(propertyNamePK).GetValue(key, null)) == 0)
                        this.Remove(key);
                    else
                        this[key] = DicionarioOperacaoTypes.Delete;
                else
                    this.Add(key, DicionarioOperacaoTypes.Delete);

                return true;
            }
        }

        /// <summary>
        /// Relies on the shared _documento being set. It finds the option whose code equals the
        /// document's quantity scale and returns its description, and throws NullReferenceException
        /// when no option matches.
        /// </summary>
        public virtual string RecuperarEscalaQuantidade()
        {
            List<DetalheDominio> detalhesTE017 = new List<DetalheDominio>(ListarDominios(TipoDominio.TE017_Escala_Quantidade));
            DetalheDominio e17Selecionado = detalhesTE017.Find(d => d.Dominio.CodigoOpcao == _documento.CodigoEscalaQuantidade);
            return e17Selecionado.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Same lookup as RecuperarEscalaQuantidade, using the currency-scale domain and the
        /// document's currency scale code.
        /// </summary>
        public virtual string RecuperarEscalaMoeda()
        {
            List<DetalheDominio> detalhesTE021 = new List<DetalheDominio>(ListarDominios(TipoDominio.TE021_Escala_Moeda));
            DetalheDominio e21Selecionado = detalhesTE021.Find(d => d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda);
            return e21Selecionado.DescricaoOpcaoDominio;
        }


    }
}
