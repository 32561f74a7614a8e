/*
 * Holds twenty-three string values for the shareholder-control report, in three blocks separated
 * by blank lines: general shareholder items, share totals with percentages, and per-class share
 * details. Each is a private field behind a plain get/set property with no logic, so unassigned
 * values read as null and nothing is formatted or validated.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Standalone class with no base type and no link to ViewRelatorioControleAcionario, so values
    /// set here stay independent of that view's formatted numbers.
    /// </summary>
    public class ViewRelatorioControleAcionarioLiterais
    {
        /// <summary>
        /// General block: the report title, the two scales and the per-person items.
        /// </summary>
        private string _tituloRelatorio;
        private string _escalaMoeda;
        private string _escalaQuantidade;
        private string _acionista;
        private string _nome;
        private string _cpfCnpj;
        private string _nacionalidade;
        private string _uf;
        private string _participanteAcordoAcionista;
        private string _acionistaEControlador;
        private string _composicaoCapitalSocial;
        private string _ultimaAlteracao;

        /// <summary>
        /// Totals block: each of ordinary, preferred and total pairs a quantity with a percentage,
        /// mirroring the six formatted getters of ViewRelatorioControleAcionario, though here every
        /// value is a string returned as set.
        /// </summary>
        private string _detalhamentoDeAcoes;
        private string _quantidadeAcoesOrdinarias;
        private string _percentualAcoesOrdinarias;
        private string _quantidadeAcoesPreferenciais;
        private string _percentualAcoesPreferenciais;
        private string _quantidadeTotalAcoes;
        private string _percentualTotalAcoes;

        /// <summary>
        /// Per-class block. The plural ClasseAcoes, QuantidadeAcoes and PercentualAcoes differ from
        /// the singular ClasseAcao, QuantidadeAcao and PercentualAcao of
        /// ViewRelatorioControleAcionario, so search for both spellings when renaming.
        /// </summary>
        private string _detalhamentoPorClasseDeAcoes;
        private string _classeAcoes;
        private string _quantidadeAcoes;
        private string _percentualAcoes;

        public string TituloRelatorio {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        /// <summary>
        /// Scale text only; no value in this class is multiplied or divided by it.
        /// </summary>
        public string EscalaMoeda {
            get { return _escalaMoeda; }
            set { _escalaMoeda = value; }
        }

        public string EscalaQuantidade {
            get { return _escalaQuantidade; }
            set { _escalaQuantidade = value; }
        }

        public string Acionista {
            get { return _acionista; }
            set { _acionista = value; }
        }

        public string Nome {
            get { return _nome; }
            set { _nome = value; }
        }

        public string CpfCnpj {
            get { return _cpfCnpj; }
            set { _cpfCnpj = value; }
        }

        public string Nacionalidade {
            get { return _nacionalidade; }
            set { _nacionalidade = value; }
        }

        public string Uf {
            get { return _uf; }
            set { _uf = value; }
        }

        public string ParticipanteAcordoAcionista {
            get { return _participanteAcordoAcionista; }
            set { _participanteAcordoAcionista = value; }
        }

        public string AcionistaEControlador {
            get { return _acionistaEControlador; }
            set { _acionistaEControlador = value; }
        }

        public string ComposicaoCapitalSocial {
            get { return _composicaoCapitalSocial; }
            set { _composicaoCapitalSocial = value; }
        }

        public string UltimaAlteracao {
            get { return _ultimaAlteracao; }
            set { _ultimaAlteracao = value; }
        }

        public string DetalhamentoDeAcoes {
            get { return _detalhamentoDeAcoes; }
            set { _detalhamentoDeAcoes = value; }
        }

        public string QuantidadeAcoesOrdinarias {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }

        /// <summary>
        /// Plain string: no percent sign or decimal places are added here.
        /// </summary>
        public string PercentualAcoesOrdinarias {
            get { return _percentualAcoesOrdinarias; }
            set { _percentualAcoesOrdinarias = value; }
        }

        public string QuantidadeAcoesPreferenciais {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }

        public string PercentualAcoesPreferenciais {
            get { return _percentualAcoesPreferenciais; }
            set { _percentualAcoesPreferenciais = value; }
        }

        public string QuantidadeTotalAcoes {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }

        public string PercentualTotalAcoes {
            get { return _percentualTotalAcoes; }
            set { _percentualTotalAcoes = value; }
        }

        public string DetalhamentoPorClasseDeAcoes {
            get { return _detalhamentoPorClasseDeAcoes; }
            set { _detalhamentoPorClasseDeAcoes = value; }
        }

        public string ClasseAcoes {
            get { return _classeAcoes; }
            set { _classeAcoes = value; }
        }

        public string QuantidadeAcoes {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        /// <summary>
        /// Returned unchanged, including null, so any fallback text has to be supplied by the
        /// caller.
        /// </summary>
        public string PercentualAcoes {
            get { return _percentualAcoes; }
            set { _percentualAcoes = value; }
        }
    }
}
