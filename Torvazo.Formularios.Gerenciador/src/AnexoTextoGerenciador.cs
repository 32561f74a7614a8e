/*
 * Passes each call to an AnexoTextoNegocios chosen once in the constructor, for the texts of one
 * document. Every call, the constructors included, runs inside a using block around a new
 * GerenciadorBD, which is disposed when the call returns or throws. The Documento constructor
 * reads only NumeroSequencialDocumento, so a null documento throws before any business object is
 * created.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre AnexoTextoNegocios, os textos anexos do documento.
    /// </summary>
    public class AnexoTextoGerenciador : GerenciadorBase
    {
        private AnexoTextoNegocios _negocios;

        public AnexoTextoGerenciador(long numeroSequencialDocumento)
        {
            // The business object is created while the GerenciadorBD scope is open, so the work
            // done by its constructor runs inside that scope.
            using (new GerenciadorBD())
                _negocios = new AnexoTextoNegocios(numeroSequencialDocumento);
        }

        public AnexoTextoGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _negocios = new AnexoTextoNegocios(documento.NumeroSequencialDocumento);
        }

        public AnexoTextoGerenciador(long numeroSequencialDocumento, string numeroGrupoRelacionado, string numeroQuadroRelacionado, string numeroCampoRelacionado, string numeroSubCampo)
        {
            // Passes string.Empty as the sixth argument, the only value this constructor does not
            // take from its caller.
            using (new GerenciadorBD())
                _negocios = new AnexoTextoNegocios(numeroSequencialDocumento, numeroGrupoRelacionado, numeroQuadroRelacionado, numeroCampoRelacionado, numeroSubCampo, string.Empty);
        }

        public void AtribuirTexto(string texto)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirTexto(texto);
        }

        public string RetornarTexto()
        {
            // The return is inside the using block, so the GerenciadorBD is disposed after the
            // text has been obtained and before it reaches the caller.
            using (new GerenciadorBD())
                return _negocios.RetornarTexto();
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
                _negocios.Salvar();
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // parametros is passed on as the same array, unchanged, and the result is returned as
            // an untyped object, which the caller must cast.
            using (new GerenciadorBD())
                return _negocios.ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXmlQuadroITRDFP(caminhoArquivo, FormularioAbrir, numeroSequencialDocto);
        }

        public override IList<Validador> VerificarErros()
        {
            // The list comes straight from the business object, with no copy made or filtering
            // applied here.
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
