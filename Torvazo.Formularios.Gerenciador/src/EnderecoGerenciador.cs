using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe que trata do módulo de Endereço
    /// </summary>
    public class EnderecoGerenciador
    {
        #region Propriedades

        /// <summary>
        /// This business object holds the address being edited. The Atribuir methods change it in
        /// place, and Salvar receives the addresses to save as an argument.
        /// </summary>
        private Negocios.EnderecoNegocios _enderecoNegocios;

        /// <summary>
        /// This property passes straight through to the business layer, so the flag is shared with
        /// it rather than copied. Setting it to false here also clears it there.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _enderecoNegocios.HouveAlteracao; }
            set { _enderecoNegocios.HouveAlteracao = value; }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento acionado quando há alteração na camada de gerenciadores.
        /// </summary>
        public event EventHandler OnHouveAlteracao;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe EnderecoGerenciador
        /// </summary>
        public EnderecoGerenciador()
        {
            // The handler is attached once, in the constructor, for the lifetime of this manager.
            // Change notifications from the business layer are forwarded as this manager's own
            // OnHouveAlteracao event.
            _enderecoNegocios = new Negocios.EnderecoNegocios();
            _enderecoNegocios.OnHouveAlteracao += new EventHandler(OnNegociosHouveAlteracao);
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Método que recebe o evento de houve alteração nos negócios e dispara o evento OnHouveAlteracao .
        /// </summary>
        /// <param name="sender">Objeto que acionou o evento</param>
        /// <param name="e">Argumento do evento.</param>
        private void OnNegociosHouveAlteracao(object sender, EventArgs e)
        {
            // The business layer's sender is passed on unchanged as the sender of this event, and
            // the event arguments are replaced with EventArgs.Empty.
            EventHandler handler = OnHouveAlteracao;
            if (handler != null) handler(sender, EventArgs.Empty);
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método para salvar um ou mais endereços
        /// </summary>
        /// <param name="enderecos">Lista de endereços (entidade)</param>
        public void Salvar(List<Endereco> enderecos)
        {
            // Saving many addresses must succeed or fail as a whole. The session opens first and
            // the transaction scope sits inside it, so the scope is disposed before the session
            // closes.
            try
            {
                using (new GerenciadorBD())
                {
                    // With Required, this scope joins a transaction the caller already has open,
                    // or it starts a new one. Several saves can then commit together.
                    using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required))
                    {
                        this._enderecoNegocios.Salvar(enderecos);

                        // Complete must be the last statement in the scope. If Salvar throws,
                        // Complete is never reached and disposing the scope rolls back every
                        // address in the list.
                        scope.Complete();
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so the caller gets the original stack trace
                // after the rollback has run.
                throw;
            }
        }

        /// <summary>
        /// Método para carregar a lista de todos os domínios e subdomínios
        /// </summary>
        /// <param name="versaoDominio">Versão do domínio que deseja recuperar</param>
        /// <param name="versaoDominioRecursivo">Versão do domínio recursivo que deseja recuperar (se o mesmo existir)</param>
        /// <param name="opcaoDominio">Cosigo do domínio que deseja recuperar</param>
        /// <returns>Lista de tipos de domínio e subdomínio para endereço.</returns>
        public IList<DetalheDominio> ListarDominios(short versaoDominio, short versaoDominioRecursivo, short opcaoDominio)
        {
            // The value is read before the using block ends. The session is then disposed on the
            // way out, after the list has been built and before the caller receives it.
            using (new GerenciadorBD())
            {
                return this._enderecoNegocios.ListarDominios(versaoDominio, versaoDominioRecursivo, opcaoDominio);
            }
        }

        /// <summary>
        /// Método para carregar a lista de subdomínios
        /// </summary>
        /// <returns>Lista de tipos subdomínio para endereço.</returns>
        public IList<DetalheDominio> ListarSubDominios(short versaoDominio, short versaoDominioRecursivo, short opcaoDominio)
        {
            // Same pattern as ListarDominios: a session is open for exactly this one query.
            using (new GerenciadorBD())
            {
                return this._enderecoNegocios.ListarSubDominios(versaoDominio, versaoDominioRecursivo, opcaoDominio);
            }
        }

        /// <summary>
        /// Método que recupera a lista de todos os endereços.
        /// </summary>
        /// <returns>Lista de endereços</returns>
        public IList<Endereco> ListarTodosEnderecos()
        {
            // Each call opens its own session, so a list returned here is not tied to any later
            // session.
            using (new GerenciadorBD())
            {
                return this._enderecoNegocios.ListarTodosEnderecos();
            }
        }

        /// <summary>
        /// Método para atribuir o logradouro à classe de endereço
        /// </summary>
        /// <param name="logradouro">Logradouro</param>
        public void AtribuirLogradouro(string logradouro)
        {
            try
            {
                // This setter opens no database session, unlike the overloads that take a document
                // or a municipality. It only changes the address held in memory.
                this._enderecoNegocios.AtribuirLogradouro(logradouro);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o tipo do subdomínio à classe de endereço
        /// </summary>
        /// <param name="tipo">Tipo de subdomínio</param>
        public void AtribuirSubTipo(DetalheDominio tipo)
        {
            try
            {
                this._enderecoNegocios.AtribuirSubTipoEndereco(tipo);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o país à classe de endereço
        /// </summary>
        /// <param name="pais">País</param>
        public void AtribuirPais(Pais pais)
        {
            try
            {
                this._enderecoNegocios.AtribuirPais(pais);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o país à classe de endereço
        /// </summary>
        /// <param name="pais">País</param>
        /// <param name="codTipoEndereco">Cósigo do tipo de endereço</param>
        /// <param name="documento">Documento</param>
        public void AtribuirPais(Pais pais, int codTipoEndereco, long documento)
        {
            try
            {
                // This overload needs a session because it receives a document number and an
                // address type code. The overload that takes only a country opens none.
                using (new GerenciadorBD())
                {
                    this._enderecoNegocios.AtribuirPais(pais, codTipoEndereco, documento);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o contato à classe de endereço
        /// </summary>
        /// <param name="contato">Contato</param>
        public void AtribuirContato(string contato)
        {
            try
            {
                this._enderecoNegocios.AtribuirContato(contato);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o município à classe de endereço
        /// </summary>
        /// <param name="municipio">Município para ser atribuido</param>
        /// <param name="exterior">Tipo de endereço: Exterior ou Não</param>
        public void AtribuirMunicipio(Municipio municipio, bool exterior)
        {
            try
            {
                // A session is opened for the municipality, unlike the plain text setters. The
                // exterior flag tells the business layer whether the address is abroad.
                using (new GerenciadorBD())
                {
                    this._enderecoNegocios.AtribuirMunicipio(municipio, exterior);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o UF à classe de endereço
        /// </summary>
        /// <param name="uf">UF</param>
        /// <param name="exterior">Tipo de endereço: Exterior ou Não</param>
        public void AtribuirUF(Estado uf, bool exterior)
        {
            try
            {
                // The state is handled the same way as the municipality: a session is opened, and
                // the exterior flag goes with the state.
                using (new GerenciadorBD())
                {
                    this._enderecoNegocios.AtribuirUF(uf, exterior);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o Email à classe de endereço
        /// </summary>
        /// <param name="email">Email</param>
        public void AtribuirEmail(string email)
        {
            try
            {
                this._enderecoNegocios.AtribuirEmail(email);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o DDD do telefone à classe de endereço
        /// </summary>
        /// <param name="dddTelefone">DDD do telefone</param>
        public void AtribuirDDDTelefone(string dddTelefone)
        {
            try
            {
                this._enderecoNegocios.AtribuirDDDTelefone(dddTelefone);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o número do telefone à classe de endereço
        /// </summary>
        /// <param name="telefone">Número do telefone</param>
        public void AtribuirTelefone(string telefone)
        {
            try
            {
                this._enderecoNegocios.AtribuirTelefone(telefone);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o Bairro à classe de endereço
        /// </summary>
        /// <param name="bairro">Bairro</param>
        public void AtribuirBairro(string bairro)
        {
            try
            {
                this._enderecoNegocios.AtribuirBairro(bairro);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir a caixa postal à classe de endereço
        /// </summary>
        /// <param name="caixa">Caixa Postal</param>
        public void AtribuirCaixaPostal(string caixa)
        {
            try
            {
                this._enderecoNegocios.AtribuirCaixaPostal(caixa);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o complemento à classe de endereço
        /// </summary>
        /// <param name="complemento">Complemento</param>
        public void AtribuirComplemento(string complemento)
        {
            try
            {
                this._enderecoNegocios.AtribuirComplemento(complemento);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o DDD do fax à classe de endereço
        /// </summary>
        /// <param name="dddFax">DDD do fax</param>
        public void AtribuirDDDFax(string dddFax)
        {
            try
            {
                this._enderecoNegocios.AtribuirDDDFax(dddFax);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o número do fax à classe de endereço
        /// </summary>
        /// <param name="fax">Número do fax</param>
        public void AtribuirFax(string fax)
        {
            try
            {
                this._enderecoNegocios.AtribuirFax(fax);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para atribuir o CEP à classe de endereço
        /// </summary>
        /// <param name="cep">CEP</param>
        public void AtribuirCEP(string cep)
        {
            try
            {
                // The postal code is passed through as the raw string. Any formatting or checking
                // is done by the business layer.
                this._enderecoNegocios.AtribuirCEP(cep);
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
