/*
 * Holds one system release: executable, fix, database and script version numbers, a user note,
 * remarks, the validity window, download links and an update-type code. ReleaseVersao joins four
 * of those numbers with dots each time it is read. The default constructor sets every string to
 * empty and both dates to DateTime.MinValue. The other constructor sets the version numbers,
 * notes, dates and update code, and leaves the links at their empty initial values.
 */
#region .NET
using System;

#endregion .NET

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe que representa a versao do executavel do sistema
    /// </summary>
    [Serializable]
    public class VersaoExecutavelSistema
    {

        /// <summary>
        /// Version parts are strings, so ReleaseVersao joins them as given, with no padding or
        /// parsing.
        /// </summary>
        private string _numeroVersaoExecutavelSistema;
        private string _numeroVersaoBancoDadosSistema;
        private string _numeroVersaoFixSistema;
        private string _NumeroVersaoScriptSistema;
        private string _notaUsuario;
        private string _observacao;
        /// <summary>
        /// Both dates start at DateTime.MinValue in the default constructor, and DateTime cannot be
        /// null, so that value is the only way to tell an unset date.
        /// </summary>
        private DateTime _dataInicioValidadeVersao;
        private DateTime _dataFimValidadeVersao;
        /// <summary>
        /// These are initialized here as well as in the default constructor, so the parameterized
        /// constructor, which does not set them, also leaves them empty rather than null.
        /// </summary>
        private string _linkVersaoExecutavelSistema = String.Empty;
        private string _linkVersaoBancoDadosSistema = String.Empty;
        private string _linkVersaoScriptSistema = String.Empty;
        private string _linkVersaoFixSistema = String.Empty;
        private string _releaseVersao = String.Empty;
        private string _codigoTipoAtualizacao = String.Empty;

        /// <summary>
        /// Construtor Default
        /// </summary>
        public VersaoExecutavelSistema()
        {
            // Every string starts empty, so ReleaseVersao on a default instance returns "..."
            // instead of throwing.
            _numeroVersaoExecutavelSistema = string.Empty;
            _numeroVersaoBancoDadosSistema = string.Empty;
            _dataInicioValidadeVersao = DateTime.MinValue;
            _dataFimValidadeVersao = DateTime.MinValue;
            _NumeroVersaoScriptSistema = String.Empty;
            _numeroVersaoFixSistema = String.Empty;
            _notaUsuario = String.Empty;
            _observacao = String.Empty;
            _linkVersaoExecutavelSistema = String.Empty;
            _linkVersaoBancoDadosSistema = String.Empty;
            _linkVersaoScriptSistema = String.Empty;
            _linkVersaoFixSistema = String.Empty;
            _codigoTipoAtualizacao = String.Empty;
            _releaseVersao = String.Empty;
        }

        /// <summary>
        /// Construtor de Inicialização
        /// </summary>
        public VersaoExecutavelSistema(string numeroVersaoExecutavelSistema, string numeroVersaoBancoDadosSistema, DateTime dataInicioValidadeVersao
                                            , DateTime dataFimValidadeVersao, string NumeroVersaoScriptSistema, string numeroVersaoFixSistema
                                            , string notaUsuario, string observacao, string codigoTipoAtualizacao)
        {
            // Each argument is stored as given with no check, including null or empty strings, so
            // the null rules of ReleaseVersao apply to whatever is passed here.
            _numeroVersaoExecutavelSistema = numeroVersaoExecutavelSistema;
            _numeroVersaoBancoDadosSistema = numeroVersaoBancoDadosSistema;
            _dataInicioValidadeVersao = dataInicioValidadeVersao;
            _dataFimValidadeVersao = dataFimValidadeVersao;
            _NumeroVersaoScriptSistema = NumeroVersaoScriptSistema;
            _numeroVersaoFixSistema = numeroVersaoFixSistema;
            _notaUsuario = notaUsuario;
            _observacao = observacao;
            _codigoTipoAtualizacao = codigoTipoAtualizacao;
        }

        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public string NumeroVersaoExecutavelSistema
        {
            get { return _numeroVersaoExecutavelSistema; }
            set { _numeroVersaoExecutavelSistema = value; }
        }
        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public string NumeroVersaoBancoDadosSistema
        {
            get { return _numeroVersaoBancoDadosSistema; }
            set { _numeroVersaoBancoDadosSistema = value; }
        }

        public string NumeroVersaoFixSistema
        {
            get { return _numeroVersaoFixSistema; }
            set { _numeroVersaoFixSistema = value; }
        }

        public string NumeroVersaoScriptSistema
        {
            get { return _NumeroVersaoScriptSistema; }
            set { _NumeroVersaoScriptSistema = value; }
        }

        public string NotaUsuario
        {
            get { return _notaUsuario; }
            set { _notaUsuario = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }
        public string LinkVersaoExecutavelSistema
        {
            get { return _linkVersaoExecutavelSistema; }
            set { _linkVersaoExecutavelSistema = value; }
        }

        public string LinkVersaoBancoDadosSistema
        {
            get { return _linkVersaoBancoDadosSistema; }
            set { _linkVersaoBancoDadosSistema = value; }
        }

        public string LinkVersaoScriptSistema
        {
            get { return _linkVersaoScriptSistema; }
            set { _linkVersaoScriptSistema = value; }
        }
        public string LinkVersaoFixSistema
        {
            get { return _linkVersaoFixSistema; }
            set { _linkVersaoFixSistema = value; }
        }
        /// <summary>
        /// The getter builds the string on every read from the current version fields, so changing
        /// any of them changes the result at once.
        /// </summary>
        public string ReleaseVersao
        {
            get
            {
                string releaseVersao = _numeroVersaoExecutavelSistema.ToString()+ "." +_numeroVersaoFixSistema.ToString()+"."+
                                _numeroVersaoBancoDadosSistema.ToString() +"."+ _NumeroVersaoScriptSistema;
                return releaseVersao;
            }
            set { _releaseVersao = value; }
        }
        /// <summary>
        /// Retorna o código do tipo de atualização para seleção(0 - Nenhum, 1 - Executavel do Sistema, 2 - BD)
        /// </summary>
        public string CodigoTipoAtualizacao
        {
            get { return _codigoTipoAtualizacao; }
            set { _codigoTipoAtualizacao = value; }
        }
        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public DateTime DataInicioValidadeVersao
        {
            get { return _dataInicioValidadeVersao; }
            set { _dataInicioValidadeVersao = value; }
        }
        /// <summary>
        /// Propriedade de controle do retorno metodo 
        /// </summary>
        public DateTime DataFimValidadeVersao
        {
            get { return _dataFimValidadeVersao; }
            set { _dataFimValidadeVersao = value; }
        }


    }
}
