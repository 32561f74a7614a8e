using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o endereço do responsavel pelo conteúdo da demonstração financeira.
    /// </summary>
    [Serializable]
    public class EnderecoResponsavelConteudoDemonstracaoFinanceira
    {
        ResponsavelConteudoDemonstracaoFinanceira _responsavelConteudoDemonstracaoFinanceira;
        Endereco _endereco;
        int _codigoTipoEndereco;
        int _codigoSubTipoEndereco;

        /// <summary>
        /// EnderecoResponsavelConteudoDemonstracaoFinanceira.
        /// </summary>
        public EnderecoResponsavelConteudoDemonstracaoFinanceira()
        {
            // The default constructor fills both references with empty objects so they are not
            // null until replaced.
            _responsavelConteudoDemonstracaoFinanceira = new ResponsavelConteudoDemonstracaoFinanceira();
            _endereco = new Endereco();
            // int.MinValue marks the address type as unset, leaving 0 free as a real code.
            _codigoTipoEndereco = int.MinValue;
            // The subtype uses the same int.MinValue marker for unset and is not checked against
            // the type.
            _codigoSubTipoEndereco = int.MinValue;
        }

        /// <summary>
        /// EnderecoResponsavelConteudoDemonstracaoFinanceira construtor.
        /// </summary>
        /// <param name="responsavelConteudoDemonstracaoFinanceira">Código de responsavel de conteúdo de demonstração financeira.</param>
        /// <param name="endereco">Código de endereço.</param>
        /// <param name="codigoTipoEndereco">Código de tipo de endereço.</param>
        /// <param name="codigoSubTipoEndereco">Código de subtipo de endereço.</param>
        public EnderecoResponsavelConteudoDemonstracaoFinanceira(ResponsavelConteudoDemonstracaoFinanceira responsavelConteudoDemonstracaoFinanceira, Endereco endereco, int codigoTipoEndereco, int codigoSubTipoEndereco)
        {
            // The arguments are stored by reference without validation, null included.
            _responsavelConteudoDemonstracaoFinanceira = responsavelConteudoDemonstracaoFinanceira;
            _endereco = endereco;
            _codigoTipoEndereco = codigoTipoEndereco;
            _codigoSubTipoEndereco = codigoSubTipoEndereco;
        }// EnderecoResponsavelConteudoDemonstracaoFinanceira

        /// <summary>
        /// ResponsavelConteudoDemonstracaoFinanceira.
        /// </summary>
        public ResponsavelConteudoDemonstracaoFinanceira ResponsavelConteudoDemonstracaoFinanceira
        {
            get { return _responsavelConteudoDemonstracaoFinanceira; }
            set { _responsavelConteudoDemonstracaoFinanceira = value; }
        }// ResponsavelConteudoDemonstracaoFinanceira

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
    }// EnderecoResponsavelConteudoDemonstracaoFinanceira
}// Torvazo.Formularios.Entidades
