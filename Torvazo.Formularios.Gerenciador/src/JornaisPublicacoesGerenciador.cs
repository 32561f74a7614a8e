/*
 * Manager for the newspaper publications form. It holds one JornaisPublicacoesNegocios and
 * forwards each entity attribute, list operation, save and XML transfer to it, mostly inside a
 * using block over a new GerenciadorBD. Unlike the other managers, it keeps its own HouveAlteracao
 * and CarregamentoInicial flags. HouveAlteracao is refreshed from the business object only when
 * the fiscal year is assigned; CarregamentoInicial is stored here alone and never passed on.
 * Salvar adds a System.Transactions scope around the business save, so the scope is completed only
 * when the save returns normally.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class JornaisPublicacoesGerenciador : GerenciadorBase
    {
        private JornaisPublicacoesNegocios _jornaisPublicacoesNegocios;
        /// <summary>
        /// Changed only by AtribuirNumeroExercicioSocial or by a caller through the setter; the
        /// other Atribuir* calls leave it as it was.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Kept only in this class; no member passes it to JornaisPublicacoesNegocios.
        /// </summary>
        private bool _carregamentoInicial = false;
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            set
            {
                _houveAlteracao = value;
            }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        /// <summary>
        /// The only constructor that builds the business object without a GerenciadorBD around it.
        /// </summary>
        public JornaisPublicacoesGerenciador()
        {
            _jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios();
        }

        public JornaisPublicacoesGerenciador(int numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// All four keys are forwarded unchanged; Selecionar below takes the last three of them as
        /// its lookup keys.
        /// </summary>
        public JornaisPublicacoesGerenciador(int numeroSequencialDocumento, int numeroExercicioSocial, int codigoPublicacao, int numeroSequencialJornal)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios(numeroSequencialDocumento, numeroExercicioSocial, codigoPublicacao, numeroSequencialJornal);
            }
        }

        /// <summary>
        /// Only documento.NumeroSequencialDocumento is used, so a null documento throws
        /// NullReferenceException before the business object exists.
        /// </summary>
        public JornaisPublicacoesGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios(documento.NumeroSequencialDocumento);
            }
        }

        #region Entidade

        public void AtribuirNumeroExercicioSocial(DatasExerciciosSociais datasExerciciosSociais)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AtribuirNumeroExercicioSocial(datasExerciciosSociais);
                // Copied right after the assignment, so the flag holds whatever HouveAlteracao the
                // business object reports once this fiscal year is set.
                HouveAlteracao = _jornaisPublicacoesNegocios.HouveAlteracao;
            }
        }

        /// <summary>
        /// The date arrives as a string, and any parsing or format rule is left to the business
        /// layer.
        /// </summary>
        public void AtribuirDataPublicacao(string dataPublicacao)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AtribuirDataPublicacao(dataPublicacao);
            }
        }

        public void AtribuirCodigoTipoPublicacao(DetalheDominio codigo)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AtribuirCodigoTipoPublicacao(codigo);
            }
        }

        public void AtribuirJornal(Jornal jornal)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AtribuirJornal(jornal);
            }
        }

        public void AtribuirEstado(Estado estado)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AtribuirEstado(estado);
            }
        }

        public int RetornarNumeroExercicioSocial()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.RetornarNumeroExercicioSocial();
            }
        }

        public DetalheDominio RetornarCodigoTipoPublicacao()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.RetornarCodigoTipoPublicacao();
            }
        }

        public System.DateTime RetornarDataPublicacao()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.RetornarDataPublicacao();
            }
        }
        #endregion
        #region comuns

        public void AdicionarNaLista()
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AdicionarNaLista();
            }
        }

        /// <summary>
        /// Forwards the load; the list it fills is read afterwards through RetornarLista.
        /// </summary>
        public void CarregarLista()
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.CarregarLista();
            }
        }

        /// <summary>
        /// linhaSelecionada is forwarded unchanged; no bounds check is made here.
        /// </summary>
        public void RemoverNaLista(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.RemoverNaLista(linhaSelecionada);
            }
        }

        public List<JornaisPublicacoes> RetornarLista()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.RetornarLista();
            }
        }

        /// <summary>
        /// Stores the selected row in the business object; nothing is checked or kept in this
        /// class.
        /// </summary>
        public void AtribuirLinhaSelecionada(int valor)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.AtribuirLinhaSelecionada(valor);
            }
        }

        public bool VerificaExistenciaRegistro()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.VerificaExistenciaRegistro();
            }
        }

        public JornaisPublicacoes RetornarJornaisPublicacoesPreenchida()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.RetornarJornaisPublicacoesPreenchida();
            }
        }

        /// <summary>
        /// Wraps the save in a TransactionScope inside a GerenciadorBD and passes any failure up
        /// unchanged.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // TransactionScopeOption.Required joins an ambient transaction if there is
                    // one, or else starts a new one. The scope is created after the GerenciadorBD
                    // and disposed before it, because the using blocks are nested.
                    using (System.Transactions.TransactionScope transacao = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required))
                    {
                        _jornaisPublicacoesNegocios.Salvar();
                        // Reached only when Salvar returns normally; disposing the scope without
                        // Complete aborts the transaction.
                        transacao.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Looks up one record by fiscal year, publication code and numeroSequencialJornak, the
        /// same keys the four-argument constructor takes after the document number.
        /// </summary>
        public JornaisPublicacoes Selecionar(int numeroExercicioSocial, int codigoPublicacao, int numeroSequencialJornak)
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.Selecionar(numeroExercicioSocial, codigoPublicacao, numeroSequencialJornak);
            }
        }

        public List<JornaisPublicacoes> Listar()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.Listar();
            }
        }

        public IList<DetalheDominio> ListarDominioTipoPublicacao()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.ListarDominioTipoPublicacao();
            }
        }
        #endregion
        #region "Metodos Anonimos da classe base"
        /// <summary>
        /// These overrides follow the same pattern as the other members: each forwards to the
        /// business object inside a GerenciadorBD.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _jornaisPublicacoesNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }


        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's Validador list with nothing added or removed.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _jornaisPublicacoesNegocios.VerificarErros();
            }
        }
        #endregion
    }
}
