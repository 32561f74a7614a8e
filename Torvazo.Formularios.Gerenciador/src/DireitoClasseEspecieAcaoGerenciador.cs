/*
 * Forwards an editing API for DireitoClasseEspecieAcao entities to a single
 * DireitoClasseEspecieAcaoNegocios instance, which is created in the constructor. Nearly every
 * member calls the business member of the same name with the same arguments and returns its result
 * unchanged. Each call, including the constructors, runs inside a using block that creates a
 * GerenciadorBD and disposes it when the call ends, even if the call throws. The business instance
 * is the only state this class holds. Values set through Atribuir calls, the selected index and
 * the flags therefore carry over between calls on the same manager.
 */
namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Overrides GerenciadorBase's XML members and VerificarErros, and implements
    /// IDireitoClasseEspecieAcaoNegocios by forwarding. Code typed against that interface can
    /// therefore be handed this manager in place of the business object.
    /// </summary>
    public class DireitoClasseEspecieAcaoGerenciador : GerenciadorBase, Torvazo.Formularios.Negocios.Interfaces.IDireitoClasseEspecieAcaoNegocios
    {
        /// <summary>
        /// Only the constructors assign this private field, so it is never replaced. Anything the
        /// business object keeps between calls lives as long as this manager does.
        /// </summary>
        private Torvazo.Formularios.Negocios.DireitoClasseEspecieAcaoNegocios _direitoClasseEspecieAcaoNegocios;

        /// <summary>
        /// Builds the business object without a document number. On this class,
        /// AtribuirNumeroSequencialDocumento is then the only way to give it one.
        /// </summary>
        public DireitoClasseEspecieAcaoGerenciador()
        {
            // The business constructor runs while the GerenciadorBD exists. The using block
            // disposes that GerenciadorBD before this constructor returns, even if construction
            // throws.
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios = new Torvazo.Formularios.Negocios.DireitoClasseEspecieAcaoNegocios();
            }
        }

        /// <summary>
        /// Same as the parameterless form, except that the document number goes straight to the
        /// business constructor.
        /// </summary>
        public DireitoClasseEspecieAcaoGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios = new Torvazo.Formularios.Negocios.DireitoClasseEspecieAcaoNegocios(numeroSequencialDocumento);
            }
        }

        public DireitoClasseEspecieAcaoGerenciador(Torvazo.Formularios.Entidades.Documento documento)
        {
            using (new GerenciadorBD())
            {
                // documento is dereferenced without a check, so a null argument throws
                // NullReferenceException before any business object exists. Only its
                // NumeroSequencialDocumento is passed on; the entity itself is not kept here.
                _direitoClasseEspecieAcaoNegocios = new Torvazo.Formularios.Negocios.DireitoClasseEspecieAcaoNegocios(documento.NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Each accessor opens its own GerenciadorBD, so a read followed by a write goes through
        /// two separate GerenciadorBD instances.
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
        /// Passes no entity or index, so the item it changes is decided by state the business
        /// object already holds. The Atribuir and Selecionar calls made earlier on this same
        /// manager determine the outcome.
        /// </summary>
        public void AlterarItemDireitoClasseEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AlterarItemDireitoClasseEspecieAcao();
            }
        }

        /// <summary>
        /// Each Atribuir method hands one field value to the business object and returns nothing.
        /// This layer does no checking or conversion of its own, and the value is read back through
        /// the Retornar method with the same suffix.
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

        /// <summary>
        /// Strings pass through untouched, including null and empty ones; whether such values are
        /// accepted is decided by the business object.
        /// </summary>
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
        /// Takes no value, so its effect depends only on what earlier calls have already placed in
        /// the business object.
        /// </summary>
        public void AtribuirEntidadeLista()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirEntidadeLista();
            }
        }

        /// <summary>
        /// The index is passed on as given. No range check is made here, so values such as -1, or
        /// one past the end of a list, reach the business object untouched.
        /// </summary>
        public void AtribuirIndexDireitoClasseEspecieAcao(int indexSelecionado)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirIndexDireitoClasseEspecieAcao(indexSelecionado);
            }
        }

        /// <summary>
        /// Indicator codes travel as long here and in the RetornarIndicador methods. The
        /// SelecionarXxx lookups further down take int, so a code read back must be narrowed before
        /// it is looked up.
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

        /// <summary>
        /// Unlike the codes, this identifier is an int. Together with the document number it forms
        /// the key that Selecionar takes.
        /// </summary>
        public void AtribuirNumeroIdentificacaoDireitoEspecieClasse(int numeroIdentificacaoDireitoEspecieClasse)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirNumeroIdentificacaoDireitoEspecieClasse(numeroIdentificacaoDireitoEspecieClasse);
            }
        }

        /// <summary>
        /// Gives the business object a document number after construction. For an instance built by
        /// the parameterless constructor, this is the only way on this class to do so.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The decimal is forwarded as is; no scaling or range check happens at this layer.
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

        /// <summary>
        /// The TipoAcaoRealizada value is forwarded unchanged; this class keeps no copy of it.
        /// </summary>
        public void AtribuirTipoAcaoRealizada(Torvazo.Formularios.Entidades.TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtribuirTipoAcaoRealizada(tipoAcaoRealizada);
            }
        }

        /// <summary>
        /// Forwards to the business method of exactly the same spelling, so both names must change
        /// together.
        /// </summary>
        public void AtrubuirDescricaoOutraCaracteristicaRelevante(string descricaoOutraCaracteristicaRelevante)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.AtrubuirDescricaoOutraCaracteristicaRelevante(descricaoOutraCaracteristicaRelevante);
            }
        }

        /// <summary>
        /// The edited entity and the previous one are passed in that order, so the business object
        /// receives the pre-edit copy alongside the new values. Swapping the arguments would hand
        /// it the two sets reversed.
        /// </summary>
        public void Atualizar(Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao direito, 
            Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao direitoAnterior)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Atualizar(direito, direitoAnterior);
            }
        }

        /// <summary>
        /// Follows the same pattern as AlterarAntesFechar: each get or set opens its own
        /// GerenciadorBD around the business property.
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
        /// Removes the one entity given. The overload below takes a whole list.
        /// </summary>
        public void Excluir(Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao direito)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Excluir(direito);
            }
        }

        /// <summary>
        /// The list is handed over whole in a single call under one GerenciadorBD, not looped over
        /// the single-entity Excluir. An empty list therefore still makes exactly one business
        /// call.
        /// </summary>
        public void Excluir(System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao> direitosExclusao)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Excluir(direitosExclusao);
            }
        }

        /// <summary>
        /// Like AlterarItemDireitoClasseEspecieAcao, it passes nothing. Which item is removed comes
        /// from state already held by the business object.
        /// </summary>
        public void ExcluirItemDireitoClasseEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.ExcluirItemDireitoClasseEspecieAcao();
            }
        }

        /// <summary>
        /// Unlike the other properties, neither accessor opens a GerenciadorBD; both read and write
        /// the business flag directly.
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
        /// The position is forwarded without a range check; what indice refers to is interpreted by
        /// the business object.
        /// </summary>
        public void IncluirItem(int indice)
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.IncluirItem(indice);
            }
        }

        /// <summary>
        /// The list is obtained inside the block. The GerenciadorBD is disposed after the value has
        /// been computed and before the caller receives it.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao> Listar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.Listar(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The ListarXxx methods each return the DetalheDominio list the business object produces.
        /// Nothing is cached here, so every call goes back to the business object under a fresh
        /// GerenciadorBD.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarClasseAcaoPreferencial();
            }
        }

        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarConversibilidade()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarConversibilidade();
            }
        }

        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarDireitoReembolsoCapital()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarDireitoReembolsoCapital();
            }
        }

        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarDireitoVoto()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarDireitoVoto();
            }
        }

        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarEspecieAcaoOuCda()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarEspecieAcaoOuCda();
            }
        }

        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarRestricaoCirculacao()
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ListarRestricaoCirculacao();
            }
        }

        /// <summary>
        /// Each Retornar method reads back one value from the business object, the counterpart of
        /// the Atribuir method with the same suffix. Nothing is cached in this class.
        /// </summary>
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
        /// This class does not build the entity. It returns the business object's
        /// DireitoClasseEspecieAcao as is, so its contents reflect what was set there earlier.
        /// </summary>
        public Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao RetornarEntidadePreenchida()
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
        /// Takes no document number, unlike Listar(long), so which list comes back is decided by
        /// the business object's own state.
        /// </summary>
        public System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao> RetornarLista()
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
        /// This overload passes nothing and relies on state already in the business object. Neither
        /// Salvar overload opens a TransactionScope here, only a GerenciadorBD.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _direitoClasseEspecieAcaoNegocios.Salvar();
            }
        }

        /// <summary>
        /// Returns the business save's int result unchanged; this layer does not interpret it.
        /// </summary>
        public int Salvar(Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao direito)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.Salvar(direito);
            }
        }

        /// <summary>
        /// Looks up one entity by the pair of document number and identifier, both forwarded
        /// unchanged.
        /// </summary>
        public Torvazo.Formularios.Entidades.DireitoClasseEspecieAcao Selecionar(long numeroSequencialDocumento, int numeroIdentificacaoDireitoEspecieClasse)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.Selecionar(numeroSequencialDocumento,
                    numeroIdentificacaoDireitoEspecieClasse);
            }
        }

        /// <summary>
        /// Each SelecionarXxx(int codigo) returns the string the business object gives for that
        /// code, with no fallback added here when the code is unknown.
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
        /// Unlike the string-returning Selecionar methods, this returns nothing. It acts on the
        /// business object's own state using the index it is given.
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
        /// Overrides GerenciadorBase; the path is passed through, and file handling is left to the
        /// business object.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                this._direitoClasseEspecieAcaoNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is forwarded as one array, so the business method sees the same
        /// elements in the same order. Its object result is returned without casting.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return this._direitoClasseEspecieAcaoNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// The file path and document number are forwarded as given, and the business result is
        /// returned as object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _direitoClasseEspecieAcaoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's list of Validador entries as is; this layer adds no
        /// checks.
        /// </summary>
        public override System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return this._direitoClasseEspecieAcaoNegocios.VerificarErros();
            }
        }
    }
}
