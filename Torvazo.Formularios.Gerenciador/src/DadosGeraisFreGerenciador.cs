/*
 * Forwards every call to a DadosGeraisFreNegocios object built for one document number, opening a
 * new GerenciadorBD scope around each call, the constructor included. Each scope is disposed when
 * its call returns or throws. The business object is created once and kept, so codes set through
 * the two Atribuir methods stay on it for later Retornar and Salvar calls on the same instance.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class DadosGeraisFreGerenciador : GerenciadorBase
    {
        #region Atributos
        /// <summary>
        /// Assigned only in the constructor and never replaced, so every call on one manager
        /// instance works on the same business object and its state.
        /// </summary>
        private DadosGeraisFreNegocios _dadosGeraisFreNegocios;
        #endregion
        #region Construtor
        public DadosGeraisFreGerenciador(int numeroSequencialDocumento)
        {
            // The scope is disposed as soon as the business object is built, so it does not stay
            // open for the life of this manager.
            using (new GerenciadorBD())
            {
                _dadosGeraisFreNegocios = new DadosGeraisFreNegocios(numeroSequencialDocumento);
            }
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Passes the category code, information-type code and dictionary of financial-year dates
        /// through unchanged. The scope is the plain GerenciadorBD(), with no CommitTransaction
        /// call, unlike the parameterless Salvar of the DataUltimaInformacaoContabil and
        /// DatasExerciciosSociais managers.
        /// </summary>
        public void Salvar(int codigoCategoriaEmissor, int codigoTipoInformacaoFinanceira, Dictionary<int, DatasExerciciosSociais> lstDatasExerciciosSociais)
        {
            using (new GerenciadorBD())
            {
                _dadosGeraisFreNegocios.Salvar(codigoCategoriaEmissor, codigoTipoInformacaoFinanceira, lstDatasExerciciosSociais);
            }
        }
        /// <summary>
        /// Overload that takes an already filled entity instead of separate codes and dates.
        /// </summary>
        public void Salvar(DadosGeraisFre dadosGeraisFre)
        {
            using (new GerenciadorBD())
            {
                _dadosGeraisFreNegocios.Salvar(dadosGeraisFre);
            }
        }
        public void Atualizar(DadosGeraisFre dadosGeraisFre)
        {
            using (new GerenciadorBD())
            {
                _dadosGeraisFreNegocios.Atualizar(dadosGeraisFre);
            }
        }
        /// <summary>
        /// The return value is computed inside the scope, and the scope is disposed before the
        /// caller receives it.
        /// </summary>
        public DadosGeraisFre CarregarEntidade()
        {
            using (new GerenciadorBD())
            {
                return _dadosGeraisFreNegocios.CarregarEntidade();
            }
        }
        public IList<DetalheDominio> ListarCategoriaEmissor()
        {
            using (new GerenciadorBD())
            {
                return _dadosGeraisFreNegocios.ListarCategoriaEmissor();
            }
        }
        /// <summary>
        /// The public name is ListaInformacaoFinanceira, but the call goes to the business object's
        /// ListarTipoInformacaoFinanceira.
        /// </summary>
        public IList<DetalheDominio> ListaInformacaoFinanceira()
        {
            using (new GerenciadorBD())
            {
                return _dadosGeraisFreNegocios.ListarTipoInformacaoFinanceira();
            }
        }
        /// <summary>
        /// Codes arrive as strings and are passed on without any parsing here.
        /// </summary>
        public void AtribuirCodigoCategoriaEmissor(string codigo)
        {
            using (new GerenciadorBD())
            {
                _dadosGeraisFreNegocios.AtribuirCodigoCategoriaEmissor(codigo);
            }
        }
        public void AtribuirCodigoInformacaoFinanceira(string codigo)
        {
            using (new GerenciadorBD())
            {
                _dadosGeraisFreNegocios.AtribuirCodigoInformacaoFinanceira(codigo);
            }
        }
        /// <summary>
        /// Reads the code held by the shared business object, so it reflects that object's current
        /// state on this instance.
        /// </summary>
        public string RetornarCodigoCategoriaEmissor()
        {
            using (new GerenciadorBD())
            {
                return _dadosGeraisFreNegocios.RetornarCodigoCategoriaEmissor();
            }
        }

        public string RetornarCodigoInformacaoFinanceira()
        {
            using (new GerenciadorBD())
            {
                return _dadosGeraisFreNegocios.RetornarCodigoInformacaoFinanceira();
            }
        }
        #endregion
        #region Herdados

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
