/*
 * Holds, in one flat object, the values of a remuneration table for three groups (DirEst, ConsAdm
 * and ConsFisc) across three fiscal periods marked by the _Ultimo, _Penult and _Antepen suffixes,
 * plus a record number. Each of the nine group and period combinations has the same nine values: a
 * long code, a description, a long fiscal-year number, and six text values for member counts,
 * highest, lowest and average remuneration, and a note. Every property is a plain get/set over its
 * own private field, with no validation, formatting or computation, so a reader gets back exactly
 * what a caller assigned. Setters can be called in any order and the last write wins. Unset longs
 * read as 0 and unset strings read as null.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    /// <summary>
    /// Esta classe encapsula as informações necessárias para serem exibidas no ReportViewer do Item 13.2 do relatório de Referência.
    /// </summary>
    public class ViewRelatorioRemuneracaoOrgaoDiretoriaNovo
    {
        /// <summary>
        /// Propriedade da Classe que recebe o numero do registro.
        /// </summary>
        private int _numeroRegistro;
        /// <summary>
        /// This is the only value outside the group and period grid. It is a plain int that
        /// defaults to 0, so a reader cannot tell an unassigned record number from an assigned 0.
        /// </summary>
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }


        // Propriedades do Tipo Orgão Administrador da Diretoria Estatutária
        private long _codigoOrgaoAdministrador_DirEst_Ultimo;
        /// <summary>
        /// Each of the nine field blocks below declares the same nine fields in the same order, and
        /// only the group and period suffix differs. Adding a new value means adding a field to all
        /// nine blocks and writing a matching property for each one, 18 declarations in all.
        /// </summary>
        private string _descricaoOrgaoAdministrador_DirEst_Ultimo;
        /// <summary>
        /// The fiscal-year number is a long, separate from the text label ExSocialUltimo in the
        /// companion literals class. Nothing here links the two, so the caller must keep them
        /// consistent.
        /// </summary>
        private long _numeroExercicioSocial_DirEst_Ultimo;
        /// <summary>
        /// Member counts are kept as strings, not numbers, so the caller formats them before
        /// assignment. This class cannot compare or sum them, and it stores "3" and "3,0"
        /// unchanged.
        /// </summary>
        private string _quantidadeMembros_DirEst_Ultimo;
        /// <summary>
        /// No check ties this count to the total above. Storing "5" here and "3" in
        /// _quantidadeMembros_DirEst_Ultimo is accepted as is.
        /// </summary>
        private string _QtdMembrosRemunerados_DirEst_Ultimo;
        private string _valorMaiorRemuneracao_DirEst_Ultimo;
        private string _valorMenorRemuneracao_DirEst_Ultimo;
        /// <summary>
        /// The average is not derived from the highest and lowest values. For example, after
        /// assigning "100" to the highest and "50" to the lowest, this field stays null until a
        /// caller sets it.
        /// </summary>
        private string _valorMedioRemuneracao_DirEst_Ultimo;
        private string _observacao_DirEst_Ultimo;


        /// <summary>
        /// The _Penult block mirrors the _Ultimo block field for field. Nothing orders the
        /// fiscal-year numbers across periods, so a caller can store a larger number here than in
        /// _numeroExercicioSocial_DirEst_Ultimo.
        /// </summary>
        private long _codigoOrgaoAdministrador_DirEst_Penult;
        private string _descricaoOrgaoAdministrador_DirEst_Penult;
        private long _numeroExercicioSocial_DirEst_Penult;
        private string _quantidadeMembros_DirEst_Penult;
        private string _QtdMembrosRemunerados_DirEst_Penult;
        private string _valorMaiorRemuneracao_DirEst_Penult;
        private string _valorMenorRemuneracao_DirEst_Penult;
        private string _valorMedioRemuneracao_DirEst_Penult;
        private string _observacao_DirEst_Penult;


        /// <summary>
        /// If a group has no data for this period, these fields keep their defaults: 0 for the two
        /// longs and null for the seven strings.
        /// </summary>
        private long _codigoOrgaoAdministrador_DirEst_Antepen;
        private string _descricaoOrgaoAdministrador_DirEst_Antepen;
        private long _numeroExercicioSocial_DirEst_Antepen;
        private string _quantidadeMembros_DirEst_Antepen;
        private string _QtdMembrosRemunerados_DirEst_Antepen;
        private string _valorMaiorRemuneracao_DirEst_Antepen;
        private string _valorMenorRemuneracao_DirEst_Antepen;
        private string _valorMedioRemuneracao_DirEst_Antepen;
        private string _observacao_DirEst_Antepen;

            
        //  Propriedades do Tipo Orgão Administrador do Conselho de Administração
        private long _codigoOrgaoAdministrador_ConsAdm_Ultimo;
        /// <summary>
        /// The ConsAdm blocks use the same nine-field layout as the DirEst blocks, so code that
        /// fills one group can be repeated for another by changing only the suffix.
        /// </summary>
        private string _descricaoOrgaoAdministrador_ConsAdm_Ultimo;
        private long _numeroExercicioSocial_ConsAdm_Ultimo;
        private string _quantidadeMembros_ConsAdm_Ultimo;
        private string _QtdMembrosRemunerados_ConsAdm_Ultimo;
        private string _valorMaiorRemuneracao_ConsAdm_Ultimo;
        private string _valorMenorRemuneracao_ConsAdm_Ultimo;
        private string _valorMedioRemuneracao_ConsAdm_Ultimo;
        private string _observacao_ConsAdm_Ultimo;


        /// <summary>
        /// Values of different groups are fully independent. Writing a ConsAdm field never touches
        /// the DirEst or ConsFisc field with the same period suffix.
        /// </summary>
        private long _codigoOrgaoAdministrador_ConsAdm_Penult;
        private string _descricaoOrgaoAdministrador_ConsAdm_Penult;
        private long _numeroExercicioSocial_ConsAdm_Penult;
        private string _quantidadeMembros_ConsAdm_Penult;
        private string _QtdMembrosRemunerados_ConsAdm_Penult;
        private string _valorMaiorRemuneracao_ConsAdm_Penult;
        private string _valorMenorRemuneracao_ConsAdm_Penult;
        private string _valorMedioRemuneracao_ConsAdm_Penult;
        private string _observacao_ConsAdm_Penult;


        /// <summary>
        /// A code of 0 here is indistinguishable from a code that was never set, because long
        /// fields start at 0.
        /// </summary>
        private long _codigoOrgaoAdministrador_ConsAdm_Antepen;
        private string _descricaoOrgaoAdministrador_ConsAdm_Antepen;
        private long _numeroExercicioSocial_ConsAdm_Antepen;
        private string _quantidadeMembros_ConsAdm_Antepen;
        private string _QtdMembrosRemunerados_ConsAdm_Antepen;
        private string _valorMaiorRemuneracao_ConsAdm_Antepen;
        private string _valorMenorRemuneracao_ConsAdm_Antepen;
        private string _valorMedioRemuneracao_ConsAdm_Antepen;
        private string _observacao_ConsAdm_Antepen;


        //  Propriedades do Tipo Orgão Administrador do Conselho Fiscal
        private long _codigoOrgaoAdministrador_ConsFisc_Ultimo;
        /// <summary>
        /// The ConsFisc blocks close the grid with the same nine fields per period as the other two
        /// groups.
        /// </summary>
        private string _descricaoOrgaoAdministrador_ConsFisc_Ultimo;
        private long _numeroExercicioSocial_ConsFisc_Ultimo;
        private string _quantidadeMembros_ConsFisc_Ultimo;
        private string _QtdMembrosRemunerados_ConsFisc_Ultimo;
        private string _valorMaiorRemuneracao_ConsFisc_Ultimo;
        private string _valorMenorRemuneracao_ConsFisc_Ultimo;
        private string _valorMedioRemuneracao_ConsFisc_Ultimo;
        private string _observacao_ConsFisc_Ultimo;

        
        /// <summary>
        /// As in the other groups, the member counts and amounts in this block are strings, so an
        /// empty string and null remain distinct values.
        /// </summary>
        private long _codigoOrgaoAdministrador_ConsFisc_Penult;
        private string _descricaoOrgaoAdministrador_ConsFisc_Penult;
        private long _numeroExercicioSocial_ConsFisc_Penult;
        private string _quantidadeMembros_ConsFisc_Penult;
        private string _QtdMembrosRemunerados_ConsFisc_Penult;
        private string _valorMaiorRemuneracao_ConsFisc_Penult;
        private string _valorMenorRemuneracao_ConsFisc_Penult;
        private string _valorMedioRemuneracao_ConsFisc_Penult;
        private string _observacao_ConsFisc_Penult;


        /// <summary>
        /// The last block of fields. Its properties, at the end of the class, follow the same
        /// pass-through pattern as all the others.
        /// </summary>
        private long _codigoOrgaoAdministrador_ConsFisc_Antepen;
        private string _descricaoOrgaoAdministrador_ConsFisc_Antepen;
        private long _numeroExercicioSocial_ConsFisc_Antepen;
        private string _quantidadeMembros_ConsFisc_Antepen;
        private string _QtdMembrosRemunerados_ConsFisc_Antepen;
        private string _valorMaiorRemuneracao_ConsFisc_Antepen;
        private string _valorMenorRemuneracao_ConsFisc_Antepen;
        private string _valorMedioRemuneracao_ConsFisc_Antepen;
        private string _observacao_ConsFisc_Antepen;


        #region Propriedades do tipo Orgao Administrador Diretoria Estatutaria
        /// <summary>
        /// The getter and setter read and write the backing field directly. The same pattern holds
        /// for every property in the three regions below, so no property has side effects on
        /// another.
        /// </summary>
        public long CodigoOrgaoAdministrador_DirEst_Ultimo
        {
            get { return _codigoOrgaoAdministrador_DirEst_Ultimo; }
            set { _codigoOrgaoAdministrador_DirEst_Ultimo = value; }
        }
        /// <summary>
        /// The description is held separately from the code. Setting the code does not look up or
        /// change the description, so the two can disagree.
        /// </summary>
        public string DescricaoOrgaoAdministrador_DirEst_Ultimo
        {
            get { return _descricaoOrgaoAdministrador_DirEst_Ultimo; }
            set { _descricaoOrgaoAdministrador_DirEst_Ultimo = value; }
        }
        /// <summary>
        /// This is a plain long with no range check, so negative or zero fiscal-year numbers are
        /// stored as given.
        /// </summary>
        public long NumeroExercicioSocial_DirEst_Ultimo
        {
            get { return _numeroExercicioSocial_DirEst_Ultimo; }
            set { _numeroExercicioSocial_DirEst_Ultimo = value; }
        }
        public string QuantidadeMembros_DirEst_Ultimo
        {
            get { return _quantidadeMembros_DirEst_Ultimo; }
            set { _quantidadeMembros_DirEst_Ultimo = value; }
        }
        public string QtdMembrosRemunerados_DirEst_Ultimo
        {
            get { return _QtdMembrosRemunerados_DirEst_Ultimo; }
            set { _QtdMembrosRemunerados_DirEst_Ultimo = value; }
        }
        /// <summary>
        /// The amount is stored as text, so currency symbols, separators and scale are whatever the
        /// caller put in. The companion literals class holds the Moeda and EscalaQuantidade labels
        /// separately.
        /// </summary>
        public string ValorMaiorRemuneracao_DirEst_Ultimo
        {
            get { return _valorMaiorRemuneracao_DirEst_Ultimo; }
            set { _valorMaiorRemuneracao_DirEst_Ultimo = value; }
        }
        public string ValorMenorRemuneracao_DirEst_Ultimo
        {
            get { return _valorMenorRemuneracao_DirEst_Ultimo; }
            set { _valorMenorRemuneracao_DirEst_Ultimo = value; }
        }
        /// <summary>
        /// The average is returned as stored. No getter computes it from
        /// ValorMaiorRemuneracao_DirEst_Ultimo or ValorMenorRemuneracao_DirEst_Ultimo.
        /// </summary>
        public string ValorMedioRemuneracao_DirEst_Ultimo
        {
            get { return _valorMedioRemuneracao_DirEst_Ultimo; }
            set { _valorMedioRemuneracao_DirEst_Ultimo = value; }
        }
        /// <summary>
        /// Free-text note. The setter stores the value as given, so null, an empty string and
        /// whitespace each come back unchanged.
        /// </summary>
        public string Observacao_DirEst_Ultimo
        {
            get { return _observacao_DirEst_Ultimo; }
            set { _observacao_DirEst_Ultimo = value; }
        }



        /// <summary>
        /// The _Penult properties return their own fields only. Reading them never falls back to
        /// the _Ultimo values when they are unset.
        /// </summary>
        public long CodigoOrgaoAdministrador_DirEst_Penult
        {
            get { return _codigoOrgaoAdministrador_DirEst_Penult; }
            set { _codigoOrgaoAdministrador_DirEst_Penult = value; }
        }
        public string DescricaoOrgaoAdministrador_DirEst_Penult
        {
            get { return _descricaoOrgaoAdministrador_DirEst_Penult; }
            set { _descricaoOrgaoAdministrador_DirEst_Penult = value; }
        }
        public long NumeroExercicioSocial_DirEst_Penult
        {
            get { return _numeroExercicioSocial_DirEst_Penult; }
            set { _numeroExercicioSocial_DirEst_Penult = value; }
        }
        /// <summary>
        /// No check ties this text count to the number of remunerated members below, as in every
        /// period.
        /// </summary>
        public string QuantidadeMembros_DirEst_Penult
        {
            get { return _quantidadeMembros_DirEst_Penult; }
            set { _quantidadeMembros_DirEst_Penult = value; }
        }
        public string QtdMembrosRemunerados_DirEst_Penult
        {
            get { return _QtdMembrosRemunerados_DirEst_Penult; }
            set { _QtdMembrosRemunerados_DirEst_Penult = value; }
        }
        public string ValorMaiorRemuneracao_DirEst_Penult
        {
            get { return _valorMaiorRemuneracao_DirEst_Penult; }
            set { _valorMaiorRemuneracao_DirEst_Penult = value; }
        }
        public string ValorMenorRemuneracao_DirEst_Penult
        {
            get { return _valorMenorRemuneracao_DirEst_Penult; }
            set { _valorMenorRemuneracao_DirEst_Penult = value; }
        }
        public string ValorMedioRemuneracao_DirEst_Penult
        {
            get { return _valorMedioRemuneracao_DirEst_Penult; }
            set { _valorMedioRemuneracao_DirEst_Penult = value; }
        }
        public string Observacao_DirEst_Penult
        {
            get { return _observacao_DirEst_Penult; }
            set { _observacao_DirEst_Penult = value; }
        }


       
        /// <summary>
        /// The _Antepen properties complete the DirEst region. Each one maps one to one onto the
        /// field with the same name and a leading underscore.
        /// </summary>
        public long CodigoOrgaoAdministrador_DirEst_Antepen
        {
            get { return _codigoOrgaoAdministrador_DirEst_Antepen; }
            set { _codigoOrgaoAdministrador_DirEst_Antepen = value; }
        }
        public string DescricaoOrgaoAdministrador_DirEst_Antepen
        {
            get { return _descricaoOrgaoAdministrador_DirEst_Antepen; }
            set { _descricaoOrgaoAdministrador_DirEst_Antepen = value; }
        }
        public long NumeroExercicioSocial_DirEst_Antepen
        {
            get { return _numeroExercicioSocial_DirEst_Antepen; }
            set { _numeroExercicioSocial_DirEst_Antepen = value; }
        }
        public string QuantidadeMembros_DirEst_Antepen
        {
            get { return _quantidadeMembros_DirEst_Antepen; }
            set { _quantidadeMembros_DirEst_Antepen = value; }
        }
        public string QtdMembrosRemunerados_DirEst_Antepen
        {
            get { return _QtdMembrosRemunerados_DirEst_Antepen; }
            set { _QtdMembrosRemunerados_DirEst_Antepen = value; }
        }
        public string ValorMaiorRemuneracao_DirEst_Antepen
        {
            get { return _valorMaiorRemuneracao_DirEst_Antepen; }
            set { _valorMaiorRemuneracao_DirEst_Antepen = value; }
        }
        public string ValorMenorRemuneracao_DirEst_Antepen
        {
            get { return _valorMenorRemuneracao_DirEst_Antepen; }
            set { _valorMenorRemuneracao_DirEst_Antepen = value; }
        }
        /// <summary>
        /// As with the other periods, nothing checks that the average lies between the lowest and
        /// highest values, since all three are strings.
        /// </summary>
        public string ValorMedioRemuneracao_DirEst_Antepen
        {
            get { return _valorMedioRemuneracao_DirEst_Antepen; }
            set { _valorMedioRemuneracao_DirEst_Antepen = value; }
        }
        public string Observacao_DirEst_Antepen
        {
            get { return _observacao_DirEst_Antepen; }
            set { _observacao_DirEst_Antepen = value; }
        }
        #endregion
             

        #region Propriedades do tipo Orgao Administrador Conselho de Administração
        /// <summary>
        /// The ConsAdm region repeats the DirEst property set with a different suffix. Renaming one
        /// property here changes only that group's public name, not its counterparts in the other
        /// groups.
        /// </summary>
        public long CodigoOrgaoAdministrador_ConsAdm_Ultimo
        {
            get { return _codigoOrgaoAdministrador_ConsAdm_Ultimo; }
            set { _codigoOrgaoAdministrador_ConsAdm_Ultimo = value; }
        }
        public string DescricaoOrgaoAdministrador_ConsAdm_Ultimo
        {
            get { return _descricaoOrgaoAdministrador_ConsAdm_Ultimo; }
            set { _descricaoOrgaoAdministrador_ConsAdm_Ultimo = value; }
        }
        public long NumeroExercicioSocial_ConsAdm_Ultimo
        {
            get { return _numeroExercicioSocial_ConsAdm_Ultimo; }
            set { _numeroExercicioSocial_ConsAdm_Ultimo = value; }
        }
        public string QuantidadeMembros_ConsAdm_Ultimo
        {
            get { return _quantidadeMembros_ConsAdm_Ultimo; }
            set { _quantidadeMembros_ConsAdm_Ultimo = value; }
        }
        public string QtdMembrosRemunerados_ConsAdm_Ultimo
        {
            get { return _QtdMembrosRemunerados_ConsAdm_Ultimo; }
            set { _QtdMembrosRemunerados_ConsAdm_Ultimo = value; }
        }
        public string ValorMaiorRemuneracao_ConsAdm_Ultimo
        {
            get { return _valorMaiorRemuneracao_ConsAdm_Ultimo; }
            set { _valorMaiorRemuneracao_ConsAdm_Ultimo = value; }
        }
        public string ValorMenorRemuneracao_ConsAdm_Ultimo
        {
            get { return _valorMenorRemuneracao_ConsAdm_Ultimo; }
            set { _valorMenorRemuneracao_ConsAdm_Ultimo = value; }
        }
        /// <summary>
        /// The average for this group and period is caller-supplied text and is not derived from
        /// the other two amounts.
        /// </summary>
        public string ValorMedioRemuneracao_ConsAdm_Ultimo
        {
            get { return _valorMedioRemuneracao_ConsAdm_Ultimo; }
            set { _valorMedioRemuneracao_ConsAdm_Ultimo = value; }
        }
        public string Observacao_ConsAdm_Ultimo
        {
            get { return _observacao_ConsAdm_Ultimo; }
            set { _observacao_ConsAdm_Ultimo = value; }
        }


        
        /// <summary>
        /// The _Penult properties of ConsAdm read and write their own fields only, with no link to
        /// the _Ultimo or _Antepen values.
        /// </summary>
        public long CodigoOrgaoAdministrador_ConsAdm_Penult
        {
            get { return _codigoOrgaoAdministrador_ConsAdm_Penult; }
            set { _codigoOrgaoAdministrador_ConsAdm_Penult = value; }
        }
        public string DescricaoOrgaoAdministrador_ConsAdm_Penult
        {
            get { return _descricaoOrgaoAdministrador_ConsAdm_Penult; }
            set { _descricaoOrgaoAdministrador_ConsAdm_Penult = value; }
        }
        public long NumeroExercicioSocial_ConsAdm_Penult
        {
            get { return _numeroExercicioSocial_ConsAdm_Penult; }
            set { _numeroExercicioSocial_ConsAdm_Penult = value; }
        }
        public string QuantidadeMembros_ConsAdm_Penult
        {
            get { return _quantidadeMembros_ConsAdm_Penult; }
            set { _quantidadeMembros_ConsAdm_Penult = value; }
        }
        public string QtdMembrosRemunerados_ConsAdm_Penult
        {
            get { return _QtdMembrosRemunerados_ConsAdm_Penult; }
            set { _QtdMembrosRemunerados_ConsAdm_Penult = value; }
        }
        public string ValorMaiorRemuneracao_ConsAdm_Penult
        {
            get { return _valorMaiorRemuneracao_ConsAdm_Penult; }
            set { _valorMaiorRemuneracao_ConsAdm_Penult = value; }
        }
        public string ValorMenorRemuneracao_ConsAdm_Penult
        {
            get { return _valorMenorRemuneracao_ConsAdm_Penult; }
            set { _valorMenorRemuneracao_ConsAdm_Penult = value; }
        }
        public string ValorMedioRemuneracao_ConsAdm_Penult
        {
            get { return _valorMedioRemuneracao_ConsAdm_Penult; }
            set { _valorMedioRemuneracao_ConsAdm_Penult = value; }
        }
        public string Observacao_ConsAdm_Penult
        {
            get { return _observacao_ConsAdm_Penult; }
            set { _observacao_ConsAdm_Penult = value; }
        }

        
        /// <summary>
        /// The _Antepen properties of ConsAdm close that region. Unset values read as 0 or null, as
        /// elsewhere in the class.
        /// </summary>
        public long CodigoOrgaoAdministrador_ConsAdm_Antepen
        {
            get { return _codigoOrgaoAdministrador_ConsAdm_Antepen; }
            set { _codigoOrgaoAdministrador_ConsAdm_Antepen = value; }
        }
        public string DescricaoOrgaoAdministrador_ConsAdm_Antepen
        {
            get { return _descricaoOrgaoAdministrador_ConsAdm_Antepen; }
            set { _descricaoOrgaoAdministrador_ConsAdm_Antepen = value; }
        }
        public long NumeroExercicioSocial_ConsAdm_Antepen
        {
            get { return _numeroExercicioSocial_ConsAdm_Antepen; }
            set { _numeroExercicioSocial_ConsAdm_Antepen = value; }
        }
        public string QuantidadeMembros_ConsAdm_Antepen
        {
            get { return _quantidadeMembros_ConsAdm_Antepen; }
            set { _quantidadeMembros_ConsAdm_Antepen = value; }
        }
        public string QtdMembrosRemunerados_ConsAdm_Antepen
        {
            get { return _QtdMembrosRemunerados_ConsAdm_Antepen; }
            set { _QtdMembrosRemunerados_ConsAdm_Antepen = value; }
        }
        public string ValorMaiorRemuneracao_ConsAdm_Antepen
        {
            get { return _valorMaiorRemuneracao_ConsAdm_Antepen; }
            set { _valorMaiorRemuneracao_ConsAdm_Antepen = value; }
        }
        public string ValorMenorRemuneracao_ConsAdm_Antepen
        {
            get { return _valorMenorRemuneracao_ConsAdm_Antepen; }
            set { _valorMenorRemuneracao_ConsAdm_Antepen = value; }
        }
        public string ValorMedioRemuneracao_ConsAdm_Antepen
        {
            get { return _valorMedioRemuneracao_ConsAdm_Antepen; }
            set { _valorMedioRemuneracao_ConsAdm_Antepen = value; }
        }
        public string Observacao_ConsAdm_Antepen
        {
            get { return _observacao_ConsAdm_Antepen; }
            set { _observacao_ConsAdm_Antepen = value; }
        }
        #endregion




        #region Propriedades do Tipo Orgao Administrador Conselho Fiscal
        /// <summary>
        /// The ConsFisc region uses the same nine properties per period as the other groups, in the
        /// same order.
        /// </summary>
        public long CodigoOrgaoAdministrador_ConsFisc_Ultimo
        {
            get { return _codigoOrgaoAdministrador_ConsFisc_Ultimo; }
            set { _codigoOrgaoAdministrador_ConsFisc_Ultimo = value; }
        }
        public string DescricaoOrgaoAdministrador_ConsFisc_Ultimo
        {
            get { return _descricaoOrgaoAdministrador_ConsFisc_Ultimo; }
            set { _descricaoOrgaoAdministrador_ConsFisc_Ultimo = value; }
        }
        public long NumeroExercicioSocial_ConsFisc_Ultimo
        {
            get { return _numeroExercicioSocial_ConsFisc_Ultimo; }
            set { _numeroExercicioSocial_ConsFisc_Ultimo = value; }
        }
        /// <summary>
        /// This member count is text, so zero members can arrive as "0", as an empty string or as
        /// null, depending on what the caller assigns.
        /// </summary>
        public string QuantidadeMembros_ConsFisc_Ultimo
        {
            get { return _quantidadeMembros_ConsFisc_Ultimo; }
            set { _quantidadeMembros_ConsFisc_Ultimo = value; }
        }
        public string QtdMembrosRemunerados_ConsFisc_Ultimo
        {
            get { return _QtdMembrosRemunerados_ConsFisc_Ultimo; }
            set { _QtdMembrosRemunerados_ConsFisc_Ultimo = value; }
        }
        public string ValorMaiorRemuneracao_ConsFisc_Ultimo
        {
            get { return _valorMaiorRemuneracao_ConsFisc_Ultimo; }
            set { _valorMaiorRemuneracao_ConsFisc_Ultimo = value; }
        }
        public string ValorMenorRemuneracao_ConsFisc_Ultimo
        {
            get { return _valorMenorRemuneracao_ConsFisc_Ultimo; }
            set { _valorMenorRemuneracao_ConsFisc_Ultimo = value; }
        }
        public string ValorMedioRemuneracao_ConsFisc_Ultimo
        {
            get { return _valorMedioRemuneracao_ConsFisc_Ultimo; }
            set { _valorMedioRemuneracao_ConsFisc_Ultimo = value; }
        }
        public string Observacao_ConsFisc_Ultimo
        {
            get { return _observacao_ConsFisc_Ultimo; }
            set { _observacao_ConsFisc_Ultimo = value; }
        }

        

        /// <summary>
        /// The _Penult properties of ConsFisc are independent of the same-period properties of the
        /// DirEst and ConsAdm groups.
        /// </summary>
        public long CodigoOrgaoAdministrador_ConsFisc_Penult
        {
            get { return _codigoOrgaoAdministrador_ConsFisc_Penult; }
            set { _codigoOrgaoAdministrador_ConsFisc_Penult = value; }
        }
        public string DescricaoOrgaoAdministrador_ConsFisc_Penult
        {
            get { return _descricaoOrgaoAdministrador_ConsFisc_Penult; }
            set { _descricaoOrgaoAdministrador_ConsFisc_Penult = value; }
        }
        public long NumeroExercicioSocial_ConsFisc_Penult
        {
            get { return _numeroExercicioSocial_ConsFisc_Penult; }
            set { _numeroExercicioSocial_ConsFisc_Penult = value; }
        }
        public string QuantidadeMembros_ConsFisc_Penult
        {
            get { return _quantidadeMembros_ConsFisc_Penult; }
            set { _quantidadeMembros_ConsFisc_Penult = value; }
        }
        public string QtdMembrosRemunerados_ConsFisc_Penult
        {
            get { return _QtdMembrosRemunerados_ConsFisc_Penult; }
            set { _QtdMembrosRemunerados_ConsFisc_Penult = value; }
        }
        public string ValorMaiorRemuneracao_ConsFisc_Penult
        {
            get { return _valorMaiorRemuneracao_ConsFisc_Penult; }
            set { _valorMaiorRemuneracao_ConsFisc_Penult = value; }
        }
        public string ValorMenorRemuneracao_ConsFisc_Penult
        {
            get { return _valorMenorRemuneracao_ConsFisc_Penult; }
            set { _valorMenorRemuneracao_ConsFisc_Penult = value; }
        }
        public string ValorMedioRemuneracao_ConsFisc_Penult
        {
            get { return _valorMedioRemuneracao_ConsFisc_Penult; }
            set { _valorMedioRemuneracao_ConsFisc_Penult = value; }
        }
        public string Observacao_ConsFisc_Penult
        {
            get { return _observacao_ConsFisc_Penult; }
            set { _observacao_ConsFisc_Penult = value; }
        }

        
        /// <summary>
        /// The _Antepen properties of ConsFisc end the grid. All nine here follow the same
        /// pass-through getter and setter pattern.
        /// </summary>
        public long CodigoOrgaoAdministrador_ConsFisc_Antepen
        {
            get { return _codigoOrgaoAdministrador_ConsFisc_Antepen; }
            set { _codigoOrgaoAdministrador_ConsFisc_Antepen = value; }
        }
        public string DescricaoOrgaoAdministrador_ConsFisc_Antepen
        {
            get { return _descricaoOrgaoAdministrador_ConsFisc_Antepen; }
            set { _descricaoOrgaoAdministrador_ConsFisc_Antepen = value; }
        }
        public long NumeroExercicioSocial_ConsFisc_Antepen
        {
            get { return _numeroExercicioSocial_ConsFisc_Antepen; }
            set { _numeroExercicioSocial_ConsFisc_Antepen = value; }
        }
        public string QuantidadeMembros_ConsFisc_Antepen
        {
            get { return _quantidadeMembros_ConsFisc_Antepen; }
            set { _quantidadeMembros_ConsFisc_Antepen = value; }
        }
        public string QtdMembrosRemunerados_ConsFisc_Antepen
        {
            get { return _QtdMembrosRemunerados_ConsFisc_Antepen; }
            set { _QtdMembrosRemunerados_ConsFisc_Antepen = value; }
        }
        public string ValorMaiorRemuneracao_ConsFisc_Antepen
        {
            get { return _valorMaiorRemuneracao_ConsFisc_Antepen; }
            set { _valorMaiorRemuneracao_ConsFisc_Antepen = value; }
        }
        public string ValorMenorRemuneracao_ConsFisc_Antepen
        {
            get { return _valorMenorRemuneracao_ConsFisc_Antepen; }
            set { _valorMenorRemuneracao_ConsFisc_Antepen = value; }
        }
        public string ValorMedioRemuneracao_ConsFisc_Antepen
        {
            get { return _valorMedioRemuneracao_ConsFisc_Antepen; }
            set { _valorMedioRemuneracao_ConsFisc_Antepen = value; }
        }
        /// <summary>
        /// The last note property. As with every note in the class, its value is returned exactly
        /// as stored.
        /// </summary>
        public string Observacao_ConsFisc_Antepen
        {
            get { return _observacao_ConsFisc_Antepen; }
            set { _observacao_ConsFisc_Antepen = value; }
        }
        #endregion
    }
}
