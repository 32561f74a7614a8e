using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.FerramentasSQL;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe Gerenciadora dos Casos de Uso FormularioCadastral
    /// </summary>
    public class FormularioCadastralGerenciador: GerenciadorBase
    {
        #region Propriedades

        /// <summary>
        /// One business instance per manager holds the form currently being edited. The many
        /// Retornar and Atribuir methods read and change that instance rather than the database.
        /// </summary>
        private FormularioCadastralNegocios _formularioCadastralNegocios;

        /// <summary>
        /// Propriedade que indica se houve alteração dos dados.
        /// </summary>
        public bool HouveAlteracao
        {
            // The change flag lives in the business layer. Reading or setting it here has the same
            // effect as doing so there.
            get { return _formularioCadastralNegocios.HouveAlteracao; }
            set { _formularioCadastralNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Propriedade que indica se será o carregamento inicial.
        /// </summary>
        public bool CarregamentoInicial
        {
            // CarregamentoInicial is also delegated to the business layer, so a form and its
            // business object always agree on whether the first load is still running.
            get { return _formularioCadastralNegocios.CarregamentoInicial; }
            set { _formularioCadastralNegocios.CarregamentoInicial = value; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe FormularioCadastralGerenciador
        /// </summary>
        /// <param name="numeroSequencialDocumento">
        /// Número sequencial do documento associado ao quadro do caso de uso
        /// </param>
        public FormularioCadastralGerenciador(long numeroSequencialDocumento)
        {
            // The business constructor receives the document number and may load data, so a
            // session is opened around the construction itself.
            using (new GerenciadorBD())
            {
                _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Construtor da classe FormularioCadastralGerenciador.
        /// </summary>
        public FormularioCadastralGerenciador()
        {
            // The parameterless constructor opens no session. The business object is built empty,
            // and a document can be assigned later with AtribuirFormularioCadastral or
            // AtribuirNumeroSequencialDocumento.
            _formularioCadastralNegocios = new FormularioCadastralNegocios();
        }

        /// <summary>
        /// Construtor da classe FormularioCadastralGerenciador.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <param name="numeroSequencialRegistroNorrovio">Número sequencial NORROVIO do emissor.</param>
        public FormularioCadastralGerenciador(long numeroSequencialDocumento, int numeroSequencialRegistroNorrovio)
        {
            // As with the one-argument constructor, a session surrounds construction because the
            // document and the NORROVIO registration number are given up front.
            using (new GerenciadorBD())
            {
                this._formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento, numeroSequencialRegistroNorrovio);
            }
        }

        /// <summary>
        /// Construtor usado pela importação e exportação de quadro, que cria o gerenciador por reflexão a partir do documento.
        /// </summary>
        public FormularioCadastralGerenciador(Documento documento)
            : this(documento.NumeroSequencialDocumento)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método para salvar os dados do formulário cadastral
        /// </summary>
        public void Salvar(FormularioCadastral formularioCadastral)
        {
            // This overload saves the form it is given without a transaction scope. Atomicity
            // therefore rests on what the business layer does inside this single session.
            using (new GerenciadorBD())
            {
                this._formularioCadastralNegocios.Salvar(formularioCadastral);
            }
        }

        /// <summary>
        /// Método para salvar os dados do formulário cadastral
        /// </summary>
        public void Salvar()
        {
            // The parameterless save writes the form held by the business instance. Unlike the
            // overload above, it runs inside a transaction.
            try
            {
                using (new GerenciadorBD())
                {
                    // Required joins a transaction the caller already has open, so this save can
                    // commit together with other work. Otherwise it starts its own transaction.
                    using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        this._formularioCadastralNegocios.Salvar();

                        // Complete is reached only if Salvar returns normally. Any exception skips
                        // it, and disposing the scope rolls back everything written.
                        scope.Complete();
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown as is, after the scope and the session have been
                // disposed.
                throw;
            }
        }

        /// <summary>
        /// Método que recupera os dados do Formulário Cadastral a partir do número do documento NORROVIO
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número do documento NORROVIO</param>
        /// <returns>Formulário Cadastral preenchido com seus dados quando o documento existe, ou nulo quando o documento não existe</returns>
        public FormularioCadastral Selecionar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // According to the method's contract, null is returned when no form exists for the
                // document number. Callers must check for it.
                return _formularioCadastralNegocios.Selecionar(numeroSequencialDocumento);
            }            
        }

        /// <summary>
        /// Método que atualiza os dados do Formulário Cadastral 
        /// </summary>
        /// <param name="formularioCadastral">
        /// Formulário Cadastral 
        /// </param>
        /// <param name="formularioCadastralAnterior">
        /// Formulário Cadastral com os dados anteriores à alteração
        /// </param>
        public void Atualizar(FormularioCadastral formularioCadastral, FormularioCadastral formularioCadastralAnterior)
        {
            using (new GerenciadorBD())
            {
                // The previous form is passed along so the business layer can compare old and new
                // values. It must hold the state from before the edit, not the same object.
                _formularioCadastralNegocios.Atualizar(formularioCadastral, formularioCadastralAnterior);
            }
        }

        /// <summary>
        /// Método que lista a Situacao de Registro NORROVIO
        /// </summary>
        /// <returns>Lista da Situacao de Registro NORROVIO carregada</returns>
        public IList<DetalheDominio> ListarSituacaoRegistroNorrovio()
        {
            using (new GerenciadorBD())
            {
                return _formularioCadastralNegocios.ListarSituacaoRegistroNorrovio();
            }
        }

        /// <summary>
        /// Método que verifica a consistência da lista de jornais
        /// </summary>
        /// <remarks>Este Método tem que ser chamado no Client, quando o Form de Manutenção se abre</remarks>
        public void VerificarListaJornais()
        {
            // No session is opened here. The method's remarks say it must be called when the
            // maintenance form opens.
            this._formularioCadastralNegocios.VerificarListaJornais();
        }

        /// <summary>
        /// Método que lista o <code>SetorAtividade</code>
        /// </summary>
        /// <returns>Retorna uma lista de <code>SetorAtividade</code></returns>
        public IList<DetalheDominio> ListarSetorAtividade()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.ListarSetorAtividade();
            }
        }

        /// <summary>
        /// Método que lista a situação do emissor.
        /// </summary>
        /// <returns>Retorna a lista de Situacoes do Emissor</returns>
        public IList<DetalheDominio> ListaSituacaoEmissor()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.ListaSituacaoEmissor();
            }
        }

        /// <summary>
        /// Método que lista a espécie de controle acionário.
        /// </summary>
        /// <returns>Retorna uma lista de espécie de controle acionário.</returns>
        public IList<DetalheDominio> ListaEspecieControleAcionario()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.ListaEspecieControleAcionario();
            }
        }

        /// <summary>
        /// Método que recupera os dados de endereço do Formulário Cadastral 
        /// </summary>
        /// <param name="numeroSequencialDocumento">
        /// O parametro numeroSequencialDocumento está relacionado ao FormularioCadastral já que cada FormularioCadastral contém somente um SequencialDocumento.
        /// </param>
        /// <returns>Lista de endereços.</returns>
        /// <remarks>
        ///  1) Cada FormularioCadastral tem um NumeroSequencialDocumento.
        ///  2) Não é herança na orientação a objetos.
        /// </remarks>
        public IList<EnderecoSede> ListaEnderecos(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // A form has exactly one document sequence number, so this lists the addresses of
                // one form. Each call opens a fresh session.
                return _formularioCadastralNegocios.ListaEnderecos(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Método que retorna a razão social da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarRazaoSocial()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarRazaoSocial();
            }
        }

        /// <summary>
        /// Método que retorna a data de início do nome da empresa da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDataInicioNomeEmpresa()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataInicioNomeEmpresa();
            }
        }

        /// <summary>
        /// Método que retorna o nome anterior da emperesa da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarNomeAnteriorEmpresa()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarNomeAnteriorEmpresa();
            }
        }

        /// <summary>
        /// Método que retorna a data de constituição da empresa da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDataConstituicaoEmpresa()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataConstituicaoEmpresa();
            }
        }
        
        /// <summary>
        /// Método que retorna o CNPJ da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarCnpj()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCnpj();
            }
        }

        /// <summary>
        /// Método que retorna o código NORROVIO da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarCodigoNorrovio()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCodigoNorrovio();
            }
        }

        /// <summary>
        /// Método que retorna o código de situação do registro da NORROVIO da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public int RetornarCodigoSituacaoRegistroNorrovio()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCodigoSituacaoRegistroNorrovio();
            }
        }

        /// <summary>
        /// Método que retorna a descrição da situação da NORROVIO do FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDescricaoSituacaoRegistroNorrovio()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDescricaoSituacaoRegistroNorrovio();
            }
        }

        /// <summary>
        /// Método que retorna a data do registro da NORROVIO da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDataRegistroNorrovio()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataRegistroNorrovio();
            }
        }

        /// <summary>
        /// Método que retorna a data da última alteração do exercício social da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDataUltimaAlteracaoExercicioSocial()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataUltimaAlteracaoExercicioSocial();
            }
        }

        /// <summary>
        /// Método que retorna a data de registro da atuação da categoria do emissor da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDataRegistroAtuacaoCategoriaEmissorNorrovio()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataRegistroAtuacaoCategoriaEmissorNorrovio();
            }
        }

        /// <summary>
        /// Método que retorna a data do início da situação do emissor da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDataInicioSituacaoRegistroNorrovio()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataInicioSituacaoRegistroNorrovio();
            }
        }

        /// <summary>
        /// Método que retorna o indicador se será utilizado a opcão "Outros Países" para preencher o pais origem da entidade negócio FormularioCadastral
        /// ativa no NegociosFormularioCadastral
        /// </summary>
        public bool RetornarIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa ()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa();
            }
        }

        /// <summary>
        /// Método que retorna o indicador de existência de prestador de serviço no Formulário Cadastral
        /// </summary>
        /// <remarks>Pode não estar carregado na memória a lista de PrestadorServico.</remarks>
        public bool RetornarIndicadorExistenciaPrestadorServico()
        {
            using (new GerenciadorBD())
            {
                // The service provider list may not be loaded in memory. A session is opened so
                // the business layer can query the database for the indicator.
                return this._formularioCadastralNegocios.RetornarIndicadorExistenciaPrestadorServico();
            }
        }

        /// <summary>
        /// Método que retorna a descrição do país de origem da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public string RetornarDescricaoPaisOrigem()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDescricaoPaisOrigem();
            }
        }
        
        /// <summary>
        /// Método que retorna o código do país de origem da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        /// <remarks>Caso a entidade FormularioCadastral não contenha a descrição do país de origem, então este método retorna -1</remarks>
        public int RetornarCodigoPaisOrigem()
        {
            using (new GerenciadorBD())
            {
                // The method's contract says it returns -1 when the form has no origin country
                // description. Callers should treat -1 as "not set", not as a code.
                return this._formularioCadastralNegocios.RetornarCodigoPaisOrigem();
            }
        }

        /// <summary>
        ///  Método que retorna o indicador se utilizará os valores referentes a coluna outros países para atribuir o valor 
        ///  país do valor mobiliário custodiado da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral
        /// </summary>
        public bool RetornarIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado();
            }
        }
        
        /// <summary>
        /// Método que retorna a descrição do valor mobiliário custodiado da entidade negócio FormularioCadastral ativa no NegociosFormularioCadastral 
        /// </summary>
        public string RetornarDescricaoPaisValorMobiliarioCustodiado()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDescricaoPaisValorMobiliarioCustodiado();
            }
        }

        /// <summary>
        /// Método que retorna o código da Atividade do Emissor da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarCodigoSetorAtividadeEmpresa()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCodigoSetorAtividadeEmpresa();
            }
        }

        /// <summary>
        /// Método que retorna a Descrição de atividade do Emissor da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarDescricaoAtividadePrincipalEmpresa()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDescricaoAtividadePrincipalEmpresa();
            }
        }

        /// <summary>
        /// Método que retorna o código da situação de companhia aberta da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public int RetornarCodigoSituacaoCompanhiaAberta()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCodigoSituacaoCompanhiaAberta();
            }
        }

        /// <summary>
        /// Método que retornar a data de inicio da situaçõ do emissor da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarDataInicioSituacaoEmissor()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataInicioSituacaoEmissor();
            }
        }

        /// <summary>
        /// Método que retorna o código da espécie de Controle Acionário da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarCodigoEspecieControleAcionario()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCodigoEspecieControleAcionario();
            }
        }

        /// <summary>
        /// Método que retorna o nome da espécie de Controle Acionário da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarEspecieControleAcionario()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarEspecieControleAcionario();
            }
        }

        /// <summary>
        /// Método que retorna a data de inicio da situação da última alteração do controle acionário da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarDataUltimaAlteracaoControleAcionario()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataUltimaAlteracaoControleAcionario();
            }
        }

        /// <summary>
        /// Método que retorna a data de inserção da ocorrência corporativa da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarDataEvento()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDataEvento();
            }
        }

        /// <summary>
        /// Método que retorna o dia do término do exercício social da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarEncerramentoExercicioSocialDia()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarEncerramentoExercicioSocialDia();
            }
        }

        /// <summary>
        /// Método que retorna o mês do término do exercício social da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarEncerramentoExercicioSocialMes()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarEncerramentoExercicioSocialMes();
            }
        }

        /// <summary>
        /// Método que retorna o nome da página da Web da entidade FormularioCadastral ativa no Negócio FormularioCadastral
        /// </summary>
        public string RetornarNomePaginaWeb()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarNomePaginaWeb();
            }
        }

        /// <summary>
        /// Método que retorna a entidade FormularioCadastral.
        /// </summary>
        /// <returns>Entidade FormularioCadastral</returns>
        /// <remarks>
        /// Este método tem o objetivo de permitir a abertura da entidade FormularioCadastral até que tenha funcionalidade
        /// de Aberturas de Caso de Uso para a próxima fase de desenvolvimento.
        /// </remarks>
        public FormularioCadastral RetornarFormularioCadastral()
        {
            using (new GerenciadorBD())
            {
                // This returns the business layer's form entity directly, so changes the caller
                // makes to it reach the form being edited.
                return this._formularioCadastralNegocios.RetornarFormularioCadastral();
            }
        }

        /// <summary>
        /// Método que retorna o Tipo de Participante de acordo com FormCadastral
        /// </summary>
        /// <returns>Tipo de participante de acordo com FormCadastral</returns>
        public int RetornarTipoParticipante()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarTipoParticipante();
            }
        }

        /// <summary>
        /// Método que retorna a categoria emissor de acordo com AtuacaoCategoriaEmissorNorrovio
        /// </summary>
        /// <returns>Retorna a categoria emissor de acordo com AtuacaoCategoriaEmissorNorrovio</returns>
        public int RetornarCategoriaEmissor()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCategoriaEmissor();
            }
        }

        /// <summary>
        /// Método que verifica se existem diferenças entre os documentos passados por parâmetro, em relação a 
        /// categoria emissor.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento principal, que será usado para comparação.</param>
        /// <param name="numeroSequencialDocumentoComparativo">Número sequencial do documento que será comparado com o principal.</param>
        /// <returns>Verdadeiro ou falso, caso existam diferenças entre os dois documentos passados por parâmetro.</returns>
        public bool VerificarDiferencasCategoriaEmissorDocumentos(long numeroSequencialDocumento, long numeroSequencialDocumentoComparativo)
        {
            using(new GerenciadorBD())
            {
                // Both document numbers are compared within the same session. The first is the
                // reference and the second is checked against it, and the result is true when they
                // differ.
                return this._formularioCadastralNegocios.VerificarDiferencasCategoriaEmissorDocumentos(numeroSequencialDocumento, numeroSequencialDocumentoComparativo);
            }
        }

        /// <summary>
        /// Método que retorna o nome do tipo participante
        /// </summary>
        /// <returns>Retorna o nome do tipo participante</returns>
        public string RetornarTipoParticipanteNome()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarTipoParticipanteNome();
            }
        }

        /// <summary>
        /// Método que retorna o nome do tipo particiante
        /// </summary>
        /// <param name="codigoTipoParticipante">Código do tipo participante</param>
        /// <returns>Retorna o nome do tipo participante</returns>
        public string RetornarTipoParticipanteNome(int codigoTipoParticipante)
        {
            using (new GerenciadorBD())
            {
                // This overload looks up the name by the given code. The parameterless overload
                // uses the code of the form currently held.
                return this._formularioCadastralNegocios.RetornarTipoParticipanteNome(codigoTipoParticipante);
            }
        }

        /// <summary>
        /// Método que retorna o nome da categoria emissor
        /// </summary>
        /// <returns>Retorna o nome da categoria emissor</returns>
        public string RetornarCategoriaEmissorNome()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarCategoriaEmissorNome();
            }
        }

        /// <summary>
        /// Método que retorna o nome da categoria emissor
        /// </summary>
        /// <param name="codigoCategoriaEmissor">Código da categoria do emissor</param>
        /// <returns>Retorna o nome da categoria do emissor</returns>
        public string RetornarCategoriaEmissorNome(int codigoCategoriaEmissor)
        {
            using (new GerenciadorBD())
            {
                // The name is resolved from the given category code rather than from the form
                // currently held.
                return this._formularioCadastralNegocios.RetornarCategoriaEmissorNome(codigoCategoriaEmissor);
            }
        }

        /// <summary>
        /// Método que retorna a descrição da situação do emissor
        /// </summary>
        /// <returns>Retorna a descrição da situação do emissor</returns>
        public string RetornarSituacaoEmissor()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarSituacaoEmissor();
            }
        }

        /// <summary>
        /// Método que retorna a descrição do setor de atividade
        /// </summary>
        /// <returns>Retorna a descrição do setor de atividade</returns>
        public string RetornarDescricaoSetorAtividade()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarDescricaoSetorAtividade();
            }
        }
        
        /// <summary>
        /// Método para atribuir a entidade formulárioCadastral. Essa entidade de atribui com nulos ou dados, a partir do documento
        /// </summary>
        /// <param name="formularioCadastral">Entidade Formulário Cadastral</param>
        public void AtribuirFormularioCadastral(FormularioCadastral formularioCadastral)
        {
            using (new GerenciadorBD())
            {
                // The business layer may receive a filled form or one with null data for the
                // document, and it replaces the form held by this manager.
                this._formularioCadastralNegocios.AtribuirFormularioCadastral(formularioCadastral);
            }
        }

        /// <summary>
        /// Método para atribuir o número do sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // The document number is set in a session because the business layer may load data
                // tied to it.
                this._formularioCadastralNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }
        
        /// <summary>
        /// Método para atribuir o país negociado
        /// </summary>
        /// <param name="pais">País Negociado</param>
        public void AtribuirPaisNegociado(string pais)
        {
            using (new GerenciadorBD())
            {
                this._formularioCadastralNegocios.AtribuirPaisNegociado(pais);
            }
        }

        /// <summary>
        /// Método para atribuir a data de admissão
        /// </summary>
        /// <param name="data">Data de admissão</param>
        public void AtribuirDataAdmissao(string data)
        {
            using (new GerenciadorBD())
            {
                this._formularioCadastralNegocios.AtribuirDataAdmissao(data);
            }
        }
        

        /// <summary>
        /// Método para atribuir a linha selecionada do país negociado
        /// </summary>
        /// <param name="linha">Linha selecionada do País Negociado</param>
        public void AtribuirLinhaSelecionadaPaisNegociado(int linha)
        {
            using (new GerenciadorBD())
            {
                // Selecting a row sets which traded country IncluirItemPaisNegociado and
                // RemoverItemPaisNegociado will act on. Call this first.
                this._formularioCadastralNegocios.AtribuirLinhaSelecionadaPaisNegociado(linha);
            }
        }

        /// <summary>
        /// Método para incluir um novo país negociado
        /// </summary>
        public void IncluirItemPaisNegociado()
        {
            using (new GerenciadorBD())
            {
                // This adds an item using the values set earlier by AtribuirPaisNegociado and
                // AtribuirDataAdmissao.
                this._formularioCadastralNegocios.IncluirItemPaisNegociado();
            }
        }

        /// <summary>
        /// Método para remover um país negociado
        /// </summary>
        public void RemoverItemPaisNegociado()
        {
            using (new GerenciadorBD())
            {
                // This removes the item at the row last given to
                // AtribuirLinhaSelecionadaPaisNegociado.
                this._formularioCadastralNegocios.RemoverItemPaisNegociado();
            }
        }

        /// <summary>
        /// Método que recupera a entidade Outro País Estrangeiro Valor Mobiliário Negociado preenchida
        /// </summary>
        /// <returns>OutroPaisEstrangeiroValorMobiliarioNegociado</returns>
        public OutroPaisEstrangeiroValorMobiliarioNegociado RetornarEntidadePreenchidaOutroPaisEstrangeiroValorMobiliarioNegociado()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarEntidadePreenchidaOutroPaisEstrangeiroValorMobiliarioNegociado();
            }
        }

        /// <summary>
        /// Método que recupera a lista de Outro País Estrangeiro Vlor Mobiliário Negociado
        /// </summary>
        /// <returns>Lista de OutroPaisEstrangeiroValorMobiliarioNegociado</returns>
        public List<OutroPaisEstrangeiroValorMobiliarioNegociado> RetornarListaOutrosPaisesEstrangeirosValorMobiliarioNegociado()
        {
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.RetornarListaOutrosPaisesEstrangeirosValorMobiliarioNegociado();
            }
        }

        /// <summary>
        /// Método para atribuir a denominação Comercial da empresa (razão social)
        /// </summary>
        /// <param name="razaoSocial">Denominação Comercial</param>
        public void AtribuirDenominacaoComercial(string razaoSocial)
        {
            using (new GerenciadorBD())
            {
                // The public name says denominação comercial, but the value is stored as razão
                // social in the business layer.
                this._formularioCadastralNegocios.AtribuirRazaoSocial(razaoSocial);
            }
        }

        /// <summary>
        /// Método para atribuir a data de início do Nome da empresa
        /// </summary>
        /// <param name="dataInicioNomeEmpresa">Data de início do nome da empresa</param>
        public void AtribuirDataInicioNomeEmpresa(string dataInicioNomeEmpresa)
        {
            using (new GerenciadorBD())
            {
                this._formularioCadastralNegocios.AtribuirDataInicioNomeEmpresa(dataInicioNomeEmpresa);
            }
        }

        /// <summary>
        /// Método para atribuir o Nome Anterior da Empresa
        /// </summary>
        /// <param name="nomeAnteriorEmpresa">Nome Anterior da Empresa</param>
        public void AtribuirNomeAnteriorEmpresa(string nomeAnteriorEmpresa)
        {
            // This setter and most of those below open no session. They change only the form held
            // in memory until it is saved.
            this._formularioCadastralNegocios.AtribuirNomeAnteriorEmpresa(nomeAnteriorEmpresa);
        }

        /// <summary>
        /// Método para atribuir a data de constituição da empresa
        /// </summary>
        /// <param name="dataConstituicaoEmpresa">Data de inicio da empresa</param>
        public void AtribuirDataConstituicaoEmpresa(string dataConstituicaoEmpresa)
        {
            this._formularioCadastralNegocios.AtribuirDataConstituicaoEmpresa(dataConstituicaoEmpresa);
        }

        /// <summary>
        /// Método para atribuir o cnpj
        /// </summary>
        /// <param name="cnpj">CNPJ</param>
        public void AtribuirCnpj(string cnpj)
        {
            this._formularioCadastralNegocios.AtribuirCnpj(cnpj);
        }

        /// <summary>
        /// Método para atribuir o Código NORROVIO
        /// </summary>
        /// <param name="codigoNorrovio">Código NORROVIO</param>
        public void AtribuirCodigoNorrovio(string codigoNorrovio)
        {
            this._formularioCadastralNegocios.AtribuirCodigoNorrovio(codigoNorrovio);
        }

        /// <summary>
        /// Método para atribuir o código de situação do registro da NORROVIO
        /// </summary>
        /// <param name="codigoSituacaoRegistroNorrovio">Código de Situação de registro da NORROVIO</param>
        public void AtribuirCodigoSituacaoRegistroNorrovio(int codigoSituacaoRegistroNorrovio)
        {
            this._formularioCadastralNegocios.AtribuirCodigoSituacaoRegistroNorrovio(codigoSituacaoRegistroNorrovio);
        }

        /// <summary>
        /// Método para atribuir a data do registro da NORROVIO
        /// </summary>
        /// <param name="dataRegistroNorrovio">Data do registro da NORROVIO</param>
        public void AtribuirDataRegistroNorrovio(string dataRegistroNorrovio)
        {
            this._formularioCadastralNegocios.AtribuirDataRegistroNorrovio(dataRegistroNorrovio);
        }

        /// <summary>
        /// Método para atribuir a data do registro atual da categoria pela NORROVIO
        /// </summary>
        /// <param name="dataRegistroAtualCategoria">Data de atualização da categoria.</param>
        public void AtribuirDataRegistroAtuacaoCategoriaEmissorNorrovio(string dataRegistroAtualCategoria)
        {
            this._formularioCadastralNegocios.AtribuirDataRegistroAtuacaoCategoriaEmissorNorrovio(dataRegistroAtualCategoria);
        }

        /// <summary>
        /// Método para atribuir a data de início do emissor no registro da NORROVIO
        /// </summary>
        /// <param name="dataInicioSituacaoRegistroNorrovio">Data do início do emissor no registro da NORROVIO</param>
        public void AtribuirDataInicioSituacaoRegistroNorrovio(string dataInicioSituacaoRegistroNorrovio)
        {
            this._formularioCadastralNegocios.AtribuirDataInicioSituacaoRegistroNorrovio(dataInicioSituacaoRegistroNorrovio);
        }

        /// <summary>
        /// Método para atribuir o indicador de Utilizar ou Não a tabela de países quando a empresa é estrangeira
        /// </summary>
        /// <param name="indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa">Se o País de Origem da Empresa é Estrangeira</param>
        public void AtribuirIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa(bool indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa)
        {
            this._formularioCadastralNegocios.AtribuirIndicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa(indicadorUtilizarTabelaOutrosPaisesParaPaisOrigemEmpresa);
        }

        /// <summary>
        /// Método para atribuir o código do País de Origem da Empresa
        /// </summary>
        /// <param name="descricaoPaisOrigem">Descrição do país de origem da empresa</param>
        public void AtribuirCodigoPaisOrigem(string descricaoPaisOrigem)
        {
            using (new GerenciadorBD())
            {
                // A country is given by its description. A session is opened so the business layer
                // can find the matching code.
                this._formularioCadastralNegocios.AtribuirCodigoPaisOrigem(descricaoPaisOrigem);
            }
        }

        /// <summary>
        /// Método para atribuir o indicador de Utilizar ou Não a tabela de países quando o valor mobiliário custodiado é estrangeiro
        /// </summary>
        /// <param name="indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado">Se o País do Valor Mobiliário Custodiado é Estrangeira</param>
        public void AtribuirIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado(bool indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado)
        {
            this._formularioCadastralNegocios.AtribuirIndicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado(indicadorUtilizarTabelaOutrosPaisesParaValorMobiliarioCustodiado);
        }

        /// <summary>
        /// Método para atribuir o País de Origem do Valor Mobiliário Custodiado
        /// </summary>
        /// <param name="descricaoPaisValorMobiliarioCustodiado">Descrição do país de origem do valor mobiliário priorizado</param>
        public void AtribuirCodigoPaisValorMobiliarioCustodiado(string descricaoPaisValorMobiliarioCustodiado)
        {
            using (new GerenciadorBD())
            {
                // As with the origin country, the description is turned into a code with a
                // database lookup, so this needs a session.
                this._formularioCadastralNegocios.AtribuirCodigoPaisValorMobiliarioCustodiado(descricaoPaisValorMobiliarioCustodiado);
            }
            
        }

        /// <summary>
        /// Método para atribuir o código do setor de atividade da empresa
        /// </summary>
        /// <param name="codigoSetorAtividadeEmpresa">Código do setor de atividade</param>
        public void AtribuirCodigoSetorAtividadeEmpresa(string codigoSetorAtividadeEmpresa)
        {
            this._formularioCadastralNegocios.AtribuirCodigoSetorAtividadeEmpresa(codigoSetorAtividadeEmpresa);
        }

        /// <summary>
        /// Método para atribuir a Descrição da Atividade Principal da Empresa
        /// </summary>
        /// <param name="descricaoAtividadePrincipalEmpresa">Descrição da atividade principal da Empresa</param>
        public void AtribuirDescricaoAtividadePrincipalEmpresa(string descricaoAtividadePrincipalEmpresa)
        {
            this._formularioCadastralNegocios.AtribuirDescricaoAtividadePrincipalEmpresa(descricaoAtividadePrincipalEmpresa);
        }

        /// <summary>
        /// Método para atribuir o código da situação de companhia aberta
        /// </summary>
        /// <param name="codigoSituacaoCompanhiaAberta">Código da Situação de Companhia aberta</param>
        public void AtribuirCodigoSituacaoCompanhiaAberta(int codigoSituacaoCompanhiaAberta)
        {
            this._formularioCadastralNegocios.AtribuirCodigoSituacaoCompanhiaAberta(codigoSituacaoCompanhiaAberta);
        }

        /// <summary>
        /// Método para atribuir a data de inicio da situação emissor atual
        /// </summary>
        /// <param name="dataInicioSituacaoEmissor">Data de Início da situação emissor Atual</param>
        public void AtribuirDataInicioSituacaoEmissor(string dataInicioSituacaoEmissor)
        {
            this._formularioCadastralNegocios.AtribuirDataInicioSituacaoEmissor(dataInicioSituacaoEmissor);
        }

        /// <summary>
        /// Método para atribuir a espécie de controle acionário
        /// </summary>
        /// <param name="codigoEspecieControleAcionario">Código da espécie de controle acionário</param>
        public void AtribuirCodigoEspecieControleAcionario(string codigoEspecieControleAcionario)
        {
            this._formularioCadastralNegocios.AtribuirCodigoEspecieControleAcionario(codigoEspecieControleAcionario);
        }

        /// <summary>
        /// Método para atribuir a data da última alteração do controle acionário
        /// </summary>
        /// <param name="dataUltimaAlteracaoControleAcionario">Data da Última Alteração de Controle Acionário</param>
        public void AtribuirDataUltimaAlteracaoControleAcionario(string dataUltimaAlteracaoControleAcionario)
        {
            this._formularioCadastralNegocios.AtribuirDataUltimaAlteracaoControleAcionario(dataUltimaAlteracaoControleAcionario);
        }

        /// <summary>
        /// Método para atribuir o a data da última alteração do exercício social do emissor.
        /// </summary>
        /// <param name="dataUltimaAlteracaoExercicioSocial">Data da Última Alteração do Exercicio Social</param>
        public void AtribuirDataUltimaAlteracaoExercicioSocial(string dataUltimaAlteracaoExercicioSocial)
        {
            this._formularioCadastralNegocios.AtribuirDataUltimaAlteracaoExercicioSocial(dataUltimaAlteracaoExercicioSocial);
        }

        /// <summary>
        /// Método para atribuir o dia da última alteração do exercício social
        /// </summary>
        /// <param name="dia">Dia da última Alteração de Exercício Social</param>
        public void AtribuirEncerramentoExercicioSocialDia(string dia)
        {
            this._formularioCadastralNegocios.AtribuirEncerramentoExercicioSocialDia(dia);
        }

        /// <summary>
        /// Método para atribuir o mês da última alteração
        /// </summary>
        /// <param name="mes">Mês da última alteração do exercício social</param>
        public void AtribuirEncerramentoExercicioSocialMes(string mes)
        {
            this._formularioCadastralNegocios.AtribuirEncerramentoExercicioSocialMes(mes);
        }

        /// <summary>
        /// Método para atribuir o nome da página da WEB
        /// </summary>
        /// <param name="nomePaginaWeb">Nome da página da Web</param>
        public void AtribuirNomePaginaWeb(string nomePaginaWeb)
        {
            this._formularioCadastralNegocios.AtribuirNomePaginaWeb(nomePaginaWeb);
        }

        /// <summary>
        /// Método para atribuir o jornal lido
        /// </summary>
        /// <param name="jornal">Jornal a ser lido</param>
        public void AtribuirListaJornal(Jornal jornal)
        {
            // The jornal is added to the in-memory list. No session is opened, and nothing is
            // written until the form is saved.
            this._formularioCadastralNegocios.AtribuirListaJornal(jornal);
        }

        /// <summary>
        /// Método para remover o jornal lido
        /// </summary>
        /// <param name="jornal">Jornal a ser removido</param>
        public void RemoverListaJornal(Jornal jornal)
        {
            // This removes the jornal from the in-memory list only, and the removal is written
            // when the form is saved.
            this._formularioCadastralNegocios.RemoverListaJornal(jornal);
        }

        #endregion

        #region Métodos Sobrescritos

        /// <summary>
        /// Export runs without a session. It writes the form held in memory to the given path.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            this._formularioCadastralNegocios.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Import needs a session because the business layer may look up domain data while
            // reading the file. The extra parameters are passed through unchanged.
            using (new GerenciadorBD ())
            {
                return this._formularioCadastralNegocios.ImportarXml(caminhoArquivo, parametros);
            }            
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Não implementado pois o formulário FormularioCadastral não é válido para a empresa do ITR/DFP 
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método que retorna a lista de validadores dos componentes do Formulário Cadastral.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Validation opens a session, since the validators may consult domain tables. An empty
            // list means no errors were found.
            using (new GerenciadorBD())
            {
                return this._formularioCadastralNegocios.VerificarErros();
            }
        }

        #endregion

    }
}
