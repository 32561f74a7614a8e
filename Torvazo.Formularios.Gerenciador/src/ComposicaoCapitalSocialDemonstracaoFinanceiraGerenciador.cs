/*
 * Edits the share capital composition of one document, identified by its sequential number,
 * through ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios. Every call runs inside its own
 * GerenciadorBD scope. Only the columns ending in Um can be set or totaled here, while the Dois
 * and Tres columns can only be read through their Retornar methods. Salvar is the one method that
 * adds behavior: it wraps the business save in a TransactionScope, so a failure during the save
 * leaves the transaction uncompleted. The XML import and export members and VerificarErros forward
 * to the same business object.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios. O relatório chama os métodos Retornar por reflexão.
    /// </summary>
    public class ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Assigned in either constructor; both build the business object from a document
        /// sequential number.
        /// </summary>
        private ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios _negocios;

        /// <summary>
        /// Builds the business object from the sequential number alone. The overload below takes a
        /// Documento but uses only its NumeroSequencialDocumento.
        /// </summary>
        public ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _negocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
        }

        /// <summary>
        /// documento is dereferenced inside the GerenciadorBD scope. A null argument therefore
        /// throws NullReferenceException there, the scope is still disposed, and no manager is
        /// created.
        /// </summary>
        public ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _negocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// The GerenciadorBD scope is opened before the transaction and disposed after it, so the
        /// transaction starts and ends entirely within that scope.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                // TransactionScopeOption.Required joins an ambient transaction if the caller
                // already has one and otherwise starts a new one. When it joins, Complete here
                // only lets the outer scope commit, and the actual commit happens when that outer
                // scope completes.
                using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
                {
                    _negocios.Salvar();
                    // Reached only if Salvar returns normally. If Salvar throws, the scope is
                    // disposed without Complete and the transaction is rolled back, so a partial
                    // save is not committed.
                    t.Complete();
                }
            }
        }

        /// <summary>
        /// Each Atribuir method sets one Um cell. Nothing here recomputes the matching
        /// QuantidadeTotal value when the ordinary or preferred count changes; the total has its
        /// own Atribuir call.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoUm(long valor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoUm(valor);
        }

        public void AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm(long valor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm(valor);
        }

        public void AtribuirQuantidadeTotalAcoesCapitalIntegralizadoUm(long valor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadeTotalAcoesCapitalIntegralizadoUm(valor);
        }

        public void AtribuirQuantidadeAcoesOrdinariasTesourariaUm(long valor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadeAcoesOrdinariasTesourariaUm(valor);
        }

        public void AtribuirQuantidadeAcoesPreferenciaisTesourariaUm(long valor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadeAcoesPreferenciaisTesourariaUm(valor);
        }

        public void AtribuirQuantidadeTotalAcoesTesourariaUm(long valor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirQuantidadeTotalAcoesTesourariaUm(valor);
        }

        /// <summary>
        /// Returns the long computed by _negocios. This class does no arithmetic, so the formula
        /// and any overflow handling live there.
        /// </summary>
        public long CalcularTotalCapitalUm()
        {
            using (new GerenciadorBD())
                return _negocios.CalcularTotalCapitalUm();
        }

        public long CalcularTotalTesourariaUm()
        {
            using (new GerenciadorBD())
                return _negocios.CalcularTotalTesourariaUm();
        }

        /// <summary>
        /// There are eighteen Retornar methods, each opening its own GerenciadorBD scope, so
        /// reading all of them creates eighteen scopes in turn. Renaming one is not caught by the
        /// compiler for callers that reach it by reflection.
        /// </summary>
        public long RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoDois()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoDois();
        }

        public long RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoTres()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoTres();
        }

        public long RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoUm()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoUm();
        }

        public long RetornarQuantidadeAcoesOrdinariasTesourariaDois()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesOrdinariasTesourariaDois();
        }

        public long RetornarQuantidadeAcoesOrdinariasTesourariaTres()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesOrdinariasTesourariaTres();
        }

        public long RetornarQuantidadeAcoesOrdinariasTesourariaUm()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesOrdinariasTesourariaUm();
        }

        public long RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoDois()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoDois();
        }

        public long RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoTres()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoTres();
        }

        public long RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm();
        }

        public long RetornarQuantidadeAcoesPreferenciaisTesourariaDois()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesPreferenciaisTesourariaDois();
        }

        public long RetornarQuantidadeAcoesPreferenciaisTesourariaTres()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesPreferenciaisTesourariaTres();
        }

        public long RetornarQuantidadeAcoesPreferenciaisTesourariaUm()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeAcoesPreferenciaisTesourariaUm();
        }

        public long RetornarQuantidadeTotalAcoesCapitalIntegralizadoDois()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeTotalAcoesCapitalIntegralizadoDois();
        }

        public long RetornarQuantidadeTotalAcoesCapitalIntegralizadoTres()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeTotalAcoesCapitalIntegralizadoTres();
        }

        public long RetornarQuantidadeTotalAcoesCapitalIntegralizadoUm()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeTotalAcoesCapitalIntegralizadoUm();
        }

        public long RetornarQuantidadeTotalAcoesTesourariaDois()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeTotalAcoesTesourariaDois();
        }

        public long RetornarQuantidadeTotalAcoesTesourariaTres()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeTotalAcoesTesourariaTres();
        }

        public long RetornarQuantidadeTotalAcoesTesourariaUm()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarQuantidadeTotalAcoesTesourariaUm();
        }

        /// <summary>
        /// These overrides of GerenciadorBase forward to the business object inside a GerenciadorBD
        /// scope. Unlike Salvar, none of them opens a TransactionScope here.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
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

        /// <summary>
        /// The Validador list comes straight from _negocios.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
