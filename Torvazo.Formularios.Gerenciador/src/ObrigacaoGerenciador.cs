using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Facade over ObrigacaoNegocios that opens a database session around calls that may reach the
    /// database and leaves purely in-memory getters and setters without one. Unlike the other
    /// managers here it does not derive from GerenciadorBase.
    /// </summary>
    public class ObrigacaoGerenciador
    {
        private ObrigacaoNegocios _obrigacaoNegocio;

        /// <summary>
        /// Construtor
        /// </summary>
        public ObrigacaoGerenciador()
        {
            // The business object is built inside a session because its constructor may load data.
            // The session is disposed as soon as construction ends, so later calls must open their
            // own.
            using (new GerenciadorBD())
                _obrigacaoNegocio = new ObrigacaoNegocios();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public ObrigacaoGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _obrigacaoNegocio = new ObrigacaoNegocios(numeroSequencialDocumento);
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public ObrigacaoGerenciador(Documento documento)
        {
            // Only the document's sequence number is passed on, so this behaves like the numeric
            // overload. A null documento throws before any session is opened.
            using (new GerenciadorBD())
                _obrigacaoNegocio = new ObrigacaoNegocios(documento.NumeroSequencialDocumento);
        }

        #region [ Membros de ObrigaçãoGerencia ]

        public bool HouveAlteracao
        {
            // Read straight from the business object without a session, so it reflects in-memory
            // edits not yet saved.
            get { return _obrigacaoNegocio.HouveAlteracao; }
        }

        /// <summary>
        /// Listar todos os dominios de tipo de obrigacao
        /// </summary>
        /// <returns>Retorna uma lista de DetalheDominio</returns>
        public List<DetalheDominio> ListarTipoObrigacao()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.ListarTipoObrigacao();
        }

        /// <summary>
        /// Listar todos os dominios de tipo de garantia
        /// </summary>
        /// <returns>Returna uma lista de DetalheDominio</returns>
        public List<DetalheDominio> ListarTipoGarantias()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.ListarTipoGarantias();
        }

        /// <summary>
        /// Retorna o código da dívida atual.
        /// </summary>
        public DetalheDominio RetornarCodigoTipoObrigacao()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.RetornarCodigoTipoObrigacao();
        }

        /// <summary>
        /// Retorna o código da garantia atual.
        /// </summary>
        public DetalheDominio RetornarCodigoTipoGarantia()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.RetornarCodigoTipoGarantia();
        }

        /// <summary>
        /// No session is opened here, so this returns the value already held in memory rather than
        /// reloading it.
        /// </summary>
        public string RetornarObservacaoObrigacao()
        {
            return _obrigacaoNegocio.RetornarObservacaoDivida();
        }

        /// <summary>
        /// Método que chama o metado SelecionarPorExercicioSocial do nogócio.
        /// </summary>
        /// <param name="exercicioSocial">Exercicio social selecionado</param>
        public void SelecionarPorExercicioSocial(DatasExerciciosSociais exercicioSocial)
        {
            // Sets which fiscal year the list and selected-row calls below work on. Call it before
            // RetornarListaPorExercicioSocialSelecionado.
            _obrigacaoNegocio.SelecionarPorExercicioSocial(exercicioSocial);
        }

        /// <summary>
        /// Método que retorna a lista por exercicio social.
        /// </summary>      
        public List<Divida> RetornarListaPorExercicioSocialSelecionado()
        {
            return _obrigacaoNegocio.RetornarListaPorExercicioSocialSelecionado();
        }
        
        /// <summary>
        /// Método que chama o método AtribuirLinhaSelecionada da regra de negócio ObrigacaoNegocios
        /// </summary>
        public void AtribuirLinhaSelecionada(int _linhaSelecionada)
        {
            // The selected-row index is held by the business object, and the exclude call later
            // acts on it. Set it before calling
            // ExcluirObrigacaoSelecionadaListaPorExercicioSocial.
            _obrigacaoNegocio.AtribuirLinhaSelecionada(_linhaSelecionada);
        }

        /// <summary>
        /// The four maturity-band values (under one year, one to three, three to five, over five)
        /// are passed as strings in both directions. Any parsing or formatting belongs to the
        /// business layer.
        /// </summary>
        public string RetornarValorObrigacaoInferiorAUmAno()
        {
            return _obrigacaoNegocio.RetornarValorObrigacaoInferiorAUmAno();
        }

        public string RetornarValorObrigacaoUmATresAnos()
        {
            return _obrigacaoNegocio.RetornarValorObrigacaoUmATresAnos();
        }

        public string RetornarValorObrigacaoTresACincoAnos()
        {
            return _obrigacaoNegocio.RetornarValorObrigacaoTresACincoAnos();
        }

        public string RetornarValorObrigacaoSuperiorACincoAnos()
        {
            return _obrigacaoNegocio.RetornarValorObrigacaoSuperiorACincoAnos();
        }

        /// <summary>
        /// Método que chama o método ListarDatasExerciciosSociais da classe de negócio.
        /// </summary>
        /// <returns>Retorna lista das datas dos exercicios sociais</returns>
        public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.ListarDatasExerciciosSociais();
        }

        public void AtribuirCodigoTipoObrigacao(DetalheDominio codigoOpcao)
        {
            using (new GerenciadorBD())
                _obrigacaoNegocio.AtribuirCodigoTipoObrigacao(codigoOpcao);
        }

        /// <summary>
        /// Método que exclui a obrigação da lista selecionada.
        /// </summary>
        public void ExcluirObrigacaoSelecionadaListaPorExercicioSocial()
        {
            // Opens a plain session with no commit, so this only changes the in-memory list.
            // Nothing reaches the database until Salvar runs.
            using (new GerenciadorBD())
                _obrigacaoNegocio.ExcluirObrigacaoSelecionadaListaPorExercicioSocial();
        }

        /// <summary>
        /// Método que adiciona a obrigação atual à lista do exercício social.
        /// </summary>
        public void AdicionarObrigacaoListaPorExercicioSocial()
        {
            // Same as exclusion: this works on the in-memory list for the selected fiscal year and
            // is persisted only by Salvar.
            using (new GerenciadorBD())
                _obrigacaoNegocio.AdicionarObrigacaoListaPorExercicioSocial();
        }

        public void AtribuirObservacaoObrigacao(string observacao)
        {
            _obrigacaoNegocio.AtribuirObservacaoDivida(observacao);
        }

        public void AtribuirValorObrigacaoInferiorAUmAno(string valor)
        {
            _obrigacaoNegocio.AtribuirValorObrigacaoInferiorAUmAno(valor);
        }

        public void AtribuirValorObrigacaoUmATresAnos(string valor)
        {
            _obrigacaoNegocio.AtribuirValorObrigacaoUmATresAnos(valor);
        }

        public void AtribuirValorObrigacaoTresACincoAnos(string valor)
        {
            _obrigacaoNegocio.AtribuirValorObrigacaoTresACincoAnos(valor);
        }

        public void AtribuirValorObrigacaoSuperiorACincoAnos(string valor)
        {
            _obrigacaoNegocio.AtribuirValorObrigacaoSuperiorACincoAnos(valor);
        }

        /// <summary>
        /// Método que chama o método AtribuirCodigoTipoGarantia da regra de negócio ObrigacaoNegocio
        /// </summary>
        /// <param name="codigoOpcao">DetalheDominio que contém os dados.</param>
        public void AtribuirCodigoTipoGarantia(DetalheDominio codigoOpcao)
        {
            using (new GerenciadorBD())
                _obrigacaoNegocio.AtribuirCodigoTipoGarantia(codigoOpcao);
        }

        /// <summary>
        /// Método que chama o método AtribuirOutrasGarantiasPrivilegios da regra de negócio ObrigacaoNegocio.
        /// </summary>
        /// <param name="valor">String com a informação de garantias.</param>
        public void AtribuirOutrasGarantiasPrivilegios(string valor)
        {
            _obrigacaoNegocio.AtribuirOutrasGarantiasPrivilegios(valor);
        }

        /// <summary>
        /// Método que chama o método RetornarGarantiasPrivilegios da regra de negócio ObrigacaoNegocio.
        /// </summary>
        public string RetornarGarantiasPrivilegios()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.RetornarGarantiasPrivilegios();
        }

        /// <summary>
        /// The only method in this class that opens a transactional session. The commit runs only
        /// if Salvar returns without throwing; if it throws, disposal ends the session without
        /// committing.
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _obrigacaoNegocio.Salvar();
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Método de exportar Xml da regra de negócio ObrigacaoNegocio
        /// </summary>
        public void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _obrigacaoNegocio.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Método de importar Xml da regra de negócio ObrigacaoNegocio
        /// </summary>
        public object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The params array is forwarded unchanged, so its meaning and order are defined by the
            // business layer.
            using (new GerenciadorBD())
                return _obrigacaoNegocio.ImportarXml(caminhoArquivo, parametros);
        }

        /// <summary>
        /// Método de Importar Quadro da regra de negócio ObrigacaoNegocio
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo Xml que será importado</param>
        public object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocumento);
        }

        /// <summary>
        /// Método que retorna a lista de dividas.
        /// </summary>
        public IList<Divida> ListarObrigacao()
        {
            using (new GerenciadorBD())
                return _obrigacaoNegocio.ListarObrigacao();
        }

        #endregion
    }
}
