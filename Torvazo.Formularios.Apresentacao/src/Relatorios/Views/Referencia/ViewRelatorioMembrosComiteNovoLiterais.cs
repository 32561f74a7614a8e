/*
 * Holds eighteen independent strings, each null until assigned and handed back unchanged. Seven of
 * them line up with values on ViewRelatorioMembrosComiteNovo: name, CPF, committee type, the two
 * formatted dates, other duties and professional experience. The rest have no property declared on
 * that row class itself; these include age, profession, committee position, term length,
 * consecutive terms and meeting attendance. No member validates, formats or links one value to
 * another.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Public and without a base type; an instance carries only these strings, independent of any
    /// particular row.
    /// </summary>
    public class ViewRelatorioMembrosComiteNovoLiterais
    {

        #region Atributos
        /// <summary>
        /// The title and participant texts are not tied to any single row property.
        /// </summary>
        private string _literalTituloRelatorio;
        private string _literalParticipante;
        /// <summary>
        /// Paired with the row's NomeMembro, and _literalCpf below pairs with the row's NumeroCpf.
        /// </summary>
        private string _literalNomeMembro;
        private string _literalCpf;
        /// <summary>
        /// The row class declares no age value of its own; it exposes DataNascimentoFormatada
        /// instead.
        /// </summary>
        private string _literalIdadeMembro;
        private string _literalProfissaoMembro;
        private string _literalCargoComite;
        /// <summary>
        /// Paired with the row's DescricaoTipoComite; _literalDescricaoOutrosComites and the two
        /// position texts after it have no same-named row property.
        /// </summary>
        private string _literalTipoComite;
        private string _literalDescricaoOutrosComites;
        private string _literalCargoOcupado;
        private string _literalDescricaoOutrosCargosOcupados;
        /// <summary>
        /// Paired with DataEleicaoFormatada and DataPosseFormatada on the row, which return an
        /// empty string for an unset date.
        /// </summary>
        private string _literalDataEleicao;
        private string _literalDataPosse;
        /// <summary>
        /// No term length is declared on the row class itself.
        /// </summary>
        private string _literalPrazoMandato;
        /// <summary>
        /// These two pair with OutrosCargoFuncaoExercida and ExperienciaProfissional on the row,
        /// which start as string.Empty while these start as null.
        /// </summary>
        private string _literalOutrosCargoFuncaoExercida;
        private string _literalExperienciaProfissional;
        /// <summary>
        /// Neither this field nor _literalPercParticipacaoReunioes has a same-named property on the
        /// row class.
        /// </summary>
        private string _literalQteMandatosConsecutivoss;
        private string _literalPercParticipacaoReunioes;
     
 
     
        #endregion

        #region Propriedades

        public string LiteralTituloRelatorio
        {
            get
            {
                return _literalTituloRelatorio;
            }
            set
            {
                _literalTituloRelatorio = value;
            }
        }

        public string LiteralParticipante
        {
            get
            {
                return _literalParticipante;
            }
            set
            {
                _literalParticipante = value;
            }
        }

        public string LiteralNomeMembro
        {
            get
            {
                return _literalNomeMembro;
            }
            set
            {
                _literalNomeMembro = value;
            }
        }

        public string LiteralCpf
        {
            get
            {
                return _literalCpf;
            }
            set
            {
                _literalCpf = value;
            }
        }

        public string LiteralIdadeMembro
        {
            get
            {
                return _literalIdadeMembro;
            }
            set
            {
                _literalIdadeMembro = value;
            }
        }

        /// <summary>
        /// Written in the short accessor form, but it behaves like the longer ones and stores and
        /// returns the text as is.
        /// </summary>
        public string LiteralProfissaoMembro
        {
            get { return _literalProfissaoMembro; }
            set { _literalProfissaoMembro = value; }
        }

        public string LiteralCargoComite
        {
            get { return _literalCargoComite; }
            set { _literalCargoComite = value; }
        }

        public string LiteralTipoComite
        {
            get
            {
                return _literalTipoComite;
            }
            set
            {
                _literalTipoComite = value;
            }
        }

        public string LiteralDescricaoOutrosComites
        {
            get
            {
                return _literalDescricaoOutrosComites;
            }
            set
            {
                _literalDescricaoOutrosComites = value;
            }
        }

        public string LiteralCargoOcupado
        {
            get
            {
                return _literalCargoOcupado;
            }
            set
            {
                _literalCargoOcupado = value;
            }
        }

        public string LiteralDescricaoOutrosCargosOcupados
        {
            get
            {
                return _literalDescricaoOutrosCargosOcupados;
            }
            set
            {
                _literalDescricaoOutrosCargosOcupados = value;
            }
        }

        public string LiteralDataEleicao
        {
            get
            {
                return _literalDataEleicao;
            }
            set
            {
                _literalDataEleicao = value;
            }
        }

        public string LiteralDataPosse
        {
            get
            {
                return _literalDataPosse;
            }
            set
            {
                _literalDataPosse = value;
            }
        }

        public string LiteralPrazoMandato
        {
            get
            {
                return _literalPrazoMandato;
            }
            set
            {
                _literalPrazoMandato = value;
            }
        }

        public string LiteralOutrosCargoFuncaoExercida
        {
            get
            {
                return _literalOutrosCargoFuncaoExercida;
            }
            set
            {
                _literalOutrosCargoFuncaoExercida = value;
            }
        }

        public string LiteralExperienciaProfissional
        {
            get
            {
                return _literalExperienciaProfissional;
            }
            set
            {
                _literalExperienciaProfissional = value;
            }
        }

        public string LiteralQteMandatosConsecutivoss
        {
            get
            {
                return _literalQteMandatosConsecutivoss;
            }
            set
            {
                _literalQteMandatosConsecutivoss = value;
            }
        }

        /// <summary>
        /// Last of the eighteen; like the others, reading it before any assignment returns null.
        /// </summary>
        public string LiteralPercParticipacaoReunioes
        {
            get
            {
                return _literalPercParticipacaoReunioes;
            }
            set
            {
                _literalPercParticipacaoReunioes = value;
            }
        }
        #endregion
  
        
    }
}
