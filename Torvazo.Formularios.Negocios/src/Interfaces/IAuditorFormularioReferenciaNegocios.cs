/*
 * Declares the business contract for the auditor section of a reference form. It covers setters
 * for the auditor's and the technical responsible person's identification, name and person type,
 * and a flag for whether there is an auditor. It also exposes the list of entries and the entry
 * being edited, per-field validators that take raw text, and checks over auditors and contract
 * dates. Persistence goes through Salvar, along with XML import and export and VerificarErros
 * returning Validador objects. Dates and amounts reach the validators as strings, so parsing is
 * left to the implementations.
 */
using Torvazo.Formularios.Negocios.Validacoes;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Interface de Auditor Formulario de Referencia
    /// </summary>
    public interface IAuditorFormularioReferenciaNegocios
    {
        void AtribuirCnpjAuditorPessoaNegocios(string cnpj);
        void AtribuirCpfAuditorPessoaNegocios(string cpf);
        void AtribuirCpfResponsavelTecnicoPessoaNegocios(string cpf);
        void AtribuirEntidadePessoaNegocios();
        void AtribuirNomeAuditorPessoaNegocios(string nome);
        void AtribuirNomeResponsavelTecnicoPessoaNegocios(string nome);
        void AtribuirPossuiAuditor(bool indicadorExistenciaAuditor);
        void AtribuirTipoPessoaAuditor(TipoPessoa tipoPessoa);
        List<AuditorFormularioReferencia> AuditoresFormularioReferencia { get; set; }

        /// <summary>
        /// Atribui a entidade que será salva de Auditor Formulario de Referencia
        /// </summary>
        AuditorFormularioReferencia AuditorFormularioReferencia { get; set; }

        bool CarregamentoInicial { get; set; }
        /// <summary>
        /// Returns a bool for a name and identification pair, while ChecarDatas below returns
        /// nothing and takes the person code with both dates as text.
        /// </summary>
        bool ChecarAuditores(string nomeAuditor, string identificacaoAuditor);
        bool ChecarAuditorSemFechamento();
        void ChecarDatas(int codigoPessoaAuditor, string dataInicioAuditor, string dataFimAuditor);
        void ExportarXml(string caminhoArquivo);
        bool HouveAlteracao { get; set; }
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        void IncluirAlteracaoPessoaAuditor();
        void IncluirAlteracaoPessoaResponsavelTecnico();
        /// <summary>
        /// Read-only and nullable, unlike the other flags, so callers must handle a null value
        /// besides true and false; the only member here that takes the matching value,
        /// AtribuirPossuiAuditor, accepts a plain bool.
        /// </summary>
        bool? PossuiAuditor { get; }
        void Salvar();
        void ValidarCamposObrigatorios(AuditorFormularioReferencia auditor);
        void ValidarCodigoNorrovio(string texto);
        void ValidarDataFimContratacao(string dateTimeInicio, string dateTimeFim);
        void ValidarDataInicioContratacao(string dateTime);
        void ValidarDescricaoServicoContratado(string texto);
        void ValidarHonorariosServicosPrestados(string texto);
        void ValidarJustificativaSubstituicao(string texto);
        void ValidarNome(string nome);
        void ValidarRazoesApresentadasAuditorDiscordancia(string texto);
        /// <summary>
        /// Realiza a verificação de erros das informações salvas no ambiente.
        /// </summary>
        /// <returns>Coleção de objetos <c>Validador</c> contendo todos os erros de validação possíveis no ambiente.</returns>
        IList<Validador> VerificarErros();
        bool VerificarPessoaAuditor();
        bool VerificarPessoaResponsavelTecnico();
    }
}
