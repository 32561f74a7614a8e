/*
 * Presents a registration form for auditors and technical responsibles to its callers by
 * forwarding every request to one AuditorFormularioCadastralNegocios object created in the
 * constructor. Most members create a GerenciadorBD in a using block, make exactly one call on that
 * business object inside it, and let the block dispose the GerenciadorBD once the call returns or
 * throws. Atribuir members pass values in, Retornar and Listar members hand results back, and the
 * Salvar, SalvarItem, RemoverItem, Limpar and import/export members act on whatever the business
 * object already holds. This class keeps no data of its own besides that one reference, so all
 * state shared between calls, including the initial-load and change flags, lives in the business
 * object. Salvar is the only member that also opens a TransactionScope around its work.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;
using System;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Derives from GerenciadorBase and overrides ExportarXml, ImportarXml, ImportarXmlQuadro and
    /// VerificarErros by delegating each to the business object inside a GerenciadorBD scope, with
    /// the same one-call pattern as the public members.
    /// </summary>
    public class AuditorFormularioCadastralGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The single business object every member delegates to; it is assigned only in the
        /// constructors and never replaced, so all calls on one instance act on the same document's
        /// state for the object's whole lifetime.
        /// </summary>
        private AuditorFormularioCadastralNegocios _auditorFormularioCadastralNegocios;
        /// <summary>
        /// Pass-through property: reads and writes go straight to the business object with no
        /// GerenciadorBD scope, so the value is whatever the business layer currently holds, and a
        /// write here is seen by every later call on this instance.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _auditorFormularioCadastralNegocios.CarregamentoInicial; }
            set { _auditorFormularioCadastralNegocios.CarregamentoInicial = value; }
        }
        /// <summary>
        /// Same pass-through as CarregamentoInicial: the flag is stored in the business object, and
        /// this class never sets or clears it itself except when a caller assigns it through this
        /// setter.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _auditorFormularioCadastralNegocios.HouveAlteracao;  }
            set { _auditorFormularioCadastralNegocios.HouveAlteracao = value;  }
        }

        #region Construtor
        /// <summary>
        /// Builds the business object for the given document number while a GerenciadorBD exists,
        /// so any work the business constructor does runs inside that scope; the number is passed
        /// on unchanged, with no check here for zero or negative values.
        /// </summary>
        public AuditorFormularioCadastralGerenciador(long numeroSequencialDocumento)
        {
            // The GerenciadorBD instance is never referenced by name; it is created only so the
            // using block disposes it after construction, even if the business constructor throws.
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios = new AuditorFormularioCadastralNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Overload taking a Documento: only its NumeroSequencialDocumento is read, after which
        /// construction matches the long overload. A null documento throws NullReferenceException
        /// when that property is read, so no business object is created and no instance is
        /// returned.
        /// </summary>
        public AuditorFormularioCadastralGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios = new AuditorFormularioCadastralNegocios(documento.NumeroSequencialDocumento);

            }
        }

        #endregion Construtor

        #region Atribuição de dados

        /// <summary>
        /// Forwards linhaSelecionada unchanged; no range check happens in this layer, so a negative
        /// or out-of-range index reaches the business object as given.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorNacional(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirLinhaSelecionadaAuditorNacional(linhaSelecionada);
            }
        }

        /// <summary>
        /// Counterpart of the nacional setter: each nacional/estrangeiro pair calls two distinct
        /// business methods, and this layer calls only the estrangeiro one here.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorEstrangeiro(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirLinhaSelecionadaAuditorEstrangeiro(linhaSelecionada);
            }
        }

        /// <summary>
        /// Document numbers are long throughout this class, matching the constructor parameter, and
        /// are forwarded without validation.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoAuditorNacional(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNumeroSequencialDocumentoAuditorNacional(numeroSequencialDocumento);
            }
        }

        public void AtribuirNumeroSequencialDocumentoAuditorEstrangeiro(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNumeroSequencialDocumentoAuditorEstrangeiro(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The setter accepts only true or false, while RetornarIndicadorExistenciaAuditor returns
        /// bool?, so a read can yield null when the business object reports no value.
        /// </summary>
        public void AtribuirIndicadorExistenciaAuditor(bool indicadorExistenciaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirIndicadorExistenciaAuditor(indicadorExistenciaAuditor);
            }
        }

        /// <summary>
        /// Codes are forwarded as strings; null or empty values pass straight through, and any
        /// format checking is left to the business object or VerificarErros.
        /// </summary>
        public void AtribuirCodigoNorrovioAuditorNacional(string codigoNorrovioAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirCodigoNorrovioAuditorNacional(codigoNorrovioAuditor);
            }
        }

        public void AtribuirCodigoNorrovioAuditorEstrangeiro(string codigoNorrovioAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirCodigoNorrovioAuditorEstrangeiro(codigoNorrovioAuditor);
            }
        }

        /// <summary>
        /// Name strings are forwarded as given, with no trimming or length limit applied in this
        /// layer.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaAuditorNacional(string nomeRazaoSocialPessoaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNomeRazaoSocialPessoaAuditorNacional(nomeRazaoSocialPessoaAuditor);
            }
        }

        public void AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(string nomeRazaoSocialPessoaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(nomeRazaoSocialPessoaAuditor);
            }
        }

        /// <summary>
        /// TipoPessoa is forwarded as is; C# does not range-check enums, so an integer cast to
        /// TipoPessoa that matches no named member also reaches the business object.
        /// </summary>
        public void AtribuirTipoPessoaAuditorNacional(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirTipoPessoaAuditorNacional(tipoPessoa);
            }
        }

        public void AtribuirTipoPessoaAuditorEstrangeiro(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirTipoPessoaAuditorEstrangeiro(tipoPessoa);
            }
        }

        /// <summary>
        /// Only the nacional side has a CPF/CNPJ setter in this class, and likewise only a nacional
        /// CPF/CNPJ getter for auditors.
        /// </summary>
        public void AtribuirCpfCnpjPessoaAuditorNacional(string cpfCnpjPessoaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirCpfCnpjPessoaAuditorNacional(cpfCnpjPessoaAuditor);
            }
        }

        /// <summary>
        /// Dates travel as strings: this class does no parsing or format check, so the accepted
        /// text format is whatever the business object handles.
        /// </summary>
        public void AtribuirDataInicioAtuacaoAuditorNacional(string dataInicioAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataInicioAtuacaoAuditorNacional(dataInicioAtuacaoAuditor);
            }
        }

        public void AtribuirDataInicioAtuacaoAuditorEstrangeiro(string dataInicioAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataInicioAtuacaoAuditorEstrangeiro(dataInicioAtuacaoAuditor);
            }
        }


        /// <summary>
        /// End dates are forwarded independently of start dates, so no ordering between start and
        /// end is checked in this layer.
        /// </summary>
        public void AtribuirDataFimAtuacaoAuditorNacional(string dataFimAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataFimAtuacaoAuditorNacional(dataFimAtuacaoAuditor);
            }
        }

        public void AtribuirDataFimAtuacaoAuditorEstrangeiro(string dataFimAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataFimAtuacaoAuditorEstrangeiro(dataFimAtuacaoAuditor);
            }
        }

        /// <summary>
        /// TipoAuditor values are forwarded unchanged, with the same absence of enum range checking
        /// as TipoPessoa.
        /// </summary>
        public void AtribuirTipoOrigemAuditorNacional(TipoAuditor tipoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirTipoOrigemAuditorNacional(tipoAuditor);
            }
        }

        public void AtribuirTipoOrigemoAuditorEstrangeiro(TipoAuditor tipoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirTipoOrigemoAuditorEstrangeiro(tipoAuditor);
            }
        }

        /// <summary>
        /// Selects a row in the technical-responsible list; like the auditor version, the index is
        /// forwarded without bounds checking.
        /// </summary>
        public void AtribuirLinhaSelecionadaResponsavelTecnicoNacional(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(linhaSelecionada);
            }
        }

        public void AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(linhaSelecionada);
            }
        }

        /// <summary>
        /// Sets the document number on the nacional responsible side, separate from the
        /// auditor-side document setters above.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoResponsavelNacional(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNumeroSequencialDocumentoResponsavelNacional(numeroSequencialDocumento);
            }
        }

        public void AtribuirNumeroSequencialDocumentoResponsavelEstrangeiro(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNumeroSequencialDocumentoResponsavelEstrangeiro(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The auditor sequence number is an int while document numbers are long; both types follow
        /// the business method signatures called here.
        /// </summary>
        public void AtribuirNumeroSequencialAuditorResponsavelNacional(int numeroSequencialAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNumeroSequencialAuditorResponsavelNacional(numeroSequencialAuditor);
            }
        }

        public void AtribuirNumeroSequencialAuditorResponsavelEstrangeiro(int numeroSequencialAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNumeroSequencialAuditorResponsavelEstrangeiro(numeroSequencialAuditor);
            }
        }

        /// <summary>
        /// Responsible start dates are strings, forwarded without parsing, like the auditor dates.
        /// </summary>
        public void AtribuirDataInicioAtuacaoResponsavelNacional(string dataInicioAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataInicioAtuacaoResponsavelNacional(dataInicioAtuacaoResponsavel);
            }
        }

        public void AtribuirDataInicioAtuacaoResponsavelEstrangeiro(string dataInicioAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataInicioAtuacaoResponsavelEstrangeiro(dataInicioAtuacaoResponsavel);
            }
        }

        public void AtribuirDataFimAtuacaoResponsavelNacional(string dataFimAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataFimAtuacaoResponsavelNacional(dataFimAtuacaoResponsavel);
            }
        }

        public void AtribuirDataFimAtuacaoResponsavelEstrangeiro(string dataFimAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirDataFimAtuacaoResponsavelEstrangeiro(dataFimAtuacaoResponsavel);
            }
        }

        public void AtribuirNomeRazaoSocialPessoaResponsavelNacional(string nomeRazaoSocialPessoaResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNomeRazaoSocialPessoaResponsavelNacional(nomeRazaoSocialPessoaResponsavel);
            }
        }

        public void AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(string nomeRazaoSocialPessoaResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(nomeRazaoSocialPessoaResponsavel);
            }
        }

        public void AtribuirCpfCnpjPessoaResponsavelNacional(string cpfCnpjPessoaResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.AtribuirCpfCnpjPessoaResponsavelNacional(cpfCnpjPessoaResponsavel);
            }
        }

        #endregion

        #region Retornar dados

        /// <summary>
        /// The return value is produced inside the using block, so the GerenciadorBD is disposed
        /// after the business call completes and before the caller receives the string.
        /// </summary>
        public string RetornarNumeroProtocoloEntrega()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNumeroProtocoloEntrega();
            }
        }

        /// <summary>
        /// Returns the nullable value as received, so callers must handle null as well as true and
        /// false.
        /// </summary>
        public bool? RetornarIndicadorExistenciaAuditor()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarIndicadorExistenciaAuditor();
            }
        }

        /// <summary>
        /// Read-side counterpart of AtribuirCodigoNorrovioAuditorNacional; it returns the business
        /// object's string unchanged, null included.
        /// </summary>
        public string RetornarCodigoNorrovioAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarCodigoNorrovioAuditorNacional();
            }
        }

        public string RetornarCodigoNorrovioAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarCodigoNorrovioAuditorEstrangeiro();
            }
        }

        public string RetornarNomeAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNomeAuditorNacional();
            }
        }

        public string RetornarNomeAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNomeAuditorEstrangeiro();
            }
        }

        /// <summary>
        /// Returns an enum value type, so unlike the string getters this one cannot yield null.
        /// </summary>
        public TipoPessoa RetornarTipoPessoaAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarTipoPessoaAuditorNacional();
            }
        }

        public TipoPessoa RetornarTipoPessoaAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarTipoPessoaAuditorEstrangeiro();
            }
        }

        public string RetornarCpfCnpjAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarCpfCnpjAuditorNacional();
            }
        }

        /// <summary>
        /// Dates come back as strings in whatever form the business object holds them; no
        /// formatting is applied here.
        /// </summary>
        public string RetornarDataInicioAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataInicioAuditorNacional();
            }
        }

        public string RetornarDataInicioAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataInicioAuditorEstrangeiro();
            }
        }

        public string RetornarDataFimAtuacaoAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataFimAtuacaoAuditorNacional();
            }
        }

        public string RetornarDataFimAtuacaoAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataFimAtuacaoAuditorEstrangeiro();
            }
        }


        /// <summary>
        /// Returns an int from the business object unchanged; this layer gives no meaning to zero
        /// or negative values.
        /// </summary>
        public int RetornarNumeroSequencialAuditorResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNumeroSequencialAuditorResponsavelNacional();
            }
        }

        public int RetornarNumeroSequencialAuditorResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNumeroSequencialAuditorResponsavelEstrangeiro();
            }
        }

        public string RetornarDataInicioResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataInicioResponsavelNacional();
            }
        }

        public string RetornarDataInicioResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataInicioResponsavelEstrangeiro();
            }
        }

        public string RetornarDataFimAtuacaoResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataFimAtuacaoResponsavelNacional();
            }
        }

        public string RetornarDataFimAtuacaoResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarDataFimAtuacaoResponsavelEstrangeiro();
            }
        }

        /// <summary>
        /// Name getters for technical responsibles mirror the auditor ones and go through the same
        /// scoped single call.
        /// </summary>
        public string RetornarNomeResponsavelTecnicoNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNomeResponsavelTecnicoNacional();
            }
        }

        public string RetornarNomeResponsavelTecnicoEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarNomeResponsavelTecnicoEstrangeiro();
            }
        }

        public string RetornarCpfCnpjResponsavelTecnicoNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarCpfCnpjResponsavelTecnicoNacional();
            }
        }

        #endregion Retornar dados

        #region AuditorFormularioCadastral
        /// <summary>
        /// The list comes back exactly as the business object returns it; this class adds no
        /// filtering, ordering or null handling.
        /// </summary>
        public List<AuditorFormularioCadastral_v2> RetornarAuditoresNacionais()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarAuditoresNacionais();
            }
        }

        public List<AuditorFormularioCadastral_v2> RetornarAuditoresEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarAuditoresEstrangeiro();
            }
        }

        /// <summary>
        /// Single-item getters return one AuditorFormularioCadastral_v2, as chosen by the business
        /// object; this layer passes no index or key.
        /// </summary>
        public AuditorFormularioCadastral_v2 RetornarAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarAuditorNacional();
            }
        }

        public AuditorFormularioCadastral_v2 RetornarAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarAuditorEstrangeiro();
            }
        }
        #endregion

        #region ResponsavelTecnicoFCA

        /// <summary>
        /// Lists technical responsibles as ResponsavelTecnicoFCA objects, forwarded exactly as
        /// returned.
        /// </summary>
        public List<ResponsavelTecnicoFCA> RetornarResponsaveisNacionais()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarResponsaveisNacionais();
            }
        }

        public List<ResponsavelTecnicoFCA> RetornarResponsaveisEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarResponsaveisEstrangeiro();
            }
        }

        /// <summary>
        /// Like RetornarAuditorNacional, the item returned is chosen by business-object state,
        /// since no argument is passed.
        /// </summary>
        public ResponsavelTecnicoFCA RetornarResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarResponsavelNacional();
            }
        }

        public ResponsavelTecnicoFCA RetornarResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.RetornarResponsavelEstrangeiro();
            }
        }

        #endregion

        /// <summary>
        /// Both keys are explicit parameters, so the document number used here is independent of
        /// the one given to the constructor.
        /// </summary>
        public AuditorFormularioCadastral_v2 SelecionarAuditorFormularioCadastral(long numeroSequencialDocumento, int numeroSequencialAuditor)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.SelecionarAuditorFormularioCadastral(numeroSequencialDocumento, numeroSequencialAuditor);
            }
        }

        /// <summary>
        /// Returns the business object's count for the given document as a long, with no caching
        /// between calls.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.BuscarQuantidadeRegistros(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Exporta o formulario selecionado para um arquivo xml
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The path is forwarded unchanged, so whether the file can be created or written is
            // determined in the business layer.
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.ExportarXml(caminhoArquivo);
            }
        }
        /// <summary>
        /// Importa um arquivo xml para o sistema(banco de dados)
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // Because parametros is a params array, a caller passing no extra arguments sends
                // an empty array rather than null; the array is forwarded as the same reference.
                return _auditorFormularioCadastralNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }
        /// <summary>
        /// Takes the target document number explicitly instead of relying on the one given to the
        /// constructor, and returns the business result as object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Persists the form: the GerenciadorBD is created first and the TransactionScope second,
        /// so the transaction scope is disposed before the GerenciadorBD.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // TransactionScopeOption.Required joins an ambient transaction if the caller
                    // already has one, or starts a new one otherwise.
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _auditorFormularioCadastralNegocios.Salvar();

                        // Reached only if the business Salvar returns normally; if it throws, the
                        // scope is disposed without Complete, which rolls back a new transaction
                        // or dooms a joined ambient one.
                        scope.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Both parameters are long and come new first, old second; swapping them compiles without
        /// error, so argument order must be kept by the caller.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
            }
        }

        /// <summary>
        /// Unlike Salvar, this call has no TransactionScope of its own; it runs in a transaction
        /// only if the caller already has an ambient one. The int result is returned unchanged.
        /// </summary>
        public int SalvarItemAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.SalvarItemAuditorNacional();
            }
        }

        public int SalvarItemAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.SalvarItemAuditorEstrangeiro();
            }
        }

        public int SalvarItemResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.SalvarItemResponsavelNacional();
            }
        }

        public int SalvarItemResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.SalvarItemResponsavelEstrangeiro();
            }
        }

        /// <summary>
        /// Takes no argument, so the item acted on comes from state already held by the business
        /// object rather than from this call.
        /// </summary>
        public void RemoverItemAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.RemoverItemAuditorNacional();
            }
        }

        public void RemoverItemAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.RemoverItemAuditorEstrangeiro();
            }
        }

        public void RemoverItemRespTecnicoNacional()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.RemoverItemRespTecnicoNacional();
            }
        }

        public void RemoverItemRespTecnicoEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.RemoverItemRespTecnicoEstrangeiro();
            }
        }

        /// <summary>
        /// Unlike neighbouring members, this setter and RetornarPossuiAuditor call the business
        /// object directly, without creating a GerenciadorBD.
        /// </summary>
        public void AtribuirPossuiAuditor(bool possui)
        {
            _auditorFormularioCadastralNegocios.AtribuirPossuiAuditor(possui);
        }

        /// <summary>
        /// Returns bool? unchanged, so null can come back alongside true and false.
        /// </summary>
        public bool? RetornarPossuiAuditor()
        {
            return _auditorFormularioCadastralNegocios.RetornarPossuiAuditor();
        }

        /// <summary>
        /// Clears through the business object inside a scope; since this class holds no state of
        /// its own, the effect is entirely what the business Limpar does.
        /// </summary>
        public void Limpar()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.Limpar();
            }
        }

        /// <summary>
        /// Override of the base check: returns the business object's list of Validador items as is,
        /// which may be empty.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Returns IList&lt;Pessoa&gt; from the business object without copying or filtering it in
        /// this layer.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioCadastralNegocios.ListarPessoas();
            }
        }

        /// <summary>
        /// Takes no arguments, so what is included or changed depends entirely on state already set
        /// through earlier calls on the business object.
        /// </summary>
        public void IncluirAlteracaoPessoaAuditor()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.IncluirAlteracaoPessoaAuditor();
            }
        }

        /// <summary>
        /// Responsible-side counterpart of IncluirAlteracaoPessoaAuditor, following the same single
        /// scoped call.
        /// </summary>
        public void IncluirAlteracaoPessoaResponsavelTecnico()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioCadastralNegocios.IncluirAlteracaoPessoaResponsavelTecnico();
            }
        }

    }
}
