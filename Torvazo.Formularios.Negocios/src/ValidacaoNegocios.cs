/*
 * Turns the validation results for one filing document into Windows Forms TreeNode arrays whose
 * ImageKey is "Erro", "Atencao" or "Sucesso". VerificarWeb maps a flat list of Validador messages
 * from DocumentoNegocios into leaf nodes. Verificar puts document-level messages first, then one
 * node per top-level form group, and VerificarSubNivel recurses through the child groups. For each
 * child group, RetornarValidadores finds the business class by its control name, builds it by
 * reflection and calls its VerificarErros, and each level's status rolls up to its parent. For
 * securitization documents, groups are repeated per security and per series, with their ids
 * carried as "|VLMO_n" and "|SERIE_n" suffixes on the control name and stripped off again before
 * validation.
 */
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Builds validation trees for one document. Its NegociosBase import, export and VerificarErros
    /// overrides throw, so callers use Verificar or VerificarWeb.
    /// </summary>
    public class ValidacaoNegocios : NegociosBase
    {

        #region [ Declaração de Variáveis ]

        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Key of the document being checked. The numbered constructor guarantees it is at least 1.
        /// The parameterless constructor leaves it at 0 until VerificarWeb(Documento, ...) copies
        /// it from its argument.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Together with the next two fields, this is reset to 0 at the start of every
        /// RetornarValidadores call and filled from parts 1, 2 and 3 of the group's '|'-separated
        /// control name. VerificarSubNivel reads the three fields right after each
        /// RetornarValidadores call, so they always describe the group validated last.
        /// </summary>
        int _codigoTipoInformacaoFinanceira = 0;
        int _codigoTipoDemonstracaoFinanceira = 0;
        int _numeroIdentificacaoPeriodo = 0;
        /// <summary>
        /// Financial-statement form entity loaded by Verificar. Its criterion and statement codes
        /// produce the individual and consolidada strings.
        /// </summary>
        FormularioDemonstracaoFinanceira fDFin = null;
        /// <summary>
        /// These two fields are compared with the "NaoSeAplica" app setting. Verificar sets them
        /// from the financial-statement form; while one is empty or "not applicable", the
        /// INDIVIDUAL or CONSOLIDADO check in VerificarSubNivel marks the group as "Atencao".
        /// </summary>
        string individual = string.Empty;
        string consolidada = string.Empty;

        #endregion

        #region [ Construtores ]

        /// <summary>
        /// Rejects zero or negative numbers by throwing ValorInvalidoExcecao with a literal key, in
        /// the same style as the other keys this class passes to LiteralTraduzida.
        /// </summary>
        public ValidacaoNegocios(long numeroSequencialDocumento)
        {
            if (numeroSequencialDocumento < 1)
                throw new ValorInvalidoExcecao("NENHUM_DOCUMENTO_SELECIONADO");

            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Leaves the document number at 0, so the caller must use VerificarWeb(Documento, ...) to
        /// supply a document before anything is read.
        /// </summary>
        public ValidacaoNegocios() { }

        #endregion

        #region [ Métodos ]

        /// <summary>
        /// Wraps the stored number in a new Documento and delegates. Because the constructor
        /// guaranteed a positive number, the overload takes its reload-by-number branch.
        /// </summary>
        public TreeNode[] VerificarWeb(out long numeroSequencialDocumentoWeb, out List<Documento> documentosEntregues)
        {
            Documento documento = new Documento();
            documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
            return VerificarWeb(documento, out numeroSequencialDocumentoWeb, out documentosEntregues);            
        }
        /// <summary>
        /// Picks one of two ways to get the web validation messages, then turns each message into a
        /// single node with no children. A positive number reloads the document through
        /// DocumentoNegocios and calls VerificarErrosWeb with the two out parameters only. Zero or
        /// a negative number builds DocumentoNegocios straight from the passed Documento and calls
        /// the overload that takes false as an extra first argument.
        /// </summary>
        public TreeNode[] VerificarWeb(Documento documento,out long numeroSequencialDocumentoWeb, out List<Documento> documentosEntregues)
        {
            TreeNode[] arrayRetorno = null;
            // Overwrites the field, so later calls on this instance work on the document passed
            // most recently.
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            IList<Validador> errosRetorno;
            // A positive number means the document already has a key and can be loaded by it.
            // Otherwise the in-memory Documento itself is handed to DocumentoNegocios.
            if(_numeroSequencialDocumento>0)
                using(var dcmntNegoc = new DocumentoNegocios(_numeroSequencialDocumento))
                {
                    documento = new Documento();
                    documento = dcmntNegoc.RetornarDocumento();
                    errosRetorno = dcmntNegoc.VerificarErrosWeb(out numeroSequencialDocumentoWeb, out documentosEntregues);
                }
            else
                using (var dcmntNegoc = new DocumentoNegocios(documento))
                {
                    errosRetorno = dcmntNegoc.VerificarErrosWeb(false ,out numeroSequencialDocumentoWeb, out documentosEntregues);
                }            
            
            // One node per message, in the order returned. An empty message list gives an empty
            // array, not null.
            arrayRetorno = new TreeNode[errosRetorno.Count];
            int i = 0;
            foreach (Validador validador in errosRetorno)
            {
                arrayRetorno[i] = new TreeNode();
                // The raw message is trimmed but not passed through LiteralTraduzida, unlike the
                // document-level messages in Verificar.
                arrayRetorno[i].Text = validador.MensagemExcecao.Trim();
                // Every message type other than Erro, including Aviso, shows as "Atencao". A flat
                // web node is never marked "Sucesso".
                arrayRetorno[i].ImageKey = (validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao");
                arrayRetorno[i].SelectedImageKey = arrayRetorno[i].ImageKey;
                i++;
            }
                       
            return arrayRetorno;
        }

        /// <summary>
        /// Returns one array: translated document-level messages first, then one node per top-level
        /// group whose children and image key come from VerificarSubNivel. Both business objects
        /// are disposed when the array is complete.
        /// </summary>
        public TreeNode[] Verificar()
        {
            TreeNode[] arrayRetorno = null;
            bool EhErro = false;
            bool sucesso = true;
            Documento documento;
            ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora = null;
            using (DocumentoNegocios documentoNegocios = new DocumentoNegocios(_numeroSequencialDocumento))
            {
                using (GrupoQuadroCampoNegocios grupoQuadroCampoNeg = new GrupoQuadroCampoNegocios())
                {
                    documento = documentoNegocios.RetornarDocumento();
                    // Runs before any LiteralTraduzida or RetornarResource lookup in this class.
                    // It receives the document type, the literal version number and the group
                    // version number of the loaded document.
                    ListarResources(documento.CodigoTipoDocumento, documento.VersaoLiteral.NumeroVersaoLiteral, documento.NumeroVersaoGrupoQuadroCampo);

                    // The individual and consolidated criteria of the financial-statement form,
                    // which VerificarSubNivel compares with the "NaoSeAplica" setting. A code of
                    // 0 leaves them empty.
                    FormularioDemonstracaoFinanceiraNegocios demonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    fDFin = demonstracaoFinanceiraNegocios.RetornarEntidadePreenchida();
                    // Both strings are cleared first, so a criterion code of 0 cannot leave a
                    // value from an earlier Verificar call on this instance.
                    individual = string.Empty;
                    consolidada = string.Empty;
                    if (fDFin.CodigoTipoCriterioElaboracao > 0)
                        individual = demonstracaoFinanceiraNegocios.SelecionarSiglas(TipoDominio.CriteriosEDemonstracoes, Convert.ToInt32(fDFin.CodigoTipoCriterioElaboracao)).SiglaOpcaoDominio;
                    if (fDFin.CodigoTipoDemonstrativo > 0)
                        consolidada = demonstracaoFinanceiraNegocios.SelecionarSiglas(TipoDominio.CriteriosEDemonstracoes, fDFin.CodigoTipoDemonstrativo).SiglaOpcaoDominio;

                    // Document-wide messages come first, so their nodes occupy the leading slots
                    // of the array.
                    IList<Validador> retornoUsuarioNegocios = documentoNegocios.VerificarErros();
                    // The argument 1 asks for the first tier of groups. VerificarSubNivel later
                    // asks for the tier below a group by passing that group's
                    // CodigoTipoGrupoQuadroCampo plus one.
                    var retornoGrupoQuadroCampoNegocios = grupoQuadroCampoNeg.ListarQuadro(documento.CodigoTipoDocumento, 1, _numeroSequencialDocumento);
                    // The securitization expansion runs before the array is sized, so the count
                    // below already includes one copy of group 1 per security.
                    if (documento.CodigoTipoDocumento == (int)TipoDocumento.ASSINATURA_DIGITAL_SECURITIZADORA)
                        retornoGrupoQuadroCampoNegocios = RetornarGrupoSecuritizadora(retornoGrupoQuadroCampoNegocios);
                    // Sized exactly for both lists. The index i runs through the message nodes
                    // first and then the group nodes, with no gaps.
                    arrayRetorno = new TreeNode[retornoUsuarioNegocios.Count + retornoGrupoQuadroCampoNegocios.Count];

                    int i = 0;
                    foreach (Validador validador in retornoUsuarioNegocios)
                    {
                        arrayRetorno[i] = new TreeNode();
                        // The message text is a literal key; the node shows the trimmed
                        // description of its translation.
                        arrayRetorno[i].Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();
                        arrayRetorno[i].ImageKey = (validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao");
                        arrayRetorno[i].SelectedImageKey = arrayRetorno[i].ImageKey;

                        if (arrayRetorno[i].ImageKey == "Erro")
                        {
                            EhErro = true;
                            sucesso = false;
                        }

                        i++;
                    }

                    // Each top-level group gets its own node. VerificarSubNivel adds the child
                    // nodes and returns the key shown on the group node.
                    foreach (GrupoQuadroCampo grupoQuadroCampo in retornoGrupoQuadroCampoNegocios)
                    {
                        arrayRetorno[i] = new TreeNode();
                        int numeroIdentificacaoValorMobiliario = 0;
                        PeriodoSecuritizadora trimestreInformacao = null;
                        // Reads back the security id added by RetornarGrupoSecuritizadora.
                        // Example: "Name|1|0|0|VLMO_15" gives the substring "|VLMO_15", which
                        // becomes "15" and then 15, and the control name is cut back to
                        // "Name|1|0|0" so RetornarValidadores sees the name without the suffix.
                        if (grupoQuadroCampo.NomeControleRelacionado.IndexOf("|VLMO_") > -1)
                        {
                            numeroIdentificacaoValorMobiliario = Convert.ToInt32(grupoQuadroCampo.NomeControleRelacionado.Substring(grupoQuadroCampo.NomeControleRelacionado.IndexOf("|VLMO_"), grupoQuadroCampo.NomeControleRelacionado.Length - grupoQuadroCampo.NomeControleRelacionado.IndexOf("|VLMO_")).Replace("|VLMO_", ""));
                            grupoQuadroCampo.NomeControleRelacionado = grupoQuadroCampo.NomeControleRelacionado.Substring(0, grupoQuadroCampo.NomeControleRelacionado.IndexOf("|VLMO_"));
                        }
                        // The security and its last-quarter period are loaded only for groups that
                        // carried a suffix. valorMobiliarioSecuritizadora is declared outside the
                        // loop, so a later group without a suffix still passes the security loaded
                        // for an earlier one. trimestreInformacao starts as null on every pass.
                        if (numeroIdentificacaoValorMobiliario > 0)
                        {
                            ValorMobiliarioSecuritizadoraNegocios valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();
                            valorMobiliarioSecuritizadora = valorMobiliarioSecuritizadoraNegocios.Selecionar(_numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
                            PeriodoSecuritizadoraNegocios periodoSecuritizadoraNegocios = new PeriodoSecuritizadoraNegocios();
                            trimestreInformacao = periodoSecuritizadoraNegocios.Selecionar(_numeroSequencialDocumento, (int)PeriodosFSE.UltimoTrimestre);
                        }

                        // The returned key comes from the children VerificarSubNivel attached to
                        // this node.
                        arrayRetorno[i].ImageKey = VerificarSubNivel(documento, valorMobiliarioSecuritizadora, trimestreInformacao, arrayRetorno[i], grupoQuadroCampo);
                        arrayRetorno[i].SelectedImageKey = arrayRetorno[i].ImageKey;
                        if (arrayRetorno[i].ImageKey == "Erro")
                        {
                            EhErro = true;
                            sucesso = false;
                        }

                        i++;
                    }
                }
            }
                        
            return arrayRetorno;
        }

        /// <summary>
        /// Replaces group code 1 with one copy per security listed for the document and keeps every
        /// other group as it is, in the original order. If the document lists no securities, group
        /// 1 drops out entirely.
        /// </summary>
        private IList<GrupoQuadroCampo> RetornarGrupoSecuritizadora(IList<GrupoQuadroCampo> grupos)
        {
            //Para securitizadora deverá ser exibido um quadro para cada valor mobiliario

            List<GrupoQuadroCampo> listaGrupoQuadroCampoRetorno = new List<GrupoQuadroCampo>();
            GrupoQuadroCampo item;
            foreach (GrupoQuadroCampo grupo in grupos)
            {
                if (grupo.CodigoGrupoQuadroCampo == 1)//Contrato
                {                    
                    ValorMobiliarioSecuritizadoraNegocios valorMobiliarioSecuritizadoraNegocios = new ValorMobiliarioSecuritizadoraNegocios();
                    // Securities are listed by the document number held in the field, not by a
                    // Documento argument.
                    IList<ValorMobiliarioSecuritizadora> valoresMobiliarios = valorMobiliarioSecuritizadoraNegocios.Listar(_numeroSequencialDocumento);
                    foreach (ValorMobiliarioSecuritizadora valorMobiliario in valoresMobiliarios)//Faz a montagem dos grupos Contratos de securitizadora
                    {
                        // Each copy takes the template's codes, flags, order, version and title.
                        // Only the title text and the control-name suffix differ between copies.
                        item = new GrupoQuadroCampo();
                        item.CodigoGrupoQuadroCampo = grupo.CodigoGrupoQuadroCampo;
                        item.CodigoSubGrupoQuadroCampo = grupo.CodigoSubGrupoQuadroCampo;
                        item.CodigoTabelaDominio = grupo.CodigoTabelaDominio;
                        item.CodigoTipoGrupoQuadroCampo = grupo.CodigoTipoGrupoQuadroCampo;
                        item.GruposQuadroCampo = grupo.GruposQuadroCampo;
                        item.IndicadorItemMenu = grupo.IndicadorItemMenu;
                        item.IndicadorTextoLivre = grupo.IndicadorTextoLivre;
                        item.NomeControleRelacionado = grupo.NomeControleRelacionado;
                        item.NumeroIdentificadorAjuda = grupo.NumeroIdentificadorAjuda;
                        item.NumeroOrdemControle = grupo.NumeroOrdemControle;
                        item.TituloLiteral.DescricaoCompletaLiteral = grupo.TituloLiteral.DescricaoCompletaLiteral;
                        item.TituloLiteral.DescricaoLiteral = grupo.TituloLiteral.DescricaoLiteral;
                        item.TituloLiteral.Idioma = grupo.TituloLiteral.Idioma;
                        item.TituloLiteral.Literal = grupo.TituloLiteral.Literal;
                        item.VersaoGrupoQuadroCampo = grupo.VersaoGrupoQuadroCampo;
                        // The full and short titles both become the security-type description plus
                        // " - " plus the series and emission text, replacing the template title
                        // copied just above.
                        item.TituloLiteral.DescricaoCompletaLiteral = valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliario.CodigoTipoValorMobiliario, true) + " - " + valorMobiliarioSecuritizadoraNegocios.MontarTextoSerieEmissao(valorMobiliario);
                        item.TituloLiteral.DescricaoLiteral = valorMobiliarioSecuritizadoraNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(valorMobiliario.CodigoTipoValorMobiliario, true) + " - " + valorMobiliarioSecuritizadoraNegocios.MontarTextoSerieEmissao(valorMobiliario);
                        // Appends "|VLMO_" and the security id, for example "Name|VLMO_15".
                        // Verificar parses this suffix and strips it again.
                        item.NomeControleRelacionado = item.NomeControleRelacionado + "|VLMO_" + valorMobiliario.NumeroIdentificacaoValorMobiliario.ToString();
                        listaGrupoQuadroCampoRetorno.Add(item);
                    }
                }
                else
                    listaGrupoQuadroCampoRetorno.Add(grupo);
            }
            return listaGrupoQuadroCampoRetorno;
        }
        /// <summary>
        /// Fills treeNode with one child per group on the next tier below grupo and returns the key
        /// for treeNode. For each child it adjusts the title, runs RetornarValidadores, adds
        /// message nodes, checks for a justification, and recurses where the child is itself a
        /// container. The return value is rebuilt at the end from the keys of treeNode's direct
        /// children only.
        /// </summary>
        private string VerificarSubNivel(Documento documento, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora, PeriodoSecuritizadora trimestreInformacao, TreeNode treeNode, GrupoQuadroCampo grupo)
        {
            // Declared outside the child loop, so once a "|SERIE_" child sets it, later siblings
            // without a suffix still pass that series to RetornarValidadores.
            SerieEmissaoValorMobiliario serieEmissaoValorMobiliario = null;
            // This one justification lookup object serves every child and every validator in this
            // call.
            using(JustificativaFaltaInformacaoNegocios justificativaNegocios = new JustificativaFaltaInformacaoNegocios())
            {


                using (GrupoQuadroCampoNegocios grupoQuadroCampoNeg = new GrupoQuadroCampoNegocios())
                {
                    string retorno = "Sucesso";
                    
                    // Children are the groups on the next tier (parent tier plus one) under this
                    // group's code, for this document.
                    var returnoGrupoQuadroCampoNegocios = grupoQuadroCampoNeg.ListarQuadro(documento.CodigoTipoDocumento, int.Parse(grupo.CodigoTipoGrupoQuadroCampo) + 1, grupo.CodigoGrupoQuadroCampo, documento.NumeroSequencialDocumento);
                    // For securitization documents, a single child with code 22 is replaced by one
                    // copy per series of every emission of the current security. This branch
                    // expects valorMobiliarioSecuritizadora to have been loaded by Verificar.
                    if(documento.CodigoTipoDocumento == (int)TipoDocumento.ASSINATURA_DIGITAL_SECURITIZADORA)
                        //Para securitizadora deverá ser exibido um quadro para cada emissão
                        if (returnoGrupoQuadroCampoNegocios.Count == 1)
                            if(returnoGrupoQuadroCampoNegocios[0].CodigoGrupoQuadroCampo == 22)
                            {
                                List<GrupoQuadroCampo> listaGrupoQuadroCampoRetorno = new List<GrupoQuadroCampo>();
                                GrupoQuadroCampo item;
                                foreach(var emissaoValorMobiliario in valorMobiliarioSecuritizadora.EmissoesValorMobiliario)
                                {
                                    foreach(SerieEmissaoValorMobiliario serieEmissaoValorMobiliarioFor in emissaoValorMobiliario.SeriesEmissaoValorMobiliario)
                                    {
                                        item = new GrupoQuadroCampo();
                                        item.CodigoGrupoQuadroCampo = returnoGrupoQuadroCampoNegocios[0].CodigoGrupoQuadroCampo;
                                        item.CodigoSubGrupoQuadroCampo = returnoGrupoQuadroCampoNegocios[0].CodigoSubGrupoQuadroCampo;
                                        item.CodigoTabelaDominio = returnoGrupoQuadroCampoNegocios[0].CodigoTabelaDominio;
                                        item.CodigoTipoGrupoQuadroCampo = returnoGrupoQuadroCampoNegocios[0].CodigoTipoGrupoQuadroCampo;
                                        item.GruposQuadroCampo = returnoGrupoQuadroCampoNegocios[0].GruposQuadroCampo;
                                        item.IndicadorItemMenu = returnoGrupoQuadroCampoNegocios[0].IndicadorItemMenu;
                                        item.IndicadorTextoLivre = returnoGrupoQuadroCampoNegocios[0].IndicadorTextoLivre;
                                        item.NomeControleRelacionado = returnoGrupoQuadroCampoNegocios[0].NomeControleRelacionado;
                                        // Example: the control name "Name" for series 7 becomes
                                        // "Name|SERIE_7". The suffix is parsed and removed further
                                        // down in the same child loop.
                                        item.NomeControleRelacionado = item.NomeControleRelacionado + "|SERIE_" + serieEmissaoValorMobiliarioFor.NumeroIdentificacaoSerie.ToString();
                                        item.NumeroIdentificadorAjuda = returnoGrupoQuadroCampoNegocios[0].NumeroIdentificadorAjuda;
                                        item.NumeroOrdemControle = returnoGrupoQuadroCampoNegocios[0].NumeroOrdemControle;
                                        item.TituloLiteral.Idioma = returnoGrupoQuadroCampoNegocios[0].TituloLiteral.Idioma;
                                        item.TituloLiteral.Literal = returnoGrupoQuadroCampoNegocios[0].TituloLiteral.Literal;
                                        // Both titles read "<EMISSAO literal>: emission name -
                                        // <SERIE literal>: series name", built from the full
                                        // descriptions of the two literals.
                                        item.TituloLiteral.DescricaoCompletaLiteral = LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissaoValorMobiliario.NomeEmissao + " - " + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serieEmissaoValorMobiliarioFor.NomeSerie;
                                        item.TituloLiteral.DescricaoLiteral = LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissaoValorMobiliario.NomeEmissao + " - " + LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serieEmissaoValorMobiliarioFor.NomeSerie;                                
                                        item.VersaoGrupoQuadroCampo = returnoGrupoQuadroCampoNegocios[0].VersaoGrupoQuadroCampo;
                                        listaGrupoQuadroCampoRetorno.Add(item);
                                    }
                                }
                                // Empties the list ListarQuadro returned before the series list
                                // takes its place.
                                returnoGrupoQuadroCampoNegocios.Clear();
                                returnoGrupoQuadroCampoNegocios = listaGrupoQuadroCampoRetorno;
                            }

                    foreach (GrupoQuadroCampo grupoQuadroCampo in returnoGrupoQuadroCampoNegocios)
                    {

                        // Status of this one child. It starts as success and can only move to
                        // Atencao or Erro below.
                        string retornoAux = "Sucesso";
                        TreeNode treeNodeSubNivel = new TreeNode();

                        //Para o secrutizador os seguintes grupos que não atendem a demonstração financeira devem ter seus títulos ajustados                
                        if (documento.CodigoTipoDocumento == (int)TipoDocumento.ASSINATURA_DIGITAL_SECURITIZADORA)
                            if (grupoQuadroCampo.CodigoGrupoQuadroCampo == 23 || grupoQuadroCampo.CodigoGrupoQuadroCampo == 44 || grupoQuadroCampo.CodigoGrupoQuadroCampo == 69 || grupoQuadroCampo.CodigoGrupoQuadroCampo == 96)
                            {
                                //Esse grupo não tem dados preenchidos e é criado sem ser obrigatório para o regime Fiduciario de Securitizadora, 
                                //Nesse caso não deve mais apresentar o erro que não tem dados do grupo 44
                                //Identificação das condições de pagamentos e repactuação de dívida
                                //Esse grupo tem dados preenchidos e é criado mas sem obrigatoriedade para o regime fiduciario
                                //Encargos não aplicado ao patr. sep
                                if (grupoQuadroCampo.CodigoGrupoQuadroCampo == 44 && valorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario == (int)RegimeFiduciario.Fiduciario)
                                {
                                    // Group 44 under the fiduciary regime is shown as success
                                    // without running any validator. The continue also skips the
                                    // justification and container handling further down.
                                    treeNodeSubNivel.Text = grupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                                    treeNodeSubNivel.SelectedImageKey = "Sucesso";
                                    treeNodeSubNivel.ImageKey = "Sucesso";
                                    treeNode.Nodes.Add(treeNodeSubNivel);
                                    continue;
                                }
                                else
                                {
                                    // The other special securitization codes run no validator of
                                    // their own. The child takes the status of its own sub-groups
                                    // through recursion, and the continue skips the rest of the
                                    // loop.
                                    treeNodeSubNivel.Text = grupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                                    retornoAux = VerificarSubNivel(documento, valorMobiliarioSecuritizadora, trimestreInformacao, treeNodeSubNivel, grupoQuadroCampo);
                                    treeNodeSubNivel.SelectedImageKey = retornoAux;
                                    treeNodeSubNivel.ImageKey = retornoAux;
                                    treeNode.Nodes.Add(treeNodeSubNivel);
                                    continue;
                                }

                            }
                            else if (grupoQuadroCampo.TituloLiteral.DescricaoLiteral.IndexOf("%TRIMESTRE") > -1)
                            {
                                // Quarter placeholders are filled in only for securitization
                                // documents, and only when a last-quarter period was loaded.
                                // Otherwise the placeholder text stays in the title. The
                                // replacement changes the group object's title in place.
                                if (trimestreInformacao != null)
                                {
                                    grupoQuadroCampo.TituloLiteral.DescricaoLiteral = grupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%TRIMESTRE_INICIO%", Funcoes.FormatarDataDDMMAAAA(trimestreInformacao.DataInicio)).Replace("%TRIMESTRE_FIM%", Funcoes.FormatarDataDDMMAAAA(trimestreInformacao.DataTermino));
                                }
                            }

                        IList<Validador> listaUsuarioValidador;
                        // When the document has a nonzero special review report code and its
                        // domain entry exists, the marker becomes "- " and the option description
                        // is appended to the end of the title. Example: "Report %R%" becomes
                        // "Report - " plus the description.
                        if (grupoQuadroCampo.TituloLiteral.DescricaoLiteral.IndexOf("%R%") > -1)
                        {
                            FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            FormularioDemonstracaoFinanceira formularioDemonstracaoFinanceira = formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida();
                            if (formularioDemonstracaoFinanceira != null && formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial != 0)
                            {
                                DetalheDominio detalheDominio = formularioDemonstracaoFinanceiraNegocios.SelecionarSiglas(TipoDominio.TIPO_RELATORIO_REVISAO_ESPECIAL, formularioDemonstracaoFinanceira.CodigoTipoRelatorioRevisaoEspecial);
                                if (detalheDominio != null)
                                {
                                    grupoQuadroCampo.TituloLiteral.DescricaoLiteral = grupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%R%", "- ") + detalheDominio.DescricaoOpcaoDominio;
                                }
                            }
                        }
                        else if (grupoQuadroCampo.NomeControleRelacionado.IndexOf("|SERIE_") > -1)
                        {
                            // Example: "Name|SERIE_7" takes the substring "|SERIE_7", which
                            // becomes "7" and then 7, and the control name is cut back to "Name"
                            // before RetornarValidadores maps it. This check runs only for titles
                            // without %R%.
                            int numeroIdentificacaoSerie = Convert.ToInt32(grupoQuadroCampo.NomeControleRelacionado.Substring(grupoQuadroCampo.NomeControleRelacionado.IndexOf("|SERIE_"), grupoQuadroCampo.NomeControleRelacionado.Length - grupoQuadroCampo.NomeControleRelacionado.IndexOf("|SERIE_")).Replace("|SERIE_", ""));
                            serieEmissaoValorMobiliario = new SerieEmissaoValorMobiliario();
                            serieEmissaoValorMobiliario.NumeroIdentificacaoSerie = numeroIdentificacaoSerie;
                            grupoQuadroCampo.NomeControleRelacionado = grupoQuadroCampo.NomeControleRelacionado.Substring(0, grupoQuadroCampo.NomeControleRelacionado.IndexOf("|SERIE_"));
                        }
                        // Removes any %R% marker that was not replaced above, so the node never
                        // shows it.
                        treeNodeSubNivel.Text = grupoQuadroCampo.TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();
                        if (grupoQuadroCampo.IndicadorTextoLivre)
                        {
                            // Free-text groups, which are validated through WordNegocios, are
                            // labelled with " (PDF)".
                            treeNodeSubNivel.Text = treeNodeSubNivel.Text + " (PDF)";
                        }

                        // Has to run before the checks below, because it sets the three type and
                        // period fields they read.
                        listaUsuarioValidador = RetornarValidadores(documento, grupoQuadroCampo, valorMobiliarioSecuritizadora, serieEmissaoValorMobiliario);

                        // Both sides of the comparison are upper-cased, and the form value also
                        // has 'ã' folded to 'a'. The "NaoSeAplica" app setting must exist, because
                        // ToUpper on a missing (null) setting throws.
                        if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.INDIVIDUAL) && 
                            (string.IsNullOrEmpty(individual) || individual.Replace('ã', 'a').ToUpper() == ConfigurationManager.AppSettings["NaoSeAplica"].ToUpper()) && _codigoTipoInformacaoFinanceira != 0) 
                            retornoAux = "Atencao";
                        else if (_codigoTipoInformacaoFinanceira == Convert.ToInt32(TipoInformacaoFinanceira.CONSOLIDADO) && 
                            (string.IsNullOrEmpty(consolidada) || consolidada.Replace('ã', 'a').ToUpper() == ConfigurationManager.AppSettings["NaoSeAplica"].ToUpper()) && _codigoTipoInformacaoFinanceira != 0) 
                            retornoAux = "Atencao";

                        #region [ PERIODO ]
                        // Period groups get a new title with %1% and %2% replaced by the period's
                        // start and end dates. This rebuild drops the " (PDF)" suffix and the %R%
                        // clean-up done above. A period that is not found leaves the text empty,
                        // and the node is then not attached.
                        if (_codigoTipoDemonstracaoFinanceira == (int)TipoDemonstracaoFinanceira.Periodo)
                        {
                            PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNeg = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceiraRetorno = periodoDemonstracaoFinanceiraNeg.Selecionar(_numeroIdentificacaoPeriodo);
                            if (periodoDemonstracaoFinanceiraRetorno != null)
                            {
                                treeNodeSubNivel.Text = grupoQuadroCampo.TituloLiteral.DescricaoLiteral.Trim().Replace("%1%", Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraRetorno.DataInicioPeriodo)).Replace("%2%", Funcoes.FormatarDataDDMMAAAA(periodoDemonstracaoFinanceiraRetorno.DataFimPeriodo));
                            }
                            else
                            {
                                treeNodeSubNivel.Text = string.Empty;
                            }
                        }
                        #endregion

                        // Folds each message into the child's status. Erro always wins, Aviso
                        // raises the status to Atencao unless it is already Erro, and other types
                        // leave it unchanged.
                        foreach (Validador validador in listaUsuarioValidador)
                        {
                            if (validador.TipoExcecao == TipodeExcecao.Erro)
                            {
                                retornoAux = "Erro";
                            }
                            else if (validador.TipoExcecao == TipodeExcecao.Aviso)
                            {
                                if (retornoAux != "Erro")
                                    retornoAux = "Atencao";
                            }

                            // TagCampo is trimmed and its last character dropped before splitting
                            // on '_', so it must be at least one character long. Example: "A_B_C_"
                            // gives three parts and the message goes directly under the child,
                            // while "A_B_C_D_" gives four parts and is nested under a field title.
                            string[] agrupadoresCampos = validador.TagCampo.Trim().Substring(0, validador.TagCampo.Trim().Length - 1).Split('_');
                            // Free-text groups and short tags attach the translated message
                            // directly under the child node.
                            if (grupoQuadroCampo.IndicadorTextoLivre || agrupadoresCampos.Length <= 3)
                            {
                                TreeNode validadorNode = new TreeNode();
                                validadorNode.Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();
                                validadorNode.ImageKey = (validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao");
                                validadorNode.SelectedImageKey = validadorNode.ImageKey;
                                treeNodeSubNivel.Nodes.Add(validadorNode);
                            }
                            else//criar validadorAux para mostrar o nome do campo que deve ser mostrado no treeview, e deixar o anterior montando o msgerroSubstituir variavel para montar o texto que deve ser mostrado no word
                            {
                                TreeNode validadorNode = new TreeNode();
                                validadorNode.Text = LiteralTraduzida(validador.MensagemExcecao.Trim()).DescricaoLiteral.Trim();
                                // Each record that identifies the error adds " - value" to the
                                // message. Example: message "X" with values 2021 and A becomes "X
                                // - 2021 - A".
                                if (validador.ListaIdentificacoesRegistrosErro.Count > 0)
                                {
                                    foreach (IdentificacaoRegistroErro identificacaoRegistroErro in validador.ListaIdentificacoesRegistrosErro)
                                    {
                                        validadorNode.Text = validadorNode.Text + " - " + identificacaoRegistroErro.Valor;
                                    }
                                }
                                validadorNode.ImageKey = (validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao");
                                validadorNode.SelectedImageKey = validadorNode.ImageKey;
                                TreeNode validadorAuxNode = new TreeNode();
                                // The field title comes from the resource for the full tag, with
                                // %R% removed. The message node goes under this field node.
                                validadorAuxNode.Text = RetornarResource(validador.TagCampo.Trim()).TituloLiteral.DescricaoLiteral.Replace("%R%", "").Trim();
                                validadorAuxNode.ImageKey = (validador.TipoExcecao == TipodeExcecao.Erro ? "Erro" : "Atencao");
                                validadorAuxNode.SelectedImageKey = validadorAuxNode.ImageKey;
                                validadorAuxNode.Nodes.Add(validadorNode);
                                // If the field title still holds a '%' placeholder, the field node
                                // is discarded and the message goes directly under the child. The
                                // continue skips the justification check and the status merge for
                                // this message, but retornoAux has already been updated above.
                                if (validadorAuxNode.Text.IndexOf("%") > -1)
                                {
                                    treeNodeSubNivel.Nodes.Add(validadorNode);
                                    continue;
                                }
                                else
                                {
                                    // On securitization documents, a field title equal to the
                                    // child's title would only repeat it, so the message is
                                    // attached without the field node.
                                    if (treeNodeSubNivel.Text == validadorAuxNode.Text && documento.CodigoTipoDocumento == (int)TipoDocumento.ASSINATURA_DIGITAL_SECURITIZADORA)
                                    {
                                        treeNodeSubNivel.Nodes.Add(validadorNode);
                                    }
                                    else
                                    {
                                        treeNodeSubNivel.Nodes.Add(validadorAuxNode);
                                    }
                                }

                            }

                            // A justification is looked up when the child is in error, or for
                            // annual-report and registration-form documents whatever the status.
                            // If one is found, the child node is replaced by a new node that holds
                            // only the justification notice, dropping the message nodes collected
                            // so far. Later messages are added to the new node and can still raise
                            // retornoAux to Erro.
                            if (retornoAux == "Erro" || documento.CodigoTipoDocumento == (int)TipoDocumento.RELATORIO_ANUAL || documento.CodigoTipoDocumento == (int)TipoDocumento.FORMULARIO_CADASTRAL)
                            {
                                // The justification is identified by document number, document
                                // type, group version number, group code and tier, plus an empty
                                // string.
                                JustificativaFaltaInformacao justificativaFaltaInformacao = new JustificativaFaltaInformacao(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento,grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo ,grupoQuadroCampo.CodigoGrupoQuadroCampo, int.Parse(grupoQuadroCampo.CodigoTipoGrupoQuadroCampo), string.Empty);
                                justificativaFaltaInformacao = justificativaNegocios.Selecionar(justificativaFaltaInformacao);
                                if (justificativaFaltaInformacao != null)
                                {
                                    TreeNode validadorMensagemJustificado = new TreeNode();
                                    validadorMensagemJustificado.Text = LiteralTraduzida("QUADRO_JUSTIFICADO").DescricaoLiteral.Trim();
                                    validadorMensagemJustificado.ImageKey = "Atencao";
                                    validadorMensagemJustificado.SelectedImageKey = validadorMensagemJustificado.ImageKey;
                                    string textoAux = treeNodeSubNivel.Text;
                                    treeNodeSubNivel = new TreeNode();
                                    treeNodeSubNivel.Text = textoAux.Trim();
                                    treeNodeSubNivel.Nodes.Add(validadorMensagemJustificado);
                                    retornoAux = "Atencao";
                                    if(retorno != "Erro")
                                        retorno = "Atencao";
                                }
                            }

                            // The running parent status follows the same order, Erro over Atencao
                            // over Sucesso. The final return value, however, is recomputed from
                            // the child keys after the loop.
                            if (retornoAux == "Erro")
                            {
                                retorno = "Erro";
                            }
                            else if (retornoAux == "Atencao")
                            {
                                if (retorno != "Erro")
                                {
                                    retorno = "Atencao";
                                }

                            }
                        }

                        //Condição para a validação da obrigação de apresentar o quadro usar ou condição para ver se a moto tem críticas sucesso ou alerta
                        //sucesso+sucesso=sucesso
                        //sucesso+atencao=atencao
                        //sucesso+erro=erro
                        //atencao+atencao=atencao
                        //atencao+erro=erro
                        //erro+erro=erro
                        if (grupoQuadroCampo.NomeControleRelacionado == "0|1|0|0" || grupoQuadroCampo.NomeControleRelacionado == "0|2|0|0")
                        {
                            // The container control names "0|1|0|0" and "0|2|0|0" take the
                            // justification notice if one exists. Otherwise the child recurses
                            // into its own sub-groups, and their result, together with any message
                            // nodes already attached to this child, sets its key in place of
                            // retornoAux.
                            JustificativaFaltaInformacao justificativaFaltaInformacao = new JustificativaFaltaInformacao(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, grupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, grupoQuadroCampo.CodigoGrupoQuadroCampo, int.Parse(grupoQuadroCampo.CodigoTipoGrupoQuadroCampo), string.Empty);
                            justificativaFaltaInformacao = justificativaNegocios.Selecionar(justificativaFaltaInformacao);
                            if (justificativaFaltaInformacao != null)
                            {
                                TreeNode validadorMensagemJustificado = new TreeNode();
                                validadorMensagemJustificado.Text = LiteralTraduzida("QUADRO_JUSTIFICADO").DescricaoLiteral.Trim();
                                validadorMensagemJustificado.ImageKey = "Atencao";
                                validadorMensagemJustificado.SelectedImageKey = validadorMensagemJustificado.ImageKey;
                                string textoAux = treeNodeSubNivel.Text;
                                treeNodeSubNivel = new TreeNode();
                                treeNodeSubNivel.Text = textoAux.Trim();
                                treeNodeSubNivel.Nodes.Add(validadorMensagemJustificado);
                                retornoAux = "Atencao";
                                if (retorno != "Erro")
                                {
                                    retorno = "Atencao";
                                }
                                treeNodeSubNivel.ImageKey = retornoAux;
                            }
                            else
                            {
                                treeNodeSubNivel.ImageKey = VerificarSubNivel(documento, valorMobiliarioSecuritizadora, trimestreInformacao, treeNodeSubNivel, grupoQuadroCampo);
                            }
                        }
                        else
                        {
                            // Ordinary groups show the status folded from their own messages and
                            // the information-type check.
                            treeNodeSubNivel.ImageKey = retornoAux.Trim();
                        }

                        // The selected image always matches the normal image, whichever branch set
                        // it.
                        treeNodeSubNivel.SelectedImageKey = treeNodeSubNivel.ImageKey;
                        // Children with empty text, such as period groups whose period was not
                        // found, are left out and so do not count toward the parent's status.
                        if (!string.IsNullOrEmpty(treeNodeSubNivel.Text))
                        {
                            treeNode.Nodes.Add(treeNodeSubNivel);
                        }
                    }

                    // The parent's result depends only on the keys of its direct children: any
                    // "Erro" gives Erro, otherwise any "Atencao" gives Atencao, otherwise Sucesso.
                    // A group with no children therefore returns Sucesso.
                    bool entrouErro = false;
                    bool entrouAtencao = false;
                    foreach (TreeNode treeNodeFilho in treeNode.Nodes)
                    {
                        if (treeNodeFilho.ImageKey == "Erro")
                        {
                            entrouErro = true;
                        }
                        else if (treeNodeFilho.ImageKey == "Atencao")
                        {
                            entrouAtencao = true;
                        }
                    }

                    if (entrouErro) retorno = "Erro";
                    else if (entrouAtencao) retorno = "Atencao";
                    else retorno = "Sucesso";

                    return retorno;
                }
            }
        }

        /// <summary>
        /// Overload that passes no series.
        /// </summary>
        private IList<Validador> RetornarValidadores(Documento documento, GrupoQuadroCampo grupo, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora)
        {
            return RetornarValidadores(documento, grupo, valorMobiliarioSecuritizadora, null);
        }

        /// <summary>
        /// Overload that passes neither a security nor a series.
        /// </summary>
        private IList<Validador> RetornarValidadores(Documento documento, GrupoQuadroCampo grupo)
        {
            return RetornarValidadores(documento, grupo, null, null);
        }
        /// <summary>
        /// Free-text groups are checked by WordNegocios. Other groups are mapped by control name to
        /// a class in this namespace, loaded from this assembly's file, built through the first
        /// constructor shape that matches, and asked for VerificarErros through reflection.
        /// Unmapped names return an empty list or throw, as described below.
        /// </summary>
        private IList<Validador> RetornarValidadores(Documento documento, GrupoQuadroCampo grupo, ValorMobiliarioSecuritizadora valorMobiliarioSecuritizadora, SerieEmissaoValorMobiliario serieEmissaoValorMobiliario)
        {
            IList<Validador> retorno = new List<Validador>();
            // The reset makes groups whose control name is not parsed leave all three codes at 0
            // for VerificarSubNivel.
            _codigoTipoInformacaoFinanceira = 0;
            _codigoTipoDemonstracaoFinanceira = 0;
            _numeroIdentificacaoPeriodo = 0;
            if (grupo.IndicadorTextoLivre)
            {
                using (WordNegocios wordNegocios = new WordNegocios(documento))
                {
                    retorno = wordNegocios.VerificarErrosWord(grupo);
                }
            }
            else
            {
                // The trimmed control name, without the VLMO and SERIE suffixes, is mapped to a
                // business class name. An empty result means the name is unmapped.
                string classeNegocio = Funcoes.DeParaFormNegocio(grupo.NomeControleRelacionado.Trim());
                if (string.IsNullOrEmpty(classeNegocio))
                {
                    // An unmapped name with a '|' after its first character yields no validators.
                    // Example: if "0|1|0|0" is unmapped, its '|' at index 1 leads here and returns
                    // an empty list.
                    if (grupo.NomeControleRelacionado.Trim().IndexOf('|') > 0)
                    {
                        return retorno;
                    }
                        
                    else
                    {
                        // On securitization documents, the same special group codes that
                        // VerificarSubNivel handles return no validators. Every other unmapped
                        // group throws with the key below.
                        if (documento.CodigoTipoDocumento == (int)TipoDocumento.ASSINATURA_DIGITAL_SECURITIZADORA)
                        {
                            if (grupo.CodigoGrupoQuadroCampo == 23 || grupo.CodigoGrupoQuadroCampo == 44 || grupo.CodigoGrupoQuadroCampo == 69 || grupo.CodigoGrupoQuadroCampo == 96)
                            {
                                //Esse grupo não tem dados preenchidos e é criado sem ser obrigatório para o regime Fiduciario de Securitizadora, 
                                //Nesse caso não deve mais apresentar o erro que não tem dados do grupo 44
                                //Identificação das condições de pagamentos e repactuação de dívida
                                //Esse grupo tem dados preenchidos e é criado mas sem obrigatoriedade para o regime fiduciario
                                //Encargos não aplicado ao patr. sep
                                return retorno;
                            }
                        }

                        throw new ValorInvalidoExcecao("ATUALIZAR_FUNCAO_DE_PARA_FORM_NEGOCIO");
                    }
                }
                else
                {
                    if (classeNegocio.ToUpper() == "RESUMO")
                    {
                        //Essa classe é responsável apenas fazer um resumo dos erros. Como os erros já foram listados pelo método já chamados basta ignorar essa chamada
                        IList<Validador> listaUsuarioValidador = new List<Validador>();//Caso seja construida a lista novamente irá duplicar as mensagens de erro
                        return listaUsuarioValidador;
                    }

                    // Builds the path from the upper-cased executable path by removing the literal
                    // file name and appending the DLL name. The executable must carry that file
                    // name, or the Replace removes nothing and the path points inside the
                    // executable's own path.
                    Assembly asm = System.Reflection.Assembly.LoadFrom(System.Windows.Forms.Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Negocios.dll");

                    // The mapped name must be a type in this namespace inside that assembly;
                    // otherwise GetType returns null and the constructor lookups below fail.
                    Type type = asm.GetType("Torvazo.Formularios.Negocios." + classeNegocio.Trim());

                    // Example: "Form|1|2|3" splits into ["Form", "1", "2", "3"]. Part 1 is the
                    // information type, part 2 the statement type and part 3 the period.
                    string[] propriedades = grupo.NomeControleRelacionado.Trim().Split('|');
                    System.Reflection.ConstructorInfo constructorInfoObj;

                    // With a security loaded, the preferred constructor takes one extra int for
                    // the security id after the document number.
                    if (valorMobiliarioSecuritizadora == null)
                        constructorInfoObj = type.GetConstructor(new Type[] { typeof(long), typeof(int), typeof(int), typeof(int), typeof(bool) });
                    else
                        constructorInfoObj = type.GetConstructor(new Type[] { typeof(long), typeof(int), typeof(int), typeof(int), typeof(int), typeof(bool) });

                    _codigoTipoInformacaoFinanceira = 0;
                    _codigoTipoDemonstracaoFinanceira = 0;
                    _numeroIdentificacaoPeriodo = 0;
                    object instance; 
                    // Parts 1 to 3 are parsed with Convert.ToInt32, so a non-numeric part throws
                    // FormatException.
                    if(constructorInfoObj != null && propriedades.Length > 2)
                    {
                        _codigoTipoInformacaoFinanceira = Convert.ToInt32(propriedades[1]);
                        _codigoTipoDemonstracaoFinanceira = Convert.ToInt32(propriedades[2]);
                        _numeroIdentificacaoPeriodo = Convert.ToInt32(propriedades[3]);
                        // The statement type is passed before the information type. Example:
                        // "Form|1|2|3" invokes (document, 2, 1, 3, false).
                        if (valorMobiliarioSecuritizadora == null)
                            instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo, false });
                        else
                            instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, _codigoTipoDemonstracaoFinanceira, _codigoTipoInformacaoFinanceira, _numeroIdentificacaoPeriodo, false });
                    }
                    else
                    {                            
                        // Fallback constructor shapes, tried in this order: document number plus
                        // five strings, long, int, Documento, (long, int), then two shapes that
                        // need a security. None of them set the three type fields, which stay 0.
                        constructorInfoObj = type.GetConstructor(new Type[] { typeof(long), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) });
                        if (constructorInfoObj != null)
                        {
                            // The five strings are the sub-group code, the group code, two empty
                            // strings and the trimmed control name.
                            instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, grupo.CodigoSubGrupoQuadroCampo.ToString(), grupo.CodigoGrupoQuadroCampo.ToString(), "", "", grupo.NomeControleRelacionado.Trim() });
                        }
                        else
                        {
                            constructorInfoObj = type.GetConstructor(new Type[] { typeof(long) });
                            if (constructorInfoObj != null)
                            {
                                instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento });
                            }
                            else
                            {
                                constructorInfoObj = type.GetConstructor(new Type[] { typeof(int) });
                                if (constructorInfoObj != null)
                                {
                                    // Explicit cast; in C#'s default unchecked context, a document
                                    // number above Int32.MaxValue wraps instead of throwing.
                                    instance = constructorInfoObj.Invoke(new object[] { (int)documento.NumeroSequencialDocumento });
                                }
                                else
                                {

                                    constructorInfoObj = type.GetConstructor(new Type[] { typeof(Documento) });
                                    if (constructorInfoObj != null)
                                    {
                                        instance = constructorInfoObj.Invoke(new object[] { documento });
                                    }
                                    else
                                    {
                                        constructorInfoObj = type.GetConstructor(new Type[] { typeof(long), typeof(int)});
                                        if (constructorInfoObj != null)
                                        {
                                            // The int is the series id when a nonzero series was
                                            // parsed, otherwise the security id.
                                            if(serieEmissaoValorMobiliario == null || serieEmissaoValorMobiliario.NumeroIdentificacaoSerie == 0)
                                                instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario});
                                            else
                                                instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, serieEmissaoValorMobiliario.NumeroIdentificacaoSerie });
                                        }
                                        else
                                        {
                                            // The last two shapes are tried only when a security
                                            // with a positive id is loaded; otherwise the method
                                            // throws with the key below.
                                            if (valorMobiliarioSecuritizadora != null && valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario > 0)
                                            {
                                                constructorInfoObj = type.GetConstructor(new Type[] { typeof(long), typeof(int), typeof(int), typeof(int)});
                                                if (constructorInfoObj != null)
                                                {
                                                    instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, grupo.CodigoSubGrupoQuadroCampo, grupo.CodigoGrupoQuadroCampo });
                                                }
                                                else
                                                {
                                                    constructorInfoObj = type.GetConstructor(new Type[] { typeof(long), typeof(int), typeof(int), typeof(int), typeof(int), typeof(int),  typeof(string) });
                                                    if (constructorInfoObj != null)
                                                    {
                                                        // Arguments in order: document number, security id,
                                                        // 1, sub-group code, group code, 0 and an empty
                                                        // string.
                                                        instance = constructorInfoObj.Invoke(new object[] { documento.NumeroSequencialDocumento, valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario, 1, grupo.CodigoSubGrupoQuadroCampo, grupo.CodigoGrupoQuadroCampo, 0 ,"" });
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
                    
                    // GetMethod looks up the public VerificarErros by name with no arguments, and
                    // the result is cast to List<Validador>. Any exception thrown inside it
                    // arrives wrapped in TargetInvocationException.
                    System.Reflection.MethodInfo methodInfo = instance.GetType().GetMethod("VerificarErros");
                    retorno = (List<Validador>)methodInfo.Invoke(instance, null);
                }
            }
            return retorno;
        }
        /// <summary>
        /// None of the base-class import, export or self-check operations are supported here; each
        /// throws when called.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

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
