/*
 * Wraps a share-class-rights entity for report display. The subclass inherits all entity data and
 * adds a stored row number plus two read-only properties that turn an inherited percentage and an
 * inherited domain option into text. Formatted values are recomputed on every read, using the
 * culture named by Idioma.IdiomaConfigurado at that moment, so the same entity can render
 * differently if that setting changes between reads. The second class is a plain holder of text
 * values, one property per field, with no logic; any property never assigned stays null.
 */
using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Microsoft.Reporting.WinForms;


using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDireitoClasseEspecieAcaoNovo : DireitoClasseEspecieAcao
    {
        /// <summary>
        /// Plain stored value with no link to the inherited entity data; it stays 0 until a caller
        /// assigns it.
        /// </summary>
        private int _numeroRegistro;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        /// <summary>
        /// Shows PercentualTagAlong with exactly six decimal places, rounding any further digits.
        /// The dot in the pattern is replaced by the culture's decimal separator, so 0.8 becomes
        /// "0.800000" under an English culture and "0,800000" under a Portuguese one.
        /// GetCultureInfo throws if the configured language does not identify a known culture.
        /// </summary>
        public string PercentualTagLogFormatado
        {
            get { return PercentualTagAlong.ToString("0.000000", CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Reads the description of the inherited domain option and converts it to text; if the
        /// option or its description is null, reading this property throws instead of returning an
        /// empty value.
        /// </summary>
        public string ResgatavelFormatado
        {
            get { return IdentificacaoDireitoClasseEspecieAcaoResgatavel.DescricaoOpcaoDominio.ToString(); }
        }

    }

    /// <summary>
    /// Carries one string per displayed field. Each property only stores and returns what was
    /// assigned, so callers must fill every one they need.
    /// </summary>
    public class ViewRelatorioDireitoClasseEspecieAcaoNovoLiterais
    {
        #region Atributos
        
        private string _tituloRelatorio;
        private string _especieAcaoOuCda;
        private string _classeAcao;
        private string _percentualTagLog;
        private string _direitoADividendo;
        private string _direitoAVoto;
        private string _descricaoDireitoAVoto;
        private string _conversibilidade;
        private string _condicaoDaConversibilidadeEEfeitoSobreOCapitalSocial;
        private string _direitoAReembolsoDeCapital;
        private string _descricaoDasCaracteristicasDoReembolsoDeCapital;
        private string _restricaoACirculacao;
        private string _descricaoDaRestricao;
        private string _condicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios;
        private string _outrasCaracteristicasRelevantes;
        private string _opcaoResgatavel;
        private string _descHipotesedeResgate;

        #endregion

        #region Propriedades

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string EspecieAcaoOuCda
        {
            get { return _especieAcaoOuCda; }
            set { _especieAcaoOuCda = value; }
        }

        public string ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public string PercentualTagLog
        {
            get { return _percentualTagLog; }
            set { _percentualTagLog = value; }
        }

        public string DireitoADividendo
        {
            get { return _direitoADividendo; }
            set { _direitoADividendo = value; }
        }

        public string DireitoAVoto
        {
            get { return _direitoAVoto; }
            set { _direitoAVoto = value; }
        }

        public string DescricaoDireitoAVoto
        {
            get { return _descricaoDireitoAVoto; }
            set { _descricaoDireitoAVoto = value; }
        }

        public string Conversibilidade
        {
            get { return _conversibilidade; }
            set { _conversibilidade = value; }
        }

        public string CondicaoDaConversibilidadeEEfeitoSobreOCapitalSocial
        {
            get { return _condicaoDaConversibilidadeEEfeitoSobreOCapitalSocial; }
            set { _condicaoDaConversibilidadeEEfeitoSobreOCapitalSocial = value; }
        }

        public string DireitoAReembolsoDeCapital
        {
            get { return _direitoAReembolsoDeCapital; }
            set { _direitoAReembolsoDeCapital = value; }
        }

        public string DescricaoDasCaracteristicasDoReembolsoDeCapital
        {
            get { return _descricaoDasCaracteristicasDoReembolsoDeCapital; }
            set { _descricaoDasCaracteristicasDoReembolsoDeCapital = value; }
        }

        public string RestricaoACirculacao
        {
            get { return _restricaoACirculacao; }
            set { _restricaoACirculacao = value; }
        }

        public string DescricaoDaRestricao
        {
            get { return _descricaoDaRestricao; }
            set { _descricaoDaRestricao = value; }
        }

        public string CondicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios
        {
            get { return _condicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios; }
            set { _condicoesParaAlteracaoDosDireitosAsseguradosPorTaisValoresMobiliarios = value; }
        }

        public string OutrasCaracteristicasRelevantes
        {
            get { return _outrasCaracteristicasRelevantes; }
            set { _outrasCaracteristicasRelevantes = value; }
        }
        public string OpcaoResgatavel
        {
            get { return _opcaoResgatavel; }
            set { _opcaoResgatavel = value; }
        }
        public string DescHipotesedeResgate
        {
            get { return _descHipotesedeResgate; }
            set { _descHipotesedeResgate = value; }
        }
        #endregion Propriedades
    }
}
