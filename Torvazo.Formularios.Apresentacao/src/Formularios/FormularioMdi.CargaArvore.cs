/*
 * Builds the form's menu tree view from the flat row lists returned by
 * ArvoreGrupoQuadroCampoSubCampoGerenciador. LoadTreeViewOld walks the rows in list order and
 * turns consecutive runs that share a company, document type, reference date and version into
 * nested nodes. LoadTreeViewNew caches one structure tree per document type and version through
 * RetornarNodeEstruturaDocumento, then hands the list to PreencherTreeView and the accordion-menu
 * builders. Both loaders clear tvwMenu first and report any exception through
 * ExibirMensagens.Erro. RetornarNodeSec exposes the cached SEC structure node.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Components;
using OVT.CustomControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// Rebuilds tvwMenu as root nodes: one "new issuer" node, then one node per company, each
        /// holding a "new form" node and one child per document type, with date and version nodes
        /// below each type. Group boundaries are found only by comparing each row with the previous
        /// one, so rows must arrive grouped by company, then type, then date; a non-contiguous run
        /// of the same company would produce a second company node.
        /// </summary>
        internal void LoadTreeViewOld()
        {
            this.tvwMenu.Nodes.Clear();

            try
            {
                ArvoreGrupoQuadroCampoSubCampoGerenciador lArvGQCSCGerenciador = new ArvoreGrupoQuadroCampoSubCampoGerenciador();
                List<ArvoreGrupoQuadroCampoSubCampo> lArvGQCSCCol = lArvGQCSCGerenciador.Listar(Idioma.IdiomaConfigurado, this._ordenacaoTreeView);

                Int32 lArvGQCSCQtde = lArvGQCSCCol.Count;

                //NOVO EMISSOR
                TreeNodeGrupoQuadroCampoSubCampo lNovoEmissorNode = new TreeNodeGrupoQuadroCampoSubCampo(); //adiciona nó novo emissor

                // The first root node carries no company data and opens FormularioDocumento with
                // the translated NOVO_EMISSOR text as its label.
                lNovoEmissorNode.Text = this.LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral;
                lNovoEmissorNode.ImageKey = "NOVAEMPRESAFECHADA";
                lNovoEmissorNode.SelectedImageKey = "NOVAEMPRESAFECHADA";
                lNovoEmissorNode.FormularioAbrir = "FormularioDocumento";

                this.tvwMenu.Nodes.Add(lNovoEmissorNode);

                // These trackers hold the current group keys across the nested loops. The registry
                // number starting at 0 means the first row with a non-zero registry number opens a
                // company node.
                Int64 lNumeroSequencialDocumento = 0;
                Int32 lCodTipoDocumento = 0;
                String lBufferTipoDocumento = String.Empty;

                Int32 lCodigoNumeroSequencialRegistroNorrovio = 0;
                String lDenominacaoComercial = String.Empty;
                String lCodigoNorrovio = String.Empty;

                #region montagem arvore
                // The nested loops below advance this same index i. Each one steps back with i--
                // after its break so that i rests on the last row it consumed, and the for's own
                // i++ then lands on the next company. Example: rows 0-4 are company A and 5-7
                // company B; the inner loops stop with i = 5, the i-- at the end moves back to 4,
                // and the for moves to 5.
                for (int i = 0; i < lArvGQCSCQtde; i++)
                {
                    if (lArvGQCSCCol[i].CompanhiaAberta.NumeroSequencialRegistroNorrovio != lCodigoNumeroSequencialRegistroNorrovio)
                    {
                        lDenominacaoComercial = lArvGQCSCCol[i].CompanhiaAberta.NomeRazaoSocialCompanhiaAberta;
                        lCodigoNumeroSequencialRegistroNorrovio = lArvGQCSCCol[i].CompanhiaAberta.NumeroSequencialRegistroNorrovio;
                        lCodigoNorrovio = lArvGQCSCCol[i].CompanhiaAberta.CodigoNorrovio;

                        TreeNodeGrupoQuadroCampoSubCampo lEmpresaNode = new TreeNodeGrupoQuadroCampoSubCampo();
                        lEmpresaNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.CompanhiaAberta;

                        // The label is the company code, three spaces, then the corporate name,
                        // e.g. "1234   Name".
                        lEmpresaNode.Text = lArvGQCSCCol[i].CompanhiaAberta.CodigoNorrovio + "   " + lDenominacaoComercial;
                        lEmpresaNode.ImageKey = "EMPRESAFECHADA";
                        lEmpresaNode.SelectedImageKey = "EMPRESAFECHADA";
                        lEmpresaNode.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                        lEmpresaNode.CodigoNorrovio = lCodigoNorrovio;
                        lEmpresaNode.DenominacaoComercial = lDenominacaoComercial;
                        lEmpresaNode.FormularioAbrir = "FormularioCompanhia";

                        // Every company node gets this "new form" node as its first child,
                        // carrying the company's identifiers so the opened document form knows the
                        // issuer; it is drawn in a blue foreground colour.
                        TreeNodeGrupoQuadroCampoSubCampo lNovoDocNode = new TreeNodeGrupoQuadroCampoSubCampo();
                        lNovoDocNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.NovoDocumento;

                        lNovoDocNode.Text = this.LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral;
                        lNovoDocNode.ImageKey = "IC_NOVO_DOCUMENTO";
                        lNovoDocNode.SelectedImageKey = "IC_NOVO_DOCUMENTO";
                        lNovoDocNode.FormularioAbrir = "FormularioDocumento";
                        lNovoDocNode.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                        lNovoDocNode.CodigoNorrovio = lCodigoNorrovio;
                        lNovoDocNode.DenominacaoComercial = lDenominacaoComercial;
                        lNovoDocNode.ForeColor = Color.FromArgb(0, 178, 234);

                        lEmpresaNode.Nodes.Add(lNovoDocNode);

                        // Resetting the type trackers per company makes the first row of each
                        // company open a type node, unless its type code is 0.
                        lBufferTipoDocumento = String.Empty;
                        lCodTipoDocumento = 0;

                        // Loops over the document types of the current company and stops when the
                        // company changes or the list ends.
                        while (true)
                        {
                            if (lCodTipoDocumento != lArvGQCSCCol[i].Documento.CodigoTipoDocumento)
                            {
                                lCodTipoDocumento = lArvGQCSCCol[i].Documento.CodigoTipoDocumento;
                                lBufferTipoDocumento = lArvGQCSCCol[i].Documento.DescricaoTipoDocumento;

                                TreeNodeGrupoQuadroCampoSubCampo lTipoDocumentoNode = new TreeNodeGrupoQuadroCampoSubCampo();
                                lTipoDocumentoNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.TipoDocumento;

                                lTipoDocumentoNode.Text = lBufferTipoDocumento;
                                lTipoDocumentoNode.ImageKey = "IC_TIPO_DOCUMENTO";
                                lTipoDocumentoNode.SelectedImageKey = "IC_TIPO_DOCUMENTO";
                                lTipoDocumentoNode.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                                lTipoDocumentoNode.DenominacaoComercial = lDenominacaoComercial;
                                lTipoDocumentoNode.CodigoNorrovio = lCodigoNorrovio;
                                lTipoDocumentoNode.CodigoTipoDocumento = lCodTipoDocumento;

                                // Per-type buffers start at DateTime.MinValue and 0, so the first
                                // row of the type always differs and opens a date node.
                                DateTime _bufferDataReferenciaDoc = new DateTime();
                                long _bufferNumeroDocumento = 0;

                                while (true)
                                {
                                    // A date node opens when either the reference date or the
                                    // document sequential number differs from the row recorded at
                                    // the end of the previous pass.
                                    if (!_bufferDataReferenciaDoc.Equals(lArvGQCSCCol[i].Documento.DataReferenciaDocumento) || !_bufferNumeroDocumento.Equals(lArvGQCSCCol[i].Documento.NumeroSequencialDocumento))
                                    {
                                        _bufferDataReferenciaDoc = Convert.ToDateTime(lArvGQCSCCol[i].Documento.DataReferenciaDocumento);

                                        TreeNodeGrupoQuadroCampoSubCampo lDataDocumentoNode = new TreeNodeGrupoQuadroCampoSubCampo();
                                        lDataDocumentoNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.DataDocumento;

                                        // The date label depends on the type: FCA shows the year
                                        // only, so a reference date of 31/12/2023 gives "2023".
                                        if (lCodTipoDocumento == (Int32)TipoDocumento.FormularioCadastroDadosCadastrais)
                                        {
                                            lDataDocumentoNode.Text = lArvGQCSCCol[i].Documento.DataReferenciaDocumento.ToString("yyyy").ToUpper();
                                        }
                                        else if (lCodTipoDocumento == (Int32)TipoDocumento.FormularioReferencia)
                                        {
                                            // FRE labels come from the fiscal-year dates loaded
                                            // for the document number. Convert.ToInt32 throws
                                            // OverflowException for numbers above Int32.MaxValue,
                                            // which ends up in the catch below.
                                            DatasExerciciosSociaisGerenciador lExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(lArvGQCSCCol[i].Documento.NumeroSequencialDocumento));
                                            lExerciciosSociaisGerenciador.ListarDatas();

                                            // Example: start 01/01/2023 and end 31/12/2023 give
                                            // "2023"; start 01/07/2022 and end 30/06/2023 give
                                            // "2022/2023".
                                            if (lExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year == lExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year)
                                            {
                                                lDataDocumentoNode.Text = lExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year.ToString();
                                            }
                                            else
                                            {
                                                lDataDocumentoNode.Text = lExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso().Year.ToString() + "/" + lExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso().Year.ToString();
                                            }
                                        }
                                        else if (
                                            lCodTipoDocumento == (Int32)TipoDocumento.DocumentoInformacoesTrimestraisITR ||
                                            lCodTipoDocumento == (Int32)TipoDocumento.DocumentoInformacoesAnuaisDFP ||
                                            lCodTipoDocumento == (Int32)TipoDocumento.SecaoPublicacao)
                                        {
                                            // ITR, DFP and SEC use the full formatted date. Any
                                            // other type leaves the node's Text unassigned.
                                            lDataDocumentoNode.Text = Funcoes.FormatarDataDDMMAAAA(lArvGQCSCCol[i].Documento.DataReferenciaDocumento);
                                        }

                                        lDataDocumentoNode.ImageKey = "IC_DATA";
                                        lDataDocumentoNode.SelectedImageKey = "IC_DATA";
                                        lDataDocumentoNode.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                                        lDataDocumentoNode.DenominacaoComercial = lDenominacaoComercial;
                                        lDataDocumentoNode.CodigoNorrovio = lCodigoNorrovio;
                                        lDataDocumentoNode.CodigoTipoDocumento = lCodTipoDocumento;
                                        lDataDocumentoNode.DataReferenciaDocumento = lArvGQCSCCol[i].Documento.DataReferenciaDocumento;

                                        // The version trackers reset for each date node, so the
                                        // first row of the date opens a version node unless its
                                        // version number is 0.
                                        Int32 lCodigoNumeroVersao = 0;
                                        Int16 lCodigoNumeroVersaoLiteral = 0;
                                        Int32 lNumeroVersaoGrupoQuadroCampo = 0;
                                        String lBufferVersao = string.Empty;

                                        // Consumes every row with the same company, type and
                                        // reference date. The exit test ignores the document
                                        // number, so different documents sharing one date stay
                                        // under this date node.
                                        while (true)
                                        {
                                            // Overwritten on each row, so after the loop this
                                            // holds the last row's document number, which the
                                            // lookup further down uses.
                                            lNumeroSequencialDocumento = lArvGQCSCCol[i].Documento.NumeroSequencialDocumento;

                                            // Consecutive rows with the same version number
                                            // produce a single version node.
                                            if (lCodigoNumeroVersao != lArvGQCSCCol[i].Documento.NumeroVersaoDocumento)
                                            {
                                                lCodigoNumeroVersao = lArvGQCSCCol[i].Documento.NumeroVersaoDocumento;
                                                lCodigoNumeroVersaoLiteral = lArvGQCSCCol[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                                lNumeroVersaoGrupoQuadroCampo = lArvGQCSCCol[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                                // The version label is built from a fixed Portuguese
                                                // prefix and is not translated, e.g. "Versão 2".
                                                lBufferVersao = "Versão " + lCodigoNumeroVersao.ToString();

                                                TreeNodeGrupoQuadroCampoSubCampo lVersaoNode = new TreeNodeGrupoQuadroCampoSubCampo();
                                                lVersaoNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;

                                                lVersaoNode.Text = lBufferVersao;
                                                lVersaoNode.ImageKey = "VERSAO";
                                                lVersaoNode.SelectedImageKey = "VERSAO";
                                                lVersaoNode.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                                                lVersaoNode.CodigoNorrovio = lCodigoNorrovio;
                                                lVersaoNode.NumeroSequencialDocumento = lNumeroSequencialDocumento;
                                                lVersaoNode.CodigoTipoDocumento = lCodTipoDocumento;
                                                lVersaoNode.NumeroVersaoDocumento = lCodigoNumeroVersao;
                                                lVersaoNode.DataReferenciaDocumento = lArvGQCSCCol[i].Documento.DataReferenciaDocumento;
                                                lVersaoNode.NumeroVersaoLiteral = lCodigoNumeroVersaoLiteral;
                                                lVersaoNode.NumeroVersaoGrupoQuadroCampo = lNumeroVersaoGrupoQuadroCampo;
                                                lVersaoNode.DenominacaoComercial = lDenominacaoComercial;
                                                lVersaoNode.FormularioAbrir = "FormularioDocumento";


                                                // Fills the version node's children from the whole
                                                // row list, passing this row's document number,
                                                // type, GQC version and document version, a literal
                                                // 0, and the company name.
                                                this.PopulaGrupoQuadroCampo(lArvGQCSCCol, lVersaoNode, lArvGQCSCCol[i].Documento.NumeroSequencialDocumento, lArvGQCSCCol[i].Documento.CodigoTipoDocumento, lArvGQCSCCol[i].VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo, lArvGQCSCCol[i].Documento.NumeroVersaoDocumento, 0, lDenominacaoComercial);

                                                // The node is added after it has been filled.
                                                lDataDocumentoNode.Nodes.Add(lVersaoNode);
                                            }

                                            // Advances to the next row and breaks when the list
                                            // ends or the company, type or date changes.
                                            i++;

                                            if (!(i < lArvGQCSCQtde &&
                                                lArvGQCSCCol[i].CompanhiaAberta.NumeroSequencialRegistroNorrovio == lCodigoNumeroSequencialRegistroNorrovio &&
                                                lCodTipoDocumento == lArvGQCSCCol[i].Documento.CodigoTipoDocumento && _bufferDataReferenciaDoc.Equals(lArvGQCSCCol[i].Documento.DataReferenciaDocumento)))
                                                break;
                                        }

                                        // Steps back to the last row of the date run so the buffer
                                        // updates below read that row, and the i++ after them
                                        // moves past it.
                                        i--;

                                        //Adiciona novo documento da versão selecionada
                                        DocumentoGerenciador lDocGerenciador = new DocumentoGerenciador(this);
                                        Documento lDocumento = new Documento();

                                        // Looks up the document of the last row in the date run;
                                        // its delivery protocol decides whether a "new version"
                                        // entry is offered.
                                        lDocumento = lDocGerenciador.Selecionar(lNumeroSequencialDocumento);

                                        // caso nao for encerrado o grupo, nao deve ser exibido o node de nova versao.
                                        if (!string.IsNullOrEmpty(lDocumento.ProtocoloEntrega))
                                        {
                                            lBufferVersao = this.LiteralTraduzida("NOVA_VERSAO").DescricaoLiteral;

                                            TreeNodeGrupoQuadroCampoSubCampo lNovaVersaoNode = new TreeNodeGrupoQuadroCampoSubCampo();
                                            lNovaVersaoNode.TipoItem = TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;

                                            lNovaVersaoNode.Text = lBufferVersao;
                                            lNovaVersaoNode.ImageKey = "VERSAO";
                                            lNovaVersaoNode.SelectedImageKey = "VERSAO";
                                            lNovaVersaoNode.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                                            lNovaVersaoNode.CodigoNorrovio = lCodigoNorrovio;
                                            // Document number and version 0 mark this entry as a
                                            // version yet to be created. The source document
                                            // number travels in FormularioAbrir after a pipe, e.g.
                                            // "FormularioDocumento|1234".
                                            lNovaVersaoNode.NumeroSequencialDocumento = 0;
                                            lNovaVersaoNode.CodigoTipoDocumento = lCodTipoDocumento;
                                            lNovaVersaoNode.NumeroVersaoDocumento = 0;
                                            lNovaVersaoNode.DataReferenciaDocumento = lArvGQCSCCol[i].Documento.DataReferenciaDocumento;
                                            lNovaVersaoNode.NumeroVersaoLiteral = lCodigoNumeroVersaoLiteral;
                                            lNovaVersaoNode.NumeroVersaoGrupoQuadroCampo = lNumeroVersaoGrupoQuadroCampo;
                                            lNovaVersaoNode.DenominacaoComercial = lDenominacaoComercial;
                                            lNovaVersaoNode.FormularioAbrir = "FormularioDocumento|" + lDocumento.NumeroSequencialDocumento.ToString();

                                            lDataDocumentoNode.Nodes.Add(lNovaVersaoNode);
                                        }

                                        lTipoDocumentoNode.Nodes.Add(lDataDocumentoNode);
                                    }

                                    // Records the last row's date and document number; the next
                                    // row is compared against them at the date test above.
                                    _bufferDataReferenciaDoc = Convert.ToDateTime(lArvGQCSCCol[i].Documento.DataReferenciaDocumento);
                                    _bufferNumeroDocumento = lArvGQCSCCol[i].Documento.NumeroSequencialDocumento;

                                    i++;

                                    // Continues with the next date while the company and type stay
                                    // the same.
                                    if (!(i < lArvGQCSCQtde &&
                                                        lArvGQCSCCol[i].CompanhiaAberta.NumeroSequencialRegistroNorrovio == lCodigoNumeroSequencialRegistroNorrovio &&
                                                        lCodTipoDocumento == lArvGQCSCCol[i].Documento.CodigoTipoDocumento))
                                        break;
                                }

                                // Steps back to the last row of the type so the type loop's i++
                                // lands on the first row of the next type.
                                i--;

                                lEmpresaNode.Nodes.Add(lTipoDocumentoNode);
                            }

                            // Continues with the next type while the company stays the same.
                            i++;

                            if (!(i < lArvGQCSCQtde &&
                                lArvGQCSCCol[i].CompanhiaAberta.NumeroSequencialRegistroNorrovio == lCodigoNumeroSequencialRegistroNorrovio))
                                break;
                        }

                        // Steps back so the outer for loop's i++ lands on the first row of the
                        // next company.
                        i--;

                        this.tvwMenu.Nodes.Add(lEmpresaNode);
                    }
                }
                #endregion
                // Tooltips are enabled and everything is collapsed, so only the root nodes show
                // after loading.
                this.tvwMenu.ShowNodeToolTips = true;
                this.tvwMenu.CollapseAll();
            }
            catch (Exception lErro)
            {
                // The exception message is passed through LiteralTraduzida as a literal key to
                // obtain the displayed text.
                ExibirMensagens.Erro(this, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(lErro.Message).DescricaoLiteral, lErro);
            }
        }

        #region ARVORE POPULADA
        /// <summary>
        /// Builds a structure tree for one document type and GQC version, independent of any
        /// company or document. Rows of type "1", "2" and "3" become three nested levels. The most
        /// recent node at each level stays pending and is attached to its parent only when a row at
        /// the same or a higher level, or the end of the list, closes it.
        /// </summary>
        private TreeNodeGrupoQuadroCampoSubCampo RetornarNodeEstruturaDocumento(TipoDocumento codTipoDocumento, int numeroVersaoGrpQrdoCamp)
        {
            // These company fields stay empty or 0, so every node built here carries no company
            // identity.
            Int32 _bufferCodigoNumeroGrupoQuadroCampo = 0;
            String lDenominacaoComercial = String.Empty;
            int lCodigoNumeroSequencialRegistroNorrovio = 0;
            String lCodigoNorrovio = String.Empty;
            DateTime lDataReferencia = DateTime.MinValue;

            TreeNodeGrupoQuadroCampoSubCampo lNode = new TreeNodeGrupoQuadroCampoSubCampo();

            ArvoreGrupoQuadroCampoSubCampoGerenciador lArvGerenciador = new ArvoreGrupoQuadroCampoSubCampoGerenciador();
            // The document argument is the string "0" and the type is passed as its Int16 code in
            // text.
            List<ArvoreGrupoQuadroCampoSubCampo> lCol = lArvGerenciador.ListarPorDocumento(Idioma.IdiomaConfigurado, this._ordenacaoTreeView, "0", ((Int16)codTipoDocumento).ToString(), numeroVersaoGrpQrdoCamp);

            // These hold the currently open node at each of the three levels.
            TreeNodeGrupoQuadroCampoSubCampo nodeQuadro = new TreeNodeGrupoQuadroCampoSubCampo();
            TreeNodeGrupoQuadroCampoSubCampo nodeCampo = new TreeNodeGrupoQuadroCampoSubCampo();
            TreeNodeGrupoQuadroCampoSubCampo nodeSubCampo = new TreeNodeGrupoQuadroCampoSubCampo();

            // The flags record whether a pending campo or subcampo node exists and still has to be
            // attached to its parent.
            bool lExisteSubCampo = false;
            bool lExisteCampo = false;

            _bufferCodigoNumeroGrupoQuadroCampo = 0;

            // Runs one extra pass with i == Count to flush the nodes still pending after the last
            // row.
            for (int i = 0; i <= lCol.Count; i++)
            {
                ArvoreGrupoQuadroCampoSubCampo arvGQCSC = new ArvoreGrupoQuadroCampoSubCampo();

                // The final flush attaches pending children and then adds the last group node. On
                // an empty list, this adds the blank nodeQuadro created above as the only child.
                if (i == lCol.Count)
                {
                    if (lExisteSubCampo)
                        nodeCampo.Nodes.Add(nodeSubCampo);

                    if (lExisteCampo)
                        nodeQuadro.Nodes.Add(nodeCampo);

                    lNode.Nodes.Add(nodeQuadro);
                    continue;
                }
                else
                    arvGQCSC = lCol[i];

                if (arvGQCSC.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "1") //grupo.
                {
                    // A new group closes the previous one. That node is added to the root first;
                    // its pending children can still be attached afterwards because nodes are
                    // references.
                    if (i > 0)
                    {
                        lNode.Nodes.Add(nodeQuadro);

                        if (lExisteSubCampo) nodeCampo.Nodes.Add(nodeSubCampo);
                        if (lExisteCampo) nodeQuadro.Nodes.Add(nodeCampo);

                        lExisteCampo = false;
                        lExisteSubCampo = false;
                    }

                    _bufferCodigoNumeroGrupoQuadroCampo = arvGQCSC.GrupoQuadroCampo.NumeroOrdemControle;

                    nodeQuadro = new TreeNodeGrupoQuadroCampoSubCampo();

                    nodeQuadro.ImageKey = "GRUPO";
                    nodeQuadro.SelectedImageKey = "GRUPO";
                    nodeQuadro.NumeroSequencialDocumento = arvGQCSC.Documento.NumeroSequencialDocumento;
                    nodeQuadro.CodigoTipoDocumento = arvGQCSC.Documento.CodigoTipoDocumento;
                    nodeQuadro.DataReferenciaDocumento = arvGQCSC.Documento.DataReferenciaDocumento;
                    nodeQuadro.CodigoGrupoQuadroCampo = arvGQCSC.GrupoQuadroCampo.CodigoGrupoQuadroCampo;
                    // The path strings start with the group's own code and order followed by a
                    // pipe, e.g. code 15 gives "15|".
                    nodeQuadro.CodigosPais = arvGQCSC.GrupoQuadroCampo.CodigoGrupoQuadroCampo + "|";
                    nodeQuadro.NumeroOrdem = arvGQCSC.GrupoQuadroCampo.NumeroOrdemControle;
                    nodeQuadro.NumerosOrdem = nodeQuadro.NumeroOrdem + "|";
                    nodeQuadro.NumeroVersaoDocumento = arvGQCSC.Documento.NumeroVersaoDocumento;
                    nodeQuadro.NumeroVersaoLiteral = arvGQCSC.Documento.VersaoLiteral.NumeroVersaoLiteral;
                    nodeQuadro.NumeroVersaoGrupoQuadroCampo = arvGQCSC.Documento.NumeroVersaoGrupoQuadroCampo;
                    nodeQuadro.Titulo = arvGQCSC.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                    nodeQuadro.DescricaoCompleta = arvGQCSC.TituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral;
                    nodeQuadro.ItemMenu = arvGQCSC.GrupoQuadroCampo.IndicadorItemMenu;
                    nodeQuadro.TextoLivre = arvGQCSC.GrupoQuadroCampo.IndicadorTextoLivre;
                    nodeQuadro.IdentificadorAjuda = arvGQCSC.GrupoQuadroCampo.NumeroIdentificadorAjuda;
                    nodeQuadro.FormularioAbrir = arvGQCSC.GrupoQuadroCampo.NomeControleRelacionado;
                    nodeQuadro.NumeroSequencialRegistroNorrovio = lCodigoNumeroSequencialRegistroNorrovio;
                    nodeQuadro.DenominacaoComercial = lDenominacaoComercial;
                    nodeQuadro.CodigoNorrovio = lCodigoNorrovio;
                    nodeQuadro.Text = arvGQCSC.TituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                    // Name doubles as the key used by TreeNodeCollection.Find and the string
                    // indexer, so it is set to the title.
                    nodeQuadro.Name = nodeQuadro.Text;
                    // The source row is kept on the node for later use by code that reads the
                    // Arvore property.
                    nodeQuadro.Arvore = arvGQCSC;
                    nodeQuadro.OrdemRelatorio = Convert.ToInt32("-666", System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (arvGQCSC.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "2") //quadro.
                {
                    // A new quadro closes the previous one: its pending subcampo is attached to
                    // it, then it is attached to the current group.
                    if (lExisteCampo)
                    {
                        if (lExisteSubCampo)
                            nodeCampo.Nodes.Add(nodeSubCampo);

                        nodeQuadro.Nodes.Add(nodeCampo);
                    }

                    lExisteSubCampo = false;
                    lExisteCampo = true;
                    nodeCampo = new TreeNodeGrupoQuadroCampoSubCampo();

                    // PopulaQuadroTreeView builds the node from the row, receiving the current
                    // group as parent. The returned node stays pending until it is closed.
                    nodeCampo = this.PopulaQuadroTreeView(arvGQCSC, nodeQuadro);
                }
                else if (arvGQCSC.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo == "3") //campo.
                {
                    // A new campo closes only the previous campo, which is attached to the current
                    // quadro node.
                    if (lExisteSubCampo)
                        nodeCampo.Nodes.Add(nodeSubCampo);

                    lExisteSubCampo = true;
                    nodeSubCampo = new TreeNodeGrupoQuadroCampoSubCampo();

                    nodeSubCampo = this.PopulaQuadroTreeView(arvGQCSC, nodeCampo);
                }
            }
            // The returned root has no Text of its own; its children are the group nodes.
            return lNode;
        }
        #endregion 

        /// <summary>
        /// Rebuilds the menu from ListarEstruturaDocumentos. The accordion menu is cleared together
        /// with the tree so both stay in step.
        /// </summary>
        internal void LoadTreeViewNew()
        {
            this.tvwMenu.Nodes.Clear();
            ClearAccordionMenu();

            try
            {
                ArvoreGrupoQuadroCampoSubCampoGerenciador lArvGrupoQdroCampoGerenciador = new ArvoreGrupoQuadroCampoSubCampoGerenciador();
                List<ArvoreGrupoQuadroCampoSubCampo> lArvGQCSCCol = lArvGrupoQdroCampoGerenciador.ListarEstruturaDocumentos(Idioma.IdiomaConfigurado, this._ordenacaoTreeView);

                Int32 lArvGQCSCQtde = lArvGQCSCCol.Count;

                // VERIFICA DE A ESTRUTURA DA ARVORE JA FOI CRIADA.
                if (!(nodeFCA != null && nodeITR != null && nodeFRE != null && nodeDFP != null && nodeSEC != null && nodeNovoFRE != null && nodeNovoFRE2018 != null && nodeNovoFRE2019 != null))
                {
                    nodeFCA = new TreeNodeGrupoQuadroCampoSubCampo();
                    nodeITR = new TreeNodeGrupoQuadroCampoSubCampo();
                    nodeFRE = new TreeNodeGrupoQuadroCampoSubCampo();
                    nodeDFP = new TreeNodeGrupoQuadroCampoSubCampo();
                    nodeNovoFRE = new TreeNodeGrupoQuadroCampoSubCampo();

                    // FCA
                    nodeFCA = RetornarNodeEstruturaDocumento(TipoDocumento.FormularioCadastroDadosCadastrais, 1);

                    // FRE
                    nodeFRE = RetornarNodeEstruturaDocumento(TipoDocumento.FormularioReferencia, 1);

                    // ITR
                    nodeITR = RetornarNodeEstruturaDocumento(TipoDocumento.DocumentoInformacoesTrimestraisITR, 1);

                    // DFP
                    nodeDFP = RetornarNodeEstruturaDocumento(TipoDocumento.DocumentoInformacoesAnuaisDFP, 1);

                    // SEC
                    nodeSEC = RetornarNodeEstruturaDocumento(TipoDocumento.SecaoPublicacao, 1);

                    // NOVO FRE
                    nodeNovoFRE = RetornarNodeEstruturaDocumento(TipoDocumento.FormularioCadastroDadosIndependente, 1);
                    // The same document type is built for GQC versions 1, 2 and 3, and each is
                    // kept in its own field.
                    nodeNovoFRE2018 = RetornarNodeEstruturaDocumento(TipoDocumento.FormularioCadastroDadosIndependente, 2);
                    nodeNovoFRE2019 = RetornarNodeEstruturaDocumento(TipoDocumento.FormularioCadastroDadosIndependente, 3);
                }

                //PREENCHE TREEVIEW E ACCORDION COM AS ESTRUTURAS DA OS ANTERIORS.
                TreeNode result = PreencherTreeView(lArvGQCSCCol);         

                CreateAccordionMenu(lArvGQCSCCol);
                CreateTreeViewAccordionMenu(result);
            }
            catch (Exception lErro)
            {
                // Errors are shown the same way as in LoadTreeViewOld, using the exception message
                // as the literal key.
                ExibirMensagens.Erro(this, this.LiteralTraduzida("ERRO").DescricaoLiteral, this.LiteralTraduzida(lErro.Message).DescricaoLiteral, lErro);
            }
        }

        /// <summary>
        /// Returns the field that LoadTreeViewNew fills with the SEC structure, without rebuilding
        /// it.
        /// </summary>
        public TreeNodeGrupoQuadroCampoSubCampo RetornarNodeSec()
        {
            return nodeSEC;
        }
    }
}
