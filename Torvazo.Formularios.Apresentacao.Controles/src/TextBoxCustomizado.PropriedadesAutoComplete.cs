using System.Collections.Generic;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class TextBoxCustomizado
    {
        #region Propriedades

        /// <summary>
        /// Indica o campo que será utilizado para localizar o texto no autocomplete.
        /// </summary>
        public int IndexAutoComplete { get { return indexAutoComplete; } set { indexAutoComplete = value; } }

        /// <summary>
        /// Indica se o cabeçalho da lista de sugestões do controle é exibido.
        /// </summary>
        public bool ExibeCabecalhoAutoComplete { get { return exibeCabecalhoAutoComplete; } set { exibeCabecalhoAutoComplete = value; } }
        /// <summary>
        /// Colunas que serão ocultadas.
        /// </summary>
        public int[] ColunasAutoComplete { get { return colunasAutoComplete; } set { colunasAutoComplete = value; } }
        /// <summary>
        /// Texto do Cabeçalho da lista de sugestões (AutoComplete).
        /// </summary>
        public string[] TitulosCabecalhoAutoComplete { get { return titulosCabecalhoAutoComplete; } set { titulosCabecalhoAutoComplete = value; } }

        /// <summary>
        /// Tamanho maximo para o texto a ser digitado na TextBox.
        /// </summary>
        public int TamanhoMaximoAutoComplete { get { return tamanhoMaximoAutoComplete; } set { tamanhoMaximoAutoComplete = value; txtCustomizado.MaxLength = tamanhoMaximoAutoComplete; } }
        /// <summary>
        /// Fonte de dados que preencherão a grid auxiliar. Uma fonte que não é lista (como "") não liga nada, como no .NET
        /// (o DataGridView do Mono a recusa: "Type cannot be bound.").
        /// </summary>
        public object DataSourceAutoComplete { get { return dgvAuxiliar.DataSource; } set { dgvAuxiliar.DataSource = value is System.Collections.IList || value is System.ComponentModel.IListSource ? value : null; } }

        public Dictionary<string, string> ConfiguracaoColunasAutoComplete { get { return configuracaoColunasAutoComplete; } set { configuracaoColunasAutoComplete = value; } }

        public int MaxLength { get { return this.txtCustomizado.MaxLength; } set { this.txtCustomizado.MaxLength = value; } }
        #endregion
    }
}
