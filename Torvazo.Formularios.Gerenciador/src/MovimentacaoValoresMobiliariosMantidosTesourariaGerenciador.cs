using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Facade over MovimentacaoValoresMobiliariosMantidosTesourariaNegocios. Unlike the two member
    /// facades, it does not derive from GerenciadorBase, so ExportarXml and the Importar methods
    /// here are plain methods, not overrides. The properties pass straight to the current row of
    /// the business object with no scope opened; the methods open a GerenciadorBD scope per call.
    /// </summary>
    public class MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador
    {
        #region Atributos

        /// <summary>
        /// Objeto de negócios do movimentcao de valores mobiliarios mantidos em tesouraria.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesourariaNegocios _movimentacaoValoresEntidade;

        /// <summary>
        /// Propriedade de carregamento inicial do ITR ou DFP.
        /// </summary>
        public bool CarregamentoInicial
        {
            // No database scope is opened for property reads and writes; they only touch the
            // values held in memory.
            get { return _movimentacaoValoresEntidade.CarregamentoInicial; }
            set { _movimentacaoValoresEntidade.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Propriedade de Houve ou não alteração do formulário.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _movimentacaoValoresEntidade.HouveAlteracao; }
            set { _movimentacaoValoresEntidade.HouveAlteracao = value; }
        }

        /// <summary>
        /// Número de Identificação do valor mobiliário mantido em terouraria.
        /// </summary>
        public int NumeroIdentificacaoValorMobiliarioMantidoTerouraria
        {
            // The misspelled word "Terouraria" matches the business member name and must stay as
            // written.
            get { return _movimentacaoValoresEntidade.NumeroIdentificacaoValorMobiliarioMantidoTerouraria; }
            set { _movimentacaoValoresEntidade.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = value; }
        }

        /// <summary>
        /// Exercício Social.
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return _movimentacaoValoresEntidade.ExercicioSocial; }
            set { _movimentacaoValoresEntidade.ExercicioSocial = value; }
        }

        /// <summary>
        /// Código da espécie de ação.
        /// </summary>
        public int CodigoEspecieAcao
        {
            get { return _movimentacaoValoresEntidade.CodigoEspecieAcao; }
            set { _movimentacaoValoresEntidade.CodigoEspecieAcao = value; }
        }

        /// <summary>
        /// Código do valor mobiliário.
        /// </summary>
        public int CodigoValorMobiliario
        {
            get { return _movimentacaoValoresEntidade.CodigoValorMobiliario; }
            set { _movimentacaoValoresEntidade.CodigoValorMobiliario = value; }
        }

        /// <summary>
        /// Código da Classe de Ação Preferencial.
        /// </summary>
        public int CodigoClasseAcaoPreferencial
        {
            get { return _movimentacaoValoresEntidade.CodigoClasseAcaoPreferencial; }
            set { _movimentacaoValoresEntidade.CodigoClasseAcaoPreferencial = value; }
        }

        /// <summary>
        /// Decrição do Valor Mobiliario.
        /// </summary>
        public string DescricaoValorMobiliario
        {
            get { return _movimentacaoValoresEntidade.DescricaoValorMobiliario; }
            set { _movimentacaoValoresEntidade.DescricaoValorMobiliario = value; }
        }

        /// <summary>
        /// Quantidade Física do Saldo Incial.
        /// </summary>
        public long QuantidadeFisicaSaldoInicial
        {
            // The quantities are long and the amounts decimal; preço médio fields are kept apart
            // from totals and are not worked out here.
            get { return _movimentacaoValoresEntidade.QuantidadeFisicaSaldoInicial; }
            set { _movimentacaoValoresEntidade.QuantidadeFisicaSaldoInicial = value; }
        }

        /// <summary>
        /// Valor Total Saldo Inicial.
        /// </summary>
        public decimal ValorTotalSaldoInicial
        {
            get { return _movimentacaoValoresEntidade.ValorTotalSaldoInicial; }
            set { _movimentacaoValoresEntidade.ValorTotalSaldoInicial = value; }
        }

        /// <summary>
        /// Valor Preço Médio Saldo Inicial.
        /// </summary>
        public decimal ValorPrecoMedioSaldoInicial
        {
            get { return _movimentacaoValoresEntidade.ValorPrecoMedioSaldoInicial; }
            set { _movimentacaoValoresEntidade.ValorPrecoMedioSaldoInicial = value; }
        }

        /// <summary>
        /// Quantidade Física de Aquisição.
        /// </summary>
        public long QuantidadeFisicaAquisicao
        {
            get { return _movimentacaoValoresEntidade.QuantidadeFisicaAquisicao; }
            set { _movimentacaoValoresEntidade.QuantidadeFisicaAquisicao = value; }
        }

        /// <summary>
        /// Valor Total de Aquisição.
        /// </summary>
        public decimal ValorTotalAquisicao
        {
            get { return _movimentacaoValoresEntidade.ValorTotalAquisicao; }
            set { _movimentacaoValoresEntidade.ValorTotalAquisicao = value; }
        }

        /// <summary>
        /// Valor Preço Médio de Aquisição.
        /// </summary>
        public decimal ValorPrecoMedioAquisicao
        {
            get { return _movimentacaoValoresEntidade.ValorPrecoMedioAquisicao; }
            set { _movimentacaoValoresEntidade.ValorPrecoMedioAquisicao = value; }
        }

        /// <summary>
        /// Quantidade Física de Alienação.
        /// </summary>
        public long QuantidadeFisicaAlienacao
        {
            get { return _movimentacaoValoresEntidade.QuantidadeFisicaAlienacao; }
            set { _movimentacaoValoresEntidade.QuantidadeFisicaAlienacao = value; }
        }

        /// <summary>
        /// Valor Total de Alienação.
        /// </summary>
        public decimal ValorTotalAlienacao
        {
            get { return _movimentacaoValoresEntidade.ValorTotalAlienacao; }
            set { _movimentacaoValoresEntidade.ValorTotalAlienacao = value; }
        }

        /// <summary>
        /// Valor Preço Médio de Alienação.
        /// </summary>
        public decimal ValorPrecoMedioAlienacao
        {
            get { return _movimentacaoValoresEntidade.ValorPrecoMedioAlienacao; }
            set { _movimentacaoValoresEntidade.ValorPrecoMedioAlienacao = value; }
        }

        /// <summary>
        /// Quantidade Física de Cancelamento.
        /// </summary>
        public long QuantidadeFisicaCancelamento
        {
            get { return _movimentacaoValoresEntidade.QuantidadeFisicaCancelamento; }
            set { _movimentacaoValoresEntidade.QuantidadeFisicaCancelamento = value; }
        }

        /// <summary>
        /// Quantidade Física de Saldo Final.
        /// </summary>
        public long QuantidadeFisicaSaldoFinal
        {
            // Saldo final is stored as given through this setter; RetornarSaldoFinalQuantidade
            // gives the figure worked out by the business layer.
            get { return _movimentacaoValoresEntidade.QuantidadeFisicaSaldoFinal; }
            set { _movimentacaoValoresEntidade.QuantidadeFisicaSaldoFinal = value; }
        }

        /// <summary>
        /// Valor Total do Cancelamento.
        /// </summary>
        public decimal ValorTotalCancelamento
        {
            get { return _movimentacaoValoresEntidade.ValorTotalCancelamento; }
            set { _movimentacaoValoresEntidade.ValorTotalCancelamento = value; }
        }

        /// <summary>
        /// Valor Preço Médio de Cancelamento.
        /// </summary>
        public decimal ValorPrecoMedioCancelamento
        {
            get { return _movimentacaoValoresEntidade.ValorPrecoMedioCancelamento; }
            set { _movimentacaoValoresEntidade.ValorPrecoMedioCancelamento = value; }
        }

        /// <summary>
        /// Valor Total de Saldo Final.
        /// </summary>
        public decimal ValorTotalSaldoFinal
        {
            get { return _movimentacaoValoresEntidade.ValorTotalSaldoFinal; }
            set { _movimentacaoValoresEntidade.ValorTotalSaldoFinal = value; }
        }

        /// <summary>
        /// Valor Preço Médio de Saldo Final.
        /// </summary>
        public decimal ValorPrecoMedioSaldoFinal
        {
            get { return _movimentacaoValoresEntidade.ValorPrecoMedioSaldoFinal; }
            set { _movimentacaoValoresEntidade.ValorPrecoMedioSaldoFinal = value; }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador()
        {
            // Without a document number the business object has no document; use the other
            // constructors to work on one document.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios();
        }

        /// <summary>
        /// Recebe o número sequencial do documento para construir o negócio único.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Númerop sequencial do documento.</param>
        public MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador(long numeroSequencialDocumento)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(numeroSequencialDocumento);
        }

        /// <summary>
        /// Recebe o documento para construir o negócio único.
        /// </summary>
        /// <param name="documento">Documento cujo número sequencial é utilizado.</param>
        public MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador(Documento documento)
        {
            // Only the document's number is passed on, and documento must not be null or this
            // throws NullReferenceException.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(documento.NumeroSequencialDocumento);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Adiciona o objeto na lista.
        /// </summary>
        public void AdicionarLista()
        {
            // Adds the current row held in memory to the list; it is stored only when Salvar is
            // called.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade.AdicionarLista();
        }

        /// <summary>
        /// Atribui o Indice da Lista.
        /// </summary>
        /// <param name="indice">Índice do objeto.</param>
        public void AtribuirIndiceLista(int indice)
        {
            // Picks the row that later property reads and writes, Excluir and Salvar act on.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade.AtribuirIndiceLista(indice);
        }

        /// <summary>
        /// Exclui todos itens da tabela que contenham o mesmo numero sequencial de registro NORROVIO
        /// </summary>
        /// <param name="numeroSequencialRegistroNORROVIO">Número Sequencial do registro NORROVIO</param>
        public void ExcluirTodos(int numeroSequencialRegistroNORROVIO)
        {
            // This is the only call here that opens GerenciadorBD with true and commits
            // explicitly; the deletion is kept only if CommitTransaction is reached.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // Removes every row with this NORROVIO registration number, not just those of the
                // document this instance holds.
                _movimentacaoValoresEntidade.ExcluirTodos(numeroSequencialRegistroNORROVIO);
                // If ExcluirTodos throws, this line is skipped, so the commit never happens.
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Pesquisa e retorna o Indice da Lista.
        /// </summary>
        /// <returns>Índice do objeto retornado.</returns>
        public int RetornarIndice()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarIndice();
        }

        /// <summary>
        /// Realizar a exclusão do objeto.
        /// </summary>
        /// <param name="indice">Índice do objeto.</param>
        public void Excluir(int indice)
        {
            // Takes the list position, not a record key.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade.Excluir(indice);
        }

        /// <summary>
        /// Salva o objeto no banco.
        /// </summary>
        public void Salvar()
        {
            // Opened without the transactional flag and with no commit call, unlike ExcluirTodos.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade.Salvar();
        }

        /// <summary>
        /// Listar o Exercicio Social.
        /// </summary>
        /// <returns>Lista de objetos.</returns>
        public List<ExercicioSocial> ListarExercicioSocial()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ListarExercicioSocial();
        }

        /// <summary>
        /// Listar Valor da ação.
        /// </summary>
        /// <returns>Lista de objetos.</returns>
        public List<DetalheDominio> ListarValorMobiliario()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ListarValorMobiliario();
        }

        /// <summary>
        /// Listar especie ação.
        /// </summary>
        /// <returns>Lista de objetos.</returns>
        public List<DetalheDominio> ListarEspecieAcao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ListarEspecieAcao();
        }

        /// <summary>
        /// Retorna o saldo final de quantidade.
        /// </summary>
        /// <returns>Valor do saldo final.</returns>
        public long RetornarSaldoFinalQuantidade()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarSaldoFinalQuantidade();
        }

        /// <summary>
        /// Retorna o saldo final de valor.
        /// </summary>
        /// <returns>Valor do saldo final.</returns>
        public string RetornarSaldoFinalValor()
        {
            // The saldo final value comes back as formatted text, while
            // RetornarSaldoFinalQuantidade gives the quantity as a number.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarSaldoFinalValor();
        }

        /// <summary>
        /// Retorna o preco medio do saldo incial.
        /// </summary>
        /// <returns>Valor do preco medio.</returns>
        public string RetornarPrecoMedioSaldoInicial()
        {
            // Each preço médio comes back as a string, ready for the form; parse it again before
            // doing any arithmetic.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarPrecoMedioSaldoInicial();
        }

        /// <summary>
        /// Retorna o preco medio de aquisicao.
        /// </summary>
        /// <returns>Valor do preco medio.</returns>
        public string RetornarPrecoMedioAquisicao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarPrecoMedioAquisicao();
        }

        /// <summary>
        /// Retorna o preço medio de alienação.
        /// </summary>
        /// <returns>Valor do preco medio.</returns>
        public string RetornarPrecoMedioAlienacao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarPrecoMedioAlienacao();
        }

        /// <summary>
        /// Retorna o preco médio do cancelamento.
        /// </summary>
        /// <returns>Valor do preco medio.</returns>
        public string RetornarPrecoMedioCancelamento()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarPrecoMedioCancelamento();
        }

        /// <summary>
        /// Retorna o preco medio do saldo final.
        /// </summary>
        /// <returns>Valor do preco medio.</returns>
        public string RetornarPrecoMedioSaldoFinal()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarPrecoMedioSaldoFinal();
        }

        /// <summary>
        /// Retorna o código do valor mobiliario.
        /// </summary>
        /// <returns>Código do valor mobiliario.</returns>
        public int RetornarCodigoValorMobiliario()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarCodigoValorMobiliario();
        }

        /// <summary>
        /// Retorna o código da espécie da ação.
        /// </summary>
        /// <returns>Código da espécie da ação.</returns>
        public int RetornarCodigoEspecieAcao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RetornarCodigoEspecieAcao();
        }

        /// <summary>
        /// Lista as classes de ação preferencial.
        /// </summary>
        /// <returns>Lista de classes de ação preferencial.</returns>
        public List<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ListarClasseAcaoPreferencial();
        }

        /// <summary>
        /// Retornar as movimentações de um valor mobiliario de uma empresa.
        /// </summary>
        /// <returns>Lista de movimentações de valores mobiliarios.</returns>
        public List<MovimentacaoValoresMobiliariosMantidosTesouraria> ListarMovimentacaoValoresMobiliarios()
        {
            // Lists the movements for the document number this instance was built with.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ListarMovimentacaoValoresMobiliarios();
        }

        /// <summary>
        /// Pesquisa a escala das moedas
        /// </summary>
        public string RecuperarEscalaMoeda()
        {
            // Gets the currency scale used to show the amounts on this form.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.RecuperarEscalaMoeda();
        }

        /// <summary>
        /// Método que exporta a movimentação em um arquivo Xml na pasta selecionada
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _movimentacaoValoresEntidade.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Método que importa as informações sobre a movimentação a partir do Xml da pasta selecionada
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The extra parameters pass through without being checked here.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ImportarXml(caminhoArquivo, parametros);
        }

        /// <summary>
        /// Método que importa as informações da movimentação a partir do Xml, utilizado na função Importar XML dos quadros.
        /// </summary>
        public object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocumento)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _movimentacaoValoresEntidade.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocumento);
        }

        #endregion
    }
}
