/*
 * Carries one system version between the version table, the config file and the update process. It
 * holds four version parts, validity dates and day count, notes, an update type code and optional
 * package bytes. The parameterless constructor sets every text field to an empty string and both
 * dates to DateTime.MinValue. The nine-argument constructor stores each argument exactly as given,
 * null included, and leaves the remaining fields at their defaults. ReleaseVersao joins the four
 * version parts into one dotted string.
 */
using System;

namespace Torvazo.Formularios.Atualizador.Entidades
{
    /// <summary>
    /// Marked Serializable, so the package byte arrays are carried along whenever an instance is
    /// serialized.
    /// </summary>
    [Serializable]
    public class VersaoExecutavelSistema
    {
        private string _numeroVersaoExecutavelSistema;
        private string _numeroVersaoBancoDadosSistema;
        private string _numeroVersaoFixSistema;
        private string _NumeroVersaoScriptSistema;
        private int _quantidadeDiasValidadeVersao;
        /// <summary>
        /// Has no initializer, so it is '\0' until set.
        /// </summary>
        private char _indicadorAtualizacaoObrigatoria;
        private string _indicadorVersaoAtiva;
        private DateTime _dataInicioValidadeVersao;
        private DateTime _dataFimValidadeVersao;
        private string _codigoTipoAtualizacao = string.Empty;
        private string _notaUsuario;
        private string _observacao;

        private string _link;

        private byte[] _binarioPacoteAtualizador;
        private byte[] _binarioPacoteInstalacaoCompleta;

        private string _releaseVersao = string.Empty;

        public VersaoExecutavelSistema()
        {
            _numeroVersaoExecutavelSistema = string.Empty;
            _numeroVersaoBancoDadosSistema = string.Empty;
            _dataInicioValidadeVersao = DateTime.MinValue;
            _dataFimValidadeVersao = DateTime.MinValue;
            _NumeroVersaoScriptSistema = string.Empty;
            _numeroVersaoFixSistema = string.Empty;
            _notaUsuario = string.Empty;
            _observacao = string.Empty;
            _codigoTipoAtualizacao = string.Empty;
            _releaseVersao = string.Empty;


        }

        /// <summary>
        /// Arguments are stored without checks. Passing null for the executable, fix or database
        /// number makes ReleaseVersao throw later.
        /// </summary>
        public VersaoExecutavelSistema(string numeroVersaoExecutavelSistema, string numeroVersaoBancoDadosSistema, DateTime dataInicioValidadeVersao, DateTime dataFimValidadeVersao, string NumeroVersaoScriptSistema, string numeroVersaoFixSistema, string notaUsuario, string observacao, string codigoTipoAtualizacao)
        {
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

        public string NumeroVersaoExecutavelSistema
        {
            get { return _numeroVersaoExecutavelSistema; }
            set { _numeroVersaoExecutavelSistema = value; }
        }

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

        public int QuantidadeDiasValidadeVersao
        {
            get { return _quantidadeDiasValidadeVersao; }
            set { _quantidadeDiasValidadeVersao = value; }
        }

        public char IndicadorAtualizacaoObrigatoria
        {
            get { return _indicadorAtualizacaoObrigatoria; }
            set { _indicadorAtualizacaoObrigatoria = value; }
        }

        public string IndicadorVersaoAtiva
        {
            get { return _indicadorVersaoAtiva; }
            set { _indicadorVersaoAtiva = value; }
        }

        public string CodigoTipoAtualizacao {
            get { return _codigoTipoAtualizacao; }
            set { _codigoTipoAtualizacao = value; }
        }

        public DateTime DataInicioValidadeVersao
        {
            get { return _dataInicioValidadeVersao; }
            set { _dataInicioValidadeVersao = value; }
        }

        public DateTime DataFimValidadeVersao
        {
            get { return _dataFimValidadeVersao; }
            set { _dataFimValidadeVersao = value; }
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

        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }

        public byte[] BinarioPacoteAtualizador
        {
            get { return _binarioPacoteAtualizador; }
            set { _binarioPacoteAtualizador = value; }
        }

        public byte[] BinarioPacoteInstalacaoCompleta
        {
            get { return _binarioPacoteInstalacaoCompleta; }
            set { _binarioPacoteInstalacaoCompleta = value; }
        }

        public string ReleaseVersao {
            get
            {

                // ToString() is called on the first three parts, so a null in any of them throws
                // NullReferenceException. The script part is concatenated directly, and a null
                // there adds nothing.
                string releaseVersao = _numeroVersaoExecutavelSistema.ToString() + 
                                       "." + 
                                       _numeroVersaoFixSistema.ToString() + 
                                       "." + 
                                       _numeroVersaoBancoDadosSistema.ToString() + 
                                       "." + 
                                       _NumeroVersaoScriptSistema;

                return releaseVersao;

            }

            set {

                _releaseVersao = value;                

            }
        }

    }

}
