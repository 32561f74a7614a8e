/*
 * Fills the category-dependent combo boxes of the periodic and eventual information form: tipo,
 * espécie, assunto, publicação and tipo de apresentação. It also lays out the reference-date and
 * competence-date inputs from the association record, and attaches a file. Within this code,
 * ControlaCampos loads the association record into both objDadosAssociacao and _documento, and
 * only then calls CarregarAssuntos, which reads FlagAssunto from objDadosAssociacao. The
 * Selecionar* methods pick an already loaded combo item by code. Anexo drives the attachment:
 * "importar" opens a file dialog whose FileOk handler checks the file and copies it under
 * _PathSistema, and "remover" deletes that copy and clears the file fields held on the form and on
 * _documento.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe que representa o formulário de Informações Periódicas e Eventuais
    /// </summary>
    public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, IFormulario
    {
        #region Controles da interface


        #endregion

        /// <summary>
        /// Carregar Tipos
        /// </summary>
        /// <param name="pCodCategoria">código da categoria</param>
        private void CarregarTipos(int pCodCategoria)
        {
            // A new manager is built on each call with this form as its argument; the tipo list
            // comes from it.
            var objDocumentoGer = new DocumentoGerenciador(this);

            // Both lists are emptied, because the espécie entries loaded earlier belong to the
            // tipo that is being replaced.
            cmbTipo.Items.Clear();
            cmbEspecie.Items.Clear();
            
            var lstTipo = new List<Documento> { };

            // The rows are copied into a List so FindAll can filter them. When
            // _StatusAssociacaoAtual is "A" or empty, only rows whose StatusTipo and
            // StatusAssociacao are both "A" are kept. For any other status the full list is shown.
            lstTipo.AddRange(objDocumentoGer.CarregarTipo(pCodCategoria));


            // Verificar se o cadastramento da associação encontra-se ativa
            // bem como seus objetos: tipo, especie e assunto
            if ((_StatusAssociacaoAtual == "A") || (string.IsNullOrEmpty(_StatusAssociacaoAtual)))
            {

                // Exclui da lista Status do registro diferente de 'A' - ativo
                lstTipo = lstTipo.FindAll(Filtro => Filtro.StatusTipo == "A");

                // Exclui da lista Status da Associação diferente de 'A' - ativo
                lstTipo = lstTipo.FindAll(Filtro => Filtro.StatusAssociacao == "A");
            }

            
            // LISTA PARAMETRIZADA DE TIPOS
            cmbTipo.Items.AddRange(lstTipo.ToArray());
            // The combo holds Documento objects and shows their DescricaoTipo, so later code can
            // cast SelectedItem back to Documento.
            cmbTipo.DisplayMember = "DescricaoTipo";

                // A list of exactly one entry whose CodigoTipo is 0 is selected and locked. The
                // espécie combo is locked with it and the subject grid is emptied, so nothing
                // further can be chosen below tipo.
                if ((lstTipo.Count == 1) && (lstTipo[0].CodigoTipo == 0))
                {
                    cmbTipo.SelectedIndex = 0;
                    cmbTipo.Enabled = false;
                    cmbEspecie.Enabled = false;
                    dgvAssuntos.DataGridView.Rows.Clear();
                }
                else
                {
                    // For a new-type sub-origin or a new form, the tipo is left unselected and
                    // flagged with an error, and InibirCamposTela runs, so the user has to pick a
                    // tipo before going on.
                    if ((_SubOrigemChamada == "_NOVOTIPO") || (_OrigemChamada == "NOVO_FORMULARIO"))
                    {
                        cmbTipo.SelectedIndex = -1;
                        ProvedorErro.SetError(cmbTipo, LiteralTraduzida("SELECIONE_TIPO_IPE").DescricaoLiteral);
                        InibirCamposTela();
                        cmbTipo.Enabled = true;
                    }
                    else
                    {
                        // In any other case the first tipo is preselected. Setting SelectedIndex
                        // raises SelectedIndexChanged whenever the index changes, so whatever
                        // handler the form attaches runs from here.
                        cmbTipo.SelectedIndex = 0;
                        cmbTipo.Enabled = true;
                    }
                }
        }

        /// <summary>
        /// Carregar Especies
        /// </summary>
        /// <param name="pCodCategoria">código da categoria</param>
        /// <param name="pCodTipo">código do tipo</param>
        private void CarregarEspecies(int pCodCategoria, int pCodTipo)
        {
            // Mirrors CarregarTipos one level down: only the espécie combo is reset, and the
            // chosen tipo is kept.
            var objDocumentoGer = new DocumentoGerenciador(this);

            cmbEspecie.Items.Clear();

            var lstEspecie = new List<Documento>();
            // Rows come from the manager for the given category and tipo pair.
            lstEspecie.AddRange(objDocumentoGer.CarregarEspecie(pCodCategoria, pCodTipo));

            // Verificar se o cadastramento da associação encontra-se ativa
            // bem como seus objetos: tipo, especie e assunto
            if ((_StatusAssociacaoAtual == "A") || (string.IsNullOrEmpty(_StatusAssociacaoAtual)))
            {
                // Same activity rule as for tipos: with an active or empty association status,
                // both the espécie status and the association status must be "A".
                lstEspecie = lstEspecie.FindAll(Filtro => Filtro.StatusEspecie == "A");
                lstEspecie = lstEspecie.FindAll(Filtro => Filtro.StatusAssociacao == "A");

            }

            // The combo holds Documento objects shown through DescricaoEspecie, which
            // SelecionarComboEspecie casts back to read CodigoEspecie.
            cmbEspecie.Items.AddRange(lstEspecie.ToArray());                
            cmbEspecie.DisplayMember = "DescricaoEspecie";

            // A single entry with CodigoEspecie 0 is selected with the combo disabled, and the
            // subject grid is cleared.
            if ((lstEspecie.Count == 1) && (lstEspecie[0].CodigoEspecie == 0))
            {                    
                cmbEspecie.Enabled = false;
                cmbEspecie.SelectedIndex = 0;
                dgvAssuntos.DataGridView.Rows.Clear();
            }
            else
            {
                // A new-espécie sub-origin or a new form leaves the espécie unselected, flagged
                // with an error and with the other fields inhibited. Otherwise the first entry is
                // taken.
                if ((_SubOrigemChamada == "_NOVOESPECIE") || (_OrigemChamada == "NOVO_FORMULARIO"))
                {
                    cmbEspecie.SelectedIndex = -1;
                    ProvedorErro.SetError(cmbEspecie, LiteralTraduzida("SELECIONE_ESPECIE_IPE").DescricaoLiteral);
                    InibirCamposTela();
                    cmbEspecie.Enabled = true;
                }
                else
                {
                    cmbEspecie.SelectedIndex = 0;
                    cmbEspecie.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Carregar Publicações
        /// </summary>
        private void CarregarPublicacoes()
        {
            var objDocumentoGer = new DocumentoGerenciador(this);
            
            // The list is rebuilt from scratch on every call, so repeated calls never duplicate
            // entries.
            cmbPublicacao.Items.Clear();

            // "Outra Publicação" always sits at index 0, so real publications start at index 1.
            // SelecionarComboPublicacao starts its search at 1 for this reason.
            cmbPublicacao.Items.Insert(0, "Outra Publicação");

            var lstPublicacao = new List<PublicacaoDocumento>();
            lstPublicacao.AddRange(objDocumentoGer.CarregarPublicacao());

            cmbPublicacao.Items.AddRange(lstPublicacao.ToArray());
            cmbPublicacao.DisplayMember = "DescricaoPublicacao";

            // The combo starts with no selection, including the "Outra Publicação" entry.
            cmbPublicacao.SelectedIndex = -1;
        }

        /// <summary>
        /// Controlar campos
        /// </summary>
        /// <param name="pCodCategoria">código da categoria</param>
        /// <param name="pCodTipo">código do tipo</param>
        /// <param name="pCodEspecie">código da espécie</param>
        private void ControlaCampos(int pCodCategoria,
                                    int pCodTipo,
                                    int pCodEspecie)
        {
            // The association record for the category, tipo and espécie triple drives every field
            // set below.
            var documento = CarregarInfoAssociacao(pCodCategoria,
                                                   pCodTipo,
                                                   pCodEspecie);

            // Stored before CarregarAssuntos is reached further down, because that method reads
            // FlagAssunto from objDadosAssociacao.
            objDadosAssociacao = documento;

            string strDescricaoDataRef = documento.DescricaoDataReferencia;
            var iTipoDataRef = documento.TipoFormatoDataReferencia;
            string strDescricaoDataComp = documento.DescricaoDataCompetencia;
            var iTipoDataComp = documento.TipoDataCompetencia;
            DateTime dtDataCompetencia = documento.DataFimCompetenciaArquivo;
            // The flag is turned into a string, and the competence inputs below are shown only
            // when it equals "N".
            string strFlag = documento.FlagReferenciaDataCompetencia.ToString();
            string strTipoEnvio = documento.TipoEnvio.ToString();
            string tipoPeriodicidade = documento.DescricaoPeriodicidade;

            // The reference format and the file limits are kept in form fields, so members outside
            // this method can use them after the method returns.
            formatoData = iTipoDataRef;
            _CodigoPeriodicidadeArquivo = documento.CodigoPeriodicidadeArquivo;
            _CodigoFormatoArquivo = documento.CodigoFormatoArquivo;

            _TamanhoMaximoArquivo = documento.TamanhoMaximoArquivo;
            _ValorPeriodicidade = documento.ValorPeriodicidade;

            // When the record has no reference description, the reference box keeps its previous
            // mask, text and visibility. The error marks and positions below are still updated.
            if (!string.IsNullOrEmpty(strDescricaoDataRef))
            {
                lblDescricaoAssociacao.Text = strDescricaoDataRef;
                lblDescricaoAssociacao.Visible = true;
                
                /* controla o campo, para inclusão as habilitações são apenas informativas e não atualizaveis, 
                 * para alteração e exclusão os campos ficam desabilitados para alteração
                 controla formato da data
                 0 - MM/YYYY , 1 - dd/mm/yyyy, 2 dd/mm/yyyy hh:mm */
                if (iTipoDataRef == 0)
                {
                    // Format 0 is month and year: a "00/0000" mask in a 48-pixel box, with the
                    // hour box hidden.
                    mtxtDataReferencia.Text = string.Empty;
                    mtxtDataReferencia.Mask = "00/0000";                    
                    mtxtDataReferencia.Visible = true;
                    mtxtDataReferencia.Width = 48;
                    lblDdMmAaaa.Text = "mm/aaaa";
                    lblDdMmAaaa.Visible = true;
                    mtbHoraMinutoAssociacao.Visible = false;
                    lblHhMm.Visible = false;
                }
                else if (iTipoDataRef == 1)
                {
                    // Format 1 is day, month and year in a wider 67-pixel box, still without the
                    // hour box.
                    mtxtDataReferencia.Text = string.Empty;                   
                    mtxtDataReferencia.Mask = "00/00/0000";
                    mtxtDataReferencia.Visible = true;
                    mtxtDataReferencia.Width = 67;                    
                    lblDdMmAaaa.Text = "dd/mm/aaaa";
                    lblDdMmAaaa.Visible = true;
                    mtbHoraMinutoAssociacao.Visible = false;
                    lblHhMm.Visible = false;
                }
                else
                {
                    // Any format other than 0 and 1 adds the "00:00" hour box next to the full
                    // date.
                    mtxtDataReferencia.Text = string.Empty;
                    mtxtDataReferencia.Mask = "00/00/0000";
                    mtxtDataReferencia.Width = 67;                    
                    mtxtDataReferencia.Visible = true;
                    lblDdMmAaaa.Text = "dd/mm/aaaa";
                    lblDdMmAaaa.Visible = true;
                    mtbHoraMinutoAssociacao.Mask = "00:00";
                    mtbHoraMinutoAssociacao.Visible = true;
                    mtbHoraMinutoAssociacao.Enabled = true;
                    lblHhMm.Visible = true;
                }
            }

            // The reference date is marked as required on every call. The hour error is set only
            // while the hour box is visible and is cleared otherwise.
            ProvedorErro.SetError(lblDdMmAaaa, LiteralTraduzida("DATA_REFERENCIA_OBRIGATORIA_IPE").DescricaoLiteral);
            if (mtbHoraMinutoAssociacao.Visible)
                ProvedorErro.SetError(lblHhMm, LiteralTraduzida("HORA_DATA_REFERENCIA_OBRIGATORIA_IPE").DescricaoLiteral);
            else
                ProvedorErro.SetError(lblHhMm, string.Empty);

            // Controls are chained left to right from the description label. For example, a label
            // at X=100 that is 120 pixels wide puts the box at 230 (100+120+10). With a 67-pixel
            // box the format label then goes to 302 (230+67+5). Hidden controls are positioned
            // too.
            mtxtDataReferencia.Left = lblDescricaoAssociacao.Location.X + lblDescricaoAssociacao.Size.Width + 10;
            lblDdMmAaaa.Left = mtxtDataReferencia.Location.X + mtxtDataReferencia.Size.Width + 5;

            mtbHoraMinutoAssociacao.Left = lblDdMmAaaa.Location.X + lblDdMmAaaa.Size.Width + 15;
            lblHhMm.Left = mtbHoraMinutoAssociacao.Location.X + mtbHoraMinutoAssociacao.Size.Width + 5;

            // The competence type is compared with TipoPeriodicidade. A value that matches none of
            // the three branches leaves the competence controls as they were.
            if (iTipoDataComp == (int) TipoPeriodicidade.Anual)
            {
                mtxtDataCompetencia.Visible = false;
                // Visibility is first taken from the flag and then overwritten with true, so in
                // the annual branch the year box is always shown while the labels still follow the
                // flag.
                mtxtAno.Visible = (strFlag == "N");
                mtxtAno.Text = string.Empty;
                mtxtAno.Visible = true;
                lblDDmmaaaaCompetencia.Text = "aaaa";
                lblDDmmaaaaCompetencia.Visible = (strFlag == "N");
                lblDataCompetencia.Visible = (strFlag == "N");
            }
            else if (iTipoDataComp == (int) TipoPeriodicidade.Mensal)
            {
                // The monthly branch uses the 48-pixel month-and-year mask. Box and labels are
                // visible only when the flag is "N".
                mtxtAno.Visible = false;
                mtxtDataCompetencia.Text = string.Empty;
                mtxtDataCompetencia.Mask = "00/0000";
                mtxtDataCompetencia.Width = 48;
                mtxtDataCompetencia.Visible = (strFlag == "N");
                lblDDmmaaaaCompetencia.Text = "mm/aaaa";
                lblDDmmaaaaCompetencia.Visible = (strFlag == "N");
                lblDataCompetencia.Visible = (strFlag == "N");

                // When a tree node is selected and its Tag differs from "S", the node document's
                // competence end date is copied in as a two-digit month and the year, for example
                // month 3 becomes "03". DateTime.MinValue means no date is stored.
                if (NoIPESel != null && NoIPESel.Tag != "S")
                {
                    //Pega a data da competencia do xml de envio e atualiza o campo data competencia
                    //Se o DateTime não estiver vazio
                    if (NoIPESel.Arvore.Documento.DataFimCompetenciaArquivo != DateTime.MinValue)
                        if (mtxtDataCompetencia.Visible)
                            mtxtDataCompetencia.Text = NoIPESel.Arvore.Documento.DataFimCompetenciaArquivo.Month.ToString("00") + "/" +
                                                       NoIPESel.Arvore.Documento.DataFimCompetenciaArquivo.Year;
                }
            }
            else if (iTipoDataComp == (int) TipoPeriodicidade.Diaria)
            {
                // The daily branch uses the full date mask at 67 pixels. A stored competence date
                // is copied in as "dd/MM/yyyy".
                mtxtAno.Visible = false;
                mtxtDataCompetencia.Text = string.Empty;
                mtxtDataCompetencia.Mask = "00/00/0000";
                mtxtDataCompetencia.Width = 67;
                mtxtDataCompetencia.Visible = (strFlag == "N");
                lblDDmmaaaaCompetencia.Text = "dd/mm/aaaa";
                lblDDmmaaaaCompetencia.Visible = (strFlag == "N");
                lblDataCompetencia.Visible = (strFlag == "N");

                if (NoIPESel != null && NoIPESel.Tag != "S")
                {
                    //Pega a data da competencia do xml de envio e atualiza o campo data competencia
                    //Se o DateTime não estiver vazio
                    if (NoIPESel.Arvore.Documento.DataFimCompetenciaArquivo != DateTime.MinValue)
                        if (mtxtDataCompetencia.Visible)
                            mtxtDataCompetencia.Text = NoIPESel.Arvore.Documento.DataFimCompetenciaArquivo.ToString("dd/MM/yyyy");
                }
            }

            // The competence label text is set after the branches and is read below to place the
            // box next to it.
            lblDataCompetencia.Text = strDescricaoDataComp;

            // Checked in order: a visible date box gets the date-required message, otherwise a
            // visible year box gets the year message, otherwise the mark is cleared.
            if (mtxtDataCompetencia.Visible) ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("DATA_COMPETENCIA_OBRIGATORIA_IPE").DescricaoLiteral);
            else if (mtxtAno.Visible) ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("ANO_COMPETENCIA_OBRIGATORIO_IPE").DescricaoLiteral);
            else ProvedorErro.SetError(lblDDmmaaaaCompetencia, string.Empty);

            // Same left-to-right chaining as for the reference date: box 10 pixels after the
            // label, format label 5 pixels after the box.
            mtxtDataCompetencia.Left = lblDataCompetencia.Location.X + lblDataCompetencia.Size.Width + 10;
            lblDDmmaaaaCompetencia.Left = mtxtDataCompetencia.Location.X + mtxtDataCompetencia.Size.Width + 5;

            // A competence date already stored on the selected node overrides the mark set above
            // and clears it.
            if (NoIPESel != null && NoIPESel.Tag != "S")
            {
                //Se o DateTime não estiver vazio, a data de competência já está informada
                if (NoIPESel.Arvore.Documento.DataFimCompetenciaArquivo != DateTime.MinValue)
                    ProvedorErro.SetError(lblDDmmaaaaCompetencia, string.Empty);
            }

            //Controla o campo de assuntos
            if (documento.FlagAssunto == 'I')
            {
                // With FlagAssunto 'I', subjects are not loaded: the combo is emptied and
                // disabled, and the group carries no error.
                cmbAssunto.Items.Clear();
                cmbAssunto.Enabled = false;
                ProvedorErro.SetError(grpAssuntos, string.Empty);
            }
            else
            {
                // Any other flag loads the subjects and marks the subject group as not yet filled.
                CarregarAssuntos(pCodCategoria, pCodTipo, pCodEspecie);
                ProvedorErro.SetError(grpAssuntos, LiteralTraduzida("ASSUNTO_NAO_INFORMADO_IPE").DescricaoLiteral); 
                // After this, the publications group gets an error only when FlagPublicacao is 'O'
                // and the publication grid has no rows.
                cmbAssunto.Enabled = true;
            }


            //Controla o campo de publicações
            if ((objDadosAssociacao.FlagPublicacao == 'O') && (dgvPublicacoes.DataGridView.Rows.Count < 1))
                ProvedorErro.SetError(grpPublicacoes, LiteralTraduzida("PUBLICACAO_NAO_INFORMADA_IPE").DescricaoLiteral); 
            else
                ProvedorErro.SetError(grpPublicacoes, string.Empty);

            // _documento and objDadosAssociacao now hold the same record. ValidarAnexo and Anexo
            // write file size and path fields into it.
            _documento = documento;
        }

        /// <summary>
        /// Carregar Assuntos
        /// </summary>
        /// <param name="pCodCategoria">código da categoria</param>
        /// <param name="pCodTipo">código do tipo</param>
        /// <param name="pCodEspecie">código da espécie</param>
        private void CarregarAssuntos(int pCodCategoria, int pCodTipo, int pCodEspecie)
        {
            var objDocumentoGer = new DocumentoGerenciador(this);
            
            cmbAssunto.Items.Clear();

            // Only FlagAssunto 'D' adds "Outro Assunto" at index 0. With any other flag, real
            // subjects start at index 0.
            if (objDadosAssociacao.FlagAssunto == 'D')
                cmbAssunto.Items.Insert(0, "Outro Assunto");

            var lstAssuntos = new List<AssuntoDocumento>();
            lstAssuntos.AddRange(objDocumentoGer.CarregarAssunto(pCodCategoria, pCodTipo, pCodEspecie));

            // The combo holds AssuntoDocumento objects shown through DescricaoAssunto and starts
            // with no selection.
            cmbAssunto.Items.AddRange(lstAssuntos.ToArray());
            cmbAssunto.DisplayMember = "DescricaoAssunto";
            // The grid's add and remove buttons are turned on whenever the combo has at least one
            // item. Nothing here turns them off when it is empty.
            cmbAssunto.SelectedIndex = -1;

            //Habilitar botões de inserção de assuntos (+) e remoção dos mesmos (-).
            if (cmbAssunto.Items.Count > 0)
                dgvAssuntos.AjustarVisibilidadeBotoes(true, true, true);
        }

        /// <summary>
        /// Carregar Tipo de Apresentação
        /// </summary>
        /// <param name="pRemoverApresentacao">Atributo para remover apresentação</param>
        private void CarregarTipoApresentacao(bool pRemoverApresentacao)
        {
            // Items come from the MDI parent. MdiParent must be a FormularioMdi, or the cast
            // throws, and a null parent throws as well.
            cmbTipoApresentacao.Items.Clear();

            var lstTipoApresentacao = new List<DetalheDominio>();

            lstTipoApresentacao.AddRange(((FormularioMdi)MdiParent).CarregaComboTipoApresentacao(pRemoverApresentacao));

            cmbTipoApresentacao.Items.AddRange(lstTipoApresentacao.ToArray());

            cmbTipoApresentacao.DisplayMember = "DescricaoOpcaoDominio";
            // The first presentation type is selected by default.
            cmbTipoApresentacao.SelectedIndex = 0;
        }

        #region Métodos de Seleção de Combo

        /// <summary>
        /// Selecionar Combo Empresa
        /// </summary>
        /// <param name="pNumeroSequencialRegistroNorrovio">número sequencial de registro da empresa</param>
        private void SelecionarComboEmpresa(int pNumeroSequencialRegistroNorrovio)
        {
            // Zero or negative numbers leave the selection untouched. Otherwise the first empresa
            // with that number is selected, and a number with no match also leaves the selection
            // as it was.
            if (pNumeroSequencialRegistroNorrovio > 0)
            {
                for (int i = 0; i < cmbEmpresas.Items.Count; i++)
                {
                    var empresa = (CompanhiaAberta)cmbEmpresas.Items[i];
                    if (empresa.NumeroSequencialRegistroNorrovio == pNumeroSequencialRegistroNorrovio)
                    {
                        cmbEmpresas.SelectedItem = empresa;
                        break;
                    }
                }
            }
        }   
     
        /// <summary>
        /// Selecionar Combo Categoria
        /// </summary>
        /// <param name="pCodigoCategoria">código da categoria</param>
        private void SelecionarComboCategoria(int pCodigoCategoria)
        {
            // Same linear search over the categories. Codes of zero or below are ignored.
            if (pCodigoCategoria > 0)
            {
                for (int i = 0; i < cmbCategoria.Items.Count; i++)
                {
                    var documento = (Documento)cmbCategoria.Items[i];
                    if (documento.CodigoCategoria == pCodigoCategoria)
                    {
                        cmbCategoria.SelectedItem = documento;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selecionar Combo Tipo
        /// </summary>
        /// <param name="pCodigoTipo">código do tipo</param>
        private void SelecionarComboTipo(int pCodigoTipo)
        {
            // Selects the first tipo whose CodigoTipo matches. A code that no item has leaves the
            // current selection.
            if (pCodigoTipo > 0)
            {
                for (int i = 0; i < cmbTipo.Items.Count; i++)
                {
                    var documento = (Documento)cmbTipo.Items[i];
                    if (documento.CodigoTipo == pCodigoTipo)
                    {
                        cmbTipo.SelectedItem = documento;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selecionar Combo Especie
        /// </summary>
        /// <param name="pCodigoEspecie">código da espécie</param>
        private void SelecionarComboEspecie(int pCodigoEspecie)
        {
            // Selects the first espécie whose CodigoEspecie matches. Codes of zero or below do
            // nothing.
            if (pCodigoEspecie > 0)
            {
                for (int i = 0; i < cmbEspecie.Items.Count; i++)
                {
                    var documento = (Documento)cmbEspecie.Items[i];
                    if (documento.CodigoEspecie == pCodigoEspecie)
                    {
                        cmbEspecie.SelectedItem = documento;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selecionar Combo Assunto
        /// </summary>
        /// <param name="pCodAssunto">código do assunto</param>
        private void SelecionarComboAssunto(int pCodAssunto)
        {
            if (pCodAssunto > 0)
            {
                // The search starts at index 1 and skips index 0, where "Outro Assunto" is placed
                // when FlagAssunto is 'D'.
                for (int i = 1; i < cmbAssunto.Items.Count; i++)
                {
                    var objAssunto = (AssuntoDocumento)cmbAssunto.Items[i];
                    if (objAssunto.CodigoAssunto == pCodAssunto)
                    {
                        cmbAssunto.SelectedItem = objAssunto;
                        break;
                    }
                }
            }
            else
            {
                // A code of zero or below is used directly as the index: 0 selects the first item,
                // -1 clears the selection, and lower values make the combo throw.
                cmbAssunto.SelectedIndex = pCodAssunto;
            }
        }

        /// <summary>
        /// Selecionar Combo Tipo de Apresentação
        /// </summary>
        /// <param name="pCodTipoApresentacao">código do tipo de apresentação</param>
        private void SelecionarComboTipoApresentacao(int pCodTipoApresentacao)
        {
            if (pCodTipoApresentacao > 0)
            {
                // The match uses the option code inside each DetalheDominio's Dominio.
                for (int i = 0; i < cmbTipoApresentacao.Items.Count; i++)
                {
                    var detalheDominio = (DetalheDominio)cmbTipoApresentacao.Items[i];
                    if (detalheDominio.Dominio.CodigoOpcao == pCodTipoApresentacao)
                    {
                        cmbTipoApresentacao.SelectedItem = detalheDominio;
                        break;
                    }
                }
            }
            else
            {
                // As with subjects, 0 selects the first presentation type and -1 clears the
                // selection.
                cmbTipoApresentacao.SelectedIndex = pCodTipoApresentacao;
            }
        }

        /// <summary>
        /// Selecionar Combo Publicação
        /// </summary>
        /// <param name="pCodPublicacao">código da Publicação</param>
        private void SelecionarComboPublicacao(int pCodPublicacao)
        {
            if (pCodPublicacao > 0)
            {
                // Starts at 1 to pass over "Outra Publicação" at index 0.
                for (int i = 1; i < cmbPublicacao.Items.Count; i++)
                {
                    var objPublicacao = (PublicacaoDocumento)cmbPublicacao.Items[i];
                    if (objPublicacao.CodigoPublicacao == pCodPublicacao)
                    {
                        cmbPublicacao.SelectedItem = objPublicacao;
                        break;
                    }
                }
            }
            else
            {
                // Code 0 selects "Outra Publicação" and -1 clears the combo.
                cmbPublicacao.SelectedIndex = pCodPublicacao;
            }
        }   
                
        #endregion

        /// <summary>
        /// Valida o anexo
        /// </summary>
        /// <param name="pArquivo">arquivo que será validado</param>
        private bool ValidarAnexo(FileInfo pArquivo)
        {
            bool boRetorno = false;

            // An empty file is refused with a message and the method returns false.
            if (pArquivo.Length == 0)
            {
                ExibirMensagens.Informacao(MdiParent, "ERRO", LiteralTraduzida("ARQUIVO_VAZIO_IPE").DescricaoLiteral);
            }
            else
            {
                boRetorno = true;

                // The size is stored in kilobytes by integer division: 1500 bytes gives 1, and
                // 1023 bytes gives 0.
                _documento.TamanhoArquivo = (pArquivo.Length / 1024);
            }

            return boRetorno;
        }

        /// <summary>
        /// Evento que ocorre quando o dialogo está em processo de fim da seleção do arquivo.
        /// </summary>
        /// <param name="sender">Objeto que chamou o evento.</param>
        /// <param name="e">Parametro de argumentos do evento.</param>
        private void ofDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var GerenciadorDocumento = new DocumentoGerenciador(this);
            // The handler is attached in CreateOpenFileDialog, so sender is always the
            // OpenFileDialog built there.
            var o = (OpenFileDialog)sender;

            var inFo = new FileInfo(o.FileName);

            // SafeFileName holds the name without its folder, and it becomes the name of the copy
            // under _PathSistema. The path is plain concatenation, so any separator has to come
            // from _PathSistema.
            _NomeArquivo = o.SafeFileName;

            // A rejected file is not copied. Cancel is not set, so the dialog still closes.
            if (ValidarAnexo(inFo))
            {
                GerenciadorDocumento.SalvaArquivoOriginalPathSistema(o.FileName, _PathSistema + _NomeArquivo);
                txtCaminhoArquivoOriginal.Text = o.FileName;
                // The PDF is generated from the original file's full path, not from the copy.
                GerarPdf(txtCaminhoArquivoOriginal.Text);
            }
        }

        /// <summary>
        /// Cria os parametro do superDialogo.
        /// </summary>
        private void CreateOpenFileDialog()
        {

            // Dialogo de retorno para importação de arquivo.
            OpenFileDialog openFileDialog1 = new OpenFileDialog
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Filter = LiteralTraduzida("OFFICE_FILES").DescricaoLiteral
                                                + @" (*.doc; *docx; *xls; *xlsx;)|*.doc; *docx; *xls; *xlsx| "
                                                + LiteralTraduzida("PDF_FILES").DescricaoLiteral
                                                + @" (*.pdf)|*.pdf| " 
                                                + LiteralTraduzida("TEXT_FILES").DescricaoLiteral
                                                + @" (*.txt)|*.txt",
                    FilterIndex = 1,
                    CheckFileExists = true,
                    CheckPathExists = true,
                    Multiselect = false
                };
            // The handler is attached before the modal ShowDialog call, so all the import work
            // runs inside FileOk while the dialog is closing. The dialog result itself is not
            // read.
            openFileDialog1.FileOk += ofDialog_FileOk;
            openFileDialog1.ShowDialog(this);
        }

        /// <summary>
        /// Método responsável por incluir, excluir e abrir o anexo.
        /// </summary>
        /// <param name="opcao">Opcao: excluir, incluir ou abrir.</param>
        private void Anexo(string opcao)
        {
            // The manager is used only by the "remover" branch.
            var gerenciadorDocumento = new DocumentoGerenciador(this);
            // processo is created only in the "abrir" branch and is never started; the finally
            // block closes and disposes it whenever it exists.
            Process processo = null;

            try
            {
                // Any option other than these three strings does nothing.
                switch (opcao)
                {
                    case "abrir":
                        processo = new Process();
                        string titulo = ((FormularioMdi)MdiParent).Text;
                        // The viewer opens non-modally on _ArqAnexoPDF, titled with the MDI
                        // window's caption.
                        var relatorioAbrir = new FormularioRelatorioPdf(_ArqAnexoPDF, titulo);
                        relatorioAbrir.Show();
                        break;

                    case "importar":
                        // The import itself finishes in ofDialog_FileOk.
                        CreateOpenFileDialog();
                        break;

                    case "remover":
                        // Deletes the copy at the same _PathSistema + _NomeArquivo path written by
                        // ofDialog_FileOk.
                        gerenciadorDocumento.ExcluiArquivosDiretorio(_PathSistema + _NomeArquivo);
                        txtCaminhoArquivoOriginal.Text = string.Empty;
                        //camposInternos
                        _NomeArquivo = null;
                        // Every file field on the form and on _documento is reset, so no later
                        // step sees the removed file. _documento must have been set by
                        // ControlaCampos before this branch runs.
                        _NomeArquivoOriginal = null;
                        _NomeArquivoPDF = null;
                        _ArqAnexoOriginal = null;
                        _ArqAnexoPDF = null;
                        _documento.ExtensaoArquivo = null;
                        _documento.TextoCaminhoGeracaoArquivo = null;
                        _TamanhoArquivo = 0;
                        _documento.TamanhoArquivo = 0;
                        break;
                }
                
            }
            finally
            {
                if (processo != null)
                {
                    processo.Close();
                    processo.Dispose();
                }
            }
        }
    }
}
