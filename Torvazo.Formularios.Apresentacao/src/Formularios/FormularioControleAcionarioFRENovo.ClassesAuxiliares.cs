/*
 * Helper types nested in the shareholder-control form: a grid column preset with header, format
 * and alignment, a tree node that carries a shareholder entity, and two view classes that wrap
 * entities to produce display strings. Each view constructor copies the entity's read/write public
 * properties by reflection, and the computed properties then turn those values into text chosen by
 * the row's type: shareholder rows get names, documents, dates and domain descriptions, while
 * other row types get fixed labels or empty strings. Domain descriptions come from a static
 * dictionary that all instances of a view class share. The list for a domain must be stored before
 * a description is read for a matching row, because the lookup indexes the dictionary directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRENovo : FormularioBase, IFormulario
    {
        public enum AreaForm
        {
            All,
            Acionista,
            AcoesPreferenciais
        }

        private class ColunaGrid : DataGridViewColumn
        {
            public ColunaGrid()
            { }

            /// <summary>
            /// The format goes to DefaultCellStyle, so it applies to every cell in the column that
            /// has no style of its own.
            /// </summary>
            public ColunaGrid(String textoColuna, String formato, DataGridViewContentAlignment alinhamento)
            {
                HeaderText = textoColuna;
                this.DefaultCellStyle.Format = formato;
                this.DefaultCellStyle.Alignment = alinhamento;
            }
        }

        /// <summary>
        /// The node keeps the entity it was built from, so code holding the node can get the
        /// shareholder back. TipoRegistro is a separate field on the node; no constructor sets it,
        /// so it stays at the enum default until assigned.
        /// </summary>
        private class TreeNodeItem : TreeNode
        {
            private ControleAcionarioAcionista _acionista;
            private TipoControleAcionario _tipoRegistro;

            public TreeNodeItem()
            {}

            public TreeNodeItem(String name, String text, ControleAcionarioAcionista acionista)
            {                
                Name = name;
                Text = text;
                Acionista = acionista;
            }

            /// <summary>
            /// The text comes from wrapping the entity in a view and reading NomeDoAcionista, so it
            /// follows the entity's TipoRegistro: a treasury row gets the fixed treasury label, and
            /// a shareholder row needs a non-null Pessoa. The name is "item_" plus the
            /// identification number, for example 42 gives "item_42", so node names are unique only
            /// when those numbers are.
            /// </summary>
            public TreeNodeItem(ControleAcionarioAcionista acionista)
            {
                Name = "item_" + acionista.NumeroIdentificacaoAcionista.ToString();
                Acionista = acionista;
                ControleAcionarioAcionistaView a = new ControleAcionarioAcionistaView(acionista);

                Text = a.NomeDoAcionista;
            }

            public ControleAcionarioAcionista Acionista
            {
                get
                {
                    return _acionista;
                }
                set
                {
                    _acionista = value;
                }
            }

            public TipoControleAcionario TipoRegistro
            {
                get
                {
                    return _tipoRegistro;
                }
                set
                {
                    _tipoRegistro = value;
                }
            }
        }

        /// <summary>
        /// Inherits the entity's data through the reflection copy and adds read-only formatted
        /// strings; the computed getters read the inherited fields and never change them.
        /// </summary>
        private class ControleAcionarioAcionistaView : ControleAcionarioAcionista
        {
            public enum ListasDominios
            {
                ParticipanteAcionista,
                AcionistaControlador
            }

            /// <summary>
            /// Static, so every instance shares one set of domain lists; assigning Dominios on any
            /// instance replaces them for all instances.
            /// </summary>
            private static Dictionary<ListasDominios, List<DetalheDominio>> _dominios;
            private TipoAcaoRealizada _acaoRealizada;

            /// <summary>
            /// The shared dictionary is created lazily on construction; if it was set to null
            /// through Dominios, the next construction creates an empty one again.
            /// </summary>
            public ControleAcionarioAcionistaView()
            {
                if (_dominios == null)
                    _dominios = new Dictionary<ListasDominios, List<DetalheDominio>>();
            }

            public ControleAcionarioAcionistaView(ControleAcionarioAcionista controleAcionarioAcionista)
            {
                if (_dominios == null)
                    _dominios = new Dictionary<ListasDominios, List<DetalheDominio>>();

                // Properties come from the source's runtime type and are applied to this, which
                // works because this class derives from that type. Getter-only properties, such as
                // the computed strings below, are skipped by the CanRead and CanWrite check.
                foreach (System.Reflection.PropertyInfo p in controleAcionarioAcionista.GetType().GetProperties())
                {
                    if (p.CanRead && p.CanWrite)
                        p.SetValue(this, p.GetValue(controleAcionarioAcionista, null), null);
                }
            }

            public TipoAcaoRealizada AcaoRealizada
            {
                get
                {
                    return _acaoRealizada;
                }
                set
                {
                    _acaoRealizada = value;
                }
            }

            public Dictionary<ListasDominios, List<DetalheDominio>> Dominios
            {
                get
                {
                    return _dominios;
                }
                set
                {
                    _dominios = value;
                }
            }

            /// <summary>
            /// One view per entity, in the same order as the input; an empty input gives an empty
            /// list.
            /// </summary>
            public static List<ControleAcionarioAcionistaView> Convert(List<ControleAcionarioAcionista> listaControleAcionarioAcionista)
            {
                List<ControleAcionarioAcionistaView> controleAcionarioAcionistaView = new List<ControleAcionarioAcionistaView>();

                foreach (ControleAcionarioAcionista item in listaControleAcionarioAcionista)
                {
                    controleAcionarioAcionistaView.Add(new ControleAcionarioAcionistaView(item));
                }

                return controleAcionarioAcionistaView;
            }

            public String NomeDoAcionista
            {
                get
                {
                    // Outros and Total rows show the enum member name, and
                    // treasury rows show a fixed label. Every other type reads Pessoa, so Pessoa
                    // must not be null there.
                    switch (TipoRegistro)
                    {
                        case TipoControleAcionario.Outros:
                            return TipoRegistro.ToString();
                        case TipoControleAcionario.AcoesTesouraria:
                            return "Ações em Tesouraria";
                        case TipoControleAcionario.Total:
                            return TipoRegistro.ToString();
                    }

                    return Pessoa.NomePessoa;
                }
            }

            public String NomeTipoPessoa
            {
                get
                {
                    // Only shareholder rows touch Pessoa here, so other row types may have a null
                    // Pessoa; the result is the enum member name, not a label.
                    return TipoRegistro == TipoControleAcionario.Acionista ?
                        Pessoa.TipoPessoa.ToString()
                        : String.Empty;
                }
            }

            public String CpfCnpj
            {
                get
                {
                    // The identification is parsed as a 64-bit integer and then masked, so leading
                    // zeros lost in parsing come back from the 0 placeholders. For example,
                    // 1234567890 for a natural person gives "012.345.678-90", and 12345678000195
                    // for any other person type gives "12.345.678/0001-95". A value that is not
                    // numeric makes the conversion throw.
                    if (TipoRegistro == TipoControleAcionario.Acionista)
                    {
                        if (Pessoa.TipoPessoa == TipoPessoa.Fisica)
                            return System.Convert.ToInt64(Pessoa.IdentificacaoPessoa).ToString(@"000\.000\.000\-00");
                        else
                            return System.Convert.ToInt64(Pessoa.IdentificacaoPessoa).ToString(@"00\.000\.000\/0000\-00");
                    }
                    else
                        return String.Empty;
                }
            }

            public String DataComposicaoCapitalSocialFormatada
            {
                get
                {
                    // DateTime.MinValue marks an unset date and produces an empty string. In the
                    // pattern, "/" is the current culture's date separator, not a literal slash,
                    // so the output depends on that culture.
                    return TipoRegistro == TipoControleAcionario.Acionista && DataComposicaoCapitalSocial != DateTime.MinValue ?
                    DataComposicaoCapitalSocial.ToString("dd/MM/yyyy") :
                    String.Empty;
                }
            }

            public String DataUltimaAlteracaoFormatada
            {
                get
                {
                    // Unlike the capital composition date, this date is also shown for treasury
                    // rows.
                    return (TipoRegistro == TipoControleAcionario.Acionista || TipoRegistro == TipoControleAcionario.AcoesTesouraria) && DataUltimaAlteracao != DateTime.MinValue ?
                        DataUltimaAlteracao.ToString("dd/MM/yyyy") :
                        String.Empty;
                }
            }

            public String QuantidadeAcoesOrdinariasFormatado
            {
                get
                {
                    // The grouping separator comes from the culture named by
                    // Idioma.IdiomaConfigurado. For example, 1234567 becomes "1.234.567" under
                    // pt-BR and "1,234,567" under en-US, and zero still shows as "0" because of
                    // the final 0 placeholder. An unknown culture name makes GetCultureInfo throw.
                    return QuantidadeAcoesOrdinarias.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String PercentualAcoesOrdinariasFormatado
            {
                get
                {
                    // Six fixed decimals with the configured culture's decimal mark; for example,
                    // 12.5 gives "12,500000" under pt-BR.
                    return PercentualAcoesOrdinarias.ToString("0.000000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String QuantidadeAcoesPreferenciaisFormatado
            {
                get
                {
                    return QuantidadeAcoesPreferenciais.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String PercentualAcoesPreferenciaisFormatado
            {
                get
                {
                    return PercentualAcoesPreferenciais.ToString("0.000000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String QuantidadeTotalAcoesFormatado
            {
                get
                {
                    return QuantidadeTotalAcoes.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String PercentualTotalAcoesFormatado
            {
                get
                {
                    // The total percentage uses three decimals rather than the six used by the
                    // per-class percentages.
                    return PercentualTotalAcoes.ToString("0.000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String SiglaUf
            {
                get
                {
                    // A missing state gives an empty string instead of an exception.
                    return Estado != null ? Estado.SiglaEstado : String.Empty;
                }
            }

            public String DescricaoParticipanteAcionista
            {
                get
                {
                    return ObterDescricaoDominio(ListasDominios.ParticipanteAcionista, ParticipanteAcionista);
                }
            }

            public String DescricaoAcionistaControlador
            {
                get
                {
                    return ObterDescricaoDominio(ListasDominios.AcionistaControlador, AcionistaControlador);
                }
            }

            /// <summary>
            /// Only shareholder rows are looked up, and a null code gives an empty string.
            /// Otherwise the list stored under listaDominio must already exist, or the dictionary
            /// indexer throws. The code is compared as an Int32, so a stored code of 2 or "2"
            /// matches option 2, and Find returns the first match. With no match, the result is an
            /// empty string.
            /// </summary>
            private String ObterDescricaoDominio(ListasDominios listaDominio, Object codigoOpcao)
            {
                if (TipoRegistro == TipoControleAcionario.Acionista)
                {
                    if (codigoOpcao == null)
                    {
                        return String.Empty;
                    }
                    else
                    {
                        List<DetalheDominio> listaDetalheDominio = Dominios[listaDominio];
                        DetalheDominio detalheDominio = listaDetalheDominio.Find(delegate(Torvazo.Formularios.Entidades.DetalheDominio member)
                        { return member.Dominio.CodigoOpcao == System.Convert.ToInt32(codigoOpcao); });
                        return detalheDominio == null ? String.Empty : detalheDominio.DescricaoOpcaoDominio;
                    }
                }
                else
                {
                    return String.Empty;
                }
            }

            /// <summary>
            /// The clone is built with the parameterless constructor, then gets every read/write
            /// property of the view type, so AcaoRealizada and Dominios are included along with the
            /// inherited entity data. Writing Dominios reassigns the shared static dictionary to
            /// the value it already holds.
            /// </summary>
            public ControleAcionarioAcionistaView Clone()
            {
                ControleAcionarioAcionistaView cloneControleAcionarioAcionistaView = new ControleAcionarioAcionistaView();
                foreach (System.Reflection.PropertyInfo p in cloneControleAcionarioAcionistaView.GetType().GetProperties())
                {
                    if (p.CanRead && p.CanWrite)
                        p.SetValue(cloneControleAcionarioAcionistaView, p.GetValue(this, null), null);
                }

                return cloneControleAcionarioAcionistaView;
            }
        }

        /// <summary>
        /// Same wrapping approach as the shareholder view, for preferred-share class rows, with row
        /// behaviour chosen by TipoClasseControleAcionario instead of TipoRegistro.
        /// </summary>
        private class ControleAcionarioPreferencialView : ControleAcionarioPreferencial
        {
            public enum ListasDominios
            {
                AcoesPreferenciais
            }

            /// <summary>
            /// Shared by all instances; filled through SetDominio or the Dominios setter.
            /// </summary>
            private static Dictionary<ListasDominios, List<DetalheDominio>> _dominios;
            private TipoAcaoRealizada _acaoRealizada;

            /// <summary>
            /// Unlike the shareholder view, construction never creates the dictionary, so it stays
            /// null until SetDominio runs, and descriptions are empty until then.
            /// </summary>
            public ControleAcionarioPreferencialView()
            {

            }

            public ControleAcionarioPreferencialView(ControleAcionarioPreferencial controleAcionarioPreferencial)
            {
                foreach (System.Reflection.PropertyInfo p in controleAcionarioPreferencial.GetType().GetProperties())
                {
                    if (p.CanRead && p.CanWrite)
                        p.SetValue(this, p.GetValue(controleAcionarioPreferencial, null), null);
                }
            }

            public TipoAcaoRealizada AcaoRealizada
            {
                get
                {
                    return _acaoRealizada;
                }
                set
                {
                    _acaoRealizada = value;
                }
            }

            public Dictionary<ListasDominios, List<DetalheDominio>> Dominios
            {
                get
                {
                    return _dominios;
                }
                set
                {
                    _dominios = value;
                }
            }

            public String NomeClasseAcaoPreferencial
            {
                get
                {
                    return ObterDescricaoDominio(ListasDominios.AcoesPreferenciais, CodigoClasseAcaoPreferencial);
                }
            }

            public String QuantidadeAcaoFormatado
            {
                get
                {
                    return QuantidadeAcao.ToString("###,###,###,###,###,##0", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            public String PercentualAcaoFormatado
            {
                get
                {
                    return PercentualAcao.ToString("0.000000", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                }
            }

            private String ObterDescricaoDominio(ListasDominios listaDominio, Object codigoOpcao)
            {
                // Preferred-class rows look up their class name, and the total row gets the fixed
                // text "Total". A null code or a missing dictionary gives an empty string, but a
                // dictionary without this domain's key makes the indexer throw.
                if (TipoClasseControleAcionario == TipoControleAcionarioClasse.AcaoPreferencial)
                {
                    if (codigoOpcao == null || Dominios == null)
                    {
                        return String.Empty;
                    }
                    else
                    {
                        List<DetalheDominio> listaDetalheDominio = Dominios[listaDominio];
                        // Convert here is System.Convert, since this class has no member of that
                        // name.
                        DetalheDominio detalheDominio = listaDetalheDominio.Find(delegate(Torvazo.Formularios.Entidades.DetalheDominio member)
                        { return member.Dominio.CodigoOpcao == Convert.ToInt32(codigoOpcao); });
                        return detalheDominio == null ? String.Empty : detalheDominio.DescricaoOpcaoDominio;
                    }
                }
                else if (TipoClasseControleAcionario == TipoControleAcionarioClasse.Total)
                {
                    return "Total";
                }
                else
                {
                    return String.Empty;
                }
            }

            /// <summary>
            /// Creates the shared dictionary on first use and adds the list only if the key is
            /// absent. A second call for the same domain is ignored and keeps the first list;
            /// replacing a list needs the Dominios setter.
            /// </summary>
            public static void SetDominio(ListasDominios listaDominio, List<DetalheDominio> lista)
            {
                if (_dominios == null)
                    _dominios = new Dictionary<ListasDominios, List<DetalheDominio>>();

                if (!_dominios.ContainsKey(listaDominio))
                {
                    _dominios.Add(listaDominio, lista);
                }
            }

            /// <summary>
            /// Copies every read/write property of the view type, as the shareholder view's Clone
            /// does, including AcaoRealizada.
            /// </summary>
            public ControleAcionarioPreferencialView Clone()
            {
                ControleAcionarioPreferencialView cloneControleAcionarioPreferencialView = new ControleAcionarioPreferencialView();
                foreach (System.Reflection.PropertyInfo p in cloneControleAcionarioPreferencialView.GetType().GetProperties())
                {
                    if (p.CanRead && p.CanWrite)
                        p.SetValue(cloneControleAcionarioPreferencialView, p.GetValue(this, null), null);
                }

                return cloneControleAcionarioPreferencialView;
            }
        }
    }
}
