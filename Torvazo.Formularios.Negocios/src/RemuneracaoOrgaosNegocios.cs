using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using System.Text;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe de negócios para apresentar de Remuneração de Órgãos
    /// </summary>
    public class RemuneracaoOrgaosNegocios : NegociosBase
    {
        #region Propriedades

        /// <summary>
        /// Set by any edit to the list and cleared only by a successful Salvar.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        #endregion

        #region Atributos

        private const string NOME_ARQUIVO_XML = "RemuneracaoOrgaos.xml";
        private const string ASSINATURA = "098411BC-AB73-4104-95C2-073872943F8A";
        private const string ASSINATURA_DATAS_EXERCICIOS_SOCIAIS = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_DATA_ULT_INFO_CONTABIL = "228B5971-54E4-4dcd-9F67-4FAF9A34716E";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        private bool _carregamentoInicial;
        private bool _houveAlteracao = false;
        private Documento _documento = new Documento();
        /// <summary>
        /// The money defaults use a comma as the decimal separator.
        /// </summary>
        private string _valorMaiorRemuneracao = "0,00";
        private string _valorMenorRemuneracao = "0,00";
        private string _valorMediaRemuneracao = "0,00";
        private List<RemuneracaoOrgaoDiretoria> _listaRem;
        private long _numeroSequencial = 0;
        private string _codigoOrgaoAdministracao = "0";
        private string _quantidadeMembroOrgao = "0";
        private int _numeroExercicioSocial = 0;
        private string _descricaoRemuneracaoOrgao = string.Empty;
        private List<DatasExerciciosSociais> _datasExercicio;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor da classe RemuneracaoOrgaosNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do Documento</param>
        public RemuneracaoOrgaosNegocios(long numeroSequencialDocumento)
        {
            // Loads the document and then its stored rows, so the list is ready as soon as the
            // object is built.
            _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
            ListarTodos();
        }
        /// <summary>
        /// Construtor da classe RemuneracaoOrgaosNegocios 
        /// com parâmetro que identifica se o formulário é ENET
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="onlyEnet"></param>
        public RemuneracaoOrgaosNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            ListarTodos();
        }

        /// <summary>
        /// With this constructor _listaRem stays null until ListarTodos, AdicionarList or an import
        /// fills it. The list methods need it to be set.
        /// </summary>
        public RemuneracaoOrgaosNegocios()
        {
            _documento = new Documento();
        }

        #endregion
        
        #region Métodos

        public string RecuperarEscalaMoeda()
        {
            List<DetalheDominio> lstDominio = new List<DetalheDominio>(ListarDominios(TipoDominio.EscalaMoedaFormulario));
            // The document's currency scale code is expected to appear in the domain list. If it
            // does not, Find returns null and the next line throws.
            DetalheDominio detDominio = lstDominio.Find(d => d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda);

            return detDominio.DescricaoOpcaoDominio;
        }

        #region Métodos Públicos

        /// <summary>
        /// Reaproveitar Formulário de Referência
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Runs once for the new document, before any row is read or copied.
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
            {
                List<RemuneracaoOrgaoDiretoria> lstRemuneracaoOrgao = new List<RemuneracaoOrgaoDiretoria>();
                lstRemuneracaoOrgao.AddRange(remDados.Listar(new RemuneracaoOrgaoDiretoria(numeroSequencialDocumentoAntigo)));
                foreach (RemuneracaoOrgaoDiretoria rem in lstRemuneracaoOrgao)
                {
                    //Verificar se o documento é nova versão do FRE para importar o ultimo exercicio social
                    if (!VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                    {
                        // Rows are shifted one fiscal year forward. For example, a row for year 2
                        // is saved as year 3 when ExisteExecicioSocial3 holds. Rows for any other
                        // year, such as 1, are not carried into the new document on this path.
                        if (rem.DatasExerciciosSociais.NumeroExercicioSocial == 2)
                        {
                            if (ExisteExecicioSocial3)
                            {
                                rem.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                                // The row keeps its own data and is re-keyed to the new document,
                                // so Salvar writes it under that document.
                                rem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                remDados.Salvar(rem);
                            }
                        }
                        else if (rem.DatasExerciciosSociais.NumeroExercicioSocial == 3)
                        {
                            if (ExisteExecicioSocial4)
                            {
                                rem.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                                rem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                remDados.Salvar(rem);
                            }
                        }
                    }
                    else
                    {
                        rem.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;                        
                        remDados.Salvar(rem);
                    }
                }
            }
        }

        /// <summary>
        /// Método que retorna a quantidade de registros já cadastrados
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
                {
                    return remDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método para excluir da lista a Remuneração de Orgao de Diretoria de acordo com o índice
        /// </summary>
        /// <param name="indice">Índice da lista</param>
        public void ExcluirDaLista(int indice)
        {
            // An index outside the list throws ArgumentOutOfRangeException, and the change flag is
            // then left unset.
            _listaRem.RemoveAt(indice);
            _houveAlteracao = true;
        }

        /// <summary>
        /// Método para excluir da lista a Remuneração de Orgao de Diretoria 
        /// </summary>
        /// <param name="rem">Remuneração de Orgão de Diretoria</param>
        public void ExcluirLista(RemuneracaoOrgaoDiretoria rem)
        {
            // The loop breaks right after Remove, because continuing to enumerate a List that has
            // been modified throws InvalidOperationException.
            foreach (RemuneracaoOrgaoDiretoria remuneracaoDiretoria in _listaRem)
            {
                // A row is matched by body code, document number and fiscal year together. Only
                // the first match is removed.
                if (remuneracaoDiretoria.CodigoOrgaoAdministrador == rem.CodigoOrgaoAdministrador
                    && remuneracaoDiretoria.FormularioReferencia.Documento.NumeroSequencialDocumento == rem.FormularioReferencia.Documento.NumeroSequencialDocumento
                    && remuneracaoDiretoria.DatasExerciciosSociais.NumeroExercicioSocial == rem.DatasExerciciosSociais.NumeroExercicioSocial)
                {
                    _listaRem.Remove(remuneracaoDiretoria);
                    _houveAlteracao = true;
                    break;
                }                
            }
        }

        /// <summary>
        /// Método para Adicionar a Remuneração de Orgao de Diretoria na lista
        /// </summary>
        /// <param name="rem">Remuneração de Orgão de Diretoria</param>
        /// <param name="indice">Índice da lista</param>
        public void AdicionarLista(RemuneracaoOrgaoDiretoria rem, int indice)
        {
            RemuneracaoOrgaoDiretoria remOrgao = null;

            // An index outside 0..Count-1, such as -1 for a new grid row, leaves remOrgao null, so
            // the row is appended instead of updating an existing entry.
            if (indice < _listaRem.Count && indice > -1)
                remOrgao = _listaRem[indice];

            if (remOrgao == null)
            {
                _houveAlteracao = true;
                _listaRem.Add(rem);
            }
            else
            {
                // Once one field differs, the later comparisons are skipped.
                // DescricaoOrgaoAdministrador is copied below but never compared, so a change in
                // the description alone does not raise the change flag.
                if (IndicarAlteracaoValor(_listaRem[indice].Observacao, rem.Observacao) ||
                    IndicarAlteracaoValor(_listaRem[indice].QuantidadeMembros, rem.QuantidadeMembros) ||
                    IndicarAlteracaoValor(_listaRem[indice].ValorMaiorRemuneracao, rem.ValorMaiorRemuneracao) ||
                    IndicarAlteracaoValor(_listaRem[indice].ValorMenorRemuneracao, rem.ValorMenorRemuneracao) ||
                    IndicarAlteracaoValor(_listaRem[indice].CodigoOrgaoAdministrador, rem.CodigoOrgaoAdministrador) ||
                    IndicarAlteracaoValor(_listaRem[indice].DatasExerciciosSociais.NumeroExercicioSocial, rem.DatasExerciciosSociais.NumeroExercicioSocial) ||
                    IndicarAlteracaoValor(_listaRem[indice].ValorMedioRemuneracao, rem.ValorMedioRemuneracao))
                {
                    _houveAlteracao = true;
                }
                // The fields are copied onto the stored instance rather than swapping in rem, so
                // any reference to that list element keeps seeing the new values.
                _listaRem[indice].DescricaoOrgaoAdministrador = rem.DescricaoOrgaoAdministrador;
                _listaRem[indice].Observacao = rem.Observacao;
                _listaRem[indice].QuantidadeMembros = rem.QuantidadeMembros;
                _listaRem[indice].ValorMaiorRemuneracao = rem.ValorMaiorRemuneracao;
                _listaRem[indice].ValorMenorRemuneracao = rem.ValorMenorRemuneracao;
                _listaRem[indice].ValorMedioRemuneracao = rem.ValorMedioRemuneracao;
                _listaRem[indice].DatasExerciciosSociais.NumeroExercicioSocial = rem.DatasExerciciosSociais.NumeroExercicioSocial;
                _listaRem[indice].CodigoOrgaoAdministrador = rem.CodigoOrgaoAdministrador;
            }
        }

        /// <summary>
        /// Método para sinalizar que houve alteração
        /// </summary>
        public void SinalarAlteracao()
        {
            _houveAlteracao = true;
        }

        #endregion

        #region Métodos de acesso as variáveis

        /// <summary>
        /// Atribuir valor de Numero Sequencial ao objeto
        /// </summary>
        /// <param name="value">Número sequencia</param>
        public void AtribuirNumeroSequencial(long value)
        {
            _numeroSequencial = _documento.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Método que retorna o número sequencial do objeto
        /// </summary>
        /// <returns>Número sequencial</returns>
        public long RetornarNumeroSequencial()
        {
            return _numeroSequencial;
        }

        /// <summary>
        /// Atribuir valor de Código de Órgão de Administração ao objeto
        /// </summary>
        /// <param name="valor">Código do Órgão de Administração</param>
        public void AtribuirCodigoAdministracao(string valor)
        {
            // The required-field rule is relaxed during the initial load, so stored rows with
            // empty values can still be shown.
            if (!(CarregamentoInicial) && String.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _codigoOrgaoAdministracao = valor;
        }

        /// <summary>
        /// Método que retorna o código de Órgão de Administração
        /// </summary>
        /// <returns>Código do Órgão de Administração</returns>
        public string RetornarCodigoOrgaoAdministracao()
        {
            return _codigoOrgaoAdministracao;
        }

        /// <summary>
        /// Atribuir valor de Quantidade de Membros de Órgão ao objeto
        /// </summary>
        /// <param name="valor">Quantidade de Membros de Orgão</param>
        public void AtribuirQuantidadeMembroOrgao(string valor)
        {
            // Same rule as for the body code: an empty value is rejected only when not in the
            // initial load.
            if (!(CarregamentoInicial) && String.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            _quantidadeMembroOrgao = valor;
        }

        /// <summary>
        /// Método que retorna a quantidade de membros de órgão
        /// </summary>
        /// <returns>Quantidade de membros de órgão</returns>
        public string RetornarQuantidadeMembroOrgao()
        {
            return _quantidadeMembroOrgao;
        }

        /// <summary>
        /// Atribuir valor de Maior Remuneração ao objeto
        /// </summary>
        /// <param name="valor">Maior Remuneração</param>
        public void AtribuirValorMaiorRemuneracao(string valor)
        {
            _valorMaiorRemuneracao = valor;
        }

        /// <summary>
        /// Método que retorna a Maior Remuneração
        /// </summary>
        /// <returns>Maior Remuneração</returns>
        public string RetornarValorMaiorRemuneracao()
        {
            return _valorMaiorRemuneracao;
        }

        /// <summary>
        /// Método que retorna a Menor Remuneracao
        /// </summary>
        /// <returns>Menor Remuneração</returns>
        public string RetornarValorMenorRemuneracao()
        {
            return _valorMenorRemuneracao;
        }

        /// <summary>
        /// Método que retornar a Média da Remuneração
        /// </summary>
        /// <returns>Média de Remuneração</returns>
        public string RetornarValorMediaRemuneracao()
        {
            return _valorMediaRemuneracao;
        }

        /// <summary>
        /// Atribuir valor de Menor Remuneracao
        /// </summary>
        /// <param name="valor">Menor Remuneracao</param>
        public void AtribuirValorMenorRemuneracao(string valor)
        {
            _valorMenorRemuneracao = valor;
        }

        /// <summary>
        /// Atribuir valor de Média Remuneração ao objeto
        /// </summary>
        /// <param name="valor">Média Remuneracao</param>
        public void AtribuirValorMediaRemuneracao(string valor)
        {
            _valorMediaRemuneracao = valor;
        }

        /// <summary>
        /// Atribuir valor de Exercicio Social
        /// </summary>
        /// <param name="valor">Número do Exercicio Social</param>
        public void AtribuirNumeroExercicioSocial(int valor)
        {
            _numeroExercicioSocial = valor;
        }

        /// <summary>
        /// Método que retorna Exercicio Social
        /// </summary>
        /// <returns>Número de Exercicio Social</returns>
        public int RetornarNumeroExercicioSocial()
        {
            return _numeroExercicioSocial;
        }

        /// <summary>
        /// Atribuir valor de Descrição de Remuneração de Orgão ao objeto 
        /// </summary>
        /// <param name="valor">Descrição da Remuneração de Orgao</param>
        public void AtribuirDescricaoRemuneracaoOrgao(string valor)
        {
            _descricaoRemuneracaoOrgao = valor;
        }

        /// <summary>
        /// Método que retorna a Descrição de Remuneração
        /// </summary>
        /// <returns>Descrição de Remuneração</returns>
        public string RetornarDescricaoRemuneracaoOrgao()
        {
            return _descricaoRemuneracaoOrgao;
        }

        /// <summary>
        /// Método que retorna a dominio de Tipo de Orgao de Administração
        /// </summary>
        /// <returns>Retorna a lista com o Tipo de Órgão de Administração </returns>
        public BindingList<DetalheDominio> ListarTipoOrgaoAdministracao()
        {

            BindingList<DetalheDominio> lista = new BindingList<DetalheDominio>();

            foreach (DetalheDominio data in ListarDominios(TipoDominio.OrgaoAdministracao))
                lista.Add(data);

            return lista;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Retorna uma lista de detalhes de uma informação de domínio referente a versão da geração do arquivo.
        /// Caso a informação não tenha sido salva, a última versão cadastrada será usada.
        /// </summary>
        /// <param name="tipoDominio">Tipo do Domínio que será buscado</param>
        /// <returns>DetalheDominio List</returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int numeroVersao = 0;

            ControleDominio controleDominio = null;
            // The domain version saved with the document is used when one exists. Otherwise the
            // latest registered version is used, so a document with no saved version follows later
            // domain updates.
            controleDominio = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (int)tipoDominio);
            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (VersaoDominioDados versaoDominioDados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
                }
                numeroVersao = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                numeroVersao = controleDominio.NumeroVersaoDominio;
            }
            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> ret = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersao, 0, tipoDominio, TipoDominio.Nenhum, 0);

            return ret;
        }

        /// <summary>
        /// Indica ao objeto que houve alteração em seus valores
        /// </summary>
        /// <param name="valorPersistido">Valor Atual</param>
        /// <param name="valorNovo">Valor que será setado</param>
        /// <returns>Booleano indicando alteração(true).</returns>
        private bool IndicarAlteracaoValor(object valorPersistido, object valorNovo)
        {
            // Returns false during the initial load and once a change is already flagged, so the
            // Equals call runs only while the form is still unchanged. Since the call is made on
            // valorNovo, the new value must not be null.
            return !_carregamentoInicial && !_houveAlteracao && !valorNovo.Equals(valorPersistido);
        }

        #endregion

        /// <summary>
        /// Método que retorna a lista de Remuneração de Orgão de Diretoria
        /// </summary>
        /// <returns>Lista de Remuneração Orgão de Diretoria </returns>
        public IList<RemuneracaoOrgaoDiretoria> ListarRemuneracoes()
        {
            IList<RemuneracaoOrgaoDiretoria> lstRemuneracaoOrgao = new List<RemuneracaoOrgaoDiretoria>();
            // This is a new list, so adding or removing entries does not touch _listaRem. The row
            // objects themselves are shared, so editing them does.
            foreach (RemuneracaoOrgaoDiretoria rem in _listaRem)
            {
                lstRemuneracaoOrgao.Add(rem);
            }
            return lstRemuneracaoOrgao;
        }

        /// <summary>
        /// Método que retorna a lista de Remuneração de Orgão de Diretoria
        /// </summary>
        /// <returns>Lista de Remuneração de Orgão de Diretoria</returns>
        public BindingList<RemuneracaoOrgaoDiretoria> ListarTodos()
        {
            // The in-memory list is rebuilt from storage, which discards unsaved edits. The
            // returned BindingList and _listaRem are separate lists that hold the same row
            // objects.
            _listaRem = new List<RemuneracaoOrgaoDiretoria>();

            BindingList<RemuneracaoOrgaoDiretoria> listaRetorno;
            using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
            {
                RemuneracaoOrgaoDiretoria remOrgao = new RemuneracaoOrgaoDiretoria();
                remOrgao.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;

                listaRetorno = new BindingList<RemuneracaoOrgaoDiretoria>(remDados.Listar(remOrgao));
                if (listaRetorno != null)
                {
                    foreach (RemuneracaoOrgaoDiretoria rem in listaRetorno)
                        _listaRem.Add(rem);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Método que retorna uma lista de DatasExerciciosSociais
        /// </summary>
        /// <returns>Lista de Datas Exercicios Sociais</returns>
        public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
        {
            BindingList<DatasExerciciosSociais> datasExerciciosSociais = new BindingList<DatasExerciciosSociais>();
            this._datasExercicio = new List<DatasExerciciosSociais>();
            // The document number is cast to int, as the data classes for the dates expect.
            int sequencialDocumento = (int)_documento.NumeroSequencialDocumento;
            int numeroExercicioSocial = 0;

            // 1 - Última informação contábil
            using (DataUltimaInformacaoContabilDados duicDados = new DataUltimaInformacaoContabilDados(Database, ASSINATURA_DATA_ULT_INFO_CONTABIL, sequencialDocumento, numeroExercicioSocial))
            {
                StringBuilder intervalo = new StringBuilder();
                DataUltimaInformacaoContabil dataUltimaInformacaoContabil = duicDados.SelecionarUltima(sequencialDocumento);
                if (dataUltimaInformacaoContabil != null)
                {
                    DatasExerciciosSociais datasExerciciosSociaisTmp = new DatasExerciciosSociais(dataUltimaInformacaoContabil.DatasExerciciosSociais.NumeroExercicioSocial, dataUltimaInformacaoContabil.DataInicio, dataUltimaInformacaoContabil.DataFim);
                    // A row whose start date is DateTime.MinValue produces an empty interval and
                    // is left out. An end date of MinValue is shown as "Atual". Otherwise the end
                    // date is shown as dd/MM/yyyy, for example 31/12/2020.
                    if (!DateTime.MinValue.Equals(datasExerciciosSociaisTmp.DtInicioExercicio))
                    {
                        if (DateTime.MinValue.Equals(datasExerciciosSociaisTmp.DtFimExercicio))
                            intervalo.Append("Atual");
                        else
                            intervalo.Append(datasExerciciosSociaisTmp.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                    }

                    if (!(0).Equals(intervalo.Length))
                    {
                        datasExerciciosSociaisTmp.Intervalos = intervalo.ToString();
                        this._datasExercicio.Add(datasExerciciosSociaisTmp);
                    }
                }
            }

            // 2 - Data do exercício social finalizado
            using (DatasExerciciosSociaisDados desoDados = new DatasExerciciosSociaisDados(Database, ASSINATURA_DATAS_EXERCICIOS_SOCIAIS, sequencialDocumento))
            {
                StringBuilder intervalo = new StringBuilder();
                // From the finished fiscal years, only year 2 is used.
                List<DatasExerciciosSociais> datasExerciciosSociais2 = desoDados.Listar(1, false);

                if (datasExerciciosSociais2 != null)
                {
                    DatasExerciciosSociais datasExerciciosSociaisTmp = datasExerciciosSociais2.Find(delegate(DatasExerciciosSociais member) { return member.NumeroExercicioSocial == 2; });
                    if (datasExerciciosSociaisTmp != null)
                    {
                        if (!DateTime.MinValue.Equals(datasExerciciosSociaisTmp.DtInicioExercicio))
                        {
                            if (DateTime.MinValue.Equals(datasExerciciosSociaisTmp.DtFimExercicio))
                                intervalo.Append("Atual");
                            else
                                intervalo.Append(datasExerciciosSociaisTmp.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                        }

                        if (!(0).Equals(intervalo.Length))
                        {
                            datasExerciciosSociaisTmp.Intervalos = intervalo.ToString();
                            this._datasExercicio.Add(datasExerciciosSociaisTmp);
                        }

                        numeroExercicioSocial = datasExerciciosSociaisTmp.NumeroExercicioSocial;
                    }
                }
            }

            // Holds at most two entries, one from the last accounting information and one for year
            // 2, in that order.
            datasExerciciosSociais = new BindingList<DatasExerciciosSociais>(this._datasExercicio);
            return datasExerciciosSociais;
        }

        /// <summary>
        ///Metodo para Adicionar lista de Remuneração de Órgão de Diretoria na lista
        /// </summary>
        /// <param name="remOrgao"></param>
        public void AdicionarList(List<RemuneracaoOrgaoDiretoria> remOrgao)
        {
            if (remOrgao == null) throw new System.ArgumentNullException("remOrgao");
            // The given list is copied, so later additions or removals on the caller's list are
            // not seen here.
            _listaRem = new List<RemuneracaoOrgaoDiretoria>(remOrgao);
        }

        /// <summary>
        /// Método que salva as remunerações. Exclui todas as remunerações cadastradas e salva as que estão na lista, tabela.
        /// </summary>
        /// <exception cref="ValorInvalidoExcecao">Exceções de validação que possam ocorrer</exception>
        /// <exception cref="Exception"></exception>
        public void Salvar()
        {
            try
            {
                using (RemuneracaoOrgaosDados remDados = new RemuneracaoOrgaosDados(Database, ASSINATURA))
                {
                    RemuneracaoOrgaoDiretoria remOrgao = new RemuneracaoOrgaoDiretoria();
                    remOrgao.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    // Every stored row of the document is deleted before the list is written back.
                    // An empty _listaRem therefore leaves the document with no rows. Deleting
                    // first means a row removed from the list does not survive in storage.
                    remDados.Excluir(remOrgao);

                    foreach (RemuneracaoOrgaoDiretoria rem in _listaRem)
                        remDados.Salvar(rem);
                }
                // The document's pending status is updated only after all rows are written. If an
                // exception is thrown, this step and the reset of the change flag are both
                // skipped.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The change flag is cleared only when the save completes, so a failed save still
            // counts as unsaved.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Método para exportar o Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // caminhoArquivo is a folder, and the fixed file name is appended to it. When there is
            // no list yet, no file is written.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_listaRem != null)
            {
                Serializador.SerializarXml(_listaRem, caminhoArquivo);
            }
        }


        /// <summary>
        /// Método para importar o arquivo Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo</param>
        /// <param name="parametros">Parametro</param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that does not contain ".xml" is treated as a folder, and the fixed file name
            // is appended to it.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            FileInfo fi = new FileInfo(caminhoArquivo);
            // A missing file is not an error: nothing is loaded, nothing is saved, and null is
            // returned.
            if (fi.Exists)
            {
                try
                {
                    // The imported list replaces the rows held in memory before anything is saved.
                    _listaRem = Serializador.DeserializarXml<List<RemuneracaoOrgaoDiretoria>>(caminhoArquivo);

                    if (_listaRem != null)
                    {
                        // parametros[0] must be present and convertible to a long. It becomes the
                        // target document number, and the rows read from the file are moved onto
                        // that document.
                        _documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0].ToString());
                        foreach (RemuneracaoOrgaoDiretoria rem in _listaRem)
                        {
                            rem.FormularioReferencia.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                        }

                        // An import saves at once, which replaces all stored rows of the target
                        // document with the rows from the file.
                        Salvar();
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return null;
        }

        /// <summary>
        /// Importação de quadro ITR/DFP não suportada por este quadro
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo</param>
        /// <param name="FormularioAbrir">Identifica qual quadro do ITRDFP esta sendo salvo</param>
        /// <param name="numeroSequencialDocto"> Numero Sequencial do Documento</param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo que importa o arquivo XML do quadro
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do Arquivo</param>
        /// <param name="numeroSequencialDocto">Número Sequencial do Documento</param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }

        /// <summary>
        /// Método utilizado para Verificar erro
        /// </summary>
        /// <returns>Lista de Validador com Erros</returns>
        public override IList<Validador> VerificarErros()
        {
            Validador erroValidacao = null;
            List<Validador> lErroValidacao = new List<Validador>();
            string tagSuffix = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The tag suffix identifies this frame within the document's group tree and is used to
            // build every error tag below.
            tagSuffix = arvore.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioRemuneracaoOrgao");
            GrupoQuadroCampoNegocios gn = new GrupoQuadroCampoNegocios(tagSuffix, _documento.NumeroSequencialDocumento);

            // An empty list yields a single error tied to the frame tag. The per-row loop below
            // then adds nothing.
            if (_listaRem.Count < 1)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    erroValidacao = new Validador();
                    erroValidacao.MensagemExcecao = ex.Message;
                    erroValidacao.OrigemExcecao = "RemuneracaoOrgaos";
                    erroValidacao.TagCampo = tagSuffix;
                    erroValidacao.TipoExcecao = gn.RetornaExcecao(erroValidacao.TagCampo, TipoVerificacaoErro.ERRO_AO_SALVAR_FORMULARIO);
                    lErroValidacao.Add(erroValidacao);
                }
            }

            for (int i = 0; i < _listaRem.Count; i++)
            {
                RemuneracaoOrgaoDiretoria remuneracaoOrgao = _listaRem[i];

                try
                {
                    // Validation reuses the setters, so their required-field checks apply here.
                    // These checks are skipped while CarregamentoInicial is true. As a side
                    // effect, the fields end up holding the last row's values.
                    AtribuirCodigoAdministracao(remuneracaoOrgao.CodigoOrgaoAdministrador.ToString());
                }
                catch (Exception ex)
                {
                    erroValidacao = new Validador();
                    erroValidacao.MensagemExcecao = ex.Message;
                    erroValidacao.OrigemExcecao = "CodigoOrgaoAdministracao";
                    // Each field gets its own tag: the frame tag followed by 1, 2 or 3. For
                    // example, a frame tag "X" gives "X1" for the management body code. Only this
                    // error has TipoExcecao filled in.
                    erroValidacao.TagCampo = tagSuffix + "1";
                    erroValidacao.TipoExcecao = gn.RetornaExcecao(erroValidacao.TagCampo, TipoVerificacaoErro.ERRO_AO_SALVAR_FORMULARIO);
                    lErroValidacao.Add(erroValidacao);
                }

                try
                {
                    AtribuirNumeroExercicioSocial(remuneracaoOrgao.DatasExerciciosSociais.NumeroExercicioSocial);
                }
                catch (Exception ex)
                {
                    erroValidacao = new Validador();
                    erroValidacao.MensagemExcecao = ex.Message;
                    erroValidacao.OrigemExcecao = "NumeroExercicioSocial";
                    erroValidacao.TagCampo = tagSuffix + "2";
                    lErroValidacao.Add(erroValidacao);
                }

                try
                {
                    AtribuirQuantidadeMembroOrgao(remuneracaoOrgao.QuantidadeMembros.ToString());
                }
                catch (Exception ex)
                {
                    erroValidacao = new Validador();
                    erroValidacao.MensagemExcecao = ex.Message;
                    erroValidacao.OrigemExcecao = "QuantidadeMembroOrgao";
                    erroValidacao.TagCampo = tagSuffix + "3";
                    lErroValidacao.Add(erroValidacao);
                }                
            }
            return lErroValidacao;
        }
        #endregion
    }
}
