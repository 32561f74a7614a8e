namespace Torvazo.Formularios.Entidades
{
    public enum TiposSegmentosCreditosVinculados
    {
        Agronegocio = 1,
        Financeiro,
        ImobiliarioResidencial,
        ImobiliarioComercial,
        Outros,
        // Names the code uses besides those above, most of them for the same values.
        OUTRO = Outros
    }
}
