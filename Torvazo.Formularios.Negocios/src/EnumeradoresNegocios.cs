namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Codigo do idioma (COD_IDIO da tabela de idiomas).
    /// </summary>
    public enum Idiomas
    {
        Portugues = 1,
        Ingles = 2,
        Espanhol = 3
    }

    /// <summary>
    /// Opcoes de dominio comparadas pelo codigo da opcao nos quadros de valores mobiliarios.
    /// </summary>
    public enum OpcaoDominio
    {
        Sim = 1,
        Categoria_A = 1,
        Categoria_B = 2,
        BalcaoOrganizadoTorvazoMais = 3,
        CertificadosDepositoAcoesBDRbUnitsAmericanDepositaryReceiptADR = 7
    }

    /// <summary>
    /// Tipo de valor mobiliario (dominio de tipos de valores mobiliarios).
    /// </summary>
    public enum TipoValorMobiliario
    {
        Acoes = 1
    }

    /// <summary>
    /// Tipos de participante em que o codigo NORROVIO de um protocolo e procurado, na ordem da busca.
    /// </summary>
    public enum TipoRegistro
    {
        RegistroNorrovio = 1,
        RegistroNorrovioB3 = 2,
        RegistroNorrovioEmpresaPrivada = 3,
        RegistroNB = 6,
        RegistroBDR = 99
    }

    /// <summary>
    /// Versao do plano de contas: a versao anterior as novas regras e a das novas regras.
    /// </summary>
    public enum TipoPlanoDeConta
    {
        SemNAGePagina = 1,
        NovasRegras2010 = 2
    }

    /// <summary>
    /// Opcoes Sim/Nao dos dominios de confirmacao.
    /// </summary>
    public enum Confirmacao
    {
        Sim = 1,
        Nao = 2
    }

    /// <summary>
    /// Grupos de quadros verificados: o do formulario cadastral e o do formulario de referencia.
    /// </summary>
    public enum GrupoDocumento
    {
        ADM1004 = 1,
        ADM1005 = 2
    }

    /// <summary>
    /// Cargo/funcao do responsavel pelo conteudo do formulario.
    /// </summary>
    public enum CargosFuncoesFormularioEnum
    {
        Diretor = 2
    }

    /// <summary>
    /// Numero sequencial do exercicio social: 1 e o exercicio em curso, 2 o ultimo, 3 o penultimo.
    /// </summary>
    public enum ExercicioSocialEnum
    {
        UltimoExercicio = 2,
        PenultimoExercicio = 3
    }

    /// <summary>
    /// Situacao da companhia aberta.
    /// </summary>
    public enum SituacaoCompanhiaAberta
    {
        Cancelada = 4
    }

    /// <summary>
    /// Posicao contratual do emissor na transacao com parte relacionada.
    /// </summary>
    public enum TipoPosicaoContratualdoEmissor
    {
        Outras = 3
    }

    /// <summary>
    /// Cargo ocupado pelo membro do comite.
    /// </summary>
    public enum TipoCargoComiteMembro
    {
        Outros = 9
    }

    /// <summary>
    /// Tipo de comite.
    /// </summary>
    public enum TipComite
    {
        Outros = 9
    }

    /// <summary>
    /// Entidade cuja lista de estados e consultada.
    /// </summary>
    public enum RelacionamentoEntidade
    {
        ControleAcionario = 31
    }

    /// <summary>
    /// O que a consulta de estados retorna.
    /// </summary>
    public enum TipoConsultaEstado
    {
        Estado = 1
    }

    /// <summary>
    /// Especie de acao (dominio de especie de acao).
    /// </summary>
    public enum EspecieAcaoPreferencial
    {
        Preferencial = 2
    }
}
