/*
 * Exercises the business objects against a real database built in a per-test temporary folder
 * under the pt-BR culture. The constructor points the shared business scope at that database, and
 * Dispose undoes it. CadastrarCompanhia and NovoDocumento build the company and filing that most
 * tests save before checking one behaviour. These tests cover versioning of delivered filings,
 * validation messages and the operation dictionary. They also check that failed quadro imports
 * keep rows already saved, and that the error checks and imports produce the row counts expected.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// The business layer (006) on a fresh database made from the program's script. The database and the current document
    /// are static in NegociosBase and shared by every business object, as in the program.
    /// </summary>
    public class NegociosTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own folder, since xUnit builds a fresh
        /// instance for every test, so no test sees another's database file.
        /// </summary>
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "NegociosTests_" + Guid.NewGuid().ToString("N"));
        private readonly Database _database;
        /// <summary>
        /// Read at construction, before the constructor switches the culture, so Dispose can put
        /// back whatever the runner had.
        /// </summary>
        private readonly CultureInfo _culturaAnterior = Thread.CurrentThread.CurrentCulture;

        public NegociosTests()
        {
            // The program runs on a machine in the language it is configured for (PT-BR): the data layer writes dates with
            // the machine's culture and reads them back with Idioma.Cultura.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Directory.CreateDirectory(_pasta);
            string arquivo = BancoDadosDeTeste.Criar(_pasta);
            // The connection string is built around the database file that the script just created
            // inside the test folder.
            _database = new Database("Data Source=" + arquivo + "; Max Database Size = 2048; Max Buffer Size = 4096;Mode=Read Write;");
            // This instance only serves to reach the shared state; clearing Documento keeps a
            // document left by an earlier test out of this one.
            DocumentoNegocios escopo = new DocumentoNegocios();
            escopo.Database = _database;
            escopo.Documento = null;
        }

        public void Dispose()
        {
            // The database is closed before the folder is deleted, since the open database file
            // sits inside it.
            _database.Close();
            // Clearing the shared database keeps later code from reaching the closed database
            // through a stale static reference.
            new DocumentoNegocios().Database = null;
            Directory.Delete(_pasta, true);
            Thread.CurrentThread.CurrentCulture = _culturaAnterior;
        }

        /// <summary>
        /// Saves a company for import and returns Salvar's result, which the first test checks
        /// against the company's NumeroSequencialRegistroNorrovio, so it serves as the registration
        /// number for new filings.
        /// </summary>
        private static int CadastrarCompanhia()
        {
            CompanhiaAberta companhia = new CompanhiaAberta();
            companhia.CodigoNorrovio = "012345";
            companhia.NomeRazaoSocialCompanhiaAberta = "Companhia de Teste S.A.";
            companhia.NumeroCnpjCompanhiaAberta = "11222333000181";
            companhia.CodigoTipoParticipante = 1;
            companhia.CodigoCategoriaEmissor = 1;

            CompanhiaAbertaNegocios companhiaAbertaNegocios = new CompanhiaAbertaNegocios();
            companhiaAbertaNegocios.AtribuirCompanhiaAbertaParaImportacao(companhia);
            return companhiaAbertaNegocios.Salvar();
        }

        /// <summary>A filing of the company (first presentation, reference date 31/03/2020) as the document screen fills it.</summary>
        private static DocumentoNegocios NovoDocumento(int numeroSequencialRegistroNorrovio, TipoDocumento tipoDocumento)
        {
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documentoNegocios.AtribuirTipoDocumento((int)tipoDocumento);
            documentoNegocios.AtribuirRegistroNorrovio(numeroSequencialRegistroNorrovio);
            // The date is written day/month/year, which the pt-BR culture set in the constructor
            // reads as 31 March 2020.
            documentoNegocios.AtribuirDataReferenciaDocumento("31/03/2020", false);
            documentoNegocios.AtribuirMoeda(1);
            documentoNegocios.AtribuirEscalaMoeda(1);
            documentoNegocios.AtribuirEscalaQuantidade(1);
            documentoNegocios.AtribuirTipoApresentacao(1);
            return documentoNegocios;
        }

        [Fact]
        public void Documento_SalvoPeloNegocioERelidoDoBanco()
        {
            int registro = CadastrarCompanhia();

            // Salvar's result is converted to long because the tests then use it as the document's
            // sequence number for rereading and queries.
            long numeroSequencialDocumento = Convert.ToInt64(NovoDocumento(registro, TipoDocumento.InformacoesTrimestrais).Salvar());

            Documento documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
            Assert.Equal((int)TipoDocumento.InformacoesTrimestrais, documento.CodigoTipoDocumento);
            Assert.Equal(new DateTime(2020, 3, 31), documento.DataReferenciaDocumento);
            // A first save of a new key starts at version 1.
            Assert.Equal(1, documento.NumeroVersaoDocumento);
            Assert.Equal(registro, documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
            Assert.Equal("Companhia de Teste S.A.", documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
        }

        [Fact]
        public void FormularioCadastral_EntregueGanhaNovaVersaoEDuplicataNaoEntregueERecusada()
        {
            int registro = CadastrarCompanhia();
            long entregue = Convert.ToInt64(NovoDocumento(registro, TipoDocumento.FormularioCadastral).Salvar());
            // Recording a delivery protocol marks the filing as delivered, which is what lets the
            // next save of the same key become a new version instead of a duplicate.
            new DocumentoNegocios().AtualizarProtocoloEntrega(entregue, "PROTOCOLO-1", new DateTime(2020, 5, 15), "usuario");

            // Same type, date, version and company as a delivered filing: saved as a new row with the version raised.
            long novaVersao = Convert.ToInt64(NovoDocumento(registro, TipoDocumento.FormularioCadastral).Salvar());
            // A distinct sequence number shows the new version is a new row and the delivered one
            // is left as it was.
            Assert.NotEqual(entregue, novaVersao);
            Assert.Equal(2, new DocumentoNegocios(novaVersao).RetornarVersaoDocumento());

            // Same key as a filing not yet delivered: refused.
            DocumentoNegocios duplicata = NovoDocumento(registro, TipoDocumento.FormularioCadastral);
            // Version 2 now exists and has not been delivered, so claiming it as the previous
            // version reproduces its key.
            duplicata.AtribuirVersaoAnteriorDocumento(2);
            ValorInvalidoExcecao erro = Assert.Throws<ValorInvalidoExcecao>(() => duplicata.Salvar());
            // The exception message is a message key, not display text, so the test compares the
            // key.
            Assert.Equal("APRESENTACAO_DOCUMENTO_EXISTENTE", erro.Message);
        }

        [Fact]
        public void DataReferencia_AnoAlemDeDoisAnosNoFuturoERecusadoComSuaMensagem()
        {
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();

            // Example: in 2025 this passes 31/12/2028, three years ahead, past the two-year limit
            // the test name describes.
            ValorInvalidoExcecao erro = Assert.Throws<ValorInvalidoExcecao>(() =>
                documentoNegocios.AtribuirDataReferenciaDocumento("31/12/" + (DateTime.Now.Year + 3), false));
            Assert.Equal("ANO_REFERENCIA_MAIOR_QUE_ATUAL_DOCUMENTO", erro.Message);
            // The refused date is not stored, so the object still holds DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, documentoNegocios.RetornarDataReferencia());

            // Under pt-BR this string fails to parse (month 13, day 45), giving a different
            // message from the out-of-range year.
            erro = Assert.Throws<ValorInvalidoExcecao>(() => documentoNegocios.AtribuirDataReferenciaDocumento("2020-13-45", false));
            Assert.Equal("DATA_REFERENCIA_INVALIDA_DOCUMENTO", erro.Message);
        }

        [Fact]
        public void DicionarioOperacao_RegistroNaoGravadoContinuaInclusaoESaiAoSerExcluido()
        {
            // The string argument to Add and Remove names the property each entry is keyed by,
            // here the document's sequence number.
            NegociosBase.DicionarioOperacao<Documento> dicionario = new NegociosBase.DicionarioOperacao<Documento>();
            Documento novo = new Documento();
            Documento gravado = new Documento();
            // Only gravado gets a sequence number (5), so it stands for a record already in the
            // database and novo for one never saved.
            gravado.NumeroSequencialDocumento = 5;

            dicionario.Add(novo, "NumeroSequencialDocumento", DicionarioOperacaoTypes.Insert);
            dicionario.Add(novo, "NumeroSequencialDocumento", DicionarioOperacaoTypes.Update);
            // An Update on a record still pending insertion leaves it as Insert, so the later save
            // still creates the row.
            Assert.Equal(DicionarioOperacaoTypes.Insert, dicionario[novo]);

            dicionario.Add(gravado, "NumeroSequencialDocumento", DicionarioOperacaoTypes.Update);
            dicionario.Remove(novo, "NumeroSequencialDocumento");
            dicionario.Remove(gravado, "NumeroSequencialDocumento");

            // Removing a record that was only to be inserted drops it entirely, since there is no
            // row to delete.
            Assert.False(dicionario.ContainsKey(novo));
            // Removing a saved record turns its entry into Delete instead of dropping it, so the
            // save removes the row.
            Assert.Equal(DicionarioOperacaoTypes.Delete, dicionario[gravado]);
        }

        [Fact]
        public void DiretoriaConselhoComite_CodigoAlteradoDeLinhaGravadaESalvoSemPerderALinha()
        {
            long numeroSequencialDocumento = Convert.ToInt64(NovoDocumento(CadastrarCompanhia(), TipoDocumento.FormularioReferencia).Salvar());
            Documento documento = new Documento();
            documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            DiretoriaConselhoComite diretoria = new DiretoriaConselhoComite();
            diretoria.Documento = documento;
            diretoria.CodDiretoriaConselhoComite = 1;
            // First save of a single line with code 1, so the read-back list below has exactly one
            // element.
            new DiretoriaConselhoComiteNegocios(documento).Salvar(new System.Collections.Generic.List<DiretoriaConselhoComite> { diretoria });

            // The saved line read back, its code changed on screen and the list saved again.
            DiretoriaConselhoComite gravada = new DiretoriaConselhoComiteNegocios(documento).Listar()[0];
            gravada.CodDiretoriaConselhoComite = 2;
            // The line read from the database carries its stored identity, so this save must
            // update that row rather than add a second one or drop it.
            new DiretoriaConselhoComiteNegocios(documento).Salvar(new System.Collections.Generic.List<DiretoriaConselhoComite> { gravada });

            // Single fails if the change of code produced a duplicate or lost the line; exactly
            // one row with code 2 is expected.
            DiretoriaConselhoComite lida = Assert.Single(new DiretoriaConselhoComiteNegocios(documento).Listar());
            Assert.Equal(2, lida.CodDiretoriaConselhoComite);
        }

        /// <summary>A quadro import of a file that is no quadro keeps the related-party transactions already saved.</summary>
        [Fact]
        public void TransacaoParteRelacionada_QuadroImportadoDeArquivoIlegivelGuardaAsLinhas()
        {
            long numeroSequencialDocumento = Convert.ToInt64(NovoDocumento(CadastrarCompanhia(), TipoDocumento.FormularioReferencia).Salvar());
            TransacaoComParteRelacionada transacao = new TransacaoComParteRelacionada();
            transacao.NumSeqDocm = (int)numeroSequencialDocumento;
            transacao.NomePateRelc = "MARIA SILVA";
            transacao.DataTnsa = new DateTime(2020, 1, 2);
            new TransacaoComParteRelacionadaNegocios().Salvar(new System.Collections.Generic.List<TransacaoComParteRelacionada> { transacao });
            string ilegivel = Path.Combine(_pasta, "Ilegivel.xml");
            // Plain text, not a serialised quadro, so reading it in the import fails.
            File.WriteAllText(ilegivel, "nenhum quadro");

            // Any exception type is accepted; the test only needs the import to fail before
            // anything is committed.
            Assert.ThrowsAny<Exception>(() => new TransacaoComParteRelacionadaNegocios().ImportarXmlQuadro(ilegivel, numeroSequencialDocumento));

            _database.CreateSqlStringCommand("SELECT COUNT(*) FROM HFREHIST_TNSA_PATE_RELC WHERE NUM_SEQ_DOCM = @NumSeqDocm");
            _database.AddInParameter("@NumSeqDocm", numeroSequencialDocumento);
            // The count stays 1, so the failed import did not remove the transaction saved above.
            Assert.Equal(1, int.Parse(_database.ExecuteScalar().ToString()));
        }

        /// <summary>The error check of "Aumentos de Capital" flags a class that two class rows of one increase both hold.</summary>
        [Fact]
        public void AumentoCapitalEmissor_ClasseRepetidaNoMesmoAumento_ApontadaNaVerificacaoDeErros()
        {
            long numeroSequencialDocumento = FormulariosTests.SalvarDocumento(CadastrarCompanhia(), TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
            HistoricoAcrescimoCapitalEmissor aumento = new HistoricoAcrescimoCapitalEmissor();
            aumento.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            aumento.DataDeliberacao = new DateTime(2020, 1, 2);
            aumento.QuantidadeAcaoPreferencial = 20;
            // The increase is saved straight through the data layer, bypassing business checks,
            // and its returned identifier links the class rows below to it.
            aumento.NumeroIdentificacao = new Dados.HistoricoAcrescimoCapitalEmissorDados(_database, "3A6EE8F1-ED80-4fba-97B1-459203FCDADC").Salvar(aumento);
            Dados.HistoricoAcrescimoCapitalEmissorClasseDados classes = new Dados.HistoricoAcrescimoCapitalEmissorClasseDados(_database, "FE2B6FFA-51AC-4705-9620-326AD6E3E835");
            // Two rows with the same preferred class code 1 under one increase set up the
            // repetition the error check must flag.
            for (int i = 0; i < 2; i++)
                classes.Salvar(new HistoricoAcrescimoCapitalEmissorClasse { HistoricoAcrescimoCapitalEmissor = aumento, CodigoClasseAcaoPreferencial = 1, QuantidadeAcao = 10 });

            // Matching on the start of the message tolerates any detail the check appends after
            // it.
            Assert.Contains(new AumentoCapitalEmissorNegocios(numeroSequencialDocumento).VerificarErros(), e => e.MensagemExcecao.StartsWith("Classe de ação já informada."));
        }

        /// <summary>"Remuneração reconhecida": a saved record removed by its index and the list saved leaves none of its organ rows.</summary>
        [Fact]
        public void RemuneracaoReconhecida_RegistroExcluidoPeloIndiceESalvo_NaoDeixaLinhasDeOrgao()
        {
            long fre = FormulariosTests.SalvarDocumento(CadastrarCompanhia(), TipoDocumento.FormularioReferencia, "31/12/2015", 2014);
            RemuneracaoReconhecidaAdministradoresNegocios negocios = new RemuneracaoReconhecidaAdministradoresNegocios(fre);
            RemuneracaoReconhecidaAdministradores remuneracao = new RemuneracaoReconhecidaAdministradores();
            remuneracao.FormularioReferencia.Documento.NumeroSequencialDocumento = fre;
            // Takes the first fiscal-year entry listed for the document, so the filing saved above
            // must already provide at least one.
            remuneracao.DatasExerciciosSociais = new DatasExerciciosSociaisNegocios((int)fre).Listar()[0];
            remuneracao.RemuneracaoReconhecidaOrgao.Add(new RemuneracaoReconhecidaOrgao { CodigoOrgaoAdministrador = 1, QuantidadeMembros = 3 });
            // The record with one organ row is added through the business object, which Salvar
            // then writes out.
            negocios.AdicionarItemLista(remuneracao, -1);
            negocios.Salvar();

            // A fresh business object rereads the saved list, so index 0 below is the record saved
            // above.
            negocios = new RemuneracaoReconhecidaAdministradoresNegocios(fre);
            negocios.ExcluirItemLista(0);
            negocios.Salvar();

            _database.CreateSqlStringCommand("SELECT COUNT(*) FROM HFREHIST_REMU_RECNTO_ORGO WHERE NUM_SEQ_DOCM = @NumSeqDocm");
            _database.AddInParameter("@NumSeqDocm", fre);
            // Zero organ rows for the document shows deleting the parent also removed its child
            // rows.
            Assert.Equal(0, int.Parse(_database.ExecuteScalar().ToString()));
        }

        /// <summary>A quadro import of a file that is no statements form keeps the ITR's statements form already saved.</summary>
        [Fact]
        public void FormularioDemonstracaoFinanceira_QuadroImportadoDeArquivoIlegivelGuardaOFormulario()
        {
            long itr = Convert.ToInt64(NovoDocumento(CadastrarCompanhia(), TipoDocumento.InformacoesTrimestrais).Salvar());
            Dados.FormularioDemonstracaoFinanceiraDados dados = new Dados.FormularioDemonstracaoFinanceiraDados(_database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8");
            FormularioDemonstracaoFinanceira formulario = new FormularioDemonstracaoFinanceira { CodigoTipoDemonstrativo = 1 };
            formulario.Documento.NumeroSequencialDocumento = itr;
            // The form is saved through the data layer so a record exists before the failing
            // import.
            dados.Salvar(formulario);
            string ilegivel = Path.Combine(_pasta, "Ilegivel.xml");
            File.WriteAllText(ilegivel, "nenhum quadro");

            Assert.ThrowsAny<Exception>(() => new FormularioDemonstracaoFinanceiraNegocios().ImportarXmlQuadro(ilegivel, itr));

            // Selecionar still finds the form, so the failed import kept the row already saved.
            Assert.NotNull(dados.Selecionar(itr));
        }

        /// <summary>A quadro import of securitisation securities from a folder without their file keeps the securities saved.</summary>
        [Fact]
        public void ValorMobiliarioSecuritizadora_QuadroImportadoSemArquivoGuardaOsValores()
        {
            long sec = FormulariosTests.SalvarDocumento(CadastrarCompanhia(), TipoDocumento.SEC, "31/03/2026", 0);
            FormulariosTests.CadastrarSecuritizadora(sec);

            // The folder passed holds no securities file, so the import cannot find anything to
            // read and throws.
            Assert.ThrowsAny<Exception>(() => new ValorMobiliarioSecuritizadoraNegocios().ImportarXmlQuadro(_pasta, sec));

            _database.CreateSqlStringCommand("SELECT COUNT(*) FROM TFREVLMO_FRML_SCRD WHERE NUM_SEQ_DOCM = @NumSeqDocm");
            _database.AddInParameter("@NumSeqDocm", sec);
            // The one security registered above is still there after the failed import.
            Assert.Equal(1, int.Parse(_database.ExecuteScalar().ToString()));
        }

        /// <summary>A securitisation import of two batch files and a checks file holding one check of each batch's security saves each check once.</summary>
        [Fact]
        public void ValorMobiliarioSecuritizadora_ImportadoEmDoisArquivos_GravaCadaVerificacaoUmaVez()
        {
            long sec = FormulariosTests.SalvarDocumento(CadastrarCompanhia(), TipoDocumento.SEC, "31/03/2026", 0);
            FormulariosTests.CadastrarSecuritizadora(sec);
            // Exporting gives a genuine batch file for the registered security; lote + "1.xml"
            // below is the file this test expects the export to write.
            new ValorMobiliarioSecuritizadoraNegocios(sec).ExportarXml(_pasta);
            string lote = Path.Combine(_pasta, "ValorMobiliarioSecuritizadora_00");
            var valores = Utilidades.Serializador.DeserializarXml<System.Collections.Generic.List<ValorMobiliarioSecuritizadora>>(lote + "1.xml");
            int numero = valores[0].NumeroIdentificacaoValorMobiliario;
            // Example: if the exported security is number 7, the second batch holds 107, so the
            // two batch files describe different securities.
            valores[0].NumeroIdentificacaoValorMobiliario = numero + 100;
            Utilidades.Serializador.SerializarXml(valores, lote + "2.xml");
            var verificacoes = new System.Collections.Generic.List<Validacao>();
            // One check per security, each bound to it by NumeroIdentificacaoValorMobiliario,
            // written to the checks file that the import reads with the batches.
            foreach (int valor in new[] { numero, numero + 100 })
                verificacoes.Add(new Validacao { NumeroSequencialDocumento = sec, CodigoTipoDocumento = (int)TipoDocumento.SEC, CodigoGrupoQuadroCampo = 1, NomeControleRelacionado = "FormularioCadastroCaracteristicaValorMobiliario",
                    TagPagina = "6_1_2_", TipoErro = "Atencao", DescricacaoGrupoQuadroCampo = "Erro do valor mobiliário", DescricaoErro = "", NumeroIdentificacaoValorMobiliario = valor });
            Utilidades.Serializador.SerializarXml(verificacoes, Path.Combine(_pasta, "ValidacaoSec.xml"));

            new ValorMobiliarioSecuritizadoraNegocios().ImportarXml(_pasta, sec);

            _database.CreateSqlStringCommand("SELECT COUNT(*) FROM TFREVALID_FRML_SCRD WHERE NUM_SEQ_DOCM = @NumSeqDocm");
            _database.AddInParameter("@NumSeqDocm", sec);
            // Two rows means each check was saved once; reading the checks once per batch file
            // would give four.
            Assert.Equal(2, int.Parse(_database.ExecuteScalar().ToString()));
        }
    }
}
