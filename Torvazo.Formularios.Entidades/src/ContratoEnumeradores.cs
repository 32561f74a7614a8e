namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Enumeradores do contrato do código NORROVIO.
    /// </summary>
    public static class ContratoEnumeradores
    {
        /// <summary>
        /// Tipos de participante cujo código NORROVIO não tem dígito verificador: os que solicitam
        /// registro (97, 98 e 99), para os quais Funcoes.ValidarCodigoNorrovio só exige um código
        /// diferente de zero.
        /// </summary>
        public enum TipoValorNorrovio
        {
            cia_sem_registro = TipoParticipante.CompanhiaFechadaSolicitandoRegistro,
            cia_abe_registro = TipoParticipante.CompanhiaSolicitandoRegistro,
            cia_com_registro_sem_negociacao = TipoParticipante.BDRSolicitandoRegistro
        }
    }
}
