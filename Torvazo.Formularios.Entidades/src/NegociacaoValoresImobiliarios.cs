using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades {
    /// <summary>
    /// Has no constructor, so Documento, both strings and the list are null until they are
    /// assigned.
    /// </summary>
    public class NegociacaoValoresImobiliarios {
        private Documento _documento;
        private int _numeroIdentificadorNegociacaoValoresImobiliarios;
        private DateTime _dataAceitacaoPolitica;
        private string _principaisCaracteristicas;
        private string _periodoVedacaoDescricaoProcedimentos;
        /// <summary>
        /// Roles linked to this policy; each item carries the same
        /// NumeroIdentificadorNegociacaoValoresImobiliarios as this policy.
        /// </summary>
        private List<NegociacaoValoresImobiliariosPessoasVinculadas> lsNegociacaoValoresImobiliariosPessoasVinculadas;

        /// <summary> 
        /// Propriedade que contém o valor do atributo Documento
        /// </summary> 
        [XmlIgnore]
        public Documento Documento {
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo NumeroIdentificadorNegociacaoValoresImobiliarios
        /// </summary> 
        public int NumeroIdentificadorNegociacaoValoresImobiliarios {
            get { return _numeroIdentificadorNegociacaoValoresImobiliarios; }
            set { _numeroIdentificadorNegociacaoValoresImobiliarios = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo DataAceitacaoPolitica
        /// </summary> 
        public DateTime DataAceitacaoPolitica {
            get { return _dataAceitacaoPolitica; }
            set { _dataAceitacaoPolitica = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo PrincipaisCaracteristicas
        /// </summary> 
        public string PrincipaisCaracteristicas {
            get { return _principaisCaracteristicas; }
            set { _principaisCaracteristicas = value; }
        }

        /// <summary> 
        /// Propriedade que contém o valor do atributo PeriodoVedacaoDescricaoProcedimentos
        /// </summary> 
        public string PeriodoVedacaoDescricaoProcedimentos {
            get { return _periodoVedacaoDescricaoProcedimentos; }
            set { _periodoVedacaoDescricaoProcedimentos = value; }
        }

        /// <summary>
        /// Propriedade que contém uma lista de valores de NegociacaoValoresImobiliariosPessoasVinculadas
        /// </summary>
        public List<NegociacaoValoresImobiliariosPessoasVinculadas> LsNegociacaoValoresImobiliariosPessoasVinculadas {
            get { return lsNegociacaoValoresImobiliariosPessoasVinculadas; }
            set { lsNegociacaoValoresImobiliariosPessoasVinculadas = value; }
        }

        /// <summary>
        /// propriedade que representa o orgao responsável pela análise do documento
        /// </summary>
        public string OrgaoResponsavelPelaAprovacao { get; set; }

    }
}
