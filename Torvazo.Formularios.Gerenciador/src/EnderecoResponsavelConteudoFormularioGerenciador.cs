using System;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;


namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Facade over EnderecoResponsavelConteudoFormularioNegocios: every call opens its own
    /// GerenciadorBD scope for its duration and forwards to the business object, which keeps the
    /// in-memory list between calls.
    /// </summary>
    public class EnderecoResponsavelConteudoFormularioGerenciador : GerenciadorBase
     {
        #region Propriedades
        /// <summary>
        /// Assigned only in the constructors; every member dereferences it, so an instance is
        /// unusable if the constructor throws.
        /// </summary>
        private EnderecoResponsavelConteudoFormularioNegocios _enderecoResponsavelNegocios;
        private EnderecoResponsavelConteudoFormulario _enderecoResponsavelCorrente;

        /// <summary>
        /// Retorna se houve ou não alteração inserçao/atualização/exclusão dos dados
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                // Reflects the business object's change flag, which covers inserts, updates and
                // deletes made through this manager.
                return _enderecoResponsavelNegocios.HouveAlteracao;
            }
        }

        /// <summary>
        /// Forwarded both ways to the business object, so setting it here changes the state that
        /// its later calls see.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _enderecoResponsavelNegocios.CarregamentoInicial;
            }
            set
            {
                _enderecoResponsavelNegocios.CarregamentoInicial = value;
            }
        }
        #endregion

        #region Contrutores

        public EnderecoResponsavelConteudoFormularioGerenciador()
            : base()
        {
            // The business object is created inside a database scope because its constructor may
            // read from the database.
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios = new EnderecoResponsavelConteudoFormularioNegocios();
            }
        }

        /// <summary>
        /// Binds the business object to one document; list and save operations then work on that
        /// document's data.
        /// </summary>
        public EnderecoResponsavelConteudoFormularioGerenciador( int numeroSequencialDocumento )
            : base()
        {
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios = new EnderecoResponsavelConteudoFormularioNegocios( numeroSequencialDocumento );
            }
        }

        public EnderecoResponsavelConteudoFormularioGerenciador(Documento documento)
            : base()
        {
            using ( new GerenciadorBD() )
            {
                // Convert.ToInt32 throws OverflowException if the document number is outside the
                // Int32 range, and documento must not be null.
                _enderecoResponsavelNegocios = new EnderecoResponsavelConteudoFormularioNegocios( Convert.ToInt32( documento.NumeroSequencialDocumento ) );
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Returns the int produced by the business object; that value is the key that
        /// AtualizarNaLista and RemoveDaLista expect.
        /// </summary>
        public int InserirNaLista( List<Endereco> enderecos, ResponsavelConteudoFormulario responsavel )
        {
            using ( new GerenciadorBD() )
            {
                return _enderecoResponsavelNegocios.InserirNaLista( enderecos, responsavel );
            }
        }
        /// <summary>
        /// The key must be one returned by InserirNaLista or present in RetornarLista; the lookup
        /// itself is done by the business object.
        /// </summary>
        public void AtualizarNaLista( int chave, List<Endereco> enderecos, ResponsavelConteudoFormulario responsavel )
        {
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios.AtualizarNaLista( chave, enderecos, responsavel );
            }
        }

        /// <summary>
        /// Returns the business object's dictionary itself, not a copy, so changes made by the
        /// caller also change the cached list that Salvar later uses.
        /// </summary>
        public Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> RetornarLista()
        {
            using ( new GerenciadorBD() )
            {
                return _enderecoResponsavelNegocios.LstEnderecosResponsaveis;
            }
        }

        /// <summary>
        /// Changes only the cached list; nothing is written to the database until Salvar() is
        /// called.
        /// </summary>
        public void RemoveDaLista(int chave)
        {
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios.RemoveDaLista( chave );
            }
        }

        /// <summary>
        /// Este método vai ao banco de dados e retorna um objeto da classe EnderecoResponsavelConteudoFormulario de acordo com os parametros passados
        /// </summary>
        /// <param name="numeroSequencialEndereco">
        /// O número sequencial do endereço que será pesquisado no DB.
        /// </param>
        /// <returns>
        /// Retorna um objeto EnderecoResponsavelConteudoFormulario com dados do banco.
        /// </returns>
        public EnderecoResponsavelConteudoFormulario Selecionar(Int32 codResponsavel, Int32 numeroSequencialEndereco, Int32 codTipoEndereco, Int32 codSubTipoEndereco)
        {
            // The four values together form the lookup key; all of them are passed on unchanged.
            using ( new GerenciadorBD() )
            {
                return _enderecoResponsavelNegocios.Selecionar( codResponsavel, numeroSequencialEndereco, codTipoEndereco, codSubTipoEndereco );
            }
        }

        /// <summary>
        /// Listar os enderecos responsaveis na propriedade do NEGOCIOS
        /// </summary>
        /// <returns>Lista de enderecos responsaveis do NEGOCIOS</returns>
        public List<EnderecoResponsavelConteudoFormulario> Listar()
        {
            using ( new GerenciadorBD() )
            {
                return _enderecoResponsavelNegocios.Listar();
            }
        }

        /// <summary>
        /// Este método irá retorna um dicionario de numero identificador e uma lista de EnderecoResponsavelConteudoFormulario
        /// </summary>
        /// <returns>Retorna Dictionary int, List EnderecoResponsavelConteudoFormulario</returns>
        public Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> PopularLista()
        {
            using ( new GerenciadorBD() )
            {
                // Unlike RetornarLista, this goes through the business object's populate step
                // instead of returning the current list as it stands.
                return _enderecoResponsavelNegocios.PopularLista();
            }
        }

        /// <summary>
        /// Este método armazena um objeto da entidade EnderecoResponsavelConteudoFormulario em uma variavel cache até que seja executado o comando "Salvar"
        /// </summary>
        /// <param name="enderecoResponsavel">
        /// Parâmetro contendo as informações que serão armazendas em um objeto da entidade EnderecoResponsavelConteudoFormulario
        /// </param>
        public void Salvar(EnderecoResponsavelConteudoFormulario enderecoResponsavel)
        {
            // Only caches the entity; the parameterless Salvar is what writes to the database.
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios.Salvar( enderecoResponsavel );
            }
        }

        /// <summary>
        /// Este método armazena um objeto da classe EnderecoResponsavelConteudoFormulario no banco de dados
        /// </summary>
        public void Salvar()
        {
            // Writes what earlier calls cached; it runs under GerenciadorBD only, with no
            // TransactionScope of its own, unlike EnderecoSedeGerenciador.Salvar.
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios.Salvar();
            }
        }

        /// <summary>
        /// Este método vai ao banco de dados excluir o registro correspondente ao parâmetro passado
        /// </summary>
        /// <param name="codResponsavel">
        /// O número identificador do responsável que será pesquisado.
        /// </param>
        /// <param name="numeroSequencialEndereco">
        /// O número sequencial do endereço que será pesquisado.
        /// </param>
        /// <param name="codTipoEndereco">
        /// O número identificador do Tipo de Endereco que será pesquisado.
        /// </param>
        public void Excluir(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            using ( new GerenciadorBD() )
            {
                // The same four-part key as Selecionar identifies the record to delete.
                _enderecoResponsavelNegocios.Excluir( codResponsavel, numeroSequencialEndereco, codTipoEndereco, codSubTipoEndereco );
            }
        }

        /// <summary>
        /// Este método vai ao banco de dados e atualizar um objeto
        /// </summary>
        /// <param name="enderecoResponsavel">
        /// Objeto que contém os dados que serão atualizados
        /// </param>
        public void Atualizar(EnderecoResponsavelConteudoFormulario enderecoResponsavel)
        {
            using ( new GerenciadorBD() )
            {
                _enderecoResponsavelNegocios.Atualizar( enderecoResponsavel );
            }
        }
        #endregion

        #region Métodos Xml
        /// <summary>
        /// Este método exporta os dados para XML
        /// </summary>
        /// <param name="caminhoArquivo">
        /// Caminho onde será armazenado o arquivo
        /// </param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using ( new GerenciadorBD() )
            {
                this._enderecoResponsavelNegocios.ExportarXml( caminhoArquivo );
            }
        }

        public override IList<Validador> VerificarErros()
        {
            using ( new GerenciadorBD() )
            {
                return this._enderecoResponsavelNegocios.VerificarErros();
            }
        }


        /// <summary>
        /// Este método realiza a importação dos endereços responsáveis conteudo formulário do xml
        /// </summary>
        /// <param name="caminhoArquivo">
        /// Caminho onde se encontra o arquivo
        /// </param>
        /// <param name="parametros">
        /// Responsáveis
        /// </param>
        /// <returns>
        /// Lista de EnderecoResponsavelConteudoFormulario
        /// </returns>
        public override Object ImportarXml(string caminhoArquivo, params Object[] parametros)
        {
            using ( new GerenciadorBD() )
            {
                // parametros is forwarded as is; its contents are checked, if at all, only by the
                // business object.
                return this._enderecoResponsavelNegocios.ImportarXml( caminhoArquivo, parametros );
            }
        }
        #endregion

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using ( new GerenciadorBD() )
            {
                // Imports a single panel into the given document, while ImportarXml handles the
                // whole file.
                return this._enderecoResponsavelNegocios.ImportarXmlQuadro( caminhoArquivo, numeroSequencialDocto );
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Throws a plain Exception; callers reaching this through GerenciadorBase must not
            // route ITR/DFP imports to this manager.
            throw new Exception( "The method or operation is not implemented." );
        }
    }
}
