/*
 * Records the approved share capital of an open company, tied to a CompanhiaAberta: the approval
 * date, the capital amount and the homologated counts of ordinary, preferred and total shares. The
 * parameterless constructor sets explicit empty defaults, and the second constructor assigns its
 * arguments to the fields without any check. The class is a pure holder and is not marked
 * Serializable.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: CAP_SOC_CAIA
    /// Data:           06/11/2006
    /// Versao:         1.0
    /// </summary>
    public class CapitalSocialCompanhiaAberta
    {
        #region Declaracoes

        private CompanhiaAberta _companhiaAberta;
        private DateTime _dataAprovacaoCapitalSocial;
        private decimal _valorCapitalSocial;
        /// <summary>
        /// Share counts are int here, so no count above int.MaxValue (2,147,483,647) can be held.
        /// </summary>
        private int _quantidadeAcaoOrdinariaHomologada;
        private int _quantidadeAcaoPreferencialHomologada;
        /// <summary>
        /// The total is stored on its own and is never computed from the two counts. For example,
        /// with 100 ordinary and 50 preferred shares set, it still reads 0 after the default
        /// constructor until someone sets it to 150.
        /// </summary>
        private int _quantidadeTotalAcaoHomologada; 
        #endregion

        #region Construtores

        public CapitalSocialCompanhiaAberta()
        {
            _companhiaAberta = new CompanhiaAberta();
            // DateTime.MinValue equals default(DateTime), the same value an unassigned field would
            // have.
            _dataAprovacaoCapitalSocial = DateTime.MinValue;
            _valorCapitalSocial = default(decimal);
            _quantidadeAcaoOrdinariaHomologada = 0;
            _quantidadeAcaoPreferencialHomologada = 0;
            _quantidadeTotalAcaoHomologada = 0;
        }

        /// <summary>
        /// Takes all six values as given. A null company, or a total that disagrees with the two
        /// counts, is accepted.
        /// </summary>
        public CapitalSocialCompanhiaAberta(CompanhiaAberta companhiaAberta, DateTime dataAprovacaoCapitalSocial, decimal valorCapitalSocial, int quantidadeAcaoOrdinariaHomologada, int quantidadeAcaoPreferencialHomologada, int quantidadeTotalAcaoHomologada)
        {
            _companhiaAberta = companhiaAberta;
            _dataAprovacaoCapitalSocial = dataAprovacaoCapitalSocial;
            _valorCapitalSocial = valorCapitalSocial;
            _quantidadeAcaoOrdinariaHomologada = quantidadeAcaoOrdinariaHomologada;
            _quantidadeAcaoPreferencialHomologada = quantidadeAcaoPreferencialHomologada;
            _quantidadeTotalAcaoHomologada = quantidadeTotalAcaoHomologada;
        }

        #endregion

        #region Propriedades

        public CompanhiaAberta CompanhiaAberta
        {
            get { return _companhiaAberta; }
            set { _companhiaAberta = value; }
        }

        public DateTime DataAprovacaoCapitalSocial
        {
            get { return _dataAprovacaoCapitalSocial; }
            set { _dataAprovacaoCapitalSocial = value; }
        }

        public decimal ValorCapitalSocial
        {
            get { return _valorCapitalSocial; }
            set { _valorCapitalSocial = value; }
        }

        public int QuantidadeAcaoOrdinariaHomologada
        {
            get { return _quantidadeAcaoOrdinariaHomologada; }
            set { _quantidadeAcaoOrdinariaHomologada = value; }
        }

        public int QuantidadeAcaoPreferencialHomologada
        {
            get { return _quantidadeAcaoPreferencialHomologada; }
            set { _quantidadeAcaoPreferencialHomologada = value; }
        }

        public int QuantidadeTotalAcaoHomologada
        {
            get { return _quantidadeTotalAcaoHomologada; }
            set { _quantidadeTotalAcaoHomologada = value; }
        }
        #endregion
    }
}
