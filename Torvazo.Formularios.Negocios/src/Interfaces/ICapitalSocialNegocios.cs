using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Business contract for the share capital form, covering entry, per-class and conversion-title
    /// lists, validation, saving and XML import and export. The Validar methods return void or
    /// bool, so callers must check both forms and then gather results through VerificarErros.
    /// </summary>
    public interface ICapitalSocialNegocios
    {
        /// <summary>
        /// Atualizar Capital Social
        /// </summary>
        void Atualizar(CapitalSocial capitalSocial);
        /// <summary>
        /// Lista Capital Social Atualizada 
        /// </summary>
        IList<CapitalSocial> CapitaisSociais { get; }
        /// <summary>
        /// Lista Capital Social por Classe Atualizada
        /// </summary>
        IList<CapitalSocialPorClasse> CapitaisSociaisPorClasse { get; set; }
        /// <summary>
        /// Returns a long, so counts above the int range are kept. The result is the preferred
        /// share count that ValidarNumeroAcoesPreferenciais and ValidarQuantidadePreferenciais
        /// compare against.
        /// </summary>
        long ContarAcoesPreferenciais();
        /// <summary>
        /// Writes the current form data to the file at caminhoArquivo. This contract does not say
        /// whether the data must be validated before export.
        /// </summary>
        void ExportarXml(string caminhoArquivo);
        /// <summary>
        /// Flag Houve Alteracao
        /// </summary>
        bool HouveAlteracao { get; set; }
        /// <summary>
        /// Returns object, so the caller has to cast the result to the type it expects. Any extra
        /// context goes in through the params array, which may be empty.
        /// </summary>
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// Inserir Capital Social 
        /// </summary>
        int InserirCapitalSocial(CapitalSocial capitalSocial);
        /// <summary>
        /// Listar Todos os Dados do Capital Social
        /// </summary>
        void ListarDados();
        /// <summary>
        /// Listar Dominios Classe Ação
        /// </summary>
        IList<DetalheDominio> ListarDominiosClasseAcao();
        /// <summary>
        /// Usado para listar os itens do combobox Tipo de Capital Social.
        /// </summary>
        /// <returns>DetalheDominio</returns>
        BindingList<DetalheDominio> ListarTipoCapitalSocial();
        /// <summary>
        /// Retorna o código do tipo de capital social selecionado.
        /// </summary>
        string RetornarCodigoTipoCapitalSocial();
        /// <summary>
        /// Salvar Capital Social
        /// </summary>
        IList<CapitalSocial> Salvar(IList<CapitalSocial> capitais);
        /// <summary>
        /// Lista Titulo Conversao Acao Atualizada
        /// </summary>
        IList<TituloConversaoAcao> TitulosConversaoAcao { get; set; }
        /// <summary>
        /// Validar Ação Salvar
        /// </summary>
        void ValidarAcaoSalvar();
        /// <summary>
        /// Validar Capital Social
        /// </summary>
        bool ValidarCapitalSocial(CapitalSocial capitalSocial);
        /// <summary>
        /// Validar Capital Social Form
        /// </summary>
        void ValidarCapitalSocialForm(CapitalSocial capitalSocial, IList<CapitalSocial> listaCapitaisSociais);
        /// <summary>
        /// Validar Capital Social Form Modificado
        /// </summary>
        void ValidarCapitalSocialForm(CapitalSocial capitalSocial, int indexSelecionado, IList<CapitalSocial> listaCapitaisSociais);
        /// <summary>
        /// Validar Capital Social Por Classe
        /// </summary>
        bool ValidarCapitalSocialPorClasse(CapitalSocial capitalSocial, CapitalSocialPorClasse capitalSocialPorClasse);
        /// <summary>
        /// Validar Capital Social Por Classe Modificado
        /// </summary>
        void ValidarCapitalSocialPorClasseModificado(CapitalSocialPorClasse capitalSocialPorClasse, int indexPosition, IList<CapitalSocialPorClasse> capitaisSociaisPorClasse);
        /// <summary>
        /// Validar Codigo Classe Ação
        /// </summary>
        void ValidarCodigoClasseAcao(object value);
        /// <summary>
        /// Validar Condição Convesão Ação
        /// </summary>
        void ValidarCondicaoConvesaoAcao(string value);
        /// <summary>
        /// Validar Data
        /// </summary>
        void ValidarData(DateTime data, DateTime dataInicioExercicioSocial);
        /// <summary>
        /// Validar Duplicidade Capital Social Por Classe
        /// </summary>
        void ValidarDuplicidade(CapitalSocialPorClasse capitalSocialPorClasse, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse);
        /// <summary>
        /// Validar Duplicidade Titulo Conversao Ação
        /// </summary>
        void ValidarDuplicidade(TituloConversaoAcao tituloConversaoAcao, IList<TituloConversaoAcao> listaCapitaisSociaisPorClasse);
        /// <summary>
        /// Validar Duplicidade Capital Social
        /// </summary>
        void ValidarDuplicidade(CapitalSocial capitalSocial, IList<CapitalSocial> listaCapitaisSociais);
        /// <summary>
        /// Validar Numero Ações Preferenciais
        /// </summary>
        void ValidarNumeroAcoesPreferenciais(long acoesPreferenciaisForm);
        /// <summary>
        /// Validar Prazo Integralizacao
        /// </summary>
        void ValidarPrazoIntegralizacao(string prazoIntregralizacao);
        /// <summary>
        /// Validar Quantidade Preferenciais
        /// </summary>
        void ValidarQuantidadePreferenciais(long quantidadeAcoesPreferenciais, IList<CapitalSocialPorClasse> capitalSocialPorClasseBindingList);
        /// <summary>
        /// Validar Quantidades
        /// </summary>
        void ValidarQuantidades(long quantidadeAcoes);
        /// <summary>
        /// Validar String Data
        /// </summary>
        void ValidarStringData(string dateTime);
        /// <summary>
        /// Validar Titulo Conversao Ação
        /// </summary>
        bool ValidarTituloConversaoAcao(TituloConversaoAcao tituloConversaoAcao);
        /// <summary>
        /// Validar Titulo de Convesão de Ação
        /// </summary>
        void ValidarTituloConvesaoAcao(string value);
        /// <summary>
        /// Validar Total Ações
        /// </summary>
        void ValidarTotalAcoes(long quantidadeAcoesOrdinarias, long quantidadeAcoesPreferenciais, long quantidadeTotalAcoes);
        /// <summary>
        /// Validar Total Classe Cadastradas
        /// </summary>
        void ValidarTotalClasseAcaoCadastrada(CapitalSocial capitalSocial, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse);
        /// <summary>
        /// Validar Total Classe Cadastradas
        /// </summary>
        void ValidarTotalClasseAcaoCadastrada(CapitalSocial capitalSocial, CapitalSocialPorClasse capitalSocialPorClasse, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse);
        /// <summary>
        /// Validar Data
        /// </summary>
        void VerificarDataValida(string data);
        /// <summary>
        /// Validar Erros 
        /// </summary>
        IList<Validador> VerificarErros();

    }
}
