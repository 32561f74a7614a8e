/*
 * Serializable tree node. Each Validacao carries two identifiers and the document and location
 * fields NumeroSequencialDocumento, CodigoGrupoQuadroCampo, NomeControleRelacionado and TagPagina.
 * It also carries the valor mobiliario, emissao and serie numbers, the texts TipoErro,
 * DescricacaoGrupoQuadroCampo and DescricaoErro, the IndicadorArquivoValido flag, and a Filhos
 * list of further Validacao objects. Walking Filhos recursively visits the whole tree; nothing
 * here limits depth or checks whether a node appears twice. All members are plain storage.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class Validacao
    {
        #region Atributos

        /// <summary>
        /// NumerIdentificacaoValidacao
        /// </summary>
        private int _numerIdentificacaoValidacao;

        /// <summary>
        /// NumerIdentificacaoValidacaoRelacionado
        /// </summary>
        private int _numerIdentificacaoValidacaoRelacionado;

        /// <summary>
        /// NumeroSequencialDocumento
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// CodigoTipoDocumento
        /// </summary>
        private int _codigoTipoDocumento;

        /// <summary>
        /// CodigoGrupoQuadroCampo
        /// </summary>
        private int _codigoGrupoQuadroCampo;

        /// <summary>
        /// NomeControleRelacionado
        /// </summary>
        private string _nomeControleRelacionado;

        /// <summary>
        /// TagPagina
        /// </summary>
        private string _tagPagina;

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        private int _numeroIdentificacaoValorMobiliario;

        /// <summary>
        /// NumeroIdentificacaoEmissao
        /// </summary>
        private int _numeroIdentificacaoEmissao;

        /// <summary>
        /// NumeroIdentificacaoSerie
        /// </summary>
        private int _numeroIdentificacaoSerie;

        /// <summary>
        /// TipoErro
        /// </summary>
        private string _tipoErro;

        /// <summary>
        /// DescricacaoGrupoQuadroCampo
        /// </summary>
        private string _descricacaoGrupoQuadroCampo;

        /// <summary>
        /// DescricaoErro
        /// </summary>
        private string _descricaoErro;

        /// <summary>
        /// IndicadorArquivoValido
        /// </summary>
        private bool _indicadorArquivoValido;

        /// <summary>
        /// Filhos
        /// </summary>
        private List<Validacao> _filhos;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public Validacao()
        {
            // Both identifier fields start at 0, and since 0 is also an accepted value, a zero
            // NumerIdentificacaoVerificadorRelacionado does not by itself show that no related
            // entry was set.
            _numerIdentificacaoValidacao = 0;
            _numerIdentificacaoValidacaoRelacionado = 0;
            // NumeroSequencialDocumento is a long, so values beyond int.MaxValue fit.
            _numeroSequencialDocumento = 0;
            _codigoTipoDocumento = 0;
            _codigoGrupoQuadroCampo = 0;
            _nomeControleRelacionado = String.Empty;
            _tagPagina = String.Empty;
            _numeroIdentificacaoValorMobiliario = 0;
            _numeroIdentificacaoEmissao = 0;
            _numeroIdentificacaoSerie = 0;
            // Text fields start as String.Empty and IndicadorArquivoValido as false, so a fresh
            // node has the flag false until a caller sets it to true.
            _tipoErro = String.Empty;
            _descricacaoGrupoQuadroCampo = String.Empty;
            _descricaoErro = String.Empty;
            _indicadorArquivoValido = false;
            // Filhos starts as an empty list rather than null, so a recursive walk over
            // default-constructed nodes can iterate each node's children without a null check.
            _filhos = new List<Validacao>();
        }

        /// <summary>
        /// Construtor completo
        /// </summary>
        /// <param name="numerIdentificacaoValidacao">NumerIdentificacaoValidacao</param>
        /// <param name="numerIdentificacaoValidacaoRelacionado">NumerIdentificacaoValidacaoRelacionado</param>
        /// <param name="numeroSequencialDocumento">NumeroSequencialDocumento</param>
        /// <param name="codigoTipoDocumento">CodigoTipoDocumento</param>
        /// <param name="codigoGrupoQuadroCampo">CodigoGrupoQuadroCampo</param>
        /// <param name="nomeControleRelacionado">NomeControleRelacionado</param>
        /// <param name="tagPagina">TagPagina</param>
        /// <param name="numeroIdentificacaoValorMobiliario">NumeroIdentificacaoValorMobiliario</param>
        /// <param name="numeroIdentificacaoEmissao">NumeroIdentificacaoEmissao</param>
        /// <param name="numeroIdentificacaoSerie">NumeroIdentificacaoSerie</param>
        /// <param name="tipoErro">TipoErro</param>
        /// <param name="descricacaoGrupoQuadroCampo">DescricacaoGrupoQuadroCampo</param>
        /// <param name="descricaoErro">DescricaoErro</param>
        /// <param name="indicadorArquivoValido">IndicadorArquivoValido</param>
        public Validacao(int numerIdentificacaoValidacao, int numerIdentificacaoValidacaoRelacionado, long numeroSequencialDocumento, int codigoTipoDocumento, int codigoGrupoQuadroCampo, string nomeControleRelacionado, string tagPagina, int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie, string tipoErro, string descricacaoGrupoQuadroCampo, string descricaoErro, bool indicadorArquivoValido, List<Validacao> filhos)
        {
            // Fifteen positional arguments, stored as given. Several neighbours share a type: the
            // int identifiers and codes, and the strings tipoErro, descricacaoGrupoQuadroCampo and
            // descricaoErro. A call with two of them swapped therefore compiles.
            _numerIdentificacaoValidacao = numerIdentificacaoValidacao;
            _numerIdentificacaoValidacaoRelacionado = numerIdentificacaoValidacaoRelacionado;
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _codigoTipoDocumento = codigoTipoDocumento;
            _codigoGrupoQuadroCampo = codigoGrupoQuadroCampo;
            _nomeControleRelacionado = nomeControleRelacionado;
            _tagPagina = tagPagina;
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            _numeroIdentificacaoEmissao = numeroIdentificacaoEmissao;
            _numeroIdentificacaoSerie = numeroIdentificacaoSerie;
            _tipoErro = tipoErro;
            _descricacaoGrupoQuadroCampo = descricacaoGrupoQuadroCampo;
            _descricaoErro = descricaoErro;
            _indicadorArquivoValido = indicadorArquivoValido;
            // The filhos list is stored by reference, not copied, so the caller and this node
            // share it; a null argument leaves Filhos null, which a recursive walk then has to
            // handle.
            _filhos = filhos;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// NumerIdentificacaoVerificador
        /// </summary>
        public int NumerIdentificacaoVerificador
        {
            // The property is named NumerIdentificacaoVerificador but reads and writes
            // _numerIdentificacaoValidacao, which the full constructor fills from
            // numerIdentificacaoValidacao, so search for both names when tracing this value.
            get { return _numerIdentificacaoValidacao; }
            set { _numerIdentificacaoValidacao = value; }
        }

        /// <summary>
        /// NumerIdentificacaoVerificadorRelacionado
        /// </summary>
        public int NumerIdentificacaoVerificadorRelacionado
        {
            // Likewise, NumerIdentificacaoVerificadorRelacionado is backed by
            // _numerIdentificacaoValidacaoRelacionado; only the number is stored, not a reference
            // to the related Validacao.
            get { return _numerIdentificacaoValidacaoRelacionado; }
            set { _numerIdentificacaoValidacaoRelacionado = value; }
        }

        /// <summary>
        /// NumeroSequencialDocumento
        /// </summary>
        public long NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        /// <summary>
        /// CodigoTipoDocumento
        /// </summary>
        public int CodigoTipoDocumento
        {
            get { return _codigoTipoDocumento; }
            set { _codigoTipoDocumento = value; }
        }

        /// <summary>
        /// CodigoGrupoQuadroCampo
        /// </summary>
        public int CodigoGrupoQuadroCampo
        {
            get { return _codigoGrupoQuadroCampo; }
            set { _codigoGrupoQuadroCampo = value; }
        }

        /// <summary>
        /// NomeControleRelacionado
        /// </summary>
        public string NomeControleRelacionado
        {
            // Plain text accessors; null is accepted and returned as null.
            get { return _nomeControleRelacionado; }
            set { _nomeControleRelacionado = value; }
        }

        /// <summary>
        /// TagPagina
        /// </summary>
        public string TagPagina
        {
            get { return _tagPagina; }
            set { _tagPagina = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoValorMobiliario
        /// </summary>
        public int NumeroIdentificacaoValorMobiliario
        {
            get { return _numeroIdentificacaoValorMobiliario; }
            set { _numeroIdentificacaoValorMobiliario = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoEmissao
        /// </summary>
        public int NumeroIdentificacaoEmissao
        {
            get { return _numeroIdentificacaoEmissao; }
            set { _numeroIdentificacaoEmissao = value; }
        }

        /// <summary>
        /// NumeroIdentificacaoSerie
        /// </summary>
        public int NumeroIdentificacaoSerie
        {
            get { return _numeroIdentificacaoSerie; }
            set { _numeroIdentificacaoSerie = value; }
        }

        /// <summary>
        /// TipoErro
        /// </summary>
        public string TipoErro
        {
            get { return _tipoErro; }
            set { _tipoErro = value; }
        }

        /// <summary>
        /// DescricacaoGrupoQuadroCampo
        /// </summary>
        public string DescricacaoGrupoQuadroCampo
        {
            get { return _descricacaoGrupoQuadroCampo; }
            set { _descricacaoGrupoQuadroCampo = value; }
        }

        /// <summary>
        /// DescricaoErro
        /// </summary>
        public string DescricaoErro
        {
            get { return _descricaoErro; }
            set { _descricaoErro = value; }
        }

        /// <summary>
        /// IndicadorArquivoValido
        /// </summary>
        public bool IndicadorArquivoValido
        {
            // A plain flag that is not derived from the children, so a node can have
            // IndicadorArquivoValido true while entries in Filhos have it false, or the reverse.
            get { return _indicadorArquivoValido; }
            set { _indicadorArquivoValido = value; }
        }

        /// <summary>
        /// Filhos
        /// </summary>
        public List<Validacao> Filhos
        {
            // Returns the live list, so adding a child through it changes this node; the setter
            // swaps the whole subtree at once.
            get { return _filhos; }
            set { _filhos = value; }
        }

        #endregion       
    }
}
