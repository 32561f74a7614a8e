using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o formulario de demonstração financeira.
    /// </summary>
    [Serializable]
    public class FormularioDemonstracaoFinanceira
    {
        /// <summary>
        /// Unlike the address classes, this class uses 0, not int.MinValue, as the default for its
        /// codes.
        /// </summary>
        Documento _documento;
        /// <summary>
        /// A default of 0 cannot be told apart from a real code of 0.
        /// </summary>
        int _codigoTipoDemonstrativo;
        int _codigoTipoRelatorioRevisaoEspecial;
        /// <summary>
        /// The elaboration criterion code is a long, while the other two codes are int.
        /// </summary>
        long _codigoTipoCriterioElaboracao;

        /// <summary>
        /// FormularioDemonstracaoFinanceira.
        /// </summary>
        public FormularioDemonstracaoFinanceira()
        {
            // The document starts as an empty object, so it is not null on a new instance.
            _documento = new Documento();
            _codigoTipoDemonstrativo = 0;
            _codigoTipoRelatorioRevisaoEspecial = 0;
            _codigoTipoCriterioElaboracao = 0;
        }

        /// <summary>
        /// FormularioDemonstracaoFinanceira construtor.
        /// </summary>
        /// <param name="documento">Código de documento.</param>
        /// <param name="codigoTipoDemonstrativo">Código de tipo de demonstrativo.</param>
        /// <param name="codigoTipoRelatorioRevisaoEspecial">Código de tipo de relatorio de revisão especial.</param>
        /// <param name="codigoTipoCriterioElaboracao">Código de tipo de critério de demonstração financeira.</param>
        public FormularioDemonstracaoFinanceira(Documento documento, int codigoTipoDemonstrativo, int codigoTipoRelatorioRevisaoEspecial, long codigoTipoCriterioElaboracao)
        {
            // The constructor stores its values without range checks.
            _documento = documento;
            _codigoTipoDemonstrativo = codigoTipoDemonstrativo;
            _codigoTipoRelatorioRevisaoEspecial = codigoTipoRelatorioRevisaoEspecial;
            _codigoTipoCriterioElaboracao = codigoTipoCriterioElaboracao;
        }// FormularioDemonstracaoFinanceira

        /// <summary>
        /// Documento - propriedade para armazenar o código de documento.
        /// </summary>
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }// Documento

        /// <summary>
        /// CodigoTipoDemonstrativo - propriedade para armazenar o código de tipo de demonstrativo.
        /// </summary>
        public int CodigoTipoDemonstrativo
        {
            get { return _codigoTipoDemonstrativo; }
            set { _codigoTipoDemonstrativo = value; }
        }// CodigoTipoDemonstrativo

        /// <summary>
        /// CodigoTipoRelatorioRevisaoEspecial - propriedade para armazenar o código de tipo de relatorio de revisão especial.
        /// </summary>
        public int CodigoTipoRelatorioRevisaoEspecial
        {
            get { return _codigoTipoRelatorioRevisaoEspecial; }
            set { _codigoTipoRelatorioRevisaoEspecial = value; }
        }// CodigoTipoRelatorioRevisaoEspecial

        /// <summary>
        /// CodigoTipoCriterioElaboracao - propriedade para armazenar o código de tipo de critério de demonstração financeira.
        /// </summary>
        public long CodigoTipoCriterioElaboracao
        {
            get { return _codigoTipoCriterioElaboracao; }
            set { _codigoTipoCriterioElaboracao = value; }
        }// CodigoTipoCriterioElaboracao
    }// FormularioDemonstracaoFinanceira
}// Torvazo.Formularios.Entidades
