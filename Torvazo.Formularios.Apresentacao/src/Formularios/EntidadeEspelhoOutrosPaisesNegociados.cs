/*
 * Holds a country name and an admission date as text alongside an
 * OutroPaisEstrangeiroValorMobiliarioNegociado entity, all set through plain properties.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class EntidadeEspelhoOutrosPaisesNegociados
    {
        /// <summary>
        /// No constructor sets these fields, so all three stay null until their setters run.
        /// </summary>
        private string _pais;
        private string _dataAdmissao;        
        private OutroPaisEstrangeiroValorMobiliarioNegociado _entidadeOutroPaisEstrangeiroValorMobiliarioNegociado;

        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        /// <summary>
        /// Kept as text: the setter stores any string without parsing or validating it as a date.
        /// </summary>
        public string DataAdmissao
        {
            get { return _dataAdmissao; }
            set { _dataAdmissao = value; }
        }

        public OutroPaisEstrangeiroValorMobiliarioNegociado EntidadeOutroPaisEstrangeiroValorMobiliarioNegociado
        {
            get { return _entidadeOutroPaisEstrangeiroValorMobiliarioNegociado; }
            set { _entidadeOutroPaisEstrangeiroValorMobiliarioNegociado = value; }
        }
    }
}
