using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Representa os dados das informações financeiras do formulario de referencia e do IAN
    /// </summary>
    [Serializable]
    public class InformacoesFinanceiras
    {
        #region atributos

        private decimal _valorConta;
        private DetalhePlanoConta _detalhePlanoConta;
        private DatasExerciciosSociais _datasExerciciosSociais;
        private string _descricaoConta;
        private FormularioReferencia _formularioReferencia;

        #endregion atributos

        #region construtores

        /// <summary>
        /// Construtor default
        /// </summary>
        public InformacoesFinanceiras()
        {
            // The default constructor sets up the related objects through their properties and
            // leaves DescricaoConta null.
            this.DetalhePlanoConta = new DetalhePlanoConta();
            this.FomularioReferencia = new FormularioReferencia();
            this.DatasExerciciosSociais = new DatasExerciciosSociais();
            this.ValorConta = decimal.Zero;
        }

        /// <summary>
        /// Constutor recebendo os detalhePlaosConta, formulario referencia e valor - não foi adicionado
        /// o IAN por que acabou sendo de uso interno do projeto facil, no qual seria uma dependencia
        /// desnecessaria
        /// </summary>
        /// <param name="datasExerciciosSociais"></param>
        /// <param name="detalhePlanoConta"></param>
        /// <param name="valorConta"></param>
        /// <param name="formularioReferencia"></param>
        public InformacoesFinanceiras(
            DatasExerciciosSociais datasExerciciosSociais,
            DetalhePlanoConta detalhePlanoConta,
            decimal valorConta,            
            FormularioReferencia formularioReferencia)
        {
            // This constructor writes the fields directly for the account detail and the form, but
            // uses the properties for the value and the year; the effect is the same because both
            // setters are plain. DescricaoConta is still null here.
            this._detalhePlanoConta = detalhePlanoConta;
            this._formularioReferencia = formularioReferencia;
            this.ValorConta = valorConta;
            this.DatasExerciciosSociais = datasExerciciosSociais;
        }

        #endregion construtores

        #region propriedades

        /// <summary>
        /// Retorna ou seta o valor da conta no objeto atual
        /// </summary>
        public decimal ValorConta
        {
            get { return this._valorConta; }
            set { this._valorConta = value; }
        }

        /// <summary>
        /// Retorna ou seta os detalhes dos planos da conta no objeto atual
        /// </summary>
        public DetalhePlanoConta DetalhePlanoConta
        {
            get { return this._detalhePlanoConta; }
            set { this._detalhePlanoConta = value; }
        }

        /// <summary>
        /// Retorna ou seta os dados de exercicio social do objeto atual
        /// </summary>
        public DatasExerciciosSociais DatasExerciciosSociais
        {
            get { return this._datasExerciciosSociais; }
            set { this._datasExerciciosSociais = value; }
        }

        /// <summary>
        /// Retorna ou seta a descricao da conta
        /// </summary>
        public string DescricaoConta
        {
            get { return this._descricaoConta; }
            set { this._descricaoConta = value; }
        }


        /// <summary>
        /// Retorna ou seta o formulario de referencia no objeto atual
        /// </summary>        
        [XmlIgnore]
        public FormularioReferencia FomularioReferencia
        {
            get { return this._formularioReferencia; }
            set { this._formularioReferencia = value; }
        }

        #endregion propriedades
    }
}
