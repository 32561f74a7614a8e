/*
 * Imports a securitization data file into the form's in-memory lists. The button handler reads the
 * chosen text file line by line and hands each line to RetornarEntidadeLinhaImportada, which
 * parses it and can set the file type shared by all later lines. It then passes the parsed line to
 * SalvarRegistroListasArquivoImportacaoSecuritiadora, which fills the local record and security
 * lists and returns integers that may later serve as removal positions. After reading, the
 * securities go through the manager, recorded errors are shown for the user to accept or reject,
 * and accepted records are appended to the form list matching the file type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Excecoes;
using System.Xml.Serialization;
using MetroFramework.Controls;




namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// OPERAÇÃO: Controla a chamada aos métodos de gerencia no momento da
    ///           importação do arquivo.
    /// </summary>
    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        #region Evento
        private void btnImportacaoArquivoSec_Click(object sender, EventArgs e)
        {
            // Both lists start null and are filled by reference inside
            // SalvarRegistroListasArquivoImportacaoSecuritiadora, so a null record list after the
            // loop means no line produced a record.
            List<ArquivoImportacaoSecuritizadora> _listaRegistrosImportacao = null;
            List<ArquivoImportacaoSecuritizadora> _listaValoresMobiliariosArquivoImportacaoSecuritizadora = null;
            // Collects the integers returned for each line; they are used as positions in the
            // stored list of the file's type, and only when the user accepts an import that has
            // errors.
            List<int> _listaValoresMobiliariosRegistrosANo = new List<int>();

            try
            {                
                DateTime dataImportacao = DateTime.Now;
                TipoArquivoImportacao _tipoArquivoImportacao = TipoArquivoImportacao.Todos;
                // Cleared so that only messages produced by this import are checked and shown
                // afterwards.
                _errosArquivoImportacao = string.Empty;

                // Starts at -1 and is incremented before the null check, so it is the zero-based
                // position of every physical line read, skipped ones included: the third line gets
                // 2 no matter what came before.
                int countTr = -1;

                // Valida o referencia
                if (string.IsNullOrEmpty(mtxtReferencia.Text.Replace("/", "").Trim()))
                {
                    // Slashes and spaces are stripped before the check, so a mask showing only "/"
                    // counts as empty; the user is sent to the first tab with focus on the quarter
                    // end date box.
                    tabFSE.SelectedIndex = 0;
                    tabPage1.Select();
                    mtxtDataTerminoTrimestre.Focus();
                    return;
                }
                
                OpenFileDialog OpenFile = new OpenFileDialog();
                OpenFile.Multiselect = false;
                Environment.SpecialFolder personalFolder = Environment.SpecialFolder.Personal;
                OpenFile.InitialDirectory = personalFolder.ToString();
                // One filter entry accepts both .txt and .csv files.
                OpenFile.Filter = "Arquivo de Dados Securitizadora" + "(*.txt)|*.txt;*.csv";
                OpenFile.Title = LiteralTraduzida("SELECIONE_ARQUIVO_IMPORTAR").DescricaoLiteral;

                if (OpenFile.ShowDialog() == DialogResult.OK)
                {
                    // Reads with the platform default encoding rather than a fixed one.
                    StreamReader _arquivoImportacao = new StreamReader(OpenFile.FileName, Encoding.Default);

                    try
                    {
                        // Peek returns -1 at end of stream, ending the loop after the last line.
                        while (_arquivoImportacao.Peek() != -1)
                        {
                            string valor = "";
                            countTr++;
                            ArquivoImportacaoSecuritizadora _arquivoImportacaoSecuritizadora = null;

                            valor = _arquivoImportacao.ReadLine();

                            _arquivoImportacaoSecuritizadora = RetornarEntidadeLinhaImportada(valor, countTr, ref _tipoArquivoImportacao);
                            // A null entity means the line contributes nothing, but its position
                            // was already counted.
                            if (_arquivoImportacaoSecuritizadora == null) { continue; }
                            _listaValoresMobiliariosRegistrosANo.AddRange(SalvarRegistroListasArquivoImportacaoSecuritiadora(_arquivoImportacaoSecuritizadora,
                                                                                                                             ref _listaRegistrosImportacao,
                                                                                                                             ref _listaValoresMobiliariosArquivoImportacaoSecuritizadora,
                                                                                                                             _tipoArquivoImportacao,
                                                                                                                             countTr));
                        }
                        // The reader is closed on the normal path here and on the failure path
                        // below before the exception reaches the outer catch.
                        _arquivoImportacao.Close();
                    }
                    catch (Exception ex)
                    {
                        _arquivoImportacao.Close();
                        throw ex;
                    }

                }
                else
                {
                    return;
                }

                // With no records the error form is shown with zero counts and the handler returns
                // whichever button is pressed; the locals reset by the No branch are not used
                // again.
                if(_listaRegistrosImportacao == null || _listaRegistrosImportacao.Count == 0)
                {
                    FormularioErrosImportacaoArquivo _errosImportacaoArquivo = new FormularioErrosImportacaoArquivo(_errosArquivoImportacao, 0, 0);

                    if (_errosImportacaoArquivo.ShowDialog() == DialogResult.No)
                    {
                        _listaRegistrosImportacao = null;
                        _listaValoresMobiliariosArquivoImportacaoSecuritizadora = null;                        
                    }
                    return;
                }
                
                // The manager receives the securities gathered from the file plus the form's
                // current FSE securities, and its result replaces the local list used for the
                // counts and appends below.
                _listaValoresMobiliariosArquivoImportacaoSecuritizadora = _valorMobiliarioSecuritizadoraGerenciador.CarregarValoresMobiliariosArquivoImportacaoSecuritizadora(_listaValoresMobiliariosArquivoImportacaoSecuritizadora, _listaValoresMobiliariosFSE);


                // The user is only asked when errors were recorded; any answer other than Yes
                // discards the whole import.
                if (!string.IsNullOrEmpty(_errosArquivoImportacao))
                {
                    FormularioErrosImportacaoArquivo _errosImportacaoArquivo = new FormularioErrosImportacaoArquivo(_errosArquivoImportacao, _listaRegistrosImportacao.Count, _listaValoresMobiliariosArquivoImportacaoSecuritizadora.Count);

                    if (_errosImportacaoArquivo.ShowDialog() != DialogResult.Yes)
                    {
                        _listaRegistrosImportacao = null;
                        _listaValoresMobiliariosArquivoImportacaoSecuritizadora = null;                        
                        return;
                    }
                    

                    if (_tipoArquivoImportacao == TipoArquivoImportacao.DemonstracaoFinanceira)
                    {
                        if (_listaRegistrosDemonstracaoFinanceiraImportacao != null)
                        {
                            if (_listaValoresMobiliariosRegistrosANo.Count > 0)
                            {
                                // Sorting ascending and walking backward removes the highest
                                // position first, so earlier removals do not shift later targets:
                                // positions {5, 2} become {2, 5}, position 5 is removed, then 2,
                                // both hitting their intended entries.
                                _listaValoresMobiliariosRegistrosANo.Sort();
                                for (int i = _listaValoresMobiliariosRegistrosANo.Count - 1; i >= 0; i--)
                                {
                                    _listaRegistrosDemonstracaoFinanceiraImportacao.RemoveAt(_listaValoresMobiliariosRegistrosANo[i]);
                                }
                            }
                        }
                    }

                    else if (_tipoArquivoImportacao == TipoArquivoImportacao.DadosOperacao)
                    {
                        if (_listaRegistrosDadosOperacaoImportacao != null)
                        {
                            if (_listaValoresMobiliariosRegistrosANo.Count > 0)
                            {
                                _listaValoresMobiliariosRegistrosANo.Sort();
                                for (int i = _listaValoresMobiliariosRegistrosANo.Count - 1; i >= 0; i--)
                                {
                                    _listaRegistrosDadosOperacaoImportacao.RemoveAt(_listaValoresMobiliariosRegistrosANo[i]);
                                }
                            }
                        }
                    }
                    else if (_tipoArquivoImportacao == TipoArquivoImportacao.ModificacaoCarteira)
                    {
                        // Same descending removal as above, applied to the portfolio change list.
                        if (_listaRegistrosModificacaoCarteira != null)
                        {
                            if (_listaValoresMobiliariosRegistrosANo.Count > 0)
                            {
                                _listaValoresMobiliariosRegistrosANo.Sort();
                                for (int i = _listaValoresMobiliariosRegistrosANo.Count - 1; i >= 0; i--)
                                {
                                    _listaRegistrosModificacaoCarteira.RemoveAt(_listaValoresMobiliariosRegistrosANo[i]);
                                }
                            }
                        }
                    }
                    else if (_tipoArquivoImportacao == TipoArquivoImportacao.CaracteristicasValoresMobiliarios)
                    {
                        // Same descending removal for the security characteristics list; Textos
                        // files have no removal branch.
                        if (_listaRegistrosCaracteristicasValoresMobiliarios != null)
                        {
                            if (_listaValoresMobiliariosRegistrosANo.Count > 0)
                            {
                                _listaValoresMobiliariosRegistrosANo.Sort();
                                for (int i = _listaValoresMobiliariosRegistrosANo.Count - 1; i >= 0; i--)
                                {
                                    _listaRegistrosCaracteristicasValoresMobiliarios.RemoveAt(_listaValoresMobiliariosRegistrosANo[i]);
                                }
                            }
                        }
                    }
                }
                
                // The processed securities are appended to the form field of the same name, shared
                // with the rest of the form.
                this._listaValoresMobiliariosArquivoImportacaoSecuritizadora.AddRange(_listaValoresMobiliariosArquivoImportacaoSecuritizadora);

                if (_tipoArquivoImportacao == TipoArquivoImportacao.DemonstracaoFinanceira)
                {
                    // Financial statement records first pass through the cleanup that drops stored
                    // records they replace.
                    _listaRegistrosDemonstracaoFinanceiraImportacao.AddRange(RetornarListaArquivoImportacaoLimpa(_listaRegistrosImportacao));
                }

                else if (_tipoArquivoImportacao == TipoArquivoImportacao.DadosOperacao)
                {
                    _listaRegistrosDadosOperacaoImportacao.AddRange(_listaRegistrosImportacao);
                }
                else if (_tipoArquivoImportacao == TipoArquivoImportacao.ModificacaoCarteira)
                {
                    _listaRegistrosModificacaoCarteira.AddRange(_listaRegistrosImportacao);
                }
                else if (_tipoArquivoImportacao == TipoArquivoImportacao.CaracteristicasValoresMobiliarios)
                {
                    _listaRegistrosCaracteristicasValoresMobiliarios.AddRange(_listaRegistrosImportacao);
                }
                else if (_tipoArquivoImportacao == TipoArquivoImportacao.Textos)
                {
                    _listaRegistrosTextos.AddRange(_listaRegistrosImportacao);                   
                }                          

                if(_listaValoresMobiliariosArquivoImportacaoSecuritizadora != null)
                {
                    // Skipped when the list is null.
                    AdicionarValoresMobiliariosArquivoImportacaoSecuritizadora(_listaValoresMobiliariosArquivoImportacaoSecuritizadora);
                }

                

            }
            catch(Exception ex)
            {               
                // Any failure, including file reading errors passed on above, is shown in an error
                // dialog owned by the MDI parent.
                ExibirMensagens.Erro(MdiParent, string.Empty, ex.Message, ex);
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Removes from the stored financial statement list every record that an incoming one
        /// replaces, and returns the incoming list unchanged so the caller can append it.
        /// </summary>
        private List<ArquivoImportacaoSecuritizadora> RetornarListaArquivoImportacaoLimpa(List<ArquivoImportacaoSecuritizadora> _listaRegistros)
        {
            // An empty stored list has nothing to remove, so the incoming records are returned
            // directly.
            if (_listaRegistrosDemonstracaoFinanceiraImportacao.Count > 0)
            {
                foreach (ArquivoImportacaoSecuritizadora arq in _listaRegistros)
                {
                    
                    // A stored record is dropped when it shares security type code, fiduciary
                    // regime, issue and series with an incoming one and its account number has the
                    // same text before the first dot: incoming "1.02.03" removes a stored "1.05",
                    // since both start with "1". An account number without a dot is compared
                    // whole. Both records are cast to ArquivoImportacaoDemonstracaoFinanceira.
                    _listaRegistrosDemonstracaoFinanceiraImportacao.RemoveAll(
                        a => arq.CodigoTipoValorMobiliario == a.CodigoTipoValorMobiliario
                         && arq.CodigoRegimeFiduciario == a.CodigoRegimeFiduciario
                         && arq.Emissao == a.Emissao
                         && arq.Series == a.Series
                         && ((ArquivoImportacaoDemonstracaoFinanceira)arq).NumeroConta.Split('.')[0] == ((ArquivoImportacaoDemonstracaoFinanceira)a).NumeroConta.Split('.')[0]);
                }
            }

            // The argument itself is returned; only the stored list was modified.
            return _listaRegistros;
        }        
        #endregion
    }
}
