/*
 * Imported financial statement rows are turned into records and stored through the partial form's
 * shared fields. CarregarLista matches each imported row to a chart-of-accounts entry by
 * information type and account number. It converts each match with ConverterEntidade and appends
 * it to listaSalvar or listaDmpl, so both lists must already exist. SalvarInformacoes then writes
 * both lists through InfoFinaDFinGerenciador and sets them to null. FormatarLista builds
 * chart-of-accounts entries from plan details, and GravarErroImportacao collects import error text
 * in _errosArquivoImportacao.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;
using System.Collections.Generic;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Negocios;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        #region Metodos


        /// <summary>
        /// Appends one error to the accumulated text. Example: starting empty, (erro "X", linha 5)
        /// gives "Linha:5 X"; then (erro "Y", linha 0) gives "Linha:5 X\r\n Y".
        /// </summary>
        private void GravarErroImportacao(string erro, int linha)
        {
            // Only a message that follows earlier text gets a CRLF separator, so the text never
            // starts with a blank line.
            if (!String.IsNullOrEmpty(_errosArquivoImportacao))
            {
                _errosArquivoImportacao += "\r\n";
            }
            // A line number of 0 means no line reference, and the message is prefixed with a
            // single space only.
            if (linha != 0)
                _errosArquivoImportacao += "Linha:" + (linha ) + " " + erro;
            else
                _errosArquivoImportacao += " " + erro;
        }

        private void SalvarInformacoes()
        {
            try
            {
                // Saving runs when either list has entries; after a successful save both are null,
                // so a repeated call does nothing.
                if ((listaSalvar != null && listaSalvar.Count > 0) || (listaDmpl != null && listaDmpl.Count >0))
                {
                    InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();
                    // The company type is read once and reused for every version control record in
                    // the loop below.
                    int tipoEmpresa = _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa();
                    infoFinaDFinGerenciador.AtribuirNumeroSequencialDocumento(_numeroSequencialDocumento);
                    // Writes one chart-version control entry for each detail identifier in
                    // _listaDetalhes before any values are saved.
                    foreach (IdentificadoresDetalhePlanoConta id in _listaDetalhes)
                    {
                        infoFinaDFinGerenciador.SalvarControleVersaoPlanoConta(tipoEmpresa, CodigoTipoDocumento, id.CodigoTipoInformacaoFinanceira, id.CodigoTipoDemonstracaoFinanceira);
                    }
                    // All regular statement records are saved in one call with the document's
                    // sequence number.
                    infoFinaDFinGerenciador.SalvarValoresPlanoConta(listaSalvar,0,true,_numeroSequencialDocumento);
                    // Each DMPL record is saved in its own one-item list, together with the
                    // identification number of that record's own period.
                    for (int i = 0; i < listaDmpl.Count;i++)
                    {
                        List<InfoFinaDFin> planoContasDmplSalvar = new List<InfoFinaDFin>();
                        planoContasDmplSalvar.Add(listaDmpl[i]);
                        infoFinaDFinGerenciador.SalvarValoresPlanoConta(planoContasDmplSalvar, listaDmpl[i].PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                    }
                    listaDmpl = null;
                    listaSalvar = null;
                }
            }
            catch (Exception ex)
            {
                // Shows the error over the MDI parent and clears both lists, then rethrows so the
                // caller still gets the exception.
                ExibirMensagens.Erro(this.MdiParent, "Erro", "Erro ao gravar informações.", ex);
                listaDmpl = null;
                listaSalvar = null;
                throw;
            }
        }

        /// <summary>
        /// Fetches the document sequence number once and stamps it on every entry it builds, one
        /// new InfoFinaDFin per detail row, appended to lista.
        /// </summary>
        public void FormatarLista(ref List<InfoFinaDFin> lista, IList<DetalhePlanoConta> detalhePlanoConta)
        {
            Int64 numSeqDocumento = _documentoGerenciador.RetornarNumeroSequencialDocumento();

            for (int i = 0; i < detalhePlanoConta.Count; i++)
            {
                InfoFinaDFin planoConta = new InfoFinaDFin();
                planoConta.DescricaoConta1 = detalhePlanoConta[i].DescricaoConta;
                planoConta.PlanoConta = detalhePlanoConta[i].PlanoConta;
                // The company type and document type codes are stored as text and parsed here;
                // non-numeric text makes Int32.Parse throw a FormatException.
                planoConta.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa = Int32.Parse(detalhePlanoConta[i].PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa);
                planoConta.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento = Int32.Parse(detalhePlanoConta[i].PlanoConta.VersaoPlanoConta.CodigoTipoDocumento);
                planoConta.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numSeqDocumento;
                planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira = detalhePlanoConta[i].PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira;
                planoConta.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira = detalhePlanoConta[i].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira;
                planoConta.PlanoConta.NumeroOrdemConta = detalhePlanoConta[i].PlanoConta.NumeroOrdemConta;
                lista.Add(planoConta);
            }
        }

        public void CarregarLista(IList<InfoFinaDFin> lista, IList<DetalhePlanoConta> listaFCIndividual, IList<DetalhePlanoConta> listaFCConsolidado, int numVersaoPC)
        {

            // The cast throws InvalidCastException if an element is not an
            // ArquivoImportacaoDemonstracaoFinanceira. Rows with no matching entry in lista are
            // dropped without an error.
            for (int i = 0; i < _listaRegistrosDemonstracaoFinanceiraImportacao.Count; i++)
            {
                ArquivoImportacaoDemonstracaoFinanceira a = new ArquivoImportacaoDemonstracaoFinanceira();
                a = (ArquivoImportacaoDemonstracaoFinanceira)_listaRegistrosDemonstracaoFinanceiraImportacao[i];

                for (int x = 0; x < lista.Count; x++)
                {
                    if (a.CodigoTipoInformacaoFinanceira == lista[x].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira &&
                        a.NumeroConta == lista[x].PlanoConta.NumeroConta)
                    {
                        // Accounts 3.99.01 and 3.99.02 are always skipped. Account 3.99 is skipped
                        // only when the company is not a BancoMultiplo and the information type is
                        // not Individual. Enum GetHashCode yields the underlying value. Example: a
                        // consolidated 3.99 row for a non-multiple bank is skipped, while an
                        // Individual 3.99 row is kept.
                        if (!(a.NumeroConta == "3.99" 
                            && _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() != TipoEmpresa.BancoMultiplo.GetHashCode()
                            && a.CodigoTipoInformacaoFinanceira != TipoInformacaoFinanceira.Individual.GetHashCode().ToString()) 
                            && !(a.NumeroConta == "3.99.01" || a.NumeroConta == "3.99.02"))
                        {
                            listaSalvar.Add(ConverterEntidade(a, lista[x], TipoArquivoImportacao.DemonstracaoFinanceira, listaFCIndividual,listaFCConsolidado, numVersaoPC));
                        }
                        // The search stops at the first matching entry, even when the row was
                        // filtered out.
                        break;
                    }
                }

            }

            // DMPL rows are matched the same way but without the account filter, and they go to
            // listaDmpl.
            for (int i = 0; i < _listaRegistrosDmplImportacao.Count; i++)
            {
                ArquivoImportacaoDmpl a = new ArquivoImportacaoDmpl();
                a = (ArquivoImportacaoDmpl)_listaRegistrosDmplImportacao[i];

                for (int x = 0; x < lista.Count; x++)
                {
                    if (a.CodigoTipoInformacaoFinanceira == lista[x].PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira &&
                        a.NumeroConta == lista[x].PlanoConta.NumeroConta)
                    {
                        listaDmpl.Add(ConverterEntidade(a, lista[x], TipoArquivoImportacao.Dmpl, listaFCIndividual, listaFCConsolidado, numVersaoPC));
                        break;
                    }
                }

            }
            
        }
        #endregion
    }
}
