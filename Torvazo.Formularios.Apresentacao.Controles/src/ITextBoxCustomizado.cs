using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    /// <summary>
    /// O que as caixas de texto com lista de sugestões (AutoComplete) expõem: TextBoxCustomizado e
    /// TextBoxUF, que usa uma TextBoxCustomizado por dentro.
    /// </summary>
    public interface ITextBoxCustomizado
    {
        /// <summary>
        /// Disparado quando um item da lista de sugestões é escolhido; o item vem como sender.
        /// </summary>
        event EventHandler AutoCompleteSelecionado;

        event EventHandler TextChanged;

        event EventHandler KeyUp;

        string Text { get; set; }

        int MaxLength { get; set; }

        int IndexAutoComplete { get; set; }

        bool ExibeCabecalhoAutoComplete { get; set; }

        int[] ColunasAutoComplete { get; set; }

        string[] TitulosCabecalhoAutoComplete { get; set; }

        int TamanhoMaximoAutoComplete { get; set; }

        object DataSourceAutoComplete { get; set; }

        Dictionary<string, string> ConfiguracaoColunasAutoComplete { get; set; }
    }
}
