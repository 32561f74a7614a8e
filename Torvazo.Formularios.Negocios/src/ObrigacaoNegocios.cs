/*
 * Keeps the debt rows (Divida) of one document in memory, lets a screen edit them one fiscal year
 * at a time, checks them, and writes them back through ObrigacaoDados. The constructors load every
 * row of the document into _listaObrigacoes and swap each row's type and guarantee codes for the
 * cached domain entries. SelecionarPorExercicioSocial moves the rows of the chosen year into
 * _listaObrigacoesPorExercicioSocial. AtribuirLinhaSelecionada points _obrigacao at one of those
 * rows or at a new blank one, and the Atribuir/Retornar members read and write that row. Salvar
 * merges the two lists, deletes every stored row of the document, inserts the merged list again
 * and saves each year's observation. XML import ends in the same Salvar, and VerificarErros runs
 * each row back through the setters to gather Validador entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class ObrigacaoNegocios : NegociosBase
    {
        /// <summary>
        /// When true, AtribuirCodigoTipoGarantia and AtribuirCodigoTipoObrigacao accept an option
        /// code of zero or less, so rows can be loaded before the required-field check applies.
        /// </summary>
        bool _carregamentoInicial;
        /// <summary>
        /// Set by the setters only when a new value differs from the stored one, and by adding,
        /// removing or starting a row; it is cleared only after Salvar completes without an
        /// exception.
        /// </summary>
        bool _houveAlteracao = false;
        /// <summary>
        /// Rows of every fiscal year except the selected one, which sit in
        /// _listaObrigacoesPorExercicioSocial; between them the two lists hold each row exactly
        /// once.
        /// </summary>
        List<Divida> _listaObrigacoes;
        /// <summary>
        /// Rows of the selected fiscal year, which the screen edits directly; it stays null until
        /// SelecionarPorExercicioSocial or PrepararListaParaSalvar first creates it.
        /// </summary>
        List<Divida> _listaObrigacoesPorExercicioSocial;
        /// <summary>
        /// Fiscal-year entries built by ListarDatasExerciciosSociais; Salvar writes the
        /// ObservacaoDividas of each entry in it.
        /// </summary>
        List<DatasExerciciosSociais> _datasExercicio;
        /// <summary>
        /// Domain caches that ListarTodasObrigacoes uses to replace a row's code-only
        /// DetalheDominio with the cached entry that has the same CodigoOpcao.
        /// </summary>
        List<DetalheDominio> _listaTipoObrigacao;
        List<DetalheDominio> _listaTipoGarantia;
        /// <summary>
        /// The current row; every Atribuir and Retornar member of a row field reads or writes this
        /// object.
        /// </summary>
        Divida _obrigacao;
        Documento _documento = new Documento();
        /// <summary>
        /// The selected fiscal year; AtribuirObservacaoDivida edits its ObservacaoDividas in place.
        /// </summary>
        DatasExerciciosSociais _ExercicioSocialSelecionado = new DatasExerciciosSociais();
        DatasExerciciosSociaisNegocios _datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
        /// <summary>
        /// True only while VerificarErros runs, so that the year switches it makes do not write the
        /// selected year back into _datasExercicio.
        /// </summary>
        bool _estaValidando = false;
        /// <summary>
        /// Index into _listaObrigacoesPorExercicioSocial of the row being edited; -1 means a new
        /// row is being filled in.
        /// </summary>
        int _linhaSelecionada = -1;

        /// <summary>
        /// Appended to a folder path by ExportarXml, ImportarXml and ImportarXmlQuadro.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "Dividas.xml";
        /// <summary>
        /// Passed to every ObrigacaoDados instance this class opens.
        /// </summary>
        private const string ASSINATURA = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_DATAS_EXERCICIOS_SOCIAIS = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_DATA_ULT_INFO_CONTABIL = "228B5971-54E4-4dcd-9F67-4FAF9A34716E";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        /// <summary>
        /// Lets the screen ask whether there is unsaved work since the last successful Salvar.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Set by the caller around loading so that empty type codes do not raise
        /// CAMPO_OBRIGATORIO.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        
        /// <summary>
        /// The document is loaded first because ListarTodasObrigacoes filters the stored rows by
        /// _documento.NumeroSequencialDocumento.
        /// </summary>
        public ObrigacaoNegocios(long numeroSequencialDocumento)
        {
            _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
            _listaObrigacoes = new List<Divida>();
            _listaObrigacoes.AddRange(ListarTodasObrigacoes());
            _obrigacao = new Divida();

        }

        /// <summary>
        /// Same loading as the other document constructor, with onlyEnet passed on to
        /// DocumentoNegocios.
        /// </summary>
        public ObrigacaoNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            _listaObrigacoes = new List<Divida>();
            _listaObrigacoes.AddRange(ListarTodasObrigacoes());
            _obrigacao = new Divida();

        }

        /// <summary>
        /// Only creates an empty Documento; _listaObrigacoes, _obrigacao and the domain caches stay
        /// null, so members that read them need one of the document constructors.
        /// </summary>
        public ObrigacaoNegocios()
        {
            _documento = new Documento();
        }

        #region IFormularioReferencia Members

        /// <summary>
        /// Writes only _listaObrigacoes, so rows still in the per-year list are left out unless
        /// they were merged first, as Salvar or PrepararListaParaSalvar do.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // A folder is expected here, for example "C:\saida" becomes "C:\saida\Dividas.xml".
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_listaObrigacoes != null)
            {
                Serializador.SerializarXml(_listaObrigacoes, caminhoArquivo);
            }
        }

        /// <summary>
        /// parametros[0] must hold the target document number; the rows read from the file replace
        /// the stored rows of that document.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Contains is case-sensitive, so a path ending in ".XML" is treated as a folder and
            // gets the default file name appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            try
            {
                List<Divida> importados = new List<Divida>();
                importados = Serializador.DeserializarXml<List<Divida>>(caminhoArquivo);
                _listaObrigacoes = new List<Divida>();

                if (importados != null)
                {
                    // The number goes through ToString, so both a boxed long (as ImportarXmlQuadro
                    // passes) and a numeric string work.
                    _documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0].ToString());

                    DataUltimaInformacaoContabilNegocios neg = new DataUltimaInformacaoContabilNegocios();

                    foreach (Divida obr in importados)
                    {
                        // Rows of year 1 are kept only when Selecionar returns an entry for this
                        // document and year 1; rows of year 2 are always kept; rows of any other
                        // year number are dropped. Convert.ToInt32 throws OverflowException for a
                        // document number beyond the int range.
                        if ((obr.ExercicioSocial.NumeroExercicioSocial == 1 && neg.Selecionar(Convert.ToInt32(_documento.NumeroSequencialDocumento), obr.ExercicioSocial.NumeroExercicioSocial) != null) ||
                            (obr.ExercicioSocial.NumeroExercicioSocial == 2))
                        {
                            // Each imported row is moved onto the current document, whatever
                            // number it had in the file.
                            obr.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                            _listaObrigacoes.Add(obr);
                        }
                    }
                    // Salvar deletes the document's existing rows before inserting these, so an
                    // empty file list leaves the document with no rows.
                    Salvar();
                }
                else
                {
                    // Only a null result from deserialization is rejected; an empty list goes
                    // through to Salvar.
                    throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
                }

            }
            catch (Exception)
            {
                throw;
            }

            // The result is always null; callers get the effect through the database.
            return null;
        }

        /// <summary>
        /// Importar XML individualmente para o Quadro ITR
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML.</param>
        /// <param name="numeroSequencialDocto">Número sequencial do documento.</param>
        /// <returns>Objeto importado.</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The same folder-or-file rule as ImportarXml, with the default file name appended
            // when ".xml" is absent.
            string caminhoVerificado = caminhoArquivo.Contains(".xml") ? caminhoArquivo : caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The file is checked before anything is deleted, so an unreadable or null file leaves
            // the stored rows untouched; ImportarXml reads it a second time.
            if (Serializador.DeserializarXml<List<Divida>>(caminhoVerificado) == null)
                throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
            using (ObrigacaoDados dados = new ObrigacaoDados(Database, ASSINATURA))
            {
                Divida divida = new Divida();
                divida.Documento.NumeroSequencialDocumento = numeroSequencialDocto;

                // Removes every stored row of the document, then ImportarXml rebuilds them from
                // the file and its Salvar deletes once more before inserting.
                dados.Excluir(divida);
            }

            // numeroSequencialDocto travels as parametros[0] of ImportarXml.
            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }


        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Collects problems as Validador entries instead of throwing; each row is fed through the
        /// same setters the screen uses, so their checks produce the messages.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            _estaValidando = true;
            Validador validador = null;
            List<Validador> validadores = new List<Validador>();
            string tagCampo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios a = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The group tag forms the base of every TagCampo; suffixes such as "2", "3", "4" and
            // "5_2" to "5_5" mark the checked field.
            tagCampo = a.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioObrigacao");
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tagCampo, _documento.NumeroSequencialDocumento);

            // Rows in both lists are counted; zero rows yields a single NENHUM_REGISTRO_CADASTRADO
            // entry typed as a strong error. _listaObrigacoes must not be null here.
            if (_listaObrigacoes.Count + (_listaObrigacoesPorExercicioSocial == null ? 0 : _listaObrigacoesPorExercicioSocial.Count) <= 0)
            {
                try
                {
                    // Thrown and caught at once so the entry carries the exception's message text.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception x)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = x.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo;
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Forte);
                    validadores.Add(validador);
                }
            }

            // Iterating a copy keeps the loop stable while SelecionarPorExercicioSocial moves rows
            // between the two real lists.
            List<Divida> _tempObrigacoesPorExercicioSocial = new List<Divida>();
            _tempObrigacoesPorExercicioSocial.AddRange(_listaObrigacoes);
            if (_listaObrigacoesPorExercicioSocial != null)
                _tempObrigacoesPorExercicioSocial.AddRange(_listaObrigacoesPorExercicioSocial);
            // Kept so _obrigacao can point back at the edited row once the loop ends.
            Divida obrigacaoEmEdicao = _obrigacao;
            for (int i = 0; i < _tempObrigacoesPorExercicioSocial.Count; i++)
            {
                Divida obrigacao = _tempObrigacoesPorExercicioSocial[i];
                _obrigacao = obrigacao;
                // When a row belongs to another year, that year is selected, which moves rows
                // between the lists. For rows of years 1 and 2 with year 2 selected, year 1
                // becomes selected, so afterwards the selection and the per-year list follow the
                // last checked row.
                if (_ExercicioSocialSelecionado.NumeroExercicioSocial != obrigacao.ExercicioSocial.NumeroExercicioSocial)
                {
                    this.SelecionarPorExercicioSocial(obrigacao.ExercicioSocial);
                }

                try
                {
                    // The setters write into _obrigacao, which points at the checked row itself
                    // during validation; the row being edited is restored afterwards.
                    this.AtribuirCodigoTipoObrigacao(obrigacao.CodigoTipoObrigacao);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo + "2";
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Forte);
                    validadores.Add(validador);
                }

                try
                {
                    this.AtribuirCodigoTipoGarantia(obrigacao.CodigoTipoGarantia);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Garantia";
                    validador.TagCampo = tagCampo + "3";
                    validador.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.Forte);
                    validadores.Add(validador);
                }

                try
                {
                    // Each value is turned into text and parsed back with the current culture, so
                    // a stored value passes unless it is out of line; these entries carry no
                    // TipoExcecao.
                    this.AtribuirValorObrigacaoInferiorAUmAno(obrigacao.ValorDividaInferiorAUmAno.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo + "5_2";
                    validadores.Add(validador);
                }
                try
                {
                    this.AtribuirValorObrigacaoUmATresAnos(obrigacao.ValorDividaUmATresAnos.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo + "5_3";
                    validadores.Add(validador);
                }
                try
                {
                    this.AtribuirValorObrigacaoTresACincoAnos(obrigacao.ValorDividaTresACincoAnos.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo + "5_4";
                    validadores.Add(validador);
                }
                try
                {
                    this.AtribuirValorObrigacaoSuperiorACincoAnos(obrigacao.ValorDividaSuperiorACincoAnos.ToString());
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo + "5_5";
                    validadores.Add(validador);
                }
                try
                {

                    // Reads the guarantee just set on _obrigacao; when its option code is 4,
                    // DescricaoOutrasGarantias must be non-empty or DOCUMENTO_OBRIGATORIO is
                    // recorded under suffix "4".
                    DetalheDominio codigoTipoGarantia = this.RetornarCodigoTipoGarantia();
                    if (codigoTipoGarantia.Dominio.CodigoOpcao == 4)
                    {
                        if (string.IsNullOrEmpty(_tempObrigacoesPorExercicioSocial[i].DescricaoOutrasGarantias))
                        {
                            throw new ValorInvalidoExcecao("DOCUMENTO_OBRIGATORIO");
                        }
                    }
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "Obrigacao";
                    validador.TagCampo = tagCampo + "4";
                    validadores.Add(validador);
                }

            }
            // _estaValidando is cleared only here, so an exception escaping the loop leaves it
            // true.
            _obrigacao = obrigacaoEmEdicao;
            _estaValidando = false;
            return validadores;
        }

        #endregion

        /// <summary>
        /// Refreshes the cache and returns a separate list, so changes the caller makes to the
        /// returned list do not reach _listaTipoObrigacao.
        /// </summary>
        public List<DetalheDominio> ListarTipoObrigacao()
        {
            _listaTipoObrigacao = new List<DetalheDominio>();
            List<DetalheDominio> dominiosArmazenados = new List<DetalheDominio>();

            foreach (DetalheDominio detalhe in ListarDominios(TipoDominio.TipoObrigacao))
                dominiosArmazenados.Add(detalhe);

            _listaTipoObrigacao.AddRange(dominiosArmazenados);

            return dominiosArmazenados;
        }

        /// <summary>
        /// Refreshes the guarantee cache, sorted by CodigoOpcao ascending, so codes 3, 1, 2 come
        /// out as 1, 2, 3; the caller gets its own list.
        /// </summary>
        public List<DetalheDominio> ListarTipoGarantias()
        {
            _listaTipoGarantia = new List<DetalheDominio>();
            List<DetalheDominio> dominiosArmazenados = new List<DetalheDominio>();

            foreach (DetalheDominio detalhe in ListarDominios(TipoDominio.TipoGarantia))
                dominiosArmazenados.Add(detalhe);

            dominiosArmazenados.Sort(delegate(DetalheDominio x, DetalheDominio y)
            {
                return x.Dominio.CodigoOpcao.CompareTo(y.Dominio.CodigoOpcao);
            });
            _listaTipoGarantia.AddRange(dominiosArmazenados);

            return dominiosArmazenados;
        }


        /// <summary>
        /// Loads the current document's rows and swaps their code-only domain values for the cached
        /// full entries.
        /// </summary>
        private List<Divida> ListarTodasObrigacoes()
        {
            List<Divida> lista;

            using (ObrigacaoDados dados = new ObrigacaoDados(Database, ASSINATURA))
            {
                Divida divida = new Divida();
                divida.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;

                lista = new List<Divida>(dados.Listar(divida));

                // Both caches are filled together, so checking one is enough; on the first call
                // both are null.
                if (_listaTipoObrigacao == null)
                {
                    this.ListarTipoObrigacao();
                    this.ListarTipoGarantias();
                }

                // For each row, the cached entry with the same CodigoOpcao replaces the loaded
                // one; if none matches, the loaded value stays, and with duplicate codes the last
                // match wins.
                foreach (Divida divida1 in lista)
                {
                    foreach (var detalheDominio in _listaTipoObrigacao)
                    {
                        if (divida1.CodigoTipoObrigacao.Dominio.CodigoOpcao == detalheDominio.Dominio.CodigoOpcao)
                        {
                            divida1.CodigoTipoObrigacao = detalheDominio;
                        }
                    }

                    foreach (var detalheDominio in _listaTipoGarantia)
                    {
                        if (divida1.CodigoTipoGarantia.Dominio.CodigoOpcao == detalheDominio.Dominio.CodigoOpcao)
                        {
                            divida1.CodigoTipoGarantia = detalheDominio;
                        }
                    }
                }
            }
            return lista;
        }
        /// <summary>
        /// Retorna o codigo tipo Obrigacao
        /// informado no objeto Obrigacao.
        /// </summary>
        /// <returns></returns>
        public DetalheDominio RetornarCodigoTipoObrigacao()
        {
            return _obrigacao.CodigoTipoObrigacao;
        }

        /// <summary>
        /// Retorna o código tipo da garantia informada no objeto Obrigacao.
        /// </summary>
        /// <returns>DetalheDominio com informações da descrição e código da garantia informado.</returns>
        public DetalheDominio RetornarCodigoTipoGarantia()
        {
            return _obrigacao.CodigoTipoGarantia;
        }


        /// <summary>
        /// Método para listar as datas dos exercícios sociais com busca em dados.
        /// </summary>
        /// <returns>BindingList de datas exercícios sociais.</returns>
        public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
        {
            BindingList<DatasExerciciosSociais> retorno = new BindingList<DatasExerciciosSociais>();
            _datasExercicio = new List<DatasExerciciosSociais>();
            // An explicit cast, so in an unchecked context a number beyond the int range wraps
            // instead of failing.
            int NumeroSequencialDocumento = (int)_documento.NumeroSequencialDocumento;
            int numeroExercicioSocial = 0;
            using (DataUltimaInformacaoContabilDados dadoDataUltimaInformacao = new DataUltimaInformacaoContabilDados(Database, ASSINATURA_DATA_ULT_INFO_CONTABIL, NumeroSequencialDocumento, numeroExercicioSocial))
            {
                StringBuilder intervalos = new StringBuilder();
                DataUltimaInformacaoContabil dataUltimaInformacao = dadoDataUltimaInformacao.SelecionarUltima(NumeroSequencialDocumento);
                if (dataUltimaInformacao != null)
                {
                    DatasExerciciosSociais dt = new DatasExerciciosSociais(dataUltimaInformacao.DatasExerciciosSociais.NumeroExercicioSocial, dataUltimaInformacao.DataInicio, dataUltimaInformacao.DataFim);
                    // An unset start (DateTime.MinValue) leaves Intervalos empty; otherwise it is
                    // "Atual" for an unset end, or the end date as dd/MM/yyyy in Idioma.Cultura.
                    if (!DateTime.MinValue.Equals(dt.DtInicioExercicio))
                    {
                        if (DateTime.MinValue.Equals(dt.DtFimExercicio))
                            intervalos.Append("Atual");
                        else
                            intervalos.Append(dt.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                    }
                    // Entries whose Intervalos stays empty, that is those without a start date,
                    // are not listed.
                    if (!0.Equals(intervalos.Length))
                    {
                        dt.Intervalos = intervalos.ToString();
                        _datasExercicio.Add(dt);
                    }
                }
            }
            using (DatasExerciciosSociaisDados dado = new DatasExerciciosSociaisDados(Database, ASSINATURA_DATAS_EXERCICIOS_SOCIAIS, NumeroSequencialDocumento))
            {
                StringBuilder intervalos = new StringBuilder();
                List<DatasExerciciosSociais> lista = dado.Listar(1, false);
                if (lista != null)
                {
                    // Only the entry for year 2 is taken from this source.
                    DatasExerciciosSociais member = lista.Find(delegate(DatasExerciciosSociais i)
                    {
                        return i.NumeroExercicioSocial == 2;
                    });
                    if (member != null)
                    {
                        if (!DateTime.MinValue.Equals(member.DtInicioExercicio))
                        {
                            if (DateTime.MinValue.Equals(member.DtFimExercicio))
                                intervalos.Append("Atual");
                            else
                                intervalos.Append(member.DtFimExercicio.ToString("dd/MM/yyyy", Idioma.Cultura));
                        }
                        if (!0.Equals(intervalos.Length))
                        {
                            member.Intervalos = intervalos.ToString();
                            _datasExercicio.Add(member);
                        }
                    }

                    // Copies ObservacaoDividas from the matching year in lista onto each kept
                    // entry, which is how the accounting-information entry gets its observation.
                    for (int i = 0; i < _datasExercicio.Count; i++)
                        for (int j = 0; j < lista.Count; j++)
                            if (_datasExercicio[i].NumeroExercicioSocial == lista[j].NumeroExercicioSocial)
                            {
                                _datasExercicio[i].ObservacaoDividas = lista[j].ObservacaoDividas;
                                break;
                            }
                }

            }
            // BindingList wraps _datasExercicio rather than copying it, so changes made through
            // the returned list reach the entries Salvar later writes.
            retorno = new BindingList<DatasExerciciosSociais>(_datasExercicio);
            return retorno;
        }

        /// <summary>
        /// Selecionar um exercício social para gravar logo em seguida a entidade.
        /// 
        /// Método realiza um undo onde na lista _TempListaPorExercicioSocial, a
        /// entidade selecionada tem a data ou observação alterada e este undo pode ser 
        /// substituído tornando a entidade atualizada para a lista iterativa que é gravada em seguida.
        /// 
        /// </summary>
        /// <param name="ExercicioSocial">Exercicio social selecionado</param>
        public void SelecionarPorExercicioSocial(DatasExerciciosSociais ExercicioSocial)
        {
            // Outside validation, the selected year object replaces the entry with the same year
            // number in _datasExercicio, so its edited observation is saved. A year number of 0 or
            // less is skipped.
            if (!_estaValidando)
            {
                if (_ExercicioSocialSelecionado != null)
                {
                    if (_ExercicioSocialSelecionado.NumeroExercicioSocial > 0)
                    {
                        for (int i = 0; i < _datasExercicio.Count; i++)
                        {
                            if (_datasExercicio[i].NumeroExercicioSocial == _ExercicioSocialSelecionado.NumeroExercicioSocial)
                            {
                                _datasExercicio[i] = _ExercicioSocialSelecionado;
                                break;
                            }
                        }
                    }
                }
            }
            if (_listaObrigacoesPorExercicioSocial == null)
            {
                this._listaObrigacoesPorExercicioSocial = new List<Divida>();
            }
            // The previous year's rows go back to the main list before the new year is split off,
            // which keeps each row in exactly one list.
            if (_listaObrigacoesPorExercicioSocial.Count > 0)
            {
                foreach (Divida obrigacao in _listaObrigacoesPorExercicioSocial)
                {
                    _listaObrigacoes.Add(obrigacao);
                }
                _listaObrigacoesPorExercicioSocial.Clear();
            }

            // Example: main [A(y1), B(y2)] and an empty per-year list; selecting y2 gives per-year
            // [B] and main [A]; selecting y1 after that gives per-year [A] and main [B].
            foreach (Divida obrigacao in _listaObrigacoes)
            {
                if (obrigacao.ExercicioSocial.NumeroExercicioSocial == ExercicioSocial.NumeroExercicioSocial)
                {
                    _listaObrigacoesPorExercicioSocial.Add(obrigacao);
                }
            }

            // Rows are removed while iterating a copy, because removing from the list being
            // enumerated would throw.
            List<Divida> _tempListaPorExercicioSocial = new List<Divida>();
            _tempListaPorExercicioSocial.AddRange(_listaObrigacoes);

            foreach (Divida obrigacao in _tempListaPorExercicioSocial)
            {
                if (obrigacao.ExercicioSocial.NumeroExercicioSocial == ExercicioSocial.NumeroExercicioSocial)
                {
                    _listaObrigacoes.Remove(obrigacao);
                }
            }
            _ExercicioSocialSelecionado = ExercicioSocial;
        }

        /// <summary>
        /// Retorna a observação atual para o EXERCICIO SOCIAL SELECIONADO
        /// </summary>
        /// <returns></returns>
        public string RetornarObservacaoDivida()
        {
            return _ExercicioSocialSelecionado.ObservacaoDividas;
        }

        /// <summary>
        /// Retorna a lista de Obrigacao por exercicio social.
        /// </summary>
        /// <returns>Lista de obrigacao</returns>
        public List<Divida> RetornarListaPorExercicioSocialSelecionado()
        {
            // Returns the live list, so the screen's grid and this class share the same rows.
            return this._listaObrigacoesPorExercicioSocial;
        }

        /// <summary>
        /// Método para atualizar a informação da linha selecionada na DataGridView da tela para
        /// iniciar alteração do item selecionado.
        /// </summary>
        /// <param name="linha"></param>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _linhaSelecionada = linha;
            if (_linhaSelecionada >= 0)
            {
                if (_listaObrigacoesPorExercicioSocial.Count > 0)
                {
                    this._obrigacao = _listaObrigacoesPorExercicioSocial[_linhaSelecionada];
                }
                else
                {
                    // With no rows to pick, the call falls back to starting a new row, which also
                    // stores -1.
                    this.AtribuirLinhaSelecionada(-1);
                }
            }
            else
            {
                this._obrigacao = new Divida();
                this._obrigacao.ExercicioSocial = this._ExercicioSocialSelecionado;
                this._obrigacao.Documento = this._documento;
                _houveAlteracao = true;
            }
        }

        /// <summary>
        /// Tipo da Garantia.
        /// </summary>
        /// <param name="valor">Tipo da garantia</param>
        public void AtribuirCodigoTipoGarantia(DetalheDominio valor)
        {
            // The required-field check is skipped while _carregamentoInicial is true.
            if (!_carregamentoInicial && valor.Dominio.CodigoOpcao <= 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            _obrigacao.CodigoTipoGarantia = valor;
        }

        /// <summary>
        /// Tipo da Obrigação.
        /// </summary>
        /// <param name="valor">Codigo do tipo de obriagacao</param>
        public void AtribuirCodigoTipoObrigacao(DetalheDominio valor)
        {
            if (!_carregamentoInicial && valor.Dominio.CodigoOpcao <= 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            _obrigacao.CodigoTipoObrigacao = valor;
        }

        /// <summary>
        /// Atribuir a observação dividas a entidade DatasExerciciosSociais
        /// validando os dados retornados para atribuição e gerando exceções
        /// caso não seja possível a atribuição.
        /// </summary>
        /// <param name="valor">Campo observação.</param>
        public void AtribuirObservacaoDivida(string valor)
        {
            try
            {
                // Writes straight into the selected year object, which
                // SelecionarPorExercicioSocial later copies into _datasExercicio for Salvar.
                if (this._ExercicioSocialSelecionado.ObservacaoDividas != valor )
                {
                    _houveAlteracao = true;
                }

                this._ExercicioSocialSelecionado.ObservacaoDividas = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Parses with the current culture; "abc" or "" becomes VALOR_INVALIDO, while null gives 0
        /// because Convert.ToDecimal returns 0 for a null string. The change flag is raised only
        /// when the parsed value differs.
        /// </summary>
        public void AtribuirValorObrigacaoInferiorAUmAno(string valorObrigacao)
        {
            try
            {
                decimal convertido;
                try
                {
                    convertido = System.Convert.ToDecimal(valorObrigacao);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_obrigacao.ValorDividaInferiorAUmAno != convertido)
                {
                    _houveAlteracao = true;
                }

                this._obrigacao.ValorDividaInferiorAUmAno = convertido;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same parse-compare-store steps, for ValorDividaUmATresAnos.
        /// </summary>
        public void AtribuirValorObrigacaoUmATresAnos(string valorObrigacao)
        {
            try
            {
                decimal convertido;
                try
                {
                    convertido = System.Convert.ToDecimal(valorObrigacao);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_obrigacao.ValorDividaUmATresAnos != convertido)
                {
                    _houveAlteracao = true;
                }
                this._obrigacao.ValorDividaUmATresAnos = convertido;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same parse-compare-store steps, for ValorDividaTresACincoAnos.
        /// </summary>
        public void AtribuirValorObrigacaoTresACincoAnos(string valorObrigacao)
        {
            try
            {
                decimal convertido;
                try
                {
                    convertido = System.Convert.ToDecimal(valorObrigacao);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_obrigacao.ValorDividaTresACincoAnos != convertido)
                {
                    _houveAlteracao = true;
                }

                this._obrigacao.ValorDividaTresACincoAnos = convertido;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same parse-compare-store steps, for ValorDividaSuperiorACincoAnos.
        /// </summary>
        public void AtribuirValorObrigacaoSuperiorACincoAnos(string valorObrigacao)
        {
            try
            {
                decimal convertido;
                try
                {
                    convertido = System.Convert.ToDecimal(valorObrigacao);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                if (_obrigacao.ValorDividaSuperiorACincoAnos != convertido)
                {
                    _houveAlteracao = true;
                }

                this._obrigacao.ValorDividaSuperiorACincoAnos = convertido;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Adicionar um item a uma lista por exercicio social em memória.
        /// </summary>
        public void AdicionarObrigacaoListaPorExercicioSocial()
        {

            // When editing, _obrigacao is already the list's own instance from
            // AtribuirLinhaSelecionada, so the setters changed it in place; the slot at
            // _linhaSelecionada is reassigned for each row sharing its guarantee and type pair.
            if (_linhaSelecionada >= 0)
            {
                for (int i = 0; i < this._listaObrigacoesPorExercicioSocial.Count; i++)
                {
                    if (
                        _listaObrigacoesPorExercicioSocial[i].CodigoTipoGarantia.Dominio.CodigoOpcao == _obrigacao.CodigoTipoGarantia.Dominio.CodigoOpcao &&
                        _listaObrigacoesPorExercicioSocial[i].CodigoTipoObrigacao.Dominio.CodigoOpcao == _obrigacao.CodigoTipoObrigacao.Dominio.CodigoOpcao

                        )
                    {
                        _listaObrigacoesPorExercicioSocial[_linhaSelecionada] = _obrigacao;
                    }

                }
            }
            else
            {
                // A new row is rejected when any row of the year already has the same guarantee
                // and type option codes.
                for (int i = 0; i < this._listaObrigacoesPorExercicioSocial.Count; i++)
                {
                    if (
                        _listaObrigacoesPorExercicioSocial[i].CodigoTipoGarantia.Dominio.CodigoOpcao == _obrigacao.CodigoTipoGarantia.Dominio.CodigoOpcao &&
                        _listaObrigacoesPorExercicioSocial[i].CodigoTipoObrigacao.Dominio.CodigoOpcao == _obrigacao.CodigoTipoObrigacao.Dominio.CodigoOpcao

                        )
                    {
                        // The message is literal text, unlike the keys passed elsewhere.
                        throw new ValorInvalidoExcecao("Essas informações já foram adicionadas");
                    }
                }
                // The current object itself is added, so call AtribuirLinhaSelecionada(-1) before
                // filling the next row, or later edits change this one.
                _listaObrigacoesPorExercicioSocial.Add(_obrigacao);
            }

            this._houveAlteracao = true;
        }

        public string RetornarValorObrigacaoInferiorAUmAno()
        {
            // The stored decimal is turned into text with the current culture and then given
            // thousands grouping by Funcoes.
            return Funcoes.FormatarMilharesCampoNumerico(this._obrigacao.ValorDividaInferiorAUmAno.ToString());
        }
        public string RetornarValorObrigacaoUmATresAnos()
        {
            return Funcoes.FormatarMilharesCampoNumerico(this._obrigacao.ValorDividaUmATresAnos.ToString());
        }
        public string RetornarValorObrigacaoTresACincoAnos()
        {
            return Funcoes.FormatarMilharesCampoNumerico(this._obrigacao.ValorDividaTresACincoAnos.ToString());
        }
        public string RetornarValorObrigacaoSuperiorACincoAnos()
        {
            return Funcoes.FormatarMilharesCampoNumerico(this._obrigacao.ValorDividaSuperiorACincoAnos.ToString());
        }

        public void AtribuirOutrasGarantiasPrivilegios(string valor)
        {
            try
            {

                // The change flag is raised only when the text differs; null and "" count as
                // different.
                if (_obrigacao.DescricaoOutrasGarantias != valor)
                {
                    _houveAlteracao = true;
                }

                this._obrigacao.DescricaoOutrasGarantias = valor;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// The order matters: merge the per-year rows, delete every stored row of the document,
        /// insert the merged list, then save each year's observation. Afterwards the per-year list
        /// is empty, so the screen must select the year again to see rows.
        /// </summary>
        public void Salvar()
        {
            try
            {
                PrepararListaParaSalvar();

                using (ObrigacaoDados dados = new ObrigacaoDados(Database, ASSINATURA))
                {
                    Divida divida = new Divida();
                    divida.Documento.NumeroSequencialDocumento = this._documento.NumeroSequencialDocumento;

                    //Excluir todos os itens deste documento.
                    dados.Excluir(divida);
                    // Every row of every year is inserted again, so rows removed from the lists
                    // are gone from the database.
                    foreach (Divida obrigacao in this._listaObrigacoes)
                        dados.Salvar(obrigacao);
                }

                if (this._datasExercicio != null)
                {
                    foreach (DatasExerciciosSociais datas in this._datasExercicio)
                    {
                        // Writes each year's ObservacaoDividas; nothing is written when the years
                        // were never listed.
                        _datasExerciciosSociaisNegocios.AtualizarObservacaoDividas(datas, _documento);
                    }
                }
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when no step threw, so a failed save leaves HouveAlteracao set.
            _houveAlteracao = false;
        }

        /// <summary>
        /// Appends the per-year rows to the main list and starts an empty per-year list; a second
        /// call adds nothing because that list is then empty.
        /// </summary>
        public void PrepararListaParaSalvar()
        {
            if (_listaObrigacoesPorExercicioSocial == null)
            {
                this._listaObrigacoesPorExercicioSocial = new List<Divida>();
            }

            foreach (Divida obrigacao in _listaObrigacoesPorExercicioSocial)
            {
                _listaObrigacoes.Add(obrigacao);
            }
            _listaObrigacoesPorExercicioSocial = new List<Divida>();
        }

        /// <summary>
        /// Retorna o valor do campo Outras Garantias e Privilégios
        /// </summary>
        /// <returns></returns>
        public string RetornarGarantiasPrivilegios()
        {
            return _obrigacao.DescricaoOutrasGarantias;
        }

        /// <summary>
        /// Removes the row at _linhaSelecionada; with -1 or an index at or past Count this throws
        /// ArgumentOutOfRangeException, so a row must be selected first.
        /// </summary>
        public void ExcluirObrigacaoSelecionadaListaPorExercicioSocial()
        {
            this._listaObrigacoesPorExercicioSocial.RemoveAt(_linhaSelecionada);
            _houveAlteracao = true;
        }

        /// <summary>
        /// Returns a new list holding only the rows of _listaObrigacoes, so rows of the selected
        /// year are missing until merged; the Divida objects themselves are shared.
        /// </summary>
        public IList<Divida> ListarObrigacao()
        {
            IList<Divida> retorno = new List<Divida>();
            foreach (Divida obrigacao in _listaObrigacoes)
            {
                retorno.Add(obrigacao);
            }
            return retorno;
        }

        /// <summary>
        /// Operação referente ao aproveitamento de documentos.
        /// Verificando se NumeroSequencialDocumento informado
        /// é o que deve ser o reaproveitado.
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // When VerificarNovaVersaoFRE allows it, the old document's rows are saved again under
            // the new number, without first deleting rows the new document already has.
            // Observations of each fiscal year are then copied.
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            using (ObrigacaoDados dados = new ObrigacaoDados(Database, ASSINATURA))
            {
                List<Divida> lista = new List<Divida>();
                lista.AddRange(dados.Listar(new Divida(numeroSequencialDocumentoAntigo)));

                if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                {
                    foreach (Divida entidade in lista)
                    {
                        // The loaded entity is retargeted in place before it is saved, so the same
                        // objects now carry the new number.
                        entidade.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        dados.Salvar(entidade);
                    }

                    // Convert.ToInt32 throws OverflowException for document numbers beyond the int
                    // range.
                    DatasExerciciosSociaisNegocios datasAntigo = new DatasExerciciosSociaisNegocios(Convert.ToInt32(numeroSequencialDocumentoAntigo)),
                        datasNovo = new DatasExerciciosSociaisNegocios(Convert.ToInt32(numeroSequencialDocumentoNovo));

                    foreach (var item in datasAntigo.Listar())
                    {
                        // Passes this instance's _documento, not an entity built from
                        // numeroSequencialDocumentoNovo.
                        datasNovo.AtualizarObservacaoDividas(item, this._documento);
                    }
                }
            }
        }

        /// <summary>
        /// Buscar quantidade de registros.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequência do documento.</param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ObrigacaoDados dados = new ObrigacaoDados(Database, ASSINATURA))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
