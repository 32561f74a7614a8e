/*
 * Stores and reads per-exercise valuation history rows for a participant of a document through
 * HistoricoValorizacaoAcaoParticipacaoEmissorDados. Each call opens a fresh data object with the
 * constant signature and disposes it at the end of the using block. Inserts and deletes are
 * followed by AtualizarPendenciaDocumento(true, false, …) for the affected document. Both listings
 * pad gaps so that list index k holds exercise k + 1, putting blank entries where the data layer
 * returned none. The import, export and validation overrides throw a plain Exception on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    public class HistoricoValorizacaoAcaoParticipacaoEmissorNegocios : NegociosBase
    {
        /// <summary>
        /// Signature string passed to every data object created in this class.
        /// </summary>
        private const string ASSINATURA_DADOS = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        public void Inserir(List<HistoricoValorizacaoAcaoParticipacaoEmissor> listaHistoricoValorizacao)
        {
            // Entries are inserted in list order, and those with a NumeroExercicio of 0 or less
            // are skipped; each insert triggers its own pending update, so n inserted entries mean
            // n updates. The second argument is the 1-based list position, not the entry's
            // NumeroExercicio.
            for (int i = 0; i < listaHistoricoValorizacao.Count; i++)
            {
                if (listaHistoricoValorizacao[i].NumeroExercicio > 0)
                {
                    Inserir(listaHistoricoValorizacao[i], i + 1);
                }
            }
        }

        public void Inserir(HistoricoValorizacaoAcaoParticipacaoEmissor historicoValorizacao,int numeroExercicio)
        {
            using (HistoricoValorizacaoAcaoParticipacaoEmissorDados dados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
            {
                // After this insert, the entry's FormularioReferencia.Documento supplies the
                // document number for the pending update, so both must be set or the method throws
                // with the row already inserted.
                dados.Inserir(historicoValorizacao);
            }
            // Atualiza a pendência do documento para indicar que o quadro 4 foi atualizado
            AtualizarPendenciaDocumento(true, false, historicoValorizacao.FormularioReferencia.Documento.NumeroSequencialDocumento);
        }

        public List<HistoricoValorizacaoAcaoParticipacaoEmissor> ListarHistoricoValorizacao(SociedadesEmissorTenhaParticipacao soem)
        {
            List<HistoricoValorizacaoAcaoParticipacaoEmissor> colecao = new List<HistoricoValorizacaoAcaoParticipacaoEmissor>();
            try
            {
                using (HistoricoValorizacaoAcaoParticipacaoEmissorDados dados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
                {
                    List<HistoricoValorizacaoAcaoParticipacaoEmissor> lista = dados.ListarHistoricoValorizacao(soem);

                    // Gap filling: the counter starts at exercise 1 and a blank entry is added for
                    // each number below the item's, e.g. rows for exercises 1 and 3 give [row1,
                    // blank, row3] and a lone row for 2 gives [blank, row2]; nothing is added
                    // after the last row. The while loop only ends when the counter equals the
                    // item's number, so the data layer's rows must be in ascending order with
                    // distinct numbers of 1 or more.
                    int anoVerificar = 1;
                    foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in lista)
                    {
                        while (anoVerificar != item.NumeroExercicio)
                        {
                            colecao.Add(new HistoricoValorizacaoAcaoParticipacaoEmissor());
                            anoVerificar++;
                        }

                        anoVerificar = item.NumeroExercicio + 1;
                        colecao.Add(item);
                    }
                }

                return colecao;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<HistoricoValorizacaoAcaoParticipacaoEmissor> ListarDatasEncerramentoHistorico(long numeroSequencialDocumento)
        {
            List<HistoricoValorizacaoAcaoParticipacaoEmissor> colecao = new List<HistoricoValorizacaoAcaoParticipacaoEmissor>();

            try
            {
                using (HistoricoValorizacaoAcaoParticipacaoEmissorDados dados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
                {
                    List<HistoricoValorizacaoAcaoParticipacaoEmissor> lista = dados.ListarDatasEncerramentoHistorico(numeroSequencialDocumento);

                    // Same gap filling as ListarHistoricoValorizacao, applied to the document's
                    // closing-date rows, so index k again holds exercise k + 1.
                    int anoVerificar = 1;
                    foreach (HistoricoValorizacaoAcaoParticipacaoEmissor item in lista)
                    {
                        while (anoVerificar != item.NumeroExercicio)
                        {
                            colecao.Add(new HistoricoValorizacaoAcaoParticipacaoEmissor());
                            anoVerificar++;
                        }

                        anoVerificar = item.NumeroExercicio + 1;
                        colecao.Add(item);
                    }
                }

                return colecao;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ExcluirHistoricoValorizacao(int numeroSoemParticipante, long numeroSequencialDocumento)
        {
            using (HistoricoValorizacaoAcaoParticipacaoEmissorDados dados = new HistoricoValorizacaoAcaoParticipacaoEmissorDados(
                        Database, ASSINATURA_DADOS))
            {
                // Removes the participant's history rows for this document; the pending update
                // below runs only if this call returns normally.
                dados.Excluir(numeroSoemParticipante, numeroSequencialDocumento);
            }
            // Atualiza a pendência do documento para indicar que o quadro 4 foi atualizado
            AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
        }

        public bool VerificarPossibilidadeExclusao(int numeroIdentificadorSoemParticipante, long numeroSequencialDocumento)
        {
            //Verifica se o SOEM esta associado com algum historico.
            //True para indicar que o soem possui filhos
            bool resultado = false;

            using (HistoricoValorizacaoAcaoParticipacaoEmissorDados dados = new  
                HistoricoValorizacaoAcaoParticipacaoEmissorDados(Database, ASSINATURA_DADOS))
            {
                int possuiFilhos = dados.PossuiFilhos(numeroIdentificadorSoemParticipante, numeroSequencialDocumento);
                // Int32.CompareTo(0) turns the count into -1, 0 or 1, so the result is true only
                // for a positive count: 3 becomes 1 and true, while 0 stays 0 and false.
                possuiFilhos = possuiFilhos.CompareTo(0);
                resultado= possuiFilhos.Equals(1);
            }

            return resultado;
        }

        #region IImportacaoExportacao Members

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

        #endregion

        #region IValidacao Members

        public override System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
