/*
 * Nested helper types for the shareholder-control form: a grid column with a preset format, a tree
 * node that carries a shareholder record, and two display views built from entities. Each view
 * constructor copies the entity's public read-write properties by reflection, then reads the
 * document's fiscal-year dates to pick how many decimals percentages get. The formatted properties
 * then turn raw values into text using the configured culture. Domain descriptions come from a
 * static dictionary shared by every instance of a view class, which must be filled before a
 * description is read. The tree node gets its text by building a shareholder view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Interface;
using System.Reflection;
using System.Globalization;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
    {
        #region Propriedades

        #region Classes Auxiliares
        
        /// <summary>
        /// Grid column whose constructor presets the header text and the default cell style's
        /// format string and alignment, so every cell in the column inherits them unless a cell
        /// sets its own style.
        /// </summary>
        private class ColunaGrid : DataGridViewColumn
        {
            public ColunaGrid() { }

            public ColunaGrid(string textoColuna, string formato, DataGridViewContentAlignment alinhamento)
            {
                this.HeaderText = textoColuna;
                base.DefaultCellStyle.Format = formato;
                base.DefaultCellStyle.Alignment = alinhamento;
            }
        }

        /// <summary>
        /// Tree node that keeps the shareholder record it displays, plus a row type that neither
        /// constructor sets, so TipoRegistro stays at the enum's default until assigned.
        /// </summary>
        private class TreeNodeItem : TreeNode
        {
            private ControleAcionarioAcionista _acionista;
            private TipoControleAcionario _tipoRegistro;

            public TreeNodeItem() { }

            public TreeNodeItem(string name, string text, ControleAcionarioAcionista acionista)
            {
                this.Name = name;
                this.Text = text;
                this.Acionista = acionista;
            }

            /// <summary>
            /// The key is "item_" plus the shareholder's identification number, so number 42 gives
            /// "item_42". The text comes from a full view object, so this constructor also runs the
            /// view's property copy and date lookup and needs acionista.Documento to be non-null.
            /// </summary>
            public TreeNodeItem(ControleAcionarioAcionista acionista)
            {
                this.Name = "item_" + acionista.NumeroIdentificacaoAcionista;
                this.Acionista = acionista;

                ControleAcionarioAcionistaView acionistaView = new ControleAcionarioAcionistaView(acionista);
                this.Text = acionistaView.NomeDoAcionista;
            }

            public ControleAcionarioAcionista Acionista
            {
                get { return _acionista; }
                set { this._acionista = value; }
            }

            public TipoControleAcionario TipoRegistro
            {
                get { return _tipoRegistro; }
                set { this._tipoRegistro = value; }
            }
        }

        /// <summary>
        /// Display wrapper for a shareholder row that copies an entity onto itself and adds
        /// read-only formatted strings; its domain dictionary is static, so all instances share one
        /// set of lookup lists.
        /// </summary>
        private class ControleAcionarioAcionistaView : ControleAcionarioAcionista
        {
            public ControleAcionarioAcionistaView()
            {
                // Creates the shared dictionary only on first use; later instances keep whatever
                // lists are already stored in it.
                if (_dominios == null)
                    _dominios = new Dictionary<ListasDominios, List<DetalheDominio>>();
            }

            public ControleAcionarioAcionistaView(ControleAcionarioAcionista controleAcionarioAcionista)
            {                
                if (_dominios == null) 
                    _dominios = new Dictionary<ListasDominios, List<DetalheDominio>>();


                // Properties are read from the source's runtime type and written to this object;
                // any property without both a getter and a setter is skipped.
                foreach (PropertyInfo prop in controleAcionarioAcionista.GetType().GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(this, prop.GetValue(controleAcionarioAcionista, null), null);
                }

                // System.Convert is written out because the class's own static Convert method
                // would hide it. A new manager is built for each view from the document's sequence
                // number, so converting a list repeats this lookup for every item.
                var datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(System.Convert.ToInt32(controleAcionarioAcionista.Documento.NumeroSequencialDocumento));
                datasExerciciosSociaisGerenciador.ListarDatas();
                // Six decimals when the year of the date from RetornarDataInicioExSoUltimo is
                // before 2017, three otherwise: for 12.5, a 2016 year gives 12.500000 and a 2017
                // year gives 12.500.
                mascara = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoUltimo().Year < 2017 ? "0.000000" : "0.000";

            }

            public enum ListasDominios
            {
                ParticipanteAcionista,
                AcionistaControlador,
                AcionistaResidenteNoExterior
            }

            /// <summary>
            /// Static, so assigning through Dominios replaces the lookup lists for every view of
            /// this class at once.
            /// </summary>
            private static Dictionary<ListasDominios, List<DetalheDominio>> _dominios;
            private TipoAcaoRealizada _acaoRealizada;
            /// <summary>
            /// A field, not a property, so neither the reflection copy in the constructor nor the
            /// one in Clone carries it; a view made with the parameterless constructor keeps three
            /// decimals.
            /// </summary>
            string mascara = "0.000";
            public TipoAcaoRealizada AcaoRealizada
            {
                get { return _acaoRealizada; }
                set { _acaoRealizada = value; }
            }

            public Dictionary<ListasDominios, List<DetalheDominio>> Dominios
            {
                get { return _dominios; }
                set {  _dominios = value;  }
            }

            /// <summary>
            /// Builds one view per entity in the same order, each running its own date lookup; an
            /// empty input gives an empty list.
            /// </summary>
            public static List<ControleAcionarioAcionistaView> Convert(List<ControleAcionarioAcionista> listaControleAcionarioAcionista)
            {                
                List<ControleAcionarioAcionistaView> listaView = new List<ControleAcionarioAcionistaView>();
                foreach (ControleAcionarioAcionista item in listaControleAcionarioAcionista)
                {
                    listaView.Add(new ControleAcionarioAcionistaView(item));
                }

                return listaView;
            }

            #region Campos Amigáveis

            /// <summary>
            /// Outros and Total rows show the enum member name.
            /// Treasury shares get a fixed label. Any other type reads Pessoa, which must then be
            /// non-null.
            /// </summary>
            public string NomeDoAcionista
            {
                get
                {
                    switch (base.TipoRegistro)
                    {
                        case TipoControleAcionario.Outros:
                            return base.TipoRegistro.ToString();
                        case TipoControleAcionario.AcoesTesouraria:
                            return "Ações em Tesouraria";
                        case TipoControleAcionario.Total:
                            return base.TipoRegistro.ToString();
                        default:
                            return base.Pessoa.NomePessoa;
                    }
                }
            }

            public string NomeTipoPessoa
            {
                get
                {
                    // Pessoa is read only for Acionista rows, so only those rows need it non-null;
                    // other rows get an empty string.
                    if (base.TipoRegistro == TipoControleAcionario.Acionista)
                        return base.Pessoa.TipoPessoa.ToString();
                    return string.Empty;
                }
            }

            public string CpfCnpj
            {
                get
                {
                    // The else pairs with the inner if, so an Acionista row that isn't Fisica gets
                    // the 14-digit mask. The backslashes make the dots, slash and hyphen literal:
                    // 12345678901 shows as 123.456.789-01, 12345678000195 as 12.345.678/0001-95,
                    // and shorter values are zero-padded on the left.
                    if (base.TipoRegistro == TipoControleAcionario.Acionista)
                        if (base.Pessoa.TipoPessoa == TipoPessoa.Fisica)
                            return System.Convert.ToInt64(base.Pessoa.IdentificacaoPessoa).ToString("000\\.000\\.000\\-00");
                        else
                            return System.Convert.ToInt64(base.Pessoa.IdentificacaoPessoa).ToString("00\\.000\\.000\\/0000\\-00");

                    return string.Empty;
                }
            }

            public string DataComposicaoCapitalSocialFormatada
            {
                get
                {
                    // DateTime.MinValue counts as unset and shows as blank. No provider is passed,
                    // so each slash in the format becomes the current culture's date separator.
                    if (base.TipoRegistro == TipoControleAcionario.Acionista && base.DataComposicaoCapitalSocial != DateTime.MinValue)
                        return base.DataComposicaoCapitalSocial.ToString("dd/MM/yyyy");

                    return string.Empty;
                }
            }

            public string IndicadorResidenteExterior
            {
                get
                {
                    // The left operand is evaluated first, so
                    // IndicadorAcionistaResidenteNoExterior is read for every row type, even
                    // though only Acionista rows show the description.
                    if (!string.IsNullOrEmpty(base.IndicadorAcionistaResidenteNoExterior.ToString()) && TipoControleAcionario.Acionista == base.TipoRegistro)
                    {
                        return base.IndicadorAcionistaResidenteNoExterior.DescricaoOpcaoDominio.ToString();
                    }
                    else return string.Empty;
                }
            }

            public string NomeRepresentanteOuMandatario
            {
                get
                {
                    // No row-type test guards this read, so PessoaRepresentanteOuMandatario must
                    // be set on every row that is displayed.
                    return base.PessoaRepresentanteOuMandatario.NomePessoa;
                }
            }

            public string NomeTipoPessoaRepresentante
            {
                get
                {
                    // An empty string is returned only for the Nenhum type. The string
                    // test never excludes anything.
                    if (!string.IsNullOrEmpty(base.PessoaRepresentanteOuMandatario.TipoPessoa.ToString()) && TipoPessoa.Nenhum != base.PessoaRepresentanteOuMandatario.TipoPessoa)
                        return base.PessoaRepresentanteOuMandatario.TipoPessoa.ToString();
                    else return string.Empty;
                }
            }

            public string CpfCnpjRepresentante
            {
                get
                {

                    // Same masks as CpfCnpj but with no row-type test; every type other than
                    // Fisica, Nenhum included, gets the 14-digit mask.
                    if (!string.IsNullOrEmpty(base.PessoaRepresentanteOuMandatario.TipoPessoa.ToString()))
                    {
                        return base.PessoaRepresentanteOuMandatario.TipoPessoa == TipoPessoa.Fisica
                            ? System.Convert.ToInt64(base.PessoaRepresentanteOuMandatario.IdentificacaoPessoa).ToString("000\\.000\\.000\\-00")
                            : System.Convert.ToInt64(base.PessoaRepresentanteOuMandatario.IdentificacaoPessoa).ToString("00\\.000\\.000\\/0000\\-00");
                    }
                    else return string.Empty;
                }
            }

            public string DataUltimaAlteracaoFormatada
            {
                get
                {
                    // Treasury rows show this date too, unlike the capital-composition date, which
                    // only Acionista rows show; MinValue still shows as blank.
                    if ((base.TipoRegistro == TipoControleAcionario.Acionista || base.TipoRegistro == TipoControleAcionario.AcoesTesouraria)
                        && base.DataUltimaAlteracao != DateTime.MinValue)
                        return base.DataUltimaAlteracao.ToString("dd/MM/yyyy");

                    return string.Empty;
                }
            }

            public string QuantidadeAcoesOrdinariasFormatado
            {
                get
                {
                    // Integer grouping with at least one digit: 0 gives "0", and 1234567 gives
                    // 1.234.567 under pt-BR or 1,234,567 under en-US, depending on the culture
                    // named by Idioma.IdiomaConfigurado.
                    return base.QuantidadeAcoesOrdinarias.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
                }
            }

            public string PercentualAcoesOrdinariasFormatado
            {
                // Uses the per-instance mask chosen in the constructor, with no grouping; the
                // value is printed as stored, not multiplied by 100.
                get { return base.PercentualAcoesOrdinarias.ToString(mascara, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
            }

            public string QuantidadeAcoesPreferenciaisFormatado
            {
                get
                {
                    // Same grouping pattern and culture as the ordinary-share quantity.
                    return base.QuantidadeAcoesPreferenciais.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
                }
            }

            public string PercentualAcoesPreferenciaisFormatado
            {
                get { return base.PercentualAcoesPreferenciais.ToString(mascara, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
            }

            public string QuantidadeTotalAcoesFormatado
            {
                get
                {
                    return base.QuantidadeTotalAcoes.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
                }
            }

            public string PercentualTotalAcoesFormatado
            {
                get { return base.PercentualTotalAcoes.ToString(mascara, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }

            }

            public string SiglaUf
            {
                get
                {
                    // A missing state gives an empty string instead of a null dereference.
                    if (base.Estado != null) return base.Estado.SiglaEstado;
                    return string.Empty;
                }
            }

            public string DescricaoParticipanteAcionista
            {
                get
                {
                    // The raw ParticipanteAcionista code is passed as object and matched against
                    // the list stored under the ParticipanteAcionista key.
                    return ObterDescricaoDominio(ListasDominios.ParticipanteAcionista, base.ParticipanteAcionista);
                }
            }

            public string DescricaoAcionistaControlador
            {
                get
                {
                    return ObterDescricaoDominio(ListasDominios.AcionistaControlador, base.AcionistaControlador);
                }
            }

            #endregion

            /// <summary>
            /// Non-Acionista rows and null codes get an empty string before any lookup. The code
            /// goes through System.Convert.ToInt32 and is compared with each entry's
            /// Dominio.CodigoOpcao; the first match's description is returned, or an empty string
            /// if none matches. The list for the key must already be in the shared dictionary,
            /// because the indexer throws KeyNotFoundException for a missing key.
            /// </summary>
            private string ObterDescricaoDominio(ControleAcionarioAcionistaView.ListasDominios listaDominio, object codigoOpcao)
            {
                if (base.TipoRegistro != TipoControleAcionario.Acionista)
                {
                    return string.Empty;
                }

                if (codigoOpcao == null)
                {
                    return string.Empty;
                }

                List<DetalheDominio> lista = _dominios[listaDominio];
                DetalheDominio detalhe = lista.Find(member => member.Dominio.CodigoOpcao == System.Convert.ToInt32(codigoOpcao));

                if (detalhe == null)
                    return string.Empty;
                else
                    return detalhe.DescricaoOpcaoDominio;
            }

            /// <summary>
            /// Makes a new view through the parameterless constructor and copies every public
            /// read-write property from this one; because mascara is a field, the copy formats
            /// percentages with three decimals.
            /// </summary>
            public ControleAcionarioAcionistaView Clone()
            {
                ControleAcionarioAcionistaView toCopy = new ControleAcionarioAcionistaView();

                foreach (PropertyInfo prop in toCopy.GetType().GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(toCopy, prop.GetValue(this, null), null);
                }
                return toCopy;
            }
        }

        /// <summary>
        /// Display wrapper for a preferred-share class row, built the same way as the shareholder
        /// view: a reflection copy, a per-document decimal mask, and a static dictionary of domain
        /// lists shared by all instances.
        /// </summary>
        private class ControleAcionarioPreferencialView : ControleAcionarioPreferencial
        {
            public ControleAcionarioPreferencialView() { }

            /// <summary>
            /// Unlike the shareholder view, this constructor never creates the shared dictionary,
            /// which stays null until SetDominio or the Dominios setter assigns it.
            /// </summary>
            public ControleAcionarioPreferencialView(ControleAcionarioPreferencial controleAcionarioPreferencial)
            {
                foreach (PropertyInfo prop in controleAcionarioPreferencial.GetType().GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(this, prop.GetValue(controleAcionarioPreferencial, null), null);
                }
                // This class declares no Convert member, so Convert here is System.Convert. The
                // mask rule matches the shareholder view: a start year before 2017 gives six
                // decimals, later years give three.
                var datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(controleAcionarioPreferencial.Documento.NumeroSequencialDocumento));
                datasExerciciosSociaisGerenciador.ListarDatas();
                mascara = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoUltimo().Year < 2017 ? "0.000000" : "0.000";
            }


            public enum ListasDominios
            {
                AcoesPreferenciais
            }

            private static Dictionary<ListasDominios, List<DetalheDominio>> _dominios;
            private TipoAcaoRealizada _acaoRealizada;
            string mascara = "0.000";
            public TipoAcaoRealizada AcaoRealizada
            {
                get { return _acaoRealizada; }
                set { _acaoRealizada = value; }
            }

            public Dictionary<ListasDominios, List<DetalheDominio>> Dominios
            {
                get { return _dominios; }
                set { _dominios = value; }
            }

            #region Campos Amigáveis

            public string NomeClasseAcaoPreferencial
            {
                get
                {
                    // Gives the class code's description on Acionista rows, the literal "Total" on
                    // Total rows, and an empty string otherwise.
                    return ObterDescricaoDominio(ListasDominios.AcoesPreferenciais, base.CodigoClasseAcaoPreferencial);
                }
            }

            public string QuantidadeAcaoFormatado
            {
                get
                {
                    return base.QuantidadeAcao.ToString("###,###,###,###,###,##0", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado));
                }
            }

            public string PercentualAcaoFormatado
            {
                get { return base.PercentualAcao.ToString(mascara, CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
            }
            #endregion

            /// <summary>
            /// Unlike the shareholder lookup, a null dictionary returns an empty string here, but a
            /// dictionary that lacks the key still makes the indexer throw.
            /// </summary>
            private string ObterDescricaoDominio(ControleAcionarioPreferencialView.ListasDominios listaDominio, object codigoOpcao)
            {
                if (base.TipoClasseControleAcionario == TipoControleAcionarioClasse.Acionista)
                {
                    if (codigoOpcao == null
                        || this.Dominios == null)
                    {
                        return string.Empty;
                    }

                    List<DetalheDominio> lista = _dominios[listaDominio];
                    DetalheDominio detalhe = lista.Find(member => member.Dominio.CodigoOpcao == Convert.ToInt32(codigoOpcao));

                    if (detalhe == null)
                        return string.Empty;
                    else
                        return detalhe.DescricaoOpcaoDominio;
                }
                else if(base.TipoClasseControleAcionario == TipoControleAcionarioClasse.Total)
                {
                    return "Total";
                }
                else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// Creates the shared dictionary if needed and stores the list only under a key not yet
            /// present, so the first list registered for a key wins and later calls with that key
            /// change nothing.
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
            /// Works like the shareholder Clone: properties are copied, and mascara stays at three
            /// decimals.
            /// </summary>
            public ControleAcionarioPreferencialView Clone()
            {
                ControleAcionarioPreferencialView toCopy = new ControleAcionarioPreferencialView();

                foreach (PropertyInfo prop in toCopy.GetType().GetProperties())
                {
                    if (prop.CanRead && prop.CanWrite)
                        prop.SetValue(toCopy, prop.GetValue(this, null), null);
                }
                return toCopy;
            }            
        }

        public enum AreaForm
        {
            All,
            Acionista,
            AcoesPreferenciais
        }
        #endregion

        #endregion
    }
}
