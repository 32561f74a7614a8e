/*
 * Turns one MovimentacaoValoresMobiliariosMantidosTesouraria2016 record into a display row of
 * ready-made strings. The full constructor copies the raw codes and formats each quantity and
 * price as text. It also swaps each code for its domain description through the four Traduzir
 * methods. Those methods read from four static lists that all instances share, and each list is
 * filled through the manager the first time it is found empty. The parameterless constructor
 * leaves only the defaults and creates no manager, so such a row gets its values solely through
 * the setters.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Espelhos
{
    public class FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016
    {
        /// <summary>
        /// Shared by every instance for as long as the type is loaded. Whichever instance first
        /// finds a list empty fills it through its own manager, and later instances reuse it
        /// whatever document number they were built with. A source that returns an empty list
        /// leaves the cache empty, so the next lookup queries it again.
        /// </summary>
        private static List<DetalheDominio> listaDominiosValorMobiliario = new List<DetalheDominio>();
        private static List<DetalheDominio> listaDominiosEspecieAcao = new List<DetalheDominio>();
        private static List<DetalheDominio> listaDominiosClasseAcaoPreferencial = new List<DetalheDominio>();
        private static List<DetalheDominio> listaDominiosEscalaAcao = new List<DetalheDominio>();

        /// <summary>
        /// Created only by the full constructor; it must exist before any Traduzir method runs,
        /// since those methods may call it to fill the caches.
        /// </summary>
        MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador _movimentacaoGerenciador;

        private Int32 _numeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;
        private FormularioReferencia _formularioReferencia = new FormularioReferencia();
        private ExercicioSocial _exercicioSocial = new ExercicioSocial();
        private String _dataExercicioSocial = String.Empty;
        private Int32 _codigoValorMobiliario = 0;
        private String _descricaoValorMobiliario = String.Empty;
        private Int32 _codigoEspecieAcao = 0;
        private String _descricaoEspecieAcao = String.Empty;
        private Int32 _codigoClasseAcaoPreferencial = 0;
        private String _descricaoClasseAcaoPreferencial = String.Empty;
        /// <summary>
        /// Holds the record's own free-text description. It is separate from
        /// _descricaoValorMobiliario, which is the domain description looked up from
        /// _codigoValorMobiliario.
        /// </summary>
        private String _descricaoValoresMobiliarios = String.Empty;
        private String _quantidadeFisicaSaldoInicial = String.Empty;
        private String _quantidadeFisicaAquisicao = String.Empty;
        /// <summary>
        /// Unlike the other text fields, the two average prices start as null. A row built with the
        /// parameterless constructor returns null from ValorPrecoMedioAquisicao and
        /// ValorPrecoMedioAlienacao until they are set.
        /// </summary>
        private String _valorPrecoMedioAquisicao = null;
        private String _quantidadeFisicaAlienacao = String.Empty;
        private String _valorPrecoMedioAlienacao = null;
        private String _quantidadeFisicaCancelamento = String.Empty;
        private String _quantidadeFisicaSaldoFinal = String.Empty;
        private Int32 _codigoEscalaAcao = 0;
        private String _descricaoEscalaAcao = String.Empty;
        private String _percentualRelacao = String.Empty;
        private Int32 _numeroIdentificacao = 0;

        public ExercicioSocial ExercicioSocial
        {
            get { return _exercicioSocial; }
            set { _exercicioSocial = value; }
        }

        public String DataExercicioSocial
        {
            get { return _dataExercicioSocial; }
            set { _dataExercicioSocial = value; }
        }

        public Int32 NumeroIdentificacaoValorMobiliarioMantidoTerouraria
        {
            get { return _numeroIdentificacaoValorMobiliarioMantidoTerouraria; }
            set { _numeroIdentificacaoValorMobiliarioMantidoTerouraria = value; }
        }

        public Int32 CodigoValorMobiliario
        {
            get { return _codigoValorMobiliario; }
            set { _codigoValorMobiliario = value; }
        }

        public String DescricaoValorMobiliario
        {
            get { return _descricaoValorMobiliario; }
            set { _descricaoValorMobiliario = value; }
        }

        public Int32 CodigoEspecieAcao
        {
            get { return _codigoEspecieAcao; }
            set { _codigoEspecieAcao = value; }
        }

        public String DescricaoEspecieAcao
        {
            get { return _descricaoEspecieAcao; }
            set { _descricaoEspecieAcao = value; }
        }

        public Int32 CodigoClasseAcaoPreferencial
        {
            get { return _codigoClasseAcaoPreferencial; }
            set { _codigoClasseAcaoPreferencial = value; }
        }

        public String DescricaoClasseAcaoPreferencial
        {
            get { return _descricaoClasseAcaoPreferencial; }
            set { _descricaoClasseAcaoPreferencial = value; }
        }

        public String DescricaoValoresMobiliarios
        {
            get { return _descricaoValoresMobiliarios; }
            set { _descricaoValoresMobiliarios = value; }
        }

        public FormularioReferencia FormularioReferencia
        {
            get { return _formularioReferencia; }
            set { _formularioReferencia = value; }
        }

        public String QuantidadeFisicaSaldoInicial
        {
            get { return _quantidadeFisicaSaldoInicial; }
            set { _quantidadeFisicaSaldoInicial = value; }
        }

        public String QuantidadeFisicaAquisicao
        {
            get { return _quantidadeFisicaAquisicao; }
            set { _quantidadeFisicaAquisicao = value; }
        }

        public String QuantidadeFisicaAlienacao
        {
            get { return _quantidadeFisicaAlienacao; }
            set { _quantidadeFisicaAlienacao = value; }
        }

        public String QuantidadeFisicaCancelamento
        {
            get { return _quantidadeFisicaCancelamento; }
            set { _quantidadeFisicaCancelamento = value; }
        }

        public String QuantidadeFisicaSaldoFinal
        {
            get { return _quantidadeFisicaSaldoFinal; }
            set { _quantidadeFisicaSaldoFinal = value; }
        }

        public Int32 CodigoEscalaAcao
        {
            get { return _codigoEscalaAcao; }
            set { _codigoEscalaAcao = value; }
        }

        public String DescricaoEscalaAcao
        {
            get { return _descricaoEscalaAcao; }
            set { _descricaoEscalaAcao = value; }
        }

        public String ValorPrecoMedioAquisicao
        {
            get { return _valorPrecoMedioAquisicao; }
            set { _valorPrecoMedioAquisicao = value; }
        }
        
        public String ValorPrecoMedioAlienacao
        {
            get { return _valorPrecoMedioAlienacao; }
            set { _valorPrecoMedioAlienacao = value; }
        }

        public String PercentualRelacao
        {
            get { return _percentualRelacao; }
            set { _percentualRelacao = value; }
        }

        public Int32 NumeroIdentificacao
        {
            get { return _numeroIdentificacao; }
            set { _numeroIdentificacao = value; }
        }

        public FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016()
        {
        }

        /// <summary>
        /// movimentacao and its ExercicioSocial must be non-null. The order of assignments matters:
        /// each code field is set before its Traduzir call, because those methods match against the
        /// field rather than a parameter, and the manager is created before any of them.
        /// </summary>
        public FormularioMovimentacaoValoresMobiliariosMantidosTesourariaEspelho2016(Int64 numeroSequencialDocumento, MovimentacaoValoresMobiliariosMantidosTesouraria2016 movimentacao)
        {
            Documento documento = new Documento();
            documento.NumeroSequencialDocumento = numeroSequencialDocumento;

            _movimentacaoGerenciador = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(numeroSequencialDocumento);
            _numeroIdentificacaoValorMobiliarioMantidoTerouraria = movimentacao.NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
            _formularioReferencia = movimentacao.FormularioReferencia;

            _exercicioSocial = movimentacao.ExercicioSocial;
            // The '/' in this custom format is the current culture's date separator, so day, month
            // and four-digit year appear in that order, joined by it.
            _dataExercicioSocial = movimentacao.ExercicioSocial.DataFimExercicioSocial.ToString("dd/MM/yyyy");
            _codigoValorMobiliario = movimentacao.CodigoValorMobiliario;
            _descricaoValorMobiliario = TraduzirValorMobiliario();
            _descricaoValoresMobiliarios = movimentacao.DescricaoValorMobiliario;
            _codigoEspecieAcao = movimentacao.CodigoEspecieAcao;
            _descricaoEspecieAcao = TraduzirEspecieAcao();
            _codigoClasseAcaoPreferencial = movimentacao.CodigoClasseAcaoPreferencial;
            _descricaoClasseAcaoPreferencial = TraduzirClasseAcaoPreferencial();
            // '#,##0' groups thousands, drops decimals and uses the current culture. A quantity of
            // 1234567 becomes "1,234,567" under en-US and "1.234.567" under pt-BR, and 0 becomes
            // "0" because of the final 0 placeholder.
            _quantidadeFisicaSaldoInicial = movimentacao.QuantidadeFisicaSaldoInicial.ToString("#,##0");
            _quantidadeFisicaAquisicao = movimentacao.QuantidadeFisicaAquisicao.ToString("#,##0");
            // '#,##0.00' always keeps two decimals and rounds beyond that: 1234.5 gives "1,234.50"
            // under en-US, 1234.567 gives "1,234.57", and 0 gives "0.00".
            _valorPrecoMedioAquisicao = movimentacao.ValorPrecoMedioAquisicao.ToString("#,##0.00");
            _quantidadeFisicaAlienacao = movimentacao.QuantidadeFisicaAlienacao.ToString("#,##0");
            _valorPrecoMedioAlienacao = movimentacao.ValorPrecoMedioAlienacao.ToString("#,##0.00");
            _quantidadeFisicaCancelamento = movimentacao.QuantidadeFisicaCancelamento.ToString("#,##0");
            _quantidadeFisicaSaldoFinal = movimentacao.QuantidadeFisicaSaldoFinal.ToString("#,##0");
            _codigoEscalaAcao = movimentacao.CodigoEscalaAcao;
            // The last three assignments go through property setters that only store the value, so
            // the effect is the same as writing the fields.
            DescricaoEscalaAcao = TraduzirEscalaAcao();
            // With no format string, the percentage is rendered in the current culture's general
            // format, including its own decimal separator.
            PercentualRelacao = movimentacao.PercentualRelacao.ToString();
            NumeroIdentificacao = movimentacao.NumeroIdentificacao;
        }

        /// <summary>
        /// Looks up the description for _codigoValorMobiliario in the shared cache. List.Find
        /// returns the first entry whose Dominio.CodigoOpcao matches, so with duplicate codes the
        /// earliest wins, and no match gives an empty string instead of an exception. Every cached
        /// entry must have a non-null Dominio, since the predicate reads it directly.
        /// </summary>
        private String TraduzirValorMobiliario()
        {
            if (listaDominiosValorMobiliario.Count == 0)
            {
                listaDominiosValorMobiliario = _movimentacaoGerenciador.ListarValorMobiliario();
            }
            DetalheDominio detalheDominio = listaDominiosValorMobiliario.Find(delegate(DetalheDominio d) {
                return d.Dominio.CodigoOpcao == _codigoValorMobiliario;
            });
            if (null == detalheDominio) return String.Empty;
            return detalheDominio.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Uses the same lookup pattern against the species list and _codigoEspecieAcao. A code
        /// left at 0 also yields an empty string unless the list holds an option with code 0.
        /// </summary>
        private String TraduzirEspecieAcao()
        {
            if (listaDominiosEspecieAcao.Count == 0)
            {
                listaDominiosEspecieAcao = _movimentacaoGerenciador.ListarEspecieAcao();
            }
            DetalheDominio detalheDominio = listaDominiosEspecieAcao.Find(delegate(DetalheDominio d) {
                return d.Dominio.CodigoOpcao == _codigoEspecieAcao;
            });
            if (null == detalheDominio) return String.Empty;
            return detalheDominio.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Uses the same pattern for the preferred-class code, so a code that matches no option
        /// gives an empty description rather than a failure.
        /// </summary>
        private String TraduzirClasseAcaoPreferencial()
        {
            if (listaDominiosClasseAcaoPreferencial.Count == 0)
            {
                listaDominiosClasseAcaoPreferencial = _movimentacaoGerenciador.ListarClasseAcaoPreferencial();
            }
            DetalheDominio detalheDominio = listaDominiosClasseAcaoPreferencial.Find(delegate(DetalheDominio d) {
                return d.Dominio.CodigoOpcao == _codigoClasseAcaoPreferencial;
            });
            if (null == detalheDominio) return String.Empty;
            return detalheDominio.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Uses the same pattern, but the scale descriptions come from ListaFatorCotacao, so the
        /// scale code is matched against that list's options.
        /// </summary>
        private String TraduzirEscalaAcao()
        {
            if (listaDominiosEscalaAcao.Count == 0)
            {
                listaDominiosEscalaAcao = _movimentacaoGerenciador.ListaFatorCotacao();
            }
            DetalheDominio detalheDominio = listaDominiosEscalaAcao.Find(delegate(DetalheDominio d)
            {
                return d.Dominio.CodigoOpcao == _codigoEscalaAcao;
            });
            if (null == detalheDominio) return String.Empty;
            return detalheDominio.DescricaoOpcaoDominio;
        }
    }
}
