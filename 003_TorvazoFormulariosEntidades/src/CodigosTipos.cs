namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Códigos de DF/Formulario Referencia
    /// </summary>
    public enum TipoDocumento
    {
        /// <summary>
        /// Value 5 is not used. These values are also the values of TipoDocumentos.
        /// </summary>
        FormularioCadastral = 1,
        FormularioReferencia = 2,
        InformacoesTrimestrais = 3,
        DemonstracaoFinanceira = 4,
        SEC = 6,
        InformacoesPeriodicasEventuais = 7,
        NovoFormularioReferencia = 8
    }

    public enum TipoArquivo
    {
        Ipe = 1
    }

    public enum TipoDocumentos
    {
        /// <summary>
        /// These short names are defined from TipoDocumento, so the two enums always keep the same
        /// values.
        /// </summary>
        FCA = TipoDocumento.FormularioCadastral,
        FRE = TipoDocumento.FormularioReferencia,
        ITR = TipoDocumento.InformacoesTrimestrais,
        DFP = TipoDocumento.DemonstracaoFinanceira,
        SEC = TipoDocumento.SEC,
        IPE = TipoDocumento.InformacoesPeriodicasEventuais,
        NovoFRE = TipoDocumento.NovoFormularioReferencia
    }
}
