/*
 * Carries the label texts shown with the remuneration data object: a title, currency and scale
 * captions, column headings for member counts and amounts, one heading per group, one per fiscal
 * period and one for the note. All 16 properties are plain strings over private fields with no
 * initial values, so any label left unset reads as null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Esta classe encapsula os campos textuais que acompanham a ViewRelatorioRemuneracaoOrgaoDiretoriaNovo. 
    /// </summary>
    public class ViewRelatorioRemuneracaoOrgaoDiretoriaNovoLiterais
    {
        private string _tituloRelatorio;
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        

        private string _valoresAnuais;
        public string ValoresAnuais
        {
            get { return _valoresAnuais; }
            set { _valoresAnuais = value; }
        }
        

        /// <summary>
        /// The amounts in the data class carry no unit of their own, so these two labels are the
        /// only place where currency and scale appear in the two classes.
        /// </summary>
        private string _moeda;
        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }

        

        private string _escalaQuantidade;
        public string EscalaQuantidade
        {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        

        private string _numeroMembros;
        public string NumeroMembros
        {
            get { return _numeroMembros; }
            set { _numeroMembros = value; }
        }
        
        

        private string _numeroMembrosRemunerados;
        public string NumeroMembrosRemunerados
        {
            get { return _numeroMembrosRemunerados; }
            set { _numeroMembrosRemunerados = value; }
        }



        private string _maiorRemuneracao;
        public string MaiorRemuneracao
        {
            get { return _maiorRemuneracao; }
            set { _maiorRemuneracao = value; }
        }



        private string _menorRemuneracao;
        public string MenorRemuneracao
        {
            get { return _menorRemuneracao; }
            set { _menorRemuneracao = value; }
        }

        

        private string _valorMedio;
        public string ValorMedio
        {
            get { return _valorMedio; }
            set { _valorMedio = value; }
        }

        
        /// <summary>
        /// There is one heading for each of the three groups in the data class. These are
        /// independent strings, not tied to the codes or descriptions stored there.
        /// </summary>
        private string _diretoriaEstatutaria;
        public string DiretoriaEstatutaria
        {
            get { return _diretoriaEstatutaria; }
            set { _diretoriaEstatutaria = value; }
        }
        

        
        private string _conselhoAdministracao;
        public string ConselhoAdministracao
        {
            get { return _conselhoAdministracao; }
            set { _conselhoAdministracao = value; }
        }
        

        
        private string _conselhoFiscal;
        public string ConselhoFiscal
        {
            get { return _conselhoFiscal; }
            set { _conselhoFiscal = value; }
        }
        

        
        /// <summary>
        /// The period headings are text only and are not derived from the long
        /// NumeroExercicioSocial values, so the caller keeps the two in step.
        /// </summary>
        private string _exSocialUltimo;
        public string ExSocialUltimo
        {
            get { return _exSocialUltimo; }
            set { _exSocialUltimo = value; }
        }
        

        
        private string _exSocialPenultimo;
        public string ExSocialPenultimo
        {
            get { return _exSocialPenultimo; }
            set { _exSocialPenultimo = value; }
        }
        
       
        
        private string _exSocialAntepenultimo;
        public string ExSocialAntepenultimo
        {
            get { return _exSocialAntepenultimo; }
            set { _exSocialAntepenultimo = value; }
        }
        

        
        /// <summary>
        /// This is a single heading shared by all nine Observacao properties of the data class.
        /// </summary>
        private string _observacao;
        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }
        
    }
}
