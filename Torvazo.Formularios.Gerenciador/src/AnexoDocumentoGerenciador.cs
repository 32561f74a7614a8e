/*
 * Wraps attachment handling for a document by forwarding every working member to one
 * AnexoDocumentoNegocios object, which is created in the constructor and holds the attachment's
 * fields between calls. Listing, saving, updating, deleting, selecting, the relation-type lookup,
 * XML import and export, and validation run inside a new GerenciadorBD scope that is disposed when
 * the call ends. The Atribuir and Retornar accessors call the Negocios object directly without a
 * scope, as do ObtemPathSistema, ValidaArquivoAnexoDocumento,
 * VerificaExistenciaArquivoAnexoDocumentoFisico, SalvaArquivoOriginalPathSistema,
 * ExcluiArquivosDiretorio, GeraArquivoAnexoDocumentoPdf and RetornarNomeArquivoAnexoDocumento.
 * Salvar takes no arguments, so the only data this layer gives it is what was earlier passed to
 * the six-argument constructor or the Atribuir methods.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Gerenciador
{
    public class AnexoDocumentoGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Shared business object. It starts as null and is then set by either constructor, so
        /// every member can rely on it being present once construction finishes.
        /// </summary>
        private Torvazo.Formularios.Negocios.AnexoDocumentoNegocios _anexoDocumentoNegocios = null;

        /// <summary>
        /// Creates the Negocios object without a GerenciadorBD scope; attachment fields can then be
        /// supplied one by one through the Atribuir methods.
        /// </summary>
        public AnexoDocumentoGerenciador()
        {
            _anexoDocumentoNegocios = new Torvazo.Formularios.Negocios.AnexoDocumentoNegocios();
        }

        /// <summary>
        /// Passes the document sequence number and the five relation strings to the Negocios
        /// constructor in the same order, inside a GerenciadorBD scope. Note that numeroSubCampo
        /// comes last here, after numeroItemTextoLivre.
        /// </summary>
        public AnexoDocumentoGerenciador(long numeroSequencialDocumento, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroGrupoRelacionado, string numeroItemTextoLivre, string numeroSubCampo)
        {
            using (new GerenciadorBD())
            {
                _anexoDocumentoNegocios = new Torvazo.Formularios.Negocios.AnexoDocumentoNegocios(numeroSequencialDocumento, numeroQuadroRelacionado, numeroCampoRelacionado, numeroGrupoRelacionado, numeroItemTextoLivre,numeroSubCampo);
            }
        }

        /// <summary>
        /// The catch only rethrows with throw;, which keeps the original stack trace. Any exception
        /// from Salvar therefore reaches the caller unchanged, after the using block has already
        /// disposed the scope; the other try/catch blocks in this class behave the same way.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                    _anexoDocumentoNegocios.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lists the attachments of the given document; ListarArquivosFre below takes the same
        /// number but calls a separate Negocios query.
        /// </summary>
        public IList<Entidades.AnexoDocumento> Listar(long numeroSequencialDocumento)
        {
            try
            {
                using (new GerenciadorBD())
                    return _anexoDocumentoNegocios.Listar(numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<Entidades.AnexoDocumento> ListarArquivosFre(long numeroSequencialDocumento)
        {
            try
            {
                using (new GerenciadorBD())
                    return _anexoDocumentoNegocios.ListarArquivosFre(numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Argument order matters: the current attachment goes first and the previous one second,
        /// exactly as the Negocios Atualizar receives them.
        /// </summary>
        public void Atualizar(Entidades.AnexoDocumento anexoDocumento, Entidades.AnexoDocumento anexoDocumentoAnterior)
        {
            try
            {
                using (new GerenciadorBD())
                    _anexoDocumentoNegocios.Atualizar(anexoDocumento, anexoDocumentoAnterior);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Excluir(Entidades.AnexoDocumento anexoDocumento)
        {
            try
            {
                using (new GerenciadorBD())
                    _anexoDocumentoNegocios.Excluir(anexoDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes no key, so what it selects is determined by the Negocios object's own state or
        /// logic, not by anything passed in here.
        /// </summary>
        public Entidades.AnexoDocumento Selecionar()
        {
            try
            {
                using (new GerenciadorBD())
                    return _anexoDocumentoNegocios.Selecionar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Called through the NegociosBase view of the object and outside any GerenciadorBD scope.
        /// </summary>
        public string ObtemPathSistema()
        {
            try
            {
                return ((Torvazo.Formularios.Negocios.NegociosBase)_anexoDocumentoNegocios).ObtemPathSistema();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs without a GerenciadorBD scope; the three arguments go straight to the Negocios
        /// validation and its bool result is returned unchanged.
        /// </summary>
        public bool ValidaArquivoAnexoDocumento(string path, string nomeArquivo, Torvazo.Formularios.Entidades.AnexoDocumento arquivoOriginalBanco)
        {
            try
            {
                return _anexoDocumentoNegocios.ValidaArquivoAnexoDocumento(path, nomeArquivo, arquivoOriginalBanco);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike its neighbours it has no try/catch, but it behaves the same way: an exception
        /// propagates to the caller after the scope is disposed.
        /// </summary>
        public IList<Entidades.DetalheDominio> ListarTipoRelatorio()
        {
            using (new GerenciadorBD())
                return _anexoDocumentoNegocios.ListarTipoRelatorio();
        }

        public string RetornarNomeArquivoAnexoDocumento()
        {
            return _anexoDocumentoNegocios.RetornarNomeArquivoAnexoDocumento();
        }

        public bool VerificaExistenciaArquivoAnexoDocumentoFisico(string nomeArquivoAnexoDocumento)
        {
            try
            {
                return _anexoDocumentoNegocios.VerificaExistenciaArquivoAnexoDocumentoFisico(nomeArquivoAnexoDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Receives the original file name and the attachment file name;
        /// GeraArquivoAnexoDocumentoPdf below takes the same pair in the same order.
        /// </summary>
        public void SalvaArquivoOriginalPathSistema(string nomeArquivoOriginal, string nomeArquivoAnexoDocumento)
        {
            try
            {
                _anexoDocumentoNegocios.SalvaArquivoOriginalPathSistema(nomeArquivoOriginal, nomeArquivoAnexoDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ExcluiArquivosDiretorio(string nomeArquivo)
        {
            try
            {
                _anexoDocumentoNegocios.ExcluiArquivosDiretorio(nomeArquivo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void GeraArquivoAnexoDocumentoPdf(string nomeArquivoOriginal, string nomeArquivoAnexoDocumento)
        {
            try
            {
                _anexoDocumentoNegocios.GeraArquivoAnexoDocumentoPdf(nomeArquivoOriginal, nomeArquivoAnexoDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The Atribuir and Retornar methods below read and write fields of the Negocios object
        /// directly, with no GerenciadorBD scope, so they can be called between scoped operations
        /// without opening one.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _anexoDocumentoNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
        }

        public void AtribuirNumeroGrupoRelacionado(string numeroGrupoRelacionado)
        {
            _anexoDocumentoNegocios.AtribuirNumeroGrupoRelacionado(numeroGrupoRelacionado);
        }

        public void AtribuirNumeroQuadroRelacionado(string numeroQuadroRelacionado)
        {
            _anexoDocumentoNegocios.AtribuirNumeroQuadroRelacionado(numeroQuadroRelacionado);
        }

        public void AtribuirNumeroCampoRelacionado(string numeroCampoRelacionado)
        {
            _anexoDocumentoNegocios.AtribuirNumeroCampoRelacionado(numeroCampoRelacionado);
        }

        public void AtribuirNumeroSubCampo(string numeroSubCampo)
        {
            _anexoDocumentoNegocios.AtribuirNumeroSubCampo(numeroSubCampo);
        }

        public void AtribuirNumeroItemTextoLivre(string numeroItemTextoLivre)
        {
            _anexoDocumentoNegocios.AtribuirNumeroItemTextoLivre(numeroItemTextoLivre);
        }

        public void AtribuirIdioma(int idioma)
        {
            _anexoDocumentoNegocios.AtribuirIdioma(idioma);
        }

        public void AtribuirTextoCaminhoArquivoOriginal(string textoCaminhoArquivoOriginal)
        {
            _anexoDocumentoNegocios.AtribuirTextoCaminhoArquivoOriginal(textoCaminhoArquivoOriginal);
        }

        public void AtribuirNomeArquivoPdf(string nomeArquivoPdf)
        {
            _anexoDocumentoNegocios.AtribuirNomeArquivoPdf(nomeArquivoPdf);
        }

        public void AtribuirImagemObjetoArquivoOriginal(byte[] imagemObjetoArquivoOriginal)
        {
            _anexoDocumentoNegocios.AtribuirImagemObjetoArquivoOriginal(imagemObjetoArquivoOriginal);
        }

        public void AtribuirImagemObjetoArquivoPdf(byte[] imagemObjetoArquivoPdf)
        {
            _anexoDocumentoNegocios.AtribuirImagemObjetoArquivoPdf(imagemObjetoArquivoPdf);
        }

        public long RetornarNumeroSequencialDocumento()
        {
            return _anexoDocumentoNegocios.RetornarNumeroSequencialDocumento();
        }

        public string RetornarNumeroGrupoRelacionado()
        {
            return _anexoDocumentoNegocios.RetornarNumeroGrupoRelacionado();
        }

        public string RetornarNumeroQuadroRelacionado()
        {
            return _anexoDocumentoNegocios.RetornarNumeroQuadroRelacionado();
        }

        public string RetornarNumeroCampoRelacionado()
        {
            return _anexoDocumentoNegocios.RetornarNumeroCampoRelacionado();
        }

        public string RetornarNumeroSubCampo()
        {
            return _anexoDocumentoNegocios.RetornarNumeroSubCampo();
        }

        public string RetornarNumeroItemTextoLivre()
        {
            return _anexoDocumentoNegocios.RetornarNumeroItemTextoLivre();
        }

        public string RetornarTextoCaminhoArquivoOriginal()
        {
            return _anexoDocumentoNegocios.RetornarTextoCaminhoArquivoOriginal();
        }

        public string RetornarNomeArquivoPdf()
        {
            return _anexoDocumentoNegocios.RetornarNomeArquivoPdf();
        }

        public int RetornarIdioma()
        {
            return _anexoDocumentoNegocios.RetornarIdioma();
        }

        public byte[] RetornarImagemObjetoArquivoOriginal()
        {
            return _anexoDocumentoNegocios.RetornarImagemObjetoArquivoOriginal();
        }

        public byte[] RetornarImagemObjetoArquivoPdf()
        {
            return _anexoDocumentoNegocios.RetornarImagemObjetoArquivoPdf();
        }

        /// <summary>
        /// Casts to NegociosBase before importing, so the NegociosBase member, or its override, is
        /// the one called; parametros is forwarded as the same array.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((Torvazo.Formularios.Negocios.NegociosBase)_anexoDocumentoNegocios).ImportarXml(caminhoArquivo,parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This override exports through NegociosBase, whereas the overload below that takes a list
        /// calls AnexoDocumentoNegocios directly with the caller's entries.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((Torvazo.Formularios.Negocios.NegociosBase)_anexoDocumentoNegocios).ExportarXml(caminhoArquivo);
            }
        }

        public void ExportarXml(string caminhoArquivo, List<Entidades.AnexoDocumento> lista)
        {
            using (new GerenciadorBD())
            {
                _anexoDocumentoNegocios.ExportarXml(caminhoArquivo, lista);
            }
        }

        /// <summary>
        /// Same shape as the list overload of ExportarXml, but it delegates to the Negocios
        /// ExportarXmlFre instead; each runs in its own scope.
        /// </summary>
        public void ExportarXmlFre(string caminhoArquivo, List<AnexoDocumento> lista)
        {
            using (new GerenciadorBD())
            {
                _anexoDocumentoNegocios.ExportarXmlFre(caminhoArquivo, lista);
            }
        }

        /// <summary>
        /// Validation goes through the NegociosBase view of the object inside a scope, and its
        /// Validador list is returned unchanged.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((Torvazo.Formularios.Negocios.NegociosBase)_anexoDocumentoNegocios).VerificarErros();
            }
        }
    }
}
