/*
 * Records one position or function held by a member of a board, council or committee. It links the
 * member, the body and a document, and holds election and inauguration dates, PrazoMandato text,
 * an EleitoPeloControlador code and the IsCargoFuncaoExercidaPeloAdm flag. Two setters trim their
 * text: DescricaoCargoFuncao and PrazoMandato strip surrounding spaces. The full constructor
 * writes straight to the fields, so its strings are not trimmed. Documento is left out of XML
 * serialization.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: CARGO_FUNC_MEMB_CONS_COMIT
    /// Data:           21/8/2006
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class CargoFuncaoMembrosDiretoriaConselhoComite
    {

        #region Declaracoes

        private Documento _documento;
        private MembrosDiretoriaConselhoComite _membrosDiretoria;
        private DiretoriaConselhoComite _diretoriaConselhoComite;
        private int _codCargoFuncao;
        private string _descricaoCargoFuncao;
        private DateTime _dataEleicao;
        private DateTime _datePosse;
        /// <summary>
        /// Kept as text rather than as a date or a number, so nothing here parses it.
        /// </summary>
        private string _prazoMandato;
        /// <summary>
        /// An int rather than a bool, so values other than 0 and 1 are stored as given. The
        /// parameterless constructor starts it at 0.
        /// </summary>
        private int _eleitoPeloControlador;
        private bool _isCargoFuncaoExercidaPeloAdm;
        #endregion

        #region Construtores

        public CargoFuncaoMembrosDiretoriaConselhoComite(){
            _documento = new Documento();
            _membrosDiretoria = new MembrosDiretoriaConselhoComite();
            _diretoriaConselhoComite = new DiretoriaConselhoComite();
            _codCargoFuncao = 0;
            _descricaoCargoFuncao = string.Empty;
            _dataEleicao = DateTime.MinValue;
            _datePosse = DateTime.MinValue;
            _prazoMandato = string.Empty;
            _eleitoPeloControlador = 0;
            _isCargoFuncaoExercidaPeloAdm = false;
        }

        /// <summary>
        /// Bypasses the trimming setters. Passing "  Diretor " as descricaoCargoFuncao stores the
        /// spaces, while the same value set through DescricaoCargoFuncao becomes "Diretor".
        /// </summary>
        public CargoFuncaoMembrosDiretoriaConselhoComite(Documento documento, MembrosDiretoriaConselhoComite membrosDiretoria, DiretoriaConselhoComite diretoriaConselhoComite, int codCargoFuncao, string descricaoCargoFuncao, DateTime dataEleicao, DateTime datePosse, string prazoMandato, int eleitoPeloControlador, bool isCargoFuncaoExercidaPeloAdm) {
            _documento = documento;
            _membrosDiretoria = membrosDiretoria;
            _diretoriaConselhoComite = diretoriaConselhoComite;
            _codCargoFuncao = codCargoFuncao;
            _descricaoCargoFuncao = descricaoCargoFuncao;
            _dataEleicao = dataEleicao;
            _datePosse = datePosse;
            _prazoMandato = prazoMandato;
            _eleitoPeloControlador = eleitoPeloControlador;
            _isCargoFuncaoExercidaPeloAdm = isCargoFuncaoExercidaPeloAdm;
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Excluded from XML serialization, so after an XML round trip Documento is the new object
        /// created by the parameterless constructor.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            set { _documento = value; }
            get { return _documento; }
        }

        public MembrosDiretoriaConselhoComite MembrosDiretoria
        {
            set { _membrosDiretoria = value; }
            get { return _membrosDiretoria; }
        }

        public DiretoriaConselhoComite DiretoriaConselhoComite
        {
            get { return _diretoriaConselhoComite; }
            set { _diretoriaConselhoComite = value; }
        }

        public int CodCargoFuncao
        {
            get { return _codCargoFuncao; }
            set { _codCargoFuncao = value; }
        }

        public string DescricaoCargoFuncao
        {
            get { return _descricaoCargoFuncao; }
            // Calling Trim on a null value throws NullReferenceException, so this property accepts
            // only non-null strings.
            set { _descricaoCargoFuncao = value.Trim(); }
        }

        public DateTime DataEleicao
        {
            get { return _dataEleicao; }
            set { _dataEleicao = value; }
        }

        /// <summary>
        /// Backed by _datePosse. Both dates default to DateTime.MinValue.
        /// </summary>
        public DateTime DataPosse
        {
            get
            {
                return _datePosse;
            }
            set
            {
                _datePosse = value;
            }
        }

        public string PrazoMandato
        {
            get
            {
                return _prazoMandato;
            }
            set
            {
                // Follows the same trimming rule as DescricaoCargoFuncao: " 2 anos " is stored as
                // "2 anos", and null throws.
                _prazoMandato = value.Trim();
            }
        }

        public int EleitoPeloControlador
        {
            get
            {
                return _eleitoPeloControlador;
            }
            set
            {
                _eleitoPeloControlador = value;
            }
        }

        public bool IsCargoFuncaoExercidaPeloAdm
        {
            get
            {
                return _isCargoFuncaoExercidaPeloAdm;
            }
            set
            {
                _isCargoFuncaoExercidaPeloAdm = value;
            }
        }
        #endregion
    }
}
