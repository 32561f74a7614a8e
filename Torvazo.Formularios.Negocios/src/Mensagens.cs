/*
 * Gathers in one static class the keys of the validation messages, from invalid values and empty
 * fields to date ranges and the address and DRI checks. Each constant holds a string spelled
 * exactly like its own name, so a key passed along as text can be matched against these constants
 * by plain string comparison.
 */
namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Nomes das literais de mensagem usadas nas validacoes; a tela traduz cada nome pela tabela de literais.
    /// </summary>
    public static class Mensagens
    {
        /// <summary>
        /// Because these are const, their values are copied into every calling assembly at compile
        /// time, so changing a value needs every caller to be rebuilt.
        /// </summary>
        public const string MENSAGEM_VALOR_INVALIDO = "MENSAGEM_VALOR_INVALIDO";
        public const string MENSAGEM_CAMPO_NAO_PREENCHIDO = "MENSAGEM_CAMPO_NAO_PREENCHIDO";
        public const string MENSAGEM_DATA_INVALIDA = "MENSAGEM_DATA_INVALIDA";
        public const string MENSAGEM_DATA_MAIOR_DATA_ATUAL = "MENSAGEM_DATA_MAIOR_DATA_ATUAL";
        public const string MENSAGEM_DATA_FINAL_MENOR_DATA_INICIAL = "MENSAGEM_DATA_FINAL_MENOR_DATA_INICIAL";
        public const string MENSAGEM_DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO = "MENSAGEM_DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO";
        public const string MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO = "MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO";
        public const string MENSAGEM_INFORMAR_UM_ENDERECO = "MENSAGEM_INFORMAR_UM_ENDERECO";
        public const string MENSAGEM_NAO_HA_DRI_CADASTRADO = "MENSAGEM_NAO_HA_DRI_CADASTRADO";
        public const string MENSAGEM_OBRIGATORIO_DRI_VIGENTE = "MENSAGEM_OBRIGATORIO_DRI_VIGENTE";
    }
}
