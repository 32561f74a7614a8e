namespace Torvazo.Formularios.Dados
{
    /// <summary>
    /// Opções do domínio "acionista residente no exterior" (TipoDominio.AcionistaResidenteNoExterior):
    /// 1 Sim, 2 Não.
    /// </summary>
    public enum IndicadorAcionistaResidenteExterior
    {
        Nao = 2
    }
}
