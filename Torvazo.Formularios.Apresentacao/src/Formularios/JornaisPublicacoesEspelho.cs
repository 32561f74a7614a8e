/*
 * Carries five strings and a JornaisPublicacoes value behind plain get/set properties with no
 * logic. Each getter returns exactly what was last set, so empty or malformed text passes through
 * untouched.
 */
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
   public class JornaisPublicacoesEspelho
    {
       /// <summary>
       /// Every string field starts as null, not empty, until its setter runs.
       /// </summary>
       private string _periodo;
       private string _tipoPublicacao;
       private string _nomeJornal;
       private string _uf;
       /// <summary>
       /// Held as text rather than a date type, so this class performs no parsing or format check.
       /// </summary>
       private string _dataPublicacao;
       private JornaisPublicacoes _jornaisPublicacoes;

       public JornaisPublicacoes JornaisPublicacoes
       {
           get { return _jornaisPublicacoes; }
           set { _jornaisPublicacoes = value; }
       }

       public string Periodo
       {
           get { return _periodo; }
           set { _periodo = value; }
       }

       public string TipoPublicacao
       {
           get { return _tipoPublicacao; }
           set { _tipoPublicacao = value; }
       }

       public string NomeJornal
       {
           get { return _nomeJornal; }
           set { _nomeJornal = value; }
       }

       public string Uf
       {
           get { return _uf; }
           set { _uf = value; }
       }

       public string DataPublicacao
       {
           get { return _dataPublicacao; }
           set { _dataPublicacao = value; }
       }
    }
}
