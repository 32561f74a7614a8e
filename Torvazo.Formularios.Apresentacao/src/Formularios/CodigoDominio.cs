namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Marca, na coluna de ordem das grades de assuntos e publicações da tela de IPE, um assunto ou
    /// publicação "outro" informado pelo usuário (SIM, ordem 2) ou um do cadastro (NAO, ordem 1),
    /// como a leitura e a gravação dos assuntos e publicações do documento os ordenam.
    /// </summary>
    public enum CodigoDominio
    {
        SIM = 2,
        NAO = 1
    }
}
