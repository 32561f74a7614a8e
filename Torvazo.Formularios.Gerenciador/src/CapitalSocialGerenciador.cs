/*
 * Wraps a CapitalSocialNegocios object created in the constructor and forwards every operation to
 * it, so the class adds no rules of its own. It satisfies ICapitalSocialNegocios and overrides the
 * GerenciadorBase members. Most methods put the forwarded call inside a using block around a new
 * GerenciadorBD, so that object exists only for the call and is disposed when the call returns or
 * throws. The property accessors and ContarAcoesPreferenciais forward without one. Salvar also
 * opens a TransactionScope inside that block, so a whole list is saved as one transaction. State
 * such as HouveAlteracao and the per-class and conversion-title lists lives in the wrapped object
 * and is shared by all calls on the same instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Each public member maps one to one onto a member of the same name in the wrapped business
    /// object, with arguments passed in the same order and results returned unchanged.
    /// </summary>
    public class CapitalSocialGerenciador : GerenciadorBase, ICapitalSocialNegocios
    {
        /// <summary>
        /// The single business object behind every member. It is assigned only in a constructor and
        /// never replaced, so anything it holds persists across calls on this instance.
        /// </summary>
        private CapitalSocialNegocios _capitalSocialNegocios;

        /// <summary>
        /// Builds the business object for the given document while a GerenciadorBD is alive, so any
        /// work done by the business constructor runs inside that block.
        /// </summary>
        public CapitalSocialGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios = new CapitalSocialNegocios(documento);
            }
        }

        /// <summary>
        /// This parameterless form builds the business object without a document, again inside a
        /// GerenciadorBD block.
        /// </summary>
        public CapitalSocialGerenciador()
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios = new CapitalSocialNegocios();
            }
        }

        /// <summary>
        /// Any exception from the business update propagates to the caller after the GerenciadorBD
        /// has been disposed by the using block.
        /// </summary>
        public void Atualizar(CapitalSocial capitalSocial)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.Atualizar(capitalSocial);
            }
        }

        /// <summary>
        /// This is a read-only pass-through with no GerenciadorBD around it. Unlike
        /// CapitaisSociaisPorClasse, it has no setter.
        /// </summary>
        public IList<CapitalSocial> CapitaisSociais
        {
            get { return _capitalSocialNegocios.CapitaisSociais; }
        }

        /// <summary>
        /// Get and set both go straight to the business object without a GerenciadorBD, so a list
        /// assigned here replaces the one the business object holds.
        /// </summary>
        public IList<CapitalSocialPorClasse> CapitaisSociaisPorClasse
        {
            get { return _capitalSocialNegocios.CapitaisSociaisPorClasse; }
            set { _capitalSocialNegocios.CapitaisSociaisPorClasse = value; }
        }

        /// <summary>
        /// Forwards without a GerenciadorBD, unlike the ValidarNumeroAcoesPreferenciais and
        /// ValidarQuantidadePreferenciais calls, which do create one.
        /// </summary>
        public long ContarAcoesPreferenciais()
        {
            return _capitalSocialNegocios.ContarAcoesPreferenciais();
        }

        /// <summary>
        /// The flag is stored in the business object, not here, so setting it through this property
        /// changes the same value the business layer sees.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _capitalSocialNegocios.HouveAlteracao; }
            set { _capitalSocialNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Returns the int produced by the business insert as is. If the insert throws, nothing is
        /// returned and the GerenciadorBD is still disposed.
        /// </summary>
        public int InserirCapitalSocial(CapitalSocial capitalSocial)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.InserirCapitalSocial(capitalSocial);
            }
        }

        /// <summary>
        /// This is a void call, so nothing comes back to the caller directly. Any data it loads can
        /// only be observed through the business object.
        /// </summary>
        public void ListarDados()
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ListarDados();
            }
        }

        /// <summary>
        /// Returns the business layer's DetalheDominio list unchanged, obtained while the
        /// GerenciadorBD is alive.
        /// </summary>
        public IList<DetalheDominio> ListarDominiosClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ListarDominiosClasseAcao();
            }
        }

        /// <summary>
        /// A BindingList raises list-change notifications, so the result can be bound directly to a
        /// list control.
        /// </summary>
        public BindingList<DetalheDominio> ListarTipoCapitalSocial()
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ListarTipoCapitalSocial();
            }
        }

        /// <summary>
        /// The string is returned exactly as the business layer produced it.
        /// </summary>
        public string RetornarCodigoTipoCapitalSocial()
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.RetornarCodigoTipoCapitalSocial();
            }
        }

        /// <summary>
        /// TransactionScopeOption.Required joins an ambient transaction if the caller has one, and
        /// otherwise starts a new one. Complete runs only after the business save returns. If the
        /// save throws, Complete is skipped and disposing the scope rolls the work back. The scope
        /// is disposed before the GerenciadorBD because it is the inner using.
        /// </summary>
        public IList<CapitalSocial> Salvar(IList<CapitalSocial> capitais)
        {
            using (new GerenciadorBD())
            {
                using (var ts = new TransactionScope(TransactionScopeOption.Required))
                {
                    var capitaisSalvos = _capitalSocialNegocios.Salvar(capitais);
                    ts.Complete();
                    return capitaisSalvos;
                }
            }
        }

        /// <summary>
        /// Both accessors forward directly to the business object's list, with no GerenciadorBD.
        /// </summary>
        public IList<TituloConversaoAcao> TitulosConversaoAcao
        {
            get { return _capitalSocialNegocios.TitulosConversaoAcao; }
            set { _capitalSocialNegocios.TitulosConversaoAcao = value; }
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so its outcome reaches the caller only as an
        /// exception or through the business object's state.
        /// </summary>
        public void ValidarAcaoSalvar()
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarAcaoSalvar();
            }
        }

        /// <summary>
        /// Returns the business layer's bool verdict for one record without altering it.
        /// </summary>
        public bool ValidarCapitalSocial(CapitalSocial capitalSocial)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ValidarCapitalSocial(capitalSocial);
            }
        }

        /// <summary>
        /// The void result means a failed check can only surface as an exception from the business
        /// layer.
        /// </summary>
        public void ValidarCapitalSocialForm(CapitalSocial capitalSocial, IList<CapitalSocial> listaCapitaisSociais)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarCapitalSocialForm(capitalSocial, listaCapitaisSociais);
            }
        }

        /// <summary>
        /// This overload adds the selected row index and passes it through unchanged. Which
        /// overload runs is chosen at compile time from the argument types.
        /// </summary>
        public void ValidarCapitalSocialForm(CapitalSocial capitalSocialAtual, int indexSelecionado, IList<CapitalSocial> listaCapitaisSociais)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarCapitalSocialForm(capitalSocialAtual, indexSelecionado, listaCapitaisSociais);
            }
        }

        /// <summary>
        /// Returns the business layer's bool for the pairing of a capital record with one per-class
        /// entry.
        /// </summary>
        public bool ValidarCapitalSocialPorClasse(CapitalSocial capitalSocial, CapitalSocialPorClasse capitalSocialPorClasse)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ValidarCapitalSocialPorClasse(capitalSocial, capitalSocialPorClasse);
            }
        }

        /// <summary>
        /// The entry, its index and the full list are forwarded in that order, so the business
        /// layer can compare the entry against the rest of the list.
        /// </summary>
        public void ValidarCapitalSocialPorClasseModificado(CapitalSocialPorClasse capitalSocialPorClasse, int indexPosition, IList<CapitalSocialPorClasse> capitaisSociaisPorClasse)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarCapitalSocialPorClasseModificado(capitalSocialPorClasse, indexPosition, capitaisSociaisPorClasse);
            }
        }

        /// <summary>
        /// Accepts any object and passes it on uncast, leaving the business layer to interpret it.
        /// </summary>
        public void ValidarCodigoClasseAcao(object value)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarCodigoClasseAcao(value);
            }
        }

        /// <summary>
        /// The string is passed through as is; this layer does no trimming or null check.
        /// </summary>
        public void ValidarCondicaoConvesaoAcao(string value)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarCondicaoConvesaoAcao(value);
            }
        }

        /// <summary>
        /// Both DateTime values are forwarded in the same order, the date under check first and the
        /// start of the fiscal year second.
        /// </summary>
        public void ValidarData(System.DateTime data, System.DateTime dataInicioExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarData(data, dataInicioExercicioSocial);
            }
        }

        /// <summary>
        /// This is one of three ValidarDuplicidade overloads. The compiler picks one by the static
        /// types of the two arguments: per-class entry, conversion title or capital record.
        /// </summary>
        public void ValidarDuplicidade(CapitalSocialPorClasse capitalSocialPorClasse, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarDuplicidade(capitalSocialPorClasse, listaCapitaisSociaisPorClasse);
            }
        }

        /// <summary>
        /// This is the TituloConversaoAcao overload. Its list is forwarded under the parameter name
        /// listaCapitaisSociaisPorClasse, although it holds conversion titles.
        /// </summary>
        public void ValidarDuplicidade(TituloConversaoAcao tituloConversaoAcao, IList<TituloConversaoAcao> listaCapitaisSociaisPorClasse)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarDuplicidade(tituloConversaoAcao, listaCapitaisSociaisPorClasse);
            }
        }

        /// <summary>
        /// This is the CapitalSocial overload, which checks one record against the full list of
        /// records.
        /// </summary>
        public void ValidarDuplicidade(CapitalSocial capitalSocial, IList<CapitalSocial> listaCapitaisSociais)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarDuplicidade(capitalSocial, listaCapitaisSociais);
            }
        }

        /// <summary>
        /// The count is a long, so it is forwarded without narrowing.
        /// </summary>
        public void ValidarNumeroAcoesPreferenciais(long acoesPreferenciaisForm)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarNumeroAcoesPreferenciais(acoesPreferenciaisForm);
            }
        }

        /// <summary>
        /// The term arrives as a raw string; any parsing is left to the business layer.
        /// </summary>
        public void ValidarPrazoIntegralizacao(string prazoIntregralizacao)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarPrazoIntegralizacao(prazoIntregralizacao);
            }
        }

        /// <summary>
        /// Forwards the preferred-share count together with the per-class list it is checked
        /// against.
        /// </summary>
        public void ValidarQuantidadePreferenciais(long quantidadeAcoesPreferenciais, IList<CapitalSocialPorClasse> capitalSocialPorClasseBindingList)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarQuantidadePreferenciais(quantidadeAcoesPreferenciais, capitalSocialPorClasseBindingList);
            }
        }

        /// <summary>
        /// Forwards a single long share count for the business layer to check.
        /// </summary>
        public void ValidarQuantidades(long quantidadeAcoes)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarQuantidades(quantidadeAcoes);
            }
        }

        /// <summary>
        /// The text is handed over unparsed; this layer does not convert it to a DateTime.
        /// </summary>
        public void ValidarStringData(string dateTime)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarStringData(dateTime);
            }
        }

        /// <summary>
        /// Returns the business layer's bool for one conversion title.
        /// </summary>
        public bool ValidarTituloConversaoAcao(TituloConversaoAcao tituloConversaoAcao)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ValidarTituloConversaoAcao(tituloConversaoAcao);
            }
        }

        /// <summary>
        /// Forwards the string to the business method of the same name, spelled
        /// ValidarTituloConvesaoAcao.
        /// </summary>
        public void ValidarTituloConvesaoAcao(string value)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarTituloConvesaoAcao(value);
            }
        }

        /// <summary>
        /// The three counts go through in the order ordinary, preferred, total. For example, 600,
        /// 400 and 1000 arrive exactly as given; any arithmetic happens in the business layer.
        /// </summary>
        public void ValidarTotalAcoes(long quantidadeAcoesOrdinarias, long quantidadeAcoesPreferenciais, long quantidadeTotalAcoes)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarTotalAcoes(quantidadeAcoesOrdinarias, quantidadeAcoesPreferenciais, quantidadeTotalAcoes);
            }
        }

        /// <summary>
        /// This overload checks a capital record against the whole per-class list.
        /// </summary>
        public void ValidarTotalClasseAcaoCadastrada(CapitalSocial capitalSocial, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarTotalClasseAcaoCadastrada(capitalSocial, listaCapitaisSociaisPorClasse);
            }
        }

        /// <summary>
        /// This overload also passes the single per-class entry being edited, placed between the
        /// record and the list.
        /// </summary>
        public void ValidarTotalClasseAcaoCadastrada(CapitalSocial capitalSocial, CapitalSocialPorClasse capitalSocialPorClasse, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ValidarTotalClasseAcaoCadastrada(capitalSocial, capitalSocialPorClasse, listaCapitaisSociaisPorClasse);
            }
        }

        /// <summary>
        /// Like ValidarStringData, this passes an unparsed date string straight through.
        /// </summary>
        public void VerificarDataValida(string data)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.VerificarDataValida(data);
            }
        }

        #region " Interface "

        /// <summary>
        /// Overrides the GerenciadorBase export and forwards the file path unchanged.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _capitalSocialNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is forwarded as the same array object, so the business layer receives
        /// the caller's extra arguments in order.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the list of Validador items built by the business layer.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _capitalSocialNegocios.VerificarErros();
            }
        }

        #endregion
    }
}
