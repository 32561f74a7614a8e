/*
 * Business logic for one document's list of securities (ValorMobiliario) and the trading markets
 * (MercadoNegociacao) inside each security. A constructor loads the list through Listar and picks
 * the old or the new domain types from the document's reference year and, from 2018 on, the latest
 * executable version. The screen edits one working security and one working market, each picked by
 * an index. The Atribuir* setters validate input and throw ValorInvalidoExcecao with a message
 * code, and IncluirItem, IncluirItemMercadoNegociacao and the Excluir* methods commit those
 * buffers to the lists or take entries out. Salvar deletes queued securities, inserts or updates
 * the rest, rewrites each security's markets and updates the document's pending state.
 * VerificarErros runs the same setters over every listed entry to collect Validador errors, and
 * the XML methods write the list to a file or merge a file into it with fresh keys.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Keeps state between calls: the securities list, the queue of deleted securities, the working
    /// security and market, and the two selected indexes. One instance therefore serves one editing
    /// session on one document.
    /// </summary>
    public class ValorMobiliarioMercadoNegociacaoNegocios : NegociosBase
    {
        #region Constante

        /// <summary>
        /// File name that ExportarXml always appends to a folder path, and that ImportarXml appends
        /// when the path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ValorMobiliarioMercadoNegociacao.xml";

        /// <summary>
        /// Passed, together with Database, to every ValorMobiliarioMercadoNegociacaoDados created
        /// in this class.
        /// </summary>
        private const string ASSINATURA_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO = "1BA33828-36D4-44d5-8078-65280A06F9A7";
        /// <summary>
        /// Passed to DocumentoDados when Salvar updates the document's pending state.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Passed to VersaoExecutavelSistemaDados when a constructor decides between the old and
        /// the new domain types for documents from 2018 on.
        /// </summary>
        private const string ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";

        private const int CODIGO_VALOR_MOBILIARIO_ACAO = 1;
        private const int CODIGO_ENTIDADE_BOLSA = 1;

        private const int CODIGO_MERCADO_BOLSA = 3;
        private const int CODIGO_MERCADO_NAO_ORGANIZADO = 1;
        private const int CODIGO_ENTIDADE_CETIP = 2;

        private const int CODIGO_CERTIFICADO_DEPOSITO = 7;

        /// <summary>
        /// Compared with each address's SubTipoEndereco option in VerificarErros to find a foreign
        /// address for depositary-receipt securities.
        /// </summary>
        private const int CODIGO_ENDERECO_EXTERIOR = 2;

        #endregion

        #region Atributos

        /// <summary>
        /// Grid order matches the positions used by _indexSelecionado. Listar and the
        /// ListaValoresMobiliarios setter replace the whole list object.
        /// </summary>
        private List<ValorMobiliario> _valoresMobiliarios = new List<ValorMobiliario>();
        /// <summary>
        /// Filled by ExcluirItemNegociacao. Salvar deletes every entry here, together with its
        /// markets, before it writes anything else.
        /// </summary>
        private List<ValorMobiliario> _valoresMobiliariosExcluidos = new List<ValorMobiliario>();        

        /// <summary>
        /// -1 means _valorMobiliario is a new security not yet in the list. Any other value is the
        /// position of the edited entry in _valoresMobiliarios. IncluirItem and
        /// ExcluirItemNegociacao reset it to -1.
        /// </summary>
        private int _indexSelecionado = -1;
        /// <summary>
        /// Same meaning as _indexSelecionado, but it points into
        /// _valorMobiliario.MercadosNegociacao.
        /// </summary>
        private int _indexMercadoSelecionado = -1;

        /// <summary>
        /// Working security. When an entry is selected this field holds the list's own object, so
        /// each setter changes that entry at once, before IncluirItem runs.
        /// </summary>
        private ValorMobiliario _valorMobiliario;
        
        /// <summary>
        /// Read from the appSettings key "BalcaoNaoOrganizado" when the instance is built. Callers
        /// search it for "|code|", so the codes are pipe-delimited: a value like "|3|7|" matches
        /// market code 3 but not 37. If the key is missing the value is null, and the IndexOf calls
        /// then throw NullReferenceException.
        /// </summary>
        private string _balcoesNaoOrganizado = ConfigurationManager.AppSettings["BalcaoNaoOrganizado"];

        /// <summary>
        /// Working market that the screen edits. IncluirItemMercadoNegociacao commits it into
        /// _valorMobiliario.MercadosNegociacao.
        /// </summary>
        private MercadoNegociacao _mercadoNegociacao;
        private List<MercadoNegociacao> _mercadosNegociacao = new List<MercadoNegociacao>();
        private List<MercadoNegociacao> _mercadosNegociacaoExcluidos = new List<MercadoNegociacao>();

        private bool _validacao = false;

        /// <summary>
        /// Cache of the TIPO_VALORES_MOBILIARIOS domain. ListarDominiosEspecieAcao fills it the
        /// first time it finds the cache empty.
        /// </summary>
        private List<DetalheDominio> listaominiosEspecieAcao = new List<DetalheDominio>();
        /// <summary>
        /// Cache shared by ListarDominiosSegmentoMercado and ListarDominiosSegmentoMercadoNovo. It
        /// grows with every miss and is never cleared here.
        /// </summary>
        private List<DetalheDominio> listaDominiosSegmentoMercado = new List<DetalheDominio>();
        /// <summary>
        /// Holds the result of the latest three-argument ListarDominios call.
        /// </summary>
        private IList<DetalheDominio> _dominios;

        /// <summary>
        /// Its reference year picks the old or new domain types, and its date and version are
        /// stamped on new securities.
        /// </summary>
        private Documento _documentoSelecionado;
        /// <summary>
        /// Document key used by Salvar for deleted entries and for the pending-state update, and by
        /// the four-argument ListarDominios. The parameterless constructor leaves it at 0.
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// True only while ImportarXml loads a document that has a ProtocoloEntrega. Salvar then
        /// keeps the registration date and version that came from the file.
        /// </summary>
        private bool _importandoDocumentoEntregue = false;
        
        #endregion

        #region Metodos
        
        #region Construtores

        public ValorMobiliarioMercadoNegociacaoNegocios(Documento documento)
        {
            // The buffers and lists must exist before Listar and AtribuirDocumento, which read and
            // write them.
            _valorMobiliario = new ValorMobiliario();
            _valoresMobiliarios = new List<ValorMobiliario>();
            _valoresMobiliariosExcluidos = new List<ValorMobiliario>();
            _mercadoNegociacao = new MercadoNegociacao();

            // Must be set before Listar, which reads this document's reference year for every
            // security it loads.
            _documentoSelecionado = documento;

            // A reference year before 2018 always uses the old pair. For example, year 2017 lists
            // with VALORES_MOBILIARIOS and MERCADO_VALORES_MOBILIARIOS and visualizaCamposNovos
            // false. A null documento already throws NullReferenceException here.
            if (documento.DataReferenciaDocumento.Year < 2018)
            {
                Listar(documento.NumeroSequencialDocumento
                    , (int)TipoDominio.VALORES_MOBILIARIOS
                    , (int)TipoDominio.MERCADO_VALORES_MOBILIARIOS
                    , false);
            }
            else
            {

                // For 2018 or later, the latest executable version decides. Its number is parsed
                // as int, and only a value above 11 picks the DADOS_BOLSA pair. For example, "12"
                // gives the new pair, while "11" or no version row gives the old one. A version
                // string that is not numeric makes int.Parse throw FormatException.
                using (VersaoExecutavelSistemaDados versao = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    VersaoExecutavelSistema versaoExecutavelSistema = versao.SelecionarUltimaVersao();
                    if (versaoExecutavelSistema != null && int.Parse(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) > 11)
                    {
                        Listar(documento.NumeroSequencialDocumento
                            , (int)TipoDominio.DADOS_BOLSA
                            , (int)TipoDominio.TIPO_DADOS_BOLSA
                            , true);
                    }
                    else
                    {
                        Listar(documento.NumeroSequencialDocumento
                            , (int)TipoDominio.VALORES_MOBILIARIOS
                            , (int)TipoDominio.MERCADO_VALORES_MOBILIARIOS
                            , false);
                    }
                }                
            }
            // Throws DOCUMENTO_INVALIDO when the key is below 1; otherwise attaches the document
            // to the working security. _documentoSelecionado is already set, so it stays
            // unchanged.
            AtribuirDocumento(_documentoSelecionado);

            // Set last. Until this line runs, _numeroSequencialDocumento is still 0 while Listar
            // executes.
            _numeroSequencialDocumento = documento.NumeroSequencialDocumento;
            
        }

        /// <summary>
        /// Same loading rules as the constructor that takes a Documento. This one, however, does
        /// not call AtribuirDocumento, so the working security gets no document until a later call
        /// sets one.
        /// </summary>
        public ValorMobiliarioMercadoNegociacaoNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // Loaded first because the year test below and Listar both read its reference date.
            _documentoSelecionado = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            _valorMobiliario = new ValorMobiliario();
            _valoresMobiliarios = new List<ValorMobiliario>();
            _valoresMobiliariosExcluidos = new List<ValorMobiliario>();
            _mercadoNegociacao = new MercadoNegociacao();

            if (_documentoSelecionado.DataReferenciaDocumento.Year < 2018)
            {
                Listar(numeroSequencialDocumento
                    , (int)TipoDominio.VALORES_MOBILIARIOS
                    , (int)TipoDominio.MERCADO_VALORES_MOBILIARIOS
                    , false);
            }
            else
            {
                using (VersaoExecutavelSistemaDados versao = new VersaoExecutavelSistemaDados(Database, ASSINATURA_VERSAO_EXECUTAVEL_SISTEMA))
                {
                    VersaoExecutavelSistema versaoExecutavelSistema = versao.SelecionarUltimaVersao();
                    if (versaoExecutavelSistema != null && int.Parse(versaoExecutavelSistema.NumeroVersaoExecutavelSistema) > 11)
                    {
                        Listar(numeroSequencialDocumento
                            , (int)TipoDominio.DADOS_BOLSA
                            , (int)TipoDominio.TIPO_DADOS_BOLSA
                            , true);
                    }
                    else
                    {
                        Listar(numeroSequencialDocumento
                            , (int)TipoDominio.VALORES_MOBILIARIOS
                            , (int)TipoDominio.MERCADO_VALORES_MOBILIARIOS
                            , false);
                    }
                }               
            }
        }

        /// <summary>
        /// No document is loaded. Any method that reads _documentoSelecionado throws
        /// NullReferenceException until AtribuirDocumento or ReaproveitarFormularioCadastral sets
        /// it.
        /// </summary>
        public ValorMobiliarioMercadoNegociacaoNegocios()
        {
            _valorMobiliario = new ValorMobiliario();
            _valoresMobiliarios = new List<ValorMobiliario>();
            _valoresMobiliariosExcluidos = new List<ValorMobiliario>();
            _mercadoNegociacao = new MercadoNegociacao();
        }

        /// <summary>
        /// Returns true as soon as any market of any listed security has the segment option
        /// BalcaoOrganizadoTorvazoMais. Only the loaded list is checked, not the database.
        /// </summary>
        public bool ExisteBalcaoOrganizadoTorvazoMais() 
        {
            bool retorno = false;
            foreach (ValorMobiliario vm in _valoresMobiliarios)
            {
                foreach (MercadoNegociacao mn in vm.MercadosNegociacao)
                {
                    if (mn.Segmento.Dominio.CodigoOpcao == (int)OpcaoDominio.BalcaoOrganizadoTorvazoMais)
                    {
                        retorno = true;
                        // This break leaves only the inner loop. The outer loop keeps going, but
                        // retorno can no longer go back to false.
                        break;
                    }
                }
            }
            return retorno;
        }
        #endregion

        #region Listas

        /// <summary>
        /// Lista todos os dominios por tipo de Valor Mobiliario de acordo com o cargo vinculado ao emissor, 
        /// e ordenados corretamente de acordo com a regra de negócio.
        /// </summary>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosValorMobiliario(TipoDominio tipo)
        {
            // Every call builds a new FormularioCadastralNegocios and reads the issuer category
            // and the participant type again.
            FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento);
            Int16 categoria, tipoParticipante = 0;

            categoria = Convert.ToInt16(formularioCadastralNegocios.RetornarCategoriaEmissor());
            tipoParticipante = Convert.ToInt16(formularioCadastralNegocios.RetornarTipoParticipante());

            List<DetalheDominio> detalhes = new List<DetalheDominio>();
            bool consultaCategorias = false;
            // Open companies get the domains filtered by issuer category. Companies with an
            // extinct or partly extinct registry keep only Categoria_A and Categoria_B from that
            // list. Brokers and administrators are filtered by financial-institution nature, using
            // the participant type as the selected code. Hybrid companies get both lists, category
            // first. Any other participant type gets an empty list.
            if (tipoParticipante == (int)TipoParticipante.Cias_Abertas)
            {
                detalhes.AddRange(ListarDominios(tipo, TipoDominio.CATEGORIA_EMISSOR, categoria));
            }
            else if (tipoParticipante == (int)TipoParticipante.Cias_Abertas_Extintas)
            {
                List<DetalheDominio> listaAux = new List<DetalheDominio>();
                listaAux.AddRange(ListarDominios(tipo, TipoDominio.CATEGORIA_EMISSOR, categoria));

                // Filters the category list by option code. For example, options A, B and C give a
                // result holding A and B.
                foreach (DetalheDominio d in listaAux)
                {
                    if (d.Dominio.CodigoOpcao == (int)OpcaoDominio.Categoria_A || d.Dominio.CodigoOpcao == (int)OpcaoDominio.Categoria_B)
                        detalhes.Add(d);
                }
            }
            else if (tipoParticipante == (int)TipoParticipante.Extinto_Parcial_do_registro)
            {
                List<DetalheDominio> listaAux = new List<DetalheDominio>();
                listaAux.AddRange(ListarDominios(tipo, TipoDominio.CATEGORIA_EMISSOR, categoria));

                foreach (DetalheDominio d in listaAux)
                {
                    if (d.Dominio.CodigoOpcao == (int)OpcaoDominio.Categoria_A || d.Dominio.CodigoOpcao == (int)OpcaoDominio.Categoria_B)
                        detalhes.Add(d);
                }
            }
            else if (tipoParticipante == (int)TipoParticipante.Sociedade_Corretora_ou_DistribuidoraSCD)
            {
                // Here the participant type itself, not the category, is the parent code passed to
                // the domain query.
                detalhes.AddRange(ListarDominios(tipo, TipoDominio.NATUREZA_INSTITUICAO_FINANCEIRA, tipoParticipante));
            }
            else if (tipoParticipante == (int)TipoParticipante.Administrador)
            {
                detalhes.AddRange(ListarDominios(tipo, TipoDominio.NATUREZA_INSTITUICAO_FINANCEIRA, tipoParticipante));
            }
            else if (tipoParticipante == (int)TipoParticipante.Companhia_Hibrida)
            {
                // The two lists are joined as they are, so an option found by both queries appears
                // twice.
                detalhes.AddRange(ListarDominios(tipo, TipoDominio.CATEGORIA_EMISSOR, categoria));
                detalhes.AddRange(ListarDominios(tipo, TipoDominio.NATUREZA_INSTITUICAO_FINANCEIRA, tipoParticipante));
            }

            return detalhes;
        }

        /// <summary>
        /// Propriedade que seta e retorna a lista de valores mobiliarios da classe.
        /// É utilizada para armazenar e sobrescrever a lista de valores mobiliarios que necessitam somente para 
        /// realizar operações dentro da classe.
        /// </summary>
        public List<ValorMobiliario> ListaValoresMobiliarios
        {
            get
            {
                return _valoresMobiliarios;
            }
            set
            {
                // Replaces the list object. _indexSelecionado is not reset, so it must still be a
                // valid position in the new list.
                _valoresMobiliarios = value;
            }
        }

        /// <summary>
        /// Propriedade que seta e retorna a lista de valores mobiliarios da classe excluídos.
        /// É utilizada para remover do banco e xml os dados de uma forma transparente somente para 
        /// realizar operações dentro da classe.
        /// </summary>
        public List<ValorMobiliario> ListaValoresMobiliariosExcluidos
        {
            get
            {
                return _valoresMobiliariosExcluidos;
            }
            set
            {
                // Salvar stamps _numeroSequencialDocumento on each entry's document before it
                // deletes that entry.
                _valoresMobiliariosExcluidos = value;
            }
        }

        /// <summary>
        /// Lista os dominios para o tipo de Valor Mobiliario Mercado Negociacao de acordo com o código selecionado.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosMercados(Int16 codigoSelecionado)
        {
            // Markets filtered by the parent VALORES_MOBILIARIOS option the user chose.
            return ListarDominios(TipoDominio.MERCADO_VALORES_MOBILIARIOS, TipoDominio.VALORES_MOBILIARIOS, codigoSelecionado);
        }

        /// <summary>
        /// Lista os dominios para o tipo de Valor Mobiliario Mercado Negociacao de acordo com o código selecionado.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosMercadosNovo(Int16 codigoSelecionado)
        {
            // Uses the TIPO_DADOS_BOLSA and DADOS_BOLSA pair that the new layout loads.
            return ListarDominios(TipoDominio.TIPO_DADOS_BOLSA, TipoDominio.DADOS_BOLSA, codigoSelecionado);
        }

        /// <summary>
        /// Lista os dominios de entidade administradora.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosEntidadeAdministradora()
        {
            // No parent filter: NENHUM with code 0.
            return ListarDominios(TipoDominio.ENTIDADE_ADMINISTRADORA);
        }

        /// <summary>
        /// Lista os dominios de especie do Valor Mobiliario.
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosEspecieValorMobiliario()
        {
            return ListarDominios(TipoDominio.ESPECIE_VALORES_MOBILIARIOS);
        }

        /// <summary>
        /// Lista os dominios de especie do Valor Mobiliario de acordo com o código selecionado.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosEspecieValorMobiliario(Int16 codigoSelecionado)
        {
            // Species filtered by issuer-category code.
            return ListarDominios(TipoDominio.ESPECIE_VALORES_MOBILIARIOS, TipoDominio.CATEGORIA_EMISSOR, codigoSelecionado);
        }

        /// <summary>
        /// Lista os dominios de especie da acao de acordo com o código de Valor Mobiliario selecionado.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosEspecieAcao(Int16 codigoSelecionado)
        {
            // Loaded once and reused whatever code is passed. Only the Acoes type receives the
            // cached list, and it is the same object every time; any other code gets a new empty
            // list. If the first load comes back empty, the next call loads again.
            if (listaominiosEspecieAcao.Count == 0)
                listaominiosEspecieAcao.AddRange(ListarDominios(TipoDominio.TIPO_VALORES_MOBILIARIOS));
            if (codigoSelecionado == (int)TipoValorMobiliario.Acoes)
                return listaominiosEspecieAcao;
            else
                return new List<DetalheDominio>();
        }

        /// <summary>
        /// Lista os dominios de classe de acao de acordo com o código de Valor Mobiliario selecionado.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosClasseAcao(Int16 codigoSelecionado)
        {
            // Classes of share filtered by the share type the user chose.
            return ListarDominios(TipoDominio.TIPO_ESPECIE_VALORES_MOBILIARIOS, TipoDominio.TIPO_VALORES_MOBILIARIOS, codigoSelecionado);
        }

        /// <summary>
        /// Lista os dominios de segmento de mercado de acordo com o dominio dos Mercados de Negociação.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosSegmentoMercado(Int16 codigoSelecionado)
        {
            // Looks in the cache for segments whose parent option equals the code.
            List<DetalheDominio> segmentoMercado = listaDominiosSegmentoMercado.FindAll(delegate(DetalheDominio d)
                    {
                        return d.Dominio.DominioPai.CodigoOpcao == codigoSelecionado;
                    });
            // List.FindAll returns an empty list rather than null, so only the count matters here.
            // A miss with a non-zero code loads from the domain layer. Code 0 skips loading and
            // returns whatever the filter found.
            if ((segmentoMercado == null | segmentoMercado.Count == 0) & codigoSelecionado != 0)
            {
                IList<DetalheDominio> dominio = ListarDominios(TipoDominio.SEGMENTO_MERCADO, TipoDominio.ENTIDADE_ADMINISTRADORA, codigoSelecionado);
                segmentoMercado.AddRange(dominio);
                // Appends the loaded rows to the result and to the cache. A later call with the
                // same code finds them only if their parent option matches that code.
                listaDominiosSegmentoMercado.AddRange(segmentoMercado);
            }
            return segmentoMercado;
        }

        /// <summary>
        /// Lista os dominios de segmento de mercado de acordo com o dominio dos Mercados de Negociação.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosSegmentoMercadoNovo(Int16 codigoSelecionado)
        {
            // Unlike the older method, this one matches each segment's own option code, not its
            // parent's, and shares the same cache. Entries loaded by either method can therefore
            // be found by the other.
            List<DetalheDominio> segmentoMercado = listaDominiosSegmentoMercado.FindAll(delegate(DetalheDominio d)
            {
                return d.Dominio.CodigoOpcao == codigoSelecionado;
            });
            if ((segmentoMercado == null | segmentoMercado.Count == 0) & codigoSelecionado != 0)
            {
                // Loads SEGMENT_DADOS_BOLSA options by code, with NENHUM as the parent type.
                IList<DetalheDominio> dominio = ListarDominios(TipoDominio.SEGMENTO_DADOS_BOLSA, TipoDominio.NENHUM, codigoSelecionado);
                segmentoMercado.AddRange(dominio);
                listaDominiosSegmentoMercado.AddRange(segmentoMercado);
            }
            return segmentoMercado;
        }

        /// <summary>
        /// Lista os dominios da entidade administradora de acordo com o código de Mercados de Negociação.
        /// </summary>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosEntidadesAdministradoras(Int16 codigoSelecionado)
        {
            // Administrators filtered by the market option the user chose.
            return ListarDominios(TipoDominio.ENTIDADE_ADMINISTRADORA, TipoDominio.MERCADO_VALORES_MOBILIARIOS, codigoSelecionado);
        }


        /// <summary>
        /// Same as the three-argument overload with no parent type and code 0.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            return ListarDominios(tipoDominio, TipoDominio.NENHUM, 0);
        }

        /// <summary>
        /// Asks DominioNegocios for the domain version that is current for this document and type,
        /// and uses it as both the main and the parent version. Convert.ToInt16 throws
        /// OverflowException if that version is above 32767.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 codigoSelecionado)
        {
            DominioNegocios negocios = new DominioNegocios();

            short versaoDocumento = Convert.ToInt16(
                negocios.RetornarDominioAtual(_documentoSelecionado.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString()
            );

            _dominios = negocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDocumento, versaoDocumento,
                tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return _dominios;
        }
        #endregion

        #region Inserir, Atualizar e Excluir Item da Lista

        /// <summary>
        /// Adiciona/Grava os Valores Mobiliarios na lista XML de dados.
        /// </summary>
        public void IncluirItem()
        {
            // A new security is stamped with the document's date and version and then appended. An
            // edited one is written back at its position.
            if (_indexSelecionado < 0)
            {
                _valorMobiliario.DataReferenciaDocumentoCadastrado = _documentoSelecionado.DataReferenciaDocumento;
                // Convert.ToInt16 throws OverflowException when the document version is above
                // 32767.
                _valorMobiliario.VersaoDocumentoCadastrado = Convert.ToInt16(_documentoSelecionado.NumeroVersaoDocumento);
                _valoresMobiliarios.Add(_valorMobiliario);
            }
            else
            {
                // AtribuirIndexSelecionado hands out the list's own object, so this normally
                // stores the same reference back. It matters only when _valorMobiliario was
                // swapped for another object.
                _valoresMobiliarios[_indexSelecionado] = _valorMobiliario;
            }
            // Clears both buffer and index, so the next edit starts on a blank new security.
            _valorMobiliario = new ValorMobiliario();
            _indexSelecionado = -1;

        }

        /// <summary>
        /// Adiciona/Grava os Mercados de Negociação na lista XML de dados.
        /// </summary>
        public void IncluirItemMercadoNegociacao()
        {
            // A new market is rejected when any existing market of the working security has the
            // same administrator description, or when the new description is empty. The empty test
            // runs only inside the loop, so a security with no markets yet accepts an empty
            // description. For example, existing "X" and new "X" throws.
            if (_indexMercadoSelecionado < 0)
            {
                foreach (MercadoNegociacao mn in _valorMobiliario.MercadosNegociacao)
                {
                    if ((mn.EntidadeAdministradora.DescricaoOpcaoDominio == _mercadoNegociacao.EntidadeAdministradora.DescricaoOpcaoDominio) || (_mercadoNegociacao.EntidadeAdministradora.DescricaoOpcaoDominio == ""))
                        throw new ValorInvalidoExcecao("ENTIDADE_ADMINISTRADORA_JA_CADASTRADA");
                }
                _valorMobiliario.MercadosNegociacao.Add(_mercadoNegociacao);
            }
            else
            {
                // When editing, only an empty description is refused. A description that matches
                // another market of the same security is accepted.
                if (_mercadoNegociacao.EntidadeAdministradora.DescricaoOpcaoDominio != "")
                {
                    _valorMobiliario.MercadosNegociacao[_indexMercadoSelecionado] = _mercadoNegociacao;
                }
                else
                {
                    throw new ValorInvalidoExcecao("ENTIDADE_ADMINISTRADORA_JA_CADASTRADA");
                }

            }
            // Resetting both buffer and index means the next call adds a market unless a market is
            // selected again.
            _mercadoNegociacao = new MercadoNegociacao();
            _indexMercadoSelecionado = -1;
        }

        #endregion

        #region Retornar Atributos

        /// <summary>
        /// Retorna o Valor Mobiliario Negociado.
        /// </summary>
        /// <returns></returns>
        public DetalheDominio RetornarValorMobiliarioNegociado()
        {
            // The getters below read the working buffers, not the list. After IncluirItem resets
            // the buffers, they return the defaults of fresh objects.
            return _valorMobiliario.ValorMobiliarioNegociado;
        }

        /// <summary>
        /// Retorna a Data do Documento que foi cadastrado.
        /// </summary>
        /// <returns></returns>
        public DateTime RetornarDataReferenciaDocumentoCadastrado()
        {
            return _valorMobiliario.DataReferenciaDocumentoCadastrado;
        }

        /// <summary>
        /// Retorna a Versão do Documento que foi cadastrado.
        /// </summary>
        /// <returns></returns>
        public Int16 RetornarVersaoDocumentoCadastrado()
        {
            return _valorMobiliario.VersaoDocumentoCadastrado;
        }

        public List<MercadoNegociacao> RetornarMercadosNegociacao()
        {
            return _valorMobiliario.MercadosNegociacao;
        }

        public int RetornarNumeroSequencialValorMercado()
        {
            return _valorMobiliario.NumeroSequencialValorMercado;
        }

        public DetalheDominio RetornarMercado()
        {
            // Returns the security's own market choice, which AtribuirMercados sets, not the
            // working market.
            return _valorMobiliario.MercadoNegociacao;
        }

        public DetalheDominio RetornarEntidadeAdministradora()
        {
            // Reads the working market, so the result depends on AtribuirIndexMercadoSelecionado
            // having picked the market.
            return _mercadoNegociacao.EntidadeAdministradora;
        }

        public DetalheDominio RetornarSegmentoMercado()
        {
            return _mercadoNegociacao.Segmento;
        }

        /// <summary>
        /// Returns "" when no date is set. Otherwise it writes the date with the date half of the
        /// culture's universal sortable pattern, parses it back, prints it in Idioma.Cultura and
        /// applies the date mask. For example, 9 March 2015 becomes "2015-03-09", is parsed, and
        /// then printed in the culture's general date-and-time form.
        /// </summary>
        public string RetornarDataInicioNegociacao()
        {
            string resultado = string.Empty;
            if (_mercadoNegociacao.DataInicioNeg == DateTime.MinValue)
                return resultado;

            // Splitting on the space keeps only the date half of the pattern and drops the time
            // half.
            string[] stringsDataHora = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string dataUSA = stringsDataHora[0];

            string dataFormatadaUSA = _mercadoNegociacao.DataInicioNeg.ToString(dataUSA);
            string dataCultura = DateTime.Parse(dataFormatadaUSA).ToString(Idioma.Cultura);
            resultado = Funcoes.FormatarMascaraData(dataCultura, Idioma.Cultura);

            return resultado;
        }

        /// <summary>
        /// Same conversion as RetornarDataInicioNegociacao, applied to DataFimNeg.
        /// </summary>
        public string RetornarDataFimNegociacao()
        {
            string resultado = string.Empty;
            if (_mercadoNegociacao.DataFimNeg == DateTime.MinValue)
                return resultado;

            string[] stringsDataHora = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string dataUSA = stringsDataHora[0];

            string dataFormatadaUSA = _mercadoNegociacao.DataFimNeg.ToString(dataUSA);
            string dataCultura = DateTime.Parse(dataFormatadaUSA).ToString(Idioma.Cultura);
            resultado = Funcoes.FormatarMascaraData(dataCultura, Idioma.Cultura);

            return resultado;
        }

        /// <summary>
        /// Same conversion, applied to DataInicioRelc.
        /// </summary>
        public string RetornarDataInicioRelacionamento()
        {
            string resultado = string.Empty;
            if (_mercadoNegociacao.DataInicioRelc == DateTime.MinValue)
                return resultado;

            string[] stringsDataHora = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string dataUSA = stringsDataHora[0];

            string dataFormatadaUSA = _mercadoNegociacao.DataInicioRelc.ToString(dataUSA);
            string dataCultura = DateTime.Parse(dataFormatadaUSA).ToString(Idioma.Cultura);
            resultado = Funcoes.FormatarMascaraData(dataCultura, Idioma.Cultura);

            return resultado;
        }

        /// <summary>
        /// Same conversion, applied to DataFimRelc.
        /// </summary>
        public string RetornarDataFimRelacionamento()
        {
            string resultado = string.Empty;
            if (_mercadoNegociacao.DataFimRelc == DateTime.MinValue)
                return resultado;

            string[] stringsDataHora = Idioma.Cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
            string dataUSA = stringsDataHora[0];

            string dataFormatadaUSA = _mercadoNegociacao.DataFimRelc.ToString(dataUSA);
            string dataCultura = DateTime.Parse(dataFormatadaUSA).ToString(Idioma.Cultura);
            resultado = Funcoes.FormatarMascaraData(dataCultura, Idioma.Cultura);

            return resultado;
        }


        #endregion

        #region Atribuir Atributos em Tela

        /// <summary>
        /// The list is checked before the argument. While any listed security has option 98, every
        /// call throws, including the per-entry calls made by VerificarErros.
        /// </summary>
        public void AtribuirValorMobiliarioNegociado(DetalheDominio detalheDominio)
        {
            foreach (ValorMobiliario vm in _valoresMobiliarios)
            {
                if (vm.ValorMobiliarioNegociado.Dominio.CodigoOpcao == 98) //98 - VM NÃO REGISTRADO
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NAO_REGISTRADO_CADASTRADO");
            }

            // Option 0 means nothing was chosen.
            if (detalheDominio.Dominio.CodigoOpcao == 0)
                throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_INVALIDO");
            _valorMobiliario.ValorMobiliarioNegociado = detalheDominio;
        }

        /// <summary>
        /// A null document or a key below 1 throws. The first valid document becomes
        /// _documentoSelecionado; later calls only change the working security's document.
        /// </summary>
        public void AtribuirDocumento(Documento documento)
        {
            if (documento == null || documento.NumeroSequencialDocumento < 1)
                throw new ValorInvalidoExcecao("DOCUMENTO_INVALIDO");
            _valorMobiliario.Documento = documento;
            if (_documentoSelecionado == null)
                _documentoSelecionado = documento;
        }

        /// <summary>
        /// Atribui as informações da Lista na Grid para Edição na Tela.
        /// </summary>
        /// <param name="indexSelecionado"></param>
        public void AtribuirIndexSelecionado(int indexSelecionado)
        {
            // Starts from a fresh object, so a negative index leaves a blank new security. A
            // non-negative index shares the list's entry, so edits apply in place. A position
            // outside the list throws ArgumentOutOfRangeException.
            _valorMobiliario = new ValorMobiliario();
            _indexSelecionado = indexSelecionado;
            if (indexSelecionado >= 0)
            {
                _valorMobiliario = _valoresMobiliarios[indexSelecionado];
            }
        }

        /// <summary>
        /// Atribui as informações da List/Grid de Mercado Negociação para Edição na Tela.
        /// </summary>
        /// <param name="indexSelecionado"></param>
        public void AtribuirIndexMercadoSelecionado(int indexSelecionado)
        {
            // Indexes into the working security's markets, so the security must be selected first.
            _mercadoNegociacao = new MercadoNegociacao();
            _indexMercadoSelecionado = indexSelecionado;
            if (indexSelecionado >= 0)
            {
                _mercadoNegociacao = _valorMobiliario.MercadosNegociacao[_indexMercadoSelecionado];
            }
        }

        /// <summary>
        /// Reads the security choice, so AtribuirValorMobiliarioNegociado must run first. For
        /// option 98 an empty market (code 0) is accepted; for any other option it throws.
        /// </summary>
        public void AtribuirMercados(DetalheDominio detalheDominio)
        {
            if (_valorMobiliario.ValorMobiliarioNegociado.Dominio.CodigoOpcao != 98)
            {
                if (detalheDominio.Dominio.CodigoOpcao == 0)
                    throw new ValorInvalidoExcecao("MERCADO_NEGOCIACAO_INVALIDO");
            }
            _valorMobiliario.MercadoNegociacao = detalheDominio;
        }

        /// <summary>
        /// Only checks that the list exists and is not empty. Nothing is stored.
        /// </summary>
        public void AtribuirTodosMercados(List<MercadoNegociacao> mercados)
        {
            if (mercados == null || !(mercados.Count > 0))
                throw new ValorInvalidoExcecao("MERCADO_NEGOCIACAO_INVALIDO");
        }

        /// <summary>
        /// Links the working market to the security's key and document. For a security not yet
        /// saved that key is still 0; Salvar overwrites it for every market.
        /// </summary>
        public void AtribuirMercadoValorMobiliario(ValorMobiliario valorMobiliario)
        {
            if (valorMobiliario == null)
                throw new ValorInvalidoExcecao("MERCADO_VALOR_MOBILIARIO_INVALIDO");
            _mercadoNegociacao.ValorMobiliario = valorMobiliario.NumeroSequencialValorMercado;
            _mercadoNegociacao.Documento = valorMobiliario.Documento;
        }

        /// <summary>
        /// An empty administrator (code 0) is accepted only when the security's market code appears
        /// as "|code|" in the configured list. For example, with "|1|" and market code 1 the empty
        /// choice passes. AtribuirMercados must run first.
        /// </summary>
        public void AtribuirEntidadeAdministradora(DetalheDominio detalheDominio)
        {
            if (detalheDominio.Dominio.CodigoOpcao == 0)
                if (_balcoesNaoOrganizado.IndexOf("|" + _valorMobiliario.MercadoNegociacao.Dominio.CodigoOpcao.ToString() + "|") < 0)
                    throw new ValorInvalidoExcecao("ENTIDADE_ADMINISTRADORA_INVALIDO");
            _mercadoNegociacao.EntidadeAdministradora = detalheDominio;
        }

        /// <summary>
        /// An empty segment never overwrites the stored one. It only throws when the market is not
        /// in the configured list.
        /// </summary>
        public void AtribuirSegmentoMercado(DetalheDominio detalheDominio)
        {
            if (detalheDominio.Dominio.CodigoOpcao == 0)
            {
                if (_balcoesNaoOrganizado.IndexOf("|" + _valorMobiliario.MercadoNegociacao.Dominio.CodigoOpcao.ToString() + "|") < 0)
                    throw new ValorInvalidoExcecao("SEGMENTO_MERCADO_INVALIDO");
            }
            else
            {
                _mercadoNegociacao.Segmento = detalheDominio;
            }
        }

        /// <summary>
        /// Runs its checks in order: parse, required value, not after the negotiation end, not
        /// before the relationship start, not before the constitution or registration dates, and
        /// not after today. A parsed value is stored before any of these checks, so a rejected date
        /// remains in the buffer.
        /// </summary>
        public void AtribuirDataInicioNegociacao(string data)
        {
            DateTime result;
            DateTime dataMinima = new DateTime(1977, 07, 20);
            int codigoSituacaoRegistro = 0;
            int tipoParticipante = 0;

            // A parsable date is stored. An unparsable one is tolerated only when the NORROVIO
            // registration situation is Sim, or the participant is an administrator or hybrid
            // company; result then stays MinValue and the stored date is unchanged.
            if (DateTime.TryParse(data, out result))
                _mercadoNegociacao.DataInicioNeg = DateTime.Parse(data);
            else
            {
                using (FormularioCadastralNegocios formularioCadastralNegocios
                    = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento))
                {
                    codigoSituacaoRegistro = formularioCadastralNegocios
                        .RetornarCodigoSituacaoRegistroNorrovio();

                    // tipoParticipante is read here on the unparsable path, and again below when
                    // the parsed date is empty.
                    tipoParticipante = formularioCadastralNegocios.RetornarTipoParticipante();
                }
                if (codigoSituacaoRegistro != (int)OpcaoDominio.Sim
                    && tipoParticipante != (int)TipoParticipante.Administrador
                    && tipoParticipante != (int)TipoParticipante.Companhia_Hibrida)
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");
                }

            }

            // result is MinValue both when parsing failed and when the text parses to
            // DateTime.MinValue, which is what VerificarErros passes for an empty date. An empty
            // date is accepted for markets in the configured list, or for administrator and hybrid
            // participants.
            if (result == DateTime.MinValue)
            {
                // This return skips every range check below.
                if (_balcoesNaoOrganizado.IndexOf("|" + _valorMobiliario.MercadoNegociacao.Dominio.CodigoOpcao.ToString() + "|") >= 0)
                    return;
                else
                {
                    using (FormularioCadastralNegocios formularioCadastralNegocios
                        = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento))
                    {
                        tipoParticipante = formularioCadastralNegocios.RetornarTipoParticipante();
                    }
                    if (tipoParticipante != (int)TipoParticipante.Administrador
                        && tipoParticipante != (int)TipoParticipante.Companhia_Hibrida)
                    {
                        throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                    }
                }
            }

            // An end of MinValue means no end is set. For example, start 2020-05-01 against end
            // 2020-04-30 throws.
            if (result > _mercadoNegociacao.DataFimNeg
                && _mercadoNegociacao.DataFimNeg != DateTime.MinValue)
                throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");

            // Compares the stored start, which keeps its earlier value when parsing failed, with
            // the relationship start. An unset relationship start (MinValue) lets every date pass.
            // For example, relationship 2019-01-01 and negotiation 2018-12-31 throws.
            if (_mercadoNegociacao.DataInicioNeg != DateTime.MinValue)
            {
                if (_mercadoNegociacao.DataInicioNeg < _mercadoNegociacao.DataInicioRelc)
                    throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");
            }

            using (FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento))
            {
                // The start may not precede the company's constitution date. The NORROVIO registration
                // date bounds it only when that date is later than 1977-07-20. Both dates are
                // re-read and parsed on each access, so an unparsable stored value throws here.
                if (!string.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    if (DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()) != DateTime.MinValue)
                    {
                        if (result < DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                            throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");
                    }
                }

                if (!string.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataRegistroNorrovio()))
                {
                    if (DateTime.Parse(formularioCadastralNegocios.RetornarDataRegistroNorrovio()) != DateTime.MinValue)
                    {
                        if (DateTime.Parse(formularioCadastralNegocios.RetornarDataRegistroNorrovio()) > dataMinima && result < DateTime.Parse(formularioCadastralNegocios.RetornarDataRegistroNorrovio()))
                            throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");
                    }
                }
            }

            // Uses the stored value, which equals result when parsing succeeded. A date after
            // today throws even though it is already stored.
            if (_mercadoNegociacao.DataInicioNeg > DateTime.Today)
                throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
        }

        /// <summary>
        /// The text counts as blank when it is empty after removing slashes and trimming, as " / /
        /// " is. A null string throws NullReferenceException at Replace.
        /// </summary>
        public void AtribuirDataFimNegociacao(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime result;
                // Stores the parsed date before the range checks, so a rejected end date remains
                // in the buffer.
                if (DateTime.TryParse(data, out result))
                    _mercadoNegociacao.DataFimNeg = DateTime.Parse(data);
                else
                    throw new ValorInvalidoExcecao("DATA_FIM_NEGOCIACAO_INVALIDO");
                // For example, start 2020-05-01 and end 2020-04-01 throws.
                if (result < _mercadoNegociacao.DataInicioNeg)
                    throw new ValorInvalidoExcecao("DATA_FIM_NEGOCIACAO_INVALIDO");
                if (_mercadoNegociacao.DataFimNeg > DateTime.Today)
                    throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
            }
            else
            {
                // Clearing the negotiation end is refused while a relationship end is still set.
                // The field is already cleared when the error is thrown.
                _mercadoNegociacao.DataFimNeg = DateTime.MinValue;
                if (_mercadoNegociacao.DataFimRelc != DateTime.MinValue)
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// Follows AtribuirDataInicioNegociacao, with three differences: an unparsable date resets
        /// the stored value, the configured market list gives no exemption for an empty date, and
        /// the negotiation start is not compared.
        /// </summary>
        public void AtribuirDataInicioRelacionamento(string data)
        {
            DateTime result;
            DateTime dataMinima = new DateTime(1977, 07, 20);
            int codigoSituacaoRegistro = 0;
            int tipoParticipante = 0;

            if (DateTime.TryParse(data, out result))
                _mercadoNegociacao.DataInicioRelc = DateTime.Parse(data);
            else
            {
                using (FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento))
                {
                    codigoSituacaoRegistro = formularioCadastralNegocios.RetornarCodigoSituacaoRegistroNorrovio();
                    tipoParticipante = formularioCadastralNegocios.RetornarTipoParticipante();
                }
                if (codigoSituacaoRegistro != (int)OpcaoDominio.Sim
                    && tipoParticipante != (int)TipoParticipante.Administrador
                    && tipoParticipante != (int)TipoParticipante.Companhia_Hibrida)
                {
                    throw new ValorInvalidoExcecao("DATA_INICIO_RELACIONAMENTO_INVALIDO");
                }

                // Unlike the negotiation variant, a tolerated unparsable date clears the stored
                // relationship start.
                _mercadoNegociacao.DataInicioRelc = DateTime.MinValue;
            }

            // An empty relationship start is allowed only for administrator and hybrid
            // participants.
            if (result == DateTime.MinValue)
            {
                using (FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento))
                {
                    tipoParticipante = formularioCadastralNegocios.RetornarTipoParticipante();
                }
                if (tipoParticipante != (int)TipoParticipante.Administrador
                    && tipoParticipante != (int)TipoParticipante.Companhia_Hibrida)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }

            // An end of MinValue means open. For example, start 2021-02-01 against end 2021-01-15
            // throws.
            if (result > _mercadoNegociacao.DataFimRelc
                && _mercadoNegociacao.DataFimRelc != DateTime.MinValue)
                throw new ValorInvalidoExcecao("DATA_INICIO_RELACIONAMENTO_INVALIDO");

            // Reuses the trading-start message codes for the constitution and NORROVIO registration
            // bounds.
            using (FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(_documentoSelecionado.NumeroSequencialDocumento))
            {
                if (!string.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    if (DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()) != DateTime.MinValue)
                    {
                        if (result < DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                            throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");
                    }
                }

                if (!string.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataRegistroNorrovio()))
                {
                    if (DateTime.Parse(formularioCadastralNegocios.RetornarDataRegistroNorrovio()) != DateTime.MinValue)
                    {
                        if (DateTime.Parse(formularioCadastralNegocios.RetornarDataRegistroNorrovio()) > dataMinima && result < DateTime.Parse(formularioCadastralNegocios.RetornarDataRegistroNorrovio()))
                            throw new ValorInvalidoExcecao("DATA_INICIO_NEGOCIACAO_INVALIDO");
                    }
                }
            }

            // Reads the stored value, which is MinValue after a tolerated empty input and
            // therefore passes.
            if (_mercadoNegociacao.DataInicioRelc > DateTime.Today)
                throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
        }

        /// <summary>
        /// Parses, stores, and checks a non-blank value against the relationship start and today,
        /// in that order.
        /// </summary>
        public void AtribuirDataFimRelacionamento(string data)
        {
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime result;
                if (DateTime.TryParse(data, out result))
                    _mercadoNegociacao.DataFimRelc = DateTime.Parse(data);
                else
                    throw new ValorInvalidoExcecao("DATA_FIM_RELACIONAMENTO_INVALIDO");
                if (result < _mercadoNegociacao.DataInicioRelc)
                    throw new ValorInvalidoExcecao("DATA_FIM_RELACIONAMENTO_INVALIDO");
                // Compares result, which equals the stored value because parsing succeeded above.
                if (result > DateTime.Today)
                    throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
            }
            else
            {
                // Blank input clears the end date only for documents before 2018. For 2018 and
                // later it leaves the previous end date and raises no error.
                if (_documentoSelecionado.DataReferenciaDocumento.Year < 2018)
                {
                    _mercadoNegociacao.DataFimRelc = DateTime.MinValue;
                    if (_mercadoNegociacao.DataFimNeg != DateTime.MinValue)
                        throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        public void AtribuirClasseAcao(DetalheDominio detalheDominio)
        {
            // Stored without validation, so null or an empty choice is accepted.
            _valorMobiliario.ClasseAcao = detalheDominio;
        }

        public void AtribuirComposicaoBDRUnit(string composicao)
        {
            // Null or "" throws. Whitespace passes.
            if (string.IsNullOrEmpty(composicao))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            _valorMobiliario.ComposicaoBDRUnit = composicao;
        }

        public void AtribuirCodigoNegociacao(string codigoNegociacao)
        {
            // Same rule as the composition text: null or "" throws and whitespace is kept.
            if (string.IsNullOrEmpty(codigoNegociacao))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            _valorMobiliario.CodigoNegociacao = codigoNegociacao;
        }

        #endregion

        #region Retornar Lista de Valores Mobiliarios

        /// <summary>
        /// Retorna a lista de Valores Mobiliarios
        /// </summary>
        /// <returns></returns>
        public List<ValorMobiliario> RetornarValoresMobiliarios()
        {
            // Returns the live list, the same object as ListaValoresMobiliarios, so callers'
            // changes affect this instance.
            return _valoresMobiliarios;
        }

        #endregion

        #region Métodos de Importação e Exportação do Arquivo XML

        /// <summary>
        /// Exporta os dados da lista para um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo sendo criado/alterado</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The caller passes a folder. The file name is always appended after a backslash.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // An empty or null list writes nothing, so a file written earlier in that folder stays
            // as it was.
            if (_valoresMobiliarios != null && _valoresMobiliarios.Count > 0)
            {
                Serializador.SerializarXml(_valoresMobiliarios, caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa os dados para uma lista através de um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo sendo usado para importação</param>
        /// <param name="parametros">Parametros para a função inserir no XML</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // String.Contains is case-sensitive, so a path ending in ".XML" is treated as a folder
            // and gets the file name appended.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // parametros[0] must be the target document key. int.Parse throws OverflowException
            // for keys above int range, even though keys are long elsewhere.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento documento = new Documento();
            documento = documentoNegocios.Selecionar(Convert.ToInt64(numeroSequencialDocumento));
            // A document with a delivery protocol sets the flag, so Salvar keeps the file's
            // registration dates.
            if (!string.IsNullOrEmpty(documento.ProtocoloEntrega))
            {
                _importandoDocumentoEntregue = true;
            }

            try
            {
                // A missing file changes nothing and the method returns null. A file that
                // deserializes to null or an empty list throws OBJETO_DESERIALIZADO_VAZIO.
                if (File.Exists(caminhoArquivo))
                {
                    List<ValorMobiliario> lista = new List<ValorMobiliario>();
                    lista = Serializador.DeserializarXml<List<ValorMobiliario>>(caminhoArquivo);
                    if (lista != null && lista.Count > 0)
                    {
                        // Rebinds each security to the target document and zeroes its key, so
                        // Salvar inserts it instead of updating. The markets' documents are set
                        // later by Salvar.
                        for (int i = 0; i < lista.Count; i++)
                        {
                            if (lista[i].Documento == null)
                                lista[i].Documento = new Documento();
                            lista[i].Documento.NumeroSequencialDocumento = (long)numeroSequencialDocumento;

                            lista[i].NumeroSequencialValorMercado = 0;
                        }

                        foreach (ValorMobiliario obj in lista)
                        {

                            // For documents whose reference year is exactly 2018, a security is
                            // imported only when every market has administrator option 0 or 75.
                            // Options 0 and 75 are kept, while 0 and 12 are dropped. A security
                            // with no markets passes, because 0 equals 0.
                            if (documento.DataReferenciaDocumento.Year == 2018)
                            {
                                if (obj.MercadosNegociacao.FindAll(delegate(MercadoNegociacao member)
                                {
                                    return (member.EntidadeAdministradora.Dominio.CodigoOpcao == 0 || member.EntidadeAdministradora.Dominio.CodigoOpcao == 75);

                                }).Count == obj.MercadosNegociacao.Count)
                                    _valoresMobiliarios.Add(obj);
                            }
                            else
                            {
                                // Imported securities are appended to the list already loaded, not
                                // put in its place.
                                _valoresMobiliarios.Add(obj);
                            }
                        }

                        // Salvar also runs any queued deletions and updates the entries that were
                        // already listed.
                        Salvar();
                    }
                    else
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. The flag reset below is then skipped, so
                // _importandoDocumentoEntregue stays true for later Salvar calls on this instance.
                throw;
            }
            _importandoDocumentoEntregue = false;
            // Always returns null; the result is the saved rows.
            return null;
        }

        /// <summary>
        /// Importa os dados para uma lista através de um arquivo XML.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo sendo usado para importação</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Deletes every stored row of the document first. If ImportarXml then finds no file,
            // the document is left with no securities.
            using (ValorMobiliarioMercadoNegociacaoDados dados = new ValorMobiliarioMercadoNegociacaoDados(Database, ASSINATURA_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO))
            {
                dados.ExcluirTudo(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
           throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Salvar os dados cadastrados da lista nas tabelas
        /// </summary>
        public void Salvar()
        {
            // Order matters: queued deletions first, then each listed security is inserted or
            // updated and its markets rewritten, and finally the document's pending state is
            // updated twice, through DocumentoDados and through the base class.
            try
            {
                using (ValorMobiliarioMercadoNegociacaoDados dados = new ValorMobiliarioMercadoNegociacaoDados(Database, ASSINATURA_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO))
                {
                    #region Exclui Registros

                    foreach (ValorMobiliario temp in _valoresMobiliariosExcluidos)
                    {
                        // Rekeys each deleted entry to the current document before the delete call
                        // uses it.
                        temp.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                        // The markets are removed before their parent security.
                        dados.ExcluirMercados(temp);
                        dados.Excluir(temp);
                    }

                    #endregion-- Exclui Registros

                    #region Insere Registros

                    foreach (ValorMobiliario valorMobiliario in _valoresMobiliarios)
                    {
                        // A key of 0 marks a security not yet stored. The key returned by
                        // dados.Salvar is written back, so a second Salvar updates the row instead
                        // of inserting it again.
                        if (valorMobiliario.NumeroSequencialValorMercado == 0)
                        {
                            //Foi necessário o if pois no momento do import do XML, ao impotar um Documento Entregue
                            //o serializador estava setando a DataReferencia do XML como Data de Cadastro
                            //e estava ocasionando problemas na Tela de Pendencia, index 1_1_1
                            if (!_importandoDocumentoEntregue)
                            {
                                // Fills a missing registration date or version from the selected
                                // document. For example, an entry with version 0 receives the
                                // current document's version.
                                if (valorMobiliario.DataReferenciaDocumentoCadastrado == DateTime.MinValue
                                    || valorMobiliario.VersaoDocumentoCadastrado == 0)
                                {
                                    valorMobiliario.DataReferenciaDocumentoCadastrado = _documentoSelecionado.DataReferenciaDocumento;
                                    valorMobiliario.VersaoDocumentoCadastrado = Convert.ToInt16(_documentoSelecionado.NumeroVersaoDocumento);
                                }
                            }

                            valorMobiliario.NumeroSequencialValorMercado = dados.Salvar(valorMobiliario);
                        }
                        else
                        {
                            dados.Atualizar(valorMobiliario);
                        }
                        // All of the security's markets are deleted and then rewritten from the
                        // list, so edited or removed markets need no separate queue.
                        dados.ExcluirMercados(valorMobiliario);
                        foreach (MercadoNegociacao mercadoNegociacao in valorMobiliario.MercadosNegociacao)
                        {
                            // Each market takes its security's key, which is new after an insert,
                            // and its security's document.
                            mercadoNegociacao.ValorMobiliario = valorMobiliario.NumeroSequencialValorMercado;
                            mercadoNegociacao.Documento = valorMobiliario.Documento;
                            // Markets whose document key is 0 are skipped and not rewritten.
                            if(mercadoNegociacao.Documento.NumeroSequencialDocumento != 0)
                            dados.SalvarMercadoNegociacao(mercadoNegociacao);
                        }
                    }

                    #endregion

                    #region Pendência

                    // Same arguments as the base-class call after it.
                    using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                    {
                        documentoDados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                    }
                }

                #endregion

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the securities of an old document into a new one and saves them under the new
        /// key.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            List<ValorMobiliario> listaValorMobiliario = new List<ValorMobiliario>();
            List<ValorMobiliario> listaParaSalvar = new List<ValorMobiliario>();
            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // The new document's year picks which domain types are used to read the old document.
            // Listar also reads this document's year when it loads market segments.
            _documentoSelecionado = documentoNegocios.Selecionar(numeroSequencialDocumentoNovo);

            Documento documento = new Documento();
            documento = documentoNegocios.Selecionar(numeroSequencialDocumentoAntigo);

            if (_documentoSelecionado.DataReferenciaDocumento.Year < 2018)
            {
                Listar(numeroSequencialDocumentoAntigo, (int)TipoDominio.VALORES_MOBILIARIOS, (int)TipoDominio.MERCADO_VALORES_MOBILIARIOS, false);
            }
            else
            {
                Listar(numeroSequencialDocumentoAntigo, (int)TipoDominio.DADOS_BOLSA, (int)TipoDominio.TIPO_DADOS_BOLSA, true);
            }

            // Copies only the references, so the changes below apply to the same objects that
            // _valoresMobiliarios holds.
            listaValorMobiliario.AddRange(_valoresMobiliarios);
            foreach (ValorMobiliario vm in listaValorMobiliario)
            {
                // Key 0 makes Salvar insert a copy for the new document instead of updating the
                // old row.
                vm.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                vm.NumeroSequencialValorMercado = 0;
                for (int i = 0; i < vm.MercadosNegociacao.Count; i++)
                {
                    vm.MercadosNegociacao[i].Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                }
                // Rebuilds each security's market list with the same items. Only securities that
                // have at least one market go into listaParaSalvar.
                List<MercadoNegociacao> listaMercadoNegociacao = new List<MercadoNegociacao>();
                foreach (MercadoNegociacao mn in vm.MercadosNegociacao)
                {

                    listaMercadoNegociacao.Add(mn);
                }
                if (listaMercadoNegociacao.Count > 0)
                {
                    vm.MercadosNegociacao.Clear();
                    vm.MercadosNegociacao.AddRange(listaMercadoNegociacao);
                    listaParaSalvar.Add(vm);
                }
                
            }
            // An old document before 2018 copied into a 2018-or-later document carries nothing
            // over. Otherwise only securities with markets are kept.
            if (documento.DataReferenciaDocumento.Year < 2018 && !(_documentoSelecionado.DataReferenciaDocumento.Year < 2018))
            {
                _valoresMobiliarios.Clear();				
            }
            else
            {
                _valoresMobiliarios.Clear();
                _valoresMobiliarios.AddRange(listaParaSalvar);
            }
			
            // Writes under _numeroSequencialDocumento, which was already switched to the new
            // document.
            Salvar();
        }
        #endregion

        #region Validar

        /// <summary>
        /// Reloads the document and replays the setters over every entry. Each check sits in its
        /// own try/catch, so one failure adds an error without stopping the rest.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> erros = new List<Validador>();

            string numeroSequencialQuadro = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios objetoArvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();

            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            // Finds the form's block key by form name. Field ids are built by appending suffixes
            // such as "3", "4", "7", "8" and "12" to it.
            numeroSequencialQuadro = objetoArvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento,documento.CodigoTipoDocumento, "FormularioValorMobiliarioMercadoNegociacaoNovo");
            GrupoQuadroCampoNegocios objetoGrupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(numeroSequencialQuadro,_numeroSequencialDocumento);
            #region Validar Lista Vazia - VALOR_MOBILIARIO_NENHUM_CADASTRADO
            try
            {
                // An empty list produces one error, which points at the fixed field "1_1_3".
                if (_valoresMobiliarios.Count <= 0)
                {
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO");
                }
            }
            catch (Exception ex)
            {
                erros.Add(new Validador(ex.Message,objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro, TipoVerificacaoErro.Validacao),"ValorMobiliarioMercadoNegociacao","1_1_3"));
            }
            #endregion

            foreach (ValorMobiliario valor in _valoresMobiliarios)
            {

                #region validar Documento

                /*
                * Verificação sobre se existe endereço de extrior em caso de emitente ADR/BDR não patrocinado
                */

                try
                {
                    // A depositary-receipt security requires at least one foreign address among
                    // its document's addresses.
                    if (valor.ValorMobiliarioNegociado.Dominio.CodigoOpcao == (int)OpcaoDominio.CertificadosDepositoAcoesBDRbUnitsAmericanDepositaryReceiptADR)
                    {
                        bool existeEnderecoExterior = false;
                        EnderecoSedeNegocios objetoEnderecoSedeNegocios = new EnderecoSedeNegocios();

                        foreach (EnderecoSede objEndereco in objetoEnderecoSedeNegocios.ListaEnderecos(valor.Documento.NumeroSequencialDocumento))
                        {
                            if (objEndereco.SubTipoEndereco.Dominio.CodigoOpcao == CODIGO_ENDERECO_EXTERIOR)
                            {
                                existeEnderecoExterior = true;
                                break;
                            }
                        }
                        if (!existeEnderecoExterior)
                            throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_ENDERECO");
                    }
                }
                catch (Exception ex)
                {
                    erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro+ "3", TipoVerificacaoErro.Validacao),"ValorMobiliarioMercadoNegociacao",numeroSequencialQuadro+"3"));
                }

                /*
                 * Valida o Documento
                 */
                try
                {
                    // Reloads the entry's document from storage and checks it with
                    // AtribuirDocumento. A document key of 0 is reported as a missing required
                    // value; any other failure is reported as invalid.
                    using (DocumentoNegocios objetoDocumentoNegocios = new DocumentoNegocios(valor.Documento.NumeroSequencialDocumento))
                    {
                        valor.Documento = objetoDocumentoNegocios.Selecionar(valor.Documento.NumeroSequencialDocumento);
                    }
                    AtribuirDocumento(valor.Documento);
                }
                catch (Exception ex)
                {
                    if(valor.Documento.NumeroSequencialDocumento == 0)
                        erros.Add(new Validador(ex.Message,objetoGrupoQuadroCampoNegocios.RetornaExcecao("1_1_3", TipoVerificacaoErro.Obrigatorio),"ValorMobiliarioMercadoNegociacao","1_1_3"));
                    else
                    erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao("1_1_3", TipoVerificacaoErro.Validacao), "ValorMobiliarioMercadoNegociacao", "1_1_3"));
                }
                #endregion

                #region Validar Valor Mobiliario - VALOR_MOBILIARIO_NAO_CADASTRADO
                try
                {
                    AtribuirValorMobiliarioNegociado(valor.ValorMobiliarioNegociado);
                }
                catch (Exception ex)
                {
                    if (!ex.Message.Equals("VALOR_MOBILIARIO_JA_CADASTRADO"))
                        erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro + "4",TipoVerificacaoErro.Validacao),"ValorMobiliarioMercadoNegociacao",numeroSequencialQuadro+"4"));
                }
                #endregion

                #region Validar Mercado Negociacao - MERCADO_NEGOCIACAO_INVALIDO
                try
                {
                    AtribuirTodosMercados(valor.MercadosNegociacao);
                }
                catch (Exception ex)
                {
                    erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao("1_1_3", TipoVerificacaoErro.Validacao), "ValorMobiliarioMercadoNegociacao", "1_1_3"));
                }
                #endregion

                // Points the working security at this entry so that the setters reading
                // _valorMobiliario see it. After the loop, the buffers hold the last entry and its
                // last market.
                _valorMobiliario = valor;

                foreach (MercadoNegociacao mn in valor.MercadosNegociacao)
                {
                    // A fresh buffer for each market keeps the stored market unchanged and stops
                    // dates from leaking in from the previous market.
                    _mercadoNegociacao = new MercadoNegociacao();
                    #region Validar Mercado Valor Mobiliario - MERCADO_VALOR_MOBILIARIO_INVALIDO
                    try
                    {
                        AtribuirMercadoValorMobiliario(valor);
                    }
                    catch (Exception ex)
                    {
                        erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao("1_1_3", TipoVerificacaoErro.Validacao), "ValorMobiliarioMercadoNegociacao", "1_1_3"));
                    }
                    #endregion

                    #region Validar Data Fim Negociacao - DATA_FIM_NEGOCIACAO_INVALIDO, DATA_FIM_NEGOCIACAO_INVALIDO_CAMPO_OBRIGATORIO
                    try
                    {
                        // Copies the relationship start so the negotiation-start check can compare
                        // against it. The end-date call adds no error of its own; it only loads
                        // DataFimNeg into the buffer for the range check that follows.
                        _mercadoNegociacao.DataInicioRelc = mn.DataInicioRelc;
                        AtribuirDataFimNegociacao(mn.DataFimNeg.ToString());
                    }
                    catch
                    {
                    }
                    #endregion

                    #region Validar Data Inicio Negociacao - DATA_INICIO_NEGOCIACAO_INVALIDO, DATA_INICIO_NEGOCIACAO_INVALIDO_CAMPO_OBRIGATORIO
                    try
                    {
                        // Dates are passed as current-culture text. An empty date becomes
                        // MinValue's text, parses back to MinValue, and then follows the
                        // required-field path.
                        AtribuirDataInicioNegociacao(mn.DataInicioNeg.ToString());
                    }
                    catch (Exception ex)
                    {
                        // An empty stored date is reported as a required field, and any other
                        // failure as invalid.
                        if (mn.DataInicioNeg == DateTime.MinValue)
                            erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro+ "8", TipoVerificacaoErro.Obrigatorio),"ValorMobiliarioMercadoNegociacao",numeroSequencialQuadro+ "8"));
                        else
                            erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro+ "8", TipoVerificacaoErro.Validacao),"ValorMobiliarioMercadoNegociacao",numeroSequencialQuadro+ "8"));
                    }
                    #endregion
                    #region Validar Data Fim Relacionamento - DATA_FIM_RELACIONAMENTO_INVALIDO, DATA_FIM_RELACIONAMENTO_INVALIDO_CAMPO_OBRIGATORIO
                    try
                    {
                        // Like the negotiation end above, this only loads DataFimRelc into the
                        // buffer before the relationship-start check; its failures are not
                        // reported.
                        AtribuirDataFimRelacionamento(mn.DataFimRelc.ToString());
                    }
                    catch
                    {
                    }
                    #endregion
                    #region Validar Data Inicio Relacionamento - DATA_INICIO_RELACIONAMENTO_INVALIDO, DATA_INICIO_RELACIONAMENTO_INVALIDO_CAMPO_OBRIGATORIO
                    try
                    {
                        AtribuirDataInicioRelacionamento(mn.DataInicioRelc.ToString());
                    }
                    catch (Exception ex)
                    {
                        if (mn.DataInicioRelc == DateTime.MinValue)
                            erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro+ "8", TipoVerificacaoErro.Obrigatorio),"ValorMobiliarioMercadoNegociacao",numeroSequencialQuadro+"8"));
                        else
                            erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro+ "8", TipoVerificacaoErro.Validacao), "ValorMobiliarioMercadoNegociacao", numeroSequencialQuadro+ "8"));
                    }
                    #endregion
                    #region Validar Entidade administradora - ENTIDADE_ADMINISTRADORA_INVALIDO
                    try
                    {
                        // Depends on the entry's market choice, because the empty-administrator
                        // exemption is looked up through _valorMobiliario.
                        AtribuirEntidadeAdministradora(mn.EntidadeAdministradora);
                    }
                    catch (Exception ex)
                    {
                        erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro + "12", TipoVerificacaoErro.Validacao), "ValorMobiliarioMercadoNegociacao", numeroSequencialQuadro + "12"));
                    }
                    #endregion
                    #region Validar segmento de Mercado - SEGMENTO_MERCADO_INVALIDO
                    try
                    {
                        // Same exemption as the administrator check. A valid segment is stored in
                        // the throwaway buffer only.
                        AtribuirSegmentoMercado(mn.Segmento);
                    }
                    catch (Exception ex)
                    {
                        erros.Add(new Validador(ex.Message, objetoGrupoQuadroCampoNegocios.RetornaExcecao(numeroSequencialQuadro+"7", TipoVerificacaoErro.Validacao), "ValorMobiliarioMercadoNegociacao", numeroSequencialQuadro+"7"));
                    }
                    #endregion

                }
            }
            return erros;
        }
        #endregion 

        #region Outros

        /// <summary>
        /// Replaces the whole list from the database. It first loads each security's markets with
        /// the old or new segment domain, then gives any security still without markets the markets
        /// that ListarMercadosBalcaoNaoOrganizado returns for it.
        /// </summary>
        public void Listar(long numeroSequencialDocumento, int dominioValorMobiliario, int dominioMercadoValorMobiliario, bool visualizaCamposNovos)
        {
            try
            {
                using (ValorMobiliarioMercadoNegociacaoDados dados = new ValorMobiliarioMercadoNegociacaoDados(Database, ASSINATURA_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO))
                {
                    _valoresMobiliarios = dados.Listar(numeroSequencialDocumento, dominioValorMobiliario, dominioMercadoValorMobiliario,visualizaCamposNovos);
                    for (int i = 0; i < _valoresMobiliarios.Count; i++)
                    {                                              
                        // Reads _documentoSelecionado, which must be set before Listar runs.
                        if (_documentoSelecionado.DataReferenciaDocumento.Year < 2018)
                        {
                            _valoresMobiliarios[i].MercadosNegociacao = dados.ListarMercados(_valoresMobiliarios[i], (int)TipoDominio.SEGMENTO_MERCADO);
                        }
                        else
                        {
                            _valoresMobiliarios[i].MercadosNegociacao = dados.ListarMercados(_valoresMobiliarios[i], (int)TipoDominio.SEGMENTO_DADOS_BOLSA);
                        }
                    }

                    for (int i = 0; i < _valoresMobiliarios.Count; i++)
                    {
                        // Second pass, for example a security that got 0 markets from the segment
                        // query.
                        if (!(_valoresMobiliarios[i].MercadosNegociacao.Count > 0))
                        {
                            _valoresMobiliarios[i].MercadosNegociacao = dados.ListarMercadosBalcaoNaoOrganizado(_valoresMobiliarios[i]);
                        }
                    }
                }
            }
            catch (Exception excecao)
            {
                throw excecao;
            }
        }

        /// <summary>
        /// Remove o Valor Mobiliario da lista de dados por Index.
        /// </summary>
        public void ExcluirItemNegociacao()
        {
            // Requires a valid _indexSelecionado; at -1 it throws ArgumentOutOfRangeException. The
            // entry is queued for deletion whether or not it was ever saved.
            _valoresMobiliariosExcluidos.Add(_valoresMobiliarios[_indexSelecionado]);
            _valoresMobiliarios.Remove(_valoresMobiliarios[_indexSelecionado]);
            _valorMobiliario = new ValorMobiliario();
            _indexSelecionado = -1;
            _indexMercadoSelecionado = -1;
        }

        /// <summary>
        /// Remove o Mercado de Negociação da lista de dados por Index.
        /// </summary>
        public void ExcluirItemMercadoNegociacao()
        {
            // Removes the market from the list entry directly, or from the buffer for a new
            // security. Nothing is queued, because Salvar
            // deletes and rewrites all of a security's markets anyway.
            List<MercadoNegociacao> mercados = _indexSelecionado < 0 ? _valorMobiliario.MercadosNegociacao : _valoresMobiliarios[_indexSelecionado].MercadosNegociacao;
            // Requires a valid _indexMercadoSelecionado within the chosen list.
            mercados.Remove(mercados[_indexMercadoSelecionado]);
            _mercadoNegociacao = new MercadoNegociacao();
            _indexMercadoSelecionado = -1;
        }

        /// <summary>
        /// Remove todos os Mercados de Negociação da lista de dados por Index.
        /// </summary>
        public void ExcluirItensMercadoNegociacao()
        {
            // Works only on a listed entry. For a new security (index -1) it throws
            // ArgumentOutOfRangeException.
            _valoresMobiliarios[_indexSelecionado].MercadosNegociacao.Clear();
            _mercadoNegociacao = new MercadoNegociacao();
            _indexMercadoSelecionado = -1;
        }

        /// <summary>
        /// Exclui os registro do banco de dados.
        /// </summary>
        /// <param name="numeroSequencialRegistroNorrovio">Número sequencial do documento</param>
        public void Excluir(int numeroSequencialRegistroNorrovio)
        {
            // Passes the value to ExcluirTudo, the same call ImportarXmlQuadro makes with a
            // document key.
            using (ValorMobiliarioMercadoNegociacaoDados dados = new ValorMobiliarioMercadoNegociacaoDados(Database, ASSINATURA_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO))
            {
                dados.ExcluirTudo(numeroSequencialRegistroNorrovio);
            }
        }

        public void Validacao(bool valor)
        {
            _validacao = valor;
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (ValorMobiliarioMercadoNegociacaoDados valorMobiliarioDados = new ValorMobiliarioMercadoNegociacaoDados(Database, ASSINATURA_VALOR_MOBILIARIO_MERCADO_NEGOCIACAO))
                {
                    // The count comes straight from the data layer. The catch rethrows unchanged.
                    return valorMobiliarioDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IList<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            // Lists TIPO_ESPECIE_VALORES_MOBILIARIOS options under TIPO_VALORES_MOBILIARIOS option
            // 2, with the parent domain version fixed at 1.
            return ListarDominios(1, TipoDominio.TIPO_ESPECIE_VALORES_MOBILIARIOS, TipoDominio.TIPO_VALORES_MOBILIARIOS, 2);
        }

        /// <summary>
        /// Unlike the three-argument overload, this one keys the version lookup on
        /// _numeroSequencialDocumento, takes a separate parent version, and leaves _dominios
        /// untouched.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios negocios = new DominioNegocios();

            short versaoDocumento = Convert.ToInt16(
                negocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString()
            );

            IList<DetalheDominio> ret = negocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDocumento, versaoDominioRecursivo,
                tipoDominio, tipoDominioRecursivo, opcaoDominio);

            return ret;
        }        
        #endregion

        #endregion

        #region Destrutor

        /// <summary>
        /// Holds nothing of its own to release. It only marks the instance disposed once and then
        /// calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                IsDisposed = true;

                if (disposing)
                {
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
