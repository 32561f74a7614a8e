using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador da classe NivelEndividamentoEmissor
    /// </summary>
    public class NivelEndividamentoEmissorGerenciador : GerenciadorBase, INivelEndividamentoEmissorNegocios
    {
        /// <summary>
        /// Set only by the constructors, each inside a database scope.
        /// </summary>
        private NivelEndividamentoEmissorNegocios _nivelEndividamentoEmissorNegocios;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public NivelEndividamentoEmissorGerenciador()
        {
            using (new GerenciadorBD())
            {
                // With no document number, the business object starts without a document.
                _nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios();
            }
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public NivelEndividamentoEmissorGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                // Loads or binds the business object for one document.
                _nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios(numeroSequencialDocumento);
            }
        }
        /// <summary>
        /// Construtor da classe
        /// </summary>        
        /// <param name="documento">Documento</param>
        public NivelEndividamentoEmissorGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                // Only the document's sequence number is used. A null documento throws
                // NullReferenceException here, inside the scope, before the business object
                // exists.
                _nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios(documento.NumeroSequencialDocumento);
            }
        }

        #region Métodos Públicos

        /// <summary>
        /// Atribui o exercício social selecionado(a) pelo usuário ao valor da propriedade ExercicioSocial do objeto NivelEndividamentoEmissor 
        /// que esta corrente na Grid para ser persistida pelo método Salvar da classe NivelEndividamentoEmissorGerenciador.
        /// </summary>
        /// <param name="exercicioSocial">Exercício social</param>
        public void AtribuirExercicioSocial(DatasExerciciosSociais exercicioSocial)
        {
            using (new GerenciadorBD())
            {
                // Sets the fiscal year on the row currently selected in the grid. It is persisted
                // only by a later call to Salvar.
                _nivelEndividamentoEmissorNegocios.AtribuirExercicioSocial(exercicioSocial);
            }
        }

        /// <summary>
        /// Atribui o índice selecionado(a) pelo usuário ao valor da propriedade IndiceEndividamento do objeto NivelEndividamentoEmissor 
        /// que esta corrente na Grid para ser persistida pelo método Salvar da classe NivelEndividamentoEmissorGerenciador.
        /// </summary>
        /// <param name="valor">Índice de endividamento</param>
        public void AtribuirIndiceEndividamento(string valor)
        {
            using (new GerenciadorBD())
            {
                // The value arrives as text. Parsing and validating it is left to the business
                // layer.
                _nivelEndividamentoEmissorNegocios.AtribuirIndiceEndividamento(valor);
            }
        }

        /// <summary>
        /// Atribui a linha que foi selecionada pelo usuário na Grid para a classe Negócios.
        /// </summary>
        /// <param name="_linha"></param>
        public void AtribuirLinhaSelecionada(int _linha)
        {
            using (new GerenciadorBD())
            {
                // Must be called before the Atribuir and RetornarNivelEndividamentoEmissor calls,
                // which act on the selected row.
                _nivelEndividamentoEmissorNegocios.AtribuirLinhaSelecionada(_linha);
            }
        }

        /// <summary>
        /// Atribui o montante selecionado(a) pelo usuário ao valor da propriedade MontanteTotalDivida do objeto NivelEndividamentoEmissor 
        /// que esta corrente na Grid para ser persistida pelo método Salvar da classe NivelEndividamentoEmissorGerenciador.
        /// </summary>
        /// <param name="valor">Montante total a divida de validação</param>
        public void AtribuirMontanteTotalDivida(string valor)
        {
            using (new GerenciadorBD())
            {
                // The amount arrives as text, the same as the index value.
                _nivelEndividamentoEmissorNegocios.AtribuirMontanteTotalDivida(valor);
            }
        }

        /// <summary>
        /// Atribui a descrição do Outro Índice de endividamento ao objeto de NivelEndividamentoEmissor 
        /// que esta corrente na Grid.
        /// </summary>
        public void AtribuirOutroIndiceEndividamento(string valor)
        {
            using (new GerenciadorBD())
            {
                _nivelEndividamentoEmissorNegocios.AtribuirOutroIndiceEndividamento(valor);
            }
        }


        /// <summary>
        /// Inicializa os campos da tela é adiciona um novo objeto na grid.
        /// </summary>
        public void IncluirItem()
        {
            using (new GerenciadorBD())
            {
                // Adds a new row to the in-memory grid list. Nothing is stored until Salvar.
                _nivelEndividamentoEmissorNegocios.IncluirItem();
            }
        }

        /// <summary>
        /// Retorna a descrição do valores da tabela de domínio: NIVEL_ENDIVIDAMENTO
        /// </summary>
        /// <returns>Lista de valores da tabela de domínio: NIVEL_ENDIVIDAMENTO</returns>
        public List<DetalheDominio> ListarTiposDeIndice()
        {
            using (new GerenciadorBD())
            {
                // Reads the domain values used to fill the index-type choice.
                return _nivelEndividamentoEmissorNegocios.ListarTiposDeIndice();
            }
        }

        /// <summary>
        /// Lista os itens(Objetos) que foram digitados pelo usuario para serem preenchidos na Grid.
        /// </summary>        
        /// <returns>Retorna uma lista de itens(Objetos) da classe NivelEndividamentoEmissor</returns>
        public List<NivelEndividamentoEmissor> Listar()
        {
            using (new GerenciadorBD())
            {
                return _nivelEndividamentoEmissorNegocios.Listar();
            }
            
        }

        /// <summary>
        /// Remove um item que esta corrente na Grid.
        /// </summary>
        public void RemoverItem()
        {
            using (new GerenciadorBD())
            {
                // Removes the currently selected row, so AtribuirLinhaSelecionada must have picked
                // one first.
                _nivelEndividamentoEmissorNegocios.RemoverItem();
            }
            
        }

        /// <summary>
        /// Retorna os dados preenchidos pelo usuario e que esta sendo exibida na grid como uma lista para a aplicação de Sequenciais.
        /// </summary>
        /// <returns>Lista de dados para Sequenciais</returns>
        public List<NivelEndividamentoEmissor> RetornarListaPreenchida()
        {
            using (new GerenciadorBD())
            {
                // Returns the rows the user filled in, for use by the sequence numbering.
                return _nivelEndividamentoEmissorNegocios.RetornarListaPreenchida();
            }
            
        }

        /// <summary>
        /// Retorna o item que esta preenchido com os dados de acordo com a linha selecionada pelo usuario na grid.
        /// </summary>
        /// <returns>Lista de itens(Objetos) da classe NivelEndividamentoEmissor</returns>
        public NivelEndividamentoEmissor RetornarNivelEndividamentoEmissor()
        {
            using (new GerenciadorBD())
            {
                // Returns the row at the selected line.
                return  _nivelEndividamentoEmissorNegocios.RetornarNivelEndividamentoEmissor();
            }
        }


        /// <summary>
        /// Salva os itens preenchidos na Grid e que estão na lista de NivelEndividamentoEmissor.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                // Persists all rows in the list in one scope. Edits made through the Atribuir
                // methods are not stored before this call.
                _nivelEndividamentoEmissorNegocios.Salvar();
            }

        }

        #endregion

        #region [Public]

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // Export runs inside a scope.
                _nivelEndividamentoEmissorNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // The parameters array is passed on unchanged.
                return _nivelEndividamentoEmissorNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar Xml Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // The import is bound to the document given by numeroSequencialDocto.
                return _nivelEndividamentoEmissorNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar Xml Quadro ITRDFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Verificar se campo quadro está correto
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Validation runs inside a scope.
                return _nivelEndividamentoEmissorNegocios.VerificarErros();
            }
        }

        #endregion
    }
}
