/*
 * Turns a flat list of filings into a nested tree for one company: year, category, then type, kind
 * and date in an order set by each filing's status letter, with a version leaf at the end. The
 * entries are filtered, sorted and walked one at a time. Each level is found or created by a Name
 * key built from its parent's Name, so later filings reuse existing branches. A letter string
 * records the order in which levels were placed, and a final switch on it picks where the version
 * goes. When the version key is already taken, it uses a grouping node keyed by DataControle.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios {
    
    
    public partial class FormularioMdi : Torvazo.Formularios.Apresentacao.Formularios.FormularioMetroBase {
        
        /// <summary>
        /// Builds the year &gt; category &gt; (type/kind/date, ordered by IndicadorDataRelacionada)
        /// &gt; version tree for one company's filings. It returns NodeIPE with the built year
        /// nodes appended, and nodeIPE is only a detached staging root. Where the date level sits
        /// depends on the status letter: "C" puts it under the category, "T" under the type, and
        /// "E" under the kind.
        /// </summary>
        private Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo PreencherTreeViewIPE(Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo NodeIPE, Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeEmpresa, System.Collections.Generic.List<Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo> lstPrincipal) {
            // Working list for the loop: the filtered, then sorted, copy of lstPrincipal. Every
            // value read inside the loop comes from lstIPE[i], its Documento or its
            // CompanhiaAberta. Changing the filter or the order therefore changes both the tree
            // shape and which filing's text labels each shared node.
            System.Collections.Generic.List<Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo> lstIPE;
            // Reassigned from doc.CarregarAssunto at the start of each pass, so a version node's
            // tooltip comes from that same filing and never from an earlier one. An empty list
            // gives an empty tooltip rather than an index error.
            System.Collections.Generic.List<Torvazo.Formularios.Entidades.AssuntoDocumento> ListaAssunto;
            // The node passed to InsereNoNovo_ArvoreIPE: the node whose Nodes collection is about
            // to receive this filing's type or kind. It is resolved through the same key chain
            // that the following ContainsKey test uses.
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodePaiIPE;
            // Set to lstIPE[i] just before each InsereNoNovo_ArvoreIPE call, so each call receives
            // the filing being placed on this pass.
            Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo arvoreAdd;
            // Staging root: all lookups by Name go through its Nodes collections. Each level's
            // Name is the parent's Name plus "_" plus a code, so keys are unique across the whole
            // tree.
            System.Windows.Forms.TreeNode nodeIPE = new System.Windows.Forms.TreeNode();
            // Holds the bare year text only until the year node exists. After that it is
            // overwritten with the node's Name, which is the same text because new year nodes are
            // named with it. Every lookup chain below starts from nodeIPE.Nodes[AnoIPE].
            string AnoIPE = string.Empty;
            // Category key such as "2023_5". It is reassigned from nodeGrupoIPE.Name before the
            // type step, before the kind step and in each version case, so every chain resolves
            // through the current filing's category node.
            string GrupoDocumentoIPE = string.Empty;
            // Date key. Its prefix depends on where the date sits: the category key, the type key
            // or the kind key. One date text can therefore yield three different keys, for example
            // "2023_5_31032023", "2023_5_3_31032023" and "2023_5_3_2_31032023".
            string DataDocumentoIPE = string.Empty;
            // Grouping-node key: the key of the node that holds versions (kind, date or type,
            // depending on the case) plus "_" plus the filing's DataControle. Filings with
            // different DataControle values therefore get separate grouping nodes under the same
            // parent.
            string DataControleIPE = string.Empty;
            // Type key, for example "2023_5_31032023_3" under a date or "2023_5_3" under the
            // category. The final switch resets it from nodeTipoIPE.Name.
            string TipoDocumentoIPE = string.Empty;
            // Kind key. For status "T" it is built on the date key, and otherwise on the type key.
            string EspecieDocumentoIPE = string.Empty;
            // Version key: the key of the node that holds versions plus "_" plus
            // NumeroVersaoDocumento. Finding it already under that node is what marks a filing as
            // sharing its whole path with one placed earlier.
            string JaAdicionado = string.Empty;
            // Display text for date nodes and for the date-style grouping nodes made in the ACTED,
            // ACD and ACTD cases. Its stripped form is also the last part of each date key.
            string DataFormatadaIPE = string.Empty;
            // Status letter after normalisation. Only the exact values "C", "T" and "E" open a
            // date block. When choosing the kind's parent, the kind switch treats any value other
            // than "C" or "T" the same as "E".
            string StatusIPE = string.Empty;
            string StatusIPEOrdenado = string.Empty;
            // Set to true inside whichever date block runs, and reset at the top of every pass.
            // Each date block tests it before adding a date level.
            bool ExibirDadosData = false;
            // Used only by the ACD case: the DataControle stamp read off the category-level date
            // node. It is declared outside the loop, so it keeps its value between passes.
            string DataControleNodeIPE = string.Empty;
            // Used only by the ACD case: the current filing's DataControle, compared with
            // DataControleNodeIPE to decide whether the filing is placed apart.
            string DataControleDocumentoIPE = string.Empty;
            // Used only by the ACD case, to hold the date node whose DataControle stamp is read.
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeDataControleIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            // Handles to the nodes reached on this pass. The final switch rebuilds every key from
            // their Name properties, so the version is placed by where each level actually lives,
            // not by the strings computed during the level steps.
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeYearIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeGrupoIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeTipoIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeEspecieIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeDataIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            // Grouping node for a filing whose version key is already taken on its path. Its Name
            // is DataControleIPE, and the separated filing's versions are added under it.
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            // The leaf created for each filing that reaches a handled case. Only these nodes get
            // Tipo.Versao, the document context menu, FormularioAbrir and a tooltip.
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            // Node that receives the current filing's CodigoTipoDocumento, FlagMutiApre and
            // FlagNovaVersao. It is the grouping node when the version key is taken, and otherwise
            // the node that holds versions on that path.
            Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo nodeAtualizarIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
            // Only filings of the company in nodeEmpresa whose CodigoTipoDocumento is 7 are used.
            // Every other entry in lstPrincipal is ignored, and nodeEmpresa supplies nothing but
            // the CodigoNorrovio.
            lstIPE = lstPrincipal.FindAll(delegate(Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo Filtro) {
                // FindAll returns a new list, so the sort below leaves lstPrincipal in its
                // original order. The company cast is evaluated first. It throws
                // InvalidCastException for an entry whose CompanhiaAberta is not a
                // RegistroNorrovio, before the document-type test is reached.
                return (((Torvazo.Formularios.Entidades.RegistroNorrovio)(Filtro.CompanhiaAberta)).CodigoNorrovio == nodeEmpresa.CodigoNorrovio)
                        && (Filtro.Documento.CodigoTipoDocumento == (int)Torvazo.Formularios.Entidades.TipoDocumentos.IPE);
            });
            // The loop below depends on this order. A version-1 filing creates the grouping node
            // keyed by DataControle, and later versions of the same filing look that node up by
            // key, so version 1 must come first within its path. string.Compare here is
            // culture-sensitive, not ordinal.
            lstIPE.Sort(delegate(Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo x, Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo y) {
                // List.Sort is not stable, so filings with equal OrderIPE can come out in any
                // relative order. A null OrderIPE sorts ahead of every non-null one. The order
                // also decides which filing creates each shared node, and so supplies that node's
                // text.
                return string.Compare(x.Documento.OrderIPE, y.Documento.OrderIPE);
            });
            // Created once, with this form, and reused for every CarregarAssunto call in the loop.
            Torvazo.Formularios.Gerenciador.DocumentoGerenciador doc = new Torvazo.Formularios.Gerenciador.DocumentoGerenciador(this);
            // One pass per filing. Any value not reset at the top of the loop, such as
            // DataFormatadaIPE, DataControleNodeIPE and the node variables, carries over from the
            // previous filing.
            for (int i = 0; (i <= (lstIPE.Count - 1)); i++) {
                // Inicia as Variáveis que definirão os Nodos de Exibição dos Documentos na Arvore IPE
                ExibirDadosData = false;
                // StatusIPEOrdenado records the order in which levels were added for this filing,
                // for example "ACDTE". The final switch chooses where the version node goes from
                // this string.
                StatusIPEOrdenado = string.Empty;
                // Subjects are loaded once per filing. Only the first one is used, as the tooltip
                // of the version node.
                ListaAssunto = doc.CarregarAssunto(lstIPE[i].Documento.NumeroSequencialDocumento);
                // Only TipoFormatoData 0, 1 or 2 sets the text. Any other value leaves
                // DataFormatadaIPE as it was for the previous filing, or empty on the first.
                switch (lstIPE[i].Documento.TipoFormatoData.ToString()) {
                    case "0":
                        // Example: a reference date of 31/03/2023 gives "03/2023", while format 1
                        // gives "31/03/2023" and format 2 gives "31/03/2023 14:30".
                        DataFormatadaIPE = lstIPE[i].Documento.DataReferenciaDocumento.ToString("MM/yyyy");
                        break;
                    case "1":
                        // Format 1 keeps day, month and year. Two filings in one category, in the
                        // same month but on different days, therefore get separate date nodes.
                        DataFormatadaIPE = lstIPE[i].Documento.DataReferenciaDocumento.ToString("dd/MM/yyyy");
                        break;
                    case "2":
                        // HH is the 24-hour clock, so a 2:30 pm reference time prints as "14:30".
                        // This is the only format whose key keeps time digits, so two filings on
                        // one day with different times get different date nodes.
                        DataFormatadaIPE = lstIPE[i].Documento.DataReferenciaDocumento.ToString("dd/MM/yyyy HH:mm");
                        break;
                }
                // A null indicator counts as "C", which places the date right under the category.
                // The value is upper-cased and trimmed, so " t" behaves like "T".
                if ((lstIPE[i].Documento.IndicadorDataRelacionada != null)) {
                    // ToUpper uses the current culture, and Trim removes surrounding whitespace. A
                    // value that becomes empty, or longer than one letter, matches none of "C",
                    // "T" or "E", so no date level is added for it.
                    StatusIPE = lstIPE[i].Documento.IndicadorDataRelacionada.ToString().ToUpper().Trim();
                }
                else {
                    StatusIPE = "C";
                }
                // Year key, for example "2023". The year node is created once and reused by later
                // filings of the same year.
                AnoIPE = lstIPE[i].Documento.DataReferenciaDocumento.Year.ToString().Trim();
                // Instanciar valor do Node Ano - OBS: Esta sempre instanciado, pois sempre tem documento
                nodeYearIPE = null;
                // TreeNodeCollection.ContainsKey and the string indexer match Name ignoring case,
                // and the indexer returns null when no node has the key. Every find-or-create step
                // below uses this pattern against the collection of the expected parent.
                if (nodeIPE.Nodes.ContainsKey(AnoIPE)) {
                    // The cast holds because every node added under the staging root in this
                    // method is created as TreeNodeGrupoQuadroCampoSubCampo.
                    nodeYearIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE]));
                }
                else {
                    nodeYearIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                    // Each new level node gets its own new Arvore. Fields later written to its
                    // Documento, such as a DataControle stamp or the flags, belong to that node
                    // alone.
                    nodeYearIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                    nodeYearIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                    // Text and Name are the same year string here, for example "2023".
                    nodeYearIPE.Text = lstIPE[i].Documento.DataReferenciaDocumento.Year.ToString().Trim();
                    // "IC_DATA" is the image key shared by year nodes, date nodes and the
                    // date-style grouping nodes. "GRUPO" marks category, type and kind nodes and
                    // the other grouping nodes.
                    nodeYearIPE.ImageKey = "IC_DATA";
                    nodeYearIPE.SelectedImageKey = "IC_DATA";
                    nodeYearIPE.Name = AnoIPE;
                    // Nodes are appended, never inserted. The order of years, and of children at
                    // every level, is the order in which the sorted filings first reach them.
                    nodeIPE.Nodes.Add(nodeYearIPE);
                }
                // Define o Status do Ordenador para os Nodes
                StatusIPEOrdenado = "A";
                // From here on, keys are taken back from the actual node Names, so each child key
                // is built on the stored parent Name.
                AnoIPE = nodeYearIPE.Name;
                // Category key example: "2023" + "_" + category 5 gives "2023_5".
                GrupoDocumentoIPE = (AnoIPE + ("_" + lstIPE[i].Documento.CodigoCategoria.ToString().Trim()));

                // Instanciar valor do Node Grupo - OBS: Esta sempre instanciado, pois sempre tem documento
                nodeGrupoIPE = null;
                // This lookup goes through nodeIPE.Nodes[AnoIPE], which exists at this point
                // because the year step above either found or added it.
                if (nodeIPE.Nodes[AnoIPE].Nodes.ContainsKey(GrupoDocumentoIPE)) {
                    nodeGrupoIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE]));
                }
                else {
                    nodeGrupoIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                    nodeGrupoIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                    // Every level node and grouping node is tagged Tipo.Ano, whatever level it is.
                    // Only version nodes use Tipo.Versao, so TipoItem by itself tells versions
                    // apart from everything else.
                    nodeGrupoIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                    // Text comes from the filing that creates the node. Later filings with the
                    // same CodigoCategoria but another DescricaoCategoria reuse the node without
                    // renaming it, and the same holds for type, kind and date texts.
                    nodeGrupoIPE.Text = lstIPE[i].Documento.DescricaoCategoria;
                    nodeGrupoIPE.ImageKey = "GRUPO";
                    nodeGrupoIPE.SelectedImageKey = "GRUPO";
                    nodeGrupoIPE.Name = GrupoDocumentoIPE;
                    nodeIPE.Nodes[AnoIPE].Nodes.Add(nodeGrupoIPE);
                }
                // Define o Status do Ordenador para os Nodes
                StatusIPEOrdenado += "C";

                // Status "C" places the date directly under the category.
                if (((StatusIPE == "C") && (ExibirDadosData == false))) {
                    ExibirDadosData = true;
                    // Date key, with spaces, ':' and '/' stripped from the displayed text.
                    // Example: "2023_5" and "31/03/2023" give "2023_5_31032023", and "31/03/2023
                    // 14:30" gives "2023_5_310320231430".
                    DataDocumentoIPE = (GrupoDocumentoIPE + ("_" + DataFormatadaIPE.Replace(" ", "").Replace(":", "").Replace("/", "")));
                    nodeDataIPE = null;
                    // Looked up under the category node. Two filings in one category share a date
                    // node only when their formatted date texts strip to the same digits.
                    if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.ContainsKey(DataDocumentoIPE)) {
                        nodeDataIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE]));
                    }
                    else {
                        nodeDataIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                        nodeDataIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                        nodeDataIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                        // With format 0 the text is month and year only. Every format-0 filing of
                        // March 2023 in one category therefore shares the single date node
                        // "03/2023".
                        nodeDataIPE.Text = DataFormatadaIPE;
                        nodeDataIPE.ImageKey = "IC_DATA";
                        nodeDataIPE.SelectedImageKey = "IC_DATA";
                        nodeDataIPE.Name = DataDocumentoIPE;
                        // The first filing that creates this date node stamps it with its
                        // DataControle. The "ACD" case later compares against this stamp to split
                        // filings that share a date.
                        nodeDataIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                        // Added under the category, beside any type nodes that status "T" or "E"
                        // filings place there, since both use the category's Nodes collection.
                        nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.Add(nodeDataIPE);
                    }
                    // Define o Status do Ordenador para os Nodes
                    StatusIPEOrdenado += "D";
                }

                // Reatribuiu os Valores dos Nodes
                AnoIPE = nodeYearIPE.Name;
                // GrupoDocumentoIPE already holds this value. The reassignment makes the type step
                // begin from the category node's Name.
                GrupoDocumentoIPE = nodeGrupoIPE.Name;

                // Instanciar valor do Node Tipo
                nodeTipoIPE = null;
                // A CodigoTipo of 0 skips the type level entirely. The path then has no "T", and
                // with status "T" it also gets no date level.
                if (lstIPE[i].Documento.CodigoTipo != 0) {
                    // Where the type goes depends only on the status letter, not on
                    // ExibirDadosData. For "C" it reads nodeDataIPE, which the date block above
                    // set on this same pass.
                    if (StatusIPE == "C") {
                        // With status "C" the type hangs under the date node created above, so
                        // nodeDataIPE must be set at this point.
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // Type key example: "2023_5_31032023" + "_3" gives "2023_5_31032023_3".
                        TipoDocumentoIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.CodigoTipo.ToString()));
                        // For a "C" filing the letters passed along with it are "ACD", and the
                        // parent is the category-level date node.
                        arvoreAdd = lstIPE[i];
                        // Resolved through the year, category and date keys. This is the same node
                        // that nodeDataIPE refers to.
                        nodePaiIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE]));
                        // This is called on the parent before the type node is looked up or
                        // created.
                        this.InsereNoNovo_ArvoreIPE(nodePaiIPE, "_NOVOTIPO", arvoreAdd, StatusIPEOrdenado);
                        // Type nodes are keyed under their parent. The same CodigoTipo under two
                        // dates gives two type nodes, for example "2023_5_31032023_3" and
                        // "2023_5_30062023_3".
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.ContainsKey(TipoDocumentoIPE)) {
                            nodeTipoIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE]));
                        }
                        else {
                            nodeTipoIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeTipoIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeTipoIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                            // Type text comes from DescricaoTipo of the first filing to reach this
                            // key.
                            nodeTipoIPE.Text = lstIPE[i].Documento.DescricaoTipo;
                            nodeTipoIPE.ImageKey = "GRUPO";
                            nodeTipoIPE.SelectedImageKey = "GRUPO";
                            nodeTipoIPE.Name = TipoDocumentoIPE;
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeTipoIPE);
                        }
                    }
                    else {
                        // When the status is not "C", the type hangs directly under the category.
                        // Example key: "2023_5_3".
                        TipoDocumentoIPE = (GrupoDocumentoIPE + ("_" + lstIPE[i].Documento.CodigoTipo.ToString()));
                        // Here the letters passed along are "AC", because no date level has been
                        // placed before the type.
                        arvoreAdd = lstIPE[i];
                        // The category node is both the parent for the call below and the node
                        // that holds the type. No date node sits between them on this path.
                        nodePaiIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE]));
                        // The category node is marked with Tag "S" only on this path, where a type
                        // sits directly below the category.
                        nodePaiIPE.Tag = "S";
                        this.InsereNoNovo_ArvoreIPE(nodePaiIPE, "_NOVOTIPO", arvoreAdd, StatusIPEOrdenado);
                        // Because "T" and "E" filings both place the type under the category, they
                        // share type nodes with the same CodigoTipo, for example "2023_5_3".
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.ContainsKey(TipoDocumentoIPE)) {
                            nodeTipoIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE]));
                        }
                        else {
                            nodeTipoIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeTipoIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeTipoIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                            nodeTipoIPE.Text = lstIPE[i].Documento.DescricaoTipo;
                            nodeTipoIPE.ImageKey = "GRUPO";
                            nodeTipoIPE.SelectedImageKey = "GRUPO";
                            nodeTipoIPE.Name = TipoDocumentoIPE;
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.Add(nodeTipoIPE);
                        }
                    }
                    // Define o Status do Ordenador para os Nodes
                    StatusIPEOrdenado += "T";

                    // Status "T" places the date under the type. Example key: "2023_5_3_31032023".
                    if (((StatusIPE == "T") && (ExibirDadosData == false))) {
                        ExibirDadosData = true;
                        // The key is built on the type key, so one date under two types gives two
                        // date nodes.
                        DataDocumentoIPE = (TipoDocumentoIPE + ("_" + DataFormatadaIPE.Replace(" ", "").Replace(":", "").Replace("/", "")));
                        nodeDataIPE = null;
                        // Looked up under the type node that was just found or created on this
                        // pass.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.ContainsKey(DataDocumentoIPE)) {
                            nodeDataIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE]));
                        }
                        else {
                            nodeDataIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeDataIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeDataIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                            nodeDataIPE.Text = DataFormatadaIPE;
                            nodeDataIPE.ImageKey = "IC_DATA";
                            nodeDataIPE.SelectedImageKey = "IC_DATA";
                            nodeDataIPE.Name = DataDocumentoIPE;
                            // This stamp is written the same way as for category-level dates, but
                            // only the ACD case reads a stamp back.
                            nodeDataIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.Add(nodeDataIPE);
                        }
                        // Define o Status do Ordenador para os Nodes
                        StatusIPEOrdenado += "D";
                    }
                }

                // Reatribuiu os Valores dos Nodes
                AnoIPE = nodeYearIPE.Name;
                GrupoDocumentoIPE = nodeGrupoIPE.Name;

                // Instanciar valor do Node Especie
                nodeEspecieIPE = null;
                // A CodigoEspecie of 0 skips the kind level. The path then ends without "E", and
                // status "E" gets no date level.
                if (lstIPE[i].Documento.CodigoEspecie != 0) {
                    // nodeTipoIPE comes from this same filing's type step. A filing with a kind
                    // but no type would reach here with it null.
                    TipoDocumentoIPE = nodeTipoIPE.Name;
                    // The kind's parent depends on where the date went. For "C" it sits under date
                    // then type, for "T" under type then date, and otherwise directly under the
                    // type.
                    switch (StatusIPE) {
                        // For "C" the chain is year, category, date, type. nodeDataIPE is the date
                        // that the category-level date block found or created on this pass.
                        case "C":
                            DataDocumentoIPE = nodeDataIPE.Name;
                            // Example for "C": "2023_5_31032023_3" + "_2" gives
                            // "2023_5_31032023_3_2".
                            EspecieDocumentoIPE = (TipoDocumentoIPE + ("_" + lstIPE[i].Documento.CodigoEspecie.ToString()));
                            // The letters handed over here are "ACDT" for a "C" filing.
                            arvoreAdd = lstIPE[i];
                            nodePaiIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE]));
                            // InsereNoNovo_ArvoreIPE receives the type node as parent and the
                            // "_NOVOESPECIE" suffix, mirroring the "_NOVOTIPO" call made for the
                            // type level.
                            this.InsereNoNovo_ArvoreIPE(nodePaiIPE, "_NOVOESPECIE", arvoreAdd, StatusIPEOrdenado);
                            if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.ContainsKey(EspecieDocumentoIPE)) {
                                nodeEspecieIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE]));
                            }
                            else {
                                nodeEspecieIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeEspecieIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeEspecieIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                // Kind text comes from DescricaoEspecie of the first filing to
                                // reach this key.
                                nodeEspecieIPE.Text = lstIPE[i].Documento.DescricaoEspecie;
                                nodeEspecieIPE.ImageKey = "GRUPO";
                                nodeEspecieIPE.SelectedImageKey = "GRUPO";
                                nodeEspecieIPE.Name = EspecieDocumentoIPE;
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.Add(nodeEspecieIPE);
                            }
                            break;
                        case "T":
                            // For "T", nodeDataIPE is the type-level date that the date block
                            // inside the type step created or found.
                            DataDocumentoIPE = nodeDataIPE.Name;
                            // For "T" the kind is keyed under the date node. Example:
                            // "2023_5_3_31032023_2".
                            EspecieDocumentoIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.CodigoEspecie.ToString()));
                            arvoreAdd = lstIPE[i];
                            // Parent chain: year, category, type, date, matching where the "T"
                            // date block put the date node. The letters passed are "ACTD".
                            nodePaiIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE]));
                            this.InsereNoNovo_ArvoreIPE(nodePaiIPE, "_NOVOESPECIE", arvoreAdd, StatusIPEOrdenado);
                            if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.ContainsKey(EspecieDocumentoIPE)) {
                                nodeEspecieIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[EspecieDocumentoIPE]));
                            }
                            else {
                                nodeEspecieIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeEspecieIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeEspecieIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                nodeEspecieIPE.Text = lstIPE[i].Documento.DescricaoEspecie;
                                nodeEspecieIPE.ImageKey = "GRUPO";
                                nodeEspecieIPE.SelectedImageKey = "GRUPO";
                                nodeEspecieIPE.Name = EspecieDocumentoIPE;
                                // Only kind nodes under a type-level date carry
                                // DataFimCompetenciaArquivo.
                                nodeEspecieIPE.Arvore.Documento.DataFimCompetenciaArquivo = lstIPE[i].Documento.DataFimCompetenciaArquivo;
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeEspecieIPE);
                            }
                            break;
                        default:
                            // This branch covers status "E" and any other letter. The kind hangs
                            // directly under the type, for example "2023_5_3_2".
                            EspecieDocumentoIPE = (TipoDocumentoIPE + ("_" + lstIPE[i].Documento.CodigoEspecie.ToString()));
                            // For status "E" the letters passed here are "ACT", since no date has
                            // been placed yet.
                            arvoreAdd = lstIPE[i];
                            // The parent is the type node under the category, the same node that
                            // "T" filings with this CodigoTipo use for their dates.
                            nodePaiIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE]));
                            this.InsereNoNovo_ArvoreIPE(nodePaiIPE, "_NOVOESPECIE", arvoreAdd, StatusIPEOrdenado);
                            if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.ContainsKey(EspecieDocumentoIPE)) {
                                nodeEspecieIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE]));
                            }
                            else {
                                nodeEspecieIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeEspecieIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeEspecieIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                nodeEspecieIPE.Text = lstIPE[i].Documento.DescricaoEspecie;
                                nodeEspecieIPE.ImageKey = "GRUPO";
                                nodeEspecieIPE.SelectedImageKey = "GRUPO";
                                nodeEspecieIPE.Name = EspecieDocumentoIPE;
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.Add(nodeEspecieIPE);
                            }
                            break;
                    }
                    // Define o Status do Ordenador para os Nodes
                    StatusIPEOrdenado += "E";

                    // Status "E" places the date under the kind. Example key:
                    // "2023_5_3_2_31032023". An unknown status letter produces no date level.
                    if (((StatusIPE == "E") && (ExibirDadosData == false))) {
                        ExibirDadosData = true;
                        // Built on the kind key, so the same date under two kinds gives two date
                        // nodes.
                        DataDocumentoIPE = (EspecieDocumentoIPE + ("_" + DataFormatadaIPE.Replace(" ", "").Replace(":", "").Replace("/", "")));
                        nodeDataIPE = null;
                        // Looked up under this pass's kind node, whose key the default branch
                        // above built on the type key.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.ContainsKey(DataDocumentoIPE)) {
                            nodeDataIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataDocumentoIPE]));
                        }
                        else {
                            nodeDataIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeDataIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeDataIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                            nodeDataIPE.Text = DataFormatadaIPE;
                            nodeDataIPE.ImageKey = "IC_DATA";
                            nodeDataIPE.SelectedImageKey = "IC_DATA";
                            nodeDataIPE.Name = DataDocumentoIPE;
                            // The kind-level date is stamped too, although only the ACD case reads
                            // a stamp back.
                            nodeDataIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.Add(nodeDataIPE);
                        }
                        // Define o Status do Ordenador para os Nodes
                        StatusIPEOrdenado += "D";
                    }
                }
                // Incluir Versão Arvore IPE
                switch (StatusIPEOrdenado) {
                    // Path: category > date > type > kind. Paths not listed in this switch, such
                    // as "AC", "ACT" or "ACTE", get no version node at all.
                    case "ACDTE":
                        // On this path every handle used below was set during this pass: year,
                        // category, category-level date, type and kind.
                        AnoIPE = nodeYearIPE.Name;
                        GrupoDocumentoIPE = nodeGrupoIPE.Name;
                        TipoDocumentoIPE = nodeTipoIPE.Name;
                        EspecieDocumentoIPE = nodeEspecieIPE.Name;
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // Version key example: kind "2023_5_31032023_3_2" + "_1" gives
                        // "2023_5_31032023_3_2_1".
                        JaAdicionado = (EspecieDocumentoIPE + ("_" + lstIPE[i].Documento.NumeroVersaoDocumento.ToString()));
                        // If the same version key already exists under the kind, this is a second
                        // filing that shares the whole path. It is then kept apart under a
                        // grouping node keyed by its DataControle.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.ContainsKey(JaAdicionado)) {
                            // For example, kind key "2023_5_31032023_3_2" and a DataControle value
                            // d give "2023_5_31032023_3_2_" followed by d.
                            DataControleIPE = (EspecieDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            // Only version 1 creates the grouping node and its version. For later
                            // versions the grouping node from their version 1 must already exist,
                            // because the lookup below casts whatever the key returns.
                            if ((lstIPE[i].Documento.NumeroVersaoDocumento == 1)) {
                                nodeAgrupadorIPE = null;
                                nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                nodeAgrupadorIPE.Text = lstIPE[i].Documento.DescricaoEspecie;
                                nodeAgrupadorIPE.ImageKey = "GRUPO";
                                nodeAgrupadorIPE.SelectedImageKey = "GRUPO";
                                nodeAgrupadorIPE.Name = DataControleIPE;
                                // The grouping node is added beside the kind node, under the type,
                                // and shows the kind's description.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.Add(nodeAgrupadorIPE);

                                // The filing's fields are copied twice: onto the version's
                                // Arvore.Documento and onto the node's own properties, such as
                                // NumeroSequencialDocumento and NumeroVersaoDocumento. Both end up
                                // holding the same values.
                                nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                                // The displayed text is "Versão " plus the number, for example
                                // "Versão 2". The Name, set further down, is the version key
                                // instead.
                                nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                                nodeVersionIPE.ImageKey = "VERSAO";
                                nodeVersionIPE.SelectedImageKey = "VERSAO";
                                nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                                nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                                nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                                nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                                nodeVersionIPE.Arvore.Documento.DescricaoEspecie = lstIPE[i].Documento.DescricaoEspecie;
                                nodeVersionIPE.Arvore.Documento.CodigoEspecie = lstIPE[i].Documento.CodigoEspecie;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                                nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                                nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                                nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                                // Every filing here shares nodeEmpresa's CodigoNorrovio, because
                                // of the filter at the top.
                                nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                                ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                // Both Documento.VersaoLiteral objects are dereferenced, the
                                // source's and the new Arvore's.
                                nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                                nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                                nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                                // The same NumeroSequencialDocumento that was passed to
                                // CarregarAssunto for this filing.
                                nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                                nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                                // The Name equals the version key. Each case's ContainsKey test
                                // searches only the node that holds versions on its path, not any
                                // grouping node.
                                nodeVersionIPE.Name = JaAdicionado;
                                // Every version node gets the document context menu.
                                // FormularioAbrir names the form opened for it.
                                nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                                if ((ListaAssunto.Count != 0)) {
                                    nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                                }
                                else {
                                    nodeVersionIPE.ToolTipText = "";
                                }
                                // Added under the grouping node just created, reached again
                                // through its key DataControleIPE.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            // The parent of the versions takes the flags of the last filing
                            // processed for it, so with this sort order the last one wins.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataControleIPE]));
                            // These three writes run for every duplicate, version 1 or not. For a
                            // later version, the grouping node comes from the lookup just above.
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                        }
                        else {
                            // First occurrence of this version key: the version goes directly
                            // under the kind.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE]));
                            // On the plain branch the flags go onto the kind node itself rather
                            // than onto a grouping node.
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            // Incluir Versão Arvore IPE
                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = lstIPE[i].Documento.DescricaoEspecie;
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = lstIPE[i].Documento.CodigoEspecie;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            if ((ListaAssunto.Count != 0)) {
                                nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                            }
                            else {
                                nodeVersionIPE.ToolTipText = "";
                            }
                            // The first filing with this version number on the path lands directly
                            // under the kind node.
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.Add(nodeVersionIPE);
                        }
                        break;
                    // Path: category > type > date > kind. This works like "ACDTE" with the type
                    // and date levels swapped.
                    case "ACTDE":
                        // On the ACTDE path the handles were set in the order type, date, kind,
                        // all during this pass.
                        AnoIPE = nodeYearIPE.Name;
                        GrupoDocumentoIPE = nodeGrupoIPE.Name;
                        TipoDocumentoIPE = nodeTipoIPE.Name;
                        EspecieDocumentoIPE = nodeEspecieIPE.Name;
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // Example: "2023_5_3_31032023_2" + "_1" gives "2023_5_3_31032023_2_1".
                        JaAdicionado = (EspecieDocumentoIPE + ("_" + lstIPE[i].Documento.NumeroVersaoDocumento.ToString()));
                        // Looked up under year, category, type, type-level date and kind, matching
                        // the order the letters record.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.ContainsKey(JaAdicionado)) {
                            // For example, kind key "2023_5_3_31032023_2" plus "_" plus the
                            // DataControle text.
                            DataControleIPE = (EspecieDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            if ((lstIPE[i].Documento.NumeroVersaoDocumento == 1)) {
                                nodeAgrupadorIPE = null;
                                nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                nodeAgrupadorIPE.Text = lstIPE[i].Documento.DescricaoEspecie;
                                nodeAgrupadorIPE.ImageKey = "GRUPO";
                                nodeAgrupadorIPE.SelectedImageKey = "GRUPO";
                                // Named with DataControleIPE so that later versions of the same
                                // filing can reach it by key.
                                nodeAgrupadorIPE.Name = DataControleIPE;
                                // The grouping node is added beside the kind, under the date node.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeAgrupadorIPE);

                                nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                                nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                                nodeVersionIPE.ImageKey = "VERSAO";
                                nodeVersionIPE.SelectedImageKey = "VERSAO";
                                nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                                nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                                nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                                nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                                nodeVersionIPE.Arvore.Documento.DescricaoEspecie = lstIPE[i].Documento.DescricaoEspecie;
                                nodeVersionIPE.Arvore.Documento.CodigoEspecie = lstIPE[i].Documento.CodigoEspecie;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                                nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                                nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                                nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                                nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                                ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                                nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                                nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                                nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                                nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                                nodeVersionIPE.Name = JaAdicionado;
                                nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                                if ((ListaAssunto.Count != 0)) {
                                    nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                                }
                                else {
                                    nodeVersionIPE.ToolTipText = "";
                                }
                                // Added under the grouping node, which now sits beside the kind
                                // under the date.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            // The grouping node takes the flags for every duplicate on this path.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[DataControleIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                        }
                        else {
                            // On the plain branch, the kind node under the type-level date takes
                            // the flags.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[EspecieDocumentoIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            // Incluir Versão Arvore IPE
                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = lstIPE[i].Documento.DescricaoEspecie;
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = lstIPE[i].Documento.CodigoEspecie;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            if ((ListaAssunto.Count != 0)) {
                                nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                            }
                            else {
                                nodeVersionIPE.ToolTipText = "";
                            }
                            // The first filing with this version number on the path is placed
                            // directly under the kind.
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.Add(nodeVersionIPE);
                        }
                        break;
                    // Path: category > type > kind > date. Here the version key hangs off the date
                    // node instead of the kind.
                    case "ACTED":
                        // On the ACTED path the handles were set in the order type, kind, date.
                        AnoIPE = nodeYearIPE.Name;
                        GrupoDocumentoIPE = nodeGrupoIPE.Name;
                        TipoDocumentoIPE = nodeTipoIPE.Name;
                        EspecieDocumentoIPE = nodeEspecieIPE.Name;
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // Example: "2023_5_3_2_31032023" + "_1" gives "2023_5_3_2_31032023_1".
                        JaAdicionado = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.NumeroVersaoDocumento.ToString()));
                        // Looked up under the kind-level date node. Versions on this path are
                        // children of the date, not of the kind.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.ContainsKey(JaAdicionado)) {
                            // The grouping key is built on the date key, for example
                            // "2023_5_3_2_31032023" plus "_" plus DataControle. The grouping node
                            // is added beside the date, under the kind.
                            DataControleIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            if ((lstIPE[i].Documento.NumeroVersaoDocumento == 1)) {
                                nodeAgrupadorIPE = null;
                                nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                // The grouping node shows the formatted date, like the date node
                                // it sits beside.
                                nodeAgrupadorIPE.Text = DataFormatadaIPE;
                                nodeAgrupadorIPE.ImageKey = "IC_DATA";
                                nodeAgrupadorIPE.SelectedImageKey = "IC_DATA";
                                nodeAgrupadorIPE.Name = DataControleIPE;
                                // Added to the kind node's collection, next to the date node that
                                // shows the same text.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.Add(nodeAgrupadorIPE);

                                nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                                nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                                nodeVersionIPE.ImageKey = "VERSAO";
                                nodeVersionIPE.SelectedImageKey = "VERSAO";
                                nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                                nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                                nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                                nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                                nodeVersionIPE.Arvore.Documento.DescricaoEspecie = lstIPE[i].Documento.DescricaoEspecie;
                                nodeVersionIPE.Arvore.Documento.CodigoEspecie = lstIPE[i].Documento.CodigoEspecie;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                                nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                                nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                                nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                                nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                                ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                                nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                                nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                                nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                                nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                                nodeVersionIPE.Name = JaAdicionado;
                                nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                                if ((ListaAssunto.Count != 0)) {
                                    nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                                }
                                else {
                                    nodeVersionIPE.ToolTipText = "";
                                }
                                // The first version of the separated filing goes under the new
                                // grouping node.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            // For later versions, this grouping node comes from this lookup by
                            // their own DataControle.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataControleIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                        }
                        else {
                            // Here the flags go onto the date node, even when the version itself
                            // is routed into an existing grouping node further down.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataDocumentoIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            // Incluir Versão Arvore IPE
                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = lstIPE[i].Documento.DescricaoEspecie;
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = lstIPE[i].Documento.CodigoEspecie;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            if ((ListaAssunto.Count != 0)) {
                                nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                            }
                            else {
                                nodeVersionIPE.ToolTipText = "";
                            }
                            // Unlike "ACDTE" and "ACTDE", a first-seen version is still routed to
                            // a grouping node if one exists for its DataControle. This keeps all
                            // versions of one filing together.
                            DataControleIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            // Se já existe um nó ao qual deva ser adicionado as versões deste documento, adiciona na rota correta
                            if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes.ContainsKey(DataControleIPE)) {
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            else {
                                // With no grouping node for this DataControle, the version goes
                                // directly under the date.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[EspecieDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeVersionIPE);
                            }
                        }
                        break;
                    // Path: category > date, with no type or kind. The version is stored with the
                    // type and kind cleared.
                    case "ACD":
                        // ACD uses only the year, category and date handles. nodeTipoIPE and
                        // nodeEspecieIPE are null on this path.
                        AnoIPE = nodeYearIPE.Name;
                        GrupoDocumentoIPE = nodeGrupoIPE.Name;
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // For example, date key "2023_5_31032023" and version 1 give
                        // "2023_5_31032023_1".
                        JaAdicionado = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.NumeroVersaoDocumento.ToString()));
                        // If the date node is missing, the DataControle values kept from an
                        // earlier filing are compared instead.
                        nodeDataControleIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE]));
                        // The string indexer returns null when no child has the key, and that is
                        // the case this test handles.
                        if ((nodeDataControleIPE != null)) {
                            // The date node's stamp is the DataControle of the filing that created
                            // it.
                            DataControleNodeIPE = nodeDataControleIPE.Arvore.Documento.DataControle;
                            // The two values are compared with != on strings, which in C# is an
                            // ordinal, case-sensitive comparison.
                            DataControleDocumentoIPE = lstIPE[i].Documento.DataControle;
                        }
                        // A filing is separated either when its version key is already taken or
                        // when its DataControle differs from the date node's stamp. The stamp is
                        // the DataControle of the first filing that created that date.
                        if (((nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.ContainsKey(JaAdicionado) == true)
                                    || (DataControleNodeIPE != DataControleDocumentoIPE))) {
                            // Inside this branch, a new version node is built only when the stamps
                            // differ.
                            if ((DataControleNodeIPE != DataControleDocumentoIPE)) {
                                // For example, "2023_5_31032023" plus "_" plus the filing's
                                // DataControle.
                                DataControleIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                                // Unlike the other paths, the grouping node here is created
                                // whenever it is missing, not only for version 1. It goes beside
                                // the date node, under the category.
                                if ((nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.ContainsKey(DataControleIPE) == false)) {
                                    nodeAgrupadorIPE = null;
                                    nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                    nodeAgrupadorIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                    nodeAgrupadorIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                    // The grouping node shows the same date text as the date node
                                    // it sits beside.
                                    nodeAgrupadorIPE.Text = DataFormatadaIPE;
                                    nodeAgrupadorIPE.ImageKey = "IC_DATA";
                                    nodeAgrupadorIPE.SelectedImageKey = "IC_DATA";
                                    nodeAgrupadorIPE.Name = DataControleIPE;
                                    // Added to the category's collection, so it appears as a
                                    // sibling of the date node and of any type nodes placed under
                                    // the category.
                                    nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.Add(nodeAgrupadorIPE);
                                }

                                nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                                nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                                nodeVersionIPE.ImageKey = "VERSAO";
                                nodeVersionIPE.SelectedImageKey = "VERSAO";
                                nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                                nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                                nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                                // Tipo and especie are blanked on the version so it carries no
                                // type or kind, matching its position in the tree.
                                nodeVersionIPE.Arvore.Documento.DescricaoTipo = "";
                                // CodigoTipo and CodigoEspecie are stored as 0, the same value
                                // that made the type and kind steps skip this filing.
                                nodeVersionIPE.Arvore.Documento.CodigoTipo = 0;
                                nodeVersionIPE.Arvore.Documento.DescricaoEspecie = "";
                                nodeVersionIPE.Arvore.Documento.CodigoEspecie = 0;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                                nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                                nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                                nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                                nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                                ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                                nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                                nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                                nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                                nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                                nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                                nodeVersionIPE.Name = JaAdicionado;
                                nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                                // Same tooltip rule as the if/else form elsewhere: the first
                                // subject's description, or an empty string when there is none.
                                nodeVersionIPE.ToolTipText = ((ListaAssunto.Count == 0) ? "" : ListaAssunto[0].DescricaoAssunto);
                                // Goes under the grouping node found or created just above, keyed
                                // by this filing's DataControle.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            // CodigoTipoDocumento and the flags go onto the grouping node keyed by
                            // DataControleIPE.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataControleIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                        }
                        else {
                            // On the plain branch the date node takes the flags.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            // Incluir Versão Arvore IPE
                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = "";
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = 0;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = "";
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = 0;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            nodeVersionIPE.ToolTipText = ((ListaAssunto.Count == 0) ? "" : ListaAssunto[0].DescricaoAssunto);
                            // The same grouping key as in the separated branch: the date key plus
                            // "_" plus DataControle.
                            DataControleIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            // Se já existe um nó ao qual deva ser adicionado as versões deste documento, adiciona na rota correta
                            if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes.ContainsKey(DataControleIPE)) {
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            else {
                                // With no such grouping node, the version goes directly under the
                                // date.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeVersionIPE);
                            }
                        }
                        break;
                    // Path: category > date > type, with no kind. The version key hangs off the
                    // type and the kind fields are cleared.
                    case "ACDT":
                        // ACDT uses year, category, category-level date and type. No kind was
                        // placed.
                        AnoIPE = nodeYearIPE.Name;
                        GrupoDocumentoIPE = nodeGrupoIPE.Name;
                        TipoDocumentoIPE = nodeTipoIPE.Name;
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // For example, type key "2023_5_31032023_3" and version 2 give
                        // "2023_5_31032023_3_2".
                        JaAdicionado = (TipoDocumentoIPE + ("_" + lstIPE[i].Documento.NumeroVersaoDocumento.ToString()));
                        // Looked up under the type node, which holds the versions on this path.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.ContainsKey(JaAdicionado)) {
                            // Every duplicate version looks up the grouping node by its own
                            // DataControle; only version 1 creates that node.
                            DataControleIPE = (TipoDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            if ((lstIPE[i].Documento.NumeroVersaoDocumento == 1)) {
                                nodeAgrupadorIPE = null;
                                nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                // The grouping node shows the type description and sits beside the
                                // type, under the date.
                                nodeAgrupadorIPE.Text = lstIPE[i].Documento.DescricaoTipo;
                                nodeAgrupadorIPE.ImageKey = "GRUPO";
                                nodeAgrupadorIPE.SelectedImageKey = "GRUPO";
                                nodeAgrupadorIPE.Name = DataControleIPE;
                                // Added to the date node's collection, beside the type node.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeAgrupadorIPE);

                                nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                                nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                                nodeVersionIPE.ImageKey = "VERSAO";
                                nodeVersionIPE.SelectedImageKey = "VERSAO";
                                nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                                nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                                nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                                nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                                nodeVersionIPE.Arvore.Documento.DescricaoEspecie = "";
                                // The kind fields are stored as 0 and empty, matching the
                                // CodigoEspecie of 0 that kept "E" off this path.
                                nodeVersionIPE.Arvore.Documento.CodigoEspecie = 0;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                                nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                                nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                                nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                                nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                                ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                                nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                                nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                                nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                                nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                                nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                                nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                                nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                                nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                                nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                                nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                                nodeVersionIPE.Name = JaAdicionado;
                                nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                                if ((ListaAssunto.Count != 0)) {
                                    nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                                }
                                else {
                                    nodeVersionIPE.ToolTipText = "";
                                }
                                // Version 1 of the separated filing goes under its new grouping
                                // node.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            // For later versions, the grouping node comes from this lookup by
                            // their own DataControle.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[DataControleIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                        }
                        else {
                            // On the plain branch the type node takes the flags.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            // Incluir Versão Arvore IPE
                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = "";
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = 0;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            if ((ListaAssunto.Count != 0)) {
                                nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                            }
                            else {
                                nodeVersionIPE.ToolTipText = "";
                            }
                            // Unlike the ACTED, ACD and ACTD cases, the plain branch here adds the
                            // version under the type without looking for a grouping node first.
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.Add(nodeVersionIPE);
                        }
                        break;
                    // Path: category > type > date, with no kind.
                    case "ACTD":
                        // ACTD uses year, category, type and type-level date. No kind was placed.
                        AnoIPE = nodeYearIPE.Name;
                        GrupoDocumentoIPE = nodeGrupoIPE.Name;
                        TipoDocumentoIPE = nodeTipoIPE.Name;
                        DataDocumentoIPE = nodeDataIPE.Name;
                        // For example, date key "2023_5_3_31032023" and version 1 give
                        // "2023_5_3_31032023_1".
                        JaAdicionado = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.NumeroVersaoDocumento.ToString()));
                        // Looked up under the type-level date node, where the versions on this
                        // path live.
                        if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.ContainsKey(JaAdicionado)) {
                            // The grouping key is built on the date key, and the grouping node
                            // sits beside that date, under the type.
                            DataControleIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            // Here only the grouping node depends on version 1. The version node
                            // below is added for every duplicate version, into the grouping node
                            // keyed by its DataControle.
                            if ((lstIPE[i].Documento.NumeroVersaoDocumento == 1)) {
                                nodeAgrupadorIPE = null;
                                nodeAgrupadorIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                                nodeAgrupadorIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Ano;
                                // The grouping node shows the same date text as the date node
                                // beside it.
                                nodeAgrupadorIPE.Text = DataFormatadaIPE;
                                nodeAgrupadorIPE.ImageKey = "IC_DATA";
                                nodeAgrupadorIPE.SelectedImageKey = "IC_DATA";
                                nodeAgrupadorIPE.Name = DataControleIPE;
                                // Added to the type node's collection.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.Add(nodeAgrupadorIPE);
                            }

                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = "";
                            // The kind fields are stored as empty and 0, because this path has no
                            // kind level.
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = 0;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            if ((ListaAssunto.Count != 0)) {
                                nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                            }
                            else {
                                nodeVersionIPE.ToolTipText = "";
                            }
                            // Added under the grouping node keyed by this filing's DataControle,
                            // whether version 1 created it on this pass or earlier.
                            nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);

                            // The grouping node takes the flags.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataControleIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                        }
                        else {
                            // On the plain branch, the type-level date node takes the flags.
                            nodeAtualizarIPE = ((Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo)(nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE]));
                            nodeAtualizarIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeAtualizarIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeAtualizarIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE = new Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.Arvore = new Torvazo.Formularios.Entidades.ArvoreGrupoQuadroCampoSubCampo();
                            nodeVersionIPE.TipoItem = Torvazo.Formularios.Apresentacao.Controles.TreeNodeGrupoQuadroCampoSubCampo.Tipo.Versao;
                            nodeVersionIPE.Text = ("Versão " + lstIPE[i].Documento.NumeroVersaoDocumento.ToString());
                            nodeVersionIPE.ImageKey = "VERSAO";
                            nodeVersionIPE.SelectedImageKey = "VERSAO";
                            nodeVersionIPE.Arvore.Documento.Ano = lstIPE[i].Documento.Ano;
                            nodeVersionIPE.Arvore.Documento.DescricaoCategoria = lstIPE[i].Documento.DescricaoCategoria;
                            nodeVersionIPE.Arvore.Documento.CodigoCategoria = lstIPE[i].Documento.CodigoCategoria;
                            nodeVersionIPE.Arvore.Documento.DescricaoTipo = lstIPE[i].Documento.DescricaoTipo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipo = lstIPE[i].Documento.CodigoTipo;
                            nodeVersionIPE.Arvore.Documento.DescricaoEspecie = "";
                            nodeVersionIPE.Arvore.Documento.CodigoEspecie = 0;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.Arvore.Documento.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.Arvore.Documento.TipoFormatoData = lstIPE[i].Documento.TipoFormatoData;
                            nodeVersionIPE.Arvore.Documento.FlagMutiApre = lstIPE[i].Documento.FlagMutiApre;
                            nodeVersionIPE.Arvore.Documento.FlagNovaVersao = lstIPE[i].Documento.FlagNovaVersao;
                            nodeVersionIPE.Arvore.Documento.ProtocoloEntrega = lstIPE[i].Documento.ProtocoloEntrega;
                            nodeVersionIPE.CodigoNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).CodigoNorrovio;
                            ((Torvazo.Formularios.Entidades.RegistroNorrovio)(nodeVersionIPE.Arvore.CompanhiaAberta)).NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.Arvore.Documento.VersaoLiteral.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.Arvore.Documento.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.Arvore.Documento.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.Arvore.Documento.CodigoClassificacao = lstIPE[i].Documento.CodigoClassificacao;
                            nodeVersionIPE.Arvore.Documento.DataControle = lstIPE[i].Documento.DataControle;
                            nodeVersionIPE.Arvore.Documento.StatusInformacoesAssociacao = lstIPE[i].Documento.StatusInformacoesAssociacao;
                            nodeVersionIPE.NumeroSequencialDocumento = lstIPE[i].Documento.NumeroSequencialDocumento;
                            nodeVersionIPE.NumeroSequencialRegistroNorrovio = ((Torvazo.Formularios.Entidades.RegistroNorrovio)(lstIPE[i].CompanhiaAberta)).NumeroSequencialRegistroNorrovio;
                            nodeVersionIPE.NumeroVersaoDocumento = lstIPE[i].Documento.NumeroVersaoDocumento;
                            nodeVersionIPE.NumeroVersaoLiteral = lstIPE[i].Documento.VersaoLiteral.NumeroVersaoLiteral;
                            nodeVersionIPE.NumeroVersaoGrupoQuadroCampo = lstIPE[i].Documento.NumeroVersaoGrupoQuadroCampo;
                            nodeVersionIPE.CodigoTipoDocumento = lstIPE[i].Documento.CodigoTipoDocumento;
                            nodeVersionIPE.DataReferenciaDocumento = lstIPE[i].Documento.DataReferenciaDocumento;
                            nodeVersionIPE.FormularioAbrir = "FormularioInformacoesPeriodicasEventuais";
                            nodeVersionIPE.Name = JaAdicionado;
                            nodeVersionIPE.ContextMenuStrip = mnuContextDocumentoTreeView;
                            if ((ListaAssunto.Count != 0)) {
                                nodeVersionIPE.ToolTipText = ListaAssunto[0].DescricaoAssunto;
                            }
                            else {
                                nodeVersionIPE.ToolTipText = "";
                            }
                            // An existing grouping node for this DataControle takes precedence
                            // over the date node, so that later versions join their version 1.
                            DataControleIPE = (DataDocumentoIPE + ("_" + lstIPE[i].Documento.DataControle));
                            // Se já existe um nó ao qual deva ser adicionado as versões deste documento, adiciona na rota correta
                            if (nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes.ContainsKey(DataControleIPE)) {
                                // Later versions whose version 1 was separated join it here.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataControleIPE].Nodes.Add(nodeVersionIPE);
                            }
                            else {
                                // Otherwise the version goes directly under the date.
                                nodeIPE.Nodes[AnoIPE].Nodes[GrupoDocumentoIPE].Nodes[TipoDocumentoIPE].Nodes[DataDocumentoIPE].Nodes.Add(nodeVersionIPE);
                            }
                        }
                        break;
                }
            }
            // Para processar os nodes corretamente na Arvore
            foreach (System.Windows.Forms.TreeNode nodeTemp in nodeIPE.Nodes) {
                NodeIPE.Nodes.Add(nodeTemp);
            }
            // The same NodeIPE reference that the caller passed in is returned, now with the year
            // nodes added in the order they were created.
            return NodeIPE;
        }
    }
}
