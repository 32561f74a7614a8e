namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Formato da data de referência de uma classificação de IPE (TIPO_FORT_DATA): 0 mês/ano,
    /// 1 data, 2 data com hora e minuto, os mesmos códigos da máscara escolhida ao carregar a tela.
    /// </summary>
    public enum EnumFormatacaoDataReferencia
    {
        MES_ANO = 0,
        DATA = 1,
        DATA_HORA = 2
    }
}
