/*
 * Acts as a facade over one DesdobramentoGrupamentoBonificacaoNegocios object for a share split,
 * grouping or bonus event. The event's header values, the before-approval and after-approval class
 * rows and the lists of those rows are all set and read through this single object. Most members
 * open a GerenciadorBD in a using block and forward their arguments unchanged. The disposal
 * happens when the call returns or throws. Atribuir... calls store values in the business object,
 * and the matching Retornar... calls read them back. Salvar, VerificarErros and the XML hooks then
 * work on whatever that instance has accumulated. The row-selection, item inclusion and exclusion,
 * and list retrieval members near the end call the business object directly, with no GerenciadorBD
 * scope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    public class DesdobramentoGrupamentoBonificacaoGerenciador : GerenciadorBase, IDesdobramentoGrupamentoBonificacaoNegocios
    {

        /// <summary>
        /// This holds every value the Atribuir..., IncluirItem... and ExcluirItem... calls change.
        /// Two manager instances never share state, while one instance keeps it across calls.
        /// </summary>
        private DesdobramentoGrupamentoBonificacaoNegocios _desdobramentoGrupamentoBonificacaoNegocios;

        /// <summary>
        /// The business object is built with no document number. AtribuirNumeroSequencialDocumento
        /// can supply one afterwards.
        /// </summary>
        public DesdobramentoGrupamentoBonificacaoGerenciador()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios();
            }
        }

        /// <summary>
        /// The sequential document number goes straight to the business object's constructor.
        /// </summary>
        public DesdobramentoGrupamentoBonificacaoGerenciador(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// This reads only documento.NumeroSequencialDocumento and then behaves like the long
        /// overload. A null documento throws when the property is read, and the field is then never
        /// assigned.
        /// </summary>
        public DesdobramentoGrupamentoBonificacaoGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios(documento.NumeroSequencialDocumento);
            }
        }      

        /// <summary>
        /// The TipoAcaoRealizada value is forwarded as given. The business object decides how it
        /// affects the before-approval class list.
        /// </summary>
        public void AdicionarNaListaCapitalSocialPorClasseAcoesAntesAprovacao(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AdicionarNaListaCapitalSocialPorClasseAcoesAntesAprovacao(tipoAcaoRealizada);

            }
        }

        /// <summary>
        /// This is the after-approval counterpart of the method above and targets the other list.
        /// </summary>
        public void AdicionarNaListaCapitalSocialPorClasseAcoesDepoisAprovacao(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AdicionarNaListaCapitalSocialPorClasseAcoesDepoisAprovacao(tipoAcaoRealizada);

            }
        }

        /// <summary>
        /// This adds to the main event list, as opposed to the per-class before and after lists.
        /// </summary>
        public void AdicionarNaListaDesdobramento(TipoAcaoRealizada tipoAcaoRealizada)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AdicionarNaListaDesdobramento(tipoAcaoRealizada);
            }
        }

        public void AtribuirCapitalSocialPorClasseAcoesAntesAprovacaoParaExclusao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirCapitalSocialPorClasseAcoesDepoisAprovacaoParaExclusao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        /// <summary>
        /// The Antes and Depois setters come in parallel pairs. Each member of a pair writes its
        /// own value in the business object, so setting one side never changes the other.
        /// </summary>
        public void AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(int codigoClasseAcaoPreferencial)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirCodigoClasseAcaoPreferencialAntesAprovacao(codigoClasseAcaoPreferencial);
            }
        }

        public void AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(int codigoClasseAcaoPreferencial)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirCodigoClasseAcaoPreferencialDepoisAprovacao(codigoClasseAcaoPreferencial);
            }
        }

        /// <summary>
        /// The event type code is stored in the business object. RetornarCodigoTipoEvento reads it
        /// back.
        /// </summary>
        public void AtribuirCodigoTipoEvento(int codigoTipoEvento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirCodigoTipoEvento(codigoTipoEvento);
            }
        }

        /// <summary>
        /// DateTime is a value type, so the business object receives its own copy of the date.
        /// </summary>
        public void AtribuirDataAprovacao(DateTime dataAprovacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirDataAprovacao(dataAprovacao);
            }
        }

        public void AtribuirDesdobramentoParaExclusao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirHistoricoEventoSocietario(int numeroIdentificacaoEventoSocietario)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirHistoricosEventoSocietarioClasseAntes(int numeroIdentificacaoEventoSocietarioClasse)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirHistoricosEventoSocietarioClasseDepois(int numeroIdentificacaoEventoSocietarioClasse)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirNumeroIdentificacaoEventoSocietario(int numeroIdentificacaoEventoSocietario)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao(int numeroIdentificacaoEventoSocietarioClasse)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void AtribuirNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao(int numeroIdentificacaoEventoSocietarioClasse)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        /// <summary>
        /// This lets a manager built with the parameterless constructor be tied to a document
        /// afterwards.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The quantities are decimal values passed through without rounding or range checks at
        /// this layer.
        /// </summary>
        public void AtribuirQuantidadeAcaoOrdinariaAntesAprovacao(decimal quantidadeAcaoOrdinariaAntesAprovacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeAcaoOrdinariaAntesAprovacao(quantidadeAcaoOrdinariaAntesAprovacao);
            }
        }

        public void AtribuirQuantidadeAcaoOrdinariaDepoisAprovacao(decimal quantidadeAcaoOrdinariaDepoisAprovacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeAcaoOrdinariaDepoisAprovacao(quantidadeAcaoOrdinariaDepoisAprovacao);
            }
        }

        public void AtribuirQuantidadeAcaoPorClasseAntesAprovacao(decimal quantidadeAcao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeAcaoPorClasseAntesAprovacao(quantidadeAcao);
            }
        }

        public void AtribuirQuantidadeAcaoPorClasseDepoisAprovacao(decimal quantidadeAcao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeAcaoPorClasseDepoisAprovacao(quantidadeAcao);
            }
        }

        /// <summary>
        /// validarComLista is forwarded as is. Whether the quantity is checked against the class
        /// list is decided inside the business object.
        /// </summary>
        public void AtribuirQuantidadeAcaoPreferencialAntesAprovacao(decimal quantidadeAcaoPreferencialAntesAprovacao, bool validarComLista)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeAcaoPreferencialAntesAprovacao(quantidadeAcaoPreferencialAntesAprovacao, validarComLista);
            }
        }

        /// <summary>
        /// This mirrors the before-approval call above, with the same validarComLista handling.
        /// </summary>
        public void AtribuirQuantidadeAcaoPreferencialDepoisAprovacao(decimal quantidadeAcaoPreferencialDepoisAprovacao, bool validarComLista)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeAcaoPreferencialDepoisAprovacao(quantidadeAcaoPreferencialDepoisAprovacao, validarComLista);
            }
        }

        /// <summary>
        /// The total is set separately from the ordinary and preferred quantities. Nothing here
        /// derives it from them.
        /// </summary>
        public void AtribuirQuantidadeTotalAcaoAntesAprovacao(decimal quantidadeTotalAcaoAntesAprovacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeTotalAcaoAntesAprovacao(quantidadeTotalAcaoAntesAprovacao);
            }
        }

        public void AtribuirQuantidadeTotalAcaoDepoisAprovacao(decimal quantidadeTotalAcaoDepoisAprovacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.AtribuirQuantidadeTotalAcaoDepoisAprovacao(quantidadeTotalAcaoDepoisAprovacao);
            }
        }

        public void LimparHistoricoEventoSocietario()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void LimparHistoricoEventoSocietarioClassesAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void LimparHistoricoEventoSocietarioClassesAntesAprovacaoExclusao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void LimparHistoricoEventoSocietarioClassesDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        public void LimparHistoricoEventoSocietarioClassesDepoisAprovacaoExclusao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
            }
        }

        /// <summary>
        /// The parameterless overload uses whatever document the business object already holds. The
        /// next overload names the document explicitly.
        /// </summary>
        public IList<HistoricoEventoSocietario> ListarDadosCompletos()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.ListarDadosCompletos();
            }
        }

        public IList<HistoricoEventoSocietario> ListarDadosCompletos(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.ListarDadosCompletos(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// All four arguments are forwarded in the same order. The two TipoDominio values select
        /// the domain and its recursive domain, and versaoDominioRecursivo with opcaoDominio
        /// narrows the result.
        /// </summary>
        public IList<DetalheDominio> ListarDetalheDomino(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.ListarDetalheDomino(versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            }
        }

        /// <summary>
        /// Each Retornar... getter below computes its value inside the using block. The
        /// GerenciadorBD is disposed only after that value is read, just before it reaches the
        /// caller.
        /// </summary>
        public int RetornarCodigoClasseAcaoPreferencialAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarCodigoClasseAcaoPreferencialAntesAprovacao();
            }
        }

        public int RetornarCodigoClasseAcaoPreferencialDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarCodigoClasseAcaoPreferencialDepoisAprovacao();
            }
        }

        public int RetornarCodigoTipoEvento()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarCodigoTipoEvento();
            }
        }

        /// <summary>
        /// This returns the date stored by AtribuirDataAprovacao, or the business object's default
        /// if none was set.
        /// </summary>
        public DateTime RetornarDataAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarDataAprovacao();
            }
        }

        /// <summary>
        /// The same business object that received the Atribuir... calls returns these history
        /// entities. Their contents therefore reflect every change made through this manager.
        /// </summary>
        public HistoricoEventoSocietario RetornarHistoricoEventoSocietario()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarHistoricoEventoSocietario();
            }
        }

        public HistoricoEventoSocietarioClasseAntes RetornarHistoricoEventoSocietarioClasseAntes()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarHistoricoEventoSocietarioClasseAntes();
            }
        }

        public HistoricoEventoSocietarioClasseDepois RetornarHistoricoEventoSocietarioClasseDepois()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarHistoricoEventoSocietarioClasseDepois();
            }
        }

        /// <summary>
        /// These checks return void, so their outcome reaches the caller only through the business
        /// object's state or an exception it lets through.
        /// </summary>
        public void VerificarQuantidadeAcoesPreferenciaisAntes()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.VerificarQuantidadeAcoesPreferenciaisAntes();
            }
        }

        public void VerificarQuantidadeAcoesPreferenciaisDepois()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.VerificarQuantidadeAcoesPreferenciaisDepois();
            }
        }

        public int RetornarNumeroIdentificacaoEventoSocietario()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarNumeroIdentificacaoEventoSocietario();
            }
        }

        public int RetornarNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarNumeroIdentificacaoEventoSocietarioClasseAntesAprovacao();
            }
        }

        public int RetornarNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarNumeroIdentificacaoEventoSocietarioClasseDepoisAprovacao();
            }
        }

        public decimal RetornarQuantidadeAcaoOrdinariaAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeAcaoOrdinariaAntesAprovacao();
            }
        }

        public decimal RetornarQuantidadeAcaoOrdinariaDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeAcaoOrdinariaDepoisAprovacao();
            }
        }

        public decimal RetornarQuantidadeAcaoPorClasseAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeAcaoPorClasseAntesAprovacao();
            }
        }

        public decimal RetornarQuantidadeAcaoPorClasseDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeAcaoPorClasseDepoisAprovacao();
            }
        }

        public decimal RetornarQuantidadeAcaoPreferencialAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeAcaoPreferencialAntesAprovacao();
            }
        }

        public decimal RetornarQuantidadeAcaoPreferencialDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeAcaoPreferencialDepoisAprovacao();
            }
        }

        public decimal RetornarQuantidadeTotalAcaoAntesAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeTotalAcaoAntesAprovacao();
            }
        }

        public decimal RetornarQuantidadeTotalAcaoDepoisAprovacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarQuantidadeTotalAcaoDepoisAprovacao();
            }
        }

        /// <summary>
        /// Three TipoAcaoRealizada getters exist: the main event, the before-approval class row and
        /// the after-approval class row. Each reads its own value.
        /// </summary>
        public TipoAcaoRealizada RetornarTipoAcaoRealizada()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarTipoAcaoRealizada();
            }
        }

        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasseAntes()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarTipoAcaoRealizadaClasseAntes();
            }
        }

        public TipoAcaoRealizada RetornarTipoAcaoRealizadaClasseDepois()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.RetornarTipoAcaoRealizadaClasseDepois();
            }
        }

        /// <summary>
        /// This persists everything accumulated on this instance through one call to the business
        /// object. No explicit commit is made here, unlike an ExcluirTodos-style transaction.
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.Salvar();
            }
        }

        /// <summary>
        /// This returns void. A duplicate in the list can surface to the caller only as an
        /// exception or as state left in the business object.
        /// </summary>
        public void VerificarDesdobramentoDuplicadoNaLista()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.VerificarDesdobramentoDuplicadoNaLista();
            }
        }

        /// <summary>
        /// This overrides the GerenciadorBase hook and writes the business object's current data to
        /// caminhoArquivo.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._desdobramentoGrupamentoBonificacaoNegocios.ExportarXml(caminhoArquivo);
            }
            
        }

        /// <summary>
        /// The params array is forwarded as one array, so an empty call passes an empty array.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }


        /// <summary>
        /// numeroSequencialDocto is passed alongside the path, so the imported table is tied to
        /// that document number.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._desdobramentoGrupamentoBonificacaoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
            
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The validators are produced from the state on this instance, so they should be requested
        /// after the values have been set.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                  return this._desdobramentoGrupamentoBonificacaoNegocios.VerificarErros();
            }
          
        }


        /// <summary>
        /// This and the members below call the business object directly, with no GerenciadorBD
        /// scope. The selected row index is stored in the business object.
        /// </summary>
        public void AtribuirLinhaSelecionada(int _linha)
        {
            _desdobramentoGrupamentoBonificacaoNegocios.AtribuirLinhaSelecionada(_linha);
        }

        /// <summary>
        /// This sets the row index for the before-approval list.
        /// </summary>
        public void AtribuirLinhaSelecionadaAntes(int _linha)
        {
            _desdobramentoGrupamentoBonificacaoNegocios.AtribuirLinhaSelecionadaAntes(_linha);
        }

        /// <summary>
        /// This sets the row index for the after-approval list; the member name ends in Depos.
        /// </summary>
        public void AtribuirLinhaSelecionadaDepos(int _linha)
        {
            _desdobramentoGrupamentoBonificacaoNegocios.AtribuirLinhaSelecionadaDepos(_linha);
        }

        /// <summary>
        /// IncluirItem and its variants take no arguments. Whatever they add comes from values
        /// already stored in the business object by the Atribuir... calls.
        /// </summary>
        public void IncluirItem()
        {
            _desdobramentoGrupamentoBonificacaoNegocios.IncluirItem();
        }

        public void IncluirItemAntes()
        {
            _desdobramentoGrupamentoBonificacaoNegocios.IncluirItemAntes();
        }

        public void IncluirItemDepois()
        {
            _desdobramentoGrupamentoBonificacaoNegocios.IncluirItemDepois();
        }

        /// <summary>
        /// ExcluirItem takes no argument. The business object must decide which item to remove from
        /// its own state, and AtribuirLinhaSelecionada is the member here that passes a row index
        /// into that state.
        /// </summary>
        public void ExcluirItem()
        {
            _desdobramentoGrupamentoBonificacaoNegocios.ExcluirItem();
        }

        public void ExcluirItemAntes()
        {
            _desdobramentoGrupamentoBonificacaoNegocios.ExcluirItemAntes();
        }

        public void ExcluirItemDepois()
        {
            _desdobramentoGrupamentoBonificacaoNegocios.ExcluirItemDepois();
        }

        /// <summary>
        /// This returns the list object the business object provides, without a GerenciadorBD
        /// scope.
        /// </summary>
        public List<HistoricoEventoSocietarioClasseAntes> RetornarListaAntes()
        {
            return _desdobramentoGrupamentoBonificacaoNegocios.RetornarListaAntes();
        }

        public List<HistoricoEventoSocietarioClasseDepois> RetornarListaDepois()
        {
            return _desdobramentoGrupamentoBonificacaoNegocios.RetornarListaDepois();
        }
    }
}
