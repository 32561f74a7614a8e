namespace Torvazo.Formularios.Entidades
{
    public enum tiposResponsabilidadesDRI
    {
        DiretorDeRelacoesComInvestidores = 1,
        Liquidante,
        AdministradorJudicial,
        GestorJudicial,
        Sindico,
        RepresentanteLegal,
        // Names the code uses besides those above, most of them for the same values.
        DiretorRelacoesComInvestidores = DiretorDeRelacoesComInvestidores,
        ResponsavelPelaAuditoriaIndependente = 7
    }
}
