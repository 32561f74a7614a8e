/*
 * A flat, serializable row that carries up to three account description strings and twelve decimal
 * account values side by side. It also holds two int identifiers, the int codes CodigoTipoEmpresa
 * and CodigoTipoDocumento, a PeriodoSecuritizadora and a PlanoConta.
 * DemonstracaoFinanceiraValorMobiliario spreads values over a list of column objects, while this
 * class fixes the count at twelve named fields, so a thirteenth value has no slot. Every member is
 * storage; nothing sums, checks or orders the values.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class InfoFinaDfinSecAuxiliar
    {

        #region Atributos

        /// <summary>
        /// NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora
        /// </summary>
        private int _numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        private int _numeroIdentificacaoValorMobiliario;

        /// <summary>
        /// CodigoTipoEmpresa
        /// </summary>
        private int _codigoTipoEmpresa;

        /// <summary>
        /// CodigoTipoDocumento
        /// </summary>
        private int _codigoTipoDocumento;

        /// <summary>
        /// PeriodoSecuritizadora
        /// </summary>
        private PeriodoSecuritizadora _periodoSecuritizadora;

        /// <summary>
        /// PlanoConta
        /// </summary>
        private PlanoConta _planoConta;

        /// <summary>
        /// DescricaoConta1
        /// </summary>
        private string _descricaoConta1;

        /// <summary>
        /// DescricaoConta2
        /// </summary>
        private string _descricaoConta2;

        /// <summary>
        /// DescricaoConta3
        /// </summary>
        private string _descricaoConta3;

        /// <summary>
        /// ValorConta1
        /// </summary>
        private decimal _valorConta1;

        /// <summary>
        /// ValorConta2
        /// </summary>
        private decimal _valorConta2;

        /// <summary>
        /// ValorConta3
        /// </summary>
        private decimal _valorConta3;

        /// <summary>
        /// ValorConta4
        /// </summary>
        private decimal _valorConta4;

        /// <summary>
        /// ValorConta5
        /// </summary>
        private decimal _valorConta5;

        /// <summary>
        /// ValorConta6
        /// </summary>
        private decimal _valorConta6;

        /// <summary>
        /// ValorConta7
        /// </summary>
        private decimal _valorConta7;

        /// <summary>
        /// ValorConta8
        /// </summary>
        private decimal _valorConta8;

        /// <summary>
        /// ValorConta9
        /// </summary>
        private decimal _valorConta9;

        /// <summary>
        /// ValorConta10
        /// </summary>
        private decimal _valorConta10;

        /// <summary>
        /// ValorConta11
        /// </summary>
        private decimal _valorConta11;

        /// <summary>
        /// ValorConta12
        /// </summary>
        private decimal _valorConta12;

        #endregion

        #region Construtores

        /// <summary>
        /// Parameterless constructor: every number starts at 0, every description at String.Empty,
        /// and the period and account plan get fresh default objects, so no property reads back as
        /// null until a caller assigns null.
        /// </summary>
        public InfoFinaDfinSecAuxiliar()
        {
            // The assignments follow the full constructor's parameter order rather than the field
            // declarations, which is why the identifier of the valor mobiliario and the two codes
            // come last.
            _numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = 0;
            _periodoSecuritizadora = new PeriodoSecuritizadora();
            _planoConta = new PlanoConta();
            _descricaoConta1 = String.Empty;
            _descricaoConta2 = String.Empty;
            _descricaoConta3 = String.Empty;
            // All twelve value slots start at 0, so a slot never filled cannot be told apart from
            // one filled with 0.
            _valorConta1 = 0;
            _valorConta2 = 0;
            _valorConta3 = 0;
            _valorConta4 = 0;
            _valorConta5 = 0;
            _valorConta6 = 0;
            _valorConta7 = 0;
            _valorConta8 = 0;
            _valorConta9 = 0;
            _valorConta10 = 0;
            _valorConta11 = 0;
            _valorConta12 = 0;
            _numeroIdentificacaoValorMobiliario = 0;
            _codigoTipoDocumento = 0;
            _codigoTipoEmpresa = 0;
        }

        /// <summary>
        /// Twenty-one positional parameters. The last three are all int and arrive as
        /// numeroIdentificacaoValorMobiliario, codigoTipoDocumento, codigoTipoEmpresa, which is the
        /// reverse of the field declarations for the two codes. Swapping them at a call site
        /// compiles and stores each code in the other property.
        /// </summary>
        public InfoFinaDfinSecAuxiliar(int numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora, PeriodoSecuritizadora periodoSecuritizadora, PlanoConta planoConta, string descricaoConta1, string descricaoConta2, string descricaoConta3, decimal valorConta1, decimal valorConta2, decimal valorConta3, decimal valorConta4, decimal valorConta5, decimal valorConta6, decimal valorConta7, decimal valorConta8, decimal valorConta9, decimal valorConta10, decimal valorConta11, decimal valorConta12, int numeroIdentificacaoValorMobiliario, int codigoTipoDocumento, int codigoTipoEmpresa)
        {
            // Every argument is stored as given, with no null check on the period, plan or
            // descriptions; references are kept, not copied.
            _numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora;
            _periodoSecuritizadora = periodoSecuritizadora;
            _planoConta = planoConta;
            _descricaoConta1 = descricaoConta1;
            _descricaoConta2 = descricaoConta2;
            _descricaoConta3 = descricaoConta3;
            // The twelve values are positional decimals, so valorConta1 lands in ValorConta1 and
            // so on; passing them shifted by one compiles and moves every value into the
            // neighbouring slot.
            _valorConta1 = valorConta1;
            _valorConta2 = valorConta2;
            _valorConta3 = valorConta3;
            _valorConta4 = valorConta4;
            _valorConta5 = valorConta5;
            _valorConta6 = valorConta6;
            _valorConta7 = valorConta7;
            _valorConta8 = valorConta8;
            _valorConta9 = valorConta9;
            _valorConta10 = valorConta10;
            _valorConta11 = valorConta11;
            _valorConta12 = valorConta12;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _codigoTipoDocumento = codigoTipoDocumento;
            _codigoTipoEmpresa = codigoTipoEmpresa;
        }

        #endregion

        #region Properiedades

        /// <summary>
        /// NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora
        /// </summary>
        public int NumeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora
        {
            // Plain accessors from here on: setters accept any value, including null for the
            // reference and string properties, and getters return what was last stored.
            get { return _numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora; }
            set { _numeroIdentificadorInformacaoFinanceiraDemonstracaoFinanceiraSecuritizadora = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        /// <summary>
        /// CodigoTipoEmpresa
        /// </summary>
        public int CodigoTipoEmpresa
        {
            // CodigoTipoEmpresa and CodigoTipoDocumento are separate int properties; the full
            // constructor receives them in the reverse of their order here, so check which one a
            // call site means.
            get { return _codigoTipoEmpresa; }
            set { _codigoTipoEmpresa = value; }
        }

        /// <summary>
        /// CodigoTipoDocumento
        /// </summary>
        public int CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        /// <summary>
        /// PeriodoSecuritizadora
        /// </summary>
        public PeriodoSecuritizadora PeriodoSecuritizadora
        {
            // Holds the reference itself, so changes made through another holder of the same
            // PeriodoSecuritizadora are seen here.
            get { return _periodoSecuritizadora; }
            set { _periodoSecuritizadora = value; }
        }

        /// <summary>
        /// PlanoConta
        /// </summary>
        public PlanoConta PlanoConta
        {
            get { return _planoConta; }
            set { _planoConta = value; }
        }

        /// <summary>
        /// DescricaoConta1
        /// </summary>
        public string DescricaoConta1
        {
            // The three description slots are independent; nothing requires DescricaoConta2 to be
            // filled when DescricaoConta1 is.
            get { return _descricaoConta1; }
            set { _descricaoConta1 = value; }
        }

        /// <summary>
        /// DescricaoConta2
        /// </summary>
        public string DescricaoConta2
        {
            get { return _descricaoConta2; }
            set { _descricaoConta2 = value; }
        }

        /// <summary>
        /// DescricaoConta3
        /// </summary>
        public string DescricaoConta3
        {
            get { return _descricaoConta3; }
            set { _descricaoConta3 = value; }
        }

        /// <summary>
        /// ValorConta1
        /// </summary>
        public decimal ValorConta1
        {
            // Twelve numbered value slots that all behave the same; code that reads them by
            // position must name each property, as there is no indexer or collection over them.
            get { return _valorConta1; }
            set { _valorConta1 = value; }
        }

        /// <summary>
        /// ValorConta2
        /// </summary>
        public decimal ValorConta2
        {
            get { return _valorConta2; }
            set { _valorConta2 = value; }
        }

        /// <summary>
        /// ValorConta3
        /// </summary>
        public decimal ValorConta3
        {
            get { return _valorConta3; }
            set { _valorConta3 = value; }
        }

        /// <summary>
        /// ValorConta4
        /// </summary>
        public decimal ValorConta4
        {
            get { return _valorConta4; }
            set { _valorConta4 = value; }
        }

        /// <summary>
        /// ValorConta5
        /// </summary>
        public decimal ValorConta5
        {
            get { return _valorConta5; }
            set { _valorConta5 = value; }
        }

        /// <summary>
        /// ValorConta6
        /// </summary>
        public decimal ValorConta6
        {
            get { return _valorConta6; }
            set { _valorConta6 = value; }
        }

        /// <summary>
        /// ValorConta7
        /// </summary>
        public decimal ValorConta7
        {
            get { return _valorConta7; }
            set { _valorConta7 = value; }
        }

        /// <summary>
        /// ValorConta8
        /// </summary>
        public decimal ValorConta8
        {
            get { return _valorConta8; }
            set { _valorConta8 = value; }
        }

        /// <summary>
        /// ValorConta9
        /// </summary>
        public decimal ValorConta9
        {
            get { return _valorConta9; }
            set { _valorConta9 = value; }
        }

        /// <summary>
        /// ValorConta10
        /// </summary>
        public decimal ValorConta10
        {
            get { return _valorConta10; }
            set { _valorConta10 = value; }
        }

        /// <summary>
        /// ValorConta11
        /// </summary>
        public decimal ValorConta11
        {
            get { return _valorConta11; }
            set { _valorConta11 = value; }
        }

        /// <summary>
        /// ValorConta12
        /// </summary>
        public decimal ValorConta12
        {
            // ValorConta12 is the last slot; a caller with more than twelve values has nowhere to
            // store the rest in this class.
            get { return _valorConta12; }
            set { _valorConta12 = value; }
        }

        #endregion      
    }
}
