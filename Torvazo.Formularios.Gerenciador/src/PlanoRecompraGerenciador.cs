/*
 * Exposes a form's data to callers by forwarding every operation to one PlanoRecompraAcoesNegocios
 * object that the constructor creates, so this class keeps no field values of its own. Most calls
 * run inside a GerenciadorBD that is created for that call alone and disposed when the call
 * returns or throws. The property accessors and all Validar methods except ValidarDataDeliberacao
 * skip that scope. Values go in as strings through the Atribuir methods and come back typed
 * through the Retornar methods. The constructors choose the document: a new Documento, one loaded
 * by sequence number through DocumentoGerenciador, or one the caller supplies.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;

    /// <summary>
    /// Besides the business object, members call into the base class only for the two scale
    /// lookups, so a new member should follow the same pattern of wrapping its forwarded call in a
    /// GerenciadorBD as its neighbours do.
    /// </summary>
    public class PlanoRecompraGerenciador : NegociosBase
    {
        /// <summary>
        /// Assigned in every constructor and not reassigned anywhere else here, so all forwarded
        /// calls share the state of one business object for the lifetime of this instance.
        /// </summary>
        private PlanoRecompraAcoesNegocios _planoRecompraAcoesNegocios;

        /// <summary>
        /// Starts an empty form: the business object is built without a document number and
        /// base.Documento gets a fresh Documento, both inside one GerenciadorBD scope that is
        /// disposed before the constructor returns.
        /// </summary>
        public PlanoRecompraGerenciador()
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios();
                base.Documento = new Documento();
            }
        }

        /// <summary>
        /// Construtor para pesquisa.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public PlanoRecompraGerenciador(long numeroSequencialDocumento)
        {
            // Loads an existing form by number. The business object and the Documento returned by
            // DocumentoGerenciador both use the same numeroSequencialDocumento, and null is passed
            // as DocumentoGerenciador's second argument.
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios(numeroSequencialDocumento);
                base.Documento = new DocumentoGerenciador(numeroSequencialDocumento, null).RetornarDocumento();
            }
        }

        /// <summary>
        /// Reuses a Documento supplied by the caller instead of loading one. Only its
        /// NumeroSequencialDocumento reaches the business object, and a null documento throws
        /// NullReferenceException before base.Documento is set.
        /// </summary>
        public PlanoRecompraGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                //Informações básicas
                _planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios(documento.NumeroSequencialDocumento);
                base.Documento = documento;
            }
        }

        /// <summary>
        /// Reads and writes the flag directly on the business object with no GerenciadorBD scope,
        /// so this class holds no copy that could go stale.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _planoRecompraAcoesNegocios.CarregamentoInicial; }
            set { _planoRecompraAcoesNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Reads from the business object rather than from the base.Documento that the constructors
        /// assign. Whether the two refer to the same document depends on the business object, so
        /// code that needs the constructor's document should read base.Documento.
        /// </summary>
        public Documento Documento
        {
            get { return _planoRecompraAcoesNegocios.Documento; }
        }

        /// <summary>
        /// Like CarregamentoInicial, this is a straight pass-through in both directions with no
        /// scope opened.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _planoRecompraAcoesNegocios.HouveAlteracao; }
            set { _planoRecompraAcoesNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// The three lookup lists come back as BindingList, which raises change notifications when
        /// bound to UI controls. Each list is fetched inside its own GerenciadorBD scope.
        /// </summary>
        public BindingList<DetalheDominio> ListarClasseAcoes()
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.ListarClasseAcoes();
            }
        }

        public BindingList<DetalheDominio> ListarFatorCotacao()
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.ListarFatorCotacao();
            }
        }

        public BindingList<DetalheDominio> ListarEspecieAcoes()
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.ListarEspecieAcoes();
            }
        }

        /// <summary>
        /// Returns the BindingList from the business object's ListarPlanosRecompra method. The
        /// PlanosRecompra property below reads a different member, HistoricoPlanoRecompra, and
        /// returns a List.
        /// </summary>
        public BindingList<HistoricoPlanoRecompra> ListarPlanosRecompra()
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.ListarPlanosRecompra();
            }
        }

        /// <summary>
        /// This getter opens and disposes a GerenciadorBD on every read, so reading it repeatedly
        /// repeats that work each time.
        /// </summary>
        public List<HistoricoPlanoRecompra> PlanosRecompra
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _planoRecompraAcoesNegocios.HistoricoPlanoRecompra;
                }
            }
        }

        public string RecuperarMoeda()
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.RecuperarMoeda();
            }
        }

        /// <summary>
        /// Maps an option code to its description through the business object; the code is
        /// forwarded without any check here.
        /// </summary>
        public string RetornarDescricaoClasseAcoes(int codigoOpcao)
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.RetornarDescricaoClasseAcoes(codigoOpcao);
            }
        }

        public string RetornarDescricaoEspecieAcoes(int codigoOpcao)
        {
            using (new GerenciadorBD())
            {
                return _planoRecompraAcoesNegocios.RetornarDescricaoEspecieAcoes(codigoOpcao);
            }
        }

        /// <summary>
        /// Saves through the business object inside one GerenciadorBD scope. Unlike
        /// PrestadorServicoEscrituracaoAcaoGerenciador.Salvar, no TransactionScope is opened in
        /// this method.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.Salvar();
            }
        }

        /// <summary>
        /// Runs with no GerenciadorBD scope. The raw string value, the qtdeAcoesAdquiridas count
        /// and the verificarQtde flag are forwarded unchanged, the same shape used by the other
        /// per-field Validar methods.
        /// </summary>
        public void ValidarClasseAcoes(string valor, string codigoOpcaoEspecie, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            _planoRecompraAcoesNegocios.ValidarClasseAcoes(valor, codigoOpcaoEspecie, qtdeAcoesAdquiridas, verificarQtde);
        }

        /// <summary>
        /// This is the only Validar method wrapped in a GerenciadorBD scope.
        /// </summary>
        public void ValidarDataDeliberacao(string valor)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.ValidarDataDeliberacao(valor);
            }
        }

        public void ValidarEspecieAcoes(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            _planoRecompraAcoesNegocios.ValidarEspecieAcoes(valor, qtdeAcoesAdquiridas, verificarQtde);
        }

        public void ValidarPercentualAcoesCirculacao(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            _planoRecompraAcoesNegocios.ValidarPercentualAcoesCirculacao(valor, qtdeAcoesAdquiridas, verificarQtde);
        }

        public void ValidarPrecoPonderado(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            _planoRecompraAcoesNegocios.ValidarPrecoPonderado(valor, qtdeAcoesAdquiridas, verificarQtde);
        }

        /// <summary>
        /// Takes the quantity and five related field values as raw strings and, unlike the void
        /// Validar methods, returns the business object's string result. No scope is opened.
        /// </summary>
        public string ValidarQuantidadeAcoes(string valor, string reservas, string especieAcoes, string classeAcoes, string precoPonderado, string percentualCirculacao)
        {
            return _planoRecompraAcoesNegocios.ValidarQuantidadeAcoes(valor, reservas, especieAcoes, classeAcoes, precoPonderado, percentualCirculacao);
        }

        public void ValidarReservasLucros(string valor, long qtdeAcoesAdquiridas, bool verificarQtde)
        {
            _planoRecompraAcoesNegocios.ValidarReservasLucros(valor, qtdeAcoesAdquiridas, verificarQtde);
        }

        /// <summary>
        /// The XML export and import overrides each forward to the business object inside a
        /// GerenciadorBD scope and return its result unchanged.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD()) { _planoRecompraAcoesNegocios.ExportarXml(caminhoArquivo); }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.ImportarXml(caminhoArquivo, parametros); }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto); }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.VerificarErros(); }
        }

        /// <summary>
        /// Calls the base implementation rather than the business object, but still inside a
        /// GerenciadorBD scope; RecuperarEscalaMoeda below works the same way.
        /// </summary>
        public override string RecuperarEscalaQuantidade()
        {
            using (new GerenciadorBD()) { return base.RecuperarEscalaQuantidade(); }
        }

        public override string RecuperarEscalaMoeda()
        {
            using (new GerenciadorBD()) { return base.RecuperarEscalaMoeda(); }
        }

        #region Métodos do Negocios

        /// <summary>
        /// The Retornar methods give typed read-back of values that the matching Atribuir methods
        /// receive as strings. Each getter opens its own scope.
        /// </summary>
        public System.DateTime RetornarDataDeliberacao()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarDataDeliberacao(); }
        }

        public System.DateTime RetornarDataInicioPeriodoRecompra()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarDataInicioPeriodoRecompra(); }
        }

        public System.DateTime RetornarDataFimPeriodoRecompra()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarDataFimPeriodoRecompra(); }
        }

        public decimal RetornarReservaLucros()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarReservaLucros(); }
        }

        public string RetornarCaracteristica()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarCaracteristica(); }
        }

        public int RetornarCodigoEspecieAcoes()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarCodigoEspecieAcoes(); }
        }

        public int RetornarCodigoClasseAcoes()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarCodigoClasseAcoes(); }
        }

        public long RetornarQuantidadeAcoes()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarQuantidadeAcoes(); }
        }

        public long RetornarQuantidadeAcoesPrevistas()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarQuantidadeAcoesPrevistas(); }
        }

        public decimal RetornarPrecoMedioPonderado()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarPrecoMedioPonderado(); }
        }

        /// <summary>
        /// Takes an int code, unlike the other Atribuir methods, which pass text as strings.
        /// </summary>
        public void AtribuirCodigoFatorCotacao(int codigoFatorCotacao)
        {
            using (new GerenciadorBD()) { _planoRecompraAcoesNegocios.AtribuirCodigoFatorCotacao(codigoFatorCotacao); }
        }

        public int RetornarCodigoFatorCotacao()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarCodigoFatorCotacao(); }
        }

        public decimal RetornarPercentualAcoesCirculacao()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarPercentualAcoesCirculacao(); }
        }

        public decimal RetornarPercentualAcoesPrevistas()
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.RetornarPercentualAcoesPrevistas(); }
        }

        /// <summary>
        /// The raw text is handed to the business object unchanged; this class does no parsing into
        /// the DateTime that RetornarDataDeliberacao returns.
        /// </summary>
        public void AtribuirDataDeliberacao(string dataDeliberacao)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirDataDeliberacao(dataDeliberacao);
            }
        }

        public void AtribuirDataInicioPeriodoRecompra(string dataInicialPeriodo)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirDataInicioPeriodoRecompra(dataInicialPeriodo);
            }
        }

        public void AtribuirDataFimPeriodoRecompra(string dataFinalPeriodo)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirDataFimPeriodoRecompra(dataFinalPeriodo);
            }
        }

        public void AtribuirReservaLucros(string reservaLucros)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirReservaLucros(reservaLucros);
            }
        }

        public void AtribuirCaracteristicasImportantes(string caracteristica)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirCaracteristicasImportantes(caracteristica);
            }
        }

        public void AtribuirEspecieAcoes(string especieAcoes)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirEspecieAcoes(especieAcoes);
            }
        }

        public void AtribuirClasseAcoes(string classeAcoes)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirClasseAcoes(classeAcoes);
            }
        }

        public void AtribuirQuantidadeAcoes(string quantidadeAcoesAdquiridas)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirQuantidadeAcoes(quantidadeAcoesAdquiridas);
            }
        }

        public void AtribuirQuantidadeAcoesPrevistas(string quantidadeAcoesPrevistas)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirQuantidadeAcoesPrevistas(quantidadeAcoesPrevistas);
            }
        }

        public void AtribuirPrecoPonderado(string precoMedioPonderadoAdquiridas)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirPrecoPonderado(precoMedioPonderadoAdquiridas);
            }
        }

        public void AtribuirPercentualAcoesCirculacao(string percentualAcoesCirculacaoAdquiridas)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirPercentualAcoesCirculacao(percentualAcoesCirculacaoAdquiridas);
            }
        }

        public void AtribuirPercentualAcoesPrevistas(string percentualAcoesCirculacaoPrevistas)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirPercentualAcoesPrevistas(percentualAcoesCirculacaoPrevistas);
            }
        }

        /// <summary>
        /// Passes the caller's List reference straight to the business object inside a scope.
        /// </summary>
        public void AtribuirListaHistorico(List<HistoricoPlanoRecompra> historicos)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirListaHistorico(historicos);
            }
        }

        /// <summary>
        /// The two index setters store positions on the business object. Each opens a scope, as the
        /// other setters do.
        /// </summary>
        public void AtribuirIndexPlano(int indexPlano)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirIndexPlano(indexPlano);
            }
        }

        public void AtribuirIndexAcoes(int indexAcoes)
        {
            using (new GerenciadorBD())
            {
                _planoRecompraAcoesNegocios.AtribuirIndexAcoes(indexAcoes);
            }
        }

        /// <summary>
        /// The Selecionar methods map a numeric code to a string through the business object, with
        /// one method for each of the three lookup lists.
        /// </summary>
        public string SelecionarEspecieAcoes(int codigo)
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.SelecionarEspecieAcoes(codigo); }
        }

        public string SelecionarClasseAcoes(int codigo)
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.SelecionarClasseAcoes(codigo); }
        }

        public string SelecionarFatorCotacao(int codigo)
        {
            using (new GerenciadorBD()) { return _planoRecompraAcoesNegocios.SelecionarFatorCotacao(codigo); }
        }

        #endregion Métodos do Negocios
    }
}
