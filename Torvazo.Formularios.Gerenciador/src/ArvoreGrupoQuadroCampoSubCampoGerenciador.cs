/*
 * Answers queries for ArvoreGrupoQuadroCampoSubCampo entries and grouping data through one
 * ArvoreGrupoQuadroCampoSubCampoNegocios object created in the constructor. Each query opens a new
 * GerenciadorBD scope around a single Negocios call and returns that call's result unchanged.
 * Exceptions are rethrown as they are. The shorter Listar and ListarEstruturaDocumentos overloads
 * fill the omitted arguments with fixed values before delegating.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Gerenciador
{
    public class ArvoreGrupoQuadroCampoSubCampoGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The only Negocios object, created in the constructor; that constructor runs without a
        /// GerenciadorBD scope.
        /// </summary>
        private ArvoreGrupoQuadroCampoSubCampoNegocios _arvoreGrupoQuadroCampoSubCampoNegocios = null;

        public ArvoreGrupoQuadroCampoSubCampoGerenciador()
        {
            _arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
        }

        /// <summary>
        /// Forwards an empty string as codTipoDocm, so Listar(idioma, orderBy, codSubGrupo) makes
        /// the same call as the four-argument overload with that last argument set to "".
        /// </summary>
        public List<ArvoreGrupoQuadroCampoSubCampo> Listar(string idioma, string orderBy, string codSubGrupo)
        {
            try
            {
                using (new GerenciadorBD())
                    return _arvoreGrupoQuadroCampoSubCampoNegocios.Listar(idioma, orderBy, codSubGrupo, "");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Passes 0 as numeroSequencialRegistroNORROVIO, so ListarEstruturaDocumentos(idioma,
        /// orderBy) is the same as ListarEstruturaDocumentos(idioma, orderBy, 0).
        /// </summary>
        public List<ArvoreGrupoQuadroCampoSubCampo> ListarEstruturaDocumentos(string idioma, string orderBy)
        {
            return ListarEstruturaDocumentos(idioma, orderBy, 0);
        }

        public List<ArvoreGrupoQuadroCampoSubCampo> ListarEstruturaDocumentos(string idioma, string orderBy, int numeroSequencialRegistroNORROVIO)
        {
            try
            {
                using (new GerenciadorBD())
                    return _arvoreGrupoQuadroCampoSubCampoNegocios.ListarEstruturaDocumentos(idioma, orderBy, numeroSequencialRegistroNORROVIO);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The full overload; the shorter Listar forms reach the same Negocios Listar, with empty
        /// strings in place of the codes they omit.
        /// </summary>
        public List<ArvoreGrupoQuadroCampoSubCampo> Listar(string idioma, string orderBy, string codSubGrupo, string codTipoDocm)
        {
            try
            {
                using (new GerenciadorBD())
                    return _arvoreGrupoQuadroCampoSubCampoNegocios.Listar(idioma, orderBy, codSubGrupo, codTipoDocm);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Adds numeroVersaoGrpQrdoCamp to the Listar arguments and calls the separate Negocios
        /// ListarPorDocumento instead.
        /// </summary>
        public List<ArvoreGrupoQuadroCampoSubCampo> ListarPorDocumento(string idioma, string orderBy, string codSubGrupo, string codTipoDocm, int numeroVersaoGrpQrdoCamp)
        {
            try
            {
                using (new GerenciadorBD())
                    return _arvoreGrupoQuadroCampoSubCampoNegocios.ListarPorDocumento(idioma, orderBy, codSubGrupo, codTipoDocm, numeroVersaoGrpQrdoCamp);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends both codSubGrupo and codTipoDocm as empty strings; for example, Listar(idioma,
        /// orderBy) becomes Negocios Listar(idioma, orderBy, "", "").
        /// </summary>
        public List<ArvoreGrupoQuadroCampoSubCampo> Listar(string idioma, string orderBy)
        {
            try
            {
                using (new GerenciadorBD())
                    return _arvoreGrupoQuadroCampoSubCampoNegocios.Listar(idioma, orderBy, "", "");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the string built by the Negocios layer from the document number, its type code
        /// and the page name, all forwarded in the order received.
        /// </summary>
        public string SelecionarDadosGrupoQuadro(long numeroSequencialDocumento, int codigoTipoDocumento,string nomePagina)
        {
            try
            {
                using (new GerenciadorBD())
                    return _arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(numeroSequencialDocumento, codigoTipoDocumento, nomePagina);
            }
            catch (Exception)
            {
                throw;
            }
        }


        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
