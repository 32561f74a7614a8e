/*
 * Holds a database handle for data-access classes and offers overloaded RetornarCampo helpers that
 * turn raw column values into typed fields. Each helper takes the raw value and a fallback, and
 * returns the fallback whenever the value is null, DBNull, unparsable or throws during conversion.
 * The constructors assign through the Database property, which rejects null, so no instance exists
 * without a database. Disposal follows the Dispose/finalizer pattern, with one flag guarding
 * repeat calls.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Dados
{
    public class DadosBase : IDisposable
    {
        private FerramentasSQL.Database _database;
        public FerramentasSQL.Database Database
        {
            get { return _database; }
            set
            {
                // A null database throws BDAberturaInvalidoExcecao and leaves _database unchanged;
                // construction relies on this check.
                if (value == null)
                {
                    const string mensagem = "Tentativa de abertura do banco de dados fora do contexto";
                    throw new BDAberturaInvalidoExcecao(mensagem);
                }
                _database = value;
            }
        }
        /// <summary>
        /// Set before any cleanup runs, so a second or re-entrant call to Dispose(bool) does
        /// nothing.
        /// </summary>
        private bool _isDisposed = false;

        public DadosBase(FerramentasSQL.Database database, string assinatura)
        {
            Database = database;
        }
        public DadosBase(FerramentasSQL.Database database, string assinatura, bool bancoWeb)
        {
            Database = database;
        }

        #region Destructor

        /// <summary>
        /// Passes true to the virtual overload, then stops the finalizer from running for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~DadosBase()
        {
            Dispose(false);
        }

        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                // The flag is set first because the Dispose() call below re-enters this method
                // with true; that inner call then returns at once.
                _isDisposed = true;
                if (disposing)
                {
                    Dispose();
                }
            }
        }

        #region Métodos para inicializar / editar objetos

        public string RetornarCampo(object valor, string campo)
        {
            // The fallback is the starting result and survives unless a non-null, non-DBNull value
            // converts; the catch restores it if ToString throws.
            string retorno = campo;
            try
            {
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        retorno = valor.ToString();
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public bool? RetornarCampo(object valor, bool? campo)
        {
            bool? retorno = campo;
            try
            {
                // Boolean.Parse accepts only "True" or "False" in any case, with surrounding
                // spaces allowed; text such as "1" throws and the catch returns the fallback.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        retorno = Boolean.Parse(valor.ToString());
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public bool RetornarCampo(object valor, bool campo)
        {
            bool retorno = campo;
            try
            {
                if (valor != null && !DBNull.Value.Equals(valor))
                    retorno = Boolean.Parse(valor.ToString());
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public DateTime RetornarCampo(object valor, DateTime campo)
        {
            DateTime retorno = campo;
            DateTime resultado;
            try
            {
                // TryParse uses the current culture's date format, and unreadable text keeps the
                // fallback instead of throwing.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        if (DateTime.TryParse(valor.ToString(), out resultado))
                            retorno = resultado;
                        else
                            retorno = campo;
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public TipoPessoa RetornarCampo(object valor, TipoPessoa campo)
        {
            TipoPessoa retorno = campo;
            try
            {
                // Parses with Idioma.Cultura and casts the number to TipoPessoa with no check that
                // a matching member exists, so "7" yields (TipoPessoa)7; non-numeric text throws
                // and the fallback is returned.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        retorno = (TipoPessoa)Int32.Parse(valor.ToString(), Idioma.Cultura);
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public decimal RetornarCampo(object valor, decimal campo)
        {
            decimal retorno = campo;
            decimal resultado;
            try
            {
                // The current culture decides the separator, so "12.5" gives 12.5m only where "."
                // is the decimal separator.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        if (decimal.TryParse(valor.ToString(), out resultado))
                            retorno = resultado;
                        else
                            retorno = campo;
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public double RetornarCampo(object valor, double campo)
        {
            double retorno = campo;
            double resultado;
            try
            {
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        if (double.TryParse(valor.ToString(), out resultado))
                            retorno = resultado;
                        else
                            retorno = campo;
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public int RetornarCampo(object valor, int campo)
        {
            int retorno = campo;
            int resultado;
            try
            {
                // "42" gives 42, while "42.0" or "abc" fail TryParse and return the fallback.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        if (int.TryParse(valor.ToString(), out resultado))
                            retorno = resultado;
                        else
                            retorno = campo;
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public short RetornarCampo(object valor, short campo)
        {
            short retorno = campo;
            short resultado;
            try
            {
                // Out-of-range text fails TryParse: "70000" is above short's maximum of 32767, so
                // the fallback is returned.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        if (short.TryParse(valor.ToString(), out resultado))
                            retorno = resultado;
                        else
                            retorno = campo;
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }
        public long RetornarCampo(object valor, long campo)
        {
            long retorno = campo;
            long resultado;
            try
            {
                // Any text outside the long range, such as "9223372036854775808", overflows and
                // returns the fallback.
                if (valor != null)
                    if (!valor.Equals(DBNull.Value))
                        if (long.TryParse(valor.ToString(), out resultado))
                            retorno = resultado;
                        else
                            retorno = campo;
            }
            catch
            {
                retorno = campo;
            }
            return retorno;
        }

        #endregion

    }
}
