using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.IO;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Validacoes;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Classe de Negócios para API Ativos intangiveis
    /// </summary>
    public class AtivosIntangiveisNegocios : NegociosBase
    {
        #region Constantes

        /// <summary>
        /// These signatures are passed to the data classes on construction.
        /// </summary>
        private const string ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS = "F000CA8D-F241-4f1d-BE99-A752D1EEF44C";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        private const string NOME_ARQUIVO_XML = "PatentesMarcasFranquias.xml";

        private const string MSG_ERRO_CAMPO_OBRIGATORIO = "CAMPO_OBRIGATORIO";
        private const string MSG_ERRO_TAMANHO_INVALIDO = "TAMANHO_INVALIDO";

        private enum TamanhoCampo
        {
            /// <summary>
            /// Each value is the maximum number of characters allowed for the field;
            /// ValidarTamanhoCampoTexto casts it to int.
            /// </summary>
            DESCRICAO_ATIVO = 100,
            DURACAO = 30,
            EVENTO_PODEM_CAUDAR_PERDAS = 1000,
            CONSEQUENCIAS_PERDAS = 1000
        }

        #endregion

        #region Atributos

        // Cópia da entidade selecionada pelo usuário
        private PatentesMarcasFranquias _referenciaentidadeSelecionada;

        // Entidade selecionada pelo usuário
        private PatentesMarcasFranquias _cloneEntidadeSelecionada;

        // Cópia da lista original do banco
        private IList<PatentesMarcasFranquias> _listaOriginal;

        // Lista enquanto as alterações estão sendo feitas
        private IList<PatentesMarcasFranquias> _lista;

        // Pilha de itens removidos, para o caso do usuário excluir algo e então ir salvando
        private Stack<PatentesMarcasFranquias> _listaExcluidos;

        // Documento que está carregado no formulário de edição
        private Documento _documento;

        // Chave primária da tabela documento
        private Int64 _numeroSequencialDocumento;

        // Variavel para controlar o carremendo do formulario
        private Boolean _carregamentoInicial;

        // Variavel para controlar a alteração do formulario
        private Boolean _houveAlteracao;

        #endregion

        #region Propriedades

        /// <summary>
        /// Variavel para controlar o carremendo do formulario
        /// </summary>
        public Boolean CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Variavel para controlar a alteração do formulario
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Cria a instancia de AtivosIntangiveisNegocios com o documento que será usado como base
        /// </summary>
        /// <param name="documento">Documento que será usado como base</param>
        public AtivosIntangiveisNegocios(Documento documento)
        {
            // Inicialia variaveis
            _houveAlteracao = false;
            // The form is flagged as loading when the instance is built with a document; the
            // parameterless constructor leaves this flag false.
            _carregamentoInicial = true;

            _documento = documento;
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;

            // Inicializa a lista
            _listaExcluidos = new Stack<PatentesMarcasFranquias>();
            // At this point _lista is still null, so Listar reads the rows of this document from
            // the database instead of returning the working list.
            _listaOriginal = Listar();
            _lista = new List<PatentesMarcasFranquias>();

            // The working list holds the same object references as _listaOriginal, not copies.
            // Salvar looks items up in _listaOriginal to tell rows already in the database from
            // new ones.
            foreach (PatentesMarcasFranquias entidade in _listaOriginal)
            {
                _lista.Add(entidade);
            }

            // Cria item para evitar que comece sem nenhum item
            IncluirItem();
        }

        /// <summary>
        /// Cria a instancia de AtivosIntangiveisNegocios, para formulários que não usam documento como base (DFP, ITR)
        /// </summary>
        public AtivosIntangiveisNegocios()
        {
            _listaExcluidos = new Stack<PatentesMarcasFranquias>();
            _lista = new List<PatentesMarcasFranquias>();
            _listaOriginal = new List<PatentesMarcasFranquias>();
        }

        #endregion

        #region Funções

        /// <summary>
        /// Retorna o valor de CodigoTipo do item selecionado
        /// </summary>
        /// <returns>Valor de CodigoTipo</returns>
        public Int32 RetornarCodigoTipo()
        {
            return _cloneEntidadeSelecionada.CodigoTipo;
        }

        /// <summary>
        /// Retorna o valor de DescricaoTipo do item selecionado
        /// </summary>
        /// <returns>Valor de DescricaoTipo</returns>
        public String RetornarDescricaoTipo()
        {
            return _cloneEntidadeSelecionada.DescricaoTipo;
        }

        /// <summary>
        /// Retorna o valor de Ativo do item selecionado
        /// </summary>
        /// <returns>Valor de Ativo</returns>
        public String RetornarAtivo()
        {
            return _cloneEntidadeSelecionada.Ativo;
        }

        /// <summary>
        /// Retorna o valor de ConsequenciasPerdas do item selecionado
        /// </summary>
        /// <returns>Valor de ConsequenciasPerdas</returns>
        public String RetornarConsequenciasPerdas()
        {
            return _cloneEntidadeSelecionada.ConsequenciasPerdas;
        }

        /// <summary>
        /// Retorna o valor de EventosPodemCausarPerdas do item selecionado
        /// </summary>
        /// <returns>Valor de EventosPodemCausarPerdas</returns>
        public String RetornarEventosPodemCausarPerdas()
        {
            return _cloneEntidadeSelecionada.EventosPodemCausarPerdas;
        }

        /// <summary>
        /// Retorna o valor de Duracao do item selecionado
        /// </summary>
        /// <returns>Valor de Duracao</returns>
        public String RetornarDuracao()
        {
            return _cloneEntidadeSelecionada.Duracao;
        }

        /// <summary>
        /// Atribui o valor passado para CodigoTipo da entidade selecionada
        /// </summary>
        /// <param name="codigoTipo">Valor a ser atribuído</param>
        public void AtribuirCodigoTipo(Int32 codigoTipo)
        {
            _cloneEntidadeSelecionada.CodigoTipo = codigoTipo;
            // The value is stored before it is checked, so an invalid code stays in the selected
            // entity even when the exception is thrown.
            ValidarCampoCodigoPositivo(_cloneEntidadeSelecionada.CodigoTipo);
        }

        /// <summary>
        /// Atribui o valor passado para DescricaoTipo da entidade selecionada
        /// </summary>
        /// <param name="descricaoTipo">Valor a ser atribuído</param>
        public void AtribuirDescricaoTipo(String descricaoTipo)
        {
            _cloneEntidadeSelecionada.DescricaoTipo = descricaoTipo;
        }

        /// <summary>
        /// Atribui o valor passado para Ativo da entidade selecionada
        /// </summary>
        /// <param name="ativo">Valor a ser atribuído</param>
        public void AtribuirAtivo(String ativo)
        {           
            _cloneEntidadeSelecionada.Ativo = ativo;
            // The value is stored first and checked afterwards. On failure the exception reaches
            // the caller while the entity keeps the rejected text.
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.Ativo);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.Ativo, TamanhoCampo.DESCRICAO_ATIVO);
        }

        /// <summary>
        /// Atribui o valor passado para ConsequenciasPerdas da entidade selecionada
        /// </summary>
        /// <param name="consequenciasPerdas">Valor a ser atribuído</param>
        public void AtribuirConsequenciasPerdas(String consequenciasPerdas)
        {
            _cloneEntidadeSelecionada.ConsequenciasPerdas = consequenciasPerdas;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.ConsequenciasPerdas);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.ConsequenciasPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
        }

        /// <summary>
        /// Atribui o valor passado para EventosPodemCausarPerdas da entidade selecionada
        /// </summary>
        /// <param name="eventosPodemCausarPerdas">Valor a ser atribuído</param>
        public void AtribuirEventosPodemCausarPerdas(String eventosPodemCausarPerdas)
        {
            _cloneEntidadeSelecionada.EventosPodemCausarPerdas = eventosPodemCausarPerdas;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.EventosPodemCausarPerdas);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.EventosPodemCausarPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
        }

        /// <summary>
        /// Atribui o valor passado para Duracao da entidade selecionado
        /// </summary>
        /// <param name="duracao">Valor a ser atribuído</param>
        public void AtribuirDuracao(String duracao)
        {
            _cloneEntidadeSelecionada.Duracao = duracao;
            ValidarCampoTextoObrigatorio(_cloneEntidadeSelecionada.Duracao);
            ValidarTamanhoCampoTexto(_cloneEntidadeSelecionada.Duracao, TamanhoCampo.DURACAO);
        }

        /// <summary>
        /// Salva o conteúdo do negócio
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
                {
                    // Deletions run before updates and inserts. Popping empties the stack, so a
                    // second Salvar never deletes the same row twice.
                    while (_listaExcluidos.Count > 0)
                    {
                        PatentesMarcasFranquias patenteExcluido = _listaExcluidos.Pop();
                        dados.Excluir(patenteExcluido);
                    }

                    foreach (PatentesMarcasFranquias patente in _lista)
                    {
                        // An item absent from _listaOriginal is new and gets inserted. Adding it
                        // to _listaOriginal afterwards makes the next Salvar update it instead of
                        // inserting it again.
                        if (_listaOriginal.Contains(patente))
                            dados.Atualizar(patente);
                        else
                        {
                            dados.Salvar(patente);
                            _listaOriginal.Add(patente);
                        }
                    }
                }

                // The document pending state is updated only after every database write succeeded.
                // If any write throws, _houveAlteracao stays true.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                _houveAlteracao = false;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Lista os itens de Ativos intangiveis que estão associados ao formulário
        /// </summary>
        /// <returns>Uma lista com os Ativos intangiveis</returns>
        public IList<PatentesMarcasFranquias> Listar()
        {
            // Once the working list exists it is returned as is. The database is read only while
            // _lista is still null.
            if (!Equals(null, _lista))
                return _lista;
            else
            {
                IList<PatentesMarcasFranquias> listagem = new List<PatentesMarcasFranquias>();

                using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
                {
                    listagem = dados.Listar(_numeroSequencialDocumento);
                }
                return listagem;
            }
        }

        /// <summary>
        /// Busca domínios de códigos e tipos de Ativos intangíveis
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarCodigoTipoAtivosIntangiveisDominio()
        {
            List<DetalheDominio> lstOperacoesPartesRelacionadas = new List<DetalheDominio>();
            foreach (DetalheDominio detalheDominio in ListarDominios(TipoDominio.OPERACOES_PARTES_RELACIONADAS))
                lstOperacoesPartesRelacionadas.Add(detalheDominio);
            // The options are sorted by their option code so that the order does not depend on how
            // the domain list was returned.
            lstOperacoesPartesRelacionadas.Sort(delegate(DetalheDominio x, DetalheDominio y) { return x.Dominio.CodigoOpcao.CompareTo(y.Dominio.CodigoOpcao); });
            return lstOperacoesPartesRelacionadas;
        }

        /// <summary>
        /// Lista os domínios do tipo informado, na versão de domínio do documento.
        /// </summary>
        /// <param name="tipoDominio"></param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int numeroVersaoDominio = 0;

            ControleDominio controle = null;
            
            // The domain version stored with the document takes precedence, and the latest version
            // is used only when the document has none for this type. This needs an instance built
            // with a document; the parameterless constructor leaves _documento null.
            controle = _documento.ControlesDominio.Find(
                delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                }
            );

            if (controle == null)
            {
                VersaoDominio ultimaVersao = new VersaoDominio();
                
                using (VersaoDominioDados dadosVersaoDominio = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    ultimaVersao = dadosVersaoDominio.SelecionarUltimaVersao(tipoDominio);
                }

                numeroVersaoDominio = ultimaVersao.NumeroVersaoDominio;
            }
            else
                numeroVersaoDominio = controle.NumeroVersaoDominio;

            DominioNegocios domNeg = new DominioNegocios();

            IList<DetalheDominio> lstDominios = domNeg.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, 0,
                tipoDominio, TipoDominio.INVALIDO, 0);

            return lstDominios;
        }

        /// <summary>
        /// Reaproveita os arquivos de Referência para outro formulário
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">NumeroSequencialDocumento do novo formulário</param>
        /// <param name="numeroSequencialDocumentoAntigo">NumeroSequencialDocumento do formulário antigo</param>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
            {
                List<PatentesMarcasFranquias> listaLocal = new List<PatentesMarcasFranquias>();
                listaLocal.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));

                foreach (PatentesMarcasFranquias patente in listaLocal)
                {
                    // Each entity loaded from the old document is retargeted to the new document
                    // number and saved there. The old document rows are only read here.
                    patente.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    dados.Salvar(patente);                   
                }
            }
        }

        /// <summary>
        /// Busca a quantidade de registros existentes de Ativos intangiveis
        /// </summary>
        /// <param name="numeroSequencialDocumento">NumeroSequencialDocumento do formulário a ser considerado</param>
        /// <returns>Quantidade de registros</returns>
        public Int64 BuscarQuantidadeRegistros(long numeroSequencialDocumento)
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
        /// Inclui um novo item em branco a lista
        /// </summary>
        public void IncluirItem()
        {
            // The new blank entity is not added to _lista here. It only joins the list when
            // SalvarItem is called, so an empty entry created for editing is never persisted by
            // itself.
            _referenciaentidadeSelecionada = new PatentesMarcasFranquias(_numeroSequencialDocumento);
            // For a new item the reference and the "clone" are the same object. SalvarItem relies
            // on this identity to tell a brand new item from an edit of an existing one.
            _cloneEntidadeSelecionada = _referenciaentidadeSelecionada;
        }

        /// <summary>
        /// Salva o item que está sendo editado na entidade principal
        /// </summary>
        public void SalvarItem()
        {
            // Existing items are edited on a detached clone made by SelecionarItem. The values
            // reach the list entry only here, so abandoning an edit leaves the list untouched.
            if (!Object.ReferenceEquals(_cloneEntidadeSelecionada, _referenciaentidadeSelecionada))
            {
                CopiarValores(_cloneEntidadeSelecionada, _referenciaentidadeSelecionada);
            }

            if (!_lista.Contains(_referenciaentidadeSelecionada))
            {
                _lista.Add(_referenciaentidadeSelecionada);

                // Reselecting right after adding gives a fresh clone, so further edits go to a
                // copy and not to the entry now in the list.
                SelecionarItem(_lista.Count - 1);
            }

            // This is reached with both fields still the same object only when the item was
            // already in the list without having been cloned. Reselecting splits them so that
            // later edits go to a copy.
            if (Object.ReferenceEquals(_cloneEntidadeSelecionada, _referenciaentidadeSelecionada))
            {
                int indice = _lista.IndexOf(_referenciaentidadeSelecionada);

                SelecionarItem(indice);
            }

            _houveAlteracao = true;
        }

        /// <summary>
        /// Exclui o item que está sendo editado no momento
        /// </summary>
        public void ExcluirItem()
        {
            // Only items that came from the database, or were already inserted by Salvar, need a
            // database delete. Items never saved are simply dropped from the working list.
            if (_listaOriginal.Contains(_referenciaentidadeSelecionada))
            {
                _listaExcluidos.Push(_referenciaentidadeSelecionada);
                // Removing the item from _listaOriginal keeps Salvar from trying to update a row
                // that is queued for deletion.
                _listaOriginal.Remove(_referenciaentidadeSelecionada);
            }
            
            _lista.Remove(_referenciaentidadeSelecionada);

            IncluirItem();

            _houveAlteracao = true;
        }

        /// <summary>
        /// Seleciona um item na lista para selecionar
        /// </summary>
        public void SelecionarItem(int indice)
        {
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
        /// Retorna a entidade que está selecionada
        /// </summary>
        /// <returns>A entidade que está selecionada</returns>
        public PatentesMarcasFranquias RetornarEntidadeSelecionada()
        {
            return _cloneEntidadeSelecionada;
        }

        /// <summary>
        /// Retorna o indice da entidade que está selecionada
        /// </summary>
        /// <returns>O indice da entidade que está selecionada</returns>
        public int RetornarIndiceEntidadeSelecionada()
        {
            if (!_lista.Contains(_referenciaentidadeSelecionada))
                return -1;

            return _lista.IndexOf(_referenciaentidadeSelecionada);
        }

        /// <summary>
        /// Exporta as informações em memória para o arquivo indicado como XML
        /// </summary>
        /// <param name="caminhoArquivo">Path do arquivo que será exportado</param>
        public override void ExportarXml(String caminhoArquivo)
        {
            // caminhoArquivo is treated as a folder, and the fixed file name is appended with a
            // backslash separator.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            if (_lista != null)
            {
                List<PatentesMarcasFranquias> listaIntangiveis = new List<PatentesMarcasFranquias>();
                listaIntangiveis.AddRange(_lista);

                Serializador.SerializarXml<List<PatentesMarcasFranquias>>(listaIntangiveis, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa as informações do arquivo indicado como XML para o negócio
        /// </summary>
        /// <param name="caminhoArquivo">Path do arquivo que será importado</param>
        /// <param name="parametros">Parametros adicionais, neste caso apenas o NumeroSequencialDocumento</param>
        /// <returns>Objeto original</returns>
        public override object ImportarXml(String caminhoArquivo, params object[] parametros)
        {
            // A path that contains ".xml" anywhere is used as the file itself. Any other path is
            // treated as a folder that holds the fixed file name.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // parametros must have at least one element holding the document number. It is parsed
            // as Int32 and then widened to long, so values above Int32.MaxValue make Parse throw.
            long numeroSequencialDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
            //carregar do arquivo XML
            try
            {
                // The deserialized list replaces the working list. _listaOriginal is not reset, so
                // Salvar inserts every imported entry that is not one of the objects already in
                // it.
                _lista = Serializador.DeserializarXml<List<PatentesMarcasFranquias>>(caminhoArquivo);

                if (_lista != null)
                {
                    foreach (PatentesMarcasFranquias intangivel in _lista)
                    {
                        // Every imported entry is bound to the target document, whatever document
                        // number the file carried.
                        intangivel.NumeroSequencialDocumento = numeroSequencialDocumento;
                    }
                    Salvar();
                }
                else
                {
                    // A null result from deserialization is reported as an empty import, and
                    // nothing is saved.
                    throw new ValorInvalidoExcecao("ATIVOS_INTANGIVEIS_NAO_IMPORTADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }
               
            return null;
        }

        /// <summary>
        /// Importar dados do arquivo XML, de acordo com o numeroSequencialDocumento especificado
        /// </summary>
        /// <param name="caminhoArquivo">Path do arquivo que será usado</param>
        /// <param name="numeroSequencialDocto">NumeroSequencialDocumento do arquivo que será usado</param>
        /// <returns>Objeto original</returns>
        public override object ImportarXmlQuadro(String caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (PatentesMarcasFranquiasDados dados = new PatentesMarcasFranquiasDados(Database, ASSINATURA_PATENTES_MARCAS_FRANQUIAS_DADOS))
            {
                // Existing rows of the document are deleted first, so the import replaces the
                // contents of the section instead of adding to them.
                dados.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Importar dados do arquivo XML, de acordo com o numeroSequencialDocumento especificado
        /// </summary>
        /// <param name="caminhoArquivo">Path do arquivo que será usado</param>
        /// <param name="FormularioAbrir">Nome do formulário</param>
        /// <param name="numeroSequencialDocto">NumeroSequencialDocumento do arquivo que será usado</param>
        /// <returns>Objeto original</returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, String FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }    

        /// <summary>
        /// Verifica se há erros no negócio
        /// </summary>
        /// <returns>Vetor de Validador</returns>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lstValidador = new List<Validador>();

            string numeroQuadro = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNeg = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();

            DocumentoNegocios docNeg = new DocumentoNegocios();
            documento = docNeg.Selecionar(_numeroSequencialDocumento);

            // Buscar número do quadro
            numeroQuadro = arvoreNeg.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioAtivosIntangiveis");

            // Instanciar o GrupoQuadroCampo de forma igual ao do Gerador de formulário
            GrupoQuadroCampoNegocios quadroCampoNegicios = new GrupoQuadroCampoNegocios(numeroQuadro, _numeroSequencialDocumento);

            Validador novaExcecao = null;

            // Field tags are the section number followed by the field position. For example,
            // section "Q3" gives "Q31" to "Q36". Position 1 is the type code, 2 the asset, 4 the
            // duration, 5 the events and 6 the consequences.
            String[] numeroCampo = { numeroQuadro + "1", numeroQuadro + "2", numeroQuadro + "3", numeroQuadro + "4", numeroQuadro + "5", numeroQuadro + "6" };

            if (_lista.Count <= 0)
            {
                try
                {
                    // The exception is thrown and caught at once only to obtain its message for
                    // the validator entry.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {
                    // Validador
                    novaExcecao = new Validador();
                    novaExcecao.TagCampo = numeroQuadro;
                    novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoNaoPreenchido);
                    novaExcecao.MensagemExcecao = e.Message;
                    novaExcecao.OrigemExcecao = "AtivosIntangiveis";
                    lstValidador.Add(novaExcecao);
                }
            }           

            // Each field is checked in its own try block so that one failing field does not hide
            // errors in the others. The Atribuir methods write each value into a scratch entity
            // while checking it, and the selected entity is restored after the loop.
            PatentesMarcasFranquias entidadeSelecionada = _cloneEntidadeSelecionada;
            for (int i = 0; i < _lista.Count; i++)
            {      
                PatentesMarcasFranquias intangiveis = _lista[i];
                _cloneEntidadeSelecionada = new PatentesMarcasFranquias();

                 try
                 {
                     AtribuirAtivo(intangiveis.Ativo);
                 }
                 catch (Exception e)
                 {
                     novaExcecao = new Validador();
                     novaExcecao.MensagemExcecao = e.Message;
                     novaExcecao.OrigemExcecao = "AtivosIntangiveis";
                     novaExcecao.TagCampo = numeroQuadro + "2";

                     // An empty value is reported as not filled. A value that is present but fails
                     // the check is reported as invalid.
                     if (String.IsNullOrEmpty(intangiveis.Ativo))
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoNaoPreenchido);
                     else
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoInvalido);

                     lstValidador.Add(novaExcecao);
                 }
               
                 try
                 {
                     AtribuirConsequenciasPerdas(intangiveis.ConsequenciasPerdas);
                 }
                 catch (Exception e)
                 {
                     novaExcecao = new Validador();
                     novaExcecao.MensagemExcecao = e.Message;
                     novaExcecao.OrigemExcecao = "AtivosIntangiveis";
                     novaExcecao.TagCampo = numeroQuadro + "6";

                     if (String.IsNullOrEmpty(intangiveis.ConsequenciasPerdas))
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoNaoPreenchido);
                     else
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoInvalido);

                     lstValidador.Add(novaExcecao);
                 }
               
                 try
                 {
                     AtribuirEventosPodemCausarPerdas(intangiveis.EventosPodemCausarPerdas);
                 }
                 catch (Exception e)
                 {
                     novaExcecao = new Validador();
                     novaExcecao.MensagemExcecao = e.Message;
                     novaExcecao.OrigemExcecao = "AtivosIntangiveis";
                     novaExcecao.TagCampo = numeroQuadro + "5";

                     if (String.IsNullOrEmpty(intangiveis.EventosPodemCausarPerdas))
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoNaoPreenchido);
                     else
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoInvalido);

                     lstValidador.Add(novaExcecao);
                 }
               
                 try
                 {
                     AtribuirDuracao(intangiveis.Duracao);
                 }
                 catch (Exception e)
                 {
                     novaExcecao = new Validador();
                     novaExcecao.MensagemExcecao = e.Message;
                     novaExcecao.OrigemExcecao = "AtivosIntangiveis";
                     novaExcecao.TagCampo = numeroQuadro + "4";

                     if (String.IsNullOrEmpty(intangiveis.Duracao))
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoNaoPreenchido);
                     else
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoInvalido);

                     lstValidador.Add(novaExcecao);
                 }
                
                 try
                 {
                     AtribuirCodigoTipo(intangiveis.CodigoTipo);

                 }
                 catch (Exception e)
                 {
                     novaExcecao = new Validador();
                     novaExcecao.MensagemExcecao = e.Message;
                     novaExcecao.OrigemExcecao = "AtivosIntangiveis";
                     novaExcecao.TagCampo = numeroQuadro + "1";

                     // The type is set only for a code of zero or less, which is the only case
                     // ValidarCampoCodigoPositivo throws for.
                     if (intangiveis.CodigoTipo <= 0)
                         novaExcecao.TipoExcecao = quadroCampoNegicios.RetornaExcecao(novaExcecao.TagCampo, TipoVerificacaoErro.CampoInvalido);

                     lstValidador.Add(novaExcecao);
                 }
            }

            _cloneEntidadeSelecionada = entidadeSelecionada;
            return lstValidador;
        }        

        /// <summary>
        /// Copia os valores de uma entidade para a outra
        /// </summary>
        /// <param name="origem">Entidade origem</param>
        /// <param name="destino">Entidade destino</param>
        private void CopiarValores(PatentesMarcasFranquias origem, PatentesMarcasFranquias destino)
        {
            destino.Ativo = origem.Ativo;
            destino.CodigoTipo = origem.CodigoTipo;
            destino.ConsequenciasPerdas = origem.ConsequenciasPerdas;
            destino.DescricaoTipo = origem.DescricaoTipo;
            destino.Duracao = origem.Duracao;
            destino.EventosPodemCausarPerdas = origem.EventosPodemCausarPerdas;
            // Id and the document number are copied as well, so a clone written back keeps the
            // identity of its database row.
            destino.Id = origem.Id;
            destino.NumeroSequencialDocumento = origem.NumeroSequencialDocumento;
        }

        /// <summary>
        /// Clona uma entidade, copiando os dados de uma para a outra
        /// </summary>
        /// <param name="origem">Entidade que será clonada</param>
        /// <returns>Entidade clonada</returns>
        private PatentesMarcasFranquias ClonarEntidade(PatentesMarcasFranquias origem)
        {
            // The result is a new object, so changes to the clone do not reach the list entry
            // until CopiarValores runs in SalvarItem.
            PatentesMarcasFranquias destino = new PatentesMarcasFranquias();
            CopiarValores(origem, destino);
            return destino;
        }

        /// <summary>
        /// Valida uma entidade para ver se os dados são válidos
        /// </summary>
        /// <param name="entidade">Entidade que será validada</param>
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
        /// Valida as regras da entidade que está selecionada
        /// </summary>
        public void ValidarEntidadeSelecionada()
        {
            ValidarEntidade(_cloneEntidadeSelecionada);
        }

        /// <summary>
        /// Valida as regras da acoa salvar
        /// </summary>
        public void ValidarAcaoSalvar()
        {
            foreach (PatentesMarcasFranquias entidade in _lista)
            {
                ValidarEntidade(entidade);
            }
        }

        #region Regras de negócio General_PATENTES_MARCAS_FRANQUIAS

        /// <summary>
        /// Valida as regras definidas para o negócio
        /// Lança exceção caso aconteça algum erro
        /// </summary>
        /// <param name="entidade">Entidade a ser validada</param>
        private void ValidarRegras(PatentesMarcasFranquias entidade)
        {
            ValidarCampoTextoObrigatorio(entidade.ConsequenciasPerdas);
            ValidarTamanhoCampoTexto(entidade.ConsequenciasPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
            ValidarCampoTextoObrigatorio(entidade.Ativo);
            ValidarTamanhoCampoTexto(entidade.Ativo, TamanhoCampo.DESCRICAO_ATIVO);
            ValidarCampoTextoObrigatorio(entidade.Duracao);
            ValidarTamanhoCampoTexto(entidade.Duracao, TamanhoCampo.DURACAO);
            ValidarCampoTextoObrigatorio(entidade.EventosPodemCausarPerdas);
            ValidarTamanhoCampoTexto(entidade.EventosPodemCausarPerdas, TamanhoCampo.EVENTO_PODEM_CAUDAR_PERDAS);
        }

        /// <summary>
        /// Valida se o valor passado é um texto válido
        /// Exceção é lançada caso aconteça algum erro
        /// </summary>
        /// <param name="valor">Texto válido</param>
        private void ValidarCampoTextoObrigatorio(string valor)
        {
            if (!ValidacaoFormularioBase.ValidarCampoVazioOuNulo(valor))
            {
                throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO);
            }
        }

        /// <summary>
        /// Valida se o tamanho do campo é compatível com o tamanho definido para o campo em específico
        /// </summary>
        /// <param name="valor">Campo a ser validado</param>
        /// <param name="tamanhoRequerido">Tamanho definido para o campo em específico</param>
        private void ValidarTamanhoCampoTexto(string valor, TamanhoCampo tamanhoRequerido)
        {
            int tamanhoMaximo = (int)tamanhoRequerido;
            // The length must lie between 1 and the enum value. For example, a Duracao of 31
            // characters fails against the limit of 30.
            if (!ValidacaoFormularioBase.ValidarComprimentoDeString(valor, 1, tamanhoMaximo))
            {
                throw new ValorInvalidoExcecao(MSG_ERRO_TAMANHO_INVALIDO);
            }
        }      

        /// <summary>
        /// Validar valor positivo do Codigo do tipo
        /// </summary>
        /// <param name="codigo"></param>
        private void ValidarCampoCodigoPositivo(Int32 codigo)
        {
            // Zero and negative codes are both reported with the same required-field message as an
            // empty text.
            if (!(codigo > 0))
            {
                throw new ValorInvalidoExcecao(MSG_ERRO_CAMPO_OBRIGATORIO);
            }
        }

        #endregion

        #endregion        
    }
}
