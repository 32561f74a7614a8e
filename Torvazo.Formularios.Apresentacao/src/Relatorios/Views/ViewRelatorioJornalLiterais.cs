/*
 * Holds three label strings for the newspapers list. One is a heading for the newspapers in which
 * the issuer publishes its information; the other two are column labels for state and newspaper
 * name. There is no constructor, so each returns null until assigned.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
   internal class ViewRelatorioJornalLiterais
  {
       private string _literalJornaisQuaisEmissorDivulgaSuasInformacoes;
       private string _literalEstadoJornal;
       private string _literalNomeJornal;

        public string LiteralJornaisQuaisEmissorDivulgaSuasInformacoes
        {
            get { return _literalJornaisQuaisEmissorDivulgaSuasInformacoes; }
            set { _literalJornaisQuaisEmissorDivulgaSuasInformacoes = value; }
        }

       public string LiteralNomeJornal
       {
           get { return _literalNomeJornal; }
           set { _literalNomeJornal = value; }
       }

       public string LiteralEstadoJornal
       {
           get { return _literalEstadoJornal; }
           set { _literalEstadoJornal = value; }
       }

    }
}
