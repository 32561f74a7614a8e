/*
 * xUnit tests that run the program's data classes against a fresh database file and check what
 * they store. xUnit makes a new instance for each test, so the constructor gives every test its
 * own temporary folder, database and connection, and Dispose removes them afterwards. Each test
 * saves entities through a data class and reads them back, either with that class's own read
 * methods or with raw SQL on the shared _database. Raw SQL follows one call order:
 * CreateSqlStringCommand, then any AddInParameter, then ExecuteNonQuery or ExecuteScalar. The
 * thread culture is switched for the readers and restored in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;
using Xunit;

namespace Torvazo.Formularios.Testes
{
    /// <summary>
    /// Implements IDisposable so that xUnit calls Dispose after each test and the temporary folder
    /// does not outlive the test.
    /// </summary>
    public class DadosTests : IDisposable
    {
        /// <summary>
        /// Each constant is passed unchanged as the second constructor argument of one data class,
        /// and every test that builds that class uses the same constant.
        /// </summary>
        private const string AssinaturaDocumento = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string AssinaturaRegistroNorrovio = "BAF4D287-3702-4fcf-BA97-E738C499FA51";
        private const string AssinaturaCotacao = "F9CB7C2A-4BC8-4aa5-BE90-7C51F2E219F0";
        private const string AssinaturaEnderecoResponsavel = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        private const string AssinaturaEnderecoResponsavelPreenchimento = "9131AB4A-F4DA-4297-9340-A9A7143542E1";

        /// <summary>
        /// The Guid in "N" format gives each test instance its own folder name, so test instances
        /// never share a database file.
        /// </summary>
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), "DadosTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the culture in force
        /// before the constructor changes it, and Dispose can put it back.
        /// </summary>
        private readonly CultureInfo _culturaAnterior = Thread.CurrentThread.CurrentCulture;
        private readonly Database _database;

        public DadosTests()
        {
            // The folder must exist before BancoDadosDeTeste.Criar writes the database file into
            // it.
            Directory.CreateDirectory(_pasta);
            // A fresh database from the program's schema script, made as BancoDados.targets makes it.
            string arquivo = BancoDadosDeTeste.Criar(_pasta);
            // One connection on the created file serves every step of the test, both the data
            // classes and the raw SQL.
            _database = new Database("Data Source=" + arquivo + "; Max Database Size = 2048; Max Buffer Size = 4096;Mode=Read Write;");
            // The main window sets the thread culture to Idioma.Cultura; the readers parse with it.
            Thread.CurrentThread.CurrentCulture = Idioma.Cultura;
        }

        public void Dispose()
        {
            // Restoring the culture first means a later failure in this method does not leave the
            // test thread on Idioma.Cultura.
            Thread.CurrentThread.CurrentCulture = _culturaAnterior;
            // The database is closed before its folder is deleted, and the delete with true
            // removes the folder and every file in it.
            _database.Close();
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void Documento_SalvaELeDeVolta()
        {
            // The company record is saved first because the document refers to it only by the
            // sequence number that Salvar returns.
            RegistroNorrovio registro = new RegistroNorrovio();
            registro.CodigoNorrovio = "01234-5";
            registro.CodigoTipoParticipante = 1;
            registro.IndicadorSociedadeAnonimaAtiva = true;
            int numeroRegistro = new RegistroNorrovioDados(_database, AssinaturaRegistroNorrovio).Salvar(registro);

            Documento documento = new Documento();
            documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = numeroRegistro;
            documento.CodigoTipoDocumento = 3;
            documento.DataReferenciaDocumento = new DateTime(2020, 12, 31);
            documento.NumeroVersaoDocumento = 2;
            documento.IndicadorPendenciaDocumento = true;
            documento.ProtocoloEntrega = "PROT-7";

            // The same DocumentoDados instance saves and reads, so the number from Salvar is the
            // key used to read the document back.
            DocumentoDados dados = new DocumentoDados(_database, AssinaturaDocumento);
            int numeroDocumento = dados.Salvar(documento);
            Documento lido = dados.Selecionar(numeroDocumento);

            Assert.Equal(numeroDocumento, lido.NumeroSequencialDocumento);
            Assert.Equal(3, lido.CodigoTipoDocumento);
            Assert.Equal(new DateTime(2020, 12, 31), lido.DataReferenciaDocumento);
            Assert.Equal(2, lido.NumeroVersaoDocumento);
            Assert.True(lido.IndicadorPendenciaDocumento);
            // IndicadorArquivoValido is never set above, so false here is the value stored for an
            // unset flag.
            Assert.False(lido.IndicadorArquivoValido);
            Assert.Equal("PROT-7", lido.ProtocoloEntrega);
            // An unset delivery date is written as NULL and so stays unset when read back.
            Assert.Equal(DateTime.MinValue, lido.DataEntrega);
            // The document only carries the record's number, so this code shows that Selecionar
            // fills CompanhiaAberta from the record saved at the start.
            Assert.Equal("01234-5", lido.CompanhiaAberta.CodigoNorrovio);
            Assert.Equal(numeroRegistro, lido.CompanhiaAberta.NumeroSequencialRegistroNorrovio);
        }

        [Fact]
        public void RetornarCampo_DevolvePadraoParaNuloOuValorInvalido()
        {
            // Typed as DadosBase to show that RetornarCampo can be reached through the base class
            // of any data class.
            DadosBase dados = new DocumentoDados(_database, AssinaturaDocumento);

            // The second argument is the fallback and also fixes the result type: DBNull gives 7
            // back as an int.
            Assert.Equal(7, dados.RetornarCampo(DBNull.Value, 7));
            // "abc" cannot become a long, so the fallback 7L is returned instead of an exception.
            Assert.Equal(7L, dados.RetornarCampo("abc", 7L));
            Assert.Equal("padrão", dados.RetornarCampo(DBNull.Value, "padrão"));
            Assert.True(dados.RetornarCampo((object)true, false));
            // With a nullable bool as the fallback, a DBNull column gives null rather than false.
            Assert.Null(dados.RetornarCampo(DBNull.Value, (bool?)null));
            // A value that already has the requested type is returned as it is.
            Assert.Equal(new DateTime(2021, 3, 4), dados.RetornarCampo((object)new DateTime(2021, 3, 4), DateTime.MinValue));
        }

        [Fact]
        public void CotacaoValoresMobiliarios_ListarPorExercicio_JuntaAsCotacoesDeCadaAno()
        {
            // Year 1 has quotes of two securities (Ações and Debêntures), year 2 of the first one.
            CotacaoValoresMobiliariosDados dados = new CotacaoValoresMobiliariosDados(_database, AssinaturaCotacao);
            // Each pair is {exercise number, security}: {1,1} and {1,2} give year 1 two quotes,
            // and {2,1} gives year 2 one.
            foreach (int[] exercicioValor in new[] { new[] { 1, 1 }, new[] { 1, 2 }, new[] { 2, 1 } })
            {
                CotacaoValoresMobiliarios cotacao = new CotacaoValoresMobiliarios();
                cotacao.Exercicio.NumeroSequencialExercicioSocial = exercicioValor[0];
                // All three quotes belong to document 1, so the only thing that sets them apart in
                // the listing is the exercise.
                cotacao.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = 1;
                cotacao.ValorMobiliario = exercicioValor[1];
                cotacao.MercadoValorMobiliario = 1;
                cotacao.DataFimTrimestre = new DateTime(2020, 3, 31);
                dados.Salvar(cotacao);
            }

            // Listar groups the stored quotes into one list for each fiscal year, keyed by
            // ExercicioSocial.
            Dictionary<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>> porExercicio = dados.Listar();

            // Two keys for three rows shows that both quotes of year 1 fall under a single key.
            Assert.Equal(2, porExercicio.Count);
            foreach (KeyValuePair<ExercicioSocial, MultipleSortableBindingListView<CotacaoValoresMobiliarios>> ano in porExercicio)
            {
                // Worked case: the key with number 1 must hold 2 quotes, and the key with number 2
                // must hold 1.
                Assert.Equal(ano.Key.NumeroSequencialExercicioSocial == 1 ? 2 : 1, ano.Value.Count);
            }
        }

        [Fact]
        public void EnderecoResponsavel_AtualizarUmEndereco_MantemOsOutrosEnderecosDoResponsavel()
        {
            // One responsible person with two addresses, each linked with its own type and subtype.
            EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(_database, AssinaturaEnderecoResponsavel, 1);
            // Responsible 5 gets address 10 with the values 1,1 and address 20 with 2,3. These are
            // the same positions that Selecionar takes below.
            dados.Salvar(5, 10, 1, 1);
            dados.Salvar(5, 20, 2, 3);

            // The save of the responsible's addresses updates the link of an address already stored.
            ResponsavelConteudoFormulario responsavel = new ResponsavelConteudoFormulario();
            responsavel.CodResponsavel = 5;
            Endereco endereco = new Endereco();
            endereco.NumeroSequencialEndereco = 10;
            // Address 10 is rewritten with 1,2 in place of 1,1, while address 20 is not passed at
            // all.
            dados.Atualizar(new EnderecoResponsavelConteudoFormulario(responsavel, endereco, 1, 2));

            // Finding 10 with its new values and 20 with its old ones shows that the update
            // touched only the row of the address given.
            Assert.NotNull(dados.Selecionar(5, 10, 1, 2));
            Assert.NotNull(dados.Selecionar(5, 20, 2, 3));
        }

        [Fact]
        public void EnderecoResponsavelPreenchimento_Salvar_GravaOEndereco()
        {
            EnderecoResponsavelPreenchimento endereco = new EnderecoResponsavelPreenchimento();
            endereco.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
            endereco.NomeContatoSede = "Maria Souza";
            endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
            endereco.SubTipoEndereco.Dominio.CodigoOpcao = 2;

            EnderecoResponsavelPreenchimentoDados dados = new EnderecoResponsavelPreenchimentoDados(_database, AssinaturaEnderecoResponsavelPreenchimento);
            dados.Salvar(endereco);

            // The database starts empty for each test, so the single listed row is the one just
            // saved.
            Assert.Equal(1, dados.Listar().Count);
        }

        [Fact]
        public void EnderecoResponsavelPreenchimento_Atualizar_GravaONovoTipo()
        {
            EnderecoResponsavelPreenchimento anterior = new EnderecoResponsavelPreenchimento();
            anterior.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
            anterior.NomeContatoSede = "Maria Souza";
            anterior.TipoEndereco.Dominio.CodigoOpcao = 1;
            anterior.SubTipoEndereco.Dominio.CodigoOpcao = 2;
            EnderecoResponsavelPreenchimentoDados dados = new EnderecoResponsavelPreenchimentoDados(_database, AssinaturaEnderecoResponsavelPreenchimento);
            dados.Salvar(anterior);

            EnderecoResponsavelPreenchimento novo = new EnderecoResponsavelPreenchimento();
            novo.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
            novo.NomeContatoSede = "Maria Souza";
            novo.TipoEndereco.Dominio.CodigoOpcao = 3;
            novo.SubTipoEndereco.Dominio.CodigoOpcao = 2;
            // The new values come first and the previous entity second, as the second argument
            // says which stored row to change.
            dados.Atualizar(novo, anterior);

            // The SELECT has no WHERE clause, which works because the table holds only the one row
            // saved above.
            _database.CreateSqlStringCommand("SELECT COD_TIPO_END FROM TFREEND_DIRE_RELC_INVS");
            Assert.Equal(3, Convert.ToInt32(_database.ExecuteScalar()));
        }

        [Fact]
        public void InfoFinaDfinSecAuxiliar_ZerarValoresTipoDemonstracaoFinanceira_ZeraSoALinhaDaDemonstracao()
        {
            // Security 7 has a line of statement 2 (line 1) and one of statement 3 (line 2), free accounts with values.
            foreach (int tipoDemonstracao in new[] { 2, 3 })
            {
                // The command is created on each pass before its parameter is bound, so each
                // INSERT gets its own @Tipo.
                _database.CreateSqlStringCommand("INSERT INTO TFREDFIN_EMIS_VLMO_AUX (NUM_IDT_VLMO, COD_TIPO_DFIN, IND_CON_FIX, VAL_CON1, DESC_CON1) VALUES (7, @Tipo, 0, 100, 'Conta livre')");
                _database.AddInParameter("@Tipo", tipoDemonstracao);
                _database.ExecuteNonQuery();
            }

            // Security 7 with the statement type passed as the string "2"; only rows of that type
            // are expected to change.
            new InfoFinaDfinSecAuxiliarDados(_database, "CD50FAAB-246B-47ee-A192-83AE3209C9A8").ZerarValoresTipoDemonstracaoFinanceira(7, "2", 0);

            _database.CreateSqlStringCommand("SELECT VAL_CON1 FROM TFREDFIN_EMIS_VLMO_AUX WHERE COD_TIPO_DFIN = 2");
            // The value of the type 2 row drops from 100 to 0.
            Assert.Equal(0m, Convert.ToDecimal(_database.ExecuteScalar()));
            _database.CreateSqlStringCommand("SELECT VAL_CON1 FROM TFREDFIN_EMIS_VLMO_AUX WHERE COD_TIPO_DFIN = 3");
            // The type 3 row keeps both its value and its description, so the zeroing stays within
            // the type given.
            Assert.Equal(100m, Convert.ToDecimal(_database.ExecuteScalar()));
            _database.CreateSqlStringCommand("SELECT DESC_CON1 FROM TFREDFIN_EMIS_VLMO_AUX WHERE COD_TIPO_DFIN = 3");
            Assert.Equal("Conta livre", _database.ExecuteScalar());
        }

        [Fact]
        public void ProcessoJudicial_Listar_DevolveCasoComChancePerdaDeOutroDominio()
        {
            // A file's import checks only that the loss chance is not 0; code 4 is no loss chance
            // but is an option of other domain tables.
            ProcessoJudicialDados dados = new ProcessoJudicialDados(_database, "58FF0736-475F-4fed-B841-B06DD1C0A224");
            foreach (long chancePerda in new long[] { 1, 4 })
            {
                ProcessoJudicial processo = new ProcessoJudicial();
                processo.Documento.NumeroSequencialDocumento = 1;
                processo.CodigoChancePerda = chancePerda;
                // The day of the month equals the loss chance, so case 1 is dated 1 January and
                // case 4 is dated 4 January.
                processo.DataInstauracaoProcesso = new DateTime(2020, 1, (int)chancePerda);
                dados.Salvar(processo);
            }

            // Both cases belong to document 1, so the list should contain both of them.
            IList<ProcessoJudicial> processos = dados.Listar(1, 1);

            Assert.Equal(2, processos.Count);
            // The case with chance 4, saved second, is listed first.
            Assert.Equal(4, processos[0].CodigoChancePerda);
            // Code 4 has no loss-chance description, yet the case is listed with a null
            // description rather than dropped.
            Assert.Null(processos[0].DescricaoChancePerda);
            Assert.Equal("Provável", processos[1].DescricaoChancePerda);
            // The identifier taken from the list is enough for Selecionar to find that same case
            // again.
            Assert.NotNull(dados.Selecionar(1, processos[0].NumeroIdentificacaoProcedimentoJudicial, 1));

            // The cases against administrators read their loss chance the same way.
            ProcessoJudicialParteContrariaAdministradorDados dadosParteContraria = new ProcessoJudicialParteContrariaAdministradorDados(_database, "A92C87FA-E831-40b6-9064-1CD1F4B13CA4");
            ProcessoJudicialParteContrariaAdministrador processoParteContraria = new ProcessoJudicialParteContrariaAdministrador();
            processoParteContraria.Documento.NumeroSequencialDocumento = 1;
            processoParteContraria.CodigoChancePerda = 4;
            // Only the document and chance 4 are set, which checks that a case against
            // administrators with that chance can still be listed and selected.
            dadosParteContraria.Salvar(processoParteContraria);

            IList<ProcessoJudicialParteContrariaAdministrador> processosParteContraria = dadosParteContraria.Listar(1, 1);

            Assert.Equal(1, processosParteContraria.Count);
            Assert.NotNull(dadosParteContraria.Selecionar(1, processosParteContraria[0].NumeroIdentificacaoProcessoParteContraria, 1));
        }

        [Fact]
        public void EnderecoSociedadeParticipacao_Salvar_GravaNumeroTipoESubtipoDoEndereco()
        {
            EnderecoSociedadeParticipacao endereco = new EnderecoSociedadeParticipacao();
            endereco.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
            endereco.Endereco.NumeroSequencialEndereco = 9;
            endereco.Endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
            endereco.Endereco.SubTipoEndereco.Dominio.CodigoOpcao = 2;

            new EnderecoSociedadeParticipacaoDados(_database, "F3174F0F-CF77-4df8-AD69-D029B42D0F2C").Salvar(endereco);

            // The SQL || operator joins number, type and subtype into one scalar, so a single
            // assertion checks all three columns.
            _database.CreateSqlStringCommand("SELECT NUM_SEQ_END || '/' || COD_TIPO_END || '/' || COD_STIP_END FROM Endereco_Sociedades_Emissor_Participa WHERE NUM_SEQ_DOCM = 1");
            Assert.Equal("9/1/2", _database.ExecuteScalar());
        }

        [Fact]
        public void EnderecoDepartamentoAcionista_Selecionar_AchaOEnderecoSalvo()
        {
            EnderecoDepartamentoAcionista endereco = new EnderecoDepartamentoAcionista();
            endereco.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
            endereco.DepartamentoAcionista.NumeroSequenciaDepartamentoAcionista = 4;
            endereco.NumeroSequencialEndereco = 9;
            endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
            endereco.SubTipoEndereco.Dominio.CodigoOpcao = 2;
            EnderecoDepartamentoAcionistaDados dados = new EnderecoDepartamentoAcionistaDados(_database, "2CE4041C-0DE4-49a8-9984-AD32FA11E4DC");
            dados.Salvar(endereco);

            // The arguments repeat the document, department, address, type and subtype set above.
            Assert.NotNull(dados.Selecionar(1, 4, 9, 1, 2));
        }

        [Fact]
        public void EnderecoSociedadeParticipacao_Excluir_ApagaOEnderecoSalvo()
        {
            EnderecoSociedadeParticipacao endereco = new EnderecoSociedadeParticipacao();
            endereco.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
            endereco.Endereco.NumeroSequencialEndereco = 9;
            endereco.Endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
            endereco.Endereco.SubTipoEndereco.Dominio.CodigoOpcao = 2;
            EnderecoSociedadeParticipacaoDados dados = new EnderecoSociedadeParticipacaoDados(_database, "F3174F0F-CF77-4df8-AD69-D029B42D0F2C");
            dados.Salvar(endereco);

            // The same entity that was saved is passed to Excluir to name the row to delete.
            dados.Excluir(endereco);

            _database.CreateSqlStringCommand("SELECT COUNT(*) FROM Endereco_Sociedades_Emissor_Participa");
            // A count of 0 shows the saved row is gone and no other row was added.
            Assert.Equal(0, Convert.ToInt32(_database.ExecuteScalar()));
        }

        [Fact]
        public void OutrosValoresMobiliariosEmitidos_Atualizar_GravaCaracteristicasComSaldoDevedorZero()
        {
            OutrosValoresMobiliariosEmitidosDados dados = new OutrosValoresMobiliariosEmitidosDados(_database, "ADA498D5-4C83-497a-AB48-4239D9CC8CEE");
            OutrosValoresMobiliariosEmitidos outro = new OutrosValoresMobiliariosEmitidos();
            outro.Documento.NumeroSequencialDocumento = 1;
            outro.IdentificacaoCaracteristicasValores = "Antes";
            dados.Salvar(outro);

            outro.IdentificacaoCaracteristicasValores = "Depois";
            outro.QuantidadePessoaFisica = 7;
            // Atualizar on the entity already saved writes both the changed text and the newly set
            // quantity.
            dados.Atualizar(outro);

            _database.CreateSqlStringCommand("SELECT TXT_CRAC_DVDA_VLMO || '/' || QTE_TITL_PESS_FISI FROM TFREOUTR_VLMO_EMIS_EXTS WHERE NUM_SEQ_DOCM = 1");
            // "Depois/7" holds the new text and the quantity joined in one value.
            Assert.Equal("Depois/7", _database.ExecuteScalar());
        }

        [Fact]
        public void ValorMobiliarioMercadoNegociacao_Listar_LeLinhaSemVersaoCadastrada()
        {
            // A row written with no version of the original filing (the column is NULL).
            _database.CreateSqlStringCommand("INSERT INTO TFREVLMO (COD_CLAS_ANEG_VLMO, COD_VLMO, NUM_SEQ_DOCM) VALUES (1, 1, 1)");
            _database.ExecuteNonQuery();

            List<ValorMobiliario> valores = new ValorMobiliarioMercadoNegociacaoDados(_database, "1BA33828-36D4-44d5-8078-65280A06F9A7")
                .Listar(1, (int)TipoDominio.VALORES_MOBILIARIOS, (int)TipoDominio.MERCADO_VALORES_MOBILIARIOS, false);

            Assert.Equal(1, valores.Count);
            // The NULL version is read back as 0.
            Assert.Equal(0, valores[0].VersaoDocumentoCadastrado);
        }

        [Fact]
        public void EnderecoResponsavelPreenchimento_Excluir_ApagaSoOEnderecoDoContato()
        {
            EnderecoResponsavelPreenchimentoDados dados = new EnderecoResponsavelPreenchimentoDados(_database, AssinaturaEnderecoResponsavelPreenchimento);
            foreach (string contato in new[] { "Maria Souza", "João Lima" })
            {
                EnderecoResponsavelPreenchimento endereco = new EnderecoResponsavelPreenchimento();
                endereco.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
                endereco.NomeContatoSede = contato;
                endereco.TipoEndereco.Dominio.CodigoOpcao = 1;
                endereco.SubTipoEndereco.Dominio.CodigoOpcao = 2;
                dados.Salvar(endereco);
                // "João Lima" is deleted right after its own save, so the delete runs while both
                // contacts are stored.
                if (contato == "João Lima") dados.Excluir(endereco);
            }

            _database.CreateSqlStringCommand("SELECT NUM_DIRE_RELC_INVS FROM TFREEND_DIRE_RELC_INVS");
            // The column read holds the contact's name, so the single row left is the one for
            // "Maria Souza".
            Assert.Equal("Maria Souza", _database.ExecuteScalar());
        }

        [Fact]
        public void EnderecoSociedadeParticipacao_Atualizar_GravaONovoTipoSoNoEnderecoAnterior()
        {
            EnderecoSociedadeParticipacaoDados dados = new EnderecoSociedadeParticipacaoDados(_database, "F3174F0F-CF77-4df8-AD69-D029B42D0F2C");
            // Builds an address of document 1 with the given number and type, and subtype 2.
            Func<int, int, EnderecoSociedadeParticipacao> endereco = (numero, tipo) =>
            {
                EnderecoSociedadeParticipacao novo = new EnderecoSociedadeParticipacao();
                novo.FormularioCadastral.Documento.NumeroSequencialDocumento = 1;
                novo.Endereco.NumeroSequencialEndereco = numero;
                novo.Endereco.TipoEndereco.Dominio.CodigoOpcao = tipo;
                novo.Endereco.SubTipoEndereco.Dominio.CodigoOpcao = 2;
                return novo;
            };
            // Addresses 8 and 9 share type 1, so an update that found its row by type alone would
            // reach both.
            dados.Salvar(endereco(8, 1));
            dados.Salvar(endereco(9, 1));

            // Address 9 changes its type from 1 to 3; address 8, of the same type, stays.
            dados.Atualizar(endereco(9, 3), endereco(9, 1));

            // The subquery orders rows by address number before GROUP_CONCAT joins them, so the
            // result is "8/1,9/3" in a fixed order.
            _database.CreateSqlStringCommand("SELECT GROUP_CONCAT(NUM_SEQ_END || '/' || COD_TIPO_END) FROM (SELECT * FROM Endereco_Sociedades_Emissor_Participa ORDER BY NUM_SEQ_END)");
            Assert.Equal("8/1,9/3", _database.ExecuteScalar());
            // Type and subtype are passed as strings here, and the lookup finds the row under its
            // new type 3.
            Assert.NotNull(dados.Selecionar(1, "3", "2"));
        }
    }
}
