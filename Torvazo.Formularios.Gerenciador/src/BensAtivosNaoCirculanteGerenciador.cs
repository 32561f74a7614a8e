using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;
using System.ComponentModel;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe Gerenciadora - Classe responsável por fornecer serviços de
    /// de BensAtivosNaoCirculanteNegocios
    /// </summary>
    public class BensAtivosNaoCirculanteGerenciador : GerenciadorBase
    {
        /// <summary>
        /// This holds the list of assets, the current index and the item being edited. All Atribuir
        /// and Retornar calls work on this shared state.
        /// </summary>
        private BensAtivosNaoCirculanteNegocios _bensNegocios;

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public BensAtivosNaoCirculanteGerenciador()
        {
            // This constructor opens no database context around the business object's
            // construction, unlike the other constructors.
            _bensNegocios = new BensAtivosNaoCirculanteNegocios();
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public BensAtivosNaoCirculanteGerenciador(long documento)
        {
            // The business object is built for the given document sequence number inside a
            // short-lived context.
            using (new GerenciadorBD())
                _bensNegocios = new BensAtivosNaoCirculanteNegocios(documento);
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        /// <param name="documento">Documento.</param>
        public BensAtivosNaoCirculanteGerenciador(Documento documento)
        {
            // Here the whole Documento is passed to the business layer, unlike in
            // AumentoCapitalEmissorGerenciador, which passes only its sequence number.
            using (new GerenciadorBD())
                _bensNegocios = new BensAtivosNaoCirculanteNegocios(documento);
        }

        /// <summary>
        /// Método responsável pela salvar uma entidade de BensAtivosNaoCirculante
        /// em uma lisa de BensAtivosNaoCirculante
        /// </summary>
        public void Salvar()
        {
            try
            {
                // The context is opened outside the transaction. This keeps it alive until the
                // scope has committed or rolled back.
                using (new GerenciadorBD())
                {
                    // Required joins any ambient transaction. An outer scope therefore decides the
                    // final commit.
                    using (TransactionScope escopo = new TransactionScope
                                                        (TransactionScopeOption.Required))
                    {
                        _bensNegocios.Salvar();
                        // Skipping Complete because Salvar threw makes disposal roll back the
                        // whole save.
                        escopo.Complete();
                    }
                }
            }
            catch (Exception)
            {

                // The bare throw rethrows the same exception with its original stack trace. The
                // catch adds no handling.
                throw;
            }
        }//fim do método Salvar()

        /// <summary>
        /// Método responsável por criar uma nova instância de Bens
        /// </summary>
        public void NovoItem()
        {
            // This prepares a fresh item in memory only. No database call is made, so no context
            // or transaction is opened.
            _bensNegocios.NovoItem();
        }

        /// <summary>
        /// Método responsável pela incluir uma novo bem em lista de Bens
        /// </summary>
        public void IncluirItem()
        {
            try
            {
                // The transaction is created here without opening a context in this method. Any
                // database work inside IncluirItem depends on a context that is already open.
                using (TransactionScope escopo = new TransactionScope
                                                (TransactionScopeOption.Required))
                {
                    _bensNegocios.IncluirItem();
                    // If IncluirItem throws, Complete is not reached and the scope rolls back on
                    // disposal.
                    escopo.Complete();
                }
            }
            catch (Exception)
            {

                throw;
            }
        }//fim do método IncluirItem()

        /// <summary>
        /// Método responsável pela e excluir um item de bem na lista de bens
        /// </summary>
        public void ExcluirItem()
        {
            try
            {
                // ExcluirItem runs under the same transaction rule as IncluirItem. Its changes are
                // kept only if Complete is reached.
                using (TransactionScope escopo = new TransactionScope
                                                (TransactionScopeOption.Required))
                {
                    _bensNegocios.ExcluirItem();
                    escopo.Complete();
                }
            }
            catch (Exception)
            {

                throw;
            }
        }//Fim do método ExcluirItem()

        /// <summary>
        /// Método responsável por atribuir o valor para o index da BensAtivosNaoCirculante
        /// </summary>
        /// <param name="index"></param>
        public void AtribuirIndex(int index)
        {
            // The index selects which item in the list the following Retornar and Atribuir calls
            // use. Change it before reading or editing a different asset.
            _bensNegocios.AtribuirIndex(index);
        }

        /// <summary>
        /// atribui valor para número sequência de documento
        /// </summary>
        /// <param name="documento"></param>
        public void AtribuirNumeroSequencialDocumento(Documento documento)
        {
            _bensNegocios.AtribuirNumeroSequencialDocumento(documento);
        }

        /// <summary>
        /// Atribui valor ao municipio da BensAtivosNaoCirculante
        /// </summary>
        /// <param name="municipio"></param>
        public void AtribuirMunicipio(Municipio municipio)
        {
            _bensNegocios.AtribuirMunicipio(municipio);
        }

        /// <summary>
        /// Atribui valor para o Estado da BensAtivosNaoCirculante
        /// </summary>
        /// <param name="uf"></param>
        public void AtribuirEstado(Estado uf)
        {
            _bensNegocios.AtribuirEstado(uf);
        }

        /// <summary>
        /// Atribui valor para o pais da BensAtivosNaoCirculante
        /// </summary>
        /// <param name="pais"></param>
        public void AtribuirPais(Pais pais)
        {
            _bensNegocios.AtribuirPais(pais);
        }

        /// <summary>
        /// Atribui da descrição da BensAtivosNaoCirculante
        /// </summary>
        /// <param name="descricao"></param>
        public void AtribuirDescricao(string descricao)
        {
            _bensNegocios.AtribuirDescricao(descricao);
        }

        /// <summary>
        /// Atribuir valor para o codigo do TipoPropriedade da BensAtivosNaoCirculante
        /// </summary>
        /// <param name="valor"></param>
        public void AtribuirTipoPropriedade(int valor)
        {
            _bensNegocios.AtribuirTipoPropriedade(valor);
        }

        /// <summary>
        /// Método reponsável por ler o index da Bens
        /// </summary>
        public int RetornarIndex()
        {
            // This returns the current position in the list, as set by AtribuirIndex.
            return _bensNegocios.RetornarIndex();
        }

        /// <summary>
        /// Retorna o número sequencial do documento
        /// </summary>
        public long RetornarNumeroSequencialDocumento()
        {
            return _bensNegocios.RetornarNumeroSequencialDocumento();
        }//fim do método RetornarNumeroSequencialDocumento()

        /// <summary>
        /// Método responsável por retornar o municipio da BensAtivosNaoCirculante
        /// </summary>
        public Municipio RetornarMunicipio()
        {
            return _bensNegocios.RetornarMunicipio();
        }//fim do método RetornarMunicipio()

        /// <summary>
        /// Método responsável por retornar o estado da BensAtivosNaoCirculante
        /// </summary>
        public Estado RetornarEstado()
        {
            return _bensNegocios.RetornarEstado();
        }//fim do método RetornarEstado()

        /// <summary>
        /// Método responsável por retornar o pais da BensAtivosNaoCirculante
        /// </summary>
        public Pais RetornarPais()
        {
            return _bensNegocios.RetornarPais();
        }//fim do método RetornarPais()

        /// <summary>
        /// Métodos responsável por recuperar uma lista de Bens
        /// </summary>
        /// <returns>lista de Bens</returns>
        public BindingList<BensAtivosNaoCirculante> RetornarBens()
        {
            // This returns the business object's BindingList, so it can be bound to Windows Forms
            // controls. Changes the grid makes to it act on the list held here.
            return _bensNegocios.RetornarBens();
        }

        /// <summary>
        /// Método reponsável por ler um bem que se encontra
        /// na posição do index
        /// </summary>
        /// <returns>Bem</returns>
        public BensAtivosNaoCirculante RetornarBem()
        {
            // This returns the item at the current index. The index must be set first.
            return _bensNegocios.RetornarBem();
        }//fim do método RetornarBem()

        /// <summary>
        /// Método responsável por retornar a descricao da
        /// BensAtivosNaoCirculante
        /// </summary>
        public string RetornarDescricao()
        {
            return _bensNegocios.RetornarDescricao();
        }

        /// <summary>
        /// Método responsável por retornar o código da TipoPropriedade da 
        /// BensAtivosNaoCirculante
        /// </summary>
        public int RetornarCodigoTipoPropriedade()
        {
            return _bensNegocios.RetornarCodigoTipoPropriedade();
        }

        /// <summary>
        /// Método responsável pela listar um bem pelo seu
        /// número sequencial
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns>Lista completa de bens</returns>
        public IList<BensAtivosNaoCirculante> Listar(long numeroSequencialDocumento)
        {
            // This queries by the given sequence number, not the document this manager holds, and
            // does not change the in-memory list unless the business layer does so.
            using (new GerenciadorBD())
                return _bensNegocios.Listar(numeroSequencialDocumento);
        }//fim do método Listar()


        /// <summary>
        /// Método responsável por selecionar uma BensAtivosNaoCirculante
        /// Selecione uma BensAtivosNaoCirculante por número identificacao do bem
        /// </summary>
        /// <param name="numeroIdentificacaoBem"></param>
        public BensAtivosNaoCirculante Selecionar(long numeroIdentificacaoBem)
        {
            // This looks up a single asset by its own identification number, not by the document
            // number.
            using (new GerenciadorBD())
                return _bensNegocios.Selecionar(numeroIdentificacaoBem);
        }//fim do método Selecionar()


        /// <summary>
        /// Método responsável por listar o tipo propriedade de bem
        /// </summary>
        /// <returns>lista de tipos de propriedade</returns>
        public List<DetalheDominio> ListarTipoPropriedade()
        {
            using (new GerenciadorBD())
                return _bensNegocios.ListarTipoPropriedade();
        }//fim do método ListarTipoPropriedade()

        /// <summary>
        /// Exporta Informação para XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho destino do arquivo.</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Export reads inside a context without a transaction, since it only writes to a file.
            using (new GerenciadorBD())
                _bensNegocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Importa Informação de XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The parameters are passed through unchanged. Their meaning is defined by the
            // business layer.
            using (new GerenciadorBD())
                return _bensNegocios.ImportarXml(caminhoArquivo, parametros);

        }

        /// <summary>
        /// Importa Informação do XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // This imports the file into the document identified by numeroSequencialDocto.
            using (new GerenciadorBD())
                return _bensNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Importa Informação do XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do XML.</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verificar se contém erros de validação
        /// </summary>
        /// <returns>Lista com os campos coma a validação.</returns>
        public override IList<Validador> VerificarErros()
        {
            // Validation results are returned as a list. An empty list means no errors were found.
            using (new GerenciadorBD())
                return _bensNegocios.VerificarErros();
        }
    }
}
