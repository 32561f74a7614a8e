/*
 * Builds Windows Forms TreeNode arrays that show a document's validation results, each node tagged
 * with the image key "Erro", "Atencao" or "Sucesso". VerificarWeb runs
 * DocumentoNegocios.VerificarErrosWeb and returns one flat node per validator. Verificar combines
 * document-level validators with a tree of form groups: VerificarSubNivel walks child groups
 * recursively, RetornarValidadores finds and runs each group's validator class by reflection, and
 * the worst child status is promoted to its parent. RetornarValidadores also fills three instance
 * fields that VerificarSubNivel reads right after the call, so that call must come first.
 * Verificar and VerificarIPE both save the document's pending flags through DocumentoDados.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Configuration;
using System.Data.Common;
using System.Collections;

using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe que verifica erros do documento
    /// </summary>
    public class VerificarErrosNovoNegocios :NegociosBase
    {
        #region Declaração Variáveis

        /// <summary>
        /// Constante onde fica armazenada a assinatura do documento.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// Numero sequencial do documento
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Código do tipo de informação financeira referente ao quadro que está sendo validado
        /// </summary>
        int _codigoTipoInformacaoFinanceira = 0;

        /// <summary>
        /// Código do tipo de demonstração financeira referente ao quadro que está sendo validado
        /// </summary>
        int _codigoTipoDemonstracaoFinanceira = 0;

        /// <summary>
        /// Identificacao do período referente ao quadro que está sendo validado
        /// </summary>
        int _numeroIdentificacaoPeriodo = 0;

        /// <summary>
        /// Objeto com informações referentes as respostas da tela Formulário de Demonstração Financeira
        /// </summary>
        FormularioDemonstracaoFinanceira fDFin = null;

        /// <summary>
        /// Individual referente a tela de Formulário de Demonstração Financeira
        /// </summary>
        string individual = string.Empty;

        /// <summary>
        /// Consolidada referente ao documento para tela de Formulário de Demonstração Financeira
        /// </summary>
        string consolidada = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor parametrizado
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        public VerificarErrosNovoNegocios(long numeroSequencialDocumento)
        {
            // Any number below 1, including 0 and negatives, is rejected with a message key. A
            // valid number is only stored here; the document itself is loaded later by whichever
            // Verificar method is called.
            if (numeroSequencialDocumento < 1)
                throw new ValorInvalidoExcecao("NENHUM_DOCUMENTO_SELECIONADO");
            // The parameterless constructor leaves this field at 0, and every public Verificar
            // entry point reads it. VerificarWeb(Documento, ...) and VerificarIPE(long) overwrite
            // it.
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Leaves the document number at 0. With that value, the VerificarWeb overloads below skip
        /// loading from storage and pass a blank Documento, which sends VerificarWeb(Documento,
        /// ...) down its in-memory branch. VerificarIPE(long) can set the number itself.
        /// </summary>
        public VerificarErrosNovoNegocios()
        {
            
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Método responsável pela verificação de erros do documento (NOVA VERSÃO DE VERIFICAÇÃO DE ERROS)
        /// </summary>
        /// <returns>Arvore de validacoes</returns>
        public TreeNode[] VerificarWeb(out long numeroSequencialDocumentoWeb, out List<Documento> documentosEntregues)
        {
            // Starts from an empty Documento so that, when no number is stored, the main overload
            // still gets an object whose number is 0 and picks its in-memory branch.
            Documento documento = new Documento();
            if (_numeroSequencialDocumento > 0)
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
                    documento = documentoNegocios.RetornarDocumento();
            // Copies the number onto the object even after loading, because the main overload
            // reads it back from the Documento to reset the field and choose between reloading and
            // in-memory validation.
            documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            return VerificarWeb(documento, out numeroSequencialDocumentoWeb, out documentosEntregues);
        }

        /// <summary>
        /// Same flow as the overload above, but the caller gets no list of delivered documents. The
        /// local list is only there to receive the main overload's out argument, which replaces it.
        /// </summary>
        public TreeNode[] VerificarWeb(out long numeroSequencialDocumentoWeb)
        {
            Documento documento = new Documento();
            List<Documento> documentosEntregues = new List<Documento>();

            if (_numeroSequencialDocumento > 0)
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
                    documento = documentoNegocios.RetornarDocumento();
            documento.NumeroSequencialDocumento = _numeroSequencialDocumento;

            return VerificarWeb(documento, out numeroSequencialDocumentoWeb, out documentosEntregues);
        }

        /// <summary>
        /// Central web validation. A positive document number means the document is reloaded before
        /// validation. Document types 1 to 5 and the securitizadora annual report are fully
        /// reloaded. Any other type is recovered while keeping the caller's version number and
        /// company data. A number of 0 validates the caller's object as it is, through the overload
        /// that takes a leading false flag. Validator messages are used without translation, unlike
        /// in Verificar.
        /// </summary>
        public TreeNode[] VerificarWeb(Documento documento, out long numeroSequencialDocumentoWeb, out List<Documento> documentosEntregues)
        {
            TreeNode[] nodes  = null;
            // Overwrites the instance field, so later calls on this object work on this document's
            // number rather than on the constructor's value.
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            IList<Validador> validadores;
            int tipoDocumento = documento.CodigoTipoDocumento;

            if (_numeroSequencialDocumento > 0)
            {
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
                {
                    // Types 1 to 5 are compared as plain integers; only the securitizadora annual
                    // report is named through the TipoDocumento enum.
                    if (tipoDocumento == 1
                        || tipoDocumento == 2
                        || tipoDocumento == 3
                        || tipoDocumento == 4
                        || tipoDocumento == 5
                        || tipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora)
                    {
                        //Versao
                        documento = new Documento();
                        // The reloaded document replaces the caller's object entirely. On this
                        // path, the caller's version number and company data are not carried over.
                        documento = documentoNegocios.RetornarDocumento();
                    }
                    else
                    {
                        //Versao
                        int versao = documento.NumeroVersaoDocumento;
                        // Version and company are saved before RecuperarDocumento, because that
                        // call replaces the documento variable with the stored copy.
                        CompanhiaAberta companhiaAberta = documento.CompanhiaAberta;

                        documento = documentoNegocios.RecuperarDocumento(_numeroSequencialDocumento);

                        documento.NumeroVersaoDocumento = versao;
                        // The restored version has to be handed back to DocumentoNegocios before
                        // VerificarErrosWeb runs. Otherwise the helper would validate against
                        // whatever version it loaded on its own.
                        documentoNegocios.AtribuirDocumento(documento);
                        //Usado para as ofertas de acoes dispersas
                        documentoNegocios.AtribuirCodigoParticipante(companhiaAberta.CodigoTipoParticipante);
                        // The participant type and NORROVIO code come from the caller's
                        // CompanhiaAberta, so that object must not be null on this path.
                        documentoNegocios.AtribuirCodigoNorrovio(companhiaAberta.CodigoNorrovio);
                    }

                    // Both out arguments come straight from DocumentoNegocios; this method only
                    // turns the returned validators into nodes.
                    validadores = documentoNegocios.VerificarErrosWeb(out numeroSequencialDocumentoWeb, out documentosEntregues);

                }
            }
            else
            {
                using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(documento))
                {
                    validadores = documentoNegocios.VerificarErrosWeb(false, out numeroSequencialDocumentoWeb, out documentosEntregues);

                }
            }

            // One root node per validator, with no children. An empty validator list gives an
            // empty array, not null.
            nodes = new TreeNode[validadores.Count];

            int j = 0;
            foreach (Validador validador in validadores)
            {
                nodes[j] = new TreeNode();
                nodes[j].Text = validador.MensagemExcecao.Trim();
                // Any exception type other than Erro, not only Aviso, is shown with the "Atencao"
                // icon.
                nodes[j].ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                nodes[j].SelectedImageKey = nodes[j].ImageKey;
                j++;
            }

                return nodes;

        }

        /// <summary>
        /// Full desktop verification. Loads the stored document and its translation resources. Runs
        /// the document-level validators, then lists the level-1 groups of the document type.
        /// Builds a flat array with one slot per validator followed by one slot per group. Groups
        /// either validate inline (free text) or delegate to VerificarSubNivel. Finally saves
        /// whether any error was found.
        /// </summary>
        public TreeNode[] Verificar()
        {
            TreeNode[] nodes = null;
            bool erro = false;
            bool sucesso = true;
            Documento documento;
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = null;
            

            // Relies on the constructor or VerificarIPE(long) having set the number; this method
            // never checks it.
            using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
            {
                using (GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios())
                {
                    documento = documentoNegocios.RetornarDocumento();
                    
                    // Runs before any LiteralTraduzida or RetornarResource call below. It uses the
                    // document type, the literal version and the group-structure version of the
                    // loaded document.
                    ListarResources(documento.CodigoTipoDocumento,  documento.VersaoLiteral.NumeroVersaoLiteral, documento.NumeroVersaoGrupoQuadroCampo);
                    
                    // These are the first-level validators of the document as a whole. Their nodes
                    // come first in the returned array.
                    IList<Validador> validadores = documentoNegocios.VerificarErros(); //1º Nivel
                    // The level argument is 1, so only the top groups of the form are listed here;
                    // deeper levels are requested by VerificarSubNivel using the parent's type
                    // code plus one.
                    IList<GrupoQuadroCampo> grupoQuadroCabecalho = grupoQuadroCampoNegocios.ListarQuadro(documento.CodigoTipoDocumento, 1, _numeroSequencialDocumento);
                        //Recupera os primeiros grupos a serem lidos, esses grupos variam de acordo com o tipo de documento
                    if (documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora)
                        grupoQuadroCabecalho = RetornarGrupoSecuritizadora(grupoQuadroCabecalho);

                    // The array is sized after any securitizadora expansion, so each expanded
                    // group also gets its own slot. The loops below fill exactly this many slots,
                    // because every validator and every group advances k exactly once.
                    nodes = new TreeNode[validadores.Count + grupoQuadroCabecalho.Count];

                    //carrega as variaveis de verificacao da estrutura de dependencias combo/grid
                    FormularioDemonstracaoFinanceiraNegocios demonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    // fDFin, individual and consolidada are reset on every call. VerificarSubNivel
                    // compares against the current document's choices rather than a previous run.
                    fDFin = new FormularioDemonstracaoFinanceira();
                    fDFin = demonstracaoFinanceiraNegocios.RetornarEntidadePreenchida();
                    individual = string.Empty;
                    consolidada = string.Empty;

                    // A code of 0 or less leaves individual empty. VerificarSubNivel treats an
                    // empty value the same as the configured "not applicable" value.
                    if (fDFin.CodigoTipoCriterioElaboracao > 0) 
                    {
                        // The criterion code is converted to int before the domain lookup; only
                        // the returned abbreviation (SiglaOpcaoDominio) is kept.
                        individual = demonstracaoFinanceiraNegocios.SelecionarSiglas(TipoDominio.CriteriosEDemonstracoes, Convert.ToInt32(fDFin.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio;
                    }

                    if (fDFin.CodigoTipoDemonstrativo > 0)
                    {
                        // Same lookup for the statement type; the abbreviation ends up in
                        // consolidada.
                        consolidada = demonstracaoFinanceiraNegocios.SelecionarSiglas(TipoDominio.CriteriosEDemonstracoes, fDFin.CodigoTipoDemonstrativo).SiglaOpcaoDominio;
                    }

                    // k is shared by both loops. Validator nodes take indexes 0 to
                    // validadores.Count - 1, and group nodes continue from there.
                    int k = 0;
                    foreach (Validador validador in validadores)
                    {
                        nodes[k] = new TreeNode();
                        // The validator's message is treated as a literal key and translated,
                        // unlike in VerificarWeb, which shows it as is.
                        nodes[k].Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();
                        nodes[k].ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                        nodes[k].SelectedImageKey = nodes[k].ImageKey;
                        //Caso for Erro troca a variavel
                        if (nodes[k].ImageKey == "Erro")
                        {
                            // erro and sucesso always move together: once any node is an error,
                            // the saved pending state becomes error and not success.
                            erro = true;
                            sucesso = false;
                        }

                        k++;
                    }

                    foreach (GrupoQuadroCampo grupo in grupoQuadroCabecalho)
                    {
                        // Free-text groups are checked here directly, at one level. Every other
                        // group gets a node whose children are built by VerificarSubNivel.
                        if (grupo.IndicadorTextoLivre == true)
                        {
                            //2º Nivel (Caso for texto livre)
                            string imagem = "Sucesso";
                            // For free-text groups, RetornarValidadores delegates to
                            // WordNegocios.VerificarErrosWord, so no reflection is involved.
                            IList<Validador> validadoresLocal = RetornarValidadores(documento, grupo, valorMobiliarioSecuritizadora);

                            #region Verificação de Relatório de Revisão Especial

                            // When the title holds the %R% marker and the demonstration form has a
                            // special-review report type, the marker becomes "- " and the type's
                            // description is appended at the end. For example, "Relatorio %R%"
                            // becomes "Relatorio - " followed by the description. The change is
                            // written back into the group's own title.
                            if (grupo.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                            {
                                FormularioDemonstracaoFinanceiraNegocios formularioNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                                FormularioDemonstracaoFinanceira formularioEntidade = formularioNegocios.RetornarEntidadePreenchida();

                                if (formularioEntidade != null && formularioEntidade.CodigoTipoRelatorioRevisaoEspecial != 0)
                                {
                                    DetalheDominio dominio = formularioNegocios.SelecionarSiglas(TipoDominio.TiposRelatorioRevisaoEspecial, formularioEntidade.CodigoTipoRelatorioRevisaoEspecial);
                                    if (dominio != null)
                                    {
                                        grupo.TituloLiteral.DescricaoLiteral = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + dominio.DescricaoOpcaoDominio;
                                    }
                                }
                            }
                            #endregion

                            //Caso o grupo não tenha nenhum erro, apenas adiciona ele na lista, senão verifica o primeiro erro do grupo e já interrompe o laço.
                            if (validadoresLocal.Count <= 0)
                            {
                                // A group with no validators gets a single "Sucesso" node carrying
                                // its cleaned title.
                                nodes[k] = new TreeNode();

                                #region Verificação de Relatório de Revisão Especial

                                if (grupo.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                                {
                                    FormularioDemonstracaoFinanceiraNegocios formularioNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                                    FormularioDemonstracaoFinanceira formularioEntidade = formularioNegocios.RetornarEntidadePreenchida();

                                    if (formularioEntidade != null && formularioEntidade.CodigoTipoRelatorioRevisaoEspecial != 0)
                                    {
                                        DetalheDominio dominio = formularioNegocios.SelecionarSiglas(TipoDominio.TiposRelatorioRevisaoEspecial, formularioEntidade.CodigoTipoRelatorioRevisaoEspecial);
                                        if (dominio != null)
                                        {
                                            grupo.TituloLiteral.DescricaoLiteral = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + dominio.DescricaoOpcaoDominio;
                                        }
                                    }
                                }
                                #endregion

                                // Strips any marker left after the substitution above, so the
                                // title on the group is also clean for later use.
                                grupo.TituloLiteral.DescricaoLiteral = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "");

                                nodes[k].Text = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();
                                nodes[k].ImageKey = imagem;
                                nodes[k].SelectedImageKey = nodes[k].ImageKey;

                            }

                            // Each pass replaces nodes[k] with a new node. The slot ends up
                            // holding the node built for the last validator. imagem carries the
                            // worst status seen so far, ordered Erro over Atencao over Sucesso.
                            foreach (Validador validador in validadoresLocal)
                            {
                                if (validador.TipoExcecao == TipodeExcecao.Erro)
                                {
                                    imagem = "Erro";
                                }
                                else if (validador.TipoExcecao == TipodeExcecao.Aviso)
                                {
                                    if (imagem != "Erro")
                                        imagem = "Atencao";
                                }

                                nodes[k] = new TreeNode();
                                nodes[k].Text = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();
                                nodes[k].ImageKey = imagem;
                                nodes[k].SelectedImageKey = nodes[k].ImageKey;

                                //Caso for Erro troca a variavel
                                if (nodes[k].ImageKey == "Erro")
                                {
                                    erro = true;
                                    sucesso = false;
                                }

                                // Every non-success group node gets one child with the translated
                                // "no record registered" text. The child's icon follows the
                                // current validator's own type.
                                if (nodes[k].ImageKey != "Sucesso")
                                {
                                    TreeNode validadoresNode = new TreeNode();
                                    validadoresNode.Text = LiteralTraduzida("NENHUM_REGISTRO_CADASTRADO").DescricaoLiteral.Trim();
                                    validadoresNode.ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                                    validadoresNode.SelectedImageKey = nodes[k].ImageKey;
                                    nodes[k].Nodes.Add(validadoresNode);
                                }

                                // When the accumulated status is an error, a stored justification
                                // for leaving the group blank changes how the node is shown.
                                if (imagem == "Erro")
                                {
                                    //verifico se o quadro existe uma justificativa para nao preenchimento
                                    using (JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios())
                                    {
                                        // The justification is looked up by document number,
                                        // document type, group version, group code and the numeric
                                        // form of the group type code. int.Parse throws if that
                                        // code is not numeric.
                                        JustificativaFaltaInformacao justificativaFaltaInformacao = new JustificativaFaltaInformacao(
                                            documento.NumeroSequencialDocumento,
                                            documento.CodigoTipoDocumento,
                                            grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                            grupo.CodigoGrupoQuadroCampo,
                                            int.Parse(grupo.CodigoTipoGrupoQuadroCampo),
                                            string.Empty);

                                        // A null result means no justification exists, and the
                                        // node keeps its error state.
                                        justificativaFaltaInformacao = justificativaFaltaInformacaoNegocios.Selecionar(justificativaFaltaInformacao);

                                        if (justificativaFaltaInformacao != null)
                                        {
                                            TreeNode justificativaNode = new TreeNode();
                                            justificativaNode.Text = LiteralTraduzida("QUADRO_JUSTIFICADO").DescricaoLiteral.Trim();
                                            justificativaNode.ImageKey = "Atencao";
                                            justificativaNode.SelectedImageKey = justificativaNode.ImageKey;

                                            string texto = nodes[k].Text;
                                            // The node is rebuilt so that only its title and the
                                            // justification child remain; the "no record" child is
                                            // dropped.
                                            nodes[k] = new TreeNode();
                                            nodes[k].Text = texto.Trim();
                                            nodes[k].Nodes.Add(justificativaNode);


                                            // A justified error is shown as a warning.
                                            imagem = "Atencao";
                                        }
                                    }


                                }

                                // Written again here because the justification branch may have
                                // replaced nodes[k] with a node that has no image yet.
                                nodes[k].ImageKey = imagem;
                                nodes[k].SelectedImageKey = nodes[k].ImageKey;
                            }

                        }
                        else
                        {
                            //2º Nivel  (Grupos de quadro)

                            nodes[k] = new TreeNode();

                            #region Verificação de Relatório de Revisão Especial

                            if (grupo.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                            {
                                FormularioDemonstracaoFinanceiraNegocios formularioNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                                FormularioDemonstracaoFinanceira formularioEntidade = formularioNegocios.RetornarEntidadePreenchida();

                                if (formularioEntidade != null && formularioEntidade.CodigoTipoRelatorioRevisaoEspecial != 0)
                                {
                                    DetalheDominio dominio = formularioNegocios.SelecionarSiglas(TipoDominio.TiposRelatorioRevisaoEspecial, formularioEntidade.CodigoTipoRelatorioRevisaoEspecial);
                                    if (dominio != null)
                                    {
                                        grupo.TituloLiteral.DescricaoLiteral = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + dominio.DescricaoOpcaoDominio;
                                    }
                                }
                            }
                            #endregion

                            // Title for a grouped node, after any %R% substitution, with leftover
                            // markers removed and whitespace trimmed.
                            nodes[k].Text = grupo.TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();
                            int numeroIdentificacaoValorMobiliario = 0;
                            PeriodoSecuritizadora trimestreInformacao = null;

                            #region Verificação específica de relatório anual - Securitizadoras
                            // Securitizadora groups produced by RetornarGrupoSecuritizadora carry
                            // "|VLMO_<id>" in NomeControleRelacionado. For example, "Abc|VLMO_12"
                            // yields id 12, and the name is cut back to "Abc" before validation.
                            if (documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora)
                            {
                                //Se o grupo for valor mobiliario, verifica se ele possui o NumeroIdentificacaoValorMobiliario na variavel NomeControleRelacionado
                                if (grupo.NomeControleRelacionado.IndexOf("|VLMO_") > -1)
                                {
                                    numeroIdentificacaoValorMobiliario = Convert.ToInt32(grupo.NomeControleRelacionado.Substring(grupo.NomeControleRelacionado.IndexOf("|VLMO_"), grupo.NomeControleRelacionado.Length - grupo.NomeControleRelacionado.IndexOf("|VLMO_")).Replace("|VLMO_", ""));
                                    grupo.NomeControleRelacionado = grupo.NomeControleRelacionado.Substring(0, grupo.NomeControleRelacionado.IndexOf("|VLMO_"));
                                }

                                // valorMobiliarioSecuritizadora is declared outside the group
                                // loop. A group without the suffix keeps the security selected for
                                // an earlier group, and the value is null before any is selected.
                                if (numeroIdentificacaoValorMobiliario > 0)
                                {
                                    ValorMobiliarioSecuritizadoraNegocios vmNegocios = new ValorMobiliarioSecuritizadoraNegocios();
                                    valorMobiliarioSecuritizadora = vmNegocios.Selecionar(_numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);


                                    PeriodoSecuritizadoraNegocios trimestreInformacaoNegocios = new PeriodoSecuritizadoraNegocios();
                                    // The reporting period always uses the Cadastral period of the
                                    // document. VerificarSubNivel uses it to fill %TRIMESTRE%
                                    // placeholders in child titles.
                                    trimestreInformacao = trimestreInformacaoNegocios.Selecionar(_numeroSequencialDocumento, (int)PeriodosFSE.Cadastral);
                                }
                            }
                            #endregion

                            try
                            {
                                // VerificarSubNivel adds the child nodes to nodes[k] and returns
                                // the worst status among them, which becomes this group's icon.
                                nodes[k].ImageKey = VerificarSubNivel(documento, valorMobiliarioSecuritizadora, trimestreInformacao, nodes[k], grupo);
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }

                            nodes[k].SelectedImageKey = nodes[k].ImageKey;

                            //Caso for Erro troca a variavel
                            if (nodes[k].ImageKey == "Erro")
                            {
                                erro = true;
                                sucesso = false;
                            }

                        }

                        k++;
                    }

                    //Atualiza o objeto documento com as informações de pendencia
                    using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                    {
                        // Saved once, after every root node is built. The flags reflect any error
                        // among the document-level validators and the group nodes.
                        documentoDados.AtualizarPendenciaDocumento(erro, sucesso, documento.NumeroSequencialDocumento);
                    }
                }
            }

            return nodes;
        }

        #region Sub-métodos - tratamento bug IPE

        /// <summary>
        /// Metodo responsável por retornar os grupos de securitizadora, gerando um grupo para cada valor mobiliario
        /// </summary>
        /// <param name="grupos"></param>
        /// <returns></returns>
        private IList<GrupoQuadroCampo> RetornarGrupoSecuritizadora(IList<GrupoQuadroCampo> grupos)
        {
            // Keeps the groups in order but replaces each group with code 1 by one copy per
            // security of the document. If the document has no securities, that group disappears
            // from the result.
            List<GrupoQuadroCampo> returnGrupos = new List<GrupoQuadroCampo>();
            GrupoQuadroCampo temp;

            //recuperando os grupos, caso seja a lista de valores mobiliarios, vai ser recuperadas varios grupos para carregar todos os valores mobiliarios.
            foreach (GrupoQuadroCampo grupoQuadroCampo in grupos)
            {
                if (grupoQuadroCampo.CodigoGrupoQuadroCampo == 1)
                {
                    ValorMobiliarioSecuritizadoraNegocios valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();

                    // Each copy gets the original's fields, a title built from the security type
                    // description plus " - " plus the series/emission text, and a "|VLMO_<id>"
                    // suffix on its control name.
                    foreach (ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora in valorMobiliarioSecuritizadoraNegocios.Listar(_numeroSequencialDocumento))
                    {
                        temp = new GrupoQuadroCampo();
                        temp.CodigoGrupoQuadroCampo = grupoQuadroCampo.CodigoGrupoQuadroCampo;
                        temp.CodigoSubGrupoQuadroCampo =  grupoQuadroCampo.CodigoSubGrupoQuadroCampo;
                        temp.CodigoTabelaDominio = grupoQuadroCampo.CodigoTabelaDominio;
                        temp.CodigoTipoGrupoQuadroCampo = grupoQuadroCampo.CodigoTipoGrupoQuadroCampo;
                        temp.GruposQuadroCampo = grupoQuadroCampo.GruposQuadroCampo;
                        temp.IndicadorItemMenu = grupoQuadroCampo.IndicadorItemMenu;
                        temp.IndicadorTextoLivre = grupoQuadroCampo.IndicadorTextoLivre;
                        temp.NomeControleRelacionado = grupoQuadroCampo.NomeControleRelacionado;
                        temp.NumeroIdentificadorAjuda = grupoQuadroCampo.NumeroIdentificadorAjuda;
                        temp.NumeroOrdemControle = grupoQuadroCampo.NumeroOrdemControle;
                        
                        temp.TituloLiteral.DescricaoCompletaLiteral = grupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral;
                        temp.TituloLiteral.DescricaoLiteral = grupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                        temp.TituloLiteral.Idioma = grupoQuadroCampo.TituloLiteral.Idioma;
                        temp.TituloLiteral.Literal = grupoQuadroCampo.TituloLiteral.Literal;
                        temp.VersaoGrupoQuadroCampo = grupoQuadroCampo.VersaoGrupoQuadroCampo;

                        // The full and short titles are built with the same expression, so both
                        // show the security-specific text instead of the template title copied
                        // just above.
                        temp.TituloLiteral.DescricaoCompletaLiteral = valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true) + " - " + valorMobiliarioSecuritizadoraNegocios.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);
                        temp.TituloLiteral.DescricaoLiteral = valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliarioSecuritizadora.CodigoTipoValorMobiliario, true) + " - " + valorMobiliarioSecuritizadoraNegocios.MontarTextoSerieEmissao(valorMobiliarioSecuritizadora);
                        
                        // For example, control name "Abc" and security id 7 give "Abc|VLMO_7".
                        // Verificar parses and removes this suffix before validating.
                        temp.NomeControleRelacionado = temp.NomeControleRelacionado + "|VLMO_" + valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario.ToString();

                        returnGrupos.Add(temp);
                    }
                }
                else
                {
                    // Groups other than code 1 pass through as the same object, so later title
                    // edits in Verificar change them in place.
                    returnGrupos.Add(grupoQuadroCampo);
                }
            }            
            

            return returnGrupos;
        }

        /// <summary>
        /// Metodo responsável por setar o icone correto para os sub-grupos de quadro
        /// </summary>
        /// <param name="documento">documento</param>
        /// <param name="valorMobiliarioSecuritizadora">valorMobiliarioSecuritizadora</param>
        /// <param name="treeNode">arvore de erros</param>
        /// <param name="grupo">grupo de campos</param>
        /// <returns></returns>
        private string VerificarSubNivel(Documento documento, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora, PeriodoSecuritizadora trimestreInformacao, TreeNode treeNode, GrupoQuadroCampo grupo)
        {
            // Declared outside the child loop. Once a "|SERIE_" child sets it, later children of
            // the same call still pass that series to RetornarValidadores.
            SerieEmissaoValorMobiliario serieEmissaoValorMobiliario = null;

            #region Verificações Padrões para todos os quadros

            using (JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios())
            {
                using (GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios())
                {
                    string resultado = "Sucesso";

                    // Children are requested one level below the parent: the parent's type code
                    // plus one. For example, parent type "2" with code 15 lists level-3 groups
                    // under group 15 for this document.
                    IList<GrupoQuadroCampo> grupoQuadroCabecalho = grupoQuadroCampoNegocios.ListarQuadro(documento.CodigoTipoDocumento, int.Parse(grupo.CodigoTipoGrupoQuadroCampo) + 1, grupo.CodigoGrupoQuadroCampo, documento.NumeroSequencialDocumento);

                    //retorna os sub-grupos (grid), se for um quadro de valores mobiliarios securitizadora seleciona the serie/emissao pois caso tenha sem nenhum registro esta por padrão e não vai sr trazido pelo metodo anterior.
                    //recuperando em tela as series
                    if (documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora &&
                        grupoQuadroCabecalho.Count == 1)
                    {
                        if (grupoQuadroCabecalho[0].CodigoGrupoQuadroCampo == 22) // Quadro Garantias / Fiancas
                        {
                            List<GrupoQuadroCampo> gruposQuadroEmissoes = new List<GrupoQuadroCampo>();
                            
                            foreach (EmissaoValorMobiliario emissaoValorMobiliario in valorMobiliarioSecuritizadora.EmissoesValorMobiliario)
                            {
                                foreach (SerieEmissaoValorMobiliario serieEmissao in emissaoValorMobiliario.SeriesEmissaoValorMobiliario)
                                {
                                    GrupoQuadroCampo novoGrupoQuadro = new GrupoQuadroCampo();
                                    novoGrupoQuadro.CodigoGrupoQuadroCampo = grupoQuadroCabecalho[0].CodigoGrupoQuadroCampo;
                                    novoGrupoQuadro.CodigoSubGrupoQuadroCampo = grupoQuadroCabecalho[0].CodigoSubGrupoQuadroCampo;
                                    novoGrupoQuadro.CodigoTabelaDominio = grupoQuadroCabecalho[0].CodigoTabelaDominio;
                                    novoGrupoQuadro.CodigoTipoGrupoQuadroCampo = grupoQuadroCabecalho[0].CodigoTipoGrupoQuadroCampo;
                                    novoGrupoQuadro.GruposQuadroCampo = grupoQuadroCabecalho[0].GruposQuadroCampo;
                                    novoGrupoQuadro.IndicadorItemMenu = grupoQuadroCabecalho[0].IndicadorItemMenu;
                                    novoGrupoQuadro.IndicadorTextoLivre = grupoQuadroCabecalho[0].IndicadorTextoLivre;
                                    novoGrupoQuadro.NomeControleRelacionado = grupoQuadroCabecalho[0].NomeControleRelacionado;
                                    // The "|SERIE_<id>" suffix carries the series identity to the
                                    // loop below, which parses it back into a
                                    // SerieEmissaoValorMobiliario.
                                    novoGrupoQuadro.NomeControleRelacionado = novoGrupoQuadro.NomeControleRelacionado + "|SERIE_" + serieEmissao.NumeroIdentificacaoSerie.ToString();
                                    novoGrupoQuadro.NumeroIdentificadorAjuda = grupoQuadroCabecalho[0].NumeroIdentificadorAjuda;
                                    novoGrupoQuadro.NumeroOrdemControle = grupoQuadroCabecalho[0].NumeroOrdemControle;

                                    novoGrupoQuadro.TituloLiteral.Idioma = grupoQuadroCabecalho[0].TituloLiteral.Idioma;
                                    novoGrupoQuadro.TituloLiteral.Literal = grupoQuadroCabecalho[0].TituloLiteral.Literal;
                                    // The title reads as the translated "EMISSAO", the emission
                                    // name, the translated "SERIE" and the series name. It is
                                    // written to both the full and the short title.
                                    novoGrupoQuadro.TituloLiteral.DescricaoCompletaLiteral = LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissaoValorMobiliario.NomeEmissao + " - " + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serieEmissao.NomeSerie;
                                    novoGrupoQuadro.TituloLiteral.DescricaoLiteral = LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissaoValorMobiliario.NomeEmissao + " - " + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serieEmissao.NomeSerie;

                                    novoGrupoQuadro.VersaoGrupoQuadroCampo = grupoQuadroCabecalho[0].VersaoGrupoQuadroCampo;

                                    gruposQuadroEmissoes.Add(novoGrupoQuadro);
                                }
                            }

                            // Clear empties the list returned by ListarQuadro before the variable
                            // is pointed at the new per-series list.
                            grupoQuadroCabecalho.Clear();
                            grupoQuadroCabecalho = gruposQuadroEmissoes;
                        }
                    }

                    foreach (GrupoQuadroCampo grupo2 in grupoQuadroCabecalho)
                    {
                        //Verificação incluida, pois estava duplicando os bilhões de registros do quadro 17.2.1
                        if (documento.DataReferenciaDocumento.Year < 2018 && documento.CodigoTipoDocumento == 3)
                        {
                            //Quadros de 2018 para usuários ITR'S
                            if (grupo2.CodigoGrupoQuadroCampo == 1727 || grupo2.CodigoGrupoQuadroCampo == 1728)
                            {
                                // Document type 3 skips groups 1727 and 1728 when its reference
                                // year is before the threshold in the condition. Document type 4
                                // does the same below for groups 1725 and 1726.
                                continue;
                            }
                        }

                        if (documento.DataReferenciaDocumento.Year < 2017 && documento.CodigoTipoDocumento == 4)
                        {
                            //Quadros de 2017 para usuários DFP's
                            if (grupo2.CodigoGrupoQuadroCampo == 1725 || grupo2.CodigoGrupoQuadroCampo == 1726)
                            {
                                continue;
                            }
                        }

                        // Each child starts as a success and is only made worse by its validators
                        // or justification rules.
                        string imagem = "Sucesso";
                        TreeNode novoNo = new TreeNode();
                        //Controle que ajusta o trimestre inicio e fim 
                        //Securitizadoras
                        if (documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora)
                        {
                            //Quadros de securitizadora verificados em um sub-nivel proprio
                            if (grupo2.CodigoGrupoQuadroCampo == 23
                                || grupo2.CodigoGrupoQuadroCampo == 44
                                || grupo2.CodigoGrupoQuadroCampo == 69
                                || grupo2.CodigoGrupoQuadroCampo == 96)
                            {
                                // Group 44 is marked as a success without validation when the
                                // security has no fiduciary regime. This dereferences
                                // valorMobiliarioSecuritizadora, so a security must already be
                                // selected.
                                if (grupo2.CodigoGrupoQuadroCampo == 44 && valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario == (int)RegimeFiduciario.Nao)
                                {
                                    // Essa verificação so poderia ser enviada texto livre quando o regime fiduciario for diferente de NAO, por isso foi incluída aqui essa verificação
                                    novoNo.Text = grupo2.TituloLiteral.DescricaoLiteral;
                                    novoNo.SelectedImageKey = "Sucesso";
                                    novoNo.ImageKey = "Sucesso";
                                    treeNode.Nodes.Add(novoNo);
                                    continue;
                                }

                                novoNo.Text = grupo2.TituloLiteral.DescricaoLiteral;
                                // Groups 23, 44, 69 and 96 are containers for securitizadora
                                // documents. Their own children are validated one level deeper,
                                // and the container's icon is the status returned by that
                                // recursive call.
                                imagem = VerificarSubNivel(documento, valorMobiliarioSecuritizadora, trimestreInformacao, novoNo, grupo2);
                                novoNo.SelectedImageKey = imagem;
                                novoNo.ImageKey = imagem;
                                treeNode.Nodes.Add(novoNo);
                                continue;
                            }
                            else if (grupo2.TituloLiteral.DescricaoLiteral.IndexOf("%TRIMESTRE") > -1)
                            {
                                if (trimestreInformacao != null)
                                {
                                    // Both period placeholders are filled from the Cadastral
                                    // period loaded by Verificar. Without a period, the title
                                    // keeps its placeholders.
                                    grupo2.TituloLiteral.DescricaoLiteral = grupo2.TituloLiteral.DescricaoLiteral.Replace("%TRIMESTRE_INICIO%",
                                        Funcoes.FormatarDataDDMMAAAA(trimestreInformacao.DataInicio))
                                        .Replace("%TRIMESTRE_FIM%", Funcoes.FormatarDataDDMMAAAA(trimestreInformacao.DataTermino));
                                }

                            }

                        }

                        IList<Validador> validadores;

                        #region Verificação de Relatório de Revisão Especial

                        // else if: a title that has %R% skips series parsing. Only titles without
                        // the marker are checked for a "|SERIE_" suffix.
                        if (grupo2.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                        {
                            FormularioDemonstracaoFinanceiraNegocios formularioNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            FormularioDemonstracaoFinanceira formularioEntidade = formularioNegocios.RetornarEntidadePreenchida();

                            if (formularioEntidade != null && formularioEntidade.CodigoTipoRelatorioRevisaoEspecial != 0)
                            {
                                DetalheDominio dominio = formularioNegocios.SelecionarSiglas(TipoDominio.TiposRelatorioRevisaoEspecial, formularioEntidade.CodigoTipoRelatorioRevisaoEspecial);
                                if (dominio != null)
                                {
                                    grupo2.TituloLiteral.DescricaoLiteral = grupo2.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + dominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        else if (grupo2.NomeControleRelacionado.IndexOf("|SERIE_") > -1)
                        {
                            //Se o grupo for serie de emissao, recupera o NumeroIdentificacaoSerie da variavel NomeControleRelacionado
                            int numeroIDSerieEmissao = Convert.ToInt32(grupo2.NomeControleRelacionado.Substring(grupo2.NomeControleRelacionado.IndexOf("|SERIE_"), grupo2.NomeControleRelacionado.Length - grupo2.NomeControleRelacionado.IndexOf("|SERIE_")).Replace("|SERIE_", ""));
                            serieEmissaoValorMobiliario = new SerieEmissaoValorMobiliario();
                            serieEmissaoValorMobiliario.NumeroIdentificacaoSerie = numeroIDSerieEmissao;

                            grupo2.NomeControleRelacionado = grupo2.NomeControleRelacionado.Substring(0, grupo2.NomeControleRelacionado.IndexOf("|SERIE_"));
                        }

                        #endregion

                        novoNo.Text = grupo2.TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();

                        // Free-text groups are labelled with " (PDF)" after their title.
                        if (grupo2.IndicadorTextoLivre == true)
                            novoNo.Text = novoNo.Text + " (PDF)";

                        // Must run before the checks below, because it resets and sets
                        // _codigoTipoInformacaoFinanceira, _codigoTipoDemonstracaoFinanceira and
                        // _numeroIdentificacaoPeriodo for this group.
                        validadores = RetornarValidadores(documento, grupo2, valorMobiliarioSecuritizadora, serieEmissaoValorMobiliario);

                        // An individual-information group is forced to a warning when the form's
                        // individual choice is empty or matches the "NaoSeAplica" app setting. The
                        // match ignores case and treats 'ã' as 'a', so "Não" compares as "NAO".
                        // AppSettings returns null for a missing key, and ToUpper would then
                        // throw.
                        if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Individual) && (string.IsNullOrEmpty(individual) || individual.Replace('ã', 'a').ToUpper() == ConfigurationManager.AppSettings["NaoSeAplica"].ToUpper())
                            && _codigoTipoInformacaoFinanceira != 0)
                        {
                            imagem = "Atencao";
                        }
                        else if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.Consolidada) && (string.IsNullOrEmpty(consolidada) || consolidada.Replace('ã', 'a').ToUpper() == ConfigurationManager.AppSettings["NaoSeAplica"].ToUpper())
                            && _codigoTipoInformacaoFinanceira != 0)
                        {
                            imagem = "Atencao";
                        }

                        // For balance-sheet header groups, %1% and %2% in the title become the
                        // start and end dates of the period identified by RetornarValidadores. If
                        // no period is found, the title becomes empty and the node is not added to
                        // the tree.
                        if (_codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.CabecalhoBalancoPatrimonial)
                        {
                            PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira = periodoDemonstracaoFinanceiraNegocios.Selecionar(_numeroIdentificacaoPeriodo);
                            
                            if (periodoDemonstracaoFinanceira != null)
                            {
                                novoNo.Text = grupo2.TituloLiteral.DescricaoLiteral.Trim()
                                    .Replace("%1%", Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceira.DataInicioPeriodo))
                                    .Replace("%2%", Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceira.DataFimPeriodo));
                            }
                            else
                            {
                                novoNo.Text = string.Empty;
                            }
                        }

                        // With exactly one validator and a company that is not cancelled, tags
                        // 8_2_2, 8_2_3 and 8_2_4 are checked again with free text turned off. The
                        // first result of that second run replaces the single validator's message,
                        // origin and type. If the second run finds nothing, the single validator
                        // is downgraded to a warning.
                        if (validadores.Count == 1 && documento.CompanhiaAberta.CodigoSituacaoCompanhiaAberta != (int)SituacaoCompanhiaAberta.Cancelada)
                        {
                            //todas as ofertas que voltarem com sucesso, devem desativar o campo de texto livre.
                            string campo = validadores[0].TagCampo.Trim();

                            if (campo == "8_2_2" || campo == "8_2_3" || campo == "8_2_4")
                            {
                                // This change stays on the group object for the rest of this
                                // iteration, so the branch below that tests IndicadorTextoLivre
                                // sees false.
                                grupo2.IndicadorTextoLivre = false;
                                IList<Validador> validadoresLocal = RetornarValidadores(documento, grupo2, valorMobiliarioSecuritizadora, serieEmissaoValorMobiliario);
                                
                                if (validadores.Count > 0 && validadoresLocal.Count > 0)
                                {
                                    validadores[0].MensagemExcecao = validadoresLocal[0].MensagemExcecao;
                                    validadores[0].OrigemExcecao = validadoresLocal[0].OrigemExcecao;
                                    validadores[0].TipoExcecao = validadoresLocal[0].TipoExcecao;
                                }
                                else
                                    validadores[0].TipoExcecao = TipodeExcecao.Aviso;
                            }

                        }

                        // Each validator adds its own child to novoNo and can only make imagem
                        // worse.
                        foreach (Validador validador in validadores)
                        {
                            if (validador.TipoExcecao == TipodeExcecao.Erro)
                            {
                                imagem = "Erro";
                            }
                            else if (validador.TipoExcecao == TipodeExcecao.Aviso)
                            {
                                if (imagem != "Erro")
                                    imagem = "Atencao";
                            }

                            //verificar se esse campo funciona por familia
                            string[] partesVersao = (validador.TagCampo.Trim().Substring(0, validador.TagCampo.Trim().Length - 1)).Split('_');

                            // The tag minus its last character is split on '_' to count its parts.
                            // For example, "8_2_2" gives "8", "2" and "", which is 3 parts, while
                            // "6_1_1_10" gives 4 parts. TagCampo must be non-empty after trimming.
                            // A free-text group, or a short tag in a group version below 3, gets
                            // the message as a direct child. Otherwise the message sits under a
                            // field-title node.
                            if (grupo2.IndicadorTextoLivre || (partesVersao.Length <= 3 && documento.NumeroVersaoGrupoQuadroCampo < 3))
                            {
                                TreeNode icone = new TreeNode();
                                icone.Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();
                                icone.ImageKey = validador.TipoExcecao == TipodeExcecao.Erro  ? "Erro" : "Atencao";
                                icone.SelectedImageKey = icone.ImageKey;
                                novoNo.Nodes.Add(icone);
                            }
                            else
                            {
                                TreeNode icone = new TreeNode();
                                icone.Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();

                                // Each record identifier is appended as " - value". For example, a
                                // message with identifiers A and B reads "message - A - B".
                                if (validador.ListaIdentificacoesRegistrosErro.Count > 0)
                                    foreach (IdentificacaoRegistroErro identificacaoRegistroErro in validador.ListaIdentificacoesRegistrosErro)
                                    {
                                        icone.Text = icone.Text + " - " + identificacaoRegistroErro.Valor;
                                    }

                                icone.ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                                icone.SelectedImageKey = icone.ImageKey;

                                TreeNode icone2 = new TreeNode();

                                #region Validações para o Trim

                                // The field-title node uses the resource title when the group
                                // version is below 3 or the tag contains '_'. Otherwise it shows
                                // the raw tag.
                                if (documento.NumeroVersaoGrupoQuadroCampo < 3 || validador.TagCampo.Trim().Contains("_"))
                                {
                                    if ((validador.TagCampo.Trim() == "6_1_1_10" || validador.TagCampo.Trim() == "6_1_1_11")
                                         && documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora)
                                    {
                                        // Variável serve para concatenar o texto %R% caso existe, dos respectivos campos recuperados
                                        icone2.Text = RetornarResource("6_1_1_09").TituloLiteral.DescricaoLiteral + " - " + RetornarResource(validador.TagCampo.Trim()).TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();

                                    }
                                    else if (validador.TagCampo.Trim() == "8_17_2_16")
                                    {
                                        // Field 8_17_2_16 uses the resource's full description
                                        // instead of its short one.
                                        icone2.Text = RetornarResource(validador.TagCampo.Trim()).TituloLiteral.DescricaoCompletaLiteral.Replace("%R%", "").Trim();
                                    }
                                    else
                                    {
                                        icone2.Text = RetornarResource(validador.TagCampo.Trim()).TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();
                                    }
                                }
                                else
                                {
                                    icone2.Text = validador.TagCampo.Trim();
                                } 
                                
                                #endregion

                                icone2.ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                                icone2.SelectedImageKey = icone2.ImageKey;
                                icone2.Nodes.Add(icone);

                                // A field title that still contains '%' keeps unreplaced
                                // placeholders. The message is attached directly, and continue
                                // skips the justification and status steps for this validator.
                                // When a securitizadora field title equals the group title, the
                                // message is also attached directly, to avoid repeating the same
                                // label.
                                if (icone2.Text.IndexOf("%") > -1)
                                {
                                    // Se conter o caracter (%), não incluir a arvore como sub nó, pois as informações do erro vai embutida no campo

                                    novoNo.Nodes.Add(icone);
                                    continue;
                                }
                                else
                                    if (novoNo.Text == icone2.Text && documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora)
                                        novoNo.Nodes.Add(icone); //Mecanismo de exceção
                                else
                                        novoNo.Nodes.Add(icone2);
                            }

                            #region Verificações da Justificativas

                            // The justification is checked for any error and, for document types 3
                            // and 4, for every validator whatever its type.
                            if (imagem == "Erro" || documento.CodigoTipoDocumento == 4 || documento.CodigoTipoDocumento == 3)
                            {
                                //verifico se o quadro existe uma justificativa para nao preenchimento
                                JustificativaFaltaInformacao justificativaFaltaInformacao = new JustificativaFaltaInformacao(
                                    documento.NumeroSequencialDocumento, 
                                    documento.CodigoTipoDocumento,
                                    grupo2.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                    grupo2.CodigoGrupoQuadroCampo,
                                    int.Parse(grupo2.CodigoTipoGrupoQuadroCampo),
                                    string.Empty);

                                justificativaFaltaInformacao = justificativaFaltaInformacaoNegocios.Selecionar(justificativaFaltaInformacao);

                                if (justificativaFaltaInformacao != null)
                                {
                                    TreeNode justificativaNode = new TreeNode();
                                    justificativaNode.Text = LiteralTraduzida("QUADRO_JUSTIFICADO").DescricaoLiteral.Trim();
                                    justificativaNode.ImageKey = "Atencao";
                                    justificativaNode.SelectedImageKey = justificativaNode.ImageKey;

                                    string texto = novoNo.Text;
                                    // novoNo is rebuilt with only its title and the justification
                                    // child. Children added for earlier validators are dropped,
                                    // and later validators attach to the new node.
                                    novoNo = new TreeNode();
                                    novoNo.Text = texto.Trim();
                                    novoNo.Nodes.Add(justificativaNode);

                                    // A justified group is shown as a warning. resultado only
                                    // rises to warning, never down from error.
                                    imagem = "Atencao";
                                    if (resultado != "Erro")
                                        resultado = "Atencao";
                                }
                            }
                            #endregion

                            if (imagem == "Erro")
                                resultado = "Erro";
                            else if (imagem == "Atencao")
                            {
                                if (resultado != "Erro")
                                    resultado = "Atencao";
                            }

                        }

                        // Groups whose control name is exactly "0|1|0|0" or "0|2|0|0" show a
                        // justification if one exists. Otherwise they take their icon from a
                        // recursive VerificarSubNivel on their own children, which replaces the
                        // status set by their validators.
                        if(grupo2.NomeControleRelacionado == "0|1|0|0" || grupo2.NomeControleRelacionado == "0|2|0|0")
                        {
                            //verifico se o quadro existe uma justificativa para nao preenchimento
                            JustificativaFaltaInformacao justificativaFaltaInformacao = new JustificativaFaltaInformacao(
                                documento.NumeroSequencialDocumento,
                                documento.CodigoTipoDocumento,
                                grupo2.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo,
                                grupo2.CodigoGrupoQuadroCampo,
                                int.Parse(grupo2.CodigoTipoGrupoQuadroCampo),
                                string.Empty);

                            justificativaFaltaInformacao = justificativaFaltaInformacaoNegocios.Selecionar(justificativaFaltaInformacao);

                            if (justificativaFaltaInformacao != null)
                            {
                                TreeNode justificativaNode = new TreeNode();
                                justificativaNode.Text = LiteralTraduzida("QUADRO_JUSTIFICADO").DescricaoLiteral.Trim();
                                justificativaNode.ImageKey = "Atencao";
                                justificativaNode.SelectedImageKey = justificativaNode.ImageKey;

                                string texto = novoNo.Text;
                                novoNo = new TreeNode();
                                novoNo.Text = texto.Trim();
                                novoNo.Nodes.Add(justificativaNode);

                                imagem = "Atencao";
                                if (resultado != "Erro")
                                    resultado = "Atencao";

                                novoNo.ImageKey = imagem;
                            }
                            else
                            {
                                novoNo.ImageKey = VerificarSubNivel(documento, valorMobiliarioSecuritizadora, trimestreInformacao, novoNo, grupo2);
                            }
                        }
                        else
                            novoNo.ImageKey = imagem.Trim();
                        // The selected icon always follows the final image, whichever branch set
                        // it.
                        novoNo.SelectedImageKey = novoNo.ImageKey;

                        // Adiciona o quadro apenas quando ele possui titulo
                        if (!string.IsNullOrEmpty(novoNo.Text))
                        {
                            // Untitled children, such as a balance-sheet header with no period,
                            // are left out of the tree, and so do not affect the parent's status.
                            treeNode.Nodes.Add(novoNo);
                        }
                    }

                    #endregion
                    #region Verifica se algum grupo = erro então faz o nó pai ser tbm.



                    // The status returned is taken only from the image keys of treeNode's direct
                    // children. Any error gives "Erro", otherwise any warning gives "Atencao",
                    // otherwise "Sucesso". A node with no children is therefore a success.
                    bool naoErro = false;
                    bool atencao = false;

                    foreach (TreeNode no in treeNode.Nodes)
                    {
                        if (no.ImageKey == "Erro")
                        {
                            naoErro = true;
                        }
                        else if (no.ImageKey == "Atencao")
                        {
                            atencao = true;
                        }
                    }

                    if (naoErro)
                    {
                        resultado = "Erro";
                    }
                    else if (atencao)
                    {
                        resultado = "Atencao";
                    }
                    else
                    {
                        resultado = "Sucesso";
                    }

                    #endregion

                    return resultado;
                }
            }
        }

        /// <summary>
        /// Sobrecarga com o intuito de retornar os validadores de um determinado quadro para a criação da arvore.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="grupo"></param>
        /// <returns></returns>
        private IList<Validador> RetornarValidadores(Documento documento, GrupoQuadroCampo grupo, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            // Passes no series; VerificarSubNivel uses the four-argument overload when a series
            // may be present.
            return RetornarValidadores(documento, grupo, valorMobiliarioSecuritizadora, null);
        }

        /// <summary>
        /// Sobrecarga com o intuito de retornar os validadores de um determinado quadro para a criação da arvore.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="grupo"></param>
        /// <returns></returns>
        private IList<Validador> RetornarValidadores(Documento documento, GrupoQuadroCampo grupo)
        {
            // Passes neither security nor series, so only constructors that do not need them can
            // be matched.
            return RetornarValidadores(documento, grupo, null, null);
        }

        /// <summary>
        /// Sobrecarga com o intuito de retornar os validadores de um determinado quadro para a criação da arvore.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="grupo"></param>
        /// <returns></returns>
        private IList<Validador> RetornarValidadores(Documento documento, GrupoQuadroCampo grupo, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora, SerieEmissaoValorMobiliario serieEmissaoValorMobiliario)
        {
            // Free-text groups go to WordNegocios. Other groups map NomeControleRelacionado to a
            // class name with Funcoes.DeParaFormNegocio, build that class by reflection and call
            // its VerificarErros. An unmapped name yields an empty list when it contains '|' after
            // its first character, or when it is securitizadora container 23, 44, 69 or 96. Any
            // other unmapped name throws.
            IList<Validador> validadoresLocal = new List<Validador>();

            if (grupo.IndicadorTextoLivre)
            {
                using (WordNegocios wordNegocios = new WordNegocios(documento))
                {
                    validadoresLocal = wordNegocios.VerificarErrosWord(grupo);
                }
            }
            else
            {
                string entidade = Funcoes.DeParaFormNegocio(grupo.NomeControleRelacionado.Trim());

                if (String.IsNullOrEmpty(entidade))
                {
                    //Parte utilizada, pois RemoverDadosInvalidos estava limpando os campos indevidos
                    if (grupo.NomeControleRelacionado.Trim().IndexOf('|') > 0)
                        return validadoresLocal;

                    //Quadros de securitizadora que não geram validadores por esta função
                    if(documento.CodigoTipoDocumento == (int)TipoDocumento.RelatorioAnualCadastralSecuritizadora &&
                        (grupo.CodigoGrupoQuadroCampo == 23 || 
                        grupo.CodigoGrupoQuadroCampo == 44 || 
                        grupo.CodigoGrupoQuadroCampo == 69 ||
                        grupo.CodigoGrupoQuadroCampo == 96))
                    {
                        return validadoresLocal;
                    }

                    throw new ValorInvalidoExcecao("ATUALIZAR_FUNCAO_DE_PARA_FORM_NEGOCIO");
                }

                // The "RESUMO" mapping, in any letter case, produces no validators.
                if(entidade.ToUpper() == "RESUMO")
                {
                    IList<Validador> validResumo = new List<Validador>();
                    return validResumo;
                }

                // The assembly path is the executable path, upper-cased, with the executable's
                // file name literal removed and the business DLL's file name appended. The class
                // is then looked up by namespace plus mapped name.
                Assembly obj = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Negocios.dll");

                //Carrega o objeto da classe especifica
                Type t = obj.GetType("Torvazo.Formularios.Negocios." + entidade.Trim());

                // For example, "0|1|2|3" splits into four parts. Part 1 is the information type,
                // part 2 the demonstration type and part 3 the period.
                string[] partesPara = grupo.NomeControleRelacionado.Trim().Split('|');

                ConstructorInfo c;

                // Whether a security is selected decides which numeric constructor is tried first:
                // five parameters ending in bool, or six with the security id added.
                if (valorMobiliarioSecuritizadora == null)
                {
                    c = t.GetConstructor(new Type[] { typeof(Int64), typeof(Int32), typeof(Int32), typeof(Int32), typeof(bool) });
                }
                else
                {
                    c = t.GetConstructor(new Type[] { typeof(Int64), typeof(Int32), typeof(Int32), typeof(Int32), typeof(Int32), typeof(bool) });
                }

                // Reset before every lookup, so a group that does not use the pipe-separated
                // constructor leaves 0s. The checks in VerificarSubNivel then do not fire for it.
                _codigoTipoInformacaoFinanceira = 0;
                _codigoTipoDemonstracaoFinanceira = 0;
                _numeroIdentificacaoPeriodo = 0;

                object objetoGenerico;

                if (c != null && partesPara.Length > 2)
                {
                    //instancia a intanca do gerencia de validações
                    _codigoTipoInformacaoFinanceira = Convert.ToInt32(partesPara[1]);
                    _codigoTipoDemonstracaoFinanceira = Convert.ToInt32(partesPara[2]);
                    _numeroIdentificacaoPeriodo = Convert.ToInt32(partesPara[3]);

                    if (valorMobiliarioSecuritizadora == null)
                    {
                        // The constructor receives the demonstration type before the information
                        // type, which is the reverse of the order in the control name. The
                        // trailing false is passed in every case.
                        objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo, false });
                    }
                    else
                    {
                        objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo, false });
                    }
                }
                else
                {
                    // Fallback constructors are tried in a fixed order, and the first one found
                    // wins: (long, five strings), (long), (int), (Documento), (long, int), then
                    // two security-based forms. If none matches, an exception is thrown.
                    c = t.GetConstructor(new Type[] { typeof(Int64), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) });

                    if (c != null)
                    {
                        //instancia a intanca do gerencia de validações
                        objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, grupo.CodigoSubGrupoQuadroCampo.ToString(), grupo.CodigoGrupoQuadroCampo.ToString(), "", "", grupo.NomeControleRelacionado.Trim() });
                    }
                    else
                    {
                        c = t.GetConstructor(new Type[] { typeof(Int64) });

                        if (c != null)
                        {
                            //instancia a intanca do gerencia de validações
                            objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento });
                        }
                        else
                        {
                            c = t.GetConstructor(new Type[] { typeof(Int32) });

                            if (c != null)
                            {
                                //instancia a intanca do gerencia de validações
                                objetoGenerico = c.Invoke(new object[] { (int)documento.NumeroSequencialDocumento });
                            }
                            else
                            {
                                c = t.GetConstructor(new Type[] { typeof(Documento) });

                                if (c != null)
                                {
                                    //instancia a intanca do gerencia de validações
                                    objetoGenerico = c.Invoke(new object[] { documento });
                                }
                                else
                                {
                                    c = t.GetConstructor(new Type[] { typeof(Int64), typeof(Int32) });

                                    if (c != null)
                                    {
                                        // The (long, int) form gets the series id when a series
                                        // with a non-zero id was parsed. Otherwise it gets the
                                        // security id, which then requires
                                        // valorMobiliarioSecuritizadora to be non-null.
                                        if (serieEmissaoValorMobiliario == null || serieEmissaoValorMobiliario.NumeroIdentificacaoSerie == 0)
                                            objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario });
                                        else
                                        objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, serieEmissaoValorMobiliario.NumeroIdentificacaoSerie });
                                    }
                                    else
                                    {
                                        // The last two forms are only tried when a security with a
                                        // positive id is selected. Without one, the lookup ends in
                                        // the exception.
                                        if ((valorMobiliarioSecuritizadora != null) && (valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario > 0))
                                        {
                                            c = t.GetConstructor(new Type[] { typeof(Int64), typeof(int), typeof(int), typeof(int) });

                                            if (c != null)
                                            {
                                                objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, grupo.CodigoSubGrupoQuadroCampo, grupo.CodigoGrupoQuadroCampo });
                                            }
                                            else
                                            {
                                                c = t.GetConstructor(new Type[] { typeof(Int64), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int), typeof(string) });

                                                if (c != null)
                                                {
                                                    //instancia a intanca do gerencia de validações
                                                    objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, 1, grupo.CodigoSubGrupoQuadroCampo, grupo.CodigoGrupoQuadroCampo, 0, "" });
                                                }
                                                else
                                                {
                                                    throw new Exception("IMPLEMENTAR_METODO_VERIFICARERROS");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            throw new Exception("IMPLEMENTAR_METODO_VERIFICARERROS");
                                        }
                                    }
                                }
                            }

                        }
                    }
                }

                //Carrega variável com o método específico
                MethodInfo mi = objetoGenerico.GetType().GetMethod("VerificarErros");

                //Invoca o Método
                validadoresLocal = (List<Validador>)mi.Invoke(objetoGenerico, null);
            }
            // The list comes from the target's parameterless VerificarErros, cast directly to
            // List<Validador>. Any other return type throws InvalidCastException.
            return validadoresLocal;
        }

        #endregion

        #region Verificação de IPE's

        /// <summary>
        /// Método responsável pela verificação de IPE Publicando como Anexo (Se o documento tem erros ou não)
        /// </summary>
        /// <param name="numeroSequencialDocumento">Numero sequencial do documento</param>
        /// <returns>Se documento esta com erro ou nao</returns>
        public bool VerificarIPE(long numeroSequencialDocumento)
        {
            // Runs the full IPE verification, including saving the pending flags, and returns true
            // only when no root node has the "Erro" key. For example, root keys Atencao and Erro
            // give a count of 1, so the result is false.
            bool retorno = false;
            _numeroSequencialDocumento = numeroSequencialDocumento;

            TreeNode[] nodes = null;
            nodes = VerificarIPE();
            int j = 0;

            for (int i = 0; i < nodes.Length; i++)
            {
                if (nodes[i].ImageKey == "Erro")
                    j++;
            }

            retorno = (j != 0) ? false : true;

            return retorno;
        }

        /// <summary>
        /// Método responsável pela verificação de erros do documento (NOVA VERSÃO DE VERIFICAÇÃO DE ERROS)
        /// </summary>
        /// <returns>Arvore de validacoes</returns>
        public TreeNode[] VerificarIPE()
        {
            // IPE verification. Loads the document as an IPE display type along with its subjects
            // and publications. Builds one node per IPE validator, then fixed informational nodes
            // for the attached file, the publication state and the subjects. Saves the pending
            // flags.
            TreeNode[] nodes = null;
            bool erro = false;
            bool sucesso = true;
            Documento documento;

            DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento, (int)TipoDocumento.IpeExibicao);

            documento = documentoNegocios.RetornarDocumento();
            // Subjects and publications must be loaded before the node count below, which reads
            // their Count.
            documento.AssuntoDocumento = documentoNegocios.CarregarAssunto(_numeroSequencialDocumento);
            documento.PublicacaoDocumento = documentoNegocios.CarregarPublicacao(_numeroSequencialDocumento);

            // Each validator here becomes a root node. Its final icon comes from
            // VerificarSubNivelIPE, not from the validator's own type.
            IList<Validador> validadores = documentoNegocios.VerificarErrosIpe();

            //Quantidade de nós comum que são incluídos sequencialmente (maximo 4)
            int quantidadeNos = 0;

            // Campo path do arquivo 
            if (!string.IsNullOrEmpty(documento.TextoCaminhoGeracaoArquivo))
                quantidadeNos++;

            // Campo de publicações editoriais
            if(documento.FlagPublicacao == 'P' && documento.PublicacaoDocumento.Count == 0)
                quantidadeNos++;

            // Flag 'P' with no publications adds a warning node. Flag 'O' with at least one
            // publication adds a success node.
            if (documento.FlagPublicacao == 'O' && documento.PublicacaoDocumento.Count > 0)
                quantidadeNos++;

            // Campo de assuntos

            if ((documento.FlagAssunto == 'O' || documento.FlagAssunto == 'D') && documento.AssuntoDocumento.Count > 0)
                quantidadeNos++;

            int j = 0;

            // The slot count must use exactly the same conditions as the blocks that fill the
            // extra nodes. If the two disagree, slots are left null or an index goes out of range.
            nodes = new TreeNode[validadores.Count + quantidadeNos];

            //Verifica quadros do IPE
            foreach (Validador validador in validadores)
            {
                nodes[j] = new TreeNode();
                nodes[j].Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();
                nodes[j].ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                nodes[j].SelectedImageKey = nodes[j].ImageKey;
                // Replaces the icon set just above with the result of VerificarSubNivelIPE. That
                // call runs the IPE validator class again for every root node and adds its child
                // nodes.
                nodes[j].ImageKey = VerificarSubNivelIPE(documento, nodes[j]);
                nodes[j].SelectedImageKey = nodes[j].ImageKey;

                //Caso for Erro troca a variavel
                if (nodes[j].ImageKey == "Erro")
                {
                    erro = true;
                    sucesso = false;
                }

                j++;

                //Atualiza o objeto documento com as informações de pendencia
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // The flags are saved after each validator, so the stored state tracks the
                    // latest error seen so far.
                    documentoDados.AtualizarPendenciaDocumento(erro, sucesso, documento.NumeroSequencialDocumento);
                }
            }

            j = (j != 0) ? j++ : j; 
            
            // Verifica path do arquivo 
            if (!string.IsNullOrEmpty(documento.TextoCaminhoGeracaoArquivo))
            {
                // An attached file path is reported as a success node with the translated
                // attached-file text.
                nodes[j] = new TreeNode();
                nodes[j].ImageKey = "Sucesso";
                nodes[j].Text = LiteralTraduzida("ARQUIVO_ANEXADO_IPE").DescricaoLiteral;
                nodes[j].SelectedImageKey = nodes[j].ImageKey;
                j++;
            }

            // Verifica publicações editoriais
            if (documento.FlagPublicacao == 'P' && documento.PublicacaoDocumento.Count == 0)
            {
                // An expected publication that has not been entered is shown as a warning, but it
                // does not set the error flags.
                nodes[j] = new TreeNode();
                nodes[j].ImageKey = "Atencao";
                nodes[j].Text = LiteralTraduzida("PUBLICACAO_NAO_INFORMADA_IPE").DescricaoLiteral;
                nodes[j].SelectedImageKey = nodes[j].ImageKey;
                j++;
            }

            if (documento.FlagPublicacao == 'O' && documento.PublicacaoDocumento.Count > 0)
            {
                nodes[j] = new TreeNode();
                nodes[j].ImageKey = "Sucesso";
                nodes[j].Text = LiteralTraduzida("PUBLICACAO_INFORMADA_IPE").DescricaoLiteral;
                nodes[j].SelectedImageKey = nodes[j].ImageKey;
                j++;
            }

            // Verifica campos assunto

            if ((documento.FlagAssunto == 'O' || documento.FlagAssunto == 'D') && documento.AssuntoDocumento.Count > 0)
            {
                // Subject flag 'O' or 'D' with at least one subject adds a success node.
                nodes[j] = new TreeNode();
                nodes[j].ImageKey = "Sucesso";
                nodes[j].Text = LiteralTraduzida("ASSUNTO_INFORMADO_IPE").DescricaoLiteral;
                nodes[j].SelectedImageKey = nodes[j].ImageKey;
                j++;
            }

            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
                // Saved once more, so a document with no IPE validators also gets its pending
                // state written. The extra informational nodes never change the flags.
                documentoDados.AtualizarPendenciaDocumento(erro, sucesso, documento.NumeroSequencialDocumento);
            }

            return nodes;
        }

        #region Sub-métodos

        /// <summary>
        /// Metodo responsável por retornar os validadores de um determinado quadro de IPE para a criação da arvore.
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        private IList<Validador> RetornarValidadoresIPE(Documento documento)
        {
            // Always maps the same fixed form name to a class, then builds it by reflection.
            // Constructor lookup tries (long), then (int), then (Documento), and throws if none
            // exists. The class's VerificarErros result becomes the list.
            string grupoQuatroCampo = "FormularioInformacoesPeriodicasEventuais";

            IList<Validador> validadoresLocal = new List<Validador>();
            string entidade = Funcoes.DeParaFormNegocio(grupoQuatroCampo);

            Assembly obj = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Negocios.dll");

            //Carrega o objeto da classe especifica
            Type t = obj.GetType("Torvazo.Formularios.Negocios." + entidade.Trim());

            string[] partesPara = grupoQuatroCampo.Trim().Split('|');

            ConstructorInfo c = t.GetConstructor(new Type[] { typeof(Int64), typeof(int), typeof(int), typeof(int), typeof(int), typeof(bool) });

            object objetoGenerico;

            if (c != null && partesPara.Length > 2)
            {
                //instancia a intanca do gerencia de validações
                objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento });
            }
            else
            {
                c = t.GetConstructor(new Type[] { typeof(Int64) });

                if (c != null)
                {
                    //instancia a intanca do gerencia de validações
                    objetoGenerico = c.Invoke(new object[] { documento.NumeroSequencialDocumento });
                }
                else
                {
                    c = t.GetConstructor(new Type[] { typeof(Int32) });

                    if (c != null)
                    {
                        //instancia a intanca do gerencia de validações
                        objetoGenerico = c.Invoke(new object[] { (int)documento.NumeroSequencialDocumento });
                    }
                    else
                    {
                        c = t.GetConstructor(new Type[] { typeof(Documento) });

                        if (c != null)
                        {
                            //instancia a intanca do gerencia de validações
                            objetoGenerico = c.Invoke(new object[] { documento });
                        }
                        else
                            throw new Exception("IMPLEMENTAR_METODO_VERIFICARERROS");
                    }
                }
            }

            //Carrega variável com o método específico
            MethodInfo mi = objetoGenerico.GetType().GetMethod("VerificarErros");

            //Invoca o Método
            validadoresLocal = (List<Validador>)mi.Invoke(objetoGenerico, null);

            return validadoresLocal;
        }


        /// <summary>
        /// Metodo responsável por setar o icone correto para os sub-grupos de quadro
        /// </summary>
        /// <param name="documento">documento</param>
        /// <param name="treeNode">arvore de erros</param>
        /// <returns>sub-grupos de quadro</returns>
        private string VerificarSubNivelIPE(Documento documento, TreeNode treeNode)
        {
            #region Verificações Padrões para todos os quadros

            // Starts as a success and folds each validator's type into the worst status seen so
            // far. Only validators that carry record identifiers get a child node.
            string resultado = "Sucesso";
            IList<Validador> validadores = RetornarValidadoresIPE(documento);

                TreeNode novoNo = new TreeNode();
                // A new novoNo instance is created for each validator that produces a child.
                foreach (Validador validador in validadores)
                {                   
                    if (validador.TipoExcecao == TipodeExcecao.Erro)
                        resultado = "Erro";
                    else if (validador.TipoExcecao == TipodeExcecao.Aviso)
                        if (resultado != "Erro")
                            resultado = "Atencao";
                    

                    if (validador.ListaIdentificacoesRegistrosErro.Count > 0)
                    {
                    // The child shows the translated message followed by " - value" for each
                    // identifier. Its icon follows the validator's own type.
                    novoNo = new TreeNode();
                    novoNo.Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();

                    if (validador.ListaIdentificacoesRegistrosErro.Count > 0)
                        foreach (IdentificacaoRegistroErro identificacaoRegistroErro in validador.ListaIdentificacoesRegistrosErro)
                        {
                            novoNo.Text = novoNo.Text + " - " + identificacaoRegistroErro.Valor;
                        }

                    novoNo.ImageKey = validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao";
                    novoNo.SelectedImageKey = novoNo.ImageKey;

                    TreeNode icone2 = new TreeNode();
                    icone2.Text = RetornarResource(validador.TagCampo.Trim()).TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();

                        // After each child is added, the status is recomputed from the image keys
                        // of every child of treeNode. An error child gives "Erro", otherwise a
                        // warning child gives "Atencao".
                        treeNode.Nodes.Add(novoNo);
                    
                        bool naoErro = false;
                        bool atencao = false;

                        foreach (TreeNode no in treeNode.Nodes)
                        {
                            if (no.ImageKey == "Erro")
                            {
                                naoErro = true;
                            }
                            else if (no.ImageKey == "Atencao")
                            {
                                atencao = true;
                            }
                        }

                        if (naoErro)
                        {
                            resultado = "Erro";
                        }
                        else if (atencao)
                        {
                            resultado = "Atencao";
                        }
                        else
                        {
                            resultado = "Sucesso";
                        }
                }
            }

            #endregion

            return resultado;
        }
        #endregion

        #endregion


        /// <summary>
        /// Método responsável pelo exportação do xml que contém os errors de validação.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método responsável pela importação do xml que contém os errors de validação.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <returns>Objecto Formulario de verificar erros</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}
