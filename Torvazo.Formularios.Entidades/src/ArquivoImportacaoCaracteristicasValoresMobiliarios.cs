/*
 * Holds one record of values in private fields behind get/set properties, on top of the fields
 * inherited from ArquivoImportacaoSecuritizadora. Every setter stores its value unchanged, with no
 * parsing or checks, so strings such as Quantidade, Valor and DataVencimento keep whatever text
 * was assigned. All fields here start as an empty string or 0 rather than null.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Derives from ArquivoImportacaoSecuritizadora, so an instance also carries that class's
    /// fields, such as Emissao, Series and DataReferencia, and can be passed wherever the base type
    /// is expected.
    /// </summary>
    public class ArquivoImportacaoCaracteristicasValoresMobiliarios:ArquivoImportacaoSecuritizadora
    {
        /// <summary>
        /// Unlike the other fields here, this one has no leading underscore; it starts at 0, which
        /// the getter returns until a value is set.
        /// </summary>
        private int numeroIdentificacaoSerie = 0;
        private string _classe = "";
        /// <summary>
        /// Kept separately from _classe: setting Classe does not change CodigoClasse, nor the
        /// reverse, so a caller that needs both must set both.
        /// </summary>
        private int _codigoClasse = 0;
        private string _quantidade = "";
        private string _valor = "";
        private string _dataVencimento = "";
        private string _taxasMediasIndexadoras = "";
        private string _classificacaoRisco = "";
        private string _nivelSubordinacao = "";
        private string _periodicidadeAmortizacao = "";

        /// <summary>
        /// NumeroIdentificacaoSerie
        /// </summary>
        public int NumeroIdentificacaoSerie
        {
            get { return numeroIdentificacaoSerie; }
            set { numeroIdentificacaoSerie = value; }
        }// NumeroIdentificacaoSerie
        
        /// <summary>
        /// Classe
        /// </summary>
        public string Classe
        {
            get { return _classe; }
            set { _classe = value; }
        }// Classe

        /// <summary>
        /// CodigoClasse
        /// </summary>
        public int CodigoClasse
        {
            get { return _codigoClasse; }
            set { _codigoClasse = value; }
        }// CodigoClasse

        /// <summary>
        /// Quantidade.
        /// </summary>
        public string Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }// Quantidade

        /// <summary>
        /// Valor.
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }// Valor

        /// <summary>
        /// DataVencimento.
        /// </summary>
        public string DataVencimento
        {
            get { return _dataVencimento; }
            set { _dataVencimento = value; }
        }// DataVencimento

        /// <summary>
        /// TaxasMediasIndexadoras.
        /// </summary>
        public string TaxasMediasIndexadoras
        {
            get { return _taxasMediasIndexadoras; }
            set { _taxasMediasIndexadoras = value; }
        }// TaxasMediasIndexadoras

        /// <summary>
        /// ClassificacaoRisco.
        /// </summary>
        public string ClassificacaoRisco
        {
            get { return _classificacaoRisco; }
            set { _classificacaoRisco = value; }
        }// ClassificacaoRisco

        /// <summary>
        /// NivelSubordinacao
        /// </summary>
        public string NivelSubordinacao
        {
            get { return _nivelSubordinacao; }
            set { _nivelSubordinacao = value; }
        }// NivelSubordinacao

        /// <summary>
        /// PeriodicidadeAmortizacao.
        /// </summary>
        public string PeriodicidadeAmortizacao
        {
            get { return _periodicidadeAmortizacao; }
            set { _periodicidadeAmortizacao = value; }
        }// PeriodicidadeAmortizacao
    }// ArquivoImportacaoCaracteristicasValoresMobiliarios
}// Torvazo.Formularios.Entidades
