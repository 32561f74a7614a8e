/*
 * Builds the document navigation tree from a flat list of rows, where each row pairs a company
 * with one document version. The list is walked once, and each row is compared with the one before
 * it to decide whether a new company, document type, reference date or version begins. The nodes
 * for the groups still open are held in local variables. Each one is attached to its parent only
 * when a later row, or the extra pass after the last row, ends that group. Each company node gets
 * a new-form entry, an optional periodic-and-eventual group from PreencherTreeViewIPE, and a
 * "Formulários Padronizados" group that holds its types, dates and versions. The root TreeNode is
 * returned with one company node for each run of rows that share a company.
 */
#region

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// <para>Nome: PreencherTreeView</para>
        /// <para>Finalidade: Cria os nodes da árvore de documentos</para>
        /// </summary>
        private TreeNode PreencherTreeView(List<ArvoreGrupoQuadroCampoSubCampo>
            listArvoreGrupoQuadroCampoSubCampo)
        {
            // criando variáveis do tipo TreeNodeGrupoQuadroCampoSubCampo
            TreeNode tnGeral = new TreeNode();
            // Holds the "Formulários Padronizados" group node built while a document type is being
            // closed. A fresh node is assigned to it before each use, so a node built for one
            // company is never reused for another.
            TreeNodeGrupoQuadroCampoSubCampo tnTipoDocumentoENET =
                new TreeNodeGrupoQuadroCampoSubCampo();
            // The company node being filled. It joins the root only when the company closes, so
            // its new-form entry, periodic group and type groups are added while it is still
            // outside the tree.
            TreeNodeGrupoQuadroCampoSubCampo tnEmpresa =
                new TreeNodeGrupoQuadroCampoSubCampo();
            // The open document type node. Its dates are added to it as they close, and the type
            // node itself goes into the company's ENET group only when the type, the company or
            // the list ends.
            TreeNodeGrupoQuadroCampoSubCampo tnTipoDocumento =
                new TreeNodeGrupoQuadroCampoSubCampo();
            // The open reference-date node. It receives its versions and any new-version entry
            // before it is added to the type node.
            TreeNodeGrupoQuadroCampoSubCampo tnDataReferencia =
                new TreeNodeGrupoQuadroCampoSubCampo();
            // The open version node. Only one version is held at a time, and the previous one is
            // attached to the date node as soon as a row with a different version arrives.
            TreeNodeGrupoQuadroCampoSubCampo tnVersoes =
                new TreeNodeGrupoQuadroCampoSubCampo();

            // variáveis que vão armazenar durante o loop
            // os código da respectiva linha
            int codigoTipoDocumentoOld = 0;
            // Starts at 0, so a first row with a nonzero registration number counts as a company
            // change and opens the first company. Groups are found only by comparing each row with
            // the one before it. The list must therefore already be ordered by company, type, date
            // and version, or the same group shows up as two separate nodes.
            int numeroSequencialRegistroNorrovioOld = 0;
            // Compared only when the company and type match the previous row and the reference
            // date matches the one held in dataReferenciaOld. A different number there opens a new
            // version node.
            int numeroVersaoDocumentoOld = 0;

            // Name of the current company. It is copied onto every node built for that company and
            // is replaced only after the previous company has been closed.
            string denominacaoize = string.Empty;
            // Code of the current company. The closing code reads it before a company change
            // overwrites it, so the new-version entry built as a company closes still carries that
            // company's code.
            string norrovioOld = string.Empty;

            // Reset each time a company or type opens, so the date comparison only runs between
            // rows of the same company and type.
            DateTime dataReferenciaOld = DateTime.MinValue;

            // Set when a company opens and never cleared afterwards, so every later company
            // change, and the pass after the last row, closes the groups still open.
            bool temTipoDocumento = false;
            // Cleared and set again within the same company-change pass. It therefore reads false
            // only before the first company has been opened.
            bool temEmpresa = false;
            // Like temEmpresa, this is cleared and set again in the same pass that opens a
            // company, so it stays true once a date has been opened.
            bool temDataReferencia = false;
            // Never cleared. Together with the three flags above, this means every close after the
            // first company finds all four flags set.
            bool temVersoes = false;

            // Null until the first pass ends. Every read of it sits inside a close, and a close
            // needs a group opened by an earlier row, so by then it holds a document.
            Documento documentoOld = null;

            // The loop runs one step past the last index on purpose. When i equals Count there is
            // no row to read, and that extra step only closes and attaches the nodes still open
            // for the last company.
            for (int i = 0; i <= listArvoreGrupoQuadroCampoSubCampo.Count; i++)
            {
                // A default instance that the current list item replaces before any of its members
                // are read. On the pass after the last row it is never read.
                var arvoreGrupoQuadroCampoSubCampo =
                    new ArvoreGrupoQuadroCampoSubCampo();

                // With an empty list nothing is built and the method returns a root with no
                // children. The check sits inside the loop, so the i == Count pass, which would
                // otherwise run with i == 0, never happens.
                if (listArvoreGrupoQuadroCampoSubCampo.Count == 0)
                {
                    break;
                }

                // fechar ultimo nó
                if (i == listArvoreGrupoQuadroCampoSubCampo.Count &&
                    temTipoDocumento && i != 0)
                {
                    // This is the closing pass. It mirrors the "company changed" block below and
                    // must attach nodes in the same order: version into date, date into type, type
                    // into the ENET group, and company into the root.
                    if (temTipoDocumento)
                    {
                        // temEmpresa is true here once a company has been opened, so the last type
                        // closes into that company.
                        if (temEmpresa)
                        {
                            // FISE types never get their date and version nodes attached under the
                            // type, and they get no "Formulários Padronizados" group node either.
                            // For FISE only the company node reaches the root.
                            if (tnTipoDocumento.CodigoTipoDocumento !=
                                ((int)TipoDocumento.FISE))
                            {
                                // The date still open for the last type is attached here. Earlier
                                // dates of that type were attached when a later date replaced
                                // them.
                                if (temDataReferencia)
                                {
                                    // nó de dataReferencia
                                    if (temVersoes)
                                    {
                                        // The last open version node is attached only now.
                                        // Versions are built while rows are read but stay detached
                                        // until a later row shows that their group has ended.
                                        tnDataReferencia.Nodes.Add(
                                            tnVersoes);

                                        // The "new version" entry is offered only when the
                                        // previous row's document has a delivery protocol. A
                                        // document that was never sent gets no extra entry.
                                        if (
                                            !string.IsNullOrEmpty(
                                                documentoOld
                                                    .ProtocoloEntrega))
                                        {
                                            // This entry stands for a version that does not exist
                                            // yet. Its document sequence number and version number
                                            // are both set to 0, so the screen that opens it can
                                            // tell it apart from a saved version.
                                            var
                                                tnNovoDocumentoVersao =
                                                    new
                                                        TreeNodeGrupoQuadroCampoSubCampo
                                                        ();

                                            // The label comes from the translated literal keyed
                                            // NOVA_VERSAO, while saved versions use the fixed text
                                            // "Versão " followed by their number.
                                            var textoNodeNovaVersao =
                                                LiteralTraduzida(
                                                    "NOVA_VERSAO")
                                                    .DescricaoLiteral;

                                            tnNovoDocumentoVersao
                                                    .TipoItem =
                                                TreeNodeGrupoQuadroCampoSubCampo
                                                    .Tipo.Versao;

                                            tnNovoDocumentoVersao.Text
                                                = textoNodeNovaVersao;
                                            // ImageKey and SelectedImageKey name images in the
                                            // TreeView's ImageList. Both get the same key, so the
                                            // icon stays the same when the node is selected.
                                            tnNovoDocumentoVersao
                                                    .ImageKey =
                                                "VERSAO";
                                            tnNovoDocumentoVersao
                                                    .SelectedImageKey
                                                = "VERSAO";

                                            // Identity values come from documentoOld, the last
                                            // document seen. On the closing pass that is the final
                                            // row of the list.
                                            tnNovoDocumentoVersao
                                                    .NumeroSequencialRegistroNorrovio
                                                =
                                                documentoOld.
                                                    CompanhiaAberta.
                                                    NumeroSequencialRegistroNorrovio;
                                            // norrovioOld still holds the last company's code
                                            // here, because this pass runs after every row has
                                            // been read.
                                            tnNovoDocumentoVersao
                                                    .CodigoNorrovio = norrovioOld;

                                            tnNovoDocumentoVersao
                                                    .NumeroSequencialDocumento
                                                = 0;

                                            // The classification code is copied unchanged. Only
                                            // CodigoTipoDocumento, set below, depends on the FISE
                                            // rule.
                                            tnNovoDocumentoVersao
                                                    .CodigoClassificacao
                                                =
                                                documentoOld
                                                    .CodigoClassificacao;

                                            // The node's type code is the classification code when
                                            // the two differ, except for FISE, which keeps its own
                                            // type code. The same rule is repeated on every node
                                            // built here, so a screen opened from any level sees
                                            // one consistent code.
                                            if (
                                                documentoOld
                                                    .CodigoClassificacao !=
                                                documentoOld
                                                    .CodigoTipoDocumento &&
                                                documentoOld
                                                    .CodigoTipoDocumento !=
                                                ((int)TipoDocumento.FISE)
                                                )
                                            {
                                                // Example: a document with type code 3 and
                                                // classification 7 gives an entry with type code 7,
                                                // while one with both codes equal to 3 keeps 3.
                                                tnNovoDocumentoVersao
                                                        .
                                                        CodigoTipoDocumento =
                                                    documentoOld
                                                        .
                                                        CodigoClassificacao;
                                            }
                                            else
                                            {
                                                tnNovoDocumentoVersao
                                                        .
                                                        CodigoTipoDocumento =
                                                    documentoOld
                                                        .
                                                        CodigoTipoDocumento;
                                            }

                                            tnNovoDocumentoVersao
                                                    .
                                                    NumeroVersaoDocumento
                                                = 0;
                                            // The entry takes the reference date of the last
                                            // document, which is the date of the group being
                                            // closed.
                                            tnNovoDocumentoVersao
                                                    .
                                                    DataReferenciaDocumento
                                                =
                                                documentoOld
                                                    .
                                                    DataReferenciaDocumento;
                                            // The literal and group-field version numbers come
                                            // from the last document, so the entry carries the
                                            // same values as the version it follows.
                                            tnNovoDocumentoVersao
                                                    .
                                                    NumeroVersaoLiteral
                                                =
                                                documentoOld.
                                                VersaoLiteral.
                                                    NumeroVersaoLiteral;
                                            tnNovoDocumentoVersao
                                                    .
                                                    NumeroVersaoGrupoQuadroCampo
                                                =
                                                documentoOld
                                                    .
                                                    NumeroVersaoGrupoQuadroCampo;
                                            tnNovoDocumentoVersao
                                                    .DenominacaoComercial =
                                                documentoOld
                                                    .CompanhiaAberta
                                                    .
                                                    NomeRazaoSocialCompanhiaAberta;

                                            // The source document number travels after a "|" in
                                            // FormularioAbrir. Example: a source document numbered
                                            // 4521 gives "FormularioDocumento|4521". Whatever
                                            // parses this value depends on that separator.
                                            tnNovoDocumentoVersao
                                                    .
                                                    FormularioAbrir =
                                                "FormularioDocumento" +
                                                "|" +
                                                documentoOld
                                                    .
                                                    NumeroSequencialDocumento
                                                    .ToString();

                                            // The entry shares the context menu that saved version
                                            // nodes use.
                                            tnNovoDocumentoVersao
                                                    .ContextMenuStrip =
                                                mnuContextDocumentoTreeView;

                                            // Added after the version that was just attached, so
                                            // the entry is the last child of this date node.
                                            tnDataReferencia.Nodes.Add(
                                                tnNovoDocumentoVersao);
                                        }
                                    }

                                    // Dates join their type in the order their groups close, which
                                    // is the order of the rows.
                                    tnTipoDocumento.Nodes.Add(
                                        tnDataReferencia);
                                }

                                // TipoDocumentoENET
                                tnTipoDocumentoENET = new
                                    TreeNodeGrupoQuadroCampoSubCampo();

                                // The group node carries the Empresa item type, not TipoDocumento,
                                // even though it groups document types.
                                tnTipoDocumentoENET.TipoItem =
                                    TreeNodeGrupoQuadroCampoSubCampo
                                        .Tipo.Empresa;

                                // This group title is fixed Portuguese text. Unlike the
                                // new-version label, it is not looked up through LiteralTraduzida.
                                tnTipoDocumentoENET.Text =
                                    "Formulários Padronizados";
                                tnTipoDocumentoENET.ImageKey =
                                    "IC_TIPO_DOCUMENTO";
                                tnTipoDocumentoENET.SelectedImageKey =
                                    "IC_TIPO_DOCUMENTO";

                                // The "ENET" name is the key that keeps one "Formulários
                                // Padronizados" group per company. Later types are added under the
                                // existing group instead of creating a second one.
                                tnTipoDocumentoENET.Name = "ENET";
                                // A new ENET node is built each time, but it is attached only when
                                // the company has none yet. Otherwise it is left unused and the
                                // type goes under the existing group.
                                if (!tnEmpresa.Nodes.ContainsKey("ENET"))
                                {
                                    // For the first non-FISE type of a company to close, the type
                                    // goes into the new group before the group joins the company.
                                    tnTipoDocumentoENET.Nodes.Add(
                                        tnTipoDocumento);

                                    // The group is added after the company's new-form entry and
                                    // its optional periodic and eventual group, which were both
                                    // added when the company opened.
                                    tnEmpresa.Nodes.Add(
                                        tnTipoDocumentoENET);
                                }
                                else
                                {
                                    // The string indexer returns the child whose Name is "ENET",
                                    // so every later type of the company is appended to that same
                                    // group in the order the types close.
                                    tnEmpresa.Nodes["ENET"].Nodes.Add(
                                        tnTipoDocumento);
                                }

                                //ENET fim
                            }
                        }

                        // The company is added to the root even when it has no document type
                        // children, for example when its only type is FISE.
                        tnGeral.Nodes.Add(tnEmpresa);
                    }

                    // This break ends the extra pass before the indexer below would read past the
                    // end of the list.
                    break;
                }

                // Each row takes exactly one of the three branches below: a company change, a type
                // change, or the same company and type. Example with rows A(t1,D1,v1),
                // A(t1,D1,v2), A(t1,D2,v1), B(t2,D3,v1). Row 0 opens A, t1, D1 and v1. Row 1
                // attaches v1 to D1 and opens v2. Row 2 attaches v2 to D1, then D1 to t1, and
                // opens D2 and v1. Row 3 attaches v1 to D2, D2 to t1, t1 into A's ENET group and A
                // to the root, then opens B. The last pass closes B the same way.
                arvoreGrupoQuadroCampoSubCampo =
                    listArvoreGrupoQuadroCampoSubCampo[i];

                // This writes into the caller's list item. It copies the row's company onto its
                // document, because documentoOld.CompanhiaAberta is read later for the "new
                // version" entry and would otherwise be whatever the document held before.
                arvoreGrupoQuadroCampoSubCampo.Documento.CompanhiaAberta =
                    arvoreGrupoQuadroCampoSubCampo.CompanhiaAberta;

                if (i > 0)
                {
                    // documentoOld is also reassigned at the end of each pass. Both assignments
                    // give the document of the row before the current one while this pass runs.
                    documentoOld =
                        listArvoreGrupoQuadroCampoSubCampo[i - 1].Documento;
                }

                // verifica se empresa (norrovio) mudou
                if (numeroSequencialRegistroNorrovioOld !=
                    arvoreGrupoQuadroCampoSubCampo.CompanhiaAberta.
                        NumeroSequencialRegistroNorrovio)
                {
                    // nova empresa
                    // fecha os anteriores

                    if (temTipoDocumento)
                    {
                        // temEmpresa is false only on the very first row. After that it is set
                        // back to true once each new company is built.
                        if (temEmpresa)
                        {
                            // FISE types skip attaching dates and the ENET group here too.
                            if (tnTipoDocumento.CodigoTipoDocumento !=
                                ((int)TipoDocumento.FISE))
                            {
                                // At a company change, the last date of the previous company's
                                // last type is still open, and it is attached here.
                                if (temDataReferencia)
                                {
                                    // nó de dataReferencia
                                    if (temVersoes)
                                    {
                                        // The previous company's final version joins its date
                                        // before the date joins its type.
                                        tnDataReferencia.Nodes.Add(
                                            tnVersoes);

                                        // Only a document that has already been sent gets a "new
                                        // version" entry.
                                        if (
                                            !string.IsNullOrEmpty(
                                                documentoOld
                                                    .ProtocoloEntrega))
                                        {
                                            // The entry has sequence number 0 and version 0 so it
                                            // reads as a version that has not been created yet.
                                            var
                                                tnNovoDocumentoVersao =
                                                    new
                                                        TreeNodeGrupoQuadroCampoSubCampo
                                                        ();

                                            var textoNodeNovaVersao =
                                                LiteralTraduzida(
                                                    "NOVA_VERSAO")
                                                    .DescricaoLiteral;

                                            tnNovoDocumentoVersao
                                                    .TipoItem =
                                                TreeNodeGrupoQuadroCampoSubCampo
                                                    .Tipo.Versao;

                                            tnNovoDocumentoVersao.Text
                                                = textoNodeNovaVersao;
                                            tnNovoDocumentoVersao
                                                    .ImageKey =
                                                "VERSAO";
                                            tnNovoDocumentoVersao
                                                    .SelectedImageKey
                                                = "VERSAO";

                                            // documentoOld is the previous row's document, which
                                            // belongs to the company being closed, so the entry
                                            // gets that company's registration number.
                                            tnNovoDocumentoVersao
                                                    .NumeroSequencialRegistroNorrovio
                                                =
                                                documentoOld.
                                                    CompanhiaAberta.
                                                    NumeroSequencialRegistroNorrovio;
                                            // norrovioOld is updated only further down this
                                            // branch, so here it still holds the closing company's
                                            // code.
                                            tnNovoDocumentoVersao
                                                    .CodigoNorrovio = norrovioOld;

                                            tnNovoDocumentoVersao
                                                    .NumeroSequencialDocumento
                                                = 0;

                                            tnNovoDocumentoVersao
                                                    .CodigoClassificacao
                                                =
                                                documentoOld
                                                    .CodigoClassificacao;

                                            // Same type-code rule: use the classification code
                                            // unless the two codes match or the type is FISE.
                                            if (
                                                documentoOld
                                                    .CodigoClassificacao !=
                                                documentoOld
                                                    .CodigoTipoDocumento &&
                                                documentoOld
                                                    .CodigoTipoDocumento !=
                                                ((int)TipoDocumento.FISE)
                                                )
                                            {
                                                tnNovoDocumentoVersao
                                                        .
                                                        CodigoTipoDocumento =
                                                    documentoOld
                                                        .
                                                        CodigoClassificacao;
                                            }
                                            else
                                            {
                                                tnNovoDocumentoVersao
                                                        .
                                                        CodigoTipoDocumento =
                                                    documentoOld
                                                        .
                                                        CodigoTipoDocumento;
                                            }

                                            tnNovoDocumentoVersao
                                                    .
                                                    NumeroVersaoDocumento
                                                = 0;
                                            // The entry takes the previous row's reference date,
                                            // which is the date node it is placed under.
                                            tnNovoDocumentoVersao
                                                    .
                                                    DataReferenciaDocumento
                                                =
                                                documentoOld
                                                    .
                                                    DataReferenciaDocumento;
                                            tnNovoDocumentoVersao
                                                    .
                                                    NumeroVersaoLiteral
                                                =
                                                documentoOld.
                                                VersaoLiteral.
                                                    NumeroVersaoLiteral;
                                            tnNovoDocumentoVersao
                                                    .
                                                    NumeroVersaoGrupoQuadroCampo
                                                =
                                                documentoOld
                                                    .
                                                    NumeroVersaoGrupoQuadroCampo;
                                            // The name is read from the previous document's
                                            // company rather than from denominacaoize. At this
                                            // point both refer to the company being closed.
                                            tnNovoDocumentoVersao
                                                    .DenominacaoComercial =
                                                documentoOld
                                                    .CompanhiaAberta
                                                    .
                                                    NomeRazaoSocialCompanhiaAberta;

                                            // The previous document's sequence number goes after
                                            // "|" in FormularioAbrir so a new version can be
                                            // started from that document.
                                            tnNovoDocumentoVersao
                                                    .
                                                    FormularioAbrir =
                                                "FormularioDocumento" +
                                                "|" +
                                                documentoOld
                                                    .
                                                    NumeroSequencialDocumento
                                                    .ToString();

                                            tnNovoDocumentoVersao
                                                    .ContextMenuStrip =
                                                mnuContextDocumentoTreeView;

                                            // The entry becomes the last child of the previous
                                            // company's final date.
                                            tnDataReferencia.Nodes.Add(
                                                tnNovoDocumentoVersao);
                                        }
                                    }

                                    // The final date of the previous company's last type joins
                                    // that type here.
                                    tnTipoDocumento.Nodes.Add(
                                        tnDataReferencia);
                                }

                                // TipoDocumentoENET
                                tnTipoDocumentoENET = new
                                    TreeNodeGrupoQuadroCampoSubCampo();

                                tnTipoDocumentoENET.TipoItem =
                                    TreeNodeGrupoQuadroCampoSubCampo
                                        .Tipo.Empresa;

                                tnTipoDocumentoENET.Text =
                                    "Formulários Padronizados";
                                tnTipoDocumentoENET.ImageKey =
                                    "IC_TIPO_DOCUMENTO";
                                tnTipoDocumentoENET.SelectedImageKey =
                                    "IC_TIPO_DOCUMENTO";

                                tnTipoDocumentoENET.Name = "ENET";
                                // Keep a single "Formulários Padronizados" group per company,
                                // found through the "ENET" key.
                                if (!tnEmpresa.Nodes.ContainsKey("ENET"))
                                {
                                    // tnEmpresa still refers to the previous company at this
                                    // point. It is replaced only after this close has finished, so
                                    // the type lands in the right company.
                                    tnTipoDocumentoENET.Nodes.Add(
                                        tnTipoDocumento);

                                    tnEmpresa.Nodes.Add(
                                        tnTipoDocumentoENET);
                                }
                                else
                                {
                                    tnEmpresa.Nodes["ENET"].Nodes.Add(
                                        tnTipoDocumento);
                                }

                                //ENET fim
                            }
                        }

                        // The previous company is added to the root here, even if nothing else was
                        // attached to it.
                        tnGeral.Nodes.Add(tnEmpresa);
                    }

                    //------------

                    temTipoDocumento = true;
                    // temEmpresa stays false while the new company node is being built and becomes
                    // true once it is complete.
                    temEmpresa = false;
                    // Clearing this flag skips nothing, because the new date node is built and the
                    // flag set again further down this same pass.
                    temDataReferencia = false;

                    // These values are copied onto every descendant node, so each node can open
                    // its screen without walking up the tree to its company.
                    denominacaoize =
                        arvoreGrupoQuadroCampoSubCampo.CompanhiaAberta.
                            NomeRazaoSocialCompanhiaAberta;
                    // These values are overwritten only after the previous company has been closed
                    // above, because the closing code reads them for that company's nodes. Moving
                    // these assignments above the close would stamp the new company's identity
                    // onto the old company's entries.
                    numeroSequencialRegistroNorrovioOld =
                        arvoreGrupoQuadroCampoSubCampo.CompanhiaAberta.
                            NumeroSequencialRegistroNorrovio;
                    norrovioOld =
                        arvoreGrupoQuadroCampoSubCampo.CompanhiaAberta.
                            CodigoNorrovio;

                    // The company's own children come first: a "new form" entry, then the optional
                    // periodic and eventual group. Document type groups are appended after them on
                    // later passes.
                    tnEmpresa = new TreeNodeGrupoQuadroCampoSubCampo();
                    tnEmpresa.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo.Tipo.Empresa;

                    // Example: the code "01234" and the name "ACME SA" give the text "01234   ACME
                    // SA", with three spaces between them.
                    tnEmpresa.Text =
                        arvoreGrupoQuadroCampoSubCampo.CompanhiaAberta.
                            CodigoNorrovio
                        + "   " + denominacaoize;

                    tnEmpresa.ImageKey = "EMPRESAFECHADA";
                    tnEmpresa.SelectedImageKey = "EMPRESAFECHADA";

                    tnEmpresa.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnEmpresa.CodigoNorrovio = norrovioOld;

                    tnEmpresa.DenominacaoComercial = denominacaoize;

                    tnEmpresa.FormularioAbrir =
                        "FormularioCompanhia";

                    // Every company gets an entry for starting a new periodic or eventual filing,
                    // whatever documents it already has.
                    var novoFormulario =
                        new TreeNodeGrupoQuadroCampoSubCampo();

                    // This is the only node in this method that gets the NovoDocumento item type.
                    novoFormulario.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo
                            .Tipo.NovoDocumento;

                    novoFormulario.Text =
                        LiteralTraduzida("NOVO_FORMULARIO")
                            .DescricaoLiteral;

                    novoFormulario.ImageKey =
                        "IC_NOVO_DOCUMENTO";
                    novoFormulario.SelectedImageKey =
                        "IC_NOVO_DOCUMENTO";
                    novoFormulario.FormularioAbrir =
                        "FormularioInformacoesPeriodicasEventuais";
                    // The entry carries only company identifiers. No document, type, date or
                    // version numbers are set on it.
                    novoFormulario.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;
                    novoFormulario.CodigoNorrovio = norrovioOld;
                    // The light blue colour sets this action entry apart from the nodes for
                    // existing documents.
                    novoFormulario.ForeColor =
                        Color.FromArgb(0x00, 0xb2, 0xea);
                    novoFormulario.DenominacaoComercial = denominacaoize;

                    tnEmpresa.Nodes.Add(novoFormulario);

                    // The periodic and eventual group is built only for companies flagged TemIPE.
                    if (arvoreGrupoQuadroCampoSubCampo.
                            CompanhiaAberta.TemIPE)
                    {
                        var tnTipoDocumentoNovoIPE =
                            new TreeNodeGrupoQuadroCampoSubCampo();

                        tnTipoDocumentoNovoIPE.TipoItem =
                            TreeNodeGrupoQuadroCampoSubCampo
                                .Tipo.TipoDocumento;

                        // The group title is fixed Portuguese text, not a translated literal.
                        tnTipoDocumentoNovoIPE.Text =
                            "Informações Periódicas e Eventuais";

                        tnTipoDocumentoNovoIPE.ImageKey =
                            "IC_TIPO_DOCUMENTO";

                        tnTipoDocumentoNovoIPE.SelectedImageKey =
                            "IC_TIPO_DOCUMENTO";

                        tnTipoDocumentoNovoIPE.NumeroSequencialRegistroNorrovio =
                            numeroSequencialRegistroNorrovioOld;
                        tnTipoDocumentoNovoIPE.DenominacaoComercial =
                            denominacaoize;
                        tnTipoDocumentoNovoIPE.CodigoNorrovio =
                            norrovioOld;
                        // Type code 0 marks this group as having no single document type.
                        tnTipoDocumentoNovoIPE.CodigoTipoDocumento =
                            0;

                        // PreencherTreeViewIPE receives the whole list and the company node. The
                        // node it returns replaces the one built above.
                        tnTipoDocumentoNovoIPE =
                            PreencherTreeViewIPE(
                                tnTipoDocumentoNovoIPE,
                                tnEmpresa,
                                listArvoreGrupoQuadroCampoSubCampo);

                        // An empty group is left out, so a flagged company with nothing to show
                        // gets no periodic and eventual node.
                        if (tnTipoDocumentoNovoIPE.Nodes.Count > 0)
                        {
                            // The group goes after the new-form entry and before the ENET group,
                            // because the ENET group is added only later, when a type closes.
                            tnEmpresa.Nodes.Add(tnTipoDocumentoNovoIPE);
                        }
                    }

                    // The company is marked as open before its first type is built, so the later
                    // close of that type attaches into this company.
                    temEmpresa = true;

                    //if novo tipo documento
                    codigoTipoDocumentoOld =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento;

                    // The type description is used both as the node text and as the node Name.
                    var tipoDocumentoOld =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DescricaoTipoDocumento;

                    // The new company's first type opens in the same pass as the company. Its node
                    // is filled now but stays detached until the type closes.
                    tnTipoDocumento =
                        new TreeNodeGrupoQuadroCampoSubCampo();

                    tnTipoDocumento.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo.Tipo.TipoDocumento;

                    // Both Text and Name take the row's type description, so the tree shows the
                    // type by its description and not by its code.
                    tnTipoDocumento.Text = tipoDocumentoOld;
                    tnTipoDocumento.ImageKey =
                        "IC_TIPO_DOCUMENTO";
                    tnTipoDocumento.SelectedImageKey =
                        "IC_TIPO_DOCUMENTO";

                    tnTipoDocumento.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnTipoDocumento.DenominacaoComercial = denominacaoize;

                    tnTipoDocumento.CodigoNorrovio = norrovioOld;

                    // The classification code is stored on the node whichever type code is chosen
                    // below.
                    tnTipoDocumento.CodigoClassificacao =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao;

                    // The type node takes the classification code in place of the type code,
                    // except for FISE or when the two are equal.
                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento &&
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento !=
                        ((int)TipoDocumento.FISE)
                        )
                    {
                        tnTipoDocumento.CodigoTipoDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;
                    }
                    else
                    {
                        // codigoTipoDocumentoOld already holds this row's type code, assigned a
                        // few lines above in this branch.
                        tnTipoDocumento.CodigoTipoDocumento =
                            codigoTipoDocumentoOld;
                    }


                    // The Name is set to the description. Types with the same description under
                    // one company would share that Name.
                    tnTipoDocumento.Name = tipoDocumentoOld;

                    // The flag was already set when this company branch began, and setting it
                    // again keeps it true.
                    temTipoDocumento = true;

                    //if nova data de referencia
                    dataReferenciaOld =
                        Convert.ToDateTime(arvoreGrupoQuadroCampoSubCampo.
                            Documento.DataReferenciaDocumento);

                    // The first date of the new type is opened from this same row.
                    tnDataReferencia = new
                        TreeNodeGrupoQuadroCampoSubCampo();

                    tnDataReferencia.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo
                            .Tipo.DataReferencia;

                    // The date label depends on the document type. FCA shows the year only, DFPS
                    // and document disclosure show the social-year span, and DFIN, DFINV and ITRT
                    // show the full date. Any other type leaves the label empty.
                    switch (codigoTipoDocumentoOld)
                    {
                        case (int)TipoDocumento.FormularioCadastroDadosCadastrais:
                            // Example: a reference date of 01/01/2024 is shown as "2024". ToUpper
                            // does not change a string made of digits.
                            tnDataReferencia.Text =
                                arvoreGrupoQuadroCampoSubCampo.
                                    Documento.
                                    DataReferenciaDocumento.ToString("yyyy")
                                    .ToUpper();
                            break;

                        // DFPS and document disclosure share one case, and both take their label
                        // from the social-year dates of this row's document.
                        case (int)TipoDocumento.DFPS:
                        case (int)TipoDocumento.DISPONIBILIZACAODOCUMENTOS:
                            // The social-year dates are loaded per document, so each date label
                            // for these types costs one ListarDatas call.
                            var datasExerciciosSociaisGerenciador =
                                new DatasExerciciosSociaisGerenciador(
                                    Convert.ToInt32(arvoreGrupoQuadroCampoSubCampo.Documento.NumeroSequencialDocumento));

                            datasExerciciosSociaisGerenciador.
                                ListarDatas();

                            // A social year that starts and ends in the same year is shown as one
                            // year, for example "2024". One that crosses a year boundary is shown
                            // as a span, for example "2023/2024".
                            if (datasExerciciosSociaisGerenciador.
                                    RetornarDataInicioExSoEmCurso().Year
                                == datasExerciciosSociaisGerenciador.
                                    RetornarDataTerminoExSoEmCurso().Year)
                            {
                                tnDataReferencia.Text =
                                    datasExerciciosSociaisGerenciador.
                                        RetornarDataInicioExSoEmCurso().Year
                                        .ToString();
                            }
                            else
                            {
                                tnDataReferencia.Text =
                                    datasExerciciosSociaisGerenciador.
                                        RetornarDataInicioExSoEmCurso().Year
                                        .ToString()
                                    + "/" +
                                    datasExerciciosSociaisGerenciador.
                                        RetornarDataTerminoExSoEmCurso().Year
                                        .ToString();
                            }
                            break;
                        default:
                            // This inner switch covers only three types. Types not listed fall
                            // through with no label text.
                            switch (codigoTipoDocumentoOld)
                            {
                                // These three types all get the formatted full-date label.
                                case (int)TipoDocumento.DFIN:
                                case (int)TipoDocumento.DFINV:
                                case (int)TipoDocumento.ITRT:
                                    // This reads the same row as arvoreGrupoQuadroCampoSubCampo by
                                    // index, so i must still point at the current row.
                                    tnDataReferencia.Text =
                                        Funcoes.FormatarDataDDMMAAAA(
                                            listArvoreGrupoQuadroCampoSubCampo
                                                [i]
                                                .Documento
                                                .DataReferenciaDocumento);
                                    break;
                            }
                            break;
                    }

                    tnDataReferencia.ImageKey =
                        "IC_DATA";
                    tnDataReferencia.SelectedImageKey =
                        "IC_DATA";

                    tnDataReferencia.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnDataReferencia.DenominacaoComercial = denominacaoize;
                    tnDataReferencia.CodigoNorrovio = norrovioOld;

                    tnDataReferencia.CodigoClassificacao =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao;

                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento &&
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento !=
                        ((int)TipoDocumento.FISE)
                        )
                    {
                        tnDataReferencia.CodigoTipoDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;
                    }
                    else
                    {
                        tnDataReferencia.CodigoTipoDocumento =
                            codigoTipoDocumentoOld;
                    }

                    // The raw reference date is stored on the node so screens opened from it
                    // receive the date, not the formatted label.
                    tnDataReferencia.DataReferenciaDocumento =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DataReferenciaDocumento;

                    // The date is now open, so the next change of date, type or company closes it
                    // into the type.
                    temDataReferencia = true;


                    // if nova versao
                    temVersoes = true;

                    // The first version node of the new company is created here but attached only
                    // when its group closes.
                    tnVersoes = new TreeNodeGrupoQuadroCampoSubCampo();

                    // Stored so that the next row with the same company, type and date can be
                    // compared by version number.
                    numeroVersaoDocumentoOld =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            NumeroVersaoDocumento;

                    // Read into locals so the same values go onto the version node below.
                    var numeroVersaoLiteral =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            VersaoLiteral.NumeroVersaoLiteral;

                    var numeroVersaoGrupoQuadroCampo =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            NumeroVersaoGrupoQuadroCampo;

                    // Example: version 3 is labelled "Versão 3".
                    var textoVersao = "Versão "
                                      +
                                      numeroVersaoDocumentoOld.ToString();

                    tnVersoes.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo
                            .Tipo.Versao;

                    tnVersoes.Text = textoVersao;
                    tnVersoes.ImageKey = "VERSAO";
                    tnVersoes.SelectedImageKey = "VERSAO";

                    tnVersoes.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnVersoes.CodigoNorrovio = norrovioOld;
                    // A saved version keeps the row's real document sequence number. The
                    // new-version entry gets 0 instead.
                    tnVersoes.NumeroSequencialDocumento =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            NumeroSequencialDocumento;

                    tnVersoes.CodigoClassificacao =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao;

                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento &&
                        arvoreGrupoQuadroCampoSubCampo.
                            Documento.CodigoTipoDocumento !=
                        ((int)TipoDocumento.FISE))
                    {
                        tnVersoes.CodigoTipoDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;
                    }
                    else
                    {
                        tnVersoes.CodigoTipoDocumento =
                            codigoTipoDocumentoOld;
                    }

                    tnVersoes.NumeroVersaoDocumento =
                        numeroVersaoDocumentoOld;

                    tnVersoes.DataReferenciaDocumento =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DataReferenciaDocumento;

                    tnVersoes.NumeroVersaoLiteral =
                        numeroVersaoLiteral;

                    tnVersoes.NumeroVersaoGrupoQuadroCampo =
                        numeroVersaoGrupoQuadroCampo;

                    tnVersoes.DenominacaoComercial = denominacaoize;

                    // ITRT documents open in FormularioDocumentoFSE2; every other type opens in
                    // FormularioDocumento.
                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento ==
                        (int)TipoDocumento.ITRT)
                    {
                        tnVersoes.FormularioAbrir =
                            "FormularioDocumentoFSE2";
                    }
                    else
                    {
                        tnVersoes.FormularioAbrir =
                            "FormularioDocumento";
                    }

                    // Saved versions get the document context menu, the same one given to
                    // new-version entries.
                    tnVersoes.ContextMenuStrip =
                        mnuContextDocumentoTreeView;

                    // The "Aguarde..." child only makes the version node show an expand marker.
                    // The tree keeps it until it is replaced elsewhere.
                    var tnAguarde = new
                        TreeNodeGrupoQuadroCampoSubCampo();

                    tnAguarde.Text = "Aguarde...";

                    // When the version is attached it has this one placeholder as its only child.
                    tnVersoes.Nodes.Add(tnAguarde);
                }
                // if novo tipo documento
                else if (codigoTipoDocumentoOld !=
                         arvoreGrupoQuadroCampoSubCampo.Documento.
                             CodigoTipoDocumento)
                {
                    // In this branch the company stays open. temEmpresa is true for any company
                    // opened earlier, so the previous type closes into it.
                    if (temEmpresa)
                    {
                        // FISE types skip attaching dates and the ENET group.
                        if (tnTipoDocumento.CodigoTipoDocumento !=
                            ((int)TipoDocumento.FISE))
                        {
                            if (temDataReferencia)
                            {
                                // nó de dataReferencia
                                if (temVersoes)
                                {
                                    // The previous type's last version joins its open date.
                                    tnDataReferencia.Nodes.Add(tnVersoes);

                                    // A "new version" entry is added only when the last document
                                    // of the previous type has a delivery protocol.
                                    if (
                                        !string.IsNullOrEmpty(
                                            documentoOld.
                                                ProtocoloEntrega))
                                    {
                                        // This placeholder entry has sequence number 0 and version
                                        // 0.
                                        var
                                            tnNovoDocumentoVersao =
                                                new
                                                    TreeNodeGrupoQuadroCampoSubCampo
                                                    ();

                                        var textoNodeNovaVersao =
                                            LiteralTraduzida(
                                                "NOVA_VERSAO")
                                                .DescricaoLiteral;

                                        tnNovoDocumentoVersao
                                                .TipoItem =
                                            TreeNodeGrupoQuadroCampoSubCampo
                                                .Tipo.Versao;

                                        tnNovoDocumentoVersao.Text
                                            = textoNodeNovaVersao;
                                        tnNovoDocumentoVersao
                                                .ImageKey =
                                            "VERSAO";
                                        tnNovoDocumentoVersao
                                                .SelectedImageKey
                                            = "VERSAO";

                                        // documentoOld is the previous row's document, which is
                                        // the last document of the type being closed.
                                        tnNovoDocumentoVersao
                                                .NumeroSequencialRegistroNorrovio =
                                            documentoOld.
                                                CompanhiaAberta.
                                                NumeroSequencialRegistroNorrovio;
                                        // norrovioOld has not changed in this branch, because the
                                        // company is the same.
                                        tnNovoDocumentoVersao
                                                .CodigoNorrovio = norrovioOld;

                                        tnNovoDocumentoVersao
                                                .NumeroSequencialDocumento
                                            = 0;

                                        tnNovoDocumentoVersao
                                                .CodigoClassificacao
                                            =
                                            documentoOld
                                                .CodigoClassificacao;

                                        // Same type-code rule: the classification code wins unless
                                        // the codes match or the type is FISE.
                                        if (
                                            documentoOld
                                                .CodigoClassificacao !=
                                            documentoOld
                                                .CodigoTipoDocumento &&
                                            documentoOld.
                                                CodigoTipoDocumento !=
                                            ((int)TipoDocumento.FISE))
                                        {
                                            tnNovoDocumentoVersao.
                                                    CodigoTipoDocumento =
                                                documentoOld.
                                                    CodigoClassificacao;
                                        }
                                        else
                                        {
                                            tnNovoDocumentoVersao
                                                    .CodigoTipoDocumento =
                                                documentoOld.
                                                    CodigoTipoDocumento;
                                        }

                                        tnNovoDocumentoVersao.
                                                NumeroVersaoDocumento
                                            = 0;
                                        // The entry takes the closing date, which is the previous
                                        // row's reference date.
                                        tnNovoDocumentoVersao.
                                                DataReferenciaDocumento
                                            =
                                            documentoOld.
                                                DataReferenciaDocumento;
                                        tnNovoDocumentoVersao.
                                                NumeroVersaoLiteral =
                                            documentoOld.VersaoLiteral.
                                                NumeroVersaoLiteral;
                                        tnNovoDocumentoVersao.
                                                NumeroVersaoGrupoQuadroCampo
                                            =
                                            documentoOld.
                                                NumeroVersaoGrupoQuadroCampo;
                                        tnNovoDocumentoVersao
                                                .DenominacaoComercial =
                                            documentoOld.CompanhiaAberta
                                                .NomeRazaoSocialCompanhiaAberta;

                                        // The previous document's number is carried after "|" in
                                        // FormularioAbrir.
                                        tnNovoDocumentoVersao.
                                                FormularioAbrir =
                                            "FormularioDocumento"
                                            +
                                            "|"
                                            +
                                            documentoOld.
                                                NumeroSequencialDocumento
                                                .ToString();

                                        tnNovoDocumentoVersao.
                                                ContextMenuStrip =
                                            mnuContextDocumentoTreeView;

                                        // This close ends the date group of the previous type, so
                                        // the entry is that date's last child.
                                        tnDataReferencia.Nodes.Add(
                                            tnNovoDocumentoVersao);
                                    }
                                }

                                // The type receives its last date only now, after its earlier
                                // dates were attached as they closed.
                                tnTipoDocumento.Nodes.Add(tnDataReferencia);
                            }

                            // ENET TipoDocumento
                            tnTipoDocumentoENET =
                                new TreeNodeGrupoQuadroCampoSubCampo();
                            tnTipoDocumentoENET.TipoItem =
                                TreeNodeGrupoQuadroCampoSubCampo
                                    .Tipo.Empresa;

                            tnTipoDocumentoENET.Text =
                                "Formulários Padronizados";
                            tnTipoDocumentoENET.ImageKey =
                                "IC_TIPO_DOCUMENTO";
                            tnTipoDocumentoENET.SelectedImageKey =
                                "IC_TIPO_DOCUMENTO";

                            tnTipoDocumentoENET.Name = "ENET";
                            // The new type joins the company's single "Formulários Padronizados"
                            // group, which is created the first time it is needed.
                            if (!tnEmpresa.Nodes.ContainsKey("ENET"))
                            {
                                // This runs when the closing type is the first non-FISE type of
                                // the company to close, for example when the company's first type
                                // was FISE and was left out.
                                tnTipoDocumentoENET.Nodes.Add(tnTipoDocumento);
                                tnEmpresa.Nodes.Add(tnTipoDocumentoENET);
                            }
                            else
                            {
                                // Later types of the same company are appended to the group in the
                                // order they close.
                                tnEmpresa.Nodes["ENET"].Nodes.Add(
                                    tnTipoDocumento);
                            }

                            //ENET fim
                        }
                    }
                    //------------

                    temEmpresa = true;
                    // From here on this block repeats the type, date and version setup of the
                    // company-change block, without the company and periodic-group nodes.
                    codigoTipoDocumentoOld =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento;

                    var tipoDocumentoOld =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DescricaoTipoDocumento;

                    // A new type node replaces the one just closed. The closed node is now either
                    // inside the ENET group or, for FISE, left out of the tree.
                    tnTipoDocumento =
                        new TreeNodeGrupoQuadroCampoSubCampo();

                    tnTipoDocumento.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo
                            .Tipo.TipoDocumento;

                    tnTipoDocumento.Text = tipoDocumentoOld;
                    tnTipoDocumento.ImageKey =
                        "IC_TIPO_DOCUMENTO";
                    tnTipoDocumento.SelectedImageKey =
                        "IC_TIPO_DOCUMENTO";

                    tnTipoDocumento.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnTipoDocumento.DenominacaoComercial = denominacaoize;

                    tnTipoDocumento.CodigoNorrovio = norrovioOld;

                    // The classification code replaces the type code unless the codes match or the
                    // type is FISE.
                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento &&
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento !=
                        ((int)TipoDocumento.FISE))
                    {
                        tnTipoDocumento.CodigoTipoDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;
                    }
                    else
                    {
                        tnTipoDocumento.CodigoTipoDocumento =
                            codigoTipoDocumentoOld;
                    }

                    tnTipoDocumento.CodigoClassificacao =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao;

                    tnTipoDocumento.Name = tipoDocumentoOld;

                    // if nova data de referencia
                    dataReferenciaOld =
                        Convert.ToDateTime(arvoreGrupoQuadroCampoSubCampo.
                            Documento.DataReferenciaDocumento);

                    // The new type's first date is opened right away from this row.
                    tnDataReferencia = new
                        TreeNodeGrupoQuadroCampoSubCampo();

                    tnDataReferencia.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo
                            .Tipo.DataReferencia;

                    // The label rules are the same as for a new company: FCA shows the year, DFPS
                    // and disclosure show the social-year span, and DFIN, DFINV and ITRT show the
                    // full date.
                    switch (codigoTipoDocumentoOld)
                    {
                        case (int)TipoDocumento.FormularioCadastroDadosCadastrais:
                            tnDataReferencia.Text =
                                arvoreGrupoQuadroCampoSubCampo.
                                    Documento.
                                    DataReferenciaDocumento.ToString("yyyy")
                                    .ToUpper();
                            break;

                        case (int)TipoDocumento.DFPS:
                        case (int)TipoDocumento.DISPONIBILIZACAODOCUMENTOS:
                            // Convert.ToInt32 throws OverflowException when the sequence number
                            // does not fit in an int, and the exception is not caught in this
                            // method.
                            var datasExerciciosSociaisGerenciador =
                                new DatasExerciciosSociaisGerenciador(
                                    Convert.ToInt32(arvoreGrupoQuadroCampoSubCampo.Documento.NumeroSequencialDocumento));

                            datasExerciciosSociaisGerenciador.
                                ListarDatas();

                            // One year when start and end match, otherwise a span such as
                            // "2023/2024".
                            if (datasExerciciosSociaisGerenciador.
                                    RetornarDataInicioExSoEmCurso().Year
                                ==
                                datasExerciciosSociaisGerenciador.
                                    RetornarDataTerminoExSoEmCurso().Year)
                            {
                                tnDataReferencia.Text =
                                    datasExerciciosSociaisGerenciador.
                                        RetornarDataInicioExSoEmCurso().Year
                                        .
                                        ToString();
                            }
                            else
                            {
                                tnDataReferencia.Text =
                                    datasExerciciosSociaisGerenciador.
                                        RetornarDataInicioExSoEmCurso().Year
                                        .ToString()
                                    + "/" +
                                    datasExerciciosSociaisGerenciador.
                                        RetornarDataTerminoExSoEmCurso().Year
                                        .ToString();
                            }
                            break;
                        default:
                            // Types not listed here leave the date label empty.
                            switch (codigoTipoDocumentoOld)
                            {
                                case (int)TipoDocumento.DFIN:
                                case (int)TipoDocumento.DFINV:
                                case (int)TipoDocumento.ITRT:
                                    tnDataReferencia.Text =
                                        Funcoes.FormatarDataDDMMAAAA(
                                            listArvoreGrupoQuadroCampoSubCampo
                                                [i]
                                                .Documento
                                                .DataReferenciaDocumento);
                                    break;
                            }
                            break;
                    }

                    tnDataReferencia.ImageKey =
                        "IC_DATA";
                    tnDataReferencia.SelectedImageKey =
                        "IC_DATA";
                    tnDataReferencia.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnDataReferencia.DenominacaoComercial = denominacaoize;
                    tnDataReferencia.CodigoNorrovio = norrovioOld;

                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento &&
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento !=
                        ((int)TipoDocumento.FISE)
                        )
                    {
                        tnDataReferencia.CodigoTipoDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;
                    }
                    else
                    {
                        tnDataReferencia.CodigoTipoDocumento =
                            codigoTipoDocumentoOld;
                    }

                    tnDataReferencia.CodigoClassificacao =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao;

                    tnDataReferencia.DataReferenciaDocumento =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DataReferenciaDocumento;

                    // The date is marked open so the next change of date, type or company closes
                    // it.
                    temDataReferencia = true;


                    // if nova versao
                    temVersoes = true;

                    // The version node is held open until a later row or the closing pass attaches
                    // it.
                    tnVersoes = new TreeNodeGrupoQuadroCampoSubCampo();

                    numeroVersaoDocumentoOld =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            NumeroVersaoDocumento;

                    var numeroVersaoLiteral =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            VersaoLiteral.NumeroVersaoLiteral;

                    var numeroVersaoGrupoQuadroCampo =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            NumeroVersaoGrupoQuadroCampo;

                    var textoVersao = "Versão "
                                      +
                                      numeroVersaoDocumentoOld.ToString();

                    tnVersoes.TipoItem =
                        TreeNodeGrupoQuadroCampoSubCampo
                            .Tipo.Versao;

                    tnVersoes.Text = textoVersao;
                    tnVersoes.ImageKey = "VERSAO";
                    tnVersoes.SelectedImageKey = "VERSAO";

                    tnVersoes.NumeroSequencialRegistroNorrovio =
                        numeroSequencialRegistroNorrovioOld;

                    tnVersoes.CodigoNorrovio = norrovioOld;
                    tnVersoes.NumeroSequencialDocumento =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            NumeroSequencialDocumento;

                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento &&
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento !=
                        ((int)TipoDocumento.FISE))
                    {
                        tnVersoes.CodigoTipoDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;
                    }
                    else
                    {
                        tnVersoes.CodigoTipoDocumento =
                            codigoTipoDocumentoOld;
                    }

                    tnVersoes.CodigoClassificacao =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoClassificacao;

                    tnVersoes.NumeroVersaoDocumento =
                        numeroVersaoDocumentoOld;

                    tnVersoes.DataReferenciaDocumento =
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DataReferenciaDocumento;

                    tnVersoes.NumeroVersaoLiteral =
                        numeroVersaoLiteral;

                    tnVersoes.NumeroVersaoGrupoQuadroCampo =
                        numeroVersaoGrupoQuadroCampo;

                    tnVersoes.DenominacaoComercial = denominacaoize;

                    // ITRT versions open in the FSE2 form.
                    if (arvoreGrupoQuadroCampoSubCampo.Documento.
                            CodigoTipoDocumento ==
                        (int)TipoDocumento.ITRT)
                    {
                        tnVersoes.FormularioAbrir =
                            "FormularioDocumentoFSE2";
                    }
                    else
                    {
                        tnVersoes.FormularioAbrir =
                            "FormularioDocumento";
                    }

                    tnVersoes.ContextMenuStrip =
                        mnuContextDocumentoTreeView;

                    // The placeholder child only gives the node an expand marker.
                    var tnAguarde = new
                        TreeNodeGrupoQuadroCampoSubCampo();

                    tnAguarde.Text = "Aguarde...";

                    tnVersoes.Nodes.Add(tnAguarde);
                }
                else
                {
                    // if nova data de referencia
                    if (dataReferenciaOld !=
                        arvoreGrupoQuadroCampoSubCampo.Documento.
                            DataReferenciaDocumento)
                    {
                        // This branch has no FISE check, so a FISE type's date nodes are attached
                        // to its type node here. They stay out of the tree only because FISE type
                        // nodes are never attached.
                        if (temDataReferencia)
                        {
                            // Within the same type, the previous date's last version is attached
                            // before that date is closed.
                            if (temVersoes)
                            {
                                // nó de data de referencia
                                tnDataReferencia.Nodes.Add(tnVersoes);

                                // The "new version" entry again follows the last document of the
                                // previous date.
                                if (!string.IsNullOrEmpty(
                                        documentoOld.ProtocoloEntrega))
                                {
                                    // This placeholder entry has sequence number 0 and version 0.
                                    var
                                        tnNovoDocumentoVersao =
                                            new
                                                TreeNodeGrupoQuadroCampoSubCampo
                                                ();

                                    var textoNodeNovaVersao =
                                        LiteralTraduzida(
                                            "NOVA_VERSAO")
                                            .DescricaoLiteral;

                                    tnNovoDocumentoVersao.TipoItem =
                                        TreeNodeGrupoQuadroCampoSubCampo
                                            .Tipo.Versao;

                                    tnNovoDocumentoVersao.Text =
                                        textoNodeNovaVersao;
                                    tnNovoDocumentoVersao.ImageKey =
                                        "VERSAO";
                                    tnNovoDocumentoVersao.
                                            SelectedImageKey
                                        = "VERSAO";

                                    // The company has not changed, so documentoOld's company
                                    // matches the open company node.
                                    tnNovoDocumentoVersao.
                                            NumeroSequencialRegistroNorrovio =
                                        documentoOld.CompanhiaAberta.
                                            NumeroSequencialRegistroNorrovio;
                                    tnNovoDocumentoVersao.CodigoNorrovio = norrovioOld;

                                    tnNovoDocumentoVersao.
                                            NumeroSequencialDocumento = 0;

                                    tnNovoDocumentoVersao.
                                            CodigoClassificacao =
                                        documentoOld.CodigoClassificacao;

                                    // The classification code replaces the type code unless the
                                    // codes match or the type is FISE.
                                    if (documentoOld.CodigoClassificacao !=
                                        documentoOld.CodigoTipoDocumento &&
                                        documentoOld.CodigoTipoDocumento !=
                                        ((int)TipoDocumento.FISE))
                                    {
                                        tnNovoDocumentoVersao.
                                                CodigoTipoDocumento =
                                            documentoOld.
                                                CodigoClassificacao;
                                    }
                                    else
                                    {
                                        tnNovoDocumentoVersao.
                                                CodigoTipoDocumento =
                                            documentoOld.
                                                CodigoTipoDocumento;
                                    }

                                    tnNovoDocumentoVersao.
                                            NumeroVersaoDocumento = 0;
                                    // The entry keeps the previous date and not the new row's
                                    // date, because it belongs to the date being closed.
                                    tnNovoDocumentoVersao.
                                            DataReferenciaDocumento =
                                        documentoOld.
                                            DataReferenciaDocumento;
                                    tnNovoDocumentoVersao.
                                            NumeroVersaoLiteral =
                                        documentoOld.VersaoLiteral.
                                            NumeroVersaoLiteral;
                                    tnNovoDocumentoVersao.
                                            NumeroVersaoGrupoQuadroCampo =
                                        documentoOld.
                                            NumeroVersaoGrupoQuadroCampo;
                                    tnNovoDocumentoVersao.
                                            DenominacaoComercial =
                                        documentoOld.CompanhiaAberta.
                                            NomeRazaoSocialCompanhiaAberta;

                                    // The previous document's number is carried after "|" in
                                    // FormularioAbrir.
                                    tnNovoDocumentoVersao.
                                            FormularioAbrir =
                                        "FormularioDocumento" +
                                        "|" +
                                        documentoOld.
                                            NumeroSequencialDocumento
                                            .ToString();

                                    tnNovoDocumentoVersao.
                                            ContextMenuStrip =
                                        mnuContextDocumentoTreeView;

                                    tnDataReferencia.Nodes.Add(
                                        tnNovoDocumentoVersao);
                                }
                            }

                            // The closed date is attached to the current type node, which is
                            // already inside the ENET group or will be added to it when the type
                            // closes.
                            tnTipoDocumento.Nodes.Add(tnDataReferencia);
                        }

                        // Set before the new date is built. The flag is already true after the
                        // first date of any type.
                        temDataReferencia = true;
                        //if nova data de referencia
                        dataReferenciaOld =
                            Convert.ToDateTime(
                                arvoreGrupoQuadroCampoSubCampo.
                                    Documento.
                                    DataReferenciaDocumento);

                        tnDataReferencia = new
                            TreeNodeGrupoQuadroCampoSubCampo();

                        tnDataReferencia.TipoItem =
                            TreeNodeGrupoQuadroCampoSubCampo
                                .Tipo.DataReferencia;

                        // Date label rules: FCA shows the year, DFPS and disclosure show the
                        // social-year span, DFIN, DFINV and ITRT show the full date, and all other
                        // types get no text.
                        switch (codigoTipoDocumentoOld)
                        {
                            case (int)TipoDocumento.FormularioCadastroDadosCadastrais:
                                tnDataReferencia.Text =
                                    arvoreGrupoQuadroCampoSubCampo.
                                        Documento.
                                        DataReferenciaDocumento
                                        .ToString("yyyy")
                                        .ToUpper();
                                break;

                            case (int)TipoDocumento.DFPS:
                            case (int)TipoDocumento.DISPONIBILIZACAODOCUMENTOS:
                                var datasExerciciosSociaisGerenciador =
                                    new DatasExerciciosSociaisGerenciador(
                                        Convert.ToInt32(arvoreGrupoQuadroCampoSubCampo.Documento.NumeroSequencialDocumento));

                                datasExerciciosSociaisGerenciador.
                                    ListarDatas();

                                // One year or a span such as "2023/2024", depending on the
                                // social-year dates.
                                if (datasExerciciosSociaisGerenciador.
                                        RetornarDataInicioExSoEmCurso().Year
                                    == datasExerciciosSociaisGerenciador.
                                        RetornarDataTerminoExSoEmCurso().Year)
                                {
                                    tnDataReferencia.Text =
                                        datasExerciciosSociaisGerenciador.
                                            RetornarDataInicioExSoEmCurso()
                                            .Year.ToString();
                                }
                                else
                                {
                                    tnDataReferencia.Text =
                                        datasExerciciosSociaisGerenciador.
                                            RetornarDataInicioExSoEmCurso()
                                            .Year.ToString()
                                        + "/" +
                                        datasExerciciosSociaisGerenciador.
                                            RetornarDataTerminoExSoEmCurso()
                                            .Year.ToString();
                                }
                                break;
                            default:
                                // Types not listed here leave the date label empty.
                                switch (codigoTipoDocumentoOld)
                                {
                                    case (int)TipoDocumento.DFIN:
                                    case (int)TipoDocumento.DFINV:
                                    case (int)TipoDocumento.ITRT:
                                        tnDataReferencia.Text =
                                            Funcoes.FormatarDataDDMMAAAA(
                                                listArvoreGrupoQuadroCampoSubCampo
                                                    [i]
                                                    .Documento
                                                    .DataReferenciaDocumento);
                                        break;
                                }
                                break;
                        }
                        tnDataReferencia.ImageKey =
                            "IC_DATA";
                        tnDataReferencia.SelectedImageKey =
                            "IC_DATA";

                        tnDataReferencia.
                                NumeroSequencialRegistroNorrovio =
                            numeroSequencialRegistroNorrovioOld;

                        tnDataReferencia.DenominacaoComercial =
                            denominacaoize;
                        tnDataReferencia.CodigoNorrovio = norrovioOld;

                        if (arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao !=
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoTipoDocumento &&
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoTipoDocumento !=
                            ((int)TipoDocumento.FISE)
                            )
                        {
                            tnDataReferencia.CodigoTipoDocumento =
                                arvoreGrupoQuadroCampoSubCampo.Documento.
                                    CodigoClassificacao;
                        }
                        else
                        {
                            tnDataReferencia.CodigoTipoDocumento =
                                codigoTipoDocumentoOld;
                        }

                        tnDataReferencia.CodigoClassificacao =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;

                        tnDataReferencia.DataReferenciaDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                DataReferenciaDocumento;

                        //if nova versao
                        temVersoes = true;

                        // This version node stays detached until the next change or the closing
                        // pass attaches it.
                        tnVersoes = new TreeNodeGrupoQuadroCampoSubCampo();

                        numeroVersaoDocumentoOld =
                            arvoreGrupoQuadroCampoSubCampo.
                                Documento.
                                NumeroVersaoDocumento;

                        var numeroVersaoLiteral =
                            arvoreGrupoQuadroCampoSubCampo.
                                Documento.
                                VersaoLiteral.NumeroVersaoLiteral;

                        var numeroVersaoGrupoQuadroCampo =
                            arvoreGrupoQuadroCampoSubCampo.
                                Documento.
                                NumeroVersaoGrupoQuadroCampo;

                        var textoVersao =
                            "Versão " +
                            numeroVersaoDocumentoOld.ToString();

                        tnVersoes.TipoItem =
                            TreeNodeGrupoQuadroCampoSubCampo
                                .Tipo.Versao;

                        tnVersoes.Text = textoVersao;
                        tnVersoes.ImageKey = "VERSAO";
                        tnVersoes.SelectedImageKey = "VERSAO";

                        tnVersoes.NumeroSequencialRegistroNorrovio =
                            numeroSequencialRegistroNorrovioOld;

                        tnVersoes.CodigoNorrovio = norrovioOld;
                        tnVersoes.NumeroSequencialDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                NumeroSequencialDocumento;

                        tnVersoes.CodigoClassificacao =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao;

                        if (arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoClassificacao !=
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoTipoDocumento &&
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoTipoDocumento !=
                            ((int)TipoDocumento.FISE))
                        {
                            tnVersoes.CodigoTipoDocumento =
                                arvoreGrupoQuadroCampoSubCampo.Documento.
                                    CodigoClassificacao;
                        }
                        else
                        {
                            tnVersoes.CodigoTipoDocumento =
                                codigoTipoDocumentoOld;
                        }

                        tnVersoes.NumeroVersaoDocumento =
                            numeroVersaoDocumentoOld;

                        tnVersoes.DataReferenciaDocumento =
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                DataReferenciaDocumento;

                        tnVersoes.NumeroVersaoLiteral =
                            numeroVersaoLiteral;

                        tnVersoes.NumeroVersaoGrupoQuadroCampo =
                            numeroVersaoGrupoQuadroCampo;

                        tnVersoes.DenominacaoComercial = denominacaoize;

                        // ITRT versions open in the FSE2 form.
                        if (arvoreGrupoQuadroCampoSubCampo.Documento.
                                CodigoTipoDocumento ==
                            (int)TipoDocumento.ITRT)
                        {
                            tnVersoes.FormularioAbrir =
                                "FormularioDocumentoFSE2";
                        }
                        else
                        {
                            tnVersoes.FormularioAbrir =
                                "FormularioDocumento";
                        }

                        tnVersoes.ContextMenuStrip =
                            mnuContextDocumentoTreeView;

                        // The placeholder child only gives the node an expand marker.
                        var tnAguarde = new
                            TreeNodeGrupoQuadroCampoSubCampo();

                        tnAguarde.Text = "Aguarde...";

                        tnVersoes.Nodes.Add(tnAguarde);
                    }
                    else
                    {
                        // if nova versao
                        if (numeroVersaoDocumentoOld !=
                            arvoreGrupoQuadroCampoSubCampo.Documento.
                                NumeroVersaoDocumento)
                        {
                            // Here the previous version is attached without any "new version"
                            // entry. That entry is added only when a date, type or company group
                            // closes, so it comes after the last version of the date.
                            if (temVersoes)
                            {
                                // The previous version of the same date joins the date node before
                                // the new version opens, so versions appear in row order.
                                tnDataReferencia.Nodes.Add(tnVersoes);
                            }

                            // temVersoes was already true, and this keeps it set for the next
                            // close.
                            temVersoes = true;

                            // Rows whose version equals the previous one reach no branch, so
                            // duplicate rows add no extra node.
                            tnVersoes =
                                new TreeNodeGrupoQuadroCampoSubCampo();

                            // The new number becomes the value the following row is compared with.
                            numeroVersaoDocumentoOld =
                                arvoreGrupoQuadroCampoSubCampo.Documento
                                    .NumeroVersaoDocumento;

                            var numeroVersaoLiteral =
                                arvoreGrupoQuadroCampoSubCampo.Documento
                                    .VersaoLiteral.NumeroVersaoLiteral;

                            var numeroVersaoGrupoQuadroCampo =
                                arvoreGrupoQuadroCampoSubCampo.Documento
                                    .NumeroVersaoGrupoQuadroCampo;

                            // Example: version 2 is labelled "Versão 2".
                            var textoVersao = "Versão "
                                              +
                                              numeroVersaoDocumentoOld.
                                                  ToString();

                            tnVersoes.TipoItem =
                                TreeNodeGrupoQuadroCampoSubCampo
                                    .Tipo.Versao;

                            tnVersoes.Text = textoVersao;
                            tnVersoes.ImageKey = "VERSAO";
                            tnVersoes.SelectedImageKey =
                                "VERSAO";

                            tnVersoes.NumeroSequencialRegistroNorrovio =
                                numeroSequencialRegistroNorrovioOld;

                            tnVersoes.CodigoNorrovio = norrovioOld;

                            tnVersoes.NumeroSequencialDocumento =
                                arvoreGrupoQuadroCampoSubCampo.
                                    Documento.
                                    NumeroSequencialDocumento;

                            tnVersoes.CodigoClassificacao =
                                arvoreGrupoQuadroCampoSubCampo.Documento
                                    .CodigoClassificacao;

                            if (arvoreGrupoQuadroCampoSubCampo.Documento
                                    .CodigoClassificacao !=
                                arvoreGrupoQuadroCampoSubCampo.Documento
                                    .CodigoTipoDocumento &&
                                arvoreGrupoQuadroCampoSubCampo.Documento
                                    .CodigoTipoDocumento !=
                                ((int)TipoDocumento.FISE))
                            {
                                tnVersoes.CodigoTipoDocumento =
                                    arvoreGrupoQuadroCampoSubCampo
                                        .Documento.CodigoClassificacao;
                            }
                            else
                            {
                                tnVersoes.CodigoTipoDocumento =
                                    codigoTipoDocumentoOld;
                            }

                            tnVersoes.NumeroVersaoDocumento =
                                numeroVersaoDocumentoOld;
                            tnVersoes.DataReferenciaDocumento =
                                arvoreGrupoQuadroCampoSubCampo.Documento.
                                    DataReferenciaDocumento;

                            tnVersoes.NumeroVersaoLiteral =
                                numeroVersaoLiteral;

                            tnVersoes.NumeroVersaoGrupoQuadroCampo =
                                numeroVersaoGrupoQuadroCampo;

                            tnVersoes.DenominacaoComercial =
                                denominacaoize;

                            // ITRT versions open in the FSE2 form.
                            if (arvoreGrupoQuadroCampoSubCampo.Documento.
                                    CodigoTipoDocumento ==
                                (int)TipoDocumento.ITRT)
                            {
                                tnVersoes.FormularioAbrir =
                                    "FormularioDocumentoFSE2";
                            }
                            else
                            {
                                tnVersoes.FormularioAbrir =
                                    "FormularioDocumento";
                            }

                            tnVersoes.ContextMenuStrip =
                                mnuContextDocumentoTreeView;

                            // The placeholder child only gives the node an expand marker.
                            var tnAguarde = new
                                TreeNodeGrupoQuadroCampoSubCampo();

                            tnAguarde.Text = "Aguarde...";

                            tnVersoes.Nodes.Add(tnAguarde);
                        }
                    }
                }
                // documentoOld must hold this row's document on the next pass, since the
                // group-closing code reads it as the last document of the group being closed.
                documentoOld = arvoreGrupoQuadroCampoSubCampo.Documento;
            }

            // The root node itself is returned. Its children are the company nodes, in the order
            // the companies appear in the list.
            return tnGeral;
        }
    }
}
