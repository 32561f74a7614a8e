/*
 * Holds the securities quotation rows of one document as an in-memory list, which is loaded from
 * the data layer when the class is built from a Documento and edited by position through
 * IncluirItem, RemoverItem and IncluirItemDeletado. Salvar() writes the whole list back: it
 * inserts new rows, updates existing ones, deletes the queued removals and then reloads the list
 * from the database. Domain lookups for the form fields go through ListarDominios, which first
 * reads the document's current domain version. Import reads an XML file of quotes, drops exact
 * repeats and saves each row under the target document, while export writes the current list to a
 * fixed file name. VerificarErros checks the loaded list and returns one Validador per failed
 * rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Validacoes;
using System.Collections;
using Torvazo.Formularios.Dados;
using System.Transactions;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;





namespace Torvazo.Formularios.Negocios
{
    public class CotacaoValoresMobiliariosNovoNegocios : NegociosBase, Interfaces.ICotacaoValoresMobiliariosNegocios
    {
        #region Atributos
        /// <summary>
        /// Passed together with Database to every CotacaoValoresMobiliariosDados this class
        /// creates.
        /// </summary>
        private const string ASSINATURA_DADOS = "F9CB7C2A-4BC8-4aa5-BE90-7C51F2E219F0";

        /// <summary>
        /// Appended after a backslash to a folder path by ExportarXml, and by the import methods
        /// when the given path contains no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "CotacaoValoresMobiliarios.xml";

        private Documento _documento;
        /// <summary>
        /// Set by AtribuirEntidadeLista and reset by Salvar(); IncluirItem, RemoverItem and
        /// IncluirItemDeletado leave it unchanged.
        /// </summary>
        public bool HouveAlteracao { get; set; }

        /// <summary>
        /// Rows queued by IncluirItemDeletado; Salvar() passes each to dado.Excluir, and nothing in
        /// this class empties the list afterwards.
        /// </summary>
        List<CotacaoValoresMobiliarios> _excluidosStack = new List<CotacaoValoresMobiliarios>();

        private CotacaoValoresMobiliarios cotacao = new CotacaoValoresMobiliarios();

        /// <summary>
        /// Working list whose positions are the indices taken by VerificarItemJaCadastrado,
        /// IncluirItem and RemoverItem; Salvar() and ImportarXml replace it as a whole.
        /// </summary>
        List<CotacaoValoresMobiliarios> _listaCotacoes = new List<CotacaoValoresMobiliarios>();
        #endregion

        #region Construtores

        /// <summary>
        /// Only NumeroSequencialDocumento is read from the argument: the document is fetched again
        /// through DocumentoNegocios, and that number is then used to load the quotes.
        /// </summary>
        public CotacaoValoresMobiliariosNovoNegocios(Documento documento)
        {

            DocumentoNegocios documentoN = new DocumentoNegocios(documento.NumeroSequencialDocumento);
            _documento = documentoN.RetornarDocumento();

            this.Documento = _documento;

            _listaCotacoes = this.ListarCotacoesValoresMobiliarios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Same steps as the constructor above, with onlyEnet forwarded to DocumentoNegocios.
        /// </summary>
        public CotacaoValoresMobiliariosNovoNegocios(Documento documento, bool onlyEnet)
        {

            DocumentoNegocios documentoN = new DocumentoNegocios(documento.NumeroSequencialDocumento, onlyEnet);
            _documento = documentoN.RetornarDocumento();

            this.Documento = _documento;

            _listaCotacoes = this.ListarCotacoesValoresMobiliarios(documento.NumeroSequencialDocumento);
        }
        /// <summary>
        /// No database read here, so the working list starts empty and _documento is a fresh
        /// Documento.
        /// </summary>
        public CotacaoValoresMobiliariosNovoNegocios()
        {
            _documento = new Documento();
            this.Documento = _documento;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Compares six key fields against every row except the one at indice, so a row being
        /// edited does not match itself. For example, re-saving row 2 with the same keys skips i =
        /// 2 and returns false. For a new row, pass indice &gt;= Count so that all rows are
        /// compared.
        /// </summary>
        public bool VerificarItemJaCadastrado(int indice, CotacaoValoresMobiliarios cotacao)
        {
            bool retorno = false;

            for (int i = 0; i < _listaCotacoes.Count; i++)
            {
                if (i != indice)
                {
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
            }
            return retorno;
        }

        /// <summary>
        /// An index inside the list replaces that row; any other index appends at the end, so with
        /// Count 3 and indice 7 the row lands at position 3, not 7.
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
        /// Removes by position when indice is in range; otherwise List.Remove drops the first equal
        /// row, or does nothing if there is none. Neither path queues the row for database
        /// deletion; that needs IncluirItemDeletado as well.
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

        /// <summary>
        /// The null check matters because ImportarXml assigns the deserializer's result to the list
        /// before testing it, so a failed import leaves the field null.
        /// </summary>
        public void AtribuirEntidadeLista(CotacaoValoresMobiliarios cotacao)
        {
            this.HouveAlteracao = true;
            if (_listaCotacoes == null)
            {
                _listaCotacoes = new List<CotacaoValoresMobiliarios>();
            }
            _listaCotacoes.Add(cotacao);
        }

        public List<ExercicioSocial> ListarExerciciosSociais()
        {
            List<ExercicioSocial> lista = new List<ExercicioSocial>();
            // The cast throws InvalidCastException if ListarExercicios returns an IList that is
            // not a List; the using block disposes exer in either case.
            using (ExercicioSocialNegocios exer = new ExercicioSocialNegocios(this._documento))
            {
                lista = (List<ExercicioSocial>)exer.ListarExercicios();
            }

            return lista;
        }

        public IList<DetalheDominio> ListaEscalaCotacao()
        {
            return ListarDominios(TipoDominio.EscalaCotacao);
        }
        #endregion

        #region ListarDominios

        /// <summary>
        /// Looks up the current domain version for this document and domain type, then passes that
        /// version twice, so the lookup is pinned to one version. The version goes through string
        /// into Convert.ToInt16, which throws OverflowException above 32767. The language comes
        /// from Idioma.IdiomaConfigurado.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {

            IList<DetalheDominio> lista;
            DominioNegocios dominioNegocios = new DominioNegocios();

            short versao = Convert.ToInt16(dominioNegocios.RetornarDominioAtual( this._documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            lista = dominioNegocios.ListarDominios(Entidades.Idioma.IdiomaConfigurado, versao, versao, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return lista;
        }

        public IList<DetalheDominio> ListarMercadoValorMobiliario(int codigoSelecionado)
        {
            // The int-to-short cast wraps without an error in an unchecked context, so 40000 would
            // arrive as -25536.
            return ListarDominios(TipoDominio.MercadoValorMobiliario, TipoDominio.TipoDominioMercadoValorMobiliario, (short)codigoSelecionado);
        }

        public IList<DetalheDominio> ListarEscalaAcao()
        {
            return ListarDominios(TipoDominio.EscalaCotacao, TipoDominio.Nenhum, 0, 0);
        }

        public IList<DetalheDominio> ListarEspecieAcao()
        {
            return ListarDominios(TipoDominio.EspecieAcao, TipoDominio.TipoDominioMercadoValorMobiliario, 0, 1);
        }

        public IList<DetalheDominio> ListarClasseAcao()
        {
            return ListarDominios(TipoDominio.ClasseAcao, TipoDominio.EspecieAcao, 0, 2);
        }

        public IList<DetalheDominio> ListarEntidadeAdministradora(int versaoDominio, short opcaoDominio)
        {
            return ListarDominios(TipoDominio.TipoDominioEntidadeAdministradoraDeducoes, TipoDominio.MercadoValorMobiliario, versaoDominio, opcaoDominio);
        }

        #endregion

        #region Manter

        /// <summary>
        /// Rows with CodigoCotacao 0 are inserted through Salvar(cot), which opens its own data
        /// object and updates the pending status once per row; every other row is updated in place.
        /// Queued deletions run after all inserts and updates.
        /// </summary>
        public void Salvar()
        {
            using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                foreach (CotacaoValoresMobiliarios cot in _listaCotacoes)
                {
                    if (cot.CodigoCotacao == 0)
                    {
                        Salvar(cot);
                    }
                    else
                    {
                        dado.Atualizar(cot, (int)TipoDocumento.FormularioCotacoesValoresMobiliarios);
                    }
                }

                foreach (CotacaoValoresMobiliarios c in _excluidosStack)
                {
                    dado.Excluir(c);
                }
            }
            // Pending status is updated for the loaded document even when the list and the delete
            // queue were both empty.
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            this.HouveAlteracao = false;
            // Clear also empties any list a caller got earlier from RetornarLista, because that
            // method returns this same instance. The reload then replaces it with what the
            // database now holds.
            _listaCotacoes.Clear();
            _listaCotacoes = new List<CotacaoValoresMobiliarios>();
            _listaCotacoes = this.ListarCotacoesValoresMobiliarios(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// The pending update uses the row's own Formulario.Documento number rather than
        /// _documento, so callers such as ImportarXml must set it first; a null Formulario throws
        /// NullReferenceException after the row is saved.
        /// </summary>
        public void Salvar(CotacaoValoresMobiliarios cotacao)
        {
            using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                dado.Salvar(cotacao, (int)TipoDocumento.FormularioCotacoesValoresMobiliarios);
            }
            AtualizarPendenciaDocumento(true, false, cotacao.Formulario.Documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Overload resolution picks this method for an int argument and the one below for a long,
        /// so the argument's type decides which document number gets its pending status updated.
        /// </summary>
        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                dado.ExcluirTodos(numeroSequencialRegistroNorrovio);
            }
            // This overload reads the document number from the document loaded by the
            // constructor; the long overload below uses its own argument instead.
            AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
        }

        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                dado.ExcluirTodos(numeroSequencialDocumento);
            }
            AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
        }

        #endregion

        #region Listar
        /// <summary>
        /// Returns the working list itself rather than a copy, so changes made by the caller affect
        /// what Salvar() writes.
        /// </summary>
        public List<CotacaoValoresMobiliarios> RetornarLista()
        {
            return _listaCotacoes;
        }

        public CotacaoValoresMobiliarios Selecionar(CotacaoValoresMobiliarios cotacao)
        {
            CotacaoValoresMobiliarios norrovio = null;
            try
            {
                using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
                {
                    norrovio = dado.Selecionar(cotacao);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return norrovio;
        }

        /// <summary>
        /// Reads straight from the database and leaves _listaCotacoes alone; the constructors and
        /// Salvar() are the callers that assign its result.
        /// </summary>
        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios(long numeroSequencialDocumento)
        {
            using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                return dado.ListarCotacoesValoresMobiliarios(numeroSequencialDocumento);
            }
        }

        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios()
        {
            using (CotacaoValoresMobiliariosDados dado = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                return dado.ListarCotacoesValoresMobiliarios();
            }
        }

        #endregion

        #region Validacao

        /// <summary>
        /// The format check runs first, so DateTime.Parse is reached only for strings that
        /// ValidarDataValida accepts; the period bounds come straight from the ExercicioSocial
        /// argument.
        /// </summary>
        public bool ValidarCampoData(string data, ExercicioSocial exe)
        {
            bool valido = false;
            valido = ValidacaoFormularioBase.ValidarDataValida(data);
            if (valido)
            {
                valido = ValidacaoFormularioBase.ValidarDataDentroPeriodo(DateTime.Parse(data), exe.DataInicioExercicioSocial, exe.DataFimExercicioSocial);
            }
            return valido;
        }
        
        /// <summary>
        /// Finds the bounds by exercise number among the document's DatasExerciciosSociais. If
        /// several entries match, the last one wins. If none matches, both bounds keep the DateTime
        /// default, January 1 of year 1, and that empty range goes to ValidarDataDentroPeriodo.
        /// Converting the document number through string to Int32 throws OverflowException above
        /// int.MaxValue.
        /// </summary>
        public bool ValidarCampoData(string data, int exe)
        {
            bool valido = false;
            DateTime dataExercicioInicio = new DateTime();
            DateTime dataExercicioFim = new DateTime();
            valido = ValidacaoFormularioBase.ValidarDataValida(data);
            if (valido)
            {
                DatasExerciciosSociaisNegocios datasExe = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento.ToString()));
                List<DatasExerciciosSociais> datas = datasExe.Listar();
                foreach (DatasExerciciosSociais date in datas)
                {
                    if (exe == date.NumeroExercicioSocial)
                    {
                        dataExercicioInicio = date.DtInicioExercicio;
                        dataExercicioFim = date.DtFimExercicio;
                    }
                }

                valido = ValidacaoFormularioBase.ValidarDataDentroPeriodo(DateTime.Parse(data), dataExercicioInicio, dataExercicioFim);
            }
            return valido;
        }

        /// <summary>
        /// VerificarErros reads a false result as an unfilled description.
        /// </summary>
        public bool ValidarCampoDescricaoOutrosValores(string descricao)
        {
            bool valido = false;
            valido = ValidacaoFormularioBase.ValidarCampoVazioOuNulo(descricao);
            return valido;
        }
        #endregion

        #region Reaproveitamento

        /// <summary>
        /// VerificarExercicioSocial runs before anything else because its call comes ahead of the
        /// reads of ExisteExecicioSocial3 and ExisteExecicioSocial4 below.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);
            using (CotacaoValoresMobiliariosDados dados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                List<CotacaoValoresMobiliarios> listaFormularios = dados.ListarCotacoesValoresMobiliarios(numeroSequencialDocumentoAntigo);

                // When VerificarNovaVersaoFRE is false, only rows from exercise 2 or 3 are copied,
                // each shifted one exercise later: 2 becomes 3 if ExisteExecicioSocial3, and 3
                // becomes 4 if ExisteExecicioSocial4. Rows from any other exercise are not copied.
                // Because the branches form an else-if, a row moved from 2 to 3 is not moved
                // again.
                if (!VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (CotacaoValoresMobiliarios reaprovarFormularioReferencia in listaFormularios)
                    {
                        if (reaprovarFormularioReferencia.Exercicio.NumeroSequencialExercicioSocial == 2 && ExisteExecicioSocial3)
                        {
                            reaprovarFormularioReferencia.Exercicio.NumeroSequencialExercicioSocial++;
                            reaprovarFormularioReferencia.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            dados.Salvar(reaprovarFormularioReferencia, (int)TipoDocumento.FormularioCotacoesValoresMobiliarios);
                        }
                        else if (reaprovarFormularioReferencia.Exercicio.NumeroSequencialExercicioSocial == 3 && ExisteExecicioSocial4)
                        {
                            reaprovarFormularioReferencia.Exercicio.NumeroSequencialExercicioSocial++;
                            reaprovarFormularioReferencia.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            dados.Salvar(reaprovarFormularioReferencia, (int)TipoDocumento.FormularioCotacoesValoresMobiliarios);
                        }
                    }
                }
                else
                {
                    // In this branch every row is copied with its exercise number unchanged, and
                    // only the referenced document number is replaced.
                    foreach (CotacaoValoresMobiliarios reaprovarFormularioReferencia in listaFormularios)
                    {
                        reaprovarFormularioReferencia.Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        dados.Salvar(reaprovarFormularioReferencia, (int)TipoDocumento.FormularioCotacoesValoresMobiliarios);
                    }
                }
            }

        }

        #endregion

        #region Metodos

        /// <summary>
        /// The catch block rethrows with throw; so the original stack trace is preserved.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (CotacaoValoresMobiliariosDados dados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Importa/Exporta
        /// <summary>
        /// The export holds a shallow copy of the list, so it contains the same row objects. Its
        /// type, List&lt;CotacaoValoresMobiliarios&gt;, matches what the import methods
        /// deserialize.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            List<CotacaoValoresMobiliarios> cotacoes = new List<CotacaoValoresMobiliarios>();
            cotacoes.AddRange(_listaCotacoes);
           
            Serializador.SerializarXml(cotacoes, caminhoArquivo);
        }

        /// <summary>
        /// A path containing ".xml" anywhere is treated as the file itself; any other path is
        /// treated as a folder. parametros[0] must exist and its text must parse as an int in
        /// Idioma.Cultura, so a long above int.MaxValue from ImportarXmlQuadro throws
        /// OverflowException.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
                        
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            //Deserializa o que veio do sistema Valores Mobiliarios para poder inseri-los do documento importado no banco.
            _listaCotacoes = Serializador.DeserializarXml<List<CotacaoValoresMobiliarios>>(caminhoArquivo);

            if (_listaCotacoes != null)
            {
                #region Remove informações duplicadas -- bug 14820 (tap 18231)
                // Removes rows that match another row on every listed field, Exercicio number
                // included, so Exercicio must not be null. After each removal the scan restarts
                // from i = 0, because i = -1 becomes 0 after i++. This keeps the first occurrence
                // in file order. For example, with rows A, B, A' where A' equals A, i = 0 matches
                // j = 2, index 2 is removed, and the rescan of A, B finds nothing.
                for (int i = 0; i < _listaCotacoes.Count; i++)
                {
                    for (int j = 0; j < _listaCotacoes.Count; j++)
                    {
                        if (i != j)
                        {
                            if (
                                _listaCotacoes[i].ClasseAcaoPN == _listaCotacoes[j].ClasseAcaoPN &&
                                _listaCotacoes[i].ClasseAcaoPNDescricao == _listaCotacoes[j].ClasseAcaoPNDescricao &&
                                _listaCotacoes[i].CodigoEscalaCotacao == _listaCotacoes[j].CodigoEscalaCotacao &&
                                _listaCotacoes[i].DataFimTrimestre == _listaCotacoes[j].DataFimTrimestre &&
                                _listaCotacoes[i].DescricaoOutrosValores == _listaCotacoes[j].DescricaoOutrosValores &&
                                _listaCotacoes[i].EntidadeAdministradora == _listaCotacoes[j].EntidadeAdministradora &&
                                _listaCotacoes[i].EntidadeAdministradoraDescricao == _listaCotacoes[j].EntidadeAdministradoraDescricao &&
                                _listaCotacoes[i].EspecieAcao == _listaCotacoes[j].EspecieAcao &&
                                _listaCotacoes[i].EspecieAcaoDescricao == _listaCotacoes[j].EspecieAcaoDescricao &&
                                _listaCotacoes[i].Exercicio.NumeroSequencialExercicioSocial == _listaCotacoes[j].Exercicio.NumeroSequencialExercicioSocial &&
                                _listaCotacoes[i].MaiorCotacao == _listaCotacoes[j].MaiorCotacao &&
                                _listaCotacoes[i].MenorCotacao == _listaCotacoes[j].MenorCotacao &&
                                _listaCotacoes[i].MercadoValMobiliarioDescricao == _listaCotacoes[j].MercadoValMobiliarioDescricao &&
                                _listaCotacoes[i].MercadoValorMobiliario == _listaCotacoes[j].MercadoValorMobiliario &&
                                _listaCotacoes[i].ValorMobiliario == _listaCotacoes[j].ValorMobiliario &&
                                _listaCotacoes[i].ValorMobiliarioDescricao == _listaCotacoes[j].ValorMobiliarioDescricao &&
                                _listaCotacoes[i].VolumeNegociado == _listaCotacoes[j].VolumeNegociado &&
                                _listaCotacoes[i].CotacaoMedia == _listaCotacoes[j].CotacaoMedia
                                )
                            {
                                _listaCotacoes.RemoveAt(j);
                                i = -1;//recomeca o laco, caso contrario, posso perder algum registro | Olhar bug 26809
                                break;
                            }
                        }
                    }
                }
                #endregion

                //Inclui no banco de dados com o numero do documento que o usuario esta editando.
                for (int i = 0; i < _listaCotacoes.Count; i++)
                {
                    _listaCotacoes[i].Formulario.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    _listaCotacoes[i].Exercicio.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                    Salvar(_listaCotacoes[i]);
                }
            }
            else
            {
                // By this point _listaCotacoes has already been set to null by the failed
                // deserialization.
                throw new ValorInvalidoExcecao("COTACAO_NAO_IMPORTADA_VAZIA");
            }
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The file is deserialized here only to test for null, and again inside ImportarXml,
            // using the same path rule.
            if (Serializador.DeserializarXml<List<CotacaoValoresMobiliarios>>(caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML) == null)
                throw new ValorInvalidoExcecao("COTACAO_NAO_IMPORTADA_VAZIA");
            //Atualizar dados Atuais
            using (CotacaoValoresMobiliariosDados dados = new CotacaoValoresMobiliariosDados(Database, ASSINATURA_DADOS))
            {
                // Existing quotes for the document are deleted once the file has been read, so the
                // import replaces the table instead of adding to it, and a file that cannot be read
                // leaves them in place.
                dados.ExcluirTodos(numeroSequencialDocto);
            }

            // The long is boxed into the params array, and ImportarXml parses its text back as an
            // int.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Looks up the field-group key for this document, then builds Validador entries against
        /// it. Each check sits in its own try block, so one row can produce two entries. Exceptions
        /// thrown by the checks themselves, such as a parse failure, also become entries carrying
        /// their own message.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            List<Validador> validadorlista = new List<Validador>();
            string campo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios gqqsn = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            campo = gqqsn.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioCotacoesValoresMobiliariosNovo");

            GrupoQuadroCampoNegocios gQCN = new GrupoQuadroCampoNegocios(campo, _documento.NumeroSequencialDocumento);



                    // The exception is thrown and caught at once only so that its message feeds
                    // the same Validador constructor the other checks use.
                    if (_listaCotacoes.Count <= 0)
                    {
                        try
                        {
                            throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                        }
                        catch (Exception ex)
                        {
                            validadorlista.Add(new Validador(ex.Message, gQCN.RetornaExcecao(campo, TipoVerificacaoErro.VerificarErroCampo), "CotacaoValoresMobiliariosNegocio", campo));
                        }
                    }
                foreach (CotacaoValoresMobiliarios c in _listaCotacoes)
            {
                
                    try 
                    { 
                        // ToShortDateString and DateTime.Parse both use the current culture, so
                        // the date round-trips between them.
                        if(!ValidarCampoData(c.DataFimTrimestre.ToShortDateString(), c.Exercicio.NumeroSequencialExercicioSocial))
                            throw new Exception(LiteralTraduzida("DATA_DENTRO_EXSO").DescricaoLiteral);
                    }
                    catch (Exception ex)
                    {
                       // Date errors go under the key campo + "2", and missing descriptions under
                       // campo + "8".
                       validadorlista.Add(new Validador(ex.Message, gQCN.RetornaExcecao(campo + "2", TipoVerificacaoErro.VerificarErroLote), "CotacaoValoresMobiliariosNegocio", campo+ "2"));
                    }
                

                try
                {
                    // A ValorMobiliario of 1 or less skips the description check, while 2 or
                    // higher requires DescricaoOutrosValores to be filled.
                    if(c.ValorMobiliario > 1)
                    { 
                        if (!ValidarCampoDescricaoOutrosValores(c.DescricaoOutrosValores) )
                            throw new Exception(LiteralTraduzida("CAMPO_NAO_PREENCHIDO").DescricaoLiteral);
                    }
                }
                catch (Exception ex)
                {
                    validadorlista.Add(new Validador(ex.Message, gQCN.RetornaExcecao(campo + "8", TipoVerificacaoErro.VerificarErroLote), "CotacaoValoresMobiliariosNegocio", campo+ "8"));
                }
            }
            return validadorlista;
        }
        #endregion
    }
}
