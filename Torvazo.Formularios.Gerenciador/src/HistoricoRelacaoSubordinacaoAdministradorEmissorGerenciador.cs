using System;
using System.Data.SqlClient;
using System.Transactions;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Facade over the business class. Every call is wrapped in its own GerenciadorBD scope, so no
    /// database scope outlives a single member call. The business object keeps the screen state
    /// (list, selected index, entity being edited) between calls.
    /// </summary>
    public class HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador : GerenciadorBase, IHistoricoRelacaoSubordinacaoAdministradorEmissorNegocios
    {
        /// <summary>
        /// The single business instance that holds the screen state. Replacing it mid-session
        /// discards the list, the selected index and the entity being filled.
        /// </summary>
        HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios _historicoRelacaoSubordinacaoAdministradorEmissorNegocios;
 
        #region Construtor
        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador"/>.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador()
        {         
            // Unlike the other constructors, this one builds the business object outside a
            // GerenciadorBD scope. It should not be used where the business constructor reaches
            // the database.
            _historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios();            
        }

        /// <summary>
        /// Loads the business object for the given document. The construction runs inside a scope
        /// because the business constructor receives the document number.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Same as the numeric constructor, but reads NumeroSequencialDocumento from the document.
        /// A null documento throws NullReferenceException before any scope is opened.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(documento.NumeroSequencialDocumento);
            }
        }

        #endregion

        #region IHistoricoRelacaoSubordinacaoAdministradorEmissorNegocios Members

        /// <summary>
        /// Obtém ou define o valor da propriedade AlterarAntesFechar.
        /// Esta propriedade verifica se a tela foi alterada antes do usuário fechar a mesma
        /// </summary>
        public bool AlterarAntesFechar
        {
            get
            {
                // Even a plain property read opens and disposes a scope, so each access costs one
                // scope creation. Read it once into a local inside loops.
                using (new GerenciadorBD())
                {
                    return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AlterarAntesFechar;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AlterarAntesFechar = value;
                }
            }
        }

        /// <summary>
        /// Método utilizado para alterar o item na lista de eventos
        /// </summary>
        public void AlterarItem()
        {
            // Acts on the item chosen through AtribuirIndex or SelecionarHistoricoLista. Call one
            // of those first so the intended row is changed.
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AlterarItem();
            }
        }

        /// <summary>
        /// Atribui o Administradoe Numero pessoa
        /// </summary>
        public void AtribuirAdministradorIdentificacaoPessoa(string administradorNumeroIdentificacaoPessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirAdministradorIdentificacaoPessoa(administradorNumeroIdentificacaoPessoa);
            }
        }

        /// <summary>
        /// Atribui o Administrador Número pessoa
        /// </summary>
        public void AtribuirAdministradorNumeroPessoa(int administradorNumeroPessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirAdministradorNumeroPessoa(administradorNumeroPessoa);
            }
        }

        /// <summary>
        /// Atribui o administrador tipo pessoa
        /// </summary>
        public void AtribuirAdministradorTipoPessoa(TipoPessoa administradorTipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirAdministradorTipoPessoa(administradorTipoPessoa);
            }
        }

        /// <summary>
        /// Atriui o Administradora nome pessoa
        /// </summary>
        public void AtribuirAdminstradorNomePessoa(string administradorNomePessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirAdminstradorNomePessoa(administradorNomePessoa);
            }
        }

        /// <summary>
        /// Atribui o código subordinação
        /// </summary>
        public void AtribuirCodigoSubordinacao(long codigoSubordinacao)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirCodigoSubordinacao(codigoSubordinacao);
            }
        }

        /// <summary>
        /// Atribui o codigo tipo relacao
        /// </summary>
        public void AtribuirCodigoTipoRelacao(long codigoTipoRelacao)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirCodigoTipoRelacao(codigoTipoRelacao);
            }
        }

        /// <summary>
        /// Atribui o cargo função
        /// </summary>
        public void AtribuirDescricaoCargoFuncao(string descricaoCargoFuncao)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirDescricaoCargoFuncao(descricaoCargoFuncao);
            }
        }

        /// <summary>
        /// Atribui o cargo função do administrador
        /// </summary>
        /// <param name="descricaoCargoFuncaoAdministrador">Descrição do cargo ou função do administrador</param>
        public void AtribuirDescricaoCargoFuncaoAdministrador(string descricaoCargoFuncaoAdministrador)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirDescricaoCargoFuncaoAdministrador(descricaoCargoFuncaoAdministrador);
            }
        }

        /// <summary>
        /// Atribui a descrição da observação
        /// </summary>
        public void AtribuirDescricaoObservacao(string descricaoObservacao)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirDescricaoObservacao(descricaoObservacao);
            }
        }

        /// <summary>
        /// Atriubui a entidade da Lista
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            // Copies the values set through the Atribuir methods into the list entity. Run it
            // after all Atribuir calls and before Salvar or IncluirItem, or the entity is saved
            // incomplete.
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirEntidadeLista();
            }
        }

        /// <summary>
        /// Atribui o index
        /// </summary>
        public void AtribuirIndex(int indexSelecionado)
        {
            // Sets the selected row that AlterarItem and ExcluirItem then act on. The range rules
            // for the index live in the business class.
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirIndex(indexSelecionado);
            }
        }

        /// <summary>
        /// Atribui o numero exercício social
        /// </summary>
        public void AtribuirNumeroExercicioSocial(int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirNumeroExercicioSocial(numeroExercicioSocial);
            }
        }

        /// <summary>
        /// Atribui o numero de identificação da relação subordinação
        /// </summary>
        public void AtribuirNumeroIdentificacaoRelacaoSubordinacao(int numeroIdentificacaoRelacaoSubordinacao)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirNumeroIdentificacaoRelacaoSubordinacao(numeroIdentificacaoRelacaoSubordinacao);
            }
        }

        /// <summary>
        /// Atribui o numero sequencial do documento
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Atribui o numero identificador da pessoa subordinada
        /// </summary>
        public void AtribuirPessoaSubordinadaIdentificacaoPessoa(string pessoaSubordinadaNumeroIdentificacaoPessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirPessoaSubordinadaIdentificacaoPessoa(pessoaSubordinadaNumeroIdentificacaoPessoa);
            }
        }

        /// <summary>
        /// Atribui o nome da pessoa subordinada
        /// </summary>
        public void AtribuirPessoaSubordinadaNomePessoa(string pessoaSubordinadaNomePessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirPessoaSubordinadaNomePessoa(pessoaSubordinadaNomePessoa);
            }
        }

        /// <summary>
        /// Atribui o numero da pessoa subordinada
        /// </summary>
        public void AtribuirPessoaSubordinadaNumeroPessoa(int pessoaSubordinadaNumeroPessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirPessoaSubordinadaNumeroPessoa(pessoaSubordinadaNumeroPessoa);
            }
        }

        /// <summary>
        /// Atribui o tipo da pessoa subordinada
        /// </summary>
        public void AtribuirPessoaSubordinadaTipoPessoa(TipoPessoa pessoaSubordinadaTipoPessoa)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirPessoaSubordinadaTipoPessoa(pessoaSubordinadaTipoPessoa);
            }
        }

        /// <summary>
        /// Atribui se é primeiro acesso
        /// </summary>
        /// <param name="primeiroAcesso">True o primeiro acesso, false não é o primeiro</param>
        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirPrimeiroAcesso(primeiroAcesso);
            }
        }

        /// <summary>
        /// Atribui o tipo da ação
        /// </summary>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.AtribuirTipoAcaoRealizada(tipoAcaoRealizada);
            }
        }

        /// <summary>
        /// Método utilizado para Atualizar o Historico da RelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissor">Parâmetro utilizado para atualizar a RelacaoSubordinacaoAdministradorEmissor</param>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissorAnterior">Parâmetro com os dados anteriores do Historico</param>
        public void Atualizar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor, HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissorAnterior)
        {
            using (new GerenciadorBD())
            {
                // Takes both the new and the previous version of the record. The previous one lets
                // the business layer locate or compare the stored row, so pass the state as
                // loaded, not an already edited copy.
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Atualizar(historicoRelacaoSubordinacaoAdministradorEmissor, historicoRelacaoSubordinacaoAdministradorEmissorAnterior);
            }
        }

        /// <summary>
        /// Obtém ou define o valor da propriedade CarregamentoInicial
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                // The getter and the setter each open their own scope. Reading and then writing
                // therefore run as two separate scopes, not one atomic step.
                using (new GerenciadorBD())
                {
                    return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.CarregamentoInicial;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.CarregamentoInicial = value;
                }
            }
        }

        /// <summary>
        /// Método utilizado para Excluir o Historico da RelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        /// <param name="historico">Parâmetro utilizado para excluir o Historico da RelacaoSubordinacaoAdministradorEmissor</param>
        public void Excluir(HistoricoRelacaoSubordinacaoAdministradorEmissor historico)
        {
            using (new GerenciadorBD())
            {
                // Each Excluir overload runs in a single scope. The list overload deletes every
                // item within that one scope instead of opening one per item.
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Excluir(historico);
            }
        }

        /// <summary>
        /// Exclui todos os históricos Relacao Subordinacao Administrador Emissor 
        /// </summary>
        public void Excluir(IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> historicos)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Excluir(historicos);
            }
        }

        /// <summary>
        /// Método utilizado para excluir o item na lista de eventos
        /// </summary>
        public void ExcluirItem()
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ExcluirItem();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade HistoricoRelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor Historico
        {
            get
            {
                using (new GerenciadorBD())
                {
                    // Returns the business object's own reference. Changes made to it by the
                    // caller reach the state held by the business layer.
                    return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Historico;
                }
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade HouveAlteracao.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.HouveAlteracao;
                }
            }
        }

        /// <summary>
        /// Método utilizado para incluir o item na lista de eventos
        /// </summary>
        public void IncluirItem(int indice)
        {
            using (new GerenciadorBD())
            {
                // The index says where in the list the new item is placed. Build the entity with
                // AtribuirEntidadeLista before calling this.
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.IncluirItem(indice);
            }
        }

        /// <summary>
        /// Método utilizado para Listar o Historico da RelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        /// <param name="numeroSequencialDocumento">Parâmetro utilizado para listar o Historico da RelacaoSubordinacaoAdministradorEmissor</param>
        /// <returns>Retorna uma lista com os Historicos da RelacaoSubordinacaoAdministradorEmissor</returns>
        public IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> Listar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // The returned list is produced inside the scope but used after the scope is
                // disposed. Any lazy loading in it would run without the scope.
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Listar(numeroSequencialDocumento);     
            }
        }
        #region Métodos Genéricos

        /// <summary>
        /// Lista os exercícios sociais; ano
        /// </summary>
        public List<DatasExerciciosSociais> ListarExerciciosSociais(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ListarExerciciosSociais(numeroSequencialDocumento);       
            }
        }

        /// <summary>
        /// Lista as subordinações
        /// </summary>
        public IList<DetalheDominio> ListarSubordinacao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ListarSubordinacao();
            }
        }

        /// <summary>
        /// Lita os tipos de relação
        /// </summary>
        public IList<DetalheDominio> ListarTipoRelacao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ListarTipoRelacao();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade AdministradorIdentificacaopessoa
        /// </summary>
        public string RetornarAdministradorIdentificacaoPessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarAdministradorIdentificacaoPessoa();
            }
        }

        /// <summary>
        /// Retornar o número da Pessoa do ADM
        /// </summary>
        public int RetornarAdministradorNumeroPessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarAdministradorNumeroPessoa();
            }
        }

        /// <summary>
        /// Retornar o tipo da pessoa do Administrador
        /// </summary>
        public TipoPessoa RetornarAdministradorTipoPessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarAdministradorTipoPessoa();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade AdministradorNomePessoa
        /// </summary>
        public string RetornarAdminstradorNomePessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarAdminstradorNomePessoa();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade CodigoTipoRelacao
        /// </summary>
        public long RetornarCodigoTipoRelacao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarCodigoTipoRelacao();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade CodigoSubordinacao
        /// </summary>
        public long RetornarCodigoSubordinacao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarCodigoSubordinacao();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade DescricaoCargoFuncao
        /// </summary>
        public string RetornarDescricaoCargoFuncao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarDescricaoCargoFuncao();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade DescricaoCargoFuncaoAdministrador
        /// </summary>
        public string RetornarDescricaoCargoFuncaoAdministrador()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarDescricaoCargoFuncaoAdministrador();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade DescricaoObservacao
        /// </summary>
        public string RetornarDescricaoObservacao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarDescricaoObservacao();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade EntidadePreenchida
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarEntidadePreenchida();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade Lista
        /// </summary>
        public IList<HistoricoRelacaoSubordinacaoAdministradorEmissor> RetornarLista()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarLista();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade NumeroExercicioSocial
        /// </summary>
        public int RetornarNumeroExercicioSocial()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarNumeroExercicioSocial();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade NumeroIdentificacaoRelacaoSubordinacao
        /// </summary>
        public int RetornarNumeroIdentificacaoRelacaoSubordinacao()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarNumeroIdentificacaoRelacaoSubordinacao();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade NumeroSequencialDocumento.
        /// </summary>
        public long RetornarNumeroSequencialDocumento()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarNumeroSequencialDocumento();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade PessoaSubordinadaIdentificacaoPessoa
        /// </summary>
        public string RetornarPessoaSubordinadaIdentificacaoPessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarPessoaSubordinadaIdentificacaoPessoa();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade PessoaSubordinadaNomePessoa
        /// </summary>
        public string RetornarPessoaSubordinadaNomePessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarPessoaSubordinadaNomePessoa();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade PessoaSubordinadaNumeroPessoa
        /// </summary>
        public int RetornarPessoaSubordinadaNumeroPessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarPessoaSubordinadaNumeroPessoa();
            }
        }

        /// <summary>
        /// Obtém o valor da propriedade PessoaSubordinadaTipoPessoa
        /// </summary>
        public TipoPessoa RetornarPessoaSubordinadaTipoPessoa()
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.RetornarPessoaSubordinadaTipoPessoa();
            }
        }

        /// <summary>
        /// Método utilizado para Salvar o Historico da RelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                // Persists the in-memory state gathered through the Atribuir/Item methods. The
                // overload below persists only the entity it is given.
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Salvar();     
            }
        }

        /// <summary>
        /// Método utilizado para Salvar o Historico da RelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        /// <param name="historicoRelacaoSubordinacaoAdministradorEmissor">Parâmetro utilizado para Salvar o Historico da RelacaoSubordinacaoAdministradorEmissor</param>
        /// <returns>Retorna o Numero da Identificação do Código relação subordinação</returns>
        public int Salvar(HistoricoRelacaoSubordinacaoAdministradorEmissor historicoRelacaoSubordinacaoAdministradorEmissor)
        {
            using (new GerenciadorBD())
            {
                // Returns the relation identification number of the saved record. Keep it for
                // later Selecionar calls.
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Salvar(historicoRelacaoSubordinacaoAdministradorEmissor);
            }
        }

        /// <summary>
        /// Método utilizado para selecionar o Historico da RelacaoSubordinacaoAdministradorEmissor
        /// </summary>
        /// <param name="numeroSequencialDocumento">Parâmetro utilizado para selecionar o Historico da RelacaoSubordinacaoAdministradorEmissor</param>
        /// <param name="numeroIdentificacaoRelacaoSubordinacaoAnterior">Contém o número da relação subordinação que está selecionada na
        /// lista. Pode ser do histórico ou DRE.</param>
        /// <returns>Retorna o Historico da RelacaoSubordinacaoAdministradorEmissor</returns>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoRelacaoSubordinacaoAnterior)
        {
            using (new GerenciadorBD())
            {
                // The previous number is the one selected in the list and may come from the
                // history or from DRE, as the parameter documents.
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoRelacaoSubordinacaoAnterior);
            }
        }

        /// <summary>
        /// Seleciona a descrição do exercício social
        /// </summary>
        public string SelecionarDescricaoExercicioSocial(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.SelecionarDescricaoExercicioSocial(codigo);
            }
        }

        /// <summary>
        /// Seleciona o histórico na lista
        /// </summary>
        public void SelecionarHistoricoLista(int indice)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.SelecionarHistoricoLista(indice);     
            }
        }

        /// <summary>
        /// Seleciona a subordinação
        /// </summary>
        public string SelecionarSubordinacao(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.SelecionarSubordinacao(codigo);
            }
        }

        /// <summary>
        /// Seleciona o tipo de relação
        /// </summary>
        public string SelecionarTipoRelacao(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.SelecionarTipoRelacao(codigo);
            }
        }

        #endregion

        #region Métodos Herdados da Classe GerenciadorBase

        /// <summary>
        /// Exporta os dados dos controles para um arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo, indicando onde o mesmo será gerado</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa os dados do arquivo XML gerado pelo Documento Digital e preenche os campos correspondentes
        /// na interface com o Usuário
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo XML a ser importado</param>
        /// <param name="parametros">Dependendo do parametro este método pode retornar um objeto</param>
        /// <returns>Dependendo do parametro este método pode retornar um objeto</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // Returns an object whose type depends on parametros. Callers must cast according
                // to the parameters they pass.
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importa os dados do arquivo XML gerado pelo Documento Digital no digitador primário e preenche os campos correspondentes
        /// na tabela com as informacoes financeiras e institucional.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo XML a ser importado</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // Imports a whole section for the given document number, independent of the
                // document held by this instance.
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Operação não implementada neste gerenciador.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo XML a ser importado</param>
        /// <param name="FormularioAbrir">Formulário atual(ITR ou DFP)</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws System.Exception, which is not NotImplementedException. A caller that
            // catches Exception cannot tell this apart from a real failure, and it happens before
            // any scope is opened.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifica erros de preenchimento dos dados informados nos controles
        /// </summary>
        /// <returns>Retorna uma coleção de erros ocorridos durante a execução</returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Returns the filling errors collected in the business layer. An empty list means
                // no errors were found.
                return _historicoRelacaoSubordinacaoAdministradorEmissorNegocios.VerificarErros();
            }
        }


        #endregion

        #endregion

    }
}
