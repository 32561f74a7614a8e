/*
 * Wraps one Negocios.AuditorFormularioReferenciaNegocios object, created for a single document
 * number, and lets callers set and read data on national and foreign auditors and technical
 * responsibles through it. Nearly every method passes its arguments and return value through
 * unchanged. Most calls run inside a using block that creates a GerenciadorBD and disposes it when
 * the call returns or throws. The two properties, the free-text, address, row-getter, duplicity
 * and interval checks, and PossuiAuditor members call the business object directly, with no such
 * block. Salvar also runs the business save inside a System.Transactions.TransactionScope. The
 * class keeps no state of its own beyond that one object, so every Atribuir call lands on the same
 * instance that later Retornar, SalvarItem and Salvar calls use.
 */
namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// The business object is private, so code that uses this class can reach it only through these
    /// members. Each public member maps to one business method of the same or nearly the same name.
    /// </summary>
    public class AuditorFormularioReferenciaGerenciador : GerenciadorBase
    {
        #region [ Atributos ]
        /// <summary>
        /// Assigned once, in whichever constructor runs, and not written anywhere else in this
        /// class. Every member dereferences it, so it is non-null for any instance whose
        /// constructor finished.
        /// </summary>
        private Negocios.AuditorFormularioReferenciaNegocios _auditorFormularioReferenciaNegocios;
        #endregion

        #region [ Propriedades ]

        /// <summary>
        /// Reads and writes go straight to the business object, with no GerenciadorBD block around
        /// them. The value shown is that object's current flag, and setting it here sets that flag
        /// directly.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _auditorFormularioReferenciaNegocios.CarregamentoInicial;
            }
            set
            {
                _auditorFormularioReferenciaNegocios.CarregamentoInicial = value;
            }
        }

        /// <summary>
        /// Works the same way as CarregamentoInicial. This class never writes the flag except
        /// through this setter, so any other change to it happens inside the business object.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _auditorFormularioReferenciaNegocios.HouveAlteracao;
            }
            set
            {
                _auditorFormularioReferenciaNegocios.HouveAlteracao = value;
            }
        }

        #endregion

        #region [ Metodos Construtores ]

        /// <summary>
        /// The business object is built inside a GerenciadorBD block, so whatever the Negocios
        /// constructor does runs while that GerenciadorBD exists. The block is disposed as soon as
        /// construction returns. If the Negocios constructor throws, the block is still disposed
        /// and this instance is never created.
        /// </summary>
        public AuditorFormularioReferenciaGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios = new Negocios.AuditorFormularioReferenciaNegocios(numeroSequencialDocumento);
            }
        }
        /// <summary>
        /// Takes the document number from the entity and otherwise matches the long overload. The
        /// GerenciadorBD is created before the property is read. So a null documento throws
        /// NullReferenceException inside the using block, the GerenciadorBD is disposed, and no
        /// business object is built.
        /// </summary>
        public AuditorFormularioReferenciaGerenciador(Entidades.Documento documento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios = new Negocios.AuditorFormularioReferenciaNegocios(documento.NumeroSequencialDocumento);
            }
        }

        #endregion

        #region [ Metodos Publicos ]

        /// <summary>
        /// Sends the selected row index of the national auditor list on unchanged. This class does
        /// not check it against RetornarAuditoresNacionais or store it, so a negative or
        /// out-of-range index reaches the business object as given.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorNacional(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirLinhaSelecionadaAuditorNacional(linhaSelecionada);
            }
        }
        /// <summary>
        /// The foreign counterpart of the national row setter, with the same pass-through and no
        /// range check.
        /// </summary>
        public void AtribuirLinhaSelecionadaAuditorEstrangeiro(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirLinhaSelecionadaAuditorEstrangeiro(linhaSelecionada);
            }
        }

        /// <summary>
        /// Both the national and the foreign variant take a long, the same type as the
        /// constructor's document number. The value is forwarded without comparing it to the number
        /// the business object was built with.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoAuditorNacional(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNumeroSequencialDocumentoAuditorNacional(numeroSequencialDocumento);
            }
        }
        public void AtribuirNumeroSequencialDocumentoAuditorEstrangeiro(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNumeroSequencialDocumentoAuditorEstrangeiro(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Takes a plain bool, while RetornarIndicadorExistenciaAuditor returns bool?. The read
        /// side can therefore report a third, unset state that this setter cannot produce.
        /// </summary>
        public void AtribuirIndicadorExistenciaAuditor(bool indicadorExistenciaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirIndicadorExistenciaAuditor(indicadorExistenciaAuditor);
            }
        }

        /// <summary>
        /// The code string is forwarded as given: null, empty or padded values are not trimmed or
        /// rejected in this layer.
        /// </summary>
        public void AtribuirCodigoNorrovioAuditorNacional(string codigoNorrovioAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirCodigoNorrovioAuditorNacional(codigoNorrovioAuditor);
            }
        }
        public void AtribuirCodigoNorrovioAuditorEstrangeiro(string codigoNorrovioAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirCodigoNorrovioAuditorEstrangeiro(codigoNorrovioAuditor);
            }
        }

        /// <summary>
        /// Names are forwarded unchanged. Any length limit or blank check belongs to the business
        /// object, not to this wrapper.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaAuditorNacional(string nomeRazaoSocialPessoaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNomeRazaoSocialPessoaAuditorNacional(nomeRazaoSocialPessoaAuditor);
            }
        }
        public void AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(string nomeRazaoSocialPessoaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNomeRazaoSocialPessoaAuditorEstrangeiro(nomeRazaoSocialPessoaAuditor);
            }
        }

        /// <summary>
        /// Any Entidades.TipoPessoa value is passed through. A value cast from an int that the enum
        /// does not define would reach the business object unchanged, since nothing here checks the
        /// range.
        /// </summary>
        public void AtribuirTipoPessoaAuditorNacional(Entidades.TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirTipoPessoaAuditorNacional(tipoPessoa);
            }
        }
        public void AtribuirTipoPessoaAuditorEstrangeiro(Entidades.TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirTipoPessoaAuditorEstrangeiro(tipoPessoa);
            }
        }

        /// <summary>
        /// This class exposes a CPF/CNPJ setter and getter only for the national auditor. The
        /// string is forwarded as typed, with no formatting or check-digit test here.
        /// </summary>
        public void AtribuirCpfCnpjPessoaAuditorNacional(string cpfCnpjPessoaAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirCpfCnpjPessoaAuditorNacional(cpfCnpjPessoaAuditor);
            }
        }

        /// <summary>
        /// This wrapper's name has no Servico, but the business method it calls does. Dates travel
        /// as strings in both directions, so any format check happens in the business object.
        /// </summary>
        public void AtribuirDataInicioContratacaoAuditorNacional(string dataInicioAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataInicioContratacaoAuditorServicoNacional(dataInicioAtuacaoAuditor);
            }
        }
        public void AtribuirDataInicioContratacaoAuditorEstrangeiro(string dataInicioAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataInicioContratacaoAuditorServicoEstrangeiro(dataInicioAtuacaoAuditor);
            }
        }
        /// <summary>
        /// Forwards the end date to the Servico-named business method, matching
        /// RetornarDataFimContratacaoAuditorServicoNacional on the read side.
        /// </summary>
        public void AtribuirDataFimContratacaoAuditorServicoNacionall(string dataFimAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataFimContratacaoAuditorServicoNacional(dataFimAtuacaoAuditor);
            }
        }
        public void AtribuirDataFimContratacaoAuditorServicoEstrangeiro(string dataFimAtuacaoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataFimContratacaoAuditorServicoEstrangeiro(dataFimAtuacaoAuditor);
            }
        }

        /// <summary>
        /// The national and foreign variants both take Entidades.TipoAuditor. Calling the wrong one
        /// still compiles, and the value simply lands in the other list's pending entry.
        /// </summary>
        public void AtribuirTipoOrigemAuditorNacional(Entidades.TipoAuditor tipoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirTipoOrigemAuditorNacional(tipoAuditor);
            }
        }
        public void AtribuirTipoOrigemoAuditorEstrangeiro(Entidades.TipoAuditor tipoAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirTipoOrigemoAuditorEstrangeiro(tipoAuditor);
            }
        }

        /// <summary>
        /// The same row-index pass-through as the auditor setters, but for the technical
        /// responsible list. No bounds check happens here.
        /// </summary>
        public void AtribuirLinhaSelecionadaResponsavelTecnicoNacional(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirLinhaSelecionadaResponsavelTecnicoNacional(linhaSelecionada);
            }
        }

        public void AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirLinhaSelecionadaResponsavelTecnicoEstrangeiro(linhaSelecionada);
            }
        }

        /// <summary>
        /// Forwards the long document number for the responsible entry unchanged, just as the
        /// auditor variants do.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoResponsavelNacional(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNumeroSequencialDocumentoResponsavelNacional(numeroSequencialDocumento);
            }
        }
        public void AtribuirNumeroSequencialDocumentoResponsavelEstrangeiro(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNumeroSequencialDocumentoResponsavelEstrangeiro(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Auditor sequence numbers are int here, while document numbers are long. The value is
        /// forwarded without checking it against any auditor list held by this class.
        /// </summary>
        public void AtribuirNumeroSequencialAuditorResponsavelNacional(int numeroSequencialAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNumeroSequencialAuditorResponsavelNacional(numeroSequencialAuditor);
            }
        }
        public void AtribuirNumeroSequencialAuditorResponsavelEstrangeiro(int numeroSequencialAuditor)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNumeroSequencialAuditorResponsavelEstrangeiro(numeroSequencialAuditor);
            }
        }

        /// <summary>
        /// Start and end dates of a responsible's work are strings. So an end date earlier than the
        /// start date is not caught here; ExisteResponsavelForaIntervalo* are the interval checks
        /// this class exposes.
        /// </summary>
        public void AtribuirDataInicioAtuacaoResponsavelNacional(string dataInicioAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataInicioAtuacaoResponsavelNacional(dataInicioAtuacaoResponsavel);
            }
        }
        public void AtribuirDataInicioAtuacaoResponsavelEstrangeiro(string dataInicioAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataInicioAtuacaoResponsavelEstrangeiro(dataInicioAtuacaoResponsavel);
            }
        }

        public void AtribuirDataFimAtuacaoResponsavelNacional(string dataFimAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataFimAtuacaoResponsavelNacional(dataFimAtuacaoResponsavel);
            }
        }
        public void AtribuirDataFimAtuacaoResponsavelEstrangeiro(string dataFimAtuacaoResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirDataFimAtuacaoResponsavelEstrangeiro(dataFimAtuacaoResponsavel);
            }
        }

        /// <summary>
        /// Forwards the responsible's name or corporate name unchanged, for the national and the
        /// foreign entry.
        /// </summary>
        public void AtribuirNomeRazaoSocialPessoaResponsavelNacional(string nomeRazaoSocialPessoaResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNomeRazaoSocialPessoaResponsavelNacional(nomeRazaoSocialPessoaResponsavel);
            }
        }
        public void AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(string nomeRazaoSocialPessoaResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirNomeRazaoSocialPessoaResponsavelEstrangeiro(nomeRazaoSocialPessoaResponsavel);
            }
        }

        /// <summary>
        /// As with auditors, only the national responsible has a CPF/CNPJ setter and getter here.
        /// The value is forwarded as typed.
        /// </summary>
        public void AtribuirCpfCnpjPessoaResponsavelNacional(string cpfCnpjPessoaResponsavel)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.AtribuirCpfCnpjPessoaResponsavelNacional(cpfCnpjPessoaResponsavel);
            }
        }

        /// <summary>
        /// Returns the protocol number as a string exactly as the business object supplies it. No
        /// parsing happens in this layer.
        /// </summary>
        public string RetornarNumeroProtocoloEntrega()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNumeroProtocoloEntrega();
            }
        }

        /// <summary>
        /// The nullable result lets a caller tell an unanswered indicator (null) from an explicit
        /// false. The caller must handle all three values.
        /// </summary>
        public bool? RetornarIndicadorExistenciaAuditor()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarIndicadorExistenciaAuditor();
            }
        }

        /// <summary>
        /// Getters below mirror the Atribuir setters one for one, each wrapped in its own
        /// GerenciadorBD block and returning the business value unchanged.
        /// </summary>
        public string RetornarCodigoNorrovioAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarCodigoNorrovioAuditorNacional();
            }
        }
        public string RetornarCodigoNorrovioAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarCodigoNorrovioAuditorEstrangeiro();
            }
        }

        public string RetornarNomeAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNomeAuditorNacional();
            }
        }
        public string RetornarNomeAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNomeAuditorEstrangeiro();
            }
        }

        /// <summary>
        /// Returns the Entidades.TipoPessoa the business object holds for the national auditor.
        /// This layer applies no default.
        /// </summary>
        public Entidades.TipoPessoa RetornarTipoPessoaAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarTipoPessoaAuditorNacional();
            }
        }
        public Entidades.TipoPessoa RetornarTipoPessoaAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarTipoPessoaAuditorEstrangeiro();
            }
        }

        /// <summary>
        /// The national-only counterpart of AtribuirCpfCnpjPessoaAuditorNacional.
        /// </summary>
        public string RetornarCpfCnpjAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarCpfCnpjAuditorNacional();
            }
        }

        /// <summary>
        /// Dates come back as strings. Callers that need a DateTime must parse them and handle an
        /// empty or malformed value themselves.
        /// </summary>
        public string RetornarDataInicioAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataInicioAuditorNacional();
            }
        }
        public string RetornarDataInicioAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataInicioAuditorEstrangeiro();
            }
        }

        /// <summary>
        /// Named with Servico, like the business method it calls, even though the matching
        /// start-date getter is not.
        /// </summary>
        public string RetornarDataFimContratacaoAuditorServicoNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataFimContratacaoAuditorServicoNacional();
            }
        }
        public string RetornarDataFimContratacaoAuditorServicoEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataFimContratacaoAuditorServicoEstrangeiro();
            }
        }

        /// <summary>
        /// From here through the Estrangeiro text getters, calls go straight to the business object
        /// with no GerenciadorBD block, so nothing is created or disposed around them. Fees arrive
        /// as a string, so no numeric parsing or range check happens in this layer.
        /// </summary>
        public void AtribuirDescricaoServicoContratadoNacional(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirDescricaoServicoContratadoNacional(valor);
        }
        public void AtribuirHonorariosServicosPrestaNacional(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirHonorariosServicosPrestaNacional(valor);
        }
        public void AtribuirJustificativaSubstituicaoNacional(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirJustificativaSubstituicaoNacional(valor);
        }
        public void AtribuirRazaoApresentadaAuditorDiscordanciaNacional(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirRazaoApresentadaAuditorDiscordanciaNacional(valor);
        }
        /// <summary>
        /// Returns the stored national text field as the business object gives it, again without a
        /// GerenciadorBD block.
        /// </summary>
        public string RetornarDescricaoServicoContratadoNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarDescricaoServicoContratadoNacional();
        }
        public string RetornarHonorariosServicosPrestaNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarHonorariosServicosPrestaNacional();
        }
        public string RetornarJustificativaSubstituicaoNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarJustificativaSubstituicaoNacional();
        }
        public string RetornarRazaoApresentadaAuditorDiscordanciaNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarRazaoApresentadaAuditorDiscordanciaNacional();
        }

        /// <summary>
        /// The foreign set of the four free-text fields, wired the same way as the national set:
        /// direct calls with no GerenciadorBD block.
        /// </summary>
        public void AtribuirDescricaoServicoContratadoEstrangeiro(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirDescricaoServicoContratadoEstrangeiro(valor);
        }
        public void AtribuirHonorariosServicosPrestaEstrangeiro(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirHonorariosServicosPrestaEstrangeiro(valor);
        }
        public void AtribuirJustificativaSubstituicaoEstrangeiro(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirJustificativaSubstituicaoEstrangeiro(valor);
        }
        public void AtribuirRazaoApresentadaAuditorDiscordanciaEstrangeiro(string valor)
        {
            _auditorFormularioReferenciaNegocios.AtribuirRazaoApresentadaAuditorDiscordanciaEstrangeiro(valor);
        }
        public string RetornarDescricaoServicoContratadoEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarDescricaoServicoContratadoEstrangeiro();
        }
        public string RetornarHonorariosServicosPrestaEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarHonorariosServicosPrestaEstrangeiro();
        }
        public string RetornarJustificativaSubstituicaoEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarJustificativaSubstituicaoEstrangeiro();
        }
        public string RetornarRazaoApresentadaAuditorDiscordanciaEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarRazaoApresentadaAuditorDiscordanciaEstrangeiro();
        }

        /// <summary>
        /// Returns the auditor sequence number the responsible entry refers to, as the business
        /// object reports it. The value is an int, like the setter.
        /// </summary>
        public int RetornarNumeroSequencialAuditorResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNumeroSequencialAuditorResponsavelNacional();
            }
        }
        public int RetornarNumeroSequencialAuditorResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNumeroSequencialAuditorResponsavelEstrangeiro();
            }
        }

        /// <summary>
        /// Returns the responsible's start date string unchanged, for the national or the foreign
        /// entry.
        /// </summary>
        public string RetornarDataInicioResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataInicioResponsavelNacional();
            }
        }
        public string RetornarDataInicioResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataInicioResponsavelEstrangeiro();
            }
        }

        public string RetornarDataFimAtuacaoResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataFimAtuacaoResponsavelNacional();
            }
        }
        public string RetornarDataFimAtuacaoResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarDataFimAtuacaoResponsavelEstrangeiro();
            }
        }

        /// <summary>
        /// Name getters for technical responsibles, each in its own GerenciadorBD block.
        /// </summary>
        public string RetornarNomeResponsavelTecnicoNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNomeResponsavelTecnicoNacional();
            }
        }
        public string RetornarNomeResponsavelTecnicoEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarNomeResponsavelTecnicoEstrangeiro();
            }
        }

        /// <summary>
        /// National-only CPF/CNPJ getter for the technical responsible.
        /// </summary>
        public string RetornarCpfCnpjResponsavelTecnicoNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarCpfCnpjResponsavelTecnicoNacional();
            }
        }

        /// <summary>
        /// Returns the list reference the business layer hands back, with no filtering or copying
        /// in this class.
        /// </summary>
        public System.Collections.Generic.List<Entidades.AuditorFormularioReferencia_v2> RetornarAuditoresNacionais()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarAuditoresNacionais();
            }
        }
        public System.Collections.Generic.List<Entidades.AuditorFormularioReferencia_v2> RetornarAuditoresEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarAuditoresEstrangeiro();
            }
        }

        /// <summary>
        /// Returns a single national auditor entity from the business object, wrapped in a
        /// GerenciadorBD block like the list getters.
        /// </summary>
        public Entidades.AuditorFormularioReferencia_v2 RetornarAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarAuditorNacional();
            }
        }
        /// <summary>
        /// These four checks call the business object directly, without a GerenciadorBD block, and
        /// return its answer. This class takes no action on a true result; the caller decides what
        /// to do.
        /// </summary>
        public bool ExisteDuplicidadeRegistroNacional()
        {
            return _auditorFormularioReferenciaNegocios.ExisteDuplicidadeRegistroNacional();
        }
        public bool ExisteResponsavelForaIntervaloAuditorEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.ExisteResponsavelForaIntervaloAuditorEstrangeiro();
        }
        public bool ExisteResponsavelForaIntervaloAuditorNacional()
        {
            return _auditorFormularioReferenciaNegocios.ExisteResponsavelForaIntervaloAuditorNacional();
        }
        public bool ExisteDuplicidadeRegistroEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.ExisteDuplicidadeRegistroEstrangeiro();
        }
        /// <summary>
        /// Returns a single foreign auditor entity, wrapped in a GerenciadorBD block like its
        /// national counterpart.
        /// </summary>
        public Entidades.AuditorFormularioReferencia_v2 RetornarAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarAuditorEstrangeiro();
            }
        }
        /// <summary>
        /// Responsible lists use Entidades.ResponsavelTecnicoFRE rather than the auditor entity
        /// type. They are returned as received.
        /// </summary>
        public System.Collections.Generic.List<Entidades.ResponsavelTecnicoFRE> RetornarResponsaveisNacionais()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarResponsaveisNacionais();
            }
        }

        public System.Collections.Generic.List<Entidades.ResponsavelTecnicoFRE> RetornarResponsaveisEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarResponsaveisEstrangeiro();
            }
        }

        /// <summary>
        /// Returns a single responsible entity for the national or the foreign side, as the
        /// business object provides it.
        /// </summary>
        public Entidades.ResponsavelTecnicoFRE RetornarResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarResponsavelNacional();
            }
        }

        public Entidades.ResponsavelTecnicoFRE RetornarResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.RetornarResponsavelEstrangeiro();
            }
        }

        /// <summary>
        /// Takes the document number as an argument instead of relying on the constructor's, and
        /// forwards both numbers as given. The number passed here may therefore differ from the one
        /// the business object was built for.
        /// </summary>
        public Entidades.AuditorFormularioReferencia_v2 SelecionarAuditorFormularioReferencia(long numeroSequencialDocumento, int numeroSequencialAuditor)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.SelecionarAuditorFormularioReferencia(numeroSequencialDocumento, numeroSequencialAuditor);
            }
        }

        /// <summary>
        /// Counts records for the document number passed in, which may differ from the
        /// constructor's. The count is a long.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.BuscarQuantidadeRegistros(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Overrides GerenciadorBase so export runs through the same GerenciadorBD block as the
        /// other data calls. The path is forwarded unchanged.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is passed on as one array, not expanded again. When a caller supplies
        /// no extra arguments, the business method receives an empty array.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Imports one quadro for an explicit document number, which may differ from the
        /// constructor's. The business object's result is returned as an object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The only member that opens a transaction. SalvarItem*, Remover*, Reaproveitar* and the
        /// Incluir* methods run without one in this class.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // The GerenciadorBD is created before the transaction scope and disposed after it,
                // because the using blocks are nested in that order.
                using (new GerenciadorBD())
                {
                    // Required joins an ambient transaction if the caller already has one, and
                    // otherwise starts a new one. With an ambient transaction, Complete here does
                    // not commit; the outer scope decides.
                    using (System.Transactions.TransactionScope transacao = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required))
                    {
                        _auditorFormularioReferenciaNegocios.Salvar();
                        // Complete is reached only when the business Salvar returns normally. If
                        // it throws, the scope is disposed without Complete, so work enlisted in
                        // it is rolled back, or an ambient transaction is marked to abort.
                        transacao.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                // A bare throw rethrows with the original stack trace. Exceptions from creating
                // the GerenciadorBD, opening the scope or saving reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Both arguments are long, new first and old second. Swapping them still compiles, so
        /// callers must keep that order.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
            }
        }

        /// <summary>
        /// Returns whatever int the business save-item call produces. This class does not interpret
        /// it or run it in a transaction.
        /// </summary>
        public int SalvarItemAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.SalvarItemAuditorNacional();
            }
        }

        public int SalvarItemAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.SalvarItemAuditorEstrangeiro();
            }
        }

        public int SalvarItemResponsavelNacional()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.SalvarItemResponsavelNacional();
            }
        }

        /// <summary>
        /// Row-index getters skip the GerenciadorBD block and return the business object's value
        /// directly.
        /// </summary>
        public int RetornarLinhaSelecionadaAuditorEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarLinhaSelecionadaAuditorEstrangeiro();
        }
        public int RetornarLinhaSelecionadaAuditorNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarLinhaSelecionadaAuditorNacional();
        }

        public int RetornarLinhaSelecionadaResponsavelEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarLinhaSelecionadaResponsavelEstrangeiro();
        }
        public int RetornarLinhaSelecionadaResponsavelNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarLinhaSelecionadaResponsavelNacional();
        }

        /// <summary>
        /// The foreign responsible save-item call. It runs in a GerenciadorBD block but no
        /// transaction, like the other SalvarItem methods.
        /// </summary>
        public int SalvarItemResponsavelEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.SalvarItemResponsavelEstrangeiro();
            }
        }

        /// <summary>
        /// The address list reference is passed as received, with no GerenciadorBD block. Later
        /// changes a caller makes to the same list object are not isolated by this class.
        /// </summary>
        public void AtribuirEnderecosResponsavelNacional(System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoResponsavelTecnicoFRE> lista)
        {
            _auditorFormularioReferenciaNegocios.AtribuirEnderecosResponsavelNacional(lista);
        }
        public void AtribuirEnderecosResponsavelEstrangeiro(System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoResponsavelTecnicoFRE> lista)
        {
            _auditorFormularioReferenciaNegocios.AtribuirEnderecosResponsavelEstrangeiro(lista);
        }
        /// <summary>
        /// Returns the business layer's address list reference directly, for the national or the
        /// foreign responsible.
        /// </summary>
        public System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoResponsavelTecnicoFRE> RetornarEnderecoResponsavelNacional()
        {
            return _auditorFormularioReferenciaNegocios.RetornarEnderecoResponsavelNacional();

        }
        public System.Collections.Generic.List<Torvazo.Formularios.Entidades.EnderecoResponsavelTecnicoFRE> RetornarEnderecoResponsavelEstrangeiro()
        {
            return _auditorFormularioReferenciaNegocios.RetornarEnderecoResponsavelEstrangeiro();
        }

        /// <summary>
        /// Each Remover call runs in its own GerenciadorBD block, without a transaction. Which
        /// entry it removes is left to the business object.
        /// </summary>
        public void RemoverItemAuditorNacional()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.RemoverItemAuditorNacional();
            }
        }

        public void RemoverItemAuditorEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.RemoverItemAuditorEstrangeiro();
            }
        }

        public void RemoverItemRespTecnicoNacional()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.RemoverItemRespTecnicoNacional();
            }
        }

        public void RemoverItemRespTecnicoEstrangeiro()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.RemoverItemRespTecnicoEstrangeiro();
            }
        }

        /// <summary>
        /// Takes a plain bool, while RetornarPossuiAuditor returns bool?. Both call the business
        /// object with no GerenciadorBD block.
        /// </summary>
        public void AtribuirPossuiAuditor(bool possui)
        {
            _auditorFormularioReferenciaNegocios.AtribuirPossuiAuditor(possui);
        }

        public bool? RetornarPossuiAuditor()
        {
            return _auditorFormularioReferenciaNegocios.RetornarPossuiAuditor();
        }

        /// <summary>
        /// Limpar runs in a GerenciadorBD block. This class keeps no state of its own to reset
        /// alongside it.
        /// </summary>
        public void Limpar()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.Limpar();
            }
        }

        /// <summary>
        /// Returns the validator list as the business object builds it. Salvar in this class does
        /// not call it.
        /// </summary>
        public override System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Lists people through the business object inside a GerenciadorBD block. The IList is
        /// returned as received.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return _auditorFormularioReferenciaNegocios.ListarPessoas();
            }
        }

        /// <summary>
        /// Forwards the request to add or change the auditor's person data. Nothing is passed in,
        /// so it relies on values already set on the business object.
        /// </summary>
        public void IncluirAlteracaoPessoaAuditor()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.IncluirAlteracaoPessoaAuditor();
            }
        }

        /// <summary>
        /// The technical-responsible counterpart of IncluirAlteracaoPessoaAuditor. It likewise
        /// takes no arguments and runs in its own GerenciadorBD block.
        /// </summary>
        public void IncluirAlteracaoPessoaResponsavelTecnico()
        {
            using (new GerenciadorBD())
            {
                _auditorFormularioReferenciaNegocios.IncluirAlteracaoPessoaResponsavelTecnico();
            }
        }
    }
    #endregion
}
