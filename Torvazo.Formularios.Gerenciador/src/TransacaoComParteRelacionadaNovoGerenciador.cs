/*
 * Forwards calls for related-party transaction records to one
 * TransacaoComParteRelacionadaNovoNegocios object created in a constructor, exposing it as
 * ITransacaoComParteRelacionadaNegocios and GerenciadorBase. Listing, currency-scale lookup,
 * saving, validation, assignment, XML and domain-list calls each run inside a using block over a
 * new GerenciadorBD, which is disposed when the call returns or throws. Editing the list by item
 * or index, the change and load flags, the operation dictionary, the document, and the
 * company-name and CNPJ reads are forwarded with no such scope. The ListaEntidade getter runs in a
 * scope, while its setter does not.
 */
using System;
using System.ComponentModel;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Collections.Generic;

namespace Torvazo.Formularios.Gerenciador
{
    public class TransacaoComParteRelacionadaNovoGerenciador : GerenciadorBase, ITransacaoComParteRelacionadaNegocios
    {
        /// <summary>
        /// Assigned only in a constructor, so every member reaches its data through this one
        /// business object.
        /// </summary>
        private readonly TransacaoComParteRelacionadaNovoNegocios transacaoComParteRelacionadaNegocios;
        private NegociosBase.DicionarioOperacao<TransacaoComParteRelacionada> _dicionarioOperacao;
        private Documento _documento;

        /// <summary>
        /// Convert.ToInt32 narrows the document number to an int before the business constructor
        /// sees it. If the value is outside int range, for example 3000000000 against a maximum of
        /// 2147483647, it throws OverflowException inside the using block. A null documento throws
        /// NullReferenceException at the same point.
        /// </summary>
        public TransacaoComParteRelacionadaNovoGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNovoNegocios(Convert.ToInt32(documento.NumeroSequencialDocumento));
            }
        }

        public TransacaoComParteRelacionadaNovoGerenciador(int numeroSequenciaDocumento)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNovoNegocios(numeroSequenciaDocumento);
            }
        }

        /// <summary>
        /// No document number is given here, unlike the other two constructors.
        /// </summary>
        public TransacaoComParteRelacionadaNovoGerenciador()
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNovoNegocios();                
            }
        }

        /// <summary>
        /// Runs without a GerenciadorBD scope, as do both ExcluirItemLista overloads. The index is
        /// forwarded with no range check.
        /// </summary>
        public void AdicionarItemLista(TransacaoComParteRelacionada item, int indice)
        {
            transacaoComParteRelacionadaNegocios.AdicionarItemLista(item, indice);
        }

        public bool HouveAlteracao
        {
            get { return transacaoComParteRelacionadaNegocios.HouveAlteracao; }
            set { transacaoComParteRelacionadaNegocios.HouveAlteracao = value; }
        }

        public bool CarregamentoInicial
        {
            get { return transacaoComParteRelacionadaNegocios.CarregamentoInicial; }
            set { transacaoComParteRelacionadaNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Both accessors go straight to the business object's property. The setter hands the
        /// caller's dictionary to that property.
        /// </summary>
        public NegociosBase.DicionarioOperacao<TransacaoComParteRelacionada> DicionarioOperacao
        {
            get { return transacaoComParteRelacionadaNegocios.DicionarioOperacao; }
            set { transacaoComParteRelacionadaNegocios.DicionarioOperacao = value; }
        }

        /// <summary>
        /// Get-only; no member of this class sets the document.
        /// </summary>
        public Documento Documento
        {
            get { return transacaoComParteRelacionadaNegocios.Documento; }
        }

        public void ExcluirItemLista(int indice)
        {
            transacaoComParteRelacionadaNegocios.ExcluirItemLista(indice);
        }

        public void ExcluirItemLista(TransacaoComParteRelacionada item)
        {
            transacaoComParteRelacionadaNegocios.ExcluirItemLista(item);
        }

        /// <summary>
        /// The getter opens a scope but the setter does not, so assigning a list happens outside
        /// any GerenciadorBD.
        /// </summary>
        public BindingList<TransacaoComParteRelacionada> ListaEntidade
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return transacaoComParteRelacionadaNegocios.ListaEntidade;
                }
            }
            set { transacaoComParteRelacionadaNegocios.ListaEntidade = value; }
        }

        /// <summary>
        /// Returns a BindingList, the same collection type as ListaEntidade, so the result can be
        /// data-bound directly.
        /// </summary>
        public BindingList<TransacaoComParteRelacionada> Listar()
        {
            using (new GerenciadorBD())
            {
                return transacaoComParteRelacionadaNegocios.Listar();
            }
        }

        public String RecuperarEscalaMoeda()
        {
            using (new GerenciadorBD())
            {
                return transacaoComParteRelacionadaNegocios.RecuperarEscalaMoeda();
            }
        }

        /// <summary>
        /// This and RetornarCnpj run without a scope, unlike RecuperarEscalaMoeda just above.
        /// </summary>
        public String RetornarRazaoSocial()
        {
            return transacaoComParteRelacionadaNegocios.RetornarRazaoSocial();
        }

        public String RetornarCnpj()
        {
            return transacaoComParteRelacionadaNegocios.RetornarCnpj();
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.Salvar();
            }
        }

        /// <summary>
        /// Each Validar method forwards the raw text and returns nothing. The outcome of a check
        /// therefore either stays as state in the business object or leaves as an exception.
        /// </summary>
        public void ValidarCondicaoRescisaoExtincao(string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarCondicaoRescisaoExtincao(valor);
            }
        }

        public void ValidarDataTransacao(String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarDataTransacao(valor);
            }
        }

        public void ValidarDuracaoTransacao(String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarDuracaoTransacao(valor);
            }
        }

        public void ValidarGarantiasSegurosRelacionados(string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarGarantiasSegurosRelacionados(valor);
            }
        }

        /// <summary>
        /// The boolean flag and the text are forwarded together unchanged; ValidarValorTaxaJuros
        /// takes the same pair.
        /// </summary>
        public void ValidarNaturezaDosDebitos(bool emprestimo, String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarNaturezaDosDebitos(emprestimo,valor);
            }
        }

        public void ValidarNomeParteRelacionada(String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarNomeParteRelacionada(valor);
            }
        }

        public void ValidarObjetoContrato(string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarObjetoContrato(valor);
            }
        }

        public void ValidarRelacaoPastesEmissor(String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarRelacaoPastesEmissor(valor);
            }
        }

        public void ValidarSaldoExistente(string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarSaldoExistente(valor);
            }
        }

        public void ValidarValorMontanteCorrespondenteInteresse(String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarValorMontanteCorrespondenteInteresse(valor);
            }
        }

        public void ValidarValorMontanteEnvolvido(string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarValorMontanteEnvolvido(valor);
            }
        }

        public void ValidarValorTaxaJuros(bool emprestimo, String valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarValorTaxaJuros(emprestimo, valor);
            }
        }

        /// <summary>
        /// The outraPosicao flag is forwarded alongside the text, with no check made here on either
        /// value.
        /// </summary>
        public void ValidarDescricaoPosicaoContratualDoEmissor(bool outraPosicao, string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.ValidarDescricaoPosicaoContratualDoEmissor(outraPosicao, valor);
            }
        }

        public void AtribuirRazaoSocial(string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.AtribuirRazaoSocial(valor);
            }
        }

        /// <summary>
        /// The TipoPessoa value travels with the number text unchanged; this wrapper does not check
        /// the number's format.
        /// </summary>
        public void AtribuirCpfCnpj(TipoPessoa tipoPessoa, string valor)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.AtribuirCpfCnpj(tipoPessoa, valor);
            }
        }

        public void AtribuirPessoa(Pessoa pessoa)
        {
            using (new GerenciadorBD())
            {
                transacaoComParteRelacionadaNegocios.AtribuirPessoa(pessoa);
            }
        }

        #region xml
        /// <summary>
        /// Calls the business object through a NegociosBase cast, as do the other XML and
        /// validation overrides in this region.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((NegociosBase)transacaoComParteRelacionadaNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is forwarded as one array, so a call with no extra arguments passes an
        /// empty array rather than null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)transacaoComParteRelacionadaNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)transacaoComParteRelacionadaNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Returns the business object's Validador list unchanged.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)transacaoComParteRelacionadaNegocios).VerificarErros();
            }
        }
        #endregion

        #region IDominio
        /// <summary>
        /// The list is returned after the scope is disposed, so callers use it outside any
        /// GerenciadorBD.
        /// </summary>
        public IList<DetalheDominio> ListarPosicaoContratualDoEmissor()
        {
            using (new GerenciadorBD())
            {
                return transacaoComParteRelacionadaNegocios.ListarPosicaoContratualDoEmissor();
            }
        }
        #endregion

        /// <summary>
        /// Returns Pessoa records, the same type AtribuirPessoa accepts.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            using (new GerenciadorBD())
            {
                return transacaoComParteRelacionadaNegocios.ListarPessoas();
            }
        }
    }
}
