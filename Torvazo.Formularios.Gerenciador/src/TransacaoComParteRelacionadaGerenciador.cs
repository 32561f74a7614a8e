/*
 * Wraps one TransacaoComParteRelacionadaNegocios instance and forwards every call to it: list
 * edits, field validations, listing, saving, XML export and import, and error checks. Most
 * forwarding methods create a GerenciadorBD in a using block, so the business call runs while that
 * object is alive and it is disposed as soon as the call returns or throws. The constructors
 * differ only in how the business object gets its document number. Flags, the operation
 * dictionary, the document and the entity list all live in the business object; this class keeps
 * no copy of them.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Camada de apresentação do quadro (gerenciador) para a apresentação 
    /// da funcionalidade de inclusão e conferências, etc.
    /// </summary>
    public class TransacaoComParteRelacionadaGerenciador : GerenciadorBase, Torvazo.Formularios.Negocios.Interfaces.ITransacaoComParteRelacionadaNegocios
    {
        /// <summary>
        /// Variável que guarda propriedade para acesso a negócios.
        /// </summary>
        private TransacaoComParteRelacionadaNegocios transacaoComParteRelacionadaNegocios;

        private NegociosBase.DicionarioOperacao<TransacaoComParteRelacionada> _dicionarioOperacao;
        private Documento _documento;

        /// <summary>
        /// Construtor 
        /// </summary>
        /// <param name="documento">objeto que contém informações do documento</param>
        public TransacaoComParteRelacionadaGerenciador(Documento documento)
        {
            // The business object is built while a GerenciadorBD is open, and that GerenciadorBD
            // is disposed when the constructor finishes.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // NumeroSequencialDocumento is narrowed from long to int, and Convert.ToInt32
                // throws OverflowException outside the int range. For example, 3000000000 fails
                // here, while 42 passes through unchanged. A null documento throws on the property
                // access.
                this.transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNegocios(Convert.ToInt32(documento.NumeroSequencialDocumento));
            }
        }
        /// <summary>
        /// Construtor 
        /// </summary>
        /// <param name="numeroSequenciaDocumento">identificador do documento</param>
        public TransacaoComParteRelacionadaGerenciador(int numeroSequenciaDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The number is already an int, so it goes to the business constructor with no
                // conversion.
                this.transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNegocios(numeroSequenciaDocumento);
            }
        }
        /// <summary>
        /// Construtor 
        /// </summary>
        public TransacaoComParteRelacionadaGerenciador()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The business object is built without a document number, so the list, document
                // and save operations depend on whatever state it sets up on its own.
                this.transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNegocios();
            }
        }


        #region ITransacaoComParteRelacionada Members

        public void AdicionarItemLista(TransacaoComParteRelacionada item, int indice)
        {
            // Runs without a GerenciadorBD, unlike the validators and the list reads; the item and
            // its index go through unchanged.
            this.transacaoComParteRelacionadaNegocios.AdicionarItemLista(item, indice);
        }

        /// <summary>
        /// Propriedade que retorna o status de alteração do quadro em relação ao banco de dados.
        /// </summary>
        public bool HouveAlteracao
        {
            // Both accessors read and write the business object's flag directly, so a value set
            // here is what the business object sees on its next operation.
            get { return transacaoComParteRelacionadaNegocios.HouveAlteracao; }
            set { transacaoComParteRelacionadaNegocios.HouveAlteracao = value; }
        }

        public bool CarregamentoInicial
        {
            // Like HouveAlteracao, this flag is stored only in the business object.
            get { return transacaoComParteRelacionadaNegocios.CarregamentoInicial; }
            set { transacaoComParteRelacionadaNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Propriedade que retorna uma referência ao dicionarioOperacao.
        /// </summary>
        public NegociosBase.DicionarioOperacao<TransacaoComParteRelacionada> DicionarioOperacao
        {
            get { return transacaoComParteRelacionadaNegocios.DicionarioOperacao; }
            // The setter replaces the dictionary held by the business object, not a local copy.
            set { transacaoComParteRelacionadaNegocios.DicionarioOperacao = value; }
        }

        public Documento Documento
        {
            // Read-only here: the document can only be set through the business object's
            // constructor argument.
            get { return transacaoComParteRelacionadaNegocios.Documento; }
        }

        public void ExcluirItemLista(int indice)
        {
            // This overload removes by position; the next one removes by entity reference.
            transacaoComParteRelacionadaNegocios.ExcluirItemLista(indice);
        }

        public void ExcluirItemLista(TransacaoComParteRelacionada item)
        {
            transacaoComParteRelacionadaNegocios.ExcluirItemLista(item);
        }

        public BindingList<TransacaoComParteRelacionada> ListaEntidade
        {
            get
            {
                // Only the getter opens a GerenciadorBD; the setter below assigns the list
                // directly without one.
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    return transacaoComParteRelacionadaNegocios.ListaEntidade;
                }
            }
            set { transacaoComParteRelacionadaNegocios.ListaEntidade = value; }
        }

        public BindingList<TransacaoComParteRelacionada> Listar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The returned BindingList comes straight from the business layer, so it can be
                // bound to a grid.
                return transacaoComParteRelacionadaNegocios.Listar();
            }
        }

        public string RecuperarEscalaMoeda()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return transacaoComParteRelacionadaNegocios.RecuperarEscalaMoeda();
            }
        }

        public void Salvar()
        {
            // Uses the parameterless GerenciadorBD and makes no commit call at this level, so any
            // transaction handling for the save is left to the business method.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.Salvar();
            }
        }

        public void ValidarCondicaoRescisaoExtincao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Every Validar method returns void, so a failed check can reach the caller only
                // as an exception or as state inside the business object.
                this.transacaoComParteRelacionadaNegocios.ValidarCondicaoRescisaoExtincao(valor);
            }
        }

        public void ValidarDataTransacao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarDataTransacao(valor);
            }
        }

        public void ValidarDuracaoTransacao(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarDuracaoTransacao(valor);
            }
        }

        public void ValidarGarantiasSegurosRelacionados(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarGarantiasSegurosRelacionados(valor);
            }
        }

        public void ValidarNaturezaDosDebitos(bool emprestimo, string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The emprestimo flag is passed along unchanged with the text value, and the
                // business rule uses it to pick how the value is checked.
                this.transacaoComParteRelacionadaNegocios.ValidarNaturezaDosDebitos(emprestimo, valor);
            }
        }

        public void ValidarNomeParteRelacionada(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarNomeParteRelacionada(valor);
            }
        }

        public void ValidarObjetoContrato(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarObjetoContrato(valor);
            }
        }

        public void ValidarRelacaoPastesEmissor(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarRelacaoPastesEmissor(valor);
            }
        }

        public void ValidarSaldoExistente(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarSaldoExistente(valor);
            }
        }

        public void ValidarValorMontanteCorrespondenteInteresse(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarValorMontanteCorrespondenteInteresse(valor);
            }
        }

        public void ValidarValorMontanteEnvolvido(string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this.transacaoComParteRelacionadaNegocios.ValidarValorMontanteEnvolvido(valor);
            }
        }

        public void ValidarValorTaxaJuros(bool emprestimo, string valor)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Same pattern as ValidarNaturezaDosDebitos: the loan flag and the raw text go to
                // the business method together.
                this.transacaoComParteRelacionadaNegocios.ValidarValorTaxaJuros(emprestimo, valor);
            }
        } 
        #endregion

        
        /// <summary>
        /// Implementa a exportação dos dados do sub-quadro
        /// </summary>
        /// <param name="caminhoArquivo">identifica o caminho do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The export reads the business object's current state inside a GerenciadorBD
                // scope.
                this.transacaoComParteRelacionadaNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Implementa a importação dos dados 
        /// </summary>
        /// <param name="caminhoArquivo">identifica o caminho do arquivo</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // No TransactionScope wraps this import, so its writes are not committed or rolled
                // back together at this level.
                return this.transacaoComParteRelacionadaNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }
        
        /// <summary>
        /// Implementa a importação dos dados para a varíavel ListaEntidade.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The document number is passed explicitly, so it does not have to match the one
                // given to the constructor.
                return transacaoComParteRelacionadaNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }
        /// <summary>
        /// Importação ITR/DFP não disponível para este quadro.
        /// </summary>
        /// <param name="caminhoArquivo">identifica o caminho do arquivo</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir,long numeroSequencialDocto)
        {
            // Always throws, so callers must not send ITR/DFP imports to this board.
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Verifica se existe algum erro na apresentacao do formulario ITR
        /// </summary>    
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Returns the business object's list of Validador entries as-is, with no filtering
                // done here.
                return transacaoComParteRelacionadaNegocios.VerificarErros();
            }                
        }
    }
}
