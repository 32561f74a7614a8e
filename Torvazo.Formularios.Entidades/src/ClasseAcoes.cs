/*
 * Holds one share-class entry of a document: the class code, the share quantity and the
 * percentage. The constructor creates only Documento, so the numeric members start at zero. XML
 * serialization skips Documento.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: CLASSE_ACAO
    /// Data:           02/02/2006
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class ClasseAcoes
    {
        #region Declaracoes

        private Documento _documento;
        private int _classeAcao;
        /// <summary>
        /// Quantity and percentage are double, so values are not exact decimals, and no range is
        /// checked.
        /// </summary>
        private double _quantidadeAcoes;
        private double _percentualAcoes;
        #endregion

        #region Construtores
        
        /// <summary>
        /// Leaves ClasseAcao, QuantidadeAcoes and PercentualAcoes at 0.
        /// </summary>
        public ClasseAcoes()
        {
            _documento = new Documento();
        }
        #endregion

        #region Propriedades

        public int ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }
        
        
        [XmlIgnore()]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        
        public double QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public double PercentualAcoes
        {
            get { return _percentualAcoes; }
            set { _percentualAcoes = value; }
        }
        #endregion
    }
}
