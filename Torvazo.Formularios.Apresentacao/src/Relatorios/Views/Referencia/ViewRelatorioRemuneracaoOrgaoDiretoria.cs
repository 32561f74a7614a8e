/*
 * Holds one report row of remuneration figures for three administrative bodies over three fiscal
 * years, as a flat record. It has nine groups of eight fields each plus a row number, 73 fields in
 * all. Every field sits behind a public get/set pair with no logic, so a value is returned exactly
 * as it was assigned and nothing is checked, parsed or derived here. Each group is named by a body
 * suffix (DirEst, ConsAdm, ConsFisc) and a year suffix (Ultimo, Penult, Antepen), and every group
 * repeats the same eight members in the same order. Code and fiscal-year number are Int64, while
 * counts, amounts and notes are String, so any numeric formatting of those happens outside this
 * class. No call order is required: any property can be set or read at any time.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
  /// <summary>
  /// Resumo das informações de remunerações dos órgãos de administração da Companhia.
  /// </summary>
  public class ViewRelatorioRemuneracaoOrgaoDiretoria
  {
    /// <summary>
    /// Row number is the only Int32 and stands apart from the nine groups. Nothing here keeps it
    /// unique across instances or ties it to any sequence.
    /// </summary>
    private Int32 _numeroRegistro;

    /// <summary>
    /// Each group opens with its body code as Int64. An unset group reads 0 here, so a reader
    /// cannot tell a group that was never filled from one whose code was set to 0.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_DirEst_Ultimo;
    private String _descricaoOrgaoAdministrador_DirEst_Ultimo;
    /// <summary>
    /// The fiscal-year number is stored per group, not once per year suffix. The three Ultimo
    /// groups can therefore carry different numbers, and nothing keeps Ultimo, Penult and Antepen
    /// in any order.
    /// </summary>
    private Int64 _numeroExercicioSocial_DirEst_Ultimo;
    /// <summary>
    /// Member count is held as text, so a value such as "3,50" or an empty string is kept as given.
    /// Any arithmetic on it requires parsing first.
    /// </summary>
    private String _quantidadeMembros_DirEst_Ultimo;
    /// <summary>
    /// The largest, smallest and average amounts are independent strings. Nothing checks that the
    /// largest is at least the smallest or that the average lies between them: "100" as largest and
    /// "200" as smallest would be kept unchanged.
    /// </summary>
    private String _valorMaiorRemuneracao_DirEst_Ultimo;
    private String _valorMenorRemuneracao_DirEst_Ultimo;
    private String _valorMedioRemuneracao_DirEst_Ultimo;
    /// <summary>
    /// The note closes every group. Like the other String fields it is null until assigned, so code
    /// that concatenates it or reads its length must handle null.
    /// </summary>
    private String _observacao_DirEst_Ultimo;

    /// <summary>
    /// The Penult group repeats the Ultimo layout field for field. Adding a member to one group
    /// means adding it to all nine to keep the groups interchangeable by suffix.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_DirEst_Penult;
    private String _descricaoOrgaoAdministrador_DirEst_Penult;
    private Int64 _numeroExercicioSocial_DirEst_Penult;
    private String _quantidadeMembros_DirEst_Penult;
    private String _valorMaiorRemuneracao_DirEst_Penult;
    private String _valorMenorRemuneracao_DirEst_Penult;
    private String _valorMedioRemuneracao_DirEst_Penult;
    private String _observacao_DirEst_Penult;

    /// <summary>
    /// The Antepen group completes the three years for this body suffix, giving 24 fields across
    /// the three groups.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_DirEst_Antepen;
    private String _descricaoOrgaoAdministrador_DirEst_Antepen;
    private Int64 _numeroExercicioSocial_DirEst_Antepen;
    private String _quantidadeMembros_DirEst_Antepen;
    private String _valorMaiorRemuneracao_DirEst_Antepen;
    private String _valorMenorRemuneracao_DirEst_Antepen;
    private String _valorMedioRemuneracao_DirEst_Antepen;
    private String _observacao_DirEst_Antepen;

    /// <summary>
    /// The ConsAdm groups follow the same eight-field pattern with their own backing fields. A
    /// value written to a DirEst field never shows up in the matching ConsAdm field.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_ConsAdm_Ultimo;
    private String _descricaoOrgaoAdministrador_ConsAdm_Ultimo;
    private Int64 _numeroExercicioSocial_ConsAdm_Ultimo;
    private String _quantidadeMembros_ConsAdm_Ultimo;
    private String _valorMaiorRemuneracao_ConsAdm_Ultimo;
    private String _valorMenorRemuneracao_ConsAdm_Ultimo;
    private String _valorMedioRemuneracao_ConsAdm_Ultimo;
    private String _observacao_ConsAdm_Ultimo;

    /// <summary>
    /// The second ConsAdm year group has the same defaults as the others: 0 for its two Int64
    /// fields and null for its six strings.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_ConsAdm_Penult;
    private String _descricaoOrgaoAdministrador_ConsAdm_Penult;
    private Int64 _numeroExercicioSocial_ConsAdm_Penult;
    private String _quantidadeMembros_ConsAdm_Penult;
    private String _valorMaiorRemuneracao_ConsAdm_Penult;
    private String _valorMenorRemuneracao_ConsAdm_Penult;
    private String _valorMedioRemuneracao_ConsAdm_Penult;
    private String _observacao_ConsAdm_Penult;

    /// <summary>
    /// In the third ConsAdm group, code and year are again Int64. Parsing text into them, for
    /// example "2021", must happen before assignment, because the setters take only Int64.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_ConsAdm_Antepen;
    private String _descricaoOrgaoAdministrador_ConsAdm_Antepen;
    private Int64 _numeroExercicioSocial_ConsAdm_Antepen;
    private String _quantidadeMembros_ConsAdm_Antepen;
    private String _valorMaiorRemuneracao_ConsAdm_Antepen;
    private String _valorMenorRemuneracao_ConsAdm_Antepen;
    private String _valorMedioRemuneracao_ConsAdm_Antepen;
    private String _observacao_ConsAdm_Antepen;

    /// <summary>
    /// The ConsFisc groups are the last three of the nine. With them the record reaches 72 group
    /// fields plus the row number.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_ConsFisc_Ultimo;
    private String _descricaoOrgaoAdministrador_ConsFisc_Ultimo;
    private Int64 _numeroExercicioSocial_ConsFisc_Ultimo;
    private String _quantidadeMembros_ConsFisc_Ultimo;
    private String _valorMaiorRemuneracao_ConsFisc_Ultimo;
    private String _valorMenorRemuneracao_ConsFisc_Ultimo;
    private String _valorMedioRemuneracao_ConsFisc_Ultimo;
    private String _observacao_ConsFisc_Ultimo;

    /// <summary>
    /// The second ConsFisc group can be left entirely unset. Every read then returns the default
    /// value and no exception is raised.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_ConsFisc_Penult;
    private String _descricaoOrgaoAdministrador_ConsFisc_Penult;
    private Int64 _numeroExercicioSocial_ConsFisc_Penult;
    private String _quantidadeMembros_ConsFisc_Penult;
    private String _valorMaiorRemuneracao_ConsFisc_Penult;
    private String _valorMenorRemuneracao_ConsFisc_Penult;
    private String _valorMedioRemuneracao_ConsFisc_Penult;
    private String _observacao_ConsFisc_Penult;

    /// <summary>
    /// The fields of this final group, like all the others, have no initializer, so nothing is
    /// filled in when an instance is created.
    /// </summary>
    private Int64 _codigoOrgaoAdministrador_ConsFisc_Antepen;
    private String _descricaoOrgaoAdministrador_ConsFisc_Antepen;
    private Int64 _numeroExercicioSocial_ConsFisc_Antepen;
    private String _quantidadeMembros_ConsFisc_Antepen;
    private String _valorMaiorRemuneracao_ConsFisc_Antepen;
    private String _valorMenorRemuneracao_ConsFisc_Antepen;
    private String _valorMedioRemuneracao_ConsFisc_Antepen;
    private String _observacao_ConsFisc_Antepen;

    /// <summary>
    /// Plain pass-through: any Int32, including zero or a negative value, is accepted and returned
    /// unchanged.
    /// </summary>
    public Int32 NumeroRegistro
    {
      get { return _numeroRegistro; }
      set { _numeroRegistro = value; }
    }

    /// <summary>
    /// Property order mirrors field order, and each property touches only the field with the
    /// identical suffix. Renaming a suffix means changing both the field and its property.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_DirEst_Ultimo
    {
      get { return _codigoOrgaoAdministrador_DirEst_Ultimo; }
      set { _codigoOrgaoAdministrador_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// The description is stored separately from the code, so the two can disagree. Setting the
    /// code never updates this text, and setting the text never updates the code.
    /// </summary>
    public String DescricaoOrgaoAdministrador_DirEst_Ultimo
    {
      get { return _descricaoOrgaoAdministrador_DirEst_Ultimo; }
      set { _descricaoOrgaoAdministrador_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// The getter returns the stored Int64, so a group that was never filled yields 0 rather than
    /// an empty value.
    /// </summary>
    public Int64 NumeroExercicioSocial_DirEst_Ultimo
    {
      get { return _numeroExercicioSocial_DirEst_Ultimo; }
      set { _numeroExercicioSocial_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// Returns the count text as stored. Callers that need a number must parse it and handle null,
    /// empty or non-numeric text themselves.
    /// </summary>
    public String QuantidadeMembros_DirEst_Ultimo
    {
      get { return _quantidadeMembros_DirEst_Ultimo; }
      set { _quantidadeMembros_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// The setter accepts any string, including one with currency symbols or thousands separators,
    /// and the getter hands it back with no normalisation.
    /// </summary>
    public String ValorMaiorRemuneracao_DirEst_Ultimo
    {
      get { return _valorMaiorRemuneracao_DirEst_Ultimo; }
      set { _valorMaiorRemuneracao_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// The smallest amount is read and written on its own, and it is never recomputed from the
    /// largest or the average.
    /// </summary>
    public String ValorMenorRemuneracao_DirEst_Ultimo
    {
      get { return _valorMenorRemuneracao_DirEst_Ultimo; }
      set { _valorMenorRemuneracao_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// The average is not derived from the largest and smallest amounts: setting those two leaves
    /// this value at whatever it held before, null by default.
    /// </summary>
    public String ValorMedioRemuneracao_DirEst_Ultimo
    {
      get { return _valorMedioRemuneracao_DirEst_Ultimo; }
      set { _valorMedioRemuneracao_DirEst_Ultimo = value; }
    }
    /// <summary>
    /// The note for the DirEst Ultimo group. Assigning null is allowed and simply stores null.
    /// </summary>
    public String Observacao_DirEst_Ultimo
    {
      get { return _observacao_DirEst_Ultimo; }
      set { _observacao_DirEst_Ultimo = value; }
    }

    /// <summary>
    /// The Penult properties mirror the Ultimo ones one to one. Copying a year's figures from one
    /// group to another means assigning all eight properties.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_DirEst_Penult
    {
      get { return _codigoOrgaoAdministrador_DirEst_Penult; }
      set { _codigoOrgaoAdministrador_DirEst_Penult = value; }
    }
    public String DescricaoOrgaoAdministrador_DirEst_Penult
    {
      get { return _descricaoOrgaoAdministrador_DirEst_Penult; }
      set { _descricaoOrgaoAdministrador_DirEst_Penult = value; }
    }
    public Int64 NumeroExercicioSocial_DirEst_Penult
    {
      get { return _numeroExercicioSocial_DirEst_Penult; }
      set { _numeroExercicioSocial_DirEst_Penult = value; }
    }
    public String QuantidadeMembros_DirEst_Penult
    {
      get { return _quantidadeMembros_DirEst_Penult; }
      set { _quantidadeMembros_DirEst_Penult = value; }
    }
    public String ValorMaiorRemuneracao_DirEst_Penult
    {
      get { return _valorMaiorRemuneracao_DirEst_Penult; }
      set { _valorMaiorRemuneracao_DirEst_Penult = value; }
    }
    public String ValorMenorRemuneracao_DirEst_Penult
    {
      get { return _valorMenorRemuneracao_DirEst_Penult; }
      set { _valorMenorRemuneracao_DirEst_Penult = value; }
    }
    public String ValorMedioRemuneracao_DirEst_Penult
    {
      get { return _valorMedioRemuneracao_DirEst_Penult; }
      set { _valorMedioRemuneracao_DirEst_Penult = value; }
    }
    public String Observacao_DirEst_Penult
    {
      get { return _observacao_DirEst_Penult; }
      set { _observacao_DirEst_Penult = value; }
    }

    /// <summary>
    /// The Antepen properties close the DirEst block. Each of the 24 DirEst properties maps to a
    /// distinct field, so there are no shared writes.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_DirEst_Antepen
    {
      get { return _codigoOrgaoAdministrador_DirEst_Antepen; }
      set { _codigoOrgaoAdministrador_DirEst_Antepen = value; }
    }
    public String DescricaoOrgaoAdministrador_DirEst_Antepen
    {
      get { return _descricaoOrgaoAdministrador_DirEst_Antepen; }
      set { _descricaoOrgaoAdministrador_DirEst_Antepen = value; }
    }
    public Int64 NumeroExercicioSocial_DirEst_Antepen
    {
      get { return _numeroExercicioSocial_DirEst_Antepen; }
      set { _numeroExercicioSocial_DirEst_Antepen = value; }
    }
    public String QuantidadeMembros_DirEst_Antepen
    {
      get { return _quantidadeMembros_DirEst_Antepen; }
      set { _quantidadeMembros_DirEst_Antepen = value; }
    }
    public String ValorMaiorRemuneracao_DirEst_Antepen
    {
      get { return _valorMaiorRemuneracao_DirEst_Antepen; }
      set { _valorMaiorRemuneracao_DirEst_Antepen = value; }
    }
    public String ValorMenorRemuneracao_DirEst_Antepen
    {
      get { return _valorMenorRemuneracao_DirEst_Antepen; }
      set { _valorMenorRemuneracao_DirEst_Antepen = value; }
    }
    public String ValorMedioRemuneracao_DirEst_Antepen
    {
      get { return _valorMedioRemuneracao_DirEst_Antepen; }
      set { _valorMedioRemuneracao_DirEst_Antepen = value; }
    }
    public String Observacao_DirEst_Antepen
    {
      get { return _observacao_DirEst_Antepen; }
      set { _observacao_DirEst_Antepen = value; }
    }

    /// <summary>
    /// The ConsAdm Ultimo code. The same Int64 default of 0 applies until a value is set.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_ConsAdm_Ultimo
    {
      get { return _codigoOrgaoAdministrador_ConsAdm_Ultimo; }
      set { _codigoOrgaoAdministrador_ConsAdm_Ultimo = value; }
    }
    public String DescricaoOrgaoAdministrador_ConsAdm_Ultimo
    {
      get { return _descricaoOrgaoAdministrador_ConsAdm_Ultimo; }
      set { _descricaoOrgaoAdministrador_ConsAdm_Ultimo = value; }
    }
    public Int64 NumeroExercicioSocial_ConsAdm_Ultimo
    {
      get { return _numeroExercicioSocial_ConsAdm_Ultimo; }
      set { _numeroExercicioSocial_ConsAdm_Ultimo = value; }
    }
    public String QuantidadeMembros_ConsAdm_Ultimo
    {
      get { return _quantidadeMembros_ConsAdm_Ultimo; }
      set { _quantidadeMembros_ConsAdm_Ultimo = value; }
    }
    public String ValorMaiorRemuneracao_ConsAdm_Ultimo
    {
      get { return _valorMaiorRemuneracao_ConsAdm_Ultimo; }
      set { _valorMaiorRemuneracao_ConsAdm_Ultimo = value; }
    }
    public String ValorMenorRemuneracao_ConsAdm_Ultimo
    {
      get { return _valorMenorRemuneracao_ConsAdm_Ultimo; }
      set { _valorMenorRemuneracao_ConsAdm_Ultimo = value; }
    }
    public String ValorMedioRemuneracao_ConsAdm_Ultimo
    {
      get { return _valorMedioRemuneracao_ConsAdm_Ultimo; }
      set { _valorMedioRemuneracao_ConsAdm_Ultimo = value; }
    }
    public String Observacao_ConsAdm_Ultimo
    {
      get { return _observacao_ConsAdm_Ultimo; }
      set { _observacao_ConsAdm_Ultimo = value; }
    }

    /// <summary>
    /// The ConsAdm Penult properties follow the identical eight-member sequence, which lets readers
    /// build labels from the body and year suffixes.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_ConsAdm_Penult
    {
      get { return _codigoOrgaoAdministrador_ConsAdm_Penult; }
      set { _codigoOrgaoAdministrador_ConsAdm_Penult = value; }
    }
    public String DescricaoOrgaoAdministrador_ConsAdm_Penult
    {
      get { return _descricaoOrgaoAdministrador_ConsAdm_Penult; }
      set { _descricaoOrgaoAdministrador_ConsAdm_Penult = value; }
    }
    public Int64 NumeroExercicioSocial_ConsAdm_Penult
    {
      get { return _numeroExercicioSocial_ConsAdm_Penult; }
      set { _numeroExercicioSocial_ConsAdm_Penult = value; }
    }
    public String QuantidadeMembros_ConsAdm_Penult
    {
      get { return _quantidadeMembros_ConsAdm_Penult; }
      set { _quantidadeMembros_ConsAdm_Penult = value; }
    }
    public String ValorMaiorRemuneracao_ConsAdm_Penult
    {
      get { return _valorMaiorRemuneracao_ConsAdm_Penult; }
      set { _valorMaiorRemuneracao_ConsAdm_Penult = value; }
    }
    public String ValorMenorRemuneracao_ConsAdm_Penult
    {
      get { return _valorMenorRemuneracao_ConsAdm_Penult; }
      set { _valorMenorRemuneracao_ConsAdm_Penult = value; }
    }
    public String ValorMedioRemuneracao_ConsAdm_Penult
    {
      get { return _valorMedioRemuneracao_ConsAdm_Penult; }
      set { _valorMedioRemuneracao_ConsAdm_Penult = value; }
    }
    public String Observacao_ConsAdm_Penult
    {
      get { return _observacao_ConsAdm_Penult; }
      set { _observacao_ConsAdm_Penult = value; }
    }

    /// <summary>
    /// The ConsAdm Antepen block ends the second body. Its fiscal-year number can differ from the
    /// matching DirEst one, since nothing links them.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_ConsAdm_Antepen
    {
      get { return _codigoOrgaoAdministrador_ConsAdm_Antepen; }
      set { _codigoOrgaoAdministrador_ConsAdm_Antepen = value; }
    }
    public String DescricaoOrgaoAdministrador_ConsAdm_Antepen
    {
      get { return _descricaoOrgaoAdministrador_ConsAdm_Antepen; }
      set { _descricaoOrgaoAdministrador_ConsAdm_Antepen = value; }
    }
    public Int64 NumeroExercicioSocial_ConsAdm_Antepen
    {
      get { return _numeroExercicioSocial_ConsAdm_Antepen; }
      set { _numeroExercicioSocial_ConsAdm_Antepen = value; }
    }
    public String QuantidadeMembros_ConsAdm_Antepen
    {
      get { return _quantidadeMembros_ConsAdm_Antepen; }
      set { _quantidadeMembros_ConsAdm_Antepen = value; }
    }
    public String ValorMaiorRemuneracao_ConsAdm_Antepen
    {
      get { return _valorMaiorRemuneracao_ConsAdm_Antepen; }
      set { _valorMaiorRemuneracao_ConsAdm_Antepen = value; }
    }
    public String ValorMenorRemuneracao_ConsAdm_Antepen
    {
      get { return _valorMenorRemuneracao_ConsAdm_Antepen; }
      set { _valorMenorRemuneracao_ConsAdm_Antepen = value; }
    }
    public String ValorMedioRemuneracao_ConsAdm_Antepen
    {
      get { return _valorMedioRemuneracao_ConsAdm_Antepen; }
      set { _valorMedioRemuneracao_ConsAdm_Antepen = value; }
    }
    public String Observacao_ConsAdm_Antepen
    {
      get { return _observacao_ConsAdm_Antepen; }
      set { _observacao_ConsAdm_Antepen = value; }
    }

    /// <summary>
    /// The ConsFisc Ultimo properties start the last body. They behave exactly like the other
    /// groups, with no special cases.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_ConsFisc_Ultimo
    {
      get { return _codigoOrgaoAdministrador_ConsFisc_Ultimo; }
      set { _codigoOrgaoAdministrador_ConsFisc_Ultimo = value; }
    }
    public String DescricaoOrgaoAdministrador_ConsFisc_Ultimo
    {
      get { return _descricaoOrgaoAdministrador_ConsFisc_Ultimo; }
      set { _descricaoOrgaoAdministrador_ConsFisc_Ultimo = value; }
    }
    public Int64 NumeroExercicioSocial_ConsFisc_Ultimo
    {
      get { return _numeroExercicioSocial_ConsFisc_Ultimo; }
      set { _numeroExercicioSocial_ConsFisc_Ultimo = value; }
    }
    public String QuantidadeMembros_ConsFisc_Ultimo
    {
      get { return _quantidadeMembros_ConsFisc_Ultimo; }
      set { _quantidadeMembros_ConsFisc_Ultimo = value; }
    }
    public String ValorMaiorRemuneracao_ConsFisc_Ultimo
    {
      get { return _valorMaiorRemuneracao_ConsFisc_Ultimo; }
      set { _valorMaiorRemuneracao_ConsFisc_Ultimo = value; }
    }
    public String ValorMenorRemuneracao_ConsFisc_Ultimo
    {
      get { return _valorMenorRemuneracao_ConsFisc_Ultimo; }
      set { _valorMenorRemuneracao_ConsFisc_Ultimo = value; }
    }
    public String ValorMedioRemuneracao_ConsFisc_Ultimo
    {
      get { return _valorMedioRemuneracao_ConsFisc_Ultimo; }
      set { _valorMedioRemuneracao_ConsFisc_Ultimo = value; }
    }
    public String Observacao_ConsFisc_Ultimo
    {
      get { return _observacao_ConsFisc_Ultimo; }
      set { _observacao_ConsFisc_Ultimo = value; }
    }

    /// <summary>
    /// In the ConsFisc Penult properties, values set here stay independent of the Ultimo and
    /// Antepen groups of the same body.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_ConsFisc_Penult
    {
      get { return _codigoOrgaoAdministrador_ConsFisc_Penult; }
      set { _codigoOrgaoAdministrador_ConsFisc_Penult = value; }
    }
    public String DescricaoOrgaoAdministrador_ConsFisc_Penult
    {
      get { return _descricaoOrgaoAdministrador_ConsFisc_Penult; }
      set { _descricaoOrgaoAdministrador_ConsFisc_Penult = value; }
    }
    public Int64 NumeroExercicioSocial_ConsFisc_Penult
    {
      get { return _numeroExercicioSocial_ConsFisc_Penult; }
      set { _numeroExercicioSocial_ConsFisc_Penult = value; }
    }
    public String QuantidadeMembros_ConsFisc_Penult
    {
      get { return _quantidadeMembros_ConsFisc_Penult; }
      set { _quantidadeMembros_ConsFisc_Penult = value; }
    }
    public String ValorMaiorRemuneracao_ConsFisc_Penult
    {
      get { return _valorMaiorRemuneracao_ConsFisc_Penult; }
      set { _valorMaiorRemuneracao_ConsFisc_Penult = value; }
    }
    public String ValorMenorRemuneracao_ConsFisc_Penult
    {
      get { return _valorMenorRemuneracao_ConsFisc_Penult; }
      set { _valorMenorRemuneracao_ConsFisc_Penult = value; }
    }
    public String ValorMedioRemuneracao_ConsFisc_Penult
    {
      get { return _valorMedioRemuneracao_ConsFisc_Penult; }
      set { _valorMedioRemuneracao_ConsFisc_Penult = value; }
    }
    public String Observacao_ConsFisc_Penult
    {
      get { return _observacao_ConsFisc_Penult; }
      set { _observacao_ConsFisc_Penult = value; }
    }

    /// <summary>
    /// The ConsFisc Antepen code is the last Int64 code property. It holds 0 when unset, like every
    /// other code.
    /// </summary>
    public Int64 CodigoOrgaoAdministrador_ConsFisc_Antepen
    {
      get { return _codigoOrgaoAdministrador_ConsFisc_Antepen; }
      set { _codigoOrgaoAdministrador_ConsFisc_Antepen = value; }
    }
    public String DescricaoOrgaoAdministrador_ConsFisc_Antepen
    {
      get { return _descricaoOrgaoAdministrador_ConsFisc_Antepen; }
      set { _descricaoOrgaoAdministrador_ConsFisc_Antepen = value; }
    }
    public Int64 NumeroExercicioSocial_ConsFisc_Antepen
    {
      get { return _numeroExercicioSocial_ConsFisc_Antepen; }
      set { _numeroExercicioSocial_ConsFisc_Antepen = value; }
    }
    /// <summary>
    /// The count text for the last group, stored and returned verbatim.
    /// </summary>
    public String QuantidadeMembros_ConsFisc_Antepen
    {
      get { return _quantidadeMembros_ConsFisc_Antepen; }
      set { _quantidadeMembros_ConsFisc_Antepen = value; }
    }
    public String ValorMaiorRemuneracao_ConsFisc_Antepen
    {
      get { return _valorMaiorRemuneracao_ConsFisc_Antepen; }
      set { _valorMaiorRemuneracao_ConsFisc_Antepen = value; }
    }
    public String ValorMenorRemuneracao_ConsFisc_Antepen
    {
      get { return _valorMenorRemuneracao_ConsFisc_Antepen; }
      set { _valorMenorRemuneracao_ConsFisc_Antepen = value; }
    }
    public String ValorMedioRemuneracao_ConsFisc_Antepen
    {
      get { return _valorMedioRemuneracao_ConsFisc_Antepen; }
      set { _valorMedioRemuneracao_ConsFisc_Antepen = value; }
    }
    /// <summary>
    /// The last property of the class. It reads and writes only its own backing field, like all 73
    /// properties before it.
    /// </summary>
    public String Observacao_ConsFisc_Antepen
    {
      get { return _observacao_ConsFisc_Antepen; }
      set { _observacao_ConsFisc_Antepen = value; }
    }
  }
}
