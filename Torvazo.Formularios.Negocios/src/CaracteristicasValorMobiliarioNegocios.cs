using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Regras de negócios relacionadas com o Quadro8CaracteristicasValorMobiliario da SEC.
    /// </summary>
    [Serializable]
    public class CaracteristicasValorMobiliarioNegocios : NegociosBase
    {
        private const string ASSINATURA_FORMULARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML = "CaracteristicasValorMobiliario.xml";

        private CaracteristicasValorMobiliario _caracteristicasValorMobiliario = null;
        private Boolean _houveAlteracao = false;
        private Documento _documento = new Documento();
        private string _tagPagina = string.Empty;



        /// <summary>
        /// Carrega os campos de CaracteristicasValorMobiliario para edição.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        /// <param name="numeroIdentificacaoSerie">Número identificador da série da emissão.</param>
        public CaracteristicasValorMobiliarioNegocios(long numeroSequencialDocumento, int numeroIdentificacaoSerie)
        {
            // A series with no stored row gets a blank entity. Because that entity carries the
            // requested series number, the first save inserts it.
            _caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The document is loaded so that validation and saving can use its sequence number and
            // type code.
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumento);
            _caracteristicasValorMobiliario = Selecionar(numeroIdentificacaoSerie);
            if (_caracteristicasValorMobiliario == null)
            {
                _caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();
            }

            // The series number is set again after loading, so it always matches the argument.
            _caracteristicasValorMobiliario.NumeroIdentificacaoSerie = numeroIdentificacaoSerie;

        }



        /// <summary>
        /// Construtor da classe CaracteristicasValorMobiliarioNegocio.
        /// </summary>
        public CaracteristicasValorMobiliarioNegocios()
        {
            // An entity is always present, so the Atribuir and Retornar methods never see null
            // after either constructor.
            _caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();
        }



        /// <summary>
        /// Atribui e formata as informações presentes no arquivo de importação da securitizadora.
        /// </summary>
        /// <param name="informacoesImportar">Informações obtidas no arquivo de importação da securitizadora a serem atribuídas no obejto Documento.</param>
        /// <param name="numeroSequencialDocumento">Número seqüencial do Documento.</param>
        public void ImportarInformacoesArquivoSecuritizadora(List<ArquivoImportacaoSecuritizadora> informacoesImportar,
                                                             long numeroSequencialDocumento)
        {
            // The document number and type are set here because this path does not load the
            // document through the constructor.
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _documento.CodigoTipoDocumento = (int)TipoDocumento.Quadro8CaracteristicasValorMobiliario;

            // Each item is cast to the Quadro 8 import type as it is read. Each row gets a fresh
            // entity and is saved right away, so rows saved before a failing row stay stored. When
            // the loop ends, the entity held is the last row's.
            foreach (ArquivoImportacaoCaracteristicasValoresMobiliarios arquivo in informacoesImportar)
            {
                _caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();

                //Tipo de Classe.
                _caracteristicasValorMobiliario.CodigoTipoClasse = arquivo.CodigoClasse;
                // The date, quantity and value are converted from text here. Text that cannot be
                // converted throws and stops the remaining rows.
                _caracteristicasValorMobiliario.DataVencimento = Convert.ToDateTime(arquivo.DataVencimento);
                _caracteristicasValorMobiliario.NumeroIdentificacaoSerie = arquivo.NumeroIdentificacaoSerie;
                _caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel = Convert.ToInt64(arquivo.Quantidade);
                _caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco = arquivo.ClassificacaoRisco;
                _caracteristicasValorMobiliario.TextoNivelSubordinacao = arquivo.NivelSubordinacao;
                _caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao = arquivo.PeriodicidadeAmortizacao;
                _caracteristicasValorMobiliario.TextoTaxasMediasIndexadores = arquivo.TaxasMediasIndexadoras;
                _caracteristicasValorMobiliario.ValorCertificadoRecebivel = Convert.ToDecimal(arquivo.Valor);

                // Salvar() with no argument also records validation for each row.
                Salvar();
            }
        }


        /// <summary>
        /// Exporta os dados do Quadro8CaracteristicasValorMobiliario para um XML no caminho específicado.
        /// </summary>
        /// <param name="caminhoArquivo">Pasta da exportação do XML</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The folder path is joined with the fixed file name, so a later export into the same
            // folder overwrites the earlier file.
            caminhoArquivo = caminhoArquivo + Path.DirectorySeparatorChar + NOME_ARQUIVO_XML;

            // Nothing is written when there is no entity loaded.
            if (_caracteristicasValorMobiliario != null)
            {
                Serializador.SerializarXml(_caracteristicasValorMobiliario, caminhoArquivo);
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

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, String FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Executa as validações necessárias para o Quadro8CaracteristicasValorMobiliario da SEC.
        /// </summary>
        /// <returns>Lista com as exceções encontradas na validação.</returns>
        public override IList<Validador> VerificarErros()
        {
            var validadores = new List<Validador>();
            Validador validador = null;

            #region Validando Erros

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The page tag is stored in the field because SalvarValidacao passes it on after this
            // method has run.
            _tagPagina = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento,
                                                                                            _documento.CodigoTipoDocumento,
                                                                                            "FormularioCadastroCaracteristicaValorMobiliario");
            // The "2_" suffix puts the tag into the "<page>2_" form. Each field check below
            // appends its own field part, for example "1_5", giving "<page>2_1_5".
            _tagPagina = _tagPagina + "2_";

            // The group is built from the tag minus its trailing underscore, so "<page>2_" becomes
            // "<page>2".
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(_tagPagina.Substring(0, _tagPagina.Length - 1),
                                                                                             _documento.NumeroSequencialDocumento);

            // Each check runs the matching Atribuir method with the value it already holds, so the
            // same rules apply here as when a field is entered. Each check has its own try block,
            // so one failing field does not stop the others, and every empty or invalid field adds
            // its own entry.
            try
            {
                this.AtribuirCodigoTipoClasse(_caracteristicasValorMobiliario.CodigoTipoClasse);
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                // "1_5" through "1_12" map each field to its place on the page. The error type is
                // looked up by that tag, so the suffixes must match the tags the page uses.
                validador.TagCampo = _tagPagina + "1_5";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }

            try
            {
                this.AtribuirQuantidadeCertificadoRecebivel(_caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel.ToString());
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_6";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }

            try
            {
                this.AtribuirValorCertificadoRecebivel(_caracteristicasValorMobiliario.ValorCertificadoRecebivel.ToString());
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_7";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }

            try
            {
                // The date is turned into text with the current culture's short date pattern and
                // parsed again by the same culture. An unset date (MinValue) is reported as not filled.
                this.AtribuirDataVencimento(_caracteristicasValorMobiliario.DataVencimento.ToShortDateString());
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_8";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }

            try
            {
                this.AtribuirTextoTaxasMediasIndexadores(_caracteristicasValorMobiliario.TextoTaxasMediasIndexadores);
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_9";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }

            try
            {
                this.AtribuirTextoAgenciaClassificadoraRisco(_caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco);
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_10";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }

            try
            {
                this.AtribuirTextoNivelSubordinacao(_caracteristicasValorMobiliario.TextoNivelSubordinacao);
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_11";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }
            
            try
            {
                this.AtribuirTextoPeriodicidadeAmortizacao(_caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao);
            }
            catch (Exception e)
            {
                validador = new Validador();
                validador.MensagemExcecao = e.Message;
                validador.OrigemExcecao = "Caracteristicas Valor Mobiliário";
                validador.TagCampo = _tagPagina + "1_12";
                validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.SalvarValidacao);
                validadores.Add(validador);
            }


            #endregion

            return validadores;
        }


        /// <summary>
        /// Salvar na importação de dados os dados do Quadro8CaracteristicasValorMobiliario.
        /// </summary>
        /// <param name="dados">Objeto do Quadro8CaracteristicasValorMobiliario a ser Salvo.</param>
        public void SalvarImportacao(CaracteristicasValorMobiliario dados)
        {
            try
            {
                this._caracteristicasValorMobiliario = dados;

                //Quando a data de vencimento estiver em branco, salve o mesmo valor da data de inicio do período
                if (dados.DataInicioPeriodo != DateTime.MinValue && dados.DataVencimento == DateTime.MinValue)
                {
                    _caracteristicasValorMobiliario.DataVencimento = dados.DataInicioPeriodo;
                }

                // Imported data is saved without recording validation errors.
                this.Salvar(true);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Salva os dados do Quadro8CaracteristicasValorMobiliario.
        /// </summary>
        public void Salvar()
        {
            Salvar(false);
        }


        /// <summary>
        /// Inserts when no row exists yet for the series number, otherwise updates that row. The
        /// series number is the only key used here. The document is then marked as pending.
        /// Validation is recorded only when importar is false.
        /// </summary>
        public void Salvar(bool importar)
        {
            try
            {
                using (CaracteristicasValorMobiliarioDados caracteristicasValorMobiliarioDados = new CaracteristicasValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    CaracteristicasValorMobiliario caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();
                    // Looked up only to decide between insert and update; the entity held by this
                    // object is the one written.
                    caracteristicasValorMobiliario = caracteristicasValorMobiliarioDados.Selecionar(_caracteristicasValorMobiliario.NumeroIdentificacaoSerie);
                    if (caracteristicasValorMobiliario == null)
                        caracteristicasValorMobiliarioDados.Salvar(_caracteristicasValorMobiliario);
                    else
                        caracteristicasValorMobiliarioDados.Atualizar(_caracteristicasValorMobiliario);
                }
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Runs after every save of this section, including imports and reuse.
                    documentoDados.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }

                if (!importar)
                    SalvarValidacao();

                // The change flag is cleared only after every step above has succeeded. If
                // anything throws, the flag keeps its earlier value.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Salva a validação dos campos do Quadro8CaracteristicasValorMobiliario da SEC.
        /// </summary>
        public void SalvarValidacao()
        {
            ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios();
            // VerificarErros() is evaluated before _tagPagina is read as a later argument, so the
            // tag it sets is the one stored with the validators.
            validacaoSECNegocios.SalvarValidadores(VerificarErros(), _documento.NumeroSequencialDocumento,
                                                                     _documento.CodigoTipoDocumento, 
                                                                     "FormularioCadastroCaracteristicaValorMobiliario", 
                                                                     _tagPagina, 0, 0, 
                                                                     _caracteristicasValorMobiliario.NumeroIdentificacaoSerie);
        }


        /// <summary>
        /// Seleciona os dados contidos em CaracteristicasValorMobiliario.
        /// </summary>
        /// <param name="numeroIdentificacaoSerie">Número identificador da série da emissão.</param>
        public CaracteristicasValorMobiliario Selecionar(int numeroIdentificacaoSerie)
        {
            try
            {
                using (CaracteristicasValorMobiliarioDados caracteristicasValorMobiliarioDados = new CaracteristicasValorMobiliarioDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    return caracteristicasValorMobiliarioDados.Selecionar(numeroIdentificacaoSerie);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        
        /// <summary>
        /// Lista os registros existentes de classe sênior e/ou subordinada.
        /// </summary>
        /// <returns>Detalhe de domínio de classe sênior e/ou subordinada.</returns>
        public IList<DetalheDominio> ListarClasseSeniorSubordinada()
        {
            return ListarDominios(TipoDominio.TipoClasseSeniorSubordinada);
        }


        /// <summary>
        /// Atribui o número identificador da série da emissão.
        /// </summary>
        /// <param name="numeroIdentificacaoSerieEmissao">Número identificador da série da emissão.</param>
        public void AtribuirNumeroIdentificacaoSerieEmissao(int numeroIdentificacaoSerieEmissao)
        {
            _caracteristicasValorMobiliario.NumeroIdentificacaoSerie = numeroIdentificacaoSerieEmissao;
        }

        /// <summary>
        /// Retorna o número identificador da série da emissão.
        /// </summary>
        /// <returns>Número identificador da série da emissão.</returns>
        public int RetornarNumeroIdentificacaoSerieEmissao()
        {
            return _caracteristicasValorMobiliario.NumeroIdentificacaoSerie;
        }

        /// <summary>
        /// Retorna o número de identificação da característica do valor mobiliário.
        /// </summary>
        /// <returns>Número de identificação da característica do valor mobiliário.</returns>
        public int RetornarNumeroIdentificacaoCaracteristicaValorMobiliario()
        {
            return _caracteristicasValorMobiliario.NumeroIdentificacaoCertificadoRecebivel;
        }

        /// <summary>
        /// Atribui o código do tipo da classe do valor mobiliário.
        /// </summary>
        /// <param name="codigoTipoClasse">Código do tipo da classe do valor mobiliário.</param>
        public void AtribuirCodigoTipoClasse(int
            codigoTipoClasse)
        {
            try
            {
                // Any code that differs from the current one marks a change. Zero is stored and
                // then rejected as not filled, so the entity keeps the zero.
                if (_caracteristicasValorMobiliario.CodigoTipoClasse != codigoTipoClasse)
                    _houveAlteracao = true;

                _caracteristicasValorMobiliario.CodigoTipoClasse = codigoTipoClasse;
                if (_caracteristicasValorMobiliario.CodigoTipoClasse == 0)
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna o código do tipo da classe do valor mobiliário.
        /// </summary>
        /// <returns>Código do tipo da classe do valor mobiliário.</returns>
        public int RetornarCodigoTipoClasse()
        {
            return _caracteristicasValorMobiliario.CodigoTipoClasse;
        }

        /// <summary>
        /// Atribui a quantidade de valores mobiliários do certificado de recebível.
        /// </summary>
        /// <param name="quantidadeValorMobiliario">Quantidade de valores mobiliários do certificado de recebível.</param>
        public void AtribuirQuantidadeCertificadoRecebivel(string quantidadeValorMobiliario)
        {
            try
            {
                // On a parse failure the old quantity is kept, but the change flag is still set.
                long quantidade = 0;
                try
                {
                    // Convert.ToInt64 returns 0 for null, so null is reported as not filled rather
                    // than invalid. Text such as "12,5" or "abc" fails and is reported as invalid.
                    quantidade = Convert.ToInt64(quantidadeValorMobiliario);
                }
                catch
                {
                    _houveAlteracao = true;
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");     
                }

                if (_caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel != quantidade)
                    _houveAlteracao = true;

                // The value is stored before the zero check, so zero stays in the entity and is
                // then reported as not filled.
                _caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel = quantidade;
                if (_caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel == 0)
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna a quantidade de valores mobiliários do certificado de recebível.
        /// </summary>
        /// <returns>Quantidade de valores mobiliários do certificado de recebível.</returns>
        public long RetornarQuantidadeCertificadoRecebivel()
        {
            return _caracteristicasValorMobiliario.QuantidadeCertificadoRecebivel;
        }



        /// <summary>
        /// Atribui o valor dos valores mobiliários do certificado de recebível.
        /// </summary>
        /// <param name="valorValorMobiliario">Valor dos valores mobiliários do certificado de recebível.</param>
        public void AtribuirValorCertificadoRecebivel(string valorValorMobiliario)
        {
            try
            {
                decimal valor = 0;
                try
                {
                    // Convert.ToDecimal uses the current culture, so the decimal separator depends
                    // on the machine. Null becomes 0 and is reported as not filled.
                    valor = Convert.ToDecimal(valorValorMobiliario);
                }
                catch
                {
                    _houveAlteracao = true;
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_caracteristicasValorMobiliario.ValorCertificadoRecebivel != valor)
                    _houveAlteracao = true;

                // Stored before the check, as with the quantity. Negative values are accepted.
                _caracteristicasValorMobiliario.ValorCertificadoRecebivel = valor;
                if (_caracteristicasValorMobiliario.ValorCertificadoRecebivel == 0)
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna o valor dos valores mobiliários do certificado de recebível.
        /// </summary>
        /// <returns>Valor dos valores mobiliários do certificado de recebível.</returns>
        public decimal RetornarValorCertificadoRecebivel()
        {
            return _caracteristicasValorMobiliario.ValorCertificadoRecebivel;
        }


        /// <summary>
        /// Atribui o texto do nível da subordinação.
        /// </summary>
        /// <param name="textoNivelSubordinacao">Texto do nível da subordinação.</param>
        public void AtribuirTextoNivelSubordinacao(string textoNivelSubordinacao)
        {
            try
            {
                if (_caracteristicasValorMobiliario.TextoNivelSubordinacao != textoNivelSubordinacao)
                    _houveAlteracao = true;

                _caracteristicasValorMobiliario.TextoNivelSubordinacao = textoNivelSubordinacao;
                // Empty text is allowed only for the Mezanino class, so changing the class can
                // change whether this field is valid.
                if (string.IsNullOrEmpty(_caracteristicasValorMobiliario.TextoNivelSubordinacao) && _caracteristicasValorMobiliario.CodigoTipoClasse != (int)TipoClasseSeniorSubordinada.Mezanino)
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Retorna o texto do nível da subordinação.
        /// </summary>
        /// <returns>Texto do nível da subordinação.</returns>
        public string RetornarTextoNivelSubordinacao()
        {
            return _caracteristicasValorMobiliario.TextoNivelSubordinacao;
        }


        /// <summary>
        /// Atribui a data de vencimento.
        /// </summary>
        /// <param name="dataVencimento">Data de vencimento.</param>
        public void AtribuirDataVencimento(string dataVencimento)
        {
            try
            {
                DateTime dataDataVencimento = new DateTime();

                // Masked empty input such as "  /  /" counts as blank once slashes and spaces are
                // removed.
                if (string.IsNullOrEmpty(dataVencimento.Replace("/", "").Trim()))
                {
                    // A blank date clears the maturity and marks a change. The local date keeps
                    // its default, which equals MinValue, so the code below ends with "not
                    // filled".
                    _caracteristicasValorMobiliario.DataVencimento = DateTime.MinValue;
                    _houveAlteracao = true;
                }
                else
                {
                    try
                    {
                        // Parsed with the current culture; under a day-first culture, "31/12/2030"
                        // is 31 December 2030.
                        dataDataVencimento = Convert.ToDateTime(dataVencimento);
                    }
                    catch
                    {
                        _houveAlteracao = true;
                        // Unparsable text also clears the stored date before reporting it as
                        // invalid.
                        _caracteristicasValorMobiliario.DataVencimento = DateTime.MinValue;
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                }

                // A blank input that replaces a set date was already flagged above; this catches
                // any other difference.
                if (_caracteristicasValorMobiliario.DataVencimento != dataDataVencimento)
                    _houveAlteracao = true;

                _caracteristicasValorMobiliario.DataVencimento = dataDataVencimento;
                if (_caracteristicasValorMobiliario.DataVencimento == DateTime.MinValue)
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Retorna a data de vencimento.
        /// </summary>
        /// <returns>Data de vencimento.</returns>
        public DateTime RetornarDataVencimento()
        {
            return _caracteristicasValorMobiliario.DataVencimento;
        }


        /// <summary>
        /// Atribui o texto das taxas médias indexadoras.
        /// </summary>
        /// <param name="textoTaxaMediaIndexadora">Texto das taxas médias indexadoras.</param>
        public void AtribuirTextoTaxasMediasIndexadores(string textoTaxaMediaIndexadora)
        {
            try
            {
                // The text is stored exactly as given; only null or empty counts as not filled, so
                // whitespace passes.
                if (_caracteristicasValorMobiliario.TextoTaxasMediasIndexadores != textoTaxaMediaIndexadora)
                    _houveAlteracao = true;

                _caracteristicasValorMobiliario.TextoTaxasMediasIndexadores = textoTaxaMediaIndexadora;
                if (string.IsNullOrEmpty(_caracteristicasValorMobiliario.TextoTaxasMediasIndexadores))
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Retorna o texto das taxas médias indexadoras.
        /// </summary>
        /// <returns>Texto das taxas médias indexadoras.</returns>
        public string RetornarTextoTaxasMediasIndexadores()
        {
            return _caracteristicasValorMobiliario.TextoTaxasMediasIndexadores;
        }


        /// <summary>
        /// Atribui o texto da periodicidade de amortização dos valores mobiliários do certificado de recebível.
        /// </summary>
        /// <param name="textoPeriodicidadeAmortizacaoValorMobiliario">Texto da periodicidade de amortização dos valores mobiliários do certificado de recebível.</param>
        public void AtribuirTextoPeriodicidadeAmortizacao(string textoPeriodicidadeAmortizacaoValorMobiliario)
        {
            try
            {
                if (_caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao != textoPeriodicidadeAmortizacaoValorMobiliario)
                    _houveAlteracao = true;

                _caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao = textoPeriodicidadeAmortizacaoValorMobiliario;
                // As with the other text fields, null or empty is stored and then rejected.
                if (string.IsNullOrEmpty(_caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao))
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Retorna o texto da periodicidade de amortização dos valores mobiliários do certificado de recebível.
        /// </summary>
        /// <returns>Texto da periodicidade de amortização dos valores mobiliários do certificado de recebível.</returns>
        public string RetornarTextoPeriodicidadeAmortizacao()
        {
            return _caracteristicasValorMobiliario.TextoPeriodicidadeAmortizacao;
        }


        /// <summary>
        /// Atribui o texto da agência classificadora de risco.
        /// </summary>
        /// <param name="textoClassificacaoRisco">Texto da agência classificadora de risco.</param>
        public void AtribuirTextoAgenciaClassificadoraRisco(string textoClassificacaoRisco)
        {
            try
            {
                if (_caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco != textoClassificacaoRisco)
                    _houveAlteracao = true;

                _caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco = textoClassificacaoRisco;
                // Same rule: the value is stored even when it is then rejected as empty.
                if (string.IsNullOrEmpty(_caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco))
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Retorna o texto da agência classificadora de risco.
        /// </summary>
        /// <returns>Texto da agência classificadora de risco.</returns>
        public string RetornarTextoAgenciaClassificadoraRisco()
        {
            return _caracteristicasValorMobiliario.TextoAgenciaClassificadoraRisco;
        }


        /// <summary>
        /// Informa se houve alteração nos dados.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Retorna a entidade preenchida.
        /// </summary>
        /// <returns>Entidade Quadro8CaracteristicasValorMobiliario</returns>
        public CaracteristicasValorMobiliario RetornarEntidadePreenchida()
        {
            return _caracteristicasValorMobiliario;
        }


        /// <summary>
        /// Reaproveita as características do valor mobiliário de uma emissão anterior.
        /// </summary>
        /// <param name="numeroIdentificacaoSerieNovo">Novo número de identificação da série emissora dos valores mobiliários a ter suas características reaproveitadas.</param>
        /// <param name="numeroIdentificacaoSerieAntigo">Antigo número de identificação da série emissora dos valores mobiliários a ter suas características reaproveitadas.</param>
        /// <param name="novaVersao">Indica se está sendo criada uma nova versão.</param>
        /// <param name="numeroSequencialDocumento">Número de sequência do documento a ser reaproveitado.</param>
        public void ReaproveitarCaracteristicasValorMobiliario(int numeroIdentificacaoSerieNovo,
                                                                int numeroIdentificacaoSerieAntigo,
                                                                bool novaVersao,
                                                                long numeroSequencialDocumento)
        {
            // Document number and type are set here so that the pending flag is applied to the
            // given document.
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _documento.CodigoTipoDocumento = (int)TipoDocumento.Quadro8CaracteristicasValorMobiliario;
            // The earlier series must have a stored row; the result is used without a null check.
            _caracteristicasValorMobiliario = Selecionar(numeroIdentificacaoSerieAntigo);                                                                        
            // The earlier row is relabelled with the new series number, so saving inserts or
            // updates under the new series and leaves the earlier series' row unchanged.
            _caracteristicasValorMobiliario.NumeroIdentificacaoSerie = numeroIdentificacaoSerieNovo;
            // The certificate identifier is zeroed so the copy does not carry the earlier row's
            // identifier.
            _caracteristicasValorMobiliario.NumeroIdentificacaoCertificadoRecebivel = 0;

            // Reuse saves without recording validation, the same as an import.
            Salvar(true);
        }
    }
}
