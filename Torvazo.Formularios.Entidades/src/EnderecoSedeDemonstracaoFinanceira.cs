using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o endereço da sede da demonstração financeira.
    /// </summary>
    [Serializable]
    public class EnderecoSedeDemonstracaoFinanceira
    {
        /// <summary>
        /// The default constructor uses empty objects, int.MinValue for unset codes and an empty
        /// contact name.
        /// </summary>
        FormularioDemonstracaoFinanceira _formularioDemonstracaoFinanceira;
        Endereco _endereco;
        int _codigoTipoEndereco;
        int _codigoSubTipoEndereco;
        string _nomeContatoSede;

        /// <summary>
        /// EnderecoSedeDemonstracaoFinanceira.
        /// </summary>
        public EnderecoSedeDemonstracaoFinanceira()
        {
            _formularioDemonstracaoFinanceira = new FormularioDemonstracaoFinanceira();
            _endereco = new Endereco();
            // int.MinValue marks the type and subtype codes as unset, as in the other address
            // classes.
            _codigoTipoEndereco = int.MinValue;
            _codigoSubTipoEndereco = int.MinValue;
            // The contact name starts empty; the five-argument constructor stores its value as
            // given, null included.
            _nomeContatoSede = string.Empty;
        }

        /// <summary>
        /// EnderecoSedeDemonstracaoFinanceira construtor.
        /// </summary>
        /// <param name="formularioDemonstracaoFinanceira">Código de formulario de demonstração financeira.</param>
        /// <param name="endereco">Código de endereço.</param>
        /// <param name="codigoTipoEndereco">Código de tipo de endereço.</param>
        /// <param name="codigoSubTipoEndereco">Código de subtipo de endereço.</param>
        /// <param name="nomeContatoSede">Nome de contato da sede.</param>
        public EnderecoSedeDemonstracaoFinanceira(FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira, Endereco endereco, int codigoTipoEndereco, int codigoSubTipoEndereco, string nomeContatoSede)
        {
            // References are stored as given, so the form and the address may be shared with other
            // objects.
            _formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceira;
            _endereco = endereco;
            _codigoTipoEndereco = codigoTipoEndereco;
            _codigoSubTipoEndereco = codigoSubTipoEndereco;
            _nomeContatoSede = nomeContatoSede;
        }// EnderecoSedeDemonstracaoFinanceira

        /// <summary>
        /// FormularioDemonstracaoFinanceira.
        /// </summary>
        public FormularioDemonstracaoFinanceira FormularioDemonstracaoFinanceira
        {
            get { return _formularioDemonstracaoFinanceira; }
            set { _formularioDemonstracaoFinanceira = value; }
        }// FormularioDemonstracaoFinanceira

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

        /// <summary>
        /// NomeContatoSede.
        /// </summary>
        public string NomeContatoSede
        {
            get { return _nomeContatoSede; }
            set { _nomeContatoSede = value; }
        }// NomeContatoSede
    }// EnderecoSedeDemonstracaoFinanceira
}// Torvazo.Formularios.Entidades
