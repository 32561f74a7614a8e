/*
 * Declares two small types: TipoRelatorio, usable in a using block because its Dispose does
 * nothing, and RelatorioParte, an IEnumerator whose three members each throw.
 */
using System;
using System.Collections;

namespace Torvazo.Formularios.Apresentacao.Relatorios
{
    public class TipoRelatorio : IDisposable
    {

        #region Implemetação IDisposable
        public void Dispose()
        {
        }
        #endregion
    }

    /// <summary>
    /// Any foreach over a RelatorioParte fails at the first MoveNext.
    /// </summary>
    public class RelatorioParte : IEnumerator
    {

        #region Implemetação IEnumerator
        public object Current
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public bool MoveNext()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Reset()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }

}
