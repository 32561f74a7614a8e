/*
 * Shared conversion helpers that the row-mapping classes use to read reader values without failing
 * on database nulls.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    public abstract class HelperBase
    {
        /// <summary>
        /// A null or DBNull value returns default(T), meaning 0, false, null or DateTime.MinValue.
        /// Otherwise Convert.ChangeType converts it, so "42" becomes 42 for int, while "abc" throws
        /// FormatException.
        /// </summary>
        protected static T RetornarCampo<T>(object valor)
        {
            if (valor != null && valor != System.DBNull.Value)
            {
                try
                {
                    return (T)System.Convert.ChangeType(valor, typeof(T));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Parses the value as an integer with Idioma.Cultura and casts it to TipoPessoa. If the
        /// value is null or DBNull, or parsing fails, the caller's fallback campo is returned: "2"
        /// gives (TipoPessoa)2, "x" gives campo.
        /// </summary>
        protected static TipoPessoa RetornarCampo(object valor, TipoPessoa campo)
        {
            TipoPessoa returno = campo;
            try
            {
                if (valor != null && valor != System.DBNull.Value)
                {
                    returno = (TipoPessoa)int.Parse(valor.ToString(),Idioma.Cultura);
                }
            }
            catch
            {
                returno = campo;
            }
            return returno;
        }
    }
}
