/*
 * Carries one judicial or administrative proceeding row: its number, reason text, related
 * document, three numeric codes for kind, party type and process type, and a percentage with the
 * amounts involved and provisioned. It is a plain holder whose properties read and write fields
 * with no checks. Its two constructors either seed zero and empty defaults or take every value at
 * once.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    [Serializable()]
    public class ProcedimentoJudicialAdministrativoRespectivo
    {
        private int      _numeroProcedimentoJudicial;
        private string   _descricaoMotivoProcesso;
        private Documento _documento;
        private int      _codEspecieProcesso;
        private int      _codTipoParteProcesso;
        private int      _codTipoProcesso;
        private decimal  _percentual;
        private decimal  _valorEnvolvido;
        private decimal  _valorProvisionado;

        public int NumeroProcedimentoJudicial 
        { 
            get { return _numeroProcedimentoJudicial; } 
            set { _numeroProcedimentoJudicial = value; }
        }
        public string DescricaoMotivoProcesso 
        {
            get { return _descricaoMotivoProcesso; }
            set { _descricaoMotivoProcesso = value; }
        }
        /// <summary>
        /// XmlSerializer skips Documento, so after an XML round trip the object holds the new
        /// Documento created by the parameterless constructor, not the original one; [Serializable]
        /// runtime serialization still includes it.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento 
        { 
            get { return _documento; }
            set { _documento = value; }
        }
        public int CodEspecieProcesso 
        {
            get { return _codEspecieProcesso; }
            set { _codEspecieProcesso = value; }
        }
        public int CodTipoParteProcesso 
        { 
            get { return _codTipoParteProcesso; }
            set { _codTipoParteProcesso = value; }
        }
        public int CodTipoProcesso 
        { 
            get { return _codTipoProcesso; }
            set { _codTipoProcesso = value; }
        }
        public decimal Percentual 
        { 
            get { return _percentual; }
            set { _percentual = value; }
        }
        public decimal ValorEnvolvido 
        { 
            get { return _valorEnvolvido; }
            set { _valorEnvolvido = value; }
        }
        public decimal ValorProvisionado 
        { 
            get { return _valorProvisionado; }
            set { _valorProvisionado = value; }
        }


        /// <summary>
        /// The public parameterless constructor is what XmlSerializer uses to create instances, and
        /// it leaves Documento non-null and the description empty rather than null.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivo()
        {
            _numeroProcedimentoJudicial = 0;
            _descricaoMotivoProcesso = String.Empty;
            _documento = new Documento();
            _codEspecieProcesso = 0;
            _codTipoParteProcesso = 0;
            _codTipoProcesso = 0;
            _percentual = 0;
            _valorEnvolvido = 0;
            _valorProvisionado = 0;
        }

        /// <summary>
        /// Stores every argument as given: null documento or description stays null, and nothing
        /// checks that valorProvisionado relates to valorEnvolvido or that percentual lies in any
        /// range.
        /// </summary>
        public ProcedimentoJudicialAdministrativoRespectivo(int numeroProcedimentoJudicial, string descricaoMotivoProcesso, Documento documento,
            int codEspecieProcesso, int codTipoParteProcesso, int codTipoProcesso, decimal percentual, decimal valorEnvolvido, decimal valorProvisionado)
        {
            _numeroProcedimentoJudicial = numeroProcedimentoJudicial;
            _descricaoMotivoProcesso = descricaoMotivoProcesso;
            _documento = documento;
            _codEspecieProcesso = codEspecieProcesso;
            _codTipoParteProcesso = codTipoParteProcesso;
            _codTipoProcesso = codTipoProcesso;
            _percentual = percentual;
            _valorEnvolvido = valorEnvolvido;
            _valorProvisionado = valorProvisionado;
        }
    }
}
