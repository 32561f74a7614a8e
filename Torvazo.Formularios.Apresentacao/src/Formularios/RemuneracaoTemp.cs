using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using System.ComponentModel;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// RemuneracaoTemp
    /// Esta classe faz a herança da classe RemuneracaoOrgaoDiretoria
    /// </summary>

    class RemuneracaoTemp : RemuneracaoOrgaoDiretoria
    {
        private RemuneracaoOrgaosGerenciador remGerenciador;

        #region PROPRIEDADES

        public string DescricaoOrgaoAdministrador
        {
            // Recomputed on every read from the domain list, so the text follows
            // CodigoOrgaoAdministrador even after the code changes; an unknown code shows as an
            // empty string.
            get { return TraduzirOrgaoAdm(base.CodigoOrgaoAdministrador); }
        }
        public string DescricaoQuantidadeMembros
        {
            // The decimal is formatted with ToString under the current culture before separators
            // are added, so the decimal mark in the input follows the thread culture.
            get { return Funcoes.FormatarMilharesCampoNumerico(base.QuantidadeMembros.ToString()); }
        }

        public string DescricaoValorMaiorRemuneracao
        {
            get { return Funcoes.FormatarMilharesCampoNumerico(base.ValorMaiorRemuneracao.ToString()); }
        }

        public string DescricaoValorMenorRemuneracao
        {
            get { return Funcoes.FormatarMilharesCampoNumerico(base.ValorMenorRemuneracao.ToString()); }
        }

        public string DescricaoValorMedioRemuneracao
        {
            get { return Funcoes.FormatarMilharesCampoNumerico(base.ValorMedioRemuneracao.ToString()); }
        }
        public string DescricaoExercicioSocial
        {
            // Each read builds a DatasExerciciosSociaisGerenciador for the document and re-lists
            // its fiscal years, so grid rendering costs one lookup per row and column refresh. The
            // long sequence number passes through ToString and int.Parse, which throws
            // OverflowException above int.MaxValue.
            get { return TraduzirNumeroExercicioSocial(base.DatasExerciciosSociais.NumeroExercicioSocial, int.Parse(base.FormularioReferencia.Documento.NumeroSequencialDocumento.ToString())); }
        }


        #endregion

        /// <summary>
        /// Construtor com a sobrecarga do numseq e número do exercício social
        /// </summary>
        /// <param name="numSeq">Número sequencial do documento</param>
        /// <param name="numeExercicioSocial">Número do exercicio social</param>        
        /// <param name="codigoOrgaoAdministrador">Código do orgão do administrador</param>
        /// <param name="descricaoOrgaoAdministrador">descrição do orgão do administrador</param>
        /// <param name="quantidadeMembros">Quantidade de membros da opção</param>
        /// <param name="valorMaiorRemuneracao">Valor da maior remuneração</param>
        /// <param name="valorMenorRemuneracao">valor da menor remuneração</param>
        /// <param name="valorMedioRemuneracao">Valor da media de remuneração</param>
        /// <param name="observacao">Observação</param>
        public RemuneracaoTemp(long numSeq, int numeExercicioSocial, long codigoOrgaoAdministrador, string descricaoOrgaoAdministrador, decimal quantidadeMembros, decimal valorMaiorRemuneracao, decimal valorMenorRemuneracao, decimal valorMedioRemuneracao, string observacao)
            : base(numSeq, numeExercicioSocial, codigoOrgaoAdministrador, descricaoOrgaoAdministrador, quantidadeMembros, valorMaiorRemuneracao, valorMenorRemuneracao, valorMedioRemuneracao, observacao)
        {
            // Both constructors create the manager with the same sequence number, since
            // TraduzirOrgaoAdm depends on it being non-null.
            remGerenciador = new RemuneracaoOrgaosGerenciador(numSeq);
        }
        /// <summary>
        /// Construtor com a sobrecarga do numseq
        /// </summary>
        /// <param name="numSeq">Número sequencial do documento</param>
        public RemuneracaoTemp(long numSeq)
            : base(numSeq)
        {
            remGerenciador = new RemuneracaoOrgaosGerenciador(numSeq);
        }

        #region METODOS AUXILIARES

        /// <summary>
        /// Traduz um código de orgão para sua descrição
        /// </summary>
        /// <param name="codigo">Código de orgão a ser traduzido</param>
        /// <returns>A descrição do orgão a ser traduzido</returns>
        private string TraduzirOrgaoAdm(long codigo)
        {
            List<DetalheDominio> arrayCol = new List<DetalheDominio>();
            BindingList<DetalheDominio> col = remGerenciador.ListarTipoOrgaoAdministracao();

            // Copied into a List because BindingList has no Find with a predicate.
            foreach (DetalheDominio d in col) arrayCol.Add(d);

            // Only the first option whose CodigoOpcao equals the code is used; duplicate codes in
            // the domain list beyond the first are ignored.
            DetalheDominio det = arrayCol.Find(d => d.Dominio.CodigoOpcao == codigo);

            if (det != null)
                return det.DescricaoOpcaoDominio;
            else
                return string.Empty;

        }
        /// <summary>
        /// Traduz um número do exercicio social para sua respectiva data de fim
        /// </summary>
        /// <param name="numeroExercicioSocial">Número do exercício social para tradução</param>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>A string do exercício social</returns>
        private string TraduzirNumeroExercicioSocial(int numeroExercicioSocial, int numeroSequencialDocumento)
        {
            List<DatasExerciciosSociais> arrayCol = new List<DatasExerciciosSociais>();
            DatasExerciciosSociaisGerenciador gerenciador = new DatasExerciciosSociaisGerenciador(numeroSequencialDocumento);

            foreach (DatasExerciciosSociais d in gerenciador.Listar()) arrayCol.Add(d);

            DatasExerciciosSociais datas = arrayCol.Find(d => d.NumeroExercicioSocial == numeroExercicioSocial);

            // When no fiscal year matches, an empty DatasExerciciosSociais is used so the method
            // still returns a string instead of failing on null.
            if (datas == null)
            {
                datas = new DatasExerciciosSociais();
            }

            if (datas.DtFimExercicio != DateTime.MinValue)
            {
                // Produces day/month/year, so a year ending on 31 December 2023 shows as
                // "31/12/2023". The value is also stored on the looked-up object's Intervalos
                // before being returned.
                datas.Intervalos = datas.DtFimExercicio.ToString("dd/MM/yyyy");
            }
            else
            {
                datas.Intervalos = string.Empty;
            }
            return datas.Intervalos;
        }

        #endregion

        #region METODOS ESTÁTICOS

        /// <summary>
        /// <para>Método responsável por converter o item original que veio da lista ser clonado / converter em um item TEMP</para>
        /// </summary>
        /// <param name="lst">A listagem da entidade original</param>
        /// <returns>A lista convertida ou vazia quando o paramentro de listagem está invalido</returns>
        public static BindingList<RemuneracaoTemp> FromOriginalToTemp(IList<RemuneracaoOrgaoDiretoria> lst)
        {
            BindingList<RemuneracaoTemp> tmp = new BindingList<RemuneracaoTemp>();
            // A null or empty source list yields an empty BindingList, never null, so callers can
            // bind the result directly.
            if (lst != null && lst.Count > 0)
            {
                RemuneracaoTemp itemNaLista = null;

                foreach (RemuneracaoOrgaoDiretoria item in lst)
                {
                    // The description is passed as empty because the grid reads
                    // DescricaoOrgaoAdministrador, which is recomputed from the code on every get.
                    // Each item needs FormularioReferencia.Documento and DatasExerciciosSociais
                    // set, or this line throws NullReferenceException.
                    itemNaLista = new RemuneracaoTemp(item.FormularioReferencia.Documento.NumeroSequencialDocumento, item.DatasExerciciosSociais.NumeroExercicioSocial, item.CodigoOrgaoAdministrador, string.Empty, item.QuantidadeMembros, item.ValorMaiorRemuneracao, item.ValorMenorRemuneracao, item.ValorMedioRemuneracao, item.Observacao);
                    tmp.Add(itemNaLista);
                }
            }
            return tmp;
        }

        #endregion
    }
}
