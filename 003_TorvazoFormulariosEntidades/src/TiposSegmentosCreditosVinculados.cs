namespace Torvazo.Formularios.Entidades
{
    public enum TiposSegmentosCreditosVinculados
    {
        Agronegocio = 1,
        Financeiro,
        ImobiliarioResidencial,
        ImobiliarioComercial,
        Outros
    }
}
