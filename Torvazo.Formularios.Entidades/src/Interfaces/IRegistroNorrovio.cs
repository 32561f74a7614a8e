/*
 * Declares a registration record with a string code, a participant type code, an active flag and a
 * sequence number.
 */
namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IRegistroNorrovio
    {
        string CodigoNorrovio { get; set; }
        int CodigoTipoParticipante { get; set; }
        bool IndicadorSociedadeAnonimaAtiva { get; set; }
        int NumeroSequencialRegistroNorrovio { get; set; }
    }
}
