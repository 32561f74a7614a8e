/*
 * Abstract base for the form managers. It declares the XML export, import and validation members
 * each subclass must supply, and adds a helper that turns a property-access lambda into the
 * property's name.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    public abstract class GerenciadorBase : IDisposable
    {
        #region IDisposable
        /// <summary>
        /// Does nothing, so disposing a manager releases nothing of its own.
        /// </summary>
        public void Dispose()
        { }
        #endregion

        /// <summary>
        /// Retorna o nome da propriedade lida na expressão, ex.: () => entidade.Descricao dá "Descricao".
        /// </summary>
        public static string RetornarNomePropriedade<T>(Expression<Func<T>> propriedade)
        {
            // The cast throws InvalidCastException when the body is not a member access. For
            // example, RetornarNomePropriedade<object>(() => x.Idade) on an int property wraps the
            // body in a Convert node, so the cast fails.
            return ((MemberExpression)propriedade.Body).Member.Name;
        }

        #region Métodos XML
        public abstract void ExportarXml(String caminhoArquivo);
        public abstract Object ImportarXml(String caminhoArquivo, params Object[] parametros);
        public abstract Object ImportarXmlQuadro(String caminhoArquivo, Int64 numeroSequencialDocto);
        public abstract Object ImportarXmlQuadroITRDFP(String caminhoArquivo, String FormularioAbrir, Int64 numeroSequencialDocto);
        public abstract IList<Validador> VerificarErros();
        #endregion
    }
}
