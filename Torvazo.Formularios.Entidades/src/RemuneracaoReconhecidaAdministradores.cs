/*
 * Groups the pay recognized for administrators in one fiscal year: a reference form, the
 * DatasExerciciosSociais record, an identification number, a total value and a list of
 * RemuneracaoReconhecidaOrgao entries.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;


    public class RemuneracaoReconhecidaAdministradores 
    {
        private FormularioReferencia _formularioReferencia;
        private DatasExerciciosSociais _datasExerciciosSociais;
        private Int64 _numeroIdentificacao;
        private Decimal _valorTotalRemuneracaoAdministradorExercicio;
        private List<RemuneracaoReconhecidaOrgao> _remuneracaoReconhecidaOrgao;
        
        public RemuneracaoReconhecidaAdministradores()
        {
            this._formularioReferencia = new FormularioReferencia();
            this._datasExerciciosSociais = new DatasExerciciosSociais();
            this._numeroIdentificacao = 0;
            this._valorTotalRemuneracaoAdministradorExercicio = 0;
            // The list starts empty so entries can be added at once.
            // ValorTotalRemuneracaoAdministradorExercicio is stored separately and is not summed
            // from the list.
            this._remuneracaoReconhecidaOrgao = new List<RemuneracaoReconhecidaOrgao>();
           
        }

        /// <summary>
        /// XmlSerializer skips FormularioReferencia, so a deserialized object carries the new empty
        /// one made by the parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public FormularioReferencia FormularioReferencia
        {
            get { return this._formularioReferencia; }
            set { this._formularioReferencia = value; }
        }

        public DatasExerciciosSociais DatasExerciciosSociais
        {
            get { return this._datasExerciciosSociais; }
            set { this._datasExerciciosSociais = value; }
        }

        public Int64 NumeroIdentificacao
        {
            get { return this._numeroIdentificacao; }
            set { this._numeroIdentificacao = value; }
        }
        public Decimal ValorTotalRemuneracaoAdministradorExercicio
        {
            get { return this._valorTotalRemuneracaoAdministradorExercicio; }
            set { this._valorTotalRemuneracaoAdministradorExercicio = value; }
        }

        public List<RemuneracaoReconhecidaOrgao> RemuneracaoReconhecidaOrgao
        {
            // Returns the live list, so callers that add to it change this object.
            get { return this._remuneracaoReconhecidaOrgao; }
            set { this._remuneracaoReconhecidaOrgao = value; }
        }

    }
}
