/*
 * Business rules for securities-trading records of linked persons: each write is sent to a
 * data-access object inside a TransactionScope, and each read is scoped to the document given to
 * the constructor. The data-access object is built once per instance from the inherited Database
 * and the signature constant. Saving also updates the document's pending status in the same
 * transaction, so the record and the status commit or roll back together.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using System.Transactions;
using System;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe que contém todos os métodos da regra de negócio de NegociacaoValoresImobiliariosPessoasVinculadas
    /// </summary>
    public class NegociacaoValoresImobiliariosPessoasVinculadasNegocios : NegociosBase
    {

        #region "Constantes"

        /// <summary>
        /// Passed unchanged, with Database, to the data-access constructor.
        /// </summary>
        private const string ASSINATURA = "1D0041EA-7566-4c23-9AA4-E25D1BC94825";
        private const string NOME_ARQUIVO_XML = "NegociacaoValoresImobiliariosPessoasVinculadas.xml";

        #endregion

        #region Atributos

        /// <summary>
        /// Created once in the constructor; every operation below delegates to it.
        /// </summary>
        private NegociacaoValoresImobiliariosPessoasVinculadasDados _negociacaoValoresImobiliariosPessoasVinculadasDados;

        /// <summary>
        /// Set once in the constructor and passed to Selecionar and Listar, so reads only cover
        /// this document; Salvar instead takes the document number from the entity it receives.
        /// </summary>
        private Documento _documento;

        private List<NegociacaoValoresImobiliariosPessoasVinculadas> _lsNegociacaoValoresImobiliariosPessoasVinculadas;

        #endregion

        #region Construtor

        public NegociacaoValoresImobiliariosPessoasVinculadasNegocios(Documento documento)
        {
            _documento = documento;
            _negociacaoValoresImobiliariosPessoasVinculadasDados = new NegociacaoValoresImobiliariosPessoasVinculadasDados(Database, ASSINATURA);
        }

        #endregion

        #region "Métodos"

        public void Atualizar(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
        {
            // Required joins the caller's ambient transaction if there is one and otherwise starts
            // a new one, so the update commits only when the outermost scope completes.
            using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
            {
                _negociacaoValoresImobiliariosPessoasVinculadasDados.Atualizar(negociacaoValoresImobiliariosPessoasVinculadas);
                // If Atualizar throws, this call is skipped and disposing the scope rolls the
                // update back.
                t.Complete();
            }

        }

        public void Excluir(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
        {
            // A null entity is ignored silently: no transaction is opened and nothing is deleted.
            if (negociacaoValoresImobiliariosPessoasVinculadas != null)
            {
                using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
                {
                    _negociacaoValoresImobiliariosPessoasVinculadasDados.Excluir(negociacaoValoresImobiliariosPessoasVinculadas);
                    t.Complete();
                }
            }
        }

        public void Salvar(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
        {
            using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
            {
                _negociacaoValoresImobiliariosPessoasVinculadasDados.Salvar(negociacaoValoresImobiliariosPessoasVinculadas);
                // Runs inside the same scope as the save, so a failure here also rolls back the
                // saved record; the entity must carry a non-null Documento, because its sequential
                // number is read here.
                AtualizarPendenciaDocumento(true, false, negociacaoValoresImobiliariosPessoasVinculadas.Documento.NumeroSequencialDocumento);
                t.Complete();
            }
        }

        public NegociacaoValoresImobiliariosPessoasVinculadas Selecionar(int numeroIdentificadorNegociacaoValoresImobiliarios, int numeroCargoFuncaoPessoaVinculada, Boolean Agregado)
        {
            // Only the two identifiers and the stored document reach the data layer.
            return _negociacaoValoresImobiliariosPessoasVinculadasDados.Selecionar(_documento, numeroIdentificadorNegociacaoValoresImobiliarios, numeroCargoFuncaoPessoaVinculada);
        }

        public IList<NegociacaoValoresImobiliariosPessoasVinculadas> Listar(int numeroIdentificadorNegociacaoValoresImobiliarios)
        {
            // Lists the records under this negotiation identifier that belong to the document
            // stored at construction.
            return _negociacaoValoresImobiliariosPessoasVinculadasDados.Listar(_documento, numeroIdentificadorNegociacaoValoresImobiliarios);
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

        #endregion

    }
}
