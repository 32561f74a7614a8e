/*
 * Front end for the debts form that forwards each call to one DividasNegocios instance. State set
 * through the Atribuir* and SelecionarPorExercicioSocial calls is read back by the Retornar*
 * calls. Unlike the other managers here, it has no base class. Only the constructors, the
 * currency-scale lookup, the domain and list queries, XML transfer and Salvar wrap their work in a
 * GerenciadorBD; the attribute setters and getters call the business object directly. Salvar is
 * the only member that opens a GerenciadorBD with usarTransacao true and commits it.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System.Collections.Generic;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;

    public class DividasGerenciador
    {

        /// <summary>
        /// Set by whichever constructor runs and shared by every member below.
        /// </summary>
        private DividasNegocios _dividasNegocio;

        public DividasGerenciador()
        {
            using(new GerenciadorBD())
            {
                _dividasNegocio = new DividasNegocios ();
            }
        }

        public DividasGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _dividasNegocio = new DividasNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Only documento.NumeroSequencialDocumento is used, so a null documento throws
        /// NullReferenceException before any business object is built.
        /// </summary>
        public DividasGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _dividasNegocio = new DividasNegocios(documento.NumeroSequencialDocumento);
            }
        }

        #region escala

        public string RecuperarEscalaMoeda()
        {
            using (new GerenciadorBD())
            {              
                return _dividasNegocio.RecuperarEscalaMoeda();
            }
        }
        #endregion

        /// <summary>
        /// Runs with no GerenciadorBD around it, like the row, value and selection members that
        /// follow; these act only on the business object.
        /// </summary>
        public void AdicionarDividaListaPorExercicioSocial()
        {
            _dividasNegocio.AdicionarDividaListaPorExercicioSocial();
        }

        public void AtribuirLinhaSelecionada(int _linhaSelecionada)
        {
            _dividasNegocio.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        public void AtribuirValorDividaInferiorAUmAno(string valor)
        {
            _dividasNegocio.AtribuirValorDividaInferiorAUmAno(valor);
        }

        public void AtribuirValorDividaSuperiorACincoAnos(string valor)
        {
            _dividasNegocio.AtribuirValorDividaSuperiorACincoAnos(valor);
        }

        public void AtribuirValorDividaTresACincoAnos(string valor)
        {
           _dividasNegocio.AtribuirValorDividaTresACincoAnos(valor);
        }

        public void AtribuirValorDividaUmATresAnos(string valor)
        {
            _dividasNegocio.AtribuirValorDividaUmATresAnos(valor);
        }

        /// <summary>
        /// Unlike the string overload of the same name, this one passes both flags to
        /// AtualizarPendenciaDocumento and assigns no debt value.
        /// </summary>
        public void AtribuirValorDividaUmATresAnos(bool pendente, bool arquivoValido)
        {
            _dividasNegocio.AtualizarPendenciaDocumento(pendente, arquivoValido);
        }

        public void ExcluirDividaSelecionadaListaPorExercicioSocial()
        {
            _dividasNegocio.ExcluirDividaSelecionadaListaPorExercicioSocial();
        }

        public List<Divida> RetornarListaPorExercicioSocialSelecionado()
        {
            return _dividasNegocio.RetornarListaPorExercicioSocialSelecionado();
        }

        public string RetornarValorDividaInferiorAUmAno()
        {
            return _dividasNegocio.RetornarValorDividaInferiorAUmAno();
        }

        public string RetornarValorDividaSuperiorACincoAnos()
        {
            return _dividasNegocio.RetornarValorDividaSuperiorACincoAnos();
        }

        public string RetornarValorDividaTresACincoAnos()
        {
            return _dividasNegocio.RetornarValorDividaTresACincoAnos();
        }

        public string RetornarValorDividaUmATresAnos()
        {
            return _dividasNegocio.RetornarValorDividaUmATresAnos();
        }

        /// <summary>
        /// GerenciadorBD(true) passes usarTransacao true to the base. CommitTransaction runs only
        /// after _dividasNegocio.Salvar returns. If saving throws, the commit is skipped and the
        /// using block still disposes the GerenciadorBD.
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _dividasNegocio.Salvar();
                gerenciadorBD.CommitTransaction();
            }
        }

        public void SelecionarPorExercicioSocial(DatasExerciciosSociais exercicioSocial)
        {
            _dividasNegocio.SelecionarPorExercicioSocial(exercicioSocial);
        }

        #region "Comuns"

        public Documento RetornarNumeroSequencial()
        {
            return _dividasNegocio.RetornarNumeroSequencial();
        }

        public void AtribuirObservacaoDividas(string observacao)
        {
            _dividasNegocio.AtribuirObservacaoDivida(observacao);
        }

        public string RetornarObservacaoDividas()
        {
            return _dividasNegocio.RetornarObservacaoDivida();
        }

        /// <summary>
        /// Read straight from the business object with no local copy, unlike
        /// JornaisPublicacoesGerenciador, which keeps its own flag.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _dividasNegocio.HouveAlteracao; }
        }

        /// <summary>
        /// Write-only here; the value is handed to the business object at once.
        /// </summary>
        public bool CarregamentoInicial
        {
            set { _dividasNegocio.CarregamentoInicial = value; }
        }

        /// <summary>
        /// From here on, the domain and listing members go back to wrapping each call in a
        /// GerenciadorBD.
        /// </summary>
        public void AtribuirCodigoTipoDivida(DetalheDominio valor)
        {
            using (new GerenciadorBD())
            {
                _dividasNegocio.AtribuirCodigoTipoDivida(valor);
            }
        }

        public DetalheDominio RetornarCodigoTipoDivida()
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.RetornarCodigoTipoDivida();
            }
        }

        public DatasExerciciosSociais RetornaRExercicioSocial()
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.RetornarExercicioSocial();
            }
        }

        public IList<Divida> ListarDividas()
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.ListarDividas();
            }
        }

        public List<Divida> ListarTodasDividas()
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.ListarTodasDividas();
            }
        }

        public System.ComponentModel.BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.ListarDatasExerciciosSociais();
            }
        }

        public List<DetalheDominio> ListarTipoDivida()
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.ListarTipoDivida();
            }
        }

        #endregion

        #region "Metodos Anonimos da classe base"


        /// <summary>
        /// Plain public methods, not overrides: this class has no base type despite the region
        /// name.
        /// </summary>
        public void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _dividasNegocio.ExportarXml(caminhoArquivo);
            }
        }

        public object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _dividasNegocio.ImportarXml(caminhoArquivo, parametros);
            }
        }
        #endregion
    }
}
