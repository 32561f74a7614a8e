/*
 * Declares a list-based contract for TransacaoComParteRelacionada with ListaEntidade,
 * DicionarioOperacao, Documento and two read-write flags. On top of these it adds index-based list
 * edits, a scale lookup returning a string, and a set of Validar methods. Every Validar method
 * returns void and receives its value as a string, date and amount fields included.
 */
#region Using

using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;
using static Torvazo.Formularios.Negocios.NegociosBase;

#endregion

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface ITransacaoComParteRelacionadaNegocios
    {
        /// <summary>
        /// Inserts an item at a given index. Removal is overloaded to work by index or by entity.
        /// </summary>
        void AdicionarItemLista(TransacaoComParteRelacionada item, int indice);

        bool CarregamentoInicial { get; set; }

        DicionarioOperacao<TransacaoComParteRelacionada> DicionarioOperacao { get; set; }

        Documento Documento { get; }

        void ExcluirItemLista(int indice);

        void ExcluirItemLista(TransacaoComParteRelacionada item);

        void ExportarXml(string caminhoArquivo);

        bool HouveAlteracao { get; set; }

        object ImportarXml(string caminhoArquivo, params object[] parametros);

        BindingList<TransacaoComParteRelacionada> ListaEntidade { get; set; }

        BindingList<TransacaoComParteRelacionada> Listar();

        /// <summary>
        /// Returns the scale as a string, not a number.
        /// </summary>
        string RecuperarEscalaMoeda();

        void Salvar();

        void ValidarCondicaoRescisaoExtincao(string valor);

        void ValidarDataTransacao(string valor);

        void ValidarDuracaoTransacao(string valor);

        void ValidarGarantiasSegurosRelacionados(string valor);

        /// <summary>
        /// ValidarNaturezaDosDebitos and ValidarValorTaxaJuros are the only validators that take an
        /// emprestimo flag before the value.
        /// </summary>
        void ValidarNaturezaDosDebitos(bool emprestimo, string valor);

        void ValidarNomeParteRelacionada(string valor);

        void ValidarObjetoContrato(string valor);

        void ValidarRelacaoPastesEmissor(string valor);

        void ValidarSaldoExistente(string valor);

        void ValidarValorMontanteCorrespondenteInteresse(string valor);

        void ValidarValorMontanteEnvolvido(string valor);

        void ValidarValorTaxaJuros(bool emprestimo, string valor);

        IList<Validador> VerificarErros();
    }
}
