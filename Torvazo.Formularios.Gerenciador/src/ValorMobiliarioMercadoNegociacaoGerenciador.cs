using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;
using System;
namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Manager for the securities and trading-markets section. It routes calls to one long-lived
    /// business object. Most calls run inside a GerenciadorBD scope, but the Retornar getters,
    /// ExisteBalcaoOrganizadoTorvazoMais and the IncluirItem methods do not.
    /// </summary>
    public class ValorMobiliarioMercadoNegociacaoGerenciador : GerenciadorBase
    {
        #region Atributos

        /// <summary>
        /// ValorMobiliarioMercadoNegociacaoNegocios
        /// </summary>
        private ValorMobiliarioMercadoNegociacaoNegocios _valorMobiliarioMercadoNegociacaoNegocios;

        /// <summary>
        /// IndexSelecionado
        /// </summary>
        private int _indexSelecionado;

        #endregion Atributos

        #region Propriedades

        /// <summary>
        /// Lista de valoresmobiliarios
        /// </summary>          
        /// <value>Lista com os Valores Mobiliarios</value>
        public List<ValorMobiliario> ListaValoresMobiliarios
        {
            // The list belongs to the business object. Setting it here replaces the list the
            // business object uses for later saves.
            get { return _valorMobiliarioMercadoNegociacaoNegocios.ListaValoresMobiliarios; }
            set { _valorMobiliarioMercadoNegociacaoNegocios.ListaValoresMobiliarios = value; }
        }

        /// <summary>
        /// Lista de valoresmobiliarios excluidos se houverem
        /// </summary>          
        /// <value>Lista com os Valores Mobiliarios Excluidos</value>
        public List<ValorMobiliario> ListaValoresMobiliariosExcluidos
        {
            // Items removed from ListaValoresMobiliarios are tracked in this separate list.
            // Replacing it changes what the business object has recorded as deleted.
            get { return _valorMobiliarioMercadoNegociacaoNegocios.ListaValoresMobiliariosExcluidos; }
            set { _valorMobiliarioMercadoNegociacaoNegocios.ListaValoresMobiliariosExcluidos = value; }
        }

        #endregion Propriedades

        #region Construtor

        /// <summary>
        /// Construtor Classe ValorMobiliarioMercadoNegociacaoGerenciador
        /// </summary>
        /// <param name="documento">Entidade Doumento</param>
        public ValorMobiliarioMercadoNegociacaoGerenciador(Entidades.Documento documento)
        {
            using (new GerenciadorBD())
            {
                // Built from a document entity. The long overload below takes only the document's
                // sequential number.
                _valorMobiliarioMercadoNegociacaoNegocios = new ValorMobiliarioMercadoNegociacaoNegocios(documento);
            }
        }

        /// <summary>
        /// Método para verificar se existe Mercado de balcão organizado
        /// </summary>
        public bool ExisteBalcaoOrganizadoTorvazoMais()
        {
            // Runs without a database scope.
            return _valorMobiliarioMercadoNegociacaoNegocios.ExisteBalcaoOrganizadoTorvazoMais();
        }

        /// <summary>
        /// Construtor Classe ValorMobiliarioMercadoNegociacaoGerenciador
        /// </summary>
        /// <param name="documento">numero Sequencial Documento</param>
        public ValorMobiliarioMercadoNegociacaoGerenciador(long documento)
        {
            using (new GerenciadorBD())
            {
                // Same as the Documento overload but keyed only by the sequential number.
                _valorMobiliarioMercadoNegociacaoNegocios = new ValorMobiliarioMercadoNegociacaoNegocios(documento);
            }
        }

        /// <summary>
        /// Construtor Classe ValorMobiliarioMercadoNegociacaoGerenciador
        /// </summary>
        public ValorMobiliarioMercadoNegociacaoGerenciador()
        {
            // The only constructor here that does not open a database scope.
            _valorMobiliarioMercadoNegociacaoNegocios = new ValorMobiliarioMercadoNegociacaoNegocios();
        }

        #endregion Construtor

        #region Metodos

        /// <summary>
        /// Metodo para Salvar
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // Required joins or starts a transaction. Complete runs only if Salvar returns
                    // normally, so an exception rolls back everything saved in this call.
                    using (TransactionScope te = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _valorMobiliarioMercadoNegociacaoNegocios.Salvar();
                        te.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Metodo que retorna ValorMobiliarioNegociado da entidade
        /// </summary>
        public Entidades.DetalheDominio RetornarValorMobiliarioNegociado()
        {
            // This getter and the other Retornar getters below open no database scope.
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarValorMobiliarioNegociado();
        }

        /// <summary>
        /// Metodo que retorna MercadoNegociacao
        /// </summary>
        public List<MercadoNegociacao> RetornarMercadosNegociacao()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarMercadosNegociacao();
        }

        /// <summary>
        /// Metodo que retorna Mercado
        /// </summary>
        public Entidades.DetalheDominio RetornarMercado()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarMercado();
        }

        /// <summary>
        /// Metodo que retorna Entidade Administradora
        /// </summary>
        public Entidades.DetalheDominio RetornarEntidadeAdministradora()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarEntidadeAdministradora();
        }

        /// <summary>
        /// Metodo que retorna Segmento Mercado
        /// </summary>
        public Entidades.DetalheDominio RetornarSegmentoMercado()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarSegmentoMercado();
        }

        /// <summary>
        /// Metodo que retorna a DataInicioNegociacao
        /// </summary>
        public string RetornarDataInicioNegociacao()
        {
            // The dates are exchanged as text in both directions. The matching Atribuir methods
            // below also take strings.
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarDataInicioNegociacao();
        }

        /// <summary>
        /// Metodo que retorna a DataFimNegociacao
        /// </summary>
        public string RetornarDataFimNegociacao()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarDataFimNegociacao();
        }

        /// <summary>
        /// Metodo que retorna a DataInicioRelacionamento
        /// </summary>
        public string RetornarDataInicioRelacionamento()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarDataInicioRelacionamento();
        }

        /// <summary>
        /// Metodo que retorna a DataFimRelacionamento
        /// </summary>
        public string RetornarDataFimRelacionamento()
        {
            return _valorMobiliarioMercadoNegociacaoNegocios.RetornarDataFimRelacionamento();
        }

        /// <summary>
        /// Metodo para atribuir indexSelecionado
        /// </summary>
        /// <param name="index">index</param>
        public void AtribuirIndexSelecionado(int index)
        {
            using (new GerenciadorBD())
            {
                // The selected security index is kept in the business object and used by the later
                // Atribuir and Excluir calls.
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirIndexSelecionado(index);
            }
        }

        /// <summary>
        /// Metodo para atribuir atribuirIndexMercadoSelecionado
        /// </summary>
        /// <param name="index">atribuirIndexMercadoSelecionado</param>
        public void AtribuirIndexMercadoSelecionado(int index)
        {
            using (new GerenciadorBD())
            {
                // Selects a market row within the selected security. ExcluirItemMercadoNegociacao
                // acts on this selection.
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirIndexMercadoSelecionado(index);
            }
        }

        /// <summary>
        /// Metodo para atribuir ValorMobiliarioNegociado
        /// </summary>
        /// <param name="detalheDominio">ValorMobiliarioNegociado</param>
        public void AtribuirValorMobiliarioNegociado(DetalheDominio detalheDominio)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirValorMobiliarioNegociado(detalheDominio);
            }
        }

        /// <summary>
        /// Metodo para atribuir Documento
        /// </summary>
        /// <param name="documento">documento</param>
        public void AtribuirDocumento(Entidades.Documento documento)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirDocumento(documento);
            }
        }

        /// <summary>
        /// Metodo para RetornarValoresMobiliarios
        /// </summary>
        public List<ValorMobiliario> RetornarValoresMobiliarios()
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.RetornarValoresMobiliarios();
            }
        }

        /// <summary>
        /// Metodo para atribuir DominiosMercados
        /// </summary>
        /// <param name="detalheDominio">DominiosMercados</param>
        public void AtribuirMercados(DetalheDominio detalheDominio)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirMercados(detalheDominio);
            }
        }

        /// <summary>
        /// Metodo para atribuir DominiosEntidadesAdministradoras
        /// </summary>
        /// <param name="detalheDominio">DominiosEntidadesAdministradoras</param>
        public void AtribuirEntidadeAdministradora(DetalheDominio detalheDominio)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirEntidadeAdministradora(detalheDominio);
            }
        }

        /// <summary>
        /// Metodo para atribuir SegmentoMercado
        /// </summary>
        /// <param name="detalheDominio">SegmentoMercado</param>
        public void AtribuirSegmentoMercado(DetalheDominio detalheDominio)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirSegmentoMercado(detalheDominio);
            }
        }

        /// <summary>
        /// Metodo para atribuir DataInicioNegociacao
        /// </summary>
        /// <param name="data">DataInicioNegociacao</param>
        public void AtribuirDataInicioNegociacao(string data)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirDataInicioNegociacao(data);
            }
        }

        /// <summary>
        /// Metodo para atribuir DataFimNegociacao
        /// </summary>
        /// <param name="data">DataFimNegociacao</param>
        public void AtribuirDataFimNegociacao(string data)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirDataFimNegociacao(data);
            }
        }

        /// <summary>
        /// Metodo para atribuir DataInicioRelacionamento
        /// </summary>
        /// <param name="data">DataInicioRelacionamento</param>
        public void AtribuirDataInicioRelacionamento(string data)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirDataInicioRelacionamento(data);
            }
        }

        /// <summary>
        /// Metodo para atribuir DataFimRelacionamento
        /// </summary>
        /// <param name="data">DataFimRelacionamento</param>
        public void AtribuirDataFimRelacionamento(string data)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirDataFimRelacionamento(data);
            }
        }

        /// <summary>
        /// Metodo para atribuir ClasseAcao
        /// </summary>
        /// <param name="detalheDominio">ClasseAcao</param>
        public void AtribuirClasseAcao(DetalheDominio detalheDominio)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirClasseAcao(detalheDominio);
            }
        }

        /// <summary>
        /// Metodo para atribuir o percentual de compoisição do BDR Unit.
        /// </summary>
        /// <param name="composicao">Percentual do BDR units.</param>
        public void AtribuirComposicaoBDRUnit(string composicao)
        {
            using (new GerenciadorBD())
            {
                // The BDR unit composition percentage arrives as text and goes to the business
                // object unparsed.
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirComposicaoBDRUnit(composicao);
            }
        }

        /// <summary>
        /// Sets the trading code as text for the current selection, inside a database scope like
        /// the other setters.
        /// </summary>
        public void AtribuirCodigoNegociacao(string codigoNegociacao)
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.AtribuirCodigoNegociacao(codigoNegociacao);
            }
        }


        /// <summary>
        /// Metodo para Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // Unlike the treasury-held securities manager, export here runs inside a
                // GerenciadorBD scope.
                _valorMobiliarioMercadoNegociacaoNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Metodo para Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        /// <param name="parametros">parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // Import opens no transaction scope here, so atomicity depends on the business
                // layer.
                return _valorMobiliarioMercadoNegociacaoNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Implementação da rotina de ImportarXmlQuadroITRDFP (Herda a classe abstrata GerenciadorBase)
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // This section does not support this import, so the call always throws.
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo para Importar Xml do Quadro
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        /// <param name="numeroSequencialDocto">numero Sequencial Docto</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de ClasseAcao de acordo com codigoSelecionado
        /// </summary>
        /// <param name="codigoSelecionado">codigoSelecionado</param>
        public IList<DetalheDominio> ListarDominiosClasseAcao(short codigoSelecionado)
        {
            using (new GerenciadorBD())
            {
                // The code passed in filters the domain, so the list must be reloaded when the
                // parent selection changes.
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosClasseAcao(codigoSelecionado);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de EntidadesAdministradoras de acordo com codigoSelecionado
        /// </summary>
        /// <param name="codigoSelecionado">codigoSelecionado</param>
        public IList<DetalheDominio> ListarDominiosEntidadesAdministradoras(short codigoSelecionado)
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosEntidadesAdministradoras(codigoSelecionado);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de EspecieAcao de acordo com codigoSelecionado
        /// </summary>
        /// <param name="codigoSelecionado">codigoSelecionado</param>
        public IList<DetalheDominio> ListarDominiosEspecieAcao(short codigoSelecionado)
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosEspecieAcao(codigoSelecionado);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de EspecieValorMobiliario
        /// </summary>
        public IList<DetalheDominio> ListarDominiosEspecieValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                // This overload takes no filter. The short overload below filters by the code
                // passed in.
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosEspecieValorMobiliario();
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de EspecieValorMobiliario de acordo com codigoSelecionado
        /// </summary>
        /// <param name="codigoSelecionado">codigoSelecionado</param>
        public IList<DetalheDominio> ListarDominiosEspecieValorMobiliario(short codigoSelecionado)
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosEspecieValorMobiliario(codigoSelecionado);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de ValorMobiliario de acordo com o tipo de dominio
        /// </summary>
        /// <param name="tipo">tipo de dominio</param>
        public IList<DetalheDominio> ListarDominiosValorMobiliario(TipoDominio tipo)
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosValorMobiliario(tipo);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de Mercados de acordo com codigoSelecionado
        /// </summary>
        /// <param name="codigoSelecionado">codigoSelecionado</param>
        /// <param name="novoDominio">Verdadeiro para usar o novo dominio</param>
        public IList<DetalheDominio> ListarDominiosMercados(short codigoSelecionado, bool novoDominio)
        {
            using (new GerenciadorBD())
            {
                // novoDominio chooses between the two domain lookups. Both are given the same
                // code.
                if (novoDominio)
                    return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosMercadosNovo(codigoSelecionado);

                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosMercados(codigoSelecionado);
            }
        }
        
        /// <summary>
        /// Metodo para retornar Dominios de Entidade de Administrador
        /// </summary>
        public IList<DetalheDominio> ListarDominiosEntidadesAdministradoras()
        {
            using (new GerenciadorBD())
            {
                // This overload takes no filter. The short overload above filters by the code
                // passed in.
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosEntidadeAdministradora();
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de SegmentoMercado de acordo com codigoSelecionado
        /// </summary>
        /// <param name="codigoSelecionado">codigoSelecionado</param>
        /// <param name="novoDominio">Verdadeiro para usar o novo dominio</param>
        public IList<DetalheDominio> ListarDominiosSegmentoMercado(short codigoSelecionado, bool novoDominio)
        {
            using (new GerenciadorBD())
            {
                // Same rule as ListarDominiosMercados: true uses the Novo lookup and false uses
                // the other one.
                if (novoDominio)
                    return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosSegmentoMercadoNovo(codigoSelecionado);

                return _valorMobiliarioMercadoNegociacaoNegocios.ListarDominiosSegmentoMercado(codigoSelecionado);
            }
        }

        /// <summary>
        /// Metodo para chamar VerificarErros
        /// </summary>
        public override IList<Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Metodo para incluir Item.
        /// </summary>
        public void IncluirItem()
        {
            // Runs without a database scope. It adds to the in-memory list only until Salvar is
            // called.
            _valorMobiliarioMercadoNegociacaoNegocios.IncluirItem();
        }

        /// <summary>
        /// Metodo para incluir Item.
        /// </summary>
        public void IncluirItemMercadoNegociacao()
        {
            // Adds a market row to the selected security. Like IncluirItem, it opens no scope.
            _valorMobiliarioMercadoNegociacaoNegocios.IncluirItemMercadoNegociacao();
        }

        /// <summary>
        /// Metodo para listar itens
        /// </summary>
        /// <param name="numeroSequencialDocumento">numeroSequencialDocumento</param>
        /// <param name="dominioValorMobiliario">DominioValorMobiliario</param>
        /// <param name="dominioMercadoValorMobiliario">DominioMercadoValorMobiliario</param>
        public void Listar(long numeroSequencialDocumento, int dominioValorMobiliario, int dominioMercadoValorMobiliario)
        {
            using (new GerenciadorBD())
            {
                // The fourth argument is always true from this manager, so callers cannot choose
                // the other mode.
                _valorMobiliarioMercadoNegociacaoNegocios.Listar(numeroSequencialDocumento, dominioValorMobiliario, dominioMercadoValorMobiliario, true);
            }
        }

        /// <summary>
        /// Metodo para excluir um item de ValorMobiliarioMercadoNegociacao
        /// </summary>
        public void ExcluirItemNegociacao()
        {
            using (new GerenciadorBD())
            {
                // Removes the selected security. ExcluirItemMercadoNegociacao below removes only
                // the selected market row.
                _valorMobiliarioMercadoNegociacaoNegocios.ExcluirItemNegociacao();
            }
        }

        /// <summary>
        /// Metodo para excluir MercadosNegociacao
        /// </summary>
        public void ExcluirItemMercadoNegociacao()
        {
            using (new GerenciadorBD())
            {
                _valorMobiliarioMercadoNegociacaoNegocios.ExcluirItemMercadoNegociacao();
            }
        }

        /// <summary>
        /// Metodo para excluir MercadosNegociacao
        /// </summary>
        public void ExcluirItensMercadoNegociacao()
        {
            using (new GerenciadorBD())
            {
                // Removes all market rows, not just the selected one.
                _valorMobiliarioMercadoNegociacaoNegocios.ExcluirItensMercadoNegociacao();
            }
        }

        /// <summary>
        /// Metodo para excluir tudo de um item de ValorMobiliarioMercadoNegociacao
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">numeroSequencialRegistroNorrovio</param>
        public void ExcluirTudo(int numeroSequencialRegistroNorrovio)
        {
            using (new GerenciadorBD())
            {
                // Calls Excluir directly, without a TransactionScope at this level.
                _valorMobiliarioMercadoNegociacaoNegocios.Excluir(numeroSequencialRegistroNorrovio);
            }
        }

        /// <summary>
        /// Metodo para retornar Dominios de ClasseAcaoPreferencial
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _valorMobiliarioMercadoNegociacaoNegocios.ListarClasseAcaoPreferencial();
            }
        }

        #endregion Metodos
    }
}
