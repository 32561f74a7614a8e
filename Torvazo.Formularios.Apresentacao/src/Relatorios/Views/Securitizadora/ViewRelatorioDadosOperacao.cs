/*
 * Defines the shapes for the securitization reports: operation data with up to five debtor slots,
 * financial statement rows of up to ten columns, and changes to the linked credit portfolio. Each
 * is paired with a Literais class that repeats the property names and adds a title and, in places,
 * a currency, a scale or Literal* entries. Almost every value is a string, and no accessor parses,
 * formats or validates. ViewRelatorioDemonstracaoFinanceira is the only type with behaviour: its
 * Clone copies it through reflection, which is why System.Reflection is imported. Defaults differ
 * by class, as noted at each constructor.
 */
using Torvazo.Formularios.Entidades;
using System.Reflection;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Securitizadora
{
    /// <summary>
    /// Holds one operation as 26 string properties, each getter and setter mapping straight to its
    /// backing field. The five numbered debtor slots give a fixed layout of up to five name and
    /// value pairs. The class does not tie a name to its value, so setting NomeDevedorCoobrigado_3
    /// without ValorDevedorCoobrigado_3 is accepted and leaves that value empty.
    /// </summary>
    public class ViewRelatorioDadosOperacao
    {
        private string _valorMobiliario;
        private string _emissaoSerie;
        private string _regimeFiduciario;
        /// <summary>
        /// Duration is held as two separate strings, one for years and one for months. Nothing here
        /// combines them or checks that the month part stays in any range.
        /// </summary>
        private string _duracaoCarteiraAno;
        private string _duracaoCarteiraMes;
        private string _segmentoCreditoVinculado;
        private string _dataLoanToValueMedioCarteira;
        private string _descricaoOutroSegmentoCreditoVinculado;
        private string _descricaoTaxaMediaIndexadorCreditoVinculado;
        private string _textoAgenteFiduciario;
        private string _textoFormaCalculoDuration;
        private string _textoInstituicaoCustodianteCredito;
        private string _textoTipoGarantiaCiaSecuritizadora;
        private string _textoTipoGarantiaTerceiro;
        private string _valorAquisicaoCredito;
        private string _valorIndiceLoanToValueMedioCarteira;
        /// <summary>
        /// Slots 1 through 5 are independent fields rather than a collection. Adding a sixth slot
        /// therefore means a new field, a new property and a new constructor line here, for both
        /// the name and the value.
        /// </summary>
        private string _valorDevedorCoobrigado_1;
        private string _valorDevedorCoobrigado_2;
        private string _valorDevedorCoobrigado_3;
        private string _valorDevedorCoobrigado_4;
        private string _valorDevedorCoobrigado_5;
        private string _nomeDevedorCoobrigado_1;
        private string _nomeDevedorCoobrigado_2;
        private string _nomeDevedorCoobrigado_3;
        private string _nomeDevedorCoobrigado_4;
        private string _nomeDevedorCoobrigado_5;

       
        /// <summary>
        /// Sets every one of the 26 fields to "", so a freshly built instance never returns null.
        /// For example, an operation filled with two debtors leaves NomeDevedorCoobrigado_3 to _5
        /// and ValorDevedorCoobrigado_3 to _5 as empty strings.
        /// </summary>
        public ViewRelatorioDadosOperacao()
        {
            _valorMobiliario = string.Empty;
            _emissaoSerie = string.Empty;
            _regimeFiduciario = string.Empty;
            _duracaoCarteiraAno = string.Empty;
            _duracaoCarteiraMes = string.Empty;
            _segmentoCreditoVinculado = string.Empty;
            _dataLoanToValueMedioCarteira = string.Empty;
            _descricaoOutroSegmentoCreditoVinculado = string.Empty;
            _descricaoTaxaMediaIndexadorCreditoVinculado = string.Empty;
            _textoAgenteFiduciario = string.Empty;
            _textoFormaCalculoDuration = string.Empty;
            _textoInstituicaoCustodianteCredito = string.Empty;
            _textoTipoGarantiaCiaSecuritizadora = string.Empty;
            _textoTipoGarantiaTerceiro = string.Empty;
            _valorAquisicaoCredito = string.Empty;
            _valorIndiceLoanToValueMedioCarteira = string.Empty;
            _valorDevedorCoobrigado_1 = string.Empty;
            _valorDevedorCoobrigado_2 = string.Empty;
            _valorDevedorCoobrigado_3 = string.Empty;
            _valorDevedorCoobrigado_4 = string.Empty;
            _valorDevedorCoobrigado_5 = string.Empty;
            _nomeDevedorCoobrigado_1 = string.Empty;
            _nomeDevedorCoobrigado_2 = string.Empty;
            _nomeDevedorCoobrigado_3 = string.Empty;
            _nomeDevedorCoobrigado_4 = string.Empty;
            _nomeDevedorCoobrigado_5 = string.Empty;
        }

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }
        public string DuracaoCarteiraAno
        {
            get { return _duracaoCarteiraAno; }
            set { _duracaoCarteiraAno = value; }
        }
        public string DuracaoCarteiraMes
        {
            get { return _duracaoCarteiraMes; }
            set { _duracaoCarteiraMes = value; }
        }
        public string SegmentoCreditoVinculado
        {
            get { return _segmentoCreditoVinculado; }
            set { _segmentoCreditoVinculado = value; }
        }
        public string DataLoanToValueMedioCarteira
        {
            get { return _dataLoanToValueMedioCarteira; }
            set { _dataLoanToValueMedioCarteira = value; }
        }
        public string DescricaoOutroSegmentoCreditoVinculado
        {
            get { return _descricaoOutroSegmentoCreditoVinculado; }
            set { _descricaoOutroSegmentoCreditoVinculado = value; }
        }
        public string DescricaoTaxaMediaIndexadorCreditoVinculado
        {
            get { return _descricaoTaxaMediaIndexadorCreditoVinculado; }
            set { _descricaoTaxaMediaIndexadorCreditoVinculado = value; }
        }
        public string TextoAgenteFiduciario
        {
            get { return _textoAgenteFiduciario; }
            set { _textoAgenteFiduciario = value; }
        }
        public string TextoFormaCalculoDuration
        {
            get { return _textoFormaCalculoDuration; }
            set { _textoFormaCalculoDuration = value; }
        }
        public string TextoInstituicaoCustodianteCredito
        {
            get { return _textoInstituicaoCustodianteCredito; }
            set { _textoInstituicaoCustodianteCredito = value; }
        }
        public string TextoTipoGarantiaCiaSecuritizadora
        {
            get { return _textoTipoGarantiaCiaSecuritizadora; }
            set { _textoTipoGarantiaCiaSecuritizadora = value; }
        }
        public string TextoTipoGarantiaTerceiro
        {
            get { return _textoTipoGarantiaTerceiro; }
            set { _textoTipoGarantiaTerceiro = value; }
        }
        public string ValorAquisicaoCredito
        {
            get { return _valorAquisicaoCredito; }
            set { _valorAquisicaoCredito = value; }
        }
        public string ValorIndiceLoanToValueMedioCarteira
        {
            get { return _valorIndiceLoanToValueMedioCarteira; }
            set { _valorIndiceLoanToValueMedioCarteira = value; }
        }
        public string ValorDevedorCoobrigado_1
        {
            get { return _valorDevedorCoobrigado_1; }
            set { _valorDevedorCoobrigado_1 = value; }
        }
        public string ValorDevedorCoobrigado_2
        {
            get { return _valorDevedorCoobrigado_2; }
            set { _valorDevedorCoobrigado_2 = value; }
        }
        public string ValorDevedorCoobrigado_3
        {
            get { return _valorDevedorCoobrigado_3; }
            set { _valorDevedorCoobrigado_3 = value; }
        }
        public string ValorDevedorCoobrigado_4
        {
            get { return _valorDevedorCoobrigado_4; }
            set { _valorDevedorCoobrigado_4 = value; }
        }
        public string ValorDevedorCoobrigado_5
        {
            get { return _valorDevedorCoobrigado_5; }
            set { _valorDevedorCoobrigado_5 = value; }
        }
        public string NomeDevedorCoobrigado_1
        {
            get { return _nomeDevedorCoobrigado_1; }
            set { _nomeDevedorCoobrigado_1 = value; }
        }
        public string NomeDevedorCoobrigado_2
        {
            get { return _nomeDevedorCoobrigado_2; }
            set { _nomeDevedorCoobrigado_2 = value; }
        }
        public string NomeDevedorCoobrigado_3
        {
            get { return _nomeDevedorCoobrigado_3; }
            set { _nomeDevedorCoobrigado_3 = value; }
        }
        public string NomeDevedorCoobrigado_4
        {
            get { return _nomeDevedorCoobrigado_4; }
            set { _nomeDevedorCoobrigado_4 = value; }
        }
        public string NomeDevedorCoobrigado_5
        {
            get { return _nomeDevedorCoobrigado_5; }
            set { _nomeDevedorCoobrigado_5 = value; }
        }
    }

    /// <summary>
    /// Companion to ViewRelatorioDadosOperacao with TituloRelatorio added. The five numbered debtor
    /// slots become one TextoDevedoresCoobrigados and one ValorDevedorCoobrigado, so this class
    /// holds a single string for each instead of five.
    /// </summary>
    public class ViewRelatorioDadosOperacaoLiterais
    {
        private string _tituloRelatorio;
        private string _valorMobiliario;
        private string _emissaoSerie;
        private string _regimeFiduciario;
        private string _duracaoCarteiraAno;
        private string _duracaoCarteiraMes;
        private string _segmentoCreditoVinculado;
        private string _dataLoanToValueMedioCarteira;
        private string _descricaoOutroSegmentoCreditoVinculado;
        private string _descricaoTaxaMediaIndexadorCreditoVinculado;
        private string _textoAgenteFiduciario;
        private string _textoFormaCalculoDuration;
        private string _textoInstituicaoCustodianteCredito;
        private string _textoTipoGarantiaCiaSecuritizadora;
        private string _textoTipoGarantiaTerceiro;
        private string _valorAquisicaoCredito;

        private string _valorIndiceLoanToValueMedioCarteira;
        private string _textoDevedoresCoobrigados;
        private string _valorDevedorCoobrigado;

        /// <summary>
        /// Empties the title and every other field except _valorMobiliario, _emissaoSerie and
        /// _regimeFiduciario. Those three read null until set, whereas the matching properties of
        /// ViewRelatorioDadosOperacao start as "".
        /// </summary>
        public ViewRelatorioDadosOperacaoLiterais()
        {
            _tituloRelatorio = string.Empty;
            _duracaoCarteiraAno = string.Empty;
            _duracaoCarteiraMes = string.Empty;
            _segmentoCreditoVinculado = string.Empty;
            _dataLoanToValueMedioCarteira = string.Empty;
            _descricaoOutroSegmentoCreditoVinculado = string.Empty;
            _descricaoTaxaMediaIndexadorCreditoVinculado = string.Empty;
            _textoAgenteFiduciario = string.Empty;
            _textoFormaCalculoDuration = string.Empty;
            _textoInstituicaoCustodianteCredito = string.Empty;
            _textoTipoGarantiaCiaSecuritizadora = string.Empty;
            _textoTipoGarantiaTerceiro = string.Empty;
            _valorAquisicaoCredito = string.Empty;
            _valorIndiceLoanToValueMedioCarteira = string.Empty;
            _textoDevedoresCoobrigados = string.Empty;
            _valorDevedorCoobrigado = string.Empty;
        }

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }
        public string DuracaoCarteiraAno
        {
            get { return _duracaoCarteiraAno; }
            set { _duracaoCarteiraAno = value; }
        }
        public string DuracaoCarteiraMes
        {
            get { return _duracaoCarteiraMes; }
            set { _duracaoCarteiraMes = value; }
        }
        public string SegmentoCreditoVinculado
        {
            get { return _segmentoCreditoVinculado; }
            set { _segmentoCreditoVinculado = value; }
        }
        public string DataLoanToValueMedioCarteira
        {
            get { return _dataLoanToValueMedioCarteira; }
            set { _dataLoanToValueMedioCarteira = value; }
        }
        public string DescricaoOutroSegmentoCreditoVinculado
        {
            get { return _descricaoOutroSegmentoCreditoVinculado; }
            set { _descricaoOutroSegmentoCreditoVinculado = value; }
        }
        public string DescricaoTaxaMediaIndexadorCreditoVinculado
        {
            get { return _descricaoTaxaMediaIndexadorCreditoVinculado; }
            set { _descricaoTaxaMediaIndexadorCreditoVinculado = value; }
        }
        public string TextoAgenteFiduciario
        {
            get { return _textoAgenteFiduciario; }
            set { _textoAgenteFiduciario = value; }
        }
        public string TextoFormaCalculoDuration
        {
            get { return _textoFormaCalculoDuration; }
            set { _textoFormaCalculoDuration = value; }
        }
        public string TextoInstituicaoCustodianteCredito
        {
            get { return _textoInstituicaoCustodianteCredito; }
            set { _textoInstituicaoCustodianteCredito = value; }
        }
        public string TextoTipoGarantiaCiaSecuritizadora
        {
            get { return _textoTipoGarantiaCiaSecuritizadora; }
            set { _textoTipoGarantiaCiaSecuritizadora = value; }
        }
        public string TextoTipoGarantiaTerceiro
        {
            get { return _textoTipoGarantiaTerceiro; }
            set { _textoTipoGarantiaTerceiro = value; }
        }
        public string ValorAquisicaoCredito
        {
            get { return _valorAquisicaoCredito; }
            set { _valorAquisicaoCredito = value; }
        }
        public string ValorIndiceLoanToValueMedioCarteira
        {
            get { return _valorIndiceLoanToValueMedioCarteira; }
            set { _valorIndiceLoanToValueMedioCarteira = value; }
        }
        public string TextoDevedoresCoobrigados
        {
            get { return _textoDevedoresCoobrigados; }
            set { _textoDevedoresCoobrigados = value; }
        }
        public string ValorDevedorCoobrigado
        {
            get { return _valorDevedorCoobrigado; }
            set { _valorDevedorCoobrigado = value; }
        }



    }


    /// <summary>
    /// One financial statement row: an account code, its description, up to ten value columns, two
    /// flags and three identifying strings. No constructor or initializer sets anything, so on a
    /// new instance every string reads null and Visivel and OcultarValor read false. A row built
    /// without setting Visivel therefore starts with that flag off.
    /// </summary>
    public class ViewRelatorioDemonstracaoFinanceira
    {
        private string _conta;
        private string _descricao;
        private string _coluna1;
        private string _coluna2;
        private string _coluna3;
        private string _coluna4;
        private string _coluna5;
        private string _coluna6;
        private string _coluna7;
        private string _coluna8;
        private string _coluna9;
        private string _coluna10;
        /// <summary>
        /// Visivel and OcultarValor are plain flags with no logic attached. Setting OcultarValor
        /// does not clear any column, so any effect on output depends entirely on whoever reads the
        /// flags.
        /// </summary>
        private bool _visivel;
        private bool _ocultarValor;
        /// <summary>
        /// Each row object carries its own copies of these three strings; nothing is shared between
        /// instances.
        /// </summary>
        private string _valorMobiliario;
        private string _emissaoSerie;
        private string _regimeFiduciario;

        public ViewRelatorioDemonstracaoFinanceira()
        {
        }

        public string Conta
        {
            get { return _conta; }
            set { _conta = value; }
        }
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        public string Coluna1
        {
            get { return _coluna1; }
            set { _coluna1 = value; }
        }
        public string Coluna2
        {
            get { return _coluna2; }
            set { _coluna2 = value; }
        }
        public string Coluna3
        {
            get { return _coluna3; }
            set { _coluna3 = value; }
        }
        public string Coluna4
        {
            get { return _coluna4; }
            set { _coluna4 = value; }
        }
        public string Coluna5
        {
            get { return _coluna5; }
            set { _coluna5 = value; }
        }
        public string Coluna6
        {
            get { return _coluna6; }
            set { _coluna6 = value; }
        }
        public string Coluna7
        {
            get { return _coluna7; }
            set { _coluna7 = value; }
        }
        public string Coluna8
        {
            get { return _coluna8; }
            set { _coluna8 = value; }
        }
        public string Coluna9
        {
            get { return _coluna9; }
            set { _coluna9 = value; }
        }
        public string Coluna10
        {
            get { return _coluna10; }
            set { _coluna10 = value; }
        }
        public bool Visivel
        {
            get { return _visivel; }
            set { _visivel = value; }
        }
        public bool OcultarValor
        {
            get { return _ocultarValor; }
            set { _ocultarValor = value; }
        }
        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }

        /// <summary>
        /// Builds a new instance, then copies every public instance property of the runtime type
        /// that has both a getter and a setter from this object to the copy. The null index
        /// arguments fit because none of these properties is an indexer. On this class all 17
        /// properties qualify, so every field is carried over. The copy is member-wise: strings are
        /// shared but immutable, and bools are copied by value, so a later change to either object
        /// never shows in the other. For example, cloning a row with Conta "1.01" and Visivel true
        /// and then setting the clone's Coluna1 leaves the original's Coluna1 unchanged.
        /// </summary>
        public ViewRelatorioDemonstracaoFinanceira Clone()
        {
            ViewRelatorioDemonstracaoFinanceira lvClone = new ViewRelatorioDemonstracaoFinanceira();
            // GetProperties() with no arguments returns only public instance properties, so the
            // private backing fields are reached only through their properties. A property added
            // later without a setter would be skipped and keep its default on the clone.
            foreach (PropertyInfo lPropertyInfo in GetType().GetProperties())
            {
                // This check excludes read-only and write-only properties; without it, GetValue or
                // SetValue would throw for such a property.
                if (lPropertyInfo.CanRead && lPropertyInfo.CanWrite)
                {
                    lPropertyInfo.SetValue(lvClone, lPropertyInfo.GetValue(this, null), null);
                }
            }
            return lvClone;
        }
    }

    /// <summary>
    /// Companion with TituloRelatorio, CodigoConta in place of Conta, Moeda, the ten column strings
    /// and three Literal* entries. It has no counterparts for Visivel or OcultarValor. It has no
    /// constructor, so every property reads null until assigned.
    /// </summary>
    public class ViewRelatorioDemonstracaoFinanceiraLiterais
    {
        private string _tituloRelatorio;
        private string _codigoConta;
        private string _descricao;
        private string _coluna1;
        private string _coluna2;
        private string _coluna3;
        private string _coluna4;
        private string _coluna5;
        private string _coluna6;
        private string _coluna7;
        private string _coluna8;
        private string _coluna9;
        private string _coluna10;
        /// <summary>
        /// Moeda exists only here, not on ViewRelatorioDemonstracaoFinanceira, so it is held once
        /// per instance of this class rather than on each row.
        /// </summary>
        private string _moeda;
        private string _valorMobiliario;
        private string _emissaoSerie;
        private string _regimeFiduciario;
        private string _literalValorMobiliario;
        private string _literalEmissaoSerie;
        private string _literalRegimeFiduciario;

        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        public string CodigoConta
        {
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        public string Coluna1
        {
            get { return _coluna1; }
            set { _coluna1 = value; }
        }
        public string Coluna2
        {
            get { return _coluna2; }
            set { _coluna2 = value; }
        }
        public string Coluna3
        {
            get { return _coluna3; }
            set { _coluna3 = value; }
        }
        public string Coluna4
        {
            get { return _coluna4; }
            set { _coluna4 = value; }
        }
        public string Coluna5
        {
            get { return _coluna5; }
            set { _coluna5 = value; }
        }
        public string Coluna6
        {
            get { return _coluna6; }
            set { _coluna6 = value; }
        }
        public string Coluna7
        {
            get { return _coluna7; }
            set { _coluna7 = value; }
        }
        public string Coluna8
        {
            get { return _coluna8; }
            set { _coluna8 = value; }
        }
        public string Coluna9
        {
            get { return _coluna9; }
            set { _coluna9 = value; }
        }
        public string Coluna10
        {
            get { return _coluna10; }
            set { _coluna10 = value; }
        }
        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }
        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }
        public string LiteralValorMobiliario
        {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }
        public string LiteralEmissaoSerie
        {
            get { return _literalEmissaoSerie; }
            set { _literalEmissaoSerie = value; }
        }
        public string LiteralRegimeFiduciario
        {
            get { return _literalRegimeFiduciario; }
            set { _literalRegimeFiduciario = value; }
        }
    }

    /// <summary>
    /// A row of four strings, all set to "" by the constructor so that none reads null before being
    /// set. Valor is text and is never parsed here.
    /// </summary>
    public class ViewRelatorioModificacaoCarteiraCreditosVinculados
    {
        private string _evento;
        private string _valor;
        private string _justificativa;
        private string _descricaoOutrosEventos;

        public ViewRelatorioModificacaoCarteiraCreditosVinculados()
        {
            _evento = string.Empty;
            _valor = string.Empty;
            _justificativa = string.Empty;
            _descricaoOutrosEventos = string.Empty;
        }

        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        public string Justificativa
        {
            get { return _justificativa; }
            set { _justificativa = value; }
        }
        public string DescricaoOutrosEventos
        {
            get { return _descricaoOutrosEventos; }
            set { _descricaoOutrosEventos = value; }
        }

    }

    /// <summary>
    /// Companion with the row's four property names plus Escala, TituloRelatorio, and the same
    /// ValorMobiliario, EmissaoSerie, RegimeFiduciario and Literal* set that appears in the other
    /// Literais classes.
    /// </summary>
    public class ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais
    {
        private string _valorMobiliario;
        private string _emissaoSerie;
        private string _regimeFiduciario;
        private string _literalValorMobiliario;
        private string _literalEmissaoSerie;
        private string _literalRegimeFiduciario;
        private string _evento;
        private string _valor;
        private string _escala;
        private string _justificativa;
        private string _descricaoOutrosEventos;
        private string _tituloRelatorio;

        /// <summary>
        /// Empties eleven of the twelve fields but leaves out _tituloRelatorio. TituloRelatorio
        /// therefore reads null on a new instance, while every other property reads "".
        /// </summary>
        public ViewRelatorioModificacaoCarteiraCreditosVinculadosLiterais()
        {
            _valorMobiliario = string.Empty;
            _emissaoSerie = string.Empty;
            _regimeFiduciario = string.Empty;
            _literalValorMobiliario = string.Empty;
            _literalEmissaoSerie = string.Empty;
            _literalRegimeFiduciario = string.Empty;
            _evento = string.Empty;
            _valor = string.Empty;
            _escala = string.Empty;
            _justificativa = string.Empty;
            _descricaoOutrosEventos = string.Empty;
        }

        public string ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public string EmissaoSerie
        {
            get { return _emissaoSerie; }
            set { _emissaoSerie = value; }
        }
        public string RegimeFiduciario
        {
            get { return _regimeFiduciario; }
            set { _regimeFiduciario = value; }
        }
        public string LiteralValorMobiliario
        {
            get { return _literalValorMobiliario; }
            set { _literalValorMobiliario = value; }
        }
        public string LiteralEmissaoSerie
        {
            get { return _literalEmissaoSerie; }
            set { _literalEmissaoSerie = value; }
        }
        public string LiteralRegimeFiduciario
        {
            get { return _literalRegimeFiduciario; }
            set { _literalRegimeFiduciario = value; }
        }
        public string Evento
        {
            get { return _evento; }
            set { _evento = value; }
        }
        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        /// <summary>
        /// Escala exists only here; ViewRelatorioModificacaoCarteiraCreditosVinculados has no scale
        /// of its own, so a single string per instance sits alongside every Valor.
        /// </summary>
        public string Escala
        {
            get { return _escala; }
            set { _escala = value; }
        }
        public string Justificativa
        {
            get { return _justificativa; }
            set { _justificativa = value; }
        }
        public string DescricaoOutrosEventos
        {
            get { return _descricaoOutrosEventos; }
            set { _descricaoOutrosEventos = value; }
        }
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }

    }
}
