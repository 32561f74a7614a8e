using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Manager for the treasury-held securities section. Each call opens its own GerenciadorBD
    /// scope, which is disposed on return. The business object is kept for the manager's whole
    /// life, so the selected line, the edited fields and the HouveAlteracao flag carry over from
    /// one call to the next.
    /// </summary>
    public class ValorMobiliarioMantidoTesourariaGerenciador : GerenciadorBase
    {
        #region Atributos

        /// <summary>
        /// Negociar ValorMantidoNegocios
        /// </summary>
        private ValorMobiliarioMantidoTesourariaNegocios _valorMantidoNegocios;

        /// <summary>
        /// NumeroSequencialDocumento
        /// </summary>
        private long _numeroSequencialDocumento;

        #endregion Atributos

        #region Propriedades

        /// <summary>
        /// Propriedade para atribuir ou retornar se houve alteracao
        /// </summary>
        /// <value>Verdadeiro, se houve alteracao no documento para ser salvo</value>
        public bool HouveAlteracao
        {
            // The flag is stored only in the business object. This property reads and writes it
            // there and keeps no copy of its own.
            get { return _valorMantidoNegocios.HouveAlteracao; }
            set { _valorMantidoNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Propriedade criada para o carregamento inicial
        /// </summary>
        public bool CarregamentoInicial
        {
            // Like HouveAlteracao, this flag lives in the business object, so setting it here
            // changes what every later business call sees.
            get { return _valorMantidoNegocios.CarregamentoInicial; }
            set { _valorMantidoNegocios.CarregamentoInicial = value; }
        }

        #endregion Propriedades

        #region Construtor

        /// <summary>
        /// Construtor Classe ValorMobiliarioMantidoTesourariaNegocios
        /// </summary>
        /// <param name="documento">documento que deseja</param>
        public ValorMobiliarioMantidoTesourariaGerenciador(Entidades.Documento documento)
        {
            // The business object is built inside the same per-call database scope that every
            // other call in this class uses.
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios = new ValorMobiliarioMantidoTesourariaNegocios(documento);
                // Listar uses this number. AtribuirDocumento also updates it from a document.
                _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Construtor Classe ValorMobiliarioMantidoTesourariaNegocios
        /// </summary>
        public ValorMobiliarioMantidoTesourariaGerenciador()
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios = new ValorMobiliarioMantidoTesourariaNegocios();
                // AtribuirDocumento replaces this value when a document is given later.
                _numeroSequencialDocumento = 0;
            }
        }

        #endregion Construtor

        #region Metodos - Nivel negocios

        /// <summary>
        /// Método para Atribuir o Documnento
        /// </summary>
        /// <param name="doc">Documento</param>
        public void AtribuirDocumento(Documento doc)
        {
            // The business object and _numeroSequencialDocumento both get the new document (a null
            // one is ignored), so Listar and ListarValorMobiliario refer to the same document.
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirDocumento(doc);
                if (doc != null) _numeroSequencialDocumento = doc.NumeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Método para Atribuir a Linha Selecionada
        /// </summary>
        /// <param name="linhaSelecionada">int linhaSelecionada</param>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                // The selected line is kept in the business object. Later Atribuir, Retornar and
                // ExcluirItem calls act on whichever line was chosen last.
                _valorMantidoNegocios.AtribuirLinhaSelecionada(linhaSelecionada);
            }
        }

        /// <summary>
        /// Método para Atualizar Lista
        /// </summary>
        public void AtualizarLista()
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtualizarLista();
            }
        }

        /// <summary>
        /// Atualizar a lista
        /// </summary>
        /// <param name="linhaSelecionada">Linha selecionada</param>
        public void AtualizarLista(int linhaSelecionada)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtualizarLista(linhaSelecionada);
            }
        }

        /// <summary>
        /// Excluir Item da Lista
        /// </summary>
        public void ExcluirItem()
        {
            using (new GerenciadorBD())
            {
                // Acts on the line last chosen through AtribuirLinhaSelecionada. No index is
                // passed here.
                _valorMantidoNegocios.ExcluirItem();
            }
        }

        /// <summary>
        /// Metodo para Atribuir codValorMobiliario
        /// </summary>
        /// <param name="codValorMobiliario">codValorMobiliario</param>
        public void AtribuirCodValorMobiliario(int codValorMobiliario)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirCodValorMobiliario(codValorMobiliario);
            }
        }

        /// <summary>
        /// Metodo para Atribuir codigoFatorCotacao
        /// </summary>
        /// <param name="codFatorCotacao">codFatorCotacao</param>
        public void AtribuirCodigoFatorCotacao(int codFatorCotacao)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirCodigoFatorCotacao(codFatorCotacao);
            }
        }

        /// <summary>
        /// Metodo para Atribuir codEspecieValorMobiliario
        /// </summary>
        /// <param name="codEspecieValorMobiliario">codEspecieValorMobiliario</param>
        public void AtribuirCodEspecieValorMobiliario(int codEspecieValorMobiliario)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirCodEspecieValorMobiliario(codEspecieValorMobiliario);
            }
        }

        /// <summary>
        /// Metodo para Atribuir CodEspecieAcao
        /// </summary>
        /// <param name="codEspecieAcao">CodEspecieAcao</param>
        public void AtribuirCodEspecieAcao(int codEspecieAcao)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirCodEspecieAcao(codEspecieAcao);
            }
        }

        /// <summary>
        /// Metodo para Atribuir codClasseAcao
        /// </summary>
        /// <param name="codClasseAcao">CodClasseAcao</param>
        public void AtribuirCodClasseAcao(int codClasseAcao)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirCodClasseAcao(codClasseAcao);
            }
        }

        /// <summary>
        /// Metodo para Atribuir descricaoAcao
        /// </summary>
        /// <param name="descricaoAcao">DescricaoAcao</param>
        public void AtribuirDescricaoAcao(string descricaoAcao)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirDescricaoAcao(descricaoAcao);
            }
        }

        /// <summary>
        /// Metodo para Atribuir codigoAcaoPreferencial
        /// </summary>
        /// <param name="codAcaoPreferencial">CodAcaoPreferencial</param>
        public void AtribuirCodAcaoPreferencial(int codAcaoPreferencial)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirCodAcaoPreferencial(codAcaoPreferencial);
            }
        }

        /// <summary>
        /// Metodo para Atribuir quantidadeValorMantido
        /// </summary>
        /// <param name="quantidadeValorMantido">Quantidade Valor Mantido</param>
        public void AtribuirQuantidadeValorMantido(long quantidadeValorMantido)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirQuantidadeValorMantido(quantidadeValorMantido);
            }
        }

        /// <summary>
        /// Metodo para Atribuir ValorPrecoMedioMantido
        /// </summary>
        /// <param name="valorPrecoMedioMantido">Valor Preco Medio Mantido</param>
        public void AtribuirValorPrecoMedioMantido(string valorPrecoMedioMantido)
        {
            using (new GerenciadorBD())
            {
                // The value arrives as text and goes to the business object unparsed. The matching
                // getter returns a decimal, and RetornarValorPrecoMedioMantidoStr returns the text
                // form.
                _valorMantidoNegocios.AtribuirValorPrecoMedioMantido(valorPrecoMedioMantido);
            }
        }

        /// <summary>
        /// Metodo para atribuir DataAquisicaoMantido
        /// </summary>
        /// <param name="dataAquisicaoMantido">DataAquisicaoMantido</param>
        public void AtribuirDataAquisicaoMantido(string dataAquisicaoMantido)
        {
            using (new GerenciadorBD())
            {
                // The date also arrives as text. RetornarDataAquisicaoMantido gives it back as a
                // DateTime.
                _valorMantidoNegocios.AtribuirDataAquisicaoMantido(dataAquisicaoMantido);
            }
        }

        /// <summary>
        /// Metodo para Atribuir PercentualRelacao
        /// </summary>
        /// <param name="percentualRelacao">PercentualRelacao</param>
        public void AtribuirPercentualRelacao(string percentualRelacao)
        {
            using (new GerenciadorBD())
            {
                _valorMantidoNegocios.AtribuirPercentualRelacao(percentualRelacao);
            }
        }

        /// <summary>
        /// Metodo para Retornar CodValorMobiliario
        /// </summary>
        /// <value>CodValorMobiliario</value>
        public int RetornarCodValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                // The return value is computed before the using block disposes the database scope,
                // so the caller gets the result after the scope is closed.
                return _valorMantidoNegocios.RetornarCodValorMobiliario();
            }
        }

        /// <summary>
        /// Metodo para Retornar CodigoFatorCotacao
        /// </summary>
        /// <value>CodigoFatorCotacao</value>
        public int RetornarCodigoFatorCotacao()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarCodigoFatorCotacao();
            }
        }

        /// <summary>
        /// Metodo para Retornar CodEspecieValorMobiliario
        /// </summary>
        /// <value>CodEspecieValorMobiliario</value>
        public int RetornarCodEspecieValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarCodEspecieValorMobiliario();
            }
        }

        /// <summary>
        /// Metodo para Retornar CodEspecieAcao
        /// </summary>
        /// <value>CodEspecieAcao</value>
        public int RetornarCodEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarCodEspecieAcao();
            }
        }

        /// <summary>
        /// Metodo para Retornar CodClasseAcao
        /// </summary>
        /// <value>CodClasseAcao</value>
        public int RetornarCodClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarCodClasseAcao();
            }
        }

        /// <summary>
        /// Metodo para Retornar Entidade Preenchida
        /// </summary>
        /// <returns> ValorMobiliarioMantidoTesouraria</returns>
        public ValorMobiliarioMantidoTesouraria RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarEntidadePreenchida();
            }
        }

        /// <summary>
        /// Metodo para Retornar DescricaoAcao
        /// </summary>
        /// <value>DescricaoAcao</value>
        public string RetornarDescricaoAcao()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarDescricaoAcao();
            }
        }

        /// <summary>
        /// Metodo para Retornar CodAcaoPreferencial
        /// </summary>
        /// <value>CodAcaoPreferencial</value>
        public int RetornarCodAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarCodAcaoPreferencial();
            }
        }

        /// <summary>
        /// Metodo para Retornar QuantidadeValorMantido
        /// </summary>
        /// <value>QuantidadeValorMantido</value>
        public long RetornarQuantidadeValorMantido()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarQuantidadeValorMantido();
            }
        }

        /// <summary>
        /// Metodo para Retornar ValorPrecoMedioMantido
        /// </summary>
        /// <value>ValorPrecoMedioMantido</value>
        public decimal RetornarValorPrecoMedioMantido()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarValorPrecoMedioMantido();
            }
        }

        /// <summary>
        /// Metodo para Retornar DataAquisicaoMantido
        /// </summary>
        /// <value>DataAquisicaoMantido</value>
        public System.DateTime RetornarDataAquisicaoMantido()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarDataAquisicaoMantido();
            }
        }

        /// <summary>
        /// Metodo para Retornar PercentualRelacao
        /// </summary>
        /// <value>PercentualRelacao</value>
        public decimal RetornarPercentualRelacao()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarPercentualRelacao();
            }
        }

        /// <summary>
        /// Método para Retornar QuantidadeValorMantidoStr
        /// </summary>
        /// <value>QuantidadeValorMantidoStr</value>
        public string RetornarQuantidadeValorMantidoStr()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarQuantidadeValorMantidoStr();
            }
        }

        /// <summary>
        /// Método para Retornar ValorPrecoMedioMantidoStr
        /// </summary>
        /// <value>ValorPrecoMedioMantidoStr</value>
        public string RetornarValorPrecoMedioMantidoStr()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarValorPrecoMedioMantidoStr();
            }
        }

        /// <summary>
        /// Método para Retornar DataAquisicaoMantidoStr
        /// </summary>
        /// <value>DataAquisicaoMantidoStr</value>
        public string RetornarDataAquisicaoMantidoStr()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarDataAquisicaoMantidoStr();
            }
        }

        /// <summary>
        /// Método para Retornar PercentualRelacaoStr
        /// </summary>
        /// <value>PercentualRelacaoStr</value>
        public string RetornarPercentualRelacaoStr()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.RetornarPercentualRelacaoStr();
            }
        }

        /// <summary>
        /// Método para Listar Dominios EspecieValorMobiliario
        /// </summary>
        public System.Collections.Generic.IList<DetalheDominio> ListaEspecieValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                return (_valorMantidoNegocios.ListaEspecieValorMobiliario());
            }
        }

        /// <summary>
        /// ListarValorMobiliario - preenche o ValorMobiliarioMantidoNegocios
        /// </summary>
        public System.Collections.Generic.IList<DetalheDominio> ListarValorMobiliario()
        {
            using (new GerenciadorBD())
            {
                // Lists for the document the business object currently holds, which
                // AtribuirDocumento can replace.
                return (_valorMantidoNegocios.ListarValorMobiliario(this._valorMantidoNegocios.Documento));
            }
        }

        /// <summary>
        /// Método para Listar Dominios EspecieAcao
        /// </summary>
        /// <param name="codigoValorMobiliario">CodigoValorMobiliario</param>
        public System.Collections.Generic.List<DetalheDominio> ListaEspecieAcao(int codigoValorMobiliario)
        {
            using (new GerenciadorBD())
            {
                // Which share kinds are listed depends on the security code passed in. Call this
                // again whenever that code changes.
                return (_valorMantidoNegocios.ListaEspecieAcao(codigoValorMobiliario));
            }
        }

        /// <summary>
        /// Método para Listar Dominios ClasseAcaoPreferencial
        /// </summary>
        /// <param name="codigoEspecieAcao">CodigoEspecieAcao</param>
        public System.Collections.Generic.List<DetalheDominio> ListaClasseAcaoPreferencial(int codigoEspecieAcao)
        {
            using (new GerenciadorBD())
            {
                // Which preferred-share classes are listed depends on the share kind passed in.
                return (_valorMantidoNegocios.ListaClasseAcaoPreferencial(codigoEspecieAcao));
            }
        }

        /// <summary>
        /// Método para Listar Dominios FatorCotacao 
        /// </summary>
        public System.Collections.Generic.List<DetalheDominio> ListaFatorCotacao()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.ListaFatorCotacao();
            }
        }

        /// <summary>
        /// Metodo para Copiar Entidade
        /// </summary>
        /// <param name="valorMantido">valorMantido</param>
        public void CopiarEntidade(ValorMobiliarioMantidoTesouraria valorMantido)
        {
            // Unlike the calls around it, this runs without opening a GerenciadorBD scope.
            _valorMantidoNegocios.CopiarEntidade(valorMantido);
        }

        /// <summary>
        /// Metodo para Salvar
        /// </summary>
        /// <param name="valorMantido">valorMantido</param>
        public void Salvar(ValorMobiliarioMantidoTesouraria valorMantido)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // Required joins an ambient transaction if one exists and starts a new one
                    // otherwise. Complete is reached only when Salvar returns normally, so if it
                    // throws, the scope is disposed uncompleted and the work is rolled back.
                    using (TransactionScope te = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _valorMantidoNegocios.Salvar(valorMantido);
                        te.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Método para Salvar
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // Same pattern: the save is committed only if it returns without throwing.
                    using (TransactionScope te = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _valorMantidoNegocios.Salvar();
                        te.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método para Salvar
        /// </summary>
        /// <param name="lstValorMantido">lstValorMantido</param>
        public void Salvar(System.Collections.Generic.List<ValorMobiliarioMantidoTesouraria> lstValorMantido)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // The whole list is saved inside one transaction, so a failure on any item
                    // leaves none of them committed by this scope.
                    using (TransactionScope te = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _valorMantidoNegocios.Salvar(lstValorMantido);
                        te.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Metodo para Atualizar
        /// </summary>
        /// <param name="valorMantido">valorMantido</param>
        /// <param name="valorMantidoAnterior">valorMantidoAnterior</param>
        public void Atualizar(ValorMobiliarioMantidoTesouraria valorMantido, ValorMobiliarioMantidoTesouraria valorMantidoAnterior)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // The new and previous entities are passed together in one transaction. Both
                    // are handed to the business object, which decides how to use the previous
                    // one.
                    using (TransactionScope te = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _valorMantidoNegocios.Atualizar(valorMantido, valorMantidoAnterior);
                        te.Complete();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método para Selecionar
        /// </summary>
        /// <param name="numeroValorMantido">numeroValorMantido</param>      
        /// <returns>ValorMobiliarioMantidoTesouraria</returns>
        public ValorMobiliarioMantidoTesouraria Selecionar(int numeroValorMantido)
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.Selecionar(numeroValorMantido);
            }
        }

        /// <summary>
        /// Método para Listar
        /// </summary>
        public System.Collections.Generic.IList<ValorMobiliarioMantidoTesouraria> Listar()
        {
            using (new GerenciadorBD())
            {
                // Convert.ToInt32 throws OverflowException if the document number is outside the
                // int range.
                return _valorMantidoNegocios.Listar(System.Convert.ToInt32(_numeroSequencialDocumento));
            }
        }

        /// <summary>
        /// RetornarLista
        /// </summary>
        /// <returns>IList de ValorMobiliarioMantidoTesouraria</returns>
        public System.Collections.Generic.IList<ValorMobiliarioMantidoTesouraria> RetornarLista()
        {
            using (new GerenciadorBD())
            {
                // Returns the list the business object already holds. It is not reloaded for a
                // document number the way Listar is.
                return this._valorMantidoNegocios.RetornarLista();
            }
        }

        /// <summary>
        /// Metodo para Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Export runs without a GerenciadorBD scope.
            _valorMantidoNegocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Metodo para Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo">caminhoArquivo</param>
        /// <param name="parametros">parametros</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope escopo = new TransactionScope(TransactionScopeOption.Required))
                    {
                        object resultado = _valorMantidoNegocios.ImportarXml(caminhoArquivo, parametros);
                        escopo.Complete();
                        return resultado;
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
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
                return _valorMantidoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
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
        /// Metodo para Chamar VerificarErros
        /// </summary>
        /// <returns>System Collections Generic IList Validador</returns>
        public override System.Collections.Generic.IList<Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _valorMantidoNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Procedimento que verifica se a linha selecionada foi alterada
        /// e dá a opção de salvar, ou não, as alterações
        /// </summary>
        /// <param name="index">Linha que será verificada</param>
        /// <returns>Verdadeiro se deve continuar a exclusão</returns>
        public bool ValidarDadosSalvar(int index)
        {
            using (new GerenciadorBD())
            {
                // The return value tells the caller whether to continue with the deletion of the
                // line at index.
                return _valorMantidoNegocios.ValidarDadosSalvar(index);
            }
        }

        #endregion Metodos - Nivel negocios
    }
}
