/*
 * Wraps a DiretoriaConselhoComiteNegocios instance, built from a document in the single
 * constructor, and forwards each call to it inside a GerenciadorBD using block. The three Salvar
 * overloads also run the business save inside a TransactionScope that is completed only if the
 * save returns normally. If the save throws, the scope is disposed uncompleted, so its transaction
 * is rolled back, or an enclosing one is doomed. Atualizar and the other calls open no scope at
 * this layer, and the flag properties reach the business object without a GerenciadorBD.
 */
using System;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Overrides GerenciadorBase's XML members and VerificarErros, and otherwise exposes only the
    /// members below; no business interface is implemented.
    /// </summary>
    public class DiretoriaConselhoComiteGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Negocios Diretoria Conselho Comite Instanciada
        /// </summary>
        Torvazo.Formularios.Negocios.DiretoriaConselhoComiteNegocios _diretoriaNegocios;

        /// <summary>
        /// Verifica se foi realizado alteração na Diretoria Conselho Comite
        /// </summary>
        public bool IsHouveAlteracaoCampoChave
        {
            // Read-only here and read straight from the business object, with no GerenciadorBD.
            get
            {
                return this._diretoriaNegocios.IsHouveAlteracaoCampoChave;
            }
        }

        /// <summary>
        /// This class exposes only the getter, so the flag cannot be reset through this manager.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return this._diretoriaNegocios.HouveAlteracao;
            }
        }

        public bool CarregamentoInicial
        {
            get
            {
                return this._diretoriaNegocios.CarregamentoInicial;
            }
            // The setter writes the business flag directly, again without opening a GerenciadorBD.
            set
            {
                this._diretoriaNegocios.CarregamentoInicial = value;
            }
        }
        /// <summary>
        /// Diretoria Conselho Comite
        /// </summary>
        /// <param name="documento">documento</param>
        public DiretoriaConselhoComiteGerenciador(Torvazo.Formularios.Entidades.Documento documento)
        {
            // The whole Documento entity is handed to the business constructor. No null check is
            // made at this layer.
            using (new GerenciadorBD())
            {
                _diretoriaNegocios = new Torvazo.Formularios.Negocios.DiretoriaConselhoComiteNegocios(documento);
            }
        }

        /// <summary>
        /// Atribui Documento
        /// </summary>
        /// <param name="doc">doc</param>
        public void AtribuirDocumento(Torvazo.Formularios.Entidades.Documento doc)
        {
            using (new GerenciadorBD())
            {
                // A null document is skipped silently, leaving whatever document the business
                // object already has in place.
                if (doc != null)
                    this._diretoriaNegocios.AtribuirDocumento(doc);
            }
        }

        /// <summary>
        /// Atribui Cod Diretoria Conselho Comite
        /// </summary>
        /// <param name="cod">cod</param>
        public void AtribuirCodDiretoriaConselhoComite(int cod)
        {
            using (new GerenciadorBD())
            {
                this._diretoriaNegocios.AtribuirCodDiretoriaConselhoComite(cod);
            }
        }

        /// <summary>
        /// Atribui Status Companhia
        /// </summary>
        /// <param name="isDefinidoStatusCompanhia">isDefinidoStatusCompanhia</param>
        public void AtribuirStatusCompanhia(bool isDefinidoStatusCompanhia)
        {
            using (new GerenciadorBD())
            {
                this._diretoriaNegocios.AtribuirStatusCompanhia(isDefinidoStatusCompanhia);
            }
        }

        /// <summary>
        /// Retorna Cod Diretoria Conselho Comite
        /// </summary>
        public int RetornarCodDiretoriaConselhoComite()
        {
            using (new GerenciadorBD())
            {
                return this._diretoriaNegocios.RetornarCodDiretoriaConselhoComite();
            }
        }

        /// <summary>
        /// Retorna Status Companhia
        /// </summary>
        public bool RetornarStatusCompanhia()
        {
            using (new GerenciadorBD())
            {
                return this._diretoriaNegocios.RetornarStatusCompanhia();
            }
        }

        /// <summary>
        /// Copia Diretoria Conselho Comite
        /// </summary>
        /// <param name="diretoria">diretoria</param>
        public void CopiaDiretoria(Torvazo.Formularios.Entidades.DiretoriaConselhoComite diretoria)
        {
            using (new GerenciadorBD())
            {
                this._diretoriaNegocios.CopiaDiretoria(diretoria);
            }
        }

        /// <summary>
        /// Lista as Diretorias
        /// </summary>
        /// <returns>Retorna uma Lista de Detalhe Dominio</returns>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarDiretorias()
        {
            using (new GerenciadorBD())
            {
                return this._diretoriaNegocios.ListarDiretorias();
            }
        }

        /// <summary>
        /// Salva as Diretorias Conselho Comite
        /// </summary>
        /// <param name="lstDiretorias">lstDiretorias</param>
        public void Salvar(System.Collections.Generic.List<Torvazo.Formularios.Entidades.DiretoriaConselhoComite> lstDiretorias)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // TransactionScopeOption.Required joins an ambient transaction if the caller
                    // already has one, and otherwise starts a new one. Because the scope sits
                    // inside the GerenciadorBD block, it is disposed before the GerenciadorBD.
                    using (TransactionScope _transacao = new TransactionScope(TransactionScopeOption.Required))
                    {
                        this._diretoriaNegocios.Salvar(lstDiretorias);

                        // Efetiva os comandos do banco de dados
                        _transacao.Complete();
                    }
                }
            }
            catch (Exception)
            {
                // throw; rethrows the original exception with its stack trace. By this point the
                // scope has been disposed without Complete, so the transaction does not commit.
                throw;
            }
        }

        /// <summary>
        /// Salva Diretoria Conselho Comite
        /// </summary>
        /// <param name="diretoria">diretoria</param>
        public void Salvar(Torvazo.Formularios.Entidades.DiretoriaConselhoComite diretoria)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope _transacao = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // Same transaction pattern as the list overload, applied to a single
                        // entity.
                        this._diretoriaNegocios.Salvar(diretoria);

                        // Efetiva os comandos do banco de dados
                        _transacao.Complete();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva Diretoria Conselho Comite
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope _transacao = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // Passes nothing, so what is saved comes from the business object's own
                        // state. It still runs under the same completed-only-on-success scope.
                        this._diretoriaNegocios.Salvar();

                        // Efetiva os comandos do banco de dados
                        _transacao.Complete();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualizar Diretoria Conselho Comite
        /// </summary>
        /// <param name="diretoria">diretoria</param>
        /// <param name="diretoriaAnterior">diretoriaAnterior</param>
        public void Atualizar(Torvazo.Formularios.Entidades.DiretoriaConselhoComite diretoria, Torvazo.Formularios.Entidades.DiretoriaConselhoComite diretoriaAnterior)
        {
            using (new GerenciadorBD())
            {
                // Unlike Salvar, this opens no TransactionScope of its own. It runs within
                // whatever ambient transaction the caller has, if any.
                this._diretoriaNegocios.Atualizar(diretoria, diretoriaAnterior);
            }
        }

        /// <summary>
        /// Seleciona Diretoria Conselho Comite
        /// </summary>
        /// <param name="numeroDiretoriaConselhoComite">numeroDiretoriaConselhoComite</param>
        /// <returns>Retorna uma Diretoria Conselho Comite</returns>
        public Torvazo.Formularios.Entidades.DiretoriaConselhoComite Selecionar(int numeroDiretoriaConselhoComite)
        {
            using (new GerenciadorBD())
            {
                // Returns the business object's result for that number unchanged, including
                // whatever it returns when no entry matches.
                return this._diretoriaNegocios.Selecionar(numeroDiretoriaConselhoComite);
            }
        }

        /// <summary>
        /// Lista Diretoria Conselho Comite
        /// </summary>
        /// <returns>Retorna uma Lista de Diretoria Conselho Comite</returns>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DiretoriaConselhoComite> Listar()
        {
            using (new GerenciadorBD())
            {
                return this._diretoriaNegocios.Listar();
            }
        }

        /// <summary>
        /// Verificar Exite Constraint
        /// </summary>
        /// <returns>Retorna True ou False</returns>
        public bool VerificarExisteConstraint(int numeroPk)
        {
            using (new GerenciadorBD())
            {
                // Forwards the key and returns the business answer; this class does not query
                // anything itself.
                return _diretoriaNegocios.VerificarExisteConstraint(numeroPk);
            }
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // The path is forwarded and the business object does the export.
                this._diretoriaNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // The params array reaches the business method as one array with the same elements
                // in the same order.
                return this._diretoriaNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // The path and document number are forwarded unchanged, and the result comes back
                // as object.
                return this._diretoriaNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Returns the business object's Validador list unchanged.
                return this._diretoriaNegocios.VerificarErros();
            }
        }
    }
}
