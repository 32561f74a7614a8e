namespace Torvazo.Formularios.Entidades
{
    public enum tiposResponsabilidadesDRI
    {
        DiretorDeRelacoesComInvestidores = 1,
        Liquidante,
        AdministradorJudicial,
        GestorJudicial,
        Sindico,
        RepresentanteLegal
    }
}
