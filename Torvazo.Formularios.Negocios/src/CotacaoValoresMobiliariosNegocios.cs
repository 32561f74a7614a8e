using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Negocios.Validacoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    public class CotacaoValoresMobiliariosNegocios : NegociosBase, ICotacaoValoresMobiliariosNegocios
    {
        #region FIELD'S

        private const string ASSINATURA_DADOS = "F9CB7C2A-4BC8-4aa5-BE90-7C51F2E219F0";
        private const string NOME_ARQUIVO_XML = "CotacaoValoresMobiliarios.xml";

        private Documento _documento;

        private bool _houveAlteracao;

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        private List<CotacaoValoresMobiliarios> _excluidosStack = new List<CotacaoValoresMobiliarios>();

        #endregion

        private CotacaoValoresMobiliarios cotacao = new CotacaoValoresMobiliarios();
        private List<CotacaoValoresMobiliarios> _listaCotacoes = new List<CotacaoValoresMobiliarios>();

        #region CONSTRUTORES

        /// <summary>
        /// Método para quando a FRE quiser realizar um formulário pelo número de seguência do documento padrão utilizando trava
        /// </summary>
        /// <param name="documento"></param>
        public CotacaoValoresMobiliariosNegocios(Documento documento)
        {
            DocumentoNegocios doc = new DocumentoNegocios(documento.NumeroSequencialDocumento);
            _documento = doc.RetornarDocumento();
            Documento = _documento;

            // Loaded with the number passed in, not the reloaded _documento's, so both must refer
            // to the same document.
            _listaCotacoes = ListarCotacoesValoresMobiliarios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método para quando a FRE quiser realizar um formulário pelo número de seguência do documento informando se utiliza trava ou não
        /// </summary>
        /// <param name="documento"></param>
        public CotacaoValoresMobiliariosNegocios(Documento documento, bool onlyEnet)
        {
            DocumentoNegocios doc = new DocumentoNegocios(documento.NumeroSequencialDocumento, onlyEnet);
            _documento = doc.RetornarDocumento();
            Documento = _documento;

            _listaCotacoes = ListarCotacoesValoresMobiliarios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método para quando o FC precisar do novo construtor da negócios
        /// </summary>
        public CotacaoValoresMobiliariosNegocios()
        {
            _documento = new Documento();
            Documento = _documento;
        }

        #endregion
	
	        #region VERIFICAÇÕES

        /// <summary>
        /// Returns true when another entry, at a position other than indice, has the same quarter
        /// end date, security, share type, class, market and managing entity. Pass the edited row's
        /// index so it is not compared with itself; for a new row pass Count or more so every entry
        /// is checked.
        /// </summary>
        public bool VerificarItemJaCadastrado(int indice, CotacaoValoresMobiliarios cotacao)
        {
            bool retorno = false;
            for (int i = 0; i < _listaCotacoes.Count; i++)
            {
                if (i == indice)
                {
                    continue;
                }

                if (cotacao.DataFimTrimestre == _listaCotacoes[i].DataFimTrimestre &&
                    cotacao.ValorMobiliario == _listaCotacoes[i].ValorMobiliario &&
                    cotacao.EspecieAcao == _listaCotacoes[i].EspecieAcao &&
                    cotacao.ClasseAcaoPN == _listaCotacoes[i].ClasseAcaoPN &&
                    cotacao.MercadoValorMobiliario == _listaCotacoes[i].MercadoValorMobiliario &&
                    cotacao.EntidadeAdministradora == _listaCotacoes[i].EntidadeAdministradora)
                {
                    return true;
                }
            }
            return retorno;
        }

        #endregion


        /// <summary>
        /// An index inside the list replaces that entry in place; any index at or beyond Count
        /// appends. A negative index throws.
        /// </summary>
        public void IncluirItem(int indice, CotacaoValoresMobiliarios cotacao)
        {
            if (indice < _listaCotacoes.Count)
            {
                _listaCotacoes[indice] = cotacao;
            }
            else
            {
                _listaCotacoes.Add(cotacao);
            }

        }

        /// <summary>
        /// Removes by position when the index is valid, otherwise by the object's equality.
        /// Deletions only reach the database if the caller also calls IncluirItemDeletado.
        /// </summary>
        public void RemoverItem(int indice, CotacaoValoresMobiliarios cotacao)
        {
            if (indice < _listaCotacoes.Count)
            {
                _listaCotacoes.Remove(_listaCotacoes[indice]);
            }
            else
            {
                _listaCotacoes.Remove(cotacao);
            }

        }

        public void IncluirItemDeletado(CotacaoValoresMobiliarios cotacao)
        {
            _excluidosStack.Add(cotacao);
        }

        public void AtribuirEntidadeLista(CotacaoValoresMobiliarios cotacao)
        {
            // Marks unsaved changes; IncluirItem and RemoverItem do not set this flag.
            _houveAlteracao = true;
            // Guards against ImportarXml having set the list to null from an empty file.
            if (_listaCotacoes == null)
                _listaCotacoes = new List<CotacaoValoresMobiliarios>();
            _listaCotacoes.Add(cotacao);
        }

        /// <summary>
        /// Retorna a lista dos Exercícios Sociais.
        /// </summary>
        /// <returns></returns>
        public List<ExercicioSocial> ListarExerciciosSociais()
        { 
            List<ExercicioSocial> exercicios = new List<ExercicioSocial>();
            using (ExercicioSocialNegocios exerSocial = new ExercicioSocialNegocios(_documento))
            {
                exercicios = (List<ExercicioSocial>)exerSocial.ListarExercicios();
            }
            return exercicios;
        }
        #region Dominios

        /// <summary>
        ///  [Cadastro Escala de valores mobiliários]
        /// </summary>
        public IList<DetalheDominio> ListaEscalaCotacao()
        {
            return ListarDominios(TipoDominio.EscalaMobiliario);
        }

        /// <summary>
        /// Retorna os domínios na versão atual do documento, filtrados pelo código selecionado.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> lista;
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The domain version is taken from the current domain of this document and used as
            // both lower and upper bound, so only that one version is listed.
            short versaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            lista = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);
            return lista;
        }

        /// <summary>
        /// Essa função retorna uma lista de Detalhe Domínio referências a Mercado do Valor Mobiliário
        /// </summary>
        /// <param name="codigoSelecionado">Código selecionado.</param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarMercadoValorMobiliario(int codigoSelecionado)
        {
            return ListarDominios(TipoDominio.MercadoMobiliario, TipoDominio.MercadoMobiliarioAssociado, (short)codigoSelecionado);
        }

        /// <summary>
        ///  [Cadastro Escala de Ação, Espécie de ação e Classe de Ação]
        /// </summary>
        public IList<DetalheDominio> ListarEscalaAcao()
        {
            return ListarDominios(TipoDominio.EscalaMobiliario, TipoDominio.ResultadoPeriodo, 0, 0);
        }

        /// <summary>
        ///  [Cadastro Escala de Ação, Espécie de ação e Classe de Ação]
        /// </summary>
        public IList<DetalheDominio> ListarEspecieAcao()
        {
            return ListarDominios(TipoDominio.EspecieAcao, TipoDominio.MercadoMobiliarioAssociado, 0, 1);
        }

        /// <summary>
        ///  [Cadastro Escala de Ação, Espécie de ação e Classe de Ação]
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcao()
        {
            return ListarDominios(TipoDominio.ClasseAcao, TipoDominio.EspecieAcao, 0, 2);
        }

        /// <summary>
        ///  [Cadastro Escala de Ação, Espécie de ação e Classe de Ação]
        /// </summary>
        public IList<DetalheDominio> ListarEntidadeAdministradora(int versaoDominio, short opcaoDominio)
        {
            return ListarDominios(TipoDominio.EntidadesAdministradoras, TipoDominio.MercadoMobiliario, versaoDominio, opcaoDominio);
        }
        #endregion

        #region MÉTODOS DE PERSISTÊNCIA

        /// <summary>
        /// Records with CodigoCotacao 0 are inserted, others updated, then queued deletions are
        /// applied. The list is reloaded from the database afterwards so new records get their
        /// generated codes.
        /// </summary>
        public void Salvar()
        {
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                foreach (CotacaoValoresMobiliarios cot in _listaCotacoes)
                {
                    // Inserts go through the public Salvar overload, which opens its own data
                    // object and reads cot.Formulario.Documento, so a new record without a
                    // Formulario throws here.
                    if (cot.CodigoCotacao == 0)
                        Salvar(cot);
                    else
                        cotacaoDados.Atualizar(cot);
                }
                // The deleted queue is not cleared after saving, so calling Salvar again repeats
                // these deletions.
                foreach (CotacaoValoresMobiliarios cotDel in _excluidosStack)
                {
                    cotacaoDados.Excluir(cotDel);
                }
            }
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            HouveAlteracao = false;
            // Clear runs on the list the caller may be holding from RetornarLista, so that
            // reference becomes empty rather than showing the reloaded data.
            _listaCotacoes.Clear();
            _listaCotacoes = new List<CotacaoValoresMobiliarios>();
            _listaCotacoes = ListarCotacoesValoresMobiliarios(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Salva um formulário CotacaoValoresMobiliarios de acordo com o seu número de sequência do documento.
        /// </summary>
        public void Salvar(CotacaoValoresMobiliarios cotacao)
        {
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                cotacaoDados.Salvar(cotacao);

            }
            AtualizarPendenciaDocumento(true, false, cotacao.Formulario.Documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Remove todos os registros do número de sequencial de registro NORROVIO informado
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio"></param>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                cotacaoDados.ExcluirTodos(numeroSequencialRegistroNorrovio);
            }
            // The pending status is updated for the document loaded in this instance.
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }
        public void ExcluirTodos(long numeroSequencialDocumento) 
        {
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                cotacaoDados.ExcluirTodos(numeroSequencialDocumento);
            }
            AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
        }
        /// <summary>
        /// Retorna a lista de cotações carregada
        /// </summary>
        /// <returns></returns>
        public List<CotacaoValoresMobiliarios> RetornarLista()
        {
            return _listaCotacoes;
        }

        public CotacaoValoresMobiliarios Selecionar(CotacaoValoresMobiliarios cotacao)
        {
            CotacaoValoresMobiliarios retorno = null;
            try
            {
                using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
                {
                    retorno = cotacaoDados.Selecionar(cotacao);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retorno;
        }
        
        #endregion

        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios(long numeroSequencialDocumento)
        {
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                return cotacaoDados.ListarCotacoesValoresMobiliarios(numeroSequencialDocumento);
            }
        }

        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios()
        {
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                return cotacaoDados.ListarCotacoesValoresMobiliarios();
            }
        }

        /// <summary>
        /// Método para validação dos campos como o campo Data Fim do Trimestre.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="exe"></param>
        /// <returns></returns>
        public bool ValidarCampoData(string data, ExercicioSocial exe)
        {
            bool retorno = false;

            retorno = ValidacaoFormularioBase.ValidarDataValida(data);

            if (retorno)
                retorno = ValidacaoFormularioBase.ValidarDataDentroPeriodo(DateTime.Parse(data), exe.DataInicioExercicioSocial, exe.DataFimExercicioSocial);
            return retorno;
        }

        /// <summary>
        /// Looks up the exercise dates by exercise number from the document's exercise list. If no
        /// entry matches, both bounds stay at DateTime.MinValue and the range check runs against
        /// them.
        /// </summary>
        public bool ValidarCampoData(string data, int exe)
        {
            bool retorno = false;

            DateTime exeIni = new DateTime();
            DateTime exeFim = new DateTime();

            retorno = ValidacaoFormularioBase.ValidarDataValida(data);

            if (retorno)
            {
                DatasExerciciosSociaisNegocios dtNegocio = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                List<DatasExerciciosSociais> listaDt = dtNegocio.Listar();
                foreach (DatasExerciciosSociais dtEx in listaDt)
                {
                    if (exe == dtEx.NumeroExercicioSocial)
                    {
                        exeIni = dtEx.DtInicioExercicio;
                        exeFim = dtEx.DtFimExercicio;
                    }
                }

                retorno = ValidacaoFormularioBase.ValidarDataDentroPeriodo(DateTime.Parse(data), exeIni, exeFim); 
            }
            
            return retorno;
        }

        /// <summary>
        /// Método para validação do campo Descrição Outros Valores.
        /// </summary>
        /// <param name="descricao"></param>
        /// <returns></returns>
        public bool ValidarCampoDescricaoOutrosValores(string descricao) 
        {
            bool retorno = false;
            retorno =  ValidacaoFormularioBase.ValidarCampoVazioOuNulo(descricao);
            return retorno;
        }

        /// <summary>
        /// The new document's exercises are checked first, since the ExisteExecicioSocial3 and
        /// ExisteExecicioSocial4 flags used below come from that step.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            /* Tratamento para atualizar o exercico social caso
             * o formulario anterior tenha o quadro de exercicio como o 1
             * normalmente o FC deveria selecionar da lista exercicios sociais.
             * Foi feito essa atualizacao por questões de importacao antiga, 
             * onde não era obrigatorio o usuario selecionar do exercicio social, o sistema criava automaticamente os exercicios sociais
             * de acordo com a data final informada na importacao.
             */

            VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                List<CotacaoValoresMobiliarios> listaCotacao = cotacaoDados.ListarCotacoesValoresMobiliarios(numeroSequencialDocumentoAntigo);

                //verifica se  a versão da FRE antiga é anterior da nova, inclementava o exercicio social em mais um.
                if (!VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (CotacaoValoresMobiliarios cot in listaCotacao)
                    {
                        // For an older form version, records of exercise 2 move to 3 and of 3 to
                        // 4, each only if the target exercise exists. Records in other exercises,
                        // or whose target is missing, are not copied at all.
                        if (cot.Exercicio.NumeroSequencialExercicioSocial == 2 && ExisteExecicioSocial3)
                        {
                            cot.Exercicio.NumeroSequencialExercicioSocial++;
                            cot.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            // The record keeps its CodigoCotacao from the old document; Salvar
                            // decides from it whether the data layer inserts a new row.
                            cotacaoDados.Salvar(cot); 
                        }
                        else if (cot.Exercicio.NumeroSequencialExercicioSocial == 3 && ExisteExecicioSocial4)
                        {
                            cot.Exercicio.NumeroSequencialExercicioSocial++;
                            cot.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            cotacaoDados.Salvar(cot);
                        }
                    }
                }
                else
                {
                    foreach (CotacaoValoresMobiliarios cot in listaCotacao)
                    {
                        //Se a versão da FRE antiga é diferente de outras, então realize todas as implementações pois mantem a versão atual do exercicio social.
                        cot.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        cotacaoDados.Salvar(cot);
                    }
                }
                  
            }
        }


        
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento) 
        {
            try
            {
                using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
                {
                    return cotacaoDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region "Importar e Exportar"

        /// <summary>
        /// Método responsável por realizar exportacao de um dos quadros de um documento
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo que será salvo a exportação</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The file name is fixed, so exporting into the same folder overwrites the previous
            // export.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            List<CotacaoValoresMobiliarios> objs = new List<CotacaoValoresMobiliarios>();
            // Exports the in-memory list, including unsaved edits, not what is stored in the
            // database.
            objs.AddRange(_listaCotacoes);
            Serializador.SerializarXml(objs, caminhoArquivo);
        }

        /// <param name="caminhoArquivo">local do arquivo que contem as variáveis a serem importadas</param>
        /// <param name="parametros">parametro que carrega o numero sequencial do documento a ser acessado</param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            //coloquei a verificação, pois quando usava o metodo pelo fc, no qurando era selecionado, o arquivo na função podia vir sem a informação padrao
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            // The first parameter must be the document number in a form Int32.Parse accepts under
            // Idioma.Cultura; a value above Int32.MaxValue overflows even though callers pass a
            // long.
            Int32 numeroSequencialDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
            _listaCotacoes = Serializador.DeserializarXml<List<CotacaoValoresMobiliarios>>(caminhoArquivo);

            //TORVAZOFL-2383 - Filtro para registros duplicados usados na importação/referenciação 
            if (_listaCotacoes != null)
            {
                // Pairwise duplicate filter over every field of the imported records. On a match
                // the later copy is removed and the outer loop restarts from zero, so the list is
                // rescanned until no two records match; the first occurrence always survives. With
                // n records the cost can reach roughly n cubed comparisons, so large files are
                // slow.
                for (int valorAtualIndex = 0; valorAtualIndex < _listaCotacoes.Count; valorAtualIndex++)
                {
                    //verifica se eixste duplicidade 
                    for (int valorParaCompararIndex = 0; valorParaCompararIndex < _listaCotacoes.Count; valorParaCompararIndex++)
                    {
                        //ignora o indice igual ao atual
                        if (valorAtualIndex == valorParaCompararIndex)
                            continue;

                        // Unlike VerificarItemJaCadastrado, this compares the descriptions,
                        // prices, volume and exercise number too, so two records differing only in
                        // volume are both kept and saved.
                        if ((_listaCotacoes[valorAtualIndex].ClasseAcaoPN == _listaCotacoes[valorParaCompararIndex].ClasseAcaoPN) &&
                                    (_listaCotacoes[valorAtualIndex].ClasseAcaoPNDescricao == _listaCotacoes[valorParaCompararIndex].ClasseAcaoPNDescricao) &&
                                    (_listaCotacoes[valorAtualIndex].CodigoEscalaCotacao == _listaCotacoes[valorParaCompararIndex].CodigoEscalaCotacao) &&
                                    (_listaCotacoes[valorAtualIndex].DataFimTrimestre == _listaCotacoes[valorParaCompararIndex].DataFimTrimestre) &&
                                    (_listaCotacoes[valorAtualIndex].DescricaoOutrosValores == _listaCotacoes[valorParaCompararIndex].DescricaoOutrosValores) &&
                                    (_listaCotacoes[valorAtualIndex].EntidadeAdministradora == _listaCotacoes[valorParaCompararIndex].EntidadeAdministradora) &&
                                    (_listaCotacoes[valorAtualIndex].EntidadeAdministradoraDescricao == _listaCotacoes[valorParaCompararIndex].EntidadeAdministradoraDescricao) &&
                                    (_listaCotacoes[valorAtualIndex].EspecieAcao == _listaCotacoes[valorParaCompararIndex].EspecieAcao) &&
                                    (_listaCotacoes[valorAtualIndex].EspecieAcaoDescricao == _listaCotacoes[valorParaCompararIndex].EspecieAcaoDescricao) &&
                                    (_listaCotacoes[valorAtualIndex].Exercicio.NumeroSequencialExercicioSocial == _listaCotacoes[valorParaCompararIndex].Exercicio.NumeroSequencialExercicioSocial) &&
                                    (_listaCotacoes[valorAtualIndex].MaiorCotacao == _listaCotacoes[valorParaCompararIndex].MaiorCotacao) &&
                                    (_listaCotacoes[valorAtualIndex].MenorCotacao == _listaCotacoes[valorParaCompararIndex].MenorCotacao) &&
                                    (_listaCotacoes[valorAtualIndex].MercadoValMobiliarioDescricao == _listaCotacoes[valorParaCompararIndex].MercadoValMobiliarioDescricao) &&
                                    (_listaCotacoes[valorAtualIndex].MercadoValorMobiliario == _listaCotacoes[valorParaCompararIndex].MercadoValorMobiliario) &&
                                    (_listaCotacoes[valorAtualIndex].ValorMobiliario == _listaCotacoes[valorParaCompararIndex].ValorMobiliario) &&
                                    (_listaCotacoes[valorAtualIndex].ValorMobiliarioDescricao == _listaCotacoes[valorParaCompararIndex].ValorMobiliarioDescricao) &&
                                    (_listaCotacoes[valorAtualIndex].VolumeNegociado == _listaCotacoes[valorParaCompararIndex].VolumeNegociado))
                        {
                            //remove o valor da lista
                            _listaCotacoes.RemoveAt(valorParaCompararIndex);
                            //volta o for para o inicio
                            valorAtualIndex = -1;
                            break;
                        }
                    }
                }

                // Every surviving record is rebound to the target document, both through
                // Formulario and through Exercicio.FormularioReferencia, before being saved; a
                // record whose Formulario or Exercicio is null in the XML throws here after
                // earlier ones were already persisted.
                for (int valorIndex = 0; valorIndex < _listaCotacoes.Count; valorIndex++)
                {
                    _listaCotacoes[valorIndex].Formulario.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    _listaCotacoes[valorIndex].Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    Salvar(_listaCotacoes[valorIndex]);
                }
            }
            else
            {
                // A null result from deserialization is treated as an empty import; an empty but
                // present list passes through and saves nothing.
                throw new ValorInvalidoExcecao("COTACAO_NAO_IMPORTADA_VAZIA");
            }
            return null;
        }

        /// <summary>
        /// Método responsável por realizar importacao de um dos quadros a partir do processo de exportacao
        /// Verifica os registros
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo que será salvo a importação</param>
        /// <returns>utiliza o primeiro parametro para validar os registros que foram importados</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            string caminhoLeitura = caminhoArquivo;
            if (!caminhoLeitura.Contains(".xml"))
                caminhoLeitura = caminhoLeitura + @"\" + NOME_ARQUIVO_XML;
            if (Serializador.DeserializarXml<List<CotacaoValoresMobiliarios>>(caminhoLeitura) == null)
                throw new ValorInvalidoExcecao("COTACAO_NAO_IMPORTADA_VAZIA");
            // Remover todos os registros antes de importar (limpar o formulario)
            using (CotacaoValoresMobiliariosDados cotacaoDados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                cotacaoDados.ExcluirTodos(numeroSequencialDocto);
            }
            // The file is read before existing rows for the document are deleted, so a missing or
            // malformed file leaves them in place.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region "Validação GED"

        public override IList<Validador> VerificarErros()
        {
            List<Validador> provaErros = new List<Validador>();
            string idQuadroCotacao = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios =
                new ArvoreGrupoQuadroCampoSubCampoNegocios();

            idQuadroCotacao =
                arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(
                _documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento,
                "FormularioCotacoesValoresMobiliarios");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(idQuadroCotacao,
                                                                   _documento.NumeroSequencialDocumento);
            // An empty list adds one "no records" error and then skips the per-record checks.
            if (!(_listaCotacoes.Count > 0))
            {
                try
                {
                    throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    provaErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(idQuadroCotacao, TipoVerificacaoErro.CorrespondenteAoTamanho), "CotacaoValoresMobiliariosNegocio", idQuadroCotacao));
                }

            }

            foreach (CotacaoValoresMobiliarios cot in _listaCotacoes)
            {
                try
                {
                    // ToShortDateString formats in the current culture and ValidarCampoData parses
                    // back in that same culture, so the round trip holds as long as the culture
                    // does not change between calls.
                    if (!ValidarCampoData(cot.DataFimTrimestre.ToShortDateString(), cot.Exercicio.NumeroSequencialExercicioSocial))
                        throw new Exception(LiteralTraduzida("DATA_DENTRO_EXSO").DescricaoLiteral);
                }
                catch (Exception ex)
                {
                    // The suffix "2" selects the quarter end date field within this section for
                    // error lookup; "8" below selects the other-securities description.
                    provaErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(idQuadroCotacao + "2", TipoVerificacaoErro.Valor), "CotacaoValoresMobiliariosNegocio", idQuadroCotacao + "2"));
                }

                try
                {
                    // Values of ValorMobiliario above 1 require a description; 1 and below skip
                    // this check.
                    if (cot.ValorMobiliario > 1)
                    {
                        if (!ValidarCampoDescricaoOutrosValores(cot.DescricaoOutrosValores))
                            throw new Exception(LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                    }
                }
                catch (Exception ex)
                {
                    provaErros.Add(new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(idQuadroCotacao + "8", TipoVerificacaoErro.Valor), "CotacaoValoresMobiliariosNegocio", idQuadroCotacao + "8"));
                }

               
            }

            return provaErros;
        }

        #endregion

    }
}
