/*
 * Fills and selects the combo boxes of the document form and reacts to changes in its company and
 * document type combos, as one part of the form class. Each loader clears a combo, refills it with
 * the list returned by the MDI parent (FormularioMdi), sets DisplayMember and selects the item
 * whose code matches the value held by _documentoGerenciador, mostly through SelecionarItemCombo.
 * The related document combo is rebuilt from the documents of the chosen company, with a default
 * pick for a new document. PopularCampos copies the manager's values into the text fields, the
 * company type combo and the modality tree. The event handlers write the chosen company and type
 * back to _documentoGerenciador and show any error on the combo through ProvedorErro.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades; 
#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        #region #Combos

        /// <summary>
        /// Rebuilds cmbDocumentoRelacionado for one company. The candidates are type 1 documents:
        /// every one without a delivery protocol, one with a protocol chosen by latest reference
        /// date and then highest version, and the document whose number equals the manager's
        /// related code if it is not yet listed. The related document is then selected. For a new
        /// document (sequential number 0) with no related match, a default is picked instead. Type
        /// codes below 2 hide the date panels at the end.
        /// </summary>
        private void CarregaComboDocumentoRelacionado(int numeroSequencialRegistroNorrovio)
        {
            // Replaces the shared _documentosExistentes on every call, so it always holds the
            // documents of the last company loaded here.
            _documentosExistentes = _documentoGerenciador.ListarPorRegistroNorrovio(numeroSequencialRegistroNorrovio);

            var documentosRelacionados = new List<Documento>();

            // Inclui os Só Consulta do documento corrente
            var listaSoConsulta = _documentosExistentes.FindAll(member => member.CodigoTipoDocumento == 1 && !string.IsNullOrEmpty(member.ProtocoloEntrega));

            // Ascending order by sequential number decides ties below. The loop keeps the first
            // item on an equal date and version because it uses strict "<", and the fallback takes
            // the last item, which has the highest number.
            listaSoConsulta.Sort(delegate(Documento m1, Documento m2)
            {
                return m1.NumeroSequencialDocumento.CompareTo(m2.NumeroSequencialDocumento);
            });

            Documento documentoSoConsulta = null;

            // A value of 0 or less means there is no related document; that case is tested before
            // it is used to add an item.
            var documentoRelacionadoCodigo = _documentoGerenciador.RetornarDocumentoRelacionado();

            // Inclui o Só Consulta que tem o mesmo código do documento Relacionado
            var documentoSoConsultaByCodigo = _documentosExistentes.Find(member => member.NumeroSequencialDocumento == documentoRelacionadoCodigo);

            // Example with (31/03/2023, v2), (31/03/2023, v3) and (31/12/2022, v5): the first item
            // sets the date and index 0 with version 2; the second has the same date and 3 > 2, so
            // index 1 wins; the third is older and is skipped. The result is index 1.
            if (listaSoConsulta.Count > 0)
            {
                var indiceMaiorDataVersao = -1;
                int versao = 0;
                var dataAux = DateTime.MinValue;
                for (int i = 0; i < listaSoConsulta.Count; i++)
                {
                    if (dataAux < listaSoConsulta[i].DataReferenciaDocumento)
                    {
                        dataAux = listaSoConsulta[i].DataReferenciaDocumento;
                        versao = 0;
                        if (versao < listaSoConsulta[i].NumeroVersaoDocumento)
                        {
                            versao = listaSoConsulta[i].NumeroVersaoDocumento;
                            indiceMaiorDataVersao = i;
                        }
                    }

                    else if (dataAux == listaSoConsulta[i].DataReferenciaDocumento)
                    {
                        if (versao < listaSoConsulta[i].NumeroVersaoDocumento)
                        {
                            versao = listaSoConsulta[i].NumeroVersaoDocumento;
                            indiceMaiorDataVersao = i;
                        }
                    }
                }
                // The index stays -1 only when no item had a version above zero; the document with
                // the highest sequential number is used then.
                if (indiceMaiorDataVersao > -1)
                {
                    documentoSoConsulta = listaSoConsulta[indiceMaiorDataVersao];
                }
                else
                {
                    documentoSoConsulta = listaSoConsulta[listaSoConsulta.Count - 1];
                }
            }

            // Inclui os Para aguardar entrega ou Só Consulta 
            var listaParaAguardarEntregaOuSoConsulta = _documentosExistentes.FindAll(member => member.CodigoTipoDocumento == 1 && string.IsNullOrEmpty(member.ProtocoloEntrega));

            // Items without a protocol come first in the combo, followed by the single chosen item
            // with a protocol.
            documentosRelacionados.AddRange(listaParaAguardarEntregaOuSoConsulta);
            
            // Stays null when the company has no type 1 document with a protocol, so nothing of
            // that kind is added.
            if (documentoSoConsulta != null)
            {
                documentosRelacionados.Add(documentoSoConsulta);
            }
            
            if (documentoRelacionadoCodigo > 0)
            {
                // The related document may be an older version that the latest-date choice above
                // did not keep. This search makes sure it still shows up.
                var temDocRelacionado = documentosRelacionados.Find(member => member.NumeroSequencialDocumento == documentoRelacionadoCodigo);
                
                //Adiciona o Documento pelo código do relacionado caso não deja sido adicionado (situação em que cai em uma nova versão)
                if (temDocRelacionado == null)
                {
                    // documentoSoConsultaByCodigo was searched among all existing documents
                    // without a type filter, so it is added only if found there.
                    if (documentoSoConsultaByCodigo != null)
                    {
                        documentosRelacionados.Add(documentoSoConsultaByCodigo);
                    } 
                }
            }
            
            // The combo shows each item through the NomeDocumentoRelacionado property of
            // Documento.
            cmbDocumentoRelacionado.Items.Clear();
            cmbDocumentoRelacionado.Items.AddRange(documentosRelacionados.ToArray());
            cmbDocumentoRelacionado.DisplayMember = "NomeDocumentoRelacionado";
            // Preselects the related document when it is in the list; for an existing document
            // this is the only selection made.
            Documento docSel = documentosRelacionados.Find(d => d.NumeroSequencialDocumento == documentoRelacionadoCodigo);
            // The default choice below runs only for a document not yet saved, whose sequential
            // number is 0.
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() == 0)
            {
                // Compares with the year of the local clock; when any candidate falls in the
                // current year, only current-year candidates can become the default.
                var anoAtual = documentosRelacionados.Exists(d => d.DataReferenciaDocumento.Year == DateTime.Now.Year);

                if (docSel == null)
                {
                    //Caso exista documento relacionado de ano atual, busca apenas do ano atual
                    //Caso contrário, para novo formulario (sem documento) retorna a versão mais recente do doc que aguarda entrega e marca.
                    if (anoAtual)
                    {
                        // An item with a protocol beats any item without one. Until the first
                        // protocol item is accepted, the version bar is reset to 0 for each
                        // protocol item, so a lower version still wins. Example: [no protocol v3,
                        // protocol v1] picks v3 first, then the reset lets v1 replace it.
                        var numeroVersaoDocumentoDefautl = 0;
                        var achouAguardaEntregaAnoAtual = false;
                        foreach (var d in documentosRelacionados)
                        {
                            if (!string.IsNullOrEmpty(d.ProtocoloEntrega))
                            {
                                if (!achouAguardaEntregaAnoAtual)
                                    numeroVersaoDocumentoDefautl = 0;
                                if (d.NumeroVersaoDocumento > numeroVersaoDocumentoDefautl && d.DataReferenciaDocumento.Year == DateTime.Now.Year)
                                {
                                    achouAguardaEntregaAnoAtual = true;
                                    docSel = d;
                                    numeroVersaoDocumentoDefautl = d.NumeroVersaoDocumento;
                                }
                            }
                            else
                            {
                                // Items without a protocol are considered only while no protocol
                                // item has been chosen, and only the highest version among them is
                                // kept.
                                if (!achouAguardaEntregaAnoAtual && d.NumeroVersaoDocumento > numeroVersaoDocumentoDefautl && d.DataReferenciaDocumento.Year == DateTime.Now.Year)
                                {
                                    docSel = d;
                                    numeroVersaoDocumentoDefautl = d.NumeroVersaoDocumento;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same rule as the current-year branch, but over every candidate
                        // regardless of year.
                        var numeroVersaoDocumentoDefautl = 0;
                        var achouAguardaEntrega = false;
                        foreach (var d in documentosRelacionados)
                        {
                            if (!string.IsNullOrEmpty(d.ProtocoloEntrega))
                            {
                                if (!achouAguardaEntrega)
                                    numeroVersaoDocumentoDefautl = 0;
                                if (d.NumeroVersaoDocumento > numeroVersaoDocumentoDefautl)
                                {
                                    achouAguardaEntrega = true;
                                    docSel = d;
                                    numeroVersaoDocumentoDefautl = d.NumeroVersaoDocumento;
                                }
                            }
                            else
                            {
                                if (!achouAguardaEntrega && d.NumeroVersaoDocumento > numeroVersaoDocumentoDefautl)
                                {
                                    docSel = d;
                                    numeroVersaoDocumentoDefautl = d.NumeroVersaoDocumento;
                                }
                            }
                        }
                    }
                }                          
            }

            // A null docSel leaves the combo with no item selected.
            cmbDocumentoRelacionado.SelectedItem = docSel;
            
            // Document type codes below 2 hide the type panel and use the compact layout.
            if (_documentoGerenciador.RetornarTipoDocumento() < 2)
                HabilitarDesabilitarPainelDocumento(false);
        }

        /// <summary>
        /// Habilita/Desabilita o painel de datas e trimestre para que possa ser alterado no documento
        /// </summary>
        /// <param name="habilitar"></param>
        private void HabilitarDesabilitarPainelDocumento(bool habilitar)
        {
            // Both panels follow the flag. The company combo width and the save button position
            // switch between two fixed layouts: 763 and (680, 613) when shown, 461 and (390, 560)
            // when hidden.
            pnlTipoDocumento.Visible = habilitar;

            if (habilitar)
            {
                pnlExerciciosSociaisTrimestres.Visible = habilitar;
                cmbEmpresas.Width = 763;

                btnSalvar.Location = new Point(680, 613);
            }
            else
            {
                pnlExerciciosSociaisTrimestres.Visible = habilitar;
                cmbEmpresas.Width = 461;
                btnSalvar.Location = new Point(390, 560);
            }
        }

        /// <summary>
        /// Two paths. With a preset document type and no document yet, it only selects that type
        /// and runs the type change handler. Otherwise it selects the company, fills the date,
        /// version, requirement, responsible, protocol and delivery date fields, shows the backup
        /// button when a backup exists, and sets the company type and modality tree.
        /// </summary>
        private void PopularCampos()
        {
            if (CodigoTipoDocumento > 0 && _numeroSequencialDocumento == 0)
            {
                // The handler is called directly because SelectedIndexChanged is raised only when
                // the index really changes, and its work must run even if the type was already
                // selected.
                SelecionarItemCombo(cmbTipoDocumento, CodigoTipoDocumento);
                cmbTipoDocumento_SelectedIndexChanged(cmbTipoDocumento, EventArgs.Empty);
            }

            else
            {
                // A known company with no document that is neither a new version nor a new form is
                // selected by its own number, and the combo stays enabled. Every other case
                // selects the company stored in the manager.
                if (_numeroSequencialRegistroNorrovio > 0 && _numeroSequencialDocumento <= 0 && !_criarNovaVersao && !_criarNovoFormulario)
                {
                    SelecionarComboEmpresa(_numeroSequencialRegistroNorrovio, true);
                }

                else
                {
                    SelecionarComboEmpresa();
                }

                PopularDataReferencia();

                txtVersaoAnteriorDocumento.Text = _documentoGerenciador.RetornarVersaoDocumento().ToString();
                txtNumeroExigencia.Text = _documentoGerenciador.RetornarNumeroExigenciaReapresentacaoNorrovio();
                
                txtResponsavelEntrega.Text = _documentoGerenciador.RetornarNomeLoginResponsavelEntrega();
                                
                var protocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

                // The protocol and delivery date fields are only ever made visible here, never
                // hidden, so a reused form keeps them shown.
                if (!string.IsNullOrEmpty(protocoloEntrega))
                {
                    lblProtocoloEntrega.Visible = txtProtocoloEntrega.Visible = true;
                    txtProtocoloEntrega.Text = protocoloEntrega;
                }

                var dataEntrega = _documentoGerenciador.RetornarDataEntrega();

                if (!string.IsNullOrEmpty(dataEntrega))
                {
                    lblDataEntrega.Visible = txtDataEntrega.Visible = true;
                    txtDataEntrega.Text = dataEntrega;
                }

                var existeBackup = _documentoGerenciador.ExisteArquivoBackup();
                
                if (existeBackup)
                {
                    btnRecuperarBackup.Visible = true;
                }

                // Uses the saved entity only when it exists and carries a non-zero company type.
                // Otherwise the type comes from the company of the document selected in the MDI
                // parent.
                _formularioDemonstracaoFinanceira = _formularioDemonstracaoFinanceiraGerenciador.RetornarEntidadePreenchida();                                

                if (_formularioDemonstracaoFinanceira != null && _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa != 0)
                {
                    foreach (DetalheDominio opcaoDominio in cmbTipoEmpresa.Items)
                    {
                        if (opcaoDominio.Dominio.CodigoOpcao == _formularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa)
                        {
                            cmbTipoEmpresa.SelectedItem = opcaoDominio;
                            break;
                        }
                    }                                   

                    // The node named after _codigoIndividual is checked from
                    // CodigoTipoCriterioElaboracao and the one named after _codigoConsolidado from
                    // CodigoTipoDemonstrativo. A node is left unchecked when the matching option's
                    // abbreviation, with 'ã' turned into 'a', equals the NaoSeAplica app setting.
                    // The break leaves only the inner loop, so every node is still visited.
                    for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                    {
                        if (trvDemonstrativoModalidade.Nodes[i].Name == _codigoIndividual.ToString())
                        {
                            foreach (DetalheDominio opcaoDominioCriterio in _formularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                            {
                                if (opcaoDominioCriterio.Dominio.CodigoOpcao == _formularioDemonstracaoFinanceira.CodigoTipoCriterioElaboracao)
                                {
                                    if (opcaoDominioCriterio.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                    {
                                        trvDemonstrativoModalidade.Nodes[i].Checked = true;
                                        break;
                                    }                                    
                                }
                            }
                        }
                        else if (trvDemonstrativoModalidade.Nodes[i].Name == _codigoConsolidado.ToString())
                        {
                            foreach (DetalheDominio opcaoDominioDemonstrativo in _formularioDemonstracaoFinanceiraGerenciador.ListarModalidade())
                            {
                                if (opcaoDominioDemonstrativo.Dominio.CodigoOpcao == _formularioDemonstracaoFinanceira.CodigoTipoDemonstrativo)
                                {
                                    if (opcaoDominioDemonstrativo.SiglaOpcaoDominio.Replace('ã', 'a') != ConfigurationManager.AppSettings["NaoSeAplica"])
                                    {
                                        trvDemonstrativoModalidade.Nodes[i].Checked = true;
                                        break;
                                    }                                    
                                }
                            }
                        }
                    }
                }

                else
                {
                    // Casting MdiParent to FormularioMdi throws if the form is not hosted by that
                    // parent; the same cast is used by every loader in this part.
                    SelecionarComboTipoEmpresa(((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
                }
            }
        }

        /// <summary>
        /// Selects the company type of the company loaded by its registry number. It writes that
        /// type into the financial statement manager only when the manager still holds 0, so a type
        /// already set is never overwritten. An unknown company changes nothing.
        /// </summary>
        private void SelecionarComboTipoEmpresa(int numeroSequencialRegistroNorrovio)
        {
            var companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();
            CompanhiaAberta companhiaAberta = companhiaAbertaGerenciador.SelecionarCompanhia(numeroSequencialRegistroNorrovio);

            if (companhiaAberta != null)
            {
                foreach (DetalheDominio opcaoDominio in cmbTipoEmpresa.Items)
                {
                    if (opcaoDominio.Dominio.CodigoOpcao == companhiaAberta.TipoEmpresa)
                    {
                        cmbTipoEmpresa.SelectedItem = opcaoDominio;
                        break;
                    }
                }

                if (_formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() == 0)
                {                    
                    _formularioDemonstracaoFinanceiraGerenciador.AtribuirTipoEmpresa(companhiaAberta.TipoEmpresa);                    
                }
            }           
        }

        /// <summary>
        /// The masked field always gets the raw string. The year field is filled only when the text
        /// parses as a date under the current culture, so a failed parse leaves DateTime.MinValue
        /// and the year untouched; for example, "31/03/2023" gives 2023 in a day-first culture.
        /// </summary>
        private void PopularDataReferencia()
        {
            var data = _documentoGerenciador.RetornarDataReferenciaDocumento();
            var dataReferencia = new DateTime();
            DateTime.TryParse(data, out dataReferencia);
            mtxtReferencia.Text = data;

            if (dataReferencia != DateTime.MinValue)
            {
                mtxtAno.Text = dataReferencia.Year.ToString();
            }
        }

        /// <summary>
        /// Linear search for the company whose registry number is held by the manager; with no
        /// match the current selection is kept. Each item must be a CompanhiaAberta or the cast
        /// throws.
        /// </summary>
        private void SelecionarComboEmpresa()
        {
            int numeroSequencialRegistroNorrovio = _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio();

            for (int i = 0; i < cmbEmpresas.Items.Count; i++)
            {
                CompanhiaAberta companhiaAberta = (CompanhiaAberta)cmbEmpresas.Items[i];

                if (companhiaAberta.NumeroSequencialRegistroNorrovio == numeroSequencialRegistroNorrovio)
                {
                    cmbEmpresas.SelectedItem = companhiaAberta;
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing for a number of 0 or less. The Enabled state is set only when a matching
        /// company is found, so a missing company leaves both selection and state as they were.
        /// </summary>
        private void SelecionarComboEmpresa(int numeroSequencialRegistroNorrovio, bool comboHabiliatado)
        {
            if (numeroSequencialRegistroNorrovio > 0)
            {
                for (int i = 0; i < cmbEmpresas.Items.Count; i++)
                {
                    CompanhiaAberta companhiaAberta = (CompanhiaAberta)cmbEmpresas.Items[i];

                    if (companhiaAberta.NumeroSequencialRegistroNorrovio == numeroSequencialRegistroNorrovio)
                    {
                        cmbEmpresas.SelectedItem = companhiaAberta;
                        cmbEmpresas.Enabled = comboHabiliatado;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the item whose domain code equals codigoOpcao after the two remappings below. A
        /// code below 1, or one that no item carries, falls back to the first item. Any error
        /// raised while selecting also falls back to index 0, so problems surface only when the
        /// form is saved.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {
            var itensCombo = new List<DetalheDominio>();

            //Quando o DF estiver preenchido por Lpp, no documento oficial o tipo DF é exibido como DFP
            if (codigoOpcao == (int)TipoDocumento.LinkPreliminares)
                codigoOpcao = (int)TipoDocumento.DemonstracoesFinanceiras;

            // The FRE from 2016 on (type 8, which the type list leaves out) is shown as the FRE item.
            if (combo == cmbTipoDocumento && codigoOpcao == (int)TipoDocumento.NovoFormularioReferencia)
                codigoOpcao = (int)TipoDocumento.FormularioReferencia;

            // The items are copied into a typed list so that Find can be used. The cast runs
            // outside the try, so an item that is not a DetalheDominio throws to the caller.
            for (int i = 0; i < combo.Items.Count; i++)
            {
                itensCombo.Add((DetalheDominio)combo.Items[i]);
            }

            try
            {
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    var detalhe = itensCombo.Find(delegate(DetalheDominio d) { return d.Dominio.CodigoOpcao == codigoOpcao; });
                    
                    if (detalhe == null)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        combo.SelectedItem = detalhe;
                    }
                }
            }
            catch (Exception)
            {
                //Todos os erros de validação são tratados no botão "Salvar"
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the company list with the default argument false passed to the MDI parent.
        /// </summary>
        private void CarregaComboEmpresas()
        {
            CarregaComboEmpresas(false);
        }

        /// <summary>
        /// Clearing and re-enabling the combo undoes any lock set earlier by SelecionarComboEmpresa
        /// with false. The list itself comes from FormularioMdi, and the display text is
        /// NomeRazaoSocialCompanhiaAberta.
        /// </summary>
        private void CarregaComboEmpresas(bool carregarComboEmpresas)
        {
            cmbEmpresas.Items.Clear();
            cmbEmpresas.Enabled = true;
            var companhiasAberta = new List<CompanhiaAberta>();
            companhiasAberta.AddRange(((FormularioMdi)MdiParent).CarregaComboEmpresas(carregarComboEmpresas));

            cmbEmpresas.Items.AddRange(companhiasAberta.ToArray());
            cmbEmpresas.DisplayMember = "NomeRazaoSocialCompanhiaAberta";
        }

        /// <summary>
        /// Fills the document types from the MDI parent and selects the type held by the manager,
        /// showing the preliminary link type as the financial statements item. Once a document
        /// exists (_numeroSequencialDocumento &gt; 0), the type combo is disabled so the type
        /// cannot change.
        /// </summary>
        private void CarregaComboTipoDocumento()
        {
            cmbTipoDocumento.Items.Clear();

            var detalhesDominio = new List<DetalheDominio>();
            detalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboTipoDocumento());

            cmbTipoDocumento.Items.AddRange(detalhesDominio.ToArray());
            cmbTipoDocumento.DisplayMember = "DescricaoOpcaoDominio";

            var codigoOpcaoComboTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();

            if (codigoOpcaoComboTipoDocumento == (int)TipoDocumento.LinkPreliminares) SelecionarItemCombo(cmbTipoDocumento, (int)TipoDocumento.DemonstracoesFinanceiras);
            else SelecionarItemCombo(cmbTipoDocumento, codigoOpcaoComboTipoDocumento);

            if (_numeroSequencialDocumento > 0)
            {
                cmbTipoDocumento.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the currency held by the manager; a code of 0 falls back to the first item
        /// through SelecionarItemCombo.
        /// </summary>
        private void CarregaComboMoeda()
        {
            cmbMoeda.Items.Clear();
            
            var detalhesDominio = new List<DetalheDominio>();
            detalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboMoeda());

            cmbMoeda.Items.AddRange(detalhesDominio.ToArray());

            var codigoMoeda = _documentoGerenciador.RetornarCodigoMoeda();
            SelecionarItemCombo(cmbMoeda, codigoMoeda);
            cmbMoeda.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// The list depends on the type currently selected in cmbTipoDocumento, so that combo must
        /// already have a selection, otherwise the cast of a null SelectedItem fails. A stored
        /// scale of 0 becomes code 1.
        /// </summary>
        private void CarregaComboEscalaMoeda()
        {
            cmbEscalaMoeda.Items.Clear();

            var detalhesDominio = new List<DetalheDominio>();
            detalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboEscalaMoeda(((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao));
            
            cmbEscalaMoeda.Items.AddRange(detalhesDominio.ToArray());

            var codigoEscalaMoeda = _documentoGerenciador.RetornarEscalaMoeda();

            if (codigoEscalaMoeda == 0)
            {
                codigoEscalaMoeda = 1;
            }

            SelecionarItemCombo(cmbEscalaMoeda, codigoEscalaMoeda);
            cmbEscalaMoeda.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Same order rule and default as the currency scale: needs a selected document type and
        /// turns a stored quantity scale of 0 into code 1.
        /// </summary>
        private void CarregaComboEscalaQuantidade()
        {
            cmbEscalaQuantidade.Items.Clear();

            var detalhesDominio = new List<DetalheDominio>();
            detalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboEscalaQuantidade(((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao));

            cmbEscalaQuantidade.Items.AddRange(detalhesDominio.ToArray());

            var codigoEscalaQuantidade = _documentoGerenciador.RetornarEscalaQuantidade();

            if (codigoEscalaQuantidade == 0)
            {
                codigoEscalaQuantidade = 1;
            }

            SelecionarItemCombo(cmbEscalaQuantidade, codigoEscalaQuantidade);
            cmbEscalaQuantidade.DisplayMember = "DescricaoOpcaoDominio";
        }

        private void CarregarComboCategoriaEmissor()
        {
            cmbCategoriaEmissor.Items.Clear();

            // The category is read from the company currently in _numeroSequencialRegistroNorrovio and
            // is display only. The combo is always disabled.
            var companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador(_numeroSequencialRegistroNorrovio);

            var detalhesDominio = new List<DetalheDominio>();
            detalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregarComboCategoriaEmissor());

            cmbCategoriaEmissor.Items.AddRange(detalhesDominio.ToArray());

            // A company with no category code below 1 ends up showing the first item of the list.
            var codigoCategoriaEmissor = companhiaAbertaGerenciador.RetornarCategoriaEmissor();
            SelecionarItemCombo(cmbCategoriaEmissor, codigoCategoriaEmissor);
            cmbCategoriaEmissor.Enabled = false;
            cmbCategoriaEmissor.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Fills the presentation types and sets whether the reason panel and the combo can be
        /// edited. For an existing document past version 1 the argument is forced to true before
        /// the list is requested, which also changes the list the MDI parent returns.
        /// </summary>
        private void CarregaComboTipoApresentacao(bool removerApresentacao)
        {
            if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 && _documentoGerenciador.RetornarVersaoDocumento() > 1)
            {
                removerApresentacao = true;
            }

            cmbTipoApresentacao.Items.Clear();
           
            var detalhesDominio = new List<DetalheDominio>();
            detalhesDominio.AddRange(((FormularioMdi)MdiParent).CarregaComboTipoApresentacao(removerApresentacao));    

            cmbTipoApresentacao.Items.AddRange(detalhesDominio.ToArray());

            var codigoTipoApresentacao = _documentoGerenciador.RetornarTipoApresentacao();
            
            // The reason panel is disabled for an original presentation, follows
            // removerApresentacao when no type is stored (0), and is enabled for any other type.
            if (codigoTipoApresentacao == (int)TipoApresentacao.Original)
            {
                pnlMotivoReapresentacao.Enabled = false;
            }

            else if (codigoTipoApresentacao == 0)
            {
                if (removerApresentacao)
                {
                    pnlMotivoReapresentacao.Enabled = true;
                }

                else
                {
                    pnlMotivoReapresentacao.Enabled = false;
                }
            }

            else
            {
                pnlMotivoReapresentacao.Enabled = true;
            }

            SelecionarItemCombo(cmbTipoApresentacao, codigoTipoApresentacao);
            cmbTipoApresentacao.DisplayMember = "DescricaoOpcaoDominio";

            var protocoloEntrega = _documentoGerenciador.RetornarNumeroProtocoloEntrega();

            // Editable only while there is no delivery protocol and removerApresentacao is true;
            // the forcing above already makes it true for an existing document past version 1.
            cmbTipoApresentacao.Enabled = string.IsNullOrEmpty(protocoloEntrega) && (removerApresentacao || _documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 && _documentoGerenciador.RetornarVersaoDocumento() > 1);
        }

        #endregion

        #region #Cuidar dos Eventos
        /// <summary>
        /// On leaving the company combo, clears its error and writes the registry back to the
        /// manager. No selection or the new company item stores registry 0. A real company with no
        /// registry yet in the manager reruns the selection handler to store it. A
        /// ValorInvalidoExcecao message is a literal key and is shown translated; any other error
        /// shows its raw message.
        /// </summary>
        private void cmbEmpresas_Validated(object sender, EventArgs e)
        {
            var editor = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(editor, string.Empty);

            try
            {
                var codigoNorrovio = string.Empty;
                if (editor.SelectedItem != null)
                    codigoNorrovio = ((CompanhiaAberta)editor.SelectedItem).CodigoNorrovio;

                // The placeholder is matched by comparing its NORROVIO code with the translated literal
                // text, so the translation and the placeholder item must agree.
                if (editor.SelectedItem == null || codigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                {
                    _documentoGerenciador.AtribuirRegistroNorrovio(0);
                }

                else
                {
                    int numeroSequencialRegistroNorrovio = _documentoGerenciador.RetornarNumeroSequencialRegistroNorrovio();

                    if (numeroSequencialRegistroNorrovio < 1)
                    {
                        cmbEmpresas_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(editor, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(editor, ex.Message);
            }
        }

        /// <summary>
        /// Marks the form as changed unless it is loading. Picking the new company item clears the
        /// manager's registry and opens or activates a company form; any other company reloads the
        /// related documents and stores its registry when positive. The company type is then
        /// refreshed when the company code differs from _codigoEmpresa. Errors are shown on the
        /// combo and kept in _mensagemErro.
        /// </summary>
        private void cmbEmpresas_SelectedIndexChanged(object sender, EventArgs e)
        {
            var editor = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(editor, string.Empty);

            try
            {
                if (!_estaCarregando)
                {
                    if (!_estaCarregando)
                    {
                        HouveAlteracao = true;
                    }
                }

                if (editor.SelectedItem != null)
                {
                    var codigoNorrovio = ((CompanhiaAberta)editor.SelectedItem).CodigoNorrovio;

                    // Se a nova empresa for selecionada, deve ser aberta a tela para inclusão da nova companhia aberta
                    if (codigoNorrovio == LiteralTraduzida("INCLUIR_NOVA_EMPRESA").DescricaoLiteral)
                    {
                        _documentoGerenciador.LimparRegistroNorrovio();
                        
                        // An open FormularioCompanhia among the MDI children is brought to the
                        // front instead of opening a second one.
                        foreach (Form formulario in MdiParent.MdiChildren)
                        {
                            if (formulario is FormularioCompanhia)
                            {
                                formulario.Activate();
                                break;
                            }
                        }

                        // A new form is created only while the formularioCompanhia field is null.
                        // It is shown maximized without window buttons, and its CompanhiaCriada
                        // and FormClosed events are routed back to this form.
                        if (formularioCompanhia == null)
                        {
                            formularioCompanhia = new FormularioCompanhia();
                            formularioCompanhia.Text = LiteralTraduzida("NOVO_EMISSOR").DescricaoLiteral;
                            formularioCompanhia.MdiParent = MdiParent;
                            formularioCompanhia.CompanhiaCriada += new EventHandler(formularioCompanhia_CompanhiaCriada);
                            formularioCompanhia.FormClosed += new FormClosedEventHandler(formularioCompanhia_FormClosed);
                            formularioCompanhia.ControlBox = false;
                            formularioCompanhia.MinimizeBox = false;
                            formularioCompanhia.MaximizeBox = false;
                            formularioCompanhia.WindowState = FormWindowState.Maximized;
                            formularioCompanhia.Show();
                        }
                    }
                    else
                    {
                        var numeroSequencialRegistroNorrovio = ((CompanhiaAberta)editor.SelectedItem).NumeroSequencialRegistroNorrovio;
                        // The related documents are reloaded before the registry is stored, and a
                        // registry of 0 or less is not written to the manager or to
                        // _numeroSequencialRegistroNorrovio.
                        CarregaComboDocumentoRelacionado(numeroSequencialRegistroNorrovio);

                        if (numeroSequencialRegistroNorrovio > 0)
                        {
                            _documentoGerenciador.AtribuirRegistroNorrovio(numeroSequencialRegistroNorrovio);
                            _numeroSequencialRegistroNorrovio = numeroSequencialRegistroNorrovio;
                        }
                    }

                    // Convert.ToInt32 throws for a non-numeric NORROVIO code, such as the placeholder
                    // literal, and the catch below reports it as a combo error.
                    if (_codigoEmpresa.ToString() != Convert.ToInt32(((CompanhiaAberta)editor.SelectedItem).CodigoNorrovio).ToString())
                    {
                        // The company type is reloaded only when the selected company's code
                        // differs from _codigoEmpresa.
                        SelecionarComboTipoEmpresa(((CompanhiaAberta)editor.SelectedItem).NumeroSequencialRegistroNorrovio);
                    }
                }
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(editor, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
                _mensagemErro = valorInvalidoExcecao.Message;
            }
            catch (Exception exception)
            {
                ProvedorErro.SetError(editor, exception.Message);
                _mensagemErro = exception.Message;
            }

            // Focus always moves to the year field, even after an error.
            mtxtAno.Focus();
        }

        /// <summary>
        /// On leaving the type combo, clears its error. No selection stores type 0. A selection
        /// while the manager holds no type (below 1) reruns the type change handler to store it.
        /// Errors are shown on the combo the same way as for the company combo.
        /// </summary>
        private void cmbTipoDocumento_Validated(object sender, EventArgs e)
        {
            var editor = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(editor, string.Empty);

            try
            {
                if (editor.SelectedItem == null)
                {
                    _documentoGerenciador.AtribuirTipoDocumento(0);
                }

                else
                {
                    var codigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();

                    if (codigoTipoDocumento < 1)
                    {
                        cmbTipoDocumento_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao valorInvalidoExcecao)
            {
                ProvedorErro.SetError(editor, LiteralTraduzida(valorInvalidoExcecao.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(editor, ex.Message);
            }
        }
        #endregion
    }
}
