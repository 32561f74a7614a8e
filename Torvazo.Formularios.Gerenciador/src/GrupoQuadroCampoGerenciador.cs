using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador 
{
    /// <summary>
    /// Gerenciador base da classe de Grupo Quadro Campo
    /// </summary>
    public class GrupoQuadroCampoGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Created by both constructors and used by every public method, so a call on an instance
        /// never finds it null.
        /// </summary>
        private GrupoQuadroCampoNegocios _grupoQuadroCampoNegocios;
        
        /// <summary>
        /// Construtor
        /// </summary>
        public GrupoQuadroCampoGerenciador()
        {
            // No database scope is opened here, unlike the overload below.
            _grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios();
        }
        /// <summary>
        /// construtor
        /// </summary>
        /// <param name="codigoGrupoQuadroCampo"></param>
        /// <param name="numeroSequencialDocumento"></param>
        public GrupoQuadroCampoGerenciador(string codigoGrupoQuadroCampo, long numeroSequencialDocumento)
        {
            // The business object is built inside a database scope, so any reads it makes from the
            // section code and document number run within it.
            using (new GerenciadorBD())
            {
                _grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(codigoGrupoQuadroCampo, numeroSequencialDocumento);
            }
        }

        #region [Public]
        /// <summary>
        /// Listar Resources
        /// </summary>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="numeroVersaoLiteral"></param>
        /// <param name="numeroVersaoGrupoQuadroCampo"></param>
        /// <param name="idioma"></param>
        /// <returns>List Titulo Grupo quadro campo</returns>
        public IList<TituloGrupoQuadroCampo> ListarResources(int codigoTipoDocumento, int numeroVersaoLiteral, int numeroVersaoGrupoQuadroCampo, string idioma)
        {
            // The list is produced inside the scope, and the scope is disposed on the way out,
            // even when the call throws.
            using (new GerenciadorBD())
            {
                return _grupoQuadroCampoNegocios.ListarResources(codigoTipoDocumento, numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo, idioma);
            }
        }

        /// <summary>
        /// Seleciona Resource
        /// </summary>
        /// <param name="nomecontrole"></param>
        /// <param name="listTituloGrupoQuadroCampo"></param>
        /// <returns></returns>
        public TituloGrupoQuadroCampo SelecionaResource(string nomecontrole, IList<TituloGrupoQuadroCampo> listTituloGrupoQuadroCampo)
        {
            // Gets the entry for one control name from a list the caller already holds, usually
            // the result of ListarResources, but still opens a scope around the call.
            using (new GerenciadorBD())
            {
                return _grupoQuadroCampoNegocios.SelecionaResource(nomecontrole, listTituloGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// Retorna खक¢o
        /// </summary>
        /// <param name="grupoQuadroCampo"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public TipodeExcecao RetornaExcecao(string grupoQuadroCampo, TipoVerificacaoErro tipo)
        {
            // The same scope pattern as the other calls. It closes before the exception type is
            // returned to the caller.
            using (new GerenciadorBD())
            {
                return _grupoQuadroCampoNegocios.RetornaExcecao(grupoQuadroCampo, tipo);
            }
        }

        /// <summary>
        /// Buscar Quantidade Registros Quadro
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="numeroVersaoGrupoQuadroCampo"></param>
        /// <param name="codigoGrupoQuadroCampo"></param>
        /// <param name="codigoTipoGrupoQuadroCampo"></param>
        /// <returns>Quantidade de registros</returns>
        public long BuscarQuantidadeRegistrosQuadro(long numeroSequencialDocumento, int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            // The count is computed inside the scope. The five keys are passed through in the same
            // order as the parameters.
            using (new GerenciadorBD())
            {
                return _grupoQuadroCampoNegocios.BuscarQuantidadeRegistrosQuadro(numeroSequencialDocumento, codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }
        }
        #endregion

        #region Métodos (1) 

        /// <summary>
        /// Método a implementar do NegociosBase
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Método a implementar do NegociosBase
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método a implementar do NegociosBase
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método a implementar do NegociosBase
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método a implementar do NegociosBase
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion Métodos 
    }
}
