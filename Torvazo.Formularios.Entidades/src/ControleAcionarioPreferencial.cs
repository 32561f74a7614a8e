/*
 * Holds one preferred share class entry of a shareholder: the shareholder number, a class sequence
 * number and its previous value, a class control type, the class code, the share count and the
 * percentage. Instances sit in a shareholder's ControlesAcionariosPreferenciais list, but nothing
 * here checks that NumeroIdentificacaoAcionista matches the owning shareholder. The quantity and
 * the percentage are stored independently.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class ControleAcionarioPreferencial
    {
        private Documento _documento;
        private int _numeroIdentificacaoAcionista;
        private int _numeroSequencialClassePreferencial;
        /// <summary>
        /// Unlike the old shareholder id on ControleAcionarioAcionista, this previous value has no
        /// XmlIgnore and is written to XML.
        /// </summary>
        private int _numeroSequencialClassePreferencialOld;
        /// <summary>
        /// Starts as TipoControleAcionarioClasse.NaoEspecificado until a real type is chosen.
        /// </summary>
        private TipoControleAcionarioClasse _tipoClasseControleAcionario;
        private long _codigoClasseAcaoPreferencial;
        private long _quantidadeAcao;
        /// <summary>
        /// Not derived from the quantity: setting 500 shares leaves this at 0 until it is assigned.
        /// </summary>
        private decimal _percentualAcao;

        public ControleAcionarioPreferencial()
        {
            this._documento = new Documento();
            this._numeroIdentificacaoAcionista = 0;
            this._numeroSequencialClassePreferencial = 0;
            this._numeroSequencialClassePreferencialOld = 0;
            this._tipoClasseControleAcionario = TipoControleAcionarioClasse.NaoEspecificado;
            this._codigoClasseAcaoPreferencial = 0;
            this._quantidadeAcao = 0;
            this._percentualAcao = 0;
        }
        /// <summary>
        /// Skipped in XML, so a deserialized instance carries the constructor's fresh Documento.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get
            {
                return this._documento;
            }
            set
            {
                this._documento = value;
            }
        }
        public int NumeroIdentificacaoAcionista
        {
            get
            {
                return this._numeroIdentificacaoAcionista;
            }
            set
            {
                this._numeroIdentificacaoAcionista = value;
            }
        }
        public int NumeroSequencialClassePreferencial
        {
            get
            {
                return this._numeroSequencialClassePreferencial;
            }
            set
            {
                this._numeroSequencialClassePreferencial = value;
            }
        }
        public int NumeroSequencialClassePreferencialOld
        {
            get
            {
                return this._numeroSequencialClassePreferencialOld;
            }
            set
            {
                this._numeroSequencialClassePreferencialOld = value;
            }
        }
        public TipoControleAcionarioClasse TipoClasseControleAcionario
        {
            get
            {
                return this._tipoClasseControleAcionario;
            }
            set
            {
                this._tipoClasseControleAcionario = value;
            }
        }
        public long CodigoClasseAcaoPreferencial
        {
            get
            {
                return this._codigoClasseAcaoPreferencial;
            }
            set
            {
                this._codigoClasseAcaoPreferencial = value;
            }
        }
        public long QuantidadeAcao
        {
            get
            {
                return this._quantidadeAcao;
            }
            set
            {
                this._quantidadeAcao = value;
            }
        }
        public decimal PercentualAcao
        {
            get
            {
                return this._percentualAcao;
            }
            set
            {
                this._percentualAcao = value;
            }
        }
    }
}
