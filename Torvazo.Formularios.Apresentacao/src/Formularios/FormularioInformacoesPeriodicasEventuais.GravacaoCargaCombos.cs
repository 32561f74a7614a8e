/*
 * Builds and saves a periodic or eventual information document from this form, and fills the
 * combos and grids the form reads from. Salvar turns the masked reference and competency texts
 * into full timestamps and stores them in _DataReferencia, _DataInicioCompetencia and
 * _DataFimCompetencia. It then checks DocumentoGerenciador for an existing version, chosen by
 * _OrigemChamada and the association's multiple-presentation flag. If nothing blocked the save, it
 * copies the fields into _documento, saves it, and saves each subject and publication grid row
 * under the returned key. The grid column order set in CarregarEstruturaGrids must match the
 * column indexes Salvar reads, and the combo loaders need an MdiParent that is a FormularioMdi.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System.Data.OleDb;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torvazo.Formularios.Excecoes;
using Microsoft.Office.Interop.Excel;
using System.Drawing.Imaging;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Apresentacao.Interface;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioInformacoesPeriodicasEventuais : FormularioBase, IFormulario
    {
        public void Salvar()
        {

            try
            {
                // Reset first, so a failed or cancelled attempt leaves salvar false; it becomes
                // true only after the subjects and publications are written.
                salvar = false;
                // Despite its name, this flag marks a failure: any date, year or duplicate problem
                // sets it, and the save block further down runs only while it stays false.
                bool PrimeiroIdioma = false;
                DocumentoGerenciador Gerenciador = new DocumentoGerenciador(this);
                string DataReferencia = string.Empty;
                // Placeholder only; the parse below replaces it or throws into the catch, which
                // leaves the field _DataReferencia unchanged.
                DateTime _DataCompleta = DateTime.Now;

                try
                {
                    DataReferencia = mtxtDataReferencia.Text;

                    // Parses with the current culture, so an invalid or empty mask text throws
                    // here and goes to the date error handler.
                    _DataCompleta = Convert.ToDateTime(DataReferencia);

                    //*** Verifica tipo de formatacao da data, e concatena a HH:mm da referencia ***            
                    switch (objDadosAssociacao.TipoFormatoDataReferencia)
                    {
                        case (int)EnumFormatacaoDataReferencia.MES_ANO:
                            // For a month/year mask such as "03/2024", Substring(0, 2) gives "03"
                            // and Substring(3, 4) gives "2024", and these go to UltimoDiaDoMes.
                            _DataCompleta = UltimoDiaDoMes(DataReferencia.Substring(0, 2), DataReferencia.Substring(3, 4));
                            // The time is forced to 23:59:59 so the reference covers the whole
                            // closing day.
                            _DataCompleta = Convert.ToDateTime(_DataCompleta.ToShortDateString() + " 23:59:59");// FIXO
                            break;
                        case (int)EnumFormatacaoDataReferencia.DATA:
                            // A plain date keeps its day but is pushed to 23:59:59 of that day.
                            _DataCompleta = Convert.ToDateTime(_DataCompleta.ToShortDateString() + " 23:59:59");// FIXO
                            break;
                        case (int)EnumFormatacaoDataReferencia.DATA_HORA:
                            // The association time is used with the seconds fixed: a time of
                            // "14:30" gives "14:30:59".
                            _DataCompleta = Convert.ToDateTime(_DataCompleta.ToShortDateString() + @" " + mtbHoraMinutoAssociacao.Text + ":59");
                            break;
                    }
                    // Only reached when every conversion succeeded; the competency logic and the
                    // duplicate check both read this field.
                    _DataReferencia = _DataCompleta;
                }
                catch (Exception dataReferenciaException)
                {
                    // The message is attached to the date-format label rather than the text box,
                    // and the save goes on collecting other errors instead of stopping here.
                    ProvedorErro.SetError(lblDdMmAaaa, LiteralTraduzida("DATA_REFERENCIA_INVALIDA_IPE").DescricaoCompletaLiteral);
                    PrimeiroIdioma = true;
                    mtxtDataReferencia.Focus();
                }

                // Declaracao de variaveis aux

                // Data da competencia
                string DataMesCompetencia = "31";
                // Defaults for the year-only case, so a bare year becomes the 31st of December of
                // that year.
                string DataMesMesCompetencia = "12";
                string DataAnoCompetencia = string.Empty;
                // Holds the raw competency text first and is later overwritten with the computed
                // end date, which the periodic start calculation parses again.
                string aux = mtxtDataCompetencia.Text;
                
                try
                {
                    //*** Converte o ComboBox do Ano da Competencia para carregar a data como Data Final ***
                    // Caso a variavel seja visivil a mesma assumira o valor a ser salva como fimCompetencia e quando nao aplicar na data de referencia
                    if (mtxtDataCompetencia.Visible || mtxtAno.Visible)
                    {
                        switch (objDadosAssociacao.TipoDataCompetencia)
                        {
                            case 1:// ANO
                                DataMesCompetencia = "31";
                                DataMesMesCompetencia = "12";
                                DataAnoCompetencia = mtxtAno.Text;
                                // A year of "2023" builds "31/12/2023", which is parsed with the
                                // current culture in day/month/year order.
                                _DataFimCompetencia = DateTime.Parse(DataMesCompetencia + "/" + DataMesMesCompetencia + "/" + DataAnoCompetencia);
                                break;
                            case 2:// MES/ANO
                                // A month/year text such as "06/2023" gives "06" and "2023"; a
                                // text shorter than the mask throws here and lands in the
                                // competency error handler.
                                DataMesMesCompetencia = aux.Substring(0, 2);
                                DataAnoCompetencia = aux.Substring(3, 4);
                                _DataFimCompetencia = UltimoDiaDoMes(DataMesMesCompetencia, DataAnoCompetencia);
                                break;
                            case 3:// DIA/MES/ANO
                                // A full date such as "15/06/2023" is split into "15", "06" and
                                // "2023" and joined again as day/month/year.
                                DataMesCompetencia = aux.Substring(0, 2);
                                DataMesMesCompetencia = aux.Substring(3, 2);
                                DataAnoCompetencia = aux.Substring(6, 4);
                                _DataFimCompetencia = DateTime.Parse(DataMesCompetencia + "/" + DataMesMesCompetencia + "/" + DataAnoCompetencia);
                                break;
                        }
                        // Normalizes the end date to a short date string in the application
                        // culture, so the parse in the periodic branch sees one format.
                        aux = Convert.ToString(_DataFimCompetencia.ToShortDateString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                    }
                    else
                    {
                        // Without competency fields the end of competency equals the reference
                        // timestamp, time included.
                        _DataFimCompetencia = _DataReferencia;
                        aux = Convert.ToString(_DataFimCompetencia.ToString(), Torvazo.Formularios.Entidades.Idioma.Cultura);
                    }
                    // Valida o ano
                    if (_DataFimCompetencia.Year > DateTime.Now.Year + 1)
                    {
                        if (mtxtDataCompetencia.Visible)
                            ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("ANO_REFERENCIA_MAIOR_QUE_ATUAL_DOCUMENTO_IPE").DescricaoLiteral);
                        else
                            ProvedorErro.SetError(lblDdMmAaaa, LiteralTraduzida("ANO_REFERENCIA_MAIOR_QUE_ATUAL_DOCUMENTO_IPE").DescricaoLiteral);

                        PrimeiroIdioma = true;
                    }

                    // 'P' marks a periodic association, whose period length in months comes from
                    // ValorPeriodicidade.
                    if (objDadosAssociacao.CodigoTipoPeriodicidade == 'P')
                    {
                        //Adiciona mais 1 segundo para pester o AddMonths e evitar problemas de meses de 28, 29, 31 dias
                        _DataInicioCompetencia = DateTime.Parse(aux).AddSeconds(1d);
                        // Example with an end of 31/12/2023 and ValorPeriodicidade 3: the parse
                        // gives 31/12/2023 00:00:01, AddMonths(-3) clamps to 30/09/2023 00:00:01,
                        // and AddDays(1) gives a start of 01/10/2023 00:00:01.
                        _DataInicioCompetencia = _DataInicioCompetencia.AddMonths(objDadosAssociacao.ValorPeriodicidade * -1).AddDays(1);
                    }
                    else
                    {
                        // A non-periodic document starts and ends its competency at the reference
                        // date.
                        _DataInicioCompetencia = _DataReferencia;
                    }


                }
                catch (Exception dataCompetenciaException)
                {
                    // Any exception from the competency parsing or Substring calls ends here; the
                    // message and focus go to whichever competency input is visible.
                    if (mtxtDataCompetencia.Visible)
                    {
                        ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("DATA_COMPETENCIA_INVALIDA_IPE").DescricaoLiteral);
                        PrimeiroIdioma = true;
                        mtxtDataCompetencia.Focus();
                    }
                    else if (mtxtAno.Visible)
                    {
                        ProvedorErro.SetError(lblDDmmaaaaCompetencia, LiteralTraduzida("ANO_COMPETENCIA_INVALIDO_IPE").DescricaoLiteral);
                        PrimeiroIdioma = true;
                        mtxtAno.Focus();
                    }
                }

                // Tratativa de erro de classificacao documento
                bool NaoSalvouDocumento = false;

                // The selected company is cast to CompanhiaAberta and then to RegistroNorrovio to
                // read the code used in the existing-version lookups.
                string codigoNorrovio = ((RegistroNorrovio)((CompanhiaAberta)cmbEmpresas.SelectedItem)).CodigoNorrovio;
                // Only a first presentation (version 0) is checked for duplicates. With multiple
                // presentations allowed, an existing document leads to a yes/no question instead
                // of a block.
                if (_NumeroVersao == 0 && objDadosAssociacao.FlagMultiplasApresentacoes == "S")
                {
                    int tipoDocumento = objDadosAssociacao.CodigoClassificacao;

                    switch (_OrigemChamada)
                    {
                        // The lookup is skipped when an earlier error was found, because
                        // _DataReferencia may then still hold an old value.
                        case "NOVO_FORMULARIO":
                            //verificar se a informação já consta na base da TORVAZO através da origem NOVO_FORMULARIO
                            if (!PrimeiroIdioma && Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                            {
                                // Yes keeps the save going. No sets both flags, so the save is
                                // skipped and the generic invalid-fields message further down is
                                // not shown.
                                if (ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida("ATENCAO_IPE").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral + ". Já houve apresentação de um documento com mesma associação nessa data. Deseja apresentar um novo documento nessa mesma associação")
                                    .Equals(DialogResult.Yes))
                                {
                                    PrimeiroIdioma = false;
                                }
                                else
                                {
                                    NaoSalvouDocumento = true;
                                    PrimeiroIdioma = true;
                                    _HouveAtualizacao = false;
                                }
                            }

                            break;

                        // Same existing-version check and question as for a new form, for a call
                        // that started from a new issuer.
                        case "NOVO_EMISSOR":
                            //verificar se a informação já consta na base da TORVAZO atraves da origem NOVO_EMISSOR
                            if (!PrimeiroIdioma && Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                            {
                                if (ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida("ATENCAO_IPE").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral + ". Já houve apresentação de um documento com mesma associação nessa data. Deseja apresentar um novo documento nessa mesma associação")
                                    .Equals(DialogResult.Yes))
                                {
                                    PrimeiroIdioma = false;
                                }
                                else
                                {
                                    NaoSalvouDocumento = true;
                                    PrimeiroIdioma = true;
                                    _HouveAtualizacao = false;
                                }
                            }

                            break;

                        case "DOC_EXISTENTE":
                            // For an existing document, the upper-cased name of the selected tree
                            // node picks the action.
                            switch (NoIPESel.Name.ToUpper())
                            {
                                // A new species under an existing document gets the same
                                // existing-version check and question.
                                case "_NOVOESPECIE":
                                    //verificar se a informação já consta na base da TORVAZO atraves da origem _NOVOESPECIE
                                    if (!PrimeiroIdioma && Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                                    {
                                        if (ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida("ATENCAO_IPE").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral + ". Já houve apresentação de um documento com mesma associação nessa data. Deseja apresentar um novo documento nessa mesma associação")
                                          .Equals(DialogResult.Yes))
                                        {
                                            PrimeiroIdioma = false;
                                        }
                                        else
                                        {
                                            NaoSalvouDocumento = true;
                                            PrimeiroIdioma = true;
                                            _HouveAtualizacao = false;
                                        }
                                    }
                                    break;
                                // A new type under an existing document gets the same
                                // existing-version check and question.
                                case "_NOVOTIPO":
                                    //verificar se a informação já consta na base da TORVAZO atraves da origem _NOVOTIPO
                                    if (!PrimeiroIdioma && Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                                    {
                                        if (ExibirMensagens.PerguntaSimNao(MdiParent, LiteralTraduzida("ATENCAO_IPE").DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral + ". Já houve apresentação de um documento com mesma associação nessa data. Deseja apresentar um novo documento nessa mesma associação")
                                          .Equals(DialogResult.Yes))
                                        {
                                            PrimeiroIdioma = false;
                                        }
                                        else
                                        {
                                            NaoSalvouDocumento = true;
                                            PrimeiroIdioma = true;
                                            _HouveAtualizacao = false;
                                        }
                                    }

                                    break;
                                // A new version changes the origin on both the form and
                                // _documento, and clears the delivery person and delivery date so
                                // the new version does not carry them over.
                                case "_NOVOVERSAO":
                                    _OrigemChamada = "_NOVOVERSAO";
                                    _documento.OrigemChamada = _OrigemChamada;
                                    txtResponsavelEntregaArquivo.Text = string.Empty;
                                    mtbDataEntregaArquivo.Text = string.Empty;
                                    break;
                                default:
                                    // Any other node is treated as an update unless the version is
                                    // closed ("S"); a closed version keeps the DOC_EXISTENTE
                                    // origin.
                                    if (!(_FlagVersaoFechada == "S"))
                                    {
                                        _OrigemChamada = "_ATUALIZAR";
                                        _documento.OrigemChamada = _OrigemChamada;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                else if (_NumeroVersao == 0 && objDadosAssociacao.FlagMultiplasApresentacoes == "N")
                {
                    // When multiple presentations are not allowed, an existing document blocks the
                    // save with only a message. This lookup also runs when an earlier date error
                    // was found.
                    int tipoDocumento = objDadosAssociacao.CodigoClassificacao;

                    switch (_OrigemChamada)
                    {
                        case "NOVO_FORMULARIO":
                            //verificar se a informação já consta na base da TORVAZO através da origem NOVO_FORMULARIO
                            if (Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                            {
                                // O documento já consta no bd porém a associacao não permite multiplas venroes
                                NaoSalvouDocumento = true;
                                PrimeiroIdioma = true;
                                // The title is looked up twice: the text found for ERRO_IPE is
                                // then used as a literal key itself.
                                Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral);
                                _HouveAtualizacao = false;
                            }

                            break;

                        // A new issuer is blocked in the same way when the document already
                        // exists.
                        case "NOVO_EMISSOR":
                            //verificar se a informação já consta na base da TORVAZO através da origem NOVO_EMISSOR
                            if (Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                            {
                                NaoSalvouDocumento = true;
                                PrimeiroIdioma = true;
                                Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral);
                                _HouveAtualizacao = false;
                            }
                            break;

                        case "DOC_EXISTENTE":
                            switch (NoIPESel.Name.ToUpper())
                            {
                                // A new species is blocked in the same way when the document
                                // already exists.
                                case "_NOVOESPECIE":
                                    //verificar se a informação já consta na base da TORVAZO atraves da origem _NOVOESPECIE
                                    if (Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                                    {
                                        NaoSalvouDocumento = true;
                                        PrimeiroIdioma = true;
                                        Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral);
                                        _HouveAtualizacao = false;
                                    }
                                    break;

                                // A new type is blocked in the same way when the document already
                                // exists.
                                case "_NOVOTIPO":
                                    //verificar se a informação já consta na base da TORVAZO atraves da origem _NOVOTIPO
                                    if (Gerenciador.CheckVersaoExistente(_NumeroVersao + 1, _DataReferencia, tipoDocumento, codigoNorrovio))
                                    {
                                        NaoSalvouDocumento = true;
                                        PrimeiroIdioma = true;
                                        Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("DOCUMENTO_EXISTENTE_IPE").DescricaoLiteral);
                                        _HouveAtualizacao = false;
                                    }

                                    break;
                                // In this branch a new version changes only the origin; the
                                // delivery fields keep their values.
                                case "_NOVOVERSAO":
                                    _OrigemChamada = "_NOVOVERSAO";
                                    _documento.OrigemChamada = _OrigemChamada;
                                    break;

                                default:
                                    // As in the multiple-presentation branch, a closed version
                                    // keeps its origin and any other version becomes an update.
                                    if (!(_FlagVersaoFechada == "S"))
                                    {
                                        _OrigemChamada = "_ATUALIZAR";
                                        _documento.OrigemChamada = _OrigemChamada;
                                    }
                                    break;
                            }

                            break;
                    }
                }

                // Reached with the flag false only when every date parsed, the year passed, and no
                // duplicate check refused the save.
                if (PrimeiroIdioma == false)
                {
                    _documento.NumeroSequencialDocumento = _NumeroSequencialDocumento;
                    _documento.NumeroVersaoDocumento = _NumeroVersao;
                    _documento.CodigoClassificacao = objDadosAssociacao.CodigoClassificacao;
                    _documento.NumeroProtocoloAnterior = _protocoloAnterior;
                    // The company code, registry sequence, participant type and name all come from
                    // the same selected company item.
                    _documento.CompanhiaAberta.CodigoNorrovio = ((RegistroNorrovio)((CompanhiaAberta)cmbEmpresas.SelectedItem)).CodigoNorrovio;
                    _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((RegistroNorrovio)((CompanhiaAberta)cmbEmpresas.SelectedItem)).NumeroSequencialRegistroNorrovio;
                    _documento.CompanhiaAberta.CodigoTipoParticipante = ((RegistroNorrovio)((CompanhiaAberta)cmbEmpresas.SelectedItem)).CodigoTipoParticipante;
                    _documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta = ((CompanhiaAberta)cmbEmpresas.SelectedItem).NomeRazaoSocialCompanhiaAberta;
                    _documento.CodigoTipoApresentacao = _CodTipoApresSel;

                    // Presentation types above 1 are handled as a re-presentation. The reason list
                    // is replaced by one entry whose version comes from txtNumeroVersao, and
                    // int.Parse throws if that text is not numeric.
                    if (_CodTipoApresSel > 1)
                    {
                        MotivoReapresentacaoDocumento mrd = new MotivoReapresentacaoDocumento();
                        _documento.MotivosReapresentacaoDocumento = new List<MotivoReapresentacaoDocumento>();
                        mrd.Descricao = txtMotivoReapresentacao.Text;
                        mrd.VersaoDocumento = int.Parse(txtNumeroVersao.Text);
                        _documento.MotivosReapresentacaoDocumento.Add(mrd);

                        _documento.NumeroExigenciaReapresentacaoNorrovio = txtNumeroExigenciaCmv.Text;
                    }

                    // The document type code is always set to the association's classification
                    // code.
                    _documento.CodigoTipoDocumento = _documento.CodigoClassificacao;


                    // Category, type and species are read from the selected combo items, so each
                    // combo needs a selection whose item is a Documento.
                    _documento.CodigoCategoria = ((Documento)cmbCategoria.SelectedItem).CodigoCategoria;
                    _documento.CodigoTipo = ((Documento)cmbTipo.SelectedItem).CodigoTipo;
                    _documento.CodigoEspecie = ((Documento)cmbEspecie.SelectedItem).CodigoEspecie;
                    _documento.DataReferenciaDocumento = _DataReferencia;
                    _documento.DataInicioCompetenciaArquivo = _DataInicioCompetencia;
                    _documento.DataFimCompetenciaArquivo = _DataFimCompetencia;
                    // Only the PDF content is sent; the original file image is set to null.
                    _documento.ImagemArquivoOriginal = null;
                    _documento.ImagemArquivoPdf = _ArqAnexoPDF;
                    _documento.NomeArquivoAnexo = _NomeArquivo;
                    // A first version is stamped with the current time as text; later versions
                    // keep the _DataControle value they already carry.
                    _documento.DataControle = _NumeroVersao == 0 ? DateTime.Now.ToString() : _DataControle;
                    _documento.DataGeracaoArquivo = DateTime.Now;
                    _documento.NomeLoginResponsavelEntrega = txtResponsavelEntregaArquivo.Text;
                    _documento.DataEntrega = _dataEntregaArquivo;

                    // The manager gets the filled document and the fixed document type before the
                    // web version check.
                    Gerenciador.AtribuirDocumento(_documento);
                    Gerenciador.AtribuirTipoDocumento((int)TipoDocumentos.InformacoesPeriodicasEventuais);

                    // When ValidarVersaoDocumentoWEB returns false, the else branch closes the
                    // form without saving.
                    if (ValidarVersaoDocumentoWEB())
                    {
                        // These values are set again and the document is reattached, so SalvarIpe
                        // works on this classification and version number.
                        _documento.CodigoTipoDocumento = _documento.CodigoClassificacao;
                        _documento.NumeroVersaoDocumento = _NumeroVersao;
                        Gerenciador.AtribuirDocumento(_documento);

                        // The returned key links each subject and publication row written below to
                        // this document.
                        object idDocumento = Gerenciador.SalvarIpe();

                        //--Salvando assunto-->
                        DataGridView grid = dgvAssuntos.DataGridView;
                        _documento.AssuntoDocumento = new List<AssuntoDocumento>();
                        // Reads columns 0, 1 and 2 as Assunto, Codigo and Ordem, as built in
                        // CarregarEstruturaGrids. Each row is written to the store before it is
                        // added to the list, and Convert.ToInt16 throws on values outside the
                        // short range.
                        for (int i = 0; i < dgvAssuntos.DataGridView.Rows.Count; i++)
                        {
                            AssuntoDocumento assunto = new AssuntoDocumento();
                            assunto.DescricaoAssunto = grid[0, i].Value.ToString();
                            assunto.CodigoAssunto = System.Convert.ToInt16(grid[1, i].Value.ToString());
                            assunto.Ordem = System.Convert.ToInt16(grid[2, i].Value.ToString());

                            Gerenciador.SalvarAssuntos(idDocumento, assunto);

                            _documento.AssuntoDocumento.Add(assunto);
                        }
                        // The full subject list goes to the manager only after every row has been
                        // written.
                        Gerenciador.AtribuirListaAssuntos(_documento.AssuntoDocumento);

                        //--Salvando publicacao-->
                        DataGridView gridPublicacao = dgvPublicacoes.DataGridView;
                        _documento.PublicacaoDocumento = new List<PublicacaoDocumento>();
                        for (int i = 0; i < dgvPublicacoes.DataGridView.Rows.Count; i++)
                        {
                            PublicacaoDocumento pubDoc = new PublicacaoDocumento();

                            // Reads columns 0 to 4 as Data, Publicacao, UF, Codigo and Ordem. The
                            // date column is parsed with the current culture.
                            pubDoc.DataPublicacao = DateTime.Parse(gridPublicacao[0, i].Value.ToString());
                            pubDoc.DescricaoPublicacao = gridPublicacao[1, i].Value.ToString();
                            pubDoc.UF = gridPublicacao[2, i].Value.ToString();
                            //--Ocultos-->
                            pubDoc.CodigoPublicacao = System.Convert.ToInt16(gridPublicacao[3, i].Value.ToString());
                            pubDoc.Ordem = System.Convert.ToInt16(gridPublicacao[4, i].Value.ToString());

                            Gerenciador.SalvarPublicacoes(idDocumento, pubDoc);

                            _documento.PublicacaoDocumento.Add(pubDoc);
                        }
                        // The publication list is handed over after the rows are saved, in the
                        // same way as the subjects.
                        Gerenciador.AtribuirListaPublicacao(_documento.PublicacaoDocumento);

                        // Success is marked before Validar runs, so salvar stays true even if
                        // Validar reports problems.
                        salvar = true;
                        _HouveAtualizacao = false;

                        Validar();
                    }
                    else
                    {
                        _HouveAtualizacao = false;
                        // The parent's unsaved-changes prompt is turned off before closing, so the
                        // close does not ask again.
                        if (MdiParent != null && MdiParent is FormularioMdi)
                            ((FormularioMdi)MdiParent).PerguntarSalvarTela = false;
                        Close();
                    }
                }
                else
                {
                    // The generic message appears only when the block came from invalid fields; a
                    // duplicate refusal has already shown its own message or question.
                    if (!NaoSalvouDocumento)
                        Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida(LiteralTraduzida("ERRO_IPE").DescricaoLiteral).DescricaoLiteral, LiteralTraduzida("CAMPOS_INVALIDOS_NAO_PREENCHIDOS_IPE").DescricaoLiteral);
                }

            }
            catch
            {
                // The exception is rethrown with its original stack trace, so the caller handles
                // every failure.
                throw;
            }

        }
        #region gridViewAssunto
        /// <summary>
        /// Both grids are unbound, with columns added by hand. The add order fixes the column
        /// indexes that Salvar reads, so columns can only be reordered together with Salvar.
        /// </summary>
        private void CarregarEstruturaGrids()
        {
            dgvAssuntos.DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvAssuntos.DataGridView.AllowUserToResizeColumns = false;
            dgvAssuntos.DataGridView.ReadOnly = true;
            dgvAssuntos.DataGridView.RowHeadersVisible = false;
            // The data source is cleared so rows are added by hand instead of coming from a
            // binding.
            dgvAssuntos.DataGridDataSource = null;
            dgvAssuntos.DataGridView.Columns.Add("Assunto", "Assunto(s)");
            dgvAssuntos.DataGridView.Columns.Add("Codigo", "");
            dgvAssuntos.DataGridView.Columns.Add("Ordem", "");
            // With Codigo and Ordem hidden, Assunto is the only visible column and fills the whole
            // width whatever its weight.
            dgvAssuntos.DataGridView.Columns["Assunto"].FillWeight = 1600;
            dgvAssuntos.DataGridView.Columns["Assunto"].Visible = true;
            dgvAssuntos.DataGridView.Columns["Codigo"].Visible = false;
            dgvAssuntos.DataGridView.Columns["Ordem"].Visible = false;
            #endregion
            #region gridViewPublicacoes
            dgvPublicacoes.DataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPublicacoes.DataGridView.AllowUserToResizeColumns = false;
            dgvPublicacoes.DataGridView.ReadOnly = true;
            dgvPublicacoes.DataGridView.RowHeadersVisible = false;
            dgvPublicacoes.DataGridDataSource = null;
            // Headers copy the label texts as they are at this call, so they match translated
            // labels only if CarregarLiteraisTela has already run.
            dgvPublicacoes.DataGridView.Columns.Add("Data", lblDataPublicacao.Text);
            dgvPublicacoes.DataGridView.Columns.Add("Publicacao", lblPublicacao.Text);
            dgvPublicacoes.DataGridView.Columns.Add("UF", lblOutroUf.Text);
            dgvPublicacoes.DataGridView.Columns.Add("Codigo", "");
            dgvPublicacoes.DataGridView.Columns.Add("Ordem", "");
            // With UF left at the default weight of 100, the visible widths split as 200:1000:100,
            // about 15%, 77% and 8%.
            dgvPublicacoes.DataGridView.Columns["Data"].FillWeight = 200;
            dgvPublicacoes.DataGridView.Columns["Publicacao"].FillWeight = 1000;
            dgvPublicacoes.DataGridView.Columns["Data"].Visible = true;
            dgvPublicacoes.DataGridView.Columns["Publicacao"].Visible = true;
            dgvPublicacoes.DataGridView.Columns["UF"].Visible = true;
            dgvPublicacoes.DataGridView.Columns["Codigo"].Visible = false;
            dgvPublicacoes.DataGridView.Columns["Ordem"].Visible = false;
            #endregion
        }

        #region CarregarEmpresas

        /// <summary>
        /// Company items come from the MDI parent, so MdiParent must be a FormularioMdi or the cast
        /// throws. pNovaEmpresa is passed through unchanged.
        /// </summary>
        private void CarregarEmpresas(bool pNovaEmpresa)
        {
            cmbEmpresas.Items.Clear();
            List<CompanhiaAberta> Empresas = new List<CompanhiaAberta>();
            Empresas.AddRange(((FormularioMdi)MdiParent).CarregaComboEmpresas(pNovaEmpresa));
            cmbEmpresas.Items.AddRange(Empresas.ToArray());
            // The combo holds the CompanhiaAberta objects themselves and only displays the company
            // name; Salvar casts SelectedItem back to read the codes.
            cmbEmpresas.DisplayMember = "NomeRazaoSocialCompanhiaAberta";
        }

        #endregion

        #region CarregarTipoDocumento

        /// <summary>
        /// Domain items come from the MDI parent, and the entry matching _TipoDocumento is then
        /// selected through SelecionarItemCombo.
        /// </summary>
        private void CarregarTipoDocumento()
        {
            cmbTipoDocumento.Items.Clear();
            List<DetalheDominio> Categorias = new List<DetalheDominio>();
            Categorias.AddRange(((FormularioMdi)MdiParent).CarregaComboTipoDocumento());
            cmbTipoDocumento.Items.AddRange(Categorias.ToArray());
            cmbTipoDocumento.DisplayMember = "DescricaoOpcaoDominio";
            SelecionarItemCombo(cmbTipoDocumento, _TipoDocumento);
        }

        #endregion

        #region CarregarLiteraisTela
        private void CarregarLiteraisTela()
        {
            // Starts the recursive text walk at the form itself.
            CarregarLiteraisTela(this);
        }
        /// <summary>
        /// Walks the child controls and sets the text of those with a Tag, using the Tag as the
        /// literal key. Only GroupBox children are searched further, so controls inside other
        /// containers are not reached. The exact type-name match skips subclasses of the listed
        /// types.
        /// </summary>
        private void CarregarLiteraisTela(Control pControl)
        {
            for (int i = 0; i < pControl.Controls.Count; i++)
            {
                Type tipo = pControl.Controls[i].GetType();
                if (pControl.Controls[i].Tag != null)
                {
                    switch (tipo.ToString())
                    {
                        case "MetroFramework.Controls.MetroLabel":
                            pControl.Controls[i].Text = LiteralTraduzida(pControl.Controls[i].Tag.ToString()).DescricaoLiteral;
                            break;
                        case "System.Windows.Forms.GroupBox":
                            pControl.Controls[i].Text = LiteralTraduzida(pControl.Controls[i].Tag.ToString()).DescricaoLiteral;
                            CarregarLiteraisTela(pControl.Controls[i]);
                            break;
                        case "System.Windows.Forms.Button":
                            pControl.Controls[i].Text = LiteralTraduzida(pControl.Controls[i].Tag.ToString()).DescricaoLiteral;
                            break;
                        case "Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao":
                            pControl.Controls[i].Text = LiteralTraduzida(pControl.Controls[i].Tag.ToString()).DescricaoLiteral;
                            break;
                    }
                }
            }
        }
        #endregion

        #region CarregarCategorias

        /// <summary>
        /// Reloading categories clears the type and species combos as well, since their items
        /// belong to the earlier category choice.
        /// </summary>
        private void CarregarCategorias()
        {
            DocumentoGerenciador Gerenciador = new DocumentoGerenciador(this);
            cmbCategoria.Items.Clear();
            cmbTipo.Items.Clear();
            cmbEspecie.Items.Clear();
            List<Documento> Categorias = new List<Documento>();
            Categorias.AddRange(Gerenciador.CarregarCategoria());
            // An active or missing association status shows only active categories; any other
            // status also lists inactive ones, so an existing document can show its old category.
            if (_StatusAssociacaoAtual == "A" || String.IsNullOrEmpty(_StatusAssociacaoAtual))
            {
                Categorias = Categorias.FindAll(Filtro => Filtro.StatusCategoria == "A");
            }
            cmbCategoria.Items.AddRange(Categorias.ToArray());
            cmbCategoria.DisplayMember = "DescricaoCategoria";
            // The error marker is set on load as a prompt to choose a category.
            ProvedorErro.SetError(cmbCategoria, LiteralTraduzida("SELECIONE_CATEGORIA_IPE").DescricaoLiteral);
        }

        #endregion

    }
}
