/*
 * Computes summary values for a financial statement document and writes all of its stored
 * summaries to an XML file. ExportarXml reads the demonstration form and the document, then loads
 * the summary formulas for the company type and document type. It evaluates each formula for the
 * qualifying period against the stored account values and replaces each summary row in the
 * database. Only then does it list the rows and serialize them. ExportarXmlV7 sets the _onlyEnet
 * flag that selects the document lookup ExportarXml uses, and the flag stays set on the instance
 * for later calls.
 */
using System;
 using System.Collections.Generic;
 using Torvazo.Formularios.Dados;
 using Torvazo.Formularios.Entidades;
 using Torvazo.Formularios.Utilidades;
 
 namespace Torvazo.Formularios.Negocios
 {
     public class ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
     {
         private const string ASSINATURA = "39D1B975-4CB1-4c66-BE73-D639970041FC";
         private const string ASSINATURA_RESUMO_INFORMACAO_FINANCEIRA = "C9C89F8B-13DE-4aa3-A830-18601666115D";
         private const string ASSINATURA_RESUMO_PLANO_CONTA = "CC28E0F6-DB11-4c4f-9A2F-779A9E48DE6F";
         private const string ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
         private const string ASSINATURA_INFO_FINA_DFIN = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";
         private const string ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
         private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
         private const string NOME_ARQUIVO_XML = "ResumoInformacaoFinanceiraDemonstracaoFinanceira.xml";
 
         private long _numeroSequencialDocumento;
         /// <summary>
         /// Chooses the DocumentoDados.Selecionar overload in ExportarXml; it is set only by
         /// ExportarXmlV7 and is false otherwise.
         /// </summary>
         private bool _onlyEnet;
         private ResumoInformacaoFinanceiraDemonstracaoFinanceira _resumoInformacaoFinanceiraDemonstracaoFinanceira = null;
 
         /// <summary>
         /// The number stored here drives every query in ExportarXml.
         /// </summary>
         public ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(long numeroSequencialDocumento)
         {
             _resumoInformacaoFinanceiraDemonstracaoFinanceira = new ResumoInformacaoFinanceiraDemonstracaoFinanceira();
             _numeroSequencialDocumento = numeroSequencialDocumento;
         }
 
         public ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios()
         {
             _resumoInformacaoFinanceiraDemonstracaoFinanceira = new ResumoInformacaoFinanceiraDemonstracaoFinanceira();
             _numeroSequencialDocumento = 0;
         }
 
         /// <summary>
         /// Lists summary rows for the given document number, independent of this instance's
         /// number.
         /// </summary>
         public IList<ResumoInformacaoFinanceiraDemonstracaoFinanceira> ListarResumo(long numeroSequencialDocumento)
         {
             using (ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados resumoDados = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_RESUMO_INFORMACAO_FINANCEIRA))
             {
                 return resumoDados.ListarResumo(numeroSequencialDocumento);
             }
         }
 
         /// <summary>
         /// The flag is set before the export so that the document lookup in ExportarXml sees it.
         /// </summary>
         public void ExportarXmlV7(string caminhoArquivo, bool onlyEnet)
         {
             _onlyEnet = onlyEnet;
             ExportarXml(caminhoArquivo);
         }
 
         public override void ExportarXml(string caminhoArquivo)
         {
             IList<PeriodoDemonstracaoFinanceira> periodoDemonstracao;
             ResumoInformacaoFinanceiraDemonstracaoFinanceira resIFDF;
             InfoFinaDFin coluInformacao;
 
             FormularioDemonstracaoFinanceira formularioDemo;
 
             // The form is read for its company's TipoEmpresa, which selects the summary formulas
             // below.
             using (FormularioDemonstracaoFinanceiraDados formDemDados = new FormularioDemonstracaoFinanceiraDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
             {
                 formularioDemo = formDemDados.Selecionar(_numeroSequencialDocumento);
             }
 
             Documento documento;
             // With _onlyEnet the two-argument lookup is used; otherwise the single-argument one
             // is used.
             if (_onlyEnet)
             {
                 using (DocumentoDados docDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                 {
                     documento = docDados.Selecionar(_numeroSequencialDocumento, _onlyEnet);
                 }
             }
             else
             {
                 using (DocumentoDados docDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                 {
                     documento = docDados.Selecionar(_numeroSequencialDocumento);
                 }
             }
 
             // Buscar as fórmulas do resumo do plano de contas
             IList<ResumoPlanoConta> resumoPlano;
             using (ResumoPlanoContaDados resPlanDados = new ResumoPlanoContaDados(Database, ASSINATURA_RESUMO_PLANO_CONTA))
             {
                 // Formulas are chosen by company type and document type, and each
                 // ResumoPlanoConta yields one summary line.
                 resumoPlano = resPlanDados.Listar(formularioDemo.Documento.CompanhiaAberta.TipoEmpresa, documento.CodigoTipoDocumento);
             }
 
             foreach (ResumoPlanoConta item in resumoPlano)
             {
                 #region Calcular contas
                 // The formula text is a chain of account codes joined by '+' and '-'. It is split
                 // on '+' first, and then any piece holding '-' is split again. For example,
                 // "A+B-C" gives pieces "A" and "B-C", so aux starts at 2 and grows by 1 to 3
                 // terms.
                 string[] formulaSql = item.TextoFormulaResumo.Split('+');
                 int aux = formulaSql.Length;
                 int pos;
                 #region Verificação dos "-"
                 for (int i = 0; i < formulaSql.Length; i++)
                 {
                     if (formulaSql[i].Contains("-"))
                     {
                         aux = aux + (formulaSql[i].Split('-').Length - 1);
                     }
                 }
                 #endregion
                 // formula holds the account codes in order, and op[k] holds the sign that follows
                 // formula[k], which therefore applies to formula[k+1].
                 string[] formula = new string[aux];
                 string[] op = new string[aux];
                 pos = 0;
 
                 #region Match do indicador positivo e negativo
                 for (int i = 0; i < formulaSql.Length; i++)
                 {
                     if (formulaSql[i].Contains("-"))
                     {
                         string[] auxFormula = formulaSql[i].Split('-');
                         for (int j = 0; j < auxFormula.Length; j++)
                         {
                             formula[pos] = auxFormula[j];
                             // Within a '-' piece, every part except the last is followed by '-',
                             // and the last part by the '+' that separated the pieces; for "A+B-C"
                             // this gives formula A,B,C and op +,-,+.
                             if (j == auxFormula.Length - 1)
                             {
                                 op[pos] = "+";
                             }
                             else
                             {
                                 op[pos] = "-";
                             }
                             pos++;
                         }
                     }
                     else
                     {
                         formula[pos] = formulaSql[i];
                         op[pos] = "+";
                         pos++;
                     }
                 } 
                 #endregion
                 // The periods are read again for every summary line.
                 using (PeriodoDemonstracaoFinanceiraDados perDemoDados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
                 {
                     periodoDemonstracao = perDemoDados.Listar(_numeroSequencialDocumento);
                 }
 
                 /// PERIODO DA DEMONSTRACAO FINANCEIRA
                 foreach (PeriodoDemonstracaoFinanceira periodo in periodoDemonstracao)
                 {
                     // Only one period is summarized per document type, period 2 for ITR and
                     // period 1 for DFP; other document types write no summary rows.
                     if ((documento.CodigoTipoDocumento == (int)TipoDocumento.ITR && periodo.NumeroIdentificacaoPeriodo == 2)
                         ||
                        (documento.CodigoTipoDocumento == (int)TipoDocumento.DFP && periodo.NumeroIdentificacaoPeriodo == 1))
                     {
                         decimal val = 0;
                         // Evaluates left to right: the first term sets val, and each later term
                         // is added or subtracted according to the sign before it. For A,B,C with
                         // op +,- the value goes A, then A+B, then A+B-C.
                         for (int i = 0; i < formula.Length; i++)
                         {
                             // The statements' values are kept in TFREINFO_FINA_DFIN_NOVO, one line per account.
                             using (InfoFinaDFinDados colInfDados = new InfoFinaDFinDados(Database, ASSINATURA_INFO_FINA_DFIN))
                             {
                                 coluInformacao = colInfDados.Selecionar(_numeroSequencialDocumento.ToString(),
                                                                              periodo.NumeroIdentificacaoPeriodo.ToString(),
                                                                              item.VersaoPlanoConta.CodigoTipoEmpresa,
                                                                              item.VersaoPlanoConta.CodigoTipoDocumento,
                                                                              item.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                                                              item.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                                                              item.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                                                              formula[i]);
                             }
                             // An account code with no stored line is skipped and val keeps its
                             // value; if the first code is missing, val stays 0 and the next term
                             // is combined using op[0].
                             if (coluInformacao != null)
                             {
                                 // Period n's value is the line's ValorConta n (InfoFinaDFinNegocios.RetornarColunas).
                                 decimal valorConta = periodo.NumeroIdentificacaoPeriodo == 1 ? coluInformacao.ValorConta1 : coluInformacao.ValorConta2;
                                 if (i == 0)
                                     val = valorConta;
                                 else
                                 {
                                     if (op[i - 1] == "+")
                                         val = val + valorConta;
                                     else
                                         val = val - valorConta;
                                 }
                             }
                         }
                         // Builds the summary row keyed by document, period and summary line.
                         resIFDF = new ResumoInformacaoFinanceiraDemonstracaoFinanceira();
                         resIFDF.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                         resIFDF.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = periodo.NumeroIdentificacaoPeriodo;
                         resIFDF.ResumoPlanoConta.NumeroIdentificacaoResumoPlanoConta = item.NumeroIdentificacaoResumoPlanoConta;
                         resIFDF.ValorResumo = val;
 
                         using (ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados resumoDados = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_RESUMO_INFORMACAO_FINANCEIRA))
                         {
                             // The existing row for this key is deleted before the newly computed
                             // value is saved.
                             resumoDados.Excluir(resIFDF);
                             resumoDados.Salvar(resIFDF);
                         }
                     }
                 }
                 #endregion
             }
 
             #region Exportar os arquivo XML
             // Every stored summary row for the document is serialized, not only the rows computed
             // above.
             List<ResumoInformacaoFinanceiraDemonstracaoFinanceira> resInfo = new List<ResumoInformacaoFinanceiraDemonstracaoFinanceira>();
             using (ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados resumoDados = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_RESUMO_INFORMACAO_FINANCEIRA))
             {
                 resInfo = resumoDados.Listar(_numeroSequencialDocumento);
             }
             // caminhoArquivo is a folder, and the fixed file name is appended after a backslash.
             caminhoArquivo += @"\" + NOME_ARQUIVO_XML;
 
             // No file is written when the listing returns null.
             if (resInfo != null)
             {
                 Serializador.SerializarXml<List<ResumoInformacaoFinanceiraDemonstracaoFinanceira>>(resInfo, caminhoArquivo);
             }
             #endregion
         }
 
         public override object ImportarXml(string caminhoArquivo, params object[] parametros)
         {
             return null;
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
 
         #region Disposable
         /// <summary>
         /// IsDisposed guards the cleanup so the reference is cleared at most once, while
         /// base.Dispose runs on every call.
         /// </summary>
         protected override void Dispose(bool disposing)
         {
             if (!IsDisposed)
             {
                 IsDisposed = true;
                 if (disposing)
                 {
                     _resumoInformacaoFinanceiraDemonstracaoFinanceira = null;
                 }
             }
             base.Dispose(disposing);
         }
         #endregion
     }
 }
