using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Utilidades;
using System.Windows.Forms;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Negócios do quadro Modificação da Carteira de Créditos Vinculados
    /// </summary>
    [Serializable]
    public class ModificacaoCarteiraCreditoVinculadoNegocios : NegociosBase
    {

        #region Atributos não exportados

        Torvazo.Formularios.Entidades.ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;
        private const string ASSINATURA_FORMULARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML = "ModificacaoCarteiraCreditoVinculado.xml";
        private List<Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado> _listaModificacaoCarteiraCreditoVinculado = null;
        private List<Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado> _listaExclusaoModificacaoCarteiraCreditoVinculado = null;
        private Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado _modificacaoCarteiraCreditoVinculado = null;
        private List<Torvazo.Formularios.Entidades.DetalheDominio> _listaDetalheDominioEventos = new List<DetalheDominio>();

        private int _linhaSelecionada = -1;
        private int _numeroIdentificacaoValorMobiliario = -1;
        private bool _houveAlteracao = false;

        private Documento _documento = new Documento();
        private string _tagPagina = string.Empty;

        #endregion

        #region Construtores

        /// <summary>
        /// Loads the security, the document, the stored events for this security, and the event
        /// domain used for descriptions. If the security or the event list comes back null, an
        /// empty one is created instead, so later code can use both without null checks.
        /// </summary>
        public ModificacaoCarteiraCreditoVinculadoNegocios(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
        {
            // Carrega o valorMobiliarioSecuritizadora
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            ValorMobiliarioSecuritizadoraNegocios valMobNegocio = new ValorMobiliarioSecuritizadoraNegocios();
            _listaExclusaoModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
            _valorMobiliarioSecuritizadora = valMobNegocio.Selecionar(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);
            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            
            // Carrega o documento corrente.
            DocumentoNegocios docNegocio = new DocumentoNegocios();
            _documento = docNegocio.Selecionar(numeroSequencialDocumento);
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _listaModificacaoCarteiraCreditoVinculado = Listar(numeroIdentificacaoValorMobiliario);
            if (_listaModificacaoCarteiraCreditoVinculado == null)
            {
                _listaModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
            }
            _modificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculado(); 
            if (_valorMobiliarioSecuritizadora == null)
            {
                _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            }

            // The domain list feeds RetornarDescricaoEvento. Instances built with the
            // parameterless constructor never load it, so every description they produce is "".
            _listaDetalheDominioEventos.AddRange(ListarEvento());
        }

        /// <summary>
        /// Returns the first domain entry whose code matches, or "" when none does, for example
        /// code 0 from a blank record.
        /// </summary>
        public string RetornarDescricaoEvento(int codigoOpcao)
        {
            foreach (DetalheDominio item in _listaDetalheDominioEventos)
            {
                if (item.Dominio.CodigoOpcao == codigoOpcao)
                {
                    return item.DescricaoOpcaoDominio;
                }
            }

            return "";
        }

        /// <summary>
        /// Gives empty lists and an empty security but no document and no event domain. It is meant
        /// for the import and reuse paths, which set the document themselves.
        /// </summary>
        public ModificacaoCarteiraCreditoVinculadoNegocios()
        {
            _listaModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            _listaExclusaoModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
        }
        #endregion

        #region Interface NegociosBase - implementação

        public override void ExportarXml(string caminhoArquivo) { }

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

        public override IList<Validador> VerificarErros()
        {
            // Lista para acumular os erros
            List<Validador> listaErros = new List<Validador>();

            // Variável para acumular as listas de erros
            Validador validador = null;

            // Recuperação da TAG da página do quadro.
            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Field tags are built from "6_1_4_2_" plus a sub-tag: 4 event, 5 value, 6 other-event
            // description, 7 justification. The group lookup drops the trailing underscore, giving
            // "6_1_4_2".
            string tag = string.Empty;
            // Uses the document loaded in the constructor or set by the import and reuse methods.
            // The page tag is later stored together with the validation errors.
            _tagPagina = arvore.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioCadastroModificacaoCarteiraCreditosVinculados");

            // Carregamento da TAG base para a formação das outras
            tag = "6_1_4_2_";

            // Carregamento do tipo de exceção
            GrupoQuadroCampoNegocios grupoBase = new GrupoQuadroCampoNegocios(tag.Substring(0, tag.Length - 1), _documento.NumeroSequencialDocumento);

            // Carregamento dos objetos base para validação
            ModificacaoCarteiraCreditoVinculado entidadeAtual = _modificacaoCarteiraCreditoVinculado;
            _modificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculado();

            List<IdentificacaoRegistroErro> listaRegistrosErro = null;
            listaRegistrosErro = new List<IdentificacaoRegistroErro>();

            #region Validação para campos não preenchidos.
            // When there are no records, one error is returned against the base tag with an empty
            // record list, and the per-field checks are skipped. The throw and catch exist only so
            // this error is built the same way as the field errors.
            if (_listaModificacaoCarteiraCreditoVinculado == null || _listaModificacaoCarteiraCreditoVinculado.Count == 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validador = new Validador();

                    // Carregamento da mensagem de exceção
                    validador.MensagemExcecao = ex.Message;

                    // Carregamento da origem da exceção
                    validador.OrigemExcecao = "Cadastro Modificação Carteira Creditos Vinculados";

                    // Carregamento da TAG do campo do layout
                    validador.TagCampo = tag;

                    // Carregamento do tipo da exceção
                    validador.TipoExcecao = grupoBase.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Obrigatorio);

                    // Carregamento da informação da identificação do registro que causou o erro
                    validador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistrosErro);

                    // Adicionar lista de validação.
                    listaErros.Add(validador);
                }

                // Retorno dos erros
                _modificacaoCarteiraCreditoVinculado = entidadeAtual;
                return listaErros;
            }
            #endregion

            #region Validação para campos carregados.
            // Each record is checked by passing its fields through the same Atribuir* setters the
            // screen uses. They write into the shared _modificacaoCarteiraCreditoVinculado and can
            // set _houveAlteracao; the current entity from before validation is restored after
            // this loop.
            foreach (ModificacaoCarteiraCreditoVinculado entidade in _listaModificacaoCarteiraCreditoVinculado)
            {
                listaRegistrosErro = new List<IdentificacaoRegistroErro>();
                // Every error for this record carries the same identification: sub-tag "4" plus
                // the event's description. That description is "" when the code is not in the
                // domain list.
                listaRegistrosErro.Add(new IdentificacaoRegistroErro(tag + "4", RetornarDescricaoEvento(entidade.CodigoEventoModificacaoCarteira)));

                // Foi incluída a declaração abaixo pois a ordem de validação dos campos contraria a ordem de preenchimento na tela.
                // se um campo dependente for validado antes do campo de referência, a validação pode ocorrer de forma errada
                // neste caso, foi necessária a troca da ordem de validação, para acompanhar a ordem de digitação dos campos

                // Validar campo Evento econômico-financeiro que causou modificação da carteira
                try
                {
                    // The event code has to be set before AtribuirDescricaoOutroEvento runs for
                    // the same record, because that check reads the code from the current entity.
                    AtribuirCodigoEventoModificacaoCarteira(entidade.CodigoEventoModificacaoCarteira);
                }
                catch (Exception ex)
                {
                    validador = new Validador();

                    // Carregamento da mensagem de exceção
                    validador.MensagemExcecao = ex.Message;

                    // Carregamento da origem da exceção
                    validador.OrigemExcecao = "Cadastro Modificação Carteira Creditos Vinculados";

                    // Carregamento da TAG do campo do layout
                    validador.TagCampo = tag + "4";

                    // Carregamento do tipo da exceção
                    validador.TipoExcecao = grupoBase.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Obrigatorio);

                    // Carregamento da informação da identificação do registro que causou o erro
                    validador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistrosErro);

                    // Adicionar lista de validação.
                    listaErros.Add(validador);
                }

                // Validar campo Valor da modificação da carteira
                try
                {
                    // The decimal is turned into text here and back into a decimal inside the
                    // setter, with the current culture both times, so the value comes back
                    // unchanged.
                    AtribuirValorModificacaoCarteira(entidade.ValorModificacaoCarteira.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();

                    // Carregamento da mensagem de exceção
                    validador.MensagemExcecao = ex.Message;

                    // Carregamento da origem da exceção
                    validador.OrigemExcecao = "Cadastro Modificação Carteira Creditos Vinculados";

                    // Carregamento da TAG do campo do layout
                    validador.TagCampo = tag + "5";

                    // Carregamento do tipo da exceção
                    validador.TipoExcecao = grupoBase.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Obrigatorio);

                    // Carregamento da informação da identificação do registro que causou o erro
                    validador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistrosErro);

                    // Adicionar lista de validação.
                    listaErros.Add(validador);
                }

                // Validar campo Evento econômico-financeiro que causou modificação da carteira, caso selecionado "Outros"
                try
                {
                    // This only fails when the description is null or empty and the code set just
                    // above is Outros. For any other event an empty description passes.
                    AtribuirDescricaoOutroEvento(entidade.DescricaoOutroEvento);
                }
                catch (Exception ex)
                {
                    validador = new Validador();

                    // Carregamento da mensagem de exceção
                    validador.MensagemExcecao = ex.Message;

                    // Carregamento da origem da exceção
                    validador.OrigemExcecao = "Cadastro Modificação Carteira Creditos Vinculados";

                    // Carregamento da TAG do campo do layout
                    validador.TagCampo = tag + "6";

                    // Carregamento do tipo da exceção
                    validador.TipoExcecao = grupoBase.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Obrigatorio);

                    // Carregamento da informação da identificação do registro que causou o erro
                    validador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistrosErro);

                    // Adicionar lista de validação.
                    listaErros.Add(validador);
                }

                // Validar campo Justificativa
                try
                {
                    AtribuirTextoJustificativaModificacaoCarteira(entidade.TextoJustificativaModificacaoCarteira);
                }
                catch (Exception ex)
                {
                    validador = new Validador();

                    // Carregamento da mensagem de exceção
                    validador.MensagemExcecao = ex.Message;

                    // Carregamento da origem da exceção
                    validador.OrigemExcecao = "Cadastro Modificação Carteira Creditos Vinculados";

                    // Carregamento da TAG do campo do layout
                    validador.TagCampo = tag + "7";

                    // Carregamento do tipo da exceção
                    validador.TipoExcecao = grupoBase.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Obrigatorio);

                    // Carregamento da informação da identificação do registro que causou o erro
                    validador.ListaIdentificacoesRegistrosErro.AddRange(listaRegistrosErro);

                    // Adicionar lista de validação.
                    listaErros.Add(validador);
                }

            }
            #endregion

            _modificacaoCarteiraCreditoVinculado = entidadeAtual;
            return listaErros;
        }

        #endregion

        #region Métodos herdados para importação CSV
        /// <summary>
        /// Imports the events for every security found in the file. Each security's list replaces
        /// _listaModificacaoCarteiraCreditoVinculado, and that security is saved before the next
        /// one starts.
        /// </summary>
        public void ImportarInformacoesArquivoSecuritizadora(List<ArquivoImportacaoSecuritizadora> informacoesImportar, long numeroSequencialDocumento)
        {
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _documento.CodigoTipoDocumento = (int)TipoDocumento.Formulario_FSE;

            List<ArquivoImportacaoSecuritizadora> modificacao = new List<ArquivoImportacaoSecuritizadora>();

            //Get dos VMOs para importação das alterações das carteiras vinculadas.
            foreach (ArquivoImportacaoSecuritizadora arq in informacoesImportar)
            {
                // Keeps only the first row for each security number, so each security is saved
                // once, however many event rows it has.
                bool exists = modificacao.Exists(a => arq.NumeroIdentificacaoValorMobiliario == a.NumeroIdentificacaoValorMobiliario);
                if (!exists)
                {
                    modificacao.Add(arq);
                }
            }

            // Para cada VMO faz a importacao dos dados.
            foreach (ArquivoImportacaoSecuritizadora vlmo in modificacao)
            {
                // The list is replaced for each security, so records already loaded for a previous
                // security are never saved under this one.
                _listaModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
                _numeroIdentificacaoValorMobiliario = vlmo.NumeroIdentificacaoValorMobiliario;
                _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario = vlmo.NumeroIdentificacaoValorMobiliario;

                // Carregamento dos eventos alterações dos VMOs.
                List<ArquivoImportacaoSecuritizadora> eventosModificacao = informacoesImportar.FindAll(a => vlmo.NumeroIdentificacaoValorMobiliario == a.NumeroIdentificacaoValorMobiliario);

                // Para cada evento registrado cria um registro quadro.
                foreach (ArquivoImportacaoModificacaoCarteiraCreditoVinculado arq in eventosModificacao)
                {
                    // Carregando a Entidade ModificacaoCarteiraCreditoVinculado
                    ModificacaoCarteiraCreditoVinculado modCarterCred = new ModificacaoCarteiraCreditoVinculado();
                    // The loop variable is cast to
                    // ArquivoImportacaoModificacaoCarteiraCreditoVinculado. A row of any other
                    // ArquivoImportacaoSecuritizadora type throws InvalidCastException and stops
                    // the import for the securities that come after it.
                    modCarterCred.CodigoEventoModificacaoCarteira = arq.CodigoEvento;

                    // The free-text event is copied only for Outros; for other codes
                    // DescricaoOutroEvento stays at the entity's default.
                    if (modCarterCred.CodigoEventoModificacaoCarteira == (int)TiposEventosModificaramCarteira.Outros)
                    {
                        modCarterCred.DescricaoOutroEvento = arq.Evento;
                    }

                    modCarterCred.NumeroIdentificacaoValorMobiliario = ((ArquivoImportacaoSecuritizadora)arq).NumeroIdentificacaoValorMobiliario;
                    modCarterCred.TextoJustificativaModificacaoCarteira = arq.Justificativa;
                    // Convert.ToDecimal follows the current culture. Text that cannot be parsed
                    // throws here, before anything is saved for this security.
                    modCarterCred.ValorModificacaoCarteira = Convert.ToDecimal(arq.Valor);

                    // Acrescenta eventos modificação de carteira a esse VMO.
                    _listaModificacaoCarteiraCreditoVinculado.Add(modCarterCred);
                }

                // Salva as informações no banco de dados.
                Salvar();
            }
        }

        /// <summary>
        /// The given list becomes the working list and is saved without running validation.
        /// Afterwards the list is reloaded for _numeroIdentificacaoValorMobiliario, not for the
        /// securities inside dados.
        /// </summary>
        public void SalvarImportacao(List<ModificacaoCarteiraCreditoVinculado> dados)
        {
            try
            {
                _listaModificacaoCarteiraCreditoVinculado = dados;
                Salvar(true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        public void Salvar()
        {
            Salvar(false);
        }

        /// <summary>
        /// Salva os dados dos Eventos Econômico-Financeiros que modificaram a carteira na camada de banco associado ao usuário
        /// </summary>
        public void Salvar(bool importar)
        {
            try
            {
                // Deletions are applied before the inserts and updates, so a record removed and
                // then re-entered in the same session is deleted first and inserted again
                // afterwards.
                using (ModificacaoCarteiraCreditoVinculadoDados modCarteiraCredVincDados = new ModificacaoCarteiraCreditoVinculadoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    foreach (Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado entidade in _listaExclusaoModificacaoCarteiraCreditoVinculado)
                    {
                        // Remoção da carteira
                        modCarteiraCredVincDados.Excluir(entidade);
                    }

                    foreach (Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado entidade in _listaModificacaoCarteiraCreditoVinculado)
                    {
                        // Recuperar entidade
                        Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado entidadeTemp = new ModificacaoCarteiraCreditoVinculado();
                        // Insert or update is decided by reading the row by security number and
                        // modification number. A null result means the row does not exist yet and
                        // gets inserted.
                        entidadeTemp = modCarteiraCredVincDados.Selecionar(entidade.NumeroIdentificacaoValorMobiliario, entidade.NumeroIdentificacaoModificacaoCarteira);

                        // Verifica se o documento não foi gravado ainda
                        if (entidadeTemp == null)
                        {
                            modCarteiraCredVincDados.Salvar(entidade);
                        }
                        else
                        {
                            modCarteiraCredVincDados.Atualizar(entidade);
                        }
                    }

                    // Both lists are rebuilt only after every database call has succeeded. If a
                    // call throws, the pending deletions and the edited list are kept, so the save
                    // can be tried again.
                    _listaExclusaoModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();

                    _listaModificacaoCarteiraCreditoVinculado = new List<ModificacaoCarteiraCreditoVinculado>();
                    // The reload brings back the rows as the database now holds them, including
                    // any identifiers set when they were inserted. The selected row index is not
                    // reset by this.
                    _listaModificacaoCarteiraCreditoVinculado = Listar(_numeroIdentificacaoValorMobiliario);
                }

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Atualiza o documento como pendente de validação
                    documentoDados.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }

                // Imports skip validation here; ImportarInformacoesArquivoSecuritizadora calls the
                // overload without arguments, so validation still runs for each security.
                if (!importar)
                {
                    SalvarValidacao();
                }

                // Cleared only when the whole save succeeds; an exception leaves the earlier state
                // in place.
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void SalvarValidacao()
        {
            // Salva Validacao
            ValidacaoSECNegocios validacaoSECNegocios = new ValidacaoSECNegocios();

            // Carrega os dados necessários para validação
            if (validacaoSECNegocios.StatusValidacao())
            {
                // VerificarErros() is the first argument, so it runs before _tagPagina is read; C#
                // evaluates arguments left to right, and that call is what fills _tagPagina.
                // Moving _tagPagina ahead of it would pass the previous value, or string.Empty on
                // the first save.
                validacaoSECNegocios.SalvarValidadores(VerificarErros(),
                    _documento.NumeroSequencialDocumento, 
                    _documento.CodigoTipoDocumento, 
                    "FormularioCadastroModificacaoCarteiraCreditosVinculados",
                    _tagPagina,
                    _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario,
                    0,
                    0);
            }
        }

        /// <summary>
        /// Seleciona os Eventos Econômico-Financeiros que modificaram a carteira na camada de banco associado ao usuário
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario"></param>
        /// <param name="numeroIdentifiacaModificacaoCarteira"></param>
        /// <returns>Eventos Econômico-Financeiros que modificaram a carteira</returns>
        public ModificacaoCarteiraCreditoVinculado Selecionar(int numeroIdentificacaoValorMobiliario, int numeroIdentifiacaModificacaoCarteira)
        {
            try
            {
                using (ModificacaoCarteiraCreditoVinculadoDados dados = new ModificacaoCarteiraCreditoVinculadoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    return dados.Selecionar(numeroIdentificacaoValorMobiliario, numeroIdentifiacaModificacaoCarteira);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista os Eventos Econômico-Financeiros que modificaram a carteira da camada de banco associado ao usuário
        /// </summary>
        /// <returns>Eventos Econômico-Financeiros que modificaram a carteira</returns>
        public List<ModificacaoCarteiraCreditoVinculado> Listar(int numeroIdentificacaoValorMobiliario)
        {
            try
            {
                using (ModificacaoCarteiraCreditoVinculadoDados dados = new ModificacaoCarteiraCreditoVinculadoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    return dados.Listar(numeroIdentificacaoValorMobiliario);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Makes the current entity a field-by-field copy of the chosen row, so edits do not touch
        /// the list until SalvarItem. Selecting the same index again does nothing. An index of -1
        /// or less gives a blank entity, and an index at or past Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            if (_linhaSelecionada != linhaSelecionada)
            {
                _linhaSelecionada = linhaSelecionada;

                _modificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculado();

                if (_linhaSelecionada >= 0)
                {
                    _modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira = _listaModificacaoCarteiraCreditoVinculado[linhaSelecionada].CodigoEventoModificacaoCarteira;
                    _modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento = _listaModificacaoCarteiraCreditoVinculado[linhaSelecionada].DescricaoOutroEvento;
                    _modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoModificacaoCarteira = _listaModificacaoCarteiraCreditoVinculado[linhaSelecionada].NumeroIdentificacaoModificacaoCarteira;
                    _modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario = _listaModificacaoCarteiraCreditoVinculado[linhaSelecionada].NumeroIdentificacaoValorMobiliario;
                    _modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira = _listaModificacaoCarteiraCreditoVinculado[linhaSelecionada].TextoJustificativaModificacaoCarteira;
                    _modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira = _listaModificacaoCarteiraCreditoVinculado[linhaSelecionada].ValorModificacaoCarteira;
                }
            }
        }

        /// <summary>
        /// The value is stored, and the change flag set, before the check, so a 0 stays in the
        /// entity even when CAMPO_NAO_PREENCHIDO is thrown.
        /// </summary>
        public void AtribuirCodigoEventoModificacaoCarteira(int codigoEventoModificacaoCarteira)
        {
            try
            {
                if (_modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira != codigoEventoModificacaoCarteira)
                {
                    _houveAlteracao = true;
                }
                
                _modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira = codigoEventoModificacaoCarteira;

                if (_modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empty text is rejected only when the current event code is Outros, so the code must be
        /// set first.
        /// </summary>
        public void AtribuirDescricaoOutroEvento(string descricaoOutroEvento)
        {
            try
            {
                if (_modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento != descricaoOutroEvento)
                {
                    _houveAlteracao = true;
                }

                _modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento = descricaoOutroEvento;

                if (string.IsNullOrEmpty(_modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento) && _modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira == (int)TiposEventosModificaramCarteira.Outros)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// If the text cannot be parsed, the stored value is reset to zero and VALOR_INVALIDO is
        /// thrown. A value that parses to zero is stored and then rejected as not filled in. For
        /// example, "0,00" under a comma-decimal culture is stored as 0 and raises
        /// CAMPO_NAO_PREENCHIDO.
        /// </summary>
        public void AtribuirValorModificacaoCarteira(string valorModificacaoCarteira)
        {
            try
            {
                decimal resultado;
                resultado = decimal.Zero;
                try
                {
                    resultado = Convert.ToDecimal(valorModificacaoCarteira);
                }
                catch
                {
                    _modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira = decimal.Zero;
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira != resultado)
                {
                    _houveAlteracao = true;
                }
                
                _modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira = resultado;

                if (_modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira == decimal.Zero)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Null and empty are rejected; text made only of spaces is accepted.
        /// </summary>
        public void AtribuirTextoJustificativaModificacaoCarteira(string textoJustificativaModificacaoCarteira)
        {
            try
            {
                if (_modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira != textoJustificativaModificacaoCarteira)
                {
                    _houveAlteracao = true;
                }
                _modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira = textoJustificativaModificacaoCarteira;

                if (string.IsNullOrEmpty(_modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int RetornarNumeroIdentificacaoModificacaoCarteira()
        {
            return _modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoModificacaoCarteira;

        }

        public int RetornarNumeroIdentificacaoValorMobiliario()
        {
            return _modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario;

        }

        public int RetornarCodigoEventoModificacaoCarteira()
        {
            return _modificacaoCarteiraCreditoVinculado.CodigoEventoModificacaoCarteira;
        }
        public string RetornarDescricaoOutroEvento()
        {
            return _modificacaoCarteiraCreditoVinculado.DescricaoOutroEvento;
        }
        public decimal RetornarValorModificacaoCarteira()
        {
            return _modificacaoCarteiraCreditoVinculado.ValorModificacaoCarteira;
        }
        public string RetornarTextoJustificativaModificacaoCarteira()
        {
            return _modificacaoCarteiraCreditoVinculado.TextoJustificativaModificacaoCarteira;
        }

        /// <summary>
        /// Salva ou atualiza o item atual na lista
        /// </summary>
        public void SalvarItem()
        {
            // Stamps the entity with the security being edited before it goes into the list.
            _modificacaoCarteiraCreditoVinculado.NumeroIdentificacaoValorMobiliario = _numeroIdentificacaoValorMobiliario;

            if (_linhaSelecionada >= 0)
            {
                // An edited row replaces its slot in the list. Because of the copy made on
                // selection, the list item and the current entity are now the same object.
                _listaModificacaoCarteiraCreditoVinculado[_linhaSelecionada] = _modificacaoCarteiraCreditoVinculado;
            }
            else
            {
                _listaModificacaoCarteiraCreditoVinculado.Add(_modificacaoCarteiraCreditoVinculado);
                // A new row is appended and selected; with three rows already present it becomes
                // index 3. Since the index was -1, the selection step builds a fresh copy of the
                // row.
                AtribuirLinhaSelecionada(_listaModificacaoCarteiraCreditoVinculado.Count - 1);
            }
        }

        /// <summary>
        /// Cria uma lista de entidade de espelho, como as datas precisa de formatação e combos precisa buscar a propriedade descrição
        /// essa lista será usada na grid da tela
        /// </summary>
        /// <param name="lista">Lista a ser convertida para a lista grid</param>
        /// <returns></returns>
        public List<EntidadeEspelhoModificacaoCarteira> RetornarListaEntidadeEspelho(List<ModificacaoCarteiraCreditoVinculado> lista)
        {
            List<EntidadeEspelhoModificacaoCarteira> listaEntidadeEspelho = new List<EntidadeEspelhoModificacaoCarteira>();

            if (lista == null)
            {
                return listaEntidadeEspelho;
            }

            foreach (Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado item in lista)
            {
                listaEntidadeEspelho.Add(RetornarEntidadeEspelho(item));
            }

            return listaEntidadeEspelho;
        }

        public List<EntidadeEspelhoModificacaoCarteira> RetornarListaEntidadeEspelho()
        {
            return RetornarListaEntidadeEspelho(_listaModificacaoCarteiraCreditoVinculado);
        }

        public int RetornarLinhaSelecionada()
        {
            return _linhaSelecionada;
        }

        /// <summary>
        /// For Outros the grid shows the typed description; otherwise it shows the domain text.
        /// </summary>
        public EntidadeEspelhoModificacaoCarteira RetornarEntidadeEspelho(ModificacaoCarteiraCreditoVinculado mod)
        {
            EntidadeEspelhoModificacaoCarteira entidadeEspelho = new EntidadeEspelhoModificacaoCarteira();
            entidadeEspelho.DescricaoOutroEvento = mod.DescricaoOutroEvento;

            if(mod.CodigoEventoModificacaoCarteira == (int)TiposEventosModificaramCarteira.Outros)
            {
                entidadeEspelho.Evento = mod.DescricaoOutroEvento;
            }
            else
            {
                entidadeEspelho.Evento = RetornarDescricaoEvento(mod.CodigoEventoModificacaoCarteira);
            }

            entidadeEspelho.Justificativa = mod.TextoJustificativaModificacaoCarteira;

            // F0 rounds away the fractional part before grouping, so 1234567.6 becomes "1234568"
            // and then has its thousands grouped.
            entidadeEspelho.Valor = Funcoes.FormatarMilharesCampoNumerico(String.Format(Idioma.Cultura, "{0:F0}", mod.ValorModificacaoCarteira));

            entidadeEspelho.ModificacaoCarteiraCreditoVinculado = mod;

            return entidadeEspelho;
        }


        public Torvazo.Formularios.Entidades.EntidadeEspelhoModificacaoCarteira RetornarEntidadeEspelho()
        {
            return RetornarEntidadeEspelho(_modificacaoCarteiraCreditoVinculado);
        }

        /// <summary>
        /// Exclui o item atual na lista
        /// </summary>
        public void ExcluirItem()
        {
            // Does nothing when no row is selected.
            if (_linhaSelecionada >= 0)
            {
                // Acrescenta na lista de exclusão
                _listaExclusaoModificacaoCarteiraCreditoVinculado.Add(_modificacaoCarteiraCreditoVinculado);

                _listaModificacaoCarteiraCreditoVinculado.RemoveAt(_linhaSelecionada);

                // Clearing the selection makes the next SalvarItem append a new row instead of
                // overwriting an index that may no longer exist.
                _linhaSelecionada = -1;

                _modificacaoCarteiraCreditoVinculado = new ModificacaoCarteiraCreditoVinculado();
            }
        }

        public IList<DetalheDominio> ListarEvento()
        {
            return ListarDominios(TipoDominio.FSE_DominioEventoEconomicoFinanceiroModificacaoCarteira);
        }

        /// <summary>
        /// Propriedade para verificar se entidades sofreram alteração
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        /// <summary>
        /// Retorna a entidade preenchida
        /// </summary>
        public Torvazo.Formularios.Entidades.ModificacaoCarteiraCreditoVinculado RetornarEntidadePreenchida()
        {
            return _modificacaoCarteiraCreditoVinculado;
        }

        #region Métodos para reaproveitar dados da Modificação Carteira Crédito Vinculado
        /// <summary>
        /// Reaproveita os dados da Modificação Carteira Crédito Vinculado quando o item é alterado e gerado nova versão do elemento.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliarioNovo">O novo VMO em caso de nova versão</param>
        /// <param name="numeroIdentificacaoValorMobiliarioAntigo">O numero atual da versão do elemento pai</param>
        /// <param name="novaVersao">Indica se está gerando nova versão</param>
        /// <param name="numeroSequencialDocumento">O documento pai</param>
        public void ReaproveitarModificacaoCarteiraCreditoVinculado(int numeroIdentificacaoValorMobiliarioNovo, int numeroIdentificacaoValorMobiliarioAntigo, bool novaVersao, long numeroSequencialDocumento)
        {
            
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _documento.CodigoTipoDocumento = (int)TipoDocumento.Formulario_FSE;

            _numeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;
            _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;

            // If the list comes back null nothing is saved, and the document is not marked as
            // pending validation.
            _listaModificacaoCarteiraCreditoVinculado = Listar(numeroIdentificacaoValorMobiliarioAntigo);

            if (_listaModificacaoCarteiraCreditoVinculado != null)
            {
                foreach (ModificacaoCarteiraCreditoVinculado item in _listaModificacaoCarteiraCreditoVinculado)
                {
                    item.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;
                }

                // Each row is looked up under the new security with its old modification number,
                // and inserted or updated according to what that lookup finds.
                Salvar(true);
            }
        }
        #endregion
    }
}
