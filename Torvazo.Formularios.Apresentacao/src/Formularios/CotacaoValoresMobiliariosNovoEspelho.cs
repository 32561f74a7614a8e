/*
 * Maps securities quote records (CotacaoValoresMobiliarios) to and from a flat presentation copy,
 * and does the same over whole MultipleSortableBindingListView lists. Codes, descriptions, dates
 * and ids are copied unchanged in both directions. Volume, highest quote and lowest quote become
 * strings through Funcoes.FormatarMilharesCampoNumerico on the way in, and on the way out are
 * turned back into decimals after every "." is removed. TraduzirEntidadeOut also reads the
 * document held by the instance it is called on, so that instance must have been built with the
 * document the output records should point to.
 */
using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>                                                                                  
    /// Classe CotacaoValoresMobiliariosNovoEspelho.                                               
    /// </summary>                                                                                 
    public class CotacaoValoresMobiliariosNovoEspelho
    {
        #region Variáveis
        private Int64 _codigoCotacao;
        /// <summary>
        /// Built by the constructor. TraduzirEntidadeOut reads this instance's copy, not the
        /// argument's, when it fills the output exercise's document.
        /// </summary>
        private FormularioReferencia _formulario;
        /// <summary>
        /// Holds only the exercise's NumeroSequencialExercicioSocial, not the exercise object.
        /// TraduzirEntidadeOut writes it back into the new entity's Exercicio.
        /// </summary>
        private Int32 _exercicio;
        private DateTime _dataFimTrimestre;

        /// <summary>
        /// The integer code fields below each pair with a *Descricao string field. Both halves are
        /// copied unchanged in both directions and are never checked against each other.
        /// </summary>
        private Int32 _valorMobiliario;
        private Int32 _mercadoValorMobiliario;
        private Int32 _entidadeAdministradora;
        private Int32 _especieAcao;
        private Int32 _classeAcaoPN;
        private string _descricaoOutrosValores;
        /// <summary>
        /// Volume and the highest and lowest quotes are strings here but decimals on the entity.
        /// They stay empty or null only until a translation fills them.
        /// </summary>
        private string _volumeNegociado;
        private string _maiorCotacao;
        private string _menorCotacao;
        /// <summary>
        /// Copied unchanged in both directions, with no scaling of the quote strings.
        /// </summary>
        private Int16 _codigoEscalaCotacao;
        private string _mediaCotacao;

        private string _valorMobiliarioDescricao;
        private string _especieAcaoDescricao;
        private string _mercadoValMobiliarioDescricao;
        private string _entidadeAdministradoraDescricao;
        private string _classeAcaoPNDescricao;
        #endregion

        #region Propriedades
        public Int64 CodigoCotacao
        {
            get { return _codigoCotacao; }
            set { _codigoCotacao = value; }
        }

        public FormularioReferencia Formulario
        {
            get { return _formulario; }
            set { _formulario = value; }
        }

        public Int32 Exercicio
        {
            get { return _exercicio; }
            set { _exercicio = value; }
        }

        public DateTime DataFimTrimestre
        {
            get { return _dataFimTrimestre; }
            set { _dataFimTrimestre = value; }
        }

        public String ValorMobiliarioDescricao
        {
            get { return _valorMobiliarioDescricao; }
            set { _valorMobiliarioDescricao = value; }
        }

        public String EspecieAcaoDescricao
        {
            get { return _especieAcaoDescricao; }
            set { _especieAcaoDescricao = value; }
        }

        public Int32 ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public Int32 MercadoValorMobiliario
        {
            get { return _mercadoValorMobiliario; }
            set { _mercadoValorMobiliario = value; }
        }

        public Int32 EntidadeAdministradora
        {
            get { return _entidadeAdministradora; }
            set { _entidadeAdministradora = value; }
        }

        public Int32 EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public Int32 ClasseAcaoPN
        {
            get { return _classeAcaoPN; }
            set { _classeAcaoPN = value; }
        }

        public string DescricaoOutrosValores
        {
            get { return _descricaoOutrosValores; }
            set { _descricaoOutrosValores = value; }
        }

        public string VolumeNegociado
        {
            get { return _volumeNegociado; }
            set { _volumeNegociado = value; }
        }

        public string MaiorCotacao
        {
            get { return _maiorCotacao; }
            set { _maiorCotacao = value; }
        }

        public string MenorCotacao
        {
            get { return _menorCotacao; }
            set { _menorCotacao = value; }
        }

        public string MediaCotacao
        {
            get { return _mediaCotacao; }
            set { _mediaCotacao = value; }
        }

        public String MercadoValMobiliarioDescricao
        {
            get { return _mercadoValMobiliarioDescricao; }
            set { _mercadoValMobiliarioDescricao = value; }
        }

        public String EntidadeAdministradoraDescricao
        {
            get { return _entidadeAdministradoraDescricao; }
            set { _entidadeAdministradoraDescricao = value; }
        }

        public String ClasseAcaoPNDescricao
        {
            get { return _classeAcaoPNDescricao; }
            set { _classeAcaoPNDescricao = value; }
        }

        public Int16 CodigoEscalaCotacao
        {
            get { return _codigoEscalaCotacao; }
            set { _codigoEscalaCotacao = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// The mirror always has a FormularioReferencia, so reads through Formulario.Documento in
        /// TraduzirEntidadeOut only need the document itself to be non-null.
        /// </summary>
        public CotacaoValoresMobiliariosNovoEspelho(Documento documento)
        {
            Formulario = new FormularioReferencia();
            Formulario.Documento = documento;
        }
        #endregion

        #region Métodos
        public CotacaoValoresMobiliariosNovoEspelho TraduzirEntidadeIn(CotacaoValoresMobiliarios entidade)
        {
            // The new mirror is built from the source entity's own document, so the result does
            // not depend on this instance's state.
            CotacaoValoresMobiliariosNovoEspelho entidadeEspelho = new CotacaoValoresMobiliariosNovoEspelho(entidade.Formulario.Documento);

            entidadeEspelho.CodigoCotacao = entidade.CodigoCotacao;
            // Flattens the exercise to its sequence number. The entity's Exercicio must be
            // non-null here, or this line throws.
            entidadeEspelho.Exercicio = entidade.Exercicio.NumeroSequencialExercicioSocial;
            entidadeEspelho.DataFimTrimestre = entidade.DataFimTrimestre;
            entidadeEspelho.ValorMobiliario = entidade.ValorMobiliario;
            entidadeEspelho.ValorMobiliarioDescricao = entidade.ValorMobiliarioDescricao;
            entidadeEspelho.MercadoValorMobiliario = entidade.MercadoValorMobiliario;
            entidadeEspelho.MercadoValMobiliarioDescricao = entidade.MercadoValMobiliarioDescricao;
            entidadeEspelho.EntidadeAdministradora = entidade.EntidadeAdministradora;
            entidadeEspelho.EntidadeAdministradoraDescricao = entidade.EntidadeAdministradoraDescricao;
            entidadeEspelho.EspecieAcao = entidade.EspecieAcao;
            entidadeEspelho.EspecieAcaoDescricao = entidade.EspecieAcaoDescricao;
            entidadeEspelho.ClasseAcaoPN = entidade.ClasseAcaoPN;
            entidadeEspelho.ClasseAcaoPNDescricao = entidade.ClasseAcaoPNDescricao;
            entidadeEspelho.DescricaoOutrosValores = entidade.DescricaoOutrosValores;
            // ToString on each decimal runs before formatting, so the text that
            // Funcoes.FormatarMilharesCampoNumerico receives follows the current culture.
            entidadeEspelho.VolumeNegociado = Funcoes.FormatarMilharesCampoNumerico(entidade.VolumeNegociado.ToString());
            entidadeEspelho.MaiorCotacao = Funcoes.FormatarMilharesCampoNumerico(entidade.MaiorCotacao.ToString());
            entidadeEspelho.MenorCotacao = Funcoes.FormatarMilharesCampoNumerico(entidade.MenorCotacao.ToString());
            entidadeEspelho.CodigoEscalaCotacao = entidade.CodigoEscalaCotacao;

            return entidadeEspelho;
        }

        /// <summary>
        /// Rebuilds an entity from a mirror. Strings that are null or empty leave the matching
        /// decimal as the new entity sets it, while non-numeric text makes Convert.ToDecimal throw
        /// a FormatException.
        /// </summary>
        public CotacaoValoresMobiliarios TraduzirEntidadeOut(CotacaoValoresMobiliariosNovoEspelho entidadeEspelho)
        {
            // The writes below go through Formulario.Documento, Exercicio and
            // Exercicio.FormularioReferencia of this new object, so those must already exist after
            // construction or the method throws.
            CotacaoValoresMobiliarios entidadeTarefa = new CotacaoValoresMobiliarios();

            entidadeTarefa.CodigoCotacao = entidadeEspelho.CodigoCotacao;
            // Only the document sequence number is copied from the mirror, not the mirror's
            // Documento object itself.
            entidadeTarefa.Formulario.Documento.NumeroSequencialDocumento = entidadeEspelho.Formulario.Documento.NumeroSequencialDocumento;
            entidadeTarefa.Exercicio.NumeroSequencialExercicioSocial = entidadeEspelho.Exercicio;
            entidadeTarefa.DataFimTrimestre = entidadeEspelho.DataFimTrimestre;
            entidadeTarefa.ValorMobiliario = entidadeEspelho.ValorMobiliario;
            entidadeTarefa.ValorMobiliarioDescricao = entidadeEspelho.ValorMobiliarioDescricao;
            entidadeTarefa.MercadoValorMobiliario = entidadeEspelho.MercadoValorMobiliario;
            entidadeTarefa.MercadoValMobiliarioDescricao = entidadeEspelho.MercadoValMobiliarioDescricao;
            entidadeTarefa.EntidadeAdministradora = entidadeEspelho.EntidadeAdministradora;
            entidadeTarefa.EntidadeAdministradoraDescricao = entidadeEspelho.EntidadeAdministradoraDescricao;
            entidadeTarefa.EspecieAcao = entidadeEspelho.EspecieAcao;
            entidadeTarefa.EspecieAcaoDescricao = entidadeEspelho.EspecieAcaoDescricao;
            entidadeTarefa.ClasseAcaoPN = entidadeEspelho.ClasseAcaoPN;
            entidadeTarefa.ClasseAcaoPNDescricao = entidadeEspelho.ClasseAcaoPNDescricao;
            entidadeTarefa.DescricaoOutrosValores = entidadeEspelho.DescricaoOutrosValores;

            //correção para colocar somente número nos inteiros    
            if (!string.IsNullOrEmpty(entidadeEspelho.VolumeNegociado))
            {
                // Removing every "." first means a value shown as "1.234.567" is parsed as
                // 1234567. The parse by Convert.ToDecimal uses the current culture's separators.
                entidadeTarefa.VolumeNegociado = Convert.ToDecimal(entidadeEspelho.VolumeNegociado.Replace(".", ""));
            }

            if (!string.IsNullOrEmpty(entidadeEspelho.MaiorCotacao))
            {
                // Follows the same "." removal as the volume, so "12.500" is stored as 12500.
                entidadeTarefa.MaiorCotacao = Convert.ToDecimal(entidadeEspelho.MaiorCotacao.Replace(".", ""));
            }
            if (!string.IsNullOrEmpty(entidadeEspelho.MenorCotacao))
            {
                // Follows the same rule for the lowest quote. An empty string skips this parse
                // instead of failing.
                entidadeTarefa.MenorCotacao = Convert.ToDecimal(entidadeEspelho.MenorCotacao.Replace(".", ""));
            }

            entidadeTarefa.Exercicio.FormularioReferencia.Documento = _formulario.Documento;
            entidadeTarefa.CodigoEscalaCotacao = entidadeEspelho.CodigoEscalaCotacao;

            return entidadeTarefa;
        }

        /// <summary>
        /// Método ConverterFromEspelho.
        /// </summary>
        /// <param name="lEspelho">Lista de MultipleSortableBindingListView.</param>
        /// <returns>Coleção de CotacaoValoresMobiliarios convertida do Espelho.</returns>
        public MultipleSortableBindingListView<CotacaoValoresMobiliarios> ConverterFromEspelho(MultipleSortableBindingListView<CotacaoValoresMobiliariosNovoEspelho> lEspelho)
        {
            CotacaoValoresMobiliarios objCotacaoValoresMobiliarios = null;
            MultipleSortableBindingListView<CotacaoValoresMobiliarios> lCotacaoValoresMobiliarios = new MultipleSortableBindingListView<CotacaoValoresMobiliarios>();
            foreach (CotacaoValoresMobiliariosNovoEspelho cotacaoValoresMobiliariosEspelho in lEspelho)
            {
                // Each mirror goes through TraduzirEntidadeOut on this instance, so all output
                // entities share this instance's document. One bad numeric string aborts the whole
                // conversion with an exception, and no partial list is returned.
                objCotacaoValoresMobiliarios = this.TraduzirEntidadeOut(cotacaoValoresMobiliariosEspelho);
                // Results are added in the order the list yields them, one entity per mirror. An
                // empty input gives an empty list.
                lCotacaoValoresMobiliarios.Add(objCotacaoValoresMobiliarios);
            }
            return lCotacaoValoresMobiliarios;
        }

        /// <summary>
        /// Método ConverterFromEntidade.
        /// </summary>
        /// <param name="lEntidade">Lista de MultipleSortableBindingListView.</param>
        /// <returns>Coleção de CotacaoValoresMobiliariosNovoEspelho convertida da Entidade.</returns>
        public MultipleSortableBindingListView<CotacaoValoresMobiliariosNovoEspelho> ConverterFromEntidade(MultipleSortableBindingListView<CotacaoValoresMobiliarios> lEntidade)
        {
            CotacaoValoresMobiliariosNovoEspelho objCotacaoValoresMobiliariosEspelho = null;
            MultipleSortableBindingListView<CotacaoValoresMobiliariosNovoEspelho> lCotacaoValoresMobiliariosEspelho = new MultipleSortableBindingListView<CotacaoValoresMobiliariosNovoEspelho>();
            foreach (CotacaoValoresMobiliarios cotacaoValoresMobiliarios in lEntidade)
            {
                // Each entity gets its own new mirror built from that entity's document. This
                // instance is used only as the caller, and none of its fields are read.
                objCotacaoValoresMobiliariosEspelho = this.TraduzirEntidadeIn(cotacaoValoresMobiliarios);
                // Results keep the input order and count. An empty input returns an empty list,
                // and a null input throws when foreach starts.
                lCotacaoValoresMobiliariosEspelho.Add(objCotacaoValoresMobiliariosEspelho);
            }
            return lCotacaoValoresMobiliariosEspelho;
        }
        #endregion
    }
}
