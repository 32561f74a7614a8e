/*
 * Holds data for the registration-change report: an empty subclass that exposes
 * MotivoReapresentacaoDocumento under a report-specific type name, and a separate class with the
 * caption strings printed beside those values.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Adds no members, so every value comes from MotivoReapresentacaoDocumento; a new report field
    /// belongs here only if the base type lacks it.
    /// </summary>
    public class ViewRelatorioAlteracaoCadastro : MotivoReapresentacaoDocumento
    {
    }

    public class ViewRelatorioAlteracaoCadastroLiterais
    {
        private String _literalTituloRelatorio;
        private String _literalProtocoloIPE;
        /// <summary>
        /// The three-argument constructor does not set this field, so it stays null unless
        /// LiteralVersao is assigned.
        /// </summary>
        private String _literalVersao;
        private String _literalObjetoUltimasAlteracoes;

        public String LiteralTituloRelatorio
        {
            get { return _literalTituloRelatorio; }
            set { _literalTituloRelatorio = value; }
        }
        public String LiteralProtocoloIPE
        {
            get { return _literalProtocoloIPE; }
            set { _literalProtocoloIPE = value; }
        }
        public String LiteralVersao
        {
            get { return _literalVersao; }
            set { _literalVersao = value; }
        }
        public String LiteralObjetoUltimasAlteracoes
        {
            get { return _literalObjetoUltimasAlteracoes; }
            set { _literalObjetoUltimasAlteracoes = value; }
        }
        public ViewRelatorioAlteracaoCadastroLiterais()
        {
        }
        /// <summary>
        /// Fills only the title, protocol and changes captions. No argument is checked, so passing
        /// null simply stores null.
        /// </summary>
        public ViewRelatorioAlteracaoCadastroLiterais(String literalTituloRelatorio,
                                                      String literalProtocoloIPE,
                                                      String literalObjetoUltimasAlteracoes)
        {
            this._literalTituloRelatorio = literalTituloRelatorio;
            this._literalProtocoloIPE = literalProtocoloIPE;
            this._literalObjetoUltimasAlteracoes = literalObjetoUltimasAlteracoes;
        }
    }
}
