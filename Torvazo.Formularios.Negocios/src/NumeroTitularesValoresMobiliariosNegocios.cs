using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.IO;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe para o controle das regras de negócios de Número de titulares de valores mobiliários.
    /// </summary>
    [Serializable]
    public class NumeroTitularesValoresMobiliariosNegocios : NegociosBase
    {
        #region Variáveis

        /// <summary>
        /// Grupo "NumeroTitularesValoresMobiliarios" na tabela VersaoExecutavelSistema.
        /// </summary>
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        /// <summary>
        /// Grupo "QuadroQuestao" na tabela FormularioCadastral.
        /// </summary>
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// Grupo "NumeroTitularesValoresMobiliarios" na tabela Sistema.
        /// </summary>
        private const string ASSINATURA = "ADA498D5-4C83-497a-AB48-4239D9CC8CEE";
        /// <summary>
        /// Nome do arquivo XML
        /// </summary>
        private const string NOME_ARQUIVO_XML = "NumeroTitularesValoresMobiliarios.xml";

        private Documento _documento;
        private NumeroTitularesValoresMobiliarios titularesValoresMobiliarios;
        private List<NumeroTitularesValoresMobiliarios> titularesValoresMobiliariosList = new List<NumeroTitularesValoresMobiliarios>();
        private List<NumeroTitularesValoresMobiliarios> titularesValoresMobiliariosExcluidosList = new List<NumeroTitularesValoresMobiliarios>();
        private long _numeroSequencialDocumento;
        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        private int _linhaSelecionada = -1;
        private IList<DetalheDominio> _todosValoresMobiliarios;

        #endregion Variáveis

        #region Propriedades

        /// <summary>
        /// Verifica se é carregamento inicial
        /// </summary>
        public bool CarregamentoInicial
        {
            set
            {
                _carregamentoInicial = value;
            }
            get
            {
                return _carregamentoInicial;
            }
        }

        /// <summary>
        /// Verifica se houve alteração nos campos
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Construtor utilizado para inicializar a classe.
        /// </summary>
        public NumeroTitularesValoresMobiliariosNegocios(Documento documento)
        {
            titularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios();
            titularesValoresMobiliarios.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            Documento = _documento;
            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Construtor utilizado para inicializar a classe.
        /// </summary>
        public NumeroTitularesValoresMobiliariosNegocios(Documento documento, bool onlyEnet)
        {
            titularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios();
            titularesValoresMobiliarios.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            Documento = _documento;
            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Construtor utilizado para inicializar a classe.
        /// </summary>
        /// <param name="numero">Sequencial do documento</param>
        public NumeroTitularesValoresMobiliariosNegocios(long numero)
        {
            titularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios();
            _documento = new DocumentoNegocios(numero).RetornarDocumento();
            titularesValoresMobiliarios.Documento = _documento;
            Documento = _documento;
            _numeroSequencialDocumento = numero;
            VerificaVersaoSistemaParaAtribuirLista();
        }

        /// <summary>
        /// Verifica se o sistema está ativo para incluir na lista os dados pré-cadastrados. 
        /// </summary>
        private void VerificaVersaoSistemaParaAtribuirLista()
        {
            // The latest version is read but not used; the list is always filled from the database
            // for this document.
            VersaoExecutavelSistema versaoExecutavelSistema = null;
            VersaoExecutavelSistemaDados versaoExecutavelSistemaDados = null;
            versaoExecutavelSistemaDados = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA);
            versaoExecutavelSistema = versaoExecutavelSistemaDados.SelecionarUltimaVersao();

            // AddRange appends, so calling this again would duplicate rows already loaded.
            titularesValoresMobiliariosList.AddRange(Listar(_documento.NumeroSequencialDocumento));
        }

        /// <summary>
        /// Construtor utilizado para inicializar a classe.
        /// </summary>
        public NumeroTitularesValoresMobiliariosNegocios()
        {
            // This constructor neither loads the list nor sets the sequential number, which stays
            // zero, so saving or validating through it works against document zero.
            titularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios();
            _documento = new Documento();
            titularesValoresMobiliarios.Documento = _documento;
            Documento = _documento;
        }

        #endregion Construtores

        #region Funções

        /// <summary>
        /// Retorna o índice do item detalhado da listagem.
        /// </summary>
        /// <param name="linhaSelecionada"></param>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            _linhaSelecionada = linhaSelecionada;

            // Any negative index, or an empty list, starts a fresh entity bound to the current
            // document; a non-negative index must be below the list count or the indexer throws.
            if (titularesValoresMobiliariosList.Count > 0 && _linhaSelecionada > -1)
            {
                titularesValoresMobiliarios = titularesValoresMobiliariosList[_linhaSelecionada];
            }
            else
            {
                titularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios();
                titularesValoresMobiliarios.Documento = _documento;
            }
        }

        /// <summary>
        /// Exclui um item da listagem.
        /// </summary>
        public void ExcluirItem()
        {
            // The removed entity is kept in the excluded list; it is removed from the main list by
            // reference, so it must be the instance taken from the list by
            // AtribuirLinhaSelecionada.
            titularesValoresMobiliariosExcluidosList.Add(titularesValoresMobiliarios);
            titularesValoresMobiliariosList.Remove(titularesValoresMobiliarios);
            _houveAlteracao = true;
        }

        /// <summary>
        /// Inclui um novo item na listagem.
        /// </summary>
        /// <returns>Mensagem do resultado.</returns>
        public string IncluirItem()
        {
            // A negative selected row means a new item; duplicates are detected only by security
            // code, so each code appears at most once among newly added items.
            if (_linhaSelecionada < 0)
            {
                if (titularesValoresMobiliariosList.Where(p => p.CodValorMobiliario == titularesValoresMobiliarios.CodValorMobiliario).Count() == 0)
                {
                    titularesValoresMobiliariosList.Add(titularesValoresMobiliarios);
                }
                else
                {
                    return "Informação já adicionada";
                }
            }
            else
            {
                // Editing an existing row replaces it without the duplicate check, so an edit can
                // give two rows the same security code.
                titularesValoresMobiliariosList[_linhaSelecionada] = titularesValoresMobiliarios;
            }

            // An empty string signals success; the only failure message is the duplicate one.
            return string.Empty;
        }
        /// <summary>
        /// Retorna uma entidade de Número de Titulares de Valores Mobiliarios.
        /// </summary>
        /// <returns>Número de Titulares de Valores Mobiliarios.</returns>
        public NumeroTitularesValoresMobiliarios RetornarEntidadePreenchida()
        {
            return titularesValoresMobiliarios;
        }

        /// <summary>
        /// Atribui o documento 
        /// </summary>
        /// <param name="doc"></param>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
            {
                titularesValoresMobiliarios.Documento = doc;
            }
        }
        /// <summary>
        /// Atribui um número de quantidade de pessoas físicas.
        /// </summary>
        /// <param name="quantidadeValor">Valor da quantidade de pessoas físicas.</param>
        public void AtribuirQuantidadePessoaFisica(string quantidadeValor)
        {
            decimal valorTemp;
            valorTemp = default(decimal);
            // On error the quantity is reset to zero before throwing, so the entity never keeps
            // the previous value alongside an error shown for this field.
            string erro = VerificarQuantidade(quantidadeValor, out valorTemp);
            if (!string.IsNullOrEmpty(erro))
            {
                titularesValoresMobiliarios.QuantidadePessoaFisica = decimal.Zero;
                throw (new ValorInvalidoExcecao(erro));
            }

            titularesValoresMobiliarios.QuantidadePessoaFisica = valorTemp;
        }

        /// <summary>
        /// Atribui um número de quantidade de pessoas jurídicas.
        /// </summary>
        /// <param name="quantidadeValor">Valor da quantidade de pessoas juridicas.</param>
        public void AtribuirQuantidadePessoaJuridica(string quantidadeValor)
        {
            decimal valorTemp;
            valorTemp = default(decimal);
            string erro = VerificarQuantidade(quantidadeValor, out valorTemp);
            if (!string.IsNullOrEmpty(erro))
            {
                titularesValoresMobiliarios.QuantidadePessoaJuridica = decimal.Zero;
                throw (new ValorInvalidoExcecao(erro));
            }

            titularesValoresMobiliarios.QuantidadePessoaJuridica = valorTemp;
        }

        /// <summary>
        /// Atribui um número de quantidade de pessoas investidores.
        /// </summary>
        /// <param name="quantidadeValor">Valor da quantidade de pessoas investidores.</param>
        public void AtribuirQuantidadePessoaInvestidor(string quantidadeValor)
        {

            decimal valorTemp;
            valorTemp = default(decimal);
            string erro = VerificarQuantidade(quantidadeValor, out valorTemp);
            if (!string.IsNullOrEmpty(erro))
            {
                titularesValoresMobiliarios.QuantidadeInvestidor = decimal.Zero;
                throw (new ValorInvalidoExcecao(erro));
            }

            titularesValoresMobiliarios.QuantidadeInvestidor = valorTemp;
        }

        /// <summary>
        /// Atribui o código do valor mobiliário.
        /// </summary>
        /// <param name="codValorMobiliario">Código do tipo do valor mobiliário.</param>
        public void AtribuirValorMobiliario(int codValorMobiliario)
        {
            // During initial loading the combo assignments must not count as user edits, so the
            // change flag is only raised outside that phase.
            if (!_carregamentoInicial)
            {
                if (RetornarCodigoValorMobiliario() != codValorMobiliario)
                {
                    _houveAlteracao = true;
                }
            }

            // The code is stored before the zero check, so an empty selection still clears the
            // entity's code even though an exception follows.
            titularesValoresMobiliarios.CodValorMobiliario = codValorMobiliario;

            // Zero means no security was chosen; the exception reports the field as required.
            if (codValorMobiliario == 0)
            {
                throw (new ValorInvalidoExcecao("CAMPO_OBRIGATORIO"));
            }
        }

        /// <summary>
        /// Valida o valor digitado na quantidade.
        /// </summary>
        /// <param name="quantidadeValor">Número da quantidade.</param>
        /// <param name="valorTemp">Número Out.</param>
        /// <returns>Retorna uma mensage de erro caso haja.</returns>
        private string VerificarQuantidade(string quantidadeValor, out decimal valorTemp)
        {
            string erro = string.Empty;
            valorTemp = default(decimal);
            string[] quantidadeTemp = null;
            // Trim throws on null input, so callers must pass at least an empty string; empty or
            // blank text yields CAMPO_OBRIGATORIO.
            quantidadeValor = quantidadeValor.Trim();

            // Blank input reports the field as required rather than storing zero.
            if (string.IsNullOrEmpty(quantidadeValor))
            {
                erro = "CAMPO_OBRIGATORIO";
            }
            else
            {
                // Dots become commas so that both separators parse under a culture that uses the
                // comma as decimal mark; under a dot-decimal culture this turns "1.5" into "1,5",
                // which may parse as fifteen or fail.
                quantidadeValor = quantidadeValor.Replace(".", ",");
                // A failed parse reports VALOR_INVALIDO; a parsed zero skips the length check.
                if (!decimal.TryParse(quantidadeValor, out valorTemp))
                {
                    erro = "VALOR_INVALIDO";
                }
                else if (valorTemp != decimal.Zero)
                {
                    // Splitting on a comma assumes the current culture formats decimals with a
                    // comma; with a dot separator the whole number, fraction included, is measured
                    // against the 18-digit limit.
                    quantidadeTemp = valorTemp.ToString().Split(',');

                    if (quantidadeTemp != null && quantidadeTemp.Length > 0)
                    {
                        // Only the integer part is limited, to 18 digits: "1234567890123456789"
                        // (19 digits) gives VALOR_INVALIDO, while a long fractional part is never
                        // checked.
                        if (quantidadeTemp[0].Length > 18)
                        {
                            erro = "VALOR_INVALIDO";
                        }
                    }
                }
            }

            return erro;
        }

        /// <summary>
        /// Retorna o código do valor mobiliario.
        /// </summary>
        /// <returns>Código do valor mobiliário.</returns>
        public int RetornarCodigoValorMobiliario()
        {
            return titularesValoresMobiliarios.CodValorMobiliario;
        }

        /// <summary>
        /// Busca os dominios genericos para o combobox.
        /// </summary>
        /// <param name="tipoDominio">Objeto tipo dominio.</param>
        /// <param name="codigoOpcaoDominio">Código da opção do dominio</param>
        /// <returns>Dominio genérico.</returns>
        private DetalheDominio ListarDominios(TipoDominio tipoDominio, int codigoOpcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The domain version is converted to text and back into a short; a version above 32767
            // makes Convert.ToInt16 throw.
            short dominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (short)tipoDominio).NumeroVersaoDominio.ToString());

            DetalheDominio detalheDominio = dominioNegocios.Selecionar(Idioma.IdiomaConfigurado, dominioAtual.ToString(), tipoDominio, codigoOpcaoDominio, String.Empty, String.Empty);
            return detalheDominio;
        }

        /// <summary>
        /// Busca os dominios de todos os valores mobiliarios disponiveis.
        /// </summary>
        /// <returns>Lista de dominios genéricos para o combo.</returns>
        public IList<DetalheDominio> ListaTodosValoresMobiliario()
        {
            // The security list is read once per instance and cached; later calls return the same
            // list even if the database changes.
            if (this._todosValoresMobiliarios == null)
            {
                using (OutrosValoresMobiliariosEmitidosDados outrosDados = new OutrosValoresMobiliariosEmitidosDados(this.Database, ASSINATURA))
                {
                    this._todosValoresMobiliarios = outrosDados.ListarTodosValoresMobiliarios();
                }
            }

            return this._todosValoresMobiliarios;
        }

        /// <summary>
        /// Busca os dominios genericos para o combobox.
        /// </summary>
        /// <param name="tipoDominio">Obejeto tipo dominio.</param>
        /// <param name="tipoDominioRecursivo">Objeto tipo do domínio recursivo.</param>
        /// <param name="codigoSelecionado">Valor do combo de mercado selecionado.</param>
        /// <returns>Dominio genérico.</returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> lstDetalheDominios;
            DominioNegocios dominioNegocios = new DominioNegocios();
            short dominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (short)tipoDominio).NumeroVersaoDominio.ToString());

            lstDetalheDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, dominioAtual, dominioAtual, tipoDominio
                , tipoDominioRecursivo, (short)codigoSelecionado);

            return lstDetalheDominios;
        }

        /// <summary>
        /// Lista de restrição de circulação.
        /// </summary>
        /// <returns>Retorna lista de detalhe dominio.</returns>
        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            // Type 255 is passed as the recursive domain type together with version and option
            // zero for this flat list.
            return ListarDominios((short)0, TipoDominio.RestricaoCirculacao, (TipoDominio)255, (short)0);
        }

        /// <summary>
        /// Lista de conversibilidade.
        /// </summary>
        /// <returns>Retorna lista de detalhe dominio.</returns>
        public IList<DetalheDominio> ListarConversibilidade()
        {
            return ListarDominios((short)0, TipoDominio.Conversibilidade, (TipoDominio)255, (short)0);
        }

        /// <summary>
        /// Lista de Possibilidade de resgate.
        /// </summary>
        /// <returns>Retorna lista de detalhe dominio.</returns>
        public IList<DetalheDominio> ListarPossibilidadeResgate()
        {
            return ListarDominios((short)0, TipoDominio.PossibilidadeResgate, (TipoDominio)255, (short)0);
        }

        #endregion Funções

        #region Métodos CRUD
        /// <summary>
        /// Método para copiar um objeto entidade.
        /// </summary>
        /// <param name="titularesValoresMobiliarios">Entidade a ser copiada.</param>
        public void CopiarEntidade(NumeroTitularesValoresMobiliarios titularesValoresMobiliarios)
        {
            // A new entity is built from the values so later edits do not change the caller's
            // object; the Documento reference itself is shared.
            this.titularesValoresMobiliarios = new NumeroTitularesValoresMobiliarios(titularesValoresMobiliarios.Documento,
                titularesValoresMobiliarios.CodValorMobiliario, titularesValoresMobiliarios.QuantidadePessoaFisica, titularesValoresMobiliarios.QuantidadePessoaJuridica, titularesValoresMobiliarios.QuantidadeInvestidor);
        }

        /// <summary>
        /// Grava número de titulares de valores mobiliário.
        /// </summary>
        public void Salvar(NumeroTitularesValoresMobiliarios titulares)
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    dados.Salvar(titulares);
                }

                //Atualiza pendência do documento
                AtualizarPendenciaDocumento(true, false, titulares.Documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Grava a lista de número de titulares de valores mobiliário.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    //Exclui todos os registros para solucionar o problema de exclusão
                    dados.Excluir(_numeroSequencialDocumento);

                    //Salva os registros existentes na lista
                    foreach (NumeroTitularesValoresMobiliarios titulares in titularesValoresMobiliariosList)
                    {
                        dados.Salvar(titulares);
                    }
                }

                //Atualiza pendência do documento
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui o número de titulares de valores mobiliário através do códigoValorMobiliario.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    dados.ExcluirTodos(numeroSequencialRegistroNorrovio);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Exclui o número de titulares de valores mobiliário através do número sequencial de valores mobiliário.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial de valores mobiliarios.</param>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    dados.ExcluirTodos(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista todos os número de titulares de valores mobiliário de um documento.
        /// </summary>
        /// <param name="numero">Número sequencial do documento</param>
        /// <returns>Retorna uma lista!</returns>
        public IList<NumeroTitularesValoresMobiliarios> Listar(long numero)
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    return dados.Listar(numero);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Lista todos os número de titulares de valores mobiliário de um documento.
        /// </summary>
        /// <param name="numero">Número sequencial do documento</param>
        /// <param name="onlyEnet">onlyEnet</param>
        /// <returns>Retorna uma lista!</returns>
        public IList<NumeroTitularesValoresMobiliarios> Listar(long numero, bool onlyEnet)
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    return dados.Listar(numero, onlyEnet);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reaproveitar formulário de referência 
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">numeroSequencialDocumentoNovo</param>
        /// <param name="numeroSequencialDocumentoAntigo">numeroSequencialDocumentoAntigo</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
            {
                List<NumeroTitularesValoresMobiliarios> titulares = new List<NumeroTitularesValoresMobiliarios>();
                titulares.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));
                // Each copied row is retargeted to the new document before saving; the old
                // document's rows are only read, never changed in the database.
                foreach (NumeroTitularesValoresMobiliarios a in titulares)
                {
                    a.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    dados.Salvar(a);
                }
            }
        }

        /// <summary>
        /// Busca a quantidade de registros relacionados a este formulário.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento.</param>
        /// <returns>Quantidade de registros encontrados.</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Exporta informações do negócios para um XML especifico.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho a ser escrito</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The file name is appended with a backslash, so the argument must be a folder path
            // without a trailing separator.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The list is never null after construction, so an empty list is still written as an
            // empty XML file.
            if (titularesValoresMobiliariosList != null)
            {
                Serializador.SerializarXml<List<NumeroTitularesValoresMobiliarios>>(titularesValoresMobiliariosList, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa informações de um arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho a ser lido</param>
        /// <param name="parametros">Nº Seq Documento</param>
        /// <returns>Objeto deserializado.</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path already naming an .xml file is used as is; otherwise it is treated as a
            // folder holding the default file.
            if(!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // A missing file is silently ignored and nothing is imported.
            if (File.Exists(caminhoArquivo))
            {
                // The first parameter must be the document's sequential number, parsed with the
                // configured culture; a missing or non-numeric value throws.
                long numeroSequencialDocumento = long.Parse(parametros[0].ToString(), Idioma.Cultura);
                List<NumeroTitularesValoresMobiliarios> titulares = null;

                try
                {
                    titulares = Serializador.DeserializarXml<List<NumeroTitularesValoresMobiliarios>>(caminhoArquivo);
                    if (titulares != null)
                    {
                        foreach (NumeroTitularesValoresMobiliarios a in titulares)
                        {
                            // Imported rows are rebound to the target document so a file exported
                            // from another document can be loaded into this one.
                            a.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                            // Each row is saved individually, which also refreshes the document's
                            // pending state once per row.
                            Salvar(a);
                        }
                    }
                    else
                    {
                        // A file that deserializes to null is reported as an empty object instead
                        // of importing nothing.
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            // The return value is always null; the import works only through its database side
            // effects.
            return null;
        }

        /// <summary>
        /// Importa informações de um arquivo XML com todos os dados do quadro
        /// </summary>
        /// <param name="caminhoArquivo">Caminho a ser lido</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento.</param>
        /// <returns>Objeto deserializado.</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (NumeroTitularesValoresMobiliariosDados dados = new NumeroTitularesValoresMobiliariosDados(Database, ASSINATURA))
            {
                // Existing rows are deleted before importing, so the whole table is replaced; if
                // the file is absent the document is left empty.
                dados.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Importa informações de um arquivo XML com todos os dados do quadro do ITR
        /// </summary>
        /// <param name="caminhoArquivo">Caminho a ser lido</param>
        /// <param name="FormularioAbrir">Formulario do Documento a ser aberto</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento.</param>
        /// <returns>Objeto deserializado.</returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifica os erros do formulário.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            //Criando a lista de validação.
            List<Validador> listaValidacao = new List<Validador>();
            string NomeGrupoQuadro = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios ArvoreQuadro = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios negociosDocumento = new DocumentoNegocios();

            //carrego o documento
            documento = negociosDocumento.Selecionar(_numeroSequencialDocumento);

            // The group name is looked up from the document's type so validation messages point to
            // the correct table in the form tree.
            NomeGrupoQuadro = ArvoreQuadro.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento,
                                                              "FormularioNumeroTitularesValoresMobiliarios");
            GrupoQuadroCampoNegocios ValidacaoGrupoQuadro = new GrupoQuadroCampoNegocios(NomeGrupoQuadro, _numeroSequencialDocumento);

            #region Regras de negócio a serem validadas.

            try
            {
                //Verifica se existe itens na Lista.
                if (!(titularesValoresMobiliariosList.Count > 0)) { throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO"); }

            }
            catch (Exception excecao)
            {
                listaValidacao.Add(new Validador(excecao.Message, ValidacaoGrupoQuadro.RetornaExcecao(NomeGrupoQuadro, TipoVerificacaoErro.Nenhum),
                    "NumeroTitularesValoresMobiliarios", NomeGrupoQuadro));
            }

            #endregion //Regras de negócio a serem validadas.

            return listaValidacao;
        }

        /// <summary>
        /// Obtém lista de dominios para o grid
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versão do dominio</param>
        /// <param name="tipoDominio">Tipo do dominio</param>
        /// <param name="tipoDominioRecursivo">Tipo do dominio recursivo</param>
        /// <param name="opcaoDominio">Opção do dominio</param>
        /// <returns>Lista de dominio</returns>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            short dominioAtual = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (short)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> lstDetalheDominios =
            dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, dominioAtual, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            // The "as" cast returns null if the data layer hands back an IList that is not a List.
            return lstDetalheDominios as List<DetalheDominio>;
        }

        /// <summary>
        /// Exclui os outros 
        /// </summary>
        /// <param name="lstOutrosValoresComparacao">Lista de outros valores para comparar.</param>
        /// <param name="numeroDocumento">Número Sequênciado do Documento.</param>
        private void ExcluiNaoExistentes(List<OutrosValoresMobiliariosEmitidos> lstOutrosValoresComparacao, long numeroDocumento)
        {
            List<OutrosValoresMobiliariosEmitidos> lstOutrosValoresMobiliariosEmitidos = null;
            bool naoExisteRegistro = false;

            lstOutrosValoresMobiliariosEmitidos = new List<OutrosValoresMobiliariosEmitidos>();

            using (OutrosValoresMobiliariosEmitidosDados outrosValoresMobiliariosEmitidosDados = new OutrosValoresMobiliariosEmitidosDados(Database, ASSINATURA))
            {
                lstOutrosValoresMobiliariosEmitidos = (List<OutrosValoresMobiliariosEmitidos>)outrosValoresMobiliariosEmitidosDados.Listar(numeroDocumento);
                foreach (OutrosValoresMobiliariosEmitidos a in lstOutrosValoresMobiliariosEmitidos)
                {
                    foreach (OutrosValoresMobiliariosEmitidos b in lstOutrosValoresComparacao)
                    {
                        // The flag is true when the stored item also appears in the comparison
                        // list, despite its name, and such items are kept.
                        if (a != null && b != null && a.Numero == b.Numero)
                        {
                            naoExisteRegistro = true;
                            break;
                        }
                        if (naoExisteRegistro) break;

                    }
                    if (!naoExisteRegistro)
                    {
                        // Stored items with no matching number in the comparison list are deleted
                        // from the database.
                        outrosValoresMobiliariosEmitidosDados.Excluir(a.Numero, a.Documento.NumeroSequencialDocumento);
                    }
                    // The flag is reset for each stored item so one match does not protect the
                    // following ones.
                    naoExisteRegistro = false;
                }
            }
        }
        #endregion Métodos
    }
}
