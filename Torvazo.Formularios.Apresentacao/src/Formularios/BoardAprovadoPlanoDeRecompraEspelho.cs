/*
 * Two mutable data holders describe a repurchase plan history: the parent carries plan-level
 * values plus a BindingList of rows by share class and species, and each row carries its own
 * values plus a HistoricoPlanoRecompra instance. Every property only reads or writes its backing
 * field, with no validation, parsing or conversion, so dates, quantities, percentages and prices
 * stay exactly the text the caller assigned. Nothing links a row back to the parent or to its
 * list, so the code that fills these objects must keep both sides consistent itself.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Office.Interop.Excel;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using _Excel = Microsoft.Office.Interop.Excel;



namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Plan-level holder; its only nested data is the row list, and that list starts out null.
    /// </summary>
    public class HistoricoPlanoRecompraEspelho
    {
        private int _numeroIdentificacaoPlanoRecompra;
        private string _dataDeliberacao;
        private string _dataInicialPeriodoRecompra;
        private string _dataFinalPeriodoRecompra;
        private string _reservaLucrosParaRecompraAprovado;
        private string _caracteristicasImportantesAprovado;
        /// <summary>
        /// No constructor assigns this list, so the property returns null until a caller sets it,
        /// and adding rows before that throws NullReferenceException.
        /// </summary>
        private BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho> _historicosPlanosRecompraClasseEspecieAcao;

        /// <summary>
        /// Leaves the identifier at 0 and every string and the row list null.
        /// </summary>
        public HistoricoPlanoRecompraEspelho()
        {
        }

        public int NumeroIdentificacaoPlanoRecompra
        {
            get
            {
                return _numeroIdentificacaoPlanoRecompra;
            }
            set
            {
                _numeroIdentificacaoPlanoRecompra = value;
            }
        }

        public string DataDeliberacao
        {
            get
            {
                return _dataDeliberacao;
            }
            set
            {
                _dataDeliberacao = value;
            }
        }

        /// <summary>
        /// The property name ends in Aprovado but stores into _dataInicialPeriodoRecompra;
        /// DataFinalPeriodoRecompraAprovado and _dataFinalPeriodoRecompra pair up the same way.
        /// </summary>
        public string DataInicialPeriodoRecompraAprovado
        {
            get
            {
                return _dataInicialPeriodoRecompra;
            }
            set
            {
                _dataInicialPeriodoRecompra = value;
            }
        }

        public string DataFinalPeriodoRecompraAprovado
        {
            get
            {
                return _dataFinalPeriodoRecompra;
            }
            set
            {
                _dataFinalPeriodoRecompra = value;
            }
        }

        public string ReservaLucrosParaRecompraAprovado
        {
            get
            {
                return _reservaLucrosParaRecompraAprovado;
            }
            set
            {
                _reservaLucrosParaRecompraAprovado = value;
            }
        }

        public string CaracteristicasImportantesAprovado
        {
            get
            {
                return _caracteristicasImportantesAprovado;
            }
            set
            {
                _caracteristicasImportantesAprovado = value;
            }
        }

        /// <summary>
        /// BindingList raises ListChanged when rows are added or removed inside it, but this class
        /// does not implement INotifyPropertyChanged, so replacing the whole list here sends no
        /// notice and a bound control keeps showing the old list until it is rebound.
        /// </summary>
        public BindingList<HistoricoPlanoRecompraClasseEspecieAcaoEspelho> HistoricosPlanosRecompraClasseEspecieAcao
        {
            get
            {
                return _historicosPlanosRecompraClasseEspecieAcao;
            }
            set
            {
                _historicosPlanosRecompraClasseEspecieAcao = value;
            }
        }
    }

    /// <summary>
    /// Row holder for one share class and species, pairing integer codes with text descriptions and
    /// keeping amounts as strings.
    /// </summary>
    public class HistoricoPlanoRecompraClasseEspecieAcaoEspelho
    {
        /// <summary>
        /// The constructor fills this with a new HistoricoPlanoRecompra, so a fresh row never
        /// returns null here, unlike the parent's list; the setter still accepts null.
        /// </summary>
        private HistoricoPlanoRecompra _historicoPlanoRecompra;
        private int _numeroIdentificacaoPlanoRecompraClasseEspecieAcao;
        /// <summary>
        /// Exposed as CodigoClasseAcaoAdquirida, and its description field as
        /// DescricaoClasseAcaoAdquirida; the property names drop Preferencial.
        /// </summary>
        private int _codigoClasseAcaoPreferencialAdquirida;
        private string _descricaoClasseAcaoPreferencialAdquirida;
        private int _codigoEspecieAcaoAdquirida;
        private string _descricaoEspecieAcaoAdquirida;
        private string _percentualAcoesCirculacaoAdquirida;
        private string _quantidadeAcoesAdquirida;
        private string _precoMedioPonderadoAdquirida;
        /// <summary>
        /// Each code and its description are separate fields, so setting CodigoEscalaCotacao to 2
        /// leaves DescricaoEscalaCotacao at its previous text until it is assigned as well.
        /// </summary>
        private int _codigoEscalaCotacao;
        private string _descricaoEscalaCotacao;
        private string _quantidadeAcoesPrevista;
        private string _percentualAcoesCirculacaoPrevista;


        public HistoricoPlanoRecompraClasseEspecieAcaoEspelho()
        {
            // Creating the nested object here means callers can set its members straight after
            // construction without allocating it themselves.
            _historicoPlanoRecompra = new HistoricoPlanoRecompra();
        }

        public HistoricoPlanoRecompra HistoricoPlanoRecompra
        {
            get
            {
                return _historicoPlanoRecompra;
            }
            set
            {
                _historicoPlanoRecompra = value;
            }
        }

        public int NumeroIdentificacaoPlanoRecompraClasseEspecieAcao
        {
            get
            {
                return _numeroIdentificacaoPlanoRecompraClasseEspecieAcao;
            }
            set
            {
                _numeroIdentificacaoPlanoRecompraClasseEspecieAcao = value;
            }

        }

        public int CodigoEspecieAcaoAdquirida
        {
            get
            {
                return _codigoEspecieAcaoAdquirida;
            }
            set
            {
                _codigoEspecieAcaoAdquirida = value;
            }
        }

        public string DescricaoEspecieAcaoAdquirida
        {
            get
            {
                return _descricaoEspecieAcaoAdquirida;
            }
            set
            {
                _descricaoEspecieAcaoAdquirida = value;
            }
        }

        public int CodigoClasseAcaoAdquirida
        {
            get
            {
                return _codigoClasseAcaoPreferencialAdquirida;
            }
            set
            {
                _codigoClasseAcaoPreferencialAdquirida = value;
            }
        }

        public string DescricaoClasseAcaoAdquirida
        {
            get
            {
                return _descricaoClasseAcaoPreferencialAdquirida;
            }
            set
            {
                _descricaoClasseAcaoPreferencialAdquirida = value;
            }
        }

        /// <summary>
        /// Stored verbatim: assigning "1.000" returns "1.000", with no check that the text is a
        /// number and no regional formatting applied.
        /// </summary>
        public string QuantidadeAcoesPrevista
        {
            get
            {
                return _quantidadeAcoesPrevista;
            }
            set
            {
                _quantidadeAcoesPrevista = value;
            }
        }

        public string PercentualAcoesCirculacaoPrevista
        {
            get
            {
                return _percentualAcoesCirculacaoPrevista;
            }
            set
            {
                _percentualAcoesCirculacaoPrevista = value;
            }
        }

        public string QuantidadeAcoesAdquirida
        {
            get
            {
                return _quantidadeAcoesAdquirida;
            }
            set
            {
                _quantidadeAcoesAdquirida = value;
            }
        }

        public string PrecoMedioPonderadoAdquirida
        {
            get
            {
                return _precoMedioPonderadoAdquirida;
            }
            set
            {
                _precoMedioPonderadoAdquirida = value;
            }
        }

        /// <summary>
        /// Holds an integer code only; an unassigned row reports 0.
        /// </summary>
        public int CodigoEscalaCotacao
        {
            get
            {
                return _codigoEscalaCotacao;
            }
            set
            {
                _codigoEscalaCotacao = value;
            }
        }

        public string DescricaoEscalaCotacao
        {
            get
            {
                return _descricaoEscalaCotacao;
            }
            set
            {
                _descricaoEscalaCotacao = value;
            }
        }

        public string PercentualAcoesCirculacaoAdquirida
        {
            get
            {
                return _percentualAcoesCirculacaoAdquirida;
            }
            set
            {
                _percentualAcoesCirculacaoAdquirida = value;
            }
        }

    }
}
