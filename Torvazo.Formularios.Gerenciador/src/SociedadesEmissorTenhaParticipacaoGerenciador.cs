using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;


namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Esta classe representa as regras de negócio do Quadro com as sociedades cuja emissora participa.
    /// </summary>
    public class SociedadesEmissorTenhaParticipacaoGerenciador
    {
        /// <summary>
        /// Propriedade que informa se houve alteração entre a lista salva no banco e a lista que está na memória.
        /// </summary>
        public bool HouveAlteracao
        {
            // The change flag lives in the business object; this property only passes it through,
            // so a new manager over a new business object starts from that object's own value.
            get { return _soemNegocios.HouveAlteracao; }
            set { _soemNegocios.HouveAlteracao = value; }
        } 

        /// <summary>
        /// Variável que recebe a instanciação do NG do Quadro com as sociedades cuja emissora participa.
        /// </summary>
        private SociedadesEmissorTenhaParticipacaoNegocios _soemNegocios;

        /// <summary>
        /// Variável que recebe uma instância da Entidade Documento.
        /// </summary>
        private Documento _documento;
        
        /// <summary>
        /// Construtor da Classe.
        /// </summary>
        public SociedadesEmissorTenhaParticipacaoGerenciador()
        {
            // The default constructor opens no database session, unlike the overloads, so the
            // business object is built without one.
            _documento = new Documento();
            _soemNegocios = new SociedadesEmissorTenhaParticipacaoNegocios();
        }
        
        /// <summary>
        /// Construtor sobrecarregado da Classe.
        /// </summary>
        /// <param name="documento">Entidade documento.</param>
        public SociedadesEmissorTenhaParticipacaoGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciador = new GerenciadorBD())
            {
                // A fresh empty Documento is stored; the document argument only supplies its
                // number to the business object and is not kept.
                _documento = new Documento();
                // Throws NullReferenceException when documento is null.
                _soemNegocios = new SociedadesEmissorTenhaParticipacaoNegocios(documento.NumeroSequencialDocumento);
            }
        }
        
        /// <summary>
        /// Construtor sobrecarregado da Classe.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Identificador do documento.</param>
        public SociedadesEmissorTenhaParticipacaoGerenciador(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciador = new GerenciadorBD())
            {
                _documento = new Documento();
                _soemNegocios = new SociedadesEmissorTenhaParticipacaoNegocios(numeroSequencialDocumento);
            }
        }
        
        /// <summary>
        /// Método que chama o método para salvar no negócio.
        /// </summary>
        public void Salvar()
        {
            // Passing true asks GerenciadorBD for a transactional session; only this Salvar in
            // this class commits explicitly.
            using (GerenciadorBD _gerenciadorTransacao = new GerenciadorBD(true))
            {
                _soemNegocios.Salvar();
                // Commit comes after the business save returns, so if Salvar throws, the commit is
                // skipped and the session is disposed without committing.
                _gerenciadorTransacao.CommitTransaction();
            }
        }

        /// <summary>
        /// Método que chama o método para excluir no Negócio.
        /// </summary>
        public void Excluir()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Runs in a plain session with no explicit commit, unlike Salvar.
                _soemNegocios.Excluir();
            }
        }
        
        /// <summary>
        /// Método que chama a busca de Pessoa.
        /// </summary>
        /// <param name="numeroPessoa">Código da pessoa que será buscada.</param>
        /// <returns>Retorna uma pessoa.</returns>
        public Pessoa BuscarPessoa(int numeroPessoa)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The result is returned after the session is disposed, so any lazy data on the
                // Pessoa must already be loaded by then.
                return _soemNegocios.BuscarPessoa(numeroPessoa);
            }
        }
        
        /// <summary>
        /// Método que chama a listagem no negócio.
        /// </summary>
        /// <returns>Retorna um IList do tipo Soem.</returns>
        public IList<SociedadesEmissorTenhaParticipacao> ListarSoem()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The list is handed back after the session closes; later reads on its items
                // happen outside any session.
                return _soemNegocios.ListarSoem();
            }
        }
        
        /// <summary>
        /// Método que chama a listagem de pessoas jurídicas no negócio.
        /// </summary>
        /// <returns>Retorna um IList do tipo Pessoa Jurídica.</returns>
        public IList<Pessoa> ListarPessoasJuridicas()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _soemNegocios.ListarPessoasJuridicas();
            }
        }
        
        /// <summary>
        /// Método que chama a listagem de tipos de sociedades no negócio.
        /// </summary>
        /// <returns>Retorna um IList do tipo DetalheDominio.</returns>
        public IList<DetalheDominio> ListarTipoSociedade()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _soemNegocios.ListarTipoSociedade();
            }
        }
        
        /// <summary>
        /// Método que chama a listagem de 'Possui Registro na NORROVIO' no negócio.
        /// </summary>
        /// <returns>Retorna um IList do tipo DetalheDominio.</returns>
        public IList<DetalheDominio> ListarPossuiRegistroNORROVIO()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _soemNegocios.ListarPossuiRegistroNORROVIO();
            }
        }
        
        /// <summary>
        /// Método que chama o método AtribuirIndiceLista no negócio.
        /// </summary>
        /// <param name="indice">Recebe o Índice que a variavel indiceLista vai receber. </param>
        public void AtribuirIndiceLista(Int32 indice)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Sets the current row index in the business object; later Atribuir and Retornar
                // calls act on the row selected here.
                _soemNegocios.AtribuirIndiceLista(indice);
            }
        }
        
        /// <summary>
        /// Método que chama ExibirColunaEmCursoExercicioSocial no negócio.
        /// </summary>
        /// <returns>Retorna a informação se deve ou não que a coluna seja habilitada de acordo com a data da validade do plano de contas.</returns>
        public bool ExibirColunaEmCursoExercicioSocial()
        {
            // Calls the business object with no session, as do the other column visibility checks
            // below.
            return _soemNegocios.ExibirColunaEmCursoExercicioSocial();
        }
        
        /// <summary>
        /// Método que chama ExibirColunaUltimoExercicioSocial no negócio.
        /// </summary>
        /// <returns>Retorna a informação se deve ou não que a coluna seja habilitada de acordo com a data da validade do plano de contas.</returns>
        public bool ExibirColunaUltimoExercicioSocial()
        {
            return _soemNegocios.ExibirColunaUltimoExercicioSocial();
        }
        
        /// <summary>
        /// Método que chama ExibirColunaPenultimoExercicioSocial no negócio.
        /// </summary>
        /// <returns>Retorna a informação se deve ou não que a coluna seja habilitada de acordo com a data da validade do plano de contas.</returns>
        public bool ExibirColunaPenultimoExercicioSocial()
        {
            return _soemNegocios.ExibirColunaPenultimoExercicioSocial();
        }
        
        /// <summary>
        /// Método que chama ExibirColunaAntepenultimoExercicioSocial no negócio.
        /// </summary>
        /// <returns>Retorna a informação se deve ou não que a coluna seja habilitada de acordo com a data da validade do plano de contas.</returns>
        public bool ExibirColunaAntepenultimoExercicioSocial() 
        {            
            return _soemNegocios.ExibirColunaAntepenultimoExercicioSocial(); 
        }
        
        /// <summary>
        /// Método que chama o método AdicionarLista no Negócio.
        /// </summary>
        public void AdicionarLista()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Adds the row being edited to the in-memory list; nothing is written to the
                // database until Salvar.
                _soemNegocios.AdicionarLista();
            }
        }
        
        /// <summary>
        /// Método que chama o método VerificarPossibilidadeExclusao no negócio.
        /// </summary>
        /// <returns>Retorna um bool informando se é possivel excluir um item.</returns>
        public bool VerificarPossibilidadeExclusao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Decided by the business object inside a session, so the check may read the
                // database.
                return _soemNegocios.VerificarPossibilidadeExclusao();
            }
        }
        
        /// <summary>
        /// Método que chama o Método ExportarXml no Negócio.
        /// </summary>
        /// <param name="caminhoTemporario">Caminho do arquivo.</param>
        public void ExportarXml(String caminhoTemporario)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _soemNegocios.ExportarXml(caminhoTemporario);
            }
        }

        /// <summary>
        /// Método que chama o Método ImportarXml no Negócio.
        /// </summary>
        /// <param name="caminhoTemporario">Caminho do arquivo.</param>
        /// <param name="parametros">parametros adicionais</param>
        public void ImportarXml(String caminhoTemporario, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Extra parameters are passed on unchanged; their order is set by the business
                // layer.
                _soemNegocios.ImportarXml(caminhoTemporario, parametros);
            }
        }

        /// <summary>
        /// Méodo que chama o Métodos da controladora para realizar a importação do quadro primário 
        /// </summary>
        /// <param name="caminhoTemporario">Caminho do arquivo.</param>
        /// <param name="numeroSequencialDocumento">Codigo do Documento.</param>
        public void ImportarXmlQuadro(String caminhoTemporario, long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The document number passed here can differ from the one this manager was built
                // with; the business object receives both.
                _soemNegocios.ImportarXmlQuadro(caminhoTemporario, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Atribui o valor ao atributo de carregamento inicial
        /// </summary>
        /// <param name="valor">Valor do atributo</param>
        public void AtribuirCarregamentoInicial(bool valor)
        {
            // Passes a flag the business object keeps to tell the first load apart from later
            // changes.
            _soemNegocios.AtribuirCarregamentoInicial(valor);
        }

        /// <summary>
        /// Retorna o valor do atributo de carregamento cadastro inicial
        /// </summary>
        /// <returns>Retorna booleano indicando se permite ou não continuar</returns>
        public bool RetornarCarregamentoInicial()
        {
            return _soemNegocios.RetornarCarregamentoInicial();
        }

        /// <summary>
        /// Método que atribui o valor no objeto RazaoSocial no negócio.
        /// </summary>
        /// <param name="valor">Razão social.</param>        
        public void AtribuirRazaoSocial(String valor)
        {
            // The setters and getters from here on call the business object with no database
            // session and act on the row chosen by AtribuirIndiceLista.
            _soemNegocios.AtribuirRazaoSocial(valor);
        }
        
        /// <summary>
        /// Método que retorna a razão social obtida no Negócio.
        /// </summary>
        /// <returns>Retorna string com a razão social.</returns>  
        public String RetornarRazaoSocial()
        {
            return _soemNegocios.RetornarRazaoSocial();
        }

        /// <summary>
        /// Método que atribui o valor no objeto CNPJ no negócio.
        /// </summary>
        /// <param name="valor">Cnpj.</param>
        public void AtribuirCnpj(String valor)
        {
            _soemNegocios.AtribuirCnpj(valor);
        }
        
        /// <summary>
        /// Método que retorna o CNPJ obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o CNPJ.</returns>
        public String RetornarCnpj()
        {
            return _soemNegocios.RetornarCnpj();
        }

        /// <summary>
        /// Método que atribui o valor no objeto PessoaSoemParticipante no negócio.
        /// </summary>
        /// <param name="valor">Pessoa participante.</param>
        public void AtribuirPessoaSoemParticipante(Pessoa valor)
        {
            _soemNegocios.AtribuirPessoaSoemParticipante(valor);
        }

        /// <summary>
        /// Método que atribui o valor no objeto AtividadeDesenvolvida no negócio.
        /// </summary>
        /// <param name="valor">AtividadeDesenvolvida.</param>        
        public void AtribuirAtividadeDesenvolvida(String valor)
        {
            _soemNegocios.AtribuirAtividadeDesenvolvida(valor);
        }
        
        /// <summary>
        /// Método que retorna a Atividade Desenvolvida obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Atividade Desenvolvida.</returns>
        public String RetornarAtividadeDesenvolvida()
        {
            return _soemNegocios.RetornarAtividadeDesenvolvida();
        }
        
        /// <summary>
        /// Método que retorna a Entidade preenchida no Negócio
        /// </summary>
        /// <returns>Retorna a Entidade com os dados preenchidos.</returns>
        public SociedadesEmissorTenhaParticipacao RetornarEntidadePreenchida()
        {
            return _soemNegocios.RetornarEntidadePreenchida();
        }
        
        /// <summary>
        /// Método que atribui o valor no objeto PercentualParticipacaoEmissor no negócio.
        /// </summary>
        /// <param name="valor">PercentualParticipacaoEmissor.</param>        
        public void AtribuirPercentualParticipacaoEmissor(Decimal valor)
        {
            // Passed on as Decimal with no range check here; any limit on the percentage is left
            // to the business object.
            _soemNegocios.AtribuirPercentualParticipacaoEmissor(valor);
        }
        
        /// <summary>
        /// Método que retorna o Percentual ParticipacaoEmissor obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o percentual de participação do emissor.</returns> 
        public Decimal RetornarPercentualParticipacaoEmissor()
        {
            return _soemNegocios.RetornarPercentualParticipacaoEmissor();
        }


        /// <summary>
        /// Método que atribui o valor no objeto CodigoNorrovioAuditor no negócio.
        /// </summary>
        /// <param name="valor">CodigoNorrovioAuditor.</param>        
        public void AtribuirCodigoNorrovioAuditor(String valor)
        {
            _soemNegocios.AtribuirCodigoNorrovioAuditor(valor);
        }
        
        /// <summary>
        /// Método que retorna o Código Norrovio Auditor obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com Código Norrovio Auditor.</returns>
        public String RetornarCodigoNorrovioAuditor()
        {
            return _soemNegocios.RetornarCodigoNorrovioAuditor();
        }
        
        /// <summary>
        /// Método que atribui o valor no objeto RazoesAquisicao no negócio.
        /// </summary>
        /// <param name="valor">RazoesAquisicao.</param>        
        public void AtribuirRazoesAquisicao(String valor)
        {
            _soemNegocios.AtribuirRazoesAquisicao(valor);
        }
        
        /// <summary>
        /// Método que retorna o RazoesAquisicao obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Razões para Aquisição.</returns>
        public String RetornarRazoesAquisicao()
        {
            return _soemNegocios.RetornarRazoesAquisicao();
        }
        
        /// <summary>
        /// Método que retorna o TipoSociedade obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o Tipo Sociedade.</returns>  
        public Int32 RetornarTipoSociedade()
        {
            return _soemNegocios.RetornarTipoSociedade();
        }
        
        /// <summary>
        /// Método que atribui o valor do TipoSociedade ao objeto.
        /// </summary>
        /// <param name="valor">Tipo Sociedade.</param>        
        public void AtribuirTipoSociedade(Int32 valor)
        {
            _soemNegocios.AtribuirTipoSociedade(valor);
        }

        /// <summary>
        /// Método que retorna o PossuiRegistroNORROVIO obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o NORROVIO.</returns>  
        public Int32 RetornarPossuiRegistroNORROVIO()
        {
            return _soemNegocios.RetornarPossuiRegistroNORROVIO();
        }
        
        /// <summary>
        /// Método que atribui o valor do PossuiRegistroNORROVIO ao objeto.
        /// </summary>
        /// <param name="valor">Registro NORROVIO.</param>        
        public void AtribuirPossuiRegistroNORROVIO(Int32 valor)
        {
            _soemNegocios.AtribuirPossuiRegistroNORROVIO(valor);
        }
        
        /// <summary>
        /// Método que retorna a informação se o campo Código Norrovio Auditor está habilitado ou não obtida no Negócio.
        /// </summary>
        /// <returns>Retorna a informação se está habilitado ou não.</returns> 
        public Boolean RetornarCodigoNorrovioHabilitado()
        {
            return _soemNegocios.RetornarCodigoNorrovioHabilitado();
        }

        /// <summary>
        /// Recupera a escala padrão Milhares
        /// </summary>
        /// <returns>string contendo a escala</returns>
        public string RetornarEscalaMoeda()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Read inside a session because the business object may look the scale up in the
                // database.
                return _soemNegocios.RetornarEscalaMoeda();
            }
        }

        /// <summary>
        /// Recupera a moeda padrao Real
        /// </summary>
        /// <returns>string contendo a moeda</returns>
        public string RetornarMoeda()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Read inside a session like the currency scale.
                return _soemNegocios.RetornarMoeda();
            }
        }


        
        /// <summary>
        /// Método que atribui o País no Negócio.
        /// </summary>
        /// <param name="pais">País do endereço informado no negócio.</param>        
        public void AtribuirPais(Pais pais)
        {
            _soemNegocios.AtribuirPais(pais);
        }
        /// <summary>
        /// Método que retorna o Pais obtido no Negócio.
        /// </summary>
        /// <returns>Retorna País.</returns>
        public Pais RetornarPais()
        {
            return _soemNegocios.RetornarPais();
        }
        
        /// <summary>
        /// Método que atribui o Estado (UF) no Negócio.
        /// </summary>
        /// <param name="uf">Estado do endereço informado no negócio.</param>
        public void AtribuirEstado(Estado uf)
        {
            _soemNegocios.AtribuirEstado(uf);
        }
        /// <summary>
        /// Método que retorna UF obtido no Negócio.
        /// </summary>
        /// <returns>Retorna Estado.</returns>
        public Estado RetornarEstado()
        {
            return _soemNegocios.RetornarEstado();
        }
        
        /// <summary>
        /// Método que atribui o Municipio no Negócio.
        /// </summary>
        /// <param name="municipio">Municipio do endereço informado no negócio.</param>        
        public void AtribuirMunicipio(Municipio municipio)
        {
            _soemNegocios.AtribuirMunicipio(municipio);
        }
        /// <summary>
        /// Método que retorna Municipio obtido no Negócio.
        /// </summary>
        /// <returns>Retorna Municipio.</returns>
        public Municipio RetornarMunicipio()
        {
            return _soemNegocios.RetornarMunicipio();
        }



        /// <summary>
        /// Método que atribui o DataValorMercado no Negócio.
        /// </summary>
        /// <param name="valor">DataValorMercado.</param>     
        public void AtribuirDataValorMercado(String valor)
        {
            // Dates and amounts pass through as strings; parsing and format checks happen in the
            // business object.
            _soemNegocios.AtribuirDataValorMercado(valor);
        }
        /// <summary>
        /// Método que retorna a Data do Valor de Mercado obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Data do Valor de Mercado.</returns>
        public String RetornarDataValorMercado()
        {
            return _soemNegocios.RetornarDataValorMercado();
        }


        /// <summary>
        /// Método que atribui o ValorMercado no Negócio.
        /// </summary>
        /// <param name="valor">ValorMercado.</param>
        public void AtribuirValorMercado(String valor)
        {
            _soemNegocios.AtribuirValorMercado(valor);
        }
        /// <summary>
        /// Método que retorna o Valor de Mercado obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor de Mercado.</returns>
        public String RetornarValorMercado()
        {
            return _soemNegocios.RetornarValorMercado();
        }

        /// <summary>
        /// Método que atribui o DataValorContabil no Negócio.
        /// </summary>
        /// <param name="valor">DataValorContabil.</param>     
        public void AtribuirDataValorContabil(String valor)
        {
            _soemNegocios.AtribuirDataValorContabil(valor);
        }
        /// <summary>
        /// Método que retorna a Data do Valor Contabil obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Data do Valor Contabil.</returns>
        public String RetornarDataValorContabil()
        {
            return _soemNegocios.RetornarDataValorContabil();
        }


        /// <summary>
        /// Método que atribui o ValorContabil no Negócio.
        /// </summary>
        /// <param name="valor">ValorContabil.</param>
        public void AtribuirValorContabil(String valor)
        {
            _soemNegocios.AtribuirValorContabil(valor);
        }
        /// <summary>
        /// Método que retorna o Valor Contabil obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor Contabil.</returns>
        public String RetornarValorContabil()
        {
            return _soemNegocios.RetornarValorContabil();
        }

        /// <summary>
        /// Método que retorna a Data de Encerramento Valorizacao 0 no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Data de Encerramento da Valorizacao 0.</returns>
        public String RetornarDataEncerramentoValorizacao_0()
        {
            // Suffixes _0 to _3 pick one of four closing dates, and the variation and dividend
            // fields below use the same four indices.
            return _soemNegocios.RetornarDataEncerramentoValorizacao_0();
        }

        /// <summary>
        /// Método que retorna a Data de Encerramento Valorizacao 1 no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Data de Encerramento da Valorizacao 1.</returns>
        public String RetornarDataEncerramentoValorizacao_1()
        {
            return _soemNegocios.RetornarDataEncerramentoValorizacao_1();
        }

        /// <summary>
        /// Método que retorna a Data de Encerramento Valorizacao 2 no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Data de Encerramento da Valorizacao 2.</returns>
        public String RetornarDataEncerramentoValorizacao_2()
        {
            return _soemNegocios.RetornarDataEncerramentoValorizacao_2();
        }
        /// <summary>
        /// Método que retorna a Data de Encerramento Valorizacao 3 no Negócio.
        /// </summary>
        /// <returns>Retorna string com a Data de Encerramento da Valorizacao 3.</returns>
        public String RetornarDataEncerramentoValorizacao_3()
        {
            return _soemNegocios.RetornarDataEncerramentoValorizacao_3();
        }

        /// <summary>
        /// Método que atribui o ValorContabilVariacao_0 no Negócio.
        /// </summary>
        /// <param name="valor">ValorContabilVariacao_0.</param>
        public void AtribuirValorContabilVariacao_0(String valor)
        {
            _soemNegocios.AtribuirValorContabilVariacao_0(valor);
        }
        /// <summary>
        /// Método que retorna o Valor Contabil obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor Contabil.</returns>
        public String RetornarValorContabilVariacao_0()
        {
            return _soemNegocios.RetornarValorContabilVariacao_0();
        }

        /// <summary>
        /// Método que atribui o ValorContabilVariacao_1 no Negócio.
        /// </summary>
        /// <param name="valor">ValorContabilVariacao_1.</param>
        public void AtribuirValorContabilVariacao_1(String valor)
        {
            _soemNegocios.AtribuirValorContabilVariacao_1(valor);
        }
        /// <summary>
        /// Método que retorna o Valor Contabil obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor Contabil.</returns>
        public String RetornarValorContabilVariacao_1()
        {
            return _soemNegocios.RetornarValorContabilVariacao_1();
        }

        /// <summary>
        /// Método que atribui o ValorContabilVariacao_2 no Negócio.
        /// </summary>
        /// <param name="valor">ValorContabilVariacao_2.</param>
        public void AtribuirValorContabilVariacao_2(String valor)
        {
            _soemNegocios.AtribuirValorContabilVariacao_2(valor);
        }
        /// <summary>
        /// Método que retorna o Valor Contabil obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor Contabil.</returns>
        public String RetornarValorContabilVariacao_2()
        {
            return _soemNegocios.RetornarValorContabilVariacao_2();
        }

        /// <summary>
        /// Método que atribui o ValorContabilVariacao_3 no Negócio.
        /// </summary>
        /// <param name="valor">ValorContabilVariacao_3.</param>
        public void AtribuirValorContabilVariacao_3(String valor)
        {
            _soemNegocios.AtribuirValorContabilVariacao_3(valor);
        }
        /// <summary>
        /// Método que retorna o Valor Contabil obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor Contabil.</returns>
        public String RetornarValorContabilVariacao_3()
        {
            return _soemNegocios.RetornarValorContabilVariacao_3();
        }



        /// <summary>
        /// Método que atribui o ValorMercadoVariacao_0 no Negócio.
        /// </summary>
        /// <param name="valor">ValorMercadoVariacao_0.</param>
        public void AtribuirValorMercadoVariacao_0(String valor)
        {
            _soemNegocios.AtribuirValorMercadoVariacao_0(valor);
        }
        /// <summary>
        /// Método que retorna o Valor de Mercado obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor de Mercado.</returns>
        public String RetornarValorMercadoVariacao_0()
        {
            return _soemNegocios.RetornarValorMercadoVariacao_0();
        }

        /// <summary>
        /// Método que atribui o Valor de Mercado de acordo com a variação 01 no Negócio.
        /// </summary>
        /// <param name="valor">Valor de Mercado.</param>
        public void AtribuirValorMercadoVariacao_1(String valor)
        {
            _soemNegocios.AtribuirValorMercadoVariacao_1(valor);
        }
        /// <summary>
        /// Método que retorna o Valor de Mercado obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor de mercado.</returns>
        public String RetornarValorMercadoVariacao_1()
        {
            return _soemNegocios.RetornarValorMercadoVariacao_1();
        }

        /// <summary>
        /// Método que atribui o Valor de Mercado de acordo com a variação 02 no Negócio.
        /// </summary>
        /// <param name="valor">Valor de Mercado.</param>
        public void AtribuirValorMercadoVariacao_2(String valor)
        {
            _soemNegocios.AtribuirValorMercadoVariacao_2(valor);
        }
        /// <summary>
        /// Método que retorna o Valor de Mercado obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor de mercado.</returns>
        public String RetornarValorMercadoVariacao_2()
        {
            return _soemNegocios.RetornarValorMercadoVariacao_2();
        }

        /// <summary>
        /// Método que atribui o Valor de Mercado de acordo com a variação 03 no Negócio.
        /// </summary>
        /// <param name="valor">Valor de Mercado.</param>
        public void AtribuirValorMercadoVariacao_3(String valor)
        {
            _soemNegocios.AtribuirValorMercadoVariacao_3(valor);
        }
        /// <summary>
        /// Método que retorna o Valor de Mercado obtido no Negócio.
        /// </summary>
        /// <returns>Retorna string com o Valor de mercado.</returns>
        public String RetornarValorMercadoVariacao_3()
        {
            return _soemNegocios.RetornarValorMercadoVariacao_3();
        }

        /// <summary>
        /// Método que atribui o Montante dos Dividendos Recebidos no Negócio.
        /// </summary>
        /// <param name="valor">Montante dos Dividendos Recebidos.</param>
        public void AtribuirMontanteDividendosRecebidos_0(String valor)
        {
            _soemNegocios.AtribuirMontanteDividendosRecebidos_0(valor);
        }
        /// <summary>
        /// Método que retorna o Montante dos Dividendos Recebidos obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o Montante dos Dividendos Recebidos.</returns>
        public String RetornarMontanteDividendosRecebidos_0()
        {
            return _soemNegocios.RetornarMontanteDividendosRecebidos_0();
        }

        /// <summary>
        /// Método que atribui o Montante dos Dividendos Recebidos no Negócio.
        /// </summary>
        /// <param name="valor">Montante dos Dividendos Recebidos.</param>
        public void AtribuirMontanteDividendosRecebidos_1(String valor)
        {
            _soemNegocios.AtribuirMontanteDividendosRecebidos_1(valor);
        }
        /// <summary>
        /// Método que retorna o Montante dos Dividendos Recebidos obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o Montante dos Dividendos Recebidos.</returns>
        public String RetornarMontanteDividendosRecebidos_1()
        {
            return _soemNegocios.RetornarMontanteDividendosRecebidos_1();
        }

        /// <summary>
        /// Método que atribui o Montante dos Dividendos Recebidos no Negócio.
        /// </summary>
        /// <param name="valor">Montante dos Dividendos Recebidos.</param>
        public void AtribuirMontanteDividendosRecebidos_2(String valor)
        {
            _soemNegocios.AtribuirMontanteDividendosRecebidos_2(valor);
        }
        /// <summary>
        /// Método que retorna o Montante dos Dividendos Recebidos obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o Montante dos Dividendos Recebidos.</returns>
        public String RetornarMontanteDividendosRecebidos_2()
        {
            return _soemNegocios.RetornarMontanteDividendosRecebidos_2();
        }

        /// <summary>
        /// Método que atribui o Montante dos Dividendos Recebidos no Negócio.
        /// </summary>
        /// <param name="valor">Montante dos Dividendos Recebidos.</param>
        public void AtribuirMontanteDividendosRecebidos_3(String valor)
        {
            _soemNegocios.AtribuirMontanteDividendosRecebidos_3(valor);
        }
        /// <summary>
        /// Método que retorna o Montante dos Dividendos Recebidos obtido no Negócio.
        /// </summary>
        /// <returns>Retorna o Montante dos Dividendos Recebidos.</returns>
        public String RetornarMontanteDividendosRecebidos_3()
        {
            return _soemNegocios.RetornarMontanteDividendosRecebidos_3();
        }
    }
}
