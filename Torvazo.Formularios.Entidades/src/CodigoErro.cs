/*
 * Maps each named error to a numeric code. Several names share one number, such as 22038 for the
 * empty-import errors and 22039 for the address and required-field errors, so a stored or received
 * code identifies a group rather than a single case.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Códigos de Erro
    /// </summary>
    public enum CodigoErro
    {
        /// <summary>
        /// 51334 to 51337 form a run used by the scan errors; ArquivoNaoLocalizado below reuses
        /// 51337.
        /// </summary>
        ExecucaoScan = 51334,
        GerarRelatorioScan = 51335,
        ArquivoInfectado = 51336,
        RelatorioScanNaoEncontrado = 51337,
        DocumentoJaEnviadoPorUpload = 22029,
        VersaoErradaDocumentoUpload = 22030,
        /// <summary>
        /// Enum.ToString or Enum.GetName on 22039 may return any of the names that share it, so
        /// compare values, not names.
        /// </summary>
        MunicipioNaoCadastrado = 22039,
        UfDeveTerDuasLetras = 22039,
        UfNaoCadastrado = 22039,
        SubTipoEnderecoInvalido = 22039,
        DocumentoJaEntregue = 22029,
        InformeCamposObrigatorios = 22039,
        DocumentoNaoImportadoVazio = 22038,
        FormularioCadastralNaoImportadoVazio = 22038,
        JornalNaoImportadoVazio = 22038,
        PrestadorNaoImportadoVazio = 22038,
        DriNaoImportadoVazio = 22038,
        ArquivoNaoLocalizado = 51337,
        FormularioAlteracaoCadastroNaoImportadoVazio = 22038,
        CampoObrigatorio = 22039,
        EnderecoSedeNaoImportadoVazio = 22038,
        DepartamentoAcionistaNaoImportadoVazio = 22038,
        EnderecoDepartamentoAcionistaNaoImportadoVazio = 22038,
        ImpossívelDescompactar = 22033,
        ArquivoInvalido = 22038,
        VersaoEnviadaFormularioCadastralInferiorUltimaCadastradaParaFormularioReferencia = 22040,
        AnoDataReferenciaIncorreto = 22032,
        VersaoExecutavelSistemaInvalido = 22035,
        VersaoGrupoQuadroCampoInvalido = 22036,
        VersaoLiteralInvalida = 22041,
        UsuarioAutenticadoInvalido = 22024,
        DataLimiteDescricaoPendenciaUmaVezPreenchidosSomentePoderaoSerAlterados = 22031
    }
}
