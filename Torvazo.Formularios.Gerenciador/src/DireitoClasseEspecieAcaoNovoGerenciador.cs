/*
 * Forwards every call unchanged to one DireitoClasseEspecieAcaoNovoNegocios object, exposing it as
 * IDireitoClasseEspecieAcaoNegocios and GerenciadorBase. Every member except HouveAlteracao opens
 * a new GerenciadorBD in a using block around the forwarded call. That object is disposed as soon
 * as the call returns or throws, and any return value is computed before the disposal. Callers
 * store values with the Atribuir methods, read them with the Retornar methods, and move through
 * the list of rights with the index, item and Selecionar methods. The state behind all of these
 * lives in the business object, which a constructor creates once and which is kept for the life of
 * this instance.
 */
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    public class DireitoClasseEspecieAcaoNovoGerenciador : GerenciadorBase, IDireitoClasseEspecieAcaoNegocios
    {
        /// <summary>
        /// Assigned only in the constructors and never replaced, so every call on this instance
        /// reaches the same business object and sees whatever earlier Atribuir calls left in it.
        /// </summary>
        private readonly DireitoClasseEspecieAcaoNovoNegocios _direitoClasseEspecieAcaoNegocios;

        /// <summary>
        /// No document number is given here, unlike the other two constructors. The business object
        /// is built inside the scope, so its constructor runs while the GerenciadorBD is alive.
        /// </summary>
        public DireitoClasseEspecieAcaoNovoGerenciador()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNovoNegocios();
            }
        }

        /// <summary>
        /// The number is handed straight to the business constructor. Opening the scope first means
        /// that constructor runs inside it, the same as in the other overloads.
        /// </summary>
        public DireitoClasseEspecieAcaoNovoGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNovoNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Reads NumeroSequencialDocumento and passes it to the same business constructor as the
        /// number overload, so both overloads build from the same value. A null documento throws
        /// NullReferenceException inside the using block, and the block still disposes the
        /// GerenciadorBD before the exception leaves.
        /// </summary>
        public DireitoClasseEspecieAcaoNovoGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNovoNegocios(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Each accessor opens its own scope, so a read followed by a write uses two separate
        /// GerenciadorBD instances, and none is held between them.
        /// </summary>
        public bool AlterarAntesFechar
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _direitoClasseEspecieAcaoNegocios.AlterarAntesFechar;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _direitoClasseEspecieAcaoNegocios.AlterarAntesFechar = value;
                }
            }
        }

        /// <summary>
        /// Nothing is passed in, so which item changes depends on state the business object already
        /// holds, such as the index given through AtribuirIndexDireitoClasseEspecieAcao.
        /// </summary>
        public void AlterarItemDireitoClasseEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AlterarItemDireitoClasseEspecieAcao();
            }
        }

        /// <summary>
        /// Each Atribuir method below has a Retornar method with the same suffix further down.
        /// Setting and reading each open a separate scope, so no GerenciadorBD stays open between
        /// storing a value and reading it back.
        /// </summary>
        public void AtribuirCodigoClasseAcaoPreferencial(long codigoClasseAcaoPreferencial)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirCodigoClasseAcaoPreferencial(codigoClasseAcaoPreferencial);
            }
        }

        public void AtribuirCodigoEspecieAcao(long codigoEspecieAcao)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirCodigoEspecieAcao(codigoEspecieAcao);
            }
        }

        public void AtribuirDescricaoCaracteristicaReembolsoCapital(string descricaoCaracteristicaReembolsoCapital)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirDescricaoCaracteristicaReembolsoCapital(descricaoCaracteristicaReembolsoCapital);
            }
        }

        public void AtribuirDescricaoCondicaoAlteracaoDireito(string descricaoCondicaoAlteracaoDireito)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirDescricaoCondicaoAlteracaoDireito(descricaoCondicaoAlteracaoDireito);
            }
        }

        public void AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(string descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial(descricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial);
            }
        }

        public void AtribuirDescricaoRestricaoCirculacao(string descricaoRestricaoCirculacao)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirDescricaoRestricaoCirculacao(descricaoRestricaoCirculacao);
            }
        }

        public void AtribuirDescricaoVotoRestrito(string descricaoVotoRestrito)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirDescricaoVotoRestrito(descricaoVotoRestrito);
            }
        }

        /// <summary>
        /// Takes no argument, so what it assigns comes entirely from state already inside the
        /// business object.
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirEntidadeLista();
            }
        }

        /// <summary>
        /// The index is forwarded as given. This wrapper applies no range check, so a negative or
        /// too-large value reaches the business object unchanged.
        /// </summary>
        public void AtribuirIndexDireitoClasseEspecieAcao(int indexSelecionado)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirIndexDireitoClasseEspecieAcao(indexSelecionado);
            }
        }

        /// <summary>
        /// Indicators travel as long here, while the Selecionar lookups further down take an int
        /// code.
        /// </summary>
        public void AtribuirIndicadorConversibilidade(long indicadorConversibilidade)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirIndicadorConversibilidade(indicadorConversibilidade);
            }
        }

        public void AtribuirIndicadorDireitoReembolsoCapital(long indicadorDireitoReembolsoCapital)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirIndicadorDireitoReembolsoCapital(indicadorDireitoReembolsoCapital);
            }
        }

        public void AtribuirIndicadorDireitoVoto(long indicadorDireitoVoto)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirIndicadorDireitoVoto(indicadorDireitoVoto);
            }
        }

        public void AtribuirIndicadorRestricaoCirculacao(long indicadorRestricaoCirculacao)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirIndicadorRestricaoCirculacao(indicadorRestricaoCirculacao);
            }
        }

        public void AtribuirNumeroIdentificacaoDireitoEspecieClasse(int numeroIdentificacaoDireitoEspecieClasse)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirNumeroIdentificacaoDireitoEspecieClasse(numeroIdentificacaoDireitoEspecieClasse);
            }
        }

        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The decimal is forwarded unchanged, with no rounding or range check in this wrapper.
        /// </summary>
        public void AtribuirPercentualTagAlong(decimal percentualTagAlong)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirPercentualTagAlong(percentualTagAlong);
            }
        }

        public void AtribuirPrimeiroAcesso(bool primeiroAcesso)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirPrimeiroAcesso(primeiroAcesso);
            }
        }

        public void AtribuirTextoDireitoDividendo(string textoDireitoDividendo)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirTextoDireitoDividendo(textoDireitoDividendo);
            }
        }

        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirTipoAcaoRealizada(tipoAcaoRealizada);
            }
        }

        /// <summary>
        /// The misspelled name is the one the business object exposes, and this method calls it by
        /// that spelling. Renaming it here alone would change this class's public surface without
        /// changing the call.
        /// </summary>
        public void AtrubuirDescricaoOutraCaracteristicaRelevante(string descricaoOutraCaracteristicaRelevante)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtrubuirDescricaoOutraCaracteristicaRelevante(descricaoOutraCaracteristicaRelevante);
            }
        }

        /// <summary>
        /// Both the new and the previous entity are passed together, and the wrapper checks neither
        /// for null. Any comparison between them happens in the business object.
        /// </summary>
        public void Atualizar(DireitoClasseEspecieAcao direito, DireitoClasseEspecieAcao direitoAnterior)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Atualizar(direito, direitoAnterior);
            }
        }

        /// <summary>
        /// Like AlterarAntesFechar, reading and writing each open their own scope.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                using (new GerenciadorBD())
                {
                    return _direitoClasseEspecieAcaoNegocios.CarregamentoInicial;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _direitoClasseEspecieAcaoNegocios.CarregamentoInicial = value;
                }
            }
        }

        /// <summary>
        /// Two overloads take either one entity or a list. Both forward the argument as given, so
        /// an empty or null list reaches the business object unchanged.
        /// </summary>
        public void Excluir(DireitoClasseEspecieAcao direito)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Excluir(direito);
            }
        }

        public void Excluir(IList<DireitoClasseEspecieAcao> direitosExclusao)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Excluir(direitosExclusao);
            }
        }

        /// <summary>
        /// Removes the item the business object currently holds as selected, rather than one passed
        /// in as with the two Excluir overloads above.
        /// </summary>
        public void ExcluirItemDireitoClasseEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.ExcluirItemDireitoClasseEspecieAcao();
            }
        }

        /// <summary>
        /// The only member of this class whose accessors open no GerenciadorBD, so reading or
        /// setting this flag happens outside any such scope.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _direitoClasseEspecieAcaoNegocios.HouveAlteracao;
            }
            set
            {
                _direitoClasseEspecieAcaoNegocios.HouveAlteracao = value;
            }
        }


        /// <summary>
        /// The position is forwarded without a range check.
        /// </summary>
        public void IncluirItem(int indice)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.IncluirItem(indice);
            }
        }

        /// <summary>
        /// The document number is given per call here rather than taken from the value passed to a
        /// constructor.
        /// </summary>
        public IList<DireitoClasseEspecieAcao> Listar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.Listar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Each domain-list method returns the IList&lt;DetalheDominio&gt; built by the business
        /// object. The list reaches the caller after the GerenciadorBD has been disposed, so
        /// callers use it outside the scope.
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarClasseAcaoPreferencial();
            }
        }

        public IList<DetalheDominio> ListarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarConversibilidade();
            }
        }

        public IList<DetalheDominio> ListarDireitoReembolsoCapital()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarDireitoReembolsoCapital();
            }
        }

        public IList<DetalheDominio> ListarDireitoVoto()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarDireitoVoto();
            }
        }

        public IList<DetalheDominio> ListarEspecieAcaoOuCda()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarEspecieAcaoOuCda();
            }
        }

        public IList<DetalheDominio> ListarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarRestricaoCirculacao();
            }
        }

        public long RetornarCodigoClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarCodigoClasseAcaoPreferencial();
            }
        }

        public long RetornarCodigoEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarCodigoEspecieAcao();
            }
        }

        public string RetornarDescricaoCaracteristicaReembolsoCapital()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoCaracteristicaReembolsoCapital();
            }
        }

        public string RetornarDescricaoCondicaoAlteracaoDireito()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoCondicaoAlteracaoDireito();
            }
        }

        public string RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoCondicaoConversibilidadeEfeitoSobreCapitalSocial();
            }
        }

        public string RetornarDescricaoOutraCaracteristicaRelevante()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoOutraCaracteristicaRelevante();
            }
        }

        public string RetornarDescricaoRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoRestricaoCirculacao();
            }
        }

        public string RetornarDescricaoVotoRestrito()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoVotoRestrito();
            }
        }

        /// <summary>
        /// Returns a DireitoClasseEspecieAcao produced from the business object's current state,
        /// with nothing added by this wrapper.
        /// </summary>
        public DireitoClasseEspecieAcao RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarEntidadePreenchida();
            }
        }

        public long RetornarIndicadorConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarIndicadorConversibilidade();
            }
        }

        public long RetornarIndicadorDireitoReembolsoCapital()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarIndicadorDireitoReembolsoCapital();
            }
        }

        public long RetornarIndicadorDireitoVoto()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarIndicadorDireitoVoto();
            }
        }

        public long RetornarIndicadorRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarIndicadorRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Takes no document number, unlike Listar, so the list comes from state held in the
        /// business object.
        /// </summary>
        public IList<DireitoClasseEspecieAcao> RetornarLista()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarLista();
            }
        }

        public int RetornarNumeroIdentificacaoDireitoEspecieClasse()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarNumeroIdentificacaoDireitoEspecieClasse();
            }
        }

        public long RetornarNumeroSequencialDocumento()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarNumeroSequencialDocumento();
            }
        }

        public decimal RetornarPercentualTagAlong()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarPercentualTagAlong();
            }
        }

        public string RetornarTextoDireitoDividendo()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarTextoDireitoDividendo();
            }
        }

        /// <summary>
        /// This overload acts on the business object's own state. The overload below takes an
        /// entity instead and returns the int that the business object reports for it.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Salvar();
            }
        }

        public int Salvar(DireitoClasseEspecieAcao direito)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.Salvar(direito);
            }
        }

        /// <summary>
        /// Looks up one right by the pair of document number and identification number, forwarding
        /// both unchanged.
        /// </summary>
        public DireitoClasseEspecieAcao Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoDireitoEspecieClasse)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoDireitoEspecieClasse);
            }
        }

        /// <summary>
        /// The string lookups below take an int code, while the matching Atribuir and Retornar
        /// methods carry indicator codes as long. A caller passing one into the other must keep the
        /// value within int range.
        /// </summary>
        public string SelecionarClasseAcaoPreferencial(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.SelecionarClasseAcaoPreferencial(codigo);
            }
        }

        public string SelecionarConversibilidade(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.SelecionarConversibilidade(codigo);
            }
        }

        /// <summary>
        /// Unlike its string-returning neighbours, this returns nothing, so its only effect is on
        /// state inside the business object.
        /// </summary>
        public void SelecionarDireitoClasseEspecieAcao(int indice)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.SelecionarDireitoClasseEspecieAcao(indice);
            }
        }

        public string SelecionarDireitoReembolsoCapital(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.SelecionarDireitoReembolsoCapital(codigo);
            }
        }

        public string SelecionarDireitoVoto(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.SelecionarDireitoVoto(codigo);
            }
        }

        public string SelecionarEspecieAcaoOuCda(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.SelecionarEspecieAcaoOuCda(codigo);
            }
        }

        public string SelecionarRestricaoCirculacao(int codigo)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.SelecionarRestricaoCirculacao(codigo);
            }
        }

        /// <summary>
        /// This override and the other XML and validation overrides in this class call the business
        /// object through a NegociosBase reference rather than through the field's own type.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((NegociosBase)_direitoClasseEspecieAcaoNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is passed on as a single array, so the business object receives exactly
        /// the elements the caller gave. A call with no extra arguments forwards an empty array,
        /// not null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_direitoClasseEspecieAcaoNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Takes the document number per call and returns whatever the business import produces,
        /// typed only as object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_direitoClasseEspecieAcaoNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's Validador list as it is; this wrapper neither adds nor
        /// filters entries.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_direitoClasseEspecieAcaoNegocios).VerificarErros();
            }
        }

        #region Quotas resgatáveis
        /// <summary>
        /// The redeemable-option members follow the same pattern as the rest of the class: a domain
        /// list, the current choice as a DetalheDominio, and a setter taking a code together with
        /// its text.
        /// </summary>
        public IList<DetalheDominio> ListarOpcaoResgatavel()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarOpcaoResgatavel();
            }
        }

        public DetalheDominio RetornarOpcaoResgatavel()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarOpcaoResgatavel();
            }
        }

        /// <summary>
        /// The numeric option and its text are passed side by side, and this wrapper does not check
        /// that they match each other.
        /// </summary>
        public void AtribuirOpcaoResgatavel(int opcaoResgatavel, string resgatavel)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirOpcaoResgatavel(opcaoResgatavel, resgatavel);
            }
        }

        public string RetornarDescricaoHipotesesResgateFormula()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.RetornarDescricaoHipotesesResgateFormula();
            }
        }

        /// <summary>
        /// Forwarded unchanged, in its own scope, like the other text setters;
        /// RetornarDescricaoHipotesesResgateFormula above reads the same field back.
        /// </summary>
        public void AtribuirDescricaoHipotesesResgateFormula(string valor)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirDescricaoHipotesesResgateFormula(valor);
            }
        }
        #endregion

    }
}
