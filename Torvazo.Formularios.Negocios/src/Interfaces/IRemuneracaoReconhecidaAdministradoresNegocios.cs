/*
 * Declares a list-based contract for RemuneracaoReconhecidaAdministradores. It has a BindingList
 * exposed as ListaEntidade and returned by Listar, a DicionarioOperacao typed on the same entity,
 * a read-only Documento, XML import and export, and Salvar with or without an explicit List.
 */
#region Using

using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;
using static Torvazo.Formularios.Negocios.NegociosBase;

#endregion

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IRemuneracaoReconhecidaAdministradoresNegocios
    {
        bool CarregamentoInicial { get; set; }

        /// <summary>
        /// DicionarioOperacao is a type nested in NegociosBase, brought into scope by the using
        /// static directive.
        /// </summary>
        DicionarioOperacao<RemuneracaoReconhecidaAdministradores> DicionarioOperacao { get; set; }

        Documento Documento { get; }

        void ExportarXml(string caminhoArquivo);

        bool HouveAlteracao { get; set; }

        object ImportarXml(string caminhoArquivo, params object[] parametros);

        BindingList<RemuneracaoReconhecidaAdministradores> ListaEntidade { get; set; }

        BindingList<RemuneracaoReconhecidaAdministradores> Listar();

        List<DetalheDominio> ListarOrgaoAdministracao();

        /// <summary>
        /// Takes the new document sequence number first and the old one second, both long.
        /// </summary>
        void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo,
            long numeroSequencialDocumentoAntigo);

        void Salvar(List<RemuneracaoReconhecidaAdministradores> entidades);

        void Salvar();

        IList<Validador> VerificarErros();
    }
}
