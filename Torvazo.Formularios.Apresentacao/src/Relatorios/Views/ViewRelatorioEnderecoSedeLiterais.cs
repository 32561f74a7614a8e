/*
 * Holds the label text for the headquarters address report: a title, and labels for address type,
 * city, state and country. The class has no constructor, so every property returns null until
 * assigned. The securitization views, by contrast, default their fields to string.Empty.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    public class ViewRelatorioEnderecoSedeLiterais
    {
       private string _literalTituloRelatorio;
       private string _literalDescricaoTipoEndereco;
       private string _literalNomeCidade;
       private string _literalNomeEstado;
       private string _literalNomePais;

       public string LiteralTituloRelatorio
       {
           get { return _literalTituloRelatorio; }
           set { _literalTituloRelatorio = value; }
       }

       public string LiteralNomeCidade
       {
           get { return _literalNomeCidade; }
           set { _literalNomeCidade = value; }
       }

       public string LiteralNomeEstado
       {
           get { return _literalNomeEstado; }
           set { _literalNomeEstado = value; }
       }

       public string LiteralNomePais
       {
           get { return _literalNomePais; }
           set { _literalNomePais = value; }
       }

       /// <summary>
       /// Label for the address type. Like the other properties, it accepts any value on set,
       /// including null.
       /// </summary>
       public string LiteralDescricaoTipoEndereco
       {
           get { return _literalDescricaoTipoEndereco; }
           set { _literalDescricaoTipoEndereco = value; }
       }

    }
}
