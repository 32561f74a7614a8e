/*
 * Converts auditor records in both directions between the AuditorFormularioReferencia entity and a
 * flat model of strings and codes. TraduzirEntidadeIn reads names, identifications and the type
 * from the nested person and technical-responsible objects and turns the contract dates into text.
 * TraduzirEntidadeOut parses that text back and writes the values into the nested objects of a new
 * entity. The list overloads apply the single-item versions in order. DateTime.MinValue stands for
 * a missing date and maps to an empty string in both directions.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly.
    /// </summary>
    class AuditorFormularioReferenciaEspelho
    {
        private Int32 _codigoAuditor;
        private String _codigoNorrovio;
        private String _nomeAuditor;
        private Int32 _codTipoAuditor;
        private String _tipoAuditor;
        private String _identificacaoAuditor;
        private String _nomeResponsavel;
        private String _identificacaoResponsavel;
        private String _descricaoServico;
        private String _justificativaSubstituicao;
        private String _honorariosServicosPresta;
        private String _razoesApresentadasAuditorDiscordancia;
        private String _dataInicio;
        private String _dataFim;
        /// <summary>
        /// Only caches the last value computed by DataInicioFormatDateTime; nothing else reads or
        /// writes it, and Copy does not carry it over.
        /// </summary>
        private DateTime _dataInicioFormatDateTime;
        EnderecoResponsavelTecnico _enderecoResponsavelTecnico;

        public Int32 CodigoAuditor
        {
            get { return _codigoAuditor; }
            set { _codigoAuditor = value; }
        }

        public String CodigoNorrovio
        {
            get { return _codigoNorrovio; }
            set { _codigoNorrovio = value; }
        }

        public String NomeAuditor
        {
            get { return _nomeAuditor; }
            set { _nomeAuditor = value; }
        }

        public Int32 CodTipoAuditor
        {
            get { return _codTipoAuditor; }
            set { _codTipoAuditor = value; }
        }

        public String TipoAuditor
        {
            get { return _tipoAuditor; }
            set { _tipoAuditor = value; }
        }

        public String IdentificacaoAuditor
        {
            get { return _identificacaoAuditor; }
            set { _identificacaoAuditor = value; }
        }

        public String NomeResponsavel
        {
            get { return _nomeResponsavel; }
            set { _nomeResponsavel = value; }
        }

        public String IdentificacaoResponsavel
        {
            get { return _identificacaoResponsavel; }
            set { _identificacaoResponsavel = value; }
        }

        public String DescricaoServico
        {
            get { return _descricaoServico; }
            set { _descricaoServico = value; }
        }

        public String JustificativaSubstituicao
        {
            get { return _justificativaSubstituicao; }
            set { _justificativaSubstituicao = value; }
        }

        public String HonorariosServicosPrestados
        {
            get { return _honorariosServicosPresta; }
            set { _honorariosServicosPresta = value; }
        }

        public String RazoesApresentadasAuditorDiscordancia
        {
            get { return _razoesApresentadasAuditorDiscordancia; }
            set { _razoesApresentadasAuditorDiscordancia = value; }
        }

        public String DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }

        public String DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; }
        }

        /// <summary>
        /// Recomputed from DataInicio on every read. DataInicio must be non-null, since Trim is
        /// called on it. Blank or whitespace-only text gives DateTime.MinValue, and any other text
        /// is parsed with Idioma.Cultura, so text that culture cannot read raises a
        /// FormatException.
        /// </summary>
        public DateTime DataInicioFormatDateTime
        {
            get
            {
                if (String.IsNullOrEmpty(DataInicio.Trim()))
                {
                    _dataInicioFormatDateTime = DateTime.MinValue;
                }
                else
                {
                    _dataInicioFormatDateTime = DateTime.Parse(DataInicio, Idioma.Cultura);
                }
                return _dataInicioFormatDateTime;
            }
        }

        public EnderecoResponsavelTecnico EnderecoResponsavelTecnico
        {
            get { return _enderecoResponsavelTecnico; }
            set { _enderecoResponsavelTecnico = value; }
        }

        /// <summary>
        /// Converts each entity in the order given and returns a new list, so an empty input gives
        /// an empty list. Like the single-item overload, it reads nothing from the current
        /// instance.
        /// </summary>
        public MultipleSortableBindingListView<AuditorFormularioReferenciaEspelho> TraduzirEntidadeIn(IList<AuditorFormularioReferencia> listaAuditores)
        {
            MultipleSortableBindingListView<AuditorFormularioReferenciaEspelho> listaAuditoresEspelho = new MultipleSortableBindingListView<AuditorFormularioReferenciaEspelho>();
            foreach (AuditorFormularioReferencia auditor in listaAuditores)
            {
                AuditorFormularioReferenciaEspelho auditorEspelho = TraduzirEntidadeIn(auditor);
                listaAuditoresEspelho.Add(auditorEspelho);
            }
            return listaAuditoresEspelho;
        }

        /// <summary>
        /// Does not use the current instance's state and only creates a new model. PessoaAuditor,
        /// RegistroNorrovio and ResponsavelTecnico, together with its person, must all be non-null.
        /// </summary>
        public AuditorFormularioReferenciaEspelho TraduzirEntidadeIn(AuditorFormularioReferencia auditor)
        {
            AuditorFormularioReferenciaEspelho novoAuditor = new AuditorFormularioReferenciaEspelho();
            novoAuditor.CodigoAuditor = auditor.PessoaAuditor.NumeroPessoa;
            novoAuditor.CodigoNorrovio = auditor.RegistroNorrovio.CodigoNorrovio;
            // DateTime.MinValue marks an unset date and becomes an empty string.
            // TraduzirEntidadeOut turns an empty string back into MinValue, so an unset date
            // survives the round trip.
            if (auditor.DataInicioContratacaoAuditorServico.Equals(DateTime.MinValue))
            {
                novoAuditor.DataInicio = String.Empty;
            }
            else
            {
                novoAuditor.DataInicio = auditor.DataInicioContratacaoAuditorServico.ToString().FormatarMascaraData(Idioma.Cultura);
            }
            if (auditor.DataFimContratacaoAuditorServico.Equals(DateTime.MinValue))
            {
                novoAuditor.DataFim = String.Empty;
            }
            else
            {
                novoAuditor.DataFim = auditor.DataFimContratacaoAuditorServico.ToString().FormatarMascaraData(Idioma.Cultura);
            }
            novoAuditor.DescricaoServico = auditor.DescricaoServicoContratado;
            // The address is assigned as is, not cloned; TraduzirEntidadeOut and Copy do the same.
            novoAuditor.EnderecoResponsavelTecnico = auditor.ResponsavelTecnico.EnderecoResponsavelTecnico;
            novoAuditor.HonorariosServicosPrestados = auditor.HonorariosServicosPresta;
            novoAuditor.IdentificacaoAuditor = auditor.PessoaAuditor.IdentificacaoPessoa;
            novoAuditor.IdentificacaoResponsavel = auditor.ResponsavelTecnico.PessoaResponsavelTecnico.IdentificacaoPessoa;
            novoAuditor.JustificativaSubstituicao = auditor.JustificativaSubstituicao;
            novoAuditor.NomeAuditor = auditor.PessoaAuditor.NomePessoa;
            novoAuditor.NomeResponsavel = auditor.ResponsavelTecnico.PessoaResponsavelTecnico.NomePessoa;
            novoAuditor.RazoesApresentadasAuditorDiscordancia = auditor.RazaoApresentadaAuditorDiscordancia;
            // Both the text of TipoAuditor and CodTipoAuditor are filled. CodTipoAuditor is the value
            // TraduzirEntidadeOut casts back into TipoPessoa.
            novoAuditor.TipoAuditor = auditor.PessoaAuditor.TipoPessoa.ToString();
            novoAuditor.CodTipoAuditor = (Int32)auditor.PessoaAuditor.TipoPessoa;
            return novoAuditor;
        }

        /// <summary>
        /// Runs the same order-preserving loop as the TraduzirEntidadeIn list overload, in the
        /// other direction, and also uses only its argument.
        /// </summary>
        public List<AuditorFormularioReferencia> TraduzirEntidadeOut(IList<AuditorFormularioReferenciaEspelho> listaAuditoresEspelho)
        {
            List<AuditorFormularioReferencia> listaAuditores = new List<AuditorFormularioReferencia>();
            foreach(AuditorFormularioReferenciaEspelho auditorEspelho in listaAuditoresEspelho)
            {
                AuditorFormularioReferencia auditor = TraduzirEntidadeOut(auditorEspelho);
                listaAuditores.Add(auditor);
            }
            return listaAuditores;
        }

        /// <summary>
        /// Writes straight into the new entity's PessoaAuditor, RegistroNorrovio,
        /// ResponsavelTecnico and its PessoaResponsavelTecnico, so those must already be non-null
        /// once AuditorFormularioReferencia is constructed. TipoAuditor is not read back; the type
        /// comes only from CodTipoAuditor.
        /// </summary>
        public AuditorFormularioReferencia TraduzirEntidadeOut(AuditorFormularioReferenciaEspelho aEspelho)
        {
            AuditorFormularioReferencia novoAuditor = new AuditorFormularioReferencia();
            // The auditor code goes to both CodigoPessoaAuditor and PessoaAuditor.NumeroPessoa, so
            // the two agree on the new entity.
            novoAuditor.CodigoPessoaAuditor = aEspelho.CodigoAuditor;
            novoAuditor.PessoaAuditor.NumeroPessoa = aEspelho.CodigoAuditor;
            novoAuditor.RegistroNorrovio.CodigoNorrovio = aEspelho.CodigoNorrovio;
            // Only null or empty text counts as no date here, with no trimming. A whitespace-only
            // DataInicio therefore reaches DateTime.Parse, whereas DataInicioFormatDateTime treats
            // it as blank.
            if (!String.IsNullOrEmpty(aEspelho.DataInicio))
            {
                novoAuditor.DataInicioContratacaoAuditorServico = DateTime.Parse(aEspelho.DataInicio, Idioma.Cultura);
            }
            else
            {
                novoAuditor.DataInicioContratacaoAuditorServico = DateTime.MinValue;
            }
            if (!String.IsNullOrEmpty(aEspelho.DataFim))
            {
                novoAuditor.DataFimContratacaoAuditorServico = DateTime.Parse(aEspelho.DataFim, Idioma.Cultura);
            }
            else
            {
                novoAuditor.DataFimContratacaoAuditorServico = DateTime.MinValue;
            }
            novoAuditor.DescricaoServicoContratado = aEspelho.DescricaoServico;
            novoAuditor.ResponsavelTecnico.EnderecoResponsavelTecnico = aEspelho.EnderecoResponsavelTecnico;
            novoAuditor.HonorariosServicosPresta = aEspelho.HonorariosServicosPrestados;
            novoAuditor.PessoaAuditor.IdentificacaoPessoa = aEspelho.IdentificacaoAuditor;
            novoAuditor.ResponsavelTecnico.PessoaResponsavelTecnico.IdentificacaoPessoa = aEspelho.IdentificacaoResponsavel;
            novoAuditor.JustificativaSubstituicao = aEspelho.JustificativaSubstituicao;
            novoAuditor.PessoaAuditor.NomePessoa = aEspelho.NomeAuditor;
            novoAuditor.ResponsavelTecnico.PessoaResponsavelTecnico.NomePessoa = aEspelho.NomeResponsavel;
            novoAuditor.RazaoApresentadaAuditorDiscordancia = aEspelho.RazoesApresentadasAuditorDiscordancia;
            // A cast from Int32 to an enum is not range-checked, so any CodTipoAuditor value is
            // stored as a TipoPessoa, including one that names no member. A CodTipoAuditor left at
            // its default of 0 becomes the enum's zero value.
            novoAuditor.PessoaAuditor.TipoPessoa = (TipoPessoa)aEspelho.CodTipoAuditor;
            return novoAuditor;
        }

        /// <summary>
        /// Copies all fifteen settable properties into a new instance by plain assignment. Strings
        /// are immutable and need nothing more, and EnderecoResponsavelTecnico is assigned without
        /// cloning. DataInicioFormatDateTime needs no copy, as it is rebuilt from DataInicio on
        /// each read.
        /// </summary>
        public AuditorFormularioReferenciaEspelho Copy()
        {
            AuditorFormularioReferenciaEspelho copy = new AuditorFormularioReferenciaEspelho();
            copy.CodigoAuditor = CodigoAuditor;
            copy.CodigoNorrovio = CodigoNorrovio;
            copy.CodTipoAuditor = CodTipoAuditor;
            copy.DataFim = DataFim;
            copy.DataInicio = DataInicio;
            copy.DescricaoServico = DescricaoServico;
            copy.EnderecoResponsavelTecnico = EnderecoResponsavelTecnico;
            copy.HonorariosServicosPrestados = HonorariosServicosPrestados;
            copy.IdentificacaoAuditor = IdentificacaoAuditor;
            copy.IdentificacaoResponsavel = IdentificacaoResponsavel;
            copy.JustificativaSubstituicao = JustificativaSubstituicao;
            copy.NomeAuditor = NomeAuditor;
            copy.NomeResponsavel = NomeResponsavel;
            copy.RazoesApresentadasAuditorDiscordancia = RazoesApresentadasAuditorDiscordancia;
            copy.TipoAuditor = TipoAuditor;
            return copy;
        }

    }
}
