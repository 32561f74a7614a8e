using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador da entidade <code>Estado</code>.
    /// </summary>
    public class EstadoGerenciador
    {
       /// <summary>
       /// A single business instance serves every call on this manager, and each query opens and
       /// closes its own session around it.
       /// </summary>
       private EstadoNegocios _estadoNegocios;

       /// <summary>
       /// Construtor do gerenciador de estado.
       /// </summary>
       public EstadoGerenciador()
       {
          _estadoNegocios = new EstadoNegocios ();
       }

       /// <summary>
       /// Método que retorna lista de estado.
       /// </summary>
       /// <param name="opcaoDominio">Código do grupo de referência.</param>
       /// <param name="versaoDominioRecursivo">Versão do domínio recursivo.</param>
       /// <returns>Retorna a lista de estado (que é o mesmo que DetalheDominio na Entidades negócios).</returns>
       /// <example>
       /// <![CDATA[
       /// EstadoGerenciador negocios = new EstadoGerenciador();
       /// 
       /// List<Estado> lista = EstadoGerenciador.ListaEstadoDominio(2, 1);
       /// 
       /// for (int i = 0; i < lista.Count; i++)
       /// {
       ///     Debug.WriteLine (lista[i].CodigoOpcao + " - " + lista[i].SiglaEstado + " - " + lista[i].DescricaoOpcaoDominio);
       /// }
       /// ]]>
       ///</example>
       public List<Estado> ListaEstadoDominioOutros(short opcaoDominio, short versaoDominioRecursivo)
       {
           // The session lasts for this one call only. The returned list is complete before the
           // session is disposed.
           using (new GerenciadorBD())
           {
               return _estadoNegocios.ListaEstadoDominioOutros(opcaoDominio, versaoDominioRecursivo);
           }
       }

       /// <summary>
       /// Método que retorna estado a partir de uma opcaoDominio e sigla informadas. Caso a sigla informada seja nula, implica que será enviada
       /// a opcaoDominio ao repositório param que retornará o estado correspondente. Caso seja informado uma sigla, implica que será utilizado 
       /// uma nova instância da classe paramDominio com o intuito de retornar a Entidade negócio preenchida.
       /// </summary>
       /// <param name="opcaoDominio">Opção de domínio que será recuperado no banco.</param>
       /// <param name="sigla">Sigla do estado que será recuperado no banco. Caso seja passado um código informado, implica que será nulo.</param>
       /// <returns>Retorna o Estado (entidade negócio) a partir dos parâmetros informados.</returns>
       public Estado SelecionarTabelaAuxiliar(int opcaoDominio, string sigla)
       {
           using (new GerenciadorBD())
           {
               // The sigla may be null. The business layer then looks the state up by opcaoDominio
               // alone, and otherwise by the sigla.
               return _estadoNegocios.SelecionarTabelaAuxiliar(opcaoDominio, sigla);
           }
       }

       /// <summary>
       /// Sobrecarga do método <code>ListaEstadoDominio</code>.
       /// </summary>
       /// <param name="opcaoDominio">Código do grupo de referência.</param>
       /// <param name="versaoDominioRecursivo">Versão do domínio recursivo.</param>
       /// <returns>Retorna uma lista de estado.</returns>
       /// <example>
       /// <![CDATA[
       /// EstadoGerenciador negocios = new EstadoGerenciador();
       /// 
       /// List<Estado> lista = EstadoGerenciador.ListaEstadoDominio(2, 1);
       /// 
       /// for (int i = 0; i < lista.Count; i++)
       /// {
       ///     Debug.WriteLine (lista[i].CodigoOpcao + " - " + lista[i].SiglaEstado + " - " + lista[i].DescricaoOpcaoDominio);
       /// }
       /// ]]>
       ///</example>
        public List<Estado> ListaEstadoDominio(short opcaoDominio, short versaoDominioRecursivo)
        {
            // This overload always passes false for exibeBR, so callers that need Brazil in the
            // list must use the three-argument overload.
            return ListaEstadoDominio(opcaoDominio, versaoDominioRecursivo, false);
        }

       /// <summary>
       /// Método que retorna lista de estado.
       /// </summary>
       /// <param name="opcaoDominio">Código do grupo de referência.</param>
       /// <param name="versaoDominioRecursivo">Versão do domínio recursivo.</param>
       /// <param name="exibeBR">Exibe o país Brasil</param>
       /// <returns>Retorna a lista de estado (que é o mesmo que DetalheDominio na Entidades negócios).</returns>
       /// <example>
       /// <![CDATA[
       /// EstadoGerenciador negocios = new EstadoGerenciador();
       /// 
       /// List<Estado> lista = EstadoGerenciador.ListaEstadoDominio(2, 1);
       /// 
       /// for (int i = 0; i < lista.Count; i++)
       /// {
       ///     Debug.WriteLine (lista[i].CodigoOpcao + " - " + lista[i].SiglaEstado + " - " + lista[i].DescricaoOpcaoDominio);
       /// }
       /// ]]>
       ///</example>
       public List<Estado> ListaEstadoDominio(short opcaoDominio, short versaoDominioRecursivo, bool exibeBR)            
       {
            // exibeBR is passed through to the business layer, which decides whether Brazil is
            // included in the list.
            using (new GerenciadorBD())
            {
                return _estadoNegocios.ListaEstadoDominio(opcaoDominio, versaoDominioRecursivo, exibeBR);
            }
       }

       /// <summary>
       /// Método que retorna o estado default
       /// </summary>
       /// <param name="opcaoDominio">Tipo do domínio a ser recuperado</param>
       /// <returns>Estado</returns>
       public Estado RecuperaEstadoDominio(short opcaoDominio)
       {
           using (new GerenciadorBD())
           {
               // The lookup result may be null. A null result is turned into an empty Estado
               // below, so this method never returns null.
               DetalheDominio detalheDominio = _estadoNegocios.SelecionarTabelaDominio(opcaoDominio);

               // The last constructor argument is always 0 here. The code, sigla and description
               // come from the domain row that was found.
               if (detalheDominio != null)
                   return new Estado(detalheDominio.Dominio.CodigoOpcao, detalheDominio.SiglaOpcaoDominio, detalheDominio.DescricaoOpcaoDominio, 0);
               else
                   return new Estado();
           }
       }

       /// <summary>
       /// Método que recupera a entidade tipo de estado
       /// </summary>
       /// <param name="siglaEstado">Sigla do domínio a ser recuperado</param>
       /// <returns>Estado</returns>
       public Estado AtribuirSiglaEstado(string siglaEstado, bool verificaTabelaAuxiliar)
       {
           using (new GerenciadorBD())
           {
               // verificaTabelaAuxiliar is passed to the business layer as given, which decides
               // whether the auxiliary table is checked as well.
               return _estadoNegocios.AtribuirSiglaEstado(siglaEstado, verificaTabelaAuxiliar);
           }
       }

    }
}
