using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Implementacao Negocios do caso de uso Form_06
    /// </summary>
    public interface INivelEndividamentoEmissorNegocios : IXml
    {

        /// <summary>
        /// Selecionar
        /// </summary>
        /// <param name="_linha"></param>
        void AtribuirLinhaSelecionada(int _linha);

        /// <summary>
        /// Realiza a inclusao do item
        /// </summary>
        void IncluirItem();

        /// <summary>
        /// Realiza a exclusao do item
        /// </summary>
        void RemoverItem();


        /// <summary>
        /// Retorna Dados Preenchidos da Entidade Nivel Endividamento Emissor
        /// </summary>
        /// <returns></returns>
        NivelEndividamentoEmissor RetornarNivelEndividamentoEmissor();

        /// <summary>
        /// Atribui o indice de endividamento
        /// </summary>
        void AtribuirIndiceEndividamento(String valor);

        /// <summary>
        /// Atribui outro indice de endividamento
        /// </summary>
        void AtribuirOutroIndiceEndividamento(String valor);

        /// <summary>
        /// Atribui o exercicio social
        /// </summary>
        void AtribuirExercicioSocial(DatasExerciciosSociais exercicioSocial);

        
        /// <summary>
        /// Atribui o montante total da divida
        /// </summary>
        void AtribuirMontanteTotalDivida(String valor);



        /// <summary>
        /// salvar
        /// </summary>
        void Salvar();

        /// <summary>
        /// Listar
        /// </summary>
        /// <returns></returns>
        List<NivelEndividamentoEmissor> Listar();

        /// <summary>
        /// Retorna Lista Preenchifda dos Itens no Cadastro
        /// </summary>
        /// <returns></returns>
        List<NivelEndividamentoEmissor> RetornarListaPreenchida();

        /// <summary>
        /// Verificar Erros
        /// </summary>
        /// <returns></returns>
        IList<Validador> VerificarErros();


        /// <summary>
        /// Writes the debt level items to the given file path as XML.
        /// </summary>
        void ExportarXml(string caminhoArquivo);


        /// <summary>
        /// Reads debt level items from the XML file. The result type is object, and the extra
        /// parameters are passed through.
        /// </summary>
        object ImportarXml(string caminhoArquivo, params object[] parametros);
    }
}
