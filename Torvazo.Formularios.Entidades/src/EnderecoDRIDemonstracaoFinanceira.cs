using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o endereço da DRIdemonstração financeira.
    /// </summary>
    [Serializable]
    public class EnderecoDRIDemonstracaoFinanceira
    {
        DRIDemonstracoesFinanceiras _DRIDemonstracoesFinanceiras;
        Endereco _endereco;
        int _codigoTipoEndereco;
        int _codigoSubTipoEndereco;

        /// <summary>
        /// EnderecoDRIDemonstracaoFinanceira.
        /// </summary>
        public EnderecoDRIDemonstracaoFinanceira()
        {
            // The default constructor fills both references with empty objects so they are never
            // null until replaced.
            _DRIDemonstracoesFinanceiras = new DRIDemonstracoesFinanceiras();
            _endereco = new Endereco();
            // int.MinValue marks the type and subtype codes as unset, the same marker
            // DRIDemonstracoesFinanceiras uses.
            _codigoTipoEndereco = int.MinValue;
            // The subtype code is stored independently of the type code; nothing ties the two
            // together.
            _codigoSubTipoEndereco = int.MinValue;
        }

        /// <summary>
        /// EnderecoDRIDemonstracaoFinanceira.
        /// </summary>
        /// <param name="driDemonstracoesFinanceiras">Código de DRI demonstração financeira.</param>
        /// <param name="endereco">Código de endereço.</param>
        /// <param name="codigoTipoEndereco">Código de tipo de endereço.</param>
        /// <param name="codigoSubTipoEndereco">Código de subtipo de endereço.</param>
        public EnderecoDRIDemonstracaoFinanceira(DRIDemonstracoesFinanceiras driDemonstracoesFinanceiras, Endereco endereco, int codigoTipoEndereco, int codigoSubTipoEndereco)
        {
            // The references are stored as given, so the same parent or address object may be
            // shared with other instances.
            _DRIDemonstracoesFinanceiras = driDemonstracoesFinanceiras;
            _endereco = endereco;
            _codigoTipoEndereco = codigoTipoEndereco;
            _codigoSubTipoEndereco = codigoSubTipoEndereco;
        }// EnderecoDRIDemonstracaoFinanceira

        /// <summary>
        /// DRIDemonstracoesFinanceiras.
        /// </summary>
        public DRIDemonstracoesFinanceiras DRIDemonstracoesFinanceiras
        {
            get { return _DRIDemonstracoesFinanceiras; }
            set { _DRIDemonstracoesFinanceiras = value; }
        }// DRIDemonstracoesFinanceiras

        /// <summary>
        /// Endereco.
        /// </summary>
        public Endereco Endereco
        {
            get { return _endereco; }
            set { _endereco = value; }
        }// Endereco

        /// <summary>
        /// CodigoTipoEndereco.
        /// </summary>
        public int CodigoTipoEndereco
        {
            get { return _codigoTipoEndereco; }
            set { _codigoTipoEndereco = value; }
        }// CodigoTipoEndereco

        /// <summary>
        /// CodigoSubTipoEndereco.
        /// </summary>
        public int CodigoSubTipoEndereco
        {
            get { return _codigoSubTipoEndereco; }
            set { _codigoSubTipoEndereco = value; }
        }// CodigoSubTipoEndereco
    }// EnderecoDRIDemonstracaoFinanceira
}// Torvazo.Formularios.Entidades
