/*
 * Converts shareholder-department entities into their _v2 shape, singly or as a list, stamping the
 * given document number on the form and on each address's department back reference. The list
 * overload delegates to the single one and casts its object result back.
 */
#region .NET
using System;
using System.Collections.Generic;
#endregion .NET

namespace Torvazo.Formularios.Entidades.Tradutores
{
    public static class DepartamentoAcionista
    {
        public static object Traduzir(List<Entidades.DepartamentoAcionista> departamentos, long numeroSequencialDocumento)
        {
            List<Entidades.DepartamentoAcionista_v2> lstDepartamentosVersao2 = new List<DepartamentoAcionista_v2>();

            foreach (Entidades.DepartamentoAcionista departamento in departamentos)
            {
                lstDepartamentosVersao2.Add((Entidades.DepartamentoAcionista_v2)Traduzir(departamento, numeroSequencialDocumento));
            }

            return lstDepartamentosVersao2;
        }

        public static object Traduzir(Entidades.DepartamentoAcionista departamento, long numeroSequencialDocumento)
        {
            DepartamentoAcionista_v2 departamentoAcionistaVersao2 = new DepartamentoAcionista_v2();
            departamentoAcionistaVersao2.FormularioCadastral = departamento.FormularioCadastral;
            // FormularioCadastral and its Documento must be non-null, or this throws.
            departamentoAcionistaVersao2.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            departamentoAcionistaVersao2.NumeroSequenciaDepartamentoAcionista = departamento.NumeroSequenciaDepartamentoAcionista;
            departamentoAcionistaVersao2.NomeContatoDepartamentoAcionista = departamento.NomeContatoDepartamentoAcionista;
            // Dates the source does not supply are set to DateTime.MinValue, and the registered
            // version is set to 0.
            departamentoAcionistaVersao2.DataInicioAtuacao = DateTime.MinValue;
            departamentoAcionistaVersao2.DataFimAtuacao = DateTime.MinValue;
            departamentoAcionistaVersao2.DataReferenciaDocumentoCadastrado = DateTime.MinValue;
            departamentoAcionistaVersao2.VersaoDocumentoCadastrado = 0;
            departamentoAcionistaVersao2.EnderecosDepartamentoAcionista = departamento.EnderecosDepartamentoAcionista;

            // Each address needs a non-null DepartamentoAcionista whose FormularioCadastral and
            // Documento exist. A null address collection throws here; an empty one skips the loop.
            foreach (Entidades.EnderecoDepartamentoAcionista endereco in departamentoAcionistaVersao2.EnderecosDepartamentoAcionista)
            {
                endereco.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            }
            return departamentoAcionistaVersao2;
        }
    }
}
