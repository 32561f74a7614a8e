/*
 * Handles remuneration recognised to administrators by delegating to one
 * RemuneracaoReconhecidaAdministradoresNegocios, built from nothing or from a document sequence
 * number. The manager keeps no state of its own. The entity list, operation dictionary, Documento,
 * HouveAlteracao and CarregamentoInicial are read and replaced on the business object through
 * pass-through properties. Reads, deletions, reuse and XML calls run inside a plain GerenciadorBD
 * scope. Both Salvar overloads instead open GerenciadorBD(true) and call CommitTransaction only
 * after the business save returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Implements IRemuneracaoReconhecidaAdministradoresNegocios by forwarding each member, and
    /// overrides the XML and error-check members of GerenciadorBase.
    /// </summary>
    public class RemuneracaoReconhecidaAdministradoresGerenciador : GerenciadorBase, IRemuneracaoReconhecidaAdministradoresNegocios
    {
        #region " Atributos "
            /// <summary>
            /// Every member of this class goes through this object, and each constructor assigns it
            /// inside a GerenciadorBD scope.
            /// </summary>
            private RemuneracaoReconhecidaAdministradoresNegocios _remuneracaoReconhecidaAdministradoresNegocios;
        #endregion

        #region " Construtores "
            /// <summary>
            /// Metodo construtor da classe
            /// </summary>
            public RemuneracaoReconhecidaAdministradoresGerenciador()
            {
                using (new GerenciadorBD())
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNegocios();
                }
            }

            /// <summary>
            /// Construtor com sequencial
            /// </summary>
            /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
            public RemuneracaoReconhecidaAdministradoresGerenciador(long numeroSequencialDocumento)
            {
                // Passes the sequence number straight to the business constructor; zero or
                // negative values are not checked here.
                using (new GerenciadorBD())
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNegocios(numeroSequencialDocumento);
                }
            }

            /// <summary>
            /// Reads NumeroSequencialDocumento from the document, so a null documento throws
            /// NullReferenceException inside the using block. The block still disposes the
            /// GerenciadorBD.
            /// </summary>
            public RemuneracaoReconhecidaAdministradoresGerenciador(Documento documento)
            {
                using (new GerenciadorBD())
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNegocios(documento.NumeroSequencialDocumento);
                }
            }
        #endregion

        #region " Propriedades(GET/SET) "
            /// <summary>
            /// Propriedade para marcar primeiro carregamento
            /// </summary>
            public bool CarregamentoInicial
            {
                // Get and set forward to the business object with no GerenciadorBD scope.
                get { return this._remuneracaoReconhecidaAdministradoresNegocios.CarregamentoInicial; }
                set { this._remuneracaoReconhecidaAdministradoresNegocios.CarregamentoInicial = value; }
            }

            /// <summary>
            /// Proprieadde dicionairo de operacoes
            /// </summary>
            public NegociosBase.DicionarioOperacao<RemuneracaoReconhecidaAdministradores> DicionarioOperacao
            {
                // The dictionary is held only by the business object. This property reads and
                // replaces it there, with no GerenciadorBD scope.
                get { return this._remuneracaoReconhecidaAdministradoresNegocios.DicionarioOperacao; }
                set { this._remuneracaoReconhecidaAdministradoresNegocios.DicionarioOperacao = value; }
            }

            /// <summary>
            /// Propriedade de documento
            /// </summary>
            public Documento Documento
            {
                // No setter is exposed, so the document can only be changed through the business
                // object itself.
                get { return this._remuneracaoReconhecidaAdministradoresNegocios.Documento; }
            }

            /// <summary>
            /// Propriedade para flag de alteração na tela
            /// </summary>
            public bool HouveAlteracao
            {
                get { return this._remuneracaoReconhecidaAdministradoresNegocios.HouveAlteracao; }
                set { this._remuneracaoReconhecidaAdministradoresNegocios.HouveAlteracao = value; }
            }

            /// <summary>
            /// Lista da entidade
            /// </summary>
            public BindingList<RemuneracaoReconhecidaAdministradores> ListaEntidade
            {
                // The BindingList lives on the business object, and assigning here replaces it
                // there.
                get { return this._remuneracaoReconhecidaAdministradoresNegocios.ListaEntidade; }
                set { this._remuneracaoReconhecidaAdministradoresNegocios.ListaEntidade = value; }
            }
        #endregion

        #region " Métodos "
            /// <summary>
            /// Retonar uma lista de Orgãos de Administracao
            /// </summary>
            public List<DetalheDominio> ListarOrgaoAdministracao()
            {
                using (new GerenciadorBD())
                {
                    return this._remuneracaoReconhecidaAdministradoresNegocios.ListarOrgaoAdministracao();
                }
            }

            /// <summary>
            /// Retorna uma lista de entidade da Remuneração Reconhecida dos Administradores
            /// </summary>
            /// <returns>Lista com a entidade da remuneração reconhecida dos administradores</returns>
            public BindingList<RemuneracaoReconhecidaAdministradores> Listar()
            {
                using (new GerenciadorBD())
                {
                    return this._remuneracaoReconhecidaAdministradoresNegocios.Listar();
                }
            }

            /// <summary>
            /// Processo para reutilizar o formudário do Demonstrativo referente às
            /// de remuneração reconadas aos admiministradores
            /// </summary>
            /// <param name="numeroSequencialDocumentoNovo">Número sequencial do documento novo</param>
            /// <param name="numeroSequencialDocumentoAntigo">Número sequencial do documento antigo</param>
            public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
            {
                // Arguments are forwarded in the order received, new document first and old
                // second, so callers must not swap them.
                using (new GerenciadorBD())
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
                }
            }
        
            /// <summary>
            /// Rotina que salva os itens da entidade de Remuneração Reconhecida a
            ///  Administradores
            /// </summary>
            /// <param name="entidades">Lista de entidande de remuneração reconhecida a 
            /// administradores</param>
            public void Salvar(List<RemuneracaoReconhecidaAdministradores> entidades)
            {
                // GerenciadorBD(true) is paired with CommitTransaction. The commit runs only if
                // Salvar returns normally. If Salvar throws, the using block disposes the
                // GerenciadorBD without reaching CommitTransaction.
                using (GerenciadorBD dataBase = new GerenciadorBD(true))
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios.Salvar(entidades);
                    dataBase.CommitTransaction();
                }
            }

            /// <summary>
            /// Método responsavél por salvar os dados da remunercao reconhecida do administrador
            /// </summary>
            public void Salvar()
            {
                // Same pattern for the save that takes no argument, so what gets saved is decided
                // by the business object's current state.
                using (GerenciadorBD dataBase = new GerenciadorBD(true))
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios.Salvar();
                    dataBase.CommitTransaction();
                }
            }

            /// <summary>
            /// Métdo responsável por excluir um item da lista
            /// </summary>
            /// <param name="item">Item a ser excluido</param>
            public void ExcluirItemLista(RemuneracaoReconhecidaAdministradores item)
            {
                // Removing one item runs in a plain GerenciadorBD scope with no CommitTransaction
                // call, unlike the Salvar overloads.
                using (new GerenciadorBD())
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios.ExcluirItemLista(item);
                }
            }

            public override void ExportarXml(string caminhoArquivo)
            {
                using (new GerenciadorBD())
                {
                    this._remuneracaoReconhecidaAdministradoresNegocios.ExportarXml(caminhoArquivo);
                }
            }

            /// <summary>
            /// The params array is passed on as a single array, so the business ImportarXml
            /// receives exactly the elements the caller supplied.
            /// </summary>
            public override object ImportarXml(string caminhoArquivo, params object[] parametros)
            {
                using (new GerenciadorBD())
                {
                    return this._remuneracaoReconhecidaAdministradoresNegocios.ImportarXml(caminhoArquivo, parametros);
                }
            }

            public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
            {
                using (new GerenciadorBD())
                {
                    return this._remuneracaoReconhecidaAdministradoresNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
                }
            }

            public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
            {
                throw new System.Exception("The method or operation is not implemented.");
            }

            /// <summary>
            /// Returns the business layer's Validador list unchanged.
            /// </summary>
            public override IList<Validador> VerificarErros()
            {
                using (new GerenciadorBD())
                {
                    return this._remuneracaoReconhecidaAdministradoresNegocios.VerificarErros();
                }
            }
        #endregion
    }
}
