/*
 * Holds one record with a text event, its int code, a justification and a value, on top of the
 * fields inherited from ArquivoImportacaoSecuritizadora; all four start as an empty string or 0,
 * and setters store values unchanged.
 */
namespace Torvazo.Formularios.Entidades
{
    public class ArquivoImportacaoModificacaoCarteiraCreditoVinculado:ArquivoImportacaoSecuritizadora
    {
        private string _evento = "";
        /// <summary>
        /// Independent of _evento: setting Evento does not update CodigoEvento, so callers must
        /// keep the pair consistent.
        /// </summary>
        private int _codigoEvento = 0;
        private string _justificativa = "";
        private string _valor = "";

        /// <summary>
        /// Evento
        /// </summary>
        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }// Evento

        /// <summary>
        /// CodigoEvento
        /// </summary>
        public int CodigoEvento
        {
            get { return _codigoEvento; }
            set { _codigoEvento = value; }
        }// CodigoEvento

        /// <summary>
        /// Justificativa
        /// </summary>
        public string Justificativa
        {
            get { return _justificativa; }
            set { _justificativa = value; }
        }// Justificativa

        /// <summary>
        /// Valor
        /// </summary>
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }// Valor
    }// ArquivoImportacaoModificacaoCarteiraCreditoVinculado
}// Torvazo.Formularios.Entidades
