/*
 * Wraps a RemuneracaoOrgaoDiretoria record so a grid can bind to read-only string columns built
 * from its base fields. FromOriginalToTemp copies each source record into a new instance through
 * the full constructor. Both constructors create a RemuneracaoOrgaosNovoGerenciador keyed by the
 * document sequence number. The description getters compute their text on every read: the
 * administrative body code is looked up in the manager's domain list, the fiscal year number is
 * resolved to its end date through a fresh DatasExerciciosSociaisGerenciador, and the numeric
 * fields pass through Funcoes.FormatarMilharesCampoNumerico.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
#region Class RemuneracaoNovoTemp

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// classe temporária para compor o grid.
    /// Esta classe serve apenas para formatar campos de acordo com as necessidades da apresentação.
    /// </summary>
    internal class RemuneracaoNovoTemp : RemuneracaoOrgaoDiretoria
    {
        #region Fields

        /// <summary>
        /// Built by each constructor from numSeq and read only by TraduzirOrgaoAdm when the body
        /// description is requested.
        /// </summary>
        private RemuneracaoOrgaosNovoGerenciador remGerenciador;

        #endregion

        #region Properties

        public string DescricaoExercicioSocial
        {
            get
            {
                // The long document sequence number is turned into an int through its string form,
                // so a value outside the int range makes int.Parse throw while the grid reads this
                // column.
                return this.TraduzirNumeroExercicioSocial(DatasExerciciosSociais.NumeroExercicioSocial, int.Parse(FormularioReferencia.Documento.NumeroSequencialDocumento.ToString()));
            }
        }

        public string DescricaoOrgaoAdministrador
        {
            get
            {
                // Resolved on each read rather than stored, because FromOriginalToTemp passes an
                // empty description to the base constructor.
                return this.TraduzirOrgaoAdm(this.CodigoOrgaoAdministrador);
            }
        }

        public string DescricaoQuantidadeMembros
        {
            get
            {
                // decimal.ToString() uses the current culture, so the text handed to the formatter
                // carries that culture's decimal separator; the same holds for the other numeric
                // columns.
                return Funcoes.FormatarMilharesCampoNumerico(QuantidadeMembros.ToString());
            }
        }

        public string DescricaoMembrosRemunerados
        {
            get
            {
                return Funcoes.FormatarMilharesCampoNumerico(QtdMembrosRemunerados.ToString());
            }
        }

        public string DescricaoValorMaiorRemuneracao
        {
            get
            {
                return Funcoes.FormatarMilharesCampoNumerico(this.ValorMaiorRemuneracao.ToString());
            }
        }

        public string DescricaoValorMenorRemuneracao
        {
            get
            {
                return Funcoes.FormatarMilharesCampoNumerico(this.ValorMenorRemuneracao.ToString());
            }
        }

        public string DescricaoValorMedioRemuneracao
        {
            get
            {
                return Funcoes.FormatarMilharesCampoNumerico(this.ValorMedioRemuneracao.ToString());
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The parameter QtdMembrosRemunerados has the same name as the property and is forwarded
        /// unchanged to the base constructor.
        /// </summary>
        public RemuneracaoNovoTemp(long numSeq, int numeExercicioSocial, long codigoOrgaoAdministrador, string descricaoOrgaoAdministrador, decimal quantidadeMembros, decimal QtdMembrosRemunerados, decimal valorMaiorRemuneracao, decimal valorMenorRemuneracao, decimal valorMedioRemuneracao, string observacao)
            : base(numSeq, numeExercicioSocial, codigoOrgaoAdministrador, descricaoOrgaoAdministrador, quantidadeMembros, QtdMembrosRemunerados, valorMaiorRemuneracao, valorMenorRemuneracao, valorMedioRemuneracao, observacao)
        {
            this.remGerenciador = new RemuneracaoOrgaosNovoGerenciador(numSeq);
        }

        public RemuneracaoNovoTemp(long numSeq)
            : base(numSeq)
        {
            this.remGerenciador = new RemuneracaoOrgaosNovoGerenciador(numSeq);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Traduz o código do código do órgão de administração de acordo com a lista de dominios.
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        private string TraduzirOrgaoAdm(long codigo)
        {
            List<DetalheDominio> listaAux = new List<DetalheDominio>();

            // The domain list is fetched again on every call, since nothing here keeps it between
            // getter reads.
            BindingList<DetalheDominio> lista = remGerenciador.ListarTipoOrgaoAdministracao();

            foreach (DetalheDominio d in lista)
            {
                listaAux.Add(d);
            }

            // Find returns the first entry whose domain option code matches, so with duplicate
            // codes the earliest one in the list wins; no match yields an empty string below.
            DetalheDominio retorno = listaAux.Find(d => d.Dominio.CodigoOpcao == codigo);

            if (retorno != null)
                return retorno.DescricaoOpcaoDominio;
            else
                return string.Empty;
        }

        /// <summary>
        /// Tradusi o número do exercicio social e as datas finais do exercicio
        /// </summary>
        /// <param name="numeroExercicioSocial">número exercicio social</param>
        /// <param name="numeroSequencialDocumento">número sequencial do documento</param>
        /// <returns>retorna intervalo de datas dos exercícios sociais</returns>
        private string TraduzirNumeroExercicioSocial(int numeroExercicioSocial, int numeroSequencialDocumento)
        {
            List<DatasExerciciosSociais> listaAux = new List<DatasExerciciosSociais>();

            // A new manager is built on each call, keyed by the document sequence number, and its
            // Listar result is searched by fiscal year number, where the first match wins.
            DatasExerciciosSociaisGerenciador gerenciador = new DatasExerciciosSociaisGerenciador(numeroSequencialDocumento);

            List<DatasExerciciosSociais> lista = gerenciador.Listar();

            foreach (DatasExerciciosSociais d in lista)
                listaAux.Add(d);

            DatasExerciciosSociais retorno = listaAux.Find(d => d.NumeroExercicioSocial == numeroExercicioSocial);

            // An unknown fiscal year number falls back to an empty DatasExerciciosSociais, so the
            // cell shows an empty string instead of failing.
            if (retorno == null)
            {
                retorno = new DatasExerciciosSociais();
            }

            // DateTime.MinValue marks an unset end date and also covers the empty fallback object.
            // Otherwise the date is written as two-digit day, two-digit month and four-digit year,
            // with "/" replaced by the current culture's date separator.
            if (retorno.DtFimExercicio != System.DateTime.MinValue)
            {
                // The text is stored in Intervalos on the found object before being returned.
                retorno.Intervalos = retorno.DtFimExercicio.ToString("dd/MM/yyyy");
            }
            else
                retorno.Intervalos = string.Empty;

            return retorno.Intervalos;
        }

        /// <summary>
        /// Preenche uma lista de acordo com os campos necessários para a apresentação
        /// com os dados do objeto original (RemuneracaoOrgaoDiretoria)
        /// </summary>
        /// <param name="lst">lista de RemuneracaoOrgaoDiretoria</param>
        /// <returns>Retorna uma BindingList de RemuneracaoNovoTemp</returns>
        public static BindingList<RemuneracaoNovoTemp> FromOriginalToTemp(IList<RemuneracaoOrgaoDiretoria> lst)
        {
            BindingList<RemuneracaoNovoTemp> listaRetorno = new BindingList<RemuneracaoNovoTemp>();

            // Null or empty input yields an empty BindingList, never null, so the grid can bind to
            // the result directly.
            if (lst != null && lst.Count > 0)
            {
                RemuneracaoNovoTemp rem = null;
                foreach (RemuneracaoOrgaoDiretoria orig in lst)
                {
                    // Each record's sequence number comes from its FormularioReferencia.Documento
                    // and its fiscal year number from its DatasExerciciosSociais. The description
                    // argument is left empty because DescricaoOrgaoAdministrador derives it from
                    // the code.
                    rem = new RemuneracaoNovoTemp(
                        orig.FormularioReferencia.Documento.NumeroSequencialDocumento,
                        orig.DatasExerciciosSociais.NumeroExercicioSocial,
                        orig.CodigoOrgaoAdministrador,
                        string.Empty,
                        orig.QuantidadeMembros,
                        orig.QtdMembrosRemunerados,
                        orig.ValorMaiorRemuneracao,
                        orig.ValorMenorRemuneracao,
                        orig.ValorMedioRemuneracao,
                        orig.Observacao);
                    // Source order is kept, so the grid rows follow the order of lst.
                    listaRetorno.Add(rem);
                }
            }
            return listaRetorno;

        }
        #endregion
    }
}
#endregion
