namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Opções Sim (1) e Não (2) dos domínios de sim/não, usadas pela tela de IPE para marcar um
    /// assunto ou publicação "outro" informado pelo usuário.
    /// </summary>
    public enum CodigoDominio
    {
        SIM = 1,
        NAO = 2
    }
}
