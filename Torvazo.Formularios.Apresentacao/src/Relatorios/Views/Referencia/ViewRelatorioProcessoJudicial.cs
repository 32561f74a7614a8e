/*
 * Extends the ProcessoJudicial entity with an integer identifier, descriptive strings and a
 * formatted date for the ProcessoJudicial report. The class has no access modifier, so it is
 * internal to this assembly. Its string fields have no initialiser, so each stays null until set.
 * Only DataInstauracaoProcessoFormatada is computed. The Valor properties are strings stored as
 * given, so any currency or thousands formatting has to happen before they are assigned.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    class ViewRelatorioProcessoJudicial : ProcessoJudicial
    {
        /// <summary>
        /// A plain int that defaults to 0 until set.
        /// </summary>
        private int _numeroIdentificacaoProcedimentoJudicial;
        private string _descricaoEspecieProcesso;
        private string _descricaoTipoParteProcessoJudicial;
        private string _descricaoTipoProcesso;
        private string _textoIdentificacaoJuizoInstancia;
        private string _dataInstauracaoProcessoFormatada;
        private string _textoParteProcesso;
        private string _valorBemDireitoEnvolvido;
        private string _descricaoPrincipalFato;
        private string _descricaoChancePerda;
        private string _descricaoAnaliseImpactoPerda;
        private string _valorProvisionadoFormatado;

        public int NumeroIdentificacaoProcedimentoJudicial
        {
            get { return _numeroIdentificacaoProcedimentoJudicial; }
            set { _numeroIdentificacaoProcedimentoJudicial = value; }
        }
        public string DescricaoEspecieProcesso
        {
            get { return _descricaoEspecieProcesso; }
            set { _descricaoEspecieProcesso = value; }
        }
        public string DescricaoTipoParteProcessoJudicial
        {
            get { return _descricaoTipoParteProcessoJudicial; }
            set { _descricaoTipoParteProcessoJudicial = value; }
        }
        public string DescricaoTipoProcesso
        {
            get { return _descricaoTipoProcesso; }
            set { _descricaoTipoProcesso = value; }
        }
        public string TextoIdentificacaoJuizoInstancia
        {
            get { return _textoIdentificacaoJuizoInstancia; }
            set { _textoIdentificacaoJuizoInstancia = value; }
        }
        public string DataInstauracaoProcessoFormatada
        {
            get 
            { 
                // DateTime.MinValue stands for no date and yields empty text. Otherwise, for
                // example, 9 November 2018 prints as 09/11/2018, with the current culture's date
                // separator. The getter reads the base DataInstauracaoProcesso on each call, so a
                // later change to the base date appears on the next read.
                return DataInstauracaoProcesso.Equals(System.DateTime.MinValue) ? string.Empty : DataInstauracaoProcesso.ToString("dd/MM/yyyy"); 
            }
        }
        public string TextoParteProcesso
        {
            get { return _textoParteProcesso; }
            set { _textoParteProcesso = value; }
        }
        public string ValorBemDireitoEnvolvido
        {
            get { return _valorBemDireitoEnvolvido; }
            set { _valorBemDireitoEnvolvido = value; }
        }
        public string DescricaoPrincipalFato
        {
            get { return _descricaoPrincipalFato; }
            set { _descricaoPrincipalFato = value; }
        }
        public string DescricaoChancePerda
        {
            get { return _descricaoChancePerda; }
            set { _descricaoChancePerda = value; }
        }
        public string DescricaoAnaliseImpactoPerda
        {
            get { return _descricaoAnaliseImpactoPerda; }
            set { _descricaoAnaliseImpactoPerda = value; }
        }
        public string ValorProvisionadoFormatado
        {
            get { return _valorProvisionadoFormatado; }
            set { _valorProvisionadoFormatado = value; }
        }
    }
}
