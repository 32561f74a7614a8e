/*
 * A date text box whose mask comes from the culture in Idioma.Cultura. DataFormatoUniversal turns
 * the entered text into a year-month-day string, and DataFormatoIdioma turns that back into the
 * culture's format. Leaving the box checks the date range and, on error, clears the box and shows
 * a message. Validar clears the cached strings, optionally checks an age range, then checks
 * emptiness and the universal date against a regular expression.
 */
using System;
using System.Text.RegularExpressions;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// Classe de controle de data.Mascara o campo do tipo data, segundo o formato definido no idioma padrao do usuario logado.
    /// </summary>
    public class MaskedTextBoxData : MaskedTextBoxBase
    {
        /// <summary>
        /// Recomputed on every read of DataFormatoUniversal, so it holds only the last result.
        /// </summary>
        string _dataFormatoUniversal;

        /// <summary>
        ///  Retorna a data UniversalSortableDateTimePattern
        /// </summary>
        public string DataFormatoUniversal
        {
            get
            {
                _dataFormatoUniversal = string.Empty;
                // Needs exactly 8 characters once "/" is removed, for example "25/12/2023" gives
                // "25122023".
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "")) && this.Text.Replace("/", "").Trim().Length == 8)
                {
                    DateTime data = new DateTime();
                    // A failed parse leaves data at DateTime.MinValue, which the next line
                    // rejects.
                    DateTime.TryParse(this.Text, Idioma.Cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out data);
                    if (data != DateTime.MinValue)
                    {                                                 
                        // The universal sortable pattern is "yyyy'-'MM'-'dd HH':'mm':'ss'Z'", so
                        // the part before the space keeps only the date, giving "2023-12-25".
                        string[] universal = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(new char[]{' '});                        
                        string padraodata = universal[0];
                        
                        
                        _dataFormatoUniversal = data.ToString(padraodata);
                    }
                }
                return _dataFormatoUniversal;
            }
        }

        string _dataFormatoIdioma;

        /// <summary>
        /// Retorna a data conforme o padrão pré-definido no idioma corrente.
        /// </summary>
        public string DataFormatoIdioma
        {
            get
            {
                string DataFormatada = string.Empty;
                if (!string.IsNullOrEmpty(this.DataFormatoUniversal))
                {
                    // Parses the universal string, formats it with the culture, and passes the
                    // result to Funcoes.FormatarMascaraData.
                    _dataFormatoIdioma = DateTime.Parse(this.DataFormatoUniversal).ToString(Idioma.Cultura);
                    DataFormatada = Funcoes.FormatarMascaraData(this._dataFormatoIdioma, Idioma.Cultura);
                }
                return DataFormatada;
            }
        }
        #region Construtor

        public MaskedTextBoxData()
        {
            InitializeComponent();
        }

        #endregion


        #region Métodos

        private void InitializeComponent()
        {
            this.SuspendLayout();
            
            string modelo = Idioma.Cultura.DateTimeFormat.ShortDatePattern.Replace('y', '0').Replace('Y', '0').Replace('m', '0').Replace('M', '0').Replace('d', '0').Replace('D', '0');
            string mascara = Funcoes.FormatarMascaraData(modelo, Idioma.Cultura);
            Mask = mascara;
            Culture = Idioma.Cultura;
            ValidatingType = typeof(System.DateTime);
            TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;

            this.Leave += new EventHandler(MaskedTextBoxData_Leave);

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        void MaskedTextBoxData_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("_", "").Trim()))
                {

                    // Any exception from Convert here, such as text that cannot be read as a date,
                    // also goes to the catch.
                    if ((Convert.ToDateTime(Text) < Convert.ToDateTime("1753-01-01")) | (Convert.ToDateTime(Text) > Convert.ToDateTime("9999-12-31")))
                    {
                        throw new ValorInvalidoExcecao("DATA_INVALIDA");
                    }
                }
            }
            catch
            {
                // Walks up the parent chain until it finds a control whose ProductName contains
                // "Formularios", and uses it as the owner of the error message.
                System.Windows.Forms.Control sistema = this.Parent;
                while (!(sistema.ProductName.Contains("Formularios"))) sistema = sistema.Parent;
                ExibirMensagens.Erro(sistema,LiteralTraduzida("DATA_INVALIDA").DescricaoLiteral, "O sistema permite apenas datas entre 01/01/1753 a 31/12/9999", new ValorInvalidoExcecao("DATA_INVALIDA"));
                // Clears the box so the bad date is not kept.
                this.Text = string.Empty;
            }
        }

        /// <summary>
        /// Indica se a data é válida ou não.
        /// </summary>
        public void Validar(bool permiteVazio, bool nascimento = false)
        {
            // Clears both cached strings before the checks read DataFormatoUniversal again.
            this._dataFormatoUniversal = string.Empty;
            this._dataFormatoIdioma = string.Empty;

            if (nascimento == true && !string.IsNullOrEmpty(this.DataFormatoUniversal))
            {
                DateTime dt = new DateTime(1, 1, 1);
                // Example: born 2000-06-15, checked 2024-06-20. Adding the span to year 1 gives
                // year 25, so the age is 24. A future date gives -1.
                TimeSpan ts = DateTime.Now - Convert.ToDateTime(this.DataFormatoUniversal);
                int Idade = ts < TimeSpan.Zero ? -1 : ((dt + ts).Year) - 1;

                // Ages 18 to 100 inclusive pass. Anything else clears the box and throws.
                if (Idade < 18 || Idade > 100)
                {
                    Text = string.Empty;
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }

            // An empty box makes DataFormatoUniversal empty, so the age check above has already
            // been skipped.
            if ((!permiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("_", "").Trim())))
            {
                this.Text = string.Empty;
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }
            else if ((permiteVazio) && (string.IsNullOrEmpty(this.Text.Replace("/", "").Replace("_", "").Trim())))
            {
                return;
            }
            else
            {
                if (string.IsNullOrEmpty(this.DataFormatoUniversal))
                {
                    this.Text = string.Empty;
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                // Expects yyyy-MM-dd. February 29 is accepted only when the year's last two digits
                // are a multiple of 4.
                Regex validadordata = new Regex(@"^((((17|18|19|20)(([02468][048])|([13579][26]))-02-29))|((20[0-9][0-9])|(19[0-9][0-9])|(18[0-9][0-9])|(17[5-9][0-9]))-((((0[1-9])|(1[0-3]))-((0[1-9])|(1\d)|(2[0-8])))|((((0[13578])|(1[02]))-31)|(((0[1,3-9])|(1[0-2]))-(29|30)))))$", RegexOptions.CultureInvariant);
                if (!validadordata.IsMatch(this.DataFormatoUniversal))
                {
                    this.Text = string.Empty;
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }


        }

        #endregion
    }
}
