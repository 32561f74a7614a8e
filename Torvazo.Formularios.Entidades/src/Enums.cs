/*
 * Declares enumerations for currency scale, company type, message kind, error-check kind and
 * import file type. Many members are declared as another member's value, so several names share
 * one integer. Comparisons and casts go by that integer, so aliases of one value can't be told
 * apart, and turning such a value back into a name may give any of them.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Tipo de escala da moeda
    /// </summary>
    public enum TipoEscalaMoeda
    {
        /// <summary>
        /// These are codes, not multipliers: Mil is 2, not 1000, so amounts must not be multiplied
        /// by the enum value.
        /// </summary>
        Unidade = 1,
        Mil = 2
    }

    /// <summary>
    /// Tipo de empresa usada nas hierarquias do sistema
    /// </summary>
    [System.Serializable]
    public enum TipoEmpresa
    {
        //Empresa de industria e comercio
        IndustriaComercio = 1,
        //Empresa de instituição financeira
        InstituicaoFinanceira = 2,
        //Empresa seguradora
        Seguradora = 3,
        //Não identificado
        Todos = 4,
        // Names the code uses besides those above, most of them for the same values.
        ComumDriblNao = 0,
        /// <summary>
        /// Every name from here to the end of the enum is 2. A field set to Bancos therefore equals
        /// InstituicaoFinanceira, Financeira or Securitizadora in any comparison.
        /// </summary>
        BancoMultiplo = InstituicaoFinanceira,
        Bancos = InstituicaoFinanceira,
        Brasileira = InstituicaoFinanceira,
        Comercial = InstituicaoFinanceira,
        Financeira = InstituicaoFinanceira,
        Intermediaria = InstituicaoFinanceira,
        PrivadaNacional = InstituicaoFinanceira,
        Securitizadora = InstituicaoFinanceira,
        SecuritizadoraDireitosCreditos = InstituicaoFinanceira,
        Segurador = InstituicaoFinanceira
    }

    [System.Serializable]
    public enum TipodeExcecao
    {
        /// <summary>
        /// Zero is Nenhum, so an unset field of this type reads as no message kind.
        /// </summary>
        Nenhum = 0,
        Erro = 1,
        Aviso = 2,
        Informacao = 3,
        Sucesso = 4,
        // The kinds that the Posição Acionária screens put in Erros (refusing the line); the others only mark it.
        FatalError = 5,
        Bloqueio = 6
    }

    /// <summary>
    /// Only the values 0 and 1 exist here; every other name is an alias of one of them. A switch on
    /// this type can have only two case labels, because two aliases of the same value in one switch
    /// do not compile.
    /// </summary>
    public enum TipoVerificacaoErro
    {
        /// <summary>
        /// Zero is Incorreto, so an unset value means incorrect rather than empty.
        /// </summary>
        Incorreto = 0,
        Vazio = 1,
        // Names the code uses besides those above, most of them for the same values.
        Alerta = Incorreto,
        /// <summary>
        /// Each name down to WARNING is 0, so they all test equal to Incorreto and to each other.
        /// </summary>
        Aviso = Incorreto,
        Bloqueante = Incorreto,
        calculo = Incorreto,
        CampoInvalido = Incorreto,
        CampoSemFormatacao = Incorreto,
        Critica = Incorreto,
        Desabilitado = Incorreto,
        Duplicidade = Incorreto,
        ErroCritico = Incorreto,
        ErroGrupo = Incorreto,
        ErroPadrao = Incorreto,
        ErroValidacao = Incorreto,
        Excecao = Incorreto,
        ForaPadraoNorrovio = Incorreto,
        Formato = Incorreto,
        FormatoInvalido = Incorreto,
        InformacoesNaoVerificadas = Incorreto,
        NaoPreenchido = Incorreto,
        Opcional = Incorreto,
        Padrao = Incorreto,
        Preenchimento = Incorreto,
        SalvarValidacao = Incorreto,
        TagZerosRepetidas = Incorreto,
        Tamanho = Incorreto,
        TamanhoMinimoMaximo = Incorreto,
        Texto = Incorreto,
        Tipo = Incorreto,
        vaiGerarExcessao = Incorreto,
        Validacao = Incorreto,
        Valor = Incorreto,
        ValorInvalido = Incorreto,
        VaziosInvalidos = Incorreto,
        VerificarApenasNivelCorrente = Incorreto,
        VerificarErroLote = Incorreto,
        WARNING = Incorreto,
        /// <summary>
        /// Each name from here to the end is 1. For example, Erro and SemErro are both 1, so a
        /// value set to Erro also equals SemErro.
        /// </summary>
        ALERTA = Vazio,
        AlertaInterno = Vazio,
        AusenciaCampo = Vazio,
        AusenciaRegistroAdicionar = Vazio,
        Campo = Vazio,
        CampoNaoPreenchido = Vazio,
        CampoObrigatorio = Vazio,
        CampoObrigatorioNaoInformado = Vazio,
        CampoVazio = Vazio,
        Condicional = Vazio,
        Configuracao = Vazio,
        Contexto = Vazio,
        CorrespondenteAoTamanho = Vazio,
        cursor = Vazio,
        DadoInvalido = Vazio,
        ERRO = Vazio,
        Erro = Vazio,
        ERRO_AO_SALVAR_FORMULARIO = Vazio,
        ErroBloqueante = Vazio,
        ErroCampo = Vazio,
        ErroDeFormato = Vazio,
        ErroImpeditivoEnvioSec = Vazio,
        ErroIncompleto = Vazio,
        Exclusao = Vazio,
        Existencia = Vazio,
        Forms = Vazio,
        Forte = Vazio,
        GanhoPerda = Vazio,
        Geral = Vazio,
        Globais = Vazio,
        Indevido = Vazio,
        InformacoesIndevidas = Vazio,
        INFORMATIVO = Vazio,
        Integridade = Vazio,
        Invalido = Vazio,
        Manual = Vazio,
        NaoAplica = Vazio,
        NaoContemCamposObrigatorios = Vazio,
        NaoPodeSerNulo = Vazio,
        /// <summary>
        /// Nenhum here is 1, while TipodeExcecao.Nenhum is 0. A cast by number between the two
        /// enums therefore does not keep the name.
        /// </summary>
        Nenhum = Vazio,
        NenhumRegistroCadastrado = Vazio,
        Obrigatoriedade = Vazio,
        OBRIGATORIO = Vazio,
        Obrigatorio = Vazio,
        Pendencia = Vazio,
        QuantidadeRegistro = Vazio,
        RequerPreenchimento = Vazio,
        SemErro = Vazio,
        SemPreenchimento = Vazio,
        TagVazia = Vazio,
        UmaInstanciaErroTipoPaginaRICVM480 = Vazio,
        vaiGerarValorZeroZerado = Vazio,
        VALIDAR = Vazio,
        ValorVazioNulo = Vazio,
        VerificarErroCampo = Vazio,
        VerificarExistencia = Vazio,
        VerificarTodosOsNiveis = Vazio
    }

    [System.Serializable]
    public enum TipoArquivoImportacao
    {
        Nenhum = 0,
        DemonstracoesFinanceiras = 1,
        DadosOperacao = 2,
        CaracteristicasValoresMobiliarios = 3,
        ModificacaoCarteiraCreditoVinculado = 4,
        Textos = 5,
        Dmpl = 6,
        // Names the code uses besides those above, most of them for the same values.
        Todos = Nenhum,
        /// <summary>
        /// The names below alias only the first four kinds. Textos (5) and Dmpl (6) have no other
        /// names, so code using one of these names always means a value from 1 to 4.
        /// </summary>
        Demonstracao_Financeira = DemonstracoesFinanceiras,
        DemonstracaoFinanceira = DemonstracoesFinanceiras,
        DemonstracaoFinanceiraFSE2 = DemonstracoesFinanceiras,
        FormularioDocumento = DemonstracoesFinanceiras,
        Dados_Operacao = DadosOperacao,
        DadosOperacaoFSE2 = DadosOperacao,
        Caracteristicas_Valor_Mobiliario = CaracteristicasValoresMobiliarios,
        CaracteristicasValores = CaracteristicasValoresMobiliarios,
        CaracteristicasValoresMobiliariosFSE2 = CaracteristicasValoresMobiliarios,
        CreditosVinculadosModificacaoCarteiraFSE2 = ModificacaoCarteiraCreditoVinculado,
        Modificacao_Carteira_Credito_Vinculado = ModificacaoCarteiraCreditoVinculado,
        ModificacaoCarteira = ModificacaoCarteiraCreditoVinculado,
        ModificacoesComposicaoCarteira = ModificacaoCarteiraCreditoVinculado,
        Reestruturacao = ModificacaoCarteiraCreditoVinculado
    }
}
