/*
 * Wraps a ResponsavelConteudoFormularioNegociosNovo object that keeps a list of responsible
 * people, each with a name and a position description. Each constructor builds the business object
 * inside a GerenciadorBD scope, and the Documento one narrows the long document number to Int32
 * first. SetTags, Salvar, Listar, Excluir, Selecionar, ListarCargosFuncoes, the XML members and
 * VerificarErros each open their own GerenciadorBD scope. Item edits, the Atribuir/Retornar
 * accessors and Atualizar go straight to the business object. No member here opens a
 * TransactionScope or calls CommitTransaction.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class ResponsavelConteudoFormularioGerenciadorNovo : GerenciadorBase
    {
        #region Variáveis de Instância

        /// <summary>
        /// The business object holding the list, the selected row and the change flags. The
        /// properties and methods below all dereference it.
        /// </summary>
        private ResponsavelConteudoFormularioNegociosNovo _responsavelNegocios;
 

        #endregion

        #region Sinalizadores de Alteração

        /// <summary>
        /// Indica se houve alteração na representação
        /// </summary>
        public bool HouveAlteracao
        {
            // Reads and writes the business object's flag directly, so this class keeps no copy.
            get { return _responsavelNegocios.HouveAlteracao; }
            set { _responsavelNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Indica se é a carga inicial do formulário 
        /// </summary>
        public bool CarregamentoInicial
        {
            // Readable and writable here, so callers can check the initial-load flag as well as
            // set it.
            get { return _responsavelNegocios.CarregamentoInicial; }
            set { _responsavelNegocios.CarregamentoInicial = value; }
        }

        #endregion

        /// <summary>
        /// Passes the tag set to the business object inside a GerenciadorBD scope.
        /// </summary>
        public void SetTags(TagsControlesResponsavelConteudo tagsControles)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios.SetTags(tagsControles);
            }
        }

        #region Construtores
        /// <summary>
        /// Construtor sem parâmetros
        /// </summary>
        public ResponsavelConteudoFormularioGerenciadorNovo()
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios = new ResponsavelConteudoFormularioNegociosNovo();
            }
        }

        /// <summary>
        /// Construtor que recebe o número sequencial do documento que será carregado.
        /// </summary>
        public ResponsavelConteudoFormularioGerenciadorNovo(Int32 numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios = new ResponsavelConteudoFormularioNegociosNovo(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Construtor que recebe o documento escolhido.
        /// </summary>
        public ResponsavelConteudoFormularioGerenciadorNovo(Documento documento)
        {
            using (new GerenciadorBD())
            {
                // Convert.ToInt32 throws OverflowException when NumeroSequencialDocumento is
                // outside the Int32 range. A null documento throws NullReferenceException.
                _responsavelNegocios = new ResponsavelConteudoFormularioNegociosNovo(Convert.ToInt32(documento.NumeroSequencialDocumento));
            }
        }
        #endregion


        #region Insert, Update, Delete, Alter

        public void Salvar()
        {
            // Only a GerenciadorBD scope is opened here, with no TransactionScope and no
            // CommitTransaction at this level.
            using (new GerenciadorBD())
            {
                _responsavelNegocios.Salvar();
            }
        }

        #endregion

        #region Métodos de lista

        public List<ResponsavelConteudoFormulario> Listar()
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.Listar();
            }
        }

        #endregion

        #region Métodos que chamam a classe de negócio
        /// <summary>
        /// The item operations and field setters below forward with no GerenciadorBD scope.
        /// </summary>
        public void IncluirItem()
        {
            _responsavelNegocios.IncluirItem();
        }

        public void RemoverItem()
        {
            _responsavelNegocios.RemoverItem();
        }

    public List<ResponsavelConteudoFormulario> RetornarLista()
  {
    return _responsavelNegocios.RetornarLista();
  }

        /// <summary>
        /// Deletes by responsible code inside a GerenciadorBD scope.
        /// </summary>
        public void Excluir(Int32 codResponsavel)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios.Excluir(codResponsavel);
            }
        }

        public void AtribuirNomeResponsavel(string nomeResponsavel)
        {
            _responsavelNegocios.AtribuirNomeResponsavel(nomeResponsavel);
        }

        public void AtribuirLinhaSelecionada(Int32 linha)
        {
            _responsavelNegocios.AtribuirLinhaSelecionada(linha);
        }

        public void AtribuirDescricaoCargo(String descricaoCargo)
        {
            _responsavelNegocios.AtribuirDescricaoCargo(descricaoCargo);
        }

        /// <summary>
        /// The argument is passed straight through, and the business object's returned string is
        /// handed back unchanged.
        /// </summary>
        public String RetornarNomeResponsavel(string nomeResponsavel)
        {
            return _responsavelNegocios.RetornarNomeResponsavel(nomeResponsavel);
        }

        public String RetornarDescricaoCargo(string descricaoCargo)
        {
            return _responsavelNegocios.RetornarDescricaoCargo(descricaoCargo);
        }

        /// <summary>
        /// Returns the record for codResponsavel that the business object selects inside a
        /// GerenciadorBD scope.
        /// </summary>
        public ResponsavelConteudoFormulario Selecionar(Int32 codResponsavel)
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.Selecionar(codResponsavel);
            }
        }

        public IList<DetalheDominio> ListarCargosFuncoes()
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.ListarCargosFuncoes();
            }
        }

        /// <summary>
        /// Forwards the given entity with no GerenciadorBD scope.
        /// </summary>
        public void Atualizar(ResponsavelConteudoFormulario responsavel)
        {
            _responsavelNegocios.Atualizar(responsavel);
        }
        



        #endregion

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Returns the business object's validation list as is, after the scope is
                // disposed.
                return _responsavelNegocios.VerificarErros();
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
