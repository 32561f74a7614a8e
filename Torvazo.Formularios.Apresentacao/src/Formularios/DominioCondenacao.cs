namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Opções do domínio Condenacao usadas na tela de cadastro de pessoas. Outros é a opção 4
    /// ("Nenhuma"), a única cuja descrição pode ficar em branco.
    /// </summary>
    public enum DominioCondenacao
    {
        Outros = 4
    }
}
