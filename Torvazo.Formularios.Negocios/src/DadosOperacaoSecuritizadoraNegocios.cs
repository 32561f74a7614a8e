/*
 * Holds one securitizer operation-data entity per valor mobiliário, loads it from the database,
 * lets a screen set each field through Atribuir methods that flag changes and reject empty or
 * invalid values, and writes it back as an insert or an update. VerificarErros replays every
 * stored field through its Atribuir method and turns each rejection into a Validador tagged
 * 6_1_1_n. SalvarValidacao stores those validators after every non-import save. The same Salvar
 * path serves the file import, which also builds five debtor entries per item, and the reuse of
 * data from one valor mobiliário to another. The entity field and the document field are the state
 * all methods share, and import and reuse set the document number and type themselves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Negócios do quadro Dados da Operação da Securitizadora (FSE), um registro por valor mobiliário.
    /// </summary>
    [Serializable]
    public class DadosOperacaoSecuritizadoraNegocios : NegociosBase
    {
        #region Atributos

        /// <summary>
        /// Passed as the signature to DadosOperacaoDados in every query and save;
        /// ASSINATURA_DOCUMENTO plays the same role for DocumentoDados in Salvar.
        /// </summary>
        private const string ASSINATURA_FORMULARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Fixed file name that ExportarXml appends to the directory it receives.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DadosOperacaoSecuritizadora.xml";
        /// <summary>
        /// Used both to look up the page tag in VerificarErros and to store the validators in
        /// SalvarValidacao.
        /// </summary>
        private const string NOME_FORMULARIO = "FormularioCadastroDadosOperacao";

        /// <summary>
        /// The entity that the Atribuir methods edit, the Retornar methods read and Salvar
        /// persists; every constructor sets it, and import and reuse replace it.
        /// </summary>
        private DadosOperacaoSecuritizadora _dadosOperacaoSecuritizadora = null;
        /// <summary>
        /// Set by any Atribuir call whose value differs from the stored one, and cleared only at
        /// the end of a successful Salvar.
        /// </summary>
        private Boolean _houveAlteracao = false;
        /// <summary>
        /// Starts as an empty Documento; the loading constructor replaces it, while import and
        /// reuse only set its number and type.
        /// </summary>
        private Documento _documento = new Documento();
        /// <summary>
        /// Filled as a side effect of VerificarErros and then passed on by SalvarValidacao.
        /// </summary>
        private string _tagPagina = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor vazio, usado na importação, exportação e reaproveitamento.
        /// </summary>
        public DadosOperacaoSecuritizadoraNegocios()
        {
            // The entity starts blank; import, SalvarImportacao and reuse replace it before Salvar
            // runs.
            _dadosOperacaoSecuritizadora = new DadosOperacaoSecuritizadora();
        }

        /// <summary>
        /// Carrega o documento e os dados da operação do valor mobiliário para edição.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário.</param>
        public DadosOperacaoSecuritizadoraNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
        {
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The document is loaded first because VerificarErros, SalvarValidacao and Salvar read
            // its number and type later.
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumento);

            _dadosOperacaoSecuritizadora = Selecionar(numeroIdentificacaoValorMobiliario);
            // When no record is stored, a blank entity is used, so a valor mobiliário without data
            // opens empty.
            if (_dadosOperacaoSecuritizadora == null)
            {
                _dadosOperacaoSecuritizadora = new DadosOperacaoSecuritizadora();
            }
            // Assigned in both cases so that a blank entity is tied to the requested valor
            // mobiliário and Salvar finds or inserts the right row.
            _dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
        }

        /// <summary>
        /// Carrega os dados da operação para o relatório.
        /// </summary>
        public DadosOperacaoSecuritizadoraNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, bool relatorio)
            : this(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario)
        {
        }

        #endregion

        #region Métodos XML

        public override void ExportarXml(string caminhoArquivo)
        {
            // Example: the directory "saida" becomes "saida", then the platform separator, then
            // DadosOperacaoSecuritizadora.xml; the argument must be a directory, not a file.
            caminhoArquivo = caminhoArquivo + Path.DirectorySeparatorChar + NOME_ARQUIVO_XML;

            // No file is written when there is no entity.
            if (_dadosOperacaoSecuritizadora != null)
            {
                Serializador.SerializarXml(_dadosOperacaoSecuritizadora, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Validação

        /// <summary>
        /// Passa cada campo pelo seu método Atribuir; cada campo rejeitado gera um validador com a TAG 6_1_1_n da tela.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            List<Validador> validadores = new List<Validador>();

            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Looks up the page tag for this form in the current document; SalvarValidacao relies
            // on this value being set here.
            _tagPagina = arvore.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, NOME_FORMULARIO);

            string tag = "6_1_1_";
            // The group is built from the tag without its trailing underscore, so "6_1_1_" gives
            // "6_1_1", while field tags append the field number, as in "6_1_1_4".
            GrupoQuadroCampoNegocios grupoBase = new GrupoQuadroCampoNegocios(tag.Substring(0, tag.Length - 1), _documento.NumeroSequencialDocumento);

            // Each delegate passes the value already stored back to its Atribuir method, so the
            // check rewrites the same values and sets _houveAlteracao only where a conversion
            // round trip yields a different value.
            DadosOperacaoSecuritizadora d = _dadosOperacaoSecuritizadora;

            VerificarCampo(validadores, grupoBase, tag + "4", delegate { AtribuirTextoAgenteFiduciario(d.TextoAgenteFiduciario); });
            VerificarCampo(validadores, grupoBase, tag + "5", delegate { AtribuirTextoInstituicaoCustodianteCredito(d.TextoInstituicaoCustodianteCredito); });
            // The segment must be replayed before its description (tag 7), because
            // AtribuirDescricaoOutroSegmentoCreditoVinculado checks the segment that is already
            // stored.
            VerificarCampo(validadores, grupoBase, tag + "6", delegate { AtribuirCodigoSegmentoCreditoVinculado(d.CodigoSegmentoCreditoVinculado); });
            VerificarCampo(validadores, grupoBase, tag + "7", delegate { AtribuirDescricaoOutroSegmentoCreditoVinculado(d.DescricaoOutroSegmentoCreditoVinculado); });
            // Numbers are turned into strings so they go through the same current-culture parsing
            // as screen input.
            VerificarCampo(validadores, grupoBase, tag + "8", delegate { AtribuirValorAquisicaoCredito(d.ValorAquisicaoCredito.ToString()); });
            VerificarCampo(validadores, grupoBase, tag + "10", delegate { AtribuirCodigoDuracaoCarteiraAno(d.CodigoDuracaoCarteiraAno); });
            VerificarCampo(validadores, grupoBase, tag + "11", delegate { AtribuirCodigoDuracaoCarteiraMes(d.CodigoDuracaoCarteiraMes); });
            VerificarCampo(validadores, grupoBase, tag + "12", delegate { AtribuirTextoFormaCalculoDuration(d.TextoFormaCalculoDuration); });
            VerificarCampo(validadores, grupoBase, tag + "13", delegate { AtribuirDescricaoTaxaMediaIndexadorCreditoVinculado(d.DescricaoTaxaMediaIndexadorCreditoVinculado); });
            VerificarCampo(validadores, grupoBase, tag + "14", delegate { AtribuirTextoTipoGarantiaCiaSecuritizadora(d.TextoTipoGarantiaCiaSecuritizadora); });
            VerificarCampo(validadores, grupoBase, tag + "15", delegate { AtribuirTextoTipoGarantiaTerceiro(d.TextoTipoGarantiaTerceiro); });
            // A stored DateTime.MinValue formats as 01/01/0001, parses back to MinValue and is
            // reported as not filled.
            VerificarCampo(validadores, grupoBase, tag + "17", delegate { AtribuirDataLoanToValueMedioCarteira(d.DataLoanToValueMedioCarteira.ToString("dd/MM/yyyy")); });
            VerificarCampo(validadores, grupoBase, tag + "18", delegate { AtribuirValorIndiceLoanToValueMedioCarteira(d.ValorIndiceLoanToValueMedioCarteira.ToString()); });

            // Empty when every field passes.
            return validadores;
        }

        /// <summary>
        /// Runs one field assignment and records a validator only when it throws. Any exception,
        /// not only ValorInvalidoExcecao, becomes a validator carrying its message, and the type is
        /// always looked up as TipoVerificacaoErro.Vazio for the field tag.
        /// </summary>
        private void VerificarCampo(List<Validador> validadores, GrupoQuadroCampoNegocios grupoBase, string tagCampo, Action atribuir)
        {
            try
            {
                atribuir();
            }
            catch (Exception ex)
            {
                Validador validador = new Validador();
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Cadastro Dados da Operação";
                validador.TagCampo = tagCampo;
                validador.TipoExcecao = grupoBase.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Vazio);
                validadores.Add(validador);
            }
        }

        /// <summary>
        /// Validators are checked and stored only when StatusValidacao returns true; otherwise this
        /// method does nothing.
        /// </summary>
        public void SalvarValidacao()
        {
            ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios();

            if (validacaoSECNegocios.StatusValidacao())
            {
                // VerificarErros() é avaliado antes de _tagPagina, que ele mesmo preenche.
                validacaoSECNegocios.SalvarValidadores(VerificarErros(),
                    _documento.NumeroSequencialDocumento,
                    _documento.CodigoTipoDocumento,
                    NOME_FORMULARIO,
                    _tagPagina,
                    _dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario,
                    0,
                    0);
            }
        }

        #endregion

        #region Persistência

        /// <summary>
        /// Save from the screen: importar is false, so validation is also stored.
        /// </summary>
        public void Salvar()
        {
            Salvar(false);
        }

        /// <summary>
        /// Inclui o registro do valor mobiliário se ainda não existir, senão atualiza o registro existente.
        /// A validação é gravada somente quando importar é false.
        /// </summary>
        public void Salvar(bool importar)
        {
            try
            {
                // The existence check uses the valor mobiliário number rather than the entity's
                // own id, so an entity whose id is 0 still updates an existing row.
                using (DadosOperacaoDados dados = new DadosOperacaoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    DadosOperacaoSecuritizadora existente = dados.Selecionar(_dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario);
                    if (existente == null)
                    {
                        dados.Salvar(_dadosOperacaoSecuritizadora);
                    }
                    else
                    {
                        // The stored id is copied in so that Atualizar receives the id of the
                        // existing row, even when the entity in memory carries none, as a blank or
                        // reused one does.
                        _dadosOperacaoSecuritizadora.NumeroIdentificacaoDadosOperacao = existente.NumeroIdentificacaoDadosOperacao;
                        dados.Atualizar(_dadosOperacaoSecuritizadora);
                    }
                }

                // Runs after every save, import included, for the document's number.
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    documentoDados.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }

                if (!importar)
                {
                    SalvarValidacao();
                }

                // Cleared last, so a failure in any earlier step leaves the flag set.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva os dados da operação vindos da importação de um documento, sem gravar validação.
        /// </summary>
        public void SalvarImportacao(DadosOperacaoSecuritizadora dados)
        {
            // Replaces the edited entity with the imported one, so later Retornar calls read it.
            _dadosOperacaoSecuritizadora = dados;
            Salvar(true);
        }

        /// <summary>
        /// Seleciona os dados da operação do valor mobiliário; null quando não há registro.
        /// </summary>
        public DadosOperacaoSecuritizadora Selecionar(int numeroIdentificacaoValorMobiliario)
        {
            try
            {
                using (DadosOperacaoDados dados = new DadosOperacaoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    // Returns null when no row exists; the constructor turns that into a blank
                    // entity, and reuse returns early.
                    return dados.Selecionar(numeroIdentificacaoValorMobiliario);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Grava os dados da operação e os valores dos devedores/coobrigados de cada valor mobiliário do arquivo de importação da securitizadora.
        /// </summary>
        public void ImportarInformacoesArquivoSecuritizadora(List<ArquivoImportacaoSecuritizadora> informacoesImportar, long numeroSequencialDocumento)
        {
            // The number and the SEC type are set here because Salvar, and the validation it
            // stores, read them from _documento.
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _documento.CodigoTipoDocumento = (int)TipoDocumento.SEC;

            // Elements are taken as ArquivoImportacaoDadosOperacao, whose fields feed both the
            // entity and the debtor list.
            foreach (ArquivoImportacaoDadosOperacao arquivo in informacoesImportar)
            {
                // A new entity per item lets Salvar choose between insert and update by the valor
                // mobiliário number alone; after the loop the field holds the last item.
                _dadosOperacaoSecuritizadora = new DadosOperacaoSecuritizadora();
                _dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario = arquivo.NumeroIdentificacaoValorMobiliario;
                _dadosOperacaoSecuritizadora.TextoAgenteFiduciario = arquivo.TextoAgenteFiduciario;
                _dadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito = arquivo.TextoInstituicaoCustodianteCredito;
                _dadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado = arquivo.CodigoSegmentoCreditoVinculado;
                // Fora de Outros, o texto do arquivo é o próprio nome do segmento e não uma descrição.
                if (arquivo.CodigoSegmentoCreditoVinculado == (int)TiposSegmentosCreditosVinculados.Outros)
                {
                    _dadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado = arquivo.SegmentoCreditoVinculado;
                }
                // Convert.ToDecimal and Convert.ToDateTime turn a null string into 0 and
                // DateTime.MinValue, and throw on text they cannot parse, which stops the loop at
                // that item.
                _dadosOperacaoSecuritizadora.ValorAquisicaoCredito = Convert.ToDecimal(arquivo.ValorAquisicaoCredito);
                _dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno = arquivo.CodigoDuracaoCarteiraAno;
                _dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes = arquivo.CodigoDuracaoCarteiraMes;
                _dadosOperacaoSecuritizadora.TextoFormaCalculoDuration = arquivo.TextoFormaCalculoDuration;
                _dadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado = arquivo.DescricaoTaxaMediaIndexadorCreditoVinculado;
                _dadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora = arquivo.TextoTipoGarantiaCiaSecuritizadora;
                _dadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro = arquivo.TextoTipoGarantiaTerceiro;
                _dadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira = Convert.ToDateTime(arquivo.DataLoanToValueMedioCarteira);
                _dadosOperacaoSecuritizadora.ValorIndiceLoanToValueMedioCarteira = Convert.ToDecimal(arquivo.ValorIndiceLoanToValueMedioCarteira);

                // This overload passes importar as false, so each imported item also has its
                // validation checked and stored through SalvarValidacao.
                Salvar();

                // Os cinco devedores/coobrigados levam o nome que a tela lhes dá e o valor do arquivo.
                string[] valoresDevedores = new string[] { arquivo.ValorDevedorCoobrigado1, arquivo.ValorDevedorCoobrigado2,
                                                           arquivo.ValorDevedorCoobrigado3, arquivo.ValorDevedorCoobrigado4,
                                                           arquivo.ValorDevedorCoobrigado5 };
                List<IndicacaoDevedorCoobrigado> devedores = new List<IndicacaoDevedorCoobrigado>();
                // Example: if the literal resolves to a text T, the names become "T 1" to "T 5",
                // paired in order with ValorDevedorCoobrigado1 to ValorDevedorCoobrigado5.
                for (int i = 0; i < valoresDevedores.Length; i++)
                {
                    IndicacaoDevedorCoobrigado devedor = new IndicacaoDevedorCoobrigado();
                    devedor.NumeroIdentificacaoValorMobiliario = arquivo.NumeroIdentificacaoValorMobiliario;
                    devedor.NomeDevedorCoobrigado = LiteralTraduzida("DEVEDOR_COOBRIGADO").DescricaoCompletaLiteral + " " + (i + 1);
                    devedor.ValorDividaDevedorCoobrigado = Convert.ToDecimal(valoresDevedores[i]);
                    devedores.Add(devedor);
                }
                // The debtors are saved through their own Negocios object for this document and
                // valor mobiliário, after the operation data.
                IndicacaoDevedorCoobrigadoNegocios indicacaoDevedorCoobrigadoNegocios = new IndicacaoDevedorCoobrigadoNegocios(numeroSequencialDocumento, arquivo.NumeroIdentificacaoValorMobiliario);
                indicacaoDevedorCoobrigadoNegocios.SalvarImportacao(devedores);
            }
        }

        /// <summary>
        /// Copia os dados da operação do valor mobiliário antigo para o novo.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliarioNovo">Valor mobiliário que recebe os dados</param>
        /// <param name="numeroIdentificacaoValorMobiliarioAntigo">Valor mobiliário de onde os dados são copiados</param>
        /// <param name="novaVersao">Indica se está gerando nova versão</param>
        /// <param name="numeroSequencialDocumento">Documento do valor mobiliário novo</param>
        public void ReaproveitarDadosOperacaoSecuritizadora(int numeroIdentificacaoValorMobiliarioNovo, int numeroIdentificacaoValorMobiliarioAntigo, bool novaVersao, long numeroSequencialDocumento)
        {
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _documento.CodigoTipoDocumento = (int)TipoDocumento.SEC;

            DadosOperacaoSecuritizadora antigo = Selecionar(numeroIdentificacaoValorMobiliarioAntigo);
            // Nothing is copied when the old valor mobiliário has no record.
            if (antigo == null)
            {
                return;
            }

            // The loaded record is moved to the new valor mobiliário and its id is reset, so
            // Salvar inserts a new row, or overwrites the new one's existing row with the old
            // data.
            antigo.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;
            antigo.NumeroIdentificacaoDadosOperacao = 0;
            _dadosOperacaoSecuritizadora = antigo;

            // Saved as an import, so no validation is stored.
            Salvar(true);
        }

        #endregion

        #region Listas de domínio

        public IList<DetalheDominio> ListarDuracaoCarteiraAno()
        {
            return ListarDominios(TipoDominio.Ano);
        }

        public IList<DetalheDominio> ListarDuracaoCarteiraMes()
        {
            return ListarDominios(TipoDominio.Mes);
        }

        /// <summary>
        /// Source of the codes for AtribuirCodigoSegmentoCreditoVinculado, which rejects 0; only
        /// the Outros code makes the description required.
        /// </summary>
        public IList<DetalheDominio> ListarSegmentoCreditosVinculados()
        {
            return ListarDominios(TipoDominio.SegmentoCreditosVinculados);
        }

        #endregion

        #region Atribuir campos

        /// <summary>
        /// Only flags the change and stores the value: there is no check, and VerificarErros does
        /// not replay this field.
        /// </summary>
        public void AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(int numeroIdentificacaoValorMobiliario)
        {
            if (_dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario != numeroIdentificacaoValorMobiliario)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
        }

        public void AtribuirTextoInstituicaoCustodianteCredito(string textoInstituicaoCustodianteCredito)
        {
            // As in the other text fields, the flag and the new value are set before the check, so
            // an empty value is still stored and the exception only reports it; null and empty are
            // treated the same.
            if (_dadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito != textoInstituicaoCustodianteCredito)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito = textoInstituicaoCustodianteCredito;

            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirCodigoSegmentoCreditoVinculado(int codigoSegmentoCreditoVinculado)
        {
            if (_dadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado != codigoSegmentoCreditoVinculado)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado = codigoSegmentoCreditoVinculado;

            // 0 is the no-choice code; it is stored first and then rejected.
            if (_dadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// A descrição só é obrigatória quando o segmento atual é Outros, por isso o segmento deve ser atribuído antes.
        /// </summary>
        public void AtribuirDescricaoOutroSegmentoCreditoVinculado(string descricaoOutroSegmentoCreditoVinculado)
        {
            if (_dadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado != descricaoOutroSegmentoCreditoVinculado)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado = descricaoOutroSegmentoCreditoVinculado;

            // Example: with the segment set to Outros, an empty description throws; with any other
            // segment it is accepted. The value is stored in both cases.
            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado) &&
                _dadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado == (int)TiposSegmentosCreditosVinculados.Outros)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirValorAquisicaoCredito(string valorAquisicaoCredito)
        {
            decimal valor;
            try
            {
                // Convert.ToDecimal uses the current culture, returns 0 for null and throws on
                // empty or non-numeric text. In that case the stored value and the flag are left
                // untouched, unlike the text fields.
                valor = Convert.ToDecimal(valorAquisicaoCredito);
            }
            catch
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }

            if (_dadosOperacaoSecuritizadora.ValorAquisicaoCredito != valor)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.ValorAquisicaoCredito = valor;
        }

        /// <summary>
        /// Recebe o código escolhido na lista de ListarDuracaoCarteiraAno; 0 é nenhuma escolha.
        /// </summary>
        public void AtribuirCodigoDuracaoCarteiraAno(int codigoDuracaoCarteiraAno)
        {
            if (_dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno != codigoDuracaoCarteiraAno)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno = codigoDuracaoCarteiraAno;

            // Like the month field, a 0 is stored before it is rejected, so the screen keeps
            // showing no choice.
            if (_dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Recebe o código escolhido na lista de ListarDuracaoCarteiraMes; 0 é nenhuma escolha.
        /// </summary>
        public void AtribuirCodigoDuracaoCarteiraMes(int codigoDuracaoCarteiraMes)
        {
            if (_dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes != codigoDuracaoCarteiraMes)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes = codigoDuracaoCarteiraMes;

            if (_dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirTextoTipoGarantiaCiaSecuritizadora(string textoTipoGarantiaCiaSecuritizadora)
        {
            if (_dadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora != textoTipoGarantiaCiaSecuritizadora)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora = textoTipoGarantiaCiaSecuritizadora;

            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirTextoTipoGarantiaTerceiro(string textoTipoGarantiaTerceiro)
        {
            if (_dadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro != textoTipoGarantiaTerceiro)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro = textoTipoGarantiaTerceiro;

            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Data vazia (máscara sem dígitos) fica DateTime.MinValue e é rejeitada como não preenchida.
        /// </summary>
        public void AtribuirDataLoanToValueMedioCarteira(string dataLoanToValueMedioCarteira)
        {
            // Starts at MinValue, so blank input falls through to the not-filled check at the end.
            DateTime data = DateTime.MinValue;

            // Example: the empty mask "  /  /    " loses its slashes and trims to empty, so it is
            // never parsed and counts as blank.
            if (!string.IsNullOrEmpty(dataLoanToValueMedioCarteira) && !string.IsNullOrEmpty(dataLoanToValueMedioCarteira.Replace("/", "").Trim()))
            {
                try
                {
                    data = Convert.ToDateTime(dataLoanToValueMedioCarteira);
                }
                catch
                {
                    // On text that cannot be parsed, the stored date is reset to MinValue and the
                    // flag is set before throwing, so the old date does not survive bad input,
                    // unlike the decimal fields.
                    _houveAlteracao = true;
                    _dadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira = DateTime.MinValue;
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }

            if (_dadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira != data)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira = data;

            if (_dadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira == DateTime.MinValue)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirValorIndiceLoanToValueMedioCarteira(string valorIndiceLoanToValueMedioCarteira)
        {
            decimal valor;
            try
            {
                // Same parsing as AtribuirValorAquisicaoCredito: null becomes 0 and is accepted,
                // and bad text leaves the stored value unchanged.
                valor = Convert.ToDecimal(valorIndiceLoanToValueMedioCarteira);
            }
            catch
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }

            if (_dadosOperacaoSecuritizadora.ValorIndiceLoanToValueMedioCarteira != valor)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.ValorIndiceLoanToValueMedioCarteira = valor;
        }

        public void AtribuirDescricaoTaxaMediaIndexadorCreditoVinculado(string descricaoTaxaMediaIndexadorCreditoVinculado)
        {
            if (_dadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado != descricaoTaxaMediaIndexadorCreditoVinculado)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado = descricaoTaxaMediaIndexadorCreditoVinculado;

            // Stored first, then rejected when null or empty.
            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirTextoAgenteFiduciario(string textoAgenteFiduciario)
        {
            if (_dadosOperacaoSecuritizadora.TextoAgenteFiduciario != textoAgenteFiduciario)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.TextoAgenteFiduciario = textoAgenteFiduciario;

            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.TextoAgenteFiduciario))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        public void AtribuirTextoFormaCalculoDuration(string textoFormaCalculoDuration)
        {
            if (_dadosOperacaoSecuritizadora.TextoFormaCalculoDuration != textoFormaCalculoDuration)
            {
                _houveAlteracao = true;
            }
            _dadosOperacaoSecuritizadora.TextoFormaCalculoDuration = textoFormaCalculoDuration;

            if (string.IsNullOrEmpty(_dadosOperacaoSecuritizadora.TextoFormaCalculoDuration))
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        #endregion

        #region Retornar campos

        /// <summary>
        /// The Retornar methods read the entity directly, so they also show values whose Atribuir
        /// call threw after storing them.
        /// </summary>
        public int RetornarNumeroIdentificacaoValorMobiliario()
        {
            return _dadosOperacaoSecuritizadora.NumeroIdentificacaoValorMobiliario;
        }

        public int RetornarNumeroIdentificacaoDadosOperacao()
        {
            return _dadosOperacaoSecuritizadora.NumeroIdentificacaoDadosOperacao;
        }

        public string RetornarTextoInstituicaoCustodianteCredito()
        {
            return _dadosOperacaoSecuritizadora.TextoInstituicaoCustodianteCredito;
        }

        public int RetornarCodigoSegmentoCreditoVinculado()
        {
            return _dadosOperacaoSecuritizadora.CodigoSegmentoCreditoVinculado;
        }

        public string RetornarDescricaoOutroSegmentoCreditoVinculado()
        {
            return _dadosOperacaoSecuritizadora.DescricaoOutroSegmentoCreditoVinculado;
        }

        public decimal RetornarValorAquisicaoCredito()
        {
            return _dadosOperacaoSecuritizadora.ValorAquisicaoCredito;
        }

        public int RetornarCodigoDuracaoCarteiraAno()
        {
            return _dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraAno;
        }

        public int RetornarCodigoDuracaoCarteiraMes()
        {
            return _dadosOperacaoSecuritizadora.CodigoDuracaoCarteiraMes;
        }

        public string RetornarTextoTipoGarantiaCiaSecuritizadora()
        {
            return _dadosOperacaoSecuritizadora.TextoTipoGarantiaCiaSecuritizadora;
        }

        public string RetornarTextoTipoGarantiaTerceiro()
        {
            return _dadosOperacaoSecuritizadora.TextoTipoGarantiaTerceiro;
        }

        /// <summary>
        /// DateTime.MinValue when no date has been accepted or when a bad date reset it.
        /// </summary>
        public DateTime RetornarDataLoanToValueMedioCarteira()
        {
            return _dadosOperacaoSecuritizadora.DataLoanToValueMedioCarteira;
        }

        public decimal RetornarValorIndiceLoanToValueMedioCarteira()
        {
            return _dadosOperacaoSecuritizadora.ValorIndiceLoanToValueMedioCarteira;
        }

        public string RetornarDescricaoTaxaMediaIndexadorCreditoVinculado()
        {
            return _dadosOperacaoSecuritizadora.DescricaoTaxaMediaIndexadorCreditoVinculado;
        }

        public string RetornarTextoAgenteFiduciario()
        {
            return _dadosOperacaoSecuritizadora.TextoAgenteFiduciario;
        }

        public string RetornarTextoFormaCalculoDuration()
        {
            return _dadosOperacaoSecuritizadora.TextoFormaCalculoDuration;
        }

        #endregion

        /// <summary>
        /// True after any Atribuir call with a differing value, or a failed date parse, since the
        /// last successful Salvar.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Returns the entity field as it stands, including values stored by Atribuir calls that
        /// threw.
        /// </summary>
        public DadosOperacaoSecuritizadora RetornarEntidadePreenchida()
        {
            return _dadosOperacaoSecuritizadora;
        }
    }
}
