/*
 * Holds a share-capital distribution record as plain mutable state: shareholder counts by
 * category, ordinary, preferred and total share counts each paired with a percentage, the date of
 * the last assembly, and a list of ClasseAcoes. No member computes or checks anything, and every
 * property reads or writes its backing field directly, so totals and percentages hold exactly what
 * callers set. The constructor gives Documento and the class list non-null starting objects, while
 * every number starts at 0 and UltimaAssembleia at default(DateTime).
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Opts the type into runtime serialization, which works on fields; the XmlIgnore on Documento
    /// affects only XmlSerializer, not this kind of serialization.
    /// </summary>
    [Serializable()]
    public class DistribuicaoCapitalSocial {

        #region Construtores
        public DistribuicaoCapitalSocial() {
            _documento = new Documento();
            _lsClasseAcoes = new List<ClasseAcoes>();
        } 
        #endregion

        #region Variáveis
        private Documento _documento;
        private Int64 _quantidadeAcionistasPessoaFisica;
        private Int64 _quantidadeAcionistasPessoaJuridica;
        private Int64 _quantidadeInvestidoresInstitucionais;
        private DateTime _ultimaAssembleia;
        private Int64 _quantidadeAcoesOrdinarias;
        private Double _percentualAcoesOrdinarias;
        private Int64 _quantidadeAcoesPreferenciais;
        private Double _percentualAcoesPreferenciais;
        /// <summary>
        /// Stored, not derived: with 600 ordinary and 400 preferred shares this stays 0 until a
        /// caller sets it to 1000, and the same holds for PercentualTotalAcoes.
        /// </summary>
        private Int64 _quantidadeTotalAcoes;
        private Double _percentualTotalAcoes;
        private List<ClasseAcoes> _lsClasseAcoes;
        #endregion

        #region Propriedades
        /// <summary>
        /// XmlSerializer skips this property, so after an XML round trip Documento is the fresh
        /// instance created by the parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }


        public Int64 QuantidadeAcionistasPessoaFisica {
            get { return _quantidadeAcionistasPessoaFisica; }
            set { _quantidadeAcionistasPessoaFisica = value; }
        }


        public Int64 QuantidadeAcionistasPessoaJuridica {
            get { return _quantidadeAcionistasPessoaJuridica; }
            set { _quantidadeAcionistasPessoaJuridica = value; }
        }


        public Int64 QuantidadeInvestidoresInstitucionais {
            get { return _quantidadeInvestidoresInstitucionais; }
            set { _quantidadeInvestidoresInstitucionais = value; }
        }


        public DateTime UltimaAssembleia {
            get { return _ultimaAssembleia; }
            set { _ultimaAssembleia = value; }
        }


        public Int64 QuantidadeAcoesOrdinarias {
            get { return _quantidadeAcoesOrdinarias; }
            set { _quantidadeAcoesOrdinarias = value; }
        }


        public Double PercentualAcoesOrdinarias {
            get { return _percentualAcoesOrdinarias; }
            set { _percentualAcoesOrdinarias = value; }
        }


        public Int64 QuantidadeAcoesPreferenciais {
            get { return _quantidadeAcoesPreferenciais; }
            set { _quantidadeAcoesPreferenciais = value; }
        }


        public Double PercentualAcoesPreferenciais {
            get { return _percentualAcoesPreferenciais; }
            set { _percentualAcoesPreferenciais = value; }
        }



        public Int64 QuantidadeTotalAcoes {
            get { return _quantidadeTotalAcoes; }
            set { _quantidadeTotalAcoes = value; }
        }


        public Double PercentualTotalAcoes {
            get { return _percentualTotalAcoes; }
            set { _percentualTotalAcoes = value; }
        }

        /// <summary>
        /// The setter replaces the list reference outright, so a null assigned here is kept as is.
        /// </summary>
        public List<ClasseAcoes> LsClasseAcoes {
            get { return _lsClasseAcoes; }
            set { _lsClasseAcoes = value; }
        } 
        #endregion

    }
}
