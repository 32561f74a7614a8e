using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios.Validacoes;

namespace Torvazo.Formularios.Negocios
{
    public class PatentesMarcasFranquiasNegocios : NegociosBase
    {
        #region Constantes

        #region Assinaturas

        /// <summary>
        /// Signatures passed to the data-access constructors together with the database.
        /// </summary>
        private const string ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS = "F000CA8D-F241-4f1d-BE99-A752D1EEF44C";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        #endregion
        #region ArquivosExportacao

        private const string NOME_ARQUIVO_XML = "PatentesMarcasFranquias.xml";

        #endregion

        #region Erros

        private const string MSG_ERRO_CAMPO_OBRIGATORIO = "CAMPO_OBRIGATORIO";
        private const string MSG_ERRO_TAMANHO_INVALIDO = "TAMANHO_INVALIDO";

        #endregion

        #region TamanhosCampos

       /// <summary>
       /// Maximum character lengths of the text fields. Each value is cast to int and used as the
       /// upper limit in ValidarTamanhoCampoTexto.
       /// </summary>
       private enum TamanhoCampo
        {
            DESCRICAO_ATIVO = 100,
            TERRITORIO_AFETADO = 50,
            DURACAO = 30,
            EVENTO_PODEM_CAUDAR_PERDAS = 1000,
            CONSEQUENCIAS_PERDAS = 1000
        }

        #endregion

        #endregion

        #region Propriedades

        /// <summary>
        /// The reference points at the entry in _lista, or at a new item. The clone is the copy the
        /// screen edits; it is the same object only for a new item.
        /// </summary>
        private PatentesMarcasFranquias _referenciaentidadeSelecionada;
        private PatentesMarcasFranquias _cloneEntidadeSelecionada;

        /// <summary>
        /// Snapshot of the entities that exist in the database. Salvar uses it to decide between
        /// update and insert, and ExcluirItem to decide whether a delete is needed.
        /// </summary>
        private IList<PatentesMarcasFranquias> _listaOriginal;
        private IList<PatentesMarcasFranquias> _lista;
        /// <summary>
        /// Persisted entities removed by the user, waiting to be deleted on the next Salvar.
        /// </summary>
        private Stack<PatentesMarcasFranquias> _listaExcluidos;

        Documento _documento;
        long _numeroSequencialDocumento;
        bool _carregamentoInicial;
        bool _houveAlteracao;

        /// <summary>
        /// Indica se o formulário está em carregamento inicial
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Indica se houve alteração nos registros
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Instância classe
        /// </summary>
        public PatentesMarcasFranquiasNegocios(Documento documento)
        {
            _houveAlteracao = false;
            _carregamentoInicial = true;
            _documento = documento;
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            _listaExcluidos = new Stack<PatentesMarcasFranquias>();
            // _lista is still null at this point, so Listar reads the records of the document from
            // the database instead of returning the in-memory list. Assigning _lista before this
            // call would load nothing.
            _listaOriginal = Listar();
            _lista = new List<PatentesMarcasFranquias>();
            // _lista receives the same instances as _listaOriginal, not copies. This lets Salvar
            // and ExcluirItem find an edited entry in _listaOriginal with Contains.
            foreach (PatentesMarcasFranquias entidade in _listaOriginal)
            {
                _lista.Add(entidade);
            }

            // The form always opens with a new, unsaved entity selected, so the first edit goes to
            // an entry that is not yet in the list.
            IncluirItem();
        }

        /// <summary>
        /// The parameterless constructor has no document. Only the empty lists are created, and the
        /// document number stays zero.
        /// </summary>
        public PatentesMarcasFranquiasNegocios()
        {
            _listaExcluidos = new Stack<PatentesMarcasFranquias>();
            _lista = new List<PatentesMarcasFranquias>();
            _listaOriginal = new List<PatentesMarcasFranquias>();
        }

        #endregion

        #region Retornar Atributos Entidade

        /// <summary>
        /// Retorna o código do tipo da Entidade selecionada
        /// </summary>
        public int RetornarCodigoTipo()
        {
            return _cloneEntidadeSelecionada.CodigoTipo;
        }

        /// <summary>
        /// Retorna a descrição do tipo da Entidade selecionada
        /// </summary>
        public string RetornarDescricaoTipo()
        {
             return _cloneEntidadeSelecionada.DescricaoTipo;
        }

        /// <summary>
        /// Retorna o campo Ativo da Entidade selecionada
        /// </summary>
        public string RetornarAtivo()
        {
            return _cloneEntidadeSelecionada.Ativo;
        }

        /// <summary>
        /// Retorna o campo Consequências de Perdas da Entidade selecionada
        /// </summary>
        public string RetornarConsequenciasPerdas()
        {
             return _cloneEntidadeSelecionada.ConsequenciasPerdas;
        }

        /// <summary>
        /// Retorna o campo Eventos que podem causar perdas da Entidade selecionada
        /// </summary>
        public string RetornarEventosPodemCausarPerdas()
        {
            return _cloneEntidadeSelecionada.EventosPodemCausarPerdas;
        }

        /// <summary>
        /// Retorna o campo Duração da Entidade selecionada
        /// </summary>
        public string RetornarDuracao()
        {
             return _cloneEntidadeSelecionada.Duracao;
        }

        /// <summary>
        /// Retorna o campo Território afetado da Entidade selecionada
        /// </summary>
        public string RetornarTerritorioAfetado()
        {
            return _cloneEntidadeSelecionada.TerritorioAfetado;
        }

        #endregion

        #region Atribuir Atributos Entidade

        /// <summary>
        /// Atribui o código do tipo a Entidade selecionada
        /// </summary>
        public void AtribuirCodigoTipo(int codigoTipo)
        {
            _cloneEntidadeSelecionada.CodigoTipo = codigoTipo;
            // The value is assigned before it is validated. When the code is zero or negative, the
            // exception is thrown, but the value is already in the selected copy.
            ValidarCampoCodigoPositivo(_cloneEntidadeSelecionada.CodigoTipo);
        }

        /// <summary>
        /// Atribui a descrição do tipo a Entidade selecionada
        /// </summary>
        public void AtribuirDescricaoTipo(string descricaoTipo)
        {
            _cloneEntidadeSelecionada.DescricaoTipo = descricaoTipo;
        }

        /// <summary>
        /// Atribui a descrição do campo Ativo a Entidade selecionada
        /// </summary>
        public void AtribuirAtivo(string ativo)
        {
            // The value is stored before validation. An invalid value therefore stays in the
            // selected copy even though the caller receives the exception.
            _cloneEntidadeSelecionada.Ativo = ativo;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.Ativo);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.Ativo, TamanhoCampo.DESCRICAO_ATIVO);
        }

        /// <summary>
        /// Atribui as descrições das consequências de perda da Entidade selecionada
        /// </summary>
        public void AtribuirConsequenciasPerdas(string consequenciasPerdas)
        {
            _cloneEntidadeSelecionada.ConsequenciasPerdas = consequenciasPerdas;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.ConsequenciasPerdas);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.ConsequenciasPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
        }

        /// <summary>
        /// Atribui as descrições dos eventos que podem causar perdas a Entidade selecionada
        /// </summary>
        public void AtribuirEventosPodemCausarPerdas(string eventosPodemCausarPerdas)
        {
            _cloneEntidadeSelecionada.EventosPodemCausarPerdas = eventosPodemCausarPerdas;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.EventosPodemCausarPerdas);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.EventosPodemCausarPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
        }

        /// <summary>
        /// Atribui a descrição da duração da Entidade selecionada
        /// </summary>
        public void AtribuirDuracao(string duracao)
        {
            _cloneEntidadeSelecionada.Duracao = duracao;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.Duracao);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.Duracao, TamanhoCampo.DURACAO);
        }

        /// <summary>
        /// Atribui a descrição do território afetado da Entidade selecionada
        /// </summary>
        public void AtribuirTerritorioAfetado(string territorioAfetado)
        {
            _cloneEntidadeSelecionada.TerritorioAfetado = territorioAfetado;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.TerritorioAfetado);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.TerritorioAfetado, TamanhoCampo.TERRITORIO_AFETADO);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Persists the pending deletions, updates and inserts, then marks the document's pending
        /// state as processed.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
                {
                    // Deletions run before updates and inserts. An entity removed in this session
                    // is popped once and is never touched again.
                    while (_listaExcluidos.Count > 0)
                    {
                        PatentesMarcasFranquias entidade = _listaExcluidos.Pop();
                        dados.Excluir(entidade);
                    }

                    foreach (PatentesMarcasFranquias entidade in _lista)
                    {
                        // Membership in _listaOriginal marks an entity as already persisted, so it
                        // is updated. Any other entity is inserted and then added to
                        // _listaOriginal, so the next Salvar updates it instead of inserting it
                        // again.
                        if (_listaOriginal.Contains(entidade))
                        {
                            dados.Atualizar(entidade);
                        }
                        else
                        {
                            dados.Salvar(entidade);
                            _listaOriginal.Add(entidade);
                        }
                    }
                }

                //Passo parâmetro 'false' no AtualizarPendenciaDocumento 
                //para que seja definido como Processado.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                // The change flag is cleared only after every step above succeeds. Any exception
                // propagates and leaves the flag set.
                _houveAlteracao = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Busca os registros para o formulário Patentes, Marcas e Franquias
        /// </summary>
        /// <returns>Entidades do formulário Patentes, Marcas e Franquias</returns>
        public IList<PatentesMarcasFranquias> Listar()
        {
            // Once _lista exists, the in-memory list, including unsaved edits, is returned instead
            // of reading the database again.
            if (!Equals(null, _lista))
            {
                return _lista;
            }

            IList<PatentesMarcasFranquias> lista = new List<PatentesMarcasFranquias>();
            using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
            {
                lista = dados.Listar(_numeroSequencialDocumento);
            }
            return lista;
        }

        /// <summary>
        /// Busca o dominio para o formulário Patentes, Marcas e Franquias
        /// </summary>
        /// <returns>Entidades do dominio de Patentes, Marcas e Franquias</returns>
        public IList<DetalheDominio> ListarCodigoTipoPatentesMarcasFranquiasDominio()
        {
            return ListarDominios(TipoDominio.PatentesMarcasFranquiasCodigoTipo);
        }

        /// <summary>
        /// Lista o domínio, de acordo com a versão configurada no controle do documento ou, 
        /// caso não esteja definida uma versão para o domínio, de acordo com a versão mais recente.
        /// </summary>
        /// <param name="tipoDominio">Domínio desejado</param>
        /// <returns>Lista de domínio</returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int numeroVersaoDominio = 0;
            ControleDominio controleDominio = null;

            // Verifica se o documento possuiu uma versão configurada no controle do documento
            controleDominio = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (int)tipoDominio);

            if (controleDominio == null)
            {
                // Sem controle, então busca a última versão do domínio
                VersaoDominio versaoDominioUltima = new VersaoDominio();
                using (VersaoDominioDados dados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominioUltima = dados.SelecionarUltimaVersao(tipoDominio);
                }
                numeroVersaoDominio = versaoDominioUltima.NumeroVersaoDominio;
            }
            else
            {
                numeroVersaoDominio = controleDominio.NumeroVersaoDominio;
            }

            // Busca os detalhes do dominio de acordo com a versão específica definida para o domínio.
            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> detalheDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, 0, tipoDominio, TipoDominio.SetorAtividadeEconomica, 0);

            return detalheDominio;
        }

        /// <summary>
        /// Executa do aproveitamento do Formulário de Referência.
        /// Busca todos os registros correspondentes ao Número Sequencial do Documento do Formulário de Referência
        /// e insere cópias com o Número Sequencial do Documento do Formulário de Referência Novo.
        /// </summary>
        ///<param name="numeroSequencialDocumentoNovo">Número Sequencial Documento Novo</param>
        ///<param name="numeroSequencialDocumentoAntigo">Número Sequencial Documento Antigo</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (PatentesMarcasFranquiasDados patentesMarcasFranquiasDados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
            {
                List<PatentesMarcasFranquias> listaPatentesMarcasFranquias = new List<PatentesMarcasFranquias>();
                // The records of the old document are loaded and saved again under the new
                // document number, producing new rows. The rows of the old document stay as they
                // were.
                listaPatentesMarcasFranquias.AddRange(patentesMarcasFranquiasDados.Listar(numeroSequencialDocumentoAntigo));
                foreach (PatentesMarcasFranquias patentesMarcasFranquias in listaPatentesMarcasFranquias)
                {
                    patentesMarcasFranquias.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    patentesMarcasFranquiasDados.Salvar(patentesMarcasFranquias);
                }
            }
        }

        /// <summary>
        /// Busca a quantidade de registros para o formulário Patentes, Marcas e Franquias
        /// </summary>
        /// <returns>Quantidade de registros do formulário Patentes, Marcas e Franquias</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Recebe uma nova Entidade e atribui ao objeto selecionado, caso o usuário cancele a operação, 
        /// não salvando as mudanças, o mesmo voltará para o estado que estava anteriormente.
        /// </summary>
        public void IncluirItem()
        {
            // For a new item, the reference and the copy are the same object. Edits go directly
            // into it, and SalvarItem only has to add it to the list.
            _referenciaentidadeSelecionada = new PatentesMarcasFranquias(_numeroSequencialDocumento);
            _cloneEntidadeSelecionada = _referenciaentidadeSelecionada;        
        }

        /// <summary>
        /// Atribui os valores da cópia da Entidade selecionada à Entidade da lista ou
        /// insere a Entidade na lista, selecionando-a.
        /// </summary>
        public void SalvarItem()
        {
            // An item selected from the list is edited through a separate copy. Its values reach
            // the list entry only here, so leaving without calling SalvarItem discards the edits.
            if (!Equals(_cloneEntidadeSelecionada, _referenciaentidadeSelecionada))
            {
                CopiarValores(_cloneEntidadeSelecionada, _referenciaentidadeSelecionada);
            }

            // A new item is appended and then reselected by its index. Reselecting replaces the
            // shared object with a fresh copy, so later edits no longer change the list entry
            // directly.
            if (!_lista.Contains(_referenciaentidadeSelecionada))
            {
                _lista.Add(_referenciaentidadeSelecionada);
                SelecionarItem(_lista.Count - 1);
            }

            // If the copy and the reference are still considered equal, the item is reselected.
            // This gives it a fresh detached copy for the next edits.
            if (Equals(_cloneEntidadeSelecionada, _referenciaentidadeSelecionada))
            {
                int indice = _lista.IndexOf(_referenciaentidadeSelecionada);
                SelecionarItem(indice);
            }

            _houveAlteracao = true;
        }

        /// <summary>
        /// Remove a Entidade atual da lista de patentes, marcas e franquias e chama o método de 
        /// Inclusão de Entidade.
        /// </summary>
        public void ExcluirItem()
        {
            // Only entities that came from the database, or were already saved, are queued for
            // deletion. An unsaved entity is simply dropped from _lista.
            if (_listaOriginal.Contains(_referenciaentidadeSelecionada))
            {
                _listaExcluidos.Push(_referenciaentidadeSelecionada);
                _listaOriginal.Remove(_referenciaentidadeSelecionada);
            }

            _lista.Remove(_referenciaentidadeSelecionada);
            // After a removal, the selection moves to a new empty item, so the removed entity can
            // no longer be edited.
            IncluirItem();
            _houveAlteracao = true;
        }

        /// <summary>
        /// Seleciona o item da lista de Entidades de acordo com o índice de parâmetro. 
        /// Caso o índice esteja fora dos limites da lista, uma nova Entidade é incluída.
        /// </summary>
        /// <param name="indice">Índice do registro selecionado na lista</param>
        public void SelecionarItem(int indice)
        {
            // Any index outside the list, for example -1 or Count, starts a new item instead of
            // throwing.
            if (indice >= 0 && indice < _lista.Count)
            {
                _referenciaentidadeSelecionada = _lista[indice];
                _cloneEntidadeSelecionada = ClonarEntidade(_referenciaentidadeSelecionada);
            }
            else
            {
                IncluirItem();
            }
        }

        /// <summary>
        /// Retorna a cópia da Entidade que está selecionada
        /// </summary>
        public PatentesMarcasFranquias RetornarEntidadeSelecionada()
        {
            return _cloneEntidadeSelecionada;
        }

        /// <summary>
        /// Retorna o índice da Entidade que está selecionada
        /// </summary>
        public int RetornarIndiceEntidadeSelecionada()
        {
            // -1 means the selection is a new item that has not been saved to the list yet.
            if (!_lista.Contains(_referenciaentidadeSelecionada)) return -1;
            return _lista.IndexOf(_referenciaentidadeSelecionada);
        }

        /// <summary>
        /// Exporta a lista de Patentes, Marcas e Franquias para um arquivo XML no caminho informado.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML para ser salvo</param>
        public override void ExportarXml(string caminhoArquivo) 
        {
            // caminhoArquivo is treated as a folder, and the fixed file name is appended. For
            // example, "C:\\export" becomes "C:\\export\\PatentesMarcasFranquias.xml".
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_lista != null)
            {
                List<PatentesMarcasFranquias> lista = new List<PatentesMarcasFranquias>();
                lista.AddRange(_lista);
                Serializador.SerializarXml<List<PatentesMarcasFranquias>>(lista, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa um arquivo XML criando uma lista de Patentes, Marcas e Franquias e salvando no banco de dados.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo XML para ser carregado</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
			// A path that does not contain ".xml" is treated as a folder, and the fixed file name
			// is appended, as in ExportarXml.
			if (!caminhoArquivo.Contains(".xml"))
				caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            int numeroSequencialDocto = 0;
            // parametros[0] must be present and must parse as an int in the configured culture. A
            // missing value, an unparsable value or a value beyond the int range throws here,
            // before the file is read.
            numeroSequencialDocto = int.Parse(parametros[0].ToString(), Idioma.Cultura);


            try
            {
                // The imported list replaces _lista. Entities not found in _listaOriginal are
                // inserted by Salvar, and entries already queued for deletion are still deleted.
                _lista = Serializador.DeserializarXml<List<PatentesMarcasFranquias>>(caminhoArquivo);
                if (_lista != null)
                {
                    foreach (PatentesMarcasFranquias entidade in _lista)
                    {
                        entidade.NumeroSequencialDocumento = numeroSequencialDocto;
                    }
                    // Every imported entity is given the target document number first, so Salvar
                    // writes it under that document.
                    Salvar();
                }
                else
                {
                    throw new ValorInvalidoExcecao("PATENTES_MARCAS_FRANQUIAS_NAO_IMPORTADO_VAZIO");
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
            // Excluir tudo antes de reimprotar o quadro
            using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
            {
                // All records of the document are removed before importing, so the imported file
                // becomes the full content of the section instead of being added to it.
                dados.Excluir(numeroSequencialDocto);
            }
            
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            List<Validador> listaErros = new List<Validador>();
            string strCampoGrupoQuadro = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            
            Documento documento = new Documento();
            DocumentoNegocios docuNegocio = new DocumentoNegocios();
            documento = docuNegocio.Selecionar(_numeroSequencialDocumento);
           
            strCampoGrupoQuadro = arvore.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioPatentesMarcasFranquias");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(strCampoGrupoQuadro, _numeroSequencialDocumento);

            Validador erro = null;

            #region Numero Registro

            // An empty list produces a single "required" error on the section's own tag. No
            // per-field checks run in that case.
            if (_lista.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.TagCampo = strCampoGrupoQuadro;
                    erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    listaErros.Add(erro);
                }
            }
            #endregion

            // Each entity is checked by calling the Atribuir methods, which write into a temporary
            // copy of the entity and throw on the first failed rule. This yields at most one error per
            // field per entity.
            PatentesMarcasFranquias cloneEmEdicao = _cloneEntidadeSelecionada;
            for (int i = 0; i < _lista.Count; i++)
            {
                PatentesMarcasFranquias entidade = _lista[i];
                _cloneEntidadeSelecionada = ClonarEntidade(entidade);

                #region Ativo

                try
                {
                    AtribuirAtivo(entidade.Ativo);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    // The field tags are the section tag plus a suffix: 1 type, 2 asset, 3
                    // territory, 4 duration, 5 events, 6 consequences.
                    erro.TagCampo = strCampoGrupoQuadro + "2";
                    // An empty or null value is reported as a required-field error, and any other
                    // failure as a length error. For example, a 101-character asset gets the
                    // Tamanho type.
                    if (String.IsNullOrEmpty(entidade.Ativo))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Tamanho);
                    }
                    listaErros.Add(erro);
                }

               
                #endregion Ativo

                #region Consequencias

                try
                {
                    AtribuirConsequenciasPerdas(entidade.ConsequenciasPerdas);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    erro.TagCampo = strCampoGrupoQuadro + "6";
                    if (String.IsNullOrEmpty(entidade.ConsequenciasPerdas))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Tamanho);
                    }
                    listaErros.Add(erro);
                }


                #endregion Consequencias

                #region Eventos

                try
                {
                    AtribuirEventosPodemCausarPerdas(entidade.EventosPodemCausarPerdas);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    erro.TagCampo = strCampoGrupoQuadro + "5";
                    if (String.IsNullOrEmpty(entidade.EventosPodemCausarPerdas))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Tamanho);
                    }
                    listaErros.Add(erro);
                }

                #endregion Eventos

                #region Duracao

                try
                {
                    AtribuirDuracao(entidade.Duracao);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    erro.TagCampo = strCampoGrupoQuadro + "4";
                    if (String.IsNullOrEmpty(entidade.Duracao))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Tamanho);
                    }
                    listaErros.Add(erro);
                }

                #endregion Duracao

                #region Tipo

                try
                {
                    AtribuirCodigoTipo(entidade.CodigoTipo);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    erro.TagCampo = strCampoGrupoQuadro + "1";

                    // A code of zero or less is classified under the Tamanho verification type.
                    if (entidade.CodigoTipo <= 0)
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Tamanho);
                    }
                    listaErros.Add(erro);
                }

                #endregion Tipo

                #region Territorio

                try
                {
                    AtribuirTerritorioAfetado(entidade.TerritorioAfetado);
                }
                catch (Exception e)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = e.Message;
                    erro.OrigemExcecao = "PatentesMarcasFranquias";
                    erro.TagCampo = strCampoGrupoQuadro + "3";
                    if (String.IsNullOrEmpty(entidade.TerritorioAfetado))
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    }
                    else
                    {
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Tamanho);
                    }
                    listaErros.Add(erro);
                }

                #endregion Territorio
            }
            _cloneEntidadeSelecionada = cloneEmEdicao;

            return listaErros;
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Copia os valores do parâmetro origem para o parâmetro destino, sem 
        /// alterar a referência do mesmo.
        /// </summary>
        /// <param name="origem">Entidade da qual os valores são copiados</param>
        /// <param name="destino">Entidade da qual os valores são alterados</param>
        private void CopiarValores(PatentesMarcasFranquias origem, PatentesMarcasFranquias destino)
        {
            destino.Ativo = origem.Ativo;
            destino.CodigoTipo = origem.CodigoTipo;
            destino.ConsequenciasPerdas = origem.ConsequenciasPerdas;
            destino.DescricaoTipo = origem.DescricaoTipo;
            destino.Duracao = origem.Duracao;
            destino.EventosPodemCausarPerdas = origem.EventosPodemCausarPerdas;
            // Id and document number are copied too, so writing a copy back keeps the database
            // identity of the list entry.
            destino.Id = origem.Id;
            destino.NumeroSequencialDocumento = origem.NumeroSequencialDocumento;
            destino.TerritorioAfetado = origem.TerritorioAfetado;
        }

        /// <summary>
        /// Clona uma entidade com os valores do parãmetro.
        /// </summary>
        /// <param name="origem">Entidae do na qual os valores são copiados</param>
        /// <returns>Retorna uma cópia da entidade</returns>
        private PatentesMarcasFranquias ClonarEntidade(PatentesMarcasFranquias origem)
        {
            // The copy is a separate object, so edits to it do not affect the list entry until
            // CopiarValores writes them back.
            PatentesMarcasFranquias clone = new PatentesMarcasFranquias();
            CopiarValores(origem, clone);
            return clone;
        }

        /// <summary>
        /// Valida uma entidade fazendo a chamada da rotina de validar regras.
        /// </summary>
        /// <param name="entidade">Entidade para ser validada</param>
        private void ValidarEntidade(PatentesMarcasFranquias entidade)
        {
            try
            {
                ValidarRegras(entidade);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Valida a entidade selecionada pelo usuário fazendo a chamada da rotina de validar regras.
        /// </summary>
        public void ValidarEntidadeSelecionada()
        {
            ValidarEntidade(_cloneEntidadeSelecionada);
        }

        /// <summary>
        /// Valida todas as entidades na lista fazendo a chamada da rotina de validar regras.
        /// </summary>
        public void ValidarAcaoSalvar()
        {
            foreach (PatentesMarcasFranquias entidade in _lista)
            {
                ValidarEntidade(entidade);
            }
        }

        /// <summary>
        /// Valida as regras de negócio. A entidade somente é considerado válida se passar
        /// por todas as validações de campos.
        /// </summary>
        /// <param name="entidade">Entidade para ser validada</param>
        private void ValidarRegras(PatentesMarcasFranquias entidade)
        {
            // The checks stop at the first failure, so only one rule is reported per call,
            // starting with the consequences field.
            ValidarCampoTextoObrigatorio(entidade.ConsequenciasPerdas);
            ValidarTamanhoCampoTexto(entidade.ConsequenciasPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
            ValidarCampoTextoObrigatorio(entidade.Ativo);
            ValidarTamanhoCampoTexto(entidade.Ativo, TamanhoCampo.DESCRICAO_ATIVO);
            ValidarCampoTextoObrigatorio(entidade.Duracao);
            ValidarTamanhoCampoTexto(entidade.Duracao, TamanhoCampo.DURACAO);
            ValidarCampoTextoObrigatorio(entidade.EventosPodemCausarPerdas);
            ValidarTamanhoCampoTexto(entidade.EventosPodemCausarPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
            ValidarCampoTextoObrigatorio(entidade.TerritorioAfetado);
            ValidarTamanhoCampoTexto(entidade.TerritorioAfetado, TamanhoCampo.TERRITORIO_AFETADO);
        }

        /// <summary>
        /// Valida se o atributo de texto obrigatório da entidade não está vazio. Caso esteja, um erro será lançado.
        /// </summary>
        /// <param name="valor">Texto para ser validado</param>
        private void ValidarCampoTextoObrigatorio(string valor)
        {
            if (!ValidacaoFormularioBase.ValidarCampoVazioOuNulo(valor))
            {
                throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO);
            }
        }

        /// <summary>
        /// Valida se o tamanho do texto está entre 1 e o tamanho máximo do campo. Caso não esteja, um erro será lançado.
        /// </summary>
        /// <param name="valor">Texto para ser validado</param>
        private void ValidarTamanhoCampoTexto(string valor, TamanhoCampo tamanhoRequerido)
        {
            // The enum value is the maximum length, and the minimum is 1. With DURACAO = 30, a
            // 30-character duration passes and a 31-character one throws TAMANHO_INVALIDO.
            int tamanhoMaximo = (int)tamanhoRequerido;
            if (!ValidacaoFormularioBase.ValidarComprimentoDeString(valor, 1, tamanhoMaximo))
            {
                throw new ValorInvalidoExcecao(MSG_ERRO_TAMANHO_INVALIDO);
            }
        }

        /// <summary>
        /// Valida se o código passado é maior que 0
        /// </summary>
        /// <param name="codigo">Código para ser validado</param>
        private void ValidarCampoCodigoPositivo(int codigo)
        {
            // Zero and negative codes are rejected with the same message as an empty required
            // field.
            if (!(codigo > 0))
            {
                throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO);
            }
        }

        #endregion
    }
}
