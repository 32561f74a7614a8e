/*
 * Holds plain data for a financial account row and for its per-fiscal-year entries. The row keeps
 * an account code, a description, a fixed-account flag, four string values and a list of entries;
 * each entry keeps a decimal value, a year number and an InformacoesFinanceiras reference. Both
 * classes are property bags with no logic: every property reads and writes its backing field
 * directly, so callers may fill and read them in any order. The list and each Info are stored by
 * reference, so changes made through one holder are seen by every other holder.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MetroFramework.Forms;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles;
using OVT.CustomControls;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class InformacoesFinanceirasEspelho
    {
        private string _codigoConta;
        private string _descricao;
        private bool _indicadorContaFixa;
        private List<InformacoesFinanceirasExercicioSocialEspelho> _listInformacoesFinanceirasExercicioSocialEspelho;
        /// <summary>
        /// These four value strings have no initializer and neither constructor sets them, so they
        /// stay null until assigned, unlike code and description, which the parameterless
        /// constructor sets to empty.
        /// </summary>
        private string _valorEmCurso;
        private string _valorUltimo;
        private string _valorPenultimo;
        private string _valorAntepenultimo;
        public InformacoesFinanceirasEspelho()
        {
            _codigoConta = "";
            _descricao = "";
            _indicadorContaFixa = false;
            // The list starts null rather than empty, so any code that iterates or adds to
            // ListInformacoesFinanceirasExercicioSocialEspelho must check for null first.
            _listInformacoesFinanceirasExercicioSocialEspelho = null;
        }
        public InformacoesFinanceirasEspelho(string codigoConta, string descricao, bool indicadorContaFixa, List<InformacoesFinanceirasExercicioSocialEspelho> listInformacoesFinanceirasExercicioSocialEspelho)
        {
            _codigoConta = codigoConta;
            _descricao = descricao;
            _indicadorContaFixa = indicadorContaFixa;
            // The caller's list is kept, not copied, so later additions to it also appear through
            // this row.
            _listInformacoesFinanceirasExercicioSocialEspelho = listInformacoesFinanceirasExercicioSocialEspelho;
        }
        public string CodigoConta
        {
            get { return _codigoConta; }
            set { _codigoConta = value; }
        }
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        public bool IndicadorContaFixa
        {
            get { return _indicadorContaFixa; }
            set { _indicadorContaFixa = value; }
        }
        public List<InformacoesFinanceirasExercicioSocialEspelho> ListInformacoesFinanceirasExercicioSocialEspelho
        {
            get { return _listInformacoesFinanceirasExercicioSocialEspelho; }
            set { _listInformacoesFinanceirasExercicioSocialEspelho = value; }
        }
        public string ValorEmCurso
        {
            get { return _valorEmCurso; }
            set { _valorEmCurso = value; }
        }
        public string ValorUltimo
        {
            get { return _valorUltimo; }
            set { _valorUltimo = value; }
        }
        public string ValorPenultimo
        {
            get { return _valorPenultimo; }
            set { _valorPenultimo = value; }
        }
        public string ValorAntepenultimo
        {
            get { return _valorAntepenultimo; }
            set { _valorAntepenultimo = value; }
        }
    }
    public class InformacoesFinanceirasExercicioSocialEspelho
    {
        private decimal _valor;
        private int _numeroExercicioSocial;
        /// <summary>
        /// Neither constructor sets this, so Info is null until assigned through the property.
        /// </summary>
        private InformacoesFinanceiras _info;
        public InformacoesFinanceirasExercicioSocialEspelho()
        {
            // new decimal() is zero, so a default entry holds value 0 for year number 0.
            _valor = new decimal();
            _numeroExercicioSocial = 0;
        }
        public InformacoesFinanceirasExercicioSocialEspelho(decimal valor, int numeroExercicioSocial)
        {
            _valor = valor;
            _numeroExercicioSocial = numeroExercicioSocial;
        }
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        public int NumeroExercicioSocial
        {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }
        public InformacoesFinanceiras Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
            }
        }

    }
}
