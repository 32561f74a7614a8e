/*
 * Converts securities quotation records between the entity form and a display form, either one at
 * a time or as whole sortable binding lists. TraduzirEntidadeIn copies every field and turns the
 * three decimal amounts into thousands-grouped strings through Funcoes. TraduzirEntidadeOut
 * reverses this by removing "." characters and parsing the text back to decimal, leaving blank
 * amounts untouched. The two list converters apply these per item and keep the input order.
 * TraduzirEntidadeOut also reads the document held by the instance it is called on, so that
 * instance must be built with the intended Documento.
 */
#region

using System;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Holds one quotation in display form: numeric codes and their descriptions are copied as they
    /// are, while volume and highest and lowest quotation are kept as formatted text for editing.
    /// </summary>
    public class CotacaoValoresMobiliariosEspelho
    {
        #region Variaveis

        private long _codigoCotacao;
        private FormularioReferencia _formulario;
        /// <summary>
        /// Stores only the entity's Exercicio.NumeroSequencialExercicioSocial, not the whole
        /// Exercicio object; TraduzirEntidadeOut writes it back into that same property.
        /// </summary>
        private int _exercicio;
        private DateTime _dataFimTrimestre;
        private int _valorMobiliario;
        private int _mercadoValorMobiliario;
        private int _entidadeAdministradora;
        private int _especieAcao;
        private int _classeAcaoPN;
        private string _descricaoOutrosValores;
        /// <summary>
        /// Thousands-grouped text of a decimal; an empty or null value means no amount and is
        /// skipped when converting back.
        /// </summary>
        private string _volumeNegociado;
        private string _maiorCotacao;
        private string _menorCotacao;
        /// <summary>
        /// Copied unchanged in both directions; nothing in this class scales the quotation values
        /// by it.
        /// </summary>
        private short _codigoEscalaCotacao;
        private string _valorMobiliarioDescricao;
        private string _especieAcaoDescricao;
        private string _mercadoValMobiliarioDescricao;
        private string _entidadeAdministradoraDescricao;
        private string _classeAcaoPNDescricao;

        #endregion

        #region Propriedades

        public long CodigoCotacao
        {
            get { return _codigoCotacao; }
            set { _codigoCotacao = value; }
        }

        public FormularioReferencia Formulario
        {
            get { return _formulario; }
            set { _formulario = value; }
        }

        public int Exercicio
        {
            get { return _exercicio; }
            set { _exercicio = value; }
        }

        public DateTime DataFimTrimestre
        {
            get { return _dataFimTrimestre; }
            set { _dataFimTrimestre = value; }
        }

        public string ValorMobiliarioDescricao
        {
            get { return _valorMobiliarioDescricao ; }
            set { _valorMobiliarioDescricao = value; }
        }

        public string EspecieAcaoDescricao
        {
            get { return _especieAcaoDescricao; }
            set { _especieAcaoDescricao = value; }
        }

        public int ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public int MercadoValorMobiliario
        {
            get { return _mercadoValorMobiliario; }
            set { _mercadoValorMobiliario = value; }
        }

        public int EntidadeAdministradora
        {
            get { return _entidadeAdministradora; }
            set { _entidadeAdministradora = value; }
        }

        public int EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public int ClasseAcaoPN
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

        public string MercadoValMobiliarioDescricao
        {
            get { return _mercadoValMobiliarioDescricao; }
            set { _mercadoValMobiliarioDescricao = value; }
        }

        public string EntidadeAdministradoraDescricao
        {
            get { return _entidadeAdministradoraDescricao; }
            set { _entidadeAdministradoraDescricao = value; }
        }

        public string ClasseAcaoPNDescricao
        {
            get { return _classeAcaoPNDescricao; }
            set { _classeAcaoPNDescricao = value; }
        }

        public short CodigoEscalaCotacao
        {
            get { return _codigoEscalaCotacao; }
            set { _codigoEscalaCotacao = value; }
        }

        #endregion

        /// <summary>
        /// Wraps the document in a new FormularioReferencia, so Formulario is set as soon as the
        /// object is built, and TraduzirEntidadeOut can read _formulario.Documento without a null
        /// check.
        /// </summary>
        public CotacaoValoresMobiliariosEspelho(Documento documento)
        {
            Formulario = new FormularioReferencia();
            Formulario.Documento = documento;
        }

        /// <summary>
        /// Builds and returns a new mirror and leaves this instance unchanged; entidade, its
        /// Formulario and its Exercicio must all be non-null, and the mirror takes its document
        /// from entidade rather than from this.
        /// </summary>
        public CotacaoValoresMobiliariosEspelho TraduzirEntidadeIn(CotacaoValoresMobiliarios entidade)
        {
            CotacaoValoresMobiliariosEspelho entidadeEspelho = new CotacaoValoresMobiliariosEspelho(entidade.Formulario.Documento);
            entidadeEspelho.CodigoCotacao = entidade.CodigoCotacao;
            entidadeEspelho.Exercicio = entidade.Exercicio.NumeroSequencialExercicioSocial;
            entidadeEspelho.DataFimTrimestre = entidade.DataFimTrimestre;
            entidadeEspelho.ValorMobiliario = entidade.ValorMobiliario;
            entidadeEspelho.ValorMobiliarioDescricao = entidade.ValorMobiliarioDescricao ;
            entidadeEspelho.MercadoValorMobiliario = entidade.MercadoValorMobiliario;
            entidadeEspelho.MercadoValMobiliarioDescricao = entidade.MercadoValMobiliarioDescricao;
            entidadeEspelho.EntidadeAdministradora = entidade.EntidadeAdministradora;
            entidadeEspelho.EntidadeAdministradoraDescricao = entidade.EntidadeAdministradoraDescricao;
            entidadeEspelho.EspecieAcao = entidade.EspecieAcao;
            entidadeEspelho.EspecieAcaoDescricao = entidade.EspecieAcaoDescricao;
            entidadeEspelho.ClasseAcaoPN = entidade.ClasseAcaoPN;
            entidadeEspelho.ClasseAcaoPNDescricao = entidade.ClasseAcaoPNDescricao;
            entidadeEspelho.DescricaoOutrosValores = entidade.DescricaoOutrosValores;
            // Decimal.ToString follows the current culture, so the decimal separator in the text
            // depends on it; FormatarMilharesCampoNumerico then adds the thousands grouping that
            // TraduzirEntidadeOut strips off again.
            entidadeEspelho.VolumeNegociado = Funcoes.FormatarMilharesCampoNumerico(entidade.VolumeNegociado.ToString());
            entidadeEspelho.MaiorCotacao = Funcoes.FormatarMilharesCampoNumerico(entidade.MaiorCotacao.ToString());
            entidadeEspelho.MenorCotacao = Funcoes.FormatarMilharesCampoNumerico(entidade.MenorCotacao.ToString());
            entidadeEspelho.CodigoEscalaCotacao = entidade.CodigoEscalaCotacao;
            
            return entidadeEspelho;
        }

        /// <summary>
        /// Assigns into nested objects right after construction, so CotacaoValoresMobiliarios must
        /// create its Formulario.Documento, Exercicio and Exercicio.FormularioReferencia itself, or
        /// these lines throw NullReferenceException.
        /// </summary>
        public CotacaoValoresMobiliarios TraduzirEntidadeOut(CotacaoValoresMobiliariosEspelho entidadeEspelho)
        {
            var entidade = new CotacaoValoresMobiliarios();
            entidade.CodigoCotacao = entidadeEspelho.CodigoCotacao;
            // Only the document's sequence number is copied from the mirror; the full document
            // object comes from this instance at the end of the method.
            entidade.Formulario.Documento.NumeroSequencialDocumento = entidadeEspelho.Formulario.Documento.NumeroSequencialDocumento;
            entidade.Exercicio.NumeroSequencialExercicioSocial = entidadeEspelho.Exercicio;
            entidade.DataFimTrimestre = entidadeEspelho.DataFimTrimestre;
            entidade.ValorMobiliario = entidadeEspelho.ValorMobiliario;
            entidade.ValorMobiliarioDescricao = entidadeEspelho.ValorMobiliarioDescricao;
            entidade.MercadoValorMobiliario = entidadeEspelho.MercadoValorMobiliario;
            entidade.MercadoValMobiliarioDescricao = entidadeEspelho.MercadoValMobiliarioDescricao;
            entidade.EntidadeAdministradora = entidadeEspelho.EntidadeAdministradora;
            entidade.EntidadeAdministradoraDescricao = entidadeEspelho.EntidadeAdministradoraDescricao;
            entidade.EspecieAcao = entidadeEspelho.EspecieAcao;
            entidade.EspecieAcaoDescricao = entidadeEspelho.EspecieAcaoDescricao;
            entidade.ClasseAcaoPN = entidadeEspelho.ClasseAcaoPN;
            entidade.ClasseAcaoPNDescricao = entidadeEspelho.ClasseAcaoPNDescricao;
            entidade.DescricaoOutrosValores = entidadeEspelho.DescricaoOutrosValores;
            // Removing every "." undoes the grouping before parsing: with a culture that uses a
            // comma for decimals, "1.234.567,50" becomes "1234567,50" and parses to 1234567.50.
            // Text that is still not a number makes Convert.ToDecimal throw FormatException.
            if (!string.IsNullOrEmpty(entidadeEspelho.VolumeNegociado))
            {
                entidade.VolumeNegociado = Convert.ToDecimal(entidadeEspelho.VolumeNegociado.Replace(".", ""));
            }
            if (!string.IsNullOrEmpty(entidadeEspelho.MaiorCotacao))
            {
                entidade.MaiorCotacao = Convert.ToDecimal(entidadeEspelho.MaiorCotacao.Replace(".", ""));
            }
            if (!string.IsNullOrEmpty(entidadeEspelho.MenorCotacao))
            {
                entidade.MenorCotacao = Convert.ToDecimal(entidadeEspelho.MenorCotacao.Replace(".", ""));
            }
            // The document comes from the converter instance, not from entidadeEspelho, so
            // converting through a converter built for another Documento links the result to that
            // other document.
            entidade.Exercicio.FormularioReferencia.Documento = this._formulario.Documento;
            entidade.CodigoEscalaCotacao = entidadeEspelho.CodigoEscalaCotacao;

            return entidade;
        }

        /// <summary>
        /// Every result row gets this instance's document in its Exercicio, through
        /// TraduzirEntidadeOut. An empty list gives an empty list, a null list throws at the
        /// foreach, and the order of items is kept.
        /// </summary>
        public MultipleSortableBindingListView<CotacaoValoresMobiliarios> ConverterFromEspelho(MultipleSortableBindingListView<CotacaoValoresMobiliariosEspelho> lEspelho)
        {
            CotacaoValoresMobiliarios entidade = null;
            MultipleSortableBindingListView<CotacaoValoresMobiliarios> listaCotacoes = new MultipleSortableBindingListView<CotacaoValoresMobiliarios>();

            foreach (CotacaoValoresMobiliariosEspelho item in lEspelho)
            {
                entidade = this.TraduzirEntidadeOut(item);

                listaCotacoes.Add(entidade);
            }

            return listaCotacoes;
        }

        /// <summary>
        /// Each mirror takes its document from its own source entity, so this instance's state does
        /// not affect the result. An empty list gives an empty list and the order of items is kept.
        /// </summary>
        public MultipleSortableBindingListView<CotacaoValoresMobiliariosEspelho> ConverterFromEntidade(MultipleSortableBindingListView<CotacaoValoresMobiliarios> lEntidade)
        {
            CotacaoValoresMobiliariosEspelho entidadeEspelho = null;
            MultipleSortableBindingListView<CotacaoValoresMobiliariosEspelho> listaCotacoes = new MultipleSortableBindingListView<CotacaoValoresMobiliariosEspelho>();

            foreach (CotacaoValoresMobiliarios item in lEntidade)
            {
                entidadeEspelho = this.TraduzirEntidadeIn(item);

                listaCotacoes.Add(entidadeEspelho);
            }

            return listaCotacoes;
        }
    }
}
