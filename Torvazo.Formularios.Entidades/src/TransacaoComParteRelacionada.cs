/*
 * Holds one related-party transaction entry: identifiers, free-text descriptions, an amount, a
 * rate, a transaction date, a flag, a domain entry for the issuer's position and a registered
 * Pessoa. Both constructors set every field explicitly, most strings to null, and attach a new
 * Pessoa. DataTnsaFormatada turns the stored date into display text, and Equals compares two
 * instances field by field. The class carries no Serializable attribute.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    public class TransacaoComParteRelacionada
    {
        /// <summary>
        /// These two Int32 identifiers are the only values the two-argument constructor takes from
        /// its caller; both default to 0 otherwise.
        /// </summary>
        private Int32 _numSeqDocm;
        private Int32 _numIdtTnsaPateRelc;
        private string _nomePateRelc;
        private string _descRelcPateRelcEmss;
        private string _descObjtCotr;
        /// <summary>
        /// The negotiated amount is a decimal, while _valMontItresePateRelc and _valSaldExis are
        /// strings, so those two hold text as entered and are never parsed here.
        /// </summary>
        private decimal _valMontEnvldoNeg;
        private string _valMontItresePateRelc;
        private string _descGarnSeguRelc;
        private string _descDuraTnsa;
        private string _descCondResc;
        private string _descNatDebRazOprc;
        private decimal _fatTaxaJuro;
        private DateTime _dataTnsa;
        private string _valSaldExis;
        /// <summary>
        /// The default differs by constructor: true from the parameterless one, false from the
        /// two-argument one, so code relying on the initial value must know which constructor built
        /// the object.
        /// </summary>
        private bool _indTnsaEDvda;
        /// <summary>
        /// Both constructors create an empty DetalheDominio here, so CodPosicaoContratualdoEmissor
        /// is non-null until a caller replaces it.
        /// </summary>
        private DetalheDominio _codPosicaoContratualdoEmissor;
        private string _descOutraPosicaodoCretor;
        private Int32 _codigoOpcaoPosicao;

        /// <summary>
        /// Identifiers, amount and rate start at 0; every string is null except
        /// _valMontItresePateRelc, which starts empty.
        /// </summary>
        public TransacaoComParteRelacionada()
        {
            _numSeqDocm     = 0;
            _numIdtTnsaPateRelc = 0;
            _nomePateRelc = null;
            _descRelcPateRelcEmss = null;
            _descObjtCotr = null;
            _valMontEnvldoNeg = 0;
            _valMontItresePateRelc = String.Empty;
            _descGarnSeguRelc = null;
            _descDuraTnsa = null;
            _descCondResc = null;
            _descNatDebRazOprc = null;
            _fatTaxaJuro = 0;
            // new DateTime() equals DateTime.MinValue, the value DataTnsaFormatada turns into an
            // empty string.
            _dataTnsa = new DateTime();
            _valSaldExis = null;
            _indTnsaEDvda = true;
            _codPosicaoContratualdoEmissor = new DetalheDominio();
            _codigoOpcaoPosicao = 0;
            _descOutraPosicaodoCretor = null;
            // Goes through the auto-property setter; a fresh Pessoa means PessoaCadastrada starts
            // non-null.
            this.PessoaCadastrada = new Pessoa();
        }

        /// <summary>
        /// Same defaults as the parameterless constructor except for the two given identifiers and
        /// IndTnsaEDvda, which starts false here.
        /// </summary>
        public TransacaoComParteRelacionada(Int32 numSeqDocm, Int32 numIdtTnsaPateRelc)
        {
            _numSeqDocm = numSeqDocm;
            _numIdtTnsaPateRelc = numIdtTnsaPateRelc;
            _nomePateRelc = null;
            _descRelcPateRelcEmss = null;
            _descObjtCotr = null;
            _valMontEnvldoNeg = 0;
            _valMontItresePateRelc = String.Empty;
            _descGarnSeguRelc = null;
            _descDuraTnsa = null;
            _descCondResc = null;
            _descNatDebRazOprc = null;
            _fatTaxaJuro = 0;
            _dataTnsa = new DateTime();
            _valSaldExis = null;
            _indTnsaEDvda = false;
            _codPosicaoContratualdoEmissor = new DetalheDominio();
            _codigoOpcaoPosicao = 0;
            _descOutraPosicaodoCretor = null;
            this.PessoaCadastrada = new Pessoa();
        }

        #region Propriedades

        public Pessoa PessoaCadastrada
        {
            get;
            set;
        }

        public Int32 NumSeqDocm
        {
            get { return _numSeqDocm; }
            set { _numSeqDocm = value; }
        }

        public Int32 NumIdtTnsaPateRelc
        {
            get { return _numIdtTnsaPateRelc; }
            set { _numIdtTnsaPateRelc = value; }
        }

        public string NomePateRelc
        {
            get { return _nomePateRelc; }
            set { _nomePateRelc = value; }
        }

        public string DescRelcPateRelcEmss
        {
            get { return _descRelcPateRelcEmss; }
            set { _descRelcPateRelcEmss = value; }
        }

        public string DescObjtCotr
        {
            get { return _descObjtCotr; }
            set { _descObjtCotr = value; }
        }

        public decimal ValMontEnvldoNeg
        {
            get { return _valMontEnvldoNeg; }
            set { _valMontEnvldoNeg = value; }
        }

        public string ValMontItresePateRelc
        {
            get { return _valMontItresePateRelc; }
            set { _valMontItresePateRelc = value; }
        }

        public string DescGarnSeguRelc
        {
            get { return _descGarnSeguRelc; }
            set { _descGarnSeguRelc = value; }
        }

        public string DescDuraTnsa
        {
            get { return _descDuraTnsa; }
            set { _descDuraTnsa = value; }
        }

        public string DescCondResc
        {
            get { return _descCondResc; }
            set { _descCondResc = value; }
        }

        public string DescNatDebRazOprc
        {
            get { return _descNatDebRazOprc; }
            set { _descNatDebRazOprc = value; }
        }

        public decimal FatTaxaJuro
        {
            get { return _fatTaxaJuro; }
            set { _fatTaxaJuro = value; }
        }

        public DateTime DataTnsa
        {
            get { return _dataTnsa; }
            set { _dataTnsa = value; }
        }

        public string DataTnsaFormatada
        {
            get
            {
                // DateTime.MinValue, which both constructors leave in place, gives an empty
                // string; any other date gives a two-digit day and month and a four-digit year. In
                // a .NET custom format "/" is the current culture's date separator, so the output
                // follows the thread culture.
                return (this.DataTnsa.Equals(DateTime.MinValue) ? String.Empty : this.DataTnsa.ToString("dd/MM/yyyy"));
            }
        }

        public string ValSaldExis
        {
            get { return _valSaldExis; }
            set { _valSaldExis = value; }
        }

        public Boolean IndTnsaEDvda
        {
            get { return _indTnsaEDvda; }
            set { _indTnsaEDvda = value; }
        }

        public DetalheDominio CodPosicaoContratualdoEmissor
        {
            get { return _codPosicaoContratualdoEmissor; }
            set { _codPosicaoContratualdoEmissor = value; }
        }

        public string DescOutraPosicaodoCretor
        {
            get { return _descOutraPosicaodoCretor; }
            set { _descOutraPosicaodoCretor = value; }
        }

        public Int32 CodigoOpcaoPosicao
        {
            get { return _codigoOpcaoPosicao; }
            set { _codigoOpcaoPosicao = value; }
        }
        #endregion

        #region Métodos Overridden
        /// <summary>
        /// Overload taking this exact type, not an override of object.Equals, so it runs only when
        /// the argument's static type is TransacaoComParteRelacionada. Calls typed as object and
        /// lookups in collections fall back to object.Equals, and GetHashCode is not changed.
        /// </summary>
        public Boolean Equals(TransacaoComParteRelacionada compare)
        {
            if (compare != null)
            {
                // Strings compare by value through ==. CodPosicaoContratualdoEmissor compares with
                // whatever == means for DetalheDominio. PessoaCadastrada takes no part in the
                // comparison.
                return (this.NumSeqDocm == compare.NumSeqDocm
                        && this.NumIdtTnsaPateRelc == compare.NumIdtTnsaPateRelc
                        && this.NomePateRelc == compare.NomePateRelc
                        && this.DescRelcPateRelcEmss == compare.DescRelcPateRelcEmss
                        && this.DescObjtCotr == compare.DescObjtCotr
                        && this.ValMontEnvldoNeg == compare.ValMontEnvldoNeg
                        && this.ValMontItresePateRelc == compare.ValMontItresePateRelc
                        && this.DescGarnSeguRelc == compare.DescGarnSeguRelc
                        && this.DescDuraTnsa == compare.DescDuraTnsa
                        && this.DescCondResc == compare.DescCondResc
                        && this.DescNatDebRazOprc == compare.DescNatDebRazOprc
                        && this.FatTaxaJuro == compare.FatTaxaJuro
                        && this.DataTnsa == compare.DataTnsa
                        && this.ValSaldExis == compare.ValSaldExis
                        && this.IndTnsaEDvda == compare.IndTnsaEDvda
                        && this.CodPosicaoContratualdoEmissor == compare.CodPosicaoContratualdoEmissor
                        && this.CodigoOpcaoPosicao == compare.CodigoOpcaoPosicao
                        && this.DescOutraPosicaodoCretor == compare.DescOutraPosicaodoCretor);


            }

            // A null argument never equals this instance.
            return false;
        }



        #endregion
    }
}
