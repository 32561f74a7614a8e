/*
 * Wraps the business object for board, council and committee positions, opening a GerenciadorBD
 * session around each call that goes through to the data layer. The Atribuir and Retornar
 * pass-throughs work on the business object's in-memory state without a session. Salvar and
 * Atualizar also open a required TransactionScope inside the session and complete it only after
 * the business call returns. Listar, Selecionar and the lookup lists read inside a session with no
 * transaction. One business object, created in the constructor, is shared by every later call, so
 * state set by one call carries into the next.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;
using System.Collections;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Facade for board and committee positions; the Atribuir and Retornar methods read and write
    /// the position held by the business object without touching the database.
    /// </summary>
    public class CargoFuncaoMembrosDiretoriaConselhoComiteGerenciador : GerenciadorBase
    {
        #region "Construtor"

        /// <summary>
        /// Only the constructor assigns this field and nothing replaces it, so every member of this
        /// instance works against the same business object and whatever state it has built up.
        /// </summary>
        private CargoFuncaoMembrosDiretoriaConselhoComiteNegocios _cargoNegocios;

        #region " Propriedades públicas "

        /// <summary>
        /// This property is read-only here; the change flag can only be reset inside the business
        /// layer.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _cargoNegocios.HouveAlteracao; }
        }

        /// <summary>
        /// The screen sets this while it loads, which presumably keeps the initial fill from
        /// counting as an edit.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _cargoNegocios.CarregamentoInicial; }
            // The setter goes straight to the business object with no session, so it only changes
            // in-memory state.
            set { _cargoNegocios.CarregamentoInicial = value; }
        }

        public IList<DetalheDominio> ListaEleitoPeloControlador()
        {
            // The using disposes the session when the block ends, even if the business call
            // throws; the list to return is already built by then.
            using (new GerenciadorBD())
            {
                return _cargoNegocios.ListaEleitoPeloControlador();
            }
        }

        /// <summary>
        /// ListarMembros and ListarMembrosDiretoria are separate business calls returning the same
        /// element type; this facade adds nothing but the session around each.
        /// </summary>
        public List<MembrosDiretoriaConselhoComite> ListarMembros()
        {
            using (new GerenciadorBD())
            {
                return _cargoNegocios.ListarMembros();
            }
        }

        public List<DetalheDominio> ListarDiretoriasDominio()
        {
            using (new GerenciadorBD())
            {
                return _cargoNegocios.ListarDiretoriasDominio();
            }
        }

        public List<DiretoriaConselhoComite> ListarDiretoriasComites()
        {
            using (new GerenciadorBD())
            {
                return _cargoNegocios.ListarDiretoriasComites();
            }
        }

        public List<MembrosDiretoriaConselhoComite> ListarMembrosDiretoria()
        {
            using (new GerenciadorBD())
            {
                return _cargoNegocios.ListarMembrosDiretoria();
            }
        }
        #endregion





        /// <summary>
        /// The only constructor requires a document, so every instance is bound to one form.
        /// </summary>
        public CargoFuncaoMembrosDiretoriaConselhoComiteGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                // The document goes to the business constructor unchanged; this facade makes no
                // null check of its own.
                _cargoNegocios = new CargoFuncaoMembrosDiretoriaConselhoComiteNegocios(documento);
            }
        }

        #endregion

        /// <summary>
        /// This passes another document to the existing business object after construction, with no
        /// session open.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            _cargoNegocios.AtribuirDocumento(doc); 
        }

        public void AtribuirMembrosDiretoria(MembrosDiretoriaConselhoComite membro)
        {
            _cargoNegocios.AtribuirMembrosDiretoria(membro);
        }

        public void AtribuirDiretoriaComite(DiretoriaConselhoComite diretoria)
        {
            _cargoNegocios.AtribuirDiretoriaComite(diretoria); 
        }

        public void AtribuirDescricaoCargoFuncao(string descricaoCargo)
        {
            _cargoNegocios.AtribuirDescricaoCargoFuncao(descricaoCargo);
        }

        /// <summary>
        /// Both dates arrive as strings, while RetornarDataEleicaoDt and RetornarDataPosseDt hand
        /// back DateTime values, so any parsing happens beyond this facade.
        /// </summary>
        public void AtribuirDataEleicao(string dataEleicao)
        {
            _cargoNegocios.AtribuirDataEleicao(dataEleicao);
        }

        public void AtribuirDataPosse(string dataPosse)
        {
            _cargoNegocios.AtribuirDataPosse(dataPosse);
        }

        public void AtribuirPrazoMandato(string prazoMandato)
        {
            _cargoNegocios.AtribuirPrazoMandato(prazoMandato);
        }

        public void AtribuirEleitoPeloControlador(int eleitoPeloControlador)
        {
            _cargoNegocios.AtribuirEleitoPeloControlador(eleitoPeloControlador);
        }

        public void AtribuirIsCargoFuncaoExercidaPeloAdm(bool isCargoFuncaoExercidaPeloAdm)
        {
            _cargoNegocios.AtribuirIsCargoFuncaoExercidaPeloAdm(isCargoFuncaoExercidaPeloAdm);
        }

        /// <summary>
        /// The Retornar methods never open a session here, so they read back in-memory state held
        /// by the business object.
        /// </summary>
        public MembrosDiretoriaConselhoComite RetornarMembrosDiretoria()
        {
            return _cargoNegocios.RetornarMembrosDiretoria();
        }

        public DiretoriaConselhoComite RetornarDiretoriaComite()
        {
            return _cargoNegocios.RetornarDiretoriaComite();
        }

        public string RetornarDescricaoCargoFuncao()
        {
            return _cargoNegocios.RetornarDescricaoCargoFuncao();
        }

        public string RetornarDataEleicao()
        {
            return _cargoNegocios.RetornarDataEleicao();
        }

        public string RetornarDataPosse()
        {
            return _cargoNegocios.RetornarDataPosse();
        }

        public DateTime RetornarDataEleicaoDt()
        {
            return _cargoNegocios.RetornarDataEleicaoDt();
        }

        public DateTime RetornarDataPosseDt()
        {
            return _cargoNegocios.RetornarDataPosseDt();
        }

        public string RetonarPrazoMandato()
        {
            return _cargoNegocios.RetonarPrazoMandato();
        }

        public int RetornarEleitoPeloControlador()
        {
            return _cargoNegocios.RetornarEleitoPeloControlador();
        }

        public bool RetornarIsCargoFuncaoExercidaPeloAdm()
        {
            return _cargoNegocios.RetornarIsCargoFuncaoExercidaPeloAdm();
        }

        /// <summary>
        /// The given entity is copied into the business object's working state; nothing is saved
        /// yet.
        /// </summary>
        public void CopiarEntidade(Entidades.CargoFuncaoMembrosDiretoriaConselhoComite cargo)
        {
            _cargoNegocios.CopiarEntidade(cargo);
        }

        #region " Métodos Públicos - Ações "


        /// <summary>
        /// Each Salvar overload wraps its work in its own required transaction, so a failure
        /// partway through a list rolls back the whole list.
        /// </summary>
        public void Salvar(Entidades.CargoFuncaoMembrosDiretoriaConselhoComite cargo)
          {
            try
            {
                using (new GerenciadorBD())
                {
                    // With Required, the scope joins a transaction the caller already has open;
                    // then Complete only votes and the outer scope decides the commit. With none
                    // open, a new transaction commits when the scope is disposed after Complete.
                    using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // If this throws, Complete is skipped and the scope is disposed first,
                        // rolling the transaction back before the session closes.
                        _cargoNegocios.Salvar(cargo);
                        ts.Complete();
                    }
                }
            }
            catch (Exception)
            {

                // The bare throw rethrows the same exception with its original stack trace, so
                // callers see exactly what the business layer raised.
                throw;
            }
        }

        /// <summary>
        /// This overload saves the working state built up through the Atribuir methods.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // The order of session and scope matches the single-entity overload, so the
                    // transaction is begun and settled while the session is open.
                    using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _cargoNegocios.Salvar ();
                        ts.Complete();
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public void Salvar(List<Entidades.CargoFuncaoMembrosDiretoriaConselhoComite> lstCargo)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _cargoNegocios.Salvar(lstCargo);
                        ts.Complete();
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public List<Entidades.CargoFuncaoMembrosDiretoriaConselhoComite> Listar()
        {
            // Reads run inside a session but with no transaction scope.
            using (new GerenciadorBD())
            {
                // The cast assumes the business layer returns a List; any other IList
                // implementation would throw InvalidCastException.
                return (List<CargoFuncaoMembrosDiretoriaConselhoComite>)_cargoNegocios.Listar();
            }
        }

        /// <summary>
        /// Both the old and new values are passed in, presumably so the update can locate the
        /// stored row by the old key.
        /// </summary>
        public void Atualizar(Entidades.CargoFuncaoMembrosDiretoriaConselhoComite cargo, Entidades.CargoFuncaoMembrosDiretoriaConselhoComite cargoAnterior)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // Both entities go to the business layer in one call within one
                        // transaction, so whatever it writes commits or rolls back together.
                        _cargoNegocios.Atualizar(cargo, cargoAnterior);
                        ts.Complete();
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        public Entidades.CargoFuncaoMembrosDiretoriaConselhoComite Selecionar(int codCargo)
        {
            using (new GerenciadorBD())
            {
                // The code is forwarded unchanged; what comes back when no row matches is decided
                // by the business layer.
                return _cargoNegocios.Selecionar(codCargo);
            }
        }

        #endregion

        #region " Interface "

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // Export gets a session but no transaction, which fits an operation that writes a
                // file rather than rows.
                _cargoNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // Import has a session but no TransactionScope at this level, so its writes are
                // grouped into one unit only if the caller or the business layer opens a
                // transaction.
                return _cargoNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _cargoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // This form does not support the ITRDFP import variant: every call throws a plain
            // System.Exception, so callers must not send that import here.
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // The list of Validador entries is produced by the business layer inside a session
                // and is returned as is.
                return _cargoNegocios.VerificarErros();
            }
        }

        #endregion
    }
}
