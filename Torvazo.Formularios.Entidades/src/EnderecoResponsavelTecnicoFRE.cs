using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Esta classe é utilizada para representar o endereco do responsavel técnico.
    /// </summary>
    [Serializable] //Esta tag é utilizada pelo compilador, faz com que toda a classe seja serializavel.
	public class EnderecoResponsavelTecnicoFRE: Endereco
	{
        /// <summary>
        /// None of these three fields is set by the constructor; all three start at 0.
        /// </summary>
        private int _numeroSequencialAuditor;
        private int _numeroSequencialResponsavelTecnico;
        /// <summary>
        /// Unlike the other two sequence numbers, this one is a long.
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// EnderecoResponsavelTecnicoFRE - adiciona código de Pais
        /// Estado e Cidade
        /// </summary>
        public EnderecoResponsavelTecnicoFRE()
        {
            // Creates the country, state and city objects, so they are not null on a new instance.
            CodigoPais = new Pais();
            // The state object is stored in a property named for an abbreviation, holding an
            // Estado instance.
            SiglaUnidadeFederativa = new Estado();
            CodigoCidade = new Municipio();
        }// EnderecoResponsavelTecnicoFRE

        /// <summary>
        /// NumeroSequencialDocumento - propriedde para armazenar o número de sequencia de documento.
        /// </summary>
        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }// NumeroSequencialDocumento
        
        /// <summary>
        /// NumeroSequencialAuditor - propriedade para armazenar o número de sequencia do auditor.
        /// </summary>
        public int NumeroSequencialAuditor
        {
            get { return _numeroSequencialAuditor; }
            set { _numeroSequencialAuditor = value; }
        }// NumeroSequencialAuditor

        /// <summary>
        /// NumeroSequencialResponsavelTecnico - propriedade para armazenar o número de sequencia do responsavel técnico.
        /// </summary>
        public int NumeroSequencialResponsavelTecnico
        {
            get { return _numeroSequencialResponsavelTecnico; }
            set { _numeroSequencialResponsavelTecnico = value; }
        }// NumeroSequencialResponsavelTecnico
	}//EnderecoResponsavelTecnicoFRE
}// Torvazo.Formularios.Entidades
