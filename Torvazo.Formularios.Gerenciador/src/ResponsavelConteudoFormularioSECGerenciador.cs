using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador do Quadro Responsável pelo Conteudo do Formulário.
    /// </summary>
	public class ResponsavelConteudoFormularioSECGerenciador : GerenciadorBase
	{
	
		/// <summary>
		/// The manager for the board of people responsible for the form content. Editing state such
		/// as the selected row and the changed flag lives in this business object.
		/// </summary>
		private ResponsavelConteudoFormularioSECNegocios _responsavelNegocios;

        /// <summary>
        /// Houve Alteração.
        /// </summary>
		public bool HouveAlteracao
		{
			// This is a pass-through to the business object's flag, so the flag is shared with
			// anything else that holds the same business object.
			get
			{
				return _responsavelNegocios.HouveAlteracao;
			}
			set
			{
				_responsavelNegocios.HouveAlteracao = value;
			}
		}

        /// <summary>
        /// Carregamento Inicial.
        /// </summary>
		public bool CarregamentoInicial
		{
			// This pass-through lets callers mark that the board is being filled for the first
			// time, so initial loading can be told apart from user edits.
			get
			{
				return _responsavelNegocios.CarregamentoInicial;
			}
			set
			{
				_responsavelNegocios.CarregamentoInicial = value;
			}
		}

		public void SetTags(TagsControlesResponsavelConteudo tagsControles)
		{
			// Tags are applied inside a scope because the business object may read the database
			// while binding the controls.
			using(new GerenciadorBD())
			{
				_responsavelNegocios.SetTags(tagsControles);
			}
		}
		
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial Documento.</param>
		public ResponsavelConteudoFormularioSECGerenciador(long numeroSequencialDocumento)
		{
			using (new GerenciadorBD())
			{
				_responsavelNegocios = new ResponsavelConteudoFormularioSECNegocios(numeroSequencialDocumento);
			}
		}

        /// <summary>
        /// Construtor.
        /// </summary>
		public ResponsavelConteudoFormularioSECGerenciador()
		{
			using (new GerenciadorBD())
			{
				// Unlike the other managers, even the parameterless constructor opens a scope
				// here.
				_responsavelNegocios = new ResponsavelConteudoFormularioSECNegocios();
			}
		}

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="documento">Documento.</param>
        public ResponsavelConteudoFormularioSECGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                // Only the document's sequence number is used. A null documento throws before any
                // scope work happens.
                _responsavelNegocios = new ResponsavelConteudoFormularioSECNegocios(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Salvar.
        /// </summary>
		public void Salvar()
		{
			// This save uses a plain scope and makes no CommitTransaction call, unlike the
			// transactional saves of the other managers.
			using (new GerenciadorBD())
			{
				_responsavelNegocios.Salvar();
			}
		}

        /// <summary>
        /// Listar.
        /// </summary>
		public List<ResponsavelConteudoFormulario> Listar()
		{
			using (new GerenciadorBD())
			{
				return _responsavelNegocios.Listar();
                
			}
		}

        /// <summary>
        /// Incluir Item.
        /// </summary>
		public void IncluirItem()
		{
			// Adding and removing items work only on the in-memory list and the selected row.
			// Nothing is written until Salvar or Excluir.
			_responsavelNegocios.IncluirItem();
		}

        /// <summary>
        /// Remover Item.
        /// </summary>
		public void RemoverItem()
		{
			_responsavelNegocios.RemoverItem();
		}

        /// <summary>
        /// Retornar Lista.
        /// </summary>
		public List<ResponsavelConteudoFormulario> RetornarLista()
		{
			return _responsavelNegocios.RetornarLista();
		}

        /// <summary>
        /// Excluir.
        /// </summary>
        /// <param name="codResponsavel">Cod Responsavel.</param>
		public void Excluir(int codResponsavel)
		{
			using (new GerenciadorBD())
			{
				// Deletion is by responsible code, and it runs inside a database scope.
				_responsavelNegocios.Excluir(codResponsavel);
			}
		}

        /// <summary>
        /// Atribuir Nome Responsavel.
        /// </summary>
        /// <param name="nomeResponsavel">Nome Responsavel.</param>
		public void AtribuirNomeResponsavel(string nomeResponsavel)
		{
			_responsavelNegocios.AtribuirNomeResponsavel(nomeResponsavel);
		}

        /// <summary>
        /// Atribuir Linha Selecionada.
        /// </summary>
        /// <param name="linha">Linha.</param>
		public void AtribuirLinhaSelecionada(int linha)
		{
			_responsavelNegocios.AtribuirLinhaSelecionada(linha);
		}

        /// <summary>
        /// Atribuir Descricao Cargo.
        /// </summary>
        /// <param name="descricaoCargo">Descricao Cargo.</param>
		public void AtribuirDescricaoCargo(string descricaoCargo)
		{
			_responsavelNegocios.AtribuirDescricaoCargo(descricaoCargo);
		}

        /// <summary>
        /// Retornar Nome Responsavel.
        /// </summary>
        /// <param name="nomeResponsavel">Nome Responsavel.</param>
        /// <returns></returns>
		public string RetornarNomeResponsavel(string nomeResponsavel)
		{
			// The argument is passed straight through to the business object, which decides what
			// is returned.
			return _responsavelNegocios.RetornarNomeResponsavel(nomeResponsavel);
		}

        /// <summary>
        /// Retornar Descricao Cargo.
        /// </summary>
        /// <param name="descricaoCargo">Descricao Cargo.</param>
        /// <returns></returns>
		public string RetornarDescricaoCargo(string descricaoCargo)
		{
			return _responsavelNegocios.RetornarDescricaoCargo(descricaoCargo);
		}

        /// <summary>
        /// Selecionar.
        /// </summary>
        /// <param name="codResponsavel">Cod Responsavel.</param>
        /// <returns></returns>
		public ResponsavelConteudoFormulario Selecionar(int codResponsavel)
		{
			using (new GerenciadorBD())
			{
				return _responsavelNegocios.Selecionar(codResponsavel);
			}
		}

        /// <summary>
        /// Listar Cargos Funcoes.
        /// </summary>
        /// <returns></returns>
		public IList<DetalheDominio> ListarCargosFuncoes()
		{
			using (new GerenciadorBD())
			{
				return _responsavelNegocios.ListarCargosFuncoes();
			}
		}


        /// <summary>
        /// Atualizar.
        /// </summary>
        /// <param name="responsavel">Responsavel.</param>
        public void Atualizar(ResponsavelConteudoFormulario responsavel)
        {
            // This updates the in-memory entry only. No database scope is opened here.
            _responsavelNegocios.Atualizar(responsavel);
        }
		
        /// <summary>
        /// Exporta o formulario para um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
		public override void ExportarXml(string caminhoArquivo)
		{
			using (new GerenciadorBD())
			{
				_responsavelNegocios.ExportarXml(caminhoArquivo);
			}
		}

        /// <summary>
        /// Importa o formulario a partir de um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        /// <param name="parametros">Parâmetros.</param>
		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
		{
			using (new GerenciadorBD())
			{
				return _responsavelNegocios.ImportarXml(caminhoArquivo, parametros);
			}
		}

        /// <summary>
        /// Importa o quadro a partir de um Xml.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo.</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento.</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Verificar os erros dos campos do formulário.
        /// </summary>
		public override IList<Validador> VerificarErros()
		{
			// This is the only manager shown here that implements error checking. It reads within
			// a scope.
			using (new GerenciadorBD())
			{
				return _responsavelNegocios.VerificarErros();
			}
		}

        /// <summary>
        /// Importar Xml Quadro ITR DFP.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho Arquivo.</param>
        /// <param name="FormularioAbrir">Formulario Abrir.</param>
        /// <param name="numeroSequencialDocto">Número sequencial Documento.</param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Calling ITR/DFP import here throws NotImplementedException rather than the generic
            // Exception that the other managers throw.
            throw new NotImplementedException();
        }
	}
}
