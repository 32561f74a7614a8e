using System;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Utilidades;
using System.Windows.Forms;
using System.Transactions;
using System.IO;
using System.Configuration;

namespace Torvazo.Formularios.Negocios
{
    [Serializable()]
    public class ValidacaoSECNegocios : NegociosBase
    {
        #region - Declaração de Variáveis -
        private const string ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML = "ValidacaoSec.xml";
        private List<Validacao> _validacoes = null;
        /// <summary>
        /// This flag is static, so every instance shares it. Constructing with false, or any check
        /// that disables it, turns validation off for all instances until something sets it to true
        /// again.
        /// </summary>
        private static bool _validacaoAtiva = true;
        ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
        #endregion

        #region - Construtores -
        /// <summary>
        /// Construtor da classe ValidacaoSECNegocios que define se a validação está ativa
        /// </summary>
        /// <param name="ativa">Indica se a validação está ativa</param>
        public ValidacaoSECNegocios(bool ativa)
        {
            // Assigning here changes the shared static flag, not only this instance's view.
            _validacaoAtiva = ativa;
        }

        /// <summary>
        /// Construtor Padrão da classe ValidacaoSECNegocios
        /// </summary>
        public ValidacaoSECNegocios()
        {

        }

        /// <summary>
        /// Construtor da classe ValidacaoSECNegocios
        /// </summary>
        public ValidacaoSECNegocios(long numeroSequencialDocumento)
        {
            // The tree is loaded eagerly so that ExportarXml has something to write. When
            // validation is off, _validacoes is an empty list rather than null.
            _validacoes = Listar(numeroSequencialDocumento);
        }
        #endregion

        #region - Métodos -

        #region - Métodos Públicos -

        /// <summary>
        /// Atualiza o campo de informação válida no banco de dados
        /// </summary>
        /// <param name="validacao">Informações da validação</param>
        /// <param name="valido">Se for válido "true", caso inválido "false"</param>
        public void AtualizarArquivoValido(Validacao validacao, bool valido)
        {
            validacao.IndicadorArquivoValido = valido;

            using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
            {
                validacaoDados.AtualizarArquivoValido(validacao);
            }
        }

        /// <summary>
        /// Atualiza a descrição do grupo quadro campo na base de dados
        /// </summary>
        /// <param name="validacao">Informações da validação</param>
        public void AtualizarDescricaoGrupoQuadroCampo(Validacao validacao)
        {
            using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
            {
                validacaoDados.AtualizarDescricaoGrupoQuadroCampo(validacao);
            }
        }

        /// <summary>
        /// Salva os indicadores de erros para a classe
        /// </summary>
        /// <param name="validadores">Lista de erros a ser salvos na classe e no banco de dados</param>
        /// <param name="numeroSequencialDocumento">Documento relacionado a lista de erros</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento da lista de erros</param>
        /// <param name="nomeControleRelacionado">Controle de quadro relacionado a lista de erros</param>
        public void SalvarValidadores(IList<Validador> validadores,
            long numeroSequencialDocumento,
            int codigoTipoDocumento,
            string nomeControleRelacionado,
            string tagPagina,
            int numeroIdentificacaoValorMobiliario,
            int numeroIdentificacaoEmissao,
            int numeroIdentificacaoSerie
            )
        {
            List<Validacao> lstValidacao = new List<Validacao>();

            Validacao validacaoCadastrada = this.Selecionar(numeroSequencialDocumento,
                codigoTipoDocumento,
                0,
                0,
                nomeControleRelacionado,
                tagPagina,
                numeroIdentificacaoValorMobiliario,
                numeroIdentificacaoEmissao,
                numeroIdentificacaoSerie);

            DocumentoNegocios docNegocio = new DocumentoNegocios();
            Documento doc = docNegocio.Selecionar(numeroSequencialDocumento);
            this.ListarResources(doc.CodigoTipoDocumento, doc.VersaoLiteral.NumeroVersaoLiteral, doc.NumeroVersaoGrupoQuadroCampo);

            // The resources are loaded before this guard, so RetornarResource and LiteralTraduzida
            // below can resolve tags. If no root row is registered for this control, nothing is
            // saved and no error is raised.
            if (validacaoCadastrada == null) return;
            // The old error subtree is deleted from the database before the new one is built.
            // Without this, each save would pile up duplicate children under the same root.
            this.ExcluirFilhos(validacaoCadastrada.Filhos);
            validacaoCadastrada.Filhos = new List<Validacao>();

            if (validadores.Count == 0)
            {
                // An empty validator list marks the file valid. Any validator at all marks it
                // invalid.
                this.AtualizarArquivoValido(validacaoCadastrada, true);
            }
            else
            {
                this.AtualizarArquivoValido(validacaoCadastrada, false);
            }

            //Grupo Quadro Campo
            foreach (Validador validador in validadores)
            {
                Validacao validacaoPai = new Validacao();
                validacaoPai.TagPagina = validador.TagCampo;

                // Tags 6_1_1_10 and 6_1_1_11 are shown under the title of 6_1_1_9. For example,
                // the result is "<title of 6_1_1_9> - <title of 6_1_1_10>".
                if (validador.TagCampo == "6_1_1_10" ||
                    validador.TagCampo == "6_1_1_11")
                {
                    validacaoPai.DescricacaoGrupoQuadroCampo = this.RetornarResource("6_1_1_9").TituloLiteral.DescricaoLiteral +
                                                               " - " +
                                                               this.RetornarResource(validador.TagCampo).TituloLiteral.DescricaoLiteral;
                }
                else
                {
                    validacaoPai.DescricacaoGrupoQuadroCampo =
                    this.RetornarResource(validador.TagCampo).TituloLiteral.DescricaoLiteral;
                }

                validacaoPai.TipoErro = validador.TipoExcecao.ToString();
                validacaoPai.NumeroSequencialDocumento = numeroSequencialDocumento;
                validacaoPai.NumeroIdentificacaoValorMobiliario = validacaoCadastrada.NumeroIdentificacaoValorMobiliario;
                validacaoPai.NumeroIdentificacaoSerie = validacaoCadastrada.NumeroIdentificacaoSerie;
                validacaoPai.NumeroIdentificacaoEmissao = validacaoCadastrada.NumeroIdentificacaoEmissao;

                Validacao validacaoFilho = new Validacao();
                validacaoFilho.TagPagina = validador.TagCampo + "_" + validador.MensagemExcecao;

                //Trata Quadro Subcampo

                if (validador.ListaIdentificacoesRegistrosErro != null && validador.ListaIdentificacoesRegistrosErro.Count > 0)
                {
                    // Each record identifier is appended to the parent description, the parent tag
                    // and the child tag. For example, identifiers "A" and "B" on tag "T" give the
                    // parent tag "T - A - B".
                    foreach (IdentificacaoRegistroErro id in validador.ListaIdentificacoesRegistrosErro)
                    {
                        validacaoPai.DescricacaoGrupoQuadroCampo = validacaoPai.DescricacaoGrupoQuadroCampo +
                                                                    " - " + id.Valor;
                        validacaoPai.TagPagina = validacaoPai.TagPagina + " - " + id.Valor;

                        validacaoFilho.TagPagina = validacaoFilho.TagPagina + " - " + id.Valor;
                    }
                }

                validacaoFilho.DescricaoErro = this.LiteralTraduzida(validador.MensagemExcecao).DescricaoLiteral;
                validacaoFilho.TipoErro = validador.TipoExcecao.ToString();
                validacaoFilho.NumeroSequencialDocumento = numeroSequencialDocumento;
                validacaoFilho.NumeroIdentificacaoValorMobiliario = validacaoCadastrada.NumeroIdentificacaoValorMobiliario;
                validacaoFilho.NumeroIdentificacaoSerie = validacaoCadastrada.NumeroIdentificacaoSerie;
                validacaoFilho.NumeroIdentificacaoEmissao = validacaoCadastrada.NumeroIdentificacaoEmissao;

                validacaoPai.Filhos.Add(validacaoFilho);

                // Each validator produces one parent with exactly one child. Two validators on the
                // same tag therefore produce two separate parents.
                validacaoCadastrada.Filhos.Add(validacaoPai);
            }

            lstValidacao.Add(validacaoCadastrada);
            // The root already exists, so Salvar takes the update branch for it. The new parents
            // and children have identifier 0 and are inserted with their parent identifier filled
            // in.
            this.Salvar(lstValidacao);
        }

        #region "ExportarXml / ImportarXml"
        /// <summary>
        /// Exporta um documento no formato Xml
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The file name is always appended to the given folder, so callers pass a directory,
            // not a file path. Nothing is written when no tree was loaded.
            caminhoArquivo = @caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_validacoes != null)
            {
                Serializador.SerializarXml<List<Validacao>>(_validacoes, @caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa um documento
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <param name="parametros">Outros parâmetros necessários</param>
        /// <returns>Validador caso exista erros na importação</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A missing file raises the same "empty object" exception as a file that deserializes
            // to null.
            if (File.Exists(@caminhoArquivo + "\\" + NOME_ARQUIVO_XML))
            {
                caminhoArquivo = @caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            }
            else
            {
                throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
            }
            // The first parameter must be the target document number. It is parsed as int, so
            // numbers beyond the int range fail even though documents are long elsewhere.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            List<Validacao> _lstValidacao = null;

            try
            {
                if (File.Exists(caminhoArquivo))
                {
                    _lstValidacao = Serializador.DeserializarXml<List<Validacao>>(caminhoArquivo);

                    if (_lstValidacao != null)
                    {
                        _validacoes = _lstValidacao;
                        foreach (Validacao validacao in _validacoes)
                        {
                            // Every node, children included, is re-stamped with the target document.
                            validacao.NumeroSequencialDocumento = numeroSequencialDocumento;
                            AtribuirDocumento(validacao.Filhos, numeroSequencialDocumento);
                        }

                        this.Salvar(_validacoes);
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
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

        /// <summary>
        /// Salva a lista de Validacoes passadas por parâmetros
        /// </summary>
        /// <param name="validacoes">Validacoes a serem salvas</param>
        public void Salvar(List<Validacao> validacoes)
        {
            Salvar(validacoes, false, false);
        }

        /// <summary>
        /// Salva a lista de Validacoes passadas por parâmetros. Caso a execução seja devido ao processo de reaproveitamento
        /// o nextVersao deve ser informado como true. Caso não seja reaproveitamento, o reaproveitamento e nextVersão devem 
        /// ser informados como false para o funcionamento correto da rotina de alteração da tabela VALIDACAO_SEC
        /// </summary>
        /// <param name="validacoes">Validacoes a serem salvas</param>
        /// <param name="reaproveitamento">Indica se a operação vem do reaproveitamento</param>
        /// <param name="novaVersao">Utiliza gerar nova versão ou só novo formulário</param>
        public void Salvar(List<Validacao> validacoes, bool reaproveitamento, bool novaVersao)
        {
            try
            {
                using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    foreach (Validacao validacao in validacoes)
                    {
                        // This empty instance is overwritten straight away by the lookup. A null
                        // result means no matching row exists.
                        Validacao validacaoCadastrada = new Validacao();

                        validacaoCadastrada = validacaoDados.Selecionar(
                            validacao.NumeroSequencialDocumento,
                            validacao.CodigoTipoDocumento,
                            validacao.NumerIdentificacaoVerificador,
                            validacao.CodigoGrupoQuadroCampo,
                            validacao.NomeControleRelacionado,
                            validacao.TagPagina,
                            validacao.NumeroIdentificacaoValorMobiliario,
                            validacao.NumeroIdentificacaoEmissao,
                            validacao.NumeroIdentificacaoSerie);

                        //Verifica se já existe registro
                        if (validacaoCadastrada == null)
                        {
                            // During reuse, a missing row is inserted only when a new version is
                            // being generated. For a new form it is skipped.
                            if (reaproveitamento)
                            {
                                if (!novaVersao)
                                    continue;

                                //Caso o Controle não esteja relacionado a nenhum valor mobiliário, legavelmente nenhuma emissão ou série,
                                //então ok
                                if (validacao.NumeroIdentificacaoValorMobiliario > 0)
                                {
                                    ValorMobiliarioSecuritizadoraNegocios vmNegocios = new ValorMobiliarioSecuritizadoraNegocios();
                                    ValorMobiliarioSecuritizadora vmEncontrado = vmNegocios.Selecionar
                                        (validacao.NumeroSequencialDocumento, validacao.NumeroIdentificacaoValorMobiliario);
                                    //Verificar se o valor mobiliário ainda existe no reaproveitado
                                    if (vmEncontrado == null)
                                        continue;
                                    //Caso o Controle esteja relacionado a alguma emissão, verificar se a emissão foi encontrada no VM
                                    if (validacao.NumeroIdentificacaoEmissao > 0)
                                    {
                                        bool achouEmissao = false;
                                        foreach (EmissaoValorMobiliario ev in vmEncontrado.EmissoesValorMobiliario)
                                        {
                                            if (ev.NumeroIdentificacaoEmissao == validacao.NumeroIdentificacaoEmissao)
                                            {
                                                if (validacao.NumeroIdentificacaoSerie > 0)
                                                {
                                                    foreach (SerieEmissaoValorMobiliario se in ev.SeriesEmissaoValorMobiliario)
                                                    {
                                                        if (validacao.NumeroIdentificacaoSerie == se.NumeroIdentificacaoSerie)
                                                        {
                                                            achouEmissao = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else //se não acho a série no caso de série zerada, achei o vinculo, pois a emissao existe
                                                {
                                                    achouEmissao = true;
                                                }

                                                // The loop stops at the first emission with a
                                                // matching identifier, whether or not its series
                                                // matched.
                                                break;
                                            }
                                        }

                                        if (!achouEmissao)
                                            continue;
                                    }
                                }
                            }
                            // The generated identifier is written back onto the node. The children
                            // loop below depends on it to set their parent identifier.
                            validacao.NumerIdentificacaoVerificador = validacaoDados.Salvar(validacao);
                        }
                        else
                        {
                            //não salvar pois é reaprovaveitamento e é sobre os erros da validacaoCadastradas
                            if (reaproveitamento && !novaVersao && validacao.CodigoGrupoQuadroCampo != 22)
                            {
                                foreach (Validacao validacaoFilho in validacao.Filhos)
                                {
                                    validacaoFilho.NumerIdentificacaoVerificadorRelacionado = validacao.NumerIdentificacaoVerificador;
                                }

                                this.Salvar(validacao.Filhos, reaproveitamento, novaVersao);
                                continue;
                            }
                            else
                            {
                                // The stored identifier is adopted so that the children are linked
                                // to the existing row and not inserted as orphans.
                                validacao.NumerIdentificacaoVerificador = validacaoCadastrada.NumerIdentificacaoVerificador;

                                if (validacao.IndicadorArquivoValido != validacaoCadastrada.IndicadorArquivoValido)
                                {
                                    // A change of validity drops the stored children. The loop
                                    // below then saves the incoming children in their place.
                                    this.ExcluirFilhos(Listar(validacaoCadastrada.NumeroSequencialDocumento, validacaoCadastrada.NumerIdentificacaoVerificador));

                                    if (reaproveitamento)
                                    {
                                        this.AtualizarArquivoValido(validacaoCadastrada, validacao.IndicadorArquivoValido);
                                    }
                                    else
                                    {
                                        // Outside reuse, the stored validity is written back
                                        // unchanged. The incoming flag only takes effect during
                                        // reuse.
                                        this.AtualizarArquivoValido(validacaoCadastrada, validacaoCadastrada.IndicadorArquivoValido);
                                    }
                                }

                                if (validacao.DescricacaoGrupoQuadroCampo != validacaoCadastrada.DescricacaoGrupoQuadroCampo)
                                {
                                    AtualizarDescricaoGrupoQuadroCampo(validacao);
                                }

                            }
                        }

                        // The quarter/fiscal-year period is looked up for every node at every
                        // level. It is used only to fill in date placeholders in child
                        // descriptions.
                        PeriodoSecuritizadora periodo =
                            new PeriodoSecuritizadoraNegocios().Selecionar(validacao.NumeroSequencialDocumento, ((int)PeriodosFSE.TrimestreExercicio).GetHashCode());

                        foreach (Validacao filho in validacao.Filhos)
                        {
                            filho.NumerIdentificacaoVerificadorRelacionado = validacao.NumerIdentificacaoVerificador;

                            // Placeholders stay in the description when the document has no such
                            // period.
                            if (filho.DescricacaoGrupoQuadroCampo.Contains("TRIMESTRE_"))
                            {
                                if (periodo != null)
                                {
                                    filho.DescricacaoGrupoQuadroCampo = filho.DescricacaoGrupoQuadroCampo.Replace("%TRIMESTRE_INICIO%", Funcoes.FormatarDataDDMMAAAA(periodo.DataInicio)).Replace("%TRIMESTRE_FIM%", Funcoes.FormatarDataDDMMAAAA(periodo.DataTermino));
                                }
                            }
                        }

                        // Children are saved after their parent identifier is set. Changing this
                        // order would insert children with a stale or zero parent identifier.
                        Salvar(validacao.Filhos, reaproveitamento, novaVersao);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Excluí uma Validação
        /// </summary>
        /// <param name="validacao">Validação a ser excluída</param>
        public void Excluir(Validacao validacao)
        {
            try
            {
                using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    validacaoDados.Excluir(validacao);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Excluí as validações passadas por parâmetro
        /// </summary>
        /// <param name="lista">Lista de validacoes</param>
        public void ExcluirFilhos(List<Validacao> lista)
        {
            // The delete runs depth-first, so children are removed before their parent row.
            foreach (Validacao validacao in lista)
            {
                ExcluirFilhos(validacao.Filhos);
                Excluir(validacao);
            }
        }

        /// <summary>
        /// Excluí as validações vinculado ao valor mobiliário, caso não tenha será carregado somente o primeiro nível
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        private void Excluir(long numeroSequencialDocumento)
        {
            Excluir(numeroSequencialDocumento, 0, 0);
        }

        /// <summary>
        /// Excluí as validações vinculado ao valor mobiliário
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário</param>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario)
        {
            Excluir(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario, 0);
        }

        /// <summary>
        /// Excluí as validações vinculado a emissão
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário</param>
        /// <param name="numeroIdentificacaoEmissao">Número de identificação da emissão</param>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao)
        {
            Excluir(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario, numeroIdentificacaoEmissao, 0);
        }

        /// <summary>
        /// Excluí as validações vinculado a série
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário</param>
        /// <param name="numeroIdentificacaoEmissao">Número de identificação da emissão</param>
        /// <param name="numeroIdentificacaoSerie">Número de identificação da série</param>
        public void Excluir(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            try
            {
                using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    validacaoDados.Excluir(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario, numeroIdentificacaoEmissao, numeroIdentificacaoSerie);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Selecionar a classe Validacao
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento</param>
        /// <param name="numerIdentificacaoVerificador">Número de identificação do verificador</param>
        /// <param name="codigoGrupoQuadroCampo">Código do grupo quadro campo</param>
        /// <param name="nomeControleRelacionado">Nome do controle relacionado</param>
        /// <param name="tagPagina">Tag página</param>
        /// <param name="numeroIdentificacaoValorMobiliario">Número de identificação do valor mobiliário vinculado</param>
        /// <param name="numeroIdentificacaoEmissao">Número de identificação da emissão vinculada</param>
        /// <param name="numeroIdentificacaoSerie">Número de identificação da série vinculada</param>
        /// <returns>Validação</returns>
        public Validacao Selecionar(long numeroSequencialDocumento, int codigoTipoDocumento, int numerIdentificacaoVerificador, int codigoGrupoQuadroCampo, string nomeControleRelacionado, string tagPagina, int numeroIdentificacaoValorMobiliario, int numeroIdentificacaoEmissao, int numeroIdentificacaoSerie)
        {
            try
            {
                using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    Validacao validacao = validacaoDados.Selecionar(numeroSequencialDocumento, codigoTipoDocumento, numerIdentificacaoVerificador, codigoGrupoQuadroCampo, nomeControleRelacionado, tagPagina, numeroIdentificacaoValorMobiliario, numeroIdentificacaoEmissao, numeroIdentificacaoSerie);
                    if (validacao != null)
                    {
                        // The children come from Listar, which returns an empty list when
                        // validation is off. In that case the returned node has no children even
                        // though rows may exist.
                        validacao.Filhos.AddRange(Listar(numeroSequencialDocumento, validacao.NumerIdentificacaoVerificador));
                    }

                    return validacao;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona os filhos vinculados ao pai de número de identificação do verificador
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequêncial do documento</param>
        /// <param name="numeroIdentificacaoVerificadorRelacionado">Número de identificação do verificador relacionado</param>
        /// <returns>Lista de validacoes referente ao documento e número de identificação verificador</returns>
        public List<Validacao> Listar(long numeroSequencialDocumento, int numeroIdentificacaoVerificadorRelacionado)
        {
            List<Validacao> lst = null;
            if (!StatusValidacao())
            {
                return new List<Validacao>();
            }
            try
            {
                using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
                {
                    // Only the root-level call, where the parent identifier is 0, purges the
                    // document's inconsistent rows. Recursive calls for children skip it, so the
                    // purge runs once per full listing.
                    if (numeroIdentificacaoVerificadorRelacionado == 0)
                    {
                        validacaoDados.ExcluirInformacoesErradas(numeroSequencialDocumento);
                    }

                    lst = validacaoDados.Listar(numeroSequencialDocumento, numeroIdentificacaoVerificadorRelacionado);
                    if (lst == null)
                    {
                        lst = new List<Validacao>();
                    }
                    foreach (Validacao validacao in lst)
                    {
                        // Children are loaded recursively one query per node. Deep or wide trees
                        // therefore cost one database round trip for each validation.
                        validacao.Filhos.AddRange(Listar(numeroSequencialDocumento, validacao.NumerIdentificacaoVerificador));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return lst;
        }

        /// <summary>
        /// Verifica se a rotina está ativa
        /// </summary>
        /// <returns></returns>
        public bool StatusValidacao()
        {
            // The AppSettings key must exist. If it is missing, ToString on null throws
            // NullReferenceException. Any value other than "1" disables the feature process-wide,
            // and later calls keep it disabled even if the setting changes, because
            // _validacaoAtiva is never set back to true here.
            if (ConfigurationManager.AppSettings["NovaRotinaValidacaoSec"].ToString() != "1")
            {
                _validacaoAtiva = false;
                return false;
            }
            else
            {
                return (_validacaoAtiva) ? true : false;
            }
        }

        /// <summary>
        /// Realiza a revalidação do pagamento existe no banco de dados
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencíal do documento</param>
        /// <param name="codigoTipoDocumento">Código tipo do documento</param>
        /// <param name="validadores">Lista de validadores para carregar na classe validação</param>
        /// <returns></returns>
        public void Revalidar(long numeroSequencialDocumento, int codigoTipoDocumento, List<Validacao> validadores)
        {
            try
            {
                // This is the same two-pass build as the blank save. Afterwards every security on
                // the document re-runs the validation of each of its screens, so the tree gets its
                // error children again.
                Salvar(CarregarValidacao(CarregarValidacao(validadores, numeroSequencialDocumento, codigoTipoDocumento), null, null));
                ValorMobiliarioSecuritizadoraNegocios valorNegocios = new ValorMobiliarioSecuritizadoraNegocios(numeroSequencialDocumento);

                List<ValorMobiliarioSecuritizadora> valores = valorNegocios.Listar(numeroSequencialDocumento);

                ///Varre os valores mobiliários que estão carregados no banco de dados
                for (int p = 0; p < valores.Count; p++)
                {
                    ValorMobiliarioSecuritizadora valorSelecionado = valores[p];

                    DadosOperacaoSecuritizadoraNegocios doNegocio = new DadosOperacaoSecuritizadoraNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario);
                    doNegocio.SalvarValidacao();

                    for (int i = 0; i < valorSelecionado.EmissoesValorMobiliario.Count; i++)
                    {
                        EmissaoValorMobiliario emissao = valorSelecionado.EmissoesValorMobiliario[i];

                        for (int j = 0; j < emissao.SeriesEmissaoValorMobiliario.Count; j++)
                        {
                            SerieEmissaoValorMobiliario serie = emissao.SeriesEmissaoValorMobiliario[j];

                            CaracteristicasValorMobiliarioNegocios caractNegocios = new CaracteristicasValorMobiliarioNegocios(numeroSequencialDocumento, serie.NumeroIdentificacaoSerie);
                            caractNegocios.SalvarValidacao();
                        }
                    }

                    InfoFinaDfinSecAuxiliarNegocios info = new InfoFinaDfinSecAuxiliarNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario, 2, 3, 0, false);
                    info.SalvarValidacao();
                    info = null;

                    info = new InfoFinaDfinSecAuxiliarNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario, 3, 3, 0, false);
                    info.SalvarValidacao();
                    info = null;

                    info = new InfoFinaDfinSecAuxiliarNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario, 10, 3, 0, false);
                    info.SalvarValidacao();
                    info = null;

                    info = new InfoFinaDfinSecAuxiliarNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario, 11, 3, 0, false);
                    info.SalvarValidacao();
                    info = null;

                    ModificacaoCarteiraCreditoVinculadoNegocios carteiraNegocio = new ModificacaoCarteiraCreditoVinculadoNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario);
                    carteiraNegocio.SalvarValidacao();

                    EventosGeramAmortizacaoNegocios eventoGeramAmortizacaoAntecipadaNegocios = new EventosGeramAmortizacaoNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario, 1, 87);
                    eventoGeramAmortizacaoAntecipadaNegocios.SalvarValidacao();

                    TextoAnexoValorMobiliarioNegocios textoAnexoNegocios = new TextoAnexoValorMobiliarioNegocios(numeroSequencialDocumento, valorSelecionado.NumeroIdentificacaoValorMobiliario, 1, 69, 86, 0, "");
                    textoAnexoNegocios.SalvarValidacao(1, 69, 86, 0);

                    //Limpeza de memoria por conta do problema de estouro de memoria..
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
            catch
            {
                //Passa uma excessao para ocntrolador poder tratar no excluir e não no salvar
                this.Excluir(numeroSequencialDocumento);
                throw new Exception("Erro na Revalidação");
            }

        }

        public bool VerificarDisponibilidadeNovaRotinaValidacao
            (long numeroSequencialDocumento, int codigoTipoDocumento, List<Validacao> validadores)
        {
            if (!StatusValidacao())
            {
                return false;
            }
            //Precisa ser feito antes do número registros devido ao bug ainda não investigado da validação de serie existente
            //que havia em algumas arvores na hora do salvar, e que acabou validando numeros errados de identificadores
            using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
            {
                // This global cleanup has to run before the count below. Otherwise stale
                // identifier rows would be counted as valid registrations.
                validacaoDados.ExcluirInformacoesErradas();

                if (validacaoDados.QuantidadeInformacoesErradas(numeroSequencialDocumento) > 0)
                {
                    // The document's tree is dropped and rebuilt from the blank validators. If
                    // inconsistent rows still remain after that, the feature is switched off for
                    // the whole process, because _validacaoAtiva is static.
                    Excluir(numeroSequencialDocumento);
                    Revalidar(numeroSequencialDocumento, codigoTipoDocumento, validadores);

                    //Caso tenha revalidado e erros errados continuem, desativa
                    if (validacaoDados.QuantidadeInformacoesErradas(numeroSequencialDocumento) > 0)
                    {
                        _validacaoAtiva = false;
                        return false;
                    }
                }
            }

            if (RetornarQuantidadeRegistros(numeroSequencialDocumento) > 0)
            {
                return true;
            }
            else
            {
                // A document with no stored validation rows also switches the feature off for
                // every instance, since _validacaoAtiva is static.
                _validacaoAtiva = false;
                return false;
            }
        }

        /// <summary>
        /// Salva as validações em branco
        /// </summary>
        /// <param name="validadores">Validadores a serem salvos</param>
        /// <param name="numeroSequencialDocumento">Número sequencíal do documento</param>
        /// <param name="codigoTipoDocumento">Código tipo do documento</param>
        public void Salvar(List<Validacao> validadores, long numeroSequencialDocumento, int codigoTipoDocumento)
        {
            //Caso a validação esteja off ignora certas opçoes..
            if (!StatusValidacao())
            {
                return;
            }
            // Both passes are needed. The first stamps the document number and type on every node
            // and fills in TagPagina and TipoErro. The second rebuilds the tree into fresh unsaved
            // nodes, with identifier 0, so that Salvar inserts them. Reversing the order would
            // copy nodes before they carry the document number.
            Salvar(CarregarValidacao(CarregarValidacao(validadores, numeroSequencialDocumento, codigoTipoDocumento), null, null));

        }


        #endregion

        #region - Métodos Privados -

        /// <summary>
        /// Atribui o número sequencial do documento a todas as validações da árvore
        /// </summary>
        private void AtribuirDocumento(List<Validacao> validacoes, long numeroSequencialDocumento)
        {
            foreach (Validacao validacao in validacoes)
            {
                validacao.NumeroSequencialDocumento = numeroSequencialDocumento;
                AtribuirDocumento(validacao.Filhos, numeroSequencialDocumento);
            }
        }

        #region **Métodos que tiram a validação do carregamento de uma arvore de grupo quadro campo

        /// <summary>
        /// Transfere os apontadores de validadores para os validacoes
        /// </summary>
        /// <param name="validadores">Lista de validadores a ser transformado</param>
        /// <param name="numeroSequencialDocumento">Número sequencíal do documento</param>
        /// <param name="codigoTipoDocumento">Código tipo do documento</param>
        /// <returns></returns>
        private List<Validacao> CarregarValidacao(List<Validacao> validadores, long numeroSequencialDocumento, int codigoTipoDocumento)
        {
            //Caso a validação esteja off ignora certas opçoes..
            if (!StatusValidacao())
            {
                return new List<Validacao>();
            }

            foreach (Validacao valid in validadores)
            {
                valid.NumeroSequencialDocumento = numeroSequencialDocumento;
                valid.CodigoTipoDocumento = codigoTipoDocumento;

                // Only nodes with a control name and no tag get a tag and an error type. Nodes
                // that already have a tag keep their stored TipoErro.
                if (!string.IsNullOrEmpty(valid.NomeControleRelacionado) && string.IsNullOrEmpty(valid.TagPagina))
                {
                    if (valid.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|11|0")
                        valid.TagPagina = "6_1_4_1_";
                    else if (valid.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|10|0")
                        valid.TagPagina = "6_1_3_3_";
                    else if (valid.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|3|0")
                        valid.TagPagina = "6_1_3_2_";
                    else if (valid.NomeControleRelacionado == "FormularioDemonstracaoFinanceiraSEC|3|2|0")
                        valid.TagPagina = "6_1_3_1_";
                    else if (valid.NomeControleRelacionado == "FormularioTextoAnexoValorMobiliario")
                        valid.TagPagina = "6_1_4_3_";
                    else if (valid.NomeControleRelacionado == "FormularioCadastroCaracteristicaValorMobiliario")
                        valid.TagPagina = "6_1_2_";
                    else
                        valid.TagPagina = this.arvoreNegocios.SelecionarDadosGrupoQuadro(numeroSequencialDocumento, codigoTipoDocumento, valid.NomeControleRelacionado);

                    if (!string.IsNullOrEmpty(valid.TagPagina))
                    {
                        // The last character of the tag is dropped to form the group-field key.
                        // For example, "6_1_3_2_" becomes "6_1_3_2". A tag returned by the tree
                        // lookup therefore must end with a separator as well.
                        GrupoQuadroCampoNegocios grupoQuadro = new GrupoQuadroCampoNegocios(valid.TagPagina.Substring(0, valid.TagPagina.Length - 1), numeroSequencialDocumento);
                        valid.TipoErro = grupoQuadro.RetornaExcecao(valid.TagPagina, TipoVerificacaoErro.ErroValidacao).ToString();
                    }

                }
                // The same document stamping and tag filling is applied recursively to every
                // child.
                valid.Filhos = this.CarregarValidacao(valid.Filhos, numeroSequencialDocumento, codigoTipoDocumento);
            }
            return validadores;
        }

        /// <summary>
        /// Atualiza as Entidaddes Validacao transformando as mesmas em um fake das validacoes para poder serem salvas
        /// </summary>
        /// <param name="validacoes">Validacoes a serem substituidas</param>
        /// <param name="valorMobiliario">Valor Mobiliário relacionado a validacao caso exista</param>
        /// <returns></returns>
        private List<Validacao> CarregarValidacao
            (List<Validacao> validacoes, ValorMobiliarioSecuritizadora valorMobiliario, PeriodoSecuritizadora periodoTrimestreExercicio)
        {

            List<Validacao> _validacoes = new List<Validacao>();

            //Caso a validação esteja off ignora certas opçoes..
            if (!StatusValidacao())
            {
                return _validacoes;
            }

            if (validacoes == null)
            {
                return _validacoes;
            }
            for (int i = 0; i < validacoes.Count; i++)
            {
                // The security, emission and series identifiers are reset to 0 in the copy. They
                // are then set only by the branches below, according to the security being
                // expanded.
                Validacao valid = new Validacao(
                    validacoes[i].NumerIdentificacaoVerificador,
                    validacoes[i].NumerIdentificacaoVerificadorRelacionado,
                    validacoes[i].NumeroSequencialDocumento,
                    validacoes[i].CodigoTipoDocumento,
                    validacoes[i].CodigoGrupoQuadroCampo,
                    validacoes[i].NomeControleRelacionado,
                    validacoes[i].TagPagina,
                    0,
                    0,
                    0,
                    validacoes[i].TipoErro,
                    validacoes[i].DescricacaoGrupoQuadroCampo,
                    validacoes[i].DescricaoErro,
                    validacoes[i].IndicadorArquivoValido,
                    validacoes[i].Filhos);

                //Caso seja a submissão do Vm
                if (valid.DescricacaoGrupoQuadroCampo == "EMISSOES" && valorMobiliario != null)
                {
                    foreach (EmissaoValorMobiliario emissao in valorMobiliario.EmissoesValorMobiliario)
                    {
                        foreach (SerieEmissaoValorMobiliario serie in emissao.SeriesEmissaoValorMobiliario)
                        {
                            _validacoes.Add(
                                new Validacao(
                                    0, 0, valid.NumeroSequencialDocumento, valid.CodigoTipoDocumento, valid.CodigoGrupoQuadroCampo, valid.NomeControleRelacionado,
                                    valid.TagPagina, valorMobiliario.NumeroIdentificacaoValorMobiliario, emissao.NumeroIdentificacaoEmissao,
                                    serie.NumeroIdentificacaoSerie, valid.TipoErro,
                                    this.LiteralTraduzida("EMISSAO").DescricaoCompletaLiteral + ": " + emissao.NomeEmissao + " - " +
                                    this.LiteralTraduzida("SERIE").DescricaoCompletaLiteral + ": " + serie.NomeSerie,
                                    "", false,
                                    //Não carrego os resources pois no momento que é chamado NÃO EXISTE RESOURCES CARREGADOS
                                    new List<Validacao>()
                                ));
                        }
                    }
                }
                else if (valid.DescricacaoGrupoQuadroCampo == "Características Gerais")
                {
                    ValorMobiliarioSecuritizadoraNegocios valorNegocios = new ValorMobiliarioSecuritizadoraNegocios();
                    PeriodoSecuritizadoraNegocios syncNegocios = new PeriodoSecuritizadoraNegocios();

                    // This look-up replaces any period passed in, so everything below
                    // "Características Gerais" uses the document's own quarter/fiscal-year period.
                    periodoTrimestreExercicio = syncNegocios.Selecionar(valid.NumeroSequencialDocumento, ((int)PeriodosFSE.TrimestreExercicio).GetHashCode());

                    List<ValorMobiliarioSecuritizadora> valoresMobiliariosSecuritizadora = new List<ValorMobiliarioSecuritizadora>();

                    valoresMobiliariosSecuritizadora = valorNegocios.Listar(valid.NumeroSequencialDocumento, false, 0);

                    List<Validacao> _validacoesFilhos = new List<Validacao>();

                    // "Características Gerais" is replaced by one node per security in the
                    // document. Each copy gets its own expanded children, so with no securities
                    // the node disappears.
                    foreach (ValorMobiliarioSecuritizadora valor in valoresMobiliariosSecuritizadora)
                    {
                        _validacoes.Add(
                               new Validacao(
                                   0, 0, valid.NumeroSequencialDocumento, valid.CodigoTipoDocumento, valid.CodigoGrupoQuadroCampo, valid.NomeControleRelacionado,
                                   valid.TagPagina, valor.NumeroIdentificacaoValorMobiliario, 0,
                                   0, valid.TipoErro,
                                   valorNegocios.RetornarDescricaoValorMobiliarioSecuritizadora(valor.CodigoTipoValorMobiliario, true) + " - " +
                                   valorNegocios.MontarTextoSerieEmissao(valor),
                                   "", false,
                                   //Não carrego os resources pois no momento que é chamado NÃO EXISTE RESOURCES CARREGADOS
                                   //A validacaoPai é ela mesma nesse caso portanto tem que passar o valor mobiliário, colocando
                                   //assim a validacao correta.
                                   CarregarValidacao(valid.Filhos, valor, periodoTrimestreExercicio)
                               ));
                    }
                }
                else
                {
                    //Caso seja trimestre exercicio..
                    if (valid.DescricacaoGrupoQuadroCampo.IndexOf("%TRIMESTRE") >= 0)
                    {
                        if (periodoTrimestreExercicio != null)
                        {
                            valid.DescricacaoGrupoQuadroCampo = valid.DescricacaoGrupoQuadroCampo.Replace("%TRIMESTRE_INICIO%", Funcoes.FormatarDataDDMMAAAA(periodoTrimestreExercicio.DataInicio)).Replace("%TRIMESTRE_FIM%", Funcoes.FormatarDataDDMMAAAA(periodoTrimestreExercicio.DataTermino));
                        }
                    }

                    // Nodes below a security inherit its identifier. The emission and series were
                    // reset to 0 above, so they stay 0 on this path.
                    if (valorMobiliario != null)
                    {
                        valid.NumeroIdentificacaoValorMobiliario = valorMobiliario.NumeroIdentificacaoValorMobiliario;
                    }

                    // Every rebuilt node is created with identifier 0, validity false and an empty
                    // error description. Salvar then treats the whole tree as rows that have not
                    // been saved yet.
                    _validacoes.Add(new Validacao(
                            0, 0, valid.NumeroSequencialDocumento, valid.CodigoTipoDocumento, valid.CodigoGrupoQuadroCampo, valid.NomeControleRelacionado,
                            valid.TagPagina, valid.NumeroIdentificacaoValorMobiliario, valid.NumeroIdentificacaoEmissao, valid.NumeroIdentificacaoSerie, valid.TipoErro,
                            valid.DescricacaoGrupoQuadroCampo, "", false, this.CarregarValidacao(valid.Filhos, valorMobiliario, periodoTrimestreExercicio)));
                }
            }

            return _validacoes;
        }
        #endregion

        /// <summary>
        /// Retorna o registros de SEC
        /// </summary>
        /// <returns>A quantidade de validações deste documento</returns>
        public int RetornarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            using (ValidacaoDados validacaoDados = new ValidacaoDados(Database, ASSINATURA_FORMULARIO_DEMONSTRACAO_FINANCEIRA))
            {
                return validacaoDados.RetornarQuantidadeInformacoes(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Selecionar a classe Validacao
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Validacao</returns>
        public List<Validacao> Listar(long numeroSequencialDocumento)
        {
            // When validation is off, an empty list is returned instead of querying. Callers
            // cannot tell "disabled" apart from "no rows".
            if (StatusValidacao())
            {
                return Listar(numeroSequencialDocumento, 0);
            }
            else
                return new List<Validacao>();
        }
        #endregion

        #endregion

    }

    #endregion
}
