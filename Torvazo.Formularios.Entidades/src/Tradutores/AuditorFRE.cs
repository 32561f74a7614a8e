/*
 * Converts reference-form auditors into their _v2 shape, singly or as a list, copying the contract
 * dates, fees, service description, substitution justification and disagreement reason. Each
 * converted auditor gets a single technical responsible. Its person comes from the source's
 * ResponsavelTecnico, and its one address is rebuilt by ConverterEntidadeEndereco with the given
 * document number. The list overload delegates to the single overload and casts its object result
 * back.
 */
#region .NET
using System.Collections.Generic;
#endregion .NET

namespace Torvazo.Formularios.Entidades.Tradutores
{
    public static class AuditorFRE
    {
        public static object Traduzir(List<AuditorFormularioReferencia> auditores, long numeroSequencialDocumento)
        {
            List<AuditorFormularioReferencia_v2> lstAuditoresVersao2 = new List<AuditorFormularioReferencia_v2>();

            // Each source auditor becomes one _v2 entry in the same order; a null list throws, and
            // an empty one returns an empty list.
            foreach (AuditorFormularioReferencia auditor in auditores)
            {
                lstAuditoresVersao2.Add((AuditorFormularioReferencia_v2)Traduzir(auditor, numeroSequencialDocumento));
            }

            return lstAuditoresVersao2;
        }

        public static object Traduzir(AuditorFormularioReferencia auditor, long numeroSequencialDocumento)
        {
            AuditorFormularioReferencia_v2 auditorFCAVersao2 = new AuditorFormularioReferencia_v2();
            // GetHashCode of this int-backed enum is its value, 1, so every auditor converted here
            // is marked Nacional regardless of the source.
            auditorFCAVersao2.TipoAuditor = TipoAuditor.Nacional.GetHashCode();
            auditorFCAVersao2.DataFimContratacaoAuditorServico = auditor.DataFimContratacaoAuditorServico;
            auditorFCAVersao2.DataInicioContratacaoAuditorServico = auditor.DataInicioContratacaoAuditorServico;
            auditorFCAVersao2.FormularioReferencia = auditor.FormularioReferencia;
            auditorFCAVersao2.NumeroSequencialAuditor = 0;
            auditorFCAVersao2.PessoaAuditor = auditor.PessoaAuditor;
            auditorFCAVersao2.RegistroNorrovio = auditor.RegistroNorrovio;
            auditorFCAVersao2.DescricaoServicoContratado = auditor.DescricaoServicoContratado;
            auditorFCAVersao2.HonorariosServicosPresta = auditor.HonorariosServicosPresta;
            auditorFCAVersao2.JustificativaSubstituicao = auditor.JustificativaSubstituicao;
            auditorFCAVersao2.RazaoApresentadaAuditorDiscordancia = auditor.RazaoApresentadaAuditorDiscordancia;
            auditorFCAVersao2.ResponsaveisTecnicos = new List<ResponsavelTecnicoFRE>();

            ResponsavelTecnicoFRE responsavelTecnico = new ResponsavelTecnicoFRE();
            responsavelTecnico.AuditorFormularioReferencia = auditorFCAVersao2;
            // The technical responsible's period is taken from the auditor's contract dates, so
            // both always cover the same span.
            responsavelTecnico.DataInicialAtuacaoResponsavelTecnico = auditorFCAVersao2.DataInicioContratacaoAuditorServico;
            responsavelTecnico.DataTerminoAtuacaoResponsavelTecnico = auditorFCAVersao2.DataFimContratacaoAuditorServico;
            // Documento and Enderecos must exist after construction, and
            // auditor.ResponsavelTecnico and its address must be non-null; otherwise these lines
            // throw NullReferenceException.
            responsavelTecnico.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            responsavelTecnico.NumeroSequencialResponsavelTecnico = 0;
            responsavelTecnico.PessoaResponsavelTecnico = auditor.ResponsavelTecnico.PessoaResponsavelTecnico;
            responsavelTecnico.Enderecos.Add(ConverterEntidadeEndereco(auditor.ResponsavelTecnico.EnderecoResponsavelTecnico, numeroSequencialDocumento));
            auditorFCAVersao2.ResponsaveisTecnicos.Add(responsavelTecnico);
            return auditorFCAVersao2;
        }

        /// <summary>
        /// Copies every field of a plain Endereco into the FRE address type one by one. It keeps
        /// the source's NumeroSequencialEndereco and TipoAcaoRealizada but replaces the document
        /// number with the one passed in; a null endereco throws on the first read.
        /// </summary>
        private static EnderecoResponsavelTecnicoFRE ConverterEntidadeEndereco(Endereco endereco, long numeroSequencialDocumento)
        {
            EnderecoResponsavelTecnicoFRE enderecoFRE = new EnderecoResponsavelTecnicoFRE();
            enderecoFRE.CodigoCep = endereco.CodigoCep;
            enderecoFRE.CodigoCidade = endereco.CodigoCidade;
            enderecoFRE.CodigoPais = endereco.CodigoPais;
            enderecoFRE.Contato = endereco.Contato;
            enderecoFRE.IndicadorUtilizacaoAuxiliarCidade = endereco.IndicadorUtilizacaoAuxiliarCidade;
            enderecoFRE.IndicadorUtilizacaoAuxiliarPais = endereco.IndicadorUtilizacaoAuxiliarPais;
            enderecoFRE.IndicadorUtilizacaoAuxiliarUnidadeFederativa = endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa;
            enderecoFRE.NomeBairro = endereco.NomeBairro;
            enderecoFRE.NomeLogradouro = endereco.NomeLogradouro;
            enderecoFRE.NumeroCaixaPostal = endereco.NumeroCaixaPostal;
            enderecoFRE.NumeroDddFax = endereco.NumeroDddFax;
            enderecoFRE.NumeroDddTelefone = endereco.NumeroDddTelefone;
            enderecoFRE.NumeroDdiFax = endereco.NumeroDdiFax;
            enderecoFRE.NumeroDdiTelefone = endereco.NumeroDdiTelefone;
            enderecoFRE.NumeroFax = endereco.NumeroFax;
            enderecoFRE.NumeroSequencialEndereco = endereco.NumeroSequencialEndereco;
            // The document number is the only field not read from the source address; any new
            // field on EnderecoResponsavelTecnicoFRE stays at its default unless it is copied
            // here.
            enderecoFRE.NumeroSequencialDocumento = numeroSequencialDocumento;
            enderecoFRE.NumeroTelefone = endereco.NumeroTelefone;
            enderecoFRE.SiglaUnidadeFederativa = endereco.SiglaUnidadeFederativa;
            enderecoFRE.SubTipoEndereco = endereco.SubTipoEndereco;
            enderecoFRE.TextoComplementoEndereco = endereco.TextoComplementoEndereco;
            enderecoFRE.TextoEnderecoEmail = endereco.TextoEnderecoEmail;
            enderecoFRE.TipoAcaoRealizada = endereco.TipoAcaoRealizada;
            enderecoFRE.TipoEndereco = endereco.TipoEndereco;
            return enderecoFRE;
        }
    }
}
