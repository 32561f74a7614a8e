using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o formulario de demonstração financeira.
    /// </summary>
    [Serializable]
    public class DRIDemonstracoesFinanceiras
    {
        /// <summary>
        /// The parent form starts as an empty object in the default constructor, so it is not null
        /// until replaced.
        /// </summary>
        FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        private int _numeroIdentificacaoDRI;
        private int _codigoDRICadastroPessoa;

        /// <summary>
        /// DRIDemonstracoesFinanceiras.
        /// </summary>
        public DRIDemonstracoesFinanceiras()
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            // int.MinValue stands for "not yet set" for both numeric codes, so 0 stays available
            // as a real value.
            _numeroIdentificacaoDRI = int.MinValue;
            // Code that tests for an unset code should compare with int.MinValue, not 0.
            _codigoDRICadastroPessoa = int.MinValue;
        }

        /// <summary>
        /// DRIDemonstracoesFinanceiras construtor.
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">Código de formulario de demonstração financeira.</param>
        /// <param name="numeroIdentificacaoDRI">Número de identificação da DRI.</param>
        /// <param name="codigoDRICadastroPessoa">Código de cadastro da pesso DRI.</param>
        public DRIDemonstracoesFinanceiras(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, int numeroIdentificacaoDRI, int codigoDRICadastroPessoa)
        {
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            _numeroIdentificacaoDRI = numeroIdentificacaoDRI;
            // The constructor stores the codes as given, without any range check.
            _codigoDRICadastroPessoa = codigoDRICadastroPessoa;
        }// DRIDemonstracoesFinanceiras

        /// <summary>
        /// FormularioDemonstracaoFinanceira - propriedade para armazenar o código de formulario de demonstração financeira.
        /// </summary>
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }// FormularioDemonstracaoFinanceira

        /// <summary>
        /// NumeroIdentificacaoDRI - propriedade para armazenar o número de identificação da DRI.
        /// </summary>
        public int NumeroIdentificacaoDRI
        {
            get { return _numeroIdentificacaoDRI; }
            set { _numeroIdentificacaoDRI = value; }
        }// NumeroIdentificacaoDRI

        /// <summary>
        /// CodigoDRICadastroPessoa - propriedade para armazenar o código de DRI cadastro de pessoa.
        /// </summary>
        public int CodigoDRICadastroPessoa
        {
            get { return _codigoDRICadastroPessoa; }
            set { _codigoDRICadastroPessoa = value; }
        }// CodigoDRICadastroPessoa
    }// DRIDemonstracoesFinanceiras
}// Torvazo.Formularios.Entidades
