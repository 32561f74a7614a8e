/*
 * Wraps one ValidacaoSECNegocios instance and forwards each call to it, opening a GerenciadorBD
 * scope around the calls that reach the business layer. Salvar differs from the other methods: it
 * opens the scope with true and calls CommitTransaction after the business layer's Salvar returns.
 * The plain setup constructors open no scope, so callers get the same delegation whichever
 * constructor they used.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class ValidacaoSecGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The single business object every member delegates to. Whichever constructor ran sets it,
        /// and it is kept across calls, so any state it holds carries from one call to the next.
        /// </summary>
        private ValidacaoSECNegocios _validacaoSecNegocios;

        public ValidacaoSecGerenciador()
        {
            _validacaoSecNegocios = new ValidacaoSECNegocios();
        }

        /// <summary>
        /// Unlike the other two constructors, this one builds the business object inside a
        /// GerenciadorBD scope, and the document number goes straight to it.
        /// </summary>
        public ValidacaoSecGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _validacaoSecNegocios = new ValidacaoSECNegocios(numeroSequencialDocumento);
        }

        /// <summary>
        /// The flag is passed to the business object unchanged, and no scope is opened.
        /// </summary>
        public ValidacaoSecGerenciador(bool ativa)
        {
            _validacaoSecNegocios = new ValidacaoSECNegocios(ativa);
        }

        #region Membros de ValidacaoSecGerenciador

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _validacaoSecNegocios.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
                return _validacaoSecNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _validacaoSecNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Método que chama o método Salvar da Regra de negocio.
        /// </summary>
        /// <param name="validadores"></param>
        public void Salvar(List<Validacao> validadores)
        {
            // The true argument pairs with the CommitTransaction below. Both happen inside one
            // using block, so the scope is disposed whether or not the save succeeds.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _validacaoSecNegocios.Salvar(validadores);
                // This runs only after Salvar returns. If Salvar throws, this line is skipped, but
                // the using block still disposes the scope.
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Método que chama o método Listar da Regra de negocio.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public List<Validacao> Listar(long numeroSequencialDocumento)
        {
            // Each call opens its own scope, and that scope is disposed once the list has been
            // returned.
            using (new GerenciadorBD())
                return _validacaoSecNegocios.Listar(numeroSequencialDocumento);
        }

        /// <summary>
        /// Método que verifica a necessidade da inativação do documento para validação.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número de sequencia do documento que será verificado.</param>
        /// <param name="codigoTipoDocumento">Tipo do documento.</param>
        /// <returns>Retorna true caso seja nessessário a inativação do documento.</returns>
        public bool VerificarDisponibilidadeNovaRotinaValidacao(long numeroSequencialDocumento, int codigoTipoDocumento, List<Validacao> listaValidacao)
        {
            // The document number, its type and the caller's validation list go to the business
            // layer unchanged, and its result is returned as is.
            using (new GerenciadorBD())
                return _validacaoSecNegocios.VerificarDisponibilidadeNovaRotinaValidacao(numeroSequencialDocumento, codigoTipoDocumento, listaValidacao);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
